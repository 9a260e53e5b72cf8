/*
 * Stores a bank's contact record: name, address, two phones, contact person, optional extension,
 * web address, email and audit fields.
 */
namespace WelneRa;

public class Tbancos
{
  public int Unico { get; set; }  
  public int Banco_Id { get; set; }  
  public string? Nombre { get; set; }
  public string? Direccion { get; set; }
  public string? Telefono1 { get; set; }
  public string? Telefono2 { get; set; }
  public string? Nombre_Contacto { get; set; }
  /// <summary>
  /// Ext is a nullable int, so leading zeros are not kept.
  /// </summary>
  public int? Ext { get; set; }
  public string? Direccionweb { get; set; }
  public string? Email { get; set; }
  public string? Adicionado_Por { get; set; }
  public DateTime Fecha_Adicionado { get; set; }
  public string? Modificado_Por { get; set; }
  public DateTime? Fecha_Modificado { get; set; }  
}
