/*
 * Status summary with init-only properties and explicit lowercase JSON keys, which match the reply
 * even when property-name matching is case-sensitive.
 */
using System.Text.Json.Serialization;

namespace WelneRa.DGII.Recepcion;

public record RespuestaResumenDGII
{
    [JsonPropertyName("codigo")]
    public EstadoCF Codigo { get; init; }
    [JsonPropertyName("estado")]
    public string? Estado { get; init; }
    [JsonPropertyName("mensajes")]
    public MensajeRespuesta[]? Mensajes { get; init; }
    [JsonPropertyName("encf")]
    public string? Encf { get; init; }
    [JsonPropertyName("secuenciaUtilizada")]
    public bool SecuenciaUtilizada { get; init; }
}
