/*
 * Plain mutable record of an integer code and concept text with an active flag and audit stamps;
 * it holds no logic.
 */
using System;

namespace WelneRa
{
    public class Tconta_Auxiliares
    {
        public int Unico { get; set; }
        public int Codigo { get; set; }
        public string Concepto { get; set; } = null!;
        public bool Esactivo { get; set; }
        public string Adicionado_Por { get; set; } = null!;
        public DateTime Fecha_Adicionado { get; set; }
        public string? Modificado_Por { get; set; }
        public DateTime? Fecha_Modificado { get; set; }
    }
}
