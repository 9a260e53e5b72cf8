/*
 * Holds one Tipo_Ncf row with two independent flags, Escompra and Esventa, so a type can be marked
 * for both, either or neither. Both flags start false.
 */
using System;

namespace WelneRa
{
    public class Tsistema_Tipos_Ncf
    {
        public int Unico { get; set; }
        public int Tipo_Ncf { get; set; }
        public string Descripcion { get; set; }
        public bool Escompra { get; set; }
        public bool Esventa { get; set; }
        public string Adicionado_Por { get; set; }
        public DateTime Fecha_Adicionado { get; set; }
        public string Modificado_Por { get; set; }
        public DateTime? Fecha_Modificado { get; set; }
    }
}
