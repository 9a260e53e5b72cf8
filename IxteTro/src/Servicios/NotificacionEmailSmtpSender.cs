using System.Net.Mail;
using VelreFenDAL;
using VelreFenDAL.Interfaces;

namespace IxteTro.Servicios;

/// <summary>
/// Envía los correos de notificación por SMTP (System.Net.Mail). Servidor, puerto, SSL y cuenta
/// salen de la configuración del programa (App.config, system.net/mailSettings/smtp); el
/// remitente es el correo de la oficina principal de la empresa administradora.
/// </summary>
public sealed class NotificacionEmailSmtpSender : INotificacionEmailSender
{
    private string? _remitente;

    /// <summary>
    /// true cuando mailSettings nombra un servidor y la empresa administradora tiene correo en
    /// alguna oficina (ese correo queda como remitente de Enviar).
    /// </summary>
    public bool EstaConfigurado(IDataBD db, int adminId)
    {
        using (var smtp = new SmtpClient())
        {
            if (db == null || string.IsNullOrWhiteSpace(smtp.Host)) return false;
        }
        var dt = db.GetSQL(@"
            SELECT TOP 1 Email FROM TEMPRESAS_OFICINAS
            WHERE Empresa_Id = @EmpresaId AND ISNULL(Email, '') <> ''
            ORDER BY ISNULL(Esprincipal, 0) DESC, Oficina_Id",
            new List<Parametro> { new Parametro("@EmpresaId", adminId) });
        _remitente = dt?.Rows.Count > 0 ? Convert.ToString(dt.Rows[0][0])?.Trim() : null;
        return !string.IsNullOrEmpty(_remitente);
    }

    /// <summary>Envía el mensaje a todas sus direcciones; los errores de SMTP llegan al llamador.</summary>
    public void Enviar(NotificacionEmailMensaje mensaje)
    {
        if (string.IsNullOrEmpty(_remitente))
            throw new InvalidOperationException("El envío de correos no está configurado (EstaConfigurado).");

        using var correo = new MailMessage { From = new MailAddress(_remitente), Subject = mensaje.Asunto, Body = mensaje.Cuerpo };
        foreach (var para in mensaje.Para)
            correo.To.Add(para);
        using var smtp = new SmtpClient();
        smtp.Send(correo);
    }
}
