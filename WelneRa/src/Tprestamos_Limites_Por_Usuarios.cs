using System;
using System.ComponentModel.DataAnnotations;

// Table: Tprestamos_Limites_Por_Usuarios
namespace WelneRa
{
    /// <summary>
    /// The lending ceiling for a user at one office. The key is the pair of Usuario and Oficina_Id,
    /// so a user can hold a different limit at each office.
    /// </summary>
    public class Tprestamos_Limites_Por_Usuarios
    {

        // Campos de la tabla en base de dato en el servidor, las anotaciones ayudan a la tabla ORM.
        public int Unico { get; set; }
        public string Usuario { get; set; }
        public int Oficina_Id { get; set; }
        public decimal Monto { get; set; }
        public string Adicionado_Por { get; set; }
        public DateTime Fecha_Adicionado { get; set; }
        public string Modificado_Por { get; set; }
        public DateTime? Fecha_Modificado { get; set; }
        /// <summary>
        /// Rows are soft deleted, so a limit lookup must skip rows where this is set.
        /// </summary>
        public DateTime? Fecha_Deleted { get; set; }

    }
}
