using System;
using System.ComponentModel.DataAnnotations;

// Table: Tproductos_Financieros_Cuentas_Contables
namespace WelneRa
{
    /// <summary>
    /// Maps a product and a Codigo key to a ledger account.
    /// </summary>
    public class Tproductos_Financieros_Cuentas_Contables
    {

        // Campos de la tabla en base de dato en el servidor, las anotaciones ayudan a la tabla ORM.

        public int Unico { get; set; }
        public int Producto_Id { get; set; }
        /// <summary>
        /// Codigo names the purpose of an account within a product, so the pair of product and code
        /// is expected to be unique among rows that are not deleted.
        /// </summary>
        public string Codigo { get; set; }
        public string Cuenta_Contable { get; set; }
        public string Adicionado_Por { get; set; }
        public System.DateTime Fecha_Adicionado { get; set; }
        public string Modificado_Por { get; set; }
        public DateTime? Fecha_Modificado { get; set; }
        /// <summary>
        /// Rows are soft deleted, so account lookups must skip rows where this is set.
        /// </summary>
        public DateTime? Fecha_Deleted { get; set; }
    }
}
