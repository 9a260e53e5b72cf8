// Stand-in de Microsoft.Data.SqlClient sobre SQLite: lector de símbolos de T-SQL.
using System.Text;

namespace Microsoft.Data.SqlClient
{
    internal enum TK { Word, QIdent, Str, Num, Var, Op, Blob, Raw }

    /// <summary>Un símbolo de T-SQL: palabra, [identificador], 'texto', número, @variable, operador o SQL ya traducido (Raw).</summary>
    internal sealed class Tok
    {
        public TK K;
        public string T;
        public int Pos;
        public int End;

        public Tok(TK k, string t, int pos = -1, int end = -1) { K = k; T = t; Pos = pos; End = end; }

        /// <summary>¿Es la palabra (o el operador) indicado, sin importar mayúsculas?</summary>
        public bool Is(string s) => (K == TK.Word || K == TK.Op) && string.Equals(T, s, StringComparison.OrdinalIgnoreCase);
        public bool IsAny(params string[] s) => (K == TK.Word || K == TK.Op) && s.Any(x => string.Equals(T, x, StringComparison.OrdinalIgnoreCase));
        public bool EsNombre => K == TK.Word || K == TK.QIdent;
        public string U => T.ToUpperInvariant();
        public override string ToString() => K == TK.Str ? "'" + T.Replace("'", "''") + "'" : K == TK.QIdent ? "[" + T + "]" : T;
    }

    internal static class TSqlLexer
    {
        /// <summary>Parte un texto T-SQL en símbolos (sin espacios ni comentarios).</summary>
        public static List<Tok> Leer(string s)
        {
            var r = new List<Tok>();
            int i = 0, n = s.Length;
            while (i < n)
            {
                char c = s[i];
                if (char.IsWhiteSpace(c)) { i++; continue; }
                if (c == '-' && i + 1 < n && s[i + 1] == '-') { while (i < n && s[i] != '\n') i++; continue; }
                if (c == '/' && i + 1 < n && s[i + 1] == '*')
                {
                    int depth = 0;
                    while (i < n)
                    {
                        if (s[i] == '/' && i + 1 < n && s[i + 1] == '*') { depth++; i += 2; }
                        else if (s[i] == '*' && i + 1 < n && s[i + 1] == '/') { depth--; i += 2; if (depth == 0) break; }
                        else i++;
                    }
                    continue;
                }
                int ini = i;
                if ((c == 'N' || c == 'n') && i + 1 < n && s[i + 1] == '\'') { i++; c = '\''; }
                if (c == '\'')
                {
                    var sb = new StringBuilder();
                    i++;
                    while (i < n)
                    {
                        // An opening quote with no closing quote takes the rest of the input as a
                        // string token here, whereas SQL Server rejects such text with error 105,
                        // "Unclosed quotation mark after the character string".
                        if (s[i] == '\'') { if (i + 1 < n && s[i + 1] == '\'') { sb.Append('\''); i += 2; continue; } i++; break; }
                        sb.Append(s[i++]);
                    }
                    r.Add(new Tok(TK.Str, sb.ToString(), ini, i));
                    continue;
                }
                // Double-quoted text is always read as an identifier here, whereas SQL Server
                // reads it as an identifier only while QUOTED_IDENTIFIER is ON, which is the
                // default for SqlClient connections, and as a string when it is OFF.
                if (c == '[' || c == '"')
                {
                    char cierre = c == '[' ? ']' : '"';
                    var sb = new StringBuilder();
                    i++;
                    while (i < n)
                    {
                        if (s[i] == cierre) { if (i + 1 < n && s[i + 1] == cierre) { sb.Append(cierre); i += 2; continue; } i++; break; }
                        sb.Append(s[i++]);
                    }
                    r.Add(new Tok(TK.QIdent, sb.ToString(), ini, i));
                    continue;
                }
                if (c == '0' && i + 1 < n && (s[i + 1] == 'x' || s[i + 1] == 'X'))
                {
                    i += 2;
                    while (i < n && Uri.IsHexDigit(s[i])) i++;
                    r.Add(new Tok(TK.Blob, s.Substring(ini + 2, i - ini - 2), ini, i));
                    continue;
                }
                if (char.IsDigit(c) || (c == '.' && i + 1 < n && char.IsDigit(s[i + 1])))
                {
                    while (i < n && (char.IsDigit(s[i]) || s[i] == '.')) i++;
                    if (i < n && (s[i] == 'e' || s[i] == 'E') && i + 1 < n && (char.IsDigit(s[i + 1]) || ((s[i + 1] == '-' || s[i + 1] == '+') && i + 2 < n && char.IsDigit(s[i + 2]))))
                    {
                        i += 2;
                        while (i < n && char.IsDigit(s[i])) i++;
                    }
                    r.Add(new Tok(TK.Num, s.Substring(ini, i - ini), ini, i));
                    continue;
                }
                if (c == '@')
                {
                    i++;
                    if (i < n && s[i] == '@') i++;
                    while (i < n && (char.IsLetterOrDigit(s[i]) || s[i] == '_' || s[i] == '#' || s[i] == '$' || s[i] == '@')) i++;
                    r.Add(new Tok(TK.Var, s.Substring(ini, i - ini), ini, i));
                    continue;
                }
                if (char.IsLetter(c) || c == '_' || c == '#')
                {
                    while (i < n && (char.IsLetterOrDigit(s[i]) || s[i] == '_' || s[i] == '#' || s[i] == '$' || s[i] == '@')) i++;
                    r.Add(new Tok(TK.Word, s.Substring(ini, i - ini), ini, i));
                    continue;
                }
                string[] dobles = { "<=", ">=", "<>", "!=", "!<", "!>", "+=", "-=", "*=", "/=", "%=", "&=", "|=", "^=", "::" };
                var op = i + 1 < n ? s.Substring(i, 2) : "";
                if (dobles.Contains(op)) { r.Add(new Tok(TK.Op, op, ini, i + 2)); i += 2; continue; }
                r.Add(new Tok(TK.Op, c.ToString(), ini, i + 1));
                i++;
            }
            return r;
        }

        /// <summary>Índice del paréntesis que cierra el que abre en <paramref name="i"/>.</summary>
        public static int Cierre(List<Tok> t, int i)
        {
            int d = 0;
            for (int j = i; j < t.Count; j++)
            {
                if (t[j].Is("(")) d++;
                else if (t[j].Is(")") && --d == 0) return j;
            }
            throw new SqlException("Incorrect syntax near '('.", 102, 15);
        }

        /// <summary>Parte una lista por las comas de nivel cero.</summary>
        public static List<List<Tok>> Comas(List<Tok> t)
        {
            var r = new List<List<Tok>>();
            var act = new List<Tok>();
            int d = 0;
            foreach (var x in t)
            {
                if (x.Is("(")) d++;
                else if (x.Is(")")) d--;
                if (d == 0 && x.Is(",")) { r.Add(act); act = new List<Tok>(); continue; }
                act.Add(x);
            }
            if (act.Count > 0 || r.Count > 0) r.Add(act);
            return r;
        }

        /// <summary>Vuelve a escribir una lista de símbolos como texto (SQLite).</summary>
        public static string Texto(IEnumerable<Tok> toks)
        {
            var sb = new StringBuilder();
            Tok? prev = null;
            foreach (var t in toks)
            {
                bool pegado = prev != null && (t.Is(".") || prev.Is(".") || t.Is(",") || t.Is(")") || prev.Is("(") || (t.Is("(") && prev.K == TK.Word));
                if (sb.Length > 0 && !pegado) sb.Append(' ');
                sb.Append(t.K switch
                {
                    TK.Str => "'" + t.T.Replace("'", "''") + "'",
                    TK.QIdent => "\"" + t.T.Replace("\"", "\"\"") + "\"",
                    TK.Blob => "x'" + (t.T.Length % 2 == 1 ? "0" : "") + t.T + "'",
                    TK.Var => t.T.ToLowerInvariant(),
                    TK.Word when t.T.StartsWith("#") => "\"" + t.T + "\"",
                    _ => t.T,
                });
                prev = t;
            }
            return sb.ToString();
        }
    }
}
