/*
 * Seeds journal entries, some posted and some not, and checks the pending-movements form. The form
 * must count only unposted lines, total their debits and credits, say whether they balance and
 * suggest a date range. A second load after adding a one-sided line shows the balance label
 * switching to the difference.
 */
using ElvaLix;
using VelreFenDAL;
using VelreFenERP.Tests.Infra;
using Xunit;
using static VelreFenERP.Tests.Infra.Ventanas;

namespace VelreFenERP.Tests.Reportes
{
    /// <summary>Líneas de asientos sin pasar al mayor, sus totales y si cuadran.</summary>
    [Collection(DatabaseFixture.Coleccion)]
    public class ContaMovimientosPendientesTests : IClassFixture<DatabaseFixture>
    {
        private readonly DatabaseFixture fx;

        public ContaMovimientosPendientesTests(DatabaseFixture fx) => this.fx = fx;

        /// <summary>
        /// Inserts the journal header only the first time an entry id appears, then always adds a
        /// detail line. Repeated calls with the same id therefore add lines under one header, and
        /// the header's posted flag comes from the first call.
        /// </summary>
        private void Linea(int asiento, DateTime fecha, string cuenta, decimal debito, decimal credito, bool posteado = false) => fx.Db.EjecutarSQL(
            @"IF NOT EXISTS (SELECT 1 FROM TCONTA_DIARIO WHERE Asiento_Id = @a AND Empresa_Id = 1)
                  INSERT INTO TCONTA_DIARIO (Asiento_Id, Empresa_Id, Oficina_Id, Asiento_No, Fecha, Referencia, Concepto, Codigo_Aplicacion, Esactualizado)
                  VALUES (@a, 1, 1, @a, @f, 'F-' + CAST(@a AS VARCHAR(10)), 'Venta', 'VEN', @p);
              INSERT INTO TCONTA_DIARIO_DETALLE (Asiento_Id, Empresa_Id, Fecha, Asiento_No, Cuenta_Contable, Debito, Credito, Esactualizado)
              VALUES (@a, 1, @f, @a, @c, @d, @cr, @p)",
            new List<Parametro> { new("a", asiento), new("f", fecha), new("c", cuenta), new("d", debito), new("cr", credito), new("p", posteado ? 1 : 0) });

        [Fact]
        public void ListaLosPendientesConSusTotales_YMarcaElDescuadre()
        {
            fx.Db.EjecutarSQL("INSERT INTO TCONTA_CATALOGO (Empresa_Id, Cuenta_Contable, Descripcion) VALUES (1, '1101', 'CAJA'), (1, '4101', 'VENTAS')");
            // Entry 1 is posted, so it must be left out of every count and total.
            Linea(1, new DateTime(2024, 12, 20), "1101", 500m, 0m, posteado: true);
            Linea(2, new DateTime(2025, 1, 5), "1101", 100m, 0m);
            Linea(2, new DateTime(2025, 1, 5), "4101", 0m, 100m);
            Linea(3, new DateTime(2025, 2, 10), "1101", 50m, 0m);
            Linea(3, new DateTime(2025, 2, 10), "4101", 0m, 50m);

            using var frm = new FormContaMovimientosPendientes { objDB = fx.Db, EmpresaId = 1 };
            frm.CargarDatos();
            var textos = Todos(frm).Select(c => c.Text).ToList();
            // Entries 2 and 3 have two lines each, giving 2 entries and 4 lines. Debits are 100 +
            // 50 = 150 and credits are 100 + 50 = 150.
            Assert.Contains("Pendientes: 2 asientos (4 líneas)", textos);
            Assert.Contains($"Total Débito: RD$ {150d:N2}", textos);
            Assert.Contains($"Total Crédito: RD$ {150d:N2}", textos);
            Assert.Contains("✔ Balance Cuadrado", textos);
            // The earliest pending line is dated 5 January 2025, and the suggested range is that
            // whole month, 1 to 31 January.
            Assert.Equal((new DateTime(2025, 1, 1), new DateTime(2025, 1, 31)), (frm.FechaSugeridaDesde!.Value.Date, frm.FechaSugeridaHasta!.Value.Date));

            // Adds a debit-only line of 10 to entry 3, so debits become 160 against credits of
            // 150.
            Linea(3, new DateTime(2025, 2, 10), "1101", 10m, 0m);
            // CargarDatos can be called again on the same form to refresh the labels from the
            // database.
            frm.CargarDatos();
            Assert.Contains($"⚠ Descuadrado (Diferencia: RD$ {10d:N2})", Todos(frm).Select(c => c.Text));
        }
    }
}
