/*
 * Records one damage entry tied to an Alquiler_Id, a product and an optional unit. It keeps the
 * estimated and charged costs, the way of charging, an optional invoice, photos as text, and an
 * incident state. There is no logic, so every state and amount is whatever the caller assigns.
 */
namespace WelneRa;

public class Talquileres_Danos
{
  public int Unico { get; set; }  
  public int Danio_Id { get; set; }  
  public int Alquiler_Id { get; set; }  
  public int Empresa_Id { get; set; }  
  public int Oficina_Id { get; set; }  
  public int Producto_Id { get; set; }  
  public int? Unidad_Id { get; set; }  
  public DateTime Fecha_Incidencia { get; set; }  
  /// <summary>
  /// String-typed category that starts as "Leve". No set of allowed values is enforced here.
  /// </summary>
  public string Tipo_Danio { get; set; } = "Leve";
  public string Descripcion { get; set; } = string.Empty;
  /// <summary>
  /// Costo_Estimado and Costo_Cobrado are separate decimals that start at 0. Neither one is derived
  /// from the other.
  /// </summary>
  public decimal Costo_Estimado { get; set; }  
  public decimal Costo_Cobrado { get; set; }  
  /// <summary>
  /// Starts as "Descontar_Deposito".
  /// </summary>
  public string Metodo_Cobro { get; set; } = "Descontar_Deposito";
  public int? Factura_Id { get; set; }  
  /// <summary>
  /// JSON kept as a raw string. It is not parsed or checked here.
  /// </summary>
  public string? Fotografias_Json { get; set; }  
  public string? Observaciones { get; set; }  
  /// <summary>
  /// Starts as "Pendiente".
  /// </summary>
  public string Estado_Incidencia { get; set; } = "Pendiente";
  public string Adicionado_Por { get; set; } = string.Empty;
  public DateTime Fecha_Adicionado { get; set; }  
  public string? Modificado_Por { get; set; }  
  public DateTime? Fecha_Modificado { get; set; }  
}
