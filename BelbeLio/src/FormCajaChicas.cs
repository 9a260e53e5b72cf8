/*
 * Sets up a FormPlantillaIndex listing of cajas chicas from the VCAJA_CHICA view, keyed by
 * Caja_Chica_Id, with BelbeLio.FormCajaChicasR named as the record form. The constructor sets
 * these values after the designer setup, and GetData sets them again before each base load.
 */
using System;
using System.Data;
using DralaZo.Forms;
using DralaZo.Temas;
using DralaZo.Utilidades;
using ERPUtils = DralaZo.Utilidades.ERPUtils;

namespace BelbeLio
{
    public partial class FormCajaChicas : FormPlantillaIndex
    {
        public FormCajaChicas()
        {
            // This must run first, because it creates dataGridView1 and assigns it to
            // DataGridConsulta.
            InitializeComponent();

            TablaOVista = "VCAJA_CHICA";
            NombreCampoID = "Caja_Chica_Id";
            FormularioRegistro = "BelbeLio.FormCajaChicasR";

            // Inicializar DataGridConsulta si no se inicializó en InitializeComponent
            if (DataGridConsulta == null && dataGridView1 != null)
            {
                DataGridConsulta = dataGridView1;
            }
        }

        protected override void ApplyThemeStyles()
        {
            base.ApplyThemeStyles();

            if (DataGridConsulta != null)
            {
                DataGridConsulta.ApplyStandardTheme();
                // This is set after ApplyStandardTheme so that this background wins over the
                // theme's.
                DataGridConsulta.BackgroundColor = ThemeManager.Surface;
            }
        }

        public override void GetData(int pagina = 1)
        {
            try
            {
                // Asegurar que siempre consulte VCAJA_CHICA
                TablaOVista = "VCAJA_CHICA";
                // Setting both values again here means a change made to them between loads cannot
                // redirect the query.
                NombreCampoID = "Caja_Chica_Id";

                base.GetData(pagina);
            }
            catch (Exception ex)
            {
                // Errors from the base load are shown to the user here instead of reaching the
                // caller.
                objUtil.MostrarMensajeError($"Error al cargar Cajas Chicas: {ex.Message}","¡Error Inesperado!","¡Error!","GetData",44);
            }
        }
    }
}
