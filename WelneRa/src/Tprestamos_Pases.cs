using System;
using System.ComponentModel.DataAnnotations;

// Table: Tprestamos_Pases
namespace WelneRa
{
    /// <summary>
    /// Records the move of a loan line's capital and interest from one level to another, from
    /// Pase_De to Pase_A.
    /// </summary>
    public class Tprestamos_Pases
    {

        // Campos de la tabla en base de dato en el servidor, las anotaciones ayudan a la tabla ORM.
        public int Unico { get; set; }
        public System.DateTime Fecha { get; set; }
        public string Tipo { get; set; }
        public int Prestamo_Id { get; set; }
        public int No { get; set; }
        /// <summary>
        /// These values correspond to the Nivel_Capital and Nivel_Interes numbers on
        /// Tprestamos_Detalle.
        /// </summary>
        public int Pase_De { get; set; }
        public int Pase_A { get; set; }
        public decimal Capital { get; set; }
        public decimal Interes { get; set; }
        public string Adicionado_Por { get; set; }
        public DateTime? Fecha_Adicionado { get; set; }
        public string Modificado_Por { get; set; }
        public DateTime? Fecha_Modificado { get; set; }
    }
}
