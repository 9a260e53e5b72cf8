/*
 * One message of a JSON reply, mapped from its codigo and valor keys.
 */
using System.Text.Json.Serialization;

namespace WelneRa.DGII.Recepcion;

public record MensajeRespuesta
{
    [JsonPropertyName("codigo")]
    public string? Codigo { get; init; }
    [JsonPropertyName("valor")]
    public string? Valor { get; init; }
}
