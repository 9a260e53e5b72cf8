/*
 * Covers the e-CF test-set tab. A workbook is generated with ClosedXML and loaded through the
 * form, opened the same way the menu opens it. The rows are sent in sequence to the fiscal
 * service, then the results sheet and one XML are exported. Further tests cover a double click on
 * a row's send button and the blocked paths, either a role without the permission or a company in
 * PROD. Each test instance creates its own temp folder in the constructor and deletes it in
 * Dispose. CrearLibro and AbrirSetPruebas are also used by the approval tests.
 */
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using System.Xml.Linq;
using ClosedXML.Excel;
using DralaZo;
using DralaZo.Controles;
using DralaZo.Forms;
using MireRio.AdministracionEmpresas;
using MireRio.FacturacionElectronica;
using VelreFenDAL;
using VelreFenERP.Tests.ECF;
using VelreFenERP.Tests.Infra;
using Xunit;
using static VelreFenERP.Tests.Infra.Ventanas;

namespace VelreFenERP.Tests.SetPruebas
{
    /// <summary>
    /// El Set de Pruebas e-CF (hoja "ECF") se carga en FormAdminEmpresasSetPruebasDGII,
    /// abierto como lo abre el menú (pestaña del Centro de Facturación Electrónica), se envía en
    /// secuencia al bus fiscal de stubs/JCSOFTERPWeb (facturas primero, notas después), cada fila
    /// muestra su TrackId y estado y se exportan el XML y los resultados; una fila con el total
    /// descuadrado vuelve rechazada con su motivo; sin el permiso o con la empresa en PROD no se
    /// envía nada.
    /// </summary>
    [Collection(DatabaseFixture.Coleccion)]
    public class SetPruebasDGIITests : IClassFixture<FacturacionElectronicaFixture>, IDisposable
    {
        /// <summary>
        /// Database of the shared fixture. The permission test changes rows in it and restores them
        /// in its finally block.
        /// </summary>
        private readonly DataDB _db;
        private readonly string _carpeta = Path.Combine(Path.GetTempPath(), "velrefen-setpruebas-" + Guid.NewGuid().ToString("N"));

        public SetPruebasDGIITests(FacturacionElectronicaFixture fx)
        {
            _db = fx.Base.Db;
            Directory.CreateDirectory(_carpeta);
        }

        /// <summary>
        /// xUnit creates one instance per test, so every test gets a fresh folder and removes it
        /// here.
        /// </summary>
        public void Dispose() => Directory.Delete(_carpeta, true);

        /// <summary>Libro con la hoja "ECF": encabezados en la fila 1, un caso por fila.</summary>
        internal static string CrearLibro(string ruta, string hoja, string[] encabezados, params object[][] filas)
        {
            using var libro = new XLWorkbook();
            var h = libro.Worksheets.Add(hoja);
            // ClosedXML cells are 1-based, so header c goes to column c + 1 of row 1.
            for (int c = 0; c < encabezados.Length; c++) h.Cell(1, c + 1).Value = encabezados[c];
            for (int f = 0; f < filas.Length; f++)
                for (int c = 0; c < filas[f].Length; c++) h.Cell(f + 2, c + 1).Value = XLCellValue.FromObject(filas[f][c]);
            libro.SaveAs(ruta);
            return ruta;
        }

        [Fact]
        public void SetPruebas_SeEnviaEnOrdenYSeExportanTrackIdYEstado()
        {
            string hoy = DateTime.Today.ToString("dd-MM-yyyy");
            // The rows are out of e-NCF order: credit note NC-01 (type 34, modifying
            // E310000000001) comes first, then FC-02, FC-01 and the type 32 row. FC-02 has taxed
            // 1000 and ITBIS 180 but MontoTotal 1000, so its total does not add up.
            string libro = CrearLibro(Path.Combine(_carpeta, "set.xlsx"), "ECF",
                new[] { "CasoPrueba", "TipoeCF", "ENCF", "FechaEmision", "RazonSocialEmisor", "RNCComprador", "RazonSocialComprador", "MontoGravadoI1", "TotalITBIS1", "MontoExento", "MontoTotal", "NombreItem[1]", "IndicadorFacturacion[1]", "MontoItem[1]", "NCFModificado", "CodigoModificacion" },
                new object[] { "NC-01", 34, "E340000000001", hoy, "EMPRESA DEMOSTRACION, SRL", "101000001", "CLIENTE SRL", "", "", 100, 100, "DEVOLUCION", 4, 100, "E310000000001", 3 },
                new object[] { "FC-02", 31, "E310000000002", hoy, "EMPRESA DEMOSTRACION, SRL", "101000001", "CLIENTE SRL", 1000, 180, "", 1000, "SERVICIO", 1, 1000, "", "" },
                new object[] { "FC-01", 31, "E310000000001", hoy, "EMPRESA DEMOSTRACION, SRL", "101000001", "CLIENTE SRL", 1000, 180, "", 1180, "SERVICIO", 1, 1000, "", "" },
                new object[] { "CO-01", 32, "E320000000001", hoy, "EMPRESA DEMOSTRACION, SRL", "", "", "", "", 500, 500, "ARTICULO", 4, 500, "", "" });

            using var centro = AbrirSetPruebas("ADMIN", libro, out var form);
            var grilla = Campo<DataGridView>(form, "dtgComprobantes");
            // After loading, the grid lists rows by ascending e-NCF, whatever the sheet order. The
            // invoices (31) therefore come before the consumer row (32) and the credit note (34).
            Assert.Equal(new[] { "E310000000001", "E310000000002", "E320000000001", "E340000000001" }, grilla.Rows.Cast<DataGridViewRow>().Select(r => r.Cells["colENCF"].Value).ToArray());

            Campo<VelreFenButton>(form, "btnEnviarSecuencia").PerformClick();
            // Same completion rule as the approval test: the batch flag is cleared and no row is
            // left "Pendiente".
            Esperar(() => !Campo<bool>(form, "_estaEnviandoLote") && grilla.Rows.Cast<DataGridViewRow>().All(r => (string)r.Cells["colEstado"].Value != "Pendiente"));
            // One more message pump before FormattedValue is read from the cells.
            Application.DoEvents();
            var estados = grilla.Rows.Cast<DataGridViewRow>().Select(r => (string)r.Cells["colEstado"].FormattedValue).ToArray();
            // Grid row 1 is E310000000002 (FC-02). Since 1000 + 180 is not 1000, it is the one
            // rejected.
            Assert.Equal(new[] { "Aceptado", "Rechazado", "Aceptado", "Aceptado" }, estados);
            // Every row, including the rejected one, gets a TrackId shown with the "Track: "
            // prefix.
            Assert.All(grilla.Rows.Cast<DataGridViewRow>(), r => Assert.StartsWith("Track: ", (string)r.Cells["colTrackId"].FormattedValue));
            Assert.Contains("no cuadra", (string)grilla.Rows[1].Cells["colMensaje"].Value);

            string resultados = Path.Combine(_carpeta, "resultados.xlsx");
            using (new Dialogos { Archivo = resultados }) Campo<VelreFenButton>(form, "btnExportarResultados").PerformClick();
            using (var hoja = new XLWorkbook(resultados))
            {
                var h = hoja.Worksheet("Resultados");
                for (int f = 0; f < 4; f++)
                {
                    // In the Resultados sheet, column 10 holds the state in grid order. Column 11
                    // holds a 36-character TrackId made of hex digits and hyphens.
                    Assert.Equal(estados[f], h.Cell(f + 2, 10).GetString());
                    Assert.Matches("^[0-9a-f-]{36}$", h.Cell(f + 2, 11).GetString());
                }
                // Sheet row 3 is grid row 1, the rejected FC-02.
                Assert.Contains("152", h.Cell(3, 13).GetString());
            }

            string xml = Path.Combine(_carpeta, "E310000000001.xml");
            // XML export acts on the row of the current cell, so row 0 (E310000000001) is selected
            // first.
            grilla.CurrentCell = grilla.Rows[0].Cells[0];
            using (new Dialogos { Archivo = xml }) Campo<VelreFenButton>(form, "btnExportarXml").PerformClick();
            // The exported document nests eNCF under Encabezado/IdDoc, and those elements have no
            // namespace.
            Assert.Equal("E310000000001", XDocument.Load(xml).Root!.Element("Encabezado")!.Element("IdDoc")!.Element("eNCF")!.Value);
            // A leading byte-order mark is trimmed first, so the check passes whether or not the
            // file starts with one.
            Assert.StartsWith("<?xml version=\"1.0\" encoding=\"utf-8\"?>", System.Text.Encoding.UTF8.GetString(File.ReadAllBytes(xml)).TrimStart('\uFEFF'));
        }

        /// <summary>
        /// Como lo abre el menú: el Centro de Facturación Electrónica (opción ECF_CENTRO) del
        /// usuario, pestaña "Sets de Pruebas", con el libro e-CF cargado si se da.
        /// </summary>
        internal static FormCentroFacturacionElectronica AbrirSetPruebas(string usuario, string? libro, out FormAdminEmpresasSetPruebasDGII form)
        {
            // Created by full type name through CrearFormulario, the way the menu creates it.
            var centro = (FormCentroFacturacionElectronica)ERPFromSuperBase.CrearFormulario("MireRio.FacturacionElectronica.FormCentroFacturacionElectronica");
            centro.NombreUsuario = usuario;
            centro.objUtil.ModoSilencioso = true;
            centro.Show();
            // DoEvents lets pending UI work from the tab switch run before the embedded form field
            // is read.
            centro.SeleccionarPestana("tabSetsPruebas");
            Application.DoEvents();
            form = Campo<FormAdminEmpresasSetPruebasDGII>(centro, "_frmSetPruebasEmbebido");
            // With no workbook, the form is returned empty. The approval test relies on this and
            // works on another tab.
            if (libro == null) return centro;
            Campo<VelreFenTextBox>(form, "txtRutaArchivo").Text = libro;
            Campo<VelreFenButton>(form, "btnCargarExcel").PerformClick();
            return centro;
        }

        /// <summary>
        /// Un segundo clic en "Enviar" de la fila mientras el primero espera la respuesta no
        /// transmite otra vez: el comprobante queda aceptado, sin el rechazo del e-NCF ya usado.
        /// </summary>
        [Fact]
        public void DosClicsEnEnviar_TransmitenUnaSolaVez()
        {
            string libro = CrearLibro(Path.Combine(_carpeta, "dos-clics.xlsx"), "ECF", new[] { "TipoeCF", "ENCF", "RazonSocialEmisor", "MontoExento", "MontoTotal" },
                new object[] { 32, "E320000000021", "EMPRESA DEMOSTRACION, SRL", 500, 500 });
            using var centro = AbrirSetPruebas("ADMIN", libro, out var form);
            var grilla = Campo<DataGridView>(form, "dtgComprobantes");
            var rechazos = new List<string>();
            // Every FormDetalleRespuestaDGII that opens is recorded and closed at once. A second
            // transmission would be answered by one of these windows, so the list must stay empty.
            using (AlAbrir<FormDetalleRespuestaDGII>(f => { rechazos.Add(f.Text); f.Close(); }))
            {
                // OnCellContentClick is protected, so it is called by reflection on row 0's send
                // button cell. It is called twice with no pause, so the second click arrives while
                // the first is still in progress.
                for (int i = 0; i < 2; i++)
                    typeof(DataGridView).GetMethod("OnCellContentClick", BindingFlags.Instance | BindingFlags.NonPublic)!
                        .Invoke(grilla, new object[] { new DataGridViewCellEventArgs(grilla.Columns["colBtnEnviar"].Index, 0) });
                // Waits until the row has left both "Pendiente" and "Enviando...".
                Esperar(() => (string)grilla.Rows[0].Cells["colEstado"].Value is not ("Pendiente" or "Enviando..."));
                // About two more seconds of message pumping (100 × 20 ms), so a late second
                // transmission would still show its response window.
                for (int i = 0; i < 100; i++) { Application.DoEvents(); Thread.Sleep(20); }
            }
            Assert.Equal(("Aceptado", 0), ((string)grilla.Rows[0].Cells["colEstado"].Value, rechazos.Count));
        }

        /// <summary>
        /// Sin ECF_SETS_PRUEBAS_GESTIONAR en su rol (FACTURADOR, rol 1 sin ese permiso) o con la
        /// empresa en PROD, los botones de envío quedan apagados y el botón "Enviar" de la fila,
        /// que sigue activo, no envía.
        /// </summary>
        [Theory]
        [InlineData("FACTURADOR", "CERT")]
        [InlineData("ADMIN", "PROD")]
        public void SinPermisoOEnProd_NoEnviaElSet(string usuario, string ambiente)
        {
            string libro = CrearLibro(Path.Combine(_carpeta, usuario + ".xlsx"), "ECF", new[] { "TipoeCF", "ENCF", "RazonSocialEmisor", "MontoExento", "MontoTotal" },
                new object[] { 32, "E320000000009", "EMPRESA DEMOSTRACION, SRL", 500, 500 });
            var parametros = new List<Parametro> { new Parametro("@Ambiente", ambiente) };
            // Creates the FACTURADOR user and its rol 1 assignment only if they are missing, and
            // revokes the permission for rol 1. It also adds a DGII_AMBIENTE variable tagged
            // Adicionado_Por 'PRUEBA' so the cleanup can delete exactly that row.
            _db.EjecutarSQL(@"
                IF NOT EXISTS (SELECT 1 FROM TACCESOS_USUARIOS WHERE Nombre_Usuario = 'FACTURADOR')
                BEGIN
                    INSERT INTO TACCESOS_USUARIOS (Nombre_Usuario, Empresa_Id, Oficina_Id, Esactivo) VALUES ('FACTURADOR', 1, 1, 1);
                    INSERT INTO TACCESOS_USUARIOS_X_ROLES (Rol_Id, Nombre_Usuario, Empresa_Id, Esactivo) VALUES (1, 'FACTURADOR', 1, 1);
                END
                UPDATE TACCESOS_ECF_X_ROLES SET Permitido = 0 WHERE Rol_Id = 1 AND Permiso_Codigo = 'ECF_SETS_PRUEBAS_GESTIONAR';
                INSERT INTO TSISTEMA_VARIABLES (Variable, Valor, Modulo, Essistema, Empresa_Id, Adicionado_Por) VALUES ('DGII_AMBIENTE', @Ambiente, 'SISTEMA', 1, 1, 'PRUEBA');", parametros);
            // Cached variables are dropped so the new environment value and permission are read
            // when the form opens.
            InvalidarVariables();
            try
            {
                using var centro = AbrirSetPruebas(usuario, libro, out var form);
                // All three batch send buttons must be disabled.
                Assert.False(Campo<VelreFenButton>(form, "btnEnviarSecuencia").Enabled || Campo<VelreFenButton>(form, "btnEnviarSiguiente").Enabled || Campo<VelreFenButton>(form, "btnEnviarSeleccionado").Enabled);

                var grilla = Campo<DataGridView>(form, "dtgComprobantes");
                typeof(DataGridView).GetMethod("OnCellContentClick", BindingFlags.Instance | BindingFlags.NonPublic)!
                    .Invoke(grilla, new object[] { new DataGridViewCellEventArgs(grilla.Columns["colBtnEnviar"].Index, 0) });
                // About one second of pumping (50 × 20 ms) gives a send, if one started, time to
                // change the row.
                for (int i = 0; i < 50; i++) { Application.DoEvents(); Thread.Sleep(20); }
                // The row staying "Pendiente" with no TrackId shows that nothing was transmitted.
                Assert.Equal(("Pendiente", null), ((string)grilla.Rows[0].Cells["colEstado"].Value, (string?)grilla.Rows[0].Cells["colTrackId"].Value));
            }
            finally
            {
                // Restores the permission and deletes only the variable tagged 'PRUEBA'. The
                // caches are invalidated again so later tests read the original values.
                _db.EjecutarSQL(@"
                    UPDATE TACCESOS_ECF_X_ROLES SET Permitido = 1 WHERE Rol_Id = 1 AND Permiso_Codigo = 'ECF_SETS_PRUEBAS_GESTIONAR';
                    DELETE FROM TSISTEMA_VARIABLES WHERE Variable = 'DGII_AMBIENTE' AND Adicionado_Por = 'PRUEBA';", new List<Parametro>());
                InvalidarVariables();
            }
        }

        /// <summary>Las variables del sistema se leen de nuevo (cachés de DataDB y ErpInfoSistema).</summary>
        private static void InvalidarVariables()
        {
            // Both caches hold system variables, so both must be cleared for a change in the table
            // to be seen.
            DataDB.InvalidarVariablesCache();
            ErpInfoSistema.InvalidarCache();
        }
    }
}
