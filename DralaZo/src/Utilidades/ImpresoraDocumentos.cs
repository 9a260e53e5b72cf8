/*
 * Sends files to a named printer in two ways. ImprimirDocumento asks the Windows shell to run the
 * file's print verb, while ImprimirImagen loads an image and draws it on a single page through
 * PrintDocument, scaled to fit. Both methods catch every exception and only write its message to
 * the console, so callers get no error back.
 */
using System;
using System.Drawing;
using System.Drawing.Printing;
using System.Diagnostics;
using System.IO;
using System.Linq;

namespace DralaZo.Utilidades
{
    public static class ImpresoraDocumentos
    {
        public static void ImprimirDocumento(string rutaDocumento, string nombreImpresora)
        {
            try
            {
                // A missing file is thrown only to reach the catch below. The printer name is
                // passed as a /d:"…" argument with its own double quotes removed, and the started
                // process is not waited on.
                if (!File.Exists(rutaDocumento))
                {
                    throw new Exception("Error: erp130 - El archivo '" + rutaDocumento + "' no se encontró.");
                }

                // Configurar el proceso de impresión
                ProcessStartInfo startInfo = new ProcessStartInfo(rutaDocumento)
                {
                    FileName = rutaDocumento,
                    Verb = "print",
                    CreateNoWindow = true,
                    WindowStyle = ProcessWindowStyle.Hidden,
                    UseShellExecute = true, // Necesario para abrir archivos de texto
                    Arguments = "/d:\"" + nombreImpresora?.Replace("\"", String.Empty) + "\""
                };

                // Iniciar el proceso de impresión
                Process.Start(startInfo);
            }
            catch (Exception ex)
            {
                Console.WriteLine("Error al imprimir el documento: " + ex.Message);
            }
        }

        public static void ImprimirImagen(string rutaDocumento, string nombreImpresora)
        {
            try
            {
                string[] impresorasInstaladas = PrinterSettings.InstalledPrinters.Cast<string>().ToArray();

                // Cargar imagen
                using (Image imagen = Image.FromFile(rutaDocumento))
                // Configurar el documento de impresión
                using (PrintDocument printDoc = new PrintDocument())
                {
                    printDoc.PrinterSettings.PrinterName = nombreImpresora;

                    // HasMorePages is never set, so exactly one page is printed.
                    printDoc.PrintPage += (sender, args) =>
                    {
                        // The image is fitted to the margin rectangle with its aspect ratio kept.
                        // A 2000×1000 image in a 650×900 area gets 650×325. A 1000×2000 image
                        // first gives 650×1300, which is too tall, so it becomes 450×900.
                        float proporcion = (float)imagen.Width / (float)imagen.Height;
                        int ancho = args.MarginBounds.Width;
                        int altura = (int)(ancho / proporcion);

                        if (altura > args.MarginBounds.Height)
                        {
                            altura = args.MarginBounds.Height;
                            ancho = (int)(altura * proporcion);
                        }

                        // The scaled image is centered in the margins; in the second case x = Left
                        // + (650 − 450) / 2 = Left + 100.
                        int x = args.MarginBounds.Left + (args.MarginBounds.Width - ancho) / 2;
                        int y = args.MarginBounds.Top + (args.MarginBounds.Height - altura) / 2;

                        args.Graphics.DrawImage(imagen, new Rectangle(x, y, ancho, altura));
                    };

                    // Imprimir
                    printDoc.Print();
                }
            }
            catch (Exception ex)
            {
                Console.WriteLine("Error al imprimir la imagen: " + ex.Message);
            }
        }
    }
}
