/*
 * Declares storage for certification lots: saving an imported lot, then reading and updating its
 * cases and mappings. It also logs send attempts and evidence and lists a company's offices.
 * Lookups by lot or case id also take empresaId, and every method accepts an optional
 * CancellationToken.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;

namespace IxteTro.DGII.Certificacion
{
    public interface ICertificacionRepositorio
    {
        /// <summary>
        /// The lot, its cases, both mapping lists and the original file bytes all go in one call.
        /// </summary>
        Task GuardarLoteYImportacionAsync(
            CertificacionLoteDto lote,
            IReadOnlyList<CertificacionCasoEstadoDto> casos,
            IReadOnlyList<CertificacionTerceroMapDto> terceros,
            IReadOnlyList<CertificacionProductoMapDto> productos,
            byte[] archivoRaw,
            CancellationToken ct = default);

        Task<List<CertificacionLoteDto>> ListarLotesAsync(int empresaId, CancellationToken ct = default);
        /// <summary>
        /// The nullable result means callers must handle a lot that is not returned.
        /// </summary>
        Task<CertificacionLoteDto?> ObtenerLoteAsync(Guid loteId, int empresaId, CancellationToken ct = default);
        /// <summary>
        /// Returns the lot with the stored file name and bytes as a tuple.
        /// </summary>
        Task<(CertificacionLoteDto Lote, string NombreArchivo, byte[] Contenido)> ObtenerArchivoOriginalLoteAsync(
            Guid loteId,
            int empresaId,
            CancellationToken ct = default);
        Task<List<CertificacionCasoEstadoDto>> ListarCasosLoteAsync(Guid loteId, int empresaId, CancellationToken ct = default);
        Task<List<CertificacionTerceroMapDto>> ListarTercerosLoteAsync(Guid loteId, int empresaId, CancellationToken ct = default);
        Task<List<CertificacionProductoMapDto>> ListarProductosLoteAsync(Guid loteId, int empresaId, CancellationToken ct = default);
        /// <summary>
        /// These three updates take only the DTO, with no separate empresaId argument.
        /// </summary>
        Task ActualizarTerceroMapAsync(CertificacionTerceroMapDto map, CancellationToken ct = default);
        Task ActualizarProductoMapAsync(CertificacionProductoMapDto map, CancellationToken ct = default);
        Task ActualizarCasoAsync(CertificacionCasoEstadoDto caso, CancellationToken ct = default);
        /// <summary>
        /// autorizadoEnvio and autorizadoPor default to null, so a caller can pass just the new
        /// state.
        /// </summary>
        Task ActualizarEstadoLoteAsync(
            Guid loteId,
            int empresaId,
            string estadoLote,
            bool? autorizadoEnvio = null,
            string? autorizadoPor = null,
            CancellationToken ct = default);

        /// <summary>
        /// The only write here that returns a value, an int.
        /// </summary>
        Task<int> RegistrarIntentoAsync(CertificacionIntentoDto intento, CancellationToken ct = default);
        Task<List<CertificacionIntentoDto>> ListarIntentosCasoAsync(Guid casoId, int empresaId, CancellationToken ct = default);
        /// <summary>
        /// Attempts, and evidence below, can be listed for one case or for a whole lot.
        /// </summary>
        Task<List<CertificacionIntentoDto>> ListarIntentosLoteAsync(Guid loteId, int empresaId, CancellationToken ct = default);

        Task GuardarEvidenciaAsync(CertificacionEvidenciaDto evidencia, CancellationToken ct = default);
        Task<List<CertificacionEvidenciaDto>> ListarEvidenciasCasoAsync(Guid casoId, int empresaId, CancellationToken ct = default);
        Task<List<CertificacionEvidenciaDto>> ListarEvidenciasLoteAsync(Guid loteId, int empresaId, CancellationToken ct = default);
        Task<List<CertificacionOficinaDto>> ListarOficinasEmpresaAsync(int empresaId, CancellationToken ct = default);
    }
}
