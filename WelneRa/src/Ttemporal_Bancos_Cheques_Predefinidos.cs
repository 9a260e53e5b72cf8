/*
 * Holds one flat record of optional values as auto-properties with no logic; every member except
 * Unico is nullable and starts as null, so an unset amount or date can be told apart from zero.
 */
using System;

namespace WelneRa
{
    public class Ttemporal_Bancos_Cheques_Predefinidos
    {
        public int Unico { get; set; }
        public string? Identificadortemp { get; set; }
        public int? Cheque_Id { get; set; }
        public int? Empresa_Id { get; set; }
        public int? Oficina_Id { get; set; }
        public DateTime? Fecha { get; set; }
        public string? Beneficiario { get; set; }
        public string? Concepto { get; set; }
        public decimal? Monto { get; set; }
        public string? Adicionado_Por { get; set; }
        public DateTime? Fecha_Adicionado { get; set; }
        public string? Modificado_Por { get; set; }
        public DateTime? Fecha_Modificado { get; set; }
        public int? Itemnumero { get; set; }
    }
}
