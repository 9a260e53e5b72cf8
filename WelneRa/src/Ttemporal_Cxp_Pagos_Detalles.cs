/*
 * Holds one line of a payment applied to a payable: payment and payable ids, invoice number,
 * concept, the pending and paid amounts, a null flag and deletion date, with audit stamps.
 */
namespace WelneRa;

public class Ttemporal_Cxp_Pagos_Detalles
{
    public int Unico { get; set; }
    public string? Identificadortemp { get; set; }
    public long? Pago_Id { get; set; }
    public int? Cxp_Id { get; set; }
    public string? Factura_Numero { get; set; }
    public string? Concepto { get; set; }
    public decimal? Monto_Pendiente { get; set; }
    public decimal? Monto_Apagar { get; set; }
    public bool? Esnulo { get; set; }
    public DateTime? Fecha_Deteled { get; set; }
    public string? Adicionado_Por { get; set; }
    public DateTime? Fecha_Adicionado { get; set; }
    public string? Modificado_Por { get; set; }
    public DateTime? Fecha_Modificado { get; set; }
}
