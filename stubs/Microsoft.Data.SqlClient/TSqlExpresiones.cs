// Stand-in de Microsoft.Data.SqlClient sobre SQLite: traducción de expresiones T-SQL.
using System.Text.RegularExpressions;

namespace Microsoft.Data.SqlClient
{
    internal static partial class Traductor
    {
        /// <summary>Verdadero mientras se traduce una columna calculada (solo SQL determinista).</summary>
        [ThreadStatic] internal static bool SoloDeterminista;

        private static readonly Regex LiteralFecha = new(
            @"^(\d{4})-?(\d{2})-?(\d{2})(?:[ T](\d{2}):(\d{2})(?::(\d{2})(?:\.(\d{1,7}))?)?)?$", RegexOptions.Compiled);

        /// <summary>
        /// Traduce los símbolos de un nivel de paréntesis: funciones y subconsultas (recursivo), CASE,
        /// TOP → LIMIT y las cadenas de '+'/'-' → TSQL_ADD/TSQL_SUB.
        /// </summary>
        private static List<Tok> Nivel(List<Tok> t, IContextoTraduccion c)
        {
            // 1. Átomos: paréntesis, llamadas a funciones, CASE ... END y literales.
            var a = new List<Tok>();
            for (int i = 0; i < t.Count; i++)
            {
                var x = t[i];
                if (x.Is("("))
                {
                    int j = TSqlLexer.Cierre(t, i);
                    a.Add(Raw("(" + Texto(Nivel(t.GetRange(i + 1, j - i - 1), c)) + ")"));
                    i = j;
                    continue;
                }
                if (x.K == TK.Word && i + 1 < t.Count && t[i + 1].Is("(") && (!Reservadas.Contains(x.T) || x.IsAny("LEFT", "RIGHT", "REPLACE")))
                {
                    int j = TSqlLexer.Cierre(t, i + 1);
                    a.Add(Funcion(x, t.GetRange(i + 2, j - i - 2), c));
                    i = j;
                    continue;
                }
                if (x.Is("CASE"))
                {
                    int prof = 0, j = i;
                    for (; j < t.Count; j++)
                    {
                        if (t[j].Is("(")) { j = TSqlLexer.Cierre(t, j); continue; }
                        if (t[j].Is("CASE")) prof++;
                        else if (t[j].Is("END") && --prof == 0) break;
                    }
                    a.Add(Raw("CASE " + Texto(Nivel(t.GetRange(i + 1, j - i - 1), c)) + " END"));
                    i = j;
                    continue;
                }
                // SQLite divide enteros como enteros; un DECIMAL guardado sin decimales (18.00 → 18) daría
                // 18 / 100 = 0. Se divide en decimal salvo entre dos literales enteros.
                if (x.K == TK.Op && x.T == "/" && !(a.Count > 0 && a[a.Count - 1].K == TK.Num && !a[a.Count - 1].T.Contains(".")
                        && i + 1 < t.Count && t[i + 1].K == TK.Num && !t[i + 1].T.Contains(".")))
                {
                    // SQL Server divides two INT operands as integers, so 7 / 2 = 3. Here every
                    // division is done in decimal except one between two integer literals. For an
                    // INT column c holding 7, c / 2 becomes c * 1.0 / 2 = 3.5.
                    a.Add(new Tok(TK.Op, "*")); a.Add(new Tok(TK.Num, "1.0")); a.Add(x);
                    continue;
                }
                if (x.K == TK.Str && LiteralFecha.Match(x.T) is { Success: true } m && TSqlTypes.IntentarFecha(x.T, out var f)
                    && (x.T.Contains("-") || m.Groups[4].Success))
                {
                    a.Add(new Tok(TK.Str, TSqlTypes.TextoFecha(f)));
                    continue;
                }
                // Un literal de texto compara sin distinguir mayúsculas ni acentos, como la intercalación de SQL Server.
                if (x.K == TK.Str) { a.Add(Raw(Texto(x) + " COLLATE TSQL_CI")); continue; }
                a.Add(x);
            }

            // 2. TOP n / TOP (expr) de cada SELECT de este nivel.
            var miembros = new List<List<Tok>>();
            var ops = new List<Tok>();
            var act = new List<Tok>();
            foreach (var x in a)
            {
                if (x.IsAny("UNION", "EXCEPT", "INTERSECT")) { miembros.Add(act); act = new List<Tok>(); ops.Add(x); continue; }
                act.Add(x);
            }
            miembros.Add(act);
            var r = new List<Tok>();
            for (int k = 0; k < miembros.Count; k++)
            {
                var mbr = miembros[k];
                string? limite = null;
                int s = mbr.FindIndex(x => x.Is("SELECT"));
                if (s >= 0)
                {
                    int p = s + 1;
                    if (p < mbr.Count && mbr[p].IsAny("DISTINCT", "ALL")) p++;
                    if (p + 1 < mbr.Count && mbr[p].Is("TOP"))
                    {
                        limite = Texto(Cadenas(new List<Tok> { mbr[p + 1] }));
                        mbr.RemoveRange(p, 2);
                    }
                }
                var cuerpo = Cadenas(mbr);
                if (limite != null)
                {
                    var lim = " LIMIT " + limite;
                    cuerpo = miembros.Count > 1
                        ? new List<Tok> { Raw("SELECT * FROM (" + Texto(cuerpo) + lim + ")") }
                        : cuerpo.Concat(new[] { Raw(lim.Trim()) }).ToList();
                }
                if (k > 0) r.Add(ops[k - 1]);
                r.AddRange(cuerpo);
            }
            return r;
        }

        /// <summary>¿Es un valor (literal, variable, nombre o átomo ya traducido)?</summary>
        private static bool EsValor(Tok x) => x.K switch
        {
            TK.Str or TK.Num or TK.Var or TK.Blob or TK.Raw or TK.QIdent => true,
            TK.Word => !Reservadas.Contains(x.T),
            _ => false,
        };

        /// <summary>Lee un operando: [signos] valor[.valor] [(*|/|%) operando]. Null si no hay.</summary>
        private static List<Tok>? LeerOperando(List<Tok> t, ref int j)
        {
            var o = new List<Tok>();
            int ini = j;
            while (true)
            {
                while (j < t.Count && t[j].IsAny("+", "-", "~")) o.Add(t[j++]);
                if (j >= t.Count || !EsValor(t[j])) { j = ini; return null; }
                o.Add(t[j++]);
                while (j + 1 < t.Count && t[j].Is(".") && (EsValor(t[j + 1]) || t[j + 1].Is("*"))) { o.Add(t[j]); o.Add(t[j + 1]); j += 2; }
                if (j + 1 < t.Count && t[j].IsAny("*", "/", "%")) { o.Add(t[j++]); continue; }
                return o;
            }
        }

        /// <summary>Cadenas a ± b ± c: '+' de SQL Server (suma, o concatena textos) y '-' (también en fechas).</summary>
        private static List<Tok> Cadenas(List<Tok> t)
        {
            var r = new List<Tok>();
            int i = 0;
            while (i < t.Count)
            {
                int j = i;
                var o = EsValor(t[i]) || t[i].IsAny("+", "-", "~") ? LeerOperando(t, ref j) : null;
                if (o == null) { r.Add(t[i++]); continue; }
                var operandos = new List<List<Tok>> { o };
                var signos = new List<string>();
                while (j < t.Count && t[j].IsAny("+", "-"))
                {
                    int k = j + 1;
                    var o2 = LeerOperando(t, ref k);
                    if (o2 == null) break;
                    signos.Add(t[j].T);
                    operandos.Add(o2);
                    j = k;
                }
                i = j;
                if (signos.Count == 0 || operandos.All(x => x.All(y => y.K == TK.Num || y.IsAny("-", "+", "*", "/", "%"))))
                {
                    for (int k = 0; k < operandos.Count; k++)
                    {
                        if (k > 0) r.Add(new Tok(TK.Op, signos[k - 1]));
                        r.AddRange(operandos[k]);
                    }
                    continue;
                }
                var acc = Texto(operandos[0]);
                for (int k = 1; k < operandos.Count; k++)
                {
                    string b = Texto(operandos[k]);
                    // Las columnas calculadas de SQLite solo admiten funciones deterministas: ahí el
                    // '+' se escribe en SQL puro (concatena si algún lado es texto).
                    if (SoloDeterminista)
                        acc = signos[k - 1] == "+"
                            ? $"(CASE WHEN typeof({acc})='text' OR typeof({b})='text' THEN ({acc}) || ({b}) ELSE ({acc}) + ({b}) END)"
                            : $"(({acc}) - ({b}))";
                    else
                        acc = (signos[k - 1] == "+" ? "TSQL_ADD(" : "TSQL_SUB(") + acc + ", " + b + ")";
                }
                r.Add(Raw(acc));
            }
            return r;
        }

        /// <summary>Una llamada a función de T-SQL traducida a la de SQLite (o a una registrada).</summary>
        private static Tok Funcion(Tok nombre, List<Tok> args, IContextoTraduccion c)
        {
            string E(List<Tok> x) => Texto(Nivel(x, c));
            List<List<Tok>> A() => TSqlLexer.Comas(args);
            string Todos() => E(args);
            string Parte(List<Tok> x) => "'" + (x.Count > 0 ? x[0].T : "").ToUpperInvariant().Replace("'", "") + "'";
            string Lista(IEnumerable<List<Tok>> xs) => string.Join(", ", xs.Select(E));
            var n = nombre.U;
            switch (n)
            {
                // SQL Server's ISNULL converts its result to the type of its first argument.
                // IFNULL does not, so the value keeps the type of whichever argument it returns.
                case "ISNULL": return Raw("IFNULL(" + Todos() + ")");
                case "LEN": case "LEFT": case "RIGHT": case "REPLICATE": case "PWDCOMPARE": case "ROUND":
                    return Raw("TSQL_" + n + "(" + Todos() + ")");
                case "CAST":
                {
                    int p = IndiceNivel0(args, "AS");
                    var tipo = Texto(args.Skip(p + 1)).Replace("'", "");
                    return Raw($"TSQL_CONVERT('{tipo}', {E(args.Take(p).ToList())})");
                }
                case "CONVERT":
                {
                    var p = A();
                    var tipo = Texto(p[0]).Replace("'", "");
                    return Raw($"TSQL_CONVERT('{tipo}', {E(p[1])}" + (p.Count > 2 ? ", " + E(p[2]) : "") + ")");
                }
                case "DATEADD": case "DATEDIFF":
                {
                    var p = A();
                    return Raw($"TSQL_{n}({Parte(p[0])}, {Lista(p.Skip(1))})");
                }
            }
            if (c.EsFuncionUsuario(nombre.T))
                return Raw($"__udf('{nombre.T.Replace("'", "''")}'" + (args.Count > 0 ? ", " + Todos() : "") + ")");
            return Raw(Texto(nombre) + "(" + Todos() + ")");
        }
    }
}
