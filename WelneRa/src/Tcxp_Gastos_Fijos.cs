/*
 * Holds the data for one Gastos_Fijo_Id line and has no logic of its own: company, office and
 * entity ids, a Concepto, decimal amounts, an optional Tipo_Ncf, the Esactivo flag, audit stamps,
 * and the date and reference of the last payment.
 */
using System;

namespace WelneRa
{
    public class Tcxp_Gastos_Fijos
    {
        public int Unico { get; set; }
        public int Gastos_Fijo_Id { get; set; }
        public int Empresa_Id { get; set; }
        public int Oficina_Id { get; set; }
        public int Entidad_Id { get; set; }
        public string Concepto { get; set; }
        /// <summary>
        /// No setter checks that these amounts agree with each other, so each one keeps whatever
        /// value was last assigned.
        /// </summary>
        public decimal Neto { get; set; }
        public decimal Itbis { get; set; }
        public decimal Total { get; set; }
        public decimal Retencion_Itbis { get; set; }
        public decimal Retencion_Neto { get; set; }
        public decimal Monto_Apagar { get; set; }
        public int? Tipo_Ncf { get; set; }
        public bool Esactivo { get; set; }
        public string Adicionado_Por { get; set; }
        public DateTime Fecha_Adicionado { get; set; }
        public string Modificado_Por { get; set; }
        public DateTime? Fecha_Modificado { get; set; }
        public DateTime? Fecha_Ultimo_Pago { get; set; }
        public string Referencia_Ultimo_Pago { get; set; }
    }
}
