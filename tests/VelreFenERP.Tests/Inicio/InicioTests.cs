using System.Data;
using System.Windows.Forms;
using DralaZo;
using DralaZo.Forms;
using VelreFenDAL;
using VelreFenERP.Tests.Infra;
using Xunit;

namespace VelreFenERP.Tests.Inicio
{
    /// <summary>Issue 7: la entrada al sistema, la licencia y el menú de la ventana principal.</summary>
    [Collection(DatabaseFixture.Coleccion)]
    public class InicioTests : IClassFixture<DatabaseFixture>
    {
        private readonly DataDB _db;

        public InicioTests(DatabaseFixture fixture)
        {
            _db = fixture.Db;
        }

        /// <summary>
        /// Corre la acción con un temporizador que atiende las ventanas que ella abre: anota y
        /// cierra cada mensaje (ERPDialogoMensaje); cualquier otra ventana nueva pasa una vez por
        /// alAbrir (fuera del Tick: Mono no lo repite mientras corre) y se cierra en otra vuelta.
        /// </summary>
        private static List<string> Atender(Action accion, Action<Form>? alAbrir = null)
        {
            var mensajes = new List<string>();
            var previas = new HashSet<Form>(Application.OpenForms.Cast<Form>());
            var vistas = new HashSet<Form>();
            using var timer = new System.Windows.Forms.Timer { Interval = 100 };
            timer.Tick += (s, e) =>
            {
                var nuevas = Application.OpenForms.Cast<Form>().Where(f => !previas.Contains(f) && f.Visible).ToList();
                if (nuevas.OfType<ERPDialogoMensaje>().FirstOrDefault() is { } dialogo)
                {
                    mensajes.Add(dialogo.MensajePrincipal);
                    dialogo.Close();
                }
                else if (nuevas.FirstOrDefault(f => !vistas.Contains(f)) is { } nueva)
                {
                    vistas.Add(nueva);
                    if (alAbrir != null) nueva.BeginInvoke((MethodInvoker)(() => alAbrir(nueva)));
                }
                else nuevas.FirstOrDefault()?.Close();
            };
            timer.Start();
            accion();
            return mensajes;
        }

        private int Licencias() => Convert.ToInt32(_db.GetSQL("SELECT COUNT(*) FROM TSISTEMA_LICENCIAS").Rows[0][0]);

        [Fact]
        public void Entrada_UsuarioSembrado_AbreLaSesionConSuMenuYLaOpcionAbreSuPantallaPorNombreDeTipo()
        {
            using var login = new FormLogin();
            Assert.True(login.IniciarSesion("admin", "admin"));
            Assert.Equal((1, 1, "ADMIN", "131000002", true), (ErpInfoSistema.EMPRESA_ID, ErpInfoSistema.OFICINA_ID, ErpInfoSistema.NOMBRE_USUARIO, ErpInfoSistema.RNC_EMPRESA, ErpInfoSistema.ES_SUPER_ADMINISTRADOR));
            Assert.Equal(DateTime.Today, ErpInfoSistema.FECHA_TRABAJO);
            Assert.NotEqual(DBNull.Value, _db.GetSQL("SELECT Ultimo_Login FROM TACCESOS_USUARIOS WHERE Nombre_Usuario = 'ADMIN'").Rows[0][0]);

            using var principal = new ERPFormPrincipal();
            var sistema = principal.MainMenuStrip.Items.OfType<ToolStripMenuItem>().Single(i => i.Text == "Sistema");
            Assert.Equal(new[] { "Registrar Licencia", "Catálogo de Controles", "Prueba de Controles" }, sistema.DropDownItems.Cast<ToolStripItem>().Select(i => i.Text));

            sistema.DropDownItems.Cast<ToolStripItem>().Single(i => i.Text == "Prueba de Controles").PerformClick();
            var pantalla = Assert.IsType<FormTestModernControls>(Assert.Single(principal.MdiChildren));
            Assert.Equal((1, 1, "ADMIN"), (pantalla.EmpresaId, pantalla.OficinaId, pantalla.NombreUsuario));
        }

        [Theory]
        [InlineData("ADMIN", "clave-incorrecta", "Usuario o Clave Incorrecta ...")]
        [InlineData(" ", "admin", "Debe Digitar el Usuario ...")]
        public void Entrada_ClaveIncorrectaOUsuarioVacio_SeRechazaConSuMensaje(string usuario, string clave, string mensaje)
        {
            using var login = new FormLogin();
            bool entro = true;
            var mensajes = Atender(() => entro = login.IniciarSesion(usuario, clave));
            Assert.False(entro);
            Assert.Equal(new[] { mensaje }, mensajes);
        }

        [Fact]
        public void Licencia_SinLicenciaSeAbreElRegistro_QueRechazaUnCodigoInvalidoYNoRegistraNada()
        {
            using var login = new FormLogin();
            Assert.True(login.IniciarSesion("ADMIN", "admin"));

            Form? registro = null;
            var mensajes = Atender(login.VerificarLicencia, f =>
            {
                registro = f;
                f.Controls.Find("txtCodigoActivacion", true)[0].Text = "QUJDREVGR0hJSktMTU5PUA==";
                ((Button)f.Controls.Find("btnRegistrar", true)[0]).PerformClick();
            });

            Assert.IsType<FormRegistrarLicencia>(registro);
            Assert.Equal(new[] { "Código de Activación Invalido ..." }, mensajes);
            Assert.False(ErpInfoSistema.ES_LICENCIA_ACTIVA);
            Assert.Equal(0, Licencias());
        }
    }
}
