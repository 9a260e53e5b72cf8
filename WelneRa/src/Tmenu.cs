/*
 * Holds one menu entry: Menu_Id, Nombre, Url, Icon, an optional Parent_Id, a Posicion, the
 * Esactivo flag and audit stamps.
 */
using System;

namespace WelneRa
{
    public class Tmenu
    {
        public int Unico { get; set; }
        public int Menu_Id { get; set; }
        public string Nombre { get; set; }
        public string Url { get; set; }
        /// <summary>
        /// This is decimal? rather than int, so a value such as 1.5 can be stored.
        /// </summary>
        public decimal? Posicion { get; set; }
        public string Icon { get; set; }
        public int? Parent_Id { get; set; }
        public bool Esactivo { get; set; }
        public string Adicionado_Por { get; set; }
        public DateTime Fecha_Adicionado { get; set; }
        public string Modificado_Por { get; set; }
        public DateTime? Fecha_Modificado { get; set; }
    }
}
