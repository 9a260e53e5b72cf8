using System;

namespace WelneRa
{
    /// <summary>
    /// The initializers set defaults for a new row: Media priority, a response within 8 hours, a
    /// resolution within 24 hours, and active.
    /// </summary>
    public class Tsla_Config
    {
        public int SLA_Config_Id { get; set; }
        public int? Prioridad_Id { get; set; }                  // FK → Ttickets_Prioridades.Unico
        public int Empresa_Id { get; set; } = 1;                 // FK
        /// <summary>
        /// Only Alta, Media and Baja are listed, and nothing here enforces them.
        /// </summary>
        public string Prioridad { get; set; } = "Media";         // Alta | Media | Baja
        public int Horas_Respuesta { get; set; } = 8;            // Horas máximas para responder
        public int Horas_Resolucion { get; set; } = 24;          // Horas máximas para resolver
        public bool EsActivo { get; set; } = true;
        public string Adicionado_Por { get; set; } = "SYSTEM";
        /// <summary>
        /// DateTime.Now gives local server time, evaluated when the object is constructed rather
        /// than when the row is saved.
        /// </summary>
        public DateTime Fecha_Adicionado { get; set; } = DateTime.Now;
    }
}
