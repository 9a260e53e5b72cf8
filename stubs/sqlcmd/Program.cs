// Stand-in de sqlcmd (la herramienta de línea de comandos de SQL Server): ejecuta scripts T-SQL
// (lotes separados por GO) o una consulta con el stand-in de Microsoft.Data.SqlClient sobre SQLite.
using System.Globalization;
using Microsoft.Data.SqlClient;

namespace SqlCmd
{
    /// <summary>
    /// sqlcmd -S servidor -d BASE [-E | -U usuario -P clave] (-i script.sql[,otro.sql] | -Q "consulta").
    /// Imprime los resultados como texto; ante un error lo escribe en stderr y sale con 1.
    /// </summary>
    internal static class Program
    {
        private static int Main(string[] args)
        {
            string servidor = "localhost", baseDatos = "master";
            var scripts = new List<string>();
            string? consulta = null;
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
                    // Values for -U, -P, -o, -v and the other options listed here are read and
                    // dropped in this stub, unlike sqlcmd, which uses them. The connection always
                    // uses integrated security, no output file is written and no $(var)
                    // substitution is made.
                    case "-U": case "-P": case "-h": case "-s": case "-w": case "-o": case "-t": case "-l": case "-f": case "-v": Valor(); break;
                    case "-?": Console.WriteLine("uso: sqlcmd -S servidor -d BASE [-E|-U u -P p] (-i script.sql | -Q \"consulta\")"); return 0;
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
                    foreach (var lote in TSqlSession.Lotes(texto))
                        Ejecutar(conn, lote);
                return 0;
            }
            catch (SqlException ex)
            {
                Console.Out.Flush();
                Console.Error.WriteLine($"Msg {ex.Number}, Level {ex.Class}, State {ex.State}, Server {servidor}" +
                                        (string.IsNullOrEmpty(ex.Procedure) ? "" : $", Procedure {ex.Procedure}"));
                Console.Error.WriteLine(ex.Message);
                return 1;
            }
            catch (Exception ex)
            {
                Console.Error.WriteLine("sqlcmd: " + ex.Message);
                return 1;
            }
        }

        private static void Ejecutar(SqlConnection conn, string lote)
        {
            using var cmd = new SqlCommand(lote, conn) { CommandTimeout = 0 };
            using var r = cmd.ExecuteReader();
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
