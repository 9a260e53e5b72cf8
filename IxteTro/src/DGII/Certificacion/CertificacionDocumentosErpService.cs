/*
 * Turns an imported certification spreadsheet into tracked lots and real ERP sales, purchase and
 * credit-note documents, and can later renumber their e-NCFs. RegistrarLoteImportadoAsync stores a
 * lot with its cases, third parties and products through the repository.
 * ValidarPreflightEmpresaAsync returns a checklist of company, parameter, sequence and web-link
 * checks without changing data. GenerarDocumentosComercialesAsync reloads the lot from the
 * repository and dispatches each case to one of three builders; each builder fills temporary
 * tables, calls a stored procedure and reads back the header inside its own transaction.
 * RegenerarEncfDocumentosAsync replaces numbers on registered documents and cascades the new
 * number to dependent cases in the same transaction. Case state lives in the repository and is
 * written back after every case.
 */
using System.Data;
using System.Globalization;
using System.Text.Json;
using Microsoft.Data.SqlClient;
using IxteTro.DGII.Simulacion;
using VelreFenDAL;

namespace IxteTro.DGII.Certificacion;

/// <summary>
/// Integra el Excel de certificación con el ERP:
/// registra lote/casos, crea documentos electrónicos reales (e-NCF Tipo 31/32/33/34/41/43/47)
/// en TVENTAS/TCXP usando los stored procedures de negocio, reutiliza clientes/productos, y
/// actualiza el estado de registro por caso.
///
/// Reglas importantes:
///  • Nunca toca ambiente PROD (valida que todo quede en CERT/DEV).
///  • Siempre usa los SP oficiales del ERP para ventas/compras (no crea documentos crudos).
///  • Cada caso es idempotente: si ya tiene DocumentoERPId, no se duplica.
/// </summary>
public sealed class CertificacionDocumentosErpService
{
    /// <summary>
    /// Source of new SQL connections and of per-company variables such as DGII_AMBIENTE,
    /// USA_FACTURA_ELECTRONICA and COMPRAS_GENERA_NCF; every ERP query in this class opens its own
    /// connection through it.
    /// </summary>
    private readonly DataDB _db;
    /// <summary>
    /// Persistence for lots, cases, third-party and product maps and attempt logs; the generation
    /// and regeneration flows read their state from here and write each case back here.
    /// </summary>
    private readonly ICertificacionRepositorio _repo;

    /// <summary>
    /// Both dependencies are mandatory; a null argument fails at construction instead of at the
    /// first database call.
    /// </summary>
    public CertificacionDocumentosErpService(DataDB db, ICertificacionRepositorio repo)
    {
        // Throws ArgumentNullException when the data layer is missing.
        _db = db ?? throw new ArgumentNullException(nameof(db));
        // Throws ArgumentNullException when the repository is missing.
        _repo = repo ?? throw new ArgumentNullException(nameof(repo));
    }

    #region Registro del lote

    /// <summary>Persiste el lote + casos + terceros + productos detectados (sin crear documentos aún).</summary>
    public async Task<CertificacionLoteDto> RegistrarLoteImportadoAsync(
        DgiiImportacionResultado importacion,
        int empresaId,
        int oficinaId,
        string ambiente,
        string usuario,
        int? empresaWebId = null,
        string? empresaWebGuid = null,
        string? sistemaOrigenCodigo = null,
        string? observaciones = null,
        CancellationToken ct = default)
    {
        // A null import or a non-positive company id fails before anything is built or saved.
        if (importacion is null) throw new ArgumentNullException(nameof(importacion));
        if (empresaId <= 0) throw new ArgumentOutOfRangeException(nameof(empresaId));

        // Throws for PROD, PRO or PRODUCCION after trimming and upper-casing; any other value
        // becomes CERT unless it is exactly DEV, so "qa" or null are stored as CERT.
        string ambienteNorm = NormalizarAmbienteSeguro(ambiente);

        // One lot id is generated here and stamped on every third-party, product and case row
        // below, which is how the repository ties them together.
        var loteId = Guid.NewGuid();
        // Office ids of zero or less become 1, a blank origin system code gets a fixed default, a
        // blank user becomes SYSTEM, and the lot starts as CON_ERRORES when the import reported
        // critical errors, otherwise IMPORTADO.
        var lote = new CertificacionLoteDto
        {
            LoteId = loteId,
            EmpresaId = empresaId,
            OficinaId = oficinaId > 0 ? oficinaId : 1,
            EmpresaWebId = empresaWebId,
            EmpresaWebGuid = empresaWebGuid,
            SistemaOrigenCodigo = string.IsNullOrWhiteSpace(sistemaOrigenCodigo) ? "JCSOFTERP" : sistemaOrigenCodigo.Trim(),
            Ambiente = ambienteNorm,
            ArchivoNombre = importacion.ArchivoNombre,
            ArchivoFormato = importacion.ArchivoFormato,
            ArchivoSha256 = importacion.ArchivoSha256,
            TotalCasos = importacion.Casos.Count,
            TotalRfceCorrelacionados = importacion.Casos.Count(c => c.TieneRfceEnExcel),
            EstadoLote = importacion.TieneErroresCriticos ? "CON_ERRORES" : "IMPORTADO",
            UsuarioImportacion = string.IsNullOrWhiteSpace(usuario) ? "SYSTEM" : usuario.Trim(),
            Observaciones = observaciones
        };

        // Terceros
        var terceros = new List<CertificacionTerceroMapDto>(importacion.TercerosDetectados.Count);
        // Each detected third party becomes a PENDIENTE map row; EntidadId is not set here, and
        // generation later refuses any case whose third party still has no EntidadId greater than
        // zero.
        foreach (var t in importacion.TercerosDetectados)
        {
            // RazonSocial is trimmed and cut to 200 characters by Truncar; a null name is stored
            // as an empty string.
            terceros.Add(new CertificacionTerceroMapDto
            {
                LoteId = loteId,
                EmpresaId = empresaId,
                ClaveOrigen = t.ClaveOrigen,
                TipoIdentificacion = t.TipoIdentificacion,
                DocumentoFiscal = t.DocumentoFiscal,
                RazonSocial = Truncar(t.RazonSocial, 200),
                Rol = t.Rol,
                Estado = "PENDIENTE"
            });
        }

        // Productos
        var productos = new List<CertificacionProductoMapDto>(importacion.ProductosDetectados.Count);
        // Each detected product becomes a PENDIENTE map row; ProductoId is not set here, and
        // generation refuses any line whose product still lacks one.
        foreach (var p in importacion.ProductosDetectados)
        {
            // Code and description are trimmed and cut to 60 and 250 characters; tax flags, unit
            // and base price are copied unchanged.
            productos.Add(new CertificacionProductoMapDto
            {
                LoteId = loteId,
                EmpresaId = empresaId,
                ClaveOrigen = p.ClaveOrigen,
                CodigoOrigen = Truncar(p.CodigoOrigen, 60),
                DescripcionOrigen = Truncar(p.DescripcionOrigen, 250),
                UnidadCodigoDGII = p.UnidadCodigoDGII,
                EsServicio = p.EsServicio,
                IndicadorFacturacion = p.IndicadorFacturacion,
                TasaItbis = p.TasaItbis,
                TieneImpuestoAdicional = p.TieneImpuestoAdicional,
                PrecioBase = p.PrecioBase,
                Estado = "PENDIENTE"
            });
        }

        // Casos
        var casos = new List<CertificacionCasoEstadoDto>(importacion.Casos.Count);
        // One case state row is built per imported case, each with its own new CasoId.
        foreach (var m in importacion.Casos)
        {
            // Only type 32 cases flagged as under the 250k threshold need the portal step; for all
            // others EstadoPortal is set to NO_APLICA.
            bool requierePortal = m.TipoECF == 32 && m.EsMenor250k;
            // MontoExcel uses the declared total, or the sum of item amounts when absent (items
            // 100 and 50 with no total give 150). The whole parsed case is serialized into
            // DatosFiscalesJson so generation can rebuild it later. The idempotency key joins
            // company, file hash and case name, so re-importing the same file yields the same
            // keys.
            casos.Add(new CertificacionCasoEstadoDto
            {
                CasoId = Guid.NewGuid(),
                LoteId = loteId,
                EmpresaId = empresaId,
                OficinaId = lote.OficinaId,
                Orden = m.Orden,
                CasoPrueba = m.CasoPrueba,
                GrupoEjecucion = m.GrupoEjecucion,
                TipoECF = m.TipoECF,
                EncfExcel = m.EncfExcel,
                EncfReferenciaExcel = m.InformacionReferencia?.NcfModificado,
                CodigoModificacion = m.InformacionReferencia?.CodigoModificacion,
                FechaEmisionExcel = m.FechaEmisionExcel,
                EsMenor250k = m.EsMenor250k,
                TieneRfceEnExcel = m.TieneRfceEnExcel,
                CasoOrigenDGII = m.CasoOrigenDGII,
                ModuloERP = m.ModuloErpSugerido,
                MontoExcel = m.Totales.MontoTotal ?? m.Items.Sum(i => i.MontoItem),
                EstadoRegistro = "PENDIENTE",
                EstadoValidacionLocal = "PENDIENTE",
                EstadoEnvio = "NO_ENVIADO",
                EstadoDGII = "PENDIENTE",
                RequierePortal = requierePortal,
                EstadoPortal = requierePortal ? "PENDIENTE" : "NO_APLICA",
                DatosFiscalesJson = JsonSerializer.Serialize(m, JsonOpts),
                IdempotencyKey = $"{empresaId}|{lote.ArchivoSha256}|{m.CasoPrueba}"
            });
        }

        // Everything, including the raw file bytes, is handed to the repository in one call; no
        // ERP document exists yet at this point.
        await _repo.GuardarLoteYImportacionAsync(lote, casos, terceros, productos, importacion.ArchivoRaw, ct);
        // The returned lot carries the generated LoteId that the later generation and regeneration
        // calls need.
        return lote;
    }

    /// <summary>
    /// Pre-vuelo: verifica que la empresa seleccionada sea apta para certificar
    /// (no PROD, RNC válido, secuencias DGII disponibles y USA_FACTURA_ELECTRONICA activo).
    /// </summary>
    public async Task<CertificacionPreflightResult> ValidarPreflightEmpresaAsync(
        int empresaId,
        int oficinaId,
        string ambienteSeleccionado,
        IReadOnlyList<DgiiCasoImportado>? casosRequeridos = null,
        ServiciosSimulacionDGII? simClient = null,
        CancellationToken ct = default)
    {
        // A null environment is read as CERT; the office falls back to 1 like in lot registration,
        // so the later queries use the same office id.
        var res = new CertificacionPreflightResult
        {
            EmpresaId = empresaId,
            OficinaId = oficinaId > 0 ? oficinaId : 1,
            Ambiente = (ambienteSeleccionado ?? "CERT").Trim().ToUpperInvariant()
        };

        // 1. Validar ambiente
        if (string.Equals(res.Ambiente, "PROD", StringComparison.OrdinalIgnoreCase))
        {
            // Only an exact PROD after upper-casing stops here; the result then holds this single
            // failing item and none of the other checks run.
            res.Verificaciones.Add(new CertificacionPreflightItemDto
            {
                Codigo = "PRE-AMBIENTE-PROD",
                Descripcion = "Bloqueo estricto de ambiente PRODUCCIÓN",
                Aprobado = false,
                Detalle = "La certificación y simulación Paso 4 solo puede ejecutarse en ambiente CERT o DEV, nunca en PROD."
            });
            // Returning early means the caller sees no database checks at all for a PROD
            // selection.
            return res; // Fail-fast
        }

        // The company-level DGII_AMBIENTE variable (default CERT) is checked separately; PROD or
        // PRO adds a failing item but does not return, so the caller still sees every other check.
        string ambDb = _db.GetValorVariableAsString("DGII_AMBIENTE", "CERT", empresaId)?.Trim() ?? "CERT";
        if (ambDb.Equals("PROD", StringComparison.OrdinalIgnoreCase) || ambDb.Equals("PRO", StringComparison.OrdinalIgnoreCase))
        {
            res.Verificaciones.Add(new CertificacionPreflightItemDto
            {
                Codigo = "PRE-EMPRESA-PROD",
                Descripcion = "Aislamiento de empresa productiva",
                Aprobado = false,
                Detalle = $"La empresa {empresaId} tiene DGII_AMBIENTE='{ambDb}' (Producción). Seleccione una empresa o entorno de pruebas/certificación."
            });
        }

        // One connection serves both the company query and the sequence query below.
        await using var conn = _db.CrearConexionNueva();
        await conn.OpenAsync(ct);

        // 2. Verificar Empresa ERP y RNC
        await using (var cmd = new SqlCommand(@"
SELECT TOP 1 E.Nombre, ISNULL(E.RNC, ''), O.Fecha_Trabajo
FROM dbo.TEMPRESAS E
LEFT JOIN dbo.TEMPRESAS_OFICINAS O ON O.Empresa_Id = E.Empresa_Id AND O.Oficina_Id = @OficinaId
WHERE E.Empresa_Id = @EmpresaId AND ISNULL(E.EsActivo, 1) = 1;", conn))
        {
            // The company is matched by id and must be active (a NULL EsActivo counts as active);
            // the office is joined by the normalized office id.
            cmd.Parameters.AddWithValue("@EmpresaId", empresaId);
            cmd.Parameters.AddWithValue("@OficinaId", res.OficinaId);
            await using var r = await cmd.ExecuteReaderAsync(ct);
            // When no row comes back the name stays empty, which makes the PRE-EMPRESA-ERP check
            // fail with the "not active or does not exist" text.
            if (await r.ReadAsync(ct))
            {
                // A NULL name is read as an empty string.
                res.NombreEmpresaErp = r.IsDBNull(0) ? string.Empty : r.GetString(0);
                // The RNC is normalized with the importer's routine so its length check and the
                // later comparison with the web RNC use the same form.
                res.RncEmpresaErp = DgiiExcelStreamingImporter.NormalizeFiscalDoc(r.IsDBNull(1) ? string.Empty : r.GetString(1));
                // Because of the LEFT JOIN, a missing office row yields a null work date, which
                // fails the PRE-FECHA-TRABAJO check.
                res.FechaTrabajoOficina = r.IsDBNull(2) ? null : r.GetDateTime(2);
            }
        }

        // Passes only with a non-blank name and a normalized RNC of 9 or 11 characters; a
        // 10-character value fails.
        res.Verificaciones.Add(new CertificacionPreflightItemDto
        {
            Codigo = "PRE-EMPRESA-ERP",
            Descripcion = "Empresa y RNC válidos en VelreFenERP",
            Aprobado = !string.IsNullOrWhiteSpace(res.NombreEmpresaErp) && (res.RncEmpresaErp.Length == 9 || res.RncEmpresaErp.Length == 11),
            Detalle = string.IsNullOrWhiteSpace(res.NombreEmpresaErp)
                ? $"La empresa {empresaId} no está activa o no existe."
                : res.NombreEmpresaErp + " (RNC: " + res.RncEmpresaErp + ")"
        });

        // 3. Verificar Fecha de Trabajo de la Oficina
        res.Verificaciones.Add(new CertificacionPreflightItemDto
        {
            Codigo = "PRE-FECHA-TRABAJO",
            Descripcion = "Fecha de trabajo de oficina configurada",
            Aprobado = res.FechaTrabajoOficina.HasValue,
            Detalle = res.FechaTrabajoOficina.HasValue
                ? $"Fecha trabajo vigente: {res.FechaTrabajoOficina.Value:dd-MM-yyyy}"
                : $"TEMPRESAS_OFICINAS.Fecha_Trabajo no configurada para oficina {res.OficinaId}."
        });

        // 4. Verificar Parámetro USA_FACTURA_ELECTRONICA = 1
        bool usaFe = _db.GetValorVariableAsBool("USA_FACTURA_ELECTRONICA", empresaId);
        // A false variable fails this item; the message asks for the parameter to be set to 1.
        res.Verificaciones.Add(new CertificacionPreflightItemDto
        {
            Codigo = "PRE-USA-FE",
            Descripcion = "Parámetro USA_FACTURA_ELECTRONICA activo",
            Aprobado = usaFe,
            Detalle = usaFe
                ? "Activo (= 1)"
                : "Debe activar USA_FACTURA_ELECTRONICA = '1' para generar e-NCFs desde los módulos comerciales."
        });

        // 4b. COMPRAS_GENERA_NCF=1 cuando el lote incluye compras (E41/E43/E47)
        bool loteRequiereCompras = casosRequeridos is null
            || casosRequeridos.Any(c => c.TipoECF is 41 or 43 or 47);
        // With no case list the purchase check is run anyway; with a list it runs only when some
        // case is type 41, 43 or 47.
        if (loteRequiereCompras)
        {
            // The COMPRAS_GENERA_NCF variable is read per company like USA_FACTURA_ELECTRONICA.
            bool comprasGeneraNcf = _db.GetValorVariableAsBool("COMPRAS_GENERA_NCF", empresaId);
            // The item fails when the variable is false and its detail names the purchase stored
            // procedure that needs it.
            res.Verificaciones.Add(new CertificacionPreflightItemDto
            {
                Codigo = "PRE-COMPRAS-NCF",
                Descripcion = "Parámetro COMPRAS_GENERA_NCF activo (E41/E43/E47)",
                Aprobado = comprasGeneraNcf,
                Detalle = comprasGeneraNcf
                    ? "Activo (= 1)"
                    : "SP_COMPRAS_GRABA_FACTURA exige COMPRAS_GENERA_NCF = '1' para asignar secuencias E41, E43 y E47."
            });
        }

        // 5. Verificar Secuencias e-NCF en TEMPRESAS_NCF_X_OFICINAS
        var seqs = new Dictionary<int, (string Prefijo, int Disponibles, DateTime? Vence)>();
        // Every e-NCF sequence row of the company and office is read, whatever its type, before
        // any per-type comparison.
        await using (var cmdSeq = new SqlCommand(@"
SELECT Tipo_NCF, ISNULL(Prefijo, ''), ISNULL(NumeroNCF, 0), ISNULL(Numero_Maximo, 0), Valido_Hasta
FROM dbo.TEMPRESAS_NCF_X_OFICINAS
WHERE Empresa_Id = @EmpresaId AND Oficina_Id = @OficinaId;", conn))
        {
            // Both filters use the same company and normalized office as the company query above.
            cmdSeq.Parameters.AddWithValue("@EmpresaId", empresaId);
            cmdSeq.Parameters.AddWithValue("@OficinaId", res.OficinaId);
            // The reader is disposed at the end of this block before the next step runs.
            await using var r = await cmdSeq.ExecuteReaderAsync(ct);
            while (await r.ReadAsync(ct))
            {
                // Type, current number and maximum are read as Int32; NULL prefix and numbers were
                // already turned into '' and 0 by ISNULL.
                int tipo = r.GetInt32(0);
                // The prefix is trimmed before it is shown in messages.
                string pref = r.GetString(1).Trim();
                // Current number of the sequence (0 when NULL).
                int actual = r.GetInt32(2);
                // Upper bound of the sequence (0 when NULL).
                int max = r.GetInt32(3);
                // A NULL Valido_Hasta stays null and is handled by the vigency checks below.
                DateTime? vence = r.IsDBNull(4) ? null : r.GetDateTime(4);
                // Availability is the gap to the maximum, floored at zero: NumeroNCF 95 and
                // Numero_Maximo 100 give 5; a current number of 120 gives 0.
                int disp = Math.Max(0, max - actual);

                // A second row with the same type overwrites the first in both dictionaries, so
                // only the last row read for a type counts.
                seqs[tipo] = (pref, disp, vence);
                // The per-type availability is exposed on the result even when no case list was
                // supplied.
                res.SecuenciasDisponiblesPorTipo[tipo] = disp;
            }
        }

        // Per-type sequence items are produced only when a non-empty case list was supplied.
        if (casosRequeridos is not null && casosRequeridos.Count > 0)
        {
            // Expiry is judged against the office work date, or today when the office has none.
            DateTime fechaOp = res.FechaTrabajoOficina?.Date ?? DateTime.Today;
            // Cases are grouped by e-CF type so each type is checked once against how many numbers
            // it needs.
            var grupos = casosRequeridos.GroupBy(c => c.TipoECF);
            // Each type adds exactly one PRE-SEQ item, the first of the checks below that applies.
            foreach (var g in grupos)
            {
                // The e-CF type also selects which dictionary entry is checked.
                int tipo = g.Key;
                // Number of cases of this type, which is the count of numbers the sequence must
                // still have.
                int cant = g.Count();
                // Every type except 32 and 34 also goes through the Valido_Hasta checks; 32 and 34
                // pass on availability alone.
                bool esCompYGr = tipo is not (32 or 34);

                // A type with no sequence row fails outright.
                if (!seqs.TryGetValue(tipo, out var seqInfo))
                {
                    // The missing-sequence detail names the type and office so it can be
                    // configured.
                    res.Verificaciones.Add(new CertificacionPreflightItemDto
                    {
                        Codigo = $"PRE-SEQ-E{tipo}",
                        Descripcion = $"Secuencia e-NCF Tipo E{tipo}",
                        Aprobado = false,
                        Detalle = $"Falta configurar la secuencia Tipo_NCF={tipo} en TEMPRESAS_NCF_X_OFICINAS (oficina {res.OficinaId})."
                    });
                }
                else
                {
                    // Availability is checked first: 5 available for 7 cases of that type fails
                    // with both numbers in the detail.
                    if (seqInfo.Disponibles < cant)
                    {
                        // The detail asks for a larger Numero_Maximo.
                        res.Verificaciones.Add(new CertificacionPreflightItemDto
                        {
                            Codigo = $"PRE-SEQ-E{tipo}",
                            Descripcion = $"Secuencia e-NCF Tipo E{tipo}",
                            Aprobado = false,
                            Detalle = $"Disponibles: {seqInfo.Disponibles}, requeridos: {cant} (Prefijo '{seqInfo.Prefijo}'). Amplíe Numero_Maximo en TEMPRESAS_NCF_X_OFICINAS."
                        });
                    }
                    else if (esCompYGr && seqInfo.Vence is null)
                    {
                        // A NULL expiry on a type that needs one fails before the date
                        // comparisons, which keeps the null-forgiving accesses below from seeing a
                        // null.
                        res.Verificaciones.Add(new CertificacionPreflightItemDto
                        {
                            Codigo = $"PRE-SEQ-E{tipo}",
                            Descripcion = $"Vigencia secuencia E{tipo}",
                            Aprobado = false,
                            Detalle = $"TEMPRESAS_NCF_X_OFICINAS.Valido_Hasta está vacío (NULL) para Tipo_NCF={tipo} (oficina {res.OficinaId}). Configure la fecha autorizada por DGII (ej. 31-12-2026 o 31-12-2028) para evitar error DGII 145."
                        });
                    }
                    else
                    {
                        // An expiry date earlier than the operating date fails; an expiry equal to
                        // the operating date still passes.
                        if (esCompYGr && seqInfo.Vence!.Value.Date < fechaOp)
                        {
                            // The detail shows both the expiry and the operating date.
                            res.Verificaciones.Add(new CertificacionPreflightItemDto
                            {
                                Codigo = $"PRE-SEQ-E{tipo}",
                                Descripcion = $"Vigencia secuencia E{tipo}",
                                Aprobado = false,
                                Detalle = $"La secuencia E{tipo} venció el {seqInfo.Vence.Value:dd-MM-yyyy} (fecha operativa: {fechaOp:dd-MM-yyyy})."
                            });
                        }
                        else if (esCompYGr && (seqInfo.Vence!.Value.Month != 12 || seqInfo.Vence!.Value.Day != 31))
                        {
                            // A valid, unexpired date still fails unless it is 31 December; for
                            // example 30-06-2027 is rejected.
                            res.Verificaciones.Add(new CertificacionPreflightItemDto
                            {
                                Codigo = $"PRE-SEQ-E{tipo}",
                                Descripcion = $"Vigencia secuencia E{tipo}",
                                Aprobado = false,
                                Detalle = $"La fecha Valido_Hasta ({seqInfo.Vence.Value:dd-MM-yyyy}) de E{tipo} en TEMPRESAS_NCF_X_OFICINAS debe ser 31 de diciembre del año autorizado por DGII (error 145)."
                            });
                        }
                        else
                        {
                            // The expiry text is appended only for types that went through the
                            // date checks.
                            string vigStr = (esCompYGr && seqInfo.Vence.HasValue) ? $", vence {seqInfo.Vence.Value:dd-MM-yyyy}" : string.Empty;
                            // Approved item: enough numbers and, where required, a 31 December
                            // expiry not yet passed.
                            res.Verificaciones.Add(new CertificacionPreflightItemDto
                            {
                                Codigo = $"PRE-SEQ-E{tipo}",
                                Descripcion = $"Secuencia e-NCF Tipo E{tipo}",
                                Aprobado = true,
                                Detalle = $"Disponible: {seqInfo.Disponibles} comprobantes (req: {cant}, prefijo {seqInfo.Prefijo}{vigStr})."
                            });
                        }
                    }
                }
            }
        }

        // 6. Verificar Vinculación en JCSOFTERPWeb
        bool vinculacionHabilitada = ServiciosSimulacionDGII.EstaHabilitadaVinculacionEmpresa(_db, empresaId);
        // The web link check runs only when linking is enabled for the company and a client was
        // passed in; otherwise the else branch records a passing item.
        if (vinculacionHabilitada && simClient is not null)
        {
            // Any failure of the remote call is turned into a failing item instead of aborting the
            // preflight.
            try
            {
                // Asks the simulation client for the link state of this company in the selected
                // environment.
                var estado = await simClient.ObtenerEstadoVinculacionAsync(empresaId, res.Ambiente, ct);
                // The resolved web company id, GUID and name are copied onto the result so the
                // caller can use them afterwards.
                res.EmpresaWebId = estado.EmpresaWebIdResuelto;
                res.EmpresaWebGuid = estado.EmpresaWebGuid;
                res.EmpresaWebNombre = estado.EmpresaWebNombre;
                // The certificate counts as valid only when both nullable flags are true; null
                // counts as false.
                res.CertificadoVigente = estado.CertificadoDisponible == true && estado.CertificadoVigente == true;

                // An empty web RNC is accepted; otherwise it must equal the normalized ERP RNC,
                // ignoring case.
                bool rncWebOk = string.IsNullOrWhiteSpace(estado.RncNormalizado) || 
                                string.Equals(estado.RncNormalizado, res.RncEmpresaErp, StringComparison.OrdinalIgnoreCase);

                // The link is considered usable only when the remote side reports it can operate
                // and the RNC check passed.
                res.VinculacionOk = estado.PuedeOperar && rncWebOk;

                // The item needs both a usable link and a valid certificate; the failure text
                // lists the raw link state, web RNC and certificate flags.
                res.Verificaciones.Add(new CertificacionPreflightItemDto
                {
                    Codigo = "PRE-VINCULACION-WEB",
                    Descripcion = "Vinculación multi-ERP y certificado en JCSOFTERPWeb",
                    Aprobado = res.VinculacionOk && res.CertificadoVigente,
                    Detalle = res.VinculacionOk && res.CertificadoVigente
                        ? $"Vinculada a '{estado.EmpresaWebNombre}' (WebId={estado.EmpresaWebIdResuelto}, RNC={estado.RncNormalizado}), certificado vigente."
                        : $"Estado vínculo='{estado.Estado}', RNC Web='{estado.RncNormalizado}', CertDisp={estado.CertificadoDisponible}, CertVig={estado.CertificadoVigente}. {estado.Mensaje}"
                });
            }
            catch (Exception ex)
            {
                // The exception message is kept in the detail and the item fails, but the method
                // still returns normally.
                res.Verificaciones.Add(new CertificacionPreflightItemDto
                {
                    Codigo = "PRE-VINCULACION-WEB",
                    Descripcion = "Conectividad y vinculación con JCSOFTERPWeb",
                    Aprobado = false,
                    EsAdvertencia = false,
                    Detalle = "No se pudo verificar el vínculo en JCSOFTERPWeb: " + ex.Message
                });
            }
        }
        else
        {
            // Without linking the item passes as a warning; with linking enabled but no client it
            // passes without a warning.
            res.Verificaciones.Add(new CertificacionPreflightItemDto
            {
                Codigo = "PRE-VINCULACION-WEB",
                Descripcion = "Modo de vinculación JCSOFTERPWeb",
                Aprobado = true,
                EsAdvertencia = !vinculacionHabilitada,
                Detalle = vinculacionHabilitada 
                    ? "Vinculación habilitada; omitida en preflight sin cliente HTTP." 
                    : "DGII_USAR_VINCULACION_EMPRESA = '0' (usará X-Empresa-Id directo si corresponde)."
            });
        }

        // No overall verdict is computed here; callers judge the Aprobado and EsAdvertencia flags
        // of the items.
        return res;
    }
    #endregion

    #region Generación de documentos ERP

    /// <summary>
    /// Recorre los casos del lote en orden y crea los documentos electrónicos reales en el ERP
    /// usando los stored procedures oficiales. Idempotente por caso.
    /// </summary>
    public async Task<List<CertificacionCasoEstadoDto>> GenerarDocumentosComercialesAsync(
        Guid loteId,
        int empresaId,
        string usuario,
        IProgress<CertificacionProgresoDto>? progress = null,
        CancellationToken ct = default)
    {
        // A missing lot for this company stops the whole run before any case is touched.
        var lote = await _repo.ObtenerLoteAsync(loteId, empresaId, ct)
                   ?? throw new InvalidOperationException($"No se encontró el lote de certificación {loteId} para la empresa {empresaId}.");
        // The stored environment is checked again, so a PROD lot fails here even if it reached the
        // repository without going through registration.
        if (string.Equals(lote.Ambiente, "PROD", StringComparison.OrdinalIgnoreCase))
            throw new InvalidOperationException("Seguridad DGII: Bloqueada creación de documentos de certificación en ambiente PROD.");

        // Cases, third parties and products are reloaded from the repository, so links made after
        // import (EntidadId, ProductoId) are seen.
        var casos = await _repo.ListarCasosLoteAsync(loteId, empresaId, ct);
        // Third-party rows of the lot, looked up by ClaveOrigen below.
        var terceros = await _repo.ListarTercerosLoteAsync(loteId, empresaId, ct);
        // Lookup is case-insensitive; two rows whose ClaveOrigen differ only in case make
        // ToDictionary throw.
        var tercerosMap = terceros.ToDictionary(t => t.ClaveOrigen, StringComparer.OrdinalIgnoreCase);
        // Product map rows of the lot, looked up per item line below.
        var productos = await _repo.ListarProductosLoteAsync(loteId, empresaId, ct);
        // Same case-insensitive keying and duplicate rule as the third-party map.
        var productosMap = productos.ToDictionary(p => p.ClaveOrigen, StringComparer.OrdinalIgnoreCase);

        // Ejecutar primero grupo 1 y luego grupo 2 (relacionados).
        var ordenados = casos.OrderBy(c => c.GrupoEjecucion == 2 ? 2 : 1).ThenBy(c => c.Orden).ToList();
        // Built from the same objects as the ordered list, so an origin case registered earlier in
        // this run is already seen here with its new document id and e-NCF; duplicate case names
        // make ToDictionary throw.
        var casosPorPrueba = casos.ToDictionary(c => c.CasoPrueba, StringComparer.OrdinalIgnoreCase);

        // Position counter for progress reports.
        int idx = 0;
        foreach (var caso in ordenados)
        {
            // Cancellation is checked before each case; a case already inside its transaction is
            // cancelled through the token passed to SQL.
            ct.ThrowIfCancellationRequested();
            // Counted before the report so the first case shows 1 of Total.
            idx++;
            // Reported once per case before any work, including cases that are then skipped as
            // already registered.
            progress?.Report(new CertificacionProgresoDto
            {
                Actual = idx,
                Total = ordenados.Count,
                CasoPrueba = caso.CasoPrueba,
                Etapa = "REGISTRO_ERP",
                Mensaje = $"Registrando {caso.CasoPrueba} (E{caso.TipoECF}) en VelreFenERP..."
            });

            // Idempotencia: si ya tiene documento de negocio, sólo asegura los flags.
            if (caso.DocumentoERPId.HasValue && caso.DocumentoERPId.Value > 0
                && string.Equals(caso.EstadoRegistro, "REGISTRADO", StringComparison.OrdinalIgnoreCase))
            {
                // Verificación de existencia del documento en el ERP antes de saltar (Paso 4: detecta registros huérfanos)
                if (await ExisteDocumentoEnErpAsync(empresaId, caso.ModuloERP, caso.DocumentoERPId.Value, ct))
                    continue;
            }

            // Reached by new cases and by registered cases whose ERP document is missing or
            // voided; such a case is rebuilt and receives a new document.
            if (string.IsNullOrWhiteSpace(caso.DatosFiscalesJson))
            {
                // A case without stored data is marked ERROR and the loop moves on.
                caso.EstadoRegistro = "ERROR";
                // The text explains that the parsed fiscal data is missing.
                caso.UltimoError = "Faltan datos fiscales JSON parseados para construir el documento ERP.";
                // The case is written back before moving on, so its ERROR state is persisted.
                await _repo.ActualizarCasoAsync(caso, ct);
                continue;
            }

            // The same options used when the JSON was written at import are used to read it back.
            DgiiCasoImportado? modelo = JsonSerializer.Deserialize<DgiiCasoImportado>(caso.DatosFiscalesJson, JsonOpts);
            // A JSON null literal yields a null model and marks the case as ERROR.
            if (modelo is null)
            {
                // Same handling as missing JSON.
                caso.EstadoRegistro = "ERROR";
                // The message says deserialization failed.
                caso.UltimoError = "No se pudo deserializar DatosFiscalesJson.";
                // The state is saved before skipping the case.
                await _repo.ActualizarCasoAsync(caso, ct);
                continue;
            }

            // Any exception from resolution or document creation below is caught per case, so one
            // failing case does not stop the rest.
            try
            {
                // Resolver tercero (entidad ERP)
                if (string.IsNullOrWhiteSpace(modelo.TerceroClaveOrigen)
                    || !tercerosMap.TryGetValue(modelo.TerceroClaveOrigen, out var tercero)
                    || tercero.EntidadId is null || tercero.EntidadId <= 0)
                {
                    // Missing key, unknown key or an EntidadId of zero or less all land here and
                    // mark the case ERROR.
                    throw new InvalidOperationException("El tercero (cliente/proveedor) aún no ha sido registrado en TCLASIFICADOR_ENTIDADES.");
                }

                // Third-party id passed to the builder and stored on the case.
                int entidadId = tercero.EntidadId.Value;

                // Resolver productos por ítem (todos deben estar vinculados al ERP)
                var prodIdsPorLinea = new List<(DgiiItemImportado Linea, CertificacionProductoMapDto Map)>();
                // Every line must resolve to a linked product; one unlinked line fails the whole
                // case before any SQL runs.
                foreach (var linea in modelo.Items)
                {
                    // The product lookup uses the same case-insensitive map as the third parties.
                    if (string.IsNullOrWhiteSpace(linea.ProductoClaveOrigen)
                        || !productosMap.TryGetValue(linea.ProductoClaveOrigen, out var prod)
                        || prod.ProductoId is null || prod.ProductoId <= 0)
                    {
                        // The message names the item and its line number.
                        throw new InvalidOperationException($"El artículo '{linea.NombreItem}' (línea {linea.NumeroLinea}) aún no ha sido vinculado en TCLASIFICADOR_PRODUCTOS.");
                    }

                    // Each line travels with its product map, which supplies ProductoId, category,
                    // unit and code to the builders.
                    prodIdsPorLinea.Add((linea, prod));
                }

                // Holds the referenced original document for debit and credit notes; stays null
                // for other types.
                CertificacionCasoEstadoDto? origenErp = null;
                // Only debit (33) and credit (34) notes need an original document.
                if (caso.TipoECF == 33 || caso.TipoECF == 34)
                {
                    // A case named as origin within the same lot takes priority over the NCF
                    // written in the spreadsheet.
                    if (!string.IsNullOrWhiteSpace(caso.CasoOrigenDGII) && casosPorPrueba.TryGetValue(caso.CasoOrigenDGII, out var casoOrigen))
                    {
                        // An origin without ERP document or e-NCF leaves this case
                        // BLOQUEADO_DEPENDENCIA rather than ERROR, so a later run can retry it
                        // once the origin is registered.
                        if (!casoOrigen.DocumentoERPId.HasValue || casoOrigen.DocumentoERPId <= 0 || string.IsNullOrWhiteSpace(casoOrigen.EncfGenerado))
                        {
                            // Blocked state instead of an error.
                            caso.EstadoRegistro = "BLOQUEADO_DEPENDENCIA";
                            // The text names the origin case being waited on.
                            caso.UltimoError = $"Esperando registro comercial en ERP del documento origen '{casoOrigen.CasoPrueba}'.";
                            // Saved so a later run starts from this state.
                            await _repo.ActualizarCasoAsync(caso, ct);
                            continue;
                        }
                        // The origin case object is used directly as the reference.
                        origenErp = casoOrigen;
                    }
                    else if (!string.IsNullOrWhiteSpace(caso.EncfReferenciaExcel))
                    {
                        // Without an origin case, the referenced NCF is searched in ERP sales
                        // first and then purchases.
                        origenErp = await BuscarDocumentoOrigenEnErpPorNcfAsync(empresaId, caso.EncfReferenciaExcel!, ct);
                        if (origenErp is null)
                        {
                            // An NCF not found in the ERP also blocks instead of failing.
                            caso.EstadoRegistro = "BLOQUEADO_DEPENDENCIA";
                            // The text names the missing NCF and the note type.
                            caso.UltimoError = $"No existe el documento original '{caso.EncfReferenciaExcel}' en VelreFenERP para referenciar en E{caso.TipoECF}.";
                            // Saved before continuing with the next case.
                            await _repo.ActualizarCasoAsync(caso, ct);
                            continue;
                        }
                    }
                    else
                    {
                        // A note with neither origin case nor referenced NCF fails as ERROR
                        // through the catch below.
                        throw new InvalidOperationException($"El documento E{caso.TipoECF} requiere referencia al documento original.");
                    }
                }

                (long DocId, string Numero, string Ncf, DateTime Fecha, decimal Monto) resultado;
                // Types 41, 43 and 47 go to purchases, 34 to credit notes, and 31, 32, 33 and any
                // other type to the sales builder.
                switch (caso.TipoECF)
                {
                    // Purchase types share the purchase builder.
                    case 41:
                    // Purchase type handled together with 41.
                    case 43:
                    // Purchase type handled together with 41.
                    case 47:
                        // The purchase builder takes no origin document.
                        resultado = await CrearFacturaCompraCxpAsync(lote, caso, modelo, entidadId,
                            prodIdsPorLinea, usuario, ct);
                        // Leaves the switch with the purchase result.
                        break;
                    // Credit notes take the origin resolved above.
                    case 34:
                        // Builds the credit note through the devolution builder.
                        resultado = await CrearNotaCreditoDevolucionAsync(lote, caso, modelo, entidadId,
                            prodIdsPorLinea, origenErp, usuario, ct);
                        // Leaves the switch with the credit note result.
                        break;
                    // Debit notes use the sales builder with their origin.
                    case 33:
                    // Type handled by the sales builder.
                    case 31:
                    // Type handled by the sales builder.
                    case 32:
                    // Any unlisted type also falls to the sales builder.
                    default:
                        // Builds a sale or debit note from the model and the resolved lines.
                        resultado = await CrearFacturaVentaONotaDebitoAsync(lote, caso, modelo, entidadId,
                            prodIdsPorLinea, origenErp, usuario, ct);
                        // Leaves the switch with the sales result.
                        break;
                }

                // Values read back from the ERP after commit replace what the spreadsheet said.
                caso.EntidadId = entidadId;
                // Document id used by the existence check on later runs.
                caso.DocumentoERPId = resultado.DocId;
                // Number returned by the builder as text.
                caso.DocumentoERPNumero = resultado.Numero;
                // e-NCF read back from the saved header.
                caso.EncfGenerado = resultado.Ncf;
                // Date read back from the saved header.
                caso.FechaEmisionERP = resultado.Fecha;
                // Amount read back from the saved header.
                caso.MontoERP = resultado.Monto;
                // The relation fields are what EsDependienteDeCaso uses later to find dependents
                // when an original is renumbered.
                if (origenErp is not null)
                {
                    // Id of the referenced original document.
                    caso.DocumentoRelacionadoERPId = origenErp.DocumentoERPId;
                    // Module of the referenced original document.
                    caso.DocumentoRelacionadoModulo = origenErp.ModuloERP;
                    // e-NCF of the referenced original at the time of registration.
                    caso.EncfRelacionadoGenerado = origenErp.EncfGenerado;
                }
                // REGISTRADO with a positive document id is what lets later runs skip this case.
                caso.EstadoRegistro = "REGISTRADO";
                // Any error text from a previous run is cleared.
                caso.UltimoError = null;
                // The case is persisted right after its document is committed.
                await _repo.ActualizarCasoAsync(caso, ct);
                origenErp = null;
            }
            catch (Exception ex)
            {
                // The message is cut to 2000 characters and the case is saved as ERROR.
                caso.EstadoRegistro = "ERROR";
                // Truncar also trims surrounding whitespace.
                caso.UltimoError = Truncar(ex.Message, 2000);
                // Saved before the error report.
                await _repo.ActualizarCasoAsync(caso, ct);
                // A second progress report marks the same position as failed.
                progress?.Report(new CertificacionProgresoDto
                {
                    Actual = idx,
                    Total = ordenados.Count,
                    CasoPrueba = caso.CasoPrueba,
                    Etapa = "REGISTRO_ERP",
                    EsError = true,
                    Mensaje = $"Error registrando {caso.CasoPrueba}: {ex.Message}"
                });
            }
        }

        // Estado del lote
        bool todosOk = ordenados.All(c => c.EstadoRegistro == "REGISTRADO");
        // The lot becomes DOCUMENTOS_CREADOS only when every case ended REGISTRADO; a single ERROR
        // or BLOQUEADO_DEPENDENCIA case leaves it CON_ERRORES.
        await _repo.ActualizarEstadoLoteAsync(loteId, empresaId, todosOk ? "DOCUMENTOS_CREADOS" : "CON_ERRORES", ct: ct);

        // The returned list is re-read from the repository rather than built from the in-memory
        // objects.
        return await _repo.ListarCasosLoteAsync(loteId, empresaId, ct);
    }

    /// <summary>Crea una venta (31/32/33) en TVENTAS vía SP_VENTAS_GRABA_FACTURA.</summary>
    private async Task<(long DocId, string Numero, string Ncf, DateTime Fecha, decimal Monto)> CrearFacturaVentaONotaDebitoAsync(
        CertificacionLoteDto lote,
        CertificacionCasoEstadoDto caso,
        DgiiCasoImportado m,
        int entidadId,
        List<(DgiiItemImportado Linea, CertificacionProductoMapDto Map)> items,
        CertificacionCasoEstadoDto? origenNd,
        string usuario,
        CancellationToken ct)
    {
        // The temp id depends only on lot and case order, so a rerun of the same case reuses it;
        // leftover rows from an earlier attempt are deleted first.
        string tempId = $"CERT_{lote.LoteId:N}_{caso.Orden}";
        // Read on its own connection before the transaction; falls back to today when the office
        // has no work date.
        DateTime fechaTrabajo = await ObtenerFechaTrabajoAsync(lote.EmpresaId, lote.OficinaId, ct);

        // Entity data is read separately; an unknown entity yields a placeholder name and empty
        // fields.
        var (cedRnc, nombreEnt, dirEnt, telEnt) = await LeerDatosEntidadAsync(lote.EmpresaId, entidadId, ct);

        // Total falls back to the sum of item amounts when the spreadsheet gives none.
        decimal montoTotal = m.Totales.MontoTotal ?? m.Items.Sum(i => i.MontoItem);
        // Missing ITBIS, taxed total or exempt amount count as zero.
        decimal totalItbis = m.Totales.TotalITBIS ?? 0m;
        // Taxed total, zero when absent.
        decimal grav = m.Totales.MontoGravadoTotal ?? 0m;
        // Exempt amount, zero when absent.
        decimal exc = m.Totales.MontoExento ?? 0m;
        // Taxed plus exempt is used when positive (1000 + 200 = 1200); otherwise total minus ITBIS
        // floored at zero (1180 - 180 = 1000).
        decimal subTotalErp = grav + exc > 0 ? grav + exc : Math.Max(0, montoTotal - totalItbis);

        // Payment split derived from TipoPago and the payment forms; see MapearPagosVenta.
        var pagos = MapearPagosVenta(m, montoTotal);
        // Credit days apply when any credit amount was mapped or the payment type is credit.
        int diasCredito = ResolverDiasCredito(m, pagos.Credito > 0);
        // A missing, non-numeric or non-positive income type becomes 1.
        int tipoIngreso = int.TryParse(m.TipoIngresos, NumberStyles.Integer, CultureInfo.InvariantCulture, out var tIng) && tIng > 0
            ? tIng : 1; // 1 = Operaciones (ventas)

        // Comment text stored on the sale; debit notes use a NCF=... marker that the regeneration
        // cascade rewrites.
        string comentario;
        // Only a debit note with an origin gets the reference comment.
        if (caso.TipoECF == 33 && origenNd is not null)
        {
            // Origin date falls back to the work date; format dd-MM-yyyy.
            string fechaRef = (origenNd.FechaEmisionERP ?? fechaTrabajo).ToString("dd-MM-yyyy", CultureInfo.InvariantCulture);
            // The modification code defaults to 3 and the reason to a text naming the case.
            int cod = m.InformacionReferencia?.CodigoModificacion ?? 3;
            // Reason used in the comment, with a fallback naming the case.
            string razon = m.InformacionReferencia?.RazonModificacion ?? "Ajuste Nota Débito " + caso.CasoPrueba;
            // Resulting shape: ND_REF:NCF=<origin
            // e-NCF>|FECHA=<date>|COD=<code>|RAZON=<reason>|CERT_PASO4=<case>.
            comentario = $"ND_REF:NCF={origenNd.EncfGenerado}|FECHA={fechaRef}|COD={cod}|RAZON={razon}|CERT_PASO4={caso.CasoPrueba}";
        }
        else
        {
            // Plain sales only carry lot and case identifiers.
            comentario = $"CERT_PASO4|LOTE={lote.LoteId}|CASO={caso.CasoPrueba}";
        }

        // The sale uses its own connection, separate from the reads above.
        await using var conn = _db.CrearConexionNueva();
        // Opened before the transaction starts.
        await conn.OpenAsync(ct);
        // Cleanup, temporary inserts, stored procedure, follow-up updates and read-back all share
        // this transaction.
        await using var tx = (SqlTransaction)await conn.BeginTransactionAsync(ct);
        // Any exception from here rolls everything back, including whatever the stored procedure
        // wrote; the temporary rows are first cleared for this temp id.
        try
        {
            // Limpiar temporales previos con el mismo ID
            await LimpiarTemporalSqlAsync(conn, tx, "TTEMPORAL_VENTAS", "TTEMPORAL_VENTAS_DETALLES", tempId, lote.EmpresaId, ct);

            // Encabezado temporal
            const string sqlEnc = @"
INSERT INTO dbo.TTEMPORAL_VENTAS
(
    IdentificadorTemp, Empresa_Id, Oficina_Id, Caja_Id, Operacion, Fecha,
    Entidad_Id, CedulaRNC, Nivel_Precio, Nombre, Direccion, Telefonos,
    Documento_No, Dias_Credito, Tipo_NCF, NCF,
    Sub_Total, Descuento, Neto, Itbis, Monto, Concepto,
    Monto_AlContado, Monto_ACredito, EsNulo, Estatus_Id, Estatus, Proximo,
    Adicionado_Por, Fecha_Adicionado, EnEfectivo, EnCheques, EnTarjeta, EnTransferencia,
    EnBonos, EnPermuta, EnOtros, Tasa_Cambio_US, Moneda, Documento_Id,
    Tipo_Ingreso_Dgii, Impuesto_Selectivo_Consumo, Otros_Impuestos, Comentario
)
VALUES
(
    @TempId, @EmpresaId, @OficinaId, 1, 100, @Fecha,
    @EntidadId, @CedulaRNC, 'R', @Nombre, @Direccion, @Telefonos,
    @DocNo, @DiasCredito, @TipoNCF, '',
    @SubTotal, 0, @Neto, @Itbis, @Monto, @Concepto,
    @Contado, @Credito, 0, 'V', 'VIGENTE', @Proximo,
    @Usuario, GETDATE(), @Efectivo, @Cheques, @Tarjeta, @Transferencia,
    @Bonos, @Permuta, @Otros, @TasaCambio, @Moneda, @DocumentoId,
    @TipoIngreso, @Isc, @OtrosImp, @Comentario
);";

            // The header goes in with an empty NCF and the e-CF type in Tipo_NCF; the NCF actually
            // used is read back from TVENTAS after the procedure runs.
            await using (var cmd = new SqlCommand(sqlEnc, conn, tx))
            {
                // Same temp id as the detail rows and the procedure call.
                cmd.Parameters.AddWithValue("@TempId", tempId);
                // Company and office come from the lot.
                cmd.Parameters.AddWithValue("@EmpresaId", lote.EmpresaId);
                // Office of the lot.
                cmd.Parameters.AddWithValue("@OficinaId", lote.OficinaId);
                // The work date, not the spreadsheet date, becomes the document date; only the ISC
                // case changes it later.
                cmd.Parameters.AddWithValue("@Fecha", fechaTrabajo);
                // Entity id resolved from the third-party map.
                cmd.Parameters.AddWithValue("@EntidadId", entidadId);
                // Entity fields are cut to the lengths used by this insert.
                cmd.Parameters.AddWithValue("@CedulaRNC", Truncar(cedRnc, 20));
                // Name cut to 150 characters.
                cmd.Parameters.AddWithValue("@Nombre", Truncar(nombreEnt, 150));
                // Address cut to 150 characters.
                cmd.Parameters.AddWithValue("@Direccion", Truncar(dirEnt, 150));
                // Phones cut to 60 characters.
                cmd.Parameters.AddWithValue("@Telefonos", Truncar(telEnt, 60));
                // Debit notes use the origin e-NCF as document number; others use the internal
                // invoice number, then the case name, cut to 20 characters.
                cmd.Parameters.AddWithValue("@DocNo", Truncar(origenNd?.EncfGenerado ?? m.Emisor.NumeroFacturaInterna ?? caso.CasoPrueba, 20));
                // Zero unless the sale is on credit.
                cmd.Parameters.AddWithValue("@DiasCredito", diasCredito);
                // The e-CF type tells the procedure which sequence to use.
                cmd.Parameters.AddWithValue("@TipoNCF", caso.TipoECF);
                // Sub_Total and Neto get the same rounded value since no header discount is sent.
                cmd.Parameters.AddWithValue("@SubTotal", Math.Round(subTotalErp, 2));
                // Neto matches Sub_Total.
                cmd.Parameters.AddWithValue("@Neto", Math.Round(subTotalErp, 2));
                // Header ITBIS rounded to 2 decimals.
                cmd.Parameters.AddWithValue("@Itbis", Math.Round(totalItbis, 2));
                // Header total rounded to 2 decimals.
                cmd.Parameters.AddWithValue("@Monto", Math.Round(montoTotal, 2));
                // Concept text names the case and type.
                cmd.Parameters.AddWithValue("@Concepto", Truncar($"CERT DGII {caso.CasoPrueba} (E{caso.TipoECF})", 150));
                // Cash and credit parts of the payment split.
                cmd.Parameters.AddWithValue("@Contado", Math.Round(pagos.Contado, 2));
                // Credit amount of the split.
                cmd.Parameters.AddWithValue("@Credito", Math.Round(pagos.Credito, 2));
                // AMT when any credit amount exists, otherwise N/A.
                cmd.Parameters.AddWithValue("@Proximo", pagos.Credito > 0 ? "AMT" : "N/A");
                // User cut to 50 characters.
                cmd.Parameters.AddWithValue("@Usuario", Truncar(usuario, 50));
                // Each payment form amount is rounded separately.
                cmd.Parameters.AddWithValue("@Efectivo", Math.Round(pagos.Efectivo, 2));
                // Cheque amount of the split.
                cmd.Parameters.AddWithValue("@Cheques", Math.Round(pagos.Cheques, 2));
                // Card amount of the split.
                cmd.Parameters.AddWithValue("@Tarjeta", Math.Round(pagos.Tarjeta, 2));
                // Transfer amount of the split.
                cmd.Parameters.AddWithValue("@Transferencia", Math.Round(pagos.Transferencia, 2));
                // Bond amount of the split.
                cmd.Parameters.AddWithValue("@Bonos", Math.Round(pagos.Bonos, 2));
                // Permuta and other amounts come from the nested part of the tuple.
                cmd.Parameters.AddWithValue("@Permuta", Math.Round(pagos.Resto.Permuta, 2));
                // Amount of unrecognized payment forms.
                cmd.Parameters.AddWithValue("@Otros", Math.Round(pagos.Resto.Otros, 2));
                // Without foreign-currency data the rate is 1 and the currency code DOP.
                cmd.Parameters.AddWithValue("@TasaCambio", m.OtraMoneda?.TipoCambio ?? 1m);
                // Currency code cut to 5 characters.
                cmd.Parameters.AddWithValue("@Moneda", Truncar(m.OtraMoneda?.TipoMoneda ?? "DOP", 5));
                // Origin document id for debit notes, NULL for others.
                cmd.Parameters.AddWithValue("@DocumentoId", (object?)origenNd?.DocumentoERPId ?? DBNull.Value);
                // Income type resolved above.
                cmd.Parameters.AddWithValue("@TipoIngreso", tipoIngreso);
                // ISC is the sum of the specific and ad valorem amounts over all additional taxes;
                // the rest of the declared additional tax goes to Otros_Impuestos, floored at zero
                // (150 declared, 100 ISC gives 50).
                decimal isc = m.Totales.ImpuestosAdicionales.Sum(x => (x.MontoImpuestoSelectivoConsumoEspecifico ?? 0)
                                                                    + (x.MontoImpuestoSelectivoConsumoAdvalorem ?? 0));
                // Remaining additional tax after ISC, never negative.
                decimal otros = Math.Max(0, (m.Totales.MontoImpuestoAdicional ?? 0) - isc);
                // Both tax figures are rounded to 2 decimals.
                cmd.Parameters.AddWithValue("@Isc", Math.Round(isc, 2));
                // Other taxes rounded to 2 decimals.
                cmd.Parameters.AddWithValue("@OtrosImp", Math.Round(otros, 2));
                // Comment built above.
                cmd.Parameters.AddWithValue("@Comentario", comentario);
                // Header row inserted inside the transaction.
                await cmd.ExecuteNonQueryAsync(ct);
            }

            // Detalles temporales
            bool esPrecioConItbis = m.IndicadorMontoGravado == 1;
            // One temporary detail row per resolved line, numbered by the spreadsheet line number.
            foreach (var (linea, mapProd) in items)
            {
                // Indicator 1 maps to 18 and 2 to 16, anything else to 0. With prices including
                // ITBIS at 18, a price of 118 gives 100.0000 without tax and a MontoItem of 236
                // gives ITBIS 236 - 200 = 36; otherwise ITBIS is the line subtotal times the rate.
                decimal tasaLinea = linea.IndicadorFacturacion switch { 1 => 18m, 2 => 16m, _ => 0m };
                // Quantity is used as given.
                decimal cant = linea.CantidadItem;
                // Unit price as given in the spreadsheet.
                decimal precioBruto = linea.PrecioUnitarioItem;
                // Missing discount counts as zero.
                decimal descMonto = linea.DescuentoMonto ?? 0m;
                // Missing surcharge counts as zero.
                decimal recargoMonto = linea.RecargoMonto ?? 0m;
                // Quantity times price minus discount plus surcharge, rounded: 2 × 100 - 10 + 0 =
                // 190, which at 18 gives ITBIS 34.20 when prices exclude tax.
                decimal subTotalLinea = Math.Round(cant * precioBruto - descMonto + recargoMonto, 2);

                // Si el DGII indica precios con ITBIS incluido (IndicadorMontoGravado=1),
                // el ERP espera Precio_Sin_Itbis (precio unitario SIN ITBIS).
                decimal precioSinItbis = esPrecioConItbis && tasaLinea > 0
                    ? Math.Round(linea.PrecioUnitarioItem / (1m + tasaLinea / 100m), 4)
                    : linea.PrecioUnitarioItem;
                // ITBIS de la línea: si el DGII trajo MontoItem en formato precio con ITBIS,
                // deducimos el ITBIS del propio MontoItem; si no, calculamos sobre la base.
                decimal itbisLinea = esPrecioConItbis && tasaLinea > 0
                    ? Math.Round(linea.MontoItem - (linea.MontoItem / (1m + tasaLinea / 100m)), 2)
                    : Math.Round(subTotalLinea * (tasaLinea / 100m), 2);
                // Monto final de la línea: MontoItem del DGII o, si no viene, el subtotal calculado.
                decimal totalLinea = linea.MontoItem > 0
                    ? linea.MontoItem
                    : subTotalLinea;
                // A line whose final amount is zero or negative is typed NC; otherwise ND for
                // debit notes and V for plain sales.
                string tipoLinea = totalLinea <= 0 ? "NC" : (caso.TipoECF == 33 ? "ND" : "V");

                // Insert for one detail line of the temporary sale.
                const string sqlDet = @"
INSERT INTO dbo.TTEMPORAL_VENTAS_DETALLES
(
    IdentificadorTemp, ItemNumero, Empresa_Id, Oficina_Id, Fecha, Producto_Id, Descripcion,
    Categoria_Id, UMedida_Id, Cantidad, Precio_Sin_Itbis, Precio, Sub_Total, Descuento,
    Tasa_Itbis, Itbis, Monto, Nivel_Precio, EsOferta, Adicionado_Por, Fecha_Adicionado,
    EsNulo, EsExcentoItbis, PrecioConItbis, Tipo, Codigo, EsServicio
)
VALUES
(
    @TempId, @ItemNumero, @EmpresaId, @OficinaId, @Fecha, @ProductoId, @Descripcion,
    @CategoriaId, @UMedidaId, @Cantidad, @PrecioSinItbis, @Precio, @SubTotal, @Descuento,
    @TasaItbis, @Itbis, @Monto, 'R', 0, @Usuario, GETDATE(),
    0, @EsExento, @PrecioConItbis, @Tipo, @Codigo, @EsServicio
);";

                // The command is disposed at the end of each loop pass.
                await using var cmd = new SqlCommand(sqlDet, conn, tx);
                // Each line shares the header temp id.
                cmd.Parameters.AddWithValue("@TempId", tempId);
                // Line number from the spreadsheet.
                cmd.Parameters.AddWithValue("@ItemNumero", linea.NumeroLinea);
                // Company and office copied from the lot.
                cmd.Parameters.AddWithValue("@EmpresaId", lote.EmpresaId);
                // Office of the lot.
                cmd.Parameters.AddWithValue("@OficinaId", lote.OficinaId);
                // Same work date as the header.
                cmd.Parameters.AddWithValue("@Fecha", fechaTrabajo);
                // ProductoId is known to be positive because lines without it were rejected before
                // this builder runs.
                cmd.Parameters.AddWithValue("@ProductoId", mapProd.ProductoId!.Value);
                // Description cut to 150 characters.
                cmd.Parameters.AddWithValue("@Descripcion", Truncar(linea.NombreItem, 150));
                // Missing category or unit are sent as NULL.
                cmd.Parameters.AddWithValue("@CategoriaId", (object?)mapProd.CategoriaId ?? DBNull.Value);
                // Unit of measure or NULL.
                cmd.Parameters.AddWithValue("@UMedidaId", (object?)mapProd.UMedidaId ?? DBNull.Value);
                // Quantity as given.
                cmd.Parameters.AddWithValue("@Cantidad", cant);
                // Price without ITBIS computed above.
                cmd.Parameters.AddWithValue("@PrecioSinItbis", precioSinItbis);
                // Precio keeps the spreadsheet unit price, while Sub_Total below receives
                // MontoItem rather than the computed subtotal.
                cmd.Parameters.AddWithValue("@Precio", linea.PrecioUnitarioItem);
                // MontoItem rounded to 2 decimals.
                cmd.Parameters.AddWithValue("@SubTotal", Math.Round(linea.MontoItem, 2));
                // Discount rounded to 2 decimals.
                cmd.Parameters.AddWithValue("@Descuento", Math.Round(descMonto, 2));
                // Rate mapped from the billing indicator.
                cmd.Parameters.AddWithValue("@TasaItbis", tasaLinea);
                // Line ITBIS computed above.
                cmd.Parameters.AddWithValue("@Itbis", itbisLinea);
                // Final line amount rounded to 2 decimals.
                cmd.Parameters.AddWithValue("@Monto", Math.Round(totalLinea, 2));
                // User cut to 50 characters.
                cmd.Parameters.AddWithValue("@Usuario", Truncar(usuario, 50));
                // Lines with a zero rate are flagged exempt.
                cmd.Parameters.AddWithValue("@EsExento", tasaLinea <= 0);
                // The price-includes-ITBIS flag is the same for every line of the document.
                cmd.Parameters.AddWithValue("@PrecioConItbis", esPrecioConItbis);
                // Line type NC, ND or V from above.
                cmd.Parameters.AddWithValue("@Tipo", tipoLinea);
                // Code comes from the product map, then the first item code, then P plus the
                // product id, cut to 30 characters.
                cmd.Parameters.AddWithValue("@Codigo", Truncar(mapProd.CodigoOrigen
                                                              ?? linea.CodigosItem.FirstOrDefault()?.CodigoItem
                                                              ?? $"P{mapProd.ProductoId}", 30));
                // Service flag from the product map.
                cmd.Parameters.AddWithValue("@EsServicio", mapProd.EsServicio);
                // Detail row inserted inside the transaction.
                await cmd.ExecuteNonQueryAsync(ct);
            }

            // Ejecutar SP oficial
            long ventaId;
            // The procedure's return value is taken as the new TVENTAS Identificador_Id; a null
            // return becomes -1.
            await using (var cmd = new SqlCommand("dbo.SP_VENTAS_GRABA_FACTURA", conn, tx) { CommandType = CommandType.StoredProcedure })
            {
                // The procedure reads the temporary rows by this id.
                cmd.Parameters.AddWithValue("@IdentificadorTemp", tempId);
                // Entity editing is turned off for this call.
                cmd.Parameters.AddWithValue("@editaEntidad", false);
                // Company id passed to the procedure.
                cmd.Parameters.AddWithValue("@empresaId", lote.EmpresaId);
                // Return value parameter that carries the new id.
                var ret = cmd.Parameters.Add("@RETURN_VALUE", SqlDbType.Int);
                // Marked as return value so it is filled after execution.
                ret.Direction = ParameterDirection.ReturnValue;
                // Runs the procedure inside the transaction.
                await cmd.ExecuteNonQueryAsync(ct);
                // Null or DBNull becomes -1.
                ventaId = ret.Value is null or DBNull ? -1 : Convert.ToInt64(ret.Value);
            }

            // A zero or negative id is treated as failure; the message the procedure logged for
            // this temp id is read and the exception rolls everything back.
            if (ventaId <= 0)
            {
                // Error text for this temp id, or a generic text.
                string err = await LeerErrorTemporalSpAsync(conn, tx, tempId, lote.EmpresaId, ct);
                // The exception reaches the catch below and the rollback.
                throw new InvalidOperationException("SP_VENTAS_GRABA_FACTURA falló: " + err);
            }

            // Para ND: asegurar NCF y referencia origen
            if (caso.TipoECF == 33 && origenNd is not null && !string.IsNullOrWhiteSpace(origenNd.EncfGenerado))
            {
                // For debit notes, Numero_De_Orden and Documento_Id of the new sale are set to the
                // origin e-NCF and id; the cascade in ActualizarReferenciaDependienteErpSqlAsync
                // rewrites this same column.
                await using var cmdUpd = new SqlCommand(
                    "UPDATE dbo.TVENTAS SET Numero_De_Orden = @NcfOrig, Documento_Id = @DocOrig WHERE Identificador_Id = @Id AND Empresa_Id = @EmpresaId;",
                    conn, tx);
                // Origin e-NCF, checked as non-blank by the enclosing condition.
                cmdUpd.Parameters.AddWithValue("@NcfOrig", origenNd.EncfGenerado!);
                // A null origin id is written as 0.
                cmdUpd.Parameters.AddWithValue("@DocOrig", (object?)origenNd.DocumentoERPId ?? 0L);
                // Filter on the new sale id.
                cmdUpd.Parameters.AddWithValue("@Id", ventaId);
                // Filter on the company.
                cmdUpd.Parameters.AddWithValue("@EmpresaId", lote.EmpresaId);
                // Update runs inside the transaction.
                await cmdUpd.ExecuteNonQueryAsync(ct);
            }

            // Actualizar fecha de la venta si el caso tiene fechas de ISC específico
            if (TryResolverFechaIscEspecifico(m, out var fechaIsc))
                await ActualizarFechaVentaSqlAsync(conn, tx, ventaId, lote.EmpresaId, fechaIsc, ct);

            // Leer encabezado generado real (numero + NCF)
            long docNumero;
            // The header is read after the ISC date change just above, so the returned date
            // already reflects it; the new number and NCF come from the row the procedure wrote.
            string ncf;
            // Date of the saved header.
            DateTime fechaReal;
            // Amount of the saved header.
            decimal montoReal;
            await using (var cmd = new SqlCommand(
                "SELECT TOP 1 Numero, ISNULL(NCF, ''), Fecha, ISNULL(Monto, 0) FROM dbo.TVENTAS WHERE Identificador_Id = @Id AND Empresa_Id = @EmpresaId;",
                conn, tx))
            {
                cmd.Parameters.AddWithValue("@Id", ventaId);
                cmd.Parameters.AddWithValue("@EmpresaId", lote.EmpresaId);
                // Reads the single row just saved.
                await using var r = await cmd.ExecuteReaderAsync(ct);
                // The row must exist within the same transaction.
                if (await r.ReadAsync(ct))
                {
                    // Numero is read as Int32 and later returned as text.
                    docNumero = r.GetInt32(0);
                    // NCF read back and trimmed.
                    ncf = r.GetString(1).Trim();
                    // Saved date.
                    fechaReal = r.GetDateTime(2);
                    // Saved amount.
                    montoReal = r.GetDecimal(3);
                }
                else
                {
                    // A missing row makes the whole sale roll back.
                    throw new InvalidOperationException($"No se encontró TVENTAS.Identificador_Id={ventaId} recién grabada.");
                }
            }

            // Commit happens only after the read-back succeeded.
            await tx.CommitAsync(ct);
            // Id, number as text, NCF, date and amount read back from TVENTAS.
            return (ventaId, docNumero.ToString(CultureInfo.InvariantCulture), ncf, fechaReal, montoReal);
        }
        catch
        {
            // Rollback errors are swallowed so the original exception is the one that propagates.
            try { await tx.RollbackAsync(ct); } catch { }
            // Rethrows the original exception to the per-case catch.
            throw;
        }
    }

    /// <summary>Crea una compra (41/43/47) en TCXP vía SP_COMPRAS_GRABA_FACTURA.</summary>
    private async Task<(long DocId, string Numero, string Ncf, DateTime Fecha, decimal Monto)> CrearFacturaCompraCxpAsync(
        CertificacionLoteDto lote,
        CertificacionCasoEstadoDto caso,
        DgiiCasoImportado m,
        int entidadId,
        List<(DgiiItemImportado Linea, CertificacionProductoMapDto Map)> items,
        string usuario,
        CancellationToken ct)
    {
        // Prefix differs from the sales and credit-note temp ids, and depends only on lot and case
        // order.
        string tempId = $"CERT_CXP_{lote.LoteId:N}_{caso.Orden}";
        // Work date of the office, or today.
        DateTime fechaTrabajo = await ObtenerFechaTrabajoAsync(lote.EmpresaId, lote.OficinaId, ct);

        // Supplier data read from the entity table.
        var (cedRnc, nombreEnt, dirEnt, telEnt) = await LeerDatosEntidadAsync(lote.EmpresaId, entidadId, ct);

        // Total falls back to the sum of item amounts when absent.
        decimal totalDoc = m.Totales.MontoTotal ?? m.Items.Sum(i => i.MontoItem);
        // ITBIS defaults to zero when absent.
        decimal totalItbis = m.Totales.TotalITBIS ?? 0m;
        // Retentions fall back to the sums of the per-item retentions when the totals are absent.
        decimal retItbis = m.Totales.TotalITBISRetenido ?? m.Items.Sum(i => i.MontoITBISRetenido ?? 0m);
        // ISR retention, same fallback as the ITBIS retention.
        decimal retIsr = m.Totales.TotalISRRetencion ?? m.Items.Sum(i => i.MontoISRRetenido ?? 0m);
        // Subtotal is total minus ITBIS and amount to pay is total minus both retentions, each
        // floored at zero: 1180, 180, 54 and 20 give 1000 and 1106.
        decimal subTotal = Math.Max(0, totalDoc - totalItbis);
        // Amount to pay after retentions.
        decimal aPagar = Math.Max(0, totalDoc - retItbis - retIsr);

        // Only payment type 2 counts as credit here.
        int diasCred = ResolverDiasCredito(m, m.TipoPago == 2);
        // Due date is the work date plus the credit days; zero days makes it the work date.
        DateTime fechaVence = fechaTrabajo.AddDays(diasCred);

        // Only the first payment form is used; none gives 1.
        int formaPagoDgii = m.FormasPago.FirstOrDefault()?.FormaPago ?? 1; // 1=Efectivo
        // Parsed with the current culture; a missing or non-positive value gives 2.
        int tipoGasto = int.TryParse(m.TipoIngresos, out var tIngGasto) && tIngGasto > 0 ? tIngGasto : 2; // 2 = Costos y Gastos

        // The purchase uses its own connection and transaction.
        await using var conn = _db.CrearConexionNueva();
        // Opened before the transaction starts.
        await conn.OpenAsync(ct);
        // Cleanup, inserts, procedure, cleanup after success and read-back share this transaction.
        await using var tx = (SqlTransaction)await conn.BeginTransactionAsync(ct);
        // Any failure from here rolls back the whole purchase.
        try
        {
            // Leftover temporary rows for this id are removed before inserting.
            await LimpiarTemporalSqlAsync(conn, tx, "TTEMPORAL_CXP", "TTemporal_CXP_DETALLES", tempId, lote.EmpresaId, ct);

            // The header carries CXP_Id 0, module COMP and an empty NCF; the invoice number is
            // CERT- plus the order padded to three digits (order 7 gives CERT-007).
            const string sqlEnc = @"
INSERT INTO dbo.TTEMPORAL_CXP
(
    IdentificadorTemp, CXP_Id, Modulo, Codigo_Transaccion, Empresa_Id, Oficina_Id, Fecha,
    Suplidor_Id, CedulaRNC, Nombre, Direccion, Telefono, Tipo_NCF,
    Factura_Numero, Factura_Fecha, Factura_Dias_Credito, Factura_Fecha_Vence, NCF,
    Tipo_Gastos_DGII, Concepto, Sub_Total, Descuento, Neto, Itbis, Total,
    Retencion_Itbis, Retencion_Neto, Monto_APagar, Moneda, Tasa_Cambio,
    Forma_Pago_DGII, Estatus_Id, Estatus, Adicionado_Por, Fecha_Adicionado
)
VALUES
(
    @TempId, 0, 'COMP', 1, @EmpresaId, @OficinaId, @Fecha,
    @SuplidorId, @CedulaRNC, @Nombre, @Direccion, @Telefono, @TipoNCF,
    @FacturaNumero, @Fecha, @DiasCredito, @FechaVence, '',
    @TipoGasto, @Concepto, @SubTotal, 0, @Neto, @Itbis, @Total,
    @RetItbis, @RetIsr, @APagar, @Moneda, @TasaCambio,
    @FormaPagoDgii, 'V', 'VIGENTE', @Usuario, GETDATE()
);";

            // Header insert inside the transaction.
            await using (var cmd = new SqlCommand(sqlEnc, conn, tx))
            {
                // Same temp id as the details and the procedure.
                cmd.Parameters.AddWithValue("@TempId", tempId);
                // Company from the lot.
                cmd.Parameters.AddWithValue("@EmpresaId", lote.EmpresaId);
                // Office from the lot.
                cmd.Parameters.AddWithValue("@OficinaId", lote.OficinaId);
                // The work date is used both as document date and as invoice date.
                cmd.Parameters.AddWithValue("@Fecha", fechaTrabajo);
                // The resolved entity is sent as supplier.
                cmd.Parameters.AddWithValue("@SuplidorId", entidadId);
                // Entity fields cut to the lengths of this insert.
                cmd.Parameters.AddWithValue("@CedulaRNC", Truncar(cedRnc, 20));
                // Name cut to 100 characters.
                cmd.Parameters.AddWithValue("@Nombre", Truncar(nombreEnt, 100));
                // Address cut to 150 characters.
                cmd.Parameters.AddWithValue("@Direccion", Truncar(dirEnt, 150));
                // Phone cut to 100 characters.
                cmd.Parameters.AddWithValue("@Telefono", Truncar(telEnt, 100));
                // The e-CF type selects the sequence.
                cmd.Parameters.AddWithValue("@TipoNCF", caso.TipoECF);
                // Invoice number built from the case order.
                cmd.Parameters.AddWithValue("@FacturaNumero", Truncar($"CERT-{caso.Orden:D3}", 20));
                // Credit days resolved above.
                cmd.Parameters.AddWithValue("@DiasCredito", diasCred);
                // Due date resolved above.
                cmd.Parameters.AddWithValue("@FechaVence", fechaVence);
                // Expense type resolved above.
                cmd.Parameters.AddWithValue("@TipoGasto", tipoGasto);
                // Concept names the case.
                cmd.Parameters.AddWithValue("@Concepto", Truncar("CERT_PASO4|" + caso.CasoPrueba, 150));
                // Sub_Total and Neto carry the same value; the header discount is fixed at 0.
                cmd.Parameters.AddWithValue("@SubTotal", Math.Round(subTotal, 2));
                // Neto matches Sub_Total.
                cmd.Parameters.AddWithValue("@Neto", Math.Round(subTotal, 2));
                // ITBIS rounded to 2 decimals.
                cmd.Parameters.AddWithValue("@Itbis", Math.Round(totalItbis, 2));
                // Total rounded to 2 decimals.
                cmd.Parameters.AddWithValue("@Total", Math.Round(totalDoc, 2));
                // ITBIS retention rounded to 2 decimals.
                cmd.Parameters.AddWithValue("@RetItbis", Math.Round(retItbis, 2));
                // The ISR retention goes into the Retencion_Neto column.
                cmd.Parameters.AddWithValue("@RetIsr", Math.Round(retIsr, 2));
                // Amount to pay rounded to 2 decimals.
                cmd.Parameters.AddWithValue("@APagar", Math.Round(aPagar, 2));
                // Without foreign-currency data the currency is DOP at rate 1.
                cmd.Parameters.AddWithValue("@Moneda", Truncar(m.OtraMoneda?.TipoMoneda ?? "DOP", 5));
                // Exchange rate, 1 by default.
                cmd.Parameters.AddWithValue("@TasaCambio", m.OtraMoneda?.TipoCambio ?? 1m);
                // First payment form from above.
                cmd.Parameters.AddWithValue("@FormaPagoDgii", formaPagoDgii);
                // User cut to 50 characters.
                cmd.Parameters.AddWithValue("@Usuario", Truncar(usuario, 50));
                // Header row inserted.
                await cmd.ExecuteNonQueryAsync(ct);
            }

            // Detalles temporales de compra
            bool esPrecioConItbis = m.IndicadorMontoGravado == 1;
            // One temporary purchase detail per resolved line.
            foreach (var (linea, mapProd) in items)
            {
                // Same indicator-to-rate mapping as in sales.
                decimal tasaLinea = linea.IndicadorFacturacion switch { 1 => 18m, 2 => 16m, _ => 0m };
                // Quantity of zero or less becomes 1 and price of zero or less becomes 0.01, so no
                // line goes in without quantity or price.
                decimal cant = linea.CantidadItem > 0 ? linea.CantidadItem : 1m;
                // Price fallback as stated above.
                decimal precio = linea.PrecioUnitarioItem > 0 ? linea.PrecioUnitarioItem : 0.01m;
                // Missing discount counts as zero.
                decimal descMonto = linea.DescuentoMonto ?? 0m;
                // Missing surcharge counts as zero.
                decimal recargoMonto = linea.RecargoMonto ?? 0m;
                // Net is quantity times price minus discount plus surcharge, rounded.
                decimal neto = Math.Round(cant * precio - descMonto + recargoMonto, 2);
                // ITBIS is always computed on the net here, whatever IndicadorMontoGravado says: a
                // net of 100 at 18 gives 18.
                decimal itbisLin = tasaLinea > 0 ? Math.Round(neto * (tasaLinea / 100m), 2) : 0m;
                // With a positive MontoItem the total is MontoItem plus that ITBIS (100 + 18 =
                // 118); otherwise net plus ITBIS.
                decimal totalLin = linea.MontoItem > 0 ? Math.Round(linea.MontoItem + itbisLin, 2) : Math.Round(neto + itbisLin, 2);
                // Per-line retentions default to zero.
                decimal retItbisLin = linea.MontoITBISRetenido ?? 0m;
                // ISR retention of the line, zero when absent.
                decimal retIsrLin = linea.MontoISRRetenido ?? 0m;

                // Insert for one temporary purchase line.
                const string sqlDet = @"
INSERT INTO dbo.TTemporal_CXP_DETALLES
(
    IdentificadorTemp, ItemNumero, Producto_Id, Categoria_Id, Descripcion,
    Cantidad, Precio, Sub_Total, Descuento, Neto, Tasa_Itbis, Itbis, Total,
    Retencion_Itbis, Retencion_Neto, Monto_APagar, EsNulo,
    Adicionado_Por, Fecha_Adicionado, EsExcentoItbis, PrecioConItbis, EsInventario,
    UMedida_Id, EsServicio, Empresa_Id
)
VALUES
(
    @TempId, @ItemNumero, @ProductoId, @CategoriaId, @Descripcion,
    @Cantidad, @Precio, @SubTotal, @Descuento, @Neto, @TasaItbis, @Itbis, @Total,
    @RetItbis, @RetIsr, @APagar, 0,
    @Usuario, GETDATE(), @EsExento, @PrecioConItbis, 0,
    @UMedidaId, @EsServicio, @EmpresaId
);";

                // The command is disposed at the end of each loop pass.
                await using var cmd = new SqlCommand(sqlDet, conn, tx);
                // Each line shares the header temp id.
                cmd.Parameters.AddWithValue("@TempId", tempId);
                // Line number from the spreadsheet.
                cmd.Parameters.AddWithValue("@ItemNumero", linea.NumeroLinea);
                // ProductoId was checked as positive before this builder runs.
                cmd.Parameters.AddWithValue("@ProductoId", mapProd.ProductoId!.Value);
                // Unlike sales, a missing category is sent as 1 rather than NULL.
                cmd.Parameters.AddWithValue("@CategoriaId", mapProd.CategoriaId ?? 1);
                // Description cut to 150 characters.
                cmd.Parameters.AddWithValue("@Descripcion", Truncar(linea.NombreItem, 150));
                // Adjusted quantity from above.
                cmd.Parameters.AddWithValue("@Cantidad", cant);
                // Adjusted price from above.
                cmd.Parameters.AddWithValue("@Precio", precio);
                // Sub_Total takes MontoItem when positive, otherwise the net.
                cmd.Parameters.AddWithValue("@SubTotal", Math.Round(linea.MontoItem > 0 ? linea.MontoItem : neto, 2));
                // Discount rounded to 2 decimals.
                cmd.Parameters.AddWithValue("@Descuento", Math.Round(descMonto, 2));
                // Net rounded to 2 decimals.
                cmd.Parameters.AddWithValue("@Neto", Math.Round(neto, 2));
                // Rate from the indicator.
                cmd.Parameters.AddWithValue("@TasaItbis", tasaLinea);
                // Line ITBIS from above.
                cmd.Parameters.AddWithValue("@Itbis", itbisLin);
                // Line total from above.
                cmd.Parameters.AddWithValue("@Total", totalLin);
                // Line ITBIS retention.
                cmd.Parameters.AddWithValue("@RetItbis", retItbisLin);
                // Line ISR retention, stored in Retencion_Neto.
                cmd.Parameters.AddWithValue("@RetIsr", retIsrLin);
                // Amount to pay per line is total minus both retentions, floored at zero.
                cmd.Parameters.AddWithValue("@APagar", Math.Max(0, totalLin - retItbisLin - retIsrLin));
                // User cut to 50 characters.
                cmd.Parameters.AddWithValue("@Usuario", Truncar(usuario, 50));
                // Lines with a zero rate are flagged exempt.
                cmd.Parameters.AddWithValue("@EsExento", tasaLinea <= 0);
                // Same flag for every line of the document.
                cmd.Parameters.AddWithValue("@PrecioConItbis", esPrecioConItbis);
                // The unit is sent as text, 1 when missing.
                cmd.Parameters.AddWithValue("@UMedidaId", (mapProd.UMedidaId ?? 1).ToString(CultureInfo.InvariantCulture));
                // Service flag from the product map.
                cmd.Parameters.AddWithValue("@EsServicio", mapProd.EsServicio);
                // Company id of the line.
                cmd.Parameters.AddWithValue("@EmpresaId", lote.EmpresaId);
                // Detail row inserted.
                await cmd.ExecuteNonQueryAsync(ct);
            }

            // SP compras: el CXP_Id llega como escalar o, si no, como RETURN_VALUE.
            long cxpId = -1;
            // The first column of the first result row is used when it parses to a positive
            // number; otherwise the return value is used; with neither, the id stays -1.
            await using (var cmd = new SqlCommand("dbo.SP_COMPRAS_GRABA_FACTURA", conn, tx) { CommandType = CommandType.StoredProcedure })
            {
                // The procedure reads the temporary rows by this id.
                cmd.Parameters.AddWithValue("@IdentificadorTemp", tempId);
                // Company id passed to the procedure.
                cmd.Parameters.AddWithValue("@empresaId", lote.EmpresaId);
                // Return value used when no scalar id comes back.
                var ret = cmd.Parameters.Add("@RETURN_VALUE", SqlDbType.Int);
                // Marked as return value so it is filled after execution.
                ret.Direction = ParameterDirection.ReturnValue;
                // ExecuteScalar returns the first column of the first row, or null when there is
                // none.
                var scalar = await cmd.ExecuteScalarAsync(ct);
                if (scalar is not null && scalar is not DBNull && long.TryParse(scalar.ToString(), out long sid) && sid > 0)
                    cxpId = sid;
                else if (ret.Value is not null and not DBNull)
                    cxpId = Convert.ToInt64(ret.Value);
            }

            // A zero or negative id means failure; the logged message is read and the exception
            // rolls back.
            if (cxpId <= 0)
            {
                // Error text for this temp id, or a generic text.
                string err = await LeerErrorTemporalSpAsync(conn, tx, tempId, lote.EmpresaId, ct);
                // Reaches the catch below and the rollback.
                throw new InvalidOperationException("SP_COMPRAS_GRABA_FACTURA falló: " + err);
            }

            // On success the temporary rows are deleted inside the same transaction before commit.
            await LimpiarTemporalSqlAsync(conn, tx, "TTEMPORAL_CXP", "TTemporal_CXP_DETALLES", tempId, lote.EmpresaId, ct);

            // Number of the saved purchase as text.
            string numStr;
            // NCF of the saved purchase.
            string ncf;
            // Date of the saved purchase.
            DateTime fechaReal;
            // Total of the saved purchase.
            decimal montoReal;
            await using (var cmd = new SqlCommand(
                "SELECT TOP 1 ISNULL(Numero, CXP_Id), ISNULL(NCF, ''), Fecha, ISNULL(Total, 0) FROM dbo.TCXP WHERE CXP_Id = @Id AND Empresa_Id = @EmpresaId;",
                conn, tx))
            {
                // Filter on the new purchase id.
                cmd.Parameters.AddWithValue("@Id", cxpId);
                // Filter on the company.
                cmd.Parameters.AddWithValue("@EmpresaId", lote.EmpresaId);
                // Reads the row just saved.
                await using var r = await cmd.ExecuteReaderAsync(ct);
                // The row must exist within the same transaction.
                if (await r.ReadAsync(ct))
                {
                    // A NULL Numero is replaced by CXP_Id in SQL, so the number is never empty for
                    // a found row.
                    numStr = r.GetValue(0).ToString() ?? cxpId.ToString(CultureInfo.InvariantCulture);
                    // NCF read back and trimmed.
                    ncf = r.GetString(1).Trim();
                    // A NULL date falls back to the work date.
                    fechaReal = r.IsDBNull(2) ? fechaTrabajo : r.GetDateTime(2);
                    // Saved total.
                    montoReal = r.GetDecimal(3);
                }
                else
                {
                    // A missing row rolls the purchase back.
                    throw new InvalidOperationException($"No se encontró TCXP.CXP_Id={cxpId} recién grabada.");
                }
            }

            // Commit only after the read-back succeeded.
            await tx.CommitAsync(ct);
            // Returns CXP_Id as the document id.
            return (cxpId, numStr, ncf, fechaReal, montoReal);
        }
        catch
        {
            // Rollback errors are swallowed so the original exception propagates.
            try { await tx.RollbackAsync(ct); } catch { }
            // Rethrows to the per-case catch.
            throw;
        }
    }

    /// <summary>Crea una nota de crédito (E34) en TVENTAS_DEVOLUCIONES.</summary>
    private async Task<(long DocId, string Numero, string Ncf, DateTime Fecha, decimal Monto)> CrearNotaCreditoDevolucionAsync(
        CertificacionLoteDto lote,
        CertificacionCasoEstadoDto caso,
        DgiiCasoImportado m,
        int entidadId,
        List<(DgiiItemImportado Linea, CertificacionProductoMapDto Map)> items,
        CertificacionCasoEstadoDto? origen,
        string usuario,
        CancellationToken ct)
    {
        // Credit-note temp ids use their own prefix, fixed per lot and order.
        string tempId = $"CERT_NC_{lote.LoteId:N}_{caso.Orden}";
        // Work date of the office, or today.
        DateTime fechaTrabajo = await ObtenerFechaTrabajoAsync(lote.EmpresaId, lote.OficinaId, ct);
        // Customer data read from the entity table.
        var (cedRnc, nombreEnt, dirEnt, telEnt) = await LeerDatosEntidadAsync(lote.EmpresaId, entidadId, ct);

        // Total falls back to the sum of item amounts when absent.
        decimal totalDoc = m.Totales.MontoTotal ?? m.Items.Sum(i => i.MontoItem);
        // ITBIS defaults to zero when absent.
        decimal totalItbis = m.Totales.TotalITBIS ?? 0m;
        // Subtotal is total minus ITBIS, floored at zero.
        decimal subTotal = Math.Max(0, totalDoc - totalItbis);

        // The modification code defaults to 3 and the credit-note indicator to 0 when the
        // spreadsheet omits them.
        int codMod = m.InformacionReferencia?.CodigoModificacion ?? 3;
        // Credit-note indicator, 0 when absent.
        int indNc = m.IndicadorNotaCredito ?? 0;
        // Non-null here because a type 34 case only reaches this builder after an origin was
        // found; blocked or unreferenced cases never get this far.
        string modOrigen = origen!.ModuloERP;
        // Origin date falls back to the work date; format dd-MM-yyyy.
        string fechaRef = (origen.FechaEmisionERP ?? fechaTrabajo).ToString("dd-MM-yyyy", CultureInfo.InvariantCulture);
        // Shape NC_REF:NCF=<origin>|FECHA=...|COD=...|INDNC=...|MOD=..., cut to 150 characters;
        // the cascade later replaces the NCF= part.
        string comentario = Truncar($"NC_REF:NCF={origen.EncfGenerado}|FECHA={fechaRef}|COD={codMod}|INDNC={indNc}|MOD={modOrigen}", 150);

        // The devolution procedure is used only for a sales origin, a code other than 2 and a
        // positive total; a purchase origin or code 2 goes to the modifying credit-note procedure.
        bool usarSpDevolucionVentas = string.Equals(modOrigen, "VENTAS", StringComparison.OrdinalIgnoreCase) && codMod != 2 && totalDoc > 0;

        // The credit note uses its own connection and transaction.
        await using var conn = _db.CrearConexionNueva();
        // Opened before the transaction starts.
        await conn.OpenAsync(ct);
        // Inserts, procedure, cleanup and read-back share this transaction.
        await using var tx = (SqlTransaction)await conn.BeginTransactionAsync(ct);
        // Any failure from here rolls back the whole note.
        try
        {
            // Clears leftover temporary rows for this id inside the transaction.
            await LimpiarTemporalSqlAsync(conn, tx, "TTEMPORAL_VENTAS_DEVOLUCIONES", "TTEMPORAL_VENTAS_DEVOLUCIONES_DETALLES", tempId, lote.EmpresaId, ct);

            // Header insert with TipoNCF fixed to 34, an empty NCF and NCF_Modificado set to the
            // origin e-NCF.
            const string sqlEnc = @"
INSERT INTO dbo.TTEMPORAL_VENTAS_DEVOLUCIONES
(
    IdentificadorTemp, Factura_Id, Factura_No, Fecha, Entidad_Id, CedulaRNC, ANombre,
    Telefono1, Direccion, NCF_Modificado, TipoNCF, NCF, Sub_Total, Total_Itbis, Total,
    Comentario, Adicionado_Por, Fecha_Adicionado, Estatus, Estatus_Id,
    Empresa_Id, Oficina_Id, Concepto, Tipo, Factura_Monto, PorcDescto
)
VALUES
(
    @TempId, @FacturaId, @FacturaNo, @Fecha, @EntidadId, @CedulaRNC, @Nombre,
    @Tel1, @Dir, @NcfMod, 34, '', @SubTotal, @Itbis, @Total,
    @Comentario, @Usuario, GETDATE(), 'VIGENTE', 'V',
    @EmpresaId, @OficinaId, @Concepto, @Tipo, @FacturaMonto, 0
);";

            // Header row for the temporary credit note.
            await using (var cmd = new SqlCommand(sqlEnc, conn, tx))
            {
                // Same temp id as the detail rows and the procedure.
                cmd.Parameters.AddWithValue("@TempId", tempId);
                // Origin id and number are sent as integers; a number that does not parse, as a
                // purchase number can, becomes 0.
                cmd.Parameters.AddWithValue("@FacturaId", Convert.ToInt32(origen.DocumentoERPId ?? 0));
                // Origin number or 0.
                cmd.Parameters.AddWithValue("@FacturaNo", int.TryParse(origen.DocumentoERPNumero, out var fn) ? fn : 0);
                // Work date becomes the note date.
                cmd.Parameters.AddWithValue("@Fecha", fechaTrabajo);
                // Customer id of the note.
                cmd.Parameters.AddWithValue("@EntidadId", entidadId);
                // Entity fields cut to the lengths of this insert.
                cmd.Parameters.AddWithValue("@CedulaRNC", Truncar(cedRnc, 20));
                // Name cut to 150 characters.
                cmd.Parameters.AddWithValue("@Nombre", Truncar(nombreEnt, 150));
                // Phone cut to 20 characters.
                cmd.Parameters.AddWithValue("@Tel1", Truncar(telEnt, 20));
                // Address cut to 150 characters.
                cmd.Parameters.AddWithValue("@Dir", Truncar(dirEnt, 150));
                // Origin e-NCF, empty when missing, cut to 20 characters.
                cmd.Parameters.AddWithValue("@NcfMod", Truncar(origen.EncfGenerado ?? string.Empty, 20));
                // Subtotal rounded to 2 decimals.
                cmd.Parameters.AddWithValue("@SubTotal", Math.Round(subTotal, 2));
                // ITBIS rounded to 2 decimals.
                cmd.Parameters.AddWithValue("@Itbis", Math.Round(totalItbis, 2));
                // Total rounded to 2 decimals.
                cmd.Parameters.AddWithValue("@Total", Math.Round(totalDoc, 2));
                // Reference comment built above.
                cmd.Parameters.AddWithValue("@Comentario", comentario);
                // User cut to 50 characters.
                cmd.Parameters.AddWithValue("@Usuario", Truncar(usuario, 50));
                // Company of the lot.
                cmd.Parameters.AddWithValue("@EmpresaId", lote.EmpresaId);
                // Office of the lot.
                cmd.Parameters.AddWithValue("@OficinaId", lote.OficinaId);
                // Concept names the case and the origin e-NCF.
                cmd.Parameters.AddWithValue("@Concepto", Truncar("CERT E34 " + caso.CasoPrueba + " REF " + origen.EncfGenerado, 150));
                // DEV or NC_MOD, matching the procedure chosen below.
                cmd.Parameters.AddWithValue("@Tipo", usarSpDevolucionVentas ? "DEV" : "NC_MOD");
                // Original amount uses the ERP amount and falls back to the spreadsheet amount.
                cmd.Parameters.AddWithValue("@FacturaMonto", Math.Round(origen.MontoERP ?? origen.MontoExcel, 2));
                // Header row inserted.
                await cmd.ExecuteNonQueryAsync(ct);
            }

            // One temporary detail per resolved line.
            foreach (var (linea, mapProd) in items)
            {
                // Quantity of zero or less becomes 1; it is sent both as quantity and as quantity
                // to return.
                decimal cant = linea.CantidadItem > 0 ? linea.CantidadItem : 1m;
                // Same indicator-to-rate mapping as the other builders.
                decimal tasaLinea = linea.IndicadorFacturacion switch { 1 => 18m, 2 => 16m, _ => 0m };
                // ITBIS is computed on MontoItem: 100 at 18 gives 18 and a line total of 118.
                decimal itbisLin = tasaLinea > 0 ? Math.Round(linea.MontoItem * (tasaLinea / 100m), 2) : 0m;
                // Costo receives the same value as Precio.
                const string sqlDet = @"
INSERT INTO dbo.TTEMPORAL_VENTAS_DEVOLUCIONES_DETALLES
(
    IdentificadorTemp, Producto_Id, Descripcion, Cantidad, Precio, Cantidad_ADevolver,
    Sub_Total, Tasa_Itbis, Itbis, Total, EsInventario, EsOferta, EsNulo,
    Adicionado_Por, Fecha_Adicionado, Categoria_Id, UMedida_Id, Costo, ItemNumero,
    Empresa_Id, Indicador_Facturacion
)
VALUES
(
    @TempId, @ProductoId, @Descripcion, @Cantidad, @Precio, @CantidadADev,
    @SubTotal, @TasaItbis, @Itbis, @Total, 0, 0, 0,
    @Usuario, GETDATE(), @CategoriaId, @UMedidaId, @Precio, @ItemNum,
    @EmpresaId, @IndFact
);";

                // The command is disposed at the end of each loop pass.
                await using var cmd = new SqlCommand(sqlDet, conn, tx);
                // Each line shares the header temp id.
                cmd.Parameters.AddWithValue("@TempId", tempId);
                // ProductoId was checked as positive earlier.
                cmd.Parameters.AddWithValue("@ProductoId", mapProd.ProductoId!.Value);
                // Description cut to 150 characters.
                cmd.Parameters.AddWithValue("@Descripcion", Truncar(linea.NombreItem, 150));
                // Quantity, at least 1.
                cmd.Parameters.AddWithValue("@Cantidad", cant);
                // Unit price as given.
                cmd.Parameters.AddWithValue("@Precio", linea.PrecioUnitarioItem);
                // Quantity to return equals the quantity.
                cmd.Parameters.AddWithValue("@CantidadADev", cant);
                // MontoItem rounded to 2 decimals.
                cmd.Parameters.AddWithValue("@SubTotal", Math.Round(linea.MontoItem, 2));
                // Rate from the indicator.
                cmd.Parameters.AddWithValue("@TasaItbis", tasaLinea);
                // Line ITBIS from above.
                cmd.Parameters.AddWithValue("@Itbis", itbisLin);
                // Line total is MontoItem plus ITBIS.
                cmd.Parameters.AddWithValue("@Total", Math.Round(linea.MontoItem + itbisLin, 2));
                // User cut to 50 characters.
                cmd.Parameters.AddWithValue("@Usuario", Truncar(usuario, 50));
                // Missing category or unit are sent as NULL.
                cmd.Parameters.AddWithValue("@CategoriaId", (object?)mapProd.CategoriaId ?? DBNull.Value);
                // Unit of measure or NULL.
                cmd.Parameters.AddWithValue("@UMedidaId", (object?)mapProd.UMedidaId ?? DBNull.Value);
                // Line number from the spreadsheet.
                cmd.Parameters.AddWithValue("@ItemNum", linea.NumeroLinea);
                // Company id of the line.
                cmd.Parameters.AddWithValue("@EmpresaId", lote.EmpresaId);
                // The raw billing indicator is stored as well as the derived rate.
                cmd.Parameters.AddWithValue("@IndFact", linea.IndicadorFacturacion);
                // Detail row inserted.
                await cmd.ExecuteNonQueryAsync(ct);
            }

            // Escogemos dinámicamente el SP de devolución adecuado para que la NC afecte inventario, impuestos, créditos y CxC/CxP coherentemente.
            string spName = usarSpDevolucionVentas ? "dbo.SP_VENTAS_GRABA_DEVOLUCION" : "dbo.SP_VENTAS_GRABA_NC_MODIFICATORIA";

            // The return value of the chosen procedure is taken as the TVENTAS_DEVOLUCIONES id; a
            // null return becomes -1.
            long devId;
            // Same calling convention for both procedures.
            await using (var cmd = new SqlCommand(spName, conn, tx) { CommandType = CommandType.StoredProcedure })
            {
                // The procedure reads the temporary rows by this id.
                cmd.Parameters.AddWithValue("@IdentificadorTemp", tempId);
                // Company id passed to the procedure.
                cmd.Parameters.AddWithValue("@empresaId", lote.EmpresaId);
                // Return value that carries the new id.
                var ret = cmd.Parameters.Add("@RETURN_VALUE", SqlDbType.Int);
                // Marked as return value so it is filled after execution.
                ret.Direction = ParameterDirection.ReturnValue;
                // Runs the chosen procedure inside the transaction.
                await cmd.ExecuteNonQueryAsync(ct);
                // Null or DBNull becomes -1.
                devId = ret.Value is null or DBNull ? -1 : Convert.ToInt64(ret.Value);
            }

            // A zero or negative id means failure; the logged message names the procedure that
            // ran.
            if (devId <= 0)
            {
                // Error text for this temp id, or a generic text.
                string err = await LeerErrorTemporalSpAsync(conn, tx, tempId, lote.EmpresaId, ct);
                // Reaches the catch below and the rollback.
                throw new InvalidOperationException(spName + " falló: " + err);
            }

            // Temporary rows are removed before commit once the note exists.
            await LimpiarTemporalSqlAsync(conn, tx, "TTEMPORAL_VENTAS_DEVOLUCIONES", "TTEMPORAL_VENTAS_DEVOLUCIONES_DETALLES", tempId, lote.EmpresaId, ct);

            // NCF of the saved note.
            string ncf;
            // Date of the saved note.
            DateTime fechaReal;
            // Total of the saved note.
            decimal montoReal;
            await using (var cmd = new SqlCommand(
                "SELECT TOP 1 Identificador_Id, ISNULL(NCF, ''), Fecha, ISNULL(Total, 0) FROM dbo.TVENTAS_DEVOLUCIONES WHERE Identificador_Id = @Id AND Empresa_Id = @EmpresaId;",
                conn, tx))
            {
                // Filter on the new note id.
                cmd.Parameters.AddWithValue("@Id", devId);
                // Filter on the company.
                cmd.Parameters.AddWithValue("@EmpresaId", lote.EmpresaId);
                // Reads the row just saved.
                await using var r = await cmd.ExecuteReaderAsync(ct);
                // The row must exist within the same transaction.
                if (await r.ReadAsync(ct))
                {
                    // Only NCF, date and total are used; the id column read first is ignored.
                    ncf = r.GetString(1).Trim();
                    // A NULL date falls back to the work date.
                    fechaReal = r.IsDBNull(2) ? fechaTrabajo : r.GetDateTime(2);
                    // Saved total.
                    montoReal = r.GetDecimal(3);
                }
                else
                {
                    // A missing row rolls the note back.
                    throw new InvalidOperationException($"No se encontró TVENTAS_DEVOLUCIONES.Identificador_Id={devId} recién grabada.");
                }
            }

            // Commit only after the read-back succeeded.
            await tx.CommitAsync(ct);
            // The note's id is also returned as its number.
            return (devId, devId.ToString(CultureInfo.InvariantCulture), ncf, fechaReal, montoReal);
        }
        catch
        {
            // Rollback errors are swallowed so the original exception propagates.
            try { await tx.RollbackAsync(ct); } catch { }
            // Rethrows to the per-case catch.
            throw;
        }
    }
    #endregion

    #region Regeneración de secuencias e-NCF en VelreFenERP

    /// <summary>
    /// Reemplaza el e-NCF de documentos ya creados en el ERP con un número de la
    /// secuencia vigente del ERP. Al reemplazar el número de una
    /// factura original, también actualiza las N/C y Otros Documentos que la referenciaban.
    /// Bloquea estrictamente en ambiente PROD.
    /// </summary>
    public async Task<CertificacionRegeneracionNcfResultado> RegenerarEncfDocumentosAsync(
        Guid loteId,
        int empresaId,
        string usuario,
        Guid? casoIdEspecifico = null,
        bool incluirAceptados = true,
        CancellationToken ct = default)
    {
        // A missing lot stops the call before any change.
        var lote = await _repo.ObtenerLoteAsync(loteId, empresaId, ct)
                   ?? throw new InvalidOperationException($"No se encontró el lote de certificación {loteId} para la empresa {empresaId}.");

        // Checked on the stored lot environment before touching any case.
        if (string.Equals(lote.Ambiente, "PROD", StringComparison.OrdinalIgnoreCase))
            throw new InvalidOperationException("Seguridad DGII: Está prohibido regenerar secuencias e-NCF de certificación en ambiente PROD.");

        // The full case list is kept both to pick targets and to find dependents of each
        // renumbered document.
        var todosCasos = await _repo.ListarCasosLoteAsync(loteId, empresaId, ct);

        // Modo individual: solo el caso indicado.
        List<CertificacionCasoEstadoDto> casosObjetivo;
        // In single-case mode every problem throws, and the catch filter below also lets errors
        // propagate instead of counting them.
        if (casoIdEspecifico.HasValue)
        {
            // The case must belong to this lot.
            var casoUnico = todosCasos.FirstOrDefault(c => c.CasoId == casoIdEspecifico.Value)
                            ?? throw new InvalidOperationException($"No se encontró el caso {casoIdEspecifico.Value} en el lote {loteId}.");
            // An accepted case is refused only when accepted cases are excluded.
            if (!incluirAceptados && EsCasoAceptadoDgii(casoUnico))
                throw new InvalidOperationException($"El caso {casoUnico.CasoPrueba} ({casoUnico.EncfGenerado}) ya fue {casoUnico.EstadoDGII} por la DGII y no puede regenerarse.");
            // The case must be REGISTRADO with a positive document id.
            if (!casoUnico.DocumentoERPId.HasValue || casoUnico.DocumentoERPId.Value <= 0 || !string.Equals(casoUnico.EstadoRegistro, "REGISTRADO", StringComparison.OrdinalIgnoreCase))
                throw new InvalidOperationException($"El caso {casoUnico.CasoPrueba} aún no tiene documento comercial registrado en VelreFenERP.");
            // The single case becomes the only target.
            casosObjetivo = new List<CertificacionCasoEstadoDto> { casoUnico };
        }
        else
        {
            // Orden de ejecución: primero originales (grupo 1) y luego dependientes (grupo 2), igual que la generación.
            casosObjetivo = todosCasos
                .OrderBy(c => c.GrupoEjecucion == 2 ? 2 : 1)
                .ThenBy(c => c.Orden)
                .ToList();
        }

        // Blank user becomes SYSTEM, cut to 50 characters, for the attempt logs.
        string userNorm = Truncar(string.IsNullOrWhiteSpace(usuario) ? "SYSTEM" : usuario, 50);
        // Counters and detail lines returned to the caller.
        var resultado = new CertificacionRegeneracionNcfResultado();

        // Each target case is handled in its own connection and transaction.
        foreach (var caso in casosObjetivo)
        {
            // Cancellation is checked between cases.
            ct.ThrowIfCancellationRequested();

            // Unregistered cases are counted as skipped without a detail line.
            if (!caso.DocumentoERPId.HasValue || caso.DocumentoERPId.Value <= 0 || !string.Equals(caso.EstadoRegistro, "REGISTRADO", StringComparison.OrdinalIgnoreCase))
            {
                // Counted as skipped for lack of a document.
                resultado.OmitidosSinDocumento++;
                continue;
            }
            // Accepted cases are skipped with a detail line when they are excluded.
            if (!incluirAceptados && EsCasoAceptadoDgii(caso))
            {
                // Counted as skipped because already accepted.
                resultado.OmitidosAceptados++;
                // Detail line names the DGII state.
                resultado.Detalles.Add($"{caso.CasoPrueba}: omitido por estado DGII '{caso.EstadoDGII}'.");
                continue;
            }

            // The old e-NCF is captured before any change; dependent matching and the comment
            // rewrite both need it. The REGEN_ temp id is passed to the sequence procedure.
            string encfAnterior = caso.EncfGenerado;
            // Tempid distinto al usado en la generación para evitar colisiones en tablas temporales.
            string tempId = Truncar($"REGEN_{lote.LoteId:N}_{caso.Orden}", 150);

            // Al regenerar el e-NCF se invalidan sus datos fiscales (track id / estado).
            // Las N/C/ND/Factura Récord que referencian este documento también se actualizan en la MISMA
            // transacción: si la cascada falla, se revierte todo y no queda un documento renumerado
            // con referencias huérfanas al número anterior.
            var depsParaActualizar = new List<CertificacionCasoEstadoDto>();
            // The ISC date override applies only to sales cases whose stored data has a specific
            // ISC and a parseable spreadsheet date.
            DateTime? fechaIscCaso = null;
            if (string.Equals(caso.ModuloERP, "VENTAS", StringComparison.OrdinalIgnoreCase)
                && !string.IsNullOrWhiteSpace(caso.DatosFiscalesJson)
                && TryResolverFechaIscEspecifico(JsonSerializer.Deserialize<DgiiCasoImportado>(caso.DatosFiscalesJson, JsonOpts), out var fechaIscCasoTmp))
            {
                // Only the date part is kept.
                fechaIscCaso = fechaIscCasoTmp.Date;
            }

            // Exceptions from here are counted per case in batch mode.
            try
            {
                // Assigned inside the transaction and used after commit.
                string nuevoEncf;
                // A new connection per case.
                await using (var conn = _db.CrearConexionNueva())
                {
                    // Opened before the transaction.
                    await conn.OpenAsync(ct);
                    // The existence check, new number, header update and all cascade updates share
                    // this transaction.
                    await using var tx = (SqlTransaction)await conn.BeginTransactionAsync(ct);
                    // Any failure inside rolls back the whole case including its cascade.
                    try
                    {
                        // The existence check runs inside the transaction and counts only
                        // non-voided rows of the case's module table.
                        if (!await ExisteDocumentoEnErpSqlAsync(conn, tx, empresaId, caso.ModuloERP, caso.DocumentoERPId!.Value, ct))
                        {
                            // Sin documento (o anulado): no se reserva secuencia al cancelar la transacción.
                            try { await tx.RollbackAsync(ct); } catch { }
                            // In single-case mode a missing document is an error.
                            if (casoIdEspecifico.HasValue)
                                throw new InvalidOperationException($"El documento ERP ({caso.ModuloERP} #{caso.DocumentoERPId}) de {caso.CasoPrueba} no existe o está anulado.");
                            // In batch mode it is counted as skipped with a detail line.
                            resultado.OmitidosSinDocumento++;
                            // Detail line for the missing or voided document.
                            resultado.Detalles.Add($"{caso.CasoPrueba}: documento ERP no encontrado o anulado.");
                            // Moves on to the next case.
                            continue;
                        }

                        // The new number is requested from the ERP sequence inside this
                        // transaction, so a later rollback also undoes the request.
                        nuevoEncf = await ObtenerSiguienteNcfSqlAsync(conn, tx, lote.OficinaId, caso.TipoECF, tempId, empresaId, ct);
                        // The header gets the new e-NCF and its DGII tracking fields are cleared;
                        // zero affected rows throws.
                        await ActualizarNcfDocumentoErpSqlAsync(conn, tx, empresaId, lote.OficinaId, caso.TipoECF,
                            caso.ModuloERP, caso.DocumentoERPId.Value, nuevoEncf, ct);

                        // For ISC cases the sale date is reset to the spreadsheet date inside the
                        // same transaction.
                        if (fechaIscCaso.HasValue)
                            await ActualizarFechaVentaSqlAsync(conn, tx, caso.DocumentoERPId.Value, empresaId, fechaIscCaso.Value, ct);

                        // Dependents are searched among all lot cases using the old e-NCF, not
                        // just among the targets.
                        var dependientes = todosCasos
                            .Where(h => EsDependienteDeCaso(h, caso, encfAnterior))
                            .ToList();

                        // Each dependent either gets its references updated or is skipped with a
                        // note.
                        foreach (var dep in dependientes)
                        {
                            // An accepted dependent is left pointing at the old number when
                            // accepted cases are excluded.
                            if (!incluirAceptados && EsCasoAceptadoDgii(dep))
                            {
                                // The note names the dependent and its state.
                                resultado.Detalles.Add($"Dependiente {dep.CasoPrueba} ({dep.EncfGenerado}) omitido en cascada por estar {dep.EstadoDGII}.");
                                continue;
                            }

                            // The in-memory reference is updated even for dependents that have no
                            // ERP document.
                            dep.EncfRelacionadoGenerado = nuevoEncf;
                            // Only dependents with an ERP document are updated in SQL and have
                            // their fiscal state reset.
                            if (dep.DocumentoERPId.HasValue && dep.DocumentoERPId.Value > 0)
                            {
                                // Rewrites the reference columns of the dependent document.
                                await ActualizarReferenciaDependienteErpSqlAsync(conn, tx, empresaId, dep,
                                    encfAnterior, nuevoEncf, ct);
                                // Resets validation, sending, DGII and portal state of the
                                // dependent.
                                LimpiarEstadoFiscalParaNuevoEncf(dep);
                            }
                            // Se actualiza el registro aun cuando su documento de negocio no se renumere.
                            depsParaActualizar.Add(dep);
                        }

                        // Commit happens only after the header and every cascade update succeeded.
                        await tx.CommitAsync(ct);
                    }
                    catch
                    {
                        // Rollback errors are swallowed so the original exception propagates.
                        try { await tx.RollbackAsync(ct); } catch { }
                        // Rethrows to the outer handler.
                        throw;
                    }
                }

                // Repository writes happen only after the commit.
                caso.EncfGenerado = nuevoEncf;
                // The case date follows the ISC date when one was applied.
                if (fechaIscCaso.HasValue)
                    caso.FechaEmisionERP = fechaIscCaso.Value;
                // The case's own fiscal state is reset for the new number.
                LimpiarEstadoFiscalParaNuevoEncf(caso);
                // Case saved with the new number.
                await _repo.ActualizarCasoAsync(caso, ct);

                // A successful attempt is logged with zero duration and identical start and end
                // times.
                await _repo.RegistrarIntentoAsync(new CertificacionIntentoDto
                {
                    CasoId = caso.CasoId,
                    EmpresaId = empresaId,
                    Operacion = "REGENERAR_ENCF",
                    Encf = nuevoEncf,
                    EstadoOperacion = "EXITO",
                    EstadoDGII = "PENDIENTE",
                    Mensaje = "e-NCF regenerado: " + (string.IsNullOrWhiteSpace(encfAnterior) ? "(vacío)" : encfAnterior) + " -> " + nuevoEncf,
                    DuracionMs = 0,
                    Usuario = userNorm,
                    FechaInicio = DateTime.Now,
                    FechaFin = DateTime.Now
                }, ct);

                // Dependents are saved after the main case; only those with an ERP document add to
                // ReferenciasActualizadas.
                foreach (var dep in depsParaActualizar)
                {
                    // Each collected dependent is saved.
                    await _repo.ActualizarCasoAsync(dep, ct);
                    if (dep.DocumentoERPId.HasValue && dep.DocumentoERPId.Value > 0)
                        resultado.ReferenciasActualizadas++;
                }

                // One more document renumbered.
                resultado.DocumentosActualizados++;
                // Detail line shows old and new number, or a dash when the old one was null.
                resultado.Detalles.Add($"{caso.CasoPrueba}: {encfAnterior ?? "-"} -> {nuevoEncf}");
            }
            catch (Exception ex) when (!casoIdEspecifico.HasValue)
            {
                // Batch mode only: the error is counted, logged as a failed attempt and the loop
                // continues.
                resultado.Errores++;
                // Detail line with the error message.
                resultado.Detalles.Add($"{caso.CasoPrueba} ERROR: {ex.Message}");
                // Failed attempt logged with the old number and current DGII state.
                await _repo.RegistrarIntentoAsync(new CertificacionIntentoDto
                {
                    CasoId = caso.CasoId,
                    EmpresaId = empresaId,
                    Operacion = "REGENERAR_ENCF",
                    Encf = encfAnterior,
                    EstadoOperacion = "ERROR",
                    EstadoDGII = caso.EstadoDGII,
                    Mensaje = Truncar(ex.Message, 1000),
                    DuracionMs = 0,
                    Usuario = userNorm,
                    FechaInicio = DateTime.Now,
                    FechaFin = DateTime.Now
                }, ct);
            }
        }

        // The lot is set back to DOCUMENTOS_CREADOS only when something was renumbered and nothing
        // failed.
        if (resultado.DocumentosActualizados > 0 && resultado.Errores == 0)
            await _repo.ActualizarEstadoLoteAsync(loteId, empresaId, "DOCUMENTOS_CREADOS", ct: ct);

        // Returns counts and detail lines of the whole run.
        return resultado;
    }

    /// <summary>Caso ya aceptado por la DGII (incluye aceptado condicional).</summary>
    public static bool EsCasoAceptadoDgii(CertificacionCasoEstadoDto caso) =>
        string.Equals(caso.EstadoDGII, "ACEPTADO", StringComparison.OrdinalIgnoreCase)
        || string.Equals(caso.EstadoDGII, "ACEPTADO_CONDICIONAL", StringComparison.OrdinalIgnoreCase);

    /// <summary>
    /// Indica si el caso puede recibir un nuevo e-NCF: tiene documento registrado en el ERP
    /// y, si <paramref name="incluirAceptados"/> es false, su DGII aún no lo aceptó.
    /// </summary>
    public static bool EsElegibleParaRegenerarEncf(CertificacionCasoEstadoDto? caso, bool incluirAceptados = true)
    {
        // Applies the same registration checks that single-case regeneration enforces, without
        // touching the database.
        if (caso is null || !caso.DocumentoERPId.HasValue || caso.DocumentoERPId.Value <= 0)
            return false;
        // Registration state must be REGISTRADO, ignoring case.
        if (!string.Equals(caso.EstadoRegistro, "REGISTRADO", StringComparison.OrdinalIgnoreCase))
            return false;
        // With accepted cases included, any registered case is eligible.
        return incluirAceptados || !EsCasoAceptadoDgii(caso);
    }

    /// <summary>El caso hijo referencia al padre (por número y/o id de documento ERP).</summary>
    private static bool EsDependienteDeCaso(CertificacionCasoEstadoDto hijo, CertificacionCasoEstadoDto padre, string? encfPadreAnterior)
    {
        // Only group 2 cases other than the parent itself can be dependents.
        if (hijo.CasoId == padre.CasoId || hijo.GrupoEjecucion != 2)
            return false;
        // First match is by origin case name, ignoring case.
        if (!string.IsNullOrWhiteSpace(hijo.CasoOrigenDGII)
            && string.Equals(hijo.CasoOrigenDGII, padre.CasoPrueba, StringComparison.OrdinalIgnoreCase))
            return true;
        // Second match is by document id; a dependent with no stored module is treated as being in
        // the parent's module.
        if (padre.DocumentoERPId.HasValue && padre.DocumentoERPId.Value > 0 && hijo.DocumentoRelacionadoERPId.HasValue
            && hijo.DocumentoRelacionadoERPId.Value == padre.DocumentoERPId.Value
            && string.Equals(hijo.DocumentoRelacionadoModulo ?? padre.ModuloERP, padre.ModuloERP, StringComparison.OrdinalIgnoreCase))
            return true;
        // Last match is by the parent's previous e-NCF; a blank previous number never matches.
        return !string.IsNullOrWhiteSpace(encfPadreAnterior)
               && string.Equals(hijo.EncfRelacionadoGenerado, encfPadreAnterior, StringComparison.OrdinalIgnoreCase);
    }

    /// <summary>
    /// Estado de validación/envío/portal queda pendiente porque el e-NCF cambió y deben
    /// regenerarse Representación Impresa/XML, firmar y repetir Paso 4.
    /// </summary>
    private static void LimpiarEstadoFiscalParaNuevoEncf(CertificacionCasoEstadoDto caso)
    {
        // The changed number invalidates every fiscal step already done.
        caso.EstadoValidacionLocal = "PENDIENTE";
        // Marked as not sent.
        caso.EstadoEnvio = "NO_ENVIADO";
        // DGII state back to pending.
        caso.EstadoDGII = "PENDIENTE";
        // Tracking id and security data from the previous submission are cleared.
        caso.TrackId = null;
        // Security code cleared.
        caso.CodigoSeguridad = null;
        // Signature time cleared.
        caso.FechaHoraFirma = null;
        // Stamp URL cleared.
        caso.UrlTimbre = null;
        // Last error cleared.
        caso.UltimoError = null;
        // Only cases that need the portal go back to PENDIENTE; others keep their current portal
        // state.
        if (caso.RequierePortal)
            caso.EstadoPortal = "PENDIENTE";
    }

    /// <summary>
    /// Obtiene el siguiente e-NCF de la secuencia vigente del ERP (SP_OPERACION_SIGUIENTE_NCF)
    /// dentro de la transacción activa que regenera el documento.
    /// </summary>
    private static async Task<string> ObtenerSiguienteNcfSqlAsync(
        SqlConnection conn, SqlTransaction tx,
        int oficinaId, int tipoNcf, string tempId, int empresaId, CancellationToken ct)
    {
        // Runs on the caller's connection and transaction so the number request commits or rolls
        // back with the renumbering.
        await using var sp = new SqlCommand("dbo.SP_OPERACION_SIGUIENTE_NCF", conn, tx) { CommandType = CommandType.StoredProcedure };
        // Office of the sequence.
        sp.Parameters.AddWithValue("@oficinaId", oficinaId);
        // Type of the sequence.
        sp.Parameters.AddWithValue("@tipoNCF", tipoNcf);
        // The new number comes back in a 20-character output parameter.
        var ncfParam = sp.Parameters.Add("@NCF", SqlDbType.VarChar, 20);
        // Marked as output so it is filled after execution.
        ncfParam.Direction = ParameterDirection.Output;
        // Temp id passed to the procedure.
        sp.Parameters.AddWithValue("@IdentificadorTemp", tempId);
        // Company id passed to the procedure.
        sp.Parameters.AddWithValue("@empresaId", empresaId);
        // Return value checked below.
        var ret = sp.Parameters.Add("@RETURN_VALUE", SqlDbType.Int);
        // Marked as return value.
        ret.Direction = ParameterDirection.ReturnValue;
        // Runs the procedure inside the transaction.
        await sp.ExecuteNonQueryAsync(ct);

        // A null output becomes null; otherwise it is trimmed.
        string? ncf = ncfParam.Value is null or DBNull ? null : ncfParam.Value.ToString()?.Trim();
        // A null return value counts as 0.
        int rv = ret.Value is null or DBNull ? 0 : Convert.ToInt32(ret.Value, CultureInfo.InvariantCulture);
        // Accepted only with return value 1 and a non-blank number other than N/A; anything else
        // throws and rolls back the case.
        if (rv != 1 || string.IsNullOrWhiteSpace(ncf) || string.Equals(ncf, "N/A", StringComparison.OrdinalIgnoreCase))
            throw new InvalidOperationException($"SP_OPERACION_SIGUIENTE_NCF no devolvió un e-NCF válido para el tipo E{tipoNcf} (Oficina {oficinaId}).");
        // The trimmed number.
        return ncf;
    }

    /// <summary>Cambia el e-NCF del encabezado del documento ERP y limpia su trazabilidad DGII/portal.</summary>
    private static async Task ActualizarNcfDocumentoErpSqlAsync(
        SqlConnection conn, SqlTransaction tx,
        int empresaId, int oficinaId, int tipoNcf, string moduloErp, long docId, string nuevoNcf, CancellationToken ct)
    {
        // Table and key column come from the fixed module mapping; an unknown module maps to
        // TVENTAS.
        var (tabla, pkCol) = ResolverTablaYPkErp(moduloErp);
        // La fecha de validez no se actualiza en devoluciones ni en los tipos E32/E34,
        // que conservan la fecha de validez existente.
        bool actualizaFechaValidez = !string.Equals(moduloErp, "DEVOLUCION", StringComparison.OrdinalIgnoreCase)
                                     && tipoNcf != 32 && tipoNcf != 34;
        // The validity date takes the latest Valido_Hasta for this office and type, then for any
        // office of that type, else keeps the current value.
        string fechaValidezSql = actualizaFechaValidez ? @"
    NCF_Valido_Hasta = COALESCE(
        (SELECT MAX(Valido_Hasta) FROM dbo.TEMPRESAS_NCF_X_OFICINAS WHERE Empresa_Id = @EmpresaId AND Oficina_Id = @OficinaId AND Tipo_NCF = @TipoNcf),
        (SELECT MAX(Valido_Hasta) FROM dbo.TEMPRESAS_NCF_X_OFICINAS WHERE Empresa_Id = @EmpresaId AND Tipo_NCF = @TipoNcf),
        NCF_Valido_Hasta)," : string.Empty;
    // Table and key names are spliced in from the fixed mapping; all values are parameters.
    string sql = $@"
UPDATE dbo.{tabla}
SET NCF = @NuevoNcf,{fechaValidezSql}
    DGII_Track_Id = NULL,
    DGII_Estado = NULL,
    DGII_EsRenviado = 0,
    DGII_CodigoSeguridadeCF = NULL,
    Url_Consulta_Timbre = NULL,
    DGII_FechaFirmaDigital = NULL
WHERE {pkCol} = @DocId AND Empresa_Id = @EmpresaId;";

    // Runs on the caller's connection and transaction.
    await using var cmd = new SqlCommand(sql, conn, tx);
        // New number for the header.
        cmd.Parameters.AddWithValue("@NuevoNcf", nuevoNcf);
        // Key of the document.
        cmd.Parameters.AddWithValue("@DocId", docId);
        // Company filter.
        cmd.Parameters.AddWithValue("@EmpresaId", empresaId);
        // The office and type parameters are added only when the validity fragment that uses them
        // is present.
        if (actualizaFechaValidez)
        {
            // Office used by the validity lookup.
            cmd.Parameters.AddWithValue("@OficinaId", oficinaId);
            // Type used by the validity lookup.
            cmd.Parameters.AddWithValue("@TipoNcf", tipoNcf);
        }
        // No affected rows throws, which rolls back the case's transaction.
        if (await cmd.ExecuteNonQueryAsync(ct) <= 0)
            throw new InvalidOperationException($"No se pudo actualizar NCF en {tabla} ({pkCol}={docId}, Empresa={empresaId}).");
    }

    /// <summary>
    /// Si el caso es una N/C / ND / Factura Récord que referencia el documento original,
    /// actualiza ahí también el e-NCF referenciado (y el del comentario en ventas/compras).
    /// </summary>
    private static async Task ActualizarReferenciaDependienteErpSqlAsync(
        SqlConnection conn, SqlTransaction tx,
        int empresaId, CertificacionCasoEstadoDto dep, string? encfAnterior, string nuevoEncf, CancellationToken ct)
    {
        // Dependents without an ERP document have nothing to update.
        if (!dep.DocumentoERPId.HasValue || dep.DocumentoERPId.Value <= 0)
            return;

        // Type 34 or the DEVOLUCION module selects the devolution table; every other dependent
        // updates TVENTAS.
        bool esDevolucion = dep.TipoECF == 34 || string.Equals(dep.ModuloERP, "DEVOLUCION", StringComparison.OrdinalIgnoreCase);
        // Only NCF= followed by the old number is replaced in the comment: NC_REF:NCF=X1|...
        // becomes NC_REF:NCF=X2|...; the devolution comment is cut back to 150 characters.
        string sql = esDevolucion
            ? @"
UPDATE dbo.TVENTAS_DEVOLUCIONES
SET NCF_Modificado = @NuevoEncf,
    Comentario = CASE
        WHEN @EncfAnterior <> '' AND Comentario LIKE '%NCF=' + @EncfAnterior + '%'
        THEN LEFT(REPLACE(ISNULL(Comentario, ''), 'NCF=' + @EncfAnterior, 'NCF=' + @NuevoEncf), 150)
        ELSE Comentario
    END,
    DGII_Track_Id = NULL,
    DGII_Estado = NULL,
    DGII_EsRenviado = 0,
    DGII_CodigoSeguridadeCF = NULL,
    Url_Consulta_Timbre = NULL,
    DGII_FechaFirmaDigital = NULL
WHERE Identificador_Id = @DocId AND Empresa_Id = @EmpresaId;"
            : @"
UPDATE dbo.TVENTAS
SET Numero_De_Orden = @NuevoEncf,
    Comentario = CASE
        WHEN @EncfAnterior <> '' AND Comentario LIKE '%NCF=' + @EncfAnterior + '%'
        THEN REPLACE(ISNULL(Comentario, ''), 'NCF=' + @EncfAnterior, 'NCF=' + @NuevoEncf)
        ELSE Comentario
    END,
    DGII_Track_Id = NULL,
    DGII_Estado = NULL,
    DGII_EsRenviado = 0,
    DGII_CodigoSeguridadeCF = NULL,
    Url_Consulta_Timbre = NULL,
    DGII_FechaFirmaDigital = NULL
WHERE Identificador_Id = @DocId AND Empresa_Id = @EmpresaId;";

        // The affected row count is not checked, unlike the header update.
        await using var cmd = new SqlCommand(sql, conn, tx);
        // New number written into the reference column.
        cmd.Parameters.AddWithValue("@NuevoEncf", nuevoEncf);
        // A null old number becomes '', which the SQL uses to skip the comment rewrite.
        cmd.Parameters.AddWithValue("@EncfAnterior", encfAnterior ?? string.Empty);
        // Key of the dependent document.
        cmd.Parameters.AddWithValue("@DocId", dep.DocumentoERPId!.Value);
        // Company filter.
        cmd.Parameters.AddWithValue("@EmpresaId", empresaId);
        // Runs inside the caller's transaction.
        await cmd.ExecuteNonQueryAsync(ct);
    }

    #endregion

    #region Helpers ERP (SQL seguro)


    /// <summary>Tabla y columna de PK de cabecera de cada módulo ERP.</summary>
    private static (string Tabla, string PkCol) ResolverTablaYPkErp(string modulo) => modulo switch
    {
        "COMPRAS" => ("TCXP", "CXP_Id"),
        "DEVOLUCION" => ("TVENTAS_DEVOLUCIONES", "Identificador_Id"),
        _ => ("TVENTAS", "Identificador_Id")
    };

    /// <summary>Verificación de existencia de documento (tx-aware) para el Paso 4.</summary>
    private static async Task<bool> ExisteDocumentoEnErpSqlAsync(
        SqlConnection conn,
        SqlTransaction tx,
        int empresaId,
        string modulo,
        long docId,
        CancellationToken ct)
    {
        // Same module mapping as the renumbering update.
        var (tabla, pkCol) = ResolverTablaYPkErp(modulo);
        // Rows with EsNulo set count as absent; NULL EsNulo counts as present.
        string sql = $"SELECT COUNT(*) FROM dbo.{tabla} WHERE Empresa_Id = @EmpresaId AND {pkCol} = @DocId AND ISNULL(EsNulo,0) = 0;";
        // Runs on the caller's connection and transaction.
        await using var cmd = new SqlCommand(sql, conn, tx);
        // Company filter.
        cmd.Parameters.AddWithValue("@EmpresaId", empresaId);
        // Document key filter.
        cmd.Parameters.AddWithValue("@DocId", docId);
        // COUNT(*) returns a single value.
        object? res = await cmd.ExecuteScalarAsync(ct);
        // A null result is treated as zero.
        return Convert.ToInt32(res ?? 0) > 0;
    }

    /// <summary>
    /// Verifica si el registro fiscal o encabezado ERP aún existe para el modulo y documento dados.
    /// Detecta registros huérfanos (Paso 4 saltaba documentos ya generados).
    /// </summary>
    private async Task<bool> ExisteDocumentoEnErpAsync(int empresaId, string modulo, long docId, CancellationToken ct)
    {
        // Same checks as ExisteDocumentoEnErpSqlAsync but on its own connection and outside any
        // transaction, for the skip decision during generation.
        string sql = modulo switch
        {
            "COMPRAS" => "SELECT COUNT(*) FROM dbo.TCXP WHERE Empresa_Id = @EmpresaId AND CXP_Id = @DocId AND ISNULL(EsNulo,0) = 0;",
            "DEVOLUCION" => "SELECT COUNT(*) FROM dbo.TVENTAS_DEVOLUCIONES WHERE Empresa_Id = @EmpresaId AND Identificador_Id = @DocId AND ISNULL(EsNulo,0) = 0;",
            _ => "SELECT COUNT(*) FROM dbo.TVENTAS WHERE Empresa_Id = @EmpresaId AND Identificador_Id = @DocId AND ISNULL(EsNulo,0) = 0;"
        };

        // A new connection for this single check.
        await using var conn = _db.CrearConexionNueva();
        // Opened before the query.
        await conn.OpenAsync(ct);
        // No transaction is involved.
        await using var cmd = new SqlCommand(sql, conn);
        // Company filter.
        cmd.Parameters.AddWithValue("@EmpresaId", empresaId);
        // Document key filter.
        cmd.Parameters.AddWithValue("@DocId", docId);
        // A null result is treated as zero.
        object? res = await cmd.ExecuteScalarAsync(ct);
        return Convert.ToInt32(res ?? 0) > 0;
    }

    /// <summary>
    /// Busca un documento original (venta o compra) en VelreFenERP por número de comprobante fiscal (NCF)
    /// para poder referenciarlo al emitir una Nota de Débito (E33) o de Crédito (E34).
    /// </summary>
    private async Task<CertificacionCasoEstadoDto?> BuscarDocumentoOrigenEnErpPorNcfAsync(
        int empresaId,
        string ncf,
        CancellationToken ct)
    {
        // One connection serves both lookups; sales are searched before purchases and the first
        // non-voided match wins.
        await using var conn = _db.CrearConexionNueva();
        await conn.OpenAsync(ct);

        // First non-voided sale with this NCF.
        const string sqlVenta = @"
SELECT TOP 1 Identificador_Id, Numero, NCF, Fecha, ISNULL(Monto, 0)
FROM dbo.TVENTAS
WHERE Empresa_Id = @EmpresaId AND NCF = @NCF AND ISNULL(EsNulo, 0) = 0;";

        // Sales lookup.
        await using (var cmd = new SqlCommand(sqlVenta, conn))
        {
            // Company filter.
            cmd.Parameters.AddWithValue("@EmpresaId", empresaId);
            // Exact NCF match.
            cmd.Parameters.AddWithValue("@NCF", ncf);
            // Reader disposed at the end of this block.
            await using var r = await cmd.ExecuteReaderAsync(ct);
            // A sales match returns immediately.
            if (await r.ReadAsync(ct))
            {
                // The returned object is not a lot case: only module, ids, e-NCF, date and amount
                // are filled, which is what the note builders read.
                return new CertificacionCasoEstadoDto
                {
                    ModuloERP = "VENTAS",
                    DocumentoERPId = r.GetInt64(0),
                    DocumentoERPNumero = r.GetInt32(1).ToString(CultureInfo.InvariantCulture),
                    EncfGenerado = r.GetString(2),
                    FechaEmisionERP = r.GetDateTime(3),
                    MontoERP = r.GetDecimal(4)
                };
            }
        }

        // Purchases are searched only when no sale matched; a NULL number becomes CXP_Id.
        const string sqlCompra = @"
SELECT TOP 1 CXP_Id, ISNULL(Numero, CXP_Id), NCF, Fecha, ISNULL(Total, 0)
FROM dbo.TCXP
WHERE Empresa_Id = @EmpresaId AND NCF = @NCF AND ISNULL(EsNulo, 0) = 0;";

        // Purchases lookup.
        await using (var cmd = new SqlCommand(sqlCompra, conn))
        {
            // Company filter.
            cmd.Parameters.AddWithValue("@EmpresaId", empresaId);
            // Exact NCF match.
            cmd.Parameters.AddWithValue("@NCF", ncf);
            // Reader disposed at the end of this block.
            await using var r = await cmd.ExecuteReaderAsync(ct);
            // A purchase match returns immediately.
            if (await r.ReadAsync(ct))
            {
                // The purchase number is kept as text and a NULL date stays null.
                return new CertificacionCasoEstadoDto
                {
                    ModuloERP = "COMPRAS",
                    DocumentoERPId = r.GetInt64(0),
                    DocumentoERPNumero = r.GetValue(1).ToString(),
                    EncfGenerado = r.GetString(2),
                    FechaEmisionERP = r.IsDBNull(3) ? null : r.GetDateTime(3),
                    MontoERP = r.GetDecimal(4)
                };
            }
        }

        // No match in either table leaves the calling case blocked.
        return null;
    }

    /// <summary>
    /// Reads the office work date used as document date by the three builders.
    /// </summary>
    private async Task<DateTime> ObtenerFechaTrabajoAsync(int empresaId, int oficinaId, CancellationToken ct)
    {
        // Its own connection, separate from the builders' transactions.
        await using var conn = _db.CrearConexionNueva();
        // Opened before the query.
        await conn.OpenAsync(ct);
        // Query for the office work date.
        await using var cmd = new SqlCommand(@"
SELECT TOP 1 Fecha_Trabajo
FROM dbo.TEMPRESAS_OFICINAS
WHERE Empresa_Id = @EmpresaId AND Oficina_Id = @OficinaId;", conn);
        // Company filter.
        cmd.Parameters.AddWithValue("@EmpresaId", empresaId);
        // Office filter.
        cmd.Parameters.AddWithValue("@OficinaId", oficinaId);
        // ExecuteScalar returns null when no row exists.
        var val = await cmd.ExecuteScalarAsync(ct);
        // No row or a NULL date gives today's date.
        return val is null or DBNull ? DateTime.Today : Convert.ToDateTime(val, CultureInfo.InvariantCulture);
    }

    /// <summary>Lee CedulaRNC/Nombre/Direccion/Telefono del cliente o suplidor por su Entidad_Id.</summary>
    private async Task<(string CedRnc, string Nombre, string Direccion, string Telefono)> LeerDatosEntidadAsync(int empresaId, int entidadId, CancellationToken ct)
    {
        // Its own connection, separate from the builders' transactions.
        await using var conn = _db.CrearConexionNueva();
        // Opened before the query.
        await conn.OpenAsync(ct);
        // Name is first and last name joined and trimmed; NULL fields become ''.
        await using var cmd = new SqlCommand(@"
SELECT TOP 1 ISNULL(CedulaRNC,''), LTRIM(RTRIM(ISNULL(Nombres,'') + ' ' + ISNULL(Apellidos,''))),
       ISNULL(Direccion,''), ISNULL(Telefono1,'')
FROM dbo.TCLASIFICADOR_ENTIDADES
WHERE Empresa_Id = @EmpresaId AND Entidad_Id = @EntidadId;", conn);
        // Company filter.
        cmd.Parameters.AddWithValue("@EmpresaId", empresaId);
        // Entity filter.
        cmd.Parameters.AddWithValue("@EntidadId", entidadId);
        // Reader disposed when the method returns.
        await using var r = await cmd.ExecuteReaderAsync(ct);
        // All four columns are non-null thanks to ISNULL.
        if (await r.ReadAsync(ct))
            return (r.GetString(0), r.GetString(1), r.GetString(2), r.GetString(3));
        // An unknown entity yields a fixed placeholder name and empty RNC, address and phone.
        return (string.Empty, "ENTIDAD CERTIFICACION", string.Empty, string.Empty);
    }

    /// <summary>
    /// Table names come from the callers' literals and are spliced into the SQL; the values are
    /// parameters.
    /// </summary>
    private static async Task LimpiarTemporalSqlAsync(SqlConnection conn, SqlTransaction tx, string tablaEnc, string tablaDet, string tempId, int empresaId, CancellationToken ct)
    {
        // Detail rows are deleted before the header row.
        string sql = $"DELETE FROM dbo.{tablaDet} WHERE IdentificadorTemp = @TempId AND Empresa_Id = @EmpresaId; " +
                     $"DELETE FROM dbo.{tablaEnc} WHERE IdentificadorTemp = @TempId AND Empresa_Id = @EmpresaId;";
        // Runs on the caller's connection and transaction.
        await using var cmd = new SqlCommand(sql, conn, tx);
        // Temp id filter.
        cmd.Parameters.AddWithValue("@TempId", tempId);
        // Company filter.
        cmd.Parameters.AddWithValue("@EmpresaId", empresaId);
        // Deleting nothing is not an error.
        await cmd.ExecuteNonQueryAsync(ct);
    }

    /// <summary>
    /// Returns the most recent message, highest Unico, logged for this temp id; it never throws.
    /// </summary>
    private static async Task<string> LeerErrorTemporalSpAsync(SqlConnection conn, SqlTransaction tx, string tempId, int empresaId, CancellationToken ct)
    {
        // A NULL message becomes a fixed text.
        const string sql = @"
SELECT TOP 1 ISNULL(Mensaje, 'Error interno del stored procedure.')
FROM dbo.TSISTEMA_MENSAJES_ERRORES
WHERE IdentificadorTemp = @TempId AND Empresa_Id = @EmpresaId
ORDER BY Unico DESC;";
        // Any failure of this read yields a generic text so the caller can still throw its own
        // error.
        try
        {
            // Runs on the caller's connection and transaction.
            await using var cmd = new SqlCommand(sql, conn, tx);
            // Temp id filter.
            cmd.Parameters.AddWithValue("@TempId", tempId);
            // Company filter.
            cmd.Parameters.AddWithValue("@EmpresaId", empresaId);
            // Null when no message was logged.
            object? val = await cmd.ExecuteScalarAsync(ct);
            // No row gives a text saying no error was recorded.
            return val is null or DBNull ? "Error no registrado en TSISTEMA_MENSAJES_ERRORES." : val.ToString()!;
        }
        catch
        {
            // Generic text when the read itself fails.
            return "Error ejecutando stored procedure.";
        }
    }

    /// <summary>Resuelve distribución de pagos a partir de la sección 2.r (FormasPago) del Excel DGII.</summary>
    private static (decimal Contado, decimal Credito, decimal Efectivo, decimal Cheques, decimal Tarjeta,
                    decimal Transferencia, decimal Bonos, (decimal Permuta, decimal Otros) Resto) MapearPagosVenta(
        DgiiCasoImportado m, decimal montoTotal)
    {
        // Payment type 2 puts the whole total on credit and ignores the listed payment forms.
        if (m.TipoPago == 2)
        {
            // 2 = Crédito
            return (0m, montoTotal, 0m, 0m, 0m, 0m, 0m, (0m, 0m));
        }

        // All buckets start at zero.
        decimal efectivo = 0m, cheques = 0m, tarjeta = 0m, transfer = 0m, bonos = 0m, permuta = 0m, otros = 0m, credito = 0m;
        // Amounts of the same code add up.
        foreach (var fp in m.FormasPago)
        {
            // Codes 1 to 7 go to cash, cheque, card, credit, bonds, exchange and transfer; any
            // other code goes to otros.
            switch (fp.FormaPago)
            {
                // Code 1: cash.
                case 1: efectivo += fp.MontoPago; break;
                // Code 2: cheques.
                case 2: cheques += fp.MontoPago; break;
                // Code 3: card.
                case 3: tarjeta += fp.MontoPago; break;
                // Code 4: credit.
                case 4: credito += fp.MontoPago; break;
                // Code 5: bonds.
                case 5: bonos += fp.MontoPago; break;
                // Code 6: exchange.
                case 6: permuta += fp.MontoPago; break;
                // Code 7: transfer.
                case 7: transfer += fp.MontoPago; break;
                // Any other code adds to otros.
                default: otros += fp.MontoPago; break;
            }
        }

        // With no positive mapped amount and a positive total, the whole total is treated as cash.
        if (efectivo + cheques + tarjeta + transfer + bonos + permuta + otros + credito <= 0 && montoTotal > 0)
        {
            // Si no hubo mapeo, asumir efectivo total.
            efectivo = montoTotal;
        }

        // Contado is total minus credit, floored at zero: total 1000 with 600 cash and 400 credit
        // gives 600 and 400.
        decimal contado = Math.Max(0, montoTotal - credito);
        // Permuta and otros travel in the nested tuple.
        return (contado, credito, efectivo, cheques, tarjeta, transfer, bonos, (permuta, otros));
    }

    /// <summary>
    /// Returns 0 days unless the sale is on credit or the payment type is 2.
    /// </summary>
    private static int ResolverDiasCredito(DgiiCasoImportado m, bool esCredito)
    {
        // Cash sales get zero days.
        if (!esCredito && m.TipoPago != 2) return 0;
        // A blank payment term falls back to 30 days.
        if (!string.IsNullOrWhiteSpace(m.TerminoPago))
        {
            // Every digit in the term is concatenated before parsing, so "30 días" gives 30.
            var digits = new string(m.TerminoPago!.Where(char.IsDigit).ToArray());
            // A parsed value of zero, or a digit string too long for an int, also falls back to
            // 30.
            if (int.TryParse(digits, out var d) && d > 0) return d;
        }
        // Default credit term.
        return 30;
    }

    private static string NormalizarAmbienteSeguro(string? ambiente)
    {
        // Null is read as CERT; comparison is on the trimmed, upper-cased value.
        string a = (ambiente ?? "CERT").Trim().ToUpperInvariant();
        // Three spellings of production are rejected with an exception.
        if (a == "PROD" || a == "PRO" || a == "PRODUCCION")
            throw new InvalidOperationException("Seguridad DGII: La simulación Paso 4 no está permitida en ambiente PRODUCCIÓN.");
        // Only DEV is kept as is; every other value is stored as CERT.
        return a == "DEV" ? "DEV" : "CERT";
    }

    /// <summary>
    /// True only when the model has a specific ISC and its spreadsheet date parses in one of the
    /// four listed formats.
    /// </summary>
    private static bool TryResolverFechaIscEspecifico(DgiiCasoImportado? modelo, out DateTime fechaIsc)
    {
        // A null model goes straight to the false path when the enricher reports no specific ISC.
        if (CertificacionEcfEnricher.TieneIscEspecifico(modelo))
        {
            // Accepts dd-MM-yyyy, d-M-yyyy, yyyy-MM-dd and dd/MM/yyyy with the invariant culture;
            // "05-03-2025" parses as 5 March.
            if (!string.IsNullOrWhiteSpace(modelo?.FechaEmisionExcel)
                && DateTime.TryParseExact(modelo!.FechaEmisionExcel!.Trim(), new[] { "dd-MM-yyyy", "d-M-yyyy", "yyyy-MM-dd", "dd/MM/yyyy" }, CultureInfo.InvariantCulture, DateTimeStyles.None, out fechaIsc))
            {
                // The parsed date is the value handed back through the out parameter.
                return true;
            }
        }
        // On false the out value is DateTime's default.
        fechaIsc = default;
        // No specific ISC or no parseable date.
        return false;
    }

    /// <summary>
    /// Sets only the date part on TVENTAS; used after creating a sale and when renumbering one.
    /// </summary>
    private static async Task ActualizarFechaVentaSqlAsync(SqlConnection conn, SqlTransaction tx, long ventaId, int empresaId, DateTime fecha, CancellationToken ct)
    {
        // Row selected by sale id and company.
        const string sql = @"UPDATE dbo.TVENTAS SET Fecha = @FechaIsc WHERE Identificador_Id = @Id AND Empresa_Id = @EmpresaId;";
        // Runs on the caller's connection and transaction.
        await using var cmd = new SqlCommand(sql, conn, tx);
        // Time of day is dropped.
        cmd.Parameters.AddWithValue("@FechaIsc", fecha.Date);
        // Sale id filter.
        cmd.Parameters.AddWithValue("@Id", ventaId);
        // Company filter.
        cmd.Parameters.AddWithValue("@EmpresaId", empresaId);
        // The affected row count is not checked.
        await cmd.ExecuteNonQueryAsync(ct);
    }

    /// <summary>
    /// Trims before cutting: "  ABC  " with max 2 gives "AB"; null or empty gives empty.
    /// </summary>
    private static string Truncar(string? s, int max)
    {
        // Null or empty input gives an empty string.
        if (string.IsNullOrEmpty(s)) return string.Empty;
        // Surrounding whitespace is removed first.
        var t = s.Trim();
        // Cut to max characters only when longer.
        return t.Length > max ? t.Substring(0, max) : t;
    }

    /// <summary>
    /// Shared by the serialization at import and every later deserialization, so property names
    /// match regardless of case.
    /// </summary>
    private static readonly JsonSerializerOptions JsonOpts = new()
    {
        PropertyNameCaseInsensitive = true
    };
    #endregion
}
