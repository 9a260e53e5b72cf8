/*
 * Moves the cached checklist, configuration, certificate, diagnostic and certification-stage state
 * into this form's labels, grids and editors, and turns user edits back into save requests. The
 * populate methods read shared fields (_ultimoChecklist, _configActual, _ultimoDiagnostico,
 * _etapasActuales), and most of them return early when their source is null. Each save method
 * builds a request from the controls and passes it to a service together with _dbOperativo and
 * _ctxActual. It then calls EvaluarYSincronizarTodo(false) so every tab reflects the stored state.
 * Failures are caught and shown through MostrarMensajeControlado rather than propagated. Several
 * refresh methods finish with ReaplicarContrasteBadges because they have just changed badge texts.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;
using IxteTro.DGII.Centro;
using System.Net.Http;
using DralaZo.Controles;

namespace MireRio.FacturacionElectronica
{
    public partial class FormCentroFacturacionElectronica
    {
        // ======================================================
        // SINCRONIZACIÓN DE SUPERFICIE HEADER Y ESTADÍSTICAS TAB 1
        // ======================================================

        private void ActualizarBarraSuperiorYResumen()
        {
            // With no checklist loaded nothing is refreshed, not even the filtered grid, so every
            // label keeps its previous text.
            if (_ultimoChecklist == null) return;

            // A blank or whitespace-only RNC shows the "SIN RNC" placeholder instead of an empty
            // label.
            _lblRncValor.Text = string.IsNullOrWhiteSpace(_ultimoChecklist.RNC) ? "SIN RNC" : _ultimoChecklist.RNC;
            _lblRazonSocialValor.Text = string.IsNullOrWhiteSpace(_ultimoChecklist.RazonSocial) ? "-" : _ultimoChecklist.RazonSocial;
            // Uses a 24-hour clock, so a validation at 3:05 PM shows as "… 15:05".
            _lblUltimaValidacion.Text = _ultimoChecklist.FechaUltimaValidacion.ToString("yyyy-MM-dd HH:mm");

            _lblBadgeEstadoEcf.Text = "e-CF: " + _ultimoChecklist.EstadoInternoFacturacionElectronica;
            _lblBadgeAmbiente.Text = "Ambiente: " + _ultimoChecklist.Ambiente;
            // When official authorization is verified the badge says only that. Otherwise it shows
            // the certification process state, marked as not authorized by DGII.
            _lblBadgeCertificacion.Text = _ultimoChecklist.AutorizacionOficialVerificada 
                ? "Autorización DGII: VERIFICADA" 
                : "Certificación: " + _ultimoChecklist.EstadoProcesoCertificacion + " (No autorizado DGII)";

            // The migration banner appears when either the current permissions or the checklist
            // flags a pending migration.
            _lblBannerMigracion.Visible = _permisosActuales.MigracionPendiente || _ultimoChecklist.MigracionPendiente;
            // The comparison ignores case, so "prod" or "Prod" also shows the production banner.
            _lblBannerProd.Visible = string.Equals(_ultimoChecklist.Ambiente, "PROD", StringComparison.OrdinalIgnoreCase);

            // The "0.#" format keeps at most one decimal and drops a trailing zero: 87.46 shows as
            // "87.5%" and 100 shows as "100%".
            _lblPrepPorcentaje.Text = $"{_ultimoChecklist.PorcentajePreparacionTecnica:0.#}%";
            _lblPrepConteo.Text = $"{_ultimoChecklist.TotalCorrectas} OK | {_ultimoChecklist.TotalPendientes} Pend | {_ultimoChecklist.TotalAdvertencias} Adv | {_ultimoChecklist.TotalErrores} Err | {_ultimoChecklist.TotalNoVerificadas} No verif.";

            _lblCertAvanceValor.Text = _ultimoChecklist.EstadoProcesoCertificacion;
            // Falls back to EMISOR_PROPIO when no configuration is loaded or its modality is null,
            // the same default PoblarTabCertificacion uses.
            _lblCertModalidadValor.Text = $"Modalidad: {_configActual?.ModalidadEmision ?? "EMISOR_PROPIO"}";
            
            _lblAutEstadoValor.Text = _ultimoChecklist.AutorizacionOficialVerificada ? "AUTORIZADO" : "NO VERIFICADO";
            _lblAutDetalleValor.Text = _ultimoChecklist.AutorizacionOficialEstado;

            _lblOpEstadoValor.Text = _ultimoChecklist.Ambiente;
            _lblOpDetalleValor.Text = _ultimoChecklist.DisponibilidadOperativaAmbiente;

            // The grid filter is re-run so the checklist grid shows the new items under the
            // current filter choices. Badge contrast is reapplied last, after all badge texts have
            // changed.
            AplicarFiltroChecklist();
            ReaplicarContrasteBadges();
        }

        /// <summary>
        /// Combines four optional filters with AND. Each one wraps the previous sequence lazily,
        /// and nothing is evaluated until ToList at the end.
        /// </summary>
        private void AplicarFiltroChecklist()
        {
            if (_ultimoChecklist == null || _dgvChecklist == null) return;

            IEnumerable<ItemChecklistECFDto> filtrados = _ultimoChecklist.Items;

            // A missing combo or an empty selection counts as "Todas", which means no category
            // filter.
            string catSel = _cboChecklistCategoria?.SelectedItem?.ToString() ?? "Todas";
            if (!string.Equals(catSel, "Todas", StringComparison.OrdinalIgnoreCase))
            {
                // Matches the category by its display name, ignoring case.
                filtrados = filtrados.Where(x => string.Equals(x.CategoriaNombre, catSel, StringComparison.OrdinalIgnoreCase));
            }

            string estSel = _cboChecklistEstado?.SelectedItem?.ToString() ?? "Todos";
            if (!string.Equals(estSel, "Todos", StringComparison.OrdinalIgnoreCase))
            {
                filtrados = filtrados.Where(x => string.Equals(x.EstadoTexto, estSel, StringComparison.OrdinalIgnoreCase));
            }

            // "Solo incidencias" keeps only items in the Pendiente, Advertencia, Error or
            // PendienteMigracion states. Items in any other state are dropped.
            if (_chkSoloIncidencias != null && _chkSoloIncidencias.Checked)
            {
                filtrados = filtrados.Where(x =>
                    x.Estado == EstadoChecklistECF.Pendiente ||
                    x.Estado == EstadoChecklistECF.Advertencia ||
                    x.Estado == EstadoChecklistECF.Error ||
                    x.Estado == EstadoChecklistECF.PendienteMigracion);
            }

            // The search text is trimmed, so a whitespace-only search applies no filter.
            string busq = _txtChecklistBuscar?.Text?.Trim() ?? string.Empty;
            if (!string.IsNullOrEmpty(busq))
            {
                // Matches a case-insensitive substring of code, name or result reason. For
                // example, "rnc" matches an item whose code is "RNC-01".
                filtrados = filtrados.Where(x =>
                    x.Codigo.IndexOf(busq, StringComparison.OrdinalIgnoreCase) >= 0 ||
                    x.Nombre.IndexOf(busq, StringComparison.OrdinalIgnoreCase) >= 0 ||
                    x.MotivoResultado.IndexOf(busq, StringComparison.OrdinalIgnoreCase) >= 0);
            }

            // ToList materializes the filtered items into a new list, so the grid binds to a
            // snapshot and its previous rows are replaced.
            _dgvChecklist.DataSource = filtrados.ToList();
        }

        // ======================================================
        // CARGAS DE PESTAÑAS
        // ======================================================

        private void PoblarTabConfiguracionGeneral()
        {
            if (_configActual == null) return;

            // _cargandoControles stays true only while the controls are written from
            // _configActual. The finally block clears it even if one of the assignments throws.
            _cargandoControles = true;
            try
            {
                _chkHabilitarECF.Checked = _configActual.FacturacionElectronicaHabilitada;
                SeleccionarItemCombo(_cboAmbiente, _configActual.Ambiente);
                SeleccionarItemCombo(_cboModalidad, _configActual.ModalidadEmision);

                SetNumericSafe(_numTimeoutMs, _configActual.TimeoutMs);
                SetNumericSafe(_numSimTimeoutMs, _configActual.SimulacionTimeoutMs);
                SetNumericSafe(_numReintentosMax, _configActual.ReintentosMaximos);
                SetNumericSafe(_numIntervaloConsultaSeg, _configActual.IntervaloConsultaSegundos);

                // A null alert setting shows the default list "30,15,7", kept as comma-separated
                // text.
                _txtAlertasCertDias.Text = _configActual.AlertasVencimientoDias ?? "30,15,7";
                _chkModoContingencia.Checked = _configActual.ModoContingencia;
                _chkValidarRncEnLinea.Checked = _configActual.ValidarRncEnLinea;
                _chkFlexibilizarRnc.Checked = _configActual.FlexibilizarValidacionRnc;
                _chkUsarVinculacion.Checked = _configActual.UsarVinculacionEmpresa;
                _txtSistemaOrigen.Text = _configActual.SistemaOrigenCodigo ?? "JCSOFTERP";
                _chkSimulacionImportada.Checked = _configActual.SimulacionImportadaHabilitada;
                _chkCertificacionIntegrada.Checked = _configActual.CertificacionErpIntegrada;

                // Null collections are bound as empty lists, so both grids always receive a list.
                _dgvParametros.DataSource = _configActual.Parametros?.ToList() ?? new List<ParametroECFDto>();
                _dgvSecuencias.DataSource = _configActual.SecuenciasECF?.ToList() ?? new List<SecuenciaNCFResumenDto>();
            }
            finally
            {
                _cargandoControles = false;
            }
        }

        private void PoblarTabCertificadoDigital(EstadoCertificadoDigitalDto cert)
        {
            // A null certificate leaves the whole tab unchanged.
            if (cert == null) return;

            _lblCertCustodiaAviso.Text = cert.ModeloCustodiaSeguridad;
            _lblCertEstadoBadge.Text = "Estado vigencia: " + cert.Estado;
            // A certificate without an expiry date has no day count, so the label shows N/D.
            _lblCertDiasRestantes.Text = cert.DiasRestantes.HasValue 
                ? $"Días restantes: {cert.DiasRestantes.Value}" 
                : "Días restantes: N/D (sin fecha)";
            _lblCertUltimoResultado.Text = cert.ResultadoUltimaVerificacion ?? "Sin verificar";

            _txtCertTitular.Text = cert.Titular ?? string.Empty;
            _txtCertEmisor.Text = cert.Emisor ?? string.Empty;
            _txtCertAlertasDias.Text = cert.AlertasConfiguradas ?? "30,15,7";
            _txtCertObservaciones.Text = cert.Observaciones ?? string.Empty;

            // The picker's Checked state records whether a date exists.
            // GuardarMetadatosCertificado reads it back and sends null for an unchecked picker.
            if (cert.FechaEmision.HasValue) { _dtpCertEmision.Value = ClampDate(cert.FechaEmision.Value, _dtpCertEmision); _dtpCertEmision.Checked = true; }
            else { _dtpCertEmision.Checked = false; }

            if (cert.FechaVencimiento.HasValue) { _dtpCertVencimiento.Value = ClampDate(cert.FechaVencimiento.Value, _dtpCertVencimiento); _dtpCertVencimiento.Checked = true; }
            else { _dtpCertVencimiento.Checked = false; }

            ReaplicarContrasteBadges();
        }

        private void PoblarTabConexion()
        {
            if (_configActual == null) return;

            _txtApiUrl.Text = _configActual.ApiUrl ?? string.Empty;
            _txtBackOfficeUrl.Text = _configActual.BackOfficeUrl ?? string.Empty;
            _txtApiUser.Text = _configActual.ApiUser ?? string.Empty;
            // The stored password is never loaded back into the text box. The box is cleared and
            // disabled, and the label only reports whether a password is configured.
            _txtApiPassword.Text = string.Empty;
            _chkCambiarPassword.Checked = false;
            _txtApiPassword.Enabled = false;
            _lblEstadoPassword.Text = _configActual.ApiPasswordConfigurado ? "Contraseña API: Configurada (protegida — no se muestra en pantalla)" : "Contraseña API: Pendiente de configurar";
            
            // This control shows the same TimeoutMs as the general tab. GuardarConexionDGII sends
            // this control's value, overriding the general-tab one.
            SetNumericSafe(_numConnTimeoutMs, _configActual.TimeoutMs);

            _dgvEndpoints.DataSource = FacturacionElectronicaConexionService.ConstruirMapaEndpoints(_configActual);
            ActualizarVisualDiagnosticoConexion();
        }

        private void ActualizarVisualDiagnosticoConexion()
        {
            // Before any diagnostic has run, the configuration step reflects only whether an API
            // password is configured, and every other step reads as not tested. The detail and
            // scope labels are not touched here and keep their earlier text.
            if (_ultimoDiagnostico == null)
            {
                _lblDiagConfig.Text = _configActual?.ApiPasswordConfigurado == true ? "1. Configuración: Lista" : "1. Configuración: Pendiente";
                _lblDiagRed.Text = "2. Red: No probada";
                _lblDiagHttp.Text = "3. Acceso HTTP: No probado";
                _lblDiagJwt.Text = "4. Autenticación JWT: No probada";
                _lblDiagBus.Text = "5. Servicio / Vinculación: No probada";
                _lblDiagLatenciaRnc.Text = "Latencia: - | Correspondencia RNC: No verificada";
            }
            else
            {
                _lblDiagConfig.Text = _ultimoDiagnostico.ConfiguracionValida ? "1. Configuración: OK" : "1. Configuración: Error";
                _lblDiagRed.Text = _ultimoDiagnostico.RedDisponible ? "2. Red: OK" : "2. Red: Sin acceso";
                _lblDiagHttp.Text = _ultimoDiagnostico.AccesoServicioOk ? "3. Acceso HTTP: OK" : "3. Acceso HTTP: Error";
                _lblDiagJwt.Text = _ultimoDiagnostico.AutenticacionOk ? "4. Autenticación JWT: OK" : "4. Autenticación JWT: Falló";
                _lblDiagBus.Text = _ultimoDiagnostico.RespuestaServicioOk ? "5. Servicio / Bus: OK" : "5. Servicio / Bus: Sin respuesta válida";
                
                // Three-way nullable result: null gives "No verificada", true gives "Coincide
                // (RNC)" and false gives "DISCREPANCIA (RNC)", with the RNC reported by the bus in
                // parentheses.
                string rncBusTxt = _ultimoDiagnostico.RncCoincideEnBus.HasValue 
                    ? (_ultimoDiagnostico.RncCoincideEnBus.Value ? "Coincide (" + _ultimoDiagnostico.RncEnBus + ")" : "DISCREPANCIA (" + _ultimoDiagnostico.RncEnBus + ")") 
                    : "No verificada";
                _lblDiagLatenciaRnc.Text = $"Latencia: {_ultimoDiagnostico.LatenciaMs} ms | Correspondencia RNC: {rncBusTxt} | Vínculo: {_ultimoDiagnostico.EstadoVinculacion}";
                
                _lblDiagDetalle.Text = _ultimoDiagnostico.MensajeDetalle;
                _lblDiagAlcance.Text = _ultimoDiagnostico.AdvertenciaAlcance;
            }

            ReaplicarContrasteBadges();
        }

        private void PoblarTabCertificacion()
        {
            // Counts stages in each state. The summary text always uses 15 as the denominator,
            // whatever the number of stages in the list.
            int validadas = _etapasActuales.Count(e => e.Estado == EstadoEtapaCertificacion.ValidadoPorDGII);
            int internas = _etapasActuales.Count(e => e.Estado == EstadoEtapaCertificacion.CompletadoInternamente);

            _lblCertResumenEtapas.Text = $"Modalidad: {_configActual?.ModalidadEmision ?? "EMISOR_PROPIO"} | Validadas por DGII: {validadas}/15 | Completadas internamente: {internas}/15";
            // Binds a new list sorted by stage number.
            _dgvEtapas.DataSource = _etapasActuales.OrderBy(e => e.NumeroEtapa).ToList();

            // After binding, each row's "EstadoTexto" cell is overwritten with the formatted
            // state. This requires the grid to have a column with that name.
            foreach (DataGridViewRow row in _dgvEtapas.Rows)
            {
                var etapa = row.DataBoundItem as EtapaCertificacionDGIIDto;
                if (etapa != null) row.Cells["EstadoTexto"].Value = FacturacionElectronicaCertificacionService.FormatearEstado(etapa.Estado);
            }
            // Loads whichever row is current after the rebind into the editor.
            CargarEtapaSeleccionadaEnEditor();
        }

        private void CargarEtapaSeleccionadaEnEditor()
        {
            // If there is no grid or no current row, the editor keeps its previous contents.
            var current = _dgvEtapas?.CurrentRow?.DataBoundItem as EtapaCertificacionDGIIDto;
            if (current == null) return;

            _lblEtapaSeleccionada.Text = $"Etapa {current.NumeroEtapa}: {current.Nombre} ({current.CodigoEtapa})";
            // The state combo is matched against FormatearEstado's text, so its items must use
            // that same wording.
            SeleccionarItemCombo(_cboEtapaEstado, FacturacionElectronicaCertificacionService.FormatearEstado(current.Estado));
            // A stage with no execution date shows the current date and time.
            _dtpEtapaFecha.Value = ClampDate(current.FechaEjecucion ?? DateTime.Now, _dtpEtapaFecha);
            _txtEtapaEvidencia.Text = current.Evidencia ?? string.Empty;
            _txtEtapaResultado.Text = current.ResultadoPruebas ?? string.Empty;
            _txtEtapaObs.Text = current.Observaciones ?? string.Empty;
            // The checkbox is ticked only when the stage is already ValidadoPorDGII.
            _chkConfirmarValidadoDGII.Checked = current.Estado == EstadoEtapaCertificacion.ValidadoPorDGII;
        }

        private void GuardarConfiguracionGeneral()
        {
            try
            {
                // With no selection the environment defaults to CERT, the same default
                // ConstruirRequestConfigDesdeUI uses.
                string amb = _cboAmbiente.SelectedItem?.ToString() ?? "CERT";
                // A change is critical only when the environment actually changes and either the
                // old or the new one is PROD. CERT to PROD and PROD to CERT are critical. CERT to
                // CERT never is, and neither is a change between two non-PROD environments.
                bool cambioCritico = !string.Equals(_configActual?.Ambiente, amb, StringComparison.OrdinalIgnoreCase) &&
                                     (string.Equals(_configActual?.Ambiente, "PROD", StringComparison.OrdinalIgnoreCase) || string.Equals(amb, "PROD", StringComparison.OrdinalIgnoreCase));

                bool confirmado = false;
                if (cambioCritico)
                {
                    if (MessageBox.Show(
                        $"ATENCIÓN: Está a punto de cambiar el ambiente operativo de la empresa {_ctxActual.EmpresaId} de '{_configActual?.Ambiente}' a '{amb}'.\n" +
                        $"El ambiente PROD emite documentos con validez tributaria real ante la DGII.\n\n" +
                        $"¿Confirma ejecutar este cambio crítico?",
                        "Confirmación Crítica de Ambiente DGII",
                        MessageBoxButtons.YesNo, MessageBoxIcon.Warning) != DialogResult.Yes)
                    {
                        // Answering No cancels the whole save, and nothing is sent to the service.
                        return;
                    }
                    // The confirmation travels in the request as ConfirmarCambioAmbienteCritico.
                    confirmado = true;
                }

                // No password change is requested from the general tab.
                var request = ConstruirRequestConfigDesdeUI(false, confirmado);
                FacturacionElectronicaConfigService.GuardarConfiguracionGeneral(_dbOperativo, _ctxActual, request);
                // Re-evaluates after saving so all tabs show what was stored.
                EvaluarYSincronizarTodo(false);
                _lblEstadoOperacion.Text = "Configuración general guardada correctamente.";
                objUtil?.MostrarMensajeInformacion("Configuración general de facturación electrónica guardada.", "Configuración e-CF", "Información del sistema");
            }
            catch (Exception ex) { MostrarMensajeControlado("No se pudo guardar la configuración general: " + ex.Message, "Configuración e-CF", MessageBoxIcon.Warning); }
        }

        private void GuardarConexionDGII()
        {
            try
            {
                // The request also carries every general-tab value, so saving the connection also
                // saves the current general-tab state. The change-password checkbox becomes
                // ActualizarPassword.
                var request = ConstruirRequestConfigDesdeUI(_chkCambiarPassword.Checked, false);
                request.ApiUrl = _txtApiUrl.Text.Trim();
                request.BackOfficeUrl = _txtBackOfficeUrl.Text.Trim();
                request.ApiUser = _txtApiUser.Text.Trim();
                request.NuevoApiPassword = _txtApiPassword.Text;
                // The connection tab's timeout replaces the general-tab value copied in by
                // ConstruirRequestConfigDesdeUI.
                request.TimeoutMs = (int)_numConnTimeoutMs.Value;

                FacturacionElectronicaConfigService.GuardarConfiguracionGeneral(_dbOperativo, _ctxActual, request);
                // The password box is cleared only after a successful save. If the service throws,
                // the catch skips these lines and the typed text stays.
                _txtApiPassword.Text = string.Empty;
                _chkCambiarPassword.Checked = false;
                EvaluarYSincronizarTodo(false);
                _lblEstadoOperacion.Text = "Parámetros de conexión DGII guardados.";
                objUtil?.MostrarMensajeInformacion("Parámetros de conexión DGII guardados correctamente.", "Conexión DGII", "Información del sistema");
            }
            catch (Exception ex) { MostrarMensajeControlado("No se pudo guardar la conexión DGII: " + ex.Message, "Conexión DGII", MessageBoxIcon.Warning); }
        }

        /// <summary>
        /// For each URL, non-blank text from the box wins, then the loaded configuration value,
        /// then the local default address. Environment, modality and origin code also fall back to
        /// fixed defaults when a control is empty.
        /// </summary>
        private GuardarConfiguracionECFRequest ConstruirRequestConfigDesdeUI(bool actualizarPassword, bool confirmarCritico)
        {
            return new GuardarConfiguracionECFRequest()
            {
                EmpresaId = _ctxActual.EmpresaId,
                FacturacionElectronicaHabilitada = _chkHabilitarECF.Checked,
                Ambiente = _cboAmbiente.SelectedItem?.ToString() ?? "CERT",
                ModalidadEmision = _cboModalidad.SelectedItem?.ToString() ?? "EMISOR_PROPIO",
                ApiUrl = !string.IsNullOrWhiteSpace(_txtApiUrl.Text) ? _txtApiUrl.Text.Trim() : (_configActual?.ApiUrl ?? "https://localhost:7246"),
                BackOfficeUrl = !string.IsNullOrWhiteSpace(_txtBackOfficeUrl.Text) ? _txtBackOfficeUrl.Text.Trim() : (_configActual?.BackOfficeUrl ?? "https://localhost:7246"),
                ApiUser = _txtApiUser.Text?.Trim() ?? string.Empty,
                ActualizarPassword = actualizarPassword,
                NuevoApiPassword = actualizarPassword ? _txtApiPassword.Text : string.Empty,
                TimeoutMs = (int)_numTimeoutMs.Value,
                SimulacionTimeoutMs = (int)_numSimTimeoutMs.Value,
                ReintentosMaximos = (int)_numReintentosMax.Value,
                IntervaloConsultaSegundos = (int)_numIntervaloConsultaSeg.Value,
                ModoContingencia = _chkModoContingencia.Checked,
                ValidarRncEnLinea = _chkValidarRncEnLinea.Checked,
                FlexibilizarValidacionRnc = _chkFlexibilizarRnc.Checked,
                UsarVinculacionEmpresa = _chkUsarVinculacion.Checked,
                SistemaOrigenCodigo = _txtSistemaOrigen.Text?.Trim() ?? "JCSOFTERP",
                SimulacionImportadaHabilitada = _chkSimulacionImportada.Checked,
                CertificacionErpIntegrada = _chkCertificacionIntegrada.Checked,
                ConfirmarCambioAmbienteCritico = confirmarCritico
            };
        }

        private void GuardarMetadatosCertificado()
        {
            try
            {
                // Unchecked pickers send null dates, and .Date drops the time of day from checked
                // ones.
                var request = new ActualizarCertificadoMetadataRequest()
                {
                    EmpresaId = _ctxActual.EmpresaId,
                    Titular = _txtCertTitular.Text.Trim(),
                    Emisor = _txtCertEmisor.Text.Trim(),
                    FechaEmision = _dtpCertEmision.Checked ? _dtpCertEmision.Value.Date : (DateTime?)null,
                    FechaVencimiento = _dtpCertVencimiento.Checked ? _dtpCertVencimiento.Value.Date : (DateTime?)null,
                    AlertasDias = _txtCertAlertasDias.Text.Trim(),
                    Observaciones = _txtCertObservaciones.Text.Trim()
                };

                // Saved through the connection service rather than the configuration service.
                FacturacionElectronicaConexionService.GuardarMetadataCertificado(_dbOperativo, _ctxActual, request);
                EvaluarYSincronizarTodo(false);
                _lblEstadoOperacion.Text = "Metadatos del certificado digital actualizados.";
                objUtil?.MostrarMensajeInformacion("Metadatos del certificado guardados correctamente.", "Certificado Digital", "Información del sistema");
            }
            catch (Exception ex) { MostrarMensajeControlado("Error al guardar metadatos de certificado: " + ex.Message, "Certificado Digital", MessageBoxIcon.Warning); }
        }

        /// <summary>
        /// Shows the wait cursor while the probe runs. The finally block restores the default
        /// cursor whether the probe succeeds or fails.
        /// </summary>
        private async Task EjecutarDiagnosticoConexionAsync()
        {
            try
            {
                this.Cursor = Cursors.WaitCursor;
                _lblEstadoOperacion.Text = "Ejecutando prueba de conexión no destructiva...";
                
                // The result is stored in _ultimoDiagnostico before EvaluarYSincronizarTodo runs,
                // so every later read of the field sees the new probe. If the probe throws, the
                // previous diagnostic is kept.
                _ultimoDiagnostico = await FacturacionElectronicaConexionService.ProbarConexionAsync(_dbOperativo, _ctxActual, _httpProbe);
                EvaluarYSincronizarTodo(false);

                _lblEstadoOperacion.Text = "Diagnóstico finalizado: " + _ultimoDiagnostico.MensajeDetalle;
            }
            catch (Exception ex) { MostrarMensajeControlado("Error en diagnóstico de conexión: " + ex.Message, "Conexión DGII", MessageBoxIcon.Warning); }
            finally { this.Cursor = Cursors.Default; }
        }
    }
}
