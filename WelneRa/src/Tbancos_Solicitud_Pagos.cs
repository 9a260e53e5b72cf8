/*
 * Stores one payment request: date, office, concept, beneficiary, amount, payment form,
 * destination bank data, optional loan links and ledger account. It also holds requester and
 * authorization fields, links to a bank transaction, and audit fields. Apart from Unico, it has no
 * integer id property.
 */
namespace WelneRa;

public class Tbancos_Solicitud_Pagos
{
    public int Unico { get; set; }
    public DateTime Fecha { get; set; }
    public int Oficina_Id { get; set; }
    public string? Concepto_Id { get; set; }
    /// <summary>
    /// The explicit null initializers here match the defaults that nullable properties already
    /// have.
    /// </summary>
    public string? Cedularnc { get; set; } = null;
    public string? Beneficiario { get; set; } = null;
    public decimal Monto { get; set; }
    public string? Forma_Pago { get; set; }
    public int? Banco_Id { get; set; } = null;
    public int? Codigo_Banco { get; set; } = null;
    public string? Cuenta_Banco_Destino { get; set; } = null;
    public string? Tipo_Cuenta { get; set; } = null;
    public string? Concepto { get; set; }
    public int? Prestamo_Id { get; set; } = null;
    public string? Tipo_Prestamo_Sib { get; set; } = null;
    public string? Cuenta_Contable { get; set; } = null;
    public string? Solicitado_Por { get; set; }
    /// <summary>
    /// Fecha_Solicitado is non-nullable, while Fecha_Adicionado below is nullable here, unlike in
    /// the other records.
    /// </summary>
    public DateTime Fecha_Solicitado { get; set; }
    public bool Esnulo { get; set; }
    /// <summary>
    /// Autorizado_Por and Fecha_Autorizado start null. They are not tied to each other or to
    /// Esnulo.
    /// </summary>
    public string? Autorizado_Por { get; set; } = null;
    public DateTime? Fecha_Autorizado { get; set; } = null;
    /// <summary>
    /// Both links start null. Trans_Banco_Numero is an int?.
    /// </summary>
    public int? Trans_Banco_Id { get; set; } = null;
    public int? Trans_Banco_Numero { get; set; } = null;
    public string? Adicionado_Por { get; set; }
    public DateTime? Fecha_Adicionado { get; set; } = null;
    public string? Modificado_Por { get; set; }
    public DateTime? Fecha_Modificado { get; set; } = null;
}
