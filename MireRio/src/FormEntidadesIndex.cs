/*
 * Lists the entities of TCLASIFICADOR_ENTIDADES in a read-only, full-row-select grid keyed by
 * Entidad_Id. The base index form queries the table and fills the columns by name.
 */
using DralaZo.Forms;

namespace MireRio
{
    /// <summary>
    /// Listado de clientes y suplidores de la empresa (TCLASIFICADOR_ENTIDADES). La recepción de
    /// taller lo abre por su nombre en modo búsqueda y lee la fila elegida en filaSelecionada.
    /// </summary>
    public class FormEntidadesIndex : FormPlantillaIndex
    {
        private DataGridView dataGridView1;

        public FormEntidadesIndex()
        {
            InitializeComponent();
        }

        #region Código generado por el Diseñador de Windows Forms

        private void InitializeComponent()
        {
            dataGridView1 = new DataGridView { Name = "dataGridView1", AllowUserToAddRows = false, AllowUserToDeleteRows = false, AutoGenerateColumns = false, Dock = DockStyle.Fill, ReadOnly = true, RowHeadersWidth = 28, SelectionMode = DataGridViewSelectionMode.FullRowSelect };
            dataGridView1.Columns.AddRange(new DataGridViewColumn[]
            {
                new DataGridViewTextBoxColumn { DataPropertyName = "Entidad_Id", HeaderText = "Código", Name = "Entidad_Id", Width = 80 },
                new DataGridViewTextBoxColumn { DataPropertyName = "Cedularnc", HeaderText = "Cédula / RNC", Name = "Cedularnc", Width = 130 },
                new DataGridViewTextBoxColumn { DataPropertyName = "NombreCompleto", HeaderText = "Nombre", Name = "NombreCompleto", AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill },
                new DataGridViewTextBoxColumn { DataPropertyName = "Telefono1", HeaderText = "Teléfono", Name = "Telefono1", Width = 120 },
                new DataGridViewCheckBoxColumn { DataPropertyName = "EsActivo", HeaderText = "Activo", Name = "EsActivo", Width = 70 }
            });
            ((System.ComponentModel.ISupportInitialize)dataGridView1).BeginInit();
            SuspendLayout();
            AutoScaleDimensions = new SizeF(7F, 17F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(900, 500);
            Controls.Add(dataGridView1);
            DataGridConsulta = dataGridView1;
            Name = "FormEntidadesIndex";
            NombreCampoID = "Entidad_Id";
            TablaOVista = "TCLASIFICADOR_ENTIDADES";
            Text = "CLIENTES Y SUPLIDORES";
            Controls.SetChildIndex(dataGridView1, 0);
            ((System.ComponentModel.ISupportInitialize)dataGridView1).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }

        #endregion
    }
}
