/*
 * Stores one petty cash movement. It copies the names of its fund and its concept into the record
 * next to their ids, and it carries the amount, the tax, the total, supplier and NCF data, links
 * to accounting entries, and the fields used when the movement is voided. The class has no logic.
 * Estatus starts as "APLICADO", and Fecha starts as the time the object was built.
 */
using System;

namespace WelneRa;

public partial class Tcajas_Chicas_Movimientos
{
    public int Unico { get; set; }

    public int Movimiento_Id { get; set; }

    public int Empresa_Id { get; set; }

    public int Oficina_Id { get; set; }

    public int Caja_Chica_Id { get; set; }

    /// <summary>
    /// These non-nullable strings use null!, so each is null on a new instance until the caller
    /// copies the matching name in.
    /// </summary>
    public string Caja_Chica_Nombre { get; set; } = null!;

    public int Concepto_Id { get; set; }

    public string Concepto_Nombre { get; set; } = null!;

    public string Concepto_Tipo { get; set; } = null!;

    public DateTime Fecha { get; set; } = DateTime.Now;

    public decimal Monto { get; set; }

    public decimal Itbis { get; set; }

    /// <summary>
    /// Total is stored and not computed from Monto and Itbis here; a Monto of 100 and an Itbis of
    /// 18 leave Total at 0 unless it is set.
    /// </summary>
    public decimal Total { get; set; }

    public string Tipo_Movimiento { get; set; } = null!;

    public int? Entidad_Id { get; set; }

    public string? Proveedor_Nombre { get; set; }

    public string? Factura_Referencia { get; set; }

    public int? Tipo_NCF { get; set; }

    public string? NCF { get; set; }

    public string? Concepto { get; set; }

    public int? Centro_Costo_Id { get; set; }

    public int? Asiento_Id { get; set; }

    /// <summary>
    /// Every new movement starts with this status string.
    /// </summary>
    public string Estatus { get; set; } = "APLICADO";

    public string? Adicionado_Por { get; set; }

    public DateTime? Fecha_Adicionado { get; set; }

    public string? Modificado_Por { get; set; }

    public DateTime? Fecha_Modificado { get; set; }

    public bool EsNulo { get; set; }

    /// <summary>
    /// These void fields stay null until the movement is voided; Asiento_Anula_Id is kept apart
    /// from Asiento_Id so the original entry id remains after voiding.
    /// </summary>
    public DateTime? Fecha_Anulado { get; set; }

    public string? Anulado_Por { get; set; }

    public int? Asiento_Anula_Id { get; set; }

    public DateTime? Fecha_Deleted { get; set; }
}
