/*
 * Stores one contract template: company, code, title, rental type, optional product category, HTML
 * body, terms, and default and active flags with audit fields. It has no behavior and only holds
 * values.
 */
namespace WelneRa;

public class Talquileres_Contratos_Templates
{
  public int Unico { get; set; }  
  public int Template_Id { get; set; }  
  public int Empresa_Id { get; set; }  
  public string Codigo { get; set; } = string.Empty;
  public string Titulo { get; set; } = string.Empty;
  public string? Descripcion { get; set; }  
  /// <summary>
  /// Starts as "General", the same starting value that Talquileres.Tipo_Alquiler uses.
  /// </summary>
  public string Tipo_Alquiler { get; set; } = "General";
  public int? Categoria_Producto_Id { get; set; }  
  public string Cuerpo_Contrato_Html { get; set; } = string.Empty;
  public string? Terminos_Y_Condiciones { get; set; }  
  public bool EsPredeterminado { get; set; }  
  /// <summary>
  /// A new template starts active (true) but not marked as default (EsPredeterminado false).
  /// </summary>
  public bool EsActivo { get; set; } = true;
  public string Adicionado_Por { get; set; } = string.Empty;
  public DateTime Fecha_Adicionado { get; set; }  
  public string? Modificado_Por { get; set; }  
  public DateTime? Fecha_Modificado { get; set; }  
}
