// Part of the JCSOFTERPWeb stand-in (see Program.cs): the checks the gateway runs on a received
// e-CF (ECF) or commercial approval (ACECF) before signing and storing it.
using System.Globalization;
using System.Text.RegularExpressions;
using System.Xml.Linq;

namespace JCSOFTERPWeb
{
    /// <summary>Mensaje de validación: código numérico y texto.</summary>
    public sealed class MensajeValidacion
    {
        public int Codigo { get; set; }
        public string Texto { get; set; } = "";
    }

    /// <summary>Resultado de validar un documento: los errores que lo rechazan.</summary>
    public sealed class ResultadoValidacion
    {
        public List<MensajeValidacion> Errores { get; } = new List<MensajeValidacion>();

        public void Error(int codigo, string texto) => Errores.Add(new MensajeValidacion { Codigo = codigo, Texto = texto });
    }

    /// <summary>
    /// Validaciones del bus fiscal sobre el XML: forma del documento, e-NCF y tipo, RNC del
    /// emisor (y el de la empresa vinculada), fechas y cuadre de totales.
    /// </summary>
    public static class ValidadorEcf
    {
        /// <summary>Tipos de e-CF vigentes.</summary>
        public static readonly int[] TiposValidos = { 31, 32, 33, 34, 41, 43, 44, 45, 46, 47 };

        private static readonly Regex ReEncf = new Regex(@"^E(\d{2})\d{10}$");
        private static readonly Regex ReRnc = new Regex(@"^(\d{9}|\d{11})$");

        #region Lectura del XML

        internal static XElement? Nodo(XElement? padre, params string[] ruta)
        {
            foreach (var n in ruta) padre = padre?.Element(n);
            return padre;
        }

        internal static string Texto(XElement? padre, params string[] ruta) => Nodo(padre, ruta)?.Value.Trim() ?? "";

        /// <summary>Monto de un nodo; null si no está. Un texto no numérico se reporta como error.</summary>
        private static decimal? Monto(XElement? padre, string nombre, ResultadoValidacion r)
        {
            var n = padre?.Element(nombre);
            if (n == null || string.IsNullOrWhiteSpace(n.Value)) return null;
            if (decimal.TryParse(n.Value.Trim(), NumberStyles.Number, CultureInfo.InvariantCulture, out var v))
            {
                if (v < 0) r.Error(140, $"{nombre} no puede ser negativo ({v:0.00}).");
                return v;
            }
            r.Error(141, $"{nombre} no es un monto válido: '{n.Value}'.");
            return null;
        }

        private static bool Fecha(string texto, string formato) =>
            DateTime.TryParseExact(texto, formato, CultureInfo.InvariantCulture, DateTimeStyles.None, out _);

        #endregion

        /// <summary>Valida un ECF. rncEmpresa: RNC de la empresa vinculada de la petición, si la hay.</summary>
        public static ResultadoValidacion Validar(XDocument doc, string? rncEmpresa)
        {
            var r = new ResultadoValidacion();
            var raiz = doc.Root!;
            var enc = raiz.Element("Encabezado");
            if (enc == null)
            {
                r.Error(101, "Falta la sección Encabezado.");
                return r;
            }

            // IdDoc: tipo y e-NCF
            string tipoTexto = Texto(enc, "IdDoc", "TipoeCF");
            string encf = Texto(enc, "IdDoc", "eNCF");
            int.TryParse(tipoTexto, NumberStyles.None, CultureInfo.InvariantCulture, out int tipo);
            if (!TiposValidos.Contains(tipo))
                r.Error(110, $"TipoeCF '{tipoTexto}' no es un tipo de e-CF válido ({string.Join(", ", TiposValidos)}).");

            var m = ReEncf.Match(encf);
            if (!m.Success)
                r.Error(112, $"El e-NCF '{encf}' no tiene el formato E + tipo (2 dígitos) + secuencia (10 dígitos).");
            else if (tipo > 0 && m.Groups[1].Value != tipo.ToString(CultureInfo.InvariantCulture))
                r.Error(113, $"El tipo del e-NCF '{encf}' ({m.Groups[1].Value}) no coincide con TipoeCF {tipo}.");

            // Emisor
            var emisor = enc.Element("Emisor");
            string rncEmisor = Texto(emisor, "RNCEmisor");
            if (!ReRnc.IsMatch(rncEmisor))
                r.Error(120, $"RNCEmisor '{rncEmisor}' debe tener 9 (RNC) u 11 (cédula) dígitos.");
            else if (!string.IsNullOrEmpty(rncEmpresa) && rncEmisor != rncEmpresa)
                r.Error(121, $"RNCEmisor '{rncEmisor}' no corresponde al RNC de la empresa vinculada ({rncEmpresa}).");
            if (Texto(emisor, "RazonSocialEmisor").Length == 0)
                r.Error(122, "Falta RazonSocialEmisor.");
            string fechaEmision = Texto(emisor, "FechaEmision");
            if (!Fecha(fechaEmision, "dd-MM-yyyy"))
                r.Error(123, $"FechaEmision '{fechaEmision}' debe tener el formato dd-MM-yyyy.");

            // Vencimiento de la secuencia (todos los tipos salvo 32 y 34)
            if (tipo > 0 && tipo != 32 && tipo != 34)
            {
                string venc = Texto(enc, "IdDoc", "FechaVencimientoSecuencia");
                if (!DateTime.TryParseExact(venc, "dd-MM-yyyy", CultureInfo.InvariantCulture, DateTimeStyles.None, out var fv))
                    r.Error(114, $"FechaVencimientoSecuencia '{venc}' falta o no tiene el formato dd-MM-yyyy.");
                else if (DateTime.TryParseExact(fechaEmision, "dd-MM-yyyy", CultureInfo.InvariantCulture, DateTimeStyles.None, out var fe) && fe > fv)
                    r.Error(115, $"La secuencia del e-NCF venció el {venc}, antes de la fecha de emisión {fechaEmision}.");
            }

            // Comprador
            var comprador = enc.Element("Comprador");
            string rncComprador = Texto(comprador, "RNCComprador");
            if (rncComprador.Length > 0 && !ReRnc.IsMatch(rncComprador))
                r.Error(130, $"RNCComprador '{rncComprador}' debe tener 9 (RNC) u 11 (cédula) dígitos.");
            if ((tipo == 31 || tipo == 44 || tipo == 45) && rncComprador.Length == 0)
                r.Error(131, $"El e-CF tipo {tipo} requiere RNCComprador.");

            // Totales
            var tot = enc.Element("Totales");
            if (tot == null)
            {
                r.Error(150, "Falta la sección Totales.");
                return r;
            }
            decimal gravado = Monto(tot, "MontoGravadoTotal", r) ?? 0m;
            decimal exento = Monto(tot, "MontoExento", r) ?? 0m;
            decimal itbis = Monto(tot, "TotalITBIS", r) ?? 0m;
            decimal adicional = Monto(tot, "MontoImpuestoAdicional", r) ?? 0m;
            decimal? total = Monto(tot, "MontoTotal", r);

            if (total == null)
                r.Error(151, "Falta MontoTotal.");
            else if (Math.Abs(total.Value - (gravado + itbis + exento + adicional)) > 0.01m)
                r.Error(152, $"MontoTotal {total:0.00} no cuadra con MontoGravadoTotal + TotalITBIS + MontoExento + MontoImpuestoAdicional = {gravado + itbis + exento + adicional:0.00}.");

            decimal? g1 = Monto(tot, "MontoGravadoI1", r), g2 = Monto(tot, "MontoGravadoI2", r), g3 = Monto(tot, "MontoGravadoI3", r);
            if ((g1 ?? g2 ?? g3) != null && Math.Abs((g1 ?? 0) + (g2 ?? 0) + (g3 ?? 0) - gravado) > 0.01m)
                r.Error(153, $"MontoGravadoI1 + I2 + I3 = {(g1 ?? 0) + (g2 ?? 0) + (g3 ?? 0):0.00} no cuadra con MontoGravadoTotal {gravado:0.00}.");

            decimal? t1 = Monto(tot, "TotalITBIS1", r), t2 = Monto(tot, "TotalITBIS2", r), t3 = Monto(tot, "TotalITBIS3", r);
            if ((t1 ?? t2 ?? t3) != null && Math.Abs((t1 ?? 0) + (t2 ?? 0) + (t3 ?? 0) - itbis) > 0.01m)
                r.Error(154, $"TotalITBIS1 + 2 + 3 = {(t1 ?? 0) + (t2 ?? 0) + (t3 ?? 0):0.00} no cuadra con TotalITBIS {itbis:0.00}.");

            if (tipo == 32 && total >= 250000m && rncComprador.Length == 0 && Texto(comprador, "IdentificadorExtranjero").Length == 0)
                r.Error(132, "La Factura de Consumo de RD$250,000 o más requiere identificar al comprador.");

            ValidarDetalle(raiz, tipo, gravado, exento, itbis, r);

            return r;
        }

        /// <summary>
        /// Ítems y cuadre: la suma de MontoItem facturable, menos descuentos y más recargos
        /// globales, debe dar MontoGravadoTotal + MontoExento (más el ITBIS cuando los montos lo
        /// incluyen, IndicadorMontoGravado = 1), con un centavo de tolerancia por línea.
        /// </summary>
        private static void ValidarDetalle(XElement raiz, int tipo, decimal gravado, decimal exento, decimal itbis, ResultadoValidacion r)
        {
            var items = Nodo(raiz, "DetallesItems")?.Elements("Item").ToList() ?? new List<XElement>();
            if (items.Count == 0)
            {
                r.Error(160, "El e-CF no tiene ítems (DetallesItems/Item).");
                return;
            }

            decimal suma = 0m;
            foreach (var it in items)
            {
                string linea = Texto(it, "NumeroLinea");
                if (Texto(it, "NombreItem").Length == 0) r.Error(161, $"Ítem {linea}: falta NombreItem.");
                string ind = Texto(it, "IndicadorFacturacion");
                if (!Regex.IsMatch(ind, "^[0-4]$")) r.Error(162, $"Ítem {linea}: IndicadorFacturacion '{ind}' no es válido (0 a 4).");
                decimal monto = Monto(it, "MontoItem", r) ?? 0m;
                if (ind != "0") suma += monto;
            }

            foreach (var dr in Nodo(raiz, "DescuentosORecargos")?.Elements("DescuentoORecargo") ?? Enumerable.Empty<XElement>())
            {
                decimal v = Monto(dr, "MontoDescuentooRecargo", r) ?? 0m;
                suma += Texto(dr, "TipoAjuste").Equals("D", StringComparison.OrdinalIgnoreCase) ? -v : v;
            }

            bool conItbis = Texto(raiz, "Encabezado", "IdDoc", "IndicadorMontoGravado") == "1";
            // Con IndicadorMontoGravado = 1 los montos pueden venir con o sin ITBIS (Maps lo marca
            // cuando el documento tiene ITBIS y envía MontoItem neto): se acepta cualquiera de los dos.
            decimal esperado = gravado + exento + (conItbis ? itbis : 0m);
            bool cuadra = Math.Abs(suma - (gravado + exento)) <= 0.01m * items.Count
                || (conItbis && Math.Abs(suma - esperado) <= 0.01m * items.Count);
            if (!cuadra)
                r.Error(163, $"La suma de MontoItem ({suma:0.00}) no cuadra con MontoGravadoTotal + MontoExento{(conItbis ? " + TotalITBIS" : "")} ({esperado:0.00}).");

            if ((tipo == 33 || tipo == 34) && Texto(raiz, "InformacionReferencia", "NCFModificado").Length == 0)
                r.Error(170, $"La nota tipo {tipo} requiere InformacionReferencia/NCFModificado.");
        }

        /// <summary>Valida una aprobación comercial (ACECF). rncEmpresa: el comprador que la envía.</summary>
        public static ResultadoValidacion ValidarAprobacion(XDocument doc, string? rncEmpresa)
        {
            var r = new ResultadoValidacion();
            var det = doc.Root!.Element("DetalleAprobacionComercial");
            if (det == null)
            {
                r.Error(101, "Falta DetalleAprobacionComercial.");
                return r;
            }

            string rncEmisor = Texto(det, "RNCEmisor"), rncComprador = Texto(det, "RNCComprador"), encf = Texto(det, "eNCF");
            if (!ReRnc.IsMatch(rncEmisor)) r.Error(120, $"RNCEmisor '{rncEmisor}' debe tener 9 u 11 dígitos.");
            if (!ReRnc.IsMatch(rncComprador)) r.Error(130, $"RNCComprador '{rncComprador}' debe tener 9 u 11 dígitos.");
            else if (!string.IsNullOrEmpty(rncEmpresa) && rncComprador != rncEmpresa)
                r.Error(133, $"RNCComprador '{rncComprador}' no corresponde al RNC de la empresa vinculada ({rncEmpresa}).");

            var m = ReEncf.Match(encf);
            if (!m.Success || !TiposValidos.Contains(int.Parse(m.Groups[1].Value, CultureInfo.InvariantCulture)))
                r.Error(112, $"El e-NCF '{encf}' no tiene el formato E + tipo (31 a 47) + secuencia (10 dígitos).");
            if (!Fecha(Texto(det, "FechaEmision"), "dd-MM-yyyy"))
                r.Error(123, $"FechaEmision '{Texto(det, "FechaEmision")}' debe tener el formato dd-MM-yyyy.");
            if (!Fecha(Texto(det, "FechaHoraAprobacionComercial"), "dd-MM-yyyy HH:mm:ss"))
                r.Error(124, $"FechaHoraAprobacionComercial '{Texto(det, "FechaHoraAprobacionComercial")}' debe tener el formato dd-MM-yyyy HH:mm:ss.");
            if ((Monto(det, "MontoTotal", r) ?? 0m) <= 0m) r.Error(151, "MontoTotal debe ser mayor que cero.");

            string estado = Texto(det, "Estado");
            if (estado != "1" && estado != "2")
                r.Error(180, $"Estado '{estado}' no es válido (1 Aceptado, 2 Rechazado).");
            else if (estado == "2" && Texto(det, "DetalleMotivoRechazo").Length == 0)
                r.Error(181, "Un rechazo comercial (Estado 2) requiere DetalleMotivoRechazo.");
            return r;
        }
    }
}
