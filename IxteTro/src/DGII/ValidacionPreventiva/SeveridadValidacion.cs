/*
 * Validation severity. ErrorBloqueante is 1 and Advertencia is 2, so 0 is unnamed.
 */
namespace IxteTro.DGII.ValidacionPreventiva;

public enum SeveridadValidacion
{
    ErrorBloqueante = 1,
    Advertencia
}
