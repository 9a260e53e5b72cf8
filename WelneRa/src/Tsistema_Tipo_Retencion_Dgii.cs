/*
 * Holds one row with an int Codigo and Descripcion. Codigo reads 0 and Esactivo reads false on a
 * new instance, while the author fields may be null.
 */
using System;

namespace WelneRa
{
    public class Tsistema_Tipo_Retencion_Dgii
    {
        public int Unico { get; set; }
        public int Codigo { get; set; }
        public string Descripcion { get; set; }
        public bool Esactivo { get; set; }
        public string? Adicionado_Por { get; set; }
        public DateTime Fecha_Adicionado { get; set; }
        public string? Modificado_Por { get; set; }
        public DateTime? Fecha_Modificado { get; set; }

    }
}
