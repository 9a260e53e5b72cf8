using DralaZo.Forms;

namespace MireRio
{
    /// <summary>
    /// Registro de una fila de TCLASIFICADOR_MARCAS por Marca_Id: nombre y si está activa. El nombre es obligatorio.
    /// </summary>
    public class FormMarcasR : ERPFormRegistroCatalogo
    {
        public FormMarcasR() : base("TCLASIFICADOR_MARCAS", "Marca_Id", "Marca:", "CLASIFICADORES -> MARCAS")
        {
        }
    }
}
