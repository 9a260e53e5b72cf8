namespace DralaZo.Controles
{
    /// <summary>
    /// Control que se repinta con el tema activo (ModernFormStylizer lo llama en cada pasada).
    /// </summary>
    public interface IThemeable
    {
        void ApplyTheme();
    }

    /// <summary>
    /// Superficie de fondo de un contenedor (ver ControlExtensions.EstandarizarContenedorFluent).
    /// </summary>
    public enum SurfaceType
    {
        Surface,
        Background,
        SurfaceSecondary,
        SurfaceVariant,
        SurfaceElevated,
        Card,
        Elevated,
        Base,
        Section,
        Level3,
        Flat,
        Accent,
        DefaultContainerClr
    }

    /// <summary>
    /// Rol tipográfico de un VelreFenLabel. SubTitle es la otra grafía de Subtitle.
    /// </summary>
    public enum VelreFenLabelRole
    {
        Body,
        Title,
        Subtitle,
        Section,
        SectionTitle,
        BodyStrong,
        Caption,
        Hint,
        Helper,
        Field,
        MutedHelp,
        MetaValue,
        Muted,
        Status,
        Metric,
        KPI,
        Emphasis,
        Error,
        Success,
        Warning,
        SubTitle = Subtitle
    }

    /// <summary>
    /// Posición del icono en un VelreFenButton; left es la otra grafía de Left.
    /// </summary>
    public enum ButtonIconAlignment
    {
        Left,
        Right,
        Center,
        left = Left
    }

    /// <summary>
    /// Estado (color) de un VelreFenProgressBar.
    /// </summary>
    public enum ProgressBarState
    {
        Normal,
        Success,
        Warning,
        Danger
    }
}
