/*
 * Holds the current theme as static state and answers every color property by reading the matching
 * token from one of five hard-coded ThemeDefinition palettes, looked up again on each read. Theme
 * changes from the CurrentTheme setter, SetTheme, ApplyTheme and ToggleTheme, plus forced
 * refreshes from RefreshTheme, all run OnThemeChanged. OnThemeChanged bumps ThemeVersion, calls
 * each ThemeChanged subscriber and then asks TitleBarManager to update title bars. System has no
 * palette of its own and is resolved to Dark or Light from ThemeDetector.IsDarkThemeEnabled
 * whenever it is read. The rest of the code is color math: hover and pressed shades, WCAG 2.1
 * luminance and contrast, alpha blending, and helpers that pick or shift a text color until it
 * reaches a contrast ratio.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace DralaZo.Temas
{
    /// <summary>
    /// Administrador centralizado de temas estándar de la aplicación.
    /// Todos los colores se leen desde los tokens de la ThemeDefinition activa.
    /// </summary>
    public static class ThemeManager
    {
        /// <summary>
        /// Starts as Corporate. Because a field initializer sets it directly, this starting value
        /// raises no ThemeChanged and does not bump ThemeVersion. After startup, the CurrentTheme
        /// setter is the only code here that assigns it.
        /// </summary>
        private static AppTheme _currentTheme = AppTheme.Corporate;
        /// <summary>
        /// Filled once by InicializarDefiniciones from the static constructor with Light, Dark,
        /// Corporate, POS and HighContrast; System has no entry. Several lookups fall back to the
        /// Light entry, so that entry must stay in the dictionary or those fallbacks throw
        /// KeyNotFoundException.
        /// </summary>
        private static readonly Dictionary<AppTheme, ThemeDefinition> _definitions = new();
        /// <summary>
        /// Assigned in the static constructor. It lists System as a choice even though _definitions
        /// holds no palette for it.
        /// </summary>
        private static readonly AppTheme[] _availableThemes;

        /// <summary>
        /// Evento que se dispara cuando cambia el tema
        /// </summary>
        public static event EventHandler ThemeChanged;

        /// <summary>
        /// Starts at 1 and rises by one on every OnThemeChanged call, forced refreshes included.
        /// Code can keep the number it last saw and compare it to tell whether a theme notification
        /// has happened since.
        /// </summary>
        public static int ThemeVersion { get; private set; } = 1;

        /// <summary>
        /// Tema actual. Cambiar notifica a todos los controles registrados.
        /// </summary>
        public static AppTheme CurrentTheme
        {
            get => _currentTheme;
            set
            {
                // Assigning the theme already in use is a no-op, with no version bump and no
                // event. That also means re-assigning System after the Windows mode changes does
                // nothing; RefreshTheme forces the notification instead.
                if (_currentTheme != value)
                {
                    // The field is updated before OnThemeChanged runs, so handlers that read the
                    // color properties already see the new palette.
                    _currentTheme = value;
                    OnThemeChanged();
                }
            }
        }

        /// <summary>
        /// Aplica un tema sin reiniciar ni reconstruir formularios.
        /// </summary>
        public static void SetTheme(AppTheme theme)
        {
            // Routes through the CurrentTheme setter, so asking for the theme already in use does
            // nothing.
            CurrentTheme = theme;
        }

        /// <summary>
        /// Aplica un tema sin reiniciar ni reconstruir formularios.
        /// Alias semántico de SetTheme.
        /// </summary>
        public static void ApplyTheme(AppTheme theme)
        {
            SetTheme(theme);
        }

        /// <summary>
        /// Alterna entre tema claro y oscuro.
        /// </summary>
        public static void ToggleTheme()
        {
            // Decides by IsDark, not by the theme's name. POS and HighContrast count as dark and
            // toggle to Light, Corporate toggles to Dark, and System toggles against whatever
            // ThemeDetector reports at that moment.
            CurrentTheme = IsDark ? AppTheme.Light : AppTheme.Dark;
        }

        /// <summary>
        /// Lista de todos los temas disponibles.
        /// </summary>
        public static IReadOnlyList<AppTheme> AvailableThemes => _availableThemes;

        /// <summary>
        /// Field initializers run before this body, so _definitions already exists when
        /// InicializarDefiniciones fills it. The first use of any ThemeManager member builds all
        /// the palettes.
        /// </summary>
        static ThemeManager()
        {
            // This is the order AvailableThemes returns, with System last.
            _availableThemes = new[]
            {
                AppTheme.Light,
                AppTheme.Dark,
                AppTheme.Corporate,
                AppTheme.POS,
                AppTheme.HighContrast,
                AppTheme.System
            };

            InicializarDefiniciones();
        }

        /// <summary>
        /// Obtiene la definición completa para un tema dado.
        /// </summary>
        public static ThemeDefinition GetDefinition(AppTheme theme)
        {
            // System is mapped to Dark or Light first because _definitions stores no System
            // palette. Two calls with System can therefore return different definitions if the
            // detector's answer changed in between.
            if (theme == AppTheme.System)
            {
                theme = ThemeDetector.IsDarkThemeEnabled() ? AppTheme.Dark : AppTheme.Light;
            }
            // Any AppTheme value without an entry gets the Light palette rather than an exception.
            return _definitions.TryGetValue(theme, out var def) ? def : _definitions[AppTheme.Light];
        }

        /// <summary>
        /// Nombre descriptivo de un tema para mostrar en la UI.
        /// </summary>
        public static string GetDisplayName(AppTheme theme)
        {
            // System gets a fixed label because it has no definition whose Name could be shown.
            if (theme == AppTheme.System) return "Sistema (según Windows)";
            // Falls back to the enum member's name when the theme has no definition or its Name is
            // null, empty or whitespace.
            return _definitions.TryGetValue(theme, out var def) && !string.IsNullOrWhiteSpace(def.Name)
                ? def.Name
                : theme.ToString();
        }

        /// <summary>
        /// Fuerza refresco visual global.
        /// </summary>
        public static void RefreshTheme()
        {
            // Skips the same-value check in CurrentTheme, so it notifies even when the theme is
            // unchanged. This is what lets a System selection pick up a changed Windows light or
            // dark setting.
            OnThemeChanged();
        }

        private static void OnThemeChanged()
        {
            // Bumped before any handler runs, so a handler that reads ThemeVersion sees the new
            // number.
            ThemeVersion++;

            if (ThemeChanged is not null)
            {
                // GetInvocationList returns a separate array of delegates. Removing a handler
                // inside the loop therefore does not disturb the iteration, and each subscriber is
                // called on its own.
                foreach (var del in ThemeChanged.GetInvocationList())
                {
                    // An exception from one handler, or from the disposal check, is caught here.
                    // The rest of the list and the title-bar update still run.
                    try
                    {
                        // Only handlers whose Target is itself a Control are checked; static
                        // handlers have a null Target and are always invoked. A disposed or
                        // disposing control is unsubscribed instead of called, so the static event
                        // stops holding a reference to it.
                        if (del.Target is Control ctrl && (ctrl.IsDisposed || ctrl.Disposing))
                        {
                            // Removing through the event is allowed mid-loop because the loop
                            // walks the copied invocation list.
                            ThemeChanged -= (EventHandler)del;
                            continue;
                        }
                        // The sender is null since the manager is static. DynamicInvoke wraps a
                        // handler's exception in TargetInvocationException, which the catch below
                        // absorbs.
                        del.DynamicInvoke(null, EventArgs.Empty);
                    }
                    catch (Exception)
                    {
                    }
                }
            }

            // Runs after all handlers, and also when there are none, so title bars are updated
            // even if nothing subscribed.
            TitleBarManager.UpdateAllFormsTitleBar();
        }

        // ==========================================
        // MÉTODOS DE UTILIDAD DE TEMA
        // ==========================================

        /// <summary>
        /// Verifica si el tema actual es oscuro
        /// </summary>
        public static bool IsDark
        {
            get
            {
                // Uses a fixed mapping from _currentTheme rather than each definition's IsDark
                // flag. The two agree for all five palettes here: POS, Dark and HighContrast are
                // dark, while Light and Corporate are not. Unknown enum values count as light.
                return _currentTheme switch
                {
                    AppTheme.System => ThemeDetector.IsDarkThemeEnabled(),
                    AppTheme.Dark => true,
                    AppTheme.HighContrast => true,
                    AppTheme.POS => true,
                    AppTheme.Corporate => false,
                    AppTheme.Light => false,
                    _ => false
                };
            }
        }

        /// <summary>
        /// Obtiene el tema efectivo (resuelve Sistema al tema real)
        /// </summary>
        public static AppTheme EffectiveTheme
        {
            get
            {
                // Resolved on every read, not cached. Each color property read while System is
                // selected queries ThemeDetector again.
                if (_currentTheme == AppTheme.System)
                {
                    // Same resolution GetDefinition uses, so both agree at the moment of the call.
                    return ThemeDetector.IsDarkThemeEnabled() ? AppTheme.Dark : AppTheme.Light;
                }
                // All other values pass through unchanged, even ones with no palette;
                // ActiveDefinition falls back to Light for those.
                return _currentTheme;
            }
        }

        /// <summary>
        /// Definición del tema efectivo actual (para acceso rápido).
        /// </summary>
        public static ThemeDefinition ActiveDefinition =>
            _definitions.TryGetValue(EffectiveTheme, out var def) ? def : _definitions[AppTheme.Light];

        // ==========================================
        // COLORES DE ACCIÓN / PRIMARIO
        // ==========================================

        public static Color Primary => ActiveDefinition.Primary;
        /// <summary>
        /// Like every color property in this class, this reads ActiveDefinition at call time. A
        /// color already copied into a control keeps the old palette until the control reads it
        /// again after ThemeChanged.
        /// </summary>
        public static Color PrimaryHover => ActiveDefinition.PrimaryHover;
        /// <summary>
        /// PrimaryPressed and PrimaryActive return the same token, so the two can never differ.
        /// </summary>
        public static Color PrimaryPressed => ActiveDefinition.PrimaryActive;   // alias principal
        public static Color PrimaryActive => ActiveDefinition.PrimaryActive;   // alias compatibilidad
        public static Color PrimaryDisabled => ActiveDefinition.PrimaryDisabled;
        /// <summary>
        /// PrimaryLight and PrimarySoft are the same token.
        /// </summary>
        public static Color PrimaryLight => ActiveDefinition.PrimarySoft;     // alias principal
        public static Color PrimarySoft => ActiveDefinition.PrimarySoft;      // alias compatibilidad

        public static Color Secondary => ActiveDefinition.Secondary;
        public static Color Accent => ActiveDefinition.Accent;

        // Semánticos
        public static Color Success => ActiveDefinition.Success;
        public static Color SuccessHover => ActiveDefinition.SuccessHover;
        public static Color SuccessActive => ActiveDefinition.SuccessActive;
        public static Color SuccessSoft => ActiveDefinition.SuccessSoft;
        /// <summary>
        /// SuccessLight, like InfoLight below, is the Soft token under another name.
        /// </summary>
        public static Color SuccessLight => ActiveDefinition.SuccessSoft;     // alias principal
        public static Color Warning => ActiveDefinition.Warning;
        public static Color WarningHover => ActiveDefinition.WarningHover;
        public static Color WarningActive => ActiveDefinition.WarningActive;
        public static Color WarningSoft => ActiveDefinition.WarningSoft;
        public static Color WarningBg => ActiveDefinition.WarningBg;
        public static Color Danger => ActiveDefinition.Danger;
        public static Color DangerHover => ActiveDefinition.DangerHover;
        public static Color DangerActive => ActiveDefinition.DangerActive;
        public static Color DangerSoft => ActiveDefinition.DangerSoft;
        public static Color Error => ActiveDefinition.Error;           // alias compatibilidad
        public static Color ErrorLight => ActiveDefinition.ErrorLight;    // alias compatibilidad
        public static Color Info => ActiveDefinition.Info;
        public static Color InfoHover => ActiveDefinition.InfoHover;
        public static Color InfoActive => ActiveDefinition.InfoActive;
        public static Color InfoSoft => ActiveDefinition.InfoSoft;
        public static Color InfoLight => ActiveDefinition.InfoSoft;         // alias principal

        // ==========================================
        // COLORES DE FONDO Y SUPERFICIE
        // ==========================================

        public static Color Background => ActiveDefinition.Background;
        /// <summary>
        /// Despite its name this reads SurfaceSecondary, not a background token. In Light that is
        /// (241, 243, 245), while Background is (248, 249, 251).
        /// </summary>
        public static Color BackgroundSecondary => ActiveDefinition.SurfaceSecondary; // compatibilidad
        public static Color Surface => ActiveDefinition.Surface;
        public static Color SurfaceSecondary => ActiveDefinition.SurfaceSecondary;
        public static Color SurfaceVariant => ActiveDefinition.SurfaceVariant;
        public static Color SurfaceElevated => ActiveDefinition.SurfaceElevated;
        /// <summary>
        /// Panel is the same token as Surface.
        /// </summary>
        public static Color Panel => ActiveDefinition.Surface;              // compatibilidad

        // ==========================================
        // BORDES
        // ==========================================

        public static Color Border => ActiveDefinition.Border;
        public static Color BorderStrong => ActiveDefinition.BorderStrong;
        public static Color BorderFocus => ActiveDefinition.BorderFocus;
        public static Color BorderDisabled => ActiveDefinition.BorderDisabled;
        public static Color BorderSubtle => ActiveDefinition.BorderSubtle;
        /// <summary>
        /// BorderLight maps to BorderSubtle and BorderDark to BorderFocus. BorderDark therefore
        /// follows the theme's focus color, e.g. (79, 70, 229) in Light and (255, 255, 0) in
        /// HighContrast.
        /// </summary>
        public static Color BorderLight => ActiveDefinition.BorderSubtle;  // compatibilidad
        public static Color BorderDark => ActiveDefinition.BorderFocus;   // compatibilidad

        // ==========================================
        // TEXTO
        // ==========================================

        public static Color TextPrimary => ActiveDefinition.TextPrimary;
        public static Color TextSecondary => ActiveDefinition.TextSecondary;
        public static Color TextDisabled => ActiveDefinition.TextDisabled;
        /// <summary>
        /// Disabled is the TextDisabled token, a text color rather than a fill or border.
        /// </summary>
        public static Color Disabled => ActiveDefinition.TextDisabled;    // compatibilidad
        public static Color Placeholder => ActiveDefinition.Placeholder;
        public static Color TextOnPrimary => ActiveDefinition.TextOnPrimary;
        public static Color TextOnDanger => ActiveDefinition.TextOnDanger;
        public static Color TextOnSuccess => ActiveDefinition.TextOnSuccess;
        public static Color TextOnWarning => ActiveDefinition.TextOnWarning;
        public static Color TextOnInfo => ActiveDefinition.TextOnInfo;

        // ==========================================
        // INPUTS
        // ==========================================

        public static Color InputBackground => ActiveDefinition.InputBackground;
        public static Color InputBorder => ActiveDefinition.InputBorder;
        public static Color InputBorderFocus => ActiveDefinition.InputBorderFocus;
        public static Color InputDisabled => ActiveDefinition.InputDisabled;

        // ==========================================
        // SELECCIÓN
        // ==========================================

        public static Color SelectionBg => ActiveDefinition.SelectionBackground;  // alias principal
        public static Color SelectionFg => ActiveDefinition.SelectionForeground;  // alias principal
        /// <summary>
        /// GridSelection and GridSelectionBackground are the same token as SelectionBg.
        /// </summary>
        public static Color GridSelection => ActiveDefinition.SelectionBackground;  // compatibilidad
        public static Color GridRow => ActiveDefinition.GridRow;
        /// <summary>
        /// GridAlternate, GridAlternateRow and GridAlternatingRowBackground all read
        /// GridAlternateRow.
        /// </summary>
        public static Color GridAlternate => ActiveDefinition.GridAlternateRow;   // alias principal
        public static Color GridAlternateRow => ActiveDefinition.GridAlternateRow;   // compatibilidad
        public static Color GridHeader => ActiveDefinition.GridHeader;
        public static Color GridBorder => ActiveDefinition.GridBorder;
        public static Color GridSelectionBackground => ActiveDefinition.SelectionBackground; // alias compatibilidad
        public static Color GridAlternatingRowBackground => ActiveDefinition.GridAlternateRow; // alias compatibilidad

        // ==========================================
        // MENÚ Y BARRA
        // ==========================================

        public static Color MenuBackground => ActiveDefinition.MenuBackground;
        public static Color MenuHover => ActiveDefinition.MenuHover;
        public static Color Toolbar => ActiveDefinition.Toolbar;
        /// <summary>
        /// TitleBar is only a palette token here; OnThemeChanged separately calls TitleBarManager
        /// after each notification.
        /// </summary>
        public static Color TitleBar => ActiveDefinition.TitleBar;

        // ==========================================
        // SISTEMA DE NOTIFICACIONES
        // ==========================================

        public static Color NotificationSuccess => ActiveDefinition.NotificationSuccess;
        public static Color NotificationWarning => ActiveDefinition.NotificationWarning;
        public static Color NotificationError => ActiveDefinition.NotificationError;
        public static Color NotificationInfo => ActiveDefinition.NotificationInfo;

        // ==========================================
        // OVERLAY / MODAL / SCROLLBAR
        // ==========================================

        public static Color OverlayBackground => ActiveDefinition.OverlayBackground;
        /// <summary>
        /// The OverlayBackground token just above is the only one set with alpha below 255 in these
        /// palettes, from 140 in Light and Corporate up to 220 in HighContrast. Passed to
        /// GetContrastingTextColor or EnsureContrast, it triggers their BlendOver step.
        /// </summary>
        public static Color ModalBackground => ActiveDefinition.ModalBackground;
        public static Color ScrollbarBackground => ActiveDefinition.ScrollbarBackground;
        public static Color ScrollbarThumb => ActiveDefinition.ScrollbarThumb;
        public static Color ScrollbarThumbHover => ActiveDefinition.ScrollbarThumbHover;

        // ==========================================
        // FOCUS RING & INTERACCIÓN GLOBAL
        // ==========================================

        public static Color FocusRing => ActiveDefinition.FocusRing;
        /// <summary>
        /// ButtonNeutral reuses SurfaceVariant; in Light that is (229, 231, 235).
        /// </summary>
        public static Color ButtonNeutral => ActiveDefinition.SurfaceVariant;

        // ==========================================
        // MÉTODOS AUXILIARES DE ESTADO
        // ==========================================

        public static Color GetHoverColor(Color baseColor)
        {
            // Dark themes shift toward white and light themes toward black by 12%. Example: Light
            // Primary (79, 70, 229) darkens to (69, 61, 201), since 79 × 0.88 = 69.52 truncates to
            // 69.
            return IsDark ? Lighten(baseColor, 0.12f) : Darken(baseColor, 0.12f);
        }

        public static Color GetPressedColor(Color baseColor)
        {
            // Same direction rule at 22%: Light Primary (79, 70, 229) becomes (61, 54, 178).
            return IsDark ? Lighten(baseColor, 0.22f) : Darken(baseColor, 0.22f);
        }

        /// <summary>
        /// Moves each channel the given fraction of the way to 255 and keeps alpha. Example: Dark
        /// Primary (84, 88, 236) at 0.12 gives (104, 108, 238), since 84 + 171 × 0.12 = 104.52
        /// truncates to 104.
        /// </summary>
        public static Color Lighten(Color color, float factor)
        {
            // The int cast truncates, so fractional results round down for non-negative values.
            int r = (int)(color.R + (255 - color.R) * factor);
            int g = (int)(color.G + (255 - color.G) * factor);
            int b = (int)(color.B + (255 - color.B) * factor);
            // Min guards factors above 1: factor 2 on R = 100 gives 100 + 155 × 2 = 410, clamped
            // to 255. Factor 1 yields white, and factor 0 returns the same channels.
            return Color.FromArgb(color.A, Math.Min(255, r), Math.Min(255, g), Math.Min(255, b));
        }

        /// <summary>
        /// Scales each channel by 1 − factor and keeps alpha. Factor 0 leaves the color unchanged
        /// and factor 1 yields black.
        /// </summary>
        public static Color Darken(Color color, float factor)
        {
            int r = (int)(color.R * (1 - factor));
            int g = (int)(color.G * (1 - factor));
            int b = (int)(color.B * (1 - factor));
            // Max matters for factors above 1, where 1 − factor is negative: factor 1.5 on R = 200
            // gives −100, clamped to 0.
            return Color.FromArgb(color.A, Math.Max(0, r), Math.Max(0, g), Math.Max(0, b));
        }

        // ==========================================
        // ACCESIBILIDAD (WCAG 2.1)
        // ==========================================

        /// <summary>
        /// Calcula la luminancia relativa de un color según WCAG 2.1.
        /// </summary>
        public static double ObtenerLuminancia(Color c)
        {
            // Alpha is ignored, so a translucent color is measured as if it were opaque. The
            // contrast pickers below blend translucent backgrounds before measuring.
            double r = c.R / 255.0;
            double g = c.G / 255.0;
            double b = c.B / 255.0;

            // Undoes the sRGB transfer curve: values at or below 0.03928 are divided by 12.92, and
            // the rest go through the 2.4 power. Example: 17 / 255 ≈ 0.0667 is above the cut and
            // linearizes to about 0.0056.
            r = (r <= 0.03928) ? r / 12.92 : Math.Pow((r + 0.055) / 1.055, 2.4);
            g = (g <= 0.03928) ? g / 12.92 : Math.Pow((g + 0.055) / 1.055, 2.4);
            b = (b <= 0.03928) ? b / 12.92 : Math.Pow((b + 0.055) / 1.055, 2.4);

            // The weights sum to 1, so the result runs from 0 for black to 1 for white. The
            // near-black text color (17, 17, 17) used below scores about 0.0056.
            return 0.2126 * r + 0.7152 * g + 0.0722 * b;
        }

        /// <summary>
        /// Calcula el ratio de contraste entre dos colores según WCAG 2.1.
        /// </summary>
        public static double CalcularRatioContraste(Color primerPlano, Color fondo)
        {
            double luminanciaPrim = ObtenerLuminancia(primerPlano);
            double luminanciaFondo = ObtenerLuminancia(fondo);
            // Taking max and min makes the argument order irrelevant. The ratio runs from 1 for
            // equal luminance to 21 for black on white (1.05 / 0.05).
            double lMax = Math.Max(luminanciaPrim, luminanciaFondo);
            double lMin = Math.Min(luminanciaPrim, luminanciaFondo);
            // The 0.05 offset keeps a black color from dividing by zero. White on (17, 17, 17)
            // gives 1.05 / 0.0556 ≈ 18.9.
            return (lMax + 0.05) / (lMin + 0.05);
        }

        /// <summary>
        /// Valida si el texto cumple AA normal (>= 4.5:1).
        /// </summary>
        public static bool CumpleWCAGAA(Color texto, Color fondo)
        {
            // Uses the fixed 4.5 threshold for normal text. IsLargeText is not consulted here, so
            // callers that want the 3:1 large-text bar must check it themselves.
            return CalcularRatioContraste(texto, fondo) >= 4.5;
        }

        public static bool IsLargeText(Font font)
        {
            if (font == null)
            {
                // A null font counts as normal-size text.
                return false;
            }

            // True from 18 pt up, or from 14 pt when bold: 14 pt bold is large, 16 pt regular is
            // not. SizeInPoints lets fonts created in other units be compared in points.
            return font.SizeInPoints >= 18f || (font.SizeInPoints >= 14f && font.Bold);
        }

        /// <summary>
        /// Mezcla alpha del color superior sobre el color base.
        /// </summary>
        public static Color BlendOver(Color foreground, Color background)
        {
            // An empty or transparent top color leaves the background as it is, including the
            // background's own alpha.
            if (foreground.IsEmpty || foreground == Color.Transparent)
            {
                return background;
            }

            // An opaque top color hides the background completely.
            if (foreground.A >= 255)
            {
                return foreground;
            }

            // Standard "over" compositing per channel; the background's alpha is not used.
            // Example: Light OverlayBackground (140, 15, 23, 42) over Light Background (248, 249,
            // 251) has alpha ≈ 0.549 and gives (120, 125, 136).
            double alpha = foreground.A / 255.0;
            // Math.Round defaults to banker's rounding, so an exact .5 goes to the even neighbor.
            int resultR = (int)Math.Round((foreground.R * alpha) + (background.R * (1 - alpha)));
            int resultG = (int)Math.Round((foreground.G * alpha) + (background.G * (1 - alpha)));
            int resultB = (int)Math.Round((foreground.B * alpha) + (background.B * (1 - alpha)));

            // Alpha is forced to 255, so the result is an opaque color the contrast functions can
            // measure directly.
            return Color.FromArgb(255,
                Math.Clamp(resultR, 0, 255),
                Math.Clamp(resultG, 0, 255),
                Math.Clamp(resultB, 0, 255));
        }

        /// <summary>
        /// Devuelve el color de texto con mayor legibilidad sobre el fondo.
        /// </summary>
        public static Color GetContrastingTextColor(Color background, double minRatio = 4.5)
        {
            // A translucent background is first composited over the current theme's Background.
            // The same overlay color can therefore yield different text colors under different
            // themes.
            Color bg = background.A < 255 || background == Color.Transparent
                ? BlendOver(background, Background)
                : background;

            // The dark candidate is near-black (17, 17, 17), not pure black; pure black is tried
            // only later as a fallback.
            Color darkText = Color.FromArgb(17, 17, 17);
            Color lightText = Color.White;

            double darkContrast = CalcularRatioContraste(darkText, bg);
            double lightContrast = CalcularRatioContraste(lightText, bg);

            // At the default 4.5 both candidates cannot pass together: white needs background
            // luminance of about 0.183 or less, and (17, 17, 17) needs about 0.200 or more. This
            // branch is reached only with a lower minRatio, such as 3.
            if (lightContrast >= minRatio && darkContrast >= minRatio)
            {
                // Example with minRatio 3 and background luminance 0.15: both candidates pass, and
                // 0.15 < 0.18 picks white.
                return ObtenerLuminancia(bg) < 0.18 ? lightText : darkText;
            }

            // Example: Light Primary (79, 70, 229) has luminance ≈ 0.117. White gives ≈ 6.3 and
            // the dark gray ≈ 3.0, so white is returned.
            if (lightContrast >= minRatio) return lightText;
            if (darkContrast >= minRatio) return darkText;

            // Pure black adds headroom on mid backgrounds. At luminance 0.19, white reaches ≈ 4.38
            // and the dark gray ≈ 4.32, both under 4.5, but black reaches 0.24 / 0.05 = 4.8.
            Color blackText = Color.Black;
            if (CalcularRatioContraste(blackText, bg) >= minRatio) return blackText;

            // Reached only when no candidate meets minRatio, e.g. a high ratio such as 7 on a
            // mid-luminance background. It compares white with the dark gray but returns pure
            // black in place of the gray.
            return lightContrast >= darkContrast ? lightText : blackText;
        }

        /// <summary>
        /// Ajusta el foreground manteniendo el matiz, pero asegurando contraste >= minRatio.
        /// </summary>
        public static Color EnsureContrast(Color desiredForeground, Color background, double minRatio = 4.5)
        {
            // Same translucent-background handling as GetContrastingTextColor. The calls below
            // pass this already opaque bg, so nothing is blended twice.
            Color bg = background.A < 255 || background == Color.Transparent
                ? BlendOver(background, Background)
                : background;

            // An empty or transparent desired color means no preference, so the generic best text
            // color is returned.
            if (desiredForeground.IsEmpty || desiredForeground == Color.Transparent)
            {
                return GetContrastingTextColor(bg, minRatio);
            }

            // The desired color's alpha is dropped; both the contrast check and the returned color
            // use the opaque version.
            Color fg = Color.FromArgb(255, desiredForeground.R, desiredForeground.G, desiredForeground.B);
            // A color that already passes is returned unchanged apart from the forced alpha.
            if (CalcularRatioContraste(fg, bg) >= minRatio) return fg;

            byte max = Math.Max(fg.R, Math.Max(fg.G, fg.B));
            byte min = Math.Min(fg.R, Math.Min(fg.G, fg.B));
            // A channel spread of 24 or less counts as gray. (120, 128, 130) has spread 10 and is
            // gray; Light Warning (245, 158, 11) has spread 234 and is not.
            bool isNeutralGray = (max - min) <= 24;

            if (isNeutralGray)
            {
                // For a gray there is no hue to keep, so the theme's primary text color is tried
                // before the generic choice. The result can differ a lot from the desired gray.
                Color themeText = ActiveDefinition.TextPrimary;
                if (CalcularRatioContraste(themeText, bg) >= minRatio) return themeText;
                return GetContrastingTextColor(bg, minRatio);
            }

            // Shifts toward white when background luminance is below 0.25, otherwise toward (17,
            // 17, 17). This cut is 0.25, not the 0.18 used in GetContrastingTextColor.
            Color target = ObtenerLuminancia(bg) < 0.25 ? Color.White : Color.FromArgb(17, 17, 17);

            // Sixteen evenly spaced steps; the first candidate that passes is returned, so the
            // color moves only as far as this grid requires. Step 16 is exactly the target color.
            for (int step = 1; step <= 16; step++)
            {
                double blend = step / 16.0;
                // Linear mix per channel. Example: Light Warning (245, 158, 11) toward (17, 17,
                // 17) at step 1 (0.0625) gives (231, 149, 11), since 245 − 228 × 0.0625 = 230.75
                // rounds to 231.
                int r = (int)Math.Round(fg.R + ((target.R - fg.R) * blend));
                int g = (int)Math.Round(fg.G + ((target.G - fg.G) * blend));
                int b = (int)Math.Round(fg.B + ((target.B - fg.B) * blend));

                Color candidate = Color.FromArgb(255,
                    Math.Clamp(r, 0, 255),
                    Math.Clamp(g, 0, 255),
                    Math.Clamp(b, 0, 255));

                if (CalcularRatioContraste(candidate, bg) >= minRatio)
                {
                    return candidate;
                }
            }

            // Reached when even the pure target misses minRatio, such as a high ratio on a
            // mid-luminance background. The generic picker may then return white or pure black.
            return GetContrastingTextColor(bg, minRatio);
        }

        /// <summary>
        /// Resuelve el color de fondo efectivo subiendo por jerarquía de controles.
        /// </summary>
        public static Color GetEffectiveBackColor(Control control)
        {
            // A null control skips the loop and returns the theme Background.
            Control? current = control;
            while (current != null)
            {
                Color c = current.BackColor;
                // Only a fully opaque, non-empty color ends the walk. A translucent BackColor is
                // skipped rather than blended, so some ancestor's color is used instead.
                if (!c.IsEmpty && c != Color.Transparent && c.A == 255)
                {
                    return c;
                }
                // Moves up one parent at a time; the walk ends after the top-level control, whose
                // Parent is null.
                current = current.Parent;
            }

            // When no control in the chain has an opaque color, the current theme's Background is
            // returned.
            return Background;
        }

        // ==========================================
        // INICIALIZACIÓN DE DEFINICIONES
        // ==========================================

        private static void InicializarDefiniciones()
        {
            // =============================================
            // LIGHT — Fluent Clean / modern SaaS
            // =============================================
            _definitions[AppTheme.Light] = new ThemeDefinition
            {
                Theme = AppTheme.Light,
                Name = "Claro (Fluent Clean)",
                IsDark = false,

                Background = Color.FromArgb(248, 249, 251),
                Surface = Color.FromArgb(255, 255, 255),
                SurfaceSecondary = Color.FromArgb(241, 243, 245),
                SurfaceVariant = Color.FromArgb(229, 231, 235),
                SurfaceElevated = Color.FromArgb(255, 255, 255),

                TextPrimary = Color.FromArgb(31, 41, 55),
                TextSecondary = Color.FromArgb(75, 85, 99),
                TextDisabled = Color.FromArgb(148, 156, 168),
                TextOnPrimary = Color.FromArgb(255, 255, 255),
                TextOnDanger = Color.FromArgb(255, 255, 255),
                TextOnSuccess = Color.FromArgb(255, 255, 255),
                TextOnWarning = Color.FromArgb(17, 17, 17),
                TextOnInfo = Color.FromArgb(255, 255, 255),

                Border = Color.FromArgb(226, 229, 233),
                BorderStrong = Color.FromArgb(180, 188, 198),
                BorderFocus = Color.FromArgb(79, 70, 229),
                BorderDisabled = Color.FromArgb(229, 231, 235),

                // Primario — Indigo
                Primary = Color.FromArgb(79, 70, 229),
                PrimaryHover = Color.FromArgb(67, 56, 202),
                PrimaryActive = Color.FromArgb(55, 48, 163),
                PrimarySoft = Color.FromArgb(238, 242, 255),
                PrimaryDisabled = Color.FromArgb(199, 210, 254),
                BorderSubtle = Color.FromArgb(238, 242, 246),

                // Secundario
                Secondary = Color.FromArgb(75, 85, 99),
                Accent = Color.FromArgb(79, 70, 229),

                // Semánticos
                Success = Color.FromArgb(21, 128, 61),
                SuccessHover = Color.FromArgb(22, 101, 52),
                SuccessActive = Color.FromArgb(20, 83, 45),
                SuccessSoft = Color.FromArgb(220, 252, 231),

                Warning = Color.FromArgb(245, 158, 11),
                WarningHover = Color.FromArgb(217, 119, 6),
                WarningActive = Color.FromArgb(195, 105, 5),
                WarningSoft = Color.FromArgb(254, 243, 199),

                Danger = Color.FromArgb(220, 38, 38),
                DangerHover = Color.FromArgb(185, 28, 28),
                DangerActive = Color.FromArgb(153, 27, 27),
                DangerSoft = Color.FromArgb(254, 226, 226),

                Info = Color.FromArgb(3, 105, 161),
                InfoHover = Color.FromArgb(7, 89, 133),
                InfoActive = Color.FromArgb(12, 74, 110),
                InfoSoft = Color.FromArgb(224, 242, 254),

                // Inputs
                InputBackground = Color.FromArgb(255, 255, 255),
                InputBorder = Color.FromArgb(209, 213, 219),
                InputBorderFocus = Color.FromArgb(79, 70, 229),
                InputDisabled = Color.FromArgb(243, 244, 246),

                // Selección
                SelectionBackground = Color.FromArgb(238, 242, 255),
                SelectionForeground = Color.FromArgb(55, 48, 163),

                // Grid
                GridHeader = Color.FromArgb(241, 243, 245),
                GridRow = Color.FromArgb(255, 255, 255),
                GridAlternateRow = Color.FromArgb(248, 249, 251),
                GridBorder = Color.FromArgb(226, 229, 233),

                // Menú
                MenuBackground = Color.FromArgb(255, 255, 255),
                MenuHover = Color.FromArgb(238, 242, 255),
                Toolbar = Color.FromArgb(248, 249, 251),
                TitleBar = Color.FromArgb(248, 249, 251),

                // Overlay / Modal / Scrollbar
                OverlayBackground = Color.FromArgb(140, 15, 23, 42),
                ModalBackground = Color.FromArgb(255, 255, 255),
                ScrollbarBackground = Color.FromArgb(241, 243, 245),
                ScrollbarThumb = Color.FromArgb(209, 213, 219),
                ScrollbarThumbHover = Color.FromArgb(156, 163, 175)
            };

            // =============================================
            // DARK — Deep Dark / developer + ERP + control de inventario
            // =============================================
            _definitions[AppTheme.Dark] = new ThemeDefinition
            {
                Theme = AppTheme.Dark,
                Name = "Oscuro (Deep Dark)",
                IsDark = true,

                Background = Color.FromArgb(13, 17, 23),
                Surface = Color.FromArgb(22, 27, 34),
                SurfaceSecondary = Color.FromArgb(17, 24, 39),
                SurfaceVariant = Color.FromArgb(33, 38, 45),
                SurfaceElevated = Color.FromArgb(28, 33, 40),

                TextPrimary = Color.FromArgb(230, 237, 243),
                TextSecondary = Color.FromArgb(156, 166, 178),
                TextDisabled = Color.FromArgb(110, 118, 129),
                TextOnPrimary = Color.FromArgb(255, 255, 255),
                TextOnDanger = Color.FromArgb(255, 255, 255),
                TextOnSuccess = Color.FromArgb(17, 17, 17),
                TextOnWarning = Color.FromArgb(17, 17, 17),
                TextOnInfo = Color.FromArgb(17, 17, 17),

                Border = Color.FromArgb(48, 54, 61),
                BorderStrong = Color.FromArgb(88, 96, 106),
                BorderFocus = Color.FromArgb(129, 140, 248),
                BorderDisabled = Color.FromArgb(33, 38, 45),
                BorderSubtle = Color.FromArgb(38, 44, 54),

                // Primario — Indigo suavizado dark
                Primary = Color.FromArgb(84, 88, 236),
                PrimaryHover = Color.FromArgb(71, 75, 222),
                PrimaryActive = Color.FromArgb(58, 62, 200),
                PrimarySoft = Color.FromArgb(30, 27, 75),
                PrimaryDisabled = Color.FromArgb(49, 46, 129),

                // Secundario
                Secondary = Color.FromArgb(139, 148, 158),
                Accent = Color.FromArgb(129, 140, 248),

                // Semánticos
                Success = Color.FromArgb(63, 185, 80),
                SuccessHover = Color.FromArgb(74, 194, 91),
                SuccessActive = Color.FromArgb(87, 204, 102),
                SuccessSoft = Color.FromArgb(18, 53, 31),

                Warning = Color.FromArgb(210, 153, 34),
                WarningHover = Color.FromArgb(219, 168, 58),
                WarningActive = Color.FromArgb(228, 183, 82),
                WarningSoft = Color.FromArgb(59, 46, 18),

                Danger = Color.FromArgb(218, 54, 51),
                DangerHover = Color.FromArgb(195, 42, 40),
                DangerActive = Color.FromArgb(170, 32, 30),
                DangerSoft = Color.FromArgb(61, 23, 23),

                Info = Color.FromArgb(88, 166, 255),
                InfoHover = Color.FromArgb(121, 184, 255),
                InfoActive = Color.FromArgb(154, 199, 255),
                InfoSoft = Color.FromArgb(16, 42, 67),

                // Inputs
                InputBackground = Color.FromArgb(22, 27, 34),
                InputBorder = Color.FromArgb(58, 66, 74),
                InputBorderFocus = Color.FromArgb(129, 140, 248),
                InputDisabled = Color.FromArgb(13, 17, 23),

                // Selección
                SelectionBackground = Color.FromArgb(30, 27, 75),
                SelectionForeground = Color.FromArgb(230, 237, 243),

                // Grid
                GridHeader = Color.FromArgb(28, 33, 40),
                GridRow = Color.FromArgb(22, 27, 34),
                GridAlternateRow = Color.FromArgb(17, 24, 39),
                GridBorder = Color.FromArgb(48, 54, 61),

                // Menú
                MenuBackground = Color.FromArgb(22, 27, 34),
                MenuHover = Color.FromArgb(33, 38, 45),
                Toolbar = Color.FromArgb(22, 27, 34),
                TitleBar = Color.FromArgb(13, 17, 23),

                // Overlay / Modal / Scrollbar
                OverlayBackground = Color.FromArgb(180, 0, 0, 0),
                ModalBackground = Color.FromArgb(22, 27, 34),
                ScrollbarBackground = Color.FromArgb(22, 27, 34),
                ScrollbarThumb = Color.FromArgb(48, 54, 61),
                ScrollbarThumbHover = Color.FromArgb(72, 79, 88)
            };

            // =============================================
            // CORPORATE — Navy Executive SaaS
            // =============================================
            _definitions[AppTheme.Corporate] = new ThemeDefinition
            {
                Theme = AppTheme.Corporate,
                Name = "Corporativo (Navy Executive)",
                IsDark = false,

                Background = Color.FromArgb(240, 243, 248),
                Surface = Color.FromArgb(255, 255, 255),
                SurfaceSecondary = Color.FromArgb(230, 238, 248),
                SurfaceVariant = Color.FromArgb(225, 232, 242),
                SurfaceElevated = Color.FromArgb(245, 248, 253),

                TextPrimary = Color.FromArgb(15, 25, 40),
                TextSecondary = Color.FromArgb(70, 85, 105),
                TextDisabled = Color.FromArgb(150, 165, 185),
                TextOnPrimary = Color.FromArgb(255, 255, 255),
                TextOnDanger = Color.FromArgb(255, 255, 255),
                TextOnSuccess = Color.FromArgb(255, 255, 255),
                TextOnWarning = Color.FromArgb(17, 17, 17),
                TextOnInfo = Color.FromArgb(255, 255, 255),

                Border = Color.FromArgb(195, 205, 220),
                BorderStrong = Color.FromArgb(145, 162, 185),
                BorderFocus = Color.FromArgb(20, 50, 90),
                BorderDisabled = Color.FromArgb(220, 228, 238),
                BorderSubtle = Color.FromArgb(220, 228, 238),

                // Primario — Navy ejecutivo
                Primary = Color.FromArgb(20, 50, 90),
                PrimaryHover = Color.FromArgb(15, 40, 75),
                PrimaryActive = Color.FromArgb(10, 30, 60),
                PrimarySoft = Color.FromArgb(230, 238, 248),
                PrimaryDisabled = Color.FromArgb(150, 170, 195),

                // Secundario — Slate premium
                Secondary = Color.FromArgb(70, 90, 120),
                Accent = Color.FromArgb(0, 130, 130),

                // Semánticos
                Success = Color.FromArgb(20, 115, 60),
                SuccessHover = Color.FromArgb(16, 95, 48),
                SuccessActive = Color.FromArgb(12, 75, 36),
                SuccessSoft = Color.FromArgb(230, 245, 235),

                Warning = Color.FromArgb(217, 130, 12),
                WarningHover = Color.FromArgb(235, 148, 22),
                WarningActive = Color.FromArgb(195, 112, 8),
                WarningSoft = Color.FromArgb(255, 245, 220),

                Danger = Color.FromArgb(180, 30, 30),
                DangerHover = Color.FromArgb(150, 25, 25),
                DangerActive = Color.FromArgb(120, 20, 20),
                DangerSoft = Color.FromArgb(250, 230, 230),

                Info = Color.FromArgb(20, 50, 90),
                InfoHover = Color.FromArgb(15, 40, 75),
                InfoActive = Color.FromArgb(10, 30, 60),
                InfoSoft = Color.FromArgb(230, 238, 248),

                // Inputs
                InputBackground = Color.FromArgb(255, 255, 255),
                InputBorder = Color.FromArgb(195, 205, 220),
                InputBorderFocus = Color.FromArgb(20, 50, 90),
                InputDisabled = Color.FromArgb(240, 243, 248),

                // Selección
                SelectionBackground = Color.FromArgb(190, 215, 245),
                SelectionForeground = Color.FromArgb(15, 25, 40),

                // Grid
                GridHeader = Color.FromArgb(215, 225, 240),
                GridRow = Color.FromArgb(255, 255, 255),
                GridAlternateRow = Color.FromArgb(245, 248, 253),
                GridBorder = Color.FromArgb(195, 205, 220),

                // Menú
                MenuBackground = Color.FromArgb(240, 243, 248),
                MenuHover = Color.FromArgb(225, 232, 242),
                Toolbar = Color.FromArgb(240, 243, 248),
                TitleBar = Color.FromArgb(240, 243, 248),

                // Overlay / Modal / Scrollbar
                OverlayBackground = Color.FromArgb(140, 15, 25, 40),
                ModalBackground = Color.FromArgb(255, 255, 255),
                ScrollbarBackground = Color.FromArgb(230, 238, 248),
                ScrollbarThumb = Color.FromArgb(195, 205, 220),
                ScrollbarThumbHover = Color.FromArgb(160, 175, 195)
            };

            // =============================================
            // POS — Punto de Venta Retail Profesional
            // =============================================
            _definitions[AppTheme.POS] = new ThemeDefinition
            {
                Theme = AppTheme.POS,
                Name = "Punto de Venta (POS Retail)",
                IsDark = true,

                Background = Color.FromArgb(18, 18, 20),
                Surface = Color.FromArgb(32, 32, 36),
                SurfaceSecondary = Color.FromArgb(26, 26, 30),
                SurfaceVariant = Color.FromArgb(45, 45, 50),
                SurfaceElevated = Color.FromArgb(55, 55, 62),

                TextPrimary = Color.FromArgb(245, 245, 247),
                TextSecondary = Color.FromArgb(180, 180, 190),
                TextDisabled = Color.FromArgb(110, 110, 120),
                TextOnPrimary = Color.FromArgb(17, 17, 17),
                TextOnDanger = Color.FromArgb(255, 255, 255),
                TextOnSuccess = Color.FromArgb(17, 17, 17),
                TextOnWarning = Color.FromArgb(17, 17, 17),
                TextOnInfo = Color.FromArgb(17, 17, 17),

                Border = Color.FromArgb(70, 70, 78),
                BorderStrong = Color.FromArgb(100, 100, 110),
                BorderFocus = Color.FromArgb(255, 130, 25),
                BorderDisabled = Color.FromArgb(50, 50, 58),
                BorderSubtle = Color.FromArgb(50, 50, 58),

                // Primario POS — Naranja Punto de Venta
                Primary = Color.FromArgb(255, 110, 0),
                PrimaryHover = Color.FromArgb(255, 132, 28),
                PrimaryActive = Color.FromArgb(255, 154, 56),
                PrimarySoft = Color.FromArgb(55, 28, 10),
                PrimaryDisabled = Color.FromArgb(90, 50, 20),

                // Secundario — Azul POS
                Secondary = Color.FromArgb(31, 111, 168),
                Accent = Color.FromArgb(0, 180, 136),

                // Semánticos
                Success = Color.FromArgb(46, 204, 113),
                SuccessHover = Color.FromArgb(62, 218, 128),
                SuccessActive = Color.FromArgb(82, 228, 142),
                SuccessSoft = Color.FromArgb(20, 50, 30),

                Warning = Color.FromArgb(241, 196, 15),
                WarningHover = Color.FromArgb(248, 208, 45),
                WarningActive = Color.FromArgb(252, 220, 80),
                WarningSoft = Color.FromArgb(50, 45, 10),

                Danger = Color.FromArgb(200, 42, 36),
                DangerHover = Color.FromArgb(216, 54, 48),
                DangerActive = Color.FromArgb(176, 34, 28),
                DangerSoft = Color.FromArgb(50, 20, 20),

                Info = Color.FromArgb(52, 152, 219),
                InfoHover = Color.FromArgb(74, 168, 232),
                InfoActive = Color.FromArgb(96, 184, 242),
                InfoSoft = Color.FromArgb(20, 40, 60),

                // Inputs
                InputBackground = Color.FromArgb(32, 32, 36),
                InputBorder = Color.FromArgb(75, 75, 84),
                InputBorderFocus = Color.FromArgb(255, 110, 0),
                InputDisabled = Color.FromArgb(18, 18, 20),

                // Selección
                SelectionBackground = Color.FromArgb(80, 45, 10),
                SelectionForeground = Color.FromArgb(255, 255, 255),

                // Grid
                GridHeader = Color.FromArgb(40, 40, 46),
                GridRow = Color.FromArgb(32, 32, 36),
                GridAlternateRow = Color.FromArgb(26, 26, 30),
                GridBorder = Color.FromArgb(60, 60, 68),

                // Menú
                MenuBackground = Color.FromArgb(32, 32, 36),
                MenuHover = Color.FromArgb(45, 45, 50),
                Toolbar = Color.FromArgb(32, 32, 36),
                TitleBar = Color.FromArgb(18, 18, 20),

                // Overlay / Modal / Scrollbar
                OverlayBackground = Color.FromArgb(200, 0, 0, 0),
                ModalBackground = Color.FromArgb(32, 32, 36),
                ScrollbarBackground = Color.FromArgb(32, 32, 36),
                ScrollbarThumb = Color.FromArgb(70, 70, 78),
                ScrollbarThumbHover = Color.FromArgb(90, 90, 100)
            };

            // =============================================
            // HIGH CONTRAST — Accesibilidad Pura
            // =============================================
            _definitions[AppTheme.HighContrast] = new ThemeDefinition
            {
                Theme = AppTheme.HighContrast,
                Name = "Alto Contraste (High Contrast)",
                IsDark = true,

                Background = Color.FromArgb(0, 0, 0),
                Surface = Color.FromArgb(15, 15, 15),
                SurfaceSecondary = Color.FromArgb(20, 20, 20),
                SurfaceVariant = Color.FromArgb(30, 30, 30),
                SurfaceElevated = Color.FromArgb(40, 40, 40),

                TextPrimary = Color.FromArgb(255, 255, 255),
                TextSecondary = Color.FromArgb(220, 220, 220),
                TextDisabled = Color.FromArgb(120, 120, 120),
                TextOnPrimary = Color.FromArgb(0, 0, 0),
                TextOnDanger = Color.FromArgb(0, 0, 0),
                TextOnSuccess = Color.FromArgb(0, 0, 0),
                TextOnWarning = Color.FromArgb(0, 0, 0),
                TextOnInfo = Color.FromArgb(0, 0, 0),

                Border = Color.FromArgb(255, 255, 255),
                BorderStrong = Color.FromArgb(255, 255, 255),
                BorderFocus = Color.FromArgb(255, 255, 0),
                BorderDisabled = Color.FromArgb(120, 120, 120),
                BorderSubtle = Color.FromArgb(180, 180, 180),

                // Primario accesibilidad alta
                Primary = Color.FromArgb(255, 255, 0),
                PrimaryHover = Color.FromArgb(230, 230, 0),
                PrimaryActive = Color.FromArgb(200, 200, 0),
                PrimarySoft = Color.FromArgb(40, 40, 0),
                PrimaryDisabled = Color.FromArgb(100, 100, 0),

                // Secundario
                Secondary = Color.FromArgb(0, 255, 255),
                Accent = Color.FromArgb(0, 255, 0),

                // Semánticos
                Success = Color.FromArgb(0, 255, 0),
                SuccessHover = Color.FromArgb(0, 220, 0),
                SuccessActive = Color.FromArgb(0, 180, 0),
                SuccessSoft = Color.FromArgb(0, 50, 0),

                Warning = Color.FromArgb(255, 255, 0),
                WarningHover = Color.FromArgb(230, 230, 0),
                WarningActive = Color.FromArgb(200, 200, 0),
                WarningSoft = Color.FromArgb(50, 50, 0),

                Danger = Color.FromArgb(255, 60, 60),
                DangerHover = Color.FromArgb(255, 95, 95),
                DangerActive = Color.FromArgb(255, 120, 120),
                DangerSoft = Color.FromArgb(60, 0, 0),

                Info = Color.FromArgb(0, 255, 255),
                InfoHover = Color.FromArgb(0, 220, 220),
                InfoActive = Color.FromArgb(0, 180, 180),
                InfoSoft = Color.FromArgb(0, 40, 40),

                // Inputs
                InputBackground = Color.FromArgb(0, 0, 0),
                InputBorder = Color.FromArgb(255, 255, 255),
                InputBorderFocus = Color.FromArgb(255, 255, 0),
                InputDisabled = Color.FromArgb(20, 20, 20),

                // Selección
                SelectionBackground = Color.FromArgb(0, 100, 200),
                SelectionForeground = Color.FromArgb(255, 255, 255),

                // Grid
                GridHeader = Color.FromArgb(40, 40, 40),
                GridRow = Color.FromArgb(15, 15, 15),
                GridAlternateRow = Color.FromArgb(20, 20, 20),
                GridBorder = Color.FromArgb(255, 255, 255),

                // Menú
                MenuBackground = Color.FromArgb(0, 0, 0),
                MenuHover = Color.FromArgb(30, 30, 30),
                Toolbar = Color.FromArgb(0, 0, 0),
                TitleBar = Color.FromArgb(0, 0, 0),

                // Overlay / Modal / Scrollbar
                OverlayBackground = Color.FromArgb(220, 0, 0, 0),
                ModalBackground = Color.FromArgb(15, 15, 15),
                ScrollbarBackground = Color.FromArgb(0, 0, 0),
                ScrollbarThumb = Color.FromArgb(180, 180, 180),
                ScrollbarThumbHover = Color.FromArgb(255, 255, 255)
            };
        }
    }
}
