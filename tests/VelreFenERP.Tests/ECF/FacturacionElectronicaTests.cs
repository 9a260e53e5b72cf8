/*
 * Tests the whole path of an electronic invoice against a new database and the JCSOFTERPWeb fiscal
 * bus, both held by FacturacionElectronicaFixture. Some tests stop the bus and start it again to
 * cover an outage. Tests insert sales directly with GuardarVenta, send them with FiscalService,
 * and check the DGII columns of TVENTAS, the monitor row, the contingency queue and the audit log.
 * They act as FACTURADOR, a user the constructor creates once, and the retry test runs the Centro
 * form with ColaDelHilo as its synchronization context so that async continuations run on the test
 * thread. The same fixture is used by the certification tests, which rely on its bus URL and
 * database.
 */
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using DralaZo.Forms;
using DralaZo.Servicios;
using DralaZo.Servicios.Fiscal;
using IxteTro.DGII;
using IxteTro.DGII.Centro;
using IxteTro.DGII.ValidacionPreventiva;
using IxteTro.ModelsTest;
using MireRio.FacturacionElectronica;
using VelreFenDAL;
using VelreFenERP.Tests.Infra;
using VelreFenERP.Tests.Servicios;
using Xunit;

namespace VelreFenERP.Tests.ECF
{
    /// <summary>
    /// Base nueva y el bus fiscal de stubs/JCSOFTERPWeb en un puerto libre, apuntado por
    /// DGII_API_URL; las pruebas lo detienen y lo vuelven a arrancar.
    /// </summary>
    public sealed class FacturacionElectronicaFixture : IDisposable
    {
        /// <summary>
        /// Null while the bus is stopped; reading Url in that state throws NullReferenceException.
        /// </summary>
        private ServicioLocal? _bus;

        public DatabaseFixture Base { get; } = new DatabaseFixture();
        public string Url => $"http://127.0.0.1:{_bus!.Puerto}";

        public FacturacionElectronicaFixture() => IniciarBus();

        public void IniciarBus()
        {
            // The lambda builds the bus's command line from the port and data folder that
            // ServicioLocal chooses, so the bus listens only on 127.0.0.1.
            _bus = new ServicioLocal("JCSOFTERPWeb", (puerto, carpeta) => $"http://127.0.0.1:{puerto}/ --datos \"{carpeta}\"");
            // Como lo guarda el Centro (pestaña 4): variable de la empresa y cachés al día.
            FacturacionElectronicaConfigService.RegistrarVariableSistema(Base.Db, 1, "DGII_API_URL", Url, "Bus fiscal de pruebas", "ADMIN");
            // Each start can use a different port, so the URL variable is rewritten and the cached
            // token is cleared before the next call authenticates.
            ServiciosDGII.InvalidarTokenEmpresa(0);
        }

        public void DetenerBus()
        {
            _bus?.Dispose();
            // Clearing the field makes a second DetenerBus do nothing and lets IniciarBus create a
            // new instance.
            _bus = null;
        }

        public void Dispose()
        {
            // The bus is stopped before the database is disposed.
            DetenerBus();
            Base.Dispose();
        }
    }

    /// <summary>
    /// Una venta guardada se envía con FiscalService (DgiiBL, Maps,
    /// ServiciosDGII) al bus fiscal, que la acepta o rechaza; sin bus queda en contingencia y se
    /// recupera desde el monitor; la validación preventiva la detiene antes del envío; la prueba
    /// de conexión del Centro y las muestras ECF44Test/ECF45Test contra el mismo bus.
    /// </summary>
    [Collection(DatabaseFixture.Coleccion)]
    public class FacturacionElectronicaTests : IClassFixture<FacturacionElectronicaFixture>
    {
        /// <summary>
        /// The save procedure name given to FiscalService for every sale in these tests.
        /// </summary>
        private const string SpVenta = "SP_VENTAS_GRABA_FACTURA";
        private readonly DataDB _db;
        private readonly FacturacionElectronicaFixture _fx;

        /// <summary>Usuario con el rol administrador (1), sin ser superadministrador: pasa por TACCESOS_ECF_X_ROLES.</summary>
        private static readonly ContextoAutorizacionECF Ctx = new ContextoAutorizacionECF { EmpresaId = 1, OficinaId = 1, NombreUsuario = "FACTURADOR" };

        public FacturacionElectronicaTests(FacturacionElectronicaFixture fx)
        {
            _db = fx.Base.Db;
            _fx = fx;
            // The IF NOT EXISTS guard runs the inserts once per database, because the fixture's
            // database is shared and this constructor runs for every test; entity 50 carries the
            // mistyped RNC that the preventive-validation test relies on.
            _db.EjecutarSQL(@"
                IF NOT EXISTS (SELECT 1 FROM TACCESOS_USUARIOS WHERE Nombre_Usuario = 'FACTURADOR')
                BEGIN
                    INSERT INTO TACCESOS_USUARIOS (Nombre_Usuario, Empresa_Id, Oficina_Id, Esactivo) VALUES ('FACTURADOR', 1, 1, 1);
                    INSERT INTO TACCESOS_USUARIOS_X_ROLES (Rol_Id, Nombre_Usuario, Empresa_Id, Esactivo) VALUES (1, 'FACTURADOR', 1, 1);
                    INSERT INTO TCLASIFICADOR_ENTIDADES (Entidad_Id, Empresa_Id, Tipo_Documento, Cedularnc, Nombres) VALUES (50, 1, 1, '131-00000-3', 'RNC MAL DIGITADO SRL');
                END", new List<Parametro>());
        }

        /// <summary>Venta exenta de una línea guardada hoy, con su hora, en TVENTAS / TVENTAS_DETALLES, como la deja SP_VENTAS_GRABA_FACTURA.</summary>
        private int GuardarVenta(int id, int tipo, int? entidadId = null, decimal descuentoProrrateado = 0m, string? ncf = null)
        {
            // The NCF defaults to E, the type and the id padded to ten digits: type 32 with id 101
            // gives E320000000101; a null entity is stored as DBNull.
            _db.EjecutarSQL(@"
                INSERT INTO TVENTAS (Identificador_Id, Empresa_Id, Oficina_Id, Numero, Fecha, Entidad_Id, Nombre, Tipo_Ncf, Ncf, Ncf_Valido_Hasta,
                    Sub_Total, Itbis, Monto, Monto_Alcontado, Enefectivo, Adicionado_Por)
                VALUES (@Id, 1, 1, @Id, @Fecha, @Entidad, 'CLIENTE', @Tipo, @Ncf, @Vence, 1500, 0, 1500, 1500, 1500, 'ADMIN');
                INSERT INTO TVENTAS_DETALLES (Identificador_Id, Empresa_Id, Oficina_Id, Descripcion, Cantidad, Precio_Sin_Itbis, Precio, Sub_Total,
                    Tasa_Itbis, Itbis, Monto, Indicador_Facturacion, Descuento_General_Prorrateado)
                VALUES (@Id, 1, 1, 'SERVICIO DE MANTENIMIENTO', 1, 1500, 1500, 1500, 0, 0, 1500, 4, @Prorrateo)",
                new List<Parametro>
                {
                    new Parametro("@Id", id), new Parametro("@Fecha", DateTime.Now), new Parametro("@Entidad", (object?)entidadId ?? DBNull.Value),
                    new Parametro("@Tipo", tipo), new Parametro("@Ncf", ncf ?? $"E{tipo}{id:D10}"), new Parametro("@Vence", new DateTime(2099, 12, 31)),
                    new Parametro("@Prorrateo", descuentoProrrateado)
                });
            return id;
        }

        /// <summary>
        /// Returns the first matching row; an id with no row throws.
        /// </summary>
        private DataRow Venta(int id) => _db.GetSQL("SELECT * FROM TVENTAS WHERE Identificador_Id = @Id", new List<Parametro> { new Parametro("@Id", id) }).Rows[0];

        /// <summary>
        /// The query covers today through tomorrow; Single requires exactly one monitor row for the
        /// id.
        /// </summary>
        private ComprobanteMonitorECFDto Monitor(int id) =>
            FacturacionElectronicaMonitorService.ConsultarComprobantes(_db, Ctx, 1, DateTime.Today, DateTime.Today.AddDays(1), "Ventas")
                .Comprobantes.Single(c => c.IdentificadorId == id);

        [Fact]
        public async Task VentaAceptada_GuardaTrackIdCodigoYTimbre_YElMonitorLaConsultaYLaImprimeEnPdf()
        {
            int id = GuardarVenta(101, 32);

            // Returns a success flag and a message; the message also serves as the failure text in
            // the assertions below.
            var (ok, mensaje) = await new FiscalService(_db).EnviarDocumentoDGIIAsync(id, 32, SpVenta, 1);

            Assert.True(ok, mensaje);
            DataRow v = Venta(id);
            // Equals is used instead of a cast because the column may hold DBNull when sending
            // fails.
            Assert.True(Equals("Aceptado", v["DGII_Estado"]), mensaje);
            string trackId = (string)v["DGII_Track_Id"];
            // The track id that the bus returns must parse as a GUID.
            Assert.True(Guid.TryParse(trackId, out _), trackId);
            Assert.Equal(6, ((string)v["DGII_CodigoSeguridadeCF"]).Length);
            Assert.Contains("ENCF=E320000000101", (string)v["Url_Consulta_Timbre"], StringComparison.OrdinalIgnoreCase);

            var fila = Monitor(id);
            Assert.Equal(CategoriaEstadoComprobanteECF.Aceptado, fila.CategoriaEstado);
            // An accepted document is not offered for retry.
            Assert.False(fila.EsRecuperableParaReintento);
            var consulta = await new DgiiBL(id, _db).ConsultaTrackID(fila.TrackId);
            Assert.Equal("Aceptado", consulta.Estado);
            Assert.Equal("E320000000101", consulta.Encf);

            byte[] pdf = await new FacturaPdfExportService(_db).ExportarDocumentoAPdfAsync(1, 1, fila.Origen, id, "FACTURADOR");
            // A PDF file starts with the ASCII bytes %PDF.
            Assert.Equal("%PDF", System.Text.Encoding.ASCII.GetString(pdf, 0, 4));
        }

        [Fact]
        public async Task VentaQueNoCuadra_QuedaRechazadaConElMotivoDelBus()
        {
            // La línea trae un descuento general prorrateado que el encabezado no declara: los
            // totales bajan y los ítems no.
            int id = GuardarVenta(102, 32, descuentoProrrateado: 100m);

            var (ok, mensaje) = await new FiscalService(_db).EnviarDocumentoDGIIAsync(id, 32, SpVenta, 1);

            Assert.False(ok);
            Assert.Contains("Rechazado", mensaje);
            Assert.Contains("163 - La suma de MontoItem (1500.00)", mensaje);
            Assert.Equal("Rechazado", Venta(id)["DGII_Estado"]);
            Assert.Equal(CategoriaEstadoComprobanteECF.Rechazado, Monitor(id).CategoriaEstado);
        }

        [Fact]
        public async Task ENcfYaUtilizado_SeRechazaYAvanzaLaSecuencia()
        {
            // The first sale is accepted and uses up E320000000105.
            Assert.True((await new FiscalService(_db).EnviarDocumentoDGIIAsync(GuardarVenta(105, 32), 32, SpVenta, 1)).Success);
            // The second sale reuses that same NCF.
            int id = GuardarVenta(106, 32, ncf: "E320000000105");

            var (ok, mensaje) = await new FiscalService(_db).EnviarDocumentoDGIIAsync(id, 32, SpVenta, 1);

            Assert.False(ok);
            Assert.Contains("116 - El e-NCF E320000000105 ya fue utilizado", mensaje);
            Assert.Contains("SECUENCIA FISCAL ACTUALIZADA", mensaje);
            // After rejection 116, the sale is renumbered to the next e-NCF and the office counter
            // for type 32 is moved to 106.
            Assert.Equal("E320000000106", Venta(id)["Ncf"]);
            Assert.Equal(106, _db.GetSQL("SELECT Numeroncf FROM TEMPRESAS_NCF_X_OFICINAS WHERE Tipo_Ncf = 32 AND Oficina_Id = 1", new List<Parametro>()).Rows[0][0]);
        }

        [Fact]
        public void OtroCodigoQueEmpiezaPor1209_NoEsSecuenciaUtilizada()
        {
            // Code 12091 starts with the digits 1209, but it is not the code for a sequence that
            // is already used.
            Assert.False(SecuenciaFiscalHelper.EsSecuenciaUtilizadaPorDgii("{\"codigo\":12091,\"valor\":\"Error de validación\"}"));
        }

        [Fact]
        public void ElementoFueraDelEsquema_LoReportaLaValidacionXsd()
        {
            // Notas is not part of the type-32 schema, so the validation reports it.
            var (valido, errores) = XsdSchemaValidationHelper.ValidarXml("<ECF><Encabezado /><Notas>ENTREGAR EN LA TARDE</Notas></ECF>", 32);
            Assert.False(valido);
            Assert.Contains(errores, e => e.Contains("Notas"));
        }

        [Fact]
        public async Task RncDelClienteInvalido_LoDetieneLaValidacionPreventivaSinEnviar()
        {
            int id = GuardarVenta(103, 31, entidadId: 50);

            var (ok, mensaje) = await new FiscalService(_db).EnviarDocumentoDGIIAsync(id, 31, SpVenta, 1);

            Assert.False(ok);
            Assert.StartsWith("VALIDACION PREVENTIVA E-CF RECHAZADA", mensaje);
            // The message shows the RNC from entity 50 without its dashes, 131-00000-3 becoming
            // 131000003.
            Assert.Contains("131000003", mensaje);
            // With no track id, the document never reached the bus.
            Assert.Equal(DBNull.Value, Venta(id)["DGII_Track_Id"]);
        }

        [Fact]
        public void NotaDeCreditoDeOtraEmpresa_TomaElNcfDeLaVentaDeEsaEmpresa()
        {
            // La venta 107 existe en la empresa 1 y, con otro NCF, en la empresa 2.
            GuardarVenta(107, 31);
            // The same Identificador_Id under company 2 with its own NCF, so looking up the NCF by
            // id alone would be ambiguous.
            _db.EjecutarSQL(@"INSERT INTO TVENTAS (Identificador_Id, Empresa_Id, Oficina_Id, Numero, Fecha, Nombre, Tipo_Ncf, Ncf, Monto, Adicionado_Por)
                VALUES (107, 2, 1, 107, @Fecha, 'CLIENTE', 31, 'E310000000207', 1500, 'ADMIN')", new List<Parametro> { new Parametro("@Fecha", DateTime.Now) });
            var nota = new DataTable();
            nota.Columns.Add("Factura_Id", typeof(int));
            nota.Columns.Add("NCF_Modificado", typeof(string));
            // NCF_Modificado starts as DBNull, so the validation has to fill it in.
            DataRow fila = nota.Rows.Add(107, DBNull.Value);

            // Validated as type 34 for company 2.
            var r = new ValidacionPreventivaECFService(_db).ValidarFactura(fila, new DataTable(), 34, 2);

            Assert.DoesNotContain(r.Errores, e => e.CodigoRegla == "ECF-REF-001");
            Assert.Equal("E310000000207", fila["NCF_Modificado"]);
        }

        [Fact]
        public async Task SinBusFiscal_LaVentaQuedaEnContingencia_YElCentroLaReintentaDesdeElMonitor()
        {
            int id = GuardarVenta(104, 32);
            // With the bus stopped, the send still returns ok, but the sale goes into contingency
            // and the queue.
            _fx.DetenerBus();
            try
            {
                var (ok, mensaje) = await new FiscalService(_db).EnviarDocumentoDGIIAsync(id, 32, SpVenta, 1);

                Assert.True(ok);
                Assert.Contains("CONTINGENCIA", mensaje);
                Assert.Equal("CONTINGENCIA", Venta(id)["DGII_Estado"]);
                DataRow cola = _db.GetSQL("SELECT * FROM TSISTEMA_DGII_COLA WHERE Venta_Id = @Id", new List<Parametro> { new Parametro("@Id", id) }).Rows[0];
                Assert.Equal("PENDIENTE", cola["Estado"]);
                Assert.Equal("E320000000104", cola["NCF"]);
            }
            finally
            {
                // The bus is started again in finally so that later tests have it even if an
                // assertion fails.
                _fx.IniciarBus();
            }

            // Saved because ColaDelHilo.Atender installs itself on this thread; the previous
            // context is restored in finally.
            var contextoPrevio = SynchronizationContext.Current;
            try
            {
                // La opción del menú abre el Centro por su nombre de tipo; sin ECF_CENTRO_VER no abre.
                string opcion = (string)_db.GetSQL("SELECT Formulario_Aejecutar FROM TACCESOS_OPCIONES_MENU WHERE Codigo = 'ECF_CENTRO'", new List<Parametro>()).Rows[0][0];
                using (var desdeMenu = ERPFromSuperBase.CrearFormulario(opcion))
                    Assert.IsType<FormCentroFacturacionElectronica>(desdeMenu);
                // SINROL has no role, so showing the Centro closes and disposes it.
                using (var denegado = new FormCentroFacturacionElectronica(_db, new ContextoAutorizacionECF { EmpresaId = 1, OficinaId = 1, NombreUsuario = "SINROL" }))
                {
                    denegado.Show();
                    // Processes the pending messages so the form's shutdown completes before
                    // IsDisposed is checked.
                    Application.DoEvents();
                    Assert.True(denegado.IsDisposed);
                }

                using var centro = new FormCentroFacturacionElectronica(_db, Ctx);
                centro.Show();
                Application.DoEvents();
                centro.SeleccionarPestana("tabComprobantes");
                Ventanas.Control<Button>(centro, "btnCompBuscar").PerformClick();
                var grilla = Ventanas.Control<DataGridView>(centro, "dgvComprobantes");
                DataGridViewRow fila = grilla.Rows.Cast<DataGridViewRow>().Single(r => ((ComprobanteMonitorECFDto)r.DataBoundItem).IdentificadorId == id);
                grilla.CurrentCell = fila.Cells[0];
                // The monitor lists the queued sale as pending by contingency, and the retry
                // button is enabled for it.
                Assert.Equal("Pendiente por contingencia", fila.Cells["CategoriaEstadoTexto"].Value);
                var reintentar = Ventanas.Control<Button>(centro, "btnCompReintentar");
                Assert.True(reintentar.Enabled);

                // Las continuaciones del botón asíncrono vuelven a este hilo, como en el programa.
                var hiloUi = new ColaDelHilo();
                hiloUi.Atender();
                reintentar.PerformClick();
                // Pumps the queue for up to 30 seconds, until the retry marks the sale as
                // accepted; if it times out, the assertion shows the form's status label.
                for (var limite = DateTime.Now.AddSeconds(30); !Equals(Venta(id)["DGII_Estado"], "Aceptado") && DateTime.Now < limite;)
                    hiloUi.Atender();
                Assert.True(Equals(Venta(id)["DGII_Estado"], "Aceptado"), Ventanas.Control<Control>(centro, "lblEstadoOperacion").Text);
            }
            finally
            {
                SynchronizationContext.SetSynchronizationContext(contextoPrevio);
            }

            // The retry is audited under REINTENTO_ECF, keyed by the sale's e-NCF, with result
            // EXITO.
            Assert.Contains(FacturacionElectronicaAuditoriaService.ConsultarAuditoria(_db, 1, null, null, "REINTENTO_ECF", null, null, out _),
                a => a.CampoClave == "E320000000104" && a.Resultado == "EXITO");
        }

        [Fact]
        public async Task PruebaDeConexionDelCentro_ReportaElBusArribaYCaido_YQuedaEnLaAuditoria()
        {
            var arriba = await FacturacionElectronicaConexionService.ProbarConexionAsync(_db, Ctx);
            // With the bus running, both authentication and the service call succeed, and the bus
            // reports the company RNC.
            Assert.True(arriba.AutenticacionOk && arriba.RespuestaServicioOk, arriba.MensajeDetalle);
            Assert.Equal("131000002", arriba.RncEnBus);

            _fx.DetenerBus();
            try
            {
                var caido = await FacturacionElectronicaConexionService.ProbarConexionAsync(_db, Ctx);
                Assert.False(caido.RedDisponible);
                // With the bus stopped, the probe reports that the network is unavailable instead
                // of throwing.
                Assert.StartsWith("Red o servicio inaccesible", caido.MensajeDetalle);
            }
            finally
            {
                _fx.IniciarBus();
            }

            var auditoria = FacturacionElectronicaAuditoriaService.ConsultarAuditoria(_db, 1, null, null, null, "FACTURADOR", null, out bool pendiente);
            Assert.False(pendiente);
            // The failed probe comes before the earlier successful one, so the audit list is
            // newest first; pendiente is false because both entries fit.
            Assert.Equal(new[] { "ERROR", "EXITO" }, auditoria.Take(2).Select(a => a.Resultado));
        }

        [Fact]
        public async Task MuestrasECF44yECF45_PasanLasValidacionesDelBus()
        {
            // The bus credentials are set in the environment before the service is built.
            Environment.SetEnvironmentVariable("VELREFEN_DGII_USER", "ecf@velrefen.local");
            Environment.SetEnvironmentVariable("VELREFEN_DGII_PASS", "Cert.2025");
            // Sin empresa (emisores de prueba de la DGII, no la empresa vinculada).
            var servicio = new ServiciosDGII(new System.Net.Http.HttpClient(), _fx.Url, null, "CERT", empresaId: 0);
            var muestras = new[]
            {
                new ECF44Test().GetECF44_E440000000008(), new ECF44Test().GetECF44_E440000000013(),
                new ECF45Test().GetECF45_E450000000010(), new ECF45Test().GetECF45_E450000000011()
            };
            foreach (var ecf in muestras)
            {
                // IsSuccess covers the HTTP call, and Data.Valido holds the bus's verdict on the
                // e-CF itself.
                var r = await servicio.ValidarLocalAsync(ecf);
                Assert.True(r.IsSuccess, r.Message);
                Assert.True(r.Data.Valido, ecf.Encabezado.IdDoc.eNCF + ": " + string.Join("; ", r.Data.Errores));
            }
        }
    }

    /// <summary>
    /// Contexto de sincronización de un hilo de ventanas en la prueba: las continuaciones se
    /// ejecutan en este hilo cuando Atender procesa los mensajes (un solo hilo de interfaz, como
    /// en el programa, aunque otras pruebas hayan abierto ventanas en otros hilos).
    /// </summary>
    internal sealed class ColaDelHilo : SynchronizationContext
    {
        /// <summary>
        /// Holds the callbacks posted to this context until Atender runs them.
        /// </summary>
        private readonly System.Collections.Concurrent.ConcurrentQueue<(SendOrPostCallback Accion, object? Estado)> _cola = new();

        /// <summary>
        /// Post only queues the callback; nothing runs until the test thread calls Atender.
        /// </summary>
        public override void Post(SendOrPostCallback d, object? state) => _cola.Enqueue((d, state));

        /// <summary>
        /// Each call processes window messages, installs this context on the calling thread so
        /// later continuations are posted here, and then runs every queued callback, including
        /// those queued while the loop drains.
        /// </summary>
        public void Atender()
        {
            Application.DoEvents();
            SetSynchronizationContext(this);
            while (_cola.TryDequeue(out var item)) item.Accion(item.Estado);
            // The short sleep keeps the 30-second polling loop from spinning the CPU.
            Thread.Sleep(10);
        }
    }
}
