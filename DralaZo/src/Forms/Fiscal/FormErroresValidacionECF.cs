/*
 * Shows an e-CF validation result as a fixed-size modal dialog and, from the caller's side,
 * decides whether an invoice may be emitted. The constructor builds the header, grid and button
 * bar, then fills the grid from the result's error list; this order matters because loading needs
 * the grid to already exist. The header shows a type badge and an error-count badge, plus a
 * warning badge only when warnings exist. The grid colours the section column by its text, and the
 * copy button puts the result's own text summary on the clipboard. The static entry point lets
 * callers validate and show the dialog in one call, and reads its return value to continue or
 * abort.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using IxteTro.DGII.ValidacionPreventiva;
using DralaZo.Controles;
using DralaZo.Forms;
using DralaZo.Temas;

namespace DralaZo.Forms.Fiscal
{
    /// <summary>
    /// Dialog listing blocking validation errors, one grid row per error. It is filled once, during
    /// construction, and never refreshed.
    /// </summary>
    public class FormErroresValidacionECF : ERPFromSuperBase
    {
        /// <summary>
        /// Never null after construction: a null result is replaced with an empty one, so the badge
        /// texts and the summary copy can read it without checks.
        /// </summary>
        private readonly ResultadoValidacionECF _resultado;

        private Panel pnlHeader;
        private Panel pnlBottom;
        private DataGridView dtgErrores;
        private Label lblTitulo;
        private Label lblSubtitulo;
        private Label lblBadgeTipo;
        private Label lblBadgeErrores;
        private VelreFenButton btnCopiar;
        private VelreFenButton btnEntendido;

        /// <summary>
        /// Builds all controls first and loads the rows second, because CargarDatos writes into the
        /// grid created by InitializeCustomComponents.
        /// </summary>
        public FormErroresValidacionECF(ResultadoValidacionECF resultado)
        {
            _resultado = resultado ?? new ResultadoValidacionECF();
            InitializeCustomComponents();
            CargarDatos();
        }

        /// <summary>
        /// Builds the whole UI in code. The dock order set by the Controls.Add calls at the end
        /// determines how the three areas share the window.
        /// </summary>
        private void InitializeCustomComponents()
        {
            Text = "Validación Preventiva e-CF — VelreFenERP";
            Width = 920;
            Height = 540;
            MinimumSize = new Size(800, 450);
            StartPosition = FormStartPosition.CenterParent;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            BackColor = ColorTokens.Background;

            // ── Encabezado ──
            pnlHeader = new Panel
            {
                Dock = DockStyle.Top,
                Height = 95,
                BackColor = ColorTokens.Surface,
                Padding = new Padding(20, 12, 20, 10)
            };

            lblTitulo = new Label
            {
                Text = "⚠️ No es posible emitir esta factura electrónica",
                Font = TypographyTokens.Heading,
                ForeColor = ColorTokens.Danger,
                AutoSize = true,
                Location = new Point(18, 12)
            };

            lblSubtitulo = new Label
            {
                Text = "Se encontraron datos que deben corregirse antes de generar o enviar el comprobante a la DGII.",
                Font = TypographyTokens.Body,
                ForeColor = ColorTokens.TextSecondary,
                AutoSize = true,
                Location = new Point(22, 40)
            };

            FlowLayoutPanel flpBadges = new FlowLayoutPanel
            {
                FlowDirection = FlowDirection.LeftToRight,
                AutoSize = true,
                Location = new Point(22, 64),
                BackColor = Color.Transparent
            };

            // The badge texts are fixed at construction from the result's counts; the error badge
            // is always shown, even when the count is 0.
            lblBadgeTipo = CrearBadge("Tipo: " + _resultado.DescripcionTipoECF, ColorTokens.PrimarySoft, ColorTokens.Primary);
            lblBadgeErrores = CrearBadge($"{_resultado.CantidadErrores} Error(es) Bloqueante(s)", ColorTokens.DangerSoft, ColorTokens.Danger);
            flpBadges.Controls.Add(lblBadgeTipo);
            flpBadges.Controls.Add(lblBadgeErrores);

            // The warnings badge is added only when there is at least one warning, so a result
            // with 0 warnings shows just two badges.
            if (_resultado.CantidadAdvertencias > 0)
            {
                Label lblBadgeAdv = CrearBadge($"{_resultado.CantidadAdvertencias} Advertencia(s)", ColorTokens.WarningSoft, ColorTokens.Warning);
                flpBadges.Controls.Add(lblBadgeAdv);
            }

            pnlHeader.Controls.Add(lblTitulo);
            pnlHeader.Controls.Add(lblSubtitulo);
            pnlHeader.Controls.Add(flpBadges);

            // ── Grid ──
            dtgErrores = new DataGridView
            {
                Dock = DockStyle.Fill,
                ReadOnly = true,
                AllowUserToAddRows = false,
                AllowUserToDeleteRows = false,
                AllowUserToResizeRows = false,
                SelectionMode = DataGridViewSelectionMode.FullRowSelect,
                MultiSelect = false,
                RowHeadersVisible = false,
                BackgroundColor = ColorTokens.Surface,
                BorderStyle = BorderStyle.None,
                GridColor = ColorTokens.BorderSubtle,
                EnableHeadersVisualStyles = false,
                RowTemplate = { Height = 42 }
            };

            // This custom header style is only visible because EnableHeadersVisualStyles is false;
            // with visual styles on, the system theme would override these colours.
            dtgErrores.ColumnHeadersDefaultCellStyle = new DataGridViewCellStyle
            {
                BackColor = ColorTokens.SurfaceSecondary,
                ForeColor = ColorTokens.TextPrimary,
                Font = TypographyTokens.BodyStrong,
                Alignment = DataGridViewContentAlignment.MiddleLeft,
                Padding = new Padding(8, 0, 0, 0)
            };
            dtgErrores.ColumnHeadersHeight = 36;

            dtgErrores.DefaultCellStyle = new DataGridViewCellStyle
            {
                BackColor = ColorTokens.Surface,
                ForeColor = ColorTokens.TextPrimary,
                Font = TypographyTokens.Body,
                SelectionBackColor = ColorTokens.PrimarySoft,
                SelectionForeColor = ColorTokens.TextPrimary,
                Padding = new Padding(6, 2, 6, 2)
            };

            // Columns are added in the same order CargarDatos passes values to Rows.Add (section,
            // field, problem, action, line); reordering one without the other would put values
            // under the wrong headers.
            dtgErrores.Columns.Add(new DataGridViewTextBoxColumn
            {
                Name = "colSeccion",
                HeaderText = "Sección",
                Width = 100,
                DefaultCellStyle = { Alignment = DataGridViewContentAlignment.MiddleCenter, Font = TypographyTokens.BodyStrong }
            });

            dtgErrores.Columns.Add(new DataGridViewTextBoxColumn
            {
                Name = "colCampo",
                HeaderText = "Campo / Dato",
                Width = 160,
                DefaultCellStyle = { Font = TypographyTokens.BodyStrong }
            });

            dtgErrores.Columns.Add(new DataGridViewTextBoxColumn
            {
                Name = "colProblema",
                HeaderText = "Problema Detectado",
                Width = 260
            });

            // The action column is the only one in Fill mode, so it takes whatever width the fixed
            // columns leave, but never less than 220 pixels.
            dtgErrores.Columns.Add(new DataGridViewTextBoxColumn
            {
                Name = "colAccion",
                HeaderText = "Acción Requerida (Cómo Corregirlo)",
                AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill,
                MinimumWidth = 220
            });

            dtgErrores.Columns.Add(new DataGridViewTextBoxColumn
            {
                Name = "colLinea",
                HeaderText = "Línea",
                Width = 60,
                DefaultCellStyle = { Alignment = DataGridViewContentAlignment.MiddleCenter }
            });

            // The section colour is applied at paint time through CellFormatting rather than
            // stored per cell, so it follows the cell's text.
            dtgErrores.CellFormatting += DtgErrores_CellFormatting;

            // ── Botonera inferior ──
            pnlBottom = new Panel
            {
                Dock = DockStyle.Bottom,
                Height = 60,
                BackColor = ColorTokens.Surface,
                Padding = new Padding(20, 12, 20, 12)
            };

            btnCopiar = new VelreFenButton
            {
                Text = "Copiar Diagnóstico",
                EstiloBoton = Enums.VelreFenButtonStyle.Secondary,
                TipoBoton = Enums.TbTipoBoton.Buscar,
                Size = new Size(160, 36),
                Dock = DockStyle.Left,
                Cursor = Cursors.Hand
            };
            // Copying leaves the dialog open, so the user can still read the list afterwards.
            btnCopiar.Click += (s, e) => CopiarDiagnosticoAlPortapapeles();

            btnEntendido = new VelreFenButton
            {
                Text = "Entendido / Ir a Corregir",
                EstiloBoton = Enums.VelreFenButtonStyle.Primary,
                TipoBoton = Enums.TbTipoBoton.Aceptar,
                Size = new Size(190, 36),
                Dock = DockStyle.Right,
                Cursor = Cursors.Hand
            };
            // Close on a form shown with ShowDialog only ends the modal loop; disposal is done by
            // the using block in ValidarYMostrarSiHayErrores.
            btnEntendido.Click += (s, e) => Close();

            pnlBottom.Controls.Add(btnCopiar);
            pnlBottom.Controls.Add(btnEntendido);

            // WinForms docks in reverse order of addition, so the header and bottom panels, added
            // later, claim their edges first and the Fill grid gets the space between them. Adding
            // the grid last would make it cover the panels.
            Controls.Add(dtgErrores);
            Controls.Add(pnlBottom);
            Controls.Add(pnlHeader);
        }

        /// <summary>
        /// Shared factory for the header badges. The right margin of 8 spaces them apart inside the
        /// left-to-right flow panel.
        /// </summary>
        private Label CrearBadge(string texto, Color backColor, Color foreColor)
        {
            return new Label
            {
                Text = texto,
                BackColor = backColor,
                ForeColor = foreColor,
                Font = TypographyTokens.Caption,
                AutoSize = true,
                Padding = new Padding(8, 4, 8, 4),
                Margin = new Padding(0, 0, 8, 0)
            };
        }

        /// <summary>
        /// A null Errores list leaves the grid empty instead of throwing.
        /// </summary>
        private void CargarDatos()
        {
            dtgErrores.Rows.Clear();
            if (_resultado == null || _resultado.Errores == null) return;

            foreach (var error in _resultado.Errores)
            {
                // The section text produced here is what DtgErrores_CellFormatting matches, so
                // section names must be spelled exactly as in its cases.
                string seccion = error.Seccion.ToString();
                string campo = error.NombreFuncional;
                string problema = error.MensajeUsuario;
                string accion = error.InstruccionCorreccion;
                // Errors with no item line show "-"; for example, NumeroLineaItem = 3 shows "3",
                // and null shows "-".
                string linea = error.NumeroLineaItem.HasValue ? error.NumeroLineaItem.Value.ToString() : "-";

                dtgErrores.Rows.Add(seccion, campo, problema, accion, linea);
            }
        }

        /// <summary>
        /// Colours only the section column. Header cells (row index -1) and out-of-range rows are
        /// skipped before the grid is indexed.
        /// </summary>
        private void DtgErrores_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            if (e.RowIndex < 0 || e.RowIndex >= dtgErrores.Rows.Count) return;

            if (dtgErrores.Columns[e.ColumnIndex].Name == "colSeccion")
            {
                // A null cell value becomes an empty string and falls to the default colour.
                string seccion = e.Value?.ToString() ?? "";
                switch (seccion)
                {
                    case "Cliente":
                        e.CellStyle.ForeColor = Color.FromArgb(14, 116, 144); // Teal 700
                        break;
                    case "Productos":
                        e.CellStyle.ForeColor = Color.FromArgb(180, 83, 9); // Amber 700
                        break;
                    case "Totales":
                    // Totals and taxes share one colour because both cases fall through to the
                    // same assignment.
                    case "Impuestos":
                        e.CellStyle.ForeColor = Color.FromArgb(185, 28, 28); // Red 700
                        break;
                    case "Referencia":
                        e.CellStyle.ForeColor = Color.FromArgb(109, 40, 217); // Violet 700
                        break;
                    default:
                        e.CellStyle.ForeColor = ColorTokens.TextPrimary;
                        break;
                }
            }
        }

        /// <summary>
        /// Any failure while building the summary or writing to the clipboard is reported as a
        /// warning instead of propagating. Examples are Clipboard.SetText rejecting null or empty
        /// text, or the clipboard being held by another process.
        /// </summary>
        private void CopiarDiagnosticoAlPortapapeles()
        {
            try
            {
                string contenido = _resultado.ObtenerResumenTexto();
                Clipboard.SetText(contenido);
                MessageBox.Show("El detalle de inconsistencias ha sido copiado al portapapeles.",
                                "Diagnóstico e-CF", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            catch (Exception ex)
            {
                MessageBox.Show("No se pudo copiar al portapapeles: " + ex.Message, "Aviso", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        /// <summary>
        /// Método estático auxiliar para interceptar la generación y mostrar esta ventana de forma modal.
        /// </summary>
        public static bool ValidarYMostrarSiHayErrores(ResultadoValidacionECF resultado, IWin32Window owner = null)
        {
            // A null result is treated as passing, so the caller continues without any dialog.
            // Only an invalid result shows the window, and the method then always returns false
            // once it closes, whichever button was used.
            if (resultado == null || resultado.EsValido) return true;

            using (var form = new FormErroresValidacionECF(resultado))
            {
                // With an owner, the dialog is modal to that window and CenterParent centres it
                // there; without one, ShowDialog uses the active window.
                if (owner != null)
                    form.ShowDialog(owner);
                else
                    form.ShowDialog();
            }
            return false; // Retorna falso porque hubo errores y se mostró la ventana, abortando el flujo
        }
    }
}
