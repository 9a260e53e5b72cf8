/*
 * Stores a petty cash transaction as debit and credit amounts, together with payee, NCF, tax and
 * status data and an optional accounting entry id, as properties with no behavior.
 */
using System;

namespace WelneRa;

public partial class Tcajas_Chicas_Trans
{
    public int Unico { get; set; }

    public DateTime Fecha { get; set; }

    public int Caja_Chica_Id { get; set; }

    /// <summary>
    /// Typed as a byte array, unlike the integer Concepto_Id of Tcajas_Chicas_Movimientos. In C#,
    /// == on arrays compares references, so two equal ids compare equal only when tested by
    /// content, for example with SequenceEqual.
    /// </summary>
    public byte[]? Concepto_Id { get; set; }

    public string? Concepto { get; set; }

    public string? Cedularnc { get; set; }

    public string? Anombre { get; set; }

    public decimal Debito { get; set; }

    public decimal Credito { get; set; }

    public int? Tipo_Ncf { get; set; }

    public string? Numero_Ncf { get; set; }

    public decimal? Monto_Ncf { get; set; }

    public decimal? Itbis { get; set; }

    public string? Comentario { get; set; }

    /// <summary>
    /// Estatus_Id and Estatus are both free strings; nothing here keeps the two consistent.
    /// </summary>
    public string? Estatus_Id { get; set; }

    public string? Estatus { get; set; }

    public bool Essistema { get; set; }

    public bool Esnulo { get; set; }

    public int? Asiento_Id { get; set; }

    /// <summary>
    /// Non-nullable but initialized with null!, so it is null on a new instance until it is
    /// assigned.
    /// </summary>
    public string Adicionado_Por { get; set; } = null!;

    public DateTime Fecha_Adicionado { get; set; }

    public string? Modificado_Por { get; set; }

    public DateTime? Fecha_Modificado { get; set; }
}
