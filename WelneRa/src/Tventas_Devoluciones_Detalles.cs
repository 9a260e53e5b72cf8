/*
 * Maps one sales-return line of "ventas_devoluciones_detalles". Only the Schema namespace is
 * imported, no property has [Key], and every column, including Unico, is nullable.
 */
using System;
using System.ComponentModel.DataAnnotations.Schema;

namespace WelneRa
{
    [Table("ventas_devoluciones_detalles")]
    public class Tventas_Devoluciones_Detalles
    {
        /// <summary>
        /// Unico is an int? here, while in the other sale tables it is a non-nullable int.
        /// </summary>
        public int? Unico { get; set; }
        public int? Identificador_Id { get; set; }
        public int? Producto_Id { get; set; }
        public string Descripcion { get; set; }
        public decimal? Cantidad { get; set; }
        public decimal? Precio { get; set; }
        public decimal? Sub_Total { get; set; }
        public decimal? Tasa_Itbis { get; set; }
        public decimal? Itbis { get; set; }
        public decimal? Total { get; set; }
        public bool? Esinventario { get; set; }
        public bool? Esoferta { get; set; }
        public bool? Esnulo { get; set; }
        public DateTime? Fecha_Deleted { get; set; }
        public string Adicionado_Por { get; set; }
        public DateTime? Fecha_Adicionado { get; set; }
        public string Modificado_Por { get; set; }
        public DateTime? Fecha_Modificado { get; set; }
        public int? Categoria_Id { get; set; }
        public int? Umedida_Id { get; set; }
        public decimal? Costo { get; set; }
        /// <summary>
        /// This is nullable, unlike the non-nullable int column of the same name in
        /// Tventas_Detalles.
        /// </summary>
        public int? Indicador_Facturacion { get; set; }
    }
}
