using System;
using System.ComponentModel.DataAnnotations;

// Table: Tprestamos_Tipo_Garantias
namespace WelneRa
{
    /// <summary>
    /// A catalog of collateral types per company. Other tables refer to it by the string
    /// Tipo_Garantia_Id.
    /// </summary>
    public class Tprestamos_Tipo_Garantias
    {

        // Campos de la tabla en base de dato en el servidor, las anotaciones ayudan a la tabla ORM.
        public int Unico { get; set; }
        public string Tipo_Garantia_Id { get; set; }
        public int Empresa_Id { get; set; }
        public string Descripcion { get; set; }
        /// <summary>
        /// Inactive types stay in place so existing loans still resolve, but they should not be
        /// offered for new applications.
        /// </summary>
        public bool Esactivo { get; set; }
        public string Adicionado_Por { get; set; }
        public DateTime Fecha_Adicionado { get; set; }
        public string Modificado_Por { get; set; }
        public DateTime? Fecha_Modificado { get; set; }
    }
}
