/*
 * Holds one flat line record with no logic, and every member except Unico is nullable and starts
 * as null. Codigo_Auxiliar is an int, while Cuenta_Contable is text.
 */
using System;

namespace WelneRa
{
    public class Ttemporal_Bancos_Trans_Detalles
    {
        public int Unico { get; set; }
        public string? Identificadortemp { get; set; }
        public int? Trans_Id { get; set; }
        public int? Cuenta_Id { get; set; }
        public string? Cuenta_Contable { get; set; }
        public int? Codigo_Auxiliar { get; set; }
        public string? Descripcion { get; set; }
        /// <summary>
        /// Debito and Credito are independent nullable decimals; nothing here balances one against
        /// the other.
        /// </summary>
        public decimal? Debito { get; set; }
        public decimal? Credito { get; set; }
        public bool? Esnulo { get; set; }
        public DateTime? Fecha_Deleted { get; set; }
        public string? Adicionado_Por { get; set; }
        public DateTime? Fecha_Adicionado { get; set; }
        public string? Modificado_Por { get; set; }
        public DateTime? Fecha_Modificado { get; set; }
        public int? Itemnumero { get; set; }
    }
}
