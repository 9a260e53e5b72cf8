/*
 * Declares the enums for checklist item states, document state categories, checklist categories
 * and certification stage states. None sets explicit values, so members number from 0 in
 * declaration order, and reordering them changes any stored integers.
 */
namespace IxteTro.DGII.Centro;

public enum EstadoChecklistECF
{
    Correcto,
    Pendiente,
    Advertencia,
    Error,
    NoVerificado,
    NoAplica,
    PendienteMigracion
}

public enum CategoriaEstadoComprobanteECF
{
    PendienteEnvio,
    Enviado,
    EnProceso,
    Aceptado,
    AceptadoCondicional,
    Rechazado,
    ErrorComunicacion,
    PendienteContingencia
}

public enum CategoriaChecklistECF
{
    InformacionEmpresarial,
    HabilitacionCertificacion,
    CertificadoDigital,
    ConfiguracionDGII,
    ComprobantesElectronicos,
    Operatividad
}

/// <summary>Estado de una etapa del flujo de certificación.</summary>
public enum EstadoEtapaCertificacion
{
    Pendiente,
    EnProceso,
    CompletadoInternamente,
    ValidadoPorDGII,
    Rechazado,
    RequiereIntervencionManual
}
