/*
 * Shows representatives in a read-only grid by configuring an inherited index-form template:
 * InitializeComponent builds five bound columns, then sets base properties for the grid, the view
 * it reads, the ID column, the sort clause and the record form's name.
 */
using System.Windows.Forms;

namespace MireRio
{
    public class FormRepresentantes : DralaZo.Forms.FormPlantillaIndex
    {
        public FormRepresentantes()
        {
            InitializeComponent();
        }

        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Frees the designer container only on explicit disposal, then lets the base release its
        /// own resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Inicializador
        private System.Windows.Forms.DataGridView dataGridView1;
        /// <summary>
        /// Hidden column bound to Unico, the same field named as NombreCampoID.
        /// </summary>
        private System.Windows.Forms.DataGridViewTextBoxColumn Unico;
        private System.Windows.Forms.DataGridViewTextBoxColumn CedulaRNC;
        private System.Windows.Forms.DataGridViewTextBoxColumn Nombre_Completo;
        private System.Windows.Forms.DataGridViewCheckBoxColumn EsActivo;
        private System.Windows.Forms.DataGridViewTextBoxColumn Descripcion;

        private void InitializeComponent()
        {
            dataGridView1 = new System.Windows.Forms.DataGridView();
            Unico = new DataGridViewTextBoxColumn();
            CedulaRNC = new DataGridViewTextBoxColumn();
            Nombre_Completo = new DataGridViewTextBoxColumn();
            EsActivo = new DataGridViewCheckBoxColumn();
            Descripcion = new DataGridViewTextBoxColumn();
            pnTotales.SuspendLayout();
            pnBusqSencilla.SuspendLayout();
            pnOpcionesBusqueda.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)dataGridView1).BeginInit();
            SuspendLayout();
            // 
            // FormRepresentantes
            // 
            pnBusqSencilla.Location = new System.Drawing.Point(14, 52);
            pnBusqSencilla.Size = new System.Drawing.Size(1023, 46);
            pnOpcionesBusqueda.Size = new System.Drawing.Size(14, 442);
            // 
            // dataGridView1
            // 
            dataGridView1.AllowUserToAddRows = false;
            dataGridView1.AllowUserToDeleteRows = false;
            dataGridView1.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            dataGridView1.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] { Unico, CedulaRNC, Nombre_Completo, EsActivo, Descripcion });
            dataGridView1.Dock = DockStyle.Fill;
            dataGridView1.Location = new System.Drawing.Point(14, 98);
            dataGridView1.Name = "dataGridView1";
            dataGridView1.ReadOnly = true;
            dataGridView1.Size = new System.Drawing.Size(1023, 396);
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
            // CedulaRNC
            // 
            CedulaRNC.DataPropertyName = "CedulaRNC";
            CedulaRNC.HeaderText = "CedulaRNC";
            CedulaRNC.Name = "CedulaRNC";
            CedulaRNC.ReadOnly = true;
            CedulaRNC.Width = 150;
            // 
            // Nombre_Completo
            // 
            Nombre_Completo.DataPropertyName = "Nombre_Completo";
            Nombre_Completo.HeaderText = "Nombre";
            Nombre_Completo.Name = "Nombre_Completo";
            Nombre_Completo.ReadOnly = true;
            Nombre_Completo.Width = 300;
            // 
            // EsActivo
            // 
            EsActivo.DataPropertyName = "EsActivo";
            EsActivo.HeaderText = "EsActivo";
            EsActivo.Name = "EsActivo";
            EsActivo.ReadOnly = true;
            // 
            // Descripcion
            // 
            Descripcion.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            Descripcion.DataPropertyName = "Descripcion";
            Descripcion.HeaderText = "Descripcion";
            Descripcion.Name = "Descripcion";
            Descripcion.ReadOnly = true;
            // 
            // FormRepresentantes
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(7F, 17F);
            AutoScaleMode = AutoScaleMode.Font;
            Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            ClausulaOrderBY = "EsActivo Desc, EsGerente Desc, Unico Desc";
            ClientSize = new System.Drawing.Size(1037, 568);
            Controls.Add(dataGridView1);
            DataGridConsulta = dataGridView1;
            FormularioRegistro = "MireRio.FormRepresentantesR";
            Name = "FormRepresentantes";
            NombreCampoID = "Unico";
            TablaOVista = "VEMPRESAS_REPRESENTANTES";
            Text = "REPRESENTANTES POR OFICINAS";
            Controls.SetChildIndex(pnTotales, 0);
            Controls.SetChildIndex(pnOpcionesBusqueda, 0);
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
    }
}
