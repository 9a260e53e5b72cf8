// Stand-in de UtilityTools.Net.UTHttpClient (librería del proveedor, no disponible): cliente REST
// sobre HttpClient con URL base, token Bearer y cabeceras fijas. Nunca lanza por fallas HTTP o de
// red: devuelve ServiceResult con IsSuccess=false, StatusCode (0 sin respuesta) y Message.
using System.Net.Http;
using System.Net.Http.Headers;
using System.Text;
using System.Text.Json;
using UtilityTools.Net.Enums;
using UtilityTools.Net.Models;

namespace UtilityTools.Net
{
    /// <summary>Tipos de contenido que aceptan PostAsync y GetAsync.</summary>
    public static class MediaTypes
    {
        public const string ApplicationJson = "application/json";
        public const string ApplicationXml = "application/xml";
    }

    /// <summary>Cliente REST con URL base, autenticación y cabeceras aplicadas a cada solicitud.</summary>
    public class UTHttpClient
    {
        private static readonly JsonSerializerOptions OpcionesJson = new JsonSerializerOptions
        {
            PropertyNameCaseInsensitive = true,
            DefaultIgnoreCondition = System.Text.Json.Serialization.JsonIgnoreCondition.WhenWritingNull
        };

        private readonly HttpClient _client;

        public UTHttpClient(HttpClient client)
        {
            _client = client ?? throw new ArgumentNullException(nameof(client));
        }

        /// <summary>URL base; los endpoints empiezan con "/" y pueden traer su query.</summary>
        public string BaseUrl { get; set; } = string.Empty;

        /// <summary>Token enviado cuando la llamada pide useToken.</summary>
        public string Token { get; set; } = string.Empty;

        public AuthenticationType AuthenticationType { get; set; } = AuthenticationType.None;

        /// <summary>Cabeceras añadidas a cada solicitud.</summary>
        public IDictionary<string, List<string>> Headers { get; } = new Dictionary<string, List<string>>(StringComparer.OrdinalIgnoreCase);

        /// <summary>Cómo viaja un parámetro: cuerpo JSON o query string.</summary>
        public enum ParameterType
        {
            RequestBody,
            QueryString
        }

        /// <summary>Un parámetro de la solicitud.</summary>
        public class HttpParameter
        {
            public HttpParameter(string name, object value, ParameterType type)
            {
                Name = name;
                Value = value;
                Type = type;
            }

            public string Name { get; }
            public object Value { get; }
            public ParameterType Type { get; }
        }

        /// <summary>
        /// POST al endpoint. Data trae el cuerpo de la respuesta deserializado siempre que se pueda
        /// leer, también cuando el estado no es 2xx.
        /// </summary>
        public async Task<ServiceResult<T>> PostAsync<T>(string endpoint, string mediaType, bool useToken, params HttpParameter[] parameters)
        {
            var resultado = new ServiceResult<T>();
            try
            {
                string url = ConstruirUrl(endpoint, parameters);
                using var req = new HttpRequestMessage(HttpMethod.Post, url);
                AplicarCabeceras(req, mediaType, useToken);
                var cuerpo = parameters?.FirstOrDefault(p => p.Type == ParameterType.RequestBody);
                if (cuerpo != null)
                {
                    string json = JsonSerializer.Serialize(cuerpo.Value, cuerpo.Value?.GetType() ?? typeof(object), OpcionesJson);
                    req.Content = new StringContent(json, Encoding.UTF8, MediaTypes.ApplicationJson);
                }

                using var resp = await _client.SendAsync(req).ConfigureAwait(false);
                string texto = resp.Content != null ? await resp.Content.ReadAsStringAsync().ConfigureAwait(false) : string.Empty;
                resultado.StatusCode = (int)resp.StatusCode;
                resultado.IsSuccess = resp.IsSuccessStatusCode;
                resultado.Message = resp.IsSuccessStatusCode ? null : $"{(int)resp.StatusCode} {resp.ReasonPhrase}";
                if (!string.IsNullOrWhiteSpace(texto))
                {
                    try { resultado.Data = JsonSerializer.Deserialize<T>(texto, OpcionesJson); }
                    catch (JsonException ex)
                    {
                        resultado.Errors.Add(ex.Message);
                        if (resp.IsSuccessStatusCode)
                        {
                            resultado.IsSuccess = false;
                            resultado.Message = "Respuesta no válida: " + ex.Message;
                        }
                    }
                }
            }
            catch (TaskCanceledException ex)
            {
                resultado.IsSuccess = false;
                resultado.Message = "Request timeout (canceled): " + ex.Message;
            }
            catch (Exception ex)
            {
                resultado.IsSuccess = false;
                resultado.Message = ex.InnerException != null ? ex.Message + " " + ex.InnerException.Message : ex.Message;
            }
            return resultado;
        }

        /// <summary>GET al endpoint; sin respuesta del servidor devuelve un 503 con el error en el cuerpo.</summary>
        public async Task<HttpResponseMessage> GetAsync(string endpoint, string mediaType, bool useToken)
        {
            try
            {
                var req = new HttpRequestMessage(HttpMethod.Get, ConstruirUrl(endpoint, null));
                AplicarCabeceras(req, mediaType, useToken);
                return await _client.SendAsync(req).ConfigureAwait(false);
            }
            catch (Exception ex)
            {
                return new HttpResponseMessage(System.Net.HttpStatusCode.ServiceUnavailable)
                {
                    Content = new StringContent(ex is TaskCanceledException ? "Request timeout (canceled): " + ex.Message : ex.Message)
                };
            }
        }

        private string ConstruirUrl(string endpoint, HttpParameter[]? parameters)
        {
            string url = (BaseUrl ?? string.Empty).TrimEnd('/') + endpoint;
            foreach (var p in parameters?.Where(p => p.Type == ParameterType.QueryString) ?? Enumerable.Empty<HttpParameter>())
            {
                url += (url.Contains("?") ? "&" : "?") + Uri.EscapeDataString(p.Name) + "=" + Uri.EscapeDataString(Convert.ToString(p.Value) ?? string.Empty);
            }
            return url;
        }

        private void AplicarCabeceras(HttpRequestMessage req, string mediaType, bool useToken)
        {
            req.Headers.Accept.Add(new MediaTypeWithQualityHeaderValue(mediaType));
            foreach (var h in Headers)
            {
                req.Headers.TryAddWithoutValidation(h.Key, h.Value);
            }
            if (useToken && AuthenticationType == AuthenticationType.Bearer && !string.IsNullOrEmpty(Token))
            {
                req.Headers.Authorization = new AuthenticationHeaderValue("Bearer", Token);
            }
        }
    }
}

namespace UtilityTools.Net.Enums
{
    /// <summary>Esquema de autenticación de UTHttpClient.</summary>
    public enum AuthenticationType
    {
        None,
        Bearer
    }
}

namespace UtilityTools.Net.Models
{
    /// <summary>Resultado de una llamada de UTHttpClient.</summary>
    public class ServiceResult<T>
    {
        public bool IsSuccess { get; set; }
        public T Data { get; set; }
        public string Message { get; set; }
        public int StatusCode { get; set; }
        public List<string> Errors { get; set; } = new List<string>();
    }
}
