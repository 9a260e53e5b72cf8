namespace DralaZo
{
    /// <summary>
    /// Elemento genérico de ComboBox (Texto/Valor).
    /// </summary>
    public class ComboboxItem
    {
        public string Text { get; set; }
        public object Value { get; set; }

        /// <summary>
        /// The ComboBox displays this text when no DisplayMember is set.
        /// </summary>
        public override string ToString()
        {
            return Text;
        }
    }
}
