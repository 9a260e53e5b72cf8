using System.Threading;
using System.Threading.Tasks;
using WelneRa.DGII.ConsultaResultado;
using WelneRa.DGII.ECF;
using WelneRa.DGII.Recepcion;

namespace IxteTro.DGII.Certificacion
{
    /// <summary>Puente hacia el motor ECF real (no duplica validación fiscal ni envío).</summary>
    public interface ICertificacionFiscalGateway
    {
        Task<Ecf> ConstruirEcfDesdeDocumentoErpAsync(int empresaId, string moduloErp, long documentoErpId, CancellationToken ct = default);

        Task<(bool Ok, System.Collections.Generic.List<string> Errores, System.Collections.Generic.List<string> Advertencias)>
            ValidarLocalEnBusAsync(int empresaId, Ecf ecf, CancellationToken ct = default);

        /// <summary>
        /// EmitirAsync returns the DGII reply, its raw JSON and the HTTP status. The reply's TrackId
        /// is what ConsultarTrackIdAsync takes later.
        /// </summary>
        Task<(bool success, RespuestaRecepcionDGII? respuesta, string rawJson, int statusCode, string message)>
            EmitirAsync(int empresaId, Ecf ecf, CancellationToken ct = default);

        Task<(bool success, RespuestaConsultaTrackId? respuesta, string rawJson, int statusCode, string message)>
            ConsultarTrackIdAsync(int empresaId, string trackId, CancellationToken ct = default);

        /// <summary>
        /// content holds the evidence bytes; sec and sha are the security code and hash the service
        /// reports for them.
        /// </summary>
        Task<(bool ok, byte[] content, string sec, string sha, string message)>
            DescargarEvidenciaXmlAsync(int empresaId, string encf, string tipo, string ambiente, CancellationToken ct = default);

        /// <summary>
        /// trackId and estadoDgii are required. codigoSeguridad, urlTimbre and fechaFirma are
        /// nullable.
        /// </summary>
        Task ActualizarEstadoFiscalDocumentoErpAsync(
            int empresaId,
            string moduloErp,
            long documentoErpId,
            string trackId,
            string estadoDgii,
            string? codigoSeguridad,
            string? urlTimbre,
            System.DateTime? fechaFirma,
            CancellationToken ct = default);
    }
}
