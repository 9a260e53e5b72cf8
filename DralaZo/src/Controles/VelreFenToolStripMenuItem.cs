/*
 * A menu item that takes its font and colors from the theme tokens. Each time ThemeManager raises
 * ThemeChanged, it re-applies the colors to itself and down through every nested drop-down.
 */
using DralaZo.Temas;
using System;
using System.Windows.Forms;

namespace DralaZo.Controles;

public class VelreFenToolStripMenuItem : ToolStripMenuItem
{
    public VelreFenToolStripMenuItem()
    {
        Text = "VelreFenToolStripMenuItem";
        Font = TypographyTokens.MenuItem;
        BackColor = ColorTokens.MenuBackground;
        // The text color is the primary text token passed through EnsureContrast with the menu
        // background, both here and at every recolor below.
        ForeColor = ThemeManager.EnsureContrast(ColorTokens.TextPrimary, ColorTokens.MenuBackground);

        ThemeManager.ThemeChanged += ThemeManager_ThemeChanged;
        Disposed += (s, e) => ThemeManager.ThemeChanged -= ThemeManager_ThemeChanged;
    }

    /// <summary>
    /// Runs on the thread that raises the event, with no BeginInvoke step. Only colors are
    /// re-applied on a theme change, not the font.
    /// </summary>
    private void ThemeManager_ThemeChanged(object? sender, EventArgs e)
    {
        BackColor = ColorTokens.MenuBackground;
        ForeColor = ThemeManager.EnsureContrast(ColorTokens.TextPrimary, ColorTokens.MenuBackground);
        ApplyThemeToDropDown(DropDown);
    }

    private static void ApplyThemeToDropDown(ToolStripDropDown? dropDown)
    {
        if (dropDown == null)
        {
            return;
        }

        dropDown.BackColor = ColorTokens.MenuBackground;
        dropDown.ForeColor = ThemeManager.EnsureContrast(ColorTokens.TextPrimary, ColorTokens.MenuBackground);

        // Every item gets the menu colors, separators included, and menu items recurse into their
        // own drop-down, so submenus at any depth follow the theme.
        foreach (ToolStripItem item in dropDown.Items)
        {
            item.BackColor = ColorTokens.MenuBackground;
            item.ForeColor = ThemeManager.EnsureContrast(ColorTokens.TextPrimary, ColorTokens.MenuBackground);

            if (item is ToolStripMenuItem menu)
            {
                ApplyThemeToDropDown(menu.DropDown);
            }
        }
    }
}
