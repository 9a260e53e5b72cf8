/*
 * Holds one payment-method catalogue row with a numeric Codigo, a Descripcion, an active flag and
 * audit stamps.
 */
using System;

namespace WelneRa
{
    public class Tsistema_Forma_Pago_Dgii
    {
        public int Unico { get; set; }
        public int Codigo { get; set; }
        public string Descripcion { get; set; }
        /// <summary>
        /// This is a non-nullable bool, so a new row starts inactive until it is set.
        /// </summary>
        public bool Esactivo { get; set; }
        public string Adicionado_Por { get; set; }
        public DateTime Fecha_Adicionado { get; set; }
        public string Modificado_Por { get; set; }
        public DateTime? Fecha_Modificado { get; set; }
    }
}
