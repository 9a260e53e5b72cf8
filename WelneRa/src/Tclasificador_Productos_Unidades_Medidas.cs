/*
 * Holds a unit of measure for a company: id, description, abbreviation, an optional numeric code,
 * an active flag and audit stamps.
 */
using System;

namespace WelneRa
{
    public class Tclasificador_Productos_Unidades_Medidas
    {
        public int Unico { get; set; }
        public int Umedida_Id { get; set; }
        public string Descripcion { get; set; } = null!;
        public string Abreviatura { get; set; } = null!;

        public int? Codigo_Dgii { get; set; }
        public bool Esactivo { get; set; }
        public string Adicionado_Por { get; set; } = null!;
        public DateTime Fecha_Adicionado { get; set; }
        public string? Modificado_Por { get; set; }
        public DateTime? Fecha_Modificado { get; set; }


        /// <summary>
        /// Empresa_Id is a non-nullable int, so an instance built without it reads 0.
        /// </summary>
        public int Empresa_Id { get; set; }
    }
}
