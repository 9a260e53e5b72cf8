namespace BelbeLio
{
    partial class FormCajaChicaArqueoR
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.lblCajaNombre = new DralaZo.Controles.VelreFenLabel();
            this.lblCajaNombreValue = new DralaZo.Controles.VelreFenLabel();
            this.cboCajaChica = new DralaZo.Controles.VelreFenCombobox();
            this.lblAuditor = new DralaZo.Controles.VelreFenLabel();
            this.txtAuditorId = new DralaZo.Controles.VelreFenTextBox();
            this.btnBuscarAuditor = new DralaZo.Controles.VelreFenButton();
            this.txtAuditorNombre = new DralaZo.Controles.VelreFenTextBox();
            this.lblSaldoEsperado = new DralaZo.Controles.VelreFenLabel();
            this.lblSaldoEsperadoValue = new DralaZo.Controles.VelreFenLabel();
            this.lblSaldoFisico = new DralaZo.Controles.VelreFenLabel();
            this.numSaldoFisico = new DralaZo.Controles.VelreFenNumericUpDown();
            this.btnDesglosar = new DralaZo.Controles.VelreFenButton();
            this.lblDiferencia = new DralaZo.Controles.VelreFenLabel();
            this.lblDiferenciaValue = new DralaZo.Controles.VelreFenLabel();
            this.lblTipoDiferenciaValue = new DralaZo.Controles.VelreFenLabel();
            this.lblObservaciones = new DralaZo.Controles.VelreFenLabel();
            this.txtObservaciones = new DralaZo.Controles.VelreFenTextBox();
            this.pnBotones.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.DSDatos)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.MyErrorProvider)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboCajaChica)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtAuditorId)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtAuditorNombre)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numSaldoFisico)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtObservaciones)).BeginInit();
            this.SuspendLayout();
            // 
            // pnBotones
            // 
            this.pnBotones.BackColor = System.Drawing.Color.FromArgb(225, 232, 242);
            this.pnBotones.Location = new System.Drawing.Point(0, 323);
            this.pnBotones.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.pnBotones.Size = new System.Drawing.Size(454, 29);
            // 
            // btnGrabar
            // 
            this.btnGrabar.Location = new System.Drawing.Point(290, 0);
            this.btnGrabar.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.btnGrabar.MinimumSize = new System.Drawing.Size(82, 29);
            this.btnGrabar.Size = new System.Drawing.Size(82, 29);
            // 
            // btnCancelar
            // 
            this.btnCancelar.EstiloBoton = DralaZo.Enums.VelreFenButtonStyle.Light;
            this.btnCancelar.ForeColor = System.Drawing.Color.FromArgb(15, 25, 40);
            this.btnCancelar.IconColor = System.Drawing.Color.FromArgb(15, 25, 40);
            this.btnCancelar.Location = new System.Drawing.Point(372, 0);
            this.btnCancelar.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.btnCancelar.MinimumSize = new System.Drawing.Size(82, 29);
            this.btnCancelar.Size = new System.Drawing.Size(82, 29);
            // 
            // btnAnterior
            // 
            this.btnAnterior.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.btnAnterior.MinimumSize = new System.Drawing.Size(82, 29);
            this.btnAnterior.Size = new System.Drawing.Size(82, 29);
            this.toolTip1.SetToolTip(this.btnAnterior, "CTRL + A = Anterior ");
            // 
            // btnSiguientePage
            // 
            this.btnSiguientePage.EstiloBoton = DralaZo.Enums.VelreFenButtonStyle.Info;
            this.btnSiguientePage.Location = new System.Drawing.Point(208, 0);
            this.btnSiguientePage.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.btnSiguientePage.MinimumSize = new System.Drawing.Size(82, 29);
            this.btnSiguientePage.Size = new System.Drawing.Size(82, 29);
            this.toolTip1.SetToolTip(this.btnSiguientePage, "CTRL + S = Siguiente ");
            // 
            // lblNombreUsuario
            // 
            this.lblNombreUsuario.Location = new System.Drawing.Point(82, 0);
            this.lblNombreUsuario.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.lblNombreUsuario.Size = new System.Drawing.Size(126, 29);
            // 
            // lblCajaNombre
            // 
            this.lblCajaNombre.AutoSize = true;
            this.lblCajaNombre.BackColor = System.Drawing.Color.Transparent;
            this.lblCajaNombre.CampoData = "";
            this.lblCajaNombre.DSData = null;
            this.lblCajaNombre.Font = new System.Drawing.Font("Segoe UI", 9.75F);
            this.lblCajaNombre.ForeColor = System.Drawing.Color.FromArgb(15, 25, 40);
            this.lblCajaNombre.Location = new System.Drawing.Point(23, 21);
            this.lblCajaNombre.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.lblCajaNombre.Name = "lblCajaNombre";
            this.lblCajaNombre.NombreTabla = "";
            this.lblCajaNombre.Size = new System.Drawing.Size(71, 17);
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
            this.lblCajaNombreValue.ForeColor = System.Drawing.Color.FromArgb(15, 25, 40);
            this.lblCajaNombreValue.Location = new System.Drawing.Point(124, 21);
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
            this.cboCajaChica.ForeColor = System.Drawing.Color.FromArgb(15, 25, 40);
            this.cboCajaChica.FormattingEnabled = true;
            this.cboCajaChica.Location = new System.Drawing.Point(124, 19);
            this.cboCajaChica.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.cboCajaChica.Name = "cboCajaChica";
            this.cboCajaChica.NombreTabla = "TCAJA_CHICA_ARQUEOS";
            this.cboCajaChica.OrdenAlfabetico = true;
            this.cboCajaChica.Size = new System.Drawing.Size(312, 27);
            this.cboCajaChica.SSQL = "";
            this.cboCajaChica.TabIndex = 15;
            this.cboCajaChica.TablaOVistaConsulta = "VCAJA_CHICA";
            this.cboCajaChica.UsaDataGlobal = false;
            this.cboCajaChica.ValorPorDefecto = "0";
            this.cboCajaChica.ValueMember = "Caja_Chica_Id";
            this.cboCajaChica.SelectedIndexChanged += new System.EventHandler(this.cboCajaChica_SelectedIndexChanged);
            // 
            // lblAuditor
            // 
            this.lblAuditor.AutoSize = true;
            this.lblAuditor.BackColor = System.Drawing.Color.Transparent;
            this.lblAuditor.CampoData = "";
            this.lblAuditor.DSData = null;
            this.lblAuditor.Font = new System.Drawing.Font("Segoe UI", 9.75F);
            this.lblAuditor.ForeColor = System.Drawing.Color.FromArgb(15, 25, 40);
            this.lblAuditor.Location = new System.Drawing.Point(23, 55);
            this.lblAuditor.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.lblAuditor.Name = "lblAuditor";
            this.lblAuditor.NombreTabla = "";
            this.lblAuditor.Size = new System.Drawing.Size(54, 17);
            this.lblAuditor.TabIndex = 2;
            this.lblAuditor.Text = "Auditor:";
            this.lblAuditor.ValorPorDefecto = "";
            // 
            // txtAuditorId
            // 
            this.txtAuditorId.AMostrar = null;
            this.txtAuditorId.autoSenTab = true;
            this.txtAuditorId.AValidar = null;
            this.txtAuditorId.BackColor = System.Drawing.Color.FromArgb(255, 255, 255);
            this.txtAuditorId.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtAuditorId.CampoBusquedaID = "";
            this.txtAuditorId.CampoData = "";
            this.txtAuditorId.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtAuditorId.ColumnasBusqGeneral = null;
            this.txtAuditorId.CondicionABuscar = " Campo_Busqueda Like '%' + @aBuscar + '%' ";
            this.txtAuditorId.Decimales = 0;
            this.txtAuditorId.drFilaSel = null;
            this.txtAuditorId.DSData = null;
            this.txtAuditorId.EsAutoGenerado = false;
            this.txtAuditorId.EsBusqueda = false;
            this.txtAuditorId.EsBusquedaAutoIncremental = false;
            this.txtAuditorId.EsEditable = true;
            this.txtAuditorId.FiltroBusqueda = "";
            this.txtAuditorId.Font = new System.Drawing.Font("Segoe UI Variable Text", 10.5F);
            this.txtAuditorId.ForeColor = System.Drawing.Color.FromArgb(15, 25, 40);
            this.txtAuditorId.Formato = DralaZo.Enums.TbFormato.Ninguno;
            this.txtAuditorId.Location = new System.Drawing.Point(124, 53);
            this.txtAuditorId.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.txtAuditorId.Name = "txtAuditorId";
            this.txtAuditorId.NombreTabla = "";
            this.txtAuditorId.SepDecimal = '\0';
            this.txtAuditorId.Size = new System.Drawing.Size(55, 26);
            this.txtAuditorId.TabIndex = 3;
            this.txtAuditorId.TablaOVistaBusqueda = "";
            this.txtAuditorId.TipoCampoBusqueda = DralaZo.Enums.TbTipoCampoBusqueda.Texto;
            this.txtAuditorId.TipoDocumento = 0;
            this.txtAuditorId.TituloBusqueda = "BUSQUEDA GENERAL";
            this.txtAuditorId.ValorPorDefecto = "";
            this.txtAuditorId.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtAuditorId_KeyDown);
            // 
            // btnBuscarAuditor
            // 
            this.btnBuscarAuditor.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnBuscarAuditor.BackColor = System.Drawing.Color.Transparent;
            this.btnBuscarAuditor.BadgeText = "";
            this.btnBuscarAuditor.BorderColor = System.Drawing.Color.Transparent;
            this.btnBuscarAuditor.BorderRadius = 4;
            this.btnBuscarAuditor.BorderSize = 0;
            this.btnBuscarAuditor.Checked = false;
            this.btnBuscarAuditor.CheckedBackColor = System.Drawing.Color.Empty;
            this.btnBuscarAuditor.CheckedForeColor = System.Drawing.Color.Empty;
            this.btnBuscarAuditor.DescriptionColor = System.Drawing.Color.Empty;
            this.btnBuscarAuditor.DescriptionFont = new System.Drawing.Font("Segoe UI Variable Text", 8.5F);
            this.btnBuscarAuditor.DescriptionText = "";
            this.btnBuscarAuditor.EnableRipple = true;
            this.btnBuscarAuditor.EstiloBoton = DralaZo.Enums.VelreFenButtonStyle.Primary;
            this.btnBuscarAuditor.FiltroEstatico = null;
            this.btnBuscarAuditor.Font = new System.Drawing.Font("Segoe UI Variable Display", 10.5F, System.Drawing.FontStyle.Bold);
            this.btnBuscarAuditor.ForeColor = System.Drawing.Color.FromArgb(255, 255, 255);
            this.btnBuscarAuditor.IconAlignment = DralaZo.Controles.ButtonIconAlignment.Left;
            this.btnBuscarAuditor.IconChar = "ri-search-line";
            this.btnBuscarAuditor.IconColor = System.Drawing.Color.FromArgb(255, 255, 255);
            this.btnBuscarAuditor.IconSize = 16;
            this.btnBuscarAuditor.IsLoading = false;
            this.btnBuscarAuditor.IsToggle = false;
            this.btnBuscarAuditor.Location = new System.Drawing.Point(183, 54);
            this.btnBuscarAuditor.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.btnBuscarAuditor.Name = "btnBuscarAuditor";
            this.btnBuscarAuditor.RippleColor = System.Drawing.Color.FromArgb(80, 255, 255, 255);
            this.btnBuscarAuditor.Size = new System.Drawing.Size(35, 24);
            this.btnBuscarAuditor.TabIndex = 4;
            this.btnBuscarAuditor.TipoBoton = DralaZo.Enums.TbTipoBoton.Normal;
            this.btnBuscarAuditor.UseVisualStyleBackColor = true;
            this.btnBuscarAuditor.Click += new System.EventHandler(this.btnBuscarAuditor_Click);
            // 
            // txtAuditorNombre
            // 
            this.txtAuditorNombre.AMostrar = null;
            this.txtAuditorNombre.autoSenTab = true;
            this.txtAuditorNombre.AValidar = null;
            this.txtAuditorNombre.BackColor = System.Drawing.Color.FromArgb(230, 238, 248);
            this.txtAuditorNombre.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtAuditorNombre.CampoBusquedaID = "";
            this.txtAuditorNombre.CampoData = "";
            this.txtAuditorNombre.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtAuditorNombre.ColumnasBusqGeneral = null;
            this.txtAuditorNombre.CondicionABuscar = " Campo_Busqueda Like '%' + @aBuscar + '%' ";
            this.txtAuditorNombre.Decimales = 0;
            this.txtAuditorNombre.drFilaSel = null;
            this.txtAuditorNombre.DSData = null;
            this.txtAuditorNombre.EsAutoGenerado = false;
            this.txtAuditorNombre.EsBusqueda = false;
            this.txtAuditorNombre.EsBusquedaAutoIncremental = false;
            this.txtAuditorNombre.EsEditable = true;
            this.txtAuditorNombre.FiltroBusqueda = "";
            this.txtAuditorNombre.Font = new System.Drawing.Font("Segoe UI Variable Text", 10.5F);
            this.txtAuditorNombre.ForeColor = System.Drawing.Color.FromArgb(80, 95, 115);
            this.txtAuditorNombre.Formato = DralaZo.Enums.TbFormato.Ninguno;
            this.txtAuditorNombre.Location = new System.Drawing.Point(222, 53);
            this.txtAuditorNombre.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.txtAuditorNombre.Name = "txtAuditorNombre";
            this.txtAuditorNombre.NombreTabla = "";
            this.txtAuditorNombre.ReadOnly = true;
            this.txtAuditorNombre.SepDecimal = '\0';
            this.txtAuditorNombre.Size = new System.Drawing.Size(214, 26);
            this.txtAuditorNombre.TabIndex = 5;
            this.txtAuditorNombre.TablaOVistaBusqueda = "";
            this.txtAuditorNombre.TipoCampoBusqueda = DralaZo.Enums.TbTipoCampoBusqueda.Texto;
            this.txtAuditorNombre.TipoDocumento = 0;
            this.txtAuditorNombre.TituloBusqueda = "BUSQUEDA GENERAL";
            this.txtAuditorNombre.ValorPorDefecto = "";
            // 
            // lblSaldoEsperado
            // 
            this.lblSaldoEsperado.AutoSize = true;
            this.lblSaldoEsperado.BackColor = System.Drawing.Color.Transparent;
            this.lblSaldoEsperado.CampoData = "";
            this.lblSaldoEsperado.DSData = null;
            this.lblSaldoEsperado.Font = new System.Drawing.Font("Segoe UI", 9.75F);
            this.lblSaldoEsperado.ForeColor = System.Drawing.Color.FromArgb(15, 25, 40);
            this.lblSaldoEsperado.Location = new System.Drawing.Point(23, 94);
            this.lblSaldoEsperado.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.lblSaldoEsperado.Name = "lblSaldoEsperado";
            this.lblSaldoEsperado.NombreTabla = "";
            this.lblSaldoEsperado.Size = new System.Drawing.Size(104, 17);
            this.lblSaldoEsperado.TabIndex = 6;
            this.lblSaldoEsperado.Text = "Saldo Esperado:";
            this.lblSaldoEsperado.ValorPorDefecto = "";
            // 
            // lblSaldoEsperadoValue
            // 
            this.lblSaldoEsperadoValue.AutoSize = true;
            this.lblSaldoEsperadoValue.BackColor = System.Drawing.Color.Transparent;
            this.lblSaldoEsperadoValue.CampoData = "";
            this.lblSaldoEsperadoValue.DSData = null;
            this.lblSaldoEsperadoValue.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblSaldoEsperadoValue.ForeColor = System.Drawing.Color.FromArgb(15, 25, 40);
            this.lblSaldoEsperadoValue.Location = new System.Drawing.Point(124, 94);
            this.lblSaldoEsperadoValue.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.lblSaldoEsperadoValue.Name = "lblSaldoEsperadoValue";
            this.lblSaldoEsperadoValue.NombreTabla = "";
            this.lblSaldoEsperadoValue.Size = new System.Drawing.Size(35, 15);
            this.lblSaldoEsperadoValue.TabIndex = 7;
            this.lblSaldoEsperadoValue.Text = "0.00";
            this.lblSaldoEsperadoValue.ValorPorDefecto = "";
            // 
            // lblSaldoFisico
            // 
            this.lblSaldoFisico.AutoSize = true;
            this.lblSaldoFisico.BackColor = System.Drawing.Color.Transparent;
            this.lblSaldoFisico.CampoData = "";
            this.lblSaldoFisico.DSData = null;
            this.lblSaldoFisico.Font = new System.Drawing.Font("Segoe UI", 9.75F);
            this.lblSaldoFisico.ForeColor = System.Drawing.Color.FromArgb(15, 25, 40);
            this.lblSaldoFisico.Location = new System.Drawing.Point(23, 128);
            this.lblSaldoFisico.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.lblSaldoFisico.Name = "lblSaldoFisico";
            this.lblSaldoFisico.NombreTabla = "";
            this.lblSaldoFisico.Size = new System.Drawing.Size(80, 17);
            this.lblSaldoFisico.TabIndex = 8;
            this.lblSaldoFisico.Text = "Saldo Físico:";
            this.lblSaldoFisico.ValorPorDefecto = "";
            // 
            // numSaldoFisico
            // 
            this.numSaldoFisico.AValidar = null;
            this.numSaldoFisico.BackColor = System.Drawing.Color.FromArgb(255, 255, 255);
            this.numSaldoFisico.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.numSaldoFisico.CampoData = "";
            this.numSaldoFisico.DecimalPlaces = 2;
            this.numSaldoFisico.DSData = null;
            this.numSaldoFisico.EsEditable = true;
            this.numSaldoFisico.Font = new System.Drawing.Font("Segoe UI Variable Text", 10.5F);
            this.numSaldoFisico.ForeColor = System.Drawing.Color.FromArgb(15, 25, 40);
            this.numSaldoFisico.Location = new System.Drawing.Point(124, 125);
            this.numSaldoFisico.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.numSaldoFisico.Maximum = new decimal(new int[] { 10000000, 0, 0, 0 });
            this.numSaldoFisico.Name = "numSaldoFisico";
            this.numSaldoFisico.NombreTabla = "";
            this.numSaldoFisico.Size = new System.Drawing.Size(140, 26);
            this.numSaldoFisico.TabIndex = 9;
            this.numSaldoFisico.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.numSaldoFisico.ValorPorDefecto = new decimal(new int[] { 0, 0, 0, 0 });
            this.numSaldoFisico.ValueChanged += new System.EventHandler(this.CalcularDiferencia);
            this.numSaldoFisico.DoubleClick += new System.EventHandler(this.AbrirDesgloseEfectivo);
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
            this.btnDesglosar.EstiloBoton = DralaZo.Enums.VelreFenButtonStyle.Primary;
            this.btnDesglosar.FiltroEstatico = null;
            this.btnDesglosar.Font = new System.Drawing.Font("Segoe UI Variable Display", 10.5F, System.Drawing.FontStyle.Bold);
            this.btnDesglosar.ForeColor = System.Drawing.Color.FromArgb(255, 255, 255);
            this.btnDesglosar.IconAlignment = DralaZo.Controles.ButtonIconAlignment.Left;
            this.btnDesglosar.IconChar = "ri-search-line";
            this.btnDesglosar.IconColor = System.Drawing.Color.FromArgb(255, 255, 255);
            this.btnDesglosar.IconSize = 16;
            this.btnDesglosar.IsLoading = false;
            this.btnDesglosar.IsToggle = false;
            this.btnDesglosar.Location = new System.Drawing.Point(271, 124);
            this.btnDesglosar.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.btnDesglosar.Name = "btnDesglosar";
            this.btnDesglosar.RippleColor = System.Drawing.Color.FromArgb(80, 255, 255, 255);
            this.btnDesglosar.Size = new System.Drawing.Size(135, 24);
            this.btnDesglosar.TabIndex = 16;
            this.btnDesglosar.Text = "💵 Desglose";
            this.btnDesglosar.TipoBoton = DralaZo.Enums.TbTipoBoton.Normal;
            this.btnDesglosar.UseVisualStyleBackColor = true;
            this.btnDesglosar.Click += new System.EventHandler(this.AbrirDesgloseEfectivo);
            // 
            // lblDiferencia
            // 
            this.lblDiferencia.AutoSize = true;
            this.lblDiferencia.BackColor = System.Drawing.Color.Transparent;
            this.lblDiferencia.CampoData = "";
            this.lblDiferencia.DSData = null;
            this.lblDiferencia.Font = new System.Drawing.Font("Segoe UI", 9.75F);
            this.lblDiferencia.ForeColor = System.Drawing.Color.FromArgb(15, 25, 40);
            this.lblDiferencia.Location = new System.Drawing.Point(27, 166);
            this.lblDiferencia.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.lblDiferencia.Name = "lblDiferencia";
            this.lblDiferencia.NombreTabla = "";
            this.lblDiferencia.Size = new System.Drawing.Size(69, 17);
            this.lblDiferencia.TabIndex = 10;
            this.lblDiferencia.Text = "Diferencia:";
            this.lblDiferencia.ValorPorDefecto = "";
            // 
            // lblDiferenciaValue
            // 
            this.lblDiferenciaValue.AutoSize = true;
            this.lblDiferenciaValue.BackColor = System.Drawing.Color.Transparent;
            this.lblDiferenciaValue.CampoData = "";
            this.lblDiferenciaValue.DSData = null;
            this.lblDiferenciaValue.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblDiferenciaValue.ForeColor = System.Drawing.Color.FromArgb(15, 25, 40);
            this.lblDiferenciaValue.Location = new System.Drawing.Point(128, 166);
            this.lblDiferenciaValue.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.lblDiferenciaValue.Name = "lblDiferenciaValue";
            this.lblDiferenciaValue.NombreTabla = "";
            this.lblDiferenciaValue.Size = new System.Drawing.Size(40, 17);
            this.lblDiferenciaValue.TabIndex = 11;
            this.lblDiferenciaValue.Text = "0.00";
            this.lblDiferenciaValue.ValorPorDefecto = "";
            // 
            // lblTipoDiferenciaValue
            // 
            this.lblTipoDiferenciaValue.AutoSize = true;
            this.lblTipoDiferenciaValue.BackColor = System.Drawing.Color.Transparent;
            this.lblTipoDiferenciaValue.CampoData = "";
            this.lblTipoDiferenciaValue.DSData = null;
            this.lblTipoDiferenciaValue.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTipoDiferenciaValue.ForeColor = System.Drawing.Color.FromArgb(15, 25, 40);
            this.lblTipoDiferenciaValue.Location = new System.Drawing.Point(222, 167);
            this.lblTipoDiferenciaValue.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.lblTipoDiferenciaValue.Name = "lblTipoDiferenciaValue";
            this.lblTipoDiferenciaValue.NombreTabla = "";
            this.lblTipoDiferenciaValue.Size = new System.Drawing.Size(79, 15);
            this.lblTipoDiferenciaValue.TabIndex = 12;
            this.lblTipoDiferenciaValue.Text = "(Cuadrado)";
            this.lblTipoDiferenciaValue.ValorPorDefecto = "";
            // 
            // lblObservaciones
            // 
            this.lblObservaciones.AutoSize = true;
            this.lblObservaciones.BackColor = System.Drawing.Color.Transparent;
            this.lblObservaciones.CampoData = "";
            this.lblObservaciones.DSData = null;
            this.lblObservaciones.Font = new System.Drawing.Font("Segoe UI", 9.75F);
            this.lblObservaciones.ForeColor = System.Drawing.Color.FromArgb(15, 25, 40);
            this.lblObservaciones.Location = new System.Drawing.Point(23, 200);
            this.lblObservaciones.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.lblObservaciones.Name = "lblObservaciones";
            this.lblObservaciones.NombreTabla = "";
            this.lblObservaciones.Size = new System.Drawing.Size(97, 17);
            this.lblObservaciones.TabIndex = 13;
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
            this.txtObservaciones.CondicionABuscar = " Campo_Busqueda Like '%' + @aBuscar + '%' ";
            this.txtObservaciones.Decimales = 0;
            this.txtObservaciones.drFilaSel = null;
            this.txtObservaciones.DSData = null;
            this.txtObservaciones.EsAutoGenerado = false;
            this.txtObservaciones.EsBusqueda = false;
            this.txtObservaciones.EsBusquedaAutoIncremental = false;
            this.txtObservaciones.EsEditable = true;
            this.txtObservaciones.FiltroBusqueda = "";
            this.txtObservaciones.Font = new System.Drawing.Font("Segoe UI Variable Text", 10.5F);
            this.txtObservaciones.ForeColor = System.Drawing.Color.FromArgb(15, 25, 40);
            this.txtObservaciones.Formato = DralaZo.Enums.TbFormato.Ninguno;
            this.txtObservaciones.Location = new System.Drawing.Point(124, 197);
            this.txtObservaciones.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.txtObservaciones.Multiline = true;
            this.txtObservaciones.Name = "txtObservaciones";
            this.txtObservaciones.NombreTabla = "";
            this.txtObservaciones.SepDecimal = '\0';
            this.txtObservaciones.Size = new System.Drawing.Size(312, 87);
            this.txtObservaciones.TabIndex = 14;
            this.txtObservaciones.TablaOVistaBusqueda = "";
            this.txtObservaciones.TipoCampoBusqueda = DralaZo.Enums.TbTipoCampoBusqueda.Texto;
            this.txtObservaciones.TipoDocumento = 0;
            this.txtObservaciones.TituloBusqueda = "BUSQUEDA GENERAL";
            this.txtObservaciones.ValorPorDefecto = "";
            // 
            // FormCajaChicaArqueoR
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 17F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Font = new System.Drawing.Font("Segoe UI", 9.75F);
            this.BackColor = System.Drawing.Color.FromArgb(240, 243, 248);
            this.ClientSize = new System.Drawing.Size(454, 352);
            this.Controls.Add(this.txtObservaciones);
            this.Controls.Add(this.lblObservaciones);
            this.Controls.Add(this.lblTipoDiferenciaValue);
            this.Controls.Add(this.lblDiferenciaValue);
            this.Controls.Add(this.lblDiferencia);
            this.Controls.Add(this.btnDesglosar);
            this.Controls.Add(this.numSaldoFisico);
            this.Controls.Add(this.lblSaldoFisico);
            this.Controls.Add(this.lblSaldoEsperadoValue);
            this.Controls.Add(this.lblSaldoEsperado);
            this.Controls.Add(this.txtAuditorNombre);
            this.Controls.Add(this.btnBuscarAuditor);
            this.Controls.Add(this.txtAuditorId);
            this.Controls.Add(this.lblAuditor);
            this.Controls.Add(this.cboCajaChica);
            this.Controls.Add(this.lblCajaNombreValue);
            this.Controls.Add(this.lblCajaNombre);
            this.Font = new System.Drawing.Font("Segoe UI", 9.75F);
            this.ForeColor = System.Drawing.Color.FromArgb(15, 25, 40);
            this.Margin = new System.Windows.Forms.Padding(41, 20, 41, 20);
            this.Name = "FormCajaChicaArqueoR";
            this.Text = "Arqueo de Caja Chica";
            this.Controls.SetChildIndex(this.pnBotones, 0);
            this.Controls.SetChildIndex(this.lblCajaNombre, 0);
            this.Controls.SetChildIndex(this.lblCajaNombreValue, 0);
            this.Controls.SetChildIndex(this.cboCajaChica, 0);
            this.Controls.SetChildIndex(this.lblAuditor, 0);
            this.Controls.SetChildIndex(this.txtAuditorId, 0);
            this.Controls.SetChildIndex(this.btnBuscarAuditor, 0);
            this.Controls.SetChildIndex(this.txtAuditorNombre, 0);
            this.Controls.SetChildIndex(this.lblSaldoEsperado, 0);
            this.Controls.SetChildIndex(this.lblSaldoEsperadoValue, 0);
            this.Controls.SetChildIndex(this.lblSaldoFisico, 0);
            this.Controls.SetChildIndex(this.numSaldoFisico, 0);
            this.Controls.SetChildIndex(this.btnDesglosar, 0);
            this.Controls.SetChildIndex(this.lblDiferencia, 0);
            this.Controls.SetChildIndex(this.lblDiferenciaValue, 0);
            this.Controls.SetChildIndex(this.lblTipoDiferenciaValue, 0);
            this.Controls.SetChildIndex(this.lblObservaciones, 0);
            this.Controls.SetChildIndex(this.txtObservaciones, 0);
            this.pnBotones.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.DSDatos)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.MyErrorProvider)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboCajaChica)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtAuditorId)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtAuditorNombre)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numSaldoFisico)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtObservaciones)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private DralaZo.Controles.VelreFenLabel lblCajaNombre;
        private DralaZo.Controles.VelreFenLabel lblCajaNombreValue;
        private DralaZo.Controles.VelreFenCombobox cboCajaChica;
        private DralaZo.Controles.VelreFenLabel lblAuditor;
        private DralaZo.Controles.VelreFenTextBox txtAuditorId;
        private DralaZo.Controles.VelreFenButton btnBuscarAuditor;
        private DralaZo.Controles.VelreFenTextBox txtAuditorNombre;
        private DralaZo.Controles.VelreFenLabel lblSaldoEsperado;
        private DralaZo.Controles.VelreFenLabel lblSaldoEsperadoValue;
        private DralaZo.Controles.VelreFenLabel lblSaldoFisico;
        private DralaZo.Controles.VelreFenNumericUpDown numSaldoFisico;
        private DralaZo.Controles.VelreFenButton btnDesglosar;
        private DralaZo.Controles.VelreFenLabel lblDiferencia;
        private DralaZo.Controles.VelreFenLabel lblDiferenciaValue;
        private DralaZo.Controles.VelreFenLabel lblTipoDiferenciaValue;
        private DralaZo.Controles.VelreFenLabel lblObservaciones;
        private DralaZo.Controles.VelreFenTextBox txtObservaciones;
    }
}
