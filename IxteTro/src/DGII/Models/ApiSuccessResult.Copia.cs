/*
 * Generic envelope the proxy API returns: a code, a message and a typed Content payload that
 * ServiciosDGII unwraps.
 */
namespace IxteTro.DGII.Models
{
    public class ApiSuccessResult<T>
    {
        public int Code { get; set; }
        public string Message { get; set; }
        public T Content { get; set; }
    }
}
