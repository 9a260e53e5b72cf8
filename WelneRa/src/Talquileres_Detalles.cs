/*
 * Stores one rental line for an Alquiler_Id and Detalle_Id pair. It holds the product or unit,
 * descriptive attributes, quantity, rate, discount, tax, total, deposit and a line state. Every
 * amount is stored as assigned, and none is computed here.
 */
namespace WelneRa;

public class Talquileres_Detalles
{
  public int Unico { get; set; }  
  public int Alquiler_Id { get; set; }  
  public int Detalle_Id { get; set; }  
  public int Empresa_Id { get; set; }  
  public int Producto_Id { get; set; }  
  public int? Unidad_Id { get; set; }  
  public string? Codigo { get; set; }  
  public string Descripcion { get; set; } = string.Empty;
  public string? Serial { get; set; }  
  public string? Placa { get; set; }  
  public string? Talla { get; set; }  
  public string? Color { get; set; }  
  public string? Modelo { get; set; }  
  /// <summary>
  /// Cantidad and Duracion both start at 1, so a fresh line counts one unit for one period, not
  /// zero.
  /// </summary>
  public decimal Cantidad { get; set; } = 1;
  public decimal Precio_Tarifa { get; set; }  
  /// <summary>
  /// PorcDescuento and Monto_Descuento are stored separately, and so are PorcItbis and Total_Itbis.
  /// Changing a percentage does not recompute its amount.
  /// </summary>
  public decimal PorcDescuento { get; set; }  
  public decimal Monto_Descuento { get; set; }  
  public decimal Subtotal { get; set; }  
  public decimal PorcItbis { get; set; }  
  public decimal Total_Itbis { get; set; }  
  public decimal Total { get; set; }  
  /// <summary>
  /// Starts as "Dia".
  /// </summary>
  public string Tipo_Tarifa { get; set; } = "Dia";
  public decimal Duracion { get; set; } = 1;
  /// <summary>
  /// Deposito_Unitario and Total_Deposito are independent fields. Total_Deposito is not recomputed
  /// when Cantidad changes.
  /// </summary>
  public decimal Deposito_Unitario { get; set; }  
  public decimal Total_Deposito { get; set; }  
  /// <summary>
  /// String state that starts as "Pendiente".
  /// </summary>
  public string Estado_Linea { get; set; } = "Pendiente";
  public string? Observaciones { get; set; }  
  public string Adicionado_Por { get; set; } = string.Empty;
  public DateTime Fecha_Adicionado { get; set; }  
  public string? Modificado_Por { get; set; }  
  public DateTime? Fecha_Modificado { get; set; }  
}
