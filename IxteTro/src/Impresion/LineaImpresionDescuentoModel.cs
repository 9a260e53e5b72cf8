using System;
using System.Globalization;

namespace IxteTro.Impresion;

/// <summary>
/// Línea de factura alineada con el Poka-Yoke visual: un descuento genera siempre DescuentoMontoLinea &gt; 0.
/// </summary>
public sealed class LineaImpresionDescuentoModel
{
    /// <summary>Cantidad vendida en la línea de comprobante.</summary>
    public decimal Cantidad { get; set; }

    /// <summary>Precio bruto antes de descuentos (unitario).</summary>
    public decimal PrecioOriginal { get; set; }

    /// <summary>Precio neto unitario (post línea y, según motor, ya neto de ITBIS).</summary>
    public decimal PrecioNeto { get; set; }

    /// <summary>Codigo de producto.</summary>
    public string Codigo { get; set; } = string.Empty;

    /// <summary>Texto D (impresión/UI).</summary>
    public string Descripcion { get; set; } = string.Empty;

    /// <summary>Unidad mostrada en bloques de descuento (texto).</summary>
    public string UnidadMedida { get; set; } = "UND";

    /// <summary>Si es 'P' y PorcentajeDescuento &gt; 0, el pie puede leer la cifra exacta tipo UDM.</summary>
    public string TipoDescuento { get; set; } = "N";

    public decimal PorcentajeDescuento { get; set; }

    /// <summary>Importe de descuento por unidad antes de cruzar cantidad (mostrar en el mismo renglón que el % como el pie).</summary>
    public decimal DescuentoUnitario { get; set; }

    /// <summary>Monto total del descuento en la línea: debe ser &gt; 0 para que exista el bloque Poka-Yoke.</summary>
    public decimal DescuentoMontoLinea { get; set; }

    public decimal ImporteBrutoLinea { get; set; }

    /// <summary>Importe neto facturado (misma base que la fila Venta principal).</summary>
    public decimal ImporteNetoLinea { get; set; }

    /// <summary>ITBIS monetario de la línea (ya respetando si TaxThisAmt hereda en el comprobante).</summary>
    public decimal ItbisLinea { get; set; }

    /// <summary>Tasa % grabable de la línea.</summary>
    public decimal TasaItbisLinea { get; set; }

    public bool EsServicio { get; set; }

    /// <summary>
    /// Exempt only when both the tax amount and the tax rate are zero or negative.
    /// </summary>
    public bool EsExento => ItbisLinea <= 0m && TasaItbisLinea <= 0m;

    /// <summary>Misma semántica que UI «tiene descuento»: monto de descuento por línea materialmente &gt; 0.</summary>
    public bool TieneDescuentoIndividual => DescuentoMontoLinea > 0.004m;

    /// <summary>
    /// Para columnas de pie tipo Centro (una cifra legible): porcentaje del tipo P si aplica; monto si no.
    /// </summary>
    public string TextoDescuentoColumna
    {
        get
        {
            // Only a discount above 0.004 counts, so a rounding residue never prints a discount
            // column.
            if (!TieneDescuentoIndividual)
                return "—";
            // "P" matches in any case, and a zero percentage falls through to the amount alone.
            // Output looks like "10% / 1,234.50".
            if (string.Equals(TipoDescuento, "P", StringComparison.OrdinalIgnoreCase) && PorcentajeDescuento > 0m)
                return FormatearPorcentaje(PorcentajeDescuento) + "% / " + DescuentoMontoLinea.ToString("N2", CultureInfo.InvariantCulture);
            // Invariant culture keeps comma grouping and dot decimals whatever the machine
            // culture.
            return DescuentoMontoLinea.ToString("N2", CultureInfo.InvariantCulture);
        }
    }

    /// <summary>
    /// Texto para columnas de recibo tipo punto de venta: solo el porcentaje del descuento en la presentación;
    /// si la fila no trae % cargado pero sí monto, se deduce el % contra el bruto.
    /// </summary>
    public string TextoDescuentoSoloPorcentaje
    {
        get
        {
            if (!TieneDescuentoIndividual)
                return "—";

            decimal pct = PorcentajeDescuento;
            // Derives a percentage only when none is stored and the gross price is positive, which
            // also rules out dividing by zero.
            if (pct <= 0m && PrecioOriginal > 0m)
            {
                // The stored unit discount wins; otherwise the line total is split by quantity,
                // and zero quantity gives 0. Total 30 over 3 units at price 40 gives 10, which is
                // 25%.
                decimal du = DescuentoUnitario > 0m ? DescuentoUnitario :
                    (Cantidad > 0m ? DescuentoMontoLinea / Cantidad : 0m);
                if (du > 0m)
                    pct = Math.Round(du / PrecioOriginal * 100m, 2, MidpointRounding.AwayFromZero);
            }

            if (pct > 0m)
                return FormatearPorcentaje(pct) + "%";

            // Reached when no percentage can be derived, as with zero price or zero quantity.
            return DescuentoMontoLinea.ToString("N2", CultureInfo.InvariantCulture);
        }
    }

    /// <summary>Porcentaje sin ceros a la derecha innecesarios (ej. 52.46 · 28.85 · 26.49 · 1.5).</summary>
    public static string FormatearPorcentaje(decimal porc)
    {
        // Rounds half away from zero, so 12.345 becomes 12.35.
        decimal r = Math.Round(porc, 2, MidpointRounding.AwayFromZero);
        // 25.00 prints "25", while 1.50 prints "1.5".
        if (r == Math.Truncate(r))
            return r.ToString("0", CultureInfo.InvariantCulture);
        return r.ToString("0.##", CultureInfo.InvariantCulture);
    }
}
