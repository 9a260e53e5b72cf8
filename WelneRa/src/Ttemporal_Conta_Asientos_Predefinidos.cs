/*
 * Holds one predefined accounting entry line as plain settable properties: a concept, a debit and
 * a credit account, an auxiliary code, an amount, a date and audit stamps.
 */
namespace WelneRa;

public class Ttemporal_Conta_Asientos_Predefinidos
{
    public int Unico { get; set; }
    public string? Identificadortemp { get; set; }
    public int? Plantilla_Id { get; set; }
    public int? Empresa_Id { get; set; }
    public string? Concepto { get; set; }
    public string? Cuenta_Debito { get; set; }
    public string? Cuenta_Credito { get; set; }
    public int? Codigo_Auxiliar { get; set; }
    public string? Adicionado_Por { get; set; }
    public DateTime? Fecha_Adicionado { get; set; }
    public string? Modificado_Por { get; set; }
    public DateTime? Fecha_Modificado { get; set; }
    public decimal? Monto { get; set; }
    public DateTime? Fecha { get; set; }
}
