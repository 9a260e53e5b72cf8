using DralaZo.Forms;

namespace TallerRep
{
    /// <summary>
    /// Catálogo TTALLER_CATEGORIAS: listado que abre el menú lateral de la recepción de taller. Agregar y
    /// modificar abren FormTallerCategoriasR por su nombre.
    /// </summary>
    public class FormTallerCategorias : FormPlantillaIndexCatalogo
    {
        public FormTallerCategorias() : base("TTALLER_CATEGORIAS", "Categoria_Id", "Categoría", "TALLER -> CATEGORÍAS DE EQUIPOS", "TallerRep.FormTallerCategoriasR", esDatoEmpresaGlobal: true)
        {
        }
    }
}
