/*
 * Maps one zone of the "zonas" table to its office, evaluator and supervisor, with an active flag
 * and audit fields.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace WelneRa
{
    [Table("zonas")]
    public class Tzonas
    {
        [Key]
        public int Unico { get; set; }

        public int Zona_Id { get; set; }
        public int Oficina_Id { get; set; }
        public string Nombre { get; set; }
        /// <summary>
        /// Both ids are non-nullable ints, so a zone without an assigned person holds 0.
        /// </summary>
        public int Evaluador_Id { get; set; }
        public int Supervisor_Id { get; set; }
        public bool Esactivo { get; set; }

        public string Adicionado_Por { get; set; }
        public DateTime Fecha_Adicionado { get; set; }

        public string Modificado_Por { get; set; }
        public DateTime? Fecha_Modificado { get; set; }
    }
}
