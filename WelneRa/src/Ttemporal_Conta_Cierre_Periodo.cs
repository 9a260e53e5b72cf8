/*
 * Holds one line of a period-closing result for a company and year: an account, an auxiliary code,
 * a description, separate debit and credit amounts, a date and audit stamps. The class has no
 * logic of its own.
 */
namespace WelneRa;

public class Ttemporal_Conta_Cierre_Periodo
{
    public int Unico { get; set; }
    public string? Identificadortemp { get; set; }
    public int? Anio { get; set; }
    public int? Empresa_Id { get; set; }
    public string? Cuenta_Contable { get; set; }
    public int? Codigo_Auxiliar { get; set; }
    public string? Descripcion { get; set; }
    public decimal? Debito { get; set; }
    public decimal? Credito { get; set; }
    public string? Adicionado_Por { get; set; }
    public DateTime? Fecha_Adicionado { get; set; }
    public string? Modificado_Por { get; set; }
    public DateTime? Fecha_Modificado { get; set; }
    public DateTime? Fecha { get; set; }
}
