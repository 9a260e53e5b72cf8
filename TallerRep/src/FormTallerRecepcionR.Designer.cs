namespace TallerRep
{
    partial class FormTallerRecepcionR
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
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
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            DralaZo.Utilidades.Valida valida1 = new DralaZo.Utilidades.Valida();
            DralaZo.Utilidades.Valida valida2 = new DralaZo.Utilidades.Valida();
            DralaZo.Utilidades.Valida valida3 = new DralaZo.Utilidades.Valida();
            DralaZo.Utilidades.Valida valida4 = new DralaZo.Utilidades.Valida();
            DralaZo.Utilidades.Valida valida5 = new DralaZo.Utilidades.Valida();
            DralaZo.Utilidades.Valida valida6 = new DralaZo.Utilidades.Valida();
            DralaZo.Utilidades.Valida valida7 = new DralaZo.Utilidades.Valida();
            DralaZo.Utilidades.Valida valida8 = new DralaZo.Utilidades.Valida();
            DralaZo.Utilidades.Valida valida9 = new DralaZo.Utilidades.Valida();
            DralaZo.Utilidades.Valida valida10 = new DralaZo.Utilidades.Valida();
            DralaZo.Utilidades.Valida valida11 = new DralaZo.Utilidades.Valida();
            this.txtEntidadId = new DralaZo.Controles.VelreFenTextBox();
            this.txtANombre = new DralaZo.Controles.VelreFenTextBox();
            this.txtTelefono1 = new DralaZo.Controles.VelreFenTextBox();
            this.txtEMail = new DralaZo.Controles.VelreFenTextBox();
            this.cboTipo = new DralaZo.Controles.VelreFenCombobox();
            this.cboCategoria = new DralaZo.Controles.VelreFenCombobox();
            this.cboMarca = new DralaZo.Controles.VelreFenCombobox();
            this.txtModelo = new DralaZo.Controles.VelreFenTextBox();
            this.txtSerialNo = new DralaZo.Controles.VelreFenTextBox();
            this.txtDescripcion = new DralaZo.Controles.VelreFenTextBox();
            this.cboEstatus = new DralaZo.Controles.VelreFenCombobox();
            this.label1 = new DralaZo.Controles.VelreFenLabel();
            this.txtNumero = new DralaZo.Controles.VelreFenTextBox();
            this.label2 = new DralaZo.Controles.VelreFenLabel();
            this.dtpFecha = new DralaZo.Controles.VelreFenDatePicker();
            this.label3 = new DralaZo.Controles.VelreFenLabel();
            this.btnBuscarEntidad = new DralaZo.Controles.VelreFenButton();
            this.label4 = new DralaZo.Controles.VelreFenLabel();
            this.label5 = new DralaZo.Controles.VelreFenLabel();
            this.txtDireccion = new DralaZo.Controles.VelreFenTextBox();
            this.label6 = new DralaZo.Controles.VelreFenLabel();
            this.label7 = new DralaZo.Controles.VelreFenLabel();
            this.txtTelefono2 = new DralaZo.Controles.VelreFenTextBox();
            this.label8 = new DralaZo.Controles.VelreFenLabel();
            this.label9 = new DralaZo.Controles.VelreFenLabel();
            this.label10 = new DralaZo.Controles.VelreFenLabel();
            this.label11 = new DralaZo.Controles.VelreFenLabel();
            this.label12 = new DralaZo.Controles.VelreFenLabel();
            this.txtColor = new DralaZo.Controles.VelreFenTextBox();
            this.label13 = new DralaZo.Controles.VelreFenLabel();
            this.label14 = new DralaZo.Controles.VelreFenLabel();
            this.label15 = new DralaZo.Controles.VelreFenLabel();
            this.txtAsignadoA = new DralaZo.Controles.VelreFenTextBox();
            this.label16 = new DralaZo.Controles.VelreFenLabel();
            this.txtBitacora = new DralaZo.Controles.VelreFenTextBox();
            this.dtgDetalle = new System.Windows.Forms.DataGridView();
            this.fecha_col = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.comentario_col = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.autor_col = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.btnAgregarBitacora = new DralaZo.Controles.VelreFenButton();
            this.txtComentarioInicial = new DralaZo.Controles.VelreFenTextBox();
            this.velreFenLabel1 = new DralaZo.Controles.VelreFenLabel();
            this.lblMarca = new DralaZo.Controles.VelreFenLabel();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.lblEstatus = new DralaZo.Controles.VelreFenLabel();
            this.panel1 = new System.Windows.Forms.Panel();
            this.gbGastos = new System.Windows.Forms.GroupBox();
            this.btnAddGastos = new DralaZo.Controles.VelreFenButton();
            this.dtgGastos = new System.Windows.Forms.DataGridView();
            this.lblTotalGastos = new DralaZo.Controles.VelreFenLabel();
            this.txtTotalGastos = new DralaZo.Controles.VelreFenTextBox();
            this.fecha_gasto_col = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.comentario_gasto_col = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.monto_gasto_col = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.pnBotones.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.DSDatos)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.MyErrorProvider)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtEntidadId)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtANombre)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTelefono1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtEMail)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboTipo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboCategoria)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboMarca)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtModelo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSerialNo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtDescripcion)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboEstatus)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtNumero)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtDireccion)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTelefono2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtColor)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtAsignadoA)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtBitacora)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtgDetalle)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtComentarioInicial)).BeginInit();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.panel1.SuspendLayout();
            this.gbGastos.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dtgGastos)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTotalGastos)).BeginInit();
            this.SuspendLayout();
            // 
            // pnBotones
            // 
            this.pnBotones.Location = new System.Drawing.Point(0, 687);
            this.pnBotones.Size = new System.Drawing.Size(1299, 42);
            // 
            // btnGrabar
            // 
            this.btnGrabar.Location = new System.Drawing.Point(1029, 0);
            // 
            // btnCancelar
            // 
            this.btnCancelar.Location = new System.Drawing.Point(1164, 0);
            // 
            // btnAnterior
            // 
            this.toolTip1.SetToolTip(this.btnAnterior, "CTRL + A = Anterior ");
            // 
            // btnSiguientePage
            // 
            this.btnSiguientePage.Location = new System.Drawing.Point(894, 0);
            this.toolTip1.SetToolTip(this.btnSiguientePage, "CTRL + S = Siguiente ");
            // 
            // lblNombreUsuario
            // 
            this.lblNombreUsuario.Size = new System.Drawing.Size(759, 42);
            // 
            // txtEntidadId
            // 
            this.txtEntidadId.AMostrar = null;
            this.txtEntidadId.autoSenTab = true;
            this.txtEntidadId.AValidar = null;
            this.txtEntidadId.CampoBusquedaID = "";
            this.txtEntidadId.CampoData = "Entidad_Id";
            this.txtEntidadId.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtEntidadId.ColumnasBusqGeneral = null;
            this.txtEntidadId.CondicionABuscar = " Campo_Busqueda Like \'%\' + @aBuscar + \'%\' ";
            this.txtEntidadId.Decimales = 0;
            this.txtEntidadId.drFilaSel = null;
            this.txtEntidadId.DSData = this.DSDatos;
            this.txtEntidadId.EsAutoGenerado = false;
            this.txtEntidadId.EsBusqueda = false;
            this.txtEntidadId.EsBusquedaAutoIncremental = false;
            this.txtEntidadId.EsEditable = true;
            this.txtEntidadId.FiltroBusqueda = "";
            this.txtEntidadId.Font = new System.Drawing.Font("Segoe UI Variable Text", 10F);
            this.txtEntidadId.Formato = DralaZo.Enums.TbFormato.Ninguno;
            this.txtEntidadId.Location = new System.Drawing.Point(100, 59);
            this.txtEntidadId.Margin = new System.Windows.Forms.Padding(4);
            this.txtEntidadId.Name = "txtEntidadId";
            this.txtEntidadId.NombreTabla = "";
            this.txtEntidadId.SepDecimal = '\0';
            this.txtEntidadId.Size = new System.Drawing.Size(160, 27);
            this.txtEntidadId.TabIndex = 5;
            this.txtEntidadId.TablaOVistaBusqueda = "";
            this.txtEntidadId.TipoCampoBusqueda = DralaZo.Enums.TbTipoCampoBusqueda.TextoSinFormato;
            this.txtEntidadId.TipoDocumento = 0;
            this.txtEntidadId.TituloBusqueda = "BUSQUEDA GENERAL";
            this.txtEntidadId.ValorPorDefecto = "";
            // 
            // txtANombre
            // 
            this.txtANombre.AMostrar = null;
            this.txtANombre.autoSenTab = true;
            this.txtANombre.AValidar = null;
            this.txtANombre.CampoBusquedaID = "";
            this.txtANombre.CampoData = "ANombre";
            this.txtANombre.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtANombre.ColumnasBusqGeneral = null;
            this.txtANombre.CondicionABuscar = " Campo_Busqueda Like \'%\' + @aBuscar + \'%\' ";
            this.txtANombre.Decimales = 0;
            this.txtANombre.drFilaSel = null;
            this.txtANombre.DSData = this.DSDatos;
            this.txtANombre.EsAutoGenerado = false;
            this.txtANombre.EsBusqueda = false;
            this.txtANombre.EsBusquedaAutoIncremental = false;
            this.txtANombre.EsEditable = true;
            this.txtANombre.FiltroBusqueda = "";
            this.txtANombre.Font = new System.Drawing.Font("Segoe UI Variable Text", 10F);
            this.txtANombre.Formato = DralaZo.Enums.TbFormato.Ninguno;
            this.txtANombre.Location = new System.Drawing.Point(100, 94);
            this.txtANombre.Margin = new System.Windows.Forms.Padding(4);
            this.txtANombre.Name = "txtANombre";
            this.txtANombre.NombreTabla = "";
            this.txtANombre.SepDecimal = '\0';
            this.txtANombre.Size = new System.Drawing.Size(405, 27);
            this.txtANombre.TabIndex = 8;
            this.txtANombre.TablaOVistaBusqueda = "";
            this.txtANombre.TipoCampoBusqueda = DralaZo.Enums.TbTipoCampoBusqueda.TextoSinFormato;
            this.txtANombre.TipoDocumento = 0;
            this.txtANombre.TituloBusqueda = "BUSQUEDA GENERAL";
            this.txtANombre.ValorPorDefecto = "";
            // 
            // txtTelefono1
            // 
            this.txtTelefono1.AMostrar = null;
            this.txtTelefono1.autoSenTab = true;
            this.txtTelefono1.AValidar = null;
            this.txtTelefono1.CampoBusquedaID = "";
            this.txtTelefono1.CampoData = "Telefono1";
            this.txtTelefono1.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtTelefono1.ColumnasBusqGeneral = null;
            this.txtTelefono1.CondicionABuscar = " Campo_Busqueda Like \'%\' + @aBuscar + \'%\' ";
            this.txtTelefono1.Decimales = 0;
            this.txtTelefono1.drFilaSel = null;
            this.txtTelefono1.DSData = this.DSDatos;
            this.txtTelefono1.EsAutoGenerado = false;
            this.txtTelefono1.EsBusqueda = false;
            this.txtTelefono1.EsBusquedaAutoIncremental = false;
            this.txtTelefono1.EsEditable = true;
            this.txtTelefono1.FiltroBusqueda = "";
            this.txtTelefono1.Font = new System.Drawing.Font("Segoe UI Variable Text", 10F);
            this.txtTelefono1.Formato = DralaZo.Enums.TbFormato.Ninguno;
            this.txtTelefono1.Location = new System.Drawing.Point(101, 164);
            this.txtTelefono1.Margin = new System.Windows.Forms.Padding(4);
            this.txtTelefono1.Name = "txtTelefono1";
            this.txtTelefono1.NombreTabla = "";
            this.txtTelefono1.SepDecimal = '\0';
            this.txtTelefono1.Size = new System.Drawing.Size(160, 27);
            this.txtTelefono1.TabIndex = 12;
            this.txtTelefono1.TablaOVistaBusqueda = "";
            this.txtTelefono1.TipoCampoBusqueda = DralaZo.Enums.TbTipoCampoBusqueda.TextoSinFormato;
            this.txtTelefono1.TipoDocumento = 0;
            this.txtTelefono1.TituloBusqueda = "BUSQUEDA GENERAL";
            this.txtTelefono1.ValorPorDefecto = "";
            // 
            // txtEMail
            // 
            this.txtEMail.AMostrar = null;
            this.txtEMail.autoSenTab = true;
            this.txtEMail.AValidar = null;
            this.txtEMail.CampoBusquedaID = "";
            this.txtEMail.CampoData = "EMail";
            this.txtEMail.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtEMail.ColumnasBusqGeneral = null;
            this.txtEMail.CondicionABuscar = " Campo_Busqueda Like \'%\' + @aBuscar + \'%\' ";
            this.txtEMail.Decimales = 0;
            this.txtEMail.drFilaSel = null;
            this.txtEMail.DSData = this.DSDatos;
            this.txtEMail.EsAutoGenerado = false;
            this.txtEMail.EsBusqueda = false;
            this.txtEMail.EsBusquedaAutoIncremental = false;
            this.txtEMail.EsEditable = true;
            this.txtEMail.FiltroBusqueda = "";
            this.txtEMail.Font = new System.Drawing.Font("Segoe UI Variable Text", 10F);
            this.txtEMail.Formato = DralaZo.Enums.TbFormato.Ninguno;
            this.txtEMail.Location = new System.Drawing.Point(101, 199);
            this.txtEMail.Margin = new System.Windows.Forms.Padding(4);
            this.txtEMail.Name = "txtEMail";
            this.txtEMail.NombreTabla = "";
            this.txtEMail.SepDecimal = '\0';
            this.txtEMail.Size = new System.Drawing.Size(405, 27);
            this.txtEMail.TabIndex = 16;
            this.txtEMail.TablaOVistaBusqueda = "";
            this.txtEMail.TipoCampoBusqueda = DralaZo.Enums.TbTipoCampoBusqueda.TextoSinFormato;
            this.txtEMail.TipoDocumento = 0;
            this.txtEMail.TituloBusqueda = "BUSQUEDA GENERAL";
            this.txtEMail.ValorPorDefecto = "";
            // 
            // cboTipo
            // 
            this.cboTipo.AnadirItensSeleccione = true;
            this.cboTipo.AValidar = null;
            this.cboTipo.CampoData = "Tipo_Id";
            this.cboTipo.CampoJoinCombobox2 = "";
            this.cboTipo.ComboboxAFiltrar = null;
            this.cboTipo.DisplayMember = "Nombre";
            this.cboTipo.DSData = this.DSDatos;
            this.cboTipo.EsEditable = true;
            this.cboTipo.EsTablaSistema = false;
            this.cboTipo.FiltroBusqueda = "";
            this.cboTipo.Font = new System.Drawing.Font("Segoe UI Variable Text", 10F);
            this.cboTipo.FormattingEnabled = true;
            this.cboTipo.Location = new System.Drawing.Point(98, 26);
            this.cboTipo.Margin = new System.Windows.Forms.Padding(4);
            this.cboTipo.Name = "cboTipo";
            this.cboTipo.NombreTabla = "";
            this.cboTipo.Size = new System.Drawing.Size(256, 28);
            this.cboTipo.SSQL = "";
            this.cboTipo.TabIndex = 18;
            this.cboTipo.TablaOVistaConsulta = "TCLASIFICADOR_TIPOS_EQUIPOS";
            this.cboTipo.UsaDataGlobal = false;
            this.cboTipo.ValorPorDefecto = "0";
            this.cboTipo.ValueMember = "Tipo_Id";
            // 
            // cboCategoria
            // 
            this.cboCategoria.AnadirItensSeleccione = true;
            this.cboCategoria.AValidar = null;
            this.cboCategoria.CampoData = "Categoria_Id";
            this.cboCategoria.CampoJoinCombobox2 = "";
            this.cboCategoria.ComboboxAFiltrar = null;
            this.cboCategoria.DisplayMember = "Nombre";
            this.cboCategoria.DSData = this.DSDatos;
            this.cboCategoria.EsEditable = true;
            this.cboCategoria.EsTablaSistema = false;
            this.cboCategoria.FiltroBusqueda = "";
            this.cboCategoria.Font = new System.Drawing.Font("Segoe UI Variable Text", 10F);
            this.cboCategoria.FormattingEnabled = true;
            this.cboCategoria.Location = new System.Drawing.Point(98, 62);
            this.cboCategoria.Margin = new System.Windows.Forms.Padding(4);
            this.cboCategoria.Name = "cboCategoria";
            this.cboCategoria.NombreTabla = "";
            this.cboCategoria.Size = new System.Drawing.Size(256, 28);
            this.cboCategoria.SSQL = "";
            this.cboCategoria.TabIndex = 20;
            this.cboCategoria.TablaOVistaConsulta = "TTALLER_CATEGORIAS";
            this.cboCategoria.UsaDataGlobal = false;
            this.cboCategoria.ValorPorDefecto = "0";
            this.cboCategoria.ValueMember = "Categoria_Id";
            // 
            // cboMarca
            // 
            this.cboMarca.AnadirItensSeleccione = true;
            this.cboMarca.AValidar = null;
            this.cboMarca.CampoData = "Marca_Id";
            this.cboMarca.CampoJoinCombobox2 = "";
            this.cboMarca.ComboboxAFiltrar = null;
            this.cboMarca.DisplayMember = "Nombre";
            this.cboMarca.DSData = this.DSDatos;
            this.cboMarca.EsEditable = true;
            this.cboMarca.EsTablaSistema = false;
            this.cboMarca.FiltroBusqueda = "";
            this.cboMarca.Font = new System.Drawing.Font("Segoe UI Variable Text", 10F);
            this.cboMarca.FormattingEnabled = true;
            this.cboMarca.Location = new System.Drawing.Point(98, 97);
            this.cboMarca.Margin = new System.Windows.Forms.Padding(4);
            this.cboMarca.Name = "cboMarca";
            this.cboMarca.NombreTabla = "";
            this.cboMarca.Size = new System.Drawing.Size(256, 28);
            this.cboMarca.SSQL = "";
            this.cboMarca.TabIndex = 39;
            this.cboMarca.TablaOVistaConsulta = "TCLASIFICADOR_MARCAS";
            this.cboMarca.UsaDataGlobal = false;
            this.cboMarca.ValorPorDefecto = "0";
            this.cboMarca.ValueMember = "Marca_Id";
            // 
            // txtModelo
            // 
            this.txtModelo.AMostrar = null;
            this.txtModelo.autoSenTab = true;
            this.txtModelo.AValidar = null;
            this.txtModelo.CampoBusquedaID = "";
            this.txtModelo.CampoData = "Modelo";
            this.txtModelo.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtModelo.ColumnasBusqGeneral = null;
            this.txtModelo.CondicionABuscar = " Campo_Busqueda Like \'%\' + @aBuscar + \'%\' ";
            this.txtModelo.Decimales = 0;
            this.txtModelo.drFilaSel = null;
            this.txtModelo.DSData = this.DSDatos;
            this.txtModelo.EsAutoGenerado = false;
            this.txtModelo.EsBusqueda = false;
            this.txtModelo.EsBusquedaAutoIncremental = false;
            this.txtModelo.EsEditable = true;
            this.txtModelo.FiltroBusqueda = "";
            this.txtModelo.Font = new System.Drawing.Font("Segoe UI Variable Text", 10F);
            this.txtModelo.Formato = DralaZo.Enums.TbFormato.Ninguno;
            this.txtModelo.Location = new System.Drawing.Point(98, 133);
            this.txtModelo.Margin = new System.Windows.Forms.Padding(4);
            this.txtModelo.Name = "txtModelo";
            this.txtModelo.NombreTabla = "";
            this.txtModelo.SepDecimal = '\0';
            this.txtModelo.Size = new System.Drawing.Size(256, 27);
            this.txtModelo.TabIndex = 22;
            this.txtModelo.TablaOVistaBusqueda = "";
            this.txtModelo.TipoCampoBusqueda = DralaZo.Enums.TbTipoCampoBusqueda.TextoSinFormato;
            this.txtModelo.TipoDocumento = 0;
            this.txtModelo.TituloBusqueda = "BUSQUEDA GENERAL";
            this.txtModelo.ValorPorDefecto = "";
            // 
            // txtSerialNo
            // 
            this.txtSerialNo.AMostrar = null;
            this.txtSerialNo.autoSenTab = true;
            this.txtSerialNo.AValidar = null;
            this.txtSerialNo.CampoBusquedaID = "";
            this.txtSerialNo.CampoData = "Seriarl_No";
            this.txtSerialNo.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtSerialNo.ColumnasBusqGeneral = null;
            this.txtSerialNo.CondicionABuscar = " Campo_Busqueda Like \'%\' + @aBuscar + \'%\' ";
            this.txtSerialNo.Decimales = 0;
            this.txtSerialNo.drFilaSel = null;
            this.txtSerialNo.DSData = this.DSDatos;
            this.txtSerialNo.EsAutoGenerado = false;
            this.txtSerialNo.EsBusqueda = false;
            this.txtSerialNo.EsBusquedaAutoIncremental = false;
            this.txtSerialNo.EsEditable = true;
            this.txtSerialNo.FiltroBusqueda = "";
            this.txtSerialNo.Font = new System.Drawing.Font("Segoe UI Variable Text", 10F);
            this.txtSerialNo.Formato = DralaZo.Enums.TbFormato.Ninguno;
            this.txtSerialNo.Location = new System.Drawing.Point(98, 203);
            this.txtSerialNo.Margin = new System.Windows.Forms.Padding(4);
            this.txtSerialNo.Name = "txtSerialNo";
            this.txtSerialNo.NombreTabla = "";
            this.txtSerialNo.SepDecimal = '\0';
            this.txtSerialNo.Size = new System.Drawing.Size(256, 27);
            this.txtSerialNo.TabIndex = 26;
            this.txtSerialNo.TablaOVistaBusqueda = "";
            this.txtSerialNo.TipoCampoBusqueda = DralaZo.Enums.TbTipoCampoBusqueda.TextoSinFormato;
            this.txtSerialNo.TipoDocumento = 0;
            this.txtSerialNo.TituloBusqueda = "BUSQUEDA GENERAL";
            this.txtSerialNo.ValorPorDefecto = "";
            // 
            // txtDescripcion
            // 
            this.txtDescripcion.AMostrar = null;
            this.txtDescripcion.autoSenTab = true;
            this.txtDescripcion.AValidar = null;
            this.txtDescripcion.CampoBusquedaID = "";
            this.txtDescripcion.CampoData = "Descripcion";
            this.txtDescripcion.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtDescripcion.ColumnasBusqGeneral = null;
            this.txtDescripcion.CondicionABuscar = " Campo_Busqueda Like \'%\' + @aBuscar + \'%\' ";
            this.txtDescripcion.Decimales = 0;
            this.txtDescripcion.drFilaSel = null;
            this.txtDescripcion.DSData = this.DSDatos;
            this.txtDescripcion.EsAutoGenerado = false;
            this.txtDescripcion.EsBusqueda = false;
            this.txtDescripcion.EsBusquedaAutoIncremental = false;
            this.txtDescripcion.EsEditable = true;
            this.txtDescripcion.FiltroBusqueda = "";
            this.txtDescripcion.Font = new System.Drawing.Font("Segoe UI Variable Text", 10F);
            this.txtDescripcion.Formato = DralaZo.Enums.TbFormato.Ninguno;
            this.txtDescripcion.Location = new System.Drawing.Point(100, 234);
            this.txtDescripcion.Margin = new System.Windows.Forms.Padding(4);
            this.txtDescripcion.Multiline = true;
            this.txtDescripcion.Name = "txtDescripcion";
            this.txtDescripcion.NombreTabla = "";
            this.txtDescripcion.SepDecimal = '\0';
            this.txtDescripcion.Size = new System.Drawing.Size(405, 82);
            this.txtDescripcion.TabIndex = 28;
            this.txtDescripcion.TablaOVistaBusqueda = "";
            this.txtDescripcion.TipoCampoBusqueda = DralaZo.Enums.TbTipoCampoBusqueda.TextoSinFormato;
            this.txtDescripcion.TipoDocumento = 0;
            this.txtDescripcion.TituloBusqueda = "BUSQUEDA GENERAL";
            this.txtDescripcion.ValorPorDefecto = "";
            // 
            // cboEstatus
            // 
            this.cboEstatus.AnadirItensSeleccione = true;
            this.cboEstatus.AValidar = null;
            this.cboEstatus.CampoData = "Estatus_Id";
            this.cboEstatus.CampoJoinCombobox2 = "";
            this.cboEstatus.ComboboxAFiltrar = null;
            this.cboEstatus.DisplayMember = "Nombre";
            this.cboEstatus.DSData = this.DSDatos;
            this.cboEstatus.EsEditable = true;
            this.cboEstatus.EsTablaSistema = false;
            this.cboEstatus.FiltroBusqueda = "";
            this.cboEstatus.Font = new System.Drawing.Font("Segoe UI Variable Text", 10F);
            this.cboEstatus.FormattingEnabled = true;
            this.cboEstatus.Location = new System.Drawing.Point(652, 279);
            this.cboEstatus.Margin = new System.Windows.Forms.Padding(4);
            this.cboEstatus.Name = "cboEstatus";
            this.cboEstatus.NombreTabla = "";
            this.cboEstatus.Size = new System.Drawing.Size(256, 28);
            this.cboEstatus.SSQL = "";
            this.cboEstatus.TabIndex = 37;
            this.cboEstatus.TablaOVistaConsulta = "TTALLER_ESTATUS";
            this.cboEstatus.UsaDataGlobal = false;
            this.cboEstatus.ValorPorDefecto = "1";
            this.cboEstatus.ValueMember = "Estatus_Id";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.CampoData = "";
            this.label1.DSData = null;
            this.label1.Font = new System.Drawing.Font("Segoe UI Variable Text", 10F);
            this.label1.Location = new System.Drawing.Point(26, 25);
            this.label1.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label1.Name = "label1";
            this.label1.NombreTabla = "";
            this.label1.Size = new System.Drawing.Size(66, 20);
            this.label1.TabIndex = 0;
            this.label1.Text = "Numero:";
            this.label1.ValorPorDefecto = "";
            // 
            // txtNumero
            // 
            this.txtNumero.AMostrar = null;
            this.txtNumero.autoSenTab = true;
            this.txtNumero.AValidar = null;
            this.txtNumero.CampoBusquedaID = "";
            this.txtNumero.CampoData = "Taller_Recepcion_id";
            this.txtNumero.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtNumero.ColumnasBusqGeneral = null;
            this.txtNumero.CondicionABuscar = " Campo_Busqueda Like \'%\' + @aBuscar + \'%\' ";
            this.txtNumero.Decimales = 0;
            this.txtNumero.drFilaSel = null;
            this.txtNumero.DSData = this.DSDatos;
            this.txtNumero.EsAutoGenerado = true;
            this.txtNumero.EsBusqueda = false;
            this.txtNumero.EsBusquedaAutoIncremental = false;
            this.txtNumero.EsEditable = false;
            this.txtNumero.FiltroBusqueda = "";
            this.txtNumero.Font = new System.Drawing.Font("Segoe UI Variable Text", 10F);
            this.txtNumero.Formato = DralaZo.Enums.TbFormato.Ninguno;
            this.txtNumero.Location = new System.Drawing.Point(100, 22);
            this.txtNumero.Margin = new System.Windows.Forms.Padding(4);
            this.txtNumero.Name = "txtNumero";
            this.txtNumero.NombreTabla = "";
            this.txtNumero.ReadOnly = true;
            this.txtNumero.SepDecimal = '\0';
            this.txtNumero.Size = new System.Drawing.Size(405, 27);
            this.txtNumero.TabIndex = 1;
            this.txtNumero.TablaOVistaBusqueda = "";
            this.txtNumero.TipoCampoBusqueda = DralaZo.Enums.TbTipoCampoBusqueda.TextoSinFormato;
            this.txtNumero.TipoDocumento = 0;
            this.txtNumero.TituloBusqueda = "BUSQUEDA GENERAL";
            this.txtNumero.ValorPorDefecto = "";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.CampoData = "";
            this.label2.DSData = null;
            this.label2.Font = new System.Drawing.Font("Segoe UI Variable Text", 10F);
            this.label2.Location = new System.Drawing.Point(302, 62);
            this.label2.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label2.Name = "label2";
            this.label2.NombreTabla = "";
            this.label2.Size = new System.Drawing.Size(50, 20);
            this.label2.TabIndex = 2;
            this.label2.Text = "Fecha:";
            this.label2.ValorPorDefecto = "";
            // 
            // dtpFecha
            // 
            this.dtpFecha.AValidar = null;
            this.dtpFecha.CampoData = "Fecha";
            this.dtpFecha.DSData = this.DSDatos;
            this.dtpFecha.EsEditable = true;
            this.dtpFecha.FiltroBusqueda = "";
            this.dtpFecha.Font = new System.Drawing.Font("Segoe UI Variable Text", 10F);
            this.dtpFecha.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtpFecha.Location = new System.Drawing.Point(365, 58);
            this.dtpFecha.Margin = new System.Windows.Forms.Padding(4);
            this.dtpFecha.Name = "dtpFecha";
            this.dtpFecha.NombreTabla = "";
            this.dtpFecha.Size = new System.Drawing.Size(141, 27);
            this.dtpFecha.TabIndex = 3;
            this.dtpFecha.ValorPorDefecto = new System.DateTime(2026, 3, 10, 0, 0, 0, 0);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.CampoData = "";
            this.label3.DSData = null;
            this.label3.Font = new System.Drawing.Font("Segoe UI Variable Text", 10F);
            this.label3.Location = new System.Drawing.Point(34, 61);
            this.label3.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label3.Name = "label3";
            this.label3.NombreTabla = "";
            this.label3.Size = new System.Drawing.Size(58, 20);
            this.label3.TabIndex = 4;
            this.label3.Text = "Cliente:";
            this.label3.ValorPorDefecto = "";
            // 
            // btnBuscarEntidad
            // 
            this.btnBuscarEntidad.BorderRadius = 4;
            this.btnBuscarEntidad.BorderSize = 0;
            this.btnBuscarEntidad.EstiloBoton = DralaZo.Enums.VelreFenButtonStyle.Search;
            this.btnBuscarEntidad.FiltroEstatico = null;
            this.btnBuscarEntidad.FlatAppearance.BorderSize = 0;
            this.btnBuscarEntidad.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnBuscarEntidad.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
            this.btnBuscarEntidad.IconChar = "ri-search-line";
            this.btnBuscarEntidad.IconSize = 20;
            this.btnBuscarEntidad.Location = new System.Drawing.Point(268, 58);
            this.btnBuscarEntidad.Margin = new System.Windows.Forms.Padding(4);
            this.btnBuscarEntidad.Name = "btnBuscarEntidad";
            this.btnBuscarEntidad.Size = new System.Drawing.Size(31, 28);
            this.btnBuscarEntidad.TabIndex = 6;
            this.btnBuscarEntidad.TextImageRelation = System.Windows.Forms.TextImageRelation.TextAboveImage;
            this.btnBuscarEntidad.TipoBoton = DralaZo.Enums.TbTipoBoton._Nulo;
            this.btnBuscarEntidad.UseVisualStyleBackColor = false;
            this.btnBuscarEntidad.Click += new System.EventHandler(this.btnBuscarEntidad_Click);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.CampoData = "";
            this.label4.DSData = null;
            this.label4.Font = new System.Drawing.Font("Segoe UI Variable Text", 10F);
            this.label4.Location = new System.Drawing.Point(11, 96);
            this.label4.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label4.Name = "label4";
            this.label4.NombreTabla = "";
            this.label4.Size = new System.Drawing.Size(81, 20);
            this.label4.TabIndex = 7;
            this.label4.Text = "A Nombre:";
            this.label4.ValorPorDefecto = "";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.CampoData = "";
            this.label5.DSData = null;
            this.label5.Font = new System.Drawing.Font("Segoe UI Variable Text", 10F);
            this.label5.Location = new System.Drawing.Point(17, 132);
            this.label5.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label5.Name = "label5";
            this.label5.NombreTabla = "";
            this.label5.Size = new System.Drawing.Size(75, 20);
            this.label5.TabIndex = 9;
            this.label5.Text = "Direccion:";
            this.label5.ValorPorDefecto = "";
            // 
            // txtDireccion
            // 
            this.txtDireccion.AMostrar = null;
            this.txtDireccion.autoSenTab = true;
            this.txtDireccion.AValidar = null;
            this.txtDireccion.CampoBusquedaID = "";
            this.txtDireccion.CampoData = "Direccion";
            this.txtDireccion.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtDireccion.ColumnasBusqGeneral = null;
            this.txtDireccion.CondicionABuscar = " Campo_Busqueda Like \'%\' + @aBuscar + \'%\' ";
            this.txtDireccion.Decimales = 0;
            this.txtDireccion.drFilaSel = null;
            this.txtDireccion.DSData = this.DSDatos;
            this.txtDireccion.EsAutoGenerado = false;
            this.txtDireccion.EsBusqueda = false;
            this.txtDireccion.EsBusquedaAutoIncremental = false;
            this.txtDireccion.EsEditable = true;
            this.txtDireccion.FiltroBusqueda = "";
            this.txtDireccion.Font = new System.Drawing.Font("Segoe UI Variable Text", 10F);
            this.txtDireccion.Formato = DralaZo.Enums.TbFormato.Ninguno;
            this.txtDireccion.Location = new System.Drawing.Point(100, 129);
            this.txtDireccion.Margin = new System.Windows.Forms.Padding(4);
            this.txtDireccion.Name = "txtDireccion";
            this.txtDireccion.NombreTabla = "";
            this.txtDireccion.SepDecimal = '\0';
            this.txtDireccion.Size = new System.Drawing.Size(405, 27);
            this.txtDireccion.TabIndex = 10;
            this.txtDireccion.TablaOVistaBusqueda = "";
            this.txtDireccion.TipoCampoBusqueda = DralaZo.Enums.TbTipoCampoBusqueda.TextoSinFormato;
            this.txtDireccion.TipoDocumento = 0;
            this.txtDireccion.TituloBusqueda = "BUSQUEDA GENERAL";
            this.txtDireccion.ValorPorDefecto = "";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.CampoData = "";
            this.label6.DSData = null;
            this.label6.Font = new System.Drawing.Font("Segoe UI Variable Text", 10F);
            this.label6.Location = new System.Drawing.Point(22, 167);
            this.label6.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label6.Name = "label6";
            this.label6.NombreTabla = "";
            this.label6.Size = new System.Drawing.Size(70, 20);
            this.label6.TabIndex = 11;
            this.label6.Text = "Telefono:";
            this.label6.ValorPorDefecto = "";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.CampoData = "";
            this.label7.DSData = null;
            this.label7.Font = new System.Drawing.Font("Segoe UI Variable Text", 10F);
            this.label7.Location = new System.Drawing.Point(282, 168);
            this.label7.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label7.Name = "label7";
            this.label7.NombreTabla = "";
            this.label7.Size = new System.Drawing.Size(70, 20);
            this.label7.TabIndex = 13;
            this.label7.Text = "Telefono:";
            this.label7.ValorPorDefecto = "";
            // 
            // txtTelefono2
            // 
            this.txtTelefono2.AMostrar = null;
            this.txtTelefono2.autoSenTab = true;
            this.txtTelefono2.AValidar = null;
            this.txtTelefono2.CampoBusquedaID = "";
            this.txtTelefono2.CampoData = "Telefono2";
            this.txtTelefono2.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtTelefono2.ColumnasBusqGeneral = null;
            this.txtTelefono2.CondicionABuscar = " Campo_Busqueda Like \'%\' + @aBuscar + \'%\' ";
            this.txtTelefono2.Decimales = 0;
            this.txtTelefono2.drFilaSel = null;
            this.txtTelefono2.DSData = this.DSDatos;
            this.txtTelefono2.EsAutoGenerado = false;
            this.txtTelefono2.EsBusqueda = false;
            this.txtTelefono2.EsBusquedaAutoIncremental = false;
            this.txtTelefono2.EsEditable = true;
            this.txtTelefono2.FiltroBusqueda = "";
            this.txtTelefono2.Font = new System.Drawing.Font("Segoe UI Variable Text", 10F);
            this.txtTelefono2.Formato = DralaZo.Enums.TbFormato.Ninguno;
            this.txtTelefono2.Location = new System.Drawing.Point(378, 164);
            this.txtTelefono2.Margin = new System.Windows.Forms.Padding(4);
            this.txtTelefono2.Name = "txtTelefono2";
            this.txtTelefono2.NombreTabla = "";
            this.txtTelefono2.SepDecimal = '\0';
            this.txtTelefono2.Size = new System.Drawing.Size(127, 27);
            this.txtTelefono2.TabIndex = 14;
            this.txtTelefono2.TablaOVistaBusqueda = "";
            this.txtTelefono2.TipoCampoBusqueda = DralaZo.Enums.TbTipoCampoBusqueda.TextoSinFormato;
            this.txtTelefono2.TipoDocumento = 0;
            this.txtTelefono2.TituloBusqueda = "BUSQUEDA GENERAL";
            this.txtTelefono2.ValorPorDefecto = "";
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.CampoData = "";
            this.label8.DSData = null;
            this.label8.Font = new System.Drawing.Font("Segoe UI Variable Text", 10F);
            this.label8.Location = new System.Drawing.Point(37, 202);
            this.label8.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label8.Name = "label8";
            this.label8.NombreTabla = "";
            this.label8.Size = new System.Drawing.Size(55, 20);
            this.label8.TabIndex = 15;
            this.label8.Text = "E-Mail:";
            this.label8.ValorPorDefecto = "";
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.CampoData = "";
            this.label9.DSData = null;
            this.label9.Font = new System.Drawing.Font("Segoe UI Variable Text", 10F);
            this.label9.Location = new System.Drawing.Point(48, 29);
            this.label9.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label9.Name = "label9";
            this.label9.NombreTabla = "";
            this.label9.Size = new System.Drawing.Size(42, 20);
            this.label9.TabIndex = 17;
            this.label9.Text = "Tipo:";
            this.label9.ValorPorDefecto = "";
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.CampoData = "";
            this.label10.DSData = null;
            this.label10.Font = new System.Drawing.Font("Segoe UI Variable Text", 10F);
            this.label10.Location = new System.Drawing.Point(13, 65);
            this.label10.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label10.Name = "label10";
            this.label10.NombreTabla = "";
            this.label10.Size = new System.Drawing.Size(77, 20);
            this.label10.TabIndex = 19;
            this.label10.Text = "Categoria:";
            this.label10.ValorPorDefecto = "";
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.CampoData = "";
            this.label11.DSData = null;
            this.label11.Font = new System.Drawing.Font("Segoe UI Variable Text", 10F);
            this.label11.Location = new System.Drawing.Point(26, 135);
            this.label11.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label11.Name = "label11";
            this.label11.NombreTabla = "";
            this.label11.Size = new System.Drawing.Size(64, 20);
            this.label11.TabIndex = 21;
            this.label11.Text = "Modelo:";
            this.label11.ValorPorDefecto = "";
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.CampoData = "";
            this.label12.DSData = null;
            this.label12.Font = new System.Drawing.Font("Segoe UI Variable Text", 10F);
            this.label12.Location = new System.Drawing.Point(42, 171);
            this.label12.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label12.Name = "label12";
            this.label12.NombreTabla = "";
            this.label12.Size = new System.Drawing.Size(48, 20);
            this.label12.TabIndex = 23;
            this.label12.Text = "Color:";
            this.label12.ValorPorDefecto = "";
            // 
            // txtColor
            // 
            this.txtColor.AMostrar = null;
            this.txtColor.autoSenTab = true;
            this.txtColor.AValidar = null;
            this.txtColor.CampoBusquedaID = "";
            this.txtColor.CampoData = "Color";
            this.txtColor.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtColor.ColumnasBusqGeneral = null;
            this.txtColor.CondicionABuscar = " Campo_Busqueda Like \'%\' + @aBuscar + \'%\' ";
            this.txtColor.Decimales = 0;
            this.txtColor.drFilaSel = null;
            this.txtColor.DSData = this.DSDatos;
            this.txtColor.EsAutoGenerado = false;
            this.txtColor.EsBusqueda = false;
            this.txtColor.EsBusquedaAutoIncremental = false;
            this.txtColor.EsEditable = true;
            this.txtColor.FiltroBusqueda = "";
            this.txtColor.Font = new System.Drawing.Font("Segoe UI Variable Text", 10F);
            this.txtColor.Formato = DralaZo.Enums.TbFormato.Ninguno;
            this.txtColor.Location = new System.Drawing.Point(98, 168);
            this.txtColor.Margin = new System.Windows.Forms.Padding(4);
            this.txtColor.Name = "txtColor";
            this.txtColor.NombreTabla = "";
            this.txtColor.SepDecimal = '\0';
            this.txtColor.Size = new System.Drawing.Size(256, 27);
            this.txtColor.TabIndex = 24;
            this.txtColor.TablaOVistaBusqueda = "";
            this.txtColor.TipoCampoBusqueda = DralaZo.Enums.TbTipoCampoBusqueda.TextoSinFormato;
            this.txtColor.TipoDocumento = 0;
            this.txtColor.TituloBusqueda = "BUSQUEDA GENERAL";
            this.txtColor.ValorPorDefecto = "";
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.CampoData = "";
            this.label13.DSData = null;
            this.label13.Font = new System.Drawing.Font("Segoe UI Variable Text", 10F);
            this.label13.Location = new System.Drawing.Point(17, 206);
            this.label13.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label13.Name = "label13";
            this.label13.NombreTabla = "";
            this.label13.Size = new System.Drawing.Size(73, 20);
            this.label13.TabIndex = 25;
            this.label13.Text = "Serial No:";
            this.label13.ValorPorDefecto = "";
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.CampoData = "";
            this.label14.DSData = null;
            this.label14.Font = new System.Drawing.Font("Segoe UI Variable Text", 10F);
            this.label14.Location = new System.Drawing.Point(2, 237);
            this.label14.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label14.Name = "label14";
            this.label14.NombreTabla = "";
            this.label14.Size = new System.Drawing.Size(90, 20);
            this.label14.TabIndex = 27;
            this.label14.Text = "Descripcion:";
            this.label14.ValorPorDefecto = "";
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.CampoData = "";
            this.label15.DSData = null;
            this.label15.Font = new System.Drawing.Font("Segoe UI Variable Text", 10F);
            this.label15.Location = new System.Drawing.Point(3, 327);
            this.label15.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label15.Name = "label15";
            this.label15.NombreTabla = "";
            this.label15.Size = new System.Drawing.Size(89, 20);
            this.label15.TabIndex = 29;
            this.label15.Text = "Asignado A:";
            this.label15.ValorPorDefecto = "";
            // 
            // txtAsignadoA
            // 
            this.txtAsignadoA.AMostrar = null;
            this.txtAsignadoA.autoSenTab = true;
            this.txtAsignadoA.AValidar = null;
            this.txtAsignadoA.CampoBusquedaID = "";
            this.txtAsignadoA.CampoData = "Asignado_A";
            this.txtAsignadoA.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtAsignadoA.ColumnasBusqGeneral = null;
            this.txtAsignadoA.CondicionABuscar = " Campo_Busqueda Like \'%\' + @aBuscar + \'%\' ";
            this.txtAsignadoA.Decimales = 0;
            this.txtAsignadoA.drFilaSel = null;
            this.txtAsignadoA.DSData = this.DSDatos;
            this.txtAsignadoA.EsAutoGenerado = false;
            this.txtAsignadoA.EsBusqueda = false;
            this.txtAsignadoA.EsBusquedaAutoIncremental = false;
            this.txtAsignadoA.EsEditable = true;
            this.txtAsignadoA.FiltroBusqueda = "";
            this.txtAsignadoA.Font = new System.Drawing.Font("Segoe UI Variable Text", 10F);
            this.txtAsignadoA.Formato = DralaZo.Enums.TbFormato.Ninguno;
            this.txtAsignadoA.Location = new System.Drawing.Point(101, 324);
            this.txtAsignadoA.Margin = new System.Windows.Forms.Padding(4);
            this.txtAsignadoA.Name = "txtAsignadoA";
            this.txtAsignadoA.NombreTabla = "";
            this.txtAsignadoA.SepDecimal = '\0';
            this.txtAsignadoA.Size = new System.Drawing.Size(405, 27);
            this.txtAsignadoA.TabIndex = 30;
            this.txtAsignadoA.TablaOVistaBusqueda = "";
            this.txtAsignadoA.TipoCampoBusqueda = DralaZo.Enums.TbTipoCampoBusqueda.TextoSinFormato;
            this.txtAsignadoA.TipoDocumento = 0;
            this.txtAsignadoA.TituloBusqueda = "BUSQUEDA GENERAL";
            this.txtAsignadoA.ValorPorDefecto = "";
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.CampoData = "";
            this.label16.DSData = null;
            this.label16.Font = new System.Drawing.Font("Segoe UI Variable Text", 10F);
            this.label16.Location = new System.Drawing.Point(25, 41);
            this.label16.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label16.Name = "label16";
            this.label16.NombreTabla = "";
            this.label16.Size = new System.Drawing.Size(67, 20);
            this.label16.TabIndex = 31;
            this.label16.Text = "Bitacora:";
            this.label16.ValorPorDefecto = "";
            // 
            // txtBitacora
            // 
            this.txtBitacora.AMostrar = null;
            this.txtBitacora.autoSenTab = true;
            this.txtBitacora.AValidar = null;
            this.txtBitacora.CampoBusquedaID = "";
            this.txtBitacora.CampoData = "";
            this.txtBitacora.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtBitacora.ColumnasBusqGeneral = null;
            this.txtBitacora.CondicionABuscar = " Campo_Busqueda Like \'%\' + @aBuscar + \'%\' ";
            this.txtBitacora.Decimales = 0;
            this.txtBitacora.drFilaSel = null;
            this.txtBitacora.DSData = null;
            this.txtBitacora.EsAutoGenerado = false;
            this.txtBitacora.EsBusqueda = false;
            this.txtBitacora.EsBusquedaAutoIncremental = false;
            this.txtBitacora.EsEditable = true;
            this.txtBitacora.FiltroBusqueda = "";
            this.txtBitacora.Font = new System.Drawing.Font("Segoe UI Variable Text", 10F);
            this.txtBitacora.Formato = DralaZo.Enums.TbFormato.Ninguno;
            this.txtBitacora.Location = new System.Drawing.Point(100, 38);
            this.txtBitacora.Margin = new System.Windows.Forms.Padding(4);
            this.txtBitacora.Name = "txtBitacora";
            this.txtBitacora.NombreTabla = "";
            this.txtBitacora.SepDecimal = '\0';
            this.txtBitacora.Size = new System.Drawing.Size(1061, 27);
            this.txtBitacora.TabIndex = 32;
            this.txtBitacora.TablaOVistaBusqueda = "";
            this.txtBitacora.TipoCampoBusqueda = DralaZo.Enums.TbTipoCampoBusqueda.TextoSinFormato;
            this.txtBitacora.TipoDocumento = 0;
            this.txtBitacora.TituloBusqueda = "BUSQUEDA GENERAL";
            this.txtBitacora.ValorPorDefecto = "";
            // 
            // dtgDetalle
            // 
            this.dtgDetalle.AllowUserToAddRows = false;
            this.dtgDetalle.AllowUserToDeleteRows = false;
            this.dtgDetalle.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dtgDetalle.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.fecha_col,
            this.comentario_col,
            this.autor_col});
            this.dtgDetalle.Location = new System.Drawing.Point(25, 73);
            this.dtgDetalle.Margin = new System.Windows.Forms.Padding(4);
            this.dtgDetalle.Name = "dtgDetalle";
            this.dtgDetalle.ReadOnly = true;
            this.dtgDetalle.RowHeadersVisible = false;
            this.dtgDetalle.Size = new System.Drawing.Size(1233, 186);
            this.dtgDetalle.TabIndex = 33;
            // 
            // fecha_col
            // 
            this.fecha_col.DataPropertyName = "Fecha";
            this.fecha_col.HeaderText = "Fecha";
            this.fecha_col.Name = "fecha_col";
            this.fecha_col.ReadOnly = true;
            this.fecha_col.Width = 120;
            // 
            // comentario_col
            // 
            this.comentario_col.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.comentario_col.DataPropertyName = "Comentario";
            this.comentario_col.HeaderText = "Comentario";
            this.comentario_col.Name = "comentario_col";
            this.comentario_col.ReadOnly = true;
            // 
            // autor_col
            // 
            this.autor_col.DataPropertyName = "Adicionado_Por";
            this.autor_col.HeaderText = "Autor";
            this.autor_col.Name = "autor_col";
            this.autor_col.ReadOnly = true;
            // 
            // btnAgregarBitacora
            // 
            this.btnAgregarBitacora.BorderRadius = 4;
            this.btnAgregarBitacora.BorderSize = 0;
            this.btnAgregarBitacora.EstiloBoton = DralaZo.Enums.VelreFenButtonStyle.Primary;
            this.btnAgregarBitacora.FiltroEstatico = null;
            this.btnAgregarBitacora.FlatAppearance.BorderSize = 0;
            this.btnAgregarBitacora.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnAgregarBitacora.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
            this.btnAgregarBitacora.IconChar = "ri-add-line";
            this.btnAgregarBitacora.IconSize = 16;
            this.btnAgregarBitacora.Location = new System.Drawing.Point(1169, 33);
            this.btnAgregarBitacora.Margin = new System.Windows.Forms.Padding(4);
            this.btnAgregarBitacora.Name = "btnAgregarBitacora";
            this.btnAgregarBitacora.Size = new System.Drawing.Size(89, 38);
            this.btnAgregarBitacora.TabIndex = 34;
            this.btnAgregarBitacora.Text = "Agregar";
            this.btnAgregarBitacora.TextImageRelation = System.Windows.Forms.TextImageRelation.TextAboveImage;
            this.btnAgregarBitacora.TipoBoton = DralaZo.Enums.TbTipoBoton.ItemInsert;
            this.btnAgregarBitacora.UseVisualStyleBackColor = false;
            this.btnAgregarBitacora.Click += new System.EventHandler(this.btnAgregarBitacora_Click);
            // 
            // txtComentarioInicial
            // 
            this.txtComentarioInicial.AMostrar = null;
            this.txtComentarioInicial.autoSenTab = true;
            this.txtComentarioInicial.AValidar = null;
            this.txtComentarioInicial.CampoBusquedaID = "";
            this.txtComentarioInicial.CampoData = "Comentario_Reparacion";
            this.txtComentarioInicial.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtComentarioInicial.ColumnasBusqGeneral = null;
            this.txtComentarioInicial.CondicionABuscar = " Campo_Busqueda Like \'%\' + @aBuscar + \'%\' ";
            this.txtComentarioInicial.Decimales = 0;
            this.txtComentarioInicial.drFilaSel = null;
            this.txtComentarioInicial.DSData = this.DSDatos;
            this.txtComentarioInicial.EsAutoGenerado = false;
            this.txtComentarioInicial.EsBusqueda = false;
            this.txtComentarioInicial.EsBusquedaAutoIncremental = false;
            this.txtComentarioInicial.EsEditable = true;
            this.txtComentarioInicial.FiltroBusqueda = "";
            this.txtComentarioInicial.Font = new System.Drawing.Font("Segoe UI Variable Text", 10F);
            this.txtComentarioInicial.Formato = DralaZo.Enums.TbFormato.Ninguno;
            this.txtComentarioInicial.Location = new System.Drawing.Point(652, 315);
            this.txtComentarioInicial.Margin = new System.Windows.Forms.Padding(4);
            this.txtComentarioInicial.Multiline = true;
            this.txtComentarioInicial.Name = "txtComentarioInicial";
            this.txtComentarioInicial.NombreTabla = "";
            this.txtComentarioInicial.SepDecimal = '\0';
            this.txtComentarioInicial.Size = new System.Drawing.Size(256, 74);
            this.txtComentarioInicial.TabIndex = 35;
            this.txtComentarioInicial.TablaOVistaBusqueda = "";
            this.txtComentarioInicial.TipoCampoBusqueda = DralaZo.Enums.TbTipoCampoBusqueda.TextoSinFormato;
            this.txtComentarioInicial.TipoDocumento = 0;
            this.txtComentarioInicial.TituloBusqueda = "BUSQUEDA GENERAL";
            this.txtComentarioInicial.ValorPorDefecto = "";
            // 
            // velreFenLabel1
            // 
            this.velreFenLabel1.AutoSize = true;
            this.velreFenLabel1.CampoData = "";
            this.velreFenLabel1.DSData = null;
            this.velreFenLabel1.Font = new System.Drawing.Font("Segoe UI Variable Text", 10F);
            this.velreFenLabel1.Location = new System.Drawing.Point(553, 318);
            this.velreFenLabel1.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.velreFenLabel1.Name = "velreFenLabel1";
            this.velreFenLabel1.NombreTabla = "";
            this.velreFenLabel1.Size = new System.Drawing.Size(90, 20);
            this.velreFenLabel1.TabIndex = 36;
            this.velreFenLabel1.Text = "Comentario:";
            this.velreFenLabel1.ValorPorDefecto = "";
            // 
            // lblMarca
            // 
            this.lblMarca.AutoSize = true;
            this.lblMarca.CampoData = "";
            this.lblMarca.DSData = null;
            this.lblMarca.Font = new System.Drawing.Font("Segoe UI Variable Text", 10F);
            this.lblMarca.Location = new System.Drawing.Point(37, 100);
            this.lblMarca.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblMarca.Name = "lblMarca";
            this.lblMarca.NombreTabla = "";
            this.lblMarca.Size = new System.Drawing.Size(53, 20);
            this.lblMarca.TabIndex = 40;
            this.lblMarca.Text = "Marca:";
            this.lblMarca.ValorPorDefecto = "";
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Controls.Add(this.txtNumero);
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Controls.Add(this.dtpFecha);
            this.groupBox1.Controls.Add(this.label3);
            this.groupBox1.Controls.Add(this.txtEntidadId);
            this.groupBox1.Controls.Add(this.btnBuscarEntidad);
            this.groupBox1.Controls.Add(this.txtAsignadoA);
            this.groupBox1.Controls.Add(this.label4);
            this.groupBox1.Controls.Add(this.label15);
            this.groupBox1.Controls.Add(this.txtANombre);
            this.groupBox1.Controls.Add(this.txtDescripcion);
            this.groupBox1.Controls.Add(this.label5);
            this.groupBox1.Controls.Add(this.label14);
            this.groupBox1.Controls.Add(this.txtDireccion);
            this.groupBox1.Controls.Add(this.label6);
            this.groupBox1.Controls.Add(this.txtTelefono1);
            this.groupBox1.Controls.Add(this.label7);
            this.groupBox1.Controls.Add(this.txtTelefono2);
            this.groupBox1.Controls.Add(this.label8);
            this.groupBox1.Controls.Add(this.txtEMail);
            this.groupBox1.BackColor = System.Drawing.Color.Transparent;
            this.groupBox1.Font = new System.Drawing.Font("Segoe UI", 10F, System.Drawing.FontStyle.Bold);
            this.groupBox1.ForeColor = System.Drawing.Color.FromArgb(16, 42, 67);
            this.groupBox1.Padding = new System.Windows.Forms.Padding(12, 8, 12, 8);
            this.groupBox1.Location = new System.Drawing.Point(12, 15);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(523, 374);
            this.groupBox1.TabIndex = 41;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Datos Generales";
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.cboTipo);
            this.groupBox2.Controls.Add(this.label9);
            this.groupBox2.Controls.Add(this.cboMarca);
            this.groupBox2.Controls.Add(this.lblMarca);
            this.groupBox2.Controls.Add(this.label10);
            this.groupBox2.Controls.Add(this.cboCategoria);
            this.groupBox2.Controls.Add(this.txtSerialNo);
            this.groupBox2.Controls.Add(this.label11);
            this.groupBox2.Controls.Add(this.label13);
            this.groupBox2.Controls.Add(this.txtModelo);
            this.groupBox2.Controls.Add(this.txtColor);
            this.groupBox2.Controls.Add(this.label12);
            this.groupBox2.BackColor = System.Drawing.Color.Transparent;
            this.groupBox2.Font = new System.Drawing.Font("Segoe UI", 10F, System.Drawing.FontStyle.Bold);
            this.groupBox2.ForeColor = System.Drawing.Color.FromArgb(16, 42, 67);
            this.groupBox2.Padding = new System.Windows.Forms.Padding(12, 8, 12, 8);
            this.groupBox2.Location = new System.Drawing.Point(541, 15);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(367, 257);
            this.groupBox2.TabIndex = 42;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Datos del equipo";
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.label16);
            this.groupBox3.Controls.Add(this.txtBitacora);
            this.groupBox3.Controls.Add(this.dtgDetalle);
            this.groupBox3.Controls.Add(this.btnAgregarBitacora);
            this.groupBox3.BackColor = System.Drawing.Color.Transparent;
            this.groupBox3.Font = new System.Drawing.Font("Segoe UI", 10F, System.Drawing.FontStyle.Bold);
            this.groupBox3.ForeColor = System.Drawing.Color.FromArgb(16, 42, 67);
            this.groupBox3.Padding = new System.Windows.Forms.Padding(12, 8, 12, 8);
            this.groupBox3.Location = new System.Drawing.Point(12, 395);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(1275, 280);
            this.groupBox3.TabIndex = 43;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "Registro de cambios y Notas";
            // 
            // lblEstatus
            // 
            this.lblEstatus.AutoSize = true;
            this.lblEstatus.CampoData = "";
            this.lblEstatus.DSData = null;
            this.lblEstatus.Font = new System.Drawing.Font("Segoe UI Variable Text", 10F);
            this.lblEstatus.Location = new System.Drawing.Point(586, 282);
            this.lblEstatus.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblEstatus.Name = "lblEstatus";
            this.lblEstatus.NombreTabla = "";
            this.lblEstatus.Size = new System.Drawing.Size(58, 20);
            this.lblEstatus.TabIndex = 38;
            this.lblEstatus.Text = "Estatus:";
            this.lblEstatus.ValorPorDefecto = "";
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.gbGastos);
            this.panel1.Controls.Add(this.velreFenLabel1);
            this.panel1.Controls.Add(this.groupBox1);
            this.panel1.Controls.Add(this.cboEstatus);
            this.panel1.Controls.Add(this.txtComentarioInicial);
            this.panel1.Controls.Add(this.groupBox3);
            this.panel1.Controls.Add(this.lblEstatus);
            this.panel1.Controls.Add(this.groupBox2);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(1299, 687);
            this.panel1.TabIndex = 44;
            // 
            // gbGastos
            // 
            this.gbGastos.Controls.Add(this.dtgGastos);
            this.gbGastos.Controls.Add(this.lblTotalGastos);
            this.gbGastos.Controls.Add(this.txtTotalGastos);
            this.gbGastos.Controls.Add(this.btnAddGastos);
            this.gbGastos.BackColor = System.Drawing.Color.Transparent;
            this.gbGastos.Font = new System.Drawing.Font("Segoe UI", 10F, System.Drawing.FontStyle.Bold);
            this.gbGastos.ForeColor = System.Drawing.Color.FromArgb(16, 42, 67);
            this.gbGastos.Padding = new System.Windows.Forms.Padding(12, 8, 12, 8);
            this.gbGastos.Location = new System.Drawing.Point(925, 15);
            this.gbGastos.Name = "gbGastos";
            this.gbGastos.Size = new System.Drawing.Size(362, 374);
            this.gbGastos.TabIndex = 44;
            this.gbGastos.TabStop = false;
            this.gbGastos.Text = "Gastos";
            // 
            // btnAddGastos
            // 
            this.btnAddGastos.BorderRadius = 4;
            this.btnAddGastos.BorderSize = 0;
            this.btnAddGastos.EstiloBoton = DralaZo.Enums.VelreFenButtonStyle.Primary;
            this.btnAddGastos.FiltroEstatico = null;
            this.btnAddGastos.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnAddGastos.Font = new System.Drawing.Font("Segoe UI", 9.75F);
            this.btnAddGastos.IconChar = "ri-add-line";
            this.btnAddGastos.IconSize = 16;
            this.btnAddGastos.Location = new System.Drawing.Point(256, 23);
            this.btnAddGastos.Name = "btnAddGastos";
            this.btnAddGastos.Size = new System.Drawing.Size(99, 34);
            this.btnAddGastos.TabIndex = 0;
            this.btnAddGastos.Text = "Agregar";
            this.btnAddGastos.TextImageRelation = System.Windows.Forms.TextImageRelation.TextAboveImage;
            this.btnAddGastos.TipoBoton = DralaZo.Enums.TbTipoBoton.ItemInsert;
            this.btnAddGastos.UseVisualStyleBackColor = false;
            this.btnAddGastos.Click += new System.EventHandler(this.btnAddGastos_Click);
            // 
            // dtgGastos
            // 
            this.dtgGastos.AllowUserToAddRows = false;
            this.dtgGastos.AllowUserToDeleteRows = false;
            this.dtgGastos.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dtgGastos.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.fecha_gasto_col,
            this.comentario_gasto_col,
            this.monto_gasto_col});
            this.dtgGastos.Location = new System.Drawing.Point(15, 65);
            this.dtgGastos.Name = "dtgGastos";
            this.dtgGastos.ReadOnly = true;
            this.dtgGastos.RowHeadersVisible = false;
            this.dtgGastos.Size = new System.Drawing.Size(330, 260);
            this.dtgGastos.TabIndex = 1;
            // 
            // lblTotalGastos
            // 
            this.lblTotalGastos.AutoSize = true;
            this.lblTotalGastos.CampoData = "";
            this.lblTotalGastos.DSData = null;
            this.lblTotalGastos.Font = new System.Drawing.Font("Segoe UI Variable Text", 10F, System.Drawing.FontStyle.Bold);
            this.lblTotalGastos.Location = new System.Drawing.Point(130, 335);
            this.lblTotalGastos.Name = "lblTotalGastos";
            this.lblTotalGastos.NombreTabla = "";
            this.lblTotalGastos.Size = new System.Drawing.Size(48, 20);
            this.lblTotalGastos.TabIndex = 2;
            this.lblTotalGastos.Text = "Total:";
            this.lblTotalGastos.ValorPorDefecto = "";
            // 
            // txtTotalGastos
            // 
            this.txtTotalGastos.AMostrar = null;
            this.txtTotalGastos.autoSenTab = true;
            this.txtTotalGastos.AValidar = null;
            this.txtTotalGastos.CampoBusquedaID = "";
            this.txtTotalGastos.CampoData = "";
            this.txtTotalGastos.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtTotalGastos.ColumnasBusqGeneral = null;
            this.txtTotalGastos.CondicionABuscar = " Campo_Busqueda Like \'%\' + @aBuscar + \'%\' ";
            this.txtTotalGastos.Decimales = 2;
            this.txtTotalGastos.drFilaSel = null;
            this.txtTotalGastos.DSData = null;
            this.txtTotalGastos.EsAutoGenerado = false;
            this.txtTotalGastos.EsBusqueda = false;
            this.txtTotalGastos.EsBusquedaAutoIncremental = false;
            this.txtTotalGastos.EsEditable = false;
            this.txtTotalGastos.FiltroBusqueda = "";
            this.txtTotalGastos.Font = new System.Drawing.Font("Segoe UI Variable Text", 10F, System.Drawing.FontStyle.Bold);
            this.txtTotalGastos.Formato = DralaZo.Enums.TbFormato.FormatoNumerico_2Decimales;
            this.txtTotalGastos.Location = new System.Drawing.Point(185, 332);
            this.txtTotalGastos.Name = "txtTotalGastos";
            this.txtTotalGastos.NombreTabla = "";
            this.txtTotalGastos.ReadOnly = true;
            this.txtTotalGastos.SepDecimal = '\0';
            this.txtTotalGastos.Size = new System.Drawing.Size(160, 27);
            this.txtTotalGastos.TabIndex = 3;
            this.txtTotalGastos.TablaOVistaBusqueda = "";
            this.txtTotalGastos.TipoCampoBusqueda = DralaZo.Enums.TbTipoCampoBusqueda.TextoSinFormato;
            this.txtTotalGastos.TipoDocumento = 0;
            this.txtTotalGastos.TituloBusqueda = "BUSQUEDA GENERAL";
            this.txtTotalGastos.ValorPorDefecto = "0.00";
            // 
            // fecha_gasto_col
            // 
            this.fecha_gasto_col.DataPropertyName = "Fecha";
            this.fecha_gasto_col.HeaderText = "Fecha";
            this.fecha_gasto_col.Name = "fecha_gasto_col";
            this.fecha_gasto_col.ReadOnly = true;
            this.fecha_gasto_col.Width = 80;
            // 
            // comentario_gasto_col
            // 
            this.comentario_gasto_col.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.comentario_gasto_col.DataPropertyName = "Concepto";
            this.comentario_gasto_col.HeaderText = "Concepto";
            this.comentario_gasto_col.Name = "comentario_gasto_col";
            this.comentario_gasto_col.ReadOnly = true;
            // 
            // monto_gasto_col
            // 
            this.monto_gasto_col.DataPropertyName = "SubTotal";
            this.monto_gasto_col.HeaderText = "Monto";
            this.monto_gasto_col.Name = "monto_gasto_col";
            this.monto_gasto_col.ReadOnly = true;
            this.monto_gasto_col.Width = 80;
            // 
            // FormTallerRecepcionR
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 17F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            valida1.comtrol = this.txtEntidadId;
            valida1.Mensaje = "Debe seleccionar un cliente";
            valida1.NombreCampo = "Entidad_Id";
            valida1.TipoValidacion = DralaZo.Enums.TbTipoValidacion.Noupdatedefault;
            valida1.Valor1 = null;
            valida1.Valor2 = null;
            valida2.comtrol = this.txtANombre;
            valida2.Mensaje = "El nombre no puede estar vacío";
            valida2.NombreCampo = "ANombre";
            valida2.TipoValidacion = DralaZo.Enums.TbTipoValidacion.Noupdatedefault;
            valida2.Valor1 = null;
            valida2.Valor2 = null;
            valida3.comtrol = this.txtTelefono1;
            valida3.Mensaje = "El teléfono es obligatorio";
            valida3.NombreCampo = "Telefono1";
            valida3.TipoValidacion = DralaZo.Enums.TbTipoValidacion.Noupdatedefault;
            valida3.Valor1 = null;
            valida3.Valor2 = null;
            valida4.comtrol = this.txtEMail;
            valida4.Mensaje = "Ingrese un correo electrónico válido";
            valida4.NombreCampo = "EMail";
            valida4.TipoValidacion = DralaZo.Enums.TbTipoValidacion.EMAIL;
            valida4.Valor1 = null;
            valida4.Valor2 = null;
            valida5.comtrol = this.cboTipo;
            valida5.Mensaje = "Seleccione el tipo de equipo";
            valida5.NombreCampo = "Tipo_Id";
            valida5.TipoValidacion = DralaZo.Enums.TbTipoValidacion.Noupdatedefault;
            valida5.Valor1 = null;
            valida5.Valor2 = null;
            valida6.comtrol = this.cboCategoria;
            valida6.Mensaje = "Seleccione la categoría del equipo";
            valida6.NombreCampo = "Categoria_Id";
            valida6.TipoValidacion = DralaZo.Enums.TbTipoValidacion.Noupdatedefault;
            valida6.Valor1 = null;
            valida6.Valor2 = null;
            valida7.comtrol = this.cboMarca;
            valida7.Mensaje = "Seleccione la marca del equipo";
            valida7.NombreCampo = "Marca_Id";
            valida7.TipoValidacion = DralaZo.Enums.TbTipoValidacion.Noupdatedefault;
            valida7.Valor1 = null;
            valida7.Valor2 = null;
            valida8.comtrol = this.txtModelo;
            valida8.Mensaje = "El modelo es obligatorio";
            valida8.NombreCampo = "Modelo";
            valida8.TipoValidacion = DralaZo.Enums.TbTipoValidacion.Noupdatedefault;
            valida8.Valor1 = null;
            valida8.Valor2 = null;
            valida9.comtrol = this.txtSerialNo;
            valida9.Mensaje = "El número de serie es obligatorio";
            valida9.NombreCampo = "Seriarl_No";
            valida9.TipoValidacion = DralaZo.Enums.TbTipoValidacion.Noupdatedefault;
            valida9.Valor1 = null;
            valida9.Valor2 = null;
            valida10.comtrol = this.txtDescripcion;
            valida10.Mensaje = "La descripción es obligatoria";
            valida10.NombreCampo = "Descripcion";
            valida10.TipoValidacion = DralaZo.Enums.TbTipoValidacion.Noupdatedefault;
            valida10.Valor1 = null;
            valida10.Valor2 = null;
            valida11.comtrol = this.cboEstatus;
            valida11.Mensaje = "Seleccione el estatus inicial";
            valida11.NombreCampo = "Estatus_Id";
            valida11.TipoValidacion = DralaZo.Enums.TbTipoValidacion.Noupdatedefault;
            valida11.Valor1 = null;
            valida11.Valor2 = null;
            this.AValidar = new DralaZo.Utilidades.Valida[] {
        valida1,
        valida2,
        valida3,
        valida4,
        valida5,
        valida6,
        valida7,
        valida8,
        valida9,
        valida10,
        valida11};
            this.CancelButton = this.btnCancelar;
            this.Font = new System.Drawing.Font("Segoe UI", 9.75F);
            this.BackColor = System.Drawing.Color.FromArgb(240, 243, 248);
            this.ClientSize = new System.Drawing.Size(1299, 729);
            this.Controls.Add(this.panel1);
            this.DataGridDetalle = this.dtgDetalle;
            this.Font = new System.Drawing.Font("Segoe UI", 9.75F);
            this.Margin = new System.Windows.Forms.Padding(68, 32, 68, 32);
            this.MaximizeBox = false;
            this.MenuLateral = true;
            this.MenuLateralBringToFront = true;
            this.Name = "FormTallerRecepcionR";
            this.NombreCampoID = "Taller_Recepcion_id";
            this.RequiereCliente = true;
            this.RequiereLineaDetalle = false;
            this.TablaDetalle = "TTALLER_DETALLES";
            this.TablaEncabezado = "TTALLER_RECEPCION";
            this.Text = "Recepcion de Equipos";
            this.VALOR_ID = "";
            this.Load += new System.EventHandler(this.FormTallerRecepcionR_Load);
            this.Controls.SetChildIndex(this.pnBotones, 0);
            this.Controls.SetChildIndex(this.panel1, 0);
            this.pnBotones.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.DSDatos)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.MyErrorProvider)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtEntidadId)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtANombre)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTelefono1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtEMail)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboTipo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboCategoria)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboMarca)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtModelo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSerialNo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtDescripcion)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboEstatus)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtNumero)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtDireccion)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTelefono2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtColor)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtAsignadoA)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtBitacora)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtgDetalle)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtComentarioInicial)).EndInit();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.gbGastos.ResumeLayout(false);
            this.gbGastos.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dtgGastos)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTotalGastos)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
        private DralaZo.Controles.VelreFenTextBox txtEntidadId;
        private DralaZo.Controles.VelreFenTextBox txtANombre;
        private DralaZo.Controles.VelreFenTextBox txtTelefono1;
        private DralaZo.Controles.VelreFenTextBox txtEMail;
        private DralaZo.Controles.VelreFenCombobox cboTipo;
        private DralaZo.Controles.VelreFenCombobox cboCategoria;
        private DralaZo.Controles.VelreFenCombobox cboMarca;
        private DralaZo.Controles.VelreFenTextBox txtModelo;
        private DralaZo.Controles.VelreFenTextBox txtSerialNo;
        private DralaZo.Controles.VelreFenTextBox txtDescripcion;
        private DralaZo.Controles.VelreFenCombobox cboEstatus;
        private DralaZo.Controles.VelreFenLabel label1;
        private DralaZo.Controles.VelreFenTextBox txtNumero;
        private DralaZo.Controles.VelreFenLabel label2;
        private DralaZo.Controles.VelreFenDatePicker dtpFecha;
        private DralaZo.Controles.VelreFenLabel label3;
        private DralaZo.Controles.VelreFenButton btnBuscarEntidad;
        private DralaZo.Controles.VelreFenLabel label4;
        private DralaZo.Controles.VelreFenLabel label5;
        private DralaZo.Controles.VelreFenTextBox txtDireccion;
        private DralaZo.Controles.VelreFenLabel label6;
        private DralaZo.Controles.VelreFenLabel label7;
        private DralaZo.Controles.VelreFenTextBox txtTelefono2;
        private DralaZo.Controles.VelreFenLabel label8;
        private DralaZo.Controles.VelreFenLabel label9;
        private DralaZo.Controles.VelreFenLabel label10;
        private DralaZo.Controles.VelreFenLabel label11;
        private DralaZo.Controles.VelreFenLabel label12;
        private DralaZo.Controles.VelreFenTextBox txtColor;
        private DralaZo.Controles.VelreFenLabel label13;
        private DralaZo.Controles.VelreFenLabel label14;
        private DralaZo.Controles.VelreFenLabel label15;
        private DralaZo.Controles.VelreFenTextBox txtAsignadoA;
        private DralaZo.Controles.VelreFenLabel label16;
        private DralaZo.Controles.VelreFenTextBox txtBitacora;
        private System.Windows.Forms.DataGridView dtgDetalle;
        private System.Windows.Forms.DataGridViewTextBoxColumn fecha_col;
        private System.Windows.Forms.DataGridViewTextBoxColumn comentario_col;
        private System.Windows.Forms.DataGridViewTextBoxColumn autor_col;
        private DralaZo.Controles.VelreFenButton btnAgregarBitacora;
        private DralaZo.Controles.VelreFenTextBox txtComentarioInicial;
        private DralaZo.Controles.VelreFenLabel velreFenLabel1;
        private DralaZo.Controles.VelreFenLabel lblMarca;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.GroupBox groupBox3;
        private DralaZo.Controles.VelreFenLabel lblEstatus;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.GroupBox gbGastos;
        private System.Windows.Forms.DataGridView dtgGastos;
        private DralaZo.Controles.VelreFenLabel lblTotalGastos;
        private DralaZo.Controles.VelreFenTextBox txtTotalGastos;
        private DralaZo.Controles.VelreFenButton btnAddGastos;
        private System.Windows.Forms.DataGridViewTextBoxColumn fecha_gasto_col;
        private System.Windows.Forms.DataGridViewTextBoxColumn comentario_gasto_col;
        private System.Windows.Forms.DataGridViewTextBoxColumn monto_gasto_col;
    }
}
