/*
 * Lists petty-cash count records from the VCAJA_CHICA_ARQUEOS view, filtered by box, date range,
 * sign of the difference and free text, with summary totals and a printable record for the
 * selected row. The constructor configures the inherited index template, and Load fills the filter
 * controls while esCargando is set, so their change handlers do not query. Every filter change,
 * and the clear button, then calls GetData(1). GetData rebuilds the objDB filter list from
 * scratch, queries the view, binds the grid and finally runs CalcularTotales on the same MyData.
 */
using System;
using System.Data;
using System.Windows.Forms;
using DralaZo.Forms;
using DralaZo.Temas;
using DralaZo.Utilidades;
using IxteTro;

namespace BelbeLio
{
    public partial class FormCajaChicaArqueoConsultas : FormPlantillaIndex
    {
        private CajaChicaBLL bll;
        /// <summary>
        /// True while filter controls are being changed in code; the change handlers check it so
        /// that a batch of changes ends in one GetData call instead of one per control.
        /// </summary>
        private bool esCargando;

        public FormCajaChicaArqueoConsultas()
        {
            InitializeComponent();

            // Set after InitializeComponent, so these values are the ones in effect even though
            // the designer assigns the same ones.
            TablaOVista = "VCAJA_CHICA_ARQUEOS";
            NombreCampoID = "Arqueo_Id";
            FormularioRegistro = "BelbeLio.FormCajaChicaArqueoR";

            EsAgregar = true;
            EsModificar = false;
            EsAnular = false;
            EsImprimir = true;

            EsExcel = true;
            EsTXT = true;
            EsFilasAMostrar = true;

            ClausulaOrderBY = "Arqueo_Id DESC";

            // The designer already assigns dataGridView1 here, so this only takes effect if that
            // assignment is missing.
            if (DataGridConsulta == null && dataGridView1 != null)
            {
                DataGridConsulta = dataGridView1;
            }

            bll = new CajaChicaBLL();
        }

        private void FormCajaChicaArqueoConsultas_Load(object sender, EventArgs e)
        {
            try
            {
                // Raised before touching the pickers and combos, because their ValueChanged and
                // SelectedIndexChanged events are wired to Filtros_Changed.
                esCargando = true;

                // Default range is the last 30 days: for a day D, from D minus 30 at 00:00 through
                // D.
                dtpFiltroDesde.Value = DateTime.Now.Date.AddDays(-30);
                dtpFiltroHasta.Value = DateTime.Now.Date;

                DataTable cajas = bll.GetCajasChicas(EmpresaId, 0);
                // The leading row uses Id 0 for "all"; GetData adds a box filter only when the
                // value is above 0, so this row leaves the box unfiltered.
                DataTable dtFiltro = new DataTable();
                dtFiltro.Columns.Add("Caja_Chica_Id", typeof(int));
                dtFiltro.Columns.Add("Nombre", typeof(string));
                dtFiltro.Rows.Add(0, "(TODAS LAS CAJAS CHICAS)");

                // If no table comes back, the combo still holds the "all" row and index 0 stays
                // valid.
                if (cajas != null)
                {
                    foreach (DataRow r in cajas.Rows)
                    {
                        dtFiltro.Rows.Add(Convert.ToInt32(r["Caja_Chica_Id"]), r["Nombre"].ToString());
                    }
                }

                cboFiltroCaja.DataSource = dtFiltro;
                cboFiltroCaja.DisplayMember = "Nombre";
                cboFiltroCaja.ValueMember = "Caja_Chica_Id";
                cboFiltroCaja.SelectedIndex = 0;

                cboFiltroResultado.SelectedIndex = 0;

                // Cleared before GetData so the single initial query runs; the catch clears it
                // too, so later filter changes still query after a failed load.
                esCargando = false;
                GetData(1);
            }
            catch (Exception ex)
            {
                esCargando = false;
                objUtil.MostrarMensajeError("Error al inicializar filtros de arqueo: " + ex.Message, "¡Error Inesperado!", "¡Error!", "FormCajaChicaArqueoConsultas_Load", 74);
            }
        }

        private void chkFiltroFecha_CheckedChanged(object sender, EventArgs e)
        {
            // GetData also tests Checked, so the picker values are ignored while the box is
            // unchecked.
            dtpFiltroDesde.Enabled = chkFiltroFecha.Checked;
            dtpFiltroHasta.Enabled = chkFiltroFecha.Checked;

            if (!esCargando)
            {
                GetData(1);
            }
        }

        private void Filtros_Changed(object sender, EventArgs e)
        {
            if (!esCargando)
            {
                GetData(1);
            }
        }

        private void btnLimpiarFiltros_Click(object sender, EventArgs e)
        {
            // Each reset below raises a change event; the guard collapses them into the one
            // GetData call in finally, which runs even if a reset throws.
            esCargando = true;
            try
            {
                // Setting SelectedIndex to 0 on an empty combo throws, so the index is set only
                // when items exist.
                if (cboFiltroCaja.Items.Count > 0)
                {
                    cboFiltroCaja.SelectedIndex = 0;
                }
                chkFiltroFecha.Checked = true;
                dtpFiltroDesde.Value = DateTime.Now.Date.AddDays(-30);
                dtpFiltroHasta.Value = DateTime.Now.Date;
                cboFiltroResultado.SelectedIndex = 0;
                txtABuscar.Text = string.Empty;
            }
            finally
            {
                esCargando = false;
                GetData(1);
            }
        }

        public override void GetData(int pagina = 1)
        {
            try
            {
                CursorsWaitCursor();
                // Filters are cleared first so conditions from earlier calls do not pile up.
                objDB.LimpiarFiltros();
                objDB.AddFiltroEmpresa();
                objDB.AddFiltroPersonalizado("(EsNulo = 0 OR EsNulo IS NULL)");

                // TryParse plus the > 0 test means the "all" row (0) or a non-numeric value adds
                // no box condition.
                if (cboFiltroCaja != null && cboFiltroCaja.SelectedValue != null && int.TryParse(cboFiltroCaja.SelectedValue.ToString(), out int cajaId) && cajaId > 0)
                {
                    objDB.AddFiltroIgualA("Caja_Chica_Id", cajaId.ToString());
                }

                if (chkFiltroFecha != null && chkFiltroFecha.Checked && dtpFiltroDesde != null && dtpFiltroHasta != null)
                {
                    DateTime desde = dtpFiltroDesde.Value.Date;
                    // Upper bound is the last tick of the chosen day: D+1 at 00:00 minus one tick,
                    // written as 23:59:59, so the whole "Hasta" day is included.
                    DateTime hasta = dtpFiltroHasta.Value.Date.AddDays(1).AddTicks(-1);
                    objDB.AddFiltroPersonalizado($"Fecha >= '{desde:yyyyMMdd HH:mm:ss}' AND Fecha <= '{hasta:yyyyMMdd HH:mm:ss}'");
                }

                if (cboFiltroResultado != null && cboFiltroResultado.SelectedIndex > 0)
                {
                    string resulSel = cboFiltroResultado.SelectedItem?.ToString()?.ToUpper() ?? "";
                    if (resulSel.Contains("CUADRADO"))
                    {
                        objDB.AddFiltroPersonalizado("ISNULL(Diferencia, 0) = 0");
                    }
                    else if (resulSel.Contains("FALTANTE"))
                    {
                        objDB.AddFiltroPersonalizado("ISNULL(Diferencia, 0) < 0");
                    }
                    else if (resulSel.Contains("SOBRANTE"))
                    {
                        objDB.AddFiltroPersonalizado("ISNULL(Diferencia, 0) > 0");
                    }
                }

                string textoBuscar = txtABuscar?.Text?.Trim() ?? "";
                if (!string.IsNullOrWhiteSpace(textoBuscar))
                {
                    // Single quotes are doubled so the text can sit inside the SQL literal; the Id
                    // is cast to text, so searching "12" also matches 112.
                    string s = textoBuscar.Replace("'", "''");
                    objDB.AddFiltroPersonalizado($"(CAST(ISNULL(Arqueo_Id, 0) AS VARCHAR(50)) LIKE '%{s}%' OR ISNULL(Caja_Chica_Nombre, '') LIKE '%{s}%' OR ISNULL(Auditor_Nombre, '') LIKE '%{s}%' OR ISNULL(Observaciones, '') LIKE '%{s}%')");
                }

                if (ClausulaOrderBY != null && ClausulaOrderBY.Trim() != "")
                {
                    objDB.AddFiltroOrderBY(ClausulaOrderBY);
                }

                MyData = objDB.GetAll("VCAJA_CHICA_ARQUEOS", Limite, objDB.Filtros);

                if (DataGridConsulta != null)
                {
                    // Turned off so that only the designer columns, bound by DataPropertyName, are
                    // shown.
                    DataGridConsulta.AutoGenerateColumns = false;
                    DataGridConsulta.DataSource = MyData.DefaultView;
                }

                MostrarCantidadFilas(0);
                // Runs after MostrarCantidadFilas, so the totals line is the last text written to
                // lblCantidadRegistro.
                CalcularTotales();
            }
            catch (Exception ex)
            {
                objUtil.MostrarMensajeError("Error al consultar histórico de arqueos: " + ex.Message, "¡Error Inesperado!", "¡Error!", "GetData", 178);
            }
            finally
            {
                CursorsDefault();
            }
        }

        /// <summary>
        /// Tallies over MyData: a zero difference counts as balanced, a negative adds its absolute
        /// value to shortages, a positive adds to surpluses. Example: -50, 0, 20, -10 gives 1
        /// balanced, 60.00 short, 20.00 over. A missing column or a null value counts as 0, so that
        /// row is balanced. Any error is swallowed and the label keeps its previous text.
        /// </summary>
        private void CalcularTotales()
        {
            if (lblCantidadRegistro == null || MyData == null)
            {
                return;
            }

            try
            {
                int cuadrados = 0;
                decimal totalFaltantes = 0m;
                decimal totalSobrantes = 0m;

                foreach (DataRow r in MyData.Rows)
                {
                    // Deleted rows are skipped because reading their fields throws.
                    if (r.RowState == DataRowState.Deleted) continue;

                    decimal dif = r.Table.Columns.Contains("Diferencia") && !r.IsNull("Diferencia") ? Convert.ToDecimal(r["Diferencia"]) : 0m;
                    if (dif == 0)
                    {
                        cuadrados++;
                    }
                    else if (dif < 0)
                    {
                        totalFaltantes += Math.Abs(dif);
                    }
                    else
                    {
                        totalSobrantes += dif;
                    }
                }

                lblCantidadRegistro.Text = $"Arqueos: {MyData.Rows.Count}   |   Cuadrados: {cuadrados}   |   Faltantes Acumulados: RD$ {totalFaltantes:N2}   |   Sobrantes Acumulados: RD$ {totalSobrantes:N2}";
            }
            catch
            {
            }
        }

        /// <summary>
        /// The Id comes from filaSelecionada when set, trying Arqueo_Id and then Unico; otherwise
        /// it is read from the grid's current row in the same order. With no Id, an information
        /// message is shown instead of the report.
        /// </summary>
        public override void Imprimir()
        {
            try
            {
                string id = "";
                if (filaSelecionada != null)
                {
                    id = objUtil.GetAsString("Arqueo_Id", filaSelecionada, "");
                    if (string.IsNullOrWhiteSpace(id))
                        id = objUtil.GetAsString("Unico", filaSelecionada, "");
                }
                else if (DataGridConsulta != null && DataGridConsulta.CurrentRow != null && DataGridConsulta.CurrentRow.Index >= 0)
                {
                    if (DataGridConsulta.Columns.Contains("Arqueo_Id") && DataGridConsulta.CurrentRow.Cells["Arqueo_Id"].Value != null)
                    {
                        id = DataGridConsulta.CurrentRow.Cells["Arqueo_Id"].Value.ToString();
                    }
                    else if (DataGridConsulta.Columns.Contains("Unico") && DataGridConsulta.CurrentRow.Cells["Unico"].Value != null)
                    {
                        id = DataGridConsulta.CurrentRow.Cells["Unico"].Value.ToString();
                    }
                }

                if (!string.IsNullOrWhiteSpace(id))
                {
                    ImprimirPreviewRDLC("RptCajaChicaArqueo", "VCAJA_CHICA_ARQUEOS", id, "Arqueo_Id", "ACTA DE ARQUEO DE CAJA CHICA");
                }
                else
                {
                    objUtil.MostrarMensajeInformacion("Seleccione un registro de arqueo para imprimir su acta correspondiente.", "", "Información del sistema");
                }
            }
            catch (Exception ex)
            {
                objUtil.MostrarMensajeError("Error al imprimir acta de arqueo: " + ex.Message, "¡Error Inesperado!", "¡Error!", "Imprimir", 245);
            }
        }

        protected override void ApplyThemeStyles()
        {
            // Base styling runs first, so the grid theme and surface color set here take
            // precedence over it.
            base.ApplyThemeStyles();
            if (DataGridConsulta != null)
            {
                DataGridConsulta.ApplyStandardTheme();
                DataGridConsulta.BackgroundColor = ThemeManager.Surface;
            }
        }
    }
}
