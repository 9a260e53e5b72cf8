/*
 * Drives a rental through its lifecycle from the form's buttons: billing confirmation,
 * guarantee-deposit collection, delivery, return, damage and extension modals, and final
 * liquidation with closure. Each action first checks the shared _alquilerActual record (saved id,
 * Estado_Id) and stops with a warning when the step is out of order. It then collects amounts or
 * inspection data from dialogs and controls and hands them to _alquileresBLL or its services. On
 * success it refreshes the badge, history or liquidation labels, or reloads the whole rental
 * through CargarAlquilerExistente. Delivery can call the deposit collection inline, and closing
 * recomputes the liquidation summary that the liquidation tab displays.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using IxteTro.Alquileres;
using DralaZo.Forms;
using DralaZo.Controles;
using WelneRa;

namespace GalraVio
{
    public partial class FormAlquileresR : ERPFormRegistro
    {
        // =========================================================
        // HANDLERS DE BOTONES DE ESTADO DEL CICLO DE VIDA
        // =========================================================
        public bool RegistrarCobroDepositoDirecto()
        {
            // Refuses when there is no rental or it has not been saved yet (id zero or negative),
            // returning false so callers such as EjecutarEntrega can stop their own flow.
            if (_alquilerActual == null || _alquilerActual.Alquiler_Id <= 0)
            {
                objUtil.MostrarMensajeAdvertencia("Debe guardar el alquiler antes de registrar el cobro de depósito.", "¡Advertencia!", "Información del sistema", null);
                return false;
            }

            // The payment dialog works in double, so decimal amounts are converted here and the
            // entered amount is converted back to decimal after the dialog closes.
            double montoTotal = (double)_alquilerActual.Total;
            double depositoReq = (double)_alquilerActual.Total_Deposito_Requerido;
            double depositoRec = (double)_alquilerActual.Total_Deposito_Recibido;
            // Deposit still missing, floored at zero. Example: required 5,000 and received 2,000
            // give 3,000; if 6,000 were already received the result is 0.
            double pendiente = Math.Max(0, depositoReq - depositoRec);

            var frm = new ERPFormDesglosePago();
            frm.monto = montoTotal;
            frm.MontoMinimoDeposito = depositoReq;
            frm.PermiteCredito = true;
            // Suggests the missing deposit when there is one, otherwise the full required deposit.
            // When the deposit is already covered, this offers the whole required amount again.
            frm.aPagar = pendiente > 0 ? pendiente : depositoReq;
            frm.ShowDialog(this);

            // LOK is false when the user cancels the dialog, and then nothing is recorded.
            if (!frm.LOK) return false;

            decimal montoIngresado = (decimal)frm.aPagar;
            decimal nuevoDepositoRecibido = _alquilerActual.Total_Deposito_Recibido + montoIngresado;
            // The new pending balance is the rental total minus all deposit received, floored at
            // zero. Example: total 10,000 and cumulative deposit 4,000 leave 6,000, while a
            // cumulative deposit of 12,000 leaves 0.
            decimal nuevoSaldoPendiente = Math.Max(0, _alquilerActual.Total - nuevoDepositoRecibido);

            // Only the amount entered now and the two recomputed totals are sent; the cumulative
            // figures are computed here from the in-memory rental, not read back from storage
            // first.
            _alquileresBLL.RegistrarDepositoGarantiaInicial(EmpresaId, OficinaId, _alquilerActual.Alquiler_Id, montoIngresado, nuevoDepositoRecibido, nuevoSaldoPendiente, NombreUsuario);

            objUtil.MostrarMensajeInformacion($"Depósito de garantía registrado con éxito: RD$ {montoIngresado:N2}\nTotal depósito cubierto: RD$ {nuevoDepositoRecibido:N2}", "Depósito Registrado", "Información del sistema");
            // Reloads the rental so _alquilerActual carries the stored deposit totals;
            // EjecutarEntrega relies on this reload when it re-checks coverage.
            CargarAlquilerExistente(_alquilerActual.Alquiler_Id);
            return true;
        }

        private void EjecutarEntrega()
        {
            // An unsaved rental cannot be delivered.
            if (_alquilerActual.Alquiler_Id <= 0)
            {
                objUtil.MostrarMensajeAdvertencia("Debe guardar el alquiler antes de realizar la entrega.", "¡Advertencia!", "Información del sistema", null);
                return;
            }

            // VALIDACIÓN ANTI-DUPLICACIÓN: No permitir entregar dos veces un contrato que ya está en alquiler activo
            if (_alquilerActual.Estado_Id == "En_Alquiler" || _alquilerActual.Estado_Id == "Entregado" || _alquilerActual.Estado_Id == "Extendido" || _alquilerActual.Estado_Id == "Devuelto" || _alquilerActual.Estado_Id == "Cerrado")
            {
                // Builds a readable state for the message by turning underscores into spaces and
                // upper-casing, for example "En_Alquiler" becomes "EN ALQUILER".
                objUtil.MostrarMensajeAdvertencia($"El artículo ya fue entregado al cliente en fecha anterior (Estado actual: '{_alquilerActual.Estado_Id.Replace("_", " ").ToUpper()}'). No se permite dar salida nuevamente.", "¡Advertencia!", "Información del sistema", null);
                return;
            }

            // VALIDACIÓN: Si el depósito requerido no ha sido completado, exigir cobro directo
            if (_alquilerActual.Total_Deposito_Requerido > 0 && _alquilerActual.Total_Deposito_Recibido < _alquilerActual.Total_Deposito_Requerido)
            {
                // Example: required 5,000 and received 1,500 leave 3,500 to report as pending.
                decimal faltaDeposito = _alquilerActual.Total_Deposito_Requerido - _alquilerActual.Total_Deposito_Recibido;
                string depMsg = $"El depósito en garantía requerido (RD$ {_alquilerActual.Total_Deposito_Requerido:N2}) no ha sido cubierto (Recibido: RD$ {_alquilerActual.Total_Deposito_Recibido:N2}, Pendiente: RD$ {faltaDeposito:N2}).\n\n¿Desea ingresar y cobrar el depósito inicial ahora para proceder con el despacho?";
                
                // Delivery with an uncovered deposit is possible only by collecting it now;
                // answering No ends the method at the else branch.
                if (objUtil.MostrarMensajePregunta(depMsg, "Favor Confirmar") == DialogResult.Yes)
                {
                    // Delivery continues only if the deposit was recorded and the reloaded rental
                    // shows it covered; cancelling the payment dialog or the save check stops it.
                    if (!RegistrarCobroDepositoDirecto()) return;
                    // The user may change the suggested amount. Example: 3,500 missing and 2,000
                    // entered still leave 1,500 short, so dispatch is blocked.
                    if (_alquilerActual.Total_Deposito_Recibido < _alquilerActual.Total_Deposito_Requerido)
                    {
                        objUtil.MostrarMensajeAdvertencia($"El depósito en garantía requerido (RD$ {_alquilerActual.Total_Deposito_Requerido:N2}) aún no ha sido cubierto (Recibido: RD$ {_alquilerActual.Total_Deposito_Recibido:N2}). No se permite el despacho.", "¡Advertencia!", "Información del sistema", null);
                        return;
                    }
                }
                else
                {
                    return; // El usuario no desea cobrar depósito, cancelar entrega
                }
            }

            // Only the first detail line's product and unit are inspected, with product 0 and no
            // unit when the list is empty. Kilometres and hours become null when their text does
            // not parse as a decimal, physical state falls back to "Excelente" when nothing is
            // selected, and cleanliness is always recorded as "Limpio".
            var inspeccion = new Talquileres_Inspecciones
            {
                Cliente_Presente = _alquilerActual.Nombre_Cliente,
                Producto_Id = _detallesList.Count > 0 ? _detallesList[0].Producto_Id : 0,
                Unidad_Id = _detallesList.Count > 0 ? _detallesList[0].Unidad_Id : null,
                Kilometraje = decimal.TryParse(txtEntregaKm.Text, out decimal km) ? km : null,
                Horometro = decimal.TryParse(txtEntregaHoras.Text, out decimal h) ? h : null,
                Estado_Fisico = cboEntregaEstadoFisico.SelectedItem?.ToString() ?? "Excelente",
                Limpieza = "Limpio",
                Detalle_Observaciones = txtEntregaObs.Text
            };

            // The business layer reports failure through the bool and errorMsg. On success the
            // badge is set straight to En_Alquiler and the history is refreshed without reloading
            // the rental.
            if (_alquileresBLL.RegistrarEntrega(EmpresaId, _alquilerActual.Alquiler_Id, inspeccion, NombreUsuario, out string errorMsg))
            {
                objUtil.MostrarMensajeInformacion("Entrega registrada con éxito. El alquiler ahora se encuentra en estado ACTIVO (EN ALQUILER).", "", "Información del sistema");
                ActualizarBadgeEstado("En_Alquiler");
                CargarHistorial();
            }
            else
            {
                objUtil.MostrarMensajeError("Error en entrega: " + errorMsg, "¡Error Inesperado!", "¡Error!", "EjecutarEntrega", 1370, null);
            }
        }

        /// <summary>
        /// Records the asset's return with an inspection. It is allowed only from En_Alquiler,
        /// Entregado or Extendido, and it leaves the rental ready for liquidation.
        /// </summary>
        private void EjecutarDevolucion()
        {
            // Unsaved rentals are ignored without a message, unlike delivery.
            if (_alquilerActual.Alquiler_Id <= 0) return;

            // VALIDACIÓN ANTI-DUPLICACIÓN: No permitir devolver un contrato ya devuelto o cerrado
            if (_alquilerActual.Estado_Id == "Devuelto" || _alquilerActual.Estado_Id == "Cerrado")
            {
                objUtil.MostrarMensajeAdvertencia("El bien ya fue devuelto y recibido anteriormente.", "¡Advertencia!", "Información del sistema", null);
                return;
            }

            // VALIDACIÓN DE FLUJO: No permitir devolver sin haber entregado primero
            if (_alquilerActual.Estado_Id != "En_Alquiler" && _alquilerActual.Estado_Id != "Entregado" && _alquilerActual.Estado_Id != "Extendido")
            {
                // Any other state that is not already returned or closed (for example a rental
                // never delivered) is rejected here.
                objUtil.MostrarMensajeAdvertencia("El bien no puede devolverse porque aún no ha sido entregado al cliente.", "¡Advertencia!", "Información del sistema", null);
                return;
            }

            // Same inspection shape as delivery but read from the return controls. No hour meter
            // is captured on return.
            var inspeccion = new Talquileres_Inspecciones
            {
                Cliente_Presente = _alquilerActual.Nombre_Cliente,
                Producto_Id = _detallesList.Count > 0 ? _detallesList[0].Producto_Id : 0,
                Unidad_Id = _detallesList.Count > 0 ? _detallesList[0].Unidad_Id : null,
                Kilometraje = decimal.TryParse(txtDevolucionKm.Text, out decimal km) ? km : null,
                Estado_Fisico = cboDevolucionEstadoFisico.SelectedItem?.ToString() ?? "Excelente",
                Limpieza = "Limpio",
                Detalle_Observaciones = txtDevolucionObs.Text
            };

            if (_alquileresBLL.RegistrarDevolucion(EmpresaId, _alquilerActual.Alquiler_Id, inspeccion, NombreUsuario, out string errorMsg))
            {
                objUtil.MostrarMensajeInformacion("Devolución e inspección registradas. Proceda a la pestaña de Liquidación para conciliar el depósito.", "", "Información del sistema");
                ActualizarBadgeEstado("Devuelto");
                // After the return, the liquidation summary is recalculated so the liquidation tab
                // shows deductions and the close button state right away.
                CalcularResumenLiquidacion();
                CargarHistorial();
            }
            else
            {
                objUtil.MostrarMensajeError("Error en devolución: " + errorMsg, "¡Error Inesperado!", "¡Error!", "EjecutarDevolucion", 1410, null);
            }
        }

        /// <summary>
        /// Fills the three liquidation labels and the close button from the service's summary. With
        /// no saved rental it shows zero amounts and disables closing.
        /// </summary>
        private void CalcularResumenLiquidacion()
        {
            if (_alquilerActual == null || _alquilerActual.Alquiler_Id <= 0)
            {
                lblLiqDepositoRec.Text = "Depósito en Garantía Recibido: RD$ 0.00";
                lblLiqDeducciones.Text = "Deducciones por Daños / Retraso: RD$ 0.00";
                lblLiqADevolver.Text = "MONTO FINAL A DEVOLVER AL CLIENTE: RD$ 0.00";
                lblLiqADevolver.ForeColor = DralaZo.Temas.ColorTokens.TextPrimary;
                btnEjecutarCierre.Enabled = false;
                return;
            }

            // All figures come from LiquidacionService; this method does no arithmetic and only
            // formats the summary's fields.
            ResumenLiquidacionResultado resumen = _alquileresBLL.LiquidacionService.CalcularLiquidacion(EmpresaId, _alquilerActual.Alquiler_Id);

            // Etiquetas breves en cabecera para evitar recortes laterales
            lblLiqDepositoRec.Text = $"Depósito Recibido: RD$ {resumen.DepositoRecibido:N2} | Deducciones (Daños: RD$ {resumen.TotalDanosCobrados:N2} / Retraso: RD$ {resumen.TotalPenalidadRetraso:N2}): -RD$ {resumen.TotalDeducciones:N2} ➔ Depósito Disp.: RD$ {resumen.DepositoDisponible:N2}";
            lblLiqDeducciones.Text = $"Saldo Pendiente Factura: RD$ {resumen.SaldoCXCPendiente:N2} | Neteo Aplicado del Depósito: -RD$ {resumen.MontoAplicadoAFactura:N2}";

            // The sign of BalanceNetoLiquidacion picks one of three label texts, colors and button
            // captions. A positive balance shows DepositoADevolver, a negative one shows
            // SaldoAdicionalCobrar, and zero shows an exact netting.
            if (resumen.BalanceNetoLiquidacion > 0)
            {
                lblLiqADevolver.ForeColor = Color.FromArgb(22, 163, 74);
                lblLiqADevolver.Text = $"✓ NETEO A FAVOR DEL CLIENTE: DEVOLVER RD$ {resumen.DepositoADevolver:N2} (Egreso de Caja / Saldo Factura Cubierto)";
                btnEjecutarCierre.Text = $"Devolver RD$ {resumen.DepositoADevolver:N2} (Egreso Caja) y Cerrar";
            }
            else if (resumen.BalanceNetoLiquidacion < 0)
            {
                // Balance a favor de la empresa (saldo por cobrar al cliente)
                lblLiqADevolver.ForeColor = Color.FromArgb(220, 38, 38);
                lblLiqADevolver.Text = $"⚠ BALANCE PENDIENTE DE COBRO: RD$ {resumen.SaldoAdicionalCobrar:N2} (Cobro por Cuentas por Cobrar / Grupos)";
                btnEjecutarCierre.Text = $"Cerrar y Dejar Saldo en Cuentas por Cobrar";
            }
            else
            {
                lblLiqADevolver.ForeColor = Color.FromArgb(30, 64, 175);
                lblLiqADevolver.Text = $"✓ NETEO EXACTO: RD$ 0.00 (Depósito Aplicado - Factura 100% Saldada)";
                btnEjecutarCierre.Text = $"Confirmar Neteo y Cerrar Alquiler";
            }

            // Closing is enabled only when the service says the checklist is complete and the
            // rental is neither closed nor cancelled. After a successful close, Estado_Id is
            // already "Cerrado" when this runs, so the button turns off.
            btnEjecutarCierre.Enabled = resumen.PuedeCerrar && _alquilerActual.Estado_Id != "Cerrado" && _alquilerActual.Estado_Id != "Cancelado";
        }

        /// <summary>
        /// Closes the rental after its return: validates state, recomputes the liquidation, and
        /// asks for confirmation in one of three ways depending on whether the client owes money,
        /// gets a refund, or nets to zero. A refund may first post a cash egress, and then
        /// ProcesarCierreLiquidacion records the closure with the flags gathered along the way.
        /// </summary>
        private void EjecutarLiquidacionCierre()
        {
            if (_alquilerActual == null || _alquilerActual.Alquiler_Id <= 0) return;

            // VALIDACIÓN ANTI-DUPLICACIÓN: No permitir liquidar/cerrar dos veces un contrato
            if (_alquilerActual.Estado_Id == "Cerrado" || _alquilerActual.Estado_Id == "Cancelado")
            {
                objUtil.MostrarMensajeAdvertencia("El alquiler ya se encuentra cerrado o cancelado definitivamente. No se puede realizar un segundo cierre.", "Cierre de Alquiler", "Información del sistema", null);
                return;
            }

            // VALIDACIÓN DE FLUJO: No cerrar si no se ha realizado la devolución previa (el activo no ha vuelto a bodega)
            if (_alquilerActual.Estado_Id != "Devuelto" && _alquilerActual.Estado_Id != "En_Inspeccion" && _alquilerActual.Estado_Id != "Disponible" && _alquilerActual.Estado_Id != "Mantenimiento")
            {
                // Closure is allowed only from Devuelto, En_Inspeccion, Disponible or
                // Mantenimiento.
                objUtil.MostrarMensajeAdvertencia("Para liquidar y cerrar el alquiler, primero debe completarse la devolución e inspección física de los activos.", "Cierre de Alquiler", "Información del sistema", null);
                return;
            }

            // The summary is recomputed rather than taken from the labels, so the amounts used for
            // closing reflect current data; MensajeValidacion lists what is still missing.
            ResumenLiquidacionResultado resumen = _alquileresBLL.LiquidacionService.CalcularLiquidacion(EmpresaId, _alquilerActual.Alquiler_Id);
            if (!resumen.PuedeCerrar)
            {
                objUtil.MostrarMensajeAdvertencia("CHECKLIST DE CIERRE PENDIENTE:\n\n" + resumen.MensajeValidacion, "Checklist Incompleto", "Información del sistema", null);
                return;
            }

            // These values are filled by whichever confirmation branch runs and are all passed to
            // ProcesarCierreLiquidacion. generarLiquidacionCajero is set only when a balance stays
            // receivable. cajaPendienteDevolucion is set only when a refund cannot be paid from
            // the register. reciboEgresoNo stays 0 unless an egress is posted.
            bool generarLiquidacionCajero = false;
            bool cajaPendienteDevolucion = false;
            int reciboEgresoNo = 0;
            int cajaIdDevolucion = 0;
            int aperturaNoCajaDevolucion = 0;
            string errCierre = null;
            string msgErrCaja = null;

            // =======================================================
            // AVISOS INTERACTIVOS DUAL (SALVEDADES)
            // =======================================================
            if (resumen.SaldoAdicionalCobrar > 0)
            {
                string msgPendiente = $"CONCILIACIÓN Y NETEO DE LIQUIDACIÓN:\n\n" +
                                      $"• Depósito Recibido: RD$ {resumen.DepositoRecibido:N2}\n" +
                                      $"• Deducciones Totales: RD$ {resumen.TotalDeducciones:N2}\n" +
                                      $"• Depósito Disponible: RD$ {resumen.DepositoDisponible:N2}\n" +
                                      $"• Saldo Factura Amortizado (Neteo): -RD$ {resumen.MontoAplicadoAFactura:N2}\n" +
                                      $"────────────────────────────────────────\n" +
                                      $"• BALANCE PENDIENTE DE COBRO: RD$ {resumen.SaldoAdicionalCobrar:N2}\n\n" +
                                      $"Este balance quedará registrado en Cuentas por Cobrar (Factura a Crédito) del cliente y debe ser cobrado a través de la pantalla de 'Cuentas por Cobrar / Grupos'.\n\n" +
                                      $"¿Confirma el cierre formal del alquiler {_alquilerActual.Numero} dejando los RD$ {resumen.SaldoAdicionalCobrar:N2} pendientes en Cuentas por Cobrar?";

                var conf = objUtil.MostrarMensajePregunta(msgPendiente, "Cierre con Balance en Cuentas por Cobrar");
                // Declining leaves the rental untouched.
                if (conf != DialogResult.Yes) return;
                generarLiquidacionCajero = true;
            }
            else if (resumen.DepositoADevolver > 0)
            {
                // Validar estado de caja antes de proceder con egreso de efectivo
                var cajaInfo = _alquileresBLL.CajaFacturaService.ObtenerCajaAbiertaUsuario(EmpresaId, NombreUsuario);

                // Without an open register shift for this user, the refund cannot be paid now.
                // Accepting records the liquidation with the refund marked as pending for the
                // register; declining aborts.
                if (!cajaInfo.TieneCajaAbierta)
                {
                    string msgCajaPend = $"DEVOLUCIÓN DE DEPÓSITO - AVISO DE CAJA:\n\n" +
                                         $"No se detectó un turno de caja abierto para su usuario ({NombreUsuario}).\n\n" +
                                         $"Para registrar el egreso de efectivo (RD$ {resumen.DepositoADevolver:N2}) se requiere una caja abierta para que no figure como sobrante al cuadrar.\n\n" +
                                         $"¿Desea asentar la liquidación y dejar la devolución como 'PENDIENTE DE CAJA' para desembolsarla cuando se abra la caja?";

                    DialogResult resCaja = objUtil.MostrarMensajePregunta(msgCajaPend, "Caja No Abierta - Devolución de Depósito");
                    if (resCaja != DialogResult.Yes) return; // Cancelar si no acepta pendiente
                    cajaPendienteDevolucion = true;
                }
                else
                {
                    // The register id and opening number are kept so they reach both the egress
                    // call and the closure call.
                    cajaIdDevolucion = cajaInfo.CajaId;
                    aperturaNoCajaDevolucion = cajaInfo.AperturaCajaNo;

                    // The cash balance is looked up for this user's open register opening number.
                    var balanceCaja = _alquileresBLL.CajaFacturaService.ConsultarBalanceEfectivoCaja(EmpresaId, cajaInfo.AperturaCajaNo);
                    // Example: 1,000 in cash against a 2,500 refund is insufficient, so the user
                    // either marks the refund pending (no egress, receipt stays 0) or cancels.
                    if (balanceCaja < resumen.DepositoADevolver)
                    {
                        string msgFondos = $"⚠ SALVEDAD DE BALANCE EN CAJA:\n\n" +
                                           $"La caja actual (#{cajaInfo.CajaId} - {cajaInfo.NombreCaja}) cuenta con un balance en efectivo disponible de RD$ {balanceCaja:N2}, el cual es INSUFICIENTE para cubrir la devolución de RD$ {resumen.DepositoADevolver:N2}.\n\n" +
                                           $"• Presione [SÍ] para asentar la liquidación dejando la devolución como 'PENDIENTE DE CAJA' (para desembolsar cuando la caja cuente con fondos suficientes).\n" +
                                           $"• Presione [NO] para cancelar la operación y esperar a fondear la caja.";

                        DialogResult resFondos = objUtil.MostrarMensajePregunta(msgFondos, "Fondos Insuficientes en Caja");
                        if (resFondos != DialogResult.Yes) return;
                        cajaPendienteDevolucion = true;
                    }
                    else
                    {
                        // Balance suficiente, caja abierta: egreso automático
                        string msgConf = $"CONCILIACIÓN Y NETEO DE LIQUIDACIÓN:\n\n" +
                                         $"• Depósito Recibido: RD$ {resumen.DepositoRecibido:N2}\n" +
                                         $"• Deducciones Totales: RD$ {resumen.TotalDeducciones:N2}\n" +
                                         $"• Depósito Disponible: RD$ {resumen.DepositoDisponible:N2}\n" +
                                         $"• Saldo Factura Amortizado (Neteo): -RD$ {resumen.MontoAplicadoAFactura:N2}\n" +
                                         $"────────────────────────────────────────\n" +
                                         $"• MONTO NETO A DEVOLVER AL CLIENTE: RD$ {resumen.DepositoADevolver:N2}\n\n" +
                                         $"Se registrará un EGRESO DE CAJA en la Caja #{cajaInfo.CajaId} ({cajaInfo.NombreCaja}) por RD$ {resumen.DepositoADevolver:N2} para el cuadre exacto de caja sin sobrantes.\n\n" +
                                         $"¿Confirma la devolución y el cierre definitivo del alquiler {_alquilerActual.Numero}?";

                        DialogResult conf = objUtil.MostrarMensajePregunta(msgConf, "Confirmar Reembolso y Egreso de Caja");
                        if (conf != DialogResult.Yes) return;

                        // Posts the cash egress before the closure call, and on success the
                        // receipt number arrives through reciboEgresoNo. If the egress fails, the
                        // method returns with an error and no closure is attempted.
                        if (!_alquileresBLL.CajaFacturaService.RegistrarEgresoDevolucion(
                            EmpresaId, 1, _alquilerActual.Alquiler_Id, cajaIdDevolucion, aperturaNoCajaDevolucion,
                            resumen.DepositoADevolver, _alquilerActual.Nombre_Cliente, _alquilerActual.Numero, NombreUsuario,
                            false, ref reciboEgresoNo, ref msgErrCaja))
                        {
                            objUtil.MostrarMensajeError("Error al registrar egreso en caja: " + msgErrCaja, "Error de Caja", "¡Error!", "EjecutarLiquidacionCierre", 0x627, null);
                            return;
                        }
                    }
                }
            }
            else
            {
                // Neteo exacto o sin reembolso
                string msgExacto = $"CONCILIACIÓN Y NETEO DE LIQUIDACIÓN:\n\n" +
                                   $"• Depósito Disponible: RD$ {resumen.DepositoDisponible:N2}\n" +
                                   $"• Saldo Factura Amortizado (Neteo): -RD$ {resumen.MontoAplicadoAFactura:N2}\n" +
                                   $"────────────────────────────────────────\n" +
                                   $"• BALANCE FINAL: RD$ 0.00 (Factura y Expediente 100% Saldados)\n\n" +
                                   $"¿Confirma el cierre definitivo del alquiler {_alquilerActual.Numero}?";

                var conf = objUtil.MostrarMensajePregunta(msgExacto, "Confirmar Cierre de Alquiler");
                if (conf != DialogResult.Yes) return;
            }

            // The closure note text is chosen only by cajaPendienteDevolucion. The register id and
            // receipt number are 0 unless the open-register path filled them.
            if (_alquileresBLL.LiquidacionService.ProcesarCierreLiquidacion(
                EmpresaId, _alquilerActual.Alquiler_Id, 
                resumen.DepositoADevolver, 
                resumen.TotalDeducciones, 
                resumen.MontoAplicadoAFactura, 
                0, NombreUsuario,
                cajaPendienteDevolucion ? "Liquidación cerrada con devolución pendiente de caja" : "Liquidación cerrada con egreso de caja",
                generarLiquidacionCajero,
                cajaIdDevolucion,
                reciboEgresoNo,
                cajaPendienteDevolucion,
                ref errCierre))
            {
                // The local state is set to Cerrado so the recalculation below disables the close
                // button and later attempts hit the duplicate-closure check.
                _alquilerActual.Estado_Id = "Cerrado";
                
                string msgFinal = "¡Liquidación completada y alquiler cerrado formalmente!";
                // A positive refund adds either the pending-register note or, when an egress
                // produced a receipt, the receipt details; otherwise a receivable balance adds the
                // accounts-receivable note.
                if (resumen.DepositoADevolver > 0)
                {
                    if (cajaPendienteDevolucion)
                    {
                        msgFinal += $"\n\n⚠ NOTA: La devolución de RD$ {resumen.DepositoADevolver:N2} quedó asentada como 'PENDIENTE DE CAJA' para ser desembolsada al cliente cuando la caja disponga de balance.";
                    }
                    else if (reciboEgresoNo > 0)
                    {
                        msgFinal += $"\n\n✓ Se generó el Recibo de Egreso #{reciboEgresoNo} en Caja #{cajaIdDevolucion} por RD$ {resumen.DepositoADevolver:N2}.";
                    }
                }
                else if (resumen.SaldoAdicionalCobrar > 0)
                {
                    msgFinal += $"\n\nℹ El balance de RD$ {resumen.SaldoAdicionalCobrar:N2} ha quedado en Cuentas por Cobrar. Realice el cobro correspondiente a través de la pantalla de Cuentas por Cobrar / Grupos.";
                }

                objUtil.MostrarMensajeInformacion(msgFinal, "Cierre Exitoso", "Información del sistema");
                ActualizarBadgeEstado("Cerrado");
                CalcularResumenLiquidacion();
                CargarHistorial();
            }
            else
            {
                objUtil.MostrarMensajeError("Error en liquidación: " + errCierre, "Error al Cerrar Alquiler", "¡Error!", "EjecutarLiquidacionCierre", 1638, null);
            }
        }

        // =========================================================
        // HANDLERS DE MODALES DE EVENTOS (DAÑOS Y EXTENSIÓN)
        // =========================================================
        private void AbrirModalDanos()
        {
            // Opens the damages modal for a saved rental; on OK the liquidation is recalculated
            // because damage charges are part of its deductions.
            if (_alquilerActual.Alquiler_Id <= 0) return;

            // The using block disposes the modal after ShowDialog returns.
            using (var frm = new FormAlquileresDanos(_alquilerActual.Alquiler_Id))
            {
                var res = frm.ShowDialog();
                if (res == DialogResult.OK)
                {
                    CalcularResumenLiquidacion();
                    CargarHistorial();
                }
            }
        }

        /// <summary>
        /// Opens the extension modal with the rental's current end date; on OK the whole rental is
        /// reloaded, since the extension changes stored rental data.
        /// </summary>
        private void AbrirModalExtension()
        {
            if (_alquilerActual.Alquiler_Id <= 0) return;

            // Pasar la fecha de fin actual del alquiler
            using (var frm = new FormAlquileresExtension(_alquilerActual.Alquiler_Id, _alquilerActual.Fecha_Fin))
            {
                var res = frm.ShowDialog();
                if (res == DialogResult.OK)
                {
                    CargarAlquilerExistente(_alquilerActual.Alquiler_Id);
                }
            }
        }

        /// <summary>
        /// Confirms and bills the rental: needs at least one detail line and a client, saves a new
        /// rental first, collects payment through the breakdown dialog, and then asks the business
        /// layer to issue the invoice and record the payment split.
        /// </summary>
        private void EjecutarConfirmacionFacturacion()
        {
            if (_alquilerActual == null || _detallesList.Count == 0)
            {
                objUtil.MostrarMensajeAdvertencia("Debe agregar al menos un artículo antes de confirmar el alquiler.", "¡Advertencia!", "Información del sistema", null);
                return;
            }

            if (_alquilerActual.Entidad_Id <= 0)
            {
                objUtil.MostrarMensajeAdvertencia("Debe seleccionar un cliente antes de confirmar y facturar.", "¡Advertencia!", "Información del sistema", null);
                return;
            }

            // Guardar primero si es nuevo
            if (_alquilerActual.Alquiler_Id <= 0)
            {
                // If saving fails, billing stops here.
                if (!Grabar()) return;
            }

            int tipoNCF = 2; // Valor por defecto
            // Tax receipt type defaults to 2 when the combo has no value or its value is not an
            // integer.
            if (cboTipoNCF.SelectedValue != null && int.TryParse(cboTipoNCF.SelectedValue.ToString(), out int parsedTipoNCF))
            {
                tipoNCF = parsedTipoNCF;
            }

            // Pasar montos pendientes y mínimo de depósito requerido al modal de cobro
            double montoTotal = (double)_alquilerActual.Total;
            // Unlike RegistrarCobroDepositoDirecto, the dialog's minimum here is only the deposit
            // still missing. Example: required 5,000 and received 2,000 give 3,000, and a fully
            // covered deposit gives 0.
            double depositoReq = Math.Max(0, (double)(_alquilerActual.Total_Deposito_Requerido - _alquilerActual.Total_Deposito_Recibido));

            var frm = new ERPFormDesglosePago();
            frm.monto = montoTotal;
            frm.MontoMinimoDeposito = depositoReq;
            frm.PermiteCredito = true;
            // The dialog suggests the deposit still missing when there is one, otherwise the full
            // total. The user can change the amount, and frm.aPagar is read back after the dialog
            // closes.
            frm.aPagar = depositoReq > 0 ? depositoReq : montoTotal;
            frm.ShowDialog(this);

            if (!frm.LOK) return; // Usuario canceló el cobro

            // The dialog's split is read back: aPagar is the amount paid now, montoDeduda the part
            // left on credit, and the rest are the amounts per payment method.
            decimal montoAPagarCobro = (decimal)frm.aPagar;
            decimal montoCredito = (decimal)frm.montoDeduda;
            decimal efectivoRecibido = (decimal)frm.enEfectivo;
            decimal chequesRecibido = (decimal)frm.enCheques;
            decimal tarjetasRecibido = (decimal)frm.enTarjetas;
            decimal transferenciaRecibido = (decimal)frm.enTransferencia;

            // Only the billing call is inside the try; the finally block restores the cursor
            // whether it succeeds, fails or throws.
            try
            {
                this.Cursor = Cursors.WaitCursor;

                if (_alquileresBLL.ConfirmarYFacturarAlquiler(
                    EmpresaId, OficinaId, _alquilerActual.Alquiler_Id, NombreUsuario, tipoNCF,
                    montoAPagarCobro, montoCredito, efectivoRecibido, chequesRecibido, tarjetasRecibido, transferenciaRecibido,
                    out int facturaNo, out string ncf, out string errMsg))
                {
                    // The in-memory record is updated from the billing outputs before the reload
                    // below replaces it with stored values.
                    _alquilerActual.Factura_Id = facturaNo;
                    _alquilerActual.NCF = ncf;
                    _alquilerActual.Tipo_NCF = tipoNCF;
                    _alquilerActual.Total_Deposito_Recibido = montoAPagarCobro;
                    _alquilerActual.Saldo_Pendiente = montoCredito;

                    // A zero payment is reported as an invoice issued entirely on credit.
                    string infoCobro = montoAPagarCobro > 0 ? $"\nDepósito Inicial Cobrado: RD$ {montoAPagarCobro:N2}\nSaldo a Crédito: RD$ {montoCredito:N2}" : "\nFactura emitida a Crédito Total.";
                    objUtil.MostrarMensajeInformacion($"¡Alquiler Confirmado Exitosamente!\n\nFactura Oficial No.: {facturaNo}\nNCF Asignado: {ncf}{infoCobro}", "Facturación Exitosa", "Información del sistema");
                    CargarAlquilerExistente(_alquilerActual.Alquiler_Id);
                }
                else
                {
                    objUtil.MostrarMensajeError("No se pudo generar la factura del alquiler: " + errMsg, "¡Error Inesperado!", "¡Error!", "EjecutarConfirmacionFacturacion", 1749, null);
                }
            }
            catch (Exception ex)
            {
                // Exceptions from the billing call are shown as an error message instead of
                // propagating out of the handler.
                objUtil.MostrarMensajeError("Error en confirmación y facturación: " + ex.Message, "¡Error Inesperado!", "¡Error!", "EjecutarConfirmacionFacturacion", 1754, null);
            }
            finally
            {
                this.Cursor = Cursors.Default;
            }
        }
    }
}
