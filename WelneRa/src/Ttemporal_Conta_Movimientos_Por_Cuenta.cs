/*
 * Holds one row of an account movement listing. It has the account and a date range, then an
 * entry's date, reference and concept with prior balance, debit, credit and balance.
 */
namespace WelneRa;

public class Ttemporal_Conta_Movimientos_Por_Cuenta
{
    public int Unico { get; set; }
    public string? Identificadortemp { get; set; }
    public string? Cuenta_Contable { get; set; }
    public DateTime? Fecha_Desde { get; set; }
    public DateTime? Fecha_Hasta { get; set; }
    public int? Empresa_Id { get; set; }
    /// <summary>
    /// Asiento_Id is long? here but int? in the journal header class, so assigning this value there
    /// needs an explicit cast.
    /// </summary>
    public long? Asiento_Id { get; set; }
    public DateTime? Fecha { get; set; }
    public string? Referencia { get; set; }
    public string? Concepto { get; set; }
    public decimal? Saldo_Anterior { get; set; }
    public decimal? Debito { get; set; }
    public decimal? Credito { get; set; }
    public decimal? Saldo { get; set; }
    public string? Adicionado_Por { get; set; }
    public DateTime? Fecha_Adicionado { get; set; }
    public string? Modificado_Por { get; set; }
    public DateTime? Fecha_Modificado { get; set; }
    public string? Descripcion_Cuenta { get; set; }
}
