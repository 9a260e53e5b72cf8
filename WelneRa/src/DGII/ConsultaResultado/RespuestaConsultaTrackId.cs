/*
 * Holds the result of a track-id status query as init-only values, fixed once the object is built
 * or deserialized. Every field is optional apart from the sequence-used flag.
 */
using System.ComponentModel.DataAnnotations;
using WelneRa;
using WelneRa.DGII.Types;


namespace WelneRa.DGII.ConsultaResultado
{
    public class RespuestaConsultaTrackId
    {
        public string? TrackId { get; init; }
        public string? Codigo { get; init; }
        public string? Estado { get; init; }
        public string? Rnc { get; init; }
        public string? Encf { get; init; }
        /// <summary>
        /// A non-nullable bool, so a response that does not mention it reads as false.
        /// </summary>
        public bool SecuenciaUtilizada { get; init; }
        public string? FechaRecepcion { get; init; }
        /// <summary>
        /// Null when no messages are present; otherwise, each entry is a code with optional text.
        /// </summary>
        public Mensaje[]? Mensajes { get; init; }
    }
}
