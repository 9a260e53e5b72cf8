/*
 * Collects payments on a rental, shows its invoice, prints its ticket, saves it, maps keyboard
 * shortcuts and applies theme colours, all through the shared _alquilerActual record. Collection
 * checks that the rental is saved, has a client, has its deposit and has an invoice, offering to
 * resolve the deposit or invoice first. It then runs a grouping procedure inside a transaction
 * under a temporal ID and opens either an error form or a payment form keyed by that same ID.
 * Saving copies the form's controls into _alquilerActual, links an open cash drawer, recalculates
 * totals, checks each unit's availability and hands the record and _detallesList to the business
 * layer.
 */
using System;
using System.Drawing;
using System.Data;
using System.Collections.Generic;
using System.Windows.Forms;
using DralaZo.Forms;
using WelneRa;
using IxteTro.Alquileres;
using VelreFenDAL;

namespace GalraVio
{
    public partial class FormAlquileresR : ERPFormRegistro
    {
        /// <summary>
        /// Each guard returns before the try block, so the cursor and transaction are only touched
        /// once all preconditions hold and an invoice exists.
        /// </summary>
        private void EjecutarCobro()
        {
            if (_alquilerActual == null || _alquilerActual.Alquiler_Id <= 0)
            {
                objUtil.MostrarMensajeAdvertencia("Debe guardar el alquiler antes de registrar un cobro.", "¡Advertencia!", "Información del sistema");
                return;
            }

            int clienteId = _alquilerActual.Entidad_Id;
            if (clienteId <= 0)
            {
                objUtil.MostrarMensajeAdvertencia("El alquiler no tiene un cliente válido asociado.", "¡Advertencia!", "Información del sistema");
                return;
            }

            // The deposit prompt appears only when a deposit is required and not fully received;
            // for example, required 5,000 and received 2,000 gives a pending 3,000. Answering yes
            // registers the deposit and ends here without opening invoice collection, while
            // answering no continues to the invoice check.
            if (_alquilerActual.Total_Deposito_Requerido > 0 && _alquilerActual.Total_Deposito_Recibido < _alquilerActual.Total_Deposito_Requerido)
            {
                var pendiente = _alquilerActual.Total_Deposito_Requerido - _alquilerActual.Total_Deposito_Recibido;
                if (objUtil.MostrarMensajePregunta($"El depósito de garantía requerido (RD$ {_alquilerActual.Total_Deposito_Requerido:N2}) está pendiente (Recibido: RD$ {_alquilerActual.Total_Deposito_Recibido:N2}, Pendiente: RD$ {pendiente:N2}).\n\n¿Desea registrar el cobro del depósito inicial ahora?", "Favor Confirmar") == DialogResult.Yes)
                {
                    RegistrarCobroDepositoDirecto();
                    return;
                }
            }

            // Without an invoice the user may generate one now; declining returns.
            if (!_alquilerActual.Factura_Id.HasValue || _alquilerActual.Factura_Id.Value <= 0)
            {
                if (objUtil.MostrarMensajePregunta("El alquiler no cuenta con una factura oficial emitida aún.\n¿Desea confirmar el alquiler y generar la factura oficial ahora?", "Favor Confirmar") == DialogResult.Yes)
                {
                    EjecutarConfirmacionFacturacion();
                    // Factura_Id is read again after confirmation, because confirming may leave
                    // the rental still without an invoice, and collection then stops.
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
                Cursor = Cursors.WaitCursor;

                // The temporal ID links the rows the procedure writes to both the error form and
                // the payment form, so the same value is passed to each.
                string temporalID = objUtil.GetTemporalID();
                var parameters = new List<Parametro>
                {
                    new Parametro("Id", clienteId.ToString()),
                    new Parametro("IdentificadorTemp", temporalID),
                    new Parametro("Autor", NombreUsuario),
                    new Parametro("empresaId", EmpresaId)
                };

                objDB.IniciarTransaccion();
                // The result is a count: negative when the procedure reported errors, zero when
                // the client has nothing with a pending balance, positive when there are invoices
                // to collect.
                int totalFacturas = objDB.EjecutarSP("SP_CAJA_RECIBO_GRUPO_ATEMPORAL", parameters);

                // A negative count means the procedure reported errors. They are shown through the
                // error form using the same temporal ID, and no commit follows: the finally below
                // rolls the transaction back once the form has read them.
                if (totalFacturas < 0)
                {
                    using (var objErrores = new ERPFormMensajeErrores { TemporalId = temporalID, objDB = objDB, objUtil = objUtil })
                    {
                        objErrores.ShowDialog();
                    }
                    return;
                }

                objDB.ConfirmarTransaccion();

                // The payment form is opened only for a positive count, and the rental is reloaded
                // after it closes so its balances and state reflect what was collected there.
                if (totalFacturas > 0)
                {
                    using (var objFormCobro = new VelreFenERPFacturas.FormFactCobroPorGrupoR())
                    {
                        objFormCobro.EmpresaId = EmpresaId;
                        objFormCobro.OficinaId = OficinaId;
                        objFormCobro.NombreUsuario = NombreUsuario;
                        objFormCobro.CajaMetodoImprime = CajaMetodoImprime;
                        objFormCobro.LogoEmpresa = LogoEmpresa;
                        objFormCobro.VALOR_ID = clienteId.ToString();
                        objFormCobro.temporalID = temporalID;
                        objFormCobro.esNuevo = false;
                        objFormCobro.EnEjecusion = true;
                        objFormCobro.ShowDialog();
                    }
                    
                    // Refrescar alquiler
                    CargarAlquilerExistente(_alquilerActual.Alquiler_Id);
                }
                else
                {
                    objUtil.MostrarMensajeInformacion("El cliente '" + _alquilerActual.Nombre_Cliente + "' no tiene facturas con balance pendiente.");
                }
            }
            catch (Exception ex)
            {
                objUtil.MostrarMensajeError("Error al abrir cobranza de facturas: " + ex.Message);
            }
            finally
            {
                // The cursor is restored, and a transaction left open is rolled back, here on every
                // path, including the early return after the error form and any exception.
                objDB?.CancelarTransaccion();
                Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// Requires a saved rental that already has an invoice; otherwise the user is warned and
        /// nothing is queried.
        /// </summary>
        private void EjecutarVerFactura()
        {
            if (_alquilerActual == null || _alquilerActual.Alquiler_Id <= 0)
            {
                objUtil.MostrarMensajeAdvertencia("Debe guardar el alquiler antes de consultar su factura.", "¡Advertencia!", "Información del sistema");
                return;
            }

            if (!_alquilerActual.Factura_Id.HasValue || _alquilerActual.Factura_Id.Value <= 0)
            {
                objUtil.MostrarMensajeAdvertencia("Este alquiler no cuenta con una factura emitida aún.\nPresione 'Confirmar / Facturar' para emitirla.", "¡Advertencia!", "Información del sistema");
                return;
            }

            try
            {
                // Only the first returned row is summarised; if the query returns null or no rows,
                // the fallback message uses the Factura_Id and NCF held on the rental, with "N/A"
                // when NCF is null.
                DataTable dtFact = _alquileresBLL.FacturaBridge.ConsultarFacturaAlquiler(EmpresaId, _alquilerActual.Alquiler_Id);
                if (dtFact != null && dtFact.Rows.Count > 0)
                {
                    var f = dtFact.Rows[0];
                    // A DBNull in the date or amount columns makes Convert throw, which lands in
                    // the catch below and shows the error message instead of the summary.
                    string resumen = $"DETALLE DE FACTURA OFICIAL DE ALQUILER:\n\n" +
                                     $"Factura No.: {f["Factura_Numero"]}\n" +
                                     $"NCF: {f["NCF"]}\n" +
                                     $"Fecha de Emisión: {Convert.ToDateTime(f["Factura_Fecha"]):dd/MM/yyyy hh:mm tt}\n" +
                                     $"Subtotal: RD$ {Convert.ToDecimal(f["Sub_Total"]):N2}\n" +
                                     $"ITBIS: RD$ {Convert.ToDecimal(f["Itbis"]):N2}\n" +
                                     $"Total Factura: RD$ {Convert.ToDecimal(f["Total_Factura"]):N2}\n" +
                                     $"Saldo CXC Pendiente: RD$ {Convert.ToDecimal(f["Saldo_CXC"]):N2}\n" +
                                     $"Estatus Factura: {f["Estatus"]}";

                    objUtil.MostrarMensajeInformacion(resumen, $"Factura #{f["Factura_Numero"]}");
                }
                else
                {
                    objUtil.MostrarMensajeInformacion($"Factura No. {_alquilerActual.Factura_Id.Value}\nNCF: {_alquilerActual.NCF ?? "N/A"}", "Factura Asociada");
                }
            }
            catch (Exception ex)
            {
                objUtil.MostrarMensajeError("Error al consultar factura: " + ex.Message);
            }
        }

        /// <summary>
        /// Requires a saved rental; a false result from the printer gives a warning, and an
        /// exception gives an error message, so the caller never sees a failure.
        /// </summary>
        private void EjecutarImpresionTicket()
        {
            if (_alquilerActual == null || _alquilerActual.Alquiler_Id <= 0)
            {
                objUtil.MostrarMensajeAdvertencia("Debe guardar el alquiler antes de imprimir el ticket.", "¡Advertencia!", "Información del sistema");
                return;
            }

            try
            {
                bool success = _alquileresBLL.TicketPrinter.ImprimirTicketAlquiler(EmpresaId, _alquilerActual.Alquiler_Id, "", 1);
                if (success)
                {
                    objUtil.MostrarMensajeInformacion("Ticket de comprobante de alquiler enviado a la impresora térmica.");
                }
                else
                {
                    objUtil.MostrarMensajeAdvertencia("No se pudo enviar el ticket a la impresora.", "¡Advertencia!", "Información del sistema");
                }
            }
            catch (Exception ex)
            {
                objUtil.MostrarMensajeError("Error al imprimir ticket: " + ex.Message);
            }
        }

        /// <summary>
        /// Returns true only when the business layer saved the rental; availability conflicts and
        /// save failures show a message and return false with nothing saved.
        /// </summary>
        public bool Grabar()
        {
            _alquilerActual.Empresa_Id = EmpresaId;
            // An office ID of zero or below is stored as 1; for example, OficinaId 0 is saved as
            // office 1.
            _alquilerActual.Oficina_Id = OficinaId > 0 ? OficinaId : 1;
            _alquilerActual.Fecha_Inicio = dtpFechaInicio.Value;
            _alquilerActual.Fecha_Fin = dtpFechaFin.Value;
            _alquilerActual.Nombre_Cliente = txtNombreCliente.Text;
            _alquilerActual.CedulaRNC = txtCedulaRNC.Text;
            _alquilerActual.Telefonos = txtTelefonoCliente.Text;
            _alquilerActual.Direccion = txtDireccionCliente.Text;
            _alquilerActual.Contrato_Aceptado = chkContratoAceptado.Checked;

            // When nothing is selected or the selected value is not an integer, Tipo_NCF keeps
            // whatever value the record already had.
            if (cboTipoNCF.SelectedValue != null && int.TryParse(cboTipoNCF.SelectedValue.ToString(), out int tipoNCF))
            {
                _alquilerActual.Tipo_NCF = tipoNCF;
            }

            // Enlazar Caja_Id del usuario activo si el alquiler no tiene uno asignado
            if (!_alquilerActual.Caja_Id.HasValue || _alquilerActual.Caja_Id.Value <= 0)
            {
                var cajaService = new AlquileresCajaFacturaService(objDB);
                var cajaInfo = cajaService.ObtenerCajaAbiertaUsuario(EmpresaId, NombreUsuario);
                // If the user has no open cash drawer, Caja_Id stays unset and the save still goes
                // ahead.
                if (cajaInfo.TieneCajaAbierta)
                {
                    _alquilerActual.Caja_Id = cajaInfo.CajaId;
                }
            }

            // Totals are recalculated before validation and saving, so the stored amounts match
            // the current detail lines.
            RecalcularTotales();

            // Validar disponibilidad de cada unidad contra otros alquileres
            if (_detallesList != null && _detallesList.Count > 0)
            {
                // The first unit that fails validation stops the save with its message; lines with
                // no Unidad_Id, or one of zero or below, are not checked. The current Alquiler_Id
                // is passed with each check.
                foreach (var item in _detallesList)
                {
                    if (item.Unidad_Id.HasValue && item.Unidad_Id.Value > 0)
                    {
                        if (!_alquileresBLL.DisponibilidadEngine.ValidarDisponibilidadUnidad(EmpresaId, item.Unidad_Id.Value, dtpFechaInicio.Value, dtpFechaFin.Value, out string mensajeError, _alquilerActual.Alquiler_Id))
                        {
                            objUtil.MostrarMensajeAdvertencia(mensajeError, "¡Advertencia!", "Información del sistema");
                            return false;
                        }
                    }
                }
            }

            if (_alquileresBLL.GuardarAlquiler(_alquilerActual, _detallesList, NombreUsuario, out string numeroGenerado, out int idGenerado, out string mensaje))
            {
                // Writing back the generated number and ID is what lets collection, invoice
                // viewing and ticket printing pass their saved-rental checks afterwards.
                _alquilerActual.Numero = numeroGenerado;
                _alquilerActual.Alquiler_Id = idGenerado;
                lblNumeroAlquiler.Text = "ALQUILER: " + numeroGenerado;
                objUtil.MostrarMensajeInformacion("Alquiler " + numeroGenerado + " guardado correctamente.");

                // The badge, contract preview and history are refreshed only after a successful
                // save, so they show the stored state.
                ActualizarBadgeEstado(_alquilerActual.Estado_Id);

                // Regenerar vista previa del contrato en la pestaña Contrato
                GenerarVistaPreviaContrato();

                // Refrescar historial de auditoría
                CargarHistorial();

                return true;
            }
            else
            {
                objUtil.MostrarMensajeError("No se pudo guardar el alquiler: " + mensaje);
                return false;
            }
        }

        /// <summary>
        /// Maps the save result to 1 on success and 0 on failure; the task is already complete, so
        /// the save runs entirely on the calling thread.
        /// </summary>
        public override async System.Threading.Tasks.Task<int> GrabarDatos()
        {
            bool exito = this.Grabar();
            return await System.Threading.Tasks.Task.FromResult(exito ? 1 : 0);
        }

        /// <summary>
        /// Each shortcut acts only while its button is enabled, so the keyboard cannot trigger an
        /// action the form has disabled. Returning true marks the key as handled; otherwise it
        /// falls through to the base form.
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
                // With Control held, keyData combines both flags, so Control+F5 and Control+F9
                // never match the plain F5 and F9 cases above.
                case Keys.Control | Keys.F5:
                    if (btnImprimirContrato.Enabled)
                    {
                        ImprimirContrato();
                        return true;
                    }
                    break;
                case Keys.Control | Keys.F9:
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
        /// The heights are set after the standard theme is applied, so 36 and 32 pixels win over
        /// whatever the theme sets; a null grid is ignored.
        /// </summary>
        private void EstilarGrilla(DataGridView grid)
        {
            if (grid == null) return;
            DralaZo.Utilidades.DataGridViewExtensions.ApplyStandardTheme(grid);
            grid.ColumnHeadersHeight = 36;
            grid.RowTemplate.Height = 32;
        }

        protected override void ApplyThemeStyles()
        {
            // The base theme is applied first and this form's colours are laid on top of it.
            base.ApplyThemeStyles();
            try
            {
                this.BackColor = DralaZo.Temas.ColorTokens.Background;
                this.ForeColor = DralaZo.Temas.ColorTokens.TextPrimary;

                if (pnlTopHeader != null)
                {
                    pnlTopHeader.BackColor = DralaZo.Temas.ColorTokens.Primary;
                }
                if (lblNumeroAlquiler != null)
                {
                    lblNumeroAlquiler.ForeColor = Color.White;
                }
                if (lblBadgeEstado != null)
                {
                    lblBadgeEstado.ForeColor = Color.White;
                }
                if (pnlSidebar != null)
                {
                    pnlSidebar.BackColor = DralaZo.Temas.ColorTokens.Surface;
                }

                // Each control is null-checked before use, so styling does not fail when a control
                // is absent.
                if (gbCliente != null) gbCliente.ForeColor = DralaZo.Temas.ColorTokens.TextPrimary;
                if (gbFechas != null) gbFechas.ForeColor = DralaZo.Temas.ColorTokens.TextPrimary;
                if (gbTotales != null) gbTotales.ForeColor = DralaZo.Temas.ColorTokens.TextPrimary;
                if (gbAcciones != null) gbAcciones.ForeColor = DralaZo.Temas.ColorTokens.TextPrimary;

                foreach (Control ctrl in new Control[] { txtNombreCliente, txtCedulaRNC, txtTelefonoCliente, txtDireccionCliente })
                {
                    if (ctrl != null)
                    {
                        ctrl.BackColor = DralaZo.Temas.ColorTokens.Surface;
                        ctrl.ForeColor = DralaZo.Temas.ColorTokens.TextPrimary;
                    }
                }

                if (cboTipoNCF != null)
                {
                    cboTipoNCF.BackColor = DralaZo.Temas.ColorTokens.Surface;
                    cboTipoNCF.ForeColor = DralaZo.Temas.ColorTokens.TextPrimary;
                }

                if (lblInicio != null) lblInicio.ForeColor = DralaZo.Temas.ColorTokens.TextSecondary;
                if (lblFin != null) lblFin.ForeColor = DralaZo.Temas.ColorTokens.TextSecondary;
                if (lblTipoNCF != null) lblTipoNCF.ForeColor = DralaZo.Temas.ColorTokens.TextPrimary;

                if (lblMontoTotalAlq != null) lblMontoTotalAlq.ForeColor = DralaZo.Temas.ColorTokens.Primary;
                if (lblMontoDeposito != null) lblMontoDeposito.ForeColor = DralaZo.Temas.ColorTokens.Warning;
                // The balance shows in the danger colour only when it is above zero; a zero
                // balance or a null _alquilerActual makes the comparison false and selects the
                // success colour.
                if (lblMontoSaldo != null) lblMontoSaldo.ForeColor = (_alquilerActual?.Saldo_Pendiente > 0) ? DralaZo.Temas.ColorTokens.Danger : DralaZo.Temas.ColorTokens.Success;
                if (lblDuracionCalculada != null)
                {
                    lblDuracionCalculada.BackColor = DralaZo.Temas.ColorTokens.PrimaryLight;
                    lblDuracionCalculada.ForeColor = DralaZo.Temas.ColorTokens.Primary;
                }

                if (tabPrincipal != null) tabPrincipal.BackColor = DralaZo.Temas.ColorTokens.Background;
                if (tabArticulos != null) tabArticulos.BackColor = DralaZo.Temas.ColorTokens.Surface;
                if (tabContrato != null) tabContrato.BackColor = DralaZo.Temas.ColorTokens.Surface;
                if (tabEntrega != null) tabEntrega.BackColor = DralaZo.Temas.ColorTokens.Surface;
                if (tabDevolucion != null) tabDevolucion.BackColor = DralaZo.Temas.ColorTokens.Surface;
                if (tabLiquidacion != null) tabLiquidacion.BackColor = DralaZo.Temas.ColorTokens.Surface;
                if (tabHistorial != null) tabHistorial.BackColor = DralaZo.Temas.ColorTokens.Surface;

                if (pnlArticulosTop != null) pnlArticulosTop.BackColor = DralaZo.Temas.ColorTokens.Surface;
                if (pnlContratoTop != null) pnlContratoTop.BackColor = DralaZo.Temas.ColorTokens.Surface;
                if (pnlEntregaContainer != null) pnlEntregaContainer.BackColor = DralaZo.Temas.ColorTokens.Surface;
                if (pnlDevContainer != null) pnlDevContainer.BackColor = DralaZo.Temas.ColorTokens.Surface;
                if (pnlLiqContainer != null) pnlLiqContainer.BackColor = DralaZo.Temas.ColorTokens.Surface;

                if (lblEntregaTitulo != null) lblEntregaTitulo.ForeColor = DralaZo.Temas.ColorTokens.Primary;
                if (lblDevTitulo != null) lblDevTitulo.ForeColor = DralaZo.Temas.ColorTokens.Primary;
                if (lblLiqTitulo != null) lblLiqTitulo.ForeColor = DralaZo.Temas.ColorTokens.Primary;
                if (lblLiqADevolver != null) lblLiqADevolver.ForeColor = DralaZo.Temas.ColorTokens.Success;
                if (lblLiqDeducciones != null) lblLiqDeducciones.ForeColor = DralaZo.Temas.ColorTokens.Danger;

                EstilarGrilla(gridDetalle);
                EstilarGrilla(gridHistorial);

                // The state badge is refreshed last so it is recoloured with the rest of the
                // theme.
                if (_alquilerActual != null)
                {
                    ActualizarBadgeEstado(_alquilerActual.Estado_Id);
                }
            }
            catch (Exception) { }
        }

        protected override void Dispose(bool disposing)
        {
            // Designer components are disposed only on an explicit dispose, then the base form
            // releases its own resources.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
