/*
 * Opens a petty-cash box ("Caja Chica") with a starting amount. On load, GetData binds the combo
 * to the rows from GetCajasChicasCerradas, or to all boxes when that query returns nothing, picks
 * a box, and then calls CargarDatosCajaSeleccionada to show the box's responsible person and
 * authorized amount. The esCargandoCombos flag stops selection-change events from reloading
 * details while the combo is being rebound. The amount can be typed in or taken from the cash
 * breakdown dialog. GrabarDatos checks the selection and the amount, calls AperturarCaja, and only
 * on a positive result marks the form OK and closes it.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Threading.Tasks;
using DralaZo.Controles;
using DralaZo.Enums;
using DralaZo.Forms;
using DralaZo.Temas;
using DralaZo.Utilidades;
using IxteTro;

namespace BelbeLio
{
    /// <summary>
    /// Formulario para aperturar una Caja Chica con un monto inicial y usuario responsable.
    /// </summary>
    public class FormCajaChicaApertura : ERPFormRegistro
    {
        private CajaChicaBLL bll;
        /// <summary>
        /// Box id passed in by the caller. GetData falls back to VALOR_ID when it is 0 or less, and
        /// CargarDatosCajaSeleccionada and GrabarDatos overwrite it with the selected id.
        /// </summary>
        private int cajaChicaId = 0;
        /// <summary>
        /// True only while GetData rebinds the combo, so SelectedIndexChanged skips the per-row
        /// detail loads. GetData then does one explicit load at the end.
        /// </summary>
        private bool esCargandoCombos = false;

        private System.ComponentModel.IContainer components = null;
        private VelreFenLabel lblCajaNombre;
        private VelreFenCombobox cboCajaChica;
        private VelreFenLabel lblResponsable;
        private VelreFenLabel lblResponsableValue;
        private VelreFenLabel lblMontoInicial;
        private VelreFenNumericUpDown numMontoInicial;
        private VelreFenButton btnDesglosar;
        private VelreFenLabel lblObservaciones;
        private VelreFenTextBox txtObservaciones;

        /// <summary>
        /// Passing 0 makes GetData take the id from VALOR_ID instead.
        /// </summary>
        public FormCajaChicaApertura() : this(0) { }

        public FormCajaChicaApertura(int cajaId)
        {
            InitializeComponent();
            this.bll = new CajaChicaBLL();
            this.cajaChicaId = cajaId;
        }

        public override bool GetData()
        {
            bool valor = base.GetData();
            try
            {
                esCargandoCombos = true;
                DataTable dt = bll.GetCajasChicasCerradas(EmpresaId, 0);

                if (dt == null || dt.Rows.Count == 0)
                {
                    // Fallback: a null or empty first result loads the full list of boxes instead.
                    dt = bll.GetCajasChicas(EmpresaId, 0);
                }

                if (dt != null && dt.Rows.Count > 0)
                {
                    // Column names differ between the two queries. Display prefers "Nombre", then
                    // "Caja_Chica_Nombre", then the first column. Value prefers "Caja_Chica_Id",
                    // then the first column.
                    string displayMember = dt.Columns.Contains("Nombre") ? "Nombre" : (dt.Columns.Contains("Caja_Chica_Nombre") ? "Caja_Chica_Nombre" : dt.Columns[0].ColumnName);
                    string valueMember = dt.Columns.Contains("Caja_Chica_Id") ? "Caja_Chica_Id" : dt.Columns[0].ColumnName;

                    // Unbinding first and assigning DataSource last means the new DisplayMember
                    // and ValueMember are in place before the rows bind.
                    cboCajaChica.DataSource = null;
                    cboCajaChica.DisplayMember = displayMember;
                    cboCajaChica.ValueMember = valueMember;
                    cboCajaChica.DataSource = dt.DefaultView;

                    if (this.cajaChicaId <= 0)
                    {
                        // A failed parse sets the id to 0, so the first item is selected below.
                        int.TryParse(VALOR_ID, out this.cajaChicaId);
                    }

                    if (this.cajaChicaId > 0)
                    {
                        cboCajaChica.SelectedValue = this.cajaChicaId;
                    }
                    else if (cboCajaChica.Items.Count > 0)
                    {
                        cboCajaChica.SelectedIndex = 0;
                    }
                }
                else
                {
                    cboCajaChica.DataSource = null;
                    lblResponsableValue.Text = "---";
                    numMontoInicial.Value = 0.00m;

                    objUtil.MostrarMensajeAdvertencia("No hay Cajas Chicas registradas en el sistema para aperturar.", "¡Advertencia!", "Información del sistema");
                }

                // Reset before the explicit load so later user selections trigger detail loads.
                // The catch block resets it too, so the flag cannot stay true.
                esCargandoCombos = false;
                CargarDatosCajaSeleccionada();
            }
            catch (Exception ex)
            {
                esCargandoCombos = false;
                objUtil.MostrarMensajeError("Error al obtener datos de la Caja Chica: " + ex.Message, "¡Error Inesperado!", "¡Error!");
            }

            return valor;
        }

        private void cboCajaChica_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (!esCargandoCombos)
            {
                CargarDatosCajaSeleccionada();
            }
        }

        /// <summary>
        /// Returns the selected id, or 0 when nothing is selected or conversion fails.
        /// SelectedValue may be a whole DataRowView when ValueMember does not resolve, so that case
        /// reads "Caja_Chica_Id" from the row. Otherwise the value is parsed from its text, for
        /// example 7 → "7" → 7.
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
                    else if (int.TryParse(cboCajaChica.SelectedValue.ToString(), out int valId))
                    {
                        return valId;
                    }
                }
            }
            catch { }
            return 0;
        }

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
                        DataRow row = dt.Rows[0];

                        // Name lookup falls back through two column spellings and ends at
                        // "SISTEMA", so the label is never left blank for a found box.
                        string resp = objUtil.GetAsString("ResponsableNombre", row, "");
                        if (string.IsNullOrWhiteSpace(resp))
                        {
                            resp = objUtil.GetAsString("Responsable_Nombre", row, "");
                        }
                        if (string.IsNullOrWhiteSpace(resp))
                        {
                            resp = "SISTEMA";
                        }
                        lblResponsableValue.Text = resp;

                        decimal montoAut = objUtil.GetAsDecimal("Monto_Autorizado", row, 0.00m);
                        // The amount is only replaced when the authorized amount is positive.
                        // Otherwise the previous value stays: selecting box A (500) and then box B
                        // (0) leaves 500 in the field.
                        if (montoAut > 0)
                        {
                            numMontoInicial.Value = montoAut;
                        }
                        return;
                    }
                }

                // Reached when the id is 0 or the box returns no rows. Both display fields are
                // reset.
                lblResponsableValue.Text = "---";
                numMontoInicial.Value = 0.00m;
            }
            catch (Exception ex)
            {
                objUtil.MostrarMensajeError("Error al cargar detalles de la caja seleccionada: " + ex.Message, "¡Error Inesperado!", "¡Error!");
            }
        }

        /// <summary>
        /// Shared by the Desglose button Click and the amount field DoubleClick. The amount is only
        /// copied when the dialog sets lOK. A total above the field Maximum (10,000,000) makes the
        /// Value assignment throw, and that is reported by the catch block.
        /// </summary>
        private void AbrirDesgloseEfectivo(object sender, EventArgs e)
        {
            try
            {
                ERPFormDesgloseEfectivo form = new ERPFormDesgloseEfectivo();
                form.monedaId = 1;
                form.ShowDialog();
                if (form.lOK)
                {
                    numMontoInicial.Value = (decimal)form.montoDesglose;
                }
            }
            catch (Exception ex)
            {
                objUtil.MostrarMensajeError("Error al abrir desglose de efectivo: " + ex.Message, "¡Error Inesperado!", "¡Error!");
            }
        }

        public override async Task<int> GrabarDatos()
        {
            // Reads the current selection again rather than relying on the stored id. Validation
            // failures return -1 and keep the form open with focus on the offending field.
            cajaChicaId = GetSelectedCajaId();
            if (cajaChicaId <= 0)
            {
                objUtil.MostrarMensajeAdvertencia("Debe seleccionar una Caja Chica de la lista.", "¡Advertencia!", "Información del sistema");
                cboCajaChica.Focus();
                return -1;
            }

            if (numMontoInicial.Value <= 0.00m)
            {
                objUtil.MostrarMensajeAdvertencia("El Monto Inicial de Apertura debe ser mayor a cero.", "¡Advertencia!", "Información del sistema");
                numMontoInicial.Focus();
                return -1;
            }

            try
            {
                string mensaje = "";
                // AperturarCaja fills mensaje by ref. A result of 0 or less is treated as failure,
                // and that text is shown to the user.
                int resultado = bll.AperturarCaja(cajaChicaId, numMontoInicial.Value, txtObservaciones.Text.Trim(), ref mensaje, EmpresaId, OficinaId);

                if (resultado <= 0)
                {
                    objUtil.MostrarMensajeError(mensaje, "¡Error Inesperado!", "¡Error!");
                    return -1;
                }
                else
                {
                    // "N2" shows two decimals using the current culture's separators.
                    objUtil.MostrarMensajeInformacion("Caja Chica aperturada exitosamente con un fondo inicial de " + numMontoInicial.Value.ToString("N2"), "", "Información del sistema");
                    lOK = true;
                    // Setting DialogResult and lOK lets the caller detect success after the form
                    // closes.
                    this.DialogResult = System.Windows.Forms.DialogResult.OK;
                    this.Close();
                    return resultado;
                }
            }
            catch (Exception ex)
            {
                objUtil.MostrarMensajeError("Error al aperturar la Caja Chica: " + ex.Message, "¡Error Inesperado!", "¡Error!");
                return -1;
            }
        }

        private void FormCajaChicaApertura_Load(object sender, EventArgs e)
        {
            // Controls exist by Load, so GetData can bind the combo and set values.
            GetData();
        }

        protected override void ApplyThemeStyles()
        {
            base.ApplyThemeStyles();
            // Theme colors replace the fixed colors set in InitializeComponent.
            this.BackColor = ThemeManager.Background;
            this.ForeColor = ThemeManager.TextPrimary;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Layout and wiring for the form's controls. The amount field allows 2 decimals up to
        /// 10,000,000, and the combo's SelectedIndexChanged handler depends on esCargandoCombos.
        /// </summary>
        private void InitializeComponent()
        {
            this.lblCajaNombre = new DralaZo.Controles.VelreFenLabel();
            this.cboCajaChica = new DralaZo.Controles.VelreFenCombobox();
            this.lblResponsable = new DralaZo.Controles.VelreFenLabel();
            this.lblResponsableValue = new DralaZo.Controles.VelreFenLabel();
            this.lblMontoInicial = new DralaZo.Controles.VelreFenLabel();
            this.numMontoInicial = new DralaZo.Controles.VelreFenNumericUpDown();
            this.btnDesglosar = new DralaZo.Controles.VelreFenButton();
            this.lblObservaciones = new DralaZo.Controles.VelreFenLabel();
            this.txtObservaciones = new DralaZo.Controles.VelreFenTextBox();
            this.pnBotones.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.DSDatos)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.MyErrorProvider)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboCajaChica)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numMontoInicial)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtObservaciones)).BeginInit();
            this.SuspendLayout();
            // 
            // pnBotones
            // 
            this.pnBotones.BackColor = System.Drawing.Color.FromArgb(235, 235, 235);
            this.pnBotones.ForeColor = System.Drawing.Color.FromArgb(26, 26, 26);
            this.pnBotones.Location = new System.Drawing.Point(0, 241);
            this.pnBotones.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.pnBotones.Size = new System.Drawing.Size(436, 36);
            // 
            // btnGrabar
            // 
            this.btnGrabar.Location = new System.Drawing.Point(226, 0);
            this.btnGrabar.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.btnGrabar.MinimumSize = new System.Drawing.Size(105, 36);
            this.btnGrabar.Size = new System.Drawing.Size(105, 36);
            // 
            // btnCancelar
            // 
            this.btnCancelar.EstiloBoton = DralaZo.Enums.VelreFenButtonStyle.Danger;
            this.btnCancelar.ForeColor = System.Drawing.Color.FromArgb(15, 25, 40);
            this.btnCancelar.IconColor = System.Drawing.Color.FromArgb(15, 25, 40);
            this.btnCancelar.Location = new System.Drawing.Point(331, 0);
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
            this.btnSiguientePage.EstiloBoton = DralaZo.Enums.VelreFenButtonStyle.Warning;
            this.btnSiguientePage.Location = new System.Drawing.Point(121, 0);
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
            this.lblNombreUsuario.Size = new System.Drawing.Size(16, 36);
            // 
            // lblCajaNombre
            // 
            this.lblCajaNombre.AutoSize = true;
            this.lblCajaNombre.BackColor = System.Drawing.Color.Transparent;
            this.lblCajaNombre.CampoData = "";
            this.lblCajaNombre.DSData = null;
            this.lblCajaNombre.Font = new System.Drawing.Font("Segoe UI Variable Text", 10.5F);
            this.lblCajaNombre.ForeColor = System.Drawing.Color.FromArgb(26, 26, 26);
            this.lblCajaNombre.Location = new System.Drawing.Point(23, 25);
            this.lblCajaNombre.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.lblCajaNombre.Name = "lblCajaNombre";
            this.lblCajaNombre.NombreTabla = "";
            this.lblCajaNombre.Size = new System.Drawing.Size(75, 19);
            this.lblCajaNombre.TabIndex = 0;
            this.lblCajaNombre.Text = "Caja Chica:";
            this.lblCajaNombre.ValorPorDefecto = "";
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
            this.cboCajaChica.Location = new System.Drawing.Point(124, 23);
            this.cboCajaChica.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.cboCajaChica.Name = "cboCajaChica";
            this.cboCajaChica.NombreTabla = "TCAJA_CHICA_MOVIMIENTOS";
            this.cboCajaChica.OrdenAlfabetico = true;
            this.cboCajaChica.Size = new System.Drawing.Size(289, 27);
            this.cboCajaChica.SSQL = "";
            this.cboCajaChica.TabIndex = 1;
            this.cboCajaChica.TablaOVistaConsulta = "VCAJA_CHICA";
            this.cboCajaChica.UsaDataGlobal = false;
            this.cboCajaChica.ValorPorDefecto = "0";
            this.cboCajaChica.ValueMember = "Caja_Chica_Id";
            this.cboCajaChica.SelectedIndexChanged += new System.EventHandler(this.cboCajaChica_SelectedIndexChanged);
            // 
            // lblResponsable
            // 
            this.lblResponsable.AutoSize = true;
            this.lblResponsable.BackColor = System.Drawing.Color.Transparent;
            this.lblResponsable.CampoData = "";
            this.lblResponsable.DSData = null;
            this.lblResponsable.Font = new System.Drawing.Font("Segoe UI Variable Text", 10.5F);
            this.lblResponsable.ForeColor = System.Drawing.Color.FromArgb(26, 26, 26);
            this.lblResponsable.Location = new System.Drawing.Point(23, 63);
            this.lblResponsable.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.lblResponsable.Name = "lblResponsable";
            this.lblResponsable.NombreTabla = "";
            this.lblResponsable.Size = new System.Drawing.Size(88, 19);
            this.lblResponsable.TabIndex = 2;
            this.lblResponsable.Text = "Responsable:";
            this.lblResponsable.ValorPorDefecto = "";
            // 
            // lblResponsableValue
            // 
            this.lblResponsableValue.AutoSize = true;
            this.lblResponsableValue.BackColor = System.Drawing.Color.Transparent;
            this.lblResponsableValue.CampoData = "";
            this.lblResponsableValue.DSData = null;
            this.lblResponsableValue.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblResponsableValue.ForeColor = System.Drawing.Color.FromArgb(26, 26, 26);
            this.lblResponsableValue.Location = new System.Drawing.Point(124, 63);
            this.lblResponsableValue.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.lblResponsableValue.Name = "lblResponsableValue";
            this.lblResponsableValue.NombreTabla = "";
            this.lblResponsableValue.Size = new System.Drawing.Size(22, 15);
            this.lblResponsableValue.TabIndex = 3;
            this.lblResponsableValue.Text = "---";
            this.lblResponsableValue.ValorPorDefecto = "";
            // 
            // lblMontoInicial
            // 
            this.lblMontoInicial.AutoSize = true;
            this.lblMontoInicial.BackColor = System.Drawing.Color.Transparent;
            this.lblMontoInicial.CampoData = "";
            this.lblMontoInicial.DSData = null;
            this.lblMontoInicial.Font = new System.Drawing.Font("Segoe UI Variable Text", 10.5F);
            this.lblMontoInicial.ForeColor = System.Drawing.Color.FromArgb(26, 26, 26);
            this.lblMontoInicial.Location = new System.Drawing.Point(23, 103);
            this.lblMontoInicial.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.lblMontoInicial.Name = "lblMontoInicial";
            this.lblMontoInicial.NombreTabla = "";
            this.lblMontoInicial.Size = new System.Drawing.Size(92, 19);
            this.lblMontoInicial.TabIndex = 4;
            this.lblMontoInicial.Text = "Monto Inicial:";
            this.lblMontoInicial.ValorPorDefecto = "";
            // 
            // numMontoInicial
            // 
            this.numMontoInicial.AValidar = null;
            this.numMontoInicial.BackColor = System.Drawing.Color.FromArgb(255, 255, 255);
            this.numMontoInicial.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.numMontoInicial.CampoData = "";
            this.numMontoInicial.DecimalPlaces = 2;
            this.numMontoInicial.DSData = null;
            this.numMontoInicial.EsEditable = true;
            this.numMontoInicial.Font = new System.Drawing.Font("Segoe UI Variable Text", 10.5F);
            this.numMontoInicial.ForeColor = System.Drawing.Color.FromArgb(26, 26, 26);
            this.numMontoInicial.Location = new System.Drawing.Point(124, 100);
            this.numMontoInicial.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.numMontoInicial.Maximum = new decimal(new int[] { 10000000, 0, 0, 0 });
            this.numMontoInicial.Name = "numMontoInicial";
            this.numMontoInicial.NombreTabla = "";
            this.numMontoInicial.Size = new System.Drawing.Size(140, 26);
            this.numMontoInicial.TabIndex = 5;
            this.numMontoInicial.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.numMontoInicial.ValorPorDefecto = new decimal(new int[] { 0, 0, 0, 0 });
            this.numMontoInicial.DoubleClick += new System.EventHandler(this.AbrirDesgloseEfectivo);
            // 
            // btnDesglosar
            // 
            this.btnDesglosar.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnDesglosar.BackColor = System.Drawing.Color.Transparent;
            this.btnDesglosar.BadgeText = "";
            this.btnDesglosar.BorderColor = System.Drawing.Color.Transparent;
            this.btnDesglosar.BorderRadius = 4;
            this.btnDesglosar.BorderSize = 0;
            this.btnDesglosar.Checked = false;
            this.btnDesglosar.CheckedBackColor = System.Drawing.Color.Empty;
            this.btnDesglosar.CheckedForeColor = System.Drawing.Color.Empty;
            this.btnDesglosar.DescriptionColor = System.Drawing.Color.Empty;
            this.btnDesglosar.DescriptionFont = new System.Drawing.Font("Segoe UI Variable Text", 8.5F);
            this.btnDesglosar.DescriptionText = "";
            this.btnDesglosar.EnableRipple = true;
            this.btnDesglosar.EstiloBoton = DralaZo.Enums.VelreFenButtonStyle.Secondary;
            this.btnDesglosar.FiltroEstatico = null;
            this.btnDesglosar.Font = new System.Drawing.Font("Segoe UI Variable Display", 10.5F);
            this.btnDesglosar.ForeColor = System.Drawing.Color.FromArgb(255, 255, 255);
            this.btnDesglosar.IconAlignment = DralaZo.Controles.ButtonIconAlignment.Left;
            this.btnDesglosar.IconChar = "ri-search-line";
            this.btnDesglosar.IconColor = System.Drawing.Color.FromArgb(255, 255, 255);
            this.btnDesglosar.IconSize = 16;
            this.btnDesglosar.IsLoading = false;
            this.btnDesglosar.IsToggle = false;
            this.btnDesglosar.Location = new System.Drawing.Point(271, 100);
            this.btnDesglosar.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.btnDesglosar.Name = "btnDesglosar";
            this.btnDesglosar.RippleColor = System.Drawing.Color.FromArgb(80, 255, 255, 255);
            this.btnDesglosar.Size = new System.Drawing.Size(129, 23);
            this.btnDesglosar.TabIndex = 8;
            this.btnDesglosar.Text = "💵 Desglose";
            this.btnDesglosar.TipoBoton = DralaZo.Enums.TbTipoBoton.Button;
            this.btnDesglosar.UseVisualStyleBackColor = true;
            this.btnDesglosar.Click += new System.EventHandler(this.AbrirDesgloseEfectivo);
            // 
            // lblObservaciones
            // 
            this.lblObservaciones.AutoSize = true;
            this.lblObservaciones.BackColor = System.Drawing.Color.Transparent;
            this.lblObservaciones.CampoData = "";
            this.lblObservaciones.DSData = null;
            this.lblObservaciones.Font = new System.Drawing.Font("Segoe UI Variable Text", 10.5F);
            this.lblObservaciones.ForeColor = System.Drawing.Color.FromArgb(26, 26, 26);
            this.lblObservaciones.Location = new System.Drawing.Point(23, 142);
            this.lblObservaciones.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.lblObservaciones.Name = "lblObservaciones";
            this.lblObservaciones.NombreTabla = "";
            this.lblObservaciones.Size = new System.Drawing.Size(101, 19);
            this.lblObservaciones.TabIndex = 6;
            this.lblObservaciones.Text = "Observaciones:";
            this.lblObservaciones.ValorPorDefecto = "";
            // 
            // txtObservaciones
            // 
            this.txtObservaciones.AMostrar = null;
            this.txtObservaciones.autoSenTab = true;
            this.txtObservaciones.AValidar = null;
            this.txtObservaciones.BackColor = System.Drawing.Color.FromArgb(255, 255, 255);
            this.txtObservaciones.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtObservaciones.CampoBusquedaID = "";
            this.txtObservaciones.CampoData = "";
            this.txtObservaciones.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtObservaciones.ColumnasBusqGeneral = null;
            this.txtObservaciones.CondicionABuscar = " Campo_Busqueda Like \'%\' + @aBuscar + \'%\' ";
            this.txtObservaciones.Decimales = 0;
            this.txtObservaciones.drFilaSel = null;
            this.txtObservaciones.DSData = null;
            this.txtObservaciones.EsAutoGenerado = false;
            this.txtObservaciones.EsBusqueda = false;
            this.txtObservaciones.EsBusquedaAutoIncremental = false;
            this.txtObservaciones.EsEditable = true;
            this.txtObservaciones.FiltroBusqueda = "";
            this.txtObservaciones.Font = new System.Drawing.Font("Segoe UI Variable Text", 10.5F);
            this.txtObservaciones.ForeColor = System.Drawing.Color.FromArgb(26, 26, 26);
            this.txtObservaciones.Formato = DralaZo.Enums.TbFormato.AlfaNumeroTexto;
            this.txtObservaciones.Location = new System.Drawing.Point(124, 140);
            this.txtObservaciones.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.txtObservaciones.Multiline = true;
            this.txtObservaciones.Name = "txtObservaciones";
            this.txtObservaciones.NombreTabla = "";
            this.txtObservaciones.SepDecimal = '\0';
            this.txtObservaciones.Size = new System.Drawing.Size(288, 63);
            this.txtObservaciones.TabIndex = 7;
            this.txtObservaciones.TablaOVistaBusqueda = "";
            this.txtObservaciones.TipoCampoBusqueda = DralaZo.Enums.TbTipoCampoBusqueda.Id;
            this.txtObservaciones.TipoDocumento = 0;
            this.txtObservaciones.TituloBusqueda = "BUSQUEDA GENERAL";
            this.txtObservaciones.ValorPorDefecto = "";
            // 
            // FormCajaChicaApertura
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 17F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Font = new System.Drawing.Font("Segoe UI", 9.75F);
            this.BackColor = System.Drawing.Color.FromArgb(240, 243, 248);
            this.ClientSize = new System.Drawing.Size(436, 277);
            this.Controls.Add(this.txtObservaciones);
            this.Controls.Add(this.lblObservaciones);
            this.Controls.Add(this.btnDesglosar);
            this.Controls.Add(this.numMontoInicial);
            this.Controls.Add(this.lblMontoInicial);
            this.Controls.Add(this.lblResponsableValue);
            this.Controls.Add(this.lblResponsable);
            this.Controls.Add(this.cboCajaChica);
            this.Controls.Add(this.lblCajaNombre);
            this.Font = new System.Drawing.Font("Segoe UI", 9.75F);
            this.ForeColor = System.Drawing.Color.FromArgb(26, 26, 26);
            this.Margin = new System.Windows.Forms.Padding(41, 19, 41, 19);
            this.Name = "FormCajaChicaApertura";
            this.Text = "Apertura de Caja Chica";
            this.Load += new System.EventHandler(this.FormCajaChicaApertura_Load);
            this.Controls.SetChildIndex(this.pnBotones, 0);
            this.Controls.SetChildIndex(this.lblCajaNombre, 0);
            this.Controls.SetChildIndex(this.cboCajaChica, 0);
            this.Controls.SetChildIndex(this.lblResponsable, 0);
            this.Controls.SetChildIndex(this.lblResponsableValue, 0);
            this.Controls.SetChildIndex(this.lblMontoInicial, 0);
            this.Controls.SetChildIndex(this.numMontoInicial, 0);
            this.Controls.SetChildIndex(this.btnDesglosar, 0);
            this.Controls.SetChildIndex(this.lblObservaciones, 0);
            this.Controls.SetChildIndex(this.txtObservaciones, 0);
            this.pnBotones.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.DSDatos)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.MyErrorProvider)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboCajaChica)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numMontoInicial)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtObservaciones)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
