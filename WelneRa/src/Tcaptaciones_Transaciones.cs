/*
 * Records one movement on a deposit account, keyed by the string Numero, with debit, credit,
 * concept and reference, an optional request id, an optional register id and a printed flag.
 */
using System;

namespace WelneRa;

public partial class Tcaptaciones_Transaciones
{
    public int Unico { get; set; }

    public string Codigo { get; set; } = null!;

    public DateTime Fecha { get; set; }

    public string Numero { get; set; } = null!;

    /// <summary>
    /// Both sides are non-nullable and start at 0, so a movement normally sets just one of them.
    /// </summary>
    public decimal Debito { get; set; }

    public decimal Credito { get; set; }

    public string Concepto { get; set; } = null!;

    public string Referencia { get; set; } = null!;

    public string Adicionado_Por { get; set; } = null!;

    public DateTime Fecha_Adicionado { get; set; }

    public string? Modificado_Por { get; set; }

    public DateTime? Fecha_Modificado { get; set; }

    public string? Solicitud_Id { get; set; }

    /// <summary>
    /// A long here, while the register ids elsewhere in this document are ints.
    /// </summary>
    public long? Caja_Id { get; set; }

    /// <summary>
    /// Starts false, so a new movement counts as not yet printed.
    /// </summary>
    public bool Esimpreso { get; set; }
}
