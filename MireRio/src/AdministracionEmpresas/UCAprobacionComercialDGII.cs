/*
 * Hosts a WinForms screen that loads a commercial-approval (ACECF) set from an Excel workbook,
 * shows it in a filterable grid with KPI cards, and sends each record one at a time, on demand or
 * as a cancellable sequential batch. Everything flows from `_todosLosItems`: loading replaces it,
 * the filters project it into `_itemsFiltrados`, and the grid rows are rebuilt from that
 * projection in the same order. Row indices are therefore shared between the grid and
 * `_itemsFiltrados`. Sending mutates the items' send state in place, then patches the matching row
 * and recomputes the KPIs. Service access is created lazily and is refused whenever the control or
 * its host form is in offline mode.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using DralaZo.Enums;
using DralaZo.Temas;
using DralaZo.Forms;
using DralaZo.Controles;
using VelreFenDAL;
using VelreFenDAL.Logging;
using DralaZo.Servicios.Fiscal;
using DralaZo.Utilidades;

namespace MireRio.AdministracionEmpresas;

public class UCAprobacionComercialDGII : UserControl, IThemeable
{
    /// <summary>
    /// Created lazily by EnsureServicesInitialized on the first online action; it stays null in
    /// offline mode and while no action has needed it.
    /// </summary>
    private DataDB _db = null!;
    /// <summary>
    /// Built from `_db` on first use. Every send, load, payload and export path reaches it only
    /// after EnsureServicesInitialized has returned true, which is why those calls use the
    /// null-forgiving operator.
    /// </summary>
    private SetPruebasAprobacionComercialService? _aprobacionService;
    private readonly ERPUtils _objUtil;
    private bool _modoOffline;

    private int _empresaId;
    /// <summary>
    /// Setting the company id refreshes the buyer RNC label straight away. Before the UI is built
    /// that refresh returns early, so assigning during construction is harmless.
    /// </summary>
    public int EmpresaId
    {
        get => _empresaId;
        set
        {
            _empresaId = value;
            ActualizarInfoEmpresa();
        }
    }

    /// <summary>
    /// Master list of every row read from the workbook. KPIs, "send next" and batch sending all
    /// work on this list, so records hidden by filters are still counted and sent.
    /// </summary>
    private List<ItemAprobacionComercialDGII> _todosLosItems = new();
    /// <summary>
    /// Filtered projection of the master list, in grid row order. The grid's row N is always
    /// `_itemsFiltrados[N]` until the next filter or load, and formatting, payload viewing and
    /// single sends all index it that way.
    /// </summary>
    private List<ItemAprobacionComercialDGII> _itemsFiltrados = new();

    /// <summary>
    /// Recreated at the start of each batch. Cancelling it stops the loop before the next item, or
    /// interrupts the 500 ms pause between items.
    /// </summary>
    private CancellationTokenSource? _ctsEnvioLote;
    /// <summary>
    /// True only while a batch loop runs. Single sends check it so they cannot overlap a batch.
    /// </summary>
    private bool _estaEnviandoLote;

    #region Controles UI

    private TableLayoutPanel layoutSuperior = null!;
    private Panel pnlConfiguracion = null!;
    private Label lblArchivoConfig = null!;
    private Label lblInfoApi = null!;
    private VelreFenTextBox txtRutaArchivo = null!;
    private VelreFenButton btnExaminar = null!;
    private VelreFenButton btnCargarExcel = null!;
    private Label lblRncCompradorInfo = null!;
    private Label lblEndpointInfo = null!;

    private Panel pnlMetricas = null!;
    private Label lblKpiTotal = null!;
    private Label lblKpiAceptados = null!;
    private Label lblKpiRechazados = null!;
    private Label lblKpiTransmitidosOk = null!;
    private Label lblKpiPendientes = null!;
    private Label lblKpiErrores = null!;
    /// <summary>
    /// One entry per KPI card, kept so a theme change can repaint each card from its stored colour
    /// resolver.
    /// </summary>
    private readonly List<MetricCardInfo> _kpiCards = new();

    private Panel pnlFiltros = null!;
    private Label lblFiltroDec = null!;
    private Label lblFiltroEst = null!;
    private Label lblBuscar = null!;
    private VelreFenCombobox cboFiltroDecision = null!;
    private VelreFenCombobox cboFiltroEstado = null!;
    private VelreFenTextBox txtBusqueda = null!;

    private DataGridView dtgAprobaciones = null!;

    private Panel pnlAcciones = null!;
    private VelreFenButton btnEnviarSeleccionado = null!;
    private VelreFenButton btnVerPayload = null!;
    private VelreFenButton btnEnviarSiguiente = null!;
    private VelreFenButton btnEnviarLote = null!;
    private VelreFenButton btnDetenerEnvio = null!;
    private VelreFenButton btnExportarResultados = null!;
    private VelreFenProgressBar prgProgreso = null!;
    private Label lblEstadoOperacion = null!;

    private ToolTip _toolTip = null!;

    #endregion

    /// <summary>
    /// A non-positive initial company id falls back to 1. This means the `_empresaId &lt;= 0`
    /// branch in EnsureServicesInitialized only fires if the property is later set to zero or
    /// below. The UI is built here, but database work waits for Load.
    /// </summary>
    public UCAprobacionComercialDGII(int empresaIdInicial = 0, bool modoOffline = false)
    {
        _modoOffline = modoOffline;
        _objUtil = new ERPUtils { ModoSilencioso = modoOffline };
        _empresaId = empresaIdInicial > 0 ? empresaIdInicial : 1;

        InitializeCustomComponents();
        Load += UCAprobacionComercialDGII_Load;
    }

    /// <summary>
    /// Keeps the silent flag of the message helper in step with offline mode, so dialogs are
    /// suppressed whenever the control runs offline.
    /// </summary>
    public void EstablecerModoOffline(bool offline)
    {
        _modoOffline = offline;
        if (_objUtil != null)
        {
            _objUtil.ModoSilencioso = offline;
        }
    }

    /// <summary>
    /// Modo offline efectivo: explícito, o desde el formulario host.
    /// </summary>
    private bool EsModoOfflineEfectivo()
    {
        // Offline is true if set explicitly, or if the host form is an ERPFromSuperBase flagged
        // for offline audit or for skipping data loading in Load. Any other host, or no form yet,
        // counts as online.
        if (_modoOffline)
            return true;
        if (FindForm() is ERPFromSuperBase f && (f.ModoAuditoriaOffline || f.OmitirCargaDatosEnLoad))
            return true;
        return false;
    }

    /// <summary>
    /// Lazy, idempotent set-up of the database handle and the approval service. It returns false
    /// without touching anything when offline, so callers show a message and stop. Once both
    /// objects exist, later calls only re-check the company id.
    /// </summary>
    private bool EnsureServicesInitialized()
    {
        if (EsModoOfflineEfectivo()) return false;

        if (_db == null)
        {
            _db = DataDB.GetInstance("");
        }
        if (_aprobacionService == null && _db != null)
        {
            _aprobacionService = new SetPruebasAprobacionComercialService(_db);
        }
        
        // Adopts the database's current company only when no positive id is held. An explicit id
        // always wins.
        if (_empresaId <= 0 && _db != null)
        {
            _empresaId = _db.EMPRESA_ID;
        }

        return _aprobacionService != null;
    }

    private void UCAprobacionComercialDGII_Load(object? sender, EventArgs e)
    {
        // Offline hosts never reach EnsureServicesInitialized here, so no database handle is
        // opened. The label then shows only the company code.
        if (EsModoOfflineEfectivo())
        {
            EstablecerModoOffline(true);
            ActualizarInfoEmpresa();
            return;
        }

        EnsureServicesInitialized();
        ActualizarInfoEmpresa();
    }

    private void MostrarErrorControlado(string mensaje, string titulo)
    {
        // The message is shown only when the helper is not silent and the control is online. In
        // offline or silent runs errors are swallowed here, though callers still log them.
        if (_objUtil != null && !_objUtil.ModoSilencioso && !EsModoOfflineEfectivo())
        {
            _objUtil.MostrarMensajeError(mensaje, titulo, "¡Error!", "MostrarErrorControlado", 152);
        }
    }

    #region Inicialización de Controles

    /// <summary>
    /// Builds all panels first and then docks them. The z-order steps below decide which docked
    /// control claims its edge first.
    /// </summary>
    private void InitializeCustomComponents()
    {
        Dock = DockStyle.Fill;
        BackColor = ColorTokens.Background;
        Font = TypographyTokens.Body;

        _toolTip = new ToolTip
        {
            AutoPopDelay = 9000,
            InitialDelay = 400,
            ReshowDelay = 200,
            ShowAlways = true
        };

        ConstruirPanelConfiguracion();
        ConstruirPanelMetricas();
        ConstruirPanelFiltros();
        ConstruirGrillaAprobaciones();
        ConstruirPanelAcciones();

        // The fixed height of 244 equals the three absolute rows (88 + 98 + 58): configuration,
        // metrics and filters.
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
        layoutSuperior.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
        layoutSuperior.RowStyles.Add(new RowStyle(SizeType.Absolute, 88F));
        layoutSuperior.RowStyles.Add(new RowStyle(SizeType.Absolute, 98F));
        layoutSuperior.RowStyles.Add(new RowStyle(SizeType.Absolute, 58F));

        layoutSuperior.Controls.Add(pnlConfiguracion, 0, 0);
        layoutSuperior.Controls.Add(pnlMetricas, 0, 1);
        layoutSuperior.Controls.Add(pnlFiltros, 0, 2);

        Controls.Add(dtgAprobaciones);
        Controls.Add(layoutSuperior);
        Controls.Add(pnlAcciones);

        // WinForms docks controls from the back of the z-order forward. Sending the top and bottom
        // panels back lets them claim their edges first, and bringing the Fill grid to the front
        // makes it take only the space left between them.
        layoutSuperior.SendToBack();
        pnlAcciones.SendToBack();
        dtgAprobaciones.BringToFront();

        // Prefills the path box with a fixed workbook location only when that file exists. Nothing
        // is loaded until the user presses the load button.
        string fixedPath = @"j:\VELTEVELREPO\VelreFenERP\DGIIDocs\100000000-19102026193738.xlsx";
        if (File.Exists(fixedPath))
        {
            txtRutaArchivo.Text = fixedPath;
        }
    }

    private void ConstruirPanelConfiguracion()
    {
        pnlConfiguracion = new Panel
        {
            Dock = DockStyle.Fill,
            BackColor = ColorTokens.Surface,
            Padding = new Padding(15, 6, 15, 6)
        };

        // Row 0 holds captions and row 1 the inputs. The path box takes the stretchable column,
        // and the three fixed columns hold the browse button, the load button and the company info
        // panel.
        var tableConfig = new TableLayoutPanel
        {
            Dock = DockStyle.Fill,
            ColumnCount = 4,
            RowCount = 2
        };
        tableConfig.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
        tableConfig.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 105F));
        tableConfig.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 165F));
        tableConfig.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 340F));

        tableConfig.RowStyles.Add(new RowStyle(SizeType.Absolute, 22F));
        tableConfig.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));

        lblArchivoConfig = new Label
        {
            Text = "ARCHIVO APROBACIÓN COMERCIAL (.xlsx):",
            Font = TypographyTokens.CaptionStrong,
            ForeColor = ThemeManager.EnsureContrast(ColorTokens.TextSecondary, ColorTokens.Surface),
            Dock = DockStyle.Fill,
            TextAlign = ContentAlignment.BottomLeft,
            AutoEllipsis = true
        };

        lblInfoApi = new Label
        {
            Text = "SERVICIO FISCAL CONECTADO:",
            Font = TypographyTokens.CaptionStrong,
            ForeColor = ThemeManager.EnsureContrast(ColorTokens.TextSecondary, ColorTokens.Surface),
            Dock = DockStyle.Fill,
            TextAlign = ContentAlignment.BottomLeft,
            AutoEllipsis = true
        };

        txtRutaArchivo = new VelreFenTextBox { Dock = DockStyle.Fill, ReadOnly = true };
        // The path box is read-only and may be too narrow for a long path, so the tooltip mirrors
        // whatever path is set.
        txtRutaArchivo.TextChanged += (s, e) => _toolTip.SetToolTip(txtRutaArchivo, txtRutaArchivo.Text);

        btnExaminar = new VelreFenButton
        {
            Text = "Examinar...",
            Dock = DockStyle.Fill,
            TipoBoton = TbTipoBoton.Cancelar,
            EstiloBoton = VelreFenButtonStyle.Secondary,
            Font = TypographyTokens.Button,
            Cursor = Cursors.Hand
        };
        btnExaminar.Click += (s, e) => ExaminarArchivoExcel();

        btnCargarExcel = new VelreFenButton
        {
            Text = "Cargar Set ACECF",
            Dock = DockStyle.Fill,
            TipoBoton = TbTipoBoton.Analizar,
            EstiloBoton = VelreFenButtonStyle.Primary,
            Font = TypographyTokens.Button,
            Cursor = Cursors.Hand
        };
        btnCargarExcel.Click += (s, e) => CargarExcelAprobacion();

        var pnlInfoEmpresa = new Panel
        {
            Dock = DockStyle.Fill,
            BackColor = Color.Transparent,
            Margin = new Padding(6, 0, 0, 0),
            Padding = new Padding(0)
        };

        lblRncCompradorInfo = new Label
        {
            Text = "RNC Comprador: --",
            Font = TypographyTokens.BodyStrong,
            ForeColor = ThemeManager.EnsureContrast(ColorTokens.TextPrimary, ColorTokens.Surface),
            Dock = DockStyle.Top,
            Height = 22,
            AutoSize = false,
            AutoEllipsis = true,
            TextAlign = ContentAlignment.MiddleLeft
        };

        lblEndpointInfo = new Label
        {
            Text = "Endpoint: POST /Cert/api/AprobacionComercial/Emitir",
            Font = TypographyTokens.Caption,
            ForeColor = ThemeManager.EnsureContrast(ColorTokens.Info, ColorTokens.Surface),
            Dock = DockStyle.Top,
            Height = 20,
            AutoSize = false,
            AutoEllipsis = true,
            TextAlign = ContentAlignment.MiddleLeft
        };
        _toolTip.SetToolTip(lblEndpointInfo, lblEndpointInfo.Text);

        // Both labels dock to the top. The label added last sits furthest back and docks first, so
        // the buyer RNC line appears above the endpoint line.
        pnlInfoEmpresa.Controls.Add(lblEndpointInfo);
        pnlInfoEmpresa.Controls.Add(lblRncCompradorInfo);

        tableConfig.Controls.Add(lblArchivoConfig, 0, 0);
        tableConfig.SetColumnSpan(lblArchivoConfig, 3);
        tableConfig.Controls.Add(lblInfoApi, 3, 0);
        tableConfig.Controls.Add(txtRutaArchivo, 0, 1);
        tableConfig.Controls.Add(btnExaminar, 1, 1);
        tableConfig.Controls.Add(btnCargarExcel, 2, 1);
        tableConfig.Controls.Add(pnlInfoEmpresa, 3, 1);

        pnlConfiguracion.Controls.Add(tableConfig);
    }

    private void ConstruirPanelMetricas()
    {
        pnlMetricas = new Panel
        {
            Dock = DockStyle.Fill,
            BackColor = ColorTokens.SurfaceSecondary,
            Padding = new Padding(12, 6, 12, 6)
        };

        var tableMetrics = new TableLayoutPanel
        {
            Dock = DockStyle.Fill,
            ColumnCount = 6,
            RowCount = 1
        };

        // Six equal columns of about 16.67 % each, one per KPI card, created in the same order as
        // the calls below.
        for (int i = 0; i < 6; i++)
        {
            tableMetrics.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 16.666666F));
        }
        tableMetrics.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));

        // Clearing first keeps `_kpiCards` to exactly the six cards built here if this method ever
        // runs again.
        _kpiCards.Clear();
        lblKpiTotal = CrearTarjetaKpi(tableMetrics, 0, "TOTAL REGISTROS", "0", () => ColorTokens.Primary);
        lblKpiAceptados = CrearTarjetaKpi(tableMetrics, 1, "1. ACEPTADAS", "0", () => ColorTokens.Success);
        lblKpiRechazados = CrearTarjetaKpi(tableMetrics, 2, "2. RECHAZADAS", "0", () => ColorTokens.Accent);
        lblKpiTransmitidosOk = CrearTarjetaKpi(tableMetrics, 3, "TRANSMITIDAS OK", "0", () => ColorTokens.Success);
        lblKpiPendientes = CrearTarjetaKpi(tableMetrics, 4, "PENDIENTES", "0", () => ColorTokens.Warning);
        lblKpiErrores = CrearTarjetaKpi(tableMetrics, 5, "RECHAZOS / ERR", "0", () => ColorTokens.Danger);

        pnlMetricas.Controls.Add(tableMetrics);
    }

    /// <summary>
    /// Builds one card in column `col` and returns its value label so the caller can update the
    /// number. The resolver is called now for the initial colours and kept in `_kpiCards` so
    /// ApplyThemeStyles can call it again after a theme change.
    /// </summary>
    private Label CrearTarjetaKpi(TableLayoutPanel table, int col, string titulo, string valorInicial, Func<Color> colorResolver)
    {
        Color color = colorResolver();

        var card = new Panel
        {
            Dock = DockStyle.Fill,
            BackColor = ColorTokens.Surface,
            Margin = new Padding(4),
            Padding = new Padding(8, 4, 8, 4)
        };

        var accent = new Panel
        {
            Dock = DockStyle.Top,
            Height = 3,
            BackColor = color
        };

        var lblTitulo = new Label
        {
            Dock = DockStyle.Top,
            Height = 20,
            Text = titulo,
            Font = TypographyTokens.Caption,
            ForeColor = ThemeManager.EnsureContrast(ColorTokens.TextSecondary, ColorTokens.Surface),
            TextAlign = ContentAlignment.MiddleLeft,
            AutoEllipsis = true
        };

        var lblValor = new Label
        {
            Dock = DockStyle.Fill,
            Text = valorInicial,
            Font = TypographyTokens.KPI,
            ForeColor = ThemeManager.EnsureContrast(color, ColorTokens.Surface),
            TextAlign = ContentAlignment.MiddleLeft
        };

        // Reverse dock order again: the accent strip, added last, docks to the top first, then the
        // title under it, and the value label fills the rest.
        card.Controls.Add(lblValor);
        card.Controls.Add(lblTitulo);
        card.Controls.Add(accent);

        table.Controls.Add(card, col, 0);

        _kpiCards.Add(new MetricCardInfo
        {
            Card = card,
            Accent = accent,
            Titulo = lblTitulo,
            Valor = lblValor,
            ColorResolver = colorResolver
        });

        return lblValor;
    }

    private void ConstruirPanelFiltros()
    {
        pnlFiltros = new Panel
        {
            Dock = DockStyle.Fill,
            BackColor = ColorTokens.Surface,
            Padding = new Padding(15, 8, 15, 8)
        };

        const float labelColPct = 32f;
        const float cboDecPct = 30f;
        const float cboEstPct = 38f;
        // Columnas de texto sin Dock=Fill: en TableLayoutPanel eso hace que cada Label capture la celda
        // y se acumulen/desbordan. Se usan alturas AutoSize y Dock=Fill solo en combos/búsqueda.

        var tableFilters = new TableLayoutPanel
        {
            Dock = DockStyle.Fill,
            ColumnCount = 6,
            RowCount = 1,
            BackColor = Color.Transparent,
            Margin = new Padding(0),
            Padding = new Padding(0)
        };

        tableFilters.ColumnStyles.Add(new ColumnStyle(SizeType.AutoSize));
        tableFilters.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, labelColPct));
        tableFilters.ColumnStyles.Add(new ColumnStyle(SizeType.AutoSize));
        tableFilters.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, cboDecPct));
        tableFilters.ColumnStyles.Add(new ColumnStyle(SizeType.AutoSize));
        tableFilters.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, cboEstPct));
        tableFilters.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));

        lblFiltroDec = new Label
        {
            Text = "Decisión:",
            AutoSize = true,
            Anchor = AnchorStyles.Left,
            TextAlign = ContentAlignment.MiddleLeft,
            Font = TypographyTokens.BodyStrong,
            ForeColor = ThemeManager.EnsureContrast(ColorTokens.TextPrimary, ColorTokens.Surface),
            Margin = new Padding(0, 0, 6, 0)
        };

        cboFiltroDecision = new VelreFenCombobox
        {
            DropDownStyle = ComboBoxStyle.DropDownList,
            Anchor = AnchorStyles.Left | AnchorStyles.Right,
            Margin = new Padding(0)
        };
        // The item positions are meaningful: AplicarFiltros reads SelectedIndex, where 0 means no
        // filter, 1 means Estado == 1 and 2 means Estado == 2.
        cboFiltroDecision.Items.AddRange(new object[] { "TODAS LAS DECISIONES", "1. Aceptados", "2. Rechazados" });
        cboFiltroDecision.SelectedIndex = 0;
        cboFiltroDecision.SelectedIndexChanged += (s, e) => AplicarFiltros();

        lblFiltroEst = new Label
        {
            Text = "Transmisión:",
            AutoSize = true,
            Anchor = AnchorStyles.Left,
            TextAlign = ContentAlignment.MiddleLeft,
            Font = TypographyTokens.BodyStrong,
            ForeColor = ThemeManager.EnsureContrast(ColorTokens.TextPrimary, ColorTokens.Surface),
            Margin = new Padding(14, 0, 6, 0)
        };

        cboFiltroEstado = new VelreFenCombobox
        {
            DropDownStyle = ComboBoxStyle.DropDownList,
            Anchor = AnchorStyles.Left | AnchorStyles.Right,
            Margin = new Padding(0)
        };
        // Index 0 is no filter. Indexes 1 to 4 map to the send states Pendiente, Aceptado,
        // Rechazado and Error, in that order, inside AplicarFiltros.
        cboFiltroEstado.Items.AddRange(new object[] { "TODOS LOS ESTADOS", "Pendiente", "Aceptado", "Rechazado", "Error" });
        cboFiltroEstado.SelectedIndex = 0;
        cboFiltroEstado.SelectedIndexChanged += (s, e) => AplicarFiltros();

        lblBuscar = new Label
        {
            Text = "Buscar:",
            AutoSize = true,
            Anchor = AnchorStyles.Left,
            TextAlign = ContentAlignment.MiddleLeft,
            Font = TypographyTokens.BodyStrong,
            ForeColor = ThemeManager.EnsureContrast(ColorTokens.TextPrimary, ColorTokens.Surface),
            Margin = new Padding(14, 0, 6, 0)
        };

        txtBusqueda = new VelreFenTextBox
        {
            Anchor = AnchorStyles.Left | AnchorStyles.Right,
            Margin = new Padding(0)
        };
        // The search re-filters on every keystroke, which rebuilds the whole grid each time.
        txtBusqueda.TextChanged += (s, e) => AplicarFiltros();

        tableFilters.Controls.Add(lblFiltroDec, 0, 0);
        tableFilters.Controls.Add(cboFiltroDecision, 1, 0);
        tableFilters.Controls.Add(lblFiltroEst, 2, 0);
        tableFilters.Controls.Add(cboFiltroEstado, 3, 0);
        tableFilters.Controls.Add(lblBuscar, 4, 0);
        tableFilters.Controls.Add(txtBusqueda, 5, 0);

        pnlFiltros.Controls.Add(tableFilters);
    }

    private void ConstruirGrillaAprobaciones()
    {
        dtgAprobaciones = new DataGridView
        {
            Dock = DockStyle.Fill,
            BackgroundColor = ColorTokens.Surface,
            BorderStyle = BorderStyle.None,
            RowHeadersVisible = false,
            AllowUserToAddRows = false,
            AllowUserToDeleteRows = false,
            AllowUserToResizeRows = false,
            ReadOnly = true,
            SelectionMode = DataGridViewSelectionMode.FullRowSelect,
            MultiSelect = false,
            AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.None,
            EnableHeadersVisualStyles = false,
            RowTemplate = { Height = 30 }
        };

        DataGridViewExtensions.HabilitarDobleBufer(dtgAprobaciones);
        DataGridViewExtensions.ApplyStandardTheme(dtgAprobaciones);

        dtgAprobaciones.ColumnHeadersDefaultCellStyle.BackColor = ColorTokens.SurfaceSecondary;
        dtgAprobaciones.ColumnHeadersDefaultCellStyle.ForeColor = ColorTokens.TextPrimary;
        dtgAprobaciones.ColumnHeadersDefaultCellStyle.Font = TypographyTokens.TableHeader;
        dtgAprobaciones.ColumnHeadersDefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
        dtgAprobaciones.ColumnHeadersHeight = 36;

        dtgAprobaciones.DefaultCellStyle.Font = TypographyTokens.TableBody;

        // The column order must match the argument order in RefrescarGrilla's Rows.Add. Columns
        // are addressed elsewhere by these Name values ("colDecision", "colEstadoEnvio",
        // "colMensaje", "colEnc"), so renaming one breaks formatting and row updates.
        dtgAprobaciones.Columns.Add(new DataGridViewTextBoxColumn { Name = "colNum", HeaderText = "#", Width = 38, DefaultCellStyle = { Alignment = DataGridViewContentAlignment.MiddleCenter } });
        dtgAprobaciones.Columns.Add(new DataGridViewTextBoxColumn { Name = "colEnc", HeaderText = "e-NCF", Width = 130, DefaultCellStyle = { Alignment = DataGridViewContentAlignment.MiddleCenter, Font = TypographyTokens.BodyStrong, ForeColor = ColorTokens.Primary } });
        dtgAprobaciones.Columns.Add(new DataGridViewTextBoxColumn { Name = "colRncEmisor", HeaderText = "RNC Emisor", Width = 110, DefaultCellStyle = { Alignment = DataGridViewContentAlignment.MiddleCenter } });
        dtgAprobaciones.Columns.Add(new DataGridViewTextBoxColumn { Name = "colFechaEmision", HeaderText = "Fecha Emisión", Width = 110, DefaultCellStyle = { Alignment = DataGridViewContentAlignment.MiddleCenter } });
        dtgAprobaciones.Columns.Add(new DataGridViewTextBoxColumn { Name = "colMonto", HeaderText = "Monto Total", Width = 115, DefaultCellStyle = { Alignment = DataGridViewContentAlignment.MiddleRight, Format = "N2" } });
        dtgAprobaciones.Columns.Add(new DataGridViewTextBoxColumn { Name = "colRncComprador", HeaderText = "RNC Comprador", Width = 120, DefaultCellStyle = { Alignment = DataGridViewContentAlignment.MiddleCenter } });
        dtgAprobaciones.Columns.Add(new DataGridViewTextBoxColumn { Name = "colDecision", HeaderText = "Decisión Comercial", Width = 145, DefaultCellStyle = { Alignment = DataGridViewContentAlignment.MiddleCenter } });
        dtgAprobaciones.Columns.Add(new DataGridViewTextBoxColumn { Name = "colMotivo", HeaderText = "Motivo Rechazo", Width = 135, DefaultCellStyle = { Alignment = DataGridViewContentAlignment.MiddleLeft } });
        dtgAprobaciones.Columns.Add(new DataGridViewTextBoxColumn { Name = "colFechaAprob", HeaderText = "Fecha Aprobación", Width = 140, DefaultCellStyle = { Alignment = DataGridViewContentAlignment.MiddleCenter } });
        dtgAprobaciones.Columns.Add(new DataGridViewTextBoxColumn { Name = "colEstadoEnvio", HeaderText = "Estado Envío", Width = 115, DefaultCellStyle = { Alignment = DataGridViewContentAlignment.MiddleCenter, Font = TypographyTokens.BodyStrong } });
        dtgAprobaciones.Columns.Add(new DataGridViewTextBoxColumn { Name = "colMensaje", HeaderText = "Respuesta DGII", AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill, MinimumWidth = 180, DefaultCellStyle = { Alignment = DataGridViewContentAlignment.MiddleLeft } });

        // Colouring is computed per paint from the item behind the row rather than stored in the
        // cells, so invalidating a row is enough to restyle it.
        dtgAprobaciones.CellFormatting += DtgAprobaciones_CellFormatting;
        dtgAprobaciones.CellDoubleClick += (s, e) => MostrarPayloadSeleccionado();
    }

    private void ConstruirPanelAcciones()
    {
        pnlAcciones = new Panel
        {
            Dock = DockStyle.Bottom,
            Height = 90,
            BackColor = ColorTokens.Surface,
            Padding = new Padding(15, 6, 15, 6)
        };

        // The left column stretches for the action buttons, and the auto-sized right column holds
        // the export button pinned to the right edge.
        var tableAcciones = new TableLayoutPanel
        {
            Dock = DockStyle.Top,
            Height = 46,
            ColumnCount = 2,
            RowCount = 1,
            BackColor = Color.Transparent,
            Margin = new Padding(0),
            Padding = new Padding(0)
        };
        tableAcciones.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
        tableAcciones.ColumnStyles.Add(new ColumnStyle(SizeType.AutoSize));
        tableAcciones.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));

        btnEnviarSeleccionado = CrearBotonAccion("Enviar Aprobación", VelreFenButtonStyle.Primary, TbTipoBoton.Enviar, 155);
        btnEnviarSeleccionado.Click += (s, e) => EnviarAprobacionSeleccionada();

        btnVerPayload = CrearBotonAccion("Ver Payload / XML", VelreFenButtonStyle.Secondary, TbTipoBoton.Cancelar, 145);
        btnVerPayload.Click += (s, e) => MostrarPayloadSeleccionado();

        btnEnviarSiguiente = CrearBotonAccion("Enviar Siguiente", VelreFenButtonStyle.Primary, TbTipoBoton.Siguiente, 135);
        btnEnviarSiguiente.Click += (s, e) => EnviarSiguientePendiente();

        btnEnviarLote = CrearBotonAccion("Enviar Todo en Lote", VelreFenButtonStyle.Success, TbTipoBoton.Analizar, 165);
        btnEnviarLote.Click += (s, e) => IniciarEnvioLote();

        btnDetenerEnvio = CrearBotonAccion("Detener", VelreFenButtonStyle.Danger, TbTipoBoton.Eliminar, 100);
        // Starts disabled and is enabled only for the duration of a batch in IniciarEnvioLote.
        btnDetenerEnvio.Enabled = false;
        btnDetenerEnvio.Click += (s, e) => DetenerEnvioLote();

        btnExportarResultados = CrearBotonAccion("Exportar CSV", VelreFenButtonStyle.Secondary, TbTipoBoton.Imprimir, 120);
        btnExportarResultados.Margin = new Padding(0);
        btnExportarResultados.Click += (s, e) => ExportarResultadosCsv();

        var flowAcciones = new FlowLayoutPanel
        {
            Dock = DockStyle.Fill,
            AutoSize = false,
            FlowDirection = FlowDirection.LeftToRight,
            WrapContents = false,
            AutoScroll = true,
            BackColor = Color.Transparent,
            Margin = new Padding(0),
            Padding = new Padding(0)
        };
        flowAcciones.Controls.Add(btnEnviarSeleccionado);
        flowAcciones.Controls.Add(btnVerPayload);
        flowAcciones.Controls.Add(btnEnviarSiguiente);
        flowAcciones.Controls.Add(btnEnviarLote);
        flowAcciones.Controls.Add(btnDetenerEnvio);

        var flowExport = new FlowLayoutPanel
        {
            Dock = DockStyle.Fill,
            AutoSize = true,
            AutoSizeMode = AutoSizeMode.GrowAndShrink,
            FlowDirection = FlowDirection.RightToLeft,
            WrapContents = false,
            BackColor = Color.Transparent,
            Margin = new Padding(6, 0, 0, 0),
            Padding = new Padding(0)
        };
        flowExport.Controls.Add(btnExportarResultados);

        tableAcciones.Controls.Add(flowAcciones, 0, 0);
        tableAcciones.Controls.Add(flowExport, 1, 0);

        var pnlStatus = new Panel
        {
            Dock = DockStyle.Bottom,
            Height = 28
        };
        lblEstadoOperacion = new Label
        {
            Dock = DockStyle.Fill,
            Text = "Listo para cargar el archivo oficial de Aprobación Comercial (ACECF).",
            Font = TypographyTokens.BodyStrong,
            ForeColor = ColorTokens.TextSecondary,
            TextAlign = ContentAlignment.MiddleLeft,
            AutoEllipsis = true
        };
        prgProgreso = new VelreFenProgressBar
        {
            Dock = DockStyle.Right,
            Width = 280,
            Height = 18,
            Visible = false
        };

        pnlStatus.Controls.Add(lblEstadoOperacion);
        pnlStatus.Controls.Add(prgProgreso);

        pnlAcciones.Controls.Add(tableAcciones);
        pnlAcciones.Controls.Add(pnlStatus);
    }

    private VelreFenButton CrearBotonAccion(string texto, VelreFenButtonStyle estilo, TbTipoBoton tipoBoton, int ancho)
    {
        return new VelreFenButton
        {
            Text = texto,
            TipoBoton = tipoBoton,
            EstiloBoton = estilo,
            Font = TypographyTokens.Button,
            Size = new Size(ancho, 34),
            Cursor = Cursors.Hand,
            Margin = new Padding(0, 0, 8, 0)
        };
    }

    #endregion

    #region Funcionalidad

    /// <summary>
    /// Returns early until the label exists, because the EmpresaId setter can call it before the UI
    /// is built. When offline, or before the database handle exists, it shows only the numeric
    /// code. Otherwise it reads the company row and shows its RNC and name.
    /// </summary>
    private void ActualizarInfoEmpresa()
    {
        if (lblRncCompradorInfo == null) return;

        if (EsModoOfflineEfectivo() || _db == null)
        {
            lblRncCompradorInfo.Text = $"RNC Comprador: Empresa Código {_empresaId}";
            _toolTip?.SetToolTip(lblRncCompradorInfo, lblRncCompradorInfo.Text);
            return;
        }

        try
        {
            // Reads at most one TEMPRESAS row for the current company. The RNC is shown without
            // dashes, for example "1-23-45" becomes "12345", and a null name falls back to a
            // placeholder. If no row is returned, the label keeps its previous text.
            var dt = _db.GetAll("TEMPRESAS", 1, new List<string> { $"And Empresa_Id = {_empresaId}" });
            if (dt != null && dt.Rows.Count > 0)
            {
                string rnc = dt.Rows[0]["RNC"]?.ToString()?.Replace("-", "")?.Trim() ?? string.Empty;
                string nombre = dt.Rows[0]["Nombre"]?.ToString()?.Trim() ?? "EMPRESA PRUEBA";
                lblRncCompradorInfo.Text = $"RNC Comprador: {rnc} ({nombre})";
            }
        }
        catch
        {
            lblRncCompradorInfo.Text = $"RNC Comprador: Empresa ID {_empresaId}";
        }

        _toolTip?.SetToolTip(lblRncCompradorInfo, lblRncCompradorInfo.Text);
    }

    private void ExaminarArchivoExcel()
    {
        using var ofd = new OpenFileDialog
        {
            Title = "Seleccionar Archivo de Aprobación Comercial DGII",
            Filter = "Archivos Excel (*.xlsx;*.xls)|*.xlsx;*.xls|Todos los archivos (*.*)|*.*",
            InitialDirectory = @"j:\VELTEVELREPO\VelreFenERP\DGIIDocs"
        };
        // Picking a file loads it at once; cancelling leaves the current path and data unchanged.
        if (ofd.ShowDialog() == DialogResult.OK)
        {
            txtRutaArchivo.Text = ofd.FileName;
            CargarExcelAprobacion();
        }
    }

    /// <summary>
    /// Replaces the whole data set with the rows parsed by the service. Filters and KPIs are then
    /// recomputed, so earlier send results in memory are lost on reload. The file must exist, and
    /// services must be available.
    /// </summary>
    private void CargarExcelAprobacion()
    {
        if (!EnsureServicesInitialized())
        {
            MostrarErrorControlado("El servicio de aprobación comercial no está disponible en modo sin conexión.", "Servicio No Disponible");
            return;
        }

        string rutaArchivo = txtRutaArchivo.Text.Trim();
        if (string.IsNullOrWhiteSpace(rutaArchivo) || !File.Exists(rutaArchivo))
        {
            _objUtil?.MostrarMensajeAdvertencia("Seleccione un archivo Excel válido de Aprobación Comercial de la DGII.", "Archivo Requerido", "Información del sistema");
            return;
        }

        try
        {
            Cursor = Cursors.WaitCursor;
            lblEstadoOperacion.Text = "Cargando registros de Aprobación Comercial desde Excel...";
            // Assigning a new list rather than merging means the grid, the filters and the KPIs
            // all reflect only this file afterwards.
            _todosLosItems = _aprobacionService!.CargarExcel(rutaArchivo);
            AplicarFiltros();
            ActualizarKpis();
            lblEstadoOperacion.Text = $"Set de Aprobación Comercial cargado: {_todosLosItems.Count} registros listos.";
        }
        catch (Exception ex)
        {
            ERPLogger.LogError(ex, "UCAprobacionComercialDGII.CargarExcelAprobacion", string.Empty, _empresaId);
            MostrarErrorControlado("No se pudo leer el archivo Excel de Aprobación Comercial. Verifique que el archivo sea válido y no esté abierto.", "Fallo de Carga");
            lblEstadoOperacion.Text = "Error al cargar archivo Excel.";
        }
        finally
        {
            Cursor = Cursors.Default;
        }
    }

    /// <summary>
    /// Counts over the master list, not the filtered one. Example: with states Aceptado, Rechazado,
    /// Error, Pendiente and Enviando..., the cards read OK 1, Pendientes 1 and Errores 2. An item
    /// in "Enviando..." appears only in the total.
    /// </summary>
    private void ActualizarKpis()
    {
        int total = _todosLosItems.Count;
        int aceptados = _todosLosItems.Count(x => x.Estado == 1);
        int rechazados = _todosLosItems.Count(x => x.Estado == 2);
        int transmOk = _todosLosItems.Count(x => string.Equals(x.EstadoEnvio, "Aceptado", StringComparison.OrdinalIgnoreCase));
        int pendientes = _todosLosItems.Count(x => string.Equals(x.EstadoEnvio, "Pendiente", StringComparison.OrdinalIgnoreCase));
        int errores = _todosLosItems.Count(x => string.Equals(x.EstadoEnvio, "Error", StringComparison.OrdinalIgnoreCase) || string.Equals(x.EstadoEnvio, "Rechazado", StringComparison.OrdinalIgnoreCase));

        lblKpiTotal.Text = total.ToString();
        lblKpiAceptados.Text = aceptados.ToString();
        lblKpiRechazados.Text = rechazados.ToString();
        lblKpiTransmitidosOk.Text = transmOk.ToString();
        lblKpiPendientes.Text = pendientes.ToString();
        lblKpiErrores.Text = errores.ToString();
    }

    /// <summary>
    /// Applies the decision filter, then the send-state filter, then the text search, each
    /// narrowing the previous result. It then materialises the list and rebuilds the grid, which
    /// keeps row N and `_itemsFiltrados[N]` aligned.
    /// </summary>
    private void AplicarFiltros()
    {
        var filtrados = _todosLosItems.AsEnumerable();

        int idxDec = cboFiltroDecision.SelectedIndex;
        if (idxDec == 1) { filtrados = filtrados.Where(x => x.Estado == 1); }
        else if (idxDec == 2) { filtrados = filtrados.Where(x => x.Estado == 2); }

        int idxEst = cboFiltroEstado.SelectedIndex;
        if (idxEst == 1) { filtrados = filtrados.Where(x => string.Equals(x.EstadoEnvio, "Pendiente", StringComparison.OrdinalIgnoreCase)); }
        else if (idxEst == 2) { filtrados = filtrados.Where(x => string.Equals(x.EstadoEnvio, "Aceptado", StringComparison.OrdinalIgnoreCase)); }
        else if (idxEst == 3) { filtrados = filtrados.Where(x => string.Equals(x.EstadoEnvio, "Rechazado", StringComparison.OrdinalIgnoreCase)); }
        else if (idxEst == 4) { filtrados = filtrados.Where(x => string.Equals(x.EstadoEnvio, "Error", StringComparison.OrdinalIgnoreCase)); }

        string busq = txtBusqueda.Text.Trim();
        if (!string.IsNullOrEmpty(busq))
        {
            // A case-insensitive substring match on e-NCF, issuer RNC, buyer RNC or rejection
            // detail. Null fields are skipped rather than matched, and one matching field is
            // enough to keep a row.
            filtrados = filtrados.Where(x =>
                (x.ENCF != null && x.ENCF.IndexOf(busq, StringComparison.OrdinalIgnoreCase) >= 0) ||
                (x.RNCEmisor != null && x.RNCEmisor.IndexOf(busq, StringComparison.OrdinalIgnoreCase) >= 0) ||
                (x.RNCComprador != null && x.RNCComprador.IndexOf(busq, StringComparison.OrdinalIgnoreCase) >= 0) ||
                (x.DetalleMotivoRechazo != null && x.DetalleMotivoRechazo.IndexOf(busq, StringComparison.OrdinalIgnoreCase) >= 0)
            );
        }

        _itemsFiltrados = filtrados.ToList();
        RefrescarGrilla();
    }

    /// <summary>
    /// Clears and re-adds every row in `_itemsFiltrados` order. The values must follow the column
    /// order defined in ConstruirGrillaAprobaciones, and a missing rejection reason is shown as
    /// "-".
    /// </summary>
    private void RefrescarGrilla()
    {
        dtgAprobaciones.Rows.Clear();
        foreach (var item in _itemsFiltrados)
        {
            dtgAprobaciones.Rows.Add(
                item.Numero,
                item.ENCF,
                item.RNCEmisor,
                item.FechaEmision,
                item.MontoTotal,
                item.RNCComprador,
                item.EstadoDescripcion,
                item.DetalleMotivoRechazo ?? "-",
                item.FechaHoraAprobacionComercial,
                item.EstadoEnvio,
                item.MensajeRespuesta
            );
        }
    }

    private void DtgAprobaciones_CellFormatting(object? sender, DataGridViewCellFormattingEventArgs e)
    {
        // Skips header cells, and rows beyond the filtered list, which can appear while Rows.Clear
        // and Rows.Add are rebuilding the grid.
        if (e.RowIndex < 0 || e.ColumnIndex < 0 || e.RowIndex >= _itemsFiltrados.Count) return;

        var item = _itemsFiltrados[e.RowIndex];
        // The contrast check needs the real background. It uses the cell style's colour when one
        // is set, otherwise the theme's even or odd row colour.
        Color rowBg = e.CellStyle != null && !e.CellStyle.BackColor.IsEmpty
            ? e.CellStyle.BackColor
            : (e.RowIndex % 2 == 0 ? ColorTokens.GridRow : ColorTokens.GridAlternateRow);

        if (dtgAprobaciones.Columns[e.ColumnIndex].Name == "colDecision")
        {
            // Any Estado other than 1 is painted as a rejection, including values outside 1 and 2.
            if (item.Estado == 1)
            {
                e.CellStyle!.ForeColor = ThemeManager.EnsureContrast(ColorTokens.Success, rowBg);
                e.CellStyle!.Font = TypographyTokens.BodyStrong;
            }
            else
            {
                e.CellStyle!.ForeColor = ThemeManager.EnsureContrast(ColorTokens.Danger, rowBg);
                e.CellStyle!.Font = TypographyTokens.BodyStrong;
            }
        }

        // Colour comes from the item's current state, not the cell text. An unknown or empty state
        // falls through to the danger colour.
        if (dtgAprobaciones.Columns[e.ColumnIndex].Name == "colEstadoEnvio")
        {
            if (string.Equals(item.EstadoEnvio, "Aceptado", StringComparison.OrdinalIgnoreCase))
            {
                e.CellStyle!.ForeColor = ThemeManager.EnsureContrast(ColorTokens.Success, rowBg);
                e.CellStyle!.Font = TypographyTokens.BodyStrong;
            }
            else if (string.Equals(item.EstadoEnvio, "Pendiente", StringComparison.OrdinalIgnoreCase))
            {
                e.CellStyle!.ForeColor = ThemeManager.EnsureContrast(ColorTokens.TextSecondary, rowBg);
            }
            else if (string.Equals(item.EstadoEnvio, "Enviando...", StringComparison.OrdinalIgnoreCase))
            {
                e.CellStyle!.ForeColor = ThemeManager.EnsureContrast(ColorTokens.Warning, rowBg);
                e.CellStyle!.Font = TypographyTokens.BodyStrong;
            }
            else 
            {
                e.CellStyle!.ForeColor = ThemeManager.EnsureContrast(ColorTokens.Danger, rowBg);
                e.CellStyle!.Font = TypographyTokens.BodyStrong;
            }
        }
    }

    /// <summary>
    /// Opens the payload dialog for the current grid row. The row index selects from
    /// `_itemsFiltrados`, so it always shows the record displayed in that row. The dialog is modal
    /// to this control and disposed when closed.
    /// </summary>
    private void MostrarPayloadSeleccionado()
    {
        if (!EnsureServicesInitialized())
        {
            MostrarErrorControlado("El servicio de aprobación comercial no está disponible en modo sin conexión.", "Servicio No Disponible");
            return;
        }

        if (dtgAprobaciones.CurrentRow == null || dtgAprobaciones.CurrentRow.Index < 0)
        {
            _objUtil?.MostrarMensajeAdvertencia("Seleccione un registro de la lista para ver su payload.", "Selección Requerida", "Información del sistema");
            return;
        }

        int idx = dtgAprobaciones.CurrentRow.Index;
        if (idx >= 0 && idx < _itemsFiltrados.Count)
        {
            var item = _itemsFiltrados[idx];
            using var frm = new FormVerPayloadAprobacionComercialDGII(item, _aprobacionService!, _empresaId);
            frm.ShowDialog(this);
        }
    }

    /// <summary>
    /// An async void click handler. EnviarItemIndividualAsync catches its own failures, so nothing
    /// escapes to the message loop from the send itself.
    /// </summary>
    private async void EnviarAprobacionSeleccionada()
    {
        if (dtgAprobaciones.CurrentRow == null || dtgAprobaciones.CurrentRow.Index < 0)
        {
            _objUtil?.MostrarMensajeAdvertencia("Seleccione un registro para enviar.", "Selección Requerida", "Información del sistema");
            return;
        }

        int idx = dtgAprobaciones.CurrentRow.Index;
        if (idx >= 0 && idx < _itemsFiltrados.Count)
        {
            var item = _itemsFiltrados[idx];
            await EnviarItemIndividualAsync(item, idx);
        }
    }

    /// <summary>
    /// Takes the first pending record from the master list, even when filters hide it.
    /// </summary>
    private async void EnviarSiguientePendiente()
    {
        var pendiente = _todosLosItems.FirstOrDefault(x => string.Equals(x.EstadoEnvio, "Pendiente", StringComparison.OrdinalIgnoreCase));
        if (pendiente == null)
        {
            _objUtil?.MostrarMensajeInformacion("Todos los registros de aprobación comercial ya han sido transmitidos.", "Proceso Completo", "Información del sistema");
            return;
        }

        // When that record is visible its row is selected first. If it is not visible, rowIndex is
        // -1 and the grid row updates are skipped, though its state still changes and the KPIs
        // still update.
        int rowIndex = _itemsFiltrados.IndexOf(pendiente);
        if (rowIndex >= 0)
        {
            dtgAprobaciones.ClearSelection();
            dtgAprobaciones.Rows[rowIndex].Selected = true;
            dtgAprobaciones.CurrentCell = dtgAprobaciones.Rows[rowIndex].Cells[0];
        }

        await EnviarItemIndividualAsync(pendiente, rowIndex);
    }

    /// <summary>
    /// Sends one record through the service. It refuses while a batch runs or while this item is
    /// already marked "Enviando...", which blocks double submission from repeated clicks. Success
    /// or rejection comes from the returned result, and an exception marks the item as Error with a
    /// generic message.
    /// </summary>
    private async Task EnviarItemIndividualAsync(ItemAprobacionComercialDGII item, int rowIndex)
    {
        if (item == null) return;
        if (!EnsureServicesInitialized())
        {
            MostrarErrorControlado("El servicio de aprobación comercial no está disponible en modo sin conexión.", "Servicio No Disponible");
            return;
        }

        if (_estaEnviandoLote)
        {
            _objUtil?.MostrarMensajeAdvertencia("Ya existe un proceso de envío en lote en ejecución.", "Envío en Curso", "Información del sistema");
            return;
        }

        if (string.Equals(item.EstadoEnvio, "Enviando...", StringComparison.OrdinalIgnoreCase)) return;

        try
        {
            // The in-progress state is set before the await, so the repaint colours the row as
            // sending and the guard above rejects a second send of the same item.
            item.EstadoEnvio = "Enviando...";
            if (rowIndex >= 0 && rowIndex < dtgAprobaciones.Rows.Count)
            {
                dtgAprobaciones.InvalidateRow(rowIndex);
            }
            lblEstadoOperacion.Text = $"Transmitiendo aprobación e-NCF [{item.ENCF}] a la DGII...";

            // After the await the row and KPIs are refreshed from the item's own fields, so the
            // item is expected to carry the final send state and response text.
            var resultado = await _aprobacionService!.EnviarItemAsync(item, _empresaId);
            ActualizarFilaEnGrilla(item, rowIndex);
            ActualizarKpis();

            if (resultado.Exito)
            {
                lblEstadoOperacion.Text = $"Aprobación [{item.ENCF}] procesada exitosamente por la DGII.";
            }
            else
            {
                lblEstadoOperacion.Text = $"Aprobación [{item.ENCF}] rechazada: {resultado.Mensaje}";
                _objUtil?.MostrarMensajeAdvertencia($"Respuesta de la DGII para e-NCF {item.ENCF}:\n{resultado.Mensaje}", "Rechazo Comercial", "Información del sistema");
            }
        }
        catch (Exception ex)
        {
            ERPLogger.LogError(ex, "UCAprobacionComercialDGII.EnviarItemIndividualAsync", string.Empty, _empresaId);
            item.EstadoEnvio = "Error";
            item.MensajeRespuesta = "Error de comunicación o procesamiento al emitir la aprobación comercial. Consulte la bitácora del sistema.";
            ActualizarFilaEnGrilla(item, rowIndex);
            ActualizarKpis();
            MostrarErrorControlado($"No se pudo emitir la aprobación comercial {item.ENCF}. Verifique la configuración fiscal o la conexión con la DGII.", "Fallo de Emisión");
        }
    }

    /// <summary>
    /// Snapshots the pending records, asks for confirmation unless the helper is silent, then sends
    /// them one by one with a 500 ms pause between items. Most controls are locked for the
    /// duration, and every exit goes through the finally block, which restores them.
    /// </summary>
    private async void IniciarEnvioLote()
    {
        if (!EnsureServicesInitialized())
        {
            MostrarErrorControlado("El servicio de aprobación comercial no está disponible en modo sin conexión.", "Servicio No Disponible");
            return;
        }

        if (_todosLosItems == null || _todosLosItems.Count == 0)
        {
            _objUtil?.MostrarMensajeAdvertencia("Cargue el archivo de aprobación comercial antes de iniciar el envío.", "Datos Requeridos", "Información del sistema");
            return;
        }

        // Because this is a materialised snapshot, records whose state changes during the batch
        // stay in the loop, and reloading is prevented because the load buttons are disabled.
        var pendientes = _todosLosItems.Where(x => string.Equals(x.EstadoEnvio, "Pendiente", StringComparison.OrdinalIgnoreCase)).ToList();
        if (pendientes.Count == 0)
        {
            _objUtil?.MostrarMensajeInformacion("Todos los registros ya han sido procesados.", "Sin Pendientes", "Información del sistema");
            return;
        }

        // `_objUtil` is always assigned in the constructor, so in practice the helper's silent
        // flag alone decides whether the confirmation dialog is shown.
        if (!(_objUtil?.ModoSilencioso ?? EsModoOfflineEfectivo()))
        {
            DialogResult confirm = MessageBox.Show(
                $"Se iniciará el envío secuencial de {pendientes.Count} aprobación(es) comercial(es) pendiente(s).\n\n" +
                $"Endpoint: POST /Cert/api/AprobacionComercial/Emitir\n" +
                $"¿Desea continuar con la transmisión automática?",
                "Confirmación de Envío en Lote",
                MessageBoxButtons.YesNo,
                MessageBoxIcon.Question);

            if (confirm != DialogResult.Yes) return;
        }

        _ctsEnvioLote = new CancellationTokenSource();
        _estaEnviandoLote = true;
        HabilitarControles(false);
        btnDetenerEnvio.Enabled = true;

        int totalPendientes = pendientes.Count;
        int procesados = 0;

        prgProgreso.Minimum = 0;
        prgProgreso.Maximum = totalPendientes;
        prgProgreso.Value = 0;
        prgProgreso.Visible = true;

        try
        {
            foreach (var item in pendientes)
            {
                // Cancellation is checked only between items, so a send already in flight always
                // completes before the loop stops.
                if (_ctsEnvioLote.Token.IsCancellationRequested)
                {
                    lblEstadoOperacion.Text = "Envío en lote interrumpido por el usuario.";
                    break;
                }

                // Looks up the item's current grid row, or -1 when filters hide it. Hidden items
                // are still sent, but only their KPIs reflect the result.
                int rowIdx = _itemsFiltrados.IndexOf(item);
                item.EstadoEnvio = "Enviando...";
                if (rowIdx >= 0) dtgAprobaciones.InvalidateRow(rowIdx);
                lblEstadoOperacion.Text = $"Transmitiendo ({procesados + 1}/{totalPendientes}): [{item.ENCF}]...";

                // Per-item failures are caught and recorded on the item, so one failing record
                // does not stop the rest of the batch.
                try
                {
                    await _aprobacionService!.EnviarItemAsync(item, _empresaId);
                }
                catch (Exception exItem)
                {
                    ERPLogger.LogError(exItem, "UCAprobacionComercialDGII.IniciarEnvioLote", string.Empty, _empresaId);
                    item.EstadoEnvio = "Error";
                    item.MensajeRespuesta = "Error de comunicación o procesamiento al emitir la aprobación comercial. Consulte la bitácora del sistema.";
                }
                procesados++;
                // Advances by one per processed item. Example: with 4 pending items the bar goes
                // 1, 2, 3, 4 out of 4, and the clamp keeps it within Maximum.
                prgProgreso.Value = Math.Min(procesados, totalPendientes);

                ActualizarFilaEnGrilla(item, rowIdx);
                ActualizarKpis();

                // Passing the token makes Stop also cut the pause short: the delay throws
                // TaskCanceledException, which the outer catch turns into the "cancelled" status.
                await Task.Delay(500, _ctsEnvioLote.Token);
            }

            // The completion message appears only when the loop ran to the end without
            // cancellation; the count includes failed items.
            if (!_ctsEnvioLote.Token.IsCancellationRequested)
            {
                lblEstadoOperacion.Text = $"Envío en lote completado. {procesados} aprobaciones transmitidas.";
                _objUtil?.MostrarMensajeInformacion($"Proceso de envío completado exitosamente.\nSe transmitieron {procesados} registros.", "Finalizado", "Información del sistema");
            }
        }
        catch (TaskCanceledException)
        {
            lblEstadoOperacion.Text = "Envío en lote cancelado.";
        }
        catch (Exception ex)
        {
            ERPLogger.LogError(ex, "UCAprobacionComercialDGII.IniciarEnvioLote", string.Empty, _empresaId);
            MostrarErrorControlado("Se produjo un error durante el envío masivo de aprobaciones comerciales. Consulte la bitácora del sistema.", "Fallo en Lote");
        }
        finally
        {
            // Runs on every exit path (completion, break, cancellation or error), so the busy flag
            // is always cleared and the controls are always re-enabled.
            _estaEnviandoLote = false;
            btnDetenerEnvio.Enabled = false;
            prgProgreso.Visible = false;
            HabilitarControles(true);
            ActualizarKpis();
        }
    }

    /// <summary>
    /// Cancels at most once; later clicks, or clicks after the batch ends, do nothing. The loop
    /// reacts at its next check or during its pause.
    /// </summary>
    private void DetenerEnvioLote()
    {
        if (_ctsEnvioLote != null && !_ctsEnvioLote.IsCancellationRequested)
        {
            _ctsEnvioLote.Cancel();
            lblEstadoOperacion.Text = "Deteniendo envío...";
        }
    }

    /// <summary>
    /// Copies the item's send state and response into the row's cells. Invalidating the row then
    /// re-runs CellFormatting for its colours. A row index of -1 or out of range is ignored.
    /// </summary>
    private void ActualizarFilaEnGrilla(ItemAprobacionComercialDGII item, int rowIdx)
    {
        if (rowIdx >= 0 && rowIdx < dtgAprobaciones.Rows.Count)
        {
            var row = dtgAprobaciones.Rows[rowIdx];
            row.Cells["colEstadoEnvio"].Value = item.EstadoEnvio;
            row.Cells["colMensaje"].Value = item.MensajeRespuesta;
            dtgAprobaciones.InvalidateRow(rowIdx);
        }
    }

    /// <summary>
    /// The Stop button is left out on purpose so it stays usable while everything else is locked
    /// during a batch.
    /// </summary>
    private void HabilitarControles(bool habilitar)
    {
        btnExaminar.Enabled = habilitar;
        btnCargarExcel.Enabled = habilitar;
        btnEnviarSeleccionado.Enabled = habilitar;
        btnVerPayload.Enabled = habilitar;
        btnEnviarSiguiente.Enabled = habilitar;
        btnEnviarLote.Enabled = habilitar;
        btnExportarResultados.Enabled = habilitar;
        cboFiltroDecision.Enabled = habilitar;
        cboFiltroEstado.Enabled = habilitar;
        txtBusqueda.Enabled = habilitar;
    }

    /// <summary>
    /// Writes every loaded record, regardless of active filters, to a CSV file chosen by the user.
    /// The suggested name carries a yyyyMMdd_HHmmss timestamp. It still requires online services
    /// because the export goes through the approval service.
    /// </summary>
    private void ExportarResultadosCsv()
    {
        if (!EnsureServicesInitialized())
        {
            MostrarErrorControlado("El servicio de aprobación comercial no está disponible en modo sin conexión.", "Servicio No Disponible");
            return;
        }

        if (_todosLosItems == null || _todosLosItems.Count == 0)
        {
            _objUtil?.MostrarMensajeAdvertencia("No hay datos cargados para exportar.", "Sin Datos", "Información del sistema");
            return;
        }

        using var sfd = new SaveFileDialog
        {
            Title = "Guardar Reporte de Resultados de Aprobación Comercial",
            Filter = "Archivo CSV (*.csv)|*.csv",
            FileName = $"Resultados_AprobacionComercial_{DateTime.Now:yyyyMMdd_HHmmss}.csv"
        };

        if (sfd.ShowDialog() == DialogResult.OK)
        {
            try
            {
                _aprobacionService!.ExportarResultadosCsv(_todosLosItems, sfd.FileName);
                _objUtil?.MostrarMensajeInformacion("Archivo CSV exportado exitosamente.", "Exportación Completa", "Información del sistema");
            }
            catch (Exception ex)
            {
                ERPLogger.LogError(ex, "UCAprobacionComercialDGII.ExportarResultadosCsv", string.Empty, _empresaId);
                MostrarErrorControlado("No se pudo exportar el archivo CSV. Verifique que la ruta de destino sea accesible.", "Error de Exportación");
            }
        }
    }

    #endregion

    #region Theming Logic

    public void ApplyTheme()
    {
        ApplyThemeStyles();
    }

    /// <summary>
    /// Re-reads every colour token, so it can run after any theme switch. The null checks allow it
    /// to run before or partway through construction. KPI accents and values call each card's
    /// stored resolver again, so they pick up the new palette.
    /// </summary>
    public void ApplyThemeStyles()
    {
        BackColor = ColorTokens.Background;

        if (layoutSuperior != null) layoutSuperior.BackColor = ColorTokens.SurfaceSecondary;
        if (pnlConfiguracion != null) pnlConfiguracion.BackColor = ColorTokens.Surface;
        if (pnlMetricas != null) pnlMetricas.BackColor = ColorTokens.SurfaceSecondary;
        if (pnlFiltros != null) pnlFiltros.BackColor = ColorTokens.Surface;
        if (pnlAcciones != null) pnlAcciones.BackColor = ColorTokens.Surface;

        foreach (var card in _kpiCards)
        {
            Color baseColor = card.ColorResolver();
            if (card.Card != null)
            {
                card.Card.BackColor = ColorTokens.Surface;
                card.Card.Invalidate();
            }
            if (card.Accent != null) card.Accent.BackColor = baseColor;
            if (card.Titulo != null) card.Titulo.ForeColor = ThemeManager.EnsureContrast(ColorTokens.TextSecondary, ColorTokens.Surface);
            if (card.Valor != null) card.Valor.ForeColor = ThemeManager.EnsureContrast(baseColor, ColorTokens.Surface);
        }

        if (lblArchivoConfig != null) lblArchivoConfig.ForeColor = ThemeManager.EnsureContrast(ColorTokens.TextSecondary, ColorTokens.Surface);
        if (lblInfoApi != null) lblInfoApi.ForeColor = ThemeManager.EnsureContrast(ColorTokens.TextSecondary, ColorTokens.Surface);
        if (lblRncCompradorInfo != null) lblRncCompradorInfo.ForeColor = ThemeManager.EnsureContrast(ColorTokens.TextPrimary, ColorTokens.Surface);
        if (lblEndpointInfo != null) lblEndpointInfo.ForeColor = ThemeManager.EnsureContrast(ColorTokens.Info, ColorTokens.Surface);

        if (lblFiltroDec != null) lblFiltroDec.ForeColor = ThemeManager.EnsureContrast(ColorTokens.TextPrimary, ColorTokens.Surface);
        if (lblFiltroEst != null) lblFiltroEst.ForeColor = ThemeManager.EnsureContrast(ColorTokens.TextPrimary, ColorTokens.Surface);
        if (lblBuscar != null) lblBuscar.ForeColor = ThemeManager.EnsureContrast(ColorTokens.TextPrimary, ColorTokens.Surface);
        if (lblEstadoOperacion != null) lblEstadoOperacion.ForeColor = ThemeManager.EnsureContrast(ColorTokens.TextSecondary, ColorTokens.Surface);

        txtRutaArchivo?.ApplyTheme();
        txtBusqueda?.ApplyTheme();
        cboFiltroDecision?.ApplyTheme();
        cboFiltroEstado?.ApplyTheme();

        var componentesBtn = new[] { btnExaminar, btnCargarExcel, btnEnviarSeleccionado, btnVerPayload, btnEnviarSiguiente, btnEnviarLote, btnDetenerEnvio, btnExportarResultados };
        foreach (var c in componentesBtn)
        {
            c?.ApplyTheme();
        }

        if (dtgAprobaciones != null)
        {
            dtgAprobaciones.BackgroundColor = ColorTokens.Surface;
            DataGridViewExtensions.ApplyStandardTheme(dtgAprobaciones);
            // Re-applies the e-NCF column's accent colour after the standard grid theme, checked
            // for contrast against the normal row background.
            if (dtgAprobaciones.Columns.Contains("colEnc"))
            {
                dtgAprobaciones.Columns["colEnc"].DefaultCellStyle.ForeColor = ThemeManager.EnsureContrast(ColorTokens.Primary, ColorTokens.GridRow);
            }
        }
    }

    #endregion

    #region Disposal

    /// <summary>
    /// Disposes the tooltip and any leftover batch token source, then clears the fields, before the
    /// base class disposes the child controls.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
        if (disposing)
        {
            _toolTip?.Dispose();
            _toolTip = null!;
            _ctsEnvioLote?.Dispose();
            _ctsEnvioLote = null;
        }
        base.Dispose(disposing);
    }

    #endregion

    /// <summary>
    /// Keeps references to one KPI card's panels and labels, plus the resolver that yields its
    /// theme colour, so ApplyThemeStyles can restyle the card without rebuilding it.
    /// </summary>
    private sealed class MetricCardInfo
    {
        public Panel? Card;
        public Panel? Accent;
        public Label? Titulo;
        public Label? Valor;
        public Func<Color> ColorResolver = null!;
    }
}
