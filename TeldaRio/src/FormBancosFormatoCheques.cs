/*
 * Shows the company's bank accounts, ordered by name, in a read-only grid. It is built in code
 * rather than through a designer method. Additions and voids are turned off, so the only action is
 * modifying, which opens the cheque-format form for the chosen Cuenta_Id.
 */
using DralaZo.Forms;
using DralaZo.Utilidades;

namespace TeldaRio
{
    /// <summary>
    /// Lista de las cuentas bancarias de la empresa; Modificar abre FormBancosFormatoChequesR con el formato de la cuenta elegida.
    /// </summary>
    public class FormBancosFormatoCheques : FormPlantillaIndex
    {
        /// <summary>
        /// The grid is created in the field initializer, so it exists before the constructor adds
        /// its columns and hands it to the base form.
        /// </summary>
        private readonly DataGridView dataGridView1 = new DataGridView { Name = "dataGridView1", Dock = DockStyle.Fill, ReadOnly = true, AllowUserToAddRows = false };

        public FormBancosFormatoCheques()
        {
            Text = "Formato de Cheques";
            ClientSize = new Size(800, 450);
            TablaOVista = "TBANCOS_CUENTAS_BANCARIAS";
            NombreCampoID = "Cuenta_Id";
            FormularioRegistro = "TeldaRio.FormBancosFormatoChequesR";
            ClausulaOrderBY = "Nombre";
            // Turning off add and void leaves this list for editing existing accounts' cheque
            // formats only.
            EsAgregar = false;
            EsAnular = false;
            // The columns bind by DataPropertyName and have no Name.
            dataGridView1.Columns.AddRange(
                new DataGridViewTextBoxColumn { DataPropertyName = "Cuenta_Id", HeaderText = "Id", Width = 60 },
                new DataGridViewTextBoxColumn { DataPropertyName = "Numero", HeaderText = "Número de Cuenta", Width = 160 },
                new DataGridViewTextBoxColumn { DataPropertyName = "Nombre", HeaderText = "Cuenta", AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill },
                new DataGridViewCheckBoxColumn { DataPropertyName = "EsActivo", HeaderText = "Activa", Width = 70 });
            Controls.Add(dataGridView1);
            // Bringing the grid to the front makes it dock last, so its Fill takes only the space
            // the other docked controls leave.
            dataGridView1.BringToFront();
            dataGridView1.ApplyStandardTheme();
            // The grid is assigned as the query grid only after its columns exist.
            DataGridConsulta = dataGridView1;
        }
    }
}
