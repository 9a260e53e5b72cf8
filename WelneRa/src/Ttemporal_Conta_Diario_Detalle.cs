/*
 * Holds one detail line of a journal entry. Beside Asiento_Id and Itemnumero it carries the
 * account and its description, an auxiliary code, debit and credit amounts, status flags, and
 * audit and deletion stamps.
 */
namespace WelneRa;

public class Ttemporal_Conta_Diario_Detalle
{
    public int Unico { get; set; }
    public string? Identificadortemp { get; set; }
    public int? Asiento_Id { get; set; }
    public int? Empresa_Id { get; set; }
    public int? Codigo_Auxiliar { get; set; }
    public string? Descripcion { get; set; }
    public DateTime? Fecha { get; set; }
    public int? Mes { get; set; }
    public string? Tipo_Movimiento { get; set; }
    public string? Referencia { get; set; }
    public int? Asiento_No { get; set; }
    public string? Cuenta_Contable { get; set; }
    /// <summary>
    /// Debito and Credito are separate decimal? fields, and either may be null. Summing lines where
    /// one amount is null gives null unless each amount is coalesced, for example with ?? 0.
    /// </summary>
    public decimal? Debito { get; set; }
    public decimal? Credito { get; set; }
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
    public int? Itemnumero { get; set; }
    public DateTime? Fecha_Deleted { get; set; }
    public string? Descripcion_Cuenta { get; set; }
}
