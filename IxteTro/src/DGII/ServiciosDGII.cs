/*
 * Wraps calls to a fiscal e-CF HTTP microservice: issuing invoices, remote XSD validation,
 * downloading evidence XML, sending commercial approvals and querying status by track id. Each
 * public call first runs EnsureAuthenticatedAsync, which sets per-company routing headers and a
 * bearer token. It then sets the base URL and builds an environment-prefixed path through
 * ObtenerBaseUrl and ObtenerEndpointConAmbiente before sending. URL, environment, timeout and
 * credentials come from DataDB system variables per company, or from the overrides of the test
 * constructor. Bearer tokens are cached statically per company, and most failure texts are
 * reworded by FormatearMensajeErrorServicio, which sorts them by substring into authentication,
 * timeout or connection messages.
 */
using System;
using System.Collections.Generic;
using System.Net.Http;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using UtilityTools.Net;
using UtilityTools.Net.Models;
using IxteTro.DGII.Enums;
using IxteTro.DGII.Models;
using VelreFenDAL;
using WelneRa.DGII.ECF;
using WelneRa.DGII.Recepcion;
using WelneRa.DGII.AprobacionComercial;
using WelneRa.DGII.ConsultaResultado;
using IxteTro.DGII.Simulacion;

namespace IxteTro.DGII
{
    /// <summary>
    /// Each instance owns one UTHttpClient whose headers, token and base URL are rewritten on every
    /// call, so a header set by one call stays until a later call removes it. The static token
    /// cache, semaphore and shared HttpClient are common to every instance in the process.
    /// </summary>
    public class ServiciosDGII
    {
        /// <summary>
        /// Guards the one-time creation of _sharedDgiiHttpClient in GetDgiiHttpClient.
        /// </summary>
        private static readonly object _clientLock = new object();
        /// <summary>
        /// Created lazily by the first GetDgiiHttpClient call and never replaced, so its Timeout
        /// comes from whichever caller got there first; timeout values passed later do not change
        /// it.
        /// </summary>
        private static HttpClient? _sharedDgiiHttpClient;

        /// <summary>
        /// Wraps either the shared client or the HttpClient given to the test constructor;
        /// EnsureAuthenticatedAsync and the public calls change its Headers, Token and BaseUrl
        /// before each request.
        /// </summary>
        private readonly UTHttpClient _uTHttpClient;
        /// <summary>
        /// Can be null when the test constructor is used without a DataDB, which is why most reads
        /// go through the null-conditional operator and fall back to defaults.
        /// </summary>
        private readonly DataDB _db;
        /// <summary>
        /// These three overrides stay null with the production constructor, so URL, token and
        /// environment are then resolved from DataDB on each call.
        /// </summary>
        private readonly string? _baseUrlOverride;
        private readonly string? _bearerTokenOverride;
        private readonly string? _ambienteOverride;

        /// <summary>
        /// Values of zero or less make configuration lookups fall back to _db.EMPRESA_ID; being
        /// settable, a change after construction redirects later lookups and the token-cache key.
        /// </summary>
        public int EmpresaId { get; set; }
        /// <summary>
        /// Null from the production constructor, which makes EnsureAuthenticatedAsync ask
        /// ServiciosSimulacionDGII; the test constructor always passes a bool, so that lookup never
        /// runs there.
        /// </summary>
        private readonly bool? _usarVinculacionOverride;
        /// <summary>
        /// Null from the production constructor, so the origin-system code is then read through
        /// ServiciosSimulacionDGII when the linked-header mode is active.
        /// </summary>
        private readonly string? _sistemaOrigenOverride;

        // Caché por empresa — ConcurrentDictionary para seguridad en multi-hilo
        private static readonly System.Collections.Concurrent.ConcurrentDictionary<int, (string Token, DateTime Expiry)> _tokensPorEmpresa
            = new System.Collections.Concurrent.ConcurrentDictionary<int, (string Token, DateTime Expiry)>();
        /// <summary>
        /// One gate for all companies: logins for different companies run one after another. Only
        /// the slow path waits on it; cache hits return before reaching it.
        /// </summary>
        private static readonly SemaphoreSlim _authLock = new SemaphoreSlim(1, 1);

        /// <summary>Invalida el token cacheado de una empresa específica (o todos si empresaId=0).</summary>
        public static void InvalidarTokenEmpresa(int empresaId)
        {
            // Zero or a negative id clears every company's token, so the next call of any instance
            // logs in again.
            if (empresaId <= 0)
                _tokensPorEmpresa.Clear();
            else
                _tokensPorEmpresa.TryRemove(empresaId, out _);
        }

        /// <summary>
        /// HttpClient compartido para reutilizar el socket pool.
        /// </summary>
        private static HttpClient GetDgiiHttpClient(int timeoutMs)
        {
            // The outer null check skips the lock once the client exists; the inner check stops
            // two threads that both saw null from creating two clients.
            if (_sharedDgiiHttpClient == null)
            {
                lock (_clientLock)
                {
                    if (_sharedDgiiHttpClient == null)
                    {
                        // Patrón estándar: usar HttpClient estático/singleton para compartir el socket pool
                        _sharedDgiiHttpClient = new HttpClient
                        {
                            Timeout = TimeSpan.FromMilliseconds(timeoutMs > 0 ? timeoutMs : 3000)
                        };
                    }
                }
            }
            return _sharedDgiiHttpClient;
        }

        /// <summary>
        /// Constructor de producción: la configuración se lee desde variables del sistema.
        /// </summary>
        public ServiciosDGII(DataDB? db = null, int empresaId = 0)
        {
            // With no DataDB supplied, an instance is fetched with an empty argument; its
            // EMPRESA_ID then serves as the fallback company.
            _db = db ?? DataDB.GetInstance("");
            EmpresaId = empresaId > 0 ? empresaId : _db.EMPRESA_ID;
            // Read before GetDgiiHttpClient, but it only takes effect when this instance is the
            // first to create the shared client.
            int timeoutMs = _db.GetValorVariableAsInt("DGII_TIMEOUT_MS", 3000, EmpresaId);
            _uTHttpClient = new UTHttpClient(GetDgiiHttpClient(timeoutMs));
        }

        /// <summary>
        /// Constructor de test: acepta HttpClient mockeado y overrides de configuración.
        /// </summary>
        public ServiciosDGII(
            HttpClient httpClient,
            string? baseUrlOverride,
            string? bearerTokenOverride,
            string? ambienteOverride = "CERT",
            int empresaId = 1,
            bool usarVinculacionOverride = false,
            string? sistemaOrigenOverride = "JCSOFTERP",
            DataDB? db = null)
        {
            // Only httpClient is required; db may stay null, in which case the base URL falls back
            // to its default, the timeout to 3000 ms and credentials to environment variables.
            if (httpClient == null) throw new ArgumentNullException(nameof(httpClient));
            _db = db!;
            EmpresaId = empresaId;
            // Trailing slashes are removed so the suffix checks in ObtenerEndpointConAmbiente
            // compare against the real last path segment.
            _baseUrlOverride = string.IsNullOrWhiteSpace(baseUrlOverride) ? null : baseUrlOverride!.TrimEnd('/');
            _bearerTokenOverride = string.IsNullOrWhiteSpace(bearerTokenOverride) ? null : bearerTokenOverride!.Trim();
            // Uppercased here so ObtenerPrefijoAmbiente can match 'DEV', 'PROD' and 'PRO' exactly;
            // a blank value means the environment comes from DataDB instead.
            _ambienteOverride = string.IsNullOrWhiteSpace(ambienteOverride) ? null : ambienteOverride!.Trim().ToUpperInvariant();
            _usarVinculacionOverride = usarVinculacionOverride;
            // A blank value is replaced by the default code, so this field is never null here and
            // the DataDB lookup of the origin system is not reached from the test constructor.
            _sistemaOrigenOverride = string.IsNullOrWhiteSpace(sistemaOrigenOverride) ? "JCSOFTERP" : sistemaOrigenOverride!.Trim().ToUpperInvariant();
            _uTHttpClient = new UTHttpClient(httpClient);
        }

        /// <summary>Obtiene la URL base: override para tests o variable DGII_API_URL.</summary>
        private string ObtenerBaseUrl()
        {
            if (!string.IsNullOrEmpty(_baseUrlOverride))
                return _baseUrlOverride;
            // Resolves the company the same way as the other lookups: a non-positive EmpresaId
            // uses the DataDB company, or 0 when there is no DataDB.
            int empresaParaConfig = EmpresaId <= 0 ? _db?.EMPRESA_ID ?? 0 : EmpresaId;
            // The localhost default applies both when the variable lookup returns null and when
            // _db is null; the trailing slash is trimmed as in the test constructor.
            return (_db?.GetValorVariableAsString("DGII_API_URL", "https://localhost:7246", empresaParaConfig) ?? "https://localhost:7246").TrimEnd('/');
        }

        /// <summary>
        /// Maps the DGII_AMBIENTE variable to an AMBIENTE, case-insensitively: 'DEV' or 'testecf'
        /// give DEV, 'PROD', 'Pro' or 'ecf' give PROD, and any other non-blank value gives CERT.
        /// For example 'pro' gives PROD and 'QA' gives CERT.
        /// </summary>
        public static AMBIENTE ObtenerAmbientePorEmpresa(DataDB? db, int empresaId = 0)
        {
            // Without a DataDB the global configured environment is used, not CERT.
            if (db == null) return ConfigSistem.GetAMBIENTE;

            int empresaParaConfig = empresaId > 0 ? empresaId : db.EMPRESA_ID;
            string valor = string.Empty;

            try
            {
                // A null result is treated as empty and trimmed, so a missing or whitespace-only
                // value falls through to the global environment below.
                valor = (db.GetValorVariableAsString("DGII_AMBIENTE", "CERT", empresaParaConfig) ?? string.Empty).Trim();
            }
            catch
            {
                // Si la variable no puede leerse, usar el ambiente global de configuración
                return ConfigSistem.GetAMBIENTE;
            }

            if (string.IsNullOrWhiteSpace(valor))
            {
                return ConfigSistem.GetAMBIENTE;
            }

            if (valor.Equals("DEV", StringComparison.OrdinalIgnoreCase) || valor.Equals("testecf", StringComparison.OrdinalIgnoreCase))
            {
                return AMBIENTE.DEV;
            }

            if (valor.Equals("PROD", StringComparison.OrdinalIgnoreCase) || valor.Equals("Pro", StringComparison.OrdinalIgnoreCase) || valor.Equals("ecf", StringComparison.OrdinalIgnoreCase))
            {
                return AMBIENTE.PROD;
            }

            return AMBIENTE.CERT;
        }

        /// <summary>
        /// Returns '/Dev', '/Pro' or '/Cert'; Emitir compares this exact text against '/Pro' to
        /// block simulated certification in production.
        /// </summary>
        public string ObtenerPrefijoAmbiente()
        {
            AMBIENTE ambiente;

            // Overrides para tests: sin consulta a DataDB
            if (!string.IsNullOrEmpty(_ambienteOverride))
            {
                // The override path accepts only 'DEV', 'PROD' and 'PRO'; a value such as 'ECF',
                // which ObtenerAmbientePorEmpresa maps to PROD, becomes CERT here.
                ambiente = _ambienteOverride switch
                {
                    "DEV" => AMBIENTE.DEV,
                    "PROD" or "PRO" => AMBIENTE.PROD,
                    _ => AMBIENTE.CERT
                };
            }
            else
            {
                int empresaParaConfig = EmpresaId <= 0 ? _db?.EMPRESA_ID ?? 0 : EmpresaId;
                ambiente = ObtenerAmbientePorEmpresa(_db, empresaParaConfig);
            }

            return ambiente switch
            {
                AMBIENTE.DEV => "/Dev",
                AMBIENTE.PROD => "/Pro",
                _ => "/Cert"
            };
        }

        public string ObtenerEndpointConAmbiente(string endpoint)
        {
            string baseUrl = ObtenerBaseUrl();
            string prefijo = ObtenerPrefijoAmbiente().Trim('/');
            string ep = endpoint.TrimStart('/');
            if (baseUrl.EndsWith("/" + prefijo, StringComparison.OrdinalIgnoreCase) ||
                baseUrl.EndsWith(prefijo, StringComparison.OrdinalIgnoreCase))
                return "/" + ep;
            // An endpoint that already starts with the prefix keeps it once: 'Cert/ecf/x' gives
            // '/Cert/ecf/x'. All comparisons ignore case.
            if (ep.StartsWith(prefijo + "/", StringComparison.OrdinalIgnoreCase))
                return "/" + ep;
            return "/" + prefijo + "/" + ep;
        }

        /// <summary>
        /// Prepares _uTHttpClient for an authenticated call: routing headers first, then a bearer
        /// token from the test override, the static cache, or a fresh login. It throws when
        /// credentials are missing or login fails, and each public caller turns that into a 401
        /// result.
        /// </summary>
        private async Task EnsureAuthenticatedAsync()
        {
            // Resolver empresa antes de usarla en cualquier ruta (override, caché o login)
            int empresaId = EmpresaId <= 0 ? _db?.EMPRESA_ID ?? 0 : EmpresaId;

            // The test constructor always decides this; otherwise the linked mode is read per
            // company through ServiciosSimulacionDGII.
            bool usarVinculacion = _usarVinculacionOverride ?? ServiciosSimulacionDGII.EstaHabilitadaVinculacionEmpresa(_db, empresaId);

            // With no resolvable company no routing header is touched, and the token is cached
            // under key 0.
            if (empresaId > 0)
            {
                if (usarVinculacion)
                {
                    string sistemaOrigen = !string.IsNullOrEmpty(_sistemaOrigenOverride)
                        ? _sistemaOrigenOverride!
                        : ServiciosSimulacionDGII.ObtenerCodigoSistemaOrigen(_db, empresaId);

                    // The two header schemes exclude each other: each branch removes the other
                    // scheme's headers, because an earlier call on this instance may have set
                    // them.
                    _uTHttpClient.Headers.Remove("X-Empresa-Id");
                    _uTHttpClient.Headers["X-Sistema-Origen"] = new List<string> { sistemaOrigen };
                    _uTHttpClient.Headers["X-Empresa-Origen-Id"] = new List<string> { empresaId.ToString() };
                }
                else
                {
                    _uTHttpClient.Headers.Remove("X-Sistema-Origen");
                    _uTHttpClient.Headers.Remove("X-Empresa-Origen-Id");
                    _uTHttpClient.Headers["X-Empresa-Id"] = new List<string> { empresaId.ToString() };
                }
            }

            // A fixed override token skips both cache and login, and is never written to the
            // cache.
            if (!string.IsNullOrEmpty(_bearerTokenOverride))
            {
                _uTHttpClient.Token = _bearerTokenOverride;
                _uTHttpClient.AuthenticationType = UtilityTools.Net.Enums.AuthenticationType.Bearer;
                return;
            }

            // Verificar si ya existe token cacheado válido ANTES de resolver BaseUrl
            if (_tokensPorEmpresa.TryGetValue(empresaId, out var cached) && !string.IsNullOrEmpty(cached.Token) && DateTime.UtcNow < cached.Expiry.AddMinutes(-5))
            {
                // A cached token is used only while more than five minutes remain before its
                // stored expiry; with the two-hour lifetime set at login, a token obtained at
                // 10:00 UTC is reused until 11:55.
                _uTHttpClient.Token = cached.Token;
                _uTHttpClient.AuthenticationType = UtilityTools.Net.Enums.AuthenticationType.Bearer;
                return;
            }

            // No cancellation token is passed, so a caller waits here until any login in progress,
            // for any company, has finished.
            await _authLock.WaitAsync();

            try
            {
                // Re-verificar tras adquirir el lock (otro hilo pudo haberlo obtenido)
                if (_tokensPorEmpresa.TryGetValue(empresaId, out cached) && !string.IsNullOrEmpty(cached.Token) && DateTime.UtcNow < cached.Expiry.AddMinutes(-5))
                {
                    _uTHttpClient.Token = cached.Token;
                    _uTHttpClient.AuthenticationType = UtilityTools.Net.Enums.AuthenticationType.Bearer;
                    return;
                }

                // Resolver BaseUrl solo cuando realmente se necesita el login
                string baseUrlTest = ObtenerBaseUrl();

                // Checked before any network call so missing configuration reaches the caller as
                // the readable text from FormatearMensajeCredencialesPendientes instead of a
                // failed login.
                if (!VerificarCredencialesConfiguradas(_db!, out bool faltaUsuario, out bool faltaPassword, out string usuarioTest, out string passwordTest, empresaId))
                {
                    throw new InvalidOperationException(FormatearMensajeCredencialesPendientes(faltaUsuario, faltaPassword));
                }

                int timeoutMs = _db?.GetValorVariableAsInt("DGII_TIMEOUT_MS", 3000, empresaId) ?? 3000;
                // A separate UTHttpClient built on the same shared HttpClient, pointed at the base
                // URL resolved just above.
                var loginClient = new UTHttpClient(GetDgiiHttpClient(timeoutMs)) { BaseUrl = baseUrlTest };
                var credentials = new { Email = usuarioTest, Password = passwordTest };

                var loginParam = new UTHttpClient.HttpParameter("credentials", credentials, UTHttpClient.ParameterType.RequestBody);
                ServiceResult<ApiSuccessResult<LoginResponseContent>> result = await loginClient.PostAsync<ApiSuccessResult<LoginResponseContent>>(
                    ENDPOINTS.Auth, MediaTypes.ApplicationJson, false, loginParam);

                // Takes the token from either of two response shapes: Content.Data.AccessToken
                // first, then Content.Token.
                string? accessToken = result.Data?.Content?.Data?.AccessToken ?? result.Data?.Content?.Token;

                if (result.IsSuccess && !string.IsNullOrEmpty(accessToken))
                {
                    // The expiry is a fixed two hours from now and is not read from the response;
                    // the cache checks subtract five minutes from it.
                    _tokensPorEmpresa[empresaId] = (accessToken!, DateTime.UtcNow.AddHours(2));
                    _uTHttpClient.Token = accessToken!;
                    _uTHttpClient.AuthenticationType = UtilityTools.Net.Enums.AuthenticationType.Bearer;
                }
                else
                {
                    // Thrown inside the try so the finally still releases the semaphore; the
                    // fallback text 'Respuesta sin token' is one of the phrases
                    // EsErrorAutenticacion recognises, so it gets the authentication wording.
                    throw new Exception(FormatearMensajeErrorServicio(
                        result.Message ?? result.Data?.Message ?? "Respuesta sin token", 
                        baseUrlTest, 
                        timeoutMs));
                }
            }
            finally
            {
                // Runs on every exit from the try, including the early return when another thread
                // had already filled the cache.
                _authLock.Release();
            }
        }

        /// <summary>
        /// Plain emission: delegates with the simulation flag off, which removes any leftover
        /// simulation header.
        /// </summary>
        public Task<ServiceResult<RespuestaRecepcionDGII>> Emitir(Ecf factura)
        {
            return Emitir(factura, false);
        }

        public async Task<ServiceResult<RespuestaRecepcionDGII>> Emitir(Ecf factura, bool esCertificacionSimulacion)
        {
            if (esCertificacionSimulacion)
            {
                // GUARDA: Impedir simulación de certificación en PROD
                string ambientePrefijo = ObtenerPrefijoAmbiente();
                // Checked before authentication or any request, so a simulated certification never
                // reaches an environment resolved as production.
                if (string.Equals(ambientePrefijo, "/Pro", StringComparison.OrdinalIgnoreCase))
                {
                    throw new InvalidOperationException("SEGURIDAD DGII: Bloqueada emisión de certificación/simulación hacia ambiente PRODUCCIÓN.");
                }

                // The header stays on this instance's client until a later call removes it.
                _uTHttpClient.Headers["X-Certificacion-Simulacion"] = new List<string> { "true" };
            }
            else
            {
                // Removed on normal emission because otherwise it would persist from an earlier
                // simulated call on this instance.
                _uTHttpClient.Headers.Remove("X-Certificacion-Simulacion");
            }

            try
            {
                // Any exception from authentication, including network errors during login, is
                // reported with status 401 and the exception's message.
                await EnsureAuthenticatedAsync();
            }
            catch (Exception ex)
            {
                return new ServiceResult<RespuestaRecepcionDGII>
                {
                    IsSuccess = false,
                    Message = ex.Message,
                    StatusCode = 401
                };
            }

            // Set on every call, after authentication, because EnsureAuthenticatedAsync only sets
            // the base URL of its separate login client.
            _uTHttpClient.BaseUrl = ObtenerBaseUrl();
            var parameter = new UTHttpClient.HttpParameter("entity", factura, UTHttpClient.ParameterType.RequestBody);
            string endpoint = ObtenerEndpointConAmbiente(ENDPOINTS.Emitir);

            var result = await _uTHttpClient.PostAsync<ApiSuccessResult<RespuestaRecepcionDGII>>(
                endpoint,
                MediaTypes.ApplicationJson,
                true,
                parameter);

            // Success needs both the transport flag and a parsed body; the inner Content and the
            // body's Message are unwrapped into a plain ServiceResult.
            if (result.IsSuccess && result.Data != null)
            {
                return new ServiceResult<RespuestaRecepcionDGII>
                {
                    IsSuccess = true,
                    Data = result.Data.Content,
                    Message = result.Data.Message,
                    StatusCode = result.StatusCode
                };
            }

            // On failure the base URL and timeout are read again only to word the message; the
            // timeout lookup uses EmpresaId as set, without the fallback company.
            string msg = result.Message ?? result.Data?.Message ?? "Error desconocido en emisión";
            string urlRef = ObtenerBaseUrl();
            int timeoutRef = _db?.GetValorVariableAsInt("DGII_TIMEOUT_MS", 3000, EmpresaId) ?? 3000;
            string friendlyMsg = FormatearMensajeErrorServicio(msg, urlRef, timeoutRef);

            return new ServiceResult<RespuestaRecepcionDGII>
            {
                IsSuccess = false,
                Message = friendlyMsg,
                StatusCode = result.StatusCode,
                Errors = result.Errors
            };
        }

        /// <summary>
        /// Ejecuta la validación XSD/estructural en microservicio sin enviar a DGII ni persistir.
        /// </summary>
        public async Task<ServiceResult<Certificacion.ValidacionLocalEcfResultadoDto>> ValidarLocalAsync(Ecf factura, CancellationToken ct = default)
        {
            // Cancellation is only checked here; the token is not passed to authentication or to
            // the POST.
            ct.ThrowIfCancellationRequested();

            // Cleared so a simulated Emitir earlier on this instance does not mark this validation
            // request.
            _uTHttpClient.Headers.Remove("X-Certificacion-Simulacion");

            try
            {
                await EnsureAuthenticatedAsync();
            }
            catch (Exception ex)
            {
                return new ServiceResult<Certificacion.ValidacionLocalEcfResultadoDto>
                {
                    IsSuccess = false,
                    Message = ex.Message,
                    StatusCode = 401
                };
            }

            _uTHttpClient.BaseUrl = ObtenerBaseUrl();
            var parameter = new UTHttpClient.HttpParameter("entity", factura, UTHttpClient.ParameterType.RequestBody);
            string endpoint = ObtenerEndpointConAmbiente(ENDPOINTS.ValidarLocal);

            var result = await _uTHttpClient.PostAsync<ApiSuccessResult<Certificacion.ValidacionLocalEcfResultadoDto>>(
                endpoint,
                MediaTypes.ApplicationJson,
                true,
                parameter);

            if (result.IsSuccess && result.Data != null)
            {
                return new ServiceResult<Certificacion.ValidacionLocalEcfResultadoDto>
                {
                    IsSuccess = true,
                    Data = result.Data.Content,
                    Message = result.Data.Message,
                    StatusCode = result.StatusCode
                };
            }

            // Unlike the other calls, the failure text is returned as received, without
            // FormatearMensajeErrorServicio.
            return new ServiceResult<Certificacion.ValidacionLocalEcfResultadoDto>
            {
                IsSuccess = false,
                Message = result.Message ?? result.Data?.Message ?? "Error ejecutando validación XSD remota.",
                StatusCode = result.StatusCode,
                Errors = result.Errors
            };
        }

        /// <summary>
        /// Descarga un XML de evidencia (generado o firmado) directamente desde el microservicio.
        /// </summary>
        public async Task<(bool IsSuccess, byte[]? Xml, string? CodigoSeguridad, string? HashSha256, string? ErrorMessage, int StatusCode)> DescargarEvidenciaXmlPorEncfAsync(
            string encf,
            string tipo = "original",
            string ambiente = "CERT",
            CancellationToken ct = default)
        {
            // The token is checked here and used when reading the body, but not passed to
            // authentication or the GET itself.
            ct.ThrowIfCancellationRequested();

            try
            {
                await EnsureAuthenticatedAsync();
            }
            catch (Exception ex)
            {
                return (false, null, null, null, ex.Message, 401);
            }

            _uTHttpClient.BaseUrl = ObtenerBaseUrl();

            string baseEndpoint = ObtenerEndpointConAmbiente(ENDPOINTS.EvidenciasPorEncf);
            // Each query value is URI-escaped; a null encf becomes an empty value, and null tipo
            // or ambiente fall back to 'original' and 'CERT'. The ambiente argument is sent as
            // given, independent of the prefix chosen for the path.
            string endpointConQuery = $"{baseEndpoint}?encf={Uri.EscapeDataString(encf ?? string.Empty)}&tipo={Uri.EscapeDataString(tipo ?? "original")}&ambiente={Uri.EscapeDataString(ambiente ?? "CERT")}";

            var resp = await _uTHttpClient.GetAsync(
                endpointConQuery,
                MediaTypes.ApplicationXml,
                true);

            // The body is read whatever the status, since on failure it supplies the error text.
            byte[] xmlBytes = resp.Content != null
                ? await resp.Content.ReadAsByteArrayAsync(ct)
                : Array.Empty<byte>();

            // Only response headers are searched; a missing header leaves the value null.
            string? codigoSeguridad = resp.Headers.TryGetValues("X-Codigo-Seguridad", out var cs) ? System.Linq.Enumerable.FirstOrDefault(cs) : null;
            string? hashXml = resp.Headers.TryGetValues("X-Sha256-Xml", out var hx) ? System.Linq.Enumerable.FirstOrDefault(hx) : null;

            // On failure the body bytes are decoded as UTF-8 and returned as the error text; on
            // success the text is the fixed 'OK'.
            string? bodyMessage = resp.IsSuccessStatusCode
                ? "OK"
                : Encoding.UTF8.GetString(xmlBytes);

            // The XML bytes are returned only on a success status, even though they were read in
            // both cases.
            return (
                IsSuccess: resp.IsSuccessStatusCode,
                Xml: resp.IsSuccessStatusCode ? xmlBytes : null,
                CodigoSeguridad: codigoSeguridad,
                HashSha256: hashXml,
                ErrorMessage: bodyMessage,
                StatusCode: (int)resp.StatusCode);
        }

        /// <summary>
        /// Envía una aprobación comercial (ACECF) — conocimiento pos-emisión.
        /// </summary>
        public async Task<ServiceResult<RespuestaAprobacionComercial>> EnviarAprobacionComercial(ACECF aprobacionComercial)
        {
            try
            {
                // Authentication failures are turned into a 401 result, as in the other public
                // calls.
                await EnsureAuthenticatedAsync();
            }
            catch (Exception ex)
            {
                return new ServiceResult<RespuestaAprobacionComercial>
                {
                    IsSuccess = false,
                    Message = ex.Message,
                    StatusCode = 401
                };
            }

            _uTHttpClient.BaseUrl = ObtenerBaseUrl();
            var parameter = new UTHttpClient.HttpParameter("entity", aprobacionComercial, UTHttpClient.ParameterType.RequestBody);
            string endpoint = ObtenerEndpointConAmbiente(ENDPOINTS.EnviarAprobacionComercial);

            var result = await _uTHttpClient.PostAsync<ApiSuccessResult<RespuestaAprobacionComercial>>(
                endpoint,
                MediaTypes.ApplicationJson,
                true,
                parameter);

            if (result.IsSuccess && result.Data != null)
            {
                return new ServiceResult<RespuestaAprobacionComercial>
                {
                    IsSuccess = true,
                    Data = result.Data.Content,
                    Message = result.Data.Message,
                    StatusCode = result.StatusCode
                };
            }

            string msg = result.Message ?? result.Data?.Message ?? "Error desconocido en aprobación comercial";
            string urlRef = ObtenerBaseUrl();
            int timeoutRef = _db?.GetValorVariableAsInt("DGII_TIMEOUT_MS", 3000, EmpresaId) ?? 3000;
            string friendlyMsg = FormatearMensajeErrorServicio(msg, urlRef, timeoutRef);

            // Unlike Emitir, the failure result keeps any parsed Content, so the service's
            // rejection details reach the caller.
            return new ServiceResult<RespuestaAprobacionComercial>
            {
                IsSuccess = false,
                Data = result.Data?.Content,
                Message = friendlyMsg,
                StatusCode = result.StatusCode,
                Errors = result.Errors
            };
        }

        public async Task<ServiceResult<RespuestaConsultaTrackId>> ConsultaTrackID(string trackID)
        {
            try
            {
                await EnsureAuthenticatedAsync();
            }
            catch (Exception ex)
            {
                return new ServiceResult<RespuestaConsultaTrackId>
                {
                    IsSuccess = false,
                    Message = ex.Message,
                    StatusCode = 401
                };
            }

            _uTHttpClient.BaseUrl = ObtenerBaseUrl();
            // The track id travels in the query string of a POST, not in a JSON body.
            var parameter = new UTHttpClient.HttpParameter("TrackId", trackID, UTHttpClient.ParameterType.QueryString);
            string endpoint = ObtenerEndpointConAmbiente(ENDPOINTS.ConsultaEstado);

            var result = await _uTHttpClient.PostAsync<ApiSuccessResult<RespuestaConsultaTrackId>>(
                endpoint,
                MediaTypes.ApplicationJson,
                true,
                parameter);

            // Any parsed content counts as an answer: IsSuccess is copied from the transport
            // result, so a non-success status with a body still returns Data, and the body's
            // message wins over the transport message.
            if (result.Data != null && result.Data.Content != null)
            {
                return new ServiceResult<RespuestaConsultaTrackId>
                {
                    IsSuccess = result.IsSuccess,
                    Data = result.Data.Content,
                    Message = result.Data.Message ?? result.Message,
                    StatusCode = result.StatusCode,
                    Errors = result.Errors
                };
            }

            // Reached only when no content was parsed; the text is then reworded like the other
            // failures.
            string msg = result.Message ?? result.Data?.Message ?? "Error desconocido en consulta de estado";
            string urlRef = ObtenerBaseUrl();
            int timeoutRef = _db?.GetValorVariableAsInt("DGII_TIMEOUT_MS", 3000, EmpresaId) ?? 3000;
            string friendlyMsg = FormatearMensajeErrorServicio(msg, urlRef, timeoutRef);

            return new ServiceResult<RespuestaConsultaTrackId>
            {
                IsSuccess = false,
                Message = friendlyMsg,
                StatusCode = result.StatusCode,
                Errors = result.Errors
            };
        }

        /// <summary>
        /// Reads each credential from DataDB first and, separately for each, falls back to an
        /// environment variable. For example, a user stored in DataDB with no password there yields
        /// that user plus VELREFEN_DGII_PASS. Returns true only when both end non-blank.
        /// </summary>
        public static bool VerificarCredencialesConfiguradas(DataDB db, out bool faltaUsuario, out bool faltaPassword, out string usuario, out string password, int empresaId = 0)
        {
            // A null DataDB resolves the company to 0 and leaves both values empty, so only the
            // environment variables can supply them.
            int empresaParaConfig = empresaId > 0 ? empresaId : db?.EMPRESA_ID ?? 0;
            usuario = db?.GetValorVariableAsString("DGII_API_USER", string.Empty, empresaParaConfig)?.Trim() ?? string.Empty;
            password = db?.GetValorVariableAsString("DGII_API_PASSWORD", string.Empty, empresaParaConfig)?.Trim() ?? string.Empty;

            if (string.IsNullOrEmpty(usuario))
            {
                usuario = Environment.GetEnvironmentVariable("VELREFEN_DGII_USER")?.Trim() ?? string.Empty;
            }

            if (string.IsNullOrEmpty(password))
            {
                password = Environment.GetEnvironmentVariable("VELREFEN_DGII_PASS")?.Trim() ?? string.Empty;
            }

            // Values were trimmed above, so whitespace-only inputs already count as missing here.
            faltaUsuario = string.IsNullOrWhiteSpace(usuario);
            faltaPassword = string.IsNullOrWhiteSpace(password);
            return !faltaUsuario && !faltaPassword;
        }

        public static bool VerificarCredencialesConfiguradas(DataDB db, out bool faltaUsuario, out bool faltaPassword, out string usuario, out string password)
        {
            // Company 0 means the DataDB's own EMPRESA_ID is used.
            return VerificarCredencialesConfiguradas(db, out faltaUsuario, out faltaPassword, out usuario, out password, 0);
        }

        public static bool VerificarCredencialesConfiguradas(DataDB db, out bool faltaUsuario, out bool faltaPassword)
        {
            // Discards the credential values and reports only which ones are missing.
            return VerificarCredencialesConfiguradas(db, out faltaUsuario, out faltaPassword, out _, out _);
        }

        /// <summary>
        /// Expects at least one flag set; when faltaUsuario is false it returns the password text
        /// whatever faltaPassword is. Each text ends with a '[NOTA_PARAMETRO: ...]' marker naming
        /// the variable.
        /// </summary>
        public static string FormatearMensajeCredencialesPendientes(bool faltaUsuario, bool faltaPassword)
        {
            if (faltaUsuario && faltaPassword)
            {
                return "Las credenciales del servicio de Facturación Electrónica e-CF no están configuradas.\n" +
                       "Los parámetros 'DGII_API_USER' y 'DGII_API_PASSWORD' están pendientes de configurar.\n\n" +
                       "[NOTA_PARAMETRO: DGII_API_USER]\n" +
                       "Este comportamiento está determinado por la política de configuración 'DGII_API_USER'.\n" +
                       "Los parámetros 'DGII_API_USER' y 'DGII_API_PASSWORD' están pendientes de configurar en el sistema. Configure las credenciales fiscales en Parámetros del Sistema (FormVariablesSistema) o contacte a su administrador.";
            }

            if (faltaUsuario)
            {
                return "El parámetro de facturación electrónica 'DGII_API_USER' no está configurado (está pendiente de configurar).\n\n" +
                       "[NOTA_PARAMETRO: DGII_API_USER]\n" +
                       "Este comportamiento está determinado por la política de configuración 'DGII_API_USER'.\n" +
                       "El parámetro 'DGII_API_USER' está pendiente de configurar en el sistema. Ingrese el usuario fiscal en Parámetros del Sistema (FormVariablesSistema) o contacte a su administrador.";
            }

            return "El parámetro de facturación electrónica 'DGII_API_PASSWORD' no está configurado (está pendiente de configurar).\n\n" +
                   "[NOTA_PARAMETRO: DGII_API_PASSWORD]\n" +
                   "Este comportamiento está determinado por la política de configuración 'DGII_API_PASSWORD'.\n" +
                   "El parámetro 'DGII_API_PASSWORD' está pendiente de configurar en el sistema. Ingrese la contraseña fiscal en Parámetros del Sistema (FormVariablesSistema) o contacte a su administrador.";
        }

        /// <summary>
        /// Case-insensitive substring test anywhere in the text; 'incorrect' also matches
        /// 'incorrecto' and 'incorrecta', so 'Usuario o contraseña incorrectos' returns true. Null
        /// or blank returns false.
        /// </summary>
        public static bool EsErrorAutenticacion(string mensaje)
        {
            if (string.IsNullOrWhiteSpace(mensaje)) return false;
            return mensaje.IndexOf("401", StringComparison.OrdinalIgnoreCase) >= 0 ||
                   mensaje.IndexOf("Unauthorized", StringComparison.OrdinalIgnoreCase) >= 0 ||
                   mensaje.IndexOf("no autorizado", StringComparison.OrdinalIgnoreCase) >= 0 ||
                   mensaje.IndexOf("credenciales", StringComparison.OrdinalIgnoreCase) >= 0 ||
                   mensaje.IndexOf("Respuesta sin token", StringComparison.OrdinalIgnoreCase) >= 0 ||
                   (mensaje.IndexOf("usuario", StringComparison.OrdinalIgnoreCase) >= 0 && mensaje.IndexOf("incorrect", StringComparison.OrdinalIgnoreCase) >= 0) ||
                   (mensaje.IndexOf("contraseña", StringComparison.OrdinalIgnoreCase) >= 0 && mensaje.IndexOf("incorrect", StringComparison.OrdinalIgnoreCase) >= 0) ||
                   (mensaje.IndexOf("password", StringComparison.OrdinalIgnoreCase) >= 0 && mensaje.IndexOf("incorrect", StringComparison.OrdinalIgnoreCase) >= 0);
        }

        /// <summary>
        /// Cancellation words count as timeouts too, so a message containing 'canceled' or
        /// 'cancelada' is reported as a timeout.
        /// </summary>
        public static bool EsErrorTimeout(string mensaje)
        {
            if (string.IsNullOrWhiteSpace(mensaje)) return false;
            return mensaje.IndexOf("timeout", StringComparison.OrdinalIgnoreCase) >= 0 ||
                   mensaje.IndexOf("timed out", StringComparison.OrdinalIgnoreCase) >= 0 ||
                   mensaje.IndexOf("time up", StringComparison.OrdinalIgnoreCase) >= 0 ||
                   mensaje.IndexOf("tiempo de espera", StringComparison.OrdinalIgnoreCase) >= 0 ||
                   mensaje.IndexOf("canceled", StringComparison.OrdinalIgnoreCase) >= 0 ||
                   mensaje.IndexOf("cancelada", StringComparison.OrdinalIgnoreCase) >= 0;
        }

        /// <summary>
        /// Includes every timeout match, plus refusal and communication phrases; 'host' matches any
        /// text that mentions a host.
        /// </summary>
        public static bool EsErrorConexion(string mensaje)
        {
            if (string.IsNullOrWhiteSpace(mensaje)) return false;
            return EsErrorTimeout(mensaje) ||
                   mensaje.IndexOf("denegó expresamente", StringComparison.OrdinalIgnoreCase) >= 0 ||
                   mensaje.IndexOf("actively refused", StringComparison.OrdinalIgnoreCase) >= 0 ||
                   mensaje.IndexOf("no se puede establecer una conexión", StringComparison.OrdinalIgnoreCase) >= 0 ||
                   mensaje.IndexOf("conexión rechazada", StringComparison.OrdinalIgnoreCase) >= 0 ||
                   mensaje.IndexOf("host", StringComparison.OrdinalIgnoreCase) >= 0 ||
                   mensaje.IndexOf("error de comunicación", StringComparison.OrdinalIgnoreCase) >= 0;
        }

        /// <summary>
        /// Checks run in a fixed order, authentication then timeout then connection, so a text
        /// containing both '401' and 'timeout' gets the authentication wording. Null, blank or
        /// unmatched texts are returned unchanged.
        /// </summary>
        public static string FormatearMensajeErrorServicio(string rawMsg, string baseUrl, int timeoutMs)
        {
            if (string.IsNullOrWhiteSpace(rawMsg)) return rawMsg;

            if (EsErrorAutenticacion(rawMsg))
            {
                return $"Error de autenticación con el servicio fiscal en '{baseUrl}'. Credenciales rechazadas o pendientes de configurar.\nDetalle: {rawMsg}\n\n" +
                       $"[NOTA_PARAMETRO: DGII_API_USER]\n" +
                       $"Este comportamiento está determinado por la política de configuración 'DGII_API_USER' (y 'DGII_API_PASSWORD').\n" +
                       $"Verifique que el usuario ('DGII_API_USER') y la contraseña ('DGII_API_PASSWORD') configurados en Parámetros del Sistema (FormVariablesSistema) coincidan con las credenciales registradas en el servicio fiscal. Contacte a su administrador del sistema.";
            }

            if (EsErrorTimeout(rawMsg))
            {
                // The timeout in the text is the value the caller passed in, which may differ from
                // the Timeout fixed on the shared HttpClient at its creation.
                return $"Tiempo de espera agotado (Timeout de {timeoutMs} ms) al comunicarse con el servicio de Facturación Electrónica e-CF.\n" +
                       $"El servicio fiscal en '{baseUrl}' no respondió en el tiempo establecido.\n\n" +
                       $"[NOTA_PARAMETRO: DGII_API_URL]\n" +
                       $"Este comportamiento está determinado por la política de configuración 'DGII_API_URL'.\n" +
                       $"Verifique que el microservicio fiscal esté activo en '{baseUrl}', accesible en la red o aumente el tiempo límite en el parámetro 'DGII_TIMEOUT_MS' ({timeoutMs} ms). Si requiere asistencia técnica, contacte a su administrador del sistema.";
            }

            if (EsErrorConexion(rawMsg))
            {
                return $"No fue posible establecer conexión con el servicio fiscal en '{baseUrl}'.\n\n" +
                       $"[NOTA_PARAMETRO: DGII_API_URL]\n" +
                       $"Este comportamiento está determinado por la política de configuración 'DGII_API_URL'.\n" +
                       $"Verifique que la URL '{baseUrl}' sea correcta y que el microservicio fiscal esté en ejecución. Para actualizar la dirección, consulte con su administrador del sistema.";
            }

            return rawMsg;
        }
    }
}
