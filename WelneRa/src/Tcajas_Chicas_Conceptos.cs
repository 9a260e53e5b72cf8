/*
 * Defines a petty cash expense concept for a company, with flags that require an invoice, require
 * an NCF or allow exceeding a limit, plus an optional ledger account. It holds data only.
 */
using System;

namespace WelneRa;

public partial class Tcajas_Chicas_Conceptos
{
    public int Unico { get; set; }

    public int Concepto_Id { get; set; }

    public int Empresa_Id { get; set; }

    public string Nombre { get; set; } = null!;

    public string? Tipo { get; set; }

    /// <summary>
    /// These three flags start false, so a new concept requires nothing and allows nothing until
    /// they are set.
    /// </summary>
    public bool Requiere_Factura { get; set; }

    public bool Requiere_NCF { get; set; }

    public bool Permite_Exceder { get; set; }

    public string? Cuenta_Contable { get; set; }

    public string? Adicionado_Por { get; set; }

    public DateTime? Fecha_Adicionado { get; set; }

    public string? Modificado_Por { get; set; }

    public DateTime? Fecha_Modificado { get; set; }

    public bool EsNulo { get; set; }


    /// <summary>
    /// Defaults to true, while EsNulo defaults to false.
    /// </summary>
    public bool EsActivo { get; set; } = true;
    public DateTime? Fecha_Deleted { get; set; }
}
