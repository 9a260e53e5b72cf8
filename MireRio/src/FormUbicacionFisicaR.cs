/*
 * Edits one physical-location record of TUBICACIONES, keyed by Ubicacion_Id, through controls that
 * name its columns: description, office, active flag and supervisor. GetEmpleado resolves a
 * supervisor into the shared fields empleadoId and nombre, either by a code lookup or through the
 * employee search dialog. GetData and the Buscar click handler both call it and then copy those
 * two fields into the supervisor boxes, so the copy has to come after the call.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using IxteTro;
using DralaZo.Utilidades;
using WelneRa;

namespace MireRio
{
    /// <summary>
    /// TablaEncabezado and NombreCampoID, set in InitializeComponent, name the table and the key
    /// column that the inherited record flow uses.
    /// </summary>
    public class FormUbicacionFisicaR : DralaZo.Forms.ERPFormRegistro
    {
        #region Declaraciones

        private readonly EmpleadosBLL _empleadosBLL = new EmpleadosBLL();

        /// <summary>
        /// Supervisor ID written by GetEmpleado; 0 means that no employee was found or picked.
        /// </summary>
        private int empleadoId;
        private IContainer components;
        private DralaZo.Controles.VelreFenCheckBox ERPCheckBox1;
        private DralaZo.Controles.VelreFenTextBox txtDescripcion;
        private DralaZo.Controles.VelreFenLabel label2;
        private DralaZo.Controles.VelreFenTextBox txtCodigo;
        private DralaZo.Controles.VelreFenLabel label1;
        private DralaZo.Controles.VelreFenLabel label3;
        private DralaZo.Controles.VelreFenCombobox cbxOficina;
        private GroupBox groupBox2;
        private DralaZo.Controles.VelreFenButton btnBuscarSupervisor;
        private DralaZo.Controles.VelreFenLabel label5;
        private DralaZo.Controles.VelreFenTextBox txtSupervisorNombre;
        private DralaZo.Controles.VelreFenTextBox txtSupervisorId;
        private DralaZo.Controles.VelreFenLabel label6;
        /// <summary>
        /// Display name written by GetEmpleado alongside empleadoId.
        /// </summary>
        private string nombre = "";

        #endregion Declaraciones

        #region Constructores

        public FormUbicacionFisicaR()
        {
            InitializeComponent();
        }

        #endregion Constructores

        #region Metodos

        /// <summary>
        /// Fills empleadoId and nombre for the supervisor. A non-empty code is looked up by code or
        /// ID number, and an empty one opens the employee search dialog instead.
        /// </summary>
        private void GetEmpleado(string codigo = "")
        {
            DataRow drFilaSel = null;
            // The search form is created on every call, even when a code is given and the dialog
            // is never shown.
            var frmBusq = new FormEmpleados();
            try
            {
                // Reset first so that a failed lookup or a closed dialog leaves ID 0 and "(NO
                // ASIGNADO)" rather than the previous supervisor.
                empleadoId = 0;
                nombre = "(NO ASIGNADO)";
                // Hyphens become spaces before the lookup, e.g. "12-345" becomes "12 345".
                codigo = codigo.Trim().Replace('-', ' ');
                if (codigo != "")
                {
                    // The lookup is limited to the current company; if it returns no row, the
                    // reset values stand.
                    drFilaSel = _empleadosBLL.ObtenerEmpleadoPorCodigoOCedula(EmpresaId, codigo);
                }
                else
                {
                    frmBusq.EsAgregar = false;
                    frmBusq.EsModificar = false;
                    frmBusq.esBusqueda = true;
                    frmBusq.EnEjecusion = true;
                    // Only active employees of the current company with no leaving date can be
                    // picked.
                    frmBusq.FiltroEstatico = $"EsActivo = 1 And Fecha_Baja Is Null And Empresa_Id = {EmpresaId}";
                    frmBusq.Text = "EMPLEADOS (SUPERVISOR DE ALMACENES)";
                    frmBusq.ShowDialog();
                    // If no row comes back from the dialog, drFilaSel stays null and the reset
                    // values stand.
                    if (frmBusq.filaSelecionada != null)
                    {
                        drFilaSel = frmBusq.filaSelecionada;
                    }
                }
                if (drFilaSel != null)
                {
                    // Defaults of 0 and an empty string are passed for each column that is read.
                    empleadoId = objUtil.GetAsInt("Empleado_Id", drFilaSel, 0);
                    nombre = objUtil.GetAsString("Nombres", drFilaSel, "");
                    // The full name is Nombres, a space, then Apellidos.
                    nombre += " " + objUtil.GetAsString("Apellidos", drFilaSel, "");
                }
            }
            catch (Exception ex)
            {
                // The error is shown and not rethrown, so callers go on to display whatever the
                // two fields hold.
                objUtil.MostrarMensajeError(ex.Message, "¡Error Inesperado!", "¡Error!", "GetEmpleado");
            }
        }

        #endregion Metodos

        #region Funciones

        public override bool GetData()
        {
            bool ok = false;
            // This local hides the field. The field is what GetEmpleado sets and what is shown
            // below.
            int empleadoId = 0;
            DataRow drFila;
            try
            {
                // The supervisor is read only after the base load reports success, from the first
                // row of the first table in DSDatos.
                ok = base.GetData();
                CursorsWaitCursor();
                if (ok)
                {
                    // Stays false until the supervisor is shown, so a failure here makes GetData
                    // return false.
                    ok = false;
                    drFila = DSDatos.Tables[0].Rows[0];
                    empleadoId = objUtil.GetAsInt("Supervisor_Id", drFila, 0);
                    // A zero ID becomes "0", which is non-empty, so it is looked up rather than
                    // opening the dialog.
                    GetEmpleado(empleadoId.ToString());
                    // The this. prefix picks the field set by GetEmpleado, not the local read from
                    // the row; for example, a stored Supervisor_Id of 7 whose lookup returns no
                    // row shows 0 and (NO ASIGNADO).
                    txtSupervisorId.Text = this.empleadoId.ToString();
                    txtSupervisorNombre.Text = nombre;

                    ok = true;
                }
            }
            catch (Exception ex)
            {
                ok = false;
                objUtil.MostrarMensajeError("Error al Obtener Nombres, " + ex.Message,
                                            "¡Error Inesperado!", "¡Error!", "GetData");
                // Closes the form when the record cannot be loaded.
                Close();
            }
            finally
            {
                // This runs on both success and failure, so the wait cursor set above is always
                // restored.
                CursorsDefault();
                drFila = null;
            }
            return ok;
        }

        #endregion Funciones

        #region Eventos

        private void btnBuscarSupervisor_Click(object sender, EventArgs e)
        {
            try
            {
                // With no argument, GetEmpleado opens the search dialog; if nothing is selected,
                // the boxes show 0 and (NO ASIGNADO).
                GetEmpleado();
                txtSupervisorId.Text = empleadoId.ToString();
                txtSupervisorNombre.Text = nombre;
            }
            catch (Exception ex)
            {
                objUtil.MostrarMensajeError(ex.Message, "¡Error Inesperado!", "¡Error!", "btnBuscarSupervisor_Click");
            }
        }

        #endregion Eventos

        #region Designer

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        /// <summary>
        /// txtSupervisorId names the column Supervisor_Id and uses DSDatos, while
        /// txtSupervisorNombre names no column and has no data set. The form-level AValidar covers
        /// Nombre through txtDescripcion and Oficina_Id through cbxOficina.
        /// </summary>
        private void InitializeComponent()
        {
            DralaZo.Utilidades.Valida valida1 = new DralaZo.Utilidades.Valida();
            DralaZo.Utilidades.Valida valida2 = new DralaZo.Utilidades.Valida();
            DralaZo.Utilidades.Valida valida3 = new DralaZo.Utilidades.Valida();
            txtDescripcion = new DralaZo.Controles.VelreFenTextBox();
            cbxOficina = new DralaZo.Controles.VelreFenCombobox();
            ERPCheckBox1 = new DralaZo.Controles.VelreFenCheckBox();
            label2 = new DralaZo.Controles.VelreFenLabel();
            txtCodigo = new DralaZo.Controles.VelreFenTextBox();
            label1 = new DralaZo.Controles.VelreFenLabel();
            label3 = new DralaZo.Controles.VelreFenLabel();
            groupBox2 = new GroupBox();
            btnBuscarSupervisor = new DralaZo.Controles.VelreFenButton();
            label5 = new DralaZo.Controles.VelreFenLabel();
            txtSupervisorNombre = new DralaZo.Controles.VelreFenTextBox();
            txtSupervisorId = new DralaZo.Controles.VelreFenTextBox();
            label6 = new DralaZo.Controles.VelreFenLabel();
            pnBotones.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)DSDatos).BeginInit();
            ((System.ComponentModel.ISupportInitialize)MyErrorProvider).BeginInit();
            ((System.ComponentModel.ISupportInitialize)txtDescripcion).BeginInit();
            ((System.ComponentModel.ISupportInitialize)cbxOficina).BeginInit();
            ((System.ComponentModel.ISupportInitialize)txtCodigo).BeginInit();
            groupBox2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)txtSupervisorNombre).BeginInit();
            ((System.ComponentModel.ISupportInitialize)txtSupervisorId).BeginInit();
            SuspendLayout();
            // 
            // pnBotones
            // 
            pnBotones.BackColor = Color.FromArgb(234, 234, 234);
            pnBotones.ForeColor = Color.FromArgb(32, 32, 32);
            pnBotones.Location = new Point(0, 242);
            pnBotones.Margin = new Padding(2);
            pnBotones.Size = new Size(442, 41);
            // 
            // btnGrabar
            // 
            btnGrabar.Location = new Point(232, 0);
            btnGrabar.Margin = new Padding(2);
            btnGrabar.MinimumSize = new Size(82, 28);
            btnGrabar.Size = new Size(105, 41);
            // 
            // btnCancelar
            // 
            btnCancelar.EstiloBoton = DralaZo.Enums.VelreFenButtonStyle.Secondary;
            btnCancelar.ForeColor = Color.FromArgb(26, 26, 26);
            btnCancelar.IconColor = Color.FromArgb(26, 26, 26);
            btnCancelar.Location = new Point(337, 0);
            btnCancelar.Margin = new Padding(2);
            btnCancelar.MinimumSize = new Size(82, 28);
            btnCancelar.Size = new Size(105, 41);
            // 
            // btnAnterior
            // 
            btnAnterior.Margin = new Padding(2);
            btnAnterior.MinimumSize = new Size(82, 28);
            btnAnterior.Size = new Size(105, 41);
            toolTip1.SetToolTip(btnAnterior, "CTRL + A = Anterior ");
            // 
            // btnSiguientePage
            // 
            btnSiguientePage.EstiloBoton = DralaZo.Enums.VelreFenButtonStyle.Primary;
            btnSiguientePage.Location = new Point(127, 0);
            btnSiguientePage.Margin = new Padding(2);
            btnSiguientePage.MinimumSize = new Size(82, 28);
            btnSiguientePage.Size = new Size(105, 41);
            toolTip1.SetToolTip(btnSiguientePage, "CTRL + S = Siguiente ");
            // 
            // lblNombreUsuario
            // 
            lblNombreUsuario.Font = new Font("Segoe UI", 9.75F, FontStyle.Regular, GraphicsUnit.Point);
            lblNombreUsuario.ForeColor = Color.FromArgb(32, 32, 32);
            lblNombreUsuario.Location = new Point(105, 0);
            lblNombreUsuario.Margin = new Padding(2, 0, 2, 0);
            lblNombreUsuario.Size = new Size(22, 41);
            // 
            // txtDescripcion
            // 
            txtDescripcion.AMostrar = null;
            txtDescripcion.autoSenTab = true;
            valida1.comtrol = txtDescripcion;
            valida1.Mensaje = null;
            valida1.NombreCampo = null;
            valida1.TipoValidacion = DralaZo.Enums.TbTipoValidacion.Informativo;
            valida1.Valor1 = null;
            valida1.Valor2 = null;
            txtDescripcion.AValidar = new DralaZo.Utilidades.Valida[] { valida1 };
            txtDescripcion.BackColor = Color.FromArgb(255, 255, 255);
            txtDescripcion.BorderStyle = BorderStyle.FixedSingle;
            txtDescripcion.CampoBusquedaID = "";
            txtDescripcion.CampoData = "Nombre";
            txtDescripcion.CharacterCasing = CharacterCasing.Upper;
            txtDescripcion.ColumnasBusqGeneral = null;
            txtDescripcion.CondicionABuscar = " Campo_Busqueda Like '%' + @aBuscar + '%' ";
            txtDescripcion.Decimales = 0;
            txtDescripcion.drFilaSel = null;
            txtDescripcion.DSData = DSDatos;
            txtDescripcion.EsAutoGenerado = false;
            txtDescripcion.EsBusqueda = false;
            txtDescripcion.EsBusquedaAutoIncremental = false;
            txtDescripcion.EsEditable = true;
            txtDescripcion.FiltroBusqueda = "";
            txtDescripcion.Font = new Font("Segoe UI", 9.75F, FontStyle.Regular, GraphicsUnit.Point);
            txtDescripcion.ForeColor = Color.FromArgb(32, 32, 32);
            txtDescripcion.Formato = DralaZo.Enums.TbFormato.Alfanumerico;
            txtDescripcion.Location = new Point(99, 37);
            txtDescripcion.Margin = new Padding(2);
            txtDescripcion.Name = "txtDescripcion";
            txtDescripcion.NombreTabla = "";
            txtDescripcion.SepDecimal = '\0';
            txtDescripcion.Size = new Size(322, 27);
            txtDescripcion.TabIndex = 9;
            txtDescripcion.TablaOVistaBusqueda = "";
            txtDescripcion.TipoCampoBusqueda = DralaZo.Enums.TbTipoCampoBusqueda.String;
            txtDescripcion.TipoDocumento = 0;
            txtDescripcion.TituloBusqueda = "BUSQUEDA GENERAL";
            txtDescripcion.ValorPorDefecto = "";
            // 
            // cbxOficina
            // 
            cbxOficina.AnadirItensSeleccione = true;
            cbxOficina.AValidar = null;
            cbxOficina.BackColor = Color.FromArgb(255, 255, 255);
            cbxOficina.CampoData = "Oficina_Id";
            cbxOficina.CampoJoinCombobox2 = "";
            cbxOficina.ComboboxAFiltrar = null;
            cbxOficina.DisplayMember = "Nombre";
            cbxOficina.DrawMode = DrawMode.OwnerDrawFixed;
            cbxOficina.DropDownStyle = ComboBoxStyle.DropDownList;
            cbxOficina.DSData = DSDatos;
            cbxOficina.EsEditable = true;
            cbxOficina.EsTablaSistema = false;
            cbxOficina.FiltroBusqueda = "";
            cbxOficina.Font = new Font("Segoe UI", 9.75F, FontStyle.Regular, GraphicsUnit.Point);
            cbxOficina.ForeColor = Color.FromArgb(32, 32, 32);
            cbxOficina.FormattingEnabled = true;
            cbxOficina.Location = new Point(99, 69);
            cbxOficina.Margin = new Padding(2);
            cbxOficina.Name = "cbxOficina";
            cbxOficina.NombreTabla = "";
            cbxOficina.OrdenAlfabetico = true;
            cbxOficina.Size = new Size(323, 27);
            cbxOficina.SSQL = "";
            cbxOficina.TabIndex = 15;
            cbxOficina.TablaOVistaConsulta = "TEMPRESAS_OFICINAS";
            cbxOficina.UsaDataGlobal = false;
            cbxOficina.ValorPorDefecto = "0";
            cbxOficina.ValueMember = "Oficina_Id";
            // 
            // ERPCheckBox1
            // 
            ERPCheckBox1.AutoSize = true;
            ERPCheckBox1.BackColor = Color.Transparent;
            ERPCheckBox1.CampoData = "EsActivo";
            ERPCheckBox1.DSData = DSDatos;
            ERPCheckBox1.EsEditable = true;
            ERPCheckBox1.EsModificable = true;
            ERPCheckBox1.FiltroBusqueda = "";
            ERPCheckBox1.FlatStyle = FlatStyle.Flat;
            ERPCheckBox1.Font = new Font("Segoe UI", 9.75F, FontStyle.Regular, GraphicsUnit.Point);
            ERPCheckBox1.ForeColor = Color.FromArgb(32, 32, 32);
            ERPCheckBox1.Location = new Point(212, 7);
            ERPCheckBox1.Margin = new Padding(2);
            ERPCheckBox1.Name = "ERPCheckBox1";
            ERPCheckBox1.NombreTabla = "";
            ERPCheckBox1.Size = new Size(160, 24);
            ERPCheckBox1.TabIndex = 10;
            ERPCheckBox1.Text = "Activo";
            ERPCheckBox1.UseVisualStyleBackColor = false;
            ERPCheckBox1.ValorPorDefecto = true;
            // 
            // label2
            // 
            label2.AutoSize = true;
            label2.CampoData = "";
            label2.DSData = null;
            label2.Font = new Font("Segoe UI", 9.75F, FontStyle.Regular, GraphicsUnit.Point);
            label2.ForeColor = Color.FromArgb(32, 32, 32);
            label2.Location = new Point(10, 43);
            label2.Margin = new Padding(2, 0, 2, 0);
            label2.Name = "label2";
            label2.NombreTabla = "";
            label2.Size = new Size(82, 19);
            label2.TabIndex = 8;
            label2.Text = "Descripción:";
            label2.ValorPorDefecto = "";
            // 
            // txtCodigo
            // 
            txtCodigo.AMostrar = null;
            txtCodigo.autoSenTab = true;
            txtCodigo.AValidar = null;
            txtCodigo.BackColor = Color.FromArgb(255, 255, 255);
            txtCodigo.BorderStyle = BorderStyle.FixedSingle;
            txtCodigo.CampoBusquedaID = "";
            txtCodigo.CampoData = "Ubicacion_Id";
            txtCodigo.CharacterCasing = CharacterCasing.Upper;
            txtCodigo.ColumnasBusqGeneral = null;
            txtCodigo.CondicionABuscar = " Campo_Busqueda Like '%' + @aBuscar + '%' ";
            txtCodigo.Decimales = 0;
            txtCodigo.drFilaSel = null;
            txtCodigo.DSData = DSDatos;
            txtCodigo.Enabled = false;
            txtCodigo.EsAutoGenerado = true;
            txtCodigo.EsBusqueda = false;
            txtCodigo.EsBusquedaAutoIncremental = false;
            txtCodigo.EsEditable = false;
            txtCodigo.FiltroBusqueda = "";
            txtCodigo.Font = new Font("Segoe UI", 9.75F, FontStyle.Regular, GraphicsUnit.Point);
            txtCodigo.ForeColor = Color.FromArgb(32, 32, 32);
            txtCodigo.Formato = DralaZo.Enums.TbFormato.Alfanumerico;
            txtCodigo.Location = new Point(99, 5);
            txtCodigo.Margin = new Padding(2);
            txtCodigo.Name = "txtCodigo";
            txtCodigo.NombreTabla = "";
            txtCodigo.ReadOnly = true;
            txtCodigo.SepDecimal = '\0';
            txtCodigo.Size = new Size(97, 27);
            txtCodigo.TabIndex = 7;
            txtCodigo.TablaOVistaBusqueda = "";
            txtCodigo.TipoCampoBusqueda = DralaZo.Enums.TbTipoCampoBusqueda.String;
            txtCodigo.TipoDocumento = 0;
            txtCodigo.TituloBusqueda = "BUSQUEDA GENERAL";
            txtCodigo.ValorPorDefecto = "0";
            // 
            // label1
            // 
            label1.AutoSize = true;
            label1.CampoData = "";
            label1.DSData = null;
            label1.Font = new Font("Segoe UI", 9.75F, FontStyle.Regular, GraphicsUnit.Point);
            label1.ForeColor = Color.FromArgb(32, 32, 32);
            label1.Location = new Point(10, 9);
            label1.Margin = new Padding(2, 0, 2, 0);
            label1.Name = "label1";
            label1.NombreTabla = "";
            label1.Size = new Size(56, 19);
            label1.TabIndex = 6;
            label1.Text = "Código:";
            label1.ValorPorDefecto = "";
            // 
            // label3
            // 
            label3.AutoSize = true;
            label3.CampoData = "";
            label3.DSData = null;
            label3.Font = new Font("Segoe UI", 9.75F, FontStyle.Regular, GraphicsUnit.Point);
            label3.ForeColor = Color.FromArgb(32, 32, 32);
            label3.Location = new Point(10, 74);
            label3.Margin = new Padding(2, 0, 2, 0);
            label3.Name = "label3";
            label3.NombreTabla = "";
            label3.Size = new Size(54, 19);
            label3.TabIndex = 13;
            label3.Text = "Oficina:";
            label3.ValorPorDefecto = "";
            // 
            // groupBox2
            // 
            groupBox2.Controls.Add(btnBuscarSupervisor);
            groupBox2.Controls.Add(label5);
            groupBox2.Controls.Add(txtSupervisorNombre);
            groupBox2.Controls.Add(txtSupervisorId);
            groupBox2.Controls.Add(label6);
            groupBox2.Location = new Point(10, 109);
            groupBox2.Margin = new Padding(2);
            groupBox2.Name = "groupBox2";
            groupBox2.Padding = new Padding(2);
            groupBox2.Size = new Size(411, 106);
            groupBox2.TabIndex = 17;
            groupBox2.TabStop = false;
            groupBox2.Text = "Supervisor";
            // 
            // btnBuscarSupervisor
            // 
            btnBuscarSupervisor.AccessibleRole = AccessibleRole.PushButton;
            btnBuscarSupervisor.BackColor = Color.Transparent;
            btnBuscarSupervisor.BadgeText = "";
            btnBuscarSupervisor.BorderColor = Color.Transparent;
            btnBuscarSupervisor.BorderRadius = 0;
            btnBuscarSupervisor.BorderSize = 0;
            btnBuscarSupervisor.Checked = false;
            btnBuscarSupervisor.CheckedBackColor = Color.Empty;
            btnBuscarSupervisor.CheckedForeColor = Color.Empty;
            btnBuscarSupervisor.DescriptionColor = Color.Empty;
            btnBuscarSupervisor.DescriptionFont = new Font("Segoe UI", 9.75F, FontStyle.Regular, GraphicsUnit.Point);
            btnBuscarSupervisor.DescriptionText = "";
            btnBuscarSupervisor.EnableRipple = true;
            btnBuscarSupervisor.EstiloBoton = DralaZo.Enums.VelreFenButtonStyle.Default;
            btnBuscarSupervisor.FiltroEstatico = null;
            btnBuscarSupervisor.FlatStyle = FlatStyle.Flat;
            btnBuscarSupervisor.Font = new Font("Segoe UI", 9.75F, FontStyle.Regular, GraphicsUnit.Point);
            btnBuscarSupervisor.ForeColor = Color.FromArgb(26, 26, 26);
            btnBuscarSupervisor.IconAlignment = DralaZo.Controles.ButtonIconAlignment.Left;
            btnBuscarSupervisor.IconChar = "ri-search-line";
            btnBuscarSupervisor.IconColor = Color.FromArgb(26, 26, 26);
            btnBuscarSupervisor.IconSize = 16;
            btnBuscarSupervisor.IsLoading = false;
            btnBuscarSupervisor.IsToggle = false;
            btnBuscarSupervisor.Location = new Point(230, 24);
            btnBuscarSupervisor.Margin = new Padding(2);
            btnBuscarSupervisor.Name = "btnBuscarSupervisor";
            btnBuscarSupervisor.RippleColor = Color.FromArgb(80, 255, 255, 255);
            btnBuscarSupervisor.Size = new Size(105, 23);
            btnBuscarSupervisor.TabIndex = 28;
            btnBuscarSupervisor.Text = "Buscar";
            btnBuscarSupervisor.TextImageRelation = TextImageRelation.ImageBeforeText;
            btnBuscarSupervisor.TipoBoton = DralaZo.Enums.TbTipoBoton.Tradiccional;
            btnBuscarSupervisor.UseVisualStyleBackColor = false;
            btnBuscarSupervisor.Click += btnBuscarSupervisor_Click;
            // 
            // label5
            // 
            label5.AutoSize = true;
            label5.CampoData = "";
            label5.DSData = null;
            label5.Font = new Font("Segoe UI", 9.75F, FontStyle.Regular, GraphicsUnit.Point);
            label5.ForeColor = Color.FromArgb(32, 32, 32);
            label5.Location = new Point(9, 67);
            label5.Margin = new Padding(2, 0, 2, 0);
            label5.Name = "label5";
            label5.NombreTabla = "";
            label5.Size = new Size(77, 21);
            label5.TabIndex = 27;
            label5.Text = "Nombre:";
            label5.ValorPorDefecto = "";
            // 
            // txtSupervisorNombre
            // 
            txtSupervisorNombre.AMostrar = null;
            txtSupervisorNombre.autoSenTab = true;
            txtSupervisorNombre.AValidar = null;
            txtSupervisorNombre.BackColor = Color.FromArgb(255, 255, 255);
            txtSupervisorNombre.BorderStyle = BorderStyle.FixedSingle;
            txtSupervisorNombre.CampoBusquedaID = "";
            txtSupervisorNombre.CampoData = "";
            txtSupervisorNombre.CharacterCasing = CharacterCasing.Upper;
            txtSupervisorNombre.ColumnasBusqGeneral = null;
            txtSupervisorNombre.CondicionABuscar = " Campo_Busqueda Like '%' + @aBuscar + '%' ";
            txtSupervisorNombre.Decimales = 0;
            txtSupervisorNombre.drFilaSel = null;
            txtSupervisorNombre.DSData = null;
            txtSupervisorNombre.EsAutoGenerado = false;
            txtSupervisorNombre.EsBusqueda = false;
            txtSupervisorNombre.EsBusquedaAutoIncremental = false;
            txtSupervisorNombre.EsEditable = true;
            txtSupervisorNombre.FiltroBusqueda = "";
            txtSupervisorNombre.Font = new Font("Segoe UI", 9.75F, FontStyle.Regular, GraphicsUnit.Point);
            txtSupervisorNombre.ForeColor = Color.FromArgb(32, 32, 32);
            txtSupervisorNombre.Formato = DralaZo.Enums.TbFormato.Alfanumerico;
            txtSupervisorNombre.Location = new Point(99, 63);
            txtSupervisorNombre.Margin = new Padding(2);
            txtSupervisorNombre.Name = "txtSupervisorNombre";
            txtSupervisorNombre.NombreTabla = "";
            txtSupervisorNombre.ReadOnly = true;
            txtSupervisorNombre.SepDecimal = '\0';
            txtSupervisorNombre.Size = new Size(299, 29);
            txtSupervisorNombre.TabIndex = 26;
            txtSupervisorNombre.TablaOVistaBusqueda = "";
            txtSupervisorNombre.TipoCampoBusqueda = DralaZo.Enums.TbTipoCampoBusqueda.String;
            txtSupervisorNombre.TipoDocumento = 0;
            txtSupervisorNombre.TituloBusqueda = "BUSQUEDA GENERAL";
            txtSupervisorNombre.ValorPorDefecto = "";
            // 
            // txtSupervisorId
            // 
            txtSupervisorId.AMostrar = null;
            txtSupervisorId.autoSenTab = true;
            txtSupervisorId.AValidar = null;
            txtSupervisorId.BackColor = Color.FromArgb(255, 255, 255);
            txtSupervisorId.BorderStyle = BorderStyle.FixedSingle;
            txtSupervisorId.CampoBusquedaID = "";
            txtSupervisorId.CampoData = "Supervisor_Id";
            txtSupervisorId.CharacterCasing = CharacterCasing.Upper;
            txtSupervisorId.ColumnasBusqGeneral = null;
            txtSupervisorId.CondicionABuscar = " Campo_Busqueda Like '%' + @aBuscar + '%' ";
            txtSupervisorId.Decimales = 0;
            txtSupervisorId.drFilaSel = null;
            txtSupervisorId.DSData = DSDatos;
            txtSupervisorId.EsAutoGenerado = false;
            txtSupervisorId.EsBusqueda = false;
            txtSupervisorId.EsBusquedaAutoIncremental = false;
            txtSupervisorId.EsEditable = true;
            txtSupervisorId.FiltroBusqueda = "";
            txtSupervisorId.Font = new Font("Segoe UI", 9.75F, FontStyle.Regular, GraphicsUnit.Point);
            txtSupervisorId.ForeColor = Color.FromArgb(32, 32, 32);
            txtSupervisorId.Formato = DralaZo.Enums.TbFormato.Entero;
            txtSupervisorId.Location = new Point(99, 22);
            txtSupervisorId.Margin = new Padding(2);
            txtSupervisorId.Name = "txtSupervisorId";
            txtSupervisorId.NombreTabla = "";
            txtSupervisorId.SepDecimal = '\0';
            txtSupervisorId.Size = new Size(127, 29);
            txtSupervisorId.TabIndex = 24;
            txtSupervisorId.TablaOVistaBusqueda = "";
            txtSupervisorId.TipoCampoBusqueda = DralaZo.Enums.TbTipoCampoBusqueda.String;
            txtSupervisorId.TipoDocumento = 0;
            txtSupervisorId.TituloBusqueda = "BUSQUEDA GENERAL";
            toolTip1.SetToolTip(txtSupervisorId, "Digite Codigo o Cedula y Presione Enter");
            txtSupervisorId.ValorPorDefecto = "0";
            // 
            // label6
            // 
            label6.AutoSize = true;
            label6.CampoData = "";
            label6.DSData = null;
            label6.Font = new Font("Segoe UI", 9.75F, FontStyle.Regular, GraphicsUnit.Point);
            label6.ForeColor = Color.FromArgb(32, 32, 32);
            label6.Location = new Point(13, 24);
            label6.Margin = new Padding(2, 0, 2, 0);
            label6.Name = "label6";
            label6.NombreTabla = "";
            label6.Size = new Size(69, 21);
            label6.TabIndex = 23;
            label6.Text = "Código:";
            label6.ValorPorDefecto = "";
            // 
            // FormUbicacionFisicaR
            // 
            AutoScaleDimensions = new SizeF(7F, 17F);
            AutoScaleMode = AutoScaleMode.Font;
            valida2.comtrol = txtDescripcion;
            valida2.Mensaje = null;
            valida2.NombreCampo = "Nombre";
            valida2.TipoValidacion = DralaZo.Enums.TbTipoValidacion.Informativo;
            valida2.Valor1 = null;
            valida2.Valor2 = null;
            valida3.comtrol = cbxOficina;
            valida3.Mensaje = null;
            valida3.NombreCampo = "Oficina_Id";
            valida3.TipoValidacion = DralaZo.Enums.TbTipoValidacion.Informativo;
            valida3.Valor1 = null;
            valida3.Valor2 = null;
            AValidar = new DralaZo.Utilidades.Valida[] { valida2, valida3 };
            ClientSize = new Size(442, 283);
            Controls.Add(groupBox2);
            Controls.Add(cbxOficina);
            Controls.Add(label3);
            Controls.Add(ERPCheckBox1);
            Controls.Add(txtDescripcion);
            Controls.Add(label2);
            Controls.Add(txtCodigo);
            Controls.Add(label1);
            Font = new Font("Segoe UI", 9.75F, FontStyle.Regular, GraphicsUnit.Point);
            ForeColor = Color.FromArgb(26, 26, 26);
            Margin = new Padding(41, 19, 41, 19);
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "FormUbicacionFisicaR";
            NombreCampoID = "Ubicacion_Id";
            TablaEncabezado = "TUBICACIONES";
            Text = "Ubicación Física Productos -> Almacenes";
            Controls.SetChildIndex(label1, 0);
            Controls.SetChildIndex(txtCodigo, 0);
            Controls.SetChildIndex(label2, 0);
            Controls.SetChildIndex(txtDescripcion, 0);
            Controls.SetChildIndex(ERPCheckBox1, 0);
            Controls.SetChildIndex(label3, 0);
            Controls.SetChildIndex(cbxOficina, 0);
            Controls.SetChildIndex(pnBotones, 0);
            Controls.SetChildIndex(groupBox2, 0);
            pnBotones.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)DSDatos).EndInit();
            ((System.ComponentModel.ISupportInitialize)MyErrorProvider).EndInit();
            ((System.ComponentModel.ISupportInitialize)txtDescripcion).EndInit();
            ((System.ComponentModel.ISupportInitialize)cbxOficina).EndInit();
            ((System.ComponentModel.ISupportInitialize)txtCodigo).EndInit();
            groupBox2.ResumeLayout(false);
            groupBox2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)txtSupervisorNombre).EndInit();
            ((System.ComponentModel.ISupportInitialize)txtSupervisorId).EndInit();
            ResumeLayout(false);
            PerformLayout();

        }
        #endregion Designer
    }
}
