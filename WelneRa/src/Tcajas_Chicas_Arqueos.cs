/*
 * Records one count of a petty cash fund, with the expected balance, the physical balance, their
 * difference and shortage or surplus flags, as settable properties with no behavior.
 */
using System;

namespace WelneRa;

public partial class Tcajas_Chicas_Arqueos
{
    public int Unico { get; set; }

    public int Arqueo_Id { get; set; }

    public int Empresa_Id { get; set; }

    public int Oficina_Id { get; set; }

    public int Caja_Chica_Id { get; set; }

    /// <summary>
    /// Evaluated separately for each new instance, so Fecha takes the local clock time at
    /// construction unless it is overwritten.
    /// </summary>
    public DateTime Fecha { get; set; } = DateTime.Now;

    public int Auditor_Id { get; set; }

    public decimal Saldo_Esperado { get; set; }

    public decimal Saldo_Fisico { get; set; }

    /// <summary>
    /// Stored rather than derived: for example, an expected 500 and a physical 480 do not fill in a
    /// difference of 20 or set EsFaltante unless the caller does so.
    /// </summary>
    public decimal Diferencia { get; set; }

    public bool EsFaltante { get; set; }

    public bool EsSobrante { get; set; }

    public string? Observaciones { get; set; }

    public string? Adicionado_Por { get; set; }

    public DateTime? Fecha_Adicionado { get; set; }

    public string? Modificado_Por { get; set; }

    public DateTime? Fecha_Modificado { get; set; }

    public bool EsNulo { get; set; }
    public DateTime? Fecha_Deleted { get; set; }
}
