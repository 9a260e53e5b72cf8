/*
 * Holds one image as raw bytes with its file name and content type, keyed by company, a
 * Tipo_Entidad string and an Entidad_Id, plus the EsActivo flag and audit stamps.
 */
using System;

namespace WelneRa
{
    public class Tentidades_Imagenes
    {
        public int Unico { get; set; }
        public int Empresa_Id { get; set; }
        public string Tipo_Entidad { get; set; }
        public int Entidad_Id { get; set; }
        public byte[] Imagen { get; set; }
        public string Nombre_Archivo { get; set; }
        public string Tipo_Contenido { get; set; }
        public bool EsActivo { get; set; }
        public string Adicionado_Por { get; set; }
        public DateTime Fecha_Adicionado { get; set; }
        public string Modificado_Por { get; set; }
        public DateTime? Fecha_Modificado { get; set; }
    }
}
