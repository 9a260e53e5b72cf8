/*
 * Stores one row of data in auto-properties with no logic; Unico defaults to 0 and every other
 * property to null.
 */
using System;

namespace WelneRa
{
    public class Ttemporal_Dgii_608
    {
        public Int32 Unico { get; set; }
        public String? Identificadortemp { get; set; }
        public Int32? Empresa_Id { get; set; }
        public String? Empresarnc { get; set; }
        /// <summary>
        /// Nothing orders Fecha_Desde and Fecha_Hasta: an instance may hold a Fecha_Desde later
        /// than Fecha_Hasta, or either may be null.
        /// </summary>
        public DateTime? Fecha_Desde { get; set; }
        public DateTime? Fecha_Hasta { get; set; }
        public Int32? Periodo { get; set; }
        public String? Ncf { get; set; }
        public DateTime? Fecha_Comprobante { get; set; }
        public String? Tipo_Anulacion { get; set; }
        public String? Tipo { get; set; }
        public String? Referenciaid { get; set; }
        public String? Estatus { get; set; }
        public String? Adicionado_Por { get; set; }
        public DateTime? Fecha_Adicionado { get; set; }
        public String? Modificado_Por { get; set; }
        public DateTime? Fecha_Modificado { get; set; }
    }
}
