/*
 * Recomputes rental line tariffs and totals from the date pickers, renders and prints a contract
 * preview in the embedded browser, loads and styles the state-history grid, and switches the
 * delivery and return tabs between editable and read-only based on the rental's state.
 * RecalcularDuracionYTarifas rewrites every item in _detallesList through the tariff engine, then
 * refreshes the grid and calls RecalcularTotales. RecalcularTotales sums those items into
 * _alquilerActual and the summary labels. For an unsaved rental, GenerarVistaPreviaContrato reads
 * its amounts back from _alquilerActual, so totals should be recalculated before a preview if it
 * is to show current figures.
 */
using System;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using DralaZo;
using DralaZo.Forms;
using DralaZo.Temas;
using IxteTro.Alquileres;
using WelneRa;

namespace GalraVio
{
    public partial class FormAlquileresR : ERPFormRegistro
    {
        // ==========================================
        // CALCULO DE DÍAS CALENDARIO Y TARIFAS EN TIEMPO REAL
        // ==========================================
        private void RecalcularDuracionYTarifas()
        {
            // When the end picker is earlier than the start picker, the interval is clamped to
            // zero, so no negative duration reaches the label.
            var intervalo = dtpFechaFin.Value - dtpFechaInicio.Value;
            if (intervalo.TotalMinutes < 0)
            {
                intervalo = TimeSpan.Zero;
            }

            // The day count rounds any partial day up and never drops below 1. For example, 26
            // hours is 1.083 days, which becomes 2, and a zero interval becomes 1. This value only
            // feeds the label; each line takes its own duration from the engine's DuracionDias.
            decimal diasCalculados = (decimal)Math.Max(1, Math.Ceiling(intervalo.TotalDays));
            lblDuracionCalculada.Text = $"⏱ Duración: {diasCalculados:N0} días ({intervalo.TotalHours:N1} hrs)";

            // The tax rate is read once and shared by every line in the loop below.
            decimal tasa = ObtenerTasaItbisActual();
            // Each item is recalculated against the current picker dates and its own product, unit
            // and quantity. The engine's results overwrite the tariff type, price, duration,
            // subtotal, tax, total and suggested deposit, so any earlier price on the item is
            // replaced.
            for (int i = 0; i < _detallesList.Count; i++)
            {
                var det = _detallesList[i];
                var resultado = _alquileresBLL.TarifasEngine.CalcularTarifaLinea(
                    EmpresaId, det.Producto_Id, det.Unidad_Id, dtpFechaInicio.Value, dtpFechaFin.Value, det.Cantidad, 0, tasa
                );

                det.Tipo_Tarifa = resultado.TipoTarifa;
                det.Precio_Tarifa = resultado.TarifaAplicada;
                det.Duracion = resultado.DuracionDias;
                det.Subtotal = resultado.Subtotal;
                det.Total_Itbis = resultado.TotalItbis;
                det.Total = resultado.TotalAlquiler;
                det.Total_Deposito = resultado.DepositoSugerido;
            }

            // The grid is refreshed before the totals are summed. RecalcularTotales reads the item
            // fields that were just written above.
            RefrescarGridDetalles();
            RecalcularTotales();
        }

        // ==========================================
        // CÁLCULO DE TOTALES Y ACTUALIZACIÓN DE PANEL
        // ==========================================
        private void RecalcularTotales()
        {
            // The four accumulators start at zero, so an empty item list produces zero totals and
            // a zero deposit.
            decimal subTotal = 0;
            decimal itbisTotal = 0;
            decimal totalGeneral = 0;
            decimal depOriginal = 0;

            foreach (var det in _detallesList)
            {
                subTotal += det.Subtotal;
                itbisTotal += det.Total_Itbis;
                totalGeneral += det.Total;
                depOriginal += det.Total_Deposito;
            }

            // The summed amounts are stored on _alquilerActual, where the unsaved contract preview
            // later reads them.
            _alquilerActual.Subtotal = subTotal;
            _alquilerActual.Total_Itbis = itbisTotal;
            _alquilerActual.Total = totalGeneral;
            _alquilerActual.Total_Deposito_Requerido = depOriginal;

            // An unsaved rental (id 0 or less) uses the computed total as its balance. A saved
            // rental asks the invoice bridge for the pending balance, passing its invoice id and
            // the computed total. For example, an unsaved rental totaling 5,000 shows SALDO
            // PENDIENTE RD$ 5,000.00.
            decimal saldoReal = totalGeneral;
            if (_alquilerActual != null && _alquilerActual.Alquiler_Id > 0)
            {
                saldoReal = _alquileresBLL.FacturaBridge.ObtenerSaldoPendienteReal(
                    EmpresaId, _alquilerActual.Alquiler_Id, _alquilerActual.Factura_Id, totalGeneral);
            }
            _alquilerActual.Saldo_Pendiente = saldoReal;

            decimal recibido = _alquilerActual != null ? _alquilerActual.Total_Deposito_Recibido : 0;

            lblMontoTotalAlq.Text = $"TOTAL: RD$ {totalGeneral:N2}";
            lblMontoDeposito.Text = $"Depósito Req.: RD$ {depOriginal:N2} | Recibido: RD$ {recibido:N2}";
            // A balance of zero or below, including an overpayment, is shown as 0.00 PAGADO
            // instead of a negative figure. The color below follows the same threshold: success
            // when paid, danger otherwise.
            lblMontoSaldo.Text = saldoReal <= 0 ? "SALDO: RD$ 0.00 (PAGADO)" : $"SALDO PENDIENTE: RD$ {saldoReal:N2}";

            if (saldoReal <= 0)
            {
                lblMontoSaldo.ForeColor = ColorTokens.Success;
            }
            else
            {
                lblMontoSaldo.ForeColor = ColorTokens.Danger;
            }
        }

        // ==========================================
        // GENERACIÓN DE CONTRATOS DINÁMICOS HTML
        // ==========================================
        private void CargarPlantillasContrato()
        {
            try
            {
                // Active templates are bound with Titulo as the displayed text and Template_Id as
                // the value that GenerarVistaPreviaContrato later parses. Any error is swallowed
                // and leaves the combo as it was.
                DataTable plantillas = _alquileresBLL.ObtenerPlantillasContratoActivas(EmpresaId);
                cboPlantillas.DataSource = plantillas;
                cboPlantillas.DisplayMember = "Titulo";
                cboPlantillas.ValueMember = "Template_Id";
            }
            catch { }
        }

        private void GenerarVistaPreviaContrato()
        {
            try
            {
                // plantillaHtml stays null unless the selected value parses to a positive integer.
                // A null, non-numeric or non-positive selection passes null to the contract
                // engine.
                string plantillaHtml = null;
                if (cboPlantillas.SelectedValue != null && int.TryParse(cboPlantillas.SelectedValue.ToString(), out int templateId) && templateId > 0)
                {
                    plantillaHtml = _alquileresBLL.ContratosEngine.ObtenerPlantillaHtml(EmpresaId, templateId);
                }

                // A saved rental is merged by the engine from its stored id. An unsaved one is
                // built from the form's current, unsaved fields in the else branch.
                if (_alquilerActual != null && _alquilerActual.Alquiler_Id > 0)
                {
                    string htmlFinal = _alquileresBLL.ContratosEngine.CombinarContrato(
                        EmpresaId, _alquilerActual.Alquiler_Id, plantillaHtml);
                    wbContrato.DocumentText = htmlFinal;
                }
                else
                {
                    // Builds an HTML items table with a five-column header row: reference,
                    // description, quantity, tariff and total.
                    StringBuilder sbItems = new StringBuilder();
                    sbItems.Append("<table style='width:100%; border-collapse:collapse; margin:15px 0; font-size:13px;'>");
                    sbItems.Append("<tr style='background-color:#f2f4f8; font-weight:bold;'>");
                    sbItems.Append("<th style='border:1px solid #ddd; padding:8px; text-align:left;'>Código / Serial</th>");
                    sbItems.Append("<th style='border:1px solid #ddd; padding:8px; text-align:left;'>Descripción</th>");
                    sbItems.Append("<th style='border:1px solid #ddd; padding:8px; text-align:center;'>Cant.</th>");
                    sbItems.Append("<th style='border:1px solid #ddd; padding:8px; text-align:right;'>Tarifa</th>");
                    sbItems.Append("<th style='border:1px solid #ddd; padding:8px; text-align:right;'>Total</th>");
                    sbItems.Append("</tr>");

                    StringBuilder sbResumen = new StringBuilder();
                    if (_detallesList != null && _detallesList.Count > 0)
                    {
                        foreach (var det in _detallesList)
                        {
                            // The reference column prefers the serial, then the code, and falls
                            // back to "-" when both are null or empty.
                            string codRef = !string.IsNullOrEmpty(det.Serial) ? det.Serial : (!string.IsNullOrEmpty(det.Codigo) ? det.Codigo : "-");
                            sbItems.Append("<tr>");
                            sbItems.Append($"<td style='border:1px solid #ddd; padding:8px;'>{codRef}</td>");
                            sbItems.Append($"<td style='border:1px solid #ddd; padding:8px;'>{det.Descripcion}</td>");
                            sbItems.Append($"<td style='border:1px solid #ddd; padding:8px; text-align:center;'>{det.Cantidad:N0}</td>");
                            sbItems.Append($"<td style='border:1px solid #ddd; padding:8px; text-align:right;'>RD$ {det.Precio_Tarifa:N2}</td>");
                            sbItems.Append($"<td style='border:1px solid #ddd; padding:8px; text-align:right;'>RD$ {det.Total:N2}</td>");
                            sbItems.Append("</tr>");

                            // Alongside the table, a plain-text summary gets one bullet line per
                            // item, for example "• 2x Description (Serial/Identificador: -)".
                            sbResumen.AppendLine($"• {det.Cantidad:N0}x {det.Descripcion} (Serial/Identificador: {codRef})");
                        }
                    }
                    sbItems.Append("</table>");

                    // The in-memory merge receives eight nulls, then the customer fields from the
                    // text boxes, an empty string, the rental number label and the current time.
                    // Next come the picker dates and the amounts from _alquilerActual, which
                    // default to duration 1 and amounts 0 when it is null. The call ends with the
                    // DOP currency code, both item fragments, the user name and the stored
                    // signature, if any.
                    string htmlFinal = _alquileresBLL.ContratosEngine.CombinarContratoEnMemoria(
                        EmpresaId, plantillaHtml,
                        null,
                        null,
                        null,
                        null,
                        null,
                        null,
                        null,
                        null,
                        txtNombreCliente.Text,
                        txtCedulaRNC.Text,
                        txtTelefonoCliente.Text,
                        txtDireccionCliente.Text,
                        "",
                        lblNumeroAlquiler.Text,
                        DateTime.Now,
                        dtpFechaInicio.Value,
                        dtpFechaFin.Value,
                        _alquilerActual?.Duracion_Dias ?? 1,
                        _alquilerActual?.Subtotal ?? 0,
                        _alquilerActual?.Total_Itbis ?? 0,
                        _alquilerActual?.Total ?? 0,
                        _alquilerActual?.Total_Deposito_Requerido ?? 0,
                        _alquilerActual?.Saldo_Pendiente ?? 0,
                        "DOP",
                        sbItems.ToString(),
                        sbResumen.ToString(),
                        NombreUsuario,
                        _alquilerActual?.Firma_Digital_Base64
                    );

                    wbContrato.DocumentText = htmlFinal;
                }
            }
            catch (Exception ex)
            {
                // An exception on either path replaces the preview with a red block showing the
                // exception message, so the error does not propagate to the caller.
                wbContrato.DocumentText = $"<div style='color:red; padding:20px; font-family:Segoe UI;'><h3>Error al generar vista previa:</h3><p>{ex.Message}</p></div>";
            }
        }

        private void ImprimirContrato()
        {
            try
            {
                // Asegurar que hay contenido procesado
                if (wbContrato.Document == null || string.IsNullOrWhiteSpace(wbContrato.DocumentText))
                {
                    GenerarVistaPreviaContrato();
                }

                // If the print preview dialog throws, the plain print dialog is tried next. An
                // error message is shown only when both fail, and it carries the first exception's
                // message.
                wbContrato.ShowPrintPreviewDialog();
            }
            catch (Exception ex)
            {
                // Fallback: si falla la vista previa, invocar impresión nativa estándar
                try
                {
                    wbContrato.ShowPrintDialog();
                }
                catch
                {
                    objUtil.MostrarMensajeError("Error al abrir vista previa de impresión: " + ex.Message, "¡Error Inesperado!", "¡Error!", "ImprimirContrato");
                }
            }
        }

        // ==========================================
        // HISTORIAL DE ESTADOS Y CICLO DE VIDA
        // ==========================================
        private void CargarHistorial()
        {
            try
            {
                // With no saved rental, the grid is unbound and nothing is queried.
                if (_alquilerActual == null || _alquilerActual.Alquiler_Id <= 0)
                {
                    gridHistorial.DataSource = null;
                    return;
                }

                DataTable dtHistorial = _alquileresBLL.ObtenerHistorialEstadosAlquiler(EmpresaId, _alquilerActual.Alquiler_Id);
                gridHistorial.DataSource = dtHistorial;
                // Formatting runs after binding because the grid's columns only exist once
                // DataSource is set. Any failure in loading or formatting is swallowed.
                FormatearGridHistorial();
            }
            catch { }
        }

        private void FormatearGridHistorial()
        {
            try
            {
                // Without columns, such as before binding or after a null DataSource, there is
                // nothing to style.
                if (gridHistorial == null || gridHistorial.Columns == null || gridHistorial.Columns.Count == 0) return;

                // Layout is suspended while the many style properties change, and resumed once
                // after the last column is configured.
                gridHistorial.SuspendLayout();

                // Apariencia Premium de Cabecera
                gridHistorial.EnableHeadersVisualStyles = false;
                // These header colors and fonts only take effect because header visual styles were
                // turned off on the line above.
                gridHistorial.ColumnHeadersDefaultCellStyle.BackColor = Color.FromArgb(243, 244, 246);
                gridHistorial.ColumnHeadersDefaultCellStyle.ForeColor = Color.FromArgb(31, 41, 55);
                gridHistorial.ColumnHeadersDefaultCellStyle.Font = new Font("Segoe UI", 9.5F, FontStyle.Bold);
                // The header height is fixed at 36 and cannot be resized by the user.
                gridHistorial.ColumnHeadersHeight = 36;
                gridHistorial.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
                gridHistorial.ColumnHeadersBorderStyle = DataGridViewHeaderBorderStyle.Single;

                // Apariencia Premium de Filas
                gridHistorial.RowTemplate.Height = 34;
                gridHistorial.DefaultCellStyle.Font = new Font("Segoe UI", 9.25F, FontStyle.Regular);
                gridHistorial.DefaultCellStyle.ForeColor = Color.FromArgb(17, 24, 39);
                gridHistorial.DefaultCellStyle.SelectionBackColor = Color.FromArgb(224, 238, 255);
                gridHistorial.DefaultCellStyle.SelectionForeColor = Color.FromArgb(17, 24, 39);
                gridHistorial.AlternatingRowsDefaultCellStyle.BackColor = Color.FromArgb(249, 250, 251);
                gridHistorial.GridColor = Color.FromArgb(229, 231, 235);
                gridHistorial.BorderStyle = BorderStyle.None;
                gridHistorial.CellBorderStyle = DataGridViewCellBorderStyle.SingleHorizontal;
                // Row headers are hidden and only horizontal cell borders are drawn, so the rows
                // read as a list.
                gridHistorial.RowHeadersVisible = false;

                // Reglas operativas del timeline
                gridHistorial.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
                // Single full-row selection and no adding, deleting or resizing of rows keep the
                // history display-only. Turning off AllowUserToAddRows also removes the empty
                // new-row line at the bottom.
                gridHistorial.MultiSelect = false;
                gridHistorial.AllowUserToAddRows = false;
                gridHistorial.AllowUserToDeleteRows = false;
                gridHistorial.AllowUserToResizeRows = false;

                // Optimización Estética de Columnas
                if (gridHistorial.Columns.Contains("Estado_Anterior"))
                {
                    // Each known column is renamed and sized only when the bound DataTable
                    // contains it. Columns the query does not return, or extra ones it does
                    // return, are left as the grid created them.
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
                            // The timestamp uses a day/month/year date, 12-hour hours and an AM/PM
                            // designator.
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
                        // Only the header changes; the cells show whatever the Usuario_Id column
                        // holds.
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
                        // This column fills whatever width the fixed-width columns leave, but
                        // never shrinks below 150.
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

        private void GridHistorial_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            try
            {
                // The header row (index -1), empty values and out-of-range column indexes are
                // skipped before any column lookup.
                if (e.RowIndex < 0 || e.Value == null || gridHistorial.Columns == null || e.ColumnIndex < 0 || e.ColumnIndex >= gridHistorial.Columns.Count) return;
                var column = gridHistorial.Columns[e.ColumnIndex];
                if (column == null) return;

                string colName = column.Name;
                if (colName == "Estado_Anterior" || colName == "Estado_Nuevo")
                {
                    // Only the displayed text changes, with underscores turned into spaces
                    // (En_Alquiler shows as En Alquiler). FormattingApplied tells the grid the
                    // value is final, and the bound DataTable keeps the raw value.
                    string estadoRaw = e.Value.ToString().Trim();
                    e.Value = estadoRaw.Replace("_", " ");
                    e.FormattingApplied = true;

                    if (colName == "Estado_Nuevo" && e.CellStyle != null)
                    {
                        // The switch matches the trimmed raw value, underscores included, and only
                        // for the Estado_Nuevo column. A state with no case keeps the default cell
                        // style.
                        switch (estadoRaw)
                        {
                            case "Borrador":
                            case "Nuevo":
                                e.CellStyle.ForeColor = ColorTokens.TextSecondary;
                                // Every colored state also gets a bold semibold font, created anew
                                // each time the cell is formatted.
                                e.CellStyle.Font = new Font("Segoe UI Semibold", 9.25F, FontStyle.Bold);
                                break;
                            case "Confirmado":
                                e.CellStyle.ForeColor = ColorTokens.Primary;
                                e.CellStyle.Font = new Font("Segoe UI Semibold", 9.25F, FontStyle.Bold);
                                break;
                            case "En_Alquiler":
                            case "Entregado":
                                e.CellStyle.ForeColor = ColorTokens.Success;
                                e.CellStyle.Font = new Font("Segoe UI Semibold", 9.25F, FontStyle.Bold);
                                break;
                            case "Devuelto":
                                e.CellStyle.ForeColor = ColorTokens.Info;
                                e.CellStyle.Font = new Font("Segoe UI Semibold", 9.25F, FontStyle.Bold);
                                break;
                            case "Liquidacion":
                                e.CellStyle.ForeColor = ColorTokens.Warning;
                                e.CellStyle.Font = new Font("Segoe UI Semibold", 9.25F, FontStyle.Bold);
                                break;
                            case "Cerrado":
                                e.CellStyle.ForeColor = ColorTokens.TextSecondary;
                                e.CellStyle.Font = new Font("Segoe UI Semibold", 9.25F, FontStyle.Bold);
                                break;
                            case "Cancelado":
                            case "Anulado":
                                e.CellStyle.ForeColor = ColorTokens.Danger;
                                e.CellStyle.Font = new Font("Segoe UI Semibold", 9.25F, FontStyle.Bold);
                                break;
                        }
                    }
                }
            }
            catch { }
        }

        // ==========================================
        // MÉTODOS DE OPERACIÓN: ENTREGA, DEVOLUCIÓN Y CAMBIOS DE ESTADO
        // ==========================================
        private void RefrescarPestanaEntrega()
        {
            if (_alquilerActual == null || _alquilerActual.Alquiler_Id <= 0)
            {
                // With no saved rental, the inspection fields stay editable but the register
                // button is disabled, so delivery cannot be registered until the rental is saved.
                pnlEntregaInfoBanner.Visible = false;

                lblEntregaTitulo.Text = "Inspección y Despacho de Salida del Bien";
                lblEntregaTitulo.ForeColor = ColorTokens.Primary;
                txtEntregaKm.ReadOnly = false;
                txtEntregaHoras.ReadOnly = false;
                cboEntregaEstadoFisico.Enabled = true;
                txtEntregaObs.ReadOnly = false;
                btnRegistrarEntrega.Visible = true;
                btnRegistrarEntrega.Enabled = false;
                return;
            }

            // A rental with a null state is treated as Borrador.
            string estado = _alquilerActual.Estado_Id ?? "Borrador";

            // Every state from delivery onward turns this tab into a read-only record of the
            // delivery, so the item cannot be dispatched a second time.
            if (estado == "En_Alquiler" || estado == "Entregado" || estado == "Extendido" || estado == "Devuelto" || estado == "En_Inspeccion" || estado == "Liquidado" || estado == "Cerrado")
            {
                // The delivery inspection is read if present. Without one, the banner falls back
                // to the rental start date, the current user and the rental's customer name, with
                // blank readings and Excelente as the condition.
                DataTable dtInsp = _alquileresBLL.ObtenerInspeccion(EmpresaId, _alquilerActual.Alquiler_Id, "Entrega");
                DateTime fechaEntregaFecha = _alquilerActual.Fecha_Inicio;
                string usuarioEntregaDespacho = NombreUsuario;
                string clienteReceptor = _alquilerActual.Nombre_Cliente;

                string kmGuardado = "";
                string horasGuardado = "";
                string estadoGuardado = "Excelente";
                string obsGuardado = "";

                if (dtInsp != null && dtInsp.Rows.Count > 0)
                {
                    var dr = dtInsp.Rows[0];
                    // The delivery date comes from Fecha_Entrega first, then Fecha_Inspeccion, and
                    // otherwise stays at the rental start date.
                    if (dr["Fecha_Entrega"] != DBNull.Value) fechaEntregaFecha = Convert.ToDateTime(dr["Fecha_Entrega"]);
                    else if (dr["Fecha_Inspeccion"] != DBNull.Value) fechaEntregaFecha = Convert.ToDateTime(dr["Fecha_Inspeccion"]);

                    // When an inspection row exists, the user is taken from Usuario_Entrega, then
                    // Usuario_Inspector, then Adicionado_Por, replacing the current-user default.
                    usuarioEntregaDespacho = dr["Usuario_Entrega"]?.ToString();
                    if (string.IsNullOrEmpty(usuarioEntregaDespacho)) usuarioEntregaDespacho = dr["Usuario_Inspector"]?.ToString();
                    if (string.IsNullOrEmpty(usuarioEntregaDespacho)) usuarioEntregaDespacho = dr["Adicionado_Por"]?.ToString();

                    kmGuardado = dr["Kilometraje"] != DBNull.Value ? dr["Kilometraje"].ToString() : "";
                    horasGuardado = dr["Horometro"] != DBNull.Value ? dr["Horometro"].ToString() : "";
                    estadoGuardado = dr["Estado_Fisico"]?.ToString() ?? "Excelente";
                    obsGuardado = dr["Detalle_Observaciones"]?.ToString() ?? "";
                }

                txtEntregaKm.Text = kmGuardado;
                txtEntregaKm.ReadOnly = true;

                txtEntregaHoras.Text = horasGuardado;
                txtEntregaHoras.ReadOnly = true;

                cboEntregaEstadoFisico.SelectedItem = estadoGuardado;
                cboEntregaEstadoFisico.Enabled = false;

                txtEntregaObs.Text = obsGuardado;
                txtEntregaObs.ReadOnly = true;

                // A green banner shows the delivery date, the dispatcher and the receiver, and the
                // register button is hidden.
                pnlEntregaInfoBanner.Visible = true;
                pnlEntregaInfoBanner.BackColor = Color.FromArgb(232, 245, 233);
                lblEntregaBannerTexto.ForeColor = Color.FromArgb(46, 125, 50);
                lblEntregaBannerTexto.Text = $"✓ ARTÍCULO(S) YA ENTREGADOS AL CLIENTE EN FECHA: {fechaEntregaFecha:dd/MM/yyyy hh:mm tt}\n" +
                                              $"Despachado / Inspeccionado Por: {usuarioEntregaDespacho} | Cliente Receptor: {clienteReceptor}\n" +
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
                // In earlier states, the button is enabled only when the rental has at least one
                // item. The id check repeats the guard at the top of the method.
                btnRegistrarEntrega.Enabled = (_detallesList.Count > 0 && _alquilerActual.Alquiler_Id > 0);
                btnRegistrarEntrega.Text = "Confirmar Entrega y Despacho";
            }
        }

        private void RefrescarPestanaDevolucion()
        {
            if (_alquilerActual == null || _alquilerActual.Alquiler_Id <= 0)
            {
                // With no saved rental, an orange pending banner is shown, every return field is
                // locked and the register button is hidden.
                pnlDevolucionInfoBanner.Visible = true;
                pnlDevolucionInfoBanner.BackColor = Color.FromArgb(255, 243, 224);
                lblDevolucionBannerTexto.ForeColor = Color.FromArgb(230, 81, 0);
                lblDevolucionBannerTexto.Text = "PENDIENTE: Guarde o confirme el alquiler para habilitar los procesos de retorno.";
                lblDevTitulo.Text = "Inspección y Retorno de Entrada del Bien";

                txtDevolucionKm.ReadOnly = true;
                cboDevolucionEstadoFisico.Enabled = false;
                txtDevolucionObs.ReadOnly = true;
                btnRegistrarDevolucion.Visible = false;
                return;
            }

            string estado = _alquilerActual.Estado_Id ?? "Borrador";

            // Returned, liquidated and closed rentals show the stored return inspection read-only.
            if (estado == "Devuelto" || estado == "Liquidado" || estado == "Cerrado")
            {
                DataTable dtInsp = _alquileresBLL.ObtenerInspeccion(EmpresaId, _alquilerActual.Alquiler_Id, "Devolucion");
                // The defaults are the current time and the current user, used only when no return
                // inspection row exists.
                DateTime fechaRecepcionVal = DateTime.Now;
                string inspectorRecibo = NombreUsuario;

                string kmGuardado = "";
                string estadoGuardado = "Excelente";
                string obsGuardado = "";

                if (dtInsp != null && dtInsp.Rows.Count > 0)
                {
                    var dr = dtInsp.Rows[0];
                    // The receipt date comes from Fecha_Devolucion_Real first, then
                    // Fecha_Inspeccion, and otherwise stays at the current time.
                    if (dr["Fecha_Devolucion_Real"] != DBNull.Value) fechaRecepcionVal = Convert.ToDateTime(dr["Fecha_Devolucion_Real"]);
                    else if (dr["Fecha_Inspeccion"] != DBNull.Value) fechaRecepcionVal = Convert.ToDateTime(dr["Fecha_Inspeccion"]);

                    // The receiving user is taken from Usuario_Recibe, then Usuario_Inspector,
                    // then Adicionado_Por.
                    inspectorRecibo = dr["Usuario_Recibe"]?.ToString();
                    if (string.IsNullOrEmpty(inspectorRecibo)) inspectorRecibo = dr["Usuario_Inspector"]?.ToString();
                    if (string.IsNullOrEmpty(inspectorRecibo)) inspectorRecibo = dr["Adicionado_Por"]?.ToString();

                    kmGuardado = dr["Kilometraje"] != DBNull.Value ? dr["Kilometraje"].ToString() : "";
                    estadoGuardado = dr["Estado_Fisico"]?.ToString() ?? "Excelente";
                    obsGuardado = dr["Detalle_Observaciones"]?.ToString() ?? "";
                }

                txtDevolucionKm.Text = kmGuardado;
                txtDevolucionKm.ReadOnly = true;

                cboDevolucionEstadoFisico.SelectedItem = estadoGuardado;
                cboDevolucionEstadoFisico.Enabled = false;

                txtDevolucionObs.Text = obsGuardado;
                txtDevolucionObs.ReadOnly = true;

                // A blue banner records when and by whom the item was received, and the register
                // button is hidden.
                pnlDevolucionInfoBanner.Visible = true;
                pnlDevolucionInfoBanner.BackColor = Color.FromArgb(227, 242, 253);
                lblDevolucionBannerTexto.ForeColor = Color.FromArgb(21, 101, 192);
                lblDevolucionBannerTexto.Text = $"✓ ARTÍCULO RETORNADO Y RECIBIDO EN FECHA: {fechaRecepcionVal:dd/MM/yyyy hh:mm tt}\n" +
                                                 $"Recibido / Inspeccionado Por: {inspectorRecibo} | Estado: Activo reingresado a inventario.";

                lblDevTitulo.Text = "Registro Histórico de Retorno y Devolución (Completado)";
                lblDevTitulo.ForeColor = ColorTokens.Info;
                btnRegistrarDevolucion.Visible = false;
            }
            else if (estado == "En_Alquiler" || estado == "Entregado" || estado == "Extendido")
            {
                // Only rentals currently with the customer (En_Alquiler, Entregado, Extendido)
                // unlock the return fields and show an enabled register button.
                pnlDevolucionInfoBanner.Visible = false;
                lblDevTitulo.Text = "Inspección y Retorno de Entrada del Bien";
                lblDevTitulo.ForeColor = ColorTokens.Primary;
                txtDevolucionKm.ReadOnly = false;
                cboDevolucionEstadoFisico.Enabled = true;
                txtDevolucionObs.ReadOnly = false;
                btnRegistrarDevolucion.Visible = true;
                btnRegistrarDevolucion.Enabled = true;
            }
            else
            {
                // Every other state, including Borrador and any state not listed above, gets an
                // orange banner sending the user to the delivery tab, with all return fields
                // locked.
                pnlDevolucionInfoBanner.Visible = true;
                pnlDevolucionInfoBanner.BackColor = Color.FromArgb(255, 243, 224);
                lblDevolucionBannerTexto.ForeColor = Color.FromArgb(230, 81, 0);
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
