/*
 * Petty cash box listing form that only sets base-class properties: the view it reads, its key
 * field, sort order, the record form's class name and disabled add and annul flags. It then builds
 * a read-only grid whose columns bind by property name to fields of that view, and hands the grid
 * to the base class.
 */
using DralaZo.Forms;
using DralaZo.Utilidades;

namespace BelbeLio
{
    /// <summary>
    /// Lista de las cajas chicas de la empresa; Modificar abre FormCajaChicaReposicionR para la caja elegida.
    /// </summary>
    public class FormCajaChicaReposicion : FormPlantillaIndex
    {
        private readonly DataGridView dataGridView1 = new DataGridView { Name = "dataGridView1", Dock = DockStyle.Fill, ReadOnly = true, AllowUserToAddRows = false };

        public FormCajaChicaReposicion()
        {
            Text = "Reposición de Caja Chica";
            ClientSize = new Size(800, 450);
            TablaOVista = "VCAJA_CHICA";
            NombreCampoID = "Caja_Chica_Id";
            // Namespace-qualified class name kept as text, so renaming or moving that form class
            // means updating this string.
            FormularioRegistro = "BelbeLio.FormCajaChicaReposicionR";
            ClausulaOrderBY = "Nombre";
            EsAgregar = false;
            EsAnular = false;
            // Each DataPropertyName must match a column of VCAJA_CHICA.
            dataGridView1.Columns.AddRange(
                new DataGridViewTextBoxColumn { DataPropertyName = "Caja_Chica_Id", HeaderText = "No.", Width = 60 },
                new DataGridViewTextBoxColumn { DataPropertyName = "Nombre", HeaderText = "Caja Chica", AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill },
                new DataGridViewTextBoxColumn { DataPropertyName = "ResponsableNombre", HeaderText = "Responsable", Width = 180 },
                new DataGridViewTextBoxColumn { DataPropertyName = "Monto_Autorizado", HeaderText = "Monto Autorizado", Width = 120, DefaultCellStyle = { Format = "N2" } },
                new DataGridViewTextBoxColumn { DataPropertyName = "Balance", HeaderText = "Balance", Width = 120, DefaultCellStyle = { Format = "N2" } },
                new DataGridViewTextBoxColumn { DataPropertyName = "Estatus", HeaderText = "Estatus", Width = 90 });
            Controls.Add(dataGridView1);
            dataGridView1.BringToFront();
            // Bringing the Fill-docked grid to the front makes WinForms lay it out last, so it
            // takes only the space other docked controls leave.
            dataGridView1.ApplyStandardTheme();
            DataGridConsulta = dataGridView1;
        }
    }
}
