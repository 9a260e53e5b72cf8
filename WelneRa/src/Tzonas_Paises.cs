/*
 * Maps one country of "zonas_paises", with its nationality, a Codigo_Sib, an active flag and audit
 * fields.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace WelneRa
{
    [Table("zonas_paises")]
    public class Tzonas_Paises
    {
        [Key]
        public int Unico { get; set; }

        public int Pais_Id { get; set; }
        public string Nombre { get; set; }
        public string Nacionalidad { get; set; }
        public string Codigo_Sib { get; set; }
        public bool Esactivo { get; set; }

        public string Adicionado_Por { get; set; }
        public DateTime Fecha_Adicionado { get; set; }

        public string Modificado_Por { get; set; }
        public DateTime? Fecha_Modificado { get; set; }

        /// <summary>
        /// Nacionalidad_M is a second nationality string, kept separately from Nacionalidad.
        /// </summary>
        public string Nacionalidad_M { get; set; }
    }
}
