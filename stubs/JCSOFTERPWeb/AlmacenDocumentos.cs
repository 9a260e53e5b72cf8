// Part of the JCSOFTERPWeb stand-in (see Program.cs): signs the received documents with the
// stand-in's own RSA key (in place of each company's .pfx), keeps them and their state on disk
// and answers status and evidence queries from what it stored, so they survive a restart.
using System.Globalization;
using System.Security.Cryptography;
using System.Security.Cryptography.Xml;
using System.Text;
using System.Text.Json;
using System.Xml;
using System.Xml.Linq;
using System.Xml.Serialization;
using WelneRa.DGII.Recepcion;

namespace JCSOFTERPWeb
{
    /// <summary>Estado guardado de un comprobante recibido (un .json por TrackId).</summary>
    public sealed class RegistroEcf
    {
        public string TrackId { get; set; } = "";
        public string Ambiente { get; set; } = "";
        public int EmpresaId { get; set; }
        public string Rnc { get; set; } = "";
        public string Encf { get; set; } = "";
        public int Tipo { get; set; }
        public decimal MontoTotal { get; set; }
        public EstadoCF Codigo { get; set; }
        public string Estado { get; set; } = "";
        public bool SecuenciaUtilizada { get; set; }
        public List<MensajeValidacion> Mensajes { get; set; } = new List<MensajeValidacion>();
        public string FechaRecepcion { get; set; } = "";
        public string FechaHoraFirma { get; set; } = "";
        public string CodigoSeguridad { get; set; } = "";
        public string UrlConsulta { get; set; } = "";
    }

    /// <summary>
    /// Carpeta de datos: {datos}/{AMBIENTE}/ecf/{TrackId}.json|.xml|.rfce.xml y
    /// {datos}/{AMBIENTE}/acecf/{RNCEmisor}{eNCF}_{RNCComprador}.xml|.json; firma.xml es la llave.
    /// </summary>
    public sealed class AlmacenDocumentos
    {
        private const string FormatoFecha = "dd-MM-yyyy HH:mm:ss";
        private readonly string _datos;
        private readonly RSA _llave;
        private readonly object _bloqueo = new object();

        public AlmacenDocumentos(string datos)
        {
            _datos = datos;
            string ruta = Path.Combine(datos, "firma.xml");
            _llave = new RSACryptoServiceProvider(2048);
            if (File.Exists(ruta)) _llave.FromXmlString(File.ReadAllText(ruta));
            else File.WriteAllText(ruta, _llave.ToXmlString(true));
        }

        #region XML

        /// <summary>Serializa un modelo de WelneRa.DGII al XML que se firma (sin espacios de nombres).</summary>
        public static XDocument ASerXml<T>(T modelo)
        {
            var ns = new XmlSerializerNamespaces();
            ns.Add("", "");
            var xdoc = new XDocument();
            using (var w = xdoc.CreateWriter()) new XmlSerializer(typeof(T)).Serialize(w, modelo, ns);
            xdoc.Declaration = new XDeclaration("1.0", "utf-8", null);
            return xdoc;
        }

        /// <summary>
        /// Firma XMLDSig envuelta (RSA-SHA256) y devuelve el XML firmado y el código de seguridad:
        /// los primeros 6 caracteres de SignatureValue.
        /// </summary>
        private (byte[] Xml, string Codigo) Firmar(XDocument doc)
        {
            var xml = new XmlDocument { PreserveWhitespace = true };
            xml.LoadXml(doc.Root!.ToString(SaveOptions.DisableFormatting));
            var firmado = new SignedXml(xml) { SigningKey = _llave };
            firmado.SignedInfo.SignatureMethod = "http://www.w3.org/2001/04/xmldsig-more#rsa-sha256";
            var referencia = new Reference("") { DigestMethod = "http://www.w3.org/2001/04/xmlenc#sha256" };
            referencia.AddTransform(new XmlDsigEnvelopedSignatureTransform());
            firmado.AddReference(referencia);
            var info = new KeyInfo();
            info.AddClause(new RSAKeyValue(_llave));
            firmado.KeyInfo = info;
            firmado.ComputeSignature();
            xml.DocumentElement!.AppendChild(xml.ImportNode(firmado.GetXml(), true));

            string valor = Convert.ToBase64String(firmado.SignatureValue);
            var sb = new StringBuilder("<?xml version=\"1.0\" encoding=\"utf-8\"?>");
            sb.Append(xml.DocumentElement.OuterXml);
            return (new UTF8Encoding(false).GetBytes(sb.ToString()), valor.Substring(0, 6));
        }

        #endregion

        #region e-CF

        private string Carpeta(string ambiente, string sub)
        {
            string c = Path.Combine(_datos, ambiente, sub);
            Directory.CreateDirectory(c);
            return c;
        }

        public string RutaXml(string ambiente, string trackId, bool resumen) =>
            Path.Combine(Carpeta(ambiente, "ecf"), trackId + (resumen ? ".rfce.xml" : ".xml"));

        /// <summary>
        /// Recibe un e-CF ya validado: rechaza además un e-NCF ya aceptado para el mismo emisor,
        /// le pone FechaHoraFirma, lo firma, arma el RFCE de la Factura de Consumo menor a
        /// RD$250,000 y guarda documento y estado.
        /// </summary>
        public RegistroEcf Emitir(XDocument doc, ResultadoValidacion validacion, int empresaId, string ambiente)
        {
            var raiz = doc.Root!;
            var enc = raiz.Element("Encabezado");
            var reg = new RegistroEcf
            {
                TrackId = Guid.NewGuid().ToString(),
                Ambiente = ambiente,
                EmpresaId = empresaId,
                Rnc = ValidadorEcf.Texto(enc, "Emisor", "RNCEmisor"),
                Encf = ValidadorEcf.Texto(enc, "IdDoc", "eNCF").ToUpperInvariant(),
                FechaRecepcion = DateTime.Now.ToString(FormatoFecha, CultureInfo.InvariantCulture),
                Mensajes = validacion.Errores.ToList()
            };
            int.TryParse(ValidadorEcf.Texto(enc, "IdDoc", "TipoeCF"), out int tipo);
            reg.Tipo = tipo;
            decimal.TryParse(ValidadorEcf.Texto(enc, "Totales", "MontoTotal"), NumberStyles.Number, CultureInfo.InvariantCulture, out decimal total);
            reg.MontoTotal = total;

            lock (_bloqueo)
            {
                if (reg.Mensajes.Count == 0 && Registros(ambiente).Any(x => x.Codigo == EstadoCF.Aceptado && x.Encf == reg.Encf && x.Rnc == reg.Rnc))
                {
                    reg.SecuenciaUtilizada = true;
                    reg.Mensajes.Add(new MensajeValidacion { Codigo = 116, Texto = $"El e-NCF {reg.Encf} ya fue utilizado por el emisor {reg.Rnc}." });
                }
                reg.Codigo = reg.Mensajes.Count == 0 ? EstadoCF.Aceptado : EstadoCF.Rechazado;
                reg.Estado = reg.Codigo == EstadoCF.Aceptado ? "Aceptado" : "Rechazado";

                reg.FechaHoraFirma = DateTime.Now.ToString(FormatoFecha, CultureInfo.InvariantCulture);
                raiz.Element("FechaHoraFirma")?.Remove();
                raiz.Add(new XElement("FechaHoraFirma", reg.FechaHoraFirma));
                var (xml, codigo) = Firmar(doc);
                reg.CodigoSeguridad = codigo;
                File.WriteAllBytes(RutaXml(ambiente, reg.TrackId, false), xml);

                if (tipo == 32 && total < 250000m && reg.Codigo == EstadoCF.Aceptado)
                {
                    var ecf = (WelneRa.DGII.ECF.Ecf)new XmlSerializer(typeof(WelneRa.DGII.ECF.Ecf)).Deserialize(doc.CreateReader())!;
                    ecf.Encabezado!.CodigoSeguridadeCF = codigo;
                    ecf.Encabezado.Comprador ??= new WelneRa.DGII.Comun.Comprador();
                    File.WriteAllBytes(RutaXml(ambiente, reg.TrackId, true), Firmar(ASerXml(WelneRa.DGII.RFCE.Rfce.ECFToRFCE(ecf))).Xml);
                }

                reg.UrlConsulta = UrlConsulta(reg, enc, ambiente);
                File.WriteAllText(Path.Combine(Carpeta(ambiente, "ecf"), reg.TrackId + ".json"), JsonSerializer.Serialize(reg, Program.Json));
            }
            return reg;
        }

        /// <summary>URL de consulta del timbre en la DGII (la que va en el QR de la representación impresa).</summary>
        private static string UrlConsulta(RegistroEcf reg, XElement? enc, string ambiente)
        {
            string segmento = ambiente switch { "DEV" => "testecf", "PROD" => "ecf", _ => "certecf" };
            string E(string s) => Uri.EscapeDataString(s);
            return $"https://ecf.dgii.gov.do/{segmento}/ConsultaTimbre?rncemisor={E(reg.Rnc)}&rnccomprador={E(ValidadorEcf.Texto(enc, "Comprador", "RNCComprador"))}" +
                   $"&encf={E(reg.Encf)}&fechaemision={E(ValidadorEcf.Texto(enc, "Emisor", "FechaEmision"))}&montototal={reg.MontoTotal.ToString("0.00", CultureInfo.InvariantCulture)}" +
                   $"&fechafirma={E(reg.FechaHoraFirma)}&codigoseguridad={E(reg.CodigoSeguridad)}";
        }

        private IEnumerable<RegistroEcf> Registros(string ambiente) =>
            Directory.EnumerateFiles(Carpeta(ambiente, "ecf"), "*.json")
                .Select(f => JsonSerializer.Deserialize<RegistroEcf>(File.ReadAllText(f), Program.Json)!);

        public RegistroEcf? BuscarPorTrackId(string ambiente, string trackId)
        {
            string ruta = Path.Combine(Carpeta(ambiente, "ecf"), trackId.ToLowerInvariant() + ".json");
            return File.Exists(ruta) ? JsonSerializer.Deserialize<RegistroEcf>(File.ReadAllText(ruta), Program.Json) : null;
        }

        /// <summary>El último envío de un e-NCF (el aceptado, si lo hay), del emisor dado cuando se conoce.</summary>
        public RegistroEcf? BuscarPorEncf(string ambiente, string encf, string? rnc)
        {
            lock (_bloqueo)
            {
                return Registros(ambiente)
                    .Where(x => x.Encf == encf && (string.IsNullOrEmpty(rnc) || x.Rnc == rnc))
                    .OrderByDescending(x => x.Codigo == EstadoCF.Aceptado)
                    .ThenByDescending(x => DateTime.ParseExact(x.FechaRecepcion, FormatoFecha, CultureInfo.InvariantCulture))
                    .FirstOrDefault();
            }
        }

        #endregion

        #region Aprobación comercial

        /// <summary>
        /// Registra la aprobación o el rechazo comercial recibido. Se rechaza el envío inválido, el
        /// repetido para el mismo e-CF y comprador, y el de un e-CF guardado aquí cuyo monto difiere.
        /// </summary>
        public (bool Aceptada, List<string> Mensajes) RegistrarAprobacion(XDocument doc, ResultadoValidacion validacion, int empresaId, string ambiente)
        {
            var det = doc.Root!.Element("DetalleAprobacionComercial");
            var mensajes = validacion.Errores.Select(e => e.Texto).ToList();
            if (mensajes.Count > 0) return (false, mensajes);

            string rncEmisor = ValidadorEcf.Texto(det, "RNCEmisor"), encf = ValidadorEcf.Texto(det, "eNCF").ToUpperInvariant();
            string rncComprador = ValidadorEcf.Texto(det, "RNCComprador"), estado = ValidadorEcf.Texto(det, "Estado");
            decimal monto = decimal.Parse(ValidadorEcf.Texto(det, "MontoTotal"), NumberStyles.Number, CultureInfo.InvariantCulture);
            lock (_bloqueo)
            {
                string ruta = Path.Combine(Carpeta(ambiente, "acecf"), $"{rncEmisor}{encf}_{rncComprador}");
                if (File.Exists(ruta + ".json"))
                    return (false, new List<string> { $"Ya existe una aprobación comercial del comprador {rncComprador} para el e-NCF {encf} del emisor {rncEmisor}." });

                var original = BuscarPorEncf(ambiente, encf, rncEmisor);
                if (original != null && original.Codigo == EstadoCF.Aceptado && original.MontoTotal != monto)
                    return (false, new List<string> { $"MontoTotal {monto:0.00} no coincide con el del e-CF {encf} recibido ({original.MontoTotal:0.00})." });

                File.WriteAllBytes(ruta + ".xml", Firmar(doc).Xml);
                string resultado = estado == "1" ? "Aceptado" : "Rechazado";
                File.WriteAllText(ruta + ".json", JsonSerializer.Serialize(new
                {
                    rncEmisor, encf, rncComprador, montoTotal = monto, estado = resultado, empresaId,
                    detalleMotivoRechazo = ValidadorEcf.Texto(det, "DetalleMotivoRechazo"),
                    fechaHoraAprobacionComercial = ValidadorEcf.Texto(det, "FechaHoraAprobacionComercial"),
                    fechaRecepcion = DateTime.Now.ToString(FormatoFecha, CultureInfo.InvariantCulture)
                }, Program.Json));
                return (true, new List<string> { $"Aprobación comercial registrada: e-NCF {encf} del emisor {rncEmisor}, {resultado} por el comprador {rncComprador}." });
            }
        }

        #endregion
    }
}
