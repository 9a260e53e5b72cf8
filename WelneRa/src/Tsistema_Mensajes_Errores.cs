/*
 * Holds one error message keyed by Identificadortemp, with the error type, Nombre_Sp, Linea_No and
 * timestamps.
 */
using System;

namespace WelneRa
{
    public class Tsistema_Mensajes_Errores
    {
        public int Unico { get; set; }
        public string Identificadortemp { get; set; }
        public int? Tipo_Error { get; set; }
        public string Nombre_Sp { get; set; }
        public int? Linea_No { get; set; }
        public string Mensaje { get; set; }
        public DateTime? Fecha_Adicionado { get; set; }
        public DateTime? Fecha_Modificado { get; set; }
    }
}
