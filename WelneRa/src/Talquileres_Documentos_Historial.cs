/*
 * Stores one generated document for a rental: its type, number, version, HTML content, an optional
 * PDF path, and who generated it and when.
 */
namespace WelneRa;

public class Talquileres_Documentos_Historial
{
  public int Unico { get; set; }  
  public int Documento_Id { get; set; }  
  public int Alquiler_Id { get; set; }  
  public int Empresa_Id { get; set; }  
  public int Oficina_Id { get; set; }  
  public string Tipo_Documento { get; set; } = "Contrato";
  public string Numero_Documento { get; set; } = string.Empty;
  /// <summary>
  /// Starts at 1. Nothing here increments it when another document with the same number is stored.
  /// </summary>
  public int Version { get; set; } = 1;
  public string Contenido_Html { get; set; } = string.Empty;
  /// <summary>
  /// Nullable, so an entry can hold HTML content without a file path.
  /// </summary>
  public string? Ruta_Archivo_Pdf { get; set; }  
  public string Generado_Por { get; set; } = string.Empty;
  public DateTime Fecha_Generado { get; set; }  
}
