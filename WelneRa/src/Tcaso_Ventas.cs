/*
 * Links a case to a sale, keeping a copy of its NCF, invoice date, total, paid amount and pending
 * balance along with who made the link and when.
 */
using System;

namespace WelneRa;

public partial class Tcaso_Ventas
{
    public long Caso_Venta_Id { get; set; }

    public long Caso_Id { get; set; }

    public long Identificador_Id { get; set; }

    public int Empresa_Id { get; set; }                     

    public string? NumeroNCF { get; set; }

    public DateTime? FechaFactura { get; set; }             

    public decimal MontoTotal { get; set; }

    public decimal MontoPagado { get; set; }

    /// <summary>
    /// Stored rather than computed: a MontoTotal of 500 and a MontoPagado of 200 do not set a
    /// BalancePendiente of 300 unless the caller does.
    /// </summary>
    public decimal BalancePendiente { get; set; }

    public string Adicionado_Por { get; set; } = string.Empty; 

    /// <summary>
    /// Defaults to the construction time.
    /// </summary>
    public DateTime Fecha_Vincular { get; set; } = DateTime.Now; 
}
