/*
 * Describes menu colors and fonts with presets for a menu strip, a tool strip, context menus and
 * drop-downs; each read builds a new MenuStyleDefinition from current tokens.
 */
using System.Drawing;

namespace DralaZo.Temas.Estilos {
	public class MenuStyleDefinition {
		public Color BackColor { get; set; }
		public Color ForeColor { get; set; }
		public Color ItemHoverBg { get; set; }
		public Color ItemSelectedBg { get; set; }
		public Color BorderColor { get; set; }
		public Font Font { get; set; }
	}

	public static class MenuStyles {
		/// <summary>
		/// Only this preset uses MenuBackground and MenuHover, and the Menu font; the others use
		/// PrimaryLight hover and MenuItem, although Menu and MenuItem resolve to the same cached
		/// Font.
		/// </summary>
		public static MenuStyleDefinition MenuStrip => new MenuStyleDefinition {
			BackColor = ColorTokens.MenuBackground,
			ForeColor = ColorTokens.TextPrimary,
			ItemHoverBg = ColorTokens.MenuHover,
			ItemSelectedBg = ColorTokens.SelectionBg,
			BorderColor = ColorTokens.BorderSubtle,
			Font = TypographyTokens.Menu
		};

		public static MenuStyleDefinition ToolStrip => new MenuStyleDefinition {
			BackColor = ColorTokens.Toolbar,
			ForeColor = ColorTokens.TextPrimary,
			ItemHoverBg = ColorTokens.PrimaryLight,
			ItemSelectedBg = ColorTokens.SelectionBg,
			BorderColor = ColorTokens.BorderSubtle,
			Font = TypographyTokens.MenuItem
		};

		public static MenuStyleDefinition ContextMenu => new MenuStyleDefinition {
			BackColor = ColorTokens.SurfaceElevated,
			ForeColor = ColorTokens.TextPrimary,
			ItemHoverBg = ColorTokens.PrimaryLight,
			ItemSelectedBg = ColorTokens.SelectionBg,
			BorderColor = ColorTokens.Border,
			Font = TypographyTokens.MenuItem
		};

		/// <summary>
		/// Carries exactly the values of ContextMenu but is a separate property returning its own
		/// instance, so either can change without the other.
		/// </summary>
		public static MenuStyleDefinition DropDown => new MenuStyleDefinition {
			BackColor = ColorTokens.SurfaceElevated,
			ForeColor = ColorTokens.TextPrimary,
			ItemHoverBg = ColorTokens.PrimaryLight,
			ItemSelectedBg = ColorTokens.SelectionBg,
			BorderColor = ColorTokens.Border,
			Font = TypographyTokens.MenuItem
		};
	}
}
