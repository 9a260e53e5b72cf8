/*
 * Shows nine rental indicators as cards in a 3×3 grid, with links to the rental management and
 * calendar forms. The constructor builds the controls and, outside the designer, creates the
 * AlquileresBLL. Load then wires the three buttons and fills the cards once. RefrescarKPIs reads
 * one AlquilerDashboardKPIs for EmpresaId and writes each value as text. It runs again on
 * Refrescar and after the management form closes.
 */
using System;
using System.Windows.Forms;
using IxteTro.Alquileres;
using DralaZo.Controles;
using DralaZo.Forms;
using DralaZo.Temas;

namespace GalraVio
{
    /// <summary>
    /// Tablero de Alquileres: indicadores del día (activos, entregas, devoluciones, atrasados,
    /// reservas), ocupación de unidades, ingresos del mes y depósitos en custodia
    /// (AlquilerDashboardKPIs), con acceso a la gestión de alquileres y al calendario.
    /// </summary>
    public class FormAlquileresDashboard : ERPFromSuperBase
    {
        /// <summary>
        /// Created only at run time, so it stays null when the form is opened in the designer.
        /// </summary>
        private AlquileresBLL? _alquileresBLL;
        private System.ComponentModel.IContainer? components = null;
        private TableLayoutPanel tblKpis;
        private Panel pnlAcciones;
        private VelreFenLabel lblTitulo;
        private VelreFenButton btnGestion;
        private VelreFenButton btnCalendario;
        private VelreFenButton btnRefrescar;
        private VelreFenCardKPI cardActivos, cardEntregas, cardDevoluciones, cardAtrasados, cardReservas,
            cardAlquiladas, cardDisponibles, cardIngresos, cardDepositos;

        public FormAlquileresDashboard()
        {
            InitializeComponent();
            // In the Windows Forms designer the constructor stops after building the controls, so
            // no business object is created there.
            if (System.ComponentModel.LicenseManager.UsageMode == System.ComponentModel.LicenseUsageMode.Designtime) return;

            UseLegacyStylizer = false;
            _alquileresBLL = new AlquileresBLL();
        }

        private void FormAlquileresDashboard_Load(object? sender, EventArgs e)
        {
            // Handlers are attached in Load, which runs once per form instance, so each click
            // fires a single handler.
            btnRefrescar.Click += (s, ev) => RefrescarKPIs();
            btnGestion.Click += (s, ev) => AbrirGestion();
            btnCalendario.Click += (s, ev) =>
            {
                // The calendar receives only company, office and user and is shown modally. Unlike
                // after AbrirGestion, the indicators are not refreshed when it closes.
                using (var frm = new FormAlquileresCalendario { EmpresaId = EmpresaId, OficinaId = OficinaId, NombreUsuario = NombreUsuario })
                    frm.ShowDialog();
            };
            // Fills the cards once as soon as the form loads; until then every card shows "0".
            RefrescarKPIs();
        }

        /// <summary>
        /// Vuelve a leer los indicadores; un fallo se informa y deja los valores anteriores.
        /// </summary>
        public void RefrescarKPIs()
        {
            try
            {
                // All values come from one call before any card is touched. If that call throws,
                // the cards keep their last text.
                AlquilerDashboardKPIs k = _alquileresBLL.ObtenerKPIsDashboard(EmpresaId);
                // N0 gives whole numbers with the current culture's group separators; for example,
                // 1234 becomes "1,234" under an en-US culture.
                cardActivos.Value = k.AlquileresActivos.ToString("N0");
                cardEntregas.Value = k.EntregasHoy.ToString("N0");
                cardDevoluciones.Value = k.DevolucionesHoy.ToString("N0");
                cardAtrasados.Value = k.AlquileresAtrasados.ToString("N0");
                cardReservas.Value = k.ReservasProximas.ToString("N0");
                cardAlquiladas.Value = k.TotalUnidadesAlquiladas.ToString("N0");
                cardDisponibles.Value = k.TotalUnidadesDisponibles.ToString("N0");
                // Amounts get two decimals behind a fixed RD$ prefix; for example, 15000.5 becomes
                // "RD$ 15,000.50" under an en-US culture.
                cardIngresos.Value = $"RD$ {k.TotalIngresosMes:N2}";
                cardDepositos.Value = $"RD$ {k.TotalDepositosRetenidos:N2}";
            }
            catch (Exception ex)
            {
                // Only the message is shown; nothing is rethrown, so the form stays open.
                objUtil.MostrarMensajeError("Error al consultar indicadores de alquileres: " + ex.Message, "¡Error Inesperado!", "¡Error!", "RefrescarKPIs");
            }
        }

        /// <summary>
        /// Abre la gestión de alquileres marcada como abierta desde el tablero (su botón Tablero la
        /// cierra) y al volver refresca los indicadores.
        /// </summary>
        private void AbrirGestion()
        {
            // EsAbiertoDesdeDashboard is set in the initializer, before the company, office, user,
            // printing method and logo are copied below.
            using (var frm = new FormAlquileresListR { EsAbiertoDesdeDashboard = true })
            {
                frm.EmpresaId = EmpresaId;
                frm.OficinaId = OficinaId;
                frm.NombreUsuario = NombreUsuario;
                frm.CajaMetodoImprime = CajaMetodoImprime;
                frm.LogoEmpresa = LogoEmpresa;
                frm.ShowDialog();
            }
            // Runs after the modal dialog closes, so changes made there appear in the cards.
            RefrescarKPIs();
        }

        protected override void ApplyThemeStyles()
        {
            base.ApplyThemeStyles();
            // The null checks let the theme pass run even before InitializeComponent has created
            // these controls.
            if (tblKpis != null) tblKpis.BackColor = ColorTokens.Background;
            if (pnlAcciones != null) pnlAcciones.BackColor = ColorTokens.Surface;
            if (lblTitulo != null) lblTitulo.ForeColor = ColorTokens.Primary;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null) components.Dispose();
            base.Dispose(disposing);
        }

        /// <summary>
        /// Every card starts with "0" and fills its grid cell. The icon and the value share the
        /// given color.
        /// </summary>
        private VelreFenCardKPI CrearTarjeta(string titulo, string icono, System.Drawing.Color color)
        {
            return new VelreFenCardKPI { Title = titulo, Value = "0", IconChar = icono, ValueColor = color, IconColor = color, BorderRadius = 8, Dock = DockStyle.Fill, Margin = new Padding(6) };
        }

        /// <summary>
        /// Inicializar el diseñador
        /// </summary>
        private void InitializeComponent()
        {
            this.pnlAcciones = new Panel();
            this.lblTitulo = new VelreFenLabel();
            this.btnGestion = new VelreFenButton();
            this.btnCalendario = new VelreFenButton();
            this.btnRefrescar = new VelreFenButton();
            this.tblKpis = new TableLayoutPanel();
            this.cardActivos = CrearTarjeta("ALQUILERES ACTIVOS", "ri-key-line", ColorTokens.Primary);
            this.cardEntregas = CrearTarjeta("ENTREGAS HOY", "ri-truck-line", ColorTokens.Info);
            this.cardDevoluciones = CrearTarjeta("DEVOLUCIONES HOY", "ri-arrow-go-back-line", ColorTokens.Warning);
            this.cardAtrasados = CrearTarjeta("ATRASADOS", "ri-alarm-warning-line", ColorTokens.Danger);
            this.cardReservas = CrearTarjeta("RESERVAS PRÓXIMAS", "ri-calendar-line", ColorTokens.Primary);
            this.cardAlquiladas = CrearTarjeta("UNIDADES ALQUILADAS", "ri-car-line", ColorTokens.Success);
            this.cardDisponibles = CrearTarjeta("UNIDADES DISPONIBLES", "ri-checkbox-circle-line", ColorTokens.Info);
            this.cardIngresos = CrearTarjeta("INGRESOS DEL MES", "ri-money-dollar-circle-line", ColorTokens.Success);
            this.cardDepositos = CrearTarjeta("DEPÓSITOS EN CUSTODIA", "ri-safe-line", ColorTokens.Warning);
            this.pnlAcciones.SuspendLayout();
            this.tblKpis.SuspendLayout();
            this.SuspendLayout();

            this.lblTitulo.AutoSize = true;
            this.lblTitulo.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Bold);
            this.lblTitulo.Location = new System.Drawing.Point(15, 18);
            this.lblTitulo.Text = "TABLERO DE ALQUILERES";
            this.btnGestion.Location = new System.Drawing.Point(360, 12);
            this.btnGestion.Size = new System.Drawing.Size(170, 34);
            this.btnGestion.Text = "Gestión de Alquileres";
            this.btnCalendario.Location = new System.Drawing.Point(540, 12);
            this.btnCalendario.Size = new System.Drawing.Size(130, 34);
            this.btnCalendario.Text = "Calendario";
            this.btnRefrescar.Location = new System.Drawing.Point(680, 12);
            this.btnRefrescar.Size = new System.Drawing.Size(110, 34);
            this.btnRefrescar.Text = "Refrescar";
            this.pnlAcciones.Controls.AddRange(new Control[] { this.lblTitulo, this.btnGestion, this.btnCalendario, this.btnRefrescar });
            this.pnlAcciones.Dock = DockStyle.Top;
            this.pnlAcciones.Size = new System.Drawing.Size(820, 58);

            this.tblKpis.ColumnCount = 3;
            this.tblKpis.RowCount = 3;
            for (int i = 0; i < 3; i++)
            {
                this.tblKpis.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 33.33F));
                this.tblKpis.RowStyles.Add(new RowStyle(SizeType.Percent, 33.33F));
            }
            this.tblKpis.Controls.AddRange(new Control[] { this.cardActivos, this.cardEntregas, this.cardDevoluciones, this.cardAtrasados, this.cardReservas,
                this.cardAlquiladas, this.cardDisponibles, this.cardIngresos, this.cardDepositos });
            this.tblKpis.Dock = DockStyle.Fill;
            this.tblKpis.Padding = new Padding(8);

            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 17F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Font = new System.Drawing.Font("Segoe UI", 9.75F);
            this.ClientSize = new System.Drawing.Size(820, 420);
            this.Controls.Add(this.tblKpis);
            this.Controls.Add(this.pnlAcciones);
            this.Name = "FormAlquileresDashboard";
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "TABLERO DE ALQUILERES";
            this.Load += new EventHandler(this.FormAlquileresDashboard_Load);
            this.pnlAcciones.ResumeLayout(false);
            this.pnlAcciones.PerformLayout();
            this.tblKpis.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
