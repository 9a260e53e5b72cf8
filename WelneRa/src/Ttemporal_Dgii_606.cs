/*
 * Holds one tax report row for a company over a date range. It carries the supplier id and name,
 * expense type, NCF and modified NCF, voucher and payment dates, amounts, withheld taxes, a tax
 * breakdown and text descriptions, all as settable properties.
 */
namespace WelneRa;

public class Ttemporal_Dgii_606
{
    public int Unico { get; set; }
    public string? Identificadortemp { get; set; }
    public int? Empresa_Id { get; set; }
    public string? Empresarnc { get; set; }
    public DateTime? Fecha_Desde { get; set; }
    public DateTime? Fecha_Hasta { get; set; }
    /// <summary>
    /// Periodo is an int? kept apart from Fecha_Desde and Fecha_Hasta. The class does not derive
    /// one from the others or check that Fecha_Desde comes before Fecha_Hasta.
    /// </summary>
    public int? Periodo { get; set; }
    public decimal? Total { get; set; }
    public string? Cedularnc { get; set; }
    public int? Tipo_Id { get; set; }
    public string? Tipo_Gastos { get; set; }
    public string? Ncf { get; set; }
    public string? Ncf_Modificado { get; set; }
    public DateTime? Fecha_Comprobante { get; set; }
    public DateTime? Fecha_Pago { get; set; }
    public decimal? Itbis { get; set; }
    public decimal? Itbis_Retenido { get; set; }
    public decimal? Monto { get; set; }
    public decimal? Renta_Retenida { get; set; }
    public string? Adicionado_Por { get; set; }
    public DateTime? Fecha_Adicionado { get; set; }
    public string? Modificado_Por { get; set; }
    public DateTime? Fecha_Modificado { get; set; }
    public string? Tipo { get; set; }
    public string? Referenciaid { get; set; }
    public string? Estatus { get; set; }
    public string? Nombre { get; set; }
    public decimal? Enservicios { get; set; }
    public decimal? Enbienes { get; set; }
    public decimal? Itbis_Proporcionalidad { get; set; }
    public decimal? Itbis_Costo { get; set; }
    public decimal? Itbis_Por_Adelantar { get; set; }
    public decimal? Itbis_Percivido { get; set; }
    /// <summary>
    /// Tipo_Retencion_Isr and Forma_Pago_Dgii are numeric codes stored next to their text forms,
    /// Tipo_Retencion_Descripcion and Forma_Pago_Descripcion, and nothing here keeps each pair
    /// matched.
    /// </summary>
    public int? Tipo_Retencion_Isr { get; set; }
    public decimal? Isr_Percivido { get; set; }
    public decimal? Impuesto_Selectivo_Consumo { get; set; }
    public decimal? Otros_Impuestos { get; set; }
    public decimal? Propina_Legal { get; set; }
    public int? Forma_Pago_Dgii { get; set; }
    public string? Tipo_Retencion_Descripcion { get; set; }
    public string? Forma_Pago_Descripcion { get; set; }
}
