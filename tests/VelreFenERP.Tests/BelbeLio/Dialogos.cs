using DralaZo.Forms;
using System.Data;
using System.Reflection;
using System.Windows.Forms;

namespace VelreFenERP.Tests.BelbeLio
{
    /// <summary>
    /// Atiende, mientras dura la prueba, los diálogos modales que abren las pantallas: anota el
    /// mensaje y responde Sí/Aceptar; en una búsqueda acepta la primera fila; de una vista previa
    /// anota el título, el .rdlc y las filas, y la cierra.
    /// </summary>
    internal sealed class Dialogos : IDisposable
    {
        private readonly System.Windows.Forms.Timer _timer = new System.Windows.Forms.Timer { Interval = 50 };

        public List<string> Mensajes { get; } = new List<string>();
        public List<(string Titulo, string Reporte, DataTable Datos)> Reportes { get; } = new List<(string, string, DataTable)>();

        public Dialogos()
        {
            _timer.Tick += (s, e) =>
            {
                foreach (Form f in Application.OpenForms.Cast<Form>().Where(f => f.Modal && f.Visible).ToList()) Atender(f);
            };
            _timer.Start();
        }

        private void Atender(Form f)
        {
            switch (f)
            {
                case ERPDialogoMensaje d:
                    Mensajes.Add(d.MensajePrincipal);
                    d.DialogResult = d.Botones == ERPDialogoBotones.YesNo ? DialogResult.Yes : DialogResult.OK;
                    break;
                case ERPFormBusquedaGeneral b:
                    ((Button)b.Controls.Find("btnAceptar", true)[0]).PerformClick();
                    break;
                case ERPFormPreviewRDLC p:
                    Reportes.Add((p.titulo, Path.GetFileName(p.pathReporte), p.DTData));
                    p.Close();
                    break;
                default:
                    // MessageBox de Mono: el texto está en su campo msgbox_text.
                    Mensajes.Add(f.GetType().GetField("msgbox_text", BindingFlags.Instance | BindingFlags.NonPublic)?.GetValue(f) as string ?? f.Text);
                    f.DialogResult = DialogResult.OK;
                    break;
            }
        }

        /// <summary>Último mensaje mostrado.</summary>
        public string Ultimo => Mensajes.LastOrDefault() ?? "";

        public void Dispose()
        {
            _timer.Stop();
            _timer.Dispose();
        }
    }
}
