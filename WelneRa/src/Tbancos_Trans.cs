/*
 * Stores one bank transaction for an account. It holds the type, number, reference, concept,
 * beneficiary, amount, debit and credit, print, void and received flags, and optional links to an
 * entry, loan, reconciliation, payment and request. It also has status fields and audit fields.
 */
namespace WelneRa;

public class Tbancos_Trans
{
  public int Unico { get; set; }  
  public int Trans_Id { get; set; }  
  public DateTime Fecha { get; set; }  
  public int Empresa_Id { get; set; }  
  public int Oficina_Id { get; set; }  
  public int Cuenta_Id { get; set; }  
  public string? Cuenta_Numero { get; set; }
  public string? Tipo { get; set; }
  /// <summary>
  /// A long, so numbers beyond the int range fit.
  /// </summary>
  public long Numero { get; set; }  
  public string? Referencia { get; set; }
  public string? Concepto { get; set; }
  public string? Beneficiario { get; set; }
  /// <summary>
  /// Monto is nullable, while Debito and Credito are plain decimals that start at 0. None of them
  /// is derived from another.
  /// </summary>
  public decimal? Monto { get; set; }  
  /// <summary>
  /// Esimpreso, Impreso_Por and Fecha_Impreso are set independently.
  /// </summary>
  public bool Esimpreso { get; set; }
  public string? Impreso_Por { get; set; }
  public DateTime? Fecha_Impreso { get; set; }  
  public decimal Debito { get; set; }  
  public decimal Credito { get; set; }  
  public string? Digitado_Por { get; set; }
  public int? Asiento_Id { get; set; }  
  public int? Prestamo_Id { get; set; }  
  /// <summary>
  /// Esnulo, Anulado_Por and Fecha_Anulado are not linked. Setting the flag fills in nothing else.
  /// </summary>
  public bool Esnulo { get; set; }
  public string? Anulado_Por { get; set; }
  public DateTime? Fecha_Anulado { get; set; }  
  public bool Esrecibido { get; set; }
  /// <summary>
  /// Nullable. Tbancos_Conciliaciones has a property with the same name.
  /// </summary>
  public int? Conciliacion_Id { get; set; }  
  public string? Adicionado_Por { get; set; }
  public DateTime Fecha_Adicionado { get; set; }
  public string? Modificado_Por { get; set; }
  public DateTime? Fecha_Modificado { get; set; }
  /// <summary>
  /// Estatus_Id and Estatus are both strings and are stored separately.
  /// </summary>
  public string? Estatus_Id { get; set; }
  public string? Estatus { get; set; }
  public int? Pago_Id { get; set; }  
  /// <summary>
  /// A nullable long.
  /// </summary>
  public long? Solicitud_Id { get; set; }  
}
