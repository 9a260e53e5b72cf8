/*
 * Plain mutable record of a type id and optional name with an active flag and audit stamps; only
 * Nombre may be null.
 */
using System;

namespace WelneRa
{
    public class Tclasificador_Tipos_Equipos
    {
        public int Unico { get; set; }
        public int Tipo_Id { get; set; }
        public string? Nombre { get; set; }

        public bool Esactivo { get; set; }
        public string Adicionado_Por { get; set; } = null!;
        public DateTime Fecha_Adicionado { get; set; }
        public string? Modificado_Por { get; set; }
        public DateTime? Fecha_Modificado { get; set; }
    }
}
