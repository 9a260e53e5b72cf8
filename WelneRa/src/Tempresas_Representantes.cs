/*
 * Holds one person linked to a company and office: Cedularnc, names, Sexo, address, phones,
 * Estado_Civil, Titulo, an optional Municipio_Id, role flags together with Nooficio, the Esactivo
 * flag, a deletion date and audit stamps.
 */
using System;

namespace WelneRa
{
    public class Tempresas_Representantes
    {
        public int Unico { get; set; }
        public int Empresa_Id { get; set; }
        public string Cedularnc { get; set; }
        public string Nombres { get; set; }
        public string Apellidos { get; set; }
        public string Sexo { get; set; }
        public string Direccion { get; set; }
        public string Telefono1 { get; set; }
        public string Telefono2 { get; set; }
        public string Estado_Civil { get; set; }
        public int Oficina_Id { get; set; }
        /// <summary>
        /// The role flags Esabogado, Esnotario, Esalguacil, Esgerente and Estestigo are independent
        /// bools, so one instance can have several of them set at once, or none.
        /// </summary>
        public bool Esabogado { get; set; }
        public bool Esnotario { get; set; }
        public bool Esalguacil { get; set; }
        public string Nooficio { get; set; }
        public bool Esgerente { get; set; }
        public bool Estestigo { get; set; }
        public bool Esactivo { get; set; }
        public string Adicionado_Por { get; set; }
        public DateTime Fecha_Adicionado { get; set; }
        public string Modificado_Por { get; set; }
        public DateTime? Fecha_Modificado { get; set; }
        public DateTime? Fecha_Deleted { get; set; }
        public string Titulo { get; set; }
        public int? Municipio_Id { get; set; }
    }
}
