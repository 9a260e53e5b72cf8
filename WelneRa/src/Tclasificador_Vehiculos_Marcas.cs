/*
 * Plain mutable record of a brand id and name with an active flag and creator and modifier stamps;
 * it holds no logic.
 */
using System;

namespace WelneRa
{
    public class Tclasificador_Vehiculos_Marcas
    {
        public int Unico { get; set; }
        public int Marca_Id { get; set; }
        public string Nombre { get; set; } = null!;
        public bool Esactivo { get; set; }
        public string Adicionado_Por { get; set; } = null!;
        public DateTime Fecha_Adicionado { get; set; }
        public string? Modificado_Por { get; set; }
        public DateTime? Fecha_Modificado { get; set; }
    }
}
