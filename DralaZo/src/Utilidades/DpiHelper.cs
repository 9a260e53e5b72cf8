using System.Drawing;
using System.Windows.Forms;

namespace DralaZo.Utilidades
{
    /// <summary>
    /// Helper para manejar escalado de DPI de forma universal.
    /// Resuelve problemas de UI en monitores 4K y configuraciones de escala > 100%.
    ///
    /// Uso b·sico:
    /// - Para p”xeles: int pixelsEscalados = DpiHelper.Scale(pixelesBase, this);
    /// - Para fuentes: Font fuenteEscalada = DpiHelper.ScaleFont(fuenteBase, this);
    /// - Para constantes: public static readonly int AltoFila = DpiHelper.Scale(32, null);
    /// </summary>
    public static class DpiHelper
    {
        /// <summary>
        /// 96 DPI is the 100% scale. The factor is DeviceDpi divided by 96, so 144 DPI gives 1.5.
        /// </summary>
        public const float StandardDpi = 96f;

        public static float GetScaleFactor(Control control)
        {
            if (control == null) return 1f;
            // If reading the DPI throws, the factor falls back to 1 and sizes stay unscaled.
            try { return control.DeviceDpi / StandardDpi; } catch { return 1f; }
        }

        public static float GetScaleFactor(Graphics g)
        {
            if (g == null) return 1f;
            try { return g.DpiX / StandardDpi; } catch { return 1f; }
        }

        public static int Scale(int basePixels, Control control)
        {
            // A null control means no scaling, so constants built with null keep their base value.
            if (control == null || basePixels == 0) return basePixels;
            float f = GetScaleFactor(control);
            // Factors within 0.01 of 1 return the input unchanged and skip rounding.
            if (System.Math.Abs(f - 1f) < 0.01f) return basePixels;
            // Math.Round rounds halves to even: 3 at 1.5 gives 4, but 5 at 1.5 gives 8.
            return (int)System.Math.Round(basePixels * f);
        }

        public static int Scale(int basePixels, float scaleFactor)
        {
            if (basePixels == 0 || System.Math.Abs(scaleFactor - 1f) < 0.01f) return basePixels;
            return (int)System.Math.Round(basePixels * scaleFactor);
        }

        public static float Scale(float basePixels, Control control)
        {
            if (control == null || basePixels == 0) return basePixels;
            // Unlike the int overloads, this one has no near-1 shortcut and does no rounding.
            return basePixels * GetScaleFactor(control);
        }

        public static Size Scale(Size baseSize, Control control)
        {
            if (control == null) return baseSize;
            float f = GetScaleFactor(control);
            if (System.Math.Abs(f - 1f) < 0.01f) return baseSize;
            return new Size((int)System.Math.Round(baseSize.Width * f), (int)System.Math.Round(baseSize.Height * f));
        }

        public static Padding Scale(Padding basePadding, Control control)
        {
            if (control == null) return basePadding;
            float f = GetScaleFactor(control);
            if (System.Math.Abs(f - 1f) < 0.01f) return basePadding;
            return new Padding(
                (int)System.Math.Round(basePadding.Left * f),
                (int)System.Math.Round(basePadding.Top * f),
                (int)System.Math.Round(basePadding.Right * f),
                (int)System.Math.Round(basePadding.Bottom * f));
        }

        public static Rectangle Scale(Rectangle baseRect, Control control)
        {
            if (control == null) return baseRect;
            float f = GetScaleFactor(control);
            if (System.Math.Abs(f - 1f) < 0.01f) return baseRect;
            // Each field is rounded on its own, so the right edge can differ by one from rounding
            // X plus Width.
            return new Rectangle(
                (int)System.Math.Round(baseRect.X * f),
                (int)System.Math.Round(baseRect.Y * f),
                (int)System.Math.Round(baseRect.Width * f),
                (int)System.Math.Round(baseRect.Height * f));
        }

        public static Font ScaleFont(Font baseFont, Control control)
        {
            if (baseFont == null || control == null) return baseFont;
            float f = GetScaleFactor(control);
            if (System.Math.Abs(f - 1f) < 0.01f) return baseFont;
            // A new Font is returned only when scaling applies. Otherwise the result is baseFont
            // itself, so disposing the result can dispose the base font. The size is given in pixels
            // for the control's DPI, so 9 pt at 1.5 becomes 18 px.
            return new Font(baseFont.FontFamily, baseFont.SizeInPoints * f * StandardDpi / 72f, baseFont.Style, GraphicsUnit.Pixel);
        }
    }
}
