/*
 * Renders a local RDLC report in a ReportViewer. OnLoad calls CargarReporte, which loads the
 * definition from pathReporte when the file exists. It then binds DTData to the report's first
 * data source and sets whichever known parameters the report declares. Any exception is shown in a
 * message dialog and the form stays open.
 */
using DralaZo.Temas;
using Microsoft.Reporting.WinForms;
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Windows.Forms;

namespace DralaZo.Forms
{
    /// <summary>
    /// Vista previa de un reporte RDLC (pathReporte) sobre DTData, con el título y el monto en
    /// letras como parámetros; desde el visor se imprime o se guarda. Sin .rdlc muestra DTData
    /// como listado con el título.
    /// </summary>
    public class ERPFormPreviewRDLC : Form
    {
        private readonly ReportViewer reportViewer1 = new ReportViewer { Dock = DockStyle.Fill, Name = "reportViewer1" };

        /// <summary>
        /// A null table is bound as an empty DataTable.
        /// </summary>
        public DataTable DTData { get; set; }
        public string titulo { get; set; } = "";
        public string pathReporte { get; set; } = "";
        public string montoLetras { get; set; } = "";

        public ERPFormPreviewRDLC()
        {
            Text = "Vista Previa";
            Size = new Size(900, 700);
            StartPosition = FormStartPosition.CenterParent;
            BackColor = ThemeManager.Background;
            Controls.Add(reportViewer1);
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            try
            {
                CargarReporte();
            }
            catch (Exception ex)
            {
                ERPDialogoMensaje.MostrarError("No se pudo mostrar el reporte: " + ex.Message, "¡Error Inesperado!", "ERPFormPreviewRDLC", 0, null, this);
            }
        }

        /// <summary>Pasa la definición, los datos y los parámetros al visor y lo dibuja.</summary>
        private void CargarReporte()
        {
            Text = string.IsNullOrWhiteSpace(titulo) ? "Vista Previa" : titulo;
            LocalReport reporte = reportViewer1.LocalReport;
            reportViewer1.ProcessingMode = ProcessingMode.Local;
            // A blank or missing path leaves ReportPath unset, so only the display name is given.
            if (!string.IsNullOrWhiteSpace(pathReporte) && File.Exists(pathReporte))
            {
                reporte.ReportPath = pathReporte;
            }
            else
            {
                reporte.DisplayName = titulo;
            }

            reporte.DataSources.Clear();
            // Uses the first dataset name the report declares, or "DataSet1" when it declares
            // none.
            string origen = reporte.GetDataSourceNames().FirstOrDefault() ?? "DataSet1";
            reporte.DataSources.Add(new ReportDataSource(origen, DTData ?? new DataTable()));

            // Keys match case-insensitively, so a report parameter named "titulo" still gets the
            // title.
            var valores = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase)
            {
                ["Titulo"] = titulo ?? "",
                ["TituloReporte"] = titulo ?? "",
                ["MontoLetras"] = montoLetras ?? "",
                ["NombreEmpresa"] = ErpInfoSistema.NOMBRE_EMPRESA ?? "",
                ["NombreUsuario"] = ErpInfoSistema.NOMBRE_USUARIO ?? ""
            };
            var declarados = reporte.GetParameters().Select(p => p.Name).ToList();
            // If the report declares parameters, only declared names with a known value are sent.
            // A report declaring Titulo and Fecha gets Titulo only. If it declares none, Titulo
            // and MontoLetras are sent.
            var parametros = declarados.Count == 0
                ? valores.Where(v => v.Key == "Titulo" || v.Key == "MontoLetras").Select(v => new ReportParameter(v.Key, v.Value))
                : declarados.Where(valores.ContainsKey).Select(n => new ReportParameter(n, valores[n]));
            reporte.SetParameters(parametros.ToList());
            // Rendering runs after the data and parameters are set, so the first view already uses
            // them.
            reportViewer1.RefreshReport();
        }
    }
}
