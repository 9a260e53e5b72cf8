// Stand-in de sqlcmd (la herramienta de línea de comandos de SQL Server): ejecuta scripts T-SQL
// (lotes separados por GO) o una consulta con el stand-in de Microsoft.Data.SqlClient sobre SQLite.
using System.Data;
using System.Globalization;
using System.Text;
using System.Text.RegularExpressions;
using Microsoft.Data.SqlClient;

namespace SqlCmd
{
    /// <summary>
    /// sqlcmd -S servidor -d BASE [-E | -U usuario -P clave] (-i script.sql[,otro.sql] | -Q "consulta")
    /// [-v VAR=valor]. Imprime los resultados como texto; ante un error lo escribe en stderr y sale con 1.
    /// </summary>
    internal static class Program
    {
        private static int Main(string[] args)
        {
            string servidor = "localhost", baseDatos = "master";
            var scripts = new List<string>();
            string? consulta = null;
            var variables = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
            for (int i = 0; i < args.Length; i++)
            {
                var a = args[i];
                string Valor() => i + 1 < args.Length ? args[++i] : throw new ArgumentException($"Falta el valor de {a}.");
                switch (a)
                {
                    case "-S": servidor = Valor(); break;
                    case "-d": baseDatos = Valor(); break;
                    case "-i": scripts.AddRange(Valor().Split(',').Where(x => x.Length > 0)); break;
                    case "-Q": case "-q": consulta = Valor(); break;
                    case "-v":
                        var kv = Valor();
                        int eq = kv.IndexOf('=');
                        if (eq > 0) variables[kv.Substring(0, eq)] = kv.Substring(eq + 1).Trim('"');
                        break;
                    case "-U": case "-P": case "-h": case "-s": case "-w": case "-o": case "-t": case "-l": case "-f": Valor(); break;
                    case "-?": Console.WriteLine("uso: sqlcmd -S servidor -d BASE [-E|-U u -P p] (-i script.sql | -Q \"consulta\") [-v VAR=valor]"); return 0;
                    default: break; // -E, -b, -W, -I, -C, -N...: aceptados sin efecto.
                }
            }
            if (scripts.Count == 0 && consulta == null)
            {
                Console.Error.WriteLine("sqlcmd: indique -i script.sql o -Q \"consulta\".");
                return 1;
            }
            try
            {
                using var conn = new SqlConnection($"Server={servidor};Database={baseDatos};Integrated Security=true") { CrearSiNoExiste = true };
                conn.Open();
                var textos = scripts.Select(File.ReadAllText).ToList();
                if (consulta != null) textos.Add(consulta);
                foreach (var texto in textos)
                    foreach (var lote in Lotes(Sustituir(texto, variables)))
                        Ejecutar(conn, lote);
                return 0;
            }
            catch (SqlException ex)
            {
                Console.Out.Flush();
                Console.Error.WriteLine($"Msg {ex.Number}, Level {ex.Class}, State {ex.State}, Server {servidor}" +
                                        (string.IsNullOrEmpty(ex.Procedure) ? "" : $", Procedure {ex.Procedure}") + $", Line {Math.Max(1, ex.LineNumber)}");
                Console.Error.WriteLine(ex.Message);
                return 1;
            }
            catch (Exception ex)
            {
                Console.Error.WriteLine("sqlcmd: " + ex.Message);
                return 1;
            }
        }

        /// <summary>Variables de sqlcmd: $(NOMBRE) → el valor dado con -v.</summary>
        private static string Sustituir(string texto, Dictionary<string, string> variables)
            => Regex.Replace(texto, @"\$\((\w+)\)", m => variables.TryGetValue(m.Groups[1].Value, out var v) ? v : m.Value);

        /// <summary>Lotes separados por líneas GO.</summary>
        private static IEnumerable<string> Lotes(string texto)
        {
            var sb = new StringBuilder();
            foreach (var linea in texto.Replace("\r\n", "\n").Split('\n'))
            {
                var m = Regex.Match(linea, @"^\s*GO\s*(\d+)?\s*;?\s*$", RegexOptions.IgnoreCase);
                if (m.Success)
                {
                    int veces = m.Groups[1].Success ? int.Parse(m.Groups[1].Value, CultureInfo.InvariantCulture) : 1;
                    if (sb.ToString().Trim().Length > 0)
                        for (int k = 0; k < veces; k++) yield return sb.ToString();
                    sb.Clear();
                    continue;
                }
                sb.Append(linea).Append('\n');
            }
            if (sb.ToString().Trim().Length > 0) yield return sb.ToString();
        }

        private static void Ejecutar(SqlConnection conn, string lote)
        {
            using var cmd = new SqlCommand(lote, conn) { CommandTimeout = 0 };
            using var r = cmd.ExecuteReader();
            foreach (var m in r.Mensajes) Console.WriteLine(m);
            do
            {
                if (r.FieldCount > 0) Imprimir(r);
            } while (r.NextResult());
            if (r.RecordsAffected >= 0 && r.FieldCount == 0) Console.WriteLine($"({r.RecordsAffected} rows affected)");
        }

        private static void Imprimir(SqlDataReader r)
        {
            var filas = new List<string[]>();
            while (r.Read())
            {
                var f = new string[r.FieldCount];
                for (int i = 0; i < r.FieldCount; i++) f[i] = Texto(r.GetValue(i));
                filas.Add(f);
            }
            var anchos = Enumerable.Range(0, r.FieldCount).Select(i => Math.Max(r.GetName(i).Length, filas.Select(f => f[i].Length).DefaultIfEmpty(0).Max())).ToArray();
            Console.WriteLine(string.Join(" ", Enumerable.Range(0, r.FieldCount).Select(i => r.GetName(i).PadRight(anchos[i]))).TrimEnd());
            Console.WriteLine(string.Join(" ", anchos.Select(a => new string('-', a))));
            foreach (var f in filas) Console.WriteLine(string.Join(" ", f.Select((v, i) => v.PadRight(anchos[i]))).TrimEnd());
            Console.WriteLine();
            Console.WriteLine($"({filas.Count} rows affected)");
        }

        private static string Texto(object v) => v switch
        {
            DBNull => "NULL",
            DateTime d => d.ToString("yyyy-MM-dd HH:mm:ss.fff", CultureInfo.InvariantCulture),
            bool b => b ? "1" : "0",
            byte[] b => "0x" + BitConverter.ToString(b).Replace("-", ""),
            IFormattable f => f.ToString(null, CultureInfo.InvariantCulture),
            _ => v.ToString() ?? "",
        };
    }
}
