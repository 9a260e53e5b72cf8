/*
 * Records one log entry: when it happened, the table and record it refers to, a Tipo and Concepto,
 * and the Autor, with audit stamps.
 */
using System;

namespace WelneRa
{
    public class Tsistema_Log
    {
        public int Unico { get; set; }
        public DateTime Fecha { get; set; }
        public string Nombre_Tabla { get; set; }
        /// <summary>
        /// A string, so ids of any type can be stored without conversion.
        /// </summary>
        public string Registro_Id { get; set; }
        public string Tipo { get; set; }
        public string Concepto { get; set; }
        public string Autor { get; set; }
        public DateTime Fecha_Adicionado { get; set; }
        public string Modificado_Por { get; set; }
        public DateTime? Fecha_Modificado { get; set; }
    }
}
