namespace DralaZo
{
    /// <summary>
    /// Miembros de .NET 8 (y de la WinForms de Windows) que .NET Framework 4.8 bajo Mono no tiene
    /// y que usa esta librería.
    /// </summary>
    internal static class CompatibilidadNet
    {
        extension(Environment)
        {
            /// <summary>Milisegundos desde el arranque del sistema, sin desbordarse a los 24,9 días.</summary>
            public static long TickCount64 => System.Diagnostics.Stopwatch.GetTimestamp() * 1000L / System.Diagnostics.Stopwatch.Frequency;
        }

        extension(Convert)
        {
            /// <summary>Base64 de los bytes de un intervalo de memoria.</summary>
            public static string ToBase64String(ReadOnlySpan<byte> bytes, Base64FormattingOptions options) => Convert.ToBase64String(bytes.ToArray(), options);
        }

        extension(Control control)
        {
            /// <summary>Puntos por pulgada de la pantalla donde se dibuja el control (96 = 100 %).</summary>
            public int DeviceDpi
            {
                get
                {
                    try
                    {
                        if (control != null && control.IsHandleCreated)
                        {
                            using (Graphics g = control.CreateGraphics()) return (int)Math.Round(g.DpiX);
                        }
                        using (var bmp = new Bitmap(1, 1))
                        using (Graphics g = Graphics.FromImage(bmp)) return (int)Math.Round(g.DpiX);
                    }
                    catch (Exception)
                    {
                        return 96;
                    }
                }
            }
        }
    }
}
