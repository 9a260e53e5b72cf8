/*
 * Matches each third party and product staged for a certification batch against the company's
 * master tables. It reuses a compatible active row or inserts a new one, then saves the outcome on
 * the batch mapping through the repository. Each sync loop reads its mappings from
 * ICertificacionRepositorio, opens one SqlConnection from DataDB, and passes that connection to
 * every private lookup and insert helper. Products first resolve or create a unit of measure and
 * an ITBIS category, because both the compatibility search and the insert depend on those ids. New
 * rows in all four master tables get explicit ids from the ObtenerSiguienteIdAsync
 * stored-procedure call. A failure on one row marks only that mapping as ERROR, and the loop moves
 * on to the next row.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;
using Microsoft.Data.SqlClient;
using VelreFenDAL;

namespace IxteTro.DGII.Certificacion
{
    /// <summary>
    /// Sincroniza TCLASIFICADOR_ENTIDADES y TCLASIFICADOR_PRODUCTOS desde el staging del lote.
    /// Reutiliza maestros existentes compatibles y crea únicamente faltantes reales con parámetros SQL.
    /// </summary>
    public sealed class CertificacionMaestrosService
    {
        /// <summary>
        /// Connection source. Each public method opens its own new connection from it and disposes
        /// that connection when the method returns.
        /// </summary>
        private readonly DataDB _db;
        /// <summary>
        /// Loads a batch's staged mappings and persists each mapping after the sync decides its
        /// state.
        /// </summary>
        private readonly ICertificacionRepositorio _repo;

        /// <summary>
        /// Both dependencies are required, so a null one fails here at construction rather than on
        /// the first sync call.
        /// </summary>
        public CertificacionMaestrosService(DataDB db, ICertificacionRepositorio repo)
        {
            _db = db ?? throw new ArgumentNullException(nameof(db));
            _repo = repo ?? throw new ArgumentNullException(nameof(repo));
        }

        #region Terceros → TCLASIFICADOR_ENTIDADES

        /// <summary>
        /// Sincroniza los terceros del lote:
        /// - Tercero existente compatible → reutiliza
        /// - Tercero faltante → crea TCLASIFICADOR_ENTIDADES
        /// </summary>
        public async Task<List<CertificacionTerceroMapDto>> SincronizarTercerosAsync(
            Guid loteId,
            int empresaId,
            int oficinaId,
            string? usuario,
            IReadOnlyDictionary<string, DgiiTerceroDetectado>? metadataDetectada = null,
            CancellationToken ct = default)
        {
            // This list is mutated in place and returned at the end. Callers therefore see the
            // final state of every row, including rows skipped because they were already linked.
            var maps = await _repo.ListarTercerosLoteAsync(loteId, empresaId, ct);

            // One connection serves every lookup and insert in the loop. No transaction is opened,
            // so each insert commits on its own, and rows created before a later failure remain.
            using var conn = _db.CrearConexionNueva();
            await conn.OpenAsync(ct);

            foreach (var map in maps)
            {
                // Cancellation is checked before each row. The token is also passed into every
                // call inside the row.
                ct.ThrowIfCancellationRequested();

                // Si ya está vinculado/creado, no recrear.
                // Pero si tiene EntidadId > 0, validar que siga existiendo; si no, reintentar.
                if (map.EntidadId.HasValue && map.EntidadId.Value > 0 &&
                    (map.Estado == "VINCULADO" || map.Estado == "CREADO"))
                {
                    // A previously linked or created row is skipped only while its entity still
                    // exists and is active. If that entity was removed or deactivated, the row
                    // falls through and is matched or created again. Rows in any other state are
                    // always processed.
                    if (await ExisteEntidadAsync(conn, empresaId, map.EntidadId.Value, ct))
                        continue;
                }

                try
                {
                    // The normalized document drives only the lookup. The insert instead stores
                    // map.DocumentoFiscal as staged, trimmed and cut to 20 characters.
                    var docNorm = DgiiExcelStreamingImporter.NormalizeFiscalDoc(map.DocumentoFiscal);

                    // Metadata del tercero (disponible solo si viene del wizard en vivo, no de staging)
                    DgiiTerceroDetectado? meta = null;
                    // When no dictionary is passed or the key is absent, meta stays null. A new
                    // entity then gets the default address and an empty phone and e-mail.
                    metadataDetectada?.TryGetValue(map.ClaveOrigen, out meta);

                    // Buscar entidad compatible por documento
                    var entidadId = await BuscarEntidadCompatibleAsync(conn, empresaId, docNorm, map.RazonSocial, map.Rol, ct);

                    // A match is linked without changing the existing entity's data.
                    // FueReutilizado = true separates this case from a created row.
                    if (entidadId.HasValue && entidadId.Value > 0)
                    {
                        map.EntidadId = entidadId;
                        map.FueReutilizado = true;
                        map.Estado = "VINCULADO";
                        map.MensajeError = null;
                        await _repo.ActualizarTerceroMapAsync(map, ct);
                        continue;
                    }

                    // Crear entidad nueva
                    var nuevaId = await CrearEntidadAsync(conn, empresaId, oficinaId, map, meta, usuario, ct);

                    map.EntidadId = nuevaId;
                    map.FueReutilizado = false;
                    map.Estado = "CREADO";
                    map.MensajeError = null;
                    await _repo.ActualizarTerceroMapAsync(map, ct);

                    meta = null;
                } catch (Exception ex)
                {
                    // Any exception from lookup, insert or persistence ends up here. The message
                    // is cut to 500 characters and saved on the mapping, so one bad row does not
                    // stop the rest of the batch.
                    map.Estado = "ERROR";
                    map.MensajeError = Truncar(ex.Message, 500);
                    await _repo.ActualizarTerceroMapAsync(map, ct);
                }
            }

            // Rows whose persistence failed still carry the state set in memory.
            return maps;
        }

        /// <summary>
        /// Vincula un tercero de CERT a una entidad existente elegida manualmente por el usuario.
        /// </summary>
        public async Task<CertificacionTerceroMapDto> VincularTerceroManualAsync(
            Guid loteId,
            int empresaId,
            long terceroMapId,
            int entidadIdReal,
            CancellationToken ct = default)
        {
            // The entity check runs before the mapping lookup. An invalid entity id is therefore
            // reported even when the mapping id is also wrong.
            using var conn = _db.CrearConexionNueva();
            await conn.OpenAsync(ct);

            // Validar que la entidad existe y pertenece a la empresa
            if (!await ExisteEntidadAsync(conn, empresaId, entidadIdReal, ct))
                throw new InvalidOperationException($"La entidad {entidadIdReal} no existe o no pertenece a la empresa {empresaId}.");

            // The whole batch is loaded and searched in memory. A mapping id from another batch or
            // company is not in this list and is rejected.
            var maps = await _repo.ListarTercerosLoteAsync(loteId, empresaId, ct);
            var map = maps.Find(t => t.TerceroMapId == terceroMapId)
                ?? throw new InvalidOperationException("Registro de tercero no encontrado en el lote.");

            // A manual link is recorded exactly like an automatic reuse. A later
            // SincronizarTercerosAsync run will therefore skip it as long as the entity stays
            // active.
            map.EntidadId = entidadIdReal;
            map.FueReutilizado = true;
            map.Estado = "VINCULADO";
            map.MensajeError = null;
            await _repo.ActualizarTerceroMapAsync(map, ct);
            return map;
        }

        /// <summary>
        /// Counts active rows for the company and id. A NULL EsActivo counts as active, the same
        /// ISNULL(...,1) rule every lookup in this class applies.
        /// </summary>
        private static async Task<bool> ExisteEntidadAsync(
            SqlConnection conn, int empresaId, int entidadId, CancellationToken ct)
        {
            const string sql = @"
SELECT COUNT(*)
FROM dbo.TCLASIFICADOR_ENTIDADES
WHERE Empresa_Id = @EmpresaId
  AND Entidad_Id = @EntidadId
  AND ISNULL(EsActivo,1) = 1;";

            using var cmd = new SqlCommand(sql, conn);
            cmd.Parameters.AddWithValue("@EmpresaId", empresaId);
            cmd.Parameters.AddWithValue("@EntidadId", entidadId);
            return Convert.ToInt32(await cmd.ExecuteScalarAsync(ct)) > 0;
        }

        /// <summary>
        /// Busca entidad activa compatible por documento normalizado.
        /// Si el rol requiere suplidor, prioriza entidades con EsSuplidor=1.
        /// </summary>
        private static async Task<int?> BuscarEntidadCompatibleAsync(
            SqlConnection conn, int empresaId, string? docNorm, string razonSocial, string rol,
            CancellationToken ct)
        {
            // Only the PROVEEDOR and AMBOS roles prefer supplier rows. The flag changes ordering
            // but never filters, so a non-supplier entity with the same document is still returned
            // when no supplier has it.
            bool requiereSuplidor = rol == "PROVEEDOR" || rol == "AMBOS";

            // A blank document, or one made only of zeros in the 9- or 11-digit length, is treated
            // as absent, and the search goes to the name fallback.
            if (!string.IsNullOrWhiteSpace(docNorm) && docNorm != "000000000" && docNorm != "00000000000")
            {
                // Stored CedulaRNC values are trimmed and stripped of dashes and spaces before the
                // comparison. A stored value written with dashes therefore matches @Doc when its
                // digits are equal. Ties go to supplier rows first when required, then to the
                // lowest Entidad_Id.
                const string sqlDoc = @"
SELECT TOP 1 Entidad_Id, ISNULL(EsSuplidor, 0) AS EsSuplidor
FROM dbo.TCLASIFICADOR_ENTIDADES
WHERE Empresa_Id = @EmpresaId
  AND ISNULL(EsActivo, 1) = 1
  AND REPLACE(REPLACE(LTRIM(RTRIM(ISNULL(CedulaRNC, ''))), '-', ''), ' ', '') = @Doc
ORDER BY CASE WHEN @ReqSup = 1 AND ISNULL(EsSuplidor, 0) = 1 THEN 0 ELSE 1 END, Entidad_Id ASC;";

                using var cmd = new SqlCommand(sqlDoc, conn);
                cmd.Parameters.AddWithValue("@EmpresaId", empresaId);
                cmd.Parameters.AddWithValue("@Doc", docNorm);
                cmd.Parameters.AddWithValue("@ReqSup", requiereSuplidor ? 1 : 0);

                using var reader = await cmd.ExecuteReaderAsync(ct);
                if (await reader.ReadAsync(ct))
                {
                    int id = reader.GetInt32(0);
                    return id;
                }

                // When a usable document finds no match, the name fallback is never tried. The
                // caller then creates a new entity even if one with the same name exists.
                return null;
            }

            // Fallback: buscar por razón social exacta (para consumidores sin doc o terceros
            // sin documento que ya existen en el sistema)
            if (!string.IsNullOrWhiteSpace(razonSocial))
            {
                // Compares trimmed Nombres only. The probe is trimmed and cut to 60 characters,
                // the same cut CrearEntidadAsync applies to Nombres, so a long name created by
                // this class can be found again.
                const string sqlNom = @"
SELECT TOP 1 Entidad_Id
FROM dbo.TCLASIFICADOR_ENTIDADES
WHERE Empresa_Id = @EmpresaId
  AND ISNULL(EsActivo, 1) = 1
  AND LTRIM(RTRIM(ISNULL(Nombres, ''))) = @Nom
ORDER BY Entidad_Id ASC;";

                using var cmdNom = new SqlCommand(sqlNom, conn);
                cmdNom.Parameters.AddWithValue("@EmpresaId", empresaId);
                cmdNom.Parameters.AddWithValue("@Nom", Truncar(razonSocial, 60));
                var resultNom = await cmdNom.ExecuteScalarAsync(ct);
                if (resultNom != null && resultNom != DBNull.Value)
                    return Convert.ToInt32(resultNom);
            }

            // Null means neither document nor name matched, and the caller creates a new entity.
            return null;
        }

        /// <summary>
        /// Crea una entidad nueva en TCLASIFICADOR_ENTIDADES con parámetros SQL.
        /// Los valores de metadata (Dir, Telefono, Correo) se almacenan truncados.
        /// </summary>
        private static async Task<int> CrearEntidadAsync(
            SqlConnection conn, int empresaId, int oficinaId,
            CertificacionTerceroMapDto map, DgiiTerceroDetectado? meta,
            string? usuario, CancellationToken ct)
        {
            // The id is obtained first because the placeholder name below uses it.
            int nextId = await ObtenerSiguienteIdAsync(conn, empresaId, "Entidad_Id",
                "TCLASIFICADOR_ENTIDADES", oficinaId, ct);

            // Any TipoIdentificacion other than RNC or EXTRANJERO, including null, is stored as
            // document type 1.
            int tipoDoc = map.TipoIdentificacion switch
            {
                "RNC" => 2,
                "EXTRANJERO" => 3,
                _ => 1 // CEDULA por defecto
            };

            // A blank document is stored as the 11-zero placeholder. BuscarEntidadCompatibleAsync
            // treats that value as absent, so such entities are later found only by name.
            var docNorm = Truncar(string.IsNullOrWhiteSpace(map.DocumentoFiscal) ? "00000000000"
                : map.DocumentoFiscal, 20);

            // A blank name gets a generated one, for example TERCERO 57 for id 57.
            var nombreCompleto = string.IsNullOrWhiteSpace(map.RazonSocial)
                ? $"TERCERO {nextId}" : map.RazonSocial.Trim();

            var nombres    = Truncar(nombreCompleto, 60);
            // Names longer than 60 characters spill into Apellidos. A 75-character name stores
            // characters 0–59 in Nombres and 60–74 in Apellidos, and anything past 120 characters
            // is dropped.
            var apellidos  = nombreCompleto.Length > 60 ? Truncar(nombreCompleto[60..], 60) : string.Empty;

            // Truncar returns empty for whitespace-only metadata, so the check below restores the
            // default address in that case.
            var direccion  = Truncar(meta?.Direccion ?? "REPÚBLICA DOMINICANA", 150);
            if (string.IsNullOrWhiteSpace(direccion))
                direccion = "REPÚBLICA DOMINICANA";
            // Missing phone or e-mail is stored as an empty string, never NULL.
            var telefono1  = Truncar(meta?.Telefono ?? string.Empty, 15);
            var eMail      = Truncar(meta?.Correo ?? string.Empty, 160);

            // Tipo NCF por defecto para entidades creadas en certificación
            int tipoNcf = tipoDoc == 2
                ? 31
                : 32; // CONSUMO

            // Tipo_Entidad, Nivel_Precio and every flag except EsSuplidor and EsRetencion are
            // fixed literals here. EsDGII is always 1 for entities created by this class.
            const string sql = @"
INSERT INTO dbo.TCLASIFICADOR_ENTIDADES
(
    Entidad_Id, Empresa_Id, Tipo_Entidad, Tipo_Documento, CedulaRNC,
    Nombres, Apellidos, Direccion, Telefono1, EMail,
    Tipo_NCF, Nivel_Precio, EsActivo, EsGarante, EsSuplidor,
    EsRetencion, EsReembolso, EsDGII, EsCreditoDisponible,
    Adicionado_Por, Fecha_Adicionado
)
VALUES
(
    @EntidadId, @EmpresaId, 1, @TipoDocumento, @CedulaRNC,
    @Nombres, @Apellidos, @Direccion, @Telefono1, @EMail,
    @TipoNCF, 'A', 1, 0, @EsSuplidor,
    @EsRetencion, 0, 1, 1,
    @Usuario, GETDATE()
);";

            // Same role rule as requiereSuplidor in the search. The same value sets both
            // EsSuplidor and EsRetencion.
            bool esSuplidor = map.Rol == "PROVEEDOR" ||
                              map.Rol == "AMBOS";

            using var cmd = new SqlCommand(sql, conn);
            cmd.Parameters.AddWithValue("@EntidadId",    nextId);
            cmd.Parameters.AddWithValue("@EmpresaId",    empresaId);
            cmd.Parameters.AddWithValue("@TipoDocumento", tipoDoc);
            cmd.Parameters.AddWithValue("@CedulaRNC",    docNorm);
            cmd.Parameters.AddWithValue("@Nombres",      nombres);
            cmd.Parameters.AddWithValue("@Apellidos",    apellidos);
            cmd.Parameters.AddWithValue("@Direccion",    direccion);
            cmd.Parameters.AddWithValue("@Telefono1",    telefono1);
            cmd.Parameters.AddWithValue("@EMail",        eMail);
            cmd.Parameters.AddWithValue("@TipoNCF",      tipoNcf);
            cmd.Parameters.AddWithValue("@EsSuplidor",   esSuplidor);
            cmd.Parameters.AddWithValue("@EsRetencion",  esSuplidor);
            // A null or blank user is recorded as SYSTEM.
            cmd.Parameters.AddWithValue("@Usuario",      Truncar(string.IsNullOrWhiteSpace(usuario) ? "SYSTEM" : usuario!, 50));

            await cmd.ExecuteNonQueryAsync(ct);
            // The id comes from the stored procedure and is not read back from the insert.
            return nextId;
        }

        #endregion

        #region Productos → TCLASIFICADOR_PRODUCTOS

        /// <summary>
        /// Sincroniza los productos del lote:
        /// - Producto existente compatible (por código + EsServicio + IndFact + UMedida) → reutiliza
        /// - Producto faltante → crea TCLASIFICADOR_PRODUCTOS
        /// </summary>
        public async Task<List<CertificacionProductoMapDto>> SincronizarProductosAsync(
            Guid loteId,
            int empresaId,
            int oficinaId,
            string? usuario,
            CancellationToken ct = default)
        {
            // Same pattern as the third-party sync: load the batch, use one connection, update
            // each mapping, and return the mutated list.
            var maps = await _repo.ListarProductosLoteAsync(loteId, empresaId, ct);

            using var conn = _db.CrearConexionNueva();
            await conn.OpenAsync(ct);

            foreach (var map in maps)
            {
                ct.ThrowIfCancellationRequested();

                // Same skip rule as for third parties. A linked or created row is reprocessed only
                // when its product is gone or inactive.
                if (map.ProductoId.HasValue && map.ProductoId.Value > 0 &&
                    (map.Estado == "VINCULADO" || map.Estado == "CREADO"))
                {
                    if (await ExisteProductoAsync(conn, empresaId, map.ProductoId.Value, ct))
                        continue;
                }

                try
                {
                    // Unit and category are resolved before the product search, because the search
                    // filters by unit. Both helpers may insert rows even when the product is then
                    // reused, and both ids are stored on the mapping in either case.
                    var uMedidaId     = await ResolverOCrearUnidadMedidaAsync(conn, empresaId, oficinaId, map.UnidadCodigoDGII, usuario, ct);
                    var categoriaId   = await ResolverOCrearCategoriaPorItbisAsync(conn, empresaId, oficinaId, map.TasaItbis, usuario, ct);

                    // Uses the resolved unit id, so a product is reused only if its unit matches
                    // or is NULL.
                    var productoId = await BuscarProductoCompatibleAsync(conn, empresaId, map, uMedidaId, ct);

                    if (productoId.HasValue && productoId.Value > 0)
                    {
                        map.ProductoId       = productoId;
                        // CategoriaId records the category found for the staged ITBIS rate. The
                        // reused product's own Categoria_Id is not read or compared.
                        map.CategoriaId      = categoriaId;
                        map.UMedidaId        = uMedidaId;
                        map.FueReutilizado   = true;
                        map.Estado           = "VINCULADO";
                        map.MensajeError     = null;
                        await _repo.ActualizarProductoMapAsync(map, ct);
                        continue;
                    }

                    // Creation receives the same category and unit ids that were saved on the
                    // mapping.
                    var nuevoProductoId = await CrearProductoAsync(conn, empresaId, oficinaId, map, categoriaId, uMedidaId, usuario, ct);

                    map.ProductoId       = nuevoProductoId;
                    map.CategoriaId      = categoriaId;
                    map.UMedidaId        = uMedidaId;
                    map.FueReutilizado   = false;
                    map.Estado           = "CREADO";
                    map.MensajeError     = null;
                    await _repo.ActualizarProductoMapAsync(map, ct);
                }
                catch (Exception ex)
                {
                    // Any exception from unit, category, search, insert or persistence marks only
                    // this row as ERROR, with the message cut to 500 characters.
                    map.Estado       = "ERROR";
                    map.MensajeError = Truncar(ex.Message, 500);
                    await _repo.ActualizarProductoMapAsync(map, ct);
                }
            }

            return maps;
        }

        /// <summary>
        /// Same active-row count as ExisteEntidadAsync, applied to products.
        /// </summary>
        private static async Task<bool> ExisteProductoAsync(
            SqlConnection conn, int empresaId, int productoId, CancellationToken ct)
        {
            const string sql = @"
SELECT COUNT(*)
FROM dbo.TCLASIFICADOR_PRODUCTOS
WHERE Empresa_Id = @EmpresaId
  AND Producto_Id = @ProductoId
  AND ISNULL(EsActivo,1) = 1;";

            using var cmd = new SqlCommand(sql, conn);
            cmd.Parameters.AddWithValue("@EmpresaId", empresaId);
            cmd.Parameters.AddWithValue("@ProductoId", productoId);
            return Convert.ToInt32(await cmd.ExecuteScalarAsync(ct)) > 0;
        }

        /// <summary>
        /// Busca producto activo compatible por código/descripción + EsServicio + IndFact + UMedida.
        /// </summary>
        private static async Task<int?> BuscarProductoCompatibleAsync(
            SqlConnection conn, int empresaId,
            CertificacionProductoMapDto map, int uMedidaId,
            CancellationToken ct)
        {
            // Búsqueda por código (más específica)
            if (!string.IsNullOrWhiteSpace(map.CodigoOrigen))
            {
                // Matches the code against either Codigo_Barra or Num_Refencia, and
                // CrearProductoAsync writes the code to both. EsServicio and Indicador_Facturacion
                // must match exactly, while a stored NULL UMedida_Id matches any unit. Ties go to
                // the lowest Producto_Id.
                const string sqlCodigo = @"
SELECT TOP 1 Producto_Id
FROM dbo.TCLASIFICADOR_PRODUCTOS
WHERE Empresa_Id = @EmpresaId
  AND ISNULL(EsActivo, 1) = 1
  AND (LTRIM(RTRIM(ISNULL(Codigo_Barra, ''))) = @Codigo OR LTRIM(RTRIM(ISNULL(Num_Refencia, ''))) = @Codigo)
  AND ISNULL(EsServicio, 0) = @EsServicio
  AND ISNULL(Indicador_Facturacion, 0) = @IndFact
  AND ISNULL(UMedida_Id, @UMedidaId) = @UMedidaId
ORDER BY Producto_Id ASC;";

                using var cmd = new SqlCommand(sqlCodigo, conn);
                cmd.Parameters.AddWithValue("@EmpresaId",        empresaId);
                cmd.Parameters.AddWithValue("@Codigo",           map.CodigoOrigen.Trim());
                cmd.Parameters.AddWithValue("@EsServicio",       map.EsServicio);
                cmd.Parameters.AddWithValue("@IndFact",          map.IndicadorFacturacion);
                cmd.Parameters.AddWithValue("@UMedidaId",        uMedidaId);

                // When the code finds nothing, the search continues to the description query
                // instead of returning null.
                var resultado = await cmd.ExecuteScalarAsync(ct);
                if (resultado != null && resultado != DBNull.Value)
                    return Convert.ToInt32(resultado);
            }

            // Fallback: descripción exacta
            const string sqlDesc = @"
SELECT TOP 1 Producto_Id
FROM dbo.TCLASIFICADOR_PRODUCTOS
WHERE Empresa_Id = @EmpresaId
  AND ISNULL(EsActivo, 1) = 1
  AND UPPER(LTRIM(RTRIM(ISNULL(Descripcion, Nombre_Corto)))) = UPPER(@Desc)
  AND ISNULL(EsServicio, 0) = @EsServicio
  AND ISNULL(Indicador_Facturacion, 0) = @IndFact
  AND ISNULL(UMedida_Id, @UMedidaId) = @UMedidaId
ORDER BY Producto_Id ASC;";

            // Description matching is case-insensitive through UPPER and uses Nombre_Corto when
            // Descripcion is NULL. The probe is trimmed and cut to 250 characters, so a stored
            // description longer than that after trimming cannot equal it.
            using var cmdDesc = new SqlCommand(sqlDesc, conn);
            cmdDesc.Parameters.AddWithValue("@EmpresaId",    empresaId);
            cmdDesc.Parameters.AddWithValue("@Desc",         Truncar(map.DescripcionOrigen, 250));
            cmdDesc.Parameters.AddWithValue("@EsServicio",   map.EsServicio);
            cmdDesc.Parameters.AddWithValue("@IndFact",      map.IndicadorFacturacion);
            cmdDesc.Parameters.AddWithValue("@UMedidaId",    uMedidaId);

            var resultDesc = await cmdDesc.ExecuteScalarAsync(ct);
            if (resultDesc != null && resultDesc != DBNull.Value)
                return Convert.ToInt32(resultDesc);

            // Null means neither code nor description matched, and the caller creates a new
            // product.
            return null;
        }

        /// <summary>
        /// Crea un producto nuevo en TCLASIFICADOR_PRODUCTOS con parámetros SQL.
        /// PrecioConItbis siempre = 0.
        /// </summary>
        private static async Task<int> CrearProductoAsync(
            SqlConnection conn, int empresaId, int oficinaId,
            CertificacionProductoMapDto map, int categoriaId, int uMedidaId,
            string? usuario, CancellationToken ct)
        {
            // The id comes first so the code placeholders below can use it. For the price, a zero
            // or negative PrecioBase becomes 1.00. Otherwise Math.Round uses banker's rounding, so
            // 12.345 becomes 12.34 and 12.346 becomes 12.35.
            int nextId = await ObtenerSiguienteIdAsync(conn, empresaId, "Producto_Id",
                "TCLASIFICADOR_PRODUCTOS", oficinaId, ct);

            // Precio: mínimo 1.00 para evitar Precio_Regular = 0 en productos inventario
            decimal precio = map.PrecioBase > 0 ? Math.Round(map.PrecioBase, 2) : 1.00m;

            // Indicators 0, 3 and 4 store EsExcentoItbis = 1. Any other value stores 0.
            bool esExcentoItbis = map.IndicadorFacturacion is 0 or 3 or 4;

            // Nombre_Corto y Descripcion con límites de columna
            var nombreCorto = Truncar(map.DescripcionOrigen, 80);
            // Nombre_Corto and Descripcion come from the same text, cut at 80 and 1024 characters.
            // A null description stores empty strings in both.
            var descripcion = Truncar(map.DescripcionOrigen, 1024);

            // Num_Refencia máximo 80 chars
            var numRef      = Truncar(map.CodigoOrigen ?? $"CERT-{nextId:D4}", 80);

            // Código de barra máximo 50
            var codigoBarra = Truncar(string.IsNullOrWhiteSpace(map.CodigoOrigen)
                ? $"CERT-{nextId:D4}" : map.CodigoOrigen, 50);

            // When CodigoOrigen is null, both code columns hold CERT- plus the id padded to four
            // digits, for example CERT-0007 for id 7. A whitespace-only code yields that
            // placeholder only in Codigo_Barra, because Num_Refencia receives Truncar's empty
            // result. Costo_Ultima_Compra and all five price columns take the same @Precio.
            // EsInventario and EnExistencia are 0, and the buy and sell flags are 1.
            const string sql = @"
INSERT INTO dbo.TCLASIFICADOR_PRODUCTOS
(
    Producto_Id, Num_Refencia, Nombre_Corto, Descripcion, Costo_Ultima_Compra,
    Categoria_Id, Precio_Regular, Precio_Nivel_B, Precio_Nivel_A, Precio_Oferta,
    Precio_Minimo, Codigo_Barra, EsOferta, EsActivo, EsInventario,
    EsExcentoItbis, EsServicio, UMedida_Id, EnExistencia,
    EsCompra, EsVenta, PrecioConItbis, Indicador_Facturacion,
    EsCompuesto, ConsumeComponentes, Empresa_Id, Adicionado_Por, Fecha_Adicionado
)
VALUES
(
    @ProductoId, @NumRef, @NombreCorto, @Descripcion, @Precio,
    @CategoriaId, @Precio, @Precio, @Precio, @Precio,
    @Precio, @CodigoBarra, 0, 1, 0,
    @EsExento, @EsServicio, @UMedidaId, 0,
    1, 1, 0, @IndicadorFacturacion,
    0, 0, @EmpresaId, @Usuario, GETDATE()
);";

            using var cmd = new SqlCommand(sql, conn);
            cmd.Parameters.AddWithValue("@ProductoId",          nextId);
            cmd.Parameters.AddWithValue("@NumRef",              numRef);
            cmd.Parameters.AddWithValue("@NombreCorto",         nombreCorto);
            cmd.Parameters.AddWithValue("@Descripcion",         descripcion);
            cmd.Parameters.AddWithValue("@Precio",              precio);
            cmd.Parameters.AddWithValue("@CategoriaId",         categoriaId);
            cmd.Parameters.AddWithValue("@CodigoBarra",         codigoBarra);
            cmd.Parameters.AddWithValue("@EsExento",            esExcentoItbis);
            cmd.Parameters.AddWithValue("@EsServicio",          map.EsServicio);
            cmd.Parameters.AddWithValue("@UMedidaId",           uMedidaId);
            cmd.Parameters.AddWithValue("@IndicadorFacturacion", map.IndicadorFacturacion);
            cmd.Parameters.AddWithValue("@EmpresaId",           empresaId);
            // A null or blank user is recorded as SYSTEM, as for entities.
            cmd.Parameters.AddWithValue("@Usuario",             Truncar(string.IsNullOrWhiteSpace(usuario) ? "SYSTEM" : usuario!, 50));

            await cmd.ExecuteNonQueryAsync(ct);
            // Returned for the mapping's ProductoId.
            return nextId;
        }

        /// <summary>
        /// Busca unidad de medida existente compatible por Codigo_dgii.
        /// Para la unidad genérica (43) usa la primera activa de la empresa.
        /// Si no encuentra ninguna, crea una nueva.
        /// </summary>
        private static async Task<int> ResolverOCrearUnidadMedidaAsync(
            SqlConnection conn, int empresaId, int oficinaId,
            int? codigoDgii, string? usuario,
            CancellationToken ct)
        {
            // A missing DGII code defaults to 43. The generic-unit fallback and the default names
            // below depend on this value.
            int cod = codigoDgii ?? 43; // 43 = UNIDAD en catálogo DGII

            // 1. Buscar por Codigo_dgii
            const string sqlByDgii = @"
SELECT TOP 1 UMedida_Id
FROM dbo.TCLASIFICADOR_PRODUCTOS_UNIDADES_MEDIDAS
WHERE Empresa_Id = @EmpresaId AND ISNULL(EsActivo,1) = 1 AND Codigo_dgii = @Cod
ORDER BY UMedida_Id ASC;";

            // Takes the lowest active unit id carrying this DGII code for the company.
            using var cmd = new SqlCommand(sqlByDgii, conn);
            cmd.Parameters.AddWithValue("@EmpresaId", empresaId);
            cmd.Parameters.AddWithValue("@Cod",       cod);
            var r = await cmd.ExecuteScalarAsync(ct);
            if (r != null && r != DBNull.Value)
                return Convert.ToInt32(r);

            // 2. Para la unidad genérica, usar la primera unidad activa de la empresa
            if (cod == 43)
            {
                // For the generic code only, any active unit of the company is accepted, lowest id
                // first. A company with at least one active unit therefore never gets a new row
                // for code 43.
                const string sqlDef = @"
SELECT TOP 1 UMedida_Id FROM dbo.TCLASIFICADOR_PRODUCTOS_UNIDADES_MEDIDAS
WHERE Empresa_Id = @EmpresaId AND ISNULL(EsActivo,1) = 1 ORDER BY UMedida_Id ASC;";

                using var cmd2 = new SqlCommand(sqlDef, conn);
                cmd2.Parameters.AddWithValue("@EmpresaId", empresaId);
                var r2 = await cmd2.ExecuteScalarAsync(ct);
                if (r2 != null && r2 != DBNull.Value)
                    return Convert.ToInt32(r2);
            }

            // 3. Crear unidad si no existe
            int nextId = await ObtenerSiguienteIdAsync(conn, empresaId, "UMedida_Id",
                "TCLASIFICADOR_PRODUCTOS_UNIDADES_MEDIDAS", oficinaId, ct);

            // The new unit stores its DGII code, so the first query finds it on the next call.
            // Names follow the code: 43 gives UNIDAD and UND, and code 55 would give UNIDAD DGII
            // 55 and U55.
            const string sqlIns = @"
INSERT INTO dbo.TCLASIFICADOR_PRODUCTOS_UNIDADES_MEDIDAS
(UMedida_Id, Descripcion, Abreviatura, EsActivo, Adicionado_Por, Fecha_Adicionado, Empresa_Id, Codigo_dgii)
VALUES
(@Id, @Desc, @Abr, 1, @Usuario, GETDATE(), @EmpresaId, @Cod);";

            using var cmd3 = new SqlCommand(sqlIns, conn);
            cmd3.Parameters.AddWithValue("@Id",        nextId);
            cmd3.Parameters.AddWithValue("@Desc",      cod == 43 ? "UNIDAD" : $"UNIDAD DGII {cod}");
            cmd3.Parameters.AddWithValue("@Abr",       cod == 43 ? "UND" : $"U{cod}");
            // Here a null or blank user is stored as an empty string, because Truncar returns
            // empty for it. There is no SYSTEM default on this insert.
            cmd3.Parameters.AddWithValue("@Usuario",   Truncar(usuario, 50));
            cmd3.Parameters.AddWithValue("@EmpresaId", empresaId);
            cmd3.Parameters.AddWithValue("@Cod",       cod);
            await cmd3.ExecuteNonQueryAsync(ct);
            return nextId;
        }

        /// <summary>
        /// Busca la categoría activa existente compatible con la tasa ITBIS.
        /// Si no existe, crea una nueva.
        /// </summary>
        private static async Task<int> ResolverOCrearCategoriaPorItbisAsync(
            SqlConnection conn, int empresaId, int oficinaId,
            decimal tasaItbis, string? usuario,
            CancellationToken ct)
        {
            // 1. Buscar categoría por Tasa_Itbis
            const string sql = @"
SELECT TOP 1 Categoria_Id
FROM dbo.TCLASIFICADOR_PRODUCTOS_CATEGORIAS
WHERE Empresa_Id = @EmpresaId AND ISNULL(EsActivo, 1) = 1 AND ABS(Tasa_Itbis - @Tasa) < 0.01
ORDER BY Categoria_Id ASC;";

            // Rates match within 0.01, so a stored 18.00 matches an input of 18.004 but not 18.02.
            // Ties go to the lowest Categoria_Id.
            using var cmd = new SqlCommand(sql, conn);
            cmd.Parameters.AddWithValue("@EmpresaId", empresaId);
            cmd.Parameters.AddWithValue("@Tasa",      tasaItbis);
            var r = await cmd.ExecuteScalarAsync(ct);
            if (r != null && r != DBNull.Value)
                return Convert.ToInt32(r);

            // 2. Crear categoría nueva
            int nextId = await ObtenerSiguienteIdAsync(conn, empresaId, "Categoria_Id",
                "TCLASIFICADOR_PRODUCTOS_CATEGORIAS", oficinaId, ct);

            const string sqlIns = @"
INSERT INTO dbo.TCLASIFICADOR_PRODUCTOS_CATEGORIAS
(Empresa_Id, Categoria_Id, Nombre, Tasa_Itbis, EsActivo, Adicionado_Por, Fecha_Adicionado)
VALUES
(@EmpresaId, @Id, @Nombre, @Tasa, 1, @Usuario, GETDATE());";

            using var cmd2 = new SqlCommand(sqlIns, conn);
            cmd2.Parameters.AddWithValue("@EmpresaId", empresaId);
            cmd2.Parameters.AddWithValue("@Id",        nextId);
            // A zero or negative rate gets the exempt name. Otherwise the rate is formatted with
            // no decimals and midpoints round away from zero, so 18 gives GRAVADO ITBIS 18% and
            // 18.5 gives GRAVADO ITBIS 19%.
            cmd2.Parameters.AddWithValue("@Nombre",    tasaItbis <= 0 ? "EXENTO / TASA 0 DGII" : $"GRAVADO ITBIS {tasaItbis:0}%");
            cmd2.Parameters.AddWithValue("@Tasa",      tasaItbis);
            // As with units, a null or blank user is stored as an empty string.
            cmd2.Parameters.AddWithValue("@Usuario",   Truncar(usuario, 50));
            await cmd2.ExecuteNonQueryAsync(ct);
            return nextId;
        }

        #endregion

        #region Helpers SQL

        private static async Task<int> ObtenerSiguienteIdAsync(
            SqlConnection conn, int empresaId, string campo, string tabla, int oficinaId,
            CancellationToken ct)
        {
            using var cmd = new SqlCommand("dbo.SP_GET_SGUIENTE_ID", conn)
            {
                CommandType = System.Data.CommandType.StoredProcedure
            };
            cmd.Parameters.AddWithValue("@empresaId", empresaId);
            cmd.Parameters.AddWithValue("@campoId",   campo);
            cmd.Parameters.AddWithValue("@tabla",     tabla);
            cmd.Parameters.AddWithValue("@oficinaId", oficinaId);
            cmd.Parameters.AddWithValue("@IdentificadorTemp", $"CERT_MAESTROS_{empresaId}");
            cmd.Parameters.AddWithValue("@porOficina", 0);

            // The id is read through a ReturnValue parameter, not ExecuteScalar, so any result set
            // the procedure returns is ignored.
            var ret = cmd.Parameters.Add("@RETURN_VALUE", System.Data.SqlDbType.Int);
            ret.Direction = System.Data.ParameterDirection.ReturnValue;

            await cmd.ExecuteNonQueryAsync(ct);
            // A missing return value becomes -1, so the check below treats it the same as a zero
            // or negative id.
            int value = ret.Value != null && ret.Value != DBNull.Value ? Convert.ToInt32(ret.Value) : -1;

            // Throwing here makes the calling row's sync fail, and the row is recorded as ERROR by
            // the loop's catch.
            if (value <= 0)
                throw new InvalidOperationException(
                    $"No se pudo generar el siguiente ID para {tabla}.{campo} en empresa {empresaId}.");
            return value;
        }

        /// <summary>
        /// Null or empty input yields an empty string. Otherwise the text is trimmed before it is
        /// cut, so "  abc  " with max 2 gives "ab", and a whitespace-only value gives an empty
        /// string.
        /// </summary>
        private static string Truncar(string? s, int max)
        {
            if (string.IsNullOrEmpty(s)) return string.Empty;
            var t = s.Trim();
            return t.Length <= max ? t : t[..max];
        }

        #endregion
    }
}
