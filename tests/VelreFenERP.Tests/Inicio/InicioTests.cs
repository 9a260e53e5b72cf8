/*
 * Drives the start-up screens end to end against the shared test database. FormLogin.IniciarSesion
 * fills the static ErpInfoSistema session, ERPFormPrincipal then builds its menu from that
 * session, and VerificarLicencia opens the license registration form when no license is
 * registered. Each test logs in first, because the main window and the license check both read the
 * session that login sets. Dialogos collects the message boxes so that rejections can be asserted
 * as text.
 */
using System.Windows.Forms;
using DralaZo;
using DralaZo.Forms;
using VelreFenDAL;
using VelreFenERP.Tests.Infra;
using Xunit;

namespace VelreFenERP.Tests.Inicio
{
    /// <summary>El inicio: la entrada al sistema, la licencia y el menú de la ventana principal.</summary>
    [Collection(DatabaseFixture.Coleccion)]
    public class InicioTests : IClassFixture<DatabaseFixture>
    {
        private readonly DataDB _db;

        public InicioTests(DatabaseFixture fixture)
        {
            _db = fixture.Db;
        }

        /// <summary>
        /// Reads the license count straight from the table; COUNT(*) comes back as an object in the
        /// first cell of the first row, which is why it is converted.
        /// </summary>
        private int Licencias() => Convert.ToInt32(_db.GetSQL("SELECT COUNT(*) FROM TSISTEMA_LICENCIAS").Rows[0][0]);

        [Fact]
        public void Entrada_UsuarioSembrado_AbreLaSesionConSuMenuYLaOpcionAbreSuPantallaPorNombreDeTipo()
        {
            using var login = new FormLogin();
            // The lower-case "admin" is accepted, and the session then holds "ADMIN", so the
            // stored user name comes back in upper case.
            Assert.True(login.IniciarSesion("admin", "admin"));
            Assert.Equal((1, 1, "ADMIN", "131000002", true), (ErpInfoSistema.EMPRESA_ID, ErpInfoSistema.OFICINA_ID, ErpInfoSistema.NOMBRE_USUARIO, ErpInfoSistema.RNC_EMPRESA, ErpInfoSistema.ES_SUPER_ADMINISTRADOR));
            Assert.Equal(DateTime.Today, ErpInfoSistema.FECHA_TRABAJO);
            // A successful login must also stamp Ultimo_Login. A NULL there would mean
            // IniciarSesion returned true without recording the access.
            Assert.NotEqual(DBNull.Value, _db.GetSQL("SELECT Ultimo_Login FROM TACCESOS_USUARIOS WHERE Nombre_Usuario = 'ADMIN'").Rows[0][0]);

            using var principal = new ERPFormPrincipal();
            var sistema = principal.MainMenuStrip.Items.OfType<ToolStripMenuItem>().Single(i => i.Text == "Sistema");
            // The order of the submenu items is part of the assertion, not only whether they are
            // present.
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
            // Dialogos is created after the login form, so it collects only the messages raised by
            // the rejected login.
            using var dialogos = new Dialogos();
            Assert.False(login.IniciarSesion(usuario, clave));
            Assert.Equal(new[] { mensaje }, dialogos.Mensajes);
        }

        [Fact]
        public void Licencia_SinLicenciaSeAbreElRegistro_QueRechazaUnCodigoInvalidoYNoRegistraNada()
        {
            using var login = new FormLogin();
            Assert.True(login.IniciarSesion("ADMIN", "admin"));

            bool abierto = false;
            using var dialogos = new Dialogos();
            // The callback runs when the registration form opens. Disposing the returned handle
            // right after VerificarLicencia keeps the hook limited to that one call.
            using (Ventanas.AlAbrir<FormRegistrarLicencia>(f =>
            {
                abierto = true;
                Ventanas.Control<Control>(f, "txtCodigoActivacion").Text = "QUJDREVGR0hJSktMTU5PUA==";
                Ventanas.Clic(f, "btnRegistrar");
                // Closing the form hands control back to VerificarLicencia. The abierto flag then
                // proves that the form was actually shown.
                f.Close();
            }))
            {
                login.VerificarLicencia();
            }

            Assert.True(abierto);
            Assert.Equal(new[] { "Código de Activación Invalido ..." }, dialogos.Mensajes);
            Assert.False(ErpInfoSistema.ES_LICENCIA_ACTIVA);
            Assert.Equal(0, Licencias());
        }
    }
}
