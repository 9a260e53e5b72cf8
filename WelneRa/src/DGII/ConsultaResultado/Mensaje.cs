/*
 * A single message from a query result: a numeric code and optional text. The init-only setters
 * allow values only during construction or deserialization.
 */
using System.ComponentModel.DataAnnotations;
using WelneRa;
using WelneRa.DGII.Types;


namespace WelneRa.DGII.ConsultaResultado
{
    public class Mensaje
    {
        /// <summary>
        /// Nullable because a message may carry only a code.
        /// </summary>
        public string? Valor { get; init; }
        public int Codigo { get; init; }
    }
}
