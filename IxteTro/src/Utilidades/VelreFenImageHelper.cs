using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;

namespace IxteTro.Utilidades
{
    /// <summary>
    /// Utilidades de imagen centralizadas para el ERP.
    /// Soporta carga de bitmaps, conversión segura a bytes preservando transparencia, compresión JPG y validación de archivos.
    /// </summary>
    public static class VelreFenImageHelper
    {
        /// <summary>
        /// Verifica si una imagen contiene o utiliza transparencia Alpha.
        /// </summary>
        public static bool HasAlphaChannel(Image img)
        {
            if (img == null) return false;

            // 1. Formatos de píxeles que admiten Alpha
            PixelFormat fmt = img.PixelFormat;
            // A pixel format that can hold alpha counts as transparent even if every pixel is
            // opaque.
            if (fmt == PixelFormat.Format32bppArgb ||
                fmt == PixelFormat.Format32bppPArgb ||
                fmt == PixelFormat.Format64bppArgb ||
                fmt == PixelFormat.Format64bppPArgb ||
                fmt == PixelFormat.Format16bppArgb1555)
            {
                return true;
            }

            // 2. Si la imagen fue cargada desde un archivo PNG
            try
            {
                // Any PNG is treated as having alpha, so PNG sources are always re-encoded as PNG.
                // Exceptions from reading RawFormat fall through to the palette check.
                if (img.RawFormat != null && (ImageFormat.Png.Equals(img.RawFormat) || ImageFormat.Png.Guid.Equals(img.RawFormat.Guid)))
                {
                    return true;
                }
            }
            catch { }

            // 3. Para paletas Indexadas (ej: GIF o PNG de 8bpp indexados con transparencia)
            if ((img.PixelFormat & PixelFormat.Indexed) != 0 && img.Palette != null)
            {
                foreach (var color in img.Palette.Entries)
                {
                    if (color.A < 255)
                    {
                        return true; // Al encontrar un pixel de transparencia en la paleta, activamos formato PNG
                    }
                }
            }

            return false;
        }

        /// <summary>
        /// Detecta el tipo MIME real basándose en los bytes Magic Numbers / Firmas.
        /// </summary>
        public static string GetMimeType(byte[] bytes)
        {
            // Null or inputs shorter than 4 bytes fall back to "image/jpeg", and so does any
            // signature not recognised below.
            if (bytes == null || bytes.Length < 4)
                return "image/jpeg";

            // Firma PNG: 89 50 4E 47 0D 0A 1A 0A
            if (bytes[0] == 0x89 && bytes[1] == 0x50 && bytes[2] == 0x4E && bytes[3] == 0x47)
            {
                return "image/png";
            }

            // Firma JPEG: FF D8 FF
            if (bytes[0] == 0xFF && bytes[1] == 0xD8 && bytes[2] == 0xFF)
            {
                return "image/jpeg";
            }

            // Firma BMP: 42 4D
            if (bytes[0] == 0x42 && bytes[1] == 0x4D)
            {
                return "image/bmp";
            }

            // Firma GIF: 47 49 46
            if (bytes[0] == 0x47 && bytes[1] == 0x49 && bytes[2] == 0x46)
            {
                return "image/gif";
            }

            return "image/jpeg";
        }

        /// <summary>
        /// Crea un nuevo Bitmap independiente a partir de bytes.
        /// Clona la imagen para soportar PNGs transparentes y liberar el stream de memoria (resuelve GDI+ errors / AccessViolation).
        /// </summary>
        public static Bitmap FromBytes(byte[] bytes)
        {
            if (bytes == null || bytes.Length == 0)
                return null;

            try
            {
                // Image.FromStream keeps reading from its stream, so the image is redrawn into a
                // new Bitmap before the stream is disposed. The result does not depend on the
                // stream.
                using (var ms = new MemoryStream(bytes))
                using (var tempImg = Image.FromStream(ms, useEmbeddedColorManagement: true, validateImageData: true))
                {
                    // Si tiene alpha, clonar como 32bpp ARGB. Si el original es 24bpp RGB, conservarlo; de lo contrario, 32bpp ARGB.
                    PixelFormat targetFormat = HasAlphaChannel(tempImg) ? PixelFormat.Format32bppArgb : tempImg.PixelFormat == PixelFormat.Format24bppRgb ? PixelFormat.Format24bppRgb : PixelFormat.Format32bppArgb;
                    
                    var clonedBitmap = new Bitmap(tempImg.Width, tempImg.Height, targetFormat);
                    using (var g = Graphics.FromImage(clonedBitmap))
                    {
                        // SourceCopy writes the source pixels, alpha included, straight into the
                        // new bitmap without blending them against it.
                        g.CompositingMode = System.Drawing.Drawing2D.CompositingMode.SourceCopy;
                        g.CompositingQuality = System.Drawing.Drawing2D.CompositingQuality.HighQuality;
                        g.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.HighQualityBicubic;
                        g.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.HighQuality;
                        g.PixelOffsetMode = System.Drawing.Drawing2D.PixelOffsetMode.HighQuality;
                        
                        g.DrawImage(tempImg, 0, 0, tempImg.Width, tempImg.Height);
                    }
                    // The caller owns and must dispose the returned bitmap. Null means the data
                    // could not be decoded.
                    return clonedBitmap;
                }
            }
            catch
            {
                return null;
            }
        }

        /// <summary>
        /// Carga una imagen desde archivo en disco clonándola de forma segura.
        /// </summary>
        public static Bitmap LoadFromFile(string filePath)
        {
            if (string.IsNullOrWhiteSpace(filePath) || !File.Exists(filePath))
                return null;

            try
            {
                // The whole file is read into memory so that no file handle stays open once the
                // image has been loaded.
                byte[] bytes = File.ReadAllBytes(filePath);
                return FromBytes(bytes);
            }
            catch
            {
                return null;
            }
        }

        /// <summary>
        /// Convierte un objeto Image a array de bytes preservando transparencia Alpha (PNG) o con compresión JPEG.
        /// </summary>
        public static byte[] ToBytes(Image img, string preferredMimeType = null, long jpegQuality = 85L)
        {
            if (img == null) return null;

            try
            {
                // PNG is chosen when the caller asks for it or when the image may hold alpha;
                // everything else is written as JPEG at jpegQuality.
                bool isAlpha = string.Equals(preferredMimeType, "image/png", StringComparison.OrdinalIgnoreCase) || HasAlphaChannel(img);

                using (var ms = new MemoryStream())
                {
                    if (isAlpha)
                    {
                        // Guardar en formato PNG preservando alpha
                        img.Save(ms, ImageFormat.Png);
                    }
                    else
                    {
                        // Guardar en JPEG con compresión
                        var jpegCodec = GetEncoder(ImageFormat.Jpeg);
                        // If no JPEG encoder is found, the default JPEG save is used and the
                        // quality setting is ignored.
                        if (jpegCodec != null)
                        {
                            using var encoderParams = new EncoderParameters(1);
                            encoderParams.Param[0] = new EncoderParameter(Encoder.Quality, jpegQuality);
                            img.Save(ms, jpegCodec, encoderParams);
                        }
                        else
                        {
                            img.Save(ms, ImageFormat.Jpeg);
                        }
                    }

                    return ms.ToArray();
                }
            }
            catch
            {
                // Any encoding failure returns null instead of throwing.
                return null;
            }
        }

        /// <summary>
        /// Redimensiona una imagen proporcional conservando la relación de aspecto y limitando tamaño máximo.
        /// </summary>
        public static byte[] Resize(Image srcImage, int maxAncho = 800, int maxAlto = 800, long calidadJpeg = 85L)
        {
            if (srcImage == null) return null;

            int width = srcImage.Width;
            int height = srcImage.Height;

            // Calcular dimensiones proporcionales si excede el límite máximo
            if (width > maxAncho || height > maxAlto)
            {
                double ratioX = (double)maxAncho / srcImage.Width;
                double ratioY = (double)maxAlto / srcImage.Height;
                double scale = Math.Min(ratioX, ratioY);

                // The size is truncated but never drops below 1 pixel, which keeps very thin
                // images valid.
                width = Math.Max(1, (int)(srcImage.Width * scale));
                height = Math.Max(1, (int)(srcImage.Height * scale));
            }

            bool isAlpha = HasAlphaChannel(srcImage);
            PixelFormat pf = isAlpha ? PixelFormat.Format32bppArgb : PixelFormat.Format24bppRgb;

            using (var resizedBitmap = new Bitmap(width, height, pf))
            {
                using (var g = Graphics.FromImage(resizedBitmap))
                {
                    if (isAlpha)
                    {
                        // Transparente
                        g.Clear(Color.Transparent);
                        g.CompositingMode = System.Drawing.Drawing2D.CompositingMode.SourceOver;
                    }
                    else
                    {
                        // Fondo blanco para JPGs y formatos sin alpha
                        g.Clear(Color.White);
                        g.CompositingMode = System.Drawing.Drawing2D.CompositingMode.SourceCopy;
                    }

                    g.CompositingQuality = System.Drawing.Drawing2D.CompositingQuality.HighQuality;
                    g.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.HighQualityBicubic;
                    g.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.HighQuality;
                    g.PixelOffsetMode = System.Drawing.Drawing2D.PixelOffsetMode.HighQuality;

                    g.DrawImage(srcImage, 0, 0, width, height);
                }

                string outMime = isAlpha ? "image/png" : "image/jpeg";
                // The disposable bitmap is encoded before the using block ends; the caller only
                // receives bytes.
                return ToBytes(resizedBitmap, outMime, calidadJpeg);
            }
        }

        /// <summary>
        /// Rasteriza la transparencia sobre fondo sólido (Blanco por defecto) para impresión térmica en PrintDocument.
        /// Previene cuadros negros / pérdida de logos por Alpha Channel en drivers 58mm / 80mm.
        /// </summary>
        public static Bitmap PrepareForPrinting(Image srcImage, Color? backgroundColor = null)
        {
            if (srcImage == null) return null;

            Color fillColor = backgroundColor ?? Color.White;

            // Crear bitmap destino de 24 bits RGB (sin alpha)
            var printBitmap = new Bitmap(srcImage.Width, srcImage.Height, PixelFormat.Format24bppRgb);

            using (var g = Graphics.FromImage(printBitmap))
            {
                // Rasterizar fondo sólido
                g.Clear(fillColor);

                // SourceOver blends the source's alpha onto the solid fill; SourceCopy would not
                // blend it.
                g.CompositingMode = System.Drawing.Drawing2D.CompositingMode.SourceOver;
                g.CompositingQuality = System.Drawing.Drawing2D.CompositingQuality.HighQuality;
                g.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.HighQualityBicubic;
                g.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.HighQuality;
                g.PixelOffsetMode = System.Drawing.Drawing2D.PixelOffsetMode.HighQuality;

                g.DrawImage(srcImage, 0, 0, srcImage.Width, srcImage.Height);
            }

            return printBitmap;
        }

        /// <summary>
        /// Valida que los bytes de una imagen no excedan el límite definido ni estén dañados.
        /// </summary>
        public static bool ValidateImage(byte[] bytes, out string errorMessage, int maxMB = 10)
        {
            errorMessage = string.Empty;
            if (bytes == null || bytes.Length == 0)
            {
                errorMessage = "La imagen no contiene datos.";
                return false;
            }

            // The limit is computed in long, so the multiplication cannot overflow for large maxMB
            // values.
            long maxBytes = maxMB * 1024L * 1024L;
            if (bytes.Length > maxBytes)
            {
                // The size in the message uses integer division, so an 10.5 MB image is reported
                // as 10MB.
                errorMessage = $"El tamaño de la imagen ({(bytes.Length / (1024 * 1024))}MB) supera el límite máximo permitido de {maxMB}MB.";
                return false;
            }

            try
            {
                using (var ms = new MemoryStream(bytes))
                using (var tempImg = Image.FromStream(ms, useEmbeddedColorManagement: true, validateImageData: true))
                {
                    if (tempImg.Width <= 0 || tempImg.Height <= 0)
                    {
                        errorMessage = "Las dimensiones de la imagen son inválidas.";
                        return false;
                    }
                }
                return true;
            }
            catch (Exception ex)
            {
                errorMessage = "El archivo de imagen está corrupto o no posee un formato válido. Detalle: " + ex.Message;
                return false;
            }
        }

        private static ImageCodecInfo GetEncoder(ImageFormat format)
        {
            var encoders = ImageCodecInfo.GetImageEncoders();
            foreach (var codec in encoders)
            {
                if (codec.FormatID == format.Guid)
                    return codec;
            }
            return null;
        }
    }
}
