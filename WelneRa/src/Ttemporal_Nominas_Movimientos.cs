/*
 * Holds one row of data in auto-properties with no behavior; only Unico is non-nullable and
 * defaults to 0.
 */
using System;

namespace WelneRa
{
    public class Ttemporal_Nominas_Movimientos
    {
        public Int32 Unico { get; set; }
        public String? Identificadortemp { get; set; }
        public Int32? Identificadorid { get; set; }
        public Int32? Empresa_Id { get; set; }
        public Int32? Empleado_Id { get; set; }
        public String? Cedularnc { get; set; }
        public String? Nombre { get; set; }
        public DateTime? Fecha { get; set; }
        public String? Codigo { get; set; }
        public String? Concepto { get; set; }
        public Int32? Cantidad { get; set; }
        public Decimal? Valor { get; set; }
        /// <summary>
        /// Monto is not computed from Cantidad and Valor here; Cantidad 2 and Valor 100 leave Monto
        /// null until it is assigned.
        /// </summary>
        public Decimal? Monto { get; set; }
        public Boolean? Essueldobruto { get; set; }
        public String? Comentario { get; set; }
        public String? Adicionado_Por { get; set; }
        public DateTime? Fecha_Adicionado { get; set; }
        public String? Modificado_Por { get; set; }
        public DateTime? Fecha_Modificado { get; set; }
        /// <summary>
        /// Estatus_Id and Estatus are both strings and independent; setting one does not update the
        /// other.
        /// </summary>
        public String? Estatus_Id { get; set; }
        public String? Estatus { get; set; }
        public DateTime? Fecha_Deleted { get; set; }
        public Int32? Nomina_Id { get; set; }
    }
}
