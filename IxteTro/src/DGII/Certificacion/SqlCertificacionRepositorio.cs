/*
 * Stores and reads certification batches in SQL Server, together with their customer and product
 * mappings, test cases, send attempts and evidence files, and lists a company's active branches.
 * An import writes one batch row and then its child rows on one connection. Later calls update
 * mappings, cases and batch state one row at a time, add numbered attempts per case, and upsert
 * evidence per case and type. The read methods map columns by ordinal, some through the shared
 * mappers at the end, so each SELECT's column order is part of the contract with its mapper. Calls
 * share no connection, so nothing done in one method is visible as pending work in another.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Threading;
using System.Threading.Tasks;
using Microsoft.Data.SqlClient;
using VelreFenDAL;

namespace IxteTro.DGII.Certificacion;

/// <summary>
/// SQL Server store for certification batches. Every query filters on the company id as well as the
/// row key, so rows of another company are neither returned nor changed. Each method opens its own
/// connection. Only the import runs in a transaction.
/// </summary>
public sealed class SqlCertificacionRepositorio : ICertificacionRepositorio
{
    /// <summary>
    /// Source of every connection the repository uses. CrearConexion is its only reader, and the
    /// repository holds no other state besides this reference.
    /// </summary>
    private readonly DataDB _db;

    /// <summary>
    /// The DataDB is injected rather than built here, so the caller decides where connections come
    /// from.
    /// </summary>
    public SqlCertificacionRepositorio(DataDB db)
    {
        // A null DataDB is rejected here, so CrearConexion never meets a null.
        _db = db ?? throw new ArgumentNullException(nameof(db));
    }

    /// <summary>
    /// Each public method calls this and then OpenAsync itself. A using declaration disposes the
    /// connection when that method ends, whether it returns or throws.
    /// </summary>
    private SqlConnection CrearConexion() => _db.CrearConexionNueva();

    // =========================================================
    // LOTES E IMPORTACIÓN
    // =========================================================
    public async Task GuardarLoteYImportacionAsync(
        CertificacionLoteDto lote,
        IReadOnlyList<CertificacionCasoEstadoDto> casos,
        IReadOnlyList<CertificacionTerceroMapDto> terceros,
        IReadOnlyList<CertificacionProductoMapDto> productos,
        byte[]? archivoRaw,
        CancellationToken ct = default)
    {
        // Checked before any connection is opened, so a production batch writes nothing. The match
        // ignores case, so "prod" and "Prod" are refused too. Any other value, including an empty
        // one, passes.
        if (string.Equals(lote.Ambiente, "PROD", StringComparison.OrdinalIgnoreCase))
        {
            // The refusal is an InvalidOperationException, not an argument exception, so handlers
            // that expect argument errors will not catch it.
            throw new InvalidOperationException("Seguridad DGII: Está prohibido registrar lotes de certificación en ambiente PROD.");
        }

        // This single connection carries the batch row and every child row. It is disposed after
        // the commit, or after the rollback and rethrow.
        using var conn = CrearConexion();
        // OpenAsync runs outside the try block. A failure or cancellation here throws before the
        // transaction exists, so the catch below is never reached and nothing has been written.
        await conn.OpenAsync(ct);
        // Batch, customers, products and cases commit together or not at all. All commands below
        // must be given this transaction, or they fail on a connection that has a pending local
        // transaction.
        using var tx = conn.BeginTransaction();

        // Any exception from the inserts, including one raised by cancelling ct, goes to the catch
        // below. That catch discards every row written so far in this call.
        try
        {
            // The batch row goes in first, before the child rows that carry its LoteId. Children
            // take LoteId and EmpresaId from their own DTOs, not from lote. The caller must keep
            // them equal to the batch's values.
            using (var cmd = new SqlCommand(@"
INSERT INTO dbo.TDGII_CERT_LOTES
(
    LoteId, Empresa_Id, Oficina_Id, EmpresaWebId, EmpresaWebGuid, SistemaOrigenCodigo,
    Ambiente, ArchivoNombre, ArchivoFormato, ArchivoSha256, ArchivoRaw,
    TotalCasos, TotalRfceCorrelacionados, EstadoLote, AutorizadoEnvio,
    UsuarioImportacion, FechaImportacion, FechaActualizacion, Observaciones
)
VALUES
(
    @LoteId, @EmpresaId, @OficinaId, @EmpresaWebId, @EmpresaWebGuid, @SistemaOrigenCodigo,
    @Ambiente, @ArchivoNombre, @ArchivoFormato, @ArchivoSha256, @ArchivoRaw,
    @TotalCasos, @TotalRfce, @EstadoLote, 0,
    @UsuarioImportacion, GETDATE(), GETDATE(), @Observaciones
);", conn, tx))
            {
                // AddWithValue infers each SQL type from the .NET value: a Guid goes as
                // uniqueidentifier, an int as int and a string as nvarchar. Changing a DTO
                // property's type changes the parameter type sent.
                cmd.Parameters.AddWithValue("@LoteId", lote.LoteId);
                cmd.Parameters.AddWithValue("@EmpresaId", lote.EmpresaId);
                cmd.Parameters.AddWithValue("@OficinaId", lote.OficinaId);
                // Absent optional values become DBNull.Value. A parameter whose Value is a plain
                // null counts as not supplied, and the command then fails.
                cmd.Parameters.AddWithValue("@EmpresaWebId", lote.EmpresaWebId ?? (object)DBNull.Value);
                cmd.Parameters.AddWithValue("@EmpresaWebGuid", lote.EmpresaWebGuid ?? (object)DBNull.Value);
                // SistemaOrigenCodigo, Ambiente and the file name, format and hash have no DBNull
                // fallback. If any of them is null, the INSERT fails and the whole import rolls
                // back.
                cmd.Parameters.AddWithValue("@SistemaOrigenCodigo", lote.SistemaOrigenCodigo);
                cmd.Parameters.AddWithValue("@Ambiente", lote.Ambiente);
                cmd.Parameters.AddWithValue("@ArchivoNombre", lote.ArchivoNombre);
                cmd.Parameters.AddWithValue("@ArchivoFormato", lote.ArchivoFormato);
                cmd.Parameters.AddWithValue("@ArchivoSha256", lote.ArchivoSha256);
                // varbinary(max) with an explicit type, so large files are not cut and a null file
                // is still sent as a binary NULL. An untyped DBNull would not carry the binary
                // type.
                cmd.Parameters.Add("@ArchivoRaw", SqlDbType.VarBinary, -1).Value = archivoRaw ?? (object)DBNull.Value;
                // The totals are stored exactly as the caller computed them. Nothing here counts
                // casos or compares TotalCasos with casos.Count, so a batch of 3 cases saved with
                // TotalCasos 5 keeps 5.
                cmd.Parameters.AddWithValue("@TotalCasos", lote.TotalCasos);
                cmd.Parameters.AddWithValue("@TotalRfce", lote.TotalRfceCorrelacionados);
                // EstadoLote comes from the DTO, but AutorizadoEnvio is written as the literal 0
                // whatever the DTO holds, so every new batch starts unauthorized.
                // ActualizarEstadoLoteAsync is the only method here that changes it. AutorizadoPor
                // and FechaAutorizacion are not in the column list and take the table defaults.
                cmd.Parameters.AddWithValue("@EstadoLote", lote.EstadoLote);
                cmd.Parameters.AddWithValue("@UsuarioImportacion", lote.UsuarioImportacion);
                // FechaImportacion and FechaActualizacion come from the server clock through
                // GETDATE(), not from the DTO, so any dates the caller set on lote are ignored.
                cmd.Parameters.AddWithValue("@Observaciones", lote.Observaciones ?? (object)DBNull.Value);

                await cmd.ExecuteNonQueryAsync(ct);
            }

            // Terceros
            foreach (var t in terceros)
            {
                // A new command is built for each row, and each row is its own round trip inside
                // the same transaction. A list of 40 customers costs 40 INSERT statements.
                using var cmd = new SqlCommand(@"
INSERT INTO dbo.TDGII_CERT_TERCEROS_MAP
(
    LoteId, Empresa_Id, ClaveOrigen, TipoIdentificacion, DocumentoFiscal, RazonSocial, Rol,
    Entidad_Id, FueReutilizado, Estado, MensajeError, FechaRegistro
)
VALUES
(
    @LoteId, @EmpresaId, @ClaveOrigen, @TipoIdentificacion, @DocumentoFiscal, @RazonSocial, @Rol,
    @EntidadId, @FueReutilizado, @Estado, @MensajeError, GETDATE()
);", conn, tx);

                // TerceroMapId is not in the column list, so the table fills it.
                // ListarTercerosLoteAsync reads it back and orders by it, and
                // ActualizarTerceroMapAsync needs it to find the row.
                cmd.Parameters.AddWithValue("@LoteId", t.LoteId);
                cmd.Parameters.AddWithValue("@EmpresaId", t.EmpresaId);
                cmd.Parameters.AddWithValue("@ClaveOrigen", t.ClaveOrigen);
                cmd.Parameters.AddWithValue("@TipoIdentificacion", t.TipoIdentificacion);
                cmd.Parameters.AddWithValue("@DocumentoFiscal", t.DocumentoFiscal);
                cmd.Parameters.AddWithValue("@RazonSocial", t.RazonSocial);
                cmd.Parameters.AddWithValue("@Rol", t.Rol);
                // A null EntidadId is stored as NULL. ActualizarTerceroMapAsync can set it later,
                // together with FueReutilizado and Estado.
                cmd.Parameters.AddWithValue("@EntidadId", t.EntidadId ?? (object)DBNull.Value);
                cmd.Parameters.AddWithValue("@FueReutilizado", t.FueReutilizado);
                cmd.Parameters.AddWithValue("@Estado", t.Estado);
                cmd.Parameters.AddWithValue("@MensajeError", t.MensajeError ?? (object)DBNull.Value);

                await cmd.ExecuteNonQueryAsync(ct);
            }

            // Productos
            foreach (var p in productos)
            {
                // As with the customers, ProductoMapId is left for the table to fill. It is the
                // key ActualizarProductoMapAsync uses later.
                using var cmd = new SqlCommand(@"
INSERT INTO dbo.TDGII_CERT_PRODUCTOS_MAP
(
    LoteId, Empresa_Id, ClaveOrigen, CodigoOrigen, DescripcionOrigen, UnidadCodigoDGII,
    EsServicio, IndicadorFacturacion, TasaItbis, TieneImpuestoAdicional, PrecioBase,
    Producto_Id, Categoria_Id, UMedida_Id, FueReutilizado, Estado, MensajeError, FechaRegistro
)
VALUES
(
    @LoteId, @EmpresaId, @ClaveOrigen, @CodigoOrigen, @DescripcionOrigen, @UnidadCodigoDGII,
    @EsServicio, @IndicadorFacturacion, @TasaItbis, @TieneImpuestoAdicional, @PrecioBase,
    @ProductoId, @CategoriaId, @UMedidaId, @FueReutilizado, @Estado, @MensajeError, GETDATE()
);", conn, tx);

                cmd.Parameters.AddWithValue("@LoteId", p.LoteId);
                cmd.Parameters.AddWithValue("@EmpresaId", p.EmpresaId);
                cmd.Parameters.AddWithValue("@ClaveOrigen", p.ClaveOrigen);
                // Null CodigoOrigen and UnidadCodigoDGII become NULL. ListarProductosLoteAsync
                // maps those NULLs back to null, and it reads UnidadCodigoDGII as an Int32.
                cmd.Parameters.AddWithValue("@CodigoOrigen", p.CodigoOrigen ?? (object)DBNull.Value);
                cmd.Parameters.AddWithValue("@DescripcionOrigen", p.DescripcionOrigen);
                cmd.Parameters.AddWithValue("@UnidadCodigoDGII", p.UnidadCodigoDGII ?? (object)DBNull.Value);
                cmd.Parameters.AddWithValue("@EsServicio", p.EsServicio);
                // The column is read back as a byte. Values must lie in 0–255, and the cast does
                // not check them.
                cmd.Parameters.AddWithValue("@IndicadorFacturacion", (byte)p.IndicadorFacturacion);
                // TasaItbis and PrecioBase are decimals sent as given. SQL Server converts them to
                // the column's type on insert, so digits beyond the column's scale are rounded
                // there, not here.
                cmd.Parameters.AddWithValue("@TasaItbis", p.TasaItbis);
                cmd.Parameters.AddWithValue("@TieneImpuestoAdicional", p.TieneImpuestoAdicional);
                cmd.Parameters.AddWithValue("@PrecioBase", p.PrecioBase);
                // The three ERP ids are written from the DTO as they stand, null or not.
                // ActualizarProductoMapAsync rewrites all three later.
                cmd.Parameters.AddWithValue("@ProductoId", p.ProductoId ?? (object)DBNull.Value);
                cmd.Parameters.AddWithValue("@CategoriaId", p.CategoriaId ?? (object)DBNull.Value);
                cmd.Parameters.AddWithValue("@UMedidaId", p.UMedidaId ?? (object)DBNull.Value);
                cmd.Parameters.AddWithValue("@FueReutilizado", p.FueReutilizado);
                cmd.Parameters.AddWithValue("@Estado", p.Estado);
                cmd.Parameters.AddWithValue("@MensajeError", p.MensajeError ?? (object)DBNull.Value);

                await cmd.ExecuteNonQueryAsync(ct);
            }

            // Casos
            foreach (var c in casos)
            {
                // Unlike the mapping rows, CasoId is supplied by the caller. Case ids are
                // therefore known before the insert, and they are the ids that
                // ActualizarCasoAsync, RegistrarIntentoAsync and GuardarEvidenciaAsync later use.
                using var cmd = new SqlCommand(@"
INSERT INTO dbo.TDGII_CERT_CASOS
(
    CasoId, LoteId, Empresa_Id, Oficina_Id, Orden, CasoPrueba, GrupoEjecucion, TipoECF,
    EncfExcel, FechaEmisionExcel, EsMenor250k, TieneRfceEnExcel, CasoOrigenDGII, EncfReferenciaExcel,
    CodigoModificacion, ModuloERP, Entidad_Id, MontoExcel,
    EstadoRegistro, EstadoValidacionLocal, EstadoEnvio, EstadoDGII,
    RequierePortal, EstadoPortal, DatosFiscalesJson, UltimoError, IdempotencyKey,
    FechaCreacion, FechaActualizacion
)
VALUES
(
    @CasoId, @LoteId, @EmpresaId, @OficinaId, @Orden, @CasoPrueba, @GrupoEjecucion, @TipoECF,
    @EncfExcel, @FechaEmisionExcel, @EsMenor250k, @TieneRfceEnExcel, @CasoOrigenDGII, @EncfReferenciaExcel,
    @CodigoModificacion, @ModuloERP, @EntidadId, @MontoExcel,
    @EstadoRegistro, @EstadoValidacionLocal, @EstadoEnvio, @EstadoDGII,
    @RequierePortal, @EstadoPortal, @DatosFiscalesJson, @UltimoError, @IdempotencyKey,
    GETDATE(), GETDATE()
);", conn, tx);

                cmd.Parameters.AddWithValue("@CasoId", c.CasoId);
                cmd.Parameters.AddWithValue("@LoteId", c.LoteId);
                cmd.Parameters.AddWithValue("@EmpresaId", c.EmpresaId);
                cmd.Parameters.AddWithValue("@OficinaId", c.OficinaId);
                // Orden is the sort key for ListarCasosLoteAsync and ListarEvidenciasLoteAsync.
                // Duplicate values are written as given, and ListarCasosLoteAsync then returns the
                // tied cases in no fixed order.
                cmd.Parameters.AddWithValue("@Orden", c.Orden);
                cmd.Parameters.AddWithValue("@CasoPrueba", c.CasoPrueba);
                // Same byte range rule as IndicadorFacturacion. It must be 0–255.
                cmd.Parameters.AddWithValue("@GrupoEjecucion", (byte)c.GrupoEjecucion);
                cmd.Parameters.AddWithValue("@TipoECF", c.TipoECF);
                cmd.Parameters.AddWithValue("@EncfExcel", c.EncfExcel ?? (object)DBNull.Value);
                // FechaEmisionExcel is stored as text, as it came from the file, and read back
                // with GetString. No date parsing happens in this class.
                cmd.Parameters.AddWithValue("@FechaEmisionExcel", c.FechaEmisionExcel ?? (object)DBNull.Value);
                cmd.Parameters.AddWithValue("@EsMenor250k", c.EsMenor250k);
                cmd.Parameters.AddWithValue("@TieneRfceEnExcel", c.TieneRfceEnExcel);
                cmd.Parameters.AddWithValue("@CasoOrigenDGII", c.CasoOrigenDGII ?? (object)DBNull.Value);
                cmd.Parameters.AddWithValue("@EncfReferenciaExcel", c.EncfReferenciaExcel ?? (object)DBNull.Value);
                // Null is kept as NULL. Otherwise the value is narrowed to a byte and must be
                // 0–255.
                cmd.Parameters.AddWithValue("@CodigoModificacion", c.CodigoModificacion.HasValue ? (byte)c.CodigoModificacion.Value : (object)DBNull.Value);
                cmd.Parameters.AddWithValue("@ModuloERP", c.ModuloERP);
                cmd.Parameters.AddWithValue("@EntidadId", c.EntidadId ?? (object)DBNull.Value);
                // MontoExcel is the amount from the file. MontoERP, the ERP document fields,
                // TrackId, CodigoSeguridad, FechaHoraFirma and UrlTimbre are not inserted, so they
                // take the column defaults until ActualizarCasoAsync fills them.
                cmd.Parameters.AddWithValue("@MontoExcel", c.MontoExcel);
                // The four state strings are written as given. No order of states is checked in
                // this class.
                cmd.Parameters.AddWithValue("@EstadoRegistro", c.EstadoRegistro);
                cmd.Parameters.AddWithValue("@EstadoValidacionLocal", c.EstadoValidacionLocal);
                cmd.Parameters.AddWithValue("@EstadoEnvio", c.EstadoEnvio);
                cmd.Parameters.AddWithValue("@EstadoDGII", c.EstadoDGII);
                cmd.Parameters.AddWithValue("@RequierePortal", c.RequierePortal);
                cmd.Parameters.AddWithValue("@EstadoPortal", c.EstadoPortal);
                // The JSON is stored as text, with no parsing or validation here.
                cmd.Parameters.AddWithValue("@DatosFiscalesJson", c.DatosFiscalesJson ?? (object)DBNull.Value);
                cmd.Parameters.AddWithValue("@UltimoError", c.UltimoError ?? (object)DBNull.Value);
                // IdempotencyKey has no DBNull fallback and is read back with GetString, so it
                // must be non-null. A null fails the INSERT and rolls back the whole import.
                cmd.Parameters.AddWithValue("@IdempotencyKey", c.IdempotencyKey);

                await cmd.ExecuteNonQueryAsync(ct);
            }

            // Empty lists are allowed. Then only the batch row is committed.
            tx.Commit();
        }
        catch
        {
            // A failing rollback is swallowed so that the original exception, not the rollback
            // error, reaches the caller.
            try { tx.Rollback(); } catch { }
            // After the rollback the exception propagates unchanged, and the using declarations
            // dispose tx and then conn.
            throw;
        }
    }

    /// <summary>
    /// Returns an empty list, not null, when the company has no batches.
    /// </summary>
    public async Task<List<CertificacionLoteDto>> ListarLotesAsync(int empresaId, CancellationToken ct = default)
    {
        var list = new List<CertificacionLoteDto>();
        using var conn = CrearConexion();
        await conn.OpenAsync(ct);

        // Newest import first. The file bytes are left out; ObtenerArchivoOriginalLoteAsync is the
        // only reader of ArchivoRaw.
        using var cmd = new SqlCommand(@"
SELECT LoteId, Empresa_Id, Oficina_Id, EmpresaWebId, EmpresaWebGuid, SistemaOrigenCodigo,
       Ambiente, ArchivoNombre, ArchivoFormato, ArchivoSha256,
       TotalCasos, TotalRfceCorrelacionados, EstadoLote, AutorizadoEnvio, AutorizadoPor,
       FechaAutorizacion, UsuarioImportacion, FechaImportacion, FechaActualizacion, Observaciones
FROM dbo.TDGII_CERT_LOTES
WHERE Empresa_Id = @EmpresaId
ORDER BY FechaImportacion DESC;", conn);

        // Only the company filter applies, so batches of every environment and every state are
        // returned.
        cmd.Parameters.AddWithValue("@EmpresaId", empresaId);
        // Each row goes through MapLote, whose ordinals rely on this SELECT keeping the column
        // order MapLote expects.
        using var r = await cmd.ExecuteReaderAsync(ct);

        while (await r.ReadAsync(ct))
        {
            list.Add(MapLote(r));
        }

        return list;
    }

    /// <summary>
    /// Uses the same column list as ListarLotesAsync so that MapLote can serve both. Only the first
    /// row read is mapped.
    /// </summary>
    public async Task<CertificacionLoteDto?> ObtenerLoteAsync(Guid loteId, int empresaId, CancellationToken ct = default)
    {
        using var conn = CrearConexion();
        await conn.OpenAsync(ct);

        using var cmd = new SqlCommand(@"
SELECT LoteId, Empresa_Id, Oficina_Id, EmpresaWebId, EmpresaWebGuid, SistemaOrigenCodigo,
       Ambiente, ArchivoNombre, ArchivoFormato, ArchivoSha256,
       TotalCasos, TotalRfceCorrelacionados, EstadoLote, AutorizadoEnvio, AutorizadoPor,
       FechaAutorizacion, UsuarioImportacion, FechaImportacion, FechaActualizacion, Observaciones
FROM dbo.TDGII_CERT_LOTES
WHERE LoteId = @LoteId AND Empresa_Id = @EmpresaId;", conn);

        cmd.Parameters.AddWithValue("@LoteId", loteId);
        cmd.Parameters.AddWithValue("@EmpresaId", empresaId);

        using var r = await cmd.ExecuteReaderAsync(ct);
        // Null both when the batch does not exist and when it belongs to another company. The two
        // cases are not told apart.
        return await r.ReadAsync(ct) ? MapLote(r) : null;
    }

    /// <summary>
    /// Two reads on separate connections. The first confirms the batch exists for this company. The
    /// second fetches the stored file, which the listing queries leave out. A missing batch yields
    /// (null, empty name, null bytes).
    /// </summary>
    public async Task<(CertificacionLoteDto? Lote, string NombreArchivo, byte[]? Contenido)> ObtenerArchivoOriginalLoteAsync(Guid loteId, int empresaId, CancellationToken ct = default)
    {
        // ObtenerLoteAsync opens and disposes its own connection before the one below is created,
        // so the two connections are never open at the same time.
        var lote = await ObtenerLoteAsync(loteId, empresaId, ct);
        if (lote == null) return (null, string.Empty, null);

        using var conn = CrearConexion();
        await conn.OpenAsync(ct);

        using var cmd = new SqlCommand(@"
SELECT ArchivoNombre, ArchivoRaw
FROM dbo.TDGII_CERT_LOTES
WHERE LoteId = @LoteId AND Empresa_Id = @EmpresaId;", conn);

        cmd.Parameters.AddWithValue("@LoteId", loteId);
        cmd.Parameters.AddWithValue("@EmpresaId", empresaId);

        using var r = await cmd.ExecuteReaderAsync(ct);
        if (await r.ReadAsync(ct))
        {
            // The name is read again from this row rather than taken from lote, so it reflects the
            // stored value at the time of this second read.
            string nombre = r.GetString(0);
            // ArchivoRaw may be NULL when the batch was imported without its file. The caller then
            // gets null bytes, not an empty array.
            byte[]? raw = r.IsDBNull(1) ? null : (byte[])r.GetValue(1);
            return (lote, nombre, raw);
        }

        // The row was found by the first read but not by the second. The batch's own file name is
        // returned with no bytes.
        return (lote, lote.ArchivoNombre, null);
    }

    // =========================================================
    // CASOS Y ESTADOS
    // =========================================================
    public async Task<List<CertificacionCasoEstadoDto>> ListarCasosLoteAsync(Guid loteId, int empresaId, CancellationToken ct = default)
    {
        // An unknown batch, a batch of another company and a batch imported with no cases all
        // yield an empty list. The three cases are not told apart.
        var list = new List<CertificacionCasoEstadoDto>();
        using var conn = CrearConexion();
        await conn.OpenAsync(ct);

        // Ordered by Orden, the position the case had in the imported file.
        using var cmd = new SqlCommand(@"
SELECT CasoId, LoteId, Empresa_Id, Oficina_Id, Orden, CasoPrueba, GrupoEjecucion, TipoECF,
       EncfExcel, FechaEmisionExcel, EsMenor250k, TieneRfceEnExcel, CasoOrigenDGII, EncfReferenciaExcel,
       CodigoModificacion, ModuloERP, DocumentoERP_Id, DocumentoERP_Numero, EncfGenerado, FechaEmisionERP,
       DocumentoRelacionadoERP_Id, DocumentoRelacionadoModulo, EncfRelacionadoGenerado, Entidad_Id,
       MontoExcel, MontoERP, EstadoRegistro, EstadoValidacionLocal, EstadoEnvio, EstadoDGII,
       TrackId, CodigoSeguridad, FechaHoraFirma, UrlTimbre, RequierePortal, EstadoPortal,
       DatosFiscalesJson, UltimoError, IdempotencyKey
FROM dbo.TDGII_CERT_CASOS
WHERE LoteId = @LoteId AND Empresa_Id = @EmpresaId
ORDER BY Orden ASC;", conn);

        cmd.Parameters.AddWithValue("@LoteId", loteId);
        cmd.Parameters.AddWithValue("@EmpresaId", empresaId);
        using var r = await cmd.ExecuteReaderAsync(ct);

        // GrupoEjecucion and CodigoModificacion are read with GetByte and widened to int, which
        // mirrors the byte casts used on import. GetByte does no conversion and throws if the
        // column is not tinyint.
        while (await r.ReadAsync(ct))
        {
            // Ordinals follow the SELECT above one by one. Adding or moving a column there shifts
            // every index after it.
            list.Add(new CertificacionCasoEstadoDto
            {
                CasoId = r.GetGuid(0),
                LoteId = r.GetGuid(1),
                EmpresaId = r.GetInt32(2),
                OficinaId = r.GetInt32(3),
                Orden = r.GetInt32(4),
                CasoPrueba = r.GetString(5),
                GrupoEjecucion = Convert.ToInt32(r.GetByte(6)),
                TipoECF = r.GetInt32(7),
                EncfExcel = r.IsDBNull(8) ? null : r.GetString(8),
                FechaEmisionExcel = r.IsDBNull(9) ? null : r.GetString(9),
                EsMenor250k = r.GetBoolean(10),
                TieneRfceEnExcel = r.GetBoolean(11),
                CasoOrigenDGII = r.IsDBNull(12) ? null : r.GetString(12),
                EncfReferenciaExcel = r.IsDBNull(13) ? null : r.GetString(13),
                CodigoModificacion = r.IsDBNull(14) ? null : Convert.ToInt32(r.GetByte(14)),
                ModuloERP = r.GetString(15),
                DocumentoERPId = r.IsDBNull(16) ? null : r.GetInt64(16),
                DocumentoERPNumero = r.IsDBNull(17) ? null : r.GetString(17),
                EncfGenerado = r.IsDBNull(18) ? null : r.GetString(18),
                FechaEmisionERP = r.IsDBNull(19) ? null : r.GetDateTime(19),
                DocumentoRelacionadoERPId = r.IsDBNull(20) ? null : r.GetInt64(20),
                DocumentoRelacionadoModulo = r.IsDBNull(21) ? null : r.GetString(21),
                EncfRelacionadoGenerado = r.IsDBNull(22) ? null : r.GetString(22),
                EntidadId = r.IsDBNull(23) ? null : r.GetInt32(23),
                MontoExcel = r.GetDecimal(24),
                MontoERP = r.IsDBNull(25) ? null : r.GetDecimal(25),
                EstadoRegistro = r.GetString(26),
                EstadoValidacionLocal = r.GetString(27),
                EstadoEnvio = r.GetString(28),
                EstadoDGII = r.GetString(29),
                TrackId = r.IsDBNull(30) ? null : r.GetString(30),
                CodigoSeguridad = r.IsDBNull(31) ? null : r.GetString(31),
                FechaHoraFirma = r.IsDBNull(32) ? null : r.GetString(32),
                UrlTimbre = r.IsDBNull(33) ? null : r.GetString(33),
                RequierePortal = r.GetBoolean(34),
                EstadoPortal = r.GetString(35),
                DatosFiscalesJson = r.IsDBNull(36) ? null : r.GetString(36),
                UltimoError = r.IsDBNull(37) ? null : r.GetString(37),
                IdempotencyKey = r.GetString(38)
            });
        }

        return list;
    }

    /// <summary>
    /// Returns the customer mappings of one batch in TerceroMapId order, or an empty list when none
    /// match both the batch and the company.
    /// </summary>
    public async Task<List<CertificacionTerceroMapDto>> ListarTercerosLoteAsync(Guid loteId, int empresaId, CancellationToken ct = default)
    {
        var list = new List<CertificacionTerceroMapDto>();
        using var conn = CrearConexion();
        await conn.OpenAsync(ct);

        using var cmd = new SqlCommand(@"
SELECT TerceroMapId, LoteId, Empresa_Id, ClaveOrigen, TipoIdentificacion, DocumentoFiscal,
       RazonSocial, Rol, Entidad_Id, FueReutilizado, Estado, MensajeError
FROM dbo.TDGII_CERT_TERCEROS_MAP
WHERE LoteId = @LoteId AND Empresa_Id = @EmpresaId
ORDER BY TerceroMapId ASC;", conn);

        cmd.Parameters.AddWithValue("@LoteId", loteId);
        cmd.Parameters.AddWithValue("@EmpresaId", empresaId);
        using var r = await cmd.ExecuteReaderAsync(ct);

        while (await r.ReadAsync(ct))
        {
            // TerceroMapId is read with GetInt64, which performs no conversion, so the column must
            // be bigint. EntidadId and MensajeError are the only nullable reads here.
            list.Add(new CertificacionTerceroMapDto
            {
                TerceroMapId = r.GetInt64(0),
                LoteId = r.GetGuid(1),
                EmpresaId = r.GetInt32(2),
                ClaveOrigen = r.GetString(3),
                TipoIdentificacion = r.GetString(4),
                DocumentoFiscal = r.GetString(5),
                RazonSocial = r.GetString(6),
                Rol = r.GetString(7),
                EntidadId = r.IsDBNull(8) ? null : r.GetInt32(8),
                FueReutilizado = r.GetBoolean(9),
                Estado = r.GetString(10),
                MensajeError = r.IsDBNull(11) ? null : r.GetString(11)
            });
        }

        return list;
    }

    /// <summary>
    /// Returns the product mappings of one batch in ProductoMapId order. An empty list covers both
    /// an unknown batch and another company's batch.
    /// </summary>
    public async Task<List<CertificacionProductoMapDto>> ListarProductosLoteAsync(Guid loteId, int empresaId, CancellationToken ct = default)
    {
        var list = new List<CertificacionProductoMapDto>();
        using var conn = CrearConexion();
        await conn.OpenAsync(ct);

        using var cmd = new SqlCommand(@"
SELECT ProductoMapId, LoteId, Empresa_Id, ClaveOrigen, CodigoOrigen, DescripcionOrigen,
       UnidadCodigoDGII, EsServicio, IndicadorFacturacion, TasaItbis, TieneImpuestoAdicional,
       PrecioBase, Producto_Id, Categoria_Id, UMedida_Id, FueReutilizado, Estado, MensajeError
FROM dbo.TDGII_CERT_PRODUCTOS_MAP
WHERE LoteId = @LoteId AND Empresa_Id = @EmpresaId
ORDER BY ProductoMapId ASC;", conn);

        cmd.Parameters.AddWithValue("@LoteId", loteId);
        cmd.Parameters.AddWithValue("@EmpresaId", empresaId);
        using var r = await cmd.ExecuteReaderAsync(ct);

        while (await r.ReadAsync(ct))
        {
            // IndicadorFacturacion comes back through GetByte, the reverse of the (byte) cast on
            // insert. ProductoMapId, like TerceroMapId, must be a bigint column for GetInt64.
            list.Add(new CertificacionProductoMapDto
            {
                ProductoMapId = r.GetInt64(0),
                LoteId = r.GetGuid(1),
                EmpresaId = r.GetInt32(2),
                ClaveOrigen = r.GetString(3),
                CodigoOrigen = r.IsDBNull(4) ? null : r.GetString(4),
                DescripcionOrigen = r.GetString(5),
                UnidadCodigoDGII = r.IsDBNull(6) ? null : r.GetInt32(6),
                EsServicio = r.GetBoolean(7),
                IndicadorFacturacion = Convert.ToInt32(r.GetByte(8)),
                TasaItbis = r.GetDecimal(9),
                TieneImpuestoAdicional = r.GetBoolean(10),
                PrecioBase = r.GetDecimal(11),
                ProductoId = r.IsDBNull(12) ? null : r.GetInt32(12),
                CategoriaId = r.IsDBNull(13) ? null : r.GetInt32(13),
                UMedidaId = r.IsDBNull(14) ? null : r.GetInt32(14),
                FueReutilizado = r.GetBoolean(15),
                Estado = r.GetString(16),
                MensajeError = r.IsDBNull(17) ? null : r.GetString(17)
            });
        }

        return list;
    }

    /// <summary>
    /// The row is found by TerceroMapId together with EmpresaId. An id that matches no row, or a
    /// mismatched EmpresaId, updates nothing and raises no error.
    /// </summary>
    public async Task ActualizarTerceroMapAsync(CertificacionTerceroMapDto map, CancellationToken ct = default)
    {
        using var conn = CrearConexion();
        await conn.OpenAsync(ct);

        // RazonSocial and Rol may be corrected here. ClaveOrigen, TipoIdentificacion and
        // DocumentoFiscal stay as imported.
        using var cmd = new SqlCommand(@"
UPDATE dbo.TDGII_CERT_TERCEROS_MAP
SET Entidad_Id = @EntidadId,
    FueReutilizado = @FueReutilizado,
    Estado = @Estado,
    MensajeError = @MensajeError,
    RazonSocial = @RazonSocial,
    Rol = @Rol
WHERE TerceroMapId = @Id AND Empresa_Id = @EmpresaId;", conn);

        cmd.Parameters.AddWithValue("@Id", map.TerceroMapId);
        cmd.Parameters.AddWithValue("@EmpresaId", map.EmpresaId);
        // A null EntidadId clears the stored id to NULL rather than keeping it, because there is
        // no COALESCE here. The caller must send the full current mapping, not only the fields it
        // changed.
        cmd.Parameters.AddWithValue("@EntidadId", map.EntidadId ?? (object)DBNull.Value);
        cmd.Parameters.AddWithValue("@FueReutilizado", map.FueReutilizado);
        cmd.Parameters.AddWithValue("@Estado", map.Estado);
        cmd.Parameters.AddWithValue("@MensajeError", map.MensajeError ?? (object)DBNull.Value);
        // RazonSocial and Rol have no DBNull fallback, so both must be non-null or the UPDATE
        // fails.
        cmd.Parameters.AddWithValue("@RazonSocial", map.RazonSocial);
        cmd.Parameters.AddWithValue("@Rol", map.Rol);

        // The affected-row count is discarded, so the caller cannot learn here whether any row was
        // found.
        await cmd.ExecuteNonQueryAsync(ct);
    }

    /// <summary>
    /// Keyed like ActualizarTerceroMapAsync, on the map id plus EmpresaId. A mismatch changes
    /// nothing and raises no error.
    /// </summary>
    public async Task ActualizarProductoMapAsync(CertificacionProductoMapDto map, CancellationToken ct = default)
    {
        using var conn = CrearConexion();
        await conn.OpenAsync(ct);

        // Only the ERP ids, reuse flag and status change. Source code, description, tax rate and
        // price stay as imported.
        using var cmd = new SqlCommand(@"
UPDATE dbo.TDGII_CERT_PRODUCTOS_MAP
SET Producto_Id = @ProductoId,
    Categoria_Id = @CategoriaId,
    UMedida_Id = @UMedidaId,
    FueReutilizado = @FueReutilizado,
    Estado = @Estado,
    MensajeError = @MensajeError
WHERE ProductoMapId = @Id AND Empresa_Id = @EmpresaId;", conn);

        cmd.Parameters.AddWithValue("@Id", map.ProductoMapId);
        cmd.Parameters.AddWithValue("@EmpresaId", map.EmpresaId);
        // A null ProductoId, CategoriaId or UMedidaId writes NULL over the stored value. Sending a
        // mapping with only ProductoId set therefore erases the stored category and unit.
        cmd.Parameters.AddWithValue("@ProductoId", map.ProductoId ?? (object)DBNull.Value);
        cmd.Parameters.AddWithValue("@CategoriaId", map.CategoriaId ?? (object)DBNull.Value);
        cmd.Parameters.AddWithValue("@UMedidaId", map.UMedidaId ?? (object)DBNull.Value);
        cmd.Parameters.AddWithValue("@FueReutilizado", map.FueReutilizado);
        cmd.Parameters.AddWithValue("@Estado", map.Estado);
        cmd.Parameters.AddWithValue("@MensajeError", map.MensajeError ?? (object)DBNull.Value);

        await cmd.ExecuteNonQueryAsync(ct);
    }

    // =========================================================
    // ACTUALIZACIÓN DE CASOS Y LOTES
    // =========================================================
    public async Task ActualizarCasoAsync(CertificacionCasoEstadoDto caso, CancellationToken ct = default)
    {
        using var conn = CrearConexion();
        await conn.OpenAsync(ct);

        // Only ERP-side results, send and authority states and the portal flag are rewritten.
        // Excel-origin fields, Orden, LoteId, DatosFiscalesJson and IdempotencyKey keep their
        // imported values. A mismatched CasoId or EmpresaId updates zero rows without error.
        using var cmd = new SqlCommand(@"
UPDATE dbo.TDGII_CERT_CASOS
SET DocumentoERP_Id = @DocumentoERPId,
    DocumentoERP_Numero = @DocumentoERPNumero,
    EncfGenerado = @EncfGenerado,
    FechaEmisionERP = @FechaEmisionERP,
    DocumentoRelacionadoERP_Id = @DocumentoRelacionadoERPId,
    DocumentoRelacionadoModulo = @DocumentoRelacionadoModulo,
    EncfRelacionadoGenerado = @EncfRelacionadoGenerado,
    Entidad_Id = @EntidadId,
    MontoERP = @MontoERP,
    EstadoRegistro = @EstadoRegistro,
    EstadoValidacionLocal = @EstadoValidacionLocal,
    EstadoEnvio = @EstadoEnvio,
    EstadoDGII = @EstadoDGII,
    TrackId = @TrackId,
    CodigoSeguridad = @CodigoSeguridad,
    FechaHoraFirma = @FechaHoraFirma,
    UrlTimbre = @UrlTimbre,
    RequierePortal = @RequierePortal,
    EstadoPortal = @EstadoPortal,
    UltimoError = @UltimoError,
    FechaActualizacion = GETDATE()
WHERE CasoId = @CasoId AND Empresa_Id = @EmpresaId;", conn);

        // Every nullable field in the SET list is overwritten, and a null in the DTO clears the
        // stored value. Unlike ActualizarEstadoLoteAsync there is no COALESCE, so a DTO missing
        // TrackId wipes a TrackId saved earlier.
        cmd.Parameters.AddWithValue("@CasoId", caso.CasoId);
        cmd.Parameters.AddWithValue("@EmpresaId", caso.EmpresaId);
        cmd.Parameters.AddWithValue("@DocumentoERPId", caso.DocumentoERPId ?? (object)DBNull.Value);
        cmd.Parameters.AddWithValue("@DocumentoERPNumero", caso.DocumentoERPNumero ?? (object)DBNull.Value);
        cmd.Parameters.AddWithValue("@EncfGenerado", caso.EncfGenerado ?? (object)DBNull.Value);
        cmd.Parameters.AddWithValue("@FechaEmisionERP", caso.FechaEmisionERP ?? (object)DBNull.Value);
        cmd.Parameters.AddWithValue("@DocumentoRelacionadoERPId", caso.DocumentoRelacionadoERPId ?? (object)DBNull.Value);
        cmd.Parameters.AddWithValue("@DocumentoRelacionadoModulo", caso.DocumentoRelacionadoModulo ?? (object)DBNull.Value);
        cmd.Parameters.AddWithValue("@EncfRelacionadoGenerado", caso.EncfRelacionadoGenerado ?? (object)DBNull.Value);
        cmd.Parameters.AddWithValue("@EntidadId", caso.EntidadId ?? (object)DBNull.Value);
        // MontoERP goes as a decimal and EntidadId as an int. Both become NULL when absent.
        cmd.Parameters.AddWithValue("@MontoERP", caso.MontoERP ?? (object)DBNull.Value);
        cmd.Parameters.AddWithValue("@EstadoRegistro", caso.EstadoRegistro);
        cmd.Parameters.AddWithValue("@EstadoValidacionLocal", caso.EstadoValidacionLocal);
        cmd.Parameters.AddWithValue("@EstadoEnvio", caso.EstadoEnvio);
        cmd.Parameters.AddWithValue("@EstadoDGII", caso.EstadoDGII);
        cmd.Parameters.AddWithValue("@TrackId", caso.TrackId ?? (object)DBNull.Value);
        cmd.Parameters.AddWithValue("@CodigoSeguridad", caso.CodigoSeguridad ?? (object)DBNull.Value);
        // FechaHoraFirma is a string, stored as text and read back with GetString, while
        // FechaEmisionERP is a DateTime column.
        cmd.Parameters.AddWithValue("@FechaHoraFirma", caso.FechaHoraFirma ?? (object)DBNull.Value);
        cmd.Parameters.AddWithValue("@UrlTimbre", caso.UrlTimbre ?? (object)DBNull.Value);
        cmd.Parameters.AddWithValue("@RequierePortal", caso.RequierePortal);
        cmd.Parameters.AddWithValue("@EstadoPortal", caso.EstadoPortal);
        cmd.Parameters.AddWithValue("@UltimoError", caso.UltimoError ?? (object)DBNull.Value);

        // When a row matches, FechaActualizacion is refreshed even if every other value is
        // unchanged.
        await cmd.ExecuteNonQueryAsync(ct);
    }

    public async Task ActualizarEstadoLoteAsync(Guid loteId, int empresaId, string estadoLote, bool? autorizadoEnvio = null, string? autorizadoPor = null, CancellationToken ct = default)
    {
        using var conn = CrearConexion();
        await conn.OpenAsync(ct);

        // A null autorizadoEnvio or autorizadoPor keeps the stored value through COALESCE.
        // FechaAutorizacion is stamped only the first time AutorizadoEnvio is passed as 1. A NULL
        // parameter makes the CASE test unknown, so the date is kept. Passing false clears neither
        // AutorizadoPor nor FechaAutorizacion. Example: authorize on day 1 and again on day 5, and
        // the date stays day 1.
        using var cmd = new SqlCommand(@"
UPDATE dbo.TDGII_CERT_LOTES
SET EstadoLote = @EstadoLote,
    AutorizadoEnvio = COALESCE(@AutorizadoEnvio, AutorizadoEnvio),
    AutorizadoPor = COALESCE(@AutorizadoPor, AutorizadoPor),
    FechaAutorizacion = CASE WHEN @AutorizadoEnvio = 1 AND FechaAutorizacion IS NULL THEN GETDATE() ELSE FechaAutorizacion END,
    FechaActualizacion = GETDATE()
WHERE LoteId = @LoteId AND Empresa_Id = @EmpresaId;", conn);

        cmd.Parameters.AddWithValue("@LoteId", loteId);
        cmd.Parameters.AddWithValue("@EmpresaId", empresaId);
        // estadoLote is written on every call and has no DBNull fallback, so it must be non-null.
        cmd.Parameters.AddWithValue("@EstadoLote", estadoLote);
        // A bool maps to bit, so the CASE comparison with 1 holds only when autorizadoEnvio is
        // true. False stores 0 and leaves the date as it was.
        cmd.Parameters.AddWithValue("@AutorizadoEnvio", autorizadoEnvio ?? (object)DBNull.Value);
        // Example: a call with autorizadoEnvio true and autorizadoPor null sets the flag and, if
        // no date exists yet, stamps FechaAutorizacion, but keeps whatever AutorizadoPor was
        // stored before.
        cmd.Parameters.AddWithValue("@AutorizadoPor", autorizadoPor ?? (object)DBNull.Value);

        await cmd.ExecuteNonQueryAsync(ct);
    }

    // =========================================================
    // INTENTOS Y EVIDENCIAS
    // =========================================================
    public async Task<int> RegistrarIntentoAsync(CertificacionIntentoDto intento, CancellationToken ct = default)
    {
        using var conn = CrearConexion();
        await conn.OpenAsync(ct);

        int nextNo;
        // The next attempt number is the highest existing NumeroIntento for this case and company
        // plus one. The first attempt is 1. With attempts 1, 2 and 3 stored, this yields 4. The
        // count restarts per case, not per batch.
        using (var cmdNo = new SqlCommand(@"SELECT ISNULL(MAX(NumeroIntento), 0) + 1 FROM dbo.TDGII_CERT_INTENTOS WHERE CasoId = @CasoId AND Empresa_Id = @EmpresaId;", conn))
        {
            cmdNo.Parameters.AddWithValue("@CasoId", intento.CasoId);
            cmdNo.Parameters.AddWithValue("@EmpresaId", intento.EmpresaId);
            // Convert.ToInt32 always receives a number, because ISNULL replaces the NULL that MAX
            // returns over zero rows.
            nextNo = Convert.ToInt32(await cmdNo.ExecuteScalarAsync(ct));
        }
        // The caller's DTO receives the number before the INSERT runs. It keeps that number even
        // if the INSERT then throws.
        intento.NumeroIntento = nextNo;

        // IntentoId is not supplied, so the table fills it. MapIntento reads it back as an Int64.
        using var ins = new SqlCommand(@"
INSERT INTO dbo.TDGII_CERT_INTENTOS
(
    CasoId, Empresa_Id, NumeroIntento, Operacion, Encf, TrackId, HttpStatus,
    EstadoOperacion, EstadoDGII, Mensaje, RespuestaJson, DuracionMs, Usuario, FechaInicio, FechaFin
)
VALUES
(
    @CasoId, @EmpresaId, @NumeroIntento, @Operacion, @Encf, @TrackId, @HttpStatus,
    @EstadoOperacion, @EstadoDGII, @Mensaje, @RespuestaJson, @DuracionMs, @Usuario, @FechaInicio, @FechaFin
);", conn);

        ins.Parameters.AddWithValue("@CasoId", intento.CasoId);
        ins.Parameters.AddWithValue("@EmpresaId", intento.EmpresaId);
        ins.Parameters.AddWithValue("@NumeroIntento", nextNo);
        ins.Parameters.AddWithValue("@Operacion", intento.Operacion);
        ins.Parameters.AddWithValue("@Encf", intento.Encf ?? (object)DBNull.Value);
        ins.Parameters.AddWithValue("@TrackId", intento.TrackId ?? (object)DBNull.Value);
        // Encf, TrackId, HttpStatus, EstadoDGII, Mensaje and RespuestaJson are stored as NULL when
        // absent. Operacion, EstadoOperacion and Usuario have no fallback and must be non-null.
        ins.Parameters.AddWithValue("@HttpStatus", intento.HttpStatus ?? (object)DBNull.Value);
        ins.Parameters.AddWithValue("@EstadoOperacion", intento.EstadoOperacion);
        ins.Parameters.AddWithValue("@EstadoDGII", intento.EstadoDGII ?? (object)DBNull.Value);
        ins.Parameters.AddWithValue("@Mensaje", intento.Mensaje ?? (object)DBNull.Value);
        ins.Parameters.AddWithValue("@RespuestaJson", intento.RespuestaJson ?? (object)DBNull.Value);
        // DuracionMs, FechaInicio and FechaFin are all taken from the DTO. The method does not
        // derive one from the others, so nothing keeps them consistent.
        ins.Parameters.AddWithValue("@DuracionMs", intento.DuracionMs);
        ins.Parameters.AddWithValue("@Usuario", intento.Usuario);
        ins.Parameters.AddWithValue("@FechaInicio", intento.FechaInicio);
        ins.Parameters.AddWithValue("@FechaFin", intento.FechaFin);

        await ins.ExecuteNonQueryAsync(ct);
        // The same number is also in intento.NumeroIntento, so callers can read either.
        return nextNo;
    }

    public async Task<List<CertificacionIntentoDto>> ListarIntentosCasoAsync(Guid casoId, int empresaId, CancellationToken ct = default)
    {
        var list = new List<CertificacionIntentoDto>();
        using var conn = CrearConexion();
        await conn.OpenAsync(ct);

        // Newest attempt first, by NumeroIntento.
        using var cmd = new SqlCommand(@"
SELECT IntentoId, CasoId, Empresa_Id, NumeroIntento, Operacion, Encf, TrackId, HttpStatus,
       EstadoOperacion, EstadoDGII, Mensaje, RespuestaJson, DuracionMs, Usuario, FechaInicio, FechaFin
FROM dbo.TDGII_CERT_INTENTOS
WHERE CasoId = @CasoId AND Empresa_Id = @EmpresaId
ORDER BY NumeroIntento DESC;", conn);

        // Only the case and the company are filtered, so attempts of every Operacion come back
        // together in one list.
        cmd.Parameters.AddWithValue("@CasoId", casoId);
        cmd.Parameters.AddWithValue("@EmpresaId", empresaId);
        using var r = await cmd.ExecuteReaderAsync(ct);

        while (await r.ReadAsync(ct))
        {
            list.Add(MapIntento(r));
        }

        return list;
    }

    public async Task<List<CertificacionIntentoDto>> ListarIntentosLoteAsync(Guid loteId, int empresaId, CancellationToken ct = default)
    {
        var list = new List<CertificacionIntentoDto>();
        using var conn = CrearConexion();
        await conn.OpenAsync(ct);

        // The join matches on company as well as case id, so only attempts of this company's cases
        // are listed. They are ordered by start time across all cases, newest first, not by
        // NumeroIntento.
        using var cmd = new SqlCommand(@"
SELECT I.IntentoId, I.CasoId, I.Empresa_Id, I.NumeroIntento, I.Operacion, I.Encf, I.TrackId, I.HttpStatus,
       I.EstadoOperacion, I.EstadoDGII, I.Mensaje, I.RespuestaJson, I.DuracionMs, I.Usuario, I.FechaInicio, I.FechaFin
FROM dbo.TDGII_CERT_INTENTOS I
INNER JOIN dbo.TDGII_CERT_CASOS C ON C.CasoId = I.CasoId AND C.Empresa_Id = I.Empresa_Id
WHERE C.LoteId = @LoteId AND I.Empresa_Id = @EmpresaId
ORDER BY I.FechaInicio DESC;", conn);

        // An attempt whose case row is missing, or belongs to another batch, is dropped by the
        // inner join. Attempts with equal FechaInicio come back in no fixed order.
        cmd.Parameters.AddWithValue("@LoteId", loteId);
        cmd.Parameters.AddWithValue("@EmpresaId", empresaId);
        using var r = await cmd.ExecuteReaderAsync(ct);

        while (await r.ReadAsync(ct))
        {
            list.Add(MapIntento(r));
        }

        return list;
    }

    public async Task GuardarEvidenciaAsync(CertificacionEvidenciaDto ev, CancellationToken ct = default)
    {
        using var conn = CrearConexion();
        await conn.OpenAsync(ct);

        // Only immutable saves do this early check. It returns without writing when an immutable
        // row with the same type and file name already exists. A non-immutable save skips it and
        // relies on the UPDATE filter below to leave such a row alone.
        if (ev.EsInmutable)
        {
            // The check matches only rows with the same file name, so an immutable row of the same
            // type under another name does not stop the save here.
            using var chk = new SqlCommand(@"
SELECT COUNT(*) FROM dbo.TDGII_CERT_EVIDENCIAS
WHERE Empresa_Id = @EmpresaId
  AND CasoId = @CasoId
  AND TipoEvidencia = @TipoEvidencia
  AND NombreArchivo = @NombreArchivo
  AND EsInmutable = 1;", conn);

            chk.Parameters.AddWithValue("@EmpresaId", ev.EmpresaId);
            chk.Parameters.AddWithValue("@CasoId", ev.CasoId);
            chk.Parameters.AddWithValue("@TipoEvidencia", ev.TipoEvidencia);
            chk.Parameters.AddWithValue("@NombreArchivo", ev.NombreArchivo);

            // Any count above zero ends the call with no error and no flag, so the caller is not
            // told the save was skipped.
            int count = Convert.ToInt32(await chk.ExecuteScalarAsync(ct));
            if (count > 0) return; // Ya existe inmutable con el mismo nombre
        }

        // Upsert keyed on company, case and TipoEvidencia. At most one evidence row per type is
        // expected, but the UPDATE changes every matching row. An immutable row whose
        // NombreArchivo equals the incoming name is never overwritten, even by a non-immutable
        // call. An immutable row with a different name is replaced. Example: an immutable "A.xml"
        // stays untouched by a later call with "A.xml", but a call with "B.xml" overwrites it and
        // resets FechaCreacion.
        using var cmd = new SqlCommand(@"
IF EXISTS (SELECT 1 FROM dbo.TDGII_CERT_EVIDENCIAS WHERE Empresa_Id = @EmpresaId AND CasoId = @CasoId AND TipoEvidencia = @TipoEvidencia)
BEGIN
    UPDATE dbo.TDGII_CERT_EVIDENCIAS
    SET NombreArchivo = @NombreArchivo,
        ContentType = @ContentType,
        ContenidoRaw = @ContenidoRaw,
        Sha256Hex = @Sha256Hex,
        CodigoSeguridad = @CodigoSeguridad,
        EsInmutable = @EsInmutable,
        FechaCreacion = GETDATE()
    WHERE Empresa_Id = @EmpresaId
      AND CasoId = @CasoId
      AND TipoEvidencia = @TipoEvidencia
      AND (EsInmutable = 0 OR NombreArchivo <> @NombreArchivo);
END
ELSE
BEGIN
    INSERT INTO dbo.TDGII_CERT_EVIDENCIAS
    (CasoId, Empresa_Id, TipoEvidencia, NombreArchivo, ContentType, ContenidoRaw, Sha256Hex, CodigoSeguridad, EsInmutable, FechaCreacion)
    VALUES
    (@CasoId, @EmpresaId, @TipoEvidencia, @NombreArchivo, @ContentType, @ContenidoRaw, @Sha256Hex, @CodigoSeguridad, @EsInmutable, GETDATE());
END", conn);

        // The same parameters serve the IF test, the UPDATE and the INSERT in this batch, so each
        // one is added once.
        cmd.Parameters.AddWithValue("@CasoId", ev.CasoId);
        cmd.Parameters.AddWithValue("@EmpresaId", ev.EmpresaId);
        cmd.Parameters.AddWithValue("@TipoEvidencia", ev.TipoEvidencia);
        cmd.Parameters.AddWithValue("@NombreArchivo", ev.NombreArchivo);
        // ContentType has no DBNull fallback and must be non-null.
        cmd.Parameters.AddWithValue("@ContentType", ev.ContentType);
        // varbinary(max) so that evidence files of any size are stored whole.
        cmd.Parameters.Add("@ContenidoRaw", SqlDbType.VarBinary, -1).Value = ev.ContenidoRaw;
        // Sha256Hex is stored as given. The method does not hash ContenidoRaw to check it.
        // ContenidoRaw has no DBNull fallback either, so a null file makes the command fail.
        cmd.Parameters.AddWithValue("@Sha256Hex", ev.Sha256Hex);
        cmd.Parameters.AddWithValue("@CodigoSeguridad", ev.CodigoSeguridad ?? (object)DBNull.Value);
        // EsInmutable is written on both paths. A non-immutable save that passes the UPDATE filter
        // therefore turns an immutable row with another name into a mutable one: an immutable
        // "A.xml" replaced by a mutable "B.xml" ends with EsInmutable 0.
        cmd.Parameters.AddWithValue("@EsInmutable", ev.EsInmutable);

        // When the IF finds a row but the UPDATE filter excludes it, the batch finishes with no
        // row changed and no error.
        await cmd.ExecuteNonQueryAsync(ct);
    }

    public async Task<List<CertificacionEvidenciaDto>> ListarEvidenciasCasoAsync(Guid casoId, int empresaId, CancellationToken ct = default)
    {
        var list = new List<CertificacionEvidenciaDto>();
        using var conn = CrearConexion();
        await conn.OpenAsync(ct);

        // Evidence is returned in EvidenciaId order, and each row carries its full file bytes, so
        // the result grows with the stored files.
        using var cmd = new SqlCommand(@"
SELECT EvidenciaId, CasoId, Empresa_Id, TipoEvidencia, NombreArchivo, ContentType,
       ContenidoRaw, Sha256Hex, CodigoSeguridad, EsInmutable, FechaCreacion
FROM dbo.TDGII_CERT_EVIDENCIAS
WHERE CasoId = @CasoId AND Empresa_Id = @EmpresaId
ORDER BY EvidenciaId ASC;", conn);

        cmd.Parameters.AddWithValue("@CasoId", casoId);
        cmd.Parameters.AddWithValue("@EmpresaId", empresaId);
        using var r = await cmd.ExecuteReaderAsync(ct);

        while (await r.ReadAsync(ct))
        {
            // Each row goes through MapEvidencia, which expects the eleven columns in the order
            // selected above.
            list.Add(MapEvidencia(r));
        }

        return list;
    }

    public async Task<List<CertificacionEvidenciaDto>> ListarEvidenciasLoteAsync(Guid loteId, int empresaId, CancellationToken ct = default)
    {
        var list = new List<CertificacionEvidenciaDto>();
        using var conn = CrearConexion();
        await conn.OpenAsync(ct);

        // Ordered by the case's Orden and then insertion, matching the case order of
        // ListarCasosLoteAsync. Every row loads its full ContenidoRaw.
        using var cmd = new SqlCommand(@"
SELECT E.EvidenciaId, E.CasoId, E.Empresa_Id, E.TipoEvidencia, E.NombreArchivo, E.ContentType,
       E.ContenidoRaw, E.Sha256Hex, E.CodigoSeguridad, E.EsInmutable, E.FechaCreacion
FROM dbo.TDGII_CERT_EVIDENCIAS E
INNER JOIN dbo.TDGII_CERT_CASOS C ON C.CasoId = E.CasoId AND C.Empresa_Id = E.Empresa_Id
WHERE C.LoteId = @LoteId AND E.Empresa_Id = @EmpresaId
ORDER BY C.Orden ASC, E.EvidenciaId ASC;", conn);

        // Evidence whose case is not in this batch for this company is dropped by the inner join.
        cmd.Parameters.AddWithValue("@LoteId", loteId);
        cmd.Parameters.AddWithValue("@EmpresaId", empresaId);
        using var r = await cmd.ExecuteReaderAsync(ct);

        while (await r.ReadAsync(ct))
        {
            list.Add(MapEvidencia(r));
        }

        return list;
    }

    // =========================================================
    // MAPEADORES
    // =========================================================
    private static CertificacionLoteDto MapLote(SqlDataReader r)
    {
        // Ordinals 0–19 match the twenty columns that ListarLotesAsync and ObtenerLoteAsync both
        // select, in the same order. A column added to one query must also be added to the other
        // and here.
        return new CertificacionLoteDto
        {
            LoteId = r.GetGuid(0),
            EmpresaId = r.GetInt32(1),
            OficinaId = r.GetInt32(2),
            EmpresaWebId = r.IsDBNull(3) ? null : r.GetInt32(3),
            EmpresaWebGuid = r.IsDBNull(4) ? null : r.GetString(4),
            SistemaOrigenCodigo = r.GetString(5),
            Ambiente = r.GetString(6),
            ArchivoNombre = r.GetString(7),
            ArchivoFormato = r.GetString(8),
            ArchivoSha256 = r.GetString(9),
            TotalCasos = r.GetInt32(10),
            TotalRfceCorrelacionados = r.GetInt32(11),
            EstadoLote = r.GetString(12),
            AutorizadoEnvio = r.GetBoolean(13),
            AutorizadoPor = r.IsDBNull(14) ? null : r.GetString(14),
            FechaAutorizacion = r.IsDBNull(15) ? null : r.GetDateTime(15),
            UsuarioImportacion = r.GetString(16),
            FechaImportacion = r.GetDateTime(17),
            FechaActualizacion = r.GetDateTime(18),
            Observaciones = r.IsDBNull(19) ? null : r.GetString(19)
        };
    }

    private static CertificacionIntentoDto MapIntento(SqlDataReader r)
    {
        // Shared by ListarIntentosCasoAsync and ListarIntentosLoteAsync, which select the same
        // sixteen columns in the same order. The I. prefix in the batch query does not change the
        // ordinals 0–15. HttpStatus must be an int column for GetInt32.
        return new CertificacionIntentoDto
        {
            IntentoId = r.GetInt64(0),
            CasoId = r.GetGuid(1),
            EmpresaId = r.GetInt32(2),
            NumeroIntento = r.GetInt32(3),
            Operacion = r.GetString(4),
            Encf = r.IsDBNull(5) ? null : r.GetString(5),
            TrackId = r.IsDBNull(6) ? null : r.GetString(6),
            HttpStatus = r.IsDBNull(7) ? null : r.GetInt32(7),
            EstadoOperacion = r.GetString(8),
            EstadoDGII = r.IsDBNull(9) ? null : r.GetString(9),
            Mensaje = r.IsDBNull(10) ? null : r.GetString(10),
            RespuestaJson = r.IsDBNull(11) ? null : r.GetString(11),
            DuracionMs = r.GetInt32(12),
            Usuario = r.GetString(13),
            FechaInicio = r.GetDateTime(14),
            FechaFin = r.GetDateTime(15)
        };
    }

    private static CertificacionEvidenciaDto MapEvidencia(SqlDataReader r)
    {
        // Shared by both evidence listings, with eleven columns at ordinals 0–10. ContenidoRaw is
        // read through GetValue and cast without a DBNull check, so every stored row must hold
        // bytes there.
        return new CertificacionEvidenciaDto
        {
            EvidenciaId = r.GetInt64(0),
            CasoId = r.GetGuid(1),
            EmpresaId = r.GetInt32(2),
            TipoEvidencia = r.GetString(3),
            NombreArchivo = r.GetString(4),
            ContentType = r.GetString(5),
            ContenidoRaw = (byte[])r.GetValue(6),
            Sha256Hex = r.GetString(7),
            CodigoSeguridad = r.IsDBNull(8) ? null : r.GetString(8),
            EsInmutable = r.GetBoolean(9),
            FechaCreacion = r.GetDateTime(10)
        };
    }

    /// <summary>
    /// Reads the company's branch table, not the certification tables, so the results are tied to
    /// no batch and need no LoteId.
    /// </summary>
    public async Task<List<CertificacionOficinaDto>> ListarOficinasEmpresaAsync(int empresaId, CancellationToken ct = default)
    {
        var list = new List<CertificacionOficinaDto>();
        using var conn = CrearConexion();
        await conn.OpenAsync(ct);

        // NOLOCK reads uncommitted data from the branches table. Only active branches are listed.
        // NULL names come back as empty strings and NULL EsPrincipal as false. Main branches come
        // first, then by id.
        using var cmd = new SqlCommand(@"
SELECT Oficina_Id, ISNULL(Nombre, ''), Direccion, Fecha_Trabajo, ISNULL(EsPrincipal, 0)
FROM dbo.TEMPRESAS_OFICINAS WITH (NOLOCK)
WHERE Empresa_Id = @EmpresaId AND EsActivo = 1
ORDER BY ISNULL(EsPrincipal, 0) DESC, Oficina_Id ASC;", conn);

        cmd.Parameters.AddWithValue("@EmpresaId", empresaId);
        using var r = await cmd.ExecuteReaderAsync(ct);

        // Example of the order: active branches 3 and 5, plus branch 7 marked principal, come back
        // as 7, 3, 5.
        while (await r.ReadAsync(ct))
        {
            list.Add(new CertificacionOficinaDto
            {
                OficinaId = r.GetInt32(0),
                Nombre = r.GetString(1),
                Direccion = r.IsDBNull(2) ? null : r.GetString(2),
                FechaTrabajo = r.IsDBNull(3) ? null : r.GetDateTime(3),
                EsPrincipal = r.GetBoolean(4)
            });
        }

        return list;
    }
}
