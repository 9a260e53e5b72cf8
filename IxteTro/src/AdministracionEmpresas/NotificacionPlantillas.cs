/*
 * Turns a notification type and invoice data into alert level, title, detail and email texts.
 * Formatear first turns every input into a display string, then switches on the upper-cased type
 * to pick one of four wordings. Any other type text falls back to a payment reminder. In every
 * branch the email subject is the title plus the invoice number, and the email body is the detail
 * text.
 */
using System;
using System.Globalization;

namespace IxteTro.AdministracionEmpresas
{
    /// <summary>
    /// Genera TipoAlerta (INFO/WARNING/ERROR) y textos internos + asunto/cuerpo para correo.
    /// Tipos de notificación: INICIAL | RECORDATORIO_DIA_2 | RECORDATORIO_DIARIO | FECHA_CORTE
    /// </summary>
    public static class NotificacionPlantillas
    {
        /// <summary>
        /// Static with no fields, so each call only builds and returns a new result object.
        /// </summary>
        public static NotificacionPlantillaResultado Formatear(
            string tipoNotificacion,
            long facturaId,
            int numeroFactura,
            string periodo,
            decimal montoOSaldo,
            string simboloMoneda,
            DateTime fechaVencimiento,
            DateTime fechaCorteReal)
        {
            // Trimming and invariant upper-casing make " inicial " match INICIAL. A null type
            // becomes empty and lands in the default branch.
            var tipo = (tipoNotificacion ?? string.Empty).Trim().ToUpperInvariant();
            // A blank symbol becomes RD$. The symbol is joined to the amount with no space, as in
            // RD$1,500.00.
            var moneda = string.IsNullOrWhiteSpace(simboloMoneda) ? "RD$" : simboloMoneda.Trim();
            // A number of 0 or below falls back to the id, so numeroFactura 0 with facturaId 845
            // prints as #845. The result is a long because facturaId is a long.
            var numFactura = numeroFactura > 0 ? numeroFactura : facturaId;
            // Carries its own leading space and parentheses, so a blank period leaves nothing in
            // the text.
            var periodoTxt = string.IsNullOrWhiteSpace(periodo) ? string.Empty : " (Período " + periodo.Trim() + ")";
            // Invariant N2 gives two decimals, a dot and comma thousands on any machine culture,
            // so 1234.5 prints as 1,234.50.
            var monto = montoOSaldo.ToString("N2", CultureInfo.InvariantCulture);
            var venc = fechaVencimiento.ToString("dd/MM/yyyy", CultureInfo.InvariantCulture);
            // Only the FECHA_CORTE text shows this date, and the other branches show only the due
            // date.
            var corte = fechaCorteReal.ToString("dd/MM/yyyy", CultureInfo.InvariantCulture);

            switch (tipo)
            {
                case "INICIAL":
                {
                    var titulo = "Facturación Periódica";
                    var detalle = $"Se ha emitido la factura periódica #{numFactura}{periodoTxt} por {moneda}{monto}. Fecha límite de pago: {venc}.";
                    return new NotificacionPlantillaResultado
                    {
                        TipoAlerta = "INFO",
                        Titulo = titulo,
                        Detalle = detalle,
                        AsuntoEmail = $"{titulo} - Factura #{numFactura}",
                        CuerpoEmail = detalle
                    };
                }
                // Same wording and WARNING level as RECORDATORIO_DIARIO and the default branch.
                // Editing one of the three copies leaves the other two unchanged.
                case "RECORDATORIO_DIA_2":
                {
                    var titulo = "RECORDATORIO DE PAGO";
                    var detalle = $"La Factura #{numFactura}{periodoTxt} presenta un saldo pendiente de {moneda}{monto}. Fecha límite de pago: {venc}.";
                    return new NotificacionPlantillaResultado
                    {
                        TipoAlerta = "WARNING",
                        Titulo = titulo,
                        Detalle = detalle,
                        AsuntoEmail = $"{titulo} - Factura #{numFactura}",
                        CuerpoEmail = detalle
                    };
                }
                case "RECORDATORIO_DIARIO":
                {
                    var titulo = "RECORDATORIO DE PAGO";
                    var detalle = $"La Factura #{numFactura}{periodoTxt} presenta un saldo pendiente de {moneda}{monto}. Fecha límite de pago: {venc}.";
                    return new NotificacionPlantillaResultado
                    {
                        TipoAlerta = "WARNING",
                        Titulo = titulo,
                        Detalle = detalle,
                        AsuntoEmail = $"{titulo} - Factura #{numFactura}",
                        CuerpoEmail = detalle
                    };
                }
                // The only ERROR branch.
                case "FECHA_CORTE":
                {
                    var titulo = "AVISO DE CORTE DE SERVICIO";
                    var detalle = $"Su cuenta posee la Factura #{numFactura}{periodoTxt} con saldo pendiente de {moneda}{monto}. La fecha de corte ha sido alcanzada ({corte}). Favor realizar el pago para evitar interrupción del servicio.";
                    return new NotificacionPlantillaResultado
                    {
                        TipoAlerta = "ERROR",
                        Titulo = titulo,
                        Detalle = detalle,
                        AsuntoEmail = $"{titulo} - Factura #{numFactura}",
                        CuerpoEmail = detalle
                    };
                }
                // A misspelled or empty type still yields a WARNING reminder instead of failing.
                default:
                {
                    var titulo = "RECORDATORIO DE PAGO";
                    var detalle = $"La Factura #{numFactura}{periodoTxt} presenta un saldo pendiente de {moneda}{monto}. Fecha límite de pago: {venc}.";
                    return new NotificacionPlantillaResultado
                    {
                        TipoAlerta = "WARNING",
                        Titulo = titulo,
                        Detalle = detalle,
                        AsuntoEmail = $"{titulo} - Factura #{numFactura}",
                        CuerpoEmail = detalle
                    };
                }
            }
        }
    }
}
