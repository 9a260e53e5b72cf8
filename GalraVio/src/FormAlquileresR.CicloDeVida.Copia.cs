/*
 * Runs a rental through its lifecycle from the form: confirming and invoicing, collecting the
 * guarantee deposit, handover, return, damages, extensions, and settlement and closing. Each
 * action first checks `_alquilerActual` (its `Alquiler_Id` and `Estado_Id`). It then gathers input
 * from the form controls or from an `ERPFormDesglosePago` payment dialog and calls
 * `_alquileresBLL` or its `LiquidacionService` and `CajaFacturaService`. Afterwards it refreshes
 * the screen through `CargarAlquilerExistente`, `ActualizarBadgeEstado`,
 * `CalcularResumenLiquidacion` and `CargarHistorial`. The state guards set the order: handover is
 * refused once the rental is active or finished, a return needs an active state, and closing needs
 * a returned or inspected state. Handover also needs the required deposit to be fully covered.
 */
using Entity.ERP;
using IxteTro.Alquileres;
using IxteTro.Alquileres.Servicios;
using DralaZo;
using DralaZo.Controles;
using DralaZo.Forms;
using DralaZo.Temas;
using VelreFenDAL;
using WelneRa;
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace GalraVio
{
    public partial class FormAlquileresR : ERPFormRegistro
    {
        // ==========================================
        // 8.4.6 Lógica de Interacción de Negocio con el BLL
        // ==========================================
        
        /// <summary>
        /// Registra el cobro directo del depósito en garantía desde el POS.
        /// </summary>
        public bool RegistrarCobroDepositoDirecto()
        {
            // An unsaved rental has no id to post the deposit against. Returning false tells a
            // caller such as `EjecutarEntrega` to stop.
            if (_alquilerActual is null || _alquilerActual.Alquiler_Id <= 0)
            {
                objUtil.MostrarMensajeAdvertencia("Debe guardar el alquiler antes de registrar el cobro de depósito.", "¡Advertencia!", "Información del sistema");
                return false;
            }

            // The payment dialog's amounts are set as double, so the decimal rental figures are
            // converted here and converted back to decimal once the dialog returns.
            double montoTotalFactura = (double)_alquilerActual.Total;
            double montoMinimoDeposito = (double)_alquilerActual.Total_Deposito_Requerido;
            double depositoYaRecibido = (double)_alquilerActual.Total_Deposito_Recibido;
            // The remaining deposit, floored at zero. Example: required 5000 and received 2000
            // gives 3000. Received 6000 gives 0, not -1000.
            double montoSugerido = Math.Max(0, montoMinimoDeposito - depositoYaRecibido);

            // `aPagar` is prefilled with the outstanding part of the deposit. When nothing is
            // outstanding it is prefilled with the full required deposit instead. Example:
            // required 5000 and received 5000 gives a suggestion of 5000. `monto` carries the full
            // rental total.
            var formDesglose = new ERPFormDesglosePago
            {
                monto = montoTotalFactura,
                MontoMinimoDeposito = montoMinimoDeposito,
                PermiteCredito = true,
                aPagar = montoSugerido > 0 ? montoSugerido : montoMinimoDeposito
            };

            // Modal bloqueante para cobro directo
            formDesglose.ShowDialog(this);

            // `LOK` false means the dialog was closed without confirming, so nothing is posted and
            // the caller sees false.
            if (!formDesglose.LOK)
            {
                return false;
            }

            // `pagoVal` is whatever the user confirmed, which may differ from the suggestion. The
            // deposit total accumulates, and the pending balance is the rental total minus that
            // deposit, floored at zero. Example: Total 10000, received 2000, pay 3000 gives a
            // final deposit of 5000 and pending 5000. Paying 9000 gives a final deposit of 11000
            // and pending 0.
            decimal pagoVal = (decimal)formDesglose.aPagar;
            decimal totalDepositoFinal = _alquilerActual.Total_Deposito_Recibido + pagoVal;
            decimal nuevoSaldoPend = Math.Max(0, _alquilerActual.Total - totalDepositoFinal);

            // The BLL receives the cumulative deposit and the new pending balance computed here,
            // not only the new payment.
            _alquileresBLL.RegistrarDepositoGarantiaInicial(
                EmpresaId,
                OficinaId,
                _alquilerActual.Alquiler_Id,
                pagoVal,
                totalDepositoFinal,
                nuevoSaldoPend,
                NombreUsuario);

            objUtil.MostrarMensajeInformacion($"Depósito de garantía registrado con éxito: RD$ {pagoVal:N2}\nTotal depósito cubierto: RD$ {totalDepositoFinal:N2}", "Depósito Registrado", "Información del sistema");
            // Reloading refreshes `_alquilerActual` from storage, so callers read the posted
            // deposit figures rather than the ones captured before the payment.
            CargarAlquilerExistente(_alquilerActual.Alquiler_Id);
            return true;
        }

        /// <summary>
        /// Handover runs its checks in order: the rental is saved, it has not already been
        /// delivered, and the required deposit is covered. Only then is the delivery inspection
        /// built and sent to the BLL.
        /// </summary>
        private void EjecutarEntrega()
        {
            // Only a saved rental can be handed over.
            if (_alquilerActual.Alquiler_Id <= 0)
            {
                objUtil.MostrarMensajeAdvertencia("Debe guardar el alquiler antes de realizar la entrega.", "¡Advertencia!", "Información del sistema");
                return;
            }

            string estadoActual = _alquilerActual.Estado_Id;
            // These states mean the item has already left, so a second handover is rejected.
            if (estadoActual == "En_Alquiler" || estadoActual == "Entregado" || estadoActual == "Extendido" || estadoActual == "Devuelto" || estadoActual == "Cerrado")
            {
                // The state is shown readable, e.g. "En_Alquiler" becomes "EN ALQUILER".
                objUtil.MostrarMensajeAdvertencia($"El artículo ya fue entregado al cliente en fecha anterior (Estado actual: '{estadoActual.Replace("_", " ").ToUpper()}'). No se permite dar salida nuevamente.", "¡Advertencia!", "Información del sistema");
                return;
            }

            // =========================================================================
            // VALIDACIÓN OBLIGATORIA DEL DEPÓSITO EN GARANTÍA
            // =========================================================================
            if (_alquilerActual.Total_Deposito_Requerido > decimal.Zero && _alquilerActual.Total_Deposito_Recibido < _alquilerActual.Total_Deposito_Requerido)
            {
                // The deposit check applies only when a deposit is required. Example: required
                // 5000 and received 1500 shows 3500 pending.
                decimal depositoFaltante = _alquilerActual.Total_Deposito_Requerido - _alquilerActual.Total_Deposito_Recibido;
                // Answering Yes opens the payment dialog. Any other answer falls to the else
                // branch and cancels the handover silently.
                if (objUtil.MostrarMensajePregunta($"El depósito en garantía requerido (RD$ {_alquilerActual.Total_Deposito_Requerido:N2}) no ha sido cubierto (Recibido: RD$ {_alquilerActual.Total_Deposito_Recibido:N2}, Pendiente: RD$ {depositoFaltante:N2}).\n\n¿Desea ingresar y cobrar el depósito inicial ahora para proceder con el despacho?", "Favor Confirmar") == DialogResult.Yes)
                {
                    // After a successful payment the rental has been reloaded and coverage is
                    // checked again, so a partial payment does not let the handover go ahead.
                    if (!RegistrarCobroDepositoDirecto())
                    {
                        return; // Si cancela el modal de cobro, no avanza
                    }
                    if (_alquilerActual.Total_Deposito_Recibido < _alquilerActual.Total_Deposito_Requerido)
                    {
                        objUtil.MostrarMensajeAdvertencia($"El depósito en garantía requerido (RD$ {_alquilerActual.Total_Deposito_Requerido:N2}) aún no ha sido cubierto (Recibido: RD$ {_alquilerActual.Total_Deposito_Recibido:N2}). No se permite el despacho.", "¡Advertencia!", "Información del sistema");
                        return;
                    }
                }
                else
                {
                    // Declining to collect the missing deposit ends the handover with no further
                    // message.
                    return;
                }
            }

            // The inspection is tied only to the first detail line; with no lines the product is 0
            // and the unit is null. Odometer and hour readings are null when the text is not a
            // decimal (parsed with the current culture). Physical state defaults to "Excelente"
            // when nothing is selected, and cleanliness is always recorded as "Limpio".
            var inspEntrega = new Talquileres_Inspecciones
            {
                Cliente_Presente = _alquilerActual.Nombre_Cliente,
                Producto_Id = _detallesList.Count > 0 ? _detallesList[0].Producto_Id : 0,
                Unidad_Id = _detallesList.Count > 0 ? _detallesList[0].Unidad_Id : null,
                Kilometraje = decimal.TryParse(txtEntregaKm.Text, out var km) ? km : (decimal?)null,
                Horometro = decimal.TryParse(txtEntregaHoras.Text, out var hr) ? hr : (decimal?)null,
                Estado_Fisico = cboEntregaEstadoFisico.SelectedItem?.ToString() ?? "Excelente",
                Limpieza = "Limpio",
                Detalle_Observaciones = txtEntregaObs.Text
            };

            // On failure `res` holds the BLL's message, which is shown to the user.
            if (_alquileresBLL.RegistrarEntrega(EmpresaId, _alquilerActual.Alquiler_Id, inspEntrega, NombreUsuario, out string res))
            {
                objUtil.MostrarMensajeInformacion("Entrega registrada con éxito. El alquiler ahora se encuentra en estado ACTIVO (EN ALQUILER).", "", "Información del sistema");
                // After a successful delivery the badge and history are refreshed without
                // reloading the rental record.
                ActualizarBadgeEstado("En_Alquiler");
                CargarHistorial();
            }
            else
            {
                objUtil.MostrarMensajeError($"Error en entrega: {res}", "¡Error Inesperado!", "¡Error!");
            }
        }

        /// <summary>
        /// Return of the item; an unsaved rental returns silently without a message.
        /// </summary>
        private void EjecutarDevolucion()
        {
            if (_alquilerActual.Alquiler_Id <= 0) return;

            // The already-returned check comes before the active-state check, so a finished rental
            // gets its own specific message.
            if (_alquilerActual.Estado_Id == "Devuelto" || _alquilerActual.Estado_Id == "Cerrado")
            {
                objUtil.MostrarMensajeAdvertencia("El bien ya fue devuelto y recibido anteriormente.", "¡Advertencia!", "Información del sistema");
                return;
            }

            // A return is accepted only from the active rental states, Extendido among them.
            if (_alquilerActual.Estado_Id != "En_Alquiler" && _alquilerActual.Estado_Id != "Entregado" && _alquilerActual.Estado_Id != "Extendido")
            {
                objUtil.MostrarMensajeAdvertencia("El bien no puede devolverse porque aún no ha sido entregado al cliente.", "¡Advertencia!", "Información del sistema");
                return;
            }

            // Built like the delivery inspection from the first detail line, but only the odometer
            // is read; the hour meter is not set here.
            var inspDevolucion = new Talquileres_Inspecciones
            {
                Cliente_Presente = _alquilerActual.Nombre_Cliente,
                Producto_Id = _detallesList.Count > 0 ? _detallesList[0].Producto_Id : 0,
                Unidad_Id = _detallesList.Count > 0 ? _detallesList[0].Unidad_Id : null,
                Kilometraje = decimal.TryParse(txtDevolucionKm.Text, out var kmD) ? kmD : (decimal?)null,
                Estado_Fisico = cboDevolucionEstadoFisico.SelectedItem?.ToString() ?? "Excelente",
                Limpieza = "Limpio",
                Detalle_Observaciones = txtDevolucionObs.Text
            };

            if (_alquileresBLL.RegistrarDevolucion(EmpresaId, _alquilerActual.Alquiler_Id, inspDevolucion, NombreUsuario, out string res))
            {
                objUtil.MostrarMensajeInformacion("Devolución e inspección registradas. Proceda a la pestaña de Liquidación para conciliar el depósito.", "", "Información del sistema");
                ActualizarBadgeEstado("Devuelto");
                // Recomputing the settlement summary brings the liquidation tab up to date and
                // sets the close button according to the service's `PuedeCerrar`.
                CalcularResumenLiquidacion();
                CargarHistorial();
            }
            else
            {
                objUtil.MostrarMensajeError($"Error en devolución: {res}", "¡Error Inesperado!", "¡Error!");
            }
        }

        /// <summary>
        /// Only formats the settlement summary from `LiquidacionService` into three labels and the
        /// close button. An unsaved or missing rental shows zeros and disables closing.
        /// </summary>
        private void CalcularResumenLiquidacion()
        {
            if (_alquilerActual is null || _alquilerActual.Alquiler_Id <= 0)
            {
                lblLiqDepositoRec.Text = "Depósito en Garantía Recibido: RD$ 0.00";
                lblLiqDeducciones.Text = "Deducciones por Daños / Retraso: RD$ 0.00";
                lblLiqADevolver.Text = "MONTO FINAL A DEVOLVER AL CLIENTE: RD$ 0.00";
                lblLiqADevolver.ForeColor = ColorTokens.TextPrimary;
                btnEjecutarCierre.Enabled = false;
                return;
            }

            // Every figure comes from the service; no settlement arithmetic is done in this form.
            var resumen = _alquileresBLL.LiquidacionService.CalcularLiquidacion(EmpresaId, _alquilerActual.Alquiler_Id);

            lblLiqDepositoRec.Text = $"Depósito Recibido: RD$ {resumen.DepositoRecibido:N2} | Deducciones (Daños: RD$ {resumen.TotalDanosCobrados:N2} / Retraso: RD$ {resumen.TotalPenalidadRetraso:N2}): -RD$ {resumen.TotalDeducciones:N2} ➔ Depósito Disp.: RD$ {resumen.DepositoDisponible:N2}";
            lblLiqDeducciones.Text = $"Saldo Pendiente Factura: RD$ {resumen.SaldoCXCPendiente:N2} | Neteo Aplicado del Depósito: -RD$ {resumen.MontoAplicadoAFactura:N2}";

            // The sign of `BalanceNetoLiquidacion` picks one of three presentations. A positive
            // balance shows `DepositoADevolver` as a refund in green. A negative balance shows
            // `SaldoAdicionalCobrar` going to receivables in red. Zero shows exact netting in
            // blue. The close button's caption follows the same choice.
            if (resumen.BalanceNetoLiquidacion > 0)
            {
                lblLiqADevolver.ForeColor = Color.FromArgb(22, 163, 74); // Verde Éxito
                lblLiqADevolver.Text = $"✓ NETEO A FAVOR DEL CLIENTE: DEVOLVER RD$ {resumen.DepositoADevolver:N2} (Egreso de Caja / Saldo Factura Cubierto)";
                btnEjecutarCierre.Text = $"Devolver RD$ {resumen.DepositoADevolver:N2} (Egreso Caja) y Cerrar";
            }
            else if (resumen.BalanceNetoLiquidacion < 0)
            {
                lblLiqADevolver.ForeColor = Color.FromArgb(220, 38, 38); // Rojo Aviso
                lblLiqADevolver.Text = $"⚠ BALANCE PENDIENTE DE COBRO: RD$ {resumen.SaldoAdicionalCobrar:N2} (Cobro por Cuentas por Cobrar / Grupos)";
                btnEjecutarCierre.Text = $"Cerrar y Dejar Saldo en Cuentas por Cobrar";
            }
            else
            {
                lblLiqADevolver.ForeColor = Color.FromArgb(30, 64, 175); // Azul Info
                lblLiqADevolver.Text = $"✓ NETEO EXACTO: RD$ 0.00 (Depósito Aplicado - Factura 100% Saldada)";
                btnEjecutarCierre.Text = $"Confirmar Neteo y Cerrar Alquiler";
            }

            // The button is enabled only when the service allows closing and the rental is neither
            // closed nor cancelled; `EjecutarLiquidacionCierre` repeats these checks itself.
            btnEjecutarCierre.Enabled = resumen.PuedeCerrar && _alquilerActual.Estado_Id != "Cerrado" && _alquilerActual.Estado_Id != "Cancelado";
        }

        /// <summary>
        /// Settlement and close. It validates the state, recomputes the summary, and picks one of
        /// three paths: balance to receivables, deposit refund (by cash egress now or postponed),
        /// or exact netting. Each path asks for confirmation, then everything is passed to
        /// `ProcesarCierreLiquidacion`. Any cancelled prompt returns before anything is closed.
        /// </summary>
        private void EjecutarLiquidacionCierre()
        {
            if (_alquilerActual is null || _alquilerActual.Alquiler_Id <= 0) return;

            if (_alquilerActual.Estado_Id == "Cerrado" || _alquilerActual.Estado_Id == "Cancelado")
            {
                objUtil.MostrarMensajeAdvertencia("El alquiler ya se encuentra cerrado o cancelado definitivamente. No se puede realizar un segundo cierre.", "Cierre de Alquiler", "Información del sistema");
                return;
            }

            // Closing is allowed only after the return: from Devuelto, En_Inspeccion, Disponible
            // or Mantenimiento.
            if (_alquilerActual.Estado_Id != "Devuelto" && _alquilerActual.Estado_Id != "En_Inspeccion" && _alquilerActual.Estado_Id != "Disponible" && _alquilerActual.Estado_Id != "Mantenimiento")
            {
                objUtil.MostrarMensajeAdvertencia("Para liquidar y cerrar el alquiler, primero debe completarse la devolución e inspección física de los activos.", "Cierre de Alquiler", "Información del sistema");
                return;
            }

            // The summary is recomputed here instead of reusing the labels, so the close uses
            // current data.
            var resumen = _alquileresBLL.LiquidacionService.CalcularLiquidacion(EmpresaId, _alquilerActual.Alquiler_Id);

            if (!resumen.PuedeCerrar)
            {
                // `MensajeValidacion` carries the service's list of pending checklist items.
                objUtil.MostrarMensajeAdvertencia($"CHECKLIST DE CIERRE PENDIENTE:\n\n{resumen.MensajeValidacion}", "Checklist Incompleto", "Información del sistema");
                return;
            }

            // Mostrar resumen de conciliación antes de confirmar
            decimal montoAdicional = 0;
            // These flags and ids keep their defaults unless a branch below sets them; all of them
            // are passed to `ProcesarCierreLiquidacion`. `cajaId`, `aperturaCajaNo` and
            // `facturaCaja` are set only on the direct cash egress path.
            bool generarCxC = false;
            bool postergarDevolucionEfectivo = false;
            int cajaId = 0, aperturaCajaNo = 0;
            int facturaCaja = 0;
            string errInterno;

            // The branch is chosen by testing `SaldoAdicionalCobrar` first, then
            // `DepositoADevolver`; when neither is positive the exact-balance confirmation is
            // shown.
            if (resumen.SaldoAdicionalCobrar > 0)
            {
                string mensaje = $"CONCILIACIÓN Y NETEO DE LIQUIDACIÓN:\n\n" +
                                 $"• Depósito Recibido: RD$ {resumen.DepositoRecibido:N2}\n" +
                                 $"• Deducciones Totales: RD$ {resumen.TotalDeducciones:N2}\n" +
                                 $"• Depósito Disponible: RD$ {resumen.DepositoDisponible:N2}\n" +
                                 $"• Saldo Factura Amortizado (Neteo): -RD$ {resumen.MontoAplicadoAFactura:N2}\n" +
                                 $"────────────────────────────────────────\n" +
                                 $"• BALANCE PENDIENTE DE COBRO: RD$ {resumen.SaldoAdicionalCobrar:N2}\n\n" +
                                 $"Este balance quedará registrado en Cuentas por Cobrar (Factura a Crédito) del cliente y debe ser cobrado a través de la pantalla de 'Cuentas por Cobrar / Grupos'.\n\n" +
                                 $"¿Confirma el cierre formal del alquiler {_alquilerActual.Numero} dejando los RD$ {resumen.SaldoAdicionalCobrar:N2} pendientes en Cuentas por Cobrar?";

                if (objUtil.MostrarMensajePregunta(mensaje, "Cierre con Balance en Cuentas por Cobrar") != DialogResult.Yes)
                {
                    return;
                }
                // Tells the close to leave the additional balance in the client's receivables.
                generarCxC = true;
            }
            else if (resumen.DepositoADevolver > 0)
            {
                // Paying the refund out needs the user's open cash session; without one the refund
                // can only be postponed.
                var cajaInfo = _alquileresBLL.CajaFacturaService.ObtenerCajaAbiertaUsuario(EmpresaId, NombreUsuario);
                
                if (!cajaInfo.TieneCajaAbierta)
                {
                    // Advertencia de que no hay caja abierta
                    var resCaja = objUtil.MostrarMensajePregunta(
                        $"DEVOLUCIÓN DE DEPÓSITO - AVISO DE CAJA:\n\n" +
                        $"No se detectó un turno de caja abierto para su usuario ({NombreUsuario}).\n\n" +
                        $"Para registrar el egreso de efectivo (RD$ {resumen.DepositoADevolver:N2}) se requiere una caja abierta para que no figure como sobrante al cuadrar.\n\n" +
                        $"¿Desea asentar la liquidación y dejar la devolución como 'PENDIENTE DE CAJA' para desembolsarla cuando se abra la caja?",
                        "Caja No Abierta - Devolución de Depósito"
                    );

                    if (resCaja != DialogResult.Yes)
                    {
                        return;
                    }
                    // Postponed refund: no egress is registered, `cajaId` stays 0, and the close
                    // records the refund as pending.
                    postergarDevolucionEfectivo = true;
                }
                else
                {
                    // Hay caja abierta, verificar balance de efectivo
                    cajaId = cajaInfo.CajaId;
                    aperturaCajaNo = cajaInfo.AperturaCajaNo;

                    // Cash on hand is compared with the refund. Example: balance 1200 and refund
                    // 3000 triggers the insufficient-funds prompt.
                    decimal balanceEfectivo = _alquileresBLL.CajaFacturaService.ConsultarBalanceEfectivoCaja(EmpresaId, cajaInfo.AperturaCajaNo);
                    if (balanceEfectivo < resumen.DepositoADevolver)
                    {
                        // Advertencia de fondos insuficientes
                        var resFondos = objUtil.MostrarMensajePregunta(
                            $"⚠ SALVEDAD DE BALANCE EN CAJA:\n\n" +
                            $"La caja actual (#{cajaInfo.CajaId} - {cajaInfo.NombreCaja}) cuenta con un balance en efectivo disponible de RD$ {balanceEfectivo:N2}, el cual es INSUFICIENTE para cubrir la devolución de RD$ {resumen.DepositoADevolver:N2}.\n\n" +
                            $"• Presione [SÍ] para asentar la liquidación dejando la devolución como 'PENDIENTE DE CAJA' (para desembolsar cuando la caja cuente con fondos suficientes).\n" +
                            $"• Presione [NO] para cancelar la operación y esperar a fondear la caja.",
                            "Fondos Insuficientes en Caja"
                        );

                        if (resFondos != DialogResult.Yes)
                        {
                            return;
                        }
                        // Insufficient cash leads to the same postponed-refund handling as having
                        // no open cash session.
                        postergarDevolucionEfectivo = true;
                    }
                    else
                    {
                        // Sufficientes fondos: mostrar resumen completo y generar egreso de caja directo
                        string mensaje = $"CONCILIACIÓN Y NETEO DE LIQUIDACIÓN:\n\n" +
                                         $"• Depósito Recibido: RD$ {resumen.DepositoRecibido:N2}\n" +
                                         $"• Deducciones Totales: RD$ {resumen.TotalDeducciones:N2}\n" +
                                         $"• Depósito Disponible: RD$ {resumen.DepositoDisponible:N2}\n" +
                                         $"• Saldo Factura Amortizado (Neteo): -RD$ {resumen.MontoAplicadoAFactura:N2}\n" +
                                         $"────────────────────────────────────────\n" +
                                         $"• MONTO NETO A DEVOLVER AL CLIENTE: RD$ {resumen.DepositoADevolver:N2}\n\n" +
                                         $"Se registrará un EGRESO DE CAJA en la Caja #{cajaInfo.CajaId} ({cajaInfo.NombreCaja}) por RD$ {resumen.DepositoADevolver:N2} para el cuadre exacto de caja sin sobrantes.\n\n" +
                                         $"¿Confirma la devolución y el cierre definitivo del alquiler {_alquilerActual.Numero}?";

                        if (objUtil.MostrarMensajePregunta(mensaje, "Confirmar Reembolso y Egreso de Caja") != DialogResult.Yes)
                        {
                            return;
                        }

                        // Registrar el egreso de caja directo
                        bool egresoExito = _alquileresBLL.CajaFacturaService.RegistrarEgresoDevolucion(
                            EmpresaId, 1, _alquilerActual.Alquiler_Id, cajaId, aperturaCajaNo, resumen.DepositoADevolver,
                            _alquilerActual.Nombre_Cliente, _alquilerActual.Numero, NombreUsuario, false, out facturaCaja, out errInterno);

                        // The egress is registered before the close. `facturaCaja` receives the
                        // receipt number, which is passed to the close and shown in the success
                        // message. On failure the method returns and no close is attempted.
                        if (!egresoExito)
                        {
                            objUtil.MostrarMensajeError($"Error al registrar egreso en caja: {errInterno}", "Error de Caja", "¡Error!");
                            return;
                        }
                    }
                }
            }
            else
            {
                // Balance exacto RD$ 0.00
                string mensaje = $"CONCILIACIÓN Y NETEO DE LIQUIDACIÓN:\n\n" +
                                 $"• Depósito Disponible: RD$ {resumen.DepositoDisponible:N2}\n" +
                                 $"• Saldo Factura Amortizado (Neteo): -RD$ {resumen.MontoAplicadoAFactura:N2}\n" +
                                 $"────────────────────────────────────────\n" +
                                 $"• BALANCE FINAL: RD$ 0.00 (Factura y Expediente 100% Saldados)\n\n" +
                                 $"¿Confirma el cierre definitivo del alquiler {_alquilerActual.Numero}?";

                // Exact-balance path: only a confirmation is needed; no cash or receivables flags
                // are set.
                if (objUtil.MostrarMensajePregunta(mensaje, "Confirmar Cierre de Alquiler") != DialogResult.Yes)
                {
                    return;
                }
            }

            // The amounts come straight from the recomputed summary. The note text depends only on
            // whether the refund was postponed.
            if (_alquileresBLL.LiquidacionService.ProcesarCierreLiquidacion(
                EmpresaId,
                _alquilerActual.Alquiler_Id,
                resumen.DepositoADevolver,
                resumen.TotalDeducciones,
                resumen.MontoAplicadoAFactura,
                montoAdicional,
                NombreUsuario,
                postergarDevolucionEfectivo ? "Liquidación cerrada con devolución pendiente de caja" : "Liquidación cerrada con egreso de caja",
                generarCxC,
                cajaId,
                facturaCaja,
                postergarDevolucionEfectivo,
                out string res))
            {
                // Marking the local state as Cerrado makes the recalculation below disable the
                // close button and makes a repeated close hit the guard at the top.
                _alquilerActual.Estado_Id = "Cerrado";
                string msjAdicional = "¡Liquidación completada y alquiler cerrado formalmente!";
                
                // The success message adds a postponed-refund note, or the receipt details only
                // when a receipt number was returned. A receivables note is added when there was
                // no refund.
                if (resumen.DepositoADevolver > 0)
                {
                    if (postergarDevolucionEfectivo)
                    {
                        msjAdicional += $"\n\n⚠ NOTA: La devolución de RD$ {resumen.DepositoADevolver:N2} quedó asentada como 'PENDIENTE DE CAJA' para ser desembolsada al cliente cuando la caja disponga de balance.";
                    }
                    else if (facturaCaja > 0)
                    {
                        msjAdicional += $"\n\n✓ Se generó el Recibo de Egreso #{facturaCaja} en Caja #{cajaId} por RD$ {resumen.DepositoADevolver:N2}.";
                    }
                }
                else if (resumen.SaldoAdicionalCobrar > 0)
                {
                    msjAdicional += $"\n\nℹ El balance de RD$ {resumen.SaldoAdicionalCobrar:N2} ha quedado en Cuentas por Cobrar. Realice el cobro correspondiente a través de la pantalla de Cuentas por Cobrar / Grupos.";
                }
                
                objUtil.MostrarMensajeInformacion(msjAdicional, "Cierre Exitoso", "Información del sistema");
                ActualizarBadgeEstado("Cerrado");
                CalcularResumenLiquidacion();
                CargarHistorial();
            }
            else
            {
                objUtil.MostrarMensajeError($"Error en liquidación: {res}", "Error al Cerrar Alquiler", "¡Error!");
            }
        }

        /// <summary>
        /// Damages are recorded in a separate dialog. Only an OK result recomputes the settlement
        /// and history, since damage charges feed the deductions.
        /// </summary>
        private void AbrirModalDanos()
        {
            if (_alquilerActual.Alquiler_Id <= 0) return;

            using (var frm = new FormAlquileresDanos(_alquilerActual.Alquiler_Id))
            {
                if (frm.ShowDialog() == DialogResult.OK)
                {
                    CalcularResumenLiquidacion();
                    CargarHistorial();
                }
            }
        }

        /// <summary>
        /// The extension dialog receives the current end date. On OK the whole rental is reloaded
        /// so every field reflects what was stored.
        /// </summary>
        private void AbrirModalExtension()
        {
            if (_alquilerActual.Alquiler_Id <= 0) return;

            using (var frm = new FormAlquileresExtension(_alquilerActual.Alquiler_Id, _alquilerActual.Fecha_Fin))
            {
                if (frm.ShowDialog() == DialogResult.OK)
                {
                    CargarAlquilerExistente(_alquilerActual.Alquiler_Id);
                }
            }
        }

        /// <summary>
        /// Confirms and invoices the rental. It requires detail lines and a client, saves a new
        /// rental first, collects the initial payment breakdown, then asks the BLL to generate the
        /// invoice.
        /// </summary>
        private void EjecutarConfirmacionFacturacion()
        {
            if (_alquilerActual == null || _detallesList.Count == 0)
            {
                objUtil.MostrarMensajeAdvertencia("Debe agregar al menos un artículo antes de confirmar el alquiler.", "¡Advertencia!", "Información del sistema");
                return;
            }

            if (_alquilerActual.Entidad_Id <= 0)
            {
                objUtil.MostrarMensajeAdvertencia("Debe seleccionar un cliente antes de confirmar y facturar.", "¡Advertencia!", "Información del sistema");
                return;
            }

            // Guardado preventivo si se está creando nuevo
            if (_alquilerActual.Alquiler_Id <= 0)
            {
                // A new rental is saved first because the invoice call needs its `Alquiler_Id`; if
                // saving fails nothing is invoiced.
                if (!Grabar()) return;
            }

            // The NCF type defaults to 2 when the combo has no value or its value is not an
            // integer.
            int tipoNcfVal = 2;
            if (cboTipoNCF.SelectedValue != null && int.TryParse(cboTipoNCF.SelectedValue.ToString(), out int tNcf))
            {
                tipoNcfVal = tNcf;
            }

            double montoTotalFactura = (double)_alquilerActual.Total;
            double montoMinimoDeposito = (double)_alquilerActual.Total_Deposito_Requerido;

            // The payment dialog is prefilled with the required deposit, or with the full total
            // when no deposit is required. Example: Total 8000 and required 0 gives a suggestion
            // of 8000.
            var formDesglose = new ERPFormDesglosePago
            {
                monto = montoTotalFactura,
                MontoMinimoDeposito = montoMinimoDeposito,
                PermiteCredito = true,
                aPagar = montoMinimoDeposito > 0 ? montoMinimoDeposito : montoTotalFactura
            };

            // Modal bloqueante de Pago y Abonos del Alquiler
            formDesglose.ShowDialog(this);

            if (!formDesglose.LOK)
            {
                return; // Cancelado por el usuario
            }

            // The dialog's breakdown is read back as decimals: the amount paid, the amount left as
            // debt (`montoDeduda`), and the split across cash, cheques, cards and transfer.
            decimal pagoInicial = (decimal)formDesglose.aPagar;
            decimal montoCredito = (decimal)formDesglose.montoDeduda;
            decimal montoEfectivo = (decimal)formDesglose.enEfectivo;
            decimal montoCheques = (decimal)formDesglose.enCheques;
            decimal montoTarjetas = (decimal)formDesglose.enTarjetas;
            decimal montoTransferencia = (decimal)formDesglose.enTransferencia;

            try
            {
                // The wait cursor is restored in the finally block even when the BLL call throws.
                this.Cursor = Cursors.WaitCursor;

                if (_alquileresBLL.ConfirmarYFacturarAlquiler(
                    EmpresaId,
                    OficinaId,
                    _alquilerActual.Alquiler_Id,
                    NombreUsuario,
                    tipoNcfVal,
                    pagoInicial,
                    montoCredito,
                    montoEfectivo,
                    montoCheques,
                    montoTarjetas,
                    montoTransferencia,
                    out int facturaId,
                    out string facturaNCF,
                    out string err))
                {
                    // The local record takes the invoice results. The received deposit is replaced
                    // by the initial payment rather than added to it, and the pending balance
                    // becomes the credit amount.
                    _alquilerActual.Factura_Id = facturaId;
                    _alquilerActual.NCF = facturaNCF;
                    _alquilerActual.Tipo_NCF = tipoNcfVal;
                    _alquilerActual.Total_Deposito_Recibido = pagoInicial;
                    _alquilerActual.Saldo_Pendiente = montoCredito;

                    // With no initial payment the message reports an invoice fully on credit
                    // instead of the deposit and credit figures.
                    string extraInfoPago = pagoInicial > 0 
                        ? $"\nDepósito Inicial Cobrado: RD$ {pagoInicial:N2}\nSaldo a Crédito: RD$ {montoCredito:N2}" 
                        : $"\nFactura emitida a Crédito Total.";

                    objUtil.MostrarMensajeInformacion($"¡Alquiler Confirmado Exitosamente!\n\nFactura Oficial No.: {facturaId}\nNCF Asignado: {facturaNCF}{extraInfoPago}", "Facturación Exitosa", "Información del sistema");
                    
                    // Recargar estado del alquiler
                    CargarAlquilerExistente(_alquilerActual.Alquiler_Id);
                }
                else
                {
                    objUtil.MostrarMensajeError($"No se pudo generar la factura del alquiler: {err}", "¡Error Inesperado!", "¡Error!");
                }
            }
            catch (Exception ex)
            {
                // Exceptions from invoicing are shown to the user instead of being thrown further.
                objUtil.MostrarMensajeError($"Error en confirmación y facturación: {ex.Message}", "¡Error Inesperado!", "¡Error!");
            }
            finally
            {
                this.Cursor = Cursors.Default;
            }
        }
    }
}
