/*
 * Walks a workshop reception through its life. The form is first saved empty to check validation,
 * then filled and saved. A log entry is added and saved, and an expense is entered in the expense
 * form that the reception's button opens. Finally, after the order is marked invoiced, a new
 * expense must be refused. The constructor seeds one equipment type, category and brand with id 1
 * so the three combos can select value 1.
 */
using DralaZo.Controles;
using System.Data;
using System.Windows.Forms;
using TallerRep;
using VelreFenDAL;
using VelreFenERP.Tests.Infra;
using Xunit;
using static VelreFenERP.Tests.Infra.Ventanas;

namespace VelreFenERP.Tests.Taller
{
    /// <summary>
    /// Recepción de un equipo con su bitácora, un gasto cargado a la orden y el
    /// rechazo de gastos cuando la orden ya fue facturada.
    /// </summary>
    [Collection(DatabaseFixture.Coleccion)]
    public class TallerTests : IClassFixture<DatabaseFixture>
    {
        private readonly DatabaseFixture _db;

        public TallerTests(DatabaseFixture db)
        {
            _db = db;
            // Each insert runs only when its table is empty, so repeated construction by xUnit
            // adds nothing more.
            _db.Db.EjecutarSQL("INSERT INTO TCLASIFICADOR_TIPOS_EQUIPOS (Tipo_Id, Nombre) SELECT 1, 'LAPTOP' WHERE NOT EXISTS (SELECT 1 FROM TCLASIFICADOR_TIPOS_EQUIPOS);" +
                " INSERT INTO TTALLER_CATEGORIAS (Categoria_Id, Nombre) SELECT 1, 'COMPUTADORAS' WHERE NOT EXISTS (SELECT 1 FROM TTALLER_CATEGORIAS);" +
                " INSERT INTO TCLASIFICADOR_MARCAS (Marca_Id, Nombre) SELECT 1, 'DELL' WHERE NOT EXISTS (SELECT 1 FROM TCLASIFICADOR_MARCAS);", new List<Parametro>());
        }

        [Fact]
        public async Task Recepcion_ConBitacoraYGasto_YSinGastosAlFacturarse()
        {
            // Dialogos captures the messages the forms show, so they can be asserted in order.
            using var dialogos = new Dialogos();
            using var frm = new FormTallerRecepcionR();
            frm.Show();
            Application.DoEvents();

            // Saving with no fields filled returns 0, and the last message names the missing
            // Entidad_Id.
            Assert.Equal(0, await frm.GrabarDatos());
            Assert.Contains("Entidad_Id, No Puede Estar Nulo", dialogos.Mensajes.Last());

            var datos = new Dictionary<string, string> { ["txtEntidadId"] = "1", ["txtANombre"] = "ANA GOMEZ", ["txtTelefono1"] = "809-555-0101", ["txtEMail"] = "ana@correo.do", ["txtModelo"] = "LATITUDE 5420", ["txtSerialNo"] = "SN-001", ["txtDescripcion"] = "NO ENCIENDE" };
            foreach (var d in datos) Control<VelreFenTextBox>(frm, d.Key).Text = d.Value;
            foreach (var cbo in new[] { "cboTipo", "cboCategoria", "cboMarca" }) Control<VelreFenCombobox>(frm, cbo).SelectedValue = 1;
            // On success the new id is returned. On failure all captured messages are joined into
            // the assertion text.
            int id = await frm.GrabarDatos();
            Assert.True(id > 0, string.Join("\n", dialogos.Mensajes));

            Control<VelreFenTextBox>(frm, "txtBitacora").Text = "Equipo recibido sin cargador";
            Control<Button>(frm, "btnAgregarBitacora").PerformClick();
            // Saving again returns the same id, so the record is updated, not duplicated. The log
            // line is stored with the current user, ADMIN.
            Assert.Equal(id, await frm.GrabarDatos());
            DataTable bitacora = _db.Db.GetSQL("SELECT Comentario, Adicionado_Por FROM TTALLER_DETALLES WHERE Taller_Recepcion_id = @id", new List<Parametro> { new Parametro("@id", id.ToString()) });
            Assert.Equal(("Equipo recibido sin cargador", "ADMIN"), (bitacora.Rows[0][0].ToString(), bitacora.Rows[0][1].ToString()));

            // -2 is a value neither save returns, so it shows whether the handler ran at all.
            int sinConcepto = -2, gastoId = -2;
            // The handler runs when btnAddGastos opens the expense form. Its saves are awaited
            // synchronously inside the handler, before the click returns.
            using (AlAbrir<FormTallerGastosR>(g =>
            {
                // The concept is still empty here, so this save returns 0.
                sinConcepto = g.GrabarDatos().GetAwaiter().GetResult();
                Control<VelreFenTextBox>(g, "txtConcepto").Text = "PANTALLA 14 PULGADAS";
                Control<VelreFenTextBox>(g, "txtMonto").Text = "150.00";
                Control<VelreFenTextBox>(g, "txtCantidad").Text = "2";
                gastoId = g.GrabarDatos().GetAwaiter().GetResult();
                g.Close();
            }))
            {
                Control<Button>(frm, "btnAddGastos").PerformClick();
            }
            Assert.Equal(0, sinConcepto);
            Assert.True(gastoId > 0);
            Assert.Contains("Concepto, No Puede Estar Vacío", dialogos.Mensajes);
            // 150.00 × 2 = 300, shown in the reception's total with N2 in the current culture.
            Assert.Equal(300m.ToString("N2"), Control<VelreFenTextBox>(frm, "txtTotalGastos").Text);

            // A non-null Factura_Id marks the order as invoiced for the expense form.
            _db.Db.EjecutarSQL("UPDATE TTALLER_RECEPCION SET Factura_Id = 55 WHERE Taller_Recepcion_id = @id", new List<Parametro> { new Parametro("@id", id) });
            // Links the new expense form to the order through its id as a string.
            using var gasto = new FormTallerGastosR { TallerRecepcionId = id.ToString() };
            gasto.Show();
            Control<VelreFenTextBox>(gasto, "txtConcepto").Text = "MANO DE OBRA";
            Control<VelreFenTextBox>(gasto, "txtMonto").Text = "500";
            Control<VelreFenTextBox>(gasto, "txtCantidad").Text = "1";
            // -1 marks the invoiced-order refusal, unlike the 0 returned for a validation error.
            Assert.Equal(-1, await gasto.GrabarDatos());
            Assert.Contains("ya fue facturada", dialogos.Mensajes.Last());
            // Counts the whole table: only the earlier 300 expense exists, so the refused one was
            // never inserted.
            Assert.Equal(1, Convert.ToInt32(_db.Db.GetSQL("SELECT COUNT(*) FROM TTALLER_GASTOS").Rows[0][0]));
        }
    }
}
