using VelreFenDAL.Logging;
using System;
using System.Collections.Generic;
using System.Linq;

namespace IxteTro.Impresion
{
    /// <summary>
    /// Contexto de seguridad para la autorización transversal de operaciones de configuración de impresión.
    /// </summary>
    public sealed class ContextoAutorizacionImpresion
    {
        public int EmpresaId { get; set; }
        public int OficinaId { get; set; }
        public string NombreUsuario { get; set; } = string.Empty;
        public string SerialEquipo { get; set; } = string.Empty;
        /// <summary>
        /// Environment.MachineName is read each time a context is created, so every instance starts
        /// with the name of the machine it was built on.
        /// </summary>
        public string EstacionPC { get; set; } = Environment.MachineName;
        public bool EsSuperAdministrador { get; set; }
        public System.Data.DataTable DtMenu { get; set; }
    }

    /// <summary>
    /// Definición genérica de cada documento administrable en el catálogo central.
    /// </summary>
    public sealed class DefinicionDocumentoImpresion
    {
        /// <summary>
        /// Codigo is the lookup key of the catalog dictionary and must be unique among the entries,
        /// whatever its case.
        /// </summary>
        public string Codigo { get; init; } = string.Empty;
        public string Nombre { get; init; } = string.Empty;
        public string Modulo { get; init; } = string.Empty;
        public string Descripcion { get; init; } = string.Empty;
        /// <summary>
        /// Only FACTURA_VENTA, TICKET_POS and NOTA_CREDITO set this flag to true in the catalog
        /// below.
        /// </summary>
        public bool EsDocumentoFiscalProtegido { get; init; }
        public bool SoportaTicket { get; init; }
        public bool SoportaMatricial { get; init; }
        /// <summary>
        /// COMANDA is the only entry with SoportaRdlc false, and it is also the only one whose
        /// PlantillaRdlcPrincipal is empty.
        /// </summary>
        public bool SoportaRdlc { get; init; }
        public FormatoPapelImpresion FormatoPredeterminado { get; init; }
        public MetodoImpresion MetodoPredeterminado { get; init; }
        public string PlantillaRdlcPrincipal { get; init; } = string.Empty;
        /// <summary>
        /// The catalog gives Orden in steps of 10 that follow declaration order, so a new entry can
        /// be placed between two others without renumbering them.
        /// </summary>
        public int Orden { get; init; }
    }

    /// <summary>
    /// Catálogo estático y central de configuración de impresión transversal para todos los documentos del sistema.
    /// </summary>
    public static class CatalogoDocumentosImpresion
    {
        /// <summary>
        /// All properties of the definitions are init-only, so these shared instances cannot be
        /// changed through their setters after this initializer builds them.
        /// </summary>
        private static readonly IReadOnlyList<DefinicionDocumentoImpresion> _documentos = new List<DefinicionDocumentoImpresion>
        {
            new DefinicionDocumentoImpresion { Codigo = "FACTURA_VENTA", Nombre = "Facturas de Venta", Modulo = "Ventas y Facturación", Descripcion = "Facturas comerciales, fiscales serie B y comprobantes electrónicos e-CF.", EsDocumentoFiscalProtegido = true, SoportaTicket = true, SoportaMatricial = true, SoportaRdlc = true, FormatoPredeterminado = FormatoPapelImpresion.Ticket80mm, MetodoPredeterminado = MetodoImpresion.Ticket, PlantillaRdlcPrincipal = "rptFacturaE", Orden = 10 },
            new DefinicionDocumentoImpresion { Codigo = "TICKET_POS", Nombre = "Tickets de Punto de Venta (POS)", Modulo = "Punto de Venta", Descripcion = "Comprobantes rápidos emitidos desde el terminal táctil POS.", EsDocumentoFiscalProtegido = true, SoportaTicket = true, SoportaMatricial = true, SoportaRdlc = true, FormatoPredeterminado = FormatoPapelImpresion.Ticket80mm, MetodoPredeterminado = MetodoImpresion.Ticket, PlantillaRdlcPrincipal = "rptFacturaTicket", Orden = 20 },
            new DefinicionDocumentoImpresion { Codigo = "RECIBO_COBRO", Nombre = "Recibos de Cobro (CXC / Caja)", Modulo = "Cajas y Cobros", Descripcion = "Recibos de cobro de facturas, préstamos e ingresos de caja.", EsDocumentoFiscalProtegido = false, SoportaTicket = true, SoportaMatricial = true, SoportaRdlc = true, FormatoPredeterminado = FormatoPapelImpresion.Ticket80mm, MetodoPredeterminado = MetodoImpresion.Ticket, PlantillaRdlcPrincipal = "RptReciboCaja", Orden = 30 },
            new DefinicionDocumentoImpresion { Codigo = "CUADRE_CAJA", Nombre = "Cuadre de Caja", Modulo = "Cajas", Descripcion = "Resumen de ventas, cobros, desglose de efectivo y diferencias al cuadrar turno.", EsDocumentoFiscalProtegido = false, SoportaTicket = true, SoportaMatricial = false, SoportaRdlc = true, FormatoPredeterminado = FormatoPapelImpresion.Ticket80mm, MetodoPredeterminado = MetodoImpresion.Ticket, PlantillaRdlcPrincipal = "rptCarpetadeCajaTicket", Orden = 40 },
            new DefinicionDocumentoImpresion { Codigo = "ARQUEO_CAJA", Nombre = "Arqueo de Caja Chica", Modulo = "Caja Chica", Descripcion = "Acta de conteo físico y arqueo de fondos de caja chica.", EsDocumentoFiscalProtegido = false, SoportaTicket = true, SoportaMatricial = false, SoportaRdlc = true, FormatoPredeterminado = FormatoPapelImpresion.RdlcCarta, MetodoPredeterminado = MetodoImpresion.VistaPrevia, PlantillaRdlcPrincipal = "RptCajaChicaArqueo", Orden = 50 },
            new DefinicionDocumentoImpresion { Codigo = "APERTURA_CIERRE_CAJA", Nombre = "Apertura y Cierre de Caja", Modulo = "Cajas y Caja Chica", Descripcion = "Comprobante de cierre de turno y control de apertura de caja.", EsDocumentoFiscalProtegido = false, SoportaTicket = true, SoportaMatricial = false, SoportaRdlc = true, FormatoPredeterminado = FormatoPapelImpresion.Ticket80mm, MetodoPredeterminado = MetodoImpresion.VistaPrevia, PlantillaRdlcPrincipal = "RptCajaChicaCierre", Orden = 60 },
            new DefinicionDocumentoImpresion { Codigo = "NOTA_CREDITO", Nombre = "Notas de Crédito y Devoluciones", Modulo = "Ventas y Facturación", Descripcion = "Devoluciones de venta y notas de crédito B04 / E34.", EsDocumentoFiscalProtegido = true, SoportaTicket = true, SoportaMatricial = true, SoportaRdlc = true, FormatoPredeterminado = FormatoPapelImpresion.Ticket80mm, MetodoPredeterminado = MetodoImpresion.Ticket, PlantillaRdlcPrincipal = "rptDevolucionE", Orden = 70 },
            new DefinicionDocumentoImpresion { Codigo = "COTIZACION", Nombre = "Cotizaciones", Modulo = "Ventas", Descripcion = "Presupuestos y cotizaciones comerciales emitidas a clientes.", EsDocumentoFiscalProtegido = false, SoportaTicket = true, SoportaMatricial = true, SoportaRdlc = true, FormatoPredeterminado = FormatoPapelImpresion.RdlcCarta, MetodoPredeterminado = MetodoImpresion.VistaPrevia, PlantillaRdlcPrincipal = "rptCotizacion", Orden = 80 },
            new DefinicionDocumentoImpresion { Codigo = "CONDUCE", Nombre = "Conduces / Notas de Entrega", Modulo = "Ventas y Despacho", Descripcion = "Conduces y entregas de mercancía desde almacén o punto de venta.", EsDocumentoFiscalProtegido = false, SoportaTicket = true, SoportaMatricial = true, SoportaRdlc = true, FormatoPredeterminado = FormatoPapelImpresion.RdlcCarta, MetodoPredeterminado = MetodoImpresion.VistaPrevia, PlantillaRdlcPrincipal = "rptVentas_Otros_Documentos", Orden = 90 },
            new DefinicionDocumentoImpresion { Codigo = "ORDEN_COMPRA", Nombre = "Órdenes de Compra", Modulo = "Compras y CXP", Descripcion = "Órdenes de compra emitidas hacia suplidores.", EsDocumentoFiscalProtegido = false, SoportaTicket = false, SoportaMatricial = false, SoportaRdlc = true, FormatoPredeterminado = FormatoPapelImpresion.RdlcCarta, MetodoPredeterminado = MetodoImpresion.VistaPrevia, PlantillaRdlcPrincipal = "RptCompra_Orden", Orden = 100 },
            new DefinicionDocumentoImpresion { Codigo = "PAGO_CXP", Nombre = "Comprobantes de Pago (CXP)", Modulo = "Compras y CXP", Descripcion = "Tickets y recibos de pagos efectuados a suplidores.", EsDocumentoFiscalProtegido = false, SoportaTicket = true, SoportaMatricial = false, SoportaRdlc = true, FormatoPredeterminado = FormatoPapelImpresion.Ticket80mm, MetodoPredeterminado = MetodoImpresion.Ticket, PlantillaRdlcPrincipal = "rptReciboCXPTicket", Orden = 110 },
            new DefinicionDocumentoImpresion { Codigo = "REPORTE_MOVIMIENTOS", Nombre = "Reportes de Movimientos", Modulo = "Consultas y Reportes", Descripcion = "Reportes de movimientos de inventario, caja chica y contabilidad.", EsDocumentoFiscalProtegido = false, SoportaTicket = false, SoportaMatricial = false, SoportaRdlc = true, FormatoPredeterminado = FormatoPapelImpresion.RdlcCarta, MetodoPredeterminado = MetodoImpresion.VistaPrevia, PlantillaRdlcPrincipal = "RptMovimientosPorProductos", Orden = 120 },
            new DefinicionDocumentoImpresion { Codigo = "COMANDA", Nombre = "Comandas de Pedido / Despacho", Modulo = "Despacho / Cocina / Barra", Descripcion = "Tickets operativos de preparación enviados automáticamente al facturar.", EsDocumentoFiscalProtegido = false, SoportaTicket = true, SoportaMatricial = false, SoportaRdlc = false, FormatoPredeterminado = FormatoPapelImpresion.Ticket80mm, MetodoPredeterminado = MetodoImpresion.Ticket, PlantillaRdlcPrincipal = string.Empty, Orden = 130 }
        };

        /// <summary>
        /// Static field initializers run in textual order, so _documentos is already built when
        /// this line runs; placing this field above it would make ToDictionary run on null. A code
        /// repeated in the list, even with different case, makes ToDictionary throw and the class
        /// fails to initialize.
        /// </summary>
        private static readonly Dictionary<string, DefinicionDocumentoImpresion> _porCodigo = _documentos.ToDictionary(d => d.Codigo, StringComparer.OrdinalIgnoreCase);

        /// <summary>
        /// Returns the same list instance in declaration order; nothing here sorts it by Orden.
        /// </summary>
        public static IReadOnlyList<DefinicionDocumentoImpresion> Todos => _documentos;

        /// <summary>
        /// Trims the code and matches it without regard to case, so " factura_venta " finds the
        /// FACTURA_VENTA entry.
        /// </summary>
        public static DefinicionDocumentoImpresion ObtenerPorCodigo(string codigo)
        {
            // A null, empty or whitespace-only code returns null instead of throwing, so callers
            // must check for null.
            if (string.IsNullOrWhiteSpace(codigo)) return null;
            // An unknown code also returns null; TryGetValue avoids the KeyNotFoundException that
            // an indexer would throw.
            return _porCodigo.TryGetValue(codigo.Trim(), out var doc) ? doc : null;
        }
    }
}
