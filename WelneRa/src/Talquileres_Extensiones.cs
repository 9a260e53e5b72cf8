/*
 * Stores one extension of a rental's end date. It keeps the old and new end dates, the extra days
 * and hours, the extra amount, tax, total and deposit, an optional invoice, and who authorized it
 * and why.
 */
namespace WelneRa;

public class Talquileres_Extensiones
{
  public int Unico { get; set; }  
  public int Extension_Id { get; set; }  
  public int Alquiler_Id { get; set; }  
  public int Empresa_Id { get; set; }  
  public int Oficina_Id { get; set; }  
  public DateTime Fecha_Extension { get; set; }  
  /// <summary>
  /// Both end dates are kept. Nothing here checks that Fecha_Fin_Nueva is later than
  /// Fecha_Fin_Anterior.
  /// </summary>
  public DateTime Fecha_Fin_Anterior { get; set; }  
  public DateTime Fecha_Fin_Nueva { get; set; }  
  /// <summary>
  /// Decimal, so fractional days or hours can be stored.
  /// </summary>
  public decimal Dias_Adicionales { get; set; }  
  public decimal Horas_Adicionales { get; set; }  
  /// <summary>
  /// Monto_Adicional, Itbis_Adicional and Total_Adicional are stored as assigned. Total_Adicional
  /// is not summed from the other two.
  /// </summary>
  public decimal Monto_Adicional { get; set; }  
  public decimal Itbis_Adicional { get; set; }  
  public decimal Total_Adicional { get; set; }  
  public decimal Deposito_Adicional { get; set; }  
  public int? Factura_Id { get; set; }  
  public string Usuario_Autoriza { get; set; } = string.Empty;
  public string? Motivo { get; set; }  
  public string Adicionado_Por { get; set; } = string.Empty;
  public DateTime Fecha_Adicionado { get; set; }  
}
