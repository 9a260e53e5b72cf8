namespace IxteTro.Utilidades
{
    /// <summary>Alineación horizontal del logo en recibos térmicos.</summary>
    public enum ThermalLogoAlignment
    {
        /// <summary>
        /// Uses the same 1 to 3 numbering as AlineacionElemento, but it is a separate type and
        /// needs an explicit conversion.
        /// </summary>
        Left = 1,
        Center = 2,
        Right = 3
    }
}
