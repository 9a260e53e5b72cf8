/*
 * Record for one tracking entry: track id, state and receipt time, compared by value.
 */
namespace WelneRa.DGII.ConsultaTrackId;

public record TrackingDetalle {
    public string TrackId { get; init; }
    public string Estado { get; init; }
    public string FechaRecepcion { get; init; }

}
