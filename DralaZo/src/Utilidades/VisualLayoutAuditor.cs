/*
 * Audits a Windows Forms form for layout and accessibility problems and collects them in a report.
 * AuditForm creates a VisualAuditReport, flags a form whose AutoScaleMode is None, then walks the
 * control tree through AuditContainerRecursive. For each visible child it checks collapsed size,
 * overflow of the container, button height and corner radius, truncated text, WCAG contrast and
 * sibling overlaps, then descends into that child's own children. ToolStrip items get a separate
 * contrast pass. Every check appends to the one shared report's Issues list, and the report
 * computes its counts and Markdown text from that list on demand.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using DralaZo.Temas;
using DralaZo.Controles;

namespace DralaZo.Utilidades
{
    /// <summary>
    /// One finding. Bounds holds the control's bounds, except for an overlap finding, where it
    /// holds the intersection rectangle.
    /// </summary>
    public sealed class VisualAuditIssue
    {
        public VisualIssueSeverity Severity { get; set; }
        public VisualIssueKind Kind { get; set; }
        public string ControlName { get; set; }
        public string ControlType { get; set; }
        public string Details { get; set; }
        public Rectangle Bounds { get; set; }
        /// <summary>
        /// Set only by the two contrast checks. It stays null for every other kind, and ToMarkdown
        /// then omits the ratio suffix.
        /// </summary>
        public double? MeasuredRatio { get; set; }
    }

    public sealed class VisualAuditReport
    {
        public string FormName { get; set; }
        /// <summary>
        /// Captured from ThemeManager.CurrentTheme when the audit starts, so it records the theme
        /// in force at audit time.
        /// </summary>
        public AppTheme Theme { get; set; }
        public Size ClientSize { get; set; }
        public int DeviceDpi { get; set; }
        public string ContextLabel { get; set; }
        /// <summary>
        /// Get-only list that the auditor fills through Add. The counts below recount it on each
        /// access, so they always match its current contents.
        /// </summary>
        public List<VisualAuditIssue> Issues { get; } = new List<VisualAuditIssue>();
        
        public int ErrorCount => Issues.Count(i => i.Severity == VisualIssueSeverity.Error);
        public int WarningCount => Issues.Count(i => i.Severity == VisualIssueSeverity.Warning);
        public bool HasErrors => ErrorCount > 0;

        /// <summary>
        /// Renders a heading with form, theme, size and DPI, an optional context line, a totals
        /// line, then one indented bullet per issue in insertion order. Each bullet shows the
        /// bounds as X,Y,WxH. A contrast issue with ratio 3.1234 gets " (ratio=3.12:1)".
        /// </summary>
        public string ToMarkdown()
        {
            var sb = new System.Text.StringBuilder();
            sb.AppendLine($"### Auditoría Visual: `{FormName}` ({Theme}, {ClientSize.Width}x{ClientSize.Height}, {DeviceDpi} DPI)");
            if (!string.IsNullOrWhiteSpace(ContextLabel))
            {
                sb.AppendLine($"- Contexto: {ContextLabel}");
            }
            sb.AppendLine($"- Errores: **{ErrorCount}**, Advertencias: **{WarningCount}**, Total hallazgos: **{Issues.Count}**");
            
            foreach (var issue in Issues)
            {
                string ratioStr = issue.MeasuredRatio.HasValue ? $" (ratio={issue.MeasuredRatio.Value:F2}:1)" : string.Empty;
                sb.AppendLine($"  - [{issue.Severity}] `{issue.Kind}` en `{issue.ControlName}` ({issue.ControlType}) [{issue.Bounds.X},{issue.Bounds.Y},{issue.Bounds.Width}x{issue.Bounds.Height}]{ratioStr}: {issue.Details}");
            }
            return sb.ToString();
        }
    }

    public static class VisualLayoutAuditor
    {
        private const double WCAG_RATIO_NORMAL = 4.5;
        private const double WCAG_RATIO_LARGE = 3.0;
        private const double WCAG_EPSILON = 0.05;

        /// <summary>
        /// Recorre recursivamente el formulario y todos sus controles aplicando verificaciones de calidad visual.
        /// </summary>
        public static VisualAuditReport AuditForm(Form form, string contextLabel = null)
        {
            // A null form is rejected before any report exists, so callers never receive a partial
            // report.
            if (form == null) throw new ArgumentNullException("form");

            var report = new VisualAuditReport
            {
                FormName = string.IsNullOrWhiteSpace(form.Name) ? form.GetType().Name : form.Name,
                Theme = ThemeManager.CurrentTheme,
                ClientSize = form.ClientSize,
                DeviceDpi = form.DeviceDpi,
                ContextLabel = contextLabel
            };

            // 1. Verificar AutoScaleMode
            if (form.AutoScaleMode == AutoScaleMode.None)
            {
                // Only a warning, because the form still renders. Bounds uses the client rectangle
                // so the entry covers the whole form area.
                report.Issues.Add(new VisualAuditIssue
                {
                    Severity = VisualIssueSeverity.Warning,
                    Kind = VisualIssueKind.DpiScalingAnomaly,
                    ControlName = report.FormName,
                    ControlType = form.GetType().Name,
                    Bounds = form.ClientRectangle,
                    Details = "AutoScaleMode está en None; el formulario puede desalinearse en monitores con DPI distinto de 100%."
                });
            }

            // 2. Auditar recursivamente
            AuditContainerRecursive(form, form, report);

            return report;
        }

        /// <summary>
        /// Once the form is shown, Control.Visible is trusted directly. Before Show, Visible can be
        /// false even for controls that will appear, so the loop checks each ancestor below the
        /// form instead.
        /// </summary>
        private static bool IsControlIntendedVisible(Form rootForm, Control ctrl)
        {
            if (ctrl == null || ctrl.IsDisposed) return false;
            if (rootForm != null && rootForm.Visible)
            {
                return ctrl.Visible;
            }

            // El formulario se audita antes de Show(). En ese momento Control.Visible
            // puede devolver false aunque el estado interno ya esté marcado como visible.
            // Para no omitir pestañas/paneles ocultos que serán visibles tras Show(),
            // evaluamos la intención interna de visibilidad.
            for (Control current = ctrl; current != null && current != rootForm; current = current.Parent)
            {
                bool visible = current.Visible;
                // The internal visible flag is read through the reflected GetState only when
                // Visible says false. If reflection found no method, or Invoke throws, the plain
                // Visible value decides. One hidden ancestor makes the whole control hidden.
                if (!visible && _getStateMethod != null)
                {
                    try
                    {
                        visible = (bool)_getStateMethod.Invoke(current, new object[] { StateVisibleFlag });
                    }
                    catch
                    {
                        visible = current.Visible;
                    }
                }
                if (!visible) return false;
            }
            return true;
        }

        /// <summary>
        /// True when any ancestor, not just the direct parent, is an UpDownBase, DateTimePicker or
        /// DataGridView. Their inner parts are skipped so the built-in pieces of those composites
        /// are not reported as overlapping or collapsed.
        /// </summary>
        private static bool IsInternalCompositeChild(Control ctrl)
        {
            for (Control p = ctrl?.Parent; p != null; p = p.Parent)
            {
                if (p is UpDownBase || p is DateTimePicker || p is DataGridView)
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Splitters and scroll bars sit against or across their neighbours by design, so they take
        /// no part in the overlap check.
        /// </summary>
        private static bool ShouldIgnoreContainerOverlap(Control ctrl)
        {
            if (ctrl is Splitter || ctrl is ScrollBar) return true;
            return false;
        }

        private static void AuditContainerRecursive(Form rootForm, Control container, VisualAuditReport report)
        {
            if (container == null || container.IsDisposed) return;

            // Recolectar solo hijos visibles
            var visibleChildren = new List<Control>();
            foreach (Control c in container.Controls)
            {
                if (c != null && !c.IsDisposed && IsControlIntendedVisible(rootForm, c) && !IsInternalCompositeChild(c))
                {
                    visibleChildren.Add(c);
                }
            }

            // In an AutoScroll container, children past the right or bottom edge are reachable by
            // scrolling. Only the left and top checks apply there.
            bool isScrollable = container is ScrollableControl scroll && scroll.AutoScroll;

            for (int i = 0; i < visibleChildren.Count; i++)
            {
                var ctrl = visibleChildren[i];
                string ctrlName = string.IsNullOrWhiteSpace(ctrl.Name) ? ctrl.GetType().Name : ctrl.Name;

                // 1. COLAPSO (Collapse detected)
                if (ctrl is TextBoxBase || ctrl is ComboBox || ctrl is DateTimePicker || ctrl is ButtonBase || ctrl is NumericUpDown || ctrl is DataGridView)
                {
                    // Either dimension below 16 px counts. A 15x23 TextBox is flagged, and so is a
                    // 200x10 one.
                    if (ctrl.Width < 16 || ctrl.Height < 16)
                    {
                        report.Issues.Add(new VisualAuditIssue
                        {
                            Severity = VisualIssueSeverity.Error,
                            Kind = VisualIssueKind.CollapsedControl,
                            ControlName = ctrlName,
                            ControlType = ctrl.GetType().Name,
                            Bounds = ctrl.Bounds,
                            Details = $"Control interactivo colapsado ({ctrl.Width}x{ctrl.Height}px)."
                        });
                    }
                }

                // 2. FUGA DE DIMENSIONES (Out of bounds)
                if (!(ctrl is Form))
                {
                    // A GroupBox draws its caption along the top, so its content starts 8 px
                    // lower. A child at Top 5 in a GroupBox is flagged because 5 < 8 - 2, while
                    // Top 6 passes.
                    int contentTop = (container is GroupBox) ? 8 : 0;
                    int parentW = container.ClientSize.Width;
                    int parentH = container.ClientSize.Height;
                    bool crossesLeft = ctrl.Left < -2;
                    bool crossesTop = ctrl.Top < contentTop - 2;
                    // Each edge has a 2 px tolerance, and a container reporting 0 width or height
                    // is not checked on that axis. In a 300 px wide panel, Right 302 passes and
                    // Right 303 is flagged.
                    bool crossesRight = !isScrollable && parentW > 0 && ctrl.Right > parentW + 2;
                    bool crossesBottom = !isScrollable && parentH > 0 && ctrl.Bottom > parentH + 2;

                    if (crossesLeft || crossesTop || crossesRight || crossesBottom)
                    {
                        report.Issues.Add(new VisualAuditIssue
                        {
                            Severity = VisualIssueSeverity.Error,
                            Kind = VisualIssueKind.OutOfBounds,
                            ControlName = ctrlName,
                            ControlType = ctrl.GetType().Name,
                            Bounds = ctrl.Bounds,
                            Details = $"Sobresale de su contenedor `{container.Name}` ({parentW}x{parentH})."
                        });
                    }
                }

                // 3. BOTONES ERP (altura mínima y radio de esquinas)
                if (ctrl is ButtonBase erpButton)
                {
                    // CheckBox and RadioButton derive from ButtonBase, so they are excluded here
                    // and only true push-style buttons face the 24 px height rule.
                    if (!(ctrl is CheckBox) && !(ctrl is RadioButton)) // ignorar checks
                    {
                        if (erpButton.Height < 24)
                        {
                            report.Issues.Add(new VisualAuditIssue
                            {
                                Severity = VisualIssueSeverity.Error,
                                Kind = VisualIssueKind.UndersizedButton,
                                ControlName = ctrlName,
                                ControlType = ctrl.GetType().Name,
                                Bounds = ctrl.Bounds,
                                Details = $"Altura de botón insuficiente ({erpButton.Height}px < 24px)."
                            });
                        }
                        // Esquinas redondeadas: BorderRadius debe ser el estándar 4
                        if (erpButton is VelreFenButton jcBtn && !jcBtn.AllowSharpCorners)
                        {
                            // A radius of 0 (square corners) and a radius of 4 both pass, and any
                            // other positive radius is a warning. This warning is filed under the
                            // UndersizedButton kind.
                            if (jcBtn.BorderRadius > 0 && jcBtn.BorderRadius != 4)
                            {
                                report.Issues.Add(new VisualAuditIssue
                                {
                                    Severity = VisualIssueSeverity.Warning,
                                    Kind = VisualIssueKind.UndersizedButton,
                                    ControlName = ctrlName,
                                    ControlType = ctrl.GetType().Name,
                                    Bounds = ctrl.Bounds,
                                    Details = $"Radio de botón no estándar ({jcBtn.BorderRadius}px != {4}px)."
                                });
                            }
                        }
                    }
                }

                // 4. TEXTO TRUNCADO
                CheckTruncatedText(ctrl, ctrlName, report);

                // 5. CONTRASTE WCAG 2.1
                CheckContrast(ctrl, ctrlName, report);

                // 6. SOLAPAMIENTOS ENTRE HERMANOS
                if (!ShouldIgnoreContainerOverlap(ctrl))
                {
                    // Starting at i + 1 compares each unordered pair exactly once. With children
                    // A, B and C, the pairs are A-B, A-C and B-C.
                    for (int j = i + 1; j < visibleChildren.Count; j++)
                    {
                        var other = visibleChildren[j];
                        if (ShouldIgnoreContainerOverlap(other)) continue;
                        if (ctrl is Splitter || other is Splitter) continue;

                        // Overlaps are measured in the shared container's coordinates because both
                        // controls are siblings. Only an intersection at least 3 px in both
                        // directions is reported, so controls sharing a 1 or 2 px edge are
                        // ignored.
                        Rectangle overlap = Rectangle.Intersect(ctrl.Bounds, other.Bounds);
                        // Ignorar contactos mínimos entre bordes
                        if (overlap.Width > 2 && overlap.Height > 2 && (overlap.Width * overlap.Height) > 4)
                        {
                            string otherName = string.IsNullOrWhiteSpace(other.Name) ? other.GetType().Name : other.Name;
                            // If either side is a Label, the finding becomes a masking-label issue
                            // rather than a plain overlap, since a control over a label can hide
                            // its text.
                            bool isLabelInvasion = (other is Label || ctrl is Label);

                            report.Issues.Add(new VisualAuditIssue
                            {
                                Severity = VisualIssueSeverity.Error,
                                Kind = isLabelInvasion ? VisualIssueKind.ZOrderMaskingLabel : VisualIssueKind.SiblingOverlap,
                                ControlName = ctrlName + " <-> " + otherName,
                                ControlType = ctrl.GetType().Name + "/" + other.GetType().Name,
                                Bounds = overlap,
                                Details = isLabelInvasion 
                                        ? $"Posible oclusión Z-order con etiqueta `{otherName}` en área {overlap.Width}x{overlap.Height}."
                                        : $"Solapamiento entre hermanos en área {overlap.Width}x{overlap.Height}."
                            });
                        }
                    }
                }

                // 7. RECURSIÓN HACIA HIJOS
                if (ctrl.HasChildren && !(ctrl is UserControl) && !(ctrl is DataGridView))
                {
                    AuditContainerRecursive(rootForm, ctrl, report);
                }
                else if (ctrl is UserControl && ctrl.HasChildren)
                {
                    AuditContainerRecursive(rootForm, ctrl, report);
                }

                // 8. TOOLSTRIP CONTRAST
                if (ctrl is ToolStrip toolStrip)
                {
                    // Toolstrip items are not Controls and never appear in Controls, so they need
                    // this separate pass. The strip itself has already gone through the control
                    // checks above.
                    AuditToolStripItems(toolStrip, report);
                }
            }
        }

        private static void AuditToolStripItems(ToolStrip strip, VisualAuditReport report)
        {
            Color toolbarBg = strip.BackColor;
            // Partly transparent, Transparent, or the stock SystemColors.Control back color is
            // replaced by the theme's toolbar color as the background to measure against.
            if (toolbarBg.A < 255 || toolbarBg == Color.Transparent || toolbarBg == SystemColors.Control)
            {
                toolbarBg = ThemeManager.Toolbar;
            }

            foreach (ToolStripItem item in strip.Items)
            {
                // Hidden, disabled, separator and text-less items have no readable text to test,
                // so they are skipped.
                if (item == null || !item.Available || !item.Enabled || item is ToolStripSeparator) continue;
                if (string.IsNullOrWhiteSpace(item.Text)) continue;

                Color fg = item.ForeColor;
                double targetRatio = ThemeManager.IsLargeText(item.Font) ? WCAG_RATIO_LARGE : WCAG_RATIO_NORMAL;
                double ratio = ThemeManager.CalcularRatioContraste(fg, toolbarBg);

                // WCAG thresholds are 4.5:1 for normal text and 3:1 for large text, minus a 0.05
                // tolerance. For normal text, 4.46 passes because the cut-off is 4.45, while 4.44
                // fails.
                if (ratio < (targetRatio - WCAG_EPSILON))
                {
                    // An unnamed item falls back to its text, so the report line stays
                    // identifiable.
                    string itemName = string.IsNullOrWhiteSpace(item.Name) ? item.Text : item.Name;
                    report.Issues.Add(new VisualAuditIssue
                    {
                        Severity = VisualIssueSeverity.Error,
                        Kind = VisualIssueKind.ContrastFailure,
                        ControlName = strip.Name + "." + itemName,
                        ControlType = item.GetType().Name,
                        Bounds = item.Bounds,
                        MeasuredRatio = ratio,
                        Details = $"Contraste insuficiente en ToolStripItem ({ratio:F2}:1 < {targetRatio:F1}:1) fg={ColorTranslator.ToHtml(fg)} bg={ColorTranslator.ToHtml(toolbarBg)}."
                    });
                }
            }
        }

        /// <summary>
        /// Only Label, CheckBox and non-radio ButtonBase are measured. The CheckBox branch must
        /// stay ahead of the ButtonBase branch, because a CheckBox is also a ButtonBase and would
        /// otherwise get button rules.
        /// </summary>
        private static void CheckTruncatedText(Control ctrl, string ctrlName, VisualAuditReport report)
        {
            if (ctrl.Width <= 0 || ctrl.Height <= 0 || string.IsNullOrWhiteSpace(ctrl.Text)) return;

            if (ctrl is Label lbl)
            {
                int wAvail = lbl.ClientSize.Width - lbl.Padding.Horizontal;
                int hAvail = lbl.ClientSize.Height - lbl.Padding.Vertical;
                if (wAvail <= 0 || hAvail <= 0) return;

                // An AutoSize label without ellipsis grows to fit its text, so it cannot truncate.
                if (lbl.AutoSize && !lbl.AutoEllipsis) return;

                var measureSize = TextRenderer.MeasureText(lbl.Text, lbl.Font, new Size(int.MaxValue, int.MaxValue), TextFormatFlags.NoPrefix | TextFormatFlags.SingleLine);
                // measureSize is the text on one unbounded line. fitSize is the text wrapped to
                // the available width, which tells how tall it must be if it wraps.
                var fitSize = TextRenderer.MeasureText(lbl.Text, lbl.Font, new Size(Math.Max(1, wAvail), int.MaxValue), TextFormatFlags.NoPrefix | TextFormatFlags.WordBreak);

                bool heightTruncated = fitSize.Height > (hAvail + 4);
                // Width counts as truncated only when the single line exceeds the width by more
                // than 4 px and the label is shorter than about 1.75 lines, so it cannot wrap.
                // Example: text 120x15 in a 100x20 label gives 120 > 104 and 20 < 26.25, so it is
                // flagged.
                bool widthTruncated = measureSize.Width > (wAvail + 4) && (hAvail < (measureSize.Height * 1.75));

                if (heightTruncated || widthTruncated)
                {
                    report.Issues.Add(new VisualAuditIssue
                    {
                        Severity = lbl.AutoEllipsis ? VisualIssueSeverity.Warning : VisualIssueSeverity.Error,
                        Kind = VisualIssueKind.TruncatedText,
                        ControlName = ctrlName,
                        ControlType = ctrl.GetType().Name,
                        Bounds = ctrl.Bounds,
                        Details = $"Texto de etiqueta '{lbl.Text}' requiere {measureSize.Width}x{fitSize.Height}px pero solo dispone de {wAvail}x{hAvail}px."
                    });
                }
            }
            else if (ctrl is CheckBox chk)
            {
                // 22 px are reserved for the check glyph and its gap before the text width is
                // compared.
                int wAvail = chk.ClientSize.Width - chk.Padding.Horizontal - 22;
                int hAvail = chk.ClientSize.Height - chk.Padding.Vertical;
                if (wAvail <= 0 || hAvail <= 0) return;

                var measureSize = TextRenderer.MeasureText(chk.Text, chk.Font, new Size(int.MaxValue, int.MaxValue), TextFormatFlags.NoPrefix | TextFormatFlags.SingleLine);
                if (measureSize.Width > (wAvail + 4) && (hAvail < (measureSize.Height * 1.75)))
                {
                    report.Issues.Add(new VisualAuditIssue
                    {
                        Severity = VisualIssueSeverity.Error,
                        Kind = VisualIssueKind.TruncatedText,
                        ControlName = ctrlName,
                        ControlType = ctrl.GetType().Name,
                        Bounds = ctrl.Bounds,
                        Details = $"Texto de CheckBox '{chk.Text}' requiere {measureSize.Width}px y dispone de {wAvail}px."
                    });
                }
            }
            else if (ctrl is ButtonBase btn && !(ctrl is RadioButton))
            {
                // Icon-only buttons are not expected to show text, so they are never measured.
                if (btn is VelreFenButton velreFenBtn && velreFenBtn.EstiloBoton == DralaZo.Enums.VelreFenButtonStyle.IconOnly) return;

                int iconOffset = 0;
                if (btn is VelreFenButton jcBtn && !string.IsNullOrWhiteSpace(jcBtn.IconChar) && jcBtn.IconSize > 0)
                {
                    if (btn.TextImageRelation == TextImageRelation.ImageBeforeText || btn.TextImageRelation == TextImageRelation.TextBeforeImage)
                    {
                        // Only a side-by-side layout takes width from the text, reserving the icon
                        // size plus 10 px. With IconSize 16, a 100 px button with no padding
                        // leaves 100 - 26 - 8 = 66 px.
                        iconOffset = jcBtn.IconSize + 10;
                    }
                }

                int wAvail = btn.ClientSize.Width - btn.Padding.Horizontal - iconOffset - 8;
                int hAvail = btn.ClientSize.Height - btn.Padding.Vertical;
                if (wAvail <= 0 || hAvail <= 0) return;

                var measureSize = TextRenderer.MeasureText(btn.Text.Trim(), btn.Font, new Size(int.MaxValue, int.MaxValue), TextFormatFlags.NoPrefix | TextFormatFlags.SingleLine);
                // Buttons get slightly looser tolerances than labels: 6 px on width and 1.8 lines
                // on height.
                if (measureSize.Width > (wAvail + 6) && (hAvail < (measureSize.Height * 1.8)))
                {
                    report.Issues.Add(new VisualAuditIssue
                    {
                        Severity = VisualIssueSeverity.Error,
                        Kind = VisualIssueKind.TruncatedText,
                        ControlName = ctrlName,
                        ControlType = ctrl.GetType().Name,
                        Bounds = ctrl.Bounds,
                        Details = $"Texto de botón '{btn.Text.Trim()}' requiere {measureSize.Width}px (con icono {iconOffset}px) y solo dispone de {wAvail}px útiles."
                    });
                }
            }
        }

        private static void CheckContrast(Control ctrl, string ctrlName, VisualAuditReport report)
        {
            // Disabled controls are skipped, since their text is drawn with reduced contrast.
            if (!ctrl.Enabled) return; // Deshabilitado usa baja contraste por diseño

            // Solo auditar controles con texto visual o campos de captura de texto/selección
            if (!(ctrl is Label || ctrl is GroupBox || ctrl is CheckBox || ctrl is RadioButton || 
                  ctrl is ButtonBase || ctrl is TextBoxBase || ctrl is ComboBox || ctrl is DateTimePicker))
            {
                return;
            }

            // Input fields are checked even when empty, because typed text will use these colors.
            // Labels and buttons with blank text have nothing to read.
            bool isInputField = (ctrl is TextBoxBase || ctrl is ComboBox || ctrl is DateTimePicker);
            if (!isInputField && string.IsNullOrWhiteSpace(ctrl.Text)) return;

            Color fg, bg;

            // Usar los colores renderizados de los controles propios del ERP
            if (ctrl is VelreFenButton velreFenBtn)
            {
                // The project's own button and date picker expose the colors they actually paint,
                // which can differ from BackColor and ForeColor. Those are compared instead.
                fg = velreFenBtn.RenderedForeColor;
                bg = velreFenBtn.RenderedBackColor;
            }
            else if (ctrl is VelreFenDatePicker velreFenPicker)
            {
                fg = velreFenPicker.RenderedForeColor;
                bg = velreFenPicker.RenderedBackColor;
            }
            else if (isInputField)
            {
                bg = ctrl.BackColor;
                if (bg.A < 255 || bg == Color.Transparent)
                {
                    // A transparent field background shows whatever is behind it, so the effective
                    // back color from ThemeManager is used.
                    bg = ThemeManager.GetEffectiveBackColor(ctrl);
                }
                fg = ctrl.ForeColor;
            }
            else
            {
                bg = ThemeManager.GetEffectiveBackColor(ctrl);
                fg = ctrl.ForeColor;
            }

            double wcagTargetRatio = ThemeManager.IsLargeText(ctrl.Font) ? WCAG_RATIO_LARGE : WCAG_RATIO_NORMAL;
            double ratio = ThemeManager.CalcularRatioContraste(fg, bg);

            if (ratio < (wcagTargetRatio - WCAG_EPSILON))
            {
                report.Issues.Add(new VisualAuditIssue
                {
                    Severity = VisualIssueSeverity.Error,
                    Kind = VisualIssueKind.ContrastFailure,
                    ControlName = ctrlName,
                    ControlType = ctrl.GetType().Name,
                    Bounds = ctrl.Bounds,
                    MeasuredRatio = ratio,
                    Details = $"Contraste WCAG insuficiente: {ratio:F2}:1 < {wcagTargetRatio:F1}:1 (fg={ColorTranslator.ToHtml(fg)}, bg={ColorTranslator.ToHtml(bg)})."
                });
            }
        }
        
        /// <summary>
        /// Looked up once when the class is first used. It is null if Control has no such
        /// non-public method, and IsControlIntendedVisible then falls back to plain Visible.
        /// </summary>
        private static readonly MethodInfo _getStateMethod = typeof(Control).GetMethod("GetState", BindingFlags.NonPublic | BindingFlags.Instance);
        /// <summary>
        /// Flag value passed to GetState to read the control's internal visible state.
        /// </summary>
        private const int StateVisibleFlag = 0x0002;

    }
}
