/*
 * Stores one cash register per company and office, together with its fund amount and current
 * opening data, as settable properties with no behavior.
 */
using System;

namespace WelneRa;

public partial class Tcajas
{
    public int Unico { get; set; }

    public int Empresa_Id { get; set; }

    public int Oficina_Id { get; set; }

    public int Caja_Id { get; set; }

    public string Nombre { get; set; } = null!;

    public string? Comentario { get; set; }

    public bool Esactivo { get; set; }

    /// <summary>
    /// Nullable, so null means no fund amount has been recorded, which is not the same as a
    /// recorded fund of 0.
    /// </summary>
    public decimal? Monto_Fondo { get; set; }

    public DateTime? Fecha_Apertura { get; set; }

    /// <summary>
    /// Null when nobody is recorded at the register; this class holds no rule that ties it to
    /// Fecha_Apertura.
    /// </summary>
    public string? Usuario_En_Caja { get; set; }

    public string? Adicionado_Por { get; set; }

    public DateTime Fecha_Adicionado { get; set; }

    public string? Modificado_Por { get; set; }

    public DateTime? Fecha_Modificado { get; set; }


    public string? Cuenta_Contable { get; set; }
    /// <summary>
    /// Set to a date as a soft-delete marker; null means the record has not been marked deleted.
    /// </summary>
    public DateTime? Fecha_Deleted { get; set; }
}
