/*
 * Holds one flat record of nullable auto-properties plus an int Unico that defaults to 0, and has
 * no behavior. Monto and Monto_Us are independent, and no exchange rate is stored or applied here.
 * Fecha_Vencimiento is not derived from Fecha and Dias_Credito: setting Dias_Credito to 30 leaves
 * Fecha_Vencimiento null until it is assigned, for example as Fecha.Value.AddDays(30). Lifted
 * arithmetic over the nullable decimals yields null when an operand is null.
 */
using System;
namespace WelneRa
{
    public class Ttemporal_Ventas_Otros_Documentos
    {
       public int Unico { get; set; }
       public string? Identificadortemp { get; set; }
       /// <summary>
       /// An int? here, so assigning it to the long? Identificador_Id of Ttemporal_Ventas widens
       /// implicitly, while the reverse needs an explicit cast.
       /// </summary>
       public int? Identificador_Id { get; set; }
       public string? Tipo { get; set; }
       public int? Numero { get; set; }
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
       /// <summary>
       /// Not computed from Sub_Total, Total_Itbis and Total_Descuento, so each has to be set by
       /// the caller.
       /// </summary>
       public decimal? Monto { get; set; }
       public decimal? Monto_Us { get; set; }
       public int? Caja_Id { get; set; }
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
       public int? Dias_Credito { get; set; }
       public System.DateTime? Fecha_Vencimiento { get; set; }
       public string? Estatus_Id { get; set; }
       public string? Estatus { get; set; }
       public int? Vendedor_Id { get; set; }
       public string? Vendedor_Nombre { get; set; }
       /// <summary>
       /// A separate member from Telefono, and nothing keeps the two in step.
       /// </summary>
       public string? Telefonos { get; set; }
       public string? Moneda { get; set; }
       public decimal? Porcdescto { get; set; }
    }
}
