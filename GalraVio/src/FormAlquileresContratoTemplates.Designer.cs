using System.Windows.Forms;
using DralaZo.Forms;
using DralaZo.Utilidades;

namespace GalraVio
{
    partial class FormAlquileresContratoTemplates
    {
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.DataGridView dgvData;
        private System.Windows.Forms.DataGridViewTextBoxColumn Unico;
        private System.Windows.Forms.DataGridViewTextBoxColumn Template_Id;
        private System.Windows.Forms.DataGridViewTextBoxColumn Codigo;
        private System.Windows.Forms.DataGridViewTextBoxColumn Titulo;
        private System.Windows.Forms.DataGridViewTextBoxColumn Tipo_Alquiler;
        private System.Windows.Forms.DataGridViewCheckBoxColumn EsPredeterminado;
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
            dgvData = new System.Windows.Forms.DataGridView();
            Unico = new System.Windows.Forms.DataGridViewTextBoxColumn();
            Template_Id = new System.Windows.Forms.DataGridViewTextBoxColumn();
            Codigo = new System.Windows.Forms.DataGridViewTextBoxColumn();
            Titulo = new System.Windows.Forms.DataGridViewTextBoxColumn();
            Tipo_Alquiler = new System.Windows.Forms.DataGridViewTextBoxColumn();
            EsPredeterminado = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            EsActivo = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            ((System.ComponentModel.ISupportInitialize)dgvData).BeginInit();
            SuspendLayout();
            // 
            // dgvData
            // 
            dgvData.AllowUserToAddRows = false;
            dgvData.AllowUserToDeleteRows = false;
            dgvData.AllowUserToOrderColumns = true;
            dgvData.BorderStyle = BorderStyle.None;
            dgvData.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            dgvData.Columns.AddRange(new DataGridViewColumn[] { Unico, Template_Id, Codigo, Titulo, Tipo_Alquiler, EsPredeterminado, EsActivo });
            dgvData.Dock = DockStyle.Fill;
            dgvData.Location = new System.Drawing.Point(0, 0);
            dgvData.Name = "dgvData";
            dgvData.ReadOnly = true;
            dgvData.RowHeadersWidth = 36;
            dgvData.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            dgvData.Size = new System.Drawing.Size(950, 550);
            dgvData.TabIndex = 47;
            // 
            // Unico
            // 
            Unico.DataPropertyName = "Unico";
            Unico.HeaderText = "Unico";
            Unico.Name = "Unico";
            Unico.ReadOnly = true;
            Unico.Visible = false;
            // 
            // Template_Id
            // 
            Template_Id.DataPropertyName = "Template_Id";
            Template_Id.HeaderText = "ID";
            Template_Id.Name = "Template_Id";
            Template_Id.ReadOnly = true;
            Template_Id.Width = 65;
            // 
            // Codigo
            // 
            Codigo.DataPropertyName = "Codigo";
            Codigo.HeaderText = "Código";
            Codigo.Name = "Codigo";
            Codigo.ReadOnly = true;
            Codigo.Width = 120;
            // 
            // Titulo
            // 
            Titulo.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            Titulo.DataPropertyName = "Titulo";
            Titulo.HeaderText = "Título del Contrato / Plantilla";
            Titulo.MinimumWidth = 200;
            Titulo.Name = "Titulo";
            Titulo.ReadOnly = true;
            // 
            // Tipo_Alquiler
            // 
            Tipo_Alquiler.DataPropertyName = "Tipo_Alquiler";
            Tipo_Alquiler.HeaderText = "Tipo";
            Tipo_Alquiler.Name = "Tipo_Alquiler";
            Tipo_Alquiler.ReadOnly = true;
            Tipo_Alquiler.Width = 120;
            // 
            // EsPredeterminado
            // 
            EsPredeterminado.DataPropertyName = "EsPredeterminado";
            EsPredeterminado.HeaderText = "Default";
            EsPredeterminado.Name = "EsPredeterminado";
            EsPredeterminado.ReadOnly = true;
            EsPredeterminado.Width = 70;
            // 
            // EsActivo
            // 
            EsActivo.DataPropertyName = "EsActivo";
            EsActivo.HeaderText = "Activo";
            EsActivo.Name = "EsActivo";
            EsActivo.ReadOnly = true;
            EsActivo.Width = 60;
            // 
            // FormAlquileresContratoTemplates
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(7F, 17F);
            AutoScaleMode = AutoScaleMode.Font;
            ClausulaOrderBY = "Template_Id Desc";
            Font = new System.Drawing.Font("Segoe UI", 9.75F);
            BackColor = System.Drawing.Color.FromArgb(240, 243, 248);
            ClientSize = new System.Drawing.Size(950, 550);
            Controls.Add(dgvData);
            DataGridConsulta = dgvData;
            FormularioRegistro = "GalraVio.FormAlquileresContratoTemplatesR";
            Limite = 300;
            Name = "FormAlquileresContratoTemplates";
            NombreCampoID = "Template_Id";
            TablaOVista = "TALQUILERES_CONTRATOS_TEMPLATES";
            Text = "PLANTILLAS Y CONTRATOS DINÁMICOS DE ALQUILER";
            Load += FormAlquileresContratoTemplates_Load;
            Controls.SetChildIndex(dgvData, 0);
            ((System.ComponentModel.ISupportInitialize)dgvData).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
