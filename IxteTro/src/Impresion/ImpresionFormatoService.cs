/*
 * Turns print profiles stored in the database into layout settings on a CrearTicket canvas, and
 * builds sample tickets for previewing or test printing. PrepararTicketDesdeConfiguracion resolves
 * a document's configuration through ImpresionConfigService. It applies the profile with
 * AplicarPerfilATicket and fills the caller's printer name and copy count only where the caller
 * left them empty. ConstruirTicketPrueba applies a profile, writes a test banner, an optional
 * company header, a body chosen by document code and the profile's closing messages.
 * GenerarVistaPreviaBitmap renders that ticket, while EjecutarImpresionPrueba checks a permission,
 * prints or simulates, and records an audit event. The class holds no state of its own: everything
 * lives on the CrearTicket instance passed between the helpers, including the QR image that the
 * two public wrappers dispose.
 */
using System;
using System.Drawing;
using System.Drawing.Text;
using System.Drawing.Printing;
using System.Collections.Generic;
using System.Linq;
using VelreFenDAL.Interfaces;

namespace IxteTro.Impresion;

/// <summary>
/// Servicio estático de adaptación y generación de impresión.
/// Mapea los perfiles de diseño configurados en base de datos al lienzo virtual de CrearTicket (GDI+).
/// </summary>
public static class ImpresionFormatoService
{
    /// <summary>
    /// Picks the requested count when it is positive, otherwise the profile's count, then forces
    /// the result into 1..10. Examples: (0, 3) gives 3, (0, 0) gives 1, (25, 2) gives 10, (-2, -1)
    /// gives 1.
    /// </summary>
    public static int NormalizarCopiasImpresion(int numeroCopiasSolicitadas, int copiasPerfil = 1)
    {
        int copias = numeroCopiasSolicitadas > 0 ? numeroCopiasSolicitadas : copiasPerfil;
        // Catches a non-positive profile count, so the clamp below never has to lift a value such
        // as -5 up to 1.
        if (copias <= 0) copias = 1;
        return Math.Clamp(copias, 1, 10);
    }

    /// <summary>
    /// Prepara el documento de ticket y recupera los parámetros de salida de impresora física pura.
    /// </summary>
    public static ConfiguracionResueltaImpresionDTO? PrepararTicketDesdeConfiguracion(
        CrearTicket ticket,
        IDataBD? db,
        string documentoCodigo,
        int empresaId,
        int oficinaId,
        string serialEquipo,
        Image? logoEmpresa,
        ref string nombreImpresora,
        ref int numeroCopias)
    {
        // With no ticket the method returns at once, leaving both ref arguments untouched and the
        // copy count unnormalized.
        if (ticket == null) return null;

        ConfiguracionResueltaImpresionDTO? config = null;
        // Without a data source or with a company id of zero or less, no lookup happens; only the
        // copy normalization below runs, using 1 as the profile default.
        if (db != null && empresaId > 0)
        {
            // Any exception from the lookup or from applying the profile is swallowed and config
            // becomes null. Changes already made to the ticket or to the ref arguments are not
            // rolled back.
            try
            {
                // Resolvemos la configuración jerárquica desde BD
                config = ImpresionConfigService.ResolverConfiguracionDocumento(
                    db,
                    documentoCodigo,
                    empresaId,
                    oficinaId,
                    serialEquipo,
                    null
                );

                // A configuration can come back without a profile; in that case the ticket is left
                // as it was, but the configuration is still returned.
                if (config?.Perfil != null)
                {
                    AplicarPerfilATicket(ticket, config.Perfil, logoEmpresa);

                    // A printer name the caller passed in takes precedence; the profile's printer
                    // is used only when the caller's value is blank.
                    if (string.IsNullOrWhiteSpace(nombreImpresora))
                    {
                        nombreImpresora = config.Perfil.ImpresoraNombre;
                    }

                    // Same precedence for copies: an explicit positive count from the caller wins
                    // over the profile.
                    if (numeroCopias <= 0)
                    {
                        numeroCopias = config.Perfil.Copias;
                    }
                }
            }
            catch
            {
                // Fallback pasivo de seguridad para no interrumpir impresiones críticas legacy
                config = null;
            }
        }

        // Trace: the caller passes 0 and the profile says 3, so the count is set to 3 above and
        // stays 3 here. If the profile says 0, the count becomes 0 above and normalizes to 1.
        numeroCopias = NormalizarCopiasImpresion(numeroCopias, config?.Perfil?.Copias ?? 1);

        return config;
    }

    /// <summary>
    /// Aplica directamente las propiedades dimensionales y tipográficas de un perfil al lienzo CrearTicket.
    /// </summary>
    public static void AplicarPerfilATicket(
        CrearTicket ticket,
        PerfilDocumentoImpresionDTO perfil,
        Image? logoEmpresa = null)
    {
        // A null ticket or profile makes this a no-op, so callers may pass a possibly missing
        // profile without checking it.
        if (ticket == null || perfil == null) return;

        // 1. Configuración dimensional térmica (mm)
        if (perfil.Formato == FormatoPapelImpresion.Ticket58mm || perfil.AnchoPapelMm <= 64)
        {
            // The 58 mm test runs first, so a narrow width wins over the format. A Matricial80
            // profile with AnchoPapelMm = 60 still lands here, with 32 characters per line and a
            // 48 mm printable width.
            ticket.PaperWidthMm = 58f;
            ticket.MaxCarracter = 32;
            ticket.PrintableWidthMm = 48f;
        }
        else if (perfil.Formato == FormatoPapelImpresion.Matricial80 ||
                 perfil.Formato == FormatoPapelImpresion.RdlcCarta ||
                 perfil.Formato == FormatoPapelImpresion.RdlcMediaCarta ||
                 perfil.AnchoPapelMm >= 150)
        {
            // Letter-size settings: 215.9 mm paper, 80 characters and a 195 mm printable width.
            // These apply to the listed formats or to any width of 150 mm or more that did not
            // already match the 58 mm test.
            ticket.PaperWidthMm = 215.9f;
            ticket.MaxCarracter = 80;
            ticket.PrintableWidthMm = 195.0f;
        }
        else
        {
            // Fallback for everything else, such as Ticket80mm at 80 mm, or a 100 mm width with an
            // unlisted format.
            ticket.PaperWidthMm = 80f;
            ticket.MaxCarracter = 40;
            ticket.PrintableWidthMm = 0f;
        }

        // 2. Márgenes mm
        ticket.leftMargin = (float)Math.Clamp(perfil.MargenIzquierdoMm, 0m, 25m);
        // All four margins are clamped in decimal to 0..25 mm before conversion to float. For
        // example, 30 becomes 25 and -2 becomes 0.
        ticket.topMargin = (float)Math.Clamp(perfil.MargenSuperiorMm, 0m, 25m);
        ticket.RightMargin = (float)Math.Clamp(perfil.MargenDerechoMm, 0m, 25m);
        ticket.BottomMargin = (float)Math.Clamp(perfil.MargenInferiorMm, 0m, 25m);

        // 3. Tipografía
        ticket.FontName = ResolverFuenteDisponible(perfil.FuenteNombre);
        // A size of zero or less defaults to 8, and any size is then held to 6..14. For example, 4
        // becomes 6, 20 becomes 14 and 0 becomes 8.
        ticket.FontSize = Math.Clamp(perfil.FuenteTamano <= 0 ? 8 : perfil.FuenteTamano, 6, 14);

        // 4. Logo corporativo
        ticket.EmpresaId = Math.Max(0, perfil.EmpresaId);
        ticket.LogoAlignment = perfil.LogoAlineacion;
        // Small and large logos get fixed width factors; any other size value uses 0.80.
        ticket.LogoWidthScale = perfil.LogoTamano switch
        {
            TamanoLogoImpresion.Pequeno => 0.55f,
            TamanoLogoImpresion.Grande => 1.00f,
            _ => 0.80f
        };
        // The logo is attached only when the profile asks for it; otherwise the header image is
        // cleared even if a logo was supplied.
        ticket.HeaderImage = perfil.MostrarLogo ? logoEmpresa : null;

        // 5. Separadores personalizados
        ticket.SeparadorPersonalizado = perfil.SeparadorEstilo switch
        {
            EstiloSeparador.Guion => "-",
            EstiloSeparador.Asterisco => "*",
            EstiloSeparador.Espacio => " ",
            _ => "="
        };
    }

    /// <summary>
    /// Escribe visualmente un separador de línea en el ticket.
    /// </summary>
    public static void EscribirSeparador(CrearTicket ticket, EstiloSeparador estilo)
    {
        if (ticket == null) return;

        // Uses the same style-to-character mapping as the custom separator set in
        // AplicarPerfilATicket, so any unlisted style prints a line of equals signs here too.
        switch (estilo)
        {
            case EstiloSeparador.Guion:
                ticket.LineasGuio();
                break;
            case EstiloSeparador.Asterisco:
                ticket.LineasAsteriscos();
                break;
            case EstiloSeparador.Espacio:
                ticket.LineasVacia();
                break;
            default:
                ticket.LineasIgual();
                break;
        }
    }

    /// <summary>
    /// Escribe un bloque de texto respetando la alineación de su sección.
    /// </summary>
    public static void EscribirTextoAlineado(
        CrearTicket ticket,
        string texto,
        AlineacionElemento alineacion,
        bool negrita = false)
    {
        // Blank or null text writes nothing, which lets callers pass optional profile messages
        // straight through. Surrounding whitespace is trimmed before writing.
        if (ticket == null || string.IsNullOrWhiteSpace(texto)) return;

        string valor = texto.Trim();
        switch (alineacion)
        {
            case AlineacionElemento.Izquierda:
                ticket.TextoIzquierda(valor, negrita);
                break;
            case AlineacionElemento.Derecha:
                ticket.TextoDerecha(valor, negrita);
                break;
            // Any alignment other than left or right is centred, including values the switch does
            // not list.
            default:
                ticket.TextoCentro(valor, negrita);
                break;
        }
    }

    /// <summary>
    /// Genera un ticket de prueba simulado según el tipo de documento del perfil.
    /// </summary>
    public static CrearTicket ConstruirTicketPrueba(
        PerfilDocumentoImpresionDTO? perfil,
        DatosOficialesEmpresaDTO? datosOficiales,
        Image? logoEmpresa = null,
        ConfiguracionComandaDTO? comandaConfig = null,
        int numeroCopiaSimulada = 1,
        int totalCopiasSimuladas = 1)
    {
        // Null inputs fall back to default-constructed DTOs, so a preview can be built with no
        // profile or company data configured.
        var p = perfil?.Clonar() ?? new PerfilDocumentoImpresionDTO();
        var emp = datosOficiales ?? new DatosOficialesEmpresaDTO();
        // The code is trimmed and upper-cased only for routing. For example, " nota_credito "
        // becomes "NOTA_CREDITO", and a blank code becomes "FACTURA_VENTA".
        string docCode = string.IsNullOrWhiteSpace(p.DocumentoCodigo) ? "FACTURA_VENTA" : p.DocumentoCodigo.Trim().ToUpperInvariant();

        var ticket = new CrearTicket();
        // The profile is applied to the fresh canvas before any text is written to it.
        AplicarPerfilATicket(ticket, p, logoEmpresa);

        ticket.LineasVacia();
        ticket.TextoCentro("*** DOCUMENTO DE PRUEBA ***", true);
        ticket.TextoCentro("*** SIN VALOR FISCAL / NO CONTABLE ***", true);
        EscribirSeparador(ticket, p.SeparadorEstilo);

        // A copy label is printed only when more than one copy is being simulated.
        if (totalCopiasSimuladas > 1)
        {
            // Keeps the shown number within 1..total. For example, (5, 3) prints "EJEMPLAR 3 DE 3"
            // and (0, 2) prints "EJEMPLAR 1 DE 2". The total is at least 2 here, so the clamp
            // bounds are always ordered.
            int currentCopia = Math.Clamp(numeroCopiaSimulada, 1, totalCopiasSimuladas);
            ticket.TextoCentro($"[EJEMPLAR {currentCopia} DE {totalCopiasSimuladas}]", true);
        }

        // A comanda skips the company header; its own body writes only the office name.
        if (docCode != "COMANDA")
        {
            EscribirEncabezadoEmpresaPrueba(ticket, p, emp);
        }

        // FACTURA_VENTA and TICKET_POS share the invoice body, and any unrecognised code also
        // falls back to it.
        switch (docCode)
        {
            case "FACTURA_VENTA":
            case "TICKET_POS":
                AgregarCuerpoFacturaPrueba(ticket, p, emp);
                break;
            case "NOTA_CREDITO":
                AgregarCuerpoNotaCreditoPrueba(ticket, p, emp);
                break;
            case "RECIBO_COBRO":
                AgregarCuerpoReciboCobroPrueba(ticket, p);
                break;
            case "CUADRE_CAJA":
                AgregarCuerpoCuadreCajaPrueba(ticket, p);
                break;
            case "ARQUEO_CAJA":
                AgregarCuerpoArqueoPrueba(ticket, p);
                break;
            case "APERTURA_CIERRE_CAJA":
                AgregarCuerpoCierreCajaPrueba(ticket, p);
                break;
            case "COTIZACION":
                AgregarCuerpoCotizacionPrueba(ticket, p);
                break;
            case "CONDUCE":
                AgregarCuerpoConducePrueba(ticket, p);
                break;
            case "ORDEN_COMPRA":
                AgregarCuerpoOrdenCompraPrueba(ticket, p);
                break;
            case "PAGO_CXP":
                AgregarCuerpoPagoCxpPrueba(ticket, p);
                break;
            case "REPORTE_MOVIMIENTOS":
                AgregarCuerpoReporteMovimientosPrueba(ticket, p);
                break;
            case "COMANDA":
                AgregarCuerpoComandaPrueba(ticket, p, emp, comandaConfig);
                break;
            default:
                AgregarCuerpoFacturaPrueba(ticket, p, emp);
                break;
        }

        // The thank-you message is bold and the footer is plain. Both follow the header alignment
        // and are skipped when blank.
        if (!string.IsNullOrWhiteSpace(p.MensajeAgradecimiento))
        {
            EscribirTextoAlineado(ticket, p.MensajeAgradecimiento, p.AlineacionEncabezado, true);
        }

        if (!string.IsNullOrWhiteSpace(p.MensajePie))
        {
            EscribirTextoAlineado(ticket, p.MensajePie, p.AlineacionEncabezado, false);
        }

        ticket.TextoCentro("-- FIN DOCUMENTO DE PRUEBA --", false);
        ticket.LineasVacia();
        ticket.LineasVacia();

        return ticket;
    }

    /// <summary>
    /// Genera página de prueba técnica clásica para verificación de drivers Windows.
    /// </summary>
    public static CrearTicket ConstruirTicketPaginaPruebaGeneral(
        DatosOficialesEmpresaDTO? datosOficiales,
        string serialEquipo,
        string impresoraConfigurada,
        Image? logoEmpresa = null)
    {
        // The general test page uses a fixed profile. Format Ticket80mm with an 80 mm width fails
        // both earlier tests in AplicarPerfilATicket, so it gets 80 mm paper and 40 characters.
        // The logo flag is on only when a logo image was given.
        var emp = datosOficiales ?? new DatosOficialesEmpresaDTO();
        var p = new PerfilDocumentoImpresionDTO
        {
            EmpresaId = emp.EmpresaId,
            DocumentoCodigo = "GENERAL",
            Formato = FormatoPapelImpresion.Ticket80mm,
            AnchoPapelMm = 80,
            MostrarLogo = logoEmpresa != null
        };

        var ticket = new CrearTicket();
        AplicarPerfilATicket(ticket, p, logoEmpresa);

        ticket.LineasVacia();
        ticket.TextoCentro("*** PAGINA DE PRUEBA DE IMPRESION ***", true);
        ticket.TextoCentro("NO REPRESENTA TRANSACCION NI NCF", true);
        ticket.LineasIgual();

        // These lines bypass EscribirTextoAlineado, so company fields are written even when blank
        // and are always centred.
        ticket.TextoCentro(emp.NombreEmpresa, true);
        ticket.TextoCentro("RNC: " + emp.Rnc, false);
        ticket.TextoCentro(emp.NombreOficina, false);
        ticket.LineasGuio();

        // Uses a 12-hour clock with an AM/PM designator, formatted with the current culture.
        ticket.TextoIzquierda($"Fecha/Hora: {DateTime.Now:dd/MM/yyyy hh:mm:ss tt}", false);
        ticket.TextoIzquierda("Equipo PC:  " + Environment.MachineName, false);
        ticket.TextoIzquierda("Serial Eq.: " + serialEquipo, false);
        ticket.TextoIzquierda("Impresora:  " + impresoraConfigurada, false);
        ticket.LineasGuio();

        ticket.TextoCentro("Prueba de ancho, fuentes y separadores", false);
        ticket.TextoExtremos("Columna Izquierda", "Columna Derecha", 0, false);

        ticket.LineasIgual();
        ticket.TextoCentro("PRUEBA COMPLETADA CORRECTAMENTE", true);
        ticket.LineasVacia();
        ticket.LineasVacia();

        return ticket;
    }

    /// <summary>
    /// Renderiza un Bitmap de vista previa del ticket de prueba.
    /// </summary>
    public static Bitmap GenerarVistaPreviaBitmap(
        PerfilDocumentoImpresionDTO? perfil,
        DatosOficialesEmpresaDTO? datosOficiales,
        Image? logoEmpresa = null,
        ConfiguracionComandaDTO? comandaConfig = null,
        int numeroCopiaSimulada = 1,
        int totalCopiasSimuladas = 1,
        int dpi = 150)
    {
        // Builds exactly the ticket ConstruirTicketPrueba produces. The returned bitmap is not
        // disposed here.
        var ticket = ConstruirTicketPrueba(perfil, datosOficiales, logoEmpresa, comandaConfig, numeroCopiaSimulada, totalCopiasSimuladas);
        try
        {
            return ticket.RenderizarVistaPreviaBitmap(dpi);
        }
        finally
        {
            // The QR image attached by AgregarQrPrueba is released whether rendering succeeded or
            // threw; errors from that release are ignored.
            try { ticket.Dgii_imgQR?.Dispose(); } catch { }
        }
    }

    /// <summary>
    /// Ejecuta la impresión física de prueba tras verificar el permiso y registra el evento en auditoría.
    /// </summary>
    public static ResultadoImpresionDTO EjecutarImpresionPrueba(
        IDataBD? db,
        ContextoAutorizacionImpresion ctx,
        PerfilDocumentoImpresionDTO? perfil,
        DatosOficialesEmpresaDTO? datosOficiales,
        Image? logoEmpresa = null,
        ConfiguracionComandaDTO? comandaConfig = null,
        IProveedorImpresorasWindows? proveedorImpresoras = null,
        Func<string?>? selectorInteractivo = null,
        Action<PrintDocument>? ejecutorPruebaOpcional = null)
    {
        // A missing context throws before the permission check or any other work.
        if (ctx == null)
            throw new ArgumentNullException(nameof(ctx));

        // The permission check runs before any ticket is built or any printer is touched.
        ImpresionAutorizacionBLL.ExigirPermiso(db, ctx, "IMPRESION_PRUEBAS_EJECUTAR");

        var p = perfil?.Clonar() ?? new PerfilDocumentoImpresionDTO();
        var emp = datosOficiales ?? new DatosOficialesEmpresaDTO();

        // The "GENERAL" test is exact, with no trimming or case folding. A profile coded "general"
        // therefore goes to ConstruirTicketPrueba, whose upper-cased code matches no case there
        // and so prints the invoice body.
        CrearTicket ticket = p.DocumentoCodigo == "GENERAL"
            ? ConstruirTicketPaginaPruebaGeneral(emp, ctx.SerialEquipo, p.ImpresoraNombre, logoEmpresa)
            : ConstruirTicketPrueba(p, emp, logoEmpresa, comandaConfig, 1, 1);

        try
        {
            // The print document lives until the result, including the audit record, has been
            // produced.
            using (var pd = ticket.CrearPrintDocument(p.ImpresoraNombre))
            {
                ResultadoImpresionDTO resultado;

                // With an external executor, the printer is resolved only to decide the outcome
                // and its reported name; the executor receives the document instead of a real
                // print job.
                if (ejecutorPruebaOpcional != null)
                {
                    // Con un ejecutor externo se simula la impresión sobre la impresora resuelta
                    var impresService = proveedorImpresoras != null ? new ImpresionImpresorasService(proveedorImpresoras) : new ImpresionImpresorasService(null);
                    var r = impresService.ResolverImpresoraEfectiva(p.ImpresoraNombre);
                    // Failure is reported only when the printer is unavailable and no selection
                    // dialog would be offered. When a dialog is allowed, the executor still runs.
                    if (!r.Disponible && !r.MostrarDialogo)
                    {
                        resultado = new ResultadoImpresionDTO
                        {
                            Exito = false,
                            ImpresoraNoDisponible = true,
                            ImpresoraUtilizada = r.NombreRealWindows,
                            MensajeUsuario = r.MensajeEstado
                        };
                    }
                    else
                    {
                        // An exception from the executor leaves this method before the audit step,
                        // after the finally block has released the QR image.
                        ejecutorPruebaOpcional(pd);
                        resultado = new ResultadoImpresionDTO
                        {
                            Exito = true,
                            ImpresoraUtilizada = r.NombreRealWindows,
                            MensajeUsuario = "Prueba de impresión simulada correctamente (" + r.NombreRealWindows + ")."
                        };
                    }
                }
                else
                {
                    var impresService = proveedorImpresoras != null ? new ImpresionImpresorasService(proveedorImpresoras) : new ImpresionImpresorasService(null);
                    // The real path delegates to EjecutarTrabajoSeguro with one copy and the
                    // optional interactive printer selector.
                    resultado = impresService.EjecutarTrabajoSeguro(pd, p.ImpresoraNombre, 1, selectorInteractivo);
                }

                // Registrar auditoría de prueba
                if (db != null)
                {
                    // The audit is written only when a data source exists. It stores the
                    // configured printer as the key field, and either the printer actually used or
                    // "ERROR" as the new value, with the user message as detail.
                    ImpresionAuditoriaService.RegistrarEvento(db, new AuditoriaImpresionDTO
                    {
                        EmpresaId = ctx.EmpresaId,
                        OficinaId = ctx.OficinaId,
                        SerialEquipo = ctx.SerialEquipo,
                        EstacionPC = ctx.EstacionPC,
                        TipoEvento = "PRUEBA_IMPRESION",
                        DocumentoCodigo = p.DocumentoCodigo,
                        CampoClave = p.ImpresoraNombre,
                        ValorAnterior = string.Empty,
                        ValorNuevo = resultado.Exito ? resultado.ImpresoraUtilizada : "ERROR",
                        Usuario = ctx.NombreUsuario,
                        Detalle = resultado.MensajeUsuario
                    });
                }

                return resultado;
            }
        }
        finally
        {
            // Same QR release as in the preview path; it runs on success, on a failure result and
            // on exceptions.
            try { ticket.Dgii_imgQR?.Dispose(); } catch { }
        }
    }

    // =====================================================================
    // MÉTODOS PRIVADOS DE GENERACIÓN POR TIPO DE DOCUMENTO
    // =====================================================================

    private static void EscribirEncabezadoEmpresaPrueba(CrearTicket ticket, PerfilDocumentoImpresionDTO p, DatosOficialesEmpresaDTO emp)
    {
        // The trade name appears only when the profile enables it and the company has one. The
        // legal name below is always attempted, but EscribirTextoAlineado drops it when blank.
        if (p.MostrarNombreComercial && !string.IsNullOrWhiteSpace(emp.NombreComercialOSiglas))
        {
            EscribirTextoAlineado(ticket, emp.NombreComercialOSiglas, p.AlineacionEncabezado, true);
        }

        EscribirTextoAlineado(ticket, emp.NombreEmpresa, p.AlineacionEncabezado, true);

        // Looks the raw profile code up in the catalog; a code with no catalog entry counts as
        // non-fiscal.
        bool isFiscal = CatalogoDocumentosImpresion.ObtenerPorCodigo(p.DocumentoCodigo)?.EsDocumentoFiscalProtegido == true;

        if (p.MostrarInfoOficina && !string.IsNullOrWhiteSpace(emp.NombreOficina))
        {
            EscribirTextoAlineado(ticket, emp.NombreOficina, p.AlineacionEncabezado, false);
        }

        if (p.MostrarDireccionContacto && !string.IsNullOrWhiteSpace(emp.DireccionOficina))
        {
            EscribirTextoAlineado(ticket, emp.DireccionOficina, p.AlineacionEncabezado, false);
        }

        // Fiscal documents always show the RNC line, in bold, even with contact info turned off. A
        // non-fiscal document shows it in plain text only when contact info is on.
        if (isFiscal || p.MostrarDireccionContacto)
        {
            EscribirTextoAlineado(ticket, "RNC: " + emp.Rnc, p.AlineacionEncabezado, isFiscal);
        }

        if (p.MostrarDireccionContacto && !string.IsNullOrWhiteSpace(emp.TelefonosOficina))
        {
            EscribirTextoAlineado(ticket, "Tels.: " + emp.TelefonosOficina, p.AlineacionEncabezado, false);
        }

        // The profile's header message is printed bold, after the company details and before the
        // closing separator.
        if (!string.IsNullOrWhiteSpace(p.MensajeEncabezado))
        {
            EscribirTextoAlineado(ticket, p.MensajeEncabezado, p.AlineacionEncabezado, true);
        }

        EscribirSeparador(ticket, p.SeparadorEstilo);
    }

    private static void AgregarCuerpoFacturaPrueba(CrearTicket ticket, PerfilDocumentoImpresionDTO p, DatosOficialesEmpresaDTO emp)
    {
        // Compares the raw profile code, not the upper-cased routing code. A profile coded "
        // ticket_pos " is routed to this body but gets the electronic invoice title. FACTURA_VENTA
        // and fallback codes also get that title.
        string tipoFiscal = p.DocumentoCodigo == "TICKET_POS" ? "FACTURA POS DE CREDITO FISCAL" : "FACTURA DE CREDITO FISCAL ELECTRONICA";
        EscribirTextoAlineado(ticket, tipoFiscal, p.AlineacionEncabezado, true);

        ticket.TextoExtremosSeguro("Factura No:", "00000000 (PRUEBA)", false);
        ticket.TextoIzquierda("e-NCF: E310000000000 (EJEMPLO)", true);

        ticket.TextoExtremosSeguro("Fecha:", DateTime.Now.ToString("dd/MM/yyyy hh:mm tt"), false);

        ticket.TextoIzquierda("Cliente: CLIENTE DEMOSTRACION SRL", false);
        ticket.TextoIzquierda("RNC Cliente: 131000000", false);

        EscribirSeparador(ticket, p.SeparadorEstilo);

        // The demo figures are consistent. Line A is 2 × 500 = 1000 gross, minus 10% (100) gives
        // 900 net, plus 18% ITBIS of 162. Line B is 500 net with 90 ITBIS. That gives gross 1500,
        // net 1400, total ITBIS 252 and a payable total of 1400 + 252 = 1652.
        var desgloseDemo = new DocumentoImpresionDescuentosModel
        {
            SimboloMoneda = "RD$",
            SubtotalBruto = 1500.00m,
            TotalDescuentoProductos = 100.00m,
            SubtotalNeto = 1400.00m,
            PorcentajeDescuentoGeneral = 0m,
            DescuentoGeneral = 0m,
            TotalDescuentos = 100.00m,
            TotalItbis = 252.00m,
            TotalAPagar = 1652.00m,
            Lineas = new List<LineaImpresionDescuentoModel>
            {
                new LineaImpresionDescuentoModel
                {
                    // Line B has type "N" and sets no discount fields, so its gross and net
                    // amounts are equal.
                    Codigo = "1",
                    Descripcion = "PRODUCTO DEMO A",
                    Cantidad = 2m,
                    PrecioOriginal = 500.00m,
                    PrecioNeto = 450.00m,
                    TipoDescuento = "P",
                    PorcentajeDescuento = 10m,
                    DescuentoMontoLinea = 100.00m,
                    ImporteBrutoLinea = 1000.00m,
                    ImporteNetoLinea = 900.00m,
                    TasaItbisLinea = 18m,
                    ItbisLinea = 162.00m
                },
                new LineaImpresionDescuentoModel
                {
                    Codigo = "2",
                    Descripcion = "SERVICIO DEMO B",
                    Cantidad = 1m,
                    PrecioOriginal = 500.00m,
                    PrecioNeto = 500.00m,
                    TipoDescuento = "N",
                    ImporteBrutoLinea = 500.00m,
                    ImporteNetoLinea = 500.00m,
                    TasaItbisLinea = 18m,
                    ItbisLinea = 90.00m
                }
            }
        };

        // Writes the column header, a dashed rule, each demo line and another rule, then the
        // financial summary built from the model above.
        FormateadorImpresionTermica.EscribirEncabezadoArticulos(ticket);
        ticket.LineasGuio();

        foreach (var linea in desgloseDemo.Lineas)
        {
            FormateadorImpresionTermica.EscribirLineaProductoTermica(ticket, linea, true);
        }

        ticket.LineasGuio();
        FormateadorImpresionTermica.EscribirResumenFinanciero(ticket, desgloseDemo, true);

        // The QR payload puts the company's RNC and the sample document number into a fixed
        // verification address.
        AgregarQrPrueba(ticket, "https://ecf.dgii.gov.do/Cecf/ConsultaTimbre?RncEmisor=" + emp.Rnc + "&ENCF=E310000000000");
        ticket.TextoCentro("Cod. Seguridad: PRUEBA", true);
        ticket.TextoCentro($"Fecha Firma: {DateTime.Now:dd-MM-yyyy HH:mm:ss}", false);

        EscribirSeparador(ticket, p.SeparadorEstilo);
    }

    /// <summary>
    /// The credit-note figures add up: 500 subtotal plus 18% ITBIS (90) gives 590 credited.
    /// </summary>
    private static void AgregarCuerpoNotaCreditoPrueba(CrearTicket ticket, PerfilDocumentoImpresionDTO p, DatosOficialesEmpresaDTO emp)
    {
        EscribirTextoAlineado(ticket, "NOTA DE CREDITO ELECTRONICA", p.AlineacionEncabezado, true);
        ticket.TextoExtremos("Nota No:", "NC-000000 (PRUEBA)", 0, false);
        ticket.TextoIzquierda("e-NCF: E340000000000 (EJEMPLO)", true);
        ticket.TextoIzquierda("NCF Modificado: E310000000000", false);
        ticket.TextoIzquierda("Cliente: CLIENTE DEMOSTRACION SRL", false);

        EscribirSeparador(ticket, p.SeparadorEstilo);
        ticket.TextoExtremos("DEV. PRODUCTO DEMO x1", "500.00", 0, false);
        EscribirSeparador(ticket, p.SeparadorEstilo);

        ticket.TextoExtremos("SUBTOTAL:", "500.00", 0, false);
        ticket.TextoExtremos("ITBIS (18%):", "90.00", 0, false);
        ticket.TextoExtremos("TOTAL ACREDITADO:", "590.00", 0, true);
        EscribirSeparador(ticket, p.SeparadorEstilo);

        AgregarQrPrueba(ticket, "https://ecf.dgii.gov.do/Cecf/ConsultaTimbre?RncEmisor=" + emp.Rnc + "&ENCF=E340000000000");
        ticket.TextoCentro("Cod. Seguridad: PRUEBA", true);
        EscribirSeparador(ticket, p.SeparadorEstilo);
    }

    /// <summary>
    /// The receipt shows a 2,500.00 payment that leaves a zero balance, followed by a blank
    /// signature line.
    /// </summary>
    private static void AgregarCuerpoReciboCobroPrueba(CrearTicket ticket, PerfilDocumentoImpresionDTO p)
    {
        EscribirTextoAlineado(ticket, "RECIBO DE INGRESO / COBRO", p.AlineacionEncabezado, true);
        ticket.TextoExtremos("Recibo No:", "000000 (PRUEBA)", 0, false);
        ticket.TextoIzquierda("Cliente: CLIENTE DEMOSTRACION SRL", false);
        ticket.TextoIzquierda("Concepto: ABONO FACTURA DEMO", false);

        EscribirSeparador(ticket, p.SeparadorEstilo);
        ticket.TextoExtremos("MONTO RECIBIDO:", "RD$ 2,500.00", 0, true);
        ticket.TextoExtremos("SALDO PENDIENTE:", "RD$ 0.00", 0, false);
        EscribirSeparador(ticket, p.SeparadorEstilo);
        ticket.TextoCentro("Firma Cajero: _____________________", false);
    }

    /// <summary>
    /// Expected total is 5,000 + 12,500 + 2,500 + 4,000 = 24,000. The counted total matches it, so
    /// the difference is 0.00.
    /// </summary>
    private static void AgregarCuerpoCuadreCajaPrueba(CrearTicket ticket, PerfilDocumentoImpresionDTO p)
    {
        EscribirTextoAlineado(ticket, "CUADRE DE CAJA (EJEMPLO)", p.AlineacionEncabezado, true);
        ticket.TextoExtremos("Caja No:", "01 - PRINCIPAL", 0, false);
        ticket.TextoExtremos("Cajero:", "USUARIO DEMO", 0, false);
        ticket.TextoExtremos("Fecha:", DateTime.Today.ToString("dd/MM/yyyy"), 0, false);
        EscribirSeparador(ticket, p.SeparadorEstilo);

        ticket.TextoExtremos("Fondo Apertura:", "5,000.00", 0, false);
        ticket.TextoExtremos("Ventas Efectivo:", "12,500.00", 0, false);
        ticket.TextoExtremos("Cobros CXC:", "2,500.00", 0, false);
        ticket.TextoExtremos("Ventas Tarjeta:", "4,000.00", 0, false);
        ticket.TextoExtremos("TOTAL ESPERADO:", "24,000.00", 0, true);
        ticket.TextoExtremos("TOTAL CONTADO:", "24,000.00", 0, true);
        ticket.TextoExtremos("DIFERENCIA:", "0.00", 0, true);
        EscribirSeparador(ticket, p.SeparadorEstilo);
    }

    /// <summary>
    /// 7,500 in cash plus 2,500 in vouchers equals the 10,000 fund, so the difference is 0.00.
    /// </summary>
    private static void AgregarCuerpoArqueoPrueba(CrearTicket ticket, PerfilDocumentoImpresionDTO p)
    {
        EscribirTextoAlineado(ticket, "ARQUEO DE CAJA CHICA", p.AlineacionEncabezado, true);
        ticket.TextoExtremos("Fondo Asignado:", "10,000.00", 0, false);
        EscribirSeparador(ticket, p.SeparadorEstilo);
        ticket.TextoExtremos("Billetes/Monedas:", "7,500.00", 0, false);
        ticket.TextoExtremos("Vales Pendientes:", "2,500.00", 0, false);
        ticket.TextoExtremos("TOTAL ARQUEADO:", "10,000.00", 0, true);
        ticket.TextoExtremos("DIFERENCIA:", "0.00", 0, false);
        EscribirSeparador(ticket, p.SeparadorEstilo);
    }

    /// <summary>
    /// Final balance is 5,000 + 15,000 − 1,200 = 18,800.
    /// </summary>
    private static void AgregarCuerpoCierreCajaPrueba(CrearTicket ticket, PerfilDocumentoImpresionDTO p)
    {
        EscribirTextoAlineado(ticket, "APERTURA Y CIERRE DE CAJA", p.AlineacionEncabezado, true);
        ticket.TextoExtremos("Turno No:", "TURNO-0000", 0, false);
        ticket.TextoExtremos("Estado:", "CERRADA (PRUEBA)", 0, false);
        EscribirSeparador(ticket, p.SeparadorEstilo);
        ticket.TextoExtremos("Saldo Inicial:", "5,000.00", 0, false);
        ticket.TextoExtremos("Ingresos Totales:", "15,000.00", 0, false);
        ticket.TextoExtremos("Egresos Totales:", "1,200.00", 0, false);
        ticket.TextoExtremos("Saldo Final:", "18,800.00", 0, true);
        EscribirSeparador(ticket, p.SeparadorEstilo);
    }

    /// <summary>
    /// 3,000 plus 18% ITBIS (540) gives the quoted 3,540.
    /// </summary>
    private static void AgregarCuerpoCotizacionPrueba(CrearTicket ticket, PerfilDocumentoImpresionDTO p)
    {
        EscribirTextoAlineado(ticket, "COTIZACION COMERCIAL", p.AlineacionEncabezado, true);
        ticket.TextoExtremos("Cotizacion:", "COT-000000", 0, false);
        ticket.TextoIzquierda("Cliente: CLIENTE PROSPECTO DEMO", false);
        ticket.TextoIzquierda("Validez: 15 Dias", false);

        EscribirSeparador(ticket, p.SeparadorEstilo);
        ticket.TextoExtremos("ARTICULO COTIZADO x3", "3,000.00", 0, false);
        ticket.TextoExtremos("ITBIS (18%):", "540.00", 0, false);
        ticket.TextoExtremos("TOTAL COTIZADO:", "3,540.00", 0, true);
        EscribirSeparador(ticket, p.SeparadorEstilo);
    }

    private static void AgregarCuerpoConducePrueba(CrearTicket ticket, PerfilDocumentoImpresionDTO p)
    {
        EscribirTextoAlineado(ticket, "CONDUCE / NOTA DE ENTREGA", p.AlineacionEncabezado, true);
        ticket.TextoExtremos("Conduce No:", "CON-000000", 0, false);
        ticket.TextoIzquierda("Destinatario: CLIENTE DEMO", false);
        ticket.TextoIzquierda("Almacen: ALMACEN GENERAL", false);

        EscribirSeparador(ticket, p.SeparadorEstilo);
        ticket.TextoExtremos("CAJA PRODUCTO DEMO", "5.00 UND", 0, false);
        ticket.TextoExtremos("PAQUETE MATERIALES", "2.00 UND", 0, false);
        EscribirSeparador(ticket, p.SeparadorEstilo);

        ticket.TextoCentro("Recibido Conforme: ________________", false);
    }

    /// <summary>
    /// The order total of 5,900 is the 5,000 line plus 18% (900), although no separate tax line is
    /// printed.
    /// </summary>
    private static void AgregarCuerpoOrdenCompraPrueba(CrearTicket ticket, PerfilDocumentoImpresionDTO p)
    {
        EscribirTextoAlineado(ticket, "ORDEN DE COMPRA (PRUEBA)", p.AlineacionEncabezado, true);
        ticket.TextoExtremos("Orden No:", "OC-000000", 0, false);
        ticket.TextoIzquierda("Suplidor: SUPLIDOR DEMOSTRACION", false);

        EscribirSeparador(ticket, p.SeparadorEstilo);
        ticket.TextoExtremos("INSUMO DEMO x10", "5,000.00", 0, false);
        ticket.TextoExtremos("TOTAL ORDEN:", "5,900.00", 0, true);
        EscribirSeparador(ticket, p.SeparadorEstilo);
    }

    private static void AgregarCuerpoPagoCxpPrueba(CrearTicket ticket, PerfilDocumentoImpresionDTO p)
    {
        EscribirTextoAlineado(ticket, "COMPROBANTE PAGO A SUPLIDOR", p.AlineacionEncabezado, true);
        ticket.TextoExtremos("Pago No:", "CXP-000000", 0, false);
        ticket.TextoIzquierda("Suplidor: SUPLIDOR DEMOSTRACION", false);
        EscribirSeparador(ticket, p.SeparadorEstilo);
        ticket.TextoExtremos("MONTO PAGADO:", "RD$ 8,500.00", 0, true);
        EscribirSeparador(ticket, p.SeparadorEstilo);
    }

    /// <summary>
    /// Balance is 45 entries minus 30 exits, giving 15.
    /// </summary>
    private static void AgregarCuerpoReporteMovimientosPrueba(CrearTicket ticket, PerfilDocumentoImpresionDTO p)
    {
        EscribirTextoAlineado(ticket, "REPORTE DE MOVIMIENTOS", p.AlineacionEncabezado, true);
        ticket.TextoExtremos("Rango:", "01/01 - HOY (PRUEBA)", 0, false);
        EscribirSeparador(ticket, p.SeparadorEstilo);
        ticket.TextoExtremos("ENTRADAS INV.:", "+45.00", 0, false);
        ticket.TextoExtremos("SALIDAS VENTAS:", "-30.00", 0, false);
        ticket.TextoExtremos("BALANCE NETO:", "15.00", 0, true);
        EscribirSeparador(ticket, p.SeparadorEstilo);
    }

    private static void AgregarCuerpoComandaPrueba(
        CrearTicket ticket,
        PerfilDocumentoImpresionDTO p,
        DatosOficialesEmpresaDTO emp,
        ConfiguracionComandaDTO? comandaCfg)
    {
        // A null comanda configuration falls back to defaults. The flags decide whether the
        // cashier, client, product codes and notes appear, and whether item lines are bold.
        var cfg = comandaCfg ?? new ConfiguracionComandaDTO();

        ticket.TextoCentro("*** COMANDA DE PEDIDO ***", true);
        ticket.TextoCentro("ESTACION: COCINA (PRUEBA)", true);
        ticket.TextoCentro(emp.NombreOficina, true);
        EscribirSeparador(ticket, p.SeparadorEstilo);

        ticket.TextoExtremos("Caja # 01", "Fact. # 00000000", 0, false);
        if (cfg.MostrarCajero)
        {
            ticket.TextoIzquierda("Le Atendio: CAJERO DEMO", false);
        }
        ticket.TextoExtremos($"Fecha: {DateTime.Today:dd/MM/yyyy}", $"Hora: {DateTime.Now:hh:mm tt}", 0, false);

        if (cfg.MostrarCliente)
        {
            ticket.TextoIzquierda("Cliente: CLIENTE EN MOSTRADOR", false);
        }
        EscribirSeparador(ticket, p.SeparadorEstilo);

        ticket.TextoIzquierda("CANT.  PRODUCTO / DESCRIPCION", true);
        ticket.LineasGuio();

        ticket.TextoIzquierda("2.00   PLATO DEMO ESPECIAL", cfg.ResaltarCantidades);
        if (cfg.MostrarCodigoProducto)
        {
            ticket.TextoIzquierda("       Cod: 1001", false);
        }

        ticket.TextoIzquierda("1.00   BEBIDA FRIA DEMO", cfg.ResaltarCantidades);
        if (cfg.MostrarCodigoProducto)
        {
            ticket.TextoIzquierda("       Cod: 2045", false);
        }

        if (cfg.MostrarObservaciones)
        {
            EscribirSeparador(ticket, p.SeparadorEstilo);
            ticket.TextoIzquierda("OBSERVACIONES / NOTAS:", true);
            ticket.TextoCentro("SIN CEBOLLA / BIEN COCIDO (EJEMPLO)", false);
        }

        ticket.LineasAsteriscos();
        // The item count is fixed text matching the two demo lines (2 + 1); it is not computed
        // from them.
        ticket.TextoCentro("CANTIDAD DE ITEMS: 3.00", true);
        ticket.LineasAsteriscos();
    }

    private static void AgregarQrPrueba(CrearTicket ticket, string contenido)
    {
        try
        {
            // Uses QRCoder with error-correction level M and 4 pixels per module. The generator,
            // data and bitmap are all disposed when this block ends.
            using (var qrGen = new QRCoder.QRCodeGenerator())
            using (var qrData = qrGen.CreateQrCode(contenido, QRCoder.QRCodeGenerator.ECCLevel.M))
            using (var qrCode = new QRCoder.QRCode(qrData))
            using (var qrBitmap = qrCode.GetGraphic(4))
            {
                // The ticket keeps a clone because the original bitmap is disposed at the end of
                // the block. A direct caller of ConstruirTicketPrueba receives the ticket with
                // this image still attached; the two public wrappers release it.
                ticket.Dgii_imgQR = (Image)qrBitmap.Clone();
                ticket.ImprimirImagenQR();
            }
        }
        catch
        {
            // Any failure while generating or printing the QR code prints a text placeholder
            // instead, so the test ticket still completes.
            ticket.TextoCentro("[QR DE PRUEBA]", false);
        }
    }

    private static string ResolverFuenteDisponible(string fuenteSolicitada)
    {
        // A blank request defaults to Consolas; otherwise the trimmed name is checked against the
        // installed font families.
        string candidata = string.IsNullOrWhiteSpace(fuenteSolicitada) ? "Consolas" : fuenteSolicitada.Trim();
        try
        {
            // The match ignores case, and the name is returned as the caller typed it. For
            // example, "arial" matches the installed "Arial" and is returned as "arial".
            bool existe = System.Drawing.FontFamily.Families.Any(f => string.Equals(f.Name, candidata, StringComparison.OrdinalIgnoreCase));
            if (existe) return candidata;
        }
        catch { }

        // Reached when no family matches or enumerating fonts throws.
        return "Consolas";
    }
}
