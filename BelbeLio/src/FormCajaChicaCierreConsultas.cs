/*
 * Shows a read-only, filterable history of petty-cash closings from the VCAJA_CHICA_CIERRES view,
 * built on a shared index-form template. The constructor and InitializeComponent set the
 * template's view, key column, sort order and toolbar flags, and the Load handler seeds the date
 * range and the cash-box combo before the first query runs. Each filter control leads to GetData,
 * which rebuilds objDB's conditions, loads the rows, binds them to the grid and refreshes the
 * totals line. The esCargando flag is shared by the handlers so that setting several controls from
 * code causes one reload instead of one per control.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using IxteTro;
using DralaZo.Enums;
using DralaZo.Temas;
using DralaZo.Utilidades;

namespace BelbeLio
{
    /// <summary>
    /// Form de consulta histórica de cierres de caja chica.
    /// </summary>
    public class FormCajaChicaCierreConsultas : DralaZo.Forms.FormPlantillaIndex
    {
        /// <summary>
        /// Used only by the Load handler to fetch the list of cash boxes for the combo.
        /// </summary>
        private readonly CajaChicaBLL bll;
        /// <summary>
        /// True while code sets several filter controls at once; the change handlers skip GetData
        /// while it is set.
        /// </summary>
        private bool esCargando;

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.DataGridView dataGridView1;
        private System.Windows.Forms.DataGridViewTextBoxColumn Unico;
        private System.Windows.Forms.DataGridViewTextBoxColumn Cierre_Id;
        private System.Windows.Forms.DataGridViewTextBoxColumn Caja_Chica_Nombre;
        private System.Windows.Forms.DataGridViewTextBoxColumn Fecha;
        private System.Windows.Forms.DataGridViewTextBoxColumn Realizado_Por;
        private System.Windows.Forms.DataGridViewTextBoxColumn Monto_Autorizado;
        private System.Windows.Forms.DataGridViewTextBoxColumn Monto_Esperado;
        private System.Windows.Forms.DataGridViewTextBoxColumn Monto_Fisico;
        private System.Windows.Forms.DataGridViewTextBoxColumn Diferencia;
        private System.Windows.Forms.DataGridViewTextBoxColumn Estatus;
        private System.Windows.Forms.DataGridViewTextBoxColumn Observaciones;

        // Controles de filtros
        public DralaZo.Controles.VelreFenLabel lblFiltroCaja;
        /// <summary>
        /// Row 0 has value 0, meaning every cash box; GetData filters by cash box only when the
        /// value is greater than 0.
        /// </summary>
        public DralaZo.Controles.VelreFenCombobox cboFiltroCaja;
        
        /// <summary>
        /// Starts checked; it enables both date pickers and controls whether GetData adds the date
        /// clause.
        /// </summary>
        public DralaZo.Controles.VelreFenCheckBox chkFiltroFecha;
        public System.Windows.Forms.DateTimePicker dtpFiltroDesde;
        public DralaZo.Controles.VelreFenLabel lblFiltroHasta;
        public System.Windows.Forms.DateTimePicker dtpFiltroHasta;
        
        public DralaZo.Controles.VelreFenLabel lblFiltroResultado;
        /// <summary>
        /// Fixed item list where index 0 means no filter; GetData picks the other items by a
        /// keyword in their text.
        /// </summary>
        public DralaZo.Controles.VelreFenCombobox cboFiltroResultado;
        
        public DralaZo.Controles.VelreFenButton btnLimpiarFiltros;

        /// <summary>
        /// Template properties are set after InitializeComponent; only add, print and the Excel/TXT
        /// exports are enabled, while modify and void stay off.
        /// </summary>
        public FormCajaChicaCierreConsultas()
        {
            InitializeComponent();

            // Configuración base consultas
            TablaOVista = "VCAJA_CHICA_CIERRES";
            NombreCampoID = "Cierre_Id";
            FormularioRegistro = "BelbeLio.FormCajaChicaCierre";
            EsAgregar = true;
            EsModificar = false;
            EsAnular = false;
            EsImprimir = true;
            EsExcel = true;
            EsTXT = true;
            EsFilasAMostrar = true;
            ClausulaOrderBY = "Cierre_Id DESC";

            // InitializeComponent already assigns DataGridConsulta, so this assignment only takes
            // effect if that value is still null here.
            if (DataGridConsulta == null && dataGridView1 != null)
            {
                DataGridConsulta = dataGridView1;
            }

            bll = new CajaChicaBLL();
        }

        private void FormCajaChicaCierreConsultas_Load(object sender, EventArgs e)
        {
            try
            {
                // Setting the picker values and combo indexes below raises ValueChanged and
                // SelectedIndexChanged, so the flag keeps each event from starting its own query.
                esCargando = true;

                // Valores iniciales de fechas
                dtpFiltroDesde.Value = DateTime.Now.Date.AddDays(-30);
                dtpFiltroHasta.Value = DateTime.Now.Date;

                // Llenar combobox de Cajas Chicas
                DataTable dtCajas = bll.GetCajasChicas(EmpresaId, 0);

                // A separate table lets a synthetic "all" row with id 0 sit first; for example,
                // two cash boxes give three rows, and index 0 returns value 0, so no cash-box
                // filter is added.
                DataTable dtCombo = new DataTable();
                dtCombo.Columns.Add("Caja_Chica_Id", typeof(int));
                dtCombo.Columns.Add("Nombre", typeof(string));
                dtCombo.Rows.Add(0, "(TODAS LAS CAJAS CHICAS)");

                // A null result leaves only the "all" row in the combo.
                if (dtCajas != null)
                {
                    foreach (DataRow row in dtCajas.Rows)
                    {
                        dtCombo.Rows.Add(Convert.ToInt32(row["Caja_Chica_Id"]), row["Nombre"].ToString());
                    }
                }
                // The data source is set before the display and value members, and index 0 then
                // selects the "all" row.
                cboFiltroCaja.DataSource = dtCombo;
                cboFiltroCaja.DisplayMember = "Nombre";
                cboFiltroCaja.ValueMember = "Caja_Chica_Id";
                cboFiltroCaja.SelectedIndex = 0;

                // Forzar combos a índice 0 (todos)
                cboFiltroResultado.SelectedIndex = 0;

                // Cleared before the explicit GetData(1) so later user changes reload the grid;
                // GetData itself does not check the flag.
                esCargando = false;

                // Cargar datos iniciales
                GetData(1);
            }
            catch (Exception ex)
            {
                // Reset here as well so that filter changes still reload the grid after a failed
                // load.
                esCargando = false;
                objUtil.MostrarMensajeError(
                    "Error al inicializar filtros de cierre: " + ex.Message,
                    "¡Error Inesperado!",
                    "¡Error!",
                    "FormCajaChicaCierreConsultas_Load",
                    74);
            }
        }

        /// <summary>
        /// When the box is unchecked the pickers are disabled and GetData skips the date clause, so
        /// closings from every date are listed.
        /// </summary>
        private void chkFiltroFecha_CheckedChanged(object sender, EventArgs e)
        {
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

        /// <summary>
        /// The flag is cleared in finally, so GetData still runs exactly once even if one of the
        /// reset steps throws.
        /// </summary>
        private void btnLimpiarFiltros_Click(object sender, EventArgs e)
        {
            esCargando = true;
            try
            {
                if (cboFiltroCaja.Items.Count > 0)
                    cboFiltroCaja.SelectedIndex = 0;

                // Setting Checked runs chkFiltroFecha_CheckedChanged, which re-enables the pickers
                // but skips its reload because the flag is set.
                chkFiltroFecha.Checked = true;
                dtpFiltroDesde.Value = DateTime.Now.Date.AddDays(-30);
                dtpFiltroHasta.Value = DateTime.Now.Date;
                cboFiltroResultado.SelectedIndex = 0;

                // Clearing the search text also removes the text clause that GetData builds.
                txtABuscar.Text = string.Empty;
            }
            finally
            {
                esCargando = false;
                GetData(1);
            }
        }

        /// <summary>
        /// Each call starts from an empty filter set, adds the company and non-voided conditions,
        /// then one clause per active filter, then the sort order. It loads up to Limite rows from
        /// the view.
        /// </summary>
        public override void GetData(int pagina = 1)
        {
            try
            {
                CursorsWaitCursor();
                // Conditions from the previous call are cleared first so they do not pile up
                // across reloads.
                objDB.LimpiarFiltros();
                objDB.AddFiltroEmpresa();

                // Ocultar reversos/anulados (EsNulo = 1)
                objDB.AddFiltroPersonalizado("(EsNulo = 0 OR EsNulo IS NULL)");

                // Filtro: Caja Chica
                int cajaId;
                // SelectedValue may be null or not numeric while binding is in progress; TryParse
                // and the > 0 test make those cases and the "all" row (0) add no filter.
                if (cboFiltroCaja != null && cboFiltroCaja.SelectedValue != null &&
                    int.TryParse(cboFiltroCaja.SelectedValue.ToString(), out cajaId) && cajaId > 0)
                {
                    objDB.AddFiltroIgualA("Caja_Chica_Id", cajaId.ToString());
                }

                // Filtros de fecha
                if (chkFiltroFecha != null && chkFiltroFecha.Checked && dtpFiltroDesde != null && dtpFiltroHasta != null)
                {
                    // Whole days are used: with both pickers on the same day D the range runs from
                    // D 00:00:00 to the last tick of D, and the format writes the upper bound as
                    // 23:59:59.
                    DateTime desde = dtpFiltroDesde.Value.Date;
                    DateTime hasta = dtpFiltroHasta.Value.Date.AddDays(1).AddTicks(-1);
                    // Dates are written in the compact yyyyMMdd form, separate from the dd/MM/yyyy
                    // format the pickers display.
                    objDB.AddFiltroPersonalizado($"Fecha >= '{desde:yyyyMMdd HH:mm:ss}' AND Fecha <= '{hasta:yyyyMMdd HH:mm:ss}'");
                }

                // Filtro: Resultado
                if (cboFiltroResultado != null && cboFiltroResultado.SelectedIndex > 0)
                {
                    // The item text is matched by keyword, so "CON FALTANTE (Dif. < 0)"
                    // upper-cased contains FALTANTE and gives Diferencia < 0. A null Diferencia
                    // counts as 0 and so falls under CUADRADO.
                    string res = cboFiltroResultado.SelectedItem?.ToString()?.ToUpper() ?? "";
                    if (res.Contains("CUADRADO"))
                    {
                        objDB.AddFiltroPersonalizado("ISNULL(Diferencia, 0) = 0");
                    }
                    else if (res.Contains("FALTANTE"))
                    {
                        objDB.AddFiltroPersonalizado("ISNULL(Diferencia, 0) < 0");
                    }
                    else if (res.Contains("SOBRANTE"))
                    {
                        objDB.AddFiltroPersonalizado("ISNULL(Diferencia, 0) > 0");
                    }
                }

                // Búsqueda simple
                string valor = txtABuscar?.Text?.Trim() ?? "";
                if (!string.IsNullOrWhiteSpace(valor))
                {
                    // Single quotes are doubled so the typed text stays inside the quoted LIKE
                    // literal; O'Neil becomes O''Neil.
                    string safe = valor.Replace("'", "''");
                    // Cierre_Id is cast to text so a partial number matches; "12" finds closings
                    // 12, 112 and 1203 as well as text in the other three columns.
                    objDB.AddFiltroPersonalizado(
                        $"(CAST(ISNULL(Cierre_Id, 0) AS VARCHAR(50)) LIKE '%{safe}%' " +
                        $"OR ISNULL(Caja_Chica_Nombre, '') LIKE '%{safe}%' " +
                        $"OR ISNULL(Realizado_Por, '') LIKE '%{safe}%' " +
                        $"OR ISNULL(Observaciones, '') LIKE '%{safe}%')");
                }

                // Orden
                if (ClausulaOrderBY != null && ClausulaOrderBY.Trim() != "")
                {
                    objDB.AddFiltroOrderBY(ClausulaOrderBY);
                }

                // Cargar los datos directamente de la vista
                MyData = objDB.GetAll("VCAJA_CHICA_CIERRES", Limite, objDB.Filtros);

                // AutoGenerateColumns is off so only the designer columns appear, each bound
                // through its DataPropertyName.
                if (DataGridConsulta != null)
                {
                    DataGridConsulta.AutoGenerateColumns = false;
                    DataGridConsulta.DataSource = MyData.DefaultView;
                }

                MostrarCantidadFilas(0);
                // Runs after binding so the totals line reflects the rows just loaded.
                CalcularTotales();
            }
            catch (Exception ex)
            {
                objUtil.MostrarMensajeError(
                    "Error al consultar histórico de cierres: " + ex.Message,
                    "¡Error Inesperado!",
                    "¡Error!",
                    "GetData",
                    178);
            }
            finally
            {
                CursorsDefault();
            }
        }

        /// <summary>
        /// Sums the expected amount, the physical amount and the difference over the rows that are
        /// not deleted, counting a missing column or a null value as 0. For example, differences of
        /// -50 and 20 show as a net difference of RD$ -30.00.
        /// </summary>
        private void CalcularTotales()
        {
            if (lblCantidadRegistro == null || MyData == null) return;

            try
            {
                decimal totalEsperado = 0;
                decimal totalFisico = 0;
                decimal totalDiferencia = 0;

                foreach (DataRow r in MyData.Rows)
                {
                    if (r.RowState != DataRowState.Deleted)
                    {
                        decimal esp = r.Table.Columns.Contains("Monto_Esperado") && !r.IsNull("Monto_Esperado") ? Convert.ToDecimal(r["Monto_Esperado"]) : 0.00m;
                        decimal fis = r.Table.Columns.Contains("Monto_Fisico") && !r.IsNull("Monto_Fisico") ? Convert.ToDecimal(r["Monto_Fisico"]) : 0.00m;
                        decimal dif = r.Table.Columns.Contains("Diferencia") && !r.IsNull("Diferencia") ? Convert.ToDecimal(r["Diferencia"]) : 0.00m;

                        totalEsperado += esp;
                        totalFisico += fis;
                        totalDiferencia += dif;
                    }
                }

                lblCantidadRegistro.Text = $"Cierres: {MyData.Rows.Count}   |   Monto Esperado: RD$ {totalEsperado:N2}   |   " +
                                           $"Monto Físico: RD$ {totalFisico:N2}   |   Diferencia Neta: RD$ {totalDiferencia:N2}";
            }
            catch
            {
                // Ignorar error
            }
        }

        /// <summary>
        /// Looks for the closing id in the template's selected row first (Cierre_Id, then Unico),
        /// otherwise in the grid's current row, and opens the RDLC preview filtered on that id. If
        /// no id is found it shows a message asking for a selection.
        /// </summary>
        public override void Imprimir()
        {
            try
            {
                string cierreId = "";

                // Intentar obtener el Cierre_Id de la fila seleccionada o del DataGrid
                if (filaSelecionada != null)
                {
                    cierreId = objUtil.GetAsString("Cierre_Id", filaSelecionada, "");
                    if (string.IsNullOrWhiteSpace(cierreId))
                    {
                        cierreId = objUtil.GetAsString("Unico", filaSelecionada, "");
                    }
                }
                else if (DataGridConsulta != null && DataGridConsulta.CurrentRow != null && DataGridConsulta.CurrentRow.Index >= 0)
                {
                    if (DataGridConsulta.Columns.Contains("Cierre_Id") && DataGridConsulta.CurrentRow.Cells["Cierre_Id"].Value != null)
                    {
                        cierreId = DataGridConsulta.CurrentRow.Cells["Cierre_Id"].Value.ToString();
                    }
                    else if (DataGridConsulta.Columns.Contains("Unico") && DataGridConsulta.CurrentRow.Cells["Unico"].Value != null)
                    {
                        cierreId = DataGridConsulta.CurrentRow.Cells["Unico"].Value.ToString();
                    }
                }

                if (!string.IsNullOrWhiteSpace(cierreId))
                {
                    ImprimirPreviewRDLC("RptCajaChicaCierre", "VCAJA_CHICA_CIERRES", cierreId, "Cierre_Id", "COMPROBANTE DE CIERRE DE CAJA CHICA");
                }
                else
                {
                    objUtil.MostrarMensajeInformacion(
                        "Seleccione un registro de cierre para imprimir su comprobante correspondiente.",
                        "", "Información del sistema");
                }
            }
            catch (Exception ex)
            {
                objUtil.MostrarMensajeError(
                    "Error al imprimir comprobante de cierre: " + ex.Message,
                    "¡Error Inesperado!", "¡Error!", "Imprimir", 248);
            }
        }

        /// <summary>
        /// The base theme is applied first, then the grid gets the standard theme and the surface
        /// background.
        /// </summary>
        protected override void ApplyThemeStyles()
        {
            base.ApplyThemeStyles();

            if (DataGridConsulta != null)
            {
                DataGridConsulta.ApplyStandardTheme();
                DataGridConsulta.BackgroundColor = ThemeManager.Surface;
            }
        }

        protected override void Dispose(bool disposing)
        {
            // components is only created if the designer adds components that need disposal, so it
            // can be null here.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Places the filter controls inside the inherited search panel, repositions the inherited
        /// controls and defines the grid columns by DataPropertyName. Both combos'
        /// SelectedIndexChanged and both pickers' ValueChanged are wired to Filtros_Changed, and
        /// the Load handler is also wired here.
        /// </summary>
        private void InitializeComponent()
        {
            DralaZo.Utilidades.ERPUtils erpUtils = new DralaZo.Utilidades.ERPUtils();
            this.dataGridView1 = new DataGridView();
            this.Unico = new DataGridViewTextBoxColumn();
            this.Cierre_Id = new DataGridViewTextBoxColumn();
            this.Caja_Chica_Nombre = new DataGridViewTextBoxColumn();
            this.Fecha = new DataGridViewTextBoxColumn();
            this.Realizado_Por = new DataGridViewTextBoxColumn();
            this.Monto_Autorizado = new DataGridViewTextBoxColumn();
            this.Monto_Esperado = new DataGridViewTextBoxColumn();
            this.Monto_Fisico = new DataGridViewTextBoxColumn();
            this.Diferencia = new DataGridViewTextBoxColumn();
            this.Estatus = new DataGridViewTextBoxColumn();
            this.Observaciones = new DataGridViewTextBoxColumn();
            this.lblFiltroCaja = new DralaZo.Controles.VelreFenLabel();
            this.cboFiltroCaja = new DralaZo.Controles.VelreFenCombobox();
            this.chkFiltroFecha = new DralaZo.Controles.VelreFenCheckBox();
            this.dtpFiltroDesde = new DateTimePicker();
            this.lblFiltroHasta = new DralaZo.Controles.VelreFenLabel();
            this.dtpFiltroHasta = new DateTimePicker();
            this.lblFiltroResultado = new DralaZo.Controles.VelreFenLabel();
            this.cboFiltroResultado = new DralaZo.Controles.VelreFenCombobox();
            this.btnLimpiarFiltros = new DralaZo.Controles.VelreFenButton();
            this.pnTotales.SuspendLayout();
            this.pnBusqSencilla.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)this.txtABuscar).BeginInit();
            this.pnOpcionesBusqueda.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).BeginInit();
            this.SuspendLayout();

            // Setup panel totales colors
            this.pnTotales.BackColor = System.Drawing.Color.FromArgb(235, 235, 235);
            this.pnTotales.ForeColor = System.Drawing.Color.FromArgb(26, 26, 26);
            this.pnTotales.Location = new System.Drawing.Point(0, 536);
            this.pnTotales.Size = new System.Drawing.Size(1208, 37);

            // Setup search box colors
            this.pnBusqSencilla.BackColor = System.Drawing.Color.FromArgb(235, 235, 235);
            this.pnBusqSencilla.Controls.Add(this.lblFiltroCaja);
            this.pnBusqSencilla.Controls.Add(this.cboFiltroCaja);
            this.pnBusqSencilla.Controls.Add(this.chkFiltroFecha);
            this.pnBusqSencilla.Controls.Add(this.dtpFiltroDesde);
            this.pnBusqSencilla.Controls.Add(this.lblFiltroHasta);
            this.pnBusqSencilla.Controls.Add(this.dtpFiltroHasta);
            this.pnBusqSencilla.Controls.Add(this.lblFiltroResultado);
            this.pnBusqSencilla.Controls.Add(this.cboFiltroResultado);
            this.pnBusqSencilla.Controls.Add(this.btnLimpiarFiltros);
            this.pnBusqSencilla.ForeColor = System.Drawing.Color.FromArgb(26, 26, 26);
            this.pnBusqSencilla.Location = new System.Drawing.Point(285, 52);
            this.pnBusqSencilla.Size = new System.Drawing.Size(923, 83);
            this.pnBusqSencilla.Controls.SetChildIndex(this.btnLimpiarFiltros, 0);
            this.pnBusqSencilla.Controls.SetChildIndex(this.cboFiltroResultado, 0);
            this.pnBusqSencilla.Controls.SetChildIndex(this.lblFiltroResultado, 0);
            this.pnBusqSencilla.Controls.SetChildIndex(this.dtpFiltroHasta, 0);
            this.pnBusqSencilla.Controls.SetChildIndex(this.lblFiltroHasta, 0);
            this.pnBusqSencilla.Controls.SetChildIndex(this.dtpFiltroDesde, 0);
            this.pnBusqSencilla.Controls.SetChildIndex(this.chkFiltroFecha, 0);
            this.pnBusqSencilla.Controls.SetChildIndex(this.cboFiltroCaja, 0);
            this.pnBusqSencilla.Controls.SetChildIndex(this.lblFiltroCaja, 0);
            this.pnBusqSencilla.Controls.SetChildIndex(this.txtABuscar, 0);
            this.pnBusqSencilla.Controls.SetChildIndex(this.btnBuscar, 0);
            this.pnBusqSencilla.Controls.SetChildIndex(this.label1, 0);

            this.label1.BackColor = Color.Transparent;
            this.label1.Font = new Font("Segoe UI Variable Text", 12F);
            this.label1.ForeColor = Color.FromArgb(26, 26, 26);
            this.label1.Location = new Point(10, 48);
            this.label1.Size = new Size(65, 21);
            this.label1.Text = "Buscar:";

            this.txtABuscar.BackColor = Color.FromArgb(255, 255, 255);
            this.txtABuscar.ForeColor = Color.FromArgb(26, 26, 26);
            this.txtABuscar.Location = new Point(80, 45);
            this.txtABuscar.Size = new Size(310, 27);

            this.btnBuscar.Location = new Point(400, 44);
            this.btnBuscar.Size = new Size(95, 29);

            this.lblCantidadRegistro.BackColor = Color.Transparent;
            this.lblCantidadRegistro.Font = new Font("Segoe UI Variable Text", 11.25F);
            this.lblCantidadRegistro.ForeColor = Color.FromArgb(26, 26, 26);
            this.lblCantidadRegistro.Location = new Point(9, 12);

            // Setup panel filters background color
            this.pnOpcionesBusqueda.BackColor = System.Drawing.Color.FromArgb(235, 235, 235);
            this.pnOpcionesBusqueda.ForeColor = System.Drawing.Color.FromArgb(26, 26, 26);
            this.pnOpcionesBusqueda.Location = new System.Drawing.Point(0, 52);
            this.pnOpcionesBusqueda.Size = new System.Drawing.Size(285, 484);

            // Setup chkRangoFecha
            this.chkRangoFecha.BackColor = Color.Transparent;
            this.chkRangoFecha.Font = new Font("Segoe UI", 9.75F);
            this.chkRangoFecha.Location = new Point(11, 84);
            this.chkRangoFecha.UseVisualStyleBackColor = false;

            // Set sub-panel dates coordinates within pnOpcionesBusqueda
            this.dtpFechaHasta.Location = new Point(95, 141);
            this.dtpFechaHasta.Size = new Size(160, 25);
            this.dtpFechaDesde.Location = new Point(95, 112);
            this.dtpFechaDesde.Size = new Size(160, 25);

            // dataGridView1
            this.dataGridView1.AllowUserToAddRows = false;
            this.dataGridView1.AllowUserToDeleteRows = false;
            this.dataGridView1.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView1.Columns.AddRange(new DataGridViewColumn[] {
                this.Unico,
                this.Cierre_Id,
                this.Caja_Chica_Nombre,
                this.Fecha,
                this.Realizado_Por,
                this.Monto_Autorizado,
                this.Monto_Esperado,
                this.Monto_Fisico,
                this.Diferencia,
                this.Estatus,
                this.Observaciones
            });
            this.dataGridView1.Dock = DockStyle.Fill;
            this.dataGridView1.Location = new System.Drawing.Point(285, 135);
            this.dataGridView1.Name = "dataGridView1";
            this.dataGridView1.ReadOnly = true;
            this.dataGridView1.RowHeadersWidth = 28;
            this.dataGridView1.Size = new System.Drawing.Size(923, 401);
            this.dataGridView1.TabIndex = 47;

            // Columns
            this.Unico.DataPropertyName = "Unico";
            this.Unico.HeaderText = "Unico";
            this.Unico.Name = "Unico";
            this.Unico.ReadOnly = true;
            this.Unico.Visible = false;

            this.Cierre_Id.DataPropertyName = "Cierre_Id";
            this.Cierre_Id.HeaderText = "No. Cierre";
            this.Cierre_Id.Name = "Cierre_Id";
            this.Cierre_Id.ReadOnly = true;
            this.Cierre_Id.Width = 90;

            this.Caja_Chica_Nombre.DataPropertyName = "Caja_Chica_Nombre";
            this.Caja_Chica_Nombre.HeaderText = "Caja Chica";
            this.Caja_Chica_Nombre.Name = "Caja_Chica_Nombre";
            this.Caja_Chica_Nombre.ReadOnly = true;
            this.Caja_Chica_Nombre.Width = 140;

            this.Fecha.DataPropertyName = "Fecha";
            this.Fecha.HeaderText = "Fecha / Hora";
            this.Fecha.Name = "Fecha";
            this.Fecha.ReadOnly = true;
            this.Fecha.Width = 130;

            this.Realizado_Por.DataPropertyName = "Realizado_Por";
            this.Realizado_Por.HeaderText = "Realizado Por";
            this.Realizado_Por.Name = "Realizado_Por";
            this.Realizado_Por.ReadOnly = true;
            this.Realizado_Por.Width = 120;

            this.Monto_Autorizado.DataPropertyName = "Monto_Autorizado";
            this.Monto_Autorizado.HeaderText = "Monto Aut.";
            this.Monto_Autorizado.Name = "Monto_Autorizado";
            this.Monto_Autorizado.ReadOnly = true;
            this.Monto_Autorizado.Width = 105;

            this.Monto_Esperado.DataPropertyName = "Monto_Esperado";
            this.Monto_Esperado.HeaderText = "Monto Esperado";
            this.Monto_Esperado.Name = "Monto_Esperado";
            this.Monto_Esperado.ReadOnly = true;
            this.Monto_Esperado.Width = 110;

            this.Monto_Fisico.DataPropertyName = "Monto_Fisico";
            this.Monto_Fisico.HeaderText = "Monto Físico";
            this.Monto_Fisico.Name = "Monto_Fisico";
            this.Monto_Fisico.ReadOnly = true;
            this.Monto_Fisico.Width = 105;

            this.Diferencia.DataPropertyName = "Diferencia";
            this.Diferencia.HeaderText = "Diferencia";
            this.Diferencia.Name = "Diferencia";
            this.Diferencia.ReadOnly = true;
            this.Diferencia.Width = 95;

            this.Estatus.DataPropertyName = "Estatus";
            this.Estatus.HeaderText = "Resultado";
            this.Estatus.Name = "Estatus";
            this.Estatus.ReadOnly = true;
            this.Estatus.Width = 95;

            this.Observaciones.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            this.Observaciones.DataPropertyName = "Observaciones";
            this.Observaciones.HeaderText = "Observaciones";
            this.Observaciones.Name = "Observaciones";
            this.Observaciones.ReadOnly = true;

            // Label Caja Chica
            this.lblFiltroCaja.AutoSize = true;
            this.lblFiltroCaja.CampoData = "";
            this.lblFiltroCaja.DSData = null;
            this.lblFiltroCaja.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Bold);
            this.lblFiltroCaja.ForeColor = System.Drawing.Color.FromArgb(30, 58, 138);
            this.lblFiltroCaja.Location = new System.Drawing.Point(10, 12);
            this.lblFiltroCaja.Name = "lblFiltroCaja";
            this.lblFiltroCaja.NombreTabla = "";
            this.lblFiltroCaja.Size = new System.Drawing.Size(65, 13);
            this.lblFiltroCaja.TabIndex = 3;
            this.lblFiltroCaja.Text = "Caja Chica:";
            this.lblFiltroCaja.ValorPorDefecto = "";

            // Cbo Caja Chica
            this.cboFiltroCaja.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cboFiltroCaja.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.cboFiltroCaja.FormattingEnabled = true;
            this.cboFiltroCaja.Location = new System.Drawing.Point(80, 8);
            this.cboFiltroCaja.Name = "cboFiltroCaja";
            this.cboFiltroCaja.Size = new System.Drawing.Size(170, 21);
            this.cboFiltroCaja.TabIndex = 0;
            this.cboFiltroCaja.SelectedIndexChanged += new EventHandler(this.Filtros_Changed);

            // chkFiltroFecha
            this.chkFiltroFecha.AutoSize = true;
            this.chkFiltroFecha.Checked = true;
            this.chkFiltroFecha.CheckState = CheckState.Checked;
            this.chkFiltroFecha.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Bold);
            this.chkFiltroFecha.ForeColor = System.Drawing.Color.FromArgb(30, 58, 138);
            this.chkFiltroFecha.Location = new System.Drawing.Point(265, 10);
            this.chkFiltroFecha.Name = "chkFiltroFecha";
            this.chkFiltroFecha.Size = new System.Drawing.Size(120, 17);
            this.chkFiltroFecha.TabIndex = 1;
            this.chkFiltroFecha.Text = "Fechas:";
            this.chkFiltroFecha.UseVisualStyleBackColor = true;
            this.chkFiltroFecha.CheckedChanged += new EventHandler(this.chkFiltroFecha_CheckedChanged);

            // dtpFiltroDesde
            this.dtpFiltroDesde.CustomFormat = "dd/MM/yyyy";
            this.dtpFiltroDesde.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.dtpFiltroDesde.Format = DateTimePickerFormat.Custom;
            this.dtpFiltroDesde.Location = new System.Drawing.Point(340, 8);
            this.dtpFiltroDesde.Name = "dtpFiltroDesde";
            this.dtpFiltroDesde.Size = new System.Drawing.Size(95, 22);
            this.dtpFiltroDesde.TabIndex = 2;
            this.dtpFiltroDesde.ValueChanged += new EventHandler(this.Filtros_Changed);

            // Label Hasta
            this.lblFiltroHasta.AutoSize = true;
            this.lblFiltroHasta.CampoData = "";
            this.lblFiltroHasta.DSData = null;
            this.lblFiltroHasta.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.lblFiltroHasta.ForeColor = System.Drawing.Color.FromArgb(26, 26, 26);
            this.lblFiltroHasta.Location = new System.Drawing.Point(445, 12);
            this.lblFiltroHasta.Name = "lblFiltroHasta";
            this.lblFiltroHasta.NombreTabla = "";
            this.lblFiltroHasta.Size = new System.Drawing.Size(40, 13);
            this.lblFiltroHasta.TabIndex = 4;
            this.lblFiltroHasta.Text = "Hasta:";
            this.lblFiltroHasta.ValorPorDefecto = "";

            // dtpFiltroHasta
            this.dtpFiltroHasta.CustomFormat = "dd/MM/yyyy";
            this.dtpFiltroHasta.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.dtpFiltroHasta.Format = DateTimePickerFormat.Custom;
            this.dtpFiltroHasta.Location = new System.Drawing.Point(490, 8);
            this.dtpFiltroHasta.Name = "dtpFiltroHasta";
            this.dtpFiltroHasta.Size = new System.Drawing.Size(95, 22);
            this.dtpFiltroHasta.TabIndex = 3;
            this.dtpFiltroHasta.ValueChanged += new EventHandler(this.Filtros_Changed);

            // Label Resultado
            this.lblFiltroResultado.AutoSize = true;
            this.lblFiltroResultado.CampoData = "";
            this.lblFiltroResultado.DSData = null;
            this.lblFiltroResultado.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Bold);
            this.lblFiltroResultado.ForeColor = System.Drawing.Color.FromArgb(30, 58, 138);
            this.lblFiltroResultado.Location = new System.Drawing.Point(600, 12);
            this.lblFiltroResultado.Name = "lblFiltroResultado";
            this.lblFiltroResultado.NombreTabla = "";
            this.lblFiltroResultado.Size = new System.Drawing.Size(65, 13);
            this.lblFiltroResultado.TabIndex = 5;
            this.lblFiltroResultado.Text = "Resultado:";
            this.lblFiltroResultado.ValorPorDefecto = "";

            // Cbo Resultado
            this.cboFiltroResultado.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cboFiltroResultado.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.cboFiltroResultado.FormattingEnabled = true;
            this.cboFiltroResultado.Items.AddRange(new object[] {
                "(TODOS)",
                "CUADRADOS (Dif. = 0)",
                "CON FALTANTE (Dif. < 0)",
                "CON SOBRANTE (Dif. > 0)"
            });
            this.cboFiltroResultado.Location = new System.Drawing.Point(670, 8);
            this.cboFiltroResultado.Name = "cboFiltroResultado";
            this.cboFiltroResultado.Size = new System.Drawing.Size(190, 21);
            this.cboFiltroResultado.TabIndex = 4;
            this.cboFiltroResultado.SelectedIndexChanged += new EventHandler(this.Filtros_Changed);

            // btnLimpiarFiltros
            this.btnLimpiarFiltros.AccessibleRole = AccessibleRole.PushButton;
            this.btnLimpiarFiltros.BackColor = Color.Transparent;
            this.btnLimpiarFiltros.BadgeText = "";
            this.btnLimpiarFiltros.BorderColor = Color.Transparent;
            this.btnLimpiarFiltros.BorderRadius = 4;
            this.btnLimpiarFiltros.BorderSize = 0;
            this.btnLimpiarFiltros.Checked = false;
            this.btnLimpiarFiltros.CheckedBackColor = Color.Empty;
            this.btnLimpiarFiltros.CheckedForeColor = Color.Empty;
            this.btnLimpiarFiltros.DescriptionColor = Color.Empty;
            this.btnLimpiarFiltros.DescriptionFont = new Font("Segoe UI Variable Text", 8.5F);
            this.btnLimpiarFiltros.DescriptionText = "";
            this.btnLimpiarFiltros.EnableRipple = true;
            this.btnLimpiarFiltros.EstiloBoton = VelreFenButtonStyle.Secondary;
            this.btnLimpiarFiltros.FiltroEstatico = null;
            this.btnLimpiarFiltros.Font = new Font("Segoe UI Variable Display", 10.5F);
            this.btnLimpiarFiltros.ForeColor = Color.FromArgb(26, 26, 26);
            this.btnLimpiarFiltros.IconAlignment = DralaZo.Controles.ButtonIconAlignment.Left;
            this.btnLimpiarFiltros.IconChar = "ri-search-line";
            this.btnLimpiarFiltros.IconColor = Color.FromArgb(26, 26, 26);
            this.btnLimpiarFiltros.IconSize = 16;
            this.btnLimpiarFiltros.IsLoading = false;
            this.btnLimpiarFiltros.IsToggle = false;
            this.btnLimpiarFiltros.Location = new Point(505, 44);
            this.btnLimpiarFiltros.Name = "btnLimpiarFiltros";
            this.btnLimpiarFiltros.RippleColor = Color.FromArgb(80, 255, 255, 255);
            this.btnLimpiarFiltros.Size = new Size(130, 29);
            this.btnLimpiarFiltros.TabIndex = 6;
            this.btnLimpiarFiltros.Text = "Limpiar Filtros";
            this.btnLimpiarFiltros.TipoBoton = TbTipoBoton.Normal;
            this.btnLimpiarFiltros.UseVisualStyleBackColor = true;
            this.btnLimpiarFiltros.Click += new EventHandler(this.btnLimpiarFiltros_Click);

            // Form configuration
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 17F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClausulaOrderBY = "Cierre_Id DESC";
            this.Font = new System.Drawing.Font("Segoe UI", 9.75F);
            this.BackColor = System.Drawing.Color.FromArgb(240, 243, 248);
            this.ClientSize = new System.Drawing.Size(1208, 595);
            this.Controls.Add(this.dataGridView1);
            this.DataGridConsulta = this.dataGridView1;
            this.ForeColor = System.Drawing.Color.FromArgb(26, 26, 26);
            this.Name = "FormCajaChicaCierreConsultas";
            this.NombreCampoID = "Cierre_Id";
            erpUtils.EMPRESA_EMAIL = "";
            erpUtils.EMPRESA_NOMBRE = "";
            erpUtils.EMPRESA_OFICINA = "";
            erpUtils.EMPRESA_TELEFONO = null;
            erpUtils.FORM_NAME = "";
            erpUtils.MENSAJE = "";
            erpUtils.NOMBRE_USUARIO = "";
            erpUtils.ObjEncriptador = null;
            erpUtils.TITULO_MENSAJE = "";
            this.objUtil = erpUtils;
            this.TablaOVista = "VCAJA_CHICA_CIERRES";
            this.Text = "Consulta Histórica de Cierres de Caja Chica";
            this.Load += new EventHandler(this.FormCajaChicaCierreConsultas_Load);

            this.Controls.SetChildIndex(this.pnTotales, 0);
            this.Controls.SetChildIndex(this.pnOpcionesBusqueda, 0);
            this.Controls.SetChildIndex(this.pnBusqSencilla, 0);
            this.Controls.SetChildIndex(this.dataGridView1, 0);

            this.pnTotales.ResumeLayout(false);
            this.pnTotales.PerformLayout();
            this.pnBusqSencilla.ResumeLayout(false);
            this.pnBusqSencilla.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)this.txtABuscar).EndInit();
            this.pnOpcionesBusqueda.ResumeLayout(false);
            this.pnOpcionesBusqueda.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
