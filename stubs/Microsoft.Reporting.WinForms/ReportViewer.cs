// Stand-in de Microsoft.Reporting.WinForms: el control visor, con imprimir y guardar.
using System.Collections.Generic;
using System.Drawing.Printing;
using System.IO;

namespace Microsoft.Reporting.WinForms
{
    /// <summary>
    /// Visor de reportes: muestra las páginas de LocalReport una debajo de otra, con una barra
    /// para imprimir y para guardar como PDF.
    /// </summary>
    public class ReportViewer : UserControl
    {
        private readonly Panel _hoja = new Panel { Dock = DockStyle.Fill, AutoScroll = true, BackColor = Color.DimGray };
        private readonly ToolStrip _barra = new ToolStrip { Dock = DockStyle.Top, GripStyle = ToolStripGripStyle.Hidden };
        private List<Bitmap> _paginas = new List<Bitmap>();

        public ReportViewer()
        {
            var imprimir = new ToolStripButton("Imprimir");
            imprimir.Click += (s, e) => PrintDialog();
            var guardar = new ToolStripButton("Guardar");
            guardar.Click += (s, e) => GuardarComo();
            _barra.Items.Add(imprimir);
            _barra.Items.Add(guardar);
            Controls.Add(_hoja);
            Controls.Add(_barra);
            Disposed += (s, e) => LiberarPaginas();
        }

        public LocalReport LocalReport { get; } = new LocalReport();

        /// <summary>
        /// This property is only stored. Setting Remote does not switch this viewer to a server
        /// report, as the library's viewer does.
        /// </summary>
        public ProcessingMode ProcessingMode { get; set; } = ProcessingMode.Local;

        /// <summary>Vuelve a dibujar el reporte con sus datos y parámetros actuales.</summary>
        public void RefreshReport()
        {
            LiberarPaginas();
            _hoja.Controls.Clear();
            // In this stub the pages are drawn synchronously on the calling thread. The library's
            // RefreshReport processes the report in the background and raises RenderingComplete
            // when it finishes.
            _paginas = LocalReport.Paginas();
            int y = 8;
            foreach (Bitmap p in _paginas)
            {
                _hoja.Controls.Add(new PictureBox { Image = p, SizeMode = PictureBoxSizeMode.AutoSize, Location = new Point(8, y) });
                y += p.Height + 8;
            }
        }

        /// <summary>Imprime las páginas en la impresora que se elija.</summary>
        public DialogResult PrintDialog()
        {
            if (_paginas.Count == 0) RefreshReport();
            using var documento = new PrintDocument { DocumentName = LocalReport.Titulo() };
            using var dialogo = new PrintDialog { Document = documento, UseEXDialog = true };
            DialogResult r = dialogo.ShowDialog(this);
            if (r == DialogResult.OK) Imprimir(documento);
            return r;
        }

        private void Imprimir(PrintDocument documento)
        {
            int siguiente = 0;
            documento.PrintPage += (s, e) =>
            {
                e.Graphics.DrawImage(_paginas[siguiente], e.MarginBounds.Left - e.PageSettings.Margins.Left, e.MarginBounds.Top - e.PageSettings.Margins.Top);
                siguiente++;
                e.HasMorePages = siguiente < _paginas.Count;
            };
            documento.Print();
        }

        private void GuardarComo()
        {
            using var dialogo = new SaveFileDialog { Filter = "PDF (*.pdf)|*.pdf", FileName = LocalReport.Titulo() };
            if (dialogo.ShowDialog(this) != DialogResult.OK) return;
            File.WriteAllBytes(dialogo.FileName, LocalReport.Render("PDF"));
        }

        private void LiberarPaginas()
        {
            foreach (Bitmap p in _paginas) p.Dispose();
            _paginas.Clear();
        }
    }
}
