/*
 * Defines the per-state colors, geometry and font of a button, plus a catalog of named variants
 * built from ColorTokens and TypographyTokens. Each variant is an expression-bodied property that
 * constructs a fresh ButtonStyleDefinition on every read. Tokens are therefore looked up at access
 * time, and a caller can change its copy without affecting others. Some foregrounds are computed
 * through ThemeManager from the background they sit on instead of being taken from a token.
 */
using System.Drawing;

namespace DralaZo.Temas.Estilos {
	public class ButtonStyleDefinition {
		public Color BackColor { get; set; }
		public Color ForeColor { get; set; }
		public Color BorderColor { get; set; }
		public Color HoverBackColor { get; set; }
		public Color HoverForeColor { get; set; }
		public Color PressedBackColor { get; set; }
		public Color DisabledBackColor { get; set; }
		public Color DisabledForeColor { get; set; }
		/// <summary>
		/// CornerRadius is an int but BorderWidth is a float, which allows POSButton's 1.5 border.
		/// A width of 0 pairs with transparent border colors in the borderless variants.
		/// </summary>
		public int CornerRadius { get; set; }
		public float BorderWidth { get; set; }
		public Font Font { get; set; }
	}

	public static class ButtonStyles {
		/// <summary>
		/// BorderColor equals BackColor, so the border does not stand out from the fill. Hover and
		/// pressed switch to dedicated Primary tokens while the text stays TextOnPrimary.
		/// </summary>
		public static ButtonStyleDefinition Primary => new ButtonStyleDefinition {
			BackColor = ColorTokens.Primary,
			ForeColor = ColorTokens.TextOnPrimary,
			BorderColor = ColorTokens.Primary,
			HoverBackColor = ColorTokens.PrimaryHover,
			HoverForeColor = ColorTokens.TextOnPrimary,
			PressedBackColor = ColorTokens.PrimaryPressed,
			DisabledBackColor = ColorTokens.PrimaryDisabled,
			DisabledForeColor = ColorTokens.TextDisabled,
			CornerRadius = 4,
			BorderWidth = 1,
			Font = TypographyTokens.Button
		};

		/// <summary>
		/// Neutral variant with a surface fill and a strong border. Its pressed color is derived at
		/// read time from SurfaceVariant instead of a dedicated token.
		/// </summary>
		public static ButtonStyleDefinition Secondary => new ButtonStyleDefinition {
			BackColor = ColorTokens.Surface,
			ForeColor = ColorTokens.TextPrimary,
			BorderColor = ColorTokens.BorderStrong,
			HoverBackColor = ColorTokens.SurfaceVariant,
			HoverForeColor = ColorTokens.TextPrimary,
			PressedBackColor = ThemeManager.GetPressedColor(ColorTokens.SurfaceVariant), // overlay for consistency
			DisabledBackColor = ColorTokens.SurfaceVariant,
			DisabledForeColor = ColorTokens.TextDisabled,
			CornerRadius = 4,
			BorderWidth = 1,
			Font = TypographyTokens.Button
		};

		/// <summary>
		/// Success, Warning, Danger and Info share one pattern. Resting text comes from a fixed
		/// TextOn token, while hover text is computed from the hover background with 4.5 passed as
		/// the threshold. The disabled state falls back to neutral SurfaceVariant instead of a
		/// tinted shade.
		/// </summary>
		public static ButtonStyleDefinition Success => new ButtonStyleDefinition {
			BackColor = ColorTokens.Success,
			ForeColor = ColorTokens.TextOnSuccess,
			BorderColor = ColorTokens.Success,
			HoverBackColor = ColorTokens.SuccessHover,
			HoverForeColor = ThemeManager.GetContrastingTextColor(ColorTokens.SuccessHover, 4.5),
			PressedBackColor = ColorTokens.SuccessActive,
			DisabledBackColor = ColorTokens.SurfaceVariant,
			DisabledForeColor = ColorTokens.TextDisabled,
			CornerRadius = 4,
			BorderWidth = 1,
			Font = TypographyTokens.Button
		};

		public static ButtonStyleDefinition Warning => new ButtonStyleDefinition {
			BackColor = ColorTokens.Warning,
			ForeColor = ColorTokens.TextOnWarning,
			BorderColor = ColorTokens.Warning,
			HoverBackColor = ColorTokens.WarningHover,
			HoverForeColor = ThemeManager.GetContrastingTextColor(ColorTokens.WarningHover, 4.5),
			PressedBackColor = ColorTokens.WarningActive,
			DisabledBackColor = ColorTokens.SurfaceVariant,
			DisabledForeColor = ColorTokens.TextDisabled,
			CornerRadius = 4,
			BorderWidth = 1,
			Font = TypographyTokens.Button
		};

		public static ButtonStyleDefinition Danger => new ButtonStyleDefinition {
			BackColor = ColorTokens.Danger,
			ForeColor = ColorTokens.TextOnDanger,
			BorderColor = ColorTokens.Danger,
			HoverBackColor = ColorTokens.DangerHover,
			HoverForeColor = ThemeManager.GetContrastingTextColor(ColorTokens.DangerHover, 4.5),
			PressedBackColor = ColorTokens.DangerActive,
			DisabledBackColor = ColorTokens.SurfaceVariant,
			DisabledForeColor = ColorTokens.TextDisabled,
			CornerRadius = 4,
			BorderWidth = 1,
			Font = TypographyTokens.Button
		};

		public static ButtonStyleDefinition Info => new ButtonStyleDefinition {
			BackColor = ColorTokens.Info,
			ForeColor = ColorTokens.TextOnInfo,
			BorderColor = ColorTokens.Info,
			HoverBackColor = ColorTokens.InfoHover,
			HoverForeColor = ThemeManager.GetContrastingTextColor(ColorTokens.InfoHover, 4.5),
			PressedBackColor = ColorTokens.InfoActive,
			DisabledBackColor = ColorTokens.SurfaceVariant,
			DisabledForeColor = ColorTokens.TextDisabled,
			CornerRadius = 4,
			BorderWidth = 1,
			Font = TypographyTokens.Button
		};

		/// <summary>
		/// No fill and no border at rest (transparent colors, BorderWidth 0); a background appears
		/// only on hover and press. It matches IconButton except for the bold Button font.
		/// </summary>
		public static ButtonStyleDefinition Ghost => new ButtonStyleDefinition {
			BackColor = Color.Transparent,
			ForeColor = ColorTokens.TextPrimary,
			BorderColor = Color.Transparent,
			HoverBackColor = ColorTokens.SurfaceVariant,
			HoverForeColor = ColorTokens.TextPrimary,
			PressedBackColor = ColorTokens.PrimarySoft,
			DisabledBackColor = Color.Transparent,
			DisabledForeColor = ColorTokens.TextDisabled,
			CornerRadius = 4,
			BorderWidth = 0,
			Font = TypographyTokens.Button
		};

		/// <summary>
		/// The text color starts from Primary and is adjusted separately against Surface at rest
		/// and against PrimarySoft on hover, because each state puts the text on a different fill.
		/// </summary>
		public static ButtonStyleDefinition Outline => new ButtonStyleDefinition {
			BackColor = ColorTokens.Surface,
			ForeColor = ThemeManager.EnsureContrast(ColorTokens.Primary, ColorTokens.Surface, 4.5),
			BorderColor = ColorTokens.BorderStrong,
			HoverBackColor = ColorTokens.PrimarySoft,
			HoverForeColor = ThemeManager.EnsureContrast(ColorTokens.Primary, ColorTokens.PrimarySoft, 4.5),
			PressedBackColor = ColorTokens.SurfaceVariant,
			DisabledBackColor = ColorTokens.SurfaceVariant,
			DisabledForeColor = ColorTokens.TextDisabled,
			CornerRadius = 4,
			BorderWidth = 1,
			Font = TypographyTokens.Button
		};

		public static ButtonStyleDefinition ToolbarButton => new ButtonStyleDefinition {
			BackColor = ColorTokens.Toolbar,
			ForeColor = ColorTokens.TextPrimary,
			BorderColor = ColorTokens.BorderSubtle,
			HoverBackColor = ColorTokens.SurfaceVariant,
			HoverForeColor = ColorTokens.TextPrimary,
			PressedBackColor = ColorTokens.PrimarySoft,
			DisabledBackColor = ColorTokens.Toolbar,
			DisabledForeColor = ColorTokens.TextDisabled,
			CornerRadius = 4,
			BorderWidth = 1,
			Font = TypographyTokens.ButtonIcon
		};

		/// <summary>
		/// Takes Primary's fill colors but draws a thicker BorderFocus outline and uses the larger
		/// Title font. Its hover text is computed rather than fixed, and its disabled fill is
		/// SurfaceVariant instead of PrimaryDisabled.
		/// </summary>
		public static ButtonStyleDefinition POSButton => new ButtonStyleDefinition {
			BackColor = ColorTokens.Primary,
			ForeColor = ColorTokens.TextOnPrimary,
			BorderColor = ColorTokens.BorderFocus,
			HoverBackColor = ColorTokens.PrimaryHover,
			HoverForeColor = ThemeManager.GetContrastingTextColor(ColorTokens.PrimaryHover, 4.5),
			PressedBackColor = ColorTokens.PrimaryPressed,
			DisabledBackColor = ColorTokens.SurfaceVariant,
			DisabledForeColor = ColorTokens.TextDisabled,
			CornerRadius = 4,
			BorderWidth = 1.5f,
			Font = TypographyTokens.Title
		};

		/// <summary>
		/// Same colors and geometry as Ghost, with the regular-weight ButtonIcon font.
		/// </summary>
		public static ButtonStyleDefinition IconButton => new ButtonStyleDefinition {
			BackColor = Color.Transparent,
			ForeColor = ColorTokens.TextPrimary,
			BorderColor = Color.Transparent,
			HoverBackColor = ColorTokens.SurfaceVariant,
			HoverForeColor = ColorTokens.TextPrimary,
			PressedBackColor = ColorTokens.PrimarySoft,
			DisabledBackColor = Color.Transparent,
			DisabledForeColor = ColorTokens.TextDisabled,
			CornerRadius = 4,
			BorderWidth = 0,
			Font = TypographyTokens.ButtonIcon
		};
		/// <summary>
		/// Alias of IconButton; because IconButton builds on each read, every access here also
		/// yields a distinct instance.
		/// </summary>
		public static ButtonStyleDefinition IconOnly => IconButton;
	}
}
