/*
 * Defines a register transaction type with a numeric code, a description, active and "other"
 * flags, and an optional ledger account, as plain properties.
 */
using System;

namespace WelneRa;

public partial class Tcajas_Tipo_Trans
{
    public int Unico { get; set; }

    public int Tipo_Trans { get; set; }

    public string Descripcion { get; set; } = null!;

    public bool Esactivo { get; set; }

    /// <summary>
    /// A nullable bool, unlike Esactivo, so it can also be unset.
    /// </summary>
    public bool? Esotro { get; set; }

    public string Adicionado_Por { get; set; } = null!;

    /// <summary>
    /// Non-nullable, so a new instance holds DateTime.MinValue until it is assigned.
    /// </summary>
    public DateTime Fecha_Adiccionado { get; set; }

    public string? Modificado_Por { get; set; }

    public DateTime? Fecha_Modificado { get; set; }

    public string? Comentario { get; set; }

    public string? Cuenta_Contable { get; set; }
}
