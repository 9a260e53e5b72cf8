using System;
using System.Collections.Generic;
using System.Data;

namespace IxteTro.AdministracionEmpresas;

/// <summary>
/// Contiene los indicadores operativos y financieros consolidados del módulo de cobros.
/// </summary>
public class EmpresaDashboardMetricasDTO : VelreFenDAL.Models.EmpresaDashboardMetricasDTO
{
    /// <summary>
    /// Obtiene o establece el número de empresas con estado activo.
    /// </summary>
    public int TotalEmpresasActivas { get; set; }

    /// <summary>
    /// Obtiene o establece el número de empresas con facturas emitidas pendientes de cobro.
    /// </summary>
    public int EmpresasConPagosPendientes { get; set; }

    /// <summary>
    /// Obtiene o establece el número de empresas con facturas que tienen retrasos de pago.
    /// </summary>
    public int EmpresasVencidas { get; set; }

    /// <summary>
    /// Obtiene o establece la sumatoria de todas las facturas emitidas en el mes actual.
    /// </summary>
    public decimal MontoFacturadoMes { get; set; }

    /// <summary>
    /// Obtiene o establece la sumatoria de recaudaciones del mes actual.
    /// </summary>
    public decimal MontoCobradoMes { get; set; }

    /// <summary>
    /// Obtiene o establece el total global de deuda pendiente de todas las suscripciones activas.
    /// </summary>
    public decimal SaldoPendienteTotal { get; set; }

    /// <summary>
    /// Obtiene o establece la cantidad de facturas emitidas en el periodo corriente.
    /// </summary>
    public int FacturasGeneradasMes { get; set; }

    /// <summary>
    /// Obtiene o establece la cantidad de pagos o abonos asentados en el mes corriente.
    /// </summary>
    public int PagosRegistradosMes { get; set; }

    /// <summary>Indicadores por código de moneda (sin distinguir mayúsculas).</summary>
    public Dictionary<string, EmpresaDashboardMonedaDTO> PorMoneda { get; set; } = new(StringComparer.OrdinalIgnoreCase);

    /// <summary>Las mismas filas de PorMoneda, en orden de aparición.</summary>
    public List<EmpresaDashboardMonedaDTO> DesglosePorMoneda { get; set; } = new();
}

/// <summary>
/// Modelo DTO que representa la fila consolidada de una empresa en la grilla administrativa de cobros.
/// </summary>
public class EmpresaAdministrableDTO
{
    public int EmpresaId { get; set; }
    public string Nombre { get; set; } = string.Empty;
    public string RNC { get; set; } = string.Empty;
    public string Siglas { get; set; } = string.Empty;
    /// <summary>
    /// Rows whose plan is not loaded show "Estándar" instead of an empty cell.
    /// </summary>
    public string PlanServicio { get; set; } = "Estándar";
    public bool EsActivo { get; set; }
    public decimal MontoConfigurado { get; set; }
    /// <summary>
    /// Null means no next billing date is known for the company.
    /// </summary>
    public DateTime? ProximaFechaFacturacion { get; set; }
    public DateTime? FechaLimitePago { get; set; }
    /// <summary>
    /// Defaults to "AL DÍA", so a row built without billing data displays as up to date.
    /// </summary>
    public string EstadoPago { get; set; } = "AL DÍA";
    public DateTime? FechaUltimaFactura { get; set; }
    /// <summary>
    /// Stays "-" when no invoice exists; the matching date stays null.
    /// </summary>
    public string UltimaFactura { get; set; } = "-";
    public DateTime? FechaUltimoPago { get; set; }
    /// <summary>
    /// Stays "-" when no payment exists; FechaUltimoPago then stays null.
    /// </summary>
    public string UltimoPago { get; set; } = "-";
    public decimal SaldoPendiente { get; set; }
    public string UsuarioNotificar { get; set; } = "-";
    public string EstadoNotificaciones { get; set; } = "Normal";
    public int MonedaId { get; set; }
    public string Moneda { get; set; } = string.Empty;
    public string SimboloMoneda { get; set; } = string.Empty;
}

/// <summary>
/// Agrupa la visión 360 completa de una empresa para despliegue por pestañas.
/// </summary>
public class EmpresaDetalle360DTO
{
    public int EmpresaId { get; set; }
    public string Nombre { get; set; } = string.Empty;
    public string RNC { get; set; } = string.Empty;
    public string DireccionWeb { get; set; } = string.Empty;
    public bool EsActivo { get; set; }
    /// <summary>false cuando la empresa no está en TEMPRESAS.</summary>
    public bool Existe { get; set; }
    public string Siglas { get; set; } = string.Empty;
    public string Slogan { get; set; } = string.Empty;
    public string MensajeFactura { get; set; } = string.Empty;
    public DateTime? FechaAdicionado { get; set; }
    public DateTime? FechaModificado { get; set; }
    public int MonedaId { get; set; }
    public string Moneda { get; set; } = string.Empty;
    public string SimboloMoneda { get; set; } = string.Empty;
    public string PlanServicio { get; set; } = string.Empty;
    public DateTime? ProximaFechaFacturacion { get; set; }
    public DateTime? FechaUltimoPago { get; set; }
    public string UltimoPago { get; set; } = "-";
    public decimal UltimoPagoMonto { get; set; }

    /// <summary>Configuración de facturación.</summary>
    public ConfiguracionFacturacionDTO Configuracion { get; set; } = null!;

    /// <summary>Tabla con el historial de facturas dinámicamente consultadas.</summary>
    public DataTable Facturas { get; set; } = null!;

    /// <summary>Tabla con el historial de pagos dinámicamente consultadas.</summary>
    public DataTable Pagos { get; set; } = null!;

    /// <summary>Tabla con todos los usuarios del sistema registrados en estas oficinas.</summary>
    public DataTable Usuarios { get; set; } = null!;

    /// <summary>Tabla con todas las sedes o sucursales de la empresa.</summary>
    public DataTable Oficinas { get; set; } = null!;

    /// <summary>Tabla con los correos de notificación y servidores SMTP enlazados.</summary>
    public DataTable Notificaciones { get; set; } = null!;

    /// <summary>Tabla con el historial de auditoría de cambios en el perfil administrativo.</summary>
    public DataTable Auditoria { get; set; } = null!;

    // Propiedades calculadas para dashboard
    public decimal SaldoPendiente { get; set; }
    /// <summary>
    /// Set together with SaldoPendiente by the loader; nothing here derives them from the Facturas
    /// table.
    /// </summary>
    public int FacturasPendientes { get; set; }
    public int UsuariosActivos { get; set; }
}

/// <summary>
/// Representa un usuario del sistema.
/// </summary>
public class UsuarioSistemaDTO
{
    public string NombreUsuario { get; set; } = string.Empty;
    public string NombreCompleto { get; set; } = string.Empty;
    public bool EsActivo { get; set; }
    public int Unico { get; set; }
    public string Nombres { get; set; } = string.Empty;
    public string Apellidos { get; set; } = string.Empty;
    public int OficinaId { get; set; }
    public bool EsBloqueado { get; set; }
    public bool EsSuperAdmin { get; set; }
    public DateTime? UltimoLogin { get; set; }
}

/// <summary>
/// Encapsula el reporte de ejecución de las rutinas programadas diarias del motor de facturación.
/// </summary>
public class ResultadoCicloDiarioDTO
{
    /// <summary>
    /// Stamped with local time when the instance is created, not when the run ends, so a long run
    /// reports its start moment.
    /// </summary>
    public DateTime FechaEjecucion { get; set; } = DateTime.Now;
    public int FacturasVencidasActualizadas { get; set; }
    public int RecordatoriosDespachados { get; set; }
    public int EmisionesInciertasReintentadas { get; set; }
    public int EmisionesInciertasResueltas { get; set; }
    /// <summary>
    /// Starts as an empty summary rather than null, so readers of a failed or partial run can
    /// inspect it without a null check.
    /// </summary>
    public ResumenFacturacionMasivaDTO ResumenFacturacion { get; set; } = new();
    /// <summary>
    /// Defaults to false, so a run that never sets it reads as failed.
    /// </summary>
    public bool Exitoso { get; set; }
    public string Mensaje { get; set; } = string.Empty;
}
