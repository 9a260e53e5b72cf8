using DralaZo.Forms;

namespace MireRio
{
    /// <summary>
    /// Catálogo TCLASIFICADOR_MARCAS: listado de marcas que abre, entre otros, el menú lateral de la recepción de taller. Agregar y
    /// modificar abren FormMarcasR por su nombre.
    /// </summary>
    public class FormMarcas : FormPlantillaIndex
    {
        private DataGridView dataGridView1;

        public FormMarcas()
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
                new DataGridViewTextBoxColumn { DataPropertyName = "Marca_Id", HeaderText = "Id", Name = "Marca_Id", Width = 80 },
                new DataGridViewTextBoxColumn { DataPropertyName = "Nombre", HeaderText = "Marca", Name = "Nombre", AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill },
                new DataGridViewCheckBoxColumn { DataPropertyName = "EsActivo", HeaderText = "Activo", Name = "EsActivo", Width = 70 }
            });
            dataGridView1.Dock = DockStyle.Fill;
            dataGridView1.Name = "dataGridView1";
            dataGridView1.ReadOnly = true;
            dataGridView1.RowHeadersWidth = 28;
            // 
            // FormMarcas
            // 
            AutoScaleDimensions = new SizeF(7F, 17F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(640, 435);
            Controls.Add(dataGridView1);
            DataGridConsulta = dataGridView1;
            EsDatoEmpresaGlobal = true;
            FormularioRegistro = "MireRio.FormMarcasR";
            Name = "FormMarcas";
            NombreCampoID = "Marca_Id";
            TablaOVista = "TCLASIFICADOR_MARCAS";
            Text = "CLASIFICADORES -> MARCAS";
            Controls.SetChildIndex(dataGridView1, 0);
            ((System.ComponentModel.ISupportInitialize)dataGridView1).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }

        #endregion
    }
}
