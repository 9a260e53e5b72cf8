/*
 * Holds one row with Numero_Identificacion and Razon_Social as non-nullable strings, while
 * Nombre_Comercial, Fecha_Constitucion and Estado may be null. The active flag is spelled
 * EsActivo, so case-sensitive name matching must use that exact spelling.
 */
using System;

namespace WelneRa
{
    public class Tsistema_Padron_Juridico
    {
        public int Unico { get; set; }
        public string Numero_Identificacion { get; set; }
        public string Razon_Social { get; set; }
        public string? Nombre_Comercial { get; set; }
        public DateTime? Fecha_Constitucion { get; set; }
        public string? Estado { get; set; }
        public string? Adicionado_Por { get; set; }
        public DateTime Fecha_Adicionado { get; set; }
        public string? Modificado_Por { get; set; }
        public DateTime? Fecha_Modificado { get; set; }
        public bool EsActivo { get; set; }
    }
}
