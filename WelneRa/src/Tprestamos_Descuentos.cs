using System;
using System.ComponentModel.DataAnnotations;

// Table: Tprestamos_Descuentos
namespace WelneRa
{
    /// <summary>
    /// Header of a discount granted on a loan. Total is stored rather than computed, so it should
    /// equal Total_Interes plus Total_Demora plus Total_Otros.
    /// </summary>
    public class Tprestamos_Descuentos
    {

        // Campos de la tabla en base de dato en el servidor, las anotaciones ayudan a la tabla ORM.

        public int Unico { get; set; }
        public int Identificador_Id { get; set; }
        public long Prestamo_Id { get; set; }
        public System.DateTime Fecha { get; set; }
        public string Concepto { get; set; }
        public decimal Total_Interes { get; set; }
        public decimal Total_Demora { get; set; }
        public decimal Total_Otros { get; set; }
        public decimal Total { get; set; }
        /// <summary>
        /// Voided discounts stay in the table with Esnulo set, so sums must filter on it.
        /// </summary>
        public bool Esnulo { get; set; }
        public string Adicionado_Por { get; set; }
        public System.DateTime Fecha_Adicionado { get; set; }
        public string Modificado_Por { get; set; }
        public DateTime? Fecha_Modificado { get; set; }
    }
}
