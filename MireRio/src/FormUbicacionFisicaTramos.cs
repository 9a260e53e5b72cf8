/*
 * Lists warehouse sections from VUBICACIONES_TRAMOS in a read-only grid keyed by Tramo_Id. The
 * grid does not use full-row selection.
 */
using DralaZo.Forms;

namespace MireRio
{
    /// <summary>
    /// Listado de los tramos de los almacenes (VUBICACIONES_TRAMOS). Agregar y modificar abren
    /// FormUbicacionFisicaTramosR por su nombre.
    /// </summary>
    public class FormUbicacionFisicaTramos : FormPlantillaIndex
    {
        private DataGridView dataGridView1;

        public FormUbicacionFisicaTramos()
        {
            InitializeComponent();
        }

        #region Código generado por el Diseñador de Windows Forms

        private void InitializeComponent()
        {
            dataGridView1 = new DataGridView { Name = "dataGridView1", AllowUserToAddRows = false, AllowUserToDeleteRows = false, AutoGenerateColumns = false, Dock = DockStyle.Fill, ReadOnly = true, RowHeadersWidth = 28 };
            dataGridView1.Columns.AddRange(new DataGridViewColumn[]
            {
                new DataGridViewTextBoxColumn { DataPropertyName = "Tramo_Id", HeaderText = "Tramo Id", Name = "Tramo_Id", Width = 90 },
                new DataGridViewTextBoxColumn { DataPropertyName = "Nombre", HeaderText = "Tramo", Name = "Nombre", AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill },
                new DataGridViewTextBoxColumn { DataPropertyName = "Almacen", HeaderText = "Almacén", Name = "Almacen", Width = 220 },
                new DataGridViewCheckBoxColumn { DataPropertyName = "EsActivo", HeaderText = "Activo", Name = "EsActivo", Width = 70 }
            });
            ((System.ComponentModel.ISupportInitialize)dataGridView1).BeginInit();
            SuspendLayout();
            AutoScaleDimensions = new SizeF(7F, 17F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(700, 478);
            Controls.Add(dataGridView1);
            DataGridConsulta = dataGridView1;
            FormularioRegistro = "MireRio.FormUbicacionFisicaTramosR";
            Name = "FormUbicacionFisicaTramos";
            NombreCampoID = "Tramo_Id";
            TablaOVista = "VUBICACIONES_TRAMOS";
            Text = "Ubicación Física Productos -> Tramos";
            Controls.SetChildIndex(dataGridView1, 0);
            ((System.ComponentModel.ISupportInitialize)dataGridView1).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }

        #endregion
    }
}
