/*
 * Holds a code and value pair of strings with an optional comment, audit stamps, a deletion date
 * and a nullable active flag.
 */
using System;

namespace WelneRa
{
    public class Tconfiguracion_Retrinciones
    {
        public int Unico { get; set; }
        public string Codigo { get; set; } = null!;
        public string Valor { get; set; } = null!;
        public string Adicionado_Por { get; set; } = null!;
        public DateTime Fecha_Adicionado { get; set; }
        public string? Modificado_Por { get; set; }
        public DateTime? Fecha_Modificado { get; set; }
        public DateTime? Fecha_Deleted { get; set; }
        /// <summary>
        /// Nullable here, so null is a third state beside true and false, and it is kept apart from
        /// Fecha_Deleted.
        /// </summary>
        public bool? Esactivo { get; set; }

        public string? Comentario { get; set; }

    }
}
