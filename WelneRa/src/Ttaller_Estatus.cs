/*
 * Holds one status row with an int Estatus_Id and Nombre under an Empresa_Id. EsActivo is
 * nullable, so null must be handled apart from false.
 */
using System;

namespace WelneRa
{
    public class Ttaller_Estatus
    {
        public int Unico { get; set; }
        public int Estatus_Id { get; set; }
        public string Nombre { get; set; }

        public bool? EsActivo { get; set; }
        public string Adicionado_Por { get; set; }
        public DateTime Fecha_Adicionado { get; set; }
        public string Modificado_Por { get; set; }
        public DateTime? Fecha_Modificado { get; set; }
        public int Empresa_Id { get; set; }

    }
}
