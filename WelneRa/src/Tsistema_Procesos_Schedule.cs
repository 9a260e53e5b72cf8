/*
 * Holds one schedule definition as plain auto-properties: an active flag, seven per-weekday
 * booleans, optional date and time-of-day windows, and last-run timestamps. Any rule that combines
 * these values lives in the code that reads them.
 */
using System;

namespace WelneRa
{
    public class Tsistema_Procesos_Schedule
    {

        public int Unico { get; set; }
        public string Codigo { get; set; }
        public string Descripcion { get; set; }
        public bool Esactivo { get; set; }
        /// <summary>
        /// Each weekday is its own bool that starts false, so a new instance has no day selected
        /// until these are set.
        /// </summary>
        public bool Eslunes { get; set; }
        public bool Esmartes { get; set; }
        public bool Esmiercoles { get; set; }
        public bool Esjueves { get; set; }
        public bool Esviernes { get; set; }
        public bool Essabado { get; set; }
        public bool Esdomingo { get; set; }
        public DateTime? Fecha_Inicio { get; set; }
        public DateTime? Fecha_Fin { get; set; }
        /// <summary>
        /// Hora_Inicio and Hora_Fin are nullable TimeSpan values, kept separately from the
        /// Fecha_Inicio and Fecha_Fin dates.
        /// </summary>
        public TimeSpan? Hora_Inicio { get; set; }
        public TimeSpan? Hora_Fin { get; set; }
        public string Adicionado_Por { get; set; }
        public DateTime Fecha_Adicionado { get; set; }
        public string? Modificado_Por { get; set; }
        public DateTime? Fecha_Modificado { get; set; }
        public DateTime? Fecha_Ult_Cola { get; set; }
        public bool? Onlyonce { get; set; }
        /// <summary>
        /// Tarea_Id is non-nullable and reads 0 when unset, while Onlyonce and Cantsegundorepite
        /// above and below it are nullable.
        /// </summary>
        public int Tarea_Id { get; set; }
        public int? Cantsegundorepite { get; set; }
        public DateTime? Fecha_Ultima_Ejecusion { get; set; }
        public string? Nombresp { get; set; }
    }
}
