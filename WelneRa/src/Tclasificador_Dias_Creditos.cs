/*
 * Plain mutable record pairing an integer day count with a description, an active flag and creator
 * and modifier stamps; it carries no validation or behavior.
 */
using System;

namespace WelneRa
{
    public class Tclasificador_Dias_Creditos
    {
        public int Unico { get; set; }
        public int Dias { get; set; }
        public string Descripcion { get; set; } = null!;

        public bool Esactivo { get; set; }
        public string Adicionado_Por { get; set; } = null!;
        public DateTime Fecha_Adicionado { get; set; }
        public string? Modificado_Por { get; set; }
        public DateTime? Fecha_Modificado { get; set; }
    }
}
