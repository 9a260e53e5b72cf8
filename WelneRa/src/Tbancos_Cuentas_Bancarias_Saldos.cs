/*
 * Stores one balance per account and date: ledger account, amount, a void flag, a deletion date
 * and an optional company.
 */
namespace WelneRa;

public class Tbancos_Cuentas_Bancarias_Saldos
{
  public int Unico { get; set; }  
  public DateTime Fecha { get; set; }  
  public int Cuenta_Id { get; set; }  
  public string? Cuenta_Contable { get; set; }
  public decimal Saldo { get; set; }  
  /// <summary>
  /// Esnulo and Fecha_Deleted are separate. Setting one does not set the other.
  /// </summary>
  public bool Esnulo { get; set; }
  public string? Adicionado_Por { get; set; }
  public DateTime Fecha_Adicionado { get; set; }
  public string? Modificado_Por { get; set; }
  public DateTime? Fecha_Modificado { get; set; }
  public DateTime? Fecha_Deleted { get; set; }  
  /// <summary>
  /// Nullable, so a balance can have no company.
  /// </summary>
  public int? Empresa_Id { get; set; }  
}
