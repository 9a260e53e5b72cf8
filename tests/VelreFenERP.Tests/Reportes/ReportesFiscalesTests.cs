/*
 * Exercises the fiscal report generator for purchases (606), sales (607, with its consumer-invoice
 * summary) and voided sales (608). The period is given as yyyyMMdd integers. The constructor
 * clears purchases and sales and reseeds a fixed set, including one purchase outside March and one
 * voided sale. Besides the report rows, the tests check totals, error counts, clearing of the
 * temporary 607 data, totals under a comma-decimal culture, and the failure result for an unknown
 * company.
 */
using System.Data;
using IxteTro;
using VelreFenDAL;
using VelreFenERP.Tests.Infra;
using Xunit;

namespace VelreFenERP.Tests.Reportes
{
    /// <summary>606, 607 (con el resumen de facturas de consumo) y 608 de la DGII de marzo de 2025.</summary>
    [Collection(DatabaseFixture.Coleccion)]
    public class ReportesFiscalesTests : IClassFixture<DatabaseFixture>
    {
        private readonly DatabaseFixture fx;

        /// <summary>
        /// xUnit builds a new instance for every test, so this clear-and-reseed runs before each
        /// one and every test starts from the same rows.
        /// </summary>
        public ReportesFiscalesTests(DatabaseFixture fx)
        {
            this.fx = fx;
            // Both tables are emptied so rows left by other tests in the shared collection cannot
            // enter the totals.
            fx.Db.EjecutarSQL("DELETE FROM TCXP; DELETE FROM TVENTAS");
            Compra(5, new DateTime(2025, 3, 9), "101-01010-1", "B0100000077", 1000m, 180m);
            // Dated 2 April, outside the March range, so it must not appear in the 606.
            Compra(6, new DateTime(2025, 4, 2), "101-01010-1", "B0100000078", 50m, 9m);
            Venta(10, new DateTime(2025, 3, 5), 1, "130-00000-1", "B0100000001", 200m, 36m, false);
            // NCF type 2 with no RNC. It is left out of the 607 rows and feeds the
            // consumer-invoice summary instead.
            Venta(11, new DateTime(2025, 3, 6), 2, null, "B0200000001", 100m, 18m, false);
            // NCF type 1 without an RNC. It is still listed in the 607, but flagged in Estatus and
            // counted as an error.
            Venta(12, new DateTime(2025, 3, 7), 1, null, "B0100000002", 100m, 18m, false);
            // Voided, so it appears in the 608 and not in the 607.
            Venta(13, new DateTime(2025, 3, 8), 1, "130-00000-1", "B0100000003", 100m, 18m, true);
        }

        /// <summary>
        /// Total is computed in SQL as neto + itbis, and Enbienes is set equal to neto. The expense
        /// type 9 and payment form 2 are the same for every purchase.
        /// </summary>
        private void Compra(long id, DateTime fecha, string rnc, string ncf, decimal neto, decimal itbis) => fx.Db.EjecutarSQL(
            @"INSERT INTO TCXP (Cxp_Id, Empresa_Id, Oficina_Id, Fecha, Factura_Fecha, Cedularnc, Nombre, Tipo_Ncf, Ncf, Tipo_Gastos_Dgii, Neto, Itbis, Total, Enbienes, Forma_Pago_Dgii, Esnulo)
              VALUES (@id, 1, 1, @f, @f, @rnc, 'SUPLIDOR SRL', 1, @ncf, 9, @neto, @itbis, @neto + @itbis, @neto, 2, 0)",
            new List<Parametro> { new("id", id), new("f", fecha), new("rnc", rnc), new("ncf", ncf), new("neto", neto), new("itbis", itbis) });

        /// <summary>
        /// The cash amount equals the total. The void date and motive 4 are set only when anulada
        /// is true, and a null rnc is stored as DBNull.
        /// </summary>
        private void Venta(long id, DateTime fecha, int tipoNcf, string? rnc, string ncf, decimal neto, decimal itbis, bool anulada) => fx.Db.EjecutarSQL(
            @"INSERT INTO TVENTAS (Identificador_Id, Empresa_Id, Oficina_Id, Numero, Fecha, Cedularnc, Tipo_Ncf, Ncf, Itbis, Monto, Enefectivo, Esnulo, Fecha_Anulado, Motivo_Idanula)
              VALUES (@id, 1, 1, @id, @f, @rnc, @tipo, @ncf, @itbis, @neto + @itbis, @neto + @itbis, @nulo, CASE WHEN @nulo = 1 THEN @f END, CASE WHEN @nulo = 1 THEN 4 END)",
            new List<Parametro> { new("id", id), new("f", fecha), new("rnc", (object?)rnc ?? DBNull.Value), new("tipo", tipoNcf), new("ncf", ncf), new("neto", neto), new("itbis", itbis), new("nulo", anulada ? 1 : 0) });

        [Fact]
        public void PeriodoConComprasVentasYAnulacion_Genera606_607_608()
        {
            var bll = new ReportesFiscalesBLL(fx.Db);

            var r606 = bll.GenerarReporte606(1, 20250301, 20250331, "T606", "ADMIN");
            Assert.True(r606.Exitoso, r606.MensajeError);
            var compra = Assert.Single(r606.Datos!.Rows.Cast<DataRow>());
            // The RNC comes back without dashes ("101-01010-1" becomes "101010101"), and expense
            // type 9 comes back as the two-character "09".
            Assert.Equal(("101010101", 1, "09", "B0100000077", new DateTime(2025, 3, 9)),
                ((string)compra["Cedularnc"], (int)compra["Tipo_Id"], (string)compra["Tipo_Gastos"], (string)compra["Ncf"], (DateTime)compra["Fecha_Comprobante"]));
            // Totals are doubles: 1000 + 180 = 1180. The April purchase is not included.
            Assert.Equal((1000d, 180d, 1180d, 0), (r606.TotalMonto, r606.TotalItbis, r606.TotalFacturado, r606.NErrores));

            var r607 = bll.GenerarReporte607(1, 20250301, 20250331, "T607", "ADMIN");
            Assert.True(r607.Exitoso, r607.MensajeError);
            var filas = r607.Datos!.Rows.Cast<DataRow>().ToList();
            // Sales 10 and 12 are listed in that order. Sale 11 (type 2) and sale 13 (voided) are
            // not.
            Assert.Equal(new[] { "B0100000001", "B0100000002" }, filas.Select(f => (string)f["Ncf"]));
            Assert.Equal((1, 200m, 36m), ((int)filas[0]["Tipo_Identificacion"], (decimal)filas[0]["Monto"], (decimal)filas[0]["Itbis"]));
            Assert.Equal(DBNull.Value, filas[0]["Estatus"]);
            Assert.Contains("RNC", (string)filas[1]["Estatus"]);
            // 200 + 100 = 300 and 36 + 18 = 54, with one error for the missing RNC on sale 12.
            Assert.Equal((300d, 54d, 1), (r607.TotalMonto, r607.TotalItbis, r607.NErrores));
            var resumen = r607.DatosResumenFC!.Rows.Cast<DataRow>().ToDictionary(f => (string)f["Descripcion"], f => (decimal)f["Valor"]);
            // The summary comes from sale 11 alone: one voucher, 100 billed, 18 tax and 118 paid
            // in cash.
            Assert.Equal((1m, 100m, 18m, 118m), (resumen["CANTIDAD DE COMPROBANTES"], resumen["MONTO FACTURADO"], resumen["ITBIS FACTURADO"], resumen["EFECTIVO"]));

            var r608 = bll.GenerarReporte608(1, 20250301, 20250331, "T608", "ADMIN");
            Assert.True(r608.Exitoso, r608.MensajeError);
            var anulada = Assert.Single(r608.Datos!.Rows.Cast<DataRow>());
            // Cancellation motive 4 comes out as the two-character type "04", dated the day the
            // sale was voided.
            Assert.Equal(("B0100000003", "04", new DateTime(2025, 3, 8)), ((string)anulada["Ncf"], (string)anulada["Tipo_Anulacion"], (DateTime)anulada["Fecha_Comprobante"]));
            Assert.Equal(0, r608.NErrores);

            // Clearing key T607 leaves both the temporary detail and the temporary summary empty
            // for that key.
            bll.LimpiarTemporal607(1, "T607");
            Assert.Equal(0, bll.ObtenerDetalleTemporal607(1, "T607").Rows.Count);
            Assert.Equal(0, bll.ObtenerResumenConsumo607(1, "T607").Rows.Count);
        }

        [Fact]
        public void EquipoConComaDecimal_LosTotalesNoSeInflan()
        {
            // A May purchase with cents. It is the only row in the May range used below.
            Compra(7, new DateTime(2025, 5, 9), "101-01010-1", "B0100000079", 1000.50m, 180.09m);
            var cultura = Thread.CurrentThread.CurrentCulture;
            // es-ES uses a comma as the decimal separator, yet the totals must still come out as
            // 1000.5 and 180.09.
            Thread.CurrentThread.CurrentCulture = new System.Globalization.CultureInfo("es-ES");
            try
            {
                var r606 = new ReportesFiscalesBLL(fx.Db).GenerarReporte606(1, 20250501, 20250531, "T606", "ADMIN");
                Assert.Equal((1000.5d, 180.09d), (r606.TotalMonto, r606.TotalItbis));
            }
            finally
            {
                // Restores the previous culture so code that runs later on this thread is not
                // affected.
                Thread.CurrentThread.CurrentCulture = cultura;
            }
        }

        [Fact]
        public void EmpresaInexistente_DevuelveError()
        {
            // Company 99 does not exist. The call returns a failed result with code -1 instead of
            // throwing.
            var r = new ReportesFiscalesBLL(fx.Db).GenerarReporte606(99, 20250301, 20250331, "T99", "ADMIN");
            Assert.False(r.Exitoso);
            Assert.Equal(-1, r.CodigoRetorno);
        }
    }
}
