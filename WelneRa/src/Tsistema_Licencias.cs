/*
 * Holds one licence record: Serial_Numero, Codigo_Activacion, a raw byte key and audit stamps.
 */
using System;

namespace WelneRa
{
    public class Tsistema_Licencias
    {
        public int Unico { get; set; }
        public string Serial_Numero { get; set; }
        public string Codigo_Activacion { get; set; }
        /// <summary>
        /// Kept as a byte array rather than text, and null until it is assigned.
        /// </summary>
        public byte[] Serial_Numero_Llave { get; set; }
        public string Adicionado_Por { get; set; }
        public DateTime Fecha_Adicionado { get; set; }
        public string Modificado_Por { get; set; }
        public DateTime? Fecha_Modificado { get; set; }
    }
}
