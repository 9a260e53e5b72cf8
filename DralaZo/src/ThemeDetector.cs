/*
 * Reports whether Windows apps use dark mode by reading the current user's AppsUseLightTheme
 * registry value, where 0 means dark.
 */
using Microsoft.Win32;

namespace DralaZo
{
    public static class ThemeDetector
    {
        public static bool IsDarkThemeEnabled()
        {
            object valor = Registry.GetValue(
                @"HKEY_CURRENT_USER\Software\Microsoft\Windows\CurrentVersion\Themes\Personalize",
                "AppsUseLightTheme", 1);

            // A missing value yields the default 1, and any non-integer result falls through, so
            // both report light.
            if (valor is int val)
                return val == 0;

            return false;
        }
    }
}
