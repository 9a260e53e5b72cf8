/*
 * Holds one row of data as auto-properties with no logic, validation or computed values, so each
 * value is exactly what the caller assigned. Unico is the only non-nullable member and starts at
 * 0; every other property starts as null until set.
 */
using System;

namespace WelneRa
{
    /// <summary>
    /// No property is derived from another: Total, Itbis, Monto and the En-prefixed amounts are
    /// stored independently, so nothing here keeps a sum consistent.
    /// </summary>
    public class Ttemporal_Dgii_607
    {
        public Int32 Unico { get; set; }
        public String? Identificadortemp { get; set; }
        public Int32? Empresa_Id { get; set; }
        public String? Empresarnc { get; set; }
        public DateTime? Fecha_Desde { get; set; }
        public DateTime? Fecha_Hasta { get; set; }
        public Int32? Periodo { get; set; }
        public Decimal? Total { get; set; }
        public String? Cedularnc { get; set; }
        public Int32? Tipo_Identificacion { get; set; }
        public String? Ncf { get; set; }
        public String? Ncf_Modificado { get; set; }
        public DateTime? Fecha_Comprobante { get; set; }
        /// <summary>
        /// Decimal? arithmetic is lifted: Itbis + Monto yields null when either operand is null (18
        /// + null gives null), so a sum needs a fallback such as ?? 0.
        /// </summary>
        public Decimal? Itbis { get; set; }
        public Decimal? Monto { get; set; }
        public String? Adicionado_Por { get; set; }
        public DateTime? Fecha_Adicionado { get; set; }
        public String? Modificado_Por { get; set; }
        public DateTime? Fecha_Modificado { get; set; }
        public String? Tipo { get; set; }
        public String? Referenciaid { get; set; }
        public String? Estatus { get; set; }
        /// <summary>
        /// A Boolean? has three states and cannot be used directly as a condition; testing
        /// Esreportar == true treats null the same as false.
        /// </summary>
        public Boolean? Esreportar { get; set; }
        public Int32? Tipo_Ingreso_Dgii { get; set; }
        public DateTime? Fecha_Retencion { get; set; }
        public Decimal? Itbis_Retenido { get; set; }
        public Decimal? Itbis_Percibido { get; set; }
        public Decimal? Retencion_Renta { get; set; }
        public Decimal? Isr_Percibido { get; set; }
        public Decimal? Impuesto_Selectivo_Consumo { get; set; }
        public Decimal? Otros_Impuestos { get; set; }
        public Decimal? Propina_Legal { get; set; }
        public Decimal? Enefectivo { get; set; }
        public Decimal? Enchequesodep { get; set; }
        public Decimal? Entarjeta { get; set; }
        public Decimal? Enventaacredito { get; set; }
        public Decimal? Enbonos { get; set; }
        public Decimal? Enpermuta { get; set; }
        public Decimal? Enotros { get; set; }
    }
}
