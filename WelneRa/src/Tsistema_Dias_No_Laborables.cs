/*
 * Holds one non-working day, split into separate Anio, Mes and Dia integers, with a description,
 * an optional Fecha and audit data.
 */
using System;

namespace WelneRa
{
    public class Tsistema_Dias_No_Laborables
    {
        public int Unico { get; set; }
        public int Anio { get; set; }
        public int Mes { get; set; }
        public int Dia { get; set; }
        public string Descripcion { get; set; }
        public string Adicionado_Por { get; set; }
        public DateTime Fecha_Adicionado { get; set; }
        public string Modificado_Por { get; set; }
        public DateTime? Fecha_Modificado { get; set; }
        public DateTime? Fecha_Deleted { get; set; }
        public bool? Esactivo { get; set; }
        /// <summary>
        /// Nothing here checks that Anio, Mes and Dia form a real date, or keeps them in step with
        /// this optional Fecha.
        /// </summary>
        public DateTime? Fecha { get; set; }
    }
}
