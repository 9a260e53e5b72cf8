// Stand-in de Microsoft.Data.SqlClient sobre SQLite: funciones de SQL Server registradas en SQLite.
using System.Globalization;
using System.Security.Cryptography;
using System.Text;
using System.Text.RegularExpressions;
using Mono.Data.Sqlite;

namespace Microsoft.Data.SqlClient
{
    /// <summary>
    /// Las funciones y la intercalación de SQL Server que SQLite no tiene, registradas con
    /// SqliteFunction: TSQL_ADD ('+'), GETDATE, LEN, CONVERT, DATEADD..., UPPER y LIKE sin
    /// distinguir mayúsculas ni acentos (la intercalación TSQL_CI, como Modern_Spanish_CI_AI), y
    /// __udf, que llama a las funciones escalares creadas con CREATE FUNCTION.
    /// </summary>
    internal static class TSqlFunctions
    {
        /// <summary>
        /// Registers, once per process, the SQL Server functions, operators and case- and
        /// accent-blind collation that SQLite lacks: Registrar finds by reflection the nested
        /// SqliteFunction subclasses, and translated statements call them by name (TSQL_ADD,
        /// TSQL_CONVERT, like, __udf...). Every function except the TSQL_CI collation derives from
        /// FuncionTSql, whose Invoke turns an exception into NULL and keeps the first error as
        /// pending on the current TSqlSession. The helpers first bring SQLite's values (long,
        /// double, string, byte[]) to the type each operation needs.
        /// </summary>
        private static bool _registradas;
        private static readonly CultureInfo Inv = CultureInfo.InvariantCulture;

        public static void Registrar()
        {
            lock (typeof(TSqlFunctions))
            {
                if (_registradas) return;
                foreach (var t in typeof(TSqlFunctions).GetNestedTypes(System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Public))
                    if (t.IsSubclassOf(typeof(SqliteFunction))) SqliteFunction.RegisterFunction(t);
                _registradas = true;
            }
        }

        #region Ayudas

        private static bool Nulo(object? v) => v == null || v is DBNull;
        private static string ATexto(object? v) => v is byte[] b ? Encoding.UTF8.GetString(b) : Convert.ToString(v, Inv) ?? "";
        private static double ADoble(object? v) => v is string s ? double.Parse(s.Trim(), NumberStyles.Float, Inv) : Convert.ToDouble(v, Inv);
        private static long AEntero(object? v) => v is string s ? long.Parse(s.Trim(), NumberStyles.Integer, Inv) : Convert.ToInt64(v is double d ? Math.Truncate(d) : v, Inv);
        private static bool EsNumero(object? v) => v is long or double or int;

        /// <summary>Texto sin acentos (salvo la ñ) y en mayúsculas: la clave de comparación de TSQL_CI.</summary>
        internal static string Clave(string s)
        {
            var sb = new StringBuilder(s.Length);
            foreach (var ch in s.TrimEnd(' ').Normalize(NormalizationForm.FormD))
            {
                if (CharUnicodeInfo.GetUnicodeCategory(ch) == UnicodeCategory.NonSpacingMark)
                {
                    // La tilde de la ñ no es un acento en español.
                    if (ch == '\u0303' && sb.Length > 0 && (sb[sb.Length - 1] == 'N' || sb[sb.Length - 1] == 'n')) sb.Append(ch);
                    continue;
                }
                sb.Append(ch);
            }
            return sb.ToString().Normalize(NormalizationForm.FormC).ToUpperInvariant();
        }

        private static TSqlSession Sesion() => TSqlSession.Actual ?? throw new SqlException("No hay una sesión activa.", 0);

        #endregion

        /// <summary>
        /// Base de las funciones: un error no puede cruzar el código nativo de SQLite, así que se guarda
        /// en la sesión (la sentencia se deshace y el error se lanza al terminar) y se devuelve NULL.
        /// </summary>
        internal abstract class FuncionTSql : SqliteFunction
        {
            protected abstract object? Calcular(object[] a);

            public sealed override object? Invoke(object[] a)
            {
                try { return Calcular(a); }
                catch (Exception e)
                {
                    var s = TSqlSession.Actual;
                    if (s != null && s.ErrorPendiente == null) s.ErrorPendiente = e as SqlException ?? new SqlException(e.Message, 0, inner: e);
                    return null;
                }
            }
        }

        #region Operadores

        /// <summary>'+' de SQL Server: concatena si ambos son texto; suma números; fecha + días.</summary>
        internal static object? Sumar(object? a, object? b)
        {
            if (Nulo(a) || Nulo(b)) return null;
            if (a is string sa && b is string sb)
                return sa + sb;
            if (a is byte[] ba && b is byte[] bb) return ba.Concat(bb).ToArray();
            if (a is string fa && TSqlTypes.EsTextoFecha(fa) && EsNumero(b)) return TSqlTypes.TextoFecha(TSqlTypes.ADateTime(fa).AddDays(ADoble(b)));
            if (b is string fb && TSqlTypes.EsTextoFecha(fb) && EsNumero(a)) return TSqlTypes.TextoFecha(TSqlTypes.ADateTime(fb).AddDays(ADoble(a)));
            var x = ANumero(a);
            var y = ANumero(b);
            if (x is long lx && y is long ly) return lx + ly;
            return Convert.ToDouble(x, Inv) + Convert.ToDouble(y, Inv);
        }

        internal static object? Restar(object? a, object? b)
        {
            if (Nulo(a) || Nulo(b)) return null;
            if (a is string fa && TSqlTypes.EsTextoFecha(fa))
            {
                if (EsNumero(b)) return TSqlTypes.TextoFecha(TSqlTypes.ADateTime(fa).AddDays(-ADoble(b)));
                // Two date texts subtracted give the number of days between them as a double here;
                // SQL Server instead gives a datetime counted from 1900-01-01, so GETDATE() -
                // GETDATE() is 1900-01-01 there and 0 here.
                if (b is string fb && TSqlTypes.EsTextoFecha(fb)) return (TSqlTypes.ADateTime(fa) - TSqlTypes.ADateTime(fb)).TotalDays;
            }
            var x = ANumero(a);
            var y = ANumero(b);
            if (x is long lx && y is long ly) return lx - ly;
            return Convert.ToDouble(x, Inv) - Convert.ToDouble(y, Inv);
        }

        /// <summary>Un texto operado con un número se convierte a número, como en SQL Server.</summary>
        private static object ANumero(object? v)
        {
            if (v is string s)
            {
                var t = s.Trim();
                if (long.TryParse(t, NumberStyles.Integer, Inv, out long l)) return l;
                if (double.TryParse(t, NumberStyles.Float, Inv, out double d)) return d;
                throw new SqlException($"Conversion failed when converting the varchar value '{s}' to data type int.", 245);
            }
            return v is int i ? (long)i : v!;
        }

        [SqliteFunction(Name = "TSQL_ADD", Arguments = 2)] private sealed class FAdd : FuncionTSql { protected override object? Calcular(object[] a) => Sumar(a[0], a[1]); }
        [SqliteFunction(Name = "TSQL_SUB", Arguments = 2)] private sealed class FSub : FuncionTSql { protected override object? Calcular(object[] a) => Restar(a[0], a[1]); }

        #endregion

        #region Texto e intercalación

        [SqliteFunction(Name = "TSQL_CI", FuncType = FunctionType.Collation)]
        private sealed class CI : SqliteFunction { public override int Compare(string x, string y) => string.CompareOrdinal(Clave(x), Clave(y)); }

        /// <summary>
        /// A number passes through unchanged here, while SQL Server's UPPER converts it to text
        /// first.
        /// </summary>
        [SqliteFunction(Name = "upper", Arguments = 1)] private sealed class FUpper : FuncionTSql { protected override object? Calcular(object[] a) => Nulo(a[0]) ? null : EsNumero(a[0]) ? a[0] : ATexto(a[0]).ToUpperInvariant(); }

        private static readonly Dictionary<string, Regex> Patrones = new();

        /// <summary>LIKE de SQL Server (%, _, [a-z], [^x]) sin distinguir mayúsculas ni acentos.</summary>
        internal static object? Like(object? patron, object? valor, string? escape)
        {
            // Case and accents are always ignored here, since both the pattern and the value go
            // through Clave, whatever the collation of the compared column; SQL Server's LIKE
            // follows that collation.
            if (Nulo(patron) || Nulo(valor)) return null;
            var p = Clave(ATexto(patron));
            var clave = p + "\u0001" + escape;
            Regex? re;
            lock (Patrones)
            {
                if (!Patrones.TryGetValue(clave, out re))
                {
                    var sb = new StringBuilder("^");
                    for (int i = 0; i < p.Length; i++)
                    {
                        char ch = p[i];
                        if (escape != null && escape.Length > 0 && ch == char.ToUpperInvariant(escape[0]) && i + 1 < p.Length) { sb.Append(Regex.Escape(p[++i].ToString())); continue; }
                        if (ch == '%') sb.Append(".*");
                        else if (ch == '_') sb.Append('.');
                        else if (ch == '[')
                        {
                            int f = p.IndexOf(']', i + 1);
                            if (f < 0) { sb.Append("\\["); continue; }
                            var dentro = p.Substring(i + 1, f - i - 1);
                            sb.Append('[').Append(dentro.StartsWith("^") ? "^" + dentro.Substring(1).Replace("\\", "\\\\") : dentro.Replace("\\", "\\\\")).Append(']');
                            i = f;
                        }
                        else sb.Append(Regex.Escape(ch.ToString()));
                    }
                    sb.Append('$');
                    re = new Regex(sb.ToString(), RegexOptions.Singleline | RegexOptions.CultureInvariant);
                    if (Patrones.Count > 2000) Patrones.Clear();
                    Patrones[clave] = re;
                }
            }
            return re.IsMatch(Clave(ATexto(valor))) ? 1L : 0L;
        }

        [SqliteFunction(Name = "like", Arguments = 2)] private sealed class FLike2 : FuncionTSql { protected override object? Calcular(object[] a) => Like(a[0], a[1], null); }
        [SqliteFunction(Name = "like", Arguments = 3)] private sealed class FLike3 : FuncionTSql { protected override object? Calcular(object[] a) => Like(a[0], a[1], Nulo(a[2]) ? null : ATexto(a[2])); }

        [SqliteFunction(Name = "TSQL_LEN", Arguments = 1)] private sealed class FLen : FuncionTSql { protected override object? Calcular(object[] a) => Nulo(a[0]) ? null : (object)(long)(a[0] is byte[] b ? b.Length : ATexto(a[0]).TrimEnd(' ').Length); }
        [SqliteFunction(Name = "TSQL_LEFT", Arguments = 2)] private sealed class FLeft : FuncionTSql { protected override object? Calcular(object[] a) { if (Nulo(a[0]) || Nulo(a[1])) return null; var s = ATexto(a[0]); var n = (int)Math.Max(0, AEntero(a[1])); return s.Length <= n ? s : s.Substring(0, n); } }
        [SqliteFunction(Name = "TSQL_RIGHT", Arguments = 2)] private sealed class FRight : FuncionTSql { protected override object? Calcular(object[] a) { if (Nulo(a[0]) || Nulo(a[1])) return null; var s = ATexto(a[0]); var n = (int)Math.Max(0, AEntero(a[1])); return s.Length <= n ? s : s.Substring(s.Length - n); } }
        [SqliteFunction(Name = "TSQL_REPLICATE", Arguments = 2)] private sealed class FRepl : FuncionTSql { protected override object? Calcular(object[] a) => Nulo(a[0]) || Nulo(a[1]) ? null : string.Concat(Enumerable.Repeat(ATexto(a[0]), (int)Math.Max(0, AEntero(a[1])))); }


        [SqliteFunction(Name = "TSQL_ROUND", Arguments = -1)]
        private sealed class FRound : FuncionTSql
        {
            protected override object? Calcular(object[] a)
            {
                if (Nulo(a[0])) return null;
                int n = a.Length > 1 && !Nulo(a[1]) ? (int)AEntero(a[1]) : 0;
                bool truncar = a.Length > 2 && !Nulo(a[2]) && AEntero(a[2]) != 0;
                var m = (decimal)ADoble(a[0]);
                var f = (decimal)Math.Pow(10, n);
                var r = truncar ? Math.Truncate(m * f) / f : n >= 0 ? Math.Round(m, n, MidpointRounding.AwayFromZero) : Math.Round(m * f, MidpointRounding.AwayFromZero) / f;
                return a[0] is long ? (object)(long)r : (double)r;
            }
        }

        #endregion

        #region Fechas

        [SqliteFunction(Name = "GETDATE", Arguments = 0)] private sealed class FGetDate : FuncionTSql { protected override object? Calcular(object[] a) => TSqlTypes.TextoFecha(DateTime.Now); }

        private static DateTime AFecha(object? v) => TSqlTypes.ADateTime(v);

        internal static DateTime SumarParte(string parte, long n, DateTime d) => parte switch
        {
            "YEAR" or "YY" or "YYYY" => d.AddYears((int)n),
            "QUARTER" or "QQ" or "Q" => d.AddMonths((int)n * 3),
            "MONTH" or "MM" or "M" => d.AddMonths((int)n),
            "DAYOFYEAR" or "DY" or "Y" or "DAY" or "DD" or "D" or "WEEKDAY" or "DW" or "W" => d.AddDays(n),
            "WEEK" or "WK" or "WW" => d.AddDays(n * 7),
            "HOUR" or "HH" => d.AddHours(n),
            "MINUTE" or "MI" or "N" => d.AddMinutes(n),
            "SECOND" or "SS" or "S" => d.AddSeconds(n),
            "MILLISECOND" or "MS" => d.AddMilliseconds(n),
            _ => throw new SqlException($"'{parte}' is not a recognized dateadd option.", 155, 15),
        };

        /// <summary>DATEDIFF: cuántos límites de la parte se cruzan entre las dos fechas.</summary>
        internal static long Diferencia(string parte, DateTime a, DateTime b) => parte switch
        {
            "YEAR" or "YY" or "YYYY" => b.Year - a.Year,
            "QUARTER" or "QQ" or "Q" => (b.Year - a.Year) * 4 + (b.Month - 1) / 3 - (a.Month - 1) / 3,
            "MONTH" or "MM" or "M" => (b.Year - a.Year) * 12 + b.Month - a.Month,
            "DAYOFYEAR" or "DY" or "Y" or "DAY" or "DD" or "D" => (long)(b.Date - a.Date).TotalDays,
            "WEEK" or "WK" or "WW" => (long)((b.Date.AddDays(-(int)b.DayOfWeek) - a.Date.AddDays(-(int)a.DayOfWeek)).TotalDays / 7),
            "HOUR" or "HH" => (long)(Trunc(b, TimeSpan.TicksPerHour) - Trunc(a, TimeSpan.TicksPerHour)).TotalHours,
            "MINUTE" or "MI" or "N" => (long)(Trunc(b, TimeSpan.TicksPerMinute) - Trunc(a, TimeSpan.TicksPerMinute)).TotalMinutes,
            "SECOND" or "SS" or "S" => (long)(Trunc(b, TimeSpan.TicksPerSecond) - Trunc(a, TimeSpan.TicksPerSecond)).TotalSeconds,
            "MILLISECOND" or "MS" => (long)(b - a).TotalMilliseconds,
            _ => throw new SqlException($"'{parte}' is not a recognized datediff option.", 155, 15),
        };

        private static DateTime Trunc(DateTime d, long ticks) => new(d.Ticks - d.Ticks % ticks);

        [SqliteFunction(Name = "TSQL_DATEADD", Arguments = 3)] private sealed class FDateAdd : FuncionTSql { protected override object? Calcular(object[] a) => Nulo(a[1]) || Nulo(a[2]) ? null : TSqlTypes.TextoFecha(SumarParte(ATexto(a[0]), AEntero(a[1]), AFecha(a[2]))); }
        [SqliteFunction(Name = "TSQL_DATEDIFF", Arguments = 3)] private sealed class FDateDiff : FuncionTSql { protected override object? Calcular(object[] a) => Nulo(a[1]) || Nulo(a[2]) ? null : Diferencia(ATexto(a[0]), AFecha(a[1]), AFecha(a[2])); }
        #endregion

        #region CONVERT / CAST

        private static readonly string[] Meses = { "Jan", "Feb", "Mar", "Apr", "May", "Jun", "Jul", "Aug", "Sep", "Oct", "Nov", "Dec" };

        /// <summary>Un valor como texto, como lo escribe SQL Server (fechas con el estilo indicado).</summary>
        internal static string AVarchar(object v, long? estilo)
        {
            if (v is string s)
            {
                if (estilo == null || !TSqlTypes.EsTextoFecha(s) || s.Length < 19) return s;
                return FechaConEstilo(TSqlTypes.ADateTime(s), estilo.Value);
            }
            // A float keeps up to fourteen decimals here, so 1234567.5 gives "1234567.5"; SQL
            // Server writes a float converted with style 0 in at most six significant digits,
            // switching to scientific notation, as in 1.23457e+006.
            if (v is double d) return d.ToString("0.##############", Inv);
            if (v is byte[] b) return Encoding.UTF8.GetString(b);
            return Convert.ToString(v, Inv) ?? "";
        }

        private static string FechaConEstilo(DateTime d, long estilo)
        {
            string hora12 = d.ToString("h:mm", Inv) + (d.Hour < 12 ? "AM" : "PM");
            // A style missing from this list falls back to the mon dd yyyy hh:miAM form that
            // styles 0 and 100 use; SQL Server rejects a style it does not recognize with an error
            // instead.
            return estilo switch
            {
                101 => d.ToString("MM/dd/yyyy", Inv), 1 => d.ToString("MM/dd/yy", Inv),
                103 => d.ToString("dd/MM/yyyy", Inv), 3 => d.ToString("dd/MM/yy", Inv),
                104 => d.ToString("dd.MM.yyyy", Inv), 105 => d.ToString("dd-MM-yyyy", Inv), 110 => d.ToString("MM-dd-yyyy", Inv),
                111 => d.ToString("yyyy/MM/dd", Inv), 112 => d.ToString("yyyyMMdd", Inv), 12 => d.ToString("yyMMdd", Inv),
                108 or 8 or 24 => d.ToString("HH:mm:ss", Inv), 114 => d.ToString("HH:mm:ss:fff", Inv),
                120 or 20 => d.ToString("yyyy-MM-dd HH:mm:ss", Inv), 121 or 21 or 25 => d.ToString("yyyy-MM-dd HH:mm:ss.fff", Inv),
                23 => d.ToString("yyyy-MM-dd", Inv), 126 or 127 => d.ToString("yyyy-MM-ddTHH:mm:ss.fff", Inv),
                106 => d.ToString("dd ", Inv) + Meses[d.Month - 1] + d.ToString(" yyyy", Inv),
                _ => Meses[d.Month - 1] + " " + d.Day.ToString(Inv).PadLeft(2) + " " + d.Year.ToString(Inv) + " " + hora12.PadLeft(7),
            };
        }

        /// <summary>CONVERT(tipo, valor[, estilo]) y CAST(valor AS tipo).</summary>
        internal static object? Convertir(string tipo, object? v, object? estiloObj)
        {
            if (Nulo(v)) return null;
            long? estilo = Nulo(estiloObj) ? null : AEntero(estiloObj);
            var t = tipo.Trim().ToUpperInvariant();
            var baseT = Regex.Replace(t, @"\s*\(.*$", "");
            var clr = TSqlTypes.TipoDeclarado(baseT);
            if (clr == typeof(string))
            {
                var s = AVarchar(v!, estilo ?? (v is string sv && TSqlTypes.EsTextoFecha(sv) && sv.Length >= 19 ? 0 : null));
                var m = Regex.Match(t, @"\(\s*(\d+)\s*\)");
                int largo = m.Success ? int.Parse(m.Groups[1].Value, Inv) : t.Contains("MAX") ? int.MaxValue : 30;
                return s.Length > largo ? s.Substring(0, largo) : s;
            }
            if (clr == typeof(DateTime))
            {
                DateTime d;
                if (v is string s && estilo != null && !TSqlTypes.EsTextoFecha(s))
                {
                    var f = estilo switch { 112 => "yyyyMMdd", 103 => "dd/MM/yyyy", 101 => "MM/dd/yyyy", 105 => "dd-MM-yyyy", 23 => "yyyy-MM-dd", 120 => "yyyy-MM-dd HH:mm:ss", _ => null };
                    if (f == null || !DateTime.TryParseExact(s.Trim(), f, Inv, DateTimeStyles.None, out d)) d = AFecha(s);
                }
                else if (EsNumero(v) && v is long l && l > 19000000 && l < 99991232) d = DateTime.ParseExact(l.ToString(Inv), "yyyyMMdd", Inv);
                else d = AFecha(v);
                return TSqlTypes.TextoFecha(baseT == "DATE" ? d.Date : d);
            }
            if (clr == typeof(TimeSpan)) return AFecha(v).ToString("HH:mm:ss.fff", Inv);
            return TSqlTypes.AVariable(v, t);
        }

        [SqliteFunction(Name = "TSQL_CONVERT", Arguments = -1)] private sealed class FConvert : FuncionTSql { protected override object? Calcular(object[] a) => Convertir(ATexto(a[0]), a[1], a.Length > 2 ? a[2] : null); }

        #endregion

        #region Sistema

        [SqliteFunction(Name = "OBJECT_ID", Arguments = -1)] private sealed class FObjectId : FuncionTSql { protected override object? Calcular(object[] a) => Nulo(a[0]) ? null : Sesion().IdObjeto(ATexto(a[0]), a.Length > 1 && !Nulo(a[1]) ? ATexto(a[1]) : null); }
        [SqliteFunction(Name = "__udf", Arguments = -1)] private sealed class FUdf : FuncionTSql { protected override object? Calcular(object[] a) => Sesion().LlamarFuncion(ATexto(a[0]), a.Skip(1).Select(x => Nulo(x) ? null : x).ToArray()); }

        /// <summary>Hash de PWDENCRYPT con la sal dada (0x0200 + sal + SHA-512 de la clave en UTF-16 + sal).</summary>
        internal static byte[] Cifrar(string clave, byte[] sal)
        {
            using var sha = SHA512.Create();
            var hash = sha.ComputeHash(Encoding.Unicode.GetBytes(clave).Concat(sal).ToArray());
            return new byte[] { 2, 0 }.Concat(sal).Concat(hash).ToArray();
        }


        [SqliteFunction(Name = "TSQL_PWDCOMPARE", Arguments = -1)]
        private sealed class FPwdCmp : FuncionTSql
        {
            protected override object? Calcular(object[] a)
            {
                if (Nulo(a[0]) || Nulo(a[1])) return null;
                if (a[1] is not byte[] h || h.Length != 70 || h[0] != 2) return 0L;
                return Cifrar(ATexto(a[0]), h.Skip(2).Take(4).ToArray()).SequenceEqual(h) ? 1L : 0L;
            }
        }

        #endregion
    }
}
