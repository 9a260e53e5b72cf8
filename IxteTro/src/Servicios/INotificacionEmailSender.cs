using VelreFenDAL.Interfaces;

namespace IxteTro.Servicios;

/// <summary>Contrato para enviar correos de notificación.</summary>
public interface INotificacionEmailSender
{
    /// <summary>
    /// Check this with the db and adminId before calling Enviar, which takes neither.
    /// </summary>
    bool EstaConfigurado(IDataBD db, int adminId);
    void Enviar(NotificacionEmailMensaje mensaje);
}
