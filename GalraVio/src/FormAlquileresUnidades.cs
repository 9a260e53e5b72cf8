/*
 * Lists the unit catalog for the current company in a grid built on the FormPlantillaIndex
 * template. On load it sets the registration form name, ID field and grid, then calls GetData.
 * GetData passes the trimmed search text to ObtenerUnidadesCatalogo, binds the returned table's
 * default view to the grid, and refreshes the row count and totals. The async variant just runs
 * the same synchronous load.
 */
using System;
using System.Threading.Tasks;
using System.Windows.Forms;
using DralaZo.Forms;
using DralaZo.Utilidades;
using IxteTro.Alquileres;

namespace GalraVio
{
    public partial class FormAlquileresUnidades : FormPlantillaIndex
    {
        private readonly AlquileresBLL _alquileresBLL;

        public FormAlquileresUnidades()
        {
            InitializeComponent();
            _alquileresBLL = new AlquileresBLL(null);
        }

        private void FormAlquileresUnidades_Load(object sender, EventArgs e)
        {
            try {
                // Repeats values set in InitializeComponent so the base template has them before
                // the first GetData.
                FormularioRegistro = "GalraVio.FormAlquileresUnidadesR";
                NombreCampoID = "Unidad_Id";
                DataGridConsulta = dgvData;
                GetData();
            }
            catch (Exception ex) {
                objUtil.MostrarMensajeError("Error al cargar unidades: " + ex.Message, "¡Error Inesperado!", "¡Error!", "FormAlquileresUnidades_Load");
            }
        }

        public override void GetData(int opcion = 0)
        {
            try {
                CursorsWaitCursor();
                
                var empresaId = EmpresaId;
                // A missing textbox or text becomes an empty filter.
                string filtro = txtABuscar?.Text?.Trim() ?? "";
                
                MyData = _alquileresBLL.ObtenerUnidadesCatalogo(empresaId, filtro);

                if (DataGridConsulta != null) {
                    DataGridConsulta.HabilitarDobleBufer();
                    // With declared columns present, this stops the grid from adding a column per
                    // table field and keeps binding by DataPropertyName.
                    if (DataGridConsulta.ColumnCount > 0)
                        DataGridConsulta.AutoGenerateColumns = false;
                    // If MyData is null, the grid is unbound.
                    DataGridConsulta.DataSource = MyData?.DefaultView;
                    DataGridConsulta.AllowUserToAddRows = false;
                }
                MostrarCantidadFilas();
                TotalizarData();
            }
            catch (Exception ex) {
                objUtil.MostrarMensajeError("Error al consultar unidades: " + ex.Message, "¡Error Inesperado!", "¡Error!", "GetData");
            }
            finally {
                // Runs even when the query throws, so the wait cursor never sticks.
                CursorsDefault();
            }
        }

        public override async Task GetDataAsync(int opcion = 0)
        {
            GetData(opcion);
            // GetData has already finished by this point, so the caller waits for the whole query.
            await Task.CompletedTask;
        }

        protected override void ApplyThemeStyles()
        {
            base.ApplyThemeStyles();
            if (dgvData != null) {
                dgvData.ApplyStandardTheme();
                // Set after ApplyStandardTheme so these heights win over any it applies.
                dgvData.ColumnHeadersHeight = 36;
                dgvData.RowTemplate.Height = 32;
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null) components.Dispose();
            base.Dispose(disposing);
        }
    }
}
