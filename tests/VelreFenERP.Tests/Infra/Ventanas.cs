using System.Windows.Forms;
using Xunit;

namespace VelreFenERP.Tests.DralaZo
{
    /// <summary>
    /// Las pruebas con ventanas corren una tras otra en el hilo de la prueba (Windows Forms de Mono
    /// bajo Xvfb). Un diálogo modal se atiende desde un temporizador de ese hilo mientras está
    /// abierto.
    /// </summary>
    [CollectionDefinition(Ventanas.Coleccion, DisableParallelization = true)]
    public sealed class Ventanas
    {
        public const string Coleccion = "Ventanas";

        /// <summary>
        /// Cuando se abra un formulario de tipo T, ejecuta accion sobre él (una sola vez). Devuelve
        /// el temporizador, que se detiene solo.
        /// </summary>
        public static System.Windows.Forms.Timer AlAbrir<T>(Action<T> accion) where T : Form
        {
            var timer = new System.Windows.Forms.Timer { Interval = 100 };
            timer.Tick += (s, e) =>
            {
                T? abierto = Application.OpenForms.OfType<T>().FirstOrDefault(f => f.Visible);
                if (abierto == null) return;
                timer.Stop();
                accion(abierto);
            };
            timer.Start();
            return timer;
        }

        /// <summary>Procesa mensajes hasta que la tarea termine (o venza el plazo).</summary>
        public static void Esperar(Task tarea, int segundos = 60)
        {
            var limite = DateTime.Now.AddSeconds(segundos);
            while (!tarea.IsCompleted && DateTime.Now < limite)
            {
                Application.DoEvents();
                Thread.Sleep(20);
            }
            tarea.GetAwaiter().GetResult();
        }

        /// <summary>Busca un control por nombre en el formulario.</summary>
        public static TControl Control<TControl>(Form form, string nombre) where TControl : System.Windows.Forms.Control =>
            (TControl)form.Controls.Find(nombre, true).First();
    }
}
