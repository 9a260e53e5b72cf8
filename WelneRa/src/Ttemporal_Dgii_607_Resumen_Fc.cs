/*
 * Holds one row of data as plain properties with no behavior.
 */
using System;

namespace WelneRa
{
    public class Ttemporal_Dgii_607_Resumen_Fc
    {
        public Int32 Unico { get; set; }
        public String? Titulo { get; set; }
        /// <summary>
        /// Unico, Noorden and Valor are non-nullable, so an unset instance reports 0 for them
        /// rather than null, unlike the remaining properties.
        /// </summary>
        public Int32 Noorden { get; set; }
        public String? Descripcion { get; set; }
        public Decimal Valor { get; set; }
        public String? Adicionado_Por { get; set; }
        public DateTime? Fecha_Adicionado { get; set; }
        public String? Modificado_Por { get; set; }
        public DateTime? Fecha_Modificado { get; set; }
        public String? Identificadortemp { get; set; }
        public DateTime? Fecha_Desde { get; set; }
        public DateTime? Fecha_Hasta { get; set; }
        public Int32? Periodo { get; set; }
    }
}
