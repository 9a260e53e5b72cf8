/*
 * Holds one row of data as auto-properties with no computation; Unico defaults to 0 and all other
 * properties to null.
 */
using System;

namespace WelneRa
{
    public class Ttemporal_Prestamos_Detalle
    {
        public Int32 Unico { get; set; }
        public Int32? Prestamo_Id { get; set; }
        public String? Tipo { get; set; }
        public Int32? No { get; set; }
        public DateTime? Fecha { get; set; }
        public String? Concepto { get; set; }
        public Decimal? Capital { get; set; }
        public Decimal? Interes { get; set; }
        public Decimal? Demora { get; set; }
        public Decimal? Otros { get; set; }
        /// <summary>
        /// The _Pendiente amounts are stored apart from Capital, Interes, Demora and Otros; setting
        /// Capital to 500 does not set Capital_Pendiente, which stays null until assigned.
        /// </summary>
        public Decimal? Capital_Pendiente { get; set; }
        public Decimal? Interes_Pendiente { get; set; }
        public Decimal? Demora_Pendiente { get; set; }
        public Decimal? Otros_Pendiente { get; set; }
        public Int32? Nivel_Capital { get; set; }
        public Int32? Nivel_Interes { get; set; }
        /// <summary>
        /// Esnulo is nullable, so an unset value reads as null, not false.
        /// </summary>
        public Boolean? Esnulo { get; set; }
        public DateTime? Fecha_Devengado { get; set; }
        public DateTime? Fecha_Ultimo_Abono { get; set; }
        public DateTime? Fecha_Demora_Generada { get; set; }
        public String? Adicionado_Por { get; set; }
        public DateTime? Fecha_Adicionado { get; set; }
        public String? Modificado_Por { get; set; }
        public DateTime? Fecha_Modificado { get; set; }
        public DateTime? Fecha_Anterior { get; set; }
        public String? Estatus { get; set; }
        /// <summary>
        /// Dias_Atrazo and Dias_Atrazo_Sib are independent Int32? values; neither is computed from
        /// Fecha or any other date here.
        /// </summary>
        public Int32? Dias_Atrazo { get; set; }
        public Int32? Dias_Atrazo_Sib { get; set; }
        public String? Identificadortemp { get; set; }
    }
}
