/*
 * Sends a JSON POST or a GET to a URL with a bearer token, extra headers, a timeout in
 * milliseconds and cancellation. Either call returns a RespuestaSondaHttpECF.
 */
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;

namespace IxteTro.DGII.Centro;

public interface IFacturacionElectronicaHttpProbe
{
    Task<RespuestaSondaHttpECF> PostJsonAsync(
        string url,
        object payload,
        string bearerToken,
        IDictionary<string, string> headers,
        int timeoutMs,
        CancellationToken ct);

    Task<RespuestaSondaHttpECF> GetAsync(
        string url,
        string bearerToken,
        IDictionary<string, string> headers,
        int timeoutMs,
        CancellationToken ct);
}
