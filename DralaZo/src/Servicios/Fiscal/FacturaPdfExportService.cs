/*
 * Builds the printed form of an ERP sale, purchase or return. Definicion maps the module name to a
 * table or view, an id column, an RDLC report and a title. Preparar then resolves the report path
 * and reads the document's rows for the company. The rows go either to a modal ERPFormPreviewRDLC
 * or into a LocalReport rendered as PDF bytes. Both public methods run synchronously and return
 * tasks that are already finished.
 */
using DralaZo.Forms;
using DralaZo.Utilidades;
using IxteTro.DGII.Certificacion;
using Microsoft.Reporting.WinForms;
using System;
using System.Collections.Generic;
using System.Data;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using VelreFenDAL;

namespace DralaZo.Servicios.Fiscal
{
    /// <summary>
    /// Representación impresa de un documento del ERP (venta, compra o devolución) con su reporte
    /// RDLC: vista previa en pantalla o PDF.
    /// </summary>
    public class FacturaPdfExportService : IFacturaPdfExporter
    {
        private readonly DataDB _db;
        private readonly ERPUtils _util = new ERPUtils();

        public FacturaPdfExportService(DataDB db)
        {
            // A null db falls back to DataDB.GetInstance.
            _db = db ?? DataDB.GetInstance("");
        }

        /// <summary>Tabla o vista, su columna id, reporte y título de cada módulo (VENTAS, COMPRAS, DEVOLUCION).</summary>
        private static (string Vista, string CampoId, string Reporte, string Titulo) Definicion(string modulo)
        {
            // Matching is by prefix after trimming and uppercasing: " compras" maps to TCXP and
            // "NOTA_CREDITO" to returns. Null, empty or any other value maps to sales.
            string m = (modulo ?? "").Trim().ToUpperInvariant();
            if (m.StartsWith("COMPRA")) return ("TCXP", "CXP_Id", "RptCompraFacturaE", "COMPROBANTE DE COMPRAS ELECTRÓNICO");
            if (m.StartsWith("DEVOLUCION") || m.StartsWith("NOTA")) return ("TVENTAS_DEVOLUCIONES", "Identificador_Id", "rptDevolucionE", "NOTA DE CRÉDITO ELECTRÓNICA");
            return ("VVENTAS", "Identificador_Id", "rptFacturaE", "FACTURA ELECTRÓNICA");
        }

        /// <summary>Filas del documento en la tabla o vista de su módulo.</summary>
        private DataTable LeerDocumento(string vista, string campoId, int empresaId, long documentoId)
        {
            // Table and column names come only from Definicion's fixed values. The id and company
            // are passed as parameters, and the company filter excludes another company's document
            // with the same id.
            return _db.GetSQL("SELECT * FROM " + vista + " WHERE " + campoId + " = @id AND Empresa_Id = @empresaId",
                new List<Parametro> { new Parametro("@id", documentoId), new Parametro("@empresaId", empresaId) });
        }

        private (string Path, DataTable Datos, string Titulo) Preparar(int empresaId, string modulo, long documentoId)
        {
            var def = Definicion(modulo);
            string path = _util.GetPathReportRDLC(def.Reporte);
            // The report is checked before the query, so a missing file fails without touching the
            // database; both checks throw InvalidOperationException.
            if (string.IsNullOrWhiteSpace(path)) throw new InvalidOperationException("No se encontró el reporte " + def.Reporte + ".rdlc.");
            DataTable datos = LeerDocumento(def.Vista, def.CampoId, empresaId, documentoId);
            if (datos.Rows.Count == 0) throw new InvalidOperationException("No se encontró el documento " + documentoId + " en " + def.Vista + ".");
            return (path, datos, def.Titulo);
        }

        /// <summary>Muestra la vista previa del documento sobre owner.</summary>
        public Task AbrirVistaPreviaDocumentoErpAsync(Form owner, int empresaId, int oficinaId, string usuario, string modulo, long documentoId)
        {
            var (path, datos, titulo) = Preparar(empresaId, modulo, documentoId);
            using (var frm = new ERPFormPreviewRDLC { pathReporte = path, DTData = datos, titulo = titulo })
            {
                // Modal over owner when one is given, otherwise unowned; the form is disposed when
                // the preview closes.
                if (owner != null) frm.ShowDialog(owner);
                else frm.ShowDialog();
            }
            return Task.CompletedTask;
        }

        /// <summary>El documento en PDF, dibujado con su reporte.</summary>
        public Task<byte[]> ExportarDocumentoAPdfAsync(int empresaId, int oficinaId, string moduloErp, long documentoErpId, string usuario, bool esCertificacion = true, CancellationToken ct = default)
        {
            // Cancellation is checked only here; the query and rendering that follow do not
            // observe the token.
            ct.ThrowIfCancellationRequested();
            var (path, datos, titulo) = Preparar(empresaId, moduloErp, documentoErpId);
            var reporte = new LocalReport { ReportPath = path };
            // The rows bind to the report's first declared data source, or to "DataSet1" if it
            // declares none.
            reporte.DataSources.Add(new ReportDataSource(reporte.GetDataSourceNames().Count > 0 ? reporte.GetDataSourceNames()[0] : "DataSet1", datos));
            // With esCertificacion, which defaults to true, the title gets " (CERTIFICACIÓN)"
            // appended, e.g. "FACTURA ELECTRÓNICA (CERTIFICACIÓN)".
            reporte.SetParameters(new[] { new ReportParameter("Titulo", esCertificacion ? titulo + " (CERTIFICACIÓN)" : titulo) });
            return Task.FromResult(reporte.Render("PDF"));
        }
    }
}
