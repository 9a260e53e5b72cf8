/*
 * Drives the company-administration screens for the administrator company 1 and its client company
 * 3, all on the shared test database. The list form is opened from the user's own menu, and each
 * modal it opens is handled by a callback registered with Ventanas.AlAbrir before the action that
 * shows it. After each save, the stored values are read back through EmpresaAdminBLL. The daily
 * billing cycle runs in a separate AppDomain whose configuration points mail at a local SMTP
 * receiver, and it hands its messages back through domain data. The dashboard check works inside a
 * transaction that is always rolled back.
 */
using System.Data;
using System.IO;
using System.Windows.Forms;
using System.Xml.Linq;
using DralaZo.Controles;
using DralaZo.Forms;
using IxteTro.AdministracionEmpresas;
using MireRio.AdministracionEmpresas;
using VelreFenDAL;
using VelreFenERP.Tests.ECF;
using VelreFenERP.Tests.Infra;
using VelreFenERP.Tests.Servicios;
using Xunit;
using static VelreFenERP.Tests.Infra.Ventanas;

namespace VelreFenERP.Tests.AdministracionEmpresas
{
    /// <summary>
    /// La empresa administradora (1) factura su servicio a la empresa cliente
    /// sembrada (3) por el bus fiscal y le avisa por correo (stubs/SmtpReceptor). Las pantallas las usa un usuario del rol administrador que no es ADMIN, con
    /// los derechos ADMIN_EMPRESAS_* de la opción de menú.
    /// </summary>
    [Collection(DatabaseFixture.Coleccion)]
    public class AdministracionEmpresasTests : IClassFixture<FacturacionElectronicaFixture>
    {
        /// <summary>
        /// Must match the user name written literally in the constructor's seeding SQL.
        /// </summary>
        private const string Usuario = "ADMINISTRATIVO";
        private readonly DataDB _db;

        public AdministracionEmpresasTests(FacturacionElectronicaFixture fx)
        {
            _db = fx.Base.Db;
            // xUnit builds this class once per test, so IF NOT EXISTS keeps the seeding to a
            // single run on the shared database. ADMINISTRATIVO gets role 1 in company 1, and
            // CONTADOR is created as a user of company 3, where it later appears among the
            // notification recipients.
            _db.EjecutarSQL(@"
                IF NOT EXISTS (SELECT 1 FROM TACCESOS_USUARIOS WHERE Nombre_Usuario = 'ADMINISTRATIVO')
                BEGIN
                    INSERT INTO TACCESOS_USUARIOS (Nombre_Usuario, Empresa_Id, Oficina_Id, Esactivo) VALUES ('ADMINISTRATIVO', 1, 1, 1);
                    INSERT INTO TACCESOS_USUARIOS_X_ROLES (Rol_Id, Nombre_Usuario, Empresa_Id, Esactivo) VALUES (1, 'ADMINISTRATIVO', 1, 1);
                    INSERT INTO TACCESOS_USUARIOS (Nombre_Usuario, Empresa_Id, Oficina_Id, Nombres, Esactivo) VALUES ('CONTADOR', 3, 1, 'CONTADOR', 1);
                END", new List<Parametro>());
        }

        #region Apoyo

        /// <summary>La lista de empresas, abierta como la abre el menú del usuario.</summary>
        private FormAdminEmpresasIndex AbrirLista()
        {
            DataTable menu = _db.GetOpcionesUsuario(Usuario);
            // Single throws unless the user's menu grants exactly one option ending in
            // .FormAdminEmpresasIndex, so opening the list also proves that the menu right is in
            // place.
            string formulario = menu.Rows.Cast<DataRow>().Select(r => Convert.ToString(r["Formulario_Aejecutar"])).Single(f => f?.EndsWith(".FormAdminEmpresasIndex") == true)!;
            var lista = (FormAdminEmpresasIndex)ERPFromSuperBase.CrearFormulario(formulario);
            lista.EmpresaId = 1;
            lista.OficinaId = 1;
            lista.NombreUsuario = Usuario;
            lista.DtMenu = menu;
            lista.objUtil.ModoSilencioso = true;
            lista.Show();
            // Selecting the row of company 3 makes the later Modificar call act on that company.
            // First throws if company 3 is not listed.
            lista.DataGridConsulta.CurrentCell = lista.DataGridConsulta.Rows.Cast<DataGridViewRow>()
                .First(r => Convert.ToInt32(r.Cells["Empresa_Id"].Value) == 3).Cells["Nombre"];
            return lista;
        }

        private static VelreFenNumericUpdDown Num(Form f, string nombre) => Ventanas.Control<VelreFenNumericUpdDown>(f, nombre);
        /// <summary>
        /// The null-forgiving operator assumes that company 3 already has a configuration.
        /// </summary>
        private ConfiguracionFacturacionDTO Configuracion() => EmpresaAdminBLL.ObtenerConfiguracion(_db, 3)!;

        #endregion

        [Fact]
        public void ConfiguracionDesdeLaLista_SeGuarda_YRechazaMontoCeroYCorteIgualAlDiaDeFacturacion()
        {
            var montos = new List<decimal>();
            using var lista = AbrirLista();
            // The handler is registered before lista.Modificar(), which opens the form, so the
            // steps inside run while that form is open.
            Ventanas.AlAbrir<FormAdminEmpresaConfigFacturacion>(f =>
            {
                // An amount of zero must be rejected, so the stored amount stays 5000.
                Num(f, "numMonto").Value = 0;
                Clic(f, "btnGuardar");
                montos.Add(Configuracion().Monto);
                Num(f, "numMonto").Value = 7500;
                // A cut-off day equal to the billing day must also be rejected, so 7500 is not
                // stored yet either.
                Num(f, "numDiaCorte").Value = Num(f, "numDiaFact").Value;
                Clic(f, "btnGuardar");
                montos.Add(Configuracion().Monto);
                // With a cut-off day of 20 the save goes through, and it stores both the 7500 and
                // the 20.
                Num(f, "numDiaCorte").Value = 20;
                Clic(f, "btnGuardar");
            });

            lista.Modificar();

            Assert.Equal(new[] { 5000m, 5000m }, montos);
            var cfg = Configuracion();
            // The NCF type 31 and the notification user CLIENTE are never set in the form, so the
            // successful save must keep them as they were.
            Assert.Equal((7500m, 20, 31, "CLIENTE"), (cfg.Monto, cfg.DiaCorte, cfg.TipoNcf, cfg.UsuarioNotificacion));
        }

        [Fact]
        public void DestinatariosDesdeLaConfiguracion_SeGuardan_YRechazanDosPrincipales()
        {
            var principales = new List<string>();
            using var lista = AbrirLista();
            Ventanas.AlAbrir<FormAdminEmpresaConfigFacturacion>(f =>
            {
                // The modal's handler is registered inside the configuration form's handler,
                // before btnDestinatarios opens the modal. f.Close then ends the configuration
                // form, so Modificar can return.
                Ventanas.AlAbrir<FormAdminEmpresaDestinatariosModal>(m =>
                {
                    var filas = Ventanas.Control<DataGridView>(m, "dtgDestinatarios").Rows.Cast<DataGridViewRow>().ToList();
                    // Marking every row as principal must be rejected, which leaves CLIENTE as the
                    // only principal.
                    foreach (var fila in filas) fila.Cells["Principal"].Value = true;
                    Clic(m, "btnGuardar");
                    principales.AddRange(Destinatarios().Where(d => d.EsPrincipal).Select(d => d.NombreUsuario));
                    // Clearing CLIENTE leaves CONTADOR as the single principal, so this second
                    // save is accepted.
                    filas.Single(r => (string)r.Cells["Usuario"].Value == "CLIENTE").Cells["Principal"].Value = false;
                    Clic(m, "btnGuardar");
                });
                Clic(f, "btnDestinatarios");
                f.Close();
            });

            lista.Modificar();

            Assert.Equal(new[] { "CLIENTE" }, principales);
            Assert.Equal(new[] { ("CONTADOR", true, true), ("CLIENTE", false, true) },
                Destinatarios().Select(d => (d.NombreUsuario, d.EsPrincipal, d.EsActivo)));
        }

        /// <summary>
        /// Reads the recipients of company 3 straight from the database, with null! passed as the
        /// second argument.
        /// </summary>
        private List<DestinatarioNotificacionDTO> Destinatarios() => EmpresaNotificationBLL.ObtenerListaDestinatariosEmpresa(_db, null!, 3);

        [Fact]
        public void CicloDiario_FacturaUnaVezALaEmpresaQueLeToca_AvisaPorCorreo_YLaSegundaCorridaDelDiaNoHaceNada()
        {
            // Day 1 of the current month at 08:00. The assertions expect the period in yyyy-MM
            // form from this date and the next billing date one month later.
            var hoy = new DateTime(DateTime.Today.Year, DateTime.Today.Month, 1, 8, 0, 0);
            // The receiver listens on Puerto and writes every mail it gets as an .eml file in
            // Carpeta.
            using var receptor = new ServicioLocal("SmtpReceptor", (puerto, carpeta) => $"--puerto {puerto} --carpeta \"{carpeta}\"");

            // Mono lee mailSettings una vez por dominio: el ciclo corre, como en el programa, en un
            // dominio cuya configuración apunta al receptor SMTP.
            var config = XDocument.Load(AppDomain.CurrentDomain.SetupInformation.ConfigurationFile);
            // Single requires exactly one network element in the configuration. Its port is
            // redirected to the receiver before the copy is saved.
            config.Descendants("network").Single().SetAttributeValue("port", receptor.Puerto);
            string rutaConfig = Path.Combine(receptor.Carpeta, "pruebas.config");
            config.Save(rutaConfig);
            var dominio = AppDomain.CreateDomain("Ciclo", null, new AppDomainSetup { ApplicationBase = AppDomain.CurrentDomain.BaseDirectory, ConfigurationFile = rutaConfig });
            string[] mensajes;
            try
            {
                // The callback is static and runs in the other domain, so the date goes in, and
                // the messages come back, through that domain's named data slots.
                dominio.SetData("hoy", hoy);
                dominio.DoCallBack(CorrerCicloDosVeces);
                mensajes = (string[])dominio.GetData("mensajes");
            }
            finally
            {
                // Unloading in finally also frees the domain when the cycle throws.
                AppDomain.Unload(dominio);
            }

            // The first run bills exactly one company, and the second run on the same date reports
            // that the cycle was already done.
            Assert.StartsWith("Ciclo diario completado: 0 vencidas actualizadas, 1 facturas generadas", mensajes[0]);
            Assert.StartsWith("Ciclo diario ya ejecutado", mensajes[1]);
            // Single also proves that the two runs left only one log row for ADMIN_EMP.
            Assert.Equal("COMPLETADO", _db.GetSQL("SELECT Estatus FROM TSISTEMA_PROCESOS_LOG WHERE Codigo = 'ADMIN_EMP'", new List<Parametro>()).Rows.Cast<DataRow>().Single()[0]);
            DataRow p = _db.GetSQL("SELECT * FROM TEMPRESAS_FACTURACION_PERIODOS WHERE Empresa_Id = 3", new List<Parametro>()).Rows.Cast<DataRow>().Single();
            Assert.Equal((hoy.ToString("yyyy-MM"), "PENDIENTE"), ((string)p["Periodo"], (string)p["Estatus"]));
            DataRow v = _db.GetSQL("SELECT * FROM TVENTAS WHERE Identificador_Id = @Id", new List<Parametro> { new Parametro("@Id", p["Factura_Id"]) }).Rows[0];
            // v["Ncf"] appears twice: once against the fixed e-NCF and once against the NCF
            // recorded on the period.
            Assert.Equal(("E310000000001", p["NCF"], p["Monto"], 900), (v["Ncf"], v["Ncf"], v["Monto"], Convert.ToInt32(v["Entidad_Id"])));
            // A track id that parses as a GUID shows that the invoice went through the fiscal bus.
            Assert.True(Guid.TryParse(v["DGII_Track_Id"] as string, out _), "Enviada al bus fiscal por FiscalService");
            var vista = EmpresaAdminBLL.ObtenerDetalle360(_db, null, 3, () => hoy);
            // The pending balance equals the billed amount, and the next billing date is one month
            // after the cycle date.
            Assert.Equal(((decimal)p["Monto"], 1, 2, (DateTime?)hoy.Date.AddMonths(1)), (vista.SaldoPendiente, vista.Oficinas.Rows.Count, vista.UsuariosActivos, vista.ProximaFechaFacturacion));
            // Single requires exactly one .eml, so the second run sent no mail.
            string correo = File.ReadAllText(Directory.GetFiles(receptor.Carpeta, "*.eml").Single());
            Assert.Contains("From: oficina@empresa.local", correo);
            Assert.Contains("To: cobros@cliente.local", correo);
        }

        [Fact]
        public void TableroDelMes_CuentaUnaVezElReciboDeUnCreditoConDosFacturas()
        {
            var hoy = new DateTime(DateTime.Today.Year, DateTime.Today.Month, 10);
            // Everything inserted here is rolled back in finally, so other tests on the shared
            // database never see it.
            _db.IniciarTransaccion();
            try
            {
                // Two invoices share loan 77, and one receipt of 5000 points at document 77. A
                // join through both invoices would count that receipt twice.
                _db.EjecutarSQL(@"
                    INSERT INTO TVENTAS (Empresa_Id, Oficina_Id, Identificador_Id, Numero, Prestamo_Id) VALUES (1, 1, 9001, 9001, '77'), (1, 1, 9002, 9002, '77');
                    INSERT INTO TEMPRESAS_FACTURACION_PERIODOS (Empresa_Id, Empresa_Admin_Id, Periodo, Factura_Id, Monto, Saldo_Pendiente, Moneda_Id, Moneda)
                    VALUES (3, 1, '2000-01', 9001, 5000, 0, 1, 'DOP'), (3, 1, '2000-02', 9002, 5000, 0, 1, 'DOP');
                    INSERT INTO TCAJAS_RECIBOS (Recibo_Id, Empresa_Id, Oficina_Id, Fecha, Origen, Documento_Id, Monto) VALUES (901, 1, 1, @Hoy, 'R', 77, 5000);",
                    new List<Parametro> { new Parametro("@Hoy", hoy) });

                var tablero = EmpresaAdminBLL.ObtenerDashboardMetrics(_db, null, () => hoy);

                // The receipt is counted once, giving 1 payment of 5000 rather than 2 payments of
                // 10000.
                Assert.Equal((1, 5000m), (tablero.PagosRegistradosMes, tablero.MontoCobradoMes));
            }
            finally
            {
                _db.CancelarTransaccion();
            }
        }

        /// <summary>En el dominio del ciclo: la sesión del programa (DralaZo cargado registra FiscalService) y dos corridas el mismo día.</summary>
        private static void CorrerCicloDosVeces()
        {
            // Runs the module constructor of the assembly that holds ERPFromSuperBase. The new
            // domain has not loaded that assembly yet.
            System.Runtime.CompilerServices.RuntimeHelpers.RunModuleConstructor(typeof(ERPFromSuperBase).Module.ModuleHandle);
            // An instance obtained inside the cycle's domain, apart from the test's _db.
            var db = DataDB.GetInstance("ADMIN");
            db.EMPRESA_ID = 1;
            db.OFICINA_ID = 1;
            var hoy = (DateTime)AppDomain.CurrentDomain.GetData("hoy");
            // Both runs use the same date, and both messages go back as one array under
            // "mensajes".
            AppDomain.CurrentDomain.SetData("mensajes", new[]
            {
                EmpresaAdminBLL.EjecutarCicloDiarioAdministracionEmpresas(db, "SYS", () => hoy).Mensaje,
                EmpresaAdminBLL.EjecutarCicloDiarioAdministracionEmpresas(db, "SYS", () => hoy).Mensaje
            });
        }
    }
}
