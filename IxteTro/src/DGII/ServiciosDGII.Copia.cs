/*
 * Client for a fiscal proxy API. It logs in for a bearer token, caches it for the whole process,
 * and sends invoices, commercial approvals and track-id status queries. Each public call first
 * runs EnsureAuthenticatedAsync, then sets BaseUrl from DGII_API_URL and builds the path with
 * ObtenerEndpointConAmbiente. That method re-reads DGII_AMBIENTE and updates
 * ConfigSistem.GetAMBIENTE. All instances share one HttpClient, guarded by a lock, and one token
 * cache, guarded by a semaphore. Payloads are unwrapped from ApiSuccessResult.Content into a
 * ServiceResult, and a failed login throws.
 */
using IxteTro.DGII.Enums;
using IxteTro.DGII.Models;
using VelreFenDAL;
using WelneRa.DGII.AprobacionComercial;
using WelneRa.DGII.ConsultaResultado;
using WelneRa.DGII.ECF;
using WelneRa.DGII.Recepcion;
using System;
using System.Net.Http;
using System.Threading.Tasks;
using UtilityTools.Net;
using UtilityTools.Net.Enums;
using UtilityTools.Net.Models;
using static UtilityTools.Net.UTHttpClient;

namespace IxteTro.DGII
{
    /// <summary>
    /// Servicios de facturacion electronica DGII (Dominican Republic Electronic Fiscal Invoice).
    /// Handles authentication, invoice emission, commercial approval, and status queries
    /// through the VelreFenERPWeb API which proxies to the DGII endpoints.
    /// </summary>
    public class ServiciosDGII
    {
        /// <summary>
        /// Shared by every instance. It is created lazily, and the null check is repeated inside
        /// the lock so two first callers cannot both create it.
        /// </summary>
        static HttpClient _sharedDgiiHttpClient;
        static readonly object _clientLock = new object();

        static HttpClient GetDgiiHttpClient(int timeoutMs)
        {
            if (_sharedDgiiHttpClient == null)
            {
                lock (_clientLock)
                {
                    if (_sharedDgiiHttpClient == null)
                    {
                        // The timeout is fixed by whichever caller creates the client, and later
                        // timeoutMs values are ignored. A value of zero or less falls back to 3000
                        // ms.
                        _sharedDgiiHttpClient = new HttpClient
                        {
                            Timeout = TimeSpan.FromMilliseconds(timeoutMs > 0 ? timeoutMs : 3000)
                        };
                    }
                }
            }
            return _sharedDgiiHttpClient;
        }

        readonly UTHttpClient _uTHttpClient;
        readonly DataDB _db;

        /// <summary>
        /// The cache is static and not keyed by URL or user, so every instance reuses whatever
        /// token the last successful login produced.
        /// </summary>
        static string _cachedToken = null;
        /// <summary>
        /// MinValue makes the expiry test fail until the first login succeeds.
        /// </summary>
        static DateTime _tokenExpiration = DateTime.MinValue;
        /// <summary>
        /// A SemaphoreSlim with count 1 is used instead of lock because the login inside it awaits.
        /// </summary>
        static readonly System.Threading.SemaphoreSlim _authLock = new System.Threading.SemaphoreSlim(1, 1);

        public ServiciosDGII(DataDB db = null)
        {
            // When no DataDB is given, the instance falls back to DataDB.GetInstance("").
            _db = db ?? DataDB.GetInstance("");
            int timeoutMs = _db.GetValorVariableAsInt("DGII_TIMEOUT_MS", 3000);
            // Each instance gets its own wrapper, which holds its own Token and BaseUrl, over the
            // single shared HttpClient.
            _uTHttpClient = new UTHttpClient(GetDgiiHttpClient(timeoutMs));
        }

        /// <summary>
        /// Base URL del servicio JCSOFTERPWeb, tomada de la variable DGII_API_URL en BD.
        /// </summary>
        string ObtenerBaseUrl()
        {
            var baseUrl = _db.GetValorVariableAsString("DGII_API_URL", "https://localhost:7246", 0);
            return baseUrl.TrimEnd('/');
        }

        /// <summary>
        /// Obtiene el prefijo/ruta de entorno basado en la configuración DGII_AMBIENTE:
        /// DEV -> /Dev, PROD -> /Pro, cualquier otro -> /Cert.
        /// </summary>
        public string ObtenerPrefijoAmbiente()
        {
            // The value is read on each call, so a change to the variable applies without a
            // restart. Matching is case-insensitive after trimming.
            var ambiente = _db.GetValorVariableAsString("DGII_AMBIENTE", "CERT", 0).Trim();
            if (ambiente.Equals("DEV", StringComparison.OrdinalIgnoreCase) ||
                ambiente.Equals("testecf", StringComparison.OrdinalIgnoreCase))
            {
                ConfigSistem.GetAMBIENTE = AMBIENTE.DEV;
                return "/Dev";
            }
            if (ambiente.Equals("PROD", StringComparison.OrdinalIgnoreCase) ||
                ambiente.Equals("Pro", StringComparison.OrdinalIgnoreCase) ||
                ambiente.Equals("ecf", StringComparison.OrdinalIgnoreCase))
            {
                ConfigSistem.GetAMBIENTE = AMBIENTE.PROD;
                return "/Pro";
            }

            // Any unrecognised or empty value, such as "QA", falls through to certification.
            ConfigSistem.GetAMBIENTE = AMBIENTE.CERT;
            return "/Cert";
        }

        /// <summary>
        /// Construye un endpoint relativo incluyendo el prefijo del ambiente DGII.
        /// </summary>
        public string ObtenerEndpointConAmbiente(string endpoint)
        {
            //Evitar anteponer el prefijo si la URL base ya termina con el ambiente
            var baseUrl = ObtenerBaseUrl();
            // The slashes are removed so the prefix can be compared as a bare word against both
            // the base URL and the endpoint.
            string prefix = ObtenerPrefijoAmbiente().Trim('/'); // "Cert" o "Dev" o "Pro"
            
            var endpointPath = endpoint.TrimStart('/');
            
            if (baseUrl.EndsWith("/" + prefix, StringComparison.OrdinalIgnoreCase) ||
                baseUrl.EndsWith(prefix, StringComparison.OrdinalIgnoreCase))
            {
                return "/" + endpointPath;
            }

            // Si el endpoint envía por su cuenta el ambiente
            if (endpointPath.StartsWith(prefix + "/", StringComparison.OrdinalIgnoreCase))
            {
                // An endpoint such as "cert/api/x" already names the environment, so it is
                // returned with only a leading slash.
                return "/" + endpointPath;
            }

            return "/" + prefix + "/" + endpointPath;
        }

        /// <summary>
        /// Makes sure this instance's wrapper carries a valid bearer token, logging in only when
        /// the shared cache is empty or near expiry.
        /// </summary>
        private async Task EnsureAuthenticatedAsync()
        {
            // Fast path without the semaphore. A token counts as valid until five minutes before
            // its recorded expiry, which is 1 h 55 min after login.
            if (!string.IsNullOrEmpty(_cachedToken) && DateTime.UtcNow < _tokenExpiration.AddMinutes(-5))
            {
                // Another instance may have logged in, so the cached token is copied onto this
                // instance's wrapper.
                _uTHttpClient.Token = _cachedToken;
                _uTHttpClient.AuthenticationType = AuthenticationType.Bearer;
                return;
            }

            await _authLock.WaitAsync();
            // The token is checked again under the semaphore, so callers that waited behind a
            // successful login reuse its token instead of logging in again.
            try
            {
                // Double-check inside lock
                if (!string.IsNullOrEmpty(_cachedToken) && DateTime.UtcNow < _tokenExpiration.AddMinutes(-5))
                {
                    _uTHttpClient.Token = _cachedToken;
                    _uTHttpClient.AuthenticationType = AuthenticationType.Bearer;
                    return;
                }

                var baseUrl = ObtenerBaseUrl();
                var usuario = _db.GetValorVariableAsString("DGII_API_USER", string.Empty, 0);
                var contrasena = _db.GetValorVariableAsString("DGII_API_PASSWORD", string.Empty, 0);

                // Credentials come from the database first, then from environment variables.
                if (string.IsNullOrWhiteSpace(usuario))
                    usuario = Environment.GetEnvironmentVariable("VELREFEN_DGII_USER");
                
                // A credential still blank after the environment fallback is sent as it is, and
                // the server's reply then decides success.
                if (string.IsNullOrWhiteSpace(contrasena))
                    contrasena = Environment.GetEnvironmentVariable("VELREFEN_DGII_PASS");

                // Use a separate UTHttpClient without token for the login request
                var authClient = new UTHttpClient(GetDgiiHttpClient(_db.GetValorVariableAsInt("DGII_TIMEOUT_MS", 3000)));
                // This reuses the shared HttpClient, so the timeout read above has effect only if
                // no client exists yet.
                authClient.BaseUrl = baseUrl;

                // The anonymous object's property names, usuario and contrasena, are the field
                // names sent in the request body.
                var credentials = new { usuario, contrasena };

                // Unlike the other calls, the login path gets no environment prefix.
                var response = await authClient.PostAsync<ApiSuccessResult<LoginResponseContent>>(
                    ENDPOINTS.Auth,
                    MediaTypes.ApplicationJson,
                    useToken: false,
                    new HttpParameter("credentials", credentials, ParameterType.RequestBody)
                );

                // Manejar AccessToken (API Core) o Token (Legacy local cache)
                var token = response.Data?.Content?.Data?.AccessToken ?? response.Data?.Content?.Token;

                // The token is taken from Content.Data.AccessToken first, then from Content.Token.
                // Success needs both a successful response and a non-empty token.
                if (response.IsSuccess && !string.IsNullOrEmpty(token))
                {
                    _cachedToken = token;
                    // The lifetime is fixed locally at two hours and is not read from the login
                    // response.
                    _tokenExpiration = DateTime.UtcNow.AddHours(2);

                    _uTHttpClient.Token = _cachedToken;
                    _uTHttpClient.AuthenticationType = AuthenticationType.Bearer;
                }
                else
                {
                    // The error detail prefers the transport message, then the envelope message,
                    // then fixed text.
                    var detalle = response.Message ?? response.Data?.Message ?? "Respuesta sin token";
                    throw new Exception($"No se pudo autenticar con el servicio fiscal JCSOFTERPWeb ({baseUrl}): {detalle}");
                }
            }
            finally
            {
                // The semaphore is released even when login throws, so the next caller can try
                // again.
                _authLock.Release();
            }
        }

        /// <summary>
        /// Posts the invoice as the JSON body to the prefixed Emitir path and maps the envelope
        /// into a ServiceResult.
        /// </summary>
        public async Task<ServiceResult<RespuestaRecepcionDGII>> Emitir(Ecf factura)
        {
            await EnsureAuthenticatedAsync();
            // BaseUrl is set again on every call because DGII_API_URL is read fresh each time.
            _uTHttpClient.BaseUrl = ObtenerBaseUrl();

            var parameter = new HttpParameter("entity", factura, ParameterType.RequestBody);

            var endpointEmitir = ObtenerEndpointConAmbiente(ENDPOINTS.Emitir);
            var response = await _uTHttpClient.PostAsync<ApiSuccessResult<RespuestaRecepcionDGII>>(
                endpointEmitir,
                MediaTypes.ApplicationJson,
                useToken: true,
                parameter
            );

            // Success needs a successful response and a non-null envelope, but Content itself may
            // still be null. Errors are not copied on success.
            if (response.IsSuccess && response.Data != null)
            {
                return new ServiceResult<RespuestaRecepcionDGII>
                {
                    IsSuccess = true,
                    Data = response.Data.Content,
                    Message = response.Data.Message,
                    StatusCode = response.StatusCode
                };
            }

            // On failure the transport message is preferred over the envelope's message.
            return new ServiceResult<RespuestaRecepcionDGII>
            {
                IsSuccess = false,
                Message = response.Message ?? response.Data?.Message,
                StatusCode = response.StatusCode,
                Errors = response.Errors
            };
        }

        /// <summary>
        /// Same flow as Emitir, posting an ACECF body to the prefixed commercial-approval path.
        /// </summary>
        public async Task<ServiceResult<RespuestaAprobacionComercial>> EnviarAprobacionComercial(ACECF aprobacionComercial)
        {
            await EnsureAuthenticatedAsync();
            _uTHttpClient.BaseUrl = ObtenerBaseUrl();

            var parameter = new HttpParameter("entity", aprobacionComercial, ParameterType.RequestBody);

            var endpointApr = ObtenerEndpointConAmbiente(ENDPOINTS.EnviarAprobacionComercial);
            var response = await _uTHttpClient.PostAsync<ApiSuccessResult<RespuestaAprobacionComercial>>(
                endpointApr,
                MediaTypes.ApplicationJson,
                useToken: true,
                parameter
            );

            if (response.IsSuccess && response.Data != null)
            {
                return new ServiceResult<RespuestaAprobacionComercial>
                {
                    IsSuccess = true,
                    Data = response.Data.Content,
                    Message = response.Data.Message,
                    StatusCode = response.StatusCode
                };
            }

            return new ServiceResult<RespuestaAprobacionComercial>
            {
                IsSuccess = false,
                Message = response.Message ?? response.Data?.Message,
                StatusCode = response.StatusCode,
                Errors = response.Errors
            };
        }

        /// <summary>
        /// Sends the track id as a query-string parameter on a POST to the prefixed ConsultaEstado
        /// path.
        /// </summary>
        public async Task<ServiceResult<RespuestaConsultaTrackId>> ConsultaTrackID(string trackID)
        {
            await EnsureAuthenticatedAsync();
            _uTHttpClient.BaseUrl = ObtenerBaseUrl();

            var parameter = new HttpParameter("TrackId", trackID, ParameterType.QueryStringParameter);

            var endpointConsulta = ObtenerEndpointConAmbiente(ENDPOINTS.ConsultaEstado);
            var response = await _uTHttpClient.PostAsync<ApiSuccessResult<RespuestaConsultaTrackId>>(
                endpointConsulta,
                MediaTypes.ApplicationJson,
                useToken: true,
                parameter
            );

            // Unlike the other calls, any response that has Content returns it even when IsSuccess
            // is false. Here the envelope message is preferred over the transport message.
            if (response.Data?.Content != null)
            {
                return new ServiceResult<RespuestaConsultaTrackId>
                {
                    IsSuccess = response.IsSuccess,
                    Data = response.Data.Content,
                    Message = response.Data.Message ?? response.Message,
                    StatusCode = response.StatusCode,
                    Errors = response.Errors
                };
            }

            return new ServiceResult<RespuestaConsultaTrackId>
            {
                IsSuccess = false,
                Message = response.Message ?? response.Data?.Message,
                StatusCode = response.StatusCode,
                Errors = response.Errors
            };
        }
    }

    /// <summary>
    /// Login content in two possible shapes, a nested Data object or a top-level Token.
    /// EnsureAuthenticatedAsync reads Data.AccessToken first.
    /// </summary>
    public class LoginResponseContent
    {
        public LoginDataDto? Data { get; set; }
        public string? Token { get; set; }
    }

    /// <summary>
    /// Only AccessToken is read from this object during login, and its Token property is not
    /// consulted.
    /// </summary>
    public class LoginDataDto
    {
        public string? AccessToken { get; set; }
        public string? Token { get; set; }
    }
}
