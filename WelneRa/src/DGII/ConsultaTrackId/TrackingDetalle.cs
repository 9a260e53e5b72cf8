/*
 * An immutable tracking entry; as a record, it compares equal by its three values rather than by
 * reference.
 */
using System.ComponentModel.DataAnnotations;
using WelneRa;
using WelneRa.DGII.Types;


namespace WelneRa.DGII.ConsultaTrackId
{
    public record TrackingDetalle
    {
        public string TrackId { get; init; }
        public string Estado { get; init; }
        /// <summary>
        /// The reception date is text, with no parsing applied.
        /// </summary>
        public string FechaRecepcion { get; init; }
    }
}
