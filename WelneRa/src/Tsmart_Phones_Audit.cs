/*
 * Holds one entry that repeats the Smart_Uid, Usuario and Empleado_Id property names from
 * Tsmart_Phones, adding Fecha, a non-nullable Tipo and an optional Concepto. The coordinates are
 * nullable decimals, as in Tsmart_Phones.
 */
using System;

namespace WelneRa
{
    public class Tsmart_Phones_Audit
    {

        public int Unico { get; set; }
        public string Smart_Uid { get; set; }
        public DateTime Fecha { get; set; }
        public string Usuario { get; set; }
        public int? Empleado_Id { get; set; }
        public decimal? Latitude { get; set; }
        public decimal? Longitude { get; set; }
        public string Tipo { get; set; }
        public string? Concepto { get; set; }
        public string Adicionado_Por { get; set; }
        public DateTime? Fecha_Adicionado { get; set; }
        public string? Modificado_Por { get; set; }
        public DateTime? Fecha_Modificado { get; set; }
    }
}
