using System.Collections.Generic;
using System.Data;
using System.Linq;
using DralaZo.Servicios;
using DralaZo.Servicios.Fiscal;
using IxteTro.DGII;
using IxteTro.DGII.Centro;
using IxteTro.ModelsTest;
using VelreFenDAL;
using VelreFenERP.Tests.Infra;
using Xunit;

namespace VelreFenERP.Tests.ECF
{
    /// <summary>Base nueva y el bus fiscal de stubs/JCSOFTERPWeb apuntado por DGII_API_URL.</summary>
    public sealed class FacturacionElectronicaFixture : IDisposable
    {
        public DatabaseFixture Base { get; } = new DatabaseFixture();
        public PasarelaFiscal Pasarela { get; }

        public FacturacionElectronicaFixture()
        {
            Pasarela = new PasarelaFiscal(Base.Db);
        }

        public void Dispose()
        {
            Pasarela.Dispose();
            Base.Dispose();
        }
    }

    /// <summary>
    /// Jobs 23, 24, 47, 48, 49 y 63: una venta guardada se envía con FiscalService (DgiiBL, Maps,
    /// ServiciosDGII) al bus fiscal, que la acepta o rechaza; sin bus queda en contingencia y se
    /// recupera desde el monitor; la validación preventiva la detiene antes del envío; la prueba
    /// de conexión del Centro y las muestras ECF44Test/ECF45Test contra el mismo bus.
    /// </summary>
    [Collection(DatabaseFixture.Coleccion)]
    public class FacturacionElectronicaTests : IClassFixture<FacturacionElectronicaFixture>
    {
        private const string SpVenta = "SP_VENTAS_GRABA_FACTURA";
        private readonly DataDB _db;
        private readonly PasarelaFiscal _pasarela;

        /// <summary>Usuario con el rol administrador (1), sin ser superadministrador: pasa por TACCESOS_ECF_X_ROLES.</summary>
        private static readonly ContextoAutorizacionECF Ctx = new ContextoAutorizacionECF { EmpresaId = 1, OficinaId = 1, NombreUsuario = "FACTURADOR" };

        public FacturacionElectronicaTests(FacturacionElectronicaFixture fx)
        {
            _db = fx.Base.Db;
            _pasarela = fx.Pasarela;
            _db.EjecutarSQL(@"
                IF NOT EXISTS (SELECT 1 FROM TACCESOS_USUARIOS WHERE Nombre_Usuario = 'FACTURADOR')
                BEGIN
                    INSERT INTO TACCESOS_USUARIOS (Nombre_Usuario, Empresa_Id, Oficina_Id, Esactivo) VALUES ('FACTURADOR', 1, 1, 1);
                    INSERT INTO TACCESOS_USUARIOS_X_ROLES (Rol_Id, Nombre_Usuario, Empresa_Id, Esactivo) VALUES (1, 'FACTURADOR', 1, 1);
                    INSERT INTO TCLASIFICADOR_ENTIDADES (Entidad_Id, Empresa_Id, Tipo_Documento, Cedularnc, Nombres) VALUES (50, 1, 1, '131-00000-3', 'RNC MAL DIGITADO SRL');
                END", new List<Parametro>());
        }

        /// <summary>Venta exenta de una línea guardada en TVENTAS / TVENTAS_DETALLES, como la deja SP_VENTAS_GRABA_FACTURA.</summary>
        private int GuardarVenta(int id, int tipo, int? entidadId = null, decimal descuentoProrrateado = 0m)
        {
            _db.EjecutarSQL(@"
                INSERT INTO TVENTAS (Identificador_Id, Empresa_Id, Oficina_Id, Numero, Fecha, Entidad_Id, Nombre, Tipo_Ncf, Ncf, Ncf_Valido_Hasta,
                    Sub_Total, Itbis, Monto, Monto_Alcontado, Enefectivo, Adicionado_Por)
                VALUES (@Id, 1, 1, @Id, @Fecha, @Entidad, 'CLIENTE', @Tipo, @Ncf, @Vence, 1500, 0, 1500, 1500, 1500, 'ADMIN');
                INSERT INTO TVENTAS_DETALLES (Identificador_Id, Empresa_Id, Oficina_Id, Descripcion, Cantidad, Precio_Sin_Itbis, Precio, Sub_Total,
                    Tasa_Itbis, Itbis, Monto, Indicador_Facturacion, Descuento_General_Prorrateado)
                VALUES (@Id, 1, 1, 'SERVICIO DE MANTENIMIENTO', 1, 1500, 1500, 1500, 0, 0, 1500, 4, @Prorrateo)",
                new List<Parametro>
                {
                    new Parametro("@Id", id), new Parametro("@Fecha", DateTime.Today), new Parametro("@Entidad", (object?)entidadId ?? DBNull.Value),
                    new Parametro("@Tipo", tipo), new Parametro("@Ncf", $"E{tipo}{id:D10}"), new Parametro("@Vence", new DateTime(2099, 12, 31)),
                    new Parametro("@Prorrateo", descuentoProrrateado)
                });
            return id;
        }

        private DataRow Venta(int id) => _db.GetSQL("SELECT * FROM TVENTAS WHERE Identificador_Id = @Id", new List<Parametro> { new Parametro("@Id", id) }).Rows[0];

        private ComprobanteMonitorECFDto Monitor(int id) =>
            FacturacionElectronicaMonitorService.ConsultarComprobantes(_db, Ctx, 1, DateTime.Today, DateTime.Today.AddDays(1), "Ventas")
                .Comprobantes.Single(c => c.IdentificadorId == id);

        [Fact]
        public async Task VentaAceptada_GuardaTrackIdCodigoYTimbre_YElMonitorLaConsultaYLaImprimeEnPdf()
        {
            int id = GuardarVenta(101, 32);

            var (ok, mensaje) = await new FiscalService(_db).EnviarDocumentoDGIIAsync(id, 32, SpVenta, 1);

            Assert.True(ok, mensaje);
            DataRow v = Venta(id);
            Assert.Equal("Aceptado", v["DGII_Estado"]);
            string trackId = (string)v["DGII_Track_Id"];
            Assert.True(Guid.TryParse(trackId, out _), trackId);
            Assert.Equal(6, ((string)v["DGII_CodigoSeguridadeCF"]).Length);
            Assert.Contains("ENCF=E320000000101", (string)v["Url_Consulta_Timbre"], StringComparison.OrdinalIgnoreCase);

            var fila = Monitor(id);
            Assert.Equal(CategoriaEstadoComprobanteECF.Aceptado, fila.CategoriaEstado);
            Assert.False(fila.EsRecuperableParaReintento);
            var consulta = await new DgiiBL(id, _db).ConsultaTrackID(fila.TrackId);
            Assert.Equal("Aceptado", consulta.Estado);
            Assert.Equal("E320000000101", consulta.Encf);

            byte[] pdf = await new FacturaPdfExportService(_db).ExportarDocumentoAPdfAsync(1, 1, fila.Origen, id, "FACTURADOR");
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
        public async Task RncDelClienteInvalido_LoDetieneLaValidacionPreventivaSinEnviar()
        {
            int id = GuardarVenta(103, 31, entidadId: 50);

            var (ok, mensaje) = await new FiscalService(_db).EnviarDocumentoDGIIAsync(id, 31, SpVenta, 1);

            Assert.False(ok);
            Assert.StartsWith("VALIDACION PREVENTIVA E-CF RECHAZADA", mensaje);
            Assert.Contains("131000003", mensaje);
            Assert.Equal(DBNull.Value, Venta(id)["DGII_Track_Id"]);
        }

        [Fact]
        public async Task SinBusFiscal_LaVentaQuedaEnContingencia_YElReintentoDelMonitorLaEnvia()
        {
            int id = GuardarVenta(104, 32);
            _pasarela.Detener();
            try
            {
                var (ok, mensaje) = await new FiscalService(_db).EnviarDocumentoDGIIAsync(id, 32, SpVenta, 1);

                Assert.True(ok);
                Assert.Contains("CONTINGENCIA", mensaje);
                Assert.Equal("CONTINGENCIA", Venta(id)["DGII_Estado"]);
                DataRow cola = _db.GetSQL("SELECT * FROM TSISTEMA_DGII_COLA WHERE Venta_Id = @Id", new List<Parametro> { new Parametro("@Id", id) }).Rows[0];
                Assert.Equal("PENDIENTE", cola["Estado"]);
                Assert.Equal("E320000000104", cola["NCF"]);
                Assert.True(Monitor(id).EsRecuperableParaReintento);
            }
            finally
            {
                _pasarela.Iniciar();
            }

            var (reenviado, _) = await new FiscalService(_db).EnviarDocumentoDGIIAsync(id, 32, SpVenta, 1);
            Assert.True(reenviado);
            Assert.Equal(CategoriaEstadoComprobanteECF.Aceptado, Monitor(id).CategoriaEstado);
        }

        [Fact]
        public async Task PruebaDeConexionDelCentro_ReportaElBusArribaYCaido_YQuedaEnLaAuditoria()
        {
            var arriba = await FacturacionElectronicaConexionService.ProbarConexionAsync(_db, Ctx);
            Assert.True(arriba.AutenticacionOk && arriba.RespuestaServicioOk, arriba.MensajeDetalle);
            Assert.Equal("131000002", arriba.RncEnBus);

            _pasarela.Detener();
            try
            {
                var caido = await FacturacionElectronicaConexionService.ProbarConexionAsync(_db, Ctx);
                Assert.False(caido.RedDisponible);
                Assert.StartsWith("Red o servicio inaccesible", caido.MensajeDetalle);
            }
            finally
            {
                _pasarela.Iniciar();
            }

            var auditoria = FacturacionElectronicaAuditoriaService.ConsultarAuditoria(_db, 1, null, null, null, "FACTURADOR", null, out bool pendiente);
            Assert.False(pendiente);
            Assert.Equal(new[] { "ERROR", "EXITO" }, auditoria.Take(2).Select(a => a.Resultado));
        }

        [Fact]
        public async Task MuestrasECF44yECF45_PasanLasValidacionesDelBus()
        {
            Environment.SetEnvironmentVariable("VELREFEN_DGII_USER", "ecf@velrefen.local");
            Environment.SetEnvironmentVariable("VELREFEN_DGII_PASS", "Cert.2025");
            // Sin empresa (emisores de prueba de la DGII, no la empresa vinculada).
            var servicio = new ServiciosDGII(new System.Net.Http.HttpClient(), _pasarela.Url, null, "CERT", empresaId: 0);
            var muestras = new[]
            {
                new ECF44Test().GetECF44_E440000000008(), new ECF44Test().GetECF44_E440000000013(),
                new ECF45Test().GetECF45_E450000000010(), new ECF45Test().GetECF45_E450000000011()
            };
            foreach (var ecf in muestras)
            {
                var r = await servicio.ValidarLocalAsync(ecf);
                Assert.True(r.IsSuccess, r.Message);
                Assert.True(r.Data.Valido, ecf.Encabezado.IdDoc.eNCF + ": " + string.Join("; ", r.Data.Errores));
            }
        }
    }
}
