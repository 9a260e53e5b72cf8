/*
 * Mutable record for a location entry: integer Unico and Ubicacion_Id, an optional Nombre, an
 * Esactivo flag, and fields for who added or changed it and when.
 */
namespace WelneRa;

public class Tactivos_Fijos_Ubicaciones
{
  public int Unico { get; set; }  
  public int Ubicacion_Id { get; set; }  
  public string? Nombre { get; set; }
  public bool Esactivo { get; set; }
  public string? Adicionado_Por { get; set; }
  public DateTime Fecha_Adicionado { get; set; }
  public string? Modificado_Por { get; set; }
  public DateTime? Fecha_Modificado { get; set; }  
}
