namespace DralaZo.Temas
{
    /// <summary>
    /// Temas de la aplicación. ThemePreferenceStore guarda el nombre como texto.
    /// </summary>
    public enum AppTheme
    {
        Corporate,
        Light,
        Dark,
        POS,
        HighContrast,
        System
    }
}
