/*
 * Lists the company's rental contract templates from TALQUILERES_CONTRATOS_TEMPLATES in the
 * inherited index grid, highest Template_Id first. On Load it reassigns the query settings the
 * designer already sets and adds a filter for the current company.
 */
using DralaZo.Forms;
using DralaZo.Utilidades;

namespace GalraVio
{
    /// <summary>
    /// Consulta y administración de plantillas de alquileres
    /// </summary>
    public partial class FormAlquileresContratoTemplates : FormPlantillaIndex
    {
        public FormAlquileresContratoTemplates()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Al cargar el formulario
        /// </summary>
        private void FormAlquileresContratoTemplates_Load(object? sender, System.EventArgs e)
        {
            try
            {
                DataGridConsulta = dgvData;
                TablaOVista = "TALQUILERES_CONTRATOS_TEMPLATES";
                NombreCampoID = "Template_Id";
                ClausulaOrderBY = "Template_Id Desc";
                FormularioRegistro = "GalraVio.FormAlquileresContratoTemplatesR";
                // The filter is built by inserting EmpresaId into the text, e.g. EmpresaId 3 gives
                // "Empresa_Id = 3"; only this line sets it, not the designer.
                FiltroEstatico = $"Empresa_Id = {EmpresaId}";
            }
            catch (System.Exception ex)
            {
                objUtil.MostrarMensajeError("Error al cargar plantillas: " + ex.Message, "¡Error Inesperado!", "¡Error!", "FormAlquileresContratoTemplates_Load", 28);
            }
        }

        /// <summary>
        /// Applies the standard grid theme with 36-pixel headers and 32-pixel rows; the null check
        /// covers calls made before dgvData exists.
        /// </summary>
        protected override void ApplyThemeStyles()
        {
            base.ApplyThemeStyles();
            if (dgvData != null)
            {
                dgvData.ApplyStandardTheme();
                dgvData.ColumnHeadersHeight = 36;
                dgvData.RowTemplate.Height = 32;
            }
        }
    }
}
