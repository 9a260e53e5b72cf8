namespace IxteTro.DGII.Enums;

/// <summary>
/// Configuración global del sistema DGII para VELLETRO.
/// </summary>
public static class ConfigSistem
{
    /// <summary>
    /// Ambiente activo de la DGII (Producción o Certificación).
    /// </summary>
    public static AMBIENTE GetAMBIENTE { get; set; } = AMBIENTE.CERT;
}
