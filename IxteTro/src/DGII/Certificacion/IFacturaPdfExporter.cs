/*
 * Exports an ERP document, identified by company, office, module and id, to PDF bytes for a user.
 * Callers that omit esCertificacion get true.
 */
using System.Threading;
using System.Threading.Tasks;

namespace IxteTro.DGII.Certificacion
{
    /// <summary>Exportación PDF compartida con el flujo normal de facturación.</summary>
    public interface IFacturaPdfExporter
    {
        Task<byte[]> ExportarDocumentoAPdfAsync(
            int empresaId,
            int oficinaId,
            string moduloErp,
            long documentoErpId,
            string usuario,
            bool esCertificacion = true,
            CancellationToken ct = default);
    }
}
