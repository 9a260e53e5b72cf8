/*
 * Drives three payroll and bank screens against the shared database fixture. Each test seeds rows
 * with raw SQL, then works the WinForms controls the way a user would. The cheque-format test
 * saves text-box positions through one form instance and reads them back through a fresh instance
 * opened from the menu's list. The ACH test generates a fixed-width ASCII file from the approved
 * payroll and checks both the file lines and the batch rows stored for it. The loan test checks
 * that only active employees are offered and that saving creates one instalment row per term.
 */
using DralaZo.Controles;
using DralaZo.Forms;
using System.Data;
using System.IO;
using System.Text;
using System.Windows.Forms;
using TeldaRio;
using VelraVio;
using VelreFenDAL;
using VelreFenERP.Tests.Infra;
using Xunit;

namespace VelreFenERP.Tests.Nomina
{
    /// <summary>
    /// Formato de cheque por cuenta bancaria, archivo ACH de una nómina aprobada
    /// y préstamo a un empleado con su tabla de amortización.
    /// </summary>
    [Collection(DatabaseFixture.Coleccion)]
    public class NominaBancosTests : IClassFixture<DatabaseFixture>
    {
        /// <summary>
        /// Shared database fixture; every seed statement and query below goes through its Db.
        /// </summary>
        private readonly DatabaseFixture _db;

        public NominaBancosTests(DatabaseFixture db) => _db = db;

        /// <summary>
        /// Runs a statement with an empty parameter list, so the seed values are written straight
        /// into the SQL text.
        /// </summary>
        private void Sql(string sql) => _db.Db.EjecutarSQL(sql, new List<Parametro>());

        [Fact]
        public void FormatoCheque_SeGrabaYSeVuelveALeer()
        {
            // Account 1 is the row AbrirCuenta later finds by its first grid cell. Its name is
            // what the form shows in txtDescripcionCuenta.
            Sql("INSERT INTO TBANCOS_CUENTAS_BANCARIAS (Cuenta_Id, Banco_Id, Numero, Nombre, Empresa_Id) VALUES (1, 2, '200-1234567-8', 'NOMINA BHD', 1)");
            // Keys are control names looked up on the form and values are the text typed into
            // them. The final assert compares the values in this dictionary's enumeration order.
            var posiciones = new Dictionary<string, string> { ["txtDiasPosX"] = "120", ["txtFechaPosY"] = "12", ["txtNombrePosX"] = "25", ["txtMontoLetraMaxCar"] = "60", ["txtColetillaPosY"] = "55" };
            // La opción del menú lista las cuentas; Modificar abre el formato de la cuenta elegida.
            using var dialogos = new Dialogos();
            // The form type is read from the menu table by option code, so the test opens the same
            // list screen the menu would launch and casts it to the list template.
            using var lista = Ventanas.Abrir<FormPlantillaIndex>((string)_db.Db.GetSQL("SELECT Formulario_Aejecutar FROM TACCESOS_OPCIONES_MENU WHERE Codigo = 'BANCOS_FORMATO_CHEQUES'").Rows[0][0]);
            var leidos = new List<string>();
            // Each call selects account 1 in the grid and runs Modificar. The AlAbrir hook gets
            // the detail form when it opens, runs the action and closes it. Each call therefore
            // works on a fresh form instance.
            void AbrirCuenta(Action<FormBancosFormatoChequesR> accion)
            {
                // Setting CurrentCell to the second cell of the matching row makes that row
                // current for Modificar. First throws if account 1 is not in the list.
                lista.DataGridConsulta.CurrentCell = lista.DataGridConsulta.Rows.Cast<DataGridViewRow>().First(r => Convert.ToInt32(r.Cells[0].Value) == 1).Cells[1];
                using (Ventanas.AlAbrir<FormBancosFormatoChequesR>(f => { accion(f); f.Close(); })) lista.Modificar();
            }

            AbrirCuenta(f =>
            {
                foreach (var p in posiciones) Ventanas.Control<VelreFenTextBox>(f, p.Key).Text = p.Value;
                // GrabarDatos returns a task. Esperar waits for it to finish, and its result
                // (expected to be 1) is the first entry recorded in leidos.
                var grabar = f.GrabarDatos();
                Ventanas.Esperar(grabar);
                leidos.Add(grabar.Result.ToString());
            });
            // The second open reads back the same five boxes, in the same key order, plus the
            // account description.
            AbrirCuenta(f => leidos.AddRange(posiciones.Keys.Append("txtDescripcionCuenta").Select(k => Ventanas.Control<VelreFenTextBox>(f, k).Text)));
            // Seven items are expected in order: "1" from the save, the five typed values, then
            // the account name.
            Assert.Equal(posiciones.Values.Prepend("1").Append("NOMINA BHD"), leidos);
        }

        [Fact]
        public void ArchivoACH_UnaLineaPorColaboradorConSuNetoEnAscii()
        {
            // Only payroll 7 is APROBADA. The combo is expected to preselect it, so payroll 8,
            // still BORRADOR, must not be chosen.
            Sql("INSERT INTO TNOMINAS (Empresa_Id, Nomina_Id, Concepto, Estatus) VALUES (1, 7, 'QUINCENA 1 ENERO', 'APROBADA'), (1, 8, 'QUINCENA 2 ENERO', 'BORRADOR')");
            // Employee 3 is paid by CHEQUE with no bank or account, so only the two ACH employees
            // reach the file. The accented name checks how non-ASCII text is written.
            Sql("INSERT INTO TNOMINAS_DETALLE (Empresa_Id, Nomina_Id, Empleado_Id, CedulaRNC, Nombre, Banco_Id, Tipo_Cuenta_Banco, Cuenta_Banco_Destino, Forma_Pago, Monto_APagar) VALUES " +
                "(1, 7, 1, '001-0000001-1', 'JUAN PÉREZ', 2, 'AHORROS', '123-456', 'ACH', 15000.50), (1, 7, 2, '001-0000002-2', 'ANA GOMEZ', 3, 'CORRIENTE', '999', 'ACH', 2250.25), " +
                "(1, 7, 3, '001-0000003-3', 'LUIS DIAZ', NULL, 'AHORROS', NULL, 'CHEQUE', 900)");
            string ruta = Path.Combine(_db.CarpetaDatos, "ach.txt");

            using var frm = new FormNominaDispersionACH();
            using var dialogos = new Dialogos(m => m.Contains("carpeta"));
            frm.Show();
            // Lets the form's load handlers run so the payroll combo is filled before it is read.
            Application.DoEvents();
            Assert.Equal("No. 7 - QUINCENA 1 ENERO", Ventanas.Control<VelreFenCombobox>(frm, "cboNomina").Text);

            Ventanas.Control<Button>(frm, "btnGenerar").PerformClick();
            // The first click has no company debit account, so it stops with this message.
            Assert.Equal("Debe especificar la Cuenta Bancaria Débito de la Empresa.", dialogos.Mensajes.Last());

            Ventanas.Control<VelreFenTextBox>(frm, "txtCuentaDebitoEmpresa").Text = "100-2003004";
            Ventanas.Control<VelreFenTextBox>(frm, "txtRutaArchivo").Text = ruta;
            Ventanas.Control<Button>(frm, "btnGenerar").PerformClick();

            // The file is read as ASCII. The É in PÉREZ cannot be represented and comes back as
            // '?', which the next assertions expect.
            string[] lineas = File.ReadAllLines(ruta, Encoding.ASCII);
            // One header line plus one line for each of the two ACH employees; the cheque employee
            // adds nothing.
            Assert.Equal(3, lineas.Length);
            Assert.StartsWith("H131000002  EMPRESA DEMOSTRACION, SRL", lineas[0]);
            // The header ends with the payroll total written in cents with no decimal point:
            // 15000.50 + 2250.25 = 17250.75, which appears as 1725075.
            Assert.EndsWith("0001000002000000001725075", lineas[0]);
            // Fixed-width detail line. Bank id 2 is padded to 002, AHORROS becomes AH, the dash is
            // dropped from 123-456, and 15000.50 becomes 000000001500050 in cents.
            Assert.Equal("D00000100100000011JUAN P?REZ                         002AH123456              000000001500050NOM7L1S1            ", lineas[1]);
            // Same layout for the second employee: CORRIENTE becomes CC and 2250.25 becomes
            // 000000000225025.
            Assert.Equal("D00000200100000022ANA GOMEZ                          003CC999                 000000000225025NOM7L1S2            ", lineas[2]);
            // Joins each batch header of payroll 7 to its detail rows. Grouping yields one row per
            // batch with its stored count and actual line count.
            DataTable lote = _db.Db.GetSQL("SELECT L.Cantidad_Registros, L.Estatus, COUNT(D.Secuencia_Id) AS Lineas FROM TNOMINAS_ACH_LOTES L JOIN TNOMINAS_ACH_DETALLE D ON D.Lote_ACH_Id = L.Lote_ACH_Id WHERE L.Nomina_Id = 7 GROUP BY L.Cantidad_Registros, L.Estatus");
            // The stored count, status GENERADO and the two stored detail lines all agree, so the
            // cheque employee is neither counted nor stored.
            Assert.Equal((2, "GENERADO", 2), (Convert.ToInt32(lote.Rows[0][0]), lote.Rows[0][1].ToString(), Convert.ToInt32(lote.Rows[0][2])));
        }

        [Fact]
        public async Task Prestamo_SeRegistraConSusCuotas()
        {
            // Employee 12 has Esactivo 0 and must not appear among the selectable employees.
            Sql("INSERT INTO TRRHH_EMPLEADOS (Empleado_Id, Empresa_Id, Nombres, Apellidos, Esactivo) VALUES (11, 1, 'MARIA', 'LOPEZ', 1), (12, 1, 'PEDRO', 'BAJA', 0)");
            using var frm = new FormPrestamosEmpleadosR();
            using var dialogos = new Dialogos();
            frm.Show();
            Application.DoEvents();
            var empleado = Ventanas.Control<VelreFenCombobox>(frm, "cboEmpleado");
            // The combo is bound to table rows, so each item is a DataRowView. NombreCompleto
            // joins Nombres and Apellidos, for example "MARIA" and "LOPEZ" give "MARIA LOPEZ".
            var nombres = empleado.Items.Cast<DataRowView>().Select(r => r["NombreCompleto"].ToString()).ToList();
            Assert.Contains("MARIA LOPEZ", nombres);
            Assert.DoesNotContain("PEDRO BAJA", nombres);

            // With no employee selected, GrabarDatos returns -1 and shows the validation message
            // instead of saving.
            empleado.SelectedIndex = -1;
            Assert.Equal(-1, await frm.GrabarDatos());
            Assert.Equal("Debe seleccionar un colaborador activo.", dialogos.Mensajes.Last());

            empleado.SelectedValue = 11;
            Ventanas.Control<VelreFenTextBox>(frm, "txtMontoAprobado").Text = "12000";
            Ventanas.Control<VelreFenTextBox>(frm, "txtCantidadCuotas").Text = "12";
            Ventanas.Control<VelreFenCombobox>(frm, "cboFrecuencia").SelectedItem = "MENSUAL";
            Ventanas.Control<DateTimePicker>(frm, "dtpFechaPrimerDescuento").Value = new DateTime(2026, 1, 31);
            // 12000 over 12 monthly instalments; a successful save returns 1.
            Assert.Equal(1, await frm.GrabarDatos());

            DataTable p = _db.Db.GetSQL("SELECT Prestamo_Id, Empleado_Id, Monto_Cuota, Balance_Pendiente FROM TRRHH_PRESTAMOS_EMPLEADOS");
            // Each instalment is 12000 / 12 = 1000, and the pending balance starts at the full
            // approved amount.
            Assert.Equal((11, 1000m, 12000m), (Convert.ToInt32(p.Rows[0]["Empleado_Id"]), Convert.ToDecimal(p.Rows[0]["Monto_Cuota"]), Convert.ToDecimal(p.Rows[0]["Balance_Pendiente"])));
            Assert.Contains($"Préstamo No. {p.Rows[0]["Prestamo_Id"]} registrado", dialogos.Mensajes.Last());
            DataTable cuotas = _db.Db.GetSQL("SELECT Numero_Cuota, Fecha_Vencimiento, Monto_Cuota FROM TRRHH_PRESTAMOS_EMPLEADOS_CUOTAS ORDER BY Numero_Cuota");
            // Instalments are numbered 1 to 12 with no gaps, and their amounts add back to the
            // approved 12000.
            Assert.Equal(Enumerable.Range(1, 12), cuotas.Rows.Cast<DataRow>().Select(r => Convert.ToInt32(r["Numero_Cuota"])));
            Assert.Equal(12000m, cuotas.Rows.Cast<DataRow>().Sum(r => Convert.ToDecimal(r["Monto_Cuota"])));
            // The second instalment falls one month after 31 January 2026, which lands on the last
            // day of February, 28 February 2026.
            Assert.Equal(new DateTime(2026, 2, 28), Convert.ToDateTime(cuotas.Rows[1]["Fecha_Vencimiento"]));
        }
    }
}
