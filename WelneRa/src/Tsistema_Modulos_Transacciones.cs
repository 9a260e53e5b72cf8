/*
 * Holds one transaction row with no behaviour. Codigo and Origen are nullable strings, while
 * Modulo and Nombre are declared non-nullable but still start null until set.
 */
using System;

namespace WelneRa
{
    public class Tsistema_Modulos_Transacciones
    {

        public int Unico { get; set; }
        public string Modulo { get; set; }
        public string? Codigo { get; set; }
        public string Nombre { get; set; }
        public bool Esactivo { get; set; }
        public string? Origen { get; set; }
        public string? Adicionado_Por { get; set; }
        public DateTime Fecha_Adicionado { get; set; }
        public string? Modificado_Por { get; set; }
        public DateTime? Fecha_Modificado { get; set; }

    }
}
