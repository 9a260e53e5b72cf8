/*
 * Runs the rental module end to end on a database that the tests in the collection share. Each
 * test builds contracts through AlquileresBLL or through the rental screens. It then reads back
 * states, totals, deposits, cash balances and receivables through the business layer or with raw
 * SQL. The constructor seeds one product, two clients, an open cash register, two units and a
 * daily tariff just once, because xUnit builds a new instance for every test over the same fixture
 * database. Screens are driven through private fields and methods by reflection, and AlAbrir
 * registers dialog handlers only around the call that raises each dialog. Bookings on a shared
 * unit use day offsets from Inicio that never overlap between tests.
 */
using System.Data;
using System.Reflection;
using System.Windows.Forms;
using DralaZo.Forms;
using GalraVio;
using IxteTro.Alquileres;
using VelreFenDAL;
using VelreFenERPFacturas;
using VelreFenERP.Tests.Infra;
using WelneRa;
using Xunit;
using static VelreFenERP.Tests.Infra.Ventanas;

namespace VelreFenERP.Tests.GalraVio
{
    /// <summary>Alquileres de punta a punta sobre una base nueva.</summary>
    [Collection(DatabaseFixture.Coleccion)]
    public class AlquileresTests : IClassFixture<DatabaseFixture>
    {
        /// <summary>
        /// Comes from the shared fixture, so every row written here stays visible to the other
        /// tests in the collection.
        /// </summary>
        private readonly DataDB _db;
        private readonly AlquileresBLL _bll = new AlquileresBLL();
        /// <summary>
        /// Static, so it is computed once per run: two days ahead at 08:00, which keeps every
        /// contract in the future. Each test shifts it by its own number of days.
        /// </summary>
        private static readonly DateTime Inicio = DateTime.Today.AddDays(2).AddHours(8);

        public AlquileresTests(DatabaseFixture fixture)
        {
            _db = fixture.Db;
            // The seeding below runs only once per database, because every test constructs a new
            // instance and the inserts would otherwise collide on their fixed ids.
            if (Valor("SELECT COUNT(*) FROM TCLASIFICADOR_PRODUCTOS WHERE Producto_Id = 1") > 0) return;
            Sql("INSERT INTO TCLASIFICADOR_PRODUCTOS (Producto_Id, Empresa_Id, Nombre_Corto, Descripcion, Precio_Regular) VALUES (1, 1, 'RETRO', 'RETROEXCAVADORA', 5000)");
            Sql("INSERT INTO TCLASIFICADOR_ENTIDADES (Entidad_Id, Empresa_Id, Nombres, Apellidos, Cedularnc, Tipo_Ncf) VALUES (7, 1, 'JUAN', 'PEREZ', '001-0000001-1', 2), (8, 1, 'ANA', 'DIAZ', '001-0000002-2', 2)");
            Sql("INSERT INTO TCAJAS (Empresa_Id, Oficina_Id, Caja_Id, Nombre) VALUES (1, 1, 1, 'CAJA PRINCIPAL')");
            // Opens the register for ADMIN with 500 in cash. The end-to-end test adds its deposit
            // and invoice payment to this 500.
            Sql("INSERT INTO TCAJAS_APERTURA_CIERRE (Empresa_Id, Oficina_Id, Apertura_No, Caja_Id, Usuario_En_Caja, Monto_Apertura, Fecha_Apertura) VALUES (1, 1, 1, 1, 'ADMIN', 500, @Hoy)");
            CrearUnidad(1, "RET-01");
            CrearUnidad(2, "RET-02");
            // Daily tariff of 4000 with a 2000 deposit per unit. Every expected total below starts
            // from it, e.g. 3 days give a 12000 subtotal.
            Sql("INSERT INTO TALQUILERES_TARIFAS (Tarifa_Id, Empresa_Id, Producto_Id, Descripcion, Tipo_Periodo, Precio, Deposito_Requerido, Penalidad_Por_Dia_Retraso, EsActivo) VALUES (1, 1, 1, 'RETRO', 'Dia', 4000, 2000, 1000, 1)");
        }

        #region Apoyo

        private void Sql(string sql) => _db.EjecutarSQL(sql, new List<Parametro> { new Parametro("@Hoy", DateTime.Today) });
        /// <summary>
        /// Reads the first cell of the first row as a decimal. A query that returns no rows throws
        /// here instead of returning zero.
        /// </summary>
        private decimal Valor(string sql, params Parametro[] parametros) => Convert.ToDecimal(_db.GetSQL(sql, parametros.ToList()).Rows[0][0]);

        /// <summary>
        /// Units start available and active with a zero default deposit. The 2000 deposit the tests
        /// expect per unit matches the tariff's required deposit.
        /// </summary>
        private void CrearUnidad(int id, string codigo) =>
            _db.EjecutarSQL("INSERT INTO TALQUILERES_UNIDADES (Unidad_Id, Empresa_Id, Oficina_Id, Producto_Id, Codigo_Interno, Estado_Disponibilidad, Deposito_Default, EsActivo) VALUES (@Id, 1, 1, 1, @Codigo, 'Disponible', 0, 1)",
                new List<Parametro> { new Parametro("@Id", id), new Parametro("@Codigo", codigo) });

        /// <summary>Alquiler de la unidad por <paramref name="dias"/> días desde <paramref name="inicio"/>, como lo arma la ficha.</summary>
        private (Talquileres Alquiler, List<Talquileres_Detalles> Lineas) Contrato(int unidadId, DateTime inicio, int dias, int clienteId = 7)
        {
            // The end date is exactly dias days after the start, so a 3-day contract ends at the
            // same hour three days later.
            var fin = inicio.AddDays(dias);
            // The line and header copy the engine's figures unchanged. For example, 3 days give
            // Subtotal 12000, TotalItbis 2160 at 18, TotalAlquiler 14160 and DepositoSugerido
            // 2000.
            var c = _bll.TarifasEngine.CalcularTarifaLinea(1, 1, unidadId, inicio, fin, 1, 0, 18);
            var linea = new Talquileres_Detalles
            {
                Producto_Id = 1, Unidad_Id = unidadId, Descripcion = "RETROEXCAVADORA", Cantidad = 1, Tipo_Tarifa = c.TipoTarifa,
                Precio_Tarifa = c.TarifaAplicada, Duracion = c.DuracionDias, Subtotal = c.Subtotal, Total_Itbis = c.TotalItbis,
                Total = c.TotalAlquiler, Total_Deposito = c.DepositoSugerido
            };
            // The client name stays fixed even when clienteId is 8 or 0. The validation test
            // relies on 0 to trigger the missing-client message.
            var alquiler = new Talquileres
            {
                Empresa_Id = 1, Oficina_Id = 1, Fecha = DateTime.Now, Fecha_Inicio = inicio, Fecha_Fin = fin, Entidad_Id = clienteId,
                Nombre_Cliente = "JUAN PEREZ", Tipo_NCF = 2, Subtotal = c.Subtotal, Total_Itbis = c.TotalItbis, Total = c.TotalAlquiler,
                Total_Deposito_Requerido = c.DepositoSugerido
            };
            // Always a single line for one unit of quantity 1.
            return (alquiler, new List<Talquileres_Detalles> { linea });
        }

        private int Guardar((Talquileres Alquiler, List<Talquileres_Detalles> Lineas) c)
        {
            // The business-layer message becomes the assertion's failure text, so a rejected save
            // shows its reason.
            Assert.True(_bll.GuardarAlquiler(c.Alquiler, c.Lineas, "ADMIN", out _, out int id, out string msg), msg);
            return id;
        }

        /// <summary>
        /// Reads the state back from the database rather than from the in-memory object.
        /// </summary>
        private string Estado(int id) => _bll.ObtenerAlquiler(1, id).Estado_Id;

        /// <summary>Muestra la pantalla sin diálogos de mensajes, como la abre el programa.</summary>
        private static T Abrir<T>(T frm) where T : ERPFromSuperBase
        {
            // Set before Show so that messages raised while the screen loads do not block the
            // test.
            frm.objUtil.ModoSilencioso = true;
            frm.Show();
            return frm;
        }

        /// <summary>Ficha con el alquiler de un día de la unidad grabado y su depósito cobrado en el desglose.</summary>
        private static FormAlquileresR FichaConDepositoCobrado(int unidadId, DateTime inicio)
        {
            // Shown directly rather than through Abrir. Both callers create a Dialogos instance
            // before calling it.
            var ficha = new FormAlquileresR();
            ficha.Show();
            Campo<DateTimePicker>(ficha, "dtpFechaInicio").Value = inicio;
            Campo<DateTimePicker>(ficha, "dtpFechaFin").Value = inicio.AddDays(1);
            // The client id goes straight into the private contract object, while only the name is
            // typed into the text box.
            Campo<Talquileres>(ficha, "_alquilerActual").Entidad_Id = 7;
            Campo<TextBox>(ficha, "txtNombreCliente").Text = "JUAN PEREZ";
            // The private method returns a boolean, so the boxed result is cast. False would mean
            // the unit was refused.
            Assert.True((bool)Llamar(ficha, "AgregarUnidad", unidadId));
            Assert.True(ficha.Grabar());
            // The handler that accepts the payment-breakdown dialog is registered only for the
            // direct deposit collection and is removed when the using block ends.
            using (AlAbrir<ERPFormDesglosePago>(d => Clic(d, "btnAceptar")))
                Assert.True(ficha.RegistrarCobroDepositoDirecto());
            return ficha;
        }

        /// <summary>
        /// Uses GetField on the runtime type, which does not find private fields declared in base
        /// classes. A wrong name returns null and fails with a NullReferenceException.
        /// </summary>
        private static void Fijar(object frm, string nombre, object valor) => frm.GetType().GetField(nombre, BindingFlags.NonPublic | BindingFlags.Instance).SetValue(frm, valor);
        /// <summary>
        /// Exceptions thrown inside the invoked method arrive wrapped in TargetInvocationException.
        /// The return value is boxed, and callers cast it to bool.
        /// </summary>
        private static object Llamar(object frm, string metodo, params object[] args) => frm.GetType().GetMethod(metodo, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(frm, args);

        #endregion

        [Fact]
        public void Contrato_ReservaFacturaEntregaDevuelveYCierraConReembolsoEnCaja()
        {
            // Three days on unit 1 starting at Inicio, the only booking of unit 1 near these
            // dates.
            var c = Contrato(1, Inicio, 3);
            // 3 × 4000 = 12000, plus 18 percent tax of 2160, gives 14160, with one 2000 deposit.
            Assert.Equal(("Dia", 12000m, 2160m, 14160m, 2000m), (c.Lineas[0].Tipo_Tarifa, c.Lineas[0].Subtotal, c.Lineas[0].Total_Itbis, c.Lineas[0].Total, c.Lineas[0].Total_Deposito));
            int id = Guardar(c);
            Assert.Equal("Reservado", Estado(id));

            // Confirmar desde la ficha reabierta, con el NCF grabado (el 2, no el primero de la lista):
            // el desglose cobra el depósito y el resto de la factura queda a crédito.
            using (var ficha = Abrir(new FormAlquileresR(id)))
            using (AlAbrir<ERPFormDesglosePago>(d => Clic(d, "btnAceptar")))
                Llamar(ficha, "EjecutarConfirmacionFacturacion");
            // Reloaded so that the state, NCF and balances written by the confirmation are the
            // ones checked.
            var alq = _bll.ObtenerAlquiler(1, id);
            int factura = alq.Factura_Id.Value;
            string err;
            // The pattern requires B02 followed by exactly eight digits.
            Assert.Matches(@"^B02\d{8}$", alq.NCF);
            // The pending balance is the total minus the deposit received: 14160 − 2000 = 12160.
            Assert.Equal(("Confirmado", 2000m, 12160m), (alq.Estado_Id, alq.Total_Deposito_Recibido, alq.Saldo_Pendiente));
            // The invoice itself is still owed in full, because the deposit is held apart from it.
            Assert.Equal(14160m, _bll.FacturaBridge.ObtenerSaldoPendienteReal(1, id, factura, alq.Total));
            // A second confirmation of a contract that is already confirmed is rejected.
            Assert.False(_bll.ConfirmarYFacturarAlquiler(1, 1, id, "ADMIN", 2, 0, 0, 0, 0, 0, 0, out _, out _, out err));

            // Delivery moves the unit from Disponible to Alquilado, which the next assertion
            // checks.
            Assert.True(_bll.RegistrarEntrega(1, id, new Talquileres_Inspecciones { Producto_Id = 1, Unidad_Id = 1, Kilometraje = 120 }, "ADMIN", out err), err);
            Assert.Equal("Alquilado", _bll.ObtenerUnidadDetalle(1, 1).Rows[0]["Estado_Disponibilidad"]);
            // A repeated delivery is rejected even though the inspection passed is empty.
            Assert.False(_bll.RegistrarEntrega(1, id, new Talquileres_Inspecciones(), "ADMIN", out _));

            // Cobrar: el procedimiento prepara la factura del cliente y el cobro por grupo la salda por caja.
            Assert.Equal(1, _db.EjecutarSP("SP_CAJA_RECIBO_GRUPO_ATEMPORAL", new List<Parametro>
                { new Parametro("Id", "7"), new Parametro("IdentificadorTemp", "T-" + id), new Parametro("Autor", "ADMIN"), new Parametro("empresaId", 1) }));
            // GrabarDatos is asynchronous and is waited on synchronously. A positive result means
            // the collection was recorded.
            using (var cobro = Abrir(new FormFactCobroPorGrupoR { VALOR_ID = "7", temporalID = "T-" + id, esNuevo = false }))
                Assert.True(cobro.GrabarDatos().GetAwaiter().GetResult() > 0);
            // After the cash collection, nothing remains owed on the invoice.
            Assert.Equal(0m, _bll.FacturaBridge.ObtenerSaldoPendienteReal(1, id, factura, alq.Total));

            Assert.True(_bll.RegistrarDevolucion(1, id, new Talquileres_Inspecciones { Producto_Id = 1, Unidad_Id = 1 }, "ADMIN", out err), err);
            var liq = _bll.LiquidacionService.CalcularLiquidacion(1, id);
            // With nothing owed and no deductions, the whole 2000 deposit goes back to the client
            // and nothing is applied to the invoice.
            Assert.Equal((true, 0m, 0m, 2000m, 0m), (liq.PuedeCerrar, liq.SaldoCXCPendiente, liq.MontoAplicadoAFactura, liq.DepositoADevolver, liq.SaldoAdicionalCobrar));

            var caja = _bll.CajaFacturaService.ObtenerCajaAbiertaUsuario(1, "ADMIN");
            // 500 opening + 2000 deposit + 14160 invoice payment = 16660 in cash.
            Assert.Equal(500m + 2000m + 14160m, _bll.CajaFacturaService.ConsultarBalanceEfectivoCaja(1, caja.AperturaCajaNo));
            int recibo = 0;
            // The refund egress fills recibo by reference, and that receipt number is then passed
            // to the closing.
            Assert.True(_bll.CajaFacturaService.RegistrarEgresoDevolucion(1, 1, id, caja.CajaId, caja.AperturaCajaNo, 2000, "JUAN PEREZ", alq.Numero, "ADMIN", false, ref recibo, ref err), err);
            Assert.True(_bll.LiquidacionService.ProcesarCierreLiquidacion(1, id, 2000, 0, 0, 0, "ADMIN", "Cierre", false, caja.CajaId, recibo, false, ref err), err);

            alq = _bll.ObtenerAlquiler(1, id);
            Assert.Equal(("Cerrado", 2000m, 0m), (alq.Estado_Id, alq.Total_Deposito_Devuelto, alq.Saldo_Pendiente));
            // 16660 − 2000 refunded = 14660.
            Assert.Equal(14660m, _bll.CajaFacturaService.ConsultarBalanceEfectivoCaja(1, caja.AperturaCajaNo));
            Assert.Equal("Disponible", _bll.ObtenerUnidadDetalle(1, 1).Rows[0]["Estado_Disponibilidad"]);
            Assert.Equal(new[] { "Reservado", "Confirmado", "En_Alquiler", "Devuelto", "Cerrado" },
                _bll.ObtenerHistorialEstadosAlquiler(1, id).Rows.Cast<DataRow>().Select(r => r["Estado_Nuevo"].ToString()).Reverse());
            // Closing an already closed contract is rejected.
            Assert.False(_bll.LiquidacionService.ProcesarCierreLiquidacion(1, id, 0, 0, 0, 0, "ADMIN", "", false, 0, 0, false, ref err));
        }

        [Fact]
        public void Cobro_ConErrorDelProcedimiento_MuestraElMensajeYNoDejaLaTransaccionAbierta()
        {
            // A one-day booking of unit 2 placed 240 days out, away from every other booking of
            // that unit.
            int id = Guardar(Contrato(2, Inicio.AddDays(240), 1));
            // Stays null if the error dialog never opens, and the later assertion then compares
            // against null and fails.
            DataTable? mensajes = null;
            using (var ficha = Abrir(new FormAlquileresR(id)))
            {
                // Facturado, sin depósito pendiente, y su cliente ya no existe: el procedimiento devuelve -1.
                var alq = Campo<Talquileres>(ficha, "_alquilerActual");
                (alq.Entidad_Id, alq.Factura_Id, alq.Total_Deposito_Requerido) = (99, 1, 0m);
                // The handler copies the messages and closes the dialog so that EjecutarCobro can
                // return.
                using (AlAbrir<ERPFormMensajeErrores>(d => { mensajes = d.Mensajes; d.Close(); }))
                    Llamar(ficha, "EjecutarCobro");
            }
            // The error screen shows the procedure's message verbatim in its first row.
            Assert.Equal("El cliente 99 no existe en la empresa.", mensajes?.Rows[0]["Mensaje"]);

            // Otra conexión puede escribir después: la transacción del cobro no quedó abierta con sus bloqueos.
            Assert.True(_bll.CancelarAlquiler(1, id, "ADMIN", "Cliente desistió", out string err), err);
        }

        [Fact]
        public void Ficha_GrabaYRecargaElAlquiler_YNoAgregaUnaUnidadOcupada()
        {
            // Unit 2 is free around 150 days out. This 3-day range is the one the third screen
            // overlaps later.
            DateTime inicio = Inicio.AddDays(150);
            int id;
            using (var ficha = Abrir(new FormAlquileresR()))
            {
                Campo<DateTimePicker>(ficha, "dtpFechaInicio").Value = inicio;
                Campo<DateTimePicker>(ficha, "dtpFechaFin").Value = inicio.AddDays(3);
                var alq = Campo<Talquileres>(ficha, "_alquilerActual");
                alq.Entidad_Id = 7;
                Campo<TextBox>(ficha, "txtNombreCliente").Text = "JUAN PEREZ";
                Assert.True((bool)Llamar(ficha, "AgregarUnidad", 2));
                // The same unit cannot be added twice to one contract, so the contract keeps one
                // line.
                Assert.False((bool)Llamar(ficha, "AgregarUnidad", 2));
                Assert.True(ficha.Grabar());
                // Grabar stores the new id on the private contract object, and the reopened screen
                // uses it.
                id = alq.Alquiler_Id;
            }

            using (var ficha = Abrir(new FormAlquileresR(id)))
            {
                // Three days, as in the end-to-end test, so the total is again 14160.
                Assert.Equal(("Reservado", 14160m), (Campo<Talquileres>(ficha, "_alquilerActual").Estado_Id, Campo<Talquileres>(ficha, "_alquilerActual").Total));
                Assert.Equal(1, Campo<DataGridView>(ficha, "gridDetalle").Rows.Count);
                // The label shows the total with a thousands separator and two decimals.
                Assert.Equal("TOTAL: RD$ 14,160.00", Campo<Label>(ficha, "lblMontoTotalAlq").Text);
            }

            using (var nueva = Abrir(new FormAlquileresR()))
            {
                // A fresh screen with its default dates gives a one-day line: 4000 plus 18 percent
                // = 4720.
                Assert.True((bool)Llamar(nueva, "AgregarUnidad", 1));
                var linea = Campo<List<Talquileres_Detalles>>(nueva, "_detallesList").Single();
                Assert.Equal((1m, 4720m), (linea.Duracion, linea.Total));
            }

            using (var otra = Abrir(new FormAlquileresR()))
            {
                // The range from one to five days after inicio overlaps the saved booking of unit
                // 2 (inicio to inicio + 3).
                Campo<DateTimePicker>(otra, "dtpFechaInicio").Value = inicio.AddDays(1);
                Campo<DateTimePicker>(otra, "dtpFechaFin").Value = inicio.AddDays(5);
                Assert.False((bool)Llamar(otra, "AgregarUnidad", 2));
                // A refused unit leaves no line behind in the detail list.
                Assert.Empty(Campo<List<Talquileres_Detalles>>(otra, "_detallesList"));
            }
        }

        [Fact]
        public void Entrega_CobraElDepositoQueFaltaTrasAgregarUnaUnidad_YDespacha()
        {
            using var dialogos = new Dialogos();
            // Unit 1 at 180 days out, one day long, with its 2000 deposit already collected.
            using var ficha = FichaConDepositoCobrado(1, Inicio.AddDays(180));
            int id = Campo<Talquileres>(ficha, "_alquilerActual").Alquiler_Id;
            // Unit 2 is added to the saved contract, which raises the deposit required at
            // delivery.
            Assert.True((bool)Llamar(ficha, "AgregarUnidad", 2));
            Assert.True(ficha.Grabar());

            // La entrega pide el depósito de la unidad agregada y el desglose cobra lo que falta (si lo
            // rehúsa, se cierra sin cobrar).
            using (AlAbrir<ERPFormDesglosePago>(d => { Clic(d, "btnAceptar"); if (!d.LOK) d.Close(); }))
                Llamar(ficha, "EjecutarEntrega");
            var alq = _bll.ObtenerAlquiler(1, id);
            // Two units at 2000 each give a 4000 requirement, and the full 4000 is received.
            Assert.Equal(("En_Alquiler", 4000m, 4000m), (alq.Estado_Id, alq.Total_Deposito_Requerido, alq.Total_Deposito_Recibido));
        }

        [Fact]
        public void Facturar_ConElDepositoYaCobrado_EmiteLaFacturaACreditoSinCobrarloDeNuevo()
        {
            // Unit 3 is created and used only here, so no other test books it.
            CrearUnidad(3, "RET-03");
            using var dialogos = new Dialogos();
            using var ficha = FichaConDepositoCobrado(3, Inicio.AddDays(200));
            int id = Campo<Talquileres>(ficha, "_alquilerActual").Alquiler_Id;

            // Con el depósito cubierto, Monto a Pagar 0 emite la factura a crédito total (si el
            // desglose lo rehúsa, se cierra sin facturar).
            using (AlAbrir<ERPFormDesglosePago>(d => { Campo<NumericUpDown>(d, "numAPagar").Value = 0; Clic(d, "btnAceptar"); if (!d.LOK) d.Close(); }))
                Llamar(ficha, "EjecutarConfirmacionFacturacion");
            var alq = _bll.ObtenerAlquiler(1, id);
            // Counts the deposit rows of this contract.
            var depositos = Valor("SELECT COUNT(*) FROM TALQUILERES_DEPOSITOS WHERE Empresa_Id = 1 AND Alquiler_Id = @Id", new Parametro("@Id", id));
            // Exactly one deposit row means confirming did not record the collected deposit a
            // second time.
            Assert.Equal((true, 2000m, 1m), (alq.Factura_Id > 0, alq.Total_Deposito_Recibido, depositos));
        }

        [Fact]
        public void Calendario_MuestraLaReserva_YAlCancelarseLaUnidadQuedaLibre()
        {
            DateTime inicio = Inicio.AddDays(10);
            // Four days on unit 2 starting 10 days out.
            int id = Guardar(Contrato(2, inicio, 4));
            // The queried range from inicio + 2 to inicio + 6 overlaps the booking, and the
            // refusal message names the blocking contract number.
            Assert.False(_bll.DisponibilidadEngine.ValidarDisponibilidadUnidad(1, 2, inicio.AddDays(2), inicio.AddDays(6), out string msg));
            Assert.Contains(_bll.ObtenerAlquiler(1, id).Numero, msg);

            using (var calendario = Abrir(new FormAlquileresCalendario()))
            {
                // The grid is bound to a DataTable, so its rows are read from the data source and
                // not from the grid cells.
                var filas = ((DataTable)Campo<DataGridView>(calendario, "gridCalendario").DataSource).Rows.Cast<DataRow>();
                DataRow evento = filas.Single(r => Convert.ToInt32(r["Alquiler_Id"]) == id);
                Assert.Equal(("RET-02", "Reservado"), (evento["Unidad_Codigo"].ToString(), evento["Estado_Id"].ToString()));
            }

            // A reason made only of whitespace is refused, and the contract stays reserved.
            Assert.False(_bll.CancelarAlquiler(1, id, "ADMIN", " ", out _));
            Assert.True(_bll.CancelarAlquiler(1, id, "ADMIN", "Cliente desistió", out string err), err);
            Assert.Equal("Cancelado", Estado(id));
            // Once the contract is cancelled, the same range is available again.
            Assert.True(_bll.DisponibilidadEngine.ValidarDisponibilidadUnidad(1, 2, inicio.AddDays(2), inicio.AddDays(6), out _));
        }

        [Fact]
        public void DanoYExtension_DesdeSusPantallas_SeDeducenDelDeposito_YElSaldoQuedaEnCuentasPorCobrar()
        {
            DateTime inicio = Inicio.AddDays(60);
            // Two days for client 8 give 8000 plus 18 percent = 9440.
            int id = Guardar(Contrato(1, inicio, 2, clienteId: 8));
            // A second booking of the same unit from inicio + 5 to inicio + 6 limits how far the
            // first one can be extended.
            int otro = Guardar(Contrato(1, inicio.AddDays(5), 1, clienteId: 8));
            string err;
            // The invoice number is kept to query the receivables view at the end.
            Assert.True(_bll.ConfirmarYFacturarAlquiler(1, 1, id, "ADMIN", 2, 2000, 0, 2000, 0, 0, 0, out int factura, out _, out err), err);
            Assert.True(_bll.RegistrarEntrega(1, id, new Talquileres_Inspecciones { Unidad_Id = 1 }, "ADMIN", out err), err);

            using (var danos = Abrir(new FormAlquileresDanos(id)))
            {
                // An empty description is rejected, and so is the non-numeric cost that follows.
                Assert.False(danos.Grabar());
                Campo<TextBox>(danos, "txtDescripcion").Text = "Cristal roto";
                Campo<TextBox>(danos, "txtCostoCobrado").Text = "ochocientos";
                Assert.False(danos.Grabar());
                Campo<TextBox>(danos, "txtCostoCobrado").Text = "800";
                Assert.True(danos.Grabar());
            }
            // This damage is recorded as condoned. The liquidation below counts only the 800, so
            // the 300 is not deducted.
            Assert.True(_bll.RegistrarDano(new Talquileres_Danos { Alquiler_Id = id, Empresa_Id = 1, Descripcion = "Rayón", Costo_Cobrado = 300, Metodo_Cobro = "Condonado / Cortesía" }, "ADMIN", out err), err);

            using (var extension = Abrir(new FormAlquileresExtension(id, inicio.AddDays(2))))
            {
                Campo<DateTimePicker>(extension, "dtpNuevaFecha").Value = inicio.AddDays(6);
                Campo<TextBox>(extension, "txtMontoAdicional").Text = "4000";
                // This attempt differs from the accepted one only in its date, which runs into the
                // second booking that starts at inicio + 5.
                Assert.False(extension.Grabar());
                Campo<DateTimePicker>(extension, "dtpNuevaFecha").Value = inicio.AddDays(3);
                Campo<TextBox>(extension, "txtMontoAdicional").Text = "cuatro mil";
                // A non-numeric amount is rejected even though the date now fits.
                Assert.False(extension.Grabar());
                Campo<TextBox>(extension, "txtMontoAdicional").Text = "4000";
                Assert.True(extension.Grabar());
            }
            var alq = _bll.ObtenerAlquiler(1, id);
            // The extension adds 4000 plus 18 percent = 4720, so the total becomes 9440 + 4720 =
            // 14160.
            Assert.Equal(("Extendido", inicio.AddDays(3), 9440m + 4720m), (alq.Estado_Id, alq.Fecha_Fin, alq.Total));
            using (var ficha = Abrir(new FormAlquileresR(id) { PestanaInicial = "Entrega" }))
                Assert.False(Campo<Button>(ficha, "btnRegistrarEntrega").Visible);
            // The failed first attempt left the other booking's dates untouched.
            Assert.Equal(inicio.AddDays(6), _bll.ObtenerAlquiler(1, otro).Fecha_Fin);

            Assert.True(_bll.RegistrarDevolucion(1, id, new Talquileres_Inspecciones { Unidad_Id = 1 }, "ADMIN", out err), err);
            var liq = _bll.LiquidacionService.CalcularLiquidacion(1, id);
            // Deposit 2000 − deductions 800 = 1200 available, and all of it is applied to the
            // invoice. Nothing is returned, and 14160 − 1200 = 12960 remains to be collected.
            Assert.Equal((800m, 1200m, 9440m + 4720m, 1200m, 0m, 9440m + 4720m - 1200m),
                (liq.TotalDeducciones, liq.DepositoDisponible, liq.SaldoCXCPendiente, liq.MontoAplicadoAFactura, liq.DepositoADevolver, liq.SaldoAdicionalCobrar));
            // The dashboard figure is read before closing so that only this contract's change is
            // measured.
            decimal enCustodia = _bll.ObtenerKPIsDashboard(1).TotalDepositosRetenidos;
            Assert.True(_bll.LiquidacionService.ProcesarCierreLiquidacion(1, id, 0, liq.TotalDeducciones, liq.MontoAplicadoAFactura, 0, "ADMIN", "Cierre", true, 1, 0, false, ref err), err);
            // The whole 2000 leaves custody: 800 is kept for the damage and 1200 is applied to the
            // invoice.
            Assert.Equal(enCustodia - 2000m, _bll.ObtenerKPIsDashboard(1).TotalDepositosRetenidos);
            liq = _bll.LiquidacionService.CalcularLiquidacion(1, id);
            // After closing, a recalculated liquidation finds no deposit left to apply or return.
            Assert.Equal((0m, 0m, 0m), (liq.DepositoDisponible, liq.MontoAplicadoAFactura, liq.DepositoADevolver));
            // Receivables for the invoice drop by the applied 1200: 9440 − 1200 = 8240.
            Assert.Equal(9440m - 1200m, Valor("SELECT Saldo FROM VCXC_FACTURAS_SALDO WHERE Empresa_Id = 1 AND Numero = @Numero", new Parametro("@Numero", factura)));
            // The contract still owes 14160 − 1200 = 12960, which includes the extension.
            Assert.Equal(9440m + 4720m - 1200m, _bll.ObtenerAlquiler(1, id).Saldo_Pendiente);
        }

        [Fact]
        public void UnidadTarifaYPlantilla_SeGrabanDesdeSusPantallas_YSeUsanEnElContrato()
        {
            using (var unidad = Abrir(new FormAlquileresUnidadesR()))
            {
                Campo<TextBox>(unidad, "txtCodigoInterno").Text = "RET-09";
                // Saving without a product is rejected.
                Assert.False(unidad.Grabar());
                // The product is set by reflection directly on the private field.
                Fijar(unidad, "_productoId", 1);
                Campo<TextBox>(unidad, "txtTarifaDia").Text = "3500";
                Campo<CheckBox>(unidad, "chkActivo").Checked = true;
                Assert.True(unidad.Grabar());
            }
            using (var tarifa = Abrir(new FormAlquileresTarifasR()))
            {
                // An empty tariff screen does not save.
                Assert.False(tarifa.Grabar());
                Fijar(tarifa, "_productoId", 1);
                Campo<ComboBox>(tarifa, "cboTipoPeriodo").SelectedItem = "Hora";
                Campo<TextBox>(tarifa, "txtPrecio").Text = "250";
                Campo<CheckBox>(tarifa, "chkActivo").Checked = true;
                Assert.True(tarifa.Grabar());
            }
            // The new unit's id is looked up by its code because the screen assigned it.
            int unidadId = (int)Valor("SELECT Unidad_Id FROM TALQUILERES_UNIDADES WHERE Codigo_Interno = 'RET-09'");
            var porDia = _bll.TarifasEngine.CalcularTarifaLinea(1, 1, unidadId, Inicio, Inicio.AddDays(3), 1, 0, 18);
            var porHora = _bll.TarifasEngine.CalcularTarifaLinea(1, 1, null, Inicio, Inicio.AddHours(5), 1, 0, 18);
            // With the unit given, its daily rate of 3500 is used instead of the seeded 4000: 3 ×
            // 3500 = 10500. The deposit is still 2000.
            Assert.Equal(("Dia", 3500m, 10500m, 2000m), (porDia.TipoTarifa, porDia.TarifaAplicada, porDia.Subtotal, porDia.DepositoSugerido));
            // With no unit and a five-hour span, the new hourly tariff applies: 5 × 250 = 1250,
            // plus 18 percent = 1475. DuracionDias holds the 5 hours here.
            Assert.Equal(("Hora", 5m, 1250m, 1475m), (porHora.TipoTarifa, porHora.DuracionDias, porHora.Subtotal, porHora.TotalAlquiler));

            using (var plantilla = Abrir(new FormAlquileresContratoTemplatesR()))
            {
                // An empty template is rejected.
                Assert.False(plantilla.Grabar());
                Campo<TextBox>(plantilla, "txtTitulo").Text = "General";
                Campo<TextBox>(plantilla, "txtCuerpoHtml").Text = "<p>{{NUMERO_ALQUILER}} a {{CLIENTE_NOMBRE}} por {{TOTAL}}</p>{{TABLA_ARTICULOS}}";
                Campo<TextBox>(plantilla, "txtTerminos").Text = "Sin subarriendo";
                Assert.True(plantilla.Grabar());
            }
            // One day at the unit's 3500 rate, plus 18 percent, gives the 4,130.00 the merged text
            // must show.
            int id = Guardar(Contrato(unidadId, Inicio.AddDays(90), 1));
            int templateId = (int)Valor("SELECT Template_Id FROM TALQUILERES_CONTRATOS_TEMPLATES WHERE Titulo = 'General'");
            string html = _bll.ContratosEngine.CombinarContrato(1, id, _bll.ContratosEngine.ObtenerPlantillaHtml(1, templateId));
            Assert.Contains($"<p>{_bll.ObtenerAlquiler(1, id).Numero} a JUAN PEREZ por 4,130.00</p>", html);
            Assert.Contains("RETROEXCAVADORA", html);
            Assert.Contains("Sin subarriendo", html);
            // No placeholder may survive the merge.
            Assert.DoesNotContain("{{", html);
        }

        [Fact]
        public void GuardarAlquiler_ExigeClienteArticuloYFechasEnOrden()
        {
            // Client 0 stands for no client chosen.
            var sinCliente = Contrato(2, Inicio.AddDays(120), 1, clienteId: 0);
            var sinArticulo = Contrato(2, Inicio.AddDays(120), 1);
            var fechas = Contrato(2, Inicio.AddDays(120), 1);
            // The end is set one hour before the start.
            fechas.Alquiler.Fecha_Fin = fechas.Alquiler.Fecha_Inicio.AddHours(-1);

            Assert.False(_bll.GuardarAlquiler(sinCliente.Alquiler, sinCliente.Lineas, "ADMIN", out _, out _, out string m1));
            Assert.False(_bll.GuardarAlquiler(sinArticulo.Alquiler, new List<Talquileres_Detalles>(), "ADMIN", out _, out _, out string m2));
            Assert.False(_bll.GuardarAlquiler(fechas.Alquiler, fechas.Lineas, "ADMIN", out _, out _, out string m3));
            // Each case is rejected with its own message, in this order.
            Assert.Equal(new[] { "Debe seleccionar un cliente para el alquiler.", "Debe agregar al menos un artículo al alquiler.", "La fecha de fin debe ser posterior a la fecha de inicio del alquiler." },
                new[] { m1, m2, m3 });
        }

        [Fact]
        public void MenuDelAdministrador_AbreCadaPantallaDeAlquileres()
        {
            // Keeps only the menu entries whose form name starts with the rental namespace.
            var opciones = _db.GetOpcionesUsuario("ADMIN").Rows.Cast<DataRow>()
                .Select(r => r["Formulario_Aejecutar"].ToString()).Where(f => f.StartsWith("GalraVio.")).ToList();
            // Six rental screens are reachable from the administrator's menu.
            Assert.Equal(6, opciones.Count);
            // Each screen is created by name, checked to derive from the ERP base form, and
            // disposed.
            foreach (string formulario in opciones)
                using (Form frm = ERPFromSuperBase.CrearFormulario(formulario))
                    Assert.IsAssignableFrom<ERPFromSuperBase>(frm);
        }
    }
}
