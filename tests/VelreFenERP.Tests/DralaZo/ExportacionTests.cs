/*
 * Exports a two-row table bound to a grid that shows only Codigo and Monto, first to Excel through
 * the export dialog and then to a pipe-delimited text file, and reads both files back. The grid's
 * columns decide what gets written, so Nombre never appears in either file. The temporary folder
 * is removed in finally, even when an assertion fails.
 */
using ClosedXML.Excel;
using DralaZo.Forms;
using DralaZo.Servicios;
using System.Data;
using System.IO;
using System.Windows.Forms;
using VelreFenERP.Tests.Infra;
using Xunit;

namespace VelreFenERP.Tests.DralaZo
{
    /// <summary>ExportService lleva las filas de una grilla a Excel y a TXT.</summary>
    [Collection(Ventanas.Coleccion)]
    public class ExportacionTests
    {
        [Fact]
        public void Grilla_SeExportaAExcelYATxt()
        {
            string carpeta = Path.Combine(Path.GetTempPath(), "velrefen-export-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(carpeta);
            var datos = new DataTable();
            datos.Columns.Add("Codigo", typeof(string));
            datos.Columns.Add("Nombre", typeof(string));
            datos.Columns.Add("Monto", typeof(decimal));
            datos.Rows.Add("A-1", "Cemento", 450.5m);
            datos.Rows.Add("B-2", "Varilla", 1200m);
            try
            {
                using var form = new Form();
                // With AllowUserToAddRows off, the grid holds exactly the two data rows and no
                // empty new-row line.
                var grilla = new DataGridView { Dock = DockStyle.Fill, AllowUserToAddRows = false, AutoGenerateColumns = false };
                grilla.Columns.Add(new DataGridViewTextBoxColumn { DataPropertyName = "Codigo", HeaderText = "Código" });
                grilla.Columns.Add(new DataGridViewTextBoxColumn { DataPropertyName = "Monto", HeaderText = "Monto" });
                form.Controls.Add(grilla);
                form.Show();
                grilla.DataSource = datos;
                // Processes pending messages so the binding has created the grid rows before the
                // export reads them.
                Application.DoEvents();

                IExportService exportar = new ExportService();
                string xlsx = Path.Combine(carpeta, "productos.xlsx");
                // When the export dialog opens, its export button is clicked, so the call
                // completes without a user.
                using (Ventanas.AlAbrir<FormExportToExcel>(f => Ventanas.Control<Button>(f, "btnExportar").PerformClick()))
                {
                    Ventanas.Esperar(exportar.ExportToExcelAsync(datos, grilla, "Productos", xlsx));
                }
                using (var libro = new XLWorkbook(xlsx))
                {
                    var hoja = libro.Worksheets.First();
                    // Layout: title in row 1, headers in row 3 and data from row 4, so B-2 lands
                    // in row 5 and row 6 is empty.
                    Assert.Equal("Productos", hoja.Cell(1, 1).GetString());
                    Assert.Equal(new[] { "Código", "Monto" }, new[] { hoja.Cell(3, 1).GetString(), hoja.Cell(3, 2).GetString() });
                    Assert.Equal("B-2", hoja.Cell(5, 1).GetString());
                    Assert.Equal(1200d, hoja.Cell(5, 2).GetDouble());
                    Assert.True(hoja.Cell(6, 1).IsEmpty());
                }

                Ventanas.Esperar(exportar.ExportToTxtAsync(grilla, "productos", carpeta));
                // Each row is written between pipes with the values as stored, 450.5 and 1200, and
                // no header line.
                Assert.Equal(new[] { "|A-1|450.5|", "|B-2|1200|" }, File.ReadAllLines(Path.Combine(carpeta, "productos.txt")));
            }
            finally
            {
                Directory.Delete(carpeta, true);
            }
        }
    }
}
