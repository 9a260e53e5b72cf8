namespace BelbeLio
{
    partial class FormCajaChicaArqueoConsultas
    {
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.DataGridView dataGridView1;
        public DralaZo.Controles.VelreFenLabel lblFiltroCaja;
        public DralaZo.Controles.VelreFenCombobox cboFiltroCaja;
        public DralaZo.Controles.VelreFenCheckBox chkFiltroFecha;
        public System.Windows.Forms.DateTimePicker dtpFiltroDesde;
        public DralaZo.Controles.VelreFenLabel lblFiltroHasta;
        public System.Windows.Forms.DateTimePicker dtpFiltroHasta;
        public DralaZo.Controles.VelreFenLabel lblFiltroResultado;
        public DralaZo.Controles.VelreFenCombobox cboFiltroResultado;
        public DralaZo.Controles.VelreFenButton btnLimpiarFiltros;
        private System.Windows.Forms.DataGridViewTextBoxColumn Unico;
        private System.Windows.Forms.DataGridViewTextBoxColumn Arqueo_Id;
        private System.Windows.Forms.DataGridViewTextBoxColumn Caja_Chica_Nombre;
        private System.Windows.Forms.DataGridViewTextBoxColumn Fecha;
        private System.Windows.Forms.DataGridViewTextBoxColumn Auditor_Nombre;
        private System.Windows.Forms.DataGridViewTextBoxColumn Saldo_Esperado;
        private System.Windows.Forms.DataGridViewTextBoxColumn Saldo_Fisico;
        private System.Windows.Forms.DataGridViewTextBoxColumn Diferencia;
        private System.Windows.Forms.DataGridViewTextBoxColumn Estatus;
        private System.Windows.Forms.DataGridViewTextBoxColumn Observaciones;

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
            dataGridView1 = new System.Windows.Forms.DataGridView();
            Unico = new System.Windows.Forms.DataGridViewTextBoxColumn();
            Arqueo_Id = new System.Windows.Forms.DataGridViewTextBoxColumn();
            Caja_Chica_Nombre = new System.Windows.Forms.DataGridViewTextBoxColumn();
            Fecha = new System.Windows.Forms.DataGridViewTextBoxColumn();
            Auditor_Nombre = new System.Windows.Forms.DataGridViewTextBoxColumn();
            Saldo_Esperado = new System.Windows.Forms.DataGridViewTextBoxColumn();
            Saldo_Fisico = new System.Windows.Forms.DataGridViewTextBoxColumn();
            Diferencia = new System.Windows.Forms.DataGridViewTextBoxColumn();
            Estatus = new System.Windows.Forms.DataGridViewTextBoxColumn();
            Observaciones = new System.Windows.Forms.DataGridViewTextBoxColumn();
            lblFiltroCaja = new DralaZo.Controles.VelreFenLabel();
            cboFiltroCaja = new DralaZo.Controles.VelreFenCombobox();
            chkFiltroFecha = new DralaZo.Controles.VelreFenCheckBox();
            dtpFiltroDesde = new System.Windows.Forms.DateTimePicker();
            lblFiltroHasta = new DralaZo.Controles.VelreFenLabel();
            dtpFiltroHasta = new System.Windows.Forms.DateTimePicker();
            lblFiltroResultado = new DralaZo.Controles.VelreFenLabel();
            cboFiltroResultado = new DralaZo.Controles.VelreFenCombobox();
            btnLimpiarFiltros = new DralaZo.Controles.VelreFenButton();
            pnTotales.SuspendLayout();
            pnBusqSencilla.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)txtABuscar).BeginInit();
            pnOpcionesBusqueda.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)dataGridView1).BeginInit();
            SuspendLayout();
            // 
            // pnTotales
            // 
            pnTotales.BackColor = System.Drawing.Color.FromArgb(235, 235, 235);
            pnTotales.ForeColor = System.Drawing.Color.FromArgb(26, 26, 26);
            pnTotales.Location = new System.Drawing.Point(0, 536);
            pnTotales.Size = new System.Drawing.Size(1219, 37);
            // 
            // pnBusqSencilla
            // 
            pnBusqSencilla.BackColor = System.Drawing.Color.FromArgb(235, 235, 235);
            pnBusqSencilla.Controls.Add(lblFiltroCaja);
            pnBusqSencilla.Controls.Add(cboFiltroCaja);
            pnBusqSencilla.Controls.Add(chkFiltroFecha);
            pnBusqSencilla.Controls.Add(dtpFiltroDesde);
            pnBusqSencilla.Controls.Add(lblFiltroHasta);
            pnBusqSencilla.Controls.Add(dtpFiltroHasta);
            pnBusqSencilla.Controls.Add(lblFiltroResultado);
            pnBusqSencilla.Controls.Add(cboFiltroResultado);
            pnBusqSencilla.Controls.Add(btnLimpiarFiltros);
            pnBusqSencilla.ForeColor = System.Drawing.Color.FromArgb(26, 26, 26);
            pnBusqSencilla.Location = new System.Drawing.Point(285, 52);
            pnBusqSencilla.Size = new System.Drawing.Size(934, 83);
            pnBusqSencilla.Controls.SetChildIndex(btnLimpiarFiltros, 0);
            pnBusqSencilla.Controls.SetChildIndex(cboFiltroResultado, 0);
            pnBusqSencilla.Controls.SetChildIndex(lblFiltroResultado, 0);
            pnBusqSencilla.Controls.SetChildIndex(dtpFiltroHasta, 0);
            pnBusqSencilla.Controls.SetChildIndex(lblFiltroHasta, 0);
            pnBusqSencilla.Controls.SetChildIndex(dtpFiltroDesde, 0);
            pnBusqSencilla.Controls.SetChildIndex(chkFiltroFecha, 0);
            pnBusqSencilla.Controls.SetChildIndex(cboFiltroCaja, 0);
            pnBusqSencilla.Controls.SetChildIndex(lblFiltroCaja, 0);
            pnBusqSencilla.Controls.SetChildIndex(txtABuscar, 0);
            pnBusqSencilla.Controls.SetChildIndex(btnBuscar, 0);
            pnBusqSencilla.Controls.SetChildIndex(label1, 0);
            // 
            // label1
            // 
            label1.BackColor = System.Drawing.Color.Transparent;
            label1.Font = new System.Drawing.Font("Segoe UI Variable Text", 12F);
            label1.ForeColor = System.Drawing.Color.FromArgb(26, 26, 26);
            label1.Location = new System.Drawing.Point(10, 48);
            label1.Size = new System.Drawing.Size(65, 21);
            label1.Text = "Buscar:";
            // 
            // txtABuscar
            // 
            txtABuscar.BackColor = System.Drawing.Color.FromArgb(255, 255, 255);
            txtABuscar.ForeColor = System.Drawing.Color.FromArgb(26, 26, 26);
            txtABuscar.Location = new System.Drawing.Point(80, 45);
            txtABuscar.Size = new System.Drawing.Size(310, 27);
            // 
            // btnBuscar
            // 
            btnBuscar.Location = new System.Drawing.Point(400, 44);
            btnBuscar.Size = new System.Drawing.Size(95, 29);
            // 
            // lblCantidadRegistro
            // 
            lblCantidadRegistro.BackColor = System.Drawing.Color.Transparent;
            lblCantidadRegistro.Font = new System.Drawing.Font("Segoe UI Variable Text", 11.25F);
            lblCantidadRegistro.ForeColor = System.Drawing.Color.FromArgb(26, 26, 26);
            lblCantidadRegistro.Location = new System.Drawing.Point(9, 12);
            // 
            // pnOpcionesBusqueda
            // 
            pnOpcionesBusqueda.BackColor = System.Drawing.Color.FromArgb(235, 235, 235);
            pnOpcionesBusqueda.ForeColor = System.Drawing.Color.FromArgb(26, 26, 26);
            pnOpcionesBusqueda.Location = new System.Drawing.Point(0, 52);
            pnOpcionesBusqueda.Size = new System.Drawing.Size(285, 484);
            // 
            // chkRangoFecha
            // 
            chkRangoFecha.BackColor = System.Drawing.Color.Transparent;
            chkRangoFecha.Font = new System.Drawing.Font("Segoe UI", 9.75F);
            chkRangoFecha.Location = new System.Drawing.Point(11, 84);
            chkRangoFecha.UseVisualStyleBackColor = false;
            // 
            // dtpFechaHasta
            // 
            dtpFechaHasta.Location = new System.Drawing.Point(95, 141);
            dtpFechaHasta.Size = new System.Drawing.Size(160, 25);
            // 
            // dtpFechaDesde
            // 
            dtpFechaDesde.Location = new System.Drawing.Point(95, 112);
            dtpFechaDesde.Size = new System.Drawing.Size(160, 25);
            // 
            // dataGridView1
            // 
            dataGridView1.AllowUserToAddRows = false;
            dataGridView1.AllowUserToDeleteRows = false;
            dataGridView1.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            dataGridView1.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] { Unico, Arqueo_Id, Caja_Chica_Nombre, Fecha, Auditor_Nombre, Saldo_Esperado, Saldo_Fisico, Diferencia, Estatus, Observaciones });
            dataGridView1.Dock = System.Windows.Forms.DockStyle.Fill;
            dataGridView1.Location = new System.Drawing.Point(285, 135);
            dataGridView1.Name = "dataGridView1";
            dataGridView1.ReadOnly = true;
            dataGridView1.RowHeadersWidth = 28;
            dataGridView1.Size = new System.Drawing.Size(934, 401);
            dataGridView1.TabIndex = 47;
            // 
            // Unico
            // 
            Unico.DataPropertyName = "Unico";
            Unico.HeaderText = "Unico";
            Unico.Name = "Unico";
            Unico.ReadOnly = true;
            Unico.Visible = false;
            // 
            // Arqueo_Id
            // 
            Arqueo_Id.DataPropertyName = "Arqueo_Id";
            Arqueo_Id.HeaderText = "No. Arqueo";
            Arqueo_Id.Name = "Arqueo_Id";
            Arqueo_Id.ReadOnly = true;
            Arqueo_Id.Width = 90;
            // 
            // Caja_Chica_Nombre
            // 
            Caja_Chica_Nombre.DataPropertyName = "Caja_Chica_Nombre";
            Caja_Chica_Nombre.HeaderText = "Caja Chica";
            Caja_Chica_Nombre.Name = "Caja_Chica_Nombre";
            Caja_Chica_Nombre.ReadOnly = true;
            Caja_Chica_Nombre.Width = 140;
            // 
            // Fecha
            // 
            Fecha.DataPropertyName = "Fecha";
            Fecha.HeaderText = "Fecha / Hora";
            Fecha.Name = "Fecha";
            Fecha.ReadOnly = true;
            Fecha.Width = 130;
            // 
            // Auditor_Nombre
            // 
            Auditor_Nombre.DataPropertyName = "Auditor_Nombre";
            Auditor_Nombre.HeaderText = "Auditor / Supervisor";
            Auditor_Nombre.Name = "Auditor_Nombre";
            Auditor_Nombre.ReadOnly = true;
            Auditor_Nombre.Width = 150;
            // 
            // Saldo_Esperado
            // 
            Saldo_Esperado.DataPropertyName = "Saldo_Esperado";
            Saldo_Esperado.HeaderText = "Saldo Esperado";
            Saldo_Esperado.Name = "Saldo_Esperado";
            Saldo_Esperado.ReadOnly = true;
            Saldo_Esperado.Width = 115;
            // 
            // Saldo_Fisico
            // 
            Saldo_Fisico.DataPropertyName = "Saldo_Fisico";
            Saldo_Fisico.HeaderText = "Saldo Físico";
            Saldo_Fisico.Name = "Saldo_Fisico";
            Saldo_Fisico.ReadOnly = true;
            Saldo_Fisico.Width = 115;
            // 
            // Diferencia
            // 
            Diferencia.DataPropertyName = "Diferencia";
            Diferencia.HeaderText = "Diferencia";
            Diferencia.Name = "Diferencia";
            Diferencia.ReadOnly = true;
            Diferencia.Width = 105;
            // 
            // Estatus
            // 
            Estatus.DataPropertyName = "Estatus";
            Estatus.HeaderText = "Resultado";
            Estatus.Name = "Estatus";
            Estatus.ReadOnly = true;
            // 
            // Observaciones
            // 
            Observaciones.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            Observaciones.DataPropertyName = "Observaciones";
            Observaciones.HeaderText = "Observaciones";
            Observaciones.Name = "Observaciones";
            Observaciones.ReadOnly = true;
            // 
            // lblFiltroCaja
            // 
            lblFiltroCaja.AutoSize = true;
            lblFiltroCaja.CampoData = "";
            lblFiltroCaja.DSData = null;
            lblFiltroCaja.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Bold);
            lblFiltroCaja.ForeColor = System.Drawing.Color.FromArgb(30, 58, 138);
            lblFiltroCaja.Location = new System.Drawing.Point(10, 12);
            lblFiltroCaja.Name = "lblFiltroCaja";
            lblFiltroCaja.NombreTabla = "";
            lblFiltroCaja.Size = new System.Drawing.Size(65, 13);
            lblFiltroCaja.TabIndex = 3;
            lblFiltroCaja.Text = "Caja Chica:";
            lblFiltroCaja.ValorPorDefecto = "";
            // 
            // cboFiltroCaja
            // 
            cboFiltroCaja.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            cboFiltroCaja.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            cboFiltroCaja.FormattingEnabled = true;
            cboFiltroCaja.Location = new System.Drawing.Point(80, 8);
            cboFiltroCaja.Name = "cboFiltroCaja";
            cboFiltroCaja.Size = new System.Drawing.Size(170, 21);
            cboFiltroCaja.TabIndex = 0;
            cboFiltroCaja.SelectedIndexChanged += Filtros_Changed;
            // 
            // chkFiltroFecha
            // 
            chkFiltroFecha.AutoSize = true;
            chkFiltroFecha.Checked = true;
            chkFiltroFecha.CheckState = System.Windows.Forms.CheckState.Checked;
            chkFiltroFecha.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Bold);
            chkFiltroFecha.ForeColor = System.Drawing.Color.FromArgb(30, 58, 138);
            chkFiltroFecha.Location = new System.Drawing.Point(265, 10);
            chkFiltroFecha.Name = "chkFiltroFecha";
            chkFiltroFecha.Size = new System.Drawing.Size(120, 17);
            chkFiltroFecha.TabIndex = 1;
            chkFiltroFecha.Text = "Fechas:";
            chkFiltroFecha.UseVisualStyleBackColor = true;
            chkFiltroFecha.CheckedChanged += chkFiltroFecha_CheckedChanged;
            // 
            // dtpFiltroDesde
            // 
            dtpFiltroDesde.CustomFormat = "dd/MM/yyyy";
            dtpFiltroDesde.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            dtpFiltroDesde.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            dtpFiltroDesde.Location = new System.Drawing.Point(340, 8);
            dtpFiltroDesde.Name = "dtpFiltroDesde";
            dtpFiltroDesde.Size = new System.Drawing.Size(95, 22);
            dtpFiltroDesde.TabIndex = 2;
            dtpFiltroDesde.ValueChanged += Filtros_Changed;
            // 
            // lblFiltroHasta
            // 
            lblFiltroHasta.AutoSize = true;
            lblFiltroHasta.CampoData = "";
            lblFiltroHasta.DSData = null;
            lblFiltroHasta.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Bold);
            lblFiltroHasta.ForeColor = System.Drawing.Color.FromArgb(30, 58, 138);
            lblFiltroHasta.Location = new System.Drawing.Point(445, 12);
            lblFiltroHasta.Name = "lblFiltroHasta";
            lblFiltroHasta.NombreTabla = "";
            lblFiltroHasta.Size = new System.Drawing.Size(40, 13);
            lblFiltroHasta.TabIndex = 4;
            lblFiltroHasta.Text = "Hasta:";
            lblFiltroHasta.ValorPorDefecto = "";
            // 
            // dtpFiltroHasta
            // 
            dtpFiltroHasta.CustomFormat = "dd/MM/yyyy";
            dtpFiltroHasta.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            dtpFiltroHasta.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            dtpFiltroHasta.Location = new System.Drawing.Point(490, 8);
            dtpFiltroHasta.Name = "dtpFiltroHasta";
            dtpFiltroHasta.Size = new System.Drawing.Size(95, 22);
            dtpFiltroHasta.TabIndex = 3;
            dtpFiltroHasta.ValueChanged += Filtros_Changed;
            // 
            // lblFiltroResultado
            // 
            lblFiltroResultado.AutoSize = true;
            lblFiltroResultado.CampoData = "";
            lblFiltroResultado.DSData = null;
            lblFiltroResultado.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Bold);
            lblFiltroResultado.ForeColor = System.Drawing.Color.FromArgb(30, 58, 138);
            lblFiltroResultado.Location = new System.Drawing.Point(600, 12);
            lblFiltroResultado.Name = "lblFiltroResultado";
            lblFiltroResultado.NombreTabla = "";
            lblFiltroResultado.Size = new System.Drawing.Size(65, 13);
            lblFiltroResultado.TabIndex = 5;
            lblFiltroResultado.Text = "Resultado:";
            lblFiltroResultado.ValorPorDefecto = "";
            // 
            // cboFiltroResultado
            // 
            cboFiltroResultado.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            cboFiltroResultado.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            cboFiltroResultado.FormattingEnabled = true;
            cboFiltroResultado.Items.AddRange(new object[] { "(TODOS)", "CUADRADOS (Dif. = 0)", "CON FALTANTE (Dif. < 0)", "CON SOBRANTE (Dif. > 0)" });
            cboFiltroResultado.Location = new System.Drawing.Point(670, 8);
            cboFiltroResultado.Name = "cboFiltroResultado";
            cboFiltroResultado.Size = new System.Drawing.Size(190, 21);
            cboFiltroResultado.TabIndex = 4;
            cboFiltroResultado.SelectedIndexChanged += Filtros_Changed;
            // 
            // btnLimpiarFiltros
            // 
            btnLimpiarFiltros.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            btnLimpiarFiltros.BackColor = System.Drawing.Color.Transparent;
            btnLimpiarFiltros.BadgeText = "";
            btnLimpiarFiltros.BorderColor = System.Drawing.Color.Transparent;
            btnLimpiarFiltros.BorderRadius = 4;
            btnLimpiarFiltros.BorderSize = 0;
            btnLimpiarFiltros.Checked = false;
            btnLimpiarFiltros.CheckedBackColor = System.Drawing.Color.Empty;
            btnLimpiarFiltros.CheckedForeColor = System.Drawing.Color.Empty;
            btnLimpiarFiltros.DescriptionColor = System.Drawing.Color.Empty;
            btnLimpiarFiltros.DescriptionFont = new System.Drawing.Font("Segoe UI Variable Text", 8.5F);
            btnLimpiarFiltros.DescriptionText = "";
            btnLimpiarFiltros.EnableRipple = true;
            btnLimpiarFiltros.EstiloBoton = DralaZo.Enums.VelreFenButtonStyle.Ghost;
            btnLimpiarFiltros.FiltroEstatico = null;
            btnLimpiarFiltros.Font = new System.Drawing.Font("Segoe UI Variable Display", 10.5F);
            btnLimpiarFiltros.ForeColor = System.Drawing.Color.FromArgb(26, 26, 26);
            btnLimpiarFiltros.IconAlignment = DralaZo.Controles.ButtonIconAlignment.Left;
            btnLimpiarFiltros.IconChar = "ri-search-line";
            btnLimpiarFiltros.IconColor = System.Drawing.Color.FromArgb(26, 26, 26);
            btnLimpiarFiltros.IconSize = 16;
            btnLimpiarFiltros.IsLoading = false;
            btnLimpiarFiltros.IsToggle = false;
            btnLimpiarFiltros.Location = new System.Drawing.Point(505, 44);
            btnLimpiarFiltros.Name = "btnLimpiarFiltros";
            btnLimpiarFiltros.RippleColor = System.Drawing.Color.FromArgb(80, 255, 255, 255);
            btnLimpiarFiltros.Size = new System.Drawing.Size(130, 29);
            btnLimpiarFiltros.TabIndex = 6;
            btnLimpiarFiltros.Text = "Limpiar Filtros";
            btnLimpiarFiltros.TipoBoton = DralaZo.Enums.TbTipoBoton.General;
            btnLimpiarFiltros.UseVisualStyleBackColor = true;
            btnLimpiarFiltros.Click += btnLimpiarFiltros_Click;
            // 
            // FormCajaChicaArqueoConsultas
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(7F, 17F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            ClausulaOrderBY = "Arqueo_Id DESC";
            Font = new System.Drawing.Font("Segoe UI", 9.75F);
            BackColor = System.Drawing.Color.FromArgb(240, 243, 248);
            ClientSize = new System.Drawing.Size(1219, 595);
            Controls.Add(dataGridView1);
            DataGridConsulta = dataGridView1;
            ForeColor = System.Drawing.Color.FromArgb(26, 26, 26);
            Name = "FormCajaChicaArqueoConsultas";
            NombreCampoID = "Arqueo_Id";
            objUtil = new DralaZo.Utilidades.ERPUtils { EMPRESA_EMAIL = "", EMPRESA_NOMBRE = "", EMPRESA_OFICINA = "", EMPRESA_TELEFONO = null, FORM_NAME = "", MENSAJE = "", NOMBRE_USUARIO = "", ObjEncriptador = null, TITULO_MENSAJE = "" };
            TablaOVista = "VCAJA_CHICA_ARQUEOS";
            Text = "Consulta Histórica de Arqueos de Caja Chica";
            Load += FormCajaChicaArqueoConsultas_Load;
            Controls.SetChildIndex(pnTotales, 0);
            Controls.SetChildIndex(pnOpcionesBusqueda, 0);
            Controls.SetChildIndex(pnBusqSencilla, 0);
            Controls.SetChildIndex(dataGridView1, 0);
            pnTotales.ResumeLayout(false);
            pnTotales.PerformLayout();
            pnBusqSencilla.ResumeLayout(false);
            pnBusqSencilla.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)txtABuscar).EndInit();
            pnOpcionesBusqueda.ResumeLayout(false);
            pnOpcionesBusqueda.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)dataGridView1).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }

        #endregion
    }
}
