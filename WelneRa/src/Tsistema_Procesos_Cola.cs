/*
 * Holds one queued entry whose Proceso_Id, Fecha and Concepto are non-nullable. Status, comment,
 * start, end and Schedule_Id are nullable, so a null Fecha_Inicio simply means no start time is
 * recorded.
 */
using System;

namespace WelneRa
{
    public class Tsistema_Procesos_Cola
    
    {

        public int Unico { get; set; }
        public int Proceso_Id { get; set; }
        public DateTime Fecha { get; set; }
        public string Concepto { get; set; }
        public int? Estatus_Id { get; set; }
        public string? Estatus { get; set; }
        public string? Comentario { get; set; }
        public DateTime? Fecha_Inicio { get; set; }
        public DateTime? Fecha_Fin { get; set; }
        public int? Schedule_Id { get; set; }

    }
}
