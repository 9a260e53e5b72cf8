using DralaZo.Forms;
using DralaZo.Utilidades;

namespace BelbeLio
{
    /// <summary>
    /// Lista de los conceptos de gasto de Caja Chica; agrega y modifica con FormCajaChicaConceptosR.
    /// </summary>
    public class FormCajaChicaConceptos : FormPlantillaIndex
    {
        private readonly DataGridView dataGridView1 = new DataGridView { Name = "dataGridView1", Dock = DockStyle.Fill, ReadOnly = true, AllowUserToAddRows = false };

        public FormCajaChicaConceptos()
        {
            Text = "Conceptos de Caja Chica";
            ClientSize = new Size(800, 450);
            TablaOVista = "TCAJA_CHICA_CONCEPTOS";
            NombreCampoID = "Concepto_Id";
            FormularioRegistro = "BelbeLio.FormCajaChicaConceptosR";
            ClausulaOrderBY = "Nombre";
            Controls.Add(dataGridView1);
            dataGridView1.BringToFront();
            dataGridView1.ApplyStandardTheme();
            DataGridConsulta = dataGridView1;
        }
    }
}
