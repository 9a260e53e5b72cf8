/*
 * Exports a DataTable to an .xlsx file. OnLoad proposes a path and lists columns from colList, or
 * from DTData's columns when colList is empty. Exportar copies the checked columns into a new
 * table and renames them to their titles. It then passes that table and titulo to ExportService.
 * lOK turns true only after the service finishes; on an exception, the error is shown and the form
 * stays open.
 */
using DralaZo.Controles;
using DralaZo.Enums;
using DralaZo.Servicios;
using DralaZo.Utilidades;
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Windows.Forms;

namespace DralaZo.Forms
{
    /// <summary>
    /// Exportación a Excel: se eligen las columnas (colList) y el archivo (PathArchivo) y se
    /// escribe DTData con el título, un encabezado por columna y una fila por registro.
    /// </summary>
    public class FormExportToExcel : Form
    {
        private readonly CheckedListBox lstColumnas = new CheckedListBox { Name = "lstColumnas", Dock = DockStyle.Fill, CheckOnClick = true };
        private readonly TextBox txtArchivo = new TextBox { Name = "txtArchivo", Dock = DockStyle.Fill };

        public string titulo { get; set; } = "";
        public DataTable DTData { get; set; }
        /// <summary>
        /// An entry is exported only if its NombreCampo names a column of DTData. Entries that
        /// match no column are dropped at export.
        /// </summary>
        public List<MyColumna> colList { get; set; } = new List<MyColumna>();

        /// <summary>True al abrir: todas las columnas quedan marcadas.</summary>
        public bool esInicio { get; set; }

        /// <summary>Archivo .xlsx de salida.</summary>
        public string PathArchivo { get; set; } = "";

        /// <summary>True cuando el archivo se escribió.</summary>
        public bool lOK { get; private set; }

        public FormExportToExcel()
        {
            Text = "EXPORTAR A EXCEL";
            Size = new Size(480, 460);
            StartPosition = FormStartPosition.CenterParent;
            var pnArchivo = new TableLayoutPanel { Dock = DockStyle.Top, Height = 40, ColumnCount = 2, Padding = new Padding(6) };
            pnArchivo.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100));
            pnArchivo.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 40));
            var btnArchivo = new Button { Text = "...", Dock = DockStyle.Fill };
            btnArchivo.Click += (s, e) => ElegirArchivo();
            pnArchivo.Controls.Add(txtArchivo, 0, 0);
            pnArchivo.Controls.Add(btnArchivo, 1, 0);

            var pnBotones = new Panel { Dock = DockStyle.Bottom, Height = 44 };
            var btnCancelar = new VelreFenButton { Name = "btnCancelar", Text = "Cancelar", Dock = DockStyle.Right, Width = 110, TipoBoton = TbTipoBoton.Cancelar, DialogResult = DialogResult.Cancel };
            var btnExportar = new VelreFenButton { Name = "btnExportar", Text = "Exportar", Dock = DockStyle.Right, Width = 110, TipoBoton = TbTipoBoton.Excel };
            btnExportar.Click += (s, e) => Exportar();
            pnBotones.Controls.Add(btnExportar);
            pnBotones.Controls.Add(btnCancelar);
            Controls.Add(lstColumnas);
            Controls.Add(pnArchivo);
            Controls.Add(pnBotones);
            CancelButton = btnCancelar;
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            // With no path given, the default is the Documents folder with "Export_" followed by
            // the current time as yyyyMMdd_HHmmss and ".xlsx".
            txtArchivo.Text = string.IsNullOrWhiteSpace(PathArchivo)
                ? Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.MyDocuments), "Export_" + DateTime.Now.ToString("yyyyMMdd_HHmmss") + ".xlsx")
                : PathArchivo;
            IEnumerable<MyColumna> columnas = colList != null && colList.Count > 0
                ? colList
                : (DTData?.Columns.Cast<DataColumn>() ?? Enumerable.Empty<DataColumn>()).Select(c => new MyColumna(c.ColumnName, c.ColumnName));
            lstColumnas.Items.Clear();
            foreach (MyColumna col in columnas)
            {
                // Value keeps the field name used to find the column. Text keeps the title that
                // becomes the header.
                lstColumnas.Items.Add(new ComboboxItem { Text = col.HeaderText, Value = col.NombreCampo }, esInicio);
            }
        }

        private void ElegirArchivo()
        {
            // Only the file name is proposed; the folder is the dialog's own default.
            using var dialogo = new SaveFileDialog { Filter = "Libro de Excel (*.xlsx)|*.xlsx", FileName = Path.GetFileName(txtArchivo.Text) };
            if (dialogo.ShowDialog(this) == DialogResult.OK) txtArchivo.Text = dialogo.FileName;
        }

        /// <summary>
        /// Escribe el archivo con las columnas marcadas, en su orden y con su título como
        /// encabezado (ExportService.ExportToExcelCleanAsync).
        /// </summary>
        public void Exportar()
        {
            try
            {
                // CheckedItems keeps list order. Items whose field is not in DTData are skipped,
                // and all are skipped when DTData is null.
                var elegidas = lstColumnas.CheckedItems.Cast<ComboboxItem>().Where(c => DTData != null && DTData.Columns.Contains(Convert.ToString(c.Value))).ToList();
                if (elegidas.Count == 0)
                {
                    ERPDialogoMensaje.MostrarAdvertencia("Debe marcar al menos una columna.", "¡Advertencia!", null, null, null, this);
                    return;
                }
                // The text box wins, so a path typed by hand is used even when the dialog was
                // never opened.
                PathArchivo = txtArchivo.Text.Trim();

                // Distinct keeps one copy when two items share a field, because a table cannot
                // hold two columns with the same name.
                DataTable datos = new DataView(DTData).ToTable(false, elegidas.Select(c => Convert.ToString(c.Value)).Distinct().ToArray());
                foreach (ComboboxItem c in elegidas)
                {
                    // El título pasa a ser el encabezado, salvo que esté en blanco o ya lo tenga otra columna.
                    DataColumn? columna = datos.Columns[Convert.ToString(c.Value)];
                    // With fields COD and NOM titled "Código" and "Nombre", both columns are
                    // renamed. If two items share the title "Total", only the first is renamed and
                    // the second keeps its field name.
                    if (columna != null && !string.IsNullOrWhiteSpace(c.Text) && (datos.Columns[c.Text] ?? columna) == columna) columna.ColumnName = c.Text;
                }
                IExportService exportar = new ExportService();
                // The call waits synchronously, so the form does not respond until the file is
                // written or the export fails.
                exportar.ExportToExcelCleanAsync(datos, titulo, PathArchivo).GetAwaiter().GetResult();

                // This lOK belongs to this form, since it derives from Form rather than the ERP
                // base.
                lOK = true;
                DialogResult = DialogResult.OK;
                Close();
            }
            catch (Exception ex)
            {
                ERPDialogoMensaje.MostrarError("No se pudo exportar: " + ex.Message, "¡Error Inesperado!", "Exportar", 0, null, this);
            }
        }
    }
}
