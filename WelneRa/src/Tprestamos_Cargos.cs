using System;
using System.ComponentModel.DataAnnotations;

// Table: Tprestamos_Cargos
namespace WelneRa
{
    /// <summary>
    /// A charge rule that applies by collateral type once Dias_Atrazo days overdue is reached.
    /// </summary>
    public class Tprestamos_Cargos
    {
        // Campos de la tabla en base de dato en el servidor, las anotaciones ayudan a la tabla ORM.
        public int Unico { get; set; }
        public int Cargo_Id { get; set; }
        public string Tipo_Garantia_Id { get; set; }
        public string Descripcion { get; set; }
        public int Dias_Atrazo { get; set; }
        public decimal Monto { get; set; }
        public decimal Tasa_Demora { get; set; }
        /// <summary>
        /// When true, the charge is a late fee driven by Tasa_Demora; otherwise the fixed Monto
        /// applies.
        /// </summary>
        public bool Esdemora { get; set; }
        public string Adicionado_Por { get; set; }
        public DateTime? Fecha_Adicionado { get; set; }
        public string Modificado_Por { get; set; }
        public DateTime? Fecha_Modificado { get; set; }
    }
}
