/*
 * Reply to a track-id status query, carrying state, taxpayer, e-NCF, receipt time and messages.
 * Every property is init-only and cannot change once set.
 */
namespace WelneRa.DGII.ConsultaResultado;

public class RespuestaConsultaTrackId
{
    public string TrackId { get; init; }

    public string Codigo { get; init; }

    public string Estado { get; init; }

    public string Rnc { get; init; }

    public string Encf { get; init; }
 
    public bool SecuenciaUtilizada { get; init; }
 
    public string FechaRecepcion { get; init; }

    /// <summary>
    /// Has no initializer, so it stays null unless a value is assigned.
    /// </summary>
    public Mensaje[] Mensajes { get; init; }
}
