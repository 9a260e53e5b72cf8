/*
 * Holds one row of report settings as a plain mutable object with only auto-properties and no
 * behaviour. Any rule about which fields must be set together lives in the code that fills and
 * reads it, not here.
 */
using System;

namespace WelneRa
{
    public class Tsistema_Modulos_Reportes
    {

        public int Unico { get; set; }
        public int? Reporte_Id { get; set; }
        public string Nombre { get; set; }
        public string Tablaovista { get; set; }
        public bool Esactivo { get; set; }
        public string Filtroestatico { get; set; }
        public string Reportrdlc { get; set; }
        public int Modulo_Id { get; set; }
        public string Nombre_Sp { get; set; }
        /// <summary>
        /// The nullable bool flags (Esporoficina, Esporvendedor, Esporcaja, Esporzona,
        /// Esporevaluador, Esporoficialcredito, Esaunafecha, Estotalizar) have three states, so
        /// null must be handled apart from false. Esporcampoid and Esrangofecha are plain bools
        /// that start false.
        /// </summary>
        public bool ? Esporoficina { get; set; }
        public bool Esporcampoid { get; set; }
        public string Nombre_Campoid { get; set; }
        public bool ? Esporvendedor { get; set; }
        public bool ? Esporcaja { get; set; }
        public bool ? Esporzona { get; set; }
        public bool? Esporevaluador { get; set; }
        public bool ? Esporoficialcredito { get; set; }
        public bool Esrangofecha { get; set; }
        public bool? Esaunafecha { get; set; }
        public string Adicionado_Por { get; set; }
        /// <summary>
        /// Fecha_Adicionado is non-nullable and reads DateTime.MinValue until assigned, while
        /// Fecha_Modificado stays null.
        /// </summary>
        public DateTime Fecha_Adicionado { get; set; }
        public string Modificado_Por { get; set; }
        public DateTime? Fecha_Modificado { get; set; }
        public bool ? Estotalizar { get; set; }
        public string Sp_Getdatatotal { get; set; }
        public string Reportrdlc_2 { get; set; }
    }
}
