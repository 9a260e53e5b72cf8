/*
 * Records one replenishment of a petty cash fund, with its amount, an optional bank account and
 * transfer number, and optional links to a movement and an accounting entry. It holds data only.
 */
using System;

namespace WelneRa;

public partial class Tcajas_Chicas_Reposiciones
{
    public int Unico { get; set; }

    public int Reposicion_Id { get; set; }

    public int Empresa_Id { get; set; }

    public int Oficina_Id { get; set; }

    public int Caja_Chica_Id { get; set; }

    /// <summary>
    /// Evaluated when each instance is created, so Fecha defaults to the construction time.
    /// </summary>
    public DateTime Fecha { get; set; } = DateTime.Now;

    public decimal Monto_Reposicion { get; set; }

    public int? Cuenta_Banco_Id { get; set; }

    public string? Numero_Transferencia { get; set; }

    public string? Observaciones { get; set; }

    /// <summary>
    /// Both links are nullable, so a replenishment can exist before any movement or entry is
    /// attached to it.
    /// </summary>
    public int? Movimiento_Id { get; set; }

    public int? Asiento_Id { get; set; }

    public string? Adicionado_Por { get; set; }

    public DateTime? Fecha_Adicionado { get; set; }

    public string? Modificado_Por { get; set; }

    public DateTime? Fecha_Modificado { get; set; }

    public bool EsNulo { get; set; }
    public DateTime? Fecha_Deleted { get; set; }
}
