/*
 * Holds a fixed, in-memory table of dashboard permission definitions and the helpers that read it
 * and translate its codes. Each entry is built once through Crear when the class is first used,
 * and the same list is then indexed by code so lookups ignore case and surrounding spaces. Entries
 * are grouped per view (a view-access entry, its KPIs and one breakdown), followed by global
 * sections and notice audiences; the KPI and breakdown entries name their view entry as parent.
 * The remaining methods map dashboard profiles to view codes and convert view, section and
 * data-scope codes between stored text, enum values and display labels. Nothing in the class
 * modifies either collection after initialization.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace IxteTro.Dashboard
{
    /// <summary>
    /// Static, with no state beyond the two read-only collections below, so any member can be
    /// called without setup. The first use of the type runs its static initialization, which builds
    /// the catalog and its index.
    /// </summary>
    public static class DashboardPermisosCatalogo
    {
        /// <summary>
        /// Each view block follows one pattern: a VISTA entry at level Vista with no parent and no
        /// dependent forms, then KPI entries and a single DESGLOSE entry at level KPI whose parent
        /// is that view's VER code. Orden values step by tens per block (10–16, 20–26, 30–36,
        /// 40–46, 50–56, then 61–64 and 71–74). Where scope is supported, the default scope is
        /// always one of the allowed scopes. Entries without scope support use Ninguno and an empty
        /// list, and no entry allows Global. Codes must be unique ignoring case, or the index below
        /// fails.
        /// </summary>
        private static readonly IReadOnlyList<DefinicionPermisoDashboard> _catalogo = new List<DefinicionPermisoDashboard>
        {
            // === VISTA GERENCIAL ===
            Crear("DASHBOARD.GERENCIAL.VER", "GERENCIAL", "VISTA", NivelPermisoDashboard.Vista, "Vista: Gerencial", "Acceso a la vista ejecutiva consolidada.", null, true, AlcanceDatosDashboard.Empresa, new[] { AlcanceDatosDashboard.Oficina, AlcanceDatosDashboard.Empresa }, null, 10, true),
            Crear("DASHBOARD.GERENCIAL.KPI.VENTAS_DIA", "GERENCIAL", "KPI", NivelPermisoDashboard.KPI, "KPI: Ventas del Día", "Total facturado y facturas emitidas del día.", "DASHBOARD.GERENCIAL.VER", true, AlcanceDatosDashboard.Empresa, new[] { AlcanceDatosDashboard.Propio, AlcanceDatosDashboard.Oficina, AlcanceDatosDashboard.Empresa }, new[] { "FormFacturasList", "FormFacturasListR", "FormFacturasListRV2", "FormFacturaVenta", "FormFacturaPOSTouchV2", "FormConsultaVentas" }, 11),
            Crear("DASHBOARD.GERENCIAL.KPI.CXC", "GERENCIAL", "KPI", NivelPermisoDashboard.KPI, "KPI: Cuentas por Cobrar", "Balance total de cartera pendiente y clientes con saldo.", "DASHBOARD.GERENCIAL.VER", true, AlcanceDatosDashboard.Empresa, new[] { AlcanceDatosDashboard.Oficina, AlcanceDatosDashboard.Empresa }, new[] { "FormConsultaCXC", "FormFacturasPendCobro", "FormFacturasPorCobrar", "FormConsultaPrestamos", "FormCXC_Por_Antiguedad_Saldo" }, 12, true),
            Crear("DASHBOARD.GERENCIAL.KPI.CXP", "GERENCIAL", "KPI", NivelPermisoDashboard.KPI, "KPI: Cuentas por Pagar", "Balance total pendiente a proveedores.", "DASHBOARD.GERENCIAL.VER", true, AlcanceDatosDashboard.Empresa, new[] { AlcanceDatosDashboard.Oficina, AlcanceDatosDashboard.Empresa }, new[] { "FormFacturasCompras", "FormOpeCXP", "FormCXPPagoR", "FormBuscarCXP" }, 13, true),
            Crear("DASHBOARD.GERENCIAL.KPI.STOCK_CRITICO", "GERENCIAL", "KPI", NivelPermisoDashboard.KPI, "KPI: Stock Crítico", "Productos inventariables físicos bajo o igual al punto de reorden.", "DASHBOARD.GERENCIAL.VER", true, AlcanceDatosDashboard.Empresa, new[] { AlcanceDatosDashboard.Empresa }, new[] { "FormProductos", "FormProductosEnReorden", "FormInventarioAjuste" }, 14),
            Crear("DASHBOARD.GERENCIAL.KPI.CASOS", "GERENCIAL", "KPI", NivelPermisoDashboard.KPI, "KPI: Casos en Seguimiento", "Cantidad de tickets activos en seguimiento.", "DASHBOARD.GERENCIAL.VER", true, AlcanceDatosDashboard.Empresa, new[] { AlcanceDatosDashboard.Propio, AlcanceDatosDashboard.Asignado, AlcanceDatosDashboard.Oficina, AlcanceDatosDashboard.Empresa }, new[] { "FormGestionCasosList", "FormCasoDashboard" }, 15),
            Crear("DASHBOARD.GERENCIAL.DESGLOSE", "GERENCIAL", "DESGLOSE", NivelPermisoDashboard.KPI, "Resumen Ejecutivo Gerencial", "Desglose de ventas acumuladas, cobros del mes y morosidad.", "DASHBOARD.GERENCIAL.VER", true, AlcanceDatosDashboard.Empresa, new[] { AlcanceDatosDashboard.Oficina, AlcanceDatosDashboard.Empresa }, null, 16, true),

            // === VISTA VENTAS Y CAJA ===
            Crear("DASHBOARD.VENTAS_CAJA.VER", "VENTAS_CAJA", "VISTA", NivelPermisoDashboard.Vista, "Vista: Ventas y Caja", "Acceso al panel operativo de ventas y turno de caja.", null, true, AlcanceDatosDashboard.Caja, new[] { AlcanceDatosDashboard.Propio, AlcanceDatosDashboard.Caja, AlcanceDatosDashboard.Oficina, AlcanceDatosDashboard.Empresa }, null, 20),
            Crear("DASHBOARD.VENTAS_CAJA.KPI.MIS_VENTAS", "VENTAS_CAJA", "KPI", NivelPermisoDashboard.KPI, "KPI: Mis Ventas de Hoy", "Total vendido en la fecha de trabajo según alcance de caja/usuario.", "DASHBOARD.VENTAS_CAJA.VER", true, AlcanceDatosDashboard.Propio, new[] { AlcanceDatosDashboard.Propio, AlcanceDatosDashboard.Caja, AlcanceDatosDashboard.Oficina, AlcanceDatosDashboard.Empresa }, new[] { "FormFacturaPOSTouchV2", "FormFacturasListR", "FormFacturasListRV2", "FormFacturaVenta", "FormFacturasList", "FormConsultaVentas" }, 21),
            Crear("DASHBOARD.VENTAS_CAJA.KPI.FACTURAS_EMITIDAS", "VENTAS_CAJA", "KPI", NivelPermisoDashboard.KPI, "KPI: Facturas Emitidas", "Cantidad de documentos emitidos y clientes atendidos.", "DASHBOARD.VENTAS_CAJA.VER", true, AlcanceDatosDashboard.Propio, new[] { AlcanceDatosDashboard.Propio, AlcanceDatosDashboard.Caja, AlcanceDatosDashboard.Oficina, AlcanceDatosDashboard.Empresa }, new[] { "FormFacturaPOSTouchV2", "FormFacturasListR", "FormFacturasListRV2", "FormFacturaVenta", "FormFacturasList", "FormConsultaVentas" }, 22),
            Crear("DASHBOARD.VENTAS_CAJA.KPI.ESTADO_CAJA", "VENTAS_CAJA", "KPI", NivelPermisoDashboard.KPI, "KPI: Estado de Caja", "Estado de apertura/cierre de caja y turno activo.", "DASHBOARD.VENTAS_CAJA.VER", true, AlcanceDatosDashboard.Caja, new[] { AlcanceDatosDashboard.Propio, AlcanceDatosDashboard.Caja }, new[] { "FormCajasDisponible", "FormAbrirCajaR", "FormCerrarCaja", "FormCuadreOCierreCajas" }, 23),
            Crear("DASHBOARD.VENTAS_CAJA.KPI.VENTAS_CONTADO", "VENTAS_CAJA", "KPI", NivelPermisoDashboard.KPI, "KPI: Ventas al Contado", "Total facturado al contado en el alcance autorizado.", "DASHBOARD.VENTAS_CAJA.VER", true, AlcanceDatosDashboard.Propio, new[] { AlcanceDatosDashboard.Propio, AlcanceDatosDashboard.Caja, AlcanceDatosDashboard.Oficina, AlcanceDatosDashboard.Empresa }, new[] { "FormFacturaPOSTouchV2", "FormFacturasListR", "FormFacturasListRV2", "FormFacturaVenta", "FormFacturasList", "FormConsultaVentas" }, 24),
            Crear("DASHBOARD.VENTAS_CAJA.KPI.VENTAS_CREDITO", "VENTAS_CAJA", "KPI", NivelPermisoDashboard.KPI, "KPI: Ventas a Crédito", "Total facturado a crédito en el alcance autorizado.", "DASHBOARD.VENTAS_CAJA.VER", true, AlcanceDatosDashboard.Propio, new[] { AlcanceDatosDashboard.Propio, AlcanceDatosDashboard.Caja, AlcanceDatosDashboard.Oficina, AlcanceDatosDashboard.Empresa }, new[] { "FormFacturaPOSTouchV2", "FormFacturasListR", "FormFacturasListRV2", "FormFacturaVenta", "FormFacturasList", "FormFacturaCredito" }, 25),
            Crear("DASHBOARD.VENTAS_CAJA.DESGLOSE", "VENTAS_CAJA", "DESGLOSE", NivelPermisoDashboard.KPI, "Desglose de Turno de Caja", "Resumen de efectivo, fondo inicial y estado operativo de caja.", "DASHBOARD.VENTAS_CAJA.VER", true, AlcanceDatosDashboard.Caja, new[] { AlcanceDatosDashboard.Propio, AlcanceDatosDashboard.Caja, AlcanceDatosDashboard.Oficina, AlcanceDatosDashboard.Empresa }, null, 26),

            // === VISTA COBRANZAS Y FINANZAS ===
            Crear("DASHBOARD.COBRANZAS.VER", "COBRANZAS", "VISTA", NivelPermisoDashboard.Vista, "Vista: Cobranzas y Finanzas", "Acceso al panel financiero, cartera vencida y cierres contables.", null, true, AlcanceDatosDashboard.Oficina, new[] { AlcanceDatosDashboard.Propio, AlcanceDatosDashboard.Caja, AlcanceDatosDashboard.Oficina, AlcanceDatosDashboard.Empresa }, null, 30, true),
            Crear("DASHBOARD.COBRANZAS.KPI.COBRADO_HOY", "COBRANZAS", "KPI", NivelPermisoDashboard.KPI, "KPI: Cobrado Hoy", "Recaudación del día por recibos de caja activos.", "DASHBOARD.COBRANZAS.VER", true, AlcanceDatosDashboard.Oficina, new[] { AlcanceDatosDashboard.Propio, AlcanceDatosDashboard.Caja, AlcanceDatosDashboard.Oficina, AlcanceDatosDashboard.Empresa }, new[] { "FormCajaReciboCXC", "FormCajasRecibosPorClientes", "FormListadoRecibosPorCaja" }, 31, true),
            Crear("DASHBOARD.COBRANZAS.KPI.CARTERA_VENCIDA", "COBRANZAS", "KPI", NivelPermisoDashboard.KPI, "KPI: Cartera Vencida", "Saldo en mora de cartera de clientes/préstamos.", "DASHBOARD.COBRANZAS.VER", true, AlcanceDatosDashboard.Empresa, new[] { AlcanceDatosDashboard.Oficina, AlcanceDatosDashboard.Empresa }, new[] { "FormConsultaCXC", "FormConsultaVencidas", "FormCXC_Por_Antiguedad_Saldo", "FormCreditoConCuotasVencidas" }, 32, true),
            Crear("DASHBOARD.COBRANZAS.KPI.POR_VENCER", "COBRANZAS", "KPI", NivelPermisoDashboard.KPI, "KPI: Compromisos por Vencer (7 Días)", "Cuotas y balances próximos a vencer en 7 días.", "DASHBOARD.COBRANZAS.VER", true, AlcanceDatosDashboard.Empresa, new[] { AlcanceDatosDashboard.Oficina, AlcanceDatosDashboard.Empresa }, new[] { "FormConsultaCXC", "FormFacturasPendCobro", "FormConsultaPrestamos" }, 33, true),
            Crear("DASHBOARD.COBRANZAS.KPI.CXP", "COBRANZAS", "KPI", NivelPermisoDashboard.KPI, "KPI: Cuentas por Pagar Proveedores", "Total adeudado a suplidores y gastos pendientes.", "DASHBOARD.COBRANZAS.VER", true, AlcanceDatosDashboard.Empresa, new[] { AlcanceDatosDashboard.Oficina, AlcanceDatosDashboard.Empresa }, new[] { "FormFacturasCompras", "FormOpeCXP", "FormCXPPagoR", "FormBuscarCXP" }, 34, true),
            Crear("DASHBOARD.COBRANZAS.KPI.CIERRE_CONTABLE", "COBRANZAS", "KPI", NivelPermisoDashboard.KPI, "KPI: Cierre Contable", "Días transcurridos desde el último cierre contable.", "DASHBOARD.COBRANZAS.VER", true, AlcanceDatosDashboard.Empresa, new[] { AlcanceDatosDashboard.Empresa }, new[] { "FormGenerarContabilidad", "FormContaCierrePeriodo", "FormContaCierreMensual", "FormContaPaseAlMayor" }, 35, true),
            Crear("DASHBOARD.COBRANZAS.DESGLOSE", "COBRANZAS", "DESGLOSE", NivelPermisoDashboard.KPI, "Estado de Cartera y Antigüedad", "Desglose de cartera corriente, vencida 1-30/+30 y recaudación mensual.", "DASHBOARD.COBRANZAS.VER", true, AlcanceDatosDashboard.Empresa, new[] { AlcanceDatosDashboard.Oficina, AlcanceDatosDashboard.Empresa }, null, 36, true),

            // === VISTA ALMACÉN E INVENTARIO ===
            Crear("DASHBOARD.INVENTARIO.VER", "INVENTARIO", "VISTA", NivelPermisoDashboard.Vista, "Vista: Almacén e Inventario", "Acceso al panel de existencias, reorden y movimientos.", null, true, AlcanceDatosDashboard.Empresa, new[] { AlcanceDatosDashboard.Oficina, AlcanceDatosDashboard.Empresa }, null, 40),
            Crear("DASHBOARD.INVENTARIO.KPI.STOCK_CRITICO", "INVENTARIO", "KPI", NivelPermisoDashboard.KPI, "KPI: Stock Crítico (Reorden)", "Productos físicos activos en punto de reorden.", "DASHBOARD.INVENTARIO.VER", true, AlcanceDatosDashboard.Empresa, new[] { AlcanceDatosDashboard.Empresa }, new[] { "FormProductos", "FormProductosEnReorden" }, 41),
            Crear("DASHBOARD.INVENTARIO.KPI.AGOTADOS", "INVENTARIO", "KPI", NivelPermisoDashboard.KPI, "KPI: Productos Agotados", "Productos físicos inventariables con existencia menor o igual a cero.", "DASHBOARD.INVENTARIO.VER", true, AlcanceDatosDashboard.Empresa, new[] { AlcanceDatosDashboard.Empresa }, new[] { "FormProductos", "FormProductosEnReorden" }, 42),
            Crear("DASHBOARD.INVENTARIO.KPI.CATALOGO_ACTIVO", "INVENTARIO", "KPI", NivelPermisoDashboard.KPI, "KPI: Catálogo Activo", "Total de artículos físicos activos y familias.", "DASHBOARD.INVENTARIO.VER", true, AlcanceDatosDashboard.Empresa, new[] { AlcanceDatosDashboard.Empresa }, new[] { "FormProductos", "FormProductosListaPrecios" }, 43),
            Crear("DASHBOARD.INVENTARIO.KPI.RECEPCIONES_HOY", "INVENTARIO", "KPI", NivelPermisoDashboard.KPI, "KPI: Recepciones del Día", "Facturas de compra registradas en la fecha de trabajo.", "DASHBOARD.INVENTARIO.VER", true, AlcanceDatosDashboard.Oficina, new[] { AlcanceDatosDashboard.Propio, AlcanceDatosDashboard.Oficina, AlcanceDatosDashboard.Empresa }, new[] { "FormFacturasCompras", "FormFacturaCompraR", "FormComprasPorProductos" }, 44),
            Crear("DASHBOARD.INVENTARIO.KPI.MOVIMIENTOS_MES", "INVENTARIO", "KPI", NivelPermisoDashboard.KPI, "KPI: Movimientos del Mes", "Movimientos de inventario (ventas, compras, devoluciones, ajustes, consumos).", "DASHBOARD.INVENTARIO.VER", true, AlcanceDatosDashboard.Empresa, new[] { AlcanceDatosDashboard.Empresa }, new[] { "FormMovimientosPorProducto", "FormInventarioAjuste" }, 45),
            Crear("DASHBOARD.INVENTARIO.DESGLOSE", "INVENTARIO", "DESGLOSE", NivelPermisoDashboard.KPI, "Salud del Inventario", "Desglose de existencia óptima, críticos, agotados y kardex mensual.", "DASHBOARD.INVENTARIO.VER", true, AlcanceDatosDashboard.Empresa, new[] { AlcanceDatosDashboard.Empresa }, null, 46),

            // === VISTA SOPORTE Y CASOS ===
            Crear("DASHBOARD.SOPORTE.VER", "SOPORTE", "VISTA", NivelPermisoDashboard.Vista, "Vista: Soporte y Casos", "Acceso al panel de mesa de ayuda, casos y SLA.", null, true, AlcanceDatosDashboard.Asignado, new[] { AlcanceDatosDashboard.Propio, AlcanceDatosDashboard.Asignado, AlcanceDatosDashboard.Oficina, AlcanceDatosDashboard.Empresa }, null, 50),
            Crear("DASHBOARD.SOPORTE.KPI.CASOS_ACTIVOS", "SOPORTE", "KPI", NivelPermisoDashboard.KPI, "KPI: Casos Activos", "Tickets abiertos o en gestión dentro del alcance autorizado.", "DASHBOARD.SOPORTE.VER", true, AlcanceDatosDashboard.Asignado, new[] { AlcanceDatosDashboard.Propio, AlcanceDatosDashboard.Asignado, AlcanceDatosDashboard.Oficina, AlcanceDatosDashboard.Empresa }, new[] { "FormGestionCasosList", "FormGestionCasosR", "FormCasoDashboard" }, 51),
            Crear("DASHBOARD.SOPORTE.KPI.SLA_VENCIDO", "SOPORTE", "KPI", NivelPermisoDashboard.KPI, "KPI: SLA Vencido", "Casos activos fuera del tiempo límite de resolución.", "DASHBOARD.SOPORTE.VER", true, AlcanceDatosDashboard.Asignado, new[] { AlcanceDatosDashboard.Propio, AlcanceDatosDashboard.Asignado, AlcanceDatosDashboard.Oficina, AlcanceDatosDashboard.Empresa }, new[] { "FormGestionCasosList", "FormCasoDashboard" }, 52),
            Crear("DASHBOARD.SOPORTE.KPI.SLA_POR_VENCER", "SOPORTE", "KPI", NivelPermisoDashboard.KPI, "KPI: SLA Próximo a Vencer", "Casos activos con vencimiento de SLA en las próximas 4 horas.", "DASHBOARD.SOPORTE.VER", true, AlcanceDatosDashboard.Asignado, new[] { AlcanceDatosDashboard.Propio, AlcanceDatosDashboard.Asignado, AlcanceDatosDashboard.Oficina, AlcanceDatosDashboard.Empresa }, new[] { "FormGestionCasosList", "FormCasoDashboard" }, 53),
            Crear("DASHBOARD.SOPORTE.KPI.RESUELTOS_HOY", "SOPORTE", "KPI", NivelPermisoDashboard.KPI, "KPI: Resueltos Hoy", "Casos cerrados o resueltos en la fecha de trabajo.", "DASHBOARD.SOPORTE.VER", true, AlcanceDatosDashboard.Asignado, new[] { AlcanceDatosDashboard.Propio, AlcanceDatosDashboard.Asignado, AlcanceDatosDashboard.Oficina, AlcanceDatosDashboard.Empresa }, new[] { "FormGestionCasosList", "FormCasoDashboard" }, 54),
            Crear("DASHBOARD.SOPORTE.KPI.TOTAL_MES", "SOPORTE", "KPI", NivelPermisoDashboard.KPI, "KPI: Total Tickets del Mes", "Total de casos registrados en el mes vigente.", "DASHBOARD.SOPORTE.VER", true, AlcanceDatosDashboard.Asignado, new[] { AlcanceDatosDashboard.Propio, AlcanceDatosDashboard.Asignado, AlcanceDatosDashboard.Oficina, AlcanceDatosDashboard.Empresa }, new[] { "FormGestionCasosList", "FormCasoDashboard" }, 55),
            Crear("DASHBOARD.SOPORTE.DESGLOSE", "SOPORTE", "DESGLOSE", NivelPermisoDashboard.KPI, "Desglose de Tickets y SLA", "Conteo de casos activos, registrados hoy, en pausa, escalados y cerrados.", "DASHBOARD.SOPORTE.VER", true, AlcanceDatosDashboard.Asignado, new[] { AlcanceDatosDashboard.Propio, AlcanceDatosDashboard.Asignado, AlcanceDatosDashboard.Oficina, AlcanceDatosDashboard.Empresa }, null, 56),

            // === SECCIONES GLOBALES ===
            Crear("DASHBOARD.SECCION.ACCESOS_RAPIDOS", "GLOBAL", "SECCIONES", NivelPermisoDashboard.Seccion, "Sección: Accesos Rápidos", "Muestra los botones de acceso directo filtrados por permisos del menú.", null, false, AlcanceDatosDashboard.Ninguno, Array.Empty<AlcanceDatosDashboard>(), null, 61),
            Crear("DASHBOARD.SECCION.ACTIVIDAD_RECIENTE", "GLOBAL", "SECCIONES", NivelPermisoDashboard.Seccion, "Sección: Actividad Reciente", "Muestra los últimos movimientos autorizados de la vista activa.", null, true, AlcanceDatosDashboard.Propio, new[] { AlcanceDatosDashboard.Propio, AlcanceDatosDashboard.Caja, AlcanceDatosDashboard.Asignado, AlcanceDatosDashboard.Oficina, AlcanceDatosDashboard.Empresa }, null, 62),
            Crear("DASHBOARD.SECCION.FAVORITOS", "GLOBAL", "SECCIONES", NivelPermisoDashboard.Seccion, "Sección: Mis Favoritos", "Muestra accesos favoritos personales del usuario vigentes en su menú.", null, false, AlcanceDatosDashboard.Ninguno, Array.Empty<AlcanceDatosDashboard>(), null, 63),
            Crear("DASHBOARD.SECCION.NAVEGACION_DETALLE", "GLOBAL", "SECCIONES", NivelPermisoDashboard.Seccion, "Navegación desde Indicadores y Avisos", "Permite abrir formularios de detalle desde KPIs y avisos autorizados.", null, false, AlcanceDatosDashboard.Ninguno, Array.Empty<AlcanceDatosDashboard>(), null, 64),

            // === AVISOS ===
            Crear("DASHBOARD.AVISOS.GENERALES", "GLOBAL", "AVISOS", NivelPermisoDashboard.Seccion, "Avisos: Generales y Cumpleaños", "Notificaciones informativas generales de la empresa o sucursal.", null, false, AlcanceDatosDashboard.Ninguno, Array.Empty<AlcanceDatosDashboard>(), null, 71),
            Crear("DASHBOARD.AVISOS.OPERATIVOS", "GLOBAL", "AVISOS", NivelPermisoDashboard.Seccion, "Avisos: Alertas Operativas", "Alertas de inventario bajo mínimo, cierre contable y operaciones.", null, false, AlcanceDatosDashboard.Ninguno, Array.Empty<AlcanceDatosDashboard>(), null, 72),
            Crear("DASHBOARD.AVISOS.FACTURACION_SERVICIO", "GLOBAL", "AVISOS", NivelPermisoDashboard.Seccion, "Avisos: Facturación, Deuda y Licencia", "Alertas sensibles de cobro, vencimiento de servicio, corte y licencia.", null, false, AlcanceDatosDashboard.Ninguno, Array.Empty<AlcanceDatosDashboard>(), null, 73, true),
            Crear("DASHBOARD.AVISOS.ADMINISTRATIVOS", "GLOBAL", "AVISOS", NivelPermisoDashboard.Seccion, "Avisos: Alertas Administrativas", "Notificaciones administrativas y de control de sistema.", null, false, AlcanceDatosDashboard.Ninguno, Array.Empty<AlcanceDatosDashboard>(), null, 74, true)
        };

        /// <summary>
        /// Declared after _catalogo because static field initializers run in textual order; placed
        /// above it, _catalogo would still be null and ToDictionary would throw. The
        /// OrdinalIgnoreCase comparer lets lookups match any casing, but it also treats two codes
        /// that differ only in case as duplicates. Any duplicate makes ToDictionary throw during
        /// type initialization, so the first use of the class fails with a
        /// TypeInitializationException.
        /// </summary>
        private static readonly Dictionary<string, DefinicionPermisoDashboard> _porCodigo = _catalogo.ToDictionary(p => p.Codigo, StringComparer.OrdinalIgnoreCase);

        /// <summary>
        /// Positional factory for the table above, so arguments must follow the parameter order
        /// exactly; swapping two string arguments such as nombre and descripcion still compiles.
        /// esSensible defaults to false, so only entries ending in an explicit true are flagged:
        /// the whole Cobranzas block, the gerencial view with its CXC, CXP and breakdown entries,
        /// and the billing and administrative notices.
        /// </summary>
        private static DefinicionPermisoDashboard Crear(
            string codigo,
            string vistaCodigo,
            string seccionCodigo,
            NivelPermisoDashboard nivel,
            string nombre,
            string descripcion,
            string? permisoPadre,
            bool soportaAlcance,
            AlcanceDatosDashboard alcanceDefecto,
            AlcanceDatosDashboard[] alcancesPermitidos,
            string[]? formulariosDependencia,
            int orden,
            bool esSensible = false)
        {
            // Both array arguments are coalesced to empty arrays, so every definition exposes
            // non-null AlcancesPermitidos and FormulariosDependencia. The view, breakdown and
            // global entries, which pass null for forms, therefore get an empty forms list.
            // permisoPadre is stored exactly as given, including null.
            return new DefinicionPermisoDashboard
            {
                Codigo = codigo,
                VistaCodigo = vistaCodigo,
                SeccionCodigo = seccionCodigo,
                Nivel = nivel,
                Nombre = nombre,
                Descripcion = descripcion,
                PermisoPadre = permisoPadre,
                SoportaAlcance = soportaAlcance,
                AlcanceDefecto = alcanceDefecto,
                AlcancesPermitidos = alcancesPermitidos ?? Array.Empty<AlcanceDatosDashboard>(),
                FormulariosDependencia = formulariosDependencia ?? Array.Empty<string>(),
                Orden = orden,
                EsSensible = esSensible
            };
        }

        /// <summary>
        /// Entries come back in declaration order, which in this table is also ascending Orden. The
        /// property is typed as IReadOnlyList, which offers no add or remove methods.
        /// </summary>
        public static IReadOnlyList<DefinicionPermisoDashboard> Catalogo => _catalogo;

        /// <summary>
        /// Finds one definition by code and returns null instead of throwing when the code is empty
        /// or unknown. For example, " dashboard.soporte.ver " is trimmed and matched
        /// case-insensitively to the DASHBOARD.SOPORTE.VER entry, while "DASHBOARD.SOPORTE" returns
        /// null because only whole codes match.
        /// </summary>
        public static DefinicionPermisoDashboard? ObtenerPorCodigo(string? codigo)
        {
            // Null, empty or whitespace-only input returns null here, before the Trim below, which
            // would throw on null.
            if (string.IsNullOrWhiteSpace(codigo)) return null;
            // Trim strips surrounding spaces that the dictionary would otherwise treat as part of
            // the key. Casing is already handled by the OrdinalIgnoreCase comparer of _porCodigo.
            return _porCodigo.TryGetValue(codigo.Trim(), out var def) ? def : null;
        }

        /// <summary>
        /// Returns the code of the view-access entry for a profile. Each returned string is a VISTA
        /// entry in the catalog, so passing the result to ObtenerPorCodigo finds it.
        /// </summary>
        public static string ObtenerPermisoVista(PerfilDashboard perfil)
        {
            // Any value outside the five named profiles, such as an integer cast to
            // PerfilDashboard, falls back to the gerencial view instead of failing.
            // ObtenerCodigoVista uses the same fallback, so both methods give consistent answers.
            return perfil switch
            {
                PerfilDashboard.Gerencial => "DASHBOARD.GERENCIAL.VER",
                PerfilDashboard.VentasCaja => "DASHBOARD.VENTAS_CAJA.VER",
                PerfilDashboard.CobranzasFinanzas => "DASHBOARD.COBRANZAS.VER",
                PerfilDashboard.AlmacenInventario => "DASHBOARD.INVENTARIO.VER",
                PerfilDashboard.SoporteCasos => "DASHBOARD.SOPORTE.VER",
                _ => "DASHBOARD.GERENCIAL.VER"
            };
        }

        /// <summary>
        /// Returns the bare view code used as VistaCodigo in the catalog, so comparing entries'
        /// VistaCodigo with this value picks out the entries of the profile's view. Each branch
        /// pairs with the matching branch in ObtenerPermisoVista. For SoporteCasos, the two methods
        /// give SOPORTE and DASHBOARD.SOPORTE.VER, and that entry's VistaCodigo is SOPORTE.
        /// </summary>
        public static string ObtenerCodigoVista(PerfilDashboard perfil)
        {
            // The default arm also maps unknown profiles to GERENCIAL. A new profile therefore
            // needs an arm here and in ObtenerPermisoVista, or it resolves to the gerencial view
            // in both.
            return perfil switch
            {
                PerfilDashboard.Gerencial => "GERENCIAL",
                PerfilDashboard.VentasCaja => "VENTAS_CAJA",
                PerfilDashboard.CobranzasFinanzas => "COBRANZAS",
                PerfilDashboard.AlmacenInventario => "INVENTARIO",
                PerfilDashboard.SoporteCasos => "SOPORTE",
                _ => "GERENCIAL"
            };
        }

        /// <summary>
        /// Turns a stored view code into its display label. Matching ignores case and surrounding
        /// spaces, so " ventas_caja" gives the same label as "VENTAS_CAJA".
        /// </summary>
        public static string FormatearVista(string? vistaCodigo)
        {
            // Null becomes an empty string before Trim, so the switch never sees null. The
            // normalised text is used only for matching.
            switch ((vistaCodigo ?? string.Empty).Trim().ToUpperInvariant())
            {
                case "GERENCIAL": return "Vista Gerencial";
                case "VENTAS_CAJA": return "Vista Ventas y Caja";
                case "COBRANZAS": return "Vista Cobranzas y Finanzas";
                case "INVENTARIO": return "Vista Almacén e Inventario";
                case "SOPORTE": return "Vista Soporte y Casos";
                case "GLOBAL": return "Secciones y Avisos Globales";
                // Unknown codes come back exactly as passed, without the trimming or uppercasing
                // used for matching, so " otro " returns " otro ". Null returns an empty string.
                default: return vistaCodigo ?? string.Empty;
            }
        }

        /// <summary>
        /// Follows the same pattern as FormatearVista, for the SeccionCodigo values used in the
        /// catalog: VISTA, KPI, DESGLOSE, SECCIONES and AVISOS.
        /// </summary>
        public static string FormatearSeccion(string? seccionCodigo)
        {
            // As with views, the text is normalised only for matching, and null becomes empty so
            // Trim cannot throw.
            switch ((seccionCodigo ?? string.Empty).Trim().ToUpperInvariant())
            {
                case "VISTA": return "Acceso a Vista";
                case "KPI": return "Indicadores KPI";
                case "DESGLOSE": return "Resumen / Desglose";
                case "SECCIONES": return "Secciones y Acciones";
                case "AVISOS": return "Audiencia de Avisos";
                // Unrecognised codes are returned untouched, so a new section code displays as its
                // raw value until a case is added for it.
                default: return seccionCodigo ?? string.Empty;
            }
        }

        /// <summary>
        /// Converts stored scope text to the enum without ever throwing; anything unrecognised
        /// yields Ninguno. It accepts the six named strings that FormatearAlcance writes, and that
        /// method's NINGUNO output falls to the default arm, which also gives Ninguno. As a result,
        /// formatting any named scope and parsing it back returns the same value.
        /// </summary>
        public static AlcanceDatosDashboard ParsearAlcance(string? raw)
        {
            // Null, empty and whitespace-only text all mean no scope.
            if (string.IsNullOrWhiteSpace(raw)) return AlcanceDatosDashboard.Ninguno;
            // ToUpperInvariant keeps matching independent of the current culture, so " oficina "
            // maps to Oficina on any machine. GLOBAL parses to Global even though no catalog entry
            // lists Global among its allowed scopes.
            return raw.Trim().ToUpperInvariant() switch
            {
                "PROPIO" => AlcanceDatosDashboard.Propio,
                "CAJA" => AlcanceDatosDashboard.Caja,
                "ASIGNADO" => AlcanceDatosDashboard.Asignado,
                "OFICINA" => AlcanceDatosDashboard.Oficina,
                "EMPRESA" => AlcanceDatosDashboard.Empresa,
                "GLOBAL" => AlcanceDatosDashboard.Global,
                _ => AlcanceDatosDashboard.Ninguno
            };
        }

        /// <summary>
        /// Produces the uppercase token that ParsearAlcance reads back. Ninguno and any undefined
        /// enum value both give NINGUNO.
        /// </summary>
        public static string FormatearAlcance(AlcanceDatosDashboard alcance)
        {
            // The default arm covers Ninguno as well as out-of-range values, so this switch never
            // throws.
            return alcance switch
            {
                AlcanceDatosDashboard.Propio => "PROPIO",
                AlcanceDatosDashboard.Caja => "CAJA",
                AlcanceDatosDashboard.Asignado => "ASIGNADO",
                AlcanceDatosDashboard.Oficina => "OFICINA",
                AlcanceDatosDashboard.Empresa => "EMPRESA",
                AlcanceDatosDashboard.Global => "GLOBAL",
                _ => "NINGUNO"
            };
        }

        /// <summary>
        /// Gives a readable Spanish label for a scope. Unlike the output of FormatearAlcance, this
        /// text does not round-trip: ParsearAlcance returns Ninguno for any of these labels.
        /// </summary>
        public static string FormatearAlcanceDescripcion(AlcanceDatosDashboard alcance)
        {
            // As in FormatearAlcance, Ninguno and undefined values share the default label "No
            // aplica".
            return alcance switch
            {
                AlcanceDatosDashboard.Propio => "Solo datos propios",
                AlcanceDatosDashboard.Caja => "Su caja o turno activo",
                AlcanceDatosDashboard.Asignado => "Casos asignados y propios",
                AlcanceDatosDashboard.Oficina => "Sucursal / Oficina activa",
                AlcanceDatosDashboard.Empresa => "Toda la empresa activa",
                AlcanceDatosDashboard.Global => "Global autorizado",
                _ => "No aplica"
            };
        }
    }
}
