/*
 * Client for a remote fiscal-simulation API, plus a few local database reads that feed the same
 * screens. Each remote operation first runs ValidarPrecondiciones, which checks the company id and
 * feature flag and works out the base URL and environment prefix. The operation then builds its
 * endpoint with ConstruirUrlEndpoint and passes it to SendJsonAsync or SendDownloadAsync. Both
 * helpers get a bearer token from ObtenerTokenAsync, which logs in once per company and caches the
 * token for later calls. They also attach tenant headers and turn non-success responses into
 * InvalidOperationException. Constructor overrides take precedence over per-company configuration
 * values read through DataDB.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.IO;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Text;
using System.Text.Json;
using System.Threading;
using System.Threading.Tasks;
using IxteTro.DGII.Enums;
using VelreFenDAL;
using Microsoft.Data.SqlClient;

namespace IxteTro.DGII.Simulacion
{
    /// <summary>
    /// Disposable because it may own the HttpClient it builds and always owns the login semaphore.
    /// The token cache lives only as long as the instance, so a new instance logs in again.
    /// </summary>
    public class ServiciosSimulacionDGII : IDisposable
    {
        /// <summary>
        /// May be null when the second constructor is used directly, so the static helpers and most
        /// instance methods check for null before reading configuration or running SQL.
        /// </summary>
        private readonly DataDB _db;
        private readonly HttpClient _httpClient;
        /// <summary>
        /// True only when the constructor created the HttpClient itself. Dispose uses it so that an
        /// injected client is left for its owner to dispose.
        /// </summary>
        private readonly bool _ownsHttpClient;
        /// <summary>
        /// Each override below is normalized in the constructor, and blank input becomes null. A
        /// null override means the matching per-company configuration variable is read on every
        /// call instead.
        /// </summary>
        private readonly string? _baseUrlOverride;
        private readonly string? _bearerTokenOverride;
        private readonly string? _ambienteOverride;
        private readonly bool? _featureFlagOverride;
        private readonly bool? _usarVinculacionOverride;
        private readonly string? _sistemaOrigenOverride;
        /// <summary>
        /// Either the positive override or the configured value. It is applied only to an
        /// HttpClient this class creates; an injected client keeps its own timeout.
        /// </summary>
        public int DefaultTimeoutMs { get; }

        /// <summary>
        /// Convenience constructor that relies entirely on configuration, with no overrides and an
        /// internally created HttpClient.
        /// </summary>
        public ServiciosSimulacionDGII(DataDB db)
            : this(db, null, null, null, null, null, 0, null, null)
        {
            // The chained constructor runs before this body. With a null db it still completes,
            // falling back to the 60000 ms timeout and creating a client, and only then does this
            // check throw.
            if (db == null) throw new ArgumentNullException(nameof(db));
        }

        /// <summary>
        /// Keyed by company id. Each entry holds the bearer token and its assumed UTC expiry, which
        /// is set to one hour after login.
        /// </summary>
        private readonly ConcurrentDictionary<int, (string token, DateTime expiry)> _tokenCache = new ConcurrentDictionary<int, (string token, DateTime expiry)>();
        /// <summary>
        /// One permit shared by all companies, so logins run one at a time even for different
        /// companies.
        /// </summary>
        private readonly SemaphoreSlim _authLock = new SemaphoreSlim(1, 1);

        /// <summary>
        /// Stores the normalized overrides, resolves the timeout, and either adopts the given
        /// HttpClient or creates one. Passing null for httpClient makes this instance own and
        /// dispose the client.
        /// </summary>
        public ServiciosSimulacionDGII(
            DataDB db,
            HttpClient? httpClient,
            string? baseUrlOverride = null,
            string? bearerTokenOverride = null,
            string? ambienteOverride = null,
            bool? featureFlagOverride = null,
            int timeoutMsOverride = 0,
            bool? usarVinculacionOverride = null,
            string? sistemaOrigenOverride = null)
        {
            _db = db;
            // The trailing slash is removed so later joins that add "/" never produce a double
            // slash.
            _baseUrlOverride = string.IsNullOrWhiteSpace(baseUrlOverride) ? null : baseUrlOverride!.TrimEnd('/');
            _bearerTokenOverride = string.IsNullOrWhiteSpace(bearerTokenOverride) ? null : bearerTokenOverride!.Trim();
            // Upper-cased here because ObtenerAmbienteEfectivo returns the override unchanged.
            // ImportarArchivoAsync sends that value as the "ambiente" form field.
            _ambienteOverride = string.IsNullOrWhiteSpace(ambienteOverride) ? null : ambienteOverride!.Trim().ToUpperInvariant();
            _featureFlagOverride = featureFlagOverride;
            _usarVinculacionOverride = usarVinculacionOverride;
            _sistemaOrigenOverride = string.IsNullOrWhiteSpace(sistemaOrigenOverride) ? null : sistemaOrigenOverride!.Trim().ToUpperInvariant();

            // A positive override wins; otherwise the configured value is used. Example: 0 with a
            // configured 90000 gives 90000, and 0 with no db gives 60000.
            DefaultTimeoutMs = timeoutMsOverride > 0 
                ? timeoutMsOverride 
                : ObtenerTimeoutMs(db, db?.EMPRESA_ID ?? 0);

            // An injected client is used as is and never disposed here.
            if (httpClient != null)
            {
                _httpClient = httpClient;
                _ownsHttpClient = false;
            }
            else
            {
                _httpClient = new HttpClient
                {
                    Timeout = TimeSpan.FromMilliseconds(DefaultTimeoutMs)
                };
                _ownsHttpClient = true;
            }
        }

        /// <summary>
        /// Reads the per-company switch that gates every remote simulation call. Any exception
        /// while reading is treated as disabled.
        /// </summary>
        public static bool EstaHabilitadaSimulacionImportada(DataDB? db, int empresaId)
        {
            if (db == null) return false;
            try
            {
                string valor = db.GetValorVariableAsString("DGII_SIMULACION_IMPORTADA", "0", empresaId)?.Trim() ?? "0";
                // Only "1", "true" or "SI" count as enabled, and the last two are compared
                // case-insensitively. Anything else, including "yes" or "2", is false.
                return valor == "1" || valor.Equals("true", StringComparison.OrdinalIgnoreCase) || valor.Equals("SI", StringComparison.OrdinalIgnoreCase);
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Same parsing rules as the simulation switch. When enabled,
        /// AplicarHeadersTenantOVinculacion sends the origin-system headers instead of the plain
        /// company header.
        /// </summary>
        public static bool EstaHabilitadaVinculacionEmpresa(DataDB? db, int empresaId)
        {
            if (db == null) return false;
            try
            {
                string valor = db.GetValorVariableAsString("DGII_USAR_VINCULACION_EMPRESA", "0", empresaId)?.Trim() ?? "0";
                return valor == "1" || valor.Equals("true", StringComparison.OrdinalIgnoreCase) || valor.Equals("SI", StringComparison.OrdinalIgnoreCase);
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Returns the configured origin-system code trimmed and upper-cased. A null db, a blank
        /// value or a read failure all give the built-in default code.
        /// </summary>
        public static string ObtenerCodigoSistemaOrigen(DataDB? db, int empresaId)
        {
            if (db == null) return "JCSOFTERP";
            try
            {
                var codigo = db.GetValorVariableAsString("DGII_SISTEMA_ORIGEN_CODIGO", "JCSOFTERP", empresaId);
                return string.IsNullOrWhiteSpace(codigo) ? "JCSOFTERP" : codigo.Trim().ToUpperInvariant();
            }
            catch
            {
                return "JCSOFTERP";
            }
        }

        /// <summary>
        /// Builds the integrations admin page address. The back-office URL is preferred, then the
        /// API URL, then the built-in default host. Read errors are swallowed and leave the default
        /// in place.
        /// </summary>
        public static string ObtenerUrlAdministracionIntegraciones(DataDB? db, int empresaId)
        {
            var baseUrl = "https://localhost:7246";
            if (db != null)
            {
                try
                {
                    var adminUrl = db.GetValorVariableAsString("DGII_BACKOFFICE_URL", string.Empty, empresaId);
                    if (!string.IsNullOrWhiteSpace(adminUrl)) baseUrl = adminUrl.Trim().TrimEnd('/');
                    else
                    {
                        var apiUrl = db.GetValorVariableAsString("DGII_API_URL", "https://localhost:7246", empresaId);
                        if (!string.IsNullOrWhiteSpace(apiUrl)) baseUrl = apiUrl.Trim().TrimEnd('/');
                    }
                }
                catch { }
            }
            // The fixed path is appended after trailing slashes are trimmed, so the result has
            // exactly one slash at the join.
            return baseUrl + "/Integraciones/VinculacionEmpresas";
        }

        /// <summary>
        /// Timeout in milliseconds for the HTTP client. Configured values under 5000 are rejected
        /// in favor of 60000.
        /// </summary>
        public static int ObtenerTimeoutMs(DataDB? db, int empresaId)
        {
            if (db == null) return 60000;
            try
            {
                int valor = db.GetValorVariableAsInt("DGII_SIMULACION_TIMEOUT_MS", 60000, empresaId);
                // Example: 3000 becomes 60000, while 5000 and 90000 are kept as they are.
                return valor >= 5000 ? valor : 60000;
            }
            catch
            {
                return 60000;
            }
        }

        /// <summary>
        /// Maps an environment name to its URL prefix. Matching is case-insensitive after trimming,
        /// and null is treated as CERT.
        /// </summary>
        public static string ResolverPrefijoAmbiente(string? ambiente, bool permitirProd = false)
        {
            string amb = (ambiente ?? "CERT").Trim().ToUpperInvariant();
            switch (amb)
            {
                case "CERT":
                case "CERTIFICACION":
                case "CERTECF":
                    return "/Cert";
                case "DEV":
                case "DESARROLLO":
                    return "/Dev";
                case "PROD":
                case "PRO":
                case "PRODUCTION":
                case "PRODUCCION":
                    // Production is allowed only when the caller passes true.
                    // ValidarPrecondiciones passes its soloValidacionLocal argument here, so only
                    // local-validation calls may resolve to the production prefix.
                    if (permitirProd)
                    {
                        return "/Pro";
                    }
                    throw new InvalidOperationException("SEGURIDAD FISCAL: Simulación DGII Paso 4 está bloqueada en ambiente PRODUCCIÓN (PROD). Solo opera en CERTIFICACIÓN.");
                // Any unrecognized name, such as "QA", silently resolves to the certification
                // prefix instead of failing.
                default:
                    return "/Cert";
            }
        }

        /// <summary>
        /// Joins the base URL and the authentication path with exactly one slash, whatever slashes
        /// either side carries.
        /// </summary>
        public static string ConstruirUrlLogin(string baseUrl)
        {
            var baseTrim = (baseUrl ?? string.Empty).Trim().TrimEnd('/');
            var authTrim = ENDPOINTS.Auth.TrimStart('/');
            return $"{baseTrim}/{authTrim}";
        }

        /// <summary>
        /// Joins base, environment prefix and relative route without repeating the prefix. Example
        /// with prefix "/Cert" and route "api/x": base "B/Cert" gives "B/Cert/api/x", base "B" with
        /// route "Cert/api/x" gives "B/Cert/api/x", and base "B" with route "api/x" also gives
        /// "B/Cert/api/x".
        /// </summary>
        public static string ConstruirUrlEndpoint(string baseUrl, string prefijo, string rutaRelativa)
        {
            string baseTrim = (baseUrl ?? string.Empty).Trim().TrimEnd('/');
            string prefijoTrim = (prefijo ?? string.Empty).Trim('/');
            string rutaRelativaTrim = (rutaRelativa ?? string.Empty).TrimStart('/');

            // An empty prefix, or a base that already ends with it (compared case-insensitively),
            // means the prefix is not added again.
            if (string.IsNullOrEmpty(prefijoTrim) || baseTrim.EndsWith("/" + prefijoTrim, StringComparison.OrdinalIgnoreCase))
            {
                return $"{baseTrim}/{rutaRelativaTrim}";
            }

            // The route may already start with the prefix, in which case it is used as is.
            if (rutaRelativaTrim.StartsWith(prefijoTrim + "/", StringComparison.OrdinalIgnoreCase))
            {
                return $"{baseTrim}/{rutaRelativaTrim}";
            }

            // General case: the prefix is inserted between the base and the route.
            return $"{baseTrim}/{prefijoTrim}/{rutaRelativaTrim}";
        }

        /// <summary>
        /// Lists active companies from the local database. An id of zero or less returns every
        /// active company, and a positive id returns at most that one. Each row also gets its
        /// environment name.
        /// </summary>
        public List<SimEmpresaAutorizadaDto> ObtenerEmpresasAutorizadas(int empresaActualId)
        {
            var lista = new List<SimEmpresaAutorizadaDto>();
            if (_db == null)
            {
                return lista;
            }

            var parametros = new System.Collections.Generic.List<SqlParameter>
            {
                new SqlParameter("@EmpresaActualId", SqlDbType.Int) { Value = empresaActualId }
            };

            // Rows whose EsActivo is NULL count as active because of ISNULL(EsActivo, 1).
            var dt = _db.GetSQL(@"
                SELECT Empresa_Id, RNC, Nombre
                FROM dbo.TEMPRESAS WITH (NOLOCK)
                WHERE ISNULL(EsActivo, 1) = 1
                  AND (@EmpresaActualId <= 0 OR Empresa_Id = @EmpresaActualId)
                ORDER BY Nombre", parametros);

            if (dt == null || dt.Rows.Count == 0)
            {
                if (empresaActualId > 0)
                {
                    return lista;
                }
            }

            if (dt == null) return lista;

            // The environment is looked up separately for each company through ServiciosDGII, so
            // the number of lookups matches the number of rows.
            foreach (DataRow row in dt.Rows)
            {
                int id = Convert.ToInt32(row["Empresa_Id"], CultureInfo.InvariantCulture);
                string rnc = Convert.ToString(row["RNC"])?.Trim() ?? string.Empty;
                string nom = Convert.ToString(row["Nombre"])?.Trim() ?? string.Empty;
                string amb = ServiciosDGII.ObtenerAmbientePorEmpresa(_db, id).ToString();

                lista.Add(new SimEmpresaAutorizadaDto
                {
                    EmpresaId = id,
                    RNC = rnc,
                    Nombre = nom,
                    Ambiente = amb
                });
            }
            return lista;
        }

        /// <summary>
        /// Searches the local product catalog of one company. It returns an empty list for a
        /// non-positive company id or a missing db. Up to the clamped limit of rows is returned,
        /// ordered by short name.
        /// </summary>
        public List<SimProductoCatalogoDto> BuscarProductosCatalogoErp(int empresaId, string filtro = "", int limite = 50)
        {
            var lista = new List<SimProductoCatalogoDto>();
            if (_db == null || empresaId <= 0)
            {
                return lista;
            }

            // The text is wrapped in % wildcards for LIKE. An empty or null filter becomes "%%",
            // which the SQL treats as "no filter" and which returns every active product.
            string filtroSql = "%" + (filtro ?? string.Empty).Trim() + "%";
            // Example: 0 becomes 1, 500 becomes 200, and 50 stays 50. Only this clamped integer is
            // interpolated into the SQL; the company id and the filter go through parameters.
            int limV = Math.Clamp(limite, 1, 200);

            // Codigo falls back from reference number to barcode to the numeric id, and an empty
            // string is treated as missing. A product with no matching category gets an ITBIS rate
            // of 18.
            string sql = $@"
                SELECT TOP ({limV})
                    P.Producto_Id,
                    ISNULL(NULLIF(LTRIM(RTRIM(P.Num_Refencia)), ''), ISNULL(NULLIF(LTRIM(RTRIM(P.Codigo_Barra)), ''), CAST(P.Producto_Id AS VARCHAR(20)))) AS Codigo,
                    ISNULL(NULLIF(LTRIM(RTRIM(P.Descripcion)), ''), P.Nombre_Corto) AS Descripcion,
                    ISNULL(P.Precio_Regular, 0) AS Precio_Regular,
                    ISNULL(P.EsExcentoITBIS, 0) AS EsExcentoITBIS,
                    ISNULL(P.EsServicio, 0) AS EsServicio,
                    ISNULL(C.Tasa_Itbis, 18) AS Tasa_Itbis
                FROM dbo.TCLASIFICADOR_PRODUCTOS P WITH (NOLOCK)
                LEFT JOIN dbo.TCLASIFICADOR_PRODUCTOS_CATEGORIAS C WITH (NOLOCK)
                    ON P.Categoria_Id = C.Categoria_Id AND P.Empresa_Id = C.Empresa_Id
                WHERE P.Empresa_Id = @EmpresaId
                  AND ISNULL(P.EsActivo, 1) = 1
                  AND (@Filtro = '%%' OR P.Nombre_Corto LIKE @Filtro OR P.Descripcion LIKE @Filtro OR P.Num_Refencia LIKE @Filtro OR P.Codigo_Barra LIKE @Filtro)
                ORDER BY P.Nombre_Corto";

            var parametros = new System.Collections.Generic.List<SqlParameter>
            {
                new SqlParameter("@EmpresaId", SqlDbType.Int) { Value = empresaId },
                new SqlParameter("@Filtro", SqlDbType.NVarChar, 200) { Value = filtroSql }
            };

            var dt = _db.GetSQL(sql, parametros);
            if (dt == null) return lista;

            foreach (DataRow row in dt.Rows)
            {
                bool exento = Convert.ToBoolean(row["EsExcentoITBIS"], CultureInfo.InvariantCulture);
                bool esServ = Convert.ToBoolean(row["EsServicio"], CultureInfo.InvariantCulture);
                // An exempt product always reports a rate of 0, whatever its category rate is.
                decimal tasa = exento ? 0m : Convert.ToDecimal(row["Tasa_Itbis"], CultureInfo.InvariantCulture);

                // TipoBienServicio is derived from the service flag, and Unidad is always "UND"
                // because the query has no unit column.
                lista.Add(new SimProductoCatalogoDto
                {
                    ArticuloId = Convert.ToInt32(row["Producto_Id"], CultureInfo.InvariantCulture),
                    Codigo = Convert.ToString(row["Codigo"])?.Trim() ?? string.Empty,
                    Descripcion = Convert.ToString(row["Descripcion"])?.Trim() ?? string.Empty,
                    PrecioVenta = Convert.ToDecimal(row["Precio_Regular"], CultureInfo.InvariantCulture),
                    Exento = exento,
                    TipoBienServicio = esServ ? "SERVICIO" : "BIEN",
                    Unidad = "UND",
                    TasaITBIS = tasa
                });
            }
            return lista;
        }

        /// <summary>
        /// Downloads the import template in the requested format. This counts as a local-only call,
        /// so it is allowed even when the company resolves to production.
        /// </summary>
        public async Task<SimArchivoDescargaDto> DescargarPlantillaAsync(int empresaId, string formato = "XLSX", CancellationToken ct = default)
        {
            ValidarPrecondiciones(empresaId, true, out var baseUrl, out var prefijo);
            string url = ConstruirUrlEndpoint(baseUrl, prefijo, $"api/FacturaFiscal/Simulacion/Plantilla?formato={Uri.EscapeDataString(formato)}");

            return await SendDownloadAsync(HttpMethod.Get, url, empresaId, baseUrl, ct).ConfigureAwait(false);
        }

        /// <summary>
        /// Uploads a case file as multipart form data. It passes false to the precondition check,
        /// so a company whose environment is production is rejected before anything is sent.
        /// </summary>
        public async Task<SimImportacionResultadoDto> ImportarArchivoAsync(int empresaId, string fileName, byte[] fileBytes, string? nombreLote = null, CancellationToken ct = default)
        {
            ValidarPrecondiciones(empresaId, false, out var baseUrl, out var prefijo);
            var ambiente = ObtenerAmbienteEfectivo(empresaId);
            string url = ConstruirUrlEndpoint(baseUrl, prefijo, $"api/FacturaFiscal/Simulacion/Lotes/Importar?empresaId={empresaId}");

            // Form fields: "archivo" holds the raw bytes under the bare file name with any
            // directory stripped, "ambiente" holds the effective environment, and "nombreLote" is
            // included only when it is not blank.
            using var form = new MultipartFormDataContent();
            var content = new ByteArrayContent(fileBytes);
            content.Headers.ContentType = new MediaTypeHeaderValue("application/octet-stream");
            form.Add(content, "archivo", Path.GetFileName(fileName));
            form.Add(new StringContent(ambiente), "ambiente");
            if (!string.IsNullOrWhiteSpace(nombreLote))
            {
                form.Add(new StringContent(nombreLote), "nombreLote");
            }

            return await SendJsonAsync<SimImportacionResultadoDto>(HttpMethod.Post, url, empresaId, baseUrl, form, ct).ConfigureAwait(false);
        }

        /// <summary>
        /// Lists the company's batches. This is a local-only call, so it is permitted in every
        /// environment.
        /// </summary>
        public async Task<List<SimLoteResumenDto>> ListarLotesAsync(int empresaId, CancellationToken ct = default)
        {
            ValidarPrecondiciones(empresaId, true, out var baseUrl, out var prefijo);
            string url = ConstruirUrlEndpoint(baseUrl, prefijo, $"api/FacturaFiscal/Simulacion/Lotes?empresaId={empresaId}");

            return await SendJsonAsync<List<SimLoteResumenDto>>(HttpMethod.Get, url, empresaId, baseUrl, null, ct).ConfigureAwait(false);
        }

        /// <summary>
        /// Reads one batch. The batch id is URL-escaped, so ids containing slashes or spaces stay a
        /// single path segment.
        /// </summary>
        public async Task<SimLoteDetalleDto> ObtenerLoteAsync(int empresaId, string loteId, CancellationToken ct = default)
        {
            ValidarPrecondiciones(empresaId, true, out var baseUrl, out var prefijo);
            string url = ConstruirUrlEndpoint(baseUrl, prefijo, $"api/FacturaFiscal/Simulacion/Lotes/{Uri.EscapeDataString(loteId)}?empresaId={empresaId}");

            return await SendJsonAsync<SimLoteDetalleDto>(HttpMethod.Get, url, empresaId, baseUrl, null, ct).ConfigureAwait(false);
        }

        /// <summary>
        /// Sends an edited case with PUT. The request object is serialized with the shared JSON
        /// options, so property names go out as declared.
        /// </summary>
        public async Task<SimCasoDetalleDto> ActualizarCasoAsync(int empresaId, string loteId, string casoId, SimActualizarCasoRequestDto request, CancellationToken ct = default)
        {
            ValidarPrecondiciones(empresaId, true, out var baseUrl, out var prefijo);
            string url = ConstruirUrlEndpoint(baseUrl, prefijo, $"api/FacturaFiscal/Simulacion/Lotes/{Uri.EscapeDataString(loteId)}/Casos/{Uri.EscapeDataString(casoId)}?empresaId={empresaId}");

            using var content = SerializeJson(request);
            return await SendJsonAsync<SimCasoDetalleDto>(HttpMethod.Put, url, empresaId, baseUrl, content, ct).ConfigureAwait(false);
        }

        /// <summary>
        /// Requests local validation of a batch. A null casosIds is serialized as null and left to
        /// the server to interpret. Local evidence generation and demo data are always requested.
        /// </summary>
        public async Task<SimLoteDetalleDto> ValidarLoteAsync(int empresaId, string loteId, List<string>? casosIds = null, CancellationToken ct = default)
        {
            ValidarPrecondiciones(empresaId, true, out var baseUrl, out var prefijo);
            string url = ConstruirUrlEndpoint(baseUrl, prefijo, $"api/FacturaFiscal/Simulacion/Lotes/{Uri.EscapeDataString(loteId)}/Validar?empresaId={empresaId}");

            var req = new { CasosIds = casosIds, GenerarEvidenciasLocales = true, PermitirDatosDemoLocales = true };
            using var content = SerializeJson(req);
            return await SendJsonAsync<SimLoteDetalleDto>(HttpMethod.Post, url, empresaId, baseUrl, content, ct).ConfigureAwait(false);
        }

        /// <summary>
        /// Runs a batch. The request's SoloValidacionLocal decides whether a production environment
        /// passes the precondition check.
        /// </summary>
        public async Task<SimLoteDetalleDto> EjecutarLoteAsync(int empresaId, string loteId, SimEjecutarLoteRequestDto request, CancellationToken ct = default)
        {
            ValidarPrecondiciones(empresaId, request.SoloValidacionLocal, out var baseUrl, out var prefijo);
            // A second guard that looks at the environment named in the request, not the company's
            // environment. A live run with request.Ambiente "prod" (any case) is refused even if
            // the company resolves to certification.
            if (!request.SoloValidacionLocal && string.Equals(request.Ambiente, "PROD", StringComparison.OrdinalIgnoreCase))
            {
                throw new InvalidOperationException("SEGURIDAD FISCAL: Prohibido ejecutar simulación en vivo contra ambiente PROD.");
            }

            string url = ConstruirUrlEndpoint(baseUrl, prefijo, $"api/FacturaFiscal/Simulacion/Lotes/{Uri.EscapeDataString(loteId)}/Ejecutar?empresaId={empresaId}");
            using var content = SerializeJson(request);
            return await SendJsonAsync<SimLoteDetalleDto>(HttpMethod.Post, url, empresaId, baseUrl, content, ct).ConfigureAwait(false);
        }

        /// <summary>
        /// Resumes a batch under the same precondition rule as EjecutarLoteAsync, without the extra
        /// check on request.Ambiente.
        /// </summary>
        public async Task<SimLoteDetalleDto> ReanudarLoteAsync(int empresaId, string loteId, SimReanudarLoteRequestDto request, CancellationToken ct = default)
        {
            ValidarPrecondiciones(empresaId, request.SoloValidacionLocal, out var baseUrl, out var prefijo);
            string url = ConstruirUrlEndpoint(baseUrl, prefijo, $"api/FacturaFiscal/Simulacion/Lotes/{Uri.EscapeDataString(loteId)}/Reanudar?empresaId={empresaId}");
            using var content = SerializeJson(request);
            return await SendJsonAsync<SimLoteDetalleDto>(HttpMethod.Post, url, empresaId, baseUrl, content, ct).ConfigureAwait(false);
        }

        /// <summary>
        /// Queries a case's status remotely. It is not local-only, so production is blocked. The
        /// POST carries an empty JSON object as its body.
        /// </summary>
        public async Task<SimCasoDetalleDto> ConsultarEstadoCasoAsync(int empresaId, string loteId, string casoId, CancellationToken ct = default)
        {
            ValidarPrecondiciones(empresaId, false, out var baseUrl, out var prefijo);
            string url = ConstruirUrlEndpoint(baseUrl, prefijo, $"api/FacturaFiscal/Simulacion/Lotes/{Uri.EscapeDataString(loteId)}/Casos/{Uri.EscapeDataString(casoId)}/ConsultarEstado?empresaId={empresaId}");
            
            using var content = new StringContent("{}", Encoding.UTF8, "application/json");
            return await SendJsonAsync<SimCasoDetalleDto>(HttpMethod.Post, url, empresaId, baseUrl, content, ct).ConfigureAwait(false);
        }

        /// <summary>
        /// Records a manual portal confirmation for a case. It is treated as local-only and is
        /// allowed in production.
        /// </summary>
        public async Task<SimCasoDetalleDto> ConfirmarPortalCasoAsync(int empresaId, string loteId, string casoId, SimConfirmarPortalRequestDto request, CancellationToken ct = default)
        {
            ValidarPrecondiciones(empresaId, true, out var baseUrl, out var prefijo);
            string url = ConstruirUrlEndpoint(baseUrl, prefijo, $"api/FacturaFiscal/Simulacion/Lotes/{Uri.EscapeDataString(loteId)}/Casos/{Uri.EscapeDataString(casoId)}/ConfirmarPortal?empresaId={empresaId}");
            
            using var content = SerializeJson(request);
            return await SendJsonAsync<SimCasoDetalleDto>(HttpMethod.Post, url, empresaId, baseUrl, content, ct).ConfigureAwait(false);
        }

        /// <summary>
        /// Downloads one evidence file for a case. The evidence type is URL-escaped into its own
        /// path segment.
        /// </summary>
        public async Task<SimArchivoDescargaDto> DescargarEvidenciaAsync(int empresaId, string loteId, string casoId, string tipoEvidencia, CancellationToken ct = default)
        {
            ValidarPrecondiciones(empresaId, true, out var baseUrl, out var prefijo);
            string url = ConstruirUrlEndpoint(baseUrl, prefijo, $"api/FacturaFiscal/Simulacion/Lotes/{Uri.EscapeDataString(loteId)}/Casos/{Uri.EscapeDataString(casoId)}/Evidencias/{Uri.EscapeDataString(tipoEvidencia)}?empresaId={empresaId}");

            return await SendDownloadAsync(HttpMethod.Get, url, empresaId, baseUrl, ct).ConfigureAwait(false);
        }

        /// <summary>
        /// Downloads all evidence for a batch as a single archive through the same download path as
        /// the other files.
        /// </summary>
        public async Task<SimArchivoDescargaDto> ExportarEvidenciasZipAsync(int empresaId, string loteId, CancellationToken ct = default)
        {
            ValidarPrecondiciones(empresaId, true, out var baseUrl, out var prefijo);
            string url = ConstruirUrlEndpoint(baseUrl, prefijo, $"api/FacturaFiscal/Simulacion/Lotes/{Uri.EscapeDataString(loteId)}/EvidenciasZip?empresaId={empresaId}");

            return await SendDownloadAsync(HttpMethod.Get, url, empresaId, baseUrl, ct).ConfigureAwait(false);
        }

        /// <summary>
        /// Downloads a batch report. The format defaults to XLSX and is escaped because it goes
        /// into the query string.
        /// </summary>
        public async Task<SimArchivoDescargaDto> ExportarReporteAsync(int empresaId, string loteId, string formato = "XLSX", CancellationToken ct = default)
        {
            ValidarPrecondiciones(empresaId, true, out var baseUrl, out var prefijo);
            string url = ConstruirUrlEndpoint(baseUrl, prefijo, $"api/FacturaFiscal/Simulacion/Lotes/{Uri.EscapeDataString(loteId)}/Reporte?formato={Uri.EscapeDataString(formato)}&empresaId={empresaId}");

            return await SendDownloadAsync(HttpMethod.Get, url, empresaId, baseUrl, ct).ConfigureAwait(false);
        }

        /// <summary>
        /// Reads the configured document sequences for the company.
        /// </summary>
        public async Task<List<SimSecuenciaDto>> ObtenerSecuenciasAsync(int empresaId, CancellationToken ct = default)
        {
            ValidarPrecondiciones(empresaId, true, out var baseUrl, out var prefijo);
            string url = ConstruirUrlEndpoint(baseUrl, prefijo, $"api/FacturaFiscal/Simulacion/Secuencias?empresaId={empresaId}");
            
            return await SendJsonAsync<List<SimSecuenciaDto>>(HttpMethod.Get, url, empresaId, baseUrl, null, ct).ConfigureAwait(false);
        }

        /// <summary>
        /// Updates a sequence with PUT. The query string always sets ambiente=CERT, whatever the
        /// company's environment. The non-local flag still blocks production companies.
        /// </summary>
        public async Task<SimSecuenciaDto> ConfigurarSecuenciaAsync(int empresaId, SimConfigurarSecuenciaDto dto, CancellationToken ct = default)
        {
            ValidarPrecondiciones(empresaId, false, out var baseUrl, out var prefijo);
            string url = ConstruirUrlEndpoint(baseUrl, prefijo, $"api/FacturaFiscal/Simulacion/Secuencias?empresaId={empresaId}&ambiente=CERT");
            
            using var content = SerializeJson(dto);
            return await SendJsonAsync<SimSecuenciaDto>(HttpMethod.Put, url, empresaId, baseUrl, content, ct).ConfigureAwait(false);
        }

        /// <summary>
        /// Asks the integrations API whether the local company is linked to the remote side. It
        /// builds its own request instead of using SendJsonAsync.
        /// </summary>
        public async Task<SimEstadoVinculacionDto> ObtenerEstadoVinculacionAsync(int empresaLocalId, string? entorno = null, CancellationToken ct = default)
        {
            if (empresaLocalId <= 0)
            {
                throw new InvalidOperationException("Debe indicar una empresa local válida (EmpresaId > 0).");
            }

            // ValidarPrecondiciones is not called, so the simulation feature flag is not checked
            // and no environment prefix is added to the URL.
            var baseUrl = ResolverBaseUrl(empresaLocalId);
            var codigoOrigen = _sistemaOrigenOverride ?? ObtenerCodigoSistemaOrigen(_db, empresaLocalId);
            var entornoQs = string.IsNullOrWhiteSpace(entorno) ? string.Empty : $"?entorno={Uri.EscapeDataString(entorno.Trim().ToUpperInvariant())}";
            // The optional environment is trimmed, upper-cased and escaped before it is added to
            // the query string. A blank value adds no query string at all.
            var url = $"{baseUrl}/api/integraciones/empresas/{Uri.EscapeDataString(empresaLocalId.ToString(CultureInfo.InvariantCulture))}/estado{entornoQs}";

            var bearerToken = await ObtenerTokenAsync(empresaLocalId, baseUrl, ct).ConfigureAwait(false);
            using var req = new HttpRequestMessage(HttpMethod.Get, url);
            req.Headers.Authorization = new AuthenticationHeaderValue("Bearer", bearerToken);
            // The origin-system header is always sent here, whatever the linkage flag says, and
            // the company id travels in the URL path.
            req.Headers.TryAddWithoutValidation("X-Sistema-Origen", codigoOrigen);

            using var resp = await _httpClient.SendAsync(req, ct).ConfigureAwait(false);
            var raw = await resp.Content.ReadAsStringAsync(ct).ConfigureAwait(false);
            if (!resp.IsSuccessStatusCode)
            {
                throw new InvalidOperationException(ExtraerMensajeErrorHttp(resp.StatusCode, raw));
            }

            // An empty or non-JSON body makes Parse throw. A body wrapped in a "content" property
            // (matched case-insensitively) is unwrapped first.
            using var doc = JsonDocument.Parse(raw);
            if (TryGetPropertyIgnoreCase(doc.RootElement, "content", out var contentEl))
            {
                var dtoContent = JsonSerializer.Deserialize<SimEstadoVinculacionDto>(contentEl.GetRawText(), JsonOptions);
                if (dtoContent != null)
                {
                    return dtoContent;
                }
            }

            // If the wrapper is absent, or its value deserializes to null, the whole body is read
            // as the DTO instead.
            var dto = JsonSerializer.Deserialize<SimEstadoVinculacionDto>(raw, JsonOptions);
            // Only a body that is literally JSON null reaches this branch. It produces a "not
            // linked" status that cannot operate.
            if (dto == null)
            {
                dto = new SimEstadoVinculacionDto
                {
                    SistemaOrigenCodigo = codigoOrigen,
                    EmpresaExternaId = empresaLocalId.ToString(CultureInfo.InvariantCulture),
                    Estado = "NoVinculada",
                    PuedeOperar = false,
                    Mensaje = "Respuesta vacía desde el servicio de estado de vinculación."
                };
            }

            return dto;
        }

        // -----------------------------------------------------------------
        // PRIVADOS
        // -----------------------------------------------------------------

        private void ValidarPrecondiciones(int empresaId, bool soloValidacionLocal, out string baseUrl, out string prefijo)
        {
            // Shared gate for the simulation operations. It checks the company id, then the
            // feature flag, then resolves the prefix (which may throw for production) and the base
            // URL, in that order, so an invalid id fails before any configuration is read.
            if (empresaId <= 0)
            {
                throw new InvalidOperationException("Debe seleccionar una empresa válida (EmpresaId > 0).");
            }

            // The constructor's flag override replaces the database switch entirely when it is
            // set, including when it is set to false.
            if (!((_featureFlagOverride ?? EstaHabilitadaSimulacionImportada(_db, empresaId))))
            {
                throw new InvalidOperationException("El flujo de Simulación DGII Paso 4 (DGII_SIMULACION_IMPORTADA) se encuentra desactivado para esta empresa.");
            }

            var ambiente = ObtenerAmbienteEfectivo(empresaId);
            // Passing soloValidacionLocal as permitirProd is what lets local-only operations
            // through in production while remote ones throw.
            prefijo = ResolverPrefijoAmbiente(ambiente, soloValidacionLocal);
            baseUrl = ResolverBaseUrl(empresaId);
        }

        /// <summary>
        /// Precedence: the constructor override, then the company's configured environment, then
        /// CERT when there is no db.
        /// </summary>
        private string ObtenerAmbienteEfectivo(int empresaId)
        {
            if (!string.IsNullOrWhiteSpace(_ambienteOverride))
            {
                return _ambienteOverride!;
            }
            if (_db != null)
            {
                return ServiciosDGII.ObtenerAmbientePorEmpresa(_db, empresaId).ToString();
            }
            return "CERT";
        }

        /// <summary>
        /// The override is already trimmed in the constructor. The configured value is trimmed here
        /// on every call, so a change in configuration takes effect without a new instance.
        /// </summary>
        private string ResolverBaseUrl(int empresaId)
        {
            if (!string.IsNullOrWhiteSpace(_baseUrlOverride))
            {
                return _baseUrlOverride!;
            }
            var url = _db?.GetValorVariableAsString("DGII_API_URL", "https://localhost:7246", empresaId) ?? "https://localhost:7246";
            return url.Trim().TrimEnd('/');
        }

        /// <summary>
        /// Returns a bearer token for the company. A fixed override skips login entirely. Otherwise
        /// a cached token is reused, or one login is done under the semaphore and its result
        /// cached.
        /// </summary>
        private async Task<string> ObtenerTokenAsync(int empresaId, string baseUrl, CancellationToken ct)
        {
            if (!string.IsNullOrWhiteSpace(_bearerTokenOverride))
            {
                return _bearerTokenOverride!;
            }

            // 1. Verificar si ya existe un token en caché y no ha expirado
            if (_tokenCache.TryGetValue(empresaId, out var cached) && DateTime.UtcNow < cached.expiry.AddMinutes(-5))
            {
                // A cached token is reused only while now is more than five minutes before its
                // expiry. Since expiry is set to login plus one hour, a token is refreshed after
                // about 55 minutes.
                return cached.token;
            }

            // 2. Bloquear login concurrente
            await _authLock.WaitAsync(ct).ConfigureAwait(false);
            // Double-checked: callers that waited on the semaphore while another thread logged in
            // for the same company find a fresh token and skip a second login.
            try
            {
                // Re-chequear el caché dentro del bloqueo por si otro hilo ya completó el login
                if (_tokenCache.TryGetValue(empresaId, out cached) && DateTime.UtcNow < cached.expiry.AddMinutes(-5))
                {
                    return cached.token;
                }

                // Without a db there are no stored credentials, and the token override was already
                // found blank above.
                if (_db == null)
                {
                    throw new InvalidOperationException("No existe conexión DataDB ni token Bearer configurado para autenticar.");
                }

                // Reads the company's stored user and password. When either is missing, the out
                // flags say which one, and the error message is built from those flags.
                bool ok = ServiciosDGII.VerificarCredencialesConfiguradas(
                    _db,
                    out bool faltaUser,
                    out bool faltaPass,
                    out string uservar,
                    out string passvar,
                    empresaId);

                if (!ok)
                {
                    throw new InvalidOperationException(ServiciosDGII.FormatearMensajeCredencialesPendientes(
                        faltaUser,
                        faltaPass));
                }

                // The login URL has no environment prefix, unlike the simulation endpoints.
                string loginUrl = ConstruirUrlLogin(baseUrl);
                using var req = new HttpRequestMessage(HttpMethod.Post, loginUrl);
                // The login always uses the plain company header, even when linkage headers are
                // enabled for later calls.
                req.Headers.TryAddWithoutValidation("X-Empresa-Id", empresaId.ToString(CultureInfo.InvariantCulture));
                var loginReq = new
                {
                    Email = uservar,
                    Password = passvar
                };
                // Sends the credentials as a JSON body with Email and Password properties.
                req.Content = SerializeJson(loginReq);

                using var resp = await _httpClient.SendAsync(req, ct).ConfigureAwait(false);
                var raw = await resp.Content.ReadAsStringAsync(ct).ConfigureAwait(false);
                if (!resp.IsSuccessStatusCode)
                {
                    // The response body is not included in this message, only the status code and
                    // the company id.
                    throw new InvalidOperationException($"Error autenticando contra JCSOFTERPWeb (HTTP {(int)resp.StatusCode}). Verifique credenciales de empresa {empresaId}.");
                }

                using var doc = JsonDocument.Parse(raw);
                // A successful login must return some JSON. TryExtractToken accepts several
                // response shapes, and a missing or blank token is an error.
                var token = TryExtractToken(doc.RootElement);
                if (string.IsNullOrWhiteSpace(token))
                {
                    throw new InvalidOperationException("La API de autenticación no devolvió un AccessToken válido.");
                }

                // The token is stored with an assumed one-hour lifetime; any expiry sent by the
                // server is not read.
                _tokenCache[empresaId] = (token, DateTime.UtcNow.AddHours(1));
                return token;
            }
            finally
            {
                // Released in finally so that a failed login or a cancellation does not leave
                // later callers waiting on the semaphore.
                _authLock.Release();
            }
        }

        /// <summary>
        /// Picks the tenant headers for simulation calls: either the origin-system code with the
        /// local company id, or a single company-id header.
        /// </summary>
        private void AplicarHeadersTenantOVinculacion(HttpRequestMessage req, int empresaLocalId)
        {
            // The constructor override wins over the company's linkage switch.
            var usoVinculacion = _usarVinculacionOverride ?? EstaHabilitadaVinculacionEmpresa(_db, empresaLocalId);
            if (usoVinculacion)
            {
                var codigoOrigen = _sistemaOrigenOverride ?? ObtenerCodigoSistemaOrigen(_db, empresaLocalId);
                req.Headers.TryAddWithoutValidation("X-Sistema-Origen", codigoOrigen);
                req.Headers.TryAddWithoutValidation("X-Empresa-Origen-Id", empresaLocalId.ToString(CultureInfo.InvariantCulture));
            }
            else
            {
                // Fallback al header antiguo
                req.Headers.TryAddWithoutValidation("X-Empresa-Id", empresaLocalId.ToString(CultureInfo.InvariantCulture));
            }
        }

        /// <summary>
        /// Sends an authenticated request and deserializes the JSON response into T. Non-success
        /// statuses and null results both raise InvalidOperationException.
        /// </summary>
        private async Task<T> SendJsonAsync<T>(
            HttpMethod method,
            string url,
            int empresaId,
            string baseUrl,
            HttpContent? body,
            CancellationToken ct)
        {
            var bearerToken = await ObtenerTokenAsync(empresaId, baseUrl, ct).ConfigureAwait(false);

            // The request takes the caller's body. Disposing the request also disposes that
            // content, and the callers' own using declarations dispose it once more.
            using var req = new HttpRequestMessage(method, url)
            {
                Content = body
            };
            req.Headers.Authorization = new AuthenticationHeaderValue("Bearer", bearerToken);
            // Tenant headers are added after Authorization and evaluated on every call, so a
            // change in configuration applies to the next request.
            AplicarHeadersTenantOVinculacion(req, empresaId);

            using var resp = await _httpClient.SendAsync(req, ct).ConfigureAwait(false);
            var raw = await resp.Content.ReadAsStringAsync(ct).ConfigureAwait(false);

            // The error message prefers a "mensaje" or "message" field from the body; see
            // ExtraerMensajeErrorHttp.
            if (!resp.IsSuccessStatusCode)
            {
                throw new InvalidOperationException(ExtraerMensajeErrorHttp(resp.StatusCode, raw));
            }

            // Property matching is case-insensitive. A body that is literally null yields null and
            // triggers the exception below, and malformed JSON makes Deserialize throw
            // JsonException.
            var result = JsonSerializer.Deserialize<T>(raw, JsonOptions);
            if (result == null)
            {
                throw new InvalidOperationException("Respuesta JSON vacía o incompatible desde JCSOFTERPWeb.");
            }

            return result;
        }

        /// <summary>
        /// Same authentication and headers as SendJsonAsync, but the body is returned as raw bytes
        /// with a file name and media type.
        /// </summary>
        private async Task<SimArchivoDescargaDto> SendDownloadAsync(
            HttpMethod method,
            string url,
            int empresaId,
            string baseUrl,
            CancellationToken ct)
        {
            var bearerToken = await ObtenerTokenAsync(empresaId, baseUrl, ct).ConfigureAwait(false);

            using var req = new HttpRequestMessage(method, url);
            req.Headers.Authorization = new AuthenticationHeaderValue("Bearer", bearerToken);
            AplicarHeadersTenantOVinculacion(req, empresaId);

            using var resp = await _httpClient.SendAsync(req, ct).ConfigureAwait(false);
            // The body is read as text only on failure, to build the error message.
            if (!resp.IsSuccessStatusCode)
            {
                var raw = await resp.Content.ReadAsStringAsync(ct).ConfigureAwait(false);
                throw new InvalidOperationException(ExtraerMensajeErrorHttp(resp.StatusCode, raw));
            }

            var bytes = await resp.Content.ReadAsByteArrayAsync(ct).ConfigureAwait(false);
            // The RFC 5987 encoded name (filename*) is preferred. Otherwise the plain filename is
            // used with its surrounding quotes removed.
            var fileNameStar = resp.Content.Headers.ContentDisposition?.FileNameStar;
            var fileName = fileNameStar ?? resp.Content.Headers.ContentDisposition?.FileName?.Trim('"');
            var contentType = resp.Content.Headers.ContentType?.MediaType ?? "application/octet-stream";

            return new SimArchivoDescargaDto
            {
                FileName = string.IsNullOrWhiteSpace(fileName) ? "evidencia_dgii.bin" : fileName!,
                ContentType = contentType,
                Content = bytes
            };
        }

        /// <summary>
        /// Serializes with the shared options, which set no naming policy, so C# property names go
        /// out unchanged (for example CasosIds).
        /// </summary>
        private static StringContent SerializeJson(object payload)
        {
            string json = JsonSerializer.Serialize(payload, JsonOptions);
            return new StringContent(json, Encoding.UTF8, "application/json");
        }

        /// <summary>
        /// Looks for the token in a fixed order: content.data.accessToken, content.data.token,
        /// content.token, data.accessToken, data.token, then accessToken and token at the root. The
        /// first one found is returned, even when its value is blank.
        /// </summary>
        private static string? TryExtractToken(JsonElement root)
        {
            if (TryGetPropertyIgnoreCase(root, "content", out var content))
            {
                if (TryGetPropertyIgnoreCase(content, "data", out var data))
                {
                    if (TryGetPropertyIgnoreCase(data, "accessToken", out var atData)) return atData.GetString();
                    if (TryGetPropertyIgnoreCase(data, "token", out var tData)) return tData.GetString();
                }
                if (TryGetPropertyIgnoreCase(content, "token", out var tContent)) return tContent.GetString();
            }

            if (TryGetPropertyIgnoreCase(root, "data", out var dataRoot))
            {
                if (TryGetPropertyIgnoreCase(dataRoot, "accessToken", out var atDataRoot)) return atDataRoot.GetString();
                if (TryGetPropertyIgnoreCase(dataRoot, "token", out var tDataRoot)) return tDataRoot.GetString();
            }

            if (TryGetPropertyIgnoreCase(root, "accessToken", out var atTop)) return atTop.GetString();
            if (TryGetPropertyIgnoreCase(root, "token", out var tTop)) return tTop.GetString();

            return null;
        }

        /// <summary>
        /// Property lookup that ignores case. Any element that is not an object simply reports not
        /// found.
        /// </summary>
        private static bool TryGetPropertyIgnoreCase(JsonElement element, string propertyName, out JsonElement value)
        {
            if (element.ValueKind == JsonValueKind.Object)
            {
                // An exact-case match is tried first, and only then does the loop scan every
                // property.
                if (element.TryGetProperty(propertyName, out value))
                {
                    return true;
                }
                // With several names that differ only in case, the first one in document order
                // wins.
                foreach (var prop in element.EnumerateObject())
                {
                    if (string.Equals(prop.Name, propertyName, StringComparison.OrdinalIgnoreCase))
                    {
                        value = prop.Value;
                        return true;
                    }
                }
            }
            value = default;
            return false;
        }

        /// <summary>
        /// Turns a failed response into a readable message. Unlike the helper above, "mensaje" and
        /// then "message" are matched with exact case.
        /// </summary>
        private static string ExtraerMensajeErrorHttp(System.Net.HttpStatusCode status, string rawBody)
        {
            if (!string.IsNullOrWhiteSpace(rawBody))
            {
                try
                {
                    using var doc = JsonDocument.Parse(rawBody);
                    var root = doc.RootElement;
                    // Example: status 400 with body {"mensaje":"RNC inválido"} gives "HTTP 400:
                    // RNC inválido". A body that is not an object, or not JSON at all, throws
                    // inside the try and falls through.
                    if (root.TryGetProperty("mensaje", out var m1)) return $"HTTP {(int)status}: {m1.GetString()}";
                    if (root.TryGetProperty("message", out var m2)) return $"HTTP {(int)status}: {m2.GetString()}";
                }
                catch { }
            }
            // The fallback message carries the status code and the raw body, which may be empty.
            return $"Error invocando Simulación DGII (HTTP {(int)status}). {(string.IsNullOrWhiteSpace(rawBody) ? string.Empty : rawBody)}";
        }

        /// <summary>
        /// Disposes the HttpClient only when this instance created it. The semaphore is always
        /// disposed, so the instance must not be used afterwards.
        /// </summary>
        public void Dispose()
        {
            if (_ownsHttpClient)
            {
                _httpClient.Dispose();
            }
            _authLock.Dispose();
        }

        /// <summary>
        /// One options instance shared by serialization and deserialization. Case-insensitive names
        /// let responses in camelCase fill PascalCase DTOs.
        /// </summary>
        private static readonly JsonSerializerOptions JsonOptions = new JsonSerializerOptions
        {
            PropertyNameCaseInsensitive = true
        };
    }
}
