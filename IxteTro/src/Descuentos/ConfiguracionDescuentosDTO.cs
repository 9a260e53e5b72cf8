namespace IxteTro.Descuentos;

/// <summary>
/// Flags de comportamiento UI del módulo de descuentos (no reemplazan el RBAC).
/// </summary>
public sealed class ConfiguracionDescuentosDTO
{
    /// <summary>
    /// Product, service, percentage, fixed amount, detail printing and minimum-price blocking
    /// default to on. The others default to off.
    /// </summary>
    public bool PermitirDescuentoProducto { get; set; } = true;

    public bool PermitirDescuentoServicio { get; set; } = true;

    public bool PermitirPorcentaje { get; set; } = true;

    public bool PermitirMontoFijo { get; set; } = true;

    public bool RequiereMotivo { get; set; }

    public bool MostrarDescuentoMaximo { get; set; }

    public bool RequiereAutorizacionSupervisor { get; set; }

    public bool ImprimirDetalleDescuento { get; set; } = true;

    public bool BloquearSinPrecioMinimo { get; set; } = true;
}
