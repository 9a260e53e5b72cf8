namespace IxteTro.Alquileres;

/// <summary>
/// Turno de caja abierto del usuario (TCAJAS_APERTURA_CIERRE sin fecha de cierre).
/// </summary>
public class CajaInfoResultado
{
    public bool TieneCajaAbierta { get; set; }
    public int CajaId { get; set; }
    public int AperturaCajaNo { get; set; }
    public string NombreCaja { get; set; } = string.Empty;
}

/// <summary>
/// Precio de una línea de alquiler según la tarifa del período aplicado.
/// </summary>
public class CalculoTarifaResultado
{
    /// <summary>Período aplicado: Hora, Dia, Semana, Mes o Evento.</summary>
    public string TipoTarifa { get; set; } = "Dia";
    /// <summary>Precio de un período.</summary>
    public decimal TarifaAplicada { get; set; }
    /// <summary>Cantidad de períodos cobrados (días en la tarifa diaria).</summary>
    public decimal DuracionDias { get; set; }
    public decimal Subtotal { get; set; }
    public decimal TotalItbis { get; set; }
    public decimal TotalAlquiler { get; set; }
    public decimal DepositoSugerido { get; set; }
}

/// <summary>
/// Conciliación del depósito contra daños, mora y saldo de factura al cerrar un alquiler.
/// Un balance neto positivo se devuelve al cliente; uno negativo queda por cobrar.
/// </summary>
public class ResumenLiquidacionResultado
{
    public decimal DepositoRecibido { get; set; }
    public decimal TotalDanosCobrados { get; set; }
    public decimal TotalPenalidadRetraso { get; set; }
    public decimal TotalDeducciones { get; set; }
    public decimal DepositoDisponible { get; set; }
    public decimal SaldoCXCPendiente { get; set; }
    public decimal MontoAplicadoAFactura { get; set; }
    public decimal DepositoADevolver { get; set; }
    public decimal SaldoAdicionalCobrar { get; set; }
    public decimal BalanceNetoLiquidacion { get; set; }
    public bool PuedeCerrar { get; set; }
    /// <summary>Puntos del checklist de cierre aún pendientes, uno por línea.</summary>
    public string MensajeValidacion { get; set; } = string.Empty;
}

/// <summary>
/// Variable combinable de las plantillas de contrato.
/// </summary>
public class VariableContrato
{
    public string Variable { get; set; } = string.Empty;
    public string Descripcion { get; set; } = string.Empty;
}
