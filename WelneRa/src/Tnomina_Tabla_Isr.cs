/*
 * Holds one bracket of an income tax scale for a company and fiscal year: a
 * Monto_Desde–Monto_Hasta range, a fixed amount and a rate on the excess, plus an active flag and
 * audit fields. No calculation happens here.
 */
using WelneRa;
using System;
using System.Text.Json.Serialization;

namespace WelneRa
{
    /// <summary>
    /// Escala progresiva oficial de retención de Impuesto Sobre la Renta (ISR) anual 
    /// en República Dominicana por rangos y tasas marginales.
    /// </summary>
    public class Tnomina_Tabla_Isr
    {
        public int Unico { get; set; }
        public int Tramo_Id { get; set; } = 1;
        public int Empresa_Id { get; set; } = 1;
        /// <summary>
        /// Defaults to the year of the local date when the object is built, so a row created for a
        /// different fiscal year must set this value explicitly.
        /// </summary>
        public int Anio_Fiscal { get; set; } = DateTime.Today.Year;
        public decimal Monto_Desde { get; set; }
        public decimal Monto_Hasta { get; set; }
        public decimal Cuota_Fija { get; set; } = 0.0m;
        public decimal Tasa_Excedente { get; set; } = 0.0m;
        public string Descripcion { get; set; }
        public bool EsActivo { get; set; } = true;
        public string Usuario_Creacion { get; set; } = "SISTEMA";
        public DateTime Fecha_Creacion { get; set; } = DateTime.Now;
        public string Adicionado_Por { get; set; } = "SISTEMA";
        public DateTime Fecha_Adicionado { get; set; } = DateTime.Now;
        public string? Usuario_Modificacion { get; set; }
        public DateTime? Fecha_Modificacion { get; set; }
        public string? Modificado_Por { get; set; }
        public DateTime? Fecha_Modificado { get; set; }
        public DateTime? Fecha_Deleted { get; set; }
    }
}
