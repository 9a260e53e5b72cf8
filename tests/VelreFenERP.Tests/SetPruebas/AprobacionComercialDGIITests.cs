/*
 * Builds a three-row approval workbook and loads it into the commercial approval control of the
 * test-set form. The rows are sent as one batch, and each row's final state and message are
 * checked in the grid and in the exported CSV. Controls are reached by their private field names
 * through Campo, and the save dialog is answered by Dialogos.
 */
using System.IO;
using System.Windows.Forms;
using DralaZo.Controles;
using DralaZo.Utilidades;
using MireRio.AdministracionEmpresas;
using VelreFenERP.Tests.ECF;
using VelreFenERP.Tests.Infra;
using Xunit;
using static VelreFenERP.Tests.Infra.Ventanas;
using static VelreFenERP.Tests.SetPruebas.SetPruebasDGIITests;

namespace VelreFenERP.Tests.SetPruebas
{
    /// <summary>
    /// El set de aprobación comercial (ACECF) se carga en UCAprobacionComercialDGII (pestaña
    /// 2 del Set de Pruebas, en el Centro de Facturación Electrónica) y se envía en lote al bus
    /// fiscal de stubs/JCSOFTERPWeb, que registra la aprobación y el rechazo comercial y devuelve
    /// rechazado el envío al que le falta el motivo; cada respuesta se ve en la grilla y va al CSV.
    /// </summary>
    [Collection(DatabaseFixture.Coleccion)]
    public class AprobacionComercialDGIITests : IClassFixture<FacturacionElectronicaFixture>
    {
        [Fact]
        public void SetAprobacion_SeEnviaYSeExportaCadaRespuesta()
        {
            // A unique folder per run keeps the workbook and CSV apart from other tests. The
            // finally block deletes it.
            string carpeta = Path.Combine(Path.GetTempPath(), "velrefen-acecf-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(carpeta);
            string hoy = DateTime.Today.ToString("dd-MM-yyyy");
            // Row 1 is an approval (Estado 1) with a hyphenated RNC. Row 2 is a rejection (Estado
            // 2) with a reason. Row 3 is a rejection with an empty reason, which the service must
            // refuse.
            string libro = CrearLibro(Path.Combine(carpeta, "acecf.xlsx"), "ACEECF_Generadas",
                new[] { "RNCEmisor", "eNCF", "FechaEmision", "MontoTotal", "RNCComprador", "Estado", "DetalleMotivoRechazo" },
                new object[] { "101-00000-1", "E310000000101", hoy, 1180, "", 1, "" },
                new object[] { "101000001", "E310000000102", hoy, 500, "", 2, "MERCANCIA NO RECIBIDA" },
                new object[] { "101000001", "E310000000103", hoy, 300, "", 2, "" });
            try
            {
                using var centro = AbrirSetPruebas("ADMIN", null, out var form);
                // Index 1 is the second tab, the one that holds the approval control.
                Campo<TabControl>(form, "tabModuloSetPruebas").SelectedIndex = 1;
                var uc = Campo<UCAprobacionComercialDGII>(form, "ucAprobacionComercial");
                Campo<ERPUtils>(uc, "_objUtil").ModoSilencioso = true;
                Campo<VelreFenTextBox>(uc, "txtRutaArchivo").Text = libro;
                Campo<VelreFenButton>(uc, "btnCargarExcel").PerformClick();
                var grilla = Campo<DataGridView>(uc, "dtgAprobaciones");
                // One grid row per workbook data row; the header row is not loaded.
                Assert.Equal(3, grilla.Rows.Count);

                Campo<VelreFenButton>(uc, "btnEnviarLote").PerformClick();
                // Sending counts as finished only when the batch flag is false and no row is still
                // "Pendiente".
                Esperar(() => !Campo<bool>(uc, "_estaEnviandoLote") && grilla.Rows.Cast<DataGridViewRow>().All(r => (string)r.Cells["colEstadoEnvio"].Value != "Pendiente"));
                string Celda(int fila, string columna) => (string)grilla.Rows[fila].Cells[columna].Value;
                Assert.Equal(new[] { "Aceptado", "Aceptado", "Rechazado" }, new[] { Celda(0, "colEstadoEnvio"), Celda(1, "colEstadoEnvio"), Celda(2, "colEstadoEnvio") });
                // The first row's RNC was entered as 101-00000-1 and comes back as 101000001, so
                // hyphens are removed before sending.
                Assert.Contains("E310000000101 del emisor 101000001, Aceptado por el comprador 131000002", Celda(0, "colMensaje"));
                Assert.Contains("Rechazado por el comprador 131000002", Celda(1, "colMensaje"));
                // The third row had Estado 2 with an empty DetalleMotivoRechazo, so the service
                // answers Rechazado and gives this reason.
                Assert.Contains("requiere DetalleMotivoRechazo", Celda(2, "colMensaje"));

                string csv = Path.Combine(carpeta, "resultados.csv");
                using (new Dialogos { Archivo = csv }) Campo<VelreFenButton>(uc, "btnExportarResultados").PerformClick();
                var lineas = File.ReadAllLines(csv);
                // A header line plus one line per grid row.
                Assert.Equal(4, lineas.Length);
                // Line index 2 is the second data row. Its Estado is exported as code and text,
                // followed by the reason taken from the workbook.
                Assert.Contains("\"2 - Rechazado\",\"MERCANCIA NO RECIBIDA\"", lineas[2]);
                // For the refused row, the export carries the sending state and the service's
                // message instead.
                Assert.Contains("\"Rechazado\",\"Un rechazo comercial (Estado 2) requiere DetalleMotivoRechazo.\"", lineas[3]);
            }
            finally
            {
                // Runs even when an assertion fails, so no files are left behind.
                Directory.Delete(carpeta, true);
            }
        }
    }
}
