/*
 * Holds one detail row tied to a Gastos_Fijo_Id, with a Cuenta_Contable, a Codigo_Auxiliar and a
 * Monto, plus the Esnulo flag, a deletion date and audit stamps.
 */
using System;

namespace WelneRa
{
    public class Tcxp_Gastos_Fijos_Detalles
    {
        /// <summary>
        /// Every property here is nullable, so a new instance starts with all of them null rather
        /// than 0 or false.
        /// </summary>
        public int? Unico { get; set; }
        public int? Gastos_Fijo_Id { get; set; }
        public int? Empresa_Id { get; set; }
        public int? Oficina_Id { get; set; }
        public string Cuenta_Contable { get; set; }
        public int? Codigo_Auxiliar { get; set; }
        public decimal? Monto { get; set; }
        public bool? Esnulo { get; set; }
        public DateTime? Fecha_Deleted { get; set; }
        public string Adicionado_Por { get; set; }
        public DateTime? Fecha_Adicionado { get; set; }
        public string Modificado_Por { get; set; }
        public DateTime? Fecha_Modificado { get; set; }
    }
}
