/*
 * Sends a newly saved electronic fiscal document (a sales invoice, purchase invoice or sales
 * return) to DGII through DgiiBL, builds the consultation URL for its fiscal stamp, and writes the
 * track id, status, security code and URL back to the matching table. EnviarDocumentoDGIIAsync
 * drives the whole flow. It first skips non-electronic types and other save procedures, then reads
 * the document row and sends it. It reads the outcome from either the summary response or a
 * TrackId query, and hands off to SecuenciaFiscalHelper when that helper judges a rejected
 * sequence as used. Failures split three ways: a preventive validation error returns false, any
 * other error on a sales invoice with contingency mode on marks the sale CONTINGENCIA and enqueues
 * it, and every remaining error is wrapped and rethrown. The static helpers derive a six-character
 * security code from an XML-DSig SignatureValue, and a module initializer registers a default
 * IFiscalService factory.
 */
using IxteTro.DGII;
using IxteTro.DGII.ValidacionPreventiva;
using VelreFenDAL;
using VelreFenDAL.Interfaces;
using WelneRa.DGII.ConsultaResultado;
using WelneRa.DGII.Recepcion;
using DralaZo.Servicios.Fiscal;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Globalization;
using System.Linq;
using System.Security.Cryptography;
using System.Text;
using System.Threading.Tasks;
using System.Xml;
using UtilityTools.Extensions.StringExtensions;

namespace DralaZo.Servicios
{
    /// <summary>
    /// Implements IFiscalService on top of a single DataDB held in _db. The send method uses that
    /// instance for its table reads, the final UPDATE, DgiiBL, the environment lookup and the
    /// contingency queue.
    /// </summary>
    public class FiscalService : IFiscalService
    {
        /// <summary>
        /// Stays null when the parameterless constructor runs inside a designer process, so the
        /// service is not meant to send anything in that case.
        /// </summary>
        private readonly DataDB _db;

        /// <summary>
        /// Parameterless constructor for hosts that cannot inject a DataDB. It only opens the
        /// database connection when it is not running under a visual designer.
        /// </summary>
        public FiscalService()
        {
            // Upper-casing the process name lets the Contains checks below match regardless of the
            // casing the host reports.
            var processName = System.Diagnostics.Process.GetCurrentProcess().ProcessName.ToUpperInvariant();
            // Counts as designer if either the component license mode says design time or the
            // process name contains one of the two designer host names.
            bool isDesigner = LicenseManager.UsageMode == LicenseUsageMode.Designtime ||
                              processName.Contains("DEVENV") || processName.Contains("DESIGNTOOLSSERVER");
            
            // Outside the designer the instance comes from DataDB.GetInstance; inside it, _db is
            // left unset so designer hosts can construct the service without touching a database.
            if (!isDesigner)
            {
                // En runtime, usualmente se debe pasar la instancia inyectada, pero si no se maneja así:
                _db = DataDB.GetInstance("");
            }
        }

        /// <summary>
        /// Preferred constructor: a null db throws ArgumentNullException at once instead of failing
        /// later on the first query.
        /// </summary>
        public FiscalService(DataDB db)
        {
            _db = db ?? throw new ArgumentNullException(nameof(db));
        }

        /// <summary>
        /// Returns (Success, Mensaje) for the save procedure spGraba. idRegistrado is the saved row
        /// id (CXP_Id for purchases, Identificador_Id otherwise), and empresaId scopes every query
        /// and update.
        /// </summary>
        public async Task<(bool Success, string Mensaje)> EnviarDocumentoDGIIAsync(
            int idRegistrado,
            int tipoNCF,
            string spGraba,
            int empresaId)
        {
            bool registroExitoso = false;
            string mensajeRetorno = string.Empty;
            string encfDocumento = string.Empty;

            // Only these document type codes are sent. For example, tipoNCF 31 with
            // SP_VENTAS_GRABA_FACTURA continues, while tipoNCF 2 with the same procedure returns
            // at once.
            int[] tiposElectronicos = { 31, 32, 33, 34, 41, 43, 44, 45, 46, 47 };
            string[] spFacturadores = { "SP_VENTAS_GRABA_FACTURA", "SP_COMPRAS_GRABA_FACTURA", "SP_VENTAS_GRABA_DEVOLUCION" };

            // Array Contains uses exact string equality, so spGraba must match one of the three
            // names exactly, including case. That is also why the later substring checks each
            // select a single branch.
            if (!tiposElectronicos.Contains(tipoNCF) || !spFacturadores.Contains(spGraba))
            {
                // Reports success with an empty message, so callers treat saves that need no DGII
                // submission as finished.
                return (true, string.Empty);
            }

            try
            {
                encfDocumento = string.Empty;
                // Pre-reads the document's NCF into encfDocumento, and only for a positive id.
                // Both the rejection path and the generic failure path use it as the fallback
                // number when advancing the fiscal sequence.
                if (idRegistrado > 0)
                {
                    try
                    {
                        if (spGraba.Contains("SP_COMPRAS_GRABA_FACTURA"))
                        {
                            // Filters are passed as "And ..." clauses holding the id and company.
                            // A missing table, row or NCF column leaves encfDocumento empty.
                            DataTable dtEncfCompra = _db.GetAll("TCXP", 1, new List<string> { $"And CXP_Id = {idRegistrado}", $"And Empresa_Id = {empresaId}" });
                            if (dtEncfCompra != null && dtEncfCompra.Rows.Count > 0 && dtEncfCompra.Columns.Contains("NCF"))
                                encfDocumento = Convert.ToString(dtEncfCompra.Rows[0]["NCF"]).Trim();
                        }
                        else if (spGraba.Contains("SP_VENTAS_GRABA_FACTURA"))
                        {
                            DataTable dtEncfVenta = _db.GetAll("TVENTAS", 1, new List<string> { $"And Identificador_Id = {idRegistrado}", $"And Empresa_Id = {empresaId}" });
                            if (dtEncfVenta != null && dtEncfVenta.Rows.Count > 0 && dtEncfVenta.Columns.Contains("NCF"))
                                encfDocumento = Convert.ToString(dtEncfVenta.Rows[0]["NCF"]).Trim();
                        }
                        else if (spGraba.Contains("SP_VENTAS_GRABA_DEVOLUCION"))
                        {
                            DataTable dtEncfDevolucion = _db.GetAll("TVENTAS_DEVOLUCIONES", 1, new List<string> { $"And Identificador_Id = {idRegistrado}", $"And Empresa_Id = {empresaId}" });
                            if (dtEncfDevolucion != null && dtEncfDevolucion.Rows.Count > 0 && dtEncfDevolucion.Columns.Contains("NCF"))
                                encfDocumento = Convert.ToString(dtEncfDevolucion.Rows[0]["NCF"]).Trim();
                        }
                    }
                    catch
                    {
                        // Ignorar silenciosamente si hay error consultando el e-NCF (el fallback de avance usará la respuesta)
                    }
                }

                // One DgiiBL is bound to this document and the shared db; the same instance sends
                // the document and, later, queries its TrackId.
                var dgiiBL = new DgiiBL(idRegistrado, _db);
                RespuestaRecepcionDGII respuesta = null;
                string updateDGII = string.Empty;
                string urlConsultaTimbre = string.Empty;

                // Sales invoice branch: sends the document, then re-reads the row from VVENTAS to
                // collect the fields the fiscal stamp needs.
                if (spGraba.Contains("SP_VENTAS_GRABA_FACTURA"))
                {
                    respuesta = await dgiiBL.PreparaEnviaFacturaConsumoDGII();

                    var lstFiltros = new List<string>
                    {
                        $"And Identificador_Id = {idRegistrado}",
                        $"And Empresa_Id = {empresaId}"
                    };
                    // Reads the row after sending, so it reflects whatever the send step stored.
                    // The stamp fields below are only filled when both the response and this row
                    // exist.
                    DataTable dtDetalle = _db.GetAll("VVENTAS", contador: 1, lstFiltros);

                    // Extraer datos requeridos para el timbre
                    if (respuesta != null && dtDetalle != null && dtDetalle.Rows.Count > 0)
                    {
                        var row = dtDetalle.Rows[0];

                        // Dashes are removed so the RNC is digits only. For example, "12-345"
                        // becomes "12345".
                        string rncEmisor = dtDetalle.Columns.Contains("RNCEmisor") ? Convert.ToString(row["RNCEmisor"]).Replace("-", "").Trim() : "";
                        string rncComprador = dtDetalle.Columns.Contains("CedulaRNC") ? Convert.ToString(row["CedulaRNC"]).Replace("-", "").Trim() : "";
                        // This specific buyer value is blanked, so the stamp is generated with an
                        // empty buyer RNC.
                        if (rncComprador == "222222222") rncComprador = "";

                        string encfVenta = dtDetalle.Columns.Contains("NCF") ? Convert.ToString(row["NCF"]).Trim() : "";
                        string fechaEmision = "";
                        // The emission date is taken as a date only, formatted dd-MM-yyyy. A
                        // DBNull or missing column leaves it empty.
                        if (dtDetalle.Columns.Contains("Fecha") && row["Fecha"] != DBNull.Value)
                            fechaEmision = Convert.ToDateTime(row["Fecha"]).ToString("dd-MM-yyyy");

                        string montoTotal = "";
                        // The amount is rounded to two decimals with invariant culture, so 1234.5
                        // becomes "1234.50" and 1234.567 becomes "1234.57".
                        if (dtDetalle.Columns.Contains("Monto") && row["Monto"] != DBNull.Value)
                            montoTotal = Convert.ToDecimal(row["Monto"]).ToString("F2", System.Globalization.CultureInfo.InvariantCulture);

                        // Obtener la fecha de la firma (FechaHoraFirma). 
                        // Prioridad: el valor recibido en la respuesta del envío.
                        // Fallback: columnas físicas de la BD de Ventas.
                        string fechaHoraFirma = respuesta?.FechaHoraFirma ?? "";
                        // Signing time fallback order: the response value first, then
                        // Fecha_Adicionado, then Fecha, both formatted dd-MM-yyyy HH:mm:ss. If all
                        // three are missing, the field stays empty.
                        if (string.IsNullOrEmpty(fechaHoraFirma))
                        {
                            if (dtDetalle.Columns.Contains("Fecha_Adicionado") && row["Fecha_Adicionado"] != DBNull.Value)
                                fechaHoraFirma = Convert.ToDateTime(row["Fecha_Adicionado"]).ToString("dd-MM-yyyy HH:mm:ss");
                            else if (dtDetalle.Columns.Contains("Fecha") && row["Fecha"] != DBNull.Value)
                                fechaHoraFirma = Convert.ToDateTime(row["Fecha"]).ToString("dd-MM-yyyy HH:mm:ss");
                        }

                        // Usar siempre los primeros 6 caracteres del código de seguridad obtenido de DGII
                        string codigoSeguridad = respuesta?.CodigoSeguridad ?? "";
                        // Only the first six characters are kept. For example, "AbC123xyz" becomes
                        // "AbC123", while a code of four characters is left as it is.
                        if (codigoSeguridad.Length > 6) codigoSeguridad = codigoSeguridad.Substring(0, 6);

                        // A URL returned by the service takes precedence; a local URL is only
                        // generated when that is empty.
                        if (respuesta != null && !string.IsNullOrEmpty(respuesta.urlConsulta))
                        {
                            urlConsultaTimbre = respuesta.urlConsulta;
                        }
                        else
                        {
                            // Generar URL dinámica si no se recibió del microservicio
                            if (!string.IsNullOrEmpty(rncEmisor) && !string.IsNullOrEmpty(encfVenta) && !string.IsNullOrEmpty(codigoSeguridad))
                            {
                                // Parses the "F2" string back into a decimal, so the stamp gets
                                // the rounded value (1234.57 from 1234.567). An empty string
                                // yields 0.
                                decimal.TryParse(montoTotal, NumberStyles.Any, CultureInfo.InvariantCulture, out decimal montoFormateadoFinal);

                                // A failed parse yields 0, which is turned into a null TipoECF
                                // below.
                                int.TryParse(Convert.ToString(row["Tipo_NCF"]), out int tipoEcfParsed);

                                // The local stamp generator runs only when emitter RNC, e-NCF and
                                // security code are all present; otherwise urlConsultaTimbre stays
                                // empty.
                                ITimbreElectronicoService generadorTimbre = new TimbreElectronicoService();
                                var entradaTimbre = new DatosTimbreEntrada
                                {
                                    // Detectar ambiente real desde la empresa (no hardcodear prod)
                                    Ambiente = IxteTro.DGII.ServiciosDGII.ObtenerAmbientePorEmpresa(_db, empresaId).ToString(),
                                    RncEmisor = rncEmisor,
                                    RncComprador = rncComprador,
                                    Encf = encfVenta,
                                    MontoTotal = montoFormateadoFinal,
                                    CodigoSeguridad = codigoSeguridad,
                                    FechaEmision = fechaEmision, // La fecha de emision del documento
                                    FechaHoraFirma = fechaHoraFirma, // Fecha que se envía firmada a DGII
                                    TipoECF = tipoEcfParsed <= 0 ? (int?)null : tipoEcfParsed // Sin tipo si no es un comprobante fiscal válido
                                };

                                // The stamp's Url becomes the URL stored in Url_Consulta_Timbre by
                                // the UPDATE built later.
                                var timbreObj = generadorTimbre.GenerarTimbre(entradaTimbre);
                                urlConsultaTimbre = timbreObj.Url;
                            }
                        }
                    }

                    updateDGII = $@"UPDATE TVENTAS
                                    SET DGII_Track_Id = '{respuesta.TrackId?.Replace("'", "''")}'
                 	                    , DGII_Estado = '{respuesta.Mensaje?.Replace("'", "''")}'
                 	                    , DGII_CodigoSeguridadeCF = '{respuesta.CodigoSeguridad?.Replace("'", "''")}'
                                        , Url_Consulta_Timbre = '{urlConsultaTimbre.Replace("'", "''")}'
                                        , DGII_FechaFirmaDigital = GETDATE()
                                    WHERE Identificador_Id = {idRegistrado} 
                                    AND Empresa_Id = {empresaId}";
                }
                else if (spGraba.Contains("SP_COMPRAS_GRABA_FACTURA"))
                {
                    // Purchase branch: the same stamp steps as for sales, but the data comes from
                    // TCXP and the emitter RNC comes from the company record.
                    respuesta = await dgiiBL.PreparaEnviaFacturaCompraDGII();

                    var lstCXP = new List<string>
                    {
                        $"And CXP_Id = {idRegistrado}",
                        $"And Empresa_Id = {empresaId}"
                    };
                    // The TCXP row supplies the buyer, e-NCF, dates and amount for the purchase
                    // stamp.
                    DataTable dtCXPDetalle = _db.GetAll("TCXP", contador: 1, lstCXP);

                    // Extraer datos requeridos para el timbre de compras
                    if (respuesta != null && dtCXPDetalle != null && dtCXPDetalle.Rows.Count > 0)
                    {
                        // Obtener mi RNC local de TEMPRESAS (RNC del Emisor aplica a e-CF 41, 43, etc.)
                        var dtEmpresa = _db.GetAll("TEMPRESAS", 1, new List<string> { $"And Empresa_Id = {empresaId}" });
                        // The emitter RNC comes from TEMPRESAS.RNC for this company, with dashes
                        // removed; a missing row or column leaves it empty and blocks local URL
                        // generation.
                        string rncEmisor = dtEmpresa != null && dtEmpresa.Rows.Count > 0 && dtEmpresa.Columns.Contains("RNC")
                            ? Convert.ToString(dtEmpresa.Rows[0]["RNC"]).Replace("-", "").Trim()
                            : "";

                        var row = dtCXPDetalle.Rows[0];

                        // El RNC del comprador es el CedulaRNC del proveedor registrado en TCXP (En Compras, el proveedor es el comprador frente a la DGII)
                        string rncComprador = dtCXPDetalle.Columns.Contains("CedulaRNC") ? Convert.ToString(row["CedulaRNC"]).Replace("-", "").Trim() : "";
                        // Same buyer blanking as in the sales branch.
                        if (rncComprador == "222222222") rncComprador = "";

                        string encfCompra = dtCXPDetalle.Columns.Contains("NCF") ? Convert.ToString(row["NCF"]).Trim() : "";

                        string fechaEmisionCompra = "";
                        if (dtCXPDetalle.Columns.Contains("Fecha") && row["Fecha"] != DBNull.Value)
                            fechaEmisionCompra = Convert.ToDateTime(row["Fecha"]).ToString("dd-MM-yyyy");

                        string montoTotalCompra = "";
                        // Purchases read the amount from Total rather than Monto, with the same
                        // two-decimal invariant rounding.
                        if (dtCXPDetalle.Columns.Contains("Total") && row["Total"] != DBNull.Value)
                            montoTotalCompra = Convert.ToDecimal(row["Total"]).ToString("F2", System.Globalization.CultureInfo.InvariantCulture);

                        // Hora exacta firmada. Prioridad al valor recibido en la respuesta del envío
                        string fechaHoraFirmaCompra = respuesta?.FechaHoraFirma ?? "";
                        if (string.IsNullOrEmpty(fechaHoraFirmaCompra))
                        {
                            if (dtCXPDetalle.Columns.Contains("Fecha_Adicionado") && row["Fecha_Adicionado"] != DBNull.Value)
                                fechaHoraFirmaCompra = Convert.ToDateTime(row["Fecha_Adicionado"]).ToString("dd-MM-yyyy HH:mm:ss");
                            else if (dtCXPDetalle.Columns.Contains("Fecha") && row["Fecha"] != DBNull.Value)
                                fechaHoraFirmaCompra = Convert.ToDateTime(row["Fecha"]).ToString("dd-MM-yyyy HH:mm:ss");
                        }

                        // Código de seguridad recortado a 6 caracteres
                        string codigoSeguridadCompra = respuesta?.CodigoSeguridad ?? "";
                        // Same six-character truncation as in sales.
                        if (codigoSeguridadCompra.Length > 6) codigoSeguridadCompra = codigoSeguridadCompra.Substring(0, 6);

                        if (!string.IsNullOrEmpty(respuesta?.urlConsulta))
                        {
                            urlConsultaTimbre = respuesta.urlConsulta;
                        }
                        else
                        {
                            // Generar URL dinámica de consulta para Compras
                            if (!string.IsNullOrEmpty(rncEmisor) && !string.IsNullOrEmpty(encfCompra) && !string.IsNullOrEmpty(codigoSeguridadCompra))
                            {
                                // A failed parse or an empty amount gives 0 in the stamp input.
                                decimal.TryParse(montoTotalCompra, NumberStyles.Any, CultureInfo.InvariantCulture, out decimal montoFormateadoCompraFinal);

                                int.TryParse(Convert.ToString(row["Tipo_NCF"]), out int tipoEcfCompraParsed);

                                ITimbreElectronicoService generadorTimbreCompra = new TimbreElectronicoService();
                                var entradaTimbreCompra = new DatosTimbreEntrada
                                {
                                    Ambiente = IxteTro.DGII.ServiciosDGII.ObtenerAmbientePorEmpresa(_db, empresaId).ToString(),
                                    RncEmisor = rncEmisor,
                                    RncComprador = rncComprador,
                                    Encf = encfCompra,
                                    MontoTotal = montoFormateadoCompraFinal,
                                    CodigoSeguridad = codigoSeguridadCompra,
                                    FechaEmision = fechaEmisionCompra,
                                    FechaHoraFirma = fechaHoraFirmaCompra,
                                    TipoECF = tipoEcfCompraParsed <= 0 ? (int?)null : tipoEcfCompraParsed
                                };

                                // Only reached when all three required fields are non-empty;
                                // otherwise the URL stays empty.
                                var timbreObjCompras = generadorTimbreCompra.GenerarTimbre(entradaTimbreCompra);
                                urlConsultaTimbre = timbreObjCompras.Url;
                            }
                        }

                        // Quitar el parámetro vacío '&rnccomprador=' si es E43 o E47
                        int.TryParse(Convert.ToString(row["Tipo_NCF"]), out int tipoNcfRow);
                        // For types 43 and 47, whether taken from Tipo_NCF or from an E43/E47
                        // prefix on the e-NCF, the literal text "&rnccomprador=" is removed. For
                        // example, "...&rnccomprador=&encf=E430..." becomes "...&encf=E430...".
                        // This applies to both returned and generated URLs.
                        if (tipoNcfRow == 43 || tipoNcfRow == 47 || encfCompra.StartsWith("E43") || encfCompra.StartsWith("E47"))
                        {
                            if (!string.IsNullOrEmpty(urlConsultaTimbre))
                                urlConsultaTimbre = urlConsultaTimbre.Replace("&rnccomprador=", "");
                        }
                    }
                }
                else if (spGraba.Contains("SP_VENTAS_GRABA_DEVOLUCION"))
                {
                    // Sales return branch: the row comes from TVENTAS_DEVOLUCIONES and the emitter
                    // RNC from TEMPRESAS.
                    respuesta = await dgiiBL.PreparaEnviaNCDGII();

                    var lstFiltrosDev = new List<string>
                    {
                        $"And Identificador_Id = {idRegistrado}",
                        $"And Empresa_Id = {empresaId}"
                    };
                    DataTable dtDetalleDev = _db.GetAll("TVENTAS_DEVOLUCIONES", contador: 1, lstFiltrosDev);

                    if (respuesta != null && dtDetalleDev != null && dtDetalleDev.Rows.Count > 0)
                    {
                        var dtEmpresaDev = _db.GetAll("TEMPRESAS", 1, new List<string> { $"And Empresa_Id = {empresaId}" });
                        string rncEmisorDev = dtEmpresaDev != null && dtEmpresaDev.Rows.Count > 0 && dtEmpresaDev.Columns.Contains("RNC")
                            ? Convert.ToString(dtEmpresaDev.Rows[0]["RNC"]).Replace("-", "").Trim()
                            : "";

                        var rowDev = dtDetalleDev.Rows[0];
                        // The buyer RNC is digits only, and the same generic value is blanked as
                        // in the other branches.
                        string rncCompradorDev = dtDetalleDev.Columns.Contains("CedulaRNC") ? Convert.ToString(rowDev["CedulaRNC"]).Replace("-", "").Trim() : "";
                        if (rncCompradorDev == "222222222") rncCompradorDev = "";

                        string encfDev = dtDetalleDev.Columns.Contains("NCF") ? Convert.ToString(rowDev["NCF"]).Trim() : "";
                        // The emission date is dd-MM-yyyy, or empty when Fecha is missing or
                        // DBNull.
                        string fechaEmisionDev = dtDetalleDev.Columns.Contains("Fecha") && rowDev["Fecha"] != DBNull.Value ? Convert.ToDateTime(rowDev["Fecha"]).ToString("dd-MM-yyyy") : "";
                        decimal montoTotalDev = 0;
                        // Unlike the other branches, the return amount goes to the stamp
                        // unrounded; a missing Total leaves 0.
                        if (dtDetalleDev.Columns.Contains("Total") && rowDev["Total"] != DBNull.Value)
                            montoTotalDev = Convert.ToDecimal(rowDev["Total"]);

                        // Same signing time fallback as the other branches: response, then
                        // Fecha_Adicionado, then Fecha.
                        string fechaHoraFirmaDev = respuesta?.FechaHoraFirma ?? "";
                        if (string.IsNullOrEmpty(fechaHoraFirmaDev))
                        {
                            if (dtDetalleDev.Columns.Contains("Fecha_Adicionado") && rowDev["Fecha_Adicionado"] != DBNull.Value)
                                fechaHoraFirmaDev = Convert.ToDateTime(rowDev["Fecha_Adicionado"]).ToString("dd-MM-yyyy HH:mm:ss");
                            else if (dtDetalleDev.Columns.Contains("Fecha") && rowDev["Fecha"] != DBNull.Value)
                                fechaHoraFirmaDev = Convert.ToDateTime(rowDev["Fecha"]).ToString("dd-MM-yyyy HH:mm:ss");
                        }

                        string codigoSeguridadDev = respuesta?.CodigoSeguridad ?? "";
                        // Truncated to six characters, as for invoices.
                        if (codigoSeguridadDev.Length > 6) codigoSeguridadDev = codigoSeguridadDev.Substring(0, 6);

                        if (!string.IsNullOrEmpty(respuesta?.urlConsulta))
                        {
                            urlConsultaTimbre = respuesta.urlConsulta;
                        }
                        else
                        {
                            if (!string.IsNullOrEmpty(rncEmisorDev) && !string.IsNullOrEmpty(encfDev) && !string.IsNullOrEmpty(codigoSeguridadDev))
                            {
                                // TipoNCF is tried first. If it yields 0 (empty or unparsable),
                                // Tipo_NCF is tried when that column exists.
                                int.TryParse(Convert.ToString(rowDev["TipoNCF"]), out int tipoEcfDev);
                                // Intentar Tipo_NCF si TipoNCF no trajo valor en SP de TVENTAS_DEVOLUCIONES
                                if (tipoEcfDev == 0 && dtDetalleDev.Columns.Contains("Tipo_NCF"))
                                    int.TryParse(Convert.ToString(rowDev["Tipo_NCF"]), out tipoEcfDev);

                                // TipoECF defaults to 34 when neither column gives a positive
                                // number. For example, 0 becomes 34 and 44 stays 44.
                                ITimbreElectronicoService generadorTimbreDev = new TimbreElectronicoService();
                                var entradaTimbreDev = new DatosTimbreEntrada
                                {
                                    Ambiente = IxteTro.DGII.ServiciosDGII.ObtenerAmbientePorEmpresa(_db, empresaId).ToString(),
                                    RncEmisor = rncEmisorDev,
                                    RncComprador = rncCompradorDev,
                                    Encf = encfDev,
                                    MontoTotal = montoTotalDev,
                                    CodigoSeguridad = codigoSeguridadDev,
                                    FechaEmision = fechaEmisionDev,
                                    FechaHoraFirma = fechaHoraFirmaDev,
                                    TipoECF = tipoEcfDev > 0 ? tipoEcfDev : (int?)34
                                };

                                // Same as the other branches: the generated Url fills
                                // urlConsultaTimbre only in this fallback.
                                var timbreObjDev = generadorTimbreDev.GenerarTimbre(entradaTimbreDev);
                                urlConsultaTimbre = timbreObjDev.Url;
                            }
                        }
                    }
                }

                // Holds the short status label written to DGII_Estado, kept separate from
                // mensajeRetorno, which can grow into a multi-line message.
                string encfRespuesta = string.Empty;

                // A summary code in the response is read directly. Without one, a non-empty
                // TrackId triggers a status query instead. With neither, the method returns
                // (false, "").
                if (respuesta?.RespuestaResumen != null)
                {
                    EstadoCF estado = respuesta.RespuestaResumen.Codigo;

                    // A code that no case matches leaves registroExitoso false and mensajeRetorno
                    // empty.
                    switch (estado)
                    {
                        case EstadoCF.Aceptado:
                            {
                                mensajeRetorno = "Aceptado";
                                encfRespuesta = "Aceptado";
                                registroExitoso = true;
                                break;
                            }

                        // Pending processing still counts as a successful registration.
                        case EstadoCF.EnProceso:
                            {
                                mensajeRetorno = "En Proceso";
                                encfRespuesta = "En Proceso";
                                registroExitoso = true;
                                break;
                            }

                        // Success with the DGII messages appended, one "Codigo - Valor" per line.
                        // For example, messages (1,"X") and (2,"Y") give "Aceptado Condicional\n1
                        // - X\n2 - Y".
                        case EstadoCF.AceptadoCondicional:
                            {
                                mensajeRetorno = "Aceptado Condicional";
                                encfRespuesta = "Aceptado Condicional";

                                if (respuesta.RespuestaResumen.Mensajes != null)
                                {
                                    mensajeRetorno += "\n" + string.Join("\n", respuesta.RespuestaResumen.Mensajes.Select(m => $"{m.Codigo} - {m.Valor}"));
                                }

                                registroExitoso = true;
                                break;
                            }

                        // A rejection is a failure. The sequence check below can still advance the
                        // local NCF sequence and append its notice to the message.
                        case EstadoCF.Rechazado:
                            {
                                mensajeRetorno = $"La factura no fue registrada correctamente en la DGII.\nRechazado";
                                encfRespuesta = "Rechazado";

                                if (respuesta.RespuestaResumen.Mensajes != null)
                                {
                                    mensajeRetorno += "\n" + string.Join("\n", respuesta.RespuestaResumen.Mensajes.Select(m => $"{m.Codigo} - {m.Valor}"));
                                }

                                var _ = respuesta.RespuestaResumen.SecuenciaUtilizada;
                                registroExitoso = false;

                                // Messages are projected to (code, text) tuples for the helper; a
                                // null list stays null.
                                var mensajesDgii = respuesta.RespuestaResumen.Mensajes?.Select(m => (Convert.ToString(m.Codigo), m.Valor));

                                // The helper decides from the SecuenciaUtilizada flag, the DGII
                                // messages and the composed text whether the number was consumed.
                                if (SecuenciaFiscalHelper.EsSecuenciaUtilizadaPorDgii(respuesta.RespuestaResumen.SecuenciaUtilizada, mensajesDgii, mensajeRetorno))
                                {
                                    // The e-NCF returned by DGII is preferred, and the value
                                    // pre-read from the table is the fallback.
                                    string ncfFinal = !string.IsNullOrEmpty(respuesta.RespuestaResumen.Encf) ? respuesta.RespuestaResumen.Encf : encfDocumento;
                                    // secuenciaUtilizadaDirecta is true here because the decision
                                    // came from a DGII answer rather than from an exception.
                                    var resultado = AvanzarSecuenciaSiFueUtilizada(_db, tipoNCF, ncfFinal, mensajeRetorno, empresaId, spGraba, idRegistrado, secuenciaUtilizadaDirecta: true);
                                    if (resultado.Avanzado)
                                    {
                                        mensajeRetorno += resultado.MensajeAviso;
                                    }
                                }
                                break;
                            }

                        case EstadoCF.NoEncontrado:
                            {
                                mensajeRetorno = "No Encontrado";
                                encfRespuesta = "No Encontrado";

                                if (respuesta.RespuestaResumen.Mensajes != null)
                                {
                                    mensajeRetorno += "\n" + string.Join("\n", respuesta.RespuestaResumen.Mensajes.Select(m => $"{m.Codigo} - {m.Valor}"));
                                }

                                registroExitoso = false;
                                break;
                            }
                    }
                }
                else if (respuesta != null && !respuesta.TrackId.IsNullOrEmpty())
                {
                    // Asks DGII for the state of the submission identified by TrackId; its Estado
                    // text drives the outcome.
                    var resultadoConsulta = await dgiiBL.ConsultaTrackID(respuesta.TrackId);

                    if (resultadoConsulta != null)
                    {
                        mensajeRetorno = resultadoConsulta.Estado;
                        encfRespuesta = resultadoConsulta.Estado;

                        var _ = resultadoConsulta.SecuenciaUtilizada;

                        if (resultadoConsulta.Mensajes != null)
                        {
                            mensajeRetorno += "\n" + string.Join("\n", resultadoConsulta.Mensajes.Select(m => $"{m.Codigo} - {m.Valor}"));
                        }

                        // Case-insensitive comparison, so "rechazado" is treated the same as
                        // "Rechazado".
                        if (string.Equals(resultadoConsulta.Estado, "Rechazado", StringComparison.OrdinalIgnoreCase))
                        {
                            mensajeRetorno = $"La factura no fue registrada correctamente en la DGII.\n{mensajeRetorno}";
                            registroExitoso = false;

                            var mensajesDgii = resultadoConsulta.Mensajes?.Select(m => (Convert.ToString(m.Codigo), m.Valor));

                            // Same sequence-advance logic as the summary rejection case, but with
                            // data from the TrackId query.
                            if (SecuenciaFiscalHelper.EsSecuenciaUtilizadaPorDgii(resultadoConsulta.SecuenciaUtilizada, mensajesDgii, mensajeRetorno))
                            {
                                string ncfFinal = !string.IsNullOrEmpty(resultadoConsulta.Encf) ? resultadoConsulta.Encf : encfDocumento;
                                var resultado = AvanzarSecuenciaSiFueUtilizada(_db, tipoNCF, ncfFinal, mensajeRetorno, empresaId, spGraba, idRegistrado, secuenciaUtilizadaDirecta: true);
                                if (resultado.Avanzado)
                                {
                                    mensajeRetorno += resultado.MensajeAviso;
                                }
                            }
                        }
                        else if (string.Equals(resultadoConsulta.Estado, "Error", StringComparison.OrdinalIgnoreCase))
                        {
                            // An "Error" state is a failure with a prefixed message; no sequence
                            // advance is tried.
                            mensajeRetorno = $"Error en procesamiento DGII:\n{mensajeRetorno}";
                            registroExitoso = false;
                        }
                        else
                        {
                            // Any other state string, such as an acceptance or a pending state,
                            // counts as success.
                            registroExitoso = true;
                        }
                    }
                    else
                    {
                        // With no query result, the send's own message is used, or a text
                        // containing the TrackId; the status is recorded as pending.
                        mensajeRetorno = respuesta.Mensaje ?? $"Enviado a DGII (TrackId: {respuesta.TrackId})";
                        encfRespuesta = "En Proceso";
                        registroExitoso = true;
                    }
                }

                // Builds the final UPDATE for the table that matches spGraba. It needs a non-null
                // response, so nothing is written when the send returned null.
                if (spGraba.Contains("SP_VENTAS_GRABA_FACTURA") && respuesta != null)
                {
                    // DGII_Estado gets the short label when one was set; otherwise it gets
                    // mensajeRetorno. For example, a rejection stores "Rechazado" instead of the
                    // multi-line text.
                    string estadoFinal = !string.IsNullOrEmpty(encfRespuesta) ? encfRespuesta : mensajeRetorno;
                    // Single quotes are doubled inside the literals. A null TrackId or code
                    // interpolates as an empty string, and DGII_FechaFirmaDigital is set to the
                    // server time.
                    updateDGII = $@"UPDATE TVENTAS
                                    SET DGII_Track_Id = '{respuesta.TrackId?.Replace("'", "''")}'
                 	                    , DGII_Estado = '{estadoFinal.Replace("'", "''")}'
                 	                    , DGII_CodigoSeguridadeCF = '{respuesta.CodigoSeguridad?.Replace("'", "''")}'
                                        , Url_Consulta_Timbre = '{urlConsultaTimbre.Replace("'", "''")}'
                                        , DGII_FechaFirmaDigital = GETDATE()
                                    WHERE Identificador_Id = {idRegistrado} 
                                    AND Empresa_Id = {empresaId}";
                }
                else if (spGraba.Contains("SP_COMPRAS_GRABA_FACTURA") && respuesta != null)
                {
                    string estadoFinal = !string.IsNullOrEmpty(encfRespuesta) ? encfRespuesta : mensajeRetorno;
                    // Same fields as for sales, written to TCXP by CXP_Id.
                    updateDGII = $@"UPDATE TCXP
                                    SET DGII_Track_Id = '{respuesta.TrackId?.Replace("'", "''")}'
                                        , DGII_Estado = '{estadoFinal.Replace("'", "''")}'
                                        , DGII_CodigoSeguridadeCF = '{respuesta.CodigoSeguridad?.Replace("'", "''")}'
                                        , Url_Consulta_Timbre = '{urlConsultaTimbre.Replace("'", "''")}'
                                        , DGII_FechaFirmaDigital = GETDATE()
                                    WHERE CXP_Id = {idRegistrado} 
                                    AND Empresa_Id = {empresaId}";
                }
                else if (spGraba.Contains("SP_VENTAS_GRABA_DEVOLUCION") && respuesta != null)
                {
                    string estadoFinal = !string.IsNullOrEmpty(encfRespuesta) ? encfRespuesta : mensajeRetorno;
                    // Same fields written to TVENTAS_DEVOLUCIONES by Identificador_Id.
                    updateDGII = $@"UPDATE TVENTAS_DEVOLUCIONES
                                    SET DGII_Track_Id = '{respuesta.TrackId?.Replace("'", "''")}'
                                        , DGII_Estado = '{estadoFinal.Replace("'", "''")}'
                                        , DGII_CodigoSeguridadeCF = '{respuesta.CodigoSeguridad?.Replace("'", "''")}'
                                        , Url_Consulta_Timbre = '{urlConsultaTimbre.Replace("'", "''")}'
                                        , DGII_FechaFirmaDigital = GETDATE()
                                    WHERE Identificador_Id = {idRegistrado} 
                                    AND Empresa_Id = {empresaId}";
                }

                // The write happens after the status has been read, so the stored state matches
                // the returned message.
                if (!string.IsNullOrEmpty(updateDGII))
                    _db.EjecutarSQL(updateDGII);
            }
            catch (DgiiValidationException exValidacionPreventiva)
            {
                // Validación preventiva e-CF falló: NO enviar ni encolar a contingencia.
                VelreFenDAL.Logging.ERPLogger.LogWarning(
                    "Validación preventiva e-CF bloqueó la emisión DGII: " + exValidacionPreventiva.Message,
                    "FiscalService.ValidacionPreventiva(Empresa:" + empresaId + ")");
                // A preventive validation failure returns false without contingency handling or a
                // sequence advance.
                return (false, "VALIDACION PREVENTIVA E-CF RECHAZADA:\n" + exValidacionPreventiva.Message);
            }
            catch (Exception ex)
            {
                // ====== CONTINGENCIA AUTOMÁTICA ======
                // Si el envío falló y el modo contingencia no está deshabilitado, NO retornamos
                // error: la factura queda emitida en contingencia y se encola para
                // sincronización posterior.
                string modoContingencia = _db.GetValorVariable("DGII_MODO_CONTINGENCIA", empresaId);
                // Contingency is on unless the trimmed variable is "0", "FALSE" or "NO"
                // (case-insensitive). A null or blank value, "1" or "SI" enables it; " no "
                // disables it.
                bool contingenciaHabilitada = string.IsNullOrWhiteSpace(modoContingencia)
                                              || (modoContingencia.Trim() != "0"
                                              && !modoContingencia.Trim().Equals("FALSE", StringComparison.OrdinalIgnoreCase)
                                              && !modoContingencia.Trim().Equals("NO", StringComparison.OrdinalIgnoreCase));

                // Only sales invoices fall back to contingency; purchases and returns continue to
                // the rethrow path below.
                if (contingenciaHabilitada && spGraba.Contains("SP_VENTAS_GRABA_FACTURA"))
                {
                    // CAPTURAR DATOS PARA TIMBRE: Esto asegura que aunque la factura sea en contingencia,
                    // tenga el código QR del timbre fiscal generado localmente y se muestre en el RIDE / Impresión
                    string urlTimbreCont = "";
                    string codigoSeguridadCont = "";
                    try
                    {
                        var lstFiltrosCont = new List<string>
                        {
                            $"And Identificador_Id = {idRegistrado}",
                            $"And Empresa_Id = {empresaId}"
                        };
                        // Re-reads the sale so a stamp URL can be stored even though DGII did not
                        // accept the document.
                        DataTable dtContDetalle = _db.GetAll("VVENTAS", contador: 1, lstFiltrosCont);

                        if (dtContDetalle != null && dtContDetalle.Rows.Count > 0)
                        {
                            var rowCont = dtContDetalle.Rows[0];

                            string rncEmisorCont = dtContDetalle.Columns.Contains("RNCEmisor") ? Convert.ToString(rowCont["RNCEmisor"]).Replace("-", "").Trim() : "";
                            string rncCompradorCont = dtContDetalle.Columns.Contains("CedulaRNC") ? Convert.ToString(rowCont["CedulaRNC"]).Replace("-", "").Trim() : "";
                            if (rncCompradorCont == "222222222") rncCompradorCont = "";

                            string encfVentaCont = dtContDetalle.Columns.Contains("NCF") ? Convert.ToString(rowCont["NCF"]).Trim() : "";

                            // A missing Fecha uses today's date, so the stamp always has an
                            // emission date.
                            string fechaEmisionCont = dtContDetalle.Columns.Contains("Fecha") && rowCont["Fecha"] != DBNull.Value
                                ? Convert.ToDateTime(rowCont["Fecha"]).ToString("dd-MM-yyyy")
                                : DateTime.Now.ToString("dd-MM-yyyy");

                            decimal montoTotalCont = 0;
                            if (dtContDetalle.Columns.Contains("Monto") && rowCont["Monto"] != DBNull.Value)
                            {
                                // A failed parse leaves the amount at 0.
                                decimal.TryParse(Convert.ToString(rowCont["Monto"]), NumberStyles.Any, CultureInfo.InvariantCulture, out montoTotalCont);
                            }

                            // The signing time for contingency is the current local time.
                            string fechaHoraFirmaCont = DateTime.Now.ToString("dd-MM-yyyy HH:mm:ss");

                            // Obtener código de seguridad existente en BD (si el microservicio alcanzó a responder antes de caer, no lo sobrescribimos)
                            if (dtContDetalle.Columns.Contains("DGII_CodigoSeguridadeCF") && rowCont["DGII_CodigoSeguridadeCF"] != DBNull.Value)
                            {
                                // A security code already stored on the row is kept in preference
                                // to deriving a new one.
                                codigoSeguridadCont = Convert.ToString(rowCont["DGII_CodigoSeguridadeCF"]).Trim();
                            }

                            // Extraer código de seguridad del XML firmado si no venía en BD.
                            if (string.IsNullOrEmpty(codigoSeguridadCont) && dtContDetalle.Columns.Contains("DGII_XML") && rowCont["DGII_XML"] != DBNull.Value)
                            {
                                // Next source: the first six characters of the SignatureValue in
                                // the stored signed XML.
                                codigoSeguridadCont = ExtraerCodigoSeguridadDeXmlFirmado(Convert.ToString(rowCont["DGII_XML"]));
                            }
                            // Last resort: a code computed locally from the document values.
                            if (string.IsNullOrEmpty(codigoSeguridadCont))
                            {
                                // último recurso (XML inaccesible): determinístico local sobre los valores del e-CF
                                using (var sha = SHA256.Create())
                                {
                                    // SHA-256 of emitter RNC, e-NCF, amount and date joined
                                    // without separators, as uppercase hex with dashes removed,
                                    // keeping the first six characters. The same inputs give the
                                    // same code on every run.
                                    codigoSeguridadCont = BitConverter.ToString(sha.ComputeHash(Encoding.UTF8.GetBytes($"{rncEmisorCont}{encfVentaCont}{montoTotalCont}{fechaEmisionCont}"))).Replace("-", "").Substring(0, 6);
                                }
                            }

                            // An unparsable type gives 0, which becomes a null TipoECF.
                            int.TryParse(Convert.ToString(rowCont["Tipo_NCF"]), out int contTipoECF);

                            ITimbreElectronicoService generadorTimbreCont = new TimbreElectronicoService();
                            var entradaTimbreCont = new DatosTimbreEntrada
                            {
                                Ambiente = IxteTro.DGII.ServiciosDGII.ObtenerAmbientePorEmpresa(_db, empresaId).ToString(),
                                RncEmisor = rncEmisorCont,
                                RncComprador = rncCompradorCont,
                                Encf = encfVentaCont,
                                MontoTotal = montoTotalCont,
                                CodigoSeguridad = codigoSeguridadCont,
                                FechaEmision = fechaEmisionCont,
                                FechaHoraFirma = fechaHoraFirmaCont,
                                TipoECF = contTipoECF <= 0 ? (int?)null : contTipoECF
                            };

                            var timbreObjCont = generadorTimbreCont.GenerarTimbre(entradaTimbreCont);
                            // A null stamp or URL leaves an empty string.
                            urlTimbreCont = timbreObjCont?.Url ?? "";
                        }

                        // Escapar comillas simples para evitar que cadenas de inyección rompan el script SQL
                        string urlTimbreDBCont = (urlTimbreCont ?? "").Replace("'", "''");
                        string codSegDBCont = (codigoSeguridadCont ?? "").Replace("'", "''");

                        // The CASE and ISNULL expressions fill the code, URL and signing time only
                        // when empty, so values saved by a partial earlier response survive.
                        // DGII_EsRenviado is reset to 0.
                        string updateContingencia = $@"UPDATE TVENTAS
                                                       SET DGII_Estado = 'CONTINGENCIA',
                                                           DGII_EsRenviado = 0,
                                                           DGII_CodigoSeguridadeCF = CASE WHEN ISNULL(DGII_CodigoSeguridadeCF, '') = '' THEN '{codSegDBCont}' ELSE DGII_CodigoSeguridadeCF END,
                                                           Url_Consulta_Timbre = CASE WHEN ISNULL(Url_Consulta_Timbre, '') = '' THEN '{urlTimbreDBCont}' ELSE Url_Consulta_Timbre END,
                                                           DGII_FechaFirmaDigital = ISNULL(DGII_FechaFirmaDigital, GETDATE())
                                                       WHERE Identificador_Id = {idRegistrado}
                                                         AND Empresa_Id = {empresaId}";
                        // The row is updated before it is queued. If this statement throws, the
                        // enqueue is skipped and control goes to the logging catch.
                        _db.EjecutarSQL(updateContingencia);

                        // Encolar para reenvío automático posterior al servicio del microservicio.
                        DgiiBL.EncolarFacturaContingencia(_db, idRegistrado, empresaId, ex.Message);
                    }
                    catch (Exception exCont)
                    {
                        // The error is only logged; the method still returns the contingency
                        // notice below.
                        VelreFenDAL.Logging.ERPLogger.LogError(exCont, "FiscalService.Contingencia", "", empresaId);
                    }

                    // Builds the notice text and appends the inner exception message unless it is
                    // already part of it. For example, "A" with inner "B" gives "A\n(B)".
                    string avisoIndependiente = ex.Message;
                    if (ex.InnerException != null && !string.IsNullOrEmpty(ex.InnerException.Message)
                        && !avisoIndependiente.Contains(ex.InnerException.Message))
                    {
                        avisoIndependiente += "\n(" + ex.InnerException.Message + ")";
                    }
                    // Normalizar el mensaje cuando se trata de un error de conexión
                    // o de autenticación con el servicio.
                    if (!avisoIndependiente.Contains("[NOTA_PARAMETRO:"))
                    {
                        // Connection or authentication errors are rewritten by ServiciosDGII using
                        // the configured API URL and timeout. Text that already carries the
                        // [NOTA_PARAMETRO: marker is left as it is.
                        if (IxteTro.DGII.ServiciosDGII.EsErrorConexion(avisoIndependiente)
                            || IxteTro.DGII.ServiciosDGII.EsErrorAutenticacion(avisoIndependiente))
                        {
                            // Both variables are read with 0 as the last argument rather than
                            // empresaId, with the given defaults when unset.
                            string urlApiP = _db.GetValorVariableAsString("DGII_API_URL", "https://localhost:7246", 0);
                            int timeoutP = _db.GetValorVariableAsInt("DGII_TIMEOUT_MS", 3000, 0);
                            avisoIndependiente = IxteTro.DGII.ServiciosDGII.FormatearMensajeErrorServicio(avisoIndependiente, urlApiP, timeoutP);
                        }
                    }

                    // Reported as success, so the caller keeps the sale while showing the
                    // contingency notice.
                    return (
                        true,
                        "AVISO: La factura fue emitida en modalidad CONTINGENCIA (offline / caída de enlace DGII).\n\n" +
                        "Motivo del error de comunicación:\n" + avisoIndependiente + "\n\n" +
                        "Quedó registrada en cola de contingencia para sincronización posterior.");
                }

                string errorFinal = ex.Message;

                // Non-contingency failure: secuenciaUtilizadaDirecta is false and the pre-read
                // encfDocumento is used, so the helper has to infer from the exception text
                // whether the number was consumed.
                var resultAvanzado = AvanzarSecuenciaSiFueUtilizada(_db, tipoNCF, encfDocumento, ex.Message, empresaId, spGraba, idRegistrado, secuenciaUtilizadaDirecta: false);
                if (resultAvanzado.Avanzado)
                {
                    errorFinal += resultAvanzado.MensajeAviso;
                }

                // Formatear conectividad/JWT cuando el flujo clásico
                // (sin contingencia) recibe un error del microservicio.
                if (!errorFinal.Contains("[NOTA_PARAMETRO:"))
                {
                    // Same connection and authentication rewriting as in the contingency notice.
                    if (IxteTro.DGII.ServiciosDGII.EsErrorConexion(errorFinal)
                        || IxteTro.DGII.ServiciosDGII.EsErrorAutenticacion(errorFinal))
                    {
                        string urlApi = _db.GetValorVariableAsString("DGII_API_URL", "https://localhost:7246", 0);
                        int timeout = _db.GetValorVariableAsInt("DGII_TIMEOUT_MS", 3000, 0);
                        errorFinal = IxteTro.DGII.ServiciosDGII.FormatearMensajeErrorServicio(errorFinal, urlApi, timeout);
                    }
                }

                // Wraps the error with the original exception as InnerException, so callers get
                // both the composed text and the stack of the cause.
                throw new Exception("Error en comunicación o procesamiento fiscal DGII:\n" + errorFinal, ex);
            }

            // Reached only without an exception; it returns the state set by the status
            // interpretation.
            return (registroExitoso, mensajeRetorno);
        }

        /// <summary>
        /// Extrae el SignatureValue (firma digital) del XML firmado y retorna sus
        /// primeros 6 caracteres como "Código de Seguridad" (e-CF DGII).
        /// Devuelve vacío si el XML no está disponible o no tiene firma (operación nula).
        /// </summary>
        public static string ExtraerCodigoSeguridadDeXmlFirmado(string xmlFirmado)
        {
            // Null, empty or whitespace input returns empty without trying to parse.
            if (string.IsNullOrWhiteSpace(xmlFirmado))
                return string.Empty;
            try
            {
                var doc = new XmlDocument();
                // Parse errors fall to the catch below and yield an empty string.
                doc.LoadXml(xmlFirmado);
                return ExtraerCodigoSeguridadDeXmlFirmado(doc);
            }
            catch
            {
                return string.Empty; // XML inválido / inaccesible: operación nula
            }
        }

        /// <summary>
        /// Sobrecarga que trabaja sobre un XmlDocument ya cargado que contiene la firma digital.
        /// </summary>
        public static string ExtraerCodigoSeguridadDeXmlFirmado(XmlDocument xmlDocFirmado)
        {
            // Reads the signature value and keeps six characters of it; any failure while doing so
            // returns an empty string.
            if (xmlDocFirmado == null) return string.Empty;
            try
            {
                XmlNamespaceManager ns = new XmlNamespaceManager(xmlDocFirmado.NameTable);
                // Binds the ds prefix to the XML-DSig namespace so the first XPath matches a
                // standard signature.
                ns.AddNamespace("ds", "http://www.w3.org/2000/09/xmldsig#");
                // Falls back to a match by local name, so a SignatureValue under a different
                // prefix or namespace is also found.
                XmlNode sigNode = xmlDocFirmado.SelectSingleNode("//ds:SignatureValue", ns)
                                  ?? xmlDocFirmado.SelectSingleNode("//*[local-name()='SignatureValue']");
                if (sigNode == null || string.IsNullOrWhiteSpace(sigNode.InnerText))
                    return string.Empty;
                // Removes CR, LF and spaces from the base64 text. For example, "Ab3 d\nEf9"
                // becomes "Ab3dEf9", which is cut to "Ab3dEf"; a value shorter than six characters
                // is returned whole.
                string b64 = sigNode.InnerText.Trim().Replace("\r", "").Replace("\n", "").Replace(" ", "");
                return b64.Length >= 6 ? b64.Substring(0, 6) : b64;
            }
            catch
            {
                return string.Empty;
            }
        }

        /// <summary>
        /// Static pass-through with the same parameters and result tuple, so callers can reach the
        /// sequence-advance logic through FiscalService.
        /// </summary>
        public static (bool Avanzado, string Detalle, string MensajeAviso) AvanzarSecuenciaSiFueUtilizada(
            DataDB db,
            int tipoNCF,
            string encfEnviado,
            string respuestaOError,
            int empresaId,
            string spGraba = null,
            int idRegistrado = 0,
            bool secuenciaUtilizadaDirecta = false)
        {
            return SecuenciaFiscalHelper.AvanzarSecuenciaSiFueUtilizada(
                db, tipoNCF, encfEnviado, respuestaOError, empresaId, spGraba, idRegistrado, secuenciaUtilizadaDirecta);
        }

        /// <summary>
        /// Registra la fábrica por defecto de IFiscalService cuando se carga este módulo.
        /// </summary>
        [System.Runtime.CompilerServices.ModuleInitializer]
        internal static void RegisterDefaultFiscalServiceFactory()
        {
            // Sets the factory only when none is registered yet, so an earlier registration is not
            // overwritten.
            if (IxteTro.AdministracionEmpresas.EmpresaBillingBLL.DefaultFiscalServiceFactory == null)
            {
                // The factory returns a FiscalService for a DataDB argument and null for any other
                // db object.
                IxteTro.AdministracionEmpresas.EmpresaBillingBLL.DefaultFiscalServiceFactory =
                    db => db is VelreFenDAL.DataDB dataDb ? new DralaZo.Servicios.FiscalService(dataDb) : (IFiscalService)null;
            }
        }
    }
}
