using System.Text.Json.Serialization;

namespace WelneRa.DGII.Recepcion;

/// <summary>
/// Status reply with the same shape as RespuestaResumenDGII, with settable properties. Only Enfc,
/// whose name differs from its JSON key "encf", carries a JSON name.
/// </summary>
public record Respuesta
{
    public EstadoCF Codigo { get; set; }
    public string? Estado { get; set; }
    public MensajeRespuesta[]? Mensajes { get; set; }
    [JsonPropertyName("encf")]
    public string? Enfc { get; set; }
    public bool SecuenciaUtilizada { get; set; }
}
