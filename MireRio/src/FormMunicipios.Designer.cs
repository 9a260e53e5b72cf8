namespace MireRio
{
    partial class FormMunicipios
    {
        /// <summary> 
        /// Variable del diseñador necesaria.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Limpiar los recursos que se estén usando.
        /// </summary>
        /// <param name="disposing">true si los recursos administrados se deben desechar; false en caso contrario.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Código generado por el Diseñador de Windows Forms

        /// <summary> 
        /// Método necesario para admitir el Diseñador. No se puede modificar
        /// el contenido de este método con el editor de código.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormMunicipios));
            dataGridView1 = new System.Windows.Forms.DataGridView();
            Unico = new System.Windows.Forms.DataGridViewTextBoxColumn();
            Municipio_Id = new System.Windows.Forms.DataGridViewTextBoxColumn();
            Nombre = new System.Windows.Forms.DataGridViewTextBoxColumn();
            Provincia = new System.Windows.Forms.DataGridViewTextBoxColumn();
            Pais = new System.Windows.Forms.DataGridViewTextBoxColumn();
            EsActivo = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            pnTotales.SuspendLayout();
            pnBusqSencilla.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)txtABuscar).BeginInit();
            pnOpcionesBusqueda.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)dataGridView1).BeginInit();
            SuspendLayout();
            // 
            // pnTotales
            // 
            pnTotales.Location = new System.Drawing.Point(12, 497);
            pnTotales.Size = new System.Drawing.Size(720, 55);
            // 
            // pnBusqSencilla
            // 
            pnBusqSencilla.Location = new System.Drawing.Point(12, 52);
            pnBusqSencilla.Size = new System.Drawing.Size(720, 49);
            // 
            // label1
            // 
            label1.Location = new System.Drawing.Point(12, 11);
            //
            // txtABuscar
            //
            txtABuscar.FiltroBusqueda = "Nombre Like '%' + @aBuscar + '%'";
            txtABuscar.Location = new System.Drawing.Point(91, 7);
            txtABuscar.Size = new System.Drawing.Size(324, 27);
            // 
            // btnBuscar
            //
            btnBuscar.Location = new System.Drawing.Point(420, 4);
            btnBuscar.Size = new System.Drawing.Size(108, 34);
            // 
            // lblCantidadRegistro
            // 
            lblCantidadRegistro.Location = new System.Drawing.Point(9, 12);
            // 
            // pnOpcionesBusqueda
            // 
            pnOpcionesBusqueda.Location = new System.Drawing.Point(0, 52);
            pnOpcionesBusqueda.Size = new System.Drawing.Size(12, 500);
            // 
            // chkRangoFecha
            // 
            chkRangoFecha.Location = new System.Drawing.Point(11, 84);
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
            dataGridView1.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            dataGridView1.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] { Unico, Municipio_Id, Nombre, Provincia, Pais, EsActivo });
            dataGridView1.Dock = System.Windows.Forms.DockStyle.Fill;
            dataGridView1.Location = new System.Drawing.Point(12, 101);
            dataGridView1.Name = "dataGridView1";
            dataGridView1.ReadOnly = true;
            dataGridView1.RowHeadersWidth = 28;
            dataGridView1.Size = new System.Drawing.Size(720, 396);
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
            // Municipio_Id
            // 
            Municipio_Id.DataPropertyName = "Municipio_Id";
            Municipio_Id.HeaderText = "ID";
            Municipio_Id.Name = "Municipio_Id";
            Municipio_Id.ReadOnly = true;
            Municipio_Id.Width = 80;
            // 
            // Nombre
            // 
            Nombre.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            Nombre.DataPropertyName = "Nombre";
            Nombre.HeaderText = "Nombre";
            Nombre.Name = "Nombre";
            Nombre.ReadOnly = true;
            // 
            // Provincia
            // 
            Provincia.DataPropertyName = "Provincia";
            Provincia.HeaderText = "Provincia";
            Provincia.Name = "Provincia";
            Provincia.ReadOnly = true;
            Provincia.Width = 200;
            // 
            // Pais
            //
            Pais.DataPropertyName = "Pais";
            Pais.HeaderText = "País";
            Pais.Name = "Pais";
            Pais.ReadOnly = true;
            Pais.Width = 200;
            // 
            // EsActivo
            // 
            EsActivo.DataPropertyName = "EsActivo";
            EsActivo.HeaderText = "Activo";
            EsActivo.Name = "EsActivo";
            EsActivo.ReadOnly = true;
            EsActivo.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            EsActivo.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            // 
            // FormMunicipios
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(7F, 17F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)0));
            ClausulaOrderBY = "Pais_Id, Provincia_Id";
            ClientSize = new System.Drawing.Size(732, 574);
            Controls.Add(dataGridView1);
            DataGridConsulta = dataGridView1;
            EsDatoEmpresaGlobal = true;
            FormularioRegistro = "MireRio.FormMunicipiosR";
            Name = "FormMunicipios";
            NombreCampoID = "Municipio_Id";
            TablaOVista = "VMUNICIPIOS";
            Text = "ZONIFICACION->MUNICIPIOS";
            Controls.SetChildIndex(pnOpcionesBusqueda, 0);
            Controls.SetChildIndex(pnTotales, 0);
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

        private System.Windows.Forms.DataGridView dataGridView1;
        private System.Windows.Forms.DataGridViewTextBoxColumn Unico;
        private System.Windows.Forms.DataGridViewTextBoxColumn Municipio_Id;
        private System.Windows.Forms.DataGridViewTextBoxColumn Nombre;
        private System.Windows.Forms.DataGridViewTextBoxColumn Provincia;
        private System.Windows.Forms.DataGridViewTextBoxColumn Pais;
        private System.Windows.Forms.DataGridViewCheckBoxColumn EsActivo;
    }
}
