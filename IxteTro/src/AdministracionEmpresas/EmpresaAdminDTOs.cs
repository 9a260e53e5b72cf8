/*
 * Data carriers for the company administration module. They cover per-company billing settings and
 * notification recipients, collection indicators, receivables aging and projected billing by
 * currency, and bulk billing results. They also cover the company grid filter, lookup items for
 * currencies, companies, offices and services, and the process monitor state. They hold no logic
 * beyond defaults and display text. String properties start empty rather than null, and
 * collections start as new empty instances, so callers can add to them without a null check.
 */
using System;
using System.Collections.Generic;

namespace IxteTro.AdministracionEmpresas;

/// <summary>
/// Configuración de facturación del servicio a una empresa administrada
/// (TEMPRESAS_CONFIGURACION_FACTURACION, con la moneda de TSISTEMA_MONEDAS).
/// </summary>
public class ConfiguracionFacturacionDTO
{
    public int ConfiguracionId { get; set; }
    public int EmpresaId { get; set; }
    public int EmpresaAdminId { get; set; }
    public int MonedaId { get; set; }
    public string Moneda { get; set; } = string.Empty;
    public string PlanServicio { get; set; } = string.Empty;
    public decimal Monto { get; set; }
    public decimal ImpuestoPorcentaje { get; set; }
    /// <summary>
    /// Defaults to "MENSUAL". DiaFacturacion below defaults to 1, while DiasGraciaPago and DiaCorte
    /// default to 0.
    /// </summary>
    public string Periodicidad { get; set; } = "MENSUAL";
    public int DiaFacturacion { get; set; } = 1;
    public int DiasGraciaPago { get; set; }
    public int DiaCorte { get; set; }
    public int TipoNcf { get; set; }
    /// <summary>
    /// Nullable, so a configuration may have no product assigned.
    /// </summary>
    public int? ProductoId { get; set; }
    public string CondicionPago { get; set; } = string.Empty;
    public string ConceptoFactura { get; set; } = string.Empty;
    public string UsuarioResponsable { get; set; } = string.Empty;
    public string UsuarioNotificacion { get; set; } = string.Empty;
    public bool EsActivo { get; set; }
    /// <summary>
    /// GenerarFacturaAuto and EnviarNotifAuto start false, so automatic invoices and notices are
    /// off unless set.
    /// </summary>
    public bool GenerarFacturaAuto { get; set; }
    public bool EnviarNotifAuto { get; set; }
}

/// <summary>Usuario que recibe los avisos de cobro de una empresa.</summary>
public class DestinatarioNotificacionDTO
{
    public int DestinatarioId { get; set; }
    public int EmpresaId { get; set; }
    public string NombreUsuario { get; set; } = string.Empty;
    public string NombreCompleto { get; set; } = string.Empty;
    /// <summary>
    /// EsPrincipal defaults to false, while the three flags below default to true, so a new
    /// recipient is active and receives both kinds of notice.
    /// </summary>
    public bool EsPrincipal { get; set; }
    public bool EsActivo { get; set; } = true;
    public bool RecibeEmail { get; set; } = true;
    public bool RecibeAlertaSistema { get; set; } = true;
}

/// <summary>Indicadores de cobro de una moneda (fila por moneda de EmpresaDashboardMetricasDTO).</summary>
public class EmpresaDashboardMonedaDTO
{
    public int MonedaId { get; set; }
    public string Moneda { get; set; } = string.Empty;
    public string SimboloMoneda { get; set; } = string.Empty;
    public int EmpresasConPagosPendientes { get; set; }
    public int EmpresasVencidas { get; set; }
    public int FacturasGeneradasMes { get; set; }
    public int PagosRegistradosMes { get; set; }
    public decimal MontoFacturadoMes { get; set; }
    public decimal MontoCobradoMes { get; set; }
    public decimal SaldoPendienteTotal { get; set; }
}

/// <summary>Antigüedad de saldos por cobrar a una fecha de corte.</summary>
public class AntiguedadSaldosResumenDTO
{
    public DateTime FechaCorte { get; set; }
    /// <summary>
    /// Keys compare case-insensitively, so "USD" and "usd" name the same entry.
    /// </summary>
    public Dictionary<string, AntiguedadSaldosMonedaDTO> PorMoneda { get; set; } = new(StringComparer.OrdinalIgnoreCase);
    /// <summary>
    /// Holds per-currency totals as a list beside the keyed dictionary; both start empty.
    /// </summary>
    public List<AntiguedadSaldosMonedaDTO> DesglosePorMoneda { get; set; } = new();
    public List<AntiguedadSaldoEmpresaDTO> DetallePorEmpresa { get; set; } = new();
}

/// <summary>Totales de antigüedad de saldos de una moneda.</summary>
public class AntiguedadSaldosMonedaDTO
{
    public int MonedaId { get; set; }
    public string Moneda { get; set; } = string.Empty;
    public string SimboloMoneda { get; set; } = string.Empty;
    public decimal PorVencer { get; set; }
    /// <summary>
    /// Each aging range is held as its own amount beside TotalVencido and TotalPorCobrar; nothing
    /// here computes one from the others.
    /// </summary>
    public decimal Rango0A30 { get; set; }
    public decimal Rango31A60 { get; set; }
    public decimal Rango61A90 { get; set; }
    public decimal RangoMayor90 { get; set; }
    public decimal TotalVencido { get; set; }
    public decimal TotalPorCobrar { get; set; }
    public int CantidadFacturas { get; set; }
    public int CantidadEmpresas { get; set; }
}

/// <summary>Antigüedad de saldos de una empresa en una moneda.</summary>
public class AntiguedadSaldoEmpresaDTO
{
    public int EmpresaId { get; set; }
    public string NombreEmpresa { get; set; } = string.Empty;
    public string RNC { get; set; } = string.Empty;
    public int MonedaId { get; set; }
    public string Moneda { get; set; } = string.Empty;
    public string SimboloMoneda { get; set; } = string.Empty;
    public int FacturasPendientes { get; set; }
    public int MaxDiasAtraso { get; set; }
    public decimal PorVencer { get; set; }
    public decimal Rango0A30 { get; set; }
    public decimal Rango31A60 { get; set; }
    public decimal Rango61A90 { get; set; }
    public decimal RangoMayor90 { get; set; }
    public decimal TotalVencido { get; set; }
    public decimal TotalPorCobrar { get; set; }
}

/// <summary>Facturación proyectada de las empresas administradas en un horizonte de días.</summary>
public class ProyeccionFacturacionResumenDTO
{
    public DateTime FechaInicio { get; set; }
    public DateTime FechaFin { get; set; }
    public int DiasHorizonte { get; set; }
    /// <summary>
    /// Uses the same case-insensitive keys as the aging summary.
    /// </summary>
    public Dictionary<string, ProyeccionFacturacionMonedaDTO> PorMoneda { get; set; } = new(StringComparer.OrdinalIgnoreCase);
    public List<ProyeccionFacturacionMonedaDTO> DesglosePorMoneda { get; set; } = new();
    public List<ProyeccionFacturacionItemDTO> Detalle { get; set; } = new();
}

/// <summary>Totales proyectados de una moneda.</summary>
public class ProyeccionFacturacionMonedaDTO
{
    public int MonedaId { get; set; }
    public string Moneda { get; set; } = string.Empty;
    public string SimboloMoneda { get; set; } = string.Empty;
    public int CantidadFacturasProyectadas { get; set; }
    public int CantidadEmpresas { get; set; }
    public decimal SubTotalProyectado { get; set; }
    public decimal ItbisProyectado { get; set; }
    public decimal MontoTotalProyectado { get; set; }
}

/// <summary>Una factura proyectada de una empresa.</summary>
public class ProyeccionFacturacionItemDTO
{
    public int EmpresaId { get; set; }
    public string NombreEmpresa { get; set; } = string.Empty;
    public string RNC { get; set; } = string.Empty;
    public string PlanServicio { get; set; } = string.Empty;
    public string Periodicidad { get; set; } = string.Empty;
    public string PeriodoProyectado { get; set; } = string.Empty;
    public DateTime FechaProyectada { get; set; }
    public int MonedaId { get; set; }
    public string Moneda { get; set; } = string.Empty;
    public string SimboloMoneda { get; set; } = string.Empty;
    public decimal MontoBase { get; set; }
    public decimal ImpuestoPorcentaje { get; set; }
    public decimal ItbisEstimado { get; set; }
    public decimal MontoTotalEstimado { get; set; }
    public bool PendienteEmision { get; set; }
}

/// <summary>Resultado de la facturación masiva del ciclo diario.</summary>
public class ResumenFacturacionMasivaDTO
{
    public int FacturasGeneradas { get; set; }
    public int Errores { get; set; }
    public decimal MontoTotalGenerado { get; set; }
}

/// <summary>Filtro de la grilla de empresas administradas.</summary>
public class FiltroEmpresasAdminDTO
{
    public string Busqueda { get; set; } = string.Empty;
    public string EstadoPago { get; set; } = string.Empty;
    /// <summary>
    /// Nullable bounds, so either date may be left unset.
    /// </summary>
    public DateTime? FechaDesde { get; set; }
    public DateTime? FechaHasta { get; set; }
    /// <summary>
    /// Moneda, Periodicidad and EstadoNotificaciones default to "TODAS", while Busqueda, EstadoPago
    /// and PlanServicio default to an empty string.
    /// </summary>
    public string Moneda { get; set; } = "TODAS";
    public string PlanServicio { get; set; } = string.Empty;
    public string Periodicidad { get; set; } = "TODAS";
    public string EstadoNotificaciones { get; set; } = "TODAS";
    /// <summary>null: todas; true: solo activas; false: solo inactivas.</summary>
    public bool? SoloEmpresasActivas { get; set; }
    /// <summary>null: todas; true: con saldo pendiente; false: sin saldo.</summary>
    public bool? SoloConSaldoPendiente { get; set; }
}

/// <summary>Moneda de TSISTEMA_MONEDAS para los catálogos del módulo.</summary>
public class MonedaCatalogoDTO
{
    public int Unico { get; set; }
    public string Codigo { get; set; } = string.Empty;
    public string Nombre { get; set; } = string.Empty;
    public string MonedaIso { get; set; } = string.Empty;
    public string Simbolo { get; set; } = string.Empty;
    public decimal ValorCompra { get; set; }
    public decimal ValorVenta { get; set; }

    /// <summary>
    /// This is the text a list control shows for the item when no display member is set. Nombre
    /// "Peso" with Simbolo "RD$" gives "Peso (RD$)", and a blank symbol gives just "Peso".
    /// </summary>
    public override string ToString() => string.IsNullOrWhiteSpace(Simbolo) ? Nombre : $"{Nombre} ({Simbolo})";
}

/// <summary>Datos básicos de una empresa (subconjunto de EmpresaAdministrableDTO).</summary>
public class EmpresaResumenBasicoDTO
{
    public int EmpresaId { get; set; }
    public string Nombre { get; set; } = string.Empty;
    public string RNC { get; set; } = string.Empty;
    public string Siglas { get; set; } = string.Empty;
    public bool EsActivo { get; set; }
}

/// <summary>Oficina de una empresa (TEMPRESAS_OFICINAS).</summary>
public class OficinaEmpresaDTO
{
    public int EmpresaId { get; set; }
    public int OficinaId { get; set; }
    public string Nombre { get; set; } = string.Empty;
    public bool EsPrincipal { get; set; }
    public bool EsActivo { get; set; }

    /// <summary>
    /// Lists show only the office name.
    /// </summary>
    public override string ToString() => Nombre;
}

/// <summary>Producto o servicio que se factura a las empresas (TCLASIFICADOR_PRODUCTOS).</summary>
public class ProductoServicioDTO
{
    public int ProductoId { get; set; }
    public string NombreCorto { get; set; } = string.Empty;
    public string Descripcion { get; set; } = string.Empty;
    public bool EsExcentoItbis { get; set; }

    /// <summary>
    /// NombreCorto "SRV" with Descripcion "Mantenimiento" gives "SRV - Mantenimiento"; a blank
    /// short name shows the description alone.
    /// </summary>
    public override string ToString() => string.IsNullOrWhiteSpace(NombreCorto) ? Descripcion : $"{NombreCorto} - {Descripcion}";
}

/// <summary>
/// Estado de un proceso automático: su programación (TSISTEMA_PROCESOS_SCHEDULE) y sus últimas
/// ejecuciones (TSISTEMA_PROCESOS_LOG).
/// </summary>
public class MonitorProcesosDTO
{
    public string CodigoProceso { get; set; } = string.Empty;
    public int EmpresaAdminId { get; set; }
    public DateTime FechaConsulta { get; set; }
    /// <summary>
    /// Null when the schedule row is missing or its date is NULL.
    /// </summary>
    public DateTime? UltimaEjecucion { get; set; }
    public DateTime? UltimaEjecucionExitosa { get; set; }
    /// <summary>
    /// Set by ObtenerMonitorProcesosAutomaticos from the status of the newest log row.
    /// </summary>
    public bool EnEjecucion { get; set; }
    public bool EjecutadoHoy { get; set; }
    /// <summary>
    /// Counts failures only among the returned log rows, so it never exceeds their number.
    /// </summary>
    public int EjecucionesConError { get; set; }
    /// <summary>
    /// Starts as an empty table, so Rows can be read even when no query ran.
    /// </summary>
    public System.Data.DataTable Logs { get; set; } = new();
}

/// <summary>Resultado de facturar un período de una empresa.</summary>
public class ResultadoFacturaPeriodoDTO
{
    public bool Exitoso { get; set; }
    /// <summary>
    /// A long, unlike the int ids of the other DTOs.
    /// </summary>
    public long FacturaId { get; set; }
    public decimal MontoTotal { get; set; }
}
