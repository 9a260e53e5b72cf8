// Stand-in for JCSOFTERPWeb, the fiscal web gateway (the "bus fiscal" / VelreFenServiceDGII)
// between VelreFenERP and the DGII. The real gateway holds each company's certificate, signs the
// e-CF XML and talks to the DGII; it cannot be had here. This loopback HTTP server (HttpListener,
// run with Mono) answers the routes the ERP calls (IxteTro.DGII.ServiciosDGII, the Centro's
// connection probe, ServiciosSimulacionDGII's link status) and the RNC registry download of
// DralaZo's PadronJuridicoUpdaterService. It does the work on what it receives: it checks the
// e-CF, signs it with its own key, assigns TrackIds and answers status and evidence queries from
// the documents it stored. It never reaches the DGII.
//
//   jcsofterpweb [prefijo | --url prefijo] [--datos DIR] [--usuario U] [--clave C] [--empresas F] [--padron F]
//
// prefijo  HttpListener prefix, default http://127.0.0.1:7246/ (env JCSOFTERPWEB_URL)
// --datos  data folder (env JCSOFTERPWEB_DATOS; default ./JCSOFTERPWeb.datos)
// --usuario / --clave  the API account (env JCSOFTERPWEB_USUARIO / JCSOFTERPWEB_CLAVE;
//          default ecf@velrefen.local / Cert.2025)
// --empresas  linked companies, "Empresa_Id|RNC|Nombre|certificado vence yyyy-MM-dd"
//          (env JCSOFTERPWEB_EMPRESAS; default empresas.txt beside the exe)
// --padron  RNC registry text in the DGII layout, served zipped at GET /padron/DGII_RNC.zip
//          (env JCSOFTERPWEB_PADRON; default DGII_RNC.txt beside the exe)
using System.Globalization;
using System.IO.Compression;
using System.Net;
using System.Security.Cryptography;
using System.Text;
using System.Text.Json;
using System.Text.RegularExpressions;
using System.Xml.Linq;

namespace JCSOFTERPWeb
{
    /// <summary>
    /// Servidor HTTP del bus fiscal: autenticación JWT, rutas de facturación electrónica por
    /// ambiente (/Dev, /Cert, /Pro), estado de vinculación de empresas y descarga del padrón RNC.
    /// </summary>
    public static class Program
    {
        #region Configuración

        private static string _usuario = "ecf@velrefen.local";
        private static string _clave = "Cert.2025";
        private static string _rutaEmpresas = "";
        private static string _rutaPadron = "";
        private static byte[] _llaveJwt = Array.Empty<byte>();
        private static AlmacenDocumentos _almacen = null!;

        /// <summary>Opciones JSON de salida (y del estado guardado): camelCase, enumeraciones como números.</summary>
        internal static readonly JsonSerializerOptions Json = new JsonSerializerOptions
        {
            PropertyNameCaseInsensitive = true,
            Encoder = System.Text.Encodings.Web.JavaScriptEncoder.UnsafeRelaxedJsonEscaping,
            PropertyNamingPolicy = JsonNamingPolicy.CamelCase
        };

        /// <summary>Opciones JSON de entrada: sin distinguir mayúsculas; números y enumeraciones también como texto.</summary>
        private static readonly JsonSerializerOptions JsonEntrada = new JsonSerializerOptions
        {
            PropertyNameCaseInsensitive = true,
            NumberHandling = System.Text.Json.Serialization.JsonNumberHandling.AllowReadingFromString,
            Converters = { new System.Text.Json.Serialization.JsonStringEnumConverter(), new ConvertidorXmlElement() }
        };

        private static string Opcion(string[] args, string nombre, string env, string defecto)
        {
            int i = Array.IndexOf(args, nombre);
            if (i >= 0 && i + 1 < args.Length) return args[i + 1];
            return Environment.GetEnvironmentVariable(env) is { Length: > 0 } v ? v : defecto;
        }

        public static int Main(string[] args)
        {
            string baseDir = AppDomain.CurrentDomain.BaseDirectory;
            string prefijo = args.Length > 0 && !args[0].StartsWith("--") ? args[0] : Opcion(args, "--url", "JCSOFTERPWEB_URL", "http://127.0.0.1:7246/");
            if (!prefijo.EndsWith("/")) prefijo += "/";
            string datos = Path.GetFullPath(Opcion(args, "--datos", "JCSOFTERPWEB_DATOS", "JCSOFTERPWeb.datos"));
            _usuario = Opcion(args, "--usuario", "JCSOFTERPWEB_USUARIO", _usuario);
            _clave = Opcion(args, "--clave", "JCSOFTERPWEB_CLAVE", _clave);
            _rutaEmpresas = Path.GetFullPath(Opcion(args, "--empresas", "JCSOFTERPWEB_EMPRESAS", Path.Combine(baseDir, "empresas.txt")));
            _rutaPadron = Path.GetFullPath(Opcion(args, "--padron", "JCSOFTERPWEB_PADRON", Path.Combine(baseDir, "DGII_RNC.txt")));

            Directory.CreateDirectory(datos);
            _almacen = new AlmacenDocumentos(datos);
            // La llave del token se guarda en la carpeta de datos para que un token emitido siga
            // valiendo después de reiniciar el servidor (el ERP lo guarda en caché dos horas).
            string rutaLlave = Path.Combine(datos, "jwt.key");
            if (!File.Exists(rutaLlave))
            {
                var llave = new byte[32];
                using (var rng = RandomNumberGenerator.Create()) rng.GetBytes(llave);
                File.WriteAllText(rutaLlave, Convert.ToBase64String(llave));
            }
            _llaveJwt = Convert.FromBase64String(File.ReadAllText(rutaLlave).Trim());

            var listener = new HttpListener();
            listener.Prefixes.Add(prefijo);
            listener.Start();
            Console.WriteLine($"JCSOFTERPWeb (stand-in) escuchando en {prefijo} — datos: {datos}");
            while (listener.IsListening)
            {
                var ctx = listener.GetContext();
                Task.Run(() => Atender(ctx));
            }
            return 0;
        }

        #endregion

        #region Enrutamiento

        private static void Atender(HttpListenerContext ctx)
        {
            var req = ctx.Request;
            string ruta = req.Url!.AbsolutePath.TrimEnd('/');
            try
            {
                Enrutar(ctx, ruta);
            }
            catch (Exception ex)
            {
                try { Responder(ctx, 500, Sobre(500, "Error interno: " + ex.Message, null)); } catch { }
            }
            Console.WriteLine($"{DateTime.Now:yyyy-MM-dd HH:mm:ss} {req.HttpMethod} {req.Url.PathAndQuery} -> {ctx.Response.StatusCode}");
            try { ctx.Response.Close(); } catch { }
        }

        private static void Enrutar(HttpListenerContext ctx, string ruta)
        {
            string metodo = ctx.Request.HttpMethod.ToUpperInvariant();

            if (metodo == "POST" && ruta.Equals("/api/Security/Login", StringComparison.OrdinalIgnoreCase))
            {
                Login(ctx);
                return;
            }

            if (metodo == "GET" && ruta.Equals("/padron/DGII_RNC.zip", StringComparison.OrdinalIgnoreCase))
            {
                DescargarPadron(ctx);
                return;
            }

            var mEstado = Regex.Match(ruta, @"^/api/integraciones/empresas/(\d+)/estado$", RegexOptions.IgnoreCase);
            var mFiscal = Regex.Match(ruta, @"^/(Dev|Cert|Pro)(/api/.+)$", RegexOptions.IgnoreCase);
            if (!mEstado.Success && !mFiscal.Success)
            {
                Responder(ctx, 404, Sobre(404, $"Ruta no publicada: {metodo} {ruta}", null));
                return;
            }

            if (!ValidarToken(ctx.Request, out string errorToken))
            {
                Responder(ctx, 401, Sobre(401, "Unauthorized: " + errorToken, null));
                return;
            }

            if (mEstado.Success)
            {
                if (metodo != "GET") { Responder(ctx, 405, Sobre(405, "Método no permitido.", null)); return; }
                EstadoVinculacion(ctx, int.Parse(mEstado.Groups[1].Value, CultureInfo.InvariantCulture));
                return;
            }

            string ambiente = mFiscal.Groups[1].Value.ToUpperInvariant() switch { "DEV" => "DEV", "PRO" => "PROD", _ => "CERT" };
            string accion = mFiscal.Groups[2].Value.ToLowerInvariant();

            if (!LeerEmpresa(ctx.Request, out int empresaId, out string errorEmpresa))
            {
                Responder(ctx, 400, Sobre(400, errorEmpresa, null));
                return;
            }

            if (ambiente == "PROD" && string.Equals(ctx.Request.Headers["X-Certificacion-Simulacion"], "true", StringComparison.OrdinalIgnoreCase))
            {
                Responder(ctx, 400, Sobre(400, "SEGURIDAD DGII: la emisión de certificación/simulación no se admite en el ambiente de producción.", null));
                return;
            }

            // Una empresa indicada en los encabezados debe estar vinculada (su certificado firma).
            Empresa? empresa = null;
            if (empresaId > 0)
            {
                empresa = BuscarEmpresa(empresaId);
                if (empresa == null)
                {
                    Responder(ctx, 409, Sobre(409, $"La empresa {empresaId} no está vinculada en JCSOFTERPWeb.", null));
                    return;
                }
            }

            switch (metodo + " " + accion)
            {
                case "POST /api/facturafiscal/validarlocal":
                    ValidarLocal(ctx, empresa);
                    break;
                case "POST /api/facturafiscal/emitir":
                    Emitir(ctx, empresa, empresaId, ambiente);
                    break;
                case "POST /api/facturafiscal/consultaestado":
                    ConsultaEstado(ctx, ambiente);
                    break;
                case "GET /api/facturafiscal/evidencias/porencf":
                    Evidencias(ctx, empresa, ambiente);
                    break;
                case "POST /api/aprobacioncomercial/emitir":
                    AprobacionComercial(ctx, empresa, empresaId, ambiente);
                    break;
                default:
                    Responder(ctx, 404, Sobre(404, $"Ruta no publicada: {metodo} {ruta}", null));
                    break;
            }
        }

        #endregion

        #region Autenticación

        private static void Login(HttpListenerContext ctx)
        {
            string usuario = "", clave = "";
            try
            {
                using var doc = JsonDocument.Parse(LeerCuerpo(ctx.Request));
                foreach (var p in doc.RootElement.EnumerateObject())
                {
                    string n = p.Name.ToLowerInvariant();
                    if (p.Value.ValueKind != JsonValueKind.String) continue;
                    if (n == "email") usuario = p.Value.GetString() ?? "";
                    else if (n == "password") clave = p.Value.GetString() ?? "";
                }
            }
            catch (JsonException)
            {
                Responder(ctx, 400, Sobre(400, "Cuerpo JSON inválido: se espera {\"Email\", \"Password\"}.", null));
                return;
            }

            if (!string.Equals(usuario.Trim(), _usuario, StringComparison.OrdinalIgnoreCase) || clave != _clave)
            {
                Responder(ctx, 401, Sobre(401, "Unauthorized: usuario o contraseña incorrectos.", null));
                return;
            }

            var ahora = DateTimeOffset.UtcNow;
            const int segundos = 3 * 3600;
            var carga = new Dictionary<string, object>
            {
                ["sub"] = _usuario,
                ["iss"] = "JCSOFTERPWeb",
                ["iat"] = ahora.ToUnixTimeSeconds(),
                ["exp"] = ahora.AddSeconds(segundos).ToUnixTimeSeconds()
            };
            if (int.TryParse(ctx.Request.Headers["X-Empresa-Id"], out int emp) && emp > 0) carga["empresaId"] = emp;

            string token = FirmarJwt(carga);
            Responder(ctx, 200, Sobre(200, "OK", new { data = new { accessToken = token, tokenType = "Bearer", expiresIn = segundos } }));
        }

        private static string Base64Url(byte[] datos) => Convert.ToBase64String(datos).TrimEnd('=').Replace('+', '-').Replace('/', '_');

        private static byte[] DesdeBase64Url(string s)
        {
            s = s.Replace('-', '+').Replace('_', '/');
            return Convert.FromBase64String(s.PadRight(s.Length + (4 - s.Length % 4) % 4, '='));
        }

        private static string FirmarJwt(Dictionary<string, object> carga)
        {
            string cabecera = Base64Url(Encoding.UTF8.GetBytes("{\"alg\":\"HS256\",\"typ\":\"JWT\"}"));
            string cuerpo = Base64Url(Encoding.UTF8.GetBytes(JsonSerializer.Serialize(carga)));
            using var hmac = new HMACSHA256(_llaveJwt);
            return cabecera + "." + cuerpo + "." + Base64Url(hmac.ComputeHash(Encoding.ASCII.GetBytes(cabecera + "." + cuerpo)));
        }

        /// <summary>Valida "Authorization: Bearer {jwt}": firma HS256 con la llave del servidor y vigencia.</summary>
        private static bool ValidarToken(HttpListenerRequest req, out string error)
        {
            error = "";
            string? auth = req.Headers["Authorization"];
            if (string.IsNullOrWhiteSpace(auth) || !auth!.StartsWith("Bearer ", StringComparison.OrdinalIgnoreCase))
            {
                error = "falta el encabezado Authorization: Bearer.";
                return false;
            }

            var partes = auth.Substring(7).Trim().Split('.');
            try
            {
                if (partes.Length != 3) throw new FormatException();
                using var hmac = new HMACSHA256(_llaveJwt);
                string esperada = Base64Url(hmac.ComputeHash(Encoding.ASCII.GetBytes(partes[0] + "." + partes[1])));
                if (esperada != partes[2])
                {
                    error = "firma del token inválida.";
                    return false;
                }
                using var doc = JsonDocument.Parse(DesdeBase64Url(partes[1]));
                if (!doc.RootElement.TryGetProperty("exp", out var exp) || exp.GetInt64() < DateTimeOffset.UtcNow.ToUnixTimeSeconds())
                {
                    error = "token vencido.";
                    return false;
                }
                return true;
            }
            catch (Exception ex) when (ex is FormatException or JsonException or InvalidOperationException)
            {
                error = "token mal formado.";
                return false;
            }
        }

        /// <summary>
        /// Empresa de la petición: X-Empresa-Id, o X-Empresa-Origen-Id junto con X-Sistema-Origen
        /// (modo vinculación). Sin encabezados, 0.
        /// </summary>
        private static bool LeerEmpresa(HttpListenerRequest req, out int empresaId, out string error)
        {
            empresaId = 0;
            error = "";
            string? directa = req.Headers["X-Empresa-Id"];
            string? origen = req.Headers["X-Empresa-Origen-Id"];
            if (directa != null && origen != null)
            {
                error = "Encabezados X-Empresa-Id y X-Empresa-Origen-Id no pueden enviarse juntos.";
                return false;
            }
            if (origen != null && string.IsNullOrWhiteSpace(req.Headers["X-Sistema-Origen"]))
            {
                error = "X-Empresa-Origen-Id requiere el encabezado X-Sistema-Origen.";
                return false;
            }
            string? valor = directa ?? origen;
            if (valor == null) return true;
            if (!int.TryParse(valor, NumberStyles.None, CultureInfo.InvariantCulture, out empresaId) || empresaId <= 0)
            {
                error = $"Identificador de empresa inválido: '{valor}'.";
                return false;
            }
            return true;
        }

        #endregion

        #region Empresas vinculadas

        internal sealed class Empresa
        {
            public int Id;
            public string Rnc = "";
            public string Nombre = "";
            public DateTime? CertificadoVence;
            public bool CertificadoVigente => CertificadoVence.HasValue && CertificadoVence.Value.Date >= DateTime.Today;
        }

        /// <summary>Lee el archivo de empresas vinculadas (se relee en cada consulta).</summary>
        private static Empresa? BuscarEmpresa(int id)
        {
            if (!File.Exists(_rutaEmpresas)) return null;
            foreach (var linea in File.ReadAllLines(_rutaEmpresas))
            {
                if (string.IsNullOrWhiteSpace(linea) || linea.TrimStart().StartsWith("#")) continue;
                var c = linea.Split('|');
                if (!int.TryParse(c[0].Trim(), out int eid) || eid != id) continue;
                return new Empresa
                {
                    Id = eid,
                    Rnc = c.Length > 1 ? c[1].Replace("-", "").Trim() : "",
                    Nombre = c.Length > 2 ? c[2].Trim() : "",
                    CertificadoVence = c.Length > 3 && DateTime.TryParseExact(c[3].Trim(), "yyyy-MM-dd", CultureInfo.InvariantCulture, DateTimeStyles.None, out var f) ? f : null
                };
            }
            return null;
        }

        private static void EstadoVinculacion(HttpListenerContext ctx, int empresaId)
        {
            string origen = ctx.Request.Headers["X-Sistema-Origen"] ?? "JCSOFTERP";
            var emp = BuscarEmpresa(empresaId);
            if (emp == null)
            {
                Responder(ctx, 409, Sobre(409, $"La empresa {empresaId} del sistema {origen} no está vinculada en JCSOFTERPWeb.", null));
                return;
            }

            string mensaje = emp.CertificadoVence == null ? "Empresa vinculada sin certificado digital cargado."
                : emp.CertificadoVigente ? $"Empresa vinculada; certificado vigente hasta {emp.CertificadoVence:dd/MM/yyyy}."
                : $"Empresa vinculada; el certificado venció el {emp.CertificadoVence:dd/MM/yyyy}.";
            Responder(ctx, 200, Sobre(200, "OK", new
            {
                puedeOperar = emp.CertificadoVigente,
                estado = "Vinculada",
                mensaje,
                vinculacionId = $"{origen}-{emp.Id}",
                sistemaOrigenCodigo = origen,
                empresaExternaId = emp.Id.ToString(CultureInfo.InvariantCulture),
                empresaWebIdResuelto = emp.Id,
                empresaWebNombre = emp.Nombre,
                rncNormalizado = emp.Rnc,
                certificadoDisponible = emp.CertificadoVence != null,
                certificadoVigente = emp.CertificadoVigente,
                ultimaVerificacionUtc = DateTime.UtcNow
            }));
        }

        #endregion

        #region Facturación electrónica

        /// <summary>
        /// Lee el documento recibido, JSON del modelo como lo envía el ERP, y devuelve su XML, o
        /// null con la respuesta de error ya enviada.
        /// </summary>
        private static XDocument? LeerDocumento<T>(HttpListenerContext ctx) where T : class
        {
            string cuerpo = LeerCuerpo(ctx.Request).Trim();
            try
            {
                var modelo = JsonSerializer.Deserialize<T>(cuerpo, JsonEntrada) ?? throw new JsonException("cuerpo vacío");
                return AlmacenDocumentos.ASerXml(modelo);
            }
            catch (Exception ex) when (ex is JsonException or System.Xml.XmlException or InvalidOperationException or NotSupportedException)
            {
                Responder(ctx, 400, Sobre(400, "Documento mal formado: " + ex.Message, null));
                return null;
            }
        }

        private static void ValidarLocal(HttpListenerContext ctx, Empresa? empresa)
        {
            var doc = LeerDocumento<WelneRa.DGII.ECF.Ecf>(ctx);
            if (doc == null) return;
            var r = ValidadorEcf.Validar(doc, empresa?.Rnc);
            Responder(ctx, 200, Sobre(200, r.Errores.Count == 0 ? "Comprobante válido." : "Comprobante inválido.", new
            {
                valido = r.Errores.Count == 0,
                errores = r.Errores.Select(e => e.Texto).ToList()
            }));
        }

        private static void Emitir(HttpListenerContext ctx, Empresa? empresa, int empresaId, string ambiente)
        {
            var doc = LeerDocumento<WelneRa.DGII.ECF.Ecf>(ctx);
            if (doc == null) return;
            if (empresa != null && !empresa.CertificadoVigente)
            {
                Responder(ctx, 409, Sobre(409, $"La empresa {empresa.Id} no tiene un certificado digital vigente para firmar.", null));
                return;
            }

            var r = ValidadorEcf.Validar(doc, empresa?.Rnc);
            var registro = _almacen.Emitir(doc, r, empresaId, ambiente);
            var resumen = new WelneRa.DGII.Recepcion.RespuestaResumenDGII
            {
                Codigo = registro.Codigo,
                Estado = registro.Estado,
                Encf = registro.Encf,
                SecuenciaUtilizada = registro.SecuenciaUtilizada,
                Mensajes = registro.Mensajes.Select(m => new WelneRa.DGII.Recepcion.MensajeRespuesta { Codigo = m.Codigo.ToString(CultureInfo.InvariantCulture), Valor = m.Texto }).ToArray()
            };
            Responder(ctx, 200, Sobre(200, registro.Estado, new WelneRa.DGII.Recepcion.RespuestaRecepcionDGII
            {
                TrackId = registro.TrackId,
                Error = registro.Mensajes.Count > 0 ? string.Join("; ", registro.Mensajes.Select(m => m.Texto)) : null,
                Mensaje = registro.Estado,
                CodigoSeguridad = registro.CodigoSeguridad,
                urlConsulta = registro.UrlConsulta,
                FechaHoraFirma = registro.FechaHoraFirma,
                RespuestaResumen = resumen
            }));
        }

        private static void ConsultaEstado(HttpListenerContext ctx, string ambiente)
        {
            string trackId = ctx.Request.QueryString["TrackId"] ?? "";
            var reg = Guid.TryParse(trackId, out _) ? _almacen.BuscarPorTrackId(ambiente, trackId) : null;
            if (reg == null)
            {
                Responder(ctx, 404, Sobre(404, "No encontrado", new WelneRa.DGII.ConsultaResultado.RespuestaConsultaTrackId
                {
                    TrackId = trackId,
                    Codigo = ((int)WelneRa.DGII.Recepcion.EstadoCF.NoEncontrado).ToString(CultureInfo.InvariantCulture),
                    Estado = "No Encontrado",
                    Mensajes = new[] { new WelneRa.DGII.ConsultaResultado.Mensaje { Codigo = 0, Valor = $"No existe un comprobante con el TrackId '{trackId}' en el ambiente {ambiente}." } }
                }));
                return;
            }

            Responder(ctx, 200, Sobre(200, reg.Estado, new WelneRa.DGII.ConsultaResultado.RespuestaConsultaTrackId
            {
                TrackId = reg.TrackId,
                Codigo = ((int)reg.Codigo).ToString(CultureInfo.InvariantCulture),
                Estado = reg.Estado,
                Rnc = reg.Rnc,
                Encf = reg.Encf,
                SecuenciaUtilizada = reg.SecuenciaUtilizada,
                FechaRecepcion = reg.FechaRecepcion,
                Mensajes = reg.Mensajes.Select(m => new WelneRa.DGII.ConsultaResultado.Mensaje { Codigo = m.Codigo, Valor = m.Texto }).ToArray()
            }));
        }

        private static void Evidencias(HttpListenerContext ctx, Empresa? empresa, string ambiente)
        {
            string encf = (ctx.Request.QueryString["encf"] ?? "").Trim().ToUpperInvariant();
            string tipo = (ctx.Request.QueryString["tipo"] ?? "original").Trim().ToLowerInvariant();
            if (tipo != "original" && tipo != "resumen")
            {
                ResponderTexto(ctx, 400, $"Tipo de evidencia no soportado: '{tipo}' (original | resumen).");
                return;
            }

            var reg = _almacen.BuscarPorEncf(ambiente, encf, empresa?.Rnc);
            string? ruta = reg == null ? null : _almacen.RutaXml(ambiente, reg.TrackId, tipo == "resumen");
            if (reg == null || ruta == null || !File.Exists(ruta))
            {
                ResponderTexto(ctx, 404, reg == null
                    ? $"No existe evidencia para el e-NCF '{encf}' en el ambiente {ambiente}."
                    : $"El e-NCF '{encf}' no tiene resumen (RFCE): solo aplica a Factura de Consumo menor a RD$250,000.");
                return;
            }

            byte[] xml = File.ReadAllBytes(ruta);
            using var sha = SHA256.Create();
            ctx.Response.Headers["X-Codigo-Seguridad"] = reg.CodigoSeguridad;
            ctx.Response.Headers["X-Sha256-Xml"] = BitConverter.ToString(sha.ComputeHash(xml)).Replace("-", "").ToLowerInvariant();
            ctx.Response.Headers["Content-Disposition"] = $"attachment; filename=\"{reg.Rnc}{encf}{(tipo == "resumen" ? "_RFCE" : "")}.xml\"";
            Escribir(ctx, 200, "application/xml", xml);
        }

        private static void AprobacionComercial(HttpListenerContext ctx, Empresa? empresa, int empresaId, string ambiente)
        {
            var doc = LeerDocumento<WelneRa.DGII.AprobacionComercial.ACECF>(ctx);
            if (doc == null) return;
            var r = ValidadorEcf.ValidarAprobacion(doc, empresa?.Rnc);
            var (aceptada, mensajes) = _almacen.RegistrarAprobacion(doc, r, empresaId, ambiente);
            Responder(ctx, 200, Sobre(200, aceptada ? "Aprobación comercial recibida." : "Aprobación comercial rechazada.", new WelneRa.DGII.AprobacionComercial.RespuestaAprobacionComercial
            {
                Codigo = aceptada ? "1" : "2",
                Estado = aceptada ? "Aceptado" : "Rechazado",
                Mensaje = mensajes
            }));
        }

        #endregion

        #region Padrón RNC

        /// <summary>Arma en el momento el ZIP del padrón RNC (DGII_RNC.txt) a partir del archivo dado.</summary>
        private static void DescargarPadron(HttpListenerContext ctx)
        {
            if (!File.Exists(_rutaPadron))
            {
                ResponderTexto(ctx, 404, $"No existe el archivo del padrón: {_rutaPadron}");
                return;
            }

            using var ms = new MemoryStream();
            using (var zip = new ZipArchive(ms, ZipArchiveMode.Create, true))
            {
                var entrada = zip.CreateEntry("DGII_RNC.txt", CompressionLevel.Optimal);
                entrada.LastWriteTime = File.GetLastWriteTime(_rutaPadron);
                using var destino = entrada.Open();
                using var origen = File.OpenRead(_rutaPadron);
                origen.CopyTo(destino);
            }
            ctx.Response.Headers["Content-Disposition"] = "attachment; filename=\"DGII_RNC.zip\"";
            Escribir(ctx, 200, "application/zip", ms.ToArray());
        }

        #endregion

        #region Utilidades HTTP

        private static string LeerCuerpo(HttpListenerRequest req)
        {
            if (!req.HasEntityBody) return "";
            using var sr = new StreamReader(req.InputStream, req.ContentEncoding ?? Encoding.UTF8);
            return sr.ReadToEnd();
        }

        /// <summary>Sobre ApiSuccessResult&lt;T&gt; {code, message, content} que deserializa el ERP.</summary>
        private static object Sobre(int code, string message, object? content) => new { code, message, content };

        private static void Responder(HttpListenerContext ctx, int status, object cuerpo)
            => Escribir(ctx, status, "application/json; charset=utf-8", Encoding.UTF8.GetBytes(JsonSerializer.Serialize(cuerpo, Json)));

        private static void ResponderTexto(HttpListenerContext ctx, int status, string texto)
            => Escribir(ctx, status, "text/plain; charset=utf-8", Encoding.UTF8.GetBytes(texto));

        private static void Escribir(HttpListenerContext ctx, int status, string tipo, byte[] cuerpo)
        {
            ctx.Response.StatusCode = status;
            ctx.Response.ContentType = tipo;
            ctx.Response.ContentLength64 = cuerpo.Length;
            ctx.Response.OutputStream.Write(cuerpo, 0, cuerpo.Length);
        }

        /// <summary>
        /// El ACECF lleva una propiedad XmlElement (nodos sin modelar); en JSON solo se admite
        /// null o un texto XML.
        /// </summary>
        private sealed class ConvertidorXmlElement : System.Text.Json.Serialization.JsonConverter<System.Xml.XmlElement>
        {
            public override System.Xml.XmlElement? Read(ref Utf8JsonReader reader, Type typeToConvert, JsonSerializerOptions options)
            {
                if (reader.TokenType == JsonTokenType.String)
                {
                    var d = new System.Xml.XmlDocument();
                    d.LoadXml(reader.GetString()!);
                    return d.DocumentElement;
                }
                reader.Skip();
                return null;
            }

            public override void Write(Utf8JsonWriter writer, System.Xml.XmlElement value, JsonSerializerOptions options)
                => writer.WriteStringValue(value.OuterXml);
        }

        #endregion
    }
}
