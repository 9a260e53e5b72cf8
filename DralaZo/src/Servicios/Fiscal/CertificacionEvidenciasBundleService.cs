/*
 * Builds a certification audit export for one lot, either as a standalone Excel workbook or as a
 * zip package, entirely in memory before a single file write. The two async export methods load
 * the lot, its cases, third-party and product mappings, attempts and evidences from the
 * repository. The zip export can first ask the gateway for signed XMLs that are missing, save them
 * and append them to the in-memory evidence list. GenerarExcelResumenBytes renders five ClosedXML
 * sheets. GenerarPaqueteZipBytes embeds that workbook, the original file and the selected
 * evidences, recording a SHA-256 line for each in a manifest written last.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Text;
using System.Text.Json;
using System.Threading;
using System.Threading.Tasks;
using ClosedXML.Excel;
using IxteTro.DGII.Certificacion;

namespace DralaZo.Servicios.Fiscal
{
    /// <summary>
    /// Servicio local en memoria para exportar un paquete .zip de auditoría funcional de certificación.
    /// </summary>
    public sealed class CertificacionEvidenciasBundleService
    {
        /// <summary>
        /// Null when the parameterless constructor is used; both export methods check it and throw
        /// InvalidOperationException, while the byte-generating methods still work without it.
        /// </summary>
        private readonly ICertificacionRepositorio _repo;
        /// <summary>
        /// Optional; when null, ExportarZipCompletoAsync skips the download of missing XML
        /// evidences and packages only what the repository already holds.
        /// </summary>
        private readonly ICertificacionFiscalGateway? _gateway;

        /// <summary>
        /// Leaves both dependencies null, so only GenerarExcelResumenBytes and
        /// GenerarPaqueteZipBytes are usable, fed with data the caller already has.
        /// </summary>
        public CertificacionEvidenciasBundleService()
        {
        }

        /// <summary>
        /// A null repo throws immediately; a null gateway is accepted and only disables the XML
        /// download step.
        /// </summary>
        public CertificacionEvidenciasBundleService(ICertificacionRepositorio repo, ICertificacionFiscalGateway? gateway = null)
        {
            _repo = repo ?? throw new ArgumentNullException(nameof(repo));
            _gateway = gateway;
        }

        /// <summary>
        /// Exporta un archivo EXCEL puro con todas las hojas de reportes funcionales (Resumen, Casos, Terceros, Productos y Bitácora).
        /// </summary>
        public async Task ExportarExcelLoteAsync(Guid loteId, int empresaId, string rutaDestinoXlsx, CancellationToken ct = default)
        {
            // Guard needed because the parameterless constructor leaves the repository unset.
            if (_repo is null)
                throw new InvalidOperationException("Se requiere ICertificacionRepositorio para cargar el lote desde base de datos.");

            // A missing lot is reported as InvalidOperationException naming both the lot and the
            // company, so a lot from another company is not found either.
            var lote = await _repo.ObtenerLoteAsync(loteId, empresaId, ct)
                       ?? throw new InvalidOperationException($"No se encontró el lote '{loteId}' para la empresa {empresaId}.");

            var casos = await _repo.ListarCasosLoteAsync(loteId, empresaId, ct);
            var terceros = await _repo.ListarTercerosLoteAsync(loteId, empresaId, ct);
            var productos = await _repo.ListarProductosLoteAsync(loteId, empresaId, ct);
            var intentos = await _repo.ListarIntentosLoteAsync(loteId, empresaId, ct);

            // The whole workbook is built in memory first; the destination file is only written
            // once generation has fully succeeded.
            byte[] excelBytes = GenerarExcelResumenBytes(lote, casos, terceros, productos, intentos);
            await File.WriteAllBytesAsync(rutaDestinoXlsx, excelBytes, ct);
        }

        /// <summary>
        /// Exporta el paquete completo .zip: Excel resumen, Archivo Excel Original DGII, XMLs firmados, Respuestas DGII y Manifiesto SHA-256.
        /// Incluye reparación automática descargando desde DGII los XMLs firmados que falten.
        /// </summary>
        public async Task ExportarZipCompletoAsync(Guid loteId, int empresaId, string rutaDestinoZip, CancellationToken ct = default)
        {
            if (_repo is null)
                throw new InvalidOperationException("Se requiere ICertificacionRepositorio para cargar el lote desde base de datos.");

            // The lot and the original uploaded file come back together; the lot may be null,
            // while the name and bytes may be empty and are handled later in
            // GenerarPaqueteZipBytes.
            var (lote, archivoNombre, archivoRaw) = await _repo.ObtenerArchivoOriginalLoteAsync(loteId, empresaId, ct);

            if (lote is null)
                throw new InvalidOperationException($"No se encontró el lote '{loteId}' para la empresa {empresaId}.");

            var casos = await _repo.ListarCasosLoteAsync(loteId, empresaId, ct);
            var terceros = await _repo.ListarTercerosLoteAsync(loteId, empresaId, ct);
            var productos = await _repo.ListarProductosLoteAsync(loteId, empresaId, ct);
            var intentos = await _repo.ListarIntentosLoteAsync(loteId, empresaId, ct);
            // This list is passed by reference to the sync step, which appends downloaded
            // evidences to it so they also end up in the zip.
            var evidencias = await _repo.ListarEvidenciasLoteAsync(loteId, empresaId, ct);

            // The sync must run before GenerarPaqueteZipBytes, otherwise newly downloaded XMLs
            // would be saved to the database but missing from this package.
            if (_gateway is not null)
            {
                await SincronizarEvidenciasXmlFaltantesAsync(lote, casos, evidencias, ct);
            }

            byte[] zipBytes = GenerarPaqueteZipBytes(lote, archivoNombre, archivoRaw, casos, terceros, productos, intentos, evidencias);
            await File.WriteAllBytesAsync(rutaDestinoZip, zipBytes, ct);
        }

        /// <summary>
        /// Serializa en memoria puramente el reporte Excel resumen con las 5 hojas principales.
        /// </summary>
        public byte[] GenerarExcelResumenBytes(
            CertificacionLoteDto lote,
            IReadOnlyList<CertificacionCasoEstadoDto> casos,
            IReadOnlyList<CertificacionTerceroMapDto> terceros,
            IReadOnlyList<CertificacionProductoMapDto> productos,
            IReadOnlyList<CertificacionIntentoDto> intentos)
        {
            // Sheets are added in a fixed order, so the lot summary is always the first tab and
            // the attempt log the last.
            using var wb = new XLWorkbook();

            var wsResumen = wb.Worksheets.Add("Resumen_Lote");
            ConstruirHojaResumenLote(wsResumen, lote, casos);

            var wsCasos = wb.Worksheets.Add("Casos_Certificacion");
            ConstruirHojaCasos(wsCasos, casos);

            var wsTerceros = wb.Worksheets.Add("Catalogo_Terceros");
            ConstruirHojaTerceros(wsTerceros, terceros);

            var wsProductos = wb.Worksheets.Add("Catalogo_Productos");
            ConstruirHojaProductos(wsProductos, productos);

            var wsIntentos = wb.Worksheets.Add("Bitacora_Intentos");
            ConstruirHojaIntentos(wsIntentos, intentos);

            // Saving to a MemoryStream and copying with ToArray lets the same bytes go to a file
            // or into the zip without touching disk.
            using var ms = new MemoryStream();
            wb.SaveAs(ms);
            return ms.ToArray();
        }

        /// <summary>
        /// Serializa en memoria puramente el paquete ZIP completo de evidencias documentales.
        /// </summary>
        public byte[] GenerarPaqueteZipBytes(
            CertificacionLoteDto lote,
            string archivoOriginalNombre,
            byte[] archivoOriginalRaw,
            IReadOnlyList<CertificacionCasoEstadoDto> casos,
            IReadOnlyList<CertificacionTerceroMapDto> terceros,
            IReadOnlyList<CertificacionProductoMapDto> productos,
            IReadOnlyList<CertificacionIntentoDto> intentos,
            IReadOnlyList<CertificacionEvidenciaDto> evidencias)
        {
            // 1. Generar Excel Resumen en memoria
            byte[] excelSummaryBytes = GenerarExcelResumenBytes(lote, casos, terceros, productos, intentos);

            // Header lines start with '#' and end with a blank line; each packaged entry then adds
            // one hash line, and the timestamp uses UTC with an explicit Z suffix.
            var manifiesto = new List<string>
            {
                "# MANIFIESTO SHA-256 — CERTIFICACIÓN DGII PASO 4",
                $"# LoteId: {lote.LoteId}",
                $"# Empresa ERP: {lote.EmpresaId} | Oficina: {lote.OficinaId} | Ambiente: {lote.Ambiente}",
                $"# Archivo Original: {archivoOriginalNombre} | SHA-256: {lote.ArchivoSha256}",
                $"# Generado UTC: {DateTime.UtcNow:yyyy-MM-dd HH:mm:ss}Z",
                string.Empty,
            };

            // The stream must outlive the ZipArchive: leaveOpen keeps it usable after the archive
            // is disposed, and disposing the archive at the end of the using block finishes the
            // zip, so ToArray is only called after that block.
            using var ms = new MemoryStream();
            using (var zip = new ZipArchive(ms, ZipArchiveMode.Create, leaveOpen: true))
            {
                // The summary workbook is always the first entry, so the package is never empty
                // even when there are no evidences.
                AgregarEntradaConHash(zip, "00_Resumen_Certificacion.xlsx", excelSummaryBytes, manifiesto);

                // The original file is included only when it has content; a blank name falls back
                // to a default, and Path.GetFileName drops any directory part before sanitizing.
                if (archivoOriginalRaw != null && archivoOriginalRaw.Length > 0)
                {
                    string safeOriginalName = SanitizarNombreArchivo(string.IsNullOrWhiteSpace(archivoOriginalNombre) ? "archivo_original_dgii.xlsx" : Path.GetFileName(archivoOriginalNombre));
                    AgregarEntradaConHash(zip, "01_Archivo_Original_DGII/" + safeOriginalName, archivoOriginalRaw, manifiesto);
                }

                // ToDictionary throws if two cases share a CasoId, so case ids must be unique
                // within the lot.
                var casoPorId = casos.ToDictionary(c => c.CasoId);
                var ordenCaso = casos.ToDictionary(c => c.CasoId, c => c.Orden);
                // Case-insensitive so that paths differing only in letter case, which would clash
                // on many file systems when extracted, count as duplicates.
                var dedupPath = new HashSet<string>(StringComparer.OrdinalIgnoreCase);

                // Evidence selection: drop empty content; keep evidences whose case is unknown, or
                // whose case's generated eNCF the matcher accepts; keep one per case and type, the
                // highest EvidenciaId and then the latest FechaCreacion; order by case Orden, with
                // unknown cases last, then by type name.
                foreach (var ev in evidencias
                    .Where(e => e.ContenidoRaw is { Length: > 0 })
                    .Where(e => !casoPorId.TryGetValue(e.CasoId, out var casoEv) || CertificacionEvidenciaMatcher.CorrespondeAEncf(e, casoEv.EncfGenerado))
                    .GroupBy(e => (e.CasoId, TipoNorm: (e.TipoEvidencia ?? string.Empty).ToUpperInvariant()))
                    .Select(g => g.OrderByDescending(e => e.EvidenciaId).ThenByDescending(e => e.FechaCreacion).First())
                    .OrderBy(e => ordenCaso.TryGetValue(e.CasoId, out var ord) ? ord : int.MaxValue)
                    .ThenBy(e => e.TipoEvidencia, StringComparer.OrdinalIgnoreCase))
                {
                    // The numeric prefixes make the zip folders sort in a fixed order after the
                    // summary and original file; unknown types go to 06_Otros.
                    string carpetaTipo = ev.TipoEvidencia.ToUpperInvariant() switch
                    {
                        "XML_ECF_FIRMADO" => "02_XML_ECF_Firmados",
                        "XML_RFCE_FIRMADO" => "03_XML_RFCE_Firmados",
                        "XML_RESPUESTA_DGII" => "04_Respuestas_DGII",
                        "PDF_FACTURA" => "05_PDF_Comprobantes_ERP",
                        _ => "06_Otros"
                    };

                    // caso stays null for evidences of unknown cases, which
                    // ResolverNombreArchivoEvidencia handles by falling back to the CasoId.
                    casoPorId.TryGetValue(ev.CasoId, out var caso);
                    string fileName = SanitizarNombreArchivo(ResolverNombreArchivoEvidencia(ev, caso));

                    string entryPath = $"{carpetaTipo}/{fileName}";
                    // On a repeated path the EvidenciaId is inserted before the extension, e.g. a
                    // second E310000000001_ECF.xml with EvidenciaId 57 becomes
                    // E310000000001_ECF_57.xml.
                    if (!dedupPath.Add(entryPath))
                    {
                        string ext = Path.GetExtension(fileName);
                        string baseNoExt = Path.GetFileNameWithoutExtension(fileName);
                        entryPath = $"{carpetaTipo}/{baseNoExt}_{ev.EvidenciaId}{ext}";
                        dedupPath.Add(entryPath);
                    }

                    // The stored SHA-256 is passed so the manifest can flag content whose hash no
                    // longer matches the database value.
                    AgregarEntradaConHash(zip, entryPath, ev.ContenidoRaw, manifiesto, ev.Sha256Hex);
                }

                // The manifest is written last so it lists every other entry; it is added without
                // its own hash line.
                byte[] manifestBytes = Encoding.UTF8.GetBytes(string.Join(Environment.NewLine, manifiesto) + Environment.NewLine);
                AgregarEntradaSinManifiesto(zip, "MANIFIESTO_SHA256.txt", manifestBytes);
            }

            return ms.ToArray();
        }

        /// <summary>
        /// A stored NombreArchivo always wins; otherwise the name is built from a base name plus a
        /// suffix and extension chosen by evidence type.
        /// </summary>
        private static string ResolverNombreArchivoEvidencia(CertificacionEvidenciaDto ev, CertificacionCasoEstadoDto? caso)
        {
            if (!string.IsNullOrWhiteSpace(ev.NombreArchivo))
                return ev.NombreArchivo;

            // Base name falls back from the generated eNCF to CasoPrueba, then to the CasoId in
            // "N" format, 32 hex digits without hyphens.
            string baseName = !string.IsNullOrWhiteSpace(caso?.EncfGenerado)
                ? caso.EncfGenerado
                : caso?.CasoPrueba ?? ev.CasoId.ToString("N");
            return ev.TipoEvidencia.ToUpperInvariant() switch
            {
                "XML_ECF_FIRMADO" => $"{baseName}_ECF.xml",
                "XML_RFCE_FIRMADO" => $"{baseName}_RFCE.xml",
                "XML_RESPUESTA_DGII" => $"{baseName}_Respuesta.json",
                "PDF_FACTURA" => $"{baseName}_ERP.pdf",
                _ => $"{baseName}_{ev.EvidenciaId}.bin"
            };
        }

        /// <summary>
        /// Writes the entry, then appends its manifest line; callers must pass the same manifest
        /// list for the whole archive.
        /// </summary>
        private static void AgregarEntradaConHash(ZipArchive zip, string entryPath, byte[] content, List<string> manifiesto, string? shaEsperado = null)
        {
            AgregarEntradaSinManifiesto(zip, entryPath, content);

            string shaCalculado = DgiiExcelStreamingImporter.ComputeSha256Hex(content);
            // The warning only appears when an expected hash is given and differs from the
            // computed one, ignoring hex letter case.
            string notaIntegridad = !string.IsNullOrWhiteSpace(shaEsperado) && !string.Equals(shaEsperado, shaCalculado, StringComparison.OrdinalIgnoreCase)
                ? $" [ADVERTENCIA SHA_BD={shaEsperado}]"
                : string.Empty;

            // Line format is hash, two spaces, path, then the byte count, e.g. "<hash>
            // 00_Resumen_Certificacion.xlsx (8421 bytes)".
            manifiesto.Add($"{shaCalculado}  {entryPath} ({content.Length} bytes){notaIntegridad}");
        }

        private static void AgregarEntradaSinManifiesto(ZipArchive zip, string entryPath, byte[] content)
        {
            // Optimal compression trades speed for size; the entry stream is disposed at the end
            // of the method, which completes the entry before the next one is created.
            ZipArchiveEntry entry = zip.CreateEntry(entryPath, CompressionLevel.Optimal);
            using Stream stream = entry.Open();
            stream.Write(content, 0, content.Length);
        }

        /// <summary>
        /// Replaces every character the platform rejects in file names, then both slash kinds
        /// explicitly, since not every platform rejects backslash; this keeps the name from
        /// creating extra folders inside the zip path.
        /// </summary>
        private static string SanitizarNombreArchivo(string name)
        {
            foreach (var ch in Path.GetInvalidFileNameChars())
                name = name.Replace(ch, '_');
            return name.Replace('/', '_').Replace('\\', '_');
        }

        private static void ConstruirHojaResumenLote(IXLWorksheet ws, CertificacionLoteDto lote, IReadOnlyList<CertificacionCasoEstadoDto> casos)
        {
            // The title takes row 1; metrics start at row 3, leaving row 2 blank.
            ws.Cell(1, 1).Value = "REPORTE DE CERTIFICACIÓN DGII PASO 4 — JCSOFTERP";
            ws.Cell(1, 1).Style.Font.Bold = true;
            ws.Cell(1, 1).Style.Font.FontSize = 14;

            // Label and value pairs; every count is computed over the passed cases, so the figures
            // reflect the lists loaded for this export.
            var metricas = new[]
            {
                ("LoteId", lote.LoteId.ToString()),
                ("Empresa ERP", lote.EmpresaId.ToString()),
                ("Oficina ERP", lote.OficinaId.ToString()),
                ("Empresa Web Vinculada", lote.EmpresaWebId?.ToString() ?? "LOCAL"),
                ("Sistema Origen", lote.SistemaOrigenCodigo),
                ("Ambiente", lote.Ambiente),
                ("Archivo Original", lote.ArchivoNombre),
                ("Formato", lote.ArchivoFormato),
                ("SHA-256 Archivo Original", lote.ArchivoSha256),
                ("Estado Lote", lote.EstadoLote),
                ("Autorizado Envío", lote.AutorizadoEnvio ? "SÍ (" + lote.AutorizadoPor + ")" : "NO"),
                ("Usuario Importación", lote.UsuarioImportacion),
                ("Fecha Importación", lote.FechaImportacion.ToString("yyyy-MM-dd HH:mm:ss")),
                ("Total Casos", casos.Count.ToString()),
                ("Documentos ERP Creados", casos.Count(c => c.DocumentoERPId.HasValue).ToString()),
                ("Aceptados DGII", casos.Count(c => string.Equals(c.EstadoDGII, "ACEPTADO", StringComparison.OrdinalIgnoreCase)).ToString()),
                ("Aceptados Condicional", casos.Count(c => string.Equals(c.EstadoDGII, "ACEPTADO_CONDICIONAL", StringComparison.OrdinalIgnoreCase)).ToString()),
                ("En Proceso / Enviados", casos.Count(c => c.EstadoDGII == "EN_PROCESO" || (c.EstadoEnvio == "ENVIADO" && c.EstadoDGII is not ("ACEPTADO" or "ACEPTADO_CONDICIONAL" or "RECHAZADO" or "ERROR"))).ToString()),
                ("Rechazados / Error", casos.Count(c => c.EstadoDGII == "RECHAZADO" || c.EstadoDGII == "ERROR" || c.EstadoEnvio == "ERROR").ToString()),
                ("E32 Portal Pendientes", casos.Count(c => c.RequierePortal && !string.Equals(c.EstadoPortal, "CONFIRMADO", StringComparison.OrdinalIgnoreCase)).ToString()),
                ("E32 Portal Confirmados", casos.Count(c => c.RequierePortal && string.Equals(c.EstadoPortal, "CONFIRMADO", StringComparison.OrdinalIgnoreCase)).ToString())
            };

            // Each pair is one row: bold label in column A, value in column B, e.g. the fourth
            // metric lands on row 6.
            for (int i = 0; i < metricas.Length; i++)
            {
                int row = i + 3;
                ws.Cell(row, 1).Value = metricas[i].Item1;
                ws.Cell(row, 1).Style.Font.Bold = true;
                ws.Cell(row, 2).Value = metricas[i].Item2;
            }

            // Column widths are fitted after all values are written, so they account for the
            // longest metric value.
            ws.Columns().AdjustToContents();
        }

        private static void ConstruirHojaCasos(IXLWorksheet ws, IReadOnlyList<CertificacionCasoEstadoDto> casos)
        {
            string[] headers = {
                "Orden", "CasoPrueba", "Grupo", "TipoECF", "EsMenor250k", "eNCF_Excel", "eNCF_ERP", "ModuloERP", "DocumentoERPId", "NumeroInterno",
                "MontoExcel", "MontoERP", "EstadoRegistro", "EstadoValidacion", "EstadoEnvio", "EstadoDGII", "TrackId",
                "CodigoSeguridad", "RequierePortal", "EstadoPortal", "EncfRefExcel", "UltimoError"
            };
            // Headers fill row 1 and are frozen, so case rows start at row 2 and column positions
            // must match this array's order.
            EscribirEncabezados(ws, headers);

            for (int i = 0; i < casos.Count; i++)
            {
                var c = casos[i];
                int r = i + 2;
                ws.Cell(r, 1).Value = c.Orden;
                ws.Cell(r, 2).Value = c.CasoPrueba;
                ws.Cell(r, 3).Value = c.GrupoEjecucion;
                ws.Cell(r, 4).Value = c.TipoECF;
                ws.Cell(r, 5).Value = c.EsMenor250k ? "SI" : "NO";
                ws.Cell(r, 6).Value = c.EncfExcel ?? string.Empty;
                ws.Cell(r, 7).Value = c.EncfGenerado ?? string.Empty;
                ws.Cell(r, 8).Value = c.ModuloERP;
                ws.Cell(r, 9).Value = c.DocumentoERPId?.ToString() ?? string.Empty;
                ws.Cell(r, 10).Value = c.DocumentoERPNumero ?? string.Empty;
                ws.Cell(r, 11).Value = c.MontoExcel;
                ws.Cell(r, 11).Style.NumberFormat.Format = "#,##0.00";
                // A null ERP amount is shown as 0 rather than an empty cell, keeping the column
                // numeric for the number format.
                ws.Cell(r, 12).Value = c.MontoERP ?? 0m;
                ws.Cell(r, 12).Style.NumberFormat.Format = "#,##0.00";
                ws.Cell(r, 13).Value = c.EstadoRegistro;
                ws.Cell(r, 14).Value = c.EstadoValidacionLocal;
                ws.Cell(r, 15).Value = c.EstadoEnvio;
                ws.Cell(r, 16).Value = c.EstadoDGII;
                ws.Cell(r, 17).Value = c.TrackId ?? string.Empty;
                ws.Cell(r, 18).Value = c.CodigoSeguridad ?? string.Empty;
                ws.Cell(r, 19).Value = c.RequierePortal ? "SI" : "NO";
                ws.Cell(r, 20).Value = c.EstadoPortal;
                ws.Cell(r, 21).Value = c.EncfReferenciaExcel ?? string.Empty;
                ws.Cell(r, 22).Value = c.UltimoError ?? string.Empty;
            }
            ws.Columns().AdjustToContents();
        }

        /// <summary>
        /// Same layout as the cases sheet: header row 1, one row per mapping from row 2, optional
        /// values written as empty text.
        /// </summary>
        private static void ConstruirHojaTerceros(IXLWorksheet ws, IReadOnlyList<CertificacionTerceroMapDto> terceros)
        {
            string[] headers = { "Identificacion", "TipoIdent", "NombreExcel", "Rol", "Entidad_Id", "FueReutilizado", "Estado", "MensajeError" };
            EscribirEncabezados(ws, headers);

            for (int i = 0; i < terceros.Count; i++)
            {
                var t = terceros[i];
                int r = i + 2;
                ws.Cell(r, 1).Value = t.DocumentoFiscal;
                ws.Cell(r, 2).Value = t.TipoIdentificacion;
                ws.Cell(r, 3).Value = t.RazonSocial;
                ws.Cell(r, 4).Value = t.Rol;
                ws.Cell(r, 5).Value = t.EntidadId?.ToString() ?? string.Empty;
                ws.Cell(r, 6).Value = t.FueReutilizado ? "SI" : "NO";
                ws.Cell(r, 7).Value = t.Estado;
                ws.Cell(r, 8).Value = t.MensajeError ?? string.Empty;
            }
            ws.Columns().AdjustToContents();
        }

        private static void ConstruirHojaProductos(IXLWorksheet ws, IReadOnlyList<CertificacionProductoMapDto> productos)
        {
            string[] headers = { "ClaveOrigen", "CodigoExcel", "Descripcion", "EsServicio", "IndFacturacion", "TasaItbis", "UM_DGII", "PrecioBase", "Producto_Id", "FueReutilizado", "Estado", "MensajeError" };
            EscribirEncabezados(ws, headers);

            for (int i = 0; i < productos.Count; i++)
            {
                var p = productos[i];
                int r = i + 2;
                ws.Cell(r, 1).Value = p.ClaveOrigen;
                ws.Cell(r, 2).Value = p.CodigoOrigen ?? string.Empty;
                ws.Cell(r, 3).Value = p.DescripcionOrigen;
                // EsServicio is shown as SERVICIO or BIEN instead of a boolean.
                ws.Cell(r, 4).Value = p.EsServicio ? "SERVICIO" : "BIEN";
                ws.Cell(r, 5).Value = p.IndicadorFacturacion;
                ws.Cell(r, 6).Value = p.TasaItbis;
                ws.Cell(r, 7).Value = p.UnidadCodigoDGII?.ToString() ?? string.Empty;
                ws.Cell(r, 8).Value = p.PrecioBase;
                ws.Cell(r, 8).Style.NumberFormat.Format = "#,##0.00";
                ws.Cell(r, 9).Value = p.ProductoId?.ToString() ?? string.Empty;
                ws.Cell(r, 10).Value = p.FueReutilizado ? "SI" : "NO";
                ws.Cell(r, 11).Value = p.Estado;
                ws.Cell(r, 12).Value = p.MensajeError ?? string.Empty;
            }
            ws.Columns().AdjustToContents();
        }

        /// <summary>
        /// The Fecha column is filled from FechaFin, the attempt's end time, formatted to the
        /// second.
        /// </summary>
        private static void ConstruirHojaIntentos(IXLWorksheet ws, IReadOnlyList<CertificacionIntentoDto> intentos)
        {
            string[] headers = { "IntentoId", "CasoId", "NumeroIntento", "Operacion", "eNCF", "TrackId", "HttpStatus", "EstadoOperacion", "EstadoDGII", "DuracionMs", "Usuario", "Fecha", "Mensaje" };
            EscribirEncabezados(ws, headers);

            for (int i = 0; i < intentos.Count; i++)
            {
                var it = intentos[i];
                int r = i + 2;
                ws.Cell(r, 1).Value = it.IntentoId;
                ws.Cell(r, 2).Value = it.CasoId.ToString();
                ws.Cell(r, 3).Value = it.NumeroIntento;
                ws.Cell(r, 4).Value = it.Operacion;
                ws.Cell(r, 5).Value = it.Encf ?? string.Empty;
                ws.Cell(r, 6).Value = it.TrackId ?? string.Empty;
                ws.Cell(r, 7).Value = it.HttpStatus?.ToString() ?? string.Empty;
                ws.Cell(r, 8).Value = it.EstadoOperacion;
                ws.Cell(r, 9).Value = it.EstadoDGII ?? string.Empty;
                ws.Cell(r, 10).Value = it.DuracionMs;
                ws.Cell(r, 11).Value = it.Usuario;
                ws.Cell(r, 12).Value = it.FechaFin.ToString("yyyy-MM-dd HH:mm:ss");
                ws.Cell(r, 13).Value = it.Mensaje ?? string.Empty;
            }
            ws.Columns().AdjustToContents();
        }

        /// <summary>
        /// Walks the cases in Orden and, for each case that has been sent or tracked, makes sure
        /// the signed ECF XML and, for amounts under 250k, the RFCE XML exist as evidences.
        /// </summary>
        private async Task SincronizarEvidenciasXmlFaltantesAsync(
            CertificacionLoteDto lote,
            IReadOnlyList<CertificacionCasoEstadoDto> casos,
            List<CertificacionEvidenciaDto> evidencias,
            CancellationToken ct)
        {
            if (_gateway is null || _repo is null)
                return;

            foreach (var caso in casos.OrderBy(c => c.Orden))
            {
                // Cancellation is checked once per case before any download for it starts.
                ct.ThrowIfCancellationRequested();

                // Without a generated eNCF there is nothing to query the gateway with, so the case
                // is skipped.
                if (string.IsNullOrWhiteSpace(caso.EncfGenerado))
                    continue;

                // A case qualifies if it was sent, has a DGII state of accepted, conditionally
                // accepted or in process, or already carries a TrackId.
                bool requiereRepararXml = caso.EstadoEnvio == "ENVIADO"
                    || caso.EstadoDGII is "ACEPTADO" or "ACEPTADO_CONDICIONAL" or "EN_PROCESO"
                    || !string.IsNullOrWhiteSpace(caso.TrackId);

                if (!requiereRepararXml)
                    continue;

                // The ECF XML is requested with query type "original"; the RFCE summary XML uses
                // "resumen" and is only fetched for cases flagged EsMenor250k.
                await SincronizarTipoXmlAsync(lote, caso, evidencias, "XML_ECF_FIRMADO", "original", caso.EncfGenerado + "_Firmado.xml", ct);

                if (caso.EsMenor250k)
                {
                    await SincronizarTipoXmlAsync(lote, caso, evidencias, "XML_RFCE_FIRMADO", "resumen", caso.EncfGenerado + "_RFCE_Firmado.xml", ct);
                }
            }
        }

        /// <summary>
        /// Downloads one evidence type for a case only if the shared list has none for it yet,
        /// stores it and appends it to that list.
        /// </summary>
        private async Task SincronizarTipoXmlAsync(
            CertificacionLoteDto lote,
            CertificacionCasoEstadoDto caso,
            List<CertificacionEvidenciaDto> evidencias,
            string tipoEvidencia,
            string tipoConsultaGateway,
            string nombreArchivo,
            CancellationToken ct)
        {
            if (_gateway is null || _repo is null || string.IsNullOrWhiteSpace(caso.EncfGenerado))
                return;

            // An existing evidence of the same type, compared case-insensitively, that the matcher
            // ties to the case's eNCF means nothing is downloaded.
            if (evidencias.Any(e =>
                    e.CasoId == caso.CasoId
                    && string.Equals(e.TipoEvidencia, tipoEvidencia, StringComparison.OrdinalIgnoreCase)
                    && CertificacionEvidenciaMatcher.CorrespondeAEncf(e, caso.EncfGenerado)))
            {
                return;
            }

            try
            {
                // The request is scoped by the lot's company and environment; the last tuple
                // element is ignored.
                var (ok, raw, codigoSeguridadPdf, shaDescarga, _) = await _gateway.DescargarEvidenciaXmlAsync(
                    lote.EmpresaId,
                    caso.EncfGenerado,
                    tipoConsultaGateway,
                    lote.Ambiente,
                    ct);

                // An unsuccessful or empty download leaves the case without this evidence and the
                // export continues.
                if (!ok || raw is null || raw.Length == 0)
                    return;

                var nuevaEv = new CertificacionEvidenciaDto
                {
                    CasoId = caso.CasoId,
                    EmpresaId = lote.EmpresaId,
                    TipoEvidencia = tipoEvidencia,
                    NombreArchivo = nombreArchivo,
                    ContentType = "application/xml",
                    ContenidoRaw = raw,
                    Sha256Hex = !string.IsNullOrWhiteSpace(shaDescarga) ? shaDescarga : DgiiExcelStreamingImporter.ComputeSha256Hex(raw),
                    CodigoSeguridad = codigoSeguridadPdf ?? caso.CodigoSeguridad,
                    EsInmutable = true,
                    FechaCreacion = DateTime.Now
                };

                // Content the matcher does not tie to the case's eNCF is discarded before anything
                // is saved.
                if (!CertificacionEvidenciaMatcher.CorrespondeAEncf(nuevaEv, caso.EncfGenerado))
                    return;

                // Saving comes before adding to the list, so an exception during save keeps the
                // unsaved evidence out of the zip.
                await _repo.GuardarEvidenciaAsync(nuevaEv, ct);
                evidencias.Add(nuevaEv);
            }
            catch
            {
            }
        }

        /// <summary>
        /// Writes bold, shaded headers into row 1 using 1-based columns and freezes that row, which
        /// is why data rows always start at row 2.
        /// </summary>
        private static void EscribirEncabezados(IXLWorksheet ws, string[] headers)
        {
            for (int i = 0; i < headers.Length; i++)
            {
                var cell = ws.Cell(1, i + 1);
                cell.Value = headers[i];
                cell.Style.Font.Bold = true;
                cell.Style.Fill.BackgroundColor = XLColor.FromHtml("#EEF2F7");
            }
            ws.SheetView.FreezeRows(1);
        }
    }
}
