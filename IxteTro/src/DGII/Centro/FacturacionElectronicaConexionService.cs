/*
 * Builds a display map of the remote e-invoicing endpoints, runs a connectivity and authentication
 * diagnosis against the remote integration service, and keeps non-sensitive metadata about each
 * company's digital certificate. ProbarConexionAsync checks permission, then validates the URL and
 * credentials, logs in to get a bearer token, and queries the company's link status. Every exit
 * point stamps latency and writes one audit event. A successful status response is parsed into the
 * diagnosis and, when it states certificate availability, copied into the
 * TECF_CERTIFICADO_METADATA row. ObtenerEstadoCertificado merges that row with an optional recent
 * diagnosis, then lets EvaluarVigenciaYAlertas classify the expiry against day thresholds
 * normalized by ParsearUmbrales. GuardarMetadataCertificado upserts the same row, stores the
 * thresholds as a company variable and audits the change.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.Globalization;
using System.Linq;
using System.Text.Json;
using System.Threading;
using System.Threading.Tasks;
using VelreFenDAL;
using VelreFenDAL.Interfaces;
using IxteTro.DGII;
using IxteTro.DGII.Enums;
using IxteTro.DGII.Simulacion;

namespace IxteTro.DGII.Centro
{
    /// <summary>
    /// Holds no per-company state; database handles, authorization contexts and configuration come
    /// in as arguments on each call.
    /// </summary>
    public static class FacturacionElectronicaConexionService
    {
        /// <summary>
        /// Returns one informational entry per endpoint, eight in all, and contacts none of them. A
        /// null configuration yields an empty list rather than an exception.
        /// </summary>
        public static List<EndpointDGIIDto> ConstruirMapaEndpoints(ConfiguracionGeneralECFDto cfg)
        {
            if (cfg == null) return new List<EndpointDGIIDto>();

            // Any Ambiente other than exactly "DEV" or "PROD" selects the certification prefix, so
            // null, "CERT" or a lowercase "prod" all map to "/Cert".
            var prefijo = cfg.Ambiente switch
            {
                "DEV" => "/Dev",
                "PROD" => "/Pro",
                _ => "/Cert"
            };

            // Trailing slashes are trimmed before routes are appended. A blank ApiUrl falls back
            // to a localhost address for display only, whereas ProbarConexionAsync rejects the
            // same blank value.
            string baseUrl = string.IsNullOrWhiteSpace(cfg.ApiUrl) ? "https://localhost:7246" : cfg.ApiUrl.TrimEnd('/');
            // The BackOffice URL defaults to the API base when it is not configured.
            string backOfficeUrl = string.IsNullOrWhiteSpace(cfg.BackOfficeUrl) ? baseUrl : cfg.BackOfficeUrl.TrimEnd('/');

            // Origen reports the Alcance of the matching configuration parameter, defaulting to
            // "TSISTEMA_VARIABLES". The BackOffice entry inherits the API origin when its own
            // parameter is absent.
            var origenApi = cfg.Parametros.FirstOrDefault(p => p.Variable == "DGII_API_URL")?.Alcance ?? "TSISTEMA_VARIABLES";
            var origenBo = cfg.Parametros.FirstOrDefault(p => p.Variable == "DGII_BACKOFFICE_URL")?.Alcance ?? origenApi;

            // Only the environment-specific entries go through this helper and its prefix. The
            // authentication, link-status and BackOffice entries are built by plain concatenation.
            string Combine(string ruta) => ServiciosSimulacionDGII.ConstruirUrlEndpoint(baseUrl, prefijo, ruta);

            return new List<EndpointDGIIDto>
            {
                new EndpointDGIIDto
                {
                    // This entry is marked "COMUN" and built without the environment prefix. That
                    // matches ProbarConexionAsync, which also builds the login URL from ApiUrl
                    // alone.
                    Servicio = "Autenticación JWT (JCSOFTERPWeb)",
                    Ambiente = "COMUN",
                    UrlEfectiva = baseUrl + ENDPOINTS.Auth,
                    Origen = origenApi,
                    Proposito = "Emisión de token Bearer de sesión fiscal"
                },
                new EndpointDGIIDto
                {
                    Servicio = "Recepción y Firma e-CF",
                    Ambiente = cfg.Ambiente,
                    UrlEfectiva = Combine(ENDPOINTS.Emitir),
                    Origen = origenApi,
                    Proposito = "Firma XMLDSig y envío de e-CF a DGII vía JCSOFTERPWeb"
                },
                new EndpointDGIIDto
                {
                    Servicio = "Validación Local XSD",
                    Ambiente = cfg.Ambiente,
                    UrlEfectiva = Combine(ENDPOINTS.ValidarLocal),
                    Origen = origenApi,
                    Proposito = "Validación estructural XML/XSD sin transmisión a DGII"
                },
                new EndpointDGIIDto
                {
                    Servicio = "Consulta Estado / TrackId",
                    Ambiente = cfg.Ambiente,
                    UrlEfectiva = Combine(ENDPOINTS.ConsultaEstado),
                    Origen = origenApi,
                    Proposito = "Consulta de resultado de envío por TrackId"
                },
                new EndpointDGIIDto
                {
                    Servicio = "Evidencias XML Inmutables",
                    Ambiente = cfg.Ambiente,
                    UrlEfectiva = Combine(ENDPOINTS.EvidenciasPorEncf),
                    Origen = origenApi,
                    Proposito = "Descarga de XML firmado, RFCE y respuesta DGII"
                },
                new EndpointDGIIDto
                {
                    Servicio = "Aprobación Comercial (ACECF)",
                    Ambiente = cfg.Ambiente,
                    UrlEfectiva = Combine(ENDPOINTS.EnviarAprobacionComercial),
                    Origen = origenApi,
                    Proposito = "Recepción/envío de aprobaciones comerciales"
                },
                new EndpointDGIIDto
                {
                    Servicio = "Estado Vinculación Multi-ERP",
                    Ambiente = cfg.Ambiente,
                    UrlEfectiva = $"{baseUrl}/api/integraciones/empresas/{cfg.EmpresaId}/estado",
                    Origen = origenApi,
                    Proposito = "Verificación de enlace de empresa y vigencia de certificado"
                },
                new EndpointDGIIDto
                {
                    Servicio = "BackOffice Certificados y Vínculos",
                    Ambiente = "WEB",
                    UrlEfectiva = $"{backOfficeUrl}/Integraciones/VinculacionEmpresas",
                    Origen = origenBo,
                    Proposito = "Administración web segura de certificados .pfx y vinculación"
                }
            };
        }

        /// <summary>
        /// Network and configuration problems come back as a filled diagnosis, while a null db or
        /// ctx throws. The stages run in order and stop at the first failure: URL shape,
        /// credentials, login, then status query. Every return path sets LatenciaMs and
        /// MensajeDetalle and writes one audit row whose result is ERROR, PENDIENTE, ADVERTENCIA or
        /// EXITO.
        /// </summary>
        public static async Task<DiagnosticoConexionDGIIDto> ProbarConexionAsync(
            IDataBD db, 
            ContextoAutorizacionECF ctx, 
            IFacturacionElectronicaHttpProbe? probe = null, 
            CancellationToken ct = default)
        {
            if (db == null) throw new ArgumentNullException(nameof(db));
            if (ctx == null) throw new ArgumentNullException(nameof(ctx));

            // Permission is checked before any configuration or credential is read.
            FacturacionElectronicaAutorizacionBLL.ExigirPermiso(db, ctx, "ECF_DIAGNOSTICO_EJECUTAR");

            // Without an injected probe the default implementation is used, which lets callers
            // substitute their own HTTP behaviour.
            probe ??= new DefaultFacturacionElectronicaHttpProbe();

            var cfg = FacturacionElectronicaConfigService.ObtenerConfiguracionGeneral(db, ctx.EmpresaId);
            var resumenEmp = FacturacionElectronicaConfigService.ObtenerResumenEmpresa(db, ctx.EmpresaId);

            // The timer starts before validation. LatenciaMs on early exits therefore measures
            // only the local checks, and on full runs it includes both the login and the status
            // call.
            var sw = Stopwatch.StartNew();
            var diag = new DiagnosticoConexionDGIIDto
            {
                EmpresaId = ctx.EmpresaId,
                Ambiente = cfg.Ambiente,
                BaseUrl = cfg.ApiUrl,
                FechaPrueba = DateTime.Now
            };

            bool urlOk = Uri.TryCreate(cfg.ApiUrl, UriKind.Absolute, out var uriBase) && (uriBase.Scheme == Uri.UriSchemeHttp || uriBase.Scheme == Uri.UriSchemeHttps);
            // Credentials are resolved even when the URL is invalid, so ConfiguracionValida
            // reflects both checks. The URL failure is still the one reported first.
            bool credsOk = VerificarCredenciales(db, ctx.EmpresaId, out bool faltaUsr, out bool faltaPwd, out var apiUser, out var apiPass);
            diag.ConfiguracionValida = urlOk && credsOk;

            if (!urlOk)
            {
                sw.Stop();
                diag.LatenciaMs = sw.ElapsedMilliseconds;
                diag.MensajeDetalle = "DGII_API_URL no es válida. Configure una URL HTTP/HTTPS absoluta.";
                RegistrarAuditoriaDiagnostico(db, ctx, diag, "ERROR");
                return diag;
            }

            // Missing user or password gives PENDIENTE rather than ERROR. The two flags let the
            // message name which of the two is missing.
            if (!credsOk)
            {
                sw.Stop();
                diag.LatenciaMs = sw.ElapsedMilliseconds;
                diag.MensajeDetalle = ServiciosDGII.FormatearMensajeCredencialesPendientes(faltaUsr, faltaPwd);
                RegistrarAuditoriaDiagnostico(db, ctx, diag, "PENDIENTE");
                return diag;
            }

            // 1. Realizar login JWT contra JCSOFTERPWeb
            string urlLogin = ServiciosSimulacionDGII.ConstruirUrlLogin(cfg.ApiUrl);
            // Credentials travel in the login body. The company id goes in a header formatted with
            // the invariant culture.
            var loginPayload = new { Email = apiUser, Password = apiPass };
            var headersLogin = new Dictionary<string, string>
            {
                ["X-Empresa-Id"] = ctx.EmpresaId.ToString(CultureInfo.InvariantCulture)
            };

            // Login carries no bearer token. The request is bounded by cfg.TimeoutMs and the
            // caller's cancellation token.
            var loginRes = await probe.PostJsonAsync(urlLogin, loginPayload, bearerToken: null, headersLogin, cfg.TimeoutMs, ct).ConfigureAwait(false);
            // Alcanzable false means no HTTP response arrived at all, so all four flags are set
            // false and the probe's error text is shown.
            if (!loginRes.Alcanzable)
            {
                sw.Stop();
                diag.LatenciaMs = sw.ElapsedMilliseconds;
                diag.RedDisponible = false;
                diag.AccesoServicioOk = false;
                diag.AutenticacionOk = false;
                diag.RespuestaServicioOk = false;
                diag.MensajeDetalle = $"Red o servicio inaccesible en '{cfg.ApiUrl}': {loginRes.Error}";
                RegistrarAuditoriaDiagnostico(db, ctx, diag, "ERROR");
                return diag;
            }

            diag.RedDisponible = true;
            // Any status from 1 to 499 counts as the service being reached. For example, a 401
            // makes AccesoServicioOk true while the next check still fails authentication, and a
            // 503 makes it false.
            diag.AccesoServicioOk = loginRes.HttpStatus > 0 && loginRes.HttpStatus < 500;

            // The token lookup tolerates several response shapes. A blank or unparsable body
            // yields null.
            string token = ExtraerTokenDeRespuesta(loginRes.Body);
            // Login succeeds only with a 2xx status and a non-blank token. A 200 whose body lacks
            // a token is still an authentication failure.
            if (loginRes.HttpStatus < 200 || loginRes.HttpStatus >= 300 || string.IsNullOrWhiteSpace(token))
            {
                sw.Stop();
                diag.LatenciaMs = sw.ElapsedMilliseconds;
                diag.AutenticacionOk = false;
                diag.RespuestaServicioOk = false;
                diag.MensajeDetalle = $"Servicio alcanzado (HTTP {loginRes.HttpStatus}), pero la autenticación JWT falló. Verifique DGII_API_USER y DGII_API_PASSWORD.";
                RegistrarAuditoriaDiagnostico(db, ctx, diag, "ERROR");
                return diag;
            }

            diag.AutenticacionOk = true;

            // 2. Consultar estado de vinculación de la empresa
            string urlEstado = $"{cfg.ApiUrl.TrimEnd('/')}/api/integraciones/empresas/{ctx.EmpresaId}/estado?entorno={Uri.EscapeDataString(cfg.Ambiente)}";
            // The status query targets the company's link endpoint, with the environment escaped
            // into the query string. The origin header falls back to a fixed code when
            // SistemaOrigenCodigo is blank.
            var headersEstado = new Dictionary<string, string>
            {
                ["X-Sistema-Origen"] = string.IsNullOrWhiteSpace(cfg.SistemaOrigenCodigo) ? "JCSOFTERP" : cfg.SistemaOrigenCodigo,
                ["X-Empresa-Id"] = ctx.EmpresaId.ToString(CultureInfo.InvariantCulture)
            };

            // Uses the token obtained above; if the token were missing, the login branch would
            // already have returned.
            var estadoRes = await probe.GetAsync(urlEstado, bearerToken: token, headersEstado, cfg.TimeoutMs, ct).ConfigureAwait(false);
            // Timing stops here, so LatenciaMs covers both requests and excludes the parsing,
            // database sync and audit that follow.
            sw.Stop();
            diag.LatenciaMs = sw.ElapsedMilliseconds;

            if (estadoRes.Alcanzable && estadoRes.HttpStatus >= 200 && estadoRes.HttpStatus < 300)
            {
                diag.RespuestaServicioOk = true;
                // Parsing runs first because it may set MensajeDetalle from the response's mensaje
                // field, which the summary below then prefixes. An unparsable body leaves those
                // fields unset but still counts as a successful response.
                ParsearEstadoRemoto(estadoRes.Body, resumenEmp.RNC, diag);
                
                // Sincronizar metadatos locales NO sensibles si el bus confirma certificado activo
                SincronizarMetadataCertificadoDesdeDiagnostico(db, ctx, diag);

                // For example, latency 120 and remote mensaje "Empresa vinculada" give "Conexión y
                // autenticación verificadas en 120 ms. Empresa vinculada". With no remote message,
                // Trim drops the trailing space.
                diag.MensajeDetalle = $"Conexión y autenticación verificadas en {diag.LatenciaMs} ms. {diag.MensajeDetalle}".Trim();
                RegistrarAuditoriaDiagnostico(db, ctx, diag, "EXITO");
            }
            else
            {
                diag.RespuestaServicioOk = false;
                // Soporte compatible cuando el endpoint de estado no está publicado aún
                if (estadoRes.Alcanzable && (estadoRes.HttpStatus == 404 || estadoRes.HttpStatus == 409))
                {
                    diag.RespuestaServicioOk = true; // Login y conectividad principal exitosos
                    diag.EstadoVinculacion = estadoRes.HttpStatus == 409 ? "NoVinculada" : "EndpointEstadoNoPublicado";
                    diag.MensajeDetalle = $"Login JWT exitoso en JCSOFTERPWeb ({diag.LatenciaMs} ms), pero el estado de vinculación devolvió HTTP {estadoRes.HttpStatus}.";
                    RegistrarAuditoriaDiagnostico(db, ctx, diag, "ADVERTENCIA");
                }
                else
                {
                    // Both an unreachable second call and any non-2xx status other than 404 or 409
                    // land here. Because login already succeeded, this is audited as ADVERTENCIA
                    // rather than ERROR.
                    diag.MensajeDetalle = $"Autenticación JWT exitosa, pero la consulta de estado devolvió HTTP {estadoRes.HttpStatus}: {estadoRes.Error}".Trim();
                    RegistrarAuditoriaDiagnostico(db, ctx, diag, "ADVERTENCIA");
                }
            }

            return diag;
        }

        /// <summary>
        /// Reads the stored certificate row for the company, optionally overlays a recent
        /// diagnosis, then derives state and alert level. A null db skips the variable lookup and
        /// row read, leaving the default thresholds "30,15,7". A missing table sets
        /// MigracionPendiente instead of failing. Other database errors are logged and the result
        /// is built from whatever is available.
        /// </summary>
        public static EstadoCertificadoDigitalDto ObtenerEstadoCertificado(IDataBD db, int empresaId, DiagnosticoConexionDGIIDto? diagReciente = null)
        {
            if (empresaId <= 0) throw new ArgumentOutOfRangeException(nameof(empresaId));

            var resumen = FacturacionElectronicaConfigService.ObtenerResumenEmpresa(db, empresaId);
            // The company variable overrides the default thresholds, and a blank result falls back
            // to "30,15,7". A non-blank Alertas_Dias in the stored row later overrides both.
            var umbralesRaw = db?.GetValorVariableAsString("DGII_CERT_ALERTA_DIAS", "30,15,7", empresaId)?.Trim();
            if (string.IsNullOrWhiteSpace(umbralesRaw)) umbralesRaw = "30,15,7";

            var estado = new EstadoCertificadoDigitalDto
            {
                EmpresaId = empresaId,
                RncEmpresa = resumen.RNC,
                RazonSocialEmpresa = resumen.RazonSocial,
                AlertasConfiguradas = umbralesRaw
            };

            if (db != null)
            {
                try
                {
                    // Reads at most one row per company with NOLOCK, so the read does not wait on
                    // a concurrent upsert of the same row.
                    var dt = db.GetSQL(@"
                        SELECT TOP 1 Titular, Emisor, Fecha_Emision, Fecha_Vencimiento, Alertas_Dias,
                               Ultimo_Estado, Ultima_Verificacion, Observaciones
                        FROM dbo.TECF_CERTIFICADO_METADATA WITH (NOLOCK)
                        WHERE Empresa_Id = @EmpresaId",
                        new List<Parametro>
                        {
                            new Parametro("@EmpresaId", empresaId)
                        });

                    if (dt != null && dt.Rows.Count > 0)
                    {
                        var row = dt.Rows[0];
                        // Nullable columns map to empty strings or null dates. A blank
                        // Alertas_Dias or Ultimo_Estado leaves the earlier values in place.
                        estado.Titular = row["Titular"]?.ToString()?.Trim() ?? string.Empty;
                        estado.Emisor = row["Emisor"]?.ToString()?.Trim() ?? string.Empty;
                        estado.FechaEmision = row["Fecha_Emision"] == DBNull.Value ? (DateTime?)null : Convert.ToDateTime(row["Fecha_Emision"]);
                        estado.FechaVencimiento = row["Fecha_Vencimiento"] == DBNull.Value ? (DateTime?)null : Convert.ToDateTime(row["Fecha_Vencimiento"]);
                        var alertaDb = row["Alertas_Dias"]?.ToString()?.Trim();
                        if (!string.IsNullOrWhiteSpace(alertaDb)) estado.AlertasConfiguradas = alertaDb;
                        var estadoDb = row["Ultimo_Estado"]?.ToString()?.Trim();
                        if (!string.IsNullOrWhiteSpace(estadoDb)) estado.Estado = estadoDb;
                        estado.UltimaVerificacionUtc = row["Ultima_Verificacion"] == DBNull.Value ? (DateTime?)null : Convert.ToDateTime(row["Ultima_Verificacion"]);
                        estado.Observaciones = row["Observaciones"]?.ToString()?.Trim() ?? string.Empty;
                    }
                }
                catch (Exception ex)
                {
                    // Only a missing-object error flags the pending migration. Anything else is
                    // logged with the company id and the method continues.
                    if (FacturacionElectronicaAuditoriaService.EsErrorObjetoInexistente(ex)) estado.MigracionPendiente = true;
                    else VelreFenDAL.Logging.ERPLogger.LogError(ex, "FacturacionElectronicaConexionService.ObtenerEstadoCertificado", string.Empty, empresaId);
                }
            }

            // Si se pasa un diagnóstico reciente de la misma empresa, priorizar los resultados de red del Bus
            if (diagReciente != null && diagReciente.EmpresaId == empresaId)
            {
                // The diagnosis overrides stored values only when it belongs to this company.
                // FechaPrueba becomes the verification time even if the diagnosis left both
                // certificate flags null.
                estado.CertificadoDisponible = diagReciente.CertificadoDisponible;
                estado.CertificadoVigente = diagReciente.CertificadoVigente;
                estado.UltimaVerificacionUtc = diagReciente.FechaPrueba;

                // The nullable flags are compared with == false and == true, so a null flag
                // matches no branch and the stored Ultimo_Estado stays. Availability false takes
                // precedence over vigencia false.
                if (diagReciente.CertificadoDisponible == false)
                {
                    estado.Estado = "NO DISPONIBLE";
                    estado.ResultadoUltimaVerificacion = "JCSOFTERPWeb reportó que la empresa no tiene certificado digital activo.";
                }
                else if (diagReciente.CertificadoVigente == false)
                {
                    estado.Estado = "VENCIDO";
                    estado.ResultadoUltimaVerificacion = "JCSOFTERPWeb reportó certificado vencido.";
                }
                else if (diagReciente.CertificadoDisponible == true && diagReciente.CertificadoVigente == true)
                {
                    estado.Estado = "VIGENTE (VERIFICADO EN BUS)";
                    estado.ResultadoUltimaVerificacion = $"Verificado contra JCSOFTERPWeb ({diagReciente.FechaPrueba:dd/MM/yyyy HH:mm}).";
                }
            }

            // Runs last, so a known expiry date overrides any state set above. For example, a
            // diagnosis reporting a valid certificate with a stored expiry already past ends as
            // VENCIDO. Without a stored date, CertificadoVigente false still forces VENCIDO.
            EvaluarVigenciaYAlertas(estado);
            return estado;
        }

        /// <summary>
        /// Classifies by whole days left until FechaVencimiento and writes Estado,
        /// CertificadoVigente, NivelAlertaVencimiento and a message. Null input is ignored.
        /// </summary>
        public static void EvaluarVigenciaYAlertas(EstadoCertificadoDigitalDto estado)
        {
            if (estado == null) return;

            // Without an expiry date only the flags decide: vigencia false gives VENCIDO,
            // availability false gives SIN_CERTIFICADO, and otherwise SIN_FECHA_REGISTRADA with
            // Estado untouched. Vigencia is checked first, so both false gives VENCIDO.
            if (!estado.FechaVencimiento.HasValue)
            {
                if (estado.CertificadoVigente == false)
                {
                    estado.NivelAlertaVencimiento = "VENCIDO";
                    estado.Estado = "VENCIDO";
                    return;
                }
                if (estado.CertificadoDisponible == false)
                {
                    estado.NivelAlertaVencimiento = "SIN_CERTIFICADO";
                    return;
                }
                estado.NivelAlertaVencimiento = "SIN_FECHA_REGISTRADA";
                return;
            }

            // Both sides are dates at midnight, so the difference is a whole number of days.
            // Expiring today gives 0, which is critical but not expired; expiring yesterday gives
            // -1.
            int diasRestantes = (int)Math.Floor((estado.FechaVencimiento.Value.Date - DateTime.Today).TotalDays);
            estado.DiasRestantes = diasRestantes;

            // ParsearUmbrales returns distinct values in descending order, so index 0 is the
            // widest window. For example, "7,30" gives [30,7]: attention 30, urgent 7, and
            // critical falls back to 7, which leaves no urgent band.
            var umbrales = ParsearUmbrales(estado.AlertasConfiguradas);
            int umbralAtencion = umbrales.Count > 0 ? umbrales[0] : 30;
            int umbralUrgente = umbrales.Count > 1 ? umbrales[1] : 15;
            int umbralCritico = umbrales.Count > 2 ? umbrales[2] : 7;

            // Bands are checked from most to least severe and use <=. With the defaults 30,15,7, a
            // value of 10 is URGENTE, 7 is CRITICO and 31 is VIGENTE.
            if (diasRestantes < 0)
            {
                estado.Estado = "VENCIDO";
                estado.CertificadoVigente = false;
                estado.NivelAlertaVencimiento = "VENCIDO";
                estado.ResultadoUltimaVerificacion = $"Certificado vencido hace {Math.Abs(diasRestantes)} día(s). Renueve el certificado .pfx en JCSOFTERPWeb.";
            }
            else if (diasRestantes <= umbralCritico)
            {
                estado.Estado = "POR VENCER (CRÍTICO)";
                estado.CertificadoVigente = true;
                estado.NivelAlertaVencimiento = "CRITICO";
                estado.ResultadoUltimaVerificacion = $"Quedan {diasRestantes} día(s) de vigencia (alerta <= {umbralCritico} días).";
            }
            else if (diasRestantes <= umbralUrgente)
            {
                estado.Estado = "POR VENCER (URGENTE)";
                estado.CertificadoVigente = true;
                estado.NivelAlertaVencimiento = "URGENTE";
                estado.ResultadoUltimaVerificacion = $"Quedan {diasRestantes} día(s) de vigencia (alerta <= {umbralUrgente} días).";
            }
            else if (diasRestantes <= umbralAtencion)
            {
                estado.Estado = "PRÓXIMO A VENCER";
                estado.CertificadoVigente = true;
                estado.NivelAlertaVencimiento = "ATENCION";
                estado.ResultadoUltimaVerificacion = $"Quedan {diasRestantes} día(s) de vigencia (alerta <= {umbralAtencion} días).";
            }
            else
            {
                estado.Estado = "VIGENTE";
                estado.CertificadoVigente = true;
                estado.NivelAlertaVencimiento = "VIGENTE";
                // In the VIGENTE band an existing message is kept unless it is blank or starts
                // with "Pendiente". The remote verification text set by ObtenerEstadoCertificado
                // therefore survives; otherwise the day count is shown.
                if (string.IsNullOrWhiteSpace(estado.ResultadoUltimaVerificacion) || estado.ResultadoUltimaVerificacion.StartsWith("Pendiente", StringComparison.OrdinalIgnoreCase))
                {
                    estado.ResultadoUltimaVerificacion = $"Vigente por {diasRestantes} día(s) adicionales.";
                }
            }
        }

        /// <summary>
        /// Validates the request, enforces same-company access and the admin permission, then
        /// upserts the metadata row, stores the thresholds as a company variable and writes an
        /// audit event, in that order. The argument checks, the permission check and the date-order
        /// check all happen before the first write.
        /// </summary>
        public static void GuardarMetadataCertificado(
            IDataBD db, 
            ContextoAutorizacionECF ctx, 
            ActualizarCertificadoMetadataRequest req)
        {
            if (db == null) throw new ArgumentNullException(nameof(db));
            if (ctx == null) throw new ArgumentNullException(nameof(ctx));
            if (req == null) throw new ArgumentNullException(nameof(req));
            if (req.EmpresaId <= 0) throw new ArgumentOutOfRangeException(nameof(req));
            // Blocks editing another company's certificate even with the admin permission. This
            // check runs before the permission lookup.
            if (req.EmpresaId != ctx.EmpresaId) throw new UnauthorizedAccessException("La empresa indicada no corresponde a la empresa del contexto de autorización.");

            FacturacionElectronicaAutorizacionBLL.ExigirPermiso(db, ctx, "ECF_CERTIFICADO_ADMIN");

            // Thresholds are normalized before storage. For example, "15;7 30 abc 400" stores
            // "30,15,7" because non-numbers and values outside 1 to 365 are dropped.
            var umbrales = ParsearUmbrales(req.AlertasDias);
            string alertaJoined = umbrales.Count > 0 ? string.Join(",", umbrales) : "30,15,7";
            string usuarioFinal = string.IsNullOrWhiteSpace(ctx.NombreUsuario) ? "SYSTEM" : ctx.NombreUsuario.Trim();

            // Compared by date only, so an expiry on the same day as issue is accepted.
            if (req.FechaEmision.HasValue && req.FechaVencimiento.HasValue && req.FechaVencimiento.Value.Date < req.FechaEmision.Value.Date)
            {
                throw new InvalidOperationException("La fecha de vencimiento del certificado no puede ser anterior a la fecha de emisión.");
            }
            // The stored state is only ever VENCIDO or CONFIGURADO. Alert levels are derived on
            // read by EvaluarVigenciaYAlertas.
            string ultimoEstadoEval = (req.FechaVencimiento.HasValue && req.FechaVencimiento.Value.Date < DateTime.Today) ? "VENCIDO" : "CONFIGURADO";

            // Upsert
            const string sql = @"
                IF EXISTS (SELECT 1 FROM dbo.TECF_CERTIFICADO_METADATA WHERE Empresa_Id = @EmpresaId)
                BEGIN
                    UPDATE dbo.TECF_CERTIFICADO_METADATA
                    SET
                        Titular             = @Titular,
                        Emisor              = @Emisor,
                        Fecha_Emision       = @FechaEmision,
                        Fecha_Vencimiento   = @FechaVencimiento,
                        Alertas_Dias        = @AlertasDias,
                        Ultimo_Estado       = @UltimoEstado,
                        Observaciones       = @Observaciones,
                        Actualizado_Por     = @Usuario,
                        Fecha_Actualizacion = dbo.GetFechaHora()
                    WHERE Empresa_Id = @EmpresaId;
                END
                ELSE
                BEGIN
                    INSERT INTO dbo.TECF_CERTIFICADO_METADATA
                    (
                        Empresa_Id, Titular, Emisor, Fecha_Emision, Fecha_Vencimiento,
                        Alertas_Dias, Ultimo_Estado, Ultima_Verificacion, Observaciones,
                        Actualizado_Por, Fecha_Actualizacion
                    )
                    VALUES
                    (
                        @EmpresaId, @Titular, @Emisor, @FechaEmision, @FechaVencimiento,
                        @AlertasDias, @UltimoEstado, dbo.GetFechaHora(), @Observaciones,
                        @Usuario, dbo.GetFechaHora()
                    );
                END";

            // Blank optional text becomes DBNull and is cut to 180 or 500 characters, and missing
            // dates go as DBNull. An update leaves Ultima_Verificacion as it was, while an insert
            // sets it to the database time.
            db.EjecutarSQL(sql, new List<Parametro>
            {
                new Parametro("@EmpresaId", req.EmpresaId),
                new Parametro("@Titular", TruncarONulo(req.Titular, 180)),
                new Parametro("@Emisor", TruncarONulo(req.Emisor, 180)),
                new Parametro("@FechaEmision", req.FechaEmision.HasValue ? req.FechaEmision.Value : DBNull.Value),
                new Parametro("@FechaVencimiento", req.FechaVencimiento.HasValue ? req.FechaVencimiento.Value : DBNull.Value),
                new Parametro("@AlertasDias", alertaJoined),
                new Parametro("@UltimoEstado", ultimoEstadoEval),
                new Parametro("@Observaciones", TruncarONulo(req.Observaciones, 500)),
                new Parametro("@Usuario", usuarioFinal)
            });

            // Registrar variable global de umbrales en config
            FacturacionElectronicaConfigService.RegistrarVariableSistema(db, req.EmpresaId, "DGII_CERT_ALERTA_DIAS", alertaJoined, "Umbrales dias alerta certificado digital", usuarioFinal);

            // ValorAnterior is a fixed "-", so the audit records only the new expiry (yyyy-MM-dd
            // or N/D) and the thresholds.
            FacturacionElectronicaAuditoriaService.RegistrarEvento(db, new AuditoriaECFDto
            {
                EmpresaId = req.EmpresaId,
                OficinaId = ctx.OficinaId,
                Usuario = usuarioFinal,
                EstacionPC = ctx.EstacionPC,
                TipoEvento = "CERTIFICADO",
                EntidadAfectada = "TECF_CERTIFICADO_METADATA",
                CampoClave = "METADATA_CERTIFICADO",
                ValorAnterior = "-",
                ValorNuevo = "Vence=" + (req.FechaVencimiento.HasValue ? req.FechaVencimiento.Value.ToString("yyyy-MM-dd") : "N/D") + ";Alertas=" + alertaJoined,
                Resultado = "EXITO",
                Detalle = "Metadatos no sensibles de certificado actualizados."
            });
        }

        /// <summary>
        /// Mirrors only the remote certificate state into the metadata row, creating a minimal row
        /// when none exists; holder, dates and thresholds are untouched. A null
        /// CertificadoDisponible means the response said nothing, so nothing is written. Every
        /// exception is discarded, so a sync failure cannot turn a successful diagnosis into an
        /// error.
        /// </summary>
        private static void SincronizarMetadataCertificadoDesdeDiagnostico(IDataBD db, ContextoAutorizacionECF ctx, DiagnosticoConexionDGIIDto diag)
        {
            if (db == null || diag == null || diag.CertificadoDisponible == null) return;

            try
            {
                // Availability false wins. Otherwise vigencia false gives VENCIDO, and vigencia
                // true or null gives VIGENTE.
                string estadoCalculado = diag.CertificadoDisponible == false ? "NO DISPONIBLE"
                                       : (diag.CertificadoVigente == false ? "VENCIDO" : "VIGENTE");

                const string sql = @"
                    IF EXISTS (SELECT 1 FROM dbo.TECF_CERTIFICADO_METADATA WHERE Empresa_Id = @EmpresaId)
                    BEGIN
                        UPDATE dbo.TECF_CERTIFICADO_METADATA
                        SET Ultimo_Estado = @UltimoEstado,
                            Ultima_Verificacion = dbo.GetFechaHora(),
                            Actualizado_Por = @Usuario,
                            Fecha_Actualizacion = dbo.GetFechaHora()
                        WHERE Empresa_Id = @EmpresaId;
                    END
                    ELSE
                    BEGIN
                        INSERT INTO dbo.TECF_CERTIFICADO_METADATA
                        (Empresa_Id, Ultimo_Estado, Ultima_Verificacion, Actualizado_Por, Fecha_Actualizacion)
                        VALUES (@EmpresaId, @UltimoEstado, dbo.GetFechaHora(), @Usuario, dbo.GetFechaHora());
                    END";
                // Uses diag.EmpresaId, which ProbarConexionAsync set from ctx, and the same SYSTEM
                // fallback for a blank user name as GuardarMetadataCertificado.
                db.EjecutarSQL(sql, new List<Parametro>
                {
                    new Parametro("@EmpresaId", diag.EmpresaId),
                    new Parametro("@UltimoEstado", estadoCalculado),
                    new Parametro("@Usuario", string.IsNullOrWhiteSpace(ctx.NombreUsuario) ? "SYSTEM" : ctx.NombreUsuario.Trim())
                });
            }
            catch
            {
                // Se ignora silenciosamente si la tabla de metadata no está creada aún
            }
        }

        /// <summary>
        /// Writes one audit row per diagnosis, with the environment as key, the base URL as
        /// previous value and the three flags as new value. For example, a rejected login records
        /// "Red=True;Auth=False;Svc=False". Unlike the certificate save, a blank user name is
        /// passed through unchanged.
        /// </summary>
        private static void RegistrarAuditoriaDiagnostico(IDataBD db, ContextoAutorizacionECF ctx, DiagnosticoConexionDGIIDto diag, string resultado)
        {
            FacturacionElectronicaAuditoriaService.RegistrarEvento(db, new AuditoriaECFDto
            {
                EmpresaId = ctx.EmpresaId,
                OficinaId = ctx.OficinaId,
                Usuario = ctx.NombreUsuario,
                EstacionPC = ctx.EstacionPC,
                TipoEvento = "DIAGNOSTICO_CONEXION",
                EntidadAfectada = "JCSOFTERPWEB",
                CampoClave = diag.Ambiente,
                ValorAnterior = diag.BaseUrl,
                ValorNuevo = $"Red={diag.RedDisponible};Auth={diag.AutenticacionOk};Svc={diag.RespuestaServicioOk}",
                Resultado = resultado,
                Detalle = diag.MensajeDetalle
            });
        }

        /// <summary>
        /// Tries token locations in a fixed order and returns the first hit:
        /// content.data.accessToken, content.data.token, content.token, data.accessToken,
        /// data.token, then root accessToken and token. Names match case-insensitively through
        /// TryGetProp. Invalid JSON, or a token value that is neither string nor null, ends in the
        /// catch and yields null, which the caller treats as failed authentication.
        /// </summary>
        private static string? ExtraerTokenDeRespuesta(string? rawBody)
        {
            if (string.IsNullOrWhiteSpace(rawBody)) return null;
            try
            {
                using var doc = JsonDocument.Parse(rawBody);
                var root = doc.RootElement;

                // Campo ServiceResult: { "content": { "data": { "accessToken": "..." } } }
                if (TryGetProp(root, "content", out var cContent) && TryGetProp(cContent, "data", out var cData))
                {
                    if (TryGetProp(cData, "accessToken", out var acc)) return acc.GetString();
                    if (TryGetProp(cData, "token", out var tok)) return tok.GetString();
                }

                // Campo directo: { "content": { "token": "..." } }
                if (TryGetProp(root, "content", out var c1) && TryGetProp(c1, "token", out var t1))
                {
                    return t1.GetString();
                }

                // Campo raíz: { "data": { "accessToken": "..." } }
                if (TryGetProp(root, "data", out var cData2))
                {
                    if (TryGetProp(cData2, "accessToken", out var acc2)) return acc2.GetString();
                    if (TryGetProp(cData2, "token", out var tok2)) return tok2.GetString();
                }

                // Directo a raíz: { "accessToken": "...", "token": "..." }
                if (TryGetProp(root, "accessToken", out var r1)) return r1.GetString();
                if (TryGetProp(root, "token", out var r2)) return r2.GetString();
            }
            catch { }
            return null;
        }

        private static void ParsearEstadoRemoto(string? rawBody, string rncLocal, DiagnosticoConexionDGIIDto diag)
        {
            if (string.IsNullOrWhiteSpace(rawBody)) return;
            try
            {
                // A parse failure or a non-string value stops parsing. Fields assigned before the
                // failure stay on the diagnosis.
                using var doc = JsonDocument.Parse(rawBody);
                var root = doc.RootElement;

                // If the body wraps its result in an object named content, fields are read from
                // there; otherwise they are read from the root.
                JsonElement objResultado = root;
                if (TryGetProp(root, "content", out var c) && c.ValueKind == JsonValueKind.Object)
                {
                    objResultado = c;
                }

                if (TryGetProp(objResultado, "estado", out var estado))
                    diag.EstadoVinculacion = estado.GetString() ?? string.Empty;

                if (TryGetProp(objResultado, "empresaWebNombre", out var nom))
                    diag.EmpresaWebNombre = nom.GetString() ?? string.Empty;

                // rncNormalizado is preferred over rnc when both are present.
                if (TryGetProp(objResultado, "rncNormalizado", out var rncNorm))
                    diag.RncEnBus = rncNorm.GetString() ?? string.Empty;
                else if (TryGetProp(objResultado, "rnc", out var rncRaw))
                    diag.RncEnBus = rncRaw.GetString() ?? string.Empty;

                if (TryGetProp(objResultado, "certificadoDisponible", out var cd))
                {
                    // Only real JSON booleans are accepted. A string "true" or a JSON null leaves
                    // the flag unset, which later keeps the certificate sync from writing.
                    if (cd.ValueKind == JsonValueKind.True || cd.ValueKind == JsonValueKind.False)
                        diag.CertificadoDisponible = cd.GetBoolean();
                }

                if (TryGetProp(objResultado, "certificadoVigente", out var cv))
                {
                    if (cv.ValueKind == JsonValueKind.True || cv.ValueKind == JsonValueKind.False)
                        diag.CertificadoVigente = cv.GetBoolean();
                }

                // A remote mensaje replaces MensajeDetalle, and the caller prefixes its own
                // summary afterwards.
                if (TryGetProp(objResultado, "mensaje", out var msg))
                    diag.MensajeDetalle = msg.GetString() ?? string.Empty;

                // Calcular match de RNC
                if (!string.IsNullOrWhiteSpace(diag.RncEnBus) && !string.IsNullOrWhiteSpace(rncLocal))
                {
                    // The comparison ignores hyphens, surrounding spaces and case; for example,
                    // "1-23-4567" locally matches "1234567" from the remote side. When either side
                    // is blank, RncCoincideEnBus is not assigned.
                    string sanLocal = rncLocal.Replace("-", "").Trim();
                    string sanBus = diag.RncEnBus.Replace("-", "").Trim();
                    diag.RncCoincideEnBus = string.Equals(sanLocal, sanBus, StringComparison.OrdinalIgnoreCase);
                }
            }
            catch { }
        }

        /// <summary>
        /// Tries an exact-case lookup first, then a case-insensitive scan, so "AccessToken" or
        /// "ESTADO" still match. If several names differ only in case, the first in document order
        /// wins the scan. Non-object elements return false with a default value.
        /// </summary>
        private static bool TryGetProp(JsonElement elem, string propName, out JsonElement value)
        {
            if (elem.ValueKind == JsonValueKind.Object)
            {
                if (elem.TryGetProperty(propName, out value)) return true;
                foreach (var prop in elem.EnumerateObject())
                {
                    if (string.Equals(prop.Name, propName, StringComparison.OrdinalIgnoreCase))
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
        /// Accepts commas, semicolons or spaces as separators, keeps integers from 1 to 365,
        /// removes duplicates and sorts descending. Empty or all-invalid input returns 30,15,7, so
        /// callers never get an empty list. For example, "7, 7;30" gives [30,7].
        /// </summary>
        private static List<int> ParsearUmbrales(string? raw)
        {
            var list = new List<int>();
            if (!string.IsNullOrWhiteSpace(raw))
            {
                var partes = raw.Split(new[] { ',', ';', ' ' }, StringSplitOptions.RemoveEmptyEntries);
                foreach (var p in partes)
                {
                    if (int.TryParse(p.Trim(), NumberStyles.Integer, CultureInfo.InvariantCulture, out int val) && val > 0 && val <= 365)
                    {
                        list.Add(val);
                    }
                }
            }
            if (list.Count == 0)
            {
                return new List<int> { 30, 15, 7 };
            }
            return list.Distinct().OrderByDescending(x => x).ToList();
        }

        /// <summary>
        /// DataDB handles are delegated to ServiciosDGII. Other IDataBD implementations read the
        /// company variables, and a null db goes straight to environment variables. Returns true
        /// only when both values are non-blank, and the out flags say which one is missing.
        /// </summary>
        internal static bool VerificarCredenciales(IDataBD db, int empresaId, out bool faltaUsr, out bool faltaPwd, out string apiUser, out string apiPass)
        {
            if (db is VelreFenDAL.DataDB d)
                return ServiciosDGII.VerificarCredencialesConfiguradas(d, out faltaUsr, out faltaPwd, out apiUser, out apiPass, empresaId);

            apiUser = db?.GetValorVariableAsString("DGII_API_USER", string.Empty, empresaId)?.Trim() ?? string.Empty;
            apiPass = db?.GetValorVariableAsString("DGII_API_PASSWORD", string.Empty, empresaId)?.Trim() ?? string.Empty;

            // Each value falls back independently, so the user can come from the database and the
            // password from the environment.
            if (string.IsNullOrEmpty(apiUser)) apiUser = Environment.GetEnvironmentVariable("VELREFEN_DGII_USER")?.Trim() ?? string.Empty;
            if (string.IsNullOrEmpty(apiPass)) apiPass = Environment.GetEnvironmentVariable("VELREFEN_DGII_PASS")?.Trim() ?? string.Empty;

            faltaUsr = string.IsNullOrWhiteSpace(apiUser);
            faltaPwd = string.IsNullOrWhiteSpace(apiPass);
            return !faltaUsr && !faltaPwd;
        }

        /// <summary>
        /// Returns DBNull for null or whitespace, otherwise the trimmed text cut to max characters.
        /// For example, a 200-character holder name with max 180 keeps its first 180 characters.
        /// </summary>
        private static object TruncarONulo(string? valor, int max)
        {
            if (string.IsNullOrWhiteSpace(valor)) return DBNull.Value;
            var v = valor.Trim();
            return v.Length <= max ? v : v.Substring(0, max);
        }

        private static readonly JsonSerializerOptions JsonOpts = new JsonSerializerOptions { PropertyNameCaseInsensitive = true };
    }
}
