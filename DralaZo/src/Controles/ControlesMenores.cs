using DralaZo.Temas;
using System;
using System.Windows.Forms;

namespace DralaZo.Controles
{
    /// <summary>
    /// Calendario mensual con los colores del tema.
    /// </summary>
    public class VelreFenCalendario : UserControl, IThemeable
    {
        private readonly MonthCalendar _calendario = new MonthCalendar { Dock = DockStyle.Fill, MaxSelectionCount = 1 };

        public VelreFenCalendario()
        {
            Controls.Add(_calendario);
            ApplyTheme();
            ThemeManager.ThemeChanged += ThemeManager_ThemeChanged;
            Disposed += (s, e) => ThemeManager.ThemeChanged -= ThemeManager_ThemeChanged;
        }

        public void ApplyTheme()
        {
            BackColor = ColorTokens.Surface;
            _calendario.BackColor = ColorTokens.Surface;
            _calendario.ForeColor = ColorTokens.TextPrimary;
            _calendario.TitleBackColor = ColorTokens.Primary;
            _calendario.TitleForeColor = ColorTokens.TextOnPrimary;
        }

        private void ThemeManager_ThemeChanged(object sender, EventArgs e)
        {
            if (IsHandleCreated && !IsDisposed) BeginInvoke((MethodInvoker)ApplyTheme);
        }
    }

    /// <summary>
    /// Menú desplegable con el renderizador del tema.
    /// </summary>
    public class VelreFenToolStripDropDown : ToolStripDropDown
    {
        public VelreFenToolStripDropDown()
        {
            Renderer = new CustomMenuStripRenderer();
            BackColor = ColorTokens.Surface;
            ForeColor = ColorTokens.TextPrimary;
        }
    }

    /// <summary>
    /// Renderizador de los menús del ERP: el de las barras de herramientas, con el texto de los
    /// elementos en el color del tema.
    /// </summary>
    public class CustomMenuStripRenderer : CustomToolStripRenderer
    {
        protected override void OnRenderItemText(ToolStripItemTextRenderEventArgs e)
        {
            if (e.Item.Enabled) e.TextColor = ThemeManager.EnsureContrast(ColorTokens.TextPrimary, e.Item.Selected ? ColorTokens.SurfaceVariant : e.ToolStrip.BackColor, 4.5);
            base.OnRenderItemText(e);
        }
    }
}
