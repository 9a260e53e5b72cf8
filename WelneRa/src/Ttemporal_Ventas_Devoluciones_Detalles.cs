/*
 * Holds one flat record of nullable auto-properties plus an int Unico, with no logic. Sub_Total,
 * Itbis and Total are stored as given rather than computed from Cantidad_Adevolver, Precio and
 * Tasa_Itbis. Any lifted arithmetic over them yields null when an operand is null.
 */
using System;
namespace WelneRa
{
    public class Ttemporal_Ventas_Devoluciones_Detalles
    {
       public int Unico { get; set; }
       public string? Identificadortemp { get; set; }
       public int? Identificador_Id { get; set; }
       public int? Producto_Id { get; set; }
       public string? Descripcion { get; set; }
       public decimal? Cantidad { get; set; }
       public decimal? Precio { get; set; }
       /// <summary>
       /// Stored beside Cantidad with no check here, so a value above Cantidad or below zero is
       /// accepted.
       /// </summary>
       public decimal? Cantidad_Adevolver { get; set; }
       public decimal? Sub_Total { get; set; }
       public decimal? Tasa_Itbis { get; set; }
       public decimal? Itbis { get; set; }
       public decimal? Total { get; set; }
       /// <summary>
       /// Esinventario, Esoferta and Esnulo are three-state bool?, so an unset flag reads null, not
       /// false.
       /// </summary>
       public bool? Esinventario { get; set; }
       public bool? Esoferta { get; set; }
       public bool? Esnulo { get; set; }
       public System.DateTime? Fecha_Deleted { get; set; }
       public string? Adicionado_Por { get; set; }
       public System.DateTime? Fecha_Adicionado { get; set; }
       public string? Modificado_Por { get; set; }
       public System.DateTime? Fecha_Modificado { get; set; }
       public int? Categoria_Id { get; set; }
       public int? Umedida_Id { get; set; }
       public decimal? Costo { get; set; }
       public int? Itemnumero { get; set; }
       public string? Codigo_Barra { get; set; }
    }
}
