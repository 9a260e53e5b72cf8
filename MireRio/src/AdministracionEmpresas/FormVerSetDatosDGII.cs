/*
 * Shows a read-only audit window for one DGII test-set item, with all controls created in code
 * when the form is constructed. The constructor keeps the item, the service and the company id,
 * then builds a colored header, a footer with a Close button and three tabs. The first tab lists
 * the item's raw row values in a filterable grid that is rebuilt on every filter change. The
 * second asks the service for the XML document and shows it indented, with copy and save actions,
 * and the third asks the service for the structured e-CF and prints a sectioned text summary of
 * it. The XML and summary tabs each catch their own generation errors, so one of them can fail
 * while the others still show data.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using DralaZo.Servicios.Fiscal;
using DralaZo.Temas;
using DralaZo.Utilidades;

namespace MireRio.AdministracionEmpresas
{
    /// <summary>
    /// Formulario multi-pestaña para auditar los datos fiscales del Set de Datos
    /// a enviar de un caso de prueba DGII.
    /// Muestra las celdas del Excel, el XML e-CF generado y un resumen
    /// estructurado del comprobante con el que se va a comunicar.
    /// </summary>
    public class FormVerSetDatosDGII : Form
    {
        /// <summary>
        /// The item whose header data, raw row values and generated documents are shown; every tab
        /// builder reads it.
        /// </summary>
        private readonly ItemSetPruebaDGII _item;
        /// <summary>
        /// Used for both GenerarXmlDocument and ConstruirEcf; each is called once, while the tabs
        /// are being built.
        /// </summary>
        private readonly SetPruebasDGIIService _service;
        /// <summary>
        /// Passed unchanged to both service calls; the constructor does not check its value.
        /// </summary>
        private readonly int _empresaId;

        /// <summary>
        /// Rejects a null item or service with ArgumentNullException before any UI exists; all
        /// three tabs are then generated synchronously here, so any delay in the service calls is
        /// paid when the form is created, before it is shown.
        /// </summary>
        public FormVerSetDatosDGII(ItemSetPruebaDGII item, SetPruebasDGIIService service, int empresaId)
        {
            _item = item ?? throw new ArgumentNullException(nameof(item));
            _service = service ?? throw new ArgumentNullException(nameof(service));
            _empresaId = empresaId;

            this.Text = $"Set de Datos a Enviar — [{_item.ENCF}] {_item.TipoDescripcion}";
            this.Width = 980;
            this.Height = 700;
            this.MinimumSize = new Size(800, 560);
            this.StartPosition = FormStartPosition.CenterParent;
            this.FormBorderStyle = FormBorderStyle.Sizable;
            this.ShowIcon = false;
            this.BackColor = Color.White;
            // The form-level font is set before the controls exist; controls that do not set their
            // own Font inherit it.
            this.Font = new Font("Segoe UI", 9F);

            // Must run after the fields are assigned, because the tab builders read _item and call
            // _service.
            ConstruirInterfaz();
        }

        private void ConstruirInterfaz()
        {
            // ==============================================================
            // PANEL SUPERIOR: tarjeta compacta institucional del caso DGII
            // ==============================================================
            Panel pnlHeader = new Panel
            {
                Dock = DockStyle.Top,
                Height = 70,
                BackColor = Color.FromArgb(79, 70, 229), // Indigo premium
                Padding = new Padding(20, 10, 20, 10)
            };

            Label lblTitulo = new Label
            {
                Text = $"SET DE DATOS A ENVIAR — {_item.ENCF}",
                Dock = DockStyle.Top,
                Font = new Font("Segoe UI", 12F, FontStyle.Bold),
                ForeColor = Color.White,
                Height = 24
            };

            // Monto Total uses N2 in the current culture, so 1234.5 shows as "1,234.50" under a
            // culture with comma grouping and a period decimal separator.
            Label lblSubTitulo = new Label
            {
                Text = $"Caso: {_item.CasoPrueba}   |   {_item.TipoDescripcion}   |   Monto Total: RD$ {_item.MontoTotal:N2}   |   Modo: {_item.ModoEnvio}",
                Dock = DockStyle.Top,
                Font = new Font("Segoe UI", 8.5F),
                ForeColor = Color.FromArgb(238, 242, 255), // Slate muy claro
                Height = 20
            };

            pnlHeader.Controls.Add(lblSubTitulo);
            // Docked controls are laid out from the last added to the first, so the title, added
            // second, takes the top edge and the subtitle stacks below it.
            pnlHeader.Controls.Add(lblTitulo);

            // Botón inferior de Cerrar
            Panel pnlFooter = new Panel
            {
                Dock = DockStyle.Bottom,
                Height = 48,
                BackColor = Color.FromArgb(248, 250, 252), // Slate 50
                Padding = new Padding(15, 8, 15, 8)
            };

            Button btnCerrar = new Button
            {
                Text = "Cerrar",
                Dock = DockStyle.Right,
                Width = 100,
                FlatStyle = FlatStyle.Flat,
                BackColor = ColorTokens.SurfaceSecondary,
                ForeColor = ColorTokens.TextPrimary,
                Font = new Font("Segoe UI", 9F, FontStyle.Bold),
                Cursor = Cursors.Hand
            };
            btnCerrar.FlatAppearance.BorderSize = 0;
            // Closing is the footer's only action; the handler returns no result.
            btnCerrar.Click += (s, e) => this.Close();

            pnlFooter.Controls.Add(btnCerrar);

            // ==============================================================
            // TABCONTROL PRINCIPAL
            // ==============================================================
            TabControl tabControl = new TabControl
            {
                Dock = DockStyle.Fill,
                Font = new Font("Segoe UI", 9.5F, FontStyle.Regular),
                Padding = new Point(12, 6)
            };

            // ==============================================================
            // TAB 1: COLUMNAS DETALLADAS DEL EXCEL (Data Grid)
            // ==============================================================
            TabPage tabExcel = new TabPage("📋 Columnas del Set de Datos (Excel)");
            tabExcel.BackColor = Color.White;
            // Each page's content is built before the page is added, and the order of these three
            // Add calls is the tab order the user sees.
            ConstruirTabExcel(tabExcel);
            tabControl.TabPages.Add(tabExcel);

            // ==============================================================
            // TAB 2: XML SERIALIZADO (Vista Previa)
            // ==============================================================
            TabPage tabXml = new TabPage("📄 Vista Previa XML a Enviar");
            tabXml.BackColor = Color.White;
            ConstruirTabXml(tabXml);
            tabControl.TabPages.Add(tabXml);

            // ==============================================================
            // TAB 3: MAPEO DE ECF ESTRUCTURADO (Vista Previa Reader)
            // ==============================================================
            TabPage tabMapeo = new TabPage("🔍 Resumen e-CF Estructurado");
            tabMapeo.BackColor = Color.White;
            ConstruirTabMapeo(tabMapeo);
            tabControl.TabPages.Add(tabMapeo);

            // Construir estructura del formulario raíz
            this.Controls.Add(tabControl);
            // The tab control was added first and the header goes in last; because docking runs
            // from the last added control back to the first, the header and footer claim the top
            // and bottom edges before the Fill control takes what remains. Reversing the order
            // would let the tab control span the full client area underneath the panels.
            this.Controls.Add(pnlFooter);
            this.Controls.Add(pnlHeader);
        }

        /// <summary>
        /// Builds the raw-data tab: a filter bar with a search box, a hide-empty check box and a
        /// count label above a read-only grid of field/value pairs from _item.RawRowData. All
        /// filtering happens inside the poblarGrid closure, which rebuilds the rows from scratch on
        /// every text or check change and once at build time.
        /// </summary>
        private void ConstruirTabExcel(TabPage tab)
        {
            // Panel de filtrado de la grilla
            Panel pnlFiltro = new Panel
            {
                Dock = DockStyle.Top,
                Height = 44,
                BackColor = Color.FromArgb(248, 250, 252),
                Padding = new Padding(12, 8, 12, 8)
            };

            Label lblBuscar = new Label
            {
                Text = "Buscar campo:",
                Dock = DockStyle.Left,
                Width = 95,
                TextAlign = ContentAlignment.MiddleLeft,
                Font = new Font("Segoe UI", 9F, FontStyle.Bold),
                ForeColor = ColorTokens.TextSecondary
            };

            TextBox txtBuscar = new TextBox
            {
                Dock = DockStyle.Left,
                Width = 260,
                Font = new Font("Segoe UI", 9.5F)
            };

            // Checked by default, so rows whose value is blank or the literal "#e" are hidden on
            // first display.
            CheckBox chkSoloConDatos = new CheckBox
            {
                Text = "Ocultar vacíos y #e",
                Checked = true,
                Dock = DockStyle.Left,
                Width = 160,
                Font = new Font("Segoe UI", 8.5F),
                ForeColor = ColorTokens.TextSecondary,
                Padding = new Padding(15, 0, 0, 0)
            };

            Label lblConteo = new Label
            {
                Dock = DockStyle.Right,
                Width = 220,
                TextAlign = ContentAlignment.MiddleRight,
                Font = new Font("Segoe UI", 8.5F, FontStyle.Italic),
                ForeColor = ColorTokens.TextSecondary
            };

            pnlFiltro.Controls.Add(lblConteo);
            pnlFiltro.Controls.Add(chkSoloConDatos);
            pnlFiltro.Controls.Add(txtBuscar);
            // Added last, so the caption docks leftmost, followed by the search box and then the
            // check box; the count label docks right.
            pnlFiltro.Controls.Add(lblBuscar);

            // DataGridView de alta densidad visual
            DataGridView dtg = new DataGridView
            {
                Dock = DockStyle.Fill,
                BackgroundColor = ColorTokens.Surface,
                BorderStyle = BorderStyle.None,
                CellBorderStyle = DataGridViewCellBorderStyle.SingleHorizontal,
                GridColor = ColorTokens.GridBorder,
                RowHeadersVisible = false,
                AllowUserToAddRows = false,
                AllowUserToDeleteRows = false,
                AllowUserToResizeRows = false,
                ReadOnly = true,
                SelectionMode = DataGridViewSelectionMode.FullRowSelect,
                MultiSelect = true,
                AutoSizeRowsMode = DataGridViewAutoSizeRowsMode.None,
                RowTemplate = { Height = 28 },
                EnableHeadersVisualStyles = false
            };

            dtg.HabilitarDobleBufer();
            dtg.ApplyStandardTheme();

            // Ajustar colores específicos para alta densidad y separación
            dtg.ColumnHeadersDefaultCellStyle.BackColor = Color.FromArgb(241, 245, 249); // Slate 100
            // Set after the two theme calls, so these header styles are the ones left in place;
            // the header BackColor only takes effect because EnableHeadersVisualStyles is false
            // above.
            dtg.ColumnHeadersDefaultCellStyle.ForeColor = ColorTokens.TextPrimary;
            dtg.ColumnHeadersDefaultCellStyle.Font = new Font("Segoe UI", 9F, FontStyle.Bold);
            dtg.ColumnHeadersHeight = 32;

            dtg.Columns.Add(new DataGridViewTextBoxColumn
            {
                Name = "colCampo",
                HeaderText = "Propiedad / Columna",
                Width = 280,
                DefaultCellStyle = { Font = new Font("Segoe UI", 8.5F, FontStyle.Bold), ForeColor = Color.FromArgb(51, 65, 85) } // Slate 700
            });

            // Fill mode gives the value column whatever width the fixed 280-pixel field column
            // leaves.
            dtg.Columns.Add(new DataGridViewTextBoxColumn
            {
                Name = "colValor",
                HeaderText = "Valor Suministrado en Set de Datos",
                AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill,
                DefaultCellStyle = { Font = new Font("Segoe UI", 9F), ForeColor = Color.FromArgb(15, 23, 42) } // Slate 900
            });

            // Reads the filter controls at call time, so one closure serves both change events and
            // the initial load.
            Action poblarGrid = () =>
            {
                string buscar = txtBuscar.Text.Trim();
                bool soloConDatos = chkSoloConDatos.Checked;

                // Clearing first means each call replaces the rows rather than appending to them,
                // so no rows from an earlier filter remain.
                dtg.Rows.Clear();
                int visibles = 0;

                // Keys are ordered with the default string comparer, which is culture-sensitive,
                // so accented or mixed-case keys can sort differently than an ordinal comparison
                // would.
                var orderedItems = _item.RawRowData
                    .OrderBy(x => x.Key);

                foreach (var kvp in orderedItems)
                {
                    string campo = kvp.Key;
                    // A null value is treated as empty, so the check box hides it and the search
                    // matches it as an empty string.
                    string valor = kvp.Value ?? string.Empty;

                    // Aplicar filtros
                    if (soloConDatos && (string.IsNullOrWhiteSpace(valor) || valor == "#e"))
                        continue;

                    // The term was trimmed, so a whitespace-only search disables this filter.
                    // Matching is case-insensitive against either key or value: "rnc" keeps a
                    // field named "RNCComprador" and also any field whose value contains "RNC".
                    if (!string.IsNullOrEmpty(buscar))
                    {
                        if (!campo.Contains(buscar, StringComparison.OrdinalIgnoreCase) &&
                            !valor.Contains(buscar, StringComparison.OrdinalIgnoreCase))
                            continue;
                    }

                    int rowIndex = dtg.Rows.Add(campo, valor);

                    // Colorear tenues nulos o vacíos
                    if (valor == "#e" || string.IsNullOrWhiteSpace(valor))
                    {
                        // Blank and "#e" rows only get this far when the check box is unchecked,
                        // since they are skipped above otherwise; they are then shown in a muted
                        // gray.
                        dtg.Rows[rowIndex].DefaultCellStyle.ForeColor = Color.FromArgb(148, 163, 184); // Slate 400
                    }

                    visibles++;
                }

                // The total counts every entry in RawRowData, not only the ones that pass: with
                // 120 entries of which 45 pass the filters, the label reads "Mostrando 45 de 120
                // campos".
                lblConteo.Text = $"Mostrando {visibles} de {_item.RawRowData.Count} campos";
            };

            // Every keystroke triggers a full rebuild; no delay is applied between changes.
            txtBuscar.TextChanged += (s, e) => poblarGrid();
            chkSoloConDatos.CheckedChanged += (s, e) => poblarGrid();

            // Poblar inicial
            poblarGrid();

            // The same docking rule as the form applies: the Fill grid goes in first so the filter
            // panel, added last, keeps its top strip.
            tab.Controls.Add(dtg);
            tab.Controls.Add(pnlFiltro);
        }

        /// <summary>
        /// Builds the XML tab: generates the XML document once, renders it as indented text in a
        /// read-only monospaced box, and wires copy and save buttons that both act on the box's
        /// current text.
        /// </summary>
        private void ConstruirTabXml(TabPage tab)
        {
            // Panel de botones superior del visor XML
            Panel pnlBotonesXml = new Panel
            {
                Dock = DockStyle.Top,
                Height = 44,
                BackColor = Color.FromArgb(248, 250, 252),
                Padding = new Padding(12, 6, 12, 6)
            };

            Button btnCopiarXml = new Button
            {
                Text = "📋 Copiar XML",
                Dock = DockStyle.Left,
                Width = 120,
                FlatStyle = FlatStyle.Flat,
                BackColor = Color.FromArgb(79, 70, 229),
                ForeColor = Color.White,
                Font = new Font("Segoe UI", 8.5F, FontStyle.Bold),
                Cursor = Cursors.Hand
            };
            btnCopiarXml.FlatAppearance.BorderSize = 0;

            Button btnGuardarXml = new Button
            {
                Text = "💾 Guardar Archivo...",
                Dock = DockStyle.Left,
                Width = 145,
                FlatStyle = FlatStyle.Flat,
                BackColor = ColorTokens.SurfaceSecondary,
                ForeColor = ColorTokens.TextPrimary,
                Font = new Font("Segoe UI", 8.5F, FontStyle.Regular),
                Cursor = Cursors.Hand,
                Margin = new Padding(8, 0, 0, 0)
            };
            btnGuardarXml.FlatAppearance.BorderSize = 0;

            Label lblInfoXml = new Label
            {
                Text = "XML sanitizado conforme a esquemas DGII (sin .0 en enteros y sin nodos #e vacíos)",
                Dock = DockStyle.Right,
                Width = 500,
                TextAlign = ContentAlignment.MiddleRight,
                Font = new Font("Segoe UI", 8.5F, FontStyle.Italic),
                ForeColor = ColorTokens.TextSecondary
            };

            pnlBotonesXml.Controls.Add(lblInfoXml);
            pnlBotonesXml.Controls.Add(btnGuardarXml);
            // Copy docks leftmost, then Save; the info label docks to the right.
            pnlBotonesXml.Controls.Add(btnCopiarXml);

            // TextBox multilínea para mostrar el XML anexando formateo
            TextBox txtXml = new TextBox
            {
                Dock = DockStyle.Fill,
                Multiline = true,
                ScrollBars = ScrollBars.Both,
                ReadOnly = true,
                BackColor = Color.FromArgb(248, 250, 252),
                ForeColor = Color.FromArgb(15, 23, 42),
                Font = new Font("Consolas", 9.5F),
                WordWrap = false
            };

            string xmlContent = string.Empty;
            try
            {
                // The document is produced once, here, not on each button click, so the text
                // reflects the item as it was when the form was built.
                var xmlDoc = _service.GenerarXmlDocument(_item, _empresaId);
                // An XmlTextWriter with Indented formatting produces the multi-line layout shown
                // in the box.
                using (var stringWriter = new System.IO.StringWriter())
                using (var xmlWriter = new System.Xml.XmlTextWriter(stringWriter) { Formatting = System.Xml.Formatting.Indented })
                {
                    xmlDoc.WriteTo(xmlWriter);
                    xmlContent = stringWriter.ToString();
                }
            }
            catch (Exception ex)
            {
                // On failure the box shows an XML comment header followed by the exception message
                // and stack trace in the Danger color; the copy and save buttons then act on this
                // error text, because they read whatever the box contains.
                xmlContent = "<!-- ERROR AL GENERAR XML PREVIO AL ENVÍO -->\r\n" +
                             ex.Message + "\r\n\r\n" + ex.StackTrace;
                txtXml.ForeColor = ColorTokens.Danger;
            }

            txtXml.Text = xmlContent;

            // Eventos botones XML
            btnCopiarXml.Click += (s, e) =>
            {
                try
                {
                    // Clipboard.SetText rejects an empty string; any exception here, including
                    // that one, is reported in a message box and does not escape the click
                    // handler.
                    Clipboard.SetText(txtXml.Text);
                    MessageBox.Show("El XML fue copiado al portapapeles exitosamente.", "Copiado", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
                catch (Exception ex)
                {
                    MessageBox.Show($"Error al copiar: {ex.Message}", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            };

            btnGuardarXml.Click += (s, e) =>
            {
                // Suggests "<eNCF>.xml" as the file name; the dialog is disposed when the handler
                // returns, whether or not the user confirms.
                using var dialog = new SaveFileDialog
                {
                    Title = $"Guardar XML {_item.ENCF}",
                    Filter = "Archivo XML (*.xml)|*.xml",
                    FileName = $"{_item.ENCF}.xml"
                };

                // Cancelling the dialog skips the write and shows no message.
                if (dialog.ShowDialog(this) == DialogResult.OK)
                {
                    try
                    {
                        // File.WriteAllText with Encoding.UTF8 writes a byte order mark before the
                        // text and overwrites any existing file at the chosen path.
                        System.IO.File.WriteAllText(dialog.FileName, txtXml.Text, Encoding.UTF8);
                        MessageBox.Show($"Archivo guardado exitosamente en:\n{dialog.FileName}", "Guardado", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                    catch (Exception ex)
                    {
                        MessageBox.Show($"Error al guardar: {ex.Message}", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }
            };

            tab.Controls.Add(txtXml);
            tab.Controls.Add(pnlBotonesXml);
        }

        /// <summary>
        /// Builds the summary tab: asks the service for the structured e-CF, writes a sectioned
        /// plain-text report into a StringBuilder, and assigns it to the read-only box only after
        /// the whole report is written. This call is separate from the XML tab's generation, so the
        /// summary can succeed while the XML fails, or the reverse.
        /// </summary>
        private void ConstruirTabMapeo(TabPage tab)
        {
            TextBox txtMapeo = new TextBox
            {
                Dock = DockStyle.Fill,
                Multiline = true,
                ScrollBars = ScrollBars.Both,
                ReadOnly = true,
                BackColor = Color.White,
                ForeColor = Color.FromArgb(30, 41, 59),
                Font = new Font("Segoe UI", 9.5F),
                Padding = new Padding(12)
            };

            try
            {
                // If ConstruirEcf or any property access below throws, the partial report is
                // discarded and only the message is shown, without the stack trace that the XML
                // tab includes.
                var ecf = _service.ConstruirEcf(_item, _empresaId);
                StringBuilder sb = new StringBuilder();
                sb.AppendLine("════════════════════════════════════════════════════════════════════════════════");
                sb.AppendLine($"  COMPROBANTE FISCAL ELECTRÓNICO (e-CF) — {_item.ENCF}");
                sb.AppendLine("════════════════════════════════════════════════════════════════════════════════");
                // The type line below casts the enum to int, so it prints the numeric code, a
                // dash, and then the member name.
                sb.AppendLine();

                // ENCABEZADO - IDDOC
                sb.AppendLine($"• Tipo de e-CF:             {(int)ecf.Encabezado.IdDoc.TipoeCF} - {ecf.Encabezado.IdDoc.TipoeCF}");
                sb.AppendLine($"• eNCF:                     {ecf.Encabezado.IdDoc.eNCF}");
                sb.AppendLine($"• Tipo de Ingresos:         {ecf.Encabezado.IdDoc.TipoIngresos}");
                sb.AppendLine($"• Tipo de Pago:             {ecf.Encabezado.IdDoc.TipoPago}");
                sb.AppendLine($"• Indicador Monto Gravado:  {ecf.Encabezado.IdDoc.IndicadorMontoGravado}");
                // The credit-note line is written only when the nullable has a value; the other
                // IdDoc fields are always printed, even when empty.
                if (ecf.Encabezado.IdDoc.IndicadorNotaCredito.HasValue)
                    sb.AppendLine($"• Indicador Nota Crédito:   {ecf.Encabezado.IdDoc.IndicadorNotaCredito}");

                sb.AppendLine();
                sb.AppendLine("────────────────────────────────────────────────────────────────────────────────");
                sb.AppendLine("  EMISOR");
                sb.AppendLine("────────────────────────────────────────────────────────────────────────────────");
                sb.AppendLine($"• RNC Emisor:               {ecf.Encabezado.Emisor.RNCEmisor}");
                sb.AppendLine($"• Razón Social:             {ecf.Encabezado.Emisor.RazonSocialEmisor}");
                sb.AppendLine($"• Nombre Comercial:         {ecf.Encabezado.Emisor.NombreComercial}");
                sb.AppendLine($"• Dirección:                {ecf.Encabezado.Emisor.DireccionEmisor}");
                // Optional emitter fields fall back to "(Omitido)" when null; RNC, razón social,
                // nombre comercial and dirección have no fallback, so a null there prints nothing
                // after the label.
                sb.AppendLine($"• Municipio / Provincia:    {ecf.Encabezado.Emisor.Municipio ?? "(Omitido)"} / {ecf.Encabezado.Emisor.Provincia ?? "(Omitido)"}");
                sb.AppendLine($"• Correo Emisor:            {ecf.Encabezado.Emisor.CorreoEmisor ?? "(Omitido)"}");
                sb.AppendLine($"• No. Factura Interna:      {ecf.Encabezado.Emisor.NumeroFacturaInterna ?? "(Omitido)"}");
                // This field is not a string, so ?.ToString() is needed before the fallback; a
                // null still yields "(Omitido)".
                sb.AppendLine($"• No. Pedido Interno:       {ecf.Encabezado.Emisor.NumeroPedidoInterno?.ToString() ?? "(Omitido)"}");
                sb.AppendLine($"• Código Vendedor:          {ecf.Encabezado.Emisor.CodigoVendedor ?? "(Omitido)"}");
                sb.AppendLine($"• Zona Venta:               {ecf.Encabezado.Emisor.ZonaVenta ?? "(Omitido)"}");

                // COMPRADOR
                sb.AppendLine();
                sb.AppendLine("────────────────────────────────────────────────────────────────────────────────");
                sb.AppendLine("  COMPRADOR");
                sb.AppendLine("────────────────────────────────────────────────────────────────────────────────");
                // A null Comprador prints a single placeholder line in place of the five fields.
                if (ecf.Encabezado.Comprador != null)
                {
                    sb.AppendLine($"• RNC Comprador:            {ecf.Encabezado.Comprador.RNCComprador ?? "(Omitido)"}");
                    sb.AppendLine($"• Razón Social:             {ecf.Encabezado.Comprador.RazonSocialComprador ?? "(Omitido)"}");
                    sb.AppendLine($"• Dirección:                {ecf.Encabezado.Comprador.DireccionComprador ?? "(Omitido)"}");
                    sb.AppendLine($"• Contacto:                 {ecf.Encabezado.Comprador.ContactoComprador ?? "(Omitido)"}");
                    sb.AppendLine($"• Correo:                   {ecf.Encabezado.Comprador.CorreoComprador ?? "(Omitido)"}");
                }
                else
                {
                    sb.AppendLine("• Sección de Comprador no requerida / omitida.");
                }

                // INFORMACIÓN DE REFERENCIA (si aplica)
                sb.AppendLine();
                // The reference block appears only when InformacionReferencia is present and ends
                // with its own blank line. The TOTALES separator is then preceded by exactly one
                // blank line either way.
                if (ecf.InformacionReferencia != null)
                {
                    sb.AppendLine("────────────────────────────────────────────────────────────────────────────────");
                    sb.AppendLine("  INFORMACIÓN DE REFERENCIA (MODIFICACIONES)");
                    sb.AppendLine("────────────────────────────────────────────────────────────────────────────────");
                    sb.AppendLine($"• NCF Modificado:           {ecf.InformacionReferencia.NCFModificado}");
                    sb.AppendLine($"• Fecha NCF Modificado:     {ecf.InformacionReferencia.FechaNCFModificado}");
                    // The modification code prints as its numeric value and then its name, in the
                    // same way as the e-CF type.
                    sb.AppendLine($"• Código Modificación:      {(int)ecf.InformacionReferencia.CodigoModificacion} - {ecf.InformacionReferencia.CodigoModificacion}");
                    sb.AppendLine($"• Razón Modificación:       {ecf.InformacionReferencia.RazonModificacion ?? "(Omitido)"}");
                    sb.AppendLine();
                }

                // TOTALES
                sb.AppendLine("────────────────────────────────────────────────────────────────────────────────");
                sb.AppendLine("  TOTALES");
                sb.AppendLine("────────────────────────────────────────────────────────────────────────────────");
                // Nullable totals print the literal "0.00" when absent, while present values use
                // the culture-dependent N2 format.
                sb.AppendLine($"• Monto Gravado Total:      RD$ {ecf.Encabezado.Totales.MontoGravadoTotal?.ToString("N2") ?? "0.00"}");
                sb.AppendLine($"• Monto Gravado I1 (18%):   RD$ {ecf.Encabezado.Totales.MontoGravadoI1?.ToString("N2") ?? "0.00"}");
                sb.AppendLine($"• Monto Gravado I2 (16%):   RD$ {ecf.Encabezado.Totales.MontoGravadoI2?.ToString("N2") ?? "0.00"}");
                sb.AppendLine($"• Monto Gravado I3 (0%):    RD$ {ecf.Encabezado.Totales.MontoGravadoI3?.ToString("N2") ?? "0.00"}");
                sb.AppendLine($"• Monto Exento:             RD$ {ecf.Encabezado.Totales.MontoExento?.ToString("N2") ?? "0.00"}");
                sb.AppendLine($"• Total ITBIS:              RD$ {ecf.Encabezado.Totales.TotalITBIS?.ToString("N2") ?? "0.00"}");
                sb.AppendLine($"• Total ITBIS 1:            RD$ {ecf.Encabezado.Totales.TotalITBIS1?.ToString("N2") ?? "0.00"}");
                sb.AppendLine($"• Monto Impuesto Adicional: RD$ {ecf.Encabezado.Totales.MontoImpuestoAdicional?.ToString("N2") ?? "0.00"}");
                // The total gets no fallback; it is formatted directly with N2.
                sb.AppendLine($"• MONTO TOTAL:              RD$ {ecf.Encabezado.Totales.MontoTotal:N2}");

                // ITEMS (DETALLES)
                sb.AppendLine();
                sb.AppendLine("────────────────────────────────────────────────────────────────────────────────");
                // The count shows 0 when either DetallesItems or its Items list is null, and the
                // loop below is skipped in that case.
                sb.AppendLine($"  DETALLE DE ÍTEMS ({ecf.DetallesItems?.Items?.Count ?? 0})");
                sb.AppendLine("────────────────────────────────────────────────────────────────────────────────");
                if (ecf.DetallesItems?.Items != null)
                {
                    foreach (var it in ecf.DetallesItems.Items)
                    {
                        sb.AppendLine($" [{it.NumeroLinea}] {it.NombreItem} ({it.IndicadorBienoServicio})");
                        // Each item prints on two lines: first its number, name and good/service
                        // indicator, then its quantity, unit, unit price, line amount and billing
                        // indicator.
                        sb.AppendLine($"     Cant: {it.CantidadItem:N2} {it.UnidadMedida} | Precio: RD$ {it.PrecioUnitarioItem:N2} | Total: RD$ {it.MontoItem:N2} | IndFact: {it.IndicadorFacturacion}");
                        // The reference line is written when either the reference quantity or the
                        // alcohol degree is set; the reference unit price is printed on that line
                        // whether or not it has a value.
                        if (it.CantidadReferencia != null || it.GradosAlcohol != null)
                        {
                            sb.AppendLine($"     Ref: Cant {it.CantidadReferencia} {it.UnidadReferencia} | Grados Alc: {it.GradosAlcohol}% | Precio Ref: RD$ {it.PrecioUnitarioReferencia:N2}");
                        }
                    }
                }

                txtMapeo.Text = sb.ToString();
            }
            catch (Exception ex)
            {
                txtMapeo.Text = $"Error al estructurar el comprobante: {ex.Message}";
            }

            // Only the text box is added; unlike the other two tabs, this one has no toolbar.
            tab.Controls.Add(txtMapeo);
        }
    }
}
