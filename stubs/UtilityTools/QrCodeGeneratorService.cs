// Stand-in de UtilityTools.Util.QrCode.QrCodeGeneratorService (librería del proveedor, no
// disponible): el código QR lo genera QRCoder como PNG.
using QRCoder;

namespace UtilityTools.Util.QrCode
{
    public class QrCodeGeneratorService
    {
        /// <summary>Imagen PNG del código QR del texto.</summary>
        public byte[] GenerateQrCode(string text)
        {
            using var generador = new QRCodeGenerator();
            using QRCodeData datos = generador.CreateQrCode(text ?? string.Empty, QRCodeGenerator.ECCLevel.M);
            return new PngByteQRCode(datos).GetGraphic(10);
        }
    }
}
