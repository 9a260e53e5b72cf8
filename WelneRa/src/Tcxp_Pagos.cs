/*
 * Holds one payment header: a date, the entity and Beneficiario, a Concepto, a single decimal
 * Monto, Forma_Pago with Documento_Pagono, who applied it and when, optional bank account and
 * transaction ids, a status code and text, an optional Asiento_Id and the Esdgii flag.
 */
using System;

namespace WelneRa
{
    public class Tcxp_Pagos
    {
        public int Unico { get; set; }
        public int Pago_Id { get; set; }
        public int Empresa_Id { get; set; }
        public int? Oficina_Id { get; set; }
        public DateTime Fecha { get; set; }
        public int Entidad_Id { get; set; }
        public string Beneficiario { get; set; }
        public string Concepto { get; set; }
        public decimal Monto { get; set; }
        public bool Esnulo { get; set; }
        public string Adicionado_Por { get; set; }
        public DateTime? Fecha_Adicionado { get; set; }
        public string Modificado_Por { get; set; }
        public DateTime? Fecha_Modificado { get; set; }
        public string Forma_Pago { get; set; }
        public string Documento_Pagono { get; set; }
        public string Aplicado_Por { get; set; }
        public DateTime? Fecha_Aplicado { get; set; }
        public int? Cuenta_Id { get; set; }
        public int? Trans_Banco_Id { get; set; }
        /// <summary>
        /// Estatus_Id is a string stored next to the Estatus text, and nothing here ties the two
        /// together.
        /// </summary>
        public string Estatus_Id { get; set; }
        public string Estatus { get; set; }
        public int? Asiento_Id { get; set; }
        public bool? Esdgii { get; set; }
    }
}
