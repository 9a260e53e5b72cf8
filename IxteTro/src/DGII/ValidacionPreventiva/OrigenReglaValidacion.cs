/*
 * Where a validation rule comes from. Values run 1 to 3, so 0 is unnamed.
 */
namespace IxteTro.DGII.ValidacionPreventiva;

public enum OrigenReglaValidacion
{
    XSD = 1,
    CondicionFiscal,
    ReglaNegocio
}
