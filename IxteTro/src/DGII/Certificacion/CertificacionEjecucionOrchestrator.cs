/*
 * Runs a certification batch of test cases against the tax authority's test environment. Cases can
 * be validated locally against the XSD, then emitted through the fiscal gateway, and then polled
 * by TrackId until they reach a final state, with evidence archived along the way.
 * ValidarLocalLoteAsync is optional, but EmitirLoteAsync refuses to run until
 * AutorizarEnvioCertificacionAsync has set AutorizadoEnvio on the batch.
 * ConsultarEstadosPendientesAsync later resolves cases that were left in process. Within one run,
 * case objects are changed in place and shared through a dictionary keyed by CasoPrueba, so a
 * parent case's refreshed state is seen by the cases that depend on it. Every operation writes an
 * attempt row through the repository.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text;
using System.Text.Json;
using System.Threading;
using System.Threading.Tasks;
using IxteTro.DGII.Certificacion;
using WelneRa.DGII;

namespace IxteTro.DGII.Certificacion
{
    /// <summary>
    /// The fields hold only collaborators, so each public method reloads the batch and its cases
    /// from the repository and works on fresh objects.
    /// </summary>
    public sealed class CertificacionEjecucionOrchestrator
    {
        private readonly ICertificacionRepositorio _repo;
        private readonly ICertificacionFiscalGateway _gateway;
        /// <summary>
        /// Used by ConstruirYEnriquecerEcfAsync to apply the imported case data on top of the eCF
        /// built from the ERP document.
        /// </summary>
        private readonly CertificacionEcfEnricher _enricher;
        /// <summary>
        /// May be null. EmitirLoteAsync then skips automatic PDFs, and GenerarYGuardarPdfCasoAsync
        /// throws.
        /// </summary>
        private readonly IFacturaPdfExporter? _pdfExporter;

        public CertificacionEjecucionOrchestrator(
            ICertificacionRepositorio repo,
            ICertificacionFiscalGateway gateway,
            CertificacionEcfEnricher? enricher = null,
            IFacturaPdfExporter? pdfExporter = null)
        {
            // The repository and gateway are required, while the enricher and PDF exporter are
            // optional.
            _repo = repo ?? throw new ArgumentNullException(nameof(repo));
            _gateway = gateway ?? throw new ArgumentNullException(nameof(gateway));
            _enricher = enricher ?? new CertificacionEcfEnricher();
            _pdfExporter = pdfExporter;
        }

        /// <summary>
        /// Each case is validated in Orden sequence and marked VALIDO or INVALIDO, and one attempt
        /// is logged per case. The batch becomes VALIDADO_LOCAL only if every case ends VALIDO,
        /// otherwise CON_ERRORES. The returned list is re-read from the repository rather than
        /// taken from the objects changed here.
        /// </summary>
        public async Task<List<CertificacionCasoEstadoDto>> ValidarLocalLoteAsync(
            Guid loteId,
            int empresaId,
            string usuario,
            IProgress<CertificacionProgresoDto>? progress = null,
            CancellationToken ct = default)
        {
            var lote = await _repo.ObtenerLoteAsync(loteId, empresaId, ct);
            if (lote == null) 
                throw new InvalidOperationException($"Lote {loteId} no encontrado.");

            var casos = await _repo.ListarCasosLoteAsync(loteId, empresaId, ct);
            // Lets ConstruirYEnriquecerEcfAsync find a case's origin by name. If two cases share a
            // CasoPrueba ignoring case, ToDictionary throws before any case is processed.
            var porPrueba = casos.ToDictionary(c => c.CasoPrueba, StringComparer.OrdinalIgnoreCase);

            int idx = 0;
            foreach (var caso in casos.OrderBy(c => c.Orden))
            {
                // Checked before each case. On cancellation, cases already handled keep their
                // saved state and the batch status update below is not reached.
                ct.ThrowIfCancellationRequested();
                idx++;
                progress?.Report(new CertificacionProgresoDto
                {
                    Actual = idx,
                    Total = casos.Count,
                    CasoPrueba = caso.CasoPrueba,
                    Etapa = "VALIDACION_LOCAL",
                    Mensaje = $"Validando localmente contra XSD {caso.CasoPrueba}..."
                });

                var sw = System.Diagnostics.Stopwatch.StartNew();
                // Local time, used only for the attempt log. The Stopwatch supplies the duration.
                var fechaInicio = DateTime.Now;
                
                try
                {
                    var ecf = await ConstruirYEnriquecerEcfAsync(caso, porPrueba, ct);
                    // Warnings do not affect validity; they only show up as a count in the success
                    // message.
                    var (valido, errores, warnings) = await _gateway.ValidarLocalEnBusAsync(empresaId, ecf, ct);

                    caso.EstadoValidacionLocal = valido ? "VALIDO" : "INVALIDO";
                    // Errors are joined with " | ". A valid result clears any previous error text.
                    caso.UltimoError = valido ? null : string.Join(" | ", errores);
                    
                    await _repo.ActualizarCasoAsync(caso, ct);

                    sw.Stop();
                    // HttpStatus here is set to 200 or 400 from the validation result, not read
                    // from a response.
                    await _repo.RegistrarIntentoAsync(new CertificacionIntentoDto
                    {
                        CasoId = caso.CasoId,
                        EmpresaId = empresaId,
                        Operacion = "VALIDACION_LOCAL",
                        Encf = caso.EncfGenerado,
                        HttpStatus = valido ? 200 : 400,
                        EstadoOperacion = valido ? "OK" : "ERROR",
                        EstadoDGII = caso.EstadoDGII,
                        Mensaje = valido ? $"Validación local XSD superada ({warnings.Count} avisos)." : caso.UltimoError,
                        DuracionMs = (int)sw.ElapsedMilliseconds,
                        Usuario = usuario,
                        FechaInicio = fechaInicio,
                        FechaFin = DateTime.Now
                    }, ct);
                }
                catch (Exception ex)
                {
                    // Any exception from building, enriching or validating marks the case INVALIDO
                    // with the exception message and logs status 500. The loop then moves on to
                    // the next case instead of stopping.
                    sw.Stop();
                    caso.EstadoValidacionLocal = "INVALIDO";
                    caso.UltimoError = ex.Message;
                    await _repo.ActualizarCasoAsync(caso, ct);

                    await _repo.RegistrarIntentoAsync(new CertificacionIntentoDto
                    {
                        CasoId = caso.CasoId,
                        EmpresaId = empresaId,
                        Operacion = "VALIDACION_LOCAL",
                        Encf = caso.EncfGenerado,
                        HttpStatus = 500,
                        EstadoOperacion = "EXCEPCION",
                        Mensaje = ex.Message,
                        DuracionMs = (int)sw.ElapsedMilliseconds,
                        Usuario = usuario,
                        FechaInicio = fechaInicio,
                        FechaFin = DateTime.Now
                    }, ct);
                }
            }

            // Reads the in-memory objects changed by the loop. Example: three cases with one
            // INVALIDO give CON_ERRORES. An empty batch gives VALIDADO_LOCAL, because All is true
            // on an empty list.
            bool todosValidos = casos.All(c => c.EstadoValidacionLocal == "VALIDO");
            await _repo.ActualizarEstadoLoteAsync(loteId, empresaId, todosValidos ? "VALIDADO_LOCAL" : "CON_ERRORES", ct: ct);

            return await _repo.ListarCasosLoteAsync(loteId, empresaId, ct);
        }

        public async Task AutorizarEnvioCertificacionAsync(Guid loteId, int empresaId, string usuario, string confirmacionTexto, CancellationToken ct = default)
        {
            // The check is case-sensitive after trimming. " CONFIRMAR " passes, while "confirmar"
            // or a null value fails.
            if (!string.Equals((confirmacionTexto ?? string.Empty).Trim(), "CONFIRMAR", StringComparison.Ordinal))
            {
                throw new InvalidOperationException("Debe escribir exactamente 'CONFIRMAR' para autorizar el envío a DGII CERT.");
            }

            var lote = await _repo.ObtenerLoteAsync(loteId, empresaId, ct) ?? throw new InvalidOperationException($"Lote {loteId} no encontrado.");
            
            // Seguridad: Prohibir autorizar envíos en PROD para certificación simulada
            if (string.Equals(lote.Ambiente, "PROD", StringComparison.OrdinalIgnoreCase))
            {
                throw new InvalidOperationException("Seguridad DGII: Prohibido autorizar envíos de simulación en ambiente PROD.");
            }

            // The current EstadoLote is kept; only the authorization flag and the authorizing user
            // are stored.
            await _repo.ActualizarEstadoLoteAsync(loteId, empresaId, lote.EstadoLote, autorizadoEnvio: true, autorizadoPor: usuario, ct: ct);
        }

        /// <summary>
        /// Emits every pending case in group order, skipping cases already accepted and blocking
        /// group 2 cases whose origin is not accepted. It saves each result to the case and to the
        /// ERP document, archives evidence and sets the final batch status. Preconditions are a
        /// non-PROD environment and prior authorization.
        /// </summary>
        public async Task<List<CertificacionCasoEstadoDto>> EmitirLoteAsync(
            Guid loteId,
            int empresaId,
            CertificacionEjecucionOpciones opciones,
            IProgress<CertificacionProgresoDto>? progress = null,
            CancellationToken ct = default)
        {
            var lote = await _repo.ObtenerLoteAsync(loteId, empresaId, ct) ?? throw new InvalidOperationException($"Lote {loteId} no encontrado.");

            // Seguridad Fiscal: Prohibir emisión en PROD para simulación Paso 4
            if (string.Equals(lote.Ambiente, "PROD", StringComparison.OrdinalIgnoreCase))
            {
                throw new InvalidOperationException("SEGURIDAD FISCAL: Prohibido emitir simulación Paso 4 contra ambiente PROD.");
            }

            // AutorizadoEnvio is set only through AutorizarEnvioCertificacionAsync.
            if (!lote.AutorizadoEnvio)
            {
                throw new InvalidOperationException("Autorización requerida: debe confirmar explícitamente el envío a DGII CERT antes de emitir.");
            }

            // Set before the loop. If an exception escapes the loop (cancellation, a dependency
            // query, a repository failure), the batch stays EN_EJECUCION.
            await _repo.ActualizarEstadoLoteAsync(loteId, empresaId, "EN_EJECUCION", ct: ct);

            var casosSource = await _repo.ListarCasosLoteAsync(loteId, empresaId, ct);
            // The dictionary holds the same objects as ordenEjecucion, so a parent refreshed in
            // step 4 is also current when its own turn comes.
            var porPrueba = casosSource.ToDictionary(c => c.CasoPrueba, StringComparer.OrdinalIgnoreCase);
            
            // Orden de ejecución: grupo 1, luego grupo 3, luego el resto
            var ordenEjecucion = casosSource
                .OrderBy(c => c.GrupoEjecucion == 1 ? 1 : (c.GrupoEjecucion == 3 ? 2 : 3))
                .ThenBy(c => c.Orden)
                .ToList();

            int idx = 0;
            foreach (var caso in ordenEjecucion)
            {
                ct.ThrowIfCancellationRequested();
                idx++;

                // 1. El caso YA ESTÁ ACEPTADO (Idempotencia)
                if (caso.EstadoDGII == "ACEPTADO" || caso.EstadoDGII == "ACEPTADO_CONDICIONAL")
                {
                    progress?.Report(new CertificacionProgresoDto
                    {
                        Actual = idx,
                        Total = ordenEjecucion.Count,
                        CasoPrueba = caso.CasoPrueba,
                        Etapa = "OMITIDO_IDEMPOTENTE",
                        Mensaje = $"{caso.CasoPrueba} ({caso.EncfGenerado}) ya fue ACEPTADO; omitido por idempotencia."
                    });
                    // No gateway call and no attempt row, so rerunning the batch never emits an
                    // accepted case twice.
                    continue;
                }

                // 2. El caso está EN PROCESO y tenemos TrackId (Consulta en lugar de emisión)
                if (caso.EstadoDGII == "EN_PROCESO" && !string.IsNullOrWhiteSpace(caso.TrackId))
                {
                    if (opciones.ReintentarConsultarTrackIdEnProceso)
                    {
                        // ConsultarTrackIdCasoAsync has no try/catch, so a gateway error here
                        // stops the whole batch.
                        await ConsultarTrackIdCasoAsync(lote, caso, opciones.Usuario, ct);
                    }
                    // Whether or not it was queried, a case in process with a TrackId is never
                    // re-emitted in this run.
                    continue;
                }

                // 3. Caso no tiene documento ERP asociado
                if (caso.EstadoRegistro != "REGISTRADO" || !caso.DocumentoERPId.HasValue)
                {
                    // Only the error text changes. EstadoEnvio and EstadoDGII keep their values,
                    // and no attempt row is written.
                    caso.UltimoError = "El caso aún no tiene documento comercial registrado en VelreFenERP.";
                    await _repo.ActualizarCasoAsync(caso, ct);
                    continue;
                }

                // 4. Dependencia secuencial (Grupo 2): requiere que el documento origen esté ACEPTADO
                if (caso.GrupoEjecucion == 2 && !string.IsNullOrWhiteSpace(caso.CasoOrigenDGII))
                {
                    // If the origin name is not in the batch, the case is not blocked and goes on
                    // to emission.
                    if (porPrueba.TryGetValue(caso.CasoOrigenDGII, out var padre))
                    {
                        // Si el padre no tiene estado final, se consulta su TrackId con reintentos
                        if (padre.EstadoDGII != "ACEPTADO" && padre.EstadoDGII != "ACEPTADO_CONDICIONAL" && padre.EstadoDGII != "RECHAZADO" && !string.IsNullOrWhiteSpace(padre.TrackId))
                        {
                            if (opciones.ReintentarConsultarTrackIdEnProceso)
                            {
                                // At least one query is made even when the option is zero or
                                // negative.
                                int maxIntentos = Math.Max(1, opciones.MaxIntentosConsultaDependencia);
                                for (int intento = 1; intento <= maxIntentos; intento++)
                                {
                                    ct.ThrowIfCancellationRequested();
                                    
                                    progress?.Report(new CertificacionProgresoDto
                                    {
                                        Actual = idx,
                                        Total = ordenEjecucion.Count,
                                        CasoPrueba = caso.CasoPrueba,
                                        Etapa = "CONSULTA_DEPENDENCIA",
                                        Mensaje = $"Consultando estado DGII del documento origen {padre.CasoPrueba} ({padre.EncfGenerado}) antes de emitir {caso.CasoPrueba} ({intento}/{maxIntentos})..."
                                    });

                                    // Updates padre in place, so the state check just below sees
                                    // the new value.
                                    await ConsultarTrackIdCasoAsync(lote, padre, opciones.Usuario, ct);
                                    
                                    if (padre.EstadoDGII == "ACEPTADO" || padre.EstadoDGII == "ACEPTADO_CONDICIONAL" || padre.EstadoDGII == "RECHAZADO")
                                    {
                                        break;
                                    }
                                    
                                    // No wait after the last attempt. Example: 3 attempts with
                                    // 2000 ms spacing give up to 3 queries and 2 waits.
                                    if (intento < maxIntentos && opciones.EsperaEntreConsultasDependenciaMs > 0)
                                    {
                                        await Task.Delay(opciones.EsperaEntreConsultasDependenciaMs, ct);
                                    }
                                }
                            }
                        }

                        // Anything other than an accepted origin blocks the case. That includes
                        // RECHAZADO, EN_PROCESO, an origin without a TrackId, or an origin left
                        // unqueried because polling is disabled.
                        if (padre.EstadoDGII != "ACEPTADO" && padre.EstadoDGII != "ACEPTADO_CONDICIONAL")
                        {
                            caso.EstadoEnvio = "NO_ENVIADO";
                            caso.EstadoDGII = "BLOQUEADO_DEPENDENCIA";
                            caso.UltimoError = $"Bloqueado: el documento origen '{padre.CasoPrueba}' ({padre.EncfGenerado}) tiene estado '{padre.EstadoDGII}' en lugar de ACEPTADO.";
                            await _repo.ActualizarCasoAsync(caso, ct);

                            progress?.Report(new CertificacionProgresoDto
                            {
                                Actual = idx,
                                Total = ordenEjecucion.Count,
                                CasoPrueba = caso.CasoPrueba,
                                Etapa = "BLOQUEADO_DEPENDENCIA",
                                EsError = true,
                                Mensaje = caso.UltimoError
                            });
                            // Blocked cases get no attempt row. Only the case and the progress
                            // report carry the reason.
                            continue;
                        }
                    }
                }

                // 5. EMITIR CASO vía Gateway (Paso 4)
                progress?.Report(new CertificacionProgresoDto
                {
                    Actual = idx,
                    Total = ordenEjecucion.Count,
                    CasoPrueba = caso.CasoPrueba,
                    Etapa = "EMISION_DGII",
                    Mensaje = $"Emitiendo {caso.CasoPrueba} ({caso.EncfGenerado}) vía JCSOFTERPWeb..."
                });

                var sw = System.Diagnostics.Stopwatch.StartNew();
                var fechaInicio = DateTime.Now;
                
                try
                {
                    var ecf = await ConstruirYEnriquecerEcfAsync(caso, porPrueba, ct);
                    // The tuple carries the success flag, the parsed response, the raw JSON, the
                    // HTTP status and a message. The HTTP status and raw JSON go to the attempt
                    // log.
                    var (ok, resp, rawJson, httpStatus, msg) = await _gateway.EmitirAsync(empresaId, ecf, ct);

                    string estadoDgii = MapearEstadoRespuesta(resp, ok);
                    // A returned TrackId counts as sent even when ok is false, so such a case can
                    // be polled later.
                    caso.EstadoEnvio = ok || !string.IsNullOrWhiteSpace(resp?.TrackId) ? "ENVIADO" : "ERROR_ENVIO";
                    caso.EstadoDGII = estadoDgii;
                    // Each response field replaces the stored one only when present, so missing
                    // fields keep earlier values.
                    caso.TrackId = resp?.TrackId ?? caso.TrackId;
                    caso.CodigoSeguridad = resp?.CodigoSeguridad ?? caso.CodigoSeguridad;
                    caso.UrlTimbre = resp?.urlConsulta ?? caso.UrlTimbre;
                    caso.FechaHoraFirma = resp?.FechaHoraFirma ?? caso.FechaHoraFirma;
                    // Error text is kept only for a rejection or a failed call, and cleared
                    // otherwise.
                    caso.UltimoError = (estadoDgii == "RECHAZADO" || !ok) ? msg : null;

                    // Accepted cases flagged under 250k also need a manual portal upload. Only
                    // NO_APLICA moves to PENDIENTE, so an existing CONFIRMADO is not reset.
                    if (caso.EsMenor250k && (caso.EstadoDGII == "ACEPTADO" || caso.EstadoDGII == "ACEPTADO_CONDICIONAL"))
                    {
                        caso.RequierePortal = true;
                        if (caso.EstadoPortal == "NO_APLICA")
                        {
                            caso.EstadoPortal = "PENDIENTE";
                        }
                    }

                    // The case is saved before the ERP document is updated. A later failure still
                    // leaves these values stored, and the catch below then overwrites EstadoEnvio.
                    await _repo.ActualizarCasoAsync(caso, ct);

                    // The signature time is parsed only in the exact "dd-MM-yyyy HH:mm:ss" form.
                    // Null or any other form gives null instead of throwing.
                    DateTime? fechaFirmaErp = DateTime.TryParseExact(caso.FechaHoraFirma, "dd-MM-yyyy HH:mm:ss", CultureInfo.InvariantCulture, DateTimeStyles.None, out var dtF) ? dtF : null;
                    // DocumentoERPId.Value has a value here because step 3 skipped cases without
                    // one.
                    await _gateway.ActualizarEstadoFiscalDocumentoErpAsync(empresaId, caso.ModuloERP, caso.DocumentoERPId.Value, caso.TrackId, caso.EstadoDGII, caso.CodigoSeguridad, caso.UrlTimbre, fechaFirmaErp, ct);

                    sw.Stop();
                    await _repo.RegistrarIntentoAsync(new CertificacionIntentoDto
                    {
                        CasoId = caso.CasoId,
                        EmpresaId = empresaId,
                        Operacion = "EMISION",
                        Encf = caso.EncfGenerado,
                        TrackId = caso.TrackId,
                        HttpStatus = httpStatus,
                        EstadoOperacion = ok ? "OK" : "ERROR",
                        EstadoDGII = caso.EstadoDGII,
                        Mensaje = ok ? "Emitido" : msg,
                        RespuestaJson = rawJson,
                        DuracionMs = (int)sw.ElapsedMilliseconds,
                        Usuario = opciones.Usuario,
                        FechaInicio = fechaInicio,
                        FechaFin = DateTime.Now
                    }, ct);

                    // The response JSON is stored as mutable evidence, hashed over its UTF-8
                    // bytes.
                    if (!string.IsNullOrWhiteSpace(rawJson))
                    {
                        var content = Encoding.UTF8.GetBytes(rawJson);
                        await _repo.GuardarEvidenciaAsync(new CertificacionEvidenciaDto
                        {
                            CasoId = caso.CasoId,
                            EmpresaId = empresaId,
                            TipoEvidencia = "XML_RESPUESTA_DGII",
                            NombreArchivo = $"{caso.EncfGenerado}_Respuesta.json",
                            ContentType = "application/json",
                            ContenidoRaw = content,
                            Sha256Hex = DgiiExcelStreamingImporter.ComputeSha256Hex(content),
                            CodigoSeguridad = caso.CodigoSeguridad,
                            EsInmutable = false
                        }, ct);
                    }

                    // Signed XML is fetched only when an eNCF exists and the emission either
                    // succeeded or returned a TrackId.
                    if (!string.IsNullOrWhiteSpace(caso.EncfGenerado) && (ok || !string.IsNullOrWhiteSpace(caso.TrackId)))
                    {
                        await ArchivarEvidenciasXmlInmutablesAsync(lote, caso, ct);
                    }

                    if (opciones.GenerarPdfAutomaticamente && _pdfExporter != null && caso.DocumentoERPId.HasValue)
                    {
                        // A PDF failure is logged as ADVERTENCIA and does not mark the case as
                        // failed. Its duration is the emission's, because the stopwatch already
                        // stopped.
                        try
                        {
                            await GenerarYGuardarPdfCasoAsync(lote, caso, opciones.Usuario, ct);
                        }
                        catch (Exception exPdf)
                        {
                            await _repo.RegistrarIntentoAsync(new CertificacionIntentoDto
                            {
                                CasoId = caso.CasoId,
                                EmpresaId = empresaId,
                                Operacion = "PDF_ERP",
                                Encf = caso.EncfGenerado,
                                TrackId = caso.TrackId,
                                EstadoOperacion = "ADVERTENCIA",
                                EstadoDGII = caso.EstadoDGII,
                                Mensaje = $"PDF RDLC no generado: {exPdf.Message}",
                                DuracionMs = (int)sw.ElapsedMilliseconds,
                                Usuario = opciones.Usuario,
                                FechaInicio = fechaInicio,
                                FechaFin = DateTime.Now
                            }, ct);
                        }
                    }
                }
                catch (Exception ex)
                {
                    // Any exception in the try lands here, including ones after the case was
                    // saved. EstadoDGII and TrackId keep whatever was assigned before the failure.
                    sw.Stop();
                    caso.EstadoEnvio = "ERROR_ENVIO";
                    caso.UltimoError = ex.Message;
                    await _repo.ActualizarCasoAsync(caso, ct);

                    await _repo.RegistrarIntentoAsync(new CertificacionIntentoDto
                    {
                        CasoId = caso.CasoId,
                        EmpresaId = empresaId,
                        Operacion = "EMISION",
                        Encf = caso.EncfGenerado,
                        HttpStatus = 500,
                        EstadoOperacion = "EXCEPCION",
                        Mensaje = ex.Message,
                        DuracionMs = (int)sw.ElapsedMilliseconds,
                        Usuario = opciones.Usuario,
                        FechaInicio = fechaInicio,
                        FechaFin = DateTime.Now
                    }, ct);

                    // Without this option, the loop moves on to the next case after logging.
                    if (opciones.DetenerEnErrorCritico) 
                        break;
                }
            }

            // Re-reads stored state. Cases skipped by an early break are not accepted, so they
            // leave the batch CON_ERRORES. An empty batch ends COMPLETADO.
            var actualizados = await _repo.ListarCasosLoteAsync(loteId, empresaId, ct);
            bool todosCompletados = actualizados.All(x => x.EstadoDGII == "ACEPTADO" || x.EstadoDGII == "ACEPTADO_CONDICIONAL");
            await _repo.ActualizarEstadoLoteAsync(loteId, empresaId, todosCompletados ? "COMPLETADO" : "CON_ERRORES", ct: ct);

            return actualizados;
        }

        /// <summary>
        /// Polls each case that has a TrackId and no final state, including cases marked
        /// BLOQUEADO_DEPENDENCIA or ERROR_ENVIO that still carry a TrackId. The batch status is not
        /// changed here.
        /// </summary>
        public async Task<List<CertificacionCasoEstadoDto>> ConsultarEstadosPendientesAsync(
            Guid loteId,
            int empresaId,
            string usuario,
            IProgress<CertificacionProgresoDto>? progress = null,
            CancellationToken ct = default)
        {
            var lote = await _repo.ObtenerLoteAsync(loteId, empresaId, ct) ?? throw new InvalidOperationException($"Lote {loteId} no encontrado.");
            var casos = await _repo.ListarCasosLoteAsync(loteId, empresaId, ct);
            // ACEPTADO, ACEPTADO_CONDICIONAL and RECHAZADO are treated as final; every other state
            // with a TrackId is polled again.
            var pendientes = casos.Where(c => !string.IsNullOrWhiteSpace(c.TrackId) && c.EstadoDGII != "ACEPTADO" && c.EstadoDGII != "ACEPTADO_CONDICIONAL" && c.EstadoDGII != "RECHAZADO").ToList();

            int idx = 0;
            foreach (var caso in pendientes)
            {
                ct.ThrowIfCancellationRequested();
                idx++;
                progress?.Report(new CertificacionProgresoDto
                {
                    Actual = idx,
                    Total = pendientes.Count,
                    CasoPrueba = caso.CasoPrueba,
                    Etapa = "CONSULTA_TRACKID",
                    Mensaje = $"Consultando TrackId {caso.TrackId} para {caso.EncfGenerado}..."
                });

                await ConsultarTrackIdCasoAsync(lote, caso, usuario, ct);
            }

            return await _repo.ListarCasosLoteAsync(loteId, empresaId, ct);
        }

        /// <summary>
        /// Finds the case by loading the whole batch. Calling it again re-saves CONFIRMADO and
        /// writes another attempt row.
        /// </summary>
        public async Task ConfirmarCargaPortalAsync(Guid casoId, Guid loteId, int empresaId, string usuario, CancellationToken ct = default)
        {
            var casos = await _repo.ListarCasosLoteAsync(loteId, empresaId, ct);
            var caso = casos.Find(c => c.CasoId == casoId) ?? throw new InvalidOperationException($"Caso {casoId} no encontrado en el lote {loteId}.");
            
            // RequierePortal is set only by EmitirLoteAsync for accepted cases flagged
            // EsMenor250k.
            if (!caso.RequierePortal)
                throw new InvalidOperationException("Solo los comprobantes E32 menores a RD$250,000 requieren confirmación de carga en Portal DGII.");

            caso.EstadoPortal = "CONFIRMADO";
            await _repo.ActualizarCasoAsync(caso, ct);

            // Start and end are both the current time, and no duration is recorded.
            await _repo.RegistrarIntentoAsync(new CertificacionIntentoDto
            {
                CasoId = caso.CasoId,
                EmpresaId = empresaId,
                Operacion = "PORTAL_E32",
                Encf = caso.EncfGenerado,
                TrackId = caso.TrackId,
                EstadoOperacion = "OK",
                EstadoDGII = caso.EstadoDGII,
                Mensaje = "Usuario confirmó carga del XML completo inmutable en Portal DGII.",
                Usuario = usuario,
                FechaInicio = DateTime.Now,
                FechaFin = DateTime.Now
            }, ct);
        }

        /// <summary>
        /// Public so it can be called on demand, and also called by EmitirLoteAsync after emission.
        /// It exports the ERP document as a PDF in certification mode, stores it as mutable
        /// evidence and returns the bytes.
        /// </summary>
        public async Task<byte[]> GenerarYGuardarPdfCasoAsync(CertificacionLoteDto lote, CertificacionCasoEstadoDto caso, string usuario, CancellationToken ct = default)
        {
            if (_pdfExporter == null) throw new InvalidOperationException("No se ha configurado exportador PDF RDLC (IFacturaPdfExporter).");
            if (!caso.DocumentoERPId.HasValue) throw new InvalidOperationException("El caso no posee documento comercial en VelreFenERP.");

            var pdf = await _pdfExporter.ExportarDocumentoAPdfAsync(
                lote.EmpresaId,
                lote.OficinaId,
                caso.ModuloERP,
                caso.DocumentoERPId.Value,
                usuario,
                esCertificacion: true,
                ct: ct);

            // Guardar evidencia PDF en tabla de certificación
            await _repo.GuardarEvidenciaAsync(new CertificacionEvidenciaDto
            {
                CasoId = caso.CasoId,
                EmpresaId = lote.EmpresaId,
                TipoEvidencia = "PDF_FACTURA",
                NombreArchivo = $"{caso.TipoECF}_{caso.EncfGenerado ?? caso.CasoPrueba}_{caso.ModuloERP}_{caso.DocumentoERPNumero}.pdf",
                ContentType = "application/pdf",
                ContenidoRaw = pdf,
                Sha256Hex = DgiiExcelStreamingImporter.ComputeSha256Hex(pdf),
                CodigoSeguridad = caso.CodigoSeguridad,
                EsInmutable = false
            }, ct);

            // Bytes are returned even though they were already stored, so callers can show or save
            // them.
            return pdf;
        }

        /// <summary>
        /// Builds the base eCF from the ERP document, then overlays the imported case data and the
        /// related document reference when DatosFiscalesJson is present. Malformed JSON throws
        /// JsonException, which the callers' catch blocks record as a failed case.
        /// </summary>
        private async Task<WelneRa.DGII.ECF.Ecf> ConstruirYEnriquecerEcfAsync(CertificacionCasoEstadoDto caso, IReadOnlyDictionary<string, CertificacionCasoEstadoDto> porPrueba, CancellationToken ct)
        {
            // Stricter than step 3 of EmitirLoteAsync. An id of 0 passes there but fails here,
            // inside the emission try.
            if (!caso.DocumentoERPId.HasValue || caso.DocumentoERPId.Value <= 0)
            {
                throw new InvalidOperationException($"El caso '{caso.CasoPrueba}' no ha sido persistido en VelreFenERP.");
            }

            var ecf = await _gateway.ConstruirEcfDesdeDocumentoErpAsync(caso.EmpresaId, caso.ModuloERP, caso.DocumentoERPId.Value, ct);

            if (string.IsNullOrWhiteSpace(caso.DatosFiscalesJson))
            {
                // Without imported data, the unenriched eCF is used as is.
                return ecf;
            }

            var caseDoc = JsonSerializer.Deserialize<DgiiCasoImportado>(caso.DatosFiscalesJson, JsonOpts);
            // A JSON literal null deserializes to null and also returns the base eCF.
            if (caseDoc == null)
            {
                return ecf;
            }

            // Resolver comprobantes referenciados desde el caso origen
            string? encfRelacionado = caso.EncfRelacionadoGenerado;
            // Stays null unless the origin case has an ERP emission date.
            string? fechaRelacion = null;

            // The origin's generated eNCF overrides the stored related eNCF. When the origin has
            // none yet, the stored value is kept.
            if (!string.IsNullOrWhiteSpace(caso.CasoOrigenDGII) && porPrueba.TryGetValue(caso.CasoOrigenDGII, out var origen))
            {
                encfRelacionado = origen.EncfGenerado ?? encfRelacionado;
                if (origen.FechaEmisionERP.HasValue)
                {
                    // Written as day-month-year with invariant culture, the same order used to
                    // parse FechaHoraFirma above.
                    fechaRelacion = origen.FechaEmisionERP.Value.ToString("dd-MM-yyyy", CultureInfo.InvariantCulture);
                }
            }

            return _enricher.EnriquecerDesdeCasoCertificacion(ecf, caseDoc, encfRelacionado, fechaRelacion);
        }

        /// <summary>
        /// Queries the authority by TrackId and updates the case state and error text. It pushes
        /// the state to the ERP document only when it changed, and always logs an attempt. Gateway
        /// and repository exceptions are not caught here and reach the caller.
        /// </summary>
        private async Task ConsultarTrackIdCasoAsync(CertificacionLoteDto lote, CertificacionCasoEstadoDto caso, string usuario, CancellationToken ct)
        {
            if (string.IsNullOrWhiteSpace(caso.TrackId))
            {
                return;
            }

            var sw = System.Diagnostics.Stopwatch.StartNew();
            var fechaInicio = DateTime.Now;
            
            var (ok, resp, rawJson, httpStatus, msg) = await _gateway.ConsultarTrackIdAsync(lote.EmpresaId, caso.TrackId, ct);
            
            sw.Stop();

            // Kept so the ERP is updated only on a real state change.
            var estadoPrevio = caso.EstadoDGII;
            string? trackEstado = resp != null && !string.IsNullOrWhiteSpace(resp.Estado) ? resp.Estado : null;
            // Each message becomes "code: value", joined with " | ".
            string? mensajesExtraidos = (resp != null && resp.Mensajes != null && resp.Mensajes.Length > 0) 
                ? string.Join(" | ", resp.Mensajes.Select(m => $"{m.Codigo}: {m.Valor}"))
                : null;

            // The fallback runs when either piece is missing, but it only fills the missing one
            // and never replaces a value from the typed response.
            bool requiereFallbackLocal = string.IsNullOrWhiteSpace(trackEstado) || string.IsNullOrWhiteSpace(mensajesExtraidos);

            if (requiereFallbackLocal)
            {
                var extraido = ExtraerEstadoYMensajesTrackIdFallback(rawJson, msg);
                if (trackEstado == null)
                {
                    trackEstado = extraido.estado;
                }
                if (mensajesExtraidos == null)
                {
                    mensajesExtraidos = extraido.mensajes;
                }
            }

            // If no state can be found anywhere, the case keeps its previous state.
            if (!string.IsNullOrWhiteSpace(trackEstado))
            {
                caso.EstadoDGII = NormalizarEstadoDgii(trackEstado);
            }

            // On rejection, the extracted messages win over the gateway message. For EN_PROCESO or
            // any other state, the previous error text is left as is.
            if (caso.EstadoDGII == "RECHAZADO")
            {
                if (!string.IsNullOrWhiteSpace(mensajesExtraidos))
                {
                    caso.UltimoError = mensajesExtraidos;
                }
                else if (!string.IsNullOrWhiteSpace(msg))
                {
                    caso.UltimoError = msg;
                }
            }
            else if (caso.EstadoDGII == "ACEPTADO" || caso.EstadoDGII == "ACEPTADO_CONDICIONAL")
            {
                caso.UltimoError = null;
            }

            await _repo.ActualizarCasoAsync(caso, ct);

            // The comparison ignores case. Security code, URL and signature date are passed as
            // null because a status query does not supply them.
            if (caso.DocumentoERPId.HasValue && !string.Equals(estadoPrevio, caso.EstadoDGII, StringComparison.OrdinalIgnoreCase))
            {
                await _gateway.ActualizarEstadoFiscalDocumentoErpAsync(
                    lote.EmpresaId,
                    caso.ModuloERP,
                    caso.DocumentoERPId.Value,
                    caso.TrackId,
                    caso.EstadoDGII,
                    null,
                    null,
                    null,
                    ct);
            }

            // Written even when the query failed, with the extracted messages or the gateway
            // message as text.
            await _repo.RegistrarIntentoAsync(new CertificacionIntentoDto
            {
                CasoId = caso.CasoId,
                EmpresaId = lote.EmpresaId,
                Operacion = "CONSULTA_TRACKID",
                Encf = caso.EncfGenerado,
                TrackId = caso.TrackId,
                HttpStatus = httpStatus,
                EstadoOperacion = ok ? "OK" : "ERROR",
                EstadoDGII = caso.EstadoDGII,
                Mensaje = ok ? $"Estado DGII: {caso.EstadoDGII}" : (!string.IsNullOrWhiteSpace(mensajesExtraidos) ? mensajesExtraidos : msg),
                RespuestaJson = rawJson,
                DuracionMs = (int)sw.ElapsedMilliseconds,
                Usuario = usuario,
                FechaInicio = fechaInicio,
                FechaFin = DateTime.Now
            }, ct);
        }

        /// <summary>
        /// Recovers a state and messages when the typed response lacks them. It first parses JSON
        /// found inside rawJson, then inside msg, and returns the first that yields either value.
        /// Otherwise it falls back to keyword matching over both texts. Example: msg "Estado:
        /// Rechazado" has no braces, so the keyword step returns ("Rechazado", null), which
        /// NormalizarEstadoDgii turns into RECHAZADO.
        /// </summary>
        private static (string? estado, string? mensajes) ExtraerEstadoYMensajesTrackIdFallback(string? rawJson, string? msg)
        {
            var candidates = new[] { rawJson, msg };
            foreach (var candidate in candidates)
            {
                if (string.IsNullOrWhiteSpace(candidate))
                {
                    continue;
                }

                // Spanning first '{' to last '}' picks out JSON embedded in text, such as a status
                // prefix followed by a body.
                var start = candidate.IndexOf('{');
                var end = candidate.LastIndexOf('}');
                if (start >= 0 && end > start)
                {
                    var jsonSub = candidate.Substring(start, end - start + 1);
                    try
                    {
                        // Parse errors are swallowed by the empty catch below, so the next
                        // candidate or the keyword step is tried.
                        using var doc = JsonDocument.Parse(jsonSub);
                        var root = doc.RootElement;

                        // 1. Extraer desde el objeto 'content' si existe, si no desde la raíz
                        var doFormatRoot = TryGetPropertyIgnoreCase(root, "content", out var contentEl) && contentEl.ValueKind == JsonValueKind.Object
                            ? contentEl
                            : root;

                        string? estado = TryGetPropertyIgnoreCase(doFormatRoot, "estado", out var estEl) && estEl.ValueKind == JsonValueKind.String
                            ? estEl.GetString()
                            : null;

                        string? mensajesExtraidos = null;
                        if (TryGetPropertyIgnoreCase(doFormatRoot, "mensajes", out var msgsEl) && msgsEl.ValueKind == JsonValueKind.Array)
                        {
                            var list = new List<string>();
                            foreach (var item in msgsEl.EnumerateArray())
                            {
                                // The code may be a number or a string; ToString gives "2" for the
                                // number 2 and the raw text for a string. A non-string valor
                                // becomes empty.
                                var codigo = TryGetPropertyIgnoreCase(item, "codigo", out var codEl) ? codEl.ToString() : string.Empty;
                                var valorAttr = TryGetPropertyIgnoreCase(item, "valor", out var valEl) && valEl.ValueKind == JsonValueKind.String ? valEl.GetString() ?? string.Empty : string.Empty;
                                if (!string.IsNullOrWhiteSpace(codigo) || !string.IsNullOrWhiteSpace(valorAttr))
                                {
                                    // Example: {codigo: 1, valor: "X"} gives "1: X", and a blank
                                    // code leaves just the value.
                                    list.Add(string.IsNullOrWhiteSpace(codigo) ? valorAttr : $"{codigo}: {valorAttr}");
                                }
                            }
                            if (list.Count > 0)
                            {
                                mensajesExtraidos = string.Join(" | ", list);
                            }
                        }

                        // A parsed object with neither field does not end the search; the next
                        // candidate is tried.
                        if (!string.IsNullOrWhiteSpace(estado) || !string.IsNullOrWhiteSpace(mensajesExtraidos))
                        {
                            return (estado, mensajesExtraidos);
                        }
                    }
                    catch
                    {
                    }
                }
            }

            // 2. Extracción por keywords puras
            var fullText = $"{rawJson} {msg}";
            if (!string.IsNullOrWhiteSpace(fullText))
            {
                // Order matters. "ACEPTADO CONDICIONAL" is tested before "ACEPTADO", which it
                // contains, and a text with both ACEPTADO and RECHAZADO returns Aceptado.
                if (fullText.Contains("ACEPTADO CONDICIONAL", StringComparison.OrdinalIgnoreCase)) return ("Aceptado Condicional", null);
                if (fullText.Contains("ACEPTADO", StringComparison.OrdinalIgnoreCase)) return ("Aceptado", null);
                if (fullText.Contains("RECHAZADO", StringComparison.OrdinalIgnoreCase)) return ("Rechazado", null);
                if (fullText.Contains("EN PROCESO", StringComparison.OrdinalIgnoreCase)) return ("En Proceso", null);
            }

            // Reached when both inputs are null or blank, since the combined text is then only
            // whitespace.
            return (null, null);
        }

        /// <summary>
        /// Tries the exact name first, then scans for a case-insensitive match, and the first such
        /// property wins. Non-object elements return false with a default value.
        /// </summary>
        private static bool TryGetPropertyIgnoreCase(JsonElement element, string name, out JsonElement value)
        {
            if (element.ValueKind == JsonValueKind.Object)
            {
                if (element.TryGetProperty(name, out value)) return true;
                foreach (var prop in element.EnumerateObject())
                {
                    if (string.Equals(prop.Name, name, StringComparison.OrdinalIgnoreCase))
                    {
                        value = prop.Value;
                        return true;
                    }
                }
            }
            value = default;
            return false;
        }

        /// <summary>
        /// Downloads the signed original XML and, for cases flagged EsMenor250k, the signed summary
        /// XML from the gateway. Each is stored as immutable evidence. Failed or empty downloads
        /// are skipped without error or attempt row.
        /// </summary>
        private async Task ArchivarEvidenciasXmlInmutablesAsync(CertificacionLoteDto lote, CertificacionCasoEstadoDto caso, CancellationToken ct)
        {
            if (string.IsNullOrWhiteSpace(caso.EncfGenerado))
            {
                return;
            }

            var (okOrig, origBytes, origCodigo, origHash, _) = await _gateway.DescargarEvidenciaXmlAsync(
                lote.EmpresaId,
                caso.EncfGenerado,
                "original",
                lote.Ambiente,
                ct);

            // The gateway's hash is used when provided, otherwise SHA-256 is computed over the
            // downloaded bytes. The gateway's security code likewise wins over the case's.
            if (okOrig && origBytes != null && origBytes.Length > 0)
            {
                string encf = !string.IsNullOrWhiteSpace(caso.CodigoSeguridad)
                    ? $"{caso.EncfGenerado}"
                    : $"{caso.EncfGenerado}";

                await _repo.GuardarEvidenciaAsync(new CertificacionEvidenciaDto
                {
                    CasoId = caso.CasoId,
                    EmpresaId = lote.EmpresaId,
                    TipoEvidencia = "XML_ECF_FIRMADO",
                    NombreArchivo = $"{encf}_Firmado.xml",
                    ContentType = "application/xml",
                    ContenidoRaw = origBytes,
                    Sha256Hex = !string.IsNullOrWhiteSpace(origHash) ? origHash : DgiiExcelStreamingImporter.ComputeSha256Hex(origBytes),
                    CodigoSeguridad = origCodigo ?? caso.CodigoSeguridad,
                    EsInmutable = true
                }, ct);
            }

            if (caso.EsMenor250k)
            {
                // Uses the same eNCF with the "resumen" kind, in the batch's environment.
                var (okRfce, rfceBytes, rfceCodigo, rfceHash, _) = await _gateway.DescargarEvidenciaXmlAsync(
                    lote.EmpresaId,
                    caso.EncfGenerado,
                    "resumen",
                    lote.Ambiente,
                    ct);

                if (okRfce && rfceBytes != null && rfceBytes.Length > 0)
                {
                    await _repo.GuardarEvidenciaAsync(new CertificacionEvidenciaDto
                    {
                        CasoId = caso.CasoId,
                        EmpresaId = lote.EmpresaId,
                        TipoEvidencia = "XML_RFCE_FIRMADO",
                        NombreArchivo = $"{caso.EncfGenerado}_RFCE_Firmado.xml",
                        ContentType = "application/xml",
                        ContenidoRaw = rfceBytes,
                        Sha256Hex = !string.IsNullOrWhiteSpace(rfceHash) ? rfceHash : DgiiExcelStreamingImporter.ComputeSha256Hex(rfceBytes),
                        CodigoSeguridad = rfceCodigo ?? caso.CodigoSeguridad,
                        EsInmutable = true
                    }, ct);
                }
            }
        }

        /// <summary>
        /// Precedence is the summary Estado, then a Mensaje containing a state keyword, then ok
        /// with a TrackId as EN_PROCESO. Failing those, it falls back to ok as ACEPTADO and
        /// anything else as RECHAZADO. Example: ok true, no summary, Mensaje "Recibido" and a
        /// TrackId give EN_PROCESO.
        /// </summary>
        private static string MapearEstadoRespuesta(WelneRa.DGII.Recepcion.RespuestaRecepcionDGII? resp, bool ok)
        {
            if (resp?.RespuestaResumen != null && !string.IsNullOrWhiteSpace(resp.RespuestaResumen.Estado))
            {
                return NormalizarEstadoDgii(resp.RespuestaResumen.Estado);
            }

            if (!string.IsNullOrWhiteSpace(resp?.Mensaje))
            {
                // Only messages with one of these keywords are mapped. Any other text falls
                // through to the TrackId and ok rules.
                if (resp.Mensaje.Contains("ACEPTADO", StringComparison.OrdinalIgnoreCase) ||
                    resp.Mensaje.Contains("RECHAZADO", StringComparison.OrdinalIgnoreCase) ||
                    resp.Mensaje.Contains("PROCESO", StringComparison.OrdinalIgnoreCase))
                {
                    return NormalizarEstadoDgii(resp.Mensaje);
                }
            }

            if (ok && !string.IsNullOrWhiteSpace(resp?.TrackId))
            {
                return "EN_PROCESO";
            }

            return ok ? "ACEPTADO" : "RECHAZADO";
        }

        /// <summary>
        /// CONDICIONAL is tested first because conditional acceptance also contains ACEPTADO.
        /// Unrecognized text is returned trimmed and uppercased, e.g. "pendiente" becomes
        /// "PENDIENTE".
        /// </summary>
        private static string NormalizarEstadoDgii(string estado)
        {
            var upper = estado.Trim().ToUpperInvariant();
            if (upper.Contains("CONDICIONAL")) return "ACEPTADO_CONDICIONAL";
            if (upper.Contains("ACEPTADO")) return "ACEPTADO";
            if (upper.Contains("RECHAZADO")) return "RECHAZADO";
            if (upper.Contains("PROCESO")) return "EN_PROCESO";
            return upper;
        }

        /// <summary>
        /// Shared by every DatosFiscalesJson deserialization. Property names match
        /// case-insensitively.
        /// </summary>
        private static readonly JsonSerializerOptions JsonOpts = new JsonSerializerOptions { PropertyNameCaseInsensitive = true };
    }
}
