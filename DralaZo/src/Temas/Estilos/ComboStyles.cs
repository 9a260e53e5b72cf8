/*
 * Defines combo box colors and font with four presets, each read building a new
 * ComboStyleDefinition from ColorTokens and the shared Input font.
 */
using System.Drawing;

namespace DralaZo.Temas.Estilos {
	public class ComboStyleDefinition {
		public Color BackColor { get; set; }
		public Color ForeColor { get; set; }
		public Color BorderColor { get; set; }
		public Color DropDownBg { get; set; }
		public Color HoverBg { get; set; }
		public Font Font { get; set; }
	}

	public static class ComboStyles {
		public static ComboStyleDefinition Normal => new ComboStyleDefinition {
			BackColor = ColorTokens.Surface,
			ForeColor = ColorTokens.TextPrimary,
			BorderColor = ColorTokens.Border,
			DropDownBg = ColorTokens.SurfaceElevated,
			HoverBg = ColorTokens.SurfaceVariant,
			Font = TypographyTokens.Input
		};

		/// <summary>
		/// Differs from Normal only in its BorderFocus border and PrimaryLight hover, so the two
		/// look different even at rest.
		/// </summary>
		public static ComboStyleDefinition Editable => new ComboStyleDefinition {
			BackColor = ColorTokens.Surface,
			ForeColor = ColorTokens.TextPrimary,
			BorderColor = ColorTokens.BorderFocus,
			DropDownBg = ColorTokens.SurfaceElevated,
			HoverBg = ColorTokens.PrimaryLight,
			Font = TypographyTokens.Input
		};

		public static ComboStyleDefinition Search => new ComboStyleDefinition {
			BackColor = ColorTokens.SurfaceVariant,
			ForeColor = ColorTokens.TextPrimary,
			BorderColor = ColorTokens.BorderSubtle,
			DropDownBg = ColorTokens.SurfaceElevated,
			HoverBg = ColorTokens.PrimaryLight,
			Font = TypographyTokens.Input
		};

		/// <summary>
		/// BackgroundSecondary serves as field, drop-down and hover color alike, so hovering an
		/// item shows no change.
		/// </summary>
		public static ComboStyleDefinition ReadOnly => new ComboStyleDefinition {
			BackColor = ColorTokens.BackgroundSecondary,
			ForeColor = ColorTokens.TextSecondary,
			BorderColor = ColorTokens.BorderSubtle,
			DropDownBg = ColorTokens.BackgroundSecondary,
			HoverBg = ColorTokens.BackgroundSecondary,
			Font = TypographyTokens.Input
		};
	}
}
