/*
 * Turns sale data into receipt rows on a CrearTicket. It picks between a narrow two-part layout
 * and an 80-column layout using the ticket's MaxCarracter, raised to 28 when smaller. The public
 * methods write the article header, one product line, the financial summary and the payment
 * breakdown. Each checks its own null arguments and returns quietly. No state is kept between
 * calls: each decision reads only the ticket width, the model and the discount-detail flag.
 * Amounts go through Fmt and quantities through FormatearCantidad, so numbers print with
 * invariant-culture separators whatever the machine's regional settings.
 */
using System;
using System.Globalization;
using System.Linq;

namespace IxteTro.Impresion
{
    public static class FormateadorImpresionTermica
    {
        public static void EscribirEncabezadoArticulos(CrearTicket ticket)
        {
            if (ticket is null)
                return;

            // Widths under 28 are treated as 28, so a zero MaxCarracter still gives a usable
            // layout. A width of 72 or more selects the columnar header.
            int ancho = Math.Max(28, ticket.MaxCarracter);
            if (ancho >= 72)
            {
                string encabezado = "COD.   DESCRIPCION               CANT  P.ORIG.   DESC.     P.NETO      IMPORTE";
                // When the fixed header is longer than the usable width, it is cut, so its
                // rightmost heading characters are dropped rather than wrapped.
                ticket.TextoIzquierda(encabezado.Length > ancho ? encabezado.Substring(0, ancho) : encabezado, true);
                return;
            }

            // Narrow tickets get a two-label heading instead of columns, matching the two-part
            // rows written by EscribirLineaProductoTermica.
            ticket.TextoExtremosSeguro("ARTÍCULO", "IMPORTE NETO", true);
        }

        public static void EscribirLineaProductoTermica(CrearTicket ticket, LineaImpresionDescuentoModel linea, bool imprimirDetalleDescuento)
        {
            if (ticket is null || linea is null)
                return;

            int ancho = Math.Max(28, ticket.MaxCarracter);

            // This uses the same floor and 72-column threshold as the header, so for a given
            // ticket the header and the rows use the same layout.
            if (ancho >= 72)
            {
                EscribirLineaProductoMatricial80(ticket, linea, imprimirDetalleDescuento);
                return;
            }

            // A numeric code gains leading zeros, so code 123 with description Soap prints as
            // "0000123 - Soap". With no code, only the description is printed.
            string codigo = FormatearCodigo(linea.Codigo);
            string descripcion = string.IsNullOrWhiteSpace(codigo)
                ? linea.Descripcion
                : $"{codigo} - {linea.Descripcion}";

            EscribirConSaltoControlado(ticket, descripcion, ancho, false);

            // Quantity times original unit price goes on the left, for example "2 x 1,250.00", and
            // the line's net amount goes on the right.
            string izq1 = $"{FormatearCantidad(linea.Cantidad)} x {Fmt(linea.PrecioOriginal)}";
            string der1 = Fmt(linea.ImporteNetoLinea);
            ticket.TextoExtremosSeguro(izq1, der1, false);

            if (imprimirDetalleDescuento && linea.TieneDescuentoIndividual)
            {
                // The percentage appears only for type P (any case) with a positive percent. Any
                // other type, or a zero percent, shows the amount alone, for example "Desc.:
                // -50.00".
                string textoDescuento = string.Equals(linea.TipoDescuento, "P", StringComparison.OrdinalIgnoreCase) &&
                                        linea.PorcentajeDescuento > 0
                    ? $"Desc. {LineaImpresionDescuentoModel.FormatearPorcentaje(linea.PorcentajeDescuento)}%: -{Fmt(linea.DescuentoMontoLinea)}"
                    : $"Desc.: -{Fmt(linea.DescuentoMontoLinea)}";

                string textoNeto = $"P. neto: {Fmt(linea.PrecioNeto)}";
                string compacto = $"{textoDescuento} | {textoNeto}";

                // The discount and net price share one row when they fit the width. Otherwise they
                // are passed as separate left and right texts, with the shorter "Neto:" label.
                if (compacto.Length <= ancho)
                    ticket.TextoIzquierda(compacto, false);
                else
                    ticket.TextoExtremosSeguro(textoDescuento, $"Neto:{Fmt(linea.PrecioNeto)}", false);
            }
        }

        /// <summary>
        /// With every field inside its pad, the row is 6+25+5+9+9+10+10 characters plus 6 spaces,
        /// 80 in all. Pads only widen, so a longer amount shifts the columns after it to the right;
        /// a row wider than the ticket gives up description characters, never amount digits.
        /// </summary>
        private static void EscribirLineaProductoMatricial80(
            CrearTicket ticket,
            LineaImpresionDescuentoModel linea,
            bool imprimirDetalleDescuento)
        {
            // Code and description are trimmed and cut to their 6- and 25-character columns before
            // padding.
            string cod = (linea.Codigo ?? string.Empty).Trim();
            if (cod.Length > 6)
                cod = cod.Substring(0, 6);

            string desc = (linea.Descripcion ?? string.Empty).Trim();
            if (desc.Length > 25)
                desc = desc.Substring(0, 25);

            string cant = FormatearCantidad(linea.Cantidad).PadLeft(5);
            string bruto = Fmt(linea.PrecioOriginal).PadLeft(9);
            // Without printed discount detail, the discount column holds a single dash padded to
            // 9, so the later columns keep their positions.
            string descuento = imprimirDetalleDescuento && linea.TieneDescuentoIndividual
                ? $"-{Fmt(linea.DescuentoMontoLinea)}".PadLeft(9)
                : "—".PadLeft(9);
            string neto = Fmt(linea.PrecioNeto).PadLeft(10);
            string importe = Fmt(linea.ImporteNetoLinea).PadLeft(10);

            string linea3 = $"{cod.PadRight(6)} {desc.PadRight(25)} {cant} {bruto} {descuento} {neto} {importe}";
            // exceso is how far the row runs past the usable width. Example: an 80-character row
            // on a 76-wide ticket gives 4, and Remove(28, 4) drops the last four characters of the
            // description column, which spans indexes 7 to 31. The cap at 25 keeps the cut inside
            // that column.
            int exceso = Math.Min(25, linea3.Length - Math.Max(28, ticket.MaxCarracter));
            ticket.TextoIzquierda(exceso > 0 ? linea3.Remove(32 - exceso, exceso) : linea3, false);

            // The indented extra line is written only for percentage discounts.
            if (imprimirDetalleDescuento && linea.TieneDescuentoIndividual &&
                string.Equals(linea.TipoDescuento, "P", StringComparison.OrdinalIgnoreCase) &&
                linea.PorcentajeDescuento > 0)
            {
                ticket.TextoIzquierda(
                    $"       Desc. aplicado: {LineaImpresionDescuentoModel.FormatearPorcentaje(linea.PorcentajeDescuento)}% (-{Fmt(linea.DescuentoMontoLinea)})",
                    false);
            }
        }

        public static void EscribirResumenFinanciero(CrearTicket ticket, DocumentoImpresionDescuentosModel model, bool imprimirDetalleDescuento)
        {
            if (ticket is null || model is null)
                return;

            // This reads the raw MaxCarracter, not the floored width, so tickets of 44 columns or
            // fewer get the short discount labels.
            bool compacto = ticket.MaxCarracter <= 44;

            // The gross, individual-discount and net breakdown prints only when detail is
            // requested and individual discounts exist. Otherwise the subtotal is labelled gross
            // when a general discount follows it, and plain Subtotal when nothing is subtracted
            // below.
            if (model.TieneDescuentosIndividuales && imprimirDetalleDescuento)
            {
                ticket.TextoExtremosSeguro("Subtotal bruto:", Fmt(model.SubtotalBruto), false);
                string etiquetaDI = compacto ? model.EtiquetaDescuentosIndividualesCorta + ":" : model.EtiquetaDescuentosIndividuales + ":";
                ticket.TextoExtremosSeguro(etiquetaDI, $"-{Fmt(model.TotalDescuentosIndividuales)}", false);
                ticket.TextoExtremosSeguro("Subtotal neto:", Fmt(model.SubtotalNeto), false);
            }
            else if (model.TieneDescuentoGeneral)
            {
                ticket.TextoExtremosSeguro("Subtotal bruto:", Fmt(model.SubtotalBruto), false);
            }
            else
            {
                ticket.TextoExtremosSeguro("Subtotal:", Fmt(model.SubtotalBruto), false);
            }

            // When a general discount is present, it is written after whichever subtotal branch
            // ran above.
            if (model.TieneDescuentoGeneral)
            {
                string etiquetaDG = compacto ? model.EtiquetaDescuentoGeneralCorta + ":" : model.EtiquetaDescuentoGeneral + ":";
                ticket.TextoExtremosSeguro(etiquetaDG, $"-{Fmt(model.DescuentoGeneral)}", false);
            }

            ticket.TextoExtremosSeguro($"{model.EtiquetaItbis}:", Fmt(model.TotalItbis), false);
            // The total is framed by LineasIgual calls above and below, and it is the only summary
            // line written with the bold flag set.
            ticket.LineasIgual();
            ticket.TextoExtremosSeguro($"TOTAL {model.SimboloMoneda}:", Fmt(model.TotalAPagar), true);
            ticket.LineasIgual();

            // The dollar total is written only above 0.004, so zero, negative or sub-cent values
            // leave no line.
            if (model.TotalUS > 0.004m)
                ticket.TextoExtremosSeguro("TOTAL US$:", Fmt(model.TotalUS), false);
        }

        public static void EscribirDesglosePago(CrearTicket ticket, DocumentoImpresionDescuentosModel model)
        {
            if (ticket is null || model is null)
                return;

            // Nothing, not even the heading, is written when no payment amount is positive.
            bool hay = model.EnEfectivo > 0 || model.EnTarjeta > 0 || model.EnTransferencia > 0 ||
                       model.EnCheques > 0 || model.Cambio > 0 || model.ACredito > 0;
            if (!hay)
                return;

            ticket.TextoCentro("FORMA DE PAGO", true);
            // Each amount is printed only when positive, so zero and negative values are skipped
            // one by one.
            if (model.EnEfectivo > 0)
                ticket.TextoExtremosSeguro("Efectivo:", Fmt(model.EnEfectivo), false);
            if (model.EnTarjeta > 0)
                ticket.TextoExtremosSeguro("Tarjeta:", Fmt(model.EnTarjeta), false);
            if (model.EnTransferencia > 0)
                ticket.TextoExtremosSeguro("Transferencia:", Fmt(model.EnTransferencia), false);
            if (model.EnCheques > 0)
                ticket.TextoExtremosSeguro("Cheques:", Fmt(model.EnCheques), false);
            if (model.Cambio > 0)
                ticket.TextoExtremosSeguro("Cambio:", Fmt(model.Cambio), false);
            if (model.ACredito > 0)
            {
                ticket.TextoExtremosSeguro("A Crédito:", Fmt(model.ACredito), false);
                // The due date appears only under a credit amount and is printed as the stored
                // text.
                if (!string.IsNullOrWhiteSpace(model.FechaVencimiento))
                    ticket.TextoExtremosSeguro("Vence:", model.FechaVencimiento, false);
            }
        }

        private static void EscribirConSaltoControlado(CrearTicket ticket, string texto, int ancho, bool negrita)
        {
            // Blank text writes nothing. Text that fits after trimming goes out as one line.
            if (string.IsNullOrWhiteSpace(texto))
                return;

            texto = texto.Trim();
            if (texto.Length <= ancho)
            {
                ticket.TextoIzquierda(texto, negrita);
                return;
            }

            // Splitting on single spaces with empty entries removed collapses runs of spaces.
            // Words are packed greedily: with ancho 10, "AAAA BBBB CCCC" gives "AAAA BBBB" and
            // then "CCCC".
            string[] palabras = texto.Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
            string acumulado = string.Empty;

            foreach (string palabra in palabras)
            {
                if (acumulado.Length == 0)
                {
                    if (palabra.Length <= ancho)
                    {
                        acumulado = palabra;
                    }
                    else
                    {
                        // A first word longer than the width is cut at ancho, and its remainder
                        // starts the next line.
                        ticket.TextoIzquierda(palabra.Substring(0, ancho), negrita);
                        acumulado = palabra.Substring(ancho);
                    }

                    continue;
                }

                if (acumulado.Length + 1 + palabra.Length <= ancho)
                {
                    acumulado += " " + palabra;
                }
                else
                {
                    ticket.TextoIzquierda(acumulado, negrita);
                    acumulado = palabra;
                }
            }

            // This flushes the last accumulated line, which the loop never writes itself.
            if (!string.IsNullOrWhiteSpace(acumulado))
                ticket.TextoIzquierda(acumulado, negrita);
        }

        private static string FormatearCodigo(string? codigo)
        {
            string valor = (codigo ?? string.Empty).Trim();
            if (string.IsNullOrEmpty(valor))
                return string.Empty;

            // Only all-digit codes shorter than 7 are padded. Codes with letters, or with 7 or
            // more digits, pass through trimmed.
            if (!valor.All(char.IsDigit) || valor.Length >= 7)
                return valor;

            return valor.PadLeft(7, '0');
        }

        private static string FormatearCantidad(decimal cantidad)
        {
            // Decimal equality ignores scale, so 3.000 prints as "3", while 2.50 prints as "2.5"
            // through the "0.##" format.
            return cantidad == Math.Truncate(cantidad)
                ? cantidad.ToString("0", CultureInfo.InvariantCulture)
                : cantidad.ToString("0.##", CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// Two decimals with comma thousands separators regardless of culture, for example 1234.5
        /// becomes "1,234.50".
        /// </summary>
        private static string Fmt(decimal valor) => valor.ToString("N2", CultureInfo.InvariantCulture);
    }
}
