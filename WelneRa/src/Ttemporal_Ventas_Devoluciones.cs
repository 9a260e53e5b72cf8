/*
 * Holds one flat record of nullable auto-properties plus an int Unico that defaults to 0, with no
 * logic. Identificador_Id and Factura_Id are int?, and Total is not computed from Sub_Total and
 * Total_Itbis, so every total has to be assigned. Lifted arithmetic over these decimals yields
 * null if any operand is null.
 */
using System;
namespace WelneRa
{
    public class Ttemporal_Ventas_Devoluciones
    {
       public int Unico { get; set; }
       public string? Identificadortemp { get; set; }
       public int? Identificador_Id { get; set; }
       public int? Factura_Id { get; set; }
       public int? Factura_No { get; set; }
       public System.DateTime? Fecha { get; set; }
       public int? Entidad_Id { get; set; }
       public string? Cedularnc { get; set; }
       public string? Anombre { get; set; }
       public string? Telefono1 { get; set; }
       public string? Telefono2 { get; set; }
       public string? Direccion { get; set; }
       public string? Ncf_Modificado { get; set; }
       public int? Tiponcf { get; set; }
       public string? Ncf { get; set; }
       public decimal? Sub_Total { get; set; }
       public decimal? Total_Itbis { get; set; }
       /// <summary>
       /// Nothing here relates Total to Factura_Monto, so a Total larger than Factura_Monto is
       /// accepted.
       /// </summary>
       public decimal? Total { get; set; }
       public string? Comentario { get; set; }
       public string? Adicionado_Por { get; set; }
       public System.DateTime? Fecha_Adicionado { get; set; }
       public string? Modificado_Por { get; set; }
       public System.DateTime? Fecha_Modificado { get; set; }
       public string? Estatus { get; set; }
       public string? Estatus_Id { get; set; }
       public int? Empresa_Id { get; set; }
       public int? Oficina_Id { get; set; }
       public string? Concepto { get; set; }
       public string? Tipo { get; set; }
       public decimal? Factura_Monto { get; set; }
       /// <summary>
       /// A plain decimal?, and the class does not fix its scale or apply it to Sub_Total.
       /// </summary>
       public decimal? Porcdescto { get; set; }
       public string? Anulado_Por { get; set; }
       /// <summary>
       /// Fecha_Anulado and Anulado_Por are independent nullable members, so one can be set without
       /// the other.
       /// </summary>
       public System.DateTime? Fecha_Anulado { get; set; }
    }
}
