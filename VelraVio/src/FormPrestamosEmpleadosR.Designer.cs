namespace VelraVio
{
    partial class FormPrestamosEmpleadosR
    {
        private global::System.ComponentModel.IContainer components = null;
        private DralaZo.Controles.VelreFenLabel label1;
        private DralaZo.Controles.VelreFenCombobox cboEmpleado;
        private DralaZo.Controles.VelreFenLabel label2;
        private DralaZo.Controles.VelreFenCombobox cboTipoPrestamo;
        private DralaZo.Controles.VelreFenLabel label3;
        private global::System.Windows.Forms.DateTimePicker dtpFechaSolicitud;
        private DralaZo.Controles.VelreFenLabel label4;
        private DralaZo.Controles.VelreFenTextBox txtMontoAprobado;
        private DralaZo.Controles.VelreFenLabel label5;
        private DralaZo.Controles.VelreFenTextBox txtTasaInteres;
        private DralaZo.Controles.VelreFenLabel label6;
        private DralaZo.Controles.VelreFenTextBox txtCantidadCuotas;
        private DralaZo.Controles.VelreFenLabel label7;
        private DralaZo.Controles.VelreFenTextBox txtMontoCuota;
        private DralaZo.Controles.VelreFenLabel label8;
        private DralaZo.Controles.VelreFenCombobox cboFrecuencia;
        private DralaZo.Controles.VelreFenLabel label9;
        private global::System.Windows.Forms.DateTimePicker dtpFechaPrimerDescuento;
        private DralaZo.Controles.VelreFenLabel label10;
        private DralaZo.Controles.VelreFenTextBox txtObservaciones;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.label1 = new DralaZo.Controles.VelreFenLabel();
            this.cboEmpleado = new DralaZo.Controles.VelreFenCombobox();
            this.label2 = new DralaZo.Controles.VelreFenLabel();
            this.cboTipoPrestamo = new DralaZo.Controles.VelreFenCombobox();
            this.label3 = new DralaZo.Controles.VelreFenLabel();
            this.dtpFechaSolicitud = new global::System.Windows.Forms.DateTimePicker();
            this.label4 = new DralaZo.Controles.VelreFenLabel();
            this.txtMontoAprobado = new DralaZo.Controles.VelreFenTextBox();
            this.label5 = new DralaZo.Controles.VelreFenLabel();
            this.txtTasaInteres = new DralaZo.Controles.VelreFenTextBox();
            this.label6 = new DralaZo.Controles.VelreFenLabel();
            this.txtCantidadCuotas = new DralaZo.Controles.VelreFenTextBox();
            this.label7 = new DralaZo.Controles.VelreFenLabel();
            this.txtMontoCuota = new DralaZo.Controles.VelreFenTextBox();
            this.label8 = new DralaZo.Controles.VelreFenLabel();
            this.cboFrecuencia = new DralaZo.Controles.VelreFenCombobox();
            this.label9 = new DralaZo.Controles.VelreFenLabel();
            this.dtpFechaPrimerDescuento = new global::System.Windows.Forms.DateTimePicker();
            this.label10 = new DralaZo.Controles.VelreFenLabel();
            this.txtObservaciones = new DralaZo.Controles.VelreFenTextBox();
            this.pnBotones.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.DSDatos)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.MyErrorProvider)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboEmpleado)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboTipoPrestamo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtMontoAprobado)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTasaInteres)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCantidadCuotas)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtMontoCuota)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboFrecuencia)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtObservaciones)).BeginInit();
            this.SuspendLayout();
            //
            // pnBotones
            //
            this.pnBotones.BackColor = global::System.Drawing.Color.FromArgb(234, 234, 234);
            this.pnBotones.ForeColor = global::System.Drawing.Color.FromArgb(32, 32, 32);
            this.pnBotones.Location = new global::System.Drawing.Point(0, 370);
            this.pnBotones.Margin = new global::System.Windows.Forms.Padding(2, 2, 2, 2);
            this.pnBotones.Size = new global::System.Drawing.Size(560, 35);
            //
            // btnGrabar
            //
            this.btnGrabar.Location = new global::System.Drawing.Point(345, 0);
            this.btnGrabar.Margin = new global::System.Windows.Forms.Padding(2, 2, 2, 2);
            this.btnGrabar.MinimumSize = new global::System.Drawing.Size(105, 34);
            this.btnGrabar.Size = new global::System.Drawing.Size(110, 35);
            //
            // btnCancelar
            //
            this.btnCancelar.EstiloBoton = DralaZo.Enums.VelreFenButtonStyle.Secondary;
            this.btnCancelar.ForeColor = global::System.Drawing.Color.FromArgb(15, 25, 40);
            this.btnCancelar.IconColor = global::System.Drawing.Color.FromArgb(15, 25, 40);
            this.btnCancelar.Location = new global::System.Drawing.Point(240, 0);
            this.btnCancelar.Margin = new global::System.Windows.Forms.Padding(2, 2, 2, 2);
            this.btnCancelar.MinimumSize = new global::System.Drawing.Size(105, 34);
            this.btnCancelar.Size = new global::System.Drawing.Size(105, 35);
            //
            // btnAnterior
            //
            this.btnAnterior.Margin = new global::System.Windows.Forms.Padding(2, 2, 2, 2);
            this.btnAnterior.MinimumSize = new global::System.Drawing.Size(105, 34);
            this.btnAnterior.Size = new global::System.Drawing.Size(105, 35);
            this.toolTip1.SetToolTip(this.btnAnterior, "CTRL + A = Anterior ");
            //
            // btnSiguientePage
            //
            this.btnSiguientePage.EstiloBoton = DralaZo.Enums.VelreFenButtonStyle.Primary;
            this.btnSiguientePage.Location = new global::System.Drawing.Point(455, 0);
            this.btnSiguientePage.Margin = new global::System.Windows.Forms.Padding(2, 2, 2, 2);
            this.btnSiguientePage.MinimumSize = new global::System.Drawing.Size(105, 34);
            this.btnSiguientePage.Size = new global::System.Drawing.Size(105, 35);
            this.toolTip1.SetToolTip(this.btnSiguientePage, "CTRL + S = Siguiente ");
            //
            // lblNombreUsuario
            //
            this.lblNombreUsuario.Dock = global::System.Windows.Forms.DockStyle.None;
            this.lblNombreUsuario.Location = new global::System.Drawing.Point(105, 0);
            this.lblNombreUsuario.Margin = new global::System.Windows.Forms.Padding(2, 0, 2, 0);
            this.lblNombreUsuario.Size = new global::System.Drawing.Size(370, 34);
            this.lblNombreUsuario.TextAlign = global::System.Drawing.ContentAlignment.MiddleLeft;
            //
            // label1
            //
            this.label1.AutoSize = true;
            this.label1.BackColor = global::System.Drawing.Color.Transparent;
            this.label1.CampoData = "";
            this.label1.DSData = null;
            this.label1.Font = new global::System.Drawing.Font("Segoe UI", 10F);
            this.label1.ForeColor = global::System.Drawing.Color.FromArgb(15, 25, 40);
            this.label1.Location = new global::System.Drawing.Point(33, 20);
            this.label1.Name = "label1";
            this.label1.NombreTabla = "";
            this.label1.Size = new global::System.Drawing.Size(88, 19);
            this.label1.TabIndex = 0;
            this.label1.Text = "Colaborador:";
            this.label1.ValorPorDefecto = "";
            //
            // cboEmpleado
            //
            this.cboEmpleado.AnadirItensSeleccione = false;
            this.cboEmpleado.AValidar = null;
            this.cboEmpleado.BackColor = global::System.Drawing.Color.FromArgb(255, 255, 255);
            this.cboEmpleado.CampoData = "";
            this.cboEmpleado.CampoJoinCombobox2 = "";
            this.cboEmpleado.ComboboxAFiltrar = null;
            this.cboEmpleado.DrawMode = global::System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cboEmpleado.DropDownStyle = global::System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboEmpleado.DSData = null;
            this.cboEmpleado.EsEditable = true;
            this.cboEmpleado.EsTablaSistema = false;
            this.cboEmpleado.FiltroBusqueda = "";
            this.cboEmpleado.Font = new global::System.Drawing.Font("Segoe UI", 10F);
            this.cboEmpleado.ForeColor = global::System.Drawing.Color.FromArgb(15, 25, 40);
            this.cboEmpleado.FormattingEnabled = true;
            this.cboEmpleado.Location = new global::System.Drawing.Point(135, 17);
            this.cboEmpleado.Name = "cboEmpleado";
            this.cboEmpleado.NombreTabla = "";
            this.cboEmpleado.OrdenAlfabetico = true;
            this.cboEmpleado.Size = new global::System.Drawing.Size(400, 26);
            this.cboEmpleado.SSQL = "";
            this.cboEmpleado.TabIndex = 1;
            this.cboEmpleado.TablaOVistaConsulta = "";
            this.cboEmpleado.UsaDataGlobal = false;
            this.cboEmpleado.ValorPorDefecto = "0";
            //
            // label2
            //
            this.label2.AutoSize = true;
            this.label2.BackColor = global::System.Drawing.Color.Transparent;
            this.label2.CampoData = "";
            this.label2.DSData = null;
            this.label2.Font = new global::System.Drawing.Font("Segoe UI", 10F);
            this.label2.ForeColor = global::System.Drawing.Color.FromArgb(15, 25, 40);
            this.label2.Location = new global::System.Drawing.Point(21, 55);
            this.label2.Name = "label2";
            this.label2.NombreTabla = "";
            this.label2.Size = new global::System.Drawing.Size(100, 19);
            this.label2.TabIndex = 2;
            this.label2.Text = "Tipo Préstamo:";
            this.label2.ValorPorDefecto = "";
            //
            // cboTipoPrestamo
            //
            this.cboTipoPrestamo.AnadirItensSeleccione = false;
            this.cboTipoPrestamo.AValidar = null;
            this.cboTipoPrestamo.BackColor = global::System.Drawing.Color.FromArgb(255, 255, 255);
            this.cboTipoPrestamo.CampoData = "";
            this.cboTipoPrestamo.CampoJoinCombobox2 = "";
            this.cboTipoPrestamo.ComboboxAFiltrar = null;
            this.cboTipoPrestamo.DrawMode = global::System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cboTipoPrestamo.DropDownStyle = global::System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboTipoPrestamo.DSData = null;
            this.cboTipoPrestamo.EsEditable = true;
            this.cboTipoPrestamo.EsTablaSistema = false;
            this.cboTipoPrestamo.FiltroBusqueda = "";
            this.cboTipoPrestamo.Font = new global::System.Drawing.Font("Segoe UI", 10F);
            this.cboTipoPrestamo.ForeColor = global::System.Drawing.Color.FromArgb(15, 25, 40);
            this.cboTipoPrestamo.FormattingEnabled = true;
            this.cboTipoPrestamo.Location = new global::System.Drawing.Point(135, 52);
            this.cboTipoPrestamo.Name = "cboTipoPrestamo";
            this.cboTipoPrestamo.NombreTabla = "";
            this.cboTipoPrestamo.OrdenAlfabetico = true;
            this.cboTipoPrestamo.Size = new global::System.Drawing.Size(180, 26);
            this.cboTipoPrestamo.SSQL = "";
            this.cboTipoPrestamo.TabIndex = 3;
            this.cboTipoPrestamo.TablaOVistaConsulta = "";
            this.cboTipoPrestamo.UsaDataGlobal = false;
            this.cboTipoPrestamo.ValorPorDefecto = "0";
            //
            // label3
            //
            this.label3.AutoSize = true;
            this.label3.BackColor = global::System.Drawing.Color.Transparent;
            this.label3.CampoData = "";
            this.label3.DSData = null;
            this.label3.Font = new global::System.Drawing.Font("Segoe UI", 10F);
            this.label3.ForeColor = global::System.Drawing.Color.FromArgb(15, 25, 40);
            this.label3.Location = new global::System.Drawing.Point(335, 55);
            this.label3.Name = "label3";
            this.label3.NombreTabla = "";
            this.label3.Size = new global::System.Drawing.Size(47, 19);
            this.label3.TabIndex = 4;
            this.label3.Text = "Fecha:";
            this.label3.ValorPorDefecto = "";
            //
            // dtpFechaSolicitud
            //
            this.dtpFechaSolicitud.Font = new global::System.Drawing.Font("Segoe UI", 10F);
            this.dtpFechaSolicitud.Format = global::System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtpFechaSolicitud.Location = new global::System.Drawing.Point(400, 52);
            this.dtpFechaSolicitud.Name = "dtpFechaSolicitud";
            this.dtpFechaSolicitud.Size = new global::System.Drawing.Size(135, 25);
            this.dtpFechaSolicitud.TabIndex = 5;
            //
            // label4
            //
            this.label4.AutoSize = true;
            this.label4.BackColor = global::System.Drawing.Color.Transparent;
            this.label4.CampoData = "";
            this.label4.DSData = null;
            this.label4.Font = new global::System.Drawing.Font("Segoe UI", 10F);
            this.label4.ForeColor = global::System.Drawing.Color.FromArgb(15, 25, 40);
            this.label4.Location = new global::System.Drawing.Point(2, 92);
            this.label4.Name = "label4";
            this.label4.NombreTabla = "";
            this.label4.Size = new global::System.Drawing.Size(119, 19);
            this.label4.TabIndex = 6;
            this.label4.Text = "Monto Aprobado:";
            this.label4.ValorPorDefecto = "";
            //
            // txtMontoAprobado
            //
            this.txtMontoAprobado.AMostrar = null;
            this.txtMontoAprobado.autoSenTab = true;
            this.txtMontoAprobado.AValidar = null;
            this.txtMontoAprobado.BackColor = global::System.Drawing.Color.FromArgb(255, 255, 255);
            this.txtMontoAprobado.BorderStyle = global::System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtMontoAprobado.CampoBusquedaID = "";
            this.txtMontoAprobado.CampoData = "";
            this.txtMontoAprobado.CharacterCasing = global::System.Windows.Forms.CharacterCasing.Upper;
            this.txtMontoAprobado.ColumnasBusqGeneral = null;
            this.txtMontoAprobado.CondicionABuscar = " Campo_Busqueda Like '%' + @aBuscar + '%' ";
            this.txtMontoAprobado.Decimales = 0;
            this.txtMontoAprobado.drFilaSel = null;
            this.txtMontoAprobado.DSData = null;
            this.txtMontoAprobado.EsAutoGenerado = false;
            this.txtMontoAprobado.EsBusqueda = false;
            this.txtMontoAprobado.EsBusquedaAutoIncremental = false;
            this.txtMontoAprobado.EsEditable = true;
            this.txtMontoAprobado.FiltroBusqueda = "";
            this.txtMontoAprobado.Font = new global::System.Drawing.Font("Segoe UI", 10F);
            this.txtMontoAprobado.ForeColor = global::System.Drawing.Color.FromArgb(15, 25, 40);
            this.txtMontoAprobado.Formato = DralaZo.Enums.TbFormato.Decimal;
            this.txtMontoAprobado.Location = new global::System.Drawing.Point(135, 89);
            this.txtMontoAprobado.Name = "txtMontoAprobado";
            this.txtMontoAprobado.NombreTabla = "";
            this.txtMontoAprobado.SepDecimal = '\0';
            this.txtMontoAprobado.Size = new global::System.Drawing.Size(130, 25);
            this.txtMontoAprobado.TabIndex = 7;
            this.txtMontoAprobado.TablaOVistaBusqueda = "";
            this.txtMontoAprobado.TextAlign = global::System.Windows.Forms.HorizontalAlignment.Right;
            this.txtMontoAprobado.TipoCampoBusqueda = DralaZo.Enums.TbTipoCampoBusqueda.QueryGenerico;
            this.txtMontoAprobado.TipoDocumento = 0;
            this.txtMontoAprobado.TituloBusqueda = "BUSQUEDA GENERAL";
            this.txtMontoAprobado.ValorPorDefecto = "";
            this.txtMontoAprobado.TextChanged += new global::System.EventHandler(this.txtMontoAprobado_TextChanged);
            //
            // label5
            //
            this.label5.AutoSize = true;
            this.label5.BackColor = global::System.Drawing.Color.Transparent;
            this.label5.CampoData = "";
            this.label5.DSData = null;
            this.label5.Font = new global::System.Drawing.Font("Segoe UI", 10F);
            this.label5.ForeColor = global::System.Drawing.Color.FromArgb(15, 25, 40);
            this.label5.Location = new global::System.Drawing.Point(298, 92);
            this.label5.Name = "label5";
            this.label5.NombreTabla = "";
            this.label5.Size = new global::System.Drawing.Size(84, 19);
            this.label5.TabIndex = 8;
            this.label5.Text = "Tasa Int. (%):";
            this.label5.ValorPorDefecto = "";
            //
            // txtTasaInteres
            //
            this.txtTasaInteres.AMostrar = null;
            this.txtTasaInteres.autoSenTab = true;
            this.txtTasaInteres.AValidar = null;
            this.txtTasaInteres.BackColor = global::System.Drawing.Color.FromArgb(255, 255, 255);
            this.txtTasaInteres.BorderStyle = global::System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtTasaInteres.CampoBusquedaID = "";
            this.txtTasaInteres.CampoData = "";
            this.txtTasaInteres.CharacterCasing = global::System.Windows.Forms.CharacterCasing.Upper;
            this.txtTasaInteres.ColumnasBusqGeneral = null;
            this.txtTasaInteres.CondicionABuscar = " Campo_Busqueda Like '%' + @aBuscar + '%' ";
            this.txtTasaInteres.Decimales = 0;
            this.txtTasaInteres.drFilaSel = null;
            this.txtTasaInteres.DSData = null;
            this.txtTasaInteres.EsAutoGenerado = false;
            this.txtTasaInteres.EsBusqueda = false;
            this.txtTasaInteres.EsBusquedaAutoIncremental = false;
            this.txtTasaInteres.EsEditable = true;
            this.txtTasaInteres.FiltroBusqueda = "";
            this.txtTasaInteres.Font = new global::System.Drawing.Font("Segoe UI", 10F);
            this.txtTasaInteres.ForeColor = global::System.Drawing.Color.FromArgb(15, 25, 40);
            this.txtTasaInteres.Formato = DralaZo.Enums.TbFormato.Decimal;
            this.txtTasaInteres.Location = new global::System.Drawing.Point(400, 89);
            this.txtTasaInteres.Name = "txtTasaInteres";
            this.txtTasaInteres.NombreTabla = "";
            this.txtTasaInteres.SepDecimal = '\0';
            this.txtTasaInteres.Size = new global::System.Drawing.Size(135, 25);
            this.txtTasaInteres.TabIndex = 9;
            this.txtTasaInteres.TablaOVistaBusqueda = "";
            this.txtTasaInteres.TextAlign = global::System.Windows.Forms.HorizontalAlignment.Right;
            this.txtTasaInteres.TipoCampoBusqueda = DralaZo.Enums.TbTipoCampoBusqueda.QueryGenerico;
            this.txtTasaInteres.TipoDocumento = 0;
            this.txtTasaInteres.TituloBusqueda = "BUSQUEDA GENERAL";
            this.txtTasaInteres.ValorPorDefecto = "";
            //
            // label6
            //
            this.label6.AutoSize = true;
            this.label6.BackColor = global::System.Drawing.Color.Transparent;
            this.label6.CampoData = "";
            this.label6.DSData = null;
            this.label6.Font = new global::System.Drawing.Font("Segoe UI", 10F);
            this.label6.ForeColor = global::System.Drawing.Color.FromArgb(15, 25, 40);
            this.label6.Location = new global::System.Drawing.Point(30, 130);
            this.label6.Name = "label6";
            this.label6.NombreTabla = "";
            this.label6.Size = new global::System.Drawing.Size(91, 19);
            this.label6.TabIndex = 10;
            this.label6.Text = "Cant. Cuotas:";
            this.label6.ValorPorDefecto = "";
            //
            // txtCantidadCuotas
            //
            this.txtCantidadCuotas.AMostrar = null;
            this.txtCantidadCuotas.autoSenTab = true;
            this.txtCantidadCuotas.AValidar = null;
            this.txtCantidadCuotas.BackColor = global::System.Drawing.Color.FromArgb(255, 255, 255);
            this.txtCantidadCuotas.BorderStyle = global::System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtCantidadCuotas.CampoBusquedaID = "";
            this.txtCantidadCuotas.CampoData = "";
            this.txtCantidadCuotas.CharacterCasing = global::System.Windows.Forms.CharacterCasing.Upper;
            this.txtCantidadCuotas.ColumnasBusqGeneral = null;
            this.txtCantidadCuotas.CondicionABuscar = " Campo_Busqueda Like '%' + @aBuscar + '%' ";
            this.txtCantidadCuotas.Decimales = 0;
            this.txtCantidadCuotas.drFilaSel = null;
            this.txtCantidadCuotas.DSData = null;
            this.txtCantidadCuotas.EsAutoGenerado = false;
            this.txtCantidadCuotas.EsBusqueda = false;
            this.txtCantidadCuotas.EsBusquedaAutoIncremental = false;
            this.txtCantidadCuotas.EsEditable = true;
            this.txtCantidadCuotas.FiltroBusqueda = "";
            this.txtCantidadCuotas.Font = new global::System.Drawing.Font("Segoe UI", 10F);
            this.txtCantidadCuotas.ForeColor = global::System.Drawing.Color.FromArgb(15, 25, 40);
            this.txtCantidadCuotas.Formato = DralaZo.Enums.TbFormato.NumeroEntero;
            this.txtCantidadCuotas.Location = new global::System.Drawing.Point(135, 127);
            this.txtCantidadCuotas.Name = "txtCantidadCuotas";
            this.txtCantidadCuotas.NombreTabla = "";
            this.txtCantidadCuotas.SepDecimal = '\0';
            this.txtCantidadCuotas.Size = new global::System.Drawing.Size(80, 25);
            this.txtCantidadCuotas.TabIndex = 11;
            this.txtCantidadCuotas.TablaOVistaBusqueda = "";
            this.txtCantidadCuotas.TextAlign = global::System.Windows.Forms.HorizontalAlignment.Center;
            this.txtCantidadCuotas.TipoCampoBusqueda = DralaZo.Enums.TbTipoCampoBusqueda.QueryGenerico;
            this.txtCantidadCuotas.TipoDocumento = 0;
            this.txtCantidadCuotas.TituloBusqueda = "BUSQUEDA GENERAL";
            this.txtCantidadCuotas.ValorPorDefecto = "";
            this.txtCantidadCuotas.TextChanged += new global::System.EventHandler(this.txtCantidadCuotas_TextChanged);
            //
            // label7
            //
            this.label7.AutoSize = true;
            this.label7.BackColor = global::System.Drawing.Color.Transparent;
            this.label7.CampoData = "";
            this.label7.DSData = null;
            this.label7.Font = new global::System.Drawing.Font("Segoe UI", 10F);
            this.label7.ForeColor = global::System.Drawing.Color.FromArgb(15, 25, 40);
            this.label7.Location = new global::System.Drawing.Point(283, 130);
            this.label7.Name = "label7";
            this.label7.NombreTabla = "";
            this.label7.Size = new global::System.Drawing.Size(99, 19);
            this.label7.TabIndex = 12;
            this.label7.Text = "Cuota Período:";
            this.label7.ValorPorDefecto = "";
            //
            // txtMontoCuota
            //
            this.txtMontoCuota.AMostrar = null;
            this.txtMontoCuota.autoSenTab = true;
            this.txtMontoCuota.AValidar = null;
            this.txtMontoCuota.BackColor = global::System.Drawing.Color.FromArgb(230, 238, 248);
            this.txtMontoCuota.BorderStyle = global::System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtMontoCuota.CampoBusquedaID = "";
            this.txtMontoCuota.CampoData = "";
            this.txtMontoCuota.CharacterCasing = global::System.Windows.Forms.CharacterCasing.Upper;
            this.txtMontoCuota.ColumnasBusqGeneral = null;
            this.txtMontoCuota.CondicionABuscar = " Campo_Busqueda Like '%' + @aBuscar + '%' ";
            this.txtMontoCuota.Decimales = 0;
            this.txtMontoCuota.drFilaSel = null;
            this.txtMontoCuota.DSData = null;
            this.txtMontoCuota.EsAutoGenerado = false;
            this.txtMontoCuota.EsBusqueda = false;
            this.txtMontoCuota.EsBusquedaAutoIncremental = false;
            this.txtMontoCuota.EsEditable = true;
            this.txtMontoCuota.FiltroBusqueda = "";
            this.txtMontoCuota.Font = new global::System.Drawing.Font("Segoe UI Variable Text", 10.5F);
            this.txtMontoCuota.ForeColor = global::System.Drawing.Color.FromArgb(80, 95, 115);
            this.txtMontoCuota.Formato = DralaZo.Enums.TbFormato.Decimal;
            this.txtMontoCuota.Location = new global::System.Drawing.Point(400, 127);
            this.txtMontoCuota.Name = "txtMontoCuota";
            this.txtMontoCuota.NombreTabla = "";
            this.txtMontoCuota.ReadOnly = true;
            this.txtMontoCuota.SepDecimal = '\0';
            this.txtMontoCuota.Size = new global::System.Drawing.Size(135, 26);
            this.txtMontoCuota.TabIndex = 13;
            this.txtMontoCuota.TablaOVistaBusqueda = "";
            this.txtMontoCuota.TextAlign = global::System.Windows.Forms.HorizontalAlignment.Right;
            this.txtMontoCuota.TipoCampoBusqueda = DralaZo.Enums.TbTipoCampoBusqueda.QueryGenerico;
            this.txtMontoCuota.TipoDocumento = 0;
            this.txtMontoCuota.TituloBusqueda = "BUSQUEDA GENERAL";
            this.txtMontoCuota.ValorPorDefecto = "";
            //
            // label8
            //
            this.label8.AutoSize = true;
            this.label8.BackColor = global::System.Drawing.Color.Transparent;
            this.label8.CampoData = "";
            this.label8.DSData = null;
            this.label8.Font = new global::System.Drawing.Font("Segoe UI", 10F);
            this.label8.ForeColor = global::System.Drawing.Color.FromArgb(15, 25, 40);
            this.label8.Location = new global::System.Drawing.Point(45, 168);
            this.label8.Name = "label8";
            this.label8.NombreTabla = "";
            this.label8.Size = new global::System.Drawing.Size(76, 19);
            this.label8.TabIndex = 14;
            this.label8.Text = "Frecuencia:";
            this.label8.ValorPorDefecto = "";
            //
            // cboFrecuencia
            //
            this.cboFrecuencia.AnadirItensSeleccione = false;
            this.cboFrecuencia.AValidar = null;
            this.cboFrecuencia.BackColor = global::System.Drawing.Color.FromArgb(255, 255, 255);
            this.cboFrecuencia.CampoData = "";
            this.cboFrecuencia.CampoJoinCombobox2 = "";
            this.cboFrecuencia.ComboboxAFiltrar = null;
            this.cboFrecuencia.DrawMode = global::System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cboFrecuencia.DropDownStyle = global::System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboFrecuencia.DSData = null;
            this.cboFrecuencia.EsEditable = true;
            this.cboFrecuencia.EsTablaSistema = false;
            this.cboFrecuencia.FiltroBusqueda = "";
            this.cboFrecuencia.Font = new global::System.Drawing.Font("Segoe UI", 10F);
            this.cboFrecuencia.ForeColor = global::System.Drawing.Color.FromArgb(15, 25, 40);
            this.cboFrecuencia.FormattingEnabled = true;
            this.cboFrecuencia.Location = new global::System.Drawing.Point(135, 165);
            this.cboFrecuencia.Name = "cboFrecuencia";
            this.cboFrecuencia.NombreTabla = "";
            this.cboFrecuencia.OrdenAlfabetico = true;
            this.cboFrecuencia.Size = new global::System.Drawing.Size(130, 26);
            this.cboFrecuencia.SSQL = "";
            this.cboFrecuencia.TabIndex = 15;
            this.cboFrecuencia.TablaOVistaConsulta = "";
            this.cboFrecuencia.UsaDataGlobal = false;
            this.cboFrecuencia.ValorPorDefecto = "0";
            //
            // label9
            //
            this.label9.AutoSize = true;
            this.label9.BackColor = global::System.Drawing.Color.Transparent;
            this.label9.CampoData = "";
            this.label9.DSData = null;
            this.label9.Font = new global::System.Drawing.Font("Segoe UI", 10F);
            this.label9.ForeColor = global::System.Drawing.Color.FromArgb(15, 25, 40);
            this.label9.Location = new global::System.Drawing.Point(271, 168);
            this.label9.Name = "label9";
            this.label9.NombreTabla = "";
            this.label9.Size = new global::System.Drawing.Size(111, 19);
            this.label9.TabIndex = 16;
            this.label9.Text = "1er Vencimiento:";
            this.label9.ValorPorDefecto = "";
            //
            // dtpFechaPrimerDescuento
            //
            this.dtpFechaPrimerDescuento.Font = new global::System.Drawing.Font("Segoe UI", 10F);
            this.dtpFechaPrimerDescuento.Format = global::System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtpFechaPrimerDescuento.Location = new global::System.Drawing.Point(400, 165);
            this.dtpFechaPrimerDescuento.Name = "dtpFechaPrimerDescuento";
            this.dtpFechaPrimerDescuento.Size = new global::System.Drawing.Size(135, 25);
            this.dtpFechaPrimerDescuento.TabIndex = 17;
            //
            // label10
            //
            this.label10.AutoSize = true;
            this.label10.BackColor = global::System.Drawing.Color.Transparent;
            this.label10.CampoData = "";
            this.label10.DSData = null;
            this.label10.Font = new global::System.Drawing.Font("Segoe UI", 10F);
            this.label10.ForeColor = global::System.Drawing.Color.FromArgb(15, 25, 40);
            this.label10.Location = new global::System.Drawing.Point(20, 205);
            this.label10.Name = "label10";
            this.label10.NombreTabla = "";
            this.label10.Size = new global::System.Drawing.Size(101, 19);
            this.label10.TabIndex = 18;
            this.label10.Text = "Observaciones:";
            this.label10.ValorPorDefecto = "";
            //
            // txtObservaciones
            //
            this.txtObservaciones.AMostrar = null;
            this.txtObservaciones.autoSenTab = true;
            this.txtObservaciones.AValidar = null;
            this.txtObservaciones.BackColor = global::System.Drawing.Color.FromArgb(255, 255, 255);
            this.txtObservaciones.BorderStyle = global::System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtObservaciones.CampoBusquedaID = "";
            this.txtObservaciones.CampoData = "";
            this.txtObservaciones.CharacterCasing = global::System.Windows.Forms.CharacterCasing.Upper;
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
            this.txtObservaciones.Font = new global::System.Drawing.Font("Segoe UI", 10F);
            this.txtObservaciones.ForeColor = global::System.Drawing.Color.FromArgb(15, 25, 40);
            this.txtObservaciones.Formato = DralaZo.Enums.TbFormato.Texto;
            this.txtObservaciones.Location = new global::System.Drawing.Point(135, 202);
            this.txtObservaciones.Multiline = true;
            this.txtObservaciones.Name = "txtObservaciones";
            this.txtObservaciones.NombreTabla = "";
            this.txtObservaciones.SepDecimal = '\0';
            this.txtObservaciones.Size = new global::System.Drawing.Size(400, 60);
            this.txtObservaciones.TabIndex = 19;
            this.txtObservaciones.TablaOVistaBusqueda = "";
            this.txtObservaciones.TipoCampoBusqueda = DralaZo.Enums.TbTipoCampoBusqueda.QueryGenerico;
            this.txtObservaciones.TipoDocumento = 0;
            this.txtObservaciones.TituloBusqueda = "BUSQUEDA GENERAL";
            this.txtObservaciones.ValorPorDefecto = "";
            //
            // FormPrestamosEmpleadosR
            //
            this.AutoScaleDimensions = new global::System.Drawing.SizeF(7F, 17F);
            this.AutoScaleMode = global::System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new global::System.Drawing.Size(560, 405);
            this.Controls.Add(this.txtObservaciones);
            this.Controls.Add(this.label10);
            this.Controls.Add(this.dtpFechaPrimerDescuento);
            this.Controls.Add(this.label9);
            this.Controls.Add(this.cboFrecuencia);
            this.Controls.Add(this.label8);
            this.Controls.Add(this.txtMontoCuota);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.txtCantidadCuotas);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.txtTasaInteres);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.txtMontoAprobado);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.dtpFechaSolicitud);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.cboTipoPrestamo);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.cboEmpleado);
            this.Controls.Add(this.label1);
            this.Font = new global::System.Drawing.Font("Segoe UI Variable Text", 9.75F);
            this.ForeColor = global::System.Drawing.Color.FromArgb(26, 26, 26);
            this.Name = "FormPrestamosEmpleadosR";
            this.Text = "SOLICITUD Y REGISTRO DE PRÉSTAMO / ANTICIPO";
            this.Load += new global::System.EventHandler(this.FormPrestamosEmpleadosR_Load);
            this.Controls.SetChildIndex(this.pnBotones, 0);
            this.Controls.SetChildIndex(this.label1, 0);
            this.Controls.SetChildIndex(this.cboEmpleado, 0);
            this.Controls.SetChildIndex(this.label2, 0);
            this.Controls.SetChildIndex(this.cboTipoPrestamo, 0);
            this.Controls.SetChildIndex(this.label3, 0);
            this.Controls.SetChildIndex(this.dtpFechaSolicitud, 0);
            this.Controls.SetChildIndex(this.label4, 0);
            this.Controls.SetChildIndex(this.txtMontoAprobado, 0);
            this.Controls.SetChildIndex(this.label5, 0);
            this.Controls.SetChildIndex(this.txtTasaInteres, 0);
            this.Controls.SetChildIndex(this.label6, 0);
            this.Controls.SetChildIndex(this.txtCantidadCuotas, 0);
            this.Controls.SetChildIndex(this.label7, 0);
            this.Controls.SetChildIndex(this.txtMontoCuota, 0);
            this.Controls.SetChildIndex(this.label8, 0);
            this.Controls.SetChildIndex(this.cboFrecuencia, 0);
            this.Controls.SetChildIndex(this.label9, 0);
            this.Controls.SetChildIndex(this.dtpFechaPrimerDescuento, 0);
            this.Controls.SetChildIndex(this.label10, 0);
            this.Controls.SetChildIndex(this.txtObservaciones, 0);
            this.pnBotones.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.DSDatos)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.MyErrorProvider)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboEmpleado)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboTipoPrestamo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtMontoAprobado)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTasaInteres)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCantidadCuotas)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtMontoCuota)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboFrecuencia)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtObservaciones)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
