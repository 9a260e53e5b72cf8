/*
 * Holds one row with Descripcion, Nombre_Sp and an Ordenno integer. Ordenno is non-nullable and
 * reads 0 on a new instance, and Fecha_Ult_Generado stays null until assigned.
 */
using System;

namespace WelneRa
{
    public class Tsistema_Procesos_Internos
    {

        public int Unico { get; set; }

        public string? Descripcion { get; set; }
        public string? Nombre_Sp { get; set; }
        public int Ordenno { get; set; }
        public string? Comentario { get; set; }
        public string Adicionado_Por { get; set; }
        public DateTime Fecha_Adicionado { get; set; }
        public string Modificado_Por { get; set; }
        public DateTime? Fecha_Modificado { get; set; }
        public DateTime? Fecha_Ult_Generado { get; set; }

    }
}
