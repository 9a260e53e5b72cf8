/*
 * A dashboard alert strip whose colors follow Severidad: a soft background for the message and
 * dismiss X, and the strong color for the action button and the X's text. The action button
 * appears only when TextoBotonAccion has text, and its click passes FormularioAccion to
 * OnActionClicked. The X only raises OnAlertDismissed and leaves removing the alert to the
 * handler. Colors are recomputed when the severity changes and on theme changes received through
 * ThemeManager's static ThemeChanged event.
 */
using DralaZo.Temas;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace DralaZo.UserControls
{
    /// <summary>
    /// Aviso del tablero: mensaje con color según la severidad, un botón de acción opcional
    /// (OnActionClicked con FormularioAccion) y una X para descartarlo (OnAlertDismissed).
    /// </summary>
    public class VelreFenAlertItem : UserControl
    {
        public enum AlertSeverity
        {
            Info,
            Success,
            Warning,
            Error
        }

        public delegate void AlertActionHandler(VelreFenAlertItem sender, string formAction);

        /// <summary>Clic en el botón de acción; recibe FormularioAccion.</summary>
        public event AlertActionHandler OnActionClicked;

        /// <summary>Clic en la X de descartar.</summary>
        public event EventHandler OnAlertDismissed;

        private readonly Label _lblMensaje = new Label { Dock = DockStyle.Fill, TextAlign = ContentAlignment.MiddleLeft, Padding = new Padding(12, 0, 0, 0), AutoEllipsis = true };
        private readonly Button _btnAccion = new Button { Dock = DockStyle.Right, Width = 180, FlatStyle = FlatStyle.Flat, Visible = false };
        private readonly Button _btnDescartar = new Button { Dock = DockStyle.Right, Width = 32, Text = "✕", FlatStyle = FlatStyle.Flat };
        private AlertSeverity _severidad = AlertSeverity.Info;

        [Category("PropiedadesERP")] public string Mensaje { get => _lblMensaje.Text; set => _lblMensaje.Text = value ?? ""; }
        [Category("PropiedadesERP")] public string FormularioAccion { get; set; } = "";

        [Category("PropiedadesERP")]
        public string TextoBotonAccion
        {
            get => _btnAccion.Text;
            // Blank or null text hides the button instead of showing an empty one.
            set { _btnAccion.Text = value ?? ""; _btnAccion.Visible = !string.IsNullOrWhiteSpace(value); }
        }

        [Category("PropiedadesERP")]
        public bool PermitirDescartar
        {
            get => _btnDescartar.Visible;
            set => _btnDescartar.Visible = value;
        }

        [Category("PropiedadesERP")] public int Radius { get; set; } = 6;

        [Category("PropiedadesERP")]
        public AlertSeverity Severidad
        {
            get => _severidad;
            set { _severidad = value; ApplyTheme(); }
        }

        public VelreFenAlertItem()
        {
            Size = new Size(600, 50);
            _btnAccion.FlatAppearance.BorderSize = 0;
            _btnDescartar.FlatAppearance.BorderSize = 0;
            _btnAccion.Click += (s, e) => OnActionClicked?.Invoke(this, FormularioAccion);
            _btnDescartar.Click += (s, e) => OnAlertDismissed?.Invoke(this, EventArgs.Empty);
            Controls.Add(_lblMensaje);
            Controls.Add(_btnAccion);
            // The fill label is added first and the right-docked buttons after. The last one added
            // docks first, so the X is rightmost, the action button sits to its left and the label
            // fills the rest.
            Controls.Add(_btnDescartar);
            ApplyTheme();
            ThemeManager.ThemeChanged += ThemeManager_ThemeChanged;
            // Unsubscribes on dispose so the static event stops calling into a disposed control.
            Disposed += (s, e) => ThemeManager.ThemeChanged -= ThemeManager_ThemeChanged;
        }

        public void ApplyTheme()
        {
            (Color fondo, Color texto) = _severidad switch
            {
                AlertSeverity.Success => (ColorTokens.SuccessSoft, ColorTokens.Success),
                AlertSeverity.Warning => (ColorTokens.WarningSoft, ColorTokens.Warning),
                AlertSeverity.Error => (ColorTokens.DangerSoft, ColorTokens.Danger),
                _ => (ColorTokens.InfoSoft, ColorTokens.Info)
            };
            _lblMensaje.BackColor = fondo;
            // The label's text color is adjusted to reach a 4.5:1 contrast ratio against the soft
            // background. The action button's text gets the same treatment against its strong
            // color.
            _lblMensaje.ForeColor = ThemeManager.EnsureContrast(ColorTokens.TextPrimary, fondo, 4.5);
            _btnAccion.BackColor = texto;
            _btnAccion.ForeColor = ThemeManager.GetContrastingTextColor(texto, 4.5);
            _btnDescartar.BackColor = fondo;
            _btnDescartar.ForeColor = texto;
        }

        private void ThemeManager_ThemeChanged(object sender, EventArgs e)
        {
            // BeginInvoke posts the update to the control's UI thread and needs a created handle.
            // A control without a handle yet skips this update; it was already themed in its
            // constructor.
            if (IsHandleCreated && !IsDisposed) BeginInvoke((MethodInvoker)ApplyTheme);
        }
    }
}
