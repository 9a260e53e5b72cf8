/*
 * Carries an authentication token together with the times it was issued and expires.
 */
namespace WelneRa.DGII.Autenticacion;

public record RespuestaAutenticacion
{
    public string Token { get; set; }
    public DateTime Expira { get; set; }
    public DateTime Expedido { get; set; }
}
