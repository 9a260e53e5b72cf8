/*
 * Stores one monthly bank reconciliation for an account and office. It holds the bank-side figures
 * (balance, checks and deposits in transit, bank debit and credit notes, reconciled balance) and
 * the book-side figures, plus a difference, flags, comments and audit fields.
 */
namespace WelneRa;

public class Tbancos_Conciliaciones
{
  public int Unico { get; set; }  
  public int Conciliacion_Id { get; set; }  
  public int Cuenta_Id { get; set; }  
  public string? Cuenta_Numero { get; set; }
  public string? Cuenta_Contable { get; set; }
  public int Oficina_Id { get; set; }  
  /// <summary>
  /// Anio and Mes are plain ints. The class does not check that Mes falls between 1 and 12.
  /// </summary>
  public int Anio { get; set; }  
  public int Mes { get; set; }  
  public decimal Balance_En_Banco { get; set; }  
  public decimal Cheques_En_Transitos { get; set; }  
  public decimal Depositos_En_Transitos { get; set; }  
  /// <summary>
  /// The bank notes are nullable, while Nota_Debito_Libro and Nota_Credito_Libro are not, so only
  /// the bank side can be absent.
  /// </summary>
  public decimal? Nota_Debito_Banco { get; set; }
  public decimal? Nota_Credito_Banco { get; set; }
  /// <summary>
  /// Balance_Conciliado_Banco and Balance_Conciliado_Libro are stored as assigned. They are not
  /// computed from the transit and note amounts.
  /// </summary>
  public decimal Balance_Conciliado_Banco { get; set; }  
  public decimal Balance_En_Libro { get; set; }  
  public decimal Nota_Debito_Libro { get; set; }  
  public decimal Nota_Credito_Libro { get; set; }  
  public decimal Balance_Conciliado_Libro { get; set; }  
  public string? Comentario { get; set; }
  /// <summary>
  /// Esnulo and Esconciliado are independent, so both can be true at once.
  /// </summary>
  public bool Esnulo { get; set; }
  public bool Esconciliado { get; set; }
  public DateTime? Fecha { get; set; }  
  public string? Conciliado_Por { get; set; }
  public string? Adicionado_Por { get; set; }
  public DateTime Fecha_Adicionado { get; set; }
  public string? Modificado_Por { get; set; }
  public DateTime? Fecha_Modificado { get; set; }
  /// <summary>
  /// Nullable, and not computed from the two reconciled balances.
  /// </summary>
  public decimal? Diferencia { get; set; }  
}
