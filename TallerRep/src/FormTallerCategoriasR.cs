using DralaZo.Forms;

namespace TallerRep
{
    /// <summary>
    /// Registro de una fila de TTALLER_CATEGORIAS por Categoria_Id: nombre y si está activa. El nombre es obligatorio.
    /// </summary>
    public class FormTallerCategoriasR : ERPFormRegistroCatalogo
    {
        public FormTallerCategoriasR() : base("TTALLER_CATEGORIAS", "Categoria_Id", "Categoría:", "TALLER -> CATEGORÍAS DE EQUIPOS")
        {
        }
    }
}
