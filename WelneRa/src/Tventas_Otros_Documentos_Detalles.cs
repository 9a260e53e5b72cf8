/*
 * Maps one line of "ventas_otros_documentos_detalles". Most quantities and amounts are
 * non-nullable, and the category and unit names are kept next to their ids.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace WelneRa
{
    [Table("ventas_otros_documentos_detalles")]
    public class Tventas_Otros_Documentos_Detalles
    {
        [Key]
        public int Unico { get; set; }
        public int Identificador_Id { get; set; }
        public int Producto_Id { get; set; }
        public string Descripcion { get; set; }
        public decimal Cantidad { get; set; }
        public decimal Precio { get; set; }
        public decimal Sub_Total { get; set; }
        public decimal Descuento { get; set; }
        /// <summary>
        /// Neto is the only nullable amount among the line totals. The others default to 0.
        /// </summary>
        public decimal? Neto { get; set; }
        public decimal Tasa_Itbis { get; set; }
        public decimal Itbis { get; set; }
        public decimal Total { get; set; }
        public int Categoria_Id { get; set; }
        /// <summary>
        /// Categoria and Umedida store names next to Categoria_Id and Umedida_Id. Nothing here
        /// keeps them in step.
        /// </summary>
        public string Categoria { get; set; }
        public int Umedida_Id { get; set; }
        public string Umedida { get; set; }
        public string Adicionado_Por { get; set; }
        public DateTime Fecha_Adicionado { get; set; }
        public string Modificado_Por { get; set; }
        public DateTime? Fecha_Modificado { get; set; }
        public bool Esnulo { get; set; }
        public DateTime? Fechadeleted { get; set; }
        public decimal? Precio_Sin_Itbis { get; set; }
        public string Nivel_Precio { get; set; }
        public bool? Esoferta { get; set; }
        public int? Itemnumero { get; set; }
        public bool? Esinventario { get; set; }
        public bool? Esexcentoitbis { get; set; }
        /// <summary>
        /// This is a decimal? here, while the column of the same name in Tventas_Detalles is a
        /// bool?.
        /// </summary>
        public decimal? Precioconitbis { get; set; }
    }
}
