/*
 * Holds one flat record of optional values with no logic, and every member except Unico is
 * nullable and starts as null. Monto, Debito and Credito are stored separately, so nothing keeps
 * them in agreement. Numero is a long, while the ids are int.
 */
using System;

namespace WelneRa
{
    public class Ttemporal_Bancos_Trans
    {
        public int Unico { get; set; }
        public string? Identificadortemp { get; set; }
        public int? Trans_Id { get; set; }
        public DateTime? Fecha { get; set; }
        public int? Empresa_Id { get; set; }
        public int? Oficina_Id { get; set; }
        public int? Cuenta_Id { get; set; }
        public string? Cuenta_Numero { get; set; }
        public string? Tipo { get; set; }
        public long? Numero { get; set; }
        public string? Referencia { get; set; }
        public string? Concepto { get; set; }
        public string? Beneficiario { get; set; }
        public decimal? Monto { get; set; }
        public string? Impreso_Por { get; set; }
        public DateTime? Fecha_Impreso { get; set; }
        public decimal? Debito { get; set; }
        public decimal? Credito { get; set; }
        public string? Digitado_Por { get; set; }
        public int? Asiento_Id { get; set; }
        public int? Prestamo_Id { get; set; }
        /// <summary>
        /// The Es* members are nullable flags whose null state differs from false. Setting one does
        /// not fill a matching member such as Anulado_Por or Fecha_Anulado.
        /// </summary>
        public bool? Esnulo { get; set; }
        public string? Anulado_Por { get; set; }
        public DateTime? Fecha_Anulado { get; set; }
        public bool? Esrecibido { get; set; }
        public int? Conciliacion_Id { get; set; }
        public string? Adicionado_Por { get; set; }
        public DateTime? Fecha_Adicionado { get; set; }
        public string? Modificado_Por { get; set; }
        public DateTime? Fecha_Modificado { get; set; }
        public bool? Esimpreso { get; set; }
        public int? Pago_Id { get; set; }
    }
}
