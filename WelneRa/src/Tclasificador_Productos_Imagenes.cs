/*
 * Holds one product image as raw bytes, with file name, content type, company and product ids, an
 * active flag and audit stamps.
 */
using System;

namespace WelneRa
{
    public class Tclasificador_Productos_Imagenes
    {
        public int Unico { get; set; }

        public int Empresa_Id { get; set; }
        public int Producto_Id { get; set; }
        /// <summary>
        /// The bytes sit fully in memory; Tipo_Contenido and Nombre_Archivo are not checked against
        /// them.
        /// </summary>
        public byte[]? Imagen { get; set; }
        public string? Nombre_Archivo { get; set; }
        public string? Tipo_Contenido { get; set; }
        public bool EsActivo { get; set; }
        public string? Adicionado_Por { get; set; }
        public DateTime Fecha_Adicionado { get; set; }
        public string? Modificado_Por { get; set; }
        public DateTime? Fecha_Modificado { get; set; }
    }

}
