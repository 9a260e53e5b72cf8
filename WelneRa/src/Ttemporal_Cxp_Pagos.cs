/*
 * Holds one payment with audit stamps: company, office, date, payee entity and name, concept,
 * amount, payment form and document number, a null flag, and who applied it and when.
 */
namespace WelneRa;

public class Ttemporal_Cxp_Pagos
{
    public int Unico { get; set; }
    public string? Identificadortemp { get; set; }
    /// <summary>
    /// Pago_Id is int? here but long? in the payment detail class, so a detail's value needs a cast
    /// to fit this field.
    /// </summary>
    public int? Pago_Id { get; set; }
    public int? Empresa_Id { get; set; }
    public int? Oficina_Id { get; set; }
    public DateTime? Fecha { get; set; }
    public int? Entidad_Id { get; set; }
    public string? Beneficiario { get; set; }
    public string? Concepto { get; set; }
    public decimal? Monto { get; set; }
    public bool? Esnulo { get; set; }
    public string? Adicionado_Por { get; set; }
    public DateTime? Fecha_Adicionado { get; set; }
    public string? Modificado_Por { get; set; }
    public DateTime? Fecha_Modificado { get; set; }
    public string? Forma_Pago { get; set; }
    public string? Documento_Pagono { get; set; }
    public string? Aplicado_Por { get; set; }
    public DateTime? Fecha_Aplicado { get; set; }
    public int? Cuenta_Id { get; set; }
}
