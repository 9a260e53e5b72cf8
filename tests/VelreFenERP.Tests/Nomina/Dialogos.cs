using DralaZo.Forms;
using System.Windows.Forms;

namespace VelreFenERP.Tests.Nomina
{
    /// <summary>
    /// Atiende los diálogos del ERP (ERPDialogoMensaje) que se abran mientras dure: anota cada
    /// mensaje y contesta las preguntas con Sí, salvo las que <c>responderNo</c> señale.
    /// </summary>
    public sealed class Dialogos : IDisposable
    {
        public readonly List<string> Mensajes = new List<string>();
        private readonly System.Windows.Forms.Timer _timer = new System.Windows.Forms.Timer { Interval = 50 };

        public Dialogos(Func<string, bool>? responderNo = null)
        {
            _timer.Tick += (s, e) =>
            {
                foreach (var d in Application.OpenForms.OfType<ERPDialogoMensaje>().Where(f => f.Visible && f.Tag == null).ToList())
                {
                    d.Tag = this;
                    Mensajes.Add(d.MensajePrincipal);
                    d.DialogResult = d.Botones != ERPDialogoBotones.YesNo ? DialogResult.OK : responderNo?.Invoke(d.MensajePrincipal) == true ? DialogResult.No : DialogResult.Yes;
                }
            };
            _timer.Start();
        }

        public void Dispose() => _timer.Dispose();
    }
}
