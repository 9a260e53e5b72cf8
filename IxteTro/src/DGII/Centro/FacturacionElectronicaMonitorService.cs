/*
 * Assembles a monitoring view of electronic receipts for one company from sales, purchases and
 * returns, and records status updates and retry attempts in the e-CF audit log.
 * ConsultarComprobantes checks the consult permission and loads the queue-error map once. It then
 * queries each selected origin and turns every row into a DTO through AgregarFilasDesdeDataTable,
 * which uses MapearEstadoReal and FormatearCategoriaEstado to classify the status. Finally it
 * counts categories, applies the optional status filter and sorts.
 * ActualizarEstadoDesdeConsultaTrackId and RegistrarAuditoriaReintento require the given company
 * to equal the context's company and the retry permission, then write an audit event through
 * FacturacionElectronicaAuditoriaService.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using VelreFenDAL;
using VelreFenDAL.Interfaces;

namespace IxteTro.DGII.Centro
{
    public static class FacturacionElectronicaMonitorService
    {
        /// <summary>
        /// Returns a summary whose counters cover every row found for the chosen origins, dates,
        /// type and search text, but whose Comprobantes list is narrowed by categoriaEstadoFiltro
        /// afterwards. So with 10 rows, 3 of them rejected, and the filter "Rechazado", Total is
        /// 10, Rechazados is 3 and the list holds 3 items. Dates are inclusive at both ends in the
        /// SQL built here.
        /// </summary>
        public static ResumenMonitoreoECFDto ConsultarComprobantes(
            IDataBD db,
            ContextoAutorizacionECF ctx,
            int empresaId,
            DateTime fechaDesde,
            DateTime fechaHasta,
            string origen = "Todos",
            int? tipoNcf = null,
            string categoriaEstadoFiltro = "Todos",
            string busqueda = "")
        {
            if (db == null) throw new ArgumentNullException(nameof(db));
            if (ctx == null) throw new ArgumentNullException(nameof(ctx));
            if (empresaId <= 0) throw new ArgumentOutOfRangeException(nameof(empresaId));

            // The permission check runs before any table is read, so a caller without
            // ECF_DOCUMENTOS_CONSULTAR gets no data from the queries below.
            FacturacionElectronicaAutorizacionBLL.ExigirPermiso(db, ctx, "ECF_DOCUMENTOS_CONSULTAR");               

            var resumen = new ResumenMonitoreoECFDto();
            var consolidado = new List<ComprobanteMonitorECFDto>();

            // Loaded once and passed to each of the three row batches, so every document is
            // matched against the same snapshot of the queue.
            var colaPorDocumento = CargarMapaColaContingencia(db, empresaId);

            bool incluirVentas = string.IsNullOrWhiteSpace(origen) || string.Equals(origen, "Todos", StringComparison.OrdinalIgnoreCase) || string.Equals(origen, "Ventas", StringComparison.OrdinalIgnoreCase);
            bool incluirCompras = string.IsNullOrWhiteSpace(origen) || string.Equals(origen, "Todos", StringComparison.OrdinalIgnoreCase) || string.Equals(origen, "Compras", StringComparison.OrdinalIgnoreCase);
            bool incluirDevoluciones = string.IsNullOrWhiteSpace(origen) || string.Equals(origen, "Todos", StringComparison.OrdinalIgnoreCase) || string.Equals(origen, "Devoluciones", StringComparison.OrdinalIgnoreCase);

            // Only a concrete DataDB goes through DgiiBL for sales and purchases. Any other
            // IDataBD implementation uses the parameterized SQL built in
            // ConsultarVentasYComprasParametrizado. Returns never go through DgiiBL.
            if (db is DataDB dataDb && (incluirVentas || incluirCompras))
            {
                var origenDgii = (incluirVentas && incluirCompras) ? "Todos"
                    : incluirVentas ? "Ventas"
                    : "Compras";

                // The status argument is passed as null because status filtering is done
                // afterwards in memory, against the mapped category.
                var dtVentasCompras = DgiiBL.ObtenerComprobantesMonitoreo(
                    dataDb,
                    empresaId,
                    fechaDesde,
                    fechaHasta,
                    origenDgii,
                    tipoNcf,
                    null,
                    busqueda);

                AgregarFilasDesdeDataTable(dtVentasCompras, consolidado, colaPorDocumento);
            }
            else if (incluirVentas || incluirCompras)
            {
                var dtVentasComprasGeneric = ConsultarVentasYComprasParametrizado(
                    db,
                    empresaId,
                    fechaDesde,
                    fechaHasta,
                    incluirVentas,
                    incluirCompras,
                    tipoNcf,
                    busqueda);

                AgregarFilasDesdeDataTable(dtVentasComprasGeneric, consolidado, colaPorDocumento);
            }

            if (incluirDevoluciones)
            {
                // This helper returns null when its query throws, and AgregarFilasDesdeDataTable
                // ignores a null table, so in that case returns are simply missing from the counts
                // and the list.
                var dtDevoluciones = ConsultarDevolucionesParametrizado(
                    db,
                    empresaId,
                    fechaDesde,
                    fechaHasta,
                    tipoNcf,
                    busqueda);

                AgregarFilasDesdeDataTable(dtDevoluciones, consolidado, colaPorDocumento);
            }

            // Tally over the unfiltered set. Enviado and EnProceso both increment EnProceso, so
            // the summary has one counter fewer than there are categories.
            foreach (var fila in consolidado)
            {
                resumen.Total++;
                switch (fila.CategoriaEstado)
                {
                    case CategoriaEstadoComprobanteECF.Aceptado: resumen.Aceptados++; break;
                    case CategoriaEstadoComprobanteECF.AceptadoCondicional: resumen.AceptadosCondicional++; break;
                    case CategoriaEstadoComprobanteECF.Enviado:
                    case CategoriaEstadoComprobanteECF.EnProceso: resumen.EnProceso++; break;
                    case CategoriaEstadoComprobanteECF.PendienteEnvio: resumen.PendientesEnvio++; break;
                    case CategoriaEstadoComprobanteECF.PendienteContingencia: resumen.PendientesContingencia++; break;
                    case CategoriaEstadoComprobanteECF.Rechazado: resumen.Rechazados++; break;
                    case CategoriaEstadoComprobanteECF.ErrorComunicacion: resumen.ErroresComunicacion++; break;
                }
            }

            // A row is kept when the filter equals its display text, for example "Rechazado", or
            // appears anywhere in the raw DGII status. Because the raw check matches substrings,
            // the filter "Aceptado" also keeps rows whose raw status is "Aceptado Condicional".
            if (!string.IsNullOrWhiteSpace(categoriaEstadoFiltro)
                && !string.Equals(categoriaEstadoFiltro, "Todos", StringComparison.OrdinalIgnoreCase))
            {
                var normFiltro = categoriaEstadoFiltro.Trim();
                consolidado = consolidado
                    .Where(c => string.Equals(c.CategoriaEstadoTexto, normFiltro, StringComparison.OrdinalIgnoreCase)
                        || c.EstadoDGIIRaw.IndexOf(normFiltro, StringComparison.OrdinalIgnoreCase) >= 0)
                    .ToList();
            }

            // Newest first, with the higher identifier first on equal dates. Rows without a date
            // carry DateTime.MinValue and therefore sort last.
            resumen.Comprobantes = consolidado
                .OrderByDescending(c => c.Fecha)
                .ThenByDescending(c => c.IdentificadorId)
                .ToList();

            return resumen;
        }

        /// <summary>
        /// Checks run in order and the first match wins, so their order matters. "ACEPTADO
        /// CONDICIONAL" contains "ACEPTADO", which is why CONDICIONAL is tested first. A raw status
        /// of "RECHAZADO CON ERROR" maps to Rechazado, because RECHAZ is tested before ERROR. The
        /// queue detail is looked at only in the last test: "SIN ENVIAR" with detail "HTTP 503"
        /// becomes ErrorComunicacion, while "SIN ENVIAR" with an empty detail, or a null status,
        /// falls through to PendienteEnvio.
        /// </summary>
        public static CategoriaEstadoComprobanteECF MapearEstadoReal(string estadoRaw, string detalleCola = "")
        {
            var estado = (estadoRaw ?? string.Empty).Trim().ToUpperInvariant();
            var detalle = (detalleCola ?? string.Empty).Trim().ToUpperInvariant();

            if (estado.Contains("CONDICIONAL"))
                return CategoriaEstadoComprobanteECF.AceptadoCondicional;

            if (estado.Contains("ACEPTADO"))
                return CategoriaEstadoComprobanteECF.Aceptado;

            if (estado.Contains("RECHAZ"))
                return CategoriaEstadoComprobanteECF.Rechazado;

            if (estado.Contains("CONTINGENCIA"))
                return CategoriaEstadoComprobanteECF.PendienteContingencia;

            if (estado.Contains("PROCESO"))
                return CategoriaEstadoComprobanteECF.EnProceso;

            if (estado.Contains("ENVIADO"))
                return CategoriaEstadoComprobanteECF.Enviado;

            if (estado.Contains("TIMEOUT") || estado.Contains("CONEXION") || estado.Contains("CONEXIÓN")
                || estado.Contains("HTTP") || estado.Contains("COMUNICACION") || estado.Contains("COMUNICACIÓN")
                || estado.Contains("ERROR") || detalle.Contains("TIMEOUT") || detalle.Contains("HTTP"))
                return CategoriaEstadoComprobanteECF.ErrorComunicacion;

            return CategoriaEstadoComprobanteECF.PendienteEnvio;
        }

        /// <summary>
        /// Produces the display text stored in CategoriaEstadoTexto, which is also the text
        /// categoriaEstadoFiltro is compared against. An undefined enum value shows the same text
        /// as PendienteEnvio.
        /// </summary>
        public static string FormatearCategoriaEstado(CategoriaEstadoComprobanteECF cat)
        {
            switch (cat)
            {
                case CategoriaEstadoComprobanteECF.PendienteEnvio: return "Pendiente de envío";
                case CategoriaEstadoComprobanteECF.Enviado: return "Enviado";
                case CategoriaEstadoComprobanteECF.EnProceso: return "En proceso";
                case CategoriaEstadoComprobanteECF.Aceptado: return "Aceptado";
                case CategoriaEstadoComprobanteECF.AceptadoCondicional: return "Aceptado condicional";
                case CategoriaEstadoComprobanteECF.Rechazado: return "Rechazado";
                case CategoriaEstadoComprobanteECF.ErrorComunicacion: return "Error de comunicación";
                case CategoriaEstadoComprobanteECF.PendienteContingencia: return "Pendiente por contingencia";
                default: return "Pendiente de envío";
            }
        }

        /// <summary>
        /// Pending send, communication error and pending contingency are the categories flagged as
        /// retryable on each DTO. Accepted, rejected and in-flight documents are not.
        /// </summary>
        public static bool EsRecuperableParaReintento(CategoriaEstadoComprobanteECF cat)
        {
            return cat == CategoriaEstadoComprobanteECF.PendienteEnvio
                || cat == CategoriaEstadoComprobanteECF.ErrorComunicacion
                || cat == CategoriaEstadoComprobanteECF.PendienteContingencia;
        }

        /// <summary>
        /// Writes a new DGII status onto one document and logs a CONSULTA_TRACKID event. The
        /// company check comes before the permission check, so a company mismatch throws even for a
        /// user who holds the permission.
        /// </summary>
        public static void ActualizarEstadoDesdeConsultaTrackId(
            IDataBD db,
            ContextoAutorizacionECF ctx,
            int empresaId,
            string origen,
            int documentoId,
            string encf,
            string trackId,
            string nuevoEstado)
        {
            if (db == null) throw new ArgumentNullException(nameof(db));
            if (ctx == null) throw new ArgumentNullException(nameof(ctx));
            if (empresaId <= 0 || documentoId <= 0) throw new ArgumentOutOfRangeException(nameof(documentoId));
            if (empresaId != ctx.EmpresaId) throw new UnauthorizedAccessException("La empresa indicada no corresponde a la empresa del contexto de autorización.");

            FacturacionElectronicaAutorizacionBLL.ExigirPermiso(db, ctx, "ECF_REINTENTOS_EJECUTAR");               

            // A null origen is treated as VENTAS. "DEVOLUCION" and "DEVOLUCIONES" both target the
            // returns table, and any unrecognized value falls to the sales update.
            var origenNorm = (origen ?? "VENTAS").Trim().ToUpperInvariant();
            string sql;
            switch (origenNorm)
            {
                case "COMPRAS":
                    sql = "UPDATE dbo.TCXP SET DGII_Estado = @Estado WHERE CXP_Id = @Id AND Empresa_Id = @EmpresaId";
                    break;
                case "DEVOLUCIONES":
                case "DEVOLUCION":
                    sql = "UPDATE dbo.TVENTAS_DEVOLUCIONES SET DGII_Estado = @Estado WHERE Identificador_Id = @Id AND Empresa_Id = @EmpresaId";
                    break;
                default:
                    sql = "UPDATE dbo.TVENTAS SET DGII_Estado = @Estado WHERE Identificador_Id = @Id AND Empresa_Id = @EmpresaId";
                    break;
            }

            // The WHERE clause always includes Empresa_Id, so only a document of the given company
            // can be changed. A null nuevoEstado is stored as "Consultado". The audit event below
            // is written whether or not a row matched.
            db.EjecutarSQL(sql, new List<Parametro>
            {
                new Parametro("@Estado", (nuevoEstado ?? "Consultado").Trim()),
                new Parametro("@Id", documentoId),
                new Parametro("@EmpresaId", empresaId)
            });

            // CampoClave prefers the e-NCF and falls back to trackId when encf is blank.
            // ValorAnterior holds the track id, not the previous status, while ValorNuevo holds
            // the raw nuevoEstado, including null.
            FacturacionElectronicaAuditoriaService.RegistrarEvento(db, new AuditoriaECFDto
            {
                EmpresaId = empresaId,
                OficinaId = ctx.OficinaId,
                Usuario = ctx.NombreUsuario,
                EstacionPC = ctx.EstacionPC,
                TipoEvento = "CONSULTA_TRACKID",
                EntidadAfectada = origenNorm,
                CampoClave = string.IsNullOrWhiteSpace(encf) ? trackId : encf,
                ValorAnterior = trackId,
                ValorNuevo = nuevoEstado,
                Resultado = "EXITO",
                Detalle = $"DocId={documentoId}, TrackId={trackId}"
            });
        }

        /// <summary>
        /// Only writes an audit event and changes no document. The outcome flag picks ENVIADO/EXITO
        /// or FALLO/ERROR. Unlike the track-id update, the ids are not range-checked here.
        /// </summary>
        public static void RegistrarAuditoriaReintento(
            IDataBD db,
            ContextoAutorizacionECF ctx,
            int empresaId,
            string origen,
            int documentoId,
            string encf,
            bool exitoso,
            string mensajeResultado)
        {
            if (db == null) throw new ArgumentNullException(nameof(db));
            if (ctx == null) throw new ArgumentNullException(nameof(ctx));
            if (empresaId != ctx.EmpresaId) throw new UnauthorizedAccessException("La empresa indicada no corresponde a la empresa del contexto de autorización.");

            FacturacionElectronicaAutorizacionBLL.ExigirPermiso(db, ctx, "ECF_REINTENTOS_EJECUTAR");               

            FacturacionElectronicaAuditoriaService.RegistrarEvento(db, new AuditoriaECFDto
            {
                EmpresaId = empresaId,
                OficinaId = ctx.OficinaId,
                Usuario = ctx.NombreUsuario,
                EstacionPC = ctx.EstacionPC,
                TipoEvento = "REINTENTO_ECF",
                EntidadAfectada = (origen ?? "VENTAS").Trim().ToUpperInvariant(),
                CampoClave = encf ?? documentoId.ToString(),
                ValorAnterior = "RECUPERABLE",
                ValorNuevo = exitoso ? "ENVIADO" : "FALLO",
                Resultado = exitoso ? "EXITO" : "ERROR",
                Detalle = $"DocId={documentoId}: {mensajeResultado}"
            });
        }

        /// <summary>
        /// Maps (document id, NCF) to the last queue error for the company. A later row with the
        /// same key overwrites the earlier one, and rows with no id and a blank NCF are skipped. If
        /// the query or the loop throws, the method returns whatever was collected so far, possibly
        /// nothing, and monitoring continues without queue details.
        /// </summary>
        private static Dictionary<(int docId, string ncf), string> CargarMapaColaContingencia(IDataBD db, int empresaId)
        {
            var mapa = new Dictionary<(int, string), string>();
            try
            {
                var dt = db.GetSQL(@"
                    SELECT Venta_Id, ISNULL(NCF, '') AS NCF, ISNULL(Ultimo_Error, '') AS Ultimo_Error
                    FROM dbo.TSISTEMA_DGII_COLA WITH (NOLOCK)
                    WHERE Empresa_Id = @EmpresaId",
                    new List<Parametro> { new Parametro("@EmpresaId", empresaId) });

                if (dt != null)
                {
                    foreach (DataRow row in dt.Rows)
                    {
                        // A null Venta_Id becomes 0, so such a row can only be keyed by its NCF.
                        var docId = row["Venta_Id"] != DBNull.Value ? Convert.ToInt32(row["Venta_Id"]) : 0;
                        var ncf = row["NCF"]?.ToString()?.Trim() ?? string.Empty;
                        var error = row["Ultimo_Error"]?.ToString()?.Trim() ?? string.Empty;
                        if (docId > 0 || !string.IsNullOrWhiteSpace(ncf))
                        {
                            mapa[(docId, ncf)] = error;
                        }
                    }
                }
            }
            catch
            {
            }
            return mapa;
        }

        /// <summary>
        /// Wraps the sales query, the purchases query, or their UNION ALL in the derived table T,
        /// so the optional type and search filters below apply the same way to either source.
        /// "WHERE 1=1" lets each filter simply append an AND clause. The caller invokes this only
        /// when at least one flag is set; the final else branch covers the purchases-only case.
        /// </summary>
        private static System.Data.DataTable ConsultarVentasYComprasParametrizado(
            IDataBD db,
            int empresaId,
            DateTime fechaDesde,
            DateTime fechaHasta,
            bool incluirVentas,
            bool incluirCompras,
            int? tipoNcf,
            string busqueda)
        {
            var parametros = new List<Parametro>
            {
                new Parametro("@EmpresaId", empresaId),
                new Parametro("@FechaDesde", fechaDesde),
                new Parametro("@FechaHasta", fechaHasta)
            };

            // Selects receipts whose Tipo_NCF lies in 31..47 or whose NCF starts with 'E', with a
            // null status shown as 'SIN ENVIAR'. The column list and order match sqlCompras
            // exactly, which UNION ALL depends on.
            const string sqlVentas = @"SELECT 'VENTAS' AS Origen, V.Identificador_Id, V.Numero, V.Fecha, V.NCF, V.Tipo_NCF,
                                    V.CedulaRNC, V.Nombre, V.Monto, ISNULL(V.DGII_Estado, 'SIN ENVIAR') AS DGII_Estado,
                                    ISNULL(V.DGII_Track_Id, '') AS DGII_Track_Id,
                                    ISNULL(V.DGII_CodigoSeguridadeCF, '') AS DGII_CodigoSeguridadeCF,
                                    V.DGII_FechaFirmaDigital, ISNULL(V.Url_Consulta_Timbre, '') AS Url_Consulta_Timbre
                             FROM dbo.VVENTAS V
                             WHERE V.Empresa_Id = @EmpresaId AND ((V.Tipo_NCF BETWEEN 31 AND 47) OR (V.NCF LIKE 'E%'))
                               AND V.Fecha >= @FechaDesde AND V.Fecha <= @FechaHasta";

            // Purchases expose CXP_Id as Identificador_Id and Total as Monto so the columns line
            // up with sales. Rows flagged EsNulo are excluded here, but there is no equivalent
            // condition on sales.
            const string sqlCompras = @"SELECT 'COMPRAS' AS Origen, C.CXP_Id AS Identificador_Id, C.Numero, C.Fecha, C.NCF, C.Tipo_NCF,
                                    C.CedulaRNC, C.Nombre, C.Total AS Monto, ISNULL(C.DGII_Estado, 'SIN ENVIAR') AS DGII_Estado,
                                    ISNULL(C.DGII_Track_Id, '') AS DGII_Track_Id,
                                    ISNULL(C.DGII_CodigoSeguridadeCF, '') AS DGII_CodigoSeguridadeCF,
                                    C.DGII_FechaFirmaDigital, ISNULL(C.Url_Consulta_Timbre, '') AS Url_Consulta_Timbre
                             FROM dbo.TCXP C
                             WHERE C.Empresa_Id = @EmpresaId AND ((C.Tipo_NCF BETWEEN 31 AND 47) OR (C.NCF LIKE 'E%'))
                               AND ISNULL(C.EsNulo, 0) = 0 AND C.Fecha >= @FechaDesde AND C.Fecha <= @FechaHasta";

            string sql;
            if (incluirVentas && incluirCompras)
            {
                sql = $"SELECT * FROM ({sqlVentas} UNION ALL {sqlCompras}) T WHERE 1=1";
            }
            else if (incluirVentas)
            {
                sql = "SELECT * FROM (" + sqlVentas + ") T WHERE 1=1";
            }
            else
            {
                sql = "SELECT * FROM (" + sqlCompras + ") T WHERE 1=1";
            }

            // A null or non-positive tipoNcf means no type filter.
            if (tipoNcf.HasValue && tipoNcf.Value > 0)
            {
                sql += " AND T.Tipo_NCF = @TipoNCF";
                parametros.Add(new Parametro("@TipoNCF", tipoNcf.Value));
            }

            // The search text is trimmed, wrapped in % and passed as a parameter, giving a
            // contains-match on NCF, id number, name or track id. Any % or _ typed by the user
            // still acts as a LIKE wildcard.
            if (!string.IsNullOrWhiteSpace(busqueda))
            {
                sql += " AND (T.NCF LIKE @Busq OR T.CedulaRNC LIKE @Busq OR T.Nombre LIKE @Busq OR T.DGII_Track_Id LIKE @Busq)";
                parametros.Add(new Parametro("@Busq", $"%{busqueda.Trim()}%"));
            }

            return db.GetSQL(sql, parametros);
        }

        /// <summary>
        /// Returns are shaped into the same columns as sales and purchases, with Numero being the
        /// identifier converted to text. A null TipoNCF is reported and filtered as 34, but the
        /// inclusion test treats it as 0. So a return with a null type appears only if its NCF
        /// starts with 'E', and it then matches a tipoNcf filter of 34.
        /// </summary>
        private static System.Data.DataTable ConsultarDevolucionesParametrizado(
            IDataBD db,
            int empresaId,
            DateTime fechaDesde,
            DateTime fechaHasta,
            int? tipoNcf,
            string busqueda)
        {
            try
            {
                var parametros = new List<Parametro>
                {
                    new Parametro("@EmpresaId", empresaId),
                    new Parametro("@FechaDesde", fechaDesde),
                    new Parametro("@FechaHasta", fechaHasta)
                };

                var sql = @"
                    SELECT
                        'DEVOLUCIONES' AS Origen,
                        D.Identificador_Id,
                        CAST(D.Identificador_Id AS VARCHAR(30)) AS Numero,
                        D.Fecha,
                        D.NCF,
                        ISNULL(D.TipoNCF, 34) AS Tipo_NCF,
                        D.CedulaRNC,
                        D.ANombre AS Nombre,
                        ISNULL(D.Total, 0) AS Monto,
                        ISNULL(D.DGII_Estado, 'SIN ENVIAR') AS DGII_Estado,
                        ISNULL(D.DGII_Track_Id, '') AS DGII_Track_Id,
                        ISNULL(D.DGII_CodigoSeguridadeCF, '') AS DGII_CodigoSeguridadeCF,
                        D.DGII_FechaFirmaDigital,
                        ISNULL(D.Url_Consulta_Timbre, '') AS Url_Consulta_Timbre
                    FROM dbo.TVENTAS_DEVOLUCIONES D WITH (NOLOCK)
                    WHERE D.Empresa_Id = @EmpresaId
                      AND ISNULL(D.EsNulo, 0) = 0
                      AND ((ISNULL(D.TipoNCF, 0) BETWEEN 31 AND 47) OR (D.NCF LIKE 'E%'))
                      AND D.Fecha >= @FechaDesde AND D.Fecha <= @FechaHasta";

                if (tipoNcf.HasValue && tipoNcf.Value > 0)
                {
                    sql += " AND ISNULL(D.TipoNCF, 34) = @TipoNCF";
                    parametros.Add(new Parametro("@TipoNCF", tipoNcf.Value));
                }

                if (!string.IsNullOrWhiteSpace(busqueda))
                {
                    sql += " AND (D.NCF LIKE @Busq OR D.CedulaRNC LIKE @Busq OR D.ANombre LIKE @Busq OR D.DGII_Track_Id LIKE @Busq)";
                    parametros.Add(new Parametro("@Busq", $"%{busqueda.Trim()}%"));
                }

                return db.GetSQL(sql, parametros);
            }
            catch (Exception ex)
            {
                VelreFenDAL.Logging.ERPLogger.LogError(ex, nameof(FacturacionElectronicaMonitorService) + ".ConsultarDevolucionesParametrizado", string.Empty, empresaId);
                return null;
            }
        }

        /// <summary>
        /// Every column is checked before it is read, so a table from DgiiBL that lacks a column
        /// still converts, using defaults. The queue error is looked up first by exact (id, NCF)
        /// and then by (id, empty NCF). For example, document 15 with a filled NCF still gets the
        /// error of a queue row stored as (15, "").
        /// </summary>
        private static void AgregarFilasDesdeDataTable(
            System.Data.DataTable dt,
            List<ComprobanteMonitorECFDto> destino,
            Dictionary<(int docId, string ncf), string> colaErrores)
        {
            if (dt == null) return;

            foreach (DataRow row in dt.Rows)
            {
                var docId = row.Table.Columns.Contains("Identificador_Id") && row["Identificador_Id"] != DBNull.Value
                    ? Convert.ToInt32(row["Identificador_Id"])
                    : 0;
                var ncf = row.Table.Columns.Contains("NCF") ? row["NCF"]?.ToString()?.Trim() ?? string.Empty : string.Empty;
                // A database NULL converts to an empty string rather than to "SIN ENVIAR", because
                // DBNull's text is empty. The "SIN ENVIAR" default applies only when the column is
                // absent. An empty status then maps to PendienteEnvio unless the queue detail
                // signals a communication error.
                var estadoRaw = row.Table.Columns.Contains("DGII_Estado") ? row["DGII_Estado"]?.ToString()?.Trim() ?? "SIN ENVIAR" : "SIN ENVIAR";

                string detalleCola;
                if (!colaErrores.TryGetValue((docId, ncf), out detalleCola))
                {
                    if (!colaErrores.TryGetValue((docId, string.Empty), out detalleCola))
                    {
                        detalleCola = string.Empty;
                    }
                }

                // The queue detail can only change the outcome when no status keyword matched, as
                // traced in MapearEstadoReal.
                var categoria = MapearEstadoReal(estadoRaw, detalleCola);

                destino.Add(new ComprobanteMonitorECFDto
                {
                    Origen = row.Table.Columns.Contains("Origen") ? row["Origen"]?.ToString()?.Trim() ?? "VENTAS" : "VENTAS",
                    IdentificadorId = docId,
                    NumeroDocumento = row.Table.Columns.Contains("Numero") ? row["Numero"]?.ToString()?.Trim() ?? string.Empty : string.Empty,
                    Fecha = row.Table.Columns.Contains("Fecha") && row["Fecha"] != DBNull.Value ? Convert.ToDateTime(row["Fecha"]) : DateTime.MinValue,
                    NCF = ncf,
                    TipoNCF = row.Table.Columns.Contains("Tipo_NCF") && row["Tipo_NCF"] != DBNull.Value ? Convert.ToInt32(row["Tipo_NCF"]) : 0,
                    CedulaRNC = row.Table.Columns.Contains("CedulaRNC") ? row["CedulaRNC"]?.ToString()?.Trim() ?? string.Empty : string.Empty,
                    NombreContraparte = row.Table.Columns.Contains("Nombre") ? row["Nombre"]?.ToString()?.Trim() ?? string.Empty : string.Empty,
                    Monto = row.Table.Columns.Contains("Monto") && row["Monto"] != DBNull.Value ? Convert.ToDecimal(row["Monto"]) : 0m,
                    EstadoDGIIRaw = estadoRaw,
                    CategoriaEstado = categoria,
                    CategoriaEstadoTexto = FormatearCategoriaEstado(categoria),
                    TrackId = row.Table.Columns.Contains("DGII_Track_Id") ? row["DGII_Track_Id"]?.ToString()?.Trim() ?? string.Empty : string.Empty,
                    CodigoSeguridad = row.Table.Columns.Contains("DGII_CodigoSeguridadeCF") ? row["DGII_CodigoSeguridadeCF"]?.ToString()?.Trim() ?? string.Empty : string.Empty,
                    FechaFirmaDigital = row.Table.Columns.Contains("DGII_FechaFirmaDigital") && row["DGII_FechaFirmaDigital"] != DBNull.Value
                        ? Convert.ToDateTime(row["DGII_FechaFirmaDigital"])
                        : (DateTime?)null,
                    UrlConsultaTimbre = row.Table.Columns.Contains("Url_Consulta_Timbre") ? row["Url_Consulta_Timbre"]?.ToString()?.Trim() ?? string.Empty : string.Empty,
                    DetalleErrorCola = detalleCola ?? string.Empty,
                    EsRecuperableParaReintento = EsRecuperableParaReintento(categoria)
                });
            }
        }
    }
}
