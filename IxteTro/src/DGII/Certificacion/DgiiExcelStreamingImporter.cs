/*
 * Turns a certification workbook (XLSX) or CSV export into one DgiiImportacionResultado. The
 * result holds test cases, RFCE summary rows, detected third parties and products, note
 * dependencies and validation messages. Importar hashes the bytes, picks the CSV or XLSX path by
 * extension or content sniffing, and fills resultado.Casos and resultado.RfceFilas. The XLSX path
 * loads shared strings, date styles and sheet locations first, then streams worksheet rows through
 * callbacks into ParseEcfRow and ParseRfceRow, or into the three-sheet normalized template reader.
 * Every path turns its header row into a column-to-HeaderToken map, so headers like MontoPago[2]
 * or CodigoItem[1][3] become a canonical name plus indices. PostProcesarResultado runs only after
 * all rows are loaded, because correlation, grouping, deduplication and validation need the
 * complete lists.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Security.Cryptography;
using System.Text;
using System.Text.RegularExpressions;
using System.Xml;

namespace IxteTro.DGII.Certificacion;

/// <summary>
/// Holds no instance fields. All working state lives in the locals of one Importar call, and the
/// only static member is the compiled header regex.
/// </summary>
public sealed class DgiiExcelStreamingImporter
{
    /// <summary>
    /// One parsed header cell. Raw keeps the trimmed text, CanonicalName the lower-cased base name,
    /// and Index1 and Index2 the first and second bracketed numbers, or null when absent. For
    /// 'MontoPago[2]' the token is montopago, 2 and null. ParseEcfRow routes each cell by which of
    /// these indices are present.
    /// </summary>
    private sealed class HeaderToken
    {
        public string Raw { get; init; } = string.Empty;
        public string CanonicalName { get; init; } = string.Empty;
        public int? Index1 { get; init; }
        public int? Index2 { get; init; }
    }

    /// <summary>
    /// Pairs a sheet's display name from workbook.xml with the zip entry path of its XML part. The
    /// path comes from the relationships file or from the sheetN fallback.
    /// </summary>
    private sealed class WorksheetLocation
    {
        public string Name { get; init; } = string.Empty;
        public string EntryPath { get; init; } = string.Empty;
    }

    /// <summary>
    /// Positions in the cellXfs list whose number format counts as a date. A cell's s attribute is
    /// looked up here to decide whether a numeric value is rewritten as dd-MM-yyyy.
    /// </summary>
    private sealed class SheetStyleContext
    {
        public HashSet<int> DateStyleIndices { get; } = new();
    }

    /// <summary>
    /// secondaryRfceCsvBytes is read only on the CSV path; XLSX input takes its RFCE rows from its
    /// own RFCE sheet. Throws ArgumentException for null or empty bytes and NotSupportedException
    /// when neither format is recognized. The format-specific importers throw InvalidDataException
    /// when required rows or sheets are absent.
    /// </summary>
    public DgiiImportacionResultado Importar(byte[] fileBytes, string fileName, byte[]? secondaryRfceCsvBytes = null)
    {
        if (fileBytes == null || fileBytes.Length == 0)
        {
            throw new ArgumentException("El archivo de certificación DGII está vacío.", nameof(fileBytes));
        }

        // A blank name falls back to a default .xlsx name; otherwise only the file-name part is
        // kept. For example, 'dir/casos.CSV' becomes 'casos.CSV', and its extension is compared
        // lower-cased.
        string nombreNormalizado = string.IsNullOrWhiteSpace(fileName) ? "certificacion_dgii.xlsx" : Path.GetFileName(fileName.Trim());
        string extension = Path.GetExtension(nombreNormalizado).ToLowerInvariant();
        // Lowercase hex hash of the exact bytes received, stored in the result next to the raw
        // bytes.
        string sha256 = ComputeSha256Hex(fileBytes);

        DgiiImportacionResultado resultado = new()
        {
            ArchivoNombre = nombreNormalizado,
            ArchivoSha256 = sha256,
            ArchivoRaw = fileBytes
        };

        // CSV is tested first. A .csv name selects the CSV parser whatever the content, and a text
        // header naming a known column selects it whatever the extension. ZIP detection runs only
        // when both tests fail.
        if (extension == ".csv" || LooksLikeTextCsv(fileBytes))
        {
            resultado.ArchivoFormato = "DGII_CSV";
            ImportarDesdeCsv(fileBytes, secondaryRfceCsvBytes, resultado);
        }
        else if (extension == ".xlsx" || LooksLikeZip(fileBytes))
        {
            // ArchivoFormato is set inside the XLSX importer because it depends on which sheets
            // the workbook contains.
            ImportarDesdeXlsxStreaming(fileBytes, resultado);
        }
        else
        {
            throw new NotSupportedException($"Formato de archivo no soportado para importación DGII: '{extension}'. Use .xlsx o .csv.");
        }

        // Must come after all rows are parsed, since RFCE matching, dependency resolution and
        // third-party and product deduplication look across the whole case list.
        PostProcesarResultado(resultado);
        return resultado;
    }

    /// <summary>
    /// Checks the two signature bytes that open every ZIP package, and XLSX is a ZIP package. The
    /// length test guards the indexing and rejects files shorter than four bytes.
    /// </summary>
    private static bool LooksLikeZip(byte[] bytes) => bytes.Length >= 4 && bytes[0] == 0x50 && bytes[1] == 0x4B;
    /// <summary>
    /// Sniffs the first 256 bytes, decoded as UTF-8, for either of two column names expected in the
    /// header row. ZIP content is excluded first, so binary data that happens to contain those
    /// letters is not taken as CSV. A CSV whose header has other names, or has them past byte 256,
    /// is recognized only by its .csv extension.
    /// </summary>
    private static bool LooksLikeTextCsv(byte[] bytes)
    {
        if (LooksLikeZip(bytes)) return false;
        string header = Encoding.UTF8.GetString(bytes, 0, Math.Min(bytes.Length, 256));
        return header.Contains("CasoPrueba", StringComparison.OrdinalIgnoreCase) ||
               header.Contains("TipoeCF", StringComparison.OrdinalIgnoreCase);
    }
    /// <summary>
    /// Returns 64 lowercase hex characters, two per hash byte via the x2 format; for example, byte
    /// 0x0A is written as '0a'.
    /// </summary>
    public static string ComputeSha256Hex(byte[] bytes)
    {
        using var sha256 = SHA256.Create();
        byte[] hash = sha256.ComputeHash(bytes);
        StringBuilder sb = new(hash.Length * 2);
        foreach (byte b in hash) sb.Append(b.ToString("x2", CultureInfo.InvariantCulture));
        return sb.ToString();
    }

    /// <summary>
    /// Shared null test for every cell and parse helper. Null, empty or whitespace text counts as
    /// no value, and so do the markers '#e' and 'NULL' in any letter case. Cells that match are
    /// dropped before they reach the row parsers, so a column filled with '#e' behaves exactly like
    /// an empty one.
    /// </summary>
    public static bool EsValorNuloDgii(string? rawValue)
    {
        if (string.IsNullOrWhiteSpace(rawValue)) return true;
        string trimmed = rawValue.Trim();
        return string.Equals(trimmed, "#e", StringComparison.OrdinalIgnoreCase) || 
               string.Equals(trimmed, "NULL", StringComparison.OrdinalIgnoreCase);
    }

    /// <summary>
    /// Splits a header into a base name of letters, digits and underscores, plus up to two
    /// bracketed integers. The lazy base with an anchored end gives groups CodigoItem, 1 and 2 for
    /// 'CodigoItem[1][2]', and only group 1 for 'Total'. Headers with spaces, dots or other
    /// characters don't match; BuildHeaderMap skips them, so their columns are never read.
    /// </summary>
    private static readonly Regex HeaderIndexRegex = new(
        @"^([A-Za-z0-9_]+?)(?:\[(\d+)\])?(?:\[(\d+)\])?$",
        RegexOptions.Compiled);

    /// <summary>
    /// Shared strings, date styles and sheet locations are loaded before any worksheet because
    /// every cell read depends on them. Sheet choice decides the format. An ECF sheet means the
    /// official layout, with RFCE optional. Without ECF, both CASOS and DETALLES must exist for the
    /// normalized template. Anything else is rejected.
    /// </summary>
    private static void ImportarDesdeXlsxStreaming(byte[] fileBytes, DgiiImportacionResultado resultado)
    {
        // The stream is read-only over the caller's array. leaveOpen keeps the archive from
        // closing it, and the using on ms disposes it afterwards.
        using var ms = new MemoryStream(fileBytes, writable: false);
        using var zip = new ZipArchive(ms, ZipArchiveMode.Read, leaveOpen: true);

        var sharedStrings = LoadSharedStringsStreaming(zip);
        var styles = LoadDateStylesStreaming(zip);
        var sheets = ResolveWorksheetLocations(zip);

        // Lookups trim sheet names and ignore case, so a sheet named ' ecf ' still counts as ECF.
        var ecfSheet = FindSheet(sheets, "ECF");
        var rfceSheet = FindSheet(sheets, "RFCE");
        var casosSheet = FindSheet(sheets, "CASOS");
        var detallesSheet = FindSheet(sheets, "DETALLES");

        if (ecfSheet != null)
        {
            resultado.ArchivoFormato = "DGII_XLSX";
            ParseEcfWorksheetStreaming(zip, ecfSheet.EntryPath, sharedStrings, styles, resultado);
            // RFCE rows are read after ECF. Their order in the result does not matter, because
            // matching to cases happens later in PostProcesarResultado.
            if (rfceSheet != null)
            {
                ParseRfceWorksheetStreaming(zip, rfceSheet.EntryPath, sharedStrings, styles, resultado);
            }
        }
        else if (casosSheet != null && detallesSheet != null)
        {
            resultado.ArchivoFormato = "VELREFEN_NORMALIZADO";
            ParseNormalizedTemplateStreaming(zip, sheets, sharedStrings, styles, resultado);
        }
        else
        {
            throw new InvalidDataException("El archivo Excel no contiene una hoja 'ECF' en formato oficial DGII ni hojas normalizadas 'CASOS'/'DETALLES'.");
        }
    }

    /// <summary>
    /// Returns the first sheet whose trimmed name equals the given name, ignoring case, or null.
    /// When two sheets differ only in case or padding, the earlier one in workbook order wins.
    /// </summary>
    private static WorksheetLocation? FindSheet(List<WorksheetLocation> sheets, string name)
    {
        return sheets.FirstOrDefault(s => string.Equals(s.Name.Trim(), name, StringComparison.OrdinalIgnoreCase));
    }

    /// <summary>
    /// Builds the shared string table in file order, so the index stored in a cell of type 's' is a
    /// list position. Each si element adds one entry, made by joining the text of every t element
    /// inside it, so rich text split into runs comes back as one string. Without a sharedStrings
    /// part the list is empty, and every shared-string cell then reads as null.
    /// </summary>
    private static List<string> LoadSharedStringsStreaming(ZipArchive zip)
    {
        var strings = new List<string>(capacity: 4096);
        var entry = GetEntryCaseInsensitive(zip, "xl/sharedStrings.xml");
        if (entry == null) return strings;

        using var stream = entry.Open();
        // IgnoreWhitespace stays off, so a t element holding only spaces still yields those spaces
        // instead of an empty string.
        using var reader = XmlReader.Create(stream, new XmlReaderSettings { IgnoreWhitespace = false });
        while (reader.Read())
        {
            if (reader.NodeType == XmlNodeType.Element && reader.LocalName == "si")
            {
                // ReadSubtree keeps the inner loop inside this si. Disposing it leaves the outer
                // reader on the element's end, so the outer loop goes on to the next si.
                using var subtree = reader.ReadSubtree();
                var siBuilder = new StringBuilder();
                while (subtree.Read())
                {
                    if (subtree.NodeType == XmlNodeType.Element && subtree.LocalName == "t")
                    {
                        siBuilder.Append(subtree.ReadElementContentAsString());
                    }
                }
                strings.Add(siBuilder.ToString());
            }
        }
        return strings;
    }

    /// <summary>
    /// Collects custom numFmt codes by id, and the numFmtId of each xf inside cellXfs in document
    /// order; an xf's position is the style index that cells reference through their s attribute.
    /// After the scan, a position is marked as a date when its format id is a built-in date id, or
    /// a custom format whose code contains date letters.
    /// </summary>
    private static SheetStyleContext LoadDateStylesStreaming(ZipArchive zip)
    {
        var context = new SheetStyleContext();
        var entry = GetEntryCaseInsensitive(zip, "xl/styles.xml");
        if (entry == null) return context;

        var customDateFormats = new Dictionary<int, string>();
        var xfNumFmtIds = new List<int>();
        // Tracks whether the reader is inside cellXfs, so xf elements under other parents, such as
        // cellStyleXfs, are not counted.
        bool inCellXfs = false;

        using var stream = entry.Open();
        using var reader = XmlReader.Create(stream, new XmlReaderSettings { IgnoreWhitespace = true });

        while (reader.Read())
        {
            if (reader.NodeType == XmlNodeType.Element)
            {
                if (reader.LocalName == "numFmt")
                {
                    // numFmt entries without a parsable id, or with an empty code, are ignored. A
                    // later entry with the same id overwrites the earlier one.
                    string idAttr = reader.GetAttribute("numFmtId") ?? string.Empty;
                    string codeAttr = reader.GetAttribute("formatCode") ?? string.Empty;
                    if (int.TryParse(idAttr, NumberStyles.Integer, CultureInfo.InvariantCulture, out int id) && !string.IsNullOrEmpty(codeAttr))
                    {
                        customDateFormats[id] = codeAttr;
                    }
                }
                else if (reader.LocalName == "cellXfs")
                {
                    // A self-closing cellXfs has no end element, so the flag is raised only when
                    // children can follow.
                    inCellXfs = !reader.IsEmptyElement;
                }
                else if (inCellXfs && reader.LocalName == "xf")
                {
                    // An xf without a usable numFmtId is recorded as 0 instead of being skipped,
                    // so list positions keep lining up with style indices.
                    string idAttr = reader.GetAttribute("numFmtId") ?? "0";
                    int fmtId = int.TryParse(idAttr, NumberStyles.Integer, CultureInfo.InvariantCulture, out int parsed) ? parsed : 0;
                    xfNumFmtIds.Add(fmtId);
                }
            }
            else if (reader.NodeType == XmlNodeType.EndElement && reader.LocalName == "cellXfs")
            {
                inCellXfs = false;
            }
        }

        // Example: if cellXfs lists format ids 0, 14 and 164, and numFmt 164 has the code
        // 'dd/mm/yyyy', then style indices 1 and 2 become date styles and index 0 does not.
        for (int i = 0; i < xfNumFmtIds.Count; i++)
        {
            int fmtId = xfNumFmtIds[i];
            bool isDate = IsBuiltInDateFormat(fmtId) ||
                          (customDateFormats.TryGetValue(fmtId, out string? custom) && IsCustomDateFormat(custom));
            if (isDate) context.DateStyleIndices.Add(i);
        }

        return context;
    }

    /// <summary>
    /// The two inclusive id ranges checked here are the built-in formats this importer treats as
    /// dates. Any other built-in id is read as a plain number.
    /// </summary>
    private static bool IsBuiltInDateFormat(int numFmtId)
    {
        return (numFmtId >= 14 && numFmtId <= 22) || (numFmtId >= 45 && numFmtId <= 47);
    }

    /// <summary>
    /// Removes quoted literals, bracketed sections and backslash-escaped characters before
    /// searching. So '[Red]0.00' is not taken as a date for the d in Red, nor is '"Day" 0'. What
    /// remains counts as a date when it contains y or d in either case; a time-only code such as
    /// 'hh:mm' has neither and stays numeric.
    /// </summary>
    private static bool IsCustomDateFormat(string formatCode)
    {
        if (string.IsNullOrWhiteSpace(formatCode)) return false;
        string stripped = Regex.Replace(formatCode, @"""[^""]*""|\[[^\]]*\]|\\.", "");
        return stripped.IndexOfAny(new[] { 'y', 'Y', 'd', 'D' }) >= 0;
    }

    /// <summary>
    /// Reads the workbook relationships first, so each sheet's r:id can be mapped to its part, then
    /// walks the sheet elements in workbook order. Targets are turned to forward slashes and forced
    /// under xl/, so 'worksheets/sheet2.xml' and '/xl/worksheets/sheet2.xml' both become
    /// 'xl/worksheets/sheet2.xml'. A sheet whose id does not resolve falls back to
    /// xl/worksheets/sheetN.xml, using its 1-based position. Without workbook.xml the list is
    /// empty, and the caller then rejects the file.
    /// </summary>
    private static List<WorksheetLocation> ResolveWorksheetLocations(ZipArchive zip)
    {
        // Relationship ids are matched ignoring case.
        var relationships = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
        var relsEntry = GetEntryCaseInsensitive(zip, "xl/_rels/workbook.xml.rels");
        if (relsEntry != null)
        {
            using var stream = relsEntry.Open();
            using var reader = XmlReader.Create(stream, new XmlReaderSettings { IgnoreWhitespace = true });
            while (reader.Read())
            {
                if (reader.NodeType == XmlNodeType.Element && reader.LocalName == "Relationship")
                {
                    string id = reader.GetAttribute("Id") ?? string.Empty;
                    string target = reader.GetAttribute("Target") ?? string.Empty;
                    if (!string.IsNullOrWhiteSpace(id) && !string.IsNullOrWhiteSpace(target))
                    {
                        string normTarget = target.Trim().Replace('\\', '/').TrimStart('/');
                        if (!normTarget.StartsWith("xl/", StringComparison.OrdinalIgnoreCase))
                            normTarget = "xl/" + normTarget;
                        relationships[id] = normTarget;
                    }
                }
            }
        }

        var locations = new List<WorksheetLocation>();
        var workbookEntry = GetEntryCaseInsensitive(zip, "xl/workbook.xml");
        if (workbookEntry == null) return locations;

        using (var stream = workbookEntry.Open())
        using (var reader = XmlReader.Create(stream, new XmlReaderSettings { IgnoreWhitespace = true }))
        {
            // One position counter feeds both default names such as Sheet3 and the fallback part
            // path.
            int index = 1;
            while (reader.Read())
            {
                if (reader.NodeType == XmlNodeType.Element && reader.LocalName == "sheet")
                {
                    string name = reader.GetAttribute("name") ?? $"Sheet{index}";
                    // The prefixed attribute is tried first. The namespaced lookup covers
                    // workbooks that bind the relationships namespace to another prefix.
                    string rId = reader.GetAttribute("r:id") ?? reader.GetAttribute("id", "http://schemas.openxmlformats.org/officeDocument/2006/relationships") ?? string.Empty;

                    string entryPath;
                    if (!string.IsNullOrWhiteSpace(rId) && relationships.TryGetValue(rId, out string? mappedPath))
                    {
                        entryPath = mappedPath;
                    }
                    else
                    {
                        entryPath = $"xl/worksheets/sheet{index}.xml";
                    }

                    locations.Add(new WorksheetLocation { Name = name, EntryPath = entryPath });
                    index++;
                }
            }
        }
        return locations;
    }

    /// <summary>
    /// Tries the exact entry name first, then scans all entries, turning backslashes into slashes
    /// and ignoring case. That way names written like 'XL\Workbook.xml' are still found. Returns
    /// null when nothing matches, and every caller treats that as an absent part.
    /// </summary>
    private static ZipArchiveEntry? GetEntryCaseInsensitive(ZipArchive zip, string path)
    {
        var exact = zip.GetEntry(path);
        if (exact != null) return exact;
        return zip.Entries.FirstOrDefault(e => string.Equals(e.FullName.Replace('\\', '/'), path, StringComparison.OrdinalIgnoreCase));
    }

    /// <summary>
    /// Hands rows to onRow one at a time instead of holding the whole sheet. Each call passes the
    /// 1-based row number and a sparse map from 0-based column index to trimmed value. Cells that
    /// are empty or null markers are left out, and a row left with no cells is not reported, so
    /// callers never see blank rows. A missing part produces no calls. Each row gets a new
    /// dictionary, so a caller may keep the one it receives.
    /// </summary>
    private static void StreamWorksheetRows(ZipArchive zip, string entryPath, List<string> sharedStrings, SheetStyleContext styles, Action<int, Dictionary<int, string>> onRow)
    {
        var entry = GetEntryCaseInsensitive(zip, entryPath);
        // A missing worksheet part is not an error here; the sheet simply yields no rows.
        if (entry == null) return;

        using var stream = entry.Open();
        using var reader = XmlReader.Create(stream, new XmlReaderSettings { IgnoreWhitespace = true });

        int currentPhysicalRow = 0;
        int currentColIndex = 0;
        Dictionary<int, string>? currentCells = null;

        while (reader.Read())
        {
            if (reader.NodeType == XmlNodeType.Element && reader.LocalName == "row")
            {
                string rString = reader.GetAttribute("r") ?? string.Empty;
                // Uses the row's r attribute when present; otherwise the row is one past the
                // previous row. Example: rows with r=1, then r=5, then one without r, are numbered
                // 1, 5 and 6. The ECF and RFCE readers take physical row 1 as their header.
                currentPhysicalRow = int.TryParse(rString, NumberStyles.Integer, CultureInfo.InvariantCulture, out int r) ? r : currentPhysicalRow + 1;
                // The column position resets for each row, so cells without a reference are
                // counted from column A.
                currentColIndex = 0;

                if (!reader.IsEmptyElement)
                {
                    currentCells = new Dictionary<int, string>();
                    using var rowSubtree = reader.ReadSubtree();
                    while (rowSubtree.Read())
                    {
                        if (rowSubtree.NodeType == XmlNodeType.Element && rowSubtree.LocalName == "c")
                        {
                            string refAttr = rowSubtree.GetAttribute("r") ?? string.Empty;
                            // A reference like 'C7' gives column 2. Without a reference, the cell
                            // takes the position after the previous one, so omitted references
                            // continue from the last explicit one.
                            int colIdx = !string.IsNullOrWhiteSpace(refAttr) ? ParseColumnIndex(refAttr) : currentColIndex;
                            currentColIndex = colIdx + 1;

                            string typeAttr = rowSubtree.GetAttribute("t") ?? string.Empty;
                            string sAttr = rowSubtree.GetAttribute("s") ?? string.Empty;
                            // -1 marks a cell without a style, and it never matches a date style.
                            int styleIdx = int.TryParse(sAttr, NumberStyles.Integer, CultureInfo.InvariantCulture, out int sParsed) ? sParsed : -1;

                            // Self-closing cells carry no value and are skipped, but they have
                            // already moved the column position forward.
                            if (!rowSubtree.IsEmptyElement)
                            {
                                string? val = ReadCellValue(rowSubtree, typeAttr, styleIdx, sharedStrings, styles);
                                if (!EsValorNuloDgii(val))
                                {
                                    // Values are trimmed here, so downstream parsers never see
                                    // leading or trailing spaces. A later cell with the same
                                    // column index overwrites an earlier one.
                                    currentCells[colIdx] = val!.Trim();
                                }
                            }
                        }
                    }
                    // Drops rows in which every cell was empty or a null marker.
                    if (currentCells.Count > 0)
                    {
                        onRow(currentPhysicalRow, currentCells);
                    }
                }
            }
        }
    }

    /// <summary>
    /// Reads v and any inline is/t text from the cell, then decides by the t attribute. Inline
    /// strings return the joined text; shared strings look up the index; booleans become '1' or
    /// '0'; formula strings and errors return v as written. Every other cell is taken as numeric
    /// and returned as its raw invariant-culture text. The exception is a date-styled number inside
    /// a bounded serial range, which becomes a dd-MM-yyyy string. Returns null when a shared index
    /// is missing or out of range.
    /// </summary>
    private static string? ReadCellValue(XmlReader cellReader, string cellType, int styleIdx, List<string> sharedStrings, SheetStyleContext styles)
    {
        string? rawV = null;
        string? inlineStr = null;

        using (var subtree = cellReader.ReadSubtree())
        {
            while (subtree.Read())
            {
                if (subtree.NodeType == XmlNodeType.Element)
                {
                    if (subtree.LocalName == "v")
                    {
                        rawV = subtree.ReadElementContentAsString();
                    }
                    else if (subtree.LocalName == "is")
                    {
                        using var isSubtree = subtree.ReadSubtree();
                        var sb = new StringBuilder();
                        while (isSubtree.Read())
                        {
                            if (isSubtree.NodeType == XmlNodeType.Element && isSubtree.LocalName == "t")
                            {
                                sb.Append(isSubtree.ReadElementContentAsString());
                            }
                        }
                        inlineStr = sb.ToString();
                    }
                }
            }
        }

        if (string.Equals(cellType, "inlineStr", StringComparison.OrdinalIgnoreCase))
        {
            return inlineStr;
        }
        if (string.Equals(cellType, "s", StringComparison.OrdinalIgnoreCase))
        {
            if (int.TryParse(rawV, NumberStyles.Integer, CultureInfo.InvariantCulture, out int sharedIdx) &&
                sharedIdx >= 0 && sharedIdx < sharedStrings.Count)
            {
                return sharedStrings[sharedIdx];
            }
            return null;
        }
        if (string.Equals(cellType, "b", StringComparison.OrdinalIgnoreCase))
        {
            // Only the literal '1' is true; anything else, including a missing v, is written as
            // '0'.
            return rawV == "1" ? "1" : "0";
        }
        if (string.Equals(cellType, "str", StringComparison.OrdinalIgnoreCase) ||
            string.Equals(cellType, "e", StringComparison.OrdinalIgnoreCase))
        {
            return rawV;
        }

        // Only untyped, numeric cells reach this point, and the cell's style must be one recorded
        // as a date.
        if (!string.IsNullOrWhiteSpace(rawV) && styleIdx >= 0 && styles.DateStyleIndices.Contains(styleIdx))
        {
            // Conversion happens only for serial values strictly between 10000 and 100000. A
            // date-styled cell holding 5 or 250000 is returned unchanged as '5' or '250000'.
            if (double.TryParse(rawV, NumberStyles.Float, CultureInfo.InvariantCulture, out double numVal) && numVal > 10000 && numVal < 100000)
            {
                // FromOADate throws for values it cannot represent. The empty catch then falls
                // through to returning the raw number.
                try
                {
                    DateTime dt = DateTime.FromOADate(numVal);
                    // dd-MM-yyyy is one of the layouts ValidarCasosImportados accepts when it
                    // parses FechaEmision.
                    return dt.ToString("dd-MM-yyyy", CultureInfo.InvariantCulture);
                }
                catch { }
            }
        }

        return rawV;
    }

    /// <summary>
    /// Turns the letter prefix of a cell reference into a 0-based column. Letters are read as
    /// base-26 digits with A=1, stopping at the first non-letter. Example: 'AB12' gives 1*26+2 =
    /// 28, minus 1 = 27. A reference that starts with a digit gives 0 through Math.Max, so it lands
    /// on column A.
    /// </summary>
    private static int ParseColumnIndex(string cellRef)
    {
        int colIndex = 0;
        for (int i = 0; i < cellRef.Length; i++)
        {
            char c = cellRef[i];
            if (c >= 'A' && c <= 'Z')
                colIndex = colIndex * 26 + (c - 'A' + 1);
            else if (c >= 'a' && c <= 'z')
                colIndex = colIndex * 26 + (c - 'a' + 1);
            else break;
        }
        return Math.Max(0, colIndex - 1);
    }

    /// <summary>
    /// The first reported row numbered 1 becomes the header map. Rows before it is set are ignored,
    /// so a sheet whose physical row 1 is blank, or whose header sits lower, imports no cases. Each
    /// later row gets a running Orden from 1. The counter advances even when ParseEcfRow returns
    /// null, so Orden can skip numbers but still follows sheet order.
    /// </summary>
    private static void ParseEcfWorksheetStreaming(ZipArchive zip, string entryPath, List<string> sharedStrings, SheetStyleContext styles, DgiiImportacionResultado resultado)
    {
        Dictionary<int, HeaderToken>? headerMap = null;
        int ordenCounter = 0;

        StreamWorksheetRows(zip, entryPath, sharedStrings, styles, (rowNum, cells) =>
        {
            if (rowNum == 1 && headerMap == null)
            {
                headerMap = BuildHeaderMap(cells);
                return;
            }

            if (headerMap == null) return;
            var caso = ParseEcfRow(rowNum, ++ordenCounter, headerMap, cells);
            if (caso != null) resultado.Casos.Add(caso);
        });
    }

    /// <summary>
    /// Same header rule as the ECF sheet. Rows that ParseRfceRow rejects are dropped without a
    /// validation entry.
    /// </summary>
    private static void ParseRfceWorksheetStreaming(ZipArchive zip, string entryPath, List<string> sharedStrings, SheetStyleContext styles, DgiiImportacionResultado resultado)
    {
        Dictionary<int, HeaderToken>? headerMap = null;
        StreamWorksheetRows(zip, entryPath, sharedStrings, styles, (rowNum, cells) =>
        {
            if (rowNum == 1 && headerMap == null)
            {
                headerMap = BuildHeaderMap(cells);
                return;
            }

            if (headerMap == null) return;
            var rfce = ParseRfceRow(rowNum, headerMap, cells);
            if (rfce != null) resultado.RfceFilas.Add(rfce);
        });
    }

    /// <summary>
    /// Row 0 of the ECF CSV is the header, and at least one more record must follow, or
    /// InvalidDataException is thrown. Data rows are made sparse with the same null-marker rule as
    /// XLSX cells. Blank rows are skipped before an Orden is taken. FilaOrigen is the record's
    /// 1-based position among parsed records, so quoted fields that span lines shift it from an
    /// editor's line count. The optional RFCE CSV is parsed the same way and skipped when it has
    /// fewer than two records.
    /// </summary>
    private static void ImportarDesdeCsv(byte[] ecfCsvBytes, byte[]? rfceCsvBytes, DgiiImportacionResultado resultado)
    {
        var ecfRows = ParseCsvStream(ecfCsvBytes);
        if (ecfRows.Count < 2)
        {
            throw new InvalidDataException("El archivo CSV no contiene fila de encabezados y casos.");
        }

        // The header uses RowToColDictionary, which drops only blank fields, while data rows use
        // the stricter null-marker filter.
        var headerMap = BuildHeaderMap(RowToColDictionary(ecfRows[0]));
        int ordenCounter = 0;

        for (int rowIdx = 1; rowIdx < ecfRows.Count; rowIdx++)
        {
            var rowRawValues = ecfRows[rowIdx];
            var cells = RowToSparseNonNullDictionary(rowRawValues);
            if (cells.Count == 0) continue;

            var caso = ParseEcfRow(rowIdx + 1, ++ordenCounter, headerMap, cells);
            if (caso != null) resultado.Casos.Add(caso);
        }

        if (rfceCsvBytes != null && rfceCsvBytes.Length > 0)
        {
            var rfceRows = ParseCsvStream(rfceCsvBytes);
            if (rfceRows.Count >= 2)
            {
                var headerMapRfce = BuildHeaderMap(RowToColDictionary(rfceRows[0]));
                for (int rowIdx = 1; rowIdx < rfceRows.Count; rowIdx++)
                {
                    var rowRawValues = rfceRows[rowIdx];
                    var cells = RowToSparseNonNullDictionary(rowRawValues);
                    if (cells.Count == 0) continue;

                    var rfce = ParseRfceRow(rowIdx + 1, headerMapRfce, cells);
                    if (rfce != null) resultado.RfceFilas.Add(rfce);
                }
            }
        }
    }

    /// <summary>
    /// Maps each non-blank field to its 0-based position, trimmed. Used for header rows, where '#e'
    /// and 'NULL' are not filtered.
    /// </summary>
    private static Dictionary<int, string> RowToColDictionary(List<string> row)
    {
        var dict = new Dictionary<int, string>();
        for (int i = 0; i < row.Count; i++)
        {
            if (!string.IsNullOrWhiteSpace(row[i]))
            {
                dict[i] = row[i].Trim();
            }
        }
        return dict;
    }

    /// <summary>
    /// Data-row counterpart that also drops '#e' and 'NULL'. It gives the same sparse shape
    /// StreamWorksheetRows produces, so ParseEcfRow and ParseRfceRow treat CSV and XLSX rows alike.
    /// </summary>
    private static Dictionary<int, string> RowToSparseNonNullDictionary(List<string> row)
    {
        var dict = new Dictionary<int, string>();
        for (int i = 0; i < row.Count; i++)
        {
            if (!EsValorNuloDgii(row[i]))
            {
                dict[i] = row[i].Trim();
            }
        }
        return dict;
    }

    /// <summary>
    /// Reads CSV character by character, with commas as separators and double quotes for quoting.
    /// Inside quotes, commas and line breaks are data, and a doubled quote becomes one quote.
    /// Outside quotes, LF, CR or CRLF ends a record, so an empty line yields a row with one empty
    /// field, which callers then drop as blank. Example: 'a,"b,""c""",d' gives a, then b,"c", then
    /// d. The text is read as UTF-8 unless a byte order mark names another encoding.
    /// </summary>
    private static List<List<string>> ParseCsvStream(byte[] csvBytes)
    {
        using var ms = new MemoryStream(csvBytes, writable: false);
        using var reader = new StreamReader(ms, Encoding.UTF8, detectEncodingFromByteOrderMarks: true);

        var rows = new List<List<string>>();
        var currentRow = new List<string>();
        var currentBuilder = new StringBuilder();
        bool insideQuotes = false;
        int charInt;

        while ((charInt = reader.Read()) != -1)
        {
            char ch = (char)charInt;

            if (insideQuotes)
            {
                if (ch == '"')
                {
                    int next = reader.Peek();
                    if (next == '"')
                    {
                        reader.Read();
                        currentBuilder.Append('"');
                    }
                    else
                    {
                        insideQuotes = false;
                    }
                }
                else
                {
                    currentBuilder.Append(ch);
                }
            }
            else
            {
                // A quote outside a quoted section opens one even mid-field, so 'ab"c,d"' reads as
                // the single field 'abc,d'.
                if (ch == '"')
                {
                    insideQuotes = true;
                }
                else if (ch == ',')
                {
                    currentRow.Add(currentBuilder.ToString());
                    currentBuilder.Clear();
                }
                else if (ch == '\r')
                {
                    // For CRLF the LF is consumed here, so the pair closes only one record.
                    int next = reader.Peek();
                    if (next == '\n') reader.Read();
                    
                    currentRow.Add(currentBuilder.ToString());
                    currentBuilder.Clear();
                    rows.Add(currentRow);
                    currentRow = new List<string>();
                }
                else if (ch == '\n')
                {
                    currentRow.Add(currentBuilder.ToString());
                    currentBuilder.Clear();
                    rows.Add(currentRow);
                    currentRow = new List<string>();
                }
                else
                {
                    currentBuilder.Append(ch);
                }
            }
        }

        // Flushes a last record that has no line break after it. A file that ends with a newline
        // leaves both empty and adds nothing.
        if (currentBuilder.Length > 0 || currentRow.Count > 0)
        {
            currentRow.Add(currentBuilder.ToString());
            rows.Add(currentRow);
        }

        return rows;
    }

    /// <summary>
    /// Keys tokens by the same 0-based column index the data cells use, so a cell finds its header
    /// by direct lookup. Headers that fail the regex are left out, and every row parser ignores the
    /// cells under them. Example: 'FormaPago[3]' in column 10 gives map[10] with name formapago and
    /// Index1 3.
    /// </summary>
    private static Dictionary<int, HeaderToken> BuildHeaderMap(Dictionary<int, string> headerCells)
    {
        var map = new Dictionary<int, HeaderToken>(headerCells.Count);
        foreach (var cell in headerCells)
        {
            var raw = cell.Value.Trim();
            if (string.IsNullOrEmpty(raw)) continue;

            var match = HeaderIndexRegex.Match(raw);
            if (!match.Success) continue;

            // Lower-cases the base name and maps known misspellings, so switch labels match
            // whatever the header's letter case.
            string name = CanonicalizeHeaderName(match.Groups[1].Value);
            // Digits that overflow int fail TryParse, so that index stays null and the header is
            // read with fewer indices.
            int? idx1 = match.Groups[2].Success && int.TryParse(match.Groups[2].Value, NumberStyles.Integer, CultureInfo.InvariantCulture, out int v1) ? v1 : null;
            int? idx2 = match.Groups[3].Success && int.TryParse(match.Groups[3].Value, NumberStyles.Integer, CultureInfo.InvariantCulture, out int v2) ? v2 : null;

            map[cell.Key] = new HeaderToken { Raw = raw, CanonicalName = name, Index1 = idx1, Index2 = idx2 };
        }
        return map;
    }

    /// <summary>
    /// Trims and lower-cases. The 'subtotaitbis' spellings, with or without a 1-3 suffix, are
    /// mapped onto 'subtotalitbis'; every other name passes through lower-cased.
    /// </summary>
    private static string CanonicalizeHeaderName(string name)
    {
        var lower = name.Trim().ToLowerInvariant();
        return lower switch
        {
            "subtotaitbis" => "subtotalitbis",
            "subtotaitbis1" => "subtotalitbis1",
            "subtotaitbis2" => "subtotalitbis2",
            "subtotaitbis3" => "subtotalitbis3",
            _ => lower
        };
    }

    /// <summary>
    /// Builds one case from a sparse row by dispatching each cell on its canonical header name and
    /// on how many bracket indices the header carries. Two indices feed per-item sub-collections,
    /// one index feeds numbered groups, and none sets scalar fields. Numeric values that fail to
    /// parse are skipped and leave defaults. Groups are collected in keyed dictionaries and
    /// attached only at the end, after entries with no meaningful data are filtered out. Returns
    /// null when the row has no type, no e-NCF and no case id.
    /// </summary>
    private static DgiiCasoImportado? ParseEcfRow(
        int filaOrigen,
        int orden,
        Dictionary<int, HeaderToken> headerMap,
        Dictionary<int, string> cells)
    {
        var caso = new DgiiCasoImportado { FilaOrigen = filaOrigen, Orden = orden };
        
        // Keys are header indices, so groups come out in index order, not column order.
        // MontoPago[2] in column 5 and FormaPago[1] in column 9 still give payment 1 before
        // payment 2.
        var formasPago = new SortedDictionary<int, DgiiFormaPagoImportada>();
        var impAdicionales = new SortedDictionary<int, DgiiImpuestoAdicionalHeaderImportado>();
        var impOtraMonedaAdicionales = new SortedDictionary<int, DgiiImpuestoAdicionalHeaderImportado>();
        var itemsPorNum = new SortedDictionary<int, DgiiItemImportado>();
        var drItems = new SortedDictionary<int, DgiiDescuentoRecargoImportado>();

        // Two-index parts are keyed by item index and slot index. The tuple lets a code's type and
        // value arrive in either column order and still merge into one entry.
        var itemCodigos = new Dictionary<(int itemIdx, int codIdx), (string? tipo, string? codigo)>();
        var itemSubcantidades = new Dictionary<(int itemIdx, int subIdx), (decimal? cantidad, int? codigo)>();
        var itemSubDescuentos = new Dictionary<(int itemIdx, int subIdx), DgiiSubAjusteImportado>();
        var itemSubRecargos = new Dictionary<(int itemIdx, int subIdx), DgiiSubAjusteImportado>();
        var itemImpuestosClasificados = new SortedDictionary<(int itemIdx, int impIdx), string>();

        // Optional sections stay null unless at least one of their cells is present and parses, so
        // cases without them keep these properties null.
        DgiiTransporteImportado? transporte = null;
        DgiiInfoAdicionalImportada? infoAdic = null;
        DgiiOtraMonedaImportada? otraMoneda = null;
        DgiiReferenciaImportada? referencia = null;

        foreach (var cellKvp in cells)
        {
            if (!headerMap.TryGetValue(cellKvp.Key, out var token)) continue;
            string rawValue = cellKvp.Value;
            if (EsValorNuloDgii(rawValue)) continue;

            string name = token.CanonicalName;

            // Handles doubly indexed headers only. Names not listed here are ignored, and the
            // continue keeps them out of the single-index and scalar switches.
            if (token.Index1 != null && token.Index2 != null)
            {
                int i = token.Index1.Value;
                int j = token.Index2.Value;
                switch (name)
                {
                    case "tipocodigo":
                        // When the key is absent, TryGetValue leaves the default pair of nulls, so
                        // setting the type keeps a code already read from another column, and the
                        // reverse.
                        itemCodigos.TryGetValue((i, j), out var existingCodigo);
                        itemCodigos[(i, j)] = (rawValue, existingCodigo.codigo);
                        break;
                    case "codigoitem":
                        itemCodigos.TryGetValue((i, j), out var existingCodigo2);
                        itemCodigos[(i, j)] = (existingCodigo2.tipo, rawValue);
                        break;
                    case "subcantidad":
                        if (!TryParseDecimal(rawValue, out decimal subCant)) break;
                        itemSubcantidades.TryGetValue((i, j), out var existingSub);
                        itemSubcantidades[(i, j)] = (subCant, existingSub.codigo);
                        break;
                    case "codigosubcantidad":
                        if (!TryParseInt(rawValue, out int codSubCant)) break;
                        itemSubcantidades.TryGetValue((i, j), out var existingSub2);
                        itemSubcantidades[(i, j)] = (existingSub2.cantidad, codSubCant);
                        break;
                    case "tiposubdescuento":
                        var descAj = GetOrAdd(itemSubDescuentos, (i, j), () => new DgiiSubAjusteImportado());
                        descAj.TipoSubAjuste = rawValue;
                        break;
                    case "subdescuentoporcentaje":
                        if (!TryParseDecimal(rawValue, out decimal descPct)) break;
                        var descPctAj = GetOrAdd(itemSubDescuentos, (i, j), () => new DgiiSubAjusteImportado());
                        descPctAj.Porcentaje = descPct;
                        break;
                    case "montosubdescuento":
                        if (!TryParseDecimal(rawValue, out decimal descMonto)) break;
                        var descMontoAj = GetOrAdd(itemSubDescuentos, (i, j), () => new DgiiSubAjusteImportado());
                        descMontoAj.Monto = descMonto;
                        break;
                    case "tiposubrecargo":
                        var recAj = GetOrAdd(itemSubRecargos, (i, j), () => new DgiiSubAjusteImportado());
                        recAj.TipoSubAjuste = rawValue;
                        break;
                    case "subrecargoporcentaje":
                        if (!TryParseDecimal(rawValue, out decimal recPct)) break;
                        var recPctAj = GetOrAdd(itemSubRecargos, (i, j), () => new DgiiSubAjusteImportado());
                        recPctAj.Porcentaje = recPct;
                        break;
                    case "montosubrecargo":
                        if (!TryParseDecimal(rawValue, out decimal recMonto)) break;
                        var recMontoAj = GetOrAdd(itemSubRecargos, (i, j), () => new DgiiSubAjusteImportado());
                        recMontoAj.Monto = recMonto;
                        break;
                    // TipoImpuesto with two indices is an item's tax code. With a single index,
                    // below, it is a document-level additional tax.
                    case "tipoimpuesto":
                        itemImpuestosClasificados[(i, j)] = rawValue;
                        break;
                }
                continue;
            }

            // Single-index headers: i is the group number from the header, not a column.
            if (token.Index1 != null)
            {
                int i = token.Index1.Value;
                switch (name)
                {
                    case "formapago":
                        if (!TryParseInt(rawValue, out int formaPago)) break;
                        GetOrAdd(formasPago, i).FormaPago = formaPago;
                        break;
                    case "montopago":
                        if (!TryParseDecimal(rawValue, out decimal montoPago)) break;
                        GetOrAdd(formasPago, i).MontoPago = montoPago;
                        break;
                    case "telefonoemisor":
                        // Phones are appended as their cells are met; the index itself is not
                        // kept.
                        caso.Emisor.TelefonosEmisor.Add(rawValue);
                        break;
                    case "tipoimpuesto":
                        GetOrAdd(impAdicionales, i).TipoImpuesto = rawValue;
                        break;
                    case "tasaimpuestoadicional":
                        if (!TryParseDecimal(rawValue, out decimal tasaAdic)) break;
                        GetOrAdd(impAdicionales, i).TasaImpuestoAdicional = tasaAdic;
                        break;
                    case "montoimpuestoselectivoconsumoespecifico":
                        if (!TryParseDecimal(rawValue, out decimal mIsc)) break;
                        GetOrAdd(impAdicionales, i).MontoImpuestoSelectivoConsumoEspecifico = mIsc;
                        break;
                    case "montoimpuestoselectivoconsumoadvalorem":
                        if (!TryParseDecimal(rawValue, out decimal mIscAdv)) break;
                        GetOrAdd(impAdicionales, i).MontoImpuestoSelectivoConsumoAdvalorem = mIscAdv;
                        break;
                    case "otrosimpuestosadicionales":
                        if (!TryParseDecimal(rawValue, out decimal mOtrosImp)) break;
                        GetOrAdd(impAdicionales, i).OtrosImpuestosAdicionales = mOtrosImp;
                        break;

                    case "tipoimpuestootramoneda":
                        GetOrAdd(impOtraMonedaAdicionales, i).TipoImpuesto = rawValue;
                        break;
                    case "tasaimpuestoadicionalotramoneda":
                        if (!TryParseDecimal(rawValue, out decimal tasaAdicOm)) break;
                        GetOrAdd(impOtraMonedaAdicionales, i).TasaImpuestoAdicional = tasaAdicOm;
                        break;
                    case "montoimpuestoselectivoconsumoespecificootramoneda":
                        if (!TryParseDecimal(rawValue, out decimal mIscOm)) break;
                        GetOrAdd(impOtraMonedaAdicionales, i).MontoImpuestoSelectivoConsumoEspecifico = mIscOm;
                        break;
                    case "montoimpuestoselectivoconsumoadvaloremotramoneda":
                        if (!TryParseDecimal(rawValue, out decimal mIscAdvOm)) break;
                        GetOrAdd(impOtraMonedaAdicionales, i).MontoImpuestoSelectivoConsumoAdvalorem = mIscAdvOm;
                        break;
                    case "otrosimpuestosadicionalesotramoneda":
                        if (!TryParseDecimal(rawValue, out decimal mOtrosImpOm)) break;
                        GetOrAdd(impOtraMonedaAdicionales, i).OtrosImpuestosAdicionales = mOtrosImpOm;
                        break;

                    case "numerolinea":
                        if (!TryParseInt(rawValue, out int nl)) break;
                        GetOrAdd(itemsPorNum, i, () => new DgiiItemImportado { NumeroLinea = nl }).NumeroLinea = nl;
                        break;
                    case "indicadorfacturacion":
                        if (!TryParseInt(rawValue, out int ifatItem)) break;
                        GetOrAdd(itemsPorNum, i, () => new DgiiItemImportado { NumeroLinea = i }).IndicadorFacturacion = ifatItem;
                        break;
                    case "indicadoragenteretencionopercepcion":
                        if (!TryParseInt(rawValue, out int iret)) break;
                        GetOrAdd(itemsPorNum, i, () => new DgiiItemImportado { NumeroLinea = i }).IndicadorAgenteRetencionoPercepcion = iret;
                        break;
                    case "montoitbisretenido":
                        if (!TryParseDecimal(rawValue, out decimal mIret)) break;
                        GetOrAdd(itemsPorNum, i, () => new DgiiItemImportado { NumeroLinea = i }).MontoITBISRetenido = mIret;
                        break;
                    case "montoisrretenido":
                        if (!TryParseDecimal(rawValue, out decimal mIsrRet)) break;
                        GetOrAdd(itemsPorNum, i, () => new DgiiItemImportado { NumeroLinea = i }).MontoISRRetenido = mIsrRet;
                        break;
                    case "nombreitem":
                        GetOrAdd(itemsPorNum, i, () => new DgiiItemImportado { NumeroLinea = i }).NombreItem = rawValue;
                        break;
                    case "indicadorbienoservicio":
                        if (!TryParseInt(rawValue, out int ibs)) break;
                        GetOrAdd(itemsPorNum, i, () => new DgiiItemImportado { NumeroLinea = i }).IndicadorBienoServicio = ibs;
                        break;
                    case "descripcionitem":
                        GetOrAdd(itemsPorNum, i, () => new DgiiItemImportado { NumeroLinea = i }).DescripcionItem = rawValue;
                        break;
                    case "cantidaditem":
                        if (!TryParseDecimal(rawValue, out decimal cant)) break;
                        GetOrAdd(itemsPorNum, i, () => new DgiiItemImportado { NumeroLinea = i }).CantidadItem = cant;
                        break;
                    case "unidadmedida":
                        if (!TryParseInt(rawValue, out int um)) break;
                        GetOrAdd(itemsPorNum, i, () => new DgiiItemImportado { NumeroLinea = i }).UnidadMedidaCodigo = um;
                        break;
                    case "cantidadreferencia":
                        if (!TryParseDecimal(rawValue, out decimal cr)) break;
                        GetOrAdd(itemsPorNum, i, () => new DgiiItemImportado { NumeroLinea = i }).CantidadReferencia = cr;
                        break;
                    case "unidadreferencia":
                        if (!TryParseInt(rawValue, out int ur)) break;
                        GetOrAdd(itemsPorNum, i, () => new DgiiItemImportado { NumeroLinea = i }).UnidadReferenciaCodigo = ur;
                        break;
                    case "gradosalcohol":
                        if (!TryParseDecimal(rawValue, out decimal ga)) break;
                        GetOrAdd(itemsPorNum, i, () => new DgiiItemImportado { NumeroLinea = i }).GradosAlcohol = ga;
                        break;
                    case "preciounitarioreferencia":
                        if (!TryParseDecimal(rawValue, out decimal pur)) break;
                        GetOrAdd(itemsPorNum, i, () => new DgiiItemImportado { NumeroLinea = i }).PrecioUnitarioReferencia = pur;
                        break;
                    case "fechaelaboracion":
                        GetOrAdd(itemsPorNum, i, () => new DgiiItemImportado { NumeroLinea = i }).FechaElaboracion = rawValue;
                        break;
                    case "fechavencimientoitem":
                        GetOrAdd(itemsPorNum, i, () => new DgiiItemImportado { NumeroLinea = i }).FechaVencimientoItem = rawValue;
                        break;
                    case "pesonetokilogramo":
                        if (!TryParseDecimal(rawValue, out decimal pk)) break;
                        GetOrAdd(itemsPorNum, i, () => new DgiiItemImportado { NumeroLinea = i }).PesoNetoKilogramo = pk;
                        break;
                    case "pesonetomineria":
                        if (!TryParseDecimal(rawValue, out decimal pm)) break;
                        GetOrAdd(itemsPorNum, i, () => new DgiiItemImportado { NumeroLinea = i }).PesoNetoMineria = pm;
                        break;
                    case "tipoafiliacion":
                        if (!TryParseInt(rawValue, out int ta)) break;
                        GetOrAdd(itemsPorNum, i, () => new DgiiItemImportado { NumeroLinea = i }).TipoAfiliacion = ta;
                        break;
                    case "liquidacion":
                        if (!TryParseInt(rawValue, out int liq)) break;
                        GetOrAdd(itemsPorNum, i, () => new DgiiItemImportado { NumeroLinea = i }).Liquidacion = liq;
                        break;
                    case "preciounitarioitem":
                        if (!TryParseDecimal(rawValue, out decimal pourm)) break;
                        GetOrAdd(itemsPorNum, i, () => new DgiiItemImportado { NumeroLinea = i }).PrecioUnitarioItem = pourm;
                        break;
                    case "descuentomonto":
                        if (!TryParseDecimal(rawValue, out decimal dm)) break;
                        GetOrAdd(itemsPorNum, i, () => new DgiiItemImportado { NumeroLinea = i }).DescuentoMonto = dm;
                        break;
                    case "recargomonto":
                        if (!TryParseDecimal(rawValue, out decimal rm)) break;
                        GetOrAdd(itemsPorNum, i, () => new DgiiItemImportado { NumeroLinea = i }).RecargoMonto = rm;
                        break;
                    case "preciootramoneda":
                        if (!TryParseDecimal(rawValue, out decimal pom)) break;
                        GetOrAdd(itemsPorNum, i, () => new DgiiItemImportado { NumeroLinea = i }).PrecioOtraMoneda = pom;
                        break;
                    case "descuentootramoneda":
                        if (!TryParseDecimal(rawValue, out decimal dom)) break;
                        GetOrAdd(itemsPorNum, i, () => new DgiiItemImportado { NumeroLinea = i }).DescuentoOtraMoneda = dom;
                        break;
                    case "recargootramoneda":
                        if (!TryParseDecimal(rawValue, out decimal rom)) break;
                        GetOrAdd(itemsPorNum, i, () => new DgiiItemImportado { NumeroLinea = i }).RecargoOtraMoneda = rom;
                        break;
                    case "montoitemotramoneda":
                        if (!TryParseDecimal(rawValue, out decimal mitm)) break;
                        GetOrAdd(itemsPorNum, i, () => new DgiiItemImportado { NumeroLinea = i }).MontoItemOtraMoneda = mitm;
                        break;
                    case "montoitem":
                        if (!TryParseDecimal(rawValue, out decimal montoItem)) break;
                        GetOrAdd(itemsPorNum, i, () => new DgiiItemImportado { NumeroLinea = i }).MontoItem = montoItem;
                        break;

                    // Discount and surcharge lines follow the item pattern: the numerolineador
                    // header overrides the index-seeded line number.
                    case "numerolineador":
                        if (!TryParseInt(rawValue, out int nlr)) break;
                        GetOrAdd(drItems, i, () => new DgiiDescuentoRecargoImportado { NumeroLinea = i }).NumeroLinea = nlr;
                        break;
                    case "tipoajuste":
                        GetOrAdd(drItems, i, () => new DgiiDescuentoRecargoImportado { NumeroLinea = i }).TipoAjuste = rawValue;
                        break;
                    case "indicadornorma1007":
                        if (!TryParseInt(rawValue, out int indNorma)) break;
                        GetOrAdd(drItems, i, () => new DgiiDescuentoRecargoImportado { NumeroLinea = i }).IndicadorNorma1007 = indNorma;
                        break;
                    case "descripciondescuentoorecargo":
                        GetOrAdd(drItems, i, () => new DgiiDescuentoRecargoImportado { NumeroLinea = i }).DescripcionDescuentooRecargo = rawValue;
                        break;
                    case "tipovalor":
                        GetOrAdd(drItems, i, () => new DgiiDescuentoRecargoImportado { NumeroLinea = i }).TipoValor = rawValue;
                        break;
                    case "valordescuentoorecargo":
                        if (!TryParseDecimal(rawValue, out decimal vdr)) break;
                        GetOrAdd(drItems, i, () => new DgiiDescuentoRecargoImportado { NumeroLinea = i }).ValorDescuentooRecargo = vdr;
                        break;
                    case "montodescuentoorecargo":
                        if (!TryParseDecimal(rawValue, out decimal mdr)) break;
                        GetOrAdd(drItems, i, () => new DgiiDescuentoRecargoImportado { NumeroLinea = i }).MontoDescuentooRecargo = mdr;
                        break;
                    case "montodescuentoorecargootramoneda":
                        if (!TryParseDecimal(rawValue, out decimal mdrom)) break;
                        GetOrAdd(drItems, i, () => new DgiiDescuentoRecargoImportado { NumeroLinea = i }).MontoDescuentooRecargoOtraMoneda = mdrom;
                        break;
                    case "indicadorfacturaciondescuentoorecargo":
                        if (!TryParseInt(rawValue, out int ifdr)) break;
                        GetOrAdd(drItems, i, () => new DgiiDescuentoRecargoImportado { NumeroLinea = i }).IndicadorFacturacionDescuentooRecargo = ifdr;
                        break;
                }
                continue;
            }

            // Unindexed headers set scalar case, issuer, buyer, totals and section fields. A later
            // column with the same name overwrites an earlier one.
            switch (name)
            {
                case "casoprueba": caso.CasoPrueba = rawValue; break;
                case "version": caso.Version = rawValue; break;
                case "tipoecf": if(TryParseInt(rawValue, out int t)) caso.TipoECF = t; break;
                // Upper-cased here, as are RFCE e-NCFs and NcfModificado references, so stored
                // values are uniform for the lookups in PostProcesarResultado.
                case "encf": caso.EncfExcel = rawValue.ToUpperInvariant(); break;
                case "fechavencimientosecuencia": caso.FechaVencimientoSecuenciaExcel = rawValue; break;
                case "indicadornotacredito": if(TryParseInt(rawValue, out int inc)) caso.IndicadorNotaCredito = inc; break;
                case "indicadorenviodiferido": if(TryParseInt(rawValue, out int ie)) caso.IndicadorEnvioDiferido = ie; break;
                case "indicadormontogravado": if(TryParseInt(rawValue, out int img)) caso.IndicadorMontoGravado = img; break;
                case "indicadorserviciotodoincluido": if(TryParseInt(rawValue, out int istc)) caso.IndicadorServicioTodoIncluido = istc; break;
                case "tipoingresos": caso.TipoIngresos = rawValue; break;
                case "tipopago": if(TryParseInt(rawValue, out int tp)) caso.TipoPago = tp; break;
                case "fechalimitepago": caso.FechaLimitePago = rawValue; break;
                case "terminopago": caso.TerminoPago = rawValue; break;
                case "tipocuentapago": caso.TipoCuentaPago = rawValue; break;
                case "numerocuentapago": caso.NumeroCuentaPago = rawValue; break;
                case "bancopago": caso.BancoPago = rawValue; break;
                case "fechadesde": caso.FechaDesde = rawValue; break;
                case "fechahasta": caso.FechaHasta = rawValue; break;
                case "totalpaginas": if(TryParseInt(rawValue, out int tpag)) caso.TotalPaginas = tpag; break;

                // Fiscal ids are stored without hyphens or spaces, so '1-23 456' becomes '123456'.
                // ResolverIdentidadTercero later uses the resulting length to choose CEDULA or
                // RNC.
                case "rncemisor": caso.Emisor.RncEmisor = NormalizeFiscalDoc(rawValue); break;
                case "razonsocialemisor": caso.Emisor.RazonSocialEmisor = rawValue; break;
                case "nombrecomercial": caso.Emisor.NombreComercial = rawValue; break;
                case "sucursal": caso.Emisor.Sucursal = rawValue; break;
                case "direccionemisor": caso.Emisor.DireccionEmisor = rawValue; break;
                case "municipio": caso.Emisor.Municipio = rawValue; break;
                case "provincia": caso.Emisor.Provincia = rawValue; break;
                case "correoemisor": caso.Emisor.CorreoEmisor = rawValue; break;
                case "website": caso.Emisor.WebSite = rawValue; break;
                case "actividadeconomica": caso.Emisor.ActividadEconomica = rawValue; break;
                case "codigovendedor": caso.Emisor.CodigoVendedor = rawValue; break;
                case "numerofacturainterna": caso.Emisor.NumeroFacturaInterna = rawValue; break;
                case "numeropedidointerno": caso.Emisor.NumeroPedidoInterno = rawValue; break;
                case "zonaventa": caso.Emisor.ZonaVenta = rawValue; break;
                case "rutaventa": caso.Emisor.RutaVenta = rawValue; break;
                case "informacionadicionalemisor": caso.Emisor.InformacionAdicionalEmisor = rawValue; break;
                case "fechaemision": caso.FechaEmisionExcel = rawValue; break;

                case "rnccomprador": caso.Comprador.RncComprador = NormalizeFiscalDoc(rawValue); break;
                case "identificadorextranjero": caso.Comprador.IdentificadorExtranjero = rawValue; break;
                case "razonsocialcomprador": caso.Comprador.RazonSocialComprador = rawValue; break;
                case "contactocomprador": caso.Comprador.ContactoComprador = rawValue; break;
                case "correocomprador": caso.Comprador.CorreoComprador = rawValue; break;
                case "direccioncomprador": caso.Comprador.DireccionComprador = rawValue; break;
                case "municipiocomprador": caso.Comprador.MunicipioComprador = rawValue; break;
                case "provinciacomprador": caso.Comprador.ProvinciaComprador = rawValue; break;
                case "paiscomprador": caso.Comprador.PaisComprador = rawValue; break;
                case "fechaentrega": caso.Comprador.FechaEntrega = rawValue; break;
                case "contactoentrega": caso.Comprador.ContactoEntrega = rawValue; break;
                case "direccionentrega": caso.Comprador.DireccionEntrega = rawValue; break;
                case "telefonoadicional": caso.Comprador.TelefonoAdicional = rawValue; break;
                case "fechaordencompra": caso.Comprador.FechaOrdenCompra = rawValue; break;
                case "numeroordencompra": caso.Comprador.NumeroOrdenCompra = rawValue; break;
                case "codigointernocomprador": caso.Comprador.CodigoInternoComprador = rawValue; break;
                case "responsablepago": caso.Comprador.ResponsablePago = rawValue; break;
                case "informacionadicionalcomprador": caso.Comprador.InformacionAdicionalComprador = rawValue; break;

                // The export-information section is created on the first of its fields that is
                // present.
                case "fechaembarque": infoAdic ??= new DgiiInfoAdicionalImportada(); infoAdic.FechaEmbarque = rawValue; break;
                case "numeroembarque": infoAdic ??= new DgiiInfoAdicionalImportada(); infoAdic.NumeroEmbarque = rawValue; break;
                case "numerocontenedor": infoAdic ??= new DgiiInfoAdicionalImportada(); infoAdic.NumeroContenedor = rawValue; break;
                case "numeroreferencia": infoAdic ??= new DgiiInfoAdicionalImportada(); infoAdic.NumeroReferencia = rawValue; break;
                case "nombrepuertoembarque": infoAdic ??= new DgiiInfoAdicionalImportada(); infoAdic.NombrePuertoEmbarque = rawValue; break;
                case "condicionesentrega": infoAdic ??= new DgiiInfoAdicionalImportada(); infoAdic.CondicionesEntrega = rawValue; break;
                // Numeric export fields create the section only when their value parses.
                case "totalfob": if(TryParseDecimal(rawValue, out decimal tf)) { infoAdic ??= new DgiiInfoAdicionalImportada(); infoAdic.TotalFob = tf; } break;
                case "seguro": if(TryParseDecimal(rawValue, out decimal seg)) { infoAdic ??= new DgiiInfoAdicionalImportada(); infoAdic.Seguro = seg; } break;
                case "flete": if(TryParseDecimal(rawValue, out decimal fle)) { infoAdic ??= new DgiiInfoAdicionalImportada(); infoAdic.Flete = fle; } break;
                case "otrosgastos": if(TryParseDecimal(rawValue, out decimal otg)) { infoAdic ??= new DgiiInfoAdicionalImportada(); infoAdic.OtrosGastos = otg; } break;
                case "totalcif": if(TryParseDecimal(rawValue, out decimal tcif)) { infoAdic ??= new DgiiInfoAdicionalImportada(); infoAdic.TotalCif = tcif; } break;
                case "regimenaduanero": infoAdic ??= new DgiiInfoAdicionalImportada(); infoAdic.RegimenAduanero = rawValue; break;
                case "nombrepuertosalida": infoAdic ??= new DgiiInfoAdicionalImportada(); infoAdic.NombrePuertoSalida = rawValue; break;
                case "nombrepuertodesembarque": infoAdic ??= new DgiiInfoAdicionalImportada(); infoAdic.NombrePuertoDesembarque = rawValue; break;
                case "pesobruto": if(TryParseDecimal(rawValue, out decimal pb)) { infoAdic ??= new DgiiInfoAdicionalImportada(); infoAdic.PesoBruto = pb; } break;
                case "pesoneto": if(TryParseDecimal(rawValue, out decimal pn)) { infoAdic ??= new DgiiInfoAdicionalImportada(); infoAdic.PesoNeto = pn; } break;
                case "unidadpesobruto": if(TryParseInt(rawValue, out int upb)) { infoAdic ??= new DgiiInfoAdicionalImportada(); infoAdic.UnidadPesoBruto = upb; } break;
                case "unidadpesoneto": if(TryParseInt(rawValue, out int upn)) { infoAdic ??= new DgiiInfoAdicionalImportada(); infoAdic.UnidadPesoNeto = upn; } break;
                case "cantidadbulto": if(TryParseDecimal(rawValue, out decimal cb)) { infoAdic ??= new DgiiInfoAdicionalImportada(); infoAdic.CantidadBulto = cb; } break;
                case "unidadbulto": if(TryParseInt(rawValue, out int ub)) { infoAdic ??= new DgiiInfoAdicionalImportada(); infoAdic.UnidadBulto = ub; } break;
                case "volumenbulto": if(TryParseDecimal(rawValue, out decimal vb)) { infoAdic ??= new DgiiInfoAdicionalImportada(); infoAdic.VolumenBulto = vb; } break;
                case "unidadvolumen": if(TryParseInt(rawValue, out int uv)) { infoAdic ??= new DgiiInfoAdicionalImportada(); infoAdic.UnidadVolumen = uv; } break;

                // The transport section is created on the first field present. ViaTransporte needs
                // a valid integer to count.
                case "viatransporte": if(TryParseInt(rawValue, out int viat)) { transporte ??= new DgiiTransporteImportado(); transporte.ViaTransporte = viat; } break;
                case "paisorigen": transporte ??= new DgiiTransporteImportado(); transporte.PaisOrigen = rawValue; break;
                case "direcciondestino": transporte ??= new DgiiTransporteImportado(); transporte.DireccionDestino = rawValue; break;
                case "paisdestino": transporte ??= new DgiiTransporteImportado(); transporte.PaisDestino = rawValue; break;
                case "rncidentificacioncompaniatransportista": transporte ??= new DgiiTransporteImportado(); transporte.RncIdentificacionCompaniaTransportista = rawValue; break;
                case "nombrecompaniatransportista": transporte ??= new DgiiTransporteImportado(); transporte.NombreCompaniaTransportista = rawValue; break;
                case "numeroviaje": transporte ??= new DgiiTransporteImportado(); transporte.NumeroViaje = rawValue; break;
                case "conductor": transporte ??= new DgiiTransporteImportado(); transporte.Conductor = rawValue; break;
                case "documentotransporte": transporte ??= new DgiiTransporteImportado(); transporte.DocumentoTransporte = rawValue; break;
                case "ficha": transporte ??= new DgiiTransporteImportado(); transporte.Ficha = rawValue; break;
                case "placa": transporte ??= new DgiiTransporteImportado(); transporte.Placa = rawValue; break;
                case "rutatransporte": transporte ??= new DgiiTransporteImportado(); transporte.RutaTransporte = rawValue; break;
                case "zonatransporte": transporte ??= new DgiiTransporteImportado(); transporte.ZonaTransporte = rawValue; break;
                case "numeroalbaran": transporte ??= new DgiiTransporteImportado(); transporte.NumeroAlbaran = rawValue; break;

                case "montogravadototal": if(TryParseDecimal(rawValue, out decimal mgt)) caso.Totales.MontoGravadoTotal = mgt; break;
                case "montogravadoi1": if(TryParseDecimal(rawValue, out decimal mgi1)) caso.Totales.MontoGravadoI1 = mgi1; break;
                case "montogravadoi2": if(TryParseDecimal(rawValue, out decimal mgi2)) caso.Totales.MontoGravadoI2 = mgi2; break;
                case "montogravadoi3": if(TryParseDecimal(rawValue, out decimal mgi3)) caso.Totales.MontoGravadoI3 = mgi3; break;
                case "montoexento": if(TryParseDecimal(rawValue, out decimal me)) caso.Totales.MontoExento = me; break;
                // ITBIS1 to ITBIS3 are parsed as integers, so a value with decimals, such as
                // '18.5', is not accepted and the field keeps its default.
                case "itbis1": if(TryParseInt(rawValue, out int itb1)) caso.Totales.ITBIS1 = itb1; break;
                case "itbis2": if(TryParseInt(rawValue, out int itb2)) caso.Totales.ITBIS2 = itb2; break;
                case "itbis3": if(TryParseInt(rawValue, out int itb3)) caso.Totales.ITBIS3 = itb3; break;
                case "totalitbis": if(TryParseDecimal(rawValue, out decimal titbis)) caso.Totales.TotalITBIS = titbis; break;
                case "totalitbis1": if(TryParseDecimal(rawValue, out decimal titbis1)) caso.Totales.TotalITBIS1 = titbis1; break;
                case "totalitbis2": if(TryParseDecimal(rawValue, out decimal titbis2)) caso.Totales.TotalITBIS2 = titbis2; break;
                case "totalitbis3": if(TryParseDecimal(rawValue, out decimal titbis3)) caso.Totales.TotalITBIS3 = titbis3; break;
                case "montoimpuestoadicional": if(TryParseDecimal(rawValue, out decimal mia)) caso.Totales.MontoImpuestoAdicional = mia; break;
                case "montototal": if(TryParseDecimal(rawValue, out decimal mt)) caso.Totales.MontoTotal = mt; break;
                case "montonofacturable": if(TryParseDecimal(rawValue, out decimal mnf)) caso.Totales.MontoNoFacturable = mnf; break;
                case "montoperiodo": if(TryParseDecimal(rawValue, out decimal mper)) caso.Totales.MontoPeriodo = mper; break;
                case "saldoanterior": if(TryParseDecimal(rawValue, out decimal sald)) caso.Totales.SaldoAnterior = sald; break;
                case "montoavancepago": if(TryParseDecimal(rawValue, out decimal mava)) caso.Totales.MontoAvancePago = mava; break;
                case "valorpagar": if(TryParseDecimal(rawValue, out decimal vp)) caso.Totales.ValorPagar = vp; break;
                case "totalitbisretenido": if(TryParseDecimal(rawValue, out decimal titbisr)) caso.Totales.TotalITBISRetenido = titbisr; break;
                case "totalisrretencion": if(TryParseDecimal(rawValue, out decimal tisrr)) caso.Totales.TotalISRRetencion = tisrr; break;
                case "totalitbispercepcion": if(TryParseDecimal(rawValue, out decimal titbisp)) caso.Totales.TotalITBISPercepcion = titbisp; break;
                case "totalisrpercepcion": if(TryParseDecimal(rawValue, out decimal tisrp)) caso.Totales.TotalISRPercepcion = tisrp; break;

                // Upper-cased currency code. Creating otraMoneda here is also what later lets its
                // foreign-currency tax list be attached.
                case "tipomoneda":
                    otraMoneda ??= new DgiiOtraMonedaImportada();
                    otraMoneda.TipoMoneda = rawValue.ToUpperInvariant();
                    break;
                case "tipocambio":
                    if(TryParseDecimal(rawValue, out decimal tc)) { otraMoneda ??= new DgiiOtraMonedaImportada(); otraMoneda.TipoCambio = tc; }
                    break;
                case "montogravadototalotramoneda":
                    if(TryParseDecimal(rawValue, out decimal mgtom)) { otraMoneda ??= new DgiiOtraMonedaImportada(); otraMoneda.MontoGravadoTotalOtraMoneda = mgtom; }
                    break;
                case "montogravado1otramoneda":
                    if(TryParseDecimal(rawValue, out decimal mg1m)) { otraMoneda ??= new DgiiOtraMonedaImportada(); otraMoneda.MontoGravado1OtraMoneda = mg1m; }
                    break;
                case "montogravado2otramoneda":
                    if(TryParseDecimal(rawValue, out decimal mg2m)) { otraMoneda ??= new DgiiOtraMonedaImportada(); otraMoneda.MontoGravado2OtraMoneda = mg2m; }
                    break;
                case "montogravado3otramoneda":
                    if(TryParseDecimal(rawValue, out decimal mg3m)) { otraMoneda ??= new DgiiOtraMonedaImportada(); otraMoneda.MontoGravado3OtraMoneda = mg3m; }
                    break;
                case "montoexentootramoneda":
                    if(TryParseDecimal(rawValue, out decimal mexm)) { otraMoneda ??= new DgiiOtraMonedaImportada(); otraMoneda.MontoExentoOtraMoneda = mexm; }
                    break;
                case "totalitbisotramoneda":
                    if(TryParseDecimal(rawValue, out decimal titbim)) { otraMoneda ??= new DgiiOtraMonedaImportada(); otraMoneda.TotalITBISOtraMoneda = titbim; }
                    break;
                case "totalitbis1otramoneda":
                    if(TryParseDecimal(rawValue, out decimal titbis1m)) { otraMoneda ??= new DgiiOtraMonedaImportada(); otraMoneda.TotalITBIS1OtraMoneda = titbis1m; }
                    break;
                case "totalitbis2otramoneda":
                    if(TryParseDecimal(rawValue, out decimal titbis2m)) { otraMoneda ??= new DgiiOtraMonedaImportada(); otraMoneda.TotalITBIS2OtraMoneda = titbis2m; }
                    break;
                case "totalitbis3otramoneda":
                    if(TryParseDecimal(rawValue, out decimal titbis3m)) { otraMoneda ??= new DgiiOtraMonedaImportada(); otraMoneda.TotalITBIS3OtraMoneda = titbis3m; }
                    break;
                case "montoimpuestoadicionalotramoneda":
                    if(TryParseDecimal(rawValue, out decimal miadm)) { otraMoneda ??= new DgiiOtraMonedaImportada(); otraMoneda.MontoImpuestoAdicionalOtraMoneda = miadm; }
                    break;
                case "montototalotramoneda":
                    if(TryParseDecimal(rawValue, out decimal mttom)) { otraMoneda ??= new DgiiOtraMonedaImportada(); otraMoneda.MontoTotalOtraMoneda = mttom; }
                    break;

                // The referenced e-NCF is upper-cased so PostProcesarResultado can look it up
                // among the case e-NCFs.
                case "ncfmodificado":
                    referencia ??= new DgiiReferenciaImportada();
                    referencia.NcfModificado = rawValue.ToUpperInvariant();
                    break;
                case "rncotrocontribuyente":
                    referencia ??= new DgiiReferenciaImportada();
                    referencia.RncOtroContribuyente = NormalizeFiscalDoc(rawValue);
                    break;
                case "fechancfmodificado":
                    referencia ??= new DgiiReferenciaImportada();
                    referencia.FechaNcfModificado = rawValue;
                    break;
                case "codigomodificacion":
                    if(TryParseInt(rawValue, out int codMod))
                    {
                        referencia ??= new DgiiReferenciaImportada();
                        referencia.CodigoModificacion = codMod;
                    }
                    break;
                case "razonmodificacion":
                    referencia ??= new DgiiReferenciaImportada();
                    referencia.RazonModificacion = rawValue;
                    break;
            }
        }

        // A row with no type, no e-NCF and no case id is not treated as a case, and it is dropped
        // without a validation message.
        if (caso.TipoECF <= 0 && string.IsNullOrWhiteSpace(caso.EncfExcel) && string.IsNullOrWhiteSpace(caso.CasoPrueba))
        {
            return null;
        }

        if (string.IsNullOrWhiteSpace(caso.CasoPrueba))
        {
            // Fallback case id: the e-NCF, or else 'CASO-' plus Orden padded to three digits, so
            // Orden 7 gives CASO-007.
            caso.CasoPrueba = !string.IsNullOrWhiteSpace(caso.EncfExcel) ? caso.EncfExcel : $"CASO-{orden:D3}";
        }

        // A payment slot is kept only with a positive form code or a positive amount; slots
        // holding only zeroes are dropped.
        foreach (var fp in formasPago)
        {
            if (fp.Value.FormaPago > 0 || fp.Value.MontoPago > 0)
            {
                caso.FormasPago.Add(fp.Value);
            }
        }

        // Document-level additional taxes need a TipoImpuesto to be kept; slots with only rates or
        // amounts are discarded.
        foreach (var iha in impAdicionales)
        {
            if (!string.IsNullOrWhiteSpace(iha.Value.TipoImpuesto))
            {
                caso.Totales.ImpuestosAdicionales.Add(iha.Value);
            }
        }

        // Foreign-currency tax slots are attached only when some foreign-currency scalar created
        // otraMoneda; otherwise they are discarded.
        if (otraMoneda != null)
        {
            foreach (var iham in impOtraMonedaAdicionales)
            {
                if (!string.IsNullOrWhiteSpace(iham.Value.TipoImpuesto))
                {
                    otraMoneda.ImpuestosAdicionalesOtraMoneda.Add(iham.Value);
                }
            }
        }

        // Per-item parts attach only to an item stored under the same index in itemsPorNum. Parts
        // whose index has no single-index item cell are discarded. A code with only a value gets
        // the type 'INT1'.
        foreach (var codKvp in itemCodigos.OrderBy(k => k.Key.itemIdx).ThenBy(k => k.Key.codIdx))
        {
            if (itemsPorNum.TryGetValue(codKvp.Key.itemIdx, out var targetItem))
            {
                if (!string.IsNullOrWhiteSpace(codKvp.Value.tipo) || !string.IsNullOrWhiteSpace(codKvp.Value.codigo))
                {
                    targetItem.CodigosItem.Add(new DgiiCodigoItemImportado
                    {
                        TipoCodigo = codKvp.Value.tipo ?? "INT1",
                        CodigoItem = codKvp.Value.codigo ?? string.Empty
                    });
                }
            }
        }

        foreach (var subKvp in itemSubcantidades.OrderBy(k => k.Key.itemIdx).ThenBy(k => k.Key.subIdx))
        {
            if (itemsPorNum.TryGetValue(subKvp.Key.itemIdx, out var targetItem))
            {
                var val = subKvp.Value;
                // A subquantity needs its amount. A code read without an amount is dropped.
                if (val.cantidad.HasValue)
                {
                    targetItem.Subcantidades.Add(new DgiiSubcantidadImportada
                    {
                        Subcantidad = val.cantidad.Value,
                        CodigoSubcantidad = val.codigo
                    });
                }
            }
        }

        foreach (var descKvp in itemSubDescuentos.OrderBy(k => k.Key.itemIdx).ThenBy(k => k.Key.subIdx))
        {
            if (itemsPorNum.TryGetValue(descKvp.Key.itemIdx, out var targetItem))
            {
                targetItem.SubDescuentos.Add(descKvp.Value);
            }
        }

        foreach (var recKvp in itemSubRecargos.OrderBy(k => k.Key.itemIdx).ThenBy(k => k.Key.subIdx))
        {
            if (itemsPorNum.TryGetValue(recKvp.Key.itemIdx, out var targetItem))
            {
                targetItem.SubRecargos.Add(recKvp.Value);
            }
        }

        // The sorted tuple key keeps each item's tax codes in slot order.
        foreach (var impKvp in itemImpuestosClasificados)
        {
            if (itemsPorNum.TryGetValue(impKvp.Key.itemIdx, out var targetItem))
            {
                if (!string.IsNullOrWhiteSpace(impKvp.Value))
                {
                    targetItem.ImpuestosAdicionalesCodigos.Add(impKvp.Value);
                }
            }
        }

        // An item is kept when it has a name, or a non-zero amount or quantity; a line with only a
        // unit price is dropped. This runs after the sub-collections were attached, so a dropped
        // item takes its codes and adjustments with it.
        foreach (var itKvp in itemsPorNum)
        {
            var it = itKvp.Value;
            if (!string.IsNullOrWhiteSpace(it.NombreItem) || it.MontoItem != 0 || it.CantidadItem != 0)
            {
                caso.Items.Add(it);
            }
        }

        // A discount or surcharge line survives only with a TipoAjuste or an amount.
        foreach (var drKvp in drItems)
        {
            var dr = drKvp.Value;
            if (!string.IsNullOrWhiteSpace(dr.TipoAjuste) || dr.MontoDescuentooRecargo.HasValue)
            {
                caso.DescuentosORecargos.Add(dr);
            }
        }

        caso.Transporte = transporte;
        caso.InformacionesAdicionales = infoAdic;
        caso.OtraMoneda = otraMoneda;
        caso.InformacionReferencia = referencia;

        return caso;
    }

    /// <summary>
    /// Parses one RFCE summary row with the same header-map approach. Only FormaPago and MontoPago
    /// take a single index and are grouped by it; the other recognized names are scalar. Returns
    /// null when the row has neither an e-NCF nor a case id.
    /// </summary>
    private static DgiiRfceImportado? ParseRfceRow(
        int filaOrigen,
        Dictionary<int, HeaderToken> headerMap,
        Dictionary<int, string> cells)
    {
        var rfce = new DgiiRfceImportado { FilaOrigen = filaOrigen };
        var formasPago = new SortedDictionary<int, DgiiFormaPagoImportada>();

        foreach (var cellKvp in cells)
        {
            if (!headerMap.TryGetValue(cellKvp.Key, out var token)) continue;
            string rawValue = cellKvp.Value;
            if (EsValorNuloDgii(rawValue)) continue;

            string name = token.CanonicalName;

            if (token.Index1 != null && token.Index2 == null)
            {
                int i = token.Index1.Value;
                switch (name)
                {
                    case "formapago":
                        if (!TryParseInt(rawValue, out int formaPago)) break;
                        GetOrAdd(formasPago, i).FormaPago = formaPago;
                        break;
                    case "montopago":
                        if (!TryParseDecimal(rawValue, out decimal montoPago)) break;
                        GetOrAdd(formasPago, i).MontoPago = montoPago;
                        break;
                }
                continue;
            }

            switch (name)
            {
                case "casoprueba": rfce.CasoPrueba = rawValue; break;
                case "version": rfce.Version = rawValue; break;
                case "tipoecf": if(TryParseInt(rawValue, out int t)) rfce.TipoECF = t; break;
                case "encf": rfce.Encf = rawValue.ToUpperInvariant(); break;
                case "tipoingresos": rfce.TipoIngresos = rawValue; break;
                case "tipopago": if(TryParseInt(rawValue, out int tp)) rfce.TipoPago = tp; break;
                case "rncemisor": rfce.RncEmisor = NormalizeFiscalDoc(rawValue); break;
                case "razonsocialemisor": rfce.RazonSocialEmisor = rawValue; break;
                case "fechaemision": rfce.FechaEmision = rawValue; break;
                case "rnccomprador": rfce.RncComprador = NormalizeFiscalDoc(rawValue); break;
                case "identificadorextranjero": rfce.IdentificadorExtranjero = rawValue; break;
                case "razonsocialcomprador": rfce.RazonSocialComprador = rawValue; break;
                case "montogravadototal": if(TryParseDecimal(rawValue, out decimal mgt)) rfce.MontoGravadoTotal = mgt; break;
                case "montogravadoi1": if(TryParseDecimal(rawValue, out decimal mgi1)) rfce.MontoGravadoI1 = mgi1; break;
                case "montogravadoi2": if(TryParseDecimal(rawValue, out decimal mgi2)) rfce.MontoGravadoI2 = mgi2; break;
                case "montogravadoi3": if(TryParseDecimal(rawValue, out decimal mgi3)) rfce.MontoGravadoI3 = mgi3; break;
                case "montoexento": if(TryParseDecimal(rawValue, out decimal me)) rfce.MontoExento = me; break;
                case "totalitbis": if(TryParseDecimal(rawValue, out decimal titbis)) rfce.TotalITBIS = titbis; break;
                case "totalitbis1": if(TryParseDecimal(rawValue, out decimal titbis1)) rfce.TotalITBIS1 = titbis1; break;
                case "totalitbis2": if(TryParseDecimal(rawValue, out decimal titbis2)) rfce.TotalITBIS2 = titbis2; break;
                case "totalitbis3": if(TryParseDecimal(rawValue, out decimal titbis3)) rfce.TotalITBIS3 = titbis3; break;
                case "montoimpuestoadicional": if(TryParseDecimal(rawValue, out decimal mia)) rfce.MontoImpuestoAdicional = mia; break;
                case "montototal": if(TryParseDecimal(rawValue, out decimal mt)) rfce.MontoTotal = mt; break;
                case "montonofacturable": if(TryParseDecimal(rawValue, out decimal mnf)) rfce.MontoNoFacturable = mnf; break;
                case "montoperiodo": if(TryParseDecimal(rawValue, out decimal mper)) rfce.MontoPeriodo = mper; break;
                // Both header spellings fill the same security-code field.
                case "codigoseguridadecf":
                case "codigoseguridadeef":
                    rfce.CodigoSeguridadeCF = rawValue; break;
            }
        }

        if (string.IsNullOrWhiteSpace(rfce.Encf) && string.IsNullOrWhiteSpace(rfce.CasoPrueba))
        {
            return null;
        }

        foreach (var fp in formasPago)
        {
            if (fp.Value.FormaPago > 0 || fp.Value.MontoPago > 0)
            {
                rfce.FormasPago.Add(fp.Value);
            }
        }

        return rfce;
    }

    /// <summary>
    /// Reads the three-sheet normalized template. TERCEROS goes into a lookup by id; CASOS becomes
    /// cases, copying buyer data from the referenced tercero; DETALLES becomes items appended to
    /// the case with the matching id. The order matters, because CASOS rows read the tercero map
    /// and DETALLES rows read the case map. Unlike the ECF path, each sheet's header is simply its
    /// first non-empty row, whatever its number.
    /// </summary>
    private static void ParseNormalizedTemplateStreaming(ZipArchive zip, List<WorksheetLocation> sheets, List<string> sharedStrings, SheetStyleContext styles, DgiiImportacionResultado resultado)
    {
        // Keyed by TerceroId, ignoring case; a repeated id replaces the earlier row.
        var tercerosMap = new Dictionary<string, DgiiTerceroDetectado>(StringComparer.OrdinalIgnoreCase);

        var sheetTerceros = FindSheet(sheets, "TERCEROS");
        if (sheetTerceros != null)
        {
            Dictionary<int, HeaderToken>? headerTer = null;
            StreamWorksheetRows(zip, sheetTerceros.EntryPath, sharedStrings, styles, (r, cells) =>
            {
                if (headerTer == null)
                {
                    headerTer = BuildHeaderMap(cells);
                    return;
                }
                string? tId = GetCol(cells, headerTer, "terceroid");
                if (string.IsNullOrWhiteSpace(tId)) return;

                // Missing columns get defaults: a generic name, the role CLIENTE, the type RNC,
                // and the id itself as the document.
                var t = new DgiiTerceroDetectado
                {
                    ClaveOrigen = tId,
                    RazonSocial = GetCol(cells, headerTer, "razonsocial") ?? "TERCERO CERTIFICACION",
                    Rol = (GetCol(cells, headerTer, "rol") ?? "CLIENTE").ToUpperInvariant(),
                    TipoIdentificacion = (GetCol(cells, headerTer, "tipoidentificacion") ?? "RNC").ToUpperInvariant(),
                    DocumentoFiscal = NormalizeFiscalDoc(GetCol(cells, headerTer, "numeroidentificacion") ?? tId),
                    Pais = GetCol(cells, headerTer, "paisiso"),
                    Direccion = GetCol(cells, headerTer, "direccion"),
                    Correo = GetCol(cells, headerTer, "email"),
                    Telefono = GetCol(cells, headerTer, "telefono")
                };
                tercerosMap[tId] = t;
            });
        }

        var sheetCasos = FindSheet(sheets, "CASOS");
        var casosById = new Dictionary<string, DgiiCasoImportado>(StringComparer.OrdinalIgnoreCase);
        Dictionary<int, HeaderToken>? headerCasos = null;
        int ordenCaso = 0;

        // The null-forgiving access relies on the caller having entered this method only when both
        // CASOS and DETALLES were found.
        StreamWorksheetRows(zip, sheetCasos!.EntryPath, sharedStrings, styles, (r, cells) =>
        {
            if (headerCasos == null)
            {
                headerCasos = BuildHeaderMap(cells);
                return;
            }
            
            // IdCaso is preferred and CasoPrueba accepted instead; rows with neither are skipped.
            string? cPrueba = GetCol(cells, headerCasos, "idcaso") ?? GetCol(cells, headerCasos, "casoprueba");
            if (string.IsNullOrWhiteSpace(cPrueba)) return;

            // Failed parses leave tipo and mEsperado at 0, so a missing type or amount still
            // yields a case.
            TryParseInt(GetCol(cells, headerCasos, "tipoecf"), out int tipo);
            TryParseDecimal(GetCol(cells, headerCasos, "montoesperado") ?? GetCol(cells, headerCasos, "montototal"), out decimal mEsperado);

            // Orden comes from the Orden column when it parses; otherwise from the running
            // counter, which advances only for rows without one. Version defaults to '1.0', and
            // the expected amount is stored as MontoTotal.
            var caso = new DgiiCasoImportado
            {
                FilaOrigen = r,
                Orden = TryParseInt(GetCol(cells, headerCasos, "orden"), out int ord) ? ord : ++ordenCaso,
                CasoPrueba = cPrueba,
                Version = GetCol(cells, headerCasos, "version") ?? "1.0",
                TipoECF = tipo,
                EncfExcel = (GetCol(cells, headerCasos, "encf") ?? string.Empty).ToUpperInvariant(),
                FechaEmisionExcel = GetCol(cells, headerCasos, "fechaemision"),
                CasoOrigenDGII = GetCol(cells, headerCasos, "casorelacionado") ?? GetCol(cells, headerCasos, "idcasoorigen"),
                Emisor = { RncEmisor = NormalizeFiscalDoc(GetCol(cells, headerCasos, "rncemisor")) },
                Totales = { MontoTotal = mEsperado }
            };

            string? tId = GetCol(cells, headerCasos, "terceroid");
            if (!string.IsNullOrWhiteSpace(tId) && tercerosMap.TryGetValue(tId, out var t))
            {
                // Foreign and passport identifications go to IdentificadorExtranjero, and any
                // other type goes to RncComprador. The exact comparison matches because
                // TipoIdentificacion was upper-cased when read.
                if (t.TipoIdentificacion == "EXTRANJERO" || t.TipoIdentificacion == "PASAPORTE")
                    caso.Comprador.IdentificadorExtranjero = t.DocumentoFiscal;
                else
                    caso.Comprador.RncComprador = t.DocumentoFiscal;

                caso.Comprador.RazonSocialComprador = t.RazonSocial;
                caso.Comprador.DireccionComprador = t.Direccion;
                caso.Comprador.CorreoComprador = t.Correo;
                caso.Comprador.TelefonoAdicional = t.Telefono;
            }

            // A related case or a reason creates a reference with CodigoModificacion set to 3.
            // NcfModificado is not filled on this path.
            string? refModStr = caso.CasoOrigenDGII;
            string? motivoRef = GetCol(cells, headerCasos, "motivoreferencia");
            if (!string.IsNullOrWhiteSpace(refModStr) || !string.IsNullOrWhiteSpace(motivoRef))
            {
                caso.InformacionReferencia = new DgiiReferenciaImportada
                {
                    RazonModificacion = motivoRef,
                    CodigoModificacion = 3
                };
            }

            // A repeated case id replaces the earlier lookup entry, so later detail rows attach to
            // the last case with that id, while both cases stay in resultado.Casos.
            casosById[cPrueba] = caso;
            resultado.Casos.Add(caso);
        });

        var sheetDetalles = FindSheet(sheets, "DETALLES");
        Dictionary<int, HeaderToken>? headerDetalles = null;
        StreamWorksheetRows(zip, sheetDetalles!.EntryPath, sharedStrings, styles, (r, cells) =>
        {
            if (headerDetalles == null)
            {
                headerDetalles = BuildHeaderMap(cells);
                return;
            }

            string? cId = GetCol(cells, headerDetalles, "idcaso") ?? GetCol(cells, headerDetalles, "casoprueba");
            // Detail rows for an unknown case id are skipped without a message.
            if (string.IsNullOrWhiteSpace(cId) || !casosById.TryGetValue(cId, out var caso)) return;

            TryParseDecimal(GetCol(cells, headerDetalles, "cantidad"), out decimal cant);
            TryParseDecimal(GetCol(cells, headerDetalles, "preciounitario"), out decimal precio);
            TryParseDecimal(GetCol(cells, headerDetalles, "descuentomonto"), out decimal desc);
            TryParseDecimal(GetCol(cells, headerDetalles, "recargomonto") ?? GetCol(cells, headerDetalles, "recargodop"), out decimal rec);
            TryParseDecimal(GetCol(cells, headerDetalles, "tasaitbispct") ?? GetCol(cells, headerDetalles, "tasaitbis"), out decimal tasa);
            bool esExento = string.Equals(GetCol(cells, headerDetalles, "exento"), "SI", StringComparison.OrdinalIgnoreCase) || 
                            string.Equals(GetCol(cells, headerDetalles, "exento"), "1", StringComparison.OrdinalIgnoreCase);

            string nombre = GetCol(cells, headerDetalles, "descripcionitem") ?? GetCol(cells, headerDetalles, "nombreitem") ?? "ARTICULO";
            string codigo = GetCol(cells, headerDetalles, "codigoproducto") ?? GetCol(cells, headerDetalles, "codigo") ?? string.Empty;

            // Billing indicator from the exempt flag and the tax rate: exempt gives 4, rate 16
            // gives 2, rate 0 gives 3, and anything else gives 1. A rate of 18 with Exento 'NO'
            // gives 1; a blank rate parses as 0 and gives 3.
            int indFac = esExento ? 4 : (tasa == 16 ? 2 : (tasa == 0 ? 3 : 1));
            string tipoBien = (GetCol(cells, headerDetalles, "tipobienservicio") ?? "BIEN").ToUpperInvariant();

            // NumeroLinea falls back to the case's next position. MontoItem is quantity times
            // price, minus discount, plus surcharge, rounded to two places: 3 × 10.50 − 1.00 + 0 =
            // 30.50. Math.Round rounds halves to even by default. Discount and surcharge are
            // stored only when positive.
            var item = new DgiiItemImportado
            {
                NumeroLinea = TryParseInt(GetCol(cells, headerDetalles, "noitem") ?? GetCol(cells, headerDetalles, "numerolinea"), out int nl) ? nl : caso.Items.Count + 1,
                NombreItem = nombre,
                DescripcionItem = nombre,
                IndicadorBienoServicio = tipoBien == "SERVICIO" ? 2 : 1,
                IndicadorFacturacion = indFac,
                CantidadItem = cant,
                PrecioUnitarioItem = precio,
                DescuentoMonto = desc > 0 ? desc : null,
                RecargoMonto = rec > 0 ? rec : null,
                MontoItem = Math.Round((cant * precio) - desc + rec, 2)
            };

            if(!string.IsNullOrWhiteSpace(codigo))
            {
                item.CodigosItem.Add(new DgiiCodigoItemImportado { TipoCodigo = "INT1", CodigoItem = codigo });
            }

            caso.Items.Add(item);
        });
    }

    /// <summary>
    /// Scans the header map for columns with that canonical name and returns the value of the first
    /// one present in this row, in the map's enumeration order. Returns null when no such column
    /// has a value.
    /// </summary>
    private static string? GetCol(Dictionary<int, string> cells, Dictionary<int, HeaderToken> headers, string canonical)
    {
        foreach (var kvp in headers)
        {
            if (kvp.Value.CanonicalName == canonical)
            {
                if (cells.TryGetValue(kvp.Key, out string? val)) return val;
            }
        }
        return null;
    }

    /// <summary>
    /// Derives everything that needs the complete case list: the main issuer, RFCE-to-case
    /// matching, each case's group and module, dependency records for notes, deduplicated third
    /// parties and products, and finally validations. The e-NCF and case-id lookups built here are
    /// shared by several of these steps, and each keeps the first case when keys repeat.
    /// </summary>
    private static void PostProcesarResultado(DgiiImportacionResultado resultado)
    {
        // The first case with an issuer RNC sets the main issuer; if none has one, both fields
        // keep their defaults.
        var emisorPrincipal = resultado.Casos.FirstOrDefault(c => !string.IsNullOrWhiteSpace(c.Emisor.RncEmisor));
        if (emisorPrincipal != null)
        {
            resultado.RncEmisorPrincipal = emisorPrincipal.Emisor.RncEmisor ?? string.Empty;
            resultado.RazonSocialEmisorPrincipal = emisorPrincipal.Emisor.RazonSocialEmisor ?? string.Empty;
        }

        var casosPorPrueba = resultado.Casos
            .Where(c => !string.IsNullOrWhiteSpace(c.CasoPrueba))
            .GroupBy(c => c.CasoPrueba, StringComparer.OrdinalIgnoreCase)
            .ToDictionary(g => g.Key, g => g.First(), StringComparer.OrdinalIgnoreCase);

        var casosPorEncf = resultado.Casos
            .Where(c => !string.IsNullOrWhiteSpace(c.EncfExcel))
            .GroupBy(c => c.EncfExcel, StringComparer.OrdinalIgnoreCase)
            .ToDictionary(g => g.Key, g => g.First(), StringComparer.OrdinalIgnoreCase);

        // Matching tries the e-NCF first and the case id second, so an RFCE row with a mismatched
        // case id still links by e-NCF.
        foreach (var rfce in resultado.RfceFilas)
        {
            DgiiCasoImportado? matchedCaso = null;
            if (!string.IsNullOrWhiteSpace(rfce.Encf) && casosPorEncf.TryGetValue(rfce.Encf, out var byEncf))
            {
                matchedCaso = byEncf;
            }
            else if (!string.IsNullOrWhiteSpace(rfce.CasoPrueba) && casosPorPrueba.TryGetValue(rfce.CasoPrueba, out var byPrueba))
            {
                matchedCaso = byPrueba;
            }

            if (matchedCaso == null)
            {
                resultado.Validaciones.Add(new DgiiValidacionItem
                {
                    Severidad = "ERROR",
                    Codigo = "RFCE-ORPHAN",
                    Hoja = "RFCE",
                    Fila = rfce.FilaOrigen,
                    CasoPrueba = rfce.CasoPrueba,
                    Mensaje = $"La fila RFCE (e-NCF={rfce.Encf}, Caso={rfce.CasoPrueba}) no corresponde a ninguna factura E32 de la hoja ECF."
                });
                continue;
            }

            // Only type 32 cases accept an RFCE row. A match of any other type is reported and
            // left unlinked.
            if (matchedCaso.TipoECF != 32)
            {
                resultado.Validaciones.Add(new DgiiValidacionItem
                {
                    Severidad = "ERROR",
                    Codigo = "RFCE-TIPO-INVALIDO",
                    Hoja = "RFCE",
                    Fila = rfce.FilaOrigen,
                    CasoPrueba = rfce.CasoPrueba,
                    Mensaje = $"El resumen RFCE solo aplica a comprobantes E32, pero '{matchedCaso.CasoPrueba}' es E{matchedCaso.TipoECF}."
                });
                continue;
            }

            matchedCaso.RfceCorrelacionado = rfce;
            matchedCaso.TieneRfceEnExcel = true;
            // A linked RFCE row marks the case as under the threshold whatever its amount.
            matchedCaso.EsMenor250k = true;

            decimal totalECF = matchedCaso.Totales.MontoTotal ?? 0m;
            // Differences up to 0.05 pass. A case without MontoTotal compares as 0. Example:
            // 1,000.00 against 1,000.04 passes, and against 1,000.06 it warns.
            if (Math.Abs(totalECF - rfce.MontoTotal) > 0.05m)
            {
                resultado.Validaciones.Add(new DgiiValidacionItem
                {
                    Severidad = "ADVERTENCIA",
                    Codigo = "RFCE-MONTO-DIFF",
                    Hoja = "RFCE",
                    Fila = rfce.FilaOrigen,
                    CasoPrueba = matchedCaso.CasoPrueba,
                    Mensaje = $"Diferencia entre total ECF ({totalECF:N2}) y RFCE ({rfce.MontoTotal:N2}) en '{matchedCaso.CasoPrueba}'."
                });
            }
        }

        foreach (var caso in resultado.Casos)
        {
            decimal monto = caso.Totales.MontoTotal ?? 0m;

            // A type 32 case totalling 249,999.99 is flagged. One at 250,000 is flagged only if an
            // RFCE row was linked above.
            if (caso.TipoECF == 32)
            {
                if (monto < 250000m || caso.TieneRfceEnExcel)
                {
                    caso.EsMenor250k = true;
                }
            }

            // Module by type: 41, 43 and 47 give COMPRAS, 34 gives DEVOLUCION, 33 gives
            // NOTA_DEBITO, and every other type gives VENTAS.
            caso.ModuloErpSugerido = caso.TipoECF switch
            {
                41 or 43 or 47 => "COMPRAS",
                34 => "DEVOLUCION",
                33 => "NOTA_DEBITO",
                _ => "VENTAS"
            };

            // Execution groups: types 33 and 34 go to group 2, flagged type 32 cases to group 3,
            // and everything else to group 1. Each 33 or 34 case records one dependency. When its
            // NcfModificado matches another case's e-NCF in the file, CasoOrigenDGII is
            // overwritten with that case's id.
            if (caso.TipoECF == 33 || caso.TipoECF == 34)
            {
                caso.GrupoEjecucion = 2;
                string? refMod = caso.InformacionReferencia?.NcfModificado;
                if (!string.IsNullOrWhiteSpace(refMod) && casosPorEncf.TryGetValue(refMod, out var padreEncf))
                {
                    caso.CasoOrigenDGII = padreEncf.CasoPrueba;
                    resultado.Dependencias.Add(new DgiiDependenciaDetectada
                    {
                        CasoHijo = caso.CasoPrueba,
                        TipoEcfHijo = caso.TipoECF,
                        EncfReferenciaExcel = refMod,
                        CasoPadre = padreEncf.CasoPrueba,
                        TipoEcfPadre = padreEncf.TipoECF,
                        CodigoModificacion = caso.InformacionReferencia?.CodigoModificacion,
                        RazonModificacion = caso.InformacionReferencia?.RazonModificacion,
                        ResueltaEnArchivo = true
                    });
                }
                else
                {
                    // An unmatched reference still produces a dependency. It counts as resolved
                    // when CasoOrigenDGII was already set, as the normalized template does from
                    // its related-case column.
                    resultado.Dependencias.Add(new DgiiDependenciaDetectada
                    {
                        CasoHijo = caso.CasoPrueba,
                        TipoEcfHijo = caso.TipoECF,
                        EncfReferenciaExcel = refMod ?? string.Empty,
                        CasoPadre = caso.CasoOrigenDGII,
                        CodigoModificacion = caso.InformacionReferencia?.CodigoModificacion,
                        RazonModificacion = caso.InformacionReferencia?.RazonModificacion,
                        ResueltaEnArchivo = !string.IsNullOrWhiteSpace(caso.CasoOrigenDGII)
                    });
                }
            }
            else if (caso.TipoECF == 32 && caso.EsMenor250k)
            {
                caso.GrupoEjecucion = 3;
            }
            else
            {
                caso.GrupoEjecucion = 1;
            }

            // Counts cases per type, including type 0 when no type was parsed.
            if (!resultado.ResumenPorTipo.ContainsKey(caso.TipoECF))
            {
                resultado.ResumenPorTipo[caso.TipoECF] = 0;
            }
            resultado.ResumenPorTipo[caso.TipoECF]++;
        }

        // Third parties are deduplicated by the key ResolverIdentidadTercero returns. The first
        // case seen supplies the contact data; later cases can only fill a blank address, and a
        // differing role turns Rol into AMBOS.
        var tercerosByKey = new Dictionary<string, DgiiTerceroDetectado>(StringComparer.OrdinalIgnoreCase);
        foreach (var caso in resultado.Casos)
        {
            // Rol reads CasoOrigenDGII, which the dependency loop above may have just set, so this
            // loop has to run after it.
            string rol = DeterminarRolTercero(caso, casosPorPrueba);
            var (clave, tipoIdent, docFiscal, razonSocial, esConsFinal) = ResolverIdentidadTercero(caso, rol);

            caso.TerceroClaveOrigen = clave;
            if (!tercerosByKey.TryGetValue(clave, out var tercero))
            {
                tercero = new DgiiTerceroDetectado
                {
                    ClaveOrigen = clave,
                    TipoIdentificacion = tipoIdent,
                    DocumentoFiscal = docFiscal,
                    RazonSocial = razonSocial,
                    Rol = rol,
                    Direccion = caso.Comprador.DireccionComprador,
                    Telefono = caso.Comprador.TelefonoAdicional,
                    Correo = caso.Comprador.CorreoComprador,
                    Pais = caso.Comprador.PaisComprador,
                    TipoNcfSugerido = caso.TipoECF,
                    EsConsumidorFinalGenerico = esConsFinal
                };
                tercerosByKey[clave] = tercero;
            }
            else
            {
                if (!string.Equals(tercero.Rol, rol, StringComparison.OrdinalIgnoreCase))
                {
                    tercero.Rol = "AMBOS";
                }
                if (string.IsNullOrWhiteSpace(tercero.Direccion) && !string.IsNullOrWhiteSpace(caso.Comprador.DireccionComprador))
                {
                    tercero.Direccion = caso.Comprador.DireccionComprador;
                }
            }

            if (!tercero.CasosAsociados.Contains(caso.CasoPrueba))
            {
                tercero.CasosAsociados.Add(caso.CasoPrueba);
            }
        }

        resultado.TercerosDetectados.AddRange(tercerosByKey.Values);

        // Products are deduplicated by a composite key: first code, normalized name, unit, service
        // flag, billing indicator and sorted additional tax codes. Example: code 'a1', name ' Pan
        // dulce ', no unit, not a service, indicator 1 and no taxes give 'A1|PAN
        // DULCE|UM:43|SERV:0|IND:1|IMP:'.
        var productosByKey = new Dictionary<string, DgiiProductoDetectado>(StringComparer.OrdinalIgnoreCase);
        foreach (var caso in resultado.Casos)
        {
            foreach (var item in caso.Items)
            {
                string? codigoOrigen = item.CodigosItem.FirstOrDefault()?.CodigoItem?.Trim();
                string descripcionOrigen = NormalizarClaveTexto(item.NombreItem);
                string impuestosStr = string.Join(",", item.ImpuestosAdicionalesCodigos.OrderBy(x => x));
                bool esServicio = item.IndicadorBienoServicio == 2;

                string claveCompuesta = $"{codigoOrigen?.ToUpperInvariant() ?? ""}|{descripcionOrigen}|UM:{item.UnidadMedidaCodigo ?? 43}|SERV:{(esServicio ? 1 : 0)}|IND:{item.IndicadorFacturacion}|IMP:{impuestosStr}";
                item.ProductoClaveOrigen = claveCompuesta;

                if (!productosByKey.TryGetValue(claveCompuesta, out var prod))
                {
                    // Default ITBIS rate by billing indicator: 1 gives 18, 2 gives 16, and every
                    // other value 0. The first item seen also sets the product's base price and
                    // description.
                    decimal defaultTasa = item.IndicadorFacturacion switch
                    {
                        1 => 18m,
                        2 => 16m,
                        _ => 0m
                    };
                    prod = new DgiiProductoDetectado
                    {
                        ClaveOrigen = claveCompuesta,
                        CodigoOrigen = string.IsNullOrWhiteSpace(codigoOrigen) ? null : codigoOrigen,
                        DescripcionOrigen = item.NombreItem.Trim(),
                        UnidadCodigoDGII = item.UnidadMedidaCodigo,
                        EsServicio = esServicio,
                        IndicadorFacturacion = item.IndicadorFacturacion,
                        TasaItbis = defaultTasa,
                        TieneImpuestoAdicional = item.ImpuestosAdicionalesCodigos.Count > 0,
                        PrecioBase = item.PrecioUnitarioItem
                    };
                    productosByKey[claveCompuesta] = prod;
                }
                // Counts every occurrence, including repeats within one case, while CasosAsociados
                // lists each case once.
                prod.CantidadApariciones++;
                if (!prod.CasosAsociados.Contains(caso.CasoPrueba))
                {
                    prod.CasosAsociados.Add(caso.CasoPrueba);
                }
            }
        }
        resultado.ProductosDetectados.AddRange(productosByKey.Values);

        ValidarCasosImportados(resultado);
    }

    /// <summary>
    /// Types 41, 43 and 47 are suppliers. A type 34 whose origin case in the file has one of those
    /// types is also a supplier. Everything else is a client, including a 34 whose origin is not in
    /// the file.
    /// </summary>
    private static string DeterminarRolTercero(DgiiCasoImportado c, Dictionary<string, DgiiCasoImportado> casosPorPrueba)
    {
        if (c.TipoECF is 41 or 43 or 47)
        {
            return "PROVEEDOR";
        }

        if (c.TipoECF == 34 && !string.IsNullOrWhiteSpace(c.CasoOrigenDGII))
        {
            if (casosPorPrueba.TryGetValue(c.CasoOrigenDGII, out var refCaso) && refCaso.TipoECF is 41 or 43 or 47)
            {
                return "PROVEEDOR";
            }
            return "CLIENTE";
        }

        return "CLIENTE";
    }

    /// <summary>
    /// Chooses an identity in this order. A type 43 with no RNC and no foreign id gets one shared
    /// supplier key. A foreign id without an RNC gets an EXT: key. An RNC gets a CEDULA: key when
    /// it is 11 characters long and an RNC: key otherwise; '001-1234567-8' gives
    /// 'CEDULA:00112345678'. A type 32 with neither gets the shared consumer key. Anything else
    /// gets a per-case SIN_DOC: key, so such cases never merge. The final flag is true only for the
    /// two shared keys.
    /// </summary>
    private static (string clave, string tipoIdent, string documento, string razon, bool esConsFinal) ResolverIdentidadTercero(DgiiCasoImportado c, string rol)
    {
        string rawRnc = NormalizeFiscalDoc(c.Comprador.RncComprador);
        string? foreignId = c.Comprador.IdentificadorExtranjero?.Trim();
        string? name = c.Comprador.RazonSocialComprador?.Trim();

        if (c.TipoECF == 43 && string.IsNullOrWhiteSpace(rawRnc) && string.IsNullOrWhiteSpace(foreignId))
        {
            return ("PROV_GASTOS_MENORES", "RNC", "000000000", "PROVEEDOR GASTOS MENORES CERTIFICACION", true);
        }

        if (string.IsNullOrWhiteSpace(rawRnc) && !string.IsNullOrWhiteSpace(foreignId))
        {
            // Only the key is upper-cased, so 'ab12' and 'AB12' share one tercero while the stored
            // document keeps the text as first read.
            return ("EXT:" + foreignId.ToUpperInvariant(), "EXTRANJERO", foreignId, string.IsNullOrWhiteSpace(name) ? $"EXTRANJERO {foreignId}" : name, false);
        }

        if (!string.IsNullOrWhiteSpace(rawRnc))
        {
            string type = rawRnc.Length == 11 ? "CEDULA" : "RNC";
            return (type + ":" + rawRnc, type, rawRnc, string.IsNullOrWhiteSpace(name) ? $"{rol} {rawRnc}" : name, false);
        }

        if (c.TipoECF == 32)
        {
            string defName = string.IsNullOrWhiteSpace(name) ? "CONSUMIDOR FINAL" : name;
            return ("CLI_CONSUMIDOR_FINAL", "CEDULA", "00000000000", defName, true);
        }

        return ("SIN_DOC:" + c.CasoPrueba, "RNC", "000000000", string.IsNullOrWhiteSpace(name) ? $"TERCERO {c.CasoPrueba}" : name, false);
    }

    /// <summary>
    /// Applies per-case rules and records each finding on both the case and the result. Checks: the
    /// type is one of the ten accepted codes; at least one item; a buyer RNC for 31, 41 and 45; a
    /// buyer RNC for type 32 at 250,000 or more; a foreign id for 47; a reference and a resolved
    /// origin for 33 and 34; and an issue date within a window around today.
    /// </summary>
    private static void ValidarCasosImportados(DgiiImportacionResultado resultado)
    {
        foreach (var c in resultado.Casos)
        {
            bool tipoValido = c.TipoECF is 31 or 32 or 33 or 34 or 41 or 43 or 44 or 45 or 46 or 47;
            if (!tipoValido)
            {
                AgregarValidacion(resultado, c, "ERROR", "ECF-TIPO-INVALIDO", "TipoeCF", $"El tipo de e-CF '{c.TipoECF}' en '{c.CasoPrueba}' no corresponde a los 10 tipos soportados por DGII.");
            }

            if (c.Items.Count == 0)
            {
                AgregarValidacion(resultado, c, "ERROR", "ECF-SIN-ITEMS", "DetallesItems", $"El caso '{c.CasoPrueba}' no contiene líneas de detalle válidas (ignorando '#e').");
            }

            if (c.TipoECF is 31 or 41 or 45)
            {
                if (string.IsNullOrWhiteSpace(c.Comprador.RncComprador))
                {
                    AgregarValidacion(resultado, c, "ERROR", "ECF-COMPRADOR-REQ", "RNCComprador", $"El comprobante E{c.TipoECF} ('{c.CasoPrueba}') requiere obligatoriamente RNC/Cédula del comprador/proveedor.");
                }
            }

            if (c.TipoECF == 32)
            {
                if ((c.Totales.MontoTotal ?? 0m) >= 250000m && string.IsNullOrWhiteSpace(c.Comprador.RncComprador))
                {
                    AgregarValidacion(resultado, c, "ERROR", "ECF-E32-250K-RNC", "RNCComprador", $"La factura de consumo E32 >= RD$250,000 ('{c.CasoPrueba}') requiere RNC/Cédula del comprador.");
                }
            }

            if (c.TipoECF == 47)
            {
                if (string.IsNullOrWhiteSpace(c.Comprador.IdentificadorExtranjero))
                {
                    AgregarValidacion(resultado, c, "ERROR", "ECF-E47-EXTRANJERO", "IdentificadorExtranjero", $"El comprobante de pagos al exterior E47 ('{c.CasoPrueba}') requiere IdentificadorExtranjero.");
                }
            }

            if (c.TipoECF is 33 or 34)
            {
                if (string.IsNullOrWhiteSpace(c.InformacionReferencia?.NcfModificado))
                {
                    AgregarValidacion(resultado, c, "ERROR", "ECF-REF-REQ", "NCFModificado", $"La nota E{c.TipoECF} ('{c.CasoPrueba}') requiere NCFModificado.");
                }
                if (string.IsNullOrWhiteSpace(c.CasoOrigenDGII))
                {
                    AgregarValidacion(resultado, c, "ADVERTENCIA", "ECF-REF-EXTERNO", "NCFModificado", $"La referencia '{c.InformacionReferencia?.NcfModificado}' de '{c.CasoPrueba}' no coincide con ningún e-NCF de la misma hoja; deberá vincularse manualmente o existir en la empresa.");
                }
            }

            if (!string.IsNullOrWhiteSpace(c.FechaEmisionExcel))
            {
                // Only dates in one of these four layouts are checked. Dates that fail to parse
                // are skipped without a message.
                if (DateTime.TryParseExact(c.FechaEmisionExcel.Trim(), new[] { "dd-MM-yyyy", "d-M-yyyy", "yyyy-MM-dd", "dd/MM/yyyy" }, CultureInfo.InvariantCulture, DateTimeStyles.None, out DateTime parsedDate))
                {
                    // The accepted window runs from 30 days before today to 1 day after, using the
                    // local clock; dates outside it get a warning.
                    if (parsedDate.Date < DateTime.Today.AddDays(-30) || parsedDate.Date > DateTime.Today.AddDays(1))
                    {
                        AgregarValidacion(resultado, c, "ADVERTENCIA", "ECF-FECHA-HISTORICA", "FechaEmision", $"La fecha de plantilla ({c.FechaEmisionExcel}) es histórica/desfasada; al registrar el documento en VelreFenERP se usará la fecha operativa vigente de la oficina y nunca secuencias ya consumidas.");
                    }
                }
            }
        }
    }

    /// <summary>
    /// Creates one item and adds the same instance to both the case and the result. Hoja is always
    /// 'ECF', also for cases from the normalized template.
    /// </summary>
    private static void AgregarValidacion(DgiiImportacionResultado res, DgiiCasoImportado c, string sev, string codigo, string campo, string mensaje)
    {
        var v = new DgiiValidacionItem
        {
            Severidad = sev,
            Codigo = codigo,
            Hoja = "ECF",
            Fila = c.FilaOrigen,
            CasoPrueba = c.CasoPrueba,
            Campo = campo,
            Mensaje = mensaje
        };
        c.Validaciones.Add(v);
        res.Validaciones.Add(v);
    }

    /// <summary>
    /// Returns the stored value, or stores a new one built by factory, or by the parameterless
    /// constructor when no factory is given. The factory runs only on first insertion, so a seeded
    /// NumeroLinea applies only when the entry is created.
    /// </summary>
    private static TValue GetOrAdd<TKey, TValue>(IDictionary<TKey, TValue> dict, TKey key, Func<TValue>? factory = null) where TValue : new()
    {
        if (!dict.TryGetValue(key, out TValue? val))
        {
            val = factory != null ? factory() : new TValue();
            dict[key] = val;
        }
        return val;
    }

    /// <summary>
    /// Trims, then removes hyphens and spaces only; dots, letters and other characters stay. Null
    /// or blank input returns an empty string, never null.
    /// </summary>
    public static string NormalizeFiscalDoc(string? raw)
    {
        if (string.IsNullOrWhiteSpace(raw)) return string.Empty;
        var sb = new StringBuilder(raw.Length);
        string trim = raw.Trim();
        for (int i = 0; i < trim.Length; i++)
        {
            char c = trim[i];
            if (c != '-' && c != ' ') sb.Append(c);
        }
        return sb.ToString();
    }

    /// <summary>
    /// Upper-cases and collapses whitespace runs to one space, so names that differ only in case or
    /// spacing share a product key.
    /// </summary>
    private static string NormalizarClaveTexto(string? s)
    {
        if (string.IsNullOrWhiteSpace(s)) return string.Empty;
        return Regex.Replace(s.Trim().ToUpperInvariant(), @"\s+", " ");
    }

    /// <summary>
    /// Rejects null markers before parsing. value is 0 on any failure, which callers rely on when
    /// they ignore the return value.
    /// </summary>
    private static bool TryParseInt(string? raw, out int value)
    {
        value = 0;
        if (EsValorNuloDgii(raw)) return false;
        return int.TryParse(raw!.Trim(), NumberStyles.Integer, CultureInfo.InvariantCulture, out value);
    }

    private static bool TryParseDecimal(string? raw, out decimal value)
    {
        value = 0;
        if (EsValorNuloDgii(raw)) return false;
        // Strips '$' and 'RD', in any case, then parses with NumberStyles.Number in the invariant
        // culture, so 'RD$1,234.50' gives 1234.50 with the comma read as a thousands separator. A
        // comma used as the decimal mark, as in '1234,50', is also read as a group separator and
        // gives 123450.
        return decimal.TryParse(raw!.Trim().Replace("$", "").Replace("RD", "", StringComparison.OrdinalIgnoreCase).Trim(), NumberStyles.Number, CultureInfo.InvariantCulture, out value);
    }
}
