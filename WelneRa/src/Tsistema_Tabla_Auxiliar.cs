/*
 * Holds one row with a string Id, Descripcion and Nombre_Tabla plus an active flag. Id is a string
 * rather than an int, and Fecha_Adicionado is nullable here.
 */
using System;

namespace WelneRa
{
    public class Tsistema_Tabla_Auxiliar
    {
        public int Unico { get; set; }
        public string Id { get; set; }
        public string Descripcion { get; set; }
        public string Nombre_Tabla { get; set; }
        public bool Esactivo { get; set; }
        public string Adicionado_Por { get; set; }

        public DateTime? Fecha_Adicionado { get; set; }
        public string? Modificado_Por { get; set; }
        public DateTime? Fecha_Modificado { get; set; }

    }
}
