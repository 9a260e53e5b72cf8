// Stand-in de Microsoft.Reporting.WinForms: dibujo de las páginas (título, parámetros y tabla).
using System.Collections.Generic;
using System.Data;
using System.Linq;

namespace Microsoft.Reporting.WinForms
{
    /// <summary>Dibuja el título, los parámetros y las filas como tabla en páginas carta (96 ppp).</summary>
    internal static class RenderizadorTabla
    {
        /// <summary>
        /// Every page is a fixed letter-size bitmap at 96 dpi, whatever page size or margins the
        /// report defines. The library's LocalReport lays out pages from the report definition.
        /// </summary>
        internal const int Ancho = 816;
        internal const int Alto = 1056;
        private const int Margen = 40;

        internal static List<Bitmap> Dibujar(string titulo, IList<string> parametros, DataTable datos)
        {
            var paginas = new List<Bitmap>();
            using var fuenteTitulo = new Font(FontFamily.GenericSansSerif, 14f, FontStyle.Bold, GraphicsUnit.Point);
            using var fuente = new Font(FontFamily.GenericSansSerif, 8f, FontStyle.Regular, GraphicsUnit.Point);
            using var fuenteNegrita = new Font(FontFamily.GenericSansSerif, 8f, FontStyle.Bold, GraphicsUnit.Point);
            int columnas = System.Math.Max(1, datos.Columns.Count);
            float anchoColumna = (Ancho - 2f * Margen) / columnas;
            int altoFila = fuente.Height + 6;
            int fila = 0;
            do
            {
                var pagina = new Bitmap(Ancho, Alto);
                using (Graphics g = Graphics.FromImage(pagina))
                {
                    g.Clear(Color.White);
                    float y = Margen;
                    if (paginas.Count == 0)
                    {
                        g.DrawString(titulo, fuenteTitulo, Brushes.Black, Margen, y);
                        y += fuenteTitulo.Height + 8;
                        foreach (string linea in parametros)
                        {
                            g.DrawString(linea, fuente, Brushes.Black, Margen, y);
                            y += altoFila;
                        }
                    }
                    y += 4;
                    for (int c = 0; c < datos.Columns.Count; c++)
                    {
                        var celda = new RectangleF(Margen + c * anchoColumna, y, anchoColumna, altoFila);
                        g.FillRectangle(Brushes.Gainsboro, celda);
                        g.DrawString(datos.Columns[c].ColumnName, fuenteNegrita, Brushes.Black, celda, new StringFormat { Trimming = StringTrimming.EllipsisCharacter, FormatFlags = StringFormatFlags.NoWrap });
                    }
                    y += altoFila;
                    while (fila < datos.Rows.Count && y + altoFila < Alto - Margen - altoFila)
                    {
                        for (int c = 0; c < datos.Columns.Count; c++)
                        {
                            object v = datos.Rows[fila][c];
                            // Cells are formatted here with N2 or the default date text in the
                            // current culture. Any format set on the report's text boxes is
                            // ignored.
                            string texto = v switch
                            {
                                decimal d => d.ToString("N2"),
                                double d => d.ToString("N2"),
                                System.DateTime f => f.TimeOfDay == System.TimeSpan.Zero ? f.ToShortDateString() : f.ToString(),
                                _ => System.Convert.ToString(v) ?? ""
                            };
                            var celda = new RectangleF(Margen + c * anchoColumna, y, anchoColumna, altoFila);
                            g.DrawString(texto, fuente, Brushes.Black, celda, new StringFormat { Trimming = StringTrimming.EllipsisCharacter, FormatFlags = StringFormatFlags.NoWrap });
                        }
                        g.DrawLine(Pens.LightGray, Margen, y + altoFila - 1, Ancho - Margen, y + altoFila - 1);
                        y += altoFila;
                        fila++;
                    }
                }
                paginas.Add(pagina);
            }
            while (fila < datos.Rows.Count);

            for (int i = 0; i < paginas.Count; i++)
            {
                using Graphics g = Graphics.FromImage(paginas[i]);
                g.DrawString("Página " + (i + 1) + " de " + paginas.Count, fuente, Brushes.Gray, Ancho - Margen - 100, Alto - Margen);
            }
            return paginas;
        }
    }
}
