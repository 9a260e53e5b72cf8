/*
 * Holds one row of the Tprestamos_Amortizacion_Detalle table as plain settable properties with no
 * logic, so every value, including the loan link, is set and checked by the code that reads or
 * writes the row.
 */
using System;
using System.ComponentModel.DataAnnotations;

// Table: Tprestamos_Amortizacion_Detalle
namespace WelneRa
{
    public class Tprestamos_Amortizacion_Detalle
    {

        // Campos de la tabla en base de dato en el servidor, las anotaciones ayudan a la tabla ORM.
        public int Unico { get; set; }
        public int Identificador_Id { get; set; }
        public string Tipo { get; set; }
        public int Empresa_Id { get; set; }
        public int Oficina_Id { get; set; }
        public int Itemnumero { get; set; }
        public int Cuota_No { get; set; }
        /// <summary>
        /// Fecha is a non-nullable DateTime, so a row built without setting it carries
        /// DateTime.MinValue rather than null.
        /// </summary>
        public System.DateTime Fecha { get; set; }
        public string Concepto { get; set; }
        public decimal Saldo_Inicial { get; set; }
        public decimal Capital { get; set; }
        public decimal Interes { get; set; }
        public decimal Monto { get; set; }
        public bool Esextra { get; set; }
        public decimal Saldo_Final { get; set; }
        public bool Esnulo { get; set; }
        public string Adicionado_Por { get; set; }
        public System.DateTime Fecha_Adicionado { get; set; }
        public string Modificado_Por { get; set; }
        public DateTime? Fecha_Modificado { get; set; }
        public DateTime? Fechadeleted { get; set; }
        /// <summary>
        /// Prestamo_Id is nullable, so a row can exist with no loan link, and a join on it must
        /// handle null.
        /// </summary>
        public int? Prestamo_Id { get; set; }
    }
}
