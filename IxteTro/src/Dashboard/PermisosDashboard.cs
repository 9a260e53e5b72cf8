/*
 * Holds dashboard permission codes for whole views, KPIs within each view, each view's breakdown,
 * shared sections and notice categories. Codes are dot-separated from general to specific. For
 * example, DASHBOARD.VENTAS_CAJA.KPI.MIS_VENTAS is view VENTAS_CAJA, level KPI, item MIS_VENTAS.
 * As const fields, the values are copied into compiled callers, so editing one means rebuilding
 * those callers.
 */
namespace IxteTro.Dashboard;

/// <summary>Códigos técnicos de permiso del dashboard.</summary>
public static class PermisosDashboard
{
    /// <summary>
    /// One code per dashboard view, each ending in .VER, while its KPI and breakdown codes below
    /// share the same view prefix.
    /// </summary>
    public const string VistaGerencial = "DASHBOARD.GERENCIAL.VER";
    public const string VistaVentasCaja = "DASHBOARD.VENTAS_CAJA.VER";
    public const string VistaCobranzas = "DASHBOARD.COBRANZAS.VER";
    public const string VistaInventario = "DASHBOARD.INVENTARIO.VER";
    public const string VistaSoporte = "DASHBOARD.SOPORTE.VER";

    /// <summary>
    /// GerencialCxp and GerencialStockCritico differ in their strings from CobranzasCxp and
    /// InventarioStockCritico, even though the item names match.
    /// </summary>
    public const string GerencialVentasDia = "DASHBOARD.GERENCIAL.KPI.VENTAS_DIA";
    public const string GerencialCxc = "DASHBOARD.GERENCIAL.KPI.CXC";
    public const string GerencialCxp = "DASHBOARD.GERENCIAL.KPI.CXP";
    public const string GerencialStockCritico = "DASHBOARD.GERENCIAL.KPI.STOCK_CRITICO";
    public const string GerencialCasos = "DASHBOARD.GERENCIAL.KPI.CASOS";
    /// <summary>
    /// Each view's DESGLOSE code sits directly under the view, not under KPI.
    /// </summary>
    public const string GerencialDesglose = "DASHBOARD.GERENCIAL.DESGLOSE";

    public const string VentasMisVentas = "DASHBOARD.VENTAS_CAJA.KPI.MIS_VENTAS";
    public const string VentasFacturasEmitidas = "DASHBOARD.VENTAS_CAJA.KPI.FACTURAS_EMITIDAS";
    public const string VentasEstadoCaja = "DASHBOARD.VENTAS_CAJA.KPI.ESTADO_CAJA";
    public const string VentasContado = "DASHBOARD.VENTAS_CAJA.KPI.VENTAS_CONTADO";
    public const string VentasCredito = "DASHBOARD.VENTAS_CAJA.KPI.VENTAS_CREDITO";
    public const string VentasDesglose = "DASHBOARD.VENTAS_CAJA.DESGLOSE";

    /// <summary>
    /// Collections KPIs, including CXP and accounting close alongside receivables.
    /// </summary>
    public const string CobranzasCobradoHoy = "DASHBOARD.COBRANZAS.KPI.COBRADO_HOY";
    public const string CobranzasCarteraVencida = "DASHBOARD.COBRANZAS.KPI.CARTERA_VENCIDA";
    public const string CobranzasPorVencer = "DASHBOARD.COBRANZAS.KPI.POR_VENCER";
    public const string CobranzasCxp = "DASHBOARD.COBRANZAS.KPI.CXP";
    public const string CobranzasCierreContable = "DASHBOARD.COBRANZAS.KPI.CIERRE_CONTABLE";
    public const string CobranzasDesglose = "DASHBOARD.COBRANZAS.DESGLOSE";

    public const string InventarioStockCritico = "DASHBOARD.INVENTARIO.KPI.STOCK_CRITICO";
    public const string InventarioAgotados = "DASHBOARD.INVENTARIO.KPI.AGOTADOS";
    public const string InventarioCatalogoActivo = "DASHBOARD.INVENTARIO.KPI.CATALOGO_ACTIVO";
    public const string InventarioRecepcionesHoy = "DASHBOARD.INVENTARIO.KPI.RECEPCIONES_HOY";
    public const string InventarioMovimientosMes = "DASHBOARD.INVENTARIO.KPI.MOVIMIENTOS_MES";
    public const string InventarioDesglose = "DASHBOARD.INVENTARIO.DESGLOSE";

    public const string SoporteCasosActivos = "DASHBOARD.SOPORTE.KPI.CASOS_ACTIVOS";
    public const string SoporteSlaVencido = "DASHBOARD.SOPORTE.KPI.SLA_VENCIDO";
    public const string SoporteSlaPorVencer = "DASHBOARD.SOPORTE.KPI.SLA_POR_VENCER";
    public const string SoporteResueltosHoy = "DASHBOARD.SOPORTE.KPI.RESUELTOS_HOY";
    public const string SoporteTotalMes = "DASHBOARD.SOPORTE.KPI.TOTAL_MES";
    public const string SoporteDesglose = "DASHBOARD.SOPORTE.DESGLOSE";

    /// <summary>
    /// Section codes sit under DASHBOARD.SECCION, so none of them belongs to a single view.
    /// </summary>
    public const string SeccionAccesosRapidos = "DASHBOARD.SECCION.ACCESOS_RAPIDOS";
    public const string SeccionActividadReciente = "DASHBOARD.SECCION.ACTIVIDAD_RECIENTE";
    public const string SeccionFavoritos = "DASHBOARD.SECCION.FAVORITOS";
    public const string SeccionNavegacionDetalle = "DASHBOARD.SECCION.NAVEGACION_DETALLE";

    /// <summary>
    /// Notice codes exist for four kinds: general, operational, service billing and administrative.
    /// </summary>
    public const string AvisosGenerales = "DASHBOARD.AVISOS.GENERALES";
    public const string AvisosOperativos = "DASHBOARD.AVISOS.OPERATIVOS";
    public const string AvisosFacturacionServicio = "DASHBOARD.AVISOS.FACTURACION_SERVICIO";
    public const string AvisosAdministrativos = "DASHBOARD.AVISOS.ADMINISTRATIVOS";
}
