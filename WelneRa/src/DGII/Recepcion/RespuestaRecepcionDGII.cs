/*
 * Reception reply whose properties carry no JSON names, so their own names, including lowercase
 * urlConsulta, act as keys under the applied serializer options.
 */
namespace WelneRa.DGII.Recepcion;

public record RespuestaRecepcionDGII
{
    public string? TrackId { get; set; }
    public string? Error { get; set; }
    public string? Mensaje { get; set; }
    public string? CodigoSeguridad { get; set; }
    public string? urlConsulta { get; set; }
    public string? FechaHoraFirma { get; set; }
    public RespuestaResumenDGII? RespuestaResumen { get; set; }
}
