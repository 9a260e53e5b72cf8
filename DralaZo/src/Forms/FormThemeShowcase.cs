/*
 * Builds a catalog window that shows the custom VelreFen controls in every theme.
 * InitializeComponent creates a header panel with a theme selector and five tab pages, and the
 * constructor then fills each tab in code. Theme changes go one way: the selector calls
 * ThemeManager.ApplyTheme, and the form restyles itself only when ThemeManager.ThemeChanged fires,
 * marshalled to the UI thread. The _isInitializing flag keeps the selector from applying a theme
 * while the constructor sets its first value. The handler on the static event is removed on
 * Disposed, so the static ThemeManager does not keep a closed form alive or call it back.
 */
using DralaZo.Controles;
using DralaZo.Temas;
using static DralaZo.UserControls.VelreFenCardKPI;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace DralaZo.Forms
{
    /// <summary>
    /// Formulario de catálogo y showcase interactivo del Sistema de Diseño VelreFenERP.
    /// Ejemplifica visualmente los 15 controles modernizados, sus 12 estilos de botón,
    /// sus estados de error/deshabilitado, el calendario mensual, wizards visuales y KPI cards.
    /// </summary>
    public class FormThemeShowcase : Form
    {
        /// <summary>
        /// Disposed in Dispose when it is not null.
        /// </summary>
        private IContainer? components;
        /// <summary>
        /// The null! initializers satisfy nullable analysis. InitializeComponent assigns every one
        /// of these fields before the constructor uses any of them.
        /// </summary>
        private VelreFenPanel pnlTop = null!;
        private VelreFenLabel lblTitle = null!;
        private VelreFenLabel lblSubtitle = null!;
        private VelreFenCombobox cboThemeSelector = null!;
        private VelreFenLabel lblTheme = null!;
        private TabControl tabControlMain = null!;
        private TabPage tabButtons = null!;
        private TabPage tabInputs = null!;
        private TabPage tabContainers = null!;
        private TabPage tabSpecial = null!;
        private TabPage tabPOS = null!;
        /// <summary>
        /// Stays true until the last line of the constructor. Setting SelectedIndex in
        /// ConfigurarSelectorDeTemas raises SelectedIndexChanged, and this flag makes that handler
        /// ignore it.
        /// </summary>
        private bool _isInitializing = true;

        public FormThemeShowcase()
        {
            // Must run first, because every later step reads the fields that InitializeComponent
            // creates.
            InitializeComponent();
            DoubleBuffered = true;
            // Replaces the font assigned at the end of InitializeComponent. Child controls that
            // set no font of their own inherit this one as an ambient property.
            Font = TypographyTokens.Body;

            // Runs while _isInitializing is still true, so selecting the current theme in the
            // combo box does not call ApplyTheme again.
            ConfigurarSelectorDeTemas();
            ConstruirTabBotones();
            ConstruirTabEntradas();
            ConstruirTabContenedores();
            ConstruirTabEspecial();
            ConstruirTabPOS();

            // Aplicar tema inicial y suscribirse
            AplicarEstiloTema();
            ThemeManager.ThemeChanged += ThemeManager_ThemeChanged;
            // ThemeChanged is reached through the type name, so it is a static event. Without this
            // unsubscribe, the event would keep a reference to the form after it closes.
            Disposed += (s, e) => ThemeManager.ThemeChanged -= ThemeManager_ThemeChanged;
            // Cleared only after all tabs and the initial style are in place. From here on, a user
            // selection in the combo box applies a theme.
            _isInitializing = false;
        }

        /// <summary>
        /// Title-bar theming runs here, once the native window exists, rather than in the
        /// constructor.
        /// </summary>
        protected override void OnHandleCreated(EventArgs e)
        {
            base.OnHandleCreated(e);
            TitleBarManager.ApplyTitleBarTheme(this);
        }

        /// <summary>
        /// Does not restyle directly. It queues the work with BeginInvoke, so the restyle runs on
        /// the UI thread after the event returns, whichever thread raised it.
        /// </summary>
        private void ThemeManager_ThemeChanged(object? sender, EventArgs e)
        {
            // BeginInvoke on a control with no handle throws InvalidOperationException, so the
            // work is queued only for a live window that has not been disposed.
            if (IsHandleCreated && !IsDisposed)
            {
                BeginInvoke(new MethodInvoker(() =>
                {
                    AplicarEstiloTema();
                    TitleBarManager.ApplyTitleBarTheme(this);
                }));
            }
        }

        /// <summary>
        /// Reapplies the generic stylizer to the whole control tree, then corrects what it must not
        /// decide: the header label positions, the tab page backgrounds and the header panel.
        /// Finally it repaints everything. The constructor calls it once, and the ThemeChanged
        /// handler calls it after every change.
        /// </summary>
        private void AplicarEstiloTema()
        {
            Utilidades.ModernFormStylizer.ApplyModernStyles(this, true);

            // Ajustar manualmente el header del showcase (barra de controles + títulos superiores)
            if (lblTitle != null && lblSubtitle != null && pnlTop != null)
            {
                // Overrides the designer position (20, 14). The subtitle is then stacked 6 px
                // under the title's actual bottom, which AutoSize sets from the current font. With
                // a 25 px title, Bottom is 35 and the subtitle lands at y = 41.
                lblTitle.Location = new Point(20, 10);
                lblSubtitle.Location = new Point(22, lblTitle.Bottom + 6);
                // The header can only grow. With a 17 px subtitle at y = 41, the needed height is
                // 41 + 17 + 12 = 70, so the height stays 75. If a larger theme font pushes the
                // subtitle's bottom to 80, the header grows to 92.
                pnlTop.Height = Math.Max(pnlTop.Height, lblSubtitle.Bottom + 12);
            }

            // ColorTokens.Background is read on every call, so the pages take whatever colour the
            // token holds after the latest theme change.
            tabButtons.BackColor = ColorTokens.Background;
            tabInputs.BackColor = ColorTokens.Background;
            tabContainers.BackColor = ColorTokens.Background;
            tabSpecial.BackColor = ColorTokens.Background;
            tabPOS.BackColor = ColorTokens.Background;

            // Called after the form-wide stylizer, so the panel's own styling has the last word on
            // the header.
            pnlTop.AplicarEstiloTema();
            // Passing true repaints all child controls as well as the form itself.
            Invalidate(true);
        }

        /// <summary>
        /// Releases the components container, if one exists, before the base form disposes its
        /// controls and handle.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates the header panel and the tab control and sets their fixed layout inside
        /// Suspend/ResumeLayout, so they are laid out once rather than after each property.
        /// tabControlMain is added to Controls before pnlTop. WinForms docks controls in reverse
        /// z-order, so the Top-docked header takes its 75 px first and the Fill-docked tabs get the
        /// rest. The label positions set here are later overridden by AplicarEstiloTema.
        /// </summary>
        private void InitializeComponent()
        {
            pnlTop = new VelreFenPanel();
            lblTitle = new VelreFenLabel();
            lblSubtitle = new VelreFenLabel();
            cboThemeSelector = new VelreFenCombobox();
            lblTheme = new VelreFenLabel();
            tabControlMain = new TabControl();
            tabButtons = new TabPage();
            tabInputs = new TabPage();
            tabContainers = new TabPage();
            tabSpecial = new TabPage();
            tabPOS = new TabPage();
            pnlTop.SuspendLayout();
            tabControlMain.SuspendLayout();
            SuspendLayout();

            // pnlTop
            pnlTop.BorderColor = Color.Transparent;
            pnlTop.BorderRadius = 0;
            pnlTop.Controls.Add(lblTheme);
            pnlTop.Controls.Add(cboThemeSelector);
            pnlTop.Controls.Add(lblSubtitle);
            pnlTop.Controls.Add(lblTitle);
            pnlTop.Dock = DockStyle.Top;
            pnlTop.Location = new Point(0, 0);
            pnlTop.Name = "pnlTop";
            pnlTop.Size = new Size(1084, 75);
            pnlTop.SurfaceType = SurfaceType.SurfaceSecondary;
            pnlTop.TabIndex = 0;

            // lblTitle
            lblTitle.AutoSize = true;
            lblTitle.LabelRole = VelreFenLabelRole.Title;
            lblTitle.Location = new Point(20, 14);
            lblTitle.Name = "lblTitle";
            lblTitle.Size = new Size(430, 25);
            lblTitle.TabIndex = 0;
            lblTitle.Text = "VelreFenERP — Sistema Visual y Showcase de Temas";

            // lblSubtitle
            lblSubtitle.AutoSize = true;
            lblSubtitle.LabelRole = VelreFenLabelRole.Subtitle;
            lblSubtitle.Location = new Point(22, 42);
            lblSubtitle.Name = "lblSubtitle";
            lblSubtitle.Size = new Size(495, 17);
            lblSubtitle.TabIndex = 1;
            lblSubtitle.Text = "Demostración interactiva de los 15 controles del catálogo, tokens y reactividad.";

            // cboThemeSelector
            cboThemeSelector.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            cboThemeSelector.DropDownStyle = ComboBoxStyle.DropDownList;
            cboThemeSelector.Location = new Point(880, 24);
            cboThemeSelector.Name = "cboThemeSelector";
            cboThemeSelector.Size = new Size(180, 27);
            cboThemeSelector.TabIndex = 2;
            cboThemeSelector.SelectedIndexChanged += CboThemeSelector_SelectedIndexChanged;

            // lblTheme
            lblTheme.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            lblTheme.AutoSize = true;
            lblTheme.LabelRole = VelreFenLabelRole.BodyStrong;
            lblTheme.Location = new Point(825, 28);
            lblTheme.Name = "lblTheme";
            lblTheme.Size = new Size(46, 17);
            lblTheme.TabIndex = 3;
            lblTheme.Text = "Tema:";

            // tabControlMain
            tabControlMain.Controls.Add(tabButtons);
            tabControlMain.Controls.Add(tabInputs);
            tabControlMain.Controls.Add(tabContainers);
            tabControlMain.Controls.Add(tabSpecial);
            tabControlMain.Controls.Add(tabPOS);
            tabControlMain.Dock = DockStyle.Fill;
            tabControlMain.Font = new Font("Segoe UI Variable Text", 10F, FontStyle.Regular, GraphicsUnit.Point);
            tabControlMain.Location = new Point(0, 75);
            tabControlMain.Name = "tabControlMain";
            tabControlMain.SelectedIndex = 0;
            tabControlMain.Size = new Size(1084, 625);
            tabControlMain.TabIndex = 1;

            // tabButtons
            tabButtons.AutoScroll = true;
            tabButtons.Location = new Point(4, 26);
            tabButtons.Name = "tabButtons";
            tabButtons.Padding = new Padding(20);
            tabButtons.Size = new Size(1076, 595);
            tabButtons.TabIndex = 0;
            tabButtons.Text = "1. Botones e Interacción";

            // tabInputs
            tabInputs.AutoScroll = true;
            tabInputs.Location = new Point(4, 26);
            tabInputs.Name = "tabInputs";
            tabInputs.Padding = new Padding(20);
            tabInputs.Size = new Size(1076, 595);
            tabInputs.TabIndex = 1;
            tabInputs.Text = "2. Entradas de Datos";

            // tabContainers
            tabContainers.AutoScroll = true;
            tabContainers.Location = new Point(4, 26);
            tabContainers.Name = "tabContainers";
            tabContainers.Padding = new Padding(20);
            tabContainers.Size = new Size(1076, 595);
            tabContainers.TabIndex = 2;
            tabContainers.Text = "3. Contenedores y KPIs";

            // tabSpecial
            tabSpecial.AutoScroll = true;
            tabSpecial.Location = new Point(4, 26);
            tabSpecial.Name = "tabSpecial";
            tabSpecial.Padding = new Padding(20);
            tabSpecial.Size = new Size(1076, 595);
            tabSpecial.TabIndex = 3;
            tabSpecial.Text = "4. Calendario y Wizards";

            // tabPOS
            tabPOS.AutoScroll = true;
            tabPOS.Location = new Point(4, 26);
            tabPOS.Name = "tabPOS";
            tabPOS.Padding = new Padding(20);
            tabPOS.Size = new Size(1076, 595);
            tabPOS.TabIndex = 4;
            tabPOS.Text = "5. Terminal POS Touch";

            // FormThemeShowcase
            AutoScaleDimensions = new SizeF(7F, 17F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(1084, 700);
            Controls.Add(tabControlMain);
            Controls.Add(pnlTop);
            Font = new Font("Segoe UI Variable Text", 9.75F, FontStyle.Regular, GraphicsUnit.Point);
            MinimumSize = new Size(950, 600);
            Name = "FormThemeShowcase";
            StartPosition = FormStartPosition.CenterScreen;
            Text = "VelreFenERP — Catálogo y Showcase del Sistema Visual";
            pnlTop.ResumeLayout(false);
            pnlTop.PerformLayout();
            tabControlMain.ResumeLayout(false);
            ResumeLayout(false);
        }

        /// <summary>
        /// The item order is a contract shared with both switch expressions. Index 0 to 5 mean
        /// Light, Dark, Corporate, POS, HighContrast and System. Clear() makes a repeated call
        /// rebuild the same six items instead of appending more.
        /// </summary>
        private void ConfigurarSelectorDeTemas()
        {
            cboThemeSelector.Items.Clear();
            cboThemeSelector.Items.Add("Claro (Light)");
            cboThemeSelector.Items.Add("Oscuro (Dark)");
            cboThemeSelector.Items.Add("Corporativo");
            cboThemeSelector.Items.Add("Terminal POS");
            cboThemeSelector.Items.Add("Alto Contraste");
            cboThemeSelector.Items.Add("Sistema Windows");

            // Any theme value not listed, including System, selects index 5. The
            // SelectedIndexChanged this raises is ignored because _isInitializing is still true.
            cboThemeSelector.SelectedIndex = ThemeManager.CurrentTheme switch
            {
                AppTheme.Light => 0,
                AppTheme.Dark => 1,
                AppTheme.Corporate => 2,
                AppTheme.POS => 3,
                AppTheme.HighContrast => 4,
                _ => 5
            };
        }

        /// <summary>
        /// Turns the user's choice into an AppTheme and hands it to ThemeManager. No styling
        /// happens here; the form restyles only in its ThemeChanged handler.
        /// </summary>
        private void CboThemeSelector_SelectedIndexChanged(object? sender, EventArgs e)
        {
            // Skips the SelectedIndexChanged raised while the constructor sets the initial
            // selection.
            if (_isInitializing) return;

            // Mirrors the order in ConfigurarSelectorDeTemas. Any index other than 0 to 4,
            // including -1 when nothing is selected, falls back to AppTheme.System.
            var seleccion = cboThemeSelector.SelectedIndex switch
            {
                0 => AppTheme.Light,
                1 => AppTheme.Dark,
                2 => AppTheme.Corporate,
                3 => AppTheme.POS,
                4 => AppTheme.HighContrast,
                _ => AppTheme.System
            };

            ThemeManager.ApplyTheme(seleccion);
        }

        // ═══════════════════════════════════════════════════════════════════
        // TAB 1: ESTILOS DE BOTONES (12 ESTILOS SEMÁNTICOS)
        // ═══════════════════════════════════════════════════════════════════
        private void ConstruirTabBotones()
        {
            // Lays the buttons out left to right and wraps them to new rows as the width allows.
            // Section titles start their own row through SetFlowBreak.
            var flow = new FlowLayoutPanel
            {
                Dock = DockStyle.Fill,
                AutoScroll = true,
                FlowDirection = FlowDirection.LeftToRight,
                WrapContents = true,
                Padding = new Padding(15)
            };

            flow.Controls.Add(new VelreFenLabel
            {
                Text = "Estilos Semánticos de Botones (VelreFenButton)",
                LabelRole = VelreFenLabelRole.Section,
                AutoSize = true,
                Margin = new Padding(0, 0, 0, 12)
            });
            // Controls[^1] is the label just added. A flow break on it forces the next control
            // onto a new row, so the title sits alone on its line.
            flow.SetFlowBreak(flow.Controls[^1], true);

            // Some buttons set TipoBoton and others set EstiloBoton, so the catalog shows both
            // ways of styling the same control.
            flow.Controls.Add(new VelreFenButton { Text = "Guardar", TipoBoton = Enums.TbTipoBoton.Guardar, Width = 148, Height = 36, Margin = new Padding(6) });
            flow.Controls.Add(new VelreFenButton { Text = "Secundario", EstiloBoton = Enums.VelreFenButtonStyle.Secondary, Width = 152, Height = 36, Margin = new Padding(6) });
            flow.Controls.Add(new VelreFenButton { Text = "Exportar Excel", TipoBoton = Enums.TbTipoBoton.Exportar, Width = 166, Height = 36, Margin = new Padding(6) });
            flow.Controls.Add(new VelreFenButton { Text = "Eliminar Registro", TipoBoton = Enums.TbTipoBoton.Eliminar, Width = 176, Height = 36, Margin = new Padding(6) });
            flow.Controls.Add(new VelreFenButton { Text = "Advertencia", EstiloBoton = Enums.VelreFenButtonStyle.Warning, Width = 156, Height = 36, Margin = new Padding(6) });
            flow.Controls.Add(new VelreFenButton { Text = "Imprimir Reporte", TipoBoton = Enums.TbTipoBoton.Imprimir, Width = 176, Height = 36, Margin = new Padding(6) });
            flow.Controls.Add(new VelreFenButton { Text = "Borde Outline", EstiloBoton = Enums.VelreFenButtonStyle.Outline, Width = 162, Height = 36, Margin = new Padding(6) });
            flow.Controls.Add(new VelreFenButton { Text = "Botón Sutil", EstiloBoton = Enums.VelreFenButtonStyle.Subtle, Width = 148, Height = 36, Margin = new Padding(6) });
            flow.Controls.Add(new VelreFenButton { Text = "Buscar Cliente", EstiloBoton = Enums.VelreFenButtonStyle.Search, Width = 166, Height = 36, Margin = new Padding(6) });
            flow.Controls.Add(new VelreFenButton { Text = "Navegar >", EstiloBoton = Enums.VelreFenButtonStyle.Navigation, Width = 148, Height = 36, Margin = new Padding(6) });
            flow.Controls.Add(new VelreFenButton { Text = "Acción Ghost", EstiloBoton = Enums.VelreFenButtonStyle.Ghost, IconChar = "ri-sparkling-line", Width = 162, Height = 36, Margin = new Padding(6) });

            // Botón Solo Ícono
            var btnIcon = new VelreFenButton
            {
                Text = string.Empty,
                AccessibleName = "Solo Ícono",
                EstiloBoton = Enums.VelreFenButtonStyle.IconOnly,
                IconChar = "ri-settings-4-line",
                Width = 36,
                Height = 36,
                Margin = new Padding(6)
            };
            // With an empty Text, AccessibleName is the only name screen readers get for this
            // button.
            flow.Controls.Add(btnIcon);
            // Ends the row after the icon button, so the disabled-state section begins on a fresh
            // line.
            flow.SetFlowBreak(btnIcon, true);

            // Botones Deshabilitados
            flow.Controls.Add(new VelreFenLabel
            {
                Text = "Estados Deshabilitados (Disabled State)",
                LabelRole = VelreFenLabelRole.Section,
                AutoSize = true,
                Margin = new Padding(0, 20, 0, 12)
            });
            // Same pattern as the first section: the title gets a row of its own.
            flow.SetFlowBreak(flow.Controls[^1], true);

            // Enabled = false is set at construction, so these buttons render in their disabled
            // look from the first paint.
            flow.Controls.Add(new VelreFenButton { Text = "Guardar (Inactivo)", TipoBoton = Enums.TbTipoBoton.Guardar, Width = 182, Height = 36, Enabled = false, Margin = new Padding(6) });
            flow.Controls.Add(new VelreFenButton { Text = "Eliminar (Inactivo)", TipoBoton = Enums.TbTipoBoton.Eliminar, Width = 182, Height = 36, Enabled = false, Margin = new Padding(6) });
            flow.Controls.Add(new VelreFenButton { Text = "Outline (Inactivo)", EstiloBoton = Enums.VelreFenButtonStyle.Outline, Width = 182, Height = 36, Enabled = false, Margin = new Padding(6) });

            // The flow panel is docked to fill the tab page, and its own AutoScroll provides
            // scrolling when the buttons overflow.
            tabButtons.Controls.Add(flow);
        }

        // ═══════════════════════════════════════════════════════════════════
        // TAB 2: ENTRADAS Y CONTROLES DE FORMULARIO
        // ═══════════════════════════════════════════════════════════════════
        private void ConstruirTabEntradas()
        {
            // TopDown with WrapContents = false gives a single vertical column. Overflow scrolls
            // instead of starting a second column.
            var flow = new FlowLayoutPanel
            {
                Dock = DockStyle.Fill,
                AutoScroll = true,
                FlowDirection = FlowDirection.TopDown,
                WrapContents = false,
                Padding = new Padding(20)
            };

            // VelreFenTextBox
            flow.Controls.Add(new VelreFenLabel
            {
                Text = "Campos de Texto (VelreFenTextBox)",
                LabelRole = VelreFenLabelRole.Section,
                AutoSize = true,
                Margin = new Padding(0, 0, 0, 10)
            });

            // Four text boxes show normal, error, read-only and disabled states. A 10 px bottom
            // margin separates items inside a group, and 20 px separates it from the next section.
            var tbNormal = new VelreFenTextBox { Text = "Juan Pérez González", Width = 320, Height = 32, Margin = new Padding(0, 0, 0, 10) };
            flow.Controls.Add(tbNormal);

            // HasError together with ErrorText drives the control's error appearance and message.
            var tbError = new VelreFenTextBox
            {
                Text = "correo-invalido@dominio",
                HasError = true,
                ErrorText = "Formato de correo electrónico inválido",
                Width = 320,
                Height = 32,
                Margin = new Padding(0, 0, 0, 10)
            };
            flow.Controls.Add(tbError);

            var tbReadOnly = new VelreFenTextBox { Text = "Solo Lectura (No editable)", ReadOnly = true, Width = 320, Height = 32, Margin = new Padding(0, 0, 0, 10) };
            flow.Controls.Add(tbReadOnly);

            var tbDisabled = new VelreFenTextBox { Text = "Campo Deshabilitado", Enabled = false, Width = 320, Height = 32, Margin = new Padding(0, 0, 0, 20) };
            flow.Controls.Add(tbDisabled);

            // VelreFenCombobox
            flow.Controls.Add(new VelreFenLabel
            {
                Text = "Selectores Desplegables (VelreFenCombobox)",
                LabelRole = VelreFenLabelRole.Section,
                AutoSize = true,
                Margin = new Padding(0, 0, 0, 10)
            });

            // SelectedIndex is set only after AddRange. Selecting index 0 on an empty list would
            // throw ArgumentOutOfRangeException.
            var cbo = new VelreFenCombobox { Width = 320, DropDownStyle = ComboBoxStyle.DropDownList, Margin = new Padding(0, 0, 0, 10) };
            cbo.Items.AddRange(new object[] { "República Dominicana", "Estados Unidos", "España", "Colombia", "México" });
            cbo.SelectedIndex = 0;
            flow.Controls.Add(cbo);

            // Holds a single item, selected so the disabled control still shows text.
            var cboDisabled = new VelreFenCombobox { Width = 320, DropDownStyle = ComboBoxStyle.DropDownList, Enabled = false, Margin = new Padding(0, 0, 0, 20) };
            cboDisabled.Items.Add("Opción bloqueada");
            cboDisabled.SelectedIndex = 0;
            flow.Controls.Add(cboDisabled);

            // VelreFenDatePicker & NumericUpDown
            flow.Controls.Add(new VelreFenLabel
            {
                Text = "Fechas y Cantidades (VelreFenDatePicker & VelreFenNumericUpDown)",
                LabelRole = VelreFenLabelRole.Section,
                AutoSize = true,
                Margin = new Padding(0, 0, 0, 10)
            });

            // Starts at today's date, with no time part.
            var dtp = new VelreFenDatePicker { Width = 320, Value = DateTime.Today, Margin = new Padding(0, 0, 0, 10) };
            flow.Controls.Add(dtp);

            // Object initializers assign in written order, so Minimum and Maximum are in place
            // before Value = 1500 is set.
            var num = new VelreFenNumericUpDown { Width = 320, Minimum = 0, Maximum = 100000, Value = 1500, Margin = new Padding(0, 0, 0, 20) };
            flow.Controls.Add(num);

            // VelreFenCheckBox
            flow.Controls.Add(new VelreFenLabel
            {
                Text = "Casillas de Verificación (VelreFenCheckBox)",
                LabelRole = VelreFenLabelRole.Section,
                AutoSize = true,
                Margin = new Padding(0, 0, 0, 10)
            });

            // AutoSize = false lets the fixed 300 × 28 size apply, so all four check boxes line up
            // at the same width.
            flow.Controls.Add(new VelreFenCheckBox { Text = "Casilla Marcada (Checked)", Checked = true, AutoSize = false, Width = 300, Height = 28, Margin = new Padding(0, 0, 0, 6) });
            flow.Controls.Add(new VelreFenCheckBox { Text = "Casilla Desmarcada (Unchecked)", Checked = false, AutoSize = false, Width = 300, Height = 28, Margin = new Padding(0, 0, 0, 6) });
            // Shows the third state, set directly through CheckState rather than Checked.
            flow.Controls.Add(new VelreFenCheckBox { Text = "Casilla Indeterminada (Indeterminate)", ThreeState = true, CheckState = CheckState.Indeterminate, AutoSize = false, Width = 300, Height = 28, Margin = new Padding(0, 0, 0, 6) });
            flow.Controls.Add(new VelreFenCheckBox { Text = "Casilla Deshabilitada", Enabled = false, Checked = true, AutoSize = false, Width = 300, Height = 28, Margin = new Padding(0, 0, 0, 20) });

            tabInputs.Controls.Add(flow);
        }

        // ═══════════════════════════════════════════════════════════════════
        // TAB 3: CONTENEDORES, KPIS Y PROGRESOS
        // ═══════════════════════════════════════════════════════════════════
        private void ConstruirTabContenedores()
        {
            // Single scrolling column that stacks the KPI row, the progress bars and the surface
            // row.
            var flow = new FlowLayoutPanel
            {
                Dock = DockStyle.Fill,
                AutoScroll = true,
                FlowDirection = FlowDirection.TopDown,
                WrapContents = false,
                Padding = new Padding(20)
            };

            flow.Controls.Add(new VelreFenLabel { Text = "Tarjetas de Indicadores (VelreFenCardKPI)", LabelRole = VelreFenLabelRole.Section, AutoSize = true, Margin = new Padding(0, 0, 0, 15) });

            // AutoSize lets this nested row grow to fit its three cards side by side, since it
            // sits inside a top-down column.
            var flowKpi = new FlowLayoutPanel { AutoSize = true, FlowDirection = FlowDirection.LeftToRight, WrapContents = false, Margin = new Padding(0, 0, 0, 25) };

            var kpi1 = new VelreFenCardKPI
            {
                Title = "Ventas Totales",
                Value = "RD$ 248,500.00",
                TrendText = "▲ +14.2% vs mes anterior",
                TipoTendencia = TrendType.Positive,
                Margin = new Padding(0, 0, 15, 0)
            };

            var kpi2 = new VelreFenCardKPI
            {
                Title = "Facturas Pendientes",
                Value = "18 Docs",
                TrendText = "● Estable (promedio diario)",
                TipoTendencia = TrendType.Neutral,
                Margin = new Padding(0, 0, 15, 0)
            };

            // ValueColor takes ColorTokens.Danger once, here. It keeps that colour across later
            // theme changes unless the control itself reassigns it.
            var kpi3 = new VelreFenCardKPI
            {
                Title = "Devoluciones",
                Value = "RD$ 4,200.00",
                TrendText = "▼ -3.5% reducción de fallos",
                TipoTendencia = TrendType.Negative,
                ValueColor = ColorTokens.Danger,
                Margin = new Padding(0, 0, 15, 0)
            };

            flowKpi.Controls.Add(kpi1);
            flowKpi.Controls.Add(kpi2);
            flowKpi.Controls.Add(kpi3);
            flow.Controls.Add(flowKpi);

            // Progress Bars
            flow.Controls.Add(new VelreFenLabel
            {
                Text = "Barras de Progreso Estilo Fluent (VelreFenProgressBar)",
                LabelRole = VelreFenLabelRole.Section,
                AutoSize = true,
                Margin = new Padding(0, 0, 0, 10)
            });

            // One bar per ProgressState, each at a different fill: 45, 100, 75 and 25. The last
            // has a larger bottom margin to separate the next section.
            var pb1 = new VelreFenProgressBar { Value = 45, ProgressState = ProgressBarState.Normal, Width = 400, Height = 20, Margin = new Padding(0, 0, 0, 10) };
            var pb2 = new VelreFenProgressBar { Value = 100, ProgressState = ProgressBarState.Success, Width = 400, Height = 20, Margin = new Padding(0, 0, 0, 10) };
            var pb3 = new VelreFenProgressBar { Value = 75, ProgressState = ProgressBarState.Warning, Width = 400, Height = 20, Margin = new Padding(0, 0, 0, 10) };
            var pb4 = new VelreFenProgressBar { Value = 25, ProgressState = ProgressBarState.Danger, Width = 400, Height = 20, Margin = new Padding(0, 0, 0, 25) };

            flow.Controls.Add(pb1);
            flow.Controls.Add(pb2);
            flow.Controls.Add(pb3);
            flow.Controls.Add(pb4);

            // Panels
            flow.Controls.Add(new VelreFenLabel
            {
                Text = "Jerarquía de Superficies (VelreFenPanel)",
                LabelRole = VelreFenLabelRole.Section,
                AutoSize = true,
                Margin = new Padding(0, 0, 0, 15)
            });

            // Four 180 px panels with 15 px right margins need 4 × 195 = 780 px in one unwrapped
            // row.
            var flowPaneles = new FlowLayoutPanel { AutoSize = true, FlowDirection = FlowDirection.LeftToRight, WrapContents = false };

            var p1 = new VelreFenPanel { SurfaceType = SurfaceType.Surface, Width = 180, Height = 100, Margin = new Padding(0, 0, 15, 0) };
            // The \n splits the label into two lines, and Dock Fill with MiddleCenter centres it
            // inside the panel.
            p1.Controls.Add(new VelreFenLabel { Text = "Surface\n(Capa Base 1)", Dock = DockStyle.Fill, TextAlign = ContentAlignment.MiddleCenter });

            var p2 = new VelreFenPanel { SurfaceType = SurfaceType.SurfaceSecondary, Width = 180, Height = 100, Margin = new Padding(0, 0, 15, 0) };
            p2.Controls.Add(new VelreFenLabel { Text = "SurfaceSecondary\n(Contenedor 2)", Dock = DockStyle.Fill, TextAlign = ContentAlignment.MiddleCenter });

            var p3 = new VelreFenPanel { SurfaceType = SurfaceType.SurfaceVariant, Width = 180, Height = 100, Margin = new Padding(0, 0, 15, 0) };
            p3.Controls.Add(new VelreFenLabel { Text = "SurfaceVariant\n(Tarjeta / Grupo)", Dock = DockStyle.Fill, TextAlign = ContentAlignment.MiddleCenter });

            var p4 = new VelreFenPanel { SurfaceType = SurfaceType.SurfaceElevated, Width = 180, Height = 100, Margin = new Padding(0, 0, 15, 0) };
            p4.Controls.Add(new VelreFenLabel { Text = "SurfaceElevated\n(Flotante / Modal)", Dock = DockStyle.Fill, TextAlign = ContentAlignment.MiddleCenter });

            flowPaneles.Controls.Add(p1);
            flowPaneles.Controls.Add(p2);
            flowPaneles.Controls.Add(p3);
            flowPaneles.Controls.Add(p4);
            flow.Controls.Add(flowPaneles);

            tabContainers.Controls.Add(flow);
        }

        // ═══════════════════════════════════════════════════════════════════
        // TAB 4: CALENDARIO Y WIZARDS
        // ═══════════════════════════════════════════════════════════════════
        private void ConstruirTabEspecial()
        {
            // Wrapping row: the calendar block (320 + 30) and the wizard block (520 + 20) need 890
            // px plus 40 px of padding. When the page is narrower than that, the wizard drops
            // below the calendar.
            var flow = new FlowLayoutPanel
            {
                Dock = DockStyle.Fill,
                AutoScroll = true,
                FlowDirection = FlowDirection.LeftToRight,
                WrapContents = true,
                Padding = new Padding(20)
            };

            // Calendario
            var containerCal = new Panel { Width = 320, Height = 360, Margin = new Padding(0, 0, 30, 0) };
            // The title is docked Top and the 300 px calendar is docked Bottom, leaving the
            // remaining 60 px of the 360 px container around the title.
            containerCal.Controls.Add(new VelreFenLabel { Text = "Calendario Mensual (VelreFenCalendario)", LabelRole = VelreFenLabelRole.Section, AutoSize = true, Dock = DockStyle.Top });

            var calendario = new VelreFenCalendario { Dock = DockStyle.Bottom, Height = 300 };
            containerCal.Controls.Add(calendario);
            flow.Controls.Add(containerCal);

            // Wizard
            var containerWiz = new Panel { Width = 520, Height = 360, Margin = new Padding(0, 0, 20, 0) };
            containerWiz.Controls.Add(new VelreFenLabel { Text = "Asistente por Pasos (WizardContainer)", LabelRole = VelreFenLabelRole.Section, AutoSize = true, Dock = DockStyle.Top });

            // Positioned absolutely at y = 35, under the Top-docked title, and 250 px high, so it
            // ends at y = 285. The navigation buttons sit below it at y = 300.
            var wiz = new WizardContainer
            {
                Width = 520,
                Height = 250,
                Location = new Point(0, 35)
            };

            // Transparent step panels let the wizard's own background show through each step.
            var p1 = new Panel { BackColor = Color.Transparent };
            p1.Controls.Add(new VelreFenLabel { Text = "Paso 1: Información General del Cliente\n\nIngrese el nombre y datos de contacto.", Dock = DockStyle.Fill, TextAlign = ContentAlignment.MiddleCenter });

            var p2 = new Panel { BackColor = Color.Transparent };
            p2.Controls.Add(new VelreFenLabel { Text = "Paso 2: Datos de Facturación\n\nSeleccione la lista de precios y condiciones de pago.", Dock = DockStyle.Fill, TextAlign = ContentAlignment.MiddleCenter });

            var p3 = new Panel { BackColor = Color.Transparent };
            p3.Controls.Add(new VelreFenLabel { Text = "Paso 3: Confirmación y Envío\n\nRevise el resumen final de la transacción.", Dock = DockStyle.Fill, TextAlign = ContentAlignment.MiddleCenter });

            // Steps are shown in the order they are added. The Anterior and Siguiente buttons move
            // through them with Back and Next.
            wiz.AddStep(p1, "1. Datos");
            wiz.AddStep(p2, "2. Facturación");
            wiz.AddStep(p3, "3. Resumen");
            containerWiz.Controls.Add(wiz);

            var btnPrev = new VelreFenButton { Text = "< Anterior", EstiloBoton = Enums.VelreFenButtonStyle.Secondary, Width = 110, Height = 34, Location = new Point(0, 300) };
            btnPrev.Click += (s, e) => wiz.Back();

            var btnNext = new VelreFenButton { Text = "Siguiente >", EstiloBoton = Enums.VelreFenButtonStyle.Primary, Width = 110, Height = 34, Location = new Point(125, 300) };
            btnNext.Click += (s, e) => wiz.Next();

            // Opens a loading dialog that closes itself after 2.5 seconds.
            var btnLoading = new VelreFenButton { Text = "Ver Modal Cargando...", EstiloBoton = Enums.VelreFenButtonStyle.Info, Width = 180, Height = 34, Location = new Point(320, 300) };
            btnLoading.Click += (s, e) =>
            {
                // The using declaration disposes the dialog when the lambda returns, which happens
                // only after ShowDialog has returned.
                using var modal = new VelreFenCargando
                {
                    Mensaje = "Sincronizando Catálogo...",
                    Detalle = "Descargando datos del servidor central...",
                    MostrarProgreso = true
                };
                // A fixed progress value of 65, so the progress bar in the dialog is visible.
                modal.SetValue(65);

                // Simular un cierre automático de 2.5s
                var timer = new System.Windows.Forms.Timer { Interval = 2500 };
                // A WinForms timer raises Tick on the UI thread, and the modal dialog's message
                // loop keeps pumping it. The timer stops and disposes itself first, so it fires
                // only once, then closes the dialog.
                timer.Tick += (ts, te) =>
                {
                    timer.Stop();
                    timer.Dispose();
                    modal.Close();
                };
                // The timer must start before ShowDialog, because ShowDialog blocks until the
                // dialog closes. Started afterwards, it could never close it.
                timer.Start();

                // Passing this makes the form the owner, so the dialog stays in front of it and
                // blocks input to it until it closes.
                modal.ShowDialog(this);
            };

            containerWiz.Controls.Add(btnPrev);
            containerWiz.Controls.Add(btnNext);
            containerWiz.Controls.Add(btnLoading);

            flow.Controls.Add(containerWiz);
            tabSpecial.Controls.Add(flow);
        }

        // ═══════════════════════════════════════════════════════════════════
        // TAB 5: TERMINAL POS TOUCH
        // ═══════════════════════════════════════════════════════════════════
        private void ConstruirTabPOS()
        {
            // Single scrolling column with one row of action buttons and one row of product cards.
            var flow = new FlowLayoutPanel
            {
                Dock = DockStyle.Fill,
                AutoScroll = true,
                FlowDirection = FlowDirection.TopDown,
                WrapContents = false,
                Padding = new Padding(20)
            };

            // POSActionButtons
            flow.Controls.Add(new VelreFenLabel
            {
                Text = "Botones de Acción Rápida POS (POSActionButton)",
                LabelRole = VelreFenLabelRole.Section,
                AutoSize = true,
                Margin = new Padding(0, 0, 0, 15)
            });

            // Each button shows a key label, but this form adds no key handling of its own for F5,
            // F6, ESC, F2 or F9.
            var flowPos = new FlowLayoutPanel { AutoSize = true, FlowDirection = FlowDirection.LeftToRight, WrapContents = false, Margin = new Padding(0, 0, 0, 30) };
            flowPos.Controls.Add(new POSActionButton { ActionText = "COBRAR", ShortcutLabel = "F5", Style = POSActionButton.ActionStyle.Primary, Width = 140, Height = 58, Margin = new Padding(0, 0, 12, 0) });
            flowPos.Controls.Add(new POSActionButton { ActionText = "SUSPENDER", ShortcutLabel = "F6", Style = POSActionButton.ActionStyle.Warning, Width = 140, Height = 58, Margin = new Padding(0, 0, 12, 0) });
            flowPos.Controls.Add(new POSActionButton { ActionText = "CANCELAR", ShortcutLabel = "ESC", Style = POSActionButton.ActionStyle.Danger, Width = 140, Height = 58, Margin = new Padding(0, 0, 12, 0) });
            flowPos.Controls.Add(new POSActionButton { ActionText = "BUSCAR ART.", ShortcutLabel = "F2", Style = POSActionButton.ActionStyle.Info, Width = 140, Height = 58, Margin = new Padding(0, 0, 12, 0) });
            flowPos.Controls.Add(new POSActionButton { ActionText = "CAJÓN / OTRO", ShortcutLabel = "F9", Style = POSActionButton.ActionStyle.Neutral, Width = 140, Height = 58, Margin = new Padding(0, 0, 12, 0) });
            flow.Controls.Add(flowPos);

            // POSTouchProductCard
            flow.Controls.Add(new VelreFenLabel
            {
                Text = "Tarjetas de Producto Táctiles (POSTouchProductCard)",
                LabelRole = VelreFenLabelRole.Section,
                AutoSize = true,
                Margin = new Padding(0, 0, 0, 15)
            });

            // Three cards with only size and margin set, so they show whatever default content the
            // card draws.
            var flowCards = new FlowLayoutPanel { AutoSize = true, FlowDirection = FlowDirection.LeftToRight, WrapContents = false };
            flowCards.Controls.Add(new POSTouchProductCard { Width = 150, Height = 150, Margin = new Padding(0, 0, 15, 0) });
            flowCards.Controls.Add(new POSTouchProductCard { Width = 150, Height = 150, Margin = new Padding(0, 0, 15, 0) });
            flowCards.Controls.Add(new POSTouchProductCard { Width = 150, Height = 150, Margin = new Padding(0, 0, 15, 0) });
            flow.Controls.Add(flowCards);

            // Added last. Like the other tabs, the page's content is one docked flow panel.
            tabPOS.Controls.Add(flow);
        }
    }
}
