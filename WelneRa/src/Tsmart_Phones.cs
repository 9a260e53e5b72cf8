/*
 * Holds one device row with Smart_Uid and Usuario as non-nullable strings. Approval data, the
 * Empleado_Id link, the deletion date, Platform and coordinates are all optional.
 */
using System;

namespace WelneRa
{
    public class Tsmart_Phones
    {

        public int Unico { get; set; }
        public string Smart_Uid { get; set; }
        public string Usuario { get; set; }
        public bool Esactivo { get; set; }
        public string Adicionado_Por { get; set; }
        public DateTime Fecha_Adicionado { get; set; }
        public string Modificado_Por { get; set; }
        public DateTime? Fecha_Modificado { get; set; }
        public string? Aprobado_Por { get; set; }
        public DateTime? Fecha_Aprobado { get; set; }
        public int? Empleado_Id { get; set; }
        public DateTime ? Fecha_Deleted { get; set; }
        public string? Platform { get; set; }
        /// <summary>
        /// Latitude and Longitude are nullable decimals, so a device with no stored position reads
        /// null rather than 0.
        /// </summary>
        public decimal? Latitude { get; set; }
        public decimal? Longitude { get; set; }
    }
}
