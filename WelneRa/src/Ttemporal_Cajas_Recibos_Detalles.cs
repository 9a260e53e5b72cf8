/*
 * Holds one flat line record with no logic. The *_P decimals are non-nullable and start at 0,
 * while Capital, Interes, Demora and Otros are nullable, so only those four can show that no
 * amount was set.
 */
using System;

namespace WelneRa
{
    public class Ttemporal_Cajas_Recibos_Detalles
    {
        public int Unico { get; set; }
        /// <summary>
        /// Identificadortemp, Adicionado_Por, Modificado_Por and Concepto have no initializer and
        /// start as null.
        /// </summary>
        public string Identificadortemp { get; set; }
        public int Prestamo_Id { get; set; }
        public int No { get; set; }
        public decimal Capital_P { get; set; }
        public decimal Interes_P { get; set; }
        public decimal Demora_P { get; set; }
        public decimal Otros_P { get; set; }
        public decimal? Capital { get; set; }
        public decimal? Interes { get; set; }
        public decimal? Demora { get; set; }
        public decimal? Otros { get; set; }
        public string Adicionado_Por { get; set; }
        public DateTime? Fecha_Adicionado { get; set; }
        public string Modificado_Por { get; set; }
        public DateTime? Fecha_Modificado { get; set; }
        public int? Nivel_Capital { get; set; }
        public int? Nivel_Interes { get; set; }
        public DateTime? Fecha { get; set; }
        public string Concepto { get; set; }
    }
}
