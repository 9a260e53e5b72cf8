/*
 * Paints menus, toolbars and their items flat from ThemeManager colors rather than the
 * professional renderer's defaults. Each override fills one kind of surface with SurfaceVariant or
 * a hover, pressed or checked shade of it. OnRenderItemText picks a text color to match the
 * background the same item gets, so the background and text overrides must change together. All
 * brushes and pens are disposed right after each fill or line.
 */
using System.Drawing;
using System.Windows.Forms;
using DralaZo.Temas;

namespace DralaZo
{
    /// <summary>
    /// Renderizador personalizado para ToolStrips con colores del tema.
    /// </summary>
    public class CustomToolStripRenderer : ToolStripProfessionalRenderer
    {
        /// <summary>
        /// Setting RoundedEdges to false makes the base renderer draw square corners on strips.
        /// </summary>
        public CustomToolStripRenderer()
        {
            // Configurar renderizado flat
            RoundedEdges = false;
        }

        protected override void OnRenderToolStripBackground(ToolStripRenderEventArgs e)
        {
            using (var brush = new SolidBrush(ThemeManager.SurfaceVariant))
            {
                e.Graphics.FillRectangle(brush, e.AffectedBounds);
            }
        }

        protected override void OnRenderMenuItemBackground(ToolStripItemRenderEventArgs e)
        {
            var item = e.Item;
            var g = e.Graphics;
            // Item graphics use the item's own coordinates, so the fill starts at the origin with
            // the item's size, not at item.Bounds.
            var bounds = new Rectangle(Point.Empty, item.Size);

            Color bgColor;
            // Disabled is tested first so a disabled item never shows hover or pressed shading.
            // Pressed comes before selected because a pressed item can also be selected.
            if (!item.Enabled)
            {
                bgColor = ThemeManager.SurfaceVariant;
            }
            else if (item.Pressed)
            {
                bgColor = ThemeManager.GetPressedColor(ThemeManager.SurfaceVariant);
            }
            else if (item.Selected)
            {
                bgColor = ThemeManager.GetHoverColor(ThemeManager.SurfaceVariant); // hover sobre surface
            }
            else
            {
                bgColor = ThemeManager.SurfaceVariant; // conserva el fondo surface
            }

            using (var brush = new SolidBrush(bgColor))
            {
                g.FillRectangle(brush, bounds);
            }
        }

        protected override void OnRenderToolStripBorder(ToolStripRenderEventArgs e)
        {
            // No pintar borde para menús (de lo contrario se ve el borde redondeado/más oscuro en el sidebar)
            if (e.ToolStrip is MenuStrip)
            {
                return;
            }

            // Borde suave solo para otros toolbars/strips horizontales
            using (var pen = new Pen(ThemeManager.Border, 1))
            {
                // The width and height are reduced by one because DrawRectangle includes the far
                // edge. A 100x25 strip is outlined from 0 to 99 and 0 to 24, so the right and
                // bottom lines stay visible.
                e.Graphics.DrawRectangle(pen, 0, 0, e.ToolStrip.Width - 1, e.ToolStrip.Height - 1);
            }
        }

        protected override void OnRenderItemText(ToolStripItemTextRenderEventArgs e)
        {
            // Fondo real donde se pinta el texto (si ToolStrip=Transparent → fallback SURFACE)
            Color backColor = e.ToolStrip?.BackColor ?? ThemeManager.SurfaceVariant;
            // Only a null ToolStrip reaches the ?? fallback, so a transparent or unset BackColor
            // is also replaced with the surface color before contrast is measured.
            if (backColor == Color.Transparent || backColor == Color.Empty)
                backColor = ThemeManager.SurfaceVariant;

            // Color del texto con token + verificación WCAG 2.1 AA
            if (!e.Item.Enabled)
            {
                // Disabled text uses the token as it is, with no contrast check.
                e.TextColor = ColorTokens.TextDisabled;
            }
            else if (e.Item is ToolStripButton btn && btn.Checked)
            {
                // Estado pulsado (PrimaryLight) → texto primario con contraste
                e.TextColor = ThemeManager.EnsureContrast(
                    ColorTokens.TextPrimary,
                    ThemeManager.PrimaryLight,
                    4.5);
            }
            else
            {
                // Estado hover: acento Primary; Normal: texto primario.
                Color normalTarget = ColorTokens.TextPrimary;
                Color hoverTarget = ColorTokens.Primary;
                // Each state passes its target color and the background it will sit on, with 4.5,
                // the WCAG AA ratio for normal text. The hovered background here is
                // GetHoverColor(backColor), which matches the menu item fill only when backColor
                // resolves to SurfaceVariant.
                e.TextColor = ThemeManager.EnsureContrast(
                    e.Item.Selected ? hoverTarget : normalTarget,
                    e.Item.Selected
                        ? ThemeManager.GetHoverColor(backColor)
                        : backColor,
                    4.5);
            }

            // The base call draws the text with the e.TextColor chosen above, so it must come
            // last.
            base.OnRenderItemText(e);
        }

        protected override void OnRenderOverflowButtonBackground(ToolStripItemRenderEventArgs e)
        {
            var g = e.Graphics;
            var bounds = new Rectangle(0, 0, e.Item.Width, e.Item.Height);

            // Fondo equivalente al botón seleccionado
            Color bg = (e.Item.Selected || e.Item.Pressed)
                ? ThemeManager.GetHoverColor(ThemeManager.SurfaceVariant)
                : ThemeManager.SurfaceVariant;

            using (var brush = new SolidBrush(bg))
            {
                g.FillRectangle(brush, bounds);
            }

            Color toggleColor = ThemeManager.EnsureContrast(ColorTokens.TextPrimary, bg, 4.5);

            // The arrow is centered with integer halves. For a 16x24 button, cx=8 and cy=12 give
            // the points (5,11), (12,11) and (8,15), a downward triangle 7 px wide and 4 px tall.
            int cx = bounds.Width / 2;
            int cy = bounds.Height / 2;
            var arrow = new[]
            {
                new Point(cx - 3, cy - 1),
                new Point(cx + 4, cy - 1),
                new Point(cx, cy + 3)
            };

            using (var brush = new SolidBrush(toggleColor))
            {
                g.FillPolygon(brush, arrow);
            }
        }

        protected override void OnRenderSeparator(ToolStripSeparatorRenderEventArgs e)
        {
            var bounds = e.Item.ContentRectangle;
            using (var pen = new Pen(ThemeManager.BorderSubtle))
            {
                // The line runs through the middle of ContentRectangle along the separator's
                // orientation, rounded down by integer division.
                if (!e.Vertical)
                {
                    e.Graphics.DrawLine(pen,
                        bounds.X, bounds.Y + bounds.Height / 2,
                        bounds.X + bounds.Width, bounds.Y + bounds.Height / 2);
                }
                else
                {
                    e.Graphics.DrawLine(pen,
                        bounds.X + bounds.Width / 2, bounds.Y,
                        bounds.X + bounds.Width / 2, bounds.Y + bounds.Height);
                }
            }
        }

        protected override void OnRenderButtonBackground(ToolStripItemRenderEventArgs e)
        {
            var btn = e.Item as ToolStripButton;
            // Items other than ToolStripButton, and idle unchecked buttons, are left to the base
            // renderer.
            if (btn == null)
            {
                base.OnRenderButtonBackground(e);
                return;
            }

            if (btn.Checked)
            {
                // A checked button keeps PrimaryLight even when hovered. This is the same
                // background OnRenderItemText checks its text contrast against.
                using (var brush = new SolidBrush(ThemeManager.PrimaryLight))
                {
                    e.Graphics.FillRectangle(brush, new Rectangle(Point.Empty, btn.Size));
                }
            }
            else if (btn.Selected || btn.Pressed)
            {
                Color hoverColor = btn.Pressed
                    ? ThemeManager.GetPressedColor(ThemeManager.SurfaceVariant)
                    : ThemeManager.GetHoverColor(ThemeManager.SurfaceVariant);
                using (var brush = new SolidBrush(hoverColor))
                {
                    e.Graphics.FillRectangle(brush, new Rectangle(Point.Empty, btn.Size));
                }
            }
            else
            {
                base.OnRenderButtonBackground(e);
            }
        }

        /// <summary>
        /// Fills the image margin of drop-down menus with the surface color so it does not stand
        /// apart from the item backgrounds.
        /// </summary>
        protected override void OnRenderImageMargin(ToolStripRenderEventArgs e)
        {
            using (var brush = new SolidBrush(ThemeManager.SurfaceVariant))
            {
                e.Graphics.FillRectangle(brush, e.AffectedBounds);
            }
        }
    }
}
