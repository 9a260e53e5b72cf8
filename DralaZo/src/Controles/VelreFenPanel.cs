using DralaZo.Temas;
using DralaZo.Utilidades;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace DralaZo.Controles
{
    /// <summary>
    /// Panel con superficie del tema (SurfaceType), esquinas redondeadas y borde.
    /// </summary>
    public class VelreFenPanel : Panel, IThemeable
    {
        private SurfaceType _surfaceType = SurfaceType.Surface;

        [Category("PropiedadesERP")]
        public SurfaceType SurfaceType
        {
            get => _surfaceType;
            set { _surfaceType = value; AplicarEstiloTema(); }
        }

        [Category("PropiedadesERP")] public int BorderRadius { get; set; } = 8;
        [Category("PropiedadesERP")] public Color BorderColor { get; set; } = Color.Empty;

        public VelreFenPanel()
        {
            SetStyle(ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw, true);
            AplicarEstiloTema();
            ThemeManager.ThemeChanged += ThemeManager_ThemeChanged;
            Disposed += (s, e) => ThemeManager.ThemeChanged -= ThemeManager_ThemeChanged;
        }

        public void ApplyTheme() => AplicarEstiloTema();

        /// <summary>Colores de la superficie según el tema activo.</summary>
        public void AplicarEstiloTema()
        {
            BackColor = _surfaceType switch
            {
                SurfaceType.Background => ColorTokens.Background,
                SurfaceType.SurfaceSecondary or SurfaceType.Section => ColorTokens.SurfaceSecondary,
                SurfaceType.SurfaceVariant or SurfaceType.Level3 => ColorTokens.SurfaceVariant,
                SurfaceType.SurfaceElevated or SurfaceType.Card or SurfaceType.Elevated => ColorTokens.SurfaceElevated,
                SurfaceType.Accent => ColorTokens.PrimarySoft,
                SurfaceType.Flat or SurfaceType.Base => ColorTokens.Background,
                _ => ColorTokens.Surface
            };
            ForeColor = ColorTokens.TextPrimary;
            Invalidate();
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            if (BorderRadius <= 0 || Width <= 1 || Height <= 1) return;
            e.Graphics.SmoothingMode = SmoothingMode.AntiAlias;
            using var path = ControlExtensions.DibujarRectanguloRedondeado(new RectangleF(0, 0, Width - 1, Height - 1), BorderRadius);
            using var pluma = new Pen(BorderColor.IsEmpty ? ColorTokens.Border : BorderColor);
            e.Graphics.DrawPath(pluma, path);
        }

        private void ThemeManager_ThemeChanged(object sender, EventArgs e)
        {
            if (IsHandleCreated && !IsDisposed) BeginInvoke((MethodInvoker)AplicarEstiloTema);
        }
    }
}
