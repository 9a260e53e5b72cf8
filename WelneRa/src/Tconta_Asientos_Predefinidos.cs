/*
 * Holds a company-scoped entry template: concept, debit and credit account codes, an optional
 * auxiliary code and amount, an active flag, and the date and id of the last generated entry.
 */
using System;

namespace WelneRa
{
    public class Tconta_Asientos_Predefinidos
    {
        public int Unico { get; set; }
        public int Plantilla_Id { get; set; }
        public int Empresa_Id { get; set; }
        public string Concepto { get; set; } = null!;
        public string Cuenta_Debito { get; set; } = null!;
        public string Cuenta_Credito { get; set; } = null!;
        public int? Codigo_Auxiliar { get; set; }
        public string Adicionado_Por { get; set; } = null!;
        public DateTime Fecha_Adicionado { get; set; }
        public string? Modificado_Por { get; set; }
        public DateTime? Fecha_Modificado { get; set; }
        public bool Esactivo { get; set; }
        /// <summary>
        /// Fe_Ult_Generado and Uasiento_Id both start null; nothing here updates them together.
        /// </summary>
        public DateTime? Fe_Ult_Generado { get; set; }
        public long? Uasiento_Id { get; set; }

        /// <summary>
        /// Monto is nullable, so an unset amount is null rather than 0.
        /// </summary>
        public decimal? Monto { get; set; }

    }
}
