/*
 * Exposes the application's named colors as static read-only properties, one per visual role
 * (brand, status, surfaces, borders, text, inputs, grids, navigation, overlays, scrollbars,
 * focus). No value is stored here: every getter is expression-bodied and forwards to the member of
 * the same name on ThemeManager. Each read therefore returns whatever ThemeManager yields at that
 * moment, not a copy taken when the program started. Drawing code can depend on this one class
 * instead of reaching into ThemeManager directly.
 */
using System.Drawing;

namespace DralaZo.Temas;

public static class ColorTokens
{
    #region Primary

    /// <summary>
    /// The Primary family covers the brand color and its interaction states: hover, pressed, active
    /// and disabled, plus lighter and softer tints.
    /// </summary>
    public static Color Primary => ThemeManager.Primary;
    public static Color PrimaryHover => ThemeManager.PrimaryHover;
    public static Color PrimaryPressed => ThemeManager.PrimaryPressed;
    public static Color PrimaryActive => ThemeManager.PrimaryActive;
    public static Color PrimaryDisabled => ThemeManager.PrimaryDisabled;
    public static Color PrimaryLight => ThemeManager.PrimaryLight;
    public static Color PrimarySoft => ThemeManager.PrimarySoft;

    #endregion

    #region Secondary

    /// <summary>
    /// Secondary and Accent each have a single shade here, with no hover or pressed variants like
    /// Primary's.
    /// </summary>
    public static Color Secondary => ThemeManager.Secondary;

    #endregion

    #region Accent

    public static Color Accent => ThemeManager.Accent;

    #endregion

    #region Semantic Colors

    /// <summary>
    /// The Success, Warning and Info families each have five members in the same pattern: base,
    /// hover, active, soft, and a light or background tint.
    /// </summary>
    public static Color Success => ThemeManager.Success;
    public static Color SuccessHover => ThemeManager.SuccessHover;
    public static Color SuccessActive => ThemeManager.SuccessActive;
    public static Color SuccessSoft => ThemeManager.SuccessSoft;
    public static Color SuccessLight => ThemeManager.SuccessLight;

    public static Color Warning => ThemeManager.Warning;
    public static Color WarningHover => ThemeManager.WarningHover;
    public static Color WarningActive => ThemeManager.WarningActive;
    public static Color WarningSoft => ThemeManager.WarningSoft;
    /// <summary>
    /// The Warning family ends in WarningBg rather than a Light member, unlike Success and Info.
    /// </summary>
    public static Color WarningBg => ThemeManager.WarningBg;

    /// <summary>
    /// Danger and Error forward to separate ThemeManager members, so they are not tied to each
    /// other here.
    /// </summary>
    public static Color Danger => ThemeManager.Danger;
    public static Color DangerHover => ThemeManager.DangerHover;
    public static Color DangerActive => ThemeManager.DangerActive;
    public static Color DangerSoft => ThemeManager.DangerSoft;
    public static Color Error => ThemeManager.Error;
    public static Color ErrorLight => ThemeManager.ErrorLight;

    public static Color Info => ThemeManager.Info;
    public static Color InfoHover => ThemeManager.InfoHover;
    public static Color InfoActive => ThemeManager.InfoActive;
    public static Color InfoSoft => ThemeManager.InfoSoft;
    public static Color InfoLight => ThemeManager.InfoLight;

    #endregion

    #region Background

    /// <summary>
    /// Background and surface tokens map to distinct ThemeManager members for base, secondary,
    /// variant and elevated layers, plus Panel.
    /// </summary>
    public static Color Background => ThemeManager.Background;
    public static Color BackgroundSecondary => ThemeManager.BackgroundSecondary;
    public static Color Surface => ThemeManager.Surface;
    public static Color SurfaceSecondary => ThemeManager.SurfaceSecondary;
    public static Color SurfaceVariant => ThemeManager.SurfaceVariant;
    public static Color SurfaceElevated => ThemeManager.SurfaceElevated;
    public static Color Panel => ThemeManager.Panel;

    #endregion

    #region Border

    /// <summary>
    /// Seven border tokens, from subtle through strong, plus focus and disabled states.
    /// </summary>
    public static Color Border => ThemeManager.Border;
    public static Color BorderStrong => ThemeManager.BorderStrong;
    public static Color BorderFocus => ThemeManager.BorderFocus;
    public static Color BorderDisabled => ThemeManager.BorderDisabled;
    public static Color BorderSubtle => ThemeManager.BorderSubtle;
    public static Color BorderLight => ThemeManager.BorderLight;
    public static Color BorderDark => ThemeManager.BorderDark;

    #endregion

    #region Text

    public static Color TextPrimary => ThemeManager.TextPrimary;
    public static Color TextSecondary => ThemeManager.TextSecondary;
    public static Color TextDisabled => ThemeManager.TextDisabled;
    /// <summary>
    /// Disabled and TextDisabled forward to separate ThemeManager members.
    /// </summary>
    public static Color Disabled => ThemeManager.Disabled;
    public static Color Placeholder => ThemeManager.Placeholder;

    /// <summary>
    /// The TextOn tokens are foreground colors for content drawn on top of the matching fill
    /// (Primary, Danger, Success, Warning, Info).
    /// </summary>
    public static Color TextOnPrimary => ThemeManager.TextOnPrimary;
    public static Color TextOnDanger => ThemeManager.TextOnDanger;
    public static Color TextOnSuccess => ThemeManager.TextOnSuccess;
    public static Color TextOnWarning => ThemeManager.TextOnWarning;
    public static Color TextOnInfo => ThemeManager.TextOnInfo;

    #endregion

    #region Input

    public static Color InputBackground => ThemeManager.InputBackground;
    public static Color InputBorder => ThemeManager.InputBorder;
    public static Color InputBorderFocus => ThemeManager.InputBorderFocus;
    public static Color InputDisabled => ThemeManager.InputDisabled;

    #endregion

    #region Selection

    /// <summary>
    /// Selection colors come as a background and foreground pair; GridSelection is a separate
    /// grid-specific token.
    /// </summary>
    public static Color SelectionBg => ThemeManager.SelectionBg;
    public static Color SelectionFg => ThemeManager.SelectionFg;
    public static Color GridSelection => ThemeManager.GridSelection;

    #endregion

    #region Grid

    /// <summary>
    /// GridRow and GridAlternateRow are two distinct row colors, kept apart from GridHeader and
    /// GridBorder.
    /// </summary>
    public static Color GridHeader => ThemeManager.GridHeader;
    public static Color GridRow => ThemeManager.GridRow;
    public static Color GridAlternateRow => ThemeManager.GridAlternateRow;
    public static Color GridBorder => ThemeManager.GridBorder;

    #endregion

    #region Navigation

    public static Color MenuBackground => ThemeManager.MenuBackground;
    public static Color MenuHover => ThemeManager.MenuHover;
    public static Color Toolbar => ThemeManager.Toolbar;
    public static Color TitleBar => ThemeManager.TitleBar;

    #endregion

    #region Notification

    /// <summary>
    /// Notification colors are separate ThemeManager members, not reused from the semantic Success,
    /// Warning, Error and Info values.
    /// </summary>
    public static Color NotificationSuccess => ThemeManager.NotificationSuccess;
    public static Color NotificationWarning => ThemeManager.NotificationWarning;
    public static Color NotificationError => ThemeManager.NotificationError;
    public static Color NotificationInfo => ThemeManager.NotificationInfo;

    #endregion

    #region Overlay

    /// <summary>
    /// OverlayBackground and ModalBackground are two separate tokens.
    /// </summary>
    public static Color OverlayBackground => ThemeManager.OverlayBackground;
    public static Color ModalBackground => ThemeManager.ModalBackground;

    #endregion

    #region Scrollbar

    public static Color ScrollbarBackground => ThemeManager.ScrollbarBackground;
    public static Color ScrollbarThumb => ThemeManager.ScrollbarThumb;
    public static Color ScrollbarThumbHover => ThemeManager.ScrollbarThumbHover;

    #endregion

    #region Focus

    public static Color FocusRing => ThemeManager.FocusRing;

    #endregion

    #region Utilities

    /// <summary>
    /// A flag rather than a color: it forwards ThemeManager.IsDark so callers can branch on the
    /// active theme.
    /// </summary>
    public static bool IsDark => ThemeManager.IsDark;

    #endregion
}
