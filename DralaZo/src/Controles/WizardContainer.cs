using DralaZo.Temas;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace DralaZo.Controles
{
    /// <summary>
    /// Asistente por pasos: una cabecera con los títulos y el panel del paso actual. Back y Next
    /// se mueven un paso; StepChanging permite cancelar el cambio.
    /// </summary>
    public class WizardContainer : UserControl, IThemeable
    {
        private readonly List<(Panel Pagina, string Titulo)> _pasos = new List<(Panel, string)>();
        private readonly FlowLayoutPanel _cabecera = new FlowLayoutPanel { Dock = DockStyle.Top, Height = 32, WrapContents = false };
        private readonly Panel _contenido = new Panel { Dock = DockStyle.Fill };
        private int _indice = -1;

        /// <summary>Antes de cambiar de paso; Cancel = true lo impide.</summary>
        public event EventHandler<StepChangeEventArgs> StepChanging;

        public WizardContainer()
        {
            Controls.Add(_contenido);
            Controls.Add(_cabecera);
            ApplyTheme();
            ThemeManager.ThemeChanged += ThemeManager_ThemeChanged;
            Disposed += (s, e) => ThemeManager.ThemeChanged -= ThemeManager_ThemeChanged;
        }

        /// <summary>Añade un paso al final; el primero queda visible.</summary>
        public void AddStep(Panel page, string titulo)
        {
            page.Dock = DockStyle.Fill;
            page.Visible = false;
            _contenido.Controls.Add(page);
            _pasos.Add((page, titulo));
            _cabecera.Controls.Add(new Label { AutoSize = true, Text = titulo, Margin = new Padding(6, 8, 12, 0) });
            if (_indice < 0) IrA(0);
            else ActualizarCabecera();
        }

        /// <summary>Paso anterior; false en el primero o si se canceló.</summary>
        public bool Back() => IrA(_indice - 1);

        /// <summary>Paso siguiente; false en el último o si se canceló.</summary>
        public bool Next() => IrA(_indice + 1);

        private bool IrA(int destino)
        {
            if (destino < 0 || destino >= _pasos.Count || destino == _indice) return false;
            var args = new StepChangeEventArgs(_indice, destino);
            StepChanging?.Invoke(this, args);
            if (args.Cancel) return false;
            if (_indice >= 0) _pasos[_indice].Pagina.Visible = false;
            _indice = destino;
            _pasos[_indice].Pagina.Visible = true;
            ActualizarCabecera();
            return true;
        }

        private void ActualizarCabecera()
        {
            for (int i = 0; i < _cabecera.Controls.Count; i++)
            {
                Control titulo = _cabecera.Controls[i];
                titulo.Font = i == _indice ? TypographyTokens.BodyStrong : TypographyTokens.Body;
                titulo.ForeColor = i == _indice ? ColorTokens.Primary : ColorTokens.TextSecondary;
            }
        }

        public void ApplyTheme()
        {
            BackColor = ColorTokens.Surface;
            _cabecera.BackColor = ColorTokens.SurfaceSecondary;
            ActualizarCabecera();
        }

        private void ThemeManager_ThemeChanged(object sender, EventArgs e)
        {
            if (IsHandleCreated && !IsDisposed) BeginInvoke((MethodInvoker)ApplyTheme);
        }
    }
}
