/*
 * Shows short notification windows in the bottom-right corner of the working area of the screen
 * the application is on. They stack upward as more arrive and do not take focus. Mostrar builds a
 * toast, appends it to the shared static activeToasts list and assigns it a TargetTop. Each
 * toast's own 15 ms timer then slides it toward that top, fades it in, counts its display time and
 * fades it out. Closing a toast removes it from the list and recomputes every remaining TargetTop,
 * so the others glide into the freed space. Mostrar first moves its call onto the UI thread, and
 * the list is only changed under a lock.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DralaZo.Temas;
using DralaZo.Utilidades;

namespace DralaZo.Forms
{
    /// <summary>
    /// A borderless popup whose size is fixed at construction from the measured message. Its layout
    /// values go through DpiHelper.Scale with the form as the reference.
    /// </summary>
    public class ERPToastForm : Form
    {
        /// <summary>
        /// Fixed at construction; the type picks the default title, the accent colour and the icon
        /// glyph.
        /// </summary>
        private readonly ERPToastType toastType;
        private readonly string titleText;
        private readonly string messageText;
        
        private Panel pnlAccent;
        private Label lblIcon;
        private Label lblTitle;
        private Label lblMessage;
        private Button btnClose;
        private System.Windows.Forms.Timer animationTimer;

        /// <summary>
        /// Milliseconds of full-opacity display counted so far, advanced by AnimationSpeed per
        /// tick. When it reaches TotalDuration the fade-out begins, which at 15 per tick takes 234
        /// ticks, since 233 × 15 = 3495 is still short.
        /// </summary>
        private int durationCounter = 0;
        private const int TotalDuration = 3500;
        private const int AnimationSpeed = 15;
        
        /// <summary>
        /// Mirrors Opacity during the fades. isClosing switches the timer from fade-in and hold to
        /// fade-out, and nothing ever clears it once set.
        /// </summary>
        private float opacityValue = 0f;
        private bool isClosing = false;
        
        /// <summary>
        /// Screen y that the timer moves Top toward, written by Mostrar for a new toast and by
        /// RecalculateToastPositions whenever another toast closes.
        /// </summary>
        public int TargetTop { get; set; }
        
        /// <summary>
        /// Together with WS_EX_NOACTIVATE below, Show leaves keyboard focus in whatever window the
        /// user is working in.
        /// </summary>
        protected override bool ShowWithoutActivation => true;
        
        protected override CreateParams CreateParams
        {
            get
            {
                CreateParams cp = base.CreateParams;
                cp.ExStyle |= 0x08000000; // WS_EX_NOACTIVATE (Evita que este form tome foco)
                cp.ExStyle |= 0x00000080; // WS_EX_TOOLWINDOW (No aparece en el Alt+Tab / Task Manager)
                cp.ExStyle |= 0x00000008; // WS_EX_TOPMOST  (Siempre en primer plano encima de otras ventanas)
                return cp;
            }
        }

        /// <summary>
        /// A null message becomes empty, and a null or empty title falls back to the per-type
        /// default, so the labels never receive null.
        /// </summary>
        public ERPToastForm(string message, string title = "", ERPToastType type = ERPToastType.Info)
        {
            this.messageText = message ?? string.Empty;
            this.titleText = string.IsNullOrEmpty(title) ? GetDefaultTitle(type) : title;
            this.toastType = type;

            InitializeComponents();
        }

        /// <summary>
        /// Any value outside the four known types gets the generic title.
        /// </summary>
        private string GetDefaultTitle(ERPToastType type)
        {
            switch (type)
            {
                case ERPToastType.Success: return "ÉXITO";
                case ERPToastType.Info: return "INFORMACIÓN";
                case ERPToastType.Warning: return "ADVERTENCIA";
                case ERPToastType.Error: return "ERROR";
                default: return "NOTIFICACIÓN";
            }
        }

        private void InitializeComponents()
        {
            this.FormBorderStyle = FormBorderStyle.None;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.Manual;
            this.AutoScaleMode = AutoScaleMode.Dpi;
            this.DoubleBuffered = true;
            this.Opacity = 0;

            // Width is fixed. The message column gets what remains after the 60-unit left gutter
            // for the accent bar and icon, the 26-unit close button and a 16-unit right margin:
            // 384 − 60 − 26 − 16 = 282 in unscaled units.
            int baseWidth = DpiHelper.Scale(384, this);
            int messageWidth = baseWidth - DpiHelper.Scale(60, this) - DpiHelper.Scale(26, this) - DpiHelper.Scale(16, this);

            // Medir cuántas líneas necesita el mensaje
            Font messageFont = TypographyTokens.Small;
            // A blank message is measured as a single space so it still yields one line's height.
            // WordBreak with an unbounded height gives the wrapped height at the column width.
            Size messageSize = TextRenderer.MeasureText(
                string.IsNullOrWhiteSpace(messageText) ? " " : messageText,
                messageFont,
                new Size(messageWidth, int.MaxValue),
                TextFormatFlags.WordBreak
            );

            // The label height is the measured height plus 6, clamped between 28 and 110. A
            // measured 40 gives 46, a measured 200 gives 110, and longer text is cut off with an
            // ellipsis.
            int messageHeight = Math.Max(
                DpiHelper.Scale(28, this),
                Math.Min(
                    DpiHelper.Scale(110, this),
                    messageSize.Height + DpiHelper.Scale(6, this)
                )
            );

            // Form height is 42 + message height + 12, but never under 80. With the minimum
            // 28-unit message that is 82, and with the 110 cap it is 164.
            int contentBottom = DpiHelper.Scale(42, this) + messageHeight + DpiHelper.Scale(12, this);
            int baseHeight = Math.Max(DpiHelper.Scale(80, this), contentBottom);

            this.Size = new Size(baseWidth, baseHeight);

            // Docked left, the accent bar spans the full form height whatever size was computed.
            pnlAccent = new Panel
            {
                Dock = DockStyle.Left,
                Width = DpiHelper.Scale(6, this)
            };

            lblIcon = new Label
            {
                AutoSize = false,
                Size = new Size(DpiHelper.Scale(42, this), DpiHelper.Scale(32, this)),
                Location = new Point(DpiHelper.Scale(12, this), DpiHelper.Scale(12, this)),
                TextAlign = ContentAlignment.MiddleCenter,
                Font = TypographyTokens.GetFont("Segoe UI Variable Text", 12.5f, FontStyle.Bold)
            };

            // The title is upper-cased and ellipsized to one 22-unit line.
            lblTitle = new Label
            {
                AutoSize = false,
                Size = new Size(messageWidth, DpiHelper.Scale(22, this)),
                Location = new Point(DpiHelper.Scale(60, this), DpiHelper.Scale(10, this)),
                Font = TypographyTokens.BodyStrong,
                AutoEllipsis = true,
                Text = this.titleText.ToUpper()
            };

            lblMessage = new Label
            {
                AutoSize = false,
                Size = new Size(messageWidth, messageHeight),
                Location = new Point(DpiHelper.Scale(60, this), DpiHelper.Scale(34, this)),
                Font = messageFont,
                AutoEllipsis = true,
                Text = this.messageText
            };

            // Placed 8 units in from the top-right corner. Clicking it only flags dismissal, so
            // the toast still fades out through the timer rather than closing at once.
            btnClose = new Button
            {
                Text = "✕",
                Size = new Size(DpiHelper.Scale(26, this), DpiHelper.Scale(26, this)),
                Location = new Point(baseWidth - DpiHelper.Scale(26, this) - DpiHelper.Scale(8, this), DpiHelper.Scale(8, this)),
                FlatStyle = FlatStyle.Flat,
                Font = TypographyTokens.CaptionStrong,
                TextAlign = ContentAlignment.MiddleCenter,
                Cursor = Cursors.Hand
            };
            btnClose.FlatAppearance.BorderSize = 0;
            btnClose.FlatAppearance.MouseOverBackColor = ColorTokens.SurfaceVariant;
            btnClose.Click += (s, e) => StartDismissal();

            // The first control added is frontmost in the z-order, so the close button sits above
            // the labels.
            this.Controls.Add(btnClose);
            this.Controls.Add(lblMessage);
            this.Controls.Add(lblTitle);
            this.Controls.Add(lblIcon);
            this.Controls.Add(pnlAccent);

            Color colorFondoToast = ThemeManager.Surface;
            this.BackColor = colorFondoToast;
            
            // Text colours go through EnsureContrast against the surface colour with a ratio of
            // 4.5, while the icon further down uses 3.0.
            lblTitle.ForeColor = ThemeManager.EnsureContrast(ThemeManager.TextPrimary, colorFondoToast, 4.5d);
            lblMessage.ForeColor = ThemeManager.EnsureContrast(ThemeManager.TextSecondary, colorFondoToast, 4.5d);
            btnClose.ForeColor = ThemeManager.EnsureContrast(ThemeManager.TextSecondary, colorFondoToast, 4.5d);

            Color accentColor;
            string iconText;

            // Types outside the four known ones fall to the default branch, with the border colour
            // and a dot glyph.
            switch (toastType)
            {
                case ERPToastType.Success:
                    accentColor = ThemeManager.Success;
                    iconText = "✔";
                    break;
                case ERPToastType.Info:
                    accentColor = ThemeManager.Info;
                    iconText = "ℹ";
                    break;
                case ERPToastType.Warning:
                    accentColor = ThemeManager.Warning;
                    iconText = "⚠";
                    break;
                case ERPToastType.Error:
                    accentColor = ThemeManager.Error;
                    iconText = "✖";
                    break;
                default:
                    accentColor = ThemeManager.Border;
                    iconText = "●";
                    break;
            }

            pnlAccent.BackColor = accentColor;
            lblIcon.ForeColor = ThemeManager.EnsureContrast(accentColor, colorFondoToast, 3.0d);
            lblIcon.Text = iconText;

            // Created here but only started by Mostrar, after the toast has been positioned and
            // shown.
            animationTimer = new System.Windows.Forms.Timer { Interval = AnimationSpeed };
            animationTimer.Tick += AnimationTimer_Tick;
        }

        /// <summary>
        /// The border is drawn at Width − 1 and Height − 1 so the one-pixel rectangle stays inside
        /// the client area.
        /// </summary>
        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            using (Pen borderPen = new Pen(ColorTokens.Border, 1))
            {
                e.Graphics.DrawRectangle(borderPen, 0, 0, this.Width - 1, this.Height - 1);
            }
        }

        /// <summary>
        /// Each tick does two independent things. It moves Top part of the way toward TargetTop,
        /// then advances the fade-in, hold or fade-out phase.
        /// </summary>
        private void AnimationTimer_Tick(object sender, EventArgs e)
        {
            if (this.Top != TargetTop)
            {
                int difference = TargetTop - this.Top;
                // Rounding up, with a minimum magnitude of one, makes the slide land exactly on
                // TargetTop. A gap of −30 steps −7, while a gap of −3 gives Ceiling(−0.75) = 0,
                // which is replaced by −1, so the toast never stalls short of its target.
                int step = (int)Math.Ceiling(difference * 0.25f);
                if (Math.Abs(step) < 1) step = Math.Sign(difference);
                this.Top += step;
            }

            if (!isClosing)
            {
                // Fade-in adds 0.08 per tick, clamped to 1, and reaches full opacity on the 13th
                // tick. Only after that does the display time start counting.
                if (opacityValue < 1f)
                {
                    opacityValue += 0.08f;
                    if (opacityValue > 1f) opacityValue = 1f;
                    this.Opacity = opacityValue;
                }
                else
                {
                    durationCounter += AnimationSpeed;
                    if (durationCounter >= TotalDuration)
                    {
                        StartDismissal();
                    }
                }
            }
            else
            {
                // Fade-out subtracts 0.08 per tick and nudges the toast down 2 pixels, while the
                // slide above keeps pulling it toward TargetTop. At zero opacity the timer is
                // stopped before Close, so no further tick runs on the closing form.
                opacityValue -= 0.08f;
                if (opacityValue <= 0f)
                {
                    opacityValue = 0f;
                    this.Opacity = 0;
                    animationTimer.Stop();
                    this.Close();
                }
                else
                {
                    this.Opacity = opacityValue;
                    this.Top += 2; 
                }
            }
        }

        /// <summary>
        /// Only sets the flag; the timer performs the fade and the Close. Calling it again has no
        /// further effect.
        /// </summary>
        private void StartDismissal()
        {
            isClosing = true;
        }

        /// <summary>
        /// Removal and re-layout happen under the same lock Mostrar uses, so adding a toast cannot
        /// interleave with the recomputed stack. The remaining toasts then slide to their new
        /// TargetTop on their own timers.
        /// </summary>
        protected override void OnFormClosed(FormClosedEventArgs e)
        {
            base.OnFormClosed(e);
            
            lock (activeToasts)
            {
                activeToasts.Remove(this);
                RecalculateToastPositions();
            }
            
            // The timer created in InitializeComponents is released here, after the form has left
            // the list.
            animationTimer.Dispose();
        }

        /// <summary>
        /// Shared by every toast. Index 0 is the oldest and sits lowest on screen, and later toasts
        /// stack above it.
        /// </summary>
        private static readonly List<ERPToastForm> activeToasts = new List<ERPToastForm>();

        public static void Mostrar(string message, string title = "", ERPToastType type = ERPToastType.Info)
        {
            // When called from a worker thread, the call is re-posted to the UI thread of the
            // active form, or of the first open form when no form is active.
            Form uiForm = Form.ActiveForm ?? (Application.OpenForms.Count > 0 ? Application.OpenForms[0] : null);
            if (uiForm != null && uiForm.InvokeRequired)
            {
                uiForm.BeginInvoke(new Action(() => Mostrar(message, title, type)));
                return;
            }

            // From here on the code runs on the UI thread, or on the calling thread when no form
            // exists to pass the call to.
            ERPToastForm toast = new ERPToastForm(message, title, type);

            lock (activeToasts)
            {
                activeToasts.Add(toast);
                var workingArea = ObtenerWorkingAreaPantallaActiva();

                int x = workingArea.Right - toast.Width - 20;
                int currentBottom = workingArea.Bottom - toast.Height - 10;

                // The toast starts 30 pixels below currentBottom, which is 40 below its first
                // target, so its first ticks slide it upward while it fades in.
                toast.Location = new Point(x, currentBottom + 30);

                int targetTop = workingArea.Bottom - toast.Height - 20;
                // A newer toast is placed 10 pixels above the previous toast's target top. That
                // previous toast is the last but one entry now that this toast has been appended.
                if (activeToasts.Count > 1)
                {
                    var previousToast = activeToasts[activeToasts.Count - 2];
                    targetTop = previousToast.TargetTop - toast.Height - 10;
                }
                toast.TargetTop = targetTop;

                // Shown before the timer starts, with Opacity still 0 from InitializeComponents.
                toast.Show();
                toast.animationTimer.Start();
            }
        }

        /// <summary>
        /// The caller must hold the lock on activeToasts. Toasts are stacked from the bottom up in
        /// list order, with 20 pixels below the first and 10 between each pair. With Bottom 1000
        /// and two 82-pixel toasts, the targets become 888 and 796.
        /// </summary>
        private static void RecalculateToastPositions()
        {
            if (activeToasts.Count == 0) return;

            var workingArea = ObtenerWorkingAreaPantallaActiva();
            int currentTargetBottom = workingArea.Bottom - 20;

            for (int i = 0; i < activeToasts.Count; i++)
            {
                currentTargetBottom -= (activeToasts[i].Height + 10);
                activeToasts[i].TargetTop = currentTargetBottom;
            }
        }

        /// <summary>
        /// Prefers the screen of the active form, then of the first visible, non-minimized form
        /// whose type name is not FormSplash, then of the first open form. If the chosen form is
        /// hidden or minimized, the screen under the mouse cursor is used instead.
        /// </summary>
        private static Rectangle ObtenerWorkingAreaPantallaActiva()
        {
            try
            {
                Form activeForm = Form.ActiveForm;
                if (activeForm == null)
                {
                    activeForm = Application.OpenForms.OfType<Form>()
                        .FirstOrDefault(f => f.Visible && f.WindowState != FormWindowState.Minimized && f.GetType().Name != "FormSplash")
                        ?? (Application.OpenForms.Count > 0 ? Application.OpenForms[0] : null);
                }

                if (activeForm != null && activeForm.Visible && activeForm.WindowState != FormWindowState.Minimized)
                    return Screen.FromControl(activeForm).WorkingArea;

                return Screen.FromPoint(Cursor.Position).WorkingArea;
            }
            catch
            {
                // Any exception during the lookup falls back to the primary screen's working area.
                return Screen.PrimaryScreen.WorkingArea;
            }
        }
    }
}
