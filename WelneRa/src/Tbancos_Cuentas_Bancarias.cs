/*
 * Stores one bank account: bank, number, name, company, office, ledger account and flags. It also
 * holds a group of integer layout settings and an optional check sequence.
 */
namespace WelneRa;

public class Tbancos_Cuentas_Bancarias
{
  public int Unico { get; set; }  
  public int Cuenta_Id { get; set; }  
  public int Banco_Id { get; set; }  
  public string? Numero { get; set; }
  public string? Nombre { get; set; }
  /// <summary>
  /// Empresa_Id is nullable here while Oficina_Id is not.
  /// </summary>
  public int? Empresa_Id { get; set; }  
  public int Oficina_Id { get; set; }  
  public string? Cuenta_Contable { get; set; }
  public bool Esactivo { get; set; }
  public bool Escheques { get; set; }
  public string? Adicionado_Por { get; set; }
  public DateTime Fecha_Adicionado { get; set; }
  public string? Modificado_Por { get; set; }
  public DateTime? Fecha_Modificado { get; set; }
  /// <summary>
  /// The Posx, Posy and Maxcar properties are plain ints that start at 0. The class gives them no
  /// units and no bounds.
  /// </summary>
  public int Fecha_Posy { get; set; }  
  public int Dias_Posx { get; set; }  
  public int Mes_Posx { get; set; }  
  public int Anio_Posx { get; set; }  
  public int Nombre_Posy { get; set; }  
  public int Nombre_Posx { get; set; }  
  public int Nombre_Maxcar { get; set; }  
  public int Monto_Posy { get; set; }  
  public int Monto_Posx { get; set; }  
  public int Monto_Letra_Posy { get; set; }  
  public int Monto_Letra_Posx { get; set; }  
  public int Monto_Letra_Maxcar { get; set; }  
  public int Coletilla_Posy { get; set; }  
  public int Coletilla_Posx { get; set; }  
  public string? Codigo_Completo { get; set; }
  /// <summary>
  /// Esnomina is a nullable bool, unlike the plain bool flags above it.
  /// </summary>
  public bool? Esnomina { get; set; }  
  /// <summary>
  /// Nullable, so an account can have no sequence.
  /// </summary>
  public int? Secuencia_Cheques { get; set; }  
}
