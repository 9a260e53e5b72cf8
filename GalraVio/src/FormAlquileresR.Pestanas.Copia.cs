/*
 * Keeps the rental form's tabs in step with the current rental and its lines. A date change goes
 * through RecalcularDuracionYTarifas, which reprices every entry in _detallesList with the tariff
 * engine and then calls RecalcularTotales to roll the lines up into _alquilerActual and the money
 * labels. The contract tab takes a template from the combo and renders a stored merge for a saved
 * rental or an in-memory draft for an unsaved one, and printing reuses that rendered document. The
 * history grid is loaded, styled and colored cell by cell. The delivery and return tabs switch
 * between editable capture and read-only history according to Estado_Id.
 */
using System;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using DralaZo.Clases;
using WelneRa;
using IxteTro.Alquileres;
using VelreFenDAL.Core;
using DralaZo;
using DralaZo.Forms;
using DralaZo.Temas;
using DralaZo.Controles;

namespace GalraVio
{
    public partial class FormAlquileresR : ERPFormRegistro
    {
        /// <summary>
        /// Reprices every rental line for the current date range, then refreshes the grid and
        /// totals. Call it after any change to either date picker or to the line list, because each
        /// line's price depends on both dates and the header totals only sum what this loop writes.
        /// </summary>
        private void RecalcularDuracionYTarifas()
        {
            TimeSpan diferencia = dtpFechaFin.Value - dtpFechaInicio.Value;
            // A span where the end is before the start is clamped to zero, so neither the label
            // nor the day count goes negative.
            if (diferencia.TotalMinutes < 0)
            {
                diferencia = TimeSpan.Zero;
            }

            // Cobro diario mínimo de 1 día (redondea hacia arriba las fracciones)
            decimal duracionDias = (decimal)Math.Max(1, Math.Ceiling(diferencia.TotalDays));
            // Example: a start at 10:00 and an end at 16:00 two days later give 2.25 days, rounded
            // up to 3. An end at or before the start gives 0, which is lifted to the 1-day
            // minimum. The hours in parentheses show the unrounded span.
            lblDuracionCalculada.Text = $"⏱ Duración: {duracionDias:N0} días ({diferencia.TotalHours:N1} hrs)";

            // The tax rate is read once before the loop, so every line in one pass is priced with
            // the same rate.
            decimal tasaItbis = ObtenerTasaItbisActual();

            // Recalcular cada línea en el motor de tarifas
            for (int i = 0; i < _detallesList.Count; i++)
            {
                // Each line object is changed in place rather than replaced, so the list keeps its
                // order and count.
                var detalle = _detallesList[i];
                // The engine receives both raw dates, not the rounded day count above. Its own
                // result decides the tariff type, duration and price, and duracionDias is used
                // only for the label.
                var calculo = _alquileresBLL.TarifasEngine.CalcularTarifaLinea(
                    EmpresaId, detalle.Producto_Id, detalle.Unidad_Id,
                    dtpFechaInicio.Value, dtpFechaFin.Value,
                    detalle.Cantidad,
                    0m, // No aplica pie cubico sin datos extra
                    tasaItbis
                );

                // All seven fields, including the suggested deposit, are overwritten from the
                // engine result, so a hand edit to any of them on a line is lost on the next
                // recalculation.
                detalle.Tipo_Tarifa = calculo.TipoTarifa;
                detalle.Precio_Tarifa = calculo.TarifaAplicada;
                detalle.Duracion = calculo.DuracionDias;
                detalle.Subtotal = calculo.Subtotal;
                detalle.Total_Itbis = calculo.TotalItbis;
                detalle.Total = calculo.TotalAlquiler;
                detalle.Total_Deposito = calculo.DepositoSugerido;
            }

            // The grid refresh and the totals come after the loop because both read the fields
            // just written. Calling RecalcularTotales first would sum the old prices.
            RefrescarGridDetalles();
            RecalcularTotales();
        }

        /// <summary>
        /// Sums the four money fields across all lines into the header record, works out the
        /// outstanding balance and paints the total, deposit and balance labels. With an empty line
        /// list every sum is zero.
        /// </summary>
        private void RecalcularTotales()
        {
            decimal sumSubtotal = 0;
            decimal sumItbis = 0;
            decimal sumTotalAlq = 0;
            decimal sumDeposito = 0;

            foreach (var d in _detallesList)
            {
                sumSubtotal += d.Subtotal;
                sumItbis += d.Total_Itbis;
                sumTotalAlq += d.Total;
                sumDeposito += d.Total_Deposito;
            }

            // Asignar a la cabecera
            _alquilerActual.Subtotal = sumSubtotal;
            _alquilerActual.Total_Itbis = sumItbis;
            _alquilerActual.Total = sumTotalAlq;
            _alquilerActual.Total_Deposito_Requerido = sumDeposito;

            // Saldo real según la facturación asociada
            decimal saldoPendiente = sumTotalAlq;
            // For an unsaved rental (Alquiler_Id of 0 or less) the balance is just the rental
            // total. Once the rental is saved, the invoicing bridge computes it from the rental
            // id, its Factura_Id and the new total. Example: an unsaved rental totaling 5,000.00
            // shows "SALDO PENDIENTE: RD$ 5,000.00".
            if (_alquilerActual != null && _alquilerActual.Alquiler_Id > 0)
            {
                saldoPendiente = _alquileresBLL.FacturaBridge.ObtenerSaldoPendienteReal(
                    EmpresaId, _alquilerActual.Alquiler_Id, _alquilerActual.Factura_Id, sumTotalAlq);
            }
            _alquilerActual.Saldo_Pendiente = saldoPendiente;

            // The received deposit is not recomputed here. It is shown as stored on the header,
            // next to the required deposit summed from the lines.
            decimal depRec = _alquilerActual != null ? _alquilerActual.Total_Deposito_Recibido : 0m;

            // Actualizar etiquetas visuales
            lblMontoTotalAlq.Text = $"TOTAL: RD$ {sumTotalAlq:N2}";
            lblMontoDeposito.Text = $"Depósito Req.: RD$ {sumDeposito:N2} | Recibido: RD$ {depRec:N2}";

            // A balance of zero or less is shown as paid with 0.00, so an overpayment never
            // appears as a negative amount.
            lblMontoSaldo.Text = saldoPendiente <= 0 ? "SALDO: RD$ 0.00 (PAGADO)" : $"SALDO PENDIENTE: RD$ {saldoPendiente:N2}";

            // Uses the same threshold as the label: zero or less gets the success color, anything
            // positive gets the danger color.
            if (saldoPendiente <= 0)
            {
                lblMontoSaldo.ForeColor = ColorTokens.Success;
            }
            else
            {
                lblMontoSaldo.ForeColor = ColorTokens.Danger;
            }
        }

        /// <summary>
        /// Binds the active contract templates to cboPlantillas, showing Titulo and using
        /// Template_Id as the value that GenerarVistaPreviaContrato later parses. An exception from
        /// the query is swallowed, and the combo keeps whatever source it had.
        /// </summary>
        private void CargarPlantillasContrato()
        {
            try
            {
                DataTable dt = _alquileresBLL.ObtenerPlantillasContratoActivas(EmpresaId);
                cboPlantillas.DataSource = dt;
                cboPlantillas.DisplayMember = "Titulo";
                cboPlantillas.ValueMember = "Template_Id";
            }
            catch { }
        }

        /// <summary>
        /// Renders the contract into wbContrato. A saved rental is merged by its id. An unsaved one
        /// is merged in memory from the form fields, the header totals and an items table built
        /// here, so the draft shows edits that are not yet saved. Any exception replaces the
        /// preview with a red block that carries the exception message.
        /// </summary>
        private void GenerarVistaPreviaContrato()
        {
            try
            {
                // Stays null when the combo holds no value that parses as a positive integer, and
                // is then passed to either merge call as null.
                string? plantillaHtml = null;

                // Resolución de plantilla: plantilla seleccionada en el combo
                if (cboPlantillas.SelectedValue != null && int.TryParse(cboPlantillas.SelectedValue.ToString(), out int idSeleccionado) && idSeleccionado > 0)
                {
                    plantillaHtml = _alquileresBLL.ContratosEngine.ObtenerPlantillaHtml(EmpresaId, idSeleccionado, "General");
                }

                // VALIDACIÓN MODO OPERACIÓN REAL (Base de datos existente y guardada)
                if (_alquilerActual != null && _alquilerActual.Alquiler_Id > 0)
                {
                    // The saved path receives only the company, the rental id and the template,
                    // and none of the form's current field values.
                    string finalHtml = _alquileresBLL.ContratosEngine.CombinarContrato(
                        EmpresaId, _alquilerActual.Alquiler_Id, plantillaHtml);
                    wbContrato.DocumentText = finalHtml;
                }
                else
                {
                    // MODO NUEVO / BORRADOR EN TIEMPO REAL (Memoria)
                    // Generar listas amigables de detalles de artículos y lista HTML de ítems en volada

                    StringBuilder itemsHtml = new StringBuilder();
                    // The items table is built as one HTML fragment with inline styles: a header
                    // row, then one row per line. It goes to the merge as a single string.
                    itemsHtml.Append("<table style='width:100%; border-collapse:collapse; margin:15px 0; font-size:13px;'>");
                    itemsHtml.Append("<tr style='background-color:#f2f4f8; font-weight:bold;'>");
                    itemsHtml.Append("<th style='border:1px solid #ddd; padding:8px; text-align:left;'>Código / Serial</th>");
                    itemsHtml.Append("<th style='border:1px solid #ddd; padding:8px; text-align:left;'>Descripción</th>");
                    itemsHtml.Append("<th style='border:1px solid #ddd; padding:8px; text-align:center;'>Cant.</th>");
                    itemsHtml.Append("<th style='border:1px solid #ddd; padding:8px; text-align:right;'>Tarifa</th>");
                    itemsHtml.Append("<th style='border:1px solid #ddd; padding:8px; text-align:right;'>Total</th>");
                    itemsHtml.Append("</tr>");

                    // A plain-text bullet list of the same lines, one line each through
                    // AppendLine, passed to the merge right after the HTML table.
                    StringBuilder plainItems = new StringBuilder();

                    // With no lines, the table keeps only its header row and the plain list stays
                    // empty; both are still passed.
                    if (_detallesList != null && _detallesList.Count > 0)
                    {
                        foreach (var det in _detallesList)
                        {
                            // The identifier falls back from Serial to Codigo to "-", checking
                            // each for null or empty. Example: a line with both Serial and Codigo
                            // empty shows "-".
                            string idArticulo = !string.IsNullOrEmpty(det.Serial) ? det.Serial : (!string.IsNullOrEmpty(det.Codigo) ? det.Codigo : "-");
                            itemsHtml.Append("<tr>");
                            itemsHtml.Append($"<td style='border:1px solid #ddd; padding:8px;'>{idArticulo}</td>");
                            itemsHtml.Append($"<td style='border:1px solid #ddd; padding:8px;'>{det.Descripcion}</td>");
                            // Quantity uses N0 and money uses N2 in the current culture, so 2
                            // units at 1500 show as "2" and "RD$ 1,500.00" where commas group
                            // thousands.
                            itemsHtml.Append($"<td style='border:1px solid #ddd; padding:8px; text-align:center;'>{det.Cantidad:N0}</td>");
                            itemsHtml.Append($"<td style='border:1px solid #ddd; padding:8px; text-align:right;'>RD$ {det.Precio_Tarifa:N2}</td>");
                            itemsHtml.Append($"<td style='border:1px solid #ddd; padding:8px; text-align:right;'>RD$ {det.Total:N2}</td>");
                            itemsHtml.Append("</tr>");
                            // Example: 2 units with serial S produce "• 2x" followed by the
                            // description and "(Serial/Identificador: S)".
                            plainItems.AppendLine($"• {det.Cantidad:N0}x {det.Descripcion} (Serial/Identificador: {idArticulo})");
                        }
                    }
                    // The closing tag is added after the loop, so an empty list still yields a
                    // complete table.
                    itemsHtml.Append("</table>");

                    // Arguments are positional. They are eight nulls; the client name,
                    // txtCedulaRNC, phone and address boxes; an empty string; the rental-number
                    // label; the current time; both dates; then the header figures, each 0 when
                    // there is no header and duration 1. After those come the currency code, both
                    // item lists, the user name and the stored signature. The header figures come
                    // from the last RecalcularTotales, which must have run for the draft to match
                    // the current lines.
                    string draftHtml = _alquileresBLL.ContratosEngine.CombinarContratoEnMemoria(
                        EmpresaId, plantillaHtml,
                        null, null, null, null, null, null, null, null,
                        txtNombreCliente.Text, txtCedulaRNC.Text, txtTelefonoCliente.Text, txtDireccionCliente.Text,
                        "", lblNumeroAlquiler.Text,
                        DateTime.Now, dtpFechaInicio.Value, dtpFechaFin.Value,
                        _alquilerActual?.Duracion_Dias ?? 1m,
                        _alquilerActual?.Subtotal ?? 0m,
                        _alquilerActual?.Total_Itbis ?? 0m,
                        _alquilerActual?.Total ?? 0m,
                        _alquilerActual?.Total_Deposito_Requerido ?? 0m,
                        _alquilerActual?.Saldo_Pendiente ?? 0m, "DOP",
                        itemsHtml.ToString(),
                        plainItems.ToString(),
                        NombreUsuario,
                        _alquilerActual?.Firma_Digital_Base64);

                    wbContrato.DocumentText = draftHtml;
                }
            }
            catch (Exception ex)
            {
                wbContrato.DocumentText = $"<div style='color:red; padding:20px; font-family:Segoe UI;'><h3>Error al generar vista previa:</h3><p>{ex.Message}</p></div>";
            }
        }

        /// <summary>
        /// Opens the browser control's print preview for the contract, rendering it first if
        /// nothing is there yet. If the preview dialog throws, the plain print dialog is tried. An
        /// error is shown only if that also fails, and it carries the first exception's message.
        /// </summary>
        private void ImprimirContrato()
        {
            try
            {
                // A contract that is already rendered is printed as is, even if the form changed
                // since. Only a missing document or blank text triggers a new render.
                if (wbContrato.Document == null || string.IsNullOrWhiteSpace(wbContrato.DocumentText))
                {
                    GenerarVistaPreviaContrato();
                }

                wbContrato.ShowPrintPreviewDialog();
            }
            catch (Exception ex)
            {
                // Plan de contingencia: Si el control de vista de impresión no está disponible, abre el diálogo generico
                try
                {
                    wbContrato.ShowPrintDialog();
                }
                catch
                {
                    objUtil.MostrarMensajeError("Error al abrir vista previa de impresión: " + ex.Message);
                }
            }
        }

        /// <summary>
        /// Loads the state-change history of a saved rental into gridHistorial and styles it. For
        /// an unsaved rental the grid's data source is cleared instead, so rows from a rental shown
        /// earlier do not stay visible. Exceptions are swallowed.
        /// </summary>
        private void CargarHistorial()
        {
            try
            {
                if (_alquilerActual == null || _alquilerActual.Alquiler_Id <= 0)
                {
                    gridHistorial.DataSource = null;
                    return;
                }

                DataTable dt = _alquileresBLL.ObtenerHistorialEstadosAlquiler(EmpresaId, _alquilerActual.Alquiler_Id);
                gridHistorial.DataSource = dt;
                // Formatting runs after binding because it renames and sizes columns that must
                // already exist; with no columns the formatter returns at once.
                FormatearGridHistorial();
            }
            catch { }
        }

        /// <summary>
        /// Applies header, row and column styling to the history grid. Each column is adjusted only
        /// if it is found by name, so a result with fewer or differently named columns leaves the
        /// rest as they are.
        /// </summary>
        private void FormatearGridHistorial()
        {
            try
            {
                if (gridHistorial == null || gridHistorial.Columns == null || gridHistorial.Columns.Count == 0) return;

                // Layout is suspended across the many style changes and resumed at the end, so the
                // grid lays itself out once.
                gridHistorial.SuspendLayout();

                // 1. Estilo Moderno de Encabezados
                gridHistorial.EnableHeadersVisualStyles = false;
                gridHistorial.ColumnHeadersDefaultCellStyle.BackColor = Color.FromArgb(243, 244, 246); // Gris claro WPF
                gridHistorial.ColumnHeadersDefaultCellStyle.ForeColor = Color.FromArgb(31, 41, 55);    // Gris oscuro elegante
                gridHistorial.ColumnHeadersDefaultCellStyle.Font = new Font("Segoe UI", 9.5f, FontStyle.Bold);
                gridHistorial.ColumnHeadersHeight = 36;
                gridHistorial.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
                gridHistorial.ColumnHeadersBorderStyle = DataGridViewHeaderBorderStyle.Single;

                // 2. Estilo Moderno de Celdas y Filas
                gridHistorial.RowTemplate.Height = 34;
                gridHistorial.DefaultCellStyle.Font = new Font("Segoe UI", 9.25f);
                gridHistorial.DefaultCellStyle.ForeColor = Color.FromArgb(17, 24, 39);      // Texto oscuro moderno
                gridHistorial.DefaultCellStyle.SelectionBackColor = Color.FromArgb(224, 238, 255); // Azul corporativo WPF
                gridHistorial.DefaultCellStyle.SelectionForeColor = Color.FromArgb(17, 24, 39);
                gridHistorial.AlternatingRowsDefaultCellStyle.BackColor = Color.FromArgb(249, 250, 251); // Zebra sutil
                gridHistorial.GridColor = Color.FromArgb(229, 231, 235); // Líneas divisoras sutiles
                gridHistorial.BorderStyle = BorderStyle.None;
                gridHistorial.CellBorderStyle = DataGridViewCellBorderStyle.SingleHorizontal;
                gridHistorial.RowHeadersVisible = false;
                gridHistorial.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
                gridHistorial.MultiSelect = false;
                // Turning off adding, deleting and resizing of rows makes the grid display-only,
                // and turning off adding also removes the blank new-row line.
                gridHistorial.AllowUserToAddRows = false;
                gridHistorial.AllowUserToDeleteRows = false;
                gridHistorial.AllowUserToResizeRows = false;

                // 3. Formateo y Ajuste de columnas
                if (gridHistorial.Columns.Contains("Estado_Anterior"))
                {
                    var col = gridHistorial.Columns["Estado_Anterior"];
                    if (col != null)
                    {
                        col.HeaderText = "Estado Anterior";
                        col.Width = 140;
                        if (col.DefaultCellStyle != null)
                        {
                            col.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
                        }
                    }
                }

                if (gridHistorial.Columns.Contains("Estado_Nuevo"))
                {
                    var col = gridHistorial.Columns["Estado_Nuevo"];
                    if (col != null)
                    {
                        col.HeaderText = "Nuevo Estado";
                        col.Width = 140;
                        if (col.DefaultCellStyle != null)
                        {
                            col.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
                        }
                    }
                }

                if (gridHistorial.Columns.Contains("Fecha_Cambio"))
                {
                    var col = gridHistorial.Columns["Fecha_Cambio"];
                    if (col != null)
                    {
                        col.HeaderText = "Fecha / Hora";
                        col.Width = 165;
                        if (col.DefaultCellStyle != null)
                        {
                            // Shows day, month, year and a 12-hour clock with seconds and the
                            // AM/PM designator.
                            col.DefaultCellStyle.Format = "dd/MM/yyyy hh:mm:ss tt";
                            col.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                        }
                    }
                }

                if (gridHistorial.Columns.Contains("Usuario_Id"))
                {
                    var col = gridHistorial.Columns["Usuario_Id"];
                    if (col != null)
                    {
                        col.HeaderText = "Usuario";
                        col.Width = 120;
                        if (col.DefaultCellStyle != null)
                        {
                            col.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
                        }
                    }
                }

                if (gridHistorial.Columns.Contains("Observaciones"))
                {
                    var col = gridHistorial.Columns["Observaciones"];
                    if (col != null)
                    {
                        col.HeaderText = "Detalle / Observaciones del Cambio";
                        col.MinimumWidth = 150;
                        // Fill gives this column the width left over by the fixed-width columns,
                        // never less than 150.
                        col.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
                        if (col.DefaultCellStyle != null)
                        {
                            col.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
                        }
                    }
                }

                gridHistorial.ResumeLayout();
            }
            catch { }
        }

        /// <summary>
        /// Formats state cells of the history grid as they paint. Both state columns show their
        /// value with underscores turned into spaces. The new-state column also gets a bold font
        /// and a color chosen by state. Header cells, out-of-range column indexes and null values
        /// leave the cell untouched.
        /// </summary>
        private void GridHistorial_CellFormatting(object? sender, DataGridViewCellFormattingEventArgs e)
        {
            try
            {
                if (e.RowIndex < 0 || e.Value == null || gridHistorial.Columns == null ||
                    e.ColumnIndex < 0 || e.ColumnIndex >= gridHistorial.Columns.Count) return;

                var column = gridHistorial.Columns[e.ColumnIndex];
                if (column == null) return;

                string colName = column.Name;
                if (colName == "Estado_Anterior" || colName == "Estado_Nuevo")
                {
                    // The trimmed raw text stays in valText, so the switch below matches the
                    // stored spellings with underscores, such as En_Alquiler, not the displayed
                    // text.
                    string valText = e.Value.ToString()!.Trim();
                    // Reemplazar guiones bajos por espacios para una lectura más elegante (Ej: En_Alquiler -> En Alquiler)
                    e.Value = valText.Replace("_", " ");
                    // Setting FormattingApplied tells the grid the value is already final, so it
                    // applies no further format conversion.
                    e.FormattingApplied = true;

                    // Colorear el Nuevo Estado para resaltar visualmente los hitos de alquiler
                    if (colName == "Estado_Nuevo" && e.CellStyle != null)
                    {
                        // States not listed keep the column's default color and font. Borrador,
                        // Nuevo and Cerrado share the TextSecondary color.
                        switch (valText)
                        {
                            case "Borrador":
                            case "Nuevo":
                                e.CellStyle.ForeColor = ColorTokens.TextSecondary; // Gris
                                e.CellStyle.Font = new Font("Segoe UI Semibold", 9.25f, FontStyle.Bold);
                                break;
                            case "Confirmado":
                                e.CellStyle.ForeColor = ColorTokens.Primary; // Azul corporativo
                                e.CellStyle.Font = new Font("Segoe UI Semibold", 9.25f, FontStyle.Bold);
                                break;
                            case "En_Alquiler":
                            case "Entregado":
                                e.CellStyle.ForeColor = ColorTokens.Success; // Verde WPF
                                e.CellStyle.Font = new Font("Segoe UI Semibold", 9.25f, FontStyle.Bold);
                                break;
                            case "Devuelto":
                                e.CellStyle.ForeColor = ColorTokens.Info; // Azul cielo
                                e.CellStyle.Font = new Font("Segoe UI Semibold", 9.25f, FontStyle.Bold);
                                break;
                            case "Liquidacion":
                                e.CellStyle.ForeColor = ColorTokens.Warning; // Ámbar WPF
                                e.CellStyle.Font = new Font("Segoe UI Semibold", 9.25f, FontStyle.Bold);
                                break;
                            case "Cerrado":
                                e.CellStyle.ForeColor = ColorTokens.TextSecondary; // Gris oscuro
                                e.CellStyle.Font = new Font("Segoe UI Semibold", 9.25f, FontStyle.Bold);
                                break;
                            case "Cancelado":
                            case "Anulado":
                                e.CellStyle.ForeColor = ColorTokens.Danger; // Rojo WPF
                                e.CellStyle.Font = new Font("Segoe UI Semibold", 9.25f, FontStyle.Bold);
                                break;
                        }
                    }
                }
            }
            catch { }
        }

        /// <summary>
        /// Sets up the delivery tab from the rental's state. An unsaved rental gets editable fields
        /// with the register button disabled until it is saved. A state meaning the goods already
        /// left shows the stored delivery inspection read-only, with a banner and no button. Any
        /// other saved state gets editable fields and a button enabled when lines exist.
        /// </summary>
        private void RefrescarPestanaEntrega()
        {
            if (_alquilerActual == null || _alquilerActual.Alquiler_Id <= 0)
            {
                pnlEntregaInfoBanner.Visible = false;
                lblEntregaTitulo.Text = "Inspección y Despacho de Salida del Bien";
                lblEntregaTitulo.ForeColor = ColorTokens.Primary;
                txtEntregaKm.ReadOnly = false;
                txtEntregaHoras.ReadOnly = false;
                cboEntregaEstadoFisico.Enabled = true;
                txtEntregaObs.ReadOnly = false;
                btnRegistrarEntrega.Visible = true;
                btnRegistrarEntrega.Enabled = false; // Guardar primero
                return;
            }

            // A null state is treated as Borrador, which is outside the delivered set.
            string estadoActual = _alquilerActual.Estado_Id ?? "Borrador";
            // Seven states count as delivered, including Extendido and the states after return, so
            // the tab stays in history mode for the rest of the rental's life.
            bool yaEntregado = estadoActual == "En_Alquiler" || estadoActual == "Entregado" ||
                               estadoActual == "Devuelto" || estadoActual == "En_Inspeccion" ||
                               estadoActual == "Liquidado" || estadoActual == "Cerrado" || estadoActual == "Extendido";

            if (yaEntregado)
            {
                // Only the first row of the "Entrega" inspection is used. The defaults cover a
                // missing row: the rental start date, the current user, the header's client name,
                // empty readings and Excelente.
                DataTable dtInsp = _alquileresBLL.ObtenerInspeccion(EmpresaId, _alquilerActual.Alquiler_Id, "Entrega");
                DateTime fechaEntrega = _alquilerActual.Fecha_Inicio;
                string usuarioEntrega = NombreUsuario;
                string clienteRecibe = _alquilerActual.Nombre_Cliente;
                string kmVal = "";
                string hrsVal = "";
                string estVal = "Excelente";
                string obsVal = "";

                if (dtInsp != null && dtInsp.Rows.Count > 0)
                {
                    DataRow rInsp = dtInsp.Rows[0];
                    // The date falls back from Fecha_Entrega to Fecha_Inspeccion, and then to the
                    // rental's Fecha_Inicio kept from the default.
                    if (rInsp["Fecha_Entrega"] != DBNull.Value)
                    {
                        fechaEntrega = Convert.ToDateTime(rInsp["Fecha_Entrega"]);
                    }
                    else if (rInsp["Fecha_Inspeccion"] != DBNull.Value)
                    {
                        fechaEntrega = Convert.ToDateTime(rInsp["Fecha_Inspeccion"]);
                    }

                    // The current-user default is replaced as soon as a row exists. The chain
                    // tries Usuario_Entrega, then Usuario_Inspector, then Adicionado_Por, and it
                    // ends empty if all three are empty.
                    usuarioEntrega = rInsp["Usuario_Entrega"]?.ToString();
                    if (string.IsNullOrEmpty(usuarioEntrega))
                    {
                        usuarioEntrega = rInsp["Usuario_Inspector"]?.ToString();
                    }

                    if (string.IsNullOrEmpty(usuarioEntrega))
                    {
                        usuarioEntrega = rInsp["Adicionado_Por"]?.ToString();
                    }

                    kmVal = rInsp["Kilometraje"] != DBNull.Value ? rInsp["Kilometraje"].ToString() : "";
                    hrsVal = rInsp["Horometro"] != DBNull.Value ? rInsp["Horometro"].ToString() : "";
                    // The Excelente fallback applies only when the value is null. A DBNull value
                    // gives an empty string, because DBNull.ToString returns one.
                    estVal = rInsp["Estado_Fisico"]?.ToString() ?? "Excelente";
                    obsVal = rInsp["Detalle_Observaciones"]?.ToString() ?? "";
                }

                txtEntregaKm.Text = kmVal;
                txtEntregaKm.ReadOnly = true;
                txtEntregaHoras.Text = hrsVal;
                txtEntregaHoras.ReadOnly = true;
                cboEntregaEstadoFisico.SelectedItem = estVal;
                cboEntregaEstadoFisico.Enabled = false;
                txtEntregaObs.Text = obsVal;
                txtEntregaObs.ReadOnly = true;

                pnlEntregaInfoBanner.Visible = true;
                pnlEntregaInfoBanner.BackColor = Color.FromArgb(232, 245, 233); // Fondo Verde Claro Elegante
                lblEntregaBannerTexto.ForeColor = Color.FromArgb(46, 125, 50); // Verde Oscuro WPF
                // The banner's lines are joined with \n. The date shows day/month/year with
                // 12-hour time.
                lblEntregaBannerTexto.Text = $"✓ ARTÍCULO(S) YA ENTREGADOS AL CLIENTE EN FECHA: {fechaEntrega:dd/MM/yyyy hh:mm tt}\n" +
                                             $"Despachado / Inspeccionado Por: {usuarioEntrega} | Cliente Receptor: {clienteRecibe}\n" +
                                             $"Estado: El bien se encuentra actualmente en poder del cliente. No se permite dar salida nuevamente.";

                lblEntregaTitulo.Text = "Registro Histórico de Entrega y Despacho (Salida Completada)";
                lblEntregaTitulo.ForeColor = ColorTokens.Success;

                btnRegistrarEntrega.Visible = false;
            }
            else
            {
                pnlEntregaInfoBanner.Visible = false;
                lblEntregaTitulo.Text = "Inspección y Despacho de Salida del Bien";
                lblEntregaTitulo.ForeColor = ColorTokens.Primary;
                txtEntregaKm.ReadOnly = false;
                txtEntregaHoras.ReadOnly = false;
                cboEntregaEstadoFisico.Enabled = true;
                txtEntregaObs.ReadOnly = false;
                btnRegistrarEntrega.Visible = true;
                // Alquiler_Id is already positive on this path, so in practice the button depends
                // only on there being at least one line.
                btnRegistrarEntrega.Enabled = _detallesList.Count > 0 && _alquilerActual.Alquiler_Id > 0;
                btnRegistrarEntrega.Text = "Confirmar Entrega y Despacho";
            }
        }

        /// <summary>
        /// Sets up the return tab. An unsaved rental gets a save-first banner with capture locked
        /// and the button hidden. For a saved rental: returned states show the stored inspection
        /// read-only, active states open capture, and every other state shows a pending-delivery
        /// banner with capture locked.
        /// </summary>
        private void RefrescarPestanaDevolucion()
        {
            if (_alquilerActual == null || _alquilerActual.Alquiler_Id <= 0)
            {
                pnlDevolucionInfoBanner.Visible = true;
                pnlDevolucionInfoBanner.BackColor = Color.FromArgb(255, 243, 224); // Naranja Pálido Elegante
                lblDevolucionBannerTexto.ForeColor = Color.FromArgb(230, 81, 0); // Naranja Quemado WPF
                lblDevolucionBannerTexto.Text = "PENDIENTE: Guarde o confirme el alquiler para habilitar los procesos de retorno.";
                lblDevTitulo.Text = "Inspección y Retorno de Entrada del Bien";
                txtDevolucionKm.ReadOnly = true;
                cboDevolucionEstadoFisico.Enabled = false;
                txtDevolucionObs.ReadOnly = true;
                btnRegistrarDevolucion.Visible = false;
                return;
            }

            string estadoActual = _alquilerActual.Estado_Id ?? "Borrador";
            // The returned set and the active set share no state, so at most one of the first two
            // branches applies. Any state in neither set, such as Borrador or Confirmado, reaches
            // the last branch.
            bool ingresadoDevuelto = estadoActual == "Devuelto" || estadoActual == "Liquidado" || estadoActual == "Cerrado";
            // Extendido is an active rental: its goods are still with the client.
            bool enAlquilerActivo = estadoActual == "En_Alquiler" || estadoActual == "Entregado" || estadoActual == "Extendido";

            if (ingresadoDevuelto)
            {
                // Works like the delivery tab but reads the "Devolucion" inspection, again using
                // only its first row. This tab has no hours reading.
                DataTable dtInsp = _alquileresBLL.ObtenerInspeccion(EmpresaId, _alquilerActual.Alquiler_Id, "Devolucion");
                // Unlike delivery, the default date is the current time rather than a rental date,
                // so a missing inspection row shows the moment the tab was refreshed.
                DateTime fechaDevolucion = DateTime.Now;
                string usuarioRecibe = NombreUsuario;
                string kmVal = "";
                string estVal = "Excelente";
                string obsVal = "";

                if (dtInsp != null && dtInsp.Rows.Count > 0)
                {
                    DataRow rInsp = dtInsp.Rows[0];
                    // The date falls back from Fecha_Devolucion_Real to Fecha_Inspeccion, and then
                    // to the current-time default.
                    if (rInsp["Fecha_Devolucion_Real"] != DBNull.Value)
                    {
                        fechaDevolucion = Convert.ToDateTime(rInsp["Fecha_Devolucion_Real"]);
                    }
                    else if (rInsp["Fecha_Inspeccion"] != DBNull.Value)
                    {
                        fechaDevolucion = Convert.ToDateTime(rInsp["Fecha_Inspeccion"]);
                    }

                    // Uses the same user chain as delivery, starting from Usuario_Recibe, and may
                    // end empty.
                    usuarioRecibe = rInsp["Usuario_Recibe"]?.ToString();
                    if (string.IsNullOrEmpty(usuarioRecibe))
                    {
                        usuarioRecibe = rInsp["Usuario_Inspector"]?.ToString();
                    }

                    if (string.IsNullOrEmpty(usuarioRecibe))
                    {
                        usuarioRecibe = rInsp["Adicionado_Por"]?.ToString();
                    }

                    kmVal = rInsp["Kilometraje"] != DBNull.Value ? rInsp["Kilometraje"].ToString() : "";
                    estVal = rInsp["Estado_Fisico"]?.ToString() ?? "Excelente";
                    obsVal = rInsp["Detalle_Observaciones"]?.ToString() ?? "";
                }

                txtDevolucionKm.Text = kmVal;
                txtDevolucionKm.ReadOnly = true;
                cboDevolucionEstadoFisico.SelectedItem = estVal;
                cboDevolucionEstadoFisico.Enabled = false;
                txtDevolucionObs.Text = obsVal;
                txtDevolucionObs.ReadOnly = true;

                pnlDevolucionInfoBanner.Visible = true;
                pnlDevolucionInfoBanner.BackColor = Color.FromArgb(227, 242, 253); // Azul Claro Cielo
                lblDevolucionBannerTexto.ForeColor = Color.FromArgb(21, 101, 192); // Azul Corporativo Oscuro
                lblDevolucionBannerTexto.Text = $"✓ ARTÍCULO RETORNADO Y RECIBIDO EN FECHA: {fechaDevolucion:dd/MM/yyyy hh:mm tt}\n" +
                                                $"Recibido / Inspeccionado Por: {usuarioRecibe} | Estado: Activo reingresado a inventario.";

                lblDevTitulo.Text = "Registro Histórico de Retorno y Devolución (Completado)";
                lblDevTitulo.ForeColor = ColorTokens.Info;

                btnRegistrarDevolucion.Visible = false;
            }
            else if (enAlquilerActivo)
            {
                pnlDevolucionInfoBanner.Visible = false;
                lblDevTitulo.Text = "Inspección y Retorno de Entrada del Bien";
                lblDevTitulo.ForeColor = ColorTokens.Primary;
                txtDevolucionKm.ReadOnly = false;
                cboDevolucionEstadoFisico.Enabled = true;
                txtDevolucionObs.ReadOnly = false;
                btnRegistrarDevolucion.Visible = true;
                // An active rental opens capture with the button enabled, and unlike the delivery
                // tab no line count is checked.
                btnRegistrarDevolucion.Enabled = true;
            }
            else
            {
                pnlDevolucionInfoBanner.Visible = true;
                pnlDevolucionInfoBanner.BackColor = Color.FromArgb(255, 243, 224);
                lblDevolucionBannerTexto.ForeColor = Color.FromArgb(230, 81, 0);
                // The message names the delivery tab by its label text, so it must be updated if
                // that tab is renamed.
                lblDevolucionBannerTexto.Text = "PENDIENTE DE ENTREGA: El bien aún se encuentra en almacén y no ha sido entregado al cliente.\n" +
                                                "Para registrar la devolución, primero debe confirmarse y registrarse la salida en la pestaña '3. Entrega / Despacho'.";

                lblDevTitulo.Text = "Inspección y Retorno de Entrada del Bien";
                lblDevTitulo.ForeColor = ColorTokens.TextSecondary;
                txtDevolucionKm.ReadOnly = true;
                cboDevolucionEstadoFisico.Enabled = false;
                txtDevolucionObs.ReadOnly = true;
                btnRegistrarDevolucion.Visible = false;
            }
        }
    }
}
