/*
 * Holds one line of a payment: a Pago_Id and a Cxp_Id, the Factura_Numero and Concepto, the
 * pending amount and the amount to pay, plus Esnulo, a deletion date and audit stamps.
 */
using System;

namespace WelneRa
{
    public class Tcxp_Pagos_Detalles
    {
        public int? Unico { get; set; }
        public long? Pago_Id { get; set; }
        public int? Cxp_Id { get; set; }
        public string Factura_Numero { get; set; }
        public string Concepto { get; set; }
        public decimal? Monto_Pendiente { get; set; }
        public decimal? Monto_Apagar { get; set; }
        public bool? Esnulo { get; set; }
        public DateTime? Fecha_Deteled { get; set; }
        public string Adicionado_Por { get; set; }
        public DateTime? Fecha_Adicionado { get; set; }
        public string Modificado_Por { get; set; }
        public DateTime? Fecha_Modificado { get; set; }
    }
}
