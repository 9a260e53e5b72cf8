namespace DralaZo
{
    /// <summary>
    /// Opción genérica para poblado de ComboBox (DisplayMember/ValueMember).
    /// </summary>
    public class OpcionCombo
    {
        /// <summary>
        /// Valor feeds ValueMember and Texto feeds DisplayMember; both start null.
        /// </summary>
        public object Valor { get; set; }
        public string Texto { get; set; }
    }
}
