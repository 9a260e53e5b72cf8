/*
 * Lists the printing options: paper format, configuration scope, print method, printer state,
 * alignment, separator style and logo size. The file also holds the template code strings per
 * document type. Every enum starts at 1, so 0, the default of an unset field, matches no named
 * member.
 */
namespace IxteTro.Impresion;

public enum FormatoPapelImpresion
{
    Ticket80mm = 1,
    Ticket58mm = 2,
    /// <summary>
    /// Matricial80 is 3 here but 2 in MetodoImpresion, so a stored integer must be read with the
    /// enum it came from.
    /// </summary>
    Matricial80 = 3,
    RdlcCarta = 4,
    RdlcMediaCarta = 5,
    RdlcTicket = 6
}

public enum AlcanceConfiguracionImpresion
{
    Equipo = 1,
    Oficina = 2,
    Empresa = 3
}

public enum MetodoImpresion
{
    Ticket = 1,
    Matricial80 = 2,
    VistaPrevia = 3,
    SeleccionAlImprimir = 4
}

public enum EstadoImpresora
{
    Disponible = 1,
    PredeterminadaSO = 2,
    NoDisponible = 3,
    DialogoInteractivo = 4,
    SinConfigurar = 5
}

public enum AlineacionElemento
{
    Izquierda = 1,
    Centro = 2,
    Derecha = 3
}

public enum EstiloSeparador
{
    Igual = 1,
    Guion = 2,
    Asterisco = 3,
    Espacio = 4
}

public enum TamanoLogoImpresion
{
    Pequeno = 1,
    Mediano = 2,
    Grande = 3
}

/// <summary>Códigos de plantilla por tipo de documento.</summary>
public static class CodigosDocumentoImpresion
{
    /// <summary>
    /// GENERAL sits beside the document-specific template codes.
    /// </summary>
    public const string General = "GENERAL";
    public const string FacturaVenta = "FACTURA_VENTA";
    public const string ReciboCobro = "RECIBO_COBRO";
    public const string TicketPos = "TICKET_POS";
    public const string Cotizacion = "COTIZACION";
    public const string CuadreCaja = "CUADRE_CAJA";
    public const string ArqueoCaja = "ARQUEO_CAJA";
    public const string AperturaCierreCaja = "APERTURA_CIERRE_CAJA";
    public const string ReporteMovimientos = "REPORTE_MOVIMIENTOS";
    public const string NotaCredito = "NOTA_CREDITO";
    public const string OrdenCompra = "ORDEN_COMPRA";
    public const string Conduce = "CONDUCE";
    public const string Comanda = "COMANDA";
    public const string PagoCxp = "PAGO_CXP";
}
