// Stand-in de Microsoft.Data.SqlClient sobre SQLite: traducción de sentencias T-SQL a SQLite.
using System.Globalization;
using System.Text.RegularExpressions;

namespace Microsoft.Data.SqlClient
{
    /// <summary>Lo que el traductor pregunta a la sesión mientras traduce.</summary>
    internal interface IContextoTraduccion
    {
        /// <summary>¿Es una función escalar definida con CREATE FUNCTION?</summary>
        bool EsFuncionUsuario(string nombre);
        /// <summary>Nombre de la tabla temporal de una variable de tabla (@t), o null.</summary>
        string? TablaDeVariable(string variable);
        /// <summary>Tipo declarado de una variable escalar, o null.</summary>
        string? TipoDeVariable(string variable);
        /// <summary>Columnas de una tabla (en mayúsculas).</summary>
        HashSet<string> Columnas(string tabla);
        /// <summary>Tipo declarado de una columna de una tabla o vista, o null.</summary>
        string? TipoDeColumna(string tabla, string columna);
    }

    /// <summary>
    /// Traduce una sentencia T-SQL (ya separada por el intérprete) al SQL de SQLite: quita dbo.,
    /// [corchetes], WITH (NOLOCK) y COLLATE; TOP → LIMIT; ISNULL, LEN, CONVERT/CAST, DATEADD...
    /// a funciones registradas; '+' a TSQL_ADD (concatena si ambos lados son texto); UPDATE/DELETE
    /// con FROM, OUTER APPLY y CREATE TABLE con IDENTITY.
    /// </summary>
    internal static partial class Traductor
    {
        public static string NombreTabla(string n)
        {
            var t = TSqlLexer.Leer(n);
            var partes = t.Where(x => !x.Is(".")).ToList();
            var ultimo = partes.Count > 0 ? partes[partes.Count - 1].T : n;
            return Ident(ultimo);
        }

        public static string Ident(string n) => "\"" + n.Replace("\"", "\"\"") + "\"";

        private static Tok Raw(string s) => new(TK.Raw, s);
        private static Tok W(string s) => new(TK.Word, s);

        private static readonly HashSet<string> Reservadas = new(StringComparer.OrdinalIgnoreCase)
        {
            "SELECT","FROM","WHERE","AND","OR","NOT","AS","ON","JOIN","INNER","LEFT","RIGHT","FULL","OUTER","CROSS","WHEN","THEN","ELSE",
            "END","CASE","IS","IN","LIKE","BETWEEN","ESCAPE","ORDER","BY","GROUP","HAVING","SET","VALUES","INTO","UNION","ALL","EXCEPT",
            "INTERSECT","DISTINCT","TOP","LIMIT","OFFSET","DESC","ASC","EXISTS","INSERT","UPDATE","DELETE","WITH","OVER","PARTITION",
            "RETURNING","COLLATE","GLOB","USING","DEFAULT","PRIMARY","KEY","REFERENCES","CHECK","UNIQUE","CONSTRAINT","ROWS","FETCH",
            "NEXT","ONLY","OUTPUT","APPLY","IF","PERCENT","TIES","ROW","FIRST","NULLS","LAST","WINDOW","RANGE","PRECEDING","FOLLOWING",
            "UNBOUNDED","CURRENT","FILTER","CREATE","TABLE","VIEW","INDEX","DROP","ALTER","ADD","COLUMN","TEMP",
        };

        private static readonly HashSet<string> Pistas = new(StringComparer.OrdinalIgnoreCase)
        {
            "NOLOCK","UPDLOCK","HOLDLOCK","ROWLOCK","READPAST","TABLOCK","TABLOCKX","XLOCK","PAGLOCK","NOWAIT","READCOMMITTED",
            "READUNCOMMITTED","REPEATABLEREAD","SERIALIZABLE","INDEX","FORCESEEK","FORCESCAN","SNAPSHOT","READCOMMITTEDLOCK","NOEXPAND",
        };

        #region Sentencias

        /// <summary>Traduce una sentencia completa. <paramref name="filas"/> dice si devuelve filas.</summary>
        public static string Sentencia(List<Tok> t, IContextoTraduccion c, out Type?[]? pistas, out bool filas)
        {
            pistas = null;
            filas = false;
            t = Preparar(t, c);
            if (t.Count == 0) return "";
            var k = t[0].U;
            switch (k)
            {
                case "CREATE":
                    if (t.Count > 2 && (t[1].Is("TABLE") || (t[1].IsAny("TEMP", "TEMPORARY") && t[2].Is("TABLE")))) return CrearTabla(t, c);
                    if (t.Any(x => x.Is("INDEX"))) return CrearIndice(t);
                    if (t.Count > 2 && t[1].Is("VIEW")) return "CREATE VIEW " + Texto(t[2]) + " AS " + Consulta(t.Skip(t.FindIndex(x => x.Is("AS")) + 1).ToList(), c, out _);
                    break;
                case "DROP":
                    return Borrar(t);
                case "INSERT":
                    return Insertar(t, c);
                case "UPDATE":
                    return Actualizar(t, c);
                case "DELETE":
                    return Eliminar(t, c);
                case "SELECT":
                case "WITH":
                    filas = true;
                    pistas = PistasSelect(t, c);
                    return Consulta(k == "SELECT" ? Alias(t) : t, c, out _);
            }
            filas = k == "SELECT" || k == "WITH" || k == "VALUES";
            return Texto(Nivel(t, c));
        }

        /// <summary>Traduce una expresión escalar (de IF, SET, RETURN, DECLARE...).</summary>
        public static string Expresion(List<Tok> t, IContextoTraduccion c) => Texto(Nivel(Preparar(t, c), c));

        /// <summary>Una consulta (SELECT, WITH...): aplica OUTER APPLY y traduce.</summary>
        private static string Consulta(List<Tok> t, IContextoTraduccion c, out bool filas)
        {
            filas = true;
            return Texto(Nivel(Aplicar(t), c));
        }

        private static string Texto(Tok t) => TSqlLexer.Texto(new[] { t });
        private static string Texto(IEnumerable<Tok> t) => TSqlLexer.Texto(t);

        private static int IndiceNivel0(List<Tok> t, string palabra, int desde = 0)
        {
            int d = 0;
            for (int i = desde; i < t.Count; i++)
            {
                if (t[i].Is("(")) d++;
                else if (t[i].Is(")")) d--;
                else if (d == 0 && t[i].Is(palabra)) return i;
            }
            return -1;
        }

        /// <summary>
        /// Primera pasada: nombres (dbo., base..tabla, sys.indexes, variables de tabla), pistas de bloqueo,
        /// COLLATE y OPTION(...).
        /// </summary>
        private static List<Tok> Preparar(List<Tok> t, IContextoTraduccion c)
        {
            var r = new List<Tok>();
            for (int i = 0; i < t.Count; i++)
            {
                var x = t[i];
                // base.dbo.tabla, base..tabla, dbo.tabla
                if (x.EsNombre && i + 2 < t.Count && t[i + 1].Is(".") && t[i + 2].Is(".")) { i += 2; continue; }
                if (x.EsNombre && i + 3 < t.Count && t[i + 1].Is(".") && t[i + 2].EsNombre && t[i + 3].Is(".") && t[i + 2].T.Equals("dbo", StringComparison.OrdinalIgnoreCase)
                    && (i == 0 || !t[i - 1].Is("."))) { i += 3; continue; }
                if (x.EsNombre && x.T.Equals("dbo", StringComparison.OrdinalIgnoreCase) && i + 1 < t.Count && t[i + 1].Is(".")) { i++; continue; }
                if (x.EsNombre && x.T.Equals("sys", StringComparison.OrdinalIgnoreCase)
                    && i + 2 < t.Count && t[i + 1].Is(".") && VistaSistema(t[i + 2].T) is string vs)
                {
                    // Only sys.indexes is emulated, as a subquery over sqlite_master with just the
                    // columns name, object_id and type. Type is 2 on every row, while SQL Server's
                    // sys.indexes has many more columns and reports each index's own type. Other
                    // sys views return null from VistaSistema and pass through unchanged.
                    r.Add(Raw("(" + vs + ")"));
                    bool conAlias = i + 3 < t.Count && (t[i + 3].Is("AS") || (t[i + 3].K == TK.Word && !Reservadas.Contains(t[i + 3].T)));
                    if (!conAlias) r.Add(W(t[i + 2].T));
                    i += 2;
                    continue;
                }
                if (x.K == TK.Var && c.TablaDeVariable(x.T) is string tv) { r.Add(W(tv)); continue; }
                // WITH (NOLOCK, ...) y (NOLOCK)
                if (x.Is("WITH") && i + 2 < t.Count && t[i + 1].Is("(") && t[i + 2].K == TK.Word && Pistas.Contains(t[i + 2].T))
                {
                    // Table hints such as NOLOCK, UPDLOCK or INDEX(...) are skipped up to their
                    // closing parenthesis. They have no effect on locking or index choice here,
                    // whereas SQL Server applies them to the statement.
                    i = TSqlLexer.Cierre(t, i + 1);
                    continue;
                }
                if (x.Is("(") && i + 2 < t.Count && t[i + 1].K == TK.Word && Pistas.Contains(t[i + 1].T) && t[i + 2].Is(")") && i > 0 && t[i - 1].EsNombre)
                {
                    i += 2;
                    continue;
                }
                // SQL Server compares using the named collation. Here a name that contains _CS_ or
                // ends in _BIN or _BIN2 becomes COLLATE BINARY, and any other collation name is
                // dropped, so the column's own collation decides the comparison.
                if (x.Is("COLLATE") && i + 1 < t.Count)
                {
                    if (t[i + 1].T.IndexOf("_CS_", StringComparison.OrdinalIgnoreCase) >= 0 || t[i + 1].T.EndsWith("_BIN", StringComparison.OrdinalIgnoreCase)
                        || t[i + 1].T.EndsWith("_BIN2", StringComparison.OrdinalIgnoreCase)) { r.Add(W("COLLATE")); r.Add(W("BINARY")); }
                    i++;
                    continue;
                }
                // Query hints in OPTION (...) are removed up to the matching parenthesis and have
                // no effect, whereas SQL Server uses them when it compiles the query.
                if (x.Is("OPTION") && i + 1 < t.Count && t[i + 1].Is("(")) { i = TSqlLexer.Cierre(t, i + 1); continue; }
                if (x.Is(";")) continue;
                r.Add(x);
            }
            return r;
        }

        /// <summary>La vista de catálogo sys.indexes leída de sqlite_master (otras: null).</summary>
        private static string? VistaSistema(string vista) =>
            vista.Equals("indexes", StringComparison.OrdinalIgnoreCase)
                ? "SELECT m.name AS name, (SELECT t.rowid FROM sqlite_master t WHERE t.name = m.tbl_name AND t.type = 'table') AS object_id, " +
                  "2 AS type FROM sqlite_master m WHERE m.type = 'index'"
                : null;

        /// <summary>
        /// Nombres de columna como los da SQL Server: una expresión sin alias queda sin nombre (AS "")
        /// y A.col se llama col aunque A sea un OUTER APPLY.
        /// </summary>
        private static List<Tok> Alias(List<Tok> t)
        {
            int from = IndiceNivel0(t, "FROM");
            int fin = from < 0 ? new[] { "WHERE", "GROUP", "ORDER", "UNION", "EXCEPT", "INTERSECT", "HAVING" }.Select(x => IndiceNivel0(t, x)).Where(x => x > 0).DefaultIfEmpty(t.Count).Min() : from;
            int ini = 1;
            if (ini < t.Count && t[ini].IsAny("DISTINCT", "ALL")) ini++;
            if (ini < t.Count && t[ini].Is("TOP")) ini = t[ini + 1].Is("(") ? TSqlLexer.Cierre(t, ini + 1) + 1 : ini + 2;
            var r = t.Take(ini).ToList();
            foreach (var it in TSqlLexer.Comas(t.GetRange(ini, fin - ini)))
            {
                if (r.Count > ini) r.Add(new Tok(TK.Op, ","));
                r.AddRange(it);
                int n = it.Count;
                bool conAlias = n >= 2 && (it[n - 2].Is("AS") || (it[n - 1].EsNombre && !it[n - 2].IsAny(".", "=") && !(it[n - 1].K == TK.Word && Reservadas.Contains(it[n - 1].T))))
                                || (n >= 3 && it[0].EsNombre && it[1].Is("=")) || (n == 1 && (it[0].EsNombre || it[0].Is("*")));
                if (conAlias || (n == 3 && it[1].Is(".") && it[2].Is("*"))) continue;
                r.Add(W("AS"));
                r.Add(n == 3 && it[0].EsNombre && it[1].Is(".") && it[2].EsNombre ? new Tok(TK.QIdent, it[2].T) : new Tok(TK.QIdent, ""));
            }
            r.AddRange(t.Skip(fin));
            return r;
        }

        /// <summary>Tipos de las columnas de un SELECT que llevan CAST/CONVERT, COUNT o una variable.</summary>
        private static Type?[]? PistasSelect(List<Tok> t, IContextoTraduccion c)
        {
            if (!t[0].Is("SELECT")) return null;
            int from = IndiceNivel0(t, "FROM");
            var lista = t.Skip(1).Take((from < 0 ? t.Count : from) - 1).ToList();
            while (lista.Count > 0 && lista[0].IsAny("DISTINCT", "ALL")) lista.RemoveAt(0);
            if (lista.Count > 0 && lista[0].Is("TOP"))
                lista.RemoveRange(0, lista.Count > 1 && lista[1].Is("(") ? TSqlLexer.Cierre(lista, 1) + 1 : 2);
            var items = TSqlLexer.Comas(lista);
            var r = new Type?[items.Count];
            bool alguna = false;
            for (int i = 0; i < items.Count; i++)
            {
                var it = items[i];
                if (it.Count >= 2 && it[it.Count - 2].Is("AS")) it = it.Take(it.Count - 2).ToList();
                else if (it.Count >= 2 && it[it.Count - 1].EsNombre && it[it.Count - 2].Is(")")) it = it.Take(it.Count - 1).ToList();
                if (it.Count >= 3 && it[0].K == TK.Word && it[1].Is("(") && TSqlLexer.Cierre(it, 1) == it.Count - 1)
                {
                    var f = it[0].U;
                    var args = it.Skip(2).Take(it.Count - 3).ToList();
                    if (f == "CAST")
                    {
                        int a = IndiceNivel0(args, "AS");
                        if (a > 0) r[i] = TSqlTypes.TipoDeclarado(Texto(args.Skip(a + 1)));
                    }
                    else if (f == "CONVERT")
                        r[i] = TSqlTypes.TipoDeclarado(Texto(TSqlLexer.Comas(args)[0]));
                    else if (f == "COUNT") r[i] = typeof(int);
                    // ISNULL/COALESCE toman el tipo de su primer argumento cuando es una columna (un BIT sigue siendo bool).
                    else if (f is "ISNULL" or "COALESCE" && TSqlLexer.Comas(args)[0] is { } col && col.Count is 1 or 3
                             && col[col.Count - 1].EsNombre && (col.Count == 1 || col[1].Is(".")))
                        r[i] = TipoDeColumnaEnFrom(t, from, col.Count == 3 ? col[0].T : null, col[col.Count - 1].T, c);
                }
                else if (it.Count == 1 && it[0].K == TK.Var && c.TipoDeVariable(it[0].T) is string tv)
                    r[i] = TSqlTypes.TipoDeclarado(tv);
                alguna |= r[i] != null;
            }
            return alguna ? r : null;
        }

        /// <summary>Tipo de una columna (alias.col o col) buscada en las tablas del FROM/JOIN de la consulta.</summary>
        private static Type? TipoDeColumnaEnFrom(List<Tok> t, int from, string? alias, string columna, IContextoTraduccion c)
        {
            if (from < 0) return null;
            for (int i = from; i + 1 < t.Count; i++)
            {
                if (!t[i].IsAny("FROM", "JOIN") || !t[i + 1].EsNombre) continue;
                string tabla = t[i + 1].T.Trim('[', ']', '"');
                int j = i + 2;
                if (j < t.Count && t[j].Is("AS")) j++;
                string? nombre = j < t.Count && t[j].EsNombre && !t[j].IsAny("WITH", "WHERE", "JOIN", "INNER", "LEFT", "RIGHT", "FULL", "CROSS", "OUTER", "ON", "GROUP", "ORDER")
                    ? t[j].T : null;
                if (alias != null && !string.Equals(alias, nombre ?? tabla, StringComparison.OrdinalIgnoreCase)) continue;
                var tipo = c.TipoDeColumna(tabla, columna);
                if (tipo != null) return TSqlTypes.TipoDeclarado(tipo);
            }
            return null;
        }

        #endregion

        #region DML

        private static string Insertar(List<Tok> t, IContextoTraduccion c)
        {
            var l = new List<Tok>(t);
            if (!l[1].Is("INTO")) l.Insert(1, W("INTO"));
            int sel = IndiceNivel0(l, "SELECT");
            if (sel < 0) sel = IndiceNivel0(l, "WITH");
            return sel > 0
                ? Texto(Nivel(l.Take(sel).ToList(), c)) + " " + Consulta(l.Skip(sel).ToList(), c, out _)
                : Texto(Nivel(l, c));
        }

        private static string Actualizar(List<Tok> t, IContextoTraduccion c)
        {
            var l = new List<Tok>(t);
            int set = IndiceNivel0(l, "SET");
            int from = IndiceNivel0(l, "FROM", set);
            int where = IndiceNivel0(l, "WHERE", set);
            var objetivo = l.Skip(1).Take(set - 1).ToList();
            int finSet = from > 0 ? from : where > 0 ? where : l.Count;
            var asign = Asignaciones(l.Skip(set + 1).Take(finSet - set - 1).ToList());
            var cond = where > 0 ? l.Skip(where + 1).ToList() : new List<Tok>();
            if (from < 0)
            {
                var s = "UPDATE " + Texto(objetivo) + " SET " + Texto(Nivel(asign, c));
                if (cond.Count > 0) s += " WHERE " + Texto(Nivel(cond, c));
                return s;
            }
            var desde = l.Skip(from + 1).Take((where > 0 ? where : l.Count) - from - 1).ToList();
            var (tabla, alias, solo) = BuscarObjetivo(desde, objetivo);
            if (tabla == null)
            {
                var s0 = "UPDATE " + Texto(objetivo) + " SET " + Texto(Nivel(asign, c)) + " FROM " + Texto(Nivel(Aplicar(desde), c));
                return s0 + (cond.Count > 0 ? " WHERE " + Texto(Nivel(cond, c)) : "");
            }
            if (solo)
            {
                var s1 = $"UPDATE {Texto(tabla)} AS {Texto(alias!)} SET {Texto(Nivel(asign, c))}";
                return s1 + (cond.Count > 0 ? " WHERE " + Texto(Nivel(cond, c)) : "");
            }
            // El destino también está en el FROM: se actualiza la fila cuyo rowid coincide.
            var cols = c.Columnas(tabla.T);
            asign = Calificar(asign, alias!, cols, true);
            desde = Calificar(desde, alias!, cols, false);
            cond = Calificar(cond, alias!, cols, false);
            // En UPDATE ... FROM de SQLite el rowid de las tablas del FROM no se ve: se expone como __rid.
            int pos = desde.IndexOf(tabla);
            desde[pos] = Raw("(SELECT rowid AS __rid, * FROM " + Texto(tabla) + ")");
            if (ReferenceEquals(alias, tabla)) desde.Insert(pos + 1, new Tok(TK.QIdent, tabla.T));
            var sql = $"UPDATE {Texto(tabla)} AS __upd SET {Texto(Nivel(asign, c))} FROM {Texto(Nivel(Aplicar(desde), c))} WHERE __upd.rowid = {Texto(alias!)}.__rid";
            if (cond.Count > 0) sql += " AND (" + Texto(Nivel(cond, c)) + ")";
            return sql;
        }

        /// <summary>SET de un UPDATE: quita el calificador de la columna y expande col += x.</summary>
        private static List<Tok> Asignaciones(List<Tok> s)
        {
            var r = new List<Tok>();
            foreach (var a in TSqlLexer.Comas(s))
            {
                if (r.Count > 0) r.Add(new Tok(TK.Op, ","));
                int eq = a.FindIndex(x => x.IsAny("=", "+=", "-=", "*=", "/=", "%="));
                if (eq < 0) { r.AddRange(a); continue; }
                var col = a[eq - 1];
                r.Add(col);
                r.Add(new Tok(TK.Op, "="));
                if (a[eq].T != "=")
                {
                    r.Add(col);
                    r.Add(new Tok(TK.Op, a[eq].T.Substring(0, 1)));
                    r.Add(new Tok(TK.Op, "("));
                    r.AddRange(a.Skip(eq + 1));
                    r.Add(new Tok(TK.Op, ")"));
                }
                else r.AddRange(a.Skip(eq + 1));
            }
            return r;
        }

        /// <summary>Busca en el FROM la tabla que nombra el UPDATE/DELETE (por alias o por nombre).</summary>
        private static (Tok? tabla, Tok? alias, bool solo) BuscarObjetivo(List<Tok> desde, List<Tok> objetivo)
        {
            if (objetivo.Count != 1) return (null, null, false);
            var nombre = objetivo[0].T;
            int d = 0;
            bool solo = true;
            Tok? tabla = null, alias = null;
            for (int i = 0; i < desde.Count; i++)
            {
                var x = desde[i];
                if (x.Is("(")) d++;
                else if (x.Is(")")) d--;
                if (d > 0) continue;
                if (x.IsAny("JOIN", ",", "APPLY")) solo = false;
                if (!x.EsNombre || Reservadas.Contains(x.T) && x.K == TK.Word) continue;
                bool previoEsTabla = i > 0 && (desde[i - 1].IsAny("FROM", "JOIN", ",") ) || i == 0;
                if (!previoEsTabla || tabla != null) continue;
                Tok? al = null;
                int j = i + 1;
                if (j < desde.Count && desde[j].Is("AS")) j++;
                if (j < desde.Count && desde[j].EsNombre && !(desde[j].K == TK.Word && Reservadas.Contains(desde[j].T))) al = desde[j];
                if (string.Equals(x.T, nombre, StringComparison.OrdinalIgnoreCase) || (al != null && string.Equals(al.T, nombre, StringComparison.OrdinalIgnoreCase)))
                {
                    tabla = x;
                    alias = al ?? x;
                }
            }
            return (tabla, alias, solo);
        }

        /// <summary>Califica con el alias las columnas sin calificar que son del destino (nivel 0).</summary>
        private static List<Tok> Calificar(List<Tok> t, Tok alias, HashSet<string> cols, bool asignacion)
        {
            var r = new List<Tok>();
            int d = 0;
            bool izquierda = true;
            for (int i = 0; i < t.Count; i++)
            {
                var x = t[i];
                if (x.Is("(")) d++;
                else if (x.Is(")")) d--;
                if (asignacion && d == 0) { if (x.Is(",")) izquierda = true; else if (x.Is("=")) { izquierda = false; r.Add(x); continue; } }
                bool libre = d == 0 && x.EsNombre && !(x.K == TK.Word && Reservadas.Contains(x.T)) && cols.Contains(x.T.ToUpperInvariant())
                             && (i == 0 || !t[i - 1].Is(".")) && (i + 1 >= t.Count || !t[i + 1].IsAny(".", "("))
                             && !(asignacion && izquierda);
                if (libre) { r.Add(alias); r.Add(new Tok(TK.Op, ".")); }
                r.Add(x);
            }
            return r;
        }

        private static string Eliminar(List<Tok> t, IContextoTraduccion c)
        {
            var l = new List<Tok>(t);
            if (l[1].Is("FROM")) l.RemoveAt(1);
            var objetivo = new List<Tok> { l[1] };
            int from = IndiceNivel0(l, "FROM", 2);
            int where = IndiceNivel0(l, "WHERE", 2);
            var cond = where > 0 ? l.Skip(where + 1).ToList() : new List<Tok>();
            if (from < 0)
                return "DELETE FROM " + Texto(objetivo) + (cond.Count > 0 ? " WHERE " + Texto(Nivel(cond, c)) : "");
            var desde = l.Skip(from + 1).Take((where > 0 ? where : l.Count) - from - 1).ToList();
            var (tabla, alias, _) = BuscarObjetivo(desde, objetivo);
            var real = tabla ?? objetivo[0];
            var ali = alias ?? objetivo[0];
            var sub = $"SELECT {Texto(ali)}.rowid FROM {Texto(Nivel(Aplicar(desde), c))}" + (cond.Count > 0 ? " WHERE " + Texto(Nivel(cond, c)) : "");
            return $"DELETE FROM {Texto(real)} WHERE rowid IN ({sub})";
        }

        /// <summary>
        /// OUTER APPLY (SELECT [TOP 1] ... ) A: cada A.col se vuelve una subconsulta correlacionada
        /// que devuelve la primera fila (SQLite no tiene LATERAL).
        /// </summary>
        private static List<Tok> Aplicar(List<Tok> t)
        {
            for (int i = 0; i + 2 < t.Count; i++)
            {
                if (!(t[i].Is("OUTER") && t[i + 1].Is("APPLY") && t[i + 2].Is("("))) continue;
                int cierre = TSqlLexer.Cierre(t, i + 2);
                int fin = cierre + 1;
                if (fin < t.Count && t[fin].Is("AS")) fin++;
                var alias = t[fin].T;
                var sub = t.Skip(i + 3).Take(cierre - i - 3).ToList();
                int from = IndiceNivel0(sub, "FROM");
                var lista = sub.Skip(1).Take(from - 1).ToList();
                string top = "";
                if (lista.Count > 0 && lista[0].Is("TOP"))
                {
                    int j = lista[1].Is("(") ? TSqlLexer.Cierre(lista, 1) : 1;
                    top = "TOP 1 ";
                    lista.RemoveRange(0, j + 1);
                }
                var resto = Texto(sub.Skip(from));
                var cols = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
                foreach (var it in TSqlLexer.Comas(lista))
                {
                    string nombre;
                    List<Tok> expr;
                    if (it.Count >= 3 && it[it.Count - 2].Is("AS")) { nombre = it[it.Count - 1].T; expr = it.Take(it.Count - 2).ToList(); }
                    else if (it.Count >= 2 && it[it.Count - 1].EsNombre && !it[it.Count - 2].Is(".")) { nombre = it[it.Count - 1].T; expr = it.Take(it.Count - 1).ToList(); }
                    else if (it.Count >= 3 && it[1].Is("=") && it[0].EsNombre) { nombre = it[0].T; expr = it.Skip(2).ToList(); }
                    else { nombre = it[it.Count - 1].T; expr = it; }
                    cols[nombre] = $"(SELECT {top}{Texto(expr)} {resto})";
                }
                var nuevo = t.Take(i).ToList();
                var despues = t.Skip(fin + 1).ToList();
                var combinado = nuevo.Concat(despues).ToList();
                var r = new List<Tok>();
                for (int k = 0; k < combinado.Count; k++)
                {
                    if (k + 2 < combinado.Count && combinado[k].EsNombre && string.Equals(combinado[k].T, alias, StringComparison.OrdinalIgnoreCase)
                        && combinado[k + 1].Is(".") && cols.TryGetValue(combinado[k + 2].T, out var sq))
                    {
                        r.AddRange(TSqlLexer.Leer(sq));
                        k += 2;
                        continue;
                    }
                    r.Add(combinado[k]);
                }
                return Aplicar(r);
            }
            return t;
        }

        #endregion

        #region DDL

        /// <summary>
        /// CREATE TABLE: guarda los tipos declarados de SQL Server (de ellos lee los tipos Mono.Data.Sqlite),
        /// IDENTITY → INTEGER PRIMARY KEY AUTOINCREMENT (la clave primaria declarada pasa a UNIQUE),
        /// intercalación TSQL_CI en las columnas de texto, #tabla → tabla TEMP.
        /// </summary>
        private static string CrearTabla(List<Tok> t, IContextoTraduccion c)
        {
            int p = t.FindIndex(x => x.Is("TABLE"));
            var nombre = t[p + 1];
            bool temp = nombre.T.StartsWith("#") || t[1].IsAny("TEMP", "TEMPORARY");
            int abre = p + 2;
            if (abre >= t.Count || !t[abre].Is("(")) throw new SqlException($"Incorrect syntax near '{nombre.T}'.", 102, 15);
            int cierra = TSqlLexer.Cierre(t, abre);
            var defs = TSqlLexer.Comas(t.Skip(abre + 1).Take(cierra - abre - 1).ToList());
            var cols = new List<string>();
            var restr = new List<string>();
            string? identidad = null;
            long semilla = 1;
            List<string>? pkTabla = null;
            foreach (var d in defs)
            {
                if (d.Count == 0) continue;
                int k = 0;
                if (d[0].Is("CONSTRAINT")) k = 2;
                if (d[k].IsAny("PRIMARY", "UNIQUE", "FOREIGN", "CHECK", "INDEX"))
                {
                    var r = Restriccion(d.Skip(k).ToList(), c);
                    if (d[k].Is("PRIMARY")) pkTabla = ColumnasDe(d.Skip(k).ToList());
                    if (r != null) restr.Add(r);
                    continue;
                }
                var (col, ident, sem) = Columna(d, c);
                if (ident) { identidad = d[0].T; semilla = sem; }
                cols.Add(col);
            }
            if (identidad != null && pkTabla != null)
            {
                // La clave primaria declarada queda como UNIQUE: la identidad ocupa la clave de SQLite.
                bool mismaPk = pkTabla.Count == 1 && string.Equals(pkTabla[0], identidad, StringComparison.OrdinalIgnoreCase);
                for (int i = 0; i < restr.Count; i++)
                    if (restr[i].StartsWith("PRIMARY KEY")) restr[i] = mismaPk ? "" : "UNIQUE" + restr[i].Substring("PRIMARY KEY".Length);
                restr.RemoveAll(string.IsNullOrEmpty);
            }
            var sql = (temp ? "CREATE TEMP TABLE " : "CREATE TABLE ") + Texto(nombre) + " (" + string.Join(", ", cols.Concat(restr)) + ")";
            // The IDENTITY seed is written to sqlite_sequence only for non-temporary tables. For
            // example, IDENTITY(100,1) stores seq 99, so the first row gets 100. A temporary table
            // ignores its declared seed, unlike SQL Server.
            if (identidad != null && semilla != 1 && !temp)
                sql += $"; INSERT INTO sqlite_sequence (name, seq) VALUES ('{nombre.T.Replace("'", "''")}', {semilla - 1})";
            return sql;
        }

        private static List<string> ColumnasDe(List<Tok> d)
        {
            int a = d.FindIndex(x => x.Is("("));
            if (a < 0) return new List<string>();
            int z = TSqlLexer.Cierre(d, a);
            return TSqlLexer.Comas(d.Skip(a + 1).Take(z - a - 1).ToList()).Where(x => x.Count > 0).Select(x => x[0].T).ToList();
        }

        /// <summary>Restricción de tabla (PRIMARY KEY, UNIQUE, FOREIGN KEY, CHECK) sin CLUSTERED ni WITH/ON.</summary>
        private static string? Restriccion(List<Tok> d, IContextoTraduccion c)
        {
            var r = new List<Tok>();
            for (int i = 0; i < d.Count; i++)
            {
                var x = d[i];
                if (x.IsAny("CLUSTERED", "NONCLUSTERED")) continue;
                if (x.Is("WITH") && i + 1 < d.Count && d[i + 1].Is("(")) { i = TSqlLexer.Cierre(d, i + 1); continue; }
                // A filegroup clause such as ON PRIMARY or ON [fg] after a constraint is dropped,
                // since there is nothing to place it on. An ON after REFERENCES is kept, because
                // there it starts ON DELETE or ON UPDATE.
                if (x.Is("ON") && i + 1 < d.Count && (d[i + 1].Is("PRIMARY") || d[i + 1].K == TK.QIdent) && !d.Take(i).Any(y => y.Is("REFERENCES"))) { i++; continue; }
                if (x.Is("NOT") && i + 2 < d.Count && d[i + 1].Is("FOR") && d[i + 2].Is("REPLICATION")) { i += 2; continue; }
                r.Add(x);
            }
            // An INDEX written inside CREATE TABLE produces no SQL at all, so that index is never
            // built, whereas SQL Server creates it together with the table.
            if (r.Count > 0 && r[0].Is("INDEX")) return null;
            if (r.Count > 0 && r[0].Is("CHECK")) return Texto(Nivel(r, c));
            return Texto(r);
        }

        /// <summary>Definición de una columna: tipo declarado, IDENTITY, DEFAULT, NULL, PK, COLLATE...</summary>
        private static (string sql, bool identidad, long semilla) Columna(List<Tok> d, IContextoTraduccion c)
        {
            var nombre = Texto(d[0]);
            int i = 1;
            // Columna calculada: nombre AS (expr)
            if (i < d.Count && d[i].Is("AS"))
            {
                // A computed column marked PERSISTED is still emitted as VIRTUAL. Its value is
                // computed on every read instead of being stored, as SQL Server does for persisted
                // columns.
                var expr = d.Skip(i + 1).TakeWhile(x => !x.Is("PERSISTED")).ToList();
                SoloDeterminista = true;
                try { return ($"{nombre} GENERATED ALWAYS AS ({Expresion(expr, c)}) VIRTUAL", false, 1); }
                finally { SoloDeterminista = false; }
            }
            var tipoTxt = i < d.Count ? d[i++].T.ToUpperInvariant() : "";
            if (i < d.Count && d[i].Is("("))
            {
                int z = TSqlLexer.Cierre(d, i);
                var dentro = d.Skip(i + 1).Take(z - i - 1).ToList();
                if (!(dentro.Count == 1 && dentro[0].Is("MAX"))) tipoTxt += "(" + string.Join("", dentro.Select(x => x.T)) + ")";
                i = z + 1;
            }
            var clr = TSqlTypes.TipoDeclarado(tipoTxt);
            bool identidad = false;
            long semilla = 1;
            bool pk = false;
            string collate = clr == typeof(string) || clr == typeof(Guid) ? " COLLATE TSQL_CI" : "";
            var resto = new List<string>();
            for (; i < d.Count; i++)
            {
                var x = d[i];
                if (x.Is("IDENTITY"))
                {
                    identidad = true;
                    if (i + 1 < d.Count && d[i + 1].Is("("))
                    {
                        int z = TSqlLexer.Cierre(d, i + 1);
                        var args = TSqlLexer.Comas(d.Skip(i + 2).Take(z - i - 2).ToList());
                        // Only the seed argument is parsed and the increment is ignored.
                        // IDENTITY(1,5) therefore still numbers new rows in steps of one through
                        // AUTOINCREMENT, while SQL Server would step by 5. If the seed cannot be
                        // parsed, TryParse sets semilla to 0.
                        if (args.Count > 0 && args[0].Count > 0) long.TryParse(Texto(args[0]), NumberStyles.Integer, CultureInfo.InvariantCulture, out semilla);
                        i = z;
                    }
                    continue;
                }
                if (x.Is("CONSTRAINT")) { i++; continue; }
                if (x.Is("PRIMARY")) { pk = true; i++; if (i + 1 < d.Count && d[i + 1].IsAny("CLUSTERED", "NONCLUSTERED")) i++; continue; }
                if (x.IsAny("CLUSTERED", "NONCLUSTERED", "ROWGUIDCOL", "SPARSE", "FILESTREAM", "PERSISTED")) continue;
                if (x.Is("COLLATE"))
                {
                    var n = d[++i].T;
                    if (n.IndexOf("_CS_", StringComparison.OrdinalIgnoreCase) >= 0 || n.EndsWith("_BIN2", StringComparison.OrdinalIgnoreCase)) collate = " COLLATE BINARY";
                    continue;
                }
                if (x.Is("NOT") && i + 1 < d.Count && d[i + 1].Is("NULL")) { resto.Add("NOT NULL"); i++; continue; }
                if (x.Is("NULL")) continue;
                if (x.Is("DEFAULT"))
                {
                    var expr = new List<Tok>();
                    int j = i + 1;
                    if (j < d.Count && d[j].Is("(")) { int z = TSqlLexer.Cierre(d, j); expr = d.Skip(j + 1).Take(z - j - 1).ToList(); j = z + 1; }
                    else
                    {
                        while (j < d.Count && !d[j].IsAny("NOT", "NULL", "PRIMARY", "UNIQUE", "CHECK", "REFERENCES", "CONSTRAINT", "IDENTITY", "COLLATE")) expr.Add(d[j++]);
                    }
                    resto.Add("DEFAULT (" + Expresion(expr, c) + ")");
                    i = j - 1;
                    continue;
                }
                if (x.Is("UNIQUE")) { resto.Add("UNIQUE"); if (i + 1 < d.Count && d[i + 1].IsAny("CLUSTERED", "NONCLUSTERED")) i++; continue; }
                if (x.Is("CHECK"))
                {
                    int z = TSqlLexer.Cierre(d, i + 1);
                    resto.Add("CHECK " + Texto(Nivel(d.Skip(i + 1).Take(z - i).ToList(), c)));
                    i = z;
                    continue;
                }
                if (x.Is("REFERENCES"))
                {
                    var refs = new List<Tok>();
                    int j = i + 1;
                    refs.Add(d[j++]);
                    if (j < d.Count && d[j].Is("(")) { int z = TSqlLexer.Cierre(d, j); refs.AddRange(d.Skip(j).Take(z - j + 1)); j = z + 1; }
                    while (j < d.Count && d[j].Is("ON")) { refs.AddRange(d.Skip(j).Take(3)); j += 3; }
                    resto.Add("REFERENCES " + Texto(refs));
                    i = j - 1;
                    continue;
                }
                resto.Add(Texto(x));
            }
            if (identidad)
                return ($"{nombre} INTEGER PRIMARY KEY AUTOINCREMENT", true, semilla);
            var sql = $"{nombre} {tipoTxt}{collate}" + (pk ? " PRIMARY KEY" : "") + (resto.Count > 0 ? " " + string.Join(" ", resto) : "");
            return (sql, false, 1);
        }

        private static string CrearIndice(List<Tok> t)
        {
            bool unico = t.Any(x => x.Is("UNIQUE"));
            int ix = t.FindIndex(x => x.Is("INDEX"));
            var nombre = t[ix + 1];
            int on = t.FindIndex(ix, x => x.Is("ON"));
            var tabla = t[on + 1];
            int a = on + 2;
            int z = TSqlLexer.Cierre(t, a);
            var cols = t.Skip(a).Take(z - a + 1).ToList();
            // Because of IF NOT EXISTS, creating an index whose name already exists does nothing,
            // whereas SQL Server raises an error. CLUSTERED, INCLUDE columns and WITH options are
            // not carried into the SQLite statement. Only a WHERE filter is kept, and it is copied
            // without translation.
            var sql = $"CREATE {(unico ? "UNIQUE " : "")}INDEX IF NOT EXISTS {Texto(nombre)} ON {Texto(tabla)} {Texto(cols)}";
            int w = t.FindIndex(z, x => x.Is("WHERE"));
            if (w > 0)
            {
                var cond = t.Skip(w + 1).TakeWhile(x => !x.IsAny("WITH", "ON", "INCLUDE")).ToList();
                sql += " WHERE " + Texto(cond);
            }
            return sql;
        }

        private static string Borrar(List<Tok> t)
        {
            var tipo = t[1].U;
            int i = 2;
            bool siExiste = false;
            if (i + 1 < t.Count && t[i].Is("IF") && t[i + 1].Is("EXISTS")) { siExiste = true; i += 2; }
            if (tipo == "INDEX")
            {
                var n = t[i];
                // Only the single token after DROP INDEX [IF EXISTS] is used as the index name.
                // The ON table part of SQL Server's DROP INDEX name ON table syntax is ignored,
                // and so are any further comma-separated indexes.
                return $"DROP INDEX {(siExiste ? "IF EXISTS " : "")}{Texto(n)}";
            }
            var objetos = TSqlLexer.Comas(t.Skip(i).ToList()).Where(x => x.Count > 0).Select(x => Texto(x[x.Count - 1]));
            return string.Join("; ", objetos.Select(o => $"DROP {tipo} {(siExiste ? "IF EXISTS " : "")}{o}"));
        }

        #endregion
    }
}
