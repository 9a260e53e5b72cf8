/*
 * Gives panels a fill, border color, corner radius and border width, with presets built anew from
 * ColorTokens on every read.
 */
using System.Drawing;

namespace DralaZo.Temas.Estilos {
	public class PanelStyleDefinition {
		public Color BackColor { get; set; }
		public Color BorderColor { get; set; }
		public int CornerRadius { get; set; }
		public float BorderWidth { get; set; }
	}

	public static class PanelStyles {
		public static PanelStyleDefinition Card => new PanelStyleDefinition {
			BackColor = ColorTokens.Surface,
			BorderColor = ColorTokens.Border,
			CornerRadius = 8,
			BorderWidth = 1
		};

		public static PanelStyleDefinition Group => new PanelStyleDefinition {
			BackColor = ColorTokens.SurfaceVariant,
			BorderColor = ColorTokens.BorderSubtle,
			CornerRadius = 4,
			BorderWidth = 1
		};

		/// <summary>
		/// Flat base with a transparent border, zero width and square corners, over the page
		/// Background instead of a surface color.
		/// </summary>
		public static PanelStyleDefinition Container => new PanelStyleDefinition {
			BackColor = ColorTokens.Background,
			BorderColor = Color.Transparent,
			CornerRadius = 0,
			BorderWidth = 0
		};

		public static PanelStyleDefinition Dashboard => new PanelStyleDefinition {
			BackColor = ColorTokens.SurfaceElevated,
			BorderColor = ColorTokens.BorderFocus,
			CornerRadius = 16,
			BorderWidth = 1
		};

		/// <summary>
		/// Corner radii run 0 (Container), 4 (Group), 8 (Card), 12 (POS) and 16 (Dashboard). POS
		/// also has the thicker 1.5 border in Primary.
		/// </summary>
		public static PanelStyleDefinition POS => new PanelStyleDefinition {
			BackColor = ColorTokens.Surface,
			BorderColor = ColorTokens.Primary,
			CornerRadius = 12,
			BorderWidth = 1.5f
		};
	}
}
