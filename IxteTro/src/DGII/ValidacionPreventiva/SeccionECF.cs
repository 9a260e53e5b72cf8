/*
 * Receipt sections for validation messages. Values run 1 to 9, so 0 is unnamed.
 */
namespace IxteTro.DGII.ValidacionPreventiva;

public enum SeccionECF
{
    Cliente = 1,
    Emisor,
    Factura,
    Productos,
    Totales,
    Impuestos,
    FormasPago,
    Referencia,
    Encabezado
}
