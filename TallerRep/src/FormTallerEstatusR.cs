using DralaZo.Forms;

namespace TallerRep
{
    /// <summary>
    /// Registro de una fila de TTALLER_ESTATUS por Estatus_Id: nombre y si está activa. El nombre es obligatorio.
    /// </summary>
    public class FormTallerEstatusR : ERPFormRegistroCatalogo
    {
        public FormTallerEstatusR() : base("TTALLER_ESTATUS", "Estatus_Id", "Estatus:", "TALLER -> ESTATUS DE LAS ÓRDENES")
        {
        }
    }
}
