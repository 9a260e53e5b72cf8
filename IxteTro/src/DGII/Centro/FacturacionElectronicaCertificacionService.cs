/*
 * Builds the certification checklist for one company from a fixed table of fifteen stage
 * definitions, then merges in what has been stored for that company. ObtenerEtapasCertificacion
 * reads manually saved stage rows and a few counts from the Paso 4 tables. It overlays these onto
 * the static definitions and returns one DTO per stage with a suggested next action.
 * ActualizarEtapaCertificacion checks the caller's company and permission, enforces the extra
 * rules for the "Validado por DGII" state, upserts the stage row and writes an audit event.
 * ParsearEstado and SerializarEstado convert between the enum and the text kept in the Estado
 * column, and each serialized value parses back to the same enum value.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using VelreFenDAL;
using VelreFenDAL.Interfaces;
using VelreFenDAL.Logging;

namespace IxteTro.DGII.Centro
{
    /// <summary>
    /// Servicio oficial para la pestaña "Certificación" del Centro de Facturación Electrónica DGII.
    /// Centraliza la matriz de 15 etapas oficiales, su recargo de estado desde la BD y la evidencia documental confirmada manualmente.
    /// </summary>
    public static class FacturacionElectronicaCertificacionService
    {
        /// <summary>
        /// Static, read-only catalogue of the stages, built once per process and shared by all
        /// callers. List order is the order of the returned DTOs. Numero runs 1 to 15 with no gaps,
        /// which matches the 1..15 filter applied to stored rows and the lookup used when saving.
        /// Adding a stage means updating those ranges and the hard-coded stage numbers (4, 5,
        /// 7..12) used during enrichment.
        /// </summary>
        private static readonly IReadOnlyList<DefinicionEtapa> _etapasOficiales = new List<DefinicionEtapa>
        {
            new DefinicionEtapa
            {
                // Numero is the join key against Numero_Etapa and against request numbers. Codigo
                // is written to Codigo_Etapa and used as the audit CampoClave.
                Numero = 1,
                Codigo = "REGISTRADO",
                Nombre = "1. Registrado",
                Descripcion = "Solicitud de autorización e inicio del proceso en el Portal de Certificación DGII.",
                Requisitos = "RNC activo, representante autorizado en OFV y datos fiscales de la empresa completos.",
                AccionesERP = "Verificar ficha de empresa, RNC y datos de oficina en Resumen y Checklist.",
                PortalDGII = "Portal OFV / Certificación DGII: Crear solicitud de emisor electrónico.",
                PestanaERP = "tabResumen",
                SoportaERP = true
            },
            new DefinicionEtapa
            {
                Numero = 2,
                Codigo = "PRUEBAS_DATOS_ECF",
                Nombre = "2. Pruebas de Datos e-CF",
                Descripcion = "Validación de set de datos e-CF (E31-E47) en ambiente de pruebas/certificación.",
                Requisitos = "Certificado digital vigente en JCSOFTERPWeb, credenciales JWT y set Excel DGII descargado.",
                AccionesERP = "Cargar archivo Excel oficial y enviar casos desde la pestaña Sets de Pruebas.",
                PortalDGII = "Portal Certificación DGII: Descargar set de datos e-CF y validar recepción.",
                PestanaERP = "tabSetsPruebas",
                SoportaERP = true
            },
            new DefinicionEtapa
            {
                Numero = 3,
                Codigo = "PRUEBAS_DATOS_ACECF",
                Nombre = "3. Pruebas de Datos Aprobación Comercial",
                Descripcion = "Emisión y validación del set de pruebas de Aprobación Comercial (ACECF).",
                Requisitos = "Etapa 2 avanzada y archivo Excel de Aprobación Comercial suministrado por DGII.",
                AccionesERP = "Ejecutar envío de ACECF desde la pestaña Sets de Pruebas → Aprobación Comercial.",
                PortalDGII = "Portal Certificación DGII: Confirmar validación del set de Aprobación Comercial.",
                PestanaERP = "tabSetsPruebas",
                SoportaERP = true
            },
            new DefinicionEtapa
            {
                Numero = 4,
                Codigo = "PRUEBAS_SIMULACION_ECF",
                Nombre = "4. Pruebas de Simulación e-CF",
                Descripcion = "Simulación completa de emisión e-CF (Paso 4) originada en documentos comerciales reales del ERP.",
                Requisitos = "Etapas 2 y 3 completadas, secuencias E31-E47 configuradas y ambiente en CERT.",
                AccionesERP = "Ejecutar flujo completo de Paso 4 en la pestaña Paso 4: Simulación (incluyendo Portal E32 < 250k).",
                PortalDGII = "Portal Certificación DGII: Cargar resumen FC (< RD$250k) y verificar casos simulados.",
                PestanaERP = "tabPaso4",
                SoportaERP = true
            },
            new DefinicionEtapa
            {
                Numero = 5,
                Codigo = "PRUEBAS_SIMULACION_RI",
                Nombre = "5. Pruebas de Simulación Representación Impresa",
                Descripcion = "Generación de representaciones impresas (PDF RDLC) con código QR oficial y código de seguridad.",
                Requisitos = "Comprobantes de simulación firmados y con timbre generado en Paso 4.",
                AccionesERP = "Generar y exportar paquete de PDFs RDLC desde la pestaña Paso 4: Simulación.",
                PortalDGII = "Portal Certificación DGII: Adjuntar representaciones impresas generadas.",
                PestanaERP = "tabPaso4",
                SoportaERP = true
            },
            new DefinicionEtapa
            {
                Numero = 6,
                Codigo = "VALIDACION_RI",
                Nombre = "6. Validación Representación Impresa",
                Descripcion = "Revisión y aprobación por la DGII de la representación impresa y lectura del código QR.",
                Requisitos = "PDFs de Representación Impresa cargados en el Portal de Certificación DGII.",
                AccionesERP = "Verificar generación QR y vista previa RDLC desde Comprobantes Electrónicos.",
                PortalDGII = "Operación externa en Portal DGII: Aprobación oficial de la Representación Impresa.",
                PestanaERP = "tabComprobantes",
                SoportaERP = false
            },
            new DefinicionEtapa
            {
                Numero = 7,
                Codigo = "URL_SERVICIOS_PRUEBA",
                Nombre = "7. URL Servicios Prueba",
                Descripcion = "Registro y verificación de las URLs de recepción en el ambiente de certificación/pruebas.",
                Requisitos = "Servicios FeAutenticacion, FeRecepcion y FeAprobacionComercial expuestos vía HTTPS en JCSOFTERPWeb.",
                AccionesERP = "Verificar endpoints y conectividad en pestaña Conexión DGII.",
                PortalDGII = "Portal Certificación DGII: Registrar URLs de autenticación y recepción en pruebas.",
                PestanaERP = "tabConexion",
                SoportaERP = true
            },
            new DefinicionEtapa
            {
                Numero = 8,
                Codigo = "INICIO_PRUEBA_RECEPCION_ECF",
                Nombre = "8. Inicio Prueba Recepción e-CF",
                Descripcion = "Habilitación por parte de DGII del envío de comprobantes de prueba hacia las URLs del emisor.",
                Requisitos = "URLs de servicios de prueba registradas y accesibles públicamente.",
                AccionesERP = "Confirmar disponibilidad de JCSOFTERPWeb mediante Probar Conexión.",
                PortalDGII = "Operación externa en Portal DGII: Iniciar prueba de recepción e-CF.",
                PestanaERP = "tabConexion",
                SoportaERP = false
            },
            new DefinicionEtapa
            {
                Numero = 9,
                Codigo = "RECEPCION_ECF",
                Nombre = "9. Recepción e-CF",
                Descripcion = "Recepción efectiva de e-CF emitidos por DGII hacia los endpoints de JCSOFTERPWeb.",
                Requisitos = "Inicio de prueba de recepción e-CF activo en Portal DGII y endpoints de recepción operativos.",
                AccionesERP = "Consultar bitácora y verificar disponibilidad en JCSOFTERPWeb.",
                PortalDGII = "Portal Certificación DGII: Verificar acuses de recepción e-CF emitidos por el receptor.",
                PestanaERP = "tabConexion",
                SoportaERP = false
            },
            new DefinicionEtapa
            {
                Numero = 10,
                Codigo = "INICIO_PRUEBA_RECEPCION_ACECF",
                Nombre = "10. Inicio Prueba Recepción Aprobación Comercial",
                Descripcion = "Activación en Portal DGII de la prueba de recepción de aprobaciones comerciales entrantes.",
                Requisitos = "Prueba de recepción e-CF completada.",
                AccionesERP = "Confirmar conectividad con JCSOFTERPWeb.",
                PortalDGII = "Operación externa en Portal DGII: Iniciar prueba de recepción ACECF.",
                PestanaERP = "tabConexion",
                SoportaERP = false
            },
            new DefinicionEtapa
            {
                Numero = 11,
                Codigo = "RECEPCION_ACECF",
                Nombre = "11. Recepción Aprobación Comercial",
                Descripcion = "Recepción y acuse correcto de aprobaciones comerciales enviadas por DGII al endpoint del emisor.",
                Requisitos = "Endpoint de recepción de Aprobación Comercial en JCSOFTERPWeb operativo.",
                AccionesERP = "Verificar respuesta de JCSOFTERPWeb y registrar evidencia de aprobación.",
                PortalDGII = "Portal Certificación DGII: Validar acuse de recepción ACECF.",
                PestanaERP = "tabConexion",
                SoportaERP = false
            },
            new DefinicionEtapa
            {
                Numero = 12,
                Codigo = "URL_SERVICIOS_PRODUCCION",
                Nombre = "12. URL Servicios Producción",
                Descripcion = "Registro de URLs definitivas de servicios en ambiente de producción DGII.",
                Requisitos = "Pruebas de recepción e-CF y ACECF aprobadas.",
                AccionesERP = "Preparar URLs productivas y validar parámetros en Conexión DGII sin enviar pruebas en PROD.",
                PortalDGII = "Operación externa en Portal DGII: Declarar URLs de producción.",
                PestanaERP = "tabConexion",
                SoportaERP = false
            },
            new DefinicionEtapa
            {
                Numero = 13,
                Codigo = "DECLARACION_JURADA",
                Nombre = "13. Declaración Jurada",
                Descripcion = "Firma digital y envío del XML de Declaración Jurada de cumplimiento ante la DGII.",
                Requisitos = "Certificado digital vigente y etapas previas completadas.",
                AccionesERP = "Generación/firma de Declaración Jurada soportada en BackOffice JCSOFTERPWeb; cargar evidencia aquí.",
                PortalDGII = "Portal Certificación DGII: Someter Declaración Jurada firmada.",
                PestanaERP = "tabCertificado",
                SoportaERP = false
            },
            new DefinicionEtapa
            {
                Numero = 14,
                Codigo = "VERIFICACION_ESTATUS",
                Nombre = "14. Verificación Estatus",
                Descripcion = "Validación final por la DGII de la documentación, URLs y Declaración Jurada sometida.",
                Requisitos = "Declaración Jurada recibida por DGII.",
                AccionesERP = "Registrar seguimiento y observaciones hasta recibir respuesta oficial DGII.",
                PortalDGII = "Operación externa en Portal DGII: Consultar cambio de estatus a autorizado.",
                PestanaERP = "tabResumen",
                SoportaERP = false
            },
            new DefinicionEtapa
            {
                Numero = 15,
                Codigo = "FINALIZADO",
                Nombre = "15. Finalizado",
                Descripcion = "Empresa autorizada oficialmente por la DGII como Emisor Electrónico en Producción.",
                Requisitos = "Autorización oficial emitida en Portal DGII y evidencia registrada y confirmada manualmente.",
                AccionesERP = "Habilitar ambiente PROD solo tras registrar evidencia oficial y confirmar secuencias productivas.",
                PortalDGII = "Portal Certificación DGII: Descargar constancia de autorización como Emisor Electrónico.",
                PestanaERP = "tabConfiguracion",
                SoportaERP = true
            }
        };

        /// <summary>
        /// Obtiene las 15 etapas oficiales de certificación recargando el estado guardado desde la base de datos.
        /// </summary>
        public static List<EtapaCertificacionDGIIDto> ObtenerEtapasCertificacion(IDataBD db, int empresaId, out bool migracionPendiente)
        {
            // The out flag is set before the argument check, so it is false even when the method
            // throws.
            migracionPendiente = false;
            // A non-positive company id throws before any database access; a null db is allowed
            // and yields every stage as Pendiente.
            if (empresaId <= 0) throw new ArgumentOutOfRangeException(nameof(empresaId));

            // The company's configured emission modality, normalized, is the fallback for stages
            // without a stored modality. Without a db it falls back to EMISOR_PROPIO.
            string modalidadDefault = db != null
                ? FacturacionElectronicaConfigService.NormalizarModalidad(
                    db.GetValorVariableAsString("DGII_MODALIDAD_EMISION", "EMISOR_PROPIO", empresaId))
                : "EMISOR_PROPIO";

            // Keyed by stage number; holds one row's stored values until they are merged with the
            // static definition.
            var dbEstados = new Dictionary<int, (string Modalidad, EstadoEtapaCertificacion Estado, string Evidencia, string ResultadoPruebas, string Observaciones, DateTime? FechaEjecucion, string ActualizadoPor)>();

            // These counts stay at zero whenever the statistics query fails or returns nothing,
            // and zero suppresses the automatic result text for stages 4 and 5.
            int totalLotes = 0, casosAceptados = 0, evidenciasPdf = 0;

            if (db != null)
            {
                // 1. Leer etapas registradas manualmente en la tabla TECF_CERTIFICACION_ETAPAS
                try
                {
                    // NOLOCK reads without taking shared locks, so rows being written concurrently
                    // may be seen in an uncommitted state.
                    var dtManual = db.GetSQL(@"
                        SELECT Numero_Etapa, Modalidad_Emision, Estado, Evidencia, Resultado_Pruebas,
                               Observaciones, Fecha_Ejecucion, Actualizado_Por
                        FROM dbo.TECF_CERTIFICACION_ETAPAS WITH (NOLOCK)
                        WHERE Empresa_Id = @EmpresaId",
                        new List<Parametro> { new Parametro("@EmpresaId", empresaId) });

                    // A null table is treated like an empty one: no stored states, so every stage
                    // defaults to Pendiente.
                    if (dtManual != null)
                    {
                        foreach (DataRow row in dtManual.Rows)
                        {
                            // A null stage number maps to 0 and is then dropped by the range check
                            // below.
                            int num = row["Numero_Etapa"] != DBNull.Value ? Convert.ToInt32(row["Numero_Etapa"]) : 0;
                            // Rows outside 1..15 are ignored. If two rows share a number, the
                            // later one overwrites the earlier in the dictionary.
                            if (num >= 1 && num <= 15)
                            {
                                // A NULL text column becomes an empty string here, since DBNull's
                                // ToString returns empty text. The blank-modality case is
                                // therefore resolved later by the IsNullOrWhiteSpace check, not by
                                // this ?? fallback.
                                dbEstados[num] = (
                                    row["Modalidad_Emision"]?.ToString()?.Trim() ?? modalidadDefault,
                                    ParsearEstado(row["Estado"]?.ToString()),
                                    row["Evidencia"]?.ToString()?.Trim() ?? string.Empty,
                                    row["Resultado_Pruebas"]?.ToString()?.Trim() ?? string.Empty,
                                    row["Observaciones"]?.ToString()?.Trim() ?? string.Empty,
                                    row["Fecha_Ejecucion"] == DBNull.Value ? (DateTime?)null : Convert.ToDateTime(row["Fecha_Ejecucion"]),
                                    row["Actualizado_Por"]?.ToString()?.Trim() ?? string.Empty
                                );
                            }
                        }
                    }
                }
                catch (Exception ex)
                {
                    // When the auditing service's check classifies the failure as a missing
                    // object, the caller is told through migracionPendiente instead of getting a
                    // log entry; the method still returns all fifteen stages as Pendiente.
                    if (FacturacionElectronicaAuditoriaService.EsErrorObjetoInexistente(ex))
                    {
                        migracionPendiente = true;
                    }
                    else
                    {
                        // Any other failure is logged and the method continues with whatever rows
                        // were read before the exception.
                        ERPLogger.LogError(ex, nameof(FacturacionElectronicaCertificacionService) + "." + nameof(ObtenerEtapasCertificacion), string.Empty, empresaId);
                    }
                }

                // 2. Enriquecer derivando estados de hitos técnicos registrados en el Paso 4 (TDGII_CERT_LOTES)
                try
                {
                    // One row with three scalar subqueries: the lot count, the cases whose
                    // EstadoDGII contains ACEPTADO in any letter case, and the PDF_FACTURA
                    // evidence count. Any exception here is swallowed, leaving all three counts at
                    // zero.
                    var dtStats = db.GetSQL(@"
                        SELECT
                            (SELECT COUNT(*) FROM dbo.TDGII_CERT_LOTES WITH (NOLOCK) WHERE Empresa_Id = @EmpresaId) AS TotalLotes,
                            (SELECT COUNT(*) FROM dbo.TDGII_CERT_CASOS WITH (NOLOCK) WHERE Empresa_Id = @EmpresaId AND UPPER(ISNULL(EstadoDGII,'')) LIKE '%ACEPTADO%') AS CasosAceptados,
                            (SELECT COUNT(*) FROM dbo.TDGII_CERT_EVIDENCIAS WITH (NOLOCK) WHERE Empresa_Id = @EmpresaId AND TipoEvidencia = 'PDF_FACTURA') AS EvidenciasPdf",
                        new List<Parametro> { new Parametro("@EmpresaId", empresaId) });

                    // Each column is read independently, so a NULL in one count does not affect
                    // the others.
                    if (dtStats != null && dtStats.Rows.Count > 0)
                    {
                        totalLotes = dtStats.Rows[0]["TotalLotes"] != DBNull.Value ? Convert.ToInt32(dtStats.Rows[0]["TotalLotes"]) : 0;
                        casosAceptados = dtStats.Rows[0]["CasosAceptados"] != DBNull.Value ? Convert.ToInt32(dtStats.Rows[0]["CasosAceptados"]) : 0;
                        evidenciasPdf = dtStats.Rows[0]["EvidenciasPdf"] != DBNull.Value ? Convert.ToInt32(dtStats.Rows[0]["EvidenciasPdf"]) : 0;
                    }
                }
                catch { }
            }

            // Always ends up with exactly one entry per catalogue stage, whether or not the
            // company has stored rows.
            var resultado = new List<EtapaCertificacionDGIIDto>();

            // Iterates the static definitions, not the stored rows, so stored stages outside the
            // catalogue never appear.
            foreach (var def in _etapasOficiales)
            {
                // data is only meaningful when tieneRegistro is true; every read of it below is
                // guarded by that flag.
                bool tieneRegistro = dbEstados.TryGetValue(def.Numero, out var data);

                // A stored row with a blank modality falls back to the company default, as does a
                // stage with no row.
                string mod = tieneRegistro && !string.IsNullOrWhiteSpace(data.Modalidad) ? data.Modalidad : modalidadDefault;
                // Stages never saved report Pendiente, and so do stored rows whose Estado text is
                // not recognized.
                EstadoEtapaCertificacion est = tieneRegistro ? data.Estado : EstadoEtapaCertificacion.Pendiente;
                string evidencia = tieneRegistro ? data.Evidencia : string.Empty;
                string resultadoPruebas = tieneRegistro ? data.ResultadoPruebas : string.Empty;
                // Evidence, results and observations default to empty strings, never null.
                string observaciones = tieneRegistro ? data.Observaciones : string.Empty;

                // Inyectar automáticamente los resultados registrados en el Paso 4 técnico en las etapas correspondientes
                if (string.IsNullOrWhiteSpace(resultadoPruebas) && def.Numero == 4 && totalLotes > 0)
                {
                    // Applies only when the stored result is blank. For example, 3 lots with 10
                    // accepted cases gives "Paso 4 ERP: 3 lote(s), 10 caso(s) aceptado(s)."
                    // Accepted cases can show as 0 while lots are positive.
                    resultadoPruebas = $"Paso 4 ERP: {totalLotes} lote(s), {casosAceptados} caso(s) aceptado(s).";
                }
                else if (string.IsNullOrWhiteSpace(resultadoPruebas) && def.Numero == 5 && evidenciasPdf > 0)
                {
                    // Only for stage 5, and only if no result was stored and at least one
                    // PDF_FACTURA evidence exists. For example, 4 evidences gives "PDFs generados
                    // en repositorio Paso 4: 4."
                    resultadoPruebas = $"PDFs generados en repositorio Paso 4: {evidenciasPdf}.";
                }

                // Enriquecer los requisitos para pruebas con Proveedor Certificado
                string requisitosFinales = def.Requisitos;
                // Compared case-insensitively against the resolved modality, so a stored lowercase
                // value still matches.
                if (string.Equals(mod, "PROVEEDOR_CERTIFICADO", StringComparison.OrdinalIgnoreCase))
                {
                    // Stages 7 through 12 are the URL and reception stages. The note is appended
                    // to a local copy, and the shared definition is not modified because strings
                    // are immutable.
                    if (def.Numero >= 7 && def.Numero <= 12)
                    {
                        requisitosFinales += " (Nota: Con Proveedor Certificado, confirme en Portal DGII si las URLs son provistas/delegadas por el proveedor certificado).";
                    }
                }

                // The DTO carries the static definition fields unchanged, except
                // RequisitosPrevios, plus the merged per-company state.
                resultado.Add(new EtapaCertificacionDGIIDto
                {
                    NumeroEtapa = def.Numero,
                    CodigoEtapa = def.Codigo,
                    Nombre = def.Nombre,
                    Descripcion = def.Descripcion,
                    RequisitosPrevios = requisitosFinales,
                    AccionesSoportadasERP = def.AccionesERP,
                    ReferenciaExternaPortal = def.PortalDGII,
                    PestanaDestinoERP = def.PestanaERP,
                    SoportaAutomatizacionERP = def.SoportaERP,
                    ModalidadEmision = mod,
                    Estado = est,
                    Evidencia = evidencia,
                    ResultadoPruebas = resultadoPruebas,
                    Observaciones = observaciones,
                    FechaEjecucion = tieneRegistro ? data.FechaEjecucion : (DateTime?)null,
                    ActualizadoPor = tieneRegistro ? data.ActualizadoPor : string.Empty,
                    SiguienteAccionRecomendada = CalcularSiguienteAccion(def, est)
                });
            }

            // The returned list is new on every call, so callers can modify it without affecting
            // the catalogue.
            return resultado;
        }

        /// <summary>
        /// Guarda o actualiza una etapa de certificación con evidencia documental o referencia oficial.
        /// Exige estricta confirmación manual explícita para cambiar cualquier etapa a VALIDADO_POR_DGII.
        /// </summary>
        public static void ActualizarEtapaCertificacion(IDataBD db, ContextoAutorizacionECF ctx, ActualizarEtapaCertificacionRequest req)
        {
            // Unlike the read method, saving requires a database; the arguments are checked in
            // order: db, context, request, company id, then company match.
            if (db == null) throw new ArgumentNullException(nameof(db));
            if (ctx == null) throw new ArgumentNullException(nameof(ctx));
            if (req == null) throw new ArgumentNullException(nameof(req));
            if (req.EmpresaId <= 0) throw new ArgumentOutOfRangeException(nameof(req));
            // The request's company must equal the authorization context's company, so one
            // company's context cannot write another's stages.
            if (req.EmpresaId != ctx.EmpresaId) throw new UnauthorizedAccessException("La empresa indicada no corresponde a la empresa del contexto de autorización.");

            // The stage must exist in the catalogue. For example, NumeroEtapa 16 or 0 finds no
            // definition and throws here before any permission check or write.
            var def = _etapasOficiales.FirstOrDefault(e => e.Numero == req.NumeroEtapa)
                      ?? throw new ArgumentOutOfRangeException(nameof(req), "Número de etapa de certificación inválido (debe ser 1..15).");

            // The permission check runs after argument validation but before any read or write, so
            // a denied caller causes no database changes and no audit entry.
            FacturacionElectronicaAutorizacionBLL.ExigirPermiso(db, ctx, "ECF_CERTIFICACION_GESTIONAR");

            // Protección crítica: marcado seguro "Validado por DGII" mediante confirmación manual explícita auditada
            if (req.Estado == EstadoEtapaCertificacion.ValidadoPorDGII)
            {
                // Explicit confirmation is checked first, so a request missing both confirmation
                // and evidence reports the confirmation error.
                if (!req.ConfirmacionManualExplicita)
                {
                    throw new InvalidOperationException("No se puede marcar una etapa como 'Validado por DGII' sin confirmación manual explícita auditada.");
                }
                // Whitespace-only evidence counts as missing. Other states may be saved with no
                // evidence at all.
                if (string.IsNullOrWhiteSpace(req.Evidencia))
                {
                    throw new InvalidOperationException("Debe registrar evidencia documental o referencia oficial (ej. número de caso/acuse del Portal DGII) para marcar la etapa como 'Validado por DGII'.");
                }
            }

            // The stored modality is the normalized form of the request value, not the raw text.
            string modalidadSegura = FacturacionElectronicaConfigService.NormalizarModalidad(req.ModalidadEmision);
            // Stored as the underscore form that ParsearEstado reads back.
            string estadoStr = SerializarEstado(req.Estado);
            // Without a user name the row and audit event are attributed to SYSTEM. The name is
            // trimmed here and cut to 50 characters only for the stored row.
            string usuarioAct = string.IsNullOrWhiteSpace(ctx.NombreUsuario) ? "SYSTEM" : ctx.NombreUsuario.Trim();
            // The execution date defaults to the application's local clock, while
            // Fecha_Actualizacion in the statement below comes from the database function.
            DateTime fechaEjecucion = req.FechaEjecucion ?? DateTime.Now;

            // The previous state is used only for the audit record. If the lookup fails or finds
            // no row, it stays PENDIENTE.
            string estadoAnterior = "PENDIENTE";
            try
            {
                // Reads the raw stored text, so the audit shows the previous value as stored
                // rather than as parsed.
                var dt = db.GetSQL("SELECT TOP 1 Estado FROM dbo.TECF_CERTIFICACION_ETAPAS WITH (NOLOCK) WHERE Empresa_Id = @EmpresaId AND Numero_Etapa = @Num",
                    new List<Parametro> { new Parametro("@EmpresaId", req.EmpresaId), new Parametro("@Num", req.NumeroEtapa) });
                if (dt != null && dt.Rows.Count > 0)
                {
                    // The raw text is kept even when it is not a recognized state.
                    estadoAnterior = dt.Rows[0]["Estado"]?.ToString() ?? "PENDIENTE";
                }
            }
            catch { }

            // Upsert keyed on company plus stage number: an existing row is updated in place,
            // otherwise one is inserted, so each company holds at most one row per stage from this
            // path. Number and code come from the catalogue definition, not from free request
            // text. Blank evidence, results and observations are stored as NULL, and the read path
            // turns them back into empty strings.
            db.EjecutarSQL(@"
                IF EXISTS (SELECT 1 FROM dbo.TECF_CERTIFICACION_ETAPAS WHERE Empresa_Id = @EmpresaId AND Numero_Etapa = @NumeroEtapa)
                BEGIN
                    UPDATE dbo.TECF_CERTIFICACION_ETAPAS
                    SET
                        Codigo_Etapa        = @CodigoEtapa,
                        Modalidad_Emision   = @Modalidad,
                        Estado              = @Estado,
                        Evidencia           = @Evidencia,
                        Resultado_Pruebas   = @Resultado,
                        Observaciones       = @Observaciones,
                        Fecha_Ejecucion     = @FechaEjecucion,
                        Actualizado_Por     = @Usuario,
                        Fecha_Actualizacion = dbo.GetFechaHora()
                    WHERE Empresa_Id = @EmpresaId
                      AND Numero_Etapa = @NumeroEtapa;
                END
                ELSE
                BEGIN
                    INSERT INTO dbo.TECF_CERTIFICACION_ETAPAS
                    (
                        Empresa_Id, Numero_Etapa, Codigo_Etapa, Modalidad_Emision, Estado,
                        Evidencia, Resultado_Pruebas, Observaciones, Fecha_Ejecucion,
                        Actualizado_Por, Fecha_Actualizacion
                    )
                    VALUES
                    (
                        @EmpresaId, @NumeroEtapa, @CodigoEtapa, @Modalidad, @Estado,
                        @Evidencia, @Resultado, @Observaciones, @FechaEjecucion,
                        @Usuario, dbo.GetFechaHora()
                    );
                END",
                new List<Parametro>
                {
                    new Parametro("@EmpresaId", req.EmpresaId),
                    new Parametro("@NumeroEtapa", def.Numero),
                    new Parametro("@CodigoEtapa", def.Codigo),
                    new Parametro("@Modalidad", modalidadSegura),
                    new Parametro("@Estado", estadoStr),
                    new Parametro("@Evidencia", TruncarONulo(req.Evidencia, 1000)),
                    new Parametro("@Resultado", TruncarONulo(req.ResultadoPruebas, 500)),
                    new Parametro("@Observaciones", TruncarONulo(req.Observaciones, 1000)),
                    new Parametro("@FechaEjecucion", fechaEjecucion),
                    new Parametro("@Usuario", Truncar(usuarioAct, 50))
                });

            // Runs only after the write succeeds; if EjecutarSQL throws, no audit event is
            // recorded. The detail text carries the trimmed evidence without the length cut
            // applied to the stored column.
            FacturacionElectronicaAuditoriaService.RegistrarEvento(db, new AuditoriaECFDto
            {
                EmpresaId = req.EmpresaId,
                OficinaId = ctx.OficinaId,
                Usuario = usuarioAct,
                EstacionPC = ctx.EstacionPC,
                TipoEvento = "CERTIFICACION_ETAPA",
                EntidadAfectada = "TECF_CERTIFICACION_ETAPAS",
                CampoClave = def.Codigo,
                ValorAnterior = estadoAnterior,
                ValorNuevo = estadoStr,
                Resultado = "EXITO",
                Detalle = $"Etapa {def.Numero} ({def.Nombre}). Evidencia={(string.IsNullOrWhiteSpace(req.Evidencia) ? "N/A" : req.Evidencia.Trim())}"
            });
        }

        /// <summary>
        /// Display labels for the UI. Any enum value not listed is shown as Pendiente.
        /// </summary>
        public static string FormatearEstado(EstadoEtapaCertificacion estado)
        {
            return estado switch
            {
                EstadoEtapaCertificacion.Pendiente => "Pendiente",
                EstadoEtapaCertificacion.EnProceso => "En proceso",
                EstadoEtapaCertificacion.CompletadoInternamente => "Completado internamente",
                EstadoEtapaCertificacion.ValidadoPorDGII => "Validado por DGII",
                EstadoEtapaCertificacion.Rechazado => "Rechazado",
                EstadoEtapaCertificacion.RequiereIntervencionManual => "Requiere intervención manual",
                _ => "Pendiente"
            };
        }

        /// <summary>
        /// Parsing ignores case and surrounding spaces and accepts both underscore and
        /// space-separated forms. Null, empty, PENDIENTE and any unknown text all map to Pendiente.
        /// For example, " validado por dgii " becomes ValidadoPorDGII.
        /// </summary>
        public static EstadoEtapaCertificacion ParsearEstado(string raw)
        {
            var r = (raw ?? string.Empty).Trim().ToUpperInvariant();
            return r switch
            {
                "EN_PROCESO" or "EN PROCESO" => EstadoEtapaCertificacion.EnProceso,
                "COMPLETADO_INTERNAMENTE" or "COMPLETADO INTERNAMENTE" => EstadoEtapaCertificacion.CompletadoInternamente,
                "VALIDADO_POR_DGII" or "VALIDADO POR DGII" => EstadoEtapaCertificacion.ValidadoPorDGII,
                "RECHAZADO" => EstadoEtapaCertificacion.Rechazado,
                "REQUIERE_INTERVENCION_MANUAL" or "REQUIERE INTERVENCION MANUAL" => EstadoEtapaCertificacion.RequiereIntervencionManual,
                _ => EstadoEtapaCertificacion.Pendiente
            };
        }

        /// <summary>
        /// Produces the text written to the Estado column; each output is one that ParsearEstado
        /// maps back to the same enum value.
        /// </summary>
        private static string SerializarEstado(EstadoEtapaCertificacion estado)
        {
            return estado switch
            {
                EstadoEtapaCertificacion.EnProceso => "EN_PROCESO",
                EstadoEtapaCertificacion.CompletadoInternamente => "COMPLETADO_INTERNAMENTE",
                EstadoEtapaCertificacion.ValidadoPorDGII => "VALIDADO_POR_DGII",
                EstadoEtapaCertificacion.Rechazado => "RECHAZADO",
                EstadoEtapaCertificacion.RequiereIntervencionManual => "REQUIERE_INTERVENCION_MANUAL",
                _ => "PENDIENTE"
            };
        }

        /// <summary>
        /// Suggests the next step from the current state. Pendiente and EnProceso both use the
        /// default branch, which shows the ERP action when the stage supports ERP automation and
        /// the portal instruction otherwise. For example, stage 6 in Pendiente has SoportaERP false
        /// and returns its PortalDGII text.
        /// </summary>
        private static string CalcularSiguienteAccion(DefinicionEtapa def, EstadoEtapaCertificacion est)
        {
            return est switch
            {
                EstadoEtapaCertificacion.ValidadoPorDGII => "Etapa aprobada con evidencia DGII registrada.",
                EstadoEtapaCertificacion.CompletadoInternamente => "Confirmar resultado en Portal DGII y registrar evidencia oficial.",
                EstadoEtapaCertificacion.Rechazado => "Revisar observaciones DGII, corregir datos y reintentar la etapa.",
                EstadoEtapaCertificacion.RequiereIntervencionManual => def.PortalDGII,
                _ => def.SoportaERP ? def.AccionesERP : def.PortalDGII
            };
        }

        /// <summary>
        /// Null or empty input becomes an empty string. Text is cut without trimming, so a
        /// 60-character name keeps only its first 50 characters.
        /// </summary>
        private static string Truncar(string s, int max)
        {
            if (string.IsNullOrEmpty(s)) return string.Empty;
            return s.Length > max ? s.Substring(0, max) : s;
        }

        /// <summary>
        /// Blank input becomes DBNull so the column is stored as NULL. Text is trimmed before its
        /// length is measured, so 1,200 characters with padding keep the first 1,000 non-leading
        /// characters.
        /// </summary>
        private static object TruncarONulo(string s, int max)
        {
            if (string.IsNullOrWhiteSpace(s)) return DBNull.Value;
            var t = s.Trim();
            return t.Length > max ? t.Substring(0, max) : t;
        }

        /// <summary>
        /// Holds one catalogue stage; instances are created only in the static list above and are
        /// not exposed outside this class.
        /// </summary>
        private sealed class DefinicionEtapa
        {
            public int Numero { get; set; }
            public string Codigo { get; set; }
            public string Nombre { get; set; }
            public string Descripcion { get; set; }
            /// <summary>
            /// Base requirements text, which the read path may extend with a note for the
            /// certified-provider modality.
            /// </summary>
            public string Requisitos { get; set; }
            public string AccionesERP { get; set; }
            public string PortalDGII { get; set; }
            /// <summary>
            /// Name of the ERP tab the stage points to; copied unchanged into PestanaDestinoERP.
            /// </summary>
            public string PestanaERP { get; set; }
            /// <summary>
            /// Chooses whether the default next action is the ERP action or the portal instruction,
            /// and is exposed as SoportaAutomatizacionERP.
            /// </summary>
            public bool SoportaERP { get; set; }
        }
    }
}
