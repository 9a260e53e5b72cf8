/*
 * Holds one row of data in plain properties with no logic; Unico starts at 0 and the rest at null.
 */
using System;

namespace WelneRa
{
    public class Ttemporal_Migra_Clientes_Detalles
    {
        public Int32 Unico { get; set; }
        public String? Identificadortemp { get; set; }
        /// <summary>
        /// Stored as Decimal?, unlike the String? Codigo_Anterior of Ttemporal_Migra_Clientes, so
        /// comparing the two needs parsing or formatting first.
        /// </summary>
        public Decimal? Codigo_Anterior { get; set; }
        public String? Tipo { get; set; }
        public String? Factura { get; set; }
        public String? Recibo_No { get; set; }
        public DateTime? Fecha { get; set; }
        public Decimal? Valor { get; set; }
        public String? Origen { get; set; }
        public String? Concepto { get; set; }
        public String? Adicionado_Por { get; set; }
        public DateTime? Fecha_Adicionado { get; set; }
        public String? Modificado_Por { get; set; }
        public DateTime? Fecha_Modificado { get; set; }
        public Int32? Entidad_Id { get; set; }
    }
}
