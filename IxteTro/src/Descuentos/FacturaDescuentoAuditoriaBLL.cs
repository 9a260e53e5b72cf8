/*
 * Records discount audit events and reads them back for reporting. RegistrarEvento uses OBJECT_ID
 * to check whether the dedicated audit table exists. If it does, it inserts a normalized row; if
 * not, it passes the event to RegistrarEnSistemaLogFallback, which writes one condensed text line
 * to the generic system log. ConsultarAuditoria and ConsultarIndicadores use the same date window:
 * midnight of the start date inclusive, up to midnight after the end date exclusive.
 * ConsultarIndicadores builds one WHERE clause and parameter list, reuses them for three queries
 * against the indicators view, and then counts rejected attempts in the audit table. Errors while
 * writing or building indicators are logged and swallowed, while ConsultarAuditoria has no handler
 * of its own.
 */
using System;
using System.Collections.Generic;
using System.Data;
using VelreFenDAL;
using VelreFenDAL.Interfaces;
using VelreFenDAL.Logging;

namespace IxteTro.Descuentos
{
    /// <summary>
    /// Servicio de auditoría y estadísticas de descuentos (Line / Header).
    /// 
    /// REGISTRO: dos vías alternativas:
    ///   1) <see cref="RegistrarEvento"/> escribe una fila en TFACTURAS_DESCUENTOS_AUDITORIA
    ///      con todos los campos detallados (producto, precios, usuario autorizador, etc.).
    ///   2) Si esa tabla no existe, se inserta un registro en TSISTEMA_LOG (Tipo=Accion)
    ///      para que aparezca en el visor genérico de logs de la aplicación.
    /// </summary>
    public static class FacturaDescuentoAuditoriaBLL
    {
        // ======================================================
        // REGISTRO
        // ======================================================
        /// <summary>
        /// Registra un evento de descuento (aplicar, eliminar o intento rechazado) en
        /// la tabla de auditoría dedicada, o en TSISTEMA_LOG si la tabla no existe.
        /// </summary>
        public static void RegistrarEvento(IDataBD db, RegistroAuditoriaDescuentoDTO evento)
        {
            // A null event returns silently without logging; this guard also matters because the
            // catch block below reads evento.Usuario and evento.EmpresaId.
            if (evento == null) return;
            if (db == null) return;

            // The existence check and the insert share this try, so any database failure goes to
            // ERPLogger and does not propagate to the caller.
            try
            {
                // ----------------------------------------------------------------
                // 1) Inserción en TFACTURAS_DESCUENTOS_AUDITORIA (tabla dedicada)
                // ----------------------------------------------------------------
                string sqlCheck = "SELECT OBJECT_ID('dbo.TFACTURAS_DESCUENTOS_AUDITORIA', 'U') AS ObjId";
                // OBJECT_ID with type 'U' yields NULL when no user table of that name exists; the
                // check runs on every call, costing one extra query per event.
                var dt = db.GetSQL(sqlCheck);
                // A null result, an empty result or a NULL ObjId are all treated as the table
                // being absent.
                if (dt == null || dt.Rows.Count == 0 || dt.Rows[0]["ObjId"] == DBNull.Value)
                {
                    // Fallback: sólo a TSISTEMA_LOG mientras la tabla dedicada no exista.
                    RegistrarEnSistemaLogFallback(db, evento);
                    // Returning here keeps an event from being written to both destinations.
                    return;
                }

                // Fecha_Evento comes from the server, from dbo.GetFechaHora() or GETDATE() when
                // that function returns NULL, so no client clock value is used for the timestamp.
                string sql = @"
                    INSERT INTO dbo.TFACTURAS_DESCUENTOS_AUDITORIA
                    (
                        Empresa_Id, Oficina_Id, Usuario, Estacion_PC, Fecha_Evento,
                        Identificador_Id, IdentificadorTemp, Tipo_Documento, Producto_Id,
                        Descripcion_Producto, Es_Servicio, Accion, Precio_Original,
                        Tipo_Descuento_Anterior, Descuento_Anterior, Porc_Descuento_Anterior,
                        Tipo_Descuento_Nuevo, Descuento_Nuevo, Porc_Descuento_Nuevo,
                        Precio_Resultante, Precio_Minimo_Autorizado, Motivo,
                        Usuario_Autorizador, Resultado, Mensaje_Detalle
                    )
                    VALUES
                    (
                        @EmpresaId, @OficinaId, @Usuario, @EstacionPC, ISNULL(dbo.GetFechaHora(), GETDATE()),
                        @IdentificadorId, @IdentificadorTemp, @TipoDocumento, @ProductoId,
                        @DescripcionProducto, @EsServicio, @Accion, @PrecioOriginal,
                        @TipoAnt, @DescAnt, @PorcAnt,
                        @TipoNvo, @DescNvo, @PorcNvo,
                        @PrecioResultante, @PrecioMinimo, @Motivo,
                        @UsuarioAutorizador, @Resultado, @MensajeDetalle
                    )";

                // Inputs are normalized before binding: a non-positive EmpresaId becomes 1, and
                // blank Usuario, TipoDocumento, Accion and Resultado get the defaults SISTEMA,
                // FACTURA, APLICAR and APROBADO. Nullable ids of zero or less and blank optional
                // texts become DBNull. Texts are cut to their column limits, and only Usuario is
                // trimmed. Amounts round to 2 decimals and percentages to 4 with AwayFromZero, so
                // 12.345 stores 12.35 rather than the banker's 12.34. Discount types are stored in
                // their string form.
                var lPars = new List<Parametro>
                {
                    new Parametro("@EmpresaId",         evento.EmpresaId > 0 ? evento.EmpresaId : 1),
                    new Parametro("@OficinaId",         evento.OficinaId),
                    new Parametro("@Usuario",           Truncar(string.IsNullOrWhiteSpace(evento.Usuario) ? "SISTEMA" : evento.Usuario.Trim(), 50)),
                    new Parametro("@EstacionPC",        string.IsNullOrWhiteSpace(evento.EstacionPC) ? (object)DBNull.Value : Truncar(evento.EstacionPC, 100)),
                    new Parametro("@IdentificadorId",   (evento.IdentificadorId.HasValue && evento.IdentificadorId.Value > 0) ? (object)evento.IdentificadorId.Value : DBNull.Value),
                    new Parametro("@IdentificadorTemp", string.IsNullOrWhiteSpace(evento.IdentificadorTemp) ? (object)DBNull.Value : Truncar(evento.IdentificadorTemp, 150)),
                    new Parametro("@TipoDocumento",     Truncar(string.IsNullOrWhiteSpace(evento.TipoDocumento) ? "FACTURA" : evento.TipoDocumento, 30)),
                    new Parametro("@ProductoId",        (evento.ProductoId.HasValue && evento.ProductoId.Value > 0) ? (object)evento.ProductoId.Value : DBNull.Value),
                    new Parametro("@DescripcionProducto", string.IsNullOrWhiteSpace(evento.DescripcionProducto) ? (object)DBNull.Value : Truncar(evento.DescripcionProducto, 255)),
                    new Parametro("@EsServicio",        evento.EsServicio ? 1 : 0),
                    new Parametro("@Accion",            Truncar(string.IsNullOrWhiteSpace(evento.Accion) ? "APLICAR" : evento.Accion, 30)),
                    new Parametro("@PrecioOriginal",    Math.Round(evento.PrecioOriginal, 2, MidpointRounding.AwayFromZero)),
                    new Parametro("@TipoAnt",           evento.TipoDescuentoAnterior.HasValue ? (object)evento.TipoDescuentoAnterior.Value.ToString() : DBNull.Value),
                    new Parametro("@DescAnt",           Math.Round(evento.DescuentoAnterior, 2, MidpointRounding.AwayFromZero)),
                    new Parametro("@PorcAnt",           Math.Round(evento.PorcentajeAnterior, 4, MidpointRounding.AwayFromZero)),
                    new Parametro("@TipoNvo",           evento.TipoDescuentoNuevo.HasValue ? (object)evento.TipoDescuentoNuevo.Value.ToString() : DBNull.Value),
                    new Parametro("@DescNvo",           Math.Round(evento.DescuentoNuevo, 2, MidpointRounding.AwayFromZero)),
                    new Parametro("@PorcNvo",           Math.Round(evento.PorcentajeNuevo, 4, MidpointRounding.AwayFromZero)),
                    new Parametro("@PrecioResultante",  Math.Round(evento.PrecioResultante, 2, MidpointRounding.AwayFromZero)),
                    new Parametro("@PrecioMinimo",      evento.PrecioMinimoAutorizado.HasValue ? (object)Math.Round(evento.PrecioMinimoAutorizado.Value, 2, MidpointRounding.AwayFromZero) : DBNull.Value),
                    new Parametro("@Motivo",            string.IsNullOrWhiteSpace(evento.Motivo) ? (object)DBNull.Value : Truncar(evento.Motivo, 250)),
                    new Parametro("@UsuarioAutorizador",string.IsNullOrWhiteSpace(evento.UsuarioAutorizador) ? (object)DBNull.Value : Truncar(evento.UsuarioAutorizador, 50)),
                    new Parametro("@Resultado",         Truncar(string.IsNullOrWhiteSpace(evento.Resultado) ? "APROBADO" : evento.Resultado, 30)),
                    new Parametro("@MensajeDetalle",    string.IsNullOrWhiteSpace(evento.MensajeDetalle) ? (object)DBNull.Value : Truncar(evento.MensajeDetalle, 500))
                };

                // One insert per event; the result of EjecutarSQL is not inspected.
                db.EjecutarSQL(sql, lPars);
            }
            catch (Exception ex)
            {
                // evento is known to be non-null here because of the guard at the top.
                ERPLogger.LogError(ex, "FacturaDescuentoAuditoriaBLL.RegistrarEvento", evento.Usuario, evento.EmpresaId);
            }
        }

        /// <summary>
        /// Inserta el evento en TSISTEMA_LOG (Tipo=Accion) cuando la tabla dedicada
        /// no existe. Reutiliza el esquema genérico de TSISTEMA_LOG.
        /// </summary>
        private static void RegistrarEnSistemaLogFallback(IDataBD db, RegistroAuditoriaDescuentoDTO evento)
        {
            // The fallback has its own try so that a failure writing to the system log is logged
            // under this method's name.
            try
            {
                // Interpolation renders null values as empty text, so a missing product gives
                // "Prod= ()". The N2 format follows the current culture, and 1234.5 shows as
                // "1,234.50" under en-US. The percentage keeps only two decimals here, against
                // four in the dedicated table.
                string concepto = $"[DESCUENTO:{evento.Accion}/{evento.Resultado}] "
                               + $"Prod={evento.ProductoId} ({evento.DescripcionProducto}) | "
                               + $"Orig={evento.PrecioOriginal:N2} | "
                               + $"DescAnt={evento.DescuentoAnterior:N2} | "
                               + $"DescNvo={evento.DescuentoNuevo:N2} ({evento.PorcentajeNuevo:N2}%) | "
                               + $"Final={evento.PrecioResultante:N2} | "
                               + $"Aut={evento.UsuarioAutorizador} | "
                               + $"Motivo={evento.Motivo}";

                // Nombre_Tabla is fixed to TVENTAS_DETALLES and Registro_Id falls back to 0. Tipo
                // takes Accion without the APLICAR default, so a null Accion becomes an empty
                // string through Truncar. Autor uses SISTEMA only when Usuario is null, so a
                // whitespace-only user is stored as is.
                db.EjecutarSQL(@"
                    INSERT INTO dbo.TSISTEMA_LOG (Empresa_Id, Fecha, Nombre_Tabla, Registro_Id, Tipo, Concepto, Autor)
                    VALUES (@EmpresaId, ISNULL(dbo.GetFechaHora(), GETDATE()), 'TVENTAS_DETALLES', @RegId, @Tipo, @Concepto, @Autor)",
                    new List<Parametro>
                    {
                        new Parametro("@EmpresaId", evento.EmpresaId > 0 ? evento.EmpresaId : 1),
                        new Parametro("@RegId",     evento.IdentificadorId ?? 0L),
                        new Parametro("@Tipo",      Truncar(evento.Accion, 20)),
                        new Parametro("@Concepto",  Truncar(concepto, 500)),
                        new Parametro("@Autor",     Truncar(evento.Usuario ?? "SISTEMA", 50))
                    });
            }
            catch (Exception ex)
            {
                // Uses the same user and company as the main path so that both failures can be
                // correlated in the error log.
                ERPLogger.LogError(ex, "FacturaDescuentoAuditoriaBLL.RegistrarEnSistemaLogFallback", evento.Usuario, evento.EmpresaId);
            }
        }

        // ======================================================
        // CONSULTA DE AUDITORÍA
        // ======================================================
        /// <summary>
        /// Devuelve los eventos de auditoría de descuentos filtrados por fecha y empresa.
        /// </summary>
        public static DataTable ConsultarAuditoria(IDataBD db, int empresaId,
                                                   DateTime fechaDesde, DateTime fechaHasta,
                                                   string usuario = null,
                                                   string accion = null,
                                                   string resultado = null)
        {
            // Invalid arguments return a DataTable with no columns, the same shape returned when
            // the table is missing, so callers must handle a column-less result.
            if (db == null || empresaId <= 0) return new DataTable();

            // Verificar existencia
            string sqlCheck = "SELECT OBJECT_ID('dbo.TFACTURAS_DESCUENTOS_AUDITORIA', 'U') AS ObjId";
            // The audit table's existence is checked again; this method keeps no state between
            // calls.
            var dt = db.GetSQL(sqlCheck);
            if (dt == null || dt.Rows.Count == 0 || dt.Rows[0]["ObjId"] == DBNull.Value)
                return new DataTable();

            // TOP 1000, together with the ORDER BY appended at the end, returns the 1000 most
            // recent events in range. NOLOCK can include uncommitted rows. The text ends without a
            // trailing space, so each appended filter starts with one.
            string sql = @"
                SELECT TOP 1000
                    Audit_Descuento_Id, Fecha_Evento, Oficina_Id, Usuario, Estacion_PC,
                    Identificador_Id, IdentificadorTemp, Tipo_Documento, Producto_Id,
                    Descripcion_Producto, Es_Servicio, Accion, Precio_Original,
                    Descuento_Anterior, Porc_Descuento_Anterior,
                    Descuento_Nuevo, Porc_Descuento_Nuevo,
                    Precio_Resultante, Precio_Minimo_Autorizado,
                    Motivo, Usuario_Autorizador, Resultado, Mensaje_Detalle
                FROM dbo.TFACTURAS_DESCUENTOS_AUDITORIA WITH (NOLOCK)
                WHERE Empresa_Id = @EmpresaId
                  AND Fecha_Evento >= @Desde
                  AND Fecha_Evento < @HastaExcl";

            // The window is made from whole days: a call with both dates on the same day at 14:30
            // becomes that day 00:00 inclusive up to the next midnight exclusive, covering exactly
            // one full day.
            var ps = new List<Parametro>
            {
                new Parametro("@EmpresaId", empresaId),
                new Parametro("@Desde", fechaDesde.Date),
                new Parametro("@HastaExcl", fechaHasta.Date.AddDays(1))
            };

            // The user filter is a case-insensitive substring match; % or _ typed by the caller
            // are not escaped and act as LIKE wildcards.
            if (!string.IsNullOrWhiteSpace(usuario))
            {
                sql += " AND UPPER(Usuario) LIKE UPPER(@Usuario)";
                ps.Add(new Parametro("@Usuario", "%" + usuario.Trim() + "%"));
            }
            if (!string.IsNullOrWhiteSpace(accion) && !accion.Equals("TODOS", StringComparison.OrdinalIgnoreCase))
            {
                sql += " AND Accion = @Accion";
                ps.Add(new Parametro("@Accion", accion.Trim()));
            }
            if (!string.IsNullOrWhiteSpace(resultado) && !resultado.Equals("TODOS", StringComparison.OrdinalIgnoreCase))
            {
                sql += " AND Resultado = @Resultado";
                ps.Add(new Parametro("@Resultado", resultado.Trim()));
            }

            // ORDER BY must be appended after every optional AND clause. Audit_Descuento_Id breaks
            // ties between events with the same timestamp.
            sql += " ORDER BY Fecha_Evento DESC, Audit_Descuento_Id DESC";
            // A null result from GetSQL is replaced by an empty table so callers never receive
            // null.
            return db.GetSQL(sql, ps) ?? new DataTable();
        }

        // ======================================================
        // INDICADORES Y ESTADÍSTICAS
        // ======================================================
        /// <summary>
        /// Devuelve resumen agregado de descuentos en un rango, lista de líneas con
        /// descuento y top de productos más descontados. Consulta directamente la vista
        /// VDESCUENTOS_INDICADORES y la tabla TFACTURAS_DESCUENTOS_AUDITORIA cuando existan.
        /// </summary>
        public static (IndicadoresDescuentosResumenDTO resumen,
                       DataTable detalle,
                       DataTable topProductos)
            ConsultarIndicadores(IDataBD db, int empresaId,
                                 DateTime fechaDesde, DateTime fechaHasta,
                                 int? oficinaId = null,
                                 string usuario = null,
                                 bool? soloServicios = null,
                                 bool soloVentasAlMinimo = false)
        {
            // These defaults are returned on invalid arguments, a missing view or an exception.
            // Because the catch swallows errors, a failure midway can return partly filled
            // results, such as detalle loaded while topProductos is still empty.
            var resumen = new IndicadoresDescuentosResumenDTO();
            var detalle = new DataTable();
            var topProductos = new DataTable();

            // An empty DTO plus two column-less tables is the no-data result.
            if (db == null || empresaId <= 0) return (resumen, detalle, topProductos);

            try
            {
                // Verificar si la vista de indicadores existe
                string sqlVista = "SELECT OBJECT_ID('dbo.VDESCUENTOS_INDICADORES', 'V') AS ObjId";
                // Type 'V' checks for a view. When the view is missing the method returns early,
                // so CantidadIntentosRechazados stays at its default even if the audit table
                // exists.
                var dtVista = db.GetSQL(sqlVista);
                if (dtVista == null || dtVista.Rows.Count == 0 || dtVista.Rows[0]["ObjId"] == DBNull.Value)
                {
                    return (resumen, detalle, topProductos);
                }

                // Filtros comunes
                var pars = new List<Parametro>
                {
                    new Parametro("@EmpresaId", empresaId),
                    new Parametro("@Desde", fechaDesde.Date),
                    new Parametro("@HastaExcl", fechaHasta.Date.AddDays(1))
                };

                // The three view queries share this WHERE text and the pars list, so every
                // parameter added below is paired with a clause appended here.
                string where = @"
                    WHERE Empresa_Id = @EmpresaId
                      AND Fecha >= @Desde
                      AND Fecha < @HastaExcl";

                // An oficinaId of zero or less is treated as no office filter.
                if (oficinaId.HasValue && oficinaId.Value > 0)
                {
                    where += " AND Oficina_Id = @OficinaId";
                    pars.Add(new Parametro("@OficinaId", oficinaId.Value));
                }
                if (!string.IsNullOrWhiteSpace(usuario))
                {
                    where += " AND UPPER(Usuario) LIKE UPPER(@Usuario)";
                    pars.Add(new Parametro("@Usuario", "%" + usuario.Trim() + "%"));
                }
                // A null value includes both kinds; true keeps only services and false keeps only
                // products.
                if (soloServicios.HasValue)
                {
                    where += " AND Es_Servicio = @EsServicio";
                    pars.Add(new Parametro("@EsServicio", soloServicios.Value ? 1 : 0));
                }
                // This clause is a literal, so no parameter is added.
                if (soloVentasAlMinimo)
                {
                    where += " AND Es_Venta_Al_Minimo = 1";
                }

                // 1) Detalle por línea
                string sqlDetalle = $@"
                    SELECT TOP 1000 *
                    FROM dbo.VDESCUENTOS_INDICADORES WITH (NOLOCK)
                    {where}
                      AND (Monto_Descuento_Linea > 0 OR Descuento_General_Prorrateado > 0 OR Es_Venta_Al_Minimo = 1)
                    ORDER BY Fecha DESC, Factura_No DESC";

                // The detail also includes lines sold at the minimum price even when they carry no
                // discount, capped at 1000 rows, newest first.
                detalle = db.GetSQL(sqlDetalle, pars) ?? new DataTable();

                // 2) Top productos mas descontados (Monto_Total)
                string sqlTopProductos = $@"
                    SELECT TOP 20
                        Producto_Id,
                        MAX(Producto_Descripcion) AS Producto_Descripcion,
                        MAX(CAST(Es_Servicio AS INT)) AS Es_Servicio,
                        COUNT(1) AS Veces_Descontado,
                        SUM(Cantidad) AS Cantidad_Total,
                        SUM(Monto_Descuento_Linea + Descuento_General_Prorrateado) AS Total_Descuento,
                        SUM(Total_Linea) AS Total_Vendido,
                        SUM(Margen_Neto) AS Margen_Neto,
                        SUM(Es_Venta_Al_Minimo) AS Veces_Al_Minimo
                    FROM dbo.VDESCUENTOS_INDICADORES WITH (NOLOCK)
                    {where}
                      AND (Monto_Descuento_Linea > 0 OR Descuento_General_Prorrateado > 0)
                    GROUP BY Producto_Id
                    ORDER BY Total_Descuento DESC";

                // Unlike the detail, the top list requires an actual discount, so lines that are
                // only at the minimum price are left out. It ranks products by line discount plus
                // prorated general discount, keeps 20, and counts minimum-price sales by summing
                // the 0/1 flag.
                topProductos = db.GetSQL(sqlTopProductos, pars) ?? new DataTable();

                // 3) Resumen agregando en memoria
                string sqlResumen = $@"
                    SELECT Es_Servicio, Monto_Descuento_Linea, Descuento_General_Prorrateado,
                           Total_Linea, Margen_Neto, Es_Venta_Al_Minimo
                    FROM dbo.VDESCUENTOS_INDICADORES WITH (NOLOCK)
                    {where}
                      AND (Monto_Descuento_Linea > 0 OR Descuento_General_Prorrateado > 0 OR Es_Venta_Al_Minimo = 1)";

                // The summary reads raw rows with no TOP and aggregates them in memory, so its
                // totals cover every matching row, not just the 1000 shown in detalle.
                var dtResumen = db.GetSQL(sqlResumen, pars) ?? new DataTable();
                foreach (DataRow rw in dtResumen.Rows)
                {
                    // NULL columns count as false or zero, so a row with missing values adds
                    // nothing to the totals.
                    bool esServ = rw["Es_Servicio"] != DBNull.Value && Convert.ToBoolean(rw["Es_Servicio"]);
                    decimal descLinea = rw["Monto_Descuento_Linea"] != DBNull.Value ? Convert.ToDecimal(rw["Monto_Descuento_Linea"]) : 0m;
                    decimal descGen = rw["Descuento_General_Prorrateado"] != DBNull.Value ? Convert.ToDecimal(rw["Descuento_General_Prorrateado"]) : 0m;
                    decimal totalLinea = rw["Total_Linea"] != DBNull.Value ? Convert.ToDecimal(rw["Total_Linea"]) : 0m;
                    decimal margenNeto = rw["Margen_Neto"] != DBNull.Value ? Convert.ToDecimal(rw["Margen_Neto"]) : 0m;
                    bool vAlMinimo = rw["Es_Venta_Al_Minimo"] != DBNull.Value && Convert.ToInt32(rw["Es_Venta_Al_Minimo"]) == 1;

                    if (esServ) resumen.TotalDescuentosServicios += descLinea;
                    else resumen.TotalDescuentosProductos += descLinea;

                    resumen.TotalDescuentosGenerales += descGen;
                    resumen.TotalDescuentosOtorgados += (descLinea + descGen);
                    // Sales and margin totals also include minimum-price rows that have no
                    // discount, because the summary query keeps them.
                    resumen.TotalVentasNetasConDescuento += totalLinea;
                    resumen.TotalMargenNetoConDescuento += margenNeto;

                    // A row present only because it is at the minimum price, with both discounts
                    // at zero, increments CantidadVentasAlMinimo but not
                    // CantidadLineasConDescuento.
                    if (descLinea > 0m || descGen > 0m) resumen.CantidadLineasConDescuento++;
                    if (vAlMinimo) resumen.CantidadVentasAlMinimo++;
                }

                // 4) Contador de intentos rechazados (si existe tabla de auditoría)
                string sqlCheckAud = "SELECT OBJECT_ID('dbo.TFACTURAS_DESCUENTOS_AUDITORIA', 'U') AS ObjId";
                // The audit table is checked separately from the view; if it is missing, the
                // rejected count keeps its default.
                var dtAud = db.GetSQL(sqlCheckAud);
                if (dtAud != null && dtAud.Rows.Count > 0 && dtAud.Rows[0]["ObjId"] != DBNull.Value)
                {
                    // This count filters only by company and dates, ignoring office, user and
                    // service filters, and counts three specific Resultado values.
                    string sqlRech = @"
                        SELECT COUNT(1)
                        FROM dbo.TFACTURAS_DESCUENTOS_AUDITORIA WITH (NOLOCK)
                        WHERE Empresa_Id = @EmpresaId
                          AND Fecha_Evento >= @Desde
                          AND Fecha_Evento < @HastaExcl
                          AND Resultado IN ('RECHAZADO', 'BLOQUEADO_MINIMO', 'SIN_PERMISO')";
                    // A separate parameter list is built because this query uses only the three
                    // base parameters, not the optional ones in pars.
                    var parsRech = new List<Parametro>
                    {
                        new Parametro("@EmpresaId", empresaId),
                        new Parametro("@Desde", fechaDesde.Date),
                        new Parametro("@HastaExcl", fechaHasta.Date.AddDays(1))
                    };
                    var dtR = db.GetSQL(sqlRech, parsRech);
                    // The result is checked for null, empty rows and DBNull before the count is
                    // converted.
                    if (dtR != null && dtR.Rows.Count > 0 && dtR.Rows[0][0] != DBNull.Value)
                        resumen.CantidadIntentosRechazados = Convert.ToInt32(dtR.Rows[0][0]);
                }
            }
            catch (Exception ex)
            {
                // The user filter passed in is logged as the user, which may be null or a partial
                // name.
                ERPLogger.LogError(ex, "FacturaDescuentoAuditoriaBLL.ConsultarIndicadores", usuario, empresaId);
            }

            // The same return point serves both success and caught failures.
            return (resumen, detalle, topProductos);
        }

        // ======================================================
        // HELPERS
        // ======================================================
        private static string Truncar(string texto, int max)
        {
            // Null or empty input returns an empty string, so values passed through Truncar never
            // bind as NULL. All callers pass a positive max.
            if (string.IsNullOrEmpty(texto)) return string.Empty;
            // The cut counts UTF-16 characters, not bytes, so a 60-character name kept to 50 loses
            // its last 10 characters.
            return texto.Length <= max ? texto : texto.Substring(0, max);
        }
    }
}
