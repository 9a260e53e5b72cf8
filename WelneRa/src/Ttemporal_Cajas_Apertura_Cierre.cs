/*
 * Holds one flat record with no logic, made of nullable ids, dates, text and decimal amounts that
 * start as null, apart from Unico. Totals such as Total_Esperado, Faltante and Sobrante are stored
 * values, not sums of the other members, so they change only when a caller sets them.
 */
using System;

namespace WelneRa
{
    public class Ttemporal_Cajas_Apertura_Cierre
    {
        public int Unico { get; set; }
        public string? Identificadortemp { get; set; }
        public int? Empresa_Id { get; set; }
        public int? Oficina_Id { get; set; }
        public int? Apertura_No { get; set; }
        public int? Caja_Id { get; set; }
        public DateTime? Fecha_Apertura { get; set; }
        public string? Usuario_En_Caja { get; set; }
        public string? Supervisor_Apertura { get; set; }
        public decimal? Monto_Apertura { get; set; }
        /// <summary>
        /// Desglose_Apertura and Desglose_Cierre are kept as free text; this class neither parses
        /// them nor checks them against Monto_Apertura or the closing amounts.
        /// </summary>
        public string? Desglose_Apertura { get; set; }
        public DateTime? Fecha_Cierre { get; set; }
        public DateTime? Supervisor_Cierre { get; set; }
        public string? Desglose_Cierre { get; set; }
        public decimal? Enefectivo_Cierre { get; set; }
        public decimal? Encheques_Cierre { get; set; }
        public decimal? Entarjeta_Cierre { get; set; }
        public decimal? Faltante { get; set; }
        public decimal? Sobrante { get; set; }
        public decimal? Venta_Alcontado { get; set; }
        public decimal? Venta_Acredito { get; set; }
        public decimal? Cobro_Capital { get; set; }
        public decimal? Cobro_Interes { get; set; }
        public decimal? Cobro_Demora { get; set; }
        public decimal? Cobro_Otros { get; set; }
        public decimal? En_Efectivo { get; set; }
        public decimal? En_Cheques { get; set; }
        public decimal? En_Tarjetas { get; set; }
        public decimal? En_Depositos { get; set; }
        public decimal? En_Otros { get; set; }
        public decimal? Ennotacredito { get; set; }
        public string? Adicionado_Por { get; set; }
        public DateTime? Fecha_Adicionado { get; set; }
        public string? Modificado_Por { get; set; }
        public DateTime? Fecha_Modificado { get; set; }
        public decimal? Total_Ventas { get; set; }
        public decimal? Total_Recibos { get; set; }
        public decimal? Total_Ingresos { get; set; }
        /// <summary>
        /// May be null like the other totals, so adding a number to it yields null rather than that
        /// number.
        /// </summary>
        public decimal? Total_Esperado { get; set; }
        public string? Clave { get; set; }
    }
}
