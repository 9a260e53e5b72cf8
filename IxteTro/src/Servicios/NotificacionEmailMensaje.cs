namespace IxteTro.Servicios;

/// <summary>Un correo de notificación listo para enviar por INotificacionEmailSender.</summary>
public sealed class NotificacionEmailMensaje
{
    /// <summary>Direcciones de destino.</summary>
    public List<string> Para { get; set; } = new();
    public string Asunto { get; set; } = string.Empty;
    public string Cuerpo { get; set; } = string.Empty;
}
