/*
 * Registers a petty-cash expense through a Windows Forms record screen. GetData fills the open-box
 * and supplier combos and picks a starting box from the constructor argument or VALOR_ID. It then
 * shows that box's name and balance through CargarDatosCajaSeleccionada, and the esCargandoCombos
 * flag keeps the selection handler from repeating that lookup while the combos are rebound.
 * Editing Monto or ITBIS refreshes the total, and double-clicking the amount lets a cash breakdown
 * dialog set it. GrabarDatos checks box, concept and amount, sends everything to
 * bll.RegistrarGasto, offers to print the voucher and closes with OK.
 */
using IxteTro;
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Drawing.Text;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;
using DralaZo;
using DralaZo.Controles;
using DralaZo.Forms;
using DralaZo.Enums;
using DralaZo.Temas;

namespace BelbeLio
{
    public class FormCajaChicaGastosR : ERPFormRegistro
    {
        /// <summary>
        /// Created in the constructor; every lookup and the final insert in this form go through
        /// this object.
        /// </summary>
        private IxteTro.CajaChicaBLL bll;
        /// <summary>
        /// Set by the constructor, possibly replaced from VALOR_ID in GetData, overwritten by each
        /// successful lookup in CargarDatosCajaSeleccionada and re-read from the combo at the start
        /// of GrabarDatos.
        /// </summary>
        private int cajaChicaId;
        /// <summary>
        /// True while GetData rebinds the combos, so cboCajaChica_SelectedIndexChanged skips its
        /// lookup; GetData runs one lookup itself after clearing it.
        /// </summary>
        private bool esCargandoCombos;

        private System.ComponentModel.IContainer components = null;
        private VelreFenLabel lblCajaNombre;
        private VelreFenLabel lblCajaNombreValue;
        private VelreFenCombobox cboCajaChica;
        private VelreFenLabel lblBalanceActual;
        private VelreFenLabel lblBalanceActualValue;
        private VelreFenLabel lblFecha;
        private VelreFenDatePicker dtpFecha;
        private VelreFenLabel lblConcepto;
        private VelreFenCombobox cboConcepto;
        private VelreFenLabel lblProveedor;
        private VelreFenCombobox cboProveedor;
        private VelreFenLabel lblFacturaRef;
        private VelreFenTextBox txtFacturaRef;
        private VelreFenLabel lblNCF;
        private VelreFenTextBox txtNCF;
        private VelreFenLabel lblMonto;
        private VelreFenNumericUpDown numMonto;
        private VelreFenLabel lblItbis;
        private VelreFenNumericUpDown numItbis;
        private VelreFenLabel lblTotal;
        private VelreFenLabel lblTotalValue;
        private VelreFenLabel lblConceptoGasto;
        private VelreFenTextBox txtConceptoGasto;

        /// <summary>
        /// Passes 0, so GetData falls back to VALOR_ID or to the first open box.
        /// </summary>
        public FormCajaChicaGastosR() : this(0)
        {
        }

        public FormCajaChicaGastosR(int cajaId) : base()
        {
            // Controls must exist before the BLL and the base-form metadata below are set, since
            // later methods read them directly.
            InitializeComponent();
            bll = new IxteTro.CajaChicaBLL();
            cajaChicaId = cajaId;

            TablaEncabezado = "TCAJA_CHICA_MOVIMIENTOS";
            NombreVistaImprimir = "VCAJA_CHICA_MOVIMIENTOS";
            NombreCampoID = "Movimiento_Id";
            NombreReporte = "RptCajaChicaGasto";
            TituloReporte = "COMPROBANTE DE DESEMBOLSO DE CAJA CHICA";
        }

        public override bool GetData()
        {
            // The base result is returned unchanged; failures while loading the combos are shown
            // to the user but do not alter it.
            bool resultado = base.GetData();

            try
            {
                esCargandoCombos = true;

                // 1. Fecha actual por defecto
                dtpFecha.Value = DateTime.Now;

                // 2. Cargar Cajas Chicas Abiertas
                DataTable dtCajas = bll.GetCajasChicasAbiertas(EmpresaId, 0);
                if (dtCajas != null && dtCajas.Rows.Count > 0)
                {
                    // Display column falls back from Nombre to Caja_Chica_Nombre to the first
                    // column; the value column uses Caja_Chica_Id or else the first column.
                    string displayMember = dtCajas.Columns.Contains("Nombre") ? "Nombre" : (dtCajas.Columns.Contains("Caja_Chica_Nombre") ? "Caja_Chica_Nombre" : dtCajas.Columns[0].ColumnName);
                    string valueMember = dtCajas.Columns.Contains("Caja_Chica_Id") ? "Caja_Chica_Id" : dtCajas.Columns[0].ColumnName;

                    // Unbinding first lets DisplayMember and ValueMember change before the new
                    // view is attached.
                    cboCajaChica.DataSource = null;
                    cboCajaChica.DisplayMember = displayMember;
                    cboCajaChica.ValueMember = valueMember;
                    cboCajaChica.DataSource = dtCajas.DefaultView;

                    // Si tenemos un ID por parámetro o desde VALOR_ID
                    if (cajaChicaId <= 0)
                    {
                        // If VALOR_ID is not numeric, TryParse leaves cajaChicaId at 0, so the
                        // first item is selected below.
                        int.TryParse(VALOR_ID, out cajaChicaId);
                    }

                    if (cajaChicaId > 0)
                    {
                        cboCajaChica.SelectedValue = cajaChicaId;
                    }
                    else if (cboCajaChica.Items.Count > 0)
                    {
                        cboCajaChica.SelectedIndex = 0;
                    }
                }
                else
                {
                    // With no open box the combo is emptied and the balance reset, so GrabarDatos
                    // later reads id 0 and refuses to save.
                    cboCajaChica.DataSource = null;
                    lblBalanceActualValue.Text = "0.00";
                    objUtil.MostrarMensajeAdvertencia("Debe aperturar una caja antes de registrar gastos.", "¡Advertencia!", "Información del sistema");
                }

                // 3. Cargar Proveedores
                DataTable dtEntidades = bll.GetProveedores(EmpresaId);
                if (dtEntidades != null && dtEntidades.Rows.Count > 0)
                {
                    // Members are set before DataSource so the binding uses them from the start.
                    cboProveedor.DisplayMember = "NombreCompleto";
                    cboProveedor.ValueMember = "Entidad_Id";
                    cboProveedor.DataSource = dtEntidades;
                }
                else
                {
                    cboProveedor.LlenarCombo("", "");
                }

                // Cleared before the explicit lookup below, which is needed because selection
                // events raised during binding were ignored.
                esCargandoCombos = false;

                // 4. Cargar datos de balance de la caja seleccionada
                CargarDatosCajaSeleccionada();
            }
            catch (Exception ex)
            {
                // Reset here as well so a load failure does not leave later box changes ignored.
                esCargandoCombos = false;
                objUtil.MostrarMensajeError("Error al cargar combos de gastos: " + ex.Message, "¡Error Inesperado!", "¡Error!", "GetData", 96);
            }

            return resultado;
        }

        private void cboCajaChica_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (!esCargandoCombos)
            {
                CargarDatosCajaSeleccionada();
            }
        }

        /// <summary>
        /// Returns the box id, or 0 when nothing is selected, the value is not an integer or
        /// reading fails. A DataRowView value is read through its Caja_Chica_Id column.
        /// </summary>
        private int GetSelectedCajaId()
        {
            try
            {
                if (cboCajaChica.SelectedValue != null)
                {
                    DataRowView drv = cboCajaChica.SelectedValue as DataRowView;
                    if (drv != null)
                    {
                        return Convert.ToInt32(drv["Caja_Chica_Id"]);
                    }
                    else
                    {
                        int id;
                        if (int.TryParse(cboCajaChica.SelectedValue.ToString(), out id))
                        {
                            return id;
                        }
                    }
                }
            }
            catch { }

            return 0;
        }

        /// <summary>
        /// Shows the box's Nombre and its Balance in N2 format, for example 1500 as 1,500.00
        /// (separators follow the current culture). An id of 0 or an empty result shows 0.00 and
        /// leaves the name label unchanged.
        /// </summary>
        private void CargarDatosCajaSeleccionada()
        {
            try
            {
                int id = GetSelectedCajaId();
                if (id > 0)
                {
                    cajaChicaId = id;
                    DataTable dt = bll.GetCajaChicaById(cajaChicaId, EmpresaId);
                    if (dt != null && dt.Rows.Count > 0)
                    {
                        lblCajaNombreValue.Text = objUtil.GetAsString("Nombre", dt.Rows[0]);
                        lblBalanceActualValue.Text = objUtil.GetAsDecimal("Balance", dt.Rows[0]).ToString("N2");
                        return;
                    }
                }
                lblBalanceActualValue.Text = "0.00";
            }
            catch (Exception ex)
            {
                objUtil.MostrarMensajeError("Error al cargar detalles de la caja seleccionada: " + ex.Message, "¡Error Inesperado!", "¡Error!", "CargarDatosCajaSeleccionada", 152);
            }
        }

        /// <summary>
        /// Wired to ValueChanged of both amounts; 100.00 plus 18.00 ITBIS shows 118.00.
        /// </summary>
        private void RecalcularTotal(object sender, EventArgs e)
        {
            decimal monto = numMonto.Value;
            decimal itbis = numItbis.Value;
            lblTotalValue.Text = (monto + itbis).ToString("N2");
        }

        private void AbrirDesgloseEfectivo(object sender, EventArgs e)
        {
            try
            {
                // Mostrar el formulario de desglose de efectivo visual (ERPFormDesgloseEfectivo)
                DralaZo.Forms.ERPFormDesgloseEfectivo frmDesglose = new DralaZo.Forms.ERPFormDesgloseEfectivo();
                // On confirmation the breakdown total becomes the amount; a total above numMonto's
                // Maximum of 1,000,000 makes the Value setter throw, and the catch below reports
                // it.
                frmDesglose.monedaId = 1; // Moneda Nacional
                frmDesglose.ShowDialog();

                if (frmDesglose.lOK)
                {
                    // Asignar monto
                    numMonto.Value = (decimal)frmDesglose.montoDesglose;
                    // Called directly because ValueChanged does not fire when the new amount
                    // equals the old one.
                    RecalcularTotal(null, null);
                }
            }
            catch (Exception ex)
            {
                objUtil.MostrarMensajeError("Error al abrir desglose de efectivo: " + ex.Message, "¡Error Inesperado!", "¡Error!", "AbrirDesgloseEfectivo", 178);
            }
        }

        /// <summary>
        /// Same rules as GetSelectedCajaId, but the column read from a DataRowView value is given
        /// by the caller.
        /// </summary>
        private int GetSelectedValueInt(ComboBox combo, string valueColumnName)
        {
            try
            {
                if (combo.SelectedValue != null)
                {
                    DataRowView drv = combo.SelectedValue as DataRowView;
                    if (drv != null)
                    {
                        return Convert.ToInt32(drv[valueColumnName]);
                    }
                    else
                    {
                        int id;
                        if (int.TryParse(combo.SelectedValue.ToString(), out id))
                        {
                            return id;
                        }
                    }
                }
            }
            catch { }

            return 0;
        }

        /// <summary>
        /// Returns the new movement id, or -1 after showing a message. Checks run in the order box,
        /// concept, amount, and the first failure stops the save and focuses the field.
        /// </summary>
        public override async Task<int> GrabarDatos()
        {
            cajaChicaId = GetSelectedCajaId();
            if (cajaChicaId <= 0)
            {
                objUtil.MostrarMensajeAdvertencia("Debe aperturar una caja antes de registrar gastos.", "¡Advertencia!", "Información del sistema");
                return -1;
            }

            int conceptoId = GetSelectedValueInt(cboConcepto, "Concepto_Id");
            if (conceptoId <= 0)
            {
                objUtil.MostrarMensajeAdvertencia("Debe seleccionar el Concepto del gasto.", "¡Advertencia!", "Información del sistema");
                cboConcepto.Focus();
                return -1;
            }

            if (numMonto.Value <= 0m)
            {
                objUtil.MostrarMensajeAdvertencia("El monto del gasto debe ser mayor a cero.", "¡Advertencia!", "Información del sistema");
                numMonto.Focus();
                return -1;
            }

            // Supplier is optional; 0 is passed when none is selected.
            int entidadId = GetSelectedValueInt(cboProveedor, "Entidad_Id");
            string facturaRef = txtFacturaRef.Text.Trim();
            string ncf = txtNCF.Text.Trim();
            string descripcion = this.txtConceptoGasto.Text.Trim();

            try
            {
                // RegistrarGasto fills mensaje by ref, and it is shown when the returned id is 0
                // or less.
                string mensaje = "";
                int movId = bll.RegistrarGasto(
                    cajaChicaId,
                    conceptoId,
                    dtpFecha.Value,
                    entidadId,
                    facturaRef,
                    ncf,
                    numMonto.Value,
                    numItbis.Value,
                    descripcion,
                    ref mensaje,
                    EmpresaId,
                    OficinaId
                );

                if (movId <= 0)
                {
                    objUtil.MostrarMensajeError(mensaje, "¡Error Inesperado!", "¡Error!", "GrabarDatos", 252);
                    return -1;
                }

                // Ofrecer imprimir el comprobante de desembolso de caja chica inmediatamente
                if (objUtil.MostrarMensajePregunta("Gasto de Caja Chica registrado exitosamente (Mov. #" + movId.ToString() + "). ¿Desea imprimir el comprobante de desembolso?", "Impresión de Comprobante", null) == System.Windows.Forms.DialogResult.Yes)
                {
                    Imprimir(movId.ToString(), 3);
                }

                // lOK and DialogResult OK let the caller tell that the expense was saved before
                // the form closes.
                lOK = true;
                this.DialogResult = System.Windows.Forms.DialogResult.OK;
                this.Close();
                return movId;
            }
            catch (Exception ex)
            {
                objUtil.MostrarMensajeError("Error al registrar el gasto: " + ex.Message, "¡Error Inesperado!", "¡Error!", "GrabarDatos", 268);
                return -1;
            }
        }

        protected override void ApplyThemeStyles()
        {
            // Base theming runs first; the accent colors then replace the DarkBlue and DarkGreen
            // set in InitializeComponent. The null checks guard against labels not yet created.
            base.ApplyThemeStyles();
            this.BackColor = DralaZo.Temas.ThemeManager.Background;
            this.ForeColor = DralaZo.Temas.ThemeManager.TextPrimary;

            if (lblTotalValue != null)
            {
                lblTotalValue.ForeColor = DralaZo.Temas.ThemeManager.Primary;
            }

            if (lblBalanceActualValue != null)
            {
                lblBalanceActualValue.ForeColor = DralaZo.Temas.ThemeManager.Success;
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the controls and wires the handlers: SelectedIndexChanged on the box combo,
        /// ValueChanged on both amounts, DoubleClick on the amount. numMonto allows up to 1,000,000
        /// and numItbis up to 100,000, both with two decimals. lblCajaNombreValue starts hidden, so
        /// the box name is seen only in the combo.
        /// </summary>
        private void InitializeComponent()
        {
            this.lblCajaNombre = new VelreFenLabel();
            this.lblCajaNombreValue = new VelreFenLabel();
            this.cboCajaChica = new VelreFenCombobox();
            this.lblBalanceActual = new VelreFenLabel();
            this.lblBalanceActualValue = new VelreFenLabel();
            this.lblFecha = new VelreFenLabel();
            this.dtpFecha = new VelreFenDatePicker();
            this.lblConcepto = new VelreFenLabel();
            this.cboConcepto = new VelreFenCombobox();
            this.lblProveedor = new VelreFenLabel();
            this.cboProveedor = new VelreFenCombobox();
            this.lblFacturaRef = new VelreFenLabel();
            this.txtFacturaRef = new VelreFenTextBox();
            this.lblNCF = new VelreFenLabel();
            this.txtNCF = new VelreFenTextBox();
            this.lblMonto = new VelreFenLabel();
            this.numMonto = new VelreFenNumericUpDown();
            this.lblItbis = new VelreFenLabel();
            this.numItbis = new VelreFenNumericUpDown();
            this.lblTotal = new VelreFenLabel();
            this.lblTotalValue = new VelreFenLabel();
            this.lblConceptoGasto = new VelreFenLabel();
            this.txtConceptoGasto = new VelreFenTextBox();
            this.pnBotones.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.DSDatos)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.MyErrorProvider)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboCajaChica)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboConcepto)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboProveedor)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtFacturaRef)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtNCF)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numMonto)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numItbis)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtConceptoGasto)).BeginInit();
            this.SuspendLayout();
            // 
            // pnBotones
            // 
            this.pnBotones.BackColor = System.Drawing.Color.FromArgb(235, 235, 235);
            this.pnBotones.ForeColor = System.Drawing.Color.FromArgb(26, 26, 26);
            this.pnBotones.Location = new System.Drawing.Point(0, 338);
            this.pnBotones.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.pnBotones.Size = new System.Drawing.Size(506, 36);
            // 
            // btnGrabar
            // 
            this.btnGrabar.Location = new System.Drawing.Point(296, 0);
            this.btnGrabar.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.btnGrabar.MinimumSize = new System.Drawing.Size(105, 36);
            this.btnGrabar.Size = new System.Drawing.Size(105, 36);
            // 
            // btnCancelar
            // 
            this.btnCancelar.EstiloBoton = VelreFenButtonStyle.Outline;
            this.btnCancelar.ForeColor = System.Drawing.Color.FromArgb(15, 25, 40);
            this.btnCancelar.IconColor = System.Drawing.Color.FromArgb(15, 25, 40);
            this.btnCancelar.Location = new System.Drawing.Point(401, 0);
            this.btnCancelar.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.btnCancelar.MinimumSize = new System.Drawing.Size(105, 36);
            this.btnCancelar.Size = new System.Drawing.Size(105, 36);
            // 
            // btnAnterior
            // 
            this.btnAnterior.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.btnAnterior.MinimumSize = new System.Drawing.Size(105, 36);
            this.btnAnterior.Size = new System.Drawing.Size(105, 36);
            this.toolTip1.SetToolTip(this.btnAnterior, "CTRL + A = Anterior ");
            // 
            // btnSiguientePage
            // 
            this.btnSiguientePage.EstiloBoton = VelreFenButtonStyle.Secondary;
            this.btnSiguientePage.Location = new System.Drawing.Point(191, 0);
            this.btnSiguientePage.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.btnSiguientePage.MinimumSize = new System.Drawing.Size(105, 36);
            this.btnSiguientePage.Size = new System.Drawing.Size(105, 36);
            this.toolTip1.SetToolTip(this.btnSiguientePage, "CTRL + S = Siguiente ");
            // 
            // lblNombreUsuario
            // 
            this.lblNombreUsuario.BackColor = System.Drawing.Color.Transparent;
            this.lblNombreUsuario.Font = new System.Drawing.Font("Segoe UI Variable Text", 12F, System.Drawing.FontStyle.Bold);
            this.lblNombreUsuario.ForeColor = System.Drawing.Color.FromArgb(26, 26, 26);
            this.lblNombreUsuario.Location = new System.Drawing.Point(105, 0);
            this.lblNombreUsuario.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.lblNombreUsuario.Size = new System.Drawing.Size(86, 36);
            // 
            // lblCajaNombre
            // 
            this.lblCajaNombre.AutoSize = true;
            this.lblCajaNombre.BackColor = System.Drawing.Color.Transparent;
            this.lblCajaNombre.CampoData = "";
            this.lblCajaNombre.DSData = null;
            this.lblCajaNombre.Font = new System.Drawing.Font("Segoe UI Variable Text", 10.5F);
            this.lblCajaNombre.ForeColor = System.Drawing.Color.FromArgb(26, 26, 26);
            this.lblCajaNombre.Location = new System.Drawing.Point(23, 17);
            this.lblCajaNombre.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.lblCajaNombre.Name = "lblCajaNombre";
            this.lblCajaNombre.NombreTabla = "";
            this.lblCajaNombre.Size = new System.Drawing.Size(75, 19);
            this.lblCajaNombre.TabIndex = 0;
            this.lblCajaNombre.Text = "Caja Chica:";
            this.lblCajaNombre.ValorPorDefecto = "";
            // 
            // lblCajaNombreValue
            // 
            this.lblCajaNombreValue.AutoSize = true;
            this.lblCajaNombreValue.BackColor = System.Drawing.Color.Transparent;
            this.lblCajaNombreValue.CampoData = "";
            this.lblCajaNombreValue.DSData = null;
            this.lblCajaNombreValue.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblCajaNombreValue.ForeColor = System.Drawing.Color.FromArgb(26, 26, 26);
            this.lblCajaNombreValue.Location = new System.Drawing.Point(117, 17);
            this.lblCajaNombreValue.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.lblCajaNombreValue.Name = "lblCajaNombreValue";
            this.lblCajaNombreValue.NombreTabla = "";
            this.lblCajaNombreValue.Size = new System.Drawing.Size(22, 15);
            this.lblCajaNombreValue.TabIndex = 1;
            this.lblCajaNombreValue.Text = "---";
            this.lblCajaNombreValue.ValorPorDefecto = "";
            this.lblCajaNombreValue.Visible = false;
            // 
            // cboCajaChica
            // 
            this.cboCajaChica.AnadirItensSeleccione = false;
            this.cboCajaChica.AValidar = null;
            this.cboCajaChica.BackColor = System.Drawing.Color.FromArgb(255, 255, 255);
            this.cboCajaChica.CampoData = "Caja_Chica_Id";
            this.cboCajaChica.CampoJoinCombobox2 = "";
            this.cboCajaChica.ComboboxAFiltrar = null;
            this.cboCajaChica.DisplayMember = "Nombre";
            this.cboCajaChica.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cboCajaChica.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboCajaChica.DSData = null;
            this.cboCajaChica.EsEditable = true;
            this.cboCajaChica.EsTablaSistema = false;
            this.cboCajaChica.FiltroBusqueda = "EsNulo = 0";
            this.cboCajaChica.Font = new System.Drawing.Font("Segoe UI Variable Text", 10.5F);
            this.cboCajaChica.ForeColor = System.Drawing.Color.FromArgb(26, 26, 26);
            this.cboCajaChica.FormattingEnabled = true;
            this.cboCajaChica.Location = new System.Drawing.Point(117, 13);
            this.cboCajaChica.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.cboCajaChica.Name = "cboCajaChica";
            this.cboCajaChica.NombreTabla = "TCAJA_CHICA_MOVIMIENTOS";
            this.cboCajaChica.OrdenAlfabetico = true;
            this.cboCajaChica.Size = new System.Drawing.Size(164, 27);
            this.cboCajaChica.SSQL = "";
            this.cboCajaChica.TabIndex = 22;
            this.cboCajaChica.TablaOVistaConsulta = "VCAJA_CHICA";
            this.cboCajaChica.UsaDataGlobal = false;
            this.cboCajaChica.ValorPorDefecto = "0";
            this.cboCajaChica.ValueMember = "Caja_Chica_Id";
            this.cboCajaChica.SelectedIndexChanged += new System.EventHandler(this.cboCajaChica_SelectedIndexChanged);
            // 
            // lblBalanceActual
            // 
            this.lblBalanceActual.AutoSize = true;
            this.lblBalanceActual.BackColor = System.Drawing.Color.Transparent;
            this.lblBalanceActual.CampoData = "";
            this.lblBalanceActual.DSData = null;
            this.lblBalanceActual.Font = new System.Drawing.Font("Segoe UI Variable Text", 10.5F);
            this.lblBalanceActual.ForeColor = System.Drawing.Color.FromArgb(26, 26, 26);
            this.lblBalanceActual.Location = new System.Drawing.Point(296, 17);
            this.lblBalanceActual.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.lblBalanceActual.Name = "lblBalanceActual";
            this.lblBalanceActual.NombreTabla = "";
            this.lblBalanceActual.Size = new System.Drawing.Size(97, 19);
            this.lblBalanceActual.TabIndex = 2;
            this.lblBalanceActual.Text = "Balance Dispo:";
            this.lblBalanceActual.ValorPorDefecto = "";
            // 
            // lblBalanceActualValue
            // 
            this.lblBalanceActualValue.AutoSize = true;
            this.lblBalanceActualValue.BackColor = System.Drawing.Color.Transparent;
            this.lblBalanceActualValue.CampoData = "";
            this.lblBalanceActualValue.DSData = null;
            this.lblBalanceActualValue.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblBalanceActualValue.ForeColor = System.Drawing.Color.DarkGreen;
            this.lblBalanceActualValue.Location = new System.Drawing.Point(397, 19);
            this.lblBalanceActualValue.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.lblBalanceActualValue.Name = "lblBalanceActualValue";
            this.lblBalanceActualValue.NombreTabla = "";
            this.lblBalanceActualValue.Size = new System.Drawing.Size(35, 15);
            this.lblBalanceActualValue.TabIndex = 3;
            this.lblBalanceActualValue.Text = "0.00";
            this.lblBalanceActualValue.ValorPorDefecto = "";
            // 
            // lblFecha
            // 
            this.lblFecha.AutoSize = true;
            this.lblFecha.BackColor = System.Drawing.Color.Transparent;
            this.lblFecha.CampoData = "";
            this.lblFecha.DSData = null;
            this.lblFecha.Font = new System.Drawing.Font("Segoe UI Variable Text", 10.5F);
            this.lblFecha.ForeColor = System.Drawing.Color.FromArgb(26, 26, 26);
            this.lblFecha.Location = new System.Drawing.Point(23, 51);
            this.lblFecha.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.lblFecha.Name = "lblFecha";
            this.lblFecha.NombreTabla = "";
            this.lblFecha.Size = new System.Drawing.Size(47, 19);
            this.lblFecha.TabIndex = 4;
            this.lblFecha.Text = "Fecha:";
            this.lblFecha.ValorPorDefecto = "";
            // 
            // dtpFecha
            // 
            this.dtpFecha.AValidar = null;
            this.dtpFecha.CalendarForeColor = System.Drawing.Color.FromArgb(26, 26, 26);
            this.dtpFecha.CalendarMonthBackground = System.Drawing.Color.FromArgb(255, 255, 255);
            this.dtpFecha.CalendarTitleBackColor = System.Drawing.Color.FromArgb(15, 108, 189);
            this.dtpFecha.CalendarTitleForeColor = System.Drawing.Color.White;
            this.dtpFecha.CalendarTrailingForeColor = System.Drawing.Color.FromArgb(92, 92, 92);
            this.dtpFecha.CampoData = "";
            this.dtpFecha.DSData = null;
            this.dtpFecha.EsEditable = true;
            this.dtpFecha.FiltroBusqueda = "";
            this.dtpFecha.Font = new System.Drawing.Font("Segoe UI Variable Text", 10.5F);
            this.dtpFecha.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtpFecha.Location = new System.Drawing.Point(117, 49);
            this.dtpFecha.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.dtpFecha.Name = "dtpFecha";
            this.dtpFecha.NombreTabla = "";
            this.dtpFecha.Size = new System.Drawing.Size(125, 26);
            this.dtpFecha.TabIndex = 5;
            this.dtpFecha.ValorPorDefecto = new System.DateTime(2026, 8, 7, 0, 0, 0, 0);
            // 
            // lblConcepto
            // 
            this.lblConcepto.AutoSize = true;
            this.lblConcepto.BackColor = System.Drawing.Color.Transparent;
            this.lblConcepto.CampoData = "";
            this.lblConcepto.DSData = null;
            this.lblConcepto.Font = new System.Drawing.Font("Segoe UI Variable Text", 10.5F);
            this.lblConcepto.ForeColor = System.Drawing.Color.FromArgb(26, 26, 26);
            this.lblConcepto.Location = new System.Drawing.Point(23, 85);
            this.lblConcepto.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.lblConcepto.Name = "lblConcepto";
            this.lblConcepto.NombreTabla = "";
            this.lblConcepto.Size = new System.Drawing.Size(71, 19);
            this.lblConcepto.TabIndex = 6;
            this.lblConcepto.Text = "Concepto:";
            this.lblConcepto.ValorPorDefecto = "";
            // 
            // cboConcepto
            // 
            this.cboConcepto.AnadirItensSeleccione = true;
            this.cboConcepto.AValidar = null;
            this.cboConcepto.BackColor = System.Drawing.Color.FromArgb(255, 255, 255);
            this.cboConcepto.CampoData = "Concepto_Id";
            this.cboConcepto.CampoJoinCombobox2 = "";
            this.cboConcepto.ComboboxAFiltrar = null;
            this.cboConcepto.DisplayMember = "Nombre";
            this.cboConcepto.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cboConcepto.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboConcepto.DSData = null;
            this.cboConcepto.EsEditable = true;
            this.cboConcepto.EsTablaSistema = false;
            this.cboConcepto.FiltroBusqueda = " EsNulo = 0 and EsActivo = 1 ";
            this.cboConcepto.Font = new System.Drawing.Font("Segoe UI Variable Text", 10.5F);
            this.cboConcepto.ForeColor = System.Drawing.Color.FromArgb(26, 26, 26);
            this.cboConcepto.FormattingEnabled = true;
            this.cboConcepto.Location = new System.Drawing.Point(117, 83);
            this.cboConcepto.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.cboConcepto.Name = "cboConcepto";
            this.cboConcepto.NombreTabla = "TCAJA_CHICA_MOVIMIENTOS";
            this.cboConcepto.OrdenAlfabetico = true;
            this.cboConcepto.Size = new System.Drawing.Size(359, 27);
            this.cboConcepto.SSQL = "";
            this.cboConcepto.TabIndex = 7;
            this.cboConcepto.TablaOVistaConsulta = "TCAJA_CHICA_CONCEPTOS";
            this.cboConcepto.UsaDataGlobal = false;
            this.cboConcepto.ValorPorDefecto = "0";
            this.cboConcepto.ValueMember = "Concepto_Id";
            // 
            // lblProveedor
            // 
            this.lblProveedor.AutoSize = true;
            this.lblProveedor.BackColor = System.Drawing.Color.Transparent;
            this.lblProveedor.CampoData = "";
            this.lblProveedor.DSData = null;
            this.lblProveedor.Font = new System.Drawing.Font("Segoe UI Variable Text", 10.5F);
            this.lblProveedor.ForeColor = System.Drawing.Color.FromArgb(26, 26, 26);
            this.lblProveedor.Location = new System.Drawing.Point(23, 119);
            this.lblProveedor.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.lblProveedor.Name = "lblProveedor";
            this.lblProveedor.NombreTabla = "";
            this.lblProveedor.Size = new System.Drawing.Size(75, 19);
            this.lblProveedor.TabIndex = 8;
            this.lblProveedor.Text = "Proveedor:";
            this.lblProveedor.ValorPorDefecto = "";
            // 
            // cboProveedor
            // 
            this.cboProveedor.AnadirItensSeleccione = true;
            this.cboProveedor.AValidar = null;
            this.cboProveedor.BackColor = System.Drawing.Color.FromArgb(255, 255, 255);
            this.cboProveedor.CampoData = "Entidad_Id";
            this.cboProveedor.CampoJoinCombobox2 = "";
            this.cboProveedor.ComboboxAFiltrar = null;
            this.cboProveedor.DisplayMember = "NombreCompleto";
            this.cboProveedor.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cboProveedor.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboProveedor.DSData = null;
            this.cboProveedor.EsEditable = true;
            this.cboProveedor.EsTablaSistema = false;
            this.cboProveedor.FiltroBusqueda = "EsActivo = 1";
            this.cboProveedor.Font = new System.Drawing.Font("Segoe UI Variable Text", 10.5F);
            this.cboProveedor.ForeColor = System.Drawing.Color.FromArgb(26, 26, 26);
            this.cboProveedor.FormattingEnabled = true;
            this.cboProveedor.Location = new System.Drawing.Point(117, 117);
            this.cboProveedor.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.cboProveedor.Name = "cboProveedor";
            this.cboProveedor.NombreTabla = "TCAJA_CHICA_MOVIMIENTOS";
            this.cboProveedor.OrdenAlfabetico = true;
            this.cboProveedor.Size = new System.Drawing.Size(359, 27);
            this.cboProveedor.SSQL = "";
            this.cboProveedor.TabIndex = 9;
            this.cboProveedor.TablaOVistaConsulta = "TCLASIFICADOR_ENTIDADES";
            this.cboProveedor.UsaDataGlobal = false;
            this.cboProveedor.ValorPorDefecto = "0";
            this.cboProveedor.ValueMember = "Entidad_Id";
            // 
            // lblFacturaRef
            // 
            this.lblFacturaRef.AutoSize = true;
            this.lblFacturaRef.BackColor = System.Drawing.Color.Transparent;
            this.lblFacturaRef.CampoData = "";
            this.lblFacturaRef.DSData = null;
            this.lblFacturaRef.Font = new System.Drawing.Font("Segoe UI Variable Text", 10.5F);
            this.lblFacturaRef.ForeColor = System.Drawing.Color.FromArgb(26, 26, 26);
            this.lblFacturaRef.Location = new System.Drawing.Point(23, 153);
            this.lblFacturaRef.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.lblFacturaRef.Name = "lblFacturaRef";
            this.lblFacturaRef.NombreTabla = "";
            this.lblFacturaRef.Size = new System.Drawing.Size(80, 19);
            this.lblFacturaRef.TabIndex = 10;
            this.lblFacturaRef.Text = "Factura Ref:";
            this.lblFacturaRef.ValorPorDefecto = "";
            // 
            // txtFacturaRef
            // 
            this.txtFacturaRef.AMostrar = null;
            this.txtFacturaRef.autoSenTab = true;
            this.txtFacturaRef.AValidar = null;
            this.txtFacturaRef.BackColor = System.Drawing.Color.FromArgb(255, 255, 255);
            this.txtFacturaRef.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtFacturaRef.CampoBusquedaID = "";
            this.txtFacturaRef.CampoData = "";
            this.txtFacturaRef.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtFacturaRef.ColumnasBusqGeneral = null;
            this.txtFacturaRef.CondicionABuscar = " Campo_Busqueda Like '%' + @aBuscar + '%' ";
            this.txtFacturaRef.Decimales = 0;
            this.txtFacturaRef.drFilaSel = null;
            this.txtFacturaRef.DSData = null;
            this.txtFacturaRef.EsAutoGenerado = false;
            this.txtFacturaRef.EsBusqueda = false;
            this.txtFacturaRef.EsBusquedaAutoIncremental = false;
            this.txtFacturaRef.EsEditable = true;
            this.txtFacturaRef.FiltroBusqueda = "";
            this.txtFacturaRef.Font = new System.Drawing.Font("Segoe UI Variable Text", 10.5F);
            this.txtFacturaRef.ForeColor = System.Drawing.Color.FromArgb(26, 26, 26);
            this.txtFacturaRef.Formato = TbFormato.Texto;
            this.txtFacturaRef.Location = new System.Drawing.Point(117, 151);
            this.txtFacturaRef.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.txtFacturaRef.Name = "txtFacturaRef";
            this.txtFacturaRef.NombreTabla = "";
            this.txtFacturaRef.SepDecimal = '\0';
            this.txtFacturaRef.Size = new System.Drawing.Size(125, 26);
            this.txtFacturaRef.TabIndex = 11;
            this.txtFacturaRef.TablaOVistaBusqueda = "";
            this.txtFacturaRef.TipoCampoBusqueda = TbTipoCampoBusqueda.Ninguno;
            this.txtFacturaRef.TipoDocumento = 0;
            this.txtFacturaRef.TituloBusqueda = "BUSQUEDA GENERAL";
            this.txtFacturaRef.ValorPorDefecto = "";
            // 
            // lblNCF
            // 
            this.lblNCF.AutoSize = true;
            this.lblNCF.BackColor = System.Drawing.Color.Transparent;
            this.lblNCF.CampoData = "";
            this.lblNCF.DSData = null;
            this.lblNCF.Font = new System.Drawing.Font("Segoe UI Variable Text", 10.5F);
            this.lblNCF.ForeColor = System.Drawing.Color.FromArgb(26, 26, 26);
            this.lblNCF.Location = new System.Drawing.Point(264, 153);
            this.lblNCF.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.lblNCF.Name = "lblNCF";
            this.lblNCF.NombreTabla = "";
            this.lblNCF.Size = new System.Drawing.Size(38, 19);
            this.lblNCF.TabIndex = 12;
            this.lblNCF.Text = "NCF:";
            this.lblNCF.ValorPorDefecto = "";
            // 
            // txtNCF
            // 
            this.txtNCF.AMostrar = null;
            this.txtNCF.autoSenTab = true;
            this.txtNCF.AValidar = null;
            this.txtNCF.BackColor = System.Drawing.Color.FromArgb(255, 255, 255);
            this.txtNCF.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtNCF.CampoBusquedaID = "";
            this.txtNCF.CampoData = "";
            this.txtNCF.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtNCF.ColumnasBusqGeneral = null;
            this.txtNCF.CondicionABuscar = " Campo_Busqueda Like '%' + @aBuscar + '%' ";
            this.txtNCF.Decimales = 0;
            this.txtNCF.drFilaSel = null;
            this.txtNCF.DSData = null;
            this.txtNCF.EsAutoGenerado = false;
            this.txtNCF.EsBusqueda = false;
            this.txtNCF.EsBusquedaAutoIncremental = false;
            this.txtNCF.EsEditable = true;
            this.txtNCF.FiltroBusqueda = "";
            this.txtNCF.Font = new System.Drawing.Font("Segoe UI Variable Text", 10.5F);
            this.txtNCF.ForeColor = System.Drawing.Color.FromArgb(26, 26, 26);
            this.txtNCF.Formato = TbFormato.Texto;
            this.txtNCF.Location = new System.Drawing.Point(311, 151);
            this.txtNCF.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.txtNCF.Name = "txtNCF";
            this.txtNCF.NombreTabla = "";
            this.txtNCF.SepDecimal = '\0';
            this.txtNCF.Size = new System.Drawing.Size(164, 26);
            this.txtNCF.TabIndex = 13;
            this.txtNCF.TablaOVistaBusqueda = "";
            this.txtNCF.TipoCampoBusqueda = TbTipoCampoBusqueda.Ninguno;
            this.txtNCF.TipoDocumento = 0;
            this.txtNCF.TituloBusqueda = "BUSQUEDA GENERAL";
            this.txtNCF.ValorPorDefecto = "";
            // 
            // lblMonto
            // 
            this.lblMonto.AutoSize = true;
            this.lblMonto.BackColor = System.Drawing.Color.Transparent;
            this.lblMonto.CampoData = "";
            this.lblMonto.DSData = null;
            this.lblMonto.Font = new System.Drawing.Font("Segoe UI Variable Text", 10.5F);
            this.lblMonto.ForeColor = System.Drawing.Color.FromArgb(26, 26, 26);
            this.lblMonto.Location = new System.Drawing.Point(23, 187);
            this.lblMonto.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.lblMonto.Name = "lblMonto";
            this.lblMonto.NombreTabla = "";
            this.lblMonto.Size = new System.Drawing.Size(88, 19);
            this.lblMonto.TabIndex = 14;
            this.lblMonto.Text = "Monto Neto:";
            this.lblMonto.ValorPorDefecto = "";
            // 
            // numMonto
            // 
            this.numMonto.AValidar = null;
            this.numMonto.BackColor = System.Drawing.Color.FromArgb(255, 255, 255);
            this.numMonto.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.numMonto.CampoData = "";
            this.numMonto.DecimalPlaces = 2;
            this.numMonto.DSData = null;
            this.numMonto.EsEditable = true;
            this.numMonto.Font = new System.Drawing.Font("Segoe UI Variable Text", 10.5F);
            this.numMonto.ForeColor = System.Drawing.Color.FromArgb(26, 26, 26);
            this.numMonto.Location = new System.Drawing.Point(117, 185);
            this.numMonto.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.numMonto.Maximum = 1000000m;
            this.numMonto.Name = "numMonto";
            this.numMonto.NombreTabla = "";
            this.numMonto.Size = new System.Drawing.Size(124, 26);
            this.numMonto.TabIndex = 15;
            this.numMonto.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.numMonto.ValorPorDefecto = 0m;
            this.numMonto.ValueChanged += new System.EventHandler(this.RecalcularTotal);
            this.numMonto.DoubleClick += new System.EventHandler(this.AbrirDesgloseEfectivo);
            // 
            // lblItbis
            // 
            this.lblItbis.AutoSize = true;
            this.lblItbis.BackColor = System.Drawing.Color.Transparent;
            this.lblItbis.CampoData = "";
            this.lblItbis.DSData = null;
            this.lblItbis.Font = new System.Drawing.Font("Segoe UI Variable Text", 10.5F);
            this.lblItbis.ForeColor = System.Drawing.Color.FromArgb(26, 26, 26);
            this.lblItbis.Location = new System.Drawing.Point(264, 187);
            this.lblItbis.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.lblItbis.Name = "lblItbis";
            this.lblItbis.NombreTabla = "";
            this.lblItbis.Size = new System.Drawing.Size(42, 19);
            this.lblItbis.TabIndex = 16;
            this.lblItbis.Text = "ITBIS:";
            this.lblItbis.ValorPorDefecto = "";
            // 
            // numItbis
            // 
            this.numItbis.AValidar = null;
            this.numItbis.BackColor = System.Drawing.Color.FromArgb(255, 255, 255);
            this.numItbis.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.numItbis.CampoData = "";
            this.numItbis.DecimalPlaces = 2;
            this.numItbis.DSData = null;
            this.numItbis.EsEditable = true;
            this.numItbis.Font = new System.Drawing.Font("Segoe UI Variable Text", 10.5F);
            this.numItbis.ForeColor = System.Drawing.Color.FromArgb(26, 26, 26);
            this.numItbis.Location = new System.Drawing.Point(311, 185);
            this.numItbis.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.numItbis.Maximum = 100000m;
            this.numItbis.Name = "numItbis";
            this.numItbis.NombreTabla = "";
            this.numItbis.Size = new System.Drawing.Size(163, 26);
            this.numItbis.TabIndex = 17;
            this.numItbis.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.numItbis.ValorPorDefecto = 0m;
            this.numItbis.ValueChanged += new System.EventHandler(this.RecalcularTotal);
            // 
            // lblTotal
            // 
            this.lblTotal.AutoSize = true;
            this.lblTotal.BackColor = System.Drawing.Color.Transparent;
            this.lblTotal.CampoData = "";
            this.lblTotal.DSData = null;
            this.lblTotal.Font = new System.Drawing.Font("Segoe UI Variable Text", 10.5F);
            this.lblTotal.ForeColor = System.Drawing.Color.FromArgb(26, 26, 26);
            this.lblTotal.Location = new System.Drawing.Point(23, 221);
            this.lblTotal.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.lblTotal.Name = "lblTotal";
            this.lblTotal.NombreTabla = "";
            this.lblTotal.Size = new System.Drawing.Size(81, 19);
            this.lblTotal.TabIndex = 18;
            this.lblTotal.Text = "Total Gasto:";
            this.lblTotal.ValorPorDefecto = "";
            // 
            // lblTotalValue
            // 
            this.lblTotalValue.AutoSize = true;
            this.lblTotalValue.BackColor = System.Drawing.Color.Transparent;
            this.lblTotalValue.CampoData = "";
            this.lblTotalValue.DSData = null;
            this.lblTotalValue.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTotalValue.ForeColor = System.Drawing.Color.DarkBlue;
            this.lblTotalValue.Location = new System.Drawing.Point(117, 221);
            this.lblTotalValue.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.lblTotalValue.Name = "lblTotalValue";
            this.lblTotalValue.NombreTabla = "";
            this.lblTotalValue.Size = new System.Drawing.Size(40, 17);
            this.lblTotalValue.TabIndex = 19;
            this.lblTotalValue.Text = "0.00";
            this.lblTotalValue.ValorPorDefecto = "";
            // 
            // lblConceptoGasto
            // 
            this.lblConceptoGasto.AutoSize = true;
            this.lblConceptoGasto.BackColor = System.Drawing.Color.Transparent;
            this.lblConceptoGasto.CampoData = "";
            this.lblConceptoGasto.DSData = null;
            this.lblConceptoGasto.Font = new System.Drawing.Font("Segoe UI Variable Text", 10.5F);
            this.lblConceptoGasto.ForeColor = System.Drawing.Color.FromArgb(26, 26, 26);
            this.lblConceptoGasto.Location = new System.Drawing.Point(23, 251);
            this.lblConceptoGasto.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.lblConceptoGasto.Name = "lblConceptoGasto";
            this.lblConceptoGasto.NombreTabla = "";
            this.lblConceptoGasto.Size = new System.Drawing.Size(82, 19);
            this.lblConceptoGasto.TabIndex = 20;
            this.lblConceptoGasto.Text = "Descripción:";
            this.lblConceptoGasto.ValorPorDefecto = "";
            // 
            // txtConceptoGasto
            // 
            this.txtConceptoGasto.AMostrar = null;
            this.txtConceptoGasto.autoSenTab = true;
            this.txtConceptoGasto.AValidar = null;
            this.txtConceptoGasto.BackColor = System.Drawing.Color.FromArgb(255, 255, 255);
            this.txtConceptoGasto.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtConceptoGasto.CampoBusquedaID = "";
            this.txtConceptoGasto.CampoData = "";
            this.txtConceptoGasto.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtConceptoGasto.ColumnasBusqGeneral = null;
            this.txtConceptoGasto.CondicionABuscar = " Campo_Busqueda Like '%' + @aBuscar + '%' ";
            this.txtConceptoGasto.Decimales = 0;
            this.txtConceptoGasto.drFilaSel = null;
            this.txtConceptoGasto.DSData = null;
            this.txtConceptoGasto.EsAutoGenerado = false;
            this.txtConceptoGasto.EsBusqueda = false;
            this.txtConceptoGasto.EsBusquedaAutoIncremental = false;
            this.txtConceptoGasto.EsEditable = true;
            this.txtConceptoGasto.FiltroBusqueda = "";
            this.txtConceptoGasto.Font = new System.Drawing.Font("Segoe UI Variable Text", 10.5F);
            this.txtConceptoGasto.ForeColor = System.Drawing.Color.FromArgb(26, 26, 26);
            this.txtConceptoGasto.Formato = TbFormato.Texto;
            this.txtConceptoGasto.Location = new System.Drawing.Point(117, 249);
            this.txtConceptoGasto.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.txtConceptoGasto.Multiline = true;
            this.txtConceptoGasto.Name = "txtConceptoGasto";
            this.txtConceptoGasto.NombreTabla = "";
            this.txtConceptoGasto.SepDecimal = '\0';
            this.txtConceptoGasto.Size = new System.Drawing.Size(358, 51);
            this.txtConceptoGasto.TabIndex = 21;
            this.txtConceptoGasto.TablaOVistaBusqueda = "";
            this.txtConceptoGasto.TipoCampoBusqueda = TbTipoCampoBusqueda.Ninguno;
            this.txtConceptoGasto.TipoDocumento = 0;
            this.txtConceptoGasto.TituloBusqueda = "BUSQUEDA GENERAL";
            this.txtConceptoGasto.ValorPorDefecto = "";
            // 
            // FormCajaChicaGastosR
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 17F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Font = new System.Drawing.Font("Segoe UI", 9.75F);
            this.BackColor = System.Drawing.Color.FromArgb(240, 243, 248);
            this.ClientSize = new System.Drawing.Size(506, 374);
            this.Controls.Add(this.txtConceptoGasto);
            this.Controls.Add(this.lblConceptoGasto);
            this.Controls.Add(this.lblTotalValue);
            this.Controls.Add(this.lblTotal);
            this.Controls.Add(this.numItbis);
            this.Controls.Add(this.lblItbis);
            this.Controls.Add(this.numMonto);
            this.Controls.Add(this.lblMonto);
            this.Controls.Add(this.txtNCF);
            this.Controls.Add(this.lblNCF);
            this.Controls.Add(this.txtFacturaRef);
            this.Controls.Add(this.lblFacturaRef);
            this.Controls.Add(this.cboProveedor);
            this.Controls.Add(this.lblProveedor);
            this.Controls.Add(this.cboConcepto);
            this.Controls.Add(this.lblConcepto);
            this.Controls.Add(this.dtpFecha);
            this.Controls.Add(this.lblFecha);
            this.Controls.Add(this.lblBalanceActualValue);
            this.Controls.Add(this.lblBalanceActual);
            this.Controls.Add(this.cboCajaChica);
            this.Controls.Add(this.lblCajaNombreValue);
            this.Controls.Add(this.lblCajaNombre);
            this.Font = new System.Drawing.Font("Segoe UI", 9.75F);
            this.ForeColor = System.Drawing.Color.FromArgb(26, 26, 26);
            this.Margin = new System.Windows.Forms.Padding(41, 19, 41, 19);
            this.Name = "FormCajaChicaGastosR";
            this.NombreCampoID = "Movimiento_Id";
            this.TablaEncabezado = "TCAJA_CHICA_MOVIMIENTOS";
            this.Text = "Registro de Gasto de Caja Chica";
            this.Controls.SetChildIndex(this.pnBotones, 0);
            this.Controls.SetChildIndex(this.lblCajaNombre, 0);
            this.Controls.SetChildIndex(this.lblCajaNombreValue, 0);
            this.Controls.SetChildIndex(this.cboCajaChica, 0);
            this.Controls.SetChildIndex(this.lblBalanceActual, 0);
            this.Controls.SetChildIndex(this.lblBalanceActualValue, 0);
            this.Controls.SetChildIndex(this.lblFecha, 0);
            this.Controls.SetChildIndex(this.dtpFecha, 0);
            this.Controls.SetChildIndex(this.lblConcepto, 0);
            this.Controls.SetChildIndex(this.cboConcepto, 0);
            this.Controls.SetChildIndex(this.lblProveedor, 0);
            this.Controls.SetChildIndex(this.cboProveedor, 0);
            this.Controls.SetChildIndex(this.lblFacturaRef, 0);
            this.Controls.SetChildIndex(this.txtFacturaRef, 0);
            this.Controls.SetChildIndex(this.lblNCF, 0);
            this.Controls.SetChildIndex(this.txtNCF, 0);
            this.Controls.SetChildIndex(this.lblMonto, 0);
            this.Controls.SetChildIndex(this.numMonto, 0);
            this.Controls.SetChildIndex(this.lblItbis, 0);
            this.Controls.SetChildIndex(this.numItbis, 0);
            this.Controls.SetChildIndex(this.lblTotal, 0);
            this.Controls.SetChildIndex(this.lblTotalValue, 0);
            this.Controls.SetChildIndex(this.lblConceptoGasto, 0);
            this.Controls.SetChildIndex(this.txtConceptoGasto, 0);
            this.pnBotones.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.DSDatos)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.MyErrorProvider)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboCajaChica)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboConcepto)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboProveedor)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtFacturaRef)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtNCF)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numMonto)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numItbis)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtConceptoGasto)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
