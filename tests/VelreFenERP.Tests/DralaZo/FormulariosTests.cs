/*
 * Two window tests: one checks that the e-CF validation error dialog opens only when errors exist,
 * and one checks that two demo screens follow theme changes. Ventanas.AlAbrir runs a callback when
 * a form of the given type opens, so a modal dialog can be inspected and then closed without a
 * user. ThemeManager holds the current theme as global state, so the theme test restores it
 * afterwards.
 */
using DralaZo.Forms;
using DralaZo.Forms.Fiscal;
using DralaZo.Temas;
using IxteTro.DGII.ValidacionPreventiva;
using System.Windows.Forms;
using VelreFenERP.Tests.Infra;
using Xunit;

namespace VelreFenERP.Tests.DralaZo
{
    /// <summary>Diálogo de errores de validación e-CF y pantallas de demostración.</summary>
    [Collection(Ventanas.Coleccion)]
    public class FormulariosTests
    {
        [Fact]
        public void ErroresValidacionECF_SeMuestranSoloSiHayErrores()
        {
            // A type-31 result with two errors in different sections is expected to produce one
            // grid row per error.
            var conErrores = new ResultadoValidacionECF { TipoECF = 31, DescripcionTipoECF = "Crédito Fiscal" };
            conErrores.AgregarError("EMI-001", SeccionECF.Emisor, "RNCEmisor", "RNC del emisor", "El RNC del emisor no es válido", "Corrija el RNC de la empresa");
            conErrores.AgregarError("CLI-002", SeccionECF.Cliente, "RNCComprador", "RNC del comprador", "Falta el RNC del comprador", "Indique el RNC del cliente");
            // Starts at -1 so that, if the dialog never opens, the row count assertion fails
            // instead of passing by accident.
            int filasMostradas = -1;
            using (Ventanas.AlAbrir<FormErroresValidacionECF>(f =>
            {
                // The callback runs while the modal dialog is open; closing it lets
                // ValidarYMostrarSiHayErrores return.
                filasMostradas = f.Controls.OfType<DataGridView>().Single().Rows.Count;
                f.Close();
            }))
            {
                // The method returns false when errors were found and shown, which callers treat
                // as "do not continue".
                Assert.False(FormErroresValidacionECF.ValidarYMostrarSiHayErrores(conErrores));
            }
            Assert.Equal(2, filasMostradas);

            bool mostrado = false;
            using (Ventanas.AlAbrir<FormErroresValidacionECF>(f => { mostrado = true; f.Close(); }))
            {
                // A result with no added errors returns true and must not open the dialog.
                Assert.True(FormErroresValidacionECF.ValidarYMostrarSiHayErrores(new ResultadoValidacionECF { TipoECF = 31 }));
                // Pumps messages once so a dialog that was wrongly opened would reach the callback
                // before the hook is disposed.
                Application.DoEvents();
            }
            Assert.False(mostrado);
        }

        [Fact]
        public void PantallasDeDemostracion_AbrenCambianDeTemaYCierran()
        {
            // The theme is static state shared with other tests, so the starting value is kept and
            // restored in the finally block.
            AppTheme inicial = ThemeManager.CurrentTheme;
            try
            {
                using var controles = new FormTestModernControls();
                using var catalogo = new FormThemeShowcase();
                controles.Show();
                catalogo.Show();
                Application.DoEvents();

                ThemeManager.SetTheme(AppTheme.Dark);
                // The theme change reaches the open forms through the message loop, so several
                // pumps run before the colours are read.
                for (int i = 0; i < 20; i++) Application.DoEvents();
                Assert.Equal(ThemeManager.Background, controles.BackColor);
                Assert.True(ThemeManager.IsDark);

                ThemeManager.SetTheme(AppTheme.Light);
                for (int i = 0; i < 20; i++) Application.DoEvents();
                Assert.Equal(ThemeManager.Background, controles.BackColor);

                controles.Close();
                catalogo.Close();
            }
            finally
            {
                ThemeManager.SetTheme(inicial);
            }
        }
    }
}
