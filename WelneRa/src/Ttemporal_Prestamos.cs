/*
 * Holds one row of data as auto-properties with no methods or checks; Unico starts at 0 and every
 * other property at null.
 */
using System;

namespace WelneRa
{
    public class Ttemporal_Prestamos
    {
        public Int32 Unico { get; set; }
        public Int32? Oficina_Id { get; set; }
        public Int32? Prestamo_Id { get; set; }
        public DateTime? Fecha_Otorgado { get; set; }
        public Int32? Empresa_Id { get; set; }
        public Int32? Solicitud_Id { get; set; }
        public Int32? Factura_No { get; set; }
        public Int32? Entidad_Id { get; set; }
        public String? Cedularnc { get; set; }
        public String? Anombre { get; set; }
        public Boolean? Esempleado { get; set; }
        public Int32? Motivo_Id { get; set; }
        public String? Codigo_Motivo_Sib { get; set; }
        public String? Tipo_Documento_Sib { get; set; }
        public String? Tipo_Garantia { get; set; }
        public String? Garantia_Id { get; set; }
        public String? Codigo_Garantia_Sib { get; set; }
        /// <summary>
        /// Monto, Plazo, Monto_Cuota and Tasa_Interes are stored independently; nothing here
        /// computes Monto_Cuota from the others, so they agree only if the caller keeps them so.
        /// </summary>
        public Decimal? Monto { get; set; }
        public String? Concepto { get; set; }
        public Int32? Plazo { get; set; }
        public String? Forma_Pago { get; set; }
        public String? Tipo_Saldo { get; set; }
        public Decimal? Monto_Cuota { get; set; }
        public String? Formula { get; set; }
        public Decimal? Tasa_Interes { get; set; }
        /// <summary>
        /// Formula and Metodo are free strings with no allowed set enforced, so any text, including
        /// an empty string, is accepted.
        /// </summary>
        public String? Metodo { get; set; }
        public String? Identificadortemp { get; set; }
        public String? Adicionado_Por { get; set; }
        public DateTime? Fecha_Adicionado { get; set; }
        public String? Modificado_Por { get; set; }
        public DateTime? Fecha_Modificado { get; set; }
    }
}
