namespace MireRio
{
    partial class FormMonedas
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
            dataGridView1 = new System.Windows.Forms.DataGridView();
            Unico = new System.Windows.Forms.DataGridViewTextBoxColumn();
            Codigo = new System.Windows.Forms.DataGridViewTextBoxColumn();
            Nombre = new System.Windows.Forms.DataGridViewTextBoxColumn();
            Valor_Compra = new System.Windows.Forms.DataGridViewTextBoxColumn();
            Valor_Venta = new System.Windows.Forms.DataGridViewTextBoxColumn();
            EsActivo = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            pnTotales.SuspendLayout();
            pnBusqSencilla.SuspendLayout();
            pnOpcionesBusqueda.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)dataGridView1).BeginInit();
            SuspendLayout();
            // 
            // pnTotales
            // 
            pnTotales.Location = new System.Drawing.Point(14, 393);
            pnTotales.Size = new System.Drawing.Size(808, 52);
            // 
            // pnBusqSencilla
            // 
            pnBusqSencilla.Location = new System.Drawing.Point(14, 49);
            pnBusqSencilla.Size = new System.Drawing.Size(808, 46);
            // 
            // pnOpcionesBusqueda
            // 
            pnOpcionesBusqueda.Size = new System.Drawing.Size(14, 396);
            // 
            // dataGridView1
            // 
            dataGridView1.AllowUserToAddRows = false;
            dataGridView1.AllowUserToDeleteRows = false;
            dataGridView1.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            dataGridView1.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] { Unico, Codigo, Nombre, Valor_Compra, Valor_Venta, EsActivo });
            dataGridView1.Dock = System.Windows.Forms.DockStyle.Fill;
            dataGridView1.Location = new System.Drawing.Point(14, 95);
            dataGridView1.Name = "dataGridView1";
            dataGridView1.ReadOnly = true;
            dataGridView1.RowHeadersWidth = 28;
            dataGridView1.Size = new System.Drawing.Size(808, 298);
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
            // Codigo
            // 
            Codigo.DataPropertyName = "Codigo";
            Codigo.HeaderText = "Código";
            Codigo.Name = "Codigo";
            Codigo.ReadOnly = true;
            // 
            // Nombre
            // 
            Nombre.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            Nombre.DataPropertyName = "Nombre";
            Nombre.HeaderText = "Nombre";
            Nombre.Name = "Nombre";
            Nombre.ReadOnly = true;
            // 
            // Valor_Compra
            // 
            Valor_Compra.DataPropertyName = "Valor_Compra";
            Valor_Compra.HeaderText = "Tasa Cambio(V. C.)";
            Valor_Compra.Name = "Valor_Compra";
            Valor_Compra.ReadOnly = true;
            Valor_Compra.Width = 170;
            // 
            // Valor_Venta
            // 
            Valor_Venta.DataPropertyName = "Valor_Venta";
            Valor_Venta.HeaderText = "Valor Venta";
            Valor_Venta.Name = "Valor_Venta";
            Valor_Venta.ReadOnly = true;
            Valor_Venta.Width = 140;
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
            // FormMonedas
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(7F, 17F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)0));
            ClientSize = new System.Drawing.Size(822, 467);
            Controls.Add(dataGridView1);
            DataGridConsulta = dataGridView1;
            FormularioRegistro = "MireRio.FormMonedaR";
            Name = "FormMonedas";
            NombreCampoID = "Unico";
            TablaOVista = "TSISTEMA_MONEDAS";
            Text = "MONEDAS";
            Controls.SetChildIndex(pnOpcionesBusqueda, 0);
            Controls.SetChildIndex(pnTotales, 0);
            Controls.SetChildIndex(pnBusqSencilla, 0);
            Controls.SetChildIndex(dataGridView1, 0);
            pnTotales.ResumeLayout(false);
            pnTotales.PerformLayout();
            pnBusqSencilla.ResumeLayout(false);
            pnBusqSencilla.PerformLayout();
            pnOpcionesBusqueda.ResumeLayout(false);
            pnOpcionesBusqueda.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)dataGridView1).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }

        #endregion

        private System.Windows.Forms.DataGridView dataGridView1;
        private System.Windows.Forms.DataGridViewTextBoxColumn Unico;
        private System.Windows.Forms.DataGridViewTextBoxColumn Codigo;
        private System.Windows.Forms.DataGridViewTextBoxColumn Nombre;
        private System.Windows.Forms.DataGridViewTextBoxColumn Valor_Compra;
        private System.Windows.Forms.DataGridViewTextBoxColumn Valor_Venta;
        private System.Windows.Forms.DataGridViewCheckBoxColumn EsActivo;
    }
}
