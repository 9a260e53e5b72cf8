using System;
using System.Drawing;
using System.Windows.Forms;
using System.Windows.Forms.VisualStyles;
using DralaZo.Temas;

namespace DralaZo.Controles;

/// <summary>
/// Control VelreFenMenuStrip que gestiona un sistema de navegación/menú personalizado.
/// Administra la personalización visual de los elementos del menú aplicando tokens del tema ERP.
/// </summary>
public class VelreFenMenuStrip : MenuStrip, IThemeable
{
    /// <summary>
    /// Inicializa una nueva instancia de la clase <see cref="VelreFenMenuStrip"/>.
    /// Configura el renderizador personalizado y la renderización doble buffer para evitar parpadeos.
    /// </summary>
    public VelreFenMenuStrip()
    {
        // The strip keeps a fixed size instead of growing with its items.
        AutoSize = false;
        DoubleBuffered = true;
        this.Padding = new Padding(0);
        this.Margin = new Padding(0);
        this.Font = TypographyTokens.Menu;

        ApplyCurrentTheme();

        // The event is static, so the handler is removed on Disposed to let the strip be
        // collected.
        ThemeManager.ThemeChanged += ThemeManager_ThemeChanged;
        Disposed += (s, e) => ThemeManager.ThemeChanged -= ThemeManager_ThemeChanged;
    }

    /// <inheritdoc/>
    public void ApplyTheme()
    {
        ApplyCurrentTheme();
    }

    private void ThemeManager_ThemeChanged(object sender, System.EventArgs e)
    {
        if (this.IsHandleCreated && !this.IsDisposed)
        {
            // This marshals to the UI thread. It is skipped until a handle exists, and the
            // constructor has already applied the theme.
            this.BeginInvoke((MethodInvoker)(() => ApplyCurrentTheme()));
        }
    }

    /// <summary>
    /// Se ejecuta despues de agregar un item (MenuItem) al MenuStrip.
    /// Aplica el renderizado y colores personalizados del ERP.
    /// </summary>
    /// <param name="e">Informacion del evento item agregado.</param>
    protected override void OnItemAdded(ToolStripItemEventArgs e)
    {
        base.OnItemAdded(e);
        // Items added after construction, and their dropdowns, are themed as they arrive.
        ApplyThemeToItem(e.Item);
    }

    /// <summary>
    /// Aplica el tema ERP actual al control y todos sus subelementos.
    /// </summary>
    public void ApplyCurrentTheme()
    {
        var bg = ColorTokens.MenuBackground;
        BackColor = bg;
        ForeColor = ThemeManager.EnsureContrast(ColorTokens.TextPrimary, bg, 4.5);
        Font = TypographyTokens.Menu;
        Renderer = new CustomMenuStripRenderer();

        ApplyThemeToItems(Items);

        Invalidate();
    }

    /// <summary>
    /// Refresca los colores y estilos del MenuStrip para aplicar cambios tematicos.
    /// </summary>
    public void RefreshTheme()
    {
        ApplyCurrentTheme();
    }

    private static void ApplyThemeToItems(ToolStripItemCollection items)
    {
        foreach (ToolStripItem item in items)
        {
            ApplyThemeToItem(item);
        }
    }

    private static void ApplyThemeToItem(ToolStripItem item)
    {
        if (item == null) return;

        var bg = ColorTokens.MenuBackground;
        item.BackColor = bg;
        item.ForeColor = ThemeManager.EnsureContrast(ColorTokens.TextPrimary, bg, 4.5);
        // Items use the MenuItem font, while the strip itself uses the Menu font.
        item.Font = TypographyTokens.MenuItem;

        if (item is ToolStripMenuItem menuItem)
        {
            ApplyThemeToDropDown(menuItem.DropDown);
            // Removing before adding keeps exactly one handler, however many theme passes run.
            // This works because the handler is a static method.
            menuItem.DropDownOpening -= MenuItem_DropDownOpening;
            menuItem.DropDownOpening += MenuItem_DropDownOpening;
        }
    }

    private static void ApplyThemeToDropDown(ToolStripDropDown dropDown)
    {
        if (dropDown == null) return;

        var bg = ColorTokens.MenuBackground;
        dropDown.BackColor = bg;
        dropDown.ForeColor = ThemeManager.EnsureContrast(ColorTokens.TextPrimary, bg, 4.5);
        // This recurses through the whole submenu tree, re-registering the opening handler at
        // every level.
        dropDown.Renderer = new CustomMenuStripRenderer();

        foreach (ToolStripItem item in dropDown.Items)
        {
            item.BackColor = bg;
            item.ForeColor = ThemeManager.EnsureContrast(ColorTokens.TextPrimary, bg, 4.5);
            item.Font = TypographyTokens.MenuItem;

            if (item is ToolStripMenuItem childMenu)
            {
                ApplyThemeToDropDown(childMenu.DropDown);
                childMenu.DropDownOpening -= MenuItem_DropDownOpening;
                childMenu.DropDownOpening += MenuItem_DropDownOpening;
            }
        }
    }

    private static void MenuItem_DropDownOpening(object sender, EventArgs e)
    {
        if (sender is ToolStripMenuItem menu)
        {
            // The dropdown is restyled each time it opens, which covers items added after the last
            // theme pass.
            ApplyThemeToDropDown(menu.DropDown);
        }
    }
}
