/*
 * Reads the DGII electronic-invoice test set from the worksheet named "ECF" in an Excel workbook,
 * turns each data row into an ItemSetPruebaDGII, maps that row into an Ecf entity, and then
 * serializes, exports or transmits it. CargarExcel keeps every row as a case-insensitive
 * dictionary from column header to cell text in RawRowData. ConstruirEcf later reads that
 * dictionary only through the GetVal helpers, which treat blank cells and spreadsheet error texts
 * as absent. EnviarItemAsync and ConsultarTrackIdAsync each build a new ServiciosDGII for the
 * company and write the state, TrackId and message back onto the item they are given. ConstruirEcf
 * needs a non-null RawRowData, because it enumerates the dictionary's keys.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using System.Xml;
using ClosedXML.Excel;
using IxteTro.DGII;
using VelreFenDAL;
using WelneRa.DGII.ECF;
using WelneRa.DGII.Types;
using WelneRa.DGII.Comun;

namespace DralaZo.Servicios.Fiscal
{
	/// <summary>
    /// Servicio para cargar, parsear y enviar el set oficial de pruebas SET ECF 1.0 a la DGII
    /// Lee la hoja maestra "ECF" exacta mapeando todas las columnas nativas a nuestras entidades e-CF.
    /// </summary>
    public class SetPruebasDGIIService
    {
        /// <summary>
        /// Database access used by every instance method. It supplies the TEMPRESAS and
        /// TEMPRESAS_OFICINAS lookups, the default company id when a caller passes zero or less,
        /// and the connection handed to each ServiciosDGII.
        /// </summary>
        private readonly DataDB _db;

        /// <summary>
        /// With no argument, the service uses DataDB.GetInstance(""). Which database that resolves
        /// to is decided inside DataDB, not here.
        /// </summary>
        public SetPruebasDGIIService(DataDB db = null)
        {
            _db = db ?? DataDB.GetInstance("");
        }

        /// <summary>
        /// A new ServiciosDGII is created on every call, so no state is kept between sends or
        /// queries. Any empresaId of zero or less, for example 0, becomes _db.EMPRESA_ID.
        /// ConstruirEcf applies the same rule, so building and sending use the same company.
        /// </summary>
        private ServiciosDGII ObtenerServiciosDGII(int empresaId)
        {
            var idEmpresa = empresaId > 0 ? empresaId : _db.EMPRESA_ID;
            return new ServiciosDGII(_db, idEmpresa);
        }

        #region 1. Lectura del Libro Excel "ECF" Oficial

        /// <summary>
        /// Carga el archivo Excel oficial del set de pruebas de la DGII ("Set de prueba eCF V1.65.xlsx")
        /// estableciendo la fidelidad estructural de extracción a partir de la hoja llamada exactamente "ECF"
        /// </summary>
        /// <param name="rutaArchivo">Ruta física del archivo .xlsx</param>
        /// <returns>Colección cronológica y ordenada de comprobantes fiscales del set de pruebas</returns>
        public List<ItemSetPruebaDGII> CargarExcel(string rutaArchivo)
        {
            // Both checks run before the workbook is opened. A blank path gives ArgumentException
            // and a missing file gives FileNotFoundException, so ClosedXML never sees a bad path.
            if (string.IsNullOrWhiteSpace(rutaArchivo))
                throw new ArgumentException("La ruta del archivo Excel no puede estar vacía.", nameof(rutaArchivo));
            if (!File.Exists(rutaArchivo))
                throw new FileNotFoundException($"No se encontró el archivo de pruebas en '{rutaArchivo}'", rutaArchivo);

            var lista = new List<ItemSetPruebaDGII>();

            // The workbook is disposed when the using block ends. Every value needed later is
            // therefore copied out as a plain string, and the returned items hold no ClosedXML
            // objects.
            using (var workbook = new XLWorkbook(rutaArchivo))
            {
                // Localizar de forma nativa y exacta la hoja de cálculo titulada "ECF"
                var worksheet = workbook.Worksheets.FirstOrDefault(w => w.Name.Trim().Equals("ECF", StringComparison.OrdinalIgnoreCase));
                
                // The sheet name is trimmed and compared without regard to case, so " ecf " also
                // matches. A workbook with no such sheet is rejected instead of falling back to
                // another sheet.
                if (worksheet == null)
                    throw new InvalidOperationException("El archivo Excel no contiene la hoja requerida 'ECF'. Este proceso solo lee el libro 'ECF' del set de pruebas oficial de la DGII.");

                // Obtener cabeceras (primera fila usada)
                var cabeceraRow = worksheet.FirstRowUsed();
                // The first used row is always taken as the header row, even if it lies below some
                // blank rows. A sheet with no used cells is rejected here.
                if (cabeceraRow == null)
                    throw new InvalidOperationException("La hoja de cálculo está vacía.");

                // Header texts are keyed by column number and trimmed. If two headers have the
                // same text, the row dictionary keeps the value from the column further to the
                // right, because columns are visited left to right and later writes overwrite
                // earlier ones.
                var headers = new Dictionary<int, string>();
                foreach (var cell in cabeceraRow.CellsUsed())
                {
                    headers[cell.Address.ColumnNumber] = cell.GetString().Trim();
                }

                // Data rows run from just after the header down to the last used row. Blank rows
                // in between are skipped, not treated as the end of the data.
                var rowCount = worksheet.LastRowUsed().RowNumber();
                var rowsData = new List<Dictionary<string, string>>();
                
                // Recorrer desde la fila siguiente a la cabecera hasta el final de la hoja
                for (int i = cabeceraRow.RowNumber() + 1; i <= rowCount; i++)
                {
                    var row = worksheet.Row(i);
                    if (row.IsEmpty()) continue;

                    // The comparer ignores case, so "tipoecf" and "TipoeCF" read the same entry in
                    // every later lookup.
                    var rowDict = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
                    // Cells are read from column 1 up to the rightmost header column. Columns to
                    // the right of the last header are never read, and cells under a blank or
                    // missing header are skipped at the next line.
                    foreach (var cell in row.Cells(1, headers.Keys.Max()))
                    {
                        if (!headers.TryGetValue(cell.Address.ColumnNumber, out var colName) || string.IsNullOrEmpty(colName)) continue;

                        // EsElementoNoExiste is also true for whitespace-only text, so every blank
                        // or error cell is stored as an empty string rather than being left out of
                        // the dictionary.
                        var val = cell.GetString()?.Trim() ?? string.Empty;
                        
                        // Limpiar residuos de fórmulas corruptas "#e..."
                        if (EsElementoNoExiste(val))
                        {
                            val = string.Empty;
                        }

                        rowDict[colName] = val;
                    }

                    // Ignorar filas de comentarios o secciones informativas de la DGII (ej. columna TipoeCF = #N/A)
                    if (rowDict.ContainsKey("TipoeCF") && !string.IsNullOrWhiteSpace(rowDict["TipoeCF"]))
                    {
                        // Error texts were already blanked, so a TipoeCF of "#N/A" reaches this
                        // check as empty and the row is dropped. A sheet with no TipoeCF header
                        // gives an empty list without raising an error.
                        rowsData.Add(rowDict);
                    }
                }

                // ======================================================================
                // ORDENAMIENTO OBLIGATORIO SEGÚN INSTRUCCIONES DE LA DGII PARA LAS PRUEBAS
                // ======================================================================
                var facturasPrimarias = new List<ItemSetPruebaDGII>();
                // Rows are split into two groups so that every type 33 and 34 document comes after
                // all the other types in the returned list.
                var modificatorios = new List<ItemSetPruebaDGII>();

                foreach (var dr in rowsData)
                {
                    // A TipoeCF that is not an integer reads as 0. Such a row goes to the primary
                    // group, and its description becomes "e-CF 0".
                    int tipo = GetInt(dr, "TipoeCF", 0);
                    decimal monto = GetDecimal(dr, "MontoTotal", 0m);
                    string enc = GetVal(dr, "ENCF");
                    string caso = GetVal(dr, "CasoPrueba");
                    string rnc = GetVal(dr, "RNCComprador");
                    string razon = GetVal(dr, "RazonSocialComprador");
                    string modEnc = GetVal(dr, "NCFModificado");
                    string modFecha = GetVal(dr, "FechaNCFModificado");

                    // Only types 33 and 34 count as modifying documents. Every other code,
                    // including unknown ones, is placed in group 1.
                    if (tipo == 33 || tipo == 34)
                    {
                        // Both branches build the same item apart from OrdenGrupo and GrupoEtapa.
                        // ModoEnvio is always "ESTANDAR", and the full row dictionary is kept in
                        // RawRowData so ConstruirEcf can map every column later.
                        modificatorios.Add(new ItemSetPruebaDGII
                        {
                            OrdenGrupo = 2,
                            GrupoEtapa = "Segundo - Modificatorios (ND/NC)",
                            TipoeCF = tipo,
                            TipoDescripcion = ObtenerDescripcionTipo(tipo, monto),
                            ENCF = enc,
                            CasoPrueba = caso,
                            RNCComprador = rnc,
                            RazonSocialComprador = razon,
                            MontoTotal = monto,
                            NCFModificado = modEnc,
                            FechaNCFModificado = modFecha,
                            ModoEnvio = "ESTANDAR",
                            RawRowData = dr
                        });
                    }
                    else
                    {
                        facturasPrimarias.Add(new ItemSetPruebaDGII
                        {
                            OrdenGrupo = 1,
                            GrupoEtapa = "Primero - Facturas Primarias",
                            TipoeCF = tipo,
                            TipoDescripcion = ObtenerDescripcionTipo(tipo, monto),
                            ENCF = enc,
                            CasoPrueba = caso,
                            RNCComprador = rnc,
                            RazonSocialComprador = razon,
                            MontoTotal = monto,
                            NCFModificado = modEnc,
                            FechaNCFModificado = modFecha,
                            ModoEnvio = "ESTANDAR",
                            RawRowData = dr
                        });
                    }
                }

                // Ordenar Grupo 1 por tipo de e-CF y luego por e-NCF
                facturasPrimarias = facturasPrimarias.OrderBy(x => x.TipoeCF).ThenBy(x => x.ENCF).ToList();
                // Ordenar Grupo 2 igualmente
                modificatorios = modificatorios.OrderBy(x => x.TipoeCF).ThenBy(x => x.ENCF).ToList();

                // Because of this order, anyone who walks the list from start to end reaches every
                // primary invoice before any debit or credit note. Within each group, rows are
                // ordered by numeric type and then by e-NCF text, so type 31 rows come before type
                // 32.
                lista.AddRange(facturasPrimarias);
                lista.AddRange(modificatorios);

                // Reasignar índices cronológicos continuos
                for (int i = 0; i < lista.Count; i++)
                {
                    // Numero is 1-based and runs across both groups. For example, three primary
                    // invoices and two notes are numbered 1 to 3 and then 4 to 5.
                    lista[i].Numero = i + 1;
                }
            }

            return lista;
        }

        #endregion

        #region 2. Construcción del XML e-CF (Mapeo absoluto columna por columna del Excel oficial)

        /// <summary>
        /// Construye la entidad maestra e-CF de WelneRa con los valores originales del Excel maestro,
        /// usando la información de TEMPRESAS como respaldo para el RNC y el teléfono del emisor,
        /// dejando todos los items nativos del set y sus datos de empaquetado (TransporteEmbarque).
        /// </summary>
        public Ecf ConstruirEcf(ItemSetPruebaDGII item, int empresaId)
        {
            // Everything below reads item.RawRowData. Enumerating its keys for the issuer phones
            // needs a non-null dictionary, even though GetVal itself accepts null.
            if (item == null) throw new ArgumentNullException(nameof(item));

            var dr = item.RawRowData;
            // This is the same company rule as ObtenerServiciosDGII: a non-positive empresaId
            // becomes _db.EMPRESA_ID.
            var idEmpresa = empresaId > 0 ? empresaId : _db.EMPRESA_ID;

            // -------- Recuperar emisor de TEMPRESAS como respaldo del RNC y teléfono --------
            var dtEmpresa = _db.GetAll("TEMPRESAS", top: 1, wheres: new List<string> { $"And Empresa_Id = {idEmpresa}" });
            // The company row is required, and its absence stops the build with
            // InvalidOperationException. The office row read next is optional and only supplies a
            // fallback phone number.
            if (dtEmpresa == null || dtEmpresa.Rows.Count == 0)
                throw new InvalidOperationException($"No se encontró información en TEMPRESAS para la empresa ID {idEmpresa}.");
            var dtOficina = _db.GetAll("TEMPRESAS_OFICINAS", top: 1, wheres: new List<string> { $"And Empresa_Id = {idEmpresa}" });

            // Only the first row of each query is used, because both calls ask for top 1.
            var rowEmpresa = dtEmpresa.Rows[0];
            var rowOficina = (dtOficina != null && dtOficina.Rows.Count > 0) ? dtOficina.Rows[0] : null;

            // Dashes are removed from the stored RNC, so "1-23-4" becomes "1234". A database null
            // turns into an empty string through ToString. This value is used only when the sheet
            // has no RNCEmisor.
            var rncEmisorPruebas = rowEmpresa["RNC"]?.ToString()?.Replace("-", "")?.Trim() ?? string.Empty;
            // The literal fallback phone is used when there is no office row, no Telefono1 column,
            // or a null Telefono1 value.
            var officeTelefono = (rowOficina != null && rowOficina.Table.Columns.Contains("Telefono1") && rowOficina["Telefono1"] != DBNull.Value)
                                 ? rowOficina["Telefono1"].ToString().Trim()
                                 : "809-555-0000";

            // -------- Header IdDoc --------
            int tipoInt = item.TipoeCF;
            // The integer is cast to the enum without checking that the value is defined, so an
            // unknown type code is carried through unchanged.
            var tipoEnum = (TipoeCFType)tipoInt;
            var encf = item.ENCF;

            TipoIngresosValidationType? tipoIngresos = null;
            // Obligatorio para todos los tipos si exista la columna TipoIngresos en Excel
            var strTipoIngresos = GetVal(dr, "TipoIngresos");
            // A non-blank TipoIngresos column always wins. Only when it is blank do types 31, 32,
            // 44, 45 and 46 default to IngresosPorOperacionesNoFinancieros; other types keep null.
            if (!string.IsNullOrEmpty(strTipoIngresos))
            {
                tipoIngresos = ObtenerTipoIngreso(strTipoIngresos);
            }
            else if (tipoInt == 31 || tipoInt == 32 || tipoInt == 44 || tipoInt == 45 || tipoInt == 46)
            {
                tipoIngresos = TipoIngresosValidationType.IngresosPorOperacionesNoFinancieros;
            }

            TipoPagoType? tipoPago = null;
            var strTipoPago = GetVal(dr, "TipoPago");
            if (!string.IsNullOrEmpty(strTipoPago) && int.TryParse(strTipoPago, out int tpInt))
            {
                // Any integer other than 2 becomes Contado. Non-numeric text leaves TipoPago null.
                tipoPago = tpInt == 2 ? TipoPagoType.Credito : TipoPagoType.Contado;
            }

            // IdDoc starts with these four values. Every other IdDoc field below is set only when
            // its column has a usable value, and otherwise stays at its default.
            var idDoc = new IdDoc
            {
                TipoeCF = tipoEnum,
                eNCF = encf,
                TipoIngresos = tipoIngresos,
                TipoPago = tipoPago
            };

            // IndicadorMontoGravado (Solo si nos lo manda el Excel y el tipo lo retiene/retorna según prueba)
            if (tipoInt != 43 && tipoInt != 47)
            {
                var indMontoGravado = GetVal(dr, "IndicadorMontoGravado");
                if (!string.IsNullOrEmpty(indMontoGravado) && int.TryParse(indMontoGravado, out int indMontoGravadoInt))
                {
                    // A code that is missing, not numeric, or not defined in
                    // IndicadorMontoGravadoType leaves the indicator unset. No default is
                    // substituted.
                    if (Enum.IsDefined(typeof(IndicadorMontoGravadoType), indMontoGravadoInt))
                        idDoc.IndicadorMontoGravado = (IndicadorMontoGravadoType)indMontoGravadoInt;
                }
            }

            // A type 34 note always receives an IndicadorNotaCredito. A missing, non-numeric or
            // undefined code becomes Menor30Dias. For example, "7" becomes Menor30Dias unless 7 is
            // defined in the enum.
            if (tipoInt == 34)
            {
                var indNC = GetVal(dr, "IndicadorNotaCredito");
                if (!string.IsNullOrEmpty(indNC) && int.TryParse(indNC, out int indNCInt))
                {
                    idDoc.IndicadorNotaCredito = Enum.IsDefined(typeof(IndicadorNotaCreditoType), indNCInt)
                        ? (IndicadorNotaCreditoType)indNCInt
                        : IndicadorNotaCreditoType.Menor30Dias;
                }
                else
                {
                    idDoc.IndicadorNotaCredito = IndicadorNotaCreditoType.Menor30Dias;
                }
            }

            // Crédito / TablaFormasPago para facturas de crédito (Tipos 31, 44, 45, 46)
            if (tipoInt != 43) // Tipo 43: no lleva Formas de pago
            {
                // These payment fields are copied as plain text with no date or format checks.
                // Blank cells leave them unset.
                var fechaLimPago = GetVal(dr, "FechaLimitePago");
                if (!string.IsNullOrEmpty(fechaLimPago)) idDoc.FechaLimitePago = fechaLimPago;

                var terminoPago = GetVal(dr, "TerminoPago");
                if (!string.IsNullOrEmpty(terminoPago)) idDoc.TerminoPago = terminoPago;

                var tablaFormas = new TablaFormasPago { FormaDePagoList = new List<FormaDePago>() };
                // Up to seven FormaPago[k]/MontoPago[k] pairs are read. A pair is kept only when
                // the form code is non-blank and the amount parses to a value above zero. A
                // non-numeric or undefined form code becomes value 1, so text such as "X" with
                // amount "500" gives form 1 and 500.
                for (int k = 1; k <= 7; k++)
                {
                    var fpStr = GetVal(dr, $"FormaPago[{k}]");
                    var mpStr = GetVal(dr, $"MontoPago[{k}]");
                    if (!string.IsNullOrEmpty(fpStr) && decimal.TryParse(mpStr, NumberStyles.Any, CultureInfo.InvariantCulture, out decimal mp) && mp > 0)
                    {
                        int fp = int.TryParse(fpStr, out int fpVal) ? fpVal : 1;
                        var formaEnum = (FormaPagoType)(Enum.IsDefined(typeof(FormaPagoType), fp) ? fp : 1);
                        tablaFormas.FormaDePagoList.Add(new FormaDePago { FormaPago = formaEnum, MontoPago = mp });
                    }
                }
                // The table is left null rather than kept empty when no pair qualified.
                idDoc.TablaFormasPago = tablaFormas.FormaDePagoList.Count > 0 ? tablaFormas : null;

                var tipoCtaPago = GetVal(dr, "TipoCuentaPago");
                if (!string.IsNullOrEmpty(tipoCtaPago))
                {
                    // Only the codes CT, AH and OT are recognised, in any case. Any other text
                    // leaves TipoCuentaPago unset.
                    if (tipoCtaPago.Equals("CT", StringComparison.OrdinalIgnoreCase))
                        idDoc.TipoCuentaPago = TipoCuentaPagoType.CuentaCorriente;
                    else if (tipoCtaPago.Equals("AH", StringComparison.OrdinalIgnoreCase))
                        idDoc.TipoCuentaPago = TipoCuentaPagoType.Ahorro;
                    else if (tipoCtaPago.Equals("OT", StringComparison.OrdinalIgnoreCase))
                        idDoc.TipoCuentaPago = TipoCuentaPagoType.Otra;
                }

                var numCtaPago = GetVal(dr, "NumeroCuentaPago");
                if (!string.IsNullOrEmpty(numCtaPago)) idDoc.NumeroCuentaPago = numCtaPago;

                var bancoPago = GetVal(dr, "BancoPago");
                if (!string.IsNullOrEmpty(bancoPago)) idDoc.BancoPago = bancoPago;

                var fDesde = GetVal(dr, "FechaDesde");
                if (!string.IsNullOrEmpty(fDesde)) idDoc.FechaDesde = fDesde;

                var fHasta = GetVal(dr, "FechaHasta");
                if (!string.IsNullOrEmpty(fHasta)) idDoc.FechaHasta = fHasta;

                // Pages are set only for a positive integer, so 0, negative numbers and
                // non-integer text such as "2.0" leave TotalPaginas unset.
                var tPagsNull = GetNullableInt(dr, "TotalPaginas");
                if (tPagsNull.HasValue && tPagsNull.Value > 0)
                    idDoc.TotalPaginas = (short)tPagsNull.Value;
            }

            // Unlike the payment block above, this runs for every type, including 43. The literal
            // date is used whenever the column is blank.
            idDoc.FechaVencimientoSecuencia = GetVal(dr, "FechaVencimientoSecuencia");
            if (string.IsNullOrEmpty(idDoc.FechaVencimientoSecuencia)) idDoc.FechaVencimientoSecuencia = "31-12-2028";

            // -------- Encabezado Emisor --------
            var telefonosEmisor = new List<string>();
            // Up to five issuer phones are collected in column order, and blanks are skipped.
            for (int k = 1; k <= 5; k++)
            {
                var tel = GetVal(dr, $"TelefonoEmisor[{k}]");
                if (!string.IsNullOrEmpty(tel)) telefonosEmisor.Add(tel);
            }
            // The office phone is used only when the sheet has no TelefonoEmisor[...] column at
            // all. If those columns exist but are all blank, the phone table stays null.
            bool hasExcelTelefonoEmisor = dr.Keys.Any(k => k.StartsWith("TelefonoEmisor[", StringComparison.OrdinalIgnoreCase));
            if (telefonosEmisor.Count == 0 && !hasExcelTelefonoEmisor && !string.IsNullOrEmpty(officeTelefono))
                telefonosEmisor.Add(officeTelefono);

            // The default is today's local date formatted as dd-MM-yyyy. The same value later
            // serves as the fallback for FechaNCFModificado.
            var fechaEmision = GetVal(dr, "FechaEmision", DateTime.Now.ToString("dd-MM-yyyy"));

            // GetVal returns null for blank or error cells, so every issuer field without data
            // stays null. Only RNCEmisor falls back, to the TEMPRESAS RNC.
            var emisor = new Emisor
            {
                // RNC del Excel; si no viene, se usa el RNC de TEMPRESAS
                RNCEmisor = GetVal(dr, "RNCEmisor", rncEmisorPruebas),

                RazonSocialEmisor = GetVal(dr, "RazonSocialEmisor"),


                NombreComercial = GetVal(dr, "NombreComercial"),
                Sucursal = GetVal(dr, "Sucursal"),
                DireccionEmisor = GetVal(dr, "DireccionEmisor"),
                FechaEmision = fechaEmision,
                Municipio = GetVal(dr, "Municipio"),
                Provincia = GetVal(dr, "Provincia"),

                TablaTelefonoEmisor = telefonosEmisor.Count > 0 ? new TablaTelefonoEmisor { TelefonoEmisor = telefonosEmisor } : null,

                CorreoEmisor = GetVal(dr, "CorreoEmisor"),

                WebSite = GetVal(dr, "WebSite"),
                ActividadEconomica = GetVal(dr, "ActividadEconomica"),
                CodigoVendedor = GetVal(dr, "CodigoVendedor"),
                NumeroFacturaInterna = GetVal(dr, "NumeroFacturaInterna"),
                
                NumeroPedidoInterno = GetDecimalEnteroMayorCero(dr, "NumeroPedidoInterno"),
                

                ZonaVenta = GetVal(dr, "ZonaVenta"),
                RutaVenta = GetVal(dr, "RutaVenta"),
                InformacionAdicionalEmisor = GetVal(dr, "InformacionAdicionalEmisor")
            };

            // -------- Encabezado Comprador --------
            Comprador comprador = null;
            // Type 43 never gets a buyer block, whatever the sheet contains.
            if (tipoInt != 43)
            {
                var rncCompExcel = GetVal(dr, "RNCComprador");
                var extraId = GetVal(dr, "IdentificadorExtranjero");
                var razonCompExcel = GetVal(dr, "RazonSocialComprador");

                // A buyer is created when any identifying field is present. Type 32 always gets
                // one, even with all three fields blank, in which case the other buyer fields come
                // only from their own columns.
                if (!string.IsNullOrEmpty(rncCompExcel) || !string.IsNullOrEmpty(razonCompExcel) || !string.IsNullOrEmpty(extraId) || tipoInt == 32)
                {
                    comprador = new Comprador
                    {
                        RNCComprador = rncCompExcel,
                        IdentificadorExtranjero = extraId,
                        RazonSocialComprador = !string.IsNullOrEmpty(razonCompExcel) ? razonCompExcel : null,

                        DireccionComprador = GetVal(dr, "DireccionComprador"),
                        ContactoComprador = GetVal(dr, "ContactoComprador"),
                        CorreoComprador = GetVal(dr, "CorreoComprador"),
                        MunicipioComprador = GetVal(dr, "MunicipioComprador"),
                        ProvinciaComprador = GetVal(dr, "ProvinciaComprador"),

                        FechaEntrega = GetVal(dr, "FechaEntrega"),
                        FechaOrdenCompra = GetVal(dr, "FechaOrdenCompra"),
                        NumeroOrdenCompra = GetVal(dr, "NumeroOrdenCompra"),
                        CodigoInternoComprador = GetVal(dr, "CodigoInternoComprador"),
                        ContactoEntrega = GetVal(dr, "ContactoEntrega"),
                        DireccionEntrega = GetVal(dr, "DireccionEntrega"),
                        TelefonoAdicional = GetVal(dr, "TelefonoAdicional"),
                        ResponsablePago = GetVal(dr, "ResponsablePago"),

                        InformacionAdicionalComprador = GetVal(dr, "InformacionAdicionalComprador")
                    };
                }
            }

            // -------- InformacionesAdicionales (Tipo 46 y 47 / Otros motores) --------
            var fEmbarque = GetVal(dr, "FechaEmbarque");
            // The shipping and customs values are gathered first so that one combined check can
            // decide whether InformacionesAdicionales is emitted at all.
            var nEmbarque = GetVal(dr, "NumeroEmbarque");
            var nContenedor = GetVal(dr, "NumeroContenedor");
            int? nRef = GetNullableInt(dr, "NumeroReferencia");
            var nPuertoEmbarque = GetVal(dr, "NombrePuertoEmbarque");
            var condEntrega = GetVal(dr, "CondicionesEntrega");
            // The greater-than-zero helpers treat 0 as absent. A "0" in TotalFob therefore counts
            // as missing, both for the field and for the presence check below.
            decimal? totalFob = GetDecimalMayorCero(dr, "TotalFob");
            decimal? seguro = GetDecimalMayorCero(dr, "Seguro");
            decimal? flete = GetDecimalMayorCero(dr, "Flete");
            decimal? otros = GetDecimalMayorCero(dr, "OtrosGastos");
            decimal? totalCif = GetDecimalMayorCero(dr, "TotalCif");
            var regimenAduanero = GetVal(dr, "RegimenAduanero");
            var nPuertoSalida = GetVal(dr, "NombrePuertoSalida");
            var nPuertoDesemb = GetVal(dr, "NombrePuertoDesembarque");
            decimal? pBruto = GetDecimalMayorCero(dr, "PesoBruto");
            decimal? pNeto = GetDecimalMayorCero(dr, "PesoNeto");

            int? uPBruto = GetNullableInt(dr, "UnidadPesoBruto");
            // A unit code is kept only when it is an integer defined in UnidadMedidaType. Any
            // other code becomes null and does not count toward the presence check.
            UnidadMedidaType? unidadPesoBruto = (uPBruto.HasValue && Enum.IsDefined(typeof(UnidadMedidaType), uPBruto.Value)) ? (UnidadMedidaType?)uPBruto.Value : null;
            int? uPNeto = GetNullableInt(dr, "UnidadPesoNeto");
            UnidadMedidaType? unidadPesoNeto = (uPNeto.HasValue && Enum.IsDefined(typeof(UnidadMedidaType), uPNeto.Value)) ? (UnidadMedidaType?)uPNeto.Value : null;

            decimal? cantBulto = GetDecimalMayorCero(dr, "CantidadBulto");
            int? uBulto = GetNullableInt(dr, "UnidadBulto");
            UnidadMedidaType? unitBulto = (uBulto.HasValue && Enum.IsDefined(typeof(UnidadMedidaType), uBulto.Value)) ? (UnidadMedidaType?)uBulto.Value : null;

            decimal? volBulto = GetDecimalMayorCero(dr, "VolumenBulto");
            int? uVol = GetNullableInt(dr, "UnidadVolumen");
            UnidadMedidaType? unitVol = (uVol.HasValue && Enum.IsDefined(typeof(UnidadMedidaType), uVol.Value)) ? (UnidadMedidaType?)uVol.Value : null;

            InformacionesAdicionales infoAd = null;
            // The block is created only when at least one of these values is present. Otherwise it
            // stays null, and a row without shipping data produces no InformacionesAdicionales.
            if (!string.IsNullOrEmpty(fEmbarque) || !string.IsNullOrEmpty(nEmbarque) || !string.IsNullOrEmpty(nContenedor) || nRef.HasValue || !string.IsNullOrEmpty(nPuertoEmbarque) || !string.IsNullOrEmpty(condEntrega) || totalFob.HasValue || seguro.HasValue || flete.HasValue || otros.HasValue || totalCif.HasValue || !string.IsNullOrEmpty(regimenAduanero) || !string.IsNullOrEmpty(nPuertoSalida) || !string.IsNullOrEmpty(nPuertoDesemb) || pBruto.HasValue || pNeto.HasValue || unidadPesoBruto.HasValue || unidadPesoNeto.HasValue || cantBulto.HasValue || unitBulto.HasValue || volBulto.HasValue || unitVol.HasValue)
            {
                infoAd = new InformacionesAdicionales
                {
                    FechaEmbarque = fEmbarque,
                    NumeroEmbarque = nEmbarque,
                    NumeroContenedor = nContenedor,
                    NumeroReferencia = nRef,
                    NombrePuertoEmbarque = nPuertoEmbarque,
                    CondicionesEntrega = condEntrega,
                    TotalFob = totalFob,
                    Seguro = seguro,
                    Flete = flete,
                    OtrosGastos = otros,
                    TotalCif = totalCif,
                    RegimenAduanero = regimenAduanero,
                    NombrePuertoSalida = nPuertoSalida,
                    NombrePuertoDesembarque = nPuertoDesemb,
                    PesoBruto = pBruto,
                    PesoNeto = pNeto,
                    UnidadPesoBruto = unidadPesoBruto,
                    UnidadPesoNeto = unidadPesoNeto,
                    CantidadBulto = cantBulto,
                    UnidadBulto = unitBulto,
                    VolumenBulto = volBulto,
                    UnidadVolumen = unitVol
                };
            }

            // -------- Transporte (Logística del bulto / Aduanas) --------
            var viaStr = GetVal(dr, "ViaTransporte");
            ViaTransporteType? viaTransporte = null;
            // The transport mode is kept only when it is an integer defined in ViaTransporteType.
            // Invalid text is dropped, not defaulted.
            if (!string.IsNullOrEmpty(viaStr) && int.TryParse(viaStr, out int viaInt) && Enum.IsDefined(typeof(ViaTransporteType), viaInt))
                viaTransporte = (ViaTransporteType)viaInt;

            var paisOrigen = GetVal(dr, "PaisOrigen");
            var dirDestino = GetVal(dr, "DireccionDestino");
            var paisDestino = GetVal(dr, "PaisDestino");
            var rncIdCiaTransp = GetVal(dr, "RNCIdentificacionCompaniaTransportista");
            var nomCiaTransp = GetVal(dr, "NombreCompaniaTransportista");
            var nViaje = GetVal(dr, "NumeroViaje");
            var conductor = GetVal(dr, "Conductor");
            var docTrans = GetNullableInt(dr, "DocumentoTransporte");
            var ficha = GetVal(dr, "Ficha");
            var placaTransp = GetVal(dr, "Placa");
            var rutaTransp = GetVal(dr, "RutaTransporte");
            var zonaTransp = GetVal(dr, "ZonaTransporte");
            var albaran = GetVal(dr, "NumeroAlbaran");

            Transporte transporte = null;
            // As with InformacionesAdicionales, Transporte is built only when at least one
            // transport column has a value.
            if (viaTransporte.HasValue || !string.IsNullOrEmpty(paisOrigen) || !string.IsNullOrEmpty(dirDestino) || !string.IsNullOrEmpty(paisDestino) || !string.IsNullOrEmpty(rncIdCiaTransp) || !string.IsNullOrEmpty(nomCiaTransp) || !string.IsNullOrEmpty(nViaje) || !string.IsNullOrEmpty(conductor) || docTrans.HasValue || !string.IsNullOrEmpty(ficha) || !string.IsNullOrEmpty(placaTransp) || !string.IsNullOrEmpty(rutaTransp) || !string.IsNullOrEmpty(zonaTransp) || !string.IsNullOrEmpty(albaran))
            {
                transporte = new Transporte
                {
                    ViaTransporte = viaTransporte,
                    PaisOrigen = paisOrigen,
                    DireccionDestino = dirDestino,
                    PaisDestino = paisDestino,
                    RncIdentificacionCompaniaTransportista = rncIdCiaTransp,
                    NombreCompaniaTransportista = nomCiaTransp,
                    NumeroViaje = nViaje,
                    Conductor = conductor,
                    DocumentoTransporte = docTrans,
                    Ficha = ficha,
                    Placa = placaTransp,
                    RutaTransporte = rutaTransp,
                    ZonaTransporte = zonaTransp,
                    NumeroAlbaran = albaran
                };
            }

            // -------- OtraMoneda --------
            var strTipoMoneda = GetVal(dr, "TipoMoneda");
            // The exchange rate must be above zero to count, so a rate of 0 is treated as missing.
            var tasaCambioExcel = GetDecimalMayorCero(dr, "TipoCambio");
            OtraMoneda otraMoneda = null;
            // The foreign-currency block is built when either the currency code or a positive rate
            // is present. Once built, its amounts keep zero values, because they are read with the
            // greater-or-equal-to-zero helper.
            if (!string.IsNullOrEmpty(strTipoMoneda) || tasaCambioExcel.HasValue)
            {
                TipoMonedaType? tipoMon = null;
                // Enum.TryParse ignores case and returns false for null or blank text, which
                // leaves TipoMoneda null. Numeric text also parses, even to a value the enum does
                // not define.
                if (Enum.TryParse(strTipoMoneda, true, out TipoMonedaType tMonVal))
                    tipoMon = tMonVal;

                var montoGravadoTotalOtra = GetDecimalMayorIgualCero(dr, "MontoGravadoTotalOtraMoneda");
                var mg1 = GetDecimalMayorIgualCero(dr, "MontoGravado1OtraMoneda");
                var mg2 = GetDecimalMayorIgualCero(dr, "MontoGravado2OtraMoneda");
                var mg3 = GetDecimalMayorIgualCero(dr, "MontoGravado3OtraMoneda");
                var itbis1Otra = GetDecimalMayorIgualCero(dr, "TotalITBIS1OtraMoneda");
                var itbis2Otra = GetDecimalMayorIgualCero(dr, "TotalITBIS2OtraMoneda");
                var itbis3OtraOrig = GetDecimalMayorIgualCero(dr, "TotalITBIS3OtraMoneda");
                // When a third taxed amount is positive but its ITBIS is blank, that ITBIS
                // defaults to 0.00. Otherwise it stays null.
                var itbis3Otra = itbis3OtraOrig ?? ((mg3 > 0) ? 0.00m : (decimal?)null);
                // A blank total ITBIS is rebuilt from its parts only when some taxed amount is
                // positive. For example, mg1=1000, itbis1=180 and an empty itbis2 give a total of
                // 180. A null amount never counts as positive, because comparisons with null are
                // false.
                var totalItbisOtra = GetDecimalMayorIgualCero(dr, "TotalITBISOtraMoneda") ?? ((mg1 > 0 || mg2 > 0 || mg3 > 0) ? ((itbis1Otra ?? 0m) + (itbis2Otra ?? 0m) + (itbis3Otra ?? 0m)) : (decimal?)null);
                
                // The same rule applies to the taxed total: mg1=1000 and mg2=500 with a blank
                // total give 1500. If no part is positive, the total stays null.
                montoGravadoTotalOtra = montoGravadoTotalOtra ?? ((mg1 > 0 || mg2 > 0 || mg3 > 0) ? ((mg1 ?? 0m) + (mg2 ?? 0m) + (mg3 ?? 0m)) : (decimal?)null);

                otraMoneda = new OtraMoneda
                {
                    TipoMoneda = tipoMon,
                    TipoCambio = tasaCambioExcel,
                    MontoGravadoTotalOtraMoneda = montoGravadoTotalOtra,
                    MontoGravado1OtraMoneda = mg1,
                    MontoGravado2OtraMoneda = mg2,
                    MontoGravado3OtraMoneda = mg3,
                    MontoExentoOtraMoneda = GetDecimalMayorIgualCero(dr, "MontoExentoOtraMoneda"),
                    TotalITBISOtraMoneda = totalItbisOtra,
                    TotalITBIS1OtraMoneda = itbis1Otra,
                    TotalITBIS2OtraMoneda = itbis2Otra,
                    TotalITBIS3OtraMoneda = itbis3Otra,
                    MontoImpuestoAdicionalOtraMoneda = GetDecimalMayorCero(dr, "MontoImpuestoAdicionalOtraMoneda"),
                    MontoTotalOtraMoneda = GetDecimalMayorIgualCero(dr, "MontoTotalOtraMoneda")
                };
            }

            // -------- Totales --------
            var mgItem1Raw = GetDecimalMayorIgualCero(dr, "MontoGravadoI1");
            // The domestic totals follow the same derivation pattern as the foreign-currency block
            // above, using their own columns.
            var mgItem2Raw = GetDecimalMayorIgualCero(dr, "MontoGravadoI2");
            var mgItem3Raw = GetDecimalMayorIgualCero(dr, "MontoGravadoI3");
            var montoExentoRaw = GetDecimalMayorIgualCero(dr, "MontoExento");

            // Each rate is filled in only when its column is blank and its taxed amount is
            // positive. For example, MontoGravadoI1=1000 with a blank ITBIS1 gives 18, while a
            // blank ITBIS3 with a positive MontoGravadoI3 gives 0.
            var itbis1Val = GetNullableInt(dr, "ITBIS1") ?? ((mgItem1Raw > 0) ? 18 : (int?)null);
            var itbis2Val = GetNullableInt(dr, "ITBIS2") ?? ((mgItem2Raw > 0) ? 16 : (int?)null);
            var itbis3Val = GetNullableInt(dr, "ITBIS3") ?? ((mgItem3Raw > 0) ? 0 : (int?)null);

            var totalItbis1Raw = GetDecimalMayorIgualCero(dr, "TotalITBIS1");
            var totalItbis2Raw = GetDecimalMayorIgualCero(dr, "TotalITBIS2");
            var totalItbis3OrigRaw = GetDecimalMayorIgualCero(dr, "TotalITBIS3");
            // A positive third taxed amount with a blank TotalITBIS3 gives 0.00 here, and that
            // 0.00 then takes part in the TotalITBIS sum.
            var totalItbis3Raw = totalItbis3OrigRaw ?? ((mgItem3Raw > 0) ? 0.00m : (decimal?)null);

            // A blank TotalITBIS is rebuilt as the sum of the three partial ITBIS values when any
            // taxed amount is positive. For example, 180 and 80 with a null third give 260.
            var totalItbisTotalRaw = GetDecimalMayorIgualCero(dr, "TotalITBIS") ?? ((mgItem1Raw > 0 || mgItem2Raw > 0 || mgItem3Raw > 0) ? ((totalItbis1Raw ?? 0m) + (totalItbis2Raw ?? 0m) + (totalItbis3Raw ?? 0m)) : (decimal?)null);
            // A blank MontoGravadoTotal is rebuilt as the sum of the three taxed amounts. For
            // example, 1000, 500 and a blank give 1500, and the result stays null when none is
            // positive.
            var totalMontoGravadoRaw = GetDecimalMayorIgualCero(dr, "MontoGravadoTotal") ?? ((mgItem1Raw > 0 || mgItem2Raw > 0 || mgItem3Raw > 0) ? ((mgItem1Raw ?? 0m) + (mgItem2Raw ?? 0m) + (mgItem3Raw ?? 0m)) : (decimal?)null);

            var impuestosAdicionalesList = new List<ImpuestoAdicional>();
            // Up to ten document-level additional taxes are read. An entry is kept only when its
            // type is an integer defined in CodificacionTipoImpuestosType. Its rate defaults to 0
            // when blank, and its amounts are kept only when above zero.
            for (int k = 1; k <= 10; k++)
            {
                var tImpRaw = GetVal(dr, $"TipoImpuesto[{k}]");
                if (!string.IsNullOrEmpty(tImpRaw) && int.TryParse(tImpRaw, out int tImpInt) && Enum.IsDefined(typeof(CodificacionTipoImpuestosType), tImpInt))
                {
                    var tasaRaw = GetDecimal(dr, $"TasaImpuestoAdicional[{k}]", 0m);
                    var selEspecRaw = GetDecimalMayorCero(dr, $"MontoImpuestoSelectivoConsumoEspecifico[{k}]");
                    var selAdValRaw = GetDecimalMayorCero(dr, $"MontoImpuestoSelectivoConsumoAdvalorem[{k}]");
                    var otrosImpRaw = GetDecimalMayorCero(dr, $"OtrosImpuestosAdicionales[{k}]");

                    impuestosAdicionalesList.Add(new ImpuestoAdicional
                    {
                        TipoImpuesto = (CodificacionTipoImpuestosType)tImpInt,
                        TasaImpuestoAdicional = tasaRaw,
                        MontoImpuestoSelectivoConsumoEspecifico = selEspecRaw,
                        MontoImpuestoSelectivoConsumoAdvalorem = selAdValRaw,
                        OtrosImpuestosAdicionales = otrosImpRaw
                    });
                }
            }

            // MontoTotal comes from the column when it parses. Otherwise it falls back to
            // item.MontoTotal, which CargarExcel read from the same column with a default of 0.
            var totales = new Totales
            {
                MontoGravadoTotal = totalMontoGravadoRaw,
                MontoGravadoI1 = mgItem1Raw,
                MontoGravadoI2 = mgItem2Raw,
                MontoGravadoI3 = mgItem3Raw,
                MontoExento = montoExentoRaw,
                ITBIS1 = itbis1Val,
                ITBIS2 = itbis2Val,
                ITBIS3 = itbis3Val,
                TotalITBIS = totalItbisTotalRaw,
                TotalITBIS1 = totalItbis1Raw,
                TotalITBIS2 = totalItbis2Raw,
                TotalITBIS3 = totalItbis3Raw,
                MontoImpuestoAdicional = GetDecimalMayorCero(dr, "MontoImpuestoAdicional"),
                ImpuestosAdicionales = impuestosAdicionalesList.Count > 0 ? new ImpuestosAdicionales { ImpuestoAdicionalList = impuestosAdicionalesList } : null,
                MontoTotal = GetDecimal(dr, "MontoTotal", item.MontoTotal),
                MontoNoFacturable = GetNullableDecimal(dr, "MontoNoFacturable"),
                MontoPeriodo = GetNullableDecimal(dr, "MontoPeriodo"),
                SaldoAnterior = GetNullableDecimal(dr, "SaldoAnterior"),
                MontoAvancePago = GetDecimalMayorIgualCero(dr, "MontoAvancePago"),
                ValorPagar = GetNullableDecimal(dr, "ValorPagar"),
                TotalITBISRetenido = GetDecimalMayorIgualCero(dr, "TotalITBISRetenido"),
                TotalISRRetencion = GetDecimalMayorIgualCero(dr, "TotalISRRetencion"),
                TotalITBISPercepcion = GetDecimalMayorIgualCero(dr, "TotalITBISPercepcion"),
                TotalISRPercepcion = GetDecimalMayorIgualCero(dr, "TotalISRPercepcion")
            };

            // -------- Items --------
            var itemsList = new List<Item>();
            // Up to 62 item lines are read. A position is skipped only when both its name and its
            // line number are blank, so a line number alone is enough to create an item.
            for (int k = 1; k <= 62; k++)
            {
                var nombreItem = GetVal(dr, $"NombreItem[{k}]");
                var numLineaStr = GetVal(dr, $"NumeroLinea[{k}]");
                if (string.IsNullOrEmpty(nombreItem) && string.IsNullOrEmpty(numLineaStr)) continue;

                int numLinea = int.TryParse(numLineaStr, out int parsedLine) ? parsedLine : k;
                int indFacInt = GetInt(dr, $"IndicadorFacturacion[{k}]", 1);
                // A missing, non-numeric or undefined billing indicator becomes value 1.
                var indF = (IndicadorFacturacionType)(Enum.IsDefined(typeof(IndicadorFacturacionType), indFacInt) ? indFacInt : 1);

                int indBienInt = GetInt(dr, $"IndicadorBienoServicio[{k}]", 1);
                // Only the value 2 means a service. Every other value, including a blank cell
                // (which defaults to 1), is treated as a good.
                var indBien = indBienInt == 2 ? IndicadorBienoServicioType.Servicio : IndicadorBienoServicioType.Bien;

                var unidadMedArticulo = GetNullableInt(dr, $"UnidadMedida[{k}]");
                UnidadMedidaType? uMedida = (unidadMedArticulo.HasValue && Enum.IsDefined(typeof(UnidadMedidaType), unidadMedArticulo.Value)) ? (UnidadMedidaType?)unidadMedArticulo.Value : null;

                decimal? cantRef = GetDecimalMayorCero(dr, $"CantidadReferencia[{k}]");
                int? uRef = GetNullableInt(dr, $"UnidadReferencia[{k}]");
                UnidadMedidaType? uRefObj = (uRef.HasValue && Enum.IsDefined(typeof(UnidadMedidaType), uRef.Value)) ? (UnidadMedidaType?)uRef.Value : null;

                decimal? gradosAlc = GetDecimalMayorCero(dr, $"GradosAlcohol[{k}]");
                decimal? precioUnitRef = GetDecimalMayorCero(dr, $"PrecioUnitarioReferencia[{k}]");

                // Retencion por Item
                int? indRetArt = GetNullableInt(dr, $"IndicadorAgenteRetencionoPercepcion[{k}]");
                decimal? montoITBISRetArt = GetDecimalMayorIgualCero(dr, $"MontoITBISRetenido[{k}]");
                decimal? montoISRRetArt = GetDecimalMayorIgualCero(dr, $"MontoISRRetenido[{k}]");

                Retencion retencionArt = null;
                // The retention block exists whenever any of its three columns has a value. An
                // undefined indicator code is stored as null rather than rejected.
                if (indRetArt.HasValue || montoITBISRetArt.HasValue || montoISRRetArt.HasValue)
                {
                    retencionArt = new Retencion
                    {
                        IndicadorAgenteRetencionoPercepcion = (indRetArt.HasValue && Enum.IsDefined(typeof(IndicadorAgenteRetencionoPercepcionType), indRetArt.Value)) 
                            ? (IndicadorAgenteRetencionoPercepcionType?)indRetArt.Value : null,
                        MontoITBISRetenido = montoITBISRetArt,
                        MontoISRRetenido = montoISRRetArt
                    };
                }

                // TablaCodigosItem (5 posibles códigos por artículo)
                var codigosItemList = new List<CodigosItem>();
                for (int c = 1; c <= 5; c++)
                {
                    // The two-index column is tried first. For the first slot only, the
                    // single-index column is used as a fallback, so "TipoCodigo[3]" is read only
                    // when "TipoCodigo[3][1]" is blank.
                    var tipoCod = GetVal(dr, $"TipoCodigo[{k}][{c}]") ?? (c == 1 ? GetVal(dr, $"TipoCodigo[{k}]") : null);
                    var codItemVal = GetVal(dr, $"CodigoItem[{k}][{c}]") ?? (c == 1 ? GetVal(dr, $"CodigoItem[{k}]") : null);
                    if (!string.IsNullOrEmpty(tipoCod) || !string.IsNullOrEmpty(codItemVal))
                    {
                        codigosItemList.Add(new CodigosItem
                        {
                            TipoCodigo = tipoCod,
                            CodigoItem = codItemVal
                        });
                    }
                }

                // TablaSubcantidad (5 sub-cantidades/pesos por artículo)
                var subcantidadList = new List<SubcantidadItem>();
                for (int c = 1; c <= 5; c++)
                {
                    var unSubRaw = GetVal(dr, $"CodigoSubcantidad[{k}][{c}]") ?? (c == 1 ? GetVal(dr, $"CodigoSubcantidad[{k}]") : null);
                    var valSubRaw = GetDecimalMayorCero(dr, $"Subcantidad[{k}][{c}]") ?? (c == 1 ? GetDecimalMayorCero(dr, $"Subcantidad[{k}]") : null);
                    
                    // A sub-quantity is kept only when its amount is above zero. A missing or
                    // undefined unit code leaves CodigoSubcantidad null without dropping the
                    // entry.
                    if (valSubRaw.HasValue)
                    {
                        UnidadMedidaType? unSubEnum = null;
                        if (!string.IsNullOrEmpty(unSubRaw) && int.TryParse(unSubRaw, out int unSubInt) && Enum.IsDefined(typeof(UnidadMedidaType), unSubInt))
                            unSubEnum = (UnidadMedidaType)unSubInt;

                        subcantidadList.Add(new SubcantidadItem
                        {
                            Subcantidad = valSubRaw,
                            CodigoSubcantidad = unSubEnum
                        });
                    }
                }

                // SubDescuento por artículo individual (5 tramos dentro del artículo)
                var subDescList = new List<SubDescuento>();
                for (int t = 1; t <= 5; t++)
                {
                    var tDescRaw = GetVal(dr, $"TipoSubDescuento[{k}][{t}]");
                    var mDescRaw = GetDecimalMayorIgualCero(dr, $"MontoSubDescuento[{k}][{t}]");
                    var pDescRaw = GetDecimalMayorCero(dr, $"SubDescuentoPorcentaje[{k}][{t}]");

                    if (!string.IsNullOrEmpty(tDescRaw) || mDescRaw.HasValue || pDescRaw.HasValue)
                    {
                        // Only the text "%" selects Porcentaje. Any other text, including a blank
                        // type with an amount present, becomes MontoFijo.
                        TipoDescuentoRecargoType tipoDe = tDescRaw == "%" ? TipoDescuentoRecargoType.Porcentaje : TipoDescuentoRecargoType.MontoFijo;
                        subDescList.Add(new SubDescuento
                        {
                            TipoSubDescuento = tipoDe,
                            MontoSubDescuento = mDescRaw,
                            SubDescuentoPorcentaje = pDescRaw
                        });
                    }
                }

                // SubRecargo por artículo individual
                var subRecList = new List<SubRecargo>();
                for (int t = 1; t <= 5; t++)
                {
                    var tRecRaw = GetVal(dr, $"TipoSubRecargo[{k}][{t}]");
                    // Column lookups ignore case, so this key matches headers however their
                    // letters are capitalised.
                    var mRecRaw = GetDecimalMayorIgualCero(dr, $"MontosubRecargo[{k}][{t}]");
                    var pRecRaw = GetDecimalMayorCero(dr, $"SubRecargoPorcentaje[{k}][{t}]");

                    if (!string.IsNullOrEmpty(tRecRaw) || mRecRaw.HasValue || pRecRaw.HasValue)
                    {
                        TipoDescuentoRecargoType tipoRe = tRecRaw == "%" ? TipoDescuentoRecargoType.Porcentaje : TipoDescuentoRecargoType.MontoFijo;
                        subRecList.Add(new SubRecargo
                        {
                            TipoSubRecargo = tipoRe,
                            MontoSubRecargo = mRecRaw,
                            SubRecargoPorcentaje = pRecRaw
                        });
                    }
                }

                // ImpuestoAdicional por artículo individual 
                var iadList = new List<ImpuestoAdicional>();
                for (int t = 1; t <= 5; t++)
                {
                    var tImpRawItem = GetVal(dr, $"TipoImpuesto[{k}][{t}]");
                    if (!string.IsNullOrEmpty(tImpRawItem) && int.TryParse(tImpRawItem, out int tImpValItem) && Enum.IsDefined(typeof(CodificacionTipoImpuestosType), tImpValItem))
                    {
                        // Only the tax type is set on item-level taxes. No rate or amount is read
                        // for them.
                        iadList.Add(new ImpuestoAdicional
                        {
                            TipoImpuesto = (CodificacionTipoImpuestosType)tImpValItem
                        });
                    }
                }


                // Otra Moneda por Item
                var precioOtraRaw = GetDecimalMayorIgualCero(dr, $"PrecioOtraMoneda[{k}]");
                var dOtraRaw = GetDecimalMayorIgualCero(dr, $"DescuentoOtraMoneda[{k}]");
                var rOtraRaw = GetDecimalMayorIgualCero(dr, $"RecargoOtraMoneda[{k}]");
                var montoItemOtraRaw = GetDecimalMayorIgualCero(dr, $"MontoItemOtraMoneda[{k}]");

                OtraMonedaDetalle omDetItem = null;
                // The per-item foreign-currency detail is created when any of its four amounts is
                // zero or more.
                if (precioOtraRaw.HasValue || dOtraRaw.HasValue || rOtraRaw.HasValue || montoItemOtraRaw.HasValue)
                {
                    omDetItem = new OtraMonedaDetalle
                    {
                        PrecioOtraMoneda = precioOtraRaw,
                        DescuentoOtraMoneda = dOtraRaw,
                        RecargoOtraMoneda = rOtraRaw,
                        MontoItemOtraMoneda = montoItemOtraRaw
                    };
                }

                // Any unparsable or blank quantity becomes 1, and price and amount become 0. A
                // missing name becomes "Item n" using the resolved line number. The amounts are
                // copied as they are and are not recomputed from quantity and price.
                var itemObj = new Item
                {
                    NumeroLinea = numLinea,
                    TablaCodigosItem = codigosItemList.Count > 0 ? new TablaCodigosItem { CodigosItem = codigosItemList } : null,
                    IndicadorFacturacion = indF,
                    NombreItem = !string.IsNullOrEmpty(nombreItem) ? nombreItem : $"Item {numLinea}",
                    DescripcionItem = GetVal(dr, $"DescripcionItem[{k}]"),
                    IndicadorBienoServicio = indBien,
                    CantidadItem = GetDecimal(dr, $"CantidadItem[{k}]", 1m),
                    UnidadMedida = uMedida,
                    PrecioUnitarioItem = GetDecimal(dr, $"PrecioUnitarioItem[{k}]", 0m),
                    MontoItem = GetDecimal(dr, $"MontoItem[{k}]", 0m),
                    DescuentoMonto = GetDecimalMayorIgualCero(dr, $"DescuentoMonto[{k}]"),
                    RecargoMonto = GetDecimalMayorIgualCero(dr, $"RecargoMonto[{k}]"),
                    TablaSubcantidad = subcantidadList.Count > 0 ? new TablaSubcantidad { SubcantidadItem = subcantidadList } : null,
                    CantidadReferencia = cantRef,
                    UnidadReferencia = uRefObj,
                    GradosAlcohol = gradosAlc,
                    PrecioUnitarioReferencia = precioUnitRef,
                    FechaElaboracion = GetVal(dr, $"FechaElaboracion[{k}]"),
                    FechaVencimientoItem = GetVal(dr, $"FechaVencimientoItem[{k}]"),
                    TablaSubDescuento = subDescList.Count > 0 ? new TablaSubDescuento { SubDescuentoList = subDescList } : null,
                    TablaSubRecargo = subRecList.Count > 0 ? new TablaSubRecargo { SubRecargoList = subRecList } : null,
                    TablaImpuestoAdicional = iadList.Count > 0 ? new TablaImpuestoAdicional { ImpuestoAdicionalList = iadList } : null,
                    Retencion = retencionArt,
                    OtraMonedaDetalle = omDetItem
                };

                itemsList.Add(itemObj);
            }

            // When no item columns had data, a single placeholder line priced at the item's
            // MontoTotal is added, so the document never has an empty item list.
            if (itemsList.Count == 0)
            {
                // En caso de que no se mapearan o falle algún formato, garantizamos al menos 1 artículo válido
                itemsList.Add(new Item
                {
                    NumeroLinea = 1,
                    IndicadorFacturacion = IndicadorFacturacionType.ITBIS1,
                    NombreItem = "ARTICULO GENERAL PRUEBA",
                    IndicadorBienoServicio = IndicadorBienoServicioType.Bien,
                    CantidadItem = 1,
                    UnidadMedida = UnidadMedidaType.UND,
                    PrecioUnitarioItem = item.MontoTotal,
                    MontoItem = item.MontoTotal
                });
            }

            // -------- Descuentos / Recargos Globales --------
            var descuentosRecargosGlobales = new List<DescuentoORecargo>();
            // Up to twenty global adjustments are read. Each needs a line number or an adjustment
            // type.
            for (int k = 1; k <= 20; k++)
            {
                var nLineaDRStr = GetVal(dr, $"NumeroLineaDoR[{k}]");
                var tAjusteRaw = GetVal(dr, $"TipoAjuste[{k}]");
                if (!string.IsNullOrEmpty(nLineaDRStr) || !string.IsNullOrEmpty(tAjusteRaw))
                {
                    // A missing line number falls back to the position k, as for items.
                    int nLineaInt = int.TryParse(nLineaDRStr, out int nLineaParsed) ? nLineaParsed : k;
                    // Only "R", in any case, means a surcharge. Any other value, including blank,
                    // is treated as a discount.
                    var tAjuste = string.Equals(tAjusteRaw, "R", StringComparison.OrdinalIgnoreCase)
                        ? TipoAjusteType.Recargo
                        : TipoAjusteType.Descuento;
                    var tValStr = GetVal(dr, $"TipoValor[{k}]");
                    // TipoValor stays null when blank. Otherwise "%" means Porcentaje and any
                    // other text means MontoFijo.
                    TipoDescuentoRecargoType? tValType = string.IsNullOrEmpty(tValStr) ? (TipoDescuentoRecargoType?)null : (TipoDescuentoRecargoType?)(tValStr == "%" ? TipoDescuentoRecargoType.Porcentaje : TipoDescuentoRecargoType.MontoFijo);

                    descuentosRecargosGlobales.Add(new DescuentoORecargo
                    {
                        NumeroLinea = nLineaInt,
                        TipoAjuste = tAjuste,
                        IndicadorNorma1007 = GetNullableInt(dr, $"IndicadorNorma1007[{k}]"),
                        DescripcionDescuentooRecargo = GetVal(dr, $"DescripcionDescuentooRecargo[{k}]"),
                        TipoValor = tValType,
                        ValorDescuentooRecargo = GetDecimalMayorCero(dr, $"ValorDescuentooRecargo[{k}]"),
                        MontoDescuentooRecargo = GetDecimalMayorIgualCero(dr, $"MontoDescuentooRecargo[{k}]"),
                        MontoDescuentooRecargoOtraMoneda = GetDecimalMayorIgualCero(dr, $"MontoDescuentooRecargoOtraMoneda[{k}]"),
                        IndicadorFacturacionDescuentooRecargo = GetNullableInt(dr, $"IndicadorFacturacionDescuentooRecargo[{k}]")
                    });
                }
            }

            // -------- Nota de Débito / Crédito (InformacionReferencia) --------
            var ncfMod = GetVal(dr, "NCFModificado");
            InformacionReferencia refInfo = null;
            // The reference block depends only on NCFModificado being present, not on the document
            // type. A type 31 row with that column filled therefore also gets one.
            if (!string.IsNullOrEmpty(ncfMod))
            {
                // A missing, non-numeric or undefined modification code becomes CorrigeTexto.
                int codModInt = GetInt(dr, "CodigoModificacion", (int)CodigoModificacionType.CorrigeTexto);
                if (!Enum.IsDefined(typeof(CodigoModificacionType), codModInt)) codModInt = (int)CodigoModificacionType.CorrigeTexto;

                refInfo = new InformacionReferencia
                {
                    NCFModificado = ncfMod,
                    RNCOtroContribuyente = GetVal(dr, "RNCOtroContribuyente"),
                    FechaNCFModificado = GetVal(dr, "FechaNCFModificado", fechaEmision),
                    CodigoModificacion = (CodigoModificacionType)codModInt,
                    RazonModificacion = GetVal(dr, "RazonModificacion")
                };
            }

            // Subtotales and Paginacion are always null. The signature timestamp is the current
            // UTC time minus four hours, formatted as dd-MM-yyyy HH:mm:ss and taken when the
            // entity is built.
            var ec = new Ecf
            {
                Encabezado = new Encabezado
                {
                    IdDoc = idDoc,
                    Emisor = emisor,
                    Comprador = comprador,
                    InformacionesAdicionales = infoAd,
                    Transporte = transporte,
                    Totales = totales,
                    OtraMoneda = otraMoneda
                },
                DetallesItems = new DetallesItems
                {
                    Items = itemsList
                },
                Subtotales = null, // No aplica a e-CF 1.0
                DescuentosORecargos = descuentosRecargosGlobales.Count > 0
                    ? new DescuentosORecargos { DescuentoORecargo = descuentosRecargosGlobales } 
                    : null,
                Paginacion = null,
                InformacionReferencia = refInfo,
                FechaHoraFirma = DateTime.UtcNow.AddHours(-4).ToString("dd-MM-yyyy HH:mm:ss")
            };

            // The database is read but not written, so ConstruirEcf can be called any number of
            // times for the same item without side effects.
            return ec;
        }

        /// <summary>
        /// Genera el documento XML (XmlDocument) de la factura electronica e-CF serializado a partir de la entidad Ecf
        /// </summary>
        public XmlDocument GenerarXmlDocument(ItemSetPruebaDGII item, int empresaId)
        {
            // The null check is repeated here so that a null item fails before any database lookup
            // made by ConstruirEcf.
            if (item == null) throw new ArgumentNullException(nameof(item));
            var ec = ConstruirEcf(item, empresaId);
            // Serialization is delegated to the shared entity-to-XML helper, so the XML layout
            // follows the Ecf type's own serialization rules.
            return UtilityTools.Extensions.ObjectExtensions.ObjectExtensions.ConvertEntityToXmlDocument(ec);
        }

        /// <summary>
        /// Exporta el XML generado a archivo físico local en disco
        /// </summary>
        public void ExportarXml(ItemSetPruebaDGII item, int empresaId, string rutaDestino)
        {
            // Only the destination path is checked here. A bad item or a missing company still
            // throws from GenerarXmlDocument before anything is written.
            if (string.IsNullOrWhiteSpace(rutaDestino))
                throw new ArgumentException("La ruta de destino no puede estar vacía.", nameof(rutaDestino));

            var xmlDoc = GenerarXmlDocument(item, empresaId);
            // XmlDocument.Save with a path creates the file or overwrites an existing one.
            xmlDoc.Save(rutaDestino);
        }
        #endregion

        #region 3. Control Operativo mediante Firma, Transmisión A1 y Pooling TrackId (ServiciosDGII)

        /// <summary>
        /// Firma electrónicamente y transmite a la DGII vía API Autenticada
        /// Si la transmisión es exitosa, obtiene de inmediato el TrackId y la Clave de Seguridad
        /// </summary>
        public async Task<ResultadoEnvioItem> EnviarItemAsync(ItemSetPruebaDGII item, int empresaId)
        {
            // This is the only exception that escapes the method. Every later failure, including a
            // build error from ConstruirEcf, is caught and turned into an "Error" result.
            if (item == null) throw new ArgumentNullException(nameof(item));

            try
            {
                // The entity is rebuilt from RawRowData on every send, so edits to the item's own
                // fields such as ENCF do not affect what is sent. Only MontoTotal can, as a
                // fallback.
                var ecf = ConstruirEcf(item, empresaId);

                // Transmite usando ServiciosDGII.Emitir
                var respuestaEnvio = await ObtenerServiciosDGII(empresaId).Emitir(ecf);

                // A result counts as a response only when the call succeeded and returned data. A
                // non-success result or null data falls through to the "Rechazado" branch at the
                // end.
                if (respuestaEnvio.IsSuccess && respuestaEnvio.Data != null)
                {
                    // ==================================================================================
                    // Si el servidor DGII retorna la respuesta sincrónica completa
                    // con RespuestaResumen y Mensajes integrales.
                    // ==================================================================================
                    if (respuestaEnvio.Data.RespuestaResumen != null)
                    {
                        var resumen = respuestaEnvio.Data.RespuestaResumen;
                        // Exito is true only for Aceptado and AceptadoCondicional. EnProceso gets
                        // the text "En Proceso" but still reports failure, and every other code
                        // reads "Rechazado".
                        var exito = resumen.Codigo == WelneRa.DGII.Recepcion.EstadoCF.Aceptado 
                                 || resumen.Codigo == WelneRa.DGII.Recepcion.EstadoCF.AceptadoCondicional;
                        var estado = resumen.Codigo == WelneRa.DGII.Recepcion.EstadoCF.Aceptado ? "Aceptado"
                                   : resumen.Codigo == WelneRa.DGII.Recepcion.EstadoCF.AceptadoCondicional ? "Aceptado Condicional"
                                   : resumen.Codigo == WelneRa.DGII.Recepcion.EstadoCF.EnProceso ? "En Proceso"
                                   : "Rechazado";

                        string mensajeObtenido;
                        if (resumen.Mensajes != null && resumen.Mensajes.Length > 0)
                        {
                            // Every server message is joined as "code: value" with "; ", for
                            // example "1: text; 2: text".
                            mensajeObtenido = string.Join("; ", resumen.Mensajes.Select(m => m.Codigo + ": " + m.Valor));
                        }
                        else
                        {
                            // With no message list, the text comes from the response message, then
                            // the summary state, then the computed state text.
                            mensajeObtenido = respuestaEnvio.Data.Mensaje ?? resumen.Estado ?? estado;
                        }

                        // The item is updated in place as well as reported in the result, so a
                        // caller holding the list sees the new state without reading the result.
                        item.EstadoEnvio = estado;
                        item.TrackId = respuestaEnvio.Data.TrackId;
                        item.CodigoSeguridad = respuestaEnvio.Data.CodigoSeguridad;
                        item.MensajeRespuesta = mensajeObtenido;
                        item.UrlConsulta = respuestaEnvio.Data.urlConsulta;

                        return new ResultadoEnvioItem
                        {
                            Exito = exito,
                            Estado = estado,
                            TrackId = respuestaEnvio.Data.TrackId,
                            CodigoSeguridad = respuestaEnvio.Data.CodigoSeguridad,
                            Mensaje = mensajeObtenido,
                            UrlConsulta = respuestaEnvio.Data.urlConsulta,
                            StatusCode = respuestaEnvio.StatusCode
                        };
                    }

                    // Procesamiento estándar asíncrono clásico con TrackId
                    var trackId = respuestaEnvio.Data.TrackId;
                    var secCode = respuestaEnvio.Data.CodigoSeguridad;
                    // Without a summary, success means a TrackId came back. The state is then
                    // "Recibido"; otherwise it is the response message, or "Enviado" when that
                    // message is null.
                    var estadoTexto = !string.IsNullOrEmpty(trackId) ? "Recibido" : (respuestaEnvio.Data.Mensaje ?? "Enviado");

                    item.EstadoEnvio = estadoTexto;
                    item.TrackId = trackId;
                    item.CodigoSeguridad = secCode;
                    item.MensajeRespuesta = !string.IsNullOrEmpty(trackId) ? $"TrackId: {trackId}" : respuestaEnvio.Data.Mensaje;
                    item.UrlConsulta = respuestaEnvio.Data.urlConsulta;

                    return new ResultadoEnvioItem
                    {
                        Exito = !string.IsNullOrEmpty(trackId),
                        Estado = estadoTexto,
                        TrackId = trackId,
                        CodigoSeguridad = secCode,
                        Mensaje = item.MensajeRespuesta,
                        UrlConsulta = respuestaEnvio.Data.urlConsulta,
                        StatusCode = respuestaEnvio.StatusCode
                    };
                }

                // The state is set to "Rechazado" here even when the cause is a missing data
                // payload. TrackId and CodigoSeguridad on the item are left as they were.
                var msgError = respuestaEnvio.Message ?? "Error no especificado al emitir ante la DGII";
                item.EstadoEnvio = "Rechazado";
                item.MensajeRespuesta = msgError;

                return new ResultadoEnvioItem
                {
                    Exito = false,
                    Estado = "Rechazado",
                    Mensaje = msgError,
                    StatusCode = respuestaEnvio.StatusCode
                };
            }
            catch (Exception ex)
            {
                // Only one level of inner exception is included, as "outer -> inner". StatusCode
                // is set to 500 so callers can tell local failures from server replies.
                var fullError = ex.InnerException != null ? $"{ex.Message} -> {ex.InnerException.Message}" : ex.Message;
                item.EstadoEnvio = "Error";
                item.MensajeRespuesta = fullError;

                return new ResultadoEnvioItem
                {
                    Exito = false,
                    Estado = "Error",
                    Mensaje = fullError,
                    StatusCode = 500
                };
            }
        }
        #endregion

        /// <summary>
        /// Consulta en la DGII el estado de un comprobante a partir de su TrackId.
        /// </summary>
        public async Task<ResultadoEnvioItem> ConsultarTrackIdAsync(ItemSetPruebaDGII item, int empresaId = 0)
        {
            // A null item or a blank TrackId returns an error without calling the server. In that
            // case the item itself is not modified.
            if (item == null || string.IsNullOrWhiteSpace(item.TrackId))
            {
                return new ResultadoEnvioItem
                {
                    Exito = false,
                    Estado = "Error",
                    Mensaje = "El comprobante no posee un TrackId válido para consultar."
                };
            }

            try
            {
                var respuestaConsulta = await ObtenerServiciosDGII(empresaId).ConsultaTrackID(item.TrackId);

                if (respuestaConsulta.IsSuccess && respuestaConsulta.Data != null)
                {
                    // A reply without Estado is reported as "Consultado".
                    var estado = respuestaConsulta.Data.Estado ?? "Consultado";
                    var mensaje = respuestaConsulta.Data.Mensajes != null && respuestaConsulta.Data.Mensajes.Length > 0
                        ? string.Join("; ", respuestaConsulta.Data.Mensajes.Select(m => $"{m.Codigo}: {m.Valor}"))
                        : (respuestaConsulta.Data.Estado ?? "Consulta finalizada");

                    item.EstadoEnvio = estado;
                    item.MensajeRespuesta = mensaje;

                    // Exito is true only for the exact state text "Aceptado", ignoring case. A
                    // state such as "Aceptado Condicional" therefore reports false.
                    return new ResultadoEnvioItem
                    {
                        Exito = estado.Equals("Aceptado", StringComparison.OrdinalIgnoreCase),
                        Estado = estado,
                        TrackId = item.TrackId,
                        Mensaje = mensaje,
                        StatusCode = respuestaConsulta.StatusCode
                    };
                }

                // The state is guessed from the error text, and the checks run in this order. A
                // message containing both "aceptado" and "proceso" becomes "Aceptado", while any
                // text containing "rechazado" wins over both.
                var msgError = respuestaConsulta.Message ?? "Error al consultar estado de TrackId";
                var stateFallback = "Error";
                if (msgError.IndexOf("rechazado", StringComparison.OrdinalIgnoreCase) >= 0) stateFallback = "Rechazado";
                else if (msgError.IndexOf("aceptado", StringComparison.OrdinalIgnoreCase) >= 0) stateFallback = "Aceptado";
                else if (msgError.IndexOf("proceso", StringComparison.OrdinalIgnoreCase) >= 0) stateFallback = "En Proceso";

                item.EstadoEnvio = stateFallback;
                item.MensajeRespuesta = msgError;

                return new ResultadoEnvioItem
                {
                    Exito = stateFallback.Equals("Aceptado", StringComparison.OrdinalIgnoreCase),
                    Estado = stateFallback,
                    TrackId = item.TrackId,
                    Mensaje = msgError,
                    StatusCode = respuestaConsulta.StatusCode
                };
            }
            catch (Exception ex)
            {
                // Unlike EnviarItemAsync, this error result leaves StatusCode at its default. The
                // TrackId is kept so the query can be repeated.
                var errMsg = ex.InnerException != null ? $"{ex.Message} -> {ex.InnerException.Message}" : ex.Message;
                item.EstadoEnvio = "Error";
                item.MensajeRespuesta = errMsg;
                return new ResultadoEnvioItem
                {
                    Exito = false,
                    Estado = "Error",
                    TrackId = item.TrackId,
                    Mensaje = errMsg
                };
            }
        }
        #region 4. Funciones Auxiliares y Mapeadores

        /// <summary>
        /// Returns true for null, empty or whitespace text, for any text starting with "#e" in any
        /// case, and for "#N/A", "#VALUE!" and "#REF!". A real value that begins with "#e" is
        /// therefore also treated as absent.
        /// </summary>
        public static bool EsElementoNoExiste(string val)
        {
            if (string.IsNullOrWhiteSpace(val)) return true;
            var valTrim = val.Trim();
            return valTrim.Equals("#e", StringComparison.OrdinalIgnoreCase) ||
                   valTrim.StartsWith("#e", StringComparison.OrdinalIgnoreCase) ||
                   valTrim.Equals("#N/A", StringComparison.OrdinalIgnoreCase) ||
                   valTrim.Equals("#VALUE!", StringComparison.OrdinalIgnoreCase) ||
                   valTrim.Equals("#REF!", StringComparison.OrdinalIgnoreCase);
        }

        /// <summary>
        /// Looks up the key with the dictionary's own comparer first. If that entry is missing,
        /// blank or an error text, it scans every entry for a key equal after trimming, ignoring
        /// case. It returns trimmed text or the fallback, and never returns an empty string.
        /// </summary>
        private static string GetVal(Dictionary<string, string> dict, string key, string fallback = null)
        {
            if (dict == null) return fallback;
            if (dict.TryGetValue(key, out string val) && !EsElementoNoExiste(val))
                return val.Trim();

            // Búsqueda alternativa normalizando mayúsculas/minúsculas o recortes en claves
            var keyTrim = key.Trim();
            foreach (var kv in dict)
            {
                if (kv.Key.Trim().Equals(keyTrim, StringComparison.OrdinalIgnoreCase))
                {
                    if (!EsElementoNoExiste(kv.Value)) return kv.Value.Trim();
                }
            }

            return fallback;
        }

        /// <summary>
        /// Parsing uses NumberStyles.Any with the invariant culture. The period is the decimal mark
        /// and the comma a group separator, so "1,234.50" gives 1234.50 and "12,5" gives 125.
        /// </summary>
        private static decimal? GetNullableDecimal(Dictionary<string, string> dict, string key)
        {
            var str = GetVal(dict, key);
            if (!string.IsNullOrEmpty(str) && decimal.TryParse(str, NumberStyles.Any, CultureInfo.InvariantCulture, out decimal val))
                return val;
            return null;
        }

        /// <summary>
        /// Keeps zero and positive values. A value of -1 or unparsable text gives null.
        /// </summary>
        private static decimal? GetDecimalMayorIgualCero(Dictionary<string, string> dict, string key)
        {
            var num = GetNullableDecimal(dict, key);
            return (num.HasValue && num.Value >= 0) ? num : (decimal?)null;
        }

        /// <summary>
        /// Keeps only values above zero, so "0" gives null here, while GetDecimalMayorIgualCero
        /// would keep it.
        /// </summary>
        private static decimal? GetDecimalMayorCero(Dictionary<string, string> dict, string key)
        {
            var num = GetNullableDecimal(dict, key);
            return (num.HasValue && num.Value > 0) ? num : (decimal?)null;
        }

        /// <summary>
        /// The value is truncated toward zero before the sign check. "12.9" gives 12, while "0.5"
        /// truncates to 0 and gives null.
        /// </summary>
        private static decimal? GetDecimalEnteroMayorCero(Dictionary<string, string> dict, string key)
        {
            var str = GetVal(dict, key);
            if (!string.IsNullOrEmpty(str) && decimal.TryParse(str, NumberStyles.Any, CultureInfo.InvariantCulture, out decimal val))
            {
                val = Math.Truncate(val);
                return val > 0 ? val : (decimal?)null;
            }
            return null;
        }

        /// <summary>
        /// Returns the fallback when the cell is blank, an error text, or not a number. The default
        /// fallback is 0.
        /// </summary>
        private static decimal GetDecimal(Dictionary<string, string> dict, string key, decimal fallback = 0m)
        {
            var str = GetVal(dict, key);
            if (!string.IsNullOrEmpty(str) && decimal.TryParse(str, NumberStyles.Any, CultureInfo.InvariantCulture, out decimal val))
                return val;
            return fallback;
        }

        /// <summary>
        /// Uses int.TryParse with its default style and the current culture. Text such as "3.0" or
        /// "1,000" does not parse and gives null.
        /// </summary>
        private static int? GetNullableInt(Dictionary<string, string> dict, string key)
        {
            var str = GetVal(dict, key);
            if (!string.IsNullOrEmpty(str) && int.TryParse(str, out int val))
                return val;
            return null;
        }

        /// <summary>
        /// Same parsing as GetNullableInt, but returns the fallback instead of null. For example,
        /// GetInt(dr, "TipoeCF", 0) gives 0 for "#N/A" or blank.
        /// </summary>
        private static int GetInt(Dictionary<string, string> dict, string key, int fallback = 0)
        {
            var str = GetVal(dict, key);
            if (!string.IsNullOrEmpty(str) && int.TryParse(str, out int val))
                return val;
            return fallback;
        }

        private static TipoIngresosValidationType ObtenerTipoIngreso(string cod)
        {
            // Codes must be the two-digit text "01" to "06". "1" or any other value maps to
            // IngresosPorOperacionesNoFinancieros.
            switch (cod)
            {
                case "01": return TipoIngresosValidationType.IngresosPorOperacionesNoFinancieros;
                case "02": return TipoIngresosValidationType.IngresosFinancieros;
                case "03": return TipoIngresosValidationType.IngresosExtraordinarios;
                case "04": return TipoIngresosValidationType.IngresosPorArrendamientos;
                case "05": return TipoIngresosValidationType.IngresosPorVentaDeActivoDepreciable;
                case "06": return TipoIngresosValidationType.OtrosIngresos;
                default: return TipoIngresosValidationType.IngresosPorOperacionesNoFinancieros;
            }
        }

        /// <summary>
        /// Produces the label shown for each test row, built from the type code. Only type 32
        /// depends on the amount: 249999.99 gives the "&lt; RD$250k" label and 250000.00 gives the
        /// "&gt;= RD$250k" label. Unknown types give "e-CF n".
        /// </summary>
        public static string ObtenerDescripcionTipo(int tipo, decimal monto)
        {
            switch (tipo)
            {
                case 31: return "31 - Factura de Crédito Fiscal Electrónica";
                case 32: return monto < 250000.00m ? "32 - Factura Consumo (< RD$250k)" : "32 - Factura Consumo (>= RD$250k)";
                case 33: return "33 - Nota de Débito Electrónica";
                case 34: return "34 - Nota de Crédito Electrónica";
                case 41: return "41 - Compras Electrónico";
                case 43: return "43 - Gastos Menores Electrónico";
                case 44: return "44 - Regímenes Especiales Electrónico";
                case 45: return "45 - Gubernamental Electrónico";
                case 46: return "46 - Comprobante de Exportaciones Electrónico";
                case 47: return "47 - Comprobante para Pagos al Exterior Electrónico";
                default: return $"e-CF {tipo}";
            }
        }

        #endregion
    }
}
