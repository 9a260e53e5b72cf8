namespace BelbeLio
{
    partial class FormCajaChicaCierre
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

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.lblCajaNombre = new DralaZo.Controles.VelreFenLabel();
            this.lblCajaNombreValue = new DralaZo.Controles.VelreFenLabel();
            this.cboCajaChica = new DralaZo.Controles.VelreFenCombobox();
            this.lblResponsable = new DralaZo.Controles.VelreFenLabel();
            this.lblResponsableValue = new DralaZo.Controles.VelreFenLabel();
            this.lblEstatus = new DralaZo.Controles.VelreFenLabel();
            this.lblEstatusValue = new DralaZo.Controles.VelreFenLabel();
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
            this.lblMensajeAdvertencia = new DralaZo.Controles.VelreFenLabel();
            this.pnBotones.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.DSDatos)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.MyErrorProvider)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboCajaChica)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numSaldoFisico)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtObservaciones)).BeginInit();
            this.SuspendLayout();
            // 
            // pnBotones
            // 
            this.pnBotones.BackColor = System.Drawing.Color.FromArgb(225, 232, 242);
            this.pnBotones.Location = new System.Drawing.Point(0, 337);
            this.pnBotones.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.pnBotones.Size = new System.Drawing.Size(443, 29);
            // 
            // btnGrabar
            // 
            this.btnGrabar.Location = new System.Drawing.Point(279, 0);
            this.btnGrabar.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.btnGrabar.MinimumSize = new System.Drawing.Size(82, 29);
            this.btnGrabar.Size = new System.Drawing.Size(82, 29);
            // 
            // btnCancelar
            // 
            this.btnCancelar.EstiloBoton = DralaZo.Enums.VelreFenButtonStyle.Light;
            this.btnCancelar.ForeColor = System.Drawing.Color.FromArgb(15, 25, 40);
            this.btnCancelar.IconColor = System.Drawing.Color.FromArgb(15, 25, 40);
            this.btnCancelar.Location = new System.Drawing.Point(361, 0);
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
            this.btnSiguientePage.EstiloBoton = DralaZo.Enums.VelreFenButtonStyle.Secondary;
            this.btnSiguientePage.Location = new System.Drawing.Point(197, 0);
            this.btnSiguientePage.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.btnSiguientePage.MinimumSize = new System.Drawing.Size(82, 29);
            this.btnSiguientePage.Size = new System.Drawing.Size(82, 29);
            this.toolTip1.SetToolTip(this.btnSiguientePage, "CTRL + S = Siguiente ");
            // 
            // lblNombreUsuario
            // 
            this.lblNombreUsuario.Location = new System.Drawing.Point(82, 0);
            this.lblNombreUsuario.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.lblNombreUsuario.Size = new System.Drawing.Size(115, 29);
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
            this.cboCajaChica.NombreTabla = "TCAJA_CHICA_CIERRES";
            this.cboCajaChica.OrdenAlfabetico = true;
            this.cboCajaChica.Size = new System.Drawing.Size(296, 27);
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
            this.lblResponsable.Font = new System.Drawing.Font("Segoe UI", 9.75F);
            this.lblResponsable.ForeColor = System.Drawing.Color.FromArgb(15, 25, 40);
            this.lblResponsable.Location = new System.Drawing.Point(23, 55);
            this.lblResponsable.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.lblResponsable.Name = "lblResponsable";
            this.lblResponsable.NombreTabla = "";
            this.lblResponsable.Size = new System.Drawing.Size(86, 17);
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
            this.lblResponsableValue.ForeColor = System.Drawing.Color.FromArgb(15, 25, 40);
            this.lblResponsableValue.Location = new System.Drawing.Point(124, 55);
            this.lblResponsableValue.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.lblResponsableValue.Name = "lblResponsableValue";
            this.lblResponsableValue.NombreTabla = "";
            this.lblResponsableValue.Size = new System.Drawing.Size(22, 15);
            this.lblResponsableValue.TabIndex = 3;
            this.lblResponsableValue.Text = "---";
            this.lblResponsableValue.ValorPorDefecto = "";
            // 
            // lblEstatus
            // 
            this.lblEstatus.AutoSize = true;
            this.lblEstatus.BackColor = System.Drawing.Color.Transparent;
            this.lblEstatus.CampoData = "";
            this.lblEstatus.DSData = null;
            this.lblEstatus.Font = new System.Drawing.Font("Segoe UI", 9.75F);
            this.lblEstatus.ForeColor = System.Drawing.Color.FromArgb(15, 25, 40);
            this.lblEstatus.Location = new System.Drawing.Point(23, 85);
            this.lblEstatus.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.lblEstatus.Name = "lblEstatus";
            this.lblEstatus.NombreTabla = "";
            this.lblEstatus.Size = new System.Drawing.Size(91, 17);
            this.lblEstatus.TabIndex = 4;
            this.lblEstatus.Text = "Estatus Actual:";
            this.lblEstatus.ValorPorDefecto = "";
            // 
            // lblEstatusValue
            // 
            this.lblEstatusValue.AutoSize = true;
            this.lblEstatusValue.BackColor = System.Drawing.Color.Transparent;
            this.lblEstatusValue.CampoData = "";
            this.lblEstatusValue.DSData = null;
            this.lblEstatusValue.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblEstatusValue.ForeColor = System.Drawing.Color.DarkBlue;
            this.lblEstatusValue.Location = new System.Drawing.Point(124, 86);
            this.lblEstatusValue.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.lblEstatusValue.Name = "lblEstatusValue";
            this.lblEstatusValue.NombreTabla = "";
            this.lblEstatusValue.Size = new System.Drawing.Size(22, 15);
            this.lblEstatusValue.TabIndex = 5;
            this.lblEstatusValue.Text = "---";
            this.lblEstatusValue.ValorPorDefecto = "";
            // 
            // lblSaldoEsperado
            // 
            this.lblSaldoEsperado.AutoSize = true;
            this.lblSaldoEsperado.BackColor = System.Drawing.Color.Transparent;
            this.lblSaldoEsperado.CampoData = "";
            this.lblSaldoEsperado.DSData = null;
            this.lblSaldoEsperado.Font = new System.Drawing.Font("Segoe UI", 9.75F);
            this.lblSaldoEsperado.ForeColor = System.Drawing.Color.FromArgb(15, 25, 40);
            this.lblSaldoEsperado.Location = new System.Drawing.Point(23, 119);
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
            this.lblSaldoEsperadoValue.Location = new System.Drawing.Point(124, 119);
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
            this.lblSaldoFisico.Location = new System.Drawing.Point(23, 153);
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
            this.numSaldoFisico.Location = new System.Drawing.Point(124, 150);
            this.numSaldoFisico.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.numSaldoFisico.Maximum = new decimal(new int[] {
            9999999,
            0,
            0,
            0});
            this.numSaldoFisico.Name = "numSaldoFisico";
            this.numSaldoFisico.NombreTabla = "";
            this.numSaldoFisico.Size = new System.Drawing.Size(124, 26);
            this.numSaldoFisico.TabIndex = 9;
            this.numSaldoFisico.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.numSaldoFisico.ValorPorDefecto = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.numSaldoFisico.ValueChanged += new System.EventHandler(this.CalcularDiferencia);
            this.numSaldoFisico.DoubleClick += new System.EventHandler(this.btnDesglosar_Click);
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
            this.btnDesglosar.EstiloBoton = DralaZo.Enums.VelreFenButtonStyle.Info;
            this.btnDesglosar.FiltroEstatico = null;
            this.btnDesglosar.Font = new System.Drawing.Font("Segoe UI Variable Display", 10.5F, System.Drawing.FontStyle.Bold);
            this.btnDesglosar.ForeColor = System.Drawing.Color.FromArgb(255, 255, 255);
            this.btnDesglosar.IconAlignment = DralaZo.Controles.ButtonIconAlignment.Left;
            this.btnDesglosar.IconChar = "ri-search-line";
            this.btnDesglosar.IconColor = System.Drawing.Color.FromArgb(255, 255, 255);
            this.btnDesglosar.IconSize = 16;
            this.btnDesglosar.IsLoading = false;
            this.btnDesglosar.IsToggle = false;
            this.btnDesglosar.Location = new System.Drawing.Point(255, 150);
            this.btnDesglosar.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.btnDesglosar.Name = "btnDesglosar";
            this.btnDesglosar.RippleColor = System.Drawing.Color.FromArgb(80, 255, 255, 255);
            this.btnDesglosar.Size = new System.Drawing.Size(128, 24);
            this.btnDesglosar.TabIndex = 10;
            this.btnDesglosar.Text = "💵 Desglose";
            this.btnDesglosar.TipoBoton = DralaZo.Enums.TbTipoBoton.Ninguno;
            this.btnDesglosar.UseVisualStyleBackColor = true;
            this.btnDesglosar.Click += new System.EventHandler(this.btnDesglosar_Click);
            // 
            // lblDiferencia
            // 
            this.lblDiferencia.AutoSize = true;
            this.lblDiferencia.BackColor = System.Drawing.Color.Transparent;
            this.lblDiferencia.CampoData = "";
            this.lblDiferencia.DSData = null;
            this.lblDiferencia.Font = new System.Drawing.Font("Segoe UI", 9.75F);
            this.lblDiferencia.ForeColor = System.Drawing.Color.FromArgb(15, 25, 40);
            this.lblDiferencia.Location = new System.Drawing.Point(23, 187);
            this.lblDiferencia.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.lblDiferencia.Name = "lblDiferencia";
            this.lblDiferencia.NombreTabla = "";
            this.lblDiferencia.Size = new System.Drawing.Size(69, 17);
            this.lblDiferencia.TabIndex = 11;
            this.lblDiferencia.Text = "Diferencia:";
            this.lblDiferencia.ValorPorDefecto = "";
            // 
            // lblDiferenciaValue
            // 
            this.lblDiferenciaValue.AutoSize = true;
            this.lblDiferenciaValue.BackColor = System.Drawing.Color.Transparent;
            this.lblDiferenciaValue.CampoData = "";
            this.lblDiferenciaValue.DSData = null;
            this.lblDiferenciaValue.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblDiferenciaValue.ForeColor = System.Drawing.Color.FromArgb(15, 25, 40);
            this.lblDiferenciaValue.Location = new System.Drawing.Point(124, 187);
            this.lblDiferenciaValue.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.lblDiferenciaValue.Name = "lblDiferenciaValue";
            this.lblDiferenciaValue.NombreTabla = "";
            this.lblDiferenciaValue.Size = new System.Drawing.Size(35, 15);
            this.lblDiferenciaValue.TabIndex = 12;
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
            this.lblTipoDiferenciaValue.ForeColor = System.Drawing.Color.DarkBlue;
            this.lblTipoDiferenciaValue.Location = new System.Drawing.Point(218, 187);
            this.lblTipoDiferenciaValue.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.lblTipoDiferenciaValue.Name = "lblTipoDiferenciaValue";
            this.lblTipoDiferenciaValue.NombreTabla = "";
            this.lblTipoDiferenciaValue.Size = new System.Drawing.Size(90, 15);
            this.lblTipoDiferenciaValue.TabIndex = 13;
            this.lblTipoDiferenciaValue.Text = "[CUADRADO]";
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
            this.lblObservaciones.Location = new System.Drawing.Point(23, 221);
            this.lblObservaciones.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.lblObservaciones.Name = "lblObservaciones";
            this.lblObservaciones.NombreTabla = "";
            this.lblObservaciones.Size = new System.Drawing.Size(97, 17);
            this.lblObservaciones.TabIndex = 14;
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
            this.txtObservaciones.Formato = DralaZo.Enums.TbFormato.Mayusculas;
            this.txtObservaciones.Location = new System.Drawing.Point(124, 218);
            this.txtObservaciones.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.txtObservaciones.Multiline = true;
            this.txtObservaciones.Name = "txtObservaciones";
            this.txtObservaciones.NombreTabla = "";
            this.txtObservaciones.SepDecimal = '\0';
            this.txtObservaciones.Size = new System.Drawing.Size(296, 60);
            this.txtObservaciones.TabIndex = 15;
            this.txtObservaciones.TablaOVistaBusqueda = "";
            this.txtObservaciones.TipoCampoBusqueda = DralaZo.Enums.TbTipoCampoBusqueda.Texto;
            this.txtObservaciones.TipoDocumento = 0;
            this.txtObservaciones.TituloBusqueda = "BUSQUEDA GENERAL";
            this.txtObservaciones.ValorPorDefecto = "";
            // 
            // lblMensajeAdvertencia
            // 
            this.lblMensajeAdvertencia.BackColor = System.Drawing.Color.Transparent;
            this.lblMensajeAdvertencia.CampoData = "";
            this.lblMensajeAdvertencia.DSData = null;
            this.lblMensajeAdvertencia.Font = new System.Drawing.Font("Segoe UI", 9.75F);
            this.lblMensajeAdvertencia.ForeColor = System.Drawing.Color.Red;
            this.lblMensajeAdvertencia.Location = new System.Drawing.Point(23, 281);
            this.lblMensajeAdvertencia.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.lblMensajeAdvertencia.Name = "lblMensajeAdvertencia";
            this.lblMensajeAdvertencia.NombreTabla = "";
            this.lblMensajeAdvertencia.Size = new System.Drawing.Size(397, 38);
            this.lblMensajeAdvertencia.TabIndex = 16;
            this.lblMensajeAdvertencia.Text = "⚠️ Al cerrar la caja, el estatus pasará a CERRADA y se inhabilitará el registro de nuevos egresos hasta su apertura.";
            this.lblMensajeAdvertencia.ValorPorDefecto = "";
            // 
            // FormCajaChicaCierre
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 17F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Font = new System.Drawing.Font("Segoe UI", 9.75F);
            this.BackColor = System.Drawing.Color.FromArgb(240, 243, 248);
            this.ClientSize = new System.Drawing.Size(443, 366);
            this.Controls.Add(this.lblMensajeAdvertencia);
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
            this.Controls.Add(this.lblEstatusValue);
            this.Controls.Add(this.lblEstatus);
            this.Controls.Add(this.lblResponsableValue);
            this.Controls.Add(this.lblResponsable);
            this.Controls.Add(this.cboCajaChica);
            this.Controls.Add(this.lblCajaNombreValue);
            this.Controls.Add(this.lblCajaNombre);
            this.Font = new System.Drawing.Font("Segoe UI", 9.75F);
            this.ForeColor = System.Drawing.Color.FromArgb(15, 25, 40);
            this.Margin = new System.Windows.Forms.Padding(41, 20, 41, 20);
            this.Name = "FormCajaChicaCierre";
            this.Text = "Cierre de Caja Chica";
            this.Controls.SetChildIndex(this.pnBotones, 0);
            this.Controls.SetChildIndex(this.lblCajaNombre, 0);
            this.Controls.SetChildIndex(this.lblCajaNombreValue, 0);
            this.Controls.SetChildIndex(this.cboCajaChica, 0);
            this.Controls.SetChildIndex(this.lblResponsable, 0);
            this.Controls.SetChildIndex(this.lblResponsableValue, 0);
            this.Controls.SetChildIndex(this.lblEstatus, 0);
            this.Controls.SetChildIndex(this.lblEstatusValue, 0);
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
            this.Controls.SetChildIndex(this.lblMensajeAdvertencia, 0);
            this.pnBotones.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.DSDatos)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.MyErrorProvider)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboCajaChica)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numSaldoFisico)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtObservaciones)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private DralaZo.Controles.VelreFenLabel lblCajaNombre;
        private DralaZo.Controles.VelreFenLabel lblCajaNombreValue;
        private DralaZo.Controles.VelreFenCombobox cboCajaChica;
        private DralaZo.Controles.VelreFenLabel lblResponsable;
        private DralaZo.Controles.VelreFenLabel lblResponsableValue;
        private DralaZo.Controles.VelreFenLabel lblEstatus;
        private DralaZo.Controles.VelreFenLabel lblEstatusValue;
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
        private DralaZo.Controles.VelreFenLabel lblMensajeAdvertencia;
    }
}
