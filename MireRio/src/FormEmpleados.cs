/*
 * Lists employees in a read-only grid whose columns bind by name to TRRHH_EMPLEADOS. The inherited
 * index form runs the query and keys rows by Empleado_Id. Full-row selection lets a whole row be
 * picked at once.
 */
using DralaZo.Forms;

namespace MireRio
{
    /// <summary>
    /// Listado de los empleados de la empresa (TRRHH_EMPLEADOS). Las pantallas que asignan un
    /// supervisor, responsable o auditor lo abren en modo búsqueda (esBusqueda, con su
    /// FiltroEstatico) y leen la fila elegida en filaSelecionada.
    /// </summary>
    public class FormEmpleados : FormPlantillaIndex
    {
        private DataGridView dataGridView1;

        public FormEmpleados()
        {
            InitializeComponent();
        }

        #region Código generado por el Diseñador de Windows Forms

        private void InitializeComponent()
        {
            dataGridView1 = new DataGridView { Name = "dataGridView1", AllowUserToAddRows = false, AllowUserToDeleteRows = false, AutoGenerateColumns = false, Dock = DockStyle.Fill, ReadOnly = true, RowHeadersWidth = 28, SelectionMode = DataGridViewSelectionMode.FullRowSelect };
            dataGridView1.Columns.AddRange(new DataGridViewColumn[]
            {
                new DataGridViewTextBoxColumn { DataPropertyName = "Empleado_Id", HeaderText = "Código", Name = "Empleado_Id", Width = 80 },
                new DataGridViewTextBoxColumn { DataPropertyName = "Cedularnc", HeaderText = "Cédula", Name = "Cedularnc", Width = 120 },
                new DataGridViewTextBoxColumn { DataPropertyName = "Nombres", HeaderText = "Nombres", Name = "Nombres", Width = 200 },
                new DataGridViewTextBoxColumn { DataPropertyName = "Apellidos", HeaderText = "Apellidos", Name = "Apellidos", Width = 200 },
                new DataGridViewTextBoxColumn { DataPropertyName = "Cargo", HeaderText = "Cargo", Name = "Cargo", AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill },
                new DataGridViewCheckBoxColumn { DataPropertyName = "EsActivo", HeaderText = "Activo", Name = "EsActivo", Width = 70 }
            });
            ((System.ComponentModel.ISupportInitialize)dataGridView1).BeginInit();
            SuspendLayout();
            AutoScaleDimensions = new SizeF(7F, 17F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(900, 500);
            Controls.Add(dataGridView1);
            DataGridConsulta = dataGridView1;
            Name = "FormEmpleados";
            NombreCampoID = "Empleado_Id";
            TablaOVista = "TRRHH_EMPLEADOS";
            Text = "EMPLEADOS";
            Controls.SetChildIndex(dataGridView1, 0);
            ((System.ComponentModel.ISupportInitialize)dataGridView1).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }

        #endregion
    }
}
