/*
 * Records one row of Tprestamos_Detalle_Cobrado, a Recibo_Id-linked entry. For a loan and entry
 * number it gives the capital, interest, delay and other amounts with their Nivel values, plus
 * optional invoice, balance, officer and location fields.
 */
using System;
using System.ComponentModel.DataAnnotations;

// Table: Tprestamos_Detalle_Cobrado
namespace WelneRa
{
    public class Tprestamos_Detalle_Cobrado
    {
        // Campos de la tabla en base de dato en el servidor, las anotaciones ayudan a la tabla ORM.
        public int Unico { get; set; }
        public int Recibo_Id { get; set; }
        public System.DateTime Fecha { get; set; }
        public int Prestamo_Id { get; set; }
        public int? Oficina_Id { get; set; }
        public string Tipo_Prestamo_Sib { get; set; }
        public string Tipo { get; set; }
        public int No { get; set; }
        public decimal Capital { get; set; }
        public int Nivel_Capital { get; set; }
        public decimal Interes { get; set; }
        public int Nivel_Interes { get; set; }
        public decimal Demora { get; set; }
        public decimal Otros { get; set; }
        public bool Esnulo { get; set; }
        public string Adicionado_Por { get; set; }
        public System.DateTime Fecha_Adicionado { get; set; }
        public string Modificado_Por { get; set; }
        public DateTime? Fecha_Modificado { get; set; }
        public DateTime? Fechadeleted { get; set; }
        public string Concepto { get; set; }
        public int? Dias_Atrazo { get; set; }
        /// <summary>
        /// Factura_No is long? here but int? in Tprestamos_Devengo_Demora, so copying a value from
        /// this class into that one needs a cast that can overflow.
        /// </summary>
        public long? Factura_No { get; set; }
        public decimal? Monto_Inicial { get; set; }
        public decimal? Descuento { get; set; }
        /// <summary>
        /// Monto_Inicial, Descuento and Balance_Final are stored independently; the class does not
        /// compute Balance_Final from the other two.
        /// </summary>
        public decimal? Balance_Final { get; set; }
        public int? Oficial_Id { get; set; }
        public string Smart_Uid { get; set; }
        /// <summary>
        /// Latitude and Longitude are nullable decimals, so a row without a location keeps both
        /// null rather than 0, 0.
        /// </summary>
        public decimal? Latitude { get; set; }
        public decimal? Longitude { get; set; }
    }
}
