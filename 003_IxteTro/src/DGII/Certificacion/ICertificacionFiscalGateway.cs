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
        /// EmitirAsync returns both the local EcfId and the DGII TrackId. The TrackId is what
        /// ConsultarTrackIdAsync takes later.
        /// </summary>
        Task<(bool Ok, RespuestaRecepcionDGII? Dgii, string Mensaje, int EcfId, string TrackId)>
            EmitirAsync(int empresaId, Ecf ecf, CancellationToken ct = default);

        Task<(bool Ok, RespuestaConsultaTrackId? Resultado, string Mensaje, int EcfId, string TrackId)>
            ConsultarTrackIdAsync(int empresaId, string trackId, CancellationToken ct = default);

        /// <summary>
        /// Xml holds the evidence bytes. RutaRelativa and Origen report where those bytes came
        /// from.
        /// </summary>
        Task<(bool Ok, byte[] Xml, string Mensaje, string RutaRelativa, string Origen)>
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
