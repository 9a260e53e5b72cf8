// Stand-in de Microsoft.Data.SqlClient sobre SQLite: tipos de SQL Server y conversión de valores.
using System.Data;
using System.Globalization;
using System.Text.RegularExpressions;

namespace Microsoft.Data.SqlClient
{
    /// <summary>Un conjunto de resultados ya leído: nombres, tipos CLR y filas.</summary>
    internal sealed class TSqlResultSet
    {
        public string[] Names = Array.Empty<string>();
        public Type[] Types = Array.Empty<Type>();
        public List<object[]> Rows = new();
    }

    /// <summary>Lo que devuelve un lote o un procedimiento: sus SELECT y las filas afectadas.</summary>
    internal sealed class TSqlResult
    {
        public List<TSqlResultSet> Sets = new();
        public int RecordsAffected = -1;

        public void SumarFilas(int n) => RecordsAffected = RecordsAffected < 0 ? n : RecordsAffected + n;
    }

    /// <summary>
    /// Conversión entre los valores que guarda SQLite (long, double, string, byte[]) y los tipos
    /// CLR de SQL Server. Las fechas se guardan como texto 'yyyy-MM-dd HH:mm:ss.fff'.
    /// </summary>
    internal static class TSqlTypes
    {
        /// <summary>
        /// The ".fff" pattern keeps only milliseconds. A DATETIME2 value stored this way loses the
        /// sub-millisecond digits that SQL Server keeps, down to 100 ns.
        /// </summary>
        public const string FormatoFecha = "yyyy-MM-dd HH:mm:ss.fff";
        private static readonly CultureInfo Inv = CultureInfo.InvariantCulture;
        private static readonly Regex FechaCanonica = new(@"^\d{4}-\d{2}-\d{2}( \d{2}:\d{2}:\d{2}(\.\d{1,7})?)?$", RegexOptions.Compiled);

        private static readonly string[] FormatosFecha =
        {
            "yyyy-MM-dd HH:mm:ss.FFFFFFF", "yyyy-MM-dd HH:mm:ss", "yyyy-MM-dd HH:mm", "yyyy-MM-dd", "yyyy-MM-ddTHH:mm:ss.FFFFFFF",
            "yyyy-MM-ddTHH:mm:ss", "yyyy-MM-ddTHH:mm:ss.FFFFFFFK", "yyyyMMdd HH:mm:ss.FFF", "yyyyMMdd HH:mm:ss", "yyyyMMdd HH:mm", "yyyyMMdd",
            "yyyy/MM/dd HH:mm:ss", "yyyy/MM/dd", "dd/MM/yyyy HH:mm:ss", "dd/MM/yyyy", "MM/dd/yyyy HH:mm:ss", "MM/dd/yyyy",
        };

        /// <summary>Texto de fecha en el formato único que guarda la base.</summary>
        public static string TextoFecha(DateTime d) => d.ToString(FormatoFecha, Inv);

        public static bool EsTextoFecha(string s) => s.Length >= 10 && FechaCanonica.IsMatch(s);

        public static bool IntentarFecha(object? v, out DateTime d)
        {
            d = default;
            switch (v)
            {
                case DateTime x: d = x; return true;
                case DateTimeOffset o: d = o.DateTime; return true;
                case string s:
                    s = s.Trim();
                    return DateTime.TryParseExact(s, FormatosFecha, Inv, DateTimeStyles.AllowWhiteSpaces, out d)
                        || DateTime.TryParse(s, Inv, DateTimeStyles.AllowWhiteSpaces, out d);
                case long or int or double:
                    // Un número como fecha son días desde 1900-01-01, como en SQL Server.
                    d = new DateTime(1900, 1, 1).AddDays(Convert.ToDouble(v, Inv)); return true;
                default: return false;
            }
        }

        public static DateTime ADateTime(object v)
            => IntentarFecha(v, out var d) ? d : throw new SqlException($"Conversion failed when converting date and/or time from character string.", 241);

        /// <summary>Valor CLR de un parámetro pasado a un valor que SQLite guarda.</summary>
        public static object? ASqlite(object? v) => v switch
        {
            null or DBNull => null,
            bool b => b ? 1L : 0L,
            byte or sbyte or short or ushort or int or uint or long => Convert.ToInt64(v, Inv),
            ulong u => (long)u,
            decimal m => (double)m,
            float f => (double)f,
            double x => x,
            DateTime d => TextoFecha(d),
            DateTimeOffset o => TextoFecha(o.DateTime),
            TimeSpan t => t.ToString(@"hh\:mm\:ss\.fff", Inv),
            Guid g => g.ToString().ToUpperInvariant(),
            char c => c.ToString(),
            Enum e => Convert.ToInt64(e, Inv),
            byte[] => v,
            string => v,
            _ => v.ToString(),
        };

        /// <summary>Tipo CLR que SQL Server da a un tipo declarado (INT, NVARCHAR(50), DECIMAL(18,2)...).</summary>
        public static Type? TipoDeclarado(string? decl)
        {
            if (string.IsNullOrWhiteSpace(decl)) return null;
            var t = decl!.Trim().ToUpperInvariant();
            int p = t.IndexOf('(');
            // The length or precision in parentheses is stripped before matching, so FLOAT(n)
            // always maps to double. In SQL Server, FLOAT with n up to 24 is a real, which maps to
            // float.
            if (p > 0) t = t.Substring(0, p).Trim();
            return t switch
            {
                "INT" or "INTEGER" => typeof(int),
                "BIGINT" => typeof(long),
                "SMALLINT" => typeof(short),
                "TINYINT" => typeof(byte),
                "BIT" or "BOOLEAN" => typeof(bool),
                "DECIMAL" or "NUMERIC" or "MONEY" or "SMALLMONEY" => typeof(decimal),
                "FLOAT" or "DOUBLE" => typeof(double),
                "REAL" => typeof(float),
                "DATETIME" or "DATETIME2" or "SMALLDATETIME" or "DATE" => typeof(DateTime),
                "DATETIMEOFFSET" => typeof(DateTimeOffset),
                "TIME" => typeof(TimeSpan),
                "UNIQUEIDENTIFIER" => typeof(Guid),
                "VARBINARY" or "BINARY" or "IMAGE" or "ROWVERSION" or "TIMESTAMP" or "BLOB" => typeof(byte[]),
                "CHAR" or "VARCHAR" or "NCHAR" or "NVARCHAR" or "TEXT" or "NTEXT" or "XML" or "SYSNAME" => typeof(string),
                _ => null,
            };
        }

        /// <summary>Escala de DECIMAL(p,s) (o 4 para MONEY); -1 si no se conoce.</summary>
        public static int Escala(string? decl)
        {
            if (decl == null) return -1;
            var m = Regex.Match(decl, @"^\s*(DECIMAL|NUMERIC)\s*\(\s*\d+\s*,\s*(\d+)\s*\)", RegexOptions.IgnoreCase);
            if (m.Success) return int.Parse(m.Groups[2].Value, Inv);
            if (Regex.IsMatch(decl, @"^\s*(DECIMAL|NUMERIC)\s*(\(\s*\d+\s*\))?\s*$", RegexOptions.IgnoreCase)) return 0;
            return Regex.IsMatch(decl, @"^\s*(SMALL)?MONEY", RegexOptions.IgnoreCase) ? 4 : -1;
        }

        /// <summary>Convierte un valor leído de SQLite al tipo CLR de su columna.</summary>
        public static object AClr(object? v, Type tipo, int escala = -1)
        {
            if (v == null || v is DBNull) return DBNull.Value;
            try
            {
                if (tipo == typeof(string)) return v is byte[] b ? BitConverter.ToString(b) : Convert.ToString(v, Inv)!;
                if (tipo == typeof(int)) return v is string s0 ? int.Parse(s0.Trim(), Inv) : Convert.ToInt32(v is double d0 ? Math.Truncate(d0) : v, Inv);
                if (tipo == typeof(long)) return Convert.ToInt64(v is double d1 ? Math.Truncate(d1) : v, Inv);
                if (tipo == typeof(short)) return Convert.ToInt16(v, Inv);
                if (tipo == typeof(byte)) return Convert.ToByte(v, Inv);
                if (tipo == typeof(bool)) return v is string s1 ? (s1 == "1" || s1.Equals("true", StringComparison.OrdinalIgnoreCase)) : Convert.ToDouble(v, Inv) != 0;
                if (tipo == typeof(decimal))
                {
                    var m = v is double d2 ? (decimal)d2 : Convert.ToDecimal(v, Inv);
                    // DECIMAL(p,s) vuelve con su escala (1000.50, no 1000.5), como en SQL Server.
                    return escala >= 0 ? Math.Round(m, escala, MidpointRounding.AwayFromZero) + new decimal(0, 0, 0, false, (byte)Math.Min(escala, 28)) : m;
                }
                if (tipo == typeof(double)) return Convert.ToDouble(v, Inv);
                if (tipo == typeof(float)) return Convert.ToSingle(v, Inv);
                if (tipo == typeof(DateTime)) return ADateTime(v);
                if (tipo == typeof(DateTimeOffset)) return new DateTimeOffset(ADateTime(v));
                if (tipo == typeof(TimeSpan)) return v is string s2 ? TimeSpan.Parse(s2, Inv) : TimeSpan.FromDays(Convert.ToDouble(v, Inv));
                if (tipo == typeof(Guid)) return v is byte[] g ? new Guid(g) : Guid.Parse(Convert.ToString(v, Inv)!);
                if (tipo == typeof(byte[])) return v is string s3 ? System.Text.Encoding.UTF8.GetBytes(s3) : v;
            }
            catch (SqlException) { throw; }
            catch (Exception) { return v; }
            return v;
        }

        /// <summary>
        /// Tipo de una columna sin tipo declarado (una expresión), según sus valores: entero → int
        /// (o long), real → decimal, texto de fecha → DateTime, como los devolvería SQL Server.
        /// </summary>
        public static Type Inferir(IEnumerable<object?> valores)
        {
            bool hay = false, todosEnteros = true, cabeInt = true, numericos = true, fechas = true, bytes = true;
            foreach (var v in valores)
            {
                if (v == null || v is DBNull) continue;
                hay = true;
                switch (v)
                {
                    case long l: fechas = false; bytes = false; if (l < int.MinValue || l > int.MaxValue) cabeInt = false; break;
                    case int: fechas = false; bytes = false; break;
                    case double or decimal or float: todosEnteros = false; fechas = false; bytes = false; break;
                    case string s: numericos = false; bytes = false; if (!EsTextoFecha(s)) fechas = false; break;
                    case byte[]: numericos = false; fechas = false; break;
                    default: return v.GetType();
                }
            }
            if (!hay) return typeof(string);
            if (numericos) return todosEnteros ? (cabeInt ? typeof(int) : typeof(long)) : typeof(decimal);
            if (bytes) return typeof(byte[]);
            return fechas ? typeof(DateTime) : typeof(string);
        }

        /// <summary>Nombre SQL Server de un tipo CLR (GetDataTypeName).</summary>
        public static string NombreSql(Type t) =>
            t == typeof(int) ? "int" : t == typeof(long) ? "bigint" : t == typeof(short) ? "smallint" : t == typeof(byte) ? "tinyint" :
            t == typeof(bool) ? "bit" : t == typeof(decimal) ? "decimal" : t == typeof(double) ? "float" : t == typeof(float) ? "real" :
            t == typeof(DateTime) ? "datetime" : t == typeof(Guid) ? "uniqueidentifier" : t == typeof(byte[]) ? "varbinary" : "nvarchar";

        /// <summary>Valor de una variable o parámetro llevado a su tipo SQL Server declarado (en forma SQLite).</summary>
        public static object? AVariable(object? v, string? tipoSql)
        {
            v = ASqlite(v);
            if (v == null || string.IsNullOrEmpty(tipoSql)) return v;
            var t = TipoDeclarado(tipoSql);
            if (t == null) return v;
            if (t == typeof(string))
            {
                var s = v is byte[] b ? System.Text.Encoding.UTF8.GetString(b) : v is double d ? d.ToString("0.##########", Inv) : Convert.ToString(v, Inv)!;
                // When no length is given, nothing is truncated. SQL Server treats a CHAR,
                // VARCHAR, NCHAR or NVARCHAR declared without a length in DECLARE as length 1.
                var m = Regex.Match(tipoSql!, @"\(\s*(\d+)\s*\)");
                return m.Success && int.TryParse(m.Groups[1].Value, out int n) && s.Length > n ? s.Substring(0, n) : s;
            }
            // SMALLINT and TINYINT get no range check here, so a value outside their range is kept
            // as a long. SQL Server raises an arithmetic overflow error instead.
            if (t == typeof(int) || t == typeof(long) || t == typeof(short) || t == typeof(byte))
            {
                if (v is string s)
                {
                    if (long.TryParse(s.Trim(), NumberStyles.Integer, Inv, out long l)) return l;
                    throw new SqlException($"Conversion failed when converting the varchar value '{s}' to data type {tipoSql!.ToLowerInvariant()}.", 245);
                }
                return v is double d ? (long)Math.Truncate(d) : v;
            }
            // Any text other than "1" or "true" becomes 0 in this stub. SQL Server gives 0 for
            // 'false' or '0' but fails with a conversion error on other text.
            if (t == typeof(bool))
                return v is string s ? (s.Trim() == "1" || s.Trim().Equals("true", StringComparison.OrdinalIgnoreCase) ? 1L : 0L) : (Convert.ToDouble(v, Inv) != 0 ? 1L : 0L);
            if (t == typeof(decimal) || t == typeof(double) || t == typeof(float))
            {
                double d;
                if (v is string s)
                {
                    if (!double.TryParse(s.Trim(), NumberStyles.Float, Inv, out d))
                        throw new SqlException($"Error converting data type varchar to {tipoSql!.ToLowerInvariant()}.", 8114);
                }
                else d = Convert.ToDouble(v, Inv);
                // The value travels as a double, which holds about 15 to 17 significant digits. A
                // SQL Server DECIMAL can carry up to 38 digits, so long decimals lose their low
                // digits here.
                int esc = Escala(tipoSql);
                if (esc >= 0) d = (double)Math.Round((decimal)d, esc, MidpointRounding.AwayFromZero);
                return t == typeof(decimal) && esc == 0 ? (object)(long)d : d;
            }
            if (t == typeof(DateTime))
            {
                var d = ADateTime(v);
                return TextoFecha(tipoSql!.Trim().Equals("DATE", StringComparison.OrdinalIgnoreCase) ? d.Date : d);
            }
            if (t == typeof(Guid)) return Convert.ToString(v, Inv)!.ToUpperInvariant();
            return v;
        }

        /// <summary>Tipo T-SQL de un parámetro según su SqlDbType (para escribir los de salida).</summary>
        public static Type ClrDe(SqlDbType t) => t switch
        {
            SqlDbType.Int => typeof(int), SqlDbType.BigInt => typeof(long), SqlDbType.SmallInt => typeof(short),
            SqlDbType.TinyInt => typeof(byte), SqlDbType.Bit => typeof(bool), SqlDbType.Decimal or SqlDbType.Money or SqlDbType.SmallMoney => typeof(decimal),
            SqlDbType.Float => typeof(double), SqlDbType.Real => typeof(float),
            SqlDbType.DateTime or SqlDbType.DateTime2 or SqlDbType.SmallDateTime or SqlDbType.Date => typeof(DateTime),
            SqlDbType.UniqueIdentifier => typeof(Guid), SqlDbType.VarBinary or SqlDbType.Binary or SqlDbType.Image => typeof(byte[]),
            _ => typeof(string),
        };
    }
}
