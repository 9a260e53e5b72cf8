/*
 * Holds one row of data as auto-properties with no logic; Unico defaults to 0 and the rest to
 * null.
 */
using System;

namespace WelneRa
{
    public class Ttemporal_Prestamos_Descuentos_Detalles
    {
        public Int32 Unico { get; set; }
        public String? Identificadortemp { get; set; }
        public Int64? Prestamo_Id { get; set; }
        public Int32? No { get; set; }
        public String? Descripcion { get; set; }
        public Int32? Nivel_Interes { get; set; }
        /// <summary>
        /// The _Pendiente and D_ amounts are independent; nothing caps D_Interes at
        /// Interes_Pendiente or subtracts one from the other.
        /// </summary>
        public Decimal? Interes_Pendiente { get; set; }
        public Decimal? Demora_Pendiente { get; set; }
        public Decimal? Otros_Pendiente { get; set; }
        public Decimal? D_Interes { get; set; }
        public Decimal? D_Demora { get; set; }
        public Decimal? D_Otros { get; set; }
        public String? Adicionado_Por { get; set; }
        public DateTime? Fecha_Adicionado { get; set; }
        public String? Modificado_Por { get; set; }
        public DateTime? Fecha_Modificado { get; set; }
        public Boolean? Esnulo { get; set; }
        /// <summary>
        /// Fecha_Deteled has this exact spelling, so mapping by name must match it.
        /// </summary>
        public DateTime? Fecha_Deteled { get; set; }
        public DateTime? Fecha { get; set; }
    }
}
