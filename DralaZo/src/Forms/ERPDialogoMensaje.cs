/*
 * Builds and shows a modal WinForms message dialog with a header (icon, title, subtitle), a
 * scrollable body and a footer of buttons, and maps each button or key press to a DialogResult.
 * Callers either set the public properties, pass an ERPDialogoConfig, or use the static Mostrar*
 * helpers, which pick an owner window and call ShowDialog. Nothing is rendered from the properties
 * until OnLoad runs ConfigurarVisualmente, which applies theme colors, picks texts and icons by
 * dialog type and button set, and may pull a parameter name out of the message. RecalcularLayout
 * then stacks the body blocks top to bottom, sizes the window to fit within a share of the screen,
 * and repositions the footer buttons. OnLoad and OnShown both place the dialog over an owner or
 * the active screen, clamped to the working area.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Linq;
using System.Windows.Forms;
using DralaZo.Controles;
using DralaZo.Enums;
using DralaZo.Temas;
using DralaZo.Utilidades;

namespace DralaZo.Forms
{
    /// <summary>
    /// Cuadro de diálogo premium de VelreFenERP para mensajes administrativos.
    /// Integra panel colapsable de detalles de diagnóstico técnicos, copiado rápido,
    /// accesos directos de teclado y gestión proactiva basada en parámetros gobernantes.
    /// </summary>
    public class ERPDialogoMensaje : Form
    {
        /// <summary>
        /// Header widgets; their colors are reassigned in ConfigurarVisualmente, so the values set
        /// at creation only matter until the form loads.
        /// </summary>
        private Panel pnlHeader = null!;
        private PictureBox picIcono = null!;
        private Label lblTitulo = null!;
        private Label lblSubtitulo = null!;
        private Panel pnlAccentLine = null!;

        /// <summary>
        /// Body host; it is positioned by hand between header and footer instead of being docked,
        /// see OnResize and RecalcularLayout.
        /// </summary>
        private Panel pnlBodyContainer = null!;
        private TextBox txtMensaje = null!;
        
        // Manejadores dinámicos de directivas de configuración
        private Panel pnlParametroCard = null!;
        /// <summary>
        /// Badge and note inside the parameter card; their bounds are set only in RecalcularLayout,
        /// relative to the card's own origin.
        /// </summary>
        private Label lblParametroBadge = null!;
        private Label lblParametroNota = null!;

        // Panel de detalles técnicos colapsable de diagnóstico
        private Panel pnlDetallesToggle = null!;
        /// <summary>
        /// Shows or hides txtDetallesTecnicos; detallesVisibles holds the current state and
        /// RecalcularLayout reads it to decide whether the details box takes space.
        /// </summary>
        private VelreFenButton btnToggleDetalles = null!;
        private TextBox txtDetallesTecnicos = null!;
        private bool detallesVisibles = false;
        /// <summary>
        /// Creation scales this height through DpiHelper.Scale, but the expanded layout assigns it
        /// to the details box as given.
        /// </summary>
        private const int AlturaDetalles = 140;

        private Panel pnlFooter = null!;
        private VelreFenButton btnCopiar = null!;
        private Label lblFeedbackCopiar = null!;
        private VelreFenButton btnAyudaAdmin = null!;
        /// <summary>
        /// Always shown, anchored to the right edge of the footer; its text, icon and style depend
        /// on Botones and TipoDialogo.
        /// </summary>
        private VelreFenButton btnBotonPrimario = null!;
        /// <summary>
        /// Hidden unless the button set has a second choice (YesNo, OKCancel, RetryCancel).
        /// </summary>
        private VelreFenButton btnBotonSecundario = null!;

        /// <summary>
        /// Lower bound for the computed client height in RecalcularLayout, so short messages still
        /// get a 300-pixel-high client area.
        /// </summary>
        private int alturaBase = 300;
        /// <summary>
        /// Reentrancy guard: RecalcularLayout changes ClientSize, which resizes the body panel and
        /// fires its Resize handler back into RecalcularLayout.
        /// </summary>
        private bool layoutEnProceso;

        /// <summary>
        /// May be set by the caller or filled in by ConfigurarVisualmente when the message text
        /// carries an embedded parameter; a non-blank value shows the parameter card and the admin
        /// button.
        /// </summary>
        public string? NombreParametro { get; set; }
        public string? NotaParametro { get; set; }
        /// <summary>
        /// A non-blank value shows the collapsible details toggle and is added to clipboard copies.
        /// </summary>
        public string? DetallesTecnicos { get; set; }

        /// <summary>
        /// When never assigned this holds the enum's default value; any value not matched in
        /// ConfigurarVisualmente falls to the single Aceptar button layout.
        /// </summary>
        public ERPDialogoBotones Botones { get; set; }

        /// <summary>
        /// Mensaje principal amigable dirigido al usuario.
        /// </summary>
        public string MensajePrincipal { get; set; } = string.Empty;

        /// <summary>
        /// Título de la ventana y de la cabecera.
        /// </summary>
        public string TituloDialogo { get; set; } = string.Empty;

        /// <summary>
        /// Subtítulo descriptivo en cabecera.
        /// </summary>
        public string SubtituloDialogo { get; set; } = string.Empty;

        /// <summary>
        /// Tipo de diálogo estructural (Advertencia, Error, Pregunta, ControlParametro).
        /// </summary>
        public ERPDialogoTipo TipoDialogo { get; set; } = ERPDialogoTipo.Informacion;

        /// <summary>
        /// Resultado final de la selección del usuario en el diálogo.
        /// </summary>
        public DialogResult ResultadoSeleccionado { get; private set; } = DialogResult.OK;

        /// <summary>
        /// Enables double buffering and user painting on the form before the child controls exist,
        /// then builds all controls with default texts; no property values are shown yet.
        /// </summary>
        public ERPDialogoMensaje()
        {
            // Habilitar Double Buffer completo para evitar parpadeo visual en el panel del cuerpo
            SetStyle(ControlStyles.OptimizedDoubleBuffer | ControlStyles.AllPaintingInWmPaint | ControlStyles.UserPaint, true);
            // Applies the style bits just set so they take effect on the window handle.
            UpdateStyles();
            InitializeComponents();
        }

        /// <summary>
        /// Chains to the parameterless constructor so the controls exist, then copies config values
        /// into the properties; a null config leaves every default in place, which yields an
        /// information dialog with one Aceptar button.
        /// </summary>
        public ERPDialogoMensaje(ERPDialogoConfig config) : this()
        {
            if (config is not null)
            {
                TituloDialogo = config.Titulo;
                SubtituloDialogo = config.Subtitulo;
                MensajePrincipal = config.Mensaje;
                TipoDialogo = config.Tipo;
                Botones = config.Botones;
                NombreParametro = config.NombreParametro;
                NotaParametro = config.InstruccionParametro;
                DetallesTecnicos = config.DetallesTecnicos;
            }
        }

        /// <summary>
        /// Creates every control once and wires events; positions here are provisional because
        /// RecalcularLayout and AjustarFooterBotones recompute sizes and locations after load.
        /// </summary>
        private void InitializeComponents()
        {
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterParent;
            MaximizeBox = false;
            MinimizeBox = false;
            ShowInTaskbar = false;
            AutoScaleMode = AutoScaleMode.Dpi;
            Font = TypographyTokens.Body;
            // Sets the outer width; RecalcularLayout later enforces a minimum client width of the
            // scaled 628.
            Width = DpiHelper.Scale(620, this);
            MinimumSize = new Size(DpiHelper.Scale(540, this), DpiHelper.Scale(260, this));
            // Lets the form's KeyDown handler see Escape and Ctrl+C before the focused child
            // control does.
            KeyPreview = true;

            // Shared height of all four footer buttons; AjustarFooterBotones recomputes the same
            // value when it resizes them.
            int footerButtonHeight = DpiHelper.Scale(36, this);

            // 1. HEADER (Elegante, espacioso y minimalista)
            pnlHeader = new Panel
            {
                Dock = DockStyle.Top,
                Height = DpiHelper.Scale(76, this),
                Padding = new Padding(DpiHelper.Scale(20, this), DpiHelper.Scale(14, this), DpiHelper.Scale(20, this), DpiHelper.Scale(10, this)),
                BackColor = ThemeManager.Surface
            };

            // The PictureBox is sized 42 while ConfigurarVisualmente requests a 38 icon; Zoom mode
            // fits the image into the box.
            int iconSize = DpiHelper.Scale(42, this);
            picIcono = new PictureBox
            {
                Size = new Size(iconSize, iconSize),
                Location = new Point(DpiHelper.Scale(20, this), DpiHelper.Scale(17, this)),
                SizeMode = PictureBoxSizeMode.Zoom,
                BackColor = Color.Transparent
            };

            lblTitulo = new Label
            {
                Location = new Point(DpiHelper.Scale(74, this), DpiHelper.Scale(15, this)),
                Width = DpiHelper.Scale(520, this),
                Height = DpiHelper.Scale(26, this),
                Font = TypographyTokens.GetFont("Segoe UI Variable Display", 12.25f, FontStyle.Bold),
                ForeColor = ThemeManager.TextPrimary,
                AutoEllipsis = true,
                BackColor = Color.Transparent
            };

            lblSubtitulo = new Label
            {
                Location = new Point(DpiHelper.Scale(76, this), DpiHelper.Scale(42, this)),
                Width = DpiHelper.Scale(520, this),
                Height = DpiHelper.Scale(20, this),
                Font = TypographyTokens.Small,
                ForeColor = ThemeManager.TextSecondary,
                AutoEllipsis = true,
                BackColor = Color.Transparent
            };

            // A 2-pixel strip at the bottom of the header whose color becomes the type's accent
            // tone in ConfigurarVisualmente.
            pnlAccentLine = new Panel
            {
                Dock = DockStyle.Bottom,
                Height = 2,
                BackColor = ColorTokens.Border
            };

            pnlHeader.Controls.Add(picIcono);
            pnlHeader.Controls.Add(lblTitulo);
            pnlHeader.Controls.Add(lblSubtitulo);
            pnlHeader.Controls.Add(pnlAccentLine);
            // Header is docked top and footer docked bottom; the body panel is added after both
            // and sized manually, so it never overlaps them.
            Controls.Add(pnlHeader);

            // 2. FOOTER (Botonera sólida y perfectamente equilibrada)
            pnlFooter = new Panel
            {
                Dock = DockStyle.Bottom,
                Height = DpiHelper.Scale(60, this),
                Padding = new Padding(DpiHelper.Scale(16, this), DpiHelper.Scale(12, this), DpiHelper.Scale(16, this), DpiHelper.Scale(12, this)),
                BackColor = ThemeManager.SurfaceVariant
            };

            // Size and location here are placeholders; AjustarFooterBotones measures the text and
            // moves it to the left margin.
            btnCopiar = new VelreFenButton
            {
                Text = "Copiar",
                IconChar = "ri-file-copy-line",
                EstiloBoton = VelreFenButtonStyle.Secondary,
                BorderRadius = 4,
                Size = new Size(DpiHelper.Scale(100, this), footerButtonHeight),
                Location = new Point(DpiHelper.Scale(16, this), DpiHelper.Scale(10, this))
            };
            btnCopiar.Click += BtnCopiar_Click;

            // Stays hidden until a copy succeeds; a timer in CopiarAlPortapapeles hides it again.
            lblFeedbackCopiar = new Label
            {
                Text = "¡Copiado!",
                Font = TypographyTokens.CaptionStrong,
                ForeColor = ColorTokens.Success,
                Location = new Point(DpiHelper.Scale(124, this), DpiHelper.Scale(20, this)),
                AutoSize = true,
                Visible = false
            };

            // Hidden by default; ConfigurarVisualmente shows it only when NombreParametro is
            // non-blank.
            btnAyudaAdmin = new VelreFenButton
            {
                Text = "Contactar Admin",
                IconChar = "ri-customer-service-2-line",
                EstiloBoton = VelreFenButtonStyle.Secondary,
                BorderRadius = 4,
                Size = new Size(DpiHelper.Scale(145, this), footerButtonHeight),
                Location = new Point(DpiHelper.Scale(185, this), DpiHelper.Scale(10, this)),
                Visible = false
            };
            btnAyudaAdmin.Click += BtnAyudaAdmin_Click;

            btnBotonPrimario = new VelreFenButton
            {
                Text = "Aceptar",
                IconChar = "ri-check-line",
                EstiloBoton = VelreFenButtonStyle.Primary,
                BorderRadius = 4,
                Size = new Size(DpiHelper.Scale(110, this), footerButtonHeight),
                Location = new Point(DpiHelper.Scale(490, this), DpiHelper.Scale(10, this))
            };
            btnBotonPrimario.Click += BtnBotonPrimario_Click;

            btnBotonSecundario = new VelreFenButton
            {
                Text = "Cancelar",
                IconChar = "ri-close-line",
                EstiloBoton = VelreFenButtonStyle.Secondary,
                BorderRadius = 4,
                Size = new Size(DpiHelper.Scale(105, this), footerButtonHeight),
                Location = new Point(DpiHelper.Scale(377, this), DpiHelper.Scale(10, this)),
                Visible = false
            };
            btnBotonSecundario.Click += BtnBotonSecundario_Click;

            pnlFooter.Controls.Add(btnCopiar);
            pnlFooter.Controls.Add(lblFeedbackCopiar);
            pnlFooter.Controls.Add(btnAyudaAdmin);
            pnlFooter.Controls.Add(btnBotonSecundario);
            pnlFooter.Controls.Add(btnBotonPrimario);
            Controls.Add(pnlFooter);

            // 3. CONTENEDOR PRINCIPAL (Cuerpo de Contenido)
            pnlBodyContainer = new Panel
            {
                Dock = DockStyle.None,
                Location = new Point(0, pnlHeader.Height),
                Size = new Size(ClientSize.Width, Math.Max(50, ClientSize.Height - pnlHeader.Height - pnlFooter.Height)),
                Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right,
                BackColor = ThemeManager.Background,
                AutoScroll = true
            };
            // Added with Anchor on all sides, but OnResize and RecalcularLayout also set its
            // bounds explicitly from the header and footer heights.
            Controls.Add(pnlBodyContainer);

            // Control de Mensaje Principal
            txtMensaje = new TextBox
            {
                Multiline = true,
                ReadOnly = true,
                BorderStyle = BorderStyle.None,
                BackColor = ThemeManager.Background,
                ForeColor = ThemeManager.TextPrimary,
                Font = TypographyTokens.GetFont("Segoe UI Variable Text", 10.25f, FontStyle.Regular),
                ScrollBars = ScrollBars.None,
                TabStop = false
            };
            // Read-only, borderless and without scrollbars; RecalcularLayout sizes its height to
            // the measured text so the body panel does the scrolling.
            pnlBodyContainer.Controls.Add(txtMensaje);

            // Tarjeta de Directiva de Parámetro con Paint personalizado (Acento púrpura + Badge)
            pnlParametroCard = new Panel
            {
                BackColor = Color.Transparent,
                Visible = false
            };
            // The card is transparent and drawn entirely by its Paint handler.
            pnlParametroCard.Paint += PnlParametroCard_Paint;

            lblParametroBadge = new Label
            {
                Font = TypographyTokens.GetFont("Segoe UI Variable Text", 8.75f, FontStyle.Bold),
                ForeColor = ColorTokens.Primary,
                AutoSize = false,
                Height = DpiHelper.Scale(22, this),
                BackColor = Color.Transparent,
                Text = "DIRECTIVA DE CONFIGURACIÓN DEL SISTEMA"
            };

            // AutoSize is off because RecalcularLayout measures the text with word wrap and sets
            // the height itself.
            lblParametroNota = new Label
            {
                Font = TypographyTokens.Small,
                ForeColor = ThemeManager.TextPrimary,
                AutoSize = false,
                BackColor = Color.Transparent
            };

            pnlParametroCard.Controls.Add(lblParametroBadge);
            pnlParametroCard.Controls.Add(lblParametroNota);
            pnlBodyContainer.Controls.Add(pnlParametroCard);

            // Toggle Detalles Técnicos
            pnlDetallesToggle = new Panel
            {
                Height = DpiHelper.Scale(34, this),
                Visible = false
            };

            // Docked left inside pnlDetallesToggle; RecalcularLayout later widens it to the full
            // usable width.
            btnToggleDetalles = new VelreFenButton
            {
                Text = "Ver detalles técnicos de diagnóstico",
                IconChar = "ri-arrow-right-s-line",
                EstiloBoton = VelreFenButtonStyle.Ghost,
                BorderRadius = 4,
                Dock = DockStyle.Left,
                Width = DpiHelper.Scale(290, this),
                TextAlign = System.Drawing.ContentAlignment.MiddleLeft
            };
            btnToggleDetalles.Click += BtnToggleDetalles_Click;

            pnlDetallesToggle.Controls.Add(btnToggleDetalles);
            pnlBodyContainer.Controls.Add(pnlDetallesToggle);

            // Starts hidden; it appears only when details exist and the toggle is in the expanded
            // state.
            txtDetallesTecnicos = new TextBox
            {
                Multiline = true,
                ReadOnly = true,
                BorderStyle = BorderStyle.FixedSingle,
                Height = DpiHelper.Scale(AlturaDetalles, this),
                Font = TypographyTokens.GetFont("Consolas", 8.5f, FontStyle.Regular),
                BackColor = ThemeManager.Surface,
                ForeColor = ThemeManager.TextSecondary,
                ScrollBars = ScrollBars.Vertical,
                Visible = false
            };
            pnlBodyContainer.Controls.Add(txtDetallesTecnicos);

            // Any resize of the body panel triggers a full relayout; the layoutEnProceso flag
            // stops the nested call that RecalcularLayout's own resizing causes.
            pnlBodyContainer.Resize += (s, e) => RecalcularLayout();
            // Works together with KeyPreview so shortcuts fire regardless of which control has
            // focus.
            KeyDown += ERPDialogoMensaje_KeyDown;
        }

        /// <summary>
        /// Draws the parameter card in three passes: a faint tinted fill, a thin outline, then a
        /// solid 4-pixel bar on the left drawn last so it covers the outline there.
        /// </summary>
        private void PnlParametroCard_Paint(object? sender, PaintEventArgs e)
        {
            if (sender is not Panel pnl) return;

            e.Graphics.SmoothingMode = SmoothingMode.AntiAlias;

            // Fondo de tarjeta estilo premium con tinte morado traslúcido
            using (var bgBrush = new SolidBrush(Color.FromArgb(16, ColorTokens.Primary)))
            {
                // Alpha 16 of 255 keeps the tint light over the body background.
                e.Graphics.FillRectangle(bgBrush, 0, 0, pnl.Width, pnl.Height);
            }

            // Borde exterior translúcido de contorno completo
            using (var outlinePen = new Pen(Color.FromArgb(60, ColorTokens.Primary), 1))
            {
                // Width and height minus one keep the 1-pixel outline inside the panel's client
                // area.
                e.Graphics.DrawRectangle(outlinePen, 0, 0, pnl.Width - 1, pnl.Height - 1);
            }

            // Borde fino lateral izquierdo púrpura de 4px
            using (var borderBrush = new SolidBrush(ColorTokens.Primary))
            {
                e.Graphics.FillRectangle(borderBrush, 0, 0, 4, pnl.Height);
            }
        }

        private void ERPDialogoMensaje_KeyDown(object? sender, KeyEventArgs e)
        {
            // ESC -> Cancelar / Rechazar
            if (e.KeyCode == Keys.Escape)
            {
                // Escape maps to No for YesNo dialogs and to Cancel for every other button set,
                // matching the secondary button; setting DialogResult on a modal form ends
                // ShowDialog with that value.
                ResultadoSeleccionado = Botones == ERPDialogoBotones.YesNo ? DialogResult.No : DialogResult.Cancel;
                DialogResult = ResultadoSeleccionado;
                Close();
                e.Handled = true;
            }
            else if (e.Control && e.KeyCode == Keys.C)
            {
                // Ctrl + C -> Copia del contenido al portapapeles
                CopiarAlPortapapeles();
                // Marks the key handled so the focused child does not also process Ctrl+C.
                e.Handled = true;
            }
        }

        /// <summary>
        /// Maps the primary button to the result for the current set: YesNo gives Yes, RetryCancel
        /// gives Retry, and OK, OKCancel or any other value give OK.
        /// </summary>
        private void BtnBotonPrimario_Click(object? sender, EventArgs e)
        {
            ResultadoSeleccionado = Botones == ERPDialogoBotones.YesNo ? DialogResult.Yes : 
                                    (Botones == ERPDialogoBotones.RetryCancel ? DialogResult.Retry : DialogResult.OK);
            // ResultadoSeleccionado mirrors what ShowDialog returns when a button or Escape closes
            // the dialog.
            DialogResult = ResultadoSeleccionado;
            Close();
        }

        /// <summary>
        /// Same mapping as the Escape key: No for YesNo, otherwise Cancel.
        /// </summary>
        private void BtnBotonSecundario_Click(object? sender, EventArgs e)
        {
            ResultadoSeleccionado = Botones == ERPDialogoBotones.YesNo ? DialogResult.No : DialogResult.Cancel;
            DialogResult = ResultadoSeleccionado;
            Close();
        }

        /// <summary>
        /// Flips the expanded state, swaps the label and arrow icon, then relays out so the details
        /// box is inserted or removed and the window height adapts.
        /// </summary>
        private void BtnToggleDetalles_Click(object? sender, EventArgs e)
        {
            detallesVisibles = !detallesVisibles;
            btnToggleDetalles.Text = detallesVisibles ? "Ocultar detalles técnicos" : "Ver detalles técnicos de diagnóstico";
            btnToggleDetalles.IconChar = detallesVisibles ? "ri-arrow-down-s-line" : "ri-arrow-right-s-line";
            RecalcularLayout();
        }

        /// <summary>
        /// Shares the same routine as Ctrl+C.
        /// </summary>
        private void BtnCopiar_Click(object? sender, EventArgs e)
        {
            CopiarAlPortapapeles();
        }

        /// <summary>
        /// Builds a plain-text report of the dialog, puts it on the clipboard and briefly shows the
        /// confirmation label; if any step throws, the exception is swallowed and the label is not
        /// shown.
        /// </summary>
        private void CopiarAlPortapapeles()
        {
            try
            {
                var sb = new System.Text.StringBuilder();
                sb.AppendLine("==================================================");
                // Uses the raw TituloDialogo, not the fallback title shown in the header, so a
                // blank title leaves only the fixed prefix on this line.
                sb.AppendLine($"JCSOFTERP — {TituloDialogo.ToUpperInvariant()}");
                // Timestamp is local time at the moment of copying, not when the dialog opened.
                sb.AppendLine($"Fecha/Hora: {DateTime.Now:yyyy-MM-dd HH:mm:ss}");
                sb.AppendLine($"Tipo: {TipoDialogo}");
                sb.AppendLine("==================================================");
                sb.AppendLine();
                sb.AppendLine("MENSAJE OPERATIVO:");
                sb.AppendLine(MensajePrincipal);
                sb.AppendLine();

                // The parameter section is written only when a name is present; a null
                // NotaParametro leaves the Directiva line empty after its label.
                if (!string.IsNullOrWhiteSpace(NombreParametro))
                {
                    sb.AppendLine("PARÁMETRO DE CONFIGURACIÓN:");
                    sb.AppendLine($"Variable: {NombreParametro}");
                    sb.AppendLine($"Directiva: {NotaParametro}");
                    sb.AppendLine();
                }

                // Appended verbatim, whether or not the details panel is expanded.
                if (!string.IsNullOrWhiteSpace(DetallesTecnicos))
                {
                    sb.AppendLine("DETALLES TÉCNICOS / TRAZA:");
                    sb.AppendLine(DetallesTecnicos);
                    sb.AppendLine();
                }

                // Runs before the label is shown, so a clipboard failure jumps to the catch with
                // no visible feedback.
                Clipboard.SetText(sb.ToString());

                lblFeedbackCopiar.Visible = true;
                // Each copy starts its own 2-second timer that stops and disposes itself on the
                // first tick; copying at 0 s and again at 1.5 s hides the label at 2 s, when the
                // first timer fires.
                var tmr = new System.Windows.Forms.Timer { Interval = 2000 };
                tmr.Tick += (s, ev) =>
                {
                    lblFeedbackCopiar.Visible = false;
                    tmr.Stop();
                    tmr.Dispose();
                };
                tmr.Start();
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Shows a fixed help box naming the parameter, or a generic label when NombreParametro is
        /// null; it does not close the dialog or change its result.
        /// </summary>
        private void BtnAyudaAdmin_Click(object? sender, EventArgs e)
        {
            MessageBox.Show(
                $"Para gestionar o desbloquear este comportamiento operativo:\n\n" +
                $"• Parámetro: {NombreParametro ?? "Configuración General"}\n" +
                $"• Módulo: Configuración del Sistema -> Parámetros del Sistema (FormVariablesSistema)\n" +
                $"• Contacto: Favor contactar al Administrador de TI o Supervisor autorizado de su empresa.",
                "Soporte y Administración — VelreFenERP",
                MessageBoxButtons.OK,
                MessageBoxIcon.Information);
        }

        /// <summary>
        /// Configures texts, colors and buttons first so the layout has real content, then
        /// positions the window.
        /// </summary>
        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            // Must run before RecalcularLayout produces meaningful heights, since it fills
            // txtMensaje and the card texts.
            ConfigurarVisualmente();
            PosicionarEnPantallaActiva();
        }

        /// <summary>
        /// Runs layout again once the window is visible, since the height may change, then
        /// positions again because the new height shifts the centered top edge.
        /// </summary>
        protected override void OnShown(EventArgs e)
        {
            base.OnShown(e);
            RecalcularLayout();
            PosicionarEnPantallaActiva();
            // Puts initial focus on the primary button so Enter triggers it.
            btnBotonPrimario.Focus();
        }

        /// <summary>
        /// Chooses a reference window and screen, centers the dialog on the window or on the
        /// screen's working area, then clamps it inside that working area.
        /// </summary>
        private void PosicionarEnPantallaActiva()
        {
            try
            {
                // Prefers the explicit Owner, then the active form, then the first visible,
                // non-minimized open form that is not this dialog and whose type name is not
                // FormSplash.
                Form? owner = Owner ?? 
                              Form.ActiveForm ?? 
                              Application.OpenForms.OfType<Form>()
                                   .FirstOrDefault(f => f.Visible && f.WindowState != FormWindowState.Minimized && f.GetType().Name != "FormSplash" && f != this);

                // Uses the owner's screen only when the owner is visible and not minimized;
                // otherwise the screen under the mouse cursor.
                Screen screen = (owner != null && owner.Visible && owner.WindowState != FormWindowState.Minimized) 
                                ? Screen.FromControl(owner) 
                                : Screen.FromPoint(Cursor.Position);

                Rectangle area = screen.WorkingArea;

                int left, top;

                // Centers on the owner only if its bounds overlap the chosen working area; an
                // owner fully off that screen falls back to centering on the screen.
                if (owner != null && owner.Visible && owner.WindowState != FormWindowState.Minimized && owner.Bounds.IntersectsWith(area))
                {
                    left = owner.Left + (owner.Width - Width) / 2;
                    top = owner.Top + (owner.Height - Height) / 2;
                }
                else
                {
                    left = area.Left + (area.Width - Width) / 2;
                    top = area.Top + (area.Height - Height) / 2;
                }

                // Clamping example: working area 0 to 1920, dialog width 620, owner at left 1700
                // width 400 gives left 1590; 1590 + 620 exceeds 1920, so left becomes 1300. The
                // left-edge check runs after this one, so a dialog wider than the area is aligned
                // to the area's left.
                if (left + Width > area.Right)
                    left = area.Right - Width;

                if (left < area.Left)
                    left = area.Left;

                if (top + Height > area.Bottom)
                    top = area.Bottom - Height;

                if (top < area.Top)
                    top = area.Top;

                // Switches to manual placement so the computed location is kept; if an exception
                // occurs before this line, StartPosition stays CenterParent.
                StartPosition = FormStartPosition.Manual;
                Location = new Point(left, top);
            }
            catch
            {
                // Fallback seguro a centro estándar del padre si ocurre excepción de DPI
            }
        }

        /// <summary>
        /// Keeps the manually placed body panel filling the space between header and footer, with a
        /// floor of 50 pixels height.
        /// </summary>
        protected override void OnResize(EventArgs e)
        {
            base.OnResize(e);
            
            // Setting Width and MinimumSize in InitializeComponents raises resize events before
            // these panels are created, so the null checks skip that early call.
            if (pnlHeader != null && pnlFooter != null && pnlBodyContainer != null)
            {
                pnlBodyContainer.Location = new Point(0, pnlHeader.Height);
                pnlBodyContainer.Size = new Size(ClientSize.Width, Math.Max(50, ClientSize.Height - pnlHeader.Height - pnlFooter.Height));
            }
        }

        /// <summary>
        /// Public and idempotent for colors and buttons, but it can rewrite MensajePrincipal and
        /// NombreParametro through parameter extraction; it ends with a full relayout.
        /// </summary>
        public void ConfigurarVisualmente()
        {
            // Sincronización nativa de la barra de título oscura
            DralaZo.Temas.TitleBarManager.ApplyTitleBarTheme(this);

            BackColor = ThemeManager.Background;
            pnlHeader.BackColor = ThemeManager.Surface;
            pnlFooter.BackColor = ThemeManager.SurfaceVariant;
            pnlBodyContainer.BackColor = ThemeManager.Background;

            // Each foreground color is passed through EnsureContrast against its actual
            // background, with 3 for the bold title and 4.5 for smaller text.
            lblTitulo.ForeColor = ThemeManager.EnsureContrast(ThemeManager.TextPrimary, pnlHeader.BackColor, 3d);
            lblSubtitulo.ForeColor = ThemeManager.EnsureContrast(ThemeManager.TextSecondary, pnlHeader.BackColor, 4.5);
            txtMensaje.BackColor = ThemeManager.Background;
            txtMensaje.ForeColor = ThemeManager.EnsureContrast(ThemeManager.TextPrimary, ThemeManager.Background, 4.5);
            txtDetallesTecnicos.BackColor = ThemeManager.Surface;
            txtDetallesTecnicos.ForeColor = ThemeManager.EnsureContrast(ThemeManager.TextSecondary, ThemeManager.Surface, 4.5);
            lblFeedbackCopiar.ForeColor = ThemeManager.EnsureContrast(ColorTokens.Success, pnlFooter.BackColor, 4.5);
            lblParametroNota.ForeColor = ThemeManager.EnsureContrast(ThemeManager.TextPrimary, ThemeManager.Background, 4.5);

            // btnBotonPrimario is not in this list; its appearance is set through EstiloBoton in
            // the type switch below.
            btnCopiar.ApplyTheme();
            btnAyudaAdmin.ApplyTheme();
            btnBotonSecundario.ApplyTheme();
            btnToggleDetalles.ApplyTheme();

            // Configuración visual dinámica de tono
            Color tonoAcento = ColorTokens.Primary;
            string iconKey = "information-fill";
            string defTitulo = "Información del Sistema";
            string defSubtitulo = "Aviso operativo de VelreFenERP";

            // Picks accent tone, icon key, fallback title and subtitle, and primary-button style
            // by dialog type; the default branch covers Informacion and any unlisted value.
            switch (TipoDialogo)
            {
                case ERPDialogoTipo.Error:
                    tonoAcento = ColorTokens.Danger;
                    iconKey = "close-circle-fill";
                    defTitulo = "Error en la Operación";
                    defSubtitulo = "El sistema ha detectado una anomalía que impide continuar";
                    btnBotonPrimario.EstiloBoton = VelreFenButtonStyle.Danger;
                    break;
                case ERPDialogoTipo.Advertencia:
                    tonoAcento = ColorTokens.Warning;
                    iconKey = "error-warning-fill";
                    defTitulo = "Advertencia de Control";
                    defSubtitulo = "Atención requerida para continuar con la operación";
                    btnBotonPrimario.EstiloBoton = VelreFenButtonStyle.Warning;
                    break;
                case ERPDialogoTipo.ControlParametro:
                    tonoAcento = ColorTokens.Primary; // Púrpura de configuración soberana
                    iconKey = "settings-4-fill";
                    defTitulo = "Control por Directiva del Sistema";
                    defSubtitulo = "Restricción gobernada por un parámetro de configuración";
                    btnBotonPrimario.EstiloBoton = VelreFenButtonStyle.Primary;
                    // Visibility set here is reassigned later from whether NombreParametro is
                    // non-blank, so a ControlParametro dialog without a parameter name ends with
                    // the button hidden.
                    btnAyudaAdmin.Visible = true; // Forzar ayuda al administrador
                    break;
                case ERPDialogoTipo.Pregunta:
                    tonoAcento = ColorTokens.Info;
                    iconKey = "question-fill";
                    defTitulo = "Confirmación Requerida";
                    defSubtitulo = "Favor confirmar para proceder con la acción solicitada";
                    btnBotonPrimario.EstiloBoton = VelreFenButtonStyle.Info;
                    break;
                default:
                    tonoAcento = ColorTokens.Primary;
                    iconKey = "information-fill";
                    defTitulo = "Información del Sistema";
                    defSubtitulo = "Detalles sobre la operación realizada";
                    btnBotonPrimario.EstiloBoton = VelreFenButtonStyle.Primary;
                    break;
            }

            // The icon gets a contrast-adjusted tone against the header background, while the
            // accent line below keeps the unadjusted tone.
            Color tonoAcentoAdaptado = ThemeManager.EnsureContrast(tonoAcento, pnlHeader.BackColor, 3d);
            pnlAccentLine.BackColor = tonoAcento;
            // The icon is requested at 38 and zoomed into the 42-pixel PictureBox.
            picIcono.Image = IconProvider.GetIconForControl(this, iconKey, 38, tonoAcentoAdaptado);

            // Textos de encabezado dinámicos
            lblTitulo.Text = string.IsNullOrWhiteSpace(TituloDialogo) ? defTitulo : TituloDialogo;
            // Blank or whitespace titles and subtitles fall back to the per-type defaults chosen
            // above.
            lblSubtitulo.Text = string.IsNullOrWhiteSpace(SubtituloDialogo) ? defSubtitulo : SubtituloDialogo;
            // The window caption reuses the header title, so it also reflects the fallback.
            Text = lblTitulo.Text + " — VelreFenERP";

            // Configurar Botones Estándar
            switch (Botones)
            {
                // YesNo, OKCancel and RetryCancel all show both buttons and register Accept and
                // Cancel buttons for Enter and Escape.
                case ERPDialogoBotones.YesNo:
                    btnBotonPrimario.Text = "Sí";
                    btnBotonPrimario.IconChar = "ri-check-line";
                    btnBotonSecundario.Text = "No";
                    btnBotonSecundario.IconChar = "ri-close-line";
                    btnBotonSecundario.Visible = true;
                    AcceptButton = btnBotonPrimario;
                    CancelButton = btnBotonSecundario;
                    break;
                case ERPDialogoBotones.OKCancel:
                    btnBotonPrimario.Text = "Aceptar";
                    btnBotonPrimario.IconChar = "ri-check-line";
                    btnBotonSecundario.Text = "Cancelar";
                    btnBotonSecundario.IconChar = "ri-close-line";
                    btnBotonSecundario.Visible = true;
                    AcceptButton = btnBotonPrimario;
                    CancelButton = btnBotonSecundario;
                    break;
                case ERPDialogoBotones.RetryCancel:
                    btnBotonPrimario.Text = "Reintentar";
                    btnBotonPrimario.IconChar = "ri-refresh-line";
                    btnBotonSecundario.Text = "Cancelar";
                    btnBotonSecundario.IconChar = "ri-close-line";
                    btnBotonSecundario.Visible = true;
                    AcceptButton = btnBotonPrimario;
                    CancelButton = btnBotonSecundario;
                    break;
                // The single-button layout registers only AcceptButton; Escape still closes
                // through the KeyDown handler with Cancel.
                case ERPDialogoBotones.OK:
                default:
                    btnBotonPrimario.Text = "Aceptar";
                    btnBotonPrimario.IconChar = "ri-check-line";
                    btnBotonSecundario.Visible = false;
                    AcceptButton = btnBotonPrimario;
                    break;
            }

            // Autodetección del parámetro incrustado
            if (string.IsNullOrWhiteSpace(NombreParametro))
            {
                // When no name was given, a successful extraction supplies the parameter name,
                // replaces the message with the remaining body, and fills the note only if none
                // was set.
                if (ERPParametroControlHelper.ExtraerParametro(MensajePrincipal, out string nombre, out string cuerpo, out string nota))
                {
                    NombreParametro = nombre;
                    MensajePrincipal = cuerpo;
                    if (string.IsNullOrWhiteSpace(NotaParametro)) NotaParametro = nota;
                }
            }
            else
            {
                // With a name already given, extraction still strips the embedded marker from the
                // message but keeps the caller's name.
                if (ERPParametroControlHelper.ExtraerParametro(MensajePrincipal, out _, out string cuerpo, out string nota))
                {
                    MensajePrincipal = cuerpo;
                    if (string.IsNullOrWhiteSpace(NotaParametro)) NotaParametro = nota;
                }
            }

            // Copies the possibly rewritten message into the text box that RecalcularLayout
            // measures.
            txtMensaje.Text = MensajePrincipal ?? "";

            // Configurar Tarjeta de Parámetro
            if (!string.IsNullOrWhiteSpace(NombreParametro))
            {
                // Showing the card also shows the admin help button, overriding any earlier
                // visibility set by the type switch.
                pnlParametroCard.Visible = true;
                btnAyudaAdmin.Visible = true;
                // Looks up display data for the parameter; the badge shows info.Variable rather
                // than the raw name.
                var info = ERPParametroControlHelper.ObtenerInfo(NombreParametro!);
                
                // The badge text set at creation is replaced here with one that includes the
                // variable.
                lblParametroBadge.Text = "DIRECTIVA DE CONFIGURACIÓN: [" + info.Variable + "]";
                lblParametroBadge.ForeColor = ThemeManager.EnsureContrast(tonoAcento, ThemeManager.Background, 4.5);
                
                // Without a caller or extracted note, the text is composed from the lookup's
                // variable and user instruction.
                string textoNota = NotaParametro!;
                if (string.IsNullOrWhiteSpace(textoNota))
                {
                    textoNota = $"Este comportamiento está determinado por la política de configuración '{info.Variable}'.\n" +
                                $"{info.InstruccionUsuario}\n\n" +
                                $"Para solicitar un cambio de comportamiento o registrar una excepción, favor de contactar a su administrador del sistema.";
                }
                lblParametroNota.Text = textoNota;
            }
            else
            {
                pnlParametroCard.Visible = false;
                btnAyudaAdmin.Visible = false;
            }

            // Configurar Panel de Detalles Técnicos
            if (!string.IsNullOrWhiteSpace(DetallesTecnicos))
            {
                // Only the toggle row becomes visible here; the details box itself appears when
                // the user expands it.
                pnlDetallesToggle.Visible = true;
                txtDetallesTecnicos.Text = DetallesTecnicos;
            }
            else
            {
                pnlDetallesToggle.Visible = false;
                txtDetallesTecnicos.Visible = false;
            }

            // Recomputes positions now that texts, visibility and button labels are final.
            RecalcularLayout();
        }

        /// <summary>
        /// Stacks the visible body blocks with a running y offset (marginVertical), sizes the
        /// footer buttons, then derives the client height from the content and caps it by the
        /// screen.
        /// </summary>
        private void RecalcularLayout()
        {
            // Returns early while a layout is already running or before the controls exist.
            if (layoutEnProceso || txtMensaje == null || pnlBodyContainer == null || pnlHeader == null || pnlFooter == null)
                return;

            layoutEnProceso = true;
            try
            {
                // Suspends layout on the form and body so the many bound changes below are applied
                // in one pass.
                SuspendLayout();
                pnlBodyContainer.SuspendLayout();

                // Márgenes limpios de 24px laterales y 16px verticales superiores
                int marginLateral = 24;
                int marginVertical = 16;
                // Example: a body panel 604 wide gives 604 - 48 = 556 usable pixels for every
                // block.
                int anchoUtil = pnlBodyContainer.ClientSize.Width - (marginLateral * 2);
                // Below 200 usable pixels the width switches to the scaled 550, even if that
                // exceeds the panel.
                if (anchoUtil < 200) anchoUtil = DpiHelper.Scale(550, this);

                // 1. Mensaje Principal
                bool hasTxt = !string.IsNullOrWhiteSpace(txtMensaje.Text);
                if (hasTxt)
                {
                    txtMensaje.Visible = true;
                    txtMensaje.Location = new Point(marginLateral, marginVertical);
                    txtMensaje.Width = anchoUtil;
                    
                    // Measures the message with word wrap at the usable width and unlimited height
                    // to get the lines' total height.
                    Size msgSize = TextRenderer.MeasureText(txtMensaje.Text, txtMensaje.Font, new Size(anchoUtil, int.MaxValue), TextFormatFlags.WordBreak);
                    // Adds 8 pixels of slack and never goes below 26, so a one-line message still
                    // gets a readable box.
                    int altoReal = Math.Max(26, msgSize.Height + 8);
                    txtMensaje.Height = altoReal;
                    
                    // Example: starting at y 16, a 60-pixel message moves the next block to y 16 +
                    // 60 + 16 = 92.
                    marginVertical += txtMensaje.Height + 16;
                }
                else
                {
                    txtMensaje.Visible = false;
                    txtMensaje.Height = 0;
                }

                // 2. Tarjeta de Parámetro Gobernante
                if (!string.IsNullOrWhiteSpace(NombreParametro))
                {
                    pnlParametroCard.Visible = true;
                    pnlParametroCard.Location = new Point(marginLateral, marginVertical);
                    pnlParametroCard.Width = anchoUtil;

                    // The badge and note are inset 14 pixels on each side of the card, so their
                    // width is usable width minus 28.
                    int innerW = anchoUtil - 28;
                    lblParametroBadge.Location = new Point(14, 12);
                    lblParametroBadge.Size = new Size(innerW, 22);

                    lblParametroNota.Location = new Point(14, 38);
                    lblParametroNota.Width = innerW;
                    // Measures the note wrapped at the inner width, with left and right padding
                    // included as the label will render it.
                    Size noteSize = TextRenderer.MeasureText(lblParametroNota.Text, lblParametroNota.Font, new Size(innerW, int.MaxValue), TextFormatFlags.WordBreak | TextFormatFlags.LeftAndRightPadding);
                    // Adds a scaled 18 pixels of room below the measured text.
                    lblParametroNota.Height = noteSize.Height + DpiHelper.Scale(18, this);

                    // Card height runs from its top to the note's bottom plus a scaled 14, so the
                    // card grows with the note.
                    pnlParametroCard.Height = lblParametroNota.Bottom + DpiHelper.Scale(14, this);
                    marginVertical += pnlParametroCard.Height + 16;
                }
                else
                {
                    pnlParametroCard.Visible = false;
                }

                // 3. Toggle de Detalles de Diagnóstico
                if (!string.IsNullOrWhiteSpace(DetallesTecnicos))
                {
                    pnlDetallesToggle.Visible = true;
                    pnlDetallesToggle.Location = new Point(marginLateral, marginVertical);
                    // The toggle row gets a fixed 30 pixels and its button 28, both unscaled.
                    pnlDetallesToggle.Size = new Size(anchoUtil, 30);
                    btnToggleDetalles.Size = new Size(anchoUtil, 28);
                    // The offset advances by the row height plus 6, whether or not the details box
                    // is expanded.
                    marginVertical += pnlDetallesToggle.Height + 6;

                    if (detallesVisibles)
                    {
                        txtDetallesTecnicos.Visible = true;
                        txtDetallesTecnicos.Location = new Point(marginLateral, marginVertical);
                        // When expanded the box takes the full usable width and AlturaDetalles
                        // height, followed by a 16-pixel gap.
                        txtDetallesTecnicos.Size = new Size(anchoUtil, AlturaDetalles);
                        marginVertical += txtDetallesTecnicos.Height + 16;
                    }
                    else
                    {
                        txtDetallesTecnicos.Visible = false;
                    }
                }
                else
                {
                    pnlDetallesToggle.Visible = false;
                    txtDetallesTecnicos.Visible = false;
                }

                // 4. Equilibrio de Footer
                AjustarFooterBotones();

                // Cálculo de tamaño dinámico óptimo de ventana
                int alturaTarget = pnlHeader.Height + marginVertical + pnlFooter.Height + 14;

                int maxHeight;
                try
                {
                    // Uses the screen holding the window once a handle exists, otherwise the
                    // primary screen, and 800 if neither yields a value or the lookup throws.
                    maxHeight = (IsHandleCreated ? Screen.FromControl(this) : Screen.PrimaryScreen)?.WorkingArea.Height ?? 800;
                }
                catch
                {
                    maxHeight = 800;
                }

                // Example: header 76, content end 92, footer 60 gives 76 + 92 + 60 + 14 = 242,
                // raised to alturaBase 300; on a 1040-high working area the cap is 884, so the
                // client height is 300.
                int alturaAdaptiva = Math.Min(
                    (int)(maxHeight * 0.85),
                    Math.Max(alturaBase, alturaTarget)
                );

                // Resizes only when the height differs or the width is below the scaled 628, which
                // limits nested resize events.
                if (ClientSize.Height != alturaAdaptiva || ClientSize.Width < DpiHelper.Scale(628, this))
                {
                    ClientSize = new Size(Math.Max(DpiHelper.Scale(628, this), ClientSize.Width), alturaAdaptiva);
                    // The footer width may have changed with the new ClientSize, so the
                    // right-aligned buttons are placed again.
                    AjustarFooterBotones();
                }

                pnlBodyContainer.Location = new Point(0, pnlHeader.Height);
                // Body height is what remains between header and footer, never below 50.
                int bodyHeight = Math.Max(50, ClientSize.Height - pnlHeader.Height - pnlFooter.Height);
                pnlBodyContainer.Size = new Size(ClientSize.Width, bodyHeight);

                // Scrolling is turned on only when the stacked content (the final y offset) is
                // taller than the body, with 14 extra pixels at the bottom.
                bool needScroll = marginVertical > bodyHeight;
                pnlBodyContainer.AutoScroll = needScroll;
                if (needScroll)
                {
                    pnlBodyContainer.AutoScrollMinSize = new Size(0, marginVertical + 14);
                }
                else
                {
                    pnlBodyContainer.AutoScrollMinSize = Size.Empty;
                }

                pnlBodyContainer.ResumeLayout(true);
                ResumeLayout(true);
            }
            finally
            {
                layoutEnProceso = false;
            }
        }

        /// <summary>
        /// Sizes each footer button to its text and icon with a per-button minimum, then places the
        /// primary button at the right edge, the secondary to its left, and the copy button at the
        /// left with the admin button or copy feedback next to it.
        /// </summary>
        private void AjustarFooterBotones()
        {
            // Función local para ajustar el ancho del botón según su texto descriptivo
            int MedirAnchoBoton(VelreFenButton? btn, int minW)
            {
                // Missing or blank text returns just the scaled minimum width.
                if (btn == null || string.IsNullOrWhiteSpace(btn.Text)) 
                    return DpiHelper.Scale(minW, this);
                // Reserves the icon size plus 8 only when an icon key is set.
                int iconW = string.IsNullOrWhiteSpace(btn.IconChar) ? 0 : DpiHelper.Scale(btn.IconSize + 8, this);
                int txtW = TextRenderer.MeasureText(btn.Text.Trim(), btn.Font, Size.Empty, TextFormatFlags.NoPadding).Width 
                           + iconW + DpiHelper.Scale(28, this);
                return Math.Max(DpiHelper.Scale(minW, this), txtW);
            }

            int margenDerecha = DpiHelper.Scale(16, this);
            int gap = DpiHelper.Scale(8, this);
            int footerButtonHeight = DpiHelper.Scale(36, this);

            // Minimum widths: 98 for copy, 158 for admin, 114 for both dialog buttons, each
            // scaled.
            btnCopiar.Size = new Size(MedirAnchoBoton(btnCopiar, 98), footerButtonHeight);
            btnAyudaAdmin.Size = new Size(MedirAnchoBoton(btnAyudaAdmin, 158), footerButtonHeight);
            btnBotonSecundario.Size = new Size(MedirAnchoBoton(btnBotonSecundario, 114), footerButtonHeight);
            btnBotonPrimario.Size = new Size(MedirAnchoBoton(btnBotonPrimario, 114), footerButtonHeight);

            // Reads the footer's current client size, so positions follow the latest form width.
            int footerWidth = pnlFooter.ClientSize.Width;
            int footerHeight = pnlFooter.ClientSize.Height;

            // Alineación simétrica vertical centrada exacta
            int yCenter = Math.Max(4, (footerHeight - btnBotonPrimario.Height) / 2);

            // Posicionar botón primario a derecha
            btnBotonPrimario.Location = new Point(footerWidth - btnBotonPrimario.Width - margenDerecha, yCenter);

            // Posicionar botón secundario a la izquierda del primario
            if (btnBotonSecundario.Visible)
            {
                // Placed with an 8-pixel scaled gap left of the primary button, and only while
                // visible.
                btnBotonSecundario.Location = new Point(btnBotonPrimario.Left - btnBotonSecundario.Width - gap, yCenter);
            }

            // Posicionar botón Copiar a la izquierda (en su propio margen)
            btnCopiar.Location = new Point(margenDerecha, yCenter);
            
            // Posicionar botón Admin / Feedback de copiado a la derecha del copiar
            int xAtencion = btnCopiar.Right + gap;
            // Shares its x with the admin button and sits 9 scaled pixels lower, so both occupy
            // the same spot beside the copy button.
            lblFeedbackCopiar.Location = new Point(xAtencion, yCenter + DpiHelper.Scale(9, this));
            
            if (btnAyudaAdmin.Visible)
            {
                // With the 60-pixel footer and 36-pixel buttons, yCenter is (60 - 36) / 2 = 12.
                btnAyudaAdmin.Location = new Point(xAtencion, yCenter);
            }
        }

        // --- API ESTÁTICAS MODERNAS ---

        public static DialogResult MostrarAdvertencia(
            string mensaje, 
            string titulo = "¡Advertencia!", 
            string? parametro = null, 
            string? notaParametro = null, 
            string? detalles = null,
            IWin32Window? owner = null)
        {
            // Resolves an owner before building the dialog; a non-blank parametro switches the
            // type from Advertencia to ControlParametro, which changes icon, accent and shows the
            // parameter card.
            owner = ResolverOwnerActivo(owner);
            using var dlg = new ERPDialogoMensaje
            {
                MensajePrincipal = mensaje,
                TituloDialogo = titulo,
                SubtituloDialogo = "Atención requerida para continuar con la operación",
                TipoDialogo = !string.IsNullOrWhiteSpace(parametro) ? ERPDialogoTipo.ControlParametro : ERPDialogoTipo.Advertencia,
                NombreParametro = parametro,
                NotaParametro = notaParametro,
                DetallesTecnicos = detalles,
                Botones = ERPDialogoBotones.OK
            };

            // The using declaration disposes the dialog after ShowDialog returns its result.
            return owner != null ? dlg.ShowDialog(owner) : dlg.ShowDialog();
        }

        /// <summary>
        /// A call with exactly five positional arguments binds here rather than to the overload
        /// with optional parameters, so the fourth argument is taken as the technical details, not
        /// as the parameter note.
        /// </summary>
        public static DialogResult MostrarAdvertencia(string mensaje, string titulo, string? parametro, string? detalles, IWin32Window? owner)
        {
            // Passes null for the note, leaving ConfigurarVisualmente to compose one from the
            // parameter lookup.
            return MostrarAdvertencia(mensaje, titulo, parametro, null, detalles, owner);
        }

        /// <summary>
        /// Muestra un error detallado con diagnóstico técnico. Autoformatea trazas estructurales del caller.
        /// </summary>
        public static DialogResult MostrarError(string mensaje, string titulo = "¡Error Inesperado!", string callerMember = "", int sourceLine = 0, string? detalles = null, IWin32Window? owner = null)
        {
            // Explicit details win; otherwise caller information generates a diagnostic block.
            owner = ResolverOwnerActivo(owner);
            string? finalDetails = detalles;
            if (string.IsNullOrWhiteSpace(finalDetails) && (!string.IsNullOrWhiteSpace(callerMember) || sourceLine > 0))
            {
                // Adds the current local time, the OS user name and the machine name to the
                // generated details.
                finalDetails = $"Origen del fallo: {callerMember} (Línea: {sourceLine})\n" +
                               $"Hora: {DateTime.Now:yyyy-MM-dd HH:mm:ss}\n" +
                               $"Usuario activo: {Environment.UserName}\n" +
                               $"Estación: {Environment.MachineName}";
            }

            // Always a single Aceptar button, so the result is OK or Cancel.
            using var dlg = new ERPDialogoMensaje
            {
                MensajePrincipal = mensaje,
                TituloDialogo = titulo,
                SubtituloDialogo = "El sistema ha detectado una anomalía que impide continuar",
                TipoDialogo = ERPDialogoTipo.Error,
                DetallesTecnicos = finalDetails,
                Botones = ERPDialogoBotones.OK
            };

            return owner != null ? dlg.ShowDialog(owner) : dlg.ShowDialog();
        }

        /// <summary>
        /// Shows a ControlParametro dialog whose note and subtitle come from the parameter lookup
        /// unless a custom instruction is given.
        /// </summary>
        public static DialogResult MostrarControlParametro(
            string mensajeOperativo, 
            string variableParametro, 
            string titulo = "Control de Configuración",
            string? instruccionPersonalizada = null,
            IWin32Window? owner = null)
        {
            owner = ResolverOwnerActivo(owner);
            var info = ERPParametroControlHelper.ObtenerInfo(variableParametro);
            
            string? notaFinal = instruccionPersonalizada;
            // Composes the default note only when no custom instruction is given and the lookup
            // returned data.
            if (string.IsNullOrWhiteSpace(notaFinal) && info != null)
            {
                notaFinal = $"Este comportamiento está determinado por la política de configuración '{info.Variable}'.\n" +
                            $"{info.InstruccionUsuario}\n\n" +
                            $"Para cambios de política o autorizaciones especiales, favor de contactar a su administrador del sistema.";
            }

            // Without lookup data the subtitle falls back to a fixed text; ConfigurarVisualmente
            // still calls ObtenerInfo again for the badge.
            using var dlg = new ERPDialogoMensaje
            {
                MensajePrincipal = mensajeOperativo,
                TituloDialogo = titulo,
                SubtituloDialogo = info != null ? info.TituloAmigable : "Validación según directivas de configuración",
                TipoDialogo = ERPDialogoTipo.ControlParametro,
                NombreParametro = variableParametro,
                NotaParametro = notaFinal,
                Botones = ERPDialogoBotones.OK
            };

            return owner != null ? dlg.ShowDialog(owner) : dlg.ShowDialog();
        }

        /// <summary>
        /// Yes/No confirmation; the primary button returns Yes, while the secondary button and
        /// Escape return No.
        /// </summary>
        public static DialogResult MostrarPregunta(string mensaje, string titulo = "Favor Confirmar", IWin32Window? owner = null)
        {
            owner = ResolverOwnerActivo(owner);
            using var dlg = new ERPDialogoMensaje
            {
                MensajePrincipal = mensaje,
                TituloDialogo = titulo,
                SubtituloDialogo = "Favor confirmar para proceder con la acción solicitada",
                TipoDialogo = ERPDialogoTipo.Pregunta,
                Botones = ERPDialogoBotones.YesNo
            };

            return owner != null ? dlg.ShowDialog(owner) : dlg.ShowDialog();
        }

        /// <summary>
        /// Generic entry point driven by an ERPDialogoConfig; a null owner is resolved like in the
        /// other helpers.
        /// </summary>
        public static DialogResult Mostrar(System.Windows.Forms.IWin32Window owner, ERPDialogoConfig config)
        {
            var ownerActivo = ResolverOwnerActivo(owner);
            // The config constructor copies values into properties; a null config falls back to
            // the defaults.
            using var dlg = new ERPDialogoMensaje(config);
            return ownerActivo != null ? dlg.ShowDialog(ownerActivo) : dlg.ShowDialog();
        }

        /// <summary>
        /// Resuelve el objeto 'owner' activo de la ventana del sistema para garantizar el CenterParent del diálogo.
        /// </summary>
        private static System.Windows.Forms.IWin32Window? ResolverOwnerActivo(System.Windows.Forms.IWin32Window? owner)
        {
            // An explicit owner is returned unchanged without any visibility checks.
            if (owner != null) return owner;

            try
            {
                var activeForm = System.Windows.Forms.Form.ActiveForm;
                // The active form is used only when it is visible and not minimized.
                if (activeForm != null && activeForm.Visible && activeForm.WindowState != System.Windows.Forms.FormWindowState.Minimized) 
                    return activeForm;

                // Si el formulario activo no es válido, intentar identificar la ventana principal de ERP
                var principal = System.Linq.Enumerable.FirstOrDefault<System.Windows.Forms.Form>(
                    System.Linq.Enumerable.OfType<System.Windows.Forms.Form>(System.Windows.Forms.Application.OpenForms), 
                    (System.Windows.Forms.Form f) => 
                        f.Visible && 
                        f.WindowState != System.Windows.Forms.FormWindowState.Minimized && 
                        f.GetType().Name == "ERPFormPrincipal");

                // Without a match by type name, any visible, non-minimized form not named
                // FormSplash is taken, in Application.OpenForms order.
                if (principal == null)
                {
                    principal = System.Linq.Enumerable.FirstOrDefault<System.Windows.Forms.Form>(
                        System.Linq.Enumerable.OfType<System.Windows.Forms.Form>(System.Windows.Forms.Application.OpenForms), 
                        (System.Windows.Forms.Form f) => 
                            f.Visible && 
                            f.WindowState != System.Windows.Forms.FormWindowState.Minimized && 
                            f.GetType().Name != "FormSplash");
                }

                return principal;
            }
            catch
            {
            }
            // Reached only when an exception is caught; ShowDialog then runs without an owner.
            return null;
        }
    }
}
