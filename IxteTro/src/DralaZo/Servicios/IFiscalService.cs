using System.Threading.Tasks;

namespace DralaZo.Servicios
{
    /// <summary>
    /// idRegistrado is an int here, while the certification gateway uses long document ids.
    /// </summary>
    public interface IFiscalService
    {

        /// <summary>
        /// Envía a DGII el documento fiscal identificado (factura u otros módulos) y devuelve el resultado y mensaje de respuesta.
        /// </summary>
        Task<(bool Success, string Mensaje)> EnviarDocumentoDGIIAsync(int idRegistrado, int tipoNCF, string spGraba, int empresaId);

    }
}
