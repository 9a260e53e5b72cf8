/*
 * Links ERP documents to the DGII fiscal services. It builds an Ecf from an ERP document,
 * validates it locally, submits it, queries its result by track id, downloads evidence XML, and
 * writes the fiscal status back to the document's row. Each method creates its own DgiiBL,
 * ServiciosDGII or SQL connection from the injected DataDB and the given company id, so no
 * per-call state is kept on the gateway. The module string selects both the Ecf builder and the
 * table that is updated, and both switches use the same fallback to sales.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.Json;
using System.Threading;
using System.Threading.Tasks;
using Microsoft.Data.SqlClient;
using IxteTro.DGII.ValidacionPreventiva;
using VelreFenDAL;
using WelneRa.DGII.ConsultaResultado;
using WelneRa.DGII.ECF;
using WelneRa.DGII.Recepcion;

namespace IxteTro.DGII.Certificacion;

/// <summary>
/// Gateway ERP → motor DGII (misma capa BLL que usa la UI).
/// </summary>
public sealed class ErpCertificacionFiscalGateway : ICertificacionFiscalGateway
{
    private readonly DataDB _db;

    public ErpCertificacionFiscalGateway(DataDB db)
    {
        _db = db ?? throw new ArgumentNullException(nameof(db));
    }

    public Task<Ecf> ConstruirEcfDesdeDocumentoErpAsync(int empresaId, string moduloErp, long documentoErpId, CancellationToken ct = default)
    {
        ct.ThrowIfCancellationRequested();
        // Creates a fresh context for the target company that keeps the injected user name. An
        // office id of 0 or less falls back to 1.
        var dbCtx = new DataDB(_db.NOMBRE_USUARIO)
        {
            EMPRESA_ID = empresaId,
            OFICINA_ID = _db.OFICINA_ID > 0 ? _db.OFICINA_ID : 1
        };

        // The long document id is cast to int because DgiiBL takes an int.
        var bl = new DgiiBL((int)documentoErpId, dbCtx);
        // Matching is exact and case-sensitive. A null or unknown module, for example "compras" in
        // lowercase, builds a sales Ecf.
        Ecf ecf = moduloErp switch
        {
            "COMPRAS" => bl.ConstruirEcfCompra(),
            "DEVOLUCION" => bl.ConstruirEcfNotaCredito(),
            _ => bl.ConstruirEcfVenta()
        };
        // Building the Ecf is synchronous, so the result is wrapped in an already completed task.
        return Task.FromResult(ecf);
    }

    public async Task<(bool Ok, List<string> Errores, List<string> Advertencias)> ValidarLocalEnBusAsync(int empresaId, Ecf ecf, CancellationToken ct = default)
    {
        var errs = new List<string>();
        var warns = new List<string>();

        var valQuery = new ValidacionPreventivaECFService(_db);
        // A missing header, IdDoc or TipoeCF gives a type of 0.
        int tipoId = (int?)ecf.Encabezado?.IdDoc?.TipoeCF ?? 0;
        var val = valQuery.ValidarEcfEntity(ecf, tipoId, empresaId);
        // Rule failures are formatted as "[code] message" so they can be told apart from the
        // service's plain error strings.
        if (!val.EsValido && val.Errores != null)
        {
            foreach (var e in val.Errores)
            {
                errs.Add($"[{e.CodigoRegla}] {e.MensajeUsuario}");
            }
        }

        var ds = new ServiciosDGII(_db, empresaId);
        var rx = await ds.ValidarLocalAsync(ecf, ct).ConfigureAwait(false);
        if (rx.IsSuccess && rx.Data != null)
        {
            if (rx.Data.Errores != null)
            {
                errs.AddRange(rx.Data.Errores);
            }

            if (rx.Data.Advertencias != null)
            {
                warns.AddRange(rx.Data.Advertencias);
            }

            // Ok needs both passes to pass. If the service reports Valido but one preventive rule
            // failed, Ok is false. Lists with duplicates are reduced with Distinct.
            return (rx.Data.Valido && errs.Count == 0, errs.Distinct().ToList(), warns.Distinct().ToList());
        }

        // A successful call that returns null Data skips this branch, so the result then depends
        // only on the preventive errors. A failed call adds its message, or the fallback text, so
        // Ok becomes false.
        if (!rx.IsSuccess)
        {
            errs.Add(rx.Message ?? "Error validando XML contra esquema XSD en JCSOFTERPWeb.");
        }

        return (errs.Count == 0, errs.Distinct().ToList(), warns.Distinct().ToList());
    }

    public async Task<(bool success, RespuestaRecepcionDGII? respuesta, string rawJson, int statusCode, string message)> EmitirAsync(int empresaId, Ecf ecf, CancellationToken ct = default)
    {
        ct.ThrowIfCancellationRequested();
        var ds = new ServiciosDGII(_db, empresaId);
        var rx = await ds.Emitir(ecf, true).ConfigureAwait(false);
        // The raw value is the serialized response. When there is no data it is the message
        // instead, or an empty string if the message is also null.
        var raw = rx.Data == null ? (rx.Message ?? string.Empty) : JsonSerializer.Serialize(rx.Data);
        return (rx.IsSuccess, rx.Data, raw, rx.StatusCode, rx.Message ?? string.Empty);
    }

    public async Task<(bool success, RespuestaConsultaTrackId? respuesta, string rawJson, int statusCode, string message)> ConsultarTrackIdAsync(int empresaId, string trackId, CancellationToken ct = default)
    {
        ct.ThrowIfCancellationRequested();
        var ds = new ServiciosDGII(_db, empresaId);
        var rx = await ds.ConsultaTrackID(trackId).ConfigureAwait(false);
        var raw = rx.Data == null ? (rx.Message ?? string.Empty) : JsonSerializer.Serialize(rx.Data);
        return (rx.IsSuccess, rx.Data, raw, rx.StatusCode, rx.Message ?? string.Empty);
    }

    public async Task<(bool ok, byte[]? content, string? sec, string? sha, string message)> DescargarEvidenciaXmlAsync(int empresaId, string encf, string? tipo, string? ambiente, CancellationToken ct = default)
    {
        var ds = new ServiciosDGII(_db, empresaId);
        var r = await ds.DescargarEvidenciaXmlPorEncfAsync(encf, tipo, ambiente, ct).ConfigureAwait(false);
        // Copies the service's five positional tuple items into the named tuple fields.
        return (r.Item1, r.Item2, r.Item3, r.Item4, r.Item5);
    }

    public async Task ActualizarEstadoFiscalDocumentoErpAsync(
        int empresaId,
        string moduloErp,
        long documentoErpId,
        string? trackId,
        string? estadoDgii,
        string? codigoSeguridad,
        string? urlTimbre,
        DateTime? fechaFirma,
        CancellationToken ct = default)
    {
        var (tabla, columnaId) = moduloErp switch
        {
            "COMPRAS" => ("TCXP", "CXP_Id"),
            "DEVOLUCION" => ("TVENTAS_DEVOLUCIONES", "Identificador_Id"),
            _ => ("TVENTAS", "Identificador_Id")
        };

        // The table and key column come only from the fixed switch values, and every value is sent
        // as a parameter. COALESCE keeps the stored value whenever a parameter is null, so callers
        // can update any subset of fields. Filtering by Empresa_Id limits the update to the given
        // company.
        var sql = $@"
UPDATE dbo.{tabla}
SET DGII_Track_Id = COALESCE(@TrackId, DGII_Track_Id),
    DGII_Estado = COALESCE(@Estado, DGII_Estado),
    DGII_CodigoSeguridadeCF = COALESCE(@CodSeg, DGII_CodigoSeguridadeCF),
    Url_Consulta_Timbre = COALESCE(@UrlTimbre, Url_Consulta_Timbre),
    DGII_FechaFirmaDigital = COALESCE(@FechaFirma, DGII_FechaFirmaDigital)
WHERE {columnaId} = @DocId AND Empresa_Id = @EmpresaId;";

        await using var conn = _db.CrearConexionNueva();
        await conn.OpenAsync(ct);
        await using var cmd = new SqlCommand(sql, conn);
        // Truncar turns blank strings into null, so a blank input also leaves the column
        // unchanged.
        cmd.Parameters.AddWithValue("@TrackId", (object?)Truncar(trackId, 50) ?? DBNull.Value);
        cmd.Parameters.AddWithValue("@Estado", (object?)Truncar(estadoDgii, 50) ?? DBNull.Value);
        cmd.Parameters.AddWithValue("@CodSeg", (object?)Truncar(codigoSeguridad, 50) ?? DBNull.Value);
        cmd.Parameters.AddWithValue("@UrlTimbre", (object?)Truncar(urlTimbre, 1000) ?? DBNull.Value);
        cmd.Parameters.AddWithValue("@FechaFirma", (object?)fechaFirma ?? DBNull.Value);
        cmd.Parameters.AddWithValue("@DocId", documentoErpId);
        cmd.Parameters.AddWithValue("@EmpresaId", empresaId);
        await cmd.ExecuteNonQueryAsync(ct);
    }

    /// <summary>
    /// Trims the input, returns null for null or whitespace, and cuts the result to max characters.
    /// For example, "  ABCD " with max 3 becomes "ABCD", which is then cut to "ABC".
    /// </summary>
    private static string? Truncar(string? s, int max)
    {
        if (string.IsNullOrWhiteSpace(s))
        {
            return null;
        }

        var t = s.Trim();
        return t.Length <= max ? t : t[..max];
    }
}
