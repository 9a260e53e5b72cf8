/*
 * Holds one line of a payable document. It carries the product, category and brand, quantity and
 * price, amounts from subtotal to amount to pay, tax flags, requisition id and received quantity,
 * and an account with its description and auxiliary code.
 */
namespace WelneRa;

public class Ttemporal_Cxp_Detalles
{
    public int Unico { get; set; }
    public string? Identificadortemp { get; set; }
    /// <summary>
    /// Itemnumero is a non-nullable int that starts at 0, while Item_Numero is a separate int? that
    /// starts at null, and the two are not linked.
    /// </summary>
    public int Itemnumero { get; set; }
    public long? Identificador_Id { get; set; }
    public int? Producto_Id { get; set; }
    public int? Categoria_Id { get; set; }
    public int? Marca_Id { get; set; }
    public string? Descripcion { get; set; }
    public decimal? Cantidad { get; set; }
    public decimal? Precio { get; set; }
    public decimal? Sub_Total { get; set; }
    public decimal? Descuento { get; set; }
    public decimal? Neto { get; set; }
    public decimal? Tasa_Itbis { get; set; }
    public decimal? Itbis { get; set; }
    public decimal? Total { get; set; }
    public decimal? Retencion_Itbis { get; set; }
    public decimal? Retencion_Neto { get; set; }
    public decimal? Monto_Apagar { get; set; }
    public bool? Esnulo { get; set; }
    public DateTime? Fecha_Deleted { get; set; }
    public int? Orden_Id { get; set; }
    public int? Item_Numero { get; set; }
    public string? Adicionado_Por { get; set; }
    public DateTime? Fecha_Adicionado { get; set; }
    public string? Modificado_Por { get; set; }
    public DateTime? Fecha_Modificado { get; set; }
    public bool? Esexcentoitbis { get; set; }
    public bool? Precioconitbis { get; set; }
    public bool? Esinventario { get; set; }
    /// <summary>
    /// Umedida_Id is a string here but int? in the product class, so copying between them needs a
    /// conversion.
    /// </summary>
    public string? Umedida_Id { get; set; }
    public long? Requisicion_Id { get; set; }
    public decimal? Cantidad_Recibida { get; set; }
    public bool? Esservicio { get; set; }
    public string? Cuenta_Contable { get; set; }
    public string? Descripcion_Cuenta { get; set; }
    public long? Codigo_Auxiliar { get; set; }
}
