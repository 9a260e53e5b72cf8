/*
 * Line discount kind; Ninguno is 0, so an unset value means no discount.
 */
namespace IxteTro.Descuentos;

public enum TipoDescuentoLinea
{
    Ninguno = 0,
    Porcentaje = 1,
    MontoFijo = 2
}
