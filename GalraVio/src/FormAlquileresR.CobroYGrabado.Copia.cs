/*
 * Collects payment for a rental, shows its official invoice, prints its ticket, saves it, maps
 * keyboard shortcuts, applies theme colors and disposes the form. Every action reads or writes the
 * shared _alquilerActual rental. Grabar fills it from the sidebar controls, checks unit
 * availability and saves it through _alquileresBLL, which returns the rental number and id. The
 * collection, invoice and ticket actions all require a saved rental (Alquiler_Id above zero).
 * Collection also runs a stored procedure inside an objDB transaction that stages the client's
 * pending invoices under a temporary id, and the group collection form then reads them by that id.
 */
using Microsoft.VisualBasic;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using System.Windows.Forms;
using DralaZo.Forms;
using DralaZo.Controles;
using DralaZo.Utilidades;
using DralaZo.Temas;
using IxteTro.Alquileres;
using VelreFenDAL;
using WelneRa;
using VelreFenERPFacturas;
using GalraVio;

namespace GalraVio
{
    public partial class FormAlquileresR : ERPFormRegistro
    {
        /// <summary>
        /// Guards run in order: saved rental, valid client, pending deposit, official invoice. Only
        /// after all of them pass is the invoice collection staged and opened.
        /// </summary>
        private void EjecutarCobro()
        {
            if (_alquilerActual == null || _alquilerActual.Alquiler_Id <= 0)
            {
                objUtil.MostrarMensajeAdvertencia("Debe guardar el alquiler antes de registrar un cobro.");
                return;
            }

            int clienteId = _alquilerActual.Entidad_Id;
            if (clienteId <= 0)
            {
                objUtil.MostrarMensajeAdvertencia("El alquiler no tiene un cliente válido asociado.");
                return;
            }

            // A deposit counts as pending only when one is required and less than that was
            // received. For example, required 5000 and received 2000 gives a pending 3000 in the
            // prompt.
            if (_alquilerActual.Total_Deposito_Requerido > 0 && _alquilerActual.Total_Deposito_Recibido < _alquilerActual.Total_Deposito_Requerido)
            {
                decimal depPendiente = _alquilerActual.Total_Deposito_Requerido - _alquilerActual.Total_Deposito_Recibido;
                var res = objUtil.MostrarMensajePregunta($"El depósito de garantía requerido (RD$ {_alquilerActual.Total_Deposito_Requerido:N2}) está pendiente (Recibido: RD$ {_alquilerActual.Total_Deposito_Recibido:N2}, Pendiente: RD$ {depPendiente:N2}).\n\n¿Desea registrar el cobro del depósito inicial ahora?");
                // Choosing Yes records the deposit and ends here without opening invoice
                // collection. Choosing No falls through to the invoice checks.
                if (res == DialogResult.Yes)
                {
                    RegistrarCobroDepositoDirecto();
                    return;
                }
            }

            if (!_alquilerActual.Factura_Id.HasValue || _alquilerActual.Factura_Id.Value <= 0)
            {
                var result = objUtil.MostrarMensajePregunta("El alquiler no cuenta con una factura oficial emitida aún.\n¿Desea confirmar el alquiler y generar la factura oficial ahora?");
                if (result == DialogResult.Yes)
                {
                    EjecutarConfirmacionFacturacion();
                    // Factura_Id is checked again because confirmation may finish without issuing
                    // an invoice. In that case collection stops quietly instead of running against
                    // a missing invoice.
                    if (!_alquilerActual.Factura_Id.HasValue || _alquilerActual.Factura_Id.Value <= 0)
                    {
                        return;
                    }
                }
                else
                {
                    return;
                }
            }

            try
            {
                this.Cursor = Cursors.WaitCursor;
                // The temporary id tags the rows the procedure stages. The same id is passed to
                // the error form or the collection form so they read exactly this batch.
                string tempId = objUtil.GetTemporalID();
                // The client id (Entidad_Id), not the rental id, is sent. Collection therefore
                // covers the client's invoices with pending balance, as the zero-row message below
                // states.
                var parametros = new List<Parametro>
                {
                    new Parametro("Id", clienteId.ToString()),
                    new Parametro("IdentificadorTemp", tempId),
                    new Parametro("Autor", NombreUsuario),
                    new Parametro("empresaId", EmpresaId)
                };

                objDB.IniciarTransaccion();
                // The returned count picks the outcome: below zero means errors, zero means
                // nothing pending, and above zero means invoices were staged for collection.
                int filasInsertadas = objDB.EjecutarSP("SP_CAJA_RECIBO_GRUPO_ATEMPORAL", parametros);

                // On failure this returns without calling ConfirmarTransaccion. The transaction is
                // never confirmed on this path, and the error form reads the messages through the
                // same objDB before the finally below rolls it back.
                if (filasInsertadas < 0)
                {
                    using (var frmErrores = new ERPFormMensajeErrores())
                    {
                        frmErrores.TemporalId = tempId;
                        frmErrores.objDB = this.objDB;
                        frmErrores.objUtil = this.objUtil;
                        frmErrores.ShowDialog();
                    }
                    return;
                }

                objDB.ConfirmarTransaccion();

                if (filasInsertadas > 0)
                {
                    using (var frmCobroGrupo = new FormFactCobroPorGrupoR())
                    {
                        frmCobroGrupo.EmpresaId = this.EmpresaId;
                        frmCobroGrupo.OficinaId = this.OficinaId;
                        frmCobroGrupo.NombreUsuario = this.NombreUsuario;
                        frmCobroGrupo.CajaMetodoImprime = this.CajaMetodoImprime;
                        frmCobroGrupo.LogoEmpresa = this.LogoEmpresa;
                        frmCobroGrupo.VALOR_ID = clienteId.ToString();
                        frmCobroGrupo.temporalID = tempId;
                        frmCobroGrupo.esNuevo = false;
                        frmCobroGrupo.EnEjecusion = true;
                        frmCobroGrupo.ShowDialog();
                    }
                    // Once the collection form closes, the rental is reloaded by id so its
                    // balances and invoice state show what was just paid.
                    CargarAlquilerExistente(_alquilerActual.Alquiler_Id);
                }
                else
                {
                    objUtil.MostrarMensajeInformacion($"El cliente '{_alquilerActual.Nombre_Cliente}' no tiene facturas con balance pendiente.");
                }
            }
            catch (Exception ex)
            {
                objUtil.MostrarMensajeError($"Error al abrir cobranza de facturas: {ex.Message}");
            }
            finally
            {
                // This runs on every exit from the try, whether it succeeded, returned early or
                // threw. The cursor is reset here as well.
                objDB?.CancelarTransaccion();
                this.Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// Shows invoice details for the saved rental. It needs both a rental id and an invoice id
        /// before it queries anything.
        /// </summary>
        private void EjecutarVerFactura()
        {
            if (_alquilerActual == null || _alquilerActual.Alquiler_Id <= 0)
            {
                objUtil.MostrarMensajeAdvertencia("Debe guardar el alquiler antes de consultar su factura.");
                return;
            }

            if (!_alquilerActual.Factura_Id.HasValue || _alquilerActual.Factura_Id.Value <= 0)
            {
                objUtil.MostrarMensajeAdvertencia("Este alquiler no cuenta con una factura emitida aún.\nPresione 'Confirmar / Facturar' para emitirla.");
                return;
            }

            try
            {
                // The lookup is keyed by company and rental id, not by Factura_Id. Only the first
                // returned row is displayed.
                var dtFac = _alquileresBLL.FacturaBridge.ConsultarFacturaAlquiler(EmpresaId, _alquilerActual.Alquiler_Id);
                if (dtFac != null && dtFac.Rows.Count > 0)
                {
                    var f = dtFac.Rows[0];
                    // Convert.ToDateTime and Convert.ToDecimal throw on DBNull, so a null date or
                    // amount column ends in the error message below, not in this summary.
                    string info = $"DETALLE DE FACTURA OFICIAL DE ALQUILER:\n\n" +
                                  $"Factura No.: {f["Factura_Numero"]}\n" +
                                  $"NCF: {f["NCF"]}\n" +
                                  $"Fecha de Emisión: {Convert.ToDateTime(f["Factura_Fecha"]):dd/MM/yyyy hh:mm tt}\n" +
                                  $"Subtotal: RD$ {Convert.ToDecimal(f["Sub_Total"]):N2}\n" +
                                  $"ITBIS: RD$ {Convert.ToDecimal(f["Itbis"]):N2}\n" +
                                  $"Total Factura: RD$ {Convert.ToDecimal(f["Total_Factura"]):N2}\n" +
                                  $"Saldo CXC Pendiente: RD$ {Convert.ToDecimal(f["Saldo_CXC"]):N2}\n" +
                                  $"Estatus Factura: {f["Estatus"]}";
                    objUtil.MostrarMensajeInformacion(info, $"Factura #{f["Factura_Numero"]}");
                }
                else
                {
                    // When the query returns no rows, it falls back to the invoice id and NCF
                    // already held on the rental, showing "N/A" if NCF is null.
                    objUtil.MostrarMensajeInformacion($"Factura No. {_alquilerActual.Factura_Id.Value}\nNCF: {_alquilerActual.NCF ?? "N/A"}", "Factura Asociada");
                }
            }
            catch (Exception ex)
            {
                objUtil.MostrarMensajeError($"Error al consultar factura: {ex.Message}");
            }
        }

        /// <summary>
        /// Sends the rental's ticket to the printer. A false result and an exception give different
        /// messages: a warning and an error.
        /// </summary>
        private void EjecutarImpresionTicket()
        {
            if (_alquilerActual == null || _alquilerActual.Alquiler_Id <= 0)
            {
                objUtil.MostrarMensajeAdvertencia("Debe guardar el alquiler antes de imprimir el ticket.");
                return;
            }

            try
            {
                bool enviado = _alquileresBLL.TicketPrinter.ImprimirTicketAlquiler(EmpresaId, _alquilerActual.Alquiler_Id);
                if (enviado)
                {
                    objUtil.MostrarMensajeInformacion("Ticket de comprobante de alquiler enviado a la impresora térmica.");
                }
                else
                {
                    objUtil.MostrarMensajeAdvertencia("No se pudo enviar el ticket a la impresora.");
                }
            }
            catch (Exception ex)
            {
                objUtil.MostrarMensajeError($"Error al imprimir ticket: {ex.Message}");
            }
        }

        /// <summary>
        /// Assumes _alquilerActual is not null, because it is written to before any check. It
        /// returns true only when the save succeeds. Failing the availability check or the save
        /// shows a message and returns false.
        /// </summary>
        public bool Grabar()
        {
            _alquilerActual.Empresa_Id = EmpresaId;
            // An OficinaId of zero or below is stored as office 1. For example, OficinaId 0
            // becomes 1, and OficinaId 4 stays 4.
            _alquilerActual.Oficina_Id = OficinaId > 0 ? OficinaId : 1;
            _alquilerActual.Fecha_Inicio = dtpFechaInicio.Value;
            _alquilerActual.Fecha_Fin = dtpFechaFin.Value;
            _alquilerActual.Nombre_Cliente = txtNombreCliente.Text;
            _alquilerActual.CedulaRNC = txtCedulaRNC.Text;
            _alquilerActual.Telefonos = txtTelefonoCliente.Text;
            _alquilerActual.Direccion = txtDireccionCliente.Text;
            _alquilerActual.Contrato_Aceptado = chkContratoAceptado.Checked;

            // Tipo_NCF changes only when the combo's value parses as an integer. Otherwise the
            // rental keeps its earlier NCF type.
            if (cboTipoNCF.SelectedValue != null && int.TryParse(cboTipoNCF.SelectedValue.ToString(), out int ncfId))
            {
                _alquilerActual.Tipo_NCF = ncfId;
            }

            // A cash register is looked up only when none is assigned yet. If the user has no open
            // register, Caja_Id stays unset and the save still goes ahead.
            if (!_alquilerActual.Caja_Id.HasValue || _alquilerActual.Caja_Id.Value <= 0)
            {
                var cajaActiva = new AlquileresCajaFacturaService(objDB).ObtenerCajaAbiertaUsuario(EmpresaId, NombreUsuario);
                if (cajaActiva.TieneCajaAbierta)
                {
                    _alquilerActual.Caja_Id = cajaActiva.CajaId;
                }
            }

            // Totals are recalculated before validation and saving, so what gets saved matches the
            // current lines and dates.
            RecalcularTotales();

            if (_detallesList != null && _detallesList.Count > 0)
            {
                foreach (var d in _detallesList)
                {
                    // Only lines with a unit id above zero are checked. The current Alquiler_Id is
                    // passed along with the picker dates. The first unit that fails stops the save
                    // and shows that check's message.
                    if (d.Unidad_Id.HasValue && d.Unidad_Id.Value > 0)
                    {
                        if (!_alquileresBLL.DisponibilidadEngine.ValidarDisponibilidadUnidad(EmpresaId, d.Unidad_Id.Value, dtpFechaInicio.Value, dtpFechaFin.Value, out string mensajeError, _alquilerActual.Alquiler_Id))
                        {
                            objUtil.MostrarMensajeAdvertencia(mensajeError);
                            return false;
                        }
                    }
                }
            }

            // On success the BLL returns the rental number and id, which are copied back so later
            // saves and actions work against the stored record.
            if (_alquileresBLL.GuardarAlquiler(_alquilerActual, _detallesList, NombreUsuario, out string numero, out int IdGenerado, out string mensaje1))
            {
                _alquilerActual.Numero = numero;
                _alquilerActual.Alquiler_Id = IdGenerado;
                lblNumeroAlquiler.Text = $"ALQUILER: {numero}";

                objUtil.MostrarMensajeInformacion($"Alquiler {numero} guardado correctamente.");
                // The badge, contract preview and history are refreshed after the ids are set,
                // because they depend on the saved rental.
                ActualizarBadgeEstado(_alquilerActual.Estado_Id);
                GenerarVistaPreviaContrato();
                CargarHistorial();
                return true;
            }
            else
            {
                objUtil.MostrarMensajeError($"No se pudo guardar el alquiler: {mensaje1}");
                return false;
            }
        }

        /// <summary>
        /// Turns Grabar's result into 1 for saved and 0 for not saved. Nothing is awaited, so the
        /// save runs synchronously on the caller's thread.
        /// </summary>
        public override async Task<int> GrabarDatos()
        {
            if (Grabar())
                return 1;
            return 0;
        }

        /// <summary>
        /// Each shortcut fires only while its matching button is enabled, so keys follow the same
        /// availability rules as the buttons. Returning true consumes the key. Otherwise it goes on
        /// to the base handling.
        /// </summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            switch (keyData)
            {
                case Keys.F2:
                    if (btnBuscarCliente.Enabled)
                    {
                        BuscarClienteModal();
                        return true;
                    }
                    break;
                case Keys.F3:
                    if (btnAgregarProducto.Enabled)
                    {
                        AgregarProductoModal();
                        return true;
                    }
                    break;
                case Keys.F5:
                    if (btnGenerarContrato.Enabled)
                    {
                        GenerarVistaPreviaContrato();
                        return true;
                    }
                    break;
                case Keys.F9:
                    if (btnAccionConfirmar.Enabled)
                    {
                        EjecutarConfirmacionFacturacion();
                        return true;
                    }
                    break;
                // Control combined with P or T is matched as one combined key value. Pressing P
                // with extra modifiers such as Shift does not match.
                case Keys.Control | Keys.P:
                    if (btnImprimirContrato.Enabled)
                    {
                        ImprimirContrato();
                        return true;
                    }
                    break;
                case Keys.Control | Keys.T:
                    if (btnAccionTicket.Enabled)
                    {
                        EjecutarImpresionTicket();
                        return true;
                    }
                    break;
            }
            return base.ProcessCmdKey(ref msg, keyData);
        }

        /// <summary>
        /// A null grid is ignored. The header and row heights are set after ApplyStandardTheme, so
        /// these sizes are the ones left in place.
        /// </summary>
        private void EstilarGrilla(DataGridView? grid)
        {
            if (grid == null) return;
            grid.ApplyStandardTheme();
            grid.ColumnHeadersHeight = 36;
            grid.RowTemplate.Height = 32;
        }

        /// <summary>
        /// The base theme is applied first, and then this form's colors override it. Each control
        /// is null-checked, so missing controls are skipped.
        /// </summary>
        protected override void ApplyThemeStyles()
        {
            base.ApplyThemeStyles();
            try
            {
                // Global Form
                this.BackColor = ColorTokens.Background;
                this.ForeColor = ColorTokens.TextPrimary;

                // Top Header
                if (pnlTopHeader != null)
                {
                    pnlTopHeader.BackColor = ColorTokens.Primary;
                }
                if (lblNumeroAlquiler != null)
                {
                    lblNumeroAlquiler.ForeColor = System.Drawing.Color.White;
                }
                if (lblBadgeEstado != null)
                {
                    lblBadgeEstado.ForeColor = System.Drawing.Color.White;
                }

                // Sidebar panels and cards
                if (pnlSidebar != null)
                {
                    pnlSidebar.BackColor = ColorTokens.Surface;
                }
                if (gbCliente != null) gbCliente.ForeColor = ColorTokens.TextPrimary;
                if (gbFechas != null) gbFechas.ForeColor = ColorTokens.TextPrimary;
                if (gbTotales != null) gbTotales.ForeColor = ColorTokens.TextPrimary;
                if (gbAcciones != null) gbAcciones.ForeColor = ColorTokens.TextPrimary;

                // Textboxes inside Sidebar
                foreach (var tb in new Control?[] { txtNombreCliente, txtCedulaRNC, txtTelefonoCliente, txtDireccionCliente })
                {
                    if (tb != null)
                    {
                        tb.BackColor = ColorTokens.Surface;
                        tb.ForeColor = ColorTokens.TextPrimary;
                    }
                }
                if (cboTipoNCF != null)
                {
                    cboTipoNCF.BackColor = ColorTokens.Surface;
                    cboTipoNCF.ForeColor = ColorTokens.TextPrimary;
                }

                // Labels inside Sidebar and Totals
                if (lblInicio != null) lblInicio.ForeColor = ColorTokens.TextSecondary;
                if (lblFin != null) lblFin.ForeColor = ColorTokens.TextSecondary;
                if (lblTipoNCF != null) lblTipoNCF.ForeColor = ColorTokens.TextPrimary;
                if (lblMontoTotalAlq != null) lblMontoTotalAlq.ForeColor = ColorTokens.Primary;
                if (lblMontoDeposito != null) lblMontoDeposito.ForeColor = ColorTokens.Warning;
                // The saldo turns red-style Danger only when the pending balance is above zero. A
                // zero balance, or no rental (the lifted comparison null > 0 is false), gives
                // Success.
                if (lblMontoSaldo != null) lblMontoSaldo.ForeColor = _alquilerActual?.Saldo_Pendiente > 0 ? ColorTokens.Danger : ColorTokens.Success;
                if (lblDuracionCalculada != null)
                {
                    lblDuracionCalculada.BackColor = ColorTokens.PrimaryLight;
                    lblDuracionCalculada.ForeColor = ColorTokens.Primary;
                }

                // Central TabControl tabs
                if (tabPrincipal != null)
                {
                    tabPrincipal.BackColor = ColorTokens.Background;
                }
                if (tabArticulos != null) tabArticulos.BackColor = ColorTokens.Surface;
                if (tabContrato != null) tabContrato.BackColor = ColorTokens.Surface;
                if (tabEntrega != null) tabEntrega.BackColor = ColorTokens.Surface;
                if (tabDevolucion != null) tabDevolucion.BackColor = ColorTokens.Surface;
                if (tabLiquidacion != null) tabLiquidacion.BackColor = ColorTokens.Surface;
                if (tabHistorial != null) tabHistorial.BackColor = ColorTokens.Surface;

                if (pnlArticulosTop != null) pnlArticulosTop.BackColor = ColorTokens.Surface;
                if (pnlContratoTop != null) pnlContratoTop.BackColor = ColorTokens.Surface;
                if (pnlEntregaContainer != null) pnlEntregaContainer.BackColor = ColorTokens.Surface;
                if (pnlDevContainer != null) pnlDevContainer.BackColor = ColorTokens.Surface;
                if (pnlLiqContainer != null) pnlLiqContainer.BackColor = ColorTokens.Surface;
                if (lblEntregaTitulo != null) lblEntregaTitulo.ForeColor = ColorTokens.Primary;
                if (lblDevTitulo != null) lblDevTitulo.ForeColor = ColorTokens.Primary;
                if (lblLiqTitulo != null) lblLiqTitulo.ForeColor = ColorTokens.Primary;
                if (lblLiqADevolver != null) lblLiqADevolver.ForeColor = ColorTokens.Success;
                if (lblLiqDeducciones != null) lblLiqDeducciones.ForeColor = ColorTokens.Danger;

                // Both grids share the same standard theme and row sizing.
                EstilarGrilla(gridDetalle);
                EstilarGrilla(gridHistorial);

                // The state badge is reapplied after the generic colors so it shows the rental's
                // current state.
                if (_alquilerActual != null)
                {
                    ActualizarBadgeEstado(_alquilerActual.Estado_Id);
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// The designer's components container is disposed only on an explicit dispose, never from
        /// the finalizer path. The base form then releases its own resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
