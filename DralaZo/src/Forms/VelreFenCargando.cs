/*
 * A borderless wait window hidden from the taskbar and centered on its parent. It shows a message,
 * a detail line and an optional progress bar that SetValue drives.
 */
using DralaZo.Controles;
using DralaZo.Temas;
using System;
using System.Windows.Forms;

namespace DralaZo.Forms
{
    /// <summary>
    /// Ventana de espera modal sin bordes: mensaje, detalle y, si MostrarProgreso, una barra de
    /// progreso (SetValue). La cierra quien la abrió.
    /// </summary>
    public class VelreFenCargando : Form
    {
        private readonly VelreFenLabel lblMensaje = new VelreFenLabel { Dock = DockStyle.Top, Height = 40, LabelRole = VelreFenLabelRole.Section, TextAlign = ContentAlignment.MiddleCenter };
        private readonly VelreFenLabel lblDetalle = new VelreFenLabel { Dock = DockStyle.Top, Height = 30, LabelRole = VelreFenLabelRole.Caption, TextAlign = ContentAlignment.MiddleCenter };
        private readonly VelreFenProgressBar pbProgreso = new VelreFenProgressBar { Dock = DockStyle.Top, Height = 12, Visible = false };

        /// <summary>
        /// Null text becomes empty.
        /// </summary>
        public string Mensaje { get => lblMensaje.Text; set => lblMensaje.Text = value ?? ""; }
        public string Detalle { get => lblDetalle.Text; set => lblDetalle.Text = value ?? ""; }
        public bool MostrarProgreso { get => pbProgreso.Visible; set => pbProgreso.Visible = value; }

        public VelreFenCargando()
        {
            FormBorderStyle = FormBorderStyle.None;
            StartPosition = FormStartPosition.CenterParent;
            ShowInTaskbar = false;
            Size = new Size(420, 120);
            Padding = new Padding(16);
            BackColor = ThemeManager.Surface;
            Controls.Add(pbProgreso);
            Controls.Add(lblDetalle);
            // With Dock Top the last control added sits highest, so the order from the top is
            // message, detail, then progress bar.
            Controls.Add(lblMensaje);
            // Default message until the caller sets Mensaje.
            Mensaje = "Procesando...";
        }

        /// <summary>Progreso de 0 a 100.</summary>
        public void SetValue(int valor)
        {
            // Clamped to the bar's own range, so a value above Maximum or below Minimum is pinned
            // to that limit; Invalidate then forces a repaint.
            pbProgreso.Value = Math.Max(pbProgreso.Minimum, Math.Min(pbProgreso.Maximum, valor));
            pbProgreso.Invalidate();
        }
    }
}
