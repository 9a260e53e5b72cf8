/*
 * Shows a searchable list of movement rows from the VCAJA_CHICA_MOVIMIENTOS view and prints
 * reports built from the rows on screen. On load the filter controls are filled and a single
 * GetData runs; after that, each filter change calls GetData, which rebuilds the objDB filter list
 * from scratch, fetches up to Limite rows into MyData, binds the grid and recomputes the totals
 * line. MyData is the shared state: CalcularTotales, Imprimir and GenerarReporte all read whatever
 * the last successful GetData stored there. The esCargando flag lets code change several filters
 * at once and query only at the end. Printing opens a four-item menu, and each item calls
 * GenerarReporte with a different RDLC name on a copy of MyData.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.Drawing;
using DralaZo.Forms;
using DralaZo.Controles;
using DralaZo.Utilidades;
using DralaZo.Temas;
using IxteTro;

namespace BelbeLio
{
    /// <summary>
    /// The class is not partial, so objDB, objUtil, MyData, Limite, DataGridConsulta, EmpresaId,
    /// txtABuscar, lblCantidadRegistro, the toolbar and the panels used below are inherited from
    /// FormPlantillaIndex.
    /// </summary>
    public class FormCajaChicaConsultas : FormPlantillaIndex
    {
        /// <summary>
        /// Used only in the Load handler, to read the list of funds for cboFiltroCaja.
        /// </summary>
        private CajaChicaBLL bll;
        /// <summary>
        /// While true, Filtros_Changed and chkFiltroFecha_CheckedChanged skip GetData. Every place
        /// that sets it back to false then calls GetData once.
        /// </summary>
        private bool esCargando = false;
        /// <summary>
        /// Built in the constructor. Imprimir rebuilds it if it is null.
        /// </summary>
        private ContextMenuStrip mnuReportes;

        /// <summary>
        /// InitializeComponent must run first, because the property settings, the grid check and
        /// ApplyThemeStyles below all touch controls it creates. Values it also sets, such as
        /// TablaOVista and ClausulaOrderBY, are assigned again here, so these assignments are the
        /// ones that stand.
        /// </summary>
        public FormCajaChicaConsultas()
        {
            InitializeComponent();

            // Configuración dinámica del grid y motor CRUD
            this.TablaOVista = "VCAJA_CHICA_MOVIMIENTOS";
            this.NombreCampoID = "Movimiento_Id";
            this.FormularioRegistro = "BelbeLio.FormCajaChicaGastosR";
            
            this.EsAgregar = true;
            this.EsModificar = true;
            this.EsAnular = false;
            this.EsImprimir = true;
            this.EsExcel = true;
            this.EsTXT = true;
            this.EsFilasAMostrar = true;

            // GetData passes this to objDB after all filters whenever it is not blank, so rows
            // come with the highest Movimiento_Id first.
            this.ClausulaOrderBY = "Movimiento_Id DESC";

            // The base class reads DataGridConsulta; this sets it only when InitializeComponent
            // has not already done so.
            if (this.DataGridConsulta == null && dataGridView1 != null)
            {
                this.DataGridConsulta = dataGridView1;
            }

            // Must exist before the Load event, which is the first place it is read.
            bll = new CajaChicaBLL();
            InicializarMenuReportes();
            // Runs after InitializeComponent has assigned DataGridConsulta, so the grid receives
            // the theme here.
            ApplyThemeStyles();
        }

        /// <summary>
        /// Each handler captures only constant strings, so a report always uses whatever MyData
        /// holds when the item is clicked, not what it held when the menu was built.
        /// </summary>
        private void InicializarMenuReportes()
        {
            mnuReportes = new ContextMenuStrip();

            // Each item passes the RDLC name without extension and the printed title;
            // GenerarReporte resolves the file from that name.
            ToolStripMenuItem itemListado = new ToolStripMenuItem("📊 Listado General de Movimientos", null, (s, e) => {
                GenerarReporte("RptCajaChicaTransListado", "LISTADO DE MOVIMIENTOS DE CAJA CHICA");
            });

            ToolStripMenuItem itemGastosConcepto = new ToolStripMenuItem("📑 Gastos por Concepto", null, (s, e) => {
                GenerarReporte("RptCajaChicaGastosPorConcepto", "GASTOS DE CAJA CHICA POR CONCEPTO");
            });

            ToolStripMenuItem itemGastosProveedor = new ToolStripMenuItem("🏢 Gastos por Proveedor / Beneficiario", null, (s, e) => {
                GenerarReporte("RptCajaChicaGastosPorProveedor", "GASTOS DE CAJA CHICA POR PROVEEDOR");
            });

            ToolStripMenuItem itemLibroCaja = new ToolStripMenuItem("📖 Libro Auxiliar de Caja Chica", null, (s, e) => {
                GenerarReporte("RptCajaChicaLibroCaja", "LIBRO AUXILIAR DE CAJA CHICA");
            });

            // The menu shows the items in this order.
            mnuReportes.Items.AddRange(new ToolStripItem[] { itemListado, itemGastosConcepto, itemGastosProveedor, itemLibroCaja });
        }

        /// <summary>
        /// Base styling is applied first so the form and grid colors set here override it.
        /// </summary>
        protected override void ApplyThemeStyles()
        {
            base.ApplyThemeStyles();
            this.BackColor = ThemeManager.Background;
            if (this.DataGridConsulta != null)
            {
                // GetData repeats these two grid calls after every rebind.
                this.DataGridConsulta.ApplyStandardTheme();
                this.DataGridConsulta.BackgroundColor = ThemeManager.Surface;
            }
        }

        /// <summary>
        /// Runs once, after the constructor, when the form first loads.
        /// </summary>
        private void FormCajaChicaConsultas_Load(object sender, EventArgs e)
        {
            try
            {
                // Setting DataSource, SelectedIndex and the date values below fires
                // Filtros_Changed; the flag stops each of them from running a query, so only the
                // single GetData at the end runs.
                esCargando = true;

                // Configurar fechas predeterminadas
                dtpFiltroDesde.Value = DateTime.Now.Date.AddDays(-30);
                // Default range is the last 30 days: Desde is midnight 30 days ago and Hasta is
                // today; GetData extends Hasta to the end of its day.
                dtpFiltroHasta.Value = DateTime.Now.Date;

                // Poblar ComboBox de Cajas Chicas
                DataTable dtCajas = bll.GetCajasChicas(this.EmpresaId);
                // A new two-column table is built instead of binding dtCajas directly, so the
                // all-funds row can be placed ahead of the real funds.
                DataTable dtComboCajas = new DataTable();
                dtComboCajas.Columns.Add("Caja_Chica_Id", typeof(int));
                dtComboCajas.Columns.Add("Nombre", typeof(string));

                // The "all funds" row must be first with id 0; GetData treats any id not greater
                // than 0 as no filter.
                dtComboCajas.Rows.Add(0, "(TODAS LAS CAJAS CHICAS)");
                if (dtCajas != null)
                {
                    foreach (DataRow row in dtCajas.Rows)
                    {
                        // Convert.ToInt32 throws on a null or non-numeric Caja_Chica_Id. That
                        // jumps to the catch below, so the remaining filters are left unset and no
                        // query runs.
                        dtComboCajas.Rows.Add(Convert.ToInt32(row["Caja_Chica_Id"]), row["Nombre"].ToString());
                    }
                }
                cboFiltroCaja.DataSource = dtComboCajas;
                cboFiltroCaja.DisplayMember = "Nombre";
                cboFiltroCaja.ValueMember = "Caja_Chica_Id";
                // Index 0 is the id-0 row added above.
                cboFiltroCaja.SelectedIndex = 0;

                // Otros filtros
                cboFiltroTipo.SelectedIndex = 0;
                cboFiltroEstatus.SelectedIndex = 0;

                esCargando = false;
                // Called after the flag is cleared, otherwise nothing would run the query.
                GetData(1);
            }
            catch (Exception ex)
            {
                // Reset here too, or every later filter change would be ignored after a failed
                // load.
                esCargando = false;
                objUtil.MostrarMensajeError("Error al inicializar filtros: " + ex.Message, "¡Error Inesperado!", "¡Error!", "FormCajaChicaConsultas_Load");
            }
        }

        /// <summary>
        /// GetData reads the pickers only while the box is checked, so unchecking it removes the
        /// date range from the query altogether.
        /// </summary>
        private void chkFiltroFecha_CheckedChanged(object sender, EventArgs e)
        {
            dtpFiltroDesde.Enabled = chkFiltroFecha.Checked;
            dtpFiltroHasta.Enabled = chkFiltroFecha.Checked;
            // The pickers are enabled or disabled even while esCargando is set; only the query is
            // skipped.
            if (!esCargando) GetData(1);
        }

        /// <summary>
        /// The designer attaches this to SelectedIndexChanged of the three filter combos and to
        /// ValueChanged of both date pickers. txtABuscar has no handler here, so typed text takes
        /// effect on the next GetData run.
        /// </summary>
        private void Filtros_Changed(object sender, EventArgs e)
        {
            if (!esCargando) GetData(1);
        }

        /// <summary>
        /// Restores the same defaults as the Load handler and also empties the search text. Setting
        /// Checked to true still runs chkFiltroFecha_CheckedChanged, which re-enables the pickers.
        /// </summary>
        private void btnLimpiarFiltros_Click(object sender, EventArgs e)
        {
            // Same guard as at load: each reset control would otherwise requery. The finally
            // clears the flag and reloads once even if a reset throws.
            esCargando = true;
            try
            {
                // Guards the case where the fund list never loaded, since SelectedIndex 0 on an
                // empty combo throws.
                if (cboFiltroCaja.Items.Count > 0) cboFiltroCaja.SelectedIndex = 0;
                chkFiltroFecha.Checked = true;
                dtpFiltroDesde.Value = DateTime.Now.Date.AddDays(-30);
                dtpFiltroHasta.Value = DateTime.Now.Date;
                cboFiltroTipo.SelectedIndex = 0;
                cboFiltroEstatus.SelectedIndex = 0;
                txtABuscar.Text = string.Empty;
            }
            finally
            {
                esCargando = false;
                GetData(1);
            }
        }

        /// <summary>
        /// Builds the filters in a fixed order: company, fund, date range, type, status, free text,
        /// then ORDER BY. It then fetches, binds and totals the result. Clauses that contain OR are
        /// wrapped in parentheses so each one stands alone next to the others.
        /// </summary>
        public override void GetData(int pagina = 1)
        {
            try
            {
                this.CursorsWaitCursor();
                // Filters pile up in objDB, so they must be cleared before each query or earlier
                // selections would remain.
                objDB.LimpiarFiltros();

                // Added on every query, whatever the other filters hold.
                objDB.AddFiltroEmpresa();

                // 1. Filtro de Caja Chica
                if (cboFiltroCaja != null && cboFiltroCaja.SelectedValue != null)
                {
                    // Id 0 is the "(TODAS LAS CAJAS CHICAS)" entry added at load, so it adds no
                    // fund filter.
                    if (int.TryParse(cboFiltroCaja.SelectedValue.ToString(), out int cajaId) && cajaId > 0)
                    {
                        // The parsed int is turned back into text, so only digits reach this
                        // filter.
                        objDB.AddFiltroIgualA("Caja_Chica_Id", cajaId.ToString());
                    }
                }

                // 2. Filtro de Fechas
                if (chkFiltroFecha != null && chkFiltroFecha.Checked && dtpFiltroDesde != null && dtpFiltroHasta != null)
                {
                    // .Date drops the picker's time, so the range starts at midnight of the Desde
                    // day.
                    DateTime desde = dtpFiltroDesde.Value.Date;
                    // Upper bound is the last tick of the chosen day, so movements stamped later
                    // that day still match. Example: Hasta 15/03 gives 15/03 23:59:59.9999999,
                    // which the yyyyMMdd HH:mm:ss text shows as 20240315 23:59:59.
                    DateTime hasta = dtpFiltroHasta.Value.Date.AddDays(1).AddTicks(-1);
                    // Dates go into the SQL text as yyyyMMdd, a literal form SQL Server reads the
                    // same under any language or date setting.
                    objDB.AddFiltroPersonalizado($"Fecha >= '{desde:yyyyMMdd HH:mm:ss}' AND Fecha <= '{hasta:yyyyMMdd HH:mm:ss}'");
                }

                // 3. Filtro de Tipo de Movimiento
                if (cboFiltroTipo != null && cboFiltroTipo.SelectedIndex > 0)
                {
                    // Uppercasing makes the word checks below ignore the item's case. A null item
                    // becomes an empty string and adds no filter.
                    string tipoSel = cboFiltroTipo.SelectedItem?.ToString()?.ToUpper() ?? "";
                    // Matching is by words in the item text, not by index; renaming the items in
                    // cboFiltroTipo without keeping EGRESO/GASTO or REPOSICION/INGRESO silently
                    // drops the type filter.
                    if (tipoSel.Contains("EGRESO") || tipoSel.Contains("GASTO"))
                        objDB.AddFiltroPersonalizado("Tipo_Movimiento = 'EGRESO'");
                    else if (tipoSel.Contains("REPOSICION") || tipoSel.Contains("INGRESO"))
                        objDB.AddFiltroPersonalizado("(Tipo_Movimiento = 'INGRESO' OR Tipo_Movimiento LIKE 'REP%' OR Tipo_Movimiento LIKE 'APER%')");
                }

                // 4. Filtro de Estatus
                if (cboFiltroEstatus != null && cboFiltroEstatus.SelectedIndex > 0)
                {
                    // Same pattern as the type filter. An item with none of the checked words adds
                    // no status filter.
                    string statusSel = cboFiltroEstatus.SelectedItem?.ToString()?.ToUpper() ?? "";
                    // VÁLIDO is checked with and without the accent. A null EsNulo counts as
                    // valid, so movements never flagged as annulled still appear. NULO is only
                    // reached after the valid words fail, since ANULADO contains it too.
                    if (statusSel.Contains("VÁLIDO") || statusSel.Contains("VALIDO") || statusSel.Contains("ACTIVO") || statusSel.Contains("APLICAD"))
                        objDB.AddFiltroPersonalizado("(EsNulo = 0 OR EsNulo IS NULL)");
                    else if (statusSel.Contains("ANULADO") || statusSel.Contains("NULO"))
                        objDB.AddFiltroPersonalizado("EsNulo = 1");
                }

                // 5. Filtro de Texto Libre (Búsqueda rápida)
                string textoBuscar = txtABuscar?.Text?.Trim() ?? "";
                // Text that is only spaces adds no filter, because it was trimmed above.
                if (!string.IsNullOrWhiteSpace(textoBuscar))
                {
                    // Doubling single quotes keeps the text inside the SQL string literal. % and _
                    // are not escaped, so they still work as LIKE wildcards.
                    string safeText = textoBuscar.Replace("'", "''");
                    // Movimiento_Id is cast to text, so searching 45 matches ids 45, 145 and 450,
                    // as well as any NCF, reference, supplier or concept text containing 45.
                    // ISNULL makes null columns compare as empty text (or 0) instead of null, so
                    // such rows are not thrown out by the null.
                    objDB.AddFiltroPersonalizado($"(" +
                        $"CAST(ISNULL(Movimiento_Id, 0) AS VARCHAR(50)) LIKE '%{safeText}%' OR " +
                        $"ISNULL(NCF, '') LIKE '%{safeText}%' OR " +
                        $"ISNULL(Factura_Referencia, '') LIKE '%{safeText}%' OR " +
                        $"ISNULL(Proveedor_Nombre, '') LIKE '%{safeText}%' OR " +
                        $"ISNULL(Concepto_Nombre, '') LIKE '%{safeText}%' OR " +
                        $"ISNULL(Concepto, '') LIKE '%{safeText}%')");
                }

                if (ClausulaOrderBY != null && ClausulaOrderBY.Trim() != "")
                {
                    objDB.AddFiltroOrderBY(ClausulaOrderBY);
                }

                // The view name is written here as a literal rather than read from TablaOVista, so
                // changing TablaOVista does not change this query.
                MyData = objDB.GetAll("VCAJA_CHICA_MOVIMIENTOS", Limite, objDB.Filtros);

                if (DataGridConsulta != null)
                {
                    // Only the designer columns are shown, bound by DataPropertyName; view columns
                    // without a matching grid column stay hidden.
                    DataGridConsulta.AutoGenerateColumns = false;
                    // The grid is bound to the DefaultView of the new table, which replaces the
                    // previous MyData.
                    DataGridConsulta.DataSource = MyData.DefaultView;
                    DataGridConsulta.ApplyStandardTheme();
                    DataGridConsulta.BackgroundColor = ThemeManager.Surface;
                }

                // Totals cover only the rows fetched, which are capped by Limite, not the whole
                // filtered history.
                MostrarCantidadFilas(0);
                // Runs after MostrarCantidadFilas and writes lblCantidadRegistro itself.
                CalcularTotales();
            }
            catch (Exception ex)
            {
                // If the fetch throws, MyData is not reassigned, so the grid, totals and reports
                // keep the previous result.
                objUtil.MostrarMensajeError("Error al consultar movimientos: " + ex.Message, "¡Error Inesperado!", "¡Error!", "GetData");
            }
            finally
            {
                // The cursor is restored on success and on error.
                this.CursorsDefault();
            }
        }

        /// <summary>
        /// Totals one pass over MyData. Example: an EGRESO with Total 590 and Itbis 90, plus a
        /// REPOSICION with Total 0 and Monto 5000, gives Gastos 590.00, Ingresos/Reposiciones
        /// 5000.00 and ITBIS 90.00.
        /// </summary>
        private void CalcularTotales()
        {
            // Runs after every query; with no label or data there is nothing to show.
            if (lblCantidadRegistro == null || MyData == null) return;

            // Any exception while summing, such as a non-numeric amount, is swallowed by the empty
            // catch, and the label keeps its previous text.
            try
            {
                // decimal keeps cent amounts exact through the sums.
                decimal totalGastos = 0;
                decimal totalReposiciones = 0;
                decimal totalItbis = 0;

                foreach (DataRow row in MyData.Rows)
                {
                    // Deleted rows throw when their values are read, so they are skipped.
                    if (row.RowState == DataRowState.Deleted) continue;

                    // Each column is checked so a view without Total, Monto or Itbis adds 0
                    // instead of throwing.
                    string trans = row.Table.Columns.Contains("Tipo_Movimiento") && !row.IsNull("Tipo_Movimiento") ? row["Tipo_Movimiento"].ToString().Trim().ToUpper() : "";
                    // Convert.ToDecimal throws on text that is not a number, which ends the whole
                    // loop through the empty catch.
                    decimal total = row.Table.Columns.Contains("Total") && !row.IsNull("Total") ? Convert.ToDecimal(row["Total"]) : 0m;
                    decimal monto = row.Table.Columns.Contains("Monto") && !row.IsNull("Monto") ? Convert.ToDecimal(row["Monto"]) : 0m;
                    decimal itb = row.Table.Columns.Contains("Itbis") && !row.IsNull("Itbis") ? Convert.ToDecimal(row["Itbis"]) : 0m;

                    // A positive Total wins; a zero, negative or null Total falls back to Monto.
                    // Example: Total 0 and Monto 500 count as 500, Total 590 and Monto 500 count
                    // as 590.
                    decimal montoFinal = total > 0 ? total : monto;

                    // Matching must stay the same as in GenerarReporte, or the on-screen totals
                    // and the report's Debito/Credito split will disagree. Any type that is not
                    // INGRESO and does not start with REP or APER, including an empty type, is
                    // counted as a expense.
                    if (trans == "INGRESO" || trans.StartsWith("REP") || trans.StartsWith("APER"))
                    {
                        totalReposiciones += montoFinal;
                    }
                    else
                    {
                        totalGastos += montoFinal; // Los EGRESO son gastos
                    }
                    // ITBIS is summed for every row, whichever side its amount went to.
                    totalItbis += itb;
                }

                // Registros counts every row, including any skipped as deleted above.
                lblCantidadRegistro.Text = $"Registros: {MyData.Rows.Count}   |   Gastos: RD$ {totalGastos:N2}   |   Ingresos/Reposiciones: RD$ {totalReposiciones:N2}   |   ITBIS: RD$ {totalItbis:N2}";
            }
            catch { }
        }

        /// <summary>
        /// Instead of printing directly, this opens the report menu; the chosen item does the work.
        /// </summary>
        public override void Imprimir()
        {
            try
            {
                // The menu is only offered when the current query returned rows; GenerarReporte
                // checks again because the grid can be requeried while the menu is open.
                if (MyData == null || MyData.Rows.Count == 0)
                {
                    objUtil.MostrarMensajeAdvertencia("No se encontraron movimientos para generar el reporte con los filtros actuales.", "¡Advertencia!", "Información del sistema");
                    return;
                }

                // Rebuilt only if it is missing; the constructor normally creates it.
                if (mnuReportes == null) InicializarMenuReportes();

                // tsbImprimir.Bounds is relative to toolStrip1, which is why toolStrip1 is the
                // control passed to Show.
                if (tsbImprimir != null && toolStrip1 != null)
                {
                    // Drops the menu just below the Print button; without the toolbar it opens at
                    // the mouse.
                    mnuReportes.Show(toolStrip1, tsbImprimir.Bounds.Left, tsbImprimir.Bounds.Bottom);
                }
                else
                {
                    mnuReportes.Show(Cursor.Position);
                }
            }
            catch (Exception ex)
            {
                objUtil.MostrarMensajeError("Error al mostrar opciones de reporte: " + ex.Message, "¡Error Inesperado!", "¡Error!", "Imprimir");
            }
        }

        /// <summary>
        /// Checks that there is data and a report file, copies MyData, adds the columns the RDLC
        /// files expect, fills them row by row and opens a modal preview. Any exception is shown as
        /// an error and no preview opens.
        /// </summary>
        private void GenerarReporte(string nombreReporte, string tituloReporte)
        {
            try
            {
                if (MyData == null || MyData.Rows.Count == 0)
                {
                    objUtil.MostrarMensajeAdvertencia("No se encontraron movimientos para generar el reporte con los filtros actuales.", "¡Advertencia!", "Información del sistema");
                    return;
                }

                // The wait cursor stays on this form until the modal preview closes, because the
                // reset is in finally.
                this.CursorsWaitCursor();

                // Takes the report name without extension; a blank result is treated as a missing
                // file.
                string pathReporte = objUtil.GetPathReportRDLC(nombreReporte);
                if (string.IsNullOrWhiteSpace(pathReporte))
                {
                    objUtil.MostrarMensajeError("No se encontró el archivo del reporte '" + nombreReporte + ".rdlc'.", "¡Error Inesperado!", "¡Error!", "GenerarReporte");
                    return;
                }

                // Work on a copy so the columns added for the report never reach the grid's table.
                DataTable dtParaReporte = MyData.Copy();

                // Asegurar que el DataTable del reporte tenga las columnas esperadas por los RDLC comunes de Caja Chica
                if (!dtParaReporte.Columns.Contains("Trans_Id")) dtParaReporte.Columns.Add("Trans_Id", typeof(int));
                // Each column is added only when the view lacks it, so a column the view already
                // provides keeps its values, and the fill loop below reads those values as
                // existing data.
                if (!dtParaReporte.Columns.Contains("ANombre")) dtParaReporte.Columns.Add("ANombre", typeof(string));
                if (!dtParaReporte.Columns.Contains("CedulaRNC")) dtParaReporte.Columns.Add("CedulaRNC", typeof(string));
                if (!dtParaReporte.Columns.Contains("Numero_NCF")) dtParaReporte.Columns.Add("Numero_NCF", typeof(string));
                if (!dtParaReporte.Columns.Contains("Factura_No")) dtParaReporte.Columns.Add("Factura_No", typeof(string));
                // Debito and Credito are overwritten for every row below, even if the view
                // supplied them.
                if (!dtParaReporte.Columns.Contains("Debito")) dtParaReporte.Columns.Add("Debito", typeof(decimal));
                if (!dtParaReporte.Columns.Contains("Credito")) dtParaReporte.Columns.Add("Credito", typeof(decimal));
                if (!dtParaReporte.Columns.Contains("Sub_Total")) dtParaReporte.Columns.Add("Sub_Total", typeof(decimal));
                if (!dtParaReporte.Columns.Contains("Comentario")) dtParaReporte.Columns.Add("Comentario", typeof(string));
                if (!dtParaReporte.Columns.Contains("Adicionado_Por")) dtParaReporte.Columns.Add("Adicionado_Por", typeof(string));

                // Copied rows are edited in place; MyData and the grid never see these changes.
                foreach (DataRow row in dtParaReporte.Rows)
                {
                    if (row.RowState == DataRowState.Deleted) continue;

                    // Movimiento_Id is preferred, with Unico as the fallback, for Trans_Id.
                    if (dtParaReporte.Columns.Contains("Movimiento_Id") && !row.IsNull("Movimiento_Id"))
                        row["Trans_Id"] = row["Movimiento_Id"];
                    else if (dtParaReporte.Columns.Contains("Unico") && !row.IsNull("Unico"))
                        row["Trans_Id"] = row["Unico"];

                    // Order of preference for the payee name: supplier, then entity, then concept
                    // name. Blank names are skipped for the first two only.
                    if (dtParaReporte.Columns.Contains("Proveedor_Nombre") && !row.IsNull("Proveedor_Nombre") && !string.IsNullOrWhiteSpace(row["Proveedor_Nombre"].ToString()))
                        row["ANombre"] = row["Proveedor_Nombre"];
                    else if (dtParaReporte.Columns.Contains("EntidadNombre") && !row.IsNull("EntidadNombre") && !string.IsNullOrWhiteSpace(row["EntidadNombre"].ToString()))
                        row["ANombre"] = row["EntidadNombre"];
                    else if (dtParaReporte.Columns.Contains("Concepto_Nombre") && !row.IsNull("Concepto_Nombre"))
                        row["ANombre"] = row["Concepto_Nombre"];

                    // When NCF or Factura_Referencia is null, the target column keeps its previous
                    // value, which is null for a column added above.
                    if (dtParaReporte.Columns.Contains("NCF") && !row.IsNull("NCF"))
                        row["Numero_NCF"] = row["NCF"];

                    if (dtParaReporte.Columns.Contains("Factura_Referencia") && !row.IsNull("Factura_Referencia"))
                        row["Factura_No"] = row["Factura_Referencia"];

                    // Both concept values are read before Concepto may be replaced, so the
                    // Comentario fallback below sees the original Concepto.
                    string conceptoS = dtParaReporte.Columns.Contains("Concepto") && !row.IsNull("Concepto") ? row["Concepto"].ToString() : "";
                    string conceptoNombreS = dtParaReporte.Columns.Contains("Concepto_Nombre") && !row.IsNull("Concepto_Nombre") ? row["Concepto_Nombre"].ToString() : "";
                    if (string.IsNullOrWhiteSpace(conceptoS) && !string.IsNullOrWhiteSpace(conceptoNombreS))
                        row["Concepto"] = conceptoNombreS;

                    // Comentario is only filled when empty, using the original Concepto before its
                    // fallback; a comment that is already there is kept.
                    if (string.IsNullOrWhiteSpace(row["Comentario"]?.ToString()))
                        row["Comentario"] = !string.IsNullOrWhiteSpace(conceptoS) ? conceptoS : conceptoNombreS;

                    string trans = dtParaReporte.Columns.Contains("Tipo_Movimiento") && !row.IsNull("Tipo_Movimiento") ? row["Tipo_Movimiento"].ToString().Trim().ToUpper() : "";
                    decimal total = dtParaReporte.Columns.Contains("Total") && !row.IsNull("Total") ? Convert.ToDecimal(row["Total"]) : 0m;
                    decimal monto = dtParaReporte.Columns.Contains("Monto") && !row.IsNull("Monto") ? Convert.ToDecimal(row["Monto"]) : 0m;
                    // A positive Total wins over Monto, exactly as in CalcularTotales, so the
                    // report's Debito and Credito match the on-screen totals.
                    decimal montoFinal = total > 0 ? total : monto;

                    // Money in (INGRESO, REP..., APER...) goes to Debito and everything else to
                    // Credito, with the same amount rule as CalcularTotales. Example: an EGRESO
                    // with Total 590 gives Debito 0 and Credito 590.
                    if (trans == "INGRESO" || trans.StartsWith("REP") || trans.StartsWith("APER"))
                    {
                        row["Debito"] = montoFinal;
                        row["Credito"] = 0m;
                    }
                    else
                    {
                        row["Debito"] = 0m;
                        row["Credito"] = montoFinal;
                    }

                    // Sub_Total is Monto before tax; it stays empty when Monto is null.
                    if (dtParaReporte.Columns.Contains("Monto") && !row.IsNull("Monto"))
                        row["Sub_Total"] = row["Monto"];
                }

                // The preview is modal and disposed when it closes; the cursor goes back to
                // default in finally.
                using var vistaPrevia = new ERPFormPreviewRDLC();
                // The path is trimmed before use, even though only a blank path is rejected above.
                vistaPrevia.pathReporte = pathReporte.Trim();
                vistaPrevia.DTData = dtParaReporte;
                vistaPrevia.titulo = tituloReporte;
                // Blocks until the preview is closed; the using declaration disposes it when the
                // try block ends.
                vistaPrevia.ShowDialog();
            }
            catch (Exception ex)
            {
                objUtil.MostrarMensajeError("Error al generar reporte '" + nombreReporte + "': " + ex.Message, "¡Error Inesperado!", "¡Error!", "GenerarReporte");
            }
            finally
            {
                // Also runs when the method returns early for a missing report file, undoing the
                // wait cursor set above.
                this.CursorsDefault();
            }
        }

        #region Designer Layout

        /// <summary>
        /// Read-only grid, docked to fill the form; both InitializeComponent and the constructor
        /// hand it to DataGridConsulta.
        /// </summary>
        private System.Windows.Forms.DataGridView dataGridView1;
        /// <summary>
        /// Bound to the view's Unico column but hidden. The grid columns are named after the view
        /// columns they show through DataPropertyName.
        /// </summary>
        private System.Windows.Forms.DataGridViewTextBoxColumn Unico;
        private System.Windows.Forms.DataGridViewTextBoxColumn Movimiento_Id;
        private System.Windows.Forms.DataGridViewTextBoxColumn Caja_Chica_Nombre;
        private System.Windows.Forms.DataGridViewTextBoxColumn Fecha;
        private System.Windows.Forms.DataGridViewTextBoxColumn Concepto_Nombre;
        private System.Windows.Forms.DataGridViewTextBoxColumn Tipo_Movimiento;
        private System.Windows.Forms.DataGridViewTextBoxColumn Monto;
        private System.Windows.Forms.DataGridViewTextBoxColumn Itbis;
        private System.Windows.Forms.DataGridViewTextBoxColumn Total;
        private System.Windows.Forms.DataGridViewTextBoxColumn Proveedor_Nombre;
        private System.Windows.Forms.DataGridViewTextBoxColumn NCF;
        private System.Windows.Forms.DataGridViewTextBoxColumn Estatus;
        public DralaZo.Controles.VelreFenLabel lblFiltroCaja;
        /// <summary>
        /// The filter controls are public fields, and GetData checks each one for null before
        /// reading it.
        /// </summary>
        public DralaZo.Controles.VelreFenCombobox cboFiltroCaja;
        public DralaZo.Controles.VelreFenCheckBox chkFiltroFecha;
        public System.Windows.Forms.DateTimePicker dtpFiltroDesde;
        public DralaZo.Controles.VelreFenLabel lblFiltroHasta;
        public System.Windows.Forms.DateTimePicker dtpFiltroHasta;
        public DralaZo.Controles.VelreFenLabel lblFiltroTipo;
        public DralaZo.Controles.VelreFenCombobox cboFiltroTipo;
        public DralaZo.Controles.VelreFenLabel lblFiltroEstatus;
        public DralaZo.Controles.VelreFenCombobox cboFiltroEstatus;
        public DralaZo.Controles.VelreFenButton btnLimpiarFiltros;

        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Disposes the designer container when it is set, then lets the base form dispose the
        /// rest.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates the filter controls, places them in the inherited pnBusqSencilla panel, adds the
        /// grid columns and attaches the event handlers. It also assigns DataGridConsulta and
        /// objUtil, and hooks the Load event. chkFiltroFecha.Checked and the combo items are set
        /// before their handlers are attached, so none of this starts a query. The final
        /// SetChildIndex calls leave dataGridView1 at the front; WinForms docks controls from the
        /// back first, so the filled grid takes the space left after the panels.
        /// </summary>
        private void InitializeComponent()
        {
            DralaZo.Utilidades.ERPUtils erpUtils1 = new DralaZo.Utilidades.ERPUtils();
            dataGridView1 = new DataGridView();
            Unico = new DataGridViewTextBoxColumn();
            Movimiento_Id = new DataGridViewTextBoxColumn();
            Caja_Chica_Nombre = new DataGridViewTextBoxColumn();
            Fecha = new DataGridViewTextBoxColumn();
            Concepto_Nombre = new DataGridViewTextBoxColumn();
            Tipo_Movimiento = new DataGridViewTextBoxColumn();
            Monto = new DataGridViewTextBoxColumn();
            Itbis = new DataGridViewTextBoxColumn();
            Total = new DataGridViewTextBoxColumn();
            Proveedor_Nombre = new DataGridViewTextBoxColumn();
            NCF = new DataGridViewTextBoxColumn();
            Estatus = new DataGridViewTextBoxColumn();
            lblFiltroCaja = new DralaZo.Controles.VelreFenLabel();
            cboFiltroCaja = new DralaZo.Controles.VelreFenCombobox();
            chkFiltroFecha = new DralaZo.Controles.VelreFenCheckBox();
            dtpFiltroDesde = new DateTimePicker();
            lblFiltroHasta = new DralaZo.Controles.VelreFenLabel();
            dtpFiltroHasta = new DateTimePicker();
            lblFiltroTipo = new DralaZo.Controles.VelreFenLabel();
            cboFiltroTipo = new DralaZo.Controles.VelreFenCombobox();
            lblFiltroEstatus = new DralaZo.Controles.VelreFenLabel();
            cboFiltroEstatus = new DralaZo.Controles.VelreFenCombobox();
            btnLimpiarFiltros = new DralaZo.Controles.VelreFenButton();
            pnTotales.SuspendLayout();
            pnBusqSencilla.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)cboOficina).BeginInit();
            ((System.ComponentModel.ISupportInitialize)cboEstatus).BeginInit();
            ((System.ComponentModel.ISupportInitialize)cboCondicion).BeginInit();
            ((System.ComponentModel.ISupportInitialize)txtABuscar).BeginInit();
            pnOpcionesBusqueda.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)dataGridView1).BeginInit();
            ((System.ComponentModel.ISupportInitialize)cboFiltroCaja).BeginInit();
            ((System.ComponentModel.ISupportInitialize)cboFiltroTipo).BeginInit();
            ((System.ComponentModel.ISupportInitialize)cboFiltroEstatus).BeginInit();
            SuspendLayout();
            // 
            // pnTotales
            // 
            pnTotales.BackColor = Color.FromArgb(235, 235, 235);
            pnTotales.ForeColor = Color.FromArgb(26, 26, 26);
            pnTotales.Location = new Point(0, 536);
            pnTotales.Size = new Size(1299, 37);
            // 
            // pnBusqSencilla
            // 
            pnBusqSencilla.BackColor = Color.FromArgb(235, 235, 235);
            pnBusqSencilla.Controls.Add(lblFiltroCaja);
            pnBusqSencilla.Controls.Add(cboFiltroCaja);
            pnBusqSencilla.Controls.Add(chkFiltroFecha);
            pnBusqSencilla.Controls.Add(dtpFiltroDesde);
            pnBusqSencilla.Controls.Add(lblFiltroHasta);
            pnBusqSencilla.Controls.Add(dtpFiltroHasta);
            pnBusqSencilla.Controls.Add(lblFiltroTipo);
            pnBusqSencilla.Controls.Add(cboFiltroTipo);
            pnBusqSencilla.Controls.Add(lblFiltroEstatus);
            pnBusqSencilla.Controls.Add(cboFiltroEstatus);
            pnBusqSencilla.Controls.Add(btnLimpiarFiltros);
            pnBusqSencilla.ForeColor = Color.FromArgb(26, 26, 26);
            pnBusqSencilla.Location = new Point(285, 49);
            pnBusqSencilla.Size = new Size(1014, 83);
            pnBusqSencilla.Controls.SetChildIndex(btnLimpiarFiltros, 0);
            pnBusqSencilla.Controls.SetChildIndex(cboFiltroEstatus, 0);
            pnBusqSencilla.Controls.SetChildIndex(lblFiltroEstatus, 0);
            pnBusqSencilla.Controls.SetChildIndex(cboFiltroTipo, 0);
            pnBusqSencilla.Controls.SetChildIndex(lblFiltroTipo, 0);
            pnBusqSencilla.Controls.SetChildIndex(dtpFiltroHasta, 0);
            pnBusqSencilla.Controls.SetChildIndex(lblFiltroHasta, 0);
            pnBusqSencilla.Controls.SetChildIndex(dtpFiltroDesde, 0);
            pnBusqSencilla.Controls.SetChildIndex(chkFiltroFecha, 0);
            pnBusqSencilla.Controls.SetChildIndex(cboFiltroCaja, 0);
            pnBusqSencilla.Controls.SetChildIndex(lblFiltroCaja, 0);
            pnBusqSencilla.Controls.SetChildIndex(txtABuscar, 0);
            pnBusqSencilla.Controls.SetChildIndex(btnBuscar, 0);
            pnBusqSencilla.Controls.SetChildIndex(label1, 0);
            // 
            // label1
            // 
            label1.Font = new Font("Segoe UI Variable Text", 12F);
            label1.ForeColor = Color.FromArgb(26, 26, 26);
            label1.Location = new Point(10, 48);
            label1.Size = new Size(59, 21);
            label1.Text = "Buscar:";
            // 
            // txtABuscar
            // 
            txtABuscar.BackColor = Color.FromArgb(255, 255, 255);
            txtABuscar.ForeColor = Color.FromArgb(26, 26, 26);
            txtABuscar.Location = new Point(80, 45);
            txtABuscar.Size = new Size(310, 27);
            // 
            // btnBuscar
            // 
            btnBuscar.Location = new Point(400, 44);
            btnBuscar.Size = new Size(95, 29);
            // 
            // lblCantidadRegistro
            // 
            lblCantidadRegistro.Font = new Font("Segoe UI Variable Text", 11.25F);
            lblCantidadRegistro.ForeColor = Color.FromArgb(26, 26, 26);
            lblCantidadRegistro.Location = new Point(9, 12);
            // 
            // pnOpcionesBusqueda
            // 
            pnOpcionesBusqueda.BackColor = Color.FromArgb(235, 235, 235);
            pnOpcionesBusqueda.ForeColor = Color.FromArgb(26, 26, 26);
            pnOpcionesBusqueda.Size = new Size(285, 487);
            // 
            // chkRangoFecha
            // 
            chkRangoFecha.BackColor = Color.Transparent;
            chkRangoFecha.Font = new Font("Segoe UI", 9.75F);
            chkRangoFecha.Location = new Point(11, 84);
            chkRangoFecha.UseVisualStyleBackColor = false;
            // 
            // dtpFechaHasta
            // 
            dtpFechaHasta.Location = new Point(95, 141);
            dtpFechaHasta.Size = new Size(160, 25);
            // 
            // dtpFechaDesde
            // 
            dtpFechaDesde.Location = new Point(95, 112);
            dtpFechaDesde.Size = new Size(160, 25);
            // 
            // dataGridView1
            // 
            dataGridView1.AllowUserToAddRows = false;
            dataGridView1.AllowUserToDeleteRows = false;
            dataGridView1.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            dataGridView1.Columns.AddRange(new DataGridViewColumn[] { Unico, Movimiento_Id, Caja_Chica_Nombre, Fecha, Concepto_Nombre, Tipo_Movimiento, Monto, Itbis, Total, Proveedor_Nombre, NCF, Estatus });
            dataGridView1.Dock = DockStyle.Fill;
            dataGridView1.Location = new Point(285, 132);
            dataGridView1.Name = "dataGridView1";
            dataGridView1.ReadOnly = true;
            dataGridView1.RowHeadersWidth = 28;
            dataGridView1.Size = new Size(1014, 404);
            dataGridView1.TabIndex = 47;
            // 
            // Unico
            // 
            Unico.DataPropertyName = "Unico";
            Unico.HeaderText = "Unico";
            Unico.Name = "Unico";
            Unico.ReadOnly = true;
            Unico.Visible = false;
            // 
            // Movimiento_Id
            // 
            Movimiento_Id.DataPropertyName = "Movimiento_Id";
            Movimiento_Id.HeaderText = "No. Trans";
            Movimiento_Id.Name = "Movimiento_Id";
            Movimiento_Id.ReadOnly = true;
            Movimiento_Id.Width = 90;
            // 
            // Caja_Chica_Nombre
            // 
            Caja_Chica_Nombre.DataPropertyName = "Caja_Chica_Nombre";
            Caja_Chica_Nombre.HeaderText = "Caja Chica";
            Caja_Chica_Nombre.Name = "Caja_Chica_Nombre";
            Caja_Chica_Nombre.ReadOnly = true;
            Caja_Chica_Nombre.Width = 140;
            // 
            // Fecha
            // 
            Fecha.DataPropertyName = "Fecha";
            Fecha.HeaderText = "Fecha";
            Fecha.Name = "Fecha";
            Fecha.ReadOnly = true;
            Fecha.Width = 110;
            // 
            // Concepto_Nombre
            // 
            Concepto_Nombre.DataPropertyName = "Concepto_Nombre";
            Concepto_Nombre.HeaderText = "Concepto";
            Concepto_Nombre.Name = "Concepto_Nombre";
            Concepto_Nombre.ReadOnly = true;
            Concepto_Nombre.Width = 150;
            // 
            // Tipo_Movimiento
            // 
            Tipo_Movimiento.DataPropertyName = "Tipo_Movimiento";
            Tipo_Movimiento.HeaderText = "Tipo";
            Tipo_Movimiento.Name = "Tipo_Movimiento";
            Tipo_Movimiento.ReadOnly = true;
            Tipo_Movimiento.Width = 85;
            // 
            // Monto
            // 
            Monto.DataPropertyName = "Monto";
            Monto.HeaderText = "Monto";
            Monto.Name = "Monto";
            Monto.ReadOnly = true;
            // 
            // Itbis
            // 
            Itbis.DataPropertyName = "Itbis";
            Itbis.HeaderText = "ITBIS";
            Itbis.Name = "Itbis";
            Itbis.ReadOnly = true;
            Itbis.Width = 85;
            // 
            // Total
            // 
            Total.DataPropertyName = "Total";
            Total.HeaderText = "Total";
            Total.Name = "Total";
            Total.ReadOnly = true;
            Total.Width = 105;
            // 
            // Proveedor_Nombre
            // 
            Proveedor_Nombre.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            Proveedor_Nombre.DataPropertyName = "Proveedor_Nombre";
            Proveedor_Nombre.HeaderText = "Proveedor/Empleado";
            Proveedor_Nombre.Name = "Proveedor_Nombre";
            Proveedor_Nombre.ReadOnly = true;
            // 
            // NCF
            // 
            NCF.DataPropertyName = "NCF";
            NCF.HeaderText = "NCF";
            NCF.Name = "NCF";
            NCF.ReadOnly = true;
            NCF.Width = 125;
            // 
            // Estatus
            // 
            Estatus.DataPropertyName = "Estatus";
            Estatus.HeaderText = "Estatus";
            Estatus.Name = "Estatus";
            Estatus.ReadOnly = true;
            Estatus.Width = 85;
            // 
            // lblFiltroCaja
            // 
            lblFiltroCaja.AutoSize = true;
            lblFiltroCaja.BackColor = Color.Transparent;
            lblFiltroCaja.CampoData = "";
            lblFiltroCaja.DSData = null;
            lblFiltroCaja.Font = new Font("Segoe UI", 8.25F, FontStyle.Bold);
            lblFiltroCaja.ForeColor = Color.FromArgb(30, 58, 138);
            lblFiltroCaja.Location = new Point(10, 12);
            lblFiltroCaja.Name = "lblFiltroCaja";
            lblFiltroCaja.NombreTabla = "";
            lblFiltroCaja.Size = new Size(63, 13);
            lblFiltroCaja.TabIndex = 3;
            lblFiltroCaja.Text = "Caja Chica:";
            lblFiltroCaja.ValorPorDefecto = "";
            // 
            // cboFiltroCaja
            // 
            cboFiltroCaja.AnadirItensSeleccione = false;
            cboFiltroCaja.AValidar = null;
            cboFiltroCaja.BackColor = Color.FromArgb(255, 255, 255);
            cboFiltroCaja.CampoData = "";
            cboFiltroCaja.CampoJoinCombobox2 = "";
            cboFiltroCaja.ComboboxAFiltrar = null;
            cboFiltroCaja.DrawMode = DrawMode.OwnerDrawFixed;
            cboFiltroCaja.DropDownStyle = ComboBoxStyle.DropDownList;
            cboFiltroCaja.DSData = null;
            cboFiltroCaja.EsEditable = true;
            cboFiltroCaja.EsTablaSistema = false;
            cboFiltroCaja.FiltroBusqueda = "";
            cboFiltroCaja.Font = new Font("Segoe UI", 8.25F);
            cboFiltroCaja.ForeColor = Color.FromArgb(15, 25, 40);
            cboFiltroCaja.FormattingEnabled = true;
            cboFiltroCaja.Location = new Point(80, 7);
            cboFiltroCaja.Name = "cboFiltroCaja";
            cboFiltroCaja.NombreTabla = "";
            cboFiltroCaja.OrdenAlfabetico = true;
            cboFiltroCaja.Size = new Size(170, 23);
            cboFiltroCaja.SSQL = "";
            cboFiltroCaja.TabIndex = 0;
            cboFiltroCaja.TablaOVistaConsulta = "";
            cboFiltroCaja.UsaDataGlobal = false;
            cboFiltroCaja.ValorPorDefecto = "0";
            cboFiltroCaja.SelectedIndexChanged += Filtros_Changed;
            // 
            // chkFiltroFecha
            // 
            chkFiltroFecha.AutoSize = true;
            chkFiltroFecha.BackColor = Color.Transparent;
            chkFiltroFecha.CampoData = "";
            chkFiltroFecha.Checked = true;
            chkFiltroFecha.CheckState = CheckState.Checked;
            chkFiltroFecha.DSData = null;
            chkFiltroFecha.EsEditable = true;
            chkFiltroFecha.EsModificable = true;
            chkFiltroFecha.FiltroBusqueda = "";
            chkFiltroFecha.Font = new Font("Segoe UI", 8.25F, FontStyle.Bold);
            chkFiltroFecha.ForeColor = Color.FromArgb(30, 58, 138);
            chkFiltroFecha.Location = new Point(265, 10);
            chkFiltroFecha.Name = "chkFiltroFecha";
            chkFiltroFecha.NombreTabla = "";
            chkFiltroFecha.Size = new Size(120, 17);
            chkFiltroFecha.TabIndex = 1;
            chkFiltroFecha.Text = "Fechas:";
            chkFiltroFecha.UseVisualStyleBackColor = true;
            chkFiltroFecha.ValorPorDefecto = true;
            chkFiltroFecha.CheckedChanged += chkFiltroFecha_CheckedChanged;
            // 
            // dtpFiltroDesde
            // 
            dtpFiltroDesde.CustomFormat = "dd/MM/yyyy";
            dtpFiltroDesde.Font = new Font("Segoe UI", 8.25F);
            dtpFiltroDesde.Format = DateTimePickerFormat.Custom;
            dtpFiltroDesde.Location = new Point(340, 7);
            dtpFiltroDesde.Name = "dtpFiltroDesde";
            dtpFiltroDesde.Size = new Size(95, 22);
            dtpFiltroDesde.TabIndex = 2;
            dtpFiltroDesde.ValueChanged += Filtros_Changed;
            // 
            // lblFiltroHasta
            // 
            lblFiltroHasta.AutoSize = true;
            lblFiltroHasta.BackColor = Color.Transparent;
            lblFiltroHasta.CampoData = "";
            lblFiltroHasta.DSData = null;
            lblFiltroHasta.Font = new Font("Segoe UI", 8.25F);
            lblFiltroHasta.ForeColor = Color.FromArgb(26, 26, 26);
            lblFiltroHasta.Location = new Point(445, 12);
            lblFiltroHasta.Name = "lblFiltroHasta";
            lblFiltroHasta.NombreTabla = "";
            lblFiltroHasta.Size = new Size(39, 13);
            lblFiltroHasta.TabIndex = 4;
            lblFiltroHasta.Text = "Hasta:";
            lblFiltroHasta.ValorPorDefecto = "";
            // 
            // dtpFiltroHasta
            // 
            dtpFiltroHasta.CustomFormat = "dd/MM/yyyy";
            dtpFiltroHasta.Font = new Font("Segoe UI", 8.25F);
            dtpFiltroHasta.Format = DateTimePickerFormat.Custom;
            dtpFiltroHasta.Location = new Point(490, 7);
            dtpFiltroHasta.Name = "dtpFiltroHasta";
            dtpFiltroHasta.Size = new Size(95, 22);
            dtpFiltroHasta.TabIndex = 3;
            dtpFiltroHasta.ValueChanged += Filtros_Changed;
            // 
            // lblFiltroTipo
            // 
            lblFiltroTipo.AutoSize = true;
            lblFiltroTipo.BackColor = Color.Transparent;
            lblFiltroTipo.CampoData = "";
            lblFiltroTipo.DSData = null;
            lblFiltroTipo.Font = new Font("Segoe UI", 8.25F, FontStyle.Bold);
            lblFiltroTipo.ForeColor = Color.FromArgb(30, 58, 138);
            lblFiltroTipo.Location = new Point(600, 12);
            lblFiltroTipo.Name = "lblFiltroTipo";
            lblFiltroTipo.NombreTabla = "";
            lblFiltroTipo.Size = new Size(33, 13);
            lblFiltroTipo.TabIndex = 5;
            lblFiltroTipo.Text = "Tipo:";
            lblFiltroTipo.ValorPorDefecto = "";
            // 
            // cboFiltroTipo
            // 
            cboFiltroTipo.AnadirItensSeleccione = false;
            cboFiltroTipo.AValidar = null;
            cboFiltroTipo.BackColor = Color.FromArgb(255, 255, 255);
            cboFiltroTipo.CampoData = "";
            cboFiltroTipo.CampoJoinCombobox2 = "";
            cboFiltroTipo.ComboboxAFiltrar = null;
            cboFiltroTipo.DrawMode = DrawMode.OwnerDrawFixed;
            cboFiltroTipo.DropDownStyle = ComboBoxStyle.DropDownList;
            cboFiltroTipo.DSData = null;
            cboFiltroTipo.EsEditable = true;
            cboFiltroTipo.EsTablaSistema = false;
            cboFiltroTipo.FiltroBusqueda = "";
            cboFiltroTipo.Font = new Font("Segoe UI", 8.25F);
            cboFiltroTipo.ForeColor = Color.FromArgb(15, 25, 40);
            cboFiltroTipo.FormattingEnabled = true;
            cboFiltroTipo.Items.AddRange(new object[] { "(TODOS LOS TIPOS)", "EGRESOS / GASTOS", "REPOSICIONES / INGRESOS" });
            cboFiltroTipo.Location = new Point(640, 7);
            cboFiltroTipo.Name = "cboFiltroTipo";
            cboFiltroTipo.NombreTabla = "";
            cboFiltroTipo.OrdenAlfabetico = true;
            cboFiltroTipo.Size = new Size(160, 23);
            cboFiltroTipo.SSQL = "";
            cboFiltroTipo.TabIndex = 4;
            cboFiltroTipo.TablaOVistaConsulta = "";
            cboFiltroTipo.UsaDataGlobal = false;
            cboFiltroTipo.ValorPorDefecto = "0";
            cboFiltroTipo.SelectedIndexChanged += Filtros_Changed;
            // 
            // lblFiltroEstatus
            // 
            lblFiltroEstatus.AutoSize = true;
            lblFiltroEstatus.BackColor = Color.Transparent;
            lblFiltroEstatus.CampoData = "";
            lblFiltroEstatus.DSData = null;
            lblFiltroEstatus.Font = new Font("Segoe UI", 8.25F, FontStyle.Bold);
            lblFiltroEstatus.ForeColor = Color.FromArgb(30, 58, 138);
            lblFiltroEstatus.Location = new Point(815, 12);
            lblFiltroEstatus.Name = "lblFiltroEstatus";
            lblFiltroEstatus.NombreTabla = "";
            lblFiltroEstatus.Size = new Size(47, 13);
            lblFiltroEstatus.TabIndex = 6;
            lblFiltroEstatus.Text = "Estatus:";
            lblFiltroEstatus.ValorPorDefecto = "";
            // 
            // cboFiltroEstatus
            // 
            cboFiltroEstatus.AnadirItensSeleccione = false;
            cboFiltroEstatus.AValidar = null;
            cboFiltroEstatus.BackColor = Color.FromArgb(255, 255, 255);
            cboFiltroEstatus.CampoData = "";
            cboFiltroEstatus.CampoJoinCombobox2 = "";
            cboFiltroEstatus.ComboboxAFiltrar = null;
            cboFiltroEstatus.DrawMode = DrawMode.OwnerDrawFixed;
            cboFiltroEstatus.DropDownStyle = ComboBoxStyle.DropDownList;
            cboFiltroEstatus.DSData = null;
            cboFiltroEstatus.EsEditable = true;
            cboFiltroEstatus.EsTablaSistema = false;
            cboFiltroEstatus.FiltroBusqueda = "";
            cboFiltroEstatus.Font = new Font("Segoe UI", 8.25F);
            cboFiltroEstatus.ForeColor = Color.FromArgb(15, 25, 40);
            cboFiltroEstatus.FormattingEnabled = true;
            cboFiltroEstatus.Items.AddRange(new object[] { "(TODOS)", "VÁLIDOS / ACTIVOS", "ANULADOS" });
            cboFiltroEstatus.Location = new Point(870, 7);
            cboFiltroEstatus.Name = "cboFiltroEstatus";
            cboFiltroEstatus.NombreTabla = "";
            cboFiltroEstatus.OrdenAlfabetico = true;
            cboFiltroEstatus.Size = new Size(130, 23);
            cboFiltroEstatus.SSQL = "";
            cboFiltroEstatus.TabIndex = 5;
            cboFiltroEstatus.TablaOVistaConsulta = "";
            cboFiltroEstatus.UsaDataGlobal = false;
            cboFiltroEstatus.ValorPorDefecto = "0";
            cboFiltroEstatus.SelectedIndexChanged += Filtros_Changed;
            // 
            // btnLimpiarFiltros
            // 
            btnLimpiarFiltros.AccessibleRole = AccessibleRole.PushButton;
            btnLimpiarFiltros.BackColor = Color.Transparent;
            btnLimpiarFiltros.BadgeText = "";
            btnLimpiarFiltros.BorderColor = Color.Transparent;
            btnLimpiarFiltros.BorderRadius = 4;
            btnLimpiarFiltros.BorderSize = 0;
            btnLimpiarFiltros.Checked = false;
            btnLimpiarFiltros.CheckedBackColor = Color.Empty;
            btnLimpiarFiltros.CheckedForeColor = Color.Empty;
            btnLimpiarFiltros.DescriptionColor = Color.Empty;
            btnLimpiarFiltros.DescriptionFont = new Font("Segoe UI Variable Text", 8.5F);
            btnLimpiarFiltros.DescriptionText = "";
            btnLimpiarFiltros.EnableRipple = true;
            btnLimpiarFiltros.EstiloBoton = DralaZo.Enums.VelreFenButtonStyle.Secondary;
            btnLimpiarFiltros.FiltroEstatico = null;
            btnLimpiarFiltros.Font = new Font("Segoe UI Variable Display", 10.5F);
            btnLimpiarFiltros.ForeColor = Color.FromArgb(255, 255, 255);
            btnLimpiarFiltros.IconAlignment = DralaZo.Controles.ButtonIconAlignment.Left;
            btnLimpiarFiltros.IconChar = "ri-search-line";
            btnLimpiarFiltros.IconColor = Color.FromArgb(255, 255, 255);
            btnLimpiarFiltros.IconSize = 16;
            btnLimpiarFiltros.IsLoading = false;
            btnLimpiarFiltros.IsToggle = false;
            btnLimpiarFiltros.Location = new Point(505, 44);
            btnLimpiarFiltros.Name = "btnLimpiarFiltros";
            btnLimpiarFiltros.RippleColor = Color.FromArgb(80, 255, 255, 255);
            btnLimpiarFiltros.Size = new Size(130, 29);
            btnLimpiarFiltros.TabIndex = 8;
            btnLimpiarFiltros.Text = "Limpiar Filtros";
            btnLimpiarFiltros.TipoBoton = DralaZo.Enums.TbTipoBoton.Estandar;
            btnLimpiarFiltros.UseVisualStyleBackColor = true;
            btnLimpiarFiltros.Click += btnLimpiarFiltros_Click;
            // 
            // FormCajaChicaConsultas
            // 
            AutoScaleDimensions = new SizeF(7F, 17F);
            AutoScaleMode = AutoScaleMode.Font;
            ClausulaOrderBY = "Movimiento_Id DESC";
            Font = new Font("Segoe UI", 9.75F);
            BackColor = Color.FromArgb(240, 243, 248);
            ClientSize = new Size(1299, 595);
            Controls.Add(dataGridView1);
            DataGridConsulta = dataGridView1;
            Font = new Font("Segoe UI", 9.75F);
            ForeColor = Color.FromArgb(26, 26, 26);
            Name = "FormCajaChicaConsultas";
            NombreCampoID = "Movimiento_Id";
            erpUtils1.EMPRESA_EMAIL = "";
            erpUtils1.EMPRESA_NOMBRE = "";
            erpUtils1.EMPRESA_OFICINA = "";
            erpUtils1.EMPRESA_TELEFONO = null;
            erpUtils1.FORM_NAME = "";
            erpUtils1.MENSAJE = "";
            erpUtils1.NOMBRE_USUARIO = "";
            erpUtils1.ObjEncriptador = null;
            erpUtils1.TITULO_MENSAJE = "";
            objUtil = erpUtils1;
            TablaOVista = "VCAJA_CHICA_MOVIMIENTOS";
            Text = "Consulta Histórica de Movimientos de Caja Chica";
            Load += FormCajaChicaConsultas_Load;
            Controls.SetChildIndex(pnTotales, 0);
            Controls.SetChildIndex(pnOpcionesBusqueda, 0);
            Controls.SetChildIndex(pnBusqSencilla, 0);
            Controls.SetChildIndex(dataGridView1, 0);
            pnTotales.ResumeLayout(false);
            pnTotales.PerformLayout();
            pnBusqSencilla.ResumeLayout(false);
            pnBusqSencilla.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)cboOficina).EndInit();
            ((System.ComponentModel.ISupportInitialize)cboEstatus).EndInit();
            ((System.ComponentModel.ISupportInitialize)cboCondicion).EndInit();
            ((System.ComponentModel.ISupportInitialize)txtABuscar).EndInit();
            pnOpcionesBusqueda.ResumeLayout(false);
            pnOpcionesBusqueda.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)dataGridView1).EndInit();
            ((System.ComponentModel.ISupportInitialize)cboFiltroCaja).EndInit();
            ((System.ComponentModel.ISupportInitialize)cboFiltroTipo).EndInit();
            ((System.ComponentModel.ISupportInitialize)cboFiltroEstatus).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }
        #endregion
    }
}
