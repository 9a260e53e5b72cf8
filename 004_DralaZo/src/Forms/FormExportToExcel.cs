using ClosedXML.Excel;
using DralaZo.Controles;
using DralaZo.Enums;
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
            txtArchivo.Text = string.IsNullOrWhiteSpace(PathArchivo)
                ? Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.MyDocuments), "Export_" + DateTime.Now.ToString("yyyyMMdd_HHmmss") + ".xlsx")
                : PathArchivo;
            IEnumerable<MyColumna> columnas = colList != null && colList.Count > 0
                ? colList
                : (DTData?.Columns.Cast<DataColumn>() ?? Enumerable.Empty<DataColumn>()).Select(c => new MyColumna(c.ColumnName, c.ColumnName));
            lstColumnas.Items.Clear();
            foreach (MyColumna col in columnas)
            {
                lstColumnas.Items.Add(new ComboboxItem { Text = col.HeaderText, Value = col.NombreCampo }, esInicio);
            }
        }

        private void ElegirArchivo()
        {
            using var dialogo = new SaveFileDialog { Filter = "Libro de Excel (*.xlsx)|*.xlsx", FileName = Path.GetFileName(txtArchivo.Text) };
            if (dialogo.ShowDialog(this) == DialogResult.OK) txtArchivo.Text = dialogo.FileName;
        }

        /// <summary>Escribe el archivo con las columnas marcadas.</summary>
        public void Exportar()
        {
            try
            {
                var elegidas = lstColumnas.CheckedItems.Cast<ComboboxItem>().Where(c => DTData != null && DTData.Columns.Contains(Convert.ToString(c.Value))).ToList();
                if (elegidas.Count == 0)
                {
                    ERPDialogoMensaje.MostrarAdvertencia("Debe marcar al menos una columna.", "¡Advertencia!", null, null, null, this);
                    return;
                }
                PathArchivo = txtArchivo.Text.Trim();
                string dir = Path.GetDirectoryName(PathArchivo);
                if (!string.IsNullOrEmpty(dir) && !Directory.Exists(dir)) Directory.CreateDirectory(dir);

                using (var libro = new XLWorkbook())
                {
                    var hoja = libro.Worksheets.Add("Datos");
                    int fila = 1;
                    if (!string.IsNullOrWhiteSpace(titulo))
                    {
                        hoja.Cell(fila, 1).Value = titulo;
                        hoja.Cell(fila, 1).Style.Font.Bold = true;
                        hoja.Cell(fila, 1).Style.Font.FontSize = 14;
                        fila += 2;
                    }
                    for (int c = 0; c < elegidas.Count; c++)
                    {
                        hoja.Cell(fila, c + 1).Value = elegidas[c].Text;
                        hoja.Cell(fila, c + 1).Style.Font.Bold = true;
                    }
                    foreach (DataRow registro in DTData.Rows)
                    {
                        fila++;
                        for (int c = 0; c < elegidas.Count; c++)
                        {
                            hoja.Cell(fila, c + 1).Value = ValorCelda(registro[Convert.ToString(elegidas[c].Value)]);
                        }
                    }
                    hoja.Columns().AdjustToContents();
                    libro.SaveAs(PathArchivo);
                }
                lOK = true;
                DialogResult = DialogResult.OK;
                Close();
            }
            catch (Exception ex)
            {
                ERPDialogoMensaje.MostrarError("No se pudo exportar: " + ex.Message, "¡Error Inesperado!", "Exportar", 0, null, this);
            }
        }

        private static XLCellValue ValorCelda(object valor) => valor switch
        {
            null => Blank.Value,
            DBNull => Blank.Value,
            bool b => b,
            DateTime f => f,
            decimal d => d,
            double d => d,
            float f => f,
            int i => i,
            long l => l,
            short s => s,
            byte b => b,
            _ => Convert.ToString(valor) ?? ""
        };
    }
}
