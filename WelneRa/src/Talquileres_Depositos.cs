/*
 * Stores one deposit movement for an Alquiler_Id: date, movement type, amount, optional payment
 * form, reference, cash register and receipt links, the user, and a reason. Unlike most of these
 * records, it has no modify audit fields.
 */
namespace WelneRa;

public class Talquileres_Depositos
{
  public int Unico { get; set; }  
  public int Deposito_Id { get; set; }  
  public int Alquiler_Id { get; set; }  
  public int Empresa_Id { get; set; }  
  public int Oficina_Id { get; set; }  
  public DateTime Fecha { get; set; }  
  /// <summary>
  /// Starts empty, so a new movement has no kind until one is assigned.
  /// </summary>
  public string Tipo_Movimiento { get; set; } = string.Empty;
  /// <summary>
  /// A single decimal amount. The class does not limit its sign or range.
  /// </summary>
  public decimal Monto { get; set; }  
  public int? Forma_Pago_Id { get; set; }  
  public string? Referencia { get; set; }  
  public int? Caja_Id { get; set; }  
  public int? Recibo_Caja_Id { get; set; }  
  public string Usuario_Id { get; set; } = string.Empty;
  public string? Motivo { get; set; }  
  public string Adicionado_Por { get; set; } = string.Empty;
  public DateTime Fecha_Adicionado { get; set; }  
}
