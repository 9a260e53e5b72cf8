/*
 * Describes one bank transaction type as settable properties with no behavior, carrying a code, a
 * name, an origin, flags and an optional ledger account.
 */
using System;

namespace WelneRa;

public partial class Tbancos_Trans_Tipos
{
    public int Unico { get; set; }

    public string Tipo { get; set; } = null!;

    public string? Nombre { get; set; }

    public string? Origen { get; set; }

    public bool Esactivo { get; set; }

    /// <summary>
    /// The explicit false matches the bool default, so a new instance reports false with or without
    /// this initializer.
    /// </summary>
    public bool Esajusteconciliacion { get; set; } = false;

    public string? Adicionado_Por { get; set; }

    public DateTime Fecha_Adicionado { get; set; }

    public string? Modificado_Por { get; set; }

    public DateTime? Fecha_Modificado { get; set; }

    public string? Cuenta_Contable { get; set; }
}
