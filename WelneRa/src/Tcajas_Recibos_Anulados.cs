/*
 * Keeps a copy of a voided cash receipt together with the void date and reason. It is a flat
 * property bag, and most of its fields are non-nullable, unlike the matching fields of
 * Tcajas_Recibos.
 */
using System;

namespace WelneRa;

public partial class Tcajas_Recibos_Anulados
{
    public int Unico { get; set; }

    public int Recibo_Id { get; set; }

    public int Empresa_Id { get; set; }

    public int Oficina_Id { get; set; }

    public int Caja_Id { get; set; }

    public int Tipo_Trans { get; set; }

    public DateTime Fecha_Anulado { get; set; }

    public DateTime Fecha_Recibo { get; set; }

    public int Motivo_Id { get; set; }

    public string Concepto { get; set; } = null!;

    /// <summary>
    /// Origen is non-nullable here but nullable on Tcajas_Recibos, so a null source value needs a
    /// substitute when it is copied over.
    /// </summary>
    public string Origen { get; set; } = null!;

    public string? Referencia_Id { get; set; }

    public int? Entidad_Id { get; set; }

    public string? Cedularnc { get; set; }

    public int? Tipo_Ncf { get; set; }

    /// <summary>
    /// Named Numero_Ncf here, where Tcajas_Recibos uses Ncf for the same kind of data.
    /// </summary>
    public string? Numero_Ncf { get; set; }

    public decimal Monto { get; set; }

    public decimal Capital { get; set; }

    public decimal Interes { get; set; }

    public decimal Demora { get; set; }

    public decimal Otros { get; set; }

    public decimal En_Efectivo { get; set; }

    public decimal En_Cheques { get; set; }

    public decimal En_Tarjetas { get; set; }

    public decimal En_Otros { get; set; }

    public int? Nota_No { get; set; }

    /// <summary>
    /// Adevolver is a non-nullable decimal here, whereas Tcajas_Recibos has decimal?. Reading
    /// .Value from a null decimal? throws InvalidOperationException, so a copy needs something like
    /// Adevolver ?? 0.
    /// </summary>
    public decimal Adevolver { get; set; }

    public int? Asiento_Id { get; set; }

    public string Adicionado_Por { get; set; } = null!;

    public DateTime Fecha_Adicionado { get; set; }

    public string? Modificado_Por { get; set; }

    public DateTime? Fecha_Modificado { get; set; }
}
