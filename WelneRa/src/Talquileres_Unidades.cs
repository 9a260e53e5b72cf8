/*
 * Stores one physical rental unit of a product. It holds identifiers, description, location,
 * condition, meters, fuel, availability, four rate amounts, a default deposit, a replacement
 * value, maintenance data and an active flag. It holds data only and enforces no rules.
 */
namespace WelneRa;

public class Talquileres_Unidades
{
  public int Unico { get; set; }  
  public int Unidad_Id { get; set; }  
  public int Producto_Id { get; set; }  
  public int Empresa_Id { get; set; }  
  public int Oficina_Id { get; set; }  
  public string? Codigo_Barra { get; set; }  
  /// <summary>
  /// Codigo_Interno is the only identifier here that is non-nullable (it starts empty). The
  /// barcode, serial, plate and VIN can be null.
  /// </summary>
  public string Codigo_Interno { get; set; } = string.Empty;
  public string? Serial { get; set; }  
  public string? Placa { get; set; }  
  public string? VIN { get; set; }  
  public string? Marca { get; set; }  
  public string? Modelo { get; set; }  
  public string? Color { get; set; }  
  public string? Talla { get; set; }  
  public int? Anio { get; set; }  
  public string? Ubicacion_Fisica { get; set; }  
  /// <summary>
  /// Starts as "Excelente".
  /// </summary>
  public string Estado_Fisico { get; set; } = "Excelente";
  /// <summary>
  /// Non-nullable decimals that start at 0, unlike the nullable readings in
  /// Talquileres_Inspecciones.
  /// </summary>
  public decimal Kilometraje_Actual { get; set; }  
  public decimal Horometro_Actual { get; set; }  
  public string? Nivel_Combustible { get; set; }  
  /// <summary>
  /// String availability state that starts as "Disponible".
  /// </summary>
  public string Estado_Disponibilidad { get; set; } = "Disponible";
  /// <summary>
  /// Hourly, daily, weekly and monthly rates are independent. None is derived from another.
  /// </summary>
  public decimal Tarifa_Hora { get; set; }  
  public decimal Tarifa_Dia { get; set; }  
  public decimal Tarifa_Semana { get; set; }  
  public decimal Tarifa_Mes { get; set; }  
  public decimal Deposito_Default { get; set; }  
  public decimal Valor_Reposicion { get; set; }  
  /// <summary>
  /// The flag and the two maintenance dates are not linked. Setting a date does not change
  /// Requiere_Mantenimiento.
  /// </summary>
  public bool Requiere_Mantenimiento { get; set; }  
  public DateTime? Fecha_Ultimo_Mantenimiento { get; set; }  
  public DateTime? Fecha_Proximo_Mantenimiento { get; set; }  
  public string? Observaciones { get; set; }  
  /// <summary>
  /// A new unit starts active.
  /// </summary>
  public bool EsActivo { get; set; } = true;
  public string Adicionado_Por { get; set; } = string.Empty;
  public DateTime Fecha_Adicionado { get; set; }  
  public string? Modificado_Por { get; set; }  
  public DateTime? Fecha_Modificado { get; set; }  
}
