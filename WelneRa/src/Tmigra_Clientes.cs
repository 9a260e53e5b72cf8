/*
 * Holds one client record with its Codigo_Anterior: names, phones, address and municipality as
 * text, an invoice number and amount, start and end dates, debit, credit and total sums, an
 * optional Entidad_Id and audit stamps.
 */
using System;

namespace WelneRa
{
    public class Tmigra_Clientes
    {
        public int Unico { get; set; }
        /// <summary>
        /// String and string are the same type, so these fields behave like the string ones below.
        /// </summary>
        public String Nombres { get; set; }
        public String Telefonos { get; set; }
        public String Direccion { get; set; }
        public String Municipio { get; set; }
        public string Codigo_Anterior { get; set; }
        public string Factura_No { get; set; }
        public decimal? Factura_Monto { get; set; }
        public DateTime? Fecha_Inicial { get; set; }
        public decimal? Total_Debito { get; set; }
        public decimal? Total_Credito { get; set; }
        public decimal? Total { get; set; }
        public DateTime? Fecha_Final { get; set; }
        public int? Entidad_Id { get; set; }
        public string? Adicionado_Por { get; set; }
        public DateTime? Fecha_Adicionado { get; set; }
        public string? Modificado_Por { get; set; }
        public DateTime? Fecha_Modificado { get; set; }
    }
}
