/*
 * Holds one entity's payment breakdown: identity and contact data, a total split into cash,
 * cheques and cards, cash and credit amounts, a type, NCF type, credit days and office.
 */
namespace WelneRa;

public class Ttemporal_Desglose_Pago_Entidad
{
    public int Unico { get; set; }
    public string? Identificadortemp { get; set; }
    public int? Entidad_Id { get; set; }
    public string? Cedularnc { get; set; }
    public string? Nombres { get; set; }
    public string? Apellidos { get; set; }
    public string? Direccion { get; set; }
    public string? Telefono1 { get; set; }
    public string? Telefono2 { get; set; }
    public decimal? Monto { get; set; }
    /// <summary>
    /// Enefectivo, Encheques and Entarjetas are not checked to add up to Monto, so values of 50, 30
    /// and 20 are accepted beside any Monto. Likewise Nombre_Completo is not built from Nombres and
    /// Apellidos.
    /// </summary>
    public decimal? Enefectivo { get; set; }
    public decimal? Encheques { get; set; }
    public decimal? Entarjetas { get; set; }
    public decimal? Monto_Alcontado { get; set; }
    public decimal? Monto_Acredito { get; set; }
    public string? Adicionado_Por { get; set; }
    public DateTime? Fecha_Adicionado { get; set; }
    public string? Modificado_Por { get; set; }
    public DateTime? Fecha_Modificado { get; set; }
    public string? Tipo { get; set; }
    public int? Tipo_Ncf { get; set; }
    public int? Dias_Credito { get; set; }
    public string? Telefonos { get; set; }
    public string? Nombre_Completo { get; set; }
    public int? Oficina_Id { get; set; }
}
