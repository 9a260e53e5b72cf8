/*
 * Edits one record of TCAJA_CHICA_CONCEPTOS in a form built on ERPFormRegistro. GetData runs the
 * base load, fills the type list and then copies the name, type, three flags and account from the
 * first row of DSDatos into the controls. The account goes through GetCuentaContable, which looks
 * the code up in TCONTA_CATALOGO for the current company and otherwise opens a search dialog; the
 * search button, F9 and Enter also reach it. GrabarDatos checks the name, builds a
 * Tcajas_Chicas_Conceptos entity from the controls and passes it to CajaChicaBLL, closing the form
 * with OK when the save returns a positive value.
 */
using IxteTro;
using DralaZo.Controles;
using DralaZo.Forms;
using DralaZo.Temas;
using DralaZo.Utilidades;
using System;
using System.ComponentModel;
using System.Data;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace BelbeLio
{
    public class FormCajaChicaConceptosR : ERPFormRegistro
    {
        /// <summary>
        /// Used only by GrabarDatos to persist the entity.
        /// </summary>
        private CajaChicaBLL bll;
        private IContainer components = null;

        private VelreFenLabel lblNombre;
        private VelreFenTextBox txtNombre;
        private VelreFenLabel lblTipo;
        private VelreFenCombobox cboTipo;
        private VelreFenLabel lblCuentaContable;
        private VelreFenTextBox txtCuentaContable;
        private VelreFenButton btnBuscarCuentaContable;
        private VelreFenTextBox txtCuentaContableDesc;
        private VelreFenCheckBox chkReqFactura;
        private VelreFenCheckBox chkReqNCF;
        private VelreFenCheckBox chkEsActivo;

        public FormCajaChicaConceptosR()
        {
            InitializeComponent();
            this.bll = new CajaChicaBLL();
            // The base class uses these table and key names for this record.
            this.TablaEncabezado = "TCAJA_CHICA_CONCEPTOS";
            this.NombreCampoID = "Concepto_Id";
        }

        public override bool GetData()
        {
            // This result is returned even if filling the controls below fails, since that error
            // is only shown to the user.
            bool value = base.GetData();
            try
            {
                // Clearing first stops repeated GetData calls from adding the six items again.
                cboTipo.Items.Clear();
                cboTipo.Items.Add("GASTO");
                cboTipo.Items.Add("REPOSICION");
                cboTipo.Items.Add("AJUSTE");
                cboTipo.Items.Add("REINTEGRO");
                cboTipo.Items.Add("APERTURA");
                cboTipo.Items.Add("CIERRE");
                // New records default to the first type. A stored type that is not in this list
                // also leaves this selection.
                cboTipo.SelectedIndex = 0;

                // With no dataset, table or row, the form is filling a new record: only the type
                // is set, and the check boxes keep their designer state, with only chkEsActivo
                // checked.
                if (DSDatos != null && DSDatos.Tables.Count > 0 && DSDatos.Tables[0].Rows.Count > 0)
                {
                    DataRow row = DSDatos.Tables[0].Rows[0];
                    txtNombre.Text = base.objUtil.GetAsString("Nombre", row, "");
                    
                    string tipo = base.objUtil.GetAsString("Tipo", row, "");
                    // Only an exact match to one of the items is selected.
                    if (!string.IsNullOrEmpty(tipo) && cboTipo.Items.Contains(tipo))
                    {
                        cboTipo.SelectedItem = tipo;
                    }

                    chkReqFactura.Checked = base.objUtil.GetAsBoolean("Requiere_Factura", row);
                    chkReqNCF.Checked = base.objUtil.GetAsBoolean("Requiere_NCF", row);
                    chkEsActivo.Checked = base.objUtil.GetAsBoolean("EsActivo", row);

                    // A stored account that no longer matches the catalog filter opens the search
                    // dialog while the record loads.
                    string cuentaContable = base.objUtil.GetAsString("Cuenta_Contable", row, "");
                    if (!string.IsNullOrEmpty(cuentaContable))
                    {
                        // On a catalog match, both boxes are filled from the catalog row rather
                        // than from the stored value.
                        GetCuentaContable(cuentaContable);
                    }
                }
            }
            catch (Exception ex)
            {
                base.objUtil.MostrarMensajeError("Error al obtener datos del concepto: " + ex.Message, "¡Error Inesperado!", "¡Error!", "GetData", 56);
            }
            return value;
        }

        /// <summary>
        /// Resolves an account code to a row of TCONTA_CATALOGO and fills the code and description
        /// boxes. With no code, or a code that matches no non-control account of this company, it
        /// opens the search dialog instead. If nothing is chosen, the boxes keep their current
        /// text.
        /// </summary>
        private void GetCuentaContable(string cuentaNo = "")
        {
            DataTable dtCuentaContable = null;
            DataRow drCuentaContable = null;
            // Created before the try so that the finally block can reach it.
            ERPFormBusquedaGeneral frm = new ERPFormBusquedaGeneral();
            try
            {
                // The default is empty, so the button and F9 skip the direct lookup and go
                // straight to the dialog.
                cuentaNo = cuentaNo.Trim();
                if (!string.IsNullOrEmpty(cuentaNo))
                {
                    // TOP 1 keeps a single row even if the catalog holds the code more than once.
                    string sSQL = "SELECT TOP 1 Cuenta_Contable, Descripcion FROM TCONTA_CATALOGO ";
                    // Single quotes are doubled so the typed code stays inside the SQL string
                    // literal. EsControl = 0 limits matches to non-control accounts.
                    sSQL += "WHERE Empresa_Id = " + EmpresaId.ToString() + " AND EsControl = 0 AND Cuenta_Contable = '" + cuentaNo.Replace("'", "''") + "'";
                    dtCuentaContable = base.objDB.GetSQL(sSQL);
                    if (dtCuentaContable != null && dtCuentaContable.Rows.Count > 0)
                    {
                        drCuentaContable = dtCuentaContable.Rows[0];
                    }
                }

                if (drCuentaContable == null)
                {
                    frm.titulo = "BUSQUEDA DE CUENTAS CONTABLES";
                    frm.TablaOVista = "TCONTA_CATALOGO";
                    // Same company and EsControl filter as the direct query, so the dialog offers
                    // only accounts the lookup would accept.
                    frm.FiltroEstatico = "Empresa_Id = " + this.EmpresaId.ToString() + " AND EsControl = 0";

                    frm.columnas = new MyColumna[2];

                    MyColumna myColumna = new MyColumna();
                    myColumna.NombreCampo = "Cuenta_Contable";
                    myColumna.HeaderText = "Cuenta Contable";
                    myColumna.Ancho = 140;
                    frm.columnas[0] = myColumna;

                    myColumna = new MyColumna();
                    myColumna.NombreCampo = "Descripcion";
                    myColumna.HeaderText = "Descripción";
                    myColumna.Ancho = -1;
                    frm.columnas[1] = myColumna;

                    frm.ShowDialog();

                    // Only a row chosen in the dialog replaces the lookup result.
                    if (frm.FilaSelecionada != null)
                    {
                        drCuentaContable = frm.FilaSelecionada;
                    }
                }

                if (drCuentaContable != null)
                {
                    // Trimming drops padding from the catalog values, so "1101  " shows as "1101".
                    txtCuentaContable.Text = base.objUtil.GetAsString("Cuenta_Contable", drCuentaContable, "").Trim();
                    txtCuentaContableDesc.Text = base.objUtil.GetAsString("Descripcion", drCuentaContable, "").Trim();
                }
            }
            catch (Exception ex)
            {
                base.objUtil.MostrarMensajeError("Error al buscar Cuenta Contable: " + ex.Message, "¡Error Inesperado!", "¡Error!", "GetCuentaContable", 111);
            }
            finally
            {
                // Disposed in every path, including when the dialog was never shown.
                frm.Dispose();
            }
        }

        private void btnBuscarCuentaContable_Click(object sender, EventArgs e)
        {
            // Called with no code, so it goes straight to the dialog.
            this.GetCuentaContable();
        }

        private void txtCuentaContable_KeyDown(object sender, KeyEventArgs e)
        {
            // F9 ignores the typed text and always opens the dialog. Enter looks up the typed
            // code here: autoSenTab suppresses its KeyPress.
            if (e.KeyCode == Keys.F9)
            {
                this.GetCuentaContable();
            }
            else if (e.KeyCode == Keys.Enter)
            {
                this.GetCuentaContable(txtCuentaContable.Text.Trim());
            }
        }

        public override async Task<int> GrabarDatos()
        {
            try
            {
                // A name of only spaces is rejected too, and focus returns to the name box so it
                // can be corrected.
                if (string.IsNullOrWhiteSpace(this.txtNombre.Text))
                {
                    base.objUtil.MostrarMensajeAdvertencia("Ingrese el nombre del concepto.", "¡Advertencia!", "Información del sistema");
                    this.txtNombre.Focus();
                    return -1;
                }

                int concepto_id = 0;
                // A non-numeric or empty VALOR_ID leaves concepto_id at 0.
                int.TryParse(this.VALOR_ID, out concepto_id);

                // Every field is read from the controls at save time, so the account saved is
                // whatever text the account box holds now, whether it came from a lookup or was
                // typed.
                var entity = new WelneRa.Tcajas_Chicas_Conceptos
                {
                    Concepto_Id = concepto_id,
                    Empresa_Id = this.EmpresaId,
                    Nombre = this.txtNombre.Text.Trim(),
                    Tipo = this.cboTipo.SelectedItem != null ? this.cboTipo.SelectedItem.ToString() : "GASTO",
                    Requiere_Factura = this.chkReqFactura.Checked,
                    Requiere_NCF = this.chkReqNCF.Checked,
                    Cuenta_Contable = this.txtCuentaContable.Text.Trim(),
                    EsActivo = this.chkEsActivo.Checked
                };

                string mensaje = "";
                // GuardarConcepto writes its error text into mensaje, and that text is shown below
                // when the result is not positive.
                int result = bll.GuardarConcepto(entity, ref mensaje);

                // Only a positive result counts as saved. The form then closes with OK and sets
                // lOK.
                if (result > 0)
                {
                    base.objUtil.MostrarMensajeInformacion("Concepto guardado satisfactoriamente.", "", "Información del sistema");
                    this.lOK = true;
                    this.DialogResult = DialogResult.OK;
                    // The form closes before the result is returned.
                    this.Close();
                    return result;
                }
                else
                {
                    base.objUtil.MostrarMensajeError("Error al guardar concepto: " + mensaje, "¡Error Inesperado!", "¡Error!", "GrabarDatos", 178);
                    // Validation failures, save failures and exceptions all return -1.
                    return -1;
                }
            }
            catch (Exception ex)
            {
                base.objUtil.MostrarMensajeError("Error al guardar concepto: " + ex.Message, "¡Error Inesperado!", "¡Error!", "GrabarDatos", 184);
            }
            // Reached only after an exception, since every other path returns inside the try.
            return await Task.FromResult(-1);
        }

        protected override void ApplyThemeStyles()
        {
            // The base styles are applied first, so the two colors set below replace any the base
            // set on the form.
            base.ApplyThemeStyles();
            this.BackColor = ThemeManager.Background;
            this.ForeColor = ThemeManager.TextPrimary;
        }

        protected override void Dispose(bool disposing)
        {
            // Releases components only when it was set and disposing is true, then always lets the
            // base dispose.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates the controls, places them and wires their events. The account box's KeyDown
        /// handler and the search button's Click handler are attached only here. BeginInit/EndInit
        /// and SuspendLayout/ResumeLayout bracket the property setup so that layout and
        /// initialization run once at the end. Each SetChildIndex(…, 0) moves its control to the
        /// front of the z-order in turn, so chkEsActivo ends up frontmost. txtCuentaContableDesc is
        /// read-only, so its text changes only through GetCuentaContable.
        /// </summary>
        private void InitializeComponent()
        {
            this.lblNombre = new DralaZo.Controles.VelreFenLabel();
            this.txtNombre = new DralaZo.Controles.VelreFenTextBox();
            this.lblTipo = new DralaZo.Controles.VelreFenLabel();
            this.cboTipo = new DralaZo.Controles.VelreFenCombobox();
            this.lblCuentaContable = new DralaZo.Controles.VelreFenLabel();
            this.txtCuentaContable = new DralaZo.Controles.VelreFenTextBox();
            this.btnBuscarCuentaContable = new DralaZo.Controles.VelreFenButton();
            this.txtCuentaContableDesc = new DralaZo.Controles.VelreFenTextBox();
            this.chkReqFactura = new DralaZo.Controles.VelreFenCheckBox();
            this.chkReqNCF = new DralaZo.Controles.VelreFenCheckBox();
            this.chkEsActivo = new DralaZo.Controles.VelreFenCheckBox();

            this.pnBotones.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.DSDatos)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.MyErrorProvider)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtNombre)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboTipo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCuentaContable)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCuentaContableDesc)).BeginInit();
            this.SuspendLayout();

            // pnBotones
            this.pnBotones.BackColor = System.Drawing.Color.FromArgb(225, 232, 242);
            this.pnBotones.Location = new System.Drawing.Point(0, 235);
            this.pnBotones.Margin = new System.Windows.Forms.Padding(2);
            this.pnBotones.Size = new System.Drawing.Size(538, 29);

            // btnGrabar
            this.btnGrabar.Location = new System.Drawing.Point(374, 0);
            this.btnGrabar.Margin = new System.Windows.Forms.Padding(2);
            this.btnGrabar.MinimumSize = new System.Drawing.Size(82, 29);
            this.btnGrabar.Size = new System.Drawing.Size(82, 29);

            // btnCancelar
            this.btnCancelar.EstiloBoton = DralaZo.Enums.VelreFenButtonStyle.Default;
            this.btnCancelar.ForeColor = System.Drawing.Color.FromArgb(15, 25, 40);
            this.btnCancelar.IconColor = System.Drawing.Color.FromArgb(15, 25, 40);
            this.btnCancelar.Location = new System.Drawing.Point(456, 0);
            this.btnCancelar.Margin = new System.Windows.Forms.Padding(2);
            this.btnCancelar.MinimumSize = new System.Drawing.Size(82, 29);
            this.btnCancelar.Size = new System.Drawing.Size(82, 29);

            // btnAnterior
            this.btnAnterior.Margin = new System.Windows.Forms.Padding(2);
            this.btnAnterior.MinimumSize = new System.Drawing.Size(82, 29);
            this.btnAnterior.Size = new System.Drawing.Size(82, 29);
            this.toolTip1.SetToolTip(this.btnAnterior, "CTRL + A = Anterior ");

            // btnSiguientePage
            this.btnSiguientePage.EstiloBoton = DralaZo.Enums.VelreFenButtonStyle.PrimaryOutline;
            this.btnSiguientePage.Location = new System.Drawing.Point(292, 0);
            this.btnSiguientePage.Margin = new System.Windows.Forms.Padding(2);
            this.btnSiguientePage.MinimumSize = new System.Drawing.Size(82, 29);
            this.btnSiguientePage.Size = new System.Drawing.Size(82, 29);
            this.toolTip1.SetToolTip(this.btnSiguientePage, "CTRL + S = Siguiente ");

            // lblNombreUsuario
            this.lblNombreUsuario.Location = new System.Drawing.Point(82, 0);
            this.lblNombreUsuario.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.lblNombreUsuario.Size = new System.Drawing.Size(210, 29);

            // lblNombre
            this.lblNombre.AutoSize = true;
            this.lblNombre.BackColor = System.Drawing.Color.Transparent;
            this.lblNombre.CampoData = "";
            this.lblNombre.DSData = null;
            this.lblNombre.Font = new System.Drawing.Font("Segoe UI", 9.75F);
            this.lblNombre.ForeColor = System.Drawing.Color.FromArgb(15, 25, 40);
            this.lblNombre.Location = new System.Drawing.Point(23, 26);
            this.lblNombre.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.lblNombre.Name = "lblNombre";
            this.lblNombre.NombreTabla = "";
            this.lblNombre.Size = new System.Drawing.Size(120, 17);
            this.lblNombre.TabIndex = 0;
            this.lblNombre.Text = "Nombre Concepto:";
            this.lblNombre.ValorPorDefecto = "";

            // txtNombre
            this.txtNombre.AMostrar = null;
            this.txtNombre.autoSenTab = true;
            this.txtNombre.AValidar = null;
            this.txtNombre.BackColor = System.Drawing.Color.FromArgb(255, 255, 255);
            this.txtNombre.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtNombre.CampoBusquedaID = "";
            this.txtNombre.CampoData = "";
            this.txtNombre.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtNombre.ColumnasBusqGeneral = null;
            this.txtNombre.CondicionABuscar = " Campo_Busqueda Like \'%\' + @aBuscar + \'%\' ";
            this.txtNombre.Decimales = 0;
            this.txtNombre.drFilaSel = null;
            this.txtNombre.DSData = null;
            this.txtNombre.EsAutoGenerado = false;
            this.txtNombre.EsBusqueda = false;
            this.txtNombre.EsBusquedaAutoIncremental = false;
            this.txtNombre.EsEditable = true;
            this.txtNombre.FiltroBusqueda = "";
            this.txtNombre.Font = new System.Drawing.Font("Segoe UI Variable Text", 10.5F);
            this.txtNombre.ForeColor = System.Drawing.Color.FromArgb(15, 25, 40);
            this.txtNombre.Formato = DralaZo.Enums.TbFormato.Texto;
            this.txtNombre.Location = new System.Drawing.Point(147, 23);
            this.txtNombre.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.txtNombre.Name = "txtNombre";
            this.txtNombre.NombreTabla = "";
            this.txtNombre.SepDecimal = char.MinValue;
            this.txtNombre.Size = new System.Drawing.Size(312, 26);
            this.txtNombre.TabIndex = 1;
            this.txtNombre.TablaOVistaBusqueda = "";
            this.txtNombre.TipoCampoBusqueda = DralaZo.Enums.TbTipoCampoBusqueda.Texto;
            this.txtNombre.TipoDocumento = 0;
            this.txtNombre.TituloBusqueda = "BUSQUEDA GENERAL";
            this.txtNombre.ValorPorDefecto = "";

            // lblTipo
            this.lblTipo.AutoSize = true;
            this.lblTipo.BackColor = System.Drawing.Color.Transparent;
            this.lblTipo.CampoData = "";
            this.lblTipo.DSData = null;
            this.lblTipo.Font = new System.Drawing.Font("Segoe UI", 9.75F);
            this.lblTipo.ForeColor = System.Drawing.Color.FromArgb(15, 25, 40);
            this.lblTipo.Location = new System.Drawing.Point(23, 64);
            this.lblTipo.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.lblTipo.Name = "lblTipo";
            this.lblTipo.NombreTabla = "";
            this.lblTipo.Size = new System.Drawing.Size(116, 17);
            this.lblTipo.TabIndex = 2;
            this.lblTipo.Text = "Tipo de Concepto:";
            this.lblTipo.ValorPorDefecto = "";

            // cboTipo
            this.cboTipo.AnadirItensSeleccione = false;
            this.cboTipo.AValidar = null;
            this.cboTipo.BackColor = System.Drawing.Color.FromArgb(255, 255, 255);
            this.cboTipo.CampoData = "";
            this.cboTipo.CampoJoinCombobox2 = "";
            this.cboTipo.ComboboxAFiltrar = null;
            this.cboTipo.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cboTipo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboTipo.DSData = null;
            this.cboTipo.EsEditable = true;
            this.cboTipo.EsTablaSistema = false;
            this.cboTipo.FiltroBusqueda = "";
            this.cboTipo.Font = new System.Drawing.Font("Segoe UI Variable Text", 10.5F);
            this.cboTipo.ForeColor = System.Drawing.Color.FromArgb(15, 25, 40);
            this.cboTipo.FormattingEnabled = true;
            this.cboTipo.Location = new System.Drawing.Point(147, 61);
            this.cboTipo.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.cboTipo.Name = "cboTipo";
            this.cboTipo.NombreTabla = "";
            this.cboTipo.OrdenAlfabetico = true;
            this.cboTipo.Size = new System.Drawing.Size(312, 27);
            this.cboTipo.SSQL = "";
            this.cboTipo.TabIndex = 3;
            this.cboTipo.TablaOVistaConsulta = "";
            this.cboTipo.UsaDataGlobal = false;
            this.cboTipo.ValorPorDefecto = "0";

            // lblCuentaContable
            this.lblCuentaContable.AutoSize = true;
            this.lblCuentaContable.BackColor = System.Drawing.Color.Transparent;
            this.lblCuentaContable.CampoData = "";
            this.lblCuentaContable.DSData = null;
            this.lblCuentaContable.Font = new System.Drawing.Font("Segoe UI", 9.75F);
            this.lblCuentaContable.ForeColor = System.Drawing.Color.FromArgb(15, 25, 40);
            this.lblCuentaContable.Location = new System.Drawing.Point(23, 102);
            this.lblCuentaContable.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.lblCuentaContable.Name = "lblCuentaContable";
            this.lblCuentaContable.NombreTabla = "";
            this.lblCuentaContable.Size = new System.Drawing.Size(107, 17);
            this.lblCuentaContable.TabIndex = 4;
            this.lblCuentaContable.Text = "Cuenta Contable:";
            this.lblCuentaContable.ValorPorDefecto = "";

            // txtCuentaContable
            this.txtCuentaContable.AMostrar = null;
            this.txtCuentaContable.autoSenTab = true;
            this.txtCuentaContable.AValidar = null;
            this.txtCuentaContable.BackColor = System.Drawing.Color.FromArgb(255, 255, 255);
            this.txtCuentaContable.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtCuentaContable.CampoBusquedaID = "";
            this.txtCuentaContable.CampoData = "";
            this.txtCuentaContable.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtCuentaContable.ColumnasBusqGeneral = null;
            this.txtCuentaContable.CondicionABuscar = " Campo_Busqueda Like \'%\' + @aBuscar + \'%\' ";
            this.txtCuentaContable.Decimales = 0;
            this.txtCuentaContable.drFilaSel = null;
            this.txtCuentaContable.DSData = null;
            this.txtCuentaContable.EsAutoGenerado = false;
            this.txtCuentaContable.EsBusqueda = false;
            this.txtCuentaContable.EsBusquedaAutoIncremental = false;
            this.txtCuentaContable.EsEditable = true;
            this.txtCuentaContable.FiltroBusqueda = "";
            this.txtCuentaContable.Font = new System.Drawing.Font("Segoe UI Variable Text", 10.5F);
            this.txtCuentaContable.ForeColor = System.Drawing.Color.FromArgb(15, 25, 40);
            this.txtCuentaContable.Formato = DralaZo.Enums.TbFormato.Texto;
            this.txtCuentaContable.Location = new System.Drawing.Point(147, 99);
            this.txtCuentaContable.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.txtCuentaContable.Name = "txtCuentaContable";
            this.txtCuentaContable.NombreTabla = "";
            this.txtCuentaContable.SepDecimal = char.MinValue;
            this.txtCuentaContable.Size = new System.Drawing.Size(94, 26);
            this.txtCuentaContable.TabIndex = 5;
            this.txtCuentaContable.TablaOVistaBusqueda = "";
            this.txtCuentaContable.TipoCampoBusqueda = DralaZo.Enums.TbTipoCampoBusqueda.Texto;
            this.txtCuentaContable.TipoDocumento = 0;
            this.txtCuentaContable.TituloBusqueda = "BUSQUEDA GENERAL";
            this.txtCuentaContable.ValorPorDefecto = "";
            this.txtCuentaContable.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtCuentaContable_KeyDown);

            // btnBuscarCuentaContable
            this.btnBuscarCuentaContable.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnBuscarCuentaContable.BackColor = System.Drawing.Color.Transparent;
            this.btnBuscarCuentaContable.BadgeText = "";
            this.btnBuscarCuentaContable.BorderColor = System.Drawing.Color.Transparent;
            this.btnBuscarCuentaContable.BorderRadius = 4;
            this.btnBuscarCuentaContable.BorderSize = 0;
            this.btnBuscarCuentaContable.Checked = false;
            this.btnBuscarCuentaContable.CheckedBackColor = System.Drawing.Color.Empty;
            this.btnBuscarCuentaContable.CheckedForeColor = System.Drawing.Color.Empty;
            this.btnBuscarCuentaContable.DescriptionColor = System.Drawing.Color.Empty;
            this.btnBuscarCuentaContable.DescriptionFont = new System.Drawing.Font("Segoe UI Variable Text", 8.5F);
            this.btnBuscarCuentaContable.DescriptionText = "";
            this.btnBuscarCuentaContable.EnableRipple = true;
            this.btnBuscarCuentaContable.EstiloBoton = DralaZo.Enums.VelreFenButtonStyle.Primary;
            this.btnBuscarCuentaContable.FiltroEstatico = null;
            this.btnBuscarCuentaContable.Font = new System.Drawing.Font("Segoe UI Variable Display", 10.5F, System.Drawing.FontStyle.Bold);
            this.btnBuscarCuentaContable.ForeColor = System.Drawing.Color.FromArgb(255, 255, 255);
            this.btnBuscarCuentaContable.IconAlignment = DralaZo.Controles.ButtonIconAlignment.left;
            this.btnBuscarCuentaContable.IconChar = "ri-search-line";
            this.btnBuscarCuentaContable.IconColor = System.Drawing.Color.FromArgb(255, 255, 255);
            this.btnBuscarCuentaContable.IconSize = 16;
            this.btnBuscarCuentaContable.IsLoading = false;
            this.btnBuscarCuentaContable.IsToggle = false;
            this.btnBuscarCuentaContable.Location = new System.Drawing.Point(244, 99);
            this.btnBuscarCuentaContable.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.btnBuscarCuentaContable.Name = "btnBuscarCuentaContable";
            this.btnBuscarCuentaContable.RippleColor = System.Drawing.Color.FromArgb(80, 255, 255, 255);
            this.btnBuscarCuentaContable.Size = new System.Drawing.Size(35, 24);
            this.btnBuscarCuentaContable.TabIndex = 6;
            this.btnBuscarCuentaContable.TipoBoton = DralaZo.Enums.TbTipoBoton.Normal;
            this.btnBuscarCuentaContable.UseVisualStyleBackColor = true;
            this.btnBuscarCuentaContable.Click += new System.EventHandler(this.btnBuscarCuentaContable_Click);

            // txtCuentaContableDesc
            this.txtCuentaContableDesc.AMostrar = null;
            this.txtCuentaContableDesc.autoSenTab = true;
            this.txtCuentaContableDesc.AValidar = null;
            this.txtCuentaContableDesc.BackColor = System.Drawing.Color.FromArgb(230, 238, 248);
            this.txtCuentaContableDesc.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtCuentaContableDesc.CampoBusquedaID = "";
            this.txtCuentaContableDesc.CampoData = "";
            this.txtCuentaContableDesc.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtCuentaContableDesc.ColumnasBusqGeneral = null;
            this.txtCuentaContableDesc.CondicionABuscar = " Campo_Busqueda Like \'%\' + @aBuscar + \'%\' ";
            this.txtCuentaContableDesc.Decimales = 0;
            this.txtCuentaContableDesc.drFilaSel = null;
            this.txtCuentaContableDesc.DSData = null;
            this.txtCuentaContableDesc.EsAutoGenerado = false;
            this.txtCuentaContableDesc.EsBusqueda = false;
            this.txtCuentaContableDesc.EsBusquedaAutoIncremental = false;
            this.txtCuentaContableDesc.EsEditable = true;
            this.txtCuentaContableDesc.FiltroBusqueda = "";
            this.txtCuentaContableDesc.Font = new System.Drawing.Font("Segoe UI Variable Text", 10.5F);
            this.txtCuentaContableDesc.ForeColor = System.Drawing.Color.FromArgb(80, 95, 115);
            this.txtCuentaContableDesc.Formato = DralaZo.Enums.TbFormato.Texto;
            this.txtCuentaContableDesc.Location = new System.Drawing.Point(283, 99);
            this.txtCuentaContableDesc.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.txtCuentaContableDesc.Name = "txtCuentaContableDesc";
            this.txtCuentaContableDesc.NombreTabla = "";
            this.txtCuentaContableDesc.ReadOnly = true;
            this.txtCuentaContableDesc.SepDecimal = char.MinValue;
            this.txtCuentaContableDesc.Size = new System.Drawing.Size(175, 26);
            this.txtCuentaContableDesc.TabIndex = 7;
            this.txtCuentaContableDesc.TablaOVistaBusqueda = "";
            this.txtCuentaContableDesc.TipoCampoBusqueda = DralaZo.Enums.TbTipoCampoBusqueda.Texto;
            this.txtCuentaContableDesc.TipoDocumento = 0;
            this.txtCuentaContableDesc.TituloBusqueda = "BUSQUEDA GENERAL";
            this.txtCuentaContableDesc.ValorPorDefecto = "";

            // chkReqFactura
            this.chkReqFactura.AutoSize = true;
            this.chkReqFactura.BackColor = System.Drawing.Color.Transparent;
            this.chkReqFactura.CampoData = "";
            this.chkReqFactura.DSData = null;
            this.chkReqFactura.EsEditable = true;
            this.chkReqFactura.EsModificable = true;
            this.chkReqFactura.FiltroBusqueda = "";
            this.chkReqFactura.Font = new System.Drawing.Font("Segoe UI", 9.75F);
            this.chkReqFactura.Location = new System.Drawing.Point(147, 145);
            this.chkReqFactura.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.chkReqFactura.Name = "chkReqFactura";
            this.chkReqFactura.NombreTabla = "";
            this.chkReqFactura.Size = new System.Drawing.Size(160, 21);
            this.chkReqFactura.TabIndex = 8;
            this.chkReqFactura.Text = "Requiere Factura";
            this.chkReqFactura.UseVisualStyleBackColor = true;
            this.chkReqFactura.ValorPorDefecto = true;

            // chkReqNCF
            this.chkReqNCF.AutoSize = true;
            this.chkReqNCF.BackColor = System.Drawing.Color.Transparent;
            this.chkReqNCF.CampoData = "";
            this.chkReqNCF.DSData = null;
            this.chkReqNCF.EsEditable = true;
            this.chkReqNCF.EsModificable = true;
            this.chkReqNCF.FiltroBusqueda = "";
            this.chkReqNCF.Font = new System.Drawing.Font("Segoe UI", 9.75F);
            this.chkReqNCF.Location = new System.Drawing.Point(275, 145);
            this.chkReqNCF.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.chkReqNCF.Name = "chkReqNCF";
            this.chkReqNCF.NombreTabla = "";
            this.chkReqNCF.Size = new System.Drawing.Size(160, 21);
            this.chkReqNCF.TabIndex = 9;
            this.chkReqNCF.Text = "Requiere NCF";
            this.chkReqNCF.UseVisualStyleBackColor = true;
            this.chkReqNCF.ValorPorDefecto = true;

            // chkEsActivo
            this.chkEsActivo.AutoSize = true;
            this.chkEsActivo.BackColor = System.Drawing.Color.Transparent;
            this.chkEsActivo.CampoData = "";
            this.chkEsActivo.Checked = true;
            this.chkEsActivo.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkEsActivo.DSData = null;
            this.chkEsActivo.EsEditable = true;
            this.chkEsActivo.EsModificable = true;
            this.chkEsActivo.FiltroBusqueda = "";
            this.chkEsActivo.Font = new System.Drawing.Font("Segoe UI", 9.75F);
            this.chkEsActivo.Location = new System.Drawing.Point(147, 179);
            this.chkEsActivo.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.chkEsActivo.Name = "chkEsActivo";
            this.chkEsActivo.NombreTabla = "";
            this.chkEsActivo.Size = new System.Drawing.Size(120, 21);
            this.chkEsActivo.TabIndex = 10;
            this.chkEsActivo.Text = "Es Activo";
            this.chkEsActivo.UseVisualStyleBackColor = true;
            this.chkEsActivo.ValorPorDefecto = true;

            // Form
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 17F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Font = new System.Drawing.Font("Segoe UI", 9.75F);
            this.BackColor = System.Drawing.Color.FromArgb(240, 243, 248);
            this.ClientSize = new System.Drawing.Size(538, 264);
            this.Controls.Add(this.chkEsActivo);
            this.Controls.Add(this.chkReqNCF);
            this.Controls.Add(this.chkReqFactura);
            this.Controls.Add(this.txtCuentaContableDesc);
            this.Controls.Add(this.btnBuscarCuentaContable);
            this.Controls.Add(this.txtCuentaContable);
            this.Controls.Add(this.lblCuentaContable);
            this.Controls.Add(this.cboTipo);
            this.Controls.Add(this.lblTipo);
            this.Controls.Add(this.txtNombre);
            this.Controls.Add(this.lblNombre);
            this.Font = new System.Drawing.Font("Segoe UI", 9.75F);
            this.ForeColor = System.Drawing.Color.FromArgb(15, 25, 40);
            this.Margin = new System.Windows.Forms.Padding(41, 20, 41, 20);
            this.Name = "FormCajaChicaConceptosR";
            this.Text = "Registro de Concepto de Caja Chica";

            this.Controls.SetChildIndex(this.pnBotones, 0);
            this.Controls.SetChildIndex(this.lblNombre, 0);
            this.Controls.SetChildIndex(this.txtNombre, 0);
            this.Controls.SetChildIndex(this.lblTipo, 0);
            this.Controls.SetChildIndex(this.cboTipo, 0);
            this.Controls.SetChildIndex(this.lblCuentaContable, 0);
            this.Controls.SetChildIndex(this.txtCuentaContable, 0);
            this.Controls.SetChildIndex(this.btnBuscarCuentaContable, 0);
            this.Controls.SetChildIndex(this.txtCuentaContableDesc, 0);
            this.Controls.SetChildIndex(this.chkReqFactura, 0);
            this.Controls.SetChildIndex(this.chkReqNCF, 0);
            this.Controls.SetChildIndex(this.chkEsActivo, 0);

            this.pnBotones.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.DSDatos)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.MyErrorProvider)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtNombre)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboTipo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCuentaContable)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCuentaContableDesc)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
