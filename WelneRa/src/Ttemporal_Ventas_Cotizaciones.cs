/*
 * Holds one flat record of nullable auto-properties around a non-nullable int Unico, with no
 * logic. Total is not computed from Sub_Total, Total_Itbis and Total_Descuento, so the object
 * accepts any combination and each value has to be set explicitly. Esnulo is a three-state bool?,
 * so an unset value is null rather than false.
 */
using System;
namespace WelneRa
{
    public class Ttemporal_Ventas_Cotizaciones
    {
       public int Unico { get; set; }
       public string? Identificadortemp { get; set; }
       /// <summary>
       /// Nullable here and in Ttemporal_Ventas_Cotizaciones_Detalles. Comparing two int? values
       /// with == is true when both are null, so a match on this id also pairs rows where it was
       /// never set unless null is excluded.
       /// </summary>
       public int? Cotizacion_Id { get; set; }
       public int? Empresa_Id { get; set; }
       public int? Oficina_Id { get; set; }
       public System.DateTime? Fecha { get; set; }
       public int? Entidad_Id { get; set; }
       public string? Nombre { get; set; }
       public string? Cedularnc { get; set; }
       public string? Telefono { get; set; }
       public string? Direccion { get; set; }
       public decimal? Sub_Total { get; set; }
       public decimal? Total_Itbis { get; set; }
       public decimal? Total_Descuento { get; set; }
       public decimal? Total { get; set; }
       public int? Caja_Id { get; set; }
       /// <summary>
       /// Stored as given, and not computed from Fecha and Dias_Credito; a new instance leaves it
       /// null even when both of those are set.
       /// </summary>
       public System.DateTime? Fecha_Vencemiento { get; set; }
       public bool? Esnulo { get; set; }
       public System.DateTime? Fecha_Anulado { get; set; }
       public string? Anulado_Por { get; set; }
       public string? Comentario_Anulacion { get; set; }
       public string? Adicionado_Por { get; set; }
       public System.DateTime? Fecha_Adicionado { get; set; }
       public string? Modificado_Por { get; set; }
       public System.DateTime? Fecha_Modificado { get; set; }
       public string? Aprobado_Por { get; set; }
       public System.DateTime? Fecha_Aprobado { get; set; }
       public int? Factura_Id { get; set; }
       public int? Vendedor_Id { get; set; }
       public string? Vendedor_Nombre { get; set; }
       public int? Dias_Credito { get; set; }
    }
}
