/*
 * Data contracts for the integration side of electronic invoicing: connection diagnostics,
 * certification stages and their updates, the technical-readiness checklist with manual
 * confirmations, verification history, the document monitor and its totals, audit records, the
 * caller's authorization context and effective service endpoints. The classes hold values only;
 * totals, percentages and status texts are set by whoever fills them, not computed here.
 * Enum-typed fields pair with parallel text fields so both the category and its display wording
 * travel together. System.Data is imported for the menu DataTable carried in the authorization
 * context.
 */
using System;
using System.Collections.Generic;
using System.Data;

namespace IxteTro.DGII.Centro;

/// <summary>
/// Each stage of a connection test has its own flag, so a result can show, for example, network
/// reachable but authentication failed.
/// </summary>
public sealed class DiagnosticoConexionDGIIDto
{
    public int EmpresaId { get; set; }
    public string Ambiente { get; set; } = "CERT";
    public string BaseUrl { get; set; } = string.Empty;
    public string EmpresaWebNombre { get; set; } = string.Empty;
    public string RncEnBus { get; set; } = string.Empty;
    public string EstadoVinculacion { get; set; } = string.Empty;
    public bool ConfiguracionValida { get; set; }
    public bool RedDisponible { get; set; }
    public bool AccesoServicioOk { get; set; }
    public bool AutenticacionOk { get; set; }
    public bool RespuestaServicioOk { get; set; }
    /// <summary>
    /// Nullable flags separate "not checked" (null) from a negative result; every other flag starts
    /// false.
    /// </summary>
    public bool? CertificadoDisponible { get; set; }
    public bool? CertificadoVigente { get; set; }
    public bool? RncCoincideEnBus { get; set; }
    /// <summary>
    /// Measured latency in milliseconds, held as long.
    /// </summary>
    public long LatenciaMs { get; set; }
    public DateTime FechaPrueba { get; set; }
    public string MensajeDetalle { get; set; } = string.Empty;
    /// <summary>
    /// Every instance starts with this scope warning, so a diagnostic keeps it unless a caller
    /// overwrites it.
    /// </summary>
    public string AdvertenciaAlcance { get; set; } = "Una respuesta HTTP satisfactoria verifica conectividad y autenticación contra JCSOFTERPWeb, pero no equivale a la aceptación fiscal de comprobantes ante la DGII ni a la autorización oficial como emisor.";
}

public sealed class EtapaCertificacionDGIIDto
{
    /// <summary>
    /// The stage is identified by its number; the update request below uses EmpresaId together with
    /// NumeroEtapa to point at one stage.
    /// </summary>
    public int NumeroEtapa { get; set; }
    public string CodigoEtapa { get; set; } = string.Empty;
    public string Nombre { get; set; } = string.Empty;
    public string Descripcion { get; set; } = string.Empty;
    public string RequisitosPrevios { get; set; } = string.Empty;
    public string AccionesSoportadasERP { get; set; } = string.Empty;
    public string ReferenciaExternaPortal { get; set; } = string.Empty;
    public string PestanaDestinoERP { get; set; } = string.Empty;
    public bool SoportaAutomatizacionERP { get; set; }
    public string ModalidadEmision { get; set; } = "EMISOR_PROPIO";
    public EstadoEtapaCertificacion Estado { get; set; }
    public DateTime? FechaEjecucion { get; set; }
    public string Evidencia { get; set; } = string.Empty;
    public string ResultadoPruebas { get; set; } = string.Empty;
    public string Observaciones { get; set; } = string.Empty;
    public string ActualizadoPor { get; set; } = string.Empty;
    public string SiguienteAccionRecomendada { get; set; } = string.Empty;
}

public sealed class ActualizarEtapaCertificacionRequest
{
    public int EmpresaId { get; set; }
    public int NumeroEtapa { get; set; }
    public EstadoEtapaCertificacion Estado { get; set; }
    public DateTime? FechaEjecucion { get; set; }
    /// <summary>
    /// These strings are nullable but default to empty, so null appears only when a caller or
    /// deserializer sets it.
    /// </summary>
    public string? Evidencia { get; set; } = string.Empty;
    public string? ResultadoPruebas { get; set; } = string.Empty;
    public string? Observaciones { get; set; } = string.Empty;
    /// <summary>
    /// Unlike the text fields above, the emission mode is non-nullable and defaults to
    /// "EMISOR_PROPIO".
    /// </summary>
    public string ModalidadEmision { get; set; } = "EMISOR_PROPIO";
    /// <summary>
    /// Starts false, so an update request marks a manual confirmation only when the caller sets it
    /// explicitly.
    /// </summary>
    public bool ConfirmacionManualExplicita { get; set; }
}

public sealed class ItemChecklistECFDto
{
    public string Codigo { get; set; } = string.Empty;
    public CategoriaChecklistECF Categoria { get; set; }
    public string CategoriaNombre { get; set; } = string.Empty;
    public string Nombre { get; set; } = string.Empty;
    public string DescripcionFuncional { get; set; } = string.Empty;
    public EstadoChecklistECF Estado { get; set; }
    /// <summary>
    /// The display text is stored beside the Estado enum rather than derived from it, so the two
    /// stay in step only if both are set together.
    /// </summary>
    public string EstadoTexto { get; set; } = string.Empty;
    public string MotivoResultado { get; set; } = string.Empty;
    public string OrigenInformacion { get; set; } = string.Empty;
    public DateTime FechaVerificacion { get; set; }
    public string AccionRecomendada { get; set; } = string.Empty;
    public string PestanaDestino { get; set; } = string.Empty;
    public string ControlDestino { get; set; } = string.Empty;
    /// <summary>
    /// Manual items carry who confirmed them and the evidence given, in the two fields below.
    /// </summary>
    public bool EsValidacionManual { get; set; }
    public string ConfirmadoPor { get; set; } = string.Empty;
    public string EvidenciaManual { get; set; } = string.Empty;
}

public sealed class ResultadoChecklistECFDto
{
    public int EmpresaId { get; set; }
    public string RNC { get; set; } = string.Empty;
    public string RazonSocial { get; set; } = string.Empty;
    public string Ambiente { get; set; } = "CERT";
    public DateTime FechaUltimaValidacion { get; set; }
    /// <summary>
    /// The percentage and all the totals are independent fields; this class does not compute one
    /// from the others or from Items.
    /// </summary>
    public decimal PorcentajePreparacionTecnica { get; set; }
    public int TotalComprobaciones { get; set; }
    public int TotalAplicables { get; set; }
    public int TotalCorrectas { get; set; }
    public int TotalPendientes { get; set; }
    public int TotalAdvertencias { get; set; }
    public int TotalErrores { get; set; }
    public int TotalNoVerificadas { get; set; }
    public int TotalNoAplica { get; set; }
    public string EstadoPreparacionTecnicaLocal { get; set; } = string.Empty;
    public string EstadoProcesoCertificacion { get; set; } = string.Empty;
    /// <summary>
    /// Official authorization is kept apart from local technical readiness, with its own flag and
    /// status text.
    /// </summary>
    public bool AutorizacionOficialVerificada { get; set; }
    public string AutorizacionOficialEstado { get; set; } = string.Empty;
    public string DisponibilidadOperativaAmbiente { get; set; } = string.Empty;
    public string EstadoInternoFacturacionElectronica { get; set; } = string.Empty;
    public bool MigracionPendiente { get; set; }
    public List<ItemChecklistECFDto> Items { get; set; } = new();
}

public sealed class ConfirmacionManualChecklistDto
{
    public int EmpresaId { get; set; }
    public string CodigoCheck { get; set; } = string.Empty;
    /// <summary>
    /// Carries the state the user confirms for one check code together with the evidence text
    /// backing it.
    /// </summary>
    public EstadoChecklistECF EstadoConfirmado { get; set; }
    public string Evidencia { get; set; } = string.Empty;
}

public sealed class HistorialVerificacionECFDto
{
    /// <summary>
    /// Identifiers here are long, unlike the int company id.
    /// </summary>
    public long VerificacionId { get; set; }
    public int EmpresaId { get; set; }
    public string Ambiente { get; set; } = string.Empty;
    public decimal PorcentajePreparacion { get; set; }
    public int TotalAplicables { get; set; }
    public int TotalCorrectas { get; set; }
    public int TotalPendientes { get; set; }
    public int TotalAdvertencias { get; set; }
    public int TotalErrores { get; set; }
    public int TotalNoVerificadas { get; set; }
    public DateTime FechaVerificacion { get; set; }
    public string Usuario { get; set; } = string.Empty;
}

public sealed class ComprobanteMonitorECFDto
{
    public int IdentificadorId { get; set; }
    public DateTime Fecha { get; set; }
    /// <summary>
    /// A monitor row defaults to the "VENTAS" origin when not set.
    /// </summary>
    public string Origen { get; set; } = "VENTAS";
    public int TipoNCF { get; set; }
    public string NumeroDocumento { get; set; } = string.Empty;
    public string NCF { get; set; } = string.Empty;
    public string CedulaRNC { get; set; } = string.Empty;
    public string NombreContraparte { get; set; } = string.Empty;
    public decimal Monto { get; set; }
    /// <summary>
    /// The raw status text is kept alongside the mapped category and its display text, so the
    /// original value survives the mapping.
    /// </summary>
    public string EstadoDGIIRaw { get; set; } = string.Empty;
    public CategoriaEstadoComprobanteECF CategoriaEstado { get; set; }
    public string CategoriaEstadoTexto { get; set; } = string.Empty;
    public string TrackId { get; set; } = string.Empty;
    public DateTime? FechaFirmaDigital { get; set; }
    public string CodigoSeguridad { get; set; } = string.Empty;
    public string UrlConsultaTimbre { get; set; } = string.Empty;
    /// <summary>
    /// Flags whether the row can be queued again; DetalleErrorCola holds the queue error text.
    /// </summary>
    public bool EsRecuperableParaReintento { get; set; }
    public string DetalleErrorCola { get; set; } = string.Empty;
}

public sealed class ResumenMonitoreoECFDto
{
    public List<ComprobanteMonitorECFDto> Comprobantes { get; set; } = new();
    /// <summary>
    /// Total and the per-state counts are stored fields, not derived from the Comprobantes list, so
    /// they match it only as far as the filler keeps them aligned.
    /// </summary>
    public int Total { get; set; }
    public int Aceptados { get; set; }
    public int AceptadosCondicional { get; set; }
    public int EnProceso { get; set; }
    public int PendientesEnvio { get; set; }
    public int PendientesContingencia { get; set; }
    public int Rechazados { get; set; }
    public int ErroresComunicacion { get; set; }
}

public sealed class AuditoriaECFDto
{
    public long AuditId { get; set; }
    public int EmpresaId { get; set; }
    public int OficinaId { get; set; }
    public DateTime FechaEvento { get; set; }
    public string Usuario { get; set; } = string.Empty;
    public string EstacionPC { get; set; } = string.Empty;
    public string TipoEvento { get; set; } = string.Empty;
    public string EntidadAfectada { get; set; } = string.Empty;
    public string CampoClave { get; set; } = string.Empty;
    public string ValorAnterior { get; set; } = string.Empty;
    public string ValorNuevo { get; set; } = string.Empty;
    /// <summary>
    /// Defaults to "EXITO", so an audit record built without setting Resultado reports success.
    /// </summary>
    public string Resultado { get; set; } = "EXITO";
    public string CorrelacionId { get; set; } = string.Empty;
    public string Detalle { get; set; } = string.Empty;
}

public sealed class ContextoAutorizacionECF
{
    public int EmpresaId { get; set; }
    public int OficinaId { get; set; }
    public string NombreUsuario { get; set; } = string.Empty;
    /// <summary>
    /// Read from Environment.MachineName when each instance is constructed, so it names the machine
    /// running this code unless overwritten.
    /// </summary>
    public string EstacionPC { get; set; } = Environment.MachineName;
    public bool EsSuperAdministrador { get; set; }
    /// <summary>
    /// Nullable; a context can exist without a menu table.
    /// </summary>
    public DataTable? DtMenu { get; set; }
}

public sealed class EndpointDGIIDto
{
    public string Servicio { get; set; } = string.Empty;
    public string Ambiente { get; set; } = string.Empty;
    /// <summary>
    /// The URL actually in use for a service and environment, with Origen recording where that
    /// value came from.
    /// </summary>
    public string UrlEfectiva { get; set; } = string.Empty;
    public string Origen { get; set; } = string.Empty;
    public string Proposito { get; set; } = string.Empty;
}
