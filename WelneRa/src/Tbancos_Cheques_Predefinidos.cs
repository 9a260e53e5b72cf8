/*
 * Stores a predefined check setup for a company and account: ledger account, concept and active
 * flag. It also keeps optional generation info: when and by whom, a beneficiary and an amount.
 */
namespace WelneRa;

public class Tbancos_Cheques_Predefinidos
{
  public int Unico { get; set; }  
  public int Id { get; set; }  
  public int Empresa_Id { get; set; }  
  public int Cuenta_Id { get; set; }  
  public string? Cuenta_Contable { get; set; }
  public string? Concepto { get; set; }
  public bool Esactivo { get; set; }
  public string? Adicionado_Por { get; set; }
  public DateTime Fecha_Adicionado { get; set; }
  public string? Modificado_Por { get; set; }
  public DateTime? Fecha_Modificado { get; set; }
  /// <summary>
  /// Ufecha_Generado, Generado_Por, Ubeneficiario and Umonto are all nullable, so an entry that was
  /// never generated leaves them empty.
  /// </summary>
  public DateTime? Ufecha_Generado { get; set; }  
  public string? Generado_Por { get; set; }
  public string? Ubeneficiario { get; set; }
  public decimal? Umonto { get; set; }  
}
