using System;
using System.ComponentModel.DataAnnotations;

// Table: Tprestamos_Solicitud_Deudores
namespace WelneRa
{
    /// <summary>
    /// A person linked to an application as debtor or co-debtor. One application can have several
    /// rows.
    /// </summary>
    public class Tprestamos_Solicitud_Deudores
    {

        // Campos de la tabla en base de dato en el servidor, las anotaciones ayudan a la tabla ORM.
        public int Unico { get; set; }
        /// <summary>
        /// Held as a string while Tprestamos_Solicitud uses int, so joins need a conversion.
        /// </summary>
        public string Solicitud_Id { get; set; }
        public int? Entidad_Id { get; set; }
        public string Nombres { get; set; }
        public DateTime? Fecha { get; set; }
        public int? Parentesco_Id { get; set; }
        public string Concepto { get; set; }
        public string Estatus_Id { get; set; }
        public string Estatus { get; set; }
        public string Adicionado_Por { get; set; }
        public DateTime? Fecha_Adicionado { get; set; }
        public string Modificado_Por { get; set; }
        public DateTime? Fecha_Modificado { get; set; }
        public bool Esnulo { get; set; }
        public DateTime? Fecha_Deleted { get; set; }
        public long? Prestamo_Id { get; set; }
        /// <summary>
        /// Only one debtor per application is expected to be principal, but nothing here enforces
        /// it. Null means not set.
        /// </summary>
        public bool? Esprincipal { get; set; }
    }
}
