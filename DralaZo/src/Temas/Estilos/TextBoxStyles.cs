
/*
 * Supplies six named text box looks built from shared color and typography tokens. Each property
 * creates a new TextBoxStyleDefinition on every read, so changing one returned definition does not
 * affect later reads. All six use the same Input font and differ only in their colors.
 */
namespace DralaZo.Temas.Estilos
{
    public static class TextBoxStyles
    {
        public static TextBoxStyleDefinition Normal => new TextBoxStyleDefinition
        {
            BackColor = ColorTokens.Surface,
            ForeColor = ColorTokens.TextPrimary,
            BorderColor = ColorTokens.Border,
            FocusBorderColor = ColorTokens.BorderFocus,
            PlaceholderColor = ColorTokens.Placeholder,
            Font = TypographyTokens.Input
        };

        /// <summary>
        /// Differs from Normal by a SurfaceVariant background, a subtle border and a TextSecondary
        /// placeholder.
        /// </summary>
        public static TextBoxStyleDefinition Search => new TextBoxStyleDefinition
        {
            BackColor = ColorTokens.SurfaceVariant,
            ForeColor = ColorTokens.TextPrimary,
            BorderColor = ColorTokens.BorderSubtle,
            FocusBorderColor = ColorTokens.BorderFocus,
            PlaceholderColor = ColorTokens.TextSecondary,
            Font = TypographyTokens.Input
        };

        /// <summary>
        /// Identical to Normal except that the resting border uses Primary.
        /// </summary>
        public static TextBoxStyleDefinition Required => new TextBoxStyleDefinition
        {
            BackColor = ColorTokens.Surface,
            ForeColor = ColorTokens.TextPrimary,
            BorderColor = ColorTokens.Primary,
            FocusBorderColor = ColorTokens.BorderFocus,
            PlaceholderColor = ColorTokens.Placeholder,
            Font = TypographyTokens.Input
        };

        /// <summary>
        /// The focus border and placeholder also use Error, so the error color stays visible while
        /// the box has focus.
        /// </summary>
        public static TextBoxStyleDefinition Error => new TextBoxStyleDefinition
        {
            BackColor = ColorTokens.ErrorLight,
            ForeColor = ColorTokens.TextPrimary,
            BorderColor = ColorTokens.Error,
            FocusBorderColor = ColorTokens.Error,
            PlaceholderColor = ColorTokens.Error,
            Font = TypographyTokens.Input
        };

        /// <summary>
        /// The focus border matches the resting border, so focusing the box changes nothing
        /// visible.
        /// </summary>
        public static TextBoxStyleDefinition ReadOnly => new TextBoxStyleDefinition
        {
            BackColor = ColorTokens.BackgroundSecondary,
            ForeColor = ColorTokens.TextSecondary,
            BorderColor = ColorTokens.BorderSubtle,
            FocusBorderColor = ColorTokens.BorderSubtle,
            PlaceholderColor = ColorTokens.TextDisabled,
            Font = TypographyTokens.Input
        };

        /// <summary>
        /// Same as ReadOnly except that the text uses TextDisabled instead of TextSecondary.
        /// </summary>
        public static TextBoxStyleDefinition Disabled => new TextBoxStyleDefinition
        {
            BackColor = ColorTokens.BackgroundSecondary,
            ForeColor = ColorTokens.TextDisabled,
            BorderColor = ColorTokens.BorderSubtle,
            FocusBorderColor = ColorTokens.BorderSubtle,
            PlaceholderColor = ColorTokens.TextDisabled,
            Font = TypographyTokens.Input
        };
    }
}
