/*
 * Holds one row of data as auto-properties; Unico defaults to 0 and the others to null.
 */
using System;

namespace WelneRa
{
    public class Ttemporal_Prestamos_Balance_Total
    {
        public Int32 Unico { get; set; }
        public String? Identificadortemp { get; set; }
        public String? Tipo_Garantia { get; set; }
        /// <summary>
        /// Nivel_Id and Nivel are separate; setting one does not fill in the other.
        /// </summary>
        public Int32? Nivel_Id { get; set; }
        public Decimal? Monto { get; set; }
        public String? Nivel { get; set; }
        public String? Adicionado_Por { get; set; }
        public DateTime? Fecha_Adicionado { get; set; }
        public String? Modificado_Por { get; set; }
        public DateTime? Fecha_Modificado { get; set; }
    }
}
