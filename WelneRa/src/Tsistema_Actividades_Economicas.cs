/*
 * Holds one catalogue entry with a numeric Codigo, a Nombre, an optional active flag, and audit
 * and deletion stamps.
 */
using System;

namespace WelneRa
{
    public class Tsistema_Actividades_Economicas
    {
        public int Unico { get; set; }
        public int Codigo { get; set; }
        public string Nombre { get; set; }
        /// <summary>
        /// Nullable, so an entry can be active, inactive, or carry no value at all.
        /// </summary>
        public bool? Esactivo { get; set; }
        public string Adicionado_Por { get; set; }
        public DateTime? Fecha_Adicionado { get; set; }
        public string Modificado_Por { get; set; }
        public DateTime? Fecha_Modificado { get; set; }
        public DateTime? Fecha_Deleted { get; set; }
    }
}
