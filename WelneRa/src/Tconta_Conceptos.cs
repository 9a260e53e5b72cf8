/*
 * Holds one concept with a string id, its text, an origin, an optional account code and module, a
 * system flag and audit stamps.
 */
using System;

namespace WelneRa
{
    public class Tconta_Conceptos
    {
        public int Unico { get; set; }
        /// <summary>
        /// Concept_Id is a required string key held apart from the integer Unico.
        /// </summary>
        public string Concepto_Id { get; set; } = null!;
        public string Concepto { get; set; } = null!;
        public string Origen { get; set; } = null!;
        public string? Cuenta_Contable { get; set; }
        public string? Modulo { get; set; }
        public bool Essistema { get; set; }
        public string Adicionado_Por { get; set; } = null!;
        public DateTime Fecha_Adicionado { get; set; }
        public string? Modificado_Por { get; set; }
        public DateTime? Fecha_Modificado { get; set; }
    }
}
