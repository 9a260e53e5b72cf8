/*
 * Stores one line of a reconciliation under a Conciliacion_Id. It holds the date, account,
 * concept, debit and credit amounts, an optional entry id, a ledger account, a type and audit
 * fields.
 */
namespace WelneRa;
public class Tbancos_Conciliaciones_Detalles
{
  public int Unico { get; set; }  
  public int Conciliacion_Id { get; set; }  
  public DateTime Fecha { get; set; }  
  public int Oficina_Id { get; set; }  
  public int Cuenta_Banco_Id { get; set; }  
  public string? Cuenta_Banco_No { get; set; }
  public string? Concepto_Id { get; set; }
  public string? Concepto { get; set; }
  /// <summary>
  /// Debito and Credito are separate non-negative-by-convention-free decimals. A line can carry
  /// values in both, because nothing here prevents it.
  /// </summary>
  public decimal Debito { get; set; }  
  public decimal Credito { get; set; }  
  /// <summary>
  /// Nullable. It is kept as a field, and the line itself is not removed.
  /// </summary>
  public DateTime? Fecha_Deleted { get; set; }  
  public int? Asiento_Id { get; set; }  
  /// <summary>
  /// The explicit null matches the default that a nullable string already has.
  /// </summary>
  public string? Cuenta_Contable { get; set; } = null;
  public string? Tipo { get; set; } = null;
  public string? Adicionado_Por { get; set; }
  public DateTime Fecha_Adicionado { get; set; }
  public string? Modificado_Por { get; set; }
  public DateTime? Fecha_Modificado { get; set; }
}
