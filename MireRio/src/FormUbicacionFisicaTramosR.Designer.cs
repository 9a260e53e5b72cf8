namespace MireRio;

partial class FormUbicacionFisicaTramosR
{
    private System.ComponentModel.IContainer components = null;

    private DralaZo.Controles.VelreFenCombobox cbxAlamacen;
    private DralaZo.Controles.VelreFenLabel label3;
    private DralaZo.Controles.VelreFenCheckBox ERPCheckBox1;
    private DralaZo.Controles.VelreFenTextBox txtDescripcion;
    private DralaZo.Controles.VelreFenLabel label2;
    private DralaZo.Controles.VelreFenTextBox txtCodigo;
    private DralaZo.Controles.VelreFenLabel label1;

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
        cbxAlamacen = new DralaZo.Controles.VelreFenCombobox();
        txtDescripcion = new DralaZo.Controles.VelreFenTextBox();
        label3 = new DralaZo.Controles.VelreFenLabel();
        ERPCheckBox1 = new DralaZo.Controles.VelreFenCheckBox();
        label2 = new DralaZo.Controles.VelreFenLabel();
        txtCodigo = new DralaZo.Controles.VelreFenTextBox();
        label1 = new DralaZo.Controles.VelreFenLabel();
        pnBotones.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)DSDatos).BeginInit();
        ((System.ComponentModel.ISupportInitialize)MyErrorProvider).BeginInit();
        ((System.ComponentModel.ISupportInitialize)cbxAlamacen).BeginInit();
        ((System.ComponentModel.ISupportInitialize)txtDescripcion).BeginInit();
        ((System.ComponentModel.ISupportInitialize)txtCodigo).BeginInit();
        this.SuspendLayout();
        // 
        // pnBotones
        // 
        pnBotones.BackColor = System.Drawing.Color.FromArgb(235, 235, 235);
        this.pnBotones.Location = new System.Drawing.Point(0, 131);
        this.pnBotones.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
        this.pnBotones.Size = new System.Drawing.Size(481, 41);
        // 
        // btnGrabar
        // 
        this.btnGrabar.Location = new System.Drawing.Point(317, 0);
        this.btnGrabar.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
        this.btnGrabar.MinimumSize = new System.Drawing.Size(82, 28);
        this.btnGrabar.Size = new System.Drawing.Size(82, 41);
        // 
        // btnCancelar
        // 
        btnCancelar.EstiloBoton = DralaZo.Enums.VelreFenButtonStyle.TerciaryOutline;
        this.btnCancelar.ForeColor = System.Drawing.Color.FromArgb(26, 26, 26);
        btnCancelar.IconColor = System.Drawing.Color.FromArgb(26, 26, 26);
        this.btnCancelar.Location = new System.Drawing.Point(399, 0);
        this.btnCancelar.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
        this.btnCancelar.MinimumSize = new System.Drawing.Size(82, 28);
        this.btnCancelar.Size = new System.Drawing.Size(82, 41);
        // 
        // btnAnterior
        // 
        this.btnAnterior.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
        this.btnAnterior.MinimumSize = new System.Drawing.Size(82, 28);
        this.btnAnterior.Size = new System.Drawing.Size(82, 41);
        toolTip1.SetToolTip(this.btnAnterior, "CTRL + A = Anterior ");
        // 
        // btnSiguientePage
        // 
        btnSiguientePage.EstiloBoton = DralaZo.Enums.VelreFenButtonStyle.Outline;
        btnSiguientePage.Location = new System.Drawing.Point(235, 0);
        btnSiguientePage.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
        btnSiguientePage.MinimumSize = new System.Drawing.Size(82, 28);
        btnSiguientePage.Size = new System.Drawing.Size(82, 41);
        toolTip1.SetToolTip(btnSiguientePage, "CTRL + S = Siguiente ");
        // 
        // lblNombreUsuario
        // 
        lblNombreUsuario.Location = new System.Drawing.Point(82, 0);
        lblNombreUsuario.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
        lblNombreUsuario.Size = new System.Drawing.Size(153, 41);
        // 
        // cbxAlamacen
        // 
        cbxAlamacen.AnadirItensSeleccione = true;
        cbxAlamacen.AValidar = null;
        cbxAlamacen.BackColor = System.Drawing.Color.FromArgb(255, 255, 255);
        cbxAlamacen.CampoData = "Ubicacion_Id";
        cbxAlamacen.CampoJoinCombobox2 = "";
        cbxAlamacen.ComboboxAFiltrar = null;
        cbxAlamacen.DisplayMember = "Nombre";
        cbxAlamacen.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
        cbxAlamacen.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
        cbxAlamacen.DSData = DSDatos;
        cbxAlamacen.EsEditable = true;
        cbxAlamacen.EsTablaSistema = false;
        cbxAlamacen.FiltroBusqueda = "EsActivo = 1 AND Nombre <> 'NO ALMACEN'";
        cbxAlamacen.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
        cbxAlamacen.ForeColor = System.Drawing.Color.FromArgb(26, 26, 26);
        cbxAlamacen.FormattingEnabled = true;
        cbxAlamacen.Location = new System.Drawing.Point(113, 54);
        cbxAlamacen.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
        cbxAlamacen.Name = "cbxAlamacen";
        cbxAlamacen.SSQL = "";
        cbxAlamacen.NombreTabla = "";
        cbxAlamacen.OrdenAlfabetico = true;
        cbxAlamacen.Size = new System.Drawing.Size(323, 27);
        cbxAlamacen.TabIndex = 22;
        cbxAlamacen.TablaOVistaConsulta = "TUBICACIONES";
        cbxAlamacen.UsaDataGlobal = false;
        cbxAlamacen.ValorPorDefecto = "0";
        cbxAlamacen.ValueMember = "Ubicacion_Id";
        // 
        // txtDescripcion
        // 
        txtDescripcion.AMostrar = null;
        txtDescripcion.autoSenTab = true;
        txtDescripcion.AValidar = null;
        txtDescripcion.BackColor = System.Drawing.Color.FromArgb(255, 255, 255);
        txtDescripcion.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
        txtDescripcion.CampoBusquedaID = "";
        txtDescripcion.CampoData = "Nombre";
        txtDescripcion.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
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
        txtDescripcion.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
        txtDescripcion.ForeColor = System.Drawing.Color.FromArgb(26, 26, 26);
        txtDescripcion.Formato = DralaZo.Enums.TbFormato.ToUpper;
        txtDescripcion.Location = new System.Drawing.Point(113, 85);
        txtDescripcion.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
        txtDescripcion.Name = "txtDescripcion";
        txtDescripcion.NombreTabla = "";
        txtDescripcion.SepDecimal = '\0';
        txtDescripcion.Size = new System.Drawing.Size(322, 26);
        txtDescripcion.TabIndex = 19;
        txtDescripcion.TablaOVistaBusqueda = "";
        txtDescripcion.TipoCampoBusqueda = DralaZo.Enums.TbTipoCampoBusqueda.Ninguno;
        txtDescripcion.TipoDocumento = 0;
        txtDescripcion.TituloBusqueda = "BUSQUEDA GENERAL";
        txtDescripcion.ValorPorDefecto = "";
        // 
        // label3
        // 
        label3.AutoSize = true;
        label3.CampoData = "";
        label3.DSData = null;
        label3.ForeColor = System.Drawing.Color.FromArgb(26, 26, 26);
        label3.Location = new System.Drawing.Point(25, 58);
        label3.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
        label3.Name = "label3";
        label3.NombreTabla = "";
        label3.Size = new System.Drawing.Size(60, 17);
        label3.TabIndex = 21;
        label3.Text = "Almacén:";
        label3.ValorPorDefecto = "";
        // 
        // ERPCheckBox1
        // 
        ERPCheckBox1.AutoSize = true;
        ERPCheckBox1.BackColor = System.Drawing.Color.Transparent;
        ERPCheckBox1.CampoData = "EsActivo";
        ERPCheckBox1.DSData = DSDatos;
        ERPCheckBox1.EsEditable = true;
        ERPCheckBox1.EsModificable = true;
        ERPCheckBox1.FiltroBusqueda = "";
        ERPCheckBox1.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
        ERPCheckBox1.Location = new System.Drawing.Point(229, 25);
        ERPCheckBox1.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
        ERPCheckBox1.Name = "ERPCheckBox1";
        ERPCheckBox1.NombreTabla = "";
        ERPCheckBox1.Size = new System.Drawing.Size(160, 24);
        ERPCheckBox1.TabIndex = 20;
        ERPCheckBox1.Text = "Activo";
        ERPCheckBox1.UseVisualStyleBackColor = false;
        ERPCheckBox1.ValorPorDefecto = true;
        // 
        // label2
        // 
        label2.AutoSize = true;
        label2.CampoData = "";
        label2.DSData = null;
        label2.ForeColor = System.Drawing.Color.FromArgb(26, 26, 26);
        label2.Location = new System.Drawing.Point(25, 88);
        label2.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
        label2.Name = "label2";
        label2.NombreTabla = "";
        label2.Size = new System.Drawing.Size(79, 17);
        label2.TabIndex = 18;
        label2.Text = "Descripción:";
        label2.ValorPorDefecto = "";
        // 
        // txtCodigo
        // 
        txtCodigo.AMostrar = null;
        txtCodigo.autoSenTab = true;
        txtCodigo.AValidar = null;
        txtCodigo.BackColor = System.Drawing.Color.FromArgb(255, 255, 255);
        txtCodigo.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
        txtCodigo.CampoBusquedaID = "";
        txtCodigo.CampoData = "Tramo_Id";
        txtCodigo.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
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
        txtCodigo.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
        txtCodigo.ForeColor = System.Drawing.Color.FromArgb(26, 26, 26);
        txtCodigo.Formato = DralaZo.Enums.TbFormato.ToUpper;
        txtCodigo.Location = new System.Drawing.Point(113, 24);
        txtCodigo.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
        txtCodigo.Name = "txtCodigo";
        txtCodigo.NombreTabla = "";
        txtCodigo.SepDecimal = '\0';
        txtCodigo.Size = new System.Drawing.Size(97, 26);
        txtCodigo.TabIndex = 17;
        txtCodigo.TablaOVistaBusqueda = "";
        txtCodigo.TipoCampoBusqueda = DralaZo.Enums.TbTipoCampoBusqueda.Ninguno;
        txtCodigo.TipoDocumento = 0;
        txtCodigo.TituloBusqueda = "BUSQUEDA GENERAL";
        txtCodigo.ValorPorDefecto = "0";
        // 
        // label1
        // 
        label1.AutoSize = true;
        label1.CampoData = "";
        label1.DSData = null;
        label1.ForeColor = System.Drawing.Color.FromArgb(26, 26, 26);
        label1.Location = new System.Drawing.Point(25, 27);
        label1.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
        label1.Name = "label1";
        label1.NombreTabla = "";
        label1.Size = new System.Drawing.Size(54, 17);
        label1.TabIndex = 16;
        label1.Text = "Código:";
        label1.ValorPorDefecto = "";
        // 
        // FormUbicacionFisicaTramosR
        // 
        this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 17F);
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        DralaZo.Utilidades.Valida valida1 = new DralaZo.Utilidades.Valida();
        valida1.comtrol = cbxAlamacen;
        valida1.Mensaje = "¡Debe Seleccionar un Almacén!";
        valida1.NombreCampo = "Ubicacion_Id";
        valida1.TipoValidacion = DralaZo.Enums.TbTipoValidacion.MayorQue;
        valida1.Valor1 = "1";
        valida1.Valor2 = null;
        DralaZo.Utilidades.Valida valida2 = new DralaZo.Utilidades.Valida();
        valida2.comtrol = txtDescripcion;
        valida2.Mensaje = null;
        valida2.NombreCampo = "Nombre";
        valida2.TipoValidacion = DralaZo.Enums.TbTipoValidacion.SoloTexto;
        valida2.Valor1 = null;
        valida2.Valor2 = null;
        this.AValidar = new DralaZo.Utilidades.Valida[] { valida1, valida2 };
        this.ClientSize = new System.Drawing.Size(481, 172);
        this.Controls.Add(cbxAlamacen);
        this.Controls.Add(label3);
        this.Controls.Add(ERPCheckBox1);
        this.Controls.Add(txtDescripcion);
        this.Controls.Add(label2);
        this.Controls.Add(txtCodigo);
        this.Controls.Add(label1);
        this.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
        this.ForeColor = System.Drawing.Color.FromArgb(26, 26, 26);
        this.Margin = new System.Windows.Forms.Padding(41, 19, 41, 19);
        this.Name = "FormUbicacionFisicaTramosR";
        this.NombreCampoID = "Tramo_Id";
        this.TablaEncabezado = "TUBICACIONES_TRAMOS";
        this.Text = "Ubicación Física Productos -> Tramos";
        this.Controls.SetChildIndex(this.pnBotones, 0);
        this.Controls.SetChildIndex(this.label1, 0);
        this.Controls.SetChildIndex(this.txtCodigo, 0);
        this.Controls.SetChildIndex(this.label2, 0);
        this.Controls.SetChildIndex(this.txtDescripcion, 0);
        this.Controls.SetChildIndex(this.ERPCheckBox1, 0);
        this.Controls.SetChildIndex(this.label3, 0);
        this.Controls.SetChildIndex(this.cbxAlamacen, 0);
        pnBotones.ResumeLayout(false);
        ((System.ComponentModel.ISupportInitialize)DSDatos).EndInit();
        ((System.ComponentModel.ISupportInitialize)MyErrorProvider).EndInit();
        ((System.ComponentModel.ISupportInitialize)cbxAlamacen).EndInit();
        ((System.ComponentModel.ISupportInitialize)txtDescripcion).EndInit();
        ((System.ComponentModel.ISupportInitialize)txtCodigo).EndInit();
        this.ResumeLayout(false);
        this.PerformLayout();
    }
}
