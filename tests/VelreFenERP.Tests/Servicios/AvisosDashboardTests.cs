/*
 * Checks which dashboard notices each user gets, based on dashboard permissions. The constructor
 * seeds a cashier user on role 2, four notifications and a monthly closing, then clears the
 * authorization cache so permissions are resolved again. Sesion builds an authorization context
 * with the user's menu options and resolves its permission matrix. The test passes both to the
 * notification service to list stored notices, hide one for a single user, and build the
 * operational notices.
 */
using System.Collections.Generic;
using System.Linq;
using IxteTro.Dashboard;
using VelreFenDAL;
using VelreFenERP.Tests.Infra;
using Xunit;

namespace VelreFenERP.Tests.Servicios
{
    /// <summary>
    /// Los avisos del panel principal según los permisos del usuario. ADMIN entra como
    /// superadministrador o con los permisos sembrados de su rol (1); CAJERO (rol 2) no tiene
    /// permisos del panel y solo ve lo que se le dirige.
    /// </summary>
    [Collection(DatabaseFixture.Coleccion)]
    public class AvisosDashboardTests : IClassFixture<DatabaseFixture>
    {
        private readonly DataDB _db;

        public AvisosDashboardTests(DatabaseFixture fx)
        {
            _db = fx.Db;
            // The check on the notifications table makes the seed run only once per database, even
            // though the constructor runs for every test. Dates are relative to today, so the
            // closing is always nine days old.
            _db.EjecutarSQL(@"
                IF NOT EXISTS (SELECT 1 FROM TSISTEMA_NOTIFICACIONES)
                BEGIN
                    INSERT INTO TACCESOS_ROLES (Rol_Id, Empresa_Id, Nombre, Esactivo) VALUES (2, 1, 'CAJA', 1);
                    INSERT INTO TACCESOS_USUARIOS (Nombre_Usuario, Empresa_Id, Oficina_Id, Esactivo) VALUES ('CAJERO', 1, 1, 1);
                    INSERT INTO TACCESOS_USUARIOS_X_ROLES (Rol_Id, Nombre_Usuario, Empresa_Id, Esactivo) VALUES (2, 'CAJERO', 1, 1);
                    INSERT INTO TSISTEMA_NOTIFICACIONES (Fecha, Tipo, Concepto, ALaEmpresa, Empresa_Id, Adicionado_Por) VALUES (@Ayer, 'COBRANZA', 'Factura periódica #17 vencida', 1, 1, 'SISTEMA');
                    INSERT INTO TSISTEMA_NOTIFICACIONES (Fecha, Tipo, Concepto, ALaEmpresa, Empresa_Id, Adicionado_Por) VALUES (@Hoy, 'WARNING', 'Existencia bajo el punto de reorden', 0, 1, 'SISTEMA');
                    INSERT INTO TSISTEMA_NOTIFICACIONES (Fecha, Tipo, Concepto, AlUsuario, ALaEmpresa, Empresa_Id, Adicionado_Por) VALUES (@Hoy, 'INFO', 'Su turno inicia a las 8:00', 'CAJERO', 1, 1, 'ADMIN');
                    INSERT INTO TSISTEMA_NOTIFICACIONES (Fecha, Tipo, Concepto, ALaEmpresa, Empresa_Id, Adicionado_Por) VALUES (@Hoy, 'WARNING', 'Aviso de otra empresa', 2, 2, 'SISTEMA');
                    INSERT INTO TCONTA_CONTROL_CIERRE (Empresa_Id, Fecha, Tipo_Cierre) VALUES (1, @Cierre, 'MENSUAL');
                END",
                new List<Parametro> { new Parametro("@Hoy", DateTime.Today), new Parametro("@Ayer", DateTime.Today.AddDays(-1)), new Parametro("@Cierre", DateTime.Today.AddDays(-9)) });
            // Clears permissions cached by earlier tests so the new role and user are resolved
            // from the database.
            DashboardAutorizacionBLL.InvalidarCacheGlobal();
        }

        private (ContextoAutorizacionDashboard, MatrizPermisosDashboard) Sesion(string usuario, bool superAdmin)
        {
            // DtMenu carries the user's menu options, which some operational notices also require.
            var ctx = new ContextoAutorizacionDashboard { EmpresaId = 1, OficinaId = 1, NombreUsuario = usuario, EsSuperAdministrador = superAdmin, DtMenu = _db.GetOpcionesUsuario(usuario) };
            return (ctx, DashboardAutorizacionBLL.ObtenerPermisosUsuario(_db, ctx));
        }

        [Fact]
        public void AvisosYNotificacionesSegunPermisosDelPanel()
        {
            var (admin, permisosAdmin) = Sesion("ADMIN", false);
            var (cajero, permisosCajero) = Sesion("CAJERO", false);
            Assert.True(permisosAdmin.TienePermiso("DASHBOARD.AVISOS.FACTURACION_SERVICIO"));
            Assert.False(permisosCajero.TienePermiso("DASHBOARD.AVISOS.OPERATIVOS"));

            var avisosAdmin = DashboardNotificacionesBLL.ObtenerNotificacionesAutorizadas(_db, admin, permisosAdmin);
            // ADMIN gets the two company-1 notices, today's warning before yesterday's collection
            // notice. The one addressed to CAJERO and the one for company 2 are not included.
            Assert.Equal(new[] { "Existencia bajo el punto de reorden", "Factura periódica #17 vencida" }, avisosAdmin.Select(a => a.Titulo));
            Assert.Equal(CategoriaAvisoDashboard.FacturacionServicio, avisosAdmin[1].Categoria);
            // The cashier has no dashboard permissions, yet still gets exactly the notification
            // addressed to CAJERO.
            Assert.Equal("Su turno inicia a las 8:00", DashboardNotificacionesBLL.ObtenerNotificacionesAutorizadas(_db, cajero, permisosCajero).Single().Titulo);

            // Ocultar es por usuario.
            Assert.True(DashboardNotificacionesBLL.MarcarNotificacionUsuario(_db, avisosAdmin[1].NotificacionId, 1, "ADMIN", false, "OCULTA"));
            // After ADMIN hides the collection notice, only one remains for ADMIN.
            Assert.Single(DashboardNotificacionesBLL.ObtenerNotificacionesAutorizadas(_db, admin, permisosAdmin));

            // Licencia por vencer, stock bajo el punto de reorden y días sin cierre contable.
            int? dias = DashboardNotificacionesBLL.ObtenerDiasDesdeUltimoCierre(_db, 1);
            // The monthly closing was seeded at today minus 9 days.
            Assert.Equal(9, dias);
            // The same user as superadministrator gets all three operational notices, in this
            // order.
            var (superAdmin, permisosSuper) = Sesion("ADMIN", true);
            Assert.Equal(new[] { "LICENCIA", "INVENTARIO", "CONTABLE" },
                DashboardNotificacionesBLL.ConstruirAvisosOperativosAutorizados(superAdmin, permisosSuper, 3, dias, 5).Select(a => a.TipoTexto));
            // Con los permisos del rol (los de stock y cierre exigen además sus pantallas en el menú del rol).
            Assert.Contains("LICENCIA", DashboardNotificacionesBLL.ConstruirAvisosOperativosAutorizados(admin, permisosAdmin, 3, dias, 5).Select(a => a.TipoTexto));
            // The cashier, with no dashboard permissions, gets no operational notices.
            Assert.Empty(DashboardNotificacionesBLL.ConstruirAvisosOperativosAutorizados(cajero, permisosCajero, 3, dias, 5));
        }
    }
}
