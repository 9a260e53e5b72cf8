/*
 * Restyles an existing WinForms form to the current theme by walking its control tree and setting
 * colours, fonts, borders and double buffering according to each control's type. ApplyModernStyles
 * is the entry point. It checks a weak per-form record of the theme version last applied, suspends
 * layout and styles the form itself. It then hands the children to StylizeControls, applies the
 * title bar theme and stores the version. StylizeControls picks one branch by control type, then
 * by keywords in the lowercased name or label text, and recurses into children. Text colour on
 * labels and check controls depends on the brightness of the nearest opaque ancestor background,
 * which GetActualBackColor finds.
 */
using System;

using System.Reflection;
using System.Runtime.CompilerServices;
using System.Linq;
using System.Windows.Forms;
using System.Drawing;
using WelneRa;
using VelreFenDAL;
using IxteTro;
using BarcodeStandard;
using DralaZo.Controles;
using DralaZo.Temas;
using SkiaSharp;
using System.Net.Mail;

namespace DralaZo.Utilidades
{
    /// <summary>
    /// Fábrica y Motor de Estilos Modernos para VELREFEN ERP.
    /// Recorre dinámicamente todos los controles de un formulario y aplica la paleta corporativa y componentes redondos UX Moderno.
    /// </summary>
    public static class ModernFormStylizer
    {
        /// <summary>
        /// Per-form record of which ThemeManager.ThemeVersion was last applied, so a repeat call at
        /// the same version can return early.
        /// </summary>
        private class FormThemeState
        {
            public int AppliedThemeVersion { get; set; }
        }

        /// <summary>
        /// Associates an image with a PictureBox without keeping the PictureBox alive; the entry
        /// goes away when the control is collected.
        /// </summary>
        private static readonly ConditionalWeakTable<PictureBox, System.Drawing.Image> OriginalImages =
            new ConditionalWeakTable<PictureBox, System.Drawing.Image>();

        /// <summary>
        /// Control.DoubleBuffered is not public, so it is reached through reflection; if the lookup
        /// returns null, the ?.SetValue calls below do nothing.
        /// </summary>
        private static readonly PropertyInfo _controlDoubleBufferedProp = typeof(Control).GetProperty(
            "DoubleBuffered",
            BindingFlags.NonPublic | BindingFlags.Instance);

        /// <summary>
        /// Same reflection lookup for DataGridView's non-public DoubleBuffered property.
        /// </summary>
        private static readonly PropertyInfo _dgvDoubleBufferedProp = typeof(DataGridView).GetProperty(
            "DoubleBuffered",
            BindingFlags.NonPublic | BindingFlags.Instance);

        /// <summary>
        /// Weak table keyed by form: this cache does not keep styled forms alive, and a collected
        /// form drops its entry.
        /// </summary>
        private static readonly ConditionalWeakTable<Form, FormThemeState> _styledForms =
            new ConditionalWeakTable<Form, FormThemeState>();

        /// <summary>
        /// One renderer instance is shared by every menu and tool strip that does not already have
        /// a CustomToolStripRenderer.
        /// </summary>
        private static readonly ToolStripRenderer _sharedToolStripRenderer = new CustomToolStripRenderer();

        public static void ApplyModernStyles(Form form, bool force = false)
        {
            if (form == null || form.IsDisposed) return;
            var currentVersion = ThemeManager.ThemeVersion;
            // Skips a form that already carries the current theme version; a theme change bumps
            // the version, so the next call restyles it, and force bypasses the check.
            if (!force && _styledForms.TryGetValue(form, out var state) && state.AppliedThemeVersion == currentVersion)
            {
                return;
            }

            // Layout is suspended while many properties change and resumed in finally even if
            // styling throws; passing false avoids an immediate layout pass.
            form.SuspendLayout();
            try
            {
                _controlDoubleBufferedProp?.SetValue(form, true);
                form.BackColor = ThemeManager.Background;
                form.ForeColor = ThemeManager.TextPrimary;

                // Only the designer default fonts are replaced, so a font chosen explicitly for
                // the form is kept.
                if (form.Font.Name == "Microsoft Sans Serif" || form.Font.Name == "Control")
                {
                    form.Font = TypographyTokens.Body;
                }

                StylizeControls(form.Controls);
                
                DralaZo.Temas.TitleBarManager.ApplyTitleBarTheme(form);
                // The version is recorded only after every step succeeded; if one throws, nothing
                // is recorded and the next call tries again.
                _styledForms.GetOrCreateValue(form).AppliedThemeVersion = currentVersion;
            }
            finally
            {
                form.ResumeLayout(false);
            }
        }

        public static void StylizeControls(Control.ControlCollection controls)
        {
            // A null or empty collection ends the recursion.
            if (controls == null || controls.Count == 0) return;

            foreach (Control ctrl in controls)
            {
                if (ctrl == null || ctrl.IsDisposed) continue;

                // Custom VelreFen Controls dynamic resolving via IThemeable
                if (ctrl is IThemeable themeable)
                {
                    // IThemeable controls style themselves and only their children are walked
                    // here; continue skips the standard branches and the recursion at the end, so
                    // the children are not visited twice.
                    themeable.ApplyTheme();
                    
                    // Iterate sub-controls if any (e.g. nested controls)
                    if (ctrl.Controls != null && ctrl.Controls.Count > 0)
                    {
                        StylizeControls(ctrl.Controls);
                    }
                    continue;
                }
                else if (ctrl is VelreFenCalendario || ctrl is VelreFenToolStripDropDown || ctrl is WizardContainer || ctrl is UserControl)
                {
                    // These custom containers and any UserControl keep their own colours; only
                    // their children are styled. Because the IThemeable test comes first, a
                    // UserControl implementing IThemeable takes that branch instead.
                    if (ctrl.Controls != null && ctrl.Controls.Count > 0)
                    {
                        StylizeControls(ctrl.Controls);
                    }
                    continue;
                }

                // Handle standard controls
                if (ctrl is Panel p)
                {
                    _controlDoubleBufferedProp?.SetValue(p, true);
                    // Name keywords choose the tone. For example, "pnlBotones" lowercases to
                    // "pnlbotones", which contains "botones", so it gets SurfaceVariant; any other
                    // panel gets Background.
                    string pName = p.Name.ToLower();
                    if (pName.Contains("busq") || pName.Contains("opciones") || pName.Contains("totales") || pName.Contains("menu") || pName.Contains("lateral") || pName.Contains("buttons") || pName.Contains("botones"))
                    {
                        p.BackColor = ThemeManager.SurfaceVariant;
                    }
                    else
                    {
                        p.BackColor = ThemeManager.Background;
                    }
                    p.ForeColor = ThemeManager.TextPrimary;
                }
                else if (ctrl is TabControl t)
                {
                    _controlDoubleBufferedProp?.SetValue(t, true);
                    foreach (TabPage page in t.TabPages)
                    {
                        _controlDoubleBufferedProp?.SetValue(page, true);
                        // Setting BackColor can throw when a control rejects the colour; the
                        // exception is swallowed and the page keeps its previous colour.
                        try { page.BackColor = ThemeManager.Surface; } catch { }
                        page.ForeColor = ThemeManager.TextPrimary;
                    }
                }
                else if (ctrl is GroupBox gb)
                {
                    _controlDoubleBufferedProp?.SetValue(gb, true);
                    // Transparent lets the parent show through. If the control rejects it, Surface
                    // is tried, and if that also fails the colour is left unchanged.
                    try { gb.BackColor = Color.Transparent; } catch
                    {
                        try { gb.BackColor = ThemeManager.Surface; } catch { }
                    }
                    gb.Font = TypographyTokens.BodyBold;
                    gb.ForeColor = ThemeManager.TextPrimary;
                }
                else if (ctrl is Button btn)
                {
                    btn.FlatStyle = FlatStyle.Flat;
                    btn.FlatAppearance.BorderSize = 0;
                    btn.Cursor = Cursors.Hand;
                    btn.Font = TypographyTokens.Button;
                    // Height is raised to at least 36 pixels but never lowered: a 23-pixel button
                    // becomes 36, while a 40-pixel one stays 40.
                    btn.Height = Math.Max(btn.Height, 36);
                    
                    string btnName = btn.Name.ToLower();
                    // Groups are tested in order and the first match wins. For example,
                    // "btnGuardarYCerrar" matches "guardar" and gets Primary, even though it also
                    // contains "cerrar".
                    if (btnName.Contains("grabar") || btnName.Contains("guardar") || btnName.Contains("aceptar") || btnName.Contains("ingresar") || btnName.Contains("continuar") || btnName.Contains("buscar"))
                    {
                        btn.BackColor = ThemeManager.Primary;
                        btn.ForeColor = ThemeManager.TextOnPrimary;
                    }
                    else if (btnName.Contains("cancelar") || btnName.Contains("cerrar") || btnName.Contains("salir") || btnName.Contains("regresar"))
                    {
                        btn.BackColor = ThemeManager.SurfaceVariant;
                        btn.ForeColor = ThemeManager.TextPrimary;
                    }
                    else if (btnName.Contains("eliminar") || btnName.Contains("borrar") || btnName.Contains("anular"))
                    {
                        btn.BackColor = ThemeManager.Error;
                        btn.ForeColor = ThemeManager.TextOnPrimary;
                    }
                    else
                    {
                        // Buttons with no keyword get a neutral fill and a 1-pixel Border outline,
                        // replacing the zero border set above.
                        btn.BackColor = ThemeManager.SurfaceVariant;
                        btn.ForeColor = ThemeManager.TextPrimary;
                        btn.FlatAppearance.BorderSize = 1;
                        btn.FlatAppearance.BorderColor = ThemeManager.Border;
                    }
                }
                else if (ctrl is DataGridView dgv)
                {
                    // Grid styling is delegated to the ApplyStandardTheme extension method.
                    dgv.ApplyStandardTheme();
                }
                else if (ctrl is TextBox txt)
                {
                    // Read-only or disabled boxes get the background colour and secondary text, so
                    // they read as not editable.
                    if (txt.ReadOnly || !txt.Enabled)
                    {
                        txt.BackColor = ThemeManager.Background;
                        txt.ForeColor = ThemeManager.TextSecondary;
                    }
                    else
                    {
                        txt.BackColor = ThemeManager.Surface;
                        txt.ForeColor = ThemeManager.TextPrimary;
                    }
                    txt.BorderStyle = BorderStyle.FixedSingle;
                    // VelreFenTextBox keeps its own font but still gets colours and border.
                    if (!(ctrl is VelreFenTextBox))
                    {
                        txt.Font = TypographyTokens.Input;
                    }
                }
                else if (ctrl is ComboBox combo)
                {
                    combo.BackColor = ThemeManager.Surface;
                    combo.ForeColor = ThemeManager.TextPrimary;
                    combo.Font = TypographyTokens.Input;
                }
                else if (ctrl is CheckBox check)
                {
                    Color parentBg = GetActualBackColor(check);
                    // Perceived brightness uses weights 0.299/0.587/0.114, and a result below 128
                    // counts as dark. For example, a parent of (30,30,30) gives 30 (dark), and
                    // (240,240,240) gives 240 (light).
                    bool isDarkParent = (0.299 * parentBg.R + 0.587 * parentBg.G + 0.114 * parentBg.B) < 128;

                    try { check.BackColor = Color.Transparent; } catch { }
                    // On a dark parent in the light theme the text is forced to white; in the dark
                    // theme TextPrimary is used as it is.
                    check.ForeColor = isDarkParent 
                        ? (ThemeManager.IsDark ? ThemeManager.TextPrimary : Color.White) 
                        : ThemeManager.TextPrimary;
                    
                    // VelreFenCheckBox keeps its own font.
                    if (!(ctrl is VelreFenCheckBox))
                    {
                        check.Font = TypographyTokens.Body;
                    }
                }
                else if (ctrl is RadioButton radio)
                {
                    // Same brightness test and colour choice as for CheckBox.
                    Color parentBg = GetActualBackColor(radio);
                    bool isDarkParent = (0.299 * parentBg.R + 0.587 * parentBg.G + 0.114 * parentBg.B) < 128;

                    try { radio.BackColor = Color.Transparent; } catch { }
                    radio.ForeColor = isDarkParent 
                        ? (ThemeManager.IsDark ? ThemeManager.TextPrimary : Color.White) 
                        : ThemeManager.TextPrimary;
                    
                    // Unlike CheckBox, every RadioButton, custom or not, gets the Body font.
                    radio.Font = TypographyTokens.Body;
                }
                else if (ctrl is ListBox list)
                {
                    list.BackColor = ThemeManager.Surface;
                    list.ForeColor = ThemeManager.TextPrimary;
                    list.BorderStyle = BorderStyle.FixedSingle;
                    list.Font = TypographyTokens.Body;
                }
                else if (ctrl is ListView lview)
                {
                    lview.BackColor = ThemeManager.Surface;
                    lview.ForeColor = ThemeManager.TextPrimary;
                    lview.BorderStyle = BorderStyle.FixedSingle;
                    lview.Font = TypographyTokens.Body;
                }
                else if (ctrl is TreeView tree)
                {
                    tree.BackColor = ThemeManager.Surface;
                    tree.ForeColor = ThemeManager.TextPrimary;
                    tree.Font = TypographyTokens.Body;
                    tree.LineColor = ThemeManager.Border;
                    tree.BorderStyle = BorderStyle.None;
                }
                else if (ctrl is PictureBox pb)
                {
                    string pbName = pb.Name.ToLower();
                    // Only picture boxes whose names contain one of these keywords get a
                    // transparent background; the others keep theirs.
                    if (pbName.Contains("menu") || pbName.Contains("icon") || pbName.Contains("logo") || pbName.Contains("btn") || pbName.Contains("pic"))
                    {
                        pb.BackColor = Color.Transparent;
                    }
                }
                else if (ctrl is Label lbl)
                {
                    string lblName = lbl.Name.ToLower();
                    string txtLower = lbl.Text?.ToLower() ?? "";

                    // The flags come from both the name and the text. Since "subtotal" contains
                    // "total", a "Subtotal" label sets both esSubTotal and esMonto; the colour
                    // choice below separates the two.
                    bool esItbis = lblName.Contains("itbis") || txtLower.Contains("itbis");
                    bool esSubTotal = lblName.Contains("subtotal") || lblName.Contains("sub_total") || txtLower.Contains("subtotal") || txtLower.Contains("sub total");
                    bool esDescuento = lblName.Contains("descuento") || lblName.Contains("descto") || txtLower.Contains("descuento");
                    bool esMonto = lblName.Contains("total") || lblName.Contains("monto") || lblName.Contains("balance") || lblName.Contains("suma") || txtLower.Contains("total") || txtLower.Contains("monto") || txtLower.Contains("balance");

                    if (esItbis || esSubTotal || esDescuento || esMonto)
                    {
                        // Monetary labels become bold with a 10.5 pt floor: a 9 pt "lblTotal"
                        // becomes 10.5 pt bold, while a 14 pt one stays 14 pt bold.
                        float finalFontSize = lbl.Font.Size > 10.5f ? lbl.Font.Size : 10.5f;
                        lbl.Font = TypographyTokens.GetFont("Segoe UI Variable Text", finalFontSize, FontStyle.Bold);
                    }
                    else if (lbl.Font.Bold)
                    {
                        // Other labels keep their bold or regular style, with a 9.75 pt floor.
                        lbl.Font = TypographyTokens.GetFont("Segoe UI Variable Text", lbl.Font.Size > 9.75f ? lbl.Font.Size : 9.75f, FontStyle.Bold);
                    }
                    else
                    {
                        lbl.Font = TypographyTokens.GetFont("Segoe UI Variable Text", lbl.Font.Size > 9.75f ? lbl.Font.Size : 9.75f, FontStyle.Regular);
                    }
                    // The label is made transparent before the lookup, so GetActualBackColor
                    // passes over it and reads the nearest opaque ancestor.
                    try { lbl.BackColor = Color.Transparent; } catch { }

                    Color parentBg = GetActualBackColor(lbl);
                    bool isDarkParent = (0.299 * parentBg.R + 0.587 * parentBg.G + 0.114 * parentBg.B) < 128;

                    // Resaltar textos de totales, descuentos, itbis y subtotal con colores semánticos de VELREFEN
                    if ((esItbis || esMonto) && !esSubTotal)
                    {
                        // Colour precedence puts subtotal above total and ITBIS, and those above
                        // discount. "Total descuento" sets esMonto and esDescuento and ends up
                        // Success, while "Subtotal" ends up Warning.
                        lbl.ForeColor = ThemeManager.Success; // Color verde corporativo para totales
                    }
                    else if (esSubTotal)
                    {
                        lbl.ForeColor = ThemeManager.Warning; // Color naranja/amarillo ámbar para subtotales
                    }
                    else if (esDescuento)
                    {
                        lbl.ForeColor = ThemeManager.Primary; // Color azul corporativo para descuentos
                    }
                    else
                    {
                        // Plain labels follow the same brightness rule as check boxes.
                        lbl.ForeColor = isDarkParent 
                            ? (ThemeManager.IsDark ? ThemeManager.TextPrimary : Color.White) 
                            : ThemeManager.TextPrimary;
                    }
                }
                else if (ctrl is MenuStrip mnu)
                {
                    // MenuStrip and StatusStrip derive from ToolStrip, so these branches must stay
                    // before the ToolStrip branch; otherwise they would be styled as plain tool
                    // strips.
                    mnu.BackColor = ColorTokens.SurfaceVariant;
                    mnu.ForeColor = ColorTokens.TextPrimary;
                    // A strip that already has a CustomToolStripRenderer keeps its own instance;
                    // any other strip gets the shared one.
                    if (!(mnu.Renderer is CustomToolStripRenderer))
                    {
                        mnu.Renderer = _sharedToolStripRenderer;
                    }
                    ApplyMenuItemStyles(mnu.Items);
                }
                else if (ctrl is StatusStrip stat)
                {
                    stat.BackColor = ColorTokens.SurfaceVariant;
                    // Only top-level status items are styled; this loop does not descend into
                    // drop-downs.
                    foreach (ToolStripItem item in stat.Items)
                    {
                        item.ForeColor = ColorTokens.TextSecondary;
                        item.Font = TypographyTokens.StatusItem;
                    }
                }
                else if (ctrl is ToolStrip tool)
                {
                    if (!(tool.Renderer is CustomToolStripRenderer))
                    {
                        tool.Renderer = _sharedToolStripRenderer;
                    }
                    tool.GripStyle = ToolStripGripStyle.Hidden;
                    tool.Padding = new Padding(5);
                    // Only top-level items are styled; unlike menus, the drop-down items of tool
                    // strip entries are not walked here.
                    foreach (ToolStripItem item in tool.Items)
                    {
                        item.ForeColor = ColorTokens.TextPrimary;
                        item.Font = TypographyTokens.MenuItem;
                        if (item is ToolStripButton tsBtn)
                        {
                            tsBtn.Margin = new Padding(3, 2, 3, 2);
                        }
                    }
                }

                // Recursively stylize sub-controls
                if (ctrl.Controls != null && ctrl.Controls.Count > 0)
                {
                    // Every control not handled by an earlier continue is descended into, so
                    // nested containers at any depth are styled.
                    StylizeControls(ctrl.Controls);
                }
            }
        }

        private static void ApplyMenuItemStyles(ToolStripItemCollection items)
        {
            if (items == null) return;
            foreach (ToolStripItem item in items)
            {
                // Separators are skipped and keep their default look.
                if (item is ToolStripSeparator) continue;

                item.BackColor = ColorTokens.SurfaceVariant;
                item.ForeColor = ColorTokens.TextPrimary;
                item.Font = TypographyTokens.MenuItem;

                if (item is ToolStripMenuItem m && m.HasDropDownItems)
                {
                    // Recurses into submenus, so every level of a drop-down gets the same colours
                    // and font.
                    ApplyMenuItemStyles(m.DropDownItems);
                }
            }
        }

        private static Color GetActualBackColor(Control control)
        {
            Control current = control;
            int depth = 0;
            // Checks the control and at most five ancestors (six levels in total) and returns the
            // first colour that is set and not fully transparent.
            while (current != null && depth < 6)
            {
                var bg = current.BackColor;
                if (bg != Color.Empty && bg != Color.Transparent && bg.A > 0)
                {
                    return bg;
                }
                current = current.Parent;
                depth++;
            }
            // Falls back to the theme background when no opaque colour is found within that range
            // or the parent chain ends.
            return ThemeManager.Background;
        }

        /// <summary>
        /// Recolours every pixel to tintColor while keeping the source alpha, producing a
        /// single-colour silhouette; a null input returns null.
        /// </summary>
        private static System.Drawing.Image TintImage(System.Drawing.Image originalImage, Color tintColor)
        {
            if (originalImage == null) return null;

            // The bitmap is newly created and returned undisposed, so the caller owns it and must
            // dispose it.
            Bitmap bitmap = new Bitmap(originalImage.Width, originalImage.Height);
            using (Graphics g = Graphics.FromImage(bitmap))
            {
                float r = tintColor.R / 255f;
                float gVal = tintColor.G / 255f;
                float b = tintColor.B / 255f;

                // The zero rows discard the source red, green and blue, the 1 in the fourth row
                // keeps alpha, and the last row adds the tint as a fixed offset. For example, a
                // tint of (0,120,215) gives offsets of 0, about 0.47 and about 0.84, so a
                // half-transparent pixel becomes that blue at half opacity.
                System.Drawing.Imaging.ColorMatrix colorMatrix = new System.Drawing.Imaging.ColorMatrix(new float[][]
                {
                    new float[] {0, 0, 0, 0, 0},
                    new float[] {0, 0, 0, 0, 0},
                    new float[] {0, 0, 0, 0, 0},
                    new float[] {0, 0, 0, 1, 0},
                    new float[] {r, gVal, b, 0, 1}
                });

                using (System.Drawing.Imaging.ImageAttributes imageAttributes = new System.Drawing.Imaging.ImageAttributes())
                {
                    imageAttributes.SetColorMatrix(colorMatrix, System.Drawing.Imaging.ColorMatrixFlag.Default, System.Drawing.Imaging.ColorAdjustType.Bitmap);
                    // The full source is drawn onto the full bitmap one to one, since both have
                    // the same size.
                    g.DrawImage(originalImage, new Rectangle(0, 0, bitmap.Width, bitmap.Height),
                        0, 0, originalImage.Width, originalImage.Height,
                        GraphicsUnit.Pixel, imageAttributes);
                }
            }
            return bitmap;
        }
    }
}
