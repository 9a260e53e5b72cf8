using DralaZo.Forms;

namespace TallerRep
{
    /// <summary>
    /// Catálogo TCLASIFICADOR_TIPOS_EQUIPOS: listado que abre el menú lateral de la recepción de taller. Agregar y
    /// modificar abren FormTallerTipoEquiposR por su nombre.
    /// </summary>
    public class FormTallerTipoEquipos : FormPlantillaIndexCatalogo
    {
        public FormTallerTipoEquipos() : base("TCLASIFICADOR_TIPOS_EQUIPOS", "Tipo_Id", "Tipo de equipo", "TALLER -> TIPOS DE EQUIPOS", "TallerRep.FormTallerTipoEquiposR", esDatoEmpresaGlobal: true)
        {
        }
    }
}
