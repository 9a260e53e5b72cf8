using System.IO;
using System.Text.RegularExpressions;
using System.Xml;

namespace IxteTro.DGII.Certificacion;

/// <summary>
/// Comprueba que una evidencia pertenezca al e-NCF vigente de su caso, para no guardar ni
/// empaquetar el XML o el PDF de otro comprobante.
/// </summary>
public static class CertificacionEvidenciaMatcher
{
    private static readonly Regex PatronEncf = new Regex(@"E\d{12}", RegexOptions.IgnoreCase | RegexOptions.Compiled);

    /// <summary>
    /// true cuando la evidencia corresponde al e-NCF: un XML cuyo eNCF se puede leer debe
    /// coincidir; otro archivo no debe nombrar un e-NCF distinto. Sin e-NCF esperado, o sin uno
    /// legible en la evidencia, corresponde.
    /// </summary>
    public static bool CorrespondeAEncf(CertificacionEvidenciaDto evidencia, string encf)
    {
        if (evidencia == null) return false;
        if (string.IsNullOrWhiteSpace(encf)) return true;
        string esperado = encf.Trim();

        bool esXml = (evidencia.ContentType ?? string.Empty).IndexOf("xml", StringComparison.OrdinalIgnoreCase) >= 0
                     || (evidencia.NombreArchivo ?? string.Empty).EndsWith(".xml", StringComparison.OrdinalIgnoreCase);
        if (esXml)
        {
            string? delXml = ExtraerEncfDeXml(evidencia.ContenidoRaw);
            return string.IsNullOrWhiteSpace(delXml) || string.Equals(delXml, esperado, StringComparison.OrdinalIgnoreCase);
        }

        var enNombre = PatronEncf.Match(evidencia.NombreArchivo ?? string.Empty);
        return !enNombre.Success || string.Equals(enNombre.Value, esperado, StringComparison.OrdinalIgnoreCase);
    }

    /// <summary>El valor del primer elemento eNCF del XML, o null si no es XML o no lo tiene.</summary>
    public static string? ExtraerEncfDeXml(byte[] xml)
    {
        if (xml == null || xml.Length == 0) return null;
        try
        {
            using var ms = new MemoryStream(xml, writable: false);
            using var reader = XmlReader.Create(ms, new XmlReaderSettings { DtdProcessing = DtdProcessing.Prohibit, IgnoreComments = true });
            while (reader.Read())
            {
                if (reader.NodeType == XmlNodeType.Element && string.Equals(reader.LocalName, "eNCF", StringComparison.OrdinalIgnoreCase))
                {
                    string valor = reader.ReadElementContentAsString().Trim();
                    return valor.Length > 0 ? valor : null;
                }
            }
        }
        catch (XmlException)
        {
        }
        return null;
    }
}
