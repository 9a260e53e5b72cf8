/*
 * A Windows Forms screen that reports on invoice discounts. It offers a date range, an optional
 * user filter and a minimum-price checkbox, six KPI labels, and three read-only grids on tabs. The
 * constructor builds every control before the Load event fires. On load the form fetches the
 * user's permissions, closes if the user has neither reporting nor history access, and otherwise
 * applies the theme and runs the first query. CargarDatos runs again on each Consultar click. The
 * indicators and the audit grid are each filled only when their own permission is present.
 */
using IxteTro.Descuentos;
using DralaZo.Controles;
using DralaZo.Enums;
using DralaZo.Forms;
using DralaZo.Temas;
using DralaZo.Utilidades;
using System;
using System.Drawing;
using System.Windows.Forms;

namespace WelviLia
{
    /// <summary>
    /// Every control field is created in ConstruirInterfaz, and _permisos is set in the Load
    /// handler, so both must happen before CargarDatos runs.
    /// </summary>
    public class FormReporteDescuentos : ERPFromSuperBase
    {
        private DateTimePicker _dtpDesde;
        private DateTimePicker _dtpHasta;
        private VelreFenTextBox _txtUsuario;
        private VelreFenCheckBox _chkSoloMinimo;
        private VelreFenButton _btnConsultar;

        private TabControl _tabMain;
        private DataGridView _dgvDetalle;
        private DataGridView _dgvTopProductos;
        private DataGridView _dgvAuditoria;

        private VelreFenLabel _lblKpiTotal;
        private VelreFenLabel _lblKpiProductos;
        private VelreFenLabel _lblKpiServicios;
        private VelreFenLabel _lblKpiAlMinimo;
        private VelreFenLabel _lblKpiRechazados;
        private VelreFenLabel _lblKpiMargen;

        /// <summary>
        /// This stays null until Load. CargarDatos treats null as having no permission and leaves
        /// every grid and label as it is.
        /// </summary>
        private MatrizPermisosDescuentos _permisos;

        public FormReporteDescuentos()
        {
            UseLegacyStylizer = false;
            // The UI is built here, but no data is queried until the Load event below.
            ConstruirInterfaz();

            this.Load += FormReporteDescuentos_Load;
        }

        private void ConstruirInterfaz()
        {
            this.Text = "Indicadores y Auditoría de Descuentos";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.WindowState = FormWindowState.Maximized;
            this.Font = TypographyTokens.Body;

            TableLayoutPanel tlpMain = new TableLayoutPanel
            {
                Dock = DockStyle.Fill,
                ColumnCount = 1,
                RowCount = 3,
                Padding = new Padding(12)
            };
            tlpMain.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            // The filter and KPI rows size to their content, and the third row takes all remaining
            // height for the tabs.
            tlpMain.RowStyles.Add(new RowStyle(SizeType.AutoSize));
            tlpMain.RowStyles.Add(new RowStyle(SizeType.AutoSize));
            tlpMain.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));

            // Panel de controles / filtros
            FlowLayoutPanel pnlControles = new FlowLayoutPanel
            {
                Dock = DockStyle.Top,
                AutoSize = true,
                WrapContents = true,
                Padding = new Padding(8)
            };

            // The range defaults to one month back through today. AddMonths clamps the day, so the
            // 31st of a month maps to the 30th when the previous month has 30 days.
            _dtpDesde = new DateTimePicker { Format = DateTimePickerFormat.Short, Width = 115, Value = DateTime.Today.AddMonths(-1) };
            _dtpHasta = new DateTimePicker { Format = DateTimePickerFormat.Short, Width = 115, Value = DateTime.Today };
            _txtUsuario = new VelreFenTextBox { Width = 150 };
            _chkSoloMinimo = new VelreFenCheckBox { Text = "Solo ventas al precio mínimo", AutoSize = true, MinimumSize = new Size(240, 26) };
            _btnConsultar = new VelreFenButton { Text = "Consultar", EstiloBoton = VelreFenButtonStyle.Primary, Size = new Size(120, 36) };
            // Each click re-reads the current filter values; no results are cached between
            // queries.
            _btnConsultar.Click += (s, e) => CargarDatos();

            pnlControles.Controls.Add(new VelreFenLabel { Text = "Desde:", AutoSize = true, Margin = new Padding(4, 8, 4, 4) });
            pnlControles.Controls.Add(_dtpDesde);
            pnlControles.Controls.Add(new VelreFenLabel { Text = "Hasta:", AutoSize = true, Margin = new Padding(10, 8, 4, 4) });
            pnlControles.Controls.Add(_dtpHasta);
            pnlControles.Controls.Add(new VelreFenLabel { Text = "Usuario:", AutoSize = true, Margin = new Padding(10, 8, 4, 4) });
            pnlControles.Controls.Add(_txtUsuario);
            pnlControles.Controls.Add(_chkSoloMinimo);
            pnlControles.Controls.Add(_btnConsultar);

            // Panel de Indicadores / KPIs
            FlowLayoutPanel pnlKpis = new FlowLayoutPanel
            {
                Dock = DockStyle.Top,
                AutoSize = true,
                WrapContents = true,
                Padding = new Padding(6)
            };

            // These placeholder texts remain if the user lacks DESC_REPORTES_VER, because only
            // that branch of CargarDatos rewrites them.
            _lblKpiTotal = CrearBadgeKpi("Total Descuentos: RD$ 0.00");
            _lblKpiProductos = CrearBadgeKpi("Productos: RD$ 0.00");
            _lblKpiServicios = CrearBadgeKpi("Servicios: RD$ 0.00");
            _lblKpiMargen = CrearBadgeKpi("Margen Neto: RD$ 0.00");
            _lblKpiAlMinimo = CrearBadgeKpi("Ventas al Mínimo: 0");
            _lblKpiRechazados = CrearBadgeKpi("Intentos Rechazados: 0");

            // The KPIs are added in this order, so Margen Neto appears before the two counters
            // even though its field was created after them.
            pnlKpis.Controls.AddRange(new Control[] { _lblKpiTotal, _lblKpiProductos, _lblKpiServicios, _lblKpiMargen, _lblKpiAlMinimo, _lblKpiRechazados });

            // Tabs
            _tabMain = new TabControl { Dock = DockStyle.Fill };
            TabPage tbDetalle = new TabPage("Detalle de Descuentos");
            TabPage tbTop = new TabPage("Top Productos/Servicios");
            TabPage tbAudit = new TabPage("Auditoría y Rechazos");

            // All three grids share one configuration, so a change to CrearGrilla affects every
            // tab.
            _dgvDetalle = CrearGrilla();
            _dgvTopProductos = CrearGrilla();
            _dgvAuditoria = CrearGrilla();

            tbDetalle.Controls.Add(_dgvDetalle);
            tbTop.Controls.Add(_dgvTopProductos);
            tbAudit.Controls.Add(_dgvAuditoria);

            _tabMain.TabPages.AddRange(new TabPage[] { tbDetalle, tbTop, tbAudit });

            tlpMain.Controls.Add(pnlControles, 0, 0);
            tlpMain.Controls.Add(pnlKpis, 0, 1);
            tlpMain.Controls.Add(_tabMain, 0, 2);

            this.Controls.Add(tlpMain);
        }

        /// <summary>
        /// Builds one KPI badge: an auto-sized bold label with inner padding and a right and bottom
        /// margin that separates neighbouring badges.
        /// </summary>
        private VelreFenLabel CrearBadgeKpi(string texto)
        {
            return new VelreFenLabel
            {
                Text = texto,
                AutoSize = true,
                Font = TypographyTokens.BodyStrong,
                Padding = new Padding(10, 6, 10, 6),
                Margin = new Padding(0, 0, 8, 6)
            };
        }

        /// <summary>
        /// Grids are read-only and block adding or deleting rows, so bound DataTables are only
        /// displayed. DisplayedCells sizes columns from the visible rows only.
        /// </summary>
        private DataGridView CrearGrilla()
        {
            DataGridView dgv = new DataGridView
            {
                Dock = DockStyle.Fill,
                ReadOnly = true,
                AllowUserToAddRows = false,
                AllowUserToDeleteRows = false,
                AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.DisplayedCells
            };
            dgv.HabilitarDobleBufer();
            return dgv;
        }

        private void FormReporteDescuentos_Load(object sender, EventArgs e)
        {
            // The company id falls back in two steps. A positive EmpresaId is used as is;
            // otherwise the database object's EMPRESA_ID is used, or 1 if objDB is null. For
            // example, EmpresaId 0 with a null objDB gives 1.
            var ctx = new ContextoDescuentoUsuario
            {
                EmpresaId = EmpresaId > 0 ? EmpresaId : (objDB?.EMPRESA_ID ?? 1),
                OficinaId = OficinaId,
                NombreUsuario = NombreUsuario,
                EsSuperAdministrador = EsSuperAdministrador
            };

            _permisos = FacturaDescuentoAutorizacionBLL.ObtenerPermisosUsuario(objDB, ctx);

            // Validar si tiene acceso a Reportes o Historial
            bool puedeReportes = _permisos.TienePermiso("DESC_REPORTES_VER");
            bool puedeHistorial = _permisos.TienePermiso("DESC_HISTORIAL_VER");

            // Either permission alone is enough to open the form. Returning right after Close
            // skips the theme and the first query.
            if (!puedeReportes && !puedeHistorial)
            {
                objUtil?.MostrarMensajeAdvertencia(
                    "No posee permisos autorizados para consultar reportes ni auditoría de descuentos.",
                    "Acceso Restringido");
                this.Close();
                return;
            }

            // The theme is applied before the data loads, so the grids are styled when they are
            // first bound.
            ApplyThemeStyles();
            CargarDatos();
        }

        private void CargarDatos()
        {
            // This repeats the company-id fallback from the Load handler. The two must stay
            // identical, or the queries could use a different company than the one the permissions
            // were fetched for.
            int empresaId = EmpresaId > 0 ? EmpresaId : (objDB?.EMPRESA_ID ?? 1);
            // The trimmed user text is passed to both queries; if the textbox were null, this
            // would be null.
            string usuarioFiltro = _txtUsuario?.Text?.Trim();

            if (_permisos != null && _permisos.TienePermiso("DESC_REPORTES_VER"))
            {
                // ConsultarIndicadores returns a tuple of the summary plus the detail and top
                // tables, unpacked here. Only this query receives the minimum-price checkbox.
                var (resumen, dtDetalle, dtTop) = FacturaDescuentoAuditoriaBLL.ConsultarIndicadores(
                    db: objDB,
                    empresaId: empresaId,
                    fechaDesde: _dtpDesde.Value,
                    fechaHasta: _dtpHasta.Value,
                    usuario: usuarioFiltro,
                    soloVentasAlMinimo: _chkSoloMinimo.Checked);

                _dgvDetalle.DataSource = dtDetalle;
                _dgvTopProductos.DataSource = dtTop;

                // Actualizar KPIs
                _lblKpiTotal.Text = $"Total Descuentos: RD$ {resumen.TotalDescuentosOtorgados:N2}";
                _lblKpiProductos.Text = $"Productos: RD$ {resumen.TotalDescuentosProductos:N2}";
                _lblKpiServicios.Text = $"Servicios: RD$ {resumen.TotalDescuentosServicios:N2}";
                _lblKpiMargen.Text = $"Margen Neto: RD$ {resumen.TotalMargenNetoConDescuento:N2}";
                // Counts are shown raw, with no number formatting.
                _lblKpiAlMinimo.Text = $"Ventas al Mínimo: {resumen.CantidadVentasAlMinimo}";
                _lblKpiRechazados.Text = $"Intentos Rechazados: {resumen.CantidadIntentosRechazados}";
            }

            // This check is independent of the reports check. A user with only history access gets
            // the audit grid while the other two tabs and the KPIs stay at their defaults.
            if (_permisos != null && _permisos.TienePermiso("DESC_HISTORIAL_VER"))
            {
                // The audit query uses the same dates and user as the indicators query but has no
                // minimum-price filter.
                var dtAudit = FacturaDescuentoAuditoriaBLL.ConsultarAuditoria(
                    db: objDB,
                    empresaId: empresaId,
                    fechaDesde: _dtpDesde.Value,
                    fechaHasta: _dtpHasta.Value,
                    usuario: usuarioFiltro);

                _dgvAuditoria.DataSource = dtAudit;
            }
        }

        protected override void ApplyThemeStyles()
        {
            // The base styling runs first, so the colours set below override whatever it assigns
            // to the form.
            base.ApplyThemeStyles();

            this.BackColor = ThemeManager.Background;
            this.ForeColor = ThemeManager.TextPrimary;

            var kpiControls = new VelreFenLabel[] { _lblKpiTotal, _lblKpiProductos, _lblKpiServicios, _lblKpiMargen, _lblKpiAlMinimo, _lblKpiRechazados };
            foreach (var kpi in kpiControls)
            {
                // The null checks let this method run safely even if it is called before
                // ConstruirInterfaz has created the labels.
                if (kpi != null)
                {
                    kpi.BackColor = ThemeManager.Surface;
                    // The primary text colour is passed through EnsureContrast against the Surface
                    // background, not assigned directly.
                    kpi.ForeColor = ThemeManager.EnsureContrast(ThemeManager.TextPrimary, ThemeManager.Surface);
                }
            }

            // The null-conditional calls skip grids that do not exist yet, for the same reason as
            // the label null checks.
            _dgvDetalle?.ApplyStandardTheme();
            _dgvTopProductos?.ApplyStandardTheme();
            _dgvAuditoria?.ApplyStandardTheme();
        }
    }
}
