/*
 * Splits one receipt into lines, where each line points to an optional loan, invoice or
 * installment and carries the pending amount and the amount to pay. It holds data only.
 */
using System;

namespace WelneRa;

public partial class Tcajas_Recibos_Por_Grupo
{
    public int Unico { get; set; }

    public int Recibo_Id { get; set; }

    /// <summary>
    /// All three references are nullable, so a line can point at a loan, an invoice, an
    /// installment, or a combination of these.
    /// </summary>
    public int? Prestamo_Id { get; set; }

    public int? Factura_No { get; set; }

    public int? Cuota_No { get; set; }

    public decimal Monto_Pendiente { get; set; }

    /// <summary>
    /// Stored apart from Monto_Pendiente; nothing here caps it at the pending amount.
    /// </summary>
    public decimal Monto_Apagar { get; set; }

    public string Adicionado_Por { get; set; } = null!;

    public DateTime Fecha_Adicionado { get; set; }

    public string? Modificado_Por { get; set; }

    public DateTime? Fecha_Modificado { get; set; }

    public DateTime? Fecha_Deleted { get; set; }

    public string Concepto { get; set; } = null!;
}
