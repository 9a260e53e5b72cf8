using DralaZo.Forms;

namespace TallerRep
{
    /// <summary>
    /// Catálogo TTALLER_ESTATUS: listado que abre el menú lateral de la recepción de taller. Agregar y
    /// modificar abren FormTallerEstatusR por su nombre.
    /// </summary>
    public class FormTallerEstatus : FormPlantillaIndexCatalogo
    {
        public FormTallerEstatus() : base("TTALLER_ESTATUS", "Estatus_Id", "Estatus", "TALLER -> ESTATUS DE LAS ÓRDENES", "TallerRep.FormTallerEstatusR", esDatoEmpresaGlobal: false)
        {
        }
    }
}
