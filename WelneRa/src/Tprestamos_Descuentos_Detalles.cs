/*
 * Holds one row of Tprestamos_Descuentos_Detalles as settable properties. Each pending interest,
 * delay and other amount sits beside its D_ counterpart, and the class has one private helper.
 */
using System;
using System.ComponentModel.DataAnnotations;

// Table: Tprestamos_Descuentos_Detalles
namespace WelneRa
{
    public class Tprestamos_Descuentos_Detalles
    {
        // Campos de la tabla en base de dato en el servidor, las anotaciones ayudan a la tabla ORM.
        public int Unico { get; set; }
        public int Identificador_Id { get; set; }
        public long Prestamo_Id { get; set; }
        public int No { get; set; }
        public string Descripcion { get; set; }
        public int Nivel_Interes { get; set; }
        public decimal Interes_Pendiente { get; set; }
        public decimal Demora_Pendiente { get; set; }
        public decimal Otros_Pendiente { get; set; }
        public decimal D_Interes { get; set; }
        public decimal D_Demora { get; set; }
        public decimal D_Otros { get; set; }
        public string Adicionado_Por { get; set; }
        public System.DateTime Fecha_Adicionado { get; set; }
        public string Modificado_Por { get; set; }
        public DateTime? Fecha_Modificado { get; set; }
        public bool Esnulo { get; set; }
        /// <summary>
        /// Fecha_Deteled is nullable, while Esnulo is a plain bool that defaults to false; setting
        /// one does not set the other.
        /// </summary>
        public DateTime? Fecha_Deteled { get; set; }
        public System.DateTime Fecha { get; set; }

        /// <summary>
        /// Returns this.ToString(). The class does not override ToString, so the result is the
        /// namespace-qualified type name, WelneRa.Tprestamos_Descuentos_Detalles, with no field
        /// values in it.
        /// </summary>
        private string GetDebuggerDisplay()
        {
            return this.ToString();
        }
    }
}
