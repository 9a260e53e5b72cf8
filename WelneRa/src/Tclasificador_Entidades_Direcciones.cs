/*
 * Holds one dated address entry tied to a non-nullable Entidad_Id. It carries optional region ids,
 * free-text address, phone and comment, plus audit stamps.
 */
using System;

namespace WelneRa
{
    public class Tclasificador_Entidades_Direcciones
    {
        public int Unico { get; set; }
        public int Entidad_Id { get; set; }
        /// <summary>
        /// Fecha is non-nullable, so a new instance reads DateTime.MinValue until a caller sets it.
        /// </summary>
        public DateTime Fecha { get; set; }
        public int? Provincia_Id { get; set; }
        public int? Municipio_Id { get; set; }
        public int? Sector_Id { get; set; }
        public string? Direccion { get; set; }
        public string? Telefono { get; set; }
        public string? Comentario { get; set; }
        public string Adicionado_Por { get; set; } = null!;
        public DateTime Fecha_Adicionado { get; set; }
        public string? Modificado_Por { get; set; }
        public DateTime? Fecha_Modificado { get; set; }
    }
}
