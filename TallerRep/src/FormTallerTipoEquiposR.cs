using DralaZo.Forms;

namespace TallerRep
{
    /// <summary>
    /// Registro de una fila de TCLASIFICADOR_TIPOS_EQUIPOS por Tipo_Id: nombre y si está activa. El nombre es obligatorio.
    /// </summary>
    public class FormTallerTipoEquiposR : ERPFormRegistroCatalogo
    {
        public FormTallerTipoEquiposR() : base("TCLASIFICADOR_TIPOS_EQUIPOS", "Tipo_Id", "Tipo de equipo:", "TALLER -> TIPOS DE EQUIPOS")
        {
        }
    }
}
