using System.Data;
using IxteTro.Alquileres;
using VelreFenDAL;
using VelreFenERP.Tests.Infra;
using WelneRa;
using Xunit;

namespace VelreFenERP.Tests.GalraVio
{
    /// <summary>Jobs 2–8: alquileres de punta a punta sobre una base nueva.</summary>
    [Collection(DatabaseFixture.Coleccion)]
    public class AlquileresTests : IClassFixture<DatabaseFixture>
    {
        private readonly DataDB _db;
        private readonly AlquileresBLL _bll = new AlquileresBLL();
        private static readonly DateTime Inicio = DateTime.Today.AddDays(2).AddHours(8);

        public AlquileresTests(DatabaseFixture fixture)
        {
            _db = fixture.Db;
            if (Valor("SELECT COUNT(*) FROM TCLASIFICADOR_PRODUCTOS WHERE Producto_Id = 1") > 0) return;
            Sql("INSERT INTO TCLASIFICADOR_PRODUCTOS (Producto_Id, Empresa_Id, Nombre_Corto, Descripcion, Precio_Regular) VALUES (1, 1, 'RETRO', 'RETROEXCAVADORA', 5000)");
            Sql("INSERT INTO TCLASIFICADOR_ENTIDADES (Entidad_Id, Empresa_Id, Nombres, Apellidos, Cedularnc, Tipo_Ncf) VALUES (7, 1, 'JUAN', 'PEREZ', '001-0000001-1', 2), (8, 1, 'ANA', 'DIAZ', '001-0000002-2', 2)");
            Sql("INSERT INTO TCAJAS (Empresa_Id, Oficina_Id, Caja_Id, Nombre) VALUES (1, 1, 1, 'CAJA PRINCIPAL')");
            Sql("INSERT INTO TCAJAS_APERTURA_CIERRE (Empresa_Id, Oficina_Id, Apertura_No, Caja_Id, Usuario_En_Caja, Monto_Apertura, Fecha_Apertura) VALUES (1, 1, 1, 1, 'ADMIN', 500, @Hoy)");
            CrearUnidad(1, "RET-01");
            CrearUnidad(2, "RET-02");
            Sql("INSERT INTO TALQUILERES_TARIFAS (Tarifa_Id, Empresa_Id, Producto_Id, Descripcion, Tipo_Periodo, Precio, Deposito_Requerido, Penalidad_Por_Dia_Retraso, EsActivo) VALUES (1, 1, 1, 'RETRO', 'Dia', 4000, 2000, 1000, 1)");
        }

        #region Apoyo

        private void Sql(string sql) => _db.EjecutarSQL(sql, new List<Parametro> { new Parametro("@Hoy", DateTime.Today) });
        private decimal Valor(string sql) => Convert.ToDecimal(_db.GetSQL(sql, new List<Parametro>()).Rows[0][0]);

        private void CrearUnidad(int id, string codigo) =>
            Sql($"INSERT INTO TALQUILERES_UNIDADES (Unidad_Id, Empresa_Id, Oficina_Id, Producto_Id, Codigo_Interno, Estado_Disponibilidad, Deposito_Default, EsActivo) VALUES ({id}, 1, 1, 1, '{codigo}', 'Disponible', 0, 1)");

        /// <summary>Alquiler de la unidad por <paramref name="dias"/> días desde <paramref name="inicio"/>, como lo arma la ficha.</summary>
        private (Talquileres Alquiler, List<Talquileres_Detalles> Lineas) Contrato(int unidadId, DateTime inicio, int dias, int clienteId = 7)
        {
            var fin = inicio.AddDays(dias);
            var c = _bll.TarifasEngine.CalcularTarifaLinea(1, 1, unidadId, inicio, fin, 1, 0, 18);
            var linea = new Talquileres_Detalles
            {
                Producto_Id = 1, Unidad_Id = unidadId, Descripcion = "RETROEXCAVADORA", Cantidad = 1, Tipo_Tarifa = c.TipoTarifa,
                Precio_Tarifa = c.TarifaAplicada, Duracion = c.DuracionDias, Subtotal = c.Subtotal, Total_Itbis = c.TotalItbis,
                Total = c.TotalAlquiler, Total_Deposito = c.DepositoSugerido
            };
            var alquiler = new Talquileres
            {
                Empresa_Id = 1, Oficina_Id = 1, Fecha = DateTime.Now, Fecha_Inicio = inicio, Fecha_Fin = fin, Entidad_Id = clienteId,
                Nombre_Cliente = "JUAN PEREZ", Tipo_NCF = 2, Subtotal = c.Subtotal, Total_Itbis = c.TotalItbis, Total = c.TotalAlquiler,
                Total_Deposito_Requerido = c.DepositoSugerido
            };
            return (alquiler, new List<Talquileres_Detalles> { linea });
        }

        private int Guardar((Talquileres Alquiler, List<Talquileres_Detalles> Lineas) c)
        {
            Assert.True(_bll.GuardarAlquiler(c.Alquiler, c.Lineas, "ADMIN", out _, out int id, out string msg), msg);
            return id;
        }

        private string Estado(int id) => _bll.ObtenerAlquiler(1, id).Estado_Id;

        #endregion

        [Fact]
        public void Contrato_ReservaFacturaEntregaDevuelveYCierraConReembolsoEnCaja()
        {
            var c = Contrato(1, Inicio, 3);
            Assert.Equal(("Dia", 12000m, 2160m, 14160m, 2000m), (c.Lineas[0].Tipo_Tarifa, c.Lineas[0].Subtotal, c.Lineas[0].Total_Itbis, c.Lineas[0].Total, c.Lineas[0].Total_Deposito));
            int id = Guardar(c);
            Assert.Equal("Reservado", Estado(id));

            Assert.True(_bll.ConfirmarYFacturarAlquiler(1, 1, id, "ADMIN", 2, 2000, 12160, 2000, 0, 0, 0, out int factura, out string ncf, out string err), err);
            Assert.Matches(@"^B02\d{8}$", ncf);
            var alq = _bll.ObtenerAlquiler(1, id);
            Assert.Equal(("Confirmado", factura, 2000m), (alq.Estado_Id, alq.Factura_Id.Value, alq.Total_Deposito_Recibido));
            Assert.Equal(14160m, _bll.FacturaBridge.ObtenerSaldoPendienteReal(1, id, factura, alq.Total));
            Assert.False(_bll.ConfirmarYFacturarAlquiler(1, 1, id, "ADMIN", 2, 0, 0, 0, 0, 0, 0, out _, out _, out err));

            Assert.True(_bll.RegistrarEntrega(1, id, new Talquileres_Inspecciones { Producto_Id = 1, Unidad_Id = 1, Kilometraje = 120 }, "ADMIN", out err), err);
            Assert.Equal("Alquilado", _bll.ObtenerUnidadDetalle(1, 1).Rows[0]["Estado_Disponibilidad"]);
            Assert.False(_bll.RegistrarEntrega(1, id, new Talquileres_Inspecciones(), "ADMIN", out _));

            // El cliente salda la factura por caja: el procedimiento la prepara y el recibo la aplica.
            Assert.Equal(1, _db.EjecutarSP("SP_CAJA_RECIBO_GRUPO_ATEMPORAL", new List<Parametro>
                { new Parametro("Id", "7"), new Parametro("IdentificadorTemp", "T-" + id), new Parametro("Autor", "ADMIN"), new Parametro("empresaId", 1) }));
            Sql($"INSERT INTO TCAJAS_RECIBOS (Recibo_Id, Empresa_Id, Caja_Id, Apertura_Caja_No, Tipo, Monto, En_Efectivo) VALUES (900, 1, 1, 1, 'I', 14160, 14160)");
            Sql($"INSERT INTO TCAJAS_RECIBOS_POR_GRUPO (Recibo_Id, Factura_No, Monto_Apagar) SELECT 900, Factura_No, Monto_Apagar FROM TTEMPORAL_CAJAS_RECIBOS_POR_GRUPO WHERE Identificadortemp = 'T-{id}'");

            Assert.True(_bll.RegistrarDevolucion(1, id, new Talquileres_Inspecciones { Producto_Id = 1, Unidad_Id = 1 }, "ADMIN", out err), err);
            var liq = _bll.LiquidacionService.CalcularLiquidacion(1, id);
            Assert.Equal((true, 0m, 0m, 2000m, 0m), (liq.PuedeCerrar, liq.SaldoCXCPendiente, liq.MontoAplicadoAFactura, liq.DepositoADevolver, liq.SaldoAdicionalCobrar));

            var caja = _bll.CajaFacturaService.ObtenerCajaAbiertaUsuario(1, "ADMIN");
            Assert.Equal(500m + 2000m + 14160m, _bll.CajaFacturaService.ConsultarBalanceEfectivoCaja(1, caja.AperturaCajaNo));
            int recibo = 0;
            Assert.True(_bll.CajaFacturaService.RegistrarEgresoDevolucion(1, 1, id, caja.CajaId, caja.AperturaCajaNo, 2000, "JUAN PEREZ", alq.Numero, "ADMIN", false, ref recibo, ref err), err);
            Assert.True(_bll.LiquidacionService.ProcesarCierreLiquidacion(1, id, 2000, 0, 0, 0, "ADMIN", "Cierre", false, caja.CajaId, recibo, false, ref err), err);

            alq = _bll.ObtenerAlquiler(1, id);
            Assert.Equal(("Cerrado", 2000m, 0m), (alq.Estado_Id, alq.Total_Deposito_Devuelto, alq.Saldo_Pendiente));
            Assert.Equal(14660m, _bll.CajaFacturaService.ConsultarBalanceEfectivoCaja(1, caja.AperturaCajaNo));
            Assert.Equal("Disponible", _bll.ObtenerUnidadDetalle(1, 1).Rows[0]["Estado_Disponibilidad"]);
            Assert.Equal(new[] { "Reservado", "Confirmado", "En_Alquiler", "Devuelto", "Cerrado" },
                _bll.ObtenerHistorialEstadosAlquiler(1, id).Rows.Cast<DataRow>().Select(r => r["Estado_Nuevo"].ToString()).Reverse());
            Assert.False(_bll.LiquidacionService.ProcesarCierreLiquidacion(1, id, 0, 0, 0, 0, "ADMIN", "", false, 0, 0, false, ref err));
        }

        [Fact]
        public void Unidad_OcupadaEnLasFechas_SeRechaza_YElCalendarioMuestraLaReserva()
        {
            DateTime inicio = Inicio.AddDays(30);
            int id = Guardar(Contrato(2, inicio, 4));

            Assert.False(_bll.DisponibilidadEngine.ValidarDisponibilidadUnidad(1, 2, inicio.AddDays(2), inicio.AddDays(6), out string msg));
            Assert.Contains(_bll.ObtenerAlquiler(1, id).Numero, msg);
            Assert.True(_bll.DisponibilidadEngine.ValidarDisponibilidadUnidad(1, 2, inicio.AddDays(2), inicio.AddDays(6), out _, id));
            Assert.True(_bll.DisponibilidadEngine.ValidarDisponibilidadUnidad(1, 2, inicio.AddDays(4), inicio.AddDays(6), out _));

            DataRow evento = _bll.DisponibilidadEngine.ObtenerEventosCalendario(1, inicio.Date, inicio.Date.AddDays(1)).Rows.Cast<DataRow>().Single(r => Convert.ToInt32(r["Alquiler_Id"]) == id);
            Assert.Equal(("RET-02", "Reservado"), (evento["Unidad_Codigo"].ToString(), evento["Estado_Id"].ToString()));

            Assert.False(_bll.CancelarAlquiler(1, id, "ADMIN", " ", out _));
            Assert.True(_bll.CancelarAlquiler(1, id, "ADMIN", "Cliente desistió", out string err), err);
            Assert.True(_bll.DisponibilidadEngine.ValidarDisponibilidadUnidad(1, 2, inicio.AddDays(2), inicio.AddDays(6), out _));
        }

        [Fact]
        public void DanoYExtension_SeDeducenDelDeposito_YElSaldoQuedaEnCuentasPorCobrar()
        {
            DateTime inicio = Inicio.AddDays(60);
            int id = Guardar(Contrato(1, inicio, 2, clienteId: 8));
            int otro = Guardar(Contrato(1, inicio.AddDays(5), 1, clienteId: 8));
            string err;
            Assert.True(_bll.ConfirmarYFacturarAlquiler(1, 1, id, "ADMIN", 2, 2000, 0, 2000, 0, 0, 0, out int factura, out _, out err), err);
            Assert.True(_bll.RegistrarEntrega(1, id, new Talquileres_Inspecciones { Unidad_Id = 1 }, "ADMIN", out err), err);

            Assert.False(_bll.RegistrarDano(new Talquileres_Danos { Alquiler_Id = id, Empresa_Id = 1, Descripcion = "" }, "ADMIN", out err));
            Assert.Equal("Debe especificar la descripción del daño o avería.", err);
            Assert.True(_bll.RegistrarDano(new Talquileres_Danos { Alquiler_Id = id, Empresa_Id = 1, Descripcion = "Cristal roto", Costo_Cobrado = 800, Metodo_Cobro = "Deducir del Depósito de Garantía" }, "ADMIN", out err), err);
            Assert.True(_bll.RegistrarDano(new Talquileres_Danos { Alquiler_Id = id, Empresa_Id = 1, Descripcion = "Rayón", Costo_Cobrado = 300, Metodo_Cobro = "Condonado / Cortesía" }, "ADMIN", out err), err);

            var extension = new Talquileres_Extensiones { Alquiler_Id = id, Empresa_Id = 1, Dias_Adicionales = 1, Monto_Adicional = 4000, Itbis_Adicional = 720, Total_Adicional = 4720 };
            extension.Fecha_Fin_Nueva = inicio.AddDays(6);
            Assert.False(_bll.ExtenderAlquiler(extension, "ADMIN", out err));
            Assert.Contains(_bll.ObtenerAlquiler(1, otro).Numero, err);
            extension.Fecha_Fin_Nueva = inicio.AddDays(3);
            Assert.True(_bll.ExtenderAlquiler(extension, "ADMIN", out err), err);
            var alq = _bll.ObtenerAlquiler(1, id);
            Assert.Equal(("Extendido", inicio.AddDays(3), 9440m + 4720m), (alq.Estado_Id, alq.Fecha_Fin, alq.Total));

            Assert.True(_bll.RegistrarDevolucion(1, id, new Talquileres_Inspecciones { Unidad_Id = 1 }, "ADMIN", out err), err);
            var liq = _bll.LiquidacionService.CalcularLiquidacion(1, id);
            Assert.Equal((800m, 1200m, 9440m + 4720m, 1200m, 0m, 9440m + 4720m - 1200m),
                (liq.TotalDeducciones, liq.DepositoDisponible, liq.SaldoCXCPendiente, liq.MontoAplicadoAFactura, liq.DepositoADevolver, liq.SaldoAdicionalCobrar));
            Assert.True(_bll.LiquidacionService.ProcesarCierreLiquidacion(1, id, 0, liq.TotalDeducciones, liq.MontoAplicadoAFactura, 0, "ADMIN", "Cierre", true, 1, 0, false, ref err), err);
            Assert.Equal(9440m - 1200m, Valor($"SELECT Saldo FROM VCXC_FACTURAS_SALDO WHERE Empresa_Id = 1 AND Numero = {factura}"));
            Assert.Equal(9440m + 4720m - 1200m, _bll.ObtenerAlquiler(1, id).Saldo_Pendiente);
        }

        [Fact]
        public void Plantilla_SeCombinaConLosDatosDelContrato()
        {
            int id = Guardar(Contrato(2, Inicio.AddDays(90), 1));
            Sql("INSERT INTO TALQUILERES_CONTRATOS_TEMPLATES (Template_Id, Empresa_Id, Codigo, Titulo, Cuerpo_Contrato_Html, Terminos_Y_Condiciones, EsActivo) " +
                "VALUES (5, 1, 'GEN', 'General', '<p>{{NUMERO_ALQUILER}} a {{CLIENTE_NOMBRE}} por {{TOTAL}}</p>{{TABLA_ARTICULOS}}', 'Sin subarriendo', 1)");

            string html = _bll.ContratosEngine.CombinarContrato(1, id, _bll.ContratosEngine.ObtenerPlantillaHtml(1, 5));
            Assert.Contains($"<p>{_bll.ObtenerAlquiler(1, id).Numero} a JUAN PEREZ por 4,720.00</p>", html);
            Assert.Contains("RETROEXCAVADORA", html);
            Assert.Contains("Sin subarriendo", html);
            Assert.DoesNotContain("{{", html);
        }

        [Fact]
        public void GuardarAlquiler_ExigeClienteArticuloYFechasEnOrden()
        {
            var sinCliente = Contrato(2, Inicio.AddDays(120), 1, clienteId: 0);
            var sinArticulo = Contrato(2, Inicio.AddDays(120), 1);
            var fechas = Contrato(2, Inicio.AddDays(120), 1);
            fechas.Alquiler.Fecha_Fin = fechas.Alquiler.Fecha_Inicio.AddHours(-1);

            Assert.False(_bll.GuardarAlquiler(sinCliente.Alquiler, sinCliente.Lineas, "ADMIN", out _, out _, out string m1));
            Assert.False(_bll.GuardarAlquiler(sinArticulo.Alquiler, new List<Talquileres_Detalles>(), "ADMIN", out _, out _, out string m2));
            Assert.False(_bll.GuardarAlquiler(fechas.Alquiler, fechas.Lineas, "ADMIN", out _, out _, out string m3));
            Assert.Equal(new[] { "Debe seleccionar un cliente para el alquiler.", "Debe agregar al menos un artículo al alquiler.", "La fecha de fin debe ser posterior a la fecha de inicio del alquiler." },
                new[] { m1, m2, m3 });
        }
    }
}
