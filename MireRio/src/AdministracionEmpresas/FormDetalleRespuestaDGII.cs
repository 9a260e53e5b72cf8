/*
 * Builds a read-only dialog that shows the sending result of one DGII test-set item: a header
 * colored by status, a strip of tracking fields, the full response text, and buttons to copy it or
 * close. The constructor does all the work. It picks the header color from the status text. If the
 * response looks like JSON and parses, it is reformatted. Validation messages that run together
 * are then split onto separate lines. Last, the docked panels are added in an order that leaves
 * the center panel filling the space between the top strips and the bottom button bar.
 */
using System;
using System.Drawing;
using System.Text.Json;
using System.Windows.Forms;
using DralaZo.Servicios.Fiscal;
using DralaZo.Temas;

namespace MireRio.AdministracionEmpresas
{
    public class FormDetalleRespuestaDGII : Form
    {
        /// <summary>
        /// A null item throws before any window property is set. Every other field is read once,
        /// here, so the dialog does not change if the item changes later.
        /// </summary>
        public FormDetalleRespuestaDGII(ItemSetPruebaDGII item)
        {
            if (item == null)
            {
                throw new ArgumentNullException(nameof(item));
            }

            this.Text = "Respuesta DGII — [" + item.ENCF + "]";
            this.Width = 760;
            this.Height = 540;
            this.MinimumSize = new Size(620, 420);
            this.StartPosition = FormStartPosition.CenterParent;
            this.FormBorderStyle = FormBorderStyle.Sizable;
            this.ShowIcon = false;
            this.BackColor = Color.White;
            this.Font = new Font("Segoe UI", 9F, FontStyle.Regular);

            // ---- 1. TOP HEADER ----
            string stat = item.EstadoEnvio ?? "Pendiente";
            // Covers any status that matches none of the checks below, including the "Pendiente"
            // fallback used when EstadoEnvio is null. "Aceptado" and "Rechazado" match by prefix,
            // so longer texts starting with them take the same color. "Error", "Enviando..." and
            // "En Proceso" must match whole, ignoring case.
            Color statusColor = ColorTokens.TextSecondary;
            if (stat.StartsWith("Aceptado", StringComparison.OrdinalIgnoreCase)) statusColor = ColorTokens.Success;
            else if (stat.StartsWith("Rechazado", StringComparison.OrdinalIgnoreCase) || stat.Equals("Error", StringComparison.OrdinalIgnoreCase)) statusColor = ColorTokens.Danger;
            else if (stat.Equals("Enviando...", StringComparison.OrdinalIgnoreCase) || stat.Equals("En Proceso", StringComparison.OrdinalIgnoreCase)) statusColor = ColorTokens.Warning;

            // The status color fills the whole header, which is why both labels use white or
            // near-white text.
            Panel pnlHeader = new Panel
            {
                Dock = DockStyle.Top,
                Height = 65,
                BackColor = statusColor,
                Padding = new Padding(20, 10, 20, 10)
            };

            Label lblTitle = new Label
            {
                Text = "COMPROBANTE " + item.ENCF + " — " + stat.ToUpper(),
                Dock = DockStyle.Top,
                Font = new Font("Segoe UI", 12F, FontStyle.Bold),
                ForeColor = Color.White,
                Height = 24
            };

            // N2 uses the current culture, so 1234.5 appears as "1,234.50" under an en-US culture.
            // An empty or null RNCComprador shows "N/D".
            Label lblSubTitle = new Label
            {
                Text = item.TipoDescripcion + "   |   Monto: RD$ " + item.MontoTotal.ToString("N2") + "   |   RNC Receptor: " + (string.IsNullOrEmpty(item.RNCComprador) ? "N/D" : item.RNCComprador),
                Dock = DockStyle.Top,
                Font = new Font("Segoe UI", 8.5F, FontStyle.Regular),
                ForeColor = Color.FromArgb(240, 248, 255),
                Height = 20
            };

            // WinForms docks the control added last first, so lblTitle takes the top edge and
            // lblSubTitle sits under it. Swapping these two lines swaps the labels.
            pnlHeader.Controls.Add(lblSubTitle);
            pnlHeader.Controls.Add(lblTitle);

            // ---- 2. TRAZABILIDAD PANEL ----
            Panel pnlTraza = new Panel
            {
                Dock = DockStyle.Top,
                Height = 44,
                BackColor = Color.FromArgb(248, 250, 252),
                Padding = new Padding(20, 10, 20, 5)
            };

            // With wrapping off, values too long for the 44-pixel strip are clipped at the right
            // edge instead of moving to a hidden second row.
            FlowLayoutPanel flowTraza = new FlowLayoutPanel
            {
                Dock = DockStyle.Fill,
                FlowDirection = FlowDirection.LeftToRight,
                WrapContents = false,
                BackColor = Color.Transparent
            };

            // Lbl: Etapa
            Label lblEtapa = new Label { Text = "Etapa:", Font = new Font("Segoe UI", 8.5F, FontStyle.Bold), ForeColor = ColorTokens.TextSecondary, AutoSize = true, Margin = new Padding(0, 4, 4, 0) };
            // Unlike TrackId and the security code, GrupoEtapa has no fallback text, so a null or
            // empty value leaves a blank after "Etapa:".
            Label lblEtapaValor = new Label { Text = item.GrupoEtapa, Font = new Font("Segoe UI", 8.5F, FontStyle.Regular), ForeColor = ColorTokens.TextPrimary, AutoSize = true, Margin = new Padding(0, 4, 25, 0) };

            // Lbl: TrackId
            Label lblTrackId = new Label { Text = "TrackId:", Font = new Font("Segoe UI", 8.5F, FontStyle.Bold), ForeColor = ColorTokens.TextSecondary, AutoSize = true, Margin = new Padding(0, 4, 4, 0) };
            Label lblTrackIdValor = new Label { Text = string.IsNullOrEmpty(item.TrackId) ? "No emitido / N/D" : item.TrackId, Font = new Font("Segoe UI", 8.5F, FontStyle.Regular), ForeColor = ColorTokens.TextPrimary, AutoSize = true, Margin = new Padding(0, 4, 25, 0) };

            // Lbl: CodigoSeguridad
            Label lblCodigoSeguridad = new Label { Text = "Cód. Seguridad:", Font = new Font("Segoe UI", 8.5F, FontStyle.Bold), ForeColor = ColorTokens.TextSecondary, AutoSize = true, Margin = new Padding(0, 4, 4, 0) };
            Label lblCodigoSeguridadValor = new Label { Text = string.IsNullOrEmpty(item.CodigoSeguridad) ? "N/D" : item.CodigoSeguridad, Font = new Font("Segoe UI", 8.5F, FontStyle.Regular), ForeColor = ColorTokens.TextPrimary, AutoSize = true, Margin = new Padding(0, 4, 0, 0) };

            // In a left-to-right flow panel the order added is the order shown, so each caption
            // must be added just before its value.
            flowTraza.Controls.Add(lblEtapa);
            flowTraza.Controls.Add(lblEtapaValor);
            flowTraza.Controls.Add(lblTrackId);
            flowTraza.Controls.Add(lblTrackIdValor);
            flowTraza.Controls.Add(lblCodigoSeguridad);
            flowTraza.Controls.Add(lblCodigoSeguridadValor);

            pnlTraza.Controls.Add(flowTraza);

            // ---- 3. BOTTOM BUTTON BAR ----
            Panel pnlBtnBar = new Panel
            {
                Dock = DockStyle.Bottom,
                Height = 52,
                BackColor = Color.FromArgb(241, 245, 249),
                Padding = new Padding(15, 8, 15, 8)
            };

            Button btnCopiar = new Button
            {
                Text = "Copiar Respuesta al Portapapeles",
                Width = 230,
                Dock = DockStyle.Left,
                BackColor = Color.White,
                ForeColor = ColorTokens.TextPrimary,
                FlatStyle = FlatStyle.Flat,
                Font = new Font("Segoe UI", 8.5F, FontStyle.Bold),
                Cursor = Cursors.Hand
            };
            btnCopiar.FlatAppearance.BorderColor = ColorTokens.Border;

            Button btnCerrar = new Button
            {
                Text = "Cerrar",
                Width = 100,
                Dock = DockStyle.Right,
                BackColor = ColorTokens.Primary,
                ForeColor = Color.White,
                FlatStyle = FlatStyle.Flat,
                Font = new Font("Segoe UI", 8.5F, FontStyle.Bold),
                Cursor = Cursors.Hand
            };
            btnCerrar.FlatAppearance.BorderSize = 0;
            btnCerrar.Click += (s, e) => this.Close();

            pnlBtnBar.Controls.Add(btnCopiar);
            pnlBtnBar.Controls.Add(btnCerrar);

            // ---- 4. TEXTBOX (FILLS THE CENTER) ----
            Panel pnlCenter = new Panel
            {
                Dock = DockStyle.Fill,
                Padding = new Padding(20, 12, 20, 12)
            };

            Label lblMensajeHead = new Label
            {
                Text = "DETALLE COMPLETO DE LA RESPUESTA / MENSAJES DE LA DGII:",
                Dock = DockStyle.Top,
                Font = new Font("Segoe UI", 8F, FontStyle.Bold),
                ForeColor = ColorTokens.TextSecondary,
                Height = 22
            };

            // Only null gets the placeholder. An empty or whitespace-only message passes through
            // unchanged.
            string rawData = item.MensajeRespuesta ?? "No hay detalles de respuesta registrados para este comprobante.";
            try
            {
                // If it's valid JSON, format it beautifully!
                string trimmed = rawData.Trim();
                // Only text wrapped in matching braces or brackets is parsed, so plain messages
                // skip the parser. If the parse fails, the catch below leaves rawData as it was.
                if ((trimmed.StartsWith("{") && trimmed.EndsWith("}")) ||
                    (trimmed.StartsWith("[") && trimmed.EndsWith("]")))
                {
                    using (System.Text.Json.JsonDocument doc = System.Text.Json.JsonDocument.Parse(trimmed))
                    {
                        rawData = System.Text.Json.JsonSerializer.Serialize(doc.RootElement, new System.Text.Json.JsonSerializerOptions { WriteIndented = true, Encoder = System.Text.Encodings.Web.JavaScriptEncoder.UnsafeRelaxedJsonEscaping });
                    }
                }
            }
            catch
            {
                // Not valid JSON, display raw text as is
            }

            // Put each concatenated validation message on its own line
            if (rawData.Contains(".La propiedad") || rawData.Contains(".El campo") || rawData.Contains("Encabezadola propiedad"))
            {
                // "Encabezadola propiedad" is replaced first. Its output has no period right
                // before "La propiedad", so the next replacement does not add a second bullet
                // there. For example, "Valor inválido.El campo X" becomes "Valor inválido." then a
                // blank line, then "• El campo X". CRLF is used because a multiline TextBox breaks
                // lines on it.
                rawData = rawData
                    .Replace("Encabezadola propiedad", "Encabezado:\r\n\r\n• La propiedad")
                    .Replace(".La propiedad", ".\r\n\r\n• La propiedad")
                    .Replace(".El campo", ".\r\n\r\n• El campo");
            }

            // A fixed-width font keeps the JSON indentation lined up. Both scroll bars are needed
            // because long lines do not wrap.
            TextBox txtMensaje = new TextBox
            {
                Dock = DockStyle.Fill,
                Multiline = true,
                ScrollBars = ScrollBars.Both,
                ReadOnly = true,
                BackColor = Color.FromArgb(248, 250, 252),
                ForeColor = Color.FromArgb(30, 41, 59),
                Font = new Font("Consolas", 10F, FontStyle.Regular),
                Text = rawData
            };

            // The handler is attached only once txtMensaje exists, since the lambda captures it.
            // It copies whatever the box holds when clicked.
            btnCopiar.Click += (s, e) =>
            {
                // Clipboard failures are reported in a message box instead of escaping the click
                // handler.
                try
                {
                    Clipboard.SetText(txtMensaje.Text);
                    MessageBox.Show("El texto de la respuesta fue copiado al portapapeles exitosamente.", "Copiado", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
                catch (Exception ex)
                {
                    MessageBox.Show("Error al copiar al portapapeles: " + ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            };

            // txtMensaje is added before the header label, so the label docks to the top first and
            // the text box fills the rest of pnlCenter.
            pnlCenter.Controls.Add(txtMensaje);
            pnlCenter.Controls.Add(lblMensajeHead);

            // ---- ADD TO FORM (ORDER MATTERS FOR DOCK) ----
            this.Controls.Add(pnlCenter);
            // pnlCenter was added first, so it is docked last and fills the space left once the
            // header, the tracking strip and the button bar are placed. pnlHeader, added last,
            // ends up above pnlTraza.
            this.Controls.Add(pnlBtnBar);
            this.Controls.Add(pnlTraza);
            this.Controls.Add(pnlHeader);
        }
    }
}
