namespace DorsaNex;

partial class FormMantenimientoEstadosCaso
{
    private System.ComponentModel.IContainer components = null;
    private System.Windows.Forms.Panel pnlTop;
    private System.Windows.Forms.Label lblTitulo;
    private System.Windows.Forms.Panel pnlForm;
    private System.Windows.Forms.Label lblCodigo;
    private DralaZo.Controles.VelreFenTextBox txtCodigo;
    private System.Windows.Forms.Label lblNombre;
    private DralaZo.Controles.VelreFenTextBox txtNombre;
    private System.Windows.Forms.Label lblDescripcion;
    private DralaZo.Controles.VelreFenTextBox txtDescripcion;
    private System.Windows.Forms.Label lblTipoEstado;
    private DralaZo.Controles.VelreFenCombobox cmbTipoEstado;
    private System.Windows.Forms.Label lblColorHex;
    private DralaZo.Controles.VelreFenTextBox txtColorHex;
    private DralaZo.Controles.VelreFenButton btnColorPicker;
    private System.Windows.Forms.Panel pnlColorPreview;
    private System.Windows.Forms.Label lblOrden;
    private System.Windows.Forms.NumericUpDown numOrden;
    private System.Windows.Forms.CheckBox chkActivo;
    private DralaZo.Controles.VelreFenButton btnNuevo;
    private DralaZo.Controles.VelreFenButton btnGuardar;
    private System.Windows.Forms.DataGridView dgvEstados;
    private System.Windows.Forms.ColorDialog colorDialog1;

    protected override void Dispose(bool disposing)
    {
        if (disposing && components != null) { components.Dispose(); }
        base.Dispose(disposing);
    }

    private void InitializeComponent()
    {
        this.pnlTop = new System.Windows.Forms.Panel();
        this.lblTitulo = new System.Windows.Forms.Label();
        this.pnlForm = new System.Windows.Forms.Panel();
        this.lblCodigo = new System.Windows.Forms.Label();
        this.txtCodigo = new DralaZo.Controles.VelreFenTextBox();
        this.lblNombre = new System.Windows.Forms.Label();
        this.txtNombre = new DralaZo.Controles.VelreFenTextBox();
        this.lblDescripcion = new System.Windows.Forms.Label();
        this.txtDescripcion = new DralaZo.Controles.VelreFenTextBox();
        this.lblTipoEstado = new System.Windows.Forms.Label();
        this.cmbTipoEstado = new DralaZo.Controles.VelreFenCombobox();
        this.lblColorHex = new System.Windows.Forms.Label();
        this.txtColorHex = new DralaZo.Controles.VelreFenTextBox();
        this.btnColorPicker = new DralaZo.Controles.VelreFenButton();
        this.pnlColorPreview = new System.Windows.Forms.Panel();
        this.lblOrden = new System.Windows.Forms.Label();
        this.numOrden = new System.Windows.Forms.NumericUpDown();
        this.chkActivo = new System.Windows.Forms.CheckBox();
        this.btnNuevo = new DralaZo.Controles.VelreFenButton();
        this.btnGuardar = new DralaZo.Controles.VelreFenButton();
        this.dgvEstados = new System.Windows.Forms.DataGridView();
        this.colorDialog1 = new System.Windows.Forms.ColorDialog();
        this.pnlTop.SuspendLayout();
        this.pnlForm.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)(this.txtCodigo)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.txtNombre)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.txtDescripcion)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.txtColorHex)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.numOrden)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.dgvEstados)).BeginInit();
        this.SuspendLayout();

        // pnlTop
        this.pnlTop.Controls.Add(this.lblTitulo);
        this.pnlTop.Dock = DockStyle.Top;
        this.pnlTop.Location = new Point(0, 0);
        this.pnlTop.Name = "pnlTop";
        this.pnlTop.Size = new Size(820, 45);
        this.pnlTop.TabIndex = 0;

        // lblTitulo
        this.lblTitulo.AutoSize = true;
        this.lblTitulo.Font = new Font("Segoe UI", 12F, FontStyle.Bold, GraphicsUnit.Point);
        this.lblTitulo.ForeColor = Color.White;
        this.lblTitulo.Location = new Point(16, 12);
        this.lblTitulo.Name = "lblTitulo";
        this.lblTitulo.Size = new Size(370, 21);
        this.lblTitulo.TabIndex = 0;
        this.lblTitulo.Text = "Mantenimiento de Estados de Casos";

        // pnlForm
        this.pnlForm.Controls.Add(this.lblCodigo);
        this.pnlForm.Controls.Add(this.txtCodigo);
        this.pnlForm.Controls.Add(this.lblNombre);
        this.pnlForm.Controls.Add(this.txtNombre);
        this.pnlForm.Controls.Add(this.lblDescripcion);
        this.pnlForm.Controls.Add(this.txtDescripcion);
        this.pnlForm.Controls.Add(this.lblTipoEstado);
        this.pnlForm.Controls.Add(this.cmbTipoEstado);
        this.pnlForm.Controls.Add(this.lblColorHex);
        this.pnlForm.Controls.Add(this.txtColorHex);
        this.pnlForm.Controls.Add(this.btnColorPicker);
        this.pnlForm.Controls.Add(this.pnlColorPreview);
        this.pnlForm.Controls.Add(this.lblOrden);
        this.pnlForm.Controls.Add(this.numOrden);
        this.pnlForm.Controls.Add(this.chkActivo);
        this.pnlForm.Controls.Add(this.btnNuevo);
        this.pnlForm.Controls.Add(this.btnGuardar);
        this.pnlForm.Dock = DockStyle.Top;
        this.pnlForm.Location = new Point(0, 45);
        this.pnlForm.Name = "pnlForm";
        this.pnlForm.Size = new Size(820, 155);
        this.pnlForm.TabIndex = 1;

        // lblCodigo
        this.lblCodigo.AutoSize = true;
        this.lblCodigo.Font = new Font("Segoe UI", 9F, FontStyle.Bold, GraphicsUnit.Point);
        this.lblCodigo.Location = new Point(16, 12);
        this.lblCodigo.Name = "lblCodigo";
        this.lblCodigo.Size = new Size(48, 15);
        this.lblCodigo.TabIndex = 0;
        this.lblCodigo.Text = "Código:";
        // txtCodigo
        this.txtCodigo.CharacterCasing = CharacterCasing.Upper;
        this.txtCodigo.Font = new Font("Segoe UI Variable Text", 10F);
        this.txtCodigo.Location = new Point(16, 30);
        this.txtCodigo.Name = "txtCodigo";
        this.txtCodigo.Size = new Size(125, 26);
        this.txtCodigo.TabIndex = 1;

        // lblNombre
        this.lblNombre.AutoSize = true;
        this.lblNombre.Font = new Font("Segoe UI", 9F, FontStyle.Bold, GraphicsUnit.Point);
        this.lblNombre.Location = new Point(155, 12);
        this.lblNombre.Name = "lblNombre";
        this.lblNombre.Size = new Size(56, 15);
        this.lblNombre.TabIndex = 2;
        this.lblNombre.Text = "Nombre:";
        // txtNombre
        this.txtNombre.Font = new Font("Segoe UI Variable Text", 10F);
        this.txtNombre.Location = new Point(155, 30);
        this.txtNombre.Name = "txtNombre";
        this.txtNombre.Size = new Size(220, 26);
        this.txtNombre.TabIndex = 3;

        // lblDescripcion
        this.lblDescripcion.AutoSize = true;
        this.lblDescripcion.Font = new Font("Segoe UI", 9F, FontStyle.Bold, GraphicsUnit.Point);
        this.lblDescripcion.Location = new Point(390, 12);
        this.lblDescripcion.Name = "lblDescripcion";
        this.lblDescripcion.Size = new Size(75, 15);
        this.lblDescripcion.TabIndex = 4;
        this.lblDescripcion.Text = "Descripción:";
        // txtDescripcion
        this.txtDescripcion.Font = new Font("Segoe UI Variable Text", 10F);
        this.txtDescripcion.Location = new Point(390, 30);
        this.txtDescripcion.Name = "txtDescripcion";
        this.txtDescripcion.Size = new Size(410, 26);
        this.txtDescripcion.TabIndex = 5;

        // lblTipoEstado
        this.lblTipoEstado.AutoSize = true;
        this.lblTipoEstado.Font = new Font("Segoe UI", 9F, FontStyle.Bold, GraphicsUnit.Point);
        this.lblTipoEstado.Location = new Point(16, 82);
        this.lblTipoEstado.Name = "lblTipoEstado";
        this.lblTipoEstado.Size = new Size(91, 15);
        this.lblTipoEstado.TabIndex = 6;
        this.lblTipoEstado.Text = "Tipo Funcional:";
        // cmbTipoEstado
        this.cmbTipoEstado.AnadirItensSeleccione = false;
        this.cmbTipoEstado.CampoData = "Tipo_Estado_Id";
        this.cmbTipoEstado.DisplayMember = "Nombre";
        this.cmbTipoEstado.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
        this.cmbTipoEstado.EsTablaSistema = false;
        this.cmbTipoEstado.FormattingEnabled = true;
        this.cmbTipoEstado.Location = new Point(16, 100);
        this.cmbTipoEstado.Name = "cmbTipoEstado";
        this.cmbTipoEstado.NombreTabla = "";
        this.cmbTipoEstado.OrdenAlfabetico = false;
        this.cmbTipoEstado.Size = new Size(200, 23);
        this.cmbTipoEstado.TabIndex = 7;
        this.cmbTipoEstado.TablaOVistaConsulta = "TTIPO_ESTADO_CASO";
        this.cmbTipoEstado.ValueMember = "Tipo_Estado_Id";

        // lblColorHex
        this.lblColorHex.AutoSize = true;
        this.lblColorHex.Font = new Font("Segoe UI", 9F, FontStyle.Bold, GraphicsUnit.Point);
        this.lblColorHex.Location = new Point(230, 82);
        this.lblColorHex.Name = "lblColorHex";
        this.lblColorHex.Size = new Size(40, 15);
        this.lblColorHex.TabIndex = 8;
        this.lblColorHex.Text = "Color:";
        // txtColorHex
        this.txtColorHex.Font = new Font("Segoe UI Variable Text", 10F);
        this.txtColorHex.Location = new Point(230, 99);
        this.txtColorHex.Name = "txtColorHex";
        this.txtColorHex.Size = new Size(80, 26);
        this.txtColorHex.TabIndex = 9;
        this.txtColorHex.Text = "#3B82F6";
        this.txtColorHex.TextChanged += new EventHandler(this.txtColorHex_TextChanged);

        // btnColorPicker
        this.btnColorPicker.AccessibleRole = AccessibleRole.PushButton;
        this.btnColorPicker.BorderColor = Color.Transparent;
        this.btnColorPicker.BorderRadius = 4;
        this.btnColorPicker.BorderSize = 0;
        this.btnColorPicker.EstiloBoton = DralaZo.Enums.VelreFenButtonStyle.Ninguno;
        this.btnColorPicker.FlatStyle = FlatStyle.Flat;
        this.btnColorPicker.Font = new Font("Segoe UI", 9F);
        this.btnColorPicker.IconAlignment = DralaZo.Controles.ButtonIconAlignment.Left;
        this.btnColorPicker.IconChar = "ri-palette-line";
        this.btnColorPicker.IconColor = Color.FromArgb(26, 26, 26);
        this.btnColorPicker.IconSize = 16;
        this.btnColorPicker.Location = new Point(313, 98);
        this.btnColorPicker.Name = "btnColorPicker";
        this.btnColorPicker.Size = new Size(32, 28);
        this.btnColorPicker.TabIndex = 10;
        this.btnColorPicker.UseVisualStyleBackColor = false;
        this.btnColorPicker.Click += new EventHandler(this.btnColorPicker_Click);

        // pnlColorPreview
        this.pnlColorPreview.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
        this.pnlColorPreview.Location = new Point(346, 99);
        this.pnlColorPreview.Name = "pnlColorPreview";
        this.pnlColorPreview.Size = new Size(30, 25);
        this.pnlColorPreview.TabIndex = 11;

        // lblOrden
        this.lblOrden.AutoSize = true;
        this.lblOrden.Font = new Font("Segoe UI", 9F, FontStyle.Bold, GraphicsUnit.Point);
        this.lblOrden.Location = new Point(390, 82);
        this.lblOrden.Name = "lblOrden";
        this.lblOrden.Size = new Size(45, 15);
        this.lblOrden.TabIndex = 12;
        this.lblOrden.Text = "Orden:";
        // numOrden
        this.numOrden.Location = new Point(390, 100);
        this.numOrden.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
        this.numOrden.Name = "numOrden";
        this.numOrden.Size = new Size(65, 23);
        this.numOrden.TabIndex = 13;
        this.numOrden.Value = new decimal(new int[] { 1, 0, 0, 0 });

        // chkActivo
        this.chkActivo.AutoSize = true;
        this.chkActivo.Checked = true;
        this.chkActivo.CheckState = System.Windows.Forms.CheckState.Checked;
        this.chkActivo.Font = new Font("Segoe UI", 9F, FontStyle.Bold, GraphicsUnit.Point);
        this.chkActivo.Location = new Point(475, 102);
        this.chkActivo.Name = "chkActivo";
        this.chkActivo.Size = new Size(120, 19);
        this.chkActivo.TabIndex = 14;
        this.chkActivo.Text = "Activo";
        this.chkActivo.UseVisualStyleBackColor = true;

        // btnNuevo
        this.btnNuevo.AccessibleRole = AccessibleRole.PushButton;
        this.btnNuevo.BorderColor = Color.Transparent;
        this.btnNuevo.BorderRadius = 4;
        this.btnNuevo.BorderSize = 0;
        this.btnNuevo.EstiloBoton = DralaZo.Enums.VelreFenButtonStyle.Primary;
        this.btnNuevo.FlatStyle = FlatStyle.Flat;
        this.btnNuevo.Font = new Font("Segoe UI", 9F, FontStyle.Bold, GraphicsUnit.Point);
        this.btnNuevo.IconAlignment = DralaZo.Controles.ButtonIconAlignment.Left;
        this.btnNuevo.IconChar = "ri-add-line";
        this.btnNuevo.IconColor = Color.White;
        this.btnNuevo.IconSize = 16;
        this.btnNuevo.Location = new Point(675, 96);
        this.btnNuevo.Name = "btnNuevo";
        this.btnNuevo.Size = new Size(125, 34);
        this.btnNuevo.TabIndex = 15;
        this.btnNuevo.Text = "Nuevo Estado";
        this.btnNuevo.TipoBoton = DralaZo.Enums.TbTipoBoton.TbtBoton;
        this.btnNuevo.UseVisualStyleBackColor = false;
        this.btnNuevo.Click += new EventHandler(this.btnNuevo_Click);

        // btnGuardar (oculto)
        this.btnGuardar.Location = new Point(0, 0);
        this.btnGuardar.Name = "btnGuardar";
        this.btnGuardar.Size = new Size(0, 0);
        this.btnGuardar.TabIndex = 16;
        this.btnGuardar.Visible = false;
        this.btnGuardar.Click += new EventHandler(this.btnGuardar_Click);

        // dgvEstados
        this.dgvEstados.AllowUserToAddRows = false;
        this.dgvEstados.AllowUserToDeleteRows = false;
        this.dgvEstados.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
        this.dgvEstados.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
        this.dgvEstados.Dock = DockStyle.Fill;
        this.dgvEstados.Location = new Point(0, 200);
        this.dgvEstados.MultiSelect = false;
        this.dgvEstados.Name = "dgvEstados";
        this.dgvEstados.ReadOnly = true;
        this.dgvEstados.RowHeadersVisible = false;
        this.dgvEstados.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
        this.dgvEstados.Size = new Size(820, 280);
        this.dgvEstados.TabIndex = 2;
        this.dgvEstados.CellClick += new DataGridViewCellEventHandler(this.dgvEstados_CellClick);
        this.dgvEstados.SelectionChanged += new EventHandler(this.dgvEstados_SelectionChanged);

        // FormMantenimientoEstadosCaso
        this.AutoScaleDimensions = new SizeF(7F, 17F);
        this.AutoScaleMode = AutoScaleMode.Font;
        this.Font = new Font("Segoe UI", 9.75F, FontStyle.Regular, GraphicsUnit.Point);
        this.BackColor = Color.FromArgb(240, 243, 248);
        this.ClientSize = new Size(820, 480);
        this.Controls.Add(this.dgvEstados);
        this.Controls.Add(this.pnlForm);
        this.Controls.Add(this.pnlTop);
        this.Name = "FormMantenimientoEstadosCaso";
        this.StartPosition = FormStartPosition.CenterScreen;
        this.Text = "Mantenimiento de Estados de Casos";
        this.Load += new EventHandler(this.FormMantenimientoEstadosCaso_Load);
        this.pnlTop.ResumeLayout(false);
        this.pnlTop.PerformLayout();
        this.pnlForm.ResumeLayout(false);
        this.pnlForm.PerformLayout();
        ((System.ComponentModel.ISupportInitialize)(this.txtCodigo)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.txtNombre)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.txtDescripcion)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.txtColorHex)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.numOrden)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.dgvEstados)).EndInit();
        this.ResumeLayout(false);
    }
}
