using System;
using System.Data;
using System.Collections.Generic;
using System.Threading.Tasks;
using VelreFenDAL.Interfaces;
using VelreFenDAL;

namespace IxteTro
{
    /// <summary>
    /// Resultado de la extracción/generación del Reporte 606 (Compras y Gastos).
    /// </summary>
    public class ResultadoReporteFiscal606
    {
        public bool Exitoso { get; set; }
        public int CodigoRetorno { get; set; }
        public DataTable? Datos { get; set; }
        public int Conteo { get; set; }
        public double TotalItbis { get; set; }
        public double TotalRetItbis { get; set; }
        public double TotalRetRenta { get; set; }
        public double TotalMonto { get; set; }
        public double TotalFacturado { get; set; }
        public int NErrores { get; set; }
        public string TemporalId { get; set; } = string.Empty;
        public string MensajeError { get; set; } = string.Empty;
    }

    /// <summary>
    /// Resultado de la extracción/generación del Reporte 607 (Ventas).
    /// </summary>
    public class ResultadoReporteFiscal607
    {
        public bool Exitoso { get; set; }
        public int CodigoRetorno { get; set; }
        
        /// <summary>
        /// Bloque de detalle principal (Datos por contribuyente).
        /// </summary>
        public DataTable? Datos { get; set; }
        
        /// <summary>
        /// Bloque secundario (Report-in-Report) de consumos finales.
        /// </summary>
        public DataTable? DatosResumenFC { get; set; }
        
        public int Conteo { get; set; }
        public double TotalItbis { get; set; }
        public double TotalMonto { get; set; }
        public double TotalFacturado { get; set; }
        public int NErrores { get; set; }
        public string TemporalId { get; set; } = string.Empty;
        public string MensajeError { get; set; } = string.Empty;
    }

    /// <summary>
    /// Resultado de la extracción/generación del Reporte 608 (Anulaciones e Inhabilitaciones).
    /// </summary>
    public class ResultadoReporteFiscal608
    {
        public bool Exitoso { get; set; }
        public int CodigoRetorno { get; set; }
        public DataTable? Datos { get; set; }
        public int Conteo { get; set; }
        public int NErrores { get; set; }
        public string TemporalId { get; set; } = string.Empty;
        public string MensajeError { get; set; } = string.Empty;
    }

    /// <summary>
    /// Capa de Lógica de Negocios encargada de invocar los procedimientos almacenados
    /// para la construcción de los reportes fiscales DGII (606, 607, 608).
    /// 
    /// REGLAS TÉCNICAS:
    /// - Formato correcto de fechas y parámetros SQL.
    /// - Lógica estrictamente parametrizada por EMPRESA_ID.
    /// - No envía .Trim() ni ToUpper() a columnas o parámetros de fechas.
    /// - Rendimiento: Uso de tablas TTEMPORAL.
    /// - Automatización: Limpieza automática de residuos temporales del usuario.
    /// </summary>
    public class ReportesFiscalesBLL
    {
        private readonly IDataBD _db;

        /// <summary>
        /// When no data layer is injected, the class builds its own DataDB.
        /// </summary>
        public ReportesFiscalesBLL(IDataBD? db = null)
        {
            _db = db ?? new DataDB("");
        }

        #region 606 - Compras y Gastos

        /// <summary>
        /// Genera y extrae la data completa del reporte 606 filtrando
        /// por Empresa_Id, Usuario y rango de fechas (YYYYMMDD).
        /// </summary>
        /// <param name="empresaId">ID de la empresa en curso</param>
        /// <param name="fechaDesde">Fecha inicio (YYYYMMDD)</param>
        /// <param name="fechaHasta">Fecha fin (YYYYMMDD)</param>
        /// <param name="temporalId">Identificador único de la sesión WinForms</param>
        /// <param name="usuario">Nombre del usuario activo</param>
        public ResultadoReporteFiscal606 GenerarReporte606(int empresaId, int fechaDesde, int fechaHasta, string temporalId, string usuario)
        {
            // This runs before the try block, so invalid arguments reach the caller as exceptions.
            // Only failures after this point come back as a result with Exitoso false and
            // MensajeError set.
            ValidarParametrosGeneracion(empresaId, fechaDesde, fechaHasta, temporalId);

            // A blank user is replaced so the procedure always receives a non-empty Autor.
            if (string.IsNullOrWhiteSpace(usuario))
                usuario = "SISTEMA";

            var res = new ResultadoReporteFiscal606
            {
                TemporalId = temporalId
            };

            var parametros = new List<Parametro>
            {
                new Parametro("IdentificadorTemp", temporalId),
                new Parametro("fechaDesde", fechaDesde),
                new Parametro("fechaHasta", fechaHasta),
                new Parametro("empresaId", empresaId),
                new Parametro("Autor", usuario)
            };

            try
            {
                // Cleanup and the stored procedure run between IniciarTransaccion and
                // ConfirmarTransaccion. The detail is read only after the commit.
                _db.IniciarTransaccion();

                // 1. Limpiar rastros previos del mismo usuario antes de insertar
                _db.LimpiarTemporal("TTEMPORAL_DGII_606", "", temporalId);

                // 2. Ejecutar el procedimiento almacenado parametrizado
                int retorno = _db.EjecutarSP("SP_DGII_GENERAR_606", parametros);
                res.CodigoRetorno = retorno;

                // Only a negative code counts as failure. Zero and positive codes continue, and
                // CodigoRetorno keeps the raw value in both cases.
                if (retorno < 0)
                {
                    // The transaction is cancelled before returning, so a failed run is not
                    // committed and no detail is read.
                    _db.CancelarTransaccion();
                    res.Exitoso = false;
                    res.MensajeError = $"El procedimiento SP_DGII_GENERAR_606 retornó código de error: {retorno}.";
                    return res;
                }

                _db.ConfirmarTransaccion();

                // 3. Consultar el detalle para render en el DataGridView de WinForms
                res.Exitoso = true;
                // The detail is read with the same empresaId and temporalId passed to the
                // procedure, so only rows of this run and company come back.
                res.Datos = ObtenerDetalleTemporal606(empresaId, temporalId);

                // 4. Cálculo de totales
                CalcularTotales606(res);

                return res;
            }
            catch (Exception ex)
            {
                // Any exception from the transaction calls, the procedure, the detail query or the
                // totals lands here. It is turned into a failed result rather than rethrown.
                _db.CancelarTransaccion();
                res.Exitoso = false;
                res.MensajeError = ex.Message;
                return res;
            }
        }

        /// <summary>
        /// Versión Asíncrona de la generación del reporte 606.
        /// </summary>
        public Task<ResultadoReporteFiscal606> GenerarReporte606Async(int empresaId, int fechaDesde, int fechaHasta, string temporalId, string usuario)
        {
            // This runs the synchronous method on a thread-pool thread so a WinForms UI thread is
            // not blocked. It still uses the same _db as every other call on this instance.
            return Task.Run(() => GenerarReporte606(empresaId, fechaDesde, fechaHasta, temporalId, usuario));
        }

        /// <summary>
        /// Consulta de forma directa los datos temporales almacenados.
        /// </summary>
        public DataTable ObtenerDetalleTemporal606(int empresaId, string temporalId)
        {
            // Unlike the cleanup method, this one throws on bad input instead of returning
            // quietly.
            if (empresaId <= 0)
                throw new ArgumentOutOfRangeException(nameof(empresaId), "El ID de empresa debe ser mayor a cero.");
            if (string.IsNullOrWhiteSpace(temporalId))
                throw new ArgumentException("El identificador temporal es requerido.", nameof(temporalId));

            // The ORDER BY gives the grid a fixed row order: by voucher date, then Unico, then
            // Tipo.
            const string sql = @"SELECT * FROM dbo.TTEMPORAL_DGII_606 
                            WHERE IdentificadorTemp = @temporalId AND Empresa_Id = @empresaId 
                            ORDER BY Fecha_Comprobante, Unico, Tipo";

            var parametros = new List<Parametro>
            {
                new Parametro("temporalId", temporalId),
                new Parametro("empresaId", empresaId)
            };

            return _db.GetSQL(sql, parametros);
        }

        /// <summary>
        /// Limpieza preventiva de residuos de temporales en caso de cancelación del usuario.
        /// </summary>
        public void LimpiarTemporal606(int empresaId, string temporalId)
        {
            // Invalid input is ignored silently, so cancel or close handlers can call this without
            // checks. The cleanup call itself is keyed by temporalId alone; empresaId is only
            // validated.
            if (empresaId <= 0 || string.IsNullOrWhiteSpace(temporalId))
                return;

            _db.LimpiarTemporal("TTEMPORAL_DGII_606", "", temporalId);
        }

        #endregion

        #region 607 - Ventas

        /// <summary>
        /// Genera y extrae la data completa del reporte 607 filtrando por las columnas
        /// Empresa_Id, Usuario y rangos de fechas exactos YYYYMMDD.
        /// Se invoca el procedimiento unificado SP_DGII_GENERAR_607.
        /// </summary>
        /// <param name="empresaId">ID de la empresa en curso</param>
        /// <param name="fechaDesde">Fecha inicio (YYYYMMDD)</param>
        /// <param name="fechaHasta">Fecha fin (YYYYMMDD)</param>
        /// <param name="temporalId">Identificador único de la sesión WinForms</param>
        /// <param name="usuario">Nombre del usuario activo</param>
        public ResultadoReporteFiscal607 GenerarReporte607(int empresaId, int fechaDesde, int fechaHasta, string temporalId, string usuario)
        {
            ValidarParametrosGeneracion(empresaId, fechaDesde, fechaHasta, temporalId);

            if (string.IsNullOrWhiteSpace(usuario))
                usuario = "SISTEMA";

            var res = new ResultadoReporteFiscal607
            {
                TemporalId = temporalId
            };

            var parametros = new List<Parametro>
            {
                new Parametro("IdentificadorTemp", temporalId),
                new Parametro("fechaDesde", fechaDesde),
                new Parametro("fechaHasta", fechaHasta),
                new Parametro("empresaId", empresaId),
                new Parametro("Autor", usuario)
            };

            try
            {
                // Both TTEMPORAL_DGII_607 and TTEMPORAL_DGII_607_RESUMEN_FC are cleared for this
                // temporalId before the procedure refills them.
                _db.IniciarTransaccion();

                // 1. Limpiar rastros previos del mismo usuario antes de insertar
                _db.LimpiarTemporal("TTEMPORAL_DGII_607", "TTEMPORAL_DGII_607_RESUMEN_FC", temporalId);

                // 2. Ejecutar el procedimiento almacenado parametrizado
                int retorno = _db.EjecutarSP("SP_DGII_GENERAR_607", parametros);
                res.CodigoRetorno = retorno;

                if (retorno < 0)
                {
                    _db.CancelarTransaccion();
                    res.Exitoso = false;
                    res.MensajeError = $"El procedimiento SP_DGII_GENERAR_607 retornó código de error: {retorno}.";
                    return res;
                }

                _db.ConfirmarTransaccion();

                // 3. Consultar bloque secundario Report-in-Report (resumen de consumo final)
                res.Exitoso = true;
                // The summary block is read before the main detail. It fills DatosResumenFC only
                // and does not enter any total.
                res.DatosResumenFC = ObtenerResumenConsumo607(empresaId, temporalId);

                // 4. Consultar bloque principal
                res.Datos = ObtenerDetalleTemporal607(empresaId, temporalId);

                // 5. Cálculo de totales
                CalcularTotales607(res);

                return res;
            }
            catch (Exception ex)
            {
                _db.CancelarTransaccion();
                res.Exitoso = false;
                res.MensajeError = ex.Message;
                return res;
            }
        }

        /// <summary>
        /// Versión Asíncrona de la generación del reporte 607.
        /// </summary>
        public Task<ResultadoReporteFiscal607> GenerarReporte607Async(int empresaId, int fechaDesde, int fechaHasta, string temporalId, string usuario)
        {
            // This is the same thread-pool wrapper as the 606 version and shares this instance's
            // _db.
            return Task.Run(() => GenerarReporte607(empresaId, fechaDesde, fechaHasta, temporalId, usuario));
        }

        /// <summary>
        /// Consulta de forma directa los datos temporales principales de ventas.
        /// </summary>
        public DataTable ObtenerDetalleTemporal607(int empresaId, string temporalId)
        {
            if (empresaId <= 0)
                throw new ArgumentOutOfRangeException(nameof(empresaId), "El ID de empresa debe ser mayor a cero.");
            if (string.IsNullOrWhiteSpace(temporalId))
                throw new ArgumentException("El identificador temporal es requerido.", nameof(temporalId));

            const string sql = @"SELECT * FROM dbo.TTEMPORAL_DGII_607 
                            WHERE IdentificadorTemp = @temporalId AND Empresa_Id = @empresaId 
                            ORDER BY Fecha_Comprobante, Unico, Tipo";

            var parametros = new List<Parametro>
            {
                new Parametro("temporalId", temporalId),
                new Parametro("empresaId", empresaId)
            };

            return _db.GetSQL(sql, parametros);
        }

        /// <summary>
        /// Consulta de forma directa el resumen de comprobantes de consumo final.
        /// </summary>
        public DataTable ObtenerResumenConsumo607(int empresaId, string temporalId)
        {
            if (empresaId <= 0)
                throw new ArgumentOutOfRangeException(nameof(empresaId), "El ID de empresa debe ser mayor a cero.");
            if (string.IsNullOrWhiteSpace(temporalId))
                throw new ArgumentException("El identificador temporal es requerido.", nameof(temporalId));

            // There is no ORDER BY here, so the order of summary rows is not fixed.
            const string sql = @"SELECT * FROM dbo.TTEMPORAL_DGII_607_RESUMEN_FC 
                            WHERE IdentificadorTemp = @temporalId AND Empresa_Id = @empresaId";

            var parametros = new List<Parametro>
            {
                new Parametro("temporalId", temporalId),
                new Parametro("empresaId", empresaId)
            };

            return _db.GetSQL(sql, parametros);
        }

        /// <summary>
        /// Limpieza preventiva de residuos de temporales en caso de cancelación del usuario.
        /// </summary>
        public void LimpiarTemporal607(int empresaId, string temporalId)
        {
            if (empresaId <= 0 || string.IsNullOrWhiteSpace(temporalId))
                return;

            _db.LimpiarTemporal("TTEMPORAL_DGII_607", "TTEMPORAL_DGII_607_RESUMEN_FC", temporalId);
        }

        #endregion

        #region 608 - Anulaciones

        /// <summary>
        /// Genera y extrae la data completa del reporte 608 filtrando
        /// por Empresa_Id, Usuario y rango de fechas (YYYYMMDD).
        /// </summary>
        /// <param name="empresaId">ID de la empresa en curso</param>
        /// <param name="fechaDesde">Fecha inicio (YYYYMMDD)</param>
        /// <param name="fechaHasta">Fecha fin (YYYYMMDD)</param>
        /// <param name="temporalId">Identificador único de la sesión WinForms</param>
        /// <param name="usuario">Nombre del usuario activo</param>
        public ResultadoReporteFiscal608 GenerarReporte608(int empresaId, int fechaDesde, int fechaHasta, string temporalId, string usuario)
        {
            ValidarParametrosGeneracion(empresaId, fechaDesde, fechaHasta, temporalId);

            if (string.IsNullOrWhiteSpace(usuario))
                usuario = "SISTEMA";

            var res = new ResultadoReporteFiscal608
            {
                TemporalId = temporalId
            };

            var parametros = new List<Parametro>
            {
                new Parametro("IdentificadorTemp", temporalId),
                new Parametro("fechaDesde", fechaDesde),
                new Parametro("fechaHasta", fechaHasta),
                new Parametro("empresaId", empresaId),
                new Parametro("Autor", usuario)
            };

            try
            {
                _db.IniciarTransaccion();

                // 1. Limpiar rastros previos del mismo usuario antes de insertar
                _db.LimpiarTemporal("TTEMPORAL_DGII_608", "", temporalId);

                // 2. Ejecutar el procedimiento almacenado parametrizado
                int retorno = _db.EjecutarSP("SP_DGII_GENERAR_608", parametros);
                res.CodigoRetorno = retorno;

                if (retorno < 0)
                {
                    _db.CancelarTransaccion();
                    res.Exitoso = false;
                    res.MensajeError = $"El procedimiento SP_DGII_GENERAR_608 retornó código de error: {retorno}.";
                    return res;
                }

                _db.ConfirmarTransaccion();

                // 3. Consultar el detalle para render en el DataGridView de WinForms
                res.Exitoso = true;
                res.Datos = ObtenerDetalleTemporal608(empresaId, temporalId);

                // 4. Cálculo de totales
                CalcularTotales608(res);

                return res;
            }
            catch (Exception ex)
            {
                _db.CancelarTransaccion();
                res.Exitoso = false;
                res.MensajeError = ex.Message;
                return res;
            }
        }

        /// <summary>
        /// Versión Asíncrona de la generación del reporte 608.
        /// </summary>
        public Task<ResultadoReporteFiscal608> GenerarReporte608Async(int empresaId, int fechaDesde, int fechaHasta, string temporalId, string usuario)
        {
            return Task.Run(() => GenerarReporte608(empresaId, fechaDesde, fechaHasta, temporalId, usuario));
        }

        /// <summary>
        /// Consulta de forma directa los datos temporales almacenados.
        /// </summary>
        public DataTable ObtenerDetalleTemporal608(int empresaId, string temporalId)
        {
            if (empresaId <= 0)
                throw new ArgumentOutOfRangeException(nameof(empresaId), "El ID de empresa debe ser mayor a cero.");
            if (string.IsNullOrWhiteSpace(temporalId))
                throw new ArgumentException("El identificador temporal es requerido.", nameof(temporalId));

            const string sql = @"SELECT * FROM dbo.TTEMPORAL_DGII_608 
                            WHERE IdentificadorTemp = @temporalId AND Empresa_Id = @empresaId 
                            ORDER BY Fecha_Comprobante, Unico, Tipo";

            var parametros = new List<Parametro>
            {
                new Parametro("temporalId", temporalId),
                new Parametro("empresaId", empresaId)
            };

            return _db.GetSQL(sql, parametros);
        }

        /// <summary>
        /// Limpieza preventiva de residuos de temporales en caso de cancelación del usuario.
        /// </summary>
        public void LimpiarTemporal608(int empresaId, string temporalId)
        {
            if (empresaId <= 0 || string.IsNullOrWhiteSpace(temporalId))
                return;

            _db.LimpiarTemporal("TTEMPORAL_DGII_608", "", temporalId);
        }

        #endregion

        #region Helpers de Negocio

        /// <summary>
        /// Suma de forma segura los valores de una columna numérica del DataTable,
        /// respetando formatos decimales internacionales y DBNull.
        /// </summary>
        public static double SumarColumna(DataTable? dt, string columna)
        {
            // A null or empty table, or a missing column, sums to 0.0.
            if (dt == null || dt.Rows.Count == 0 || !dt.Columns.Contains(columna))
                return 0.0;

            double suma = 0.0;
            foreach (DataRow row in dt.Rows)
            {
                // Deleted rows are skipped because reading their current values throws.
                if (row.RowState == DataRowState.Deleted) continue;

                var val = row[columna];
                if (val != null && val != DBNull.Value)
                {
                    // Invariant culture is tried first, so "1,234.50" reads as 1234.5. Only text
                    // that fails that parse is retried with the current culture. A value that
                    // fails both adds nothing and raises no error.
                    if (double.TryParse(Convert.ToString(val, System.Globalization.CultureInfo.InvariantCulture), System.Globalization.NumberStyles.Any, System.Globalization.CultureInfo.InvariantCulture, out double d))
                        suma += d;
                    else if (double.TryParse(val.ToString(), out double d2))
                        suma += d2;
                }
            }
            return suma;
        }

        /// <summary>
        /// Cuenta las filas con errores basándose en la columna de "Estatus" del reporte.
        /// </summary>
        public static int ContarErrores(DataTable? dt, string columna = "Estatus")
        {
            if (dt == null || dt.Rows.Count == 0 || !dt.Columns.Contains(columna))
                return 0;

            int conteo = 0;
            foreach (DataRow row in dt.Rows)
            {
                if (row.RowState == DataRowState.Deleted) continue;

                var val = row[columna];
                // Any non-blank value in the status column counts as one error, so valid rows are
                // expected to leave it null or empty. For example, the values null, "  " and "E01"
                // give a count of 1.
                if (val != null && val != DBNull.Value && !string.IsNullOrWhiteSpace(val.ToString()))
                    conteo++;
            }
            return conteo;
        }

        private static void CalcularTotales606(ResultadoReporteFiscal606 res)
        {
            // With no table, every total keeps its default of zero.
            if (res.Datos == null) return;

            res.Conteo = res.Datos.Rows.Count;
            res.TotalItbis = SumarColumna(res.Datos, "Itbis");
            res.TotalRetItbis = SumarColumna(res.Datos, "Itbis_Retenido");
            res.TotalRetRenta = SumarColumna(res.Datos, "Renta_Retenida");
            res.TotalMonto = SumarColumna(res.Datos, "Monto");
            // This total is derived from the two sums, not read from a column. For example, Itbis
            // 18.00 plus Monto 100.00 gives a TotalFacturado of 118.00. Retained ITBIS and
            // retained income tax are not subtracted.
            res.TotalFacturado = res.TotalItbis + res.TotalMonto;
            res.NErrores = ContarErrores(res.Datos, "Estatus");
        }

        private static void CalcularTotales607(ResultadoReporteFiscal607 res)
        {
            if (res.Datos == null) return;

            res.Conteo = res.Datos.Rows.Count;
            res.TotalItbis = SumarColumna(res.Datos, "Itbis");
            res.TotalMonto = SumarColumna(res.Datos, "Monto");
            // The same rule as in the 606 applies: Itbis 36.00 plus Monto 200.00 gives 236.00.
            res.TotalFacturado = res.TotalItbis + res.TotalMonto;
            res.NErrores = ContarErrores(res.Datos, "Estatus");
        }

        private static void CalcularTotales608(ResultadoReporteFiscal608 res)
        {
            if (res.Datos == null) return;

            // The 608 result has no amount fields, so only the row count and the error count are
            // filled.
            res.Conteo = res.Datos.Rows.Count;
            res.NErrores = ContarErrores(res.Datos, "Estatus");
        }

        private static void ValidarParametrosGeneracion(int empresaId, int fechaDesde, int fechaHasta, string temporalId)
        {
            if (empresaId <= 0)
                throw new ArgumentOutOfRangeException(nameof(empresaId), "El ID de empresa debe ser mayor a cero (Mandamiento 5).");
            if (string.IsNullOrWhiteSpace(temporalId))
                throw new ArgumentException("El identificador temporal no puede ser nulo o vacío.", nameof(temporalId));
            // Dates are YYYYMMDD integers, so plain integer comparison follows calendar order.
            // Only positivity and order are checked here; month and day values are not validated.
            if (fechaDesde <= 0)
                throw new ArgumentOutOfRangeException(nameof(fechaDesde), "La fecha inicial debe ser mayor a cero.");
            // Equal dates pass, so a single-day range is allowed.
            if (fechaHasta < fechaDesde)
                throw new ArgumentException("La fecha final no puede ser anterior a la fecha inicial.", nameof(fechaHasta));
        }

        #endregion
    }
}
