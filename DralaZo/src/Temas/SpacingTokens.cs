/*
 * Defines the layout metrics shared by the UI: gaps, control and grid-row heights, corner radii,
 * border widths, chrome sizes, animation timings and paddings, all in logical pixels at 96 DPI.
 * Most values are compile-time constants. The padding values are properties that build a new
 * Padding on each read. The Get* methods pass a base value and a target control to
 * DpiHelper.Scale, so callers can get the metric adjusted for that control's display.
 */
using System.Windows.Forms;
using DralaZo.Utilidades;

namespace DralaZo.Temas;

public static class SpacingTokens
{
    #region Base Spacing (en píxeles lógicos, 96 DPI)

    /// <summary>
    /// These form the base spacing steps (4, 8, 12, 16, 24, 32, 48) that later constants are built
    /// from.
    /// </summary>
    public const int Xs = 4;
    public const int Sm = 8;
    public const int Md = 12;
    public const int Lg = 16;
    public const int Xl = 24;
    public const int Xxl = 32;
    public const int Xxxl = 48;

    #endregion

    #region Aliases

    /// <summary>
    /// The aliases repeat the numbers as literals instead of referring to Xs, Sm and the rest, so
    /// changing a base step does not change its alias.
    /// </summary>
    public const int SpacingXS = 4;
    public const int SpacingSM = 8;
    public const int SpacingMD = 12;
    public const int SpacingLG = 16;
    public const int SpacingXL = 24;

    public const int PaddingSmall = 4;
    public const int PaddingMedium = 8;
    public const int PaddingLarge = 16;
    public const int MarginSmall = 4;
    public const int MarginMedium = 8;
    public const int MarginLarge = 16;

    #endregion

    #region Control Spacing

    /// <summary>
    /// These constants are defined from the base steps, so they follow any change to Sm, Md, Lg or
    /// Xl. As C# constants, they are compiled into the code that uses them, so dependent code must
    /// be rebuilt to pick up a new value.
    /// </summary>
    public const int ControlSpacing = Sm;
    public const int ButtonGap = Sm;
    public const int SectionGap = Md; // 12
    public const int SectionSpacing = Xl;
    public const int FormPadding = Lg;
    public const int DialogPadding = Xl;
    public const int GridPadding = Sm;

    #endregion

    #region Control Heights

    public const int ControlHeightSm = 28;
    public const int ControlHeightMd = 36;
    public const int ControlHeightLg = 44;
    public const int ControlHeightXl = 56;
    public const int ControlHeightPos = 56; // POS buttons MUST be 56px+ for touch

    public const int ButtonHeightSm = 28;
    public const int ButtonHeightMd = 36;
    public const int ButtonHeightLg = 44;

    /// <summary>
    /// InputHeight (30) is not one of the ControlHeight values.
    /// </summary>
    public const int InputHeight = 30;
    public const int ActionBarHeight = 56;

    #endregion

    #region Icon Sizes

    public const int IconSizeSm = 16;
    public const int IconSizeMd = 18;
    public const int IconSizeLg = 24;
    public const int IconTextGap = Sm;

    #endregion

    #region Grid Heights

    public const int GridRowHeightSm = 24;
    public const int GridRowHeightMd = 32;
    public const int GridRowHeightLg = 40;
    public const int GridHeaderHeight = 36;

    #endregion

    #region Border Radii

    public const int RadiusNone = 0;
    public const int RadiusSm = 4;
    public const int RadiusMd = 8;
    public const int RadiusLg = 12;
    public const int RadiusXl = 16;
    /// <summary>
    /// 999 is far larger than any control this layout sizes, which is what makes the corners fully
    /// round.
    /// </summary>
    public const int RadiusFull = 999; // circular

    public const int RadiusButton = RadiusSm;
    public const int RadiusInput = RadiusSm;
    public const int RadiusPanel = RadiusMd;
    public const int RadiusCard = RadiusMd;
    /// <summary>
    /// RadiusDialog is a literal 10, between RadiusMd and RadiusLg, not one of the named radius
    /// steps.
    /// </summary>
    public const int RadiusDialog = 10;

    #endregion

    #region Border Widths

    /// <summary>
    /// Border widths are floats so they can hold fractional values such as 1.5.
    /// </summary>
    public const float BorderWidthNormal = 1f;
    public const float BorderWidthFocus = 1.5f;
    public const float BorderWidthError = 2f;
    public const float BorderWidthFocusRing = 2f;

    #endregion

    #region Chrome Heights

    public const int TitleBarHeight = 40;
    public const int MenuStripHeight = 36;
    public const int ToolStripHeight = 32;

    #endregion

    #region Sidebar

    public const int SidebarWidthFull = 250;
    public const int SidebarWidthMini = 56;

    #endregion

    #region Window Buttons

    public const int WindowButtonWidth = 46;

    #endregion

    #region Animation Durations (ms)

    /// <summary>
    /// At 16 ms per frame, AnimationFast spans 5 frames, AnimationNormal 10 and AnimationSlow 17.5.
    /// </summary>
    public const int AnimationFast = 80;
    public const int AnimationNormal = 160;
    public const int AnimationSlow = 280;
    public const int AnimationFrame = 16;

    #endregion

    #region Control Padding

    /// <summary>
    /// Padding arguments run left, top, right, bottom, so inputs get 8 px on the sides and 4 px top
    /// and bottom. Each read builds a new value.
    /// </summary>
    public static Padding InputPadding => new Padding(Sm, 4, Sm, 4);
    public static Padding ButtonPadding => new Padding(12, 0, 12, 0);
    /// <summary>
    /// The single-argument Padding applies 16 px to all four sides.
    /// </summary>
    public static Padding PanelPadding => new Padding(Lg);
    public static Padding NoPadding => new Padding(0);

    #endregion

    #region Scaled Accessors

    /// <summary>
    /// Each accessor passes the unscaled constant and the target control to DpiHelper.Scale, so the
    /// result depends on that control and may differ between controls.
    /// </summary>
    public static int GetControlHeightSm(Control ctrl) => DpiHelper.Scale(ControlHeightSm, ctrl);
    public static int GetControlHeightMd(Control ctrl) => DpiHelper.Scale(ControlHeightMd, ctrl);
    public static int GetControlHeightLg(Control ctrl) => DpiHelper.Scale(ControlHeightLg, ctrl);
    public static int GetControlHeightXl(Control ctrl) => DpiHelper.Scale(ControlHeightXl, ctrl);
    public static int GetControlHeightPos(Control ctrl) => DpiHelper.Scale(ControlHeightPos, ctrl);

    public static int GetGridRowHeightSm(Control ctrl) => DpiHelper.Scale(GridRowHeightSm, ctrl);
    public static int GetGridRowHeightMd(Control ctrl) => DpiHelper.Scale(GridRowHeightMd, ctrl);
    public static int GetGridRowHeightLg(Control ctrl) => DpiHelper.Scale(GridRowHeightLg, ctrl);
    public static int GetGridHeaderHeight(Control ctrl) => DpiHelper.Scale(GridHeaderHeight, ctrl);

    public static int GetRadiusSm(Control ctrl) => DpiHelper.Scale(RadiusSm, ctrl);
    public static int GetRadiusMd(Control ctrl) => DpiHelper.Scale(RadiusMd, ctrl);
    public static int GetRadiusLg(Control ctrl) => DpiHelper.Scale(RadiusLg, ctrl);
    public static int GetRadiusXl(Control ctrl) => DpiHelper.Scale(RadiusXl, ctrl);
    public static int GetRadiusButton(Control ctrl) => DpiHelper.Scale(RadiusButton, ctrl);
    public static int GetRadiusInput(Control ctrl) => DpiHelper.Scale(RadiusInput, ctrl);
    public static int GetRadiusPanel(Control ctrl) => DpiHelper.Scale(RadiusPanel, ctrl);
    public static int GetRadiusCard(Control ctrl) => DpiHelper.Scale(RadiusCard, ctrl);
    public static int GetRadiusDialog(Control ctrl) => DpiHelper.Scale(RadiusDialog, ctrl);

    /// <summary>
    /// These use the Padding overload of DpiHelper.Scale with the per-read Padding values above.
    /// </summary>
    public static Padding GetInputPadding(Control ctrl) => DpiHelper.Scale(InputPadding, ctrl);
    public static Padding GetButtonPadding(Control ctrl) => DpiHelper.Scale(ButtonPadding, ctrl);
    public static Padding GetPanelPadding(Control ctrl) => DpiHelper.Scale(PanelPadding, ctrl);

    #endregion
}
