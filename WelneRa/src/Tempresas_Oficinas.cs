/*
 * Holds one office of a company: name, Tipo, address, two phones, optional place ids, an optional
 * Oficina_Madre_Id, coordinates, manager contact, Email, work and accounting dates, a closing
 * time, the Esactivo and Esprincipal flags and audit stamps.
 */
using System;

namespace WelneRa
{
    public class Tempresas_Oficinas
    {
        public int Unico { get; set; }
        public int Empresa_Id { get; set; }
        public int Oficina_Id { get; set; }
        public string Nombre { get; set; }
        public string Tipo { get; set; }
        public string Direccion { get; set; }
        public string Telefono1 { get; set; }
        public string Telefono2 { get; set; }
        public int? Pais_Id { get; set; }
        public int? Provincia_Id { get; set; }
        public int? Municipio_Id { get; set; }
        public int? Oficina_Madre_Id { get; set; }
        /// <summary>
        /// Latitud and Longitud are decimal? with no range check, so a value such as 200 is
        /// accepted.
        /// </summary>
        public decimal? Latitud { get; set; }
        public decimal? Longitud { get; set; }
        public string Gerente { get; set; }
        public string Telefonos_Gerente { get; set; }
        public string Email { get; set; }
        public DateTime? Fecha_Trabajo { get; set; }
        public DateTime? Fecha_Contable { get; set; }
        public bool Esactivo { get; set; }
        public string Adicionado_Por { get; set; }
        public DateTime Fecha_Adicionado { get; set; }
        public string Modificado_Por { get; set; }
        public DateTime? Fecha_Modificado { get; set; }
        /// <summary>
        /// A TimeSpan can be longer than one day or negative, and nothing here limits it.
        /// </summary>
        public TimeSpan? Hora_Cierre { get; set; }
        public bool? Esprincipal { get; set; }
    }
}
