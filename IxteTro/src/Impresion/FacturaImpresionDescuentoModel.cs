/*
 * Turns the DataTable of an invoice printout into a print model whose discount blocks are rebuilt
 * when the source omits them. Header fields come from the first row only, and every row becomes
 * one printed line. Per-line discounts, gross amounts and totals are derived from price, quantity
 * and amount columns. Header totals above 0.004 win over the sums rebuilt from the lines. The
 * model then works out its labels and summary rows afresh on each read, and amounts of 0.004 or
 * less count as zero throughout.
 */
using WelneRa.DGII;
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.Linq;

namespace IxteTro.Impresion;

/// <summary>
/// Holds values exactly as assigned and does no checks. The computed properties read the current
/// state on every access, so editing Lineas or the totals after building changes the labels and
/// summary rows that come out.
/// </summary>
public sealed class DocumentoImpresionDescuentosModel
{
    public string TituloDocumento    { get; set; } = "FACTURA AL CONTADO";
    public string NumeroDocumento    { get; set; } = string.Empty;
    public string CajaIdTexto        { get; set; } = string.Empty;
    public int CajaNo                { get; set; }
    public string CajeroOVendedor    { get; set; } = string.Empty;
    public int EntidadId             { get; set; }
    public string ClienteNombre      { get; set; } = string.Empty;
    public string ClienteRnc         { get; set; } = string.Empty;
    public string ClienteDireccion   { get; set; } = string.Empty;
    public string ClienteTelefonos   { get; set; } = string.Empty;
    public string CondicionPago      { get; set; } = "AL CONTADO";
    public int DiasCredito           { get; set; }
    public string FechaVencimiento   { get; set; } = string.Empty;
    public string Comentario         { get; set; } = string.Empty;
    public string Ncf                { get; set; } = string.Empty;
    public string NombreNcf          { get; set; } = string.Empty;
    public int TipoNcf               { get; set; }
    public string FechaVencimientoNcf{ get; set; } = string.Empty;

    // Identifica e-CF por tipo e-CF, NCF e-CF o terminal RD (E3100000007).
    public bool EsECF =>
        (TipoNcf >= 31 && TipoNcf <= 47) ||
        (!string.IsNullOrWhiteSpace(Ncf) && Ncf.Trim().StartsWith("E", StringComparison.OrdinalIgnoreCase));
    /// <summary>
    /// DateTime.MinValue, the default, stands for a date that was never loaded, and
    /// FechaHoraEmisionTexto tests for it.
    /// </summary>
    public DateTime FechaOperacion   { get; set; }
    public DateTime? FechaAdicionado { get; set; }

    /// <summary>
    /// Fecha para impresion:
    /// si Fecha viene en 00:00:00 y Fecha_Adicionado tiene hora real del mismo dia, se usa Fecha_Adicionado.
    /// </summary>
    public string FechaHoraEmisionTexto
    {
        // Example: with FechaOperacion at midnight and FechaAdicionado at 2:30 PM on the same day,
        // the FechaAdicionado value is printed with its time, and the AM/PM designator comes from
        // the current culture.
        get
        {
            // An operation date that carries a real time of day is printed as is and
            // FechaAdicionado is ignored.
            if (FechaOperacion != DateTime.MinValue && FechaOperacion.TimeOfDay != TimeSpan.Zero)
            {
                return FechaOperacion.ToString("dd/MM/yyyy hh:mm tt");
            }

            if (FechaAdicionado.HasValue && FechaAdicionado.Value != DateTime.MinValue)
            {
                // When the two dates fall on different days, only the operation date is printed,
                // so the added time is never shown against another day.
                if (FechaOperacion != DateTime.MinValue &&
                    FechaOperacion.Date != FechaAdicionado.Value.Date)
                {
                    return FechaOperacion.ToString("dd/MM/yyyy");
                }

                return FechaAdicionado.Value.ToString("dd/MM/yyyy hh:mm tt");
            }

            // Reached when FechaOperacion is at midnight and there is no usable FechaAdicionado.
            if (FechaOperacion != DateTime.MinValue)
            {
                return FechaOperacion.ToString("dd/MM/yyyy");
            }

            // With neither date set, the date prints as blank.
            return string.Empty;
        }
    }
    /// <summary>
    /// Set at construction, and the builder sets it again when it creates the model.
    /// </summary>
    public DateTime FechaImpresion   { get; set; } = DateTime.Now;

    /// <summary>
    /// Starts as an empty list, because TieneDescuentosIndividuales and EtiquetaItbis query it
    /// without a null check.
    /// </summary>
    public List<LineaImpresionDescuentoModel> Lineas { get; set; } = new();

    public decimal SubtotalBruto         { get; set; }
    public decimal TotalDescuentoProductos { get; set; }
    public decimal TotalDescuentoServicios { get; set; }
    /// <summary>
    /// The sum is rounded half away from zero, so 10.125 + 0 gives 10.13.
    /// </summary>
    public decimal TotalDescuentosIndividuales =>
        Math.Round(TotalDescuentoProductos + TotalDescuentoServicios, 2, MidpointRounding.AwayFromZero);
    public decimal SubtotalNeto          { get; set; }
    public decimal PorcentajeDescuentoGeneral { get; set; }
    public decimal DescuentoGeneral      { get; set; }
    public decimal TotalDescuentos       { get; set; }
    public decimal TotalItbis            { get; set; }
    public decimal TotalAPagar           { get; set; }
    public decimal TotalUS               { get; set; }
    public decimal EnEfectivo            { get; set; }
    public decimal Cambio                { get; set; }
    public decimal EnTarjeta             { get; set; }
    public decimal EnTransferencia       { get; set; }
    public decimal EnCheques             { get; set; }
    public decimal ACredito              { get; set; }
    public decimal AContado              { get; set; }
    public string SimboloMoneda          { get; set; } = "RD$";

    /// <summary>
    /// Still true when both totals are zero but any line reports an individual discount.
    /// </summary>
    public bool TieneDescuentosIndividuales =>
        TotalDescuentosIndividuales > 0.004m || Lineas.Any(l => l.TieneDescuentoIndividual);
    public bool TieneDescuentoGeneral    => DescuentoGeneral > 0.004m;
    /// <summary>
    /// TotalDescuentos can make this true on its own, even when neither the individual nor the
    /// general discount passes the threshold.
    /// </summary>
    public bool TieneAlgunDescuento      => TieneDescuentosIndividuales || TieneDescuentoGeneral || TotalDescuentos > 0.004m;
    /// <summary>
    /// Credit is decided by the credit amount alone, not by the number of days.
    /// </summary>
    public bool EsCredito                => ACredito > 0.004m;

    /// <summary>
    /// Etiqueta dinamica para el ITBIS.
    /// Si todas las lineas con ITBIS tienen la misma tasa, la mostramos: ITBIS (18%) o ITBIS (16%).
    /// Si hay varias tasas distintas, se muestra: ITBIS.
    /// Si no hay ITBIS, se conserva la etiqueta generica ITBIS.
    /// </summary>
    public string EtiquetaItbis
    {
        // Counts only lines with ITBIS above 0.004 and a positive rate. Rates are rounded to 2
        // decimals with Math.Round's default to-even mode, so 18.001 and 18 merge into one rate.
        // Lines at 18 and 16 give two rates and the plain label.
        get
        {
            if (TotalItbis <= 0.004m)
            {
                return "ITBIS";
            }

            var tasas = Lineas
                .Where(l => l.ItbisLinea > 0.004m && l.TasaItbisLinea > 0m)
                .Select(l => Math.Round(l.TasaItbisLinea, 2))
                .Distinct()
                .ToList();

            // Zero qualifying lines also falls through to the generic label, even when the header
            // total is positive.
            if (tasas.Count == 1)
            {
                return $"ITBIS ({LineaImpresionDescuentoModel.FormatearPorcentaje(tasas[0])}%)";
            }

            return "ITBIS";
        }
    }
    /// <summary>
    /// The percentage appears only when it is above 0.004, and it is formatted by the line model's
    /// helper.
    /// </summary>
    public string EtiquetaDescuentoGeneral =>
        PorcentajeDescuentoGeneral > 0.004m
            ? $"Descuento general ({LineaImpresionDescuentoModel.FormatearPorcentaje(PorcentajeDescuentoGeneral)}%)"
            : "Descuento general";
    public string EtiquetaDescuentoGeneralCorta =>
        PorcentajeDescuentoGeneral > 0.004m
            ? $"Desc. general ({LineaImpresionDescuentoModel.FormatearPorcentaje(PorcentajeDescuentoGeneral)}%)"
            : "Desc. general";
    /// <summary>
    /// Decided from the two totals, not from the lines. When neither total passes the threshold,
    /// the product label is returned.
    /// </summary>
    public string EtiquetaDescuentosIndividuales
    {
        get
        {
            var tieneProductos = TotalDescuentoProductos > 0.004m;
            var tieneServicios = TotalDescuentoServicios > 0.004m;

            if (tieneProductos && tieneServicios)
            {
                return "Descuentos prod./serv.";
            }

            if (tieneServicios && !tieneProductos)
            {
                return "Descuentos por servicios";
            }

            return "Descuentos por productos";
        }
    }

    /// <summary>
    /// Same decision as EtiquetaDescuentosIndividuales, with shorter texts.
    /// </summary>
    public string EtiquetaDescuentosIndividualesCorta
    {
        get
        {
            var tieneProductos = TotalDescuentoProductos > 0.004m;
            var tieneServicios = TotalDescuentoServicios > 0.004m;

            if (tieneProductos && tieneServicios)
            {
                return "Desc. prod./serv.";
            }

            if (tieneServicios && !tieneProductos)
            {
                return "Desc. servicios";
            }

            return "Desc. productos";
        }
    }

    // ── Bloque centrado en el total (con o sin descuentos) ───────
    public List<(string Etiqueta, string Valor, string ValorSinMoneda)> ConstruirFilasResumenRDLC()
    {
        // Uses the invariant culture, so 1234.5 becomes "1,234.50" whatever the machine's locale.
        string Fmt(decimal v) => v.ToString("N2", CultureInfo.InvariantCulture);

        var filas = new List<(string, string, string)>();
        // A blank symbol falls back to "RD$ ", and the trailing space separates the symbol from
        // the amount.
        var moneda = string.IsNullOrWhiteSpace(SimboloMoneda) ? "RD$ " : SimboloMoneda.Trim() + " ";

        // Example: gross 100, product discount 10, net 90 gives "Subtotal bruto:", "Desc. Prod.:"
        // with "-RD$ 10.00", then "Subtotal:" with RD$ 90.00.
        if (TieneDescuentosIndividuales)
        {
            filas.Add(("Subtotal bruto:", moneda + Fmt(SubtotalBruto), Fmt(SubtotalBruto)));

            // One row covers both kinds of discount, and a mix of products and services is
            // labelled "Desc. Prod.:".
            var etiquetaDesc = TotalDescuentoServicios > 0.004m && TotalDescuentoProductos <= 0.004m
                ? "Desc. Serv.:"
                : "Desc. Prod.:";
            filas.Add((etiquetaDesc, "-" + moneda + Fmt(TotalDescuentosIndividuales), "-" + Fmt(TotalDescuentosIndividuales)));
            filas.Add(("Subtotal:", moneda + Fmt(SubtotalNeto), Fmt(SubtotalNeto)));
        }
        else if (TieneDescuentoGeneral)
        {
            // With only a general discount, the gross row is followed directly by the
            // general-discount row, with no net subtotal row.
            filas.Add(("Subtotal bruto:", moneda + Fmt(SubtotalBruto), Fmt(SubtotalBruto)));
        }
        else
        {
            // Without discounts the gross amount is labelled simply "Subtotal:".
            filas.Add(("Subtotal:", moneda + Fmt(SubtotalBruto), Fmt(SubtotalBruto)));
        }

        // Added separately from the first block, so it can follow the individual-discount rows.
        if (TieneDescuentoGeneral)
        {
            var etiqueta = PorcentajeDescuentoGeneral > 0.004m
                ? "Desc. Gral. (" + LineaImpresionDescuentoModel.FormatearPorcentaje(PorcentajeDescuentoGeneral) + "%):"
                : "Desc. Gral.:";
            filas.Add((etiqueta, "-" + moneda + Fmt(DescuentoGeneral), "-" + Fmt(DescuentoGeneral)));
        }

        // The ITBIS row always comes last, and the list holds no total-to-pay row.
        filas.Add((EtiquetaItbis + ":", moneda + Fmt(TotalItbis), Fmt(TotalItbis)));

        return filas;
    }

    /// <summary>
    /// Each of these texts rebuilds the whole list. The three texts line up row by row with CRLF,
    /// so labels and values can be placed in parallel boxes.
    /// </summary>
    public string ResumenTotalesEtiquetasTexto =>
        string.Join("\r\n", ConstruirFilasResumenRDLC().Select(f => f.Etiqueta));

    public string ResumenTotalesValoresConMonedaTexto =>
        string.Join("\r\n", ConstruirFilasResumenRDLC().Select(f => f.Valor));

    public string ResumenTotalesValoresSinMonedaTexto =>
        string.Join("\r\n", ConstruirFilasResumenRDLC().Select(f => f.ValorSinMoneda));

    /// <summary>
    /// Puts two spaces between each label and its amount for single-column ticket output.
    /// </summary>
    public string ResumenTotalesTicketTexto =>
        string.Join("\r\n", ConstruirFilasResumenRDLC().Select(f => f.Etiqueta + "  " + f.Valor));
}

/// <summary>
/// Construye DocumentoImpresionDescuentosModel a partir del
/// DataTable retornado por el procedimiento FacturaVentaSelectForPrinting.
///
/// El procedimiento NO retorna los bloques de descuentos directamente,
/// por eso este builder reconstruye:
/// - Descuento unitario
/// - Total descuento por línea
/// - Subtotal bruto
/// - Descuentos separados por productos/servicios
/// - Descuento general
/// </summary>
public static class FacturaImpresionModelBuilder
{
    /// <summary>
    /// Columns that are missing, DBNull or unparsable default to empty, 0 or false through the Get
    /// helpers. The only exceptions are the date columns, which go through Convert.ToDateTime.
    /// </summary>
    public static DocumentoImpresionDescuentosModel ConstruirDesdeDataTable(
        DataTable dt,
        string simboloMoneda = "RD$")
    {
        // A blank currency symbol falls back to "RD$", and any other symbol is trimmed.
        var doc = new DocumentoImpresionDescuentosModel
        {
            SimboloMoneda = string.IsNullOrWhiteSpace(simboloMoneda) ? "RD$" : simboloMoneda.Trim(),
            FechaImpresion = DateTime.Now
        };

        // A null or empty table yields a model with only its defaults, titled "FACTURA AL CONTADO"
        // and with no lines.
        if (dt == null || dt.Rows.Count == 0)
        {
            return doc;
        }

        // Header values are expected on each row, and only row 0 is read for them.
        var primeraHoja = dt.Rows[0];

        // ── Datos de cabecera ───────────────────────────────────

        doc.NumeroDocumento = GetStr(primeraHoja, "Numero");
        doc.CajaIdTexto = GetStr(primeraHoja, "Caja_Id");
        // The same column is read twice: once as text, and once as a number that becomes 0 when
        // the text is not an integer.
        doc.CajaNo = GetInt(primeraHoja, "Caja_Id");

        doc.CajeroOVendedor = GetStr(primeraHoja, "Nombre_Vendedor");
        if (string.IsNullOrWhiteSpace(doc.CajeroOVendedor))
        {
            // Falls back to the user who added the record when there is no seller name.
            doc.CajeroOVendedor = GetStr(primeraHoja, "Adicionado_Por");
        }

        doc.EntidadId = GetInt(primeraHoja, "Entidad_Id");
        doc.ClienteNombre = GetStr(primeraHoja, "Nombre");
        doc.ClienteRnc = GetStr(primeraHoja, "CedulaRNC");
        doc.ClienteDireccion = GetStr(primeraHoja, "Direccion");
        doc.ClienteTelefonos = GetStr(primeraHoja, "Telefonos");
        doc.Comentario = GetStr(primeraHoja, "Comentario");

        doc.TipoNcf = GetInt(primeraHoja, "Tipo_NCF");
        doc.Ncf = GetStr(primeraHoja, "NCF");
        doc.NombreNcf = GetStr(primeraHoja, "Nombre_NCF");

        if (doc.EsECF && doc.TipoNcf > 0)
        {
            // EsECF can be true from the NCF prefix alone, but the name is replaced only when a
            // positive type was also read.
            doc.NombreNcf = ComprobanteElectronicoHelper.ObtenerNombreOficial(doc.TipoNcf, doc.Ncf);
        }

        if (dt.Columns.Contains("NCF_Valido_Hasta") &&
            primeraHoja["NCF_Valido_Hasta"] != DBNull.Value)
        {
            // A value that Convert.ToDateTime cannot convert throws here, unlike the Get helpers.
            doc.FechaVencimientoNcf =
                Convert.ToDateTime(primeraHoja["NCF_Valido_Hasta"]).ToString("dd/MM/yyyy");
        }

        if (dt.Columns.Contains("Fecha") &&
            primeraHoja["Fecha"] != DBNull.Value)
        {
            doc.FechaOperacion = Convert.ToDateTime(primeraHoja["Fecha"]);
        }

        if (dt.Columns.Contains("Fecha_Adicionado") &&
            primeraHoja["Fecha_Adicionado"] != DBNull.Value)
        {
            doc.FechaAdicionado = Convert.ToDateTime(primeraHoja["Fecha_Adicionado"]);
        }

        doc.EnEfectivo = GetDec(primeraHoja, "EnEfectivo");
        doc.EnTransferencia = GetDec(primeraHoja, "EnTransferencia");
        doc.EnCheques = GetDec(primeraHoja, "EnCheques");
        doc.EnTarjeta = GetDec(primeraHoja, "EnTarjeta");
        // The change handed back is read from ADevolver.
        doc.Cambio = GetDec(primeraHoja, "ADevolver");
        doc.ACredito = GetDec(primeraHoja, "Monto_ACredito");
        doc.AContado = GetDec(primeraHoja, "Monto_AlContado");
        doc.DiasCredito = GetInt(primeraHoja, "Dias_Credito");

        if (dt.Columns.Contains("Fecha_Vencimiento") &&
            primeraHoja["Fecha_Vencimiento"] != DBNull.Value)
        {
            doc.FechaVencimiento =
                Convert.ToDateTime(primeraHoja["Fecha_Vencimiento"]).ToString("dd/MM/yyyy");
        }

        // Any credit amount above 0.004 marks the invoice as credit, so zero days prints "A
        // CRÉDITO (0 DÍAS)".
        doc.CondicionPago = doc.ACredito > 0.004m
            ? $"A CRÉDITO ({doc.DiasCredito} DÍAS)"
            : "AL CONTADO";

        doc.TituloDocumento = doc.ACredito > 0.004m
            ? "FACTURA A CRÉDITO"
            : "FACTURA AL CONTADO";

        // ── Reconstrucción desde el detalle ──────────────────────

        decimal importeBrutoGlobalReconstruido = 0m;
        // These running sums cover every row and are used only where the matching header total is
        // missing.
        decimal importeNetoLineasReconstruido = 0m;
        decimal descuentoProductosReconstruido = 0m;
        decimal descuentoServiciosReconstruido = 0m;
        decimal itbisReconstruido = 0m;

        // Every row, including the first, becomes a printed line.
        foreach (DataRow hoja in dt.Rows)
        {
            var cantidad = GetDec(hoja, "Cantidad");
            var precioNeto = GetDec(hoja, "Precio");
            var precioOriginal = GetDec(hoja, "Precio_Original");

            // Without an original price the net price stands in, so no discount can be derived
            // from a price difference.
            if (precioOriginal <= 0m)
            {
                precioOriginal = precioNeto;
            }

            var tipoDescuento = GetStr(hoja, "Tipo_Descuento").ToUpperInvariant();

            var porcentajeDescuento = GetDec(hoja, "Porc_Descuento");

            // Descuento puede venir como monto total de la línea.
            var descuentoUnitario = GetDec(hoja, "Descuento_Unitario");
            var descuentoMontoTotal = GetDec(hoja, "Descuento_Monto_Total");

            // Sources are tried in order: Descuento_Monto_Total, then Descuento, then the price
            // difference below.
            if (descuentoMontoTotal <= 0m)
            {
                descuentoMontoTotal = GetDec(hoja, "Descuento");
            }

            // Example: original price 120, net price 100, quantity 3 gives (120 - 100) × 3 =
            // 60.00. A gap of 0.004 or less is ignored.
            if (descuentoMontoTotal <= 0m &&
                precioOriginal > precioNeto + 0.004m &&
                cantidad > 0m)
            {
                descuentoMontoTotal = Math.Round(
                    (precioOriginal - precioNeto) * cantidad,
                    2,
                    MidpointRounding.AwayFromZero);
            }

            // Example: 60.00 over 3 gives 20.00, and 10 over 3 rounds to 3.33. A unit discount
            // read from the column is kept unrounded.
            if (descuentoUnitario <= 0m &&
                descuentoMontoTotal > 0m &&
                cantidad > 0m)
            {
                descuentoUnitario = Math.Round(
                    descuentoMontoTotal / cantidad,
                    2,
                    MidpointRounding.AwayFromZero);
            }

            // The type is inferred only when it is blank: "P" when there is a percentage, "M" when
            // there is an amount, otherwise "N". A type supplied by the source is kept as is.
            if (string.IsNullOrWhiteSpace(tipoDescuento))
            {
                if (porcentajeDescuento > 0.004m)
                {
                    tipoDescuento = "P";
                }
                else if (descuentoMontoTotal > 0.004m)
                {
                    tipoDescuento = "M";
                }
                else
                {
                    tipoDescuento = "N";
                }
            }

            var importeNetoLinea = GetDec(hoja, "Monto");
            var subTotalNetoLinea = GetDec(hoja, "Sub_Total");
            var itbisLinea = GetDec(hoja, "Itbis");
            var tasaItbisLinea = GetDec(hoja, "Tasa_Itbis");

            // Example: 3 × 120 = 360.00. A quantity of zero or less takes Monto as read, before
            // the Sub_Total fallback below, so it can still be 0.
            var importeBrutoLinea = cantidad > 0m
                ? Math.Round(
                    cantidad * precioOriginal,
                    2,
                    MidpointRounding.AwayFromZero)
                : importeNetoLinea;

            // When Monto is missing, the net amount is Sub_Total plus ITBIS, so 100 + 18 gives
            // 118.00.
            if (importeNetoLinea <= 0m && subTotalNetoLinea > 0m)
            {
                importeNetoLinea = Math.Round(
                    subTotalNetoLinea + itbisLinea,
                    2,
                    MidpointRounding.AwayFromZero);
            }

            var esServicio = GetBool(hoja, "EsServicio");

            var medida = GetStr(hoja, "Medida");
            // Lines without a unit print "UND".
            if (string.IsNullOrWhiteSpace(medida))
            {
                medida = "UND";
            }

            // Prices and amounts are rounded to 2 decimals half away from zero. The percentage,
            // the unit discount and the ITBIS rate keep the values they had when read or derived.
            var linea = new LineaImpresionDescuentoModel
            {
                Codigo = GetStr(hoja, "Producto_Id"),
                Descripcion = GetStr(hoja, "Descripcion"),
                UnidadMedida = medida,
                Cantidad = cantidad,

                PrecioOriginal = Math.Round(
                    precioOriginal,
                    2,
                    MidpointRounding.AwayFromZero),

                PrecioNeto = Math.Round(
                    precioNeto,
                    2,
                    MidpointRounding.AwayFromZero),

                TipoDescuento = tipoDescuento,
                PorcentajeDescuento = porcentajeDescuento,

                DescuentoUnitario = descuentoUnitario,

                DescuentoMontoLinea = Math.Round(
                    descuentoMontoTotal,
                    2,
                    MidpointRounding.AwayFromZero),

                ImporteBrutoLinea = importeBrutoLinea,

                ImporteNetoLinea = Math.Round(
                    importeNetoLinea,
                    2,
                    MidpointRounding.AwayFromZero),

                ItbisLinea = Math.Round(
                    itbisLinea,
                    2,
                    MidpointRounding.AwayFromZero),

                TasaItbisLinea = tasaItbisLinea,

                EsServicio = esServicio
            };

            doc.Lineas.Add(linea);

            // The sums use the rounded line values, so the rebuilt totals match what each printed
            // line shows.
            importeBrutoGlobalReconstruido += linea.ImporteBrutoLinea;
            importeNetoLineasReconstruido += linea.ImporteNetoLinea;
            itbisReconstruido += linea.ItbisLinea;

            // Only lines that the line model flags as discounted add to the product or service
            // discount.
            if (linea.TieneDescuentoIndividual)
            {
                if (esServicio)
                {
                    descuentoServiciosReconstruido += linea.DescuentoMontoLinea;
                }
                else
                {
                    descuentoProductosReconstruido += linea.DescuentoMontoLinea;
                }
            }
        }

        // ── Totales oficiales y reconstruidos ───────────────────

        var vSubTotalBruto = GetDec(primeraHoja, "VSub_Total_Bruto");
        // Header totals come from the first row, and each counts as missing when it is 0.004 or
        // less.
        var vSubTotalNeto = GetDec(primeraHoja, "VSub_Total");
        var vDescuentoProductos = GetDec(primeraHoja, "VDescuento_Productos");
        var vDescuentoServicios = GetDec(primeraHoja, "VDescuento_Servicios");
        var vDescuentoGeneral = GetDec(primeraHoja, "VDescuento_General");
        var vDescuento = GetDec(primeraHoja, "VDescuento");
        var vPorcDescuento = GetDec(primeraHoja, "PorcDescto");
        var vItbis = GetDec(primeraHoja, "VItbis");
        var vMonto = GetDec(primeraHoja, "VMonto");
        var montoUs = GetDec(primeraHoja, "Monto_US");


        // VDescuento puede venir 0.00 aunque exista Descuento por línea.
        // Por eso si el header no trae totales, usamos la reconstrucción por detalle.
        doc.TotalDescuentoProductos =
            vDescuentoProductos > 0.004m
                ? vDescuentoProductos
                : Math.Round(descuentoProductosReconstruido, 2, MidpointRounding.AwayFromZero);

        // Follows the same header-first rule as the product discount.
        doc.TotalDescuentoServicios =
            vDescuentoServicios > 0.004m
                ? vDescuentoServicios
                : Math.Round(descuentoServiciosReconstruido, 2, MidpointRounding.AwayFromZero);

        // Read only after both totals are assigned, because the property sums them.
        var totalDescuentosIndividuales = doc.TotalDescuentosIndividuales;

        // Descuento general: prioridad al header oficial; si falta, se deduce del total
        // menos descuentos individuales.
        if (vDescuentoGeneral > 0.004m)
        {
            // A general discount sent in the header is used as is.
            doc.DescuentoGeneral = vDescuentoGeneral;
        }
        else if (vDescuento > (totalDescuentosIndividuales + 0.004m))
        {
            // Example: a header discount of 25 and individual discounts of 10 give a general
            // discount of 15.00.
            doc.DescuentoGeneral = Math.Round(
                vDescuento - totalDescuentosIndividuales,
                2,
                MidpointRounding.AwayFromZero);
        }
        else
        {
            // A header discount that does not exceed the individual discounts by more than 0.004
            // leaves no general discount.
            doc.DescuentoGeneral = 0m;
        }

        // Copied as read and never derived. EtiquetaDescuentoGeneral shows it even when the
        // general discount is zero.
        doc.PorcentajeDescuentoGeneral = vPorcDescuento;
        // Example: without VDescuento, an individual total of 10 plus a general discount of 15
        // gives 25.00.
        doc.TotalDescuentos =
            vDescuento > 0.004m
                ? vDescuento
                : Math.Round(
                    totalDescuentosIndividuales +
                    doc.DescuentoGeneral,
                    2,
                    MidpointRounding.AwayFromZero);

        // Without VSub_Total_Bruto, the gross is the net VSub_Total plus the line discounts; only
        // a header with neither takes the gross rebuilt from the lines.
        doc.SubtotalBruto =
            vSubTotalBruto > 0.004m
                ? vSubTotalBruto
                : vSubTotalNeto > 0.004m
                    ? Math.Round(vSubTotalNeto + totalDescuentosIndividuales, 2, MidpointRounding.AwayFromZero)
                    : Math.Round(
                        importeBrutoGlobalReconstruido,
                        2,
                        MidpointRounding.AwayFromZero);

        // The net subtotal is the gross minus the individual discounts only, so the general
        // discount is not taken off, and it is clamped at zero. Example: VSub_Total 90 with
        // individual discounts of 10 gives a gross of 100 and a net of 90.
        doc.SubtotalNeto = Math.Round(
            Math.Max(0m, doc.SubtotalBruto - totalDescuentosIndividuales),
            2,
            MidpointRounding.AwayFromZero);

        // Uses VItbis when present, otherwise the sum of the rounded line ITBIS amounts.
        doc.TotalItbis =
            vItbis > 0.004m
                ? vItbis
                : Math.Round(
                    itbisReconstruido,
                    2,
                    MidpointRounding.AwayFromZero);

        // The rebuilt value sums the line net amounts, which include ITBIS when they came from the
        // Sub_Total fallback, and nothing further is subtracted for the general discount.
        doc.TotalAPagar =
            vMonto > 0.004m
                ? vMonto
                : Math.Round(
                    importeNetoLineasReconstruido,
                    2,
                    MidpointRounding.AwayFromZero);

        // Copied as read, or 0 when the column is missing.
        doc.TotalUS = montoUs;

        return doc;
    }

    /// <summary>
    /// Returns the trimmed text, or an empty string when the column is missing or DBNull.
    /// </summary>
    private static string GetStr(DataRow r, string col)
    {
        if (!r.Table.Columns.Contains(col) || r[col] == DBNull.Value)
        {
            return string.Empty;
        }

        return Convert.ToString(r[col])?.Trim() ?? string.Empty;
    }

    /// <summary>
    /// Parses the value's text with default integer rules, so "5.5" or "12.0" returns 0, as does a
    /// missing column.
    /// </summary>
    private static int GetInt(DataRow r, string col)
    {
        if (!r.Table.Columns.Contains(col) ||
            r[col] == DBNull.Value ||
            !int.TryParse(Convert.ToString(r[col]), out int value))
        {
            return 0;
        }

        return value;
    }

    /// <summary>
    /// Converts the value to text and parses it back under the current culture, with
    /// NumberStyles.Any, which accepts currency symbols, group separators, parentheses and
    /// exponents. Negative results come through, but most callers treat anything at or below the
    /// threshold as missing.
    /// </summary>
    private static decimal GetDec(DataRow r, string col)
    {
        if (!r.Table.Columns.Contains(col) ||
            r[col] == DBNull.Value ||
            !decimal.TryParse(
                Convert.ToString(r[col]),
                NumberStyles.Any,
                CultureInfo.CurrentCulture,
                out decimal value))
        {
            return 0m;
        }

        return value;
    }

    /// <summary>
    /// Convert.ToBoolean turns any non-zero number into true and throws on strings other than
    /// "True" or "False". A missing column or DBNull gives false.
    /// </summary>
    private static bool GetBool(DataRow r, string col)
    {
        return r.Table.Columns.Contains(col) &&
               r[col] != DBNull.Value &&
               Convert.ToBoolean(r[col]);
    }
}
