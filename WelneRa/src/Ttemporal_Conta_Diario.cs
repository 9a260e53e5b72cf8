/*
 * Holds the header of one journal entry. It carries the company, office, number, date, movement
 * type, reference and concept, the debit and credit totals with a difference, status flags, and
 * the application and transaction codes and names.
 */
namespace WelneRa;

public class Ttemporal_Conta_Diario
{
    public int Unico { get; set; }
    public string? Identificadortemp { get; set; }
    public int? Asiento_Id { get; set; }
    public int? Empresa_Id { get; set; }
    public int? Oficina_Id { get; set; }
    public int? Asiento_No { get; set; }
    public DateTime? Fecha { get; set; }
    /// <summary>
    /// Mes is an int? kept apart from Fecha, and this class does not tie it to Fecha.Month or limit
    /// it to any range.
    /// </summary>
    public int? Mes { get; set; }
    public string? Tipo_Movimiento { get; set; }
    public string? Referencia { get; set; }
    public decimal? Monto { get; set; }
    /// <summary>
    /// Total_Debito, Total_Credito and Diferencia are stored independently, so setting the totals
    /// leaves Diferencia unchanged.
    /// </summary>
    public decimal? Total_Debito { get; set; }
    public decimal? Total_Credito { get; set; }
    public decimal? Diferencia { get; set; }
    public string? Concepto { get; set; }
    public bool? Essistema { get; set; }
    public bool? Esnulo { get; set; }
    public bool? Esactualizado { get; set; }
    public DateTime? Fecha_Actualizado { get; set; }
    public string? Estatus_Id { get; set; }
    public string? Estatus { get; set; }
    public string? Adicionado_Por { get; set; }
    public DateTime? Fecha_Adicionado { get; set; }
    public string? Modificado_Por { get; set; }
    public DateTime? Fecha_Modificado { get; set; }
    public string? Codigo_Aplicacion { get; set; }
    public string? Aplicacion_Nombre { get; set; }
    public string? Codigo_Transaccion { get; set; }
    public string? Transaccion_Nombre { get; set; }
    public int? Subtransaccion_Id { get; set; }
    public string? Subtransaccion_Nombre { get; set; }
}
