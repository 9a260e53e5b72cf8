namespace IxteTro.Descuentos;

public enum TipoDescuentoLinea
{
    /// <summary>
    /// Ninguno is 0, the value of an unset field.
    /// </summary>
    Ninguno = 0,
    Porcentaje = 1,
    MontoFijo = 2
}
