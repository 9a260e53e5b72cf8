/*
 * Holds one row of data in plain properties with no logic; only Unico is non-nullable.
 */
using System;

namespace WelneRa
{
    public class Ttemporal_Prestamos_Descuentos
    {
        public Int32 Unico { get; set; }
        public String? Identificadortemp { get; set; }
        /// <summary>
        /// Prestamo_Id is Int64? here but Int32? in Ttemporal_Prestamos, so copying it there needs
        /// an explicit cast, which in an unchecked context silently truncates values outside the
        /// Int32 range.
        /// </summary>
        public Int64? Prestamo_Id { get; set; }
        public DateTime? Fecha { get; set; }
        public String? Concepto { get; set; }
        public Decimal? Total_Interes { get; set; }
        public Decimal? Total_Demora { get; set; }
        public Decimal? Total_Otros { get; set; }
        /// <summary>
        /// Total is not summed from Total_Interes, Total_Demora and Total_Otros here.
        /// </summary>
        public Decimal? Total { get; set; }
        public Boolean? Esnulo { get; set; }
        public String? Adicionado_Por { get; set; }
        public DateTime? Fecha_Adicionado { get; set; }
        public String? Modificado_Por { get; set; }
        public DateTime? Fecha_Modificado { get; set; }
    }
}
