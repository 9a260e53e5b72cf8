/*
 * Holds one dated history entry for an employee: a Tipo and Concepto, an optional before-and-after
 * decimal value, an optional date range, and optional Oficina and Cargo references. The record has
 * no defaults, so its strings start null.
 */
using System;

namespace WelneRa
{
    public class Trrhh_Empleados_Historicos
    {
        public int Unico { get; set; }
        public int Empleado_Id { get; set; }
        public int Empresa_Id { get; set; }

        public DateTime Fecha { get; set; }
        public string Tipo { get; set; }
        public string Concepto { get; set; }
        /// <summary>
        /// The nullable bool allows three states: true, false, or null when no value was stored.
        /// </summary>
        public bool? Esnulo { get; set; }

        public string Adicionado_Por { get; set; }
        public DateTime? Fecha_Adicionado { get; set; }
        public string Modificado_Por { get; set; }
        public DateTime? Fecha_Modificado { get; set; }

        /// <summary>
        /// Either side can be null, for entries that record no amount or only one side of a change.
        /// </summary>
        public decimal? Valor_Anterior { get; set; }
        public decimal? Valor_Nuevo { get; set; }
        public DateTime? Fecha_Desde { get; set; }
        public DateTime? Fecha_Hasta { get; set; }
        public int? Oficina_Id { get; set; }
        public int? Cargo_Id { get; set; }
    }
}
