/*
 * Holds one accounting movement line: company and office, a Fecha, a Cuenta_Contable with its
 * Codigo_Auxiliar, separate Debito and Credito amounts, the Esnulo flag with Fecha_Deleted, audit
 * stamps, a Concepto and an optional Asiento_Id.
 */
using System;

namespace WelneRa
{
    public class Tcxp_Movimientos_Contables
    {
        public int Unico { get; set; }
        public long Identificador_Id { get; set; }
        public int Empresa_Id { get; set; }
        public int Oficina_Id { get; set; }
        public DateTime Fecha { get; set; }
        public string Cuenta_Contable { get; set; }
        public int Codigo_Auxiliar { get; set; }
        public string Descripcion { get; set; }
        /// <summary>
        /// Debito and Credito are separate fields, and nothing here keeps either one at zero or
        /// balances them.
        /// </summary>
        public decimal Debito { get; set; }
        public decimal Credito { get; set; }
        public bool Esnulo { get; set; }
        public DateTime? Fecha_Deleted { get; set; }
        public string Adicionado_Por { get; set; }
        public DateTime Fecha_Adicionado { get; set; }
        public string Modificado_Por { get; set; }
        public DateTime? Fecha_Modificado { get; set; }
        public string Concepto { get; set; }
        public int? Asiento_Id { get; set; }
    }
}
