/*
 * Loads a DGII e-CF test set from an Excel workbook through SetPruebasDGIIService, lists the
 * comprobantes in a filterable grid, and sends them to DGII one at a time or as a cancellable
 * sequential batch; a second tab hosts the commercial approval control for the same company.
 * _todosLosItems holds every loaded item and _itemsFiltrados holds the subset bound to the grid,
 * and the grid handlers turn a row index straight into an index of _itemsFiltrados. Sends change
 * item state in place, and the grid, KPI cards and status line are then refreshed from those
 * lists. The database and service are created lazily by EnsureServicesInitialized, and every
 * action backs off when the base class's offline or skip-load flags are set. Sending is refused
 * without the management permission, when the selected company's DGII_AMBIENTE is PROD, or while a
 * batch is running.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using ClosedXML.Excel;
using DralaZo.Controles;
using DralaZo.Enums;
using DralaZo.Forms;
using DralaZo.Servicios.Fiscal;
using DralaZo.Temas;
using DralaZo.Utilidades;
using VelreFenDAL;
using VelreFenDAL.Logging;

namespace MireRio.AdministracionEmpresas
{
    /// <summary>
    /// Formulario para la ejecución automatizada del Set de Pruebas
    /// de Facturación Electrónica (e-CF) de la DGII.
    /// - Lee el set de pruebas en Excel (hoja ECF).
    /// - Envía cada comprobante a la DGII y consulta su TrackId.
    /// - Las facturas Primarias se emiten primero, y al finalizarlas
    ///   se procede a Facturas Modificatorias (Notas Débito/Crédito).
    /// </summary>
    public class FormAdminEmpresasSetPruebasDGII : ERPFromSuperBase
    {
        /// <summary>
        /// Data access for company variables and the company list. It stays null when the form is
        /// built in offline or skip-load mode, and EnsureServicesInitialized fills it later if
        /// those flags are off.
        /// </summary>
        private DataDB? _db;
        /// <summary>
        /// Every Excel load, send, TrackId query, data-set view and XML export goes through this
        /// service. It is built from _db, so it can exist only once _db does.
        /// </summary>
        private SetPruebasDGIIService? _setPruebasService;
        /// <summary>
        /// Set once in the constructor and read while the UI is built. When true the header and
        /// Close button are hidden and the company combo stays disabled, including after a batch
        /// re-enables the other controls.
        /// </summary>
        private readonly bool _modoEmbebido;
        /// <summary>
        /// Company whose fiscal configuration is read and whose id is passed to every service call.
        /// The combo, CambiarEmpresa and the Load handler change it, and the approval tab is kept
        /// in step with it.
        /// </summary>
        private int _empresaIdSeleccionada = 0;
        /// <summary>
        /// Starts as true, so sending is allowed until the container calls AplicarPermisosCentro
        /// with false.
        /// </summary>
        private bool _puedeGestionarCentro = true;
        /// <summary>
        /// A new source is made at the start of each batch. The Stop button cancels it, and the
        /// batch loop and its 500 ms pause both watch its token.
        /// </summary>
        private CancellationTokenSource? _ctsEnvioLote;
        /// <summary>
        /// True from the start of a batch until its finally block. While it is set,
        /// AplicarPermisosCentro leaves the send buttons alone and EnviarComprobanteIndividualAsync
        /// refuses to send, which covers the grid's per-row Enviar button that HabilitarControles
        /// does not disable.
        /// </summary>
        private bool _estaEnviandoLote = false;

        private TabControl tabModuloSetPruebas;
        private TabPage tabEmisionEcf;
        private TabPage tabAprobacionComercial;
        private Panel pnlEcfContainer;
        private UCAprobacionComercialDGII ucAprobacionComercial;
        private TableLayoutPanel layoutSuperior;
        private Panel pnlHeader;
        private Panel pnlConfiguracion;
        private Label lblEmpresaConfig;
        private Label lblArchivoConfig;
        private Label lblAmbTitulo;
        private Label lblUrlTitulo;
        private VelreFenCombobox cboEmpresas;
        private VelreFenTextBox txtRutaArchivo;
        private VelreFenButton btnExaminar;
        private VelreFenButton btnCargarExcel;
        private Label lblAmbienteFiscal;
        private Label lblUrlFiscal;
        private Panel pnlMetricas;
        /// <summary>
        /// One entry per KPI card, added by CrearTarjetaKpi, so that ApplyThemeStyles can recolor
        /// the stripe and labels when the theme changes.
        /// </summary>
        private readonly List<MetricCardInfo> _kpiCards = new List<MetricCardInfo>();
        private Label lblKpiTotal;
        private Label lblKpiGrupo1;
        private Label lblKpiGrupo2;
        private Label lblKpiAceptados;
        private Label lblKpiPendientes;
        private Label lblKpiRechazados;
        private Panel pnlFiltros;
        private Label lblFiltroGrupo;
        private Label lblFiltroEstado;
        private Label lblBuscar;
        private VelreFenCombobox cboFiltroGrupo;
        private VelreFenCombobox cboFiltroEstado;
        private VelreFenTextBox txtBusqueda;
        private DataGridView dtgComprobantes;
        private Panel pnlAcciones;
        private VelreFenButton btnEnviarSeleccionado;
        private VelreFenButton btnVerSetDatos;
        private VelreFenButton btnEnviarSiguiente;
        private VelreFenButton btnEnviarSecuencia;
        private VelreFenButton btnDetenerEnvio;
        private VelreFenButton btnConsultarTrackId;
        private VelreFenButton btnExportarXml;
        private VelreFenButton btnExportarResultados;
        private VelreFenButton btnCerrar;
        private VelreFenProgressBar prgProgreso;
        private Label lblEstadoOperacion;
        private ToolTip? _toolTip;
        /// <summary>
        /// Whole loaded set in the order returned by the service. KPIs, Enviar Siguiente and the
        /// batch all read this list, whatever filter is active.
        /// </summary>
        private List<ItemSetPruebaDGII> _todosLosItems = new List<ItemSetPruebaDGII>();
        /// <summary>
        /// Items bound to the grid. Grid row i is read as _itemsFiltrados[i] by the cell handlers
        /// and the selection-based actions, so this list must only be replaced together with the
        /// grid's DataSource, as AplicarFiltros does.
        /// </summary>
        private List<ItemSetPruebaDGII> _itemsFiltrados = new List<ItemSetPruebaDGII>();

        /// <summary>
        /// Standalone window. Passing 0 or less leaves the company to the fallback in the main
        /// constructor.
        /// </summary>
        public FormAdminEmpresasSetPruebasDGII(int empresaIdInicial = 0) : this(empresaIdInicial, false)
        {
        }

        public FormAdminEmpresasSetPruebasDGII(int empresaIdInicial, bool modoEmbebido)
        {
            // Either base-class flag means no database work: no DataDB or service is obtained
            // here, and later calls to EnsureServicesInitialized return false.
            bool omitirDbParaDesign = ModoAuditoriaOffline || OmitirCargaDatosEnLoad;

            // Created only when the base class has not already made one. ModoSilencioso follows
            // the offline flag, so MostrarErrorControlado and the batch confirmation stay quiet in
            // that mode.
            if (objUtil == null)
            {
                objUtil = new ERPUtils { ModoSilencioso = omitirDbParaDesign };
            }

            if (!omitirDbParaDesign)
            {
                // An injected DataDB takes precedence over the base class instance. If neither
                // exists the service stays null until EnsureServicesInitialized retries.
                _db = DbInyectada as DataDB ?? objDB;
                _setPruebasService = _db != null ? new SetPruebasDGIIService(_db) : null;
            }

            _modoEmbebido = modoEmbebido;
            // An id of 0 or less falls back to the database's current company and, without a
            // database, to 1. Example: new form(0) in offline mode selects company 1; new form(7)
            // keeps 7 either way.
            _empresaIdSeleccionada = empresaIdInicial <= 0 ? _db?.EMPRESA_ID ?? 1 : empresaIdInicial;

            // Must come after _modoEmbebido and _empresaIdSeleccionada are set, because building
            // the UI reads both (header visibility and the approval control's company).
            InitializeCustomComponents();
        }

        /// <summary>
        /// Lazily obtains _db and the service, and returns whether the service is usable. Every
        /// action calls this first. It returns false at once in offline or skip-load mode, even if
        /// a service was created earlier.
        /// </summary>
        private bool EnsureServicesInitialized()
        {
            if (ModoAuditoriaOffline || OmitirCargaDatosEnLoad)
            {
                return false;
            }

            if (_db == null)
            {
                // Last fallback when nothing was injected and the base class has no instance.
                _db = DbInyectada as DataDB ?? objDB ?? DataDB.GetInstance("");
            }

            if (_setPruebasService == null && _db != null)
            {
                _setPruebasService = new SetPruebasDGIIService(_db);
            }

            return _setPruebasService != null;
        }

        /// <summary>
        /// Shows an error box only outside silent, offline and skip-load modes. Callers log the
        /// exception themselves before calling this, so a suppressed message still leaves a log
        /// entry.
        /// </summary>
        private void MostrarErrorControlado(string mensaje, string titulo)
        {
            if (objUtil != null && !objUtil.ModoSilencioso && !ModoAuditoriaOffline && !OmitirCargaDatosEnLoad)
            {
                objUtil.MostrarMensajeError(mensaje, titulo, "¡Error!", nameof(MostrarErrorControlado));
            }
        }

        /// <summary>
        /// Builds the whole UI from code: each Construir method assigns its fields, then the panels
        /// are stacked and placed in two tabs. Load is subscribed last, so data loading happens
        /// only after every control exists.
        /// </summary>
        private void InitializeCustomComponents()
        {
            UseLegacyStylizer = false;

            Text = "Certificación Facturación Electrónica e-CF & Aprobación Comercial — Set de Pruebas DGII";

            // Embedded mode lets the container size the form, so the border and minimum size are
            // removed. The standalone window gets a fixed start size and a 1100×700 floor.
            if (_modoEmbebido)
            {
                FormBorderStyle = FormBorderStyle.None;
                MinimumSize = Size.Empty;
            }
            else
            {
                Width = 1320;
                Height = 850;
                MinimumSize = new Size(1100, 700);
                StartPosition = FormStartPosition.CenterScreen;
            }

            BackColor = ColorTokens.Background;
            Font = TypographyTokens.Body;

            // Created before the builders run, because the combo and text box handlers and the URL
            // label in ConstruirPanelConfiguracion call SetToolTip on it.
            _toolTip = new ToolTip
            {
                AutoPopDelay = 9000,
                InitialDelay = 400,
                ReshowDelay = 200,
                ShowAlways = true
            };

            // --- DISEÑO DE CONTROLES ---
            ConstruirHeader();
            // Each builder only creates and wires its own controls; the stacking into containers
            // happens below, once all panels exist.
            ConstruirPanelConfiguracion();
            ConstruirPanelMetricas();
            ConstruirPanelFiltros();
            ConstruirGrillaComprobantes();
            ConstruirPanelAcciones();

            // Layout Superior (Configuración + Métricas + Filtros)
            layoutSuperior = new TableLayoutPanel
            {
                Dock = DockStyle.Top,
                ColumnCount = 1,
                RowCount = 3,
                Height = 244,
                BackColor = ColorTokens.SurfaceSecondary,
                Margin = new Padding(0),
                Padding = new Padding(0)
            };
            // The three absolute rows add up to the 244 px height set above (88 + 98 + 58), so the
            // stacked panels fit without a gap or clipping.
            layoutSuperior.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            layoutSuperior.RowStyles.Add(new RowStyle(SizeType.Absolute, 88F));  // Configuración
            layoutSuperior.RowStyles.Add(new RowStyle(SizeType.Absolute, 98F));  // Métricas
            layoutSuperior.RowStyles.Add(new RowStyle(SizeType.Absolute, 58F));  // Filtros

            layoutSuperior.Controls.Add(pnlConfiguracion, 0, 0);
            layoutSuperior.Controls.Add(pnlMetricas, 0, 1);
            layoutSuperior.Controls.Add(pnlFiltros, 0, 2);

            // TabPage 1 (e-CF Emisión) con filtros, grilla y panel de acciones
            pnlEcfContainer = new Panel
            {
                Dock = DockStyle.Fill,
                BackColor = ColorTokens.Background
            };

            // WinForms docks controls from the back of the z-order to the front. The calls below
            // put the action panel at the back (docks to the bottom first), the top layout next,
            // and the Fill grid at the front so it takes only the space left between them.
            pnlEcfContainer.Controls.Add(dtgComprobantes);
            pnlEcfContainer.Controls.Add(layoutSuperior);
            pnlEcfContainer.Controls.Add(pnlAcciones);

            layoutSuperior.SendToBack();
            pnlAcciones.SendToBack(); // Ancla físicamente al Bottom de pnlEcfContainer
            dtgComprobantes.BringToFront();

            // UI DE PESTAÑAS
            tabModuloSetPruebas = new TabControl
            {
                Dock = DockStyle.Fill,
                Font = TypographyTokens.BodyStrong,
                Padding = new Point(20, 8),
                ItemSize = new Size(260, 36)
            };

            tabEmisionEcf = new TabPage("1. Emisión de Facturas e-CF (Set NCF)")
            {
                Name = "tabEmisionEcf",
                BackColor = ColorTokens.Background
            };
            tabEmisionEcf.Controls.Add(pnlEcfContainer);

            tabAprobacionComercial = new TabPage("2. Aprobación Comercial (ACECF)")
            {
                Name = "tabAprobacionComercial",
                BackColor = ColorTokens.Background
            };

            // The approval control gets the same company and the same offline flag as this form.
            // CambiarEmpresa and AlCambiarEmpresa later keep its EmpresaId in step.
            ucAprobacionComercial = new UCAprobacionComercialDGII(_empresaIdSeleccionada, ModoAuditoriaOffline || OmitirCargaDatosEnLoad)
            {
                Dock = DockStyle.Fill
            };
            tabAprobacionComercial.Controls.Add(ucAprobacionComercial);

            tabModuloSetPruebas.TabPages.Add(tabEmisionEcf);
            tabModuloSetPruebas.TabPages.Add(tabAprobacionComercial);

            // Agregar paneles principales
            Controls.Add(tabModuloSetPruebas);
            Controls.Add(pnlHeader);

            // Ocultar header y botón cerrar si está embebido
            pnlHeader.Visible = !_modoEmbebido;
            // In embedded mode the container handles closing, so the Close button is hidden along
            // with the header.
            if (btnCerrar != null)
            {
                btnCerrar.Visible = !_modoEmbebido;
            }

            // Si está embebido, deshabilitar cambio de empresa
            if (cboEmpresas != null && _modoEmbebido)
            {
                cboEmpresas.Enabled = false;
            }

            // The tab control is brought frontmost so its Fill docking is done after the header
            // has taken its 62 px at the top.
            pnlHeader.BringToFront();
            tabModuloSetPruebas.BringToFront();

            // Load only pulls data; in offline or skip-load mode it returns before touching the
            // database.
            Load += FormAdminEmpresasSetPruebasDGII_Load;
        }

        /// <summary>
        /// Screen placement is skipped when the form is embedded or not a top-level window, since
        /// the container decides where it appears.
        /// </summary>
        protected override void PosicionarEnPantallaEjecucion()
        {
            if (_modoEmbebido || !TopLevel)
            {
                return;
            }

            base.PosicionarEnPantallaEjecucion();
        }

        /// <summary>
        /// Permite actualizar la empresa seleccionada desde el formulario contenedor.
        /// </summary>
        public void CambiarEmpresa(int empresaId)
        {
            // Non-positive ids are ignored and leave the current company in place.
            if (empresaId <= 0) return;

            _empresaIdSeleccionada = empresaId;
            if (cboEmpresas != null && cboEmpresas.DataSource != null)
            {
                try
                {
                    // Setting SelectedValue raises SelectedIndexChanged, which runs
                    // AlCambiarEmpresa, so the environment label and permissions may be refreshed
                    // twice. A value missing from the list or a binding error is swallowed and the
                    // method goes on with the id already stored.
                    cboEmpresas.SelectedValue = empresaId;
                }
                catch
                {
                    // Ignorado silenciosamente si no coincide o hay error de binding
                }
            }

            // Runs even when the combo has no data yet, so the environment labels and the approval
            // tab follow the new id.
            ActualizarInfoAmbiente();
            if (ucAprobacionComercial != null)
            {
                ucAprobacionComercial.EmpresaId = empresaId;
            }

            // Re-applies the stored permission so the send buttons reflect the new company's
            // environment.
            AplicarPermisosCentro(_puedeGestionarCentro);
        }

        /// <summary>
        /// Stores the permission and enables the three send buttons only when it is granted and the
        /// company is not in PROD. Example: permission true with DGII_AMBIENTE = "prod " is trimmed
        /// and compared case-insensitively, so the buttons are disabled.
        /// </summary>
        public void AplicarPermisosCentro(bool puedeGestionar)
        {
            _puedeGestionarCentro = puedeGestionar;
            // Lacking permission is folded into the same flag as PROD, so both cases disable the
            // buttons the same way.
            bool esProduccion = !_puedeGestionarCentro || EsEmpresaEnProduccion();

            // During a batch the send buttons stay disabled; HabilitarControles re-evaluates them
            // when the batch ends.
            if (!_estaEnviandoLote)
            {
                if (btnEnviarSeleccionado != null) btnEnviarSeleccionado.Enabled = !esProduccion;
                if (btnEnviarSiguiente != null) btnEnviarSiguiente.Enabled = !esProduccion;
                if (btnEnviarSecuencia != null) btnEnviarSecuencia.Enabled = !esProduccion;
            }
        }

        /// <summary>
        /// Reads DGII_AMBIENTE for the selected company, defaulting to CERT. Offline, skip-load or
        /// no database gives false, so nothing is blocked in those modes.
        /// </summary>
        private bool EsEmpresaEnProduccion()
        {
            if (ModoAuditoriaOffline || OmitirCargaDatosEnLoad || _db == null)
            {
                return false;
            }

            // Example: with _empresaIdSeleccionada = 0 the database's current company is used.
            int id = _empresaIdSeleccionada > 0 ? _empresaIdSeleccionada : _db.EMPRESA_ID;
            string amb = _db.GetValorVariableAsString("DGII_AMBIENTE", "CERT", id).Trim();
            return string.Equals(amb, "PROD", StringComparison.OrdinalIgnoreCase);
        }

        /// <summary>
        /// Header strip shown only in standalone mode. Its label colors are recomputed in
        /// ApplyThemeStyles when the theme changes.
        /// </summary>
        private void ConstruirHeader()
        {
            pnlHeader = new Panel
            {
                Dock = DockStyle.Top,
                Height = 62,
                BackColor = ColorTokens.Primary,
                Padding = new Padding(20, 10, 20, 10)
            };

            // =============================================================================
            // CORRECCIÓN WCAG AA: Verificamos el contraste dinámicamente contra el fondo primary.
            // =============================================================================
            var headerForeColor = ThemeManager.EnsureContrast(ColorTokens.TextOnPrimary, ColorTokens.Primary, 4.5);

            // Uso de Mnemonics = false y Autoellipsis para proteger caracteres especiales y textos largos
            Label lblTitulo = new Label
            {
                Text = "CERTIFICACIÓN FACTURACIÓN ELECTRÓNICA & APROBACIÓN COMERCIAL — DGII",
                Dock = DockStyle.Top,
                Font = TypographyTokens.SectionHeader,
                ForeColor = headerForeColor,
                Height = 24,
                UseMnemonic = false,
                AutoEllipsis = true
            };

            // Both labels dock to the top, and the one added later docks first, so adding the
            // subtitle before the title puts the title on top.
            Label lblSubtitulo = new Label
            {
                Text = "Automatización Integral de Emisión de e-CF (Set NCF) y Aprobación Comercial (ACECF) para Certificación Oficial",
                Dock = DockStyle.Top,
                Font = TypographyTokens.Caption,
                ForeColor = headerForeColor,
                Height = 18,
                AutoEllipsis = true
            };

            pnlHeader.Controls.Add(lblSubtitulo);
            pnlHeader.Controls.Add(lblTitulo);
        }

        /// <summary>
        /// Two-row grid: captions in row 0 and the interactive controls in row 1, column by column.
        /// </summary>
        private void ConstruirPanelConfiguracion()
        {
            pnlConfiguracion = new Panel
            {
                Dock = DockStyle.Fill,
                BackColor = ColorTokens.Surface,
                Padding = new Padding(15, 6, 15, 6)
            };

            TableLayoutPanel layoutConfig = new TableLayoutPanel
            {
                Dock = DockStyle.Fill,
                ColumnCount = 6,
                RowCount = 2,
                BackColor = Color.Transparent
            };
            // The percent columns share the width left after 365 px of fixed columns (105 + 165 +
            // 95). Example: with 1000 px available, 635 px split 30:44:26 gives about 190, 279 and
            // 165 px.
            layoutConfig.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 30F));  // Empresa
            layoutConfig.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 44F));  // Archivo
            layoutConfig.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 105F)); // Botón Examinar
            layoutConfig.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 165F)); // Botón Cargar
            layoutConfig.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 95F)); // Ambiente DGII
            layoutConfig.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 26F));  // URL Fiscal

            // Cabeceras de los labels
            var labelForeColor = ThemeManager.EnsureContrast(ColorTokens.TextSecondary, ColorTokens.Surface, 4.5);

            lblEmpresaConfig = new Label { Text = "EMPRESA EMISORA:", Font = TypographyTokens.CaptionStrong, ForeColor = labelForeColor, Dock = DockStyle.Fill, TextAlign = ContentAlignment.BottomLeft, AutoEllipsis = true };
            lblArchivoConfig = new Label { Text = "ARCHIVO SET DE PRUEBAS (.xlsx):", Font = TypographyTokens.CaptionStrong, ForeColor = labelForeColor, Dock = DockStyle.Fill, TextAlign = ContentAlignment.BottomLeft, AutoEllipsis = true };
            // Empty captions keep row 0 filled above the two button columns.
            Label lblVacio1 = new Label { Text = "" };
            Label lblVacio2 = new Label { Text = "" };
            lblAmbTitulo = new Label { Text = "AMBIENTE DGII:", Font = TypographyTokens.CaptionStrong, ForeColor = labelForeColor, Dock = DockStyle.Fill, TextAlign = ContentAlignment.BottomLeft, AutoEllipsis = true };
            lblUrlTitulo = new Label { Text = "SERVICIO / URL API:", Font = TypographyTokens.CaptionStrong, ForeColor = labelForeColor, Dock = DockStyle.Fill, TextAlign = ContentAlignment.BottomLeft, AutoEllipsis = true };

            layoutConfig.Controls.Add(lblEmpresaConfig, 0, 0);
            layoutConfig.Controls.Add(lblArchivoConfig, 1, 0);
            layoutConfig.Controls.Add(lblVacio1, 2, 0);
            layoutConfig.Controls.Add(lblVacio2, 3, 0);
            layoutConfig.Controls.Add(lblAmbTitulo, 4, 0);
            layoutConfig.Controls.Add(lblUrlTitulo, 5, 0);

            // Controles interactivos
            cboEmpresas = new VelreFenCombobox
            {
                Dock = DockStyle.Fill,
                DropDownStyle = ComboBoxStyle.DropDownList,
                DropDownWidth = 500
            };
            // Also fires when CargarComboEmpresas assigns DataSource, so the stored company can
            // change during loading. The tooltip repeats the full text because long entries are
            // cut off in the closed combo.
            cboEmpresas.SelectedIndexChanged += (s, e) =>
            {
                AlCambiarEmpresa();
                if (cboEmpresas.SelectedItem != null)
                {
                    _toolTip.SetToolTip(cboEmpresas, cboEmpresas.Text);
                }
            };

            txtRutaArchivo = new VelreFenTextBox
            {
                Dock = DockStyle.Fill
            };
            // The tooltip keeps the full path readable when the box is too narrow to show it.
            txtRutaArchivo.TextChanged += (s, e) => _toolTip.SetToolTip(txtRutaArchivo, txtRutaArchivo.Text);

            btnExaminar = new VelreFenButton
            {
                Text = "Examinar...",
                Dock = DockStyle.Fill,
                TipoBoton = TbTipoBoton.Normal,
                EstiloBoton = VelreFenButtonStyle.Secondary,
                Font = TypographyTokens.Button,
                Cursor = Cursors.Hand
            };
            // Choosing a file loads it immediately; Cargar reloads whatever path is typed.
            btnExaminar.Click += (s, e) => ExaminarArchivoExcel();

            btnCargarExcel = new VelreFenButton
            {
                Text = "Cargar Set Pruebas",
                Dock = DockStyle.Fill,
                TipoBoton = TbTipoBoton.Procesar,
                EstiloBoton = VelreFenButtonStyle.Primary,
                Font = TypographyTokens.Button,
                Cursor = Cursors.Hand
            };
            btnCargarExcel.Click += (s, e) => CargarDatosExcel();

            // Initial text until ActualizarInfoAmbiente replaces it with the environment read from
            // the company's variables.
            lblAmbienteFiscal = new Label
            {
                Text = "CERT",
                Dock = DockStyle.Fill,
                Font = TypographyTokens.BodyStrong,
                ForeColor = ColorTokens.Primary,
                TextAlign = ContentAlignment.MiddleLeft
            };

            // Initial text until ActualizarInfoAmbiente replaces it with the company's
            // DGII_API_URL value.
            lblUrlFiscal = new Label
            {
                Text = "https://localhost:7246",
                Dock = DockStyle.Fill,
                Font = TypographyTokens.Caption,
                ForeColor = ColorTokens.TextSecondary,
                TextAlign = ContentAlignment.MiddleLeft,
                AutoEllipsis = true
            };
            // Replaced later by the full fiscal-configuration tooltip from ActualizarInfoAmbiente.
            _toolTip.SetToolTip(lblUrlFiscal, lblUrlFiscal.Text);

            layoutConfig.Controls.Add(cboEmpresas, 0, 1);
            layoutConfig.Controls.Add(txtRutaArchivo, 1, 1);
            layoutConfig.Controls.Add(btnExaminar, 2, 1);
            layoutConfig.Controls.Add(btnCargarExcel, 3, 1);
            layoutConfig.Controls.Add(lblAmbienteFiscal, 4, 1);
            layoutConfig.Controls.Add(lblUrlFiscal, 5, 1);

            pnlConfiguracion.Controls.Add(layoutConfig);
        }

        /// <summary>
        /// Six KPI cards of equal width; the value labels are kept in fields so ActualizarKpis can
        /// set their text.
        /// </summary>
        private void ConstruirPanelMetricas()
        {
            pnlMetricas = new Panel
            {
                Dock = DockStyle.Fill,
                BackColor = ColorTokens.SurfaceSecondary,
                Padding = new Padding(12, 6, 12, 6)
            };

            TableLayoutPanel layout = new TableLayoutPanel
            {
                Dock = DockStyle.Fill,
                ColumnCount = 6,
                RowCount = 1,
                BackColor = Color.Transparent
            };
            // 16.666666 % each, so the six columns together take the full width.
            for (int i = 0; i < 6; i++)
            {
                layout.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 16.666666F));
            }

            layout.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));

            // Cleared so a rebuild does not leave entries for cards that are no longer on screen.
            _kpiCards.Clear();

            lblKpiTotal = CrearTarjetaKpi(layout, 0, "TOTAL CASOS", "0", () => ColorTokens.Primary);
            lblKpiGrupo1 = CrearTarjetaKpi(layout, 1, "1. PRIMARIOS", "0", () => ColorTokens.Info);
            lblKpiGrupo2 = CrearTarjetaKpi(layout, 2, "2. MODIFICAT.", "0", () => ColorTokens.Accent);
            lblKpiAceptados = CrearTarjetaKpi(layout, 3, "ACEPTADOS", "0", () => ColorTokens.Success);
            lblKpiPendientes = CrearTarjetaKpi(layout, 4, "PENDIENTES", "0", () => ColorTokens.Warning);
            lblKpiRechazados = CrearTarjetaKpi(layout, 5, "RECHAZOS / ERR", "0", () => ColorTokens.Danger);

            pnlMetricas.Controls.Add(layout);
        }

        /// <summary>
        /// Builds one card (color stripe, caption, large value), records it for re-theming and
        /// returns the value label. The resolver is called now for the initial colors and kept so
        /// ApplyThemeStyles can ask again after a theme change.
        /// </summary>
        private Label CrearTarjetaKpi(TableLayoutPanel layout, int col, string titulo, string valorInicial, Func<Color> colorResolver)
        {
            // The accent is resolved once here; later theme changes go through the stored
            // resolver, not this value.
            Color accentInicial = colorResolver();

            Panel card = new Panel
            {
                Dock = DockStyle.Fill,
                BackColor = ColorTokens.Surface,
                Margin = new Padding(4),
                Padding = new Padding(8, 4, 8, 4)
            };

            Panel accentStripe = new Panel
            {
                Dock = DockStyle.Top,
                Height = 3,
                BackColor = accentInicial
            };

                Label lblTituloCard = new Label
                {
                    Text = titulo,
                    Dock = DockStyle.Top,
                    Height = 20,
                    Font = TypographyTokens.Caption,
                    ForeColor = ThemeManager.EnsureContrast(ColorTokens.TextSecondary, ColorTokens.Surface, 4.5),
                    TextAlign = ContentAlignment.MiddleLeft,
                    AutoEllipsis = true
                };

                // The value text uses the accent color only after adjusting it to a 4.5:1 contrast
                // ratio against the card surface.
                Color kpiInitialColorContrast = ThemeManager.EnsureContrast(accentInicial, ColorTokens.Surface, 4.5);

                Label lblValor = new Label
                {
                    Text = valorInicial,
                    Dock = DockStyle.Fill,
                    Font = TypographyTokens.KPI,
                    ForeColor = kpiInitialColorContrast,
                    TextAlign = ContentAlignment.MiddleLeft
                };

            // Added in this order so the stripe docks first at the top, the caption under it, and
            // the value fills the rest.
            card.Controls.Add(lblValor);
            card.Controls.Add(lblTituloCard);
            card.Controls.Add(accentStripe);

            layout.Controls.Add(card, col, 0);

            // The card, stripe, caption and value are stored together so ApplyThemeStyles can
            // recolor each of them.
            _kpiCards.Add(new MetricCardInfo { Card = card, Accent = accentStripe, Titulo = lblTituloCard, Valor = lblValor, ColorResolver = colorResolver });

            return lblValor;
        }

        /// <summary>
        /// One row of three label/control pairs; any change re-runs AplicarFiltros.
        /// </summary>
        private void ConstruirPanelFiltros()
        {
            pnlFiltros = new Panel
            {
                Dock = DockStyle.Fill,
                BackColor = ColorTokens.Surface,
                Padding = new Padding(12, 8, 12, 8)
            };

            TableLayoutPanel layout = new TableLayoutPanel
            {
                Dock = DockStyle.Fill,
                ColumnCount = 6,
                RowCount = 1,
                BackColor = Color.Transparent,
                Margin = new Padding(0),
                Padding = new Padding(0)
            };
            // Label columns size to their text; the three control columns share the remaining
            // width 40:28:32.
            layout.ColumnStyles.Add(new ColumnStyle(SizeType.AutoSize));
            layout.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 40F));
            layout.ColumnStyles.Add(new ColumnStyle(SizeType.AutoSize));
            layout.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 28F));
            layout.ColumnStyles.Add(new ColumnStyle(SizeType.AutoSize));
            layout.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 32F));
            layout.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));

            var filterLabelForeColor = ThemeManager.EnsureContrast(ColorTokens.TextPrimary, ColorTokens.Surface, 4.5);

            lblFiltroGrupo = new Label
            {
                Text = "Etapa / Grupo:",
                Font = TypographyTokens.BodyStrong,
                ForeColor = filterLabelForeColor,
                AutoSize = true,
                Anchor = AnchorStyles.Left,
                TextAlign = ContentAlignment.MiddleLeft,
                Margin = new Padding(0, 0, 6, 0)
            };

            cboFiltroGrupo = new VelreFenCombobox
            {
                DropDownStyle = ComboBoxStyle.DropDownList,
                Anchor = AnchorStyles.Left | AnchorStyles.Right,
                Margin = new Padding(0)
            };
            // AplicarFiltros reads only SelectedIndex: 0 means no filter, 1 keeps OrdenGrupo 1, 2
            // keeps OrdenGrupo 2. The texts can change but the order must not.
            cboFiltroGrupo.Items.AddRange(new object[] { "TODAS LAS ETAPAS", "1. Primero - Facturas Primarias", "2. Segundo - Notas Débito/Crédito" });
            cboFiltroGrupo.SelectedIndex = 0;
            cboFiltroGrupo.SelectedIndexChanged += (s, e) => AplicarFiltros();

            lblFiltroEstado = new Label
            {
                Text = "Estado:",
                Font = TypographyTokens.BodyStrong,
                ForeColor = filterLabelForeColor,
                AutoSize = true,
                Anchor = AnchorStyles.Left,
                TextAlign = ContentAlignment.MiddleLeft,
                Margin = new Padding(14, 0, 6, 0)
            };

            cboFiltroEstado = new VelreFenCombobox
            {
                DropDownStyle = ComboBoxStyle.DropDownList,
                Anchor = AnchorStyles.Left | AnchorStyles.Right,
                Margin = new Padding(0)
            };
            cboFiltroEstado.Items.AddRange(new object[] { "TODOS", "PENDIENTE", "ACEPTADO", "RECHAZADO / ERROR" });
            cboFiltroEstado.SelectedIndex = 0;
            cboFiltroEstado.SelectedIndexChanged += (s, e) => AplicarFiltros();

            lblBuscar = new Label
            {
                Text = "Buscar:",
                Font = TypographyTokens.BodyStrong,
                ForeColor = filterLabelForeColor,
                AutoSize = true,
                Anchor = AnchorStyles.Left,
                TextAlign = ContentAlignment.MiddleLeft,
                Margin = new Padding(14, 0, 6, 0)
            };

            txtBusqueda = new VelreFenTextBox
            {
                Anchor = AnchorStyles.Left | AnchorStyles.Right,
                Margin = new Padding(0)
            };
            // Filtering runs on every keystroke and rebinds the grid each time.
            txtBusqueda.TextChanged += (s, e) => AplicarFiltros();

            layout.Controls.Add(lblFiltroGrupo, 0, 0);
            layout.Controls.Add(cboFiltroGrupo, 1, 0);
            layout.Controls.Add(lblFiltroEstado, 2, 0);
            layout.Controls.Add(cboFiltroEstado, 3, 0);
            layout.Controls.Add(lblBuscar, 4, 0);
            layout.Controls.Add(txtBusqueda, 5, 0);

            pnlFiltros.Controls.Add(layout);
        }

        /// <summary>
        /// Read-only, single-row selection grid with only the columns defined here
        /// (AutoGenerateColumns is off).
        /// </summary>
        private void ConstruirGrillaComprobantes()
        {
            dtgComprobantes = new DataGridView
            {
                Dock = DockStyle.Fill,
                BackgroundColor = ColorTokens.Surface,
                BorderStyle = BorderStyle.None,
                RowHeadersVisible = false,
                AllowUserToAddRows = false,
                AllowUserToDeleteRows = false,
                SelectionMode = DataGridViewSelectionMode.FullRowSelect,
                MultiSelect = false,
                AutoGenerateColumns = false,
                EnableHeadersVisualStyles = false,
                GridColor = ColorTokens.Border
            };

            DataGridViewExtensions.HabilitarDobleBufer(dtgComprobantes);
            DataGridViewExtensions.ApplyStandardTheme(dtgComprobantes);
            dtgComprobantes.ColumnHeadersDefaultCellStyle.BackColor = ColorTokens.SurfaceSecondary;
            dtgComprobantes.ColumnHeadersDefaultCellStyle.ForeColor = ColorTokens.TextPrimary;
            dtgComprobantes.ColumnHeadersDefaultCellStyle.Font = TypographyTokens.TableHeader;
            dtgComprobantes.ColumnHeadersDefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
            dtgComprobantes.ColumnHeadersHeight = 36;

            // Fixed 30 px rows and 36 px headers match the table fonts set here.
            dtgComprobantes.RowTemplate.Height = 30;
            dtgComprobantes.DefaultCellStyle.Font = TypographyTokens.TableBody;

            // COLUMNAS
            dtgComprobantes.Columns.Add(new DataGridViewTextBoxColumn
            {
                Name = "colNumero",
                HeaderText = "#",
                DataPropertyName = "Numero",
                Width = 38,
                DefaultCellStyle = { Alignment = DataGridViewContentAlignment.MiddleCenter }
            });

            // Text columns bind by DataPropertyName to properties of ItemSetPruebaDGII; a rename
            // on that type leaves the column empty without an error.
            dtgComprobantes.Columns.Add(new DataGridViewTextBoxColumn
            {
                Name = "colEtapa",
                HeaderText = "Etapa / Grupo",
                DataPropertyName = "GrupoEtapa",
                Width = 210
            });

            dtgComprobantes.Columns.Add(new DataGridViewTextBoxColumn
            {
                Name = "colTipo",
                HeaderText = "Tipo",
                DataPropertyName = "TipoeCF",
                Width = 55,
                DefaultCellStyle = { Alignment = DataGridViewContentAlignment.MiddleCenter, Font = TypographyTokens.BodyStrong }
            });

            dtgComprobantes.Columns.Add(new DataGridViewTextBoxColumn
            {
                Name = "colTipoDesc",
                HeaderText = "Descripción e-CF",
                DataPropertyName = "TipoDescripcion",
                Width = 240
            });

            dtgComprobantes.Columns.Add(new DataGridViewTextBoxColumn
            {
                Name = "colENCF",
                HeaderText = "e-NCF",
                DataPropertyName = "ENCF",
                Width = 120,
                DefaultCellStyle = { Alignment = DataGridViewContentAlignment.MiddleCenter, Font = TypographyTokens.BodyStrong, ForeColor = ColorTokens.Primary }
            });

            dtgComprobantes.Columns.Add(new DataGridViewTextBoxColumn
            {
                Name = "colMonto",
                HeaderText = "Monto Total",
                DataPropertyName = "MontoTotal",
                Width = 105,
                DefaultCellStyle = { Alignment = DataGridViewContentAlignment.MiddleRight, Format = "N2" }
            });

            dtgComprobantes.Columns.Add(new DataGridViewTextBoxColumn
            {
                Name = "colRncComprador",
                HeaderText = "RNC Receptor",
                DataPropertyName = "RNCComprador",
                Width = 105,
                DefaultCellStyle = { Alignment = DataGridViewContentAlignment.MiddleCenter }
            });

            dtgComprobantes.Columns.Add(new DataGridViewTextBoxColumn
            {
                Name = "colNcfModificado",
                HeaderText = "NCF Afectado",
                DataPropertyName = "NCFModificado",
                Width = 115,
                DefaultCellStyle = { Alignment = DataGridViewContentAlignment.MiddleCenter }
            });

            dtgComprobantes.Columns.Add(new DataGridViewTextBoxColumn
            {
                Name = "colEstado",
                HeaderText = "Estado DGII",
                DataPropertyName = "EstadoEnvio",
                Width = 110,
                DefaultCellStyle = { Alignment = DataGridViewContentAlignment.MiddleCenter, Font = TypographyTokens.BodyStrong }
            });

            // Bound to TrackId, but CellFormatting replaces the shown value with the TrackId and
            // security code combined.
            dtgComprobantes.Columns.Add(new DataGridViewTextBoxColumn
            {
                Name = "colTrackId",
                HeaderText = "TrackId",
                DataPropertyName = "TrackId",
                Width = 140,
                DefaultCellStyle = { Alignment = DataGridViewContentAlignment.MiddleCenter, Font = TypographyTokens.GetFont("Consolas", 8.5F, FontStyle.Regular) }
            });

            // The only Fill column, so it absorbs any width the fixed columns leave, never below
            // 180 px.
            dtgComprobantes.Columns.Add(new DataGridViewTextBoxColumn
            {
                Name = "colMensaje",
                HeaderText = "Respuesta DGII",
                DataPropertyName = "MensajeRespuesta",
                AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill,
                MinimumWidth = 180
            });

            // Unbound button column with the same caption on every row. Clicks are handled in
            // CellContentClick, so only a click on the button itself sends.
            DataGridViewButtonColumn btnEnviarCol = new DataGridViewButtonColumn
            {
                Name = "colBtnEnviar",
                HeaderText = "Acción",
                Text = "Enviar",
                UseColumnTextForButtonValue = true,
                Width = 80,
                FlatStyle = FlatStyle.Flat
            };
            dtgComprobantes.Columns.Add(btnEnviarCol);

            // EVENTOS DE LA GRILLA
            dtgComprobantes.CellFormatting += DtgComprobantes_CellFormatting;
            // CellClick opens the DGII response detail, CellDoubleClick picks an action by column,
            // and the mouse handlers switch to a hand cursor over clickable columns.
            dtgComprobantes.CellContentClick += DtgComprobantes_CellContentClick;
            dtgComprobantes.CellClick += DtgComprobantes_CellClick;
            dtgComprobantes.CellDoubleClick += DtgComprobantes_CellDoubleClick;
            dtgComprobantes.CellMouseEnter += DtgComprobantes_CellMouseEnter;
            dtgComprobantes.CellMouseLeave += DtgComprobantes_CellMouseLeave;
        }

        /// <summary>
        /// Bottom strip with the action buttons in one row and a status line with a progress bar
        /// under it.
        /// </summary>
        private void ConstruirPanelAcciones()
        {
            pnlAcciones = new Panel
            {
                Dock = DockStyle.Bottom,
                Height = 88,
                BackColor = ColorTokens.Surface,
                Padding = new Padding(15, 6, 15, 6)
            };

            // No wrapping, so if the window is too narrow for all buttons the row scrolls
            // horizontally.
            FlowLayoutPanel flowBotones = new FlowLayoutPanel
            {
                Dock = DockStyle.Top,
                Height = 44,
                BackColor = Color.Transparent,
                FlowDirection = FlowDirection.LeftToRight,
                WrapContents = false,
                AutoScroll = true
            };

            btnEnviarSeleccionado = CrearBotonAccion("Enviar Seleccionado", VelreFenButtonStyle.Primary, TbTipoBoton.Save, 155);
            btnEnviarSeleccionado.Click += (s, e) => EnviarComprobanteSeleccionado();

            btnVerSetDatos = CrearBotonAccion("Ver Set de Datos", VelreFenButtonStyle.Secondary, TbTipoBoton.Normal, 135);
            btnVerSetDatos.Click += (s, e) => MostrarSetDeDatosSeleccionado();

            btnEnviarSiguiente = CrearBotonAccion("Enviar Siguiente", VelreFenButtonStyle.Primary, TbTipoBoton.Download, 135);
            btnEnviarSiguiente.Click += (s, e) => EnviarSiguientePendiente();

            btnEnviarSecuencia = CrearBotonAccion("Enviar Todo en Orden", VelreFenButtonStyle.Success, TbTipoBoton.Procesar, 165);
            btnEnviarSecuencia.Click += (s, e) => IniciarEnvioSecuencialLote();

            // Enabled only while a batch runs; the batch code switches it on and its finally block
            // switches it off.
            btnDetenerEnvio = CrearBotonAccion("Detener Envío", VelreFenButtonStyle.Danger, TbTipoBoton.Cancelar, 110);
            btnDetenerEnvio.Enabled = false;
            btnDetenerEnvio.Click += (s, e) => DetenerEnvioSecuencial();

            btnConsultarTrackId = CrearBotonAccion("Consultar TrackId", VelreFenButtonStyle.Secondary, TbTipoBoton.Normal, 135);
            btnConsultarTrackId.Click += (s, e) => ConsultarTrackIdSeleccionado();

            btnExportarXml = CrearBotonAccion("Exportar XML...", VelreFenButtonStyle.Secondary, TbTipoBoton.Export, 135);
            btnExportarXml.Click += (s, e) => ExportarXmlComprobanteSeleccionado();

            btnExportarResultados = CrearBotonAccion("Exportar Lista", VelreFenButtonStyle.Secondary, TbTipoBoton.Export, 120);
            btnExportarResultados.Click += (s, e) => ExportarResultadosExcel();

            // Hidden in embedded mode by InitializeCustomComponents.
            btnCerrar = CrearBotonAccion("Cerrar", VelreFenButtonStyle.Secondary, TbTipoBoton.Exit, 85);
            btnCerrar.Click += (s, e) => Close();

            flowBotones.Controls.Add(btnEnviarSeleccionado);
            flowBotones.Controls.Add(btnVerSetDatos);
            flowBotones.Controls.Add(btnEnviarSiguiente);
            flowBotones.Controls.Add(btnEnviarSecuencia);
            flowBotones.Controls.Add(btnDetenerEnvio);
            flowBotones.Controls.Add(btnConsultarTrackId);
            flowBotones.Controls.Add(btnExportarXml);
            flowBotones.Controls.Add(btnExportarResultados);
            flowBotones.Controls.Add(btnCerrar);

            Panel pnlStatus = new Panel
            {
                Dock = DockStyle.Bottom,
                Height = 28,
                BackColor = Color.Transparent
            };

                lblEstadoOperacion = new Label { Text = "Listo para cargar archivo de pruebas.", Dock = DockStyle.Fill, Font = TypographyTokens.BodyStrong, ForeColor = ColorTokens.TextSecondary, TextAlign = ContentAlignment.MiddleLeft, AutoEllipsis = true };
                // The progress bar docks right first (added later), and the status label fills
                // what is left of the line.
                prgProgreso = new VelreFenProgressBar { Dock = DockStyle.Right, Width = 280, Height = 18, Style = ProgressBarStyle.Continuous };

                pnlStatus.Controls.Add(lblEstadoOperacion);
                pnlStatus.Controls.Add(prgProgreso);

                pnlAcciones.Controls.Add(flowBotones);
                pnlAcciones.Controls.Add(pnlStatus);
            }

        /// <summary>
        /// Shared look for action buttons: fixed 34 px height, a given width and 8 px spacing to
        /// the right.
        /// </summary>
        private VelreFenButton CrearBotonAccion(string texto, VelreFenButtonStyle estilo, TbTipoBoton tipoBoton, int ancho)
        {
            return new VelreFenButton
            {
                Text = texto,
                Width = ancho,
                Height = 34,
                TipoBoton = tipoBoton,
                EstiloBoton = estilo,
                Font = TypographyTokens.Button,
                Cursor = Cursors.Hand,
                Margin = new Padding(0, 0, 8, 0)
            };
        }

        /// <summary>
        /// Offline or skip-load mode only silences messages and puts the approval tab offline.
        /// Otherwise the order matters: services first, then the company list, then environment
        /// labels and button permissions, then an optional auto-load of a default workbook.
        /// </summary>
        private void FormAdminEmpresasSetPruebasDGII_Load(object? sender, EventArgs e)
        {
            if (OmitirCargaDatosEnLoad || ModoAuditoriaOffline)
            {
                if (objUtil != null) objUtil.ModoSilencioso = true;
                ucAprobacionComercial?.EstablecerModoOffline(true);
                return;
            }

            EnsureServicesInitialized();

            // Covers a constructor run that had no database, when the id is still 0 or less.
            if (_empresaIdSeleccionada <= 0 && _db != null)
            {
                _empresaIdSeleccionada = _db.EMPRESA_ID;
            }

            // Filling the combo can change _empresaIdSeleccionada through SelectedIndexChanged, so
            // the environment and permissions are read after it.
            CargarComboEmpresas();
            ActualizarInfoAmbiente();
            AplicarPermisosCentro(_puedeGestionarCentro);

            // Looks three directories above the application folder first and then at a fixed
            // absolute path; when neither file exists the grid stays empty and the user picks a
            // file.
            string rutaPorDefecto = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "..", "..", "..", "DGIIDocs", "133076782-17102026114257.xlsx");
            if (!File.Exists(rutaPorDefecto))
            {
                rutaPorDefecto = @"j:\VELTEVELREPO\VelreFenERP\DGIIDocs\133076782-17102026114257.xlsx";
            }

            if (File.Exists(rutaPorDefecto))
            {
                txtRutaArchivo.Text = Path.GetFullPath(rutaPorDefecto);
                CargarDatosExcel();
            }
        }

        /// <summary>
        /// Fills the company combo from TEMPRESAS ordered by Empresa_Id and selects the stored
        /// company. A failure is logged and reported, and leaves the combo as it was.
        /// </summary>
        private void CargarComboEmpresas()
        {
            if (!EnsureServicesInitialized() || _db == null)
            {
                return;
            }

            try
            {
                DataTable? dtEmpresas = _db.GetAll("TEMPRESAS", -1, new List<string> { "Order by Empresa_Id" });
                if (dtEmpresas != null && dtEmpresas.Rows.Count > 0)
                {
                    var lstEmpresas = new List<Tuple<int, string>>();
                    foreach (DataRow row in dtEmpresas.Rows)
                    {
                        int id = Convert.ToInt32(row["Empresa_Id"]);
                        string rnc = row["RNC"]?.ToString()?.Trim() ?? "";
                        string nombre = row["Nombre"]?.ToString()?.Trim() ?? $"Empresa {id}";
                        // Display text is "[id] rnc — nombre". Example: company 5 is listed as
                        // "[5] <RNC> — <Nombre>", and the combo value is 5.
                        lstEmpresas.Add(Tuple.Create(id, $"[{id}] {rnc} — {nombre}"));
                    }

                    // Assigning DataSource selects the first entry and raises SelectedIndexChanged
                    // before the stored company is reselected below.
                    cboEmpresas.DataSource = lstEmpresas;
                    cboEmpresas.DisplayMember = "Item2";
                    cboEmpresas.ValueMember = "Item1";

                    if (_empresaIdSeleccionada > 0)
                    {
                        cboEmpresas.SelectedValue = _empresaIdSeleccionada;
                    }
                }
            }
            catch (Exception ex)
            {
                ERPLogger.LogError(ex, nameof(FormAdminEmpresasSetPruebasDGII) + "." + nameof(CargarComboEmpresas), NombreUsuario, _empresaIdSeleccionada);
                MostrarErrorControlado("No se pudo cargar el listado de empresas emisoras.", "Error");
            }
        }

        /// <summary>
        /// Accepts only a selected value that parses to a positive int, then updates the stored id,
        /// the environment labels, the send-button permissions and the approval tab. Items already
        /// loaded are kept; only the status line tells that later sends use the new company.
        /// </summary>
        private void AlCambiarEmpresa()
        {
            // SelectedValue can still be null while the binding is being set up; such events are
            // ignored.
            if (cboEmpresas.SelectedValue != null && int.TryParse(cboEmpresas.SelectedValue.ToString(), out int id) && id > 0)
            {
                _empresaIdSeleccionada = id;
                ActualizarInfoAmbiente();
                AplicarPermisosCentro(_puedeGestionarCentro);
                if (ucAprobacionComercial != null)
                {
                    ucAprobacionComercial.EmpresaId = id;
                }

                if (_todosLosItems.Count > 0)
                {
                    lblEstadoOperacion.Text = $"Empresa seleccionada actualizada a ID [{id}]. Los envíos utilizarán su configuración fiscal.";
                }
            }
        }

        /// <summary>
        /// Reads environment, API URL and API user for the selected company and shows them. The
        /// user name appears only in the tooltip, shown as NO DEFINIDO when empty.
        /// </summary>
        private void ActualizarInfoAmbiente()
        {
            if (ModoAuditoriaOffline || OmitirCargaDatosEnLoad || _db == null)
            {
                return;
            }

            int id = _empresaIdSeleccionada > 0 ? _empresaIdSeleccionada : _db.EMPRESA_ID;

            string amb = _db.GetValorVariableAsString("DGII_AMBIENTE", "CERT", id).Trim();
            string url = _db.GetValorVariableAsString("DGII_API_URL", "https://localhost:7246", id).Trim();
            string user = _db.GetValorVariableAsString("DGII_API_USER", string.Empty, id).Trim();

            lblAmbienteFiscal.Text = "Ambiente: " + amb.ToUpper();

            // PROTECCIÓN ALTO CONTRASTE verificada explícitamente.
            Color statusColor = amb.Equals("PROD", StringComparison.OrdinalIgnoreCase) ? ColorTokens.Success : ColorTokens.Accent;
            // PROD shows in the success color, any other environment in the accent color, both
            // adjusted to 4.5:1 against the label's effective background.
            lblAmbienteFiscal.ForeColor = ThemeManager.EnsureContrast(statusColor, ThemeManager.GetEffectiveBackColor(lblAmbienteFiscal), 4.5);

            lblUrlFiscal.Text = "API: " + url;

            string tooltipText = $"Configuración Fiscal para Empresa ID {id}:\n" +
                                 $"• Ambiente DGII: {amb.ToUpper()}\n" +
                                 $"• URL Endpoint: {url}\n" +
                                 $"• Usuario Fiscal: {(string.IsNullOrEmpty(user) ? "NO DEFINIDO" : user)}";

            _toolTip?.SetToolTip(lblAmbienteFiscal, tooltipText);
            _toolTip?.SetToolTip(lblUrlFiscal, tooltipText);
        }

        /// <summary>
        /// File dialog for the workbook; it opens in the DGIIDocs folder beside the application
        /// when that folder exists.
        /// </summary>
        private void ExaminarArchivoExcel()
        {
            using (OpenFileDialog dlg = new OpenFileDialog())
            {
                dlg.Title = "Seleccionar Archivo de Set de Pruebas DGII";
                dlg.Filter = "Archivos de Excel (*.xlsx)|*.xlsx|Todos los archivos (*.*)|*.*";
                string dirPorDefecto = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "DGIIDocs");
                if (Directory.Exists(dirPorDefecto))
                {
                    dlg.InitialDirectory = dirPorDefecto;
                }

                if (dlg.ShowDialog(this) == DialogResult.OK)
                {
                    txtRutaArchivo.Text = dlg.FileName;
                    CargarDatosExcel();
                }
            }
        }

        /// <summary>
        /// Validates the path, has the service read and classify the workbook, then refreshes KPIs
        /// and the grid. Reloading replaces the whole list, so send states from earlier in the
        /// session are replaced by whatever the service returns.
        /// </summary>
        private void CargarDatosExcel()
        {
            if (!EnsureServicesInitialized())
            {
                MostrarErrorControlado("El servicio de pruebas DGII no está disponible en modo sin conexión.", "Servicio No Disponible");
                return;
            }

            // A blank path or a file that does not exist stops here with a warning.
            string ruta = txtRutaArchivo.Text.Trim();
            if (string.IsNullOrWhiteSpace(ruta) || !File.Exists(ruta))
            {
                objUtil?.MostrarMensajeAdvertencia("Seleccione un archivo Excel válido de set de pruebas de la DGII.", "Archivo Requerido", "Información del sistema");
                return;
            }

            try
            {
                Cursor = Cursors.WaitCursor;
                lblEstadoOperacion.Text = "Cargando y clasificando comprobantes desde Excel...";

                // If the service throws, the assignment does not happen and the previously loaded
                // items stay in place.
                _todosLosItems = _setPruebasService!.CargarExcel(ruta);
                // KPIs count the full set; AplicarFiltros then rebinds the grid to the filtered
                // view.
                ActualizarKpis();
                AplicarFiltros();

                lblEstadoOperacion.Text = $"Set de pruebas cargado correctamente: {_todosLosItems.Count} comprobantes listos.";
            }
            catch (Exception ex)
            {
                ERPLogger.LogError(ex, nameof(FormAdminEmpresasSetPruebasDGII) + "." + nameof(CargarDatosExcel), NombreUsuario, _empresaIdSeleccionada);
                MostrarErrorControlado("No se pudo leer el archivo Excel del Set de Pruebas DGII. Verifique que el archivo sea válido y no esté abierto.", "Error en Archivo");
                lblEstadoOperacion.Text = "Error al cargar archivo Excel.";
            }
            finally
            {
                Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// Recomputes all six cards from _todosLosItems. States are matched by prefix or exact
        /// text, so an item in Enviando... falls in no state card. Example: 10 items with 3
        /// Aceptado, 5 Pendiente, 1 Error and 1 Enviando... show total 10 but only 9 across the
        /// three state cards.
        /// </summary>
        private void ActualizarKpis()
        {
            int total = _todosLosItems.Count;
            int g1 = _todosLosItems.Count(x => x.OrdenGrupo == 1);
            int g2 = _todosLosItems.Count(x => x.OrdenGrupo == 2);
            // Any state starting with Aceptado counts, regardless of what follows the prefix.
            int aceptados = _todosLosItems.Count(x => x.EstadoEnvio.StartsWith("Aceptado", StringComparison.OrdinalIgnoreCase));
            int pendientes = _todosLosItems.Count(x => x.EstadoEnvio.Equals("Pendiente", StringComparison.OrdinalIgnoreCase));
            int rechazados = _todosLosItems.Count(x => x.EstadoEnvio.StartsWith("Rechazado", StringComparison.OrdinalIgnoreCase) || x.EstadoEnvio.Equals("Error", StringComparison.OrdinalIgnoreCase));

            lblKpiTotal.Text = total.ToString();
            lblKpiGrupo1.Text = g1.ToString();
            lblKpiGrupo2.Text = g2.ToString();
            lblKpiAceptados.Text = aceptados.ToString();
            lblKpiPendientes.Text = pendientes.ToString();
            lblKpiRechazados.Text = rechazados.ToString();
        }

        /// <summary>
        /// Rebuilds _itemsFiltrados from the full set using the stage combo, the state combo and
        /// the search text, all combined with AND, then rebinds the grid. An empty set clears both
        /// the list and the grid.
        /// </summary>
        private void AplicarFiltros()
        {
            if (_todosLosItems == null || !_todosLosItems.Any())
            {
                _itemsFiltrados = new List<ItemSetPruebaDGII>();
                dtgComprobantes.DataSource = null;
                return;
            }

            var query = _todosLosItems.AsEnumerable();

            // Filtro de Grupo
            int grpIdx = cboFiltroGrupo.SelectedIndex;
            // Items with OrdenGrupo 3 or 4 show only under "TODAS LAS ETAPAS".
            if (grpIdx == 1) query = query.Where(x => x.OrdenGrupo == 1);
            else if (grpIdx == 2) query = query.Where(x => x.OrdenGrupo == 2);

            // Filtro de Estado
            int estIdx = cboFiltroEstado.SelectedIndex;
            if (estIdx == 1) query = query.Where(x => x.EstadoEnvio.Equals("Pendiente", StringComparison.OrdinalIgnoreCase));
            else if (estIdx == 2) query = query.Where(x => x.EstadoEnvio.StartsWith("Aceptado", StringComparison.OrdinalIgnoreCase));
            else if (estIdx == 3) query = query.Where(x => x.EstadoEnvio.StartsWith("Rechazado", StringComparison.OrdinalIgnoreCase) || x.EstadoEnvio.Equals("Error", StringComparison.OrdinalIgnoreCase));

            // Filtro de Búsqueda
            string busq = txtBusqueda.Text.Trim();
            // Case-insensitive substring match on any of six text fields, including CasoPrueba and
            // RazonSocialComprador, which have no grid column. Example: "B31" matches an e-NCF
            // that contains "b31".
            if (!string.IsNullOrEmpty(busq))
            {
                query = query.Where(x =>
                    (!string.IsNullOrEmpty(x.ENCF) && x.ENCF.IndexOf(busq, StringComparison.OrdinalIgnoreCase) >= 0) ||
                    (!string.IsNullOrEmpty(x.CasoPrueba) && x.CasoPrueba.IndexOf(busq, StringComparison.OrdinalIgnoreCase) >= 0) ||
                    (!string.IsNullOrEmpty(x.RNCComprador) && x.RNCComprador.IndexOf(busq, StringComparison.OrdinalIgnoreCase) >= 0) ||
                    (!string.IsNullOrEmpty(x.RazonSocialComprador) && x.RazonSocialComprador.IndexOf(busq, StringComparison.OrdinalIgnoreCase) >= 0) ||
                    (!string.IsNullOrEmpty(x.NCFModificado) && x.NCFModificado.IndexOf(busq, StringComparison.OrdinalIgnoreCase) >= 0) ||
                    (!string.IsNullOrEmpty(x.TrackId) && x.TrackId.IndexOf(busq, StringComparison.OrdinalIgnoreCase) >= 0)
                );
            }

            _itemsFiltrados = query.ToList();

            // Binding dinámico
            dtgComprobantes.DataSource = null;
            // The DataSource is cleared first so assigning a new list always rebinds, even if the
            // reference compared equal to the previous one.
            dtgComprobantes.DataSource = _itemsFiltrados;
        }

        /// <summary>
        /// Used after a service call has changed items in place: KPIs are recounted and the binding
        /// re-reads the current list without replacing it, keeping the selection and row indexes.
        /// </summary>
        private void RefrescarDatosGrilla()
        {
            ActualizarKpis();

            // The CurrencyManager is null when the grid has no DataSource, and the refresh is then
            // skipped.
            CurrencyManager? cm = dtgComprobantes.BindingContext?[dtgComprobantes.DataSource] as CurrencyManager;
            cm?.Refresh();

            dtgComprobantes.Invalidate();
            dtgComprobantes.Refresh();
        }

        /// <summary>
        /// Per-cell display rules read the item at the same index in _itemsFiltrados. Colors are
        /// passed through EnsureContrast at 4.5:1 against the row background so status colors stay
        /// readable on both row shades.
        /// </summary>
        private void DtgComprobantes_CellFormatting(object? sender, DataGridViewCellFormattingEventArgs e)
        {
            // Rows outside the list are skipped, for example while the grid is between a
            // DataSource of null and the new list.
            if (e.RowIndex < 0 || e.RowIndex >= _itemsFiltrados.Count)
            {
                return;
            }

            ItemSetPruebaDGII item = _itemsFiltrados[e.RowIndex];
            // When no background is set on the cell, even rows are taken as GridRow and odd rows
            // as GridAlternateRow, matching the alternating row colors.
            Color rowBg = e.CellStyle.BackColor.IsEmpty
                ? (e.RowIndex % 2 == 0 ? ColorTokens.GridRow : ColorTokens.GridAlternateRow)
                : e.CellStyle.BackColor;

            // Shows TrackId and security code in one cell. Example: TrackId "abc" with code "123"
            // gives "Track: abc Cód: 123"; with neither it shows an empty cell.
            if (dtgComprobantes.Columns[e.ColumnIndex].Name == "colTrackId")
            {
                string combinado = "";
                if (!string.IsNullOrEmpty(item.TrackId))
                {
                    combinado += "Track: " + item.TrackId + " ";
                }
                if (!string.IsNullOrEmpty(item.CodigoSeguridad))
                {
                    combinado += "Cód: " + item.CodigoSeguridad;
                }
                e.Value = combinado;
            }

            // Aceptado… is success, Rechazado… or Error is danger, Enviando... is warning, and
            // anything else, such as Pendiente, is secondary text.
            if (dtgComprobantes.Columns[e.ColumnIndex].Name == "colEstado")
            {
                string est = item.EstadoEnvio ?? "";
                if (est.StartsWith("Aceptado", StringComparison.OrdinalIgnoreCase))
                {
                    e.CellStyle.ForeColor = ThemeManager.EnsureContrast(ColorTokens.Success, rowBg, 4.5);
                    e.CellStyle.Font = TypographyTokens.CaptionStrong;
                }
                else if (est.StartsWith("Rechazado", StringComparison.OrdinalIgnoreCase) || est.Equals("Error", StringComparison.OrdinalIgnoreCase))
                {
                    e.CellStyle.ForeColor = ThemeManager.EnsureContrast(ColorTokens.Danger, rowBg, 4.5);
                    e.CellStyle.Font = TypographyTokens.CaptionStrong;
                }
                else if (est.Equals("Enviando...", StringComparison.OrdinalIgnoreCase))
                {
                    e.CellStyle.ForeColor = ThemeManager.EnsureContrast(ColorTokens.Warning, rowBg, 4.5);
                    e.CellStyle.Font = TypographyTokens.CaptionStrong;
                }
                else
                {
                    e.CellStyle.ForeColor = ThemeManager.EnsureContrast(ColorTokens.TextSecondary, rowBg, 4.5);
                }
            }

            // Colors by OrdenGrupo 1 to 4; any other value keeps the default text color.
            if (dtgComprobantes.Columns[e.ColumnIndex].Name == "colEtapa")
            {
                if (item.OrdenGrupo == 1)
                {
                    e.CellStyle.ForeColor = ThemeManager.EnsureContrast(ColorTokens.Primary, rowBg, 4.5);
                }
                else if (item.OrdenGrupo == 2)
                {
                    e.CellStyle.ForeColor = ThemeManager.EnsureContrast(ColorTokens.Info, rowBg, 4.5);
                }
                else if (item.OrdenGrupo == 3)
                {
                    e.CellStyle.ForeColor = ThemeManager.EnsureContrast(ColorTokens.Success, rowBg, 4.5);
                }
                else if (item.OrdenGrupo == 4)
                {
                    e.CellStyle.ForeColor = ThemeManager.EnsureContrast(ColorTokens.Warning, rowBg, 4.5);
                }
            }

            // Hints visuales para la columna de mensaje
            if (dtgComprobantes.Columns[e.ColumnIndex].Name == "colMensaje")
            {
                if (!string.IsNullOrEmpty(item.MensajeRespuesta))
                {
                    // The tooltip is set from inside formatting, so it appears only for rows that
                    // have a response message.
                    dtgComprobantes.Rows[e.RowIndex].Cells[e.ColumnIndex].ToolTipText = "Haga clic aquí para ver la ventana con el detalle completo de la respuesta de la DGII.";

                    string est2 = item.EstadoEnvio ?? "";
                    if (est2.StartsWith("Rechazado", StringComparison.OrdinalIgnoreCase) || est2.Equals("Error", StringComparison.OrdinalIgnoreCase))
                    {
                        e.CellStyle.ForeColor = ThemeManager.EnsureContrast(ColorTokens.Danger, rowBg, 4.5);
                    }
                    else if (est2.StartsWith("Aceptado", StringComparison.OrdinalIgnoreCase))
                    {
                        e.CellStyle.ForeColor = ThemeManager.EnsureContrast(ColorTokens.Success, rowBg, 4.5);
                    }
                }
            }
        }

        /// <summary>
        /// async void event handler; it awaits the send so the status line and grid refresh after
        /// the response, while the UI stays responsive.
        /// </summary>
        private async void DtgComprobantes_CellContentClick(object? sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex < 0 || e.RowIndex >= _itemsFiltrados.Count)
            {
                return;
            }

            if (dtgComprobantes.Columns[e.ColumnIndex].Name == "colBtnEnviar")
            {
                ItemSetPruebaDGII item = _itemsFiltrados[e.RowIndex];
                await EnviarComprobanteIndividualAsync(item, e.RowIndex);
            }
        }

        /// <summary>
        /// A single click on the state or response cell opens the detail window, even when no
        /// message has been stored yet.
        /// </summary>
        private void DtgComprobantes_CellClick(object? sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex < 0 || e.RowIndex >= _itemsFiltrados.Count)
            {
                return;
            }

            string colName = dtgComprobantes.Columns[e.ColumnIndex].Name;
            if (colName == "colMensaje" || colName == "colEstado")
            {
                ItemSetPruebaDGII item = _itemsFiltrados[e.RowIndex];
                MostrarDetalleRespuestaDGII(item);
            }
        }

        /// <summary>
        /// Double-click action by column: TrackId with a value runs the TrackId query, state or
        /// response with a message opens the detail, and any other cell opens the test data. The
        /// query and data-set actions read the grid's current row, which the clicked cell has
        /// become.
        /// </summary>
        private void DtgComprobantes_CellDoubleClick(object? sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex < 0 || e.RowIndex >= _itemsFiltrados.Count)
            {
                return;
            }

            ItemSetPruebaDGII item = _itemsFiltrados[e.RowIndex];
            string colName = dtgComprobantes.Columns[e.ColumnIndex].Name;

            // Doble clic en TrackId consulta TrackId
            if (colName == "colTrackId" && !string.IsNullOrWhiteSpace(item.TrackId))
            {
                ConsultarTrackIdSeleccionado();
            }
            // Doble clic en Estado/Mensaje despliega detalle de respuesta
            else if ((colName == "colEstado" || colName == "colMensaje") && !string.IsNullOrWhiteSpace(item.MensajeRespuesta))
            {
                MostrarDetalleRespuestaDGII(item);
            }
            // O despliega el set de datos
            else
            {
                MostrarSetDeDatosSeleccionado();
            }
        }

        /// <summary>
        /// The hand cursor marks the columns that respond to a single click; CellMouseLeave puts
        /// the default cursor back.
        /// </summary>
        private void DtgComprobantes_CellMouseEnter(object? sender, DataGridViewCellEventArgs e)
        {
            if ((e.RowIndex >= 0) && (e.ColumnIndex >= 0 && e.ColumnIndex < dtgComprobantes.Columns.Count))
            {
                string colName = dtgComprobantes.Columns[e.ColumnIndex].Name;
                if (colName == "colBtnEnviar" || colName == "colMensaje" || colName == "colEstado")
                {
                    dtgComprobantes.Cursor = Cursors.Hand;
                }
            }
        }

        private void DtgComprobantes_CellMouseLeave(object? sender, DataGridViewCellEventArgs e)
        {
            dtgComprobantes.Cursor = Cursors.Default;
        }

        /// <summary>
        /// Modal dialog with the full DGII response for the item.
        /// </summary>
        private void MostrarDetalleRespuestaDGII(ItemSetPruebaDGII item)
        {
            if (item == null) return;
            using (FormDetalleRespuestaDGII form = new FormDetalleRespuestaDGII(item))
            {
                form.ShowDialog(this);
            }
        }

        /// <summary>
        /// Opens the data-set viewer for the current row, giving it the service and the selected
        /// company.
        /// </summary>
        private void MostrarSetDeDatosSeleccionado()
        {
            if (!EnsureServicesInitialized())
            {
                MostrarErrorControlado("El servicio de pruebas DGII no está disponible en modo sin conexión.", "Servicio No Disponible");
                return;
            }

            if (dtgComprobantes.CurrentRow == null || dtgComprobantes.CurrentRow.Index < 0)
            {
                objUtil?.MostrarMensajeAdvertencia("Seleccione un comprobante de la lista para ver su set de datos.", "Selección Requerida", "Información del sistema");
                return;
            }

            int index = dtgComprobantes.CurrentRow.Index;
            // An index past the filtered list is ignored without a message.
            if (index >= 0 && index < _itemsFiltrados.Count)
            {
                ItemSetPruebaDGII item = _itemsFiltrados[index];
                using (FormVerSetDatosDGII form = new FormVerSetDatosDGII(item, _setPruebasService!, _empresaIdSeleccionada))
                {
                    form.ShowDialog(this);
                }
            }
        }

        /// <summary>
        /// Sends the current row's item; the guards in EnviarComprobanteIndividualAsync still
        /// apply.
        /// </summary>
        private async void EnviarComprobanteSeleccionado()
        {
            if (dtgComprobantes.CurrentRow == null || dtgComprobantes.CurrentRow.Index < 0)
            {
                objUtil?.MostrarMensajeAdvertencia("Seleccione un comprobante de la lista para enviar.", "Selección Requerida", "Información del sistema");
                return;
            }

            int index = dtgComprobantes.CurrentRow.Index;
            if (index >= 0 && index < _itemsFiltrados.Count)
            {
                ItemSetPruebaDGII item = _itemsFiltrados[index];
                await EnviarComprobanteIndividualAsync(item, index);
            }
        }

        /// <summary>
        /// Picks the first Pendiente item in load order from the full set, ignoring the filters. An
        /// empty or unloaded set also gives the "all processed" message.
        /// </summary>
        private async void EnviarSiguientePendiente()
        {
            ItemSetPruebaDGII? siguiente = _todosLosItems.FirstOrDefault(x => x.EstadoEnvio.Equals("Pendiente", StringComparison.OrdinalIgnoreCase));
            if (siguiente == null)
            {
                objUtil?.MostrarMensajeInformacion("Todos los comprobantes del set de pruebas ya han sido procesados.", "Proceso Completo", "Información del sistema");
                return;
            }

            // If the filters hide the item, idx is -1: the selection is left as it is and the send
            // still goes ahead, with the row repaint skipped.
            int idx = _itemsFiltrados.IndexOf(siguiente);
            if (idx >= 0)
            {
                dtgComprobantes.ClearSelection();
                dtgComprobantes.Rows[idx].Selected = true;
                dtgComprobantes.CurrentCell = dtgComprobantes.Rows[idx].Cells[0];
            }

            await EnviarComprobanteIndividualAsync(siguiente, idx);
        }

        /// <summary>
        /// Guards run in a fixed order: service available, permission, not PROD, no batch running,
        /// item not already being sent. Only after all five pass is the item marked "Enviando...".
        /// The status line after the await reads the item's own state, so it reflects whatever the
        /// service wrote into it.
        /// </summary>
        private async Task EnviarComprobanteIndividualAsync(ItemSetPruebaDGII item, int rowIndex)
        {
            if (item == null)
            {
                return;
            }

            if (!EnsureServicesInitialized())
            {
                MostrarErrorControlado("El servicio de pruebas DGII no está disponible en modo sin conexión.", "Servicio No Disponible");
                return;
            }

            if (!_puedeGestionarCentro)
            {
                objUtil?.MostrarMensajeAdvertencia("Su rol no tiene permiso para emitir comprobantes de Set de Pruebas (ECF_PRUEBAS_GESTIONAR).", "Permiso Requerido", "Información del sistema");
                return;
            }

            if (EsEmpresaEnProduccion())
            {
                objUtil?.MostrarMensajeAdvertencia("El envío de Sets de Pruebas DGII está bloqueado mientras la empresa esté configurada en ambiente PROD.", "Bloqueo Producción", "Información del sistema");
                return;
            }

            if (_estaEnviandoLote)
            {
                objUtil?.MostrarMensajeAdvertencia("Ya existe un proceso de envío masivo en ejecución. Espere a que finalice.", "Envío en Curso", "Información del sistema");
                return;
            }

            if (string.Equals(item.EstadoEnvio, "Enviando...", StringComparison.OrdinalIgnoreCase))
            {
                return;
            }

            try
            {
                // Set before the await so CellFormatting shows the warning color while the request
                // is pending, and so a second click on the same item is refused by the check
                // above.
                item.EstadoEnvio = "Enviando...";
                // rowIndex may be -1 when the item is hidden by the filters; the range check skips
                // the repaint in that case.
                if (rowIndex >= 0 && rowIndex < dtgComprobantes.Rows.Count)
                {
                    dtgComprobantes.InvalidateRow(rowIndex);
                }
                lblEstadoOperacion.Text = $"Enviando [{item.ENCF}] {item.TipoDescripcion} a la DGII...";

                // The service fills the item's state, TrackId and message itself; the await
                // resumes on the UI thread, so the UI code below can run directly.
                ResultadoEnvioItem res = await _setPruebasService!.EnviarItemAsync(item, _empresaIdSeleccionada);

                // Repaints from the changed item and recounts the KPIs before the result is shown.
                RefrescarDatosGrilla();

                if (res.Exito)
                {
                    lblEstadoOperacion.Text = $"Comprobante [{item.ENCF}] procesado exitosamente: {item.EstadoEnvio}.";
                }
                else
                {
                    lblEstadoOperacion.Text = $"Comprobante [{item.ENCF}] rechazado: {res.Mensaje}";
                    // A failed result opens the response detail at once so the DGII message can be
                    // read.
                    MostrarDetalleRespuestaDGII(item);
                }
            }
            catch (Exception ex)
            {
                ERPLogger.LogError(ex, nameof(FormAdminEmpresasSetPruebasDGII) + "." + nameof(EnviarComprobanteIndividualAsync), NombreUsuario, _empresaIdSeleccionada);
                // On an exception the item is marked Error with a fixed message that points to the
                // log, so it shows in the Rechazado/Error filter and KPI.
                item.EstadoEnvio = "Error";
                item.MensajeRespuesta = "Error de comunicación o procesamiento al emitir el comprobante. Consulte la bitácora del sistema.";
                ActualizarKpis();
                if (rowIndex >= 0 && rowIndex < dtgComprobantes.Rows.Count)
                {
                    dtgComprobantes.InvalidateRow(rowIndex);
                }
                MostrarErrorControlado("No se pudo emitir el comprobante " + item.ENCF + ". Verifique la configuración fiscal o la conexión con la DGII.", "Fallo de Emisión");
            }
        }

        /// <summary>
        /// Runs the same guards as a single send, asks for confirmation, then sends every Pendiente
        /// item one after another with a 500 ms cancellable pause between them, updating progress,
        /// KPIs and rows as it goes.
        /// </summary>
        private async void IniciarEnvioSecuencialLote()
        {
            if (!EnsureServicesInitialized())
            {
                MostrarErrorControlado("El servicio de pruebas DGII no está disponible en modo sin conexión.", "Servicio No Disponible");
                return;
            }

            if (!_puedeGestionarCentro)
            {
                objUtil?.MostrarMensajeAdvertencia("Su rol no tiene permiso para ejecutar el envío en lote del Set de Pruebas (ECF_PRUEBAS_GESTIONAR).", "Permiso Requerido", "Información del sistema");
                return;
            }

            if (EsEmpresaEnProduccion())
            {
                objUtil?.MostrarMensajeAdvertencia("El envío de Sets de Pruebas DGII está bloqueado mientras la empresa esté configurada en ambiente PROD.", "Bloqueo Producción", "Información del sistema");
                return;
            }

            if (_todosLosItems == null || !_todosLosItems.Any())
            {
                objUtil?.MostrarMensajeAdvertencia("Cargue un set de pruebas antes de iniciar el envío.", "Datos Requeridos", "Información del sistema");
                return;
            }

            // The list is fixed here, so items that become Pendiente during the run are not added.
            // No sort is done: items go out in the order of _todosLosItems as loaded.
            List<ItemSetPruebaDGII> pendientes = _todosLosItems.Where(x => x.EstadoEnvio.Equals("Pendiente", StringComparison.OrdinalIgnoreCase)).ToList();
            if (!pendientes.Any())
            {
                objUtil?.MostrarMensajeInformacion("Todos los comprobantes del set de pruebas ya han sido enviados.", "Sin Pendientes", "Información del sistema");
                return;
            }

            // The confirmation is skipped only when ModoSilencioso is true; with objUtil null the
            // comparison is not true, so the dialog is shown.
            if (objUtil?.ModoSilencioso != true)
            {
                DialogResult conf = MessageBox.Show(
                    $"Se iniciará el envío secuencial de {pendientes.Count} comprobante(s) pendiente(s) de la hoja ECF respetando el orden obligatorio:\n" +
                    "  1. Primero: Facturas Primarias (31, 32, 41-47)\n" +
                    "  2. Segundo: Modificatorios (33, 34)\n\n" +
                    "¿Desea continuar con la transmisión automática?",
                    "Confirmación de Envío en Lote",
                    MessageBoxButtons.YesNo,
                    MessageBoxIcon.Question);

                if (conf != DialogResult.Yes)
                {
                    return;
                }
            }

            // The flag is set before the controls are disabled so AplicarPermisosCentro calls
            // during the run cannot re-enable the send buttons.
            _ctsEnvioLote = new CancellationTokenSource();
            _estaEnviandoLote = true;
            HabilitarControles(false);
            btnDetenerEnvio.Enabled = true;

            int totalPendientes = pendientes.Count;
            int procesados = 0;

            // Maximum is the number of pending items, so each processed item advances the bar by
            // one step.
            prgProgreso.Minimum = 0;
            prgProgreso.Maximum = totalPendientes;
            prgProgreso.Value = 0;

            try
            {
                foreach (ItemSetPruebaDGII item in pendientes)
                {
                    // A cancel seen here stops before the next send and keeps the "cancelled by
                    // the user" text.
                    if (_ctsEnvioLote.Token.IsCancellationRequested)
                    {
                        lblEstadoOperacion.Text = "Envío en lote cancelado por el usuario.";
                        break;
                    }

                    // Looked up on every pass because the filters can change during the run; -1
                    // means the item is not visible and its row is not repainted.
                    int rowIdx = _itemsFiltrados.IndexOf(item);
                    item.EstadoEnvio = "Enviando...";
                    if (rowIdx >= 0)
                    {
                        dtgComprobantes.InvalidateRow(rowIdx);
                    }
                    lblEstadoOperacion.Text = $"Enviando ({procesados + 1}/{totalPendientes}): [{item.ENCF}] {item.TipoDescripcion}...";

                    // The returned result is ignored. A rejection shows only through the state the
                    // item holds afterwards. An exception marks the item "Error" and the run goes
                    // on with the next one.
                    try
                    {
                        await _setPruebasService!.EnviarItemAsync(item, _empresaIdSeleccionada);
                    }
                    catch (Exception exItem)
                    {
                        ERPLogger.LogError(exItem, nameof(FormAdminEmpresasSetPruebasDGII) + "." + nameof(IniciarEnvioSecuencialLote), NombreUsuario, _empresaIdSeleccionada);
                        item.EstadoEnvio = "Error";
                        item.MensajeRespuesta = "Error de comunicación o procesamiento al emitir el comprobante. Consulte la bitácora del sistema.";
                    }

                    // Counts every attempt, whether it succeeded, was rejected or threw. Math.Min
                    // keeps Value within Maximum.
                    procesados++;
                    prgProgreso.Value = Math.Min(procesados, totalPendientes);

                    ActualizarKpis();
                    if (rowIdx >= 0)
                    {
                        dtgComprobantes.InvalidateRow(rowIdx);
                    }

                    // A cancel while waiting, or a cancel made during the send before it, makes
                    // this await throw TaskCanceledException, which ends the loop in the catch
                    // below. The send already in progress is not interrupted, because the token is
                    // not passed to it.
                    await Task.Delay(500, _ctsEnvioLote.Token);
                }

                // Either way of cancelling skips the completion message.
                if (!_ctsEnvioLote.Token.IsCancellationRequested)
                {
                    lblEstadoOperacion.Text = $"Envío en lote completado. {procesados} comprobantes transmitidos.";
                    objUtil?.MostrarMensajeInformacion($"Proceso de envío finalizado con éxito.\nSe procesaron {procesados} comprobantes.", "Proceso Finalizado", "Información del sistema");
                }
            }
            catch (TaskCanceledException)
            {
                // Reached when the cancellation comes through the pause; items already sent keep
                // their new states.
                lblEstadoOperacion.Text = "Envío en lote interrumpido.";
            }
            catch (Exception ex)
            {
                ERPLogger.LogError(ex, nameof(FormAdminEmpresasSetPruebasDGII) + "." + nameof(IniciarEnvioSecuencialLote), NombreUsuario, _empresaIdSeleccionada);
                MostrarErrorControlado("Se produjo un error durante el envío en lote del Set de Pruebas. Consulte la bitácora del sistema.", "Fallo en Lote");
            }
            finally
            {
                // Always runs: clears the batch flag, turns Stop off and re-enables the controls
                // with the permission and PROD rules, then recounts and repaints everything,
                // including rows skipped while hidden.
                _estaEnviandoLote = false;
                btnDetenerEnvio.Enabled = false;
                HabilitarControles(true);
                ActualizarKpis();
                dtgComprobantes.Invalidate();
            }
        }

        /// <summary>
        /// Only requests cancellation; the running batch notices it at the next loop check or
        /// during its pause. A second click is ignored once cancellation was requested.
        /// </summary>
        private void DetenerEnvioSecuencial()
        {
            if (_ctsEnvioLote != null && !_ctsEnvioLote.IsCancellationRequested)
            {
                _ctsEnvioLote.Cancel();
                lblEstadoOperacion.Text = "Deteniendo envío...";
            }
        }

        /// <summary>
        /// Turns the toolbar on or off as a whole. When on, the three send buttons still need
        /// permission and a non-PROD company; the company combo stays locked when embedded; Stop
        /// and Close are not touched here.
        /// </summary>
        private void HabilitarControles(bool habilitar)
        {
            // Example: habilitar true, permission granted and environment CERT enables the send
            // buttons; any of these false keeps them disabled.
            bool permitirEscritura = habilitar && _puedeGestionarCentro && !EsEmpresaEnProduccion();

            btnExaminar.Enabled = habilitar;
            btnCargarExcel.Enabled = habilitar;
            cboEmpresas.Enabled = habilitar && !_modoEmbebido;
            btnEnviarSeleccionado.Enabled = permitirEscritura;
            btnVerSetDatos.Enabled = habilitar;
            btnEnviarSiguiente.Enabled = permitirEscritura;
            btnEnviarSecuencia.Enabled = permitirEscritura;
            btnConsultarTrackId.Enabled = habilitar;
            btnExportarXml.Enabled = habilitar;
            btnExportarResultados.Enabled = habilitar;
        }

        /// <summary>
        /// Queries DGII for the current row's TrackId through the service, which updates the item;
        /// the grid is refreshed before the result is shown.
        /// </summary>
        private async void ConsultarTrackIdSeleccionado()
        {
            if (!EnsureServicesInitialized())
            {
                MostrarErrorControlado("El servicio de pruebas DGII no está disponible en modo sin conexión.", "Servicio No Disponible");
                return;
            }

            if (dtgComprobantes.CurrentRow == null || dtgComprobantes.CurrentRow.Index < 0)
            {
                objUtil?.MostrarMensajeAdvertencia("Seleccione un comprobante de la lista para consultar su TrackId.", "Selección Requerida", "Información del sistema");
                return;
            }

            // The current row index is used directly as an index into _itemsFiltrados.
            int index = dtgComprobantes.CurrentRow.Index;
            ItemSetPruebaDGII item = _itemsFiltrados[index];

            if (string.IsNullOrWhiteSpace(item.TrackId))
            {
                objUtil?.MostrarMensajeAdvertencia("El comprobante [" + item.ENCF + "] no posee un TrackId registrado para consultar.", "Sin TrackId", "Información del sistema");
                return;
            }

            try
            {
                Cursor = Cursors.WaitCursor;
                lblEstadoOperacion.Text = "Consultando estado de TrackId " + item.TrackId + " ante la DGII...";

                // The await resumes on the UI thread, so the grid can be refreshed right after.
                ResultadoEnvioItem resultado = await _setPruebasService!.ConsultarTrackIdAsync(item, _empresaIdSeleccionada);

                RefrescarDatosGrilla();

                lblEstadoOperacion.Text = $"Consulta completada para [{item.ENCF}]: {item.EstadoEnvio}";

                // Only a state exactly equal to Rechazado or Error opens the detail window; any
                // other state, including one that only starts with Rechazado, is shown in an
                // information message with the service's detail text.
                if (item.EstadoEnvio.Equals("Rechazado", StringComparison.OrdinalIgnoreCase) || item.EstadoEnvio.Equals("Error", StringComparison.OrdinalIgnoreCase))
                {
                    MostrarDetalleRespuestaDGII(item);
                }
                else
                {
                    objUtil?.MostrarMensajeInformacion($"Resultado DGII para [{item.ENCF}]:\nEstado: {item.EstadoEnvio}\nDetalle: {resultado.Mensaje}", "Consulta DGII", "Información del sistema");
                }
            }
            catch (Exception ex)
            {
                ERPLogger.LogError(ex, nameof(FormAdminEmpresasSetPruebasDGII) + "." + nameof(ConsultarTrackIdSeleccionado), NombreUsuario, _empresaIdSeleccionada);
                MostrarErrorControlado("No se pudo consultar el estado del TrackId ante la DGII. Verifique su conexión.", "Error");
            }
            finally
            {
                Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// Has the service build and write the XML of the current row's item to a file the user
        /// chooses.
        /// </summary>
        private void ExportarXmlComprobanteSeleccionado()
        {
            if (!EnsureServicesInitialized())
            {
                MostrarErrorControlado("El servicio de pruebas DGII no está disponible en modo sin conexión.", "Servicio No Disponible");
                return;
            }

            if (dtgComprobantes.CurrentRow == null || dtgComprobantes.CurrentRow.Index < 0)
            {
                objUtil?.MostrarMensajeAdvertencia("Seleccione un comprobante para exportar su XML.", "Selección Requerida", "Información del sistema");
                return;
            }

            int index = dtgComprobantes.CurrentRow.Index;
            ItemSetPruebaDGII item = _itemsFiltrados[index];

            using (SaveFileDialog dlg = new SaveFileDialog())
            {
                dlg.Title = "Exportar XML Comprobante " + item.ENCF;
                dlg.Filter = "Archivo XML (*.xml)|*.xml";
                // Suggested file name is the e-NCF plus .xml.
                dlg.FileName = item.ENCF + ".xml";

                if (dlg.ShowDialog(this) == DialogResult.OK)
                {
                    try
                    {
                        // The service generates and writes the file for the selected company's
                        // configuration; any failure is logged and reported without leaving this
                        // dialog flow.
                        _setPruebasService!.ExportarXml(item, _empresaIdSeleccionada, dlg.FileName);
                        objUtil?.MostrarMensajeInformacion("Archivo XML generado y guardado exitosamente en:\n" + dlg.FileName, "Exportación Exitosa", "Información del sistema");
                    }
                    catch (Exception ex)
                    {
                        ERPLogger.LogError(ex, nameof(FormAdminEmpresasSetPruebasDGII) + "." + nameof(ExportarXmlComprobanteSeleccionado), NombreUsuario, _empresaIdSeleccionada);
                        MostrarErrorControlado("No se pudo generar o guardar el archivo XML. Verifique la configuración fiscal y los permisos de escritura.", "Error");
                    }
                }
            }
        }

        /// <summary>
        /// Exports only what the grid currently shows (the filtered list) to a new workbook with
        /// one sheet.
        /// </summary>
        private void ExportarResultadosExcel()
        {
            if (_itemsFiltrados == null || !_itemsFiltrados.Any())
            {
                objUtil?.MostrarMensajeAdvertencia("No hay datos en la lista para exportar.", "Sin Datos", "Información del sistema");
                return;
            }

            using (SaveFileDialog dlg = new SaveFileDialog())
            {
                dlg.Title = "Guardar Reporte de Resultados del Set de Pruebas";
                dlg.Filter = "Archivo de Excel (*.xlsx)|*.xlsx";
                // Timestamped default name. Example: an export at 14:05:09 on some day gets
                // "Resultados_SetPruebas_DGII_<yyyyMMdd>_140509.xlsx".
                dlg.FileName = $"Resultados_SetPruebas_DGII_{DateTime.Now:yyyyMMdd_HHmmss}.xlsx";

                if (dlg.ShowDialog(this) == DialogResult.OK)
                {
                    try
                    {
                        using (XLWorkbook workbook = new XLWorkbook())
                        {
                            IXLWorksheet worksheet = workbook.Worksheets.Add("Resultados");

                            // Encabezados
                            worksheet.Cell(1, 1).Value = "#";
                            worksheet.Cell(1, 2).Value = "Etapa / Grupo";
                            worksheet.Cell(1, 3).Value = "Tipo";
                            worksheet.Cell(1, 4).Value = "Descripción";
                            worksheet.Cell(1, 5).Value = "e-NCF";
                            worksheet.Cell(1, 6).Value = "Caso Prueba";
                            worksheet.Cell(1, 7).Value = "Monto Total";
                            worksheet.Cell(1, 8).Value = "RNC Receptor";
                            worksheet.Cell(1, 9).Value = "NCF Modificado";
                            worksheet.Cell(1, 10).Value = "Estado DGII";
                            worksheet.Cell(1, 11).Value = "TrackId";
                            worksheet.Cell(1, 12).Value = "Código Seguridad";
                            worksheet.Cell(1, 13).Value = "Respuesta DGII";

                            // Row 1 holds the 13 headers, so data starts at row 2; with two items
                            // they fill rows 2 and 3. Case and security code are exported even
                            // though the grid has no separate column for them.
                            int fila = 2;
                            foreach (ItemSetPruebaDGII i in _itemsFiltrados)
                            {
                                worksheet.Cell(fila, 1).Value = i.Numero;
                                worksheet.Cell(fila, 2).Value = i.GrupoEtapa;
                                worksheet.Cell(fila, 3).Value = i.TipoeCF;
                                worksheet.Cell(fila, 4).Value = i.TipoDescripcion;
                                worksheet.Cell(fila, 5).Value = i.ENCF;
                                worksheet.Cell(fila, 6).Value = i.CasoPrueba;
                                worksheet.Cell(fila, 7).Value = i.MontoTotal;
                                worksheet.Cell(fila, 8).Value = i.RNCComprador;
                                worksheet.Cell(fila, 9).Value = i.NCFModificado;
                                worksheet.Cell(fila, 10).Value = i.EstadoEnvio;
                                worksheet.Cell(fila, 11).Value = i.TrackId;
                                worksheet.Cell(fila, 12).Value = i.CodigoSeguridad;
                                worksheet.Cell(fila, 13).Value = i.MensajeRespuesta;
                                fila++;
                            }

                            // Column widths are adjusted after all rows are written so they fit
                            // the longest values.
                            worksheet.Columns().AdjustToContents();
                            workbook.SaveAs(dlg.FileName);
                        }
                        objUtil?.MostrarMensajeInformacion("Reporte exportado exitosamente a:\n" + dlg.FileName, "Exportación Completada", "Información del sistema");
                    }
                    catch (Exception ex)
                    {
                        ERPLogger.LogError(ex, nameof(FormAdminEmpresasSetPruebasDGII) + "." + nameof(ExportarResultadosExcel), NombreUsuario, _empresaIdSeleccionada);
                        MostrarErrorControlado("No se pudo exportar el reporte a Excel. Verifique que la ruta de destino sea accesible.", "Error");
                    }
                }
            }
        }

        /// <summary>
        /// Re-applies every color chosen at build time, because the color tokens may hold new
        /// values after a theme switch; nothing is done once the form is disposing.
        /// </summary>
        protected override void ApplyThemeStyles()
        {
            base.ApplyThemeStyles();

            if (IsDisposed || Disposing)
            {
                return;
            }

            BackColor = ColorTokens.Background;

            if (tabModuloSetPruebas != null)
            {
                tabModuloSetPruebas.BackColor = ColorTokens.Background;
            }
            if (tabEmisionEcf != null)
            {
                tabEmisionEcf.BackColor = ColorTokens.Background;
            }
            if (tabAprobacionComercial != null)
            {
                tabAprobacionComercial.BackColor = ColorTokens.Background;
            }
            if (pnlEcfContainer != null)
            {
                pnlEcfContainer.BackColor = ColorTokens.Background;
            }
            if (layoutSuperior != null)
            {
                layoutSuperior.BackColor = ColorTokens.SurfaceSecondary;
            }

            if (pnlHeader != null)
            {
                pnlHeader.BackColor = ColorTokens.Primary;
                var headerForeColor = ThemeManager.EnsureContrast(ColorTokens.TextOnPrimary, ColorTokens.Primary, 4.5);
                foreach (Control c in pnlHeader.Controls)
                {
                    if (c is Label lbl)
                    {
                        lbl.ForeColor = headerForeColor;
                    }
                }
            }

            if (pnlConfiguracion != null)
            {
                pnlConfiguracion.BackColor = ColorTokens.Surface;
            }
            if (pnlMetricas != null)
            {
                pnlMetricas.BackColor = ColorTokens.SurfaceSecondary;
            }
            if (pnlFiltros != null)
            {
                pnlFiltros.BackColor = ColorTokens.Surface;
            }
            if (pnlAcciones != null)
            {
                pnlAcciones.BackColor = ColorTokens.Surface;
            }

            // KPI colors come from each card's stored resolver, so the accent stripe and value
            // follow the current theme.
            foreach (MetricCardInfo info in _kpiCards)
            {
                Color accentColor = info.ColorResolver();
                if (info.Card != null)
                {
                    info.Card.BackColor = ColorTokens.Surface;
                    info.Card.Invalidate();
                }
                if (info.Accent != null)
                {
                    info.Accent.BackColor = accentColor;
                }
                if (info.Titulo != null)
                {
                    info.Titulo.ForeColor = ThemeManager.EnsureContrast(ColorTokens.TextSecondary, ColorTokens.Surface, 4.5);
                }
                if (info.Valor != null)
                {
                    info.Valor.ForeColor = ThemeManager.EnsureContrast(accentColor, ColorTokens.Surface, 4.5);
                }
            }

            var labelForeColor = ThemeManager.EnsureContrast(ColorTokens.TextSecondary, ColorTokens.Surface, 4.5);
            if (lblEmpresaConfig != null) lblEmpresaConfig.ForeColor = labelForeColor;
            if (lblArchivoConfig != null) lblArchivoConfig.ForeColor = labelForeColor;
            if (lblAmbTitulo != null) lblAmbTitulo.ForeColor = labelForeColor;
            if (lblUrlTitulo != null) lblUrlTitulo.ForeColor = labelForeColor;

            if (lblAmbienteFiscal != null)
            {
                // The environment color is chosen from the label text, since no company variable
                // is read here: any text containing PROD gets the success color, as in
                // ActualizarInfoAmbiente.
                Color statusColor = !string.IsNullOrEmpty(lblAmbienteFiscal.Text) && lblAmbienteFiscal.Text.IndexOf("PROD", StringComparison.OrdinalIgnoreCase) >= 0
                    ? ColorTokens.Success
                    : ColorTokens.Accent;
                lblAmbienteFiscal.ForeColor = ThemeManager.EnsureContrast(statusColor, ColorTokens.Surface, 4.5);
            }

            if (lblUrlFiscal != null)
            {
                lblUrlFiscal.ForeColor = ThemeManager.EnsureContrast(ColorTokens.TextSecondary, ColorTokens.Surface, 4.5);
            }

            var filterLabelForeColor = ThemeManager.EnsureContrast(ColorTokens.TextPrimary, ColorTokens.Surface, 4.5);
            if (lblFiltroGrupo != null) lblFiltroGrupo.ForeColor = filterLabelForeColor;
            if (lblFiltroEstado != null) lblFiltroEstado.ForeColor = filterLabelForeColor;
            if (lblBuscar != null) lblBuscar.ForeColor = filterLabelForeColor;

            if (lblEstadoOperacion != null)
            {
                lblEstadoOperacion.ForeColor = ThemeManager.EnsureContrast(ColorTokens.TextSecondary, ColorTokens.Surface, 4.5);
            }

            cboEmpresas?.ApplyTheme();
            txtRutaArchivo?.ApplyTheme();
            cboFiltroGrupo?.ApplyTheme();
            cboFiltroEstado?.ApplyTheme();
            txtBusqueda?.ApplyTheme();

            // Every toolbar button is themed, including those that may be hidden or disabled.
            VelreFenButton?[] btnsList = { btnExaminar, btnCargarExcel, btnEnviarSeleccionado, btnVerSetDatos, btnEnviarSiguiente, btnEnviarSecuencia, btnDetenerEnvio, btnConsultarTrackId, btnExportarXml, btnExportarResultados, btnCerrar };
            foreach (VelreFenButton? btn in btnsList)
            {
                btn?.ApplyTheme();
            }

            if (dtgComprobantes != null)
            {
                dtgComprobantes.BackgroundColor = ColorTokens.Surface;
                DataGridViewExtensions.HabilitarDobleBufer(dtgComprobantes);
                DataGridViewExtensions.ApplyStandardTheme(dtgComprobantes);
                // Only the e-NCF column has a color of its own, so it is the only column style
                // re-set after the standard grid theme.
                if (dtgComprobantes.Columns.Contains("colENCF"))
                {
                    dtgComprobantes.Columns["colENCF"].DefaultCellStyle.ForeColor = ThemeManager.EnsureContrast(ColorTokens.Primary, ColorTokens.GridRow, 4.5);
                }
            }

            // The approval tab is themed together with this form.
            ucAprobacionComercial?.ApplyThemeStyles();
        }

        /// <summary>
        /// References to one KPI card's parts plus its color resolver, kept so ApplyThemeStyles can
        /// recolor it.
        /// </summary>
        private sealed class MetricCardInfo
        {
            public Panel? Card;
            public Panel? Accent;
            public Label? Titulo;
            public Label? Valor;
            public Func<Color> ColorResolver;
        }

        /// <summary>
        /// Releases the tooltip and the batch cancellation source along with the form.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                _toolTip?.Dispose();
                _toolTip = null;

                _ctsEnvioLote?.Dispose();
                _ctsEnvioLote = null;
            }
            base.Dispose(disposing);
        }
    }
}
