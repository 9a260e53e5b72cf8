/*
 * Sends one JSON POST or GET and reports the outcome as a RespuestaSondaHttpECF instead of
 * throwing. Both public methods delegate to SendAsync, which builds a fresh HttpClient per call,
 * attaches the bearer token and extra headers, serializes any payload, and turns the response or
 * exception into the result object.
 */
using System;
using System.Collections.Generic;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Text;
using System.Text.Json;
using System.Threading;
using System.Threading.Tasks;

namespace IxteTro.DGII.Centro;

/// <summary>
/// Alcanzable is true whenever any response arrives, including 4xx and 5xx statuses. HttpStatus
/// stays 0 when no response was received.
/// </summary>
public sealed class RespuestaSondaHttpECF
{
    public bool Alcanzable { get; set; }
    public int HttpStatus { get; set; }
    public string Body { get; set; } = string.Empty;
    public string Error { get; set; } = string.Empty;
}

/// <summary>
/// Sonda HTTP para salir hacia el exterior con un POST/GET JSON,
/// con manejo de HttpClient / timeout / errores.
/// </summary>
public sealed class DefaultFacturacionElectronicaHttpProbe : IFacturacionElectronicaHttpProbe
{
    public async Task<RespuestaSondaHttpECF> PostJsonAsync(
        string url,
        object? payload,
        string? bearerToken,
        IDictionary<string, string>? headers,
        int timeoutMs,
        CancellationToken ct)
    {
        return await SendAsync(HttpMethod.Post, url, payload, bearerToken, headers, timeoutMs, ct).ConfigureAwait(false);
    }

    public async Task<RespuestaSondaHttpECF> GetAsync(
        string url,
        string? bearerToken,
        IDictionary<string, string>? headers,
        int timeoutMs,
        CancellationToken ct)
    {
        // GET always passes a null payload, so the request carries no body.
        return await SendAsync(HttpMethod.Get, url, null, bearerToken, headers, timeoutMs, ct).ConfigureAwait(false);
    }

    private static async Task<RespuestaSondaHttpECF> SendAsync(
        HttpMethod method,
        string url,
        object? payload,
        string? bearerToken,
        IDictionary<string, string>? headers,
        int timeoutMs,
        CancellationToken ct)
    {
        // The timeout is clamped to between 1 and 60 seconds, so 500 becomes 1000 ms and 120000
        // becomes 60000 ms. The client is disposed when the call ends.
        using var client = new HttpClient
        {
            Timeout = TimeSpan.FromMilliseconds(Math.Clamp(timeoutMs, 1000, 60_000))
        };

        using var req = new HttpRequestMessage(method, url);

        if (!string.IsNullOrWhiteSpace(bearerToken))
        {
            req.Headers.Authorization = new AuthenticationHeaderValue("Bearer", bearerToken);
        }

        if (headers != null)
        {
            foreach (var kv in headers)
            {
                // Headers that HttpRequestHeaders refuses, such as content headers, are silently
                // skipped.
                req.Headers.TryAddWithoutValidation(kv.Key, kv.Value);
            }
        }

        if (payload != null)
        {
            var json = JsonSerializer.Serialize(payload);
            req.Content = new StringContent(json, Encoding.UTF8, "application/json");
        }

        try
        {
            using var resp = await client.SendAsync(req, ct).ConfigureAwait(false);
            var body = resp.Content != null
                ? await resp.Content.ReadAsStringAsync(ct).ConfigureAwait(false)
                : string.Empty;

            return new RespuestaSondaHttpECF
            {
                Alcanzable = true,
                HttpStatus = (int)resp.StatusCode,
                Body = body
            };
        }
        catch (TaskCanceledException) when (!ct.IsCancellationRequested)
        {
            return new RespuestaSondaHttpECF
            {
                Alcanzable = false,
                HttpStatus = 0,
                Error = $"Tiempo de espera agotado ({timeoutMs} ms) comunicándose con {url}."
            };
        }
        catch (Exception ex)
        {
            return new RespuestaSondaHttpECF
            {
                Alcanzable = false,
                HttpStatus = 0,
                Error = ex.Message
            };
        }
    }
}
