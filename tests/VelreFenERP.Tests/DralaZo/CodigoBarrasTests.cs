/*
 * Generates a Code 128 label as a Base64 PNG, loads it back into a bitmap and reads it with
 * ZXing.Net to confirm the encoded text survives. A blank code returns an empty string instead of
 * an image.
 */
using DralaZo.Utilidades;
using System.Drawing;
using System.IO;
using Xunit;
using ZXing;

namespace VelreFenERP.Tests.DralaZo
{
    /// <summary>La etiqueta PNG de GeneradorCodigoBarras se lee de vuelta con ZXing.Net.</summary>
    public class CodigoBarrasTests
    {
        [Fact]
        public void Etiqueta_ContieneElCodigoLegible()
        {
            string base64 = GeneradorCodigoBarras.GenerarCodigoDeBarraToBase64("PRD-000123", "CEMENTO GRIS 42.5 KG", 1);
            Assert.NotEqual("", base64);
            using var bitmap = new Bitmap(new MemoryStream(Convert.FromBase64String(base64)));
            // Limiting the reader to CODE_128 with TryHarder makes it search the whole label,
            // including the area with the product name.
            var lector = new BarcodeReader { Options = { PossibleFormats = new[] { BarcodeFormat.CODE_128 }, TryHarder = true } };
            Assert.Equal("PRD-000123", lector.Decode(bitmap)?.Text);
            Assert.Equal("", GeneradorCodigoBarras.GenerarCodigoDeBarraToBase64("  ", "", 1));
        }
    }
}
