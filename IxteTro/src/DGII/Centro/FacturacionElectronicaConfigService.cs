/*
 * Reads and writes per-company electronic-invoice (e-CF) settings, builds the company picker and
 * company summary, and lists e-CF number sequences, all through IDataBD queries. Reads resolve
 * each setting in order: the company's own row, then db.GetValorVariableAsString, then a global
 * Empresa_Id = 0 row, then a built-in default. Query failures inside the read methods' try blocks
 * are logged, and the method returns whatever it had filled so far. GuardarConfiguracionGeneral
 * checks permissions, validates and clamps the request, and compares it against the current
 * effective configuration. It then writes each changed value through RegistrarVariableSistema,
 * which clears the DataDB variable cache and raises OnVariableSistemaActualizada.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using IxteTro.Utilidades;
using IxteTro.Seguridad;
using VelreFenDAL;
using VelreFenDAL.Interfaces;
using VelreFenDAL.Logging;

namespace IxteTro.DGII.Centro
{
    /// <summary>
    /// Configuración, selector de empresa y secuencias fiscales del Centro Unificado DGII / e-CF.
    /// </summary>
    public static class FacturacionElectronicaConfigService
    {
        /// <summary>
        /// Raised by RegistrarVariableSistema with the variable name, the value and the company id,
        /// but only after the stored procedure call succeeds. Both strings are the trimmed and
        /// truncated forms that were written, so a handler may see a shortened value.
        /// </summary>
        public static event Action<string, string, int> OnVariableSistemaActualizada;

        /// <summary>
        /// One entry of the parameter catalog. EsSensible makes ObtenerConfiguracionGeneral mask
        /// both the effective and the default value in its listing.
        /// </summary>
        private sealed class VariableCatalogItem
        {
            public string Variable { get; set; }
            public string Descripcion { get; set; }
            public string DefaultValor { get; set; }
            public bool EsSensible { get; set; }
        }

        /// <summary>
        /// Catálogo institucional de parámetros e-CF con valores predeterminados y sensibilidad.
        /// </summary>
        private static readonly IReadOnlyList<VariableCatalogItem> _variablesECF = new List<VariableCatalogItem>
        {
            new VariableCatalogItem { Variable = "USA_FACTURA_ELECTRONICA", Descripcion = "Habilitar emisión de e-CF (1=Sí, 0=No)", DefaultValor = "1" },
            new VariableCatalogItem { Variable = "DGII_AMBIENTE", Descripcion = "Ambiente DGII operativo (DEV, CERT, PROD)", DefaultValor = "CERT" },
            new VariableCatalogItem { Variable = "DGII_MODALIDAD_EMISION", Descripcion = "Modalidad (EMISOR_PROPIO o PROVEEDOR_CERTIFICADO)", DefaultValor = "EMISOR_PROPIO" },
            new VariableCatalogItem { Variable = "DGII_API_URL", Descripcion = "URL base del bus fiscal JCSOFTERPWeb", DefaultValor = "https://localhost:7246" },
            new VariableCatalogItem { Variable = "DGII_BACKOFFICE_URL", Descripcion = "URL del BackOffice de Integraciones y Certificados", DefaultValor = "https://localhost:7246" },
            new VariableCatalogItem { Variable = "DGII_API_USER", Descripcion = "Usuario de autenticación JWT en JCSOFTERPWeb", DefaultValor = "" },
            new VariableCatalogItem { Variable = "DGII_API_PASSWORD", Descripcion = "Contraseña de autenticación JWT en JCSOFTERPWeb", DefaultValor = "", EsSensible = true },
            new VariableCatalogItem { Variable = "DGII_TIMEOUT_MS", Descripcion = "Tiempo máximo de espera de emisión (ms)", DefaultValor = "3000" },
            new VariableCatalogItem { Variable = "DGII_SIMULACION_TIMEOUT_MS", Descripcion = "Tiempo de espera para lotes de simulación (ms)", DefaultValor = "60000" },
            new VariableCatalogItem { Variable = "DGII_MODO_CONTINGENCIA", Descripcion = "Permitir contingencia offline ante fallo DGII (1=Sí, 0=No)", DefaultValor = "1" },
            new VariableCatalogItem { Variable = "VALIDAR_RNC_DGII_EN_LINEA", Descripcion = "Validar RNC/Cédula en padrón DGII en línea", DefaultValor = "1" },
            new VariableCatalogItem { Variable = "FLEXIBILIZAR_VALIDACION_RNC", Descripcion = "Flexibilizar validación RNC en pruebas", DefaultValor = "0" },
            new VariableCatalogItem { Variable = "DGII_USAR_VINCULACION_EMPRESA", Descripcion = "Activar vinculación multi-ERP (VelreFenERP ↔ JCSOFTERPWeb)", DefaultValor = "0" },
            new VariableCatalogItem { Variable = "DGII_SISTEMA_ORIGEN_CODIGO", Descripcion = "Código de sistema origen para encabezados multi-ERP", DefaultValor = "JCSOFTERP" },
            new VariableCatalogItem { Variable = "DGII_SIMULACION_IMPORTADA", Descripcion = "Habilitar módulo de simulación importada Paso 4", DefaultValor = "0" },
            new VariableCatalogItem { Variable = "DGII_CERT_ERP_INTEGRADO", Descripcion = "Habilitar flujo Paso 4 integrado en documentos ERP", DefaultValor = "1" },
            new VariableCatalogItem { Variable = "DGII_CERT_ALERTA_DIAS", Descripcion = "Días de alerta previa de vencimiento del certificado", DefaultValor = "30,15,7" },
            new VariableCatalogItem { Variable = "DGII_REINTENTOS_MAX", Descripcion = "Cantidad máxima sugerida de reintentos de envío", DefaultValor = "3" },
            new VariableCatalogItem { Variable = "DGII_INTERVALO_CONSULTA_SEG", Descripcion = "Intervalo sugerido de consulta TrackId (seg)", DefaultValor = "30" }
        };

        /// <summary>
        /// Lista empresas disponibles en el selector del módulo fiscal.
        /// Solo administradores ven todas las empresas activas; el resto, únicamente la propia.
        /// </summary>
        public static List<EmpresaSelectorECFDto> ListarEmpresasAccesibles(IDataBD db, ContextoAutorizacionECF ctx)
        {
            // Returned as-is, empty, when there is no usable context, so callers must handle an
            // empty list in that case only.
            var lista = new List<EmpresaSelectorECFDto>();
            // Checked before anything else, so a null context never reaches the admin checks that
            // dereference it.
            if (ctx == null || ctx.EmpresaId <= 0)
            {
                return lista;
            }

            // Any one of the three checks makes the caller an administrator. The same expression
            // guards cross-company saves in GuardarConfiguracionGeneral, so the two places must be
            // changed together.
            bool esAdmin = ctx.EsSuperAdministrador ||
                           SeguridadBLL.EsUsuarioAdmin(ctx.NombreUsuario) ||
                           SeguridadBLL.TieneAccesoFormulario(ctx.NombreUsuario, "FormAdminEmpresasIndex", ctx.DtMenu, false);

            // Without a database the caller still gets exactly one placeholder entry for its own
            // company. The name is built from the id, so company 5 shows as "Empresa 5".
            if (db == null)
            {
                lista.Add(new EmpresaSelectorECFDto
                {
                    EmpresaId = ctx.EmpresaId,
                    RNC = string.Empty,
                    Nombre = $"Empresa {ctx.EmpresaId}",
                    EsActivo = true
                });
                return lista;
            }

            try
            {
                // The admin query returns every active company plus the caller's own company even
                // when it is inactive, sorted by id. The other query returns only the caller's
                // company. Example: companies 1 (active), 2 (inactive) and 3 (active) with caller
                // on 2 gives admins 1, 2 and 3.
                string sql = esAdmin
                    ? @"SELECT Empresa_Id, ISNULL(RNC, '') AS RNC, ISNULL(Nombre, '') AS Nombre, ISNULL(EsActivo, 1) AS EsActivo
                        FROM dbo.TEMPRESAS WITH (NOLOCK)
                        WHERE ISNULL(EsActivo, 1) = 1 OR Empresa_Id = @EmpresaId
                        ORDER BY Empresa_Id"
                    : @"SELECT Empresa_Id, ISNULL(RNC, '') AS RNC, ISNULL(Nombre, '') AS Nombre, ISNULL(EsActivo, 1) AS EsActivo
                        FROM dbo.TEMPRESAS WITH (NOLOCK)
                        WHERE Empresa_Id = @EmpresaId";

                // The same @EmpresaId parameter serves both queries. In the admin query it only
                // adds the caller's own row to the active ones.
                DataTable dt = db.GetSQL(sql, new List<Parametro> { new Parametro("@EmpresaId", ctx.EmpresaId) });
                if (dt != null)
                {
                    foreach (DataRow row in dt.Rows)
                    {
                        // A null Empresa_Id falls back to the caller's id. A null EsActivo reads
                        // as false, although the SQL ISNULL already turns a missing flag into 1.
                        lista.Add(new EmpresaSelectorECFDto
                        {
                            EmpresaId = row["Empresa_Id"] != DBNull.Value ? Convert.ToInt32(row["Empresa_Id"]) : ctx.EmpresaId,
                            RNC = row["RNC"]?.ToString()?.Trim() ?? string.Empty,
                            Nombre = row["Nombre"]?.ToString()?.Trim() ?? string.Empty,
                            EsActivo = row["EsActivo"] != DBNull.Value && Convert.ToBoolean(row["EsActivo"])
                        });
                    }
                }
            }
            catch (Exception ex)
            {
                // Errors are logged and swallowed. Rows added before a failure stay in the list,
                // and an empty list falls through to the placeholder below.
                ERPLogger.LogError(ex, "FacturacionElectronicaConfigService.ListarEmpresasAccesibles", ctx.NombreUsuario, ctx.EmpresaId);
            }

            // This guarantees that any valid context gets at least one entry, for example when the
            // company row does not exist or the query failed.
            if (lista.Count == 0)
            {
                lista.Add(new EmpresaSelectorECFDto
                {
                    EmpresaId = ctx.EmpresaId,
                    RNC = string.Empty,
                    Nombre = $"Empresa {ctx.EmpresaId}",
                    EsActivo = true
                });
            }

            return lista;
        }

        /// <summary>
        /// Resumen comercial y fiscal de la empresa seleccionada en el Centro e-CF.
        /// </summary>
        public static ResumenEmpresaECFDto ObtenerResumenEmpresa(IDataBD db, int empresaId)
        {
            // An invalid id throws here, while a missing database only returns a mostly empty
            // summary below.
            if (empresaId <= 0)
            {
                throw new ArgumentOutOfRangeException(nameof(empresaId));
            }

            // Only EmpresaId is set up front. All other fields keep their defaults unless the
            // matching query returns a row.
            var resumen = new ResumenEmpresaECFDto { EmpresaId = empresaId };
            if (db == null)
            {
                return resumen;
            }

            try
            {
                // Three independent lookups share one try block. If one throws, the later ones are
                // skipped, but fields already filled by earlier ones are kept.
                DataTable dtEmpresa = db.GetSQL(@"
                    SELECT TOP 1 Empresa_Id, RNC, Nombre, Siglas, Direccion_Web, ISNULL(EsActivo, 1) AS EsActivo
                    FROM dbo.TEMPRESAS WITH (NOLOCK)
                    WHERE Empresa_Id = @EmpresaId",
                    new List<Parametro> { new Parametro("@EmpresaId", empresaId) });

                if (dtEmpresa != null && dtEmpresa.Rows.Count > 0)
                {
                    DataRow r = dtEmpresa.Rows[0];
                    resumen.RNC = r["RNC"]?.ToString()?.Trim() ?? string.Empty;
                    resumen.RazonSocial = r["Nombre"]?.ToString()?.Trim() ?? string.Empty;
                    resumen.Siglas = r["Siglas"]?.ToString()?.Trim() ?? string.Empty;
                    resumen.DireccionWeb = r["Direccion_Web"]?.ToString()?.Trim() ?? string.Empty;
                    resumen.EsEmpresaActiva = r["EsActivo"] != DBNull.Value && Convert.ToBoolean(r["EsActivo"]);
                    // Evaluated on the trimmed RNC, so stray spaces stored around the number do
                    // not affect the result.
                    resumen.RncFormatoValido = FiscalUtils.ValidarRncCedulaDGII(resumen.RNC);
                }

                // Among active offices, the one flagged EsPrincipal comes first, then the lowest
                // Oficina_Id. Example: active offices 4 (principal) and 2 yields 4; with no
                // principal flag it yields 2.
                DataTable dtOf = db.GetSQL(@"
                    SELECT TOP 1 Oficina_Id, Nombre, Direccion, Telefono1, EMail
                    FROM dbo.TEMPRESAS_OFICINAS WITH (NOLOCK)
                    WHERE Empresa_Id = @EmpresaId
                      AND ISNULL(EsActivo, 1) = 1
                    ORDER BY ISNULL(EsPrincipal, 0) DESC, Oficina_Id ASC",
                    new List<Parametro> { new Parametro("@EmpresaId", empresaId) });

                if (dtOf != null && dtOf.Rows.Count > 0)
                {
                    DataRow ro = dtOf.Rows[0];
                    // Set whenever any active office exists, because the top row is taken whether
                    // or not it carries the principal flag.
                    resumen.TieneOficinaPrincipal = true;
                    // A null id is reported as 0 while the flag above stays true.
                    resumen.OficinaPrincipalId = ro["Oficina_Id"] != DBNull.Value ? Convert.ToInt32(ro["Oficina_Id"]) : 0;
                    resumen.OficinaNombre = ro["Nombre"]?.ToString()?.Trim() ?? string.Empty;
                    resumen.OficinaDireccion = ro["Direccion"]?.ToString()?.Trim() ?? string.Empty;
                    resumen.OficinaTelefono = ro["Telefono1"]?.ToString()?.Trim() ?? string.Empty;
                    resumen.OficinaEmail = ro["EMail"]?.ToString()?.Trim() ?? string.Empty;
                }

                // Only active, non-deleted representatives count. Managers sort first, then the
                // lowest Unico value.
                DataTable dtRep = db.GetSQL(@"
                    SELECT TOP 1 CedulaRNC, Nombres, Apellidos
                    FROM dbo.TEMPRESAS_REPRESENTANTES WITH (NOLOCK)
                    WHERE Empresa_Id = @EmpresaId
                      AND ISNULL(EsActivo, 1) = 1
                      AND Fecha_Deleted IS NULL
                    ORDER BY ISNULL(EsGerente, 0) DESC, Unico ASC",
                    new List<Parametro> { new Parametro("@EmpresaId", empresaId) });

                if (dtRep != null && dtRep.Rows.Count > 0)
                {
                    DataRow rr = dtRep.Rows[0];
                    // A null part concatenates as empty text, and the outer Trim removes the
                    // joining space. Example: Nombres "X" and Apellidos null gives "X " and then
                    // "X"; both null gives "" and TieneRepresentanteEmisor is false.
                    string nombreRep = (rr["Nombres"]?.ToString()?.Trim() + " " + rr["Apellidos"]?.ToString()?.Trim()).Trim();
                    resumen.TieneRepresentanteEmisor = !string.IsNullOrWhiteSpace(nombreRep);
                    resumen.RepresentanteNombre = nombreRep;
                    resumen.RepresentanteCedulaRnc = rr["CedulaRNC"]?.ToString()?.Trim() ?? string.Empty;
                }
            }
            catch (Exception ex)
            {
                // No user name is available here, so the log entry carries only the company id.
                ERPLogger.LogError(ex, "FacturacionElectronicaConfigService.ObtenerResumenEmpresa", string.Empty, empresaId);
            }

            return resumen;
        }

        /// <summary>
        /// Lee la configuración e-CF efectiva de la empresa (variables empresa + globales Empresa_Id=0).
        /// Las credenciales sensibles no se muestran en texto plano en el listado de parámetros.
        /// </summary>
        public static ConfiguracionGeneralECFDto ObtenerConfiguracionGeneral(IDataBD db, int empresaId)
        {
            // Same contract as ObtenerResumenEmpresa: an invalid id throws, and a null db returns
            // an object with only EmpresaId and default values.
            if (empresaId <= 0)
            {
                throw new ArgumentOutOfRangeException(nameof(empresaId));
            }

            // Parametros and SecuenciasECF are used without null checks below, so the DTO must
            // create them itself.
            var cfg = new ConfiguracionGeneralECFDto { EmpresaId = empresaId };
            if (db == null)
            {
                return cfg;
            }

            // Both maps ignore case, so "dgii_ambiente" and "DGII_AMBIENTE" land on the same key.
            var varsEmpresa = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
            var varsGlobal = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);

            try
            {
                // A single query loads the company's rows and the global rows together. The loop
                // below splits them by Empresa_Id.
                DataTable dtVars = db.GetSQL(@"
                    SELECT Variable, Valor, Empresa_Id
                    FROM dbo.TSISTEMA_VARIABLES WITH (NOLOCK)
                    WHERE Empresa_Id IN (@EmpresaId, 0)
                      AND Fecha_Deleted IS NULL",
                    new List<Parametro> { new Parametro("@EmpresaId", empresaId) });

                if (dtVars != null)
                {
                    foreach (DataRow row in dtVars.Rows)
                    {
                        string v = row["Variable"]?.ToString()?.Trim() ?? string.Empty;
                        if (string.IsNullOrWhiteSpace(v))
                        {
                            continue;
                        }

                        string val = row["Valor"]?.ToString()?.Trim() ?? string.Empty;
                        // A null Empresa_Id is read as 0, so such a row is treated as global.
                        int empId = row["Empresa_Id"] != DBNull.Value ? Convert.ToInt32(row["Empresa_Id"]) : 0;

                        // For duplicate company rows the last one read wins. For duplicate global
                        // rows the check below keeps the first one read.
                        if (empId == empresaId)
                        {
                            varsEmpresa[v] = val;
                        }
                        else if (empId == 0 && !varsGlobal.ContainsKey(v))
                        {
                            varsGlobal[v] = val;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // After a failure the maps may be empty or partial. Resolution then continues
                // through the database helper and the defaults rather than aborting.
                ERPLogger.LogError(ex, "FacturacionElectronicaConfigService.ObtenerConfiguracionGeneral", string.Empty, empresaId);
            }

            // Builds the display list in catalog order. Each entry shows the effective value, the
            // default, where the value came from and whether the company row holds it.
            foreach (VariableCatalogItem cat in _variablesECF)
            {
                string effective = ResolveVariable(cat.Variable, cat.DefaultValor, out string alcance, out bool enEmpresa);
                // A sensitive value is never returned. Only whether it is blank is reported, so an
                // empty password shows "[NO CONFIGURADA]".
                string display = cat.EsSensible
                    ? (string.IsNullOrWhiteSpace(effective) ? "[NO CONFIGURADA]" : "[PROTEGIDA / CONFIGURADA]")
                    : effective;

                cfg.Parametros.Add(new ParametroECFDto
                {
                    Variable = cat.Variable,
                    Descripcion = cat.Descripcion,
                    ValorEfectivo = display,
                    ValorPredeterminado = cat.EsSensible ? "[PROTEGIDA]" : cat.DefaultValor,
                    Alcance = alcance,
                    EsSensible = cat.EsSensible,
                    ConfiguradoEnEmpresa = enEmpresa
                });
            }

            // The typed properties pass their own literal defaults, so changing a catalog default
            // alone changes only the listing above. ParseBool maps "1", "TRUE", "SI", "S" and
            // "YES" to true, "0", "FALSE", "NO" and "N" to false, and any other text to the
            // default.
            cfg.FacturacionElectronicaHabilitada = ParseBool(ResolveVariable("USA_FACTURA_ELECTRONICA", "1", out _, out _), true);
            cfg.Ambiente = NormalizarAmbiente(ResolveVariable("DGII_AMBIENTE", "CERT", out _, out _));
            cfg.ModalidadEmision = NormalizarModalidad(ResolveVariable("DGII_MODALIDAD_EMISION", "EMISOR_PROPIO", out _, out _));
            cfg.ApiUrl = ResolveVariable("DGII_API_URL", "https://localhost:7246", out _, out _).TrimEnd('/');
            // With no value stored for the BackOffice URL, the default is the API URL just
            // resolved, not the catalog default.
            cfg.BackOfficeUrl = ResolveVariable("DGII_BACKOFFICE_URL", cfg.ApiUrl, out _, out _).TrimEnd('/');
            cfg.ApiUser = ResolveVariable("DGII_API_USER", string.Empty, out _, out _);
            // The password counts as configured when either the variable or the VELREFEN_DGII_PASS
            // environment variable is non-blank.
            cfg.ApiPasswordConfigurado = !string.IsNullOrWhiteSpace(ResolveVariable("DGII_API_PASSWORD", string.Empty, out _, out _)) ||
                                         !string.IsNullOrWhiteSpace(Environment.GetEnvironmentVariable("VELREFEN_DGII_PASS"));
            // Reading does not clamp, so a stored "-5" or "999999" comes back unchanged. A
            // non-numeric value such as "3,000" falls back to 3000.
            cfg.TimeoutMs = ParseInt(ResolveVariable("DGII_TIMEOUT_MS", "3000", out _, out _), 3000);
            cfg.SimulacionTimeoutMs = ParseInt(ResolveVariable("DGII_SIMULACION_TIMEOUT_MS", "60000", out _, out _), 60000);
            cfg.ModoContingencia = ParseBool(ResolveVariable("DGII_MODO_CONTINGENCIA", "1", out _, out _), true);
            cfg.ValidarRncEnLinea = ParseBool(ResolveVariable("VALIDAR_RNC_DGII_EN_LINEA", "1", out _, out _), true);
            cfg.FlexibilizarValidacionRnc = ParseBool(ResolveVariable("FLEXIBILIZAR_VALIDACION_RNC", "0", out _, out _), false);
            cfg.UsarVinculacionEmpresa = ParseBool(ResolveVariable("DGII_USAR_VINCULACION_EMPRESA", "0", out _, out _), false);
            // Upper-casing here matches the upper-casing done when saving, so an unchanged origin
            // code compares equal and is not rewritten.
            cfg.SistemaOrigenCodigo = ResolveVariable("DGII_SISTEMA_ORIGEN_CODIGO", "JCSOFTERP", out _, out _).ToUpperInvariant();
            cfg.SimulacionImportadaHabilitada = ParseBool(ResolveVariable("DGII_SIMULACION_IMPORTADA", "0", out _, out _), false);
            cfg.CertificacionErpIntegrada = ParseBool(ResolveVariable("DGII_CERT_ERP_INTEGRADO", "1", out _, out _), true);
            cfg.AlertasVencimientoDias = ResolveVariable("DGII_CERT_ALERTA_DIAS", "30,15,7", out _, out _);
            cfg.ReintentosMaximos = ParseInt(ResolveVariable("DGII_REINTENTOS_MAX", "3", out _, out _), 3);
            cfg.IntervaloConsultaSegundos = ParseInt(ResolveVariable("DGII_INTERVALO_CONSULTA_SEG", "30", out _, out _), 30);

            // Sequences are loaded with their own error handling, so a failure there leaves the
            // settings above intact.
            cfg.SecuenciasECF = ObtenerSecuenciasECF(db, empresaId);
            return cfg;

            // This local function captures the maps, db and empresaId. db is non-null here because
            // the method returned earlier otherwise. The out values feed only the listing; the
            // typed properties discard them.
            string ResolveVariable(string varName, string defVal, out string alcance, out bool enEmpresa)
            {
                // A row stored for this company wins outright and is labelled company scope.
                if (varsEmpresa.TryGetValue(varName, out string valEmpresa))
                {
                    alcance = $"Empresa ({empresaId})";
                    enEmpresa = true;
                    return valEmpresa;
                }

                // Passing null as the default lets a null return mean that the helper produced no
                // value. Any non-null result wins over the global map and the catalog default and
                // is trimmed.
                string valDb = db.GetValorVariableAsString(varName, (string)null, empresaId);
                if (valDb != null)
                {
                    // The scope label for a helper value is inferred only from whether a global
                    // row of that name was read. It is not based on which row the helper actually
                    // used.
                    if (varsGlobal.ContainsKey(varName))
                    {
                        alcance = "Global compartida (Empresa_Id = 0)";
                        enEmpresa = false;
                    }
                    else
                    {
                        alcance = $"Empresa ({empresaId})";
                        enEmpresa = true;
                    }

                    return valDb.Trim();
                }

                // This path is reached only when the helper returned null but a global row was
                // read.
                if (varsGlobal.TryGetValue(varName, out string valGlobal))
                {
                    alcance = "Global compartida (Empresa_Id = 0)";
                    enEmpresa = false;
                    return valGlobal;
                }

                // The default is returned untrimmed and unparsed. Callers pass it to ParseBool or
                // ParseInt where a typed value is needed.
                alcance = "Valor predeterminado del sistema";
                enEmpresa = false;
                return defVal;
            }
        }

        /// <summary>
        /// Lista secuencias NCF e-CF (tipos 31-47 o prefijo E) por oficina para la empresa.
        /// </summary>
        public static List<SecuenciaNCFResumenDto> ObtenerSecuenciasECF(IDataBD db, int empresaId)
        {
            var lista = new List<SecuenciaNCFResumenDto>();
            // No database or no valid company gives an empty list rather than an exception.
            if (db == null || empresaId <= 0)
            {
                return lista;
            }

            try
            {
                // Only e-CF sequences are returned: NCF type 31 to 47, or a trimmed prefix
                // starting with E in any case. A missing office join shows as 'Principal'.
                DataTable dt = db.GetSQL(@"
                    SELECT
                        N.Oficina_Id,
                        ISNULL(O.Nombre, 'Principal') AS OficinaNombre,
                        N.Tipo_NCF,
                        LTRIM(RTRIM(ISNULL(N.Prefijo, ''))) AS Prefijo,
                        ISNULL(N.NumeroNCF, 0) AS NumeroNCF,
                        ISNULL(N.Numero_Maximo, 0) AS Numero_Maximo,
                        ISNULL(N.Punto_Reorden, 0) AS Punto_Reorden,
                        N.Valido_Hasta
                    FROM dbo.TEMPRESAS_NCF_X_OFICINAS N WITH (NOLOCK)
                    LEFT JOIN dbo.TEMPRESAS_OFICINAS O WITH (NOLOCK)
                        ON O.Empresa_Id = N.Empresa_Id AND O.Oficina_Id = N.Oficina_Id
                    WHERE N.Empresa_Id = @EmpresaId
                      AND N.Fecha_Deleted IS NULL
                      AND (N.Tipo_NCF BETWEEN 31 AND 47 OR UPPER(LTRIM(RTRIM(ISNULL(N.Prefijo, '')))) LIKE 'E%')
                    ORDER BY N.Oficina_Id, N.Tipo_NCF",
                    new List<Parametro> { new Parametro("@EmpresaId", empresaId) });

                if (dt != null)
                {
                    foreach (DataRow row in dt.Rows)
                    {
                        int actual = row["NumeroNCF"] != DBNull.Value ? Convert.ToInt32(row["NumeroNCF"]) : 0;
                        // NumeroNCF and Numero_Maximo are never null here because the SQL uses
                        // ISNULL. The DBNull checks are a second guard.
                        int max = row["Numero_Maximo"] != DBNull.Value ? Convert.ToInt32(row["Numero_Maximo"]) : 0;
                        lista.Add(new SecuenciaNCFResumenDto
                        {
                            OficinaId = row["Oficina_Id"] != DBNull.Value ? Convert.ToInt32(row["Oficina_Id"]) : 0,
                            OficinaNombre = row["OficinaNombre"]?.ToString()?.Trim() ?? string.Empty,
                            TipoNCF = row["Tipo_NCF"] != DBNull.Value ? Convert.ToInt32(row["Tipo_NCF"]) : 0,
                            Prefijo = row["Prefijo"]?.ToString()?.Trim() ?? string.Empty,
                            NumeroActual = actual,
                            NumeroMaximo = max,
                            PuntoReorden = row["Punto_Reorden"] != DBNull.Value ? Convert.ToInt32(row["Punto_Reorden"]) : 0,
                            Disponibles = Math.Max(0, max - actual),
                            ValidoHasta = row["Valido_Hasta"] == DBNull.Value ? (DateTime?)null : Convert.ToDateTime(row["Valido_Hasta"])
                        });
                    }
                }
            }
            catch (Exception ex)
            {
                // Rows read before a failure stay in the returned list.
                ERPLogger.LogError(ex, "FacturacionElectronicaConfigService.ObtenerSecuenciasECF", string.Empty, empresaId);
            }

            return lista;
        }

        /// <summary>
        /// Guarda configuración e-CF por empresa usando SP_SISTEMA_REGISTRAR_VARIABLE.
        /// Credenciales solo se escriben si <see cref="GuardarConfiguracionECFRequest.ActualizarPassword"/> está activo.
        /// </summary>
        public static void GuardarConfiguracionGeneral(IDataBD db, ContextoAutorizacionECF ctx, GuardarConfiguracionECFRequest req)
        {
            // Unlike the read methods, saving rejects missing inputs with exceptions instead of
            // returning quietly.
            if (db == null)
            {
                throw new ArgumentNullException(nameof(db));
            }

            if (ctx == null)
            {
                throw new ArgumentNullException(nameof(ctx));
            }

            if (req == null)
            {
                throw new ArgumentNullException(nameof(req));
            }

            if (req.EmpresaId <= 0)
            {
                throw new ArgumentOutOfRangeException(nameof(req), "EmpresaId debe ser mayor a cero.");
            }

            // The edit permission is checked before the cross-company check and before any read,
            // so a caller without it gets no data access at all.
            FacturacionElectronicaAutorizacionBLL.ExigirPermiso(db, ctx, "ECF_PARAMETROS_EDITAR");

            // Only administrators may save settings for a company other than their own.
            if (req.EmpresaId != ctx.EmpresaId &&
                !(ctx.EsSuperAdministrador ||
                  SeguridadBLL.EsUsuarioAdmin(ctx.NombreUsuario) ||
                  SeguridadBLL.TieneAccesoFormulario(ctx.NombreUsuario, "FormAdminEmpresasIndex", ctx.DtMenu, false)))
            {
                throw new UnauthorizedAccessException($"El usuario no tiene acceso a la empresa {req.EmpresaId}.");
            }

            // The current effective values, which may come from global rows or defaults, serve
            // both to detect changes and as the before values in the audit trail.
            ConfiguracionGeneralECFDto actual = ObtenerConfiguracionGeneral(db, req.EmpresaId);
            // Both sides of the comparison are normalized, so a request of "produccion" against a
            // current "PROD" counts as no change and needs no extra permission.
            string ambienteNuevo = NormalizarAmbiente(req.Ambiente);

            if (!string.Equals(actual.Ambiente, ambienteNuevo, StringComparison.OrdinalIgnoreCase))
            {
                FacturacionElectronicaAutorizacionBLL.ExigirPermiso(db, ctx, "ECF_AMBIENTE_CAMBIAR");

                // Moving into or out of PROD needs the explicit confirmation flag in addition to
                // ECF_AMBIENTE_CAMBIAR. A change between DEV and CERT needs only the permission.
                if ((string.Equals(actual.Ambiente, "PROD", StringComparison.OrdinalIgnoreCase) ||
                     string.Equals(ambienteNuevo, "PROD", StringComparison.OrdinalIgnoreCase)) &&
                    !req.ConfirmarCambioAmbienteCritico)
                {
                    throw new InvalidOperationException(
                        "El cambio desde o hacia ambiente PRODUCCIÓN requiere confirmación crítica explícita para proteger la emisión fiscal en vivo.");
                }
            }

            string apiUrl = (req.ApiUrl ?? string.Empty).Trim().TrimEnd('/');
            if (!Uri.TryCreate(apiUrl, UriKind.Absolute, out Uri uriApi) ||
                (uriApi.Scheme != Uri.UriSchemeHttp && uriApi.Scheme != Uri.UriSchemeHttps))
            {
                throw new InvalidOperationException("La URL del servicio fiscal (DGII_API_URL) debe iniciar con http:// o https://.");
            }

            // A blank BackOffice URL takes the API URL, mirroring the fallback used when reading.
            string boUrl = string.IsNullOrWhiteSpace(req.BackOfficeUrl)
                ? apiUrl
                : req.BackOfficeUrl.Trim().TrimEnd('/');

            if (!Uri.TryCreate(boUrl, UriKind.Absolute, out Uri uriBo) ||
                (uriBo.Scheme != Uri.UriSchemeHttp && uriBo.Scheme != Uri.UriSchemeHttps))
            {
                throw new InvalidOperationException("La URL de BackOffice (DGII_BACKOFFICE_URL) debe iniciar con http:// o https://.");
            }

            // Out-of-range input is pulled to the nearest limit rather than rejected. Example: 500
            // ms becomes 1000, 200000 ms becomes 120000, and 20 retries become 10.
            int timeout = Math.Clamp(req.TimeoutMs, 1000, 120000);
            int simTimeout = Math.Clamp(req.SimulacionTimeoutMs, 5000, 300000);
            int reintentos = Math.Clamp(req.ReintentosMaximos, 0, 10);
            int intervalo = Math.Clamp(req.IntervaloConsultaSegundos, 5, 3600);
            string modalidad = NormalizarModalidad(req.ModalidadEmision);
            string sistemaOrigen = string.IsNullOrWhiteSpace(req.SistemaOrigenCodigo)
                ? "JCSOFTERP"
                : req.SistemaOrigenCodigo.Trim().ToUpperInvariant();
            string apiUser = (req.ApiUser ?? string.Empty).Trim();

            // One correlation id ties together every audit event written by this save.
            string corr = Guid.NewGuid().ToString("N");
            string usuario = string.IsNullOrWhiteSpace(ctx.NombreUsuario) ? "SYSTEM" : ctx.NombreUsuario.Trim();
            // Set inside Registrar, so the token is invalidated at most once, after all writes,
            // even when several connection settings change.
            bool invalidaToken = false;

            // Each call compares the old and new text and writes only on a difference. Values
            // equal to the current effective ones, even when inherited from global rows, therefore
            // never create company rows.
            Registrar("USA_FACTURA_ELECTRONICA", actual.FacturacionElectronicaHabilitada ? "1" : "0", req.FacturacionElectronicaHabilitada ? "1" : "0", "Habilita emision e-CF");
            Registrar("DGII_AMBIENTE", actual.Ambiente, ambienteNuevo, "Ambiente DGII: DEV, CERT o PROD");
            Registrar("DGII_MODALIDAD_EMISION", actual.ModalidadEmision, modalidad, "Modalidad de emision e-CF");
            Registrar("DGII_API_URL", actual.ApiUrl, apiUrl, "URL base JCSOFTERPWeb");
            Registrar("DGII_BACKOFFICE_URL", actual.BackOfficeUrl, boUrl, "URL BackOffice integraciones");
            Registrar("DGII_API_USER", actual.ApiUser, apiUser, "Usuario JWT JCSOFTERPWeb");

            // The password is written only when the request asks for it and supplies a non-blank
            // value. Otherwise the stored credential is left untouched.
            if (req.ActualizarPassword && !string.IsNullOrWhiteSpace(req.NuevoApiPassword))
            {
                // The flag skips the change comparison, so the password is always written. The
                // placeholder old value never reaches the audit log, which masks both sides.
                Registrar("DGII_API_PASSWORD", "[PROTEGIDO]", req.NuevoApiPassword.Trim(), "Credencial JWT JCSOFTERPWeb", esCredencial: true);
            }

            Registrar("DGII_TIMEOUT_MS", actual.TimeoutMs.ToString(CultureInfo.InvariantCulture), timeout.ToString(CultureInfo.InvariantCulture), "Timeout servicio DGII en ms");
            Registrar("DGII_SIMULACION_TIMEOUT_MS", actual.SimulacionTimeoutMs.ToString(CultureInfo.InvariantCulture), simTimeout.ToString(CultureInfo.InvariantCulture), "Timeout simulacion DGII en ms");
            Registrar("DGII_MODO_CONTINGENCIA", actual.ModoContingencia ? "1" : "0", req.ModoContingencia ? "1" : "0", "Modo contingencia offline e-CF");
            Registrar("VALIDAR_RNC_DGII_EN_LINEA", actual.ValidarRncEnLinea ? "1" : "0", req.ValidarRncEnLinea ? "1" : "0", "Valida RNC en padron en linea");
            Registrar("FLEXIBILIZAR_VALIDACION_RNC", actual.FlexibilizarValidacionRnc ? "1" : "0", req.FlexibilizarValidacionRnc ? "1" : "0", "Flexibiliza validacion RNC en pruebas");
            Registrar("DGII_USAR_VINCULACION_EMPRESA", actual.UsarVinculacionEmpresa ? "1" : "0", req.UsarVinculacionEmpresa ? "1" : "0", "Vinculacion multi-ERP");
            Registrar("DGII_SISTEMA_ORIGEN_CODIGO", actual.SistemaOrigenCodigo, sistemaOrigen, "Codigo sistema origen");
            Registrar("DGII_SIMULACION_IMPORTADA", actual.SimulacionImportadaHabilitada ? "1" : "0", req.SimulacionImportadaHabilitada ? "1" : "0", "Habilita simulacion importada");
            Registrar("DGII_CERT_ERP_INTEGRADO", actual.CertificacionErpIntegrada ? "1" : "0", req.CertificacionErpIntegrada ? "1" : "0", "Flujo Paso 4 integrado en ERP");
            Registrar("DGII_REINTENTOS_MAX", actual.ReintentosMaximos.ToString(CultureInfo.InvariantCulture), reintentos.ToString(CultureInfo.InvariantCulture), "Reintentos maximos DGII");
            Registrar("DGII_INTERVALO_CONSULTA_SEG", actual.IntervaloConsultaSegundos.ToString(CultureInfo.InvariantCulture), intervalo.ToString(CultureInfo.InvariantCulture), "Intervalo consulta TrackId seg");

            // Runs only after all writes have finished, so the token is discarded once per save
            // rather than once per changed setting.
            if (invalidaToken)
            {
                ServiciosDGII.InvalidarTokenEmpresa(req.EmpresaId);
            }

            void Registrar(string variable, string valorAnterior, string valorNuevo, string comentario, bool esCredencial = false)
            {
                // Comparison is ordinal and case-sensitive, and null counts as empty. Example:
                // "cert" against "CERT" would be written, but normalized inputs avoid that for the
                // environment.
                if (!esCredencial && string.Equals(valorAnterior ?? string.Empty, valorNuevo ?? string.Empty, StringComparison.Ordinal))
                {
                    return;
                }

                // Writes under the requested company, never the caller's own company, which the
                // earlier access check allows.
                RegistrarVariableSistema(db, req.EmpresaId, variable, valorNuevo, comentario, usuario);

                // Only these four variables affect authentication, so only they mark the cached
                // token for invalidation.
                if (variable == "DGII_API_URL" || variable == "DGII_AMBIENTE" ||
                    variable == "DGII_API_USER" || variable == "DGII_API_PASSWORD")
                {
                    invalidaToken = true;
                }

                // One audit event is logged per variable actually written. An environment change
                // is typed CAMBIO_AMBIENTE so it can be told apart from ordinary configuration
                // edits.
                FacturacionElectronicaAuditoriaService.RegistrarEvento(db, new AuditoriaECFDto
                {
                    EmpresaId = req.EmpresaId,
                    OficinaId = ctx.OficinaId,
                    Usuario = usuario,
                    EstacionPC = ctx.EstacionPC,
                    TipoEvento = variable == "DGII_AMBIENTE" ? "CAMBIO_AMBIENTE" : "CONFIGURACION",
                    EntidadAfectada = "TSISTEMA_VARIABLES",
                    CampoClave = variable,
                    ValorAnterior = esCredencial ? "[PROTEGIDO]" : valorAnterior,
                    ValorNuevo = esCredencial ? "[PROTEGIDO]" : valorNuevo,
                    Resultado = "EXITO",
                    CorrelacionId = corr,
                    Detalle = $"Parámetro actualizado para empresa {req.EmpresaId}."
                });
            }
        }

        /// <summary>
        /// Registra variable de sistema respetando SP_SISTEMA_REGISTRAR_VARIABLE y cache DataDB.
        /// </summary>
        public static void RegistrarVariableSistema(IDataBD db, int empresaId, string variable, string valor, string comentario, string usuario)
        {
            if (db == null)
            {
                throw new ArgumentNullException(nameof(db));
            }

            // Company 0 is rejected, so this method cannot write the shared global rows that
            // ObtenerConfiguracionGeneral falls back on.
            if (empresaId <= 0)
            {
                throw new ArgumentOutOfRangeException(nameof(empresaId));
            }

            if (string.IsNullOrWhiteSpace(variable))
            {
                throw new ArgumentNullException(nameof(variable));
            }

            // Inputs are trimmed and cut to 100, 150, 150 and 50 characters. A longer value, such
            // as a 200-character URL, is stored shortened without any error.
            string varSafe = Truncar(variable.Trim(), 100);
            string valSafe = Truncar((valor ?? string.Empty).Trim(), 150);
            string comSafe = Truncar((comentario ?? string.Empty).Trim(), 150);
            // A blank user name is recorded as "SYSTEM", the same fallback
            // GuardarConfiguracionGeneral uses.
            string autorSafe = Truncar(string.IsNullOrWhiteSpace(usuario) ? "SYSTEM" : usuario.Trim(), 50);

            var parameters = new List<Parametro>
            {
                new Parametro("Variable", varSafe),
                new Parametro("Valor", valSafe),
                new Parametro("Comentario", comSafe),
                new Parametro("Autor", autorSafe),
                new Parametro("msg", string.Empty, true),
                new Parametro("empresaId", empresaId)
            };

            // Only a negative result counts as failure. Zero or a positive value is treated as
            // success.
            int result = db.EjecutarSP("SP_SISTEMA_REGISTRAR_VARIABLE", parameters);
            if (result < 0)
            {
                throw new InvalidOperationException($"No fue posible guardar el parámetro '{varSafe}' para la empresa {empresaId}.");
            }

            // The cache is cleared after a successful write and before subscribers are notified.
            DataDB.InvalidarVariablesCache();
            OnVariableSistemaActualizada?.Invoke(varSafe, valSafe, empresaId);
        }

        public static string NormalizarAmbiente(string raw)
        {
            // Null is read as CERT. Matching uses exact upper-case aliases, and any unrecognized
            // text also becomes CERT. Example: "produccion" gives PROD, while the accented
            // "PRODUCCIÓN" matches no alias and gives CERT.
            string a = (raw ?? "CERT").Trim().ToUpperInvariant();
            if (a == "DEV" || a == "TESTECF" || a == "DESARROLLO" || a == "PRECERTIFICACION")
            {
                return "DEV";
            }

            if (a == "PROD" || a == "PRO" || a == "ECF" || a == "PRODUCCION")
            {
                return "PROD";
            }

            return "CERT";
        }

        public static string NormalizarModalidad(string raw)
        {
            // Any text containing "PROVEEDOR" anywhere selects the certified provider. Null or any
            // other text gives EMISOR_PROPIO.
            string m = (raw ?? "EMISOR_PROPIO").Trim().ToUpperInvariant();
            if (m.Contains("PROVEEDOR"))
            {
                return "PROVEEDOR_CERTIFICADO";
            }

            return "EMISOR_PROPIO";
        }

        /// <summary>
        /// Blank or unrecognized text returns the caller's default rather than false. For example,
        /// "maybe" with default true yields true.
        /// </summary>
        private static bool ParseBool(string val, bool def)
        {
            if (string.IsNullOrWhiteSpace(val))
            {
                return def;
            }

            string t = val.Trim().ToUpperInvariant();
            if (t == "1" || t == "TRUE" || t == "SI" || t == "S" || t == "YES")
            {
                return true;
            }

            if (t == "0" || t == "FALSE" || t == "NO" || t == "N")
            {
                return false;
            }

            return def;
        }

        /// <summary>
        /// Invariant-culture integer parsing accepts an optional sign and surrounding whitespace.
        /// Thousands separators and decimals fail and return the default.
        /// </summary>
        private static int ParseInt(string val, int def)
        {
            if (string.IsNullOrWhiteSpace(val))
            {
                return def;
            }

            if (!int.TryParse(val.Trim(), NumberStyles.Integer, CultureInfo.InvariantCulture, out int parsed))
            {
                return def;
            }

            return parsed;
        }

        /// <summary>
        /// Null and empty both give empty text. The cut counts UTF-16 characters, so the result is
        /// at most max characters long.
        /// </summary>
        private static string Truncar(string s, int max)
        {
            if (string.IsNullOrEmpty(s))
            {
                return string.Empty;
            }

            return s.Length <= max ? s : s.Substring(0, max);
        }
    }
}
