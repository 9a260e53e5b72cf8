/*
 * Maps one sector of "zonas_sectores" under a municipality, optionally assigned to a zone and an
 * office.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace WelneRa
{
    [Table("zonas_sectores")]
    public class Tzonas_Sectores
    {
        [Key]
        public int Unico { get; set; }

        public int Sector_Id { get; set; }
        public int Municipio_Id { get; set; }
        public string Nombre { get; set; }
        public bool Esactivo { get; set; }
        public string Codigo_Sib { get; set; }
        /// <summary>
        /// Zona_Id and Oficina_Id are nullable, so a sector can exist with no zone or office.
        /// </summary>
        public int? Zona_Id { get; set; }

        public string Adicionado_Por { get; set; }
        public DateTime Fecha_Adicionado { get; set; }

        public string Modificado_Por { get; set; }
        public DateTime? Fecha_Modificado { get; set; }
        public int? Oficina_Id { get; set; }
    }
}
