/*
 * Evaluates an e-CF implementation checklist for one company and returns a result holding one item
 * per check, plus totals and summary states. EvaluarChecklist loads the company summary, general
 * configuration, certificate state, certification stages, manual confirmations and operational
 * counts. It turns them into fixed-code items in categories A to F. CalcularTotalesYDimensiones
 * then counts the item states and derives the readiness percentage, the certification summary, the
 * official-authorization flag and the overall state. GuardarSnapshotVerificacion runs on request
 * to store a history row and an audit event. ConfirmarValidacionManual writes the confirmation
 * rows that CargarConfirmacionesManuales later reads back, using the text pair FormatearEstado and
 * ParsearEstado.
 */
namespace IxteTro.DGII.Centro
{
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Linq;
    using VelreFenDAL;
    using VelreFenDAL.Interfaces;
    using VelreFenDAL.Logging;
    using WelneRa;
    using IxteTro.DGII;

    /// <summary>
    /// Servicio funcional de la Central de Facturación Electrónica (e-CF) que evalúa el checklist de implementación.
    /// Separa fundamentalmente las validaciones técnicas locales de la autorización fiscal oficial DGII.
    /// </summary>
    public static class FacturacionElectronicaChecklistService
    {
        /// <summary>
        /// Evalúa el estado completo del checklist de implementación para la empresa activa y el contexto proporcionado.
        /// </summary>
        public static ResultadoChecklistECFDto EvaluarChecklist(
            IDataBD db,
            ContextoAutorizacionECF ctx,
            DiagnosticoConexionDGIIDto? diagnosticoReciente = null,
            bool registrarSnapshot = false)
        {
            // The context is required even when db is null, because the company id and, later, the
            // user name come from it.
            if (ctx == null) throw new ArgumentNullException(nameof(ctx));
            // A zero or negative company id is rejected before any loader or query runs.
            if (ctx.EmpresaId <= 0) throw new ArgumentOutOfRangeException(nameof(ctx));

            // A null db skips the permission check. The confirmation and statistics helpers then
            // return empty results, so the evaluation can run without a connection.
            if (db != null)
            {
                // The permission checked here is for viewing the checklist. Writing a confirmation
                // through ConfirmarValidacionManual checks ECF_CERTIFICACION_GESTIONAR instead.
                FacturacionElectronicaAutorizacionBLL.ExigirPermiso(db, ctx, "ECF_CHECKLIST_VER");
            }

            // One timestamp is shared by every item and the result, so all items report the same
            // verification time.
            var ahora = DateTime.Now;
            // The summary supplies identity, RNC validity, main office and representative data.
            // Section A and the preconditions item read it.
            var resumen = FacturacionElectronicaConfigService.ObtenerResumenEmpresa(db, ctx.EmpresaId);
            // Most items in sections B to F read this configuration: the enabled flag,
            // environment, per-company parameters, e-CF sequences, API URL and user, contingency
            // mode, timeouts and retries.
            var cfg = FacturacionElectronicaConfigService.ObtenerConfiguracionGeneral(db, ctx.EmpresaId);
            // The caller's recent diagnostic is passed on, so the certificate state can reflect a
            // connection test run in the same session. The same object is read again below for the
            // RNC, authentication and communication items.
            var cert = FacturacionElectronicaConexionService.ObtenerEstadoCertificado(db, ctx.EmpresaId, diagnosticoReciente);
            bool migracionFaltante;
            // Stage progress decides HAB_PROCESO_CERTIFICACION and part of the official
            // authorization. The same list is counted again in CalcularTotalesYDimensiones for the
            // certification summary text.
            var etapas = FacturacionElectronicaCertificacionService.ObtenerEtapasCertificacion(db, ctx.EmpresaId, out migracionFaltante);
            bool migracionConfirmacionesFaltante;
            // The dictionary is keyed by check code. Only HAB_AUTORIZACION_OFICIAL and
            // CERT_PRUEBA_FIRMA are looked up in it below.
            var confirmaciones = CargarConfirmacionesManuales(db, ctx.EmpresaId, out migracionConfirmacionesFaltante);
            // These counts feed CERT_PRUEBA_FIRMA, ECF_TRAZABILIDAD, OP_CONTINGENCIA and
            // OP_PENDIENTES_SEGUIMIENTO. With no connection they stay at zero and false.
            var operativa = ObtenerEstadisticasOperativas(db, ctx.EmpresaId);

            // This is true if any of the certificate metadata, certification stages or
            // confirmations tables is missing. It is shown alongside the items and does not change
            // their states.
            bool migracionGlobal = cert.MigracionPendiente || migracionFaltante || migracionConfirmacionesFaltante;

            // Only the header fields are set here. Items and every total are filled in after all
            // checks have been built.
            var result = new ResultadoChecklistECFDto
            {
                EmpresaId = ctx.EmpresaId,
                RNC = resumen.RNC,
                RazonSocial = resumen.RazonSocial,
                Ambiente = cfg.Ambiente,
                FechaUltimaValidacion = ahora,
                MigracionPendiente = migracionGlobal
            };

            // Items appear in the order of the Add calls below. That order groups them by category
            // A to F.
            var items = new List<ItemChecklistECFDto>();

            // When this is false, every item outside section A becomes NoAplica except
            // HAB_ECF_ACTIVADO, which becomes Pendiente. That makes six items applicable in total.
            bool isHabilitada = cfg.FacturacionElectronicaHabilitada;
            // The environment is compared without regard to case, so "prod" also counts as
            // production.
            bool isProduccion = string.Equals(cfg.Ambiente, "PROD", StringComparison.OrdinalIgnoreCase);

            // –––––––––––––––––––––––––––––––––––––––––––––––––––––––
            // A. INFORMACIÓN EMPRESARIAL
            // –––––––––––––––––––––––––––––––––––––––––––––––––––––––
            items.Add(CrearItem("EMP_IDENTIFICADA", CategoriaChecklistECF.InformacionEmpresarial,
                "Empresa identificada y activa", "Verifica que la empresa exista en el catálogo maestro y se encuentre activa.",
                resumen.EmpresaId > 0 && !string.IsNullOrWhiteSpace(resumen.RazonSocial) && resumen.EsEmpresaActiva
                    ? EstadoChecklistECF.Correcto : EstadoChecklistECF.Error,
                resumen.EsEmpresaActiva ? $"Empresa #{resumen.EmpresaId} activa." : "Empresa inactiva o sin registro completo en TEMPRESAS.",
                "TEMPRESAS",
                resumen.EsEmpresaActiva ? "Sin acción requerida." : "Active la empresa desde Administración de Empresas.",
                "tabResumen", "cboEmpresa", ahora));

            // A blank RNC is an Error regardless of RncFormatoValido.
            items.Add(CrearItem("EMP_RNC_VALIDO", CategoriaChecklistECF.InformacionEmpresarial,
                "RNC configurado y con formato válido", "Comprueba que el RNC/Cédula del emisor cumpla el algoritmo oficial DGII (Módulo 11 / Módulo 10).",
                string.IsNullOrWhiteSpace(resumen.RNC)
                    ? EstadoChecklistECF.Error
                    : (resumen.RncFormatoValido ? EstadoChecklistECF.Correcto : EstadoChecklistECF.Error),
                string.IsNullOrWhiteSpace(resumen.RNC)
                    ? "RNC vacío en ficha de empresa."
                    : (resumen.RncFormatoValido ? $"RNC {resumen.RNC} válido según dígito verificador." : $"RNC '{resumen.RNC}' no supera validación fiscal DGII."),
                "TEMPRESAS.RNC + FiscalUtils",
                resumen.RncFormatoValido ? "Sin acción requerida." : "Corrija el RNC en la ficha maestra de la empresa (FormEmpresaR).",
                "tabResumen", "txtRnc", ahora));

            // A blank name is also one of the conditions of EMP_IDENTIFICADA, so it produces Error
            // in both items.
            items.Add(CrearItem("EMP_RAZON_SOCIAL", CategoriaChecklistECF.InformacionEmpresarial,
                "Razón social registrada", "Valida que la razón social oficial esté registrada para incluirse en el nodo Emisor del XML.",
                !string.IsNullOrWhiteSpace(resumen.RazonSocial) ? EstadoChecklistECF.Correcto : EstadoChecklistECF.Error,
                !string.IsNullOrWhiteSpace(resumen.RazonSocial)
                    ? $"Razón social: {resumen.RazonSocial}."
                    : "Falta razón social en TEMPRESAS.",
                "TEMPRESAS.Nombre",
                !string.IsNullOrWhiteSpace(resumen.RazonSocial) ? "Sin acción requerida." : "Complete la razón social en FormEmpresaR.",
                "tabResumen", "lblRazonSocial", ahora));

            // The item is an Error when there is no main office at all. It is only an Advertencia
            // when the office exists but its address or phone is blank.
            bool isOficinaValid = resumen.TieneOficinaPrincipal && !string.IsNullOrWhiteSpace(resumen.OficinaDireccion) && !string.IsNullOrWhiteSpace(resumen.OficinaTelefono);
            // The recommended action follows isOficinaValid alone. With no main office it still
            // asks to complete the office data.
            items.Add(CrearItem("EMP_DATOS_FISCALES_OFICINA", CategoriaChecklistECF.InformacionEmpresarial,
                "Dirección y datos fiscales de oficina principal", "Verifica que la oficina principal tenga dirección, teléfono y datos fiscales requeridos por DGII.",
                !resumen.TieneOficinaPrincipal
                    ? EstadoChecklistECF.Error
                    : (isOficinaValid ? EstadoChecklistECF.Correcto : EstadoChecklistECF.Advertencia),
                !resumen.TieneOficinaPrincipal
                    ? "No existe oficina principal activa en TEMPRESAS_OFICINAS."
                    : (isOficinaValid ? $"Oficina '{resumen.OficinaNombre}' con dirección y teléfono completos." : "Falta dirección o teléfono en la oficina principal."),
                "TEMPRESAS_OFICINAS",
                isOficinaValid ? "Sin acción requerida." : "Complete dirección, teléfono y correo en Oficinas/Sucursales.",
                "tabResumen", "lblOficina", ahora));

            // A missing representative lowers the score as Advertencia but never counts as an
            // Error.
            items.Add(CrearItem("EMP_REPRESENTANTE_EMISOR", CategoriaChecklistECF.InformacionEmpresarial,
                "Datos de representante / emisor disponibles", "Comprueba si existe al menos un representante o gerente activo registrado para trámites DGII.",
                resumen.TieneRepresentanteEmisor ? EstadoChecklistECF.Correcto : EstadoChecklistECF.Advertencia,
                resumen.TieneRepresentanteEmisor
                    ? $"Representante registrado: {resumen.RepresentanteNombre}."
                    : "No hay representante registrado en TEMPRESAS_REPRESENTANTES (recomendado para certificación y Declaración Jurada).",
                "TEMPRESAS_REPRESENTANTES",
                resumen.TieneRepresentanteEmisor ? "Sin acción requerida." : "Registre los datos del representante autorizado.",
                "tabResumen", "lblRepresentante", ahora));

            // –––––––––––––––––––––––––––––––––––––––––––––––––––––––
            // B. HABILITACIÓN Y CERTIFICACIÓN
            // –––––––––––––––––––––––––––––––––––––––––––––––––––––––
            items.Add(CrearItem("HAB_ECF_ACTIVADO", CategoriaChecklistECF.HabilitacionCertificacion,
                "Facturación electrónica (e-CF) habilitada", "Verifica el parámetro USA_FACTURA_ELECTRONICA para la empresa.",
                isHabilitada ? EstadoChecklistECF.Correcto : EstadoChecklistECF.Pendiente,
                isHabilitada
                    ? "USA_FACTURA_ELECTRONICA = 1."
                    : "La empresa opera con facturación tradicional (USA_FACTURA_ELECTRONICA = 0).",
                "TSISTEMA_VARIABLES (USA_FACTURA_ELECTRONICA)",
                isHabilitada ? "Sin acción requerida." : "Active e-CF en Configuración General si la empresa operará como emisor electrónico.",
                "tabConfiguracion", "chkHabilitarECF", ahora));

            // A value inherited from a global default does not count. Only a DGII_AMBIENTE stored
            // for this company gives Correcto.
            bool isAmbienteConfigurado = cfg.Parametros.Any(p => p.Variable == "DGII_AMBIENTE" && p.ConfiguradoEnEmpresa);
            // When e-CF is enabled but the environment is inherited, the state is Advertencia. The
            // reason still shows cfg.Ambiente, the value actually in effect.
            items.Add(CrearItem("HAB_AMBIENTE_DEFINIDO", CategoriaChecklistECF.HabilitacionCertificacion,
                "Ambiente de operación definido", "Comprueba que la empresa defina explícitamente su propio DGII_AMBIENTE (DEV, CERT o PROD).",
                isHabilitada ? (isAmbienteConfigurado ? EstadoChecklistECF.Correcto : EstadoChecklistECF.Advertencia) : EstadoChecklistECF.NoAplica,
                isAmbienteConfigurado
                    ? $"Ambiente configurado por empresa: {cfg.Ambiente}."
                    : $"Usa valor heredado/predeterminado ({cfg.Ambiente}); se recomienda fijar DGII_AMBIENTE por empresa.",
                "TSISTEMA_VARIABLES (DGII_AMBIENTE)",
                isAmbienteConfigurado ? "Sin acción requerida." : "Guarde el ambiente DGII específico para esta empresa.",
                "tabConfiguracion", "cboAmbiente", ahora));

            // Any stage validated by DGII counts here, whatever its number. The "/15" in the
            // reason is fixed text, not a count of the stages returned.
            int etapaAprobada = etapas.Count(e => e.Estado == EstadoEtapaCertificacion.ValidadoPorDGII);
            int etapasInternas = etapas.Count(e => e.Estado == EstadoEtapaCertificacion.CompletadoInternamente);
            // Completion is keyed on NumeroEtapa being 15, not on how many stages are validated.
            bool etapaFinalOficial = etapas.Any(e => e.NumeroEtapa == 15 && e.Estado == EstadoEtapaCertificacion.ValidadoPorDGII);

            // Only a DGII-validated stage 15 gives Correcto. Any validated or internally completed
            // stage gives Advertencia, even when stages 1 to 14 are all validated. No progress at
            // all gives Pendiente.
            items.Add(CrearItem("HAB_PROCESO_CERTIFICACION", CategoriaChecklistECF.HabilitacionCertificacion,
                "Seguimiento del proceso de certificación (15 etapas)", "Evalúa el avance registrado en las 15 etapas oficiales del proceso DGII.",
                isHabilitada
                    ? (etapaFinalOficial ? EstadoChecklistECF.Correcto : ((etapaAprobada > 0 || etapasInternas > 0) ? EstadoChecklistECF.Advertencia : EstadoChecklistECF.Pendiente))
                    : EstadoChecklistECF.NoAplica,
                $"{etapaAprobada}/15 etapas validadas por DGII; {etapasInternas} completada(s) internamente.",
                "TECF_CERTIFICACION_ETAPAS",
                etapaFinalOficial ? "Proceso de certificación finalizado." : "Actualice el progreso y evidencias en la pestaña Certificación.",
                "tabCertificado", "dgvEtapas", ahora));

            // When the code is absent, confirmAuth holds default values and
            // tieneConfirmacionAutorizacion is false. Every later use of confirmAuth is guarded by
            // that flag.
            bool tieneConfirmacionAutorizacion = confirmaciones.TryGetValue("HAB_AUTORIZACION_OFICIAL", out var confirmAuth);
            // Official authorization holds only when DGII has validated stage 15, or when a manual
            // confirmation is current, has state Correcto and carries non-blank evidence. Local
            // technical checks never set this flag on their own.
            bool isAutorizacionOficialOk = etapaFinalOficial || (tieneConfirmacionAutorizacion && confirmAuth.esVigente && confirmAuth.estado == EstadoChecklistECF.Correcto && !string.IsNullOrWhiteSpace(confirmAuth.evidencia));

            // When e-CF is enabled but authorization is missing, PROD gives Error and any other
            // environment gives NoVerificado. For example, CERT with no stage 15 and no
            // confirmation is NoVerificado, which still stays in the percentage's denominator.
            items.Add(CrearItem("HAB_AUTORIZACION_OFICIAL", CategoriaChecklistECF.HabilitacionCertificacion,
                "Autorización oficial DGII como emisor electrónico", "Verifica si consta autorización oficial DGII mediante Etapa 15 validada o confirmación manual con evidencia.",
                !isHabilitada
                    ? EstadoChecklistECF.NoAplica
                    : (isAutorizacionOficialOk ? EstadoChecklistECF.Correcto : (isProduccion ? EstadoChecklistECF.Error : EstadoChecklistECF.NoVerificado)),
                !isAutorizacionOficialOk
                    ? "Sin evidencia registrada de autorización oficial DGII. Las validaciones técnicas locales no sustituyen la autorización oficial."
                    : (etapaFinalOficial
                        ? "Autorización oficial verificada vía Etapa 15 (Finalizado)."
                        : $"Confirmada manualmente por {(tieneConfirmacionAutorizacion ? confirmAuth.confirmadoPor : string.Empty)} (Evidencia: {(tieneConfirmacionAutorizacion ? confirmAuth.evidencia : string.Empty)})."),
                "TECF_CERTIFICACION_ETAPAS / TECF_CHECKLIST_CONFIRMACIONES",
                isAutorizacionOficialOk ? "Sin acción requerida." : "Registre evidencia del Portal DGII en Certificación (Etapa 15) o mediante Confirmación Manual.",
                "tabCertificado", "btnConfirmarManual", ahora, esManual: true,
                confirmadoPor: tieneConfirmacionAutorizacion ? confirmAuth.confirmadoPor ?? string.Empty : string.Empty,
                evidenciaManual: tieneConfirmacionAutorizacion ? confirmAuth.evidencia ?? string.Empty : string.Empty));

            // A sequence counts as usable only if it is neither expired nor exhausted. This same
            // count feeds the preconditions item and the sequence summary.
            int secuenciasDisponibles = cfg.SecuenciasECF.Count(s => !s.EstaVencida && !s.Agotada);
            // Enabled with zero usable sequences gives Pendiente here. ECF_SECUENCIAS gives Error
            // only when the list itself is empty.
            items.Add(CrearItem("HAB_TIPOS_COMPROBANTES", CategoriaChecklistECF.HabilitacionCertificacion,
                "Tipos de comprobantes e-CF habilitados", "Comprueba que existan secuencias electrónicas (E31-E47) activas configuradas para la empresa.",
                isHabilitada ? (secuenciasDisponibles > 0 ? EstadoChecklistECF.Correcto : EstadoChecklistECF.Pendiente) : EstadoChecklistECF.NoAplica,
                secuenciasDisponibles > 0
                    ? $"{secuenciasDisponibles} secuencia(s) e-CF habilitada(s) con folios disponibles."
                    : "No hay secuencias e-CF (31..47) vigentes con folios disponibles.",
                "TEMPRESAS_NCF_X_OFICINAS",
                secuenciasDisponibles > 0 ? "Sin acción requerida." : "Configure secuencias E31/E32/E33/E34 en Oficinas NCF.",
                "tabConfiguracion", "dgvSecuencias", ahora));

            // This requires only a non-blank ApiUrl. The stricter absolute http/https check is
            // applied separately in DGII_URL_SERVICIO.
            bool preCondiciones = resumen.EsEmpresaActiva && resumen.RncFormatoValido && isHabilitada && !string.IsNullOrWhiteSpace(cfg.ApiUrl) && secuenciasDisponibles > 0;
            // The composite item repeats conditions already reported separately. One missing RNC
            // or URL therefore lowers the score in more than one item.
            items.Add(CrearItem("HAB_PRECONDICIONES_EMISION", CategoriaChecklistECF.HabilitacionCertificacion,
                "Precondiciones básicas para iniciar emisión", "Valida en conjunto identidad fiscal, activación e-CF, URL de bus y al menos una secuencia e-CF disponible.",
                isHabilitada ? (preCondiciones ? EstadoChecklistECF.Correcto : EstadoChecklistECF.Pendiente) : EstadoChecklistECF.NoAplica,
                preCondiciones ? "Condiciones base mínimas presentes." : "Faltan requisitos de identidad fiscal, parámetros DGII o secuencias e-CF.",
                "Evaluación compuesta",
                preCondiciones ? "Verifique certificado y conexión DGII antes de emitir." : "Resuelva los elementos pendientes o con error.",
                "tabResumen", "dgvChecklist", ahora));

            // –––––––––––––––––––––––––––––––––––––––––––––––––––––––
            // C. CERTIFICADO DIGITAL
            // –––––––––––––––––––––––––––––––––––––––––––––––––––––––
            items.Add(CrearItem("CERT_DISPONIBLE", CategoriaChecklistECF.CertificadoDigital,
                "Certificado digital disponible en bus fiscal", "Verifica si el certificado digital X.509 (.pfx/.p12) consta disponible en JCSOFTERPWeb.",
                isHabilitada ? ((cert.CertificadoDisponible == true) ? EstadoChecklistECF.Correcto : (cert.CertificadoDisponible == false ? EstadoChecklistECF.Error : EstadoChecklistECF.NoVerificado)) : EstadoChecklistECF.NoAplica,
                cert.CertificadoDisponible == true
                    ? "Certificado confirmado disponible en JCSOFTERPWeb."
                    : (cert.CertificadoDisponible == false ? "JCSOFTERPWeb reporta certificado no disponible para esta empresa." : "Ejecute 'Probar conexión' o 'Verificar configuración' para comprobar disponibilidad en JCSOFTERPWeb."),
                "JCSOFTERPWeb / TECF_CERTIFICADO_METADATA",
                cert.CertificadoDisponible == true ? "Sin acción requerida." : "Cargue o vincule el certificado en JCSOFTERPWeb y ejecute la prueba de conexión.",
                "tabCertificadoDigital", "btnVerificarCertWeb", ahora));

            // Any single piece of metadata is enough: holder, issuer, expiry date, or confirmed
            // availability.
            bool tieneMetadaCert = !string.IsNullOrWhiteSpace(cert.Titular) || !string.IsNullOrWhiteSpace(cert.Emisor) || cert.FechaVencimiento.HasValue || cert.CertificadoDisponible == true;
            // When only availability is confirmed and no holder is stored, the reason uses a fixed
            // placeholder instead of the holder name.
            items.Add(CrearItem("CERT_CARGADO", CategoriaChecklistECF.CertificadoDigital,
                "Información / registro de certificado cargado", "Comprueba que existan metadatos de certificado o confirmación de carga en JCSOFTERPWeb.",
                isHabilitada ? (tieneMetadaCert ? EstadoChecklistECF.Correcto : EstadoChecklistECF.Pendiente) : EstadoChecklistECF.NoAplica,
                tieneMetadaCert
                    ? $"Titular: {(string.IsNullOrWhiteSpace(cert.Titular) ? "Verificado en Web" : cert.Titular)}."
                    : "Sin metadatos ni verificación previa de certificado registrada.",
                "TECF_CERTIFICADO_METADATA",
                tieneMetadaCert ? "Sin acción requerida." : "Registre fecha de vencimiento/emisor o verifique contra JCSOFTERPWeb.",
                "tabCertificadoDigital", "txtCertTitular", ahora));

            // A null level becomes empty text, which matches none of the level names below.
            // CertificadoVigente alone then decides the branch.
            string nivelAlerta = cert.NivelAlertaVencimiento ?? string.Empty;
            // These defaults survive only when e-CF is enabled, the level is unrecognised and
            // CertificadoVigente is null.
            EstadoChecklistECF alertaCertEstado = EstadoChecklistECF.NoVerificado;
            string alertaCertMotivoSafe = "Sin fecha de vencimiento registrada para evaluar alertas.";

            // The order matters. A certificate that is expired, or whose CertificadoVigente is
            // false, is an Error even if an alert level is also set. If the level is unrecognised
            // and CertificadoVigente is null, the item stays NoVerificado with the default
            // message.
            if (!isHabilitada)
            {
                alertaCertEstado = EstadoChecklistECF.NoAplica;
                alertaCertMotivoSafe = "Facturación electrónica deshabilitada.";
            }
            else if (nivelAlerta == "VENCIDO" || cert.CertificadoVigente == false)
            {
                alertaCertEstado = EstadoChecklistECF.Error;
                // In the Error, Advertencia and Correcto branches, the reason is the text of the
                // last certificate verification, not a message built here.
                alertaCertMotivoSafe = cert.ResultadoUltimaVerificacion;
            }
            else if (nivelAlerta == "CRITICO" || nivelAlerta == "URGENTE" || nivelAlerta == "ATENCION")
            {
                // Advertencia NO bloqueante: cualquier certificado próximo a vencer dispara Advertencia.
                alertaCertEstado = EstadoChecklistECF.Advertencia;
                alertaCertMotivoSafe = cert.ResultadoUltimaVerificacion;
            }
            else if (nivelAlerta == "VIGENTE" || cert.CertificadoVigente == true)
            {
                // For example, level "ATENCION" with CertificadoVigente true gives Advertencia,
                // because the warning branch is tested first.
                alertaCertEstado = EstadoChecklistECF.Correcto;
                alertaCertMotivoSafe = cert.ResultadoUltimaVerificacion;
            }

            // Any state other than Correcto, including NoAplica and NoVerificado, shows the
            // renewal action.
            items.Add(CrearItem("CERT_VIGENCIA", CategoriaChecklistECF.CertificadoDigital,
                "Fecha de vencimiento vigente y alertas", "Evalúa vigencia del certificado digital y umbrales de alerta configurables (30, 15, 7 días).",
                alertaCertEstado,
                alertaCertMotivoSafe,
                "TECF_CERTIFICADO_METADATA + DGII_CERT_ALERTA_DIAS",
                alertaCertEstado == EstadoChecklistECF.Correcto ? "Monitorear periódicamente." : "Verifique o renueve el certificado digital antes de su vencimiento.",
                "tabCertificadoDigital", "dtpCertVence", ahora));

            // Both flags must be true. Only an explicit CertificadoVigente = false makes this an
            // Error; unknown values stay NoVerificado.
            bool esFirmaApta = (cert.CertificadoDisponible == true && cert.CertificadoVigente == true);
            // For example, available true with validity null is NoVerificado. Available false with
            // validity true is also NoVerificado, because only the validity flag can produce Error
            // here.
            items.Add(CrearItem("CERT_USO_FIRMA", CategoriaChecklistECF.CertificadoDigital,
                "Certificado utilizable para firma XMLDSig", "Verifica aptitud del certificado para firma digital SHA-256 en el bus fiscal.",
                isHabilitada ? (esFirmaApta ? EstadoChecklistECF.Correcto : (cert.CertificadoVigente == false ? EstadoChecklistECF.Error : EstadoChecklistECF.NoVerificado)) : EstadoChecklistECF.NoAplica,
                esFirmaApta ? "Certificado activo y vigente en el bus de firma." : "Pendiente verificar disponibilidad y vigencia en JCSOFTERPWeb.",
                "JCSOFTERPWeb",
                esFirmaApta ? "Sin acción requerida." : "Ejecute verificación en pestaña Certificado Digital.",
                "tabCertificadoDigital", "btnVerificarCertWeb", ahora));

            // Only a recent diagnostic that actually reports RncCoincideEnBus decides this item.
            // Without one, it stays NoVerificado.
            EstadoChecklistECF correspCertEstado = EstadoChecklistECF.NoVerificado;
            // This default reason is kept when e-CF is enabled but no diagnostic was passed, or
            // the diagnostic left RncCoincideEnBus null.
            string correspCertMotivo = "No se ha verificado correspondencia de RNC entre empresa local y bus fiscal.";
            if (!isHabilitada) {
                correspCertEstado = EstadoChecklistECF.NoAplica;
                correspCertMotivo = "Facturación electrónica deshabilitada.";
            } else if (diagnosticoReciente != null && diagnosticoReciente.RncCoincideEnBus.HasValue) {
                // The comparison itself is made elsewhere. This code only maps the reported true
                // or false to Correcto or Error.
                correspCertEstado = diagnosticoReciente.RncCoincideEnBus.Value ? EstadoChecklistECF.Correcto : EstadoChecklistECF.Error;
                // Both the local RNC and the RNC reported by the bus appear in the text, so a
                // mismatch can be read directly from the reason.
                correspCertMotivo = diagnosticoReciente.RncCoincideEnBus.Value
                    ? $"RNC local ({resumen.RNC}) coincide exactamente con el tenant en JCSOFTERPWeb ({diagnosticoReciente.RncEnBus})."
                    : $"DISCREPANCIA CRÍTICA: RNC local ({resumen.RNC}) difiere del tenant Web ({diagnosticoReciente.RncEnBus}).";
            }

            // This item reads the caller's diagnostic, so a fresh evaluation without one always
            // leaves it NoVerificado while e-CF is enabled.
            items.Add(CrearItem("CERT_CORRESPONDENCIA_EMPRESA", CategoriaChecklistECF.CertificadoDigital,
                "Correspondencia RNC empresa ↔ certificado/tenant", "Garantiza que la empresa nunca utilice el certificado o tenant de otra empresa.",
                correspCertEstado, correspCertMotivo,
                "TEMPRESAS + JCSOFTERPWeb",
                correspCertEstado == EstadoChecklistECF.Correcto ? "Aislamiento verificado." : "Verifique la vinculación multi-ERP y RNC en Conexión DGII.",
                "tabConexion", "btnProbarConexion", ahora));

            // This is fixed to Correcto whenever e-CF is enabled. Nothing is queried at runtime.
            items.Add(CrearItem("CERT_CLAVE_SEGURA", CategoriaChecklistECF.CertificadoDigital,
                "Custodia segura de clave privada del certificado", "Verifica que las claves privadas del .pfx no residan en terminales cliente ni tablas del ERP.",
                isHabilitada ? EstadoChecklistECF.Correcto : EstadoChecklistECF.NoAplica,
                "Cumplido por arquitectura: certificado y clave custodiados en JCSOFTERPWeb (inmunidad de secretos en VelreFenERP).",
                "Arquitectura VelreFenERP ↔ JCSOFTERPWeb",
                "No almacenar archivos .pfx ni contraseñas en clientes WinForms.",
                "tabCertificadoDigital", "lblModeloCustodia", ahora));

            // The lookup ignores case, like every lookup on this dictionary.
            bool tieneConfirmacionFirma = confirmaciones.TryGetValue("CERT_PRUEBA_FIRMA", out var confirmSig);
            // Unlike the authorization check, a manual confirmation passes here without evidence.
            // Any e-CF sale with a non-blank security code also passes, even when no confirmation
            // exists.
            bool isPruebaFirmaOk = (tieneConfirmacionFirma && confirmSig.esVigente && confirmSig.estado == EstadoChecklistECF.Correcto) || operativa.TieneComprobantesFirmados;
            // The reason names the confirming user whenever a confirmation row exists, whatever
            // its stored state. It mentions signed sales first when there are any.
            items.Add(CrearItem("CERT_PRUEBA_FIRMA", CategoriaChecklistECF.CertificadoDigital,
                "Prueba de firma digital satisfactoria", "Comprueba evidencia de al menos una firma XMLDSig exitosa en pruebas o comprobantes previos sin enviar tráfico innecesario.",
                isHabilitada ? (isPruebaFirmaOk ? EstadoChecklistECF.Correcto : EstadoChecklistECF.NoVerificado) : EstadoChecklistECF.NoAplica,
                operativa.TieneComprobantesFirmados
                    ? "Existen comprobantes con código de seguridad y fecha de firma digital registrados en la empresa."
                    : (tieneConfirmacionFirma ? $"Confirmada manualmente por {confirmSig.confirmadoPor}." : "Sin comprobantes firmados ni validación manual registrada aún."),
                "TVENTAS / TDGII_CERT_EVIDENCIAS / TECF_CHECKLIST_CONFIRMACIONES",
                isPruebaFirmaOk ? "Sin acción requerida." : "Ejecute validación/simulación en CERT o registre confirmación manual con evidencia.",
                "tabPaso4", "btnConfirmarManual", ahora, esManual: true,
                confirmadoPor: tieneConfirmacionFirma ? confirmSig.confirmadoPor ?? string.Empty : string.Empty,
                evidenciaManual: tieneConfirmacionFirma ? confirmSig.evidencia ?? string.Empty : string.Empty));

            // –––––––––––––––––––––––––––––––––––––––––––––––––––––––
            // D. CONFIGURACIÓN DGII
            // –––––––––––––––––––––––––––––––––––––––––––––––––––––––
            bool urlValida = Uri.TryCreate(cfg.ApiUrl, UriKind.Absolute, out var parsedDgiiUrl) && (parsedDgiiUrl.Scheme == Uri.UriSchemeHttp || parsedDgiiUrl.Scheme == Uri.UriSchemeHttps);
            // A null or relative URL fails TryCreate, and schemes other than http or https fail
            // the scheme test. Either gives Error when e-CF is enabled.
            items.Add(CrearItem("DGII_URL_SERVICIO", CategoriaChecklistECF.ConfiguracionDGII,
                "URL de servicios fiscales (JCSOFTERPWeb)", "Verifica que DGII_API_URL y los endpoints de autenticación, emisión y consulta estén configurados.",
                isHabilitada ? (urlValida ? EstadoChecklistECF.Correcto : EstadoChecklistECF.Error) : EstadoChecklistECF.NoAplica,
                urlValida
                    ? $"URL configurada: {cfg.ApiUrl} (Prefijo ambiente: /{cfg.Ambiente})."
                    : "DGII_API_URL inválida o vacía.",
                "TSISTEMA_VARIABLES (DGII_API_URL)",
                urlValida ? "Sin acción requerida." : "Configure DGII_API_URL en la pestaña Conexión DGII.",
                "tabConexion", "txtApiUrl", ahora));

            // The credential values are checked by the connection service. Here only the result
            // and the two absence flags are used.
            bool isCredencialesOk = FacturacionElectronicaConexionService.VerificarCredenciales(
                db, ctx.EmpresaId, out bool userAusente, out bool passAusente, out string credEstado, out string credMotivoDetalle);
            // For example, with only the password missing, the reason is "Pendiente configurar:
            // DGII_API_PASSWORD". With only the user missing, Trim removes the trailing space
            // after "DGII_API_USER".
            items.Add(CrearItem("DGII_CREDENCIALES", CategoriaChecklistECF.ConfiguracionDGII,
                "Credenciales JWT configuradas", "Comprueba presencia de DGII_API_USER y DGII_API_PASSWORD sin exponer sus valores.",
                isHabilitada ? (isCredencialesOk ? EstadoChecklistECF.Correcto : EstadoChecklistECF.Pendiente) : EstadoChecklistECF.NoAplica,
                isCredencialesOk
                    ? $"Usuario '{cfg.ApiUser}' y contraseña configurados (protegida)."
                    : ("Pendiente configurar: " + (userAusente ? "DGII_API_USER " : "") + (passAusente ? "DGII_API_PASSWORD" : "")).Trim(),
                "TSISTEMA_VARIABLES (DGII_API_USER / DGII_API_PASSWORD)",
                isCredencialesOk ? "Sin acción requerida." : "Configure usuario y contraseña en Conexión DGII.",
                "tabConexion", "txtApiUser", ahora));

            // Only PROD without official authorization gives Advertencia. Any other environment
            // gives Correcto whenever e-CF is enabled, authorized or not.
            items.Add(CrearItem("DGII_COHERENCIA_AMBIENTE", CategoriaChecklistECF.ConfiguracionDGII,
                "Coherencia de ambiente y aislamiento de pruebas", "Valida que el ambiente seleccionado corresponda al flujo operativo (DEV/CERT para pruebas, PROD bloqueado para simulaciones).",
                isHabilitada ? (isProduccion && !isAutorizacionOficialOk ? EstadoChecklistECF.Advertencia : EstadoChecklistECF.Correcto) : EstadoChecklistECF.NoAplica,
                isProduccion && !isAutorizacionOficialOk
                    ? "Ambiente en PROD sin evidencia de autorización oficial DGII registrada."
                    : $"Ambiente efectivo: {cfg.Ambiente} (aislado por empresa).",
                "TSISTEMA_VARIABLES (DGII_AMBIENTE)",
                isProduccion && !isAutorizacionOficialOk ? "Confirme autorización oficial o retorne a CERT si sigue en certificación." : "Sin acción requerida.",
                "tabConfiguracion", "cboAmbiente", ahora));

            // Null here means no connection test was passed in. The authentication and
            // communication items then report NoVerificado instead of failing.
            var diagAuth = diagnosticoReciente;
            // A diagnostic that exists but reports a failed authentication gives Error. There is
            // no Advertencia level for authentication.
            EstadoChecklistECF authDiagEstado = isHabilitada
                ? (diagAuth == null ? EstadoChecklistECF.NoVerificado : (diagAuth.AutenticacionOk ? EstadoChecklistECF.Correcto : EstadoChecklistECF.Error))
                : EstadoChecklistECF.NoAplica;
            // On a failure, the reason is the diagnostic's own detail message, and the latency is
            // shown only on success.
            items.Add(CrearItem("DGII_AUTENTICACION_PROBADA", CategoriaChecklistECF.ConfiguracionDGII,
                "Autenticación contra bus fiscal comprobada", "Evalúa resultado de la última prueba no destructiva de autenticación JWT.",
                authDiagEstado,
                diagAuth == null ? "No ejecutada en esta sesión (pulse 'Probar conexión' o 'Verificar configuración')." : (diagAuth.AutenticacionOk ? $"Autenticación JWT exitosa ({diagAuth.LatenciaMs} ms)." : diagAuth.MensajeDetalle),
                "Diagnóstico JCSOFTERPWeb",
                authDiagEstado == EstadoChecklistECF.Correcto ? "Sin acción requerida." : "Ejecute 'Probar conexión' en la pestaña Conexión DGII.",
                "tabConexion", "btnProbarConexion", ahora));

            // Network down gives Error. Network up but a failed service response gives
            // Advertencia. No diagnostic in this session gives NoVerificado.
            EstadoChecklistECF commDiagEstado = isHabilitada
                ? (diagAuth == null ? EstadoChecklistECF.NoVerificado : (diagAuth.RedDisponible && diagAuth.RespuestaServicioOk ? EstadoChecklistECF.Correcto : (diagAuth.RedDisponible ? EstadoChecklistECF.Advertencia : EstadoChecklistECF.Error)))
                : EstadoChecklistECF.NoAplica;
            // Both diagnostic items share one diagnostic, so one connection test decides
            // authentication and communication together.
            items.Add(CrearItem("DGII_COMUNICACION_PROBADA", CategoriaChecklistECF.ConfiguracionDGII,
                "Conectividad y respuesta de servicios comprobada", "Evalúa conectividad de red y respuesta del servicio de estado en JCSOFTERPWeb sin emitir comprobantes.",
                commDiagEstado,
                diagAuth == null ? "Sin prueba de conectividad en esta sesión." : diagAuth.MensajeDetalle,
                "Diagnóstico JCSOFTERPWeb",
                commDiagEstado == EstadoChecklistECF.Correcto ? "Sin acción requerida." : "Verifique URL, firewall y estado de JCSOFTERPWeb.",
                "tabConexion", "btnProbarConexion", ahora));

            // –––––––––––––––––––––––––––––––––––––––––––––––––––––––
            // E. COMPROBANTES ELECTRÓNICOS
            // –––––––––––––––––––––––––––––––––––––––––––––––––––––––
            bool hasAgotadas = cfg.SecuenciasECF.Any(s => s.EstaVencida || s.Agotada);
            // A sequence marked for reorder gives Advertencia in ECF_SECUENCIAS even when it is
            // still usable.
            bool hasReorden = cfg.SecuenciasECF.Any(s => s.EnReorden);

            // For example, three sequences where one is exhausted gives Advertencia. The action
            // text follows only the empty and expired-or-exhausted cases, so reorder alone shows
            // no action.
            items.Add(CrearItem("ECF_SECUENCIAS", CategoriaChecklistECF.ComprobantesElectronicos,
                "Secuencias e-CF disponibles y vigentes", "Verifica existencia y vigencia de secuencias electrónicas (31-47) en TEMPRESAS_NCF_X_OFICINAS.",
                isHabilitada ? (cfg.SecuenciasECF.Count == 0 ? EstadoChecklistECF.Error : ((hasAgotadas || hasReorden) ? EstadoChecklistECF.Advertencia : EstadoChecklistECF.Correcto)) : EstadoChecklistECF.NoAplica,
                cfg.SecuenciasECF.Count == 0 ? "No existen secuencias e-CF configuradas para la empresa." : $"{cfg.SecuenciasECF.Count} secuencia(s) configurada(s); {secuenciasDisponibles} vigente(s) con folios disponibles.",
                "TEMPRESAS_NCF_X_OFICINAS",
                (cfg.SecuenciasECF.Count == 0 || hasAgotadas) ? "Administre las secuencias e-CF de sus oficinas." : "Sin acción requerida.",
                "tabConfiguracion", "btnAdminNcf", ahora));

            // The prefix must equal "E" followed by TipoNCF as two digits: type 31 gives "E31" and
            // type 5 gives "E05". The comparison ignores case. NumeroActual may equal NumeroMaximo
            // but not exceed it. An empty list gives false, which the item reports as Pendiente
            // rather than Error.
            bool prefixesConsistentes = cfg.SecuenciasECF.Count > 0 && cfg.SecuenciasECF.All(s => s.Prefijo.Equals($"E{s.TipoNCF:00}", StringComparison.OrdinalIgnoreCase) && !(s.NumeroMaximo < s.NumeroActual));
            items.Add(CrearItem("ECF_NUMERACION_CONSISTENTE", CategoriaChecklistECF.ComprobantesElectronicos,
                "Consistencia de prefijos y numeración e-NCF", "Comprueba que los prefijos correspondan al Tipo_NCF (E31..E47) y que Numero_Maximo >= NumeroNCF.",
                isHabilitada ? (cfg.SecuenciasECF.Count == 0 ? EstadoChecklistECF.Pendiente : (prefixesConsistentes ? EstadoChecklistECF.Correcto : EstadoChecklistECF.Error)) : EstadoChecklistECF.NoAplica,
                cfg.SecuenciasECF.Count == 0 ? "Sin secuencias e-CF para validar." : (prefixesConsistentes ? "Todos los prefijos y límites son consistentes." : "Existen secuencias cuyo prefijo no coincide con E{Tipo_NCF} o cuyo actual supera el máximo."),
                "TEMPRESAS_NCF_X_OFICINAS",
                prefixesConsistentes ? "Sin acción requerida." : "Corrija prefijos/máximos en Administrar Secuencias NCF.",
                "tabConfiguracion", "btnAdminNcf", ahora));

            // Only the XSD files for types 31 and 32 are probed, and both must exist on disk.
            string xsd31 = IxteTro.DGII.ValidacionPreventiva.XsdSchemaValidationHelper.ResolverRutaXsd(31, null);
            // Both lookups pass null as the second argument. A path counts only when it is
            // non-empty and the file exists.
            string xsd32 = IxteTro.DGII.ValidacionPreventiva.XsdSchemaValidationHelper.ResolverRutaXsd(32, null);
            // When either schema is missing, the item is Advertencia rather than Error, and its
            // text notes that remote validation continues.
            bool hasXsd = !string.IsNullOrEmpty(xsd31) && System.IO.File.Exists(xsd31) && !string.IsNullOrEmpty(xsd32) && System.IO.File.Exists(xsd32);
            items.Add(CrearItem("ECF_XML_Y_XSD", CategoriaChecklistECF.ComprobantesElectronicos,
                "Motor de generación XML y esquemas XSD disponibles", "Verifica disponibilidad de DgiiBL, ValidacionPreventivaECFService y archivos XSD oficiales DGII.",
                isHabilitada ? (hasXsd ? EstadoChecklistECF.Correcto : EstadoChecklistECF.Advertencia) : EstadoChecklistECF.NoAplica,
                hasXsd ? "Esquemas oficiales e-CF v1.0 accesibles para validación local." : "No se localizaron archivos XSD locales en DGIIDocs (la validación remota en JCSOFTERPWeb seguirá operando).",
                "DGIIDocs + XsdSchemaValidationHelper",
                hasXsd ? "Sin acción requerida." : "Verifique despliegue de la carpeta DGIIDocs/*.xsd junto al ejecutable.",
                "tabPaso4", "btnAbrirPaso4", ahora));

            // This check reads only the local file system, so it behaves the same with or without
            // a database connection.
            bool hasRdlcs = VerificarRdlcDisponibles();
            items.Add(CrearItem("ECF_RI_Y_QR", CategoriaChecklistECF.ComprobantesElectronicos,
                "Representación impresa RDLC y generación QR", "Verifica plantillas RDLC electrónicas (rptFacturaE, rptDevolucionE, RptCompraFacturaE) y motor QRCoder/TimbreElectronicoService.",
                isHabilitada ? (hasRdlcs ? EstadoChecklistECF.Correcto : EstadoChecklistECF.Advertencia) : EstadoChecklistECF.NoAplica,
                hasRdlcs ? "Plantillas RDLC e-CF y servicio TimbreElectronicoService disponibles." : "Algunas plantillas RDLC e-CF no se encontraron en las rutas de ejecución locales.",
                "Reportes RDLC + TimbreElectronicoService",
                hasRdlcs ? "Sin acción requerida." : "Verifique despliegue de archivos rptFacturaE.rdlc / Reportes.",
                "tabComprobantes", "dgvComprobantes", ahora));

            // This item is Correcto whenever e-CF is enabled. Only the sales count in its reason
            // changes, and that count is 0 when the statistics could not be read.
            items.Add(CrearItem("ECF_TRAZABILIDAD", CategoriaChecklistECF.ComprobantesElectronicos,
                "Almacenamiento y trazabilidad de comprobantes", "Comprueba disponibilidad de columnas fiscales (TrackId, Estado, CódigoSeguridad, Timbre) y tablas de evidencias.",
                isHabilitada ? EstadoChecklistECF.Correcto : EstadoChecklistECF.NoAplica,
                $"Trazabilidad activa en TVENTAS/TCXP/TVENTAS_DEVOLUCIONES. Comprobantes e-CF registrados: {operativa.TotalComprobantes}.",
                "TVENTAS / TCXP / TVENTAS_DEVOLUCIONES",
                "Consulte historial y respuestas en Comprobantes Electrónicos.",
                "tabComprobantes", "dgvComprobantes", ahora));

            // Reusing urlValida and isCredencialesOk means a bad URL gives Error in
            // DGII_URL_SERVICIO and Pendiente here as well.
            items.Add(CrearItem("OP_ENVIO_Y_CONSULTA", CategoriaChecklistECF.Operatividad,
                "Servicios de envío y consulta TrackId configurados", "Verifica que existan URL y credenciales para invocar emisión y consulta asíncrona de TrackId.",
                isHabilitada ? (urlValida && isCredencialesOk ? EstadoChecklistECF.Correcto : EstadoChecklistECF.Pendiente) : EstadoChecklistECF.NoAplica,
                urlValida && isCredencialesOk ? "Flujo de envío y consulta TrackId configurado." : "Falta configurar URL o credenciales de servicio.",
                "ServiciosDGII + FiscalService",
                urlValida && isCredencialesOk ? "Sin acción requerida." : "Complete parámetros de conexión en Conexión DGII.",
                "tabConexion", "txtApiUrl", ahora));

            // Contingency off is only Advertencia. The queue count appears in the reason only when
            // contingency is on.
            items.Add(CrearItem("OP_CONTINGENCIA", CategoriaChecklistECF.Operatividad,
                "Proceso de contingencia offline habilitado", "Comprueba DGII_MODO_CONTINGENCIA y cola de contingencia TSISTEMA_DGII_COLA para continuidad en POS.",
                isHabilitada ? (cfg.ModoContingencia ? EstadoChecklistECF.Correcto : EstadoChecklistECF.Advertencia) : EstadoChecklistECF.NoAplica,
                cfg.ModoContingencia
                    ? $"Contingencia habilitada (cola actual en espera: {operativa.EnColaPendiente})."
                    : "DGII_MODO_CONTINGENCIA = 0: si DGII no responde, se bloqueará la facturación.",
                "TSISTEMA_VARIABLES (DGII_MODO_CONTINGENCIA) + TSISTEMA_DGII_COLA",
                cfg.ModoContingencia ? "Monitorear periódicamente cola de contingencia." : "Se recomienda habilitar DGII_MODO_CONTINGENCIA = 1 para continuidad en caja.",
                "tabConfiguracion", "chkContingencia", ahora));

            // Both bounds are inclusive: 1500 ms and 30000 ms pass. At least one retry is
            // required.
            bool timeoutsOk = cfg.TimeoutMs >= 1500 && cfg.TimeoutMs <= 30000 && cfg.ReintentosMaximos >= 1;
            // For example, TimeoutMs 1000, TimeoutMs 30001 or zero retries each give Advertencia.
            // The query interval is shown in the reason but is not checked.
            items.Add(CrearItem("OP_TIMEOUT_REINTENTOS", CategoriaChecklistECF.Operatividad,
                "Control de timeouts y reintentos configurado", "Valida rangos recomendados de DGII_TIMEOUT_MS (1500-30000 ms) y DGII_REINTENTOS_MAX (>= 1).",
                isHabilitada ? (timeoutsOk ? EstadoChecklistECF.Correcto : EstadoChecklistECF.Advertencia) : EstadoChecklistECF.NoAplica,
                $"Timeout emisión: {cfg.TimeoutMs} ms | Máx. reintentos: {cfg.ReintentosMaximos} | Consulta: cada {cfg.IntervaloConsultaSegundos}s.",
                "TSISTEMA_VARIABLES (DGII_TIMEOUT_MS / DGII_REINTENTOS_MAX)",
                timeoutsOk ? "Sin acción requerida." : "Ajuste timeouts/reintentos en Configuración General.",
                "tabConfiguracion", "numTimeoutMs", ahora));

            // The flag chooses only the reason and action texts. The state below ranks rejections
            // above pending items.
            bool hasPendientes = operativa.PendientesOContingencia > 0 || operativa.Rechazados > 0;
            // For example, 3 pending and 0 rejected gives Advertencia, and 0 pending and 1
            // rejected gives Error. Any rejection gives Error whatever the pending count.
            items.Add(CrearItem("OP_PENDIENTES_SEGUIMIENTO", CategoriaChecklistECF.Operatividad,
                "Seguimiento de envíos pendientes, contingencia y rechazos", "Monitorea comprobantes electrónicos que requieren reenvío o corrección.",
                isHabilitada ? (operativa.Rechazados > 0 ? EstadoChecklistECF.Error : (operativa.PendientesOContingencia > 0 ? EstadoChecklistECF.Advertencia : EstadoChecklistECF.Correcto)) : EstadoChecklistECF.NoAplica,
                hasPendientes
                    ? $"Pendientes/Contingencia: {operativa.PendientesOContingencia} | Rechazados: {operativa.Rechazados}."
                    : "Sin comprobantes pendientes ni rechazados acumulados.",
                "TVENTAS / TCXP / TVENTAS_DEVOLUCIONES / TSISTEMA_DGII_COLA",
                hasPendientes ? "Revise y gestione los casos en la pestaña Comprobantes Electrónicos." : "Sin acción requerida.",
                "tabComprobantes", "dgvComprobantes", ahora));

            // Items must be assigned before the totals are computed, because
            // CalcularTotalesYDimensiones counts res.Items.
            result.Items = items;
            // The same authorization flag used for HAB_AUTORIZACION_OFICIAL is passed in, so the
            // summary and that item cannot disagree.
            CalcularTotalesYDimensiones(result, cfg, cert, etapas, isAutorizacionOficialOk);

            // History and audit are written only on request and only with a connection, so plain
            // refreshes leave no trace.
            if (registrarSnapshot && db != null)
            {
                // The snapshot runs after the totals, so the history row stores final counts and
                // percentage.
                GuardarSnapshotVerificacion(db, ctx, result);
            }

            // The result is returned whether or not a snapshot was written.
            return result;
        }

        /// <summary>
        /// Registra de forma controlada la validación manual funcional de un ítem del checklist de e-CF.
        /// </summary>
        public static void ConfirmarValidacionManual(IDataBD db, ContextoAutorizacionECF ctx, ConfirmacionManualChecklistDto req)
        {
            // Unlike EvaluarChecklist, this method requires a connection, because it always
            // writes.
            if (db == null) throw new ArgumentNullException(nameof(db));
            if (ctx == null) throw new ArgumentNullException(nameof(ctx));
            if (req == null) throw new ArgumentNullException(nameof(req));
            if (req.EmpresaId <= 0) throw new ArgumentOutOfRangeException(nameof(req));
            // The request's company must match the context's company, so a confirmation is
            // recorded only under the caller's own company.
            if (req.EmpresaId != ctx.EmpresaId) throw new ArgumentOutOfRangeException(nameof(req));
            // A blank check code is rejected before the permission check and before the database
            // is touched.
            if (string.IsNullOrWhiteSpace(req.CodigoCheck)) throw new ArgumentNullException(nameof(req));

            // Managing certification is a separate permission from viewing the checklist.
            FacturacionElectronicaAutorizacionBLL.ExigirPermiso(db, ctx, "ECF_CERTIFICACION_GESTIONAR");

            // The evidence check runs after the permission check, so an unauthorized caller gets
            // the permission error first.
            if (string.IsNullOrWhiteSpace(req.Evidencia))
            {
                // Evidence is required for every confirmation here, whatever the state. At
                // evaluation time, CERT_PRUEBA_FIRMA does not check the stored evidence again.
                throw new InvalidOperationException("Toda confirmación manual del checklist requiere registrar una evidencia o referencia verificable.");
            }

            // A blank user name is recorded as "SYSTEM".
            string usuario = string.IsNullOrWhiteSpace(ctx.NombreUsuario) ? "SYSTEM" : ctx.NombreUsuario.Trim();
            // Any state can be confirmed. At evaluation time only a stored "Correcto" satisfies
            // the manual checks, after ParsearEstado reads it back.
            string estadoText = FormatearEstado(req.EstadoConfirmado);

            // One row per Empresa_Id and Codigo_Check. Confirming a check again overwrites its
            // state, evidence, user and date, and sets Es_Vigente back to 1, so only the latest
            // confirmation is kept.
            const string sql = @"
                IF EXISTS (SELECT 1 FROM dbo.TECF_CHECKLIST_CONFIRMACIONES WHERE Empresa_Id = @EmpresaId AND Codigo_Check = @CodigoCheck)
                BEGIN
                    UPDATE dbo.TECF_CHECKLIST_CONFIRMACIONES
                    SET
                        Estado_Confirmado  = @Estado,
                        Evidencia          = @Evidencia,
                        Confirmado_Por     = @Usuario,
                        Fecha_Confirmacion = dbo.GetFechaHora(),
                        Es_Vigente         = 1
                    WHERE Empresa_Id = @EmpresaId AND Codigo_Check = @CodigoCheck;
                END
                ELSE
                BEGIN
                    INSERT INTO dbo.TECF_CHECKLIST_CONFIRMACIONES
                    (
                        Empresa_Id, Codigo_Check, Estado_Confirmado, Evidencia, Confirmado_Por, Fecha_Confirmacion, Es_Vigente
                    )
                    VALUES
                    (
                        @EmpresaId, @CodigoCheck, @Estado, @Evidencia, @Usuario, dbo.GetFechaHora(), 1
                    );
                END";

            // The code and evidence are trimmed. Evidence is cut to 1000 characters and the user
            // name to 50.
            var parameters = new List<Parametro>
            {
                new Parametro("@EmpresaId", req.EmpresaId),
                new Parametro("@CodigoCheck", req.CodigoCheck.Trim()),
                new Parametro("@Estado", estadoText),
                new Parametro("@Evidencia", req.Evidencia.Trim().Length <= 1000 ? req.Evidencia.Trim() : req.Evidencia.Trim().Substring(0, 1000)),
                new Parametro("@Usuario", usuario.Length <= 50 ? usuario : usuario.Substring(0, 50))
            };

            // The existence test and the write run in one statement, so the update-or-insert
            // choice is made on the server.
            db.EjecutarSQL(sql, parameters);

            // Registrar rastro inmutable en auditoría ECF (TECF_AUDITORIA)
            _ = FacturacionElectronicaAuditoriaService.RegistrarEvento(db, new AuditoriaECFDto
            {
                EmpresaId = ctx.EmpresaId,
                OficinaId = ctx.OficinaId,
                Usuario = usuario,
                EstacionPC = ctx.EstacionPC,
                TipoEvento = "CHECKLIST_MANUAL",
                EntidadAfectada = "TECF_CHECKLIST_CONFIRMACIONES",
                CampoClave = req.CodigoCheck.Trim(),
                ValorAnterior = "NO_CONFIRMADO",
                ValorNuevo = estadoText,
                Resultado = "EXITO",
                Detalle = $"Evidencia: {req.Evidencia.Trim()}"
            });
        }

        /// <summary>
        /// Calcula totales y define explícitamente las tres dimensiones desacopladas de estado e-CF.
        /// </summary>
        private static void CalcularTotalesYDimensiones(
            ResultadoChecklistECFDto res,
            ConfiguracionGeneralECFDto cfg,
            EstadoCertificadoDigitalDto cert,
            List<EtapaCertificacionDGIIDto> etapas,
            bool autorizacionOficialOk)
        {
            // The total counts every item, NoAplica included. The applicable base is derived from
            // it below.
            res.TotalComprobaciones = res.Items.Count;
            // Each count below filters on one state. Every item built above carries one of these
            // six states.
            res.TotalCorrectas = res.Items.Count(i => i.Estado == EstadoChecklistECF.Correcto);
            res.TotalPendientes = res.Items.Count(i => i.Estado == EstadoChecklistECF.Pendiente);
            res.TotalAdvertencias = res.Items.Count(i => i.Estado == EstadoChecklistECF.Advertencia);
            res.TotalErrores = res.Items.Count(i => i.Estado == EstadoChecklistECF.Error);
            res.TotalNoVerificadas = res.Items.Count(i => i.Estado == EstadoChecklistECF.NoVerificado);
            res.TotalNoAplica = res.Items.Count(i => i.Estado == EstadoChecklistECF.NoAplica);
            // NoAplica items leave the base. When e-CF is disabled, only the company-data items
            // and HAB_ECF_ACTIVADO remain applicable.
            res.TotalAplicables = res.TotalComprobaciones - res.TotalNoAplica;

            // Advertencia, Pendiente and NoVerificado items stay in the denominator and lower the
            // score. For example, 26 Correcto out of 32 applicable gives 26 × 100 / 32 = 81.25,
            // rounded to one decimal as 81.2 (Math.Round rounds midpoints to even). That is at or
            // above the 80 threshold.
            res.PorcentajePreparacionTecnica = res.TotalAplicables > 0
                ? Math.Round((decimal)res.TotalCorrectas * 100m / res.TotalAplicables, 1)
                : 0m;

            // The N0 format shows whole percent, so a stored 81.2 is displayed as "81%". The
            // snapshot and the audit use the one-decimal value.
            res.EstadoPreparacionTecnicaLocal = !cfg.FacturacionElectronicaHabilitada
                ? "Facturación electrónica deshabilitada"
                : $"{res.PorcentajePreparacionTecnica:N0}% ({res.TotalCorrectas}/{res.TotalAplicables} comprobaciones correctas)";

            // These are the same counts EvaluarChecklist used for HAB_PROCESO_CERTIFICACION,
            // recomputed from the same list.
            int aprobado = etapas.Count(e => e.Estado == EstadoEtapaCertificacion.ValidadoPorDGII);
            int completadoInterno = etapas.Count(e => e.Estado == EstadoEtapaCertificacion.CompletadoInternamente);
            // The short text is used only when all 15 stages are DGII-validated. Otherwise
            // validated and internal counts are listed separately.
            res.EstadoProcesoCertificacion = aprobado == 15
                ? "15/15 etapas validadas DGII"
                : $"{aprobado}/15 validadas DGII · {completadoInterno} internas";

            // The flag and its text come from the caller's computation. No confirmation or stage
            // is read again here.
            res.AutorizacionOficialVerificada = autorizacionOficialOk;
            res.AutorizacionOficialEstado = autorizacionOficialOk
                ? "Autorizado Oficialmente (Verificado con evidencia)"
                : "No Verificada / Pendiente de Constancia DGII";

            // Any single item in Error, whichever category, sends the overall state to "CON
            // ERRORES".
            bool hasErrores = res.TotalErrores > 0;

            // The branches are tried in order and the first match wins. Any single Error item
            // gives "CON ERRORES" whatever the percentage. The 80% threshold is reached only when
            // there are no errors.
            if (!cfg.FacturacionElectronicaHabilitada)
            {
                // With e-CF disabled, the percentage is still computed over the six remaining
                // items, but the overall state ignores it.
                res.DisponibilidadOperativaAmbiente = "Inactiva (NCF tradicional)";
                res.EstadoInternoFacturacionElectronica = "DESHABILITADA";
            }
            else if (hasErrores)
            {
                res.DisponibilidadOperativaAmbiente = $"Con bloqueos en {cfg.Ambiente} ({res.TotalErrores} error(es))";
                res.EstadoInternoFacturacionElectronica = "CON ERRORES";
            }
            else if (cert.CertificadoVigente == false)
            {
                res.DisponibilidadOperativaAmbiente = $"Certificado vencido en {cfg.Ambiente}";
                res.EstadoInternoFacturacionElectronica = "CERTIFICADO VENCIDO";
            }
            else if (res.PorcentajePreparacionTecnica >= 80)
            {
                // For example, 81.2 passes the threshold and 79.9 falls to "EN CONFIGURACIÓN", as
                // long as there are no Error items.
                res.DisponibilidadOperativaAmbiente = $"Operativa en {cfg.Ambiente} (verificar diagnóstico HTTP)";
                // "ACTIVA Y AUTORIZADA" requires official authorization. Otherwise the state names
                // the configured environment.
                res.EstadoInternoFacturacionElectronica = autorizacionOficialOk ? "ACTIVA Y AUTORIZADA" : $"PREPARADA EN {cfg.Ambiente}";
            }
            else
            {
                // This is reached when e-CF is enabled, no item is an Error and the percentage is
                // below 80.
                res.DisponibilidadOperativaAmbiente = $"Configuración incompleta en {cfg.Ambiente}";
                res.EstadoInternoFacturacionElectronica = "EN CONFIGURACIÓN";
            }
        }

        /// <summary>
        /// Writes one history row, then one audit event, using totals already computed on res.
        /// </summary>
        private static void GuardarSnapshotVerificacion(IDataBD db, ContextoAutorizacionECF ctx, ResultadoChecklistECFDto res)
        {
            // The user name follows the same rules as in ConfirmarValidacionManual: blank becomes
            // "SYSTEM", and the stored value is cut to 50 characters.
            string usuario = string.IsNullOrWhiteSpace(ctx.NombreUsuario) ? "SYSTEM" : ctx.NombreUsuario.Trim();

            // Guardar historial funcional estructurado en TECF_VERIFICACION_HISTORIAL
            try
            {
                // The snapshot keeps only the code, state name and reason of each item. Names,
                // actions and the UI targets are rebuilt on every evaluation.
                string detalleJson = System.Text.Json.JsonSerializer.Serialize(res.Items.Select(i => new {
                    Codigo = i.Codigo,
                    Estado = i.Estado.ToString(),
                    MotivoResultado = i.MotivoResultado
                }));

                // Each call inserts a new row with a server timestamp, so repeated snapshots build
                // a history instead of replacing one row.
                string sqlSnapshot = @"
                    INSERT INTO dbo.TECF_VERIFICACION_HISTORIAL
                    (
                        Empresa_Id, Ambiente, Porcentaje_Preparacion, Total_Aplicables, Total_Correctas,
                        Total_Pendientes, Total_Advertencias, Total_Errores, Total_No_Verificadas,
                        Detalle_Json, Usuario, Fecha_Verificacion
                    )
                    VALUES
                    (
                        @EmpresaId, @Ambiente, @Porcentaje, @Aplicables, @Correctas,
                        @Pendientes, @Advertencias, @Errores, @NoVerificadas,
                        @DetalleJson, @Usuario, dbo.GetFechaHora()
                    )";

                // Only the counts are stored, not TotalNoAplica or TotalComprobaciones. The date
                // comes from the database, not from the evaluation time.
                db.EjecutarSQL(sqlSnapshot, new List<Parametro>
                {
                    new Parametro("@EmpresaId", res.EmpresaId),
                    new Parametro("@Ambiente", res.Ambiente),
                    new Parametro("@Porcentaje", res.PorcentajePreparacionTecnica),
                    new Parametro("@Aplicables", res.TotalAplicables),
                    new Parametro("@Correctas", res.TotalCorrectas),
                    new Parametro("@Pendientes", res.TotalPendientes),
                    new Parametro("@Advertencias", res.TotalAdvertencias),
                    new Parametro("@Errores", res.TotalErrores),
                    new Parametro("@NoVerificadas", res.TotalNoVerificadas),
                    new Parametro("@DetalleJson", detalleJson),
                    new Parametro("@Usuario", usuario.Length <= 50 ? usuario : usuario.Substring(0, 50))
                });
            }
            catch (Exception ex)
            {
                // Tolerancia ante ausencia de esquema mientras se despliegan las tablas nuevas
                if (!FacturacionElectronicaAuditoriaService.EsErrorObjetoInexistente(ex))
                {
                    // A missing-table error is skipped silently and any other failure is logged.
                    // In both cases the audit event below still runs.
                    ERPLogger.LogError(ex, "FacturacionElectronicaChecklistService.GuardarSnapshotVerificacion", usuario, res.EmpresaId);
                }
            }

            // Registrar rastro de auditoría centralizado
            _ = FacturacionElectronicaAuditoriaService.RegistrarEvento(db, new AuditoriaECFDto
            {
                EmpresaId = res.EmpresaId,
                OficinaId = ctx.OficinaId,
                Usuario = usuario,
                EstacionPC = ctx.EstacionPC,
                TipoEvento = "CHECKLIST_VERIFICACION",
                EntidadAfectada = "TECF_VERIFICACION_HISTORIAL",
                CampoClave = res.Ambiente,
                ValorAnterior = "-",
                ValorNuevo = $"{res.PorcentajePreparacionTecnica:N1}% ({res.TotalCorrectas}/{res.TotalAplicables})",
                Resultado = res.TotalErrores > 0 ? "CON_ERRORES" : "EXITO",
                Detalle = $"AutorizacionOficial={res.AutorizacionOficialVerificada}; Errores={res.TotalErrores}; Pendientes={res.TotalPendientes}"
            });
        }

        // ---------------------------------------------------------
        // Métodos Auxiliares y Helpers
        // ---------------------------------------------------------

        private static Dictionary<string, (EstadoChecklistECF estado, string evidencia, string confirmadoPor, bool esVigente)> CargarConfirmacionesManuales(IDataBD db, int empresaId, out bool migracionPendiente)
        {
            // The flag starts false so that every early return reports no missing migration.
            migracionPendiente = false;
            // Keys are compared without regard to case, so "cert_prueba_firma" matches
            // "CERT_PRUEBA_FIRMA". If several rows share a code, the last one read wins.
            var dict = new Dictionary<string, (EstadoChecklistECF estado, string evidencia, string confirmadoPor, bool esVigente)>(StringComparer.OrdinalIgnoreCase);
            // No connection or a non-positive company gives an empty dictionary without querying.
            if (db == null || empresaId <= 0) return dict;

            // A missing confirmations table only sets migracionPendiente. Any other read failure
            // also yields an empty dictionary, so every manual check evaluates as unconfirmed.
            try
            {
                // Only rows with Es_Vigente = 1 are read, so every entry returned has esVigente
                // true.
                const string sqlConf = @"
                    SELECT Codigo_Check, Estado_Confirmado, Evidencia, Confirmado_Por, Es_Vigente
                    FROM dbo.TECF_CHECKLIST_CONFIRMACIONES WITH (NOLOCK)
                    WHERE Empresa_Id = @EmpresaId AND Es_Vigente = 1";

                // The statement is parameterized by company only. A company with no rows gives an
                // empty table and an empty dictionary.
                var dtConf = db.GetSQL(sqlConf, new List<Parametro> { new Parametro("@EmpresaId", empresaId) });
                // A null table is treated like an empty one.
                if (dtConf != null)
                {
                    foreach (DataRow row in dtConf.Rows)
                    {
                        // Codes are trimmed before use, so stored padding does not stop a match
                        // with the item codes.
                        string code = row["Codigo_Check"]?.ToString()?.Trim();
                        // Rows with a null or blank code are skipped instead of being stored under
                        // an empty key.
                        if (string.IsNullOrWhiteSpace(code)) continue;

                        // Unrecognised or empty stored text maps to NoVerificado, so it can never
                        // satisfy a check that requires Correcto.
                        EstadoChecklistECF parsedState = ParsearEstado(row["Estado_Confirmado"]?.ToString());
                        // A null or DBNull evidence or user value becomes an empty string. The
                        // authorization check then treats that as missing evidence.
                        string evid = row["Evidencia"]?.ToString()?.Trim() ?? string.Empty;
                        string conf = row["Confirmado_Por"]?.ToString()?.Trim() ?? string.Empty;
                        // A DBNull flag reads as false. Otherwise the stored value is converted to
                        // bool.
                        bool vigente = row["Es_Vigente"] != DBNull.Value && Convert.ToBoolean(row["Es_Vigente"]);

                        // Assigning by indexer, not Add, means a repeated code replaces the
                        // earlier entry instead of throwing.
                        dict[code] = (parsedState, evid, conf, vigente);
                    }
                }
            }
            catch (Exception ex)
            {
                // Only errors reported as a missing object set the migration flag. Every other
                // exception is swallowed without logging.
                if (FacturacionElectronicaAuditoriaService.EsErrorObjetoInexistente(ex))
                {
                    migracionPendiente = true;
                }
            }

            // On any failure the dictionary holds whatever rows were read before the exception.
            return dict;
        }

        /// <summary>
        /// Reads two independent aggregates, sales and the contingency queue, each in its own try
        /// block, so one can fail while the other still fills its fields.
        /// </summary>
        private static EstadisticasOperativasECF ObtenerEstadisticasOperativas(IDataBD db, int empresaId)
        {
            // The new instance starts at zero and false. Those defaults are returned when nothing
            // can be read.
            var res = new EstadisticasOperativasECF();
            // No connection or a non-positive company returns the defaults without querying.
            if (db == null || empresaId <= 0) return res;

            // 1. Ventas fiscales electrónicas
            try
            {
                // e-CF sales are those with Tipo_NCF from 31 to 47 or an NCF starting with "E",
                // excluding annulled ones. A null DGII_Estado counts as pending. Matching uses
                // substrings, so any state containing "RECHAZ" counts as rejected.
                const string sqlVentas = @"
                    SELECT
                        COUNT(*) AS Total,
                        SUM(CASE WHEN UPPER(ISNULL(DGII_Estado, 'PENDIENTE')) LIKE '%PENDIENTE%'
                                   OR UPPER(ISNULL(DGII_Estado, '')) LIKE '%CONTINGENCIA%'
                                   OR UPPER(ISNULL(DGII_Estado, '')) LIKE '%SIN ENVIAR%' THEN 1 ELSE 0 END) AS Pendientes,
                        SUM(CASE WHEN UPPER(ISNULL(DGII_Estado, '')) LIKE '%RECHAZ%' THEN 1 ELSE 0 END) AS Rechazados,
                        SUM(CASE WHEN NULLIF(LTRIM(RTRIM(ISNULL(DGII_CodigoSeguridadeCF, ''))), '') IS NOT NULL THEN 1 ELSE 0 END) AS Firmados
                    FROM dbo.TVENTAS WITH (NOLOCK)
                    WHERE Empresa_Id = @EmpresaId
                      AND ISNULL(EsNulo, 0) = 0
                      AND ((Tipo_NCF BETWEEN 31 AND 47) OR (NCF LIKE 'E%'))";

                // The query aggregates without GROUP BY, so it returns exactly one row even for a
                // company with no e-CF sales.
                var dtVentas = db.GetSQL(sqlVentas, new List<Parametro> { new Parametro("@EmpresaId", empresaId) });
                // The row check guards against a null or empty table before reading the first row.
                if (dtVentas != null && dtVentas.Rows.Count > 0)
                {
                    // Only the first row is read, since the aggregate yields a single row.
                    var row = dtVentas.Rows[0];
                    // On an empty set, COUNT(*) returns 0 but SUM returns NULL. The DBNull checks
                    // turn those NULL sums into 0.
                    res.TotalComprobantes = row["Total"] != DBNull.Value ? Convert.ToInt32(row["Total"]) : 0;
                    res.PendientesOContingencia = row["Pendientes"] != DBNull.Value ? Convert.ToInt32(row["Pendientes"]) : 0;
                    res.Rechazados = row["Rechazados"] != DBNull.Value ? Convert.ToInt32(row["Rechazados"]) : 0;
                    int firmados = row["Firmados"] != DBNull.Value ? Convert.ToInt32(row["Firmados"]) : 0;
                    // The flag is true when at least one sale has a non-blank security code.
                    // CERT_PRUEBA_FIRMA treats that as proof of a successful signature.
                    res.TieneComprobantesFirmados = (firmados > 0);
                }
            }
            catch { }

            // 2. Cola de Contingencia
            try
            {
                // UPPER makes the state match ignore case. Rows in any other state, such as
                // finished ones, are not counted.
                const string sqlCola = @"SELECT COUNT(*) AS TotalCola FROM dbo.TSISTEMA_DGII_COLA WITH (NOLOCK) WHERE Empresa_Id = @EmpresaId AND UPPER(Estado) IN ('PENDIENTE','ERROR','CONTINGENCIA')";
                var dtCola = db.GetSQL(sqlCola, new List<Parametro> { new Parametro("@EmpresaId", empresaId) });
                // A DBNull count leaves EnColaPendiente at zero.
                if (dtCola != null && dtCola.Rows.Count > 0 && dtCola.Rows[0]["TotalCola"] != DBNull.Value)
                {
                    res.EnColaPendiente = Convert.ToInt32(dtCola.Rows[0]["TotalCola"]);
                }
            }
            catch { }

            // Any query that failed leaves its fields at their defaults. The result never reports
            // which query failed.
            return res;
        }

        /// <summary>
        /// Only rptFacturaE.rdlc is probed. Finding it in any one of the search directories is
        /// enough, and access errors on a directory just move on to the next.
        /// </summary>
        private static bool VerificarRdlcDisponibles()
        {
            // The search starts from the application's base directory, so the result depends on
            // where the executable runs.
            string baseDir = AppDomain.CurrentDomain.BaseDirectory;
            string directFE = baseDir;
            string subReportes = System.IO.Path.Combine(baseDir, "Reportes");
            // The path climbs three levels above the base directory before looking for a Reportes
            // folder.
            string backupReportes = System.IO.Path.Combine(baseDir, "..", "..", "..", "Reportes");
            // Two fixed absolute directories are tried last, after the directories relative to the
            // base.
            string fallbackAbs1 = @"j:\VELTEVELREPO\VelreFenERP\CapaPresentacion\VelreFenERPFacturas";
            string fallbackAbs2 = @"j:\VELTEVELREPO\VelreFenERP\CapaPresentacion\VelreFenERP";

            // The array order is the search order, and the first directory that holds the file
            // ends the search.
            string[] searchPaths = { directFE, subReportes, backupReportes, fallbackAbs1, fallbackAbs2 };
            foreach (var path in searchPaths)
            {
                try
                {
                    // The directory check comes first, and File.Exists is then asked for the file
                    // inside that directory.
                    if (System.IO.Directory.Exists(path) &&
                        System.IO.File.Exists(System.IO.Path.Combine(path, "rptFacturaE.rdlc")))
                    {
                        // One hit is enough. Later paths are not checked.
                        return true;
                    }
                }
                catch { }
            }
            // False means none of the five directories held the file or was readable.
            return false;
        }

        /// <summary>
        /// The three optional parameters default to false and empty strings. Items not marked
        /// manual therefore carry empty ConfirmadoPor and EvidenciaManual instead of null.
        /// </summary>
        private static ItemChecklistECFDto CrearItem(
            string codigo,
            CategoriaChecklistECF cat,
            string nombre,
            string desc,
            EstadoChecklistECF estado,
            string motivo,
            string origen,
            string accion,
            string pestana,
            string control,
            DateTime fecha,
            bool esManual = false,
            string confirmadoPor = "",
            string evidenciaManual = "")
        {
            // The display texts for state and category are derived here, so they always match
            // Estado and Categoria.
            return new ItemChecklistECFDto
            {
                Codigo = codigo,
                Categoria = cat,
                CategoriaNombre = FormatearCategoria(cat),
                Nombre = nombre,
                DescripcionFuncional = desc,
                Estado = estado,
                EstadoTexto = FormatearEstado(estado),
                MotivoResultado = motivo,
                FechaVerificacion = fecha,
                OrigenInformacion = origen,
                AccionRecomendada = accion,
                PestanaDestino = pestana,
                ControlDestino = control,
                EsValidacionManual = esManual,
                ConfirmadoPor = confirmadoPor,
                EvidenciaManual = evidenciaManual
            };
        }

        /// <summary>
        /// This public formatter sets the item texts and also the text stored in
        /// TECF_CHECKLIST_CONFIRMACIONES. Any value outside the six listed becomes "No verificado".
        /// </summary>
        public static string FormatearEstado(EstadoChecklistECF estado)
        {
            return estado switch
            {
                EstadoChecklistECF.Correcto => "Correcto",
                EstadoChecklistECF.Pendiente => "Pendiente",
                EstadoChecklistECF.Advertencia => "Advertencia",
                EstadoChecklistECF.Error => "Error",
                EstadoChecklistECF.NoVerificado => "No verificado",
                EstadoChecklistECF.NoAplica => "No aplica",
                _ => "No verificado"
            };
        }

        /// <summary>
        /// This reads back what FormatearEstado writes. "Correcto" becomes "CORRECTO" after
        /// upper-casing. "No verificado" falls through to the default, which is the same state.
        /// Both "NO APLICA" and "NO_APLICA" are accepted.
        /// </summary>
        private static EstadoChecklistECF ParsearEstado(string? raw)
        {
            // Trimming and invariant upper-casing let stored text match regardless of padding or
            // case. Null becomes empty and falls to NoVerificado.
            string value = (raw ?? string.Empty).Trim().ToUpperInvariant();
            return value switch
            {
                "CORRECTO" => EstadoChecklistECF.Correcto,
                "PENDIENTE" => EstadoChecklistECF.Pendiente,
                "ADVERTENCIA" => EstadoChecklistECF.Advertencia,
                "ERROR" => EstadoChecklistECF.Error,
                "NO APLICA" or "NO_APLICA" => EstadoChecklistECF.NoAplica,
                _ => EstadoChecklistECF.NoVerificado
            };
        }

        /// <summary>
        /// Any category outside the six listed shows as "General".
        /// </summary>
        private static string FormatearCategoria(CategoriaChecklistECF cat)
        {
            return cat switch
            {
                CategoriaChecklistECF.InformacionEmpresarial => "A. Información empresarial",
                CategoriaChecklistECF.HabilitacionCertificacion => "B. Habilitación y certificación",
                CategoriaChecklistECF.CertificadoDigital => "C. Certificado digital",
                CategoriaChecklistECF.ConfiguracionDGII => "D. Configuración DGII",
                CategoriaChecklistECF.ComprobantesElectronicos => "E. Comprobantes electrónicos",
                CategoriaChecklistECF.Operatividad => "F. Operatividad",
                _ => "General"
            };
        }

        /// <summary>
        /// Default values of zero and false stand for "no data". They are returned unchanged when
        /// there is no connection or the queries fail.
        /// </summary>
        private sealed class EstadisticasOperativasECF
        {
            /// <summary>
            /// Counts non-annulled sales with Tipo_NCF from 31 to 47 or an NCF starting with "E".
            /// </summary>
            public int TotalComprobantes { get; set; }
            /// <summary>
            /// Counts sales whose DGII state text contains pending, contingency or not-sent
            /// wording, null state included.
            /// </summary>
            public int PendientesOContingencia { get; set; }
            /// <summary>
            /// Counts sales whose DGII state contains "RECHAZ". A non-zero value makes
            /// OP_PENDIENTES_SEGUIMIENTO an Error.
            /// </summary>
            public int Rechazados { get; set; }
            /// <summary>
            /// Taken from the contingency queue table, not from sales. It appears only in
            /// OP_CONTINGENCIA's reason.
            /// </summary>
            public int EnColaPendiente { get; set; }
            /// <summary>
            /// True when at least one counted sale has a non-blank security code.
            /// </summary>
            public bool TieneComprobantesFirmados { get; set; }
        }
    }
}
