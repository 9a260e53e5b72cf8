/*
 * One message in a query result: a numeric code and its text.
 */
namespace WelneRa.DGII.ConsultaResultado;

public class Mensaje
{
    public string Valor { get; init; }

    public int Codigo { get; init; }
}
