/*
 * Tests the invoice discount engine against a fresh database for this class. The constructor seeds
 * a CAJERO user in role 2 once. Cajero reads that role's permission matrix back. Linea builds the
 * request line that ValidarYCalcularLinea checks against the matrix. Supervisor checks go through
 * ValidarAutorizacionSupervisor with the ADMIN account and password admin, which come from the
 * database scripts.
 */
using System.Collections.Generic;
using System.Data;
using IxteTro.Descuentos;
using VelreFenDAL;
using VelreFenERP.Tests.Infra;
using Xunit;

namespace VelreFenERP.Tests.IxteTro
{
    /// <summary>
    /// El motor de descuentos de factura con la matriz de permisos por rol leída de una
    /// base nueva (TACCESOS_DESCUENTOS_X_ROLES) y la autorización de supervisor con la clave de ADMIN.
    /// </summary>
    [Collection(DatabaseFixture.Coleccion)]
    public class DescuentosFacturaTests : IClassFixture<DatabaseFixture>
    {
        private readonly DataDB _db;

        /// <summary>
        /// xUnit builds a new instance for each test, while the fixture database lives for the
        /// whole class, so the IF NOT EXISTS guard lets the inserts run only once.
        /// </summary>
        public DescuentosFacturaTests(DatabaseFixture fx)
        {
            _db = fx.Db;
            // Cajero con rol 2: aplica descuentos hasta 10 %; no puede eliminarlos.
            _db.EjecutarSQL(@"
                IF NOT EXISTS (SELECT 1 FROM TACCESOS_USUARIOS_X_ROLES WHERE Nombre_Usuario = 'CAJERO')
                BEGIN
                    INSERT INTO TACCESOS_ROLES (Rol_Id, Empresa_Id, Nombre, Esactivo) VALUES (2, 1, 'CAJA', 1);
                    INSERT INTO TACCESOS_USUARIOS (Nombre_Usuario, Empresa_Id, Oficina_Id, Esactivo) VALUES ('CAJERO', 1, 1, 1);
                    INSERT INTO TACCESOS_USUARIOS_X_ROLES (Rol_Id, Nombre_Usuario, Empresa_Id, Esactivo) VALUES (2, 'CAJERO', 1, 1);
                    INSERT INTO TACCESOS_DESCUENTOS_X_ROLES (Empresa_Id, Rol_Id, Permiso_Codigo, Permitido, Porc_Maximo_Descuento) VALUES (1, 2, 'DESC_APLICAR', 1, 10);
                    INSERT INTO TACCESOS_DESCUENTOS_X_ROLES (Empresa_Id, Rol_Id, Permiso_Codigo, Permitido, Porc_Maximo_Descuento) VALUES (1, 2, 'DESC_MODIFICAR', 1, NULL);
                END", new List<Parametro>());
            // Runs after the seed on every instance, so the permission reads below start from the
            // rows as they now stand.
            FacturaDescuentoAutorizacionBLL.InvalidarCacheEmpresa(1);
        }

        private MatrizPermisosDescuentos Cajero() =>
            FacturaDescuentoAutorizacionBLL.ObtenerPermisosUsuario(_db, new ContextoDescuentoUsuario { EmpresaId = 1, OficinaId = 1, NombreUsuario = "CAJERO" });

        /// <summary>
        /// The line is 2 units at 118 with 18 % ITBIS included, so its base is 100 a unit. The
        /// 82.60 minimum is 70 % of 118, so 30 % is the deepest discount the minimum allows.
        /// </summary>
        private static SolicitudDescuentoLineaDTO Linea(decimal porcentaje) => new SolicitudDescuentoLineaDTO
        {
            ProductoId = 1, Descripcion = "Producto", Cantidad = 2, PrecioOriginalUnitario = 118m, PrecioConItbis = true,
            PrecioMinimoAutorizado = 82.60m, TienePrecioMinimoConfigurado = true, TasaItbis = 18m,
            TipoDescuento = TipoDescuentoLinea.Porcentaje, PorcentajeSolicitado = porcentaje
        };

        [Fact]
        public void CajeroAplicaDescuentoDentroDeSuTopeYSupervisorAutorizaElExceso()
        {
            var permisos = Cajero();
            Assert.Equal(10m, permisos.PorcentajeMaximoRol);

            var ok = FacturaDescuentoService.ValidarYCalcularLinea(Linea(10m), new ConfiguracionDescuentosDTO(), permisos);
            Assert.True(ok.EsValido, ok.Mensaje);
            // 10 % off 118 gives 106.20 a unit and 212.40 for two. Taking out the 18 % ITBIS,
            // 212.40 / 1.18 = 180.00 of base and 32.40 of tax.
            Assert.Equal(106.20m, ok.PrecioFinalUnitario);
            Assert.Equal(212.40m, ok.TotalLinea);
            Assert.Equal(180.00m, ok.BaseImponible);
            Assert.Equal(32.40m, ok.ItbisLinea);

            // 20 % is over the role's 10 % cap, so it is refused even though 94.40 is still above
            // the minimum.
            var exceso = FacturaDescuentoService.ValidarYCalcularLinea(Linea(20m), new ConfiguracionDescuentosDTO(), permisos);
            Assert.False(exceso.EsValido);
            Assert.Equal("LIMITE_ROL_EXCEDIDO", exceso.CodigoRechazo);

            // The returned cap equals the 30 passed in. The same 20 % line then passes once it
            // carries ADMIN as authorizer and that cap.
            Assert.True(FacturaDescuentoAutorizacionBLL.ValidarAutorizacionSupervisor(_db, 1, "ADMIN", "admin", "CAJERO", 20m, 30m, out var tope, out var error), error);
            Assert.Equal(30m, tope);
            var autorizado = Linea(20m);
            autorizado.UsuarioAutorizador = "ADMIN";
            autorizado.PorcentajeAutorizadoSupervisor = tope;
            Assert.True(FacturaDescuentoService.ValidarYCalcularLinea(autorizado, new ConfiguracionDescuentosDTO(), permisos).EsValido);
        }

        [Fact]
        public void Revalidacion_UnAutorizadorEscritoEnLaFilaNoSubeElTopeDelRol()
        {
            var detalle = new DataTable();
            foreach (var c in new[] { "Descripcion", "Tipo_Descuento", "Usuario_Autoriza_Descuento" }) detalle.Columns.Add(c, typeof(string));
            foreach (var c in new[] { "Cantidad", "Precio", "Precio_Original", "Precio_Minimo_Autorizado", "Tasa_Itbis", "Porc_Descuento", "Descuento_Unitario" }) detalle.Columns.Add(c, typeof(decimal));
            // Values follow column order, strings first and then decimals: 94.40 is 118 less 20 %,
            // or 23.60 a unit. The ADMIN name in the row alone does not lift CAJERO's 10 % cap.
            detalle.Rows.Add("Producto", "P", "ADMIN", 2m, 94.40m, 118m, 82.60m, 18m, 20m, 23.60m);

            var resumen = new FacturaDescuentoService(_db).RevalidarFacturaAntesDeGuardar(1, detalle, null,
                new ContextoDescuentoUsuario { EmpresaId = 1, OficinaId = 1, NombreUsuario = "CAJERO" });

            Assert.False(resumen.EsValido);
        }

        [Fact]
        public void Permisos_HijoSinTopeHeredaElGeneralYLosNoAsignadosSeNiegan()
        {
            var permisos = Cajero();
            Assert.True(permisos.TienePermiso("DESC_APLICAR"));
            Assert.True(permisos.TienePermiso("DESC_MODIFICAR"));
            Assert.Equal(10m, permisos.ObtenerPermiso("DESC_MODIFICAR").PorcMaximoDescuento);   // sin tope propio hereda el general
            Assert.False(permisos.TienePermiso("DESC_ELIMINAR"));

            // No DESC_ELIMINAR row was seeded for role 2, so a deletion line gets its own
            // rejection code.
            var eliminar = Linea(0m);
            eliminar.EsEliminacion = true;
            Assert.Equal("SIN_PERMISO_ELIMINAR", FacturaDescuentoService.ValidarYCalcularLinea(eliminar, new ConfiguracionDescuentosDTO(), permisos).CodigoRechazo);
        }

        [Fact]
        public void NingunaAutorizacionPerforaElPrecioMinimo()
        {
            // At 31 % the unit price would be 118 × 0.69 = 81.42, under 82.60.
            Assert.False(FacturaDescuentoAutorizacionBLL.ValidarAutorizacionSupervisor(_db, 1, "ADMIN", "admin", "CAJERO", 31m, 30m, out _, out var error));
            Assert.Contains("precio mínimo", error);

            var linea = Linea(31m);
            linea.UsuarioAutorizador = "ADMIN";
            // Even a 100 % supervisor cap does not let the 31 % line through.
            linea.PorcentajeAutorizadoSupervisor = 100m;
            Assert.Equal("PRECIO_INFERIOR_MINIMO", FacturaDescuentoService.ValidarYCalcularLinea(linea, new ConfiguracionDescuentosDTO(), Cajero()).CodigoRechazo);
        }

        [Fact]
        public void Supervisor_ClaveIncorrectaMismoUsuarioYSinPermisoSeRechazan()
        {
            // A wrong password, a supervisor equal to the requester (admin against ADMIN counts as
            // the same user) and an unknown user each fail with their own message.
            Assert.False(FacturaDescuentoAutorizacionBLL.ValidarAutorizacionSupervisor(_db, 1, "ADMIN", "otra", "CAJERO", 5m, 30m, out _, out var e1));
            Assert.Contains("incorrectas", e1);
            Assert.False(FacturaDescuentoAutorizacionBLL.ValidarAutorizacionSupervisor(_db, 1, "admin", "admin", "ADMIN", 5m, 30m, out _, out var e2));
            Assert.Contains("segregación", e2);
            Assert.False(FacturaDescuentoAutorizacionBLL.ValidarAutorizacionSupervisor(_db, 1, "NADIE", "x", "CAJERO", 5m, 30m, out _, out var e3));
            Assert.Contains("no existe", e3);
        }
    }
}
