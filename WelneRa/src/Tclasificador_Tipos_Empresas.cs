/*
 * Plain mutable record of a type id and description with an active flag and creator and modifier
 * stamps; it holds no logic.
 */
using System;

namespace WelneRa
{
    public class Tclasificador_Tipos_Empresas
    {
        public int Unico { get; set; }
        public int Tipo_Id { get; set; }
        public string Descripcion { get; set; } = null!;

        public bool Esactivo { get; set; }
        public string Adicionado_Por { get; set; } = null!;
        public DateTime Fecha_Adicionado { get; set; }
        public string? Modificado_Por { get; set; }
        public DateTime? Fecha_Modificado { get; set; }
    }
}
