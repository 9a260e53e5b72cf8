/*
 * Holds one chart-of-accounts row for a company as plain settable properties: the account code and
 * description, its status, group and annex labels, control and analytic flags, and a set of period
 * balances.
 */
namespace WelneRa;

public class Ttemporal_Conta_Catalogo
{
    public int Unico { get; set; }
    public string? Identificadortemp { get; set; }
    public int? Empresa_Id { get; set; }
    public string? Cuenta_Contable { get; set; }
    public string? Descripcion { get; set; }
    public bool? Escontrol { get; set; }
    public bool? Espresupuesto { get; set; }
    public bool? Esmovimiento { get; set; }
    public DateTime? Fecha_Creacion { get; set; }
    /// <summary>
    /// Estado_Id is a string while Grupo_Id and Anexo_Id are int?, so each lookup key keeps its own
    /// type.
    /// </summary>
    public string? Estado_Id { get; set; }
    public string? Descripcion_Estado { get; set; }
    public int? Grupo_Id { get; set; }
    public string? Descripcion_Grupo { get; set; }
    public int? Anexo_Id { get; set; }
    public string? Descripcion_Anexo { get; set; }
    public decimal? Estado_Orden { get; set; }
    public string? Adicionado_Por { get; set; }
    public DateTime? Fecha_Adicionado { get; set; }
    public string? Modificado_Por { get; set; }
    public DateTime? Fecha_Modificado { get; set; }
    public string? Cuenta_Control { get; set; }
    public DateTime? Fecha_Actualizado { get; set; }
    /// <summary>
    /// The balances are stored side by side and never derived from one another here. Setting
    /// Debito_Mes or Credito_Mes leaves Saldo_Actual unchanged.
    /// </summary>
    public decimal? Saldo_Anio_Anterior { get; set; }
    public decimal? Saldo_Mes_Anterior { get; set; }
    public decimal? Debito_Mes { get; set; }
    public decimal? Credito_Mes { get; set; }
    public decimal? Saldo_Actual { get; set; }
    public decimal? Saldo_Anterior { get; set; }
    public string? Estatus { get; set; }
    public int? Oficina_Id { get; set; }
    public DateTime? Fecha_Mes_Anterior { get; set; }
    public bool? Esanalitico { get; set; }
}
