namespace MireRio;

partial class FormUnidadesMedidas
{
    private System.ComponentModel.IContainer components = null;
    private System.Windows.Forms.DataGridView dataGridView1;
    private System.Windows.Forms.DataGridViewTextBoxColumn Unico;
    private System.Windows.Forms.DataGridViewTextBoxColumn UMedida_Id;
    private System.Windows.Forms.DataGridViewTextBoxColumn Descripcion;
    private System.Windows.Forms.DataGridViewTextBoxColumn Abreviatura;
    private System.Windows.Forms.DataGridViewCheckBoxColumn EsActivo;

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
        dataGridView1 = new System.Windows.Forms.DataGridView();
        Unico = new System.Windows.Forms.DataGridViewTextBoxColumn();
        UMedida_Id = new System.Windows.Forms.DataGridViewTextBoxColumn();
        Descripcion = new System.Windows.Forms.DataGridViewTextBoxColumn();
        Abreviatura = new System.Windows.Forms.DataGridViewTextBoxColumn();
        EsActivo = new System.Windows.Forms.DataGridViewCheckBoxColumn();
        this.pnTotales.SuspendLayout();
        this.pnBusqSencilla.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)this.txtABuscar).BeginInit();
        this.pnOpcionesBusqueda.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)dataGridView1).BeginInit();
        this.SuspendLayout();
        // 
        // pnTotales
        // 
        this.pnTotales.Location = new System.Drawing.Point(12, 358);
        this.pnTotales.Size = new System.Drawing.Size(785, 55);
        // 
        // pnBusqSencilla
        // 
        this.pnBusqSencilla.Location = new System.Drawing.Point(12, 49);
        this.pnBusqSencilla.Size = new System.Drawing.Size(785, 49);
        // 
        // label1
        // 
        this.label1.Location = new System.Drawing.Point(12, 6);
        // 
        // txtABuscar
        // 
        this.txtABuscar.Location = new System.Drawing.Point(91, 3);
        this.txtABuscar.Size = new System.Drawing.Size(324, 27);
        // 
        // btnBuscar
        // 
        this.btnBuscar.Location = new System.Drawing.Point(420, 1);
        this.btnBuscar.Size = new System.Drawing.Size(108, 32);
        // 
        // lblCantidadRegistro
        // 
        this.lblCantidadRegistro.Location = new System.Drawing.Point(9, 12);
        // 
        // pnOpcionesBusqueda
        // 
        this.pnOpcionesBusqueda.Size = new System.Drawing.Size(12, 364);
        // 
        // chkRangoFecha
        // 
        this.chkRangoFecha.Location = new System.Drawing.Point(11, 84);
        // 
        // dtpFechaHasta
        // 
        this.dtpFechaHasta.Location = new System.Drawing.Point(95, 141);
        this.dtpFechaHasta.Size = new System.Drawing.Size(160, 25);
        // 
        // dtpFechaDesde
        // 
        this.dtpFechaDesde.Location = new System.Drawing.Point(95, 112);
        this.dtpFechaDesde.Size = new System.Drawing.Size(160, 25);
        // 
        // dataGridView1
        // 
        dataGridView1.AllowUserToAddRows = false;
        dataGridView1.AllowUserToDeleteRows = false;
        dataGridView1.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
        dataGridView1.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] { Unico, UMedida_Id, Descripcion, Abreviatura, EsActivo });
        this.dataGridView1.Dock = System.Windows.Forms.DockStyle.Fill;
        dataGridView1.Location = new System.Drawing.Point(12, 98);
        dataGridView1.Name = "dataGridView1";
        dataGridView1.ReadOnly = true;
        dataGridView1.RowHeadersWidth = 28;
        dataGridView1.Size = new System.Drawing.Size(785, 260);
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
        // UMedida_Id
        // 
        UMedida_Id.DataPropertyName = "UMedida_Id";
        UMedida_Id.HeaderText = "Id";
        UMedida_Id.Name = "UMedida_Id";
        UMedida_Id.ReadOnly = true;
        UMedida_Id.Width = 80;
        // 
        // Descripcion
        // 
        Descripcion.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
        Descripcion.DataPropertyName = "Descripcion";
        Descripcion.HeaderText = "Medida";
        Descripcion.Name = "Descripcion";
        Descripcion.ReadOnly = true;
        // 
        // Abreviatura
        // 
        Abreviatura.DataPropertyName = "Abreviatura";
        Abreviatura.HeaderText = "Abrev.";
        Abreviatura.Name = "Abreviatura";
        Abreviatura.ReadOnly = true;
        Abreviatura.Width = 80;
        // 
        // EsActivo
        // 
        EsActivo.DataPropertyName = "EsActivo";
        EsActivo.HeaderText = "EsActivo";
        EsActivo.Name = "EsActivo";
        EsActivo.ReadOnly = true;
        EsActivo.Resizable = System.Windows.Forms.DataGridViewTriState.True;
        EsActivo.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
        // 
        // FormUnidadesMedidas
        // 
        this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 17F);
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        this.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
        this.ClientSize = new System.Drawing.Size(797, 435);
        this.Controls.Add(dataGridView1);
        this.DataGridConsulta = dataGridView1;
        this.FormularioRegistro = "MireRio.FormUnidadesMedidasR";
        this.Name = "FormUnidadesMedidas";
        this.NombreCampoID = "UMedida_Id";
        this.TablaOVista = "TCLASIFICADOR_PRODUCTOS_UNIDADES_MEDIDAS";
        this.Text = "CLSIFICADOROES -> UNIDADES DE MEDIDAS";
        this.Controls.SetChildIndex(this.pnOpcionesBusqueda, 0);
        this.Controls.SetChildIndex(this.pnTotales, 0);
        this.Controls.SetChildIndex(this.pnBusqSencilla, 0);
        this.Controls.SetChildIndex(this.dataGridView1, 0);
        this.pnTotales.ResumeLayout(false);
        this.pnTotales.PerformLayout();
        this.pnBusqSencilla.ResumeLayout(false);
        this.pnBusqSencilla.PerformLayout();
        ((System.ComponentModel.ISupportInitialize)this.txtABuscar).EndInit();
        this.pnOpcionesBusqueda.ResumeLayout(false);
        this.pnOpcionesBusqueda.PerformLayout();
        ((System.ComponentModel.ISupportInitialize)dataGridView1).EndInit();
        this.ResumeLayout(false);
        this.PerformLayout();
    }
}
