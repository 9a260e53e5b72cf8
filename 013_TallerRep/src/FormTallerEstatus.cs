using DralaZo.Forms;

namespace TallerRep
{
    /// <summary>
    /// Catálogo TTALLER_ESTATUS: listado que abre el menú lateral de la recepción de taller. Agregar y
    /// modificar abren FormTallerEstatusR por su nombre.
    /// </summary>
    public class FormTallerEstatus : FormPlantillaIndex
    {
        private DataGridView dataGridView1;

        public FormTallerEstatus()
        {
            InitializeComponent();
        }

        #region Código generado por el Diseñador de Windows Forms

        private void InitializeComponent()
        {
            dataGridView1 = new DataGridView();
            ((System.ComponentModel.ISupportInitialize)dataGridView1).BeginInit();
            SuspendLayout();
            // 
            // dataGridView1
            // 
            dataGridView1.AllowUserToAddRows = false;
            dataGridView1.AllowUserToDeleteRows = false;
            dataGridView1.AutoGenerateColumns = false;
            dataGridView1.Columns.AddRange(new DataGridViewColumn[]
            {
                new DataGridViewTextBoxColumn { DataPropertyName = "Estatus_Id", HeaderText = "Id", Name = "Estatus_Id", Width = 80 },
                new DataGridViewTextBoxColumn { DataPropertyName = "Nombre", HeaderText = "Estatus", Name = "Nombre", AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill },
                new DataGridViewCheckBoxColumn { DataPropertyName = "EsActivo", HeaderText = "Activo", Name = "EsActivo", Width = 70 }
            });
            dataGridView1.Dock = DockStyle.Fill;
            dataGridView1.Name = "dataGridView1";
            dataGridView1.ReadOnly = true;
            dataGridView1.RowHeadersWidth = 28;
            // 
            // FormTallerEstatus
            // 
            AutoScaleDimensions = new SizeF(7F, 17F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(640, 435);
            Controls.Add(dataGridView1);
            DataGridConsulta = dataGridView1;
            FormularioRegistro = "TallerRep.FormTallerEstatusR";
            Name = "FormTallerEstatus";
            NombreCampoID = "Estatus_Id";
            TablaOVista = "TTALLER_ESTATUS";
            Text = "TALLER -> ESTATUS DE LAS ÓRDENES";
            Controls.SetChildIndex(dataGridView1, 0);
            ((System.ComponentModel.ISupportInitialize)dataGridView1).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }

        #endregion
    }
}
