/*
 * Records one backup entry: when it was taken and its Pathbk path, with audit stamps.
 */
using System;

namespace WelneRa
{
    public class Tsistema_Control_Backup
    {
        public int Unico { get; set; }
        public DateTime Fecha { get; set; }
        public string Pathbk { get; set; }
        public string Adicionado_Por { get; set; }
        public DateTime Fecha_Adicionado { get; set; }
        public string Modificado_Por { get; set; }
        public DateTime? Fecha_Modificado { get; set; }
    }
}
