/*
 * Holds one rate row for a company and Tipo_Garantia_Id. It has an amount band from Monto_Desde to
 * Monto_Hasta, annual and minimum annual rates, a monthly delay rate, a frequency, a term, and
 * optional legalization settings.
 */
using System;
using System.ComponentModel.DataAnnotations;

// Table: Tprestamos_Tasa_Interes
namespace WelneRa
{
    public class Tprestamos_Tasa_Interes
    {
        // Campos de la tabla en base de dato en el servidor, las anotaciones ayudan a la tabla ORM.
        public int Unico { get; set; }
        public int Empresa_Id { get; set; }
        public string Tipo_Garantia_Id { get; set; }
        /// <summary>
        /// Nothing here checks that Monto_Desde is at most Monto_Hasta, or says whether the band
        /// edges are inclusive.
        /// </summary>
        public decimal Monto_Desde { get; set; }
        public decimal Monto_Hasta { get; set; }
        public decimal Tasa_Interes_Anual { get; set; }
        public decimal Tasa_Interes_Anual_Minima { get; set; }
        public decimal Tasa_Demora_Mensual { get; set; }
        public string Frecuencia_Pago { get; set; }
        public int Plazo { get; set; }
        public bool Esactivo { get; set; }
        public string Adicionado_Por { get; set; }
        public DateTime Fecha_Adicionado { get; set; }
        public string Modificado_Por { get; set; }
        public DateTime? Fecha_Modificado { get; set; }
        public DateTime? Fechadeleted { get; set; }
        public decimal? Porc_Legalizacion { get; set; }
        public decimal? Monto_Legalizacion { get; set; }
    }
}
