/*
 * Streams a pipe-delimited registry file and hands it back as a lazy sequence of DataTables that
 * all share the staging schema built by CrearTablaStaging. LeerLotes reads one line at a time and
 * skips blank lines, header lines and empty identifiers. It trims and truncates each field with
 * Truncar and drops repeated identifiers within the current batch. Each filled table is yielded
 * and replaced by a fresh one, so at most one batch of rows is held in memory at once.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Text;

namespace DralaZo.Servicios.Padron
{
    /// <summary>
    /// Parser del padrón RNC de DGII con soporte para streaming en lotes (Batching).
    /// Optimizado para manejar archivos extremadamente grandes sin consumir demasiada RAM.
    /// </summary>
    public static class PadronRncParser
    {
        /// <summary>
        /// Trims first and then cuts, so the limit applies to the trimmed text; with a limit of 2,
        /// "  ABC  " becomes "AB". Null or empty input becomes an empty string, never null.
        /// </summary>
        private static string Truncar(string valor, int maxLongitud)
        {
            if (string.IsNullOrEmpty(valor))
                return string.Empty;

            var t = valor.Trim();
            if (t.Length > maxLongitud)
                return t.Substring(0, maxLongitud);

            return t;
        }

        /// <summary>
        /// Crea la estructura de la tabla de Staging en C#.
        /// </summary>
        public static DataTable CrearTablaStaging()
        {
            // Every column is a string, and LeerLotes fills them by these exact names, so renaming
            // a column here means changing the matching indexer there.
            var dt = new DataTable("Temp_Padron_Staging");
            dt.Columns.Add("Numero_Identificacion", typeof(string));
            dt.Columns.Add("Razon_Social", typeof(string));
            dt.Columns.Add("Nombre_Comercial", typeof(string));
            dt.Columns.Add("Categoria", typeof(string));
            dt.Columns.Add("Calle_Avenida", typeof(string));
            dt.Columns.Add("Numero", typeof(string));
            dt.Columns.Add("Sector", typeof(string));
            dt.Columns.Add("Telefono", typeof(string));
            dt.Columns.Add("Fecha_Constitucion", typeof(string));
            dt.Columns.Add("Estado", typeof(string));
            dt.Columns.Add("Regimen_Pagos", typeof(string));
            return dt;
        }

        /// <summary>
        /// Lee el archivo del padrón en lotes (streaming) para evitar saturar la memoria RAM.
        /// Devuelve enumerable de DataTables de tamaño 'batchSize'.
        /// </summary>
        public static IEnumerable<DataTable> LeerLotes(string filePath, int batchSize = 20000)
        {
            // Because this is an iterator method, this check and its exception only run when the
            // caller starts enumerating, not when LeerLotes is called.
            if (!File.Exists(filePath))
                throw new FileNotFoundException("El archivo del padrón no fue encontrado.", filePath);

            // DGII distribuye este padrón usando la codificación Latin-1 (ISO-8859-1)
            var encoding = Encoding.GetEncoding("iso-8859-1");

            // FileShare.Read lets other readers open the file meanwhile; the reader's true flag
            // means a byte order mark in the file overrides the Latin-1 encoding.
            using (var fs = new FileStream(filePath, FileMode.Open, FileAccess.Read, FileShare.Read, 65536))
            using (var reader = new StreamReader(fs, encoding, true, 65536))
            {
                var dt = CrearTablaStaging();
                // Case-insensitive and cleared with each new batch, so the same identifier can
                // still show up once in each of two different batches.
                var rncsEnLote = new HashSet<string>(StringComparer.OrdinalIgnoreCase);

                string line;
                while ((line = reader.ReadLine()) != null)
                {
                    if (string.IsNullOrWhiteSpace(line))
                        continue;

                    // Dividir preservando columnas vacías consecutivas
                    var split = line.Split('|');

                    // Saltar línea vacía si no hay columnas
                    if (split.Length == 0) continue;

                    // Truncar según tamaño máximo de las tablas
                    var numeroIdentificacion = Truncar(split[0], 50);

                    // Saltar fila si el RNC/Cédula está vacío o es un encabezado
                    // DGII a veces viene con encabezados "RNC" o "Cedula"
                    if (string.IsNullOrEmpty(numeroIdentificacion) ||
                        numeroIdentificacion.Equals("RNC", StringComparison.OrdinalIgnoreCase) ||
                        numeroIdentificacion.Equals("Cedula", StringComparison.OrdinalIgnoreCase) ||
                        numeroIdentificacion.Equals("NUMERO_IDENTIFICACION", StringComparison.OrdinalIgnoreCase))
                        continue;

                    // The first line with a given identifier wins, and later lines with it are
                    // dropped.
                    if (rncsEnLote.Contains(numeroIdentificacion))
                        continue;

                    rncsEnLote.Add(numeroIdentificacion);

                    var row = dt.NewRow();
                    row["Numero_Identificacion"] = numeroIdentificacion;
                    // A line with too few fields gets empty strings for the missing columns, and
                    // fields past index 10 are ignored.
                    row["Razon_Social"] = split.Length > 1 ? Truncar(split[1], 250) : string.Empty;
                    row["Nombre_Comercial"] = split.Length > 2 ? Truncar(split[2], 250) : string.Empty;
                    row["Categoria"] = split.Length > 3 ? Truncar(split[3], 250) : string.Empty;
                    row["Calle_Avenida"] = split.Length > 4 ? Truncar(split[4], 250) : string.Empty;
                    row["Numero"] = split.Length > 5 ? Truncar(split[5], 250) : string.Empty;
                    row["Sector"] = split.Length > 6 ? Truncar(split[6], 250) : string.Empty;
                    row["Telefono"] = split.Length > 7 ? Truncar(split[7], 250) : string.Empty;
                    row["Fecha_Constitucion"] = split.Length > 8 ? Truncar(split[8], 250) : string.Empty;
                    row["Estado"] = split.Length > 9 ? Truncar(split[9], 250) : string.Empty;
                    row["Regimen_Pagos"] = split.Length > 10 ? Truncar(split[10], 250) : string.Empty;

                    dt.Rows.Add(row);

                    // With the default 20000 and 45000 distinct rows, this yields tables of 20000,
                    // 20000 and then 5000 rows. A batchSize of zero or less yields one table per
                    // row.
                    if (dt.Rows.Count >= batchSize)
                    {
                        // A new table is created after each yield rather than cleared, so the
                        // caller can keep every table it receives.
                        yield return dt;
                        dt = CrearTablaStaging();
                        rncsEnLote.Clear();
                    }
                }

                // Devolver lo que quede al final del archivo
                if (dt.Rows.Count > 0)
                {
                    // This is the last partial batch; a file with no data lines yields no tables
                    // at all.
                    yield return dt;
                }
            }
        }
    }
}
