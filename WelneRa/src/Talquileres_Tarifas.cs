/*
 * Stores one rate for a product. It holds the period type, minimum duration, price, required
 * deposit, late penalties per hour and per day, cleaning and fuel charges, a high-season flag, an
 * optional validity window and an active flag.
 */
namespace WelneRa;

public class Talquileres_Tarifas
{
  public int Unico { get; set; }  
  public int Tarifa_Id { get; set; }  
  public int Empresa_Id { get; set; }  
  public int Producto_Id { get; set; }  
  public string Descripcion { get; set; } = string.Empty;
  /// <summary>
  /// Starts as "Dia", and Duracion_Minima starts at 1.
  /// </summary>
  public string Tipo_Periodo { get; set; } = "Dia";
  public decimal Duracion_Minima { get; set; } = 1;
  public decimal Precio { get; set; }  
  public decimal Deposito_Requerido { get; set; }  
  /// <summary>
  /// Both penalties and both extra charges start at 0, so a rate charges none of them until they
  /// are set.
  /// </summary>
  public decimal Penalidad_Por_Hora_Retraso { get; set; }  
  public decimal Penalidad_Por_Dia_Retraso { get; set; }  
  public decimal Cargo_Limpieza { get; set; }  
  public decimal Cargo_Combustible_Faltante { get; set; }  
  public bool EsTemporadaAlta { get; set; }  
  /// <summary>
  /// Either end of the validity window can be null. Nothing here checks that the start comes before
  /// the end.
  /// </summary>
  public DateTime? Fecha_Inicio_Vigencia { get; set; }  
  public DateTime? Fecha_Fin_Vigencia { get; set; }  
  /// <summary>
  /// A new rate starts active.
  /// </summary>
  public bool EsActivo { get; set; } = true;
  public string Adicionado_Por { get; set; } = string.Empty;
  public DateTime Fecha_Adicionado { get; set; }  
  public string? Modificado_Por { get; set; }  
  public DateTime? Fecha_Modificado { get; set; }  
}
