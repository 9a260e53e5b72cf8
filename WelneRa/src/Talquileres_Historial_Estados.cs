/*
 * Stores one state change of a rental: the previous and new state text, when it changed, the user
 * and optional notes.
 */
namespace WelneRa;

public class Talquileres_Historial_Estados
{
  public int Unico { get; set; }  
  public int Historial_Id { get; set; }  
  public int Alquiler_Id { get; set; }  
  public int Empresa_Id { get; set; }  
  /// <summary>
  /// Nullable, so the first entry for a rental can have no previous state. Estado_Nuevo starts as
  /// the empty string instead.
  /// </summary>
  public string? Estado_Anterior { get; set; }  
  public string Estado_Nuevo { get; set; } = string.Empty;
  public DateTime Fecha_Cambio { get; set; }  
  public string Usuario_Id { get; set; } = string.Empty;
  public string? Observaciones { get; set; }  
}
