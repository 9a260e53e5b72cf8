/*
 * Holds the action handlers of the electronic invoicing center form. These cover saving
 * certification stages, moving from checklist rows to their target tab and control, and recording
 * manual confirmations. They also embed the test-set and simulation forms when their tabs are
 * selected, and load and act on the e-CF receipt monitor (TrackId query, resend, printed preview,
 * QR detail). The rest load audit grids and open NCF sequence administration or the BackOffice web
 * page. All handlers share the current context (_ctxActual), the permission set
 * (_permisosActuales), the operational connection (_dbOperativo) and the selected row of each
 * grid. Most handlers that write data then call EvaluarYSincronizarTodo(registrarSnapshot: false)
 * so the rest of the center reflects the change.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;
using IxteTro.DGII.Centro;
using DralaZo.Controles;
using DralaZo.Forms;
using DralaZo.Servicios;
using DralaZo.Servicios.Fiscal;
using DralaZo.Temas;
using MireRio.AdministracionEmpresas;
using UtilityTools.Util.QrCode;
using ColumnStyle = System.Windows.Forms.ColumnStyle;
using FlowDirection = System.Windows.Forms.FlowDirection;
using RowStyle = System.Windows.Forms.RowStyle;
using ScrollBars = System.Windows.Forms.ScrollBars;
using SizeType = System.Windows.Forms.SizeType;
using TextBox = System.Windows.Forms.TextBox;
using CheckBox = System.Windows.Forms.CheckBox;
using ComboBox = System.Windows.Forms.ComboBox;
using DataGridView = System.Windows.Forms.DataGridView;
using DateTimePicker = System.Windows.Forms.DateTimePicker;
using FlowLayoutPanel = System.Windows.Forms.FlowLayoutPanel;
using TabPage = System.Windows.Forms.TabPage;
using TextBoxBase = System.Windows.Forms.TextBoxBase;
using TableLayoutPanel = System.Windows.Forms.TableLayoutPanel;
using Label = System.Windows.Forms.Label;
using Color = System.Drawing.Color;
using Image = System.Drawing.Image;
using ProcessStartInfo = System.Diagnostics.ProcessStartInfo;
using Process = System.Diagnostics.Process;
using Uri = System.Uri;
using UriKind = System.UriKind;
using IButtonControl = System.Windows.Forms.IButtonControl;
using VelreFenDAL;
using UtilityTools.Net.Models;
using WelneRa.DGII.ConsultaResultado;
using DralaZo.Enums;
using IxteTro.DGII;
using Padding = System.Windows.Forms.Padding;
using DataDB = VelreFenDAL.DataDB;

namespace MireRio.FacturacionElectronica;

public partial class FormCentroFacturacionElectronica : ERPFromSuperBase
{
    // ── Certificación ────────────────────────────────────────────────────────

    private void GuardarEtapaCertificacion()
    {
        // Works on the stage bound to the selected row; with no selection, or a row of another
        // type, it returns without saving or showing anything.
        if (_dgvEtapas?.CurrentRow?.DataBoundItem is not EtapaCertificacionDGIIDto etapa) return;
        try
        {
            // The request is built from the stage editor controls. The issuing mode falls back to
            // "EMISOR_PROPIO" when no configuration is loaded, and free-text fields are trimmed
            // before saving.
            var req = new ActualizarEtapaCertificacionRequest
            {
                EmpresaId = _ctxActual.EmpresaId,
                NumeroEtapa = etapa.NumeroEtapa,
                ModalidadEmision = _configActual?.ModalidadEmision ?? "EMISOR_PROPIO",
                Estado = FacturacionElectronicaCertificacionService.ParsearEstado(_cboEtapaEstado.SelectedItem?.ToString()),
                Evidencia = _txtEtapaEvidencia.Text.Trim(),
                ResultadoPruebas = _txtEtapaResultado.Text.Trim(),
                Observaciones = _txtEtapaObs.Text.Trim(),
                FechaEjecucion = _dtpEtapaFecha.Value,
                ConfirmacionManualExplicita = _chkConfirmarValidadoDGII.Checked
            };
            // Saving comes before re-evaluation so the synchronization reads the updated stage;
            // the status label changes only after both succeed.
            FacturacionElectronicaCertificacionService.ActualizarEtapaCertificacion(_dbOperativo, _ctxActual, req);
            EvaluarYSincronizarTodo(registrarSnapshot: false);
            _lblEstadoOperacion.Text = $"Etapa {etapa.NumeroEtapa} actualizada.";
        }
        catch (Exception ex)
        {
            // A failure in parsing, saving or re-evaluation ends here, and the status label keeps
            // its previous text.
            MostrarMensajeControlado("No se pudo actualizar la etapa: " + ex.Message, "Certificación DGII", MessageBoxIcon.Warning);
        }
    }

    /// <summary>
    /// Switches to the tab named by the selected stage; a blank destination leaves the current tab
    /// selected.
    /// </summary>
    private void NavegarEtapaSeleccionada()
    {
        if (_dgvEtapas?.CurrentRow?.DataBoundItem is not EtapaCertificacionDGIIDto etapa) return;
        if (!string.IsNullOrWhiteSpace(etapa.PestanaDestinoERP)) SeleccionarPestana(etapa.PestanaDestinoERP);
    }

    /// <summary>
    /// Moves from a checklist item to its destination tab and, when one is named, to the control
    /// that needs attention.
    /// </summary>
    private void NavegarCheckSeleccionado()
    {
        if (_dgvChecklist?.CurrentRow?.DataBoundItem is not ItemChecklistECFDto item) return;
        if (!string.IsNullOrWhiteSpace(item.PestanaDestino))
        {
            SeleccionarPestana(item.PestanaDestino);
            if (!string.IsNullOrWhiteSpace(item.ControlDestino))
            {
                // Controls.Find with searchAllChildren true searches the whole control tree by
                // Name, including nested tabs and panels; only the first match is used, and focus
                // is attempted after the tab switch so the target can accept it.
                var ctrl = Controls.Find(item.ControlDestino, true).FirstOrDefault();
                if (ctrl != null && ctrl.CanFocus) ctrl.Focus();
            }
        }
    }

    private void AbrirDialogoConfirmacionManual()
    {
        // The permission is checked before the selection, so users without
        // ECF_CERTIFICACION_GESTIONAR never see the dialog.
        if (!_permisosActuales.TienePermiso("ECF_CERTIFICACION_GESTIONAR"))
        {
            MostrarMensajeControlado("Requiere permiso ECF_CERTIFICACION_GESTIONAR para registrar confirmaciones manuales.", "Permiso requerido", MessageBoxIcon.Warning);
            return;
        }
        if (_dgvChecklist?.CurrentRow?.DataBoundItem is not ItemChecklistECFDto item)
        {
            MostrarMensajeControlado("Seleccione una comprobación manual de la lista.", "Checklist", MessageBoxIcon.Information);
            return;
        }
        // The dialog is built in code and disposed when the method returns, including after the
        // save below.
        using var dlg = new Form
        {
            Text = $"Confirmación Manual — {item.Codigo}",
            Width = 540, Height = 290,
            StartPosition = FormStartPosition.CenterParent,
            FormBorderStyle = FormBorderStyle.FixedDialog,
            MaximizeBox = false, MinimizeBox = false,
            BackColor = ColorTokens.Background
        };
        var layout = new TableLayoutPanel { Dock = DockStyle.Fill, Padding = new Padding(14), ColumnCount = 1, RowCount = 5 };
        layout.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100f));
        // A MaximumSize width of 490 with height 0 makes the label wrap at 490 pixels and grow
        // vertically as needed.
        var lblInfo = new VelreFenLabel { Text = item.Nombre + "\nEstado a registrar: Correcto (requiere evidencia verificable).", AutoSize = true, MaximumSize = new System.Drawing.Size(490, 0) };
        // Prefilled with any evidence already recorded, so the user can edit it rather than retype
        // it.
        var txtEvidencia = new VelreFenTextBox { Width = 490, Text = item.EvidenciaManual ?? string.Empty };
        var btnOk = CrearBoton("Confirmar con evidencia", VelreFenButtonStyle.Success, TbTipoBoton.Grabar, 210);
        // Giving each button a DialogResult makes ShowDialog close and return that value;
        // AcceptButton and CancelButton below map Enter and Esc to them.
        btnOk.DialogResult = DialogResult.OK;
        var btnCancelar = CrearBoton("Cancelar", VelreFenButtonStyle.Ghost, TbTipoBoton.Cancelar, 120);
        btnCancelar.DialogResult = DialogResult.Cancel;
        // With RightToLeft flow the first control added (Cancelar) sits at the far right, and
        // Confirmar ends up to its left.
        var pnl = new FlowLayoutPanel { AutoSize = true, FlowDirection = FlowDirection.RightToLeft, Dock = DockStyle.Top };
        pnl.Controls.Add(btnCancelar);
        pnl.Controls.Add(btnOk);
        layout.Controls.Add(lblInfo, 0, 0);
        layout.Controls.Add(CrearLabelInline("Evidencia documental / referencia oficial DGII:"), 0, 1);
        layout.Controls.Add(txtEvidencia, 0, 2);
        layout.Controls.Add(pnl, 0, 3);
        dlg.Controls.Add(layout);
        dlg.AcceptButton = btnOk;
        dlg.CancelButton = btnCancelar;
        // Cancelling or closing the window leaves the checklist item unchanged.
        if (dlg.ShowDialog(this) != DialogResult.OK) return;
        try
        {
            // The confirmed state is always Correcto, whatever the item's current state; a service
            // exception is shown with its own message only.
            FacturacionElectronicaChecklistService.ConfirmarValidacionManual(_dbOperativo, _ctxActual, new ConfirmacionManualChecklistDto
            {
                EmpresaId = _ctxActual.EmpresaId,
                CodigoCheck = item.Codigo,
                EstadoConfirmado = EstadoChecklistECF.Correcto,
                Evidencia = txtEvidencia.Text.Trim()
            });
            EvaluarYSincronizarTodo(registrarSnapshot: false);
        }
        catch (Exception ex)
        {
            MostrarMensajeControlado(ex.Message, "Confirmación manual", MessageBoxIcon.Warning);
        }
    }

    // ── Integración con paneles certificados ─────────────────────────────────

    private async Task AlCambiarTabAsync()
    {
        // Loads tab content on demand: each named tab triggers its loader, and any other tab does
        // nothing.
        if (_tabPrincipal?.SelectedTab == null || _ctxActual == null) return;
        string name = _tabPrincipal.SelectedTab.Name;
        if (name == "tabSetsPruebas") MontarSetPruebasEmbebido();
        else if (name == "tabPaso4") await MontarPaso4EmbebidoAsync();
        else if (name == "tabComprobantes") CargarComprobantes();
        else if (name == "tabAuditoria") CargarAuditoriaYHistorial();
    }

    private void MontarSetPruebasEmbebido()
    {
        if (!_permisosActuales.TienePermiso("ECF_CENTRO_VER")) return;
        // Embedding needs a concrete DataDB; otherwise a fallback label is shown in place of the
        // form.
        if (_dbOperativo is not DataDB db)
        {
            _lblFallbackSetPruebas.Visible = true;
            return;
        }
        // The embedded form is created once and reused on later visits; it is recreated only after
        // it has been disposed.
        if (_frmSetPruebasEmbebido == null || _frmSetPruebasEmbebido.IsDisposed)
        {
            _lblFallbackSetPruebas.Visible = false;
            // TopLevel = false is required before a Form can be added to a panel's Controls;
            // WinForms rejects adding a top-level form as a child control.
            _frmSetPruebasEmbebido = new FormAdminEmpresasSetPruebasDGII(_ctxActual.EmpresaId, modoEmbebido: true)
            {
                TopLevel = false,
                Dock = DockStyle.Fill,
                objDB = db,
                objUtil = objUtil,
                EmpresaId = _ctxActual.EmpresaId,
                OficinaId = _ctxActual.OficinaId,
                NombreUsuario = _ctxActual.NombreUsuario,
                DtMenu = _ctxActual.DtMenu
            };
            _pnlHostSetPruebas.Controls.Add(_frmSetPruebasEmbebido);
            _frmSetPruebasEmbebido.Show();
            _frmSetPruebasEmbebido.BringToFront();
        }
        // Runs on every visit, including right after creation, so the embedded form follows
        // company changes. Its edit permissions are re-applied each time from
        // ECF_SETS_PRUEBAS_GESTIONAR.
        _frmSetPruebasEmbebido.CambiarEmpresa(_ctxActual.EmpresaId);
        _frmSetPruebasEmbebido.AplicarPermisosCentro(_permisosActuales.TienePermiso("ECF_SETS_PRUEBAS_GESTIONAR"));
    }

    /// <summary>
    /// Same hosting pattern as the test-set form, except the company change is awaited and only
    /// applied to an existing instance. A new instance gets the company through its constructor.
    /// </summary>
    private async Task MontarPaso4EmbebidoAsync()
    {
        if (!_permisosActuales.TienePermiso("ECF_CENTRO_VER")) return;
        if (_dbOperativo is not DataDB db)
        {
            _lblFallbackPaso4.Visible = true;
            return;
        }
        if (_frmPaso4Embebido == null || _frmPaso4Embebido.IsDisposed)
        {
            _lblFallbackPaso4.Visible = false;
            _frmPaso4Embebido = new FormCertificacionSimulacionDGII(_ctxActual.EmpresaId, modoEmbebido: true)
            {
                TopLevel = false,
                Dock = DockStyle.Fill,
                objDB = db,
                objUtil = objUtil,
                EmpresaId = _ctxActual.EmpresaId,
                OficinaId = _ctxActual.OficinaId,
                NombreUsuario = _ctxActual.NombreUsuario,
                DtMenu = _ctxActual.DtMenu
            };
            _pnlHostPaso4.Controls.Add(_frmPaso4Embebido);
            _frmPaso4Embebido.Show();
            _frmPaso4Embebido.BringToFront();
        }
        else
        {
            await _frmPaso4Embebido.CambiarEmpresaExternaAsync(_ctxActual.EmpresaId);
        }
        // Edit rights for the embedded simulation come from ECF_SIMULACION_EJECUTAR, re-evaluated
        // on every visit.
        _frmPaso4Embebido.AplicarPermisosCentro(_permisosActuales.TienePermiso("ECF_SIMULACION_EJECUTAR"));
    }

    // ── Monitoreo de comprobantes ────────────────────────────────────────────

    private void CargarComprobantes()
    {
        try
        {
            // Without consultation rights the grid is bound to an empty list, so rows loaded
            // earlier are no longer shown.
            if (!_permisosActuales.TienePermiso("ECF_DOCUMENTOS_CONSULTAR"))
            {
                _dgvComprobantes.DataSource = new List<ComprobanteMonitorECFDto>();
                _lblCompKpis.Text = "Acceso restringido a consulta de comprobantes (ECF_DOCUMENTOS_CONSULTAR).";
                return;
            }
            int? tipo = _cboCompTipo.SelectedItem != null && int.TryParse(_cboCompTipo.SelectedItem.ToString(), out int t) ? t : null;
            _ultimoMonitoreo = FacturacionElectronicaMonitorService.ConsultarComprobantes(
                _dbOperativo, _ctxActual, _ctxActual.EmpresaId,
                _dtpCompDesde.Value.Date, _dtpCompHasta.Value.Date.AddDays(1).AddTicks(-1),
                _cboCompOrigen.SelectedItem?.ToString() ?? "Todos",
                tipo, _cboCompEstado.SelectedItem?.ToString() ?? "Todos",
                _txtCompBuscar.Text?.Trim() ?? string.Empty);
            // The result is kept in _ultimoMonitoreo; the grid shows its list and the label below
            // shows its counters.
            _dgvComprobantes.DataSource = _ultimoMonitoreo.Comprobantes;
            _lblCompKpis.Text = $"Total: {_ultimoMonitoreo.Total} | Aceptados: {_ultimoMonitoreo.Aceptados} | Condicional: {_ultimoMonitoreo.AceptadosCondicional} | En proceso: {_ultimoMonitoreo.EnProceso} | Pendiente: {_ultimoMonitoreo.PendientesEnvio} | Contingencia: {_ultimoMonitoreo.PendientesContingencia} | Rechazados: {_ultimoMonitoreo.Rechazados} | Error Com.: {_ultimoMonitoreo.ErroresComunicacion}";
            // Button states are recomputed because the current row may have changed with the new
            // data source.
            ActualizarEstadoBotonesComprobante();
        }
        catch (Exception ex)
        {
            MostrarMensajeControlado("Error al consultar comprobantes electrónicos: " + ex.Message, "Comprobantes e-CF", MessageBoxIcon.Warning);
        }
    }

    /// <summary>
    /// Enables the row actions from the selected receipt and the user's permissions; without a
    /// selection every button is disabled.
    /// </summary>
    private void ActualizarEstadoBotonesComprobante()
    {
        var comp = _dgvComprobantes?.CurrentRow?.DataBoundItem as ComprobanteMonitorECFDto;
        bool puedeConsultar = comp != null && _permisosActuales.TienePermiso("ECF_DOCUMENTOS_CONSULTAR");
        // Resend needs both a recoverable receipt state and ECF_REINTENTOS_EJECUTAR, independently
        // of consultation rights.
        bool puedeReintentar = comp != null && comp.EsRecuperableParaReintento && _permisosActuales.TienePermiso("ECF_REINTENTOS_EJECUTAR");
        // The TrackId query also needs a non-blank TrackId on the receipt.
        _btnCompTrackId.Enabled = puedeConsultar && !string.IsNullOrWhiteSpace(comp?.TrackId);
        _btnCompReintentar.Enabled = puedeReintentar;
        _btnCompPdf.Enabled = puedeConsultar;
        _btnCompQrDetalle.Enabled = puedeConsultar;
    }

    private async Task ConsultarTrackIdSeleccionadoAsync()
    {
        if (_dgvComprobantes?.CurrentRow?.DataBoundItem is not ComprobanteMonitorECFDto comp || string.IsNullOrWhiteSpace(comp.TrackId)) return;
        // The DGII query service is built from a DataDB, so any other connection type only gets an
        // informational message.
        if (_dbOperativo is not DataDB db) { MostrarMensajeControlado("La consulta activa de TrackId requiere conexión DataDB.", "TrackId DGII", MessageBoxIcon.Information); return; }
        try
        {
            Cursor = Cursors.WaitCursor;
            var api = new ServiciosDGII(db, _ctxActual.EmpresaId);
            ServiceResult<RespuestaConsultaTrackId> resultado = await api.ConsultaTrackID(comp.TrackId);
            if (resultado.IsSuccess && resultado.Data != null)
            {
                // A successful answer with a blank state is stored as "Consultado". Saving comes
                // first, then the grid is reloaded so it shows the stored state.
                string estado = string.IsNullOrWhiteSpace(resultado.Data.Estado) ? "Consultado" : resultado.Data.Estado;
                FacturacionElectronicaMonitorService.ActualizarEstadoDesdeConsultaTrackId(_dbOperativo, _ctxActual, _ctxActual.EmpresaId, comp.Origen, comp.IdentificadorId, comp.NCF, comp.TrackId, estado);
                CargarComprobantes();
            }
            else
            {
                // On failure the service message is shown, or a fixed text when it has none.
                MostrarMensajeControlado(resultado.Message ?? "No se obtuvo respuesta de TrackId.", "TrackId DGII", MessageBoxIcon.Warning);
            }
        }
        catch (Exception ex)
        {
            MostrarMensajeControlado("Error consultando TrackId: " + ex.Message, "TrackId DGII", MessageBoxIcon.Error);
        }
        finally
        {
            Cursor = Cursors.Default;
        }
    }

    private async Task ReintentarComprobanteSeleccionadoAsync()
    {
        // Repeats the checks behind the button state, now with explanatory messages, before
        // anything is sent.
        if (_dgvComprobantes?.CurrentRow?.DataBoundItem is not ComprobanteMonitorECFDto comp) return;
        if (!_permisosActuales.TienePermiso("ECF_REINTENTOS_EJECUTAR"))
        {
            MostrarMensajeControlado("Requiere permiso ECF_REINTENTOS_EJECUTAR.", "Permiso requerido", MessageBoxIcon.Warning);
            return;
        }
        if (!comp.EsRecuperableParaReintento)
        {
            MostrarMensajeControlado("Solo se permite reintentar comprobantes en estado recuperable (Pendiente, Contingencia o Error de Comunicación).", "Reintento bloqueado", MessageBoxIcon.Warning);
            return;
        }
        // Without a DataDB connection it returns silently, unlike the TrackId query.
        if (_dbOperativo is not DataDB db) return;
        // Chooses the save procedure from the origin, compared case-insensitively. "COMPRAS" and
        // "DEVOLUCIONES" have their own, and every other origin uses the sales invoice procedure.
        string sp = comp.Origen.ToUpperInvariant() switch
        {
            "COMPRAS" => "SP_COMPRAS_GRABA_FACTURA",
            "DEVOLUCIONES" => "SP_VENTAS_GRABA_DEVOLUCION",
            _ => "SP_VENTAS_GRABA_FACTURA"
        };
        try
        {
            Cursor = Cursors.WaitCursor;
            var svc = new FiscalService(db);
            // The attempt is audited whether it succeeded or not, before the grid reload and the
            // result message. An exception from the send skips the audit and goes to the catch.
            var (ok, msg) = await svc.EnviarDocumentoDGIIAsync(comp.IdentificadorId, comp.TipoNCF, sp, _ctxActual.EmpresaId);
            FacturacionElectronicaMonitorService.RegistrarAuditoriaReintento(_dbOperativo, _ctxActual, _ctxActual.EmpresaId, comp.Origen, comp.IdentificadorId, comp.NCF, ok, msg);
            CargarComprobantes();
            MostrarMensajeControlado(msg, ok ? "Reintento exitoso" : "Reintento fallido", ok ? MessageBoxIcon.Information : MessageBoxIcon.Warning);
        }
        catch (Exception ex)
        {
            MostrarMensajeControlado("Error al reintentar envío: " + ex.Message, "Reintento e-CF", MessageBoxIcon.Error);
        }
        finally
        {
            Cursor = Cursors.Default;
        }
    }

    private async Task AbrirPdfRdlcSeleccionadoAsync()
    {
        if (_dgvComprobantes?.CurrentRow?.DataBoundItem is not ComprobanteMonitorECFDto comp) return;
        if (_dbOperativo is not DataDB db) return;
        // Maps the origin to the document type expected by the export service; note the singular
        // "DEVOLUCION" for returns.
        string tipo = comp.Origen.ToUpperInvariant() switch { "COMPRAS" => "COMPRAS", "DEVOLUCIONES" => "DEVOLUCION", _ => "VENTAS" };
        try
        {
            Cursor = Cursors.WaitCursor;
            var exportSvc = new FacturaPdfExportService(db);
            // An office id of 0 or less is passed as 1, so the preview always receives a positive
            // office.
            await exportSvc.AbrirVistaPreviaDocumentoErpAsync(this, _ctxActual.EmpresaId, Math.Max(1, _ctxActual.OficinaId), _ctxActual.NombreUsuario, tipo, comp.IdentificadorId);
        }
        catch (Exception ex)
        {
            MostrarMensajeControlado("Error al abrir vista previa RDLC: " + ex.Message, "Representación Impresa", MessageBoxIcon.Warning);
        }
        finally
        {
            Cursor = Cursors.Default;
        }
    }

    private void MostrarQrYDiagnosticoComprobante()
    {
        if (_dgvComprobantes?.CurrentRow?.DataBoundItem is not ComprobanteMonitorECFDto comp) return;
        // The dialog is created outside the try so the finally block can dispose it however the
        // method exits.
        var dlg = new Form
        {
            Text = $"Detalle e-CF {comp.NCF}",
            Width = 620,
            Height = 460,
            StartPosition = FormStartPosition.CenterParent,
            BackColor = ColorTokens.Background
        };
        try
        {
            // Two columns at 65/35 percent place the metadata text on the left and the QR image on
            // the right; the close button row spans both.
            var layout = new TableLayoutPanel { Dock = DockStyle.Fill, Padding = new Padding(12), ColumnCount = 2, RowCount = 3 };
            layout.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 65f));
            layout.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 35f));
            layout.RowStyles.Add(new RowStyle(SizeType.Percent, 85f));
            layout.RowStyles.Add(new RowStyle(SizeType.AutoSize));
            var txtMetadata = new TextBox
            {
                Multiline = true,
                ReadOnly = true,
                Dock = DockStyle.Fill,
                ScrollBars = ScrollBars.Vertical,
                BackColor = ColorTokens.Surface,
                ForeColor = ColorTokens.TextPrimary,
                Text = $"Origen: {comp.Origen}\r\nDocumento: {comp.NumeroDocumento} (ID {comp.IdentificadorId})\r\ne-NCF: {comp.NCF}\r\nEstado DGII: {comp.CategoriaEstadoTexto} ({comp.EstadoDGIIRaw})\r\nTrackId: {comp.TrackId}\r\nCódigo Seguridad: {comp.CodigoSeguridad}\r\nFecha Firma: {comp.FechaFirmaDigital}\r\nURL Timbre: {comp.UrlConsultaTimbre}\r\nDiagnóstico Cola: {comp.DetalleErrorCola}"
            };
            var pb = new PictureBox { Dock = DockStyle.Fill, SizeMode = PictureBoxSizeMode.Zoom, BackColor = Color.White };
            if (!string.IsNullOrWhiteSpace(comp.UrlConsultaTimbre))
            {
                // QR generation or image decoding errors are ignored, leaving the picture blank
                // while the metadata is still shown.
                try
                {
                    var qr = new QrCodeGeneratorService();
                    byte[] img = qr.GenerateQrCode(comp.UrlConsultaTimbre);
                    using var ms = new MemoryStream(img);
                    pb.Image = Image.FromStream(ms);
                }
                catch { }
            }
            var btnCerrar = CrearBoton("Cerrar", VelreFenButtonStyle.Ghost, TbTipoBoton.Cancelar, 110);
            // Closing the modal dialog ends ShowDialog; disposal is left to the finally block.
            btnCerrar.Click += (_, _) => dlg.Close();
            layout.Controls.Add(txtMetadata, 0, 0);
            layout.Controls.Add(pb, 1, 0);
            layout.Controls.Add(btnCerrar, 0, 1);
            layout.SetColumnSpan(btnCerrar, 2);
            dlg.Controls.Add(layout);
            dlg.ShowDialog(this);
        }
        finally
        {
            dlg.Dispose();
        }
    }

    // ── Auditoría e historial ────────────────────────────────────────────────

    private void CargarAuditoriaYHistorial()
    {
        // Without ECF_AUDITORIA_CONSULTAR both grids are bound to empty lists rather than keeping
        // old data.
        if (!_permisosActuales.TienePermiso("ECF_AUDITORIA_CONSULTAR"))
        {
            _dgvAuditoria.DataSource = new List<AuditoriaECFDto>();
            _dgvHistorialVerif.DataSource = new List<HistorialVerificacionECFDto>();
            return;
        }
        string? tipo = _cboAudTipo.SelectedItem?.ToString();
        if (string.Equals(tipo, "Todos", StringComparison.OrdinalIgnoreCase)) tipo = null;

        // Uses the same end-of-day upper bound as the receipt monitor; the count returned through
        // the out parameter is discarded.
        _dgvAuditoria.DataSource = FacturacionElectronicaAuditoriaService.ConsultarAuditoria(
            _dbOperativo, _ctxActual.EmpresaId,
            _dtpAudDesde.Value.Date, _dtpAudHasta.Value.Date.AddDays(1).AddTicks(-1),
            tipo, null, _txtAudBuscar.Text?.Trim(), out _, 300);

        // The verification history ignores the date range, type and search filters above.
        _dgvHistorialVerif.DataSource = FacturacionElectronicaAuditoriaService.ConsultarHistorialVerificaciones(_dbOperativo, _ctxActual.EmpresaId, out _, 100);
    }

    // ── Funciones de administración certificadas ──────────────────────────────

    private void AbrirOficinasNCF()
    {
        try
        {
            // The as cast hands the dialog null when the operational connection is not a DataDB.
            using var frm = new FormOficinasNCF
            {
                objDB = _dbOperativo as DataDB,
                objUtil = objUtil,
                EmpresaId = _ctxActual.EmpresaId,
                OficinaId = _ctxActual.OficinaId,
                NombreUsuario = _ctxActual.NombreUsuario,
                DtMenu = _ctxActual.DtMenu
            };
            frm.ShowDialog(this);
            // Re-evaluates after the dialog closes, whatever result it returned, so changes made
            // there are picked up.
            EvaluarYSincronizarTodo(registrarSnapshot: false);
        }
        catch (Exception ex)
        {
            MostrarMensajeControlado("No se pudo abrir Administración de Secuencias NCF: " + ex.Message, "Secuencias NCF", MessageBoxIcon.Warning);
        }
    }

    private void AbrirVinculacionWebExterno()
    {
        // The base URL comes first from the text box, then the configured BackOffice URL, then the
        // API URL. Because ?? only skips null, an empty BackOfficeUrl stops the fallback and leads
        // to the silent return.
        string? baseUrl = _txtBackOfficeUrl?.Text?.Trim();
        if (string.IsNullOrWhiteSpace(baseUrl)) baseUrl = _configActual?.BackOfficeUrl ?? _configActual?.ApiUrl;
        if (string.IsNullOrWhiteSpace(baseUrl)) return;
        // Trailing slashes are trimmed before the path is appended, so a base ending in "/" yields
        // one slash before "Integraciones". Only absolute http or https results are accepted.
        if (!Uri.TryCreate(baseUrl.TrimEnd('/') + "/Integraciones/VinculacionEmpresas", UriKind.Absolute, out Uri? uri) || (uri.Scheme != Uri.UriSchemeHttp && uri.Scheme != Uri.UriSchemeHttps))
        {
            MostrarMensajeControlado("La URL de BackOffice configurada no es válida.", "BackOffice Web", MessageBoxIcon.Warning);
            return;
        }
        // UseShellExecute = true lets the operating system open the address with its default
        // handler for the scheme.
        Process.Start(new ProcessStartInfo { FileName = uri.AbsoluteUri, UseShellExecute = true });
    }
}
