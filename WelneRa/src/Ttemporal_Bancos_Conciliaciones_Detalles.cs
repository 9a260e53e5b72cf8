/*
 * Holds one flat line record with no logic, and every member except Unico is nullable and starts
 * as null. Debito and Credito are separate nullable decimals, so a line may carry one, both or
 * neither.
 */
using System;

namespace WelneRa
{
    public class Ttemporal_Bancos_Conciliaciones_Detalles
    {
        public int Unico { get; set; }
        public string? Identificadortemp { get; set; }
        public int? Conciliacion_Id { get; set; }
        public DateTime? Fecha { get; set; }
        public int? Oficina_Id { get; set; }
        public int? Cuenta_Banco_Id { get; set; }
        public string? Cuenta_Banco_No { get; set; }
        public string? Concepto_Id { get; set; }
        public string? Concepto { get; set; }
        public decimal? Debito { get; set; }
        public decimal? Credito { get; set; }
        /// <summary>
        /// Stored as a plain nullable date; nothing here filters out or hides a record that has one
        /// set.
        /// </summary>
        public DateTime? Fecha_Deleted { get; set; }
        public int? Asiento_Id { get; set; }
        public string? Adicionado_Por { get; set; }
        public DateTime? Fecha_Adicionado { get; set; }
        public string? Modificado_Por { get; set; }
        public DateTime? Fecha_Modificado { get; set; }
        public int? Itemnumero { get; set; }
        public string? Tipo { get; set; }
        public string? Cuenta_Contable { get; set; }
    }
}
