/*
 * Records one opening-and-closing cycle of a cash register: who opened and closed it, the amounts
 * counted at each step, sales and collections broken down by kind, and totals. Every amount is a
 * nullable decimal held as a plain auto-property, and nothing in this class computes one from
 * another. The Total_* fields, Faltante and Sobrante must therefore be filled in by whoever builds
 * the record. In C# any sum of nullable decimals is null if one operand is null, so 100 plus null
 * gives null, not 100.
 */
using System;

namespace WelneRa;

public partial class Tcajas_Apertura_Cierre
{
    public int Unico { get; set; }

    public int? Empresa_Id { get; set; }

    public int? Oficina_Id { get; set; }

    /// <summary>
    /// Apertura_No is the only non-nullable number apart from Unico, so it starts at 0 on a new
    /// instance while every other amount starts null.
    /// </summary>
    public int Apertura_No { get; set; }

    public int? Caja_Id { get; set; }

    public DateTime? Fecha_Trabajo { get; set; }

    public DateTime? Fecha_Apertura { get; set; }

    public string? Usuario_En_Caja { get; set; }

    public string? Supervisor_Apertura { get; set; }

    public decimal? Monto_Apertura { get; set; }

    public string? Desglose_Apertura { get; set; }

    /// <summary>
    /// Stays null while the register is still open; callers can tell an open cycle from a closed
    /// one by this value.
    /// </summary>
    public DateTime? Fecha_Cierre { get; set; }

    public string? Supervisor_Cierre { get; set; }

    public string? Desglose_Cierre { get; set; }

    public decimal? Enefectivo_Cierre { get; set; }

    public decimal? Encheques_Cierre { get; set; }

    public decimal? Entarjeta_Cierre { get; set; }

    /// <summary>
    /// Faltante and Sobrante are independent values; nothing here stops both from being set at
    /// once.
    /// </summary>
    public decimal? Faltante { get; set; }

    public decimal? Sobrante { get; set; }

    public decimal? Venta_Alcontado { get; set; }

    public decimal? Venta_Acredito { get; set; }

    public decimal? Cobro_Capital { get; set; }

    public decimal? Cobro_Interes { get; set; }

    public decimal? Cobro_Demora { get; set; }

    public decimal? Cobro_Otros { get; set; }

    public decimal? En_Efectivo { get; set; }

    public decimal? En_Cheques { get; set; }

    public decimal? En_Tarjetas { get; set; }

    public decimal? En_Depositos { get; set; }

    public decimal? Ennotacredito { get; set; }

    public decimal? En_Otros { get; set; }

    public string? Adicionado_Por { get; set; }

    public DateTime? Fecha_Adicionado { get; set; }

    public string? Modificado_Por { get; set; }

    public DateTime? Fecha_Modificado { get; set; }

    /// <summary>
    /// These totals are stored values rather than computed ones, so changing a collection field
    /// does not update them.
    /// </summary>
    public decimal? Total_Ventas { get; set; }

    public decimal? Total_Recibos { get; set; }

    public decimal? Total_Ingresos { get; set; }

    public decimal? Total_Esperado { get; set; }
}
