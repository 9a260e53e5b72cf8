/*
 * Exports grid and table data to files: a pipe-delimited text dump of a DataGridView, an Excel
 * export handed to a modal form, a ClosedXML workbook built straight from a DataTable, and a
 * fixed-column payroll bank sheet. The three async methods run their work in Task.Run and route
 * every read of grid controls, and the form display, back to the grid's thread through Invoke. The
 * payroll export is static and synchronous, and the instance method only forwards to it.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Text;
using System.Threading.Tasks;
using System.Windows.Forms;
using ClosedXML.Excel;
using DralaZo.Forms;
using DralaZo.Utilidades;

namespace DralaZo.Servicios
{
    /// <summary>
    /// Implementación de exportación a TXT y Excel
    /// </summary>
    public class ExportService : IExportService
    {
        /// <summary>
        /// The output path is folderPath plus tablaVista plus ".txt", so "Clientes" in "C:\out"
        /// becomes "C:\out\Clientes.txt". Nothing creates the folder, so it must already exist.
        /// </summary>
        public Task ExportToTxtAsync(DataGridView grid, string tablaVista, string folderPath)
        {
            return Task.Run(() =>
            {
                // A null grid finishes the task without writing any file.
                if (grid == null) return;

                string filePath = Path.Combine(folderPath, tablaVista + ".txt");
                var sb = new StringBuilder();

                // Invoke runs the build on the grid's thread and blocks until it returns, so sb is
                // complete before the write below.
                if (grid.InvokeRequired)
                {
                    grid.Invoke(new Action(() => BuildTxtString(grid, sb)));
                }
                else
                {
                    BuildTxtString(grid, sb);
                }

                File.WriteAllText(filePath, sb.ToString());
            });
        }

        /// <summary>
        /// Each cell is written with a leading pipe, and the last column adds a closing pipe. A row
        /// with values A and B becomes "|A|B|" plus a newline, and a null cell adds nothing between
        /// its pipes. Every row and column in the collections is written, whether it is visible or
        /// not.
        /// </summary>
        private void BuildTxtString(DataGridView grid, StringBuilder sb)
        {
            for (int i = 0; i < grid.Rows.Count; i++)
            {
                for (int j = 0; j < grid.Columns.Count; j++)
                {
                    sb.Append($"|{grid.Rows[i].Cells[j].Value}");
                    // With zero columns this never runs, and each row yields only an empty line.
                    if (j == grid.Columns.Count - 1)
                    {
                        sb.Append("|");
                    }
                }
                sb.AppendLine();
            }
        }

        /// <summary>
        /// Only the visible columns that are bound to a data property are passed to the form. The
        /// task completes only after the user closes the dialog.
        /// </summary>
        public Task ExportToExcelAsync(DataTable data, DataGridView grid, string titulo, string fileFullPath)
        {
            return Task.Run(() =>
            {
                // A null grid returns without showing the form. The data argument is not checked
                // here.
                if (grid == null) return;

                var colList = new List<MyColumna>();
                // The column list is filled completely on the UI thread before the form receives
                // it.
                if (grid.InvokeRequired)
                {
                    grid.Invoke(new Action(() => LoadColumns(grid, colList)));
                }
                else
                {
                    LoadColumns(grid, colList);
                }

                // ShowDialog has to run on the thread that owns the grid. Invoke keeps this pool
                // thread waiting until the dialog closes.
                if (grid.InvokeRequired)
                {
                    grid.Invoke(new Action(() => ShowExcelForm(data, titulo, fileFullPath, colList)));
                }
                else
                {
                    ShowExcelForm(data, titulo, fileFullPath, colList);
                }
            });
        }

        /// <summary>
        /// Columns follow collection index order, not display order. Hidden columns and columns
        /// with an empty DataPropertyName are skipped.
        /// </summary>
        private void LoadColumns(DataGridView grid, List<MyColumna> colList)
        {
            foreach (DataGridViewColumn item in grid.Columns)
            {
                if (item.Visible && !string.IsNullOrEmpty(item.DataPropertyName))
                {
                    colList.Add(new MyColumna(item.HeaderText, item.DataPropertyName, false));
                }
            }
        }

        /// <summary>
        /// The using block disposes the form as soon as ShowDialog returns.
        /// </summary>
        private void ShowExcelForm(DataTable data, string titulo, string fileFullPath, List<MyColumna> colList)
        {
            using (FormExportToExcel form = new FormExportToExcel())
            {
                form.titulo = titulo;
                form.DTData = data;
                form.colList = colList;
                form.esInicio = true;
                form.PathArchivo = fileFullPath;

                // Modal en nivel UI
                form.ShowDialog();
            }
        }

        /// <summary>
        /// Writes every column of the DataTable without using any grid. A null table, or one with
        /// no columns, writes no file.
        /// </summary>
        public Task ExportToExcelCleanAsync(DataTable data, string titulo, string fileFullPath)
        {
            return Task.Run(() =>
            {
                if (data == null || data.Columns.Count == 0) return;

                using (var workbook = new XLWorkbook())
                {
                    // A blank title gives "Datos", and a title longer than 30 characters keeps
                    // only its first 30. Replacing characters afterwards does not change that
                    // length.
                    string safeTitulo = string.IsNullOrWhiteSpace(titulo) ? 
                        "Datos" : (titulo.Length > 30 ? titulo.Substring(0, 30) : titulo);
                    
                    // Eliminar caracteres prohibidos en nombres de hoja (: \ / ? * [ ])
                    foreach (var c in ":\\/?*[]")
                    {
                        // Each forbidden character becomes an underscore, so "Ventas/Compras"
                        // becomes "Ventas_Compras".
                        safeTitulo = safeTitulo.Replace(c, '_');
                    }

                    var worksheet = workbook.Worksheets.Add(safeTitulo);

                    // Fila Inicial: Título del Reporte
                    int currentRow = 1;
                    // The title row shows the full original title, not the shortened sheet name.
                    if (!string.IsNullOrWhiteSpace(titulo))
                    {
                        // The title sits in A1 and is merged across as many columns as the table
                        // has, so it spans the table's width.
                        var cellTitulo = worksheet.Cell(currentRow, 1);
                        cellTitulo.Value = titulo;
                        cellTitulo.Style.Font.Bold = true;
                        cellTitulo.Style.Font.FontSize = 14;
                        cellTitulo.Style.Font.FontColor = XLColor.FromHtml("#1B365D");

                        // Mezclar celdas horizontales para el título
                        worksheet.Range(currentRow, 1, currentRow, Math.Max(1, data.Columns.Count)).Merge();
                        // The title takes row 1 and row 2 stays blank, so the table header lands
                        // on row 3. Without a title the header starts on row 1.
                        currentRow += 2;
                    }

                    // Insertar tabla con los datos
                    var tableRange = worksheet.Cell(currentRow, 1).InsertTable(data);
                    // InsertTable writes a header row from the column names, followed by one row
                    // per DataRow.
                    tableRange.Theme = XLTableTheme.TableStyleMedium9;

                    // Autoajustar el ancho de las columnas
                    worksheet.Columns().AdjustToContents();

                    // Asegurar directorio de salida
                    if (string.IsNullOrWhiteSpace(fileFullPath))
                    {
                        // With no path given, the file goes to the user's Documents folder as
                        // Export_yyyyMMdd_HHmmss.xlsx, stamped with local time.
                        string docsFolder = Environment.GetFolderPath(Environment.SpecialFolder.MyDocuments);
                        fileFullPath = Path.Combine(docsFolder, $"Export_{DateTime.Now:yyyyMMdd_HHmmss}.xlsx");
                    }

                    // For a bare file name this returns empty, so no folder is created and the
                    // path is resolved against the current directory.
                    string dir = Path.GetDirectoryName(fileFullPath);
                    if (!string.IsNullOrEmpty(dir) && !Directory.Exists(dir))
                    {
                        Directory.CreateDirectory(dir);
                    }

                    // Guardar físicamente el documento
                    workbook.SaveAs(fileFullPath);
                }
            });
        }

        /// <summary>
        /// Exporta la planilla de nómina aprobada al formato bancario (RNC|Cuenta Origen|Cuenta Destino|Monto A Pagar)
        /// </summary>
        public void ExportarNominaAprobadaAExcel(string pathFile, string rncEmpresa, string cuentaBancoEmpresa, System.Data.DataTable dtData)
        {
            // Forwards to the static implementation, which is also callable without an instance.
            ExportarNominaAprobadaAExcelDirecto(pathFile, rncEmpresa, cuentaBancoEmpresa, dtData);
        }

        /// <summary>
        /// Implementación estática de exportación del formato bancario usando ClosedXML
        /// </summary>
        public static void ExportarNominaAprobadaAExcelDirecto(string pathFile, string rncEmpresa, string cuentaBancoEmpresa, System.Data.DataTable dtData)
        {
            // A whitespace-only path also throws ArgumentNullException. A null or empty table
            // returns before any folder is created or file deleted, so an existing file is left
            // untouched.
            if (string.IsNullOrWhiteSpace(pathFile)) throw new ArgumentNullException(nameof(pathFile));
            if (dtData == null || dtData.Rows.Count == 0) return;

            // Asegurar directorio
            string dir = Path.GetDirectoryName(pathFile);
            if (!string.IsNullOrEmpty(dir) && !Directory.Exists(dir))
            {
                Directory.CreateDirectory(dir);
            }

            // Limpiar archivo previo si existe
            if (File.Exists(pathFile))
            {
                // The old file is removed before the workbook is built, so an exception after this
                // point leaves no file at the path.
                File.Delete(pathFile);
            }

            using (var workbook = new XLWorkbook())
            {
                var worksheet = workbook.Worksheets.Add("Nomina");

                // Encabezados de columna estrictos
                worksheet.Cell(1, 1).Value = "RNC";
                worksheet.Cell(1, 2).Value = "CUENTA ORIGEN";
                worksheet.Cell(1, 3).Value = "CUENTA DESTINO";
                worksheet.Cell(1, 4).Value = "MONTO A PAGAR";
                worksheet.Cell(1, 5).Value = "REGISTRO ID";
                worksheet.Cell(1, 6).Value = "NOMBRE";
                worksheet.Cell(1, 7).Value = "FORMA PAGO";

                // Formatear encabezados
                var headerRange = worksheet.Range(1, 1, 1, 7);
                // Styling covers only A1:G1, the seven fixed headers.
                headerRange.Style.Font.Bold = true;
                headerRange.Style.Fill.BackgroundColor = XLColor.FromHtml("#1B365D");
                headerRange.Style.Font.FontColor = XLColor.White;

                // Data starts on row 2. registroId is a 1-based counter per output row, unrelated
                // to any id column in the data.
                int currentRow = 2;
                int registroId = 1;

                foreach (System.Data.DataRow row in dtData.Rows)
                {
                    // Obtener nombre del empleado y monto a pagar
                    string nombreEmpleado = row.Table.Columns.Contains("Nombre") ? Convert.ToString(row["Nombre"]) : "";
                    // The amount is parsed from its text with the current culture. A missing
                    // column, DBNull or text that does not parse leaves 0.
                    double montoAPagar = 0;
                    if (row.Table.Columns.Contains("Monto_APagar") && row["Monto_APagar"] != DBNull.Value)
                    {
                        double.TryParse(Convert.ToString(row["Monto_APagar"]), out montoAPagar);
                    }

                    // Agregar la cuenta de destino (tomar del calculado, de transferencia, o cuenta directa del empleado)
                    string cuentaDestino = "";
                    // The destination account is tried from Cuenta_Banco_Calculada, then
                    // Cuenta_Banco_Destino, then Cuenta_Banco_No. A later column is used only when
                    // the earlier result is blank, so a blank calculated value with Destino "123"
                    // gives "123". If none has a value, the cell stays empty.
                    if (row.Table.Columns.Contains("Cuenta_Banco_Calculada") && row["Cuenta_Banco_Calculada"] != DBNull.Value)
                    {
                        cuentaDestino = Convert.ToString(row["Cuenta_Banco_Calculada"]);
                    }
                    if (string.IsNullOrWhiteSpace(cuentaDestino) && row.Table.Columns.Contains("Cuenta_Banco_Destino") && row["Cuenta_Banco_Destino"] != DBNull.Value)
                    {
                        cuentaDestino = Convert.ToString(row["Cuenta_Banco_Destino"]);
                    }
                    if (string.IsNullOrWhiteSpace(cuentaDestino) && row.Table.Columns.Contains("Cuenta_Banco_No") && row["Cuenta_Banco_No"] != DBNull.Value)
                    {
                        cuentaDestino = Convert.ToString(row["Cuenta_Banco_No"]);
                    }

                    // Forma_Pago_Calculada wins whenever it is present and not DBNull, even if
                    // blank, unlike the account fallback. Next comes Forma_Pago, and failing both
                    // the value is "CHK".
                    string formaPago = row.Table.Columns.Contains("Forma_Pago_Calculada") && row["Forma_Pago_Calculada"] != DBNull.Value ? 
                        Convert.ToString(row["Forma_Pago_Calculada"]) : 
                        (row.Table.Columns.Contains("Forma_Pago") && row["Forma_Pago"] != DBNull.Value ? Convert.ToString(row["Forma_Pago"]) : "CHK");

                    // Rellenar datos
                    worksheet.Cell(currentRow, 1).Value = rncEmpresa ?? "";
                    worksheet.Cell(currentRow, 2).Value = cuentaBancoEmpresa ?? "";
                    worksheet.Cell(currentRow, 3).Value = cuentaDestino ?? "";
                    // The amount is stored as a number and shown with two decimals, so 1234.5
                    // displays as 1,234.50.
                    worksheet.Cell(currentRow, 4).Value = montoAPagar;
                    worksheet.Cell(currentRow, 4).Style.NumberFormat.Format = "#,##0.00";
                    worksheet.Cell(currentRow, 5).Value = registroId;
                    worksheet.Cell(currentRow, 6).Value = nombreEmpleado;
                    worksheet.Cell(currentRow, 7).Value = formaPago;

                    currentRow++;
                    registroId++;
                }

                // Fila TOTAL (usando fórmula SUM)
                int lastRow = currentRow - 1;
                // Since the table had at least one row, this always holds. For three employees in
                // rows 2 to 4, D5 gets SUM(D2:D4), and no other cell on that row is filled.
                if (lastRow >= 2)
                {
                    worksheet.Cell(currentRow, 4).FormulaA1 = $"SUM(D2:D{lastRow})";
                    worksheet.Cell(currentRow, 4).Style.Font.Bold = true;
                    worksheet.Cell(currentRow, 4).Style.NumberFormat.Format = "#,##0.00";
                }

                // Widths are fitted after the total row, so they account for every written cell.
                worksheet.Columns().AdjustToContents();
                workbook.SaveAs(pathFile);
            }
        }
    }
}
