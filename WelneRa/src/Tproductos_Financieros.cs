using System;
using System.ComponentModel.DataAnnotations;

// Table: Tproductos_Financieros
namespace WelneRa
{
    /// <summary>
    /// A catalog of financial products. Esprestamo marks the products that are loans.
    /// </summary>
    public class Tproductos_Financieros
    {
        // Campos de la tabla en base de dato en el servidor, las anotaciones ayudan a la tabla ORM.
        public int Unico { get; set; }
        public int Codigo { get; set; }
        public string Nombre { get; set; }
        public bool Esprestamo { get; set; }
        /// <summary>
        /// Deactivating keeps the row so references from applications through Producto still
        /// resolve.
        /// </summary>
        public bool Esactivo { get; set; }
        public string Adicionado_Por { get; set; }
        public DateTime Fecha_Adicionado { get; set; }
        public string Modificado_Por { get; set; }
        public DateTime? Fecha_Modificado { get; set; }
    }
}
