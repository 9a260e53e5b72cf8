using DralaZo.Forms;

namespace MireRio
{
    /// <summary>
    /// Catálogo TCLASIFICADOR_MARCAS: listado de marcas que abre, entre otros, el menú lateral de la recepción de taller. Agregar y
    /// modificar abren FormMarcasR por su nombre.
    /// </summary>
    public class FormMarcas : FormPlantillaIndexCatalogo
    {
        public FormMarcas() : base("TCLASIFICADOR_MARCAS", "Marca_Id", "Marca", "CLASIFICADORES -> MARCAS", "MireRio.FormMarcasR", esDatoEmpresaGlobal: true)
        {
        }
    }
}
