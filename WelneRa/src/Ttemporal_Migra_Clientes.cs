/*
 * Holds one row of data in auto-properties with no behavior; only Unico is non-nullable.
 */
using System;

namespace WelneRa
{
    public class Ttemporal_Migra_Clientes
    {
        public Int32 Unico { get; set; }
        public String? Identificadortemp { get; set; }
        public String? Nombres { get; set; }
        public String? Telefonos { get; set; }
        public String? Direccion { get; set; }
        public String? Municipio { get; set; }
        /// <summary>
        /// Codigo_Anterior is a string here but a Decimal? in Ttemporal_Migra_Clientes_Detalles, so
        /// matching rows of the two classes needs an explicit conversion.
        /// </summary>
        public String? Codigo_Anterior { get; set; }
        public String? Factura_No { get; set; }
        public Decimal? Factura_Monto { get; set; }
        public DateTime? Fecha_Inicial { get; set; }
        public Decimal? Total_Debito { get; set; }
        public Decimal? Total_Credito { get; set; }
        /// <summary>
        /// Total is stored, not computed from Total_Debito and Total_Credito, so the three can
        /// disagree.
        /// </summary>
        public Decimal? Total { get; set; }
        public DateTime? Fecha_Final { get; set; }
        public Int32? Entidad_Id { get; set; }
        public String? Adicionado_Por { get; set; }
        public DateTime? Fecha_Adicionado { get; set; }
        public String? Modificado_Por { get; set; }
        public DateTime? Fecha_Modificado { get; set; }
    }
}
