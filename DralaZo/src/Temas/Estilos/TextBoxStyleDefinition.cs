/*
 * Holds a text box's colors and font, with separate focused-border and placeholder colors.
 */
using System.Drawing;

namespace DralaZo.Temas.Estilos {
	public class TextBoxStyleDefinition {
		public Color BackColor { get; set; }
		public Color ForeColor { get; set; }
		public Color BorderColor { get; set; }
		public Color FocusBorderColor { get; set; }
		public Color PlaceholderColor { get; set; }
		public Font Font { get; set; }
	}
}
