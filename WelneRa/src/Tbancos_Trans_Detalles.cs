/*
 * Holds one detail line of a bank transaction as settable properties with no behavior of its own,
 * linked to a transaction and an account by integer ids.
 */
using System;

namespace WelneRa;

public partial class Tbancos_Trans_Detalles
{
    public int Unico { get; set; }

    public int Trans_Id { get; set; }

    public int Cuenta_Id { get; set; }

    /// <summary>
    /// The null! initializer only silences the non-nullable warning; a new instance still holds
    /// null here until a value is assigned.
    /// </summary>
    public string Cuenta_Contable { get; set; } = null!;

    public int? Codigo_Auxiliar { get; set; }

    public string? Descripcion { get; set; }

    /// <summary>
    /// Debito and Credito are separate non-nullable decimals, so both start at 0 and a line with
    /// only a credit keeps Debito at 0 rather than null.
    /// </summary>
    public decimal Debito { get; set; }

    public decimal Credito { get; set; }

    public bool Esnulo { get; set; }
    public DateTime? Fecha_Deleted { get; set; }

    public string? Adicionado_Por { get; set; }

    public DateTime Fecha_Adicionado { get; set; }

    public string? Modificado_Por { get; set; }

    public DateTime? Fecha_Modificado { get; set; }
}
