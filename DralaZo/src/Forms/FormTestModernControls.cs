/*
 * Test form showing the designer-built KPI cards, dashboard tiles and alerts, and handling their
 * events: it toggles the theme, shows message boxes for tile clicks and alert actions, and removes
 * dismissed alerts.
 */
using System;
using System.Windows.Forms;
using DralaZo;
using DralaZo.Temas;
using DralaZo.UserControls;

namespace DralaZo.Forms
{
    public partial class FormTestModernControls : ERPFromSuperBase
    {
        public FormTestModernControls()
        {
            InitializeComponent();
        }

        private void btnToggleTheme_Click(object sender, EventArgs e)
        {
            ThemeManager.ToggleTheme();
        }

        private void alertItem_OnActionClicked(VelreFenAlertItem sender, string formAction)
        {
            MessageBox.Show($"Acción del Alert disparada: {formAction}", "Test", MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        private void alertItem_OnAlertDismissed(object? sender, EventArgs e)
        {
            // Only alertWarning and alertSuccess are wired here, but any Control sender is removed
            // from pnlAlerts and then disposed.
            if (sender is Control control)
            {
                pnlAlerts.Controls.Remove(control);
                control.Dispose();
            }
        }

        private void tile_Click(object? sender, EventArgs e)
        {
            // All three tiles share this handler, so the sender says which tile's text and target
            // to show.
            if (sender is VelreFenDashboardTile tile)
            {
                MessageBox.Show($"Clic en Mosaico: {tile.TextoPrincipal}\nDestino: {tile.FormularioDestino}", "Test", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }
    }
}
