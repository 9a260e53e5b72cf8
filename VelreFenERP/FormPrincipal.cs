namespace VelreFenERP
{
    /// <summary>
    /// Ventana principal (MDI) del ERP: aloja las pantallas que abre el menú.
    /// </summary>
    public class FormPrincipal : Form
    {
        private readonly MenuStrip menuPrincipal = new MenuStrip();

        public FormPrincipal()
        {
            Text = "VelreFenERP";
            IsMdiContainer = true;
            WindowState = FormWindowState.Maximized;
            MainMenuStrip = menuPrincipal;
            Controls.Add(menuPrincipal);
        }
    }
}
