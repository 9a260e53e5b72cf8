/*
 * Holds one row that pairs a Variable name with a string Valor, plus a Modulo string and an
 * Essistema flag. Because Valor is a string, numeric or boolean settings must be parsed by the
 * caller. Fecha_Deleted may be null.
 */
using System;

namespace WelneRa
{
    public class Tsistema_Variables
    {
        public int Unico { get; set; }
        public string Variable { get; set; }
        public string Valor { get; set; }
        public string Modulo { get; set; }
        public bool Essistema { get; set; }
        public string Adicionado_Por { get; set; }
        public DateTime Fecha_Adicionado { get; set; }
        public string Modificado_Por { get; set; }
        public DateTime? Fecha_Modificado { get; set; }
        public DateTime? Fecha_Deleted { get; set; }
        public string Comentario { get; set; }
    }
}
