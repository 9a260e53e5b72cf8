/*
 * Renders a text value as a barcode PNG image and returns it as a Base64 string. The single static
 * method encodes the value with BarcodeStandard onto a fixed 1080x540 white block. It can also
 * build centered text strips: one for a description, stacked above, and one for the code itself,
 * stacked below. The blocks are joined top to bottom into one bitmap, which can be turned a
 * quarter turn before PNG encoding. No state is kept between calls.
 */
using SkiaSharp;

using System;

using BarcodeStandard;
using System.Drawing;

namespace DralaZo.Utilidades
{
    public class GeneradorCodigoBarras
    {
        

        /// <summary>
        /// Returns an empty string for a blank codigoTexto or when any step throws.
        /// mostrarDescripcion and mostrarCodigo switch the two text strips on or off, and only
        /// orientacion equal to 1 changes the layout.
        /// </summary>
        public static String GenerarCodigoDeBarraToBase64(String codigoTexto,
                                                                      String textoEtiqueta,
                                                                      Int32 numeroEtiquetas,
                                                                      Boolean mostrarCodigo = true,
                                                                      Boolean mostrarDescripcion = true,
                                                                      Int32 orientacion = 0,
                                                                      Int32 tipoCodigo = (Int32)BarcodeStandard.Type.Code128A,
                                                                      String fuenteTexto = "Consolas",
                                                                      Single tamanoFuente = 40f)
        {
            // Stays empty until the Base64 step near the end runs, so a failure caught below
            // normally comes back as an empty string.
            String imagenBarcode = String.Empty;
            try
            {
                if (String.IsNullOrWhiteSpace(codigoTexto))
                {
                    return String.Empty;
                }

                // Determinar tipo de código
                BarcodeStandard.Type type = BarcodeStandard.Type.Code128;
                // Only a positive value that names a member of BarcodeStandard.Type is used; 0,
                // negatives and undeclared numbers fall back to Code128.
                if (tipoCodigo >= 1 && Enum.IsDefined(typeof(BarcodeStandard.Type), tipoCodigo))
                {
                    type = (BarcodeStandard.Type)tipoCodigo;
                }

                // Configurar dimensiones estándar para código de barras
                Int32 anchoFijo = 1080;  // ancho fijo en píxeles
                Int32 alturaFija = 540;  // altura fija en píxeles
                // The barcode is drawn 2 × 10 = 20 px shorter than the 540 px block, leaving a
                // white band under it; the same 10 px also offsets the text baseline inside each
                // strip.
                Int32 paddingBarCode = 10;
                // Generar el código de barras con BarcodeStandard
                var barcode = new Barcode
                {
                    Width = anchoFijo,
                    Height = alturaFija - (paddingBarCode * 2),  // Resta un poco de espacio vertical
                    EncodedType = type,
                    IncludeLabel = false,
                    ForeColor = SKColors.Black,
                    BackColor = SKColors.White
                };
                // IncludeLabel is off, so any readable text in the output comes from the strips
                // built below rather than from the encoder.
                SKImage barcodeImagen = barcode.Encode(codigoTexto);

                // Definiciones para fuentes y estilo de texto
                using var fuenteTextoSK = new SKFont(SKTypeface.FromFamilyName(fuenteTexto), tamanoFuente);
                // The description and the code text share this font and paint, so both use the
                // same family and size (Consolas at 40 by default).
                using var paintTexto = new SKPaint
                {
                    Color = SKColors.Black,
                    IsAntialias = true
                };

                // 2. Generar la imagen de la descripción, si se solicita
                SKBitmap imagenDescripcion = null;
                if (mostrarDescripcion && !String.IsNullOrWhiteSpace(textoEtiqueta))
                {
                           
                    // The measured text height sizes the strip, which is 20 px taller than the
                    // text; for example, text 30 px tall gives a 50 px strip.
                    fuenteTextoSK.MeasureText(textoEtiqueta, out var bounds, paintTexto);
              
                    imagenDescripcion = new SKBitmap(anchoFijo, (Int32)bounds.Height + 20, false);
                    using var canvasDescripcion = new SKCanvas(imagenDescripcion);
                    canvasDescripcion.Clear(SKColors.White);
                    // Dibuja centrado
                    float x = anchoFijo / 2;
                    // The baseline sits 10 px plus the text height below the top, horizontally
                    // centered at x = 540, which leaves 10 px of the strip below the baseline.
                    float y = paddingBarCode + bounds.Height;
                    canvasDescripcion.DrawText(textoEtiqueta, x, y, SKTextAlign.Center, fuenteTextoSK, paintTexto);
                    canvasDescripcion.Flush();

                }
                // 1. Crear una imagen base con el ancho y altura fijos
                SKBitmap imagenBase = new SKBitmap(anchoFijo, alturaFija, false);
                // This block keeps the full 540 px height whatever the encoded image size, and the
                // barcode is placed at its top-left corner.
                using (var canvasBase = new SKCanvas(imagenBase))
                {
                    canvasBase.Clear(SKColors.White);
                // Dibujar la imagen del código de barras en la esquina superior izquierda
                canvasBase.DrawImage(barcodeImagen, new SKPoint(0, 0));
                    canvasBase.Flush();
                }

                // 4. Generar la imagen del código de texto, si se solicita
                SKBitmap imagenCodigoTexto = null;
                if (mostrarCodigo && !String.IsNullOrWhiteSpace(codigoTexto))
                {
                    fuenteTextoSK.MeasureText(codigoTexto, out var bounds, paintTexto);
          
                    imagenCodigoTexto = new SKBitmap(anchoFijo, (Int32)bounds.Height + 20, false);
                    using var canvasCodigoText = new SKCanvas(imagenCodigoTexto);
                    canvasCodigoText.Clear(SKColors.White);
                    float x = anchoFijo / 2;
                    float y = paddingBarCode + bounds.Height;
                    canvasCodigoText.DrawText(codigoTexto, x, y, SKTextAlign.Center, fuenteTextoSK, paintTexto);
                    canvasCodigoText.Flush();
                }
                // 5. Combina las tres imágenes en una sola
                Int32 descripcionAltura = imagenDescripcion?.Height ?? 0;
                Int32 imagenBaseAltura = imagenBase.Height;
                Int32 codigoTextoAltura = imagenCodigoTexto?.Height ?? 0;
                Int32 anchoFinal = anchoFijo;
                Int32 alturaFinal = descripcionAltura + imagenBaseAltura + codigoTextoAltura;
                using (SKBitmap imagenCombinada = new SKBitmap(anchoFinal, alturaFinal, false))
                {
                    using (SKCanvas canvasCombinado = new SKCanvas(imagenCombinada))
                    {
                        canvasCombinado.Clear(SKColors.White);

                        // yActual moves down the canvas so each block starts right where the
                        // previous one ended, in the order description, barcode, code text.
                        Int32 yActual = 0;
                        if (imagenDescripcion != null)
                        {
                            Int32 xDescripcion = 0;
                            canvasCombinado.DrawBitmap(imagenDescripcion, xDescripcion, yActual);
                            yActual += descripcionAltura;
                        }

                        Int32 xImagenBase = 0;
                        canvasCombinado.DrawBitmap(imagenBase, xImagenBase, yActual);
                        yActual += imagenBaseAltura;

                        if (imagenCodigoTexto != null)
                        {
                            Int32 xCodigoTexto = 0;
                            canvasCombinado.DrawBitmap(imagenCodigoTexto, xCodigoTexto, yActual);
                        }

                        canvasCombinado.Flush();
                    }
                    
                    SKBitmap imagenFinal = imagenCombinada;
                    // With orientacion 1 the result is redrawn into a bitmap with swapped
                    // dimensions, so 1080×640 becomes 640×1080; any other value keeps the stacked
                    // image as it is.
                    if (orientacion == 1)
                    {
                        SKBitmap imagenRotada = new SKBitmap(imagenCombinada.Height, imagenCombinada.Width, false);
                        using (SKCanvas canvasRotado = new SKCanvas(imagenRotada))
                        {
                            canvasRotado.Clear(SKColors.White);
                            // Moving the origin to the new center, rotating 90 degrees and then
                            // shifting back by half the old size makes the turned image fill the
                            // new bitmap exactly, instead of turning around its top-left corner.
                            canvasRotado.Translate(imagenRotada.Width / 2f, imagenRotada.Height / 2f);
                            canvasRotado.RotateDegrees(90);
                            canvasRotado.Translate(-imagenCombinada.Width / 2f, -imagenCombinada.Height / 2f);
                            canvasRotado.DrawBitmap(imagenCombinada, 0, 0);
                            canvasRotado.Flush();
                        }
                        imagenFinal = imagenRotada;
                    }
                    // 6. Convertir la imagen final a Base64
                    using (SKData data = imagenFinal.Encode(SKEncodedImageFormat.Png, 100))
                    {
                        // Base64FormattingOptions.None produces a single line with no inserted
                        // line breaks.
                        imagenBarcode = Convert.ToBase64String(data.AsSpan(), Base64FormattingOptions.None);
                    }
                    // The combined bitmap is released by its using block, so only the rotated copy
                    // needs its own Dispose here.
                    if (orientacion == 1)
                    {
                        imagenFinal.Dispose();
                    }
                }
                // The strips and the base block can only be released now, after the combined
                // bitmap that was drawn from them has been encoded.
                imagenDescripcion?.Dispose();
                imagenBase.Dispose();
                imagenCodigoTexto?.Dispose();
            }
            catch (Exception)
            {
                // Operación fallida
            }
            return imagenBarcode;

        }

     
        

               
    }
}
