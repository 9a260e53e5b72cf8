/*
 * Holds one theme's full palette as settable System.Drawing colors, along with its enum value,
 * display name and dark flag. Nothing here fills in or checks the values. A color that is never
 * assigned stays at the struct default, Color.Empty, and Name stays null. The expression-bodied
 * members store nothing and read another property on each call, so one assignment updates both a
 * color and every alias of it.
 */
using System.Drawing;

namespace DralaZo.Temas;
/// <summary>
/// Definición completa de un tema con todos los colores
/// </summary>
public class ThemeDefinition
{
    /// <summary>
    /// Plain settable property with no link to Name or IsDark, so all three must be set together to
    /// stay consistent.
    /// </summary>
    public AppTheme Theme { get; set; }
    public string Name { get; set; }
    public bool IsDark { get; set; }

    // === Fondos y superficies ===
    public Color Background { get; set; }
    public Color Surface { get; set; }
    public Color SurfaceSecondary { get; set; }
    public Color SurfaceVariant { get; set; }
    public Color SurfaceElevated { get; set; }

    // === Texto ===
    public Color TextPrimary { get; set; }
    public Color TextSecondary { get; set; }
    public Color TextDisabled { get; set; }
    public Color TextOnPrimary { get; set; }
    public Color TextOnDanger { get; set; }
    public Color TextOnSuccess { get; set; }
    public Color TextOnWarning { get; set; }
    public Color TextOnInfo { get; set; }

    // Alias: se mapea a TextSecondary
    public Color Placeholder => TextSecondary;

    // === Bordes ===
    public Color Border { get; set; }
    public Color BorderStrong { get; set; }
    public Color BorderFocus { get; set; }
    public Color BorderDisabled { get; set; }
    public Color BorderSubtle { get; set; }

    // === Colores principales ===
    public Color Primary { get; set; }
    /// <summary>
    /// Each state color (Hover, Active, Soft, Disabled) is stored on its own rather than derived
    /// from Primary, so changing Primary leaves them as they were.
    /// </summary>
    public Color PrimaryHover { get; set; }
    public Color PrimaryActive { get; set; }
    public Color PrimarySoft { get; set; }
    public Color PrimaryDisabled { get; set; }

    public Color Secondary { get; set; }
    public Color Accent { get; set; }

    public Color Success { get; set; }
    public Color SuccessHover { get; set; }
    public Color SuccessActive { get; set; }
    public Color SuccessSoft { get; set; }

    public Color Warning { get; set; }
    public Color WarningHover { get; set; }
    public Color WarningActive { get; set; }
    public Color WarningSoft { get; set; }

    // Alias compat
    public Color WarningBg => WarningSoft;

    /// <summary>
    /// Danger and DangerSoft also feed Error, ErrorLight and NotificationError below.
    /// </summary>
    public Color Danger { get; set; }
    public Color DangerHover { get; set; }
    public Color DangerActive { get; set; }
    public Color DangerSoft { get; set; }

    // Aliases Error*
    public Color Error => Danger;
    public Color ErrorLight => DangerSoft;

    public Color Info { get; set; }
    public Color InfoHover { get; set; }
    public Color InfoActive { get; set; }
    public Color InfoSoft { get; set; }

    // === Inputs y formularios ===
    public Color InputBackground { get; set; }
    public Color InputBorder { get; set; }
    public Color InputBorderFocus { get; set; }
    public Color InputDisabled { get; set; }

    // === Selección ===
    public Color SelectionBackground { get; set; }
    public Color SelectionForeground { get; set; }

    // === Grillas ===
    public Color GridHeader { get; set; }
    public Color GridRow { get; set; }
    public Color GridAlternateRow { get; set; }
    public Color GridBorder { get; set; }

    // Alias para GridSelection
    public Color GridSelection => SelectionBackground;

    // === Menús y toolbars ===
    public Color MenuBackground { get; set; }
    public Color MenuHover { get; set; }
    public Color Toolbar { get; set; }
    public Color TitleBar { get; set; }

    // === Notificaciones ===
    public Color NotificationSuccess => Success;
    public Color NotificationWarning => Warning;
    public Color NotificationError => Danger;
    public Color NotificationInfo => Info;

    // === Overlays y modales ===
    public Color OverlayBackground { get; set; }
    public Color ModalBackground { get; set; }

    // === Scrollbars ===
    public Color ScrollbarBackground { get; set; }
    public Color ScrollbarThumb { get; set; }
    public Color ScrollbarThumbHover { get; set; }

    // === Focus ring ===
    public Color FocusRing => BorderFocus;
}
