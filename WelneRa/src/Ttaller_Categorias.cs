/*
 * Holds one category row with Categoria_Id, Nombre and audit fields. Esactivo is nullable, so an
 * unset active state reads null rather than false.
 */
using System;

namespace WelneRa
{
    public class Ttaller_Categorias
    {
        // PK
        public int Unico { get; set; }

        // Identificador lógico
        public int Categoria_Id { get; set; }

        // Datos
        public string Nombre { get; set; }

        public bool? Esactivo { get; set; }

        // Auditoría
        public string Adicionado_Por { get; set; }
        public DateTime Fecha_Adicionado { get; set; }

        public string Modificado_Por { get; set; }
        public DateTime? Fecha_Modificado { get; set; }
    }
}
