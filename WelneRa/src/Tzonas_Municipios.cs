/*
 * Maps one municipality of "zonas_municipios" under a province, with a Codigo_Sib and an active
 * flag.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace WelneRa
{
    [Table("zonas_municipios")]
    public class Tzonas_Municipios
    {
        [Key]
        public int Unico { get; set; }

        /// <summary>
        /// Municipio_Id is a column separate from the Unico key, so the two values can differ.
        /// </summary>
        public int Municipio_Id { get; set; }
        public int Provincia_Id { get; set; }
        public string Nombre { get; set; }
        public string Codigo_Sib { get; set; }
        public bool Esactivo { get; set; }

        public string Adicionado_Por { get; set; }
        public DateTime? Fecha_Adicionado { get; set; }

        public string Modificado_Por { get; set; }
        public DateTime? Fecha_Modificado { get; set; }
    }
}
