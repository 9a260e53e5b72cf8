namespace WelneRa.DGII.Recepcion;

/// <summary>
/// Status reply with the same shape as RespuestaResumenDGII but without JSON name attributes and
/// with settable properties.
/// </summary>
public record Respuesta
{
    public EstadoCF Codigo { get; set; }
    public string? Estado { get; set; }
    public RespuestaResumenDGII[]? Mensajes { get; set; }
    public string? Enfc { get; set; }
    public bool SecuenciaUtilizada { get; set; }
}
