/*
 * Extension methods that walk a WinForms control tree to enable or disable input controls, reset
 * VelreFen controls to their defaults, call GetValorFromDS or SetValorEnDS on each VelreFen
 * control, and apply Fluent colors, fonts and a rounded border. Each walker visits a control's
 * Controls collection and calls itself on the children it picks, so the same rules hold at any
 * nesting depth. The styling walker hands panels to a private helper. That helper attaches one
 * Paint handler per panel, and the handler draws its outline with the rounded-rectangle path
 * builder.
 */
using System;
using DralaZo.Controles;

namespace DralaZo.Utilidades
{
    public static class ControlExtensions
    {
        /// <summary>
        /// Habilita o deshabilita todos los controles contenidos en un contenedor de manera recursiva.
        /// </summary>
        /// <param name="container">El control contenedor (ej. Panel, GroupBox, Form).</param>
        /// <param name="modo">True para habilitar, False para deshabilitar.</param>
        public static void HabilitarControles(this System.Windows.Forms.Control container, bool modo)
        {
            // Only the children change: the container's own Enabled value is left as it was.
            if (container == null) return;

            // A child that matches no branch, such as a Label or a UserControl, keeps its state,
            // and its own children are not visited.
            foreach (System.Windows.Forms.Control elemento in container.Controls)
            {
                // Clasificación de controles hoja (leaf controls)
                if (elemento is VelreFenTextBox || elemento is System.Windows.Forms.TextBox)
                {
                    elemento.Enabled = modo;
                }
                else if (elemento is VelreFenCombobox || elemento is System.Windows.Forms.ComboBox)
                {
                    elemento.Enabled = modo;
                }
                else if (elemento is VelreFenDatePicker || elemento is System.Windows.Forms.DateTimePicker)
                {
                    elemento.Enabled = modo;
                }
                else if (elemento is VelreFenNumericUpdDown || elemento is System.Windows.Forms.NumericUpDown)
                {
                    elemento.Enabled = modo;
                }
                else if (elemento is VelreFenButtonBuscar || elemento is System.Windows.Forms.Button)
                {
                    elemento.Enabled = modo;
                }
                else if (elemento is VelreFenCheckBox || elemento is System.Windows.Forms.CheckBox)
                {
                    elemento.Enabled = modo;
                }
                else if (elemento is System.Windows.Forms.RadioButton)
                {
                    elemento.Enabled = modo;
                }
                // Manejo recursivo para contenedores
                else if (elemento is System.Windows.Forms.Panel ||
                         elemento is System.Windows.Forms.GroupBox ||
                         elemento is System.Windows.Forms.TabControl ||
                         elemento is System.Windows.Forms.TabPage ||
                         elemento is System.Windows.Forms.SplitContainer ||
                         elemento is System.Windows.Forms.SplitterPanel)
                {
                    // Recursion only enters the container types listed above, so inputs inside any
                    // other kind of container keep their Enabled value.
                    HabilitarControles(elemento, modo);
                }
            }
        }

        /// <summary>
        /// Limpia el contenido de los controles de entrada de manera recursiva.
        /// </summary>
        public static void LimpiarControles(this System.Windows.Forms.Control container, System.Windows.Forms.ErrorProvider? errorProvider = null)
        {
            if (container == null) return;
            // The ErrorProvider is cleared once, at the top level, because every recursive call
            // below passes null.
            if (errorProvider != null)
            {
                errorProvider.Clear();
            }

            // Only VelreFen controls are reset; plain TextBox, ComboBox and other stock controls
            // keep their content.
            foreach (System.Windows.Forms.Control elemento in container.Controls)
            {
                if (elemento is VelreFenTextBox txtVelreFen)
                {
                    // A null default becomes an empty string, so the text box always ends up with
                    // a non-null Text.
                    txtVelreFen.Text = txtVelreFen.ValorPorDefecto ?? "";
                }
                else if (elemento is VelreFenCombobox cmbVelreFen)
                {
                    // An empty or null default leaves the current selection untouched rather than
                    // clearing it.
                    if (!string.IsNullOrEmpty(cmbVelreFen.ValorPorDefecto))
                    {
                        // With a ValueMember set, the default is matched against item values
                        // through SelectedValue; otherwise it is written as the visible text.
                        if (!string.IsNullOrEmpty(cmbVelreFen.ValueMember))
                        {
                            cmbVelreFen.SelectedValue = cmbVelreFen.ValorPorDefecto;
                        }
                        else
                        {
                            cmbVelreFen.Text = cmbVelreFen.ValorPorDefecto;
                        }
                    }
                }
                else if (elemento is VelreFenDatePicker dtpVelreFen)
                {
                    // default(DateTime) serves as "no default configured", and in that case the
                    // picker keeps its current date.
                    if (dtpVelreFen.ValorPorDefecto != default(DateTime))
                    {
                        dtpVelreFen.Value = dtpVelreFen.ValorPorDefecto;
                    }
                }
                else if (elemento is VelreFenNumericUpdDown nudVelreFen)
                {
                    // NumericUpDown throws ArgumentOutOfRangeException when Value is set outside
                    // Minimum..Maximum, so the default has to lie in that range.
                    nudVelreFen.Value = nudVelreFen.ValorPorDefecto;
                }
                else if (elemento is VelreFenCheckBox chkVelreFen)
                {
                    chkVelreFen.Checked = chkVelreFen.ValorPorDefecto;
                }
                else if (elemento is VelreFenLabel lblVelreFen)
                {
                    // An empty label default keeps the label's current text.
                    if (!string.IsNullOrEmpty(lblVelreFen.ValorPorDefecto))
                    {
                        lblVelreFen.Text = lblVelreFen.ValorPorDefecto;
                    }
                }

                // Every control that has children is entered after its own reset, including the
                // VelreFen controls themselves.
                if (elemento.HasChildren)
                {
                    elemento.LimpiarControles(null);
                }
            }
        }

        /// <summary>
        /// Unlike the other walkers, this one acts on the control it is given before visiting
        /// children, so passing a single VelreFen control works as well as passing a whole form.
        /// </summary>
        public static void MostrarDataEnControles(this System.Windows.Forms.Control container, bool esNuevo, System.Data.DataSet? dsDataGlobal = null)
        {
            if (container == null) return;

            // Each GetValorFromDS call receives the caller's esNuevo flag unchanged and a fixed 0.
            if (container is VelreFenTextBox txt)
            {
                txt.GetValorFromDS(esNuevo, 0);
            }
            else if (container is VelreFenLabel lbl)
            {
                lbl.GetValorFromDS(esNuevo, 0);
            }
            else if (container is VelreFenCheckBox chk)
            {
                chk.GetValorFromDS(esNuevo, 0);
            }
            else if (container is VelreFenCombobox cmb)
            {
                // The shared DataSet is handed only to comboboxes that opt in through
                // UsaDataGlobal; a null dsDataGlobal leaves their existing DSDataGlobal in place.
                if (cmb.UsaDataGlobal && dsDataGlobal != null)
                {
                    cmb.DSDataGlobal = dsDataGlobal;
                }
                cmb.GetValorFromDS(esNuevo, 0);
            }
            else if (container is VelreFenDatePicker dtp)
            {
                dtp.GetValorFromDS(esNuevo, 0);
            }
            else if (container is VelreFenNumericUpdDown num)
            {
                num.GetValorFromDS(esNuevo, 0);
            }

            // The same esNuevo and dataset go down to every descendant, VelreFen controls with
            // children included.
            if (container.HasChildren)
            {
                foreach (System.Windows.Forms.Control hijo in container.Controls)
                {
                    hijo.MostrarDataEnControles(esNuevo, dsDataGlobal);
                }
            }
        }

        /// <summary>
        /// The tree is walked through explicit branches: TabControl through its TabPages, any
        /// ScrollableControl (Panel, TabPage, Form, UserControl and more) through Controls, and
        /// GroupBox separately because it is not a ScrollableControl.
        /// </summary>
        public static void PasarValorADS(this System.Windows.Forms.Control item)
        {
            if (item == null) return;

            // The field name shown in an error prefers AccessibleName and falls back to the
            // control's Name.
            string nombreCampo = !string.IsNullOrEmpty(item.AccessibleName) ? item.AccessibleName : item.Name;

            // The VelreFen checks come first, so such a control is written as a field and its own
            // children are not walked.
            try
            {
                if (item is VelreFenTextBox txtJ)
                {
                    txtJ.SetValorEnDS(0);
                }
                else if (item is VelreFenLabel lblJ)
                {
                    lblJ.SetValorEnDS(0);
                }
                else if (item is VelreFenCheckBox chkJ)
                {
                    chkJ.SetValorEnDS(0);
                }
                else if (item is VelreFenCombobox cmbJ)
                {
                    cmbJ.SetValorEnDS(0);
                }
                else if (item is VelreFenDatePicker dtpJ)
                {
                    dtpJ.SetValorEnDS(0);
                }
                else if (item is VelreFenNumericUpdDown nudJ)
                {
                    nudJ.SetValorEnDS(0);
                }
                else if (item is System.Windows.Forms.TabControl tabC)
                {
                    // TabControl derives from Control rather than ScrollableControl, so without
                    // this branch its pages would never be visited.
                    foreach (System.Windows.Forms.TabPage pagina in tabC.TabPages)
                    {
                        pagina.PasarValorADS();
                    }
                }
                else if (item is System.Windows.Forms.ScrollableControl scrollC)
                {
                    foreach (System.Windows.Forms.Control ctrl in scrollC.Controls)
                    {
                        ctrl.PasarValorADS();
                    }
                }
                else if (item is System.Windows.Forms.GroupBox grpC)
                {
                    foreach (System.Windows.Forms.Control ctrl in grpC.Controls)
                    {
                        ctrl.PasarValorADS();
                    }
                }
            }
            catch (Exception ex)
            {
                // Every level of the recursion wraps the failure again. For example, a failing
                // text box named txtAnio inside panel pnlDatos produces "El campo 'pnlDatos'
                // presenta un error: El campo 'txtAnio' presenta un error: ...", and the original
                // exception is kept in the InnerException chain.
                throw new Exception($"El campo '{nombreCampo}' presenta un error: {ex.Message}. " +
                                    $"Asegúrese de que el formato sea correcto (ej. no dejar años vacíos).", ex);
            }
        }
        
        /// <summary>
        /// Estandariza la apariencia de un contenedor y de sus controles hijos en el sistema de diseño Fluent (VELREFEN PRO).
        /// Aplica estilo a paneles, GroupBox y CheckBox de manera recursiva.
        /// </summary>
        public static void EstandarizarContenedorFluent(this System.Windows.Forms.Control container, int borderRadius = 8, Controles.SurfaceType surfaceType = Controles.SurfaceType.Surface)
        {
            if (container == null) return;

            // Other control types are not styled, but their children are still visited below.
            switch (container)
            {
                // The Panel case also matches TabPage and SplitterPanel, since both derive from
                // Panel.
                case System.Windows.Forms.Panel panel:
                    EstandarizarPanelFluent(panel, borderRadius, surfaceType);
                    break;
                case System.Windows.Forms.GroupBox grpBox:
                    // The optional flag is not passed here, so every GroupBox reached through this
                    // walker gets a transparent background.
                    EstandarizarGroupBoxFluent(grpBox);
                    break;
                case System.Windows.Forms.CheckBox chk:
                    EstandarizarCheckBoxFluent(chk);
                    break;
            }

            if (container.HasChildren)
            {
                foreach (System.Windows.Forms.Control child in container.Controls)
                {
                    // Every nested panel gets the same radius and surface color as the top one.
                    // The recursion goes through Control-typed children, so it always resolves to
                    // this overload.
                    child.EstandarizarContenedorFluent(borderRadius, surfaceType);
                }
            }
        }

        /// <summary>
        /// Estandariza un panel/contenedor individual en el sistema Fluent (VELREFEN PRO).
        /// Configura sus colores de fondo y letra, y dibuja un borde de tipo pastilla (rounded border) de 1px.
        /// </summary>
        public static void EstandarizarContenedorFluent(this System.Windows.Forms.Panel panel, int borderRadius = 8, Controles.SurfaceType surfaceType = Controles.SurfaceType.Surface)
        {
            // A variable typed as Panel binds to this overload, which styles only the panel itself
            // and does not visit its children.
            EstandarizarPanelFluent(panel, borderRadius, surfaceType);
        }

        private static void EstandarizarPanelFluent(System.Windows.Forms.Panel panel, int borderRadius = 8, Controles.SurfaceType surfaceType = Controles.SurfaceType.Surface)
        {
            if (panel == null) return;

            // Card shares the SurfaceElevated color, and any unlisted surface value falls back to
            // Surface.
            System.Drawing.Color bgColor = surfaceType switch
            {
                Controles.SurfaceType.SurfaceSecondary => Temas.ColorTokens.SurfaceSecondary,
                Controles.SurfaceType.SurfaceVariant => Temas.ColorTokens.SurfaceVariant,
                Controles.SurfaceType.SurfaceElevated => Temas.ColorTokens.SurfaceElevated,
                Controles.SurfaceType.Card => Temas.ColorTokens.SurfaceElevated,
                Controles.SurfaceType.Background => Temas.ColorTokens.Background,
                _ => Temas.ColorTokens.Surface
            };
            // Aplicar colores semánticos estándar
            panel.BackColor = bgColor;
            panel.ForeColor = Temas.ColorTokens.TextPrimary;
            
            // Dibuja borde redondeado interno (1px) utilizando GDI+
            if (panel.Tag as string != "FluentBorderAttached")
            {
                // The panel's previous Tag value is replaced. The marker keeps repeated calls from
                // stacking Paint handlers, so later calls update colors, but the border keeps the
                // radius captured by the first handler.
                panel.Tag = "FluentBorderAttached";
                panel.Paint += (s, e) =>
                {
                    // No dibujar si las dimensiones son nulas o inválidas
                    if (panel.Width <= 0 || panel.Height <= 0) return;

                    System.Drawing.Graphics g = e.Graphics;
                    g.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
                    
                    // Ajustar el borde por DPI para alta densidad
                    float dpiScale = panel.DeviceDpi / DpiHelper.StandardDpi;
                    // The cast truncates: at scale 1.5 a radius of 8 gives 12, and at scale 1.1 it
                    // gives 8.8, which becomes 8.
                    int scaledRadius = (int)(borderRadius * dpiScale);

                    // Radio nulo o cero => dibujar nada
                    if (scaledRadius <= 0) return;

                    // Offsetting by half a pixel and shrinking by one keeps a 1px stroke, which is
                    // centered on the path, inside the client area instead of clipping its right
                    // and bottom edges.
                    using (System.Drawing.Drawing2D.GraphicsPath path = DibujarRectanguloRedondeado(new System.Drawing.RectangleF(0.5f, 0.5f, panel.Width - 1f, panel.Height - 1f), scaledRadius))
                    using (System.Drawing.Pen pen = new System.Drawing.Pen(Temas.ColorTokens.Border, 1f * dpiScale))
                    {
                        g.DrawPath(pen, path);
                    }
                };
            }
            // Invalidate forces a repaint so the new colors and border show without waiting for
            // another paint trigger.
            panel.Invalidate();
        }

        /// <summary>
        /// The caller owns the returned GraphicsPath and has to dispose it, as the Paint handler
        /// does with using.
        /// </summary>
        internal static System.Drawing.Drawing2D.GraphicsPath DibujarRectanguloRedondeado(System.Drawing.RectangleF bounds, int radius)
        {
            // Each corner arc lives in a square whose side is twice the radius.
            float diameter = radius * 2f;
            System.Drawing.Drawing2D.GraphicsPath path = new System.Drawing.Drawing2D.GraphicsPath();

            // Protección contra radio cero o negativo
            if (radius <= 0)
            {
                path.AddRectangle(bounds);
                return path;
            }

            // Protección de límites (no hacer el radio mayor que la mitad de la menor dimensión)
            if (diameter > bounds.Width) diameter = bounds.Width;
            // The clamp to width and height keeps opposite corners from overlapping. For example,
            // a 100×20 rectangle with radius 12 wants a diameter of 24, gets 20, and comes out as
            // a pill with fully round ends.
            if (diameter > bounds.Height) diameter = bounds.Height;

            System.Drawing.SizeF size = new System.Drawing.SizeF(diameter, diameter);
            // One arc rectangle is moved corner to corner by changing its X and Y, and it starts
            // at the top-left.
            System.Drawing.RectangleF arc = new System.Drawing.RectangleF(bounds.Location, size);

            // Esquina superior izquierda
            path.AddArc(arc, 180, 90);

            // Esquina superior derecha
            arc.X = bounds.Right - diameter;
            // GDI+ angles run clockwise from the positive x-axis, so the start angles 180, 270, 0
            // and 90, each with a 90° sweep, trace the outline clockwise. AddArc joins each arc to
            // the previous one with a straight edge.
            path.AddArc(arc, 270, 90);

            // Esquina inferior derecha
            arc.Y = bounds.Bottom - diameter;
            path.AddArc(arc, 0, 90);

            // Esquina inferior izquierda
            arc.X = bounds.Left;
            path.AddArc(arc, 90, 90);

            // CloseFigure adds the last left edge, from the bottom-left arc back to the start of
            // the top-left arc.
            path.CloseFigure();
            return path;
        }

        /// <summary>
        /// BodyStrong sets the GroupBox title font, and child controls that keep the default font
        /// inherit it.
        /// </summary>
        public static void EstandarizarGroupBoxFluent(this System.Windows.Forms.GroupBox grp, bool esTransparente = true)
        {
            if (grp == null) return;

            grp.ForeColor = Temas.ColorTokens.TextPrimary;
            grp.Font = Temas.TypographyTokens.BodyStrong;
            
            // The transparent default lets the surrounding panel's surface color show through the
            // group area.
            if (esTransparente)
            {
                grp.BackColor = System.Drawing.Color.Transparent;
            }
            else
            {
                grp.BackColor = Temas.ColorTokens.Surface;
            }
        }

        public static void EstandarizarCheckBoxFluent(this System.Windows.Forms.CheckBox chk)
        {
            if (chk == null) return;

            chk.ForeColor = Temas.ColorTokens.TextPrimary;
            chk.Font = Temas.TypographyTokens.Body;
            // A transparent background makes the check box take its parent's surface color instead
            // of a fixed one.
            chk.BackColor = System.Drawing.Color.Transparent;
        }
    }
}
