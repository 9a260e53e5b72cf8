using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;

namespace IxteTro.Utilidades
{
    /// <summary>
    /// Resultado del preprocesamiento del logo térmico.
    /// </summary>
    public class ThermalLogoResult : IDisposable
    {
        public Bitmap ProcessedImage { get; set; }
        public float TargetWidthMm { get; set; }
        public float TargetHeightMm { get; set; }
        public float XOffsetMm { get; set; } // Posición horizontal centrada
        public float SpacingBottomMm { get; set; } // Espaciado inferior configurable

        /// <summary>
        /// Altura total consumida incluyendo espaciado inferior.
        /// </summary>
        public float TotalHeightConsumedMm => TargetHeightMm + SpacingBottomMm;

        /// <summary>
        /// When IsCached is true the bitmap belongs to the cache, and Dispose leaves it untouched.
        /// </summary>
        public bool IsCached { get; set; }

        public void Dispose()
        {
            // Disposing twice is harmless because ProcessedImage is set to null after the first
            // call.
            if (!IsCached && ProcessedImage != null)
            {
                try { ProcessedImage.Dispose(); } catch { }
                ProcessedImage = null;
            }
        }
    }

    /// <summary>
    /// Procesador estandarizado de logotipos para impresoras térmicas (58mm y 80mm).
    /// Optimiza legibilidad y evita alteraciones visuales frecuentes en drivers Windows.
    /// </summary>
    public static class VelreFenThermalLogoProcessor
    {
        /// <summary>
        /// Preprocesa un logo crudo (proveniente de BD) transformándolo en un Bitmap 32 bpp RGB en blanco y negro
        /// optimizado para la resolución configurada de la impresora.
        /// </summary>
        /// <param name="srcImage">Imagen original cruda cargada de BD.</param>
        /// <param name="config">Configuración de papel y márgenes (80mm / 58mm).</param>
        /// <returns>Resultado encapsulado con dimensiones calculadas en mm y bitmap optimizado.</returns>
        public static ThermalLogoResult ProcessThermalLogo(Image srcImage, ThermalPaperConfig config)
        {
            if (srcImage == null || srcImage.Width <= 0 || srcImage.Height <= 0)
                return null;

            // A null config falls back to the 80 mm profile.
            if (config == null)
                config = ThermalPaperConfig.Profile80Mm;

            // PASO 1: Rasterizar transparencia Alpha sobre blanco puro y aislar pixel format
            using (var flattened = FlattenAlphaToWhite(srcImage))
            {
                // PASO 2: Autocrop de bordes vacíos / blancos (responsivo, respeta márgenes)
                Bitmap trimmed = config.AutoTrimBorders ? TrimEmptyBorders(flattened, 245, 15, 2) : null;
                // The trimmed copy is used when there is one; it is disposed in the finally block,
                // and the flattened image is disposed by its using block.
                Bitmap workImg = trimmed ?? flattened;
                
                try
                {
                    // PASO 3: Calcular dimensiones y posición X (centrado)
                    var (targetWidthMm, targetHeightMm, xOffsetMm) = CalculateDimensions(workImg.Width, workImg.Height, config);
                    
                    // Millimetres are converted to printer dots; for example 72 mm at 203 DPI
                    // gives round(575.4) = 575 dots.
                    int targetWidthPx = Math.Max(1, (int)Math.Round((targetWidthMm / 25.4f) * config.Dpi));
                    int targetHeightPx = Math.Max(1, (int)Math.Round((targetHeightMm / 25.4f) * config.Dpi));

                    // PASO 4: Escalar imagen usando HighQualityBicubic en lienzo seguro de 32bpp RGB
                    var scaledBitmap = new Bitmap(targetWidthPx, targetHeightPx, PixelFormat.Format32bppRgb);
                    using (var g = Graphics.FromImage(scaledBitmap))
                    {
                        g.Clear(Color.White);
                        g.CompositingMode = CompositingMode.SourceCopy;
                        g.CompositingQuality = CompositingQuality.HighQuality;
                        g.InterpolationMode = InterpolationMode.HighQualityBicubic;
                        g.SmoothingMode = SmoothingMode.HighQuality;
                        g.PixelOffsetMode = PixelOffsetMode.HighQuality;
                        g.DrawImage(workImg, 0, 0, targetWidthPx, targetHeightPx);
                    }

                    // PASO 5: Aplicar Dithering Floyd-Steinberg (blanco y negro puro)
                    Bitmap finalBitmap;
                    if (config.ApplyDithering)
                    {
                        finalBitmap = ApplyFloydSteinbergDithering(scaledBitmap, config.ContrastBoost);
                        // The scaled bitmap is freed only after dithering has produced a new
                        // bitmap from it; without dithering it becomes the result itself.
                        scaledBitmap.Dispose();
                    }
                    else
                    {
                        finalBitmap = scaledBitmap;
                    }

                    return new ThermalLogoResult
                    {
                        ProcessedImage = finalBitmap,
                        TargetWidthMm = targetWidthMm,
                        TargetHeightMm = targetHeightMm,
                        XOffsetMm = xOffsetMm,
                        SpacingBottomMm = config.SpacingBottomMm,
                        IsCached = false
                    };
                }
                finally
                {
                    if (trimmed != null)
                    {
                        try { trimmed.Dispose(); } catch { }
                    }
                }
            }
        }

        /// <summary>
        /// Renderiza el logo en GDI+ manejando mm y restaurando después el estado del Graphics.
        /// </summary>
        public static float DrawThermalLogo(Graphics gfx, Image logo, float yPosMm, ThermalPaperConfig config, int empresaId = 0)
        {
            if (gfx == null || logo == null)
                return 0f;

            if (config == null)
                config = ThermalPaperConfig.Profile80Mm;

            ThermalLogoResult result = null;
            bool isFromCache = false;

            // The cache is used only for a positive empresaId; otherwise the logo is processed
            // every time and the result is disposed here.
            if (empresaId > 0)
            {
                // On a cache hit, the logo argument is not processed again, so a changed logo
                // under the same empresaId and config is not picked up by this call.
                result = ThermalLogoCache.Get(empresaId, config);
                if (result != null)
                {
                    isFromCache = true;
                }
            }

            if (result == null)
            {
                result = ProcessThermalLogo(logo, config);
                if (result != null && empresaId > 0)
                {
                    ThermalLogoCache.Put(empresaId, config, result);
                    // After Put the cache owns the result, so the finally block must not dispose
                    // it.
                    isFromCache = true; // Transferido al cache manager
                }
            }

            if (result?.ProcessedImage == null)
                return 0f;

            try
            {
                // The rectangle is in millimetres, so the caller's Graphics must already be set to
                // a millimetre page unit for the logo to land at the computed size.
                var rectMm = new RectangleF(result.XOffsetMm, yPosMm, result.TargetWidthMm, result.TargetHeightMm);

                // Backup conservador
                var backup = new GraphicsModeBackup(gfx);

                gfx.CompositingMode = CompositingMode.SourceOver;
                gfx.CompositingQuality = CompositingQuality.HighQuality;
                gfx.InterpolationMode = InterpolationMode.HighQualityBicubic;
                gfx.SmoothingMode = SmoothingMode.HighQuality;
                gfx.PixelOffsetMode = PixelOffsetMode.HighQuality;

                gfx.DrawImage(result.ProcessedImage, rectMm);

                // Restore runs only if DrawImage succeeds; an exception leaves the high-quality
                // modes set on the caller's Graphics.
                backup.Restore(gfx);

                // The returned height includes the bottom spacing, so the caller can advance
                // yPosMm by this value.
                return result.TotalHeightConsumedMm;
            }
            finally
            {
                if (!isFromCache)
                {
                    result?.Dispose();
                }
            }
        }

        private class GraphicsModeBackup
        {
            private readonly CompositingMode _mode;
            private readonly CompositingQuality _quality;
            private readonly InterpolationMode _interpolation;
            private readonly SmoothingMode _smoothing;
            private readonly PixelOffsetMode _pixelOffset;

            public GraphicsModeBackup(Graphics g)
            {
                _mode = g.CompositingMode;
                _quality = g.CompositingQuality;
                _interpolation = g.InterpolationMode;
                _smoothing = g.SmoothingMode;
                _pixelOffset = g.PixelOffsetMode;
            }

            public void Restore(Graphics g)
            {
                g.CompositingMode = _mode;
                g.CompositingQuality = _quality;
                g.InterpolationMode = _interpolation;
                g.SmoothingMode = _smoothing;
                g.PixelOffsetMode = _pixelOffset;
            }
        }

        /// <summary>
        /// Calcula el tamaño físico en mm a escalar manteniendo ratio exacto y ajustando al ancho / alto imprimible máximo.
        /// </summary>
        public static (float WidthMm, float HeightMm, float XOffsetMm) CalculateDimensions(int srcWidthPx, int srcHeightPx, ThermalPaperConfig config)
        {
            // Invalid sizes fall back to a 10 x 10 mm box at the left margin.
            if (srcWidthPx <= 0 || srcHeightPx <= 0)
                return (10f, 10f, config.MarginLeftMm);

            float printableWidthMm = config.GetEffectivePrintableWidth();
            // A maximum height of 5 mm or less is treated as unset and replaced by 35 mm.
            float maxHeightMm = config.MaxHeightMm > 5f ? config.MaxHeightMm : 35f;

            float ratio = (float)srcWidthPx / srcHeightPx;

            // Tamaño intrínseco aproximado según los DPI configurados
            float intrinsicWidthMm = ((float)srcWidthPx / config.Dpi) * 25.4f;
            float intrinsicHeightMm = ((float)srcHeightPx / config.Dpi) * 25.4f;

            float widthMm;
            float heightMm;

            // Si excede el área imprimible, escalamos hacia abajo proporcionalmente
            if (intrinsicWidthMm > printableWidthMm || intrinsicHeightMm > maxHeightMm)
            {
                widthMm = printableWidthMm;
                heightMm = widthMm / ratio;

                if (heightMm > maxHeightMm)
                {
                    heightMm = maxHeightMm;
                    widthMm = heightMm * ratio;
                }
            }
            else
            {
                // Si es muy minúsculo, aumentar hasta un máximo del 65% del ancho imprimible (tope 45mm)
                float maxComfortableWidthMm = Math.Min(printableWidthMm * 0.65f, 45f);

                // Small images that still have 150 px or more are enlarged to a comfortable width.
                // On 72 mm paper that is min(46.8, 45) = 45 mm. Images under 150 px keep their
                // native size so they are not blown up and pixelated.
                if (intrinsicWidthMm < 20f && srcWidthPx >= 150)
                {
                    // Se escala hasta el ancho cómodo
                    widthMm = Math.Min(maxComfortableWidthMm, printableWidthMm);
                    heightMm = widthMm / ratio;

                    if (heightMm > maxHeightMm)
                    {
                        heightMm = maxHeightMm;
                        widthMm = heightMm * ratio;
                    }
                }
                else
                {
                    // A resolución nativa
                    widthMm = Math.Min(intrinsicWidthMm, printableWidthMm);
                    heightMm = widthMm / ratio;

                    if (heightMm > maxHeightMm)
                    {
                        heightMm = maxHeightMm;
                        widthMm = heightMm * ratio;
                    }
                }
            }

            // Centrado horizontal en el papel
            float xOffsetMm = config.MarginLeftMm + ((printableWidthMm - widthMm) / 2f);
            
            // No permitir un desplazamiento menor al margen izquierdo
            if (xOffsetMm < config.MarginLeftMm)
                xOffsetMm = config.MarginLeftMm;

            return (widthMm, heightMm, xOffsetMm);
        }

        /// <summary>
        /// Recorta los márgenes que son completamente blancos o casi blancos (RGB ≥ colorTolerance) o transparentes (Alpha ≤ alphaTolerance)
        /// para maximizar el espacio útil dentro del área imprimible, respetando padding responsive.
        /// </summary>
        public static Bitmap TrimEmptyBorders(Bitmap src, int colorTolerance = 245, int alphaTolerance = 15, int padding = 2)
        {
            if (src == null) return null;
            int width = src.Width;
            int height = src.Height;

            int minX = width;
            int minY = height;
            int maxX = -1;
            int maxY = -1;

            // Lock bits seguro en 32bpp ARGB
            var bmpData = src.LockBits(new Rectangle(0, 0, width, height), ImageLockMode.ReadOnly, PixelFormat.Format32bppArgb);

            try
            {
                int bytes = Math.Abs(bmpData.Stride) * height;
                byte[] pixelData = new byte[bytes];
                System.Runtime.InteropServices.Marshal.Copy(bmpData.Scan0, pixelData, 0, bytes);

                int stride = bmpData.Stride;

                for (int y = 0; y < height; y++)
                {
                    int rowOffset = y * stride;
                    for (int x = 0; x < width; x++)
                    {
                        int offset = rowOffset + (x * 4); // 32bpp = 4 bytes (BGRA)

                        byte blue = pixelData[offset];
                        byte green = pixelData[offset + 1];
                        byte red = pixelData[offset + 2];
                        byte alpha = pixelData[offset + 3];

                        // A pixel is treated as background if it is nearly transparent or if all
                        // three channels are at or above the tolerance.
                        bool isTransparent = alpha <= alphaTolerance;
                        bool isWhite = red >= colorTolerance && green >= colorTolerance && blue >= colorTolerance;

                        // Si el pixel es relevante (no es blanco vacío ni transparente)
                        if (!isTransparent && !isWhite)
                        {
                            if (x < minX) minX = x;
                            if (x > maxX) maxX = x;
                            if (y < minY) minY = y;
                            if (y > maxY) maxY = y;
                        }
                    }
                }
            }
            finally
            {
                src.UnlockBits(bmpData);
            }

            // Si todo el logo es blanco o vacío puro, devolvemos copia original
            if (maxX < minX || maxY < minY)
            {
                return (Bitmap)src.Clone();
            }

            // Aplicar padding responsive configurable
            minX = Math.Max(0, minX - padding);
            minY = Math.Max(0, minY - padding);
            maxX = Math.Min(width - 1, maxX + padding);
            maxY = Math.Min(height - 1, maxY + padding);

            int cropWidth = maxX - minX + 1;
            int cropHeight = maxY - minY + 1;

            // If the padded box already covers the whole image, a clone is returned instead of a
            // redraw.
            if (cropWidth >= width && cropHeight >= height)
            {
                return (Bitmap)src.Clone();
            }

            // Recortar en un nuevo bitmap de 32bpp RGB seguro
            var trimmed = new Bitmap(cropWidth, cropHeight, PixelFormat.Format32bppRgb);
            using (var g = Graphics.FromImage(trimmed))
            {
                g.Clear(Color.White);
                g.CompositingMode = CompositingMode.SourceCopy;
                g.InterpolationMode = InterpolationMode.HighQualityBicubic;
                g.PixelOffsetMode = PixelOffsetMode.HighQuality;
                g.DrawImage(src, new Rectangle(0, 0, cropWidth, cropHeight), 
                            new Rectangle(minX, minY, cropWidth, cropHeight), GraphicsUnit.Pixel);
            }

            return trimmed;
        }

        /// <summary>
        /// Convierte la imagen a escala de grises y aplica Floyd-Steinberg dithering para máxima calidad
        /// térmica (reduce aliasing y mejora transiciones de grises en impresoras térmicas).
        /// Genera un bitmap 32 bpp RGB en blanco y negro puro.
        /// </summary>
        public static Bitmap ApplyFloydSteinbergDithering(Bitmap src, float contrastBoost = 1.15f)
        {
            int width = src.Width;
            int height = src.Height;

            // Extraer niveles de gris como valores 'float' para dithering con corrección de error
            float[,] gray = new float[width, height];

            // Reading as 32bpp RGB fixes the stride at 4 bytes per pixel; the alpha byte is
            // ignored.
            var srcData = src.LockBits(new Rectangle(0, 0, width, height), ImageLockMode.ReadOnly, PixelFormat.Format32bppRgb);
            try
            {
                int bytes = Math.Abs(srcData.Stride) * height;
                byte[] pixels = new byte[bytes];
                System.Runtime.InteropServices.Marshal.Copy(srcData.Scan0, pixels, 0, bytes);

                int stride = srcData.Stride;

                for (int y = 0; y < height; y++)
                {
                    int rowOffset = y * stride;
                    for (int x = 0; x < width; x++)
                    {
                        int offset = rowOffset + (x * 4);

                        byte blue = pixels[offset];
                        byte green = pixels[offset + 1];
                        byte red = pixels[offset + 2];

                        float lum = (0.299f * red + 0.587f * green + 0.114f * blue);

                        // Boost de contraste opcional
                        if (contrastBoost != 1.0f)
                        {
                            // Contrast is stretched around mid-grey 128; for example with a factor
                            // of 1.2, a value of 100 becomes 94.4. The result is then clamped to 0
                            // to 255.
                            lum = ((lum - 128f) * contrastBoost) + 128f;
                        }

                        gray[x, y] = Math.Clamp(lum, 0f, 255f);
                    }
                }
            }
            finally
            {
                src.UnlockBits(srcData);
            }

            // Crear Bitmap de salida 32bpp RGB con ImageLockMode.WriteOnly
            var dst = new Bitmap(width, height, PixelFormat.Format32bppRgb);
            var dstData = dst.LockBits(new Rectangle(0, 0, width, height), ImageLockMode.WriteOnly, PixelFormat.Format32bppRgb);
            try
            {
                int bytes = Math.Abs(dstData.Stride) * height;
                // The whole buffer is filled in memory and copied into the bitmap once at the end.
                // The stride padding bytes stay zero.
                byte[] pixels = new byte[bytes];

                int stride = dstData.Stride;

                for (int y = 0; y < height; y++)
                {
                    int rowOffset = y * stride;
                    
                    for (int x = 0; x < width; x++)
                    {
                        float oldPixel = gray[x, y];
                        // Umbralización blanco/negro
                        float newPixel = (oldPixel < 128f) ? 0f : 255f;
                        // Accumulated error can push a gray value outside 0 to 255, and it is
                        // deliberately not clamped again here.
                        float error = oldPixel - newPixel;

                        byte value = (byte)newPixel;

                        // Escribir pixel 32bpp (BGRA)
                        int offset = rowOffset + (x * 4);
                        pixels[offset] = value;
                        pixels[offset + 1] = value;
                        pixels[offset + 2] = value;
                        pixels[offset + 3] = 255;

                        // Dithering Floyd-Steinberg coefficients:
                        // [ ]   7/16
                        // 3/16 5/16 1/16
                        if (x + 1 < width)
                        {
                            gray[x + 1, y] += error * 7f / 16f;
                        }
                        if (x - 1 >= 0 && y + 1 < height)
                        {
                            gray[x - 1, y + 1] += error * 3f / 16f;
                        }
                        if (y + 1 < height)
                        {
                            gray[x, y + 1] += error * 5f / 16f;
                        }
                        if (x + 1 < width && y + 1 < height)
                        {
                            gray[x + 1, y + 1] += error * 1f / 16f;
                        }
                    }
                }

                System.Runtime.InteropServices.Marshal.Copy(pixels, 0, dstData.Scan0, bytes);
            }
            finally
            {
                dst.UnlockBits(dstData);
            }

            return dst;
        }

        /// <summary>
        /// Rasteriza transparencia alfa sobre fondo blanco puro antes de procesar.
        /// </summary>
        private static Bitmap FlattenAlphaToWhite(Image srcImage)
        {
            var flattened = new Bitmap(srcImage.Width, srcImage.Height, PixelFormat.Format32bppRgb);
            using (var g = Graphics.FromImage(flattened))
            {
                g.Clear(Color.White);
                // SourceOver blends any semi-transparent pixels onto the white already in the
                // bitmap, so the result has no transparency left.
                g.CompositingMode = CompositingMode.SourceOver;
                g.CompositingQuality = CompositingQuality.HighQuality;
                g.InterpolationMode = InterpolationMode.HighQualityBicubic;
                g.SmoothingMode = SmoothingMode.HighQuality;
                g.PixelOffsetMode = PixelOffsetMode.HighQuality;
                g.DrawImage(srcImage, 0, 0, srcImage.Width, srcImage.Height);
            }
            return flattened;
        }
    }
}
