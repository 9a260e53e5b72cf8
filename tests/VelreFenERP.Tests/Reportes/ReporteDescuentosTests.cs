/*
 * Seeds sales that carry line and general discounts, plus a voided invoice and two audit events.
 * It then checks the discount report form's labels and its three grids. It also calls the
 * underlying indicator query directly, to show that the summary counts every discounted line even
 * when the detail table is capped.
 */
using System.Data;
using System.Windows.Forms;
using IxteTro.Descuentos;
using VelreFenDAL;
using VelreFenERP.Tests.Infra;
using WelviLia;
using Xunit;
using static VelreFenERP.Tests.Infra.Ventanas;

namespace VelreFenERP.Tests.Reportes
{
    /// <summary>Indicadores de descuentos, detalle, productos más descontados e intentos rechazados.</summary>
    [Collection(DatabaseFixture.Coleccion)]
    public class ReporteDescuentosTests : IClassFixture<DatabaseFixture>
    {
        private readonly DatabaseFixture fx;

        public ReporteDescuentosTests(DatabaseFixture fx) => this.fx = fx;

        /// <summary>
        /// Creates the sale header once per invoice id, with its voided flag, then always appends a
        /// detail line dated today. Sub_Total is computed in SQL as cantidad × precio.
        /// </summary>
        private void Linea(int factura, bool anulada, int producto, decimal cantidad, decimal precio, decimal descuento, decimal descuentoGeneral, bool servicio) => fx.Db.EjecutarSQL(
            @"IF NOT EXISTS (SELECT 1 FROM TVENTAS WHERE Identificador_Id = @id AND Empresa_Id = 1)
                  INSERT INTO TVENTAS (Identificador_Id, Empresa_Id, Oficina_Id, Numero, Fecha, Adicionado_Por, Esnulo) VALUES (@id, 1, 1, @id, @f, 'ADMIN', @nulo);
              INSERT INTO TVENTAS_DETALLES (Identificador_Id, Empresa_Id, Oficina_Id, Fecha, Producto_Id, Cantidad, Precio_Sin_Itbis, Sub_Total, Descuento, Descuento_General_Prorrateado, Esservicio)
              VALUES (@id, 1, 1, @f, @p, @c, @precio, @c * @precio, @d, @dg, @s)",
            new List<Parametro> { new("id", factura), new("f", DateTime.Today), new("nulo", anulada ? 1 : 0), new("p", producto), new("c", cantidad),
                new("precio", precio), new("d", descuento), new("dg", descuentoGeneral), new("s", servicio ? 1 : 0) });

        [Fact]
        public void MuestraIndicadoresDetalleTopYRechazos()
        {
            // Product 1 has a minimum price of 80. Product 2 is a service with no minimum.
            fx.Db.EjecutarSQL(@"INSERT INTO TCLASIFICADOR_PRODUCTOS (Producto_Id, Descripcion, Costo_Ultima_Compra, Precio_Regular, Precio_Minimo, Esservicio, Empresa_Id)
                VALUES (1, 'MOUSE', 50, 100, 80, 0, 1), (2, 'INSTALACION', 0, 300, NULL, 1, 1)");
            // Two units of product 1 at exactly the minimum price of 80 with a line discount of
            // 40. This is the only valid line sold at its minimum, matching "Ventas al Mínimo: 1".
            Linea(1, false, 1, 2m, 80m, 40m, 0m, false);
            // The service line has no line discount, only 30 of prorated general discount. That is
            // why the services label shows 0 while the overall total is 40 + 30 = 70.
            Linea(1, false, 2, 1m, 300m, 0m, 30m, true);
            // Invoice 2 is voided, so its discount of 50 stays out of every total.
            Linea(2, true, 1, 1m, 50m, 50m, 0m, false);
            // Two audit events for product 1: one blocked at the minimum and one approved. Only
            // the blocked one counts as a rejected attempt.
            foreach (var resultado in new[] { "BLOQUEADO_MINIMO", "APROBADO" })
                FacturaDescuentoAuditoriaBLL.RegistrarEvento(fx.Db, new RegistroAuditoriaDescuentoDTO { EmpresaId = 1, Usuario = "ADMIN", ProductoId = 1, Accion = "APLICAR", Resultado = resultado });

            using var frm = new FormReporteDescuentos { objDB = fx.Db, EmpresaId = 1, OficinaId = 1, NombreUsuario = "ADMIN" };
            frm.Show();
            var textos = Todos(frm).Select(c => c.Text).ToList();
            Assert.Contains($"Total Descuentos: RD$ {70m:N2}", textos);
            Assert.Contains($"Productos: RD$ {40m:N2}", textos);
            Assert.Contains($"Servicios: RD$ {0m:N2}", textos);
            Assert.Contains($"Margen Neto: RD$ {330m:N2}", textos);
            Assert.Contains("Ventas al Mínimo: 1", textos);
            Assert.Contains("Intentos Rechazados: 1", textos);
            // Every DataGridView on the form is cast to a bound DataTable. The three grids must
            // each hold two rows.
            var grillas = Todos(frm).OfType<DataGridView>().Select(g => ((DataTable)g.DataSource).Rows.Count).ToList();
            Assert.Equal(new[] { 2, 2, 2 }, grillas);
        }

        [Fact]
        public void ConMasDeMilLineasDescontadas_ElResumenLasCuentaTodas()
        {
            // One invoice dated 15 January 2025 with 1001 identical lines, each carrying a
            // discount of 1.
            fx.Db.EjecutarSQL(@"
                INSERT INTO TVENTAS (Identificador_Id, Empresa_Id, Oficina_Id, Numero, Fecha, Adicionado_Por, Esnulo) VALUES (500, 1, 1, 500, '2025-01-15', 'ADMIN', 0);
                DECLARE @i INT = 0;
                WHILE @i < 1001
                BEGIN
                    INSERT INTO TVENTAS_DETALLES (Identificador_Id, Empresa_Id, Oficina_Id, Fecha, Producto_Id, Cantidad, Precio_Sin_Itbis, Sub_Total, Descuento, Descuento_General_Prorrateado, Esservicio)
                    VALUES (500, 1, 1, '2025-01-15', 1, 1, 10, 10, 1, 0, 0);
                    SET @i = @i + 1;
                END");

            // The same day is passed as both ends of the range. The third returned value is not
            // used here.
            var (resumen, detalle, _) = FacturaDescuentoAuditoriaBLL.ConsultarIndicadores(fx.Db, 1, new DateTime(2025, 1, 15), new DateTime(2025, 1, 15));
            // The detail table stops at 1000 rows, while the summary still counts all 1001 lines
            // and totals 1001 × 1 = 1001.
            Assert.Equal(1000, detalle.Rows.Count);
            Assert.Equal((1001, 1001m), (resumen.CantidadLineasConDescuento, resumen.TotalDescuentosOtorgados));
        }
    }
}
