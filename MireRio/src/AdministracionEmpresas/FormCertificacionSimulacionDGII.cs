/*
 * Drives a DGII certification batch through five tabs. An imported Excel or CSV file becomes a
 * stored batch, and the batch's third parties and products are synchronised through the masters
 * service. Each test case then gets an ERP commercial document, which is validated locally,
 * emitted, polled by TrackId and exported as evidence, with a manual portal confirmation for cases
 * that need it. The Load handler builds the repository and service objects once from the base
 * form's database connection, and every action returns early while they are null. Long actions run
 * through EjecutarOperacionAsync, which owns the single CancellationTokenSource, the status bar
 * and error reporting. Most actions finish by reloading the selected batch's lists and redrawing
 * every grid and KPI, while the _cargandoCombos flag keeps programmatic combo rebinding from
 * re-entering the company → batches → batch-detail chain.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using DralaZo.Forms;
using DralaZo.Servicios.Fiscal;
using DralaZo.Temas;
using DralaZo.Utilidades;
using IxteTro.DGII.Certificacion;
using IxteTro.DGII.Simulacion;

namespace MireRio.AdministracionEmpresas
{
    /// <summary>
    /// Formulario de Certificación DGII Paso 4: importación del archivo DGII, catálogos de terceros y productos,
    /// generación de documentos comerciales en el ERP, validación local, emisión/reintento, consulta de TrackId,
    /// evidencias y confirmación de carga manual al Portal DGII para comprobantes E32.
    /// </summary>
    public class FormCertificacionSimulacionDGII : ERPFromSuperBase
    {
        /// <summary>
        /// Company requested by the caller. Zero or less makes the Load handler fall back to the
        /// base form's EmpresaId when it asks for the authorised companies.
        /// </summary>
        private readonly int _empresaInicialId;
        /// <summary>
        /// When true, the form is hosted inside another container: there is no border, no minimum
        /// size, a hidden title, a shifted header, and the company combo is disabled so the host
        /// switches companies through CambiarEmpresaExternaAsync.
        /// </summary>
        private readonly bool _modoEmbebido;
        /// <summary>
        /// These stay null until the Load handler finds a database connection. Every action checks
        /// the service it needs and silently returns while it is missing.
        /// </summary>
        private ServiciosSimulacionDGII? _simClient;
        private SqlCertificacionRepositorio? _repo;
        private CertificacionMaestrosService? _maestrosService;
        private CertificacionDocumentosErpService? _docsService;
        private FacturaPdfExportService? _pdfService;
        private CertificacionEjecucionOrchestrator? _orchestrator;
        private CertificacionEvidenciasBundleService? _bundleService;
        /// <summary>
        /// Set while code rebinds or reselects a combo, so the SelectedIndexChanged handlers return
        /// at once instead of starting a second load. It must be cleared in a finally, or every
        /// later user selection would be ignored.
        /// </summary>
        private bool _cargandoCombos;
        /// <summary>
        /// Token source of the one operation currently running. EjecutarOperacionAsync replaces it,
        /// the Cancelar button cancels it, and closing the form cancels and disposes it.
        /// </summary>
        private CancellationTokenSource? _cts;
        /// <summary>
        /// One importer instance is reused for every file chosen in this session.
        /// </summary>
        private readonly DgiiExcelStreamingImporter _importer = new DgiiExcelStreamingImporter();
        /// <summary>
        /// Permission pushed in by a host through AplicarPermisosCentro. It is combined with the
        /// company's environment each time the emit, retry, regenerate and save buttons are
        /// enabled.
        /// </summary>
        private bool _puedeEjecutarCentro = true;
        /// <summary>
        /// Result of the last file read in this session, not of a stored batch. Saving, the
        /// pre-flight's case list and the third-party detection map all read it, so after reopening
        /// a stored batch it stays null until a file is imported again.
        /// </summary>
        private DgiiImportacionResultado? _ultimaImportacion;

        private List<SimEmpresaAutorizadaDto> _empresas = new List<SimEmpresaAutorizadaDto>();
        private List<CertificacionOficinaDto> _oficinas = new List<CertificacionOficinaDto>();
        /// <summary>
        /// Batches of the selected company, rebuilt by CargarLotesEmpresaInternalAsync.
        /// </summary>
        private List<CertificacionLoteDto> _lotes = new List<CertificacionLoteDto>();
        /// <summary>
        /// These four lists are the in-memory copy of the selected batch.
        /// RecargarDetalleLoteActualAsync replaces them all, and the Poblar methods and KPIs read
        /// only these copies, never the repository.
        /// </summary>
        private List<CertificacionTerceroMapDto> _tercerosLote = new List<CertificacionTerceroMapDto>();
        private List<CertificacionProductoMapDto> _productosLote = new List<CertificacionProductoMapDto>();
        private List<CertificacionCasoEstadoDto> _casosLote = new List<CertificacionCasoEstadoDto>();
        private List<CertificacionIntentoDto> _intentosLote = new List<CertificacionIntentoDto>();

        /// <summary>
        /// Wraps a batch so the batch combo can show a composed caption and expose LoteId as its
        /// value member. ObtenerLoteSeleccionado unwraps it again.
        /// </summary>
        private sealed class LoteComboItem
        {
            public CertificacionLoteDto Lote { get; }
            public Guid LoteId => Lote.LoteId;
            /// <summary>
            /// Caption pieces in order: import time as year-month-day hour:minute, environment,
            /// file name, batch state, then the case count in parentheses.
            /// </summary>
            public string Display => $"{Lote.FechaImportacion:yyyy-MM-dd HH:mm} | {Lote.Ambiente} | {Lote.ArchivoNombre} | {Lote.EstadoLote} ({Lote.TotalCasos} casos)";
            public LoteComboItem(CertificacionLoteDto lote) { Lote = lote; }
        }

        // Controles UI Principales
        private ComboBox _cboEmpresa = null!;
        private ComboBox _cboOficina = null!;
        private ComboBox _cboAmbiente = null!;
        private ComboBox _cboLotes = null!;
        private Label _lblRncInfo = null!;
        private Label _lblAmbienteBadge = null!;
        private Label _lblVinculacionBadge = null!;
        private Label _lblFeatureBadge = null!;

        // Status Bar & Progress
        private Label _lblProgreso = null!;
        private ProgressBar _progressBar = null!;
        private Button _btnCancelar = null!;

        // KPIs Dashboard
        private Label _lblKpiTotal = null!;
        private Label _lblKpiErp = null!;
        private Label _lblKpiAceptados = null!;
        private Label _lblKpiProceso = null!;
        private Label _lblKpiErrores = null!;
        private Label _lblKpiPortal = null!;

        // Tabs & Grids
        private TabControl _tabs = null!;
        private Label _lblArchivoInfo = null!;
        private Button _btnGuardarLote = null!;
        private DataGridView _dgvPreflight = null!;
        private DataGridView _dgvImportValidaciones = null!;
        private SplitContainer _splitCatalogos = null!;
        private DataGridView _dgvTerceros = null!;
        private DataGridView _dgvProductos = null!;
        private TextBox _txtEntidadManualId = null!;
        private ComboBox _cboFiltroTipo = null!;
        private ComboBox _cboFiltroEstadoErp = null!;
        private ComboBox _cboFiltroEstadoDgii = null!;
        private TextBox _txtFiltroTexto = null!;
        private Button _btnRegenerarNcf = null!;
        private DataGridView _dgvCasos = null!;
        /// <summary>
        /// The emit action compares this text, trimmed, with CONFIRMAR. The box upper-cases typed
        /// input, so lower-case typing still matches.
        /// </summary>
        private TextBox _txtConfirmacion = null!;
        private CheckBox _chkDetenerEnError = null!;
        private CheckBox _chkValidarLocalAntes = null!;
        private CheckBox _chkGenerarPdfAuto = null!;
        private Button _btnValidarLocal = null!;
        private Button _btnEmitirLote = null!;
        private Button _btnReintentar = null!;
        private Button _btnConsultarTrack = null!;
        private DataGridView _dgvIntentos = null!;
        private DataGridView _dgvPortalE32 = null!;

        /// <summary>
        /// Both shorter constructors delegate to the full one: company 0 (use the base form's
        /// company) and a normal, non-embedded window.
        /// </summary>
        public FormCertificacionSimulacionDGII() : this(0, false) { }
        public FormCertificacionSimulacionDGII(int empresaId) : this(empresaId, false) { }
        public FormCertificacionSimulacionDGII(int empresaId, bool modoEmbebido)
        {
            _empresaInicialId = empresaId;
            _modoEmbebido = modoEmbebido;
            UseLegacyStylizer = false;
            DoubleBuffered = true;

            Text = "VelreFenERP | Certificación DGII Paso 4 Integrada al ERP";
            // Embedded hosting removes the border and minimum size so the host controls the
            // layout. A standalone window gets a fixed minimum size and centres on its parent.
            if (_modoEmbebido)
            {
                FormBorderStyle = FormBorderStyle.None;
                MinimumSize = Size.Empty;
            }
            else
            {
                MinimumSize = new Size(1260, 780);
                Size = new Size(1420, 880);
                StartPosition = FormStartPosition.CenterParent;
            }
            BackColor = ColorTokens.Background;

            // Every control field is assigned here, before any event is attached, so the handlers
            // and ApplyThemeStyles find them set.
            ConstruirInterfaz();

            Load += FormCertificacionSimulacionDGII_Load;
            // The catalogue splitter is sized on Shown because that is the first point where the
            // split container has its real height.
            Shown += (_, _) => AplicarSplittersSeguros();
            // Cancels whatever operation is still running and releases the token source and the
            // simulation client created in Load.
            FormClosed += (_, _) =>
            {
                _cts?.Cancel();
                _cts?.Dispose();
                _simClient?.Dispose();
            };
        }

        /// <summary>
        /// Embedded or non-top-level instances skip the base form's screen positioning, since their
        /// placement belongs to the host.
        /// </summary>
        protected override void PosicionarEnPantallaEjecucion()
        {
            if (_modoEmbebido || !TopLevel) return;
            base.PosicionarEnPantallaEjecucion();
        }

        /// <summary>
        /// Selects a company by id on behalf of a host. An id that is not in the bound list does
        /// nothing. A match selects the company under the mute flag and then runs the normal
        /// company-change load once, explicitly.
        /// </summary>
        public async Task CambiarEmpresaExternaAsync(int empresaId)
        {
            if (_cboEmpresa?.DataSource is IEnumerable<SimEmpresaAutorizadaDto> lista)
            {
                var emp = lista.FirstOrDefault(x => x.EmpresaId == empresaId);
                if (emp != null)
                {
                    // Without the flag, setting SelectedItem would raise SelectedIndexChanged and
                    // start the same load a second time.
                    _cargandoCombos = true;
                    try { _cboEmpresa.SelectedItem = emp; }
                    finally { _cargandoCombos = false; }
                    await OnEmpresaChangedAsync();
                }
            }
        }

        /// <summary>
        /// Stores the host permission and reapplies it at once. A PROD company keeps the four write
        /// buttons disabled even when execution is permitted.
        /// </summary>
        public void AplicarPermisosCentro(bool puedeEjecutar)
        {
            _puedeEjecutarCentro = puedeEjecutar;
            // The environment is read from the selected company's DTO, not from the environment
            // combo, which only offers CERT and DEV.
            bool enProd = _cboEmpresa?.SelectedItem is SimEmpresaAutorizadaDto emp && string.Equals(emp.Ambiente, "PROD", StringComparison.OrdinalIgnoreCase);
            bool habilitar = _puedeEjecutarCentro && !enProd;
            if (_btnEmitirLote != null) _btnEmitirLote.Enabled = habilitar;
            if (_btnReintentar != null) _btnReintentar.Enabled = habilitar;
            if (_btnRegenerarNcf != null) _btnRegenerarNcf.Enabled = habilitar;
            if (_btnGuardarLote != null) _btnGuardarLote.Enabled = habilitar;
        }

        /// <summary>
        /// Reapplies the theme to every grid. The null check skips grids that ConstruirInterfaz has
        /// not created yet when the base class calls this.
        /// </summary>
        protected override void ApplyThemeStyles()
        {
            base.ApplyThemeStyles();
            BackColor = ColorTokens.Background;

            var grids = new[] { _dgvPreflight, _dgvImportValidaciones, _dgvTerceros, _dgvProductos, _dgvCasos, _dgvIntentos, _dgvPortalE32 };
            foreach (var grid in grids)
            {
                // A grid may still be null if the theme is applied before the tab that owns it is
                // built.
                if (grid != null)
                {
                    grid.ApplyStandardTheme();
                    grid.HabilitarDobleBufer();
                }
            }
        }

        /// <summary>
        /// Builds all panels and tabs with layout suspended and then adds them to the form in one
        /// pass.
        /// </summary>
        private void ConstruirInterfaz()
        {
            SuspendLayout();
            var headerPanel = ConstruirHeaderPanel();
            var kpiStrip = ConstruirKpiStrip();
            var statusBar = ConstruirStatusBar();

            _tabs = new TabControl { Dock = DockStyle.Fill, Font = TypographyTokens.BodyStrong, Padding = new Point(14, 6) };
            _tabs.TabPages.AddRange(new TabPage[]
            {
                ConstruirTab1PreFlight(),
                ConstruirTab2Catalogos(),
                ConstruirTab3DocumentosErp(),
                ConstruirTab4EjecucionFiscal(),
                ConstruirTab5EvidenciasPortal()
            });

            // WinForms docks controls in reverse order of addition: the last-added status bar
            // claims the bottom first, then the header and KPI strip stack at the top, and the tab
            // control, added first, fills what remains. Changing this order changes the layout.
            Controls.Add(_tabs);
            Controls.Add(kpiStrip);
            Controls.Add(headerPanel);
            Controls.Add(statusBar);
            ResumeLayout(true);
        }

        /// <summary>
        /// Builds the header row with the company, office, environment and batch pickers plus
        /// status badges. All positions are absolute pixels.
        /// </summary>
        private Panel ConstruirHeaderPanel()
        {
            // Embedded mode hides the title label, so every control below it moves up 30 pixels
            // and the panel shrinks from 132 to 104 pixels.
            int yOffset = _modoEmbebido ? -30 : 0;
            var panel = new Panel { Dock = DockStyle.Top, Height = _modoEmbebido ? 104 : 132, BackColor = ColorTokens.Surface, Padding = new Padding(16, 8, 16, 8) };

            var lblTitle = new Label { Text = "CERTIFICACIÓN DGII PASO 4 — FLUJO INTEGRADO DESDE DOCUMENTOS COMERCIALES JCSOFTERP", Font = TypographyTokens.Title, ForeColor = ColorTokens.Primary, AutoSize = true, Location = new Point(16, 8), Visible = !_modoEmbebido };

            var lblEmp = CrearLabelCampo("Empresa:", 16, 42 + yOffset);
            _cboEmpresa = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList, Font = TypographyTokens.Body, Location = new Point(92, 38 + yOffset), Width = 270, Enabled = !_modoEmbebido };
            // This async handler is void-like. Errors are contained because OnEmpresaChangedAsync
            // runs its work through EjecutarOperacionAsync.
            _cboEmpresa.SelectedIndexChanged += async (_, _) => await OnEmpresaChangedAsync();

            var lblOficina = CrearLabelCampo("Oficina:", 374, 42 + yOffset);
            _cboOficina = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList, Font = TypographyTokens.Body, Location = new Point(436, 38 + yOffset), Width = 210 };

            var lblAmbiente = CrearLabelCampo("Ambiente:", 658, 42 + yOffset);
            _cboAmbiente = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList, Font = TypographyTokens.BodyStrong, Location = new Point(734, 38 + yOffset), Width = 96 };
            // Only CERT and DEV can be chosen here. ObtenerAmbienteSeleccionado still falls back
            // to CERT when nothing is selected.
            _cboAmbiente.Items.AddRange(new object[] { "CERT", "DEV" });
            _cboAmbiente.SelectedIndex = 0;

            _lblRncInfo = CrearLabelCampo("RNC: -", 844, 42 + yOffset);
            _lblRncInfo.ForeColor = ColorTokens.TextSecondary;

            _lblAmbienteBadge = CrearBadge("AMBIENTE: CERT", ColorTokens.Info, ColorTokens.TextOnPrimary, 980, 39 + yOffset);
            _lblVinculacionBadge = CrearBadge("VINCULACIÓN: PENDIENTE", ColorTokens.WarningBg, ColorTokens.TextPrimary, 1135, 39 + yOffset);

            var lblLote = CrearLabelCampo("Lote:", 16, 78 + yOffset);
            _cboLotes = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList, Font = TypographyTokens.Body, Location = new Point(92, 74 + yOffset), Width = 554 };
            // A user batch change loads that batch's detail. Programmatic rebinding is muted
            // through _cargandoCombos.
            _cboLotes.SelectedIndexChanged += async (_, _) => await OnLoteChangedAsync();

            _lblFeatureBadge = CrearBadge("MODO: INTEGRADO ERP", ColorTokens.SuccessLight, ColorTokens.TextPrimary, 658, 75 + yOffset);

            // Reloads the company's batch list and tries to keep the current batch selected.
            var btnActualizar = CrearAccionButton("Actualizar", ColorTokens.Secondary, ColorTokens.TextOnPrimary, 860, 72 + yOffset, 110, async () => await CargarLotesEmpresaAsync());
            // Opens the configured back-office page synchronously. A completed task is returned
            // only to fit the button helper's signature.
            var btnGestionarWeb = CrearAccionButton("Admin. Integraciones Web", ColorTokens.Info, ColorTokens.TextOnPrimary, 980, 72 + yOffset, 196, () => { AbrirIntegracionesWeb(); return Task.CompletedTask; });

            var lblInfo = new Label { Text = "Principio obligatorio: Todo e-CF debe nacer de documentos reales registrados en VelreFenERP (TVENTAS, TCXP, TVENTAS_DEVOLUCIONES). El archivo Excel DGII (#e = NULL) es una plantilla por empresa y PROD está bloqueado.", Font = TypographyTokens.Caption, ForeColor = ColorTokens.TextSecondary, AutoSize = true, Location = new Point(16, 108 + yOffset) };

            panel.Controls.AddRange(new Control[] { lblTitle, lblEmp, _cboEmpresa, lblOficina, _cboOficina, lblAmbiente, _cboAmbiente, _lblRncInfo, _lblAmbienteBadge, _lblVinculacionBadge, lblLote, _cboLotes, _lblFeatureBadge, btnActualizar, btnGestionarWeb, lblInfo });
            return panel;
        }

        /// <summary>
        /// Builds six KPI labels in a non-wrapping flow panel. Their texts are rewritten by
        /// ActualizarKpis after every batch load.
        /// </summary>
        private Panel ConstruirKpiStrip()
        {
            var panel = new Panel { Dock = DockStyle.Top, Height = 48, BackColor = ColorTokens.BackgroundSecondary, Padding = new Padding(16, 6, 16, 6) };
            var flow = new FlowLayoutPanel { Dock = DockStyle.Fill, WrapContents = false };

            _lblKpiTotal = CrearChipKpi("Casos: 0", ColorTokens.Surface, ColorTokens.TextPrimary);
            _lblKpiErp = CrearChipKpi("Docs ERP: 0", ColorTokens.Surface, ColorTokens.Primary);
            _lblKpiAceptados = CrearChipKpi("Aceptados DGII: 0", ColorTokens.SuccessLight, ColorTokens.Success);
            _lblKpiProceso = CrearChipKpi("En Proceso: 0", ColorTokens.WarningBg, ColorTokens.Warning);
            _lblKpiErrores = CrearChipKpi("Errores / Rechazados: 0", ColorTokens.Surface, ColorTokens.Danger);
            _lblKpiPortal = CrearChipKpi("Portal E32: 0 / 0", ColorTokens.InfoLight, ColorTokens.Info);

            flow.Controls.AddRange(new Control[] { _lblKpiTotal, _lblKpiErp, _lblKpiAceptados, _lblKpiProceso, _lblKpiErrores, _lblKpiPortal });
            panel.Controls.Add(flow);
            return panel;
        }

        /// <summary>
        /// Builds the status bar with the progress bar, status text and cancel button that
        /// EjecutarOperacionAsync and CrearProgresoUi drive.
        /// </summary>
        private Panel ConstruirStatusBar()
        {
            var panel = new Panel { Dock = DockStyle.Bottom, Height = 40, BackColor = ColorTokens.Surface, Padding = new Padding(16, 6, 16, 6) };
            _progressBar = new ProgressBar { Location = new Point(16, 9), Size = new Size(240, 22), Style = ProgressBarStyle.Continuous };
            _lblProgreso = new Label { Text = "Listo para importar o reanudar lote de certificación.", Font = TypographyTokens.Body, ForeColor = ColorTokens.TextSecondary, AutoSize = true, Location = new Point(268, 11) };
            _btnCancelar = new Button { Text = "Cancelar Operación", Font = TypographyTokens.Button, BackColor = ColorTokens.Danger, ForeColor = ColorTokens.TextOnDanger, FlatStyle = FlatStyle.Flat, Enabled = false, Size = new Size(165, 28), Anchor = AnchorStyles.Top | AnchorStyles.Right, Location = new Point(1220, 6) };
            _btnCancelar.FlatAppearance.BorderSize = 0;
            // Cancel only signals the current token. Each operation stops at its own next
            // cancellation check.
            _btnCancelar.Click += (_, _) => _cts?.Cancel();

            panel.Controls.AddRange(new Control[] { _progressBar, _lblProgreso, _btnCancelar });
            return panel;
        }

        #region Tab 1 - Pre-Flight e Importación
        /// <summary>
        /// Builds the import and pre-flight tab: file import, batch save, the company pre-flight
        /// checklist and the file's own diagnostics.
        /// </summary>
        private TabPage ConstruirTab1PreFlight()
        {
            var tab = new TabPage("1. Configuración y Pre-Flight") { BackColor = ColorTokens.Background };

            var toolPanel = new Panel { Dock = DockStyle.Top, Height = 88, BackColor = ColorTokens.Surface, Padding = new Padding(12) };
            var btnImportar = CrearAccionButton("Importar Excel / CSV DGII", ColorTokens.Primary, ColorTokens.TextOnPrimary, 12, 10, 210, ImportarArchivoAsync);
            _btnGuardarLote = CrearAccionButton("Guardar Lote en BD", ColorTokens.Success, ColorTokens.TextOnSuccess, 232, 10, 175, GuardarLoteImportadoAsync);
            // Saving stays disabled until an import yields at least one case.
            _btnGuardarLote.Enabled = false;
            var btnPreflight = CrearAccionButton("Ejecutar Pre-Flight Empresa", ColorTokens.Info, ColorTokens.TextOnPrimary, 417, 10, 215, EjecutarPreflightAsync);
            _lblArchivoInfo = new Label { Text = "Ningún archivo importado aún. Seleccione el archivo Excel oficial de la DGII (.xlsx) o CSV.", Font = TypographyTokens.Body, ForeColor = ColorTokens.TextSecondary, AutoSize = true, Location = new Point(12, 52) };
            
            toolPanel.Controls.AddRange(new Control[] { btnImportar, _btnGuardarLote, btnPreflight, _lblArchivoInfo });

            // Each tuple is the column name, the header text and the width in pixels. Rows are
            // later added positionally, so the tuple order must match the Rows.Add argument order
            // in the Poblar methods.
            _dgvPreflight = CrearGrid(("Codigo", "Código", 160), ("Estado", "Estado", 110), ("Descripcion", "Verificación", 300), ("Detalle", "Detalle Técnico", 620));
            _dgvImportValidaciones = CrearGrid(("Severidad", "Sev.", 90), ("Codigo", "Código", 150), ("Hoja", "Hoja", 80), ("CasoPrueba", "Caso", 110), ("Campo", "Campo", 190), ("Mensaje", "Diagnóstico de Importación", 560));

            var grpPre = new GroupBox { Text = "Checklist Pre-Flight Empresa / Oficina / Secuencias / Vinculación Web", Dock = DockStyle.Top, Height = 260, Font = TypographyTokens.BodyStrong };
            grpPre.Controls.Add(_dgvPreflight);

            var grpVal = new GroupBox { Text = "Diagnósticos del Archivo DGII y Correlación ECF / RFCE (#e = NULL)", Dock = DockStyle.Fill, Font = TypographyTokens.BodyStrong };
            grpVal.Controls.Add(_dgvImportValidaciones);

            // Same reverse docking rule: the filling group box is added first so the top-docked
            // group and tool panel take their space before it.
            tab.Controls.Add(grpVal);
            tab.Controls.Add(grpPre);
            tab.Controls.Add(toolPanel);
            return tab;
        }
        #endregion

        #region Tab 2 - Catálogos de Terceros y Productos
        /// <summary>
        /// Builds the catalogue tab: third-party grid above, product grid below, plus manual
        /// linking of a selected third party to an entity id.
        /// </summary>
        private TabPage ConstruirTab2Catalogos()
        {
            var tab = new TabPage("2. Catálogos (Terceros y Productos)") { BackColor = ColorTokens.Background };

            var toolPanel = new Panel { Dock = DockStyle.Top, Height = 54, BackColor = ColorTokens.Surface, Padding = new Padding(12) };
            // Synchronises both third parties and products for the selected batch in one
            // operation.
            var btnSincronizar = CrearAccionButton("Registrar / Vincular Terceros y Productos en VelreFenERP", ColorTokens.Primary, ColorTokens.TextOnPrimary, 12, 10, 360, SincronizarCatalogosAsync);
            
            var lblManual = CrearLabelCampo("Entidad_Id manual (seleccionado):", 390, 17);
            _txtEntidadManualId = new TextBox { Location = new Point(608, 13), Width = 90, Font = TypographyTokens.Input };
            var btnManual = CrearAccionButton("Vincular Tercero Manual", ColorTokens.Secondary, ColorTokens.TextOnPrimary, 706, 10, 185, VincularTerceroManualAsync);

            toolPanel.Controls.AddRange(new Control[] { btnSincronizar, lblManual, _txtEntidadManualId, btnManual });

            // Split horizontally, so Panel1 (third parties) sits above Panel2 (products). The
            // splitter is centred later in AplicarSplittersSeguros.
            _splitCatalogos = new SplitContainer { Dock = DockStyle.Fill, Orientation = Orientation.Horizontal };
            _dgvTerceros = CrearGrid(("Documento", "RNC / Cédula / Pas.", 140), ("TipoIdent", "Tipo", 90), ("RazonSocial", "Nombre / Razón Social", 300), ("Rol", "Rol ERP", 110), ("EntidadId", "Entidad_Id ERP", 110), ("Reutilizado", "Reutilizado", 95), ("Estado", "Estado", 115), ("MensajeError", "Detalle / Error", 320));
            _dgvProductos = CrearGrid(("CodigoExcel", "Código Excel", 110), ("Descripcion", "Descripción Item", 280), ("Tipo", "Bien/Serv.", 95), ("IndFact", "Ind. Fact.", 80), ("ITBIS", "ITBIS %", 75), ("UM", "UM DGII", 80), ("PrecioBase", "Precio Base", 100), ("ProductoId", "Producto_Id ERP", 115), ("Reutilizado", "Reutilizado", 95), ("Estado", "Estado", 115), ("MensajeError", "Detalle / Error", 240));

            var grpTerceros = new GroupBox { Text = "Terceros Detectados (TCLASIFICADOR_ENTIDADES — sin sobrescribir reales)", Dock = DockStyle.Fill, Font = TypographyTokens.BodyStrong };
            grpTerceros.Controls.Add(_dgvTerceros);
            
            var grpProductos = new GroupBox { Text = "Productos y Servicios Detectados (TCLASIFICADOR_PRODUCTOS — EsInventario=0 en CERT)", Dock = DockStyle.Fill, Font = TypographyTokens.BodyStrong };
            grpProductos.Controls.Add(_dgvProductos);

            _splitCatalogos.Panel1.Controls.Add(grpTerceros);
            _splitCatalogos.Panel2.Controls.Add(grpProductos);

            tab.Controls.Add(_splitCatalogos);
            tab.Controls.Add(toolPanel);
            return tab;
        }
        #endregion

        #region Tab 3 - Documentos Comerciales ERP
        /// <summary>
        /// Builds the ERP documents tab: document generation, preview and PDF of one case, e-NCF
        /// regeneration, and four filters over the case grid.
        /// </summary>
        private TabPage ConstruirTab3DocumentosErp()
        {
            var tab = new TabPage("3. Documentos Comerciales ERP") { BackColor = ColorTokens.Background };

            var toolPanel = new Panel { Dock = DockStyle.Top, Height = 92, BackColor = ColorTokens.Surface, Padding = new Padding(12) };
            var btnGenerarErp = CrearAccionButton("Generar Documentos en VelreFenERP", ColorTokens.Primary, ColorTokens.TextOnPrimary, 12, 10, 250, GenerarDocumentosErpAsync);
            var btnVerReimprimir = CrearAccionButton("Ver / Reimprimir Documento ERP (RDLC)", ColorTokens.Info, ColorTokens.TextOnPrimary, 272, 10, 275, VerReimprimirDocumentoErpAsync);
            var btnPdf = CrearAccionButton("Generar PDF del Seleccionado", ColorTokens.Success, ColorTokens.TextOnSuccess, 557, 10, 220, GenerarPdfSeleccionadoAsync);
            _btnRegenerarNcf = CrearAccionButton("Regenerar e-NCF para DGII", ColorTokens.Warning, ColorTokens.TextPrimary, 787, 10, 215, RegenerarEncfPaso3Async);

            var lblTipo = CrearLabelCampo("Tipo:", 12, 56);
            _cboFiltroTipo = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList, Location = new Point(54, 52), Width = 95, Font = TypographyTokens.Body };
            _cboFiltroTipo.Items.AddRange(new object[] { "Todos", "31", "32", "33", "34", "41", "43", "44", "45", "46", "47" });
            _cboFiltroTipo.SelectedIndex = 0;
            // Each filter redraws the case grid from the in-memory list, with no repository call.
            _cboFiltroTipo.SelectedIndexChanged += (_, _) => PoblarGridCasos();

            var lblEstErp = CrearLabelCampo("Estado ERP:", 162, 56);
            _cboFiltroEstadoErp = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList, Location = new Point(246, 52), Width = 145, Font = TypographyTokens.Body };
            _cboFiltroEstadoErp.Items.AddRange(new object[] { "Todos", "PENDIENTE", "REGISTRADO", "ERROR", "BLOQUEADO_DEPENDENCIA" });
            _cboFiltroEstadoErp.SelectedIndex = 0;
            _cboFiltroEstadoErp.SelectedIndexChanged += (_, _) => PoblarGridCasos();

            var lblEstDgii = CrearLabelCampo("Estado DGII:", 404, 56);
            _cboFiltroEstadoDgii = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList, Location = new Point(494, 52), Width = 165, Font = TypographyTokens.Body };
            _cboFiltroEstadoDgii.Items.AddRange(new object[] { "Todos", "PENDIENTE", "EN_PROCESO", "BLOQUEADO_DEPENDENCIA", "ACEPTADO", "ACEPTADO_CONDICIONAL", "RECHAZADO", "ERROR" });
            _cboFiltroEstadoDgii.SelectedIndex = 0;
            _cboFiltroEstadoDgii.SelectedIndexChanged += (_, _) => PoblarGridCasos();

            var lblBuscar = CrearLabelCampo("Buscar:", 672, 56);
            _txtFiltroTexto = new TextBox { Location = new Point(726, 52), Width = 220, Font = TypographyTokens.Input };
            // Runs on every keystroke. This is cheap because it only refilters _casosLote.
            _txtFiltroTexto.TextChanged += (_, _) => PoblarGridCasos();

            toolPanel.Controls.AddRange(new Control[] { btnGenerarErp, btnVerReimprimir, btnPdf, _btnRegenerarNcf, lblTipo, _cboFiltroTipo, lblEstErp, _cboFiltroEstadoErp, lblEstDgii, _cboFiltroEstadoDgii, lblBuscar, _txtFiltroTexto });

            _dgvCasos = CrearGrid(("Orden", "#", 45), ("CasoPrueba", "Caso", 90), ("Grupo", "Grp", 45), ("TipoECF", "Tipo", 50), ("EncfExcel", "e-NCF Excel", 115), ("EncfGenerado", "e-NCF ERP", 115), ("ModuloERP", "Módulo ERP", 95), ("DocId", "Doc_Id", 75), ("NumeroInterno", "Núm. Interno", 105), ("MontoExcel", "Monto Excel", 105), ("MontoERP", "Monto ERP", 105), ("EstadoReg", "Reg. ERP", 105), ("EstadoVal", "Val. Local", 95), ("EstadoEnvio", "Envío", 95), ("EstadoDGII", "Estado DGII", 120), ("TrackId", "TrackId", 130), ("Error", "Último Error / Diagnóstico", 250));

            tab.Controls.Add(_dgvCasos);
            tab.Controls.Add(toolPanel);
            return tab;
        }
        #endregion

        #region Tab 4 - Ejecución Fiscal DGII
        /// <summary>
        /// Builds the fiscal execution tab: local validation, guarded emission, retry of failed
        /// cases, TrackId polling, the emission options and the attempt log.
        /// </summary>
        private TabPage ConstruirTab4EjecucionFiscal()
        {
            var tab = new TabPage("4. Ejecución Fiscal DGII") { BackColor = ColorTokens.Background };

            var toolPanel = new Panel { Dock = DockStyle.Top, Height = 94, BackColor = ColorTokens.Surface, Padding = new Padding(12) };
            _btnValidarLocal = CrearAccionButton("1. Validar Local (XSD / Sin Enviar)", ColorTokens.Info, ColorTokens.TextOnPrimary, 12, 10, 235, ValidarLocalLoteAsync);
            
            var lblConf = CrearLabelCampo("Confirmación (escriba CONFIRMAR):", 262, 16);
            _txtConfirmacion = new TextBox { Location = new Point(494, 12), Width = 120, Font = TypographyTokens.Input, CharacterCasing = CharacterCasing.Upper };
            
            // Both buttons share EmitirLoteAsync. The flag is false for a full emission and true
            // for retrying only pending or failed cases.
            _btnEmitirLote = CrearAccionButton("2. Autorizar y Emitir Lote", ColorTokens.Danger, ColorTokens.TextOnDanger, 626, 10, 195, () => EmitirLoteAsync(false));
            _btnReintentar = CrearAccionButton("3. Reintentar Fallidos", ColorTokens.Warning, ColorTokens.TextPrimary, 831, 10, 175, () => EmitirLoteAsync(true));
            _btnConsultarTrack = CrearAccionButton("4. Consultar TrackIds", ColorTokens.Secondary, ColorTokens.TextOnPrimary, 1016, 10, 175, ConsultarTrackIdsAsync);

            // The emission options default to validating locally before emitting, continuing past
            // critical errors, and generating PDFs automatically. They are read when the emission
            // starts.
            _chkValidarLocalAntes = new CheckBox { Text = "Validar local XSD antes de emitir", Checked = true, AutoSize = true, Location = new Point(12, 54), Font = TypographyTokens.Body };
            _chkDetenerEnError = new CheckBox { Text = "Detener lote ante error crítico", Checked = false, AutoSize = true, Location = new Point(255, 54), Font = TypographyTokens.Body };
            _chkGenerarPdfAuto = new CheckBox { Text = "Generar PDF ERP automáticamente tras emisión", Checked = true, AutoSize = true, Location = new Point(494, 54), Font = TypographyTokens.Body };

            toolPanel.Controls.AddRange(new Control[] { _btnValidarLocal, lblConf, _txtConfirmacion, _btnEmitirLote, _btnReintentar, _btnConsultarTrack, _chkValidarLocalAntes, _chkDetenerEnError, _chkGenerarPdfAuto });

            _dgvIntentos = CrearGrid(("IntentoId", "ID", 65), ("CasoId", "CasoId", 130), ("NumeroIntento", "Int#", 45), ("Operacion", "Operación", 145), ("Encf", "e-NCF", 115), ("TrackId", "TrackId", 145), ("HttpStatus", "HTTP", 60), ("EstadoOp", "Resultado", 85), ("EstadoDGII", "Estado DGII", 125), ("DuracionMs", "ms", 60), ("FechaFin", "Fecha", 135), ("Mensaje", "Mensaje / Respuesta", 360));

            tab.Controls.Add(_dgvIntentos);
            tab.Controls.Add(toolPanel);
            return tab;
        }
        #endregion

        #region Tab 5 - Evidencias y Portal E32
        /// <summary>
        /// Builds the evidence tab: signed XML download, manual portal confirmation, bulk PDFs, and
        /// Excel and ZIP exports. Its grid lists only cases flagged as needing the portal.
        /// </summary>
        private TabPage ConstruirTab5EvidenciasPortal()
        {
            var tab = new TabPage("5. Evidencias y Portal E32 (<250k)") { BackColor = ColorTokens.Background };

            var toolPanel = new Panel { Dock = DockStyle.Top, Height = 58, BackColor = ColorTokens.Surface, Padding = new Padding(12) };
            var btnDescargarXml = CrearAccionButton("Descargar XML Completo e-CF (E32)", ColorTokens.Primary, ColorTokens.TextOnPrimary, 12, 12, 245, DescargarXmlE32InmutableAsync);
            var btnConfirmarPortal = CrearAccionButton("Confirmar Carga Portal DGII", ColorTokens.Success, ColorTokens.TextOnSuccess, 267, 12, 210, ConfirmarCargaPortalE32Async);
            var btnPdfsMasivo = CrearAccionButton("Generar Todos los PDFs ERP", ColorTokens.Info, ColorTokens.TextOnPrimary, 487, 12, 210, GenerarTodosLosPdfsAsync);
            var btnExcelResumen = CrearAccionButton("Exportar Excel Resumen", ColorTokens.Secondary, ColorTokens.TextOnPrimary, 707, 12, 180, ExportarExcelResumenAsync);
            var btnZip = CrearAccionButton("Exportar ZIP Completo DGII", ColorTokens.PrimaryHover, ColorTokens.TextOnPrimary, 897, 12, 215, ExportarZipCompletoAsync);

            toolPanel.Controls.AddRange(new Control[] { btnDescargarXml, btnConfirmarPortal, btnPdfsMasivo, btnExcelResumen, btnZip });

            _dgvPortalE32 = CrearGrid(("CasoPrueba", "Caso", 95), ("EncfGenerado", "e-NCF ERP", 125), ("ModuloERP", "Módulo", 90), ("DocumentoERPId", "Doc_Id", 80), ("MontoERP", "Monto ERP", 110), ("CodigoSeguridad", "Cód. Seguridad", 115), ("TrackId", "TrackId RFCE", 150), ("EstadoDGII", "Estado DGII", 130), ("EstadoPortal", "Estado Portal", 125), ("UltimoError", "Notas / Evidencia XML", 330));

            tab.Controls.Add(_dgvPortalE32);
            tab.Controls.Add(toolPanel);
            return tab;
        }
        #endregion

        #region Event Logic and Data Loading

        /// <summary>
        /// Runs once when the form loads. Without a database connection it only warns, and every
        /// service field stays null so all later actions return early.
        /// </summary>
        private async void FormCertificacionSimulacionDGII_Load(object? sender, EventArgs e)
        {
            if (objDB == null)
            {
                MessageBox.Show("No hay conexión activa a la base de datos del ERP.", "Certificación DGII", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            // The repository is shared by the masters, documents, orchestrator and bundle
            // services. The orchestrator and the bundle service share one gateway instance.
            _simClient = new ServiciosSimulacionDGII(objDB);
            _repo = new SqlCertificacionRepositorio(objDB);
            _maestrosService = new CertificacionMaestrosService(objDB, _repo);
            _docsService = new CertificacionDocumentosErpService(objDB, _repo);
            _pdfService = new FacturaPdfExportService(objDB);
            var erpGw = new ErpCertificacionFiscalGateway(objDB);
            _orchestrator = new CertificacionEjecucionOrchestrator(_repo, erpGw, new CertificacionEcfEnricher(), _pdfService);
            _bundleService = new CertificacionEvidenciasBundleService(_repo, erpGw);

            await EjecutarOperacionAsync("Cargando empresas autorizadas...", async ct =>
            {
                // Uses the constructor's company when one was given, otherwise the base form's
                // current company.
                int idEmp = _empresaInicialId > 0 ? _empresaInicialId : EmpresaId;
                _empresas = _simClient.ObtenerEmpresasAutorizadas(idEmp);

                try
                {
                    // Binding the DataSource selects the first company and fires
                    // SelectedIndexChanged. The flag mutes that, so the load below runs exactly
                    // once, on this operation's token.
                    _cargandoCombos = true;
                    _cboEmpresa.DisplayMember = "Nombre";
                    _cboEmpresa.ValueMember = "EmpresaId";
                    _cboEmpresa.DataSource = _empresas;
                }
                finally
                {
                    _cargandoCombos = false;
                }

                // With no authorised companies nothing further loads, and the offices, batches and
                // grids stay empty.
                if (_empresas.Count > 0) await OnEmpresaChangedInternalAsync(ct);
            });
        }

        /// <summary>
        /// Entry point for user-driven company changes. It starts its own operation. Code already
        /// inside an operation calls the Internal variant, because starting a new operation would
        /// cancel and dispose the running one's token.
        /// </summary>
        private async Task OnEmpresaChangedAsync()
        {
            if (_cargandoCombos) return;
            await EjecutarOperacionAsync("Cambiando empresa de certificación...", OnEmpresaChangedInternalAsync);
        }

        /// <summary>
        /// Refreshes the header for the selected company: RNC, environment badge, button enabling,
        /// office list, environment combo, link badge, and finally the batch list with its detail.
        /// </summary>
        private async Task OnEmpresaChangedInternalAsync(CancellationToken ct)
        {
            if (_repo == null || _simClient == null) return;
            if (_cboEmpresa.SelectedItem is not SimEmpresaAutorizadaDto emp) return;

            _lblRncInfo.Text = "RNC: " + emp.RNC;
            bool esProd = string.Equals(emp.Ambiente, "PROD", StringComparison.OrdinalIgnoreCase);
            _lblAmbienteBadge.Text = esProd ? "AMBIENTE: PROD (BLOQUEADO)" : "AMBIENTE: " + emp.Ambiente;
            _lblAmbienteBadge.BackColor = esProd ? ColorTokens.Danger : ColorTokens.Info;

            // Same enabling rule as AplicarPermisosCentro: host permission and a non-PROD company.
            bool habilitar = _puedeEjecutarCentro && !esProd;
            _btnEmitirLote.Enabled = habilitar;
            _btnReintentar.Enabled = habilitar;
            _btnRegenerarNcf.Enabled = habilitar;
            if (_btnGuardarLote != null) _btnGuardarLote.Enabled = habilitar;

            // Binding the offices selects the first one. No handler is attached to the office
            // combo, so no flag is needed here.
            _oficinas = await _repo.ListarOficinasEmpresaAsync(emp.EmpresaId, ct);
            _cboOficina.DisplayMember = "Display";
            _cboOficina.ValueMember = "OficinaId";
            _cboOficina.DataSource = _oficinas;

            // The company's environment is copied into the combo only if it is one of the offered
            // values. For example, a PROD company leaves the previous choice in place.
            if (_cboAmbiente.Items.Contains(emp.Ambiente)) _cboAmbiente.SelectedItem = emp.Ambiente;

            await ActualizarBadgeVinculacionAsync(emp.EmpresaId);
            await CargarLotesEmpresaInternalAsync(ct);
        }

        /// <summary>
        /// Sets the link badge from three states. If linking is disabled for the company or no
        /// client exists, it shows a local/off badge. A successful query shows the resolved web id
        /// when the company can operate, otherwise the reported state. A failing query is swallowed
        /// and shown as a query error.
        /// </summary>
        private async Task ActualizarBadgeVinculacionAsync(int empresaId)
        {
            if (objDB == null || _simClient == null || !ServiciosSimulacionDGII.EstaHabilitadaVinculacionEmpresa(objDB, empresaId))
            {
                _lblVinculacionBadge.Text = "VINCULACIÓN: LOCAL / APAGADA";
                _lblVinculacionBadge.BackColor = ColorTokens.BackgroundSecondary;
                return;
            }

            try
            {
                var estado = await _simClient.ObtenerEstadoVinculacionAsync(empresaId);
                if (estado.PuedeOperar)
                {
                    _lblVinculacionBadge.Text = $"WEB #{estado.EmpresaWebIdResuelto}: {estado.Estado}";
                    _lblVinculacionBadge.BackColor = ColorTokens.SuccessLight;
                }
                else
                {
                    _lblVinculacionBadge.Text = "VINCULACIÓN: " + estado.Estado;
                    _lblVinculacionBadge.BackColor = ColorTokens.WarningBg;
                }
            }
            catch
            {
                _lblVinculacionBadge.Text = "VINCULACIÓN: ERROR CONSULTA";
                _lblVinculacionBadge.BackColor = ColorTokens.WarningBg;
            }
        }

        /// <summary>
        /// Refresh-button variant that wraps the internal load in its own operation.
        /// </summary>
        private async Task CargarLotesEmpresaAsync() => await EjecutarOperacionAsync("Cargando lotes de certificación...", CargarLotesEmpresaInternalAsync);

        /// <summary>
        /// Reloads the batch list for the selected company, restores the previous selection by id
        /// when it still exists, and then loads the selected batch's detail once.
        /// </summary>
        private async Task CargarLotesEmpresaInternalAsync(CancellationToken ct)
        {
            if (_repo == null || _cboEmpresa.SelectedItem is not SimEmpresaAutorizadaDto emp) return;

            // Captured before rebinding, because the new DataSource resets the selection.
            var seleccionadoAnterior = ObtenerLoteSeleccionado()?.LoteId;
            _lotes = await _repo.ListarLotesAsync(emp.EmpresaId, ct);

            try
            {
                _cargandoCombos = true;
                var items = _lotes.Select(l => new LoteComboItem(l)).ToList();
                _cboLotes.DisplayMember = "Display";
                _cboLotes.ValueMember = "LoteId";
                // Binding a non-empty list selects its first item. If the earlier batch is gone,
                // or none was chosen, the newest first row of the repository order becomes the
                // selection.
                _cboLotes.DataSource = items;

                if (seleccionadoAnterior.HasValue)
                {
                    int idx = items.FindIndex(x => x.LoteId == seleccionadoAnterior.Value);
                    if (idx >= 0) _cboLotes.SelectedIndex = idx;
                }
            }
            finally
            {
                _cargandoCombos = false;
            }

            // Runs after the flag is cleared. The muted SelectedIndexChanged never loaded the
            // detail, so this call is what refreshes the grids.
            await RecargarDetalleLoteActualAsync(ct);
        }

        /// <summary>
        /// User batch change. It is skipped while code is rebinding or reselecting batches.
        /// </summary>
        private async Task OnLoteChangedAsync()
        {
            if (_cargandoCombos) return;
            await EjecutarOperacionAsync("Cargando detalle del lote...", RecargarDetalleLoteActualAsync);
        }

        /// <summary>
        /// Replaces the four per-batch lists from the repository, or with empty lists when no batch
        /// is selected, and then redraws every grid and KPI. Most actions call this last so the
        /// screen shows stored state rather than partial results.
        /// </summary>
        private async Task RecargarDetalleLoteActualAsync(CancellationToken ct)
        {
            var lote = ObtenerLoteSeleccionado();
            if (_repo == null || lote == null)
            {
                _tercerosLote = new List<CertificacionTerceroMapDto>();
                _productosLote = new List<CertificacionProductoMapDto>();
                _casosLote = new List<CertificacionCasoEstadoDto>();
                _intentosLote = new List<CertificacionIntentoDto>();
            }
            else
            {
                _tercerosLote = await _repo.ListarTercerosLoteAsync(lote.LoteId, lote.EmpresaId, ct);
                _productosLote = await _repo.ListarProductosLoteAsync(lote.LoteId, lote.EmpresaId, ct);
                _casosLote = await _repo.ListarCasosLoteAsync(lote.LoteId, lote.EmpresaId, ct);
                _intentosLote = await _repo.ListarIntentosLoteAsync(lote.LoteId, lote.EmpresaId, ct);
            }

            // Redraw happens even in the empty case, which clears the grids left from the previous
            // batch.
            PoblarGridsLote();
        }

        #endregion

        #region Actions - Tab 1: Importación y PreFlight

        /// <summary>
        /// Reads a DGII file into _ultimaImportacion, shows its summary and diagnostics, reruns the
        /// pre-flight with the new cases, and warns when the importer flags critical errors.
        /// Nothing is stored until the user saves the batch.
        /// </summary>
        private async Task ImportarArchivoAsync()
        {
            using var ofd = new OpenFileDialog
            {
                Title = "Seleccionar archivo oficial DGII o plantilla normalizada",
                Filter = "Excel / CSV DGII (*.xlsx;*.csv)|*.xlsx;*.csv|Todos (*.*)|*.*"
            };
            if (ofd.ShowDialog(this) != DialogResult.OK) return;

            // A file that cannot be read or parsed is reported by EjecutarOperacionAsync and leaves
            // the previous import in place.
            DgiiImportacionResultado? importado = null;
            await EjecutarOperacionAsync("Leyendo archivo DGII...", async ct =>
            {
                // The whole file is read into memory and parsed by the shared importer. The file
                // name without its directory is passed for the batch record.
                byte[] data = await File.ReadAllBytesAsync(ofd.FileName);
                importado = _importer.Importar(data, Path.GetFileName(ofd.FileName));
            });
            // A read or parse failure, or a cancel, leaves importado null, and the method stops
            // without touching the previous import or the screen.
            if (importado == null) return;
            _ultimaImportacion = importado;
            // The hash is shown as its first 16 hex characters followed by an ellipsis. The counts
            // come from the importer's case, RFCE, third-party and product lists.
            _lblArchivoInfo.Text = $"Archivo: {_ultimaImportacion.ArchivoNombre} | Formato: {_ultimaImportacion.ArchivoFormato} | SHA-256: {_ultimaImportacion.ArchivoSha256.Substring(0, 16)}... | Casos: {_ultimaImportacion.Casos.Count} | RFCE: {_ultimaImportacion.RfceFilas.Count} | Terceros: {_ultimaImportacion.TercerosDetectados.Count} | Productos: {_ultimaImportacion.ProductosDetectados.Count}";
            // An import with zero cases keeps saving disabled, even if the file itself was
            // readable.
            _btnGuardarLote.Enabled = _ultimaImportacion.Casos.Count > 0;

            PoblarGridValidacionesImportacion(_ultimaImportacion.Validaciones);
            // Runs as a separate operation after the import's operation has finished, so it does
            // not cancel it.
            await EjecutarPreflightAsync();

            // The warning comes after the grids are filled, so the flagged items are already
            // visible when the user reads it.
            if (_ultimaImportacion.TieneErroresCriticos)
            {
                MessageBox.Show("El archivo presenta observaciones críticas en la pestaña Pre-Flight. Revíselas antes de guardar o ejecutar.", "Importación DGII", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        /// <summary>
        /// Stores the last import as a new batch for the selected company, office and environment,
        /// then reloads batches, selects the new one, shows its detail and moves to the catalogue
        /// tab.
        /// </summary>
        private async Task GuardarLoteImportadoAsync()
        {
            if (_docsService == null || _ultimaImportacion == null || _cboEmpresa.SelectedItem is not SimEmpresaAutorizadaDto emp) return;
            string amb = ObtenerAmbienteSeleccionado();
            
            // Either the chosen environment or the company's own environment being PROD stops the
            // save before any database work.
            if (string.Equals(amb, "PROD", StringComparison.OrdinalIgnoreCase) || string.Equals(emp.Ambiente, "PROD", StringComparison.OrdinalIgnoreCase))
            {
                MessageBox.Show("Bloqueado por seguridad DGII: No se permiten lotes en ambiente PROD.", "Ambiente PROD Prohibido", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                return;
            }

            // Everything below runs inside one operation, so a failure at any step leaves later
            // steps undone and reports the error.
            await EjecutarOperacionAsync("Registrando lote inmutable en base de datos...", async ct =>
            {
                int? empWebId = null;
                string? empWebGuid = null;
                string sistemaOrigen = "JCSOFTERP";

                // Web link data is best effort. If linking is off, no client exists or the query
                // throws, the batch is saved with null web ids and the default origin code. A
                // blank origin code from the query also falls back to that default.
                if (_simClient != null && objDB != null && ServiciosSimulacionDGII.EstaHabilitadaVinculacionEmpresa(objDB, emp.EmpresaId))
                {
                    try
                    {
                        var vin = await _simClient.ObtenerEstadoVinculacionAsync(emp.EmpresaId, ct: ct);
                        empWebId = vin.EmpresaWebIdResuelto;
                        empWebGuid = vin.EmpresaWebGuid;
                        sistemaOrigen = string.IsNullOrWhiteSpace(vin.SistemaOrigenCodigo) ? "JCSOFTERP" : vin.SistemaOrigenCodigo;
                    }
                    catch { }
                }

                int oficinaId = ObtenerOficinaSeleccionadaId();
                // The office comes from the office combo, or from the base form's office when none
                // is selected.
                var lote = await _docsService.RegistrarLoteImportadoAsync(_ultimaImportacion!, emp.EmpresaId, oficinaId, amb, ObtenerUsuarioActual(), empWebId, empWebGuid, sistemaOrigen, null, ct);
                // Reloading the list first is needed so the new batch exists among the combo items
                // before it can be selected.
                await CargarLotesEmpresaInternalAsync(ct);
                // Selection happens under the mute flag, so the detail reload that follows is
                // explicit.
                SeleccionarLotePorId(lote.LoteId);
                await RecargarDetalleLoteActualAsync(ct);
                // Index 1 is the catalogue tab, the next step after saving.
                _tabs.SelectedIndex = 1; // Ir a catálogos
            });
        }

        /// <summary>
        /// Asks the documents service to check the selected company, office and environment,
        /// passing the imported cases when a file was read this session and null otherwise, and
        /// shows one colour-coded row per check.
        /// </summary>
        private async Task EjecutarPreflightAsync()
        {
            if (_docsService == null || _cboEmpresa.SelectedItem is not SimEmpresaAutorizadaDto emp) return;
            await EjecutarOperacionAsync("Ejecutando verificaciones Pre-Flight...", async ct =>
            {
                var res = await _docsService.ValidarPreflightEmpresaAsync(emp.EmpresaId, ObtenerOficinaSeleccionadaId(), ObtenerAmbienteSeleccionado(), _ultimaImportacion?.Casos, _simClient, ct);
                _dgvPreflight.Rows.Clear();
                foreach (var v in res.Verificaciones)
                {
                    // Mapping: an approved check that is a warning shows AVISO in warning colour,
                    // an approved plain check shows OK in success colour, and any unapproved check
                    // shows BLOQUEADO in danger colour whether or not it is a warning.
                    string st = v.Aprobado ? (v.EsAdvertencia ? "AVISO" : "OK") : "BLOQUEADO";
                    int idx = _dgvPreflight.Rows.Add(v.Codigo, st, v.Descripcion, v.Detalle);
                    _dgvPreflight.Rows[idx].DefaultCellStyle.ForeColor = v.Aprobado ? (v.EsAdvertencia ? ColorTokens.Warning : ColorTokens.Success) : ColorTokens.Danger;
                }
            });
        }
        #endregion

        #region Actions - Tab 2: Maestros

        /// <summary>
        /// Synchronises the selected batch's third parties and then its products, and redraws just
        /// those two grids from the returned lists.
        /// </summary>
        private async Task SincronizarCatalogosAsync()
        {
            var lote = ObtenerLoteSeleccionado();
            if (_maestrosService == null || lote == null) return;
            await EjecutarOperacionAsync("Sincronizando clientes, proveedores y productos en VelreFenERP...", async ct =>
            {
                // Keyed case-insensitively by origin key. It is null when no file was imported
                // this session. Two detected third parties whose keys differ only by case make
                // ToDictionary throw, and the operation reports that error.
                var detectados = _ultimaImportacion?.TercerosDetectados.ToDictionary(t => t.ClaveOrigen, StringComparer.OrdinalIgnoreCase);
                // Third parties run before products, both in the same operation. A failure in the
                // third-party step therefore leaves products unsynchronised.
                _tercerosLote = await _maestrosService.SincronizarTercerosAsync(lote.LoteId, lote.EmpresaId, lote.OficinaId, ObtenerUsuarioActual(), detectados, ct);
                _productosLote = await _maestrosService.SincronizarProductosAsync(lote.LoteId, lote.EmpresaId, lote.OficinaId, ObtenerUsuarioActual(), ct);
                PoblarGridTerceros();
                PoblarGridProductos();
            });
        }

        /// <summary>
        /// Links the third party on the selected row to an entity id typed by the user, then
        /// reloads only the third-party list from the repository.
        /// </summary>
        private async Task VincularTerceroManualAsync()
        {
            var lote = ObtenerLoteSeleccionado();
            // The row's Tag is set by PoblarGridTerceros. A missing batch, service or row all
            // produce the same prompt to select a third party.
            if (_maestrosService == null || lote == null || _dgvTerceros.CurrentRow?.Tag is not CertificacionTerceroMapDto tercero) { MessageBox.Show("Seleccione un tercero en la tabla.", "Vincular Tercero", MessageBoxButtons.OK, MessageBoxIcon.Information); return; }
            // The id must parse as an integer greater than zero. For example, "0", "-3" and "12a"
            // are all refused before any call.
            if (!int.TryParse(_txtEntidadManualId.Text.Trim(), out int entidadId) || entidadId <= 0) { MessageBox.Show("Ingrese un Entidad_Id numérico válido.", "Vincular Tercero", MessageBoxButtons.OK, MessageBoxIcon.Warning); return; }

            await EjecutarOperacionAsync("Vinculando tercero manualmente...", async ct =>
            {
                await _maestrosService.VincularTerceroManualAsync(lote.LoteId, lote.EmpresaId, tercero.TerceroMapId, entidadId, ct);
                // The repository is non-null here because the masters service only exists after
                // Load created the repository.
                _tercerosLote = await _repo!.ListarTercerosLoteAsync(lote.LoteId, lote.EmpresaId, ct);
                PoblarGridTerceros();
            });
        }
        #endregion

        #region Actions - Tab 3: ERP Docs

        /// <summary>
        /// Asks the documents service to create ERP documents for every case of the batch,
        /// reporting progress to the status bar.
        /// </summary>
        private async Task GenerarDocumentosErpAsync()
        {
            var lote = ObtenerLoteSeleccionado();
            if (_docsService == null || lote == null) return;
            await EjecutarOperacionAsync("Generando documentos comerciales persistentes en VelreFenERP...", async ct =>
            {
                var prog = CrearProgresoUi();
                // The returned list is replaced right away by the full reload below, which also
                // refreshes attempts and catalogues.
                _casosLote = await _docsService.GenerarDocumentosComercialesAsync(lote.LoteId, lote.EmpresaId, ObtenerUsuarioActual(), prog, ct);
                await RecargarDetalleLoteActualAsync(ct);
            });
        }

        /// <summary>
        /// Opens the ERP document preview for the selected case. It runs outside
        /// EjecutarOperacionAsync, so it shows no progress text and gets no cancellation token.
        /// </summary>
        private async Task VerReimprimirDocumentoErpAsync()
        {
            var lote = ObtenerLoteSeleccionado();
            var caso = ObtenerCasoSeleccionado();
            if (_pdfService == null || lote == null || caso == null || caso.DocumentoERPId == null)
            {
                MessageBox.Show("Seleccione un caso que ya tenga un documento comercial registrado en VelreFenERP.", "Vista Previa RDLC", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            // The case's ERP module and document id select which document is previewed.
            await _pdfService.AbrirVistaPreviaDocumentoErpAsync(this, lote.EmpresaId, lote.OficinaId, ObtenerUsuarioActual(), caso.ModuloERP, caso.DocumentoERPId.Value);
        }

        /// <summary>
        /// Produces the PDF for the selected case through the orchestrator and offers to save a
        /// copy to disk.
        /// </summary>
        private async Task GenerarPdfSeleccionadoAsync()
        {
            var lote = ObtenerLoteSeleccionado();
            var caso = ObtenerCasoSeleccionado();
            if (_orchestrator == null || lote == null || caso == null || caso.DocumentoERPId == null) { MessageBox.Show("Seleccione un caso con documento comercial creado en VelreFenERP.", "Generar PDF", MessageBoxButtons.OK, MessageBoxIcon.Information); return; }

            await EjecutarOperacionAsync("Generando PDF RDLC para " + caso.CasoPrueba + "...", async ct =>
            {
                // The PDF is produced before the save dialog opens, so declining the dialog does
                // not undo whatever this call did.
                byte[] pdf = await _orchestrator.GenerarYGuardarPdfCasoAsync(lote, caso, ObtenerUsuarioActual(), ct);
                // Suggested name is the generated e-NCF, or the case code when there is none, plus
                // "_ERP.pdf". For example, case C05 without an e-NCF gives C05_ERP.pdf.
                using var sfd = new SaveFileDialog { FileName = (caso.EncfGenerado ?? caso.CasoPrueba) + "_ERP.pdf", Filter = "Documento PDF (*.pdf)|*.pdf" };
                if (sfd.ShowDialog(this) == DialogResult.OK) await File.WriteAllBytesAsync(sfd.FileName, pdf, ct);
            });
        }

        /// <summary>
        /// Regenerates e-NCF numbers either for every registered document of the batch or for the
        /// selected case only, then reloads the batch and shows a summary of the result.
        /// </summary>
        private async Task RegenerarEncfPaso3Async()
        {
            var lote = ObtenerLoteSeleccionado();
            if (_docsService == null || lote == null)
            {
                MessageBox.Show("Seleccione un lote de certificación cargado.", "Regenerar e-NCF", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            // The check uses the batch's stored environment, which can differ from the company and
            // combo checks used elsewhere.
            if (string.Equals(lote.Ambiente, "PROD", StringComparison.OrdinalIgnoreCase))
            {
                MessageBox.Show("Está prohibido regenerar secuencias e-NCF de certificación en ambiente PROD.", "Bloqueo PROD", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                return;
            }

            var casoSeleccionado = ObtenerCasoSeleccionado();
            // Eligibility decides which dialog is shown. An ineligible or missing selection only
            // offers the whole-batch option.
            bool seleccionadoElegible = CertificacionDocumentosErpService.EsElegibleParaRegenerarEncf(casoSeleccionado, true);

            // Null means the whole batch. A case id limits regeneration to that case.
            Guid? casoIdTarget = null;
            if (seleccionadoElegible)
            {
                string msg = "¿Cómo desea regenerar los números e-NCF usando la secuencia oficial del ERP (SP_OPERACION_SIGUIENTE_NCF)?\n\n" +
                             "• SÍ: Regenerar TODOS los documentos registrados del lote sin importar su estado en DGII (para reiniciar las pruebas con secuencias nuevas y actualizar referencias NC/ND).\n" +
                             $"• NO: Regenerar SOLO el documento seleccionado ({casoSeleccionado!.CasoPrueba} | e-NCF actual: {casoSeleccionado.EncfGenerado ?? "-"} | Estado DGII: {casoSeleccionado.EstadoDGII}).\n" +
                             "• CANCELAR: No realizar cambios.";
                
                var resp = MessageBox.Show(msg, "Regenerar e-NCF para DGII", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);
                // Yes leaves the target null, meaning all documents. No targets the selected case.
                // Cancel stops without any change.
                if (resp == DialogResult.Cancel) return;
                if (resp == DialogResult.No) casoIdTarget = casoSeleccionado!.CasoId;
            }
            else
            {
                var respMasivo = MessageBox.Show(
                    "¿Desea regenerar los e-NCF de TODOS los documentos ERP registrados del lote actual desde SP_OPERACION_SIGUIENTE_NCF (sin importar su estado en DGII)?\n\n" +
                    "Esto reiniciará el estado fiscal de todo el lote a PENDIENTE y actualizará en cascada las referencias NC/ND para reenviar el set completo.",
                    "Regenerar e-NCF del Lote",
                    MessageBoxButtons.YesNo,
                    MessageBoxIcon.Question);
                // Anything but Yes in the whole-batch dialog stops without changes.
                if (respMasivo != DialogResult.Yes) return;
            }

            // Stays null when the operation fails or is cancelled, so no summary is shown in those
            // cases.
            CertificacionRegeneracionNcfResultado? resultado = null;
            await EjecutarOperacionAsync("Regenerando secuencias e-NCF y sincronizando referencias...", async ct =>
            {
                // The reload right after makes the grids show the new numbers and states.
                resultado = await _docsService.RegenerarEncfDocumentosAsync(lote.LoteId, lote.EmpresaId, ObtenerUsuarioActual(), casoIdTarget, true, ct);
                await RecargarDetalleLoteActualAsync(ct);
            });

            if (resultado != null)
            {
                // At most eight detail lines are listed. For example, 11 details show the first 8
                // followed by "(+3 más)".
                var detallesTop = resultado.Detalles.Take(8).ToList();
                string detalleMsg = detallesTop.Count > 0 ? "\n\nDetalle:\n- " + string.Join("\n- ", detallesTop) + (resultado.Detalles.Count > 8 ? $"\n... (+{resultado.Detalles.Count - 8} más)" : string.Empty) : string.Empty;
                var resumen = $"Regeneración completada:\n" +
                              $"• Documentos e-NCF actualizados: {resultado.DocumentosActualizados}\n" +
                              $"• Referencias NC/ND actualizadas en cascada: {resultado.ReferenciasActualizadas}\n" +
                              (resultado.OmitidosAceptados > 0 ? $"• Omitidos (ya aceptados DGII): {resultado.OmitidosAceptados}\n" : string.Empty) +
                              $"• Omitidos (sin documento ERP): {resultado.OmitidosSinDocumento}\n" +
                              $"• Errores: {resultado.Errores}" + detalleMsg;
                // The icon becomes a warning as soon as at least one error is counted. The
                // omitted-as-accepted line only appears when that count is above zero.
                MessageBox.Show(resumen, "Regenerar e-NCF", MessageBoxButtons.OK, resultado.Errores > 0 ? MessageBoxIcon.Warning : MessageBoxIcon.Information);
            }
        }
        #endregion

        #region Actions - Tab 4: Ejecución

        /// <summary>
        /// Runs local schema validation for the whole batch through the orchestrator with progress
        /// shown, then reloads the batch.
        /// </summary>
        private async Task ValidarLocalLoteAsync()
        {
            var lote = ObtenerLoteSeleccionado();
            if (_orchestrator == null || lote == null) return;
            await EjecutarOperacionAsync("Validando localmente XSD contra JCSOFTERPWeb...", async ct =>
            {
                _casosLote = await _orchestrator.ValidarLocalLoteAsync(lote.LoteId, lote.EmpresaId, ObtenerUsuarioActual(), CrearProgresoUi(), ct);
                await RecargarDetalleLoteActualAsync(ct);
            });
        }

        /// <summary>
        /// Emits the batch, or with soloPendientes only its pending or failed cases. It checks the
        /// batch environment and the typed confirmation first, then authorises and emits inside one
        /// operation.
        /// </summary>
        private async Task EmitirLoteAsync(bool soloPendientes)
        {
            var lote = ObtenerLoteSeleccionado();
            if (_orchestrator == null || lote == null) return;

            // PROD is refused using the batch's own environment before any confirmation is read.
            if (string.Equals(lote.Ambiente, "PROD", StringComparison.OrdinalIgnoreCase))
            {
                MessageBox.Show("Está estrictamente prohibido emitir pruebas de certificación en ambiente PROD.", "Bloqueo PROD", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                return;
            }

            // An exact, case-sensitive match after trimming is required. Because the box
            // upper-cases input, typing "confirmar" still passes. A mismatch only focuses the box.
            if (!string.Equals(_txtConfirmacion.Text.Trim(), "CONFIRMAR", StringComparison.Ordinal))
            {
                MessageBox.Show("Por seguridad, escriba exactamente 'CONFIRMAR' antes de autorizar la emisión a la DGII.", "Confirmación Requerida", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                _txtConfirmacion.Focus();
                return;
            }

            // The ordering of groups in the status text describes the emission order of the
            // groups.
            await EjecutarOperacionAsync("Autorizando y ejecutando emisión secuencial (G1 -> G3 -> G2)...", async ct =>
            {
                // Authorisation runs first in the same operation. If it throws, emission never
                // starts and the error is reported.
                await _orchestrator.AutorizarEnvioCertificacionAsync(lote.LoteId, lote.EmpresaId, ObtenerUsuarioActual(), _txtConfirmacion.Text, ct);
                // The checkboxes are read once here. Changing them while the emission runs has no
                // effect on it.
                var opciones = new CertificacionEjecucionOpciones
                {
                    SoloPendientesOErrores = soloPendientes,
                    DetenerEnErrorCritico = _chkDetenerEnError.Checked,
                    ValidarLocalAntesDeEmitir = _chkValidarLocalAntes.Checked,
                    GenerarPdfAutomaticamente = _chkGenerarPdfAuto.Checked,
                    Usuario = ObtenerUsuarioActual()
                };
                // The returned list is replaced by the full reload, which also brings in the new
                // attempt rows.
                _casosLote = await _orchestrator.EmitirLoteAsync(lote.LoteId, lote.EmpresaId, opciones, CrearProgresoUi(), ct);
                await RecargarDetalleLoteActualAsync(ct);
            });
        }

        /// <summary>
        /// Asks the orchestrator to poll DGII status for the batch's pending TrackIds with progress
        /// shown, then reloads the batch.
        /// </summary>
        private async Task ConsultarTrackIdsAsync()
        {
            var lote = ObtenerLoteSeleccionado();
            if (_orchestrator == null || lote == null) return;
            await EjecutarOperacionAsync("Consultando TrackIds pendientes ante DGII...", async ct =>
            {
                _casosLote = await _orchestrator.ConsultarEstadosPendientesAsync(lote.LoteId, lote.EmpresaId, ObtenerUsuarioActual(), CrearProgresoUi(), ct);
                await RecargarDetalleLoteActualAsync(ct);
            });
        }
        #endregion

        #region Actions - Tab 5: Evidencias y Portal

        /// <summary>
        /// Finds the signed e-CF XML for a case and saves it to disk. Stored evidence is tried
        /// first, a download is used as fallback, and the result must carry the case's current
        /// e-NCF.
        /// </summary>
        private async Task DescargarXmlE32InmutableAsync()
        {
            var lote = ObtenerLoteSeleccionado();
            // The portal grid's selected row wins. Otherwise the case selected in the documents
            // grid is used.
            var caso = _dgvPortalE32.CurrentRow?.Tag as CertificacionCasoEstadoDto ?? ObtenerCasoSeleccionado();
            if (_repo == null || lote == null || caso == null || string.IsNullOrWhiteSpace(caso.EncfGenerado))
            {
                MessageBox.Show("Seleccione un caso E32 ya emitido con e-NCF asignado.", "Descargar XML E32", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }

            await EjecutarOperacionAsync("Obteniendo XML completo e-CF inmutable para " + caso.EncfGenerado + "...", async ct =>
            {
                byte[]? xml = null;

                // Only evidence of type XML_ECF_FIRMADO that the matcher ties to the current e-NCF
                // counts. The highest EvidenciaId among those is taken.
                var evidencias = await _repo.ListarEvidenciasCasoAsync(caso.CasoId, lote.EmpresaId, ct);
                var evidenciaFirmada = evidencias
                    .Where(e => string.Equals(e.TipoEvidencia, "XML_ECF_FIRMADO", StringComparison.OrdinalIgnoreCase)
                        && CertificacionEvidenciaMatcher.CorrespondeAEncf(e, caso.EncfGenerado))
                    .OrderByDescending(e => e.EvidenciaId)
                    .FirstOrDefault();

                // A missing evidence record, or one without content, leaves xml null or empty and
                // triggers the download fallback.
                xml = evidenciaFirmada?.ContenidoRaw;

                // The fallback needs a database connection for the gateway. Without one the method
                // goes straight to the "no XML stored" error.
                if ((xml == null || xml.Length == 0) && objDB != null)
                {
                    var gateway = new ErpCertificacionFiscalGateway(objDB);
                    // Requests the "original" variant for the batch's environment. A failed or
                    // empty answer leaves xml empty, which ends in the error below.
                    var original = await gateway.DescargarEvidenciaXmlAsync(lote.EmpresaId, caso.EncfGenerado, "original", lote.Ambiente, ct);
                    if (original.ok && original.content != null && original.content.Length > 0)
                    {
                        // A downloaded XML naming a different e-NCF is rejected before it is
                        // stored. One whose e-NCF cannot be read is accepted.
                        var coherencia = CertificacionEvidenciaMatcher.ExtraerEncfDeXml(original.content);
                        if (!string.IsNullOrWhiteSpace(coherencia) && !string.Equals(coherencia, caso.EncfGenerado, StringComparison.OrdinalIgnoreCase))
                            throw new InvalidOperationException($"El XML devuelto por JCSOFTERPWeb contiene eNCF '{coherencia}' en lugar del e-NCF vigente '{caso.EncfGenerado}'.");

                        xml = original.content;
                        // Stores the downloaded XML as immutable signed evidence, so the next
                        // download finds it without the gateway. The hash comes from the response
                        // or is computed over the bytes, and the security code from the response
                        // or the case.
                        await _repo.GuardarEvidenciaAsync(new CertificacionEvidenciaDto
                        {
                            CasoId = caso.CasoId,
                            EmpresaId = lote.EmpresaId,
                            TipoEvidencia = "XML_ECF_FIRMADO",
                            NombreArchivo = caso.EncfGenerado + "_Firmado.xml",
                            ContentType = "application/xml",
                            ContenidoRaw = xml,
                            Sha256Hex = !string.IsNullOrWhiteSpace(original.sha) ? original.sha! : DgiiExcelStreamingImporter.ComputeSha256Hex(xml),
                            CodigoSeguridad = original.sec ?? caso.CodigoSeguridad,
                            EsInmutable = true
                        }, ct);
                    }
                }

                // Reached when neither stored evidence nor the download produced any bytes.
                if (xml == null || xml.Length == 0) throw new InvalidOperationException("No hay XML e-CF completo firmado almacenado para este caso todavía.");
                
                // This second check also covers XML that came from stored evidence, not only
                // downloaded XML.
                var encfXml = CertificacionEvidenciaMatcher.ExtraerEncfDeXml(xml);
                if (!string.IsNullOrWhiteSpace(encfXml) && !string.Equals(encfXml, caso.EncfGenerado, StringComparison.OrdinalIgnoreCase))
                    throw new InvalidOperationException($"El XML recuperado pertenece al e-NCF '{encfXml}' y no al vigente '{caso.EncfGenerado}'.");

                // Suggested name is the e-NCF plus "_ECF_COMPLETO.xml". Declining the dialog
                // writes nothing, and the evidence stored above is kept.
                using var sfd = new SaveFileDialog { FileName = caso.EncfGenerado + "_ECF_COMPLETO.xml", Filter = "XML e-CF Firmado (*.xml)|*.xml" };
                if (sfd.ShowDialog(this) == DialogResult.OK) await File.WriteAllBytesAsync(sfd.FileName, xml, ct);
            });
        }

        /// <summary>
        /// Records the manual portal upload for the case selected in the portal grid, then reloads
        /// the batch.
        /// </summary>
        private async Task ConfirmarCargaPortalE32Async()
        {
            var lote = ObtenerLoteSeleccionado();
            // Unlike the XML download, there is no fallback to the documents grid: only a row of
            // the portal grid counts.
            var caso = _dgvPortalE32.CurrentRow?.Tag as CertificacionCasoEstadoDto;
            if (_orchestrator == null || lote == null || caso == null) { MessageBox.Show("Seleccione un caso E32 en la pestaña Portal.", "Confirmar Portal E32", MessageBoxButtons.OK, MessageBoxIcon.Information); return; }
            await EjecutarOperacionAsync("Confirmando carga manual en Portal DGII para " + caso.EncfGenerado + "...", async ct =>
            {
                await _orchestrator.ConfirmarCargaPortalAsync(caso.CasoId, lote.LoteId, lote.EmpresaId, ObtenerUsuarioActual(), ct);
                await RecargarDetalleLoteActualAsync(ct);
            });
        }

        /// <summary>
        /// Produces the PDF of every case that has an ERP document, one at a time. Per-case
        /// failures are collected rather than stopping the loop, and counts are shown at the end.
        /// </summary>
        private async Task GenerarTodosLosPdfsAsync()
        {
            var lote = ObtenerLoteSeleccionado();
            if (_orchestrator == null || lote == null) return;
            await EjecutarOperacionAsync("Generando PDFs RDLC de todos los documentos ERP...", async ct =>
            {
                // Works from the in-memory list as last loaded, so cases changed in the repository
                // since the last reload are seen in their old state. Ids of zero or null are
                // skipped.
                var conDoc = _casosLote.Where(f => f.DocumentoERPId != null && f.DocumentoERPId.Value > 0).ToList();
                var prog = CrearProgresoUi();
                var erroresDetalle = new List<string>();

                for (int i = 0; i < conDoc.Count; i++)
                {
                    // Cancellation is checked between cases. A cancellation thrown inside a PDF
                    // call is caught below as an ordinary error, and the next pass through this
                    // check ends the loop.
                    ct.ThrowIfCancellationRequested();
                    var c = conDoc[i];
                    prog.Report(new CertificacionProgresoDto { Actual = i + 1, Total = conDoc.Count, CasoPrueba = c.CasoPrueba, Etapa = "PDF_ERP", Mensaje = "Exportando PDF RDLC " + (c.EncfGenerado ?? c.CasoPrueba) + "..." });

                    // One failing case is recorded with its e-NCF (or case code) and module, and
                    // the loop moves on.
                    try
                    {
                        await _orchestrator.GenerarYGuardarPdfCasoAsync(lote, c, ObtenerUsuarioActual(), ct);
                    }
                    catch (Exception ex)
                    {
                        erroresDetalle.Add($"{c.EncfGenerado ?? c.CasoPrueba} ({c.ModuloERP}): {ex.Message}");
                    }
                }

                // Generated count is cases minus errors. For example, 12 cases with 2 failures
                // shows "10/12" and a warning icon.
                int generados = conDoc.Count - erroresDetalle.Count;
                if (erroresDetalle.Count > 0)
                {
                    // At most ten error lines are shown. With 14 errors the text ends with "... y
                    // 4 adicionales."
                    var primeros = string.Join(Environment.NewLine, erroresDetalle.Take(10));
                    var extra = erroresDetalle.Count > 10 ? $"{Environment.NewLine}... y {erroresDetalle.Count - 10} adicionales." : string.Empty;
                    MessageBox.Show($"PDFs generados: {generados}/{conDoc.Count}. Errores: {erroresDetalle.Count}.{Environment.NewLine}{Environment.NewLine}{primeros}{extra}", "Exportación PDF", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
                else
                {
                    MessageBox.Show($"PDFs generados: {generados}/{conDoc.Count}. Errores: 0.", "Exportación PDF", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
            });
        }

        /// <summary>
        /// Asks for a target path first and then has the bundle service write the batch's Excel
        /// summary there. Declining the dialog starts no operation.
        /// </summary>
        private async Task ExportarExcelResumenAsync()
        {
            var lote = ObtenerLoteSeleccionado();
            if (_bundleService == null || lote == null) return;
            // The default name uses the company id and the current local time formatted as
            // yyyyMMdd_HHmm.
            using var sfd = new SaveFileDialog { FileName = $"Certificacion_Paso4_Emp{lote.EmpresaId}_{DateTime.Now:yyyyMMdd_HHmm}.xlsx", Filter = "Libro Excel (*.xlsx)|*.xlsx" };
            if (sfd.ShowDialog(this) != DialogResult.OK) return;

            await EjecutarOperacionAsync("Generando reporte Excel de evidencias...", async ct =>
            {
                await _bundleService.ExportarExcelLoteAsync(lote.LoteId, lote.EmpresaId, sfd.FileName, ct);
            });
        }

        /// <summary>
        /// Asks for a target path first and then has the bundle service write the batch's full
        /// evidence ZIP there. Declining the dialog starts no operation.
        /// </summary>
        private async Task ExportarZipCompletoAsync()
        {
            var lote = ObtenerLoteSeleccionado();
            if (_bundleService == null || lote == null) return;
            using var sfd = new SaveFileDialog { FileName = $"Evidencias_DGII_Paso4_Emp{lote.EmpresaId}_{DateTime.Now:yyyyMMdd_HHmm}.zip", Filter = "Archivo ZIP (*.zip)|*.zip" };
            if (sfd.ShowDialog(this) != DialogResult.OK) return;

            await EjecutarOperacionAsync("Empaquetando evidencias inmutables (Original, XML, RFCE, Respuestas, PDFs, SHA-256)...", async ct =>
            {
                await _bundleService.ExportarZipCompletoAsync(lote.LoteId, lote.EmpresaId, sfd.FileName, ct);
            });
        }

        #endregion

        #region Grid Rendering and KPIs

        /// <summary>
        /// Redraws every batch grid and the KPI strip from the in-memory lists. It is always called
        /// after those lists are replaced.
        /// </summary>
        private void PoblarGridsLote()
        {
            PoblarGridTerceros();
            PoblarGridProductos();
            PoblarGridCasos();
            PoblarGridIntentos();
            PoblarGridPortalE32();
            ActualizarKpis();
        }

        /// <summary>
        /// Lists the importer's diagnostics. ERROR rows are coloured danger and WARNING rows
        /// warning, compared case-insensitively, and any other severity uses the normal text
        /// colour.
        /// </summary>
        private void PoblarGridValidacionesImportacion(IReadOnlyList<DgiiValidacionItem> validaciones)
        {
            _dgvImportValidaciones.Rows.Clear();
            foreach (var v in validaciones)
            {
                int idx = _dgvImportValidaciones.Rows.Add(v.Severidad, v.Codigo, v.Hoja, v.CasoPrueba ?? "-", v.Campo ?? "-", v.Mensaje);
                // The severity text is upper-cased before the switch, so "Error" and "error" also
                // map to the danger colour.
                _dgvImportValidaciones.Rows[idx].DefaultCellStyle.ForeColor = v.Severidad.ToUpperInvariant() switch
                {
                    "ERROR" => ColorTokens.Danger,
                    "WARNING" => ColorTokens.Warning,
                    _ => ColorTokens.TextPrimary
                };
            }
        }

        /// <summary>
        /// Rebuilds the third-party grid. A missing entity id shows "-", and the reuse flag shows
        /// as SÍ or NO.
        /// </summary>
        private void PoblarGridTerceros()
        {
            _dgvTerceros.Rows.Clear();
            foreach (var t in _tercerosLote)
            {
                int idx = _dgvTerceros.Rows.Add(t.DocumentoFiscal, t.TipoIdentificacion, t.RazonSocial, t.Rol, t.EntidadId?.ToString() ?? "-", t.FueReutilizado ? "SÍ" : "NO", t.Estado, t.MensajeError ?? string.Empty);
                // The DTO kept in Tag is what the manual-link action reads from the current row.
                _dgvTerceros.Rows[idx].Tag = t;
            }
        }

        /// <summary>
        /// Rebuilds the product grid. The rate is formatted as up to two decimals plus %, so 18
        /// shows "18%" and 16.5 shows "16.5%", and the base price uses N2.
        /// </summary>
        private void PoblarGridProductos()
        {
            _dgvProductos.Rows.Clear();
            foreach (var p in _productosLote)
            {
                int idx = _dgvProductos.Rows.Add(p.CodigoOrigen ?? "-", p.DescripcionOrigen, p.EsServicio ? "SERVICIO" : "BIEN", p.IndicadorFacturacion, $"{p.TasaItbis:0.##}%", p.UnidadCodigoDGII?.ToString() ?? "-", p.PrecioBase.ToString("N2"), p.ProductoId?.ToString() ?? "-", p.FueReutilizado ? "SÍ" : "NO", p.Estado, p.MensajeError ?? string.Empty);
                _dgvProductos.Rows[idx].Tag = p;
            }
        }

        /// <summary>
        /// Rebuilds the case grid from _casosLote in Orden sequence, keeping only cases that pass
        /// every active filter. The filters combine with AND.
        /// </summary>
        private void PoblarGridCasos()
        {
            _dgvCasos.Rows.Clear();
            string tipoSel = _cboFiltroTipo.SelectedItem?.ToString() ?? "Todos";
            string erpSel = _cboFiltroEstadoErp.SelectedItem?.ToString() ?? "Todos";
            string dgiiSel = _cboFiltroEstadoDgii.SelectedItem?.ToString() ?? "Todos";
            string busqueda = _txtFiltroTexto.Text.Trim();

            foreach (var c in _casosLote.OrderBy(x => x.Orden))
            {
                // TipoECF is compared as text with the combo value, so the "32" filter keeps only
                // cases whose TipoECF is 32.
                if (tipoSel != "Todos" && c.TipoECF.ToString() != tipoSel) continue;
                if (erpSel != "Todos" && !string.Equals(c.EstadoRegistro, erpSel, StringComparison.OrdinalIgnoreCase)) continue;
                if (dgiiSel != "Todos" && !string.Equals(c.EstadoDGII, dgiiSel, StringComparison.OrdinalIgnoreCase)) continue;
                // Search is a case-insensitive substring test over the case code, the generated
                // e-NCF and the TrackId. For example, "e32" matches a case whose e-NCF contains
                // "E32", and null values count as empty text.
                if (!string.IsNullOrEmpty(busqueda) && !c.CasoPrueba.Contains(busqueda, StringComparison.OrdinalIgnoreCase) && !(c.EncfGenerado ?? string.Empty).Contains(busqueda, StringComparison.OrdinalIgnoreCase) && !(c.TrackId ?? string.Empty).Contains(busqueda, StringComparison.OrdinalIgnoreCase)) continue;

                // Cell order must follow the columns declared in ConstruirTab3DocumentosErp. Group
                // and type are prefixed, so group 1 and type 31 show as G1 and E31.
                int idx = _dgvCasos.Rows.Add(
                    c.Orden,
                    c.CasoPrueba,
                    $"G{c.GrupoEjecucion}",
                    $"E{c.TipoECF}",
                    c.EncfExcel ?? "-",
                    c.EncfGenerado ?? "-",
                    c.ModuloERP,
                    c.DocumentoERPId?.ToString() ?? "-",
                    c.DocumentoERPNumero ?? "-",
                    c.MontoExcel.ToString("N2"),
                    c.MontoERP?.ToString("N2") ?? "-",
                    c.EstadoRegistro,
                    c.EstadoValidacionLocal,
                    c.EstadoEnvio,
                    c.EstadoDGII,
                    c.TrackId ?? "-",
                    c.UltimoError ?? string.Empty
                );
                // The DTO kept in Tag is what ObtenerCasoSeleccionado and the case actions read.
                _dgvCasos.Rows[idx].Tag = c;
            }
        }

        /// <summary>
        /// Rebuilds the attempt log, newest first by IntentoId. These rows carry no Tag, so no
        /// action reads a selection from this grid.
        /// </summary>
        private void PoblarGridIntentos()
        {
            _dgvIntentos.Rows.Clear();
            foreach (var i in _intentosLote.OrderByDescending(x => x.IntentoId))
            {
                // The case id is shortened to the first 8 characters of its Guid text. Nullable
                // values show as "-".
                _dgvIntentos.Rows.Add(i.IntentoId, i.CasoId.ToString().Substring(0, 8), i.NumeroIntento, i.Operacion, i.Encf ?? "-", i.TrackId ?? "-", i.HttpStatus?.ToString() ?? "-", i.EstadoOperacion, i.EstadoDGII ?? "-", i.DuracionMs, i.FechaFin.ToString("yyyy-MM-dd HH:mm:ss"), i.Mensaje ?? string.Empty);
            }
        }

        /// <summary>
        /// Rebuilds the portal grid with only the cases flagged RequierePortal, in Orden sequence,
        /// and tags each row for the XML and confirmation actions.
        /// </summary>
        private void PoblarGridPortalE32()
        {
            _dgvPortalE32.Rows.Clear();
            foreach (var f in _casosLote.Where(x => x.RequierePortal).OrderBy(x => x.Orden))
            {
                // The amount falls back to the Excel amount when no ERP amount exists yet.
                int idx = _dgvPortalE32.Rows.Add(f.CasoPrueba, f.EncfGenerado ?? "-", f.ModuloERP, f.DocumentoERPId?.ToString() ?? "-", (f.MontoERP ?? f.MontoExcel).ToString("N2"), f.CodigoSeguridad ?? "-", f.TrackId ?? "-", f.EstadoDGII, f.EstadoPortal, f.UltimoError ?? string.Empty);
                _dgvPortalE32.Rows[idx].Tag = f;
            }
        }

        /// <summary>
        /// Recomputes the six KPI labels from _casosLote. The categories overlap: a case whose
        /// registration is ERROR counts as an error even if DGII accepted it.
        /// </summary>
        private void ActualizarKpis()
        {
            int total = _casosLote.Count;
            // A case counts as having an ERP document only when its id is present and greater than
            // zero.
            int erp = _casosLote.Count(c => c.DocumentoERPId != null && c.DocumentoERPId.Value > 0);
            // Conditional acceptance counts as accepted.
            int ok = _casosLote.Count(c => c.EstadoDGII == "ACEPTADO" || c.EstadoDGII == "ACEPTADO_CONDICIONAL");
            // In process means DGII reported EN_PROCESO, or the case was sent and DGII has given
            // no final state yet. For example, sent with state PENDIENTE counts here, while sent
            // and RECHAZADO does not.
            int proc = _casosLote.Count(c => c.EstadoDGII == "EN_PROCESO" || (c.EstadoEnvio == "ENVIADO" && c.EstadoDGII != "ACEPTADO" && c.EstadoDGII != "ACEPTADO_CONDICIONAL" && c.EstadoDGII != "RECHAZADO" && c.EstadoDGII != "ERROR"));
            // Combines DGII rejections and errors with ERP registration errors.
            int err = _casosLote.Count(c => c.EstadoDGII == "RECHAZADO" || c.EstadoDGII == "ERROR" || c.EstadoRegistro == "ERROR");
            int requierenPortal = _casosLote.Count(c => c.RequierePortal);
            // The portal label reads confirmed/required. For example, 3 of 5 portal cases
            // confirmed shows "3/5", and CONFIRMADO is matched case-insensitively.
            int confirmadosPortal = _casosLote.Count(c => c.RequierePortal && string.Equals(c.EstadoPortal, "CONFIRMADO", StringComparison.OrdinalIgnoreCase));

            _lblKpiTotal.Text = $"Casos: {total}";
            _lblKpiErp.Text = $"Docs ERP: {erp}/{total}";
            _lblKpiAceptados.Text = $"Aceptados DGII: {ok}";
            _lblKpiProceso.Text = $"En Proceso: {proc}";
            _lblKpiErrores.Text = $"Errores / Rechazados: {err}";
            _lblKpiPortal.Text = $"Portal E32: {confirmadosPortal}/{requierenPortal}";
        }

        #endregion

        #region UI Helper Infrastructure

        /// <summary>
        /// Runs one UI operation with a fresh token: it sets the status text, wait cursor and
        /// cancel button, runs the action, and reports success, cancellation or error in the status
        /// bar. Only non-cancellation errors also show a message box.
        /// </summary>
        private async Task EjecutarOperacionAsync(string mensajeInicial, Func<CancellationToken, Task> accion)
        {
            // Starting an operation cancels any one still running, because only one token source
            // is kept.
            _cts?.Cancel();
            _cts?.Dispose();
            _cts = new CancellationTokenSource();
            var ct = _cts.Token;

            _btnCancelar.Enabled = true;
            _lblProgreso.Text = mensajeInicial;
            // The bar restarts at zero. Only progress reports from CrearProgresoUi move it.
            _progressBar.Value = 0;
            Cursor = Cursors.WaitCursor;

            try
            {
                // Exceptions thrown by the action are contained here, so the async button handlers
                // never see them.
                await accion(ct);
                _lblProgreso.Text = "Operación finalizada correctamente.";
            }
            catch (OperationCanceledException)
            {
                // Cancellation counts as a normal outcome and shows no dialog.
                _lblProgreso.Text = "Operación cancelada por el usuario. Puede reanudar de forma idempotente.";
            }
            catch (Exception ex)
            {
                // The exception message goes to both the status bar and a dialog.
                _lblProgreso.Text = "Error: " + ex.Message;
                MessageBox.Show(ex.Message, "Certificación DGII Paso 4", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                // Always restores the cursor and disables cancel, whether the action succeeded,
                // failed or was cancelled.
                _btnCancelar.Enabled = false;
                Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// Creates a progress sink that writes to the progress bar and status text. It must be
        /// created on the UI thread, because Progress&lt;T&gt; posts its callback to the context it
        /// was created on.
        /// </summary>
        private IProgress<CertificacionProgresoDto> CrearProgresoUi()
        {
            // Reports arriving after the form closes are dropped, so disposed controls are never
            // touched.
            return new Progress<CertificacionProgresoDto>(p =>
            {
                if (IsDisposed) return;
                // With Total zero the bar is left as it was, and only the text changes.
                if (p.Total > 0)
                {
                    _progressBar.Maximum = p.Total;
                    // The value is capped at Total so an overshooting count cannot exceed the bar
                    // maximum. For example, Actual 5 of Total 40 in stage PDF_ERP shows "[PDF_ERP]
                    // 5/40 — " followed by the message.
                    _progressBar.Value = Math.Min(p.Actual, p.Total);
                }
                _lblProgreso.Text = $"[{p.Etapa}] {p.Actual}/{p.Total} — {p.Mensaje}";
            });
        }

        /// <summary>
        /// Opens the back-office address configured for the selected company, or for the base
        /// form's company when none is selected, in the system's default handler.
        /// </summary>
        private void AbrirIntegracionesWeb()
        {
            if (objDB == null) return;
            int idEmp = _cboEmpresa.SelectedItem is SimEmpresaAutorizadaDto emp ? emp.EmpresaId : EmpresaId;
            var url = ServiciosSimulacionDGII.ObtenerUrlAdministracionIntegraciones(objDB, idEmp);
            // Only absolute http or https addresses are opened. Anything else, including an empty
            // value, gets a warning instead.
            if (!Uri.TryCreate(url, UriKind.Absolute, out var uri) || (uri.Scheme != Uri.UriSchemeHttps && uri.Scheme != Uri.UriSchemeHttp))
            {
                MessageBox.Show("La URL de BackOffice configurada en DGII_BACKOFFICE_URL no es válida.", "Integraciones Web", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            // Shell execution lets the operating system choose the browser for the address.
            System.Diagnostics.Process.Start(new System.Diagnostics.ProcessStartInfo(uri.AbsoluteUri) { UseShellExecute = true });
        }

        /// <summary>
        /// Centres the catalogue splitter between the third-party and product grids.
        /// </summary>
        private void AplicarSplittersSeguros()
        {
            // Only a container taller than 120 pixels is split. A distance that does not fit the
            // panels' minimum sizes makes SplitContainer throw.
            if (_splitCatalogos.Height > 120)
            {
                _splitCatalogos.SplitterDistance = _splitCatalogos.Height / 2;
            }
        }

        /// <summary>
        /// Unwraps the batch combo item. It returns null when nothing is selected.
        /// </summary>
        private CertificacionLoteDto? ObtenerLoteSeleccionado() => (_cboLotes.SelectedItem as LoteComboItem)?.Lote;
        /// <summary>
        /// Reads the DTO that PoblarGridCasos stored in the current row. It returns null without a
        /// current row.
        /// </summary>
        private CertificacionCasoEstadoDto? ObtenerCasoSeleccionado() => _dgvCasos.CurrentRow?.Tag as CertificacionCasoEstadoDto;

        /// <summary>
        /// Returns the office selected in the combo, else the base form's office, and 1 when that
        /// office id is zero or negative.
        /// </summary>
        private int ObtenerOficinaSeleccionadaId()
        {
            if (_cboOficina.SelectedItem is CertificacionOficinaDto ofi) return ofi.OficinaId;
            return OficinaId <= 0 ? 1 : OficinaId;
        }

        /// <summary>
        /// Falls back to CERT when nothing is selected in the environment combo.
        /// </summary>
        private string ObtenerAmbienteSeleccionado() => _cboAmbiente.SelectedItem?.ToString() ?? "CERT";
        /// <summary>
        /// The user name recorded on operations comes from the base form's user, then the
        /// connection's user name, then the fixed text CERTIFICACION.
        /// </summary>
        private string ObtenerUsuarioActual() => !string.IsNullOrWhiteSpace(NombreUsuario) ? NombreUsuario : (objDB?.NOMBRE_USUARIO ?? "CERTIFICACION");

        private void SeleccionarLotePorId(Guid loteId)
        {
            // This walks the bound items. An unknown id leaves the selection unchanged. The flag
            // mutes the lote-change handler; the caller reloads the lote's detail itself.
            _cargandoCombos = true;
            for (int i = 0; i < _cboLotes.Items.Count; i++)
            {
                if (_cboLotes.Items[i] is LoteComboItem item && item.LoteId == loteId)
                {
                    _cboLotes.SelectedIndex = i;
                    break;
                }
            }
            _cargandoCombos = false;
        }

        #region Constructores Visuales de Componentes
        private static Label CrearLabelCampo(string text, int x, int y) => new Label { Text = text, Font = TypographyTokens.BodyStrong, ForeColor = ColorTokens.TextPrimary, AutoSize = true, Location = new Point(x, y) };
        private static Label CrearBadge(string text, Color bg, Color fg, int x, int y) => new Label { Text = text, Font = TypographyTokens.CaptionStrong, BackColor = bg, ForeColor = fg, AutoSize = true, Padding = new Padding(8, 4, 8, 4), Location = new Point(x, y) };
        // Under Mono, TextRenderer sizes an AutoSize label without its border, which then leaves
        // no room for the line and the text is not drawn; GDI+ measuring counts the border.
        private static Label CrearChipKpi(string text, Color bg, Color fg) => new Label { Text = text, Font = TypographyTokens.CaptionStrong, BackColor = bg, ForeColor = fg, AutoSize = true, Padding = new Padding(10, 6, 10, 6), Margin = new Padding(0, 0, 10, 0), BorderStyle = BorderStyle.FixedSingle, UseCompatibleTextRendering = true };

        /// <summary>
        /// Builds a flat action button of fixed height 32. Every toolbar action is wired through
        /// here, and its task is awaited inside an async click handler.
        /// </summary>
        private Button CrearAccionButton(string text, Color bg, Color fg, int x, int y, int width, Func<Task> onClick)
        {
            var btn = new Button { Text = text, Font = TypographyTokens.Button, BackColor = bg, ForeColor = fg, FlatStyle = FlatStyle.Flat, Location = new Point(x, y), Size = new Size(width, 32), Cursor = Cursors.Hand };
            btn.FlatAppearance.BorderSize = 0;
            // The handler is async void. Errors are contained only where the action itself runs
            // through EjecutarOperacionAsync.
            btn.Click += async (_, _) => await onClick();
            return btn;
        }

        /// <summary>
        /// Builds a read-only, single-row-selection grid whose columns come from (name, header,
        /// width) tuples, in order.
        /// </summary>
        private static DataGridView CrearGrid(params (string Name, string Header, int Width)[] cols)
        {
            // Full-row single selection gives each grid one current row, which the selection
            // helpers and actions read from CurrentRow.Tag.
            var grid = new DataGridView { Dock = DockStyle.Fill, ReadOnly = true, AllowUserToAddRows = false, AllowUserToDeleteRows = false, RowHeadersVisible = false, SelectionMode = DataGridViewSelectionMode.FullRowSelect, MultiSelect = false, BackgroundColor = ColorTokens.Surface, BorderStyle = BorderStyle.None, AutoSizeRowsMode = DataGridViewAutoSizeRowsMode.None, RowTemplate = { Height = 26 } };
            // Sorting is disabled on every column, so rows keep the order the Poblar methods add
            // them in, such as Orden or newest attempt first.
            foreach (var c in cols) grid.Columns.Add(new DataGridViewTextBoxColumn { Name = c.Name, HeaderText = c.Header, Width = c.Width, SortMode = DataGridViewColumnSortMode.NotSortable });
            return grid;
        }
        #endregion
        #endregion
    }
}
