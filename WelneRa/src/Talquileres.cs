/*
 * Holds one rental header as plain settable properties, with no logic or validation of its own.
 * Amounts, dates, state text, contract acceptance, signature, fiscal references and add, change
 * and void audit fields are stored side by side. The class never works out any value from another
 * one. Other types in this namespace carry an Alquiler_Id property of the same name and type as
 * the one here.
 */
namespace WelneRa;

public class Talquileres
{
  public int Unico { get; set; }  
  public int Alquiler_Id { get; set; }  
  public int Empresa_Id { get; set; }  
  public int Oficina_Id { get; set; }  
  public string Numero { get; set; } = string.Empty;
  /// <summary>
  /// Fecha, Fecha_Inicio and Fecha_Fin are non-nullable, so an unset one holds DateTime.MinValue,
  /// not null. Nothing here checks that Fecha_Fin falls after Fecha_Inicio.
  /// </summary>
  public DateTime Fecha { get; set; }  
  public DateTime Fecha_Inicio { get; set; }  
  public DateTime Fecha_Fin { get; set; }  
  /// <summary>
  /// Nullable, unlike the planned dates, so null tells it apart from a set value.
  /// </summary>
  public DateTime? Fecha_Devolucion_Real { get; set; }  
  public int Entidad_Id { get; set; }  
  public string Nombre_Cliente { get; set; } = string.Empty;
  public string? CedulaRNC { get; set; }  
  public string? Telefonos { get; set; }  
  public string? Direccion { get; set; }  
  public string? Email { get; set; }  
  /// <summary>
  /// Estado_Id is a string, not an int, and starts as "Borrador". Any change of state is free text
  /// that the class does not check.
  /// </summary>
  public string Estado_Id { get; set; } = "Borrador";
  public string Tipo_Alquiler { get; set; } = "General";
  public decimal Duracion_Dias { get; set; }  
  public decimal Duracion_Horas { get; set; }  
  /// <summary>
  /// A new instance starts with Moneda "DOP" and Tasa_Cambio 1. The two are separate properties, so
  /// changing one leaves the other as it was.
  /// </summary>
  public string Moneda { get; set; } = "DOP";
  public decimal Tasa_Cambio { get; set; } = 1;
  /// <summary>
  /// Subtotal through Saldo_Pendiente are plain decimals that all start at 0. The class does not
  /// add, subtract or check them against each other, so keeping Total consistent with its parts is
  /// up to whatever code sets them.
  /// </summary>
  public decimal Subtotal { get; set; }  
  public decimal Total_Itbis { get; set; }  
  public decimal Total_Descuento { get; set; }  
  public decimal Total_Cargos_Adicionales { get; set; }  
  public decimal Total { get; set; }  
  public decimal Total_Deposito_Requerido { get; set; }  
  public decimal Total_Deposito_Recibido { get; set; }  
  public decimal Total_Deposito_Retenido { get; set; }  
  public decimal Total_Deposito_Devuelto { get; set; }  
  public decimal Saldo_Pendiente { get; set; }  
  public int? Contrato_Template_Id { get; set; }  
  public string? Contrato_Texto_Congelado { get; set; }  
  public bool Contrato_Aceptado { get; set; }  
  public DateTime? Fecha_Aceptacion_Contrato { get; set; }  
  /// <summary>
  /// The signature is held as a string. Nothing here decodes or checks its format.
  /// </summary>
  public string? Firma_Digital_Base64 { get; set; }  
  public string? Firma_Nombre { get; set; }  
  public string? Firma_Identificacion { get; set; }  
  public string? NCF { get; set; }  
  /// <summary>
  /// Nullable, yet it starts at 2, so a new instance has a value until someone sets it to null.
  /// </summary>
  public int? Tipo_NCF { get; set; } = 2;
  public int? Factura_Id { get; set; }  
  public int? Factura_Liquidacion_Id { get; set; }  
  public int? Caja_Id { get; set; }  
  /// <summary>
  /// Usuario_Crea and Adicionado_Por start as the empty string rather than null.
  /// </summary>
  public string Usuario_Crea { get; set; } = string.Empty;
  public int? Vendedor_Id { get; set; }  
  public string? Usuario_Entrega { get; set; }  
  public DateTime? Fecha_Entrega { get; set; }  
  public string? Usuario_Recibe { get; set; }  
  public DateTime? Fecha_Recepcion { get; set; }  
  public string? Observaciones { get; set; }  
  /// <summary>
  /// EsNulo, Fecha_Anulado, Anulado_Por and Comentario_Anulacion are independent. Setting the flag
  /// does not fill in the date or the user.
  /// </summary>
  public bool EsNulo { get; set; }  
  public DateTime? Fecha_Anulado { get; set; }  
  public string? Anulado_Por { get; set; }  
  public string? Comentario_Anulacion { get; set; }  
  public string Adicionado_Por { get; set; } = string.Empty;
  public DateTime Fecha_Adicionado { get; set; }  
  public string? Modificado_Por { get; set; }  
  public DateTime? Fecha_Modificado { get; set; }  
}
