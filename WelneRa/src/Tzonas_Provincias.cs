/*
 * Maps one province of "zonas_provincias" under a country (Pais_Id), with an active flag and a
 * Codigo_Sib.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace WelneRa
{
    [Table("zonas_provincias")]
    public class Tzonas_Provincias
    {
        [Key]
        public int Unico { get; set; }

        public int Provincia_Id { get; set; }
        public int Pais_Id { get; set; }
        public string Nombre { get; set; }
        public bool Esactivo { get; set; }
        public string Codigo_Sib { get; set; }

        public string Adicionado_Por { get; set; }
        /// <summary>
        /// Fecha_Adicionado is nullable here, while it is non-nullable in Tzonas and Tzonas_Paises.
        /// </summary>
        public DateTime? Fecha_Adicionado { get; set; }

        public string Modificado_Por { get; set; }
        public DateTime? Fecha_Modificado { get; set; }
    }
}
