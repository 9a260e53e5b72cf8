/*
 * Holds one row of data as plain properties; most are Boolean? flags, each with three states:
 * true, false or null.
 */
using System;

namespace WelneRa
{
    public class Ttemporal_Opciones_X_Roles
    {
        public Int32 Unico { get; set; }
        public String? Identificadortemp { get; set; }
        public Int32? Rol_Id { get; set; }
        public Int32? Menu_Id { get; set; }
        public String? Tipo { get; set; }
        public String? Nombre_Menu { get; set; }
        /// <summary>
        /// Because the flags are nullable, a check must be written as Esactivo == true or Esactivo
        /// ?? false; either way an unset flag counts as false.
        /// </summary>
        public Boolean? Esactivo { get; set; }
        public Boolean? Esconsulta { get; set; }
        public Boolean? Esinsertar { get; set; }
        public Boolean? Esmodificar { get; set; }
        public Boolean? Esanular { get; set; }
        public Boolean? Escambiar_Fecha { get; set; }
        public Boolean? Esaprobar { get; set; }
        public Boolean? Esrechazar { get; set; }
        public Boolean? Esgenerar { get; set; }
        public String? Adicionado_Por { get; set; }
        public DateTime? Fecha_Adicionado { get; set; }
        public String? Modificado_Por { get; set; }
        public DateTime? Fecha_Modificado { get; set; }
        /// <summary>
        /// Menu_Madre_Id may stay null, and nothing here checks it against Menu_Id.
        /// </summary>
        public Int32? Menu_Madre_Id { get; set; }
    }
}
