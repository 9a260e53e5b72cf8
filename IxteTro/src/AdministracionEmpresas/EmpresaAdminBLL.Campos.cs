using System.Collections.Concurrent;
using System.Text.RegularExpressions;
using System.Threading;

namespace IxteTro.AdministracionEmpresas;

public partial class EmpresaAdminBLL
{
    /// <summary>
    /// Tipos de comprobante que admite la configuración de facturación: sin comprobante (0),
    /// B01, B02, E31 y E32 (los que ofrece FormAdminEmpresaConfigFacturacion).
    /// </summary>
    private static readonly HashSet<int> _tiposNcfPermitidos = new HashSet<int> { 0, 1, 2, 31, 32 };

    /// <summary>Un semáforo por empresa administradora para el ciclo diario dentro del proceso.</summary>
    private static readonly ConcurrentDictionary<int, SemaphoreSlim> _cicloDiarioLocks = new ConcurrentDictionary<int, SemaphoreSlim>();

    #region Patrones de SanitizarTextoSeguro

    /// <summary>Token tras "Bearer ".</summary>
    private static readonly Regex RegexBearer = new Regex(@"Bearer\s+[A-Za-z0-9\-._~+/]+=*", RegexOptions.IgnoreCase | RegexOptions.Compiled);

    /// <summary>JWT: tres segmentos base64url, el primero "eyJ".</summary>
    private static readonly Regex RegexJwt = new Regex(@"eyJ[A-Za-z0-9_\-]+\.[A-Za-z0-9_\-]+\.[A-Za-z0-9_\-]*", RegexOptions.Compiled);

    private const string ClavesSecretas = @"password|passwd|pwd|contrase(?:ñ|n)a|clave|token|access_token|secret|api_?key|aes(?:_?key)?|hash|passwordhash";

    /// <summary>"clave": "valor" en JSON (grupos 1 y 3 conservan la clave y la comilla final).</summary>
    private static readonly Regex RegexSecretosJsonDobles = new Regex("(\"(?:" + ClavesSecretas + ")\"\\s*:\\s*\")([^\"]*)(\")", RegexOptions.IgnoreCase | RegexOptions.Compiled);

    /// <summary>'clave': 'valor' (comillas simples).</summary>
    private static readonly Regex RegexSecretosJsonSimples = new Regex("('(?:" + ClavesSecretas + ")'\\s*:\\s*')([^']*)(')", RegexOptions.IgnoreCase | RegexOptions.Compiled);

    /// <summary>clave=valor (cadenas de conexión, query strings).</summary>
    private static readonly Regex RegexSecretosKV = new Regex("\\b((?:" + ClavesSecretas + ")\\s*=\\s*)([^;&\\s,]+)", RegexOptions.IgnoreCase | RegexOptions.Compiled);

    #endregion
}
