/*
 * Reads commercial-approval rows from an Excel sheet into ItemAprobacionComercialDGII objects and
 * builds an ACECF from each one. Each ACECF can be saved as XML, serialized as a JSON payload, or
 * sent through ServiciosDGII. The usual order is CargarExcel, then EnviarItemAsync or one of the
 * export methods per item, then ExportarResultadosCsv. EnviarItemAsync writes its outcome back
 * onto the item (EstadoEnvio, MensajeRespuesta, FechaEnvio) and also returns it, so the CSV export
 * reflects every send made before it runs. The only shared state is the DataDB instance, used both
 * to look up the company RNC and to create ServiciosDGII.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;
using System.Text.Json;
using System.Threading.Tasks;
using System.Xml;
using ClosedXML.Excel;
using IxteTro.DGII;
using VelreFenDAL;
using WelneRa.DGII.AprobacionComercial;
using WelneRa.DGII.Types;
using UtilityTools.Extensions.ObjectExtensions;

namespace DralaZo.Servicios.Fiscal
{
    /// <summary>
    /// One spreadsheet row for a commercial approval, plus tracking fields that EnviarItemAsync
    /// overwrites after each send attempt.
    /// </summary>
    public class ItemAprobacionComercialDGII
    {
        /// <summary>
        /// A 1-based sequence set by CargarExcel in the order rows are accepted; rows that are
        /// skipped use up no number.
        /// </summary>
        public int Numero { get; set; }
        public string Version { get; set; } = "1.0";
        public string RNCEmisor { get; set; }
        public string ENCF { get; set; }
        public string FechaEmision { get; set; }
        public decimal MontoTotal { get; set; }
        /// <summary>
        /// May be empty; ConstruirACECF then uses the RNC of the company record instead.
        /// </summary>
        public string RNCComprador { get; set; }
        
        /// <summary>
        /// Codigo interno: 1 = Aceptado, 2 = Rechazado
        /// </summary>
        public int Estado { get; set; } = 1;

        /// <summary>
        /// Descripcion en texto del estado
        /// </summary>
        public string EstadoDescripcion
        {
            get
            {
                // Codes other than 1 and 2 show as the bare number, e.g. 3 gives "3".
                return Estado == 1 ? "1 - Aceptado" : (Estado == 2 ? "2 - Rechazado" : Estado.ToString());
            }
        }

        /// <summary>
        /// Placeholder text is cleared to null by CargarExcel, and ConstruirACECF sends this value
        /// only when Estado is 2.
        /// </summary>
        public string DetalleMotivoRechazo { get; set; }
        /// <summary>
        /// CargarExcel fills this with the current time when the column is missing or the cell is
        /// empty; ConstruirACECF does the same if it is still blank.
        /// </summary>
        public string FechaHoraAprobacionComercial { get; set; }

        // Campos de seguimiento en ejecucion
        public string EstadoEnvio { get; set; } = "Pendiente";
        public string MensajeRespuesta { get; set; }
        /// <summary>
        /// Stays null until a send attempt, whatever its outcome; the CSV export then writes an
        /// empty quoted field.
        /// </summary>
        public DateTime? FechaEnvio { get; set; }
    }

    /// <summary>
    /// Outcome of one send; StatusCode is set to 500 when an exception was caught, and Respuesta is
    /// null in that case.
    /// </summary>
    public class ResultadoEnvioAprobacionComercial
    {
        public bool Exito { get; set; }
        public string Estado { get; set; }
        public string Mensaje { get; set; }
        public int StatusCode { get; set; }
        public RespuestaAprobacionComercial Respuesta { get; set; }
    }

    public class SetPruebasAprobacionComercialService
    {
        private readonly DataDB _db;

        /// <summary>
        /// A null db falls back to DataDB.GetInstance(""), so the constructor needs no arguments.
        /// </summary>
        public SetPruebasAprobacionComercialService(DataDB db = null)
        {
            _db = db ?? DataDB.GetInstance("");
        }

        /// <summary>
        /// A non-positive empresaId means the company of the DataDB instance; a new ServiciosDGII
        /// is created on each call.
        /// </summary>
        private ServiciosDGII ObtenerServiciosDGII(int empresaId)
        {
            int id = empresaId > 0 ? empresaId : _db.EMPRESA_ID;
            return new ServiciosDGII(_db, id);
        }

        #region 1 y 2. Carga y Mapeo del Excel

        /// <summary>
        /// Returns one item per data row that has an eNCF, and throws if the path is blank, the
        /// file is missing, the required headers are absent, or no row qualifies.
        /// </summary>
        public List<ItemAprobacionComercialDGII> CargarExcel(string rutaArchivo)
        {
            if (string.IsNullOrWhiteSpace(rutaArchivo))
                throw new ArgumentException("La ruta del archivo Excel no puede estar vacía.", nameof(rutaArchivo));

            if (!File.Exists(rutaArchivo))
                throw new FileNotFoundException("No se encontró el archivo Excel en la ruta: " + rutaArchivo);

            List<ItemAprobacionComercialDGII> lista = new List<ItemAprobacionComercialDGII>();

            // The sheet is chosen by the first match among: an exact "ACEECF_Generadas" name, any
            // name containing "ACEECF", any name containing "Aprobacion", and finally the first
            // sheet.
            using (var workbook = new XLWorkbook(rutaArchivo))
            {
                // Búsqueda flexible de la hoja Aprobación Comercial Generadas (ACECF)
                var worksheet = workbook.Worksheets.FirstOrDefault(w =>
                    w.Name.Trim().Equals("ACEECF_Generadas", StringComparison.OrdinalIgnoreCase))
                    ?? workbook.Worksheets.FirstOrDefault(w =>
                    w.Name.Trim().IndexOf("ACEECF", StringComparison.OrdinalIgnoreCase) >= 0)
                    ?? workbook.Worksheets.FirstOrDefault(w =>
                    w.Name.Trim().IndexOf("Aprobacion", StringComparison.OrdinalIgnoreCase) >= 0) 
                    ?? workbook.Worksheets.FirstOrDefault();

                // Because the last fallback takes any sheet, this is null only when the workbook
                // has no sheets at all.
                if (worksheet == null)
                    throw new InvalidOperationException("El archivo Excel no contiene hojas de trabajo legibles.");

                // The header is the first used row, which need not be row 1; data is read from the
                // row after it down to the last used row.
                var headerRow = worksheet.FirstRowUsed();
                if (headerRow == null)
                    throw new InvalidOperationException("La hoja de cálculo está vacía.");

                // Leer encabezados
                var headerMap = new Dictionary<string, int>(StringComparer.OrdinalIgnoreCase);
                // Keys compare case-insensitively and the first column wins on duplicates, so
                // "eNCF" and "ENCF" map to the same entry.
                foreach (var cell in headerRow.CellsUsed())
                {
                    var key = cell.GetString().Trim();
                    if (!string.IsNullOrEmpty(key) && !headerMap.ContainsKey(key))
                    {
                        headerMap[key] = cell.Address.ColumnNumber;
                    }
                }

                // Validar columnas básicas mínimas del ACECF
                bool hasENCF = headerMap.ContainsKey("eNCF") || headerMap.ContainsKey("ENCF");
                bool hasRNCEmisor = headerMap.ContainsKey("RNCEmisor") || headerMap.ContainsKey("RNC_Emisor");

                if (!hasENCF || !hasRNCEmisor)
                {
                    throw new InvalidOperationException("La hoja de cálculo no contiene las columnas requeridas para Aprobación Comercial (se requiere 'eNCF' y 'RNCEmisor').");
                }

                int lastRow = worksheet.LastRowUsed().RowNumber();
                int contador = 1;

                for (int i = headerRow.RowNumber() + 1; i <= lastRow; i++)
                {
                    var row = worksheet.Row(i);
                    // Blank rows are skipped, and rows without an eNCF are skipped on the next
                    // step, so neither one stops the loop.
                    if (row.IsEmpty()) continue;

                    string encf = GetCellString(row, headerMap, "eNCF", "ENCF");
                    if (string.IsNullOrWhiteSpace(encf)) continue;

                    // Dashes are stripped, e.g. "101-12345-6" becomes "101123456".
                    string rncEmisor = GetCellString(row, headerMap, "RNCEmisor", "RNC_Emisor").Replace("-", "").Trim();
                    string rncComprador = GetCellString(row, headerMap, "RNCComprador", "RNC_Comprador").Replace("-", "").Trim();
                    string version = GetCellString(row, headerMap, "Version");
                    if (string.IsNullOrWhiteSpace(version)) version = "1.0";

                    // Dates are normalized to dd-MM-yyyy; a missing column or empty cell gives
                    // today's date, not an empty value.
                    string fechaEmision = GetCellDateString(row, headerMap, "FechaEmision", "dd-MM-yyyy");
                    string fechaHoraAprob = GetCellDateTimeString(row, headerMap, "FechaHoraAprobacionComercial", "dd-MM-yyyy HH:mm:ss");

                    decimal montoTotal = GetCellDecimal(row, headerMap, "MontoTotal");
                    // Estado defaults to 1 (accepted) when the column is missing, empty or not
                    // numeric.
                    int estado = GetCellInt(row, headerMap, "Estado", 1);
                    string detalleMotivo = GetCellString(row, headerMap, "DetalleMotivoRechazo");
                    
                    // Excel error or placeholder text such as "#N/A" or "null" is treated as no
                    // rejection reason.
                    if (EsValorNuloOInvalido(detalleMotivo))
                        detalleMotivo = null;

                    var item = new ItemAprobacionComercialDGII
                    {
                        Numero = contador++,
                        Version = version,
                        RNCEmisor = rncEmisor,
                        ENCF = encf.Trim(),
                        FechaEmision = fechaEmision,
                        MontoTotal = montoTotal,
                        RNCComprador = rncComprador,
                        Estado = estado,
                        DetalleMotivoRechazo = detalleMotivo,
                        FechaHoraAprobacionComercial = fechaHoraAprob,
                        EstadoEnvio = "Pendiente",
                        MensajeRespuesta = string.Empty
                    };

                    lista.Add(item);
                }
            }

            // Fails loudly instead of returning an empty list, so callers can assume at least one
            // item.
            if (lista.Count == 0)
                throw new InvalidOperationException("No se encontraron registros válidos de aprobación comercial en la hoja de cálculo.");

            return lista;
        }

        #endregion

        #region 3. Construcción del Payload (ACECF y JSON)

        /// <summary>
        /// Maps the item onto the DGII ACECF type, trimming the text fields and filling in defaults
        /// for a blank buyer RNC, version and approval time.
        /// </summary>
        public ACECF ConstruirACECF(ItemAprobacionComercialDGII item, int empresaId = 0)
        {
            if (item == null) throw new ArgumentNullException(nameof(item));

            string rncComprador = item.RNCComprador?.Trim();
            if (string.IsNullOrWhiteSpace(rncComprador))
            {
                int id = empresaId > 0 ? empresaId : _db.EMPRESA_ID;
                // Reads the company row by id; only the first row's RNC is used, with dashes
                // removed.
                var dt = _db.GetAll("TEMPRESAS", 1, new List<string> { $"And Empresa_Id = {id}" });
                if (dt != null && dt.Rows.Count > 0)
                {
                    // If no company row is found, the buyer RNC stays blank (empty or null) and is
                    // sent that way.
                    rncComprador = dt.Rows[0]["RNC"]?.ToString()?.Replace("-", "")?.Trim() ?? string.Empty;
                }
            }

            string fechaHora = !string.IsNullOrWhiteSpace(item.FechaHoraAprobacionComercial)
                ? item.FechaHoraAprobacionComercial.Trim()
                : DateTime.Now.ToString("dd-MM-yyyy HH:mm:ss");

            // Estado is cast to EstadoType with no range check, and the rejection reason is
            // included only when Estado is 2, even if the item has one.
            var acecf = new ACECF
            {
                DetalleAprobacionComercial = new DetalleAprobacionComercial
                {
                    Version = !string.IsNullOrWhiteSpace(item.Version) ? item.Version.Trim() : "1.0",
                    RNCEmisor = item.RNCEmisor?.Trim(),
                    eNCF = item.ENCF?.Trim(),
                    FechaEmision = item.FechaEmision?.Trim(),
                    MontoTotal = item.MontoTotal,
                    RNCComprador = rncComprador,
                    Estado = (EstadoType)item.Estado,
                    DetalleMotivoRechazo = item.Estado == 2 ? item.DetalleMotivoRechazo?.Trim() : null,
                    FechaHoraAprobacionComercial = fechaHora
                }
            };

            return acecf;
        }

        public XmlDocument GenerarXmlDocument(ItemAprobacionComercialDGII item, int empresaId = 0)
        {
            if (item == null) throw new ArgumentNullException(nameof(item));
            var acecf = ConstruirACECF(item, empresaId);
            return acecf.ConvertEntityToXmlDocument();
        }

        /// <summary>
        /// Rebuilds the ACECF and writes it as indented JSON with camelCase property names and an
        /// "any" property set to null; the relaxed encoder leaves accented characters unescaped.
        /// </summary>
        public string GenerarJsonPayload(ItemAprobacionComercialDGII item, int empresaId = 0)
        {
            if (item == null) throw new ArgumentNullException(nameof(item));

            var acecf = ConstruirACECF(item, empresaId);
            var payload = new
            {
                detalleAprobacionComercial = new
                {
                    version = acecf.DetalleAprobacionComercial.Version,
                    rncEmisor = acecf.DetalleAprobacionComercial.RNCEmisor,
                    eNCF = acecf.DetalleAprobacionComercial.eNCF,
                    fechaEmision = acecf.DetalleAprobacionComercial.FechaEmision,
                    montoTotal = acecf.DetalleAprobacionComercial.MontoTotal,
                    rncComprador = acecf.DetalleAprobacionComercial.RNCComprador,
                    estado = (int)acecf.DetalleAprobacionComercial.Estado,
                    detalleMotivoRechazo = acecf.DetalleAprobacionComercial.DetalleMotivoRechazo,
                    fechaHoraAprobacionComercial = acecf.DetalleAprobacionComercial.FechaHoraAprobacionComercial
                },
                any = (string[])null
            };

            var options = new JsonSerializerOptions { WriteIndented = true, Encoder = System.Text.Encodings.Web.JavaScriptEncoder.UnsafeRelaxedJsonEscaping };
            return JsonSerializer.Serialize(payload, options);
        }

        /// <summary>
        /// A null item raises ArgumentNullException from GenerarXmlDocument; an existing file at
        /// the path is overwritten by XmlDocument.Save.
        /// </summary>
        public void ExportarXml(ItemAprobacionComercialDGII item, int empresaId, string rutaDestino)
        {
            if (string.IsNullOrWhiteSpace(rutaDestino))
                throw new ArgumentException("La ruta de destino no puede estar vacía.", nameof(rutaDestino));

            var xmlDoc = GenerarXmlDocument(item, empresaId);
            xmlDoc.Save(rutaDestino);
        }

        #endregion

        #region 4. Envío al API de la DGII

        /// <summary>
        /// Never throws for send failures: every path records its outcome on the item and returns a
        /// result with Exito, Estado, Mensaje and StatusCode.
        /// </summary>
        public async Task<ResultadoEnvioAprobacionComercial> EnviarItemAsync(ItemAprobacionComercialDGII item, int empresaId)
        {
            if (item == null) throw new ArgumentNullException(nameof(item));

            try
            {
                var acecf = ConstruirACECF(item, empresaId);
                var serviciosDGII = ObtenerServiciosDGII(empresaId);

                // Envío del ACECF al API de la DGII
                var result = await serviciosDGII.EnviarAprobacionComercial(acecf);
                var respuesta = result.Data;

                // The response counts as accepted when Codigo is "1" or "01", or when Estado
                // contains "Aprobada" or "Aceptad".
                bool esAceptado = respuesta != null && (
                    string.Equals(respuesta.Codigo, "1", StringComparison.OrdinalIgnoreCase) ||
                    string.Equals(respuesta.Codigo, "01", StringComparison.OrdinalIgnoreCase) ||
                    (respuesta.Estado != null && (respuesta.Estado.IndexOf("Aprobada", StringComparison.OrdinalIgnoreCase) >= 0 || respuesta.Estado.IndexOf("Aceptad", StringComparison.OrdinalIgnoreCase) >= 0))
                );

                // Si el mensaje del resultado indica "Aprobacion Comercial Aprobada."
                if (!esAceptado && !string.IsNullOrWhiteSpace(result.Message))
                {
                    // This runs only when the response itself did not accept. A message that
                    // contains "Aprobacion Comercial Aprobada", or is just "Aprobada.", counts as
                    // acceptance.
                    if (result.Message.IndexOf("Aprobacion Comercial Aprobada", StringComparison.OrdinalIgnoreCase) >= 0 ||
                        result.Message.Trim().Equals("Aprobada.", StringComparison.OrdinalIgnoreCase))
                    {
                        esAceptado = true;
                    }
                }

                if (esAceptado)
                {
                    string estado = "Aceptado";
                    // The message is the response's Mensaje list joined with "; " when it has
                    // entries; otherwise Estado, or a fixed text when Estado is null.
                    string mensaje = respuesta?.Mensaje != null && respuesta.Mensaje.Count > 0
                        ? string.Join("; ", respuesta.Mensaje)
                        : (respuesta?.Estado ?? "Aprobacion Comercial Aprobada.");

                    item.EstadoEnvio = estado;
                    item.MensajeRespuesta = mensaje;
                    item.FechaEnvio = DateTime.Now;

                    // A StatusCode of 0 is reported as 200 on acceptance.
                    return new ResultadoEnvioAprobacionComercial
                    {
                        Exito = true,
                        Estado = estado,
                        Mensaje = mensaje,
                        StatusCode = result.StatusCode == 0 ? 200 : result.StatusCode,
                        Respuesta = respuesta
                    };
                }
                else
                {
                    // Order of preference: the joined Mensaje list, then a non-empty Estado, then
                    // result.Message, then a fixed text; e.g. messages "A" and "B" give "A; B".
                    string msgError = result.Message ?? "Aprobación comercial rechazada por la DGII.";
                    if (respuesta?.Mensaje != null && respuesta.Mensaje.Count > 0)
                    {
                        msgError = string.Join("; ", respuesta.Mensaje);
                    }
                    else if (!string.IsNullOrEmpty(respuesta?.Estado))
                    {
                        msgError = respuesta.Estado;
                    }

                    item.EstadoEnvio = "Rechazado";
                    item.MensajeRespuesta = msgError;
                    item.FechaEnvio = DateTime.Now;

                    // Unlike the accepted path, the raw StatusCode is passed through here,
                    // including 0.
                    return new ResultadoEnvioAprobacionComercial
                    {
                        Exito = false,
                        Estado = "Rechazado",
                        Mensaje = msgError,
                        StatusCode = result.StatusCode,
                        Respuesta = respuesta
                    };
                }
            }
            catch (Exception ex)
            {
                // Only one inner level is included, e.g. "Outer -> Inner".
                string msgErr = ex.InnerException != null
                    ? ex.Message + " -> " + ex.InnerException.Message
                    : ex.Message;

                // Exceptions from building the ACECF, from the DGII call or from reading the
                // result all end here with Estado "Error".
                item.EstadoEnvio = "Error";
                item.MensajeRespuesta = msgErr;
                item.FechaEnvio = DateTime.Now;

                return new ResultadoEnvioAprobacionComercial
                {
                    Exito = false,
                    Estado = "Error",
                    Mensaje = msgErr,
                    StatusCode = 500
                };
            }
        }

        /// <summary>
        /// Writes one header line and one row per item, overwriting any existing file.
        /// </summary>
        public void ExportarResultadosCsv(List<ItemAprobacionComercialDGII> items, string rutaArchivo)
        {
            if (items == null || items.Count == 0)
                throw new InvalidOperationException("No hay datos de aprobaciones comerciales para exportar.");
            
            // Encoding.UTF8 writes a byte-order mark at the start of the file.
            using (var writer = new StreamWriter(rutaArchivo, false, Encoding.UTF8))
            {
                writer.WriteLine("Numero,eNCF,RNCEmisor,FechaEmision,MontoTotal,RNCComprador,EstadoComercial,MotivoRechazo,FechaHoraAprobacion,EstadoEnvio,MensajeRespuesta,FechaEnvio");
                foreach (var item in items)
                {
                    // Text fields are quoted, but only DetalleMotivoRechazo and MensajeRespuesta
                    // double their inner quotes; MontoTotal uses the invariant culture, so 1234.5
                    // is written with a dot.
                    string line = $"{item.Numero}," +
                                  $"\"{item.ENCF}\"," +
                                  $"\"{item.RNCEmisor}\"," +
                                  $"\"{item.FechaEmision}\"," +
                                  $"{item.MontoTotal.ToString(CultureInfo.InvariantCulture)}," +
                                  $"\"{item.RNCComprador}\"," +
                                  $"\"{item.EstadoDescripcion}\"," +
                                  $"\"{item.DetalleMotivoRechazo?.Replace("\"", "\"\"")}\"," +
                                  $"\"{item.FechaHoraAprobacionComercial}\"," +
                                  $"\"{item.EstadoEnvio}\"," +
                                  $"\"{item.MensajeRespuesta?.Replace("\"", "\"\"")}\"," +
                                  $"\"{item.FechaEnvio:yyyy-MM-dd HH:mm:ss}\"";
                    
                    writer.WriteLine(line);
                }
            }
        }

        #endregion

        #region Helpers

        /// <summary>
        /// Tries each column name in order and returns the trimmed text of the first one that
        /// exists and is non-empty; otherwise it returns an empty string.
        /// </summary>
        private static string GetCellString(IXLRow row, Dictionary<string, int> headerMap, params string[] colNames)
        {
            foreach (var name in colNames)
            {
                if (headerMap.TryGetValue(name, out int col))
                {
                    var cell = row.Cell(col);
                    if (!cell.IsEmpty()) return cell.GetString().Trim();
                }
            }
            return string.Empty;
        }

        /// <summary>
        /// Formats tried in order by TryParseExact; the date-time list also accepts date-only text,
        /// which gives a time of 00:00:00.
        /// </summary>
        private static readonly string[] DateFormats = { "dd-MM-yyyy", "dd/MM/yyyy", "d-M-yyyy", "yyyy-MM-dd" };
        private static readonly string[] DateTimeFormats = { "dd-MM-yyyy HH:mm:ss", "dd/MM/yyyy HH:mm:ss", "yyyy-MM-dd HH:mm:ss", "dd-MM-yyyy", "dd/MM/yyyy" };

        /// <summary>
        /// Order of attempts: a native Excel date, the exact DateFormats, then an es-DO culture
        /// parse; unparseable text is returned unchanged, and a missing or empty cell gives today's
        /// date.
        /// </summary>
        private static string GetCellDateString(IXLRow row, Dictionary<string, int> headerMap, string colName, string format)
        {
            if (headerMap.TryGetValue(colName, out int col))
            {
                var cell = row.Cell(col);
                if (!cell.IsEmpty())
                {
                    if (cell.DataType == XLDataType.DateTime)
                    {
                        return cell.GetDateTime().ToString(format);
                    }
                    string str = cell.GetString().Trim();
                    if (DateTime.TryParseExact(str, DateFormats, CultureInfo.InvariantCulture, DateTimeStyles.None, out DateTime dt1))
                    {
                        return dt1.ToString(format);
                    }
                    // A culture-aware parse with the Dominican Spanish culture, used after the
                    // exact formats fail.
                    if (DateTime.TryParse(str, new CultureInfo("es-DO"), DateTimeStyles.None, out DateTime dt2))
                    {
                        return dt2.ToString(format);
                    }
                    return str;
                }
            }
            return DateTime.Now.ToString(format);
        }

        /// <summary>
        /// Works the same way as GetCellDateString but with DateTimeFormats; e.g. "05/03/2024" is
        /// returned as "05-03-2024 00:00:00" in the default format.
        /// </summary>
        private static string GetCellDateTimeString(IXLRow row, Dictionary<string, int> headerMap, string colName, string format)
        {
            if (headerMap.TryGetValue(colName, out int col))
            {
                var cell = row.Cell(col);
                if (!cell.IsEmpty())
                {
                    if (cell.DataType == XLDataType.DateTime)
                    {
                        return cell.GetDateTime().ToString(format);
                    }
                    string str = cell.GetString().Trim();
                    if (DateTime.TryParseExact(str, DateTimeFormats, CultureInfo.InvariantCulture, DateTimeStyles.None, out DateTime dt1))
                    {
                        return dt1.ToString(format);
                    }
                    if (DateTime.TryParse(str, new CultureInfo("es-DO"), DateTimeStyles.None, out DateTime dt2))
                    {
                        return dt2.ToString(format);
                    }
                    return str;
                }
            }
            return DateTime.Now.ToString(format);
        }

        /// <summary>
        /// Numeric cells go through double; text has commas removed before the invariant parse, so
        /// "1,234.50" gives 1234.50. Anything unreadable gives 0.
        /// </summary>
        private static decimal GetCellDecimal(IXLRow row, Dictionary<string, int> headerMap, string colName)
        {
            if (headerMap.TryGetValue(colName, out int col))
            {
                var cell = row.Cell(col);
                if (!cell.IsEmpty())
                {
                    if (cell.DataType == XLDataType.Number)
                    {
                        return Convert.ToDecimal(cell.GetDouble());
                    }
                    string str = cell.GetString().Trim().Replace(",", "");
                    if (decimal.TryParse(str, NumberStyles.Any, CultureInfo.InvariantCulture, out decimal val))
                    {
                        return val;
                    }
                }
            }
            return 0m;
        }

        /// <summary>
        /// Numeric cells are converted with Convert.ToInt32, which rounds half to even (2.5 gives
        /// 2); a missing, empty or unparseable cell gives the fallback.
        /// </summary>
        private static int GetCellInt(IXLRow row, Dictionary<string, int> headerMap, string colName, int fallback = 1)
        {
            if (headerMap.TryGetValue(colName, out int col))
            {
                var cell = row.Cell(col);
                if (!cell.IsEmpty())
                {
                    if (cell.DataType == XLDataType.Number)
                    {
                        return Convert.ToInt32(cell.GetDouble());
                    }
                    string str = cell.GetString().Trim();
                    if (int.TryParse(str, out int val))
                    {
                        return val;
                    }
                }
            }
            return fallback;
        }

        /// <summary>
        /// Returns true for blank text, anything starting with "#e", and "#N/A", "null" or "none",
        /// all compared case-insensitively.
        /// </summary>
        private static bool EsValorNuloOInvalido(string val)
        {
            if (string.IsNullOrWhiteSpace(val)) return true;
            string v = val.Trim();
            return v.Equals("#e", StringComparison.OrdinalIgnoreCase) ||
                   v.StartsWith("#e", StringComparison.OrdinalIgnoreCase) ||
                   v.Equals("#N/A", StringComparison.OrdinalIgnoreCase) ||
                   v.Equals("null", StringComparison.OrdinalIgnoreCase) ||
                   v.Equals("none", StringComparison.OrdinalIgnoreCase);
        }

        #endregion
    }
}
