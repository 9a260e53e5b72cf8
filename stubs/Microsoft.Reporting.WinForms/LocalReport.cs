// Stand-in de Microsoft.Reporting.WinForms (ReportViewer para RDLC, que no se sirve): solo los
// miembros que llama el programa. No ejecuta el diseño del .rdlc: toma de él el título y los
// campos del conjunto de datos y los dibuja sobre las filas de datos como una tabla paginada.
using System.Collections.ObjectModel;
using System.Data;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Xml.Linq;

namespace Microsoft.Reporting.WinForms
{
    /// <summary>Modo de proceso del visor (solo Local).</summary>
    public enum ProcessingMode
    {
        Local
    }

    /// <summary>Origen de datos con nombre (el DataSet del .rdlc) y su tabla.</summary>
    public sealed class ReportDataSource
    {
        public ReportDataSource(string name, object value)
        {
            Name = name;
            Value = value;
        }

        public string Name { get; set; } = "";
        public object? Value { get; set; }
    }

    public sealed class ReportDataSourceCollection : Collection<ReportDataSource>
    {
    }

    /// <summary>Valor de un parámetro del reporte.</summary>
    public sealed class ReportParameter
    {
        public ReportParameter(string name, string value)
        {
            Name = name;
            Values.Add(value);
        }

        public string Name { get; set; } = "";
        public System.Collections.Specialized.StringCollection Values { get; } = new System.Collections.Specialized.StringCollection();
    }

    /// <summary>Parámetro declarado en el .rdlc.</summary>
    public sealed class ReportParameterInfo
    {
        internal ReportParameterInfo(string name) { Name = name; }

        public string Name { get; }
    }

    public sealed class ReportParameterInfoCollection : ReadOnlyCollection<ReportParameterInfo>
    {
        internal ReportParameterInfoCollection(System.Collections.Generic.IList<ReportParameterInfo> lista) : base(lista) { }
    }

    /// <summary>
    /// Reporte local: la definición .rdlc (ReportPath), sus orígenes de datos y parámetros, y el
    /// dibujo de sus páginas.
    /// </summary>
    public sealed class LocalReport
    {
        private string _reportPath = "";
        private XDocument? _definicion;
        private readonly System.Collections.Generic.Dictionary<string, string> _parametros = new System.Collections.Generic.Dictionary<string, string>(System.StringComparer.OrdinalIgnoreCase);

        public string ReportPath
        {
            get => _reportPath;
            set
            {
                _reportPath = value ?? "";
                _definicion = string.IsNullOrWhiteSpace(_reportPath) ? null : XDocument.Load(_reportPath);
            }
        }

        public string DisplayName { get; set; } = "";

        public ReportDataSourceCollection DataSources { get; } = new ReportDataSourceCollection();

        private System.Collections.Generic.IEnumerable<XElement> Elementos(string nombre) =>
            _definicion?.Descendants().Where(e => e.Name.LocalName == nombre) ?? Enumerable.Empty<XElement>();

        private static string Hijo(XElement e, string nombre) =>
            e.Elements().FirstOrDefault(x => x.Name.LocalName == nombre)?.Value ?? "";

        /// <summary>Nombres de los DataSet del .rdlc.</summary>
        public System.Collections.Generic.IList<string> GetDataSourceNames() =>
            Elementos("DataSet").Select(d => (string?)d.Attribute("Name") ?? "").Where(n => n != "").ToList();

        public ReportParameterInfoCollection GetParameters() =>
            new ReportParameterInfoCollection(Elementos("ReportParameter").Select(p => new ReportParameterInfo((string?)p.Attribute("Name") ?? "")).ToList());

        public void SetParameters(System.Collections.Generic.IEnumerable<ReportParameter> parametros)
        {
            foreach (ReportParameter p in parametros)
            {
                _parametros[p.Name] = p.Values.Count > 0 ? p.Values[0] ?? "" : "";
            }
        }

        /// <summary>
        /// Título: DisplayName, o el parámetro Titulo, o el primer cuadro de texto fijo del
        /// encabezado del .rdlc, o el nombre del archivo.
        /// </summary>
        internal string Titulo()
        {
            if (!string.IsNullOrWhiteSpace(DisplayName)) return DisplayName;
            string? parametro = _parametros.Where(p => p.Key.IndexOf("titulo", System.StringComparison.OrdinalIgnoreCase) >= 0).Select(p => p.Value).FirstOrDefault(v => !string.IsNullOrWhiteSpace(v));
            if (parametro != null) return parametro;
            string? fijo = Elementos("Textbox").SelectMany(t => t.Descendants().Where(v => v.Name.LocalName == "Value")).Select(v => v.Value.Trim()).FirstOrDefault(v => v.Length > 0 && !v.StartsWith("="));
            return fijo ?? (string.IsNullOrWhiteSpace(_reportPath) ? "Reporte" : Path.GetFileNameWithoutExtension(_reportPath));
        }

        /// <summary>Los parámetros dados, salvo el título, como líneas "Nombre: valor".</summary>
        internal System.Collections.Generic.IEnumerable<string> LineasParametros() =>
            _parametros.Where(p => p.Key.IndexOf("titulo", System.StringComparison.OrdinalIgnoreCase) < 0 && !string.IsNullOrWhiteSpace(p.Value)).Select(p => p.Key + ": " + p.Value);

        /// <summary>
        /// Tabla a dibujar: la del primer origen de datos, con las columnas que el .rdlc declara
        /// como campos (en su orden; todas si no declara ninguno).
        /// </summary>
        internal DataTable Datos()
        {
            DataTable tabla = DataSources.Count > 0 && DataSources[0].Value is DataTable dt ? dt : new DataTable();
            var campos = Elementos("Field").Select(f => Hijo(f, "DataField")).Where(c => c != "" && tabla.Columns.Contains(c)).Distinct().ToArray();
            return campos.Length == 0 ? tabla : tabla.DefaultView.ToTable(false, campos);
        }

        /// <summary>Páginas del reporte dibujadas a 96 ppp en tamaño carta.</summary>
        internal System.Collections.Generic.List<Bitmap> Paginas() => RenderizadorTabla.Dibujar(Titulo(), LineasParametros().ToList(), Datos());

        /// <summary>El reporte en el formato pedido: solo "PDF" (una página por imagen).</summary>
        public byte[] Render(string format)
        {
            if (!string.Equals((format ?? "").Trim(), "PDF", System.StringComparison.OrdinalIgnoreCase))
                throw new System.NotSupportedException("Formato de reporte no disponible: " + format + " (PDF).");
            return PdfDePaginas(Paginas());
        }

        /// <summary>PDF con cada página como imagen JPEG a tamaño carta (612 × 792 puntos).</summary>
        private static byte[] PdfDePaginas(System.Collections.Generic.List<Bitmap> paginas)
        {
            var ms = new MemoryStream();
            var offsets = new System.Collections.Generic.List<long>();
            void Escribir(string texto) { byte[] b = System.Text.Encoding.ASCII.GetBytes(texto); ms.Write(b, 0, b.Length); }
            void Objeto(string cuerpo) { offsets.Add(ms.Position); Escribir((offsets.Count) + " 0 obj\n" + cuerpo + "\nendobj\n"); }

            Escribir("%PDF-1.4\n");
            int n = paginas.Count;
            var kids = string.Join(" ", Enumerable.Range(0, n).Select(i => (3 + i * 3) + " 0 R"));
            Objeto("<< /Type /Catalog /Pages 2 0 R >>");
            Objeto("<< /Type /Pages /Kids [" + kids + "] /Count " + n + " >>");
            foreach (Bitmap pagina in paginas)
            {
                int id = offsets.Count + 1;
                byte[] jpeg;
                using (var img = new MemoryStream())
                {
                    pagina.Save(img, ImageFormat.Jpeg);
                    jpeg = img.ToArray();
                }
                pagina.Dispose();
                string contenido = "q 612 0 0 792 0 0 cm /Im0 Do Q";
                Objeto("<< /Type /Page /Parent 2 0 R /MediaBox [0 0 612 792] /Resources << /XObject << /Im0 " + (id + 2) + " 0 R >> >> /Contents " + (id + 1) + " 0 R >>");
                Objeto("<< /Length " + contenido.Length + " >>\nstream\n" + contenido + "\nendstream");
                offsets.Add(ms.Position);
                Escribir((id + 2) + " 0 obj\n<< /Type /XObject /Subtype /Image /Width " + RenderizadorTabla.Ancho + " /Height " + RenderizadorTabla.Alto + " /ColorSpace /DeviceRGB /BitsPerComponent 8 /Filter /DCTDecode /Length " + jpeg.Length + " >>\nstream\n");
                ms.Write(jpeg, 0, jpeg.Length);
                Escribir("\nendstream\nendobj\n");
            }
            long xref = ms.Position;
            var sb = new System.Text.StringBuilder("xref\n0 " + (offsets.Count + 1) + "\n0000000000 65535 f \n");
            foreach (long o in offsets) sb.Append(o.ToString("D10")).Append(" 00000 n \n");
            sb.Append("trailer\n<< /Size " + (offsets.Count + 1) + " /Root 1 0 R >>\nstartxref\n" + xref + "\n%%EOF\n");
            Escribir(sb.ToString());
            return ms.ToArray();
        }
    }
}
