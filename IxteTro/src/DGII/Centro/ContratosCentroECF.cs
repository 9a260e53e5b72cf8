/*
 * Plain data contracts for the electronic-invoicing configuration screens: company settings, the
 * request that saves them, digital-certificate status and metadata, a company picker, company
 * summary, effective parameters and NCF sequence summaries. Most members are auto-properties with
 * defaults, so a freshly constructed instance already holds a usable configuration. Only two
 * classes compute anything: the company picker builds its display label, and the sequence summary
 * derives its state from available numbers, reorder point and expiry date. The settings DTO
 * carries its parameters and sequences as nested lists.
 */
using System;
using System.Collections.Generic;

namespace IxteTro.DGII.Centro;

public sealed class ConfiguracionGeneralECFDto
{
    public int EmpresaId { get; set; }
    public string Ambiente { get; set; } = "CERT";
    public string ModalidadEmision { get; set; } = "EMISOR_PROPIO";
    public string ApiUrl { get; set; } = "https://localhost:7246";
    public string BackOfficeUrl { get; set; } = "https://localhost:7246";
    public string ApiUser { get; set; } = string.Empty;
    public int TimeoutMs { get; set; } = 3000;
    public int SimulacionTimeoutMs { get; set; } = 60000;
    public bool FacturacionElectronicaHabilitada { get; set; }
    /// <summary>
    /// The read model reports only whether a password exists, as a boolean; it has no field holding
    /// the password text.
    /// </summary>
    public bool ApiPasswordConfigurado { get; set; }
    public bool ModoContingencia { get; set; } = true;
    public bool ValidarRncEnLinea { get; set; } = true;
    public bool FlexibilizarValidacionRnc { get; set; }
    public string SistemaOrigenCodigo { get; set; } = "JCSOFTERP";
    public bool UsarVinculacionEmpresa { get; set; }
    public bool CertificacionErpIntegrada { get; set; } = true;
    /// <summary>
    /// Alert thresholds are kept as one comma-separated text of day counts, not as a parsed list.
    /// </summary>
    public string AlertasVencimientoDias { get; set; } = "30,15,7";
    public int ReintentosMaximos { get; set; } = 3;
    public int IntervaloConsultaSegundos { get; set; } = 30;
    public bool SimulacionImportadaHabilitada { get; set; }
    /// <summary>
    /// Both lists start empty rather than null, so a default instance can be enumerated directly; a
    /// caller can still assign null through the setter.
    /// </summary>
    public List<ParametroECFDto> Parametros { get; set; } = new();
    public List<SecuenciaNCFResumenDto> SecuenciasECF { get; set; } = new();
}

public sealed class GuardarConfiguracionECFRequest
{
    public int EmpresaId { get; set; }
    public string? Ambiente { get; set; } = "CERT";
    public string? ModalidadEmision { get; set; } = "EMISOR_PROPIO";
    public string? ApiUrl { get; set; } = "https://localhost:7246";
    public string? BackOfficeUrl { get; set; } = "https://localhost:7246";
    public string? ApiUser { get; set; } = string.Empty;
    /// <summary>
    /// The new password travels only in the save request, next to the ActualizarPassword flag; with
    /// its defaults the request carries an empty password and the flag false.
    /// </summary>
    public string? NuevoApiPassword { get; set; } = string.Empty;
    public bool ActualizarPassword { get; set; }
    public int TimeoutMs { get; set; } = 3000;
    public int SimulacionTimeoutMs { get; set; } = 60000;
    public bool FacturacionElectronicaHabilitada { get; set; }
    public bool ModoContingencia { get; set; } = true;
    public bool ValidarRncEnLinea { get; set; } = true;
    public bool FlexibilizarValidacionRnc { get; set; }
    public string? SistemaOrigenCodigo { get; set; } = "JCSOFTERP";
    public bool UsarVinculacionEmpresa { get; set; }
    public bool CertificacionErpIntegrada { get; set; } = true;
    public int ReintentosMaximos { get; set; } = 3;
    public int IntervaloConsultaSegundos { get; set; } = 30;
    public bool SimulacionImportadaHabilitada { get; set; }
    /// <summary>
    /// Defaults to false, so a request built without setting it carries no confirmation.
    /// </summary>
    public bool ConfirmarCambioAmbienteCritico { get; set; }
}

public sealed class EstadoCertificadoDigitalDto
{
    public int EmpresaId { get; set; }
    public string RncEmpresa { get; set; } = string.Empty;
    public string RazonSocialEmpresa { get; set; } = string.Empty;
    public string Estado { get; set; } = "NO VERIFICADO";
    /// <summary>
    /// Nullable so that "not determined" (null) stays distinct from a checked false; a default
    /// instance is null here, matching the "NO VERIFICADO" state and the "SIN_DATOS" alert level.
    /// </summary>
    public bool? CertificadoDisponible { get; set; }
    public bool? CertificadoVigente { get; set; }
    public DateTime? FechaEmision { get; set; }
    public DateTime? FechaVencimiento { get; set; }
    public int? DiasRestantes { get; set; }
    public string Titular { get; set; } = string.Empty;
    public string Emisor { get; set; } = string.Empty;
    public string AlertasConfiguradas { get; set; } = "30,15,7";
    public DateTime? UltimaVerificacionUtc { get; set; }
    public string NivelAlertaVencimiento { get; set; } = "SIN_DATOS";
    public string ResultadoUltimaVerificacion { get; set; } = "Pendiente de verificación contra JCSOFTERPWeb.";
    public string Observaciones { get; set; } = string.Empty;
    /// <summary>
    /// Fixed descriptive text shown with the status; no code in this class acts on it.
    /// </summary>
    public string ModeloCustodiaSeguridad { get; set; } = "El certificado X.509 (.pfx/.p12) y su contraseña se custodian cifrados exclusivamente en el servidor intermediario JCSOFTERPWeb; VelreFenERP nunca almacena ni expone claves privadas ni contraseñas.";
    public bool MigracionPendiente { get; set; }
}

public sealed class ActualizarCertificadoMetadataRequest
{
    public int EmpresaId { get; set; }
    public DateTime? FechaEmision { get; set; }
    public DateTime? FechaVencimiento { get; set; }
    public string? Titular { get; set; } = string.Empty;
    public string? Emisor { get; set; } = string.Empty;
    public string? AlertasDias { get; set; } = "30,15,7";
    public string? Observaciones { get; set; } = string.Empty;
}

public sealed class EmpresaSelectorECFDto
{
    public int EmpresaId { get; set; }
    public string RNC { get; set; } = string.Empty;
    public string Nombre { get; set; } = string.Empty;
    public bool EsActivo { get; set; }
    /// <summary>
    /// A blank or whitespace-only RNC prints as "SIN RNC": EmpresaId 5 with RNC "  " and Nombre
    /// "Acme" gives "[5] SIN RNC — Acme".
    /// </summary>
    public string Display => $"[{EmpresaId}] {(string.IsNullOrWhiteSpace(RNC) ? "SIN RNC" : RNC)} — {Nombre}";
    /// <summary>
    /// ToString returns the same label, so any code that turns the object into text shows the
    /// bracketed id, RNC and name.
    /// </summary>
    public override string ToString() => Display;
}

public sealed class ResumenEmpresaECFDto
{
    public int EmpresaId { get; set; }
    public string RNC { get; set; } = string.Empty;
    public string RazonSocial { get; set; } = string.Empty;
    public string Siglas { get; set; } = string.Empty;
    public string DireccionWeb { get; set; } = string.Empty;
    public bool RncFormatoValido { get; set; }
    public bool EsEmpresaActiva { get; set; }
    public bool TieneOficinaPrincipal { get; set; }
    public int OficinaPrincipalId { get; set; }
    public string OficinaNombre { get; set; } = string.Empty;
    public string OficinaDireccion { get; set; } = string.Empty;
    public string OficinaTelefono { get; set; } = string.Empty;
    public string OficinaEmail { get; set; } = string.Empty;
    public bool TieneRepresentanteEmisor { get; set; }
    public string RepresentanteNombre { get; set; } = string.Empty;
    public string RepresentanteCedulaRnc { get; set; } = string.Empty;
}

public sealed class ParametroECFDto
{
    public string Variable { get; set; } = string.Empty;
    public string Descripcion { get; set; } = string.Empty;
    public string ValorEfectivo { get; set; } = string.Empty;
    public string ValorPredeterminado { get; set; } = string.Empty;
    public bool EsSensible { get; set; }
    public string Alcance { get; set; } = "Empresa";
    public bool ConfiguradoEnEmpresa { get; set; }
}

public sealed class SecuenciaNCFResumenDto
{
    public int OficinaId { get; set; }
    public string OficinaNombre { get; set; } = string.Empty;
    public int TipoNCF { get; set; }
    public string Prefijo { get; set; } = string.Empty;
    public int NumeroActual { get; set; }
    public int NumeroMaximo { get; set; }
    public int PuntoReorden { get; set; }
    /// <summary>
    /// Disponibles is a stored value; nothing here derives it from NumeroActual and NumeroMaximo,
    /// so the flags below trust whatever was assigned.
    /// </summary>
    public int Disponibles { get; set; }
    public DateTime? ValidoHasta { get; set; }
    /// <summary>
    /// Compares dates only, against the local DateTime.Today: a sequence valid until today is not
    /// expired, one valid until yesterday is. A null ValidoHasta never counts as expired.
    /// </summary>
    public bool EstaVencida => ValidoHasta.HasValue && ValidoHasta.Value.Date < DateTime.Today;
    /// <summary>
    /// Needs both counts positive: with PuntoReorden 10, Disponibles 10 is in reorder, 11 is not,
    /// and 0 is not because that case is Agotada. A PuntoReorden of 0 turns the check off.
    /// </summary>
    public bool EnReorden => Disponibles > 0 && PuntoReorden > 0 && Disponibles <= PuntoReorden;
    /// <summary>
    /// Zero or any negative count counts as exhausted.
    /// </summary>
    public bool Agotada => Disponibles <= 0;
    /// <summary>
    /// The checks run in a fixed priority: an expired sequence reads "VENCIDA" even when exhausted,
    /// e.g. ValidoHasta yesterday with Disponibles 0. Agotada and EnReorden cannot both be true,
    /// since reorder requires a positive count.
    /// </summary>
    public string EstadoTexto
    {
        get
        {
            if (EstaVencida) return "VENCIDA";
            if (Agotada) return "AGOTADA";
            if (EnReorden) return "EN REORDEN";
            return "DISPONIBLE";
        }
    }
}
