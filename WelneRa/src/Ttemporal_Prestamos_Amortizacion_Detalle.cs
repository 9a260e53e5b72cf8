/*
 * Holds one row of data in plain properties with no behavior; Unico defaults to 0 and everything
 * else to null.
 */
using System;

namespace WelneRa
{
    public class Ttemporal_Prestamos_Amortizacion_Detalle
    {
        public Int32 Unico { get; set; }
        public String? Identificadortemp { get; set; }
        public Int32? Identificador_Id { get; set; }
        public String? Tipo { get; set; }
        public Int32? Empresa_Id { get; set; }
        public Int32? Oficina_Id { get; set; }
        public Int32? Itemnumero { get; set; }
        public Int32? Cuota_No { get; set; }
        public DateTime? Fecha { get; set; }
        public String? Concepto { get; set; }
        public Decimal? Saldo_Inicial { get; set; }
        public Decimal? Capital { get; set; }
        public Decimal? Interes { get; set; }
        public Decimal? Monto { get; set; }
        public Boolean? Esextra { get; set; }
        /// <summary>
        /// Saldo_Final is stored, not derived: with Saldo_Inicial 1000 and Capital 100 set, it
        /// remains null until assigned rather than being computed from them.
        /// </summary>
        public Decimal? Saldo_Final { get; set; }
        public Boolean? Esnulo { get; set; }
        public String? Adicionado_Por { get; set; }
        public DateTime? Fecha_Adicionado { get; set; }
        public String? Modificado_Por { get; set; }
        public DateTime? Fecha_Modificado { get; set; }
        /// <summary>
        /// Fechadeleted is spelled differently from Fecha_Deleted in Ttemporal_Nominas_Movimientos,
        /// so name-based mapping must use this exact name.
        /// </summary>
        public DateTime? Fechadeleted { get; set; }
    }
}
