/*
 * Holds one log entry with optional start, end, completion and plain dates. Estatus is a
 * non-nullable string kept beside a nullable int Estatus_Id. Thread_Id and Tarea_Id are optional
 * ints that read null when not filled.
 */
using System;

namespace WelneRa
{
    public class Tsistema_Procesos_Log
    {

        public int Unico { get; set; }
        public int Identificador_Id { get; set; }
        public string Descripcion { get; set; }
        public DateTime? Fecha_Inicio { get; set; }
        public DateTime? Fecha_Fin { get; set; }
        public string? Comentario { get; set; }
        public string Estatus { get; set; }
        public int? Estatus_Id { get; set; }
        public string? Nombresp { get; set; }
        public DateTime? Fecha_Completado { get; set; }
        public string? Codigo { get; set; }
        public int? Thread_Id { get; set; }
        public DateTime? Fecha { get; set; }
        public int? Tarea_Id { get; set; }

    }
}
