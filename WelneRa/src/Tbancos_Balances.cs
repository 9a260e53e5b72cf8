/*
 * Stores one balance per bank account and date: office, account number, ledger account, balance
 * amount and audit fields.
 */
namespace WelneRa;

public class Tbancos_Balances
{
  public int Unico { get; set; }  
  public int Cuenta_Banco_Id { get; set; }  
  public int Oficina_Id { get; set; }  
  public string? Cuenta_Banco_No { get; set; }
  public string? Cuenta_Contable { get; set; }
  public DateTime Fecha { get; set; }  
  /// <summary>
  /// Stored as assigned. It is not computed from movements here.
  /// </summary>
  public decimal Balance { get; set; }  
  public string? Adicionado_Por { get; set; }
  public DateTime Fecha_Adicionado { get; set; }
  public string? Modificado_Por { get; set; }
  public DateTime? Fecha_Modificado { get; set; }  
}
