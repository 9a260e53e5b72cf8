/*
 * Captures one cash receipt at a register. It records how the amount splits by purpose (capital,
 * interest, late fees, other) and by means of payment, the customer and NCF data, the link to a
 * register opening, the void data, and many tax fields. The class is a property bag with no logic,
 * so no total is checked or derived here. Callers must keep Monto in line with the parts they set.
 * For example, a Monto of 1000 made of Capital 800 and Interes 200 is consistent only because both
 * sides were written that way.
 */
using System;

namespace WelneRa;

public partial class Tcajas_Recibos
{
    public int Unico { get; set; }

    public int Recibo_Id { get; set; }

    public int Empresa_Id { get; set; }

    public int Oficina_Id { get; set; }

    public int Caja_Id { get; set; }

    public int Tipo_Trans { get; set; }

    public DateTime Fecha { get; set; }

    public string Concepto { get; set; } = null!;

    public string? Origen { get; set; }

    public long? Documento_Id { get; set; }

    public int? Entidad_Id { get; set; }

    public string? Cedularnc { get; set; }

    public string? Nombre { get; set; }

    public int? Tipo_Ncf { get; set; }

    public string? Ncf { get; set; }

    /// <summary>
    /// Capital_Panterior and Capital_Pfinal are nullable snapshots before and after the receipt;
    /// nothing here computes one from the other using Capital.
    /// </summary>
    public decimal? Capital_Panterior { get; set; }

    public decimal Monto { get; set; }

    public decimal Capital { get; set; }

    public decimal Interes { get; set; }

    public decimal Demora { get; set; }

    public decimal Otros { get; set; }

    public decimal? Capital_Pfinal { get; set; }

    /// <summary>
    /// These four payment-means amounts are non-nullable and default to 0, while the later Enbonos,
    /// Enpermuta and Enotros are nullable.
    /// </summary>
    public decimal En_Efectivo { get; set; }

    public decimal En_Cheques { get; set; }

    public decimal En_Tarjetas { get; set; }

    public decimal En_Otros { get; set; }

    public int? Nota_No { get; set; }

    public decimal? Adevolver { get; set; }

    public int? Asiento_Id { get; set; }

    public string Adicionado_Por { get; set; } = null!;

    public DateTime Fecha_Adicionado { get; set; }

    public string? Modificado_Por { get; set; }

    public DateTime? Fecha_Modificado { get; set; }

    /// <summary>
    /// Nullable, so a receipt can exist without being tied to a register opening number.
    /// </summary>
    public int? Apertura_Caja_No { get; set; }

    public string? Tipo { get; set; }

    /// <summary>
    /// Nullable bool, so there are three states: true, false, and null when the state was never
    /// set. A test such as Esnulo == true treats null the same as false.
    /// </summary>
    public bool? Esnulo { get; set; }

    public string? Anulado_Por { get; set; }

    public DateTime? Fecha_Anulado { get; set; }

    public int? Motivo_Idanula { get; set; }

    public string? Comentario_Anula { get; set; }

    public int? Forma_Cobro { get; set; }

    public string? Nota_Credito_No { get; set; }

    public decimal? Nota_Credito_Monto { get; set; }

    public int? Factura_No { get; set; }

    /// <summary>
    /// A long, while Asiento_Id is an int?, so copying between them needs care with the type.
    /// </summary>
    public long? Asiento_Anula_Id { get; set; }

    /// <summary>
    /// Smart_Uid, Latitude and Longitude are all optional and start null.
    /// </summary>
    public string? Smart_Uid { get; set; }

    public decimal? Latitude { get; set; }

    public decimal? Longitude { get; set; }

    public DateTime? Ncf_Valido_Hasta { get; set; }

    public int? Tipo_Ingreso_Dgii { get; set; }

    public DateTime? Fecha_Retencion { get; set; }

    public decimal? Itbis_Retenido { get; set; }

    public decimal? Itbis_Percibido { get; set; }

    public decimal? Retencion_Renta { get; set; }

    public decimal? Isr_Percibido { get; set; }

    public decimal? Impuesto_Selectivo_Consumo { get; set; }

    public decimal? Otros_Impuestos { get; set; }

    public decimal? Propina_Legal { get; set; }

    public decimal? Enbonos { get; set; }

    public decimal? Enpermuta { get; set; }

    /// <summary>
    /// Enotros is a different property from En_Otros, with a different type.
    /// </summary>
    public decimal? Enotros { get; set; }
}
