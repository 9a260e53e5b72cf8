/*
 * Exercises the petty-cash screens, opened by type name as the menu opens them, by setting their
 * controls by name and calling GrabarDatos. GrabarDatos returns -1 when validation fails and a
 * positive id when it succeeds. Dialogos records each message shown (Ultimo, Mensajes) and each
 * report produced (Reportes). Cash boxes, concepts and expenses that a test needs beforehand are
 * created directly through CajaChicaBLL. The database is shared and nothing is rolled back, so
 * each test uses its own box name and filters results by id or name.
 */
using BelbeLio;
using DralaZo.Controles;
using DralaZo.Forms;
using IxteTro;
using System.Data;
using System.Windows.Forms;
using VelreFenERP.Tests.Infra;
using WelneRa;
using Xunit;
using static VelreFenERP.Tests.Infra.Ventanas;

namespace VelreFenERP.Tests.BelbeLio
{
    /// <summary>
    /// Las pantallas de Caja Chica como las abre el menú (por el nombre del tipo),
    /// con los saldos que deja cada paso y el mensaje de cada entrada inválida.
    /// </summary>
    [Collection(DatabaseFixture.Coleccion)]
    public class CajaChicaTests : IClassFixture<DatabaseFixture>
    {
        private readonly DatabaseFixture _db;
        /// <summary>
        /// A new CajaChicaBLL for each test, because xUnit builds the class once per test.
        /// </summary>
        private readonly CajaChicaBLL _bll = new CajaChicaBLL();

        public CajaChicaTests(DatabaseFixture db) => _db = db;

        /// <summary>Una caja de la empresa 1, cerrada o ya abierta con su monto autorizado.</summary>
        private int CrearCaja(string nombre, decimal autorizado, bool abrir)
        {
            string msg = "";
            // msg is passed by ref so that any error text from the BLL comes back in it.
            int id = _bll.GuardarCajaChica(new Tcajas_Chicas { Empresa_Id = 1, Oficina_Id = 1, Nombre = nombre, Responsable_Id = 1, Monto_Autorizado = autorizado, EsActivo = true }, ref msg);
            // The opening amount equals the authorized amount, so an opened box starts with
            // Balance equal to autorizado. msg is the assertion text if the opening fails.
            if (abrir) Assert.True(_bll.AperturarCaja(id, autorizado, "", ref msg, 1, 1) > 0, msg);
            return id;
        }

        private DataRow Caja(int id) => _bll.GetCajaChicaById(id, 1).Rows[0];

        /// <summary>La empleada 7, responsable o auditora.</summary>
        private void Empleada() => _db.Db.EjecutarSQL("INSERT INTO TRRHH_EMPLEADOS (Empleado_Id, Empresa_Id, Nombres, Apellidos, Cedularnc) SELECT 7, 1, 'ANA', 'GOMEZ', '001-1234567-8' WHERE NOT EXISTS (SELECT 1 FROM TRRHH_EMPLEADOS WHERE Empleado_Id = 7)");

        [Fact]
        public async Task Caja_SeCreaCerradaYSeEdita()
        {
            Empleada();
            using var dlg = new Dialogos();
            using (var frm = Abrir<FormCajaChicasR>("BelbeLio.FormCajaChicasR"))
            {
                // On an empty form the name is checked first.
                Assert.Equal(-1, await frm.GrabarDatos());
                Assert.Equal("Debe indicar el nombre de la Caja Chica.", dlg.Ultimo);
                Control<VelreFenTextBox>(frm, "txtNombre").Text = "CAJA OFICINA";
                Control<VelreFenTextBox>(frm, "txtResponsableId").Text = "7";
                // With the name and the person in charge filled in, the next check is the
                // authorized amount.
                Assert.Equal(-1, await frm.GrabarDatos());
                Assert.Equal("El monto autorizado debe ser mayor a cero.", dlg.Ultimo);
                Control<VelreFenNumericUpDown>(frm, "numMontoAutorizado").Value = 10000m;
                Assert.True(await frm.GrabarDatos() > 0);
            }
            using var lista = Abrir<FormCajaChicas>("BelbeLio.FormCajaChicas");
            DataRow caja = Assert.Single(lista.MyData.Select("Nombre = 'CAJA OFICINA'"));
            // Saving creates the box CERRADA with a Balance of 0, even though 10000 is authorized.
            // The person in charge is shown as Nombres plus Apellidos.
            Assert.Equal(("ANA GOMEZ", "CERRADA", 10000m, 0m), ((string)caja["ResponsableNombre"], (string)caja["Estatus"], (decimal)caja["Monto_Autorizado"], (decimal)caja["Balance"]));

            var edicion = (FormCajaChicasR)ERPFromSuperBase.CrearFormulario("BelbeLio.FormCajaChicasR");
            // VALOR_ID is set before Show, so the form loads the existing box for editing.
            edicion.VALOR_ID = caja["Caja_Chica_Id"].ToString();
            using (edicion)
            {
                edicion.Show();
                Assert.Equal("ANA GOMEZ", Control<VelreFenTextBox>(edicion, "txtResponsableNombre").Text);
                Control<VelreFenNumericUpDown>(edicion, "numMontoAutorizado").Value = 12000m;
                Assert.True(await edicion.GrabarDatos() > 0);
            }
            // Reading the box back through the BLL shows that the edit was stored, not just shown
            // on the form.
            Assert.Equal(12000m, (decimal)Caja(Convert.ToInt32(caja["Caja_Chica_Id"]))["Monto_Autorizado"]);
        }

        [Fact]
        public async Task Arqueo_ComparaContadoYEsperadoSinTocarElBalance()
        {
            Empleada();
            int id = CrearCaja("CAJA ARQUEO", 3000m, abrir: true);
            using var dlg = new Dialogos();
            using (var frm = Abrir<FormCajaChicaArqueoR>("BelbeLio.FormCajaChicaArqueoR"))
            {
                var combo = Control<VelreFenCombobox>(frm, "cboCajaChica");
                // SelectedIndex -1 leaves no box selected, which is the case the first message
                // covers.
                combo.SelectedIndex = -1;
                Assert.Equal(-1, await frm.GrabarDatos());
                Assert.Equal("Debe aperturar una caja antes de realizar un arqueo.", dlg.Ultimo);
                combo.SelectedValue = id;
                // The expected balance is the opened box's 3000, shown with a thousands separator
                // and two decimals.
                Assert.Equal("3,000.00", Control<Label>(frm, "lblSaldoEsperadoValue").Text);
                // The auditor field takes the employee id, so the cédula is refused.
                Control<VelreFenTextBox>(frm, "txtAuditorId").Text = "001-1234567-8";
                Assert.Equal(-1, await frm.GrabarDatos());
                Assert.Equal("El código del auditor no es válido. Utilice la búsqueda de empleados.", dlg.Ultimo);
                Control<VelreFenTextBox>(frm, "txtAuditorId").Text = "7";
                Control<VelreFenNumericUpDown>(frm, "numSaldoFisico").Value = 2950m;
                // The counted 2950 against the expected 3000 gives a difference of 2950 − 3000 =
                // −50, labelled FALTANTE.
                Assert.Equal("FALTANTE", Control<Label>(frm, "lblTipoDiferenciaValue").Text);
                Assert.True(await frm.GrabarDatos() > 0);
            }
            // The count only records a difference, so Balance stays at 3000.
            Assert.Equal(3000m, (decimal)Caja(id)["Balance"]);
            var acta = Assert.Single(dlg.Reportes);
            Assert.Equal(("RptCajaChicaArqueo.rdlc", "ANA GOMEZ", -50m), (acta.Reporte, (string)acta.Datos.Rows[0]["Auditor_Nombre"], (decimal)acta.Datos.Rows[0]["Diferencia"]));

            dlg.Reportes.Clear();
            using var consulta = Abrir<FormCajaChicaArqueoConsultas>("BelbeLio.FormCajaChicaArqueoConsultas");
            var resultado = Control<VelreFenCombobox>(consulta, "cboFiltroResultado");
            // With the result filter at index 1, printing only shows the prompt to pick a record.
            // At index 2 this box's count is listed with its −50 difference, and printing then
            // produces the report.
            resultado.SelectedIndex = 1;
            consulta.Imprimir();
            Assert.Equal("Seleccione un registro de arqueo para imprimir su acta correspondiente.", dlg.Ultimo);
            resultado.SelectedIndex = 2;
            Assert.Equal(-50m, (decimal)Assert.Single(consulta.MyData.Select("Caja_Chica_Id = " + id))["Diferencia"]);
            consulta.Imprimir();
            Assert.Equal("ACTA DE ARQUEO DE CAJA CHICA", Assert.Single(dlg.Reportes).Titulo);
        }

        [Fact]
        public async Task Apertura_AbreUnaCajaCerradaConSuFondo()
        {
            int id = CrearCaja("CAJA APERTURA", 5000m, abrir: false);
            using var dlg = new Dialogos();
            using var frm = Abrir<FormCajaChicaApertura>("BelbeLio.FormCajaChicaApertura");
            var combo = Control<VelreFenCombobox>(frm, "cboCajaChica");
            var monto = Control<VelreFenNumericUpDown>(frm, "numMontoInicial");

            combo.SelectedIndex = -1;
            Assert.Equal(-1, await frm.GrabarDatos());
            Assert.Equal("Debe seleccionar una Caja Chica de la lista.", dlg.Ultimo);

            combo.SelectedValue = id;
            // Choosing the box fills the opening amount with its authorized 5000.
            Assert.Equal(5000m, monto.Value);
            monto.Value = 0m;
            Assert.Equal(-1, await frm.GrabarDatos());
            Assert.Equal("El Monto Inicial de Apertura debe ser mayor a cero.", dlg.Ultimo);

            monto.Value = 3000m;
            Assert.True(await frm.GrabarDatos() > 0);
            // The box opens with the 3000 entered, not its authorized 5000.
            Assert.Equal(("ABIERTA", 3000m), ((string)Caja(id)["Estatus"], (decimal)Caja(id)["Balance"]));
        }
        [Fact]
        public async Task Concepto_SeGrabaYSeLista()
        {
            using var dlg = new Dialogos();
            using (var frm = Abrir<FormCajaChicaConceptosR>("BelbeLio.FormCajaChicaConceptosR"))
            {
                Assert.Equal(-1, await frm.GrabarDatos());
                Assert.Equal("Ingrese el nombre del concepto.", dlg.Ultimo);
                Control<VelreFenTextBox>(frm, "txtNombre").Text = "PAPELERIA";
                Control<VelreFenCheckBox>(frm, "chkReqNCF").Checked = true;
                Assert.True(await frm.GrabarDatos() > 0);
            }
            using var lista = Abrir<FormCajaChicaConceptos>("BelbeLio.FormCajaChicaConceptos");
            DataRow concepto = Assert.Single(lista.MyData.Select("Nombre = 'PAPELERIA'"));
            // The type was never set on the form, yet the concept is stored as GASTO.
            Assert.Equal(("GASTO", true), ((string)concepto["Tipo"], (bool)concepto["Requiere_NCF"]));
        }

        [Fact]
        public async Task Gasto_DescuentaElBalanceSeConsultaYSeImprime()
        {
            int id = CrearCaja("CAJA GASTOS", 5000m, abrir: true);
            string msg = "";
            int concepto = _bll.GuardarConcepto(new Tcajas_Chicas_Conceptos { Empresa_Id = 1, Nombre = "COMBUSTIBLE", Tipo = "GASTO", EsActivo = true }, ref msg);
            using var dlg = new Dialogos();
            using (var frm = Abrir<FormCajaChicaGastosR>("BelbeLio.FormCajaChicaGastosR"))
            {
                Control<VelreFenCombobox>(frm, "cboCajaChica").SelectedValue = id;
                Control<VelreFenCombobox>(frm, "cboConcepto").SelectedValue = concepto;
                Assert.Equal(-1, await frm.GrabarDatos());
                Assert.Equal("El monto del gasto debe ser mayor a cero.", dlg.Ultimo);
                Control<VelreFenNumericUpDown>(frm, "numMonto").Value = 1000m;
                // A gross amount of 1000 plus 180 ITBIS makes a total of 1180, so the balance goes
                // from 5000 − 1180 to 3820.
                Control<VelreFenNumericUpDown>(frm, "numItbis").Value = 180m;
                Assert.True(await frm.GrabarDatos() > 0);
            }
            Assert.Equal(3820m, (decimal)Caja(id)["Balance"]);
            var comprobante = Assert.Single(dlg.Reportes);
            Assert.Equal(("COMPROBANTE DE DESEMBOLSO DE CAJA CHICA", "RptCajaChicaGasto.rdlc", 1180m), (comprobante.Titulo, comprobante.Reporte, Convert.ToDecimal(comprobante.Datos.Rows[0]["Total"])));

            // La caja se cierra después de elegirla: el gasto se rechaza con la razón de la regla.
            using (var frm = Abrir<FormCajaChicaGastosR>("BelbeLio.FormCajaChicaGastosR"))
            {
                Control<VelreFenCombobox>(frm, "cboCajaChica").SelectedValue = id;
                Control<VelreFenCombobox>(frm, "cboConcepto").SelectedValue = concepto;
                Control<VelreFenNumericUpDown>(frm, "numMonto").Value = 100m;
                // The box is closed through the BLL after the form has loaded it, so the save has
                // to recheck the box's status at save time.
                Assert.True(_bll.RegistrarCierreCaja(id, 3820m, 3820m, "", ref msg, 1, 1) > 0);
                Assert.Equal(-1, await frm.GrabarDatos());
                Assert.Equal("La Caja Chica 'CAJA GASTOS' no está abierta. Debe aperturarla primero.", dlg.Ultimo);
            }

            dlg.Reportes.Clear();
            using var consulta = Abrir<FormCajaChicaConsultas>("BelbeLio.FormCajaChicaConsultas");
            Control<VelreFenCombobox>(consulta, "cboFiltroCaja").SelectedValue = id;
            // The query lists this box's expense first and then its opening.
            Assert.Equal(new[] { "EGRESO", "INGRESO" }, consulta.MyData.Rows.Cast<DataRow>().Select(r => (string)r["Tipo_Movimiento"]));
            var menu = Campo<ContextMenuStrip>(consulta, "mnuReportes");
            // Each item in the reports menu produces one report, in menu order.
            foreach (ToolStripItem item in menu.Items) item.PerformClick();
            Assert.Equal(new[] { "RptCajaChicaTransListado.rdlc", "RptCajaChicaGastosPorConcepto.rdlc", "RptCajaChicaGastosPorProveedor.rdlc", "RptCajaChicaLibroCaja.rdlc" }, dlg.Reportes.Select(r => r.Reporte));
            // Index 3 is the cash book. The expense appears as a credit of the total 1180, with a
            // subtotal of 1000.
            DataRow gasto = dlg.Reportes[3].Datos.Rows[0];
            Assert.Equal((0m, 1180m, 1000m), ((decimal)gasto["Debito"], (decimal)gasto["Credito"], (decimal)gasto["Sub_Total"]));
        }

        [Fact]
        public async Task Cierre_UsaElSaldoCargadoYDejaLaCajaCerrada()
        {
            CrearCaja("A CAJA CERRADA", 1000m, abrir: false);
            int id = CrearCaja("CAJA CIERRE", 2000m, abrir: true);
            string msg = "";
            int concepto = _bll.GuardarConcepto(new Tcajas_Chicas_Conceptos { Empresa_Id = 1, Nombre = "REFRIGERIO", Tipo = "GASTO", EsActivo = true }, ref msg);
            using var dlg = new Dialogos();
            using (var frm = Abrir<FormCajaChicaCierre>("BelbeLio.FormCajaChicaCierre"))
            {
                var combo = Control<VelreFenCombobox>(frm, "cboCajaChica");
                // La primera caja de todas está cerrada: la pantalla abre con la primera abierta.
                Assert.Equal(_bll.GetCajasChicasAbiertas(1, 0).Rows[0]["Caja_Chica_Id"], combo.SelectedValue);
                combo.SelectedIndex = -1;
                Assert.Equal(-1, await frm.GrabarDatos());
                Assert.Equal("No hay caja disponible para realizar el cierre.", dlg.Ultimo);

                combo.SelectedValue = id;
                // Otro gasto entra después de elegir la caja: el cierre usa el saldo cargado.
                Assert.True(_bll.RegistrarGasto(id, concepto, DateTime.Now, 0, "", "", 500m, 0m, "", ref msg, 1, 1) > 0, msg);
                Control<VelreFenNumericUpDown>(frm, "numSaldoFisico").Value = 1990m;
                Assert.True(await frm.GrabarDatos() > 0);
            }
            // Closing sets the box to CERRADA and brings Balance to 0.
            Assert.Equal(("CERRADA", 0m), ((string)Caja(id)["Estatus"], (decimal)Caja(id)["Balance"]));
            Assert.Equal("RptCajaChicaCierre.rdlc", Assert.Single(dlg.Reportes).Reporte);

            using var consulta = Abrir<FormCajaChicaCierreConsultas>("BelbeLio.FormCajaChicaCierreConsultas");
            Control<VelreFenCombobox>(consulta, "cboFiltroResultado").SelectedIndex = 2;
            DataRow cierre = Assert.Single(consulta.MyData.Select("Caja_Chica_Id = " + id));
            // The close used the loaded 2000, so 1990 − 2000 = −10 FALTANTE, and the later 500
            // expense does not count.
            Assert.Equal((2000m, 1990m, -10m, "FALTANTE"), ((decimal)cierre["Monto_Esperado"], (decimal)cierre["Monto_Fisico"], (decimal)cierre["Diferencia"], (string)cierre["Estatus"]));
        }

        [Fact]
        public void Reposicion_RestauraElBalance()
        {
            // La opción del menú lista las cajas; la que se repone está abierta y no es la primera.
            CrearCaja("CAJA A REPONER CERRADA", 5000m, abrir: false);
            int id = CrearCaja("CAJA REPOSICION", 5000m, abrir: true);
            string msg = "";
            int concepto = _bll.GuardarConcepto(new Tcajas_Chicas_Conceptos { Empresa_Id = 1, Nombre = "MENSAJERIA", Tipo = "GASTO", EsActivo = true }, ref msg);
            Assert.True(_bll.RegistrarGasto(id, concepto, DateTime.Now, 0, "", "", 1200m, 0m, "", ref msg, 1, 1) > 0, msg);
            using var dlg = new Dialogos();
            // The form is named by the menu option CAJA_CHICA_REPOSICION, as the menu would open
            // it, and its list is used as a FormPlantillaIndex.
            using var lista = Abrir<FormPlantillaIndex>((string)_db.Db.GetSQL("SELECT Formulario_Aejecutar FROM TACCESOS_OPCIONES_MENU WHERE Codigo = 'CAJA_CHICA_REPOSICION'").Rows[0][0]);
            // Cells[0] holds the box id. The current cell is set on Cells[1] of that row, so
            // Modificar acts on this box.
            lista.DataGridConsulta.CurrentCell = lista.DataGridConsulta.Rows.Cast<DataGridViewRow>().First(r => Convert.ToInt32(r.Cells[0].Value) == id).Cells[1];
            var resultados = new List<decimal>();
            // The object that AlAbrir returns is disposed after Modificar, so the handler applies
            // only to this opening.
            using (AlAbrir<FormCajaChicaReposicionR>(frm =>
            {
                var monto = Control<VelreFenNumericUpDown>(frm, "numMontoReposicion");
                resultados.Add(monto.Value);
                monto.Value = 0m;
                // The handler is synchronous, so .Result waits for each save.
                resultados.Add(frm.GrabarDatos().Result);
                monto.Value = 1200m;
                resultados.Add(frm.GrabarDatos().Result);
            }))
            {
                lista.Modificar();
            }
            // The refill amount is prefilled with the 1200 spent, and a refill of 0 returns -1.
            Assert.Equal((1200m, -1m), (resultados[0], resultados[1]));
            Assert.Equal("El monto a reponer debe ser mayor a cero.", dlg.Mensajes[0]);
            // If the save fails, every message shown becomes the assertion text.
            Assert.True(resultados[2] > 0, string.Join(" | ", dlg.Mensajes));
            // A refill of 1200 brings the balance from 3800 back to the authorized 5000.
            Assert.Equal(5000m, (decimal)Caja(id)["Balance"]);
            Assert.Equal("RptCajaChicaReposicion.rdlc", Assert.Single(dlg.Reportes).Reporte);
        }

        [Fact]
        public void Dashboard_MuestraLosTotalesDeLasCajas()
        {
            int id = CrearCaja("CAJA DASHBOARD", 1000m, abrir: true);
            // The expected figures cover every box of company 1, because other tests leave their
            // boxes in the shared database. The amount spent is autorizado − balance.
            DataTable cajas = _bll.GetCajasChicas(1);
            decimal autorizado = cajas.Rows.Cast<DataRow>().Sum(r => (decimal)r["Monto_Autorizado"]);
            decimal balance = cajas.Rows.Cast<DataRow>().Sum(r => (decimal)r["Balance"]);
            int abiertas = cajas.Select("Estatus = 'ABIERTA'").Length;
            using var dlg = new Dialogos();
            using var frm = Abrir<FormCajaChicaDashboard>("BelbeLio.FormCajaChicaDashboard");
            Assert.Equal((autorizado.ToString("N2"), balance.ToString("N2"), (autorizado - balance).ToString("N2"), abiertas.ToString()),
                (Control<Label>(frm, "lblTotalAutorizadoVal").Text, Control<Label>(frm, "lblBalanceDisponibleVal").Text, Control<Label>(frm, "lblTotalGastadoVal").Text, Control<Label>(frm, "lblCajasAbiertasVal").Text));
            // Row 0 of the latest movements belongs to CAJA DASHBOARD, the box just opened.
            Assert.Equal("CAJA DASHBOARD", Control<DataGridView>(frm, "dgvUltimosMovimientos").Rows[0].Cells["Caja_Chica_Nombre"].Value);
        }
    }
}
