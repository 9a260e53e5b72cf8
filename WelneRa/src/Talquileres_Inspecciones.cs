/*
 * Stores one inspection of a product or unit for a rental. It holds meter readings, fuel level,
 * physical state, accessories, cleanliness, notes, photos and a signature, plus the inspector and
 * audit fields. There is no logic, so the string states keep only their starting defaults until
 * assigned.
 */
namespace WelneRa;

public class Talquileres_Inspecciones
{
  public int Unico { get; set; }  
  public int Inspeccion_Id { get; set; }  
  public int Alquiler_Id { get; set; }  
  public int Empresa_Id { get; set; }  
  public int Oficina_Id { get; set; }  
  public DateTime Fecha_Inspeccion { get; set; }  
  /// <summary>
  /// Starts as "Entrega".
  /// </summary>
  public string Tipo_Inspeccion { get; set; } = "Entrega";
  public string? Cliente_Presente { get; set; }  
  public int? Unidad_Id { get; set; }  
  public int Producto_Id { get; set; }  
  /// <summary>
  /// Nullable decimals, so an inspection can leave out either reading.
  /// </summary>
  public decimal? Kilometraje { get; set; }  
  public decimal? Horometro { get; set; }  
  public string? Nivel_Combustible { get; set; }  
  /// <summary>
  /// Estado_Fisico starts as "Excelente" and Limpieza as "Limpio", so a new inspection reads as
  /// good until these are set.
  /// </summary>
  public string Estado_Fisico { get; set; } = "Excelente";
  /// <summary>
  /// The three accessory lists are independent strings. The class does not check or compute the
  /// missing ones against the delivered and returned ones.
  /// </summary>
  public string? Accesorios_Entregados { get; set; }  
  public string? Accesorios_Devueltos { get; set; }  
  public string? Accesorios_Faltantes { get; set; }  
  public string Limpieza { get; set; } = "Limpio";
  public string? Detalle_Observaciones { get; set; }  
  /// <summary>
  /// Photos are held as JSON text and the signature as a Base64 string. Neither is parsed here.
  /// </summary>
  public string? Evidencias_Fotos_Json { get; set; }  
  public string? Firma_Conformidad_Base64 { get; set; }  
  public string Usuario_Inspector { get; set; } = string.Empty;
  public string Adicionado_Por { get; set; } = string.Empty;
  public DateTime Fecha_Adicionado { get; set; }  
}
