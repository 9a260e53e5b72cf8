/*
 * Holds one company's profile: Rnc, name, Siglas, Slogan, web address, optional Moneda_Id and
 * Forma_Cobro, an invoice message, the Esactivo flag and audit stamps, with the logo kept both as
 * a Logo string and as raw bytes with a content type and an update time.
 */
using System;

namespace WelneRa
{
    public class Tempresas
    {
        public int Unico { get; set; }
        public int Empresa_Id { get; set; }
        public string Rnc { get; set; }
        public string Nombre { get; set; }
        public string Siglas { get; set; }
        public string Slogan { get; set; }
        public string Logo { get; set; }
        public string Direccion_Web { get; set; }
        public int? Moneda_Id { get; set; }
        public bool Esactivo { get; set; }
        public string Adicionado_Por { get; set; }
        public DateTime Fecha_Adicionado { get; set; }
        public string Modificado_Por { get; set; }
        public DateTime? Fecha_Modificado { get; set; }
        public int? Forma_Cobro { get; set; }
        public string Mensaje_Factura { get; set; }
        /// <summary>
        /// Arrays are reference types, so this setter stores the caller's array itself, and later
        /// changes to that array show through this property.
        /// </summary>
        public byte[] Logo_Data { get; set; }
        public string Logo_Tipo_Contenido { get; set; }
        public DateTime? Logo_Fecha_Actualizacion { get; set; }
    }
}
