namespace IxteTro.Servicios;

/// <summary>Un correo de notificación listo para enviar por INotificacionEmailSender.</summary>
public sealed class NotificacionEmailMensaje
{
    public int EmpresaId { get; set; }
    /// <summary>Direcciones de destino.</summary>
    public List<string> Para { get; set; } = new();
    public string Asunto { get; set; } = string.Empty;
    public string Cuerpo { get; set; } = string.Empty;
    public bool EsHtml { get; set; }
}
