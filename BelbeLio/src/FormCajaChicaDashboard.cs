/*
 * Shows a summary of petty cash: four figure panels and a grid of movements. The constructor
 * builds the controls, creates the data access object and applies theme colours. GetData first
 * runs the base load, then sums every cash box returned for the company, derives the spent amount
 * and counts open boxes, then binds the movements to the grid. GrabarDatos saves nothing and only
 * closes the form.
 */
using System;
using System.Data;
using System.Drawing.Drawing2D;
using System.Drawing.Printing;
using System.Threading.Tasks;
using System.Windows.Forms;
using DralaZo.Forms;
using IxteTro;
using WelneRa;
using DralaZo.Utilidades;
using DralaZo.Controles;
using DralaZo.Temas;

namespace BelbeLio
{
    public partial class FormCajaChicaDashboard : ERPFormRegistro
    {
        /// <summary>
        /// Created in the constructor and used by both queries in GetData.
        /// </summary>
        private CajaChicaBLL bll;

        public FormCajaChicaDashboard()
        {
            InitializeComponent();
            bll = new CajaChicaBLL();
            // Runs after InitializeComponent because it sets colours on the controls that call
            // creates.
            ApplyThemeStyles();
        }

        protected override void ApplyThemeStyles()
        {
            base.ApplyThemeStyles();
            this.BackColor = ThemeManager.Background;

            pnlKpi1.BackColor = ThemeManager.Surface;
            pnlKpi2.BackColor = ThemeManager.Surface;
            pnlKpi3.BackColor = ThemeManager.Surface;
            pnlKpi4.BackColor = ThemeManager.Surface;

            lblTotalAutorizadoTitle.ForeColor = ThemeManager.TextSecondary;
            lblBalanceDisponibleTitle.ForeColor = ThemeManager.TextSecondary;
            lblTotalGastadoTitle.ForeColor = ThemeManager.TextSecondary;
            lblCajasAbiertasTitle.ForeColor = ThemeManager.TextSecondary;

            lblTotalAutorizadoVal.ForeColor = ThemeManager.Primary;
            lblBalanceDisponibleVal.ForeColor = ThemeManager.Success;
            lblTotalGastadoVal.ForeColor = ThemeManager.Danger;
            lblCajasAbiertasVal.ForeColor = ThemeManager.Info;

            lblUltimosMovimientos.ForeColor = ThemeManager.TextPrimary;
            if (dgvUltimosMovimientos != null)
            {
                dgvUltimosMovimientos.ApplyStandardTheme();
                dgvUltimosMovimientos.BackgroundColor = ThemeManager.Surface;
            }
        }

        public override bool GetData()
        {
            bool resultado = base.GetData();
            try
            {
                DataTable dtCajas = bll.GetCajasChicas(EmpresaId, 0);
                decimal totalAutorizado = 0;
                decimal balance = 0;
                int abiertas = 0;

                // A null or empty table leaves every total at zero, so the labels show 0.00 and 0.
                if (dtCajas != null && dtCajas.Rows.Count > 0)
                {
                    foreach (DataRow dr in dtCajas.Rows)
                    {
                        // A missing value in a row counts as 0 rather than failing the sum.
                        totalAutorizado += objUtil.GetAsDecimal("Monto_Autorizado", dr, 0m);
                        balance += objUtil.GetAsDecimal("Balance", dr, 0m);
                        string estatus = objUtil.GetAsString("Estatus", dr, "");
                        // Exact, case-sensitive match; any other status is not counted.
                        if (estatus == "ABIERTA") abiertas++;
                    }
                }

                lblTotalAutorizadoVal.Text = totalAutorizado.ToString("N2");
                lblBalanceDisponibleVal.Text = balance.ToString("N2");
                // The spent amount is not queried but derived: for example, 5,000.00 authorized
                // and 3,200.00 balance give 1,800.00.
                lblTotalGastadoVal.Text = (totalAutorizado - balance).ToString("N2");
                lblCajasAbiertasVal.Text = abiertas.ToString();

                DataTable dtMov = bll.GetMovimientos(0, EmpresaId);
                // The theme is reapplied after binding, once the columns have been regenerated
                // from dtMov.
                dgvUltimosMovimientos.AutoGenerateColumns = true;
                dgvUltimosMovimientos.DataSource = dtMov;
                dgvUltimosMovimientos.ApplyStandardTheme();
                dgvUltimosMovimientos.BackgroundColor = ThemeManager.Surface;
            }
            catch (Exception ex)
            {
                // Errors are shown and not rethrown, so labels set before the failure keep their
                // new values and the base result is still returned.
                objUtil.MostrarMensajeError("Error al cargar KPIs del Dashboard: " + ex.Message, "¡Error Inesperado!", "¡Error!", "GetData", 88);
            }
            return resultado;
        }

        public override async Task<int> GrabarDatos()
        {
            // Closes without saving anything and always reports 1.
            this.Close();
            return 1;
        }
    }
}
