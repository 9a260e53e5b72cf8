/*
 * Holds the paper size, margins, maximum logo height, resolution and image-processing switches
 * used to fit a logo onto thermal paper. Profile80Mm and Profile58Mm build a new instance on every
 * read, so a caller can change the returned object without affecting later reads. The property
 * defaults match the 80 mm profile.
 */
namespace IxteTro.Utilidades
{
    /// <summary>
    /// Configuración de papel, márgenes y procesamiento del logo para impresoras térmicas.
    /// </summary>
    public class ThermalPaperConfig
    {
        /// <summary>
        /// Perfil estándar para papel de 80mm.
        /// </summary>
        public static ThermalPaperConfig Profile80Mm => new ThermalPaperConfig
        {
            PaperWidthMm = 80f,
            PrintableWidthMm = 72f,
            MarginLeftMm = 0.9f,
            MarginRightMm = 0.9f,
            MaxHeightMm = 32f,
            Dpi = 203,
            AutoTrimBorders = true,
            ApplyDithering = true,
            ContrastBoost = 1.15f,
            SpacingBottomMm = 2f
        };

        /// <summary>
        /// Perfil estándar para papel de 58mm.
        /// </summary>
        public static ThermalPaperConfig Profile58Mm => new ThermalPaperConfig
        {
            PaperWidthMm = 58f,
            PrintableWidthMm = 48f,
            MarginLeftMm = 0.9f,
            MarginRightMm = 0.9f,
            MaxHeightMm = 26f,
            Dpi = 203,
            AutoTrimBorders = true,
            ApplyDithering = true,
            ContrastBoost = 1.2f,
            SpacingBottomMm = 1.5f
        };

        /// <summary>
        /// Devuelve el ancho imprimible efectivo en mm.
        /// </summary>
        public float GetEffectivePrintableWidth()
        {
            // A positive PrintableWidthMm takes priority over the margins. When it is 0, a 58 mm
            // paper with 0.9 mm margins gives 58 − 0.9 − 0.9 = 56.2 mm.
            if (PrintableWidthMm > 0f)
                return PrintableWidthMm;

            float calculado = PaperWidthMm - MarginLeftMm - MarginRightMm;
            // If the margins leave 10 mm or less, the full paper width is used instead.
            return calculado > 10f ? calculado : PaperWidthMm;
        }

        public float PaperWidthMm { get; set; } = 80f;
        public float PrintableWidthMm { get; set; } = 72f;
        public float MarginLeftMm { get; set; } = 0.9f;
        public float MarginRightMm { get; set; } = 0.9f;
        public float MaxHeightMm { get; set; } = 32f;
        /// <summary>
        /// Dots per inch, used to convert mm to pixels; at 203, 72 mm spans about 575 pixels (72 /
        /// 25.4 × 203).
        /// </summary>
        public int Dpi { get; set; } = 203;
        public bool AutoTrimBorders { get; set; } = true;
        public bool ApplyDithering { get; set; } = true;
        public float ContrastBoost { get; set; } = 1.15f;
        public float SpacingBottomMm { get; set; } = 2f;
    }
}
