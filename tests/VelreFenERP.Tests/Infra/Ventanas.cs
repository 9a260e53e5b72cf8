using DralaZo.Forms;
using System.Data;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace VelreFenERP.Tests.Infra
{
    /// <summary>
    /// Las pruebas con ventanas corren una tras otra en el hilo de la prueba (Windows Forms de Mono
    /// bajo Xvfb). Un diálogo modal se atiende desde un temporizador de ese hilo mientras está
    /// abierto (AlAbrir, Dialogos).
    /// </summary>
    [CollectionDefinition(Ventanas.Coleccion, DisableParallelization = true)]
    public sealed class Ventanas
    {
        public const string Coleccion = "Ventanas";

        /// <summary>Abre la pantalla como la abre el menú (por el nombre del tipo).</summary>
        public static T Abrir<T>(string tipo) where T : Form
        {
            var frm = (T)ERPFromSuperBase.CrearFormulario(tipo);
            frm.Show();
            Application.DoEvents();
            return frm;
        }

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

        /// <summary>Procesa mensajes hasta que se cumpla la condición (o venza el plazo).</summary>
        public static void Esperar(Func<bool> condicion, int segundos = 60)
        {
            var limite = DateTime.Now.AddSeconds(segundos);
            while (!condicion() && DateTime.Now < limite)
            {
                Application.DoEvents();
                Thread.Sleep(20);
            }
            Assert.True(condicion(), "La pantalla no terminó a tiempo.");
        }

        /// <summary>Procesa mensajes hasta que la tarea termine (o venza el plazo).</summary>
        public static void Esperar(Task tarea, int segundos = 60)
        {
            Esperar(() => tarea.IsCompleted, segundos);
            tarea.GetAwaiter().GetResult();
        }

        /// <summary>Busca un control por nombre en el formulario.</summary>
        public static TControl Control<TControl>(Form form, string nombre) where TControl : System.Windows.Forms.Control =>
            (TControl)form.Controls.Find(nombre, true).First();

        /// <summary>Pulsa el botón del formulario.</summary>
        public static void Clic(Form form, string boton) => Control<Button>(form, boton).PerformClick();

        /// <summary>El control y todos los que contiene, a cualquier profundidad.</summary>
        public static IEnumerable<System.Windows.Forms.Control> Todos(System.Windows.Forms.Control c) =>
            c.Controls.Cast<System.Windows.Forms.Control>().SelectMany(x => new[] { x }.Concat(Todos(x)));

        /// <summary>Campo privado de la pantalla (o de sus clases base).</summary>
        public static T Campo<T>(object objeto, string nombre)
        {
            for (var t = objeto.GetType(); t != null; t = t.BaseType)
                if (t.GetField(nombre, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.DeclaredOnly) is FieldInfo f) return (T)f.GetValue(objeto)!;
            throw new MissingFieldException(objeto.GetType().Name, nombre);
        }
    }

    /// <summary>
    /// Atiende, mientras dura la prueba, los diálogos modales que abren las pantallas: anota cada
    /// mensaje (ERPDialogoMensaje o MessageBox) y contesta Sí a las preguntas, salvo a las que
    /// <c>responderNo</c> señale; en una búsqueda acepta la primera fila; de una vista previa anota
    /// el título, el .rdlc y las filas, y la cierra; el cuadro de abrir o guardar recibe la ruta de
    /// Archivo. Las demás ventanas las atiende la prueba.
    /// </summary>
    public sealed class Dialogos : IDisposable
    {
        private static readonly Type CuadroMensaje = typeof(MessageBox).GetNestedType("MessageBoxForm", BindingFlags.NonPublic)!;
        private readonly System.Windows.Forms.Timer _timer = new System.Windows.Forms.Timer { Interval = 50 };
        private readonly Func<string, bool>? _responderNo;

        public List<string> Mensajes { get; } = new List<string>();
        public List<(string Titulo, string Reporte, DataTable Datos)> Reportes { get; } = new List<(string, string, DataTable)>();

        /// <summary>Ruta que recibe el cuadro de abrir o guardar archivo.</summary>
        public string Archivo { get; set; } = "";

        public Dialogos(Func<string, bool>? responderNo = null)
        {
            _responderNo = responderNo;
            _timer.Tick += (s, e) =>
            {
                foreach (Form f in Application.OpenForms.Cast<Form>().Where(f => f.Modal && f.Visible && f.Tag == null).ToList()) Atender(f);
            };
            _timer.Start();
        }

        private void Atender(Form f)
        {
            switch (f)
            {
                case ERPDialogoMensaje d:
                    Mensajes.Add(d.MensajePrincipal);
                    d.DialogResult = d.Botones != ERPDialogoBotones.YesNo ? DialogResult.OK : _responderNo?.Invoke(d.MensajePrincipal) == true ? DialogResult.No : DialogResult.Yes;
                    break;
                case ERPFormBusquedaGeneral b:
                    Ventanas.Clic(b, "btnAceptar");
                    break;
                case ERPFormPreviewRDLC p:
                    Reportes.Add((p.titulo, Path.GetFileName(p.pathReporte), p.DTData));
                    p.Close();
                    break;
                case Form when f.GetType().DeclaringType == typeof(CommonDialog):
                    var cuadro = Ventanas.Campo<FileDialog>(f, "owner");
                    Ventanas.Campo<ComboBox>(cuadro, "fileNameComboBox").Text = Archivo;
                    Ventanas.Campo<Button>(cuadro, "openSaveButton").PerformClick();
                    break;
                case Form when f.GetType() == CuadroMensaje:
                    Mensajes.Add(Ventanas.Campo<string>(f, "msgbox_text"));
                    f.DialogResult = Ventanas.Campo<MessageBoxButtons>(f, "msgbox_buttons") is MessageBoxButtons.YesNo or MessageBoxButtons.YesNoCancel ? DialogResult.Yes : DialogResult.OK;
                    break;
                default:
                    return;
            }
            f.Tag = this;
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
