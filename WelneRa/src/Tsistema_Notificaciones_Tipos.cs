/*
 * Holds one row of Codigo and Concepto with audit fields but no active flag. Modificado_Por and
 * Fecha_Modificado are nullable and stay null unless set.
 */
using System;

namespace WelneRa
{
    public class Tsistema_Notificaciones_Tipos
    {
        public int Unico { get; set; }
        public string Codigo { get; set; }
        public string Concepto { get; set; }
        public string Adicionado_Por { get; set; }
        public DateTime Fecha_Adicionado { get; set; }
        public string? Modificado_Por { get; set; }
        public DateTime? Fecha_Modificado { get; set; }

    }
}
