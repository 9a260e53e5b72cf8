/*
 * Hosts an electronic invoicing (ECF) control center for one company at a time. Each constructor
 * records the requested company, builds the UI and subscribes to Load and FormClosed. On Load,
 * InicializarContextoOperativo resolves the database, the authorization context and the
 * permissions, and requires ECF_CENTRO_VER. CargarEmpresasDisponibles then fills the company
 * selector, and EvaluarYSincronizarTodo reloads configuration, certificate state, certification
 * stages and the checklist before repopulating the tabs. The mutable _ctxActual is shared by every
 * service call. Its EmpresaId is rewritten when the selector is filled and when the company
 * changes; a company change also clears the cached diagnostic and notifies any embedded forms.
 */
using IxteTro.DGII.Centro;
using IxteTro.Seguridad;
using DralaZo.Controles;
using DralaZo.Forms;
using DralaZo.Servicios;
using DralaZo.Temas;
using DralaZo.Utilidades;
using VelreFenDAL;
using VelreFenDAL.Interfaces;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;
using MireRio.AdministracionEmpresas;

namespace MireRio.FacturacionElectronica
{
    /// <summary>
    /// Centro administrativo y operativo unificado para Facturación Electrónica (ECF).
    /// </summary>
    public partial class FormCentroFacturacionElectronica : ERPFromSuperBase
    {
        /// <summary>
        /// Injected database; when set, it takes precedence over the base form's objDB in
        /// InicializarContextoOperativo.
        /// </summary>
        private readonly IDataBD? _dbInyectada;
        /// <summary>
        /// Injected authorization context; when set, it is used as is and nothing is derived from
        /// the session.
        /// </summary>
        private readonly ContextoAutorizacionECF? _ctxInyectado;
        /// <summary>
        /// Optional probe; only the dependency-injection constructor sets it, and it may be null.
        /// </summary>
        private readonly IFacturacionElectronicaHttpProbe? _httpProbe;
        /// <summary>
        /// Requested company id, where 0 means none was given, so later steps fall back to other
        /// sources.
        /// </summary>
        private readonly int _empresaInicialSolicitada;
        /// <summary>
        /// Null until Load runs InicializarContextoOperativo; while it is null,
        /// EvaluarYSincronizarTodo returns without doing anything.
        /// </summary>
        private IDataBD? _dbOperativo;
        /// <summary>
        /// Every service call reads its EmpresaId, so overwriting it here is what switches the
        /// whole form to another company.
        /// </summary>
        private ContextoAutorizacionECF? _ctxActual;
        private MatrizPermisosECF? _permisosActuales;
        private ResultadoChecklistECFDto? _ultimoChecklist;
        /// <summary>
        /// Last connection diagnostic, fed into the certificate and checklist evaluations; it is
        /// reset on a company change so results for one company are not reused for another.
        /// </summary>
        private DiagnosticoConexionDGIIDto? _ultimoDiagnostico;
        private ConfiguracionGeneralECFDto? _configActual;
        private ResumenMonitoreoECFDto? _ultimoMonitoreo;
        /// <summary>
        /// True while the company combo is being bound; CambiarEmpresaSeleccionadaAsync returns
        /// early while it is set, so setting DataSource and SelectedItem triggers no re-evaluation.
        /// </summary>
        private bool _cargandoControles;
        /// <summary>
        /// Embedded forms are kept so a company change can be forwarded to them; both are disposed
        /// when this form closes.
        /// </summary>
        private FormAdminEmpresasSetPruebasDGII? _frmSetPruebasEmbebido;
        private FormCertificacionSimulacionDGII? _frmPaso4Embebido;

        // === Estructura principal ===
        private TableLayoutPanel _tlpRaiz;
        private VelreFenPanel _pnlHeader;
        private VelreFenLabel _lblTituloCentro;
        private VelreFenLabel _lblSubtituloCentro;
        private VelreFenCombobox _cboEmpresa;
        private VelreFenLabel _lblRncValor;
        private VelreFenLabel _lblRazonSocialValor;
        private VelreFenLabel _lblUltimaValidacion;
        private VelreFenButton _btnVerificarTodo;
        private VelreFenLabel _lblBadgeEstadoEcf;
        private VelreFenLabel _lblBadgeAmbiente;
        private VelreFenLabel _lblBadgeCertificacion;
        private VelreFenLabel _lblBannerMigracion;
        private VelreFenLabel _lblBannerProd;
        private TabControl _tabPrincipal;
        private TabPage _tabResumen;
        private TabPage _tabConfiguracion;
        private TabPage _tabCertificadoDigital;
        private TabPage _tabConexion;
        private TabPage _tabCertificado;
        private TabPage _tabSetsPruebas;
        private TabPage _tabPaso4;
        private TabPage _tabComprobantes;
        private TabPage _tabAuditoria;

        // === Resumen ===
        private VelreFenPanel _cardPrepTecnica;
        private VelreFenLabel _lblPrepPorcentaje;
        private VelreFenLabel _lblPrepConteo;
        private VelreFenLabel _lblPrepAviso;
        private VelreFenPanel _cardCertificacion;
        private VelreFenLabel _lblCertAvanceValor;
        private VelreFenLabel _lblCertModalidadValor;
        private VelreFenPanel _cardAutorizacion;
        private VelreFenLabel _lblAutEstadoValor;
        private VelreFenLabel _lblAutDetalleValor;
        private VelreFenPanel _cardOperatividad;
        private VelreFenLabel _lblOpEstadoValor;
        private VelreFenLabel _lblOpDetalleValor;
        private VelreFenCombobox _cboChecklistCategoria;
        private VelreFenCombobox _cboChecklistEstado;
        private VelreFenTextBox _txtChecklistBuscar;
        private VelreFenCheckBox _chkSoloIncidencias;
        private VelreFenButton _btnChecklistNavegar;
        private VelreFenButton _btnChecklistConfirmar;
        private VelreFenButton _btnChecklistExportar;
        private DataGridView _dgvChecklist;

        // === Configuración general ===
        private VelreFenCheckBox _chkHabilitarECF;
        private VelreFenCombobox _cboAmbiente;
        private VelreFenCombobox _cboModalidad;
        private VelreFenNumericUpDown _numTimeoutMs;
        private VelreFenNumericUpDown _numSimTimeoutMs;
        private VelreFenNumericUpDown _numReintentosMax;
        private VelreFenNumericUpDown _numIntervaloConsultaSeg;
        private VelreFenTextBox _txtAlertasCertDias;
        private VelreFenCheckBox _chkModoContingencia;
        private VelreFenCheckBox _chkValidarRncEnLinea;
        private VelreFenCheckBox _chkFlexibilizarRnc;
        private VelreFenCheckBox _chkUsarVinculacion;
        private VelreFenTextBox _txtSistemaOrigen;
        private VelreFenCheckBox _chkSimulacionImportada;
        private VelreFenCheckBox _chkCertificacionIntegrada;
        private VelreFenButton _btnGuardarConfigGeneral;
        private VelreFenButton _btnAbrirOficinasNCF;
        private GroupBox _grpConfigGeneral;
        private GroupBox _grpParametrosAlcance;
        private GroupBox _grpSecuenciasEcf;
        private DataGridView _dgvParametros;
        private DataGridView _dgvSecuencias;

        // === Certificado digital ===
        private VelreFenLabel _lblCertCustodiaAviso;
        private VelreFenLabel _lblCertEstadoBadge;
        private VelreFenLabel _lblCertDiasRestantes;
        private VelreFenLabel _lblCertUltimoResultado;
        private GroupBox _grpCertMetadata;
        private VelreFenTextBox _txtCertTitular;
        private VelreFenTextBox _txtCertEmisor;
        private VelreFenDatePicker _dtpCertEmision;
        private VelreFenDatePicker _dtpCertVencimiento;
        private VelreFenTextBox _txtCertAlertasDias;
        private VelreFenTextBox _txtCertObservaciones;
        private VelreFenButton _btnGuardarCertMeta;
        private VelreFenButton _btnVerificarCertWeb;
        private VelreFenButton _btnAbrirBackOfficeCert;

        // === Conexión ===

        // === Certificación ===

        // === Sets de pruebas y Paso 4 ===

        // === Comprobantes ===

        // === Auditoría ===

        public FormCentroFacturacionElectronica() : this(0) { }

        /// <summary>
        /// The parameterless constructor chains here with 0; no session is passed to the base, so
        /// the context is later built from base properties or DataDB.
        /// </summary>
        public FormCentroFacturacionElectronica(int empresaIdInicial)
        {
            _empresaInicialSolicitada = empresaIdInicial;

            // The UI is built before the handlers are attached because Load uses controls such as
            // _cboEmpresa.
            ConstruirUI();
            Load += FormCentroFacturacionElectronica_Load;
            FormClosed += FormCentroFacturacionElectronica_FormClosed;
        }

        public FormCentroFacturacionElectronica(ISessionContext sessionContext)
            : base(sessionContext)
        {
            // The company comes from the session, or 0 when the session is null.
            _empresaInicialSolicitada = sessionContext?.EmpresaId ?? 0;

            ConstruirUI();
            Load += FormCentroFacturacionElectronica_Load;
            FormClosed += FormCentroFacturacionElectronica_FormClosed;
        }

        public FormCentroFacturacionElectronica(int empresaIdInicial, ISessionContext sessionContext)
            : base(sessionContext)
        {
            // An explicit positive id wins over the session: (3, session company 5) gives 3, and
            // (0, session company 5) gives 5.
            _empresaInicialSolicitada = empresaIdInicial > 0
                ? empresaIdInicial
                : (sessionContext?.EmpresaId ?? 0);

            ConstruirUI();
            Load += FormCentroFacturacionElectronica_Load;
            FormClosed += FormCentroFacturacionElectronica_FormClosed;
        }

        /// <summary>
        /// Test or host entry point; a null database or context throws ArgumentNullException before
        /// any UI is built, and the company is taken from the injected context.
        /// </summary>
        public FormCentroFacturacionElectronica(IDataBD dbInyectada, ContextoAutorizacionECF ctxInyectado, IFacturacionElectronicaHttpProbe? probe = null)
        {
            _dbInyectada = dbInyectada ?? throw new ArgumentNullException(nameof(dbInyectada));
            _ctxInyectado = ctxInyectado ?? throw new ArgumentNullException(nameof(ctxInyectado));
            _httpProbe = probe;
            _empresaInicialSolicitada = ctxInyectado.EmpresaId;

            ConstruirUI();
            Load += FormCentroFacturacionElectronica_Load;
            FormClosed += FormCentroFacturacionElectronica_FormClosed;
        }

        /// <summary>Selecciona una pestaña por nombre (ej. "_tabPaso4", "_tabSetsPruebas", "_tabCertificado").</summary>
        public void SeleccionarPestana(string nombrePestana)
        {
            // Does nothing if the tab control is not built yet or the name is blank. Names match
            // case-insensitively, the first match wins, and an unknown name leaves the selection
            // as it was.
            if (_tabPrincipal == null || string.IsNullOrWhiteSpace(nombrePestana)) return;
            foreach (TabPage tp in _tabPrincipal.TabPages)
            {
                if (string.Equals(tp.Name, nombrePestana, StringComparison.OrdinalIgnoreCase))
                {
                    _tabPrincipal.SelectedTab = tp;
                    break;
                }
            }
        }

        /// <summary>
        /// Replaced on each evaluation; it starts as an empty list so that counting stages never
        /// hits null.
        /// </summary>
        private List<EtapaCertificacionDGIIDto> _etapasActuales = new();
        #region Eventos (Event Handlers)

        /// <summary>
        /// Runs again at the end of Load, once the data-filled controls exist; each control is
        /// null-checked because the method can run before they are built.
        /// </summary>
        protected override void ApplyThemeStyles()
        {
            base.ApplyThemeStyles();

            // === Raíz ===
            BackColor = ColorTokens.Background;
            if (_tlpRaiz != null) _tlpRaiz.BackColor = ColorTokens.Background;

            // === Pestañas ===
            if (_tabPrincipal != null)
            {
                _tabPrincipal.BackColor = ColorTokens.Background;
                foreach (TabPage tp in _tabPrincipal.TabPages)
                {
                    tp.BackColor = ColorTokens.Background;
                    tp.ForeColor = ColorTokens.TextPrimary;
                }
            }

            // === GroupBoxes (fondo transparente sobre el padre + contraste del título) ===
            foreach (var gb in new[] { _grpConfigGeneral, _grpParametrosAlcance, _grpSecuenciasEcf, _grpCertMetadata, _grpConexionCreds, _grpConexionDiag, _grpEndpoints, _grpEtapaEdicion })
            {
                // Group boxes that were not created are skipped; the rest get a transparent
                // background so they show the parent's color.
                if (gb == null) continue;
                gb.BackColor = Color.Transparent;
                gb.ForeColor = ThemeManager.EnsureContrast(ColorTokens.Primary, ColorTokens.Background, 4.5); // >=4.5:1
            }

            // === Tablas estándar ===
            foreach (var dgv in new[] { _dgvChecklist, _dgvParametros, _dgvSecuencias, _dgvEtapas, _dgvComprobantes, _dgvAuditoria, _dgvHistorialVerif, _dgvEndpoints })
            {
                if (dgv == null) continue;
                // Each grid gets the standard theme first and then double buffering.
                dgv.ApplyStandardTheme();
                dgv.HabilitarDobleBufer();
            }

            // === Re-aplicar colores de badges (sobreescritos por el barrido genérico) ===
            ReaplicarContrasteBadges();
        }

        private void FormCentroFacturacionElectronica_FormClosed(object? sender, FormClosedEventArgs e)
        {
            // Only the embedded forms are disposed here; any exception is swallowed so closing
            // goes on.
            try
            {
                _frmSetPruebasEmbebido?.Dispose();
                _frmPaso4Embebido?.Dispose();
            }
            catch { /* cierre defensivo */ }
        }

        private void FormCentroFacturacionElectronica_Load(object? sender, EventArgs e)
        {
            // The order matters: the context and permissions must exist before companies are
            // listed, and the selector fixes the company before the evaluation and theming.
            try
            {
                InicializarContextoOperativo();
                CargarEmpresasDisponibles();
                EvaluarYSincronizarTodo(false);
                ApplyThemeStyles();
            }
            catch (UnauthorizedAccessException ex)
            {
                // A missing ECF_CENTRO_VER permission arrives here; the form warns and closes
                // itself. Any other failure shows an error but leaves the form open, possibly
                // partly filled.
                MostrarMensajeControlado(ex.Message, "Acceso denegado", MessageBoxIcon.Warning);
                Close();
            }
            catch (Exception ex)
            {
                MostrarMensajeControlado("Error al inicializar Centro de Facturación Electrónica: " + ex.Message, "Error", MessageBoxIcon.Error);
            }
        }

        #endregion

        #region Inicialización y Datos

        private void InicializarContextoOperativo()
        {
            // Database precedence is the injected one, then the base objDB, then
            // DataDB.GetInstance.
            _dbOperativo = _dbInyectada ?? objDB ?? DataDB.GetInstance("");

            if (_ctxInyectado != null)
            {
                _ctxActual = _ctxInyectado;
            }
            else
            {
                // Company precedence is the requested id, then the base EmpresaId, then DataDB's
                // EMPRESA_ID, then 1. For example, 0, 0 and a DataDB with EMPRESA_ID 7 give 7; if
                // the database is not a DataDB, the result is 1.
                int empresaObjetivo = _empresaInicialSolicitada > 0
                    ? _empresaInicialSolicitada
                    : (EmpresaId > 0 ? EmpresaId : (_dbOperativo as DataDB)?.EMPRESA_ID ?? 1);

                // The user name comes from the base form, then from DataDB, and is empty if
                // neither has one.
                var nombreUsuario = !string.IsNullOrWhiteSpace(NombreUsuario)
                    ? NombreUsuario
                    : (_dbOperativo as DataDB)?.NOMBRE_USUARIO ?? string.Empty;

                // The user counts as admin if the base flag is set or SeguridadBLL reports the
                // user as admin.
                bool esAdmin = EsSuperAdministrador || SeguridadBLL.EsUsuarioAdmin(nombreUsuario, EsSuperAdministrador);

                _ctxActual = new ContextoAutorizacionECF
                {
                    NombreUsuario = nombreUsuario ?? string.Empty,
                    EmpresaId = empresaObjetivo,
                    OficinaId = OficinaId, // nunca cableado
                    EsSuperAdministrador = esAdmin,
                    DtMenu = DtMenu,
                    EstacionPC = Environment.MachineName
                };
            }

            // Permissions are computed for the resolved context; lacking ECF_CENTRO_VER throws
            // UnauthorizedAccessException, which the Load handler turns into a warning and a
            // close.
            _permisosActuales = FacturacionElectronicaAutorizacionBLL.ObtenerPermisosUsuario(_dbOperativo, _ctxActual);

            if (!_permisosActuales.TienePermiso("ECF_CENTRO_VER"))
            {
                throw new UnauthorizedAccessException("Su usuario no tiene permiso para visualizar el Centro de Facturación Electrónica (ECF_CENTRO_VER).");
            }
        }

        private void CargarEmpresasDisponibles()
        {
            var empresas = FacturacionElectronicaConfigService.ListarEmpresasAccesibles(_dbOperativo, _ctxActual);

            // The flag is cleared in finally, so a binding failure cannot leave company changes
            // blocked.
            _cargandoControles = true;
            try
            {
                _cboEmpresa.DisplayMember = "Display";
                _cboEmpresa.ValueMember = "EmpresaId";
                _cboEmpresa.DataSource = empresas;

                // The target is the context company, then the requested one, then 1, and the first
                // listed company is used if none matches. For example, target 4 with companies [2,
                // 3] selects 2 and rewrites the context to 2.
                int objetivo = _ctxActual.EmpresaId > 0 ? _ctxActual.EmpresaId : (_empresaInicialSolicitada > 0 ? _empresaInicialSolicitada : 1);
                var match = empresas.FirstOrDefault(x => x.EmpresaId == objetivo) ?? empresas.FirstOrDefault();

                // With an empty list, nothing is selected and the context company stays as it was.
                if (match != null)
                {
                    _cboEmpresa.SelectedItem = match;
                    _ctxActual.EmpresaId = match.EmpresaId;
                }

                // With zero or one accessible company the selector is disabled.
                _cboEmpresa.Enabled = empresas.Count > 1;
            }
            finally
            {
                _cargandoControles = false;
            }
        }

        private async Task CambiarEmpresaSeleccionadaAsync()
        {
            // Ignored while the combo is being bound, or when the selected item is not an
            // EmpresaSelectorECFDto.
            if (_cargandoControles || _cboEmpresa.SelectedItem is not EmpresaSelectorECFDto empresa) return;

            // When the context was injected, this is the same object, so the injected context's
            // company changes too.
            _ctxActual.EmpresaId = empresa.EmpresaId;
            _permisosActuales = FacturacionElectronicaAutorizacionBLL.ObtenerPermisosUsuario(_dbOperativo, _ctxActual);
            // The diagnostic belonged to the previous company, so it is dropped before
            // re-evaluating.
            _ultimoDiagnostico = null;

            // The center is re-evaluated before the embedded forms are told, so they get
            // permissions already computed for the new company.
            EvaluarYSincronizarTodo(false);

            // Only embedded forms that still exist are updated; each receives the new company and
            // a single permission flag for its own actions.
            if (_frmSetPruebasEmbebido != null && !_frmSetPruebasEmbebido.IsDisposed)
            {
                _frmSetPruebasEmbebido.CambiarEmpresa(empresa.EmpresaId);
                _frmSetPruebasEmbebido.AplicarPermisosCentro(_permisosActuales.TienePermiso("ECF_SETS_PRUEBAS_GESTIONAR"));
            }

            if (_frmPaso4Embebido != null && !_frmPaso4Embebido.IsDisposed)
            {
                // The simulation form is awaited so its permissions are applied after its company
                // switch finishes.
                await _frmPaso4Embebido.CambiarEmpresaExternaAsync(empresa.EmpresaId);
                _frmPaso4Embebido.AplicarPermisosCentro(_permisosActuales.TienePermiso("ECF_SIMULACION_EJECUTAR"));
            }
        }

        /// <summary>
        /// Runs the full evaluation, optionally recording a snapshot, and writes a summary to the
        /// status label; errors are shown in a message box, not rethrown.
        /// </summary>
        private void VerificarConfiguracionCompleta(bool registrarSnapshot)
        {
            try
            {
                EvaluarYSincronizarTodo(registrarSnapshot);

                if (_lblEstadoOperacion != null && _ultimoChecklist != null)
                {
                    // For example, 87.5 with 14 of 16 correct shows "87.5% técnico (14/16
                    // correctas)"; the 0.# format keeps at most one decimal, so 100 prints as
                    // "100".
                    _lblEstadoOperacion.Text = $"Validación completada: {_ultimoChecklist.PorcentajePreparacionTecnica:0.#}% técnico ({_ultimoChecklist.TotalCorrectas}/{_ultimoChecklist.TotalAplicables} correctas).";
                }
            }
            catch (Exception ex)
            {
                MostrarMensajeControlado("Error al verificar configuración: " + ex.Message, "Validación", MessageBoxIcon.Error);
            }
        }

        private void EvaluarYSincronizarTodo(bool registrarSnapshot)
        {
            // Does nothing until InicializarContextoOperativo has set the database and context.
            if (_dbOperativo == null || _ctxActual == null) return;

            // Permissions and configuration are reloaded each time, so changes made elsewhere show
            // up on the next verification.
            _permisosActuales = FacturacionElectronicaAutorizacionBLL.ObtenerPermisosUsuario(_dbOperativo, _ctxActual);
            _configActual = FacturacionElectronicaConfigService.ObtenerConfiguracionGeneral(_dbOperativo, _ctxActual.EmpresaId);

            // 1. Certificado Digital
            var estadoCert = FacturacionElectronicaConexionService.ObtenerEstadoCertificado(_dbOperativo, _ctxActual.EmpresaId, _ultimoDiagnostico);

            // 2. Certificación DGII
            bool existeCert = false;
            _etapasActuales = FacturacionElectronicaCertificacionService.ObtenerEtapasCertificacion(_dbOperativo, _ctxActual.EmpresaId, out existeCert);

            // 3. Checklist Preparación Técnica
            if (_permisosActuales.TienePermiso("ECF_CHECKLIST_VER"))
            {
                _ultimoChecklist = FacturacionElectronicaChecklistService.EvaluarChecklist(_dbOperativo, _ctxActual, _ultimoDiagnostico, registrarSnapshot);
            }
            else
            {
                _ultimoChecklist = new ResultadoChecklistECFDto
                {
                    EmpresaId = _ctxActual.EmpresaId,
                    RNC = "-",
                    RazonSocial = "Acceso restringido a checklist",
                    Ambiente = _configActual.Ambiente,
                    FechaUltimaValidacion = DateTime.Now,
                    EstadoInternoFacturacionElectronica = _configActual.FacturacionElectronicaHabilitada ? "HABILITADA (SIN VER CHECKLIST)" : "DESHABILITADA",
                    EstadoPreparacionTecnicaLocal = "Sin permiso ECF_CHECKLIST_VER",
                    EstadoProcesoCertificacion = $"{_etapasActuales.Count(x => x.Estado == EstadoEtapaCertificacion.ValidadoPorDGII)}/15 etapas",
                    AutorizacionOficialEstado = "No consultada",
                    DisponibilidadOperativaAmbiente = $"Ambiente {_configActual.Ambiente}"
                };
            }

            // The tabs are filled only after all data above is loaded, and
            // AplicarPermisosEnControles runs after them.
            ActualizarBarraSuperiorYResumen();
            PoblarTabConfiguracionGeneral();
            PoblarTabCertificadoDigital(estadoCert);
            PoblarTabConexion();
            PoblarTabCertificacion();
            AplicarPermisosEnControles();

            // Of the comprobantes and auditoría tabs, only the one currently selected is reloaded;
            // the other keeps its data until it is reloaded.
            if (_tabPrincipal?.SelectedTab == _tabComprobantes) CargarComprobantes();
            else if (_tabPrincipal?.SelectedTab == _tabAuditoria) CargarAuditoriaYHistorial();
        }

        #endregion
    }
}
