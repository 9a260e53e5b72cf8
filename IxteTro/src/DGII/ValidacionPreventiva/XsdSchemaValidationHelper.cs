/*
 * Validates e-CF XML text against an XSD chosen by its integer type number and returns the
 * problems as strings instead of throwing. ValidarXml gets the schema from
 * ObtenerEsquemaCompilado, which finds the file through ResolverRutaXsd, compiles it once and
 * keeps it in a process-wide cache keyed by type. When the omit flag is on, placeholder
 * FechaHoraFirma and Signature elements are first injected by PrepararXmlParaValidacionPreventiva,
 * and the event handler drops signature-related messages raised at those nodes. LimpiarCache
 * empties the cache so later calls recompile from disk.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Text.RegularExpressions;
using System.Xml;
using System.Xml.Schema;
using System.IO;

namespace IxteTro.DGII.ValidacionPreventiva;

public static class XsdSchemaValidationHelper
{
    /// <summary>
    /// Used both to replace an empty FechaHoraFirma and to add one when absent, so an unsigned
    /// document can still satisfy the element's presence.
    /// </summary>
    private const string DummyFechaHoraFirma = "<FechaHoraFirma>01-01-2026 00:00:00</FechaHoraFirma>";
    /// <summary>
    /// Minimal xmldsig element with empty children; when the flag is on, messages reported at its
    /// xmldsig-namespace nodes are discarded by the handler in ValidarXml.
    /// </summary>
    private const string DummySignature = "<Signature xmlns=\"http://www.w3.org/2000/09/xmldsig#\"><SignedInfo/><SignatureValue/></Signature>";

    /// <summary>
    /// Obtiene o compila de forma thread-safe el esquema XSD compilado para un tipo de comprobante fiscal electrónico (e-CF).
    /// </summary>
    public static XmlSchemaSet ObtenerEsquemaCompilado(int tipoNCF, string? rutaBasePersonalizada = null)
    {
        // Lock-free fast path; the lock below is only taken when this type is not yet cached.
        if (_schemaCache.TryGetValue(tipoNCF, out var cached))
        {
            return cached;
        }

        lock (_compileLock)
        {
            // Checked again inside the lock because another thread may have compiled and stored
            // this type while this one waited.
            if (_schemaCache.TryGetValue(tipoNCF, out cached))
            {
                return cached;
            }

            string? rutaXsd = ResolverRutaXsd(tipoNCF, rutaBasePersonalizada);
            // A null path from ResolverRutaXsd ends here as FileNotFoundException; ValidarXml
            // catches it and reports it as one error string.
            if (string.IsNullOrEmpty(rutaXsd) || !File.Exists(rutaXsd))
            {
                throw new FileNotFoundException($"No se encontró el archivo de esquema XSD para el e-CF tipo {tipoNCF}.", rutaXsd);
            }

            var schemaSet = new XmlSchemaSet();
            // Compile errors become exceptions, so a broken schema never reaches the cache;
            // warnings are ignored.
            schemaSet.ValidationEventHandler += delegate (object? sender, ValidationEventArgs args)
            {
                if (args.Severity == XmlSeverityType.Error)
                {
                    throw new XmlSchemaException("Error al compilar el esquema XSD '" + Path.GetFileName(rutaXsd) + "': " + args.Message, args.Exception);
                }
            };

            // A null namespace takes the target namespace declared inside the XSD file.
            schemaSet.Add(null, rutaXsd);
            schemaSet.Compile();

            // Stored only after Compile succeeds, so a failed compile is retried on the next call.
            _schemaCache[tipoNCF] = schemaSet;
            return schemaSet;
        }
    }

    /// <summary>
    /// Valida el contenido de un documento XML firmado o sin firmar y retorna la lista de errores detectados.
    /// </summary>
    public static (bool IsValid, List<string> Errors) ValidarXml(string xmlContent, int tipoNCF, string? rutaBasePersonalizada = null, bool omitirFirmaYFechaHoraFirma = true)
    {
        var errores = new List<string>();
        // Returns before any schema lookup, so empty input never touches the file system.
        if (string.IsNullOrWhiteSpace(xmlContent))
        {
            errores.Add("El contenido XML está vacío o es nulo.");
            return (false, errores);
        }

        try
        {
            var schemaSet = ObtenerEsquemaCompilado(tipoNCF, rutaBasePersonalizada);
            var settings = new XmlReaderSettings
            {
                ValidationType = ValidationType.Schema,
                Schemas = schemaSet,
                ValidationFlags = XmlSchemaValidationFlags.ReportValidationWarnings | XmlSchemaValidationFlags.ProcessIdentityConstraints
            };

            // Runs for each event raised while the loop below reads; warnings are recorded too, so
            // a warning alone makes IsValid false.
            settings.ValidationEventHandler += delegate (object? sender, ValidationEventArgs args)
            {
                if (args.Severity == XmlSeverityType.Error || args.Severity == XmlSeverityType.Warning)
                {
                    string msg = args.Message ?? string.Empty;
                    // With the flag on, a message that mentions FechaHoraFirma, Signature,
                    // xmldsig or ##any is dropped only when it is about a FechaHoraFirma or
                    // xmldsig node; one about any other node is kept.
                    if (omitirFirmaYFechaHoraFirma && EsErrorRelacionadoAFirmaODigital(msg)
                        && sender is XmlReader nodoActual
                        && (string.Equals(nodoActual.LocalName, "FechaHoraFirma", StringComparison.Ordinal)
                            || string.Equals(nodoActual.NamespaceURI, "http://www.w3.org/2000/09/xmldsig#", StringComparison.Ordinal)))
                    {
                        return;
                    }
                    // Position falls back to 0 when the event carries no exception.
                    errores.Add($"[Línea {args.Exception?.LineNumber ?? 0}, Pos {args.Exception?.LinePosition ?? 0}] {msg}");
                }
            };

            // With the flag off the text is validated exactly as given, so missing signature parts
            // are reported.
            string xmlAValidar = omitirFirmaYFechaHoraFirma ? PrepararXmlParaValidacionPreventiva(xmlContent) : xmlContent;

            using var stringReader = new StringReader(xmlAValidar);
            using var xmlReader = XmlReader.Create(stringReader, settings);
            // Validation happens only as nodes are read, so the reader must be driven to the end.
            while (xmlReader.Read()) { }
        }
        catch (Exception ex)
        {
            // Any failure, such as a missing schema, a compile error or malformed XML, adds one
            // entry; messages already collected stay in the list.
            errores.Add("Error crítico durante la validación contra XSD: " + ex.Message);
        }

        return (errores.Count == 0, errores);
    }

    /// <summary>
    /// Inserta elementos ficticios de FechaHoraFirma y Signature en el XML
    /// si están ausentes, para permitir que el parser XSD valide la estructura del resto del documento.
    /// </summary>
    private static string PrepararXmlParaValidacionPreventiva(string xmlContent)
    {
        if (string.IsNullOrWhiteSpace(xmlContent))
        {
            return xmlContent;
        }

        string modificado = xmlContent;

        // A self-closing element, for example an empty FechaHoraFirma with only attributes,
        // becomes the placeholder.
        modificado = Regex.Replace(
            modificado,
            @"<FechaHoraFirma\b[^>]*/>",
            DummyFechaHoraFirma,
            RegexOptions.IgnoreCase);

        // An element with only whitespace inside is replaced too; one holding text is left
        // untouched.
        modificado = Regex.Replace(
            modificado,
            @"<FechaHoraFirma\b[^>]*>\s*</FechaHoraFirma>",
            DummyFechaHoraFirma,
            RegexOptions.IgnoreCase);

        // Checked after the replacements, so any remaining FechaHoraFirma, filled or placeholder,
        // counts as present.
        bool tieneFechaHoraFirma = Regex.IsMatch(
            modificado,
            @"<FechaHoraFirma\b",
            RegexOptions.IgnoreCase);

        // An optional prefix such as ds: is accepted; the word boundary keeps SignatureValue or
        // SignedInfo from counting as Signature.
        bool tieneSignature = Regex.IsMatch(
            modificado,
            @"<(?:[a-zA-Z0-9_]+:)?Signature\b",
            RegexOptions.IgnoreCase);

        // RightToLeft finds the last closing ECF tag, so injected elements land just before the
        // root closes; with no such tag nothing is injected.
        Match closingMatch = Regex.Match(
            modificado,
            @"</(?:[a-zA-Z0-9_]+:)?ECF>",
            RegexOptions.IgnoreCase | RegexOptions.RightToLeft);

        if (closingMatch.Success)
        {
            int insertIndex = closingMatch.Index;
            string inject = string.Empty;

            if (!tieneFechaHoraFirma)
            {
                // FechaHoraFirma is appended before Signature, so when both are missing they
                // appear in that order.
                inject += DummyFechaHoraFirma;
            }

            if (!tieneSignature)
            {
                inject += DummySignature;
            }

            if (!string.IsNullOrEmpty(inject))
            {
                modificado = modificado.Substring(0, insertIndex)
                           + inject
                           + modificado.Substring(insertIndex);
            }
        }

        return modificado;
    }

    /// <summary>
    /// True when the message contains any of the four markers, case-insensitively; an empty or
    /// blank message is never treated as related.
    /// </summary>
    private static bool EsErrorRelacionadoAFirmaODigital(string mensaje)
    {
        if (string.IsNullOrWhiteSpace(mensaje))
        {
            return false;
        }

        return mensaje.IndexOf("FechaHoraFirma", StringComparison.OrdinalIgnoreCase) >= 0
            || mensaje.IndexOf("Signature", StringComparison.OrdinalIgnoreCase) >= 0
            || mensaje.IndexOf("xmldsig", StringComparison.OrdinalIgnoreCase) >= 0
            || mensaje.IndexOf("##any", StringComparison.OrdinalIgnoreCase) >= 0;
    }

    /// <summary>
    /// Resuelve de forma dinámica la ruta física del archivo XSD en el entorno del servidor o estación de trabajo.
    /// </summary>
    public static string? ResolverRutaXsd(int tipoNCF, string? rutaBasePersonalizada = null)
    {
        // For type 31 this looks for "e-CF 31 v.1.0.xsd".
        string fileName = $"e-CF {tipoNCF} v.1.0.xsd";
        var searchPaths = new List<string>();

        // A caller-supplied base is searched first, so it wins over every built-in location.
        if (!string.IsNullOrWhiteSpace(rutaBasePersonalizada))
        {
            searchPaths.Add(rutaBasePersonalizada);
        }

        string appBase = AppDomain.CurrentDomain.BaseDirectory;
        searchPaths.Add(Path.Combine(appBase, "DGIIDocs"));
        // Three and four levels above the application base, then a fixed absolute directory.
        searchPaths.Add(Path.Combine(appBase, "..", "..", "..", "DGIIDocs"));
        searchPaths.Add(Path.Combine(appBase, "..", "..", "..", "..", "DGIIDocs"));
        searchPaths.Add(@"j:\VELTEVELREPO\VelreFenERP\DGIIDocs");

        foreach (var basePath in searchPaths)
        {
            try
            {
                if (Directory.Exists(basePath))
                {
                    var fullPath = Path.Combine(basePath, fileName);
                    if (File.Exists(fullPath))
                    {
                        // The first directory holding the file wins, and its absolute path is
                        // returned.
                        return Path.GetFullPath(fullPath);
                    }
                }
            }
            catch
            {
                // Ignorar permisos o rutas inválidas
            }
        }

        // Null when no candidate has the file; the caller turns this into FileNotFoundException.
        return null;
    }

    /// <summary>
    /// Limpia la caché de esquemas compilados en memoria.
    /// </summary>
    public static void LimpiarCache()
    {
        // Does not take the compile lock; each type is recompiled from disk the next time it is
        // requested.
        _schemaCache.Clear();
    }

    /// <summary>
    /// Keyed only by type, so once a type is cached a different rutaBasePersonalizada for that type
    /// still returns the cached schema.
    /// </summary>
    private static readonly ConcurrentDictionary<int, XmlSchemaSet> _schemaCache = new ConcurrentDictionary<int, XmlSchemaSet>();
    /// <summary>
    /// One lock for all types, so compilations run one at a time.
    /// </summary>
    private static readonly object _compileLock = new object();
}
