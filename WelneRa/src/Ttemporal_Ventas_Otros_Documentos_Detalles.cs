/*
 * Holds one flat record of nullable auto-properties plus an int Unico, with no logic. Sub_Total,
 * Neto, Itbis and Monto are stored as given and never computed from Cantidad, Precio, Descuento or
 * Tasa_Itbis. With lifted arithmetic, a null in any of these operands makes the result null; for
 * example, a Cantidad of 3 times a null Precio gives null.
 */
using System;
namespace WelneRa
{
    public class Ttemporal_Ventas_Otros_Documentos_Detalles
    {
       public int Unico { get; set; }
       public string? Identificadortemp { get; set; }
       public int? Identificador_Id { get; set; }
       public int? Producto_Id { get; set; }
       public string? Descripcion { get; set; }
       public decimal? Cantidad { get; set; }
       public decimal? Precio { get; set; }
       public decimal? Sub_Total { get; set; }
       public decimal? Descuento { get; set; }
       public decimal? Neto { get; set; }
       public decimal? Tasa_Itbis { get; set; }
       public decimal? Itbis { get; set; }
       public decimal? Monto { get; set; }
       public int? Categoria_Id { get; set; }
       public string? Categoria { get; set; }
       public int? Umedida_Id { get; set; }
       public string? Umedida { get; set; }
       public string? Adicionado_Por { get; set; }
       public System.DateTime? Fecha_Adicionado { get; set; }
       public string? Modificado_Por { get; set; }
       public System.DateTime? Fecha_Modificado { get; set; }
       public bool? Esnulo { get; set; }
       public System.DateTime? Fechadeleted { get; set; }
       public decimal? Precio_Sin_Itbis { get; set; }
       public string? Nivel_Precio { get; set; }
       public bool? Esoferta { get; set; }
       /// <summary>
       /// Nothing here keeps Itemnumero unique or ordered among rows that share an
       /// Identificador_Id.
       /// </summary>
       public int? Itemnumero { get; set; }
       public bool? Esexcentoitbis { get; set; }
       /// <summary>
       /// This is a decimal? here but a bool? in Ttemporal_Ventas_Detalles, so the two same-named
       /// members cannot be copied across without a mapping.
       /// </summary>
       public decimal? Precioconitbis { get; set; }
    }
}
