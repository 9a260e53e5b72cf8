/*
 * Represents one petty cash fund of a company and office: who is responsible for it, the
 * authorized amount, the current balance and its status. It is a property bag with no logic.
 * Amounts default to 0, EsActivo defaults to true, and EsNulo defaults to false.
 */
using System;

namespace WelneRa;

public partial class Tcajas_Chicas
{
    public int Unico { get; set; }

    public int Caja_Chica_Id { get; set; }

    public int Empresa_Id { get; set; }

    public int Oficina_Id { get; set; }

    public string Nombre { get; set; } = null!;

    public int Responsable_Id { get; set; }

    /// <summary>
    /// ResponsableNombre is a separate nullable string stored next to Responsable_Id; nothing keeps
    /// the two in step.
    /// </summary>
    public string? ResponsableNombre { get; set; }

    public decimal Monto_Autorizado { get; set; }

    /// <summary>
    /// Balance is held separately from Monto_Autorizado; nothing here limits it to the authorized
    /// amount.
    /// </summary>
    public decimal Balance { get; set; }

    public string? Cuenta_Contable { get; set; } = null!;

    public int? Centro_Costo_Id { get; set; }

    public string? Observaciones { get; set; }

    public string? Estatus { get; set; }

    public DateTime? Fecha_Apertura { get; set; }

    public DateTime? Fecha_Cierre { get; set; }

    public string? Adicionado_Por { get; set; }

    public DateTime? Fecha_Adicionado { get; set; }

    public string? Modificado_Por { get; set; }

    public DateTime? Fecha_Modificado { get; set; }

    public bool EsNulo { get; set; }


    /// <summary>
    /// Defaults to true, so a freshly built fund counts as active until the caller sets it
    /// otherwise.
    /// </summary>
    public bool EsActivo { get; set; } = true;
    public DateTime? Fecha_Deleted { get; set; }
}
