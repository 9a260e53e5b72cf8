/*
 * Draws a touch-sized point-of-sale action button entirely by hand. Style picks a base color from
 * the theme tokens, and the mouse, key and focus handlers only flip the hover and pressed flags or
 * call Invalidate, so every visual state is produced in OnPaint. OnPaint uses a compact layout
 * below 76 pixels of height and a stacked icon-over-title layout otherwise. Icons starting with
 * "ri-" or ending in ".svg" are drawn as tinted bitmaps, and any other icon is drawn as text.
 * Theme changes arrive through the ThemeManager event, queued onto the UI thread, or through a
 * direct ApplyTheme call.
 */
using DralaZo.Temas;
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Text;
using Utilidades = DralaZo.Utilidades;
using System.Windows.Forms;

namespace DralaZo.Controles;

public class POSActionButton : Control, IThemeable
{
    /// <summary>
    /// Each value maps to a color token in GetBaseColor; Neutral, and any value the switch does not
    /// list, falls to SurfaceVariant.
    /// </summary>
    public enum ActionStyle { Primary, Danger, Warning, Info, Neutral }
    private ActionStyle _style = ActionStyle.Neutral;
    private bool _isHovered = false;
    private bool _isPressed = false;
    private string _actionText = "ACCIÓN";
    private string _shortcutLabel = "";
    private string _icon = "";
    private bool _isDarkTheme = true;

    /// <summary>
    /// Each setter stores the value and invalidates, so a change shows on the next paint without
    /// the caller refreshing the control.
    /// </summary>
    public string ActionText { get => _actionText; set { _actionText = value; Invalidate(); } }
    public string ShortcutLabel { get => _shortcutLabel; set { _shortcutLabel = value; Invalidate(); } }
    public string Icon { get => _icon; set { _icon = value; Invalidate(); } }
    public ActionStyle Style { get => _style; set { _style = value; Invalidate(); } }
    public bool IsDarkTheme { get => _isDarkTheme; set { _isDarkTheme = value; Invalidate(); } }

    public POSActionButton()
    {
        // UserPaint with AllPaintingInWmPaint makes OnPaint draw the whole control, and double
        // buffering avoids flicker on hover and press repaints. ResizeRedraw repaints on resize,
        // which matters because every rectangle is computed from Width and Height.
        SetStyle(ControlStyles.OptimizedDoubleBuffer | ControlStyles.AllPaintingInWmPaint | ControlStyles.ResizeRedraw | ControlStyles.UserPaint, true);
        Size = new Size(130, 60);
        Cursor = Cursors.Hand;
        Margin = new Padding(4);
        TabStop = true;

        // The flag is seeded from the current theme. The Disposed handler removes the
        // subscription, so the ThemeManager event stops holding and calling into a disposed
        // button.
        _isDarkTheme = ThemeManager.IsDark;
        ThemeManager.ThemeChanged += ThemeManager_ThemeChanged;
        Disposed += (s, e) => ThemeManager.ThemeChanged -= ThemeManager_ThemeChanged;
    }

    /// <summary>
    /// BeginInvoke queues the update onto the thread that owns the handle, so a raise from another
    /// thread does not touch the control directly. BeginInvoke cannot be used before a handle
    /// exists or after disposal, so in those cases nothing is queued.
    /// </summary>
    private void ThemeManager_ThemeChanged(object? sender, EventArgs e)
    {
        if (IsHandleCreated && !IsDisposed)
        {
            BeginInvoke(new MethodInvoker(() =>
            {
                _isDarkTheme = ThemeManager.IsDark;
                Invalidate();
            }));
        }
    }

    /// <summary>
    /// Style names and tokens do not line up one to one: Primary paints with the Success token and
    /// Info with the Primary token, while Danger and Warning use their namesakes.
    /// </summary>
    private Color GetBaseColor()
    {
        return _style switch
        {
            ActionStyle.Primary => ColorTokens.Success,
            ActionStyle.Danger => ColorTokens.Danger,
            ActionStyle.Warning => ColorTokens.Warning,
            ActionStyle.Info => ColorTokens.Primary,
            _ => ColorTokens.SurfaceVariant,
        };
    }

    /// <summary>
    /// Re-reads the theme and repaints at once, without the BeginInvoke step that the ThemeManager
    /// handler uses.
    /// </summary>
    public void ApplyTheme()
    {
        _isDarkTheme = ThemeManager.IsDark;
        Invalidate();
    }

    /// <summary>
    /// A disabled button always gets the fixed disabled token. Otherwise the ThemeManager picks a
    /// color that contrasts with the background actually drawn, so the hover and pressed shades
    /// each get their own contrast choice.
    /// </summary>
    private Color GetTextColor(Color background)
    {
        if (!Enabled)
        {
            return ColorTokens.TextDisabled;
        }

        return ThemeManager.GetContrastingTextColor(background);
    }

    protected override void OnPaint(PaintEventArgs e)
    {
        var g = e.Graphics;
        g.SmoothingMode = SmoothingMode.AntiAlias;
        g.TextRenderingHint = TextRenderingHint.ClearTypeGridFit;

        // The 1-pixel inset keeps the 1-pixel border stroke inside the client area; the default
        // 130 by 60 button gives a 128 by 58 rectangle.
        var r = new Rectangle(1, 1, Width - 2, Height - 2);
        
        // A disabled button ignores Style and uses SurfaceVariant. The hover and pressed shades
        // are derived from whichever base is chosen, and pressed wins over hover when both flags
        // are set.
        Color baseColor = Enabled ? GetBaseColor() : ColorTokens.SurfaceVariant;
        Color pressedColor = ThemeManager.GetPressedColor(baseColor);
        Color hoverColor = ThemeManager.GetHoverColor(baseColor);
        
        var bg = _isPressed ? pressedColor : _isHovered ? hoverColor : baseColor;

        using (var path = RoundedPath(r, 8))
        {
            // The fill runs from 8% lighter at the top-left to 5% darker at the bottom-right of
            // the same shade. The border is drawn after the fill so it stays on top.
            using (var brush = new LinearGradientBrush(r, ControlPaint.Light(bg, 0.08f), ControlPaint.Dark(bg, 0.05f), LinearGradientMode.ForwardDiagonal))
                g.FillPath(brush, path);
            using (var p = new Pen(ColorTokens.Border, 1.0f))
                g.DrawPath(p, path);
        }

        Color textColor = GetTextColor(bg);

        // Determinar layout: si la altura es pequeña (< 76px) el caller usa layout horizontal
        bool hasIcon    = !string.IsNullOrEmpty(_icon);
        bool hasShortcut = !string.IsNullOrEmpty(_shortcutLabel);

        if (Height < 76)
        {
            // ── Layout horizontal compacto ──────────────────────────
            // Center both icon and title as a unit in the full button area

            // Title area: full width (minus shortcut at bottom)
            float titleH = hasShortcut ? Height - 20 : Height - 4;
            // With a shortcut, 20 pixels are left free at the bottom, so the default 60-pixel
            // height gives a titleH of 40 and a title box of 4,2,122,40. Math.Max keeps the box at
            // least 12 pixels tall on very short buttons.
            var titleRect = new RectangleF(4, 2, Width - 8, Math.Max(12, titleH));

            if (hasIcon)
            {
                // Only names starting with "ri-" or ending in ".svg" go to IconProvider as images;
                // anything else, such as an emoji, is drawn as text.
                bool isIcon = _icon.StartsWith("ri-", StringComparison.OrdinalIgnoreCase) ||
                              _icon.EndsWith(".svg", StringComparison.OrdinalIgnoreCase);

                if (isIcon)
                {
                    // RemixIcon or SVG path - try to load cached bitmap
                    int iconSize = (int)Math.Max(12, Math.Min(titleH * 0.75f, 16));
                    // iconSize is 75% of titleH, clamped between 12 and 16, so a titleH of 40
                    // gives min(30, 16) = 16. The bitmap is requested in the text color already
                    // chosen for the current background.
                    var bmp = Utilidades.IconProvider.GetIconForControl(this, _icon, iconSize, textColor);
                    
                    if (bmp != null)
                    {
                        // The icon, a 4-pixel gap and the measured title are centered as one unit.
                        // With Width 130, a 16-pixel icon and a 60-pixel title, the unit is 80
                        // wide, so iconX is 25 and the text starts at 45. iconX never drops below
                        // 4, so a long title starts near the left edge and is trimmed with an
                        // ellipsis in the width that remains.
                        var textSize = g.MeasureString(_actionText, TypographyTokens.Button);
                        float totalIconTextW = bmp.Width + 4 + textSize.Width;
                        
                        // Center icon + text as a unit
                        float iconX = Math.Max(4, (Width - totalIconTextW) / 2);
                        // Centers the bitmap vertically in the title band and adds the band's
                        // 2-pixel top offset: a titleH of 40 and a 16-pixel icon give an iconY of
                        // 14.
                        float iconY = (titleH - bmp.Height) / 2 + 2;
                        g.DrawImage(bmp, iconX, iconY, bmp.Width, bmp.Height);
                        
                        // Draw text to the right of icon
                        float textX = iconX + bmp.Width + 4;
                        var textRect = new RectangleF(textX, 2, Width - textX - 4, Math.Max(12, titleH));
                        // HotkeyPrefix.Show makes an ampersand in ActionText underline the next
                        // character instead of being drawn; every title draw in this method uses
                        // it, and the shortcut draws do not.
                        using (var fgBrush = new SolidBrush(textColor))
                            g.DrawString(_actionText, TypographyTokens.Button, fgBrush, textRect,
                                new StringFormat { Alignment = StringAlignment.Near, LineAlignment = StringAlignment.Center, Trimming = StringTrimming.EllipsisCharacter, HotkeyPrefix = HotkeyPrefix.Show });
                    }
                    else
                    {
                        // Fallback: draw title centered if shape doesn't load
                        using (var textBrush = new SolidBrush(textColor))
                            g.DrawString(_actionText, TypographyTokens.Button, textBrush, titleRect,
                                new StringFormat { Alignment = StringAlignment.Center, LineAlignment = StringAlignment.Center, Trimming = StringTrimming.EllipsisCharacter, HotkeyPrefix = HotkeyPrefix.Show });
                    }
                }
                else
                {
                    // Emoji/text icon + title centered
                    string combined = _icon.Length <= 2 ? (_icon + " " + _actionText).Trim() : _actionText;
                    // An icon of at most two characters is joined to the title with a space, so
                    // "+" and "ACCIÓN" become "+ ACCIÓN". Length counts UTF-16 units, so one emoji
                    // outside the basic plane already counts as 2. Longer text icons are dropped
                    // in this layout, and only the title is drawn.
                    using (var textBrush = new SolidBrush(textColor))
                        g.DrawString(combined, TypographyTokens.Button, textBrush, titleRect,
                            new StringFormat { Alignment = StringAlignment.Center, LineAlignment = StringAlignment.Center, Trimming = StringTrimming.EllipsisCharacter, HotkeyPrefix = HotkeyPrefix.Show });
                }
            }
            else
            {
                // Only title, centered
                using (var textBrush = new SolidBrush(textColor))
                    g.DrawString(_actionText, TypographyTokens.Button, textBrush, titleRect,
                        new StringFormat { Alignment = StringAlignment.Center, LineAlignment = StringAlignment.Center, Trimming = StringTrimming.EllipsisCharacter, HotkeyPrefix = HotkeyPrefix.Show });
            }

            // Atajo: bottom center
            if (hasShortcut)
            {
                // The shortcut sits in a 16-pixel strip 18 pixels above the bottom edge, inside
                // the 20 pixels the title area left free. It is drawn at alpha 200 so it reads
                // softer than the title.
                var scRect = new RectangleF(4, Height - 18, Width - 8, 16);
                using (var abgBrush = new SolidBrush(Color.FromArgb(200, textColor)))
                    g.DrawString(_shortcutLabel, TypographyTokens.Caption, abgBrush, scRect,
                        new StringFormat { Alignment = StringAlignment.Center });
            }
        }
        else
        {
            // ── Layout vertical (height >= 76) ─────────────────────
            int yOffset = 4;

            if (hasIcon)
            {
                // The icon band takes the top 38% of the height, starting 4 pixels down, and the
                // title later starts at that same 38% mark.
                var iconRect = new RectangleF(0, 4, Width, Height * 0.38f);

                // Detect if it's an RI icon or SVG path - use IconProvider for re-coloring
                bool isIcon = _icon.StartsWith("ri-", StringComparison.OrdinalIgnoreCase) ||
                              _icon.EndsWith(".svg", StringComparison.OrdinalIgnoreCase);

                if (isIcon)
                {
                    // Render the icon re-colored to match the text color using IconProvider
                    int iconSize = (int)Math.Max(12, Math.Min(iconRect.Height, Width * 0.4f));
                    // iconSize is the smaller of the band height and 40% of the width, but at
                    // least 12. A 130 by 80 button has a 30.4-pixel band and a 52-pixel limit, so
                    // the icon is 30. If no bitmap comes back, the band stays empty and the title
                    // is still placed below it.
                    var bmp = Utilidades.IconProvider.GetIconForControl(this, _icon, iconSize, textColor);
                    if (bmp != null)
                    {
                        // Center the icon bitmap in the icon area
                        float iconX = (Width - bmp.Width) / 2f;
                        float iconY = (iconRect.Height - bmp.Height) / 2f + 4;
                        g.DrawImage(bmp, iconX, iconY, bmp.Width, bmp.Height);
                    }
                }
                else
                {
                    // Emoji / text icon - draw as text (emoji carries its own color)
                    using (var fgBrush = new SolidBrush(textColor))
                        g.DrawString(_icon, TypographyTokens.ButtonIcon, fgBrush, iconRect,
                            new StringFormat { Alignment = StringAlignment.Center, LineAlignment = StringAlignment.Center });
                }

                // yOffset moves only when there is an icon: a height of 80 gives 30. Without an
                // icon, the title uses the full height from 4 pixels down.
                yOffset = (int)(Height * 0.38f);
            }

            // The title fills from yOffset down to 20 pixels above the bottom when there is a
            // shortcut, and to 4 pixels otherwise. A height of 80 with an icon and a shortcut
            // gives 80 - 30 - 20 = 30.
            var textH = hasShortcut ? Height - yOffset - 20 : Height - yOffset - 4;
            var textRect = new RectangleF(4, yOffset, Width - 8, Math.Max(12, textH));
            using (var fgBrush = new SolidBrush(textColor))
                g.DrawString(_actionText, TypographyTokens.Button, fgBrush, textRect,
                    new StringFormat { Alignment = StringAlignment.Center, LineAlignment = StringAlignment.Center, Trimming = StringTrimming.EllipsisCharacter, HotkeyPrefix = HotkeyPrefix.Show });

            if (hasShortcut)
            {
                var scRect = new RectangleF(4, Height - 18, Width - 8, 16);
                using (var abgBrush = new SolidBrush(Color.FromArgb(200, textColor)))
                    g.DrawString(_shortcutLabel, TypographyTokens.Caption, abgBrush, scRect,
                        new StringFormat { Alignment = StringAlignment.Center });
            }
        }

        // The pressed overlay is drawn after the icon and text, darkening all of them together
        // with 30-alpha black over the same rounded path.
        if (_isPressed)
        {
            using (var overlay = new SolidBrush(Color.FromArgb(30, 0, 0, 0)))
            using (var path = RoundedPath(r, 8))
                g.FillPath(overlay, path);
        }

        // The ring is inset 3 pixels inside the border and uses a smaller radius. It is drawn only
        // while the control holds focus, and OnGotFocus and OnLostFocus repaint so it appears and
        // disappears.
        if (Focused)
        {
            var focusRect = new Rectangle(3, 3, Width - 6, Height - 6);
            using (var p = new Pen(ColorTokens.FocusRing, 1.5f) { DashStyle = DashStyle.Dash })
            using (var path = RoundedPath(focusRect, 4))
                g.DrawPath(p, path);
        }
    }

    /// <summary>
    /// Builds a closed rounded rectangle from four quarter arcs, going clockwise from the top-left
    /// corner. Each arc's bounding square is twice the radius, so radius 8 puts 16 by 16 squares in
    /// the corners of r, and CloseFigure adds the left edge back to the start. Every caller
    /// disposes the returned path through using.
    /// </summary>
    private GraphicsPath RoundedPath(Rectangle r, int radius)
    {
        var p = new GraphicsPath();
        p.AddArc(r.X, r.Y, radius * 2, radius * 2, 180, 90);
        p.AddArc(r.Right - radius * 2, r.Y, radius * 2, radius * 2, 270, 90);
        p.AddArc(r.Right - radius * 2, r.Bottom - radius * 2, radius * 2, radius * 2, 0, 90);
        p.AddArc(r.X, r.Bottom - radius * 2, radius * 2, radius * 2, 90, 90);
        p.CloseFigure();
        return p;
    }

    protected override void OnMouseEnter(EventArgs e) 
    { 
        _isHovered = true; 
        Invalidate(); 
        base.OnMouseEnter(e); 
    }
    
    /// <summary>
    /// Leaving also clears the pressed flag, so dragging off while the mouse button is held no
    /// longer shows the button pressed.
    /// </summary>
    protected override void OnMouseLeave(EventArgs e) 
    { 
        _isHovered = false; 
        _isPressed = false; 
        Invalidate(); 
        base.OnMouseLeave(e); 
    }
    
    /// <summary>
    /// Only the left mouse button shows the pressed state, but OnMouseUp clears it on the release
    /// of any button.
    /// </summary>
    protected override void OnMouseDown(MouseEventArgs e) 
    { 
        if (e.Button == MouseButtons.Left) 
        { 
            _isPressed = true; 
            Invalidate(); 
        } 
        base.OnMouseDown(e); 
    }
    
    protected override void OnMouseUp(MouseEventArgs e) 
    { 
        _isPressed = false; 
        Invalidate(); 
        base.OnMouseUp(e); 
    }

    /// <summary>
    /// Enter and Space raise Click on key down and show the pressed state until OnKeyUp, which
    /// clears it when any key is released. With auto-repeat, each repeated KeyDown raises Click
    /// again. Base processing still runs after Handled is set.
    /// </summary>
    protected override void OnKeyDown(KeyEventArgs e)
    {
        if (e.KeyCode == Keys.Enter || e.KeyCode == Keys.Space)
        {
            _isPressed = true;
            Invalidate();
            OnClick(EventArgs.Empty);
            e.Handled = true;
        }
        base.OnKeyDown(e);
    }

    protected override void OnKeyUp(KeyEventArgs e)
    {
        _isPressed = false;
        Invalidate();
        base.OnKeyUp(e);
    }

    /// <summary>
    /// Repaints so that OnPaint can add or drop the dashed focus ring.
    /// </summary>
    protected override void OnGotFocus(EventArgs e)
    {
        Invalidate();
        base.OnGotFocus(e);
    }

    protected override void OnLostFocus(EventArgs e)
    {
        Invalidate();
        base.OnLostFocus(e);
    }
}
