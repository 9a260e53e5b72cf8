// Stand-in de BarcodeLib (BarcodeStandard.Barcode), que no se sirve: codifica en Code 128 con
// ZXing.Net (Code128Writer) y dibuja las barras, y la etiqueta si se pide, con SkiaSharp.
using SkiaSharp;
using ZXing;
using ZXing.OneD;

namespace BarcodeStandard
{
    /// <summary>Simbologías que admite el generador.</summary>
    public enum Type
    {
        Code128 = 1,
        Code128A = 2
    }

    /// <summary>Generador de códigos de barras sobre una imagen SkiaSharp.</summary>
    public class Barcode
    {
        public int Width { get; set; } = 300;
        public int Height { get; set; } = 150;
        public Type EncodedType { get; set; } = Type.Code128;
        /// <summary>Escribe el texto codificado debajo de las barras.</summary>
        public bool IncludeLabel { get; set; }
        public SKColor ForeColor { get; set; } = SKColors.Black;
        public SKColor BackColor { get; set; } = SKColors.White;

        /// <summary>
        /// Imagen de Width × Height con el código de los datos. Code128A fuerza el juego de
        /// caracteres A (mayúsculas, dígitos y controles); Code128 elige el juego más corto.
        /// </summary>
        public SKImage Encode(string data)
        {
            if (string.IsNullOrEmpty(data)) throw new ArgumentException("No hay datos que codificar.", nameof(data));
            if (Width <= 0 || Height <= 0) throw new InvalidOperationException("El ancho y el alto deben ser mayores que cero.");

            int altoEtiqueta = IncludeLabel ? Math.Max(12, Height / 5) : 0;
            var hints = new Dictionary<EncodeHintType, object> { { EncodeHintType.MARGIN, 0 } };
            if (EncodedType == Type.Code128A) hints[EncodeHintType.FORCE_CODE_SET] = "A";
            var matriz = new Code128Writer().encode(data, BarcodeFormat.CODE_128, Width, Math.Max(1, Height - altoEtiqueta), hints);

            using var bitmap = new SKBitmap(Width, Height, false);
            using (var canvas = new SKCanvas(bitmap))
            using (var pincel = new SKPaint { Color = ForeColor, IsAntialias = false })
            {
                canvas.Clear(BackColor);
                int anchoBarras = Math.Min(matriz.Width, Width);
                for (int x = 0; x < anchoBarras; x++)
                {
                    if (matriz[x, 0]) canvas.DrawRect(x, 0, 1, Height - altoEtiqueta, pincel);
                }
                if (IncludeLabel)
                {
                    using var fuente = new SKFont(SKTypeface.Default, altoEtiqueta * 0.8f);
                    pincel.IsAntialias = true;
                    canvas.DrawText(data, Width / 2f, Height - altoEtiqueta * 0.15f, SKTextAlign.Center, fuente, pincel);
                }
                canvas.Flush();
            }
            return SKImage.FromBitmap(bitmap);
        }
    }
}
