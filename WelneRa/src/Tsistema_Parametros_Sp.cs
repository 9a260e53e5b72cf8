/*
 * Holds one row that carries Identificadortemp, Parametro, Valor and Token as nullable strings.
 * Only Fecha_Adicionado is non-nullable, and it reads DateTime.MinValue if never set.
 */
using System;

namespace WelneRa
{
    public class Tsistema_Parametros_Sp
    {

        public int Unico { get; set; }
        public string? Identificadortemp { get; set; }
        public string? Parametro { get; set; }
        public string? Valor { get; set; }
        public DateTime Fecha_Adicionado { get; set; }
        public string? Adicionado_Por { get; set; }
        public string? Token { get; set; }

    }
}
