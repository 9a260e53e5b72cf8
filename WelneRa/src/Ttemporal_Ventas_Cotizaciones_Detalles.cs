/*
 * Holds one flat record of nullable auto-properties plus an int Unico that defaults to 0, with no
 * logic. Sub_Total, Neto, Itbis and Monto sit beside Cantidad, Precio, Descuento and Tasa_Itbis,
 * and none is computed from the others here. Lifted decimal arithmetic over these members gives
 * null when any operand is null; for example, a Cantidad of 2 times a null Precio yields null.
 */
using System;
namespace WelneRa
{
    public class Ttemporal_Ventas_Cotizaciones_Detalles
    {
       public int Unico { get; set; }
       public string? Identificadortemp { get; set; }
       /// <summary>
       /// Nothing here keeps Itemnumero unique or ordered among rows that share a Cotizacion_Id.
       /// </summary>
       public int? Itemnumero { get; set; }
       public int? Cotizacion_Id { get; set; }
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
       /// <summary>
       /// Kept separately from Precio, and the class does not apply Tasa_Itbis to get one from the
       /// other.
       /// </summary>
       public decimal? Precio_Sin_Itbis { get; set; }
       public bool? Esoferta { get; set; }
       public string? Nivel_Precio { get; set; }
    }
}
