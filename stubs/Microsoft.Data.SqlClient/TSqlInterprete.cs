// Stand-in de Microsoft.Data.SqlClient sobre SQLite: intérprete de lotes T-SQL, procedimientos y funciones.
using System.Data;
using System.Globalization;
using System.Text.RegularExpressions;

namespace Microsoft.Data.SqlClient
{
    /// <summary>
    /// Intérprete del T-SQL que no es una sola sentencia de SQLite: lotes con varias sentencias,
    /// DECLARE/SET/SELECT @v =, IF/ELSE, WHILE, BEGIN/END, EXEC, RETURN, THROW y CREATE
    /// PROCEDURE/FUNCTION (guardados en la tabla __tsql_objects del mismo archivo). Cada
    /// sentencia de datos la traduce <see cref="Traductor"/>.
    /// </summary>
    internal sealed partial class TSqlSession
    {
        #region Árbol de sentencias

        private abstract class Sent { }
        private sealed class SSql : Sent { public List<Tok> T = new(); }
        private sealed class SBloque : Sent { public List<Sent> L = new(); }
        private sealed class SIf : Sent { public List<Tok> Cond = new(); public Sent? Entonces; public Sent? Sino; }
        private sealed class SWhile : Sent { public List<Tok> Cond = new(); public Sent? Cuerpo; }
        private sealed class SDeclare : Sent { public List<(string nombre, string tipo, List<Tok>? valor, List<Tok>? tabla)> Vars = new(); }
        private sealed class SSet : Sent { public string Var = ""; public string Op = "="; public List<Tok> Expr = new(); }
        private sealed class SExec : Sent { public string? Retorno; public string Nombre = ""; public List<(string? nombre, List<Tok> valor, bool salida)> Args = new(); }
        private sealed class SReturn : Sent { public List<Tok>? Expr; }
        private sealed class SSalto : Sent { public bool Break; }
        private sealed class SError : Sent { public List<List<Tok>> Args = new(); }
        private sealed class SRutina : Sent { public string Accion = "CREATE"; public string Tipo = "P"; public string Nombre = ""; public string Texto = ""; public bool SiExiste; }
        private sealed class SVista : Sent { public bool Reemplazar; public List<Tok> T = new(); }

        #endregion

        #region Análisis

        private static readonly HashSet<string> Inicios = new(StringComparer.OrdinalIgnoreCase)
        {
            "SELECT","INSERT","UPDATE","DELETE","IF","WHILE","BEGIN","END","DECLARE","SET","EXEC","EXECUTE","RETURN",
            "THROW","BREAK","CONTINUE","CREATE","DROP","ALTER","ELSE","GO","USE","WITH",
        };

        /// <summary>Separa un lote en sentencias y bloques.</summary>
        private sealed class Analizador
        {
            private readonly List<Tok> t;
            private readonly string src;
            private int i;

            public Analizador(string src)
            {
                this.src = src;
                t = TSqlLexer.Leer(src);
            }

            public List<Sent> Todo()
            {
                var l = new List<Sent>();
                while (i < t.Count)
                {
                    var s = Sentencia();
                    if (s != null) l.Add(s);
                }
                return l;
            }

            /// <summary>Salta los ';' y dice si quedan símbolos.</summary>
            private bool Saltar()
            {
                while (Es(";")) i++;
                return i < t.Count;
            }

            private bool Es(string w, int k = 0) => i + k < t.Count && t[i + k].Is(w);

            private SqlException Sintaxis() => new(i < t.Count ? $"Incorrect syntax near '{t[i].T}'." : "Incorrect syntax near the end of the batch.", 102, 15);

            private void Esperar(string w)
            {
                if (!Es(w)) throw Sintaxis();
                i++;
            }

            /// <summary>Fin de una sentencia simple que empieza en <paramref name="j"/> (índice del símbolo siguiente).</summary>
            private int Fin(int j, bool comas = false)
            {
                var k = t[j].U;
                bool vistoSet = false, vistoCuerpo = false;
                int d = 0, cases = 0;
                for (int x = j + 1; x < t.Count; x++)
                {
                    var a = t[x];
                    if (a.Is("(")) { d++; continue; }
                    if (a.Is(")")) { d--; if (d < 0) return x; continue; }
                    if (d > 0) continue;
                    if (a.Is(";")) return x;
                    if (comas && a.Is(",")) return x;
                    if (a.K != TK.Word) continue;
                    var u = a.U;
                    if (u == "CASE") { cases++; continue; }
                    if (u == "END") { if (cases > 0) { cases--; continue; } return x; }
                    if (u == "VALUES" && k == "INSERT") vistoCuerpo = true;
                    if (cases > 0 || !Inicios.Contains(u)) continue;
                    var prev = t[x - 1];
                    if (u == "IF" && prev.IsAny("TABLE", "VIEW", "PROCEDURE", "PROC", "FUNCTION", "INDEX", "TRIGGER")) continue;
                    if ((u is "DELETE" or "UPDATE" && prev.Is("ON")) || (u == "SET" && prev.IsAny("DELETE", "UPDATE"))) continue;
                    if (u == "WITH") continue;
                    if (u == "SELECT")
                    {
                        if (prev.IsAny("UNION", "ALL", "EXCEPT", "INTERSECT")) continue;
                        if ((k == "INSERT" || k == "WITH") && !vistoCuerpo) { vistoCuerpo = true; continue; }
                        return x;
                    }
                    if (k == "WITH" && !vistoCuerpo && (u is "INSERT" or "UPDATE" or "DELETE")) { vistoCuerpo = true; continue; }
                    if (u == "SET" && (k == "UPDATE" || (k == "WITH" && vistoCuerpo)) && !vistoSet) { vistoSet = true; continue; }
                    if ((u == "EXEC" || u == "EXECUTE") && k == "INSERT" && !vistoCuerpo) { vistoCuerpo = true; continue; }
                    if (u == "DELETE" && k == "ALTER") continue;
                    return x;
                }
                return t.Count;
            }

            private List<Tok> Tomar(int fin)
            {
                var r = t.GetRange(i, fin - i);
                i = fin;
                return r;
            }

            /// <summary>Condición de IF/WHILE: hasta la primera palabra que empieza una sentencia.</summary>
            private List<Tok> Condicion()
            {
                int d = 0, cases = 0, j = i;
                for (; j < t.Count; j++)
                {
                    var a = t[j];
                    if (a.Is("(")) { d++; continue; }
                    if (a.Is(")")) { d--; continue; }
                    if (d > 0 || a.K != TK.Word) continue;
                    if (a.Is("CASE")) { cases++; continue; }
                    if (a.Is("END") && cases > 0) { cases--; continue; }
                    if (cases == 0 && Inicios.Contains(a.T)) break;
                }
                return Tomar(j);
            }

            private string Nombre()
            {
                var partes = new List<string>();
                while (i < t.Count && (t[i].EsNombre || t[i].K == TK.Var))
                {
                    partes.Add(t[i++].T);
                    if (Es(".")) { i++; while (Es(".")) i++; } else break;
                }
                return partes.Count > 0 ? partes[partes.Count - 1] : throw Sintaxis();
            }

            private Sent? Sentencia()
            {
                while (Es(";")) i++;
                if (i >= t.Count) return null;
                var x = t[i];
                if (x.K == TK.Word && i + 1 < t.Count && t[i + 1].Is(":") ) { i += 2; return null; }
                if (x.K != TK.Word) return new SSql { T = Tomar(Fin(i)) };
                switch (x.U)
                {
                    case "GO":
                        i++;
                        if (i < t.Count && t[i].K == TK.Num) i++;
                        return null;
                    case "USE":
                        // USE only skips the database name, and the session keeps working on the
                        // same SQLite file. SQL Server switches the current database instead.
                        i += 2;
                        return null;
                    case "BEGIN":
                        i++;
                        var b = new SBloque();
                        while (Saltar() && !Es("END"))
                        {
                            var s = Sentencia();
                            if (s != null) b.L.Add(s);
                        }
                        Esperar("END");
                        return b;
                    case "IF":
                    {
                        i++;
                        var si = new SIf { Cond = Condicion() };
                        si.Entonces = Sentencia();
                        while (Es(";")) i++;
                        if (Es("ELSE")) { i++; si.Sino = Sentencia(); }
                        return si;
                    }
                    case "WHILE":
                        i++;
                        return new SWhile { Cond = Condicion(), Cuerpo = Sentencia() };
                    case "BREAK":
                    case "CONTINUE":
                        i++;
                        return new SSalto { Break = x.Is("BREAK") };
                    case "DECLARE":
                    {
                        i++;
                        var d = new SDeclare();
                        while (true)
                        {
                            if (i >= t.Count || t[i].K != TK.Var) throw Sintaxis();
                            var n = t[i++].T;
                            if (Es("AS")) i++;
                            if (Es("CURSOR")) throw new SqlException("Cursors are not supported by this SQL Server stand-in.", 0);
                            if (Es("TABLE"))
                            {
                                i++;
                                int z = TSqlLexer.Cierre(t, i);
                                d.Vars.Add((n, "TABLE", null, Tomar(z + 1)));
                            }
                            else
                            {
                                int ini = i++;
                                if (Es("(")) i = TSqlLexer.Cierre(t, i) + 1;
                                var tipo = TSqlLexer.Texto(t.GetRange(ini, i - ini));
                                List<Tok>? valor = null;
                                if (Es("=")) { i++; valor = Tomar(FinExpr()); }
                                d.Vars.Add((n, tipo, valor, null));
                            }
                            if (Es(",")) { i++; continue; }
                            break;
                        }
                        return d;
                    }
                    case "SET":
                        if (i + 2 < t.Count && t[i + 1].K == TK.Var && t[i + 2].IsAny("=", "+=", "-=", "*=", "/=", "%="))
                        {
                            var s = new SSet { Var = t[i + 1].T, Op = t[i + 2].T };
                            i += 3;
                            s.Expr = Tomar(FinExpr());
                            return s;
                        }
                        return new SSql { T = Tomar(Fin(i)) };
                    case "EXEC":
                    case "EXECUTE":
                    {
                        var e = new SExec();
                        int fin = Fin(i);
                        i++;
                        if (i + 1 < t.Count && t[i].K == TK.Var && t[i + 1].Is("=")) { e.Retorno = t[i].T; i += 2; }
                        e.Nombre = Nombre();
                        foreach (var a in TSqlLexer.Comas(Tomar(fin)).Where(a => a.Count > 0))
                        {
                            var v = a;
                            bool salida = false;
                            if (v.Count > 1 && v[v.Count - 1].IsAny("OUTPUT", "OUT")) { salida = true; v = v.Take(v.Count - 1).ToList(); }
                            if (v.Count > 2 && v[0].K == TK.Var && v[1].Is("=")) e.Args.Add((v[0].T, v.Skip(2).ToList(), salida));
                            else e.Args.Add((null, v, salida));
                        }
                        return e;
                    }
                    case "RETURN":
                    {
                        i++;
                        if (i >= t.Count || Es(";") || (t[i].K == TK.Word && Inicios.Contains(t[i].T))) return new SReturn();
                        return new SReturn { Expr = Tomar(FinExpr()) };
                    }
                    case "THROW":
                        i++;
                        return new SError { Args = TSqlLexer.Comas(Tomar(FinExpr(false))) };
                    case "CREATE":
                    case "ALTER":
                    case "DROP":
                        return Ddl(x);
                }
                return new SSql { T = Tomar(Fin(i)) };
            }

            /// <summary>Fin de una expresión suelta (SET, DECLARE, RETURN, THROW).</summary>
            private int FinExpr(bool comas = true)
            {
                int d = 0, cases = 0, j = i;
                for (; j < t.Count; j++)
                {
                    var a = t[j];
                    if (a.Is("(")) { d++; continue; }
                    if (a.Is(")")) { if (--d < 0) break; continue; }
                    if (d > 0) continue;
                    if (a.Is(";") || (comas && a.Is(","))) break;
                    if (a.K != TK.Word) continue;
                    if (a.Is("CASE")) { cases++; continue; }
                    if (a.Is("END")) { if (cases > 0) { cases--; continue; } break; }
                    if (cases == 0 && Inicios.Contains(a.T)) break;
                }
                return j;
            }

            private Sent Ddl(Tok x)
            {
                int j = i + 1;
                bool oAlter = false;
                if (x.Is("CREATE") && j + 1 < t.Count && t[j].Is("OR") && t[j + 1].Is("ALTER")) { oAlter = true; j += 2; }
                var tipo = j < t.Count ? t[j].U : "";
                if (tipo is "PROCEDURE" or "PROC" or "FUNCTION" or "TRIGGER")
                {
                    if (x.Is("DROP"))
                    {
                        i = j + 1;
                        bool siExiste = false;
                        if (Es("IF") && Es("EXISTS", 1)) { siExiste = true; i += 2; }
                        return new SRutina { Accion = "DROP", Tipo = tipo == "FUNCTION" ? "FN" : "P", Nombre = Nombre(), SiExiste = siExiste };
                    }
                    if (tipo == "TRIGGER") throw new SqlException("CREATE TRIGGER is not supported by this SQL Server stand-in.", 0);
                    i = j + 1;
                    var r = new SRutina
                    {
                        Accion = oAlter ? "CREATE OR ALTER" : x.U,
                        Tipo = tipo == "FUNCTION" ? "FN" : "P",
                        Nombre = Nombre(),
                        Texto = src.Substring(x.Pos),
                    };
                    // The whole rest of the batch becomes the routine's text, and statements
                    // before CREATE in the same batch have already run. SQL Server rejects such a
                    // batch with error 111, because CREATE PROCEDURE or FUNCTION must be the only
                    // statement in its batch.
                    i = t.Count;
                    return r;
                }
                if (tipo == "VIEW" && !x.Is("DROP"))
                {
                    var l = new List<Tok> { W("CREATE"), W("VIEW") };
                    l.AddRange(t.Skip(j + 1));
                    i = t.Count;
                    return new SVista { Reemplazar = oAlter || x.Is("ALTER"), T = l };
                }
                return new SSql { T = Tomar(Fin(i)) };
            }

            private static Tok W(string s) => new(TK.Word, s);
        }

        #endregion

        #region Marcos y variables

        private sealed class Variable
        {
            public string? Tipo;
            public object? Valor;
            public string? Tabla;
        }

        /// <summary>Un ámbito de ejecución: el lote, un procedimiento o una función.</summary>
        private sealed class Marco : IContextoTraduccion
        {
            public readonly TSqlSession S;
            public readonly TSqlResult Res;
            public readonly Dictionary<string, Variable> Vars = new(StringComparer.OrdinalIgnoreCase);
            public readonly List<string> Tablas = new();
            public string? Rutina;
            public bool EsFuncion;
            public object? Retorno;

            public Marco(TSqlSession s, TSqlResult res) { S = s; Res = res; }

            public bool EsFuncionUsuario(string nombre) => S.EsFuncion(nombre);
            public string? TablaDeVariable(string variable) => Vars.TryGetValue(variable, out var v) ? v.Tabla : null;
            public string? TipoDeVariable(string variable) => Vars.TryGetValue(variable, out var v) ? v.Tipo : null;
            public HashSet<string> Columnas(string tabla) => S.ColumnasDe(tabla);
            public string? TipoDeColumna(string tabla, string columna) => S.TipoDeColumna(tabla, columna);
        }

        private enum Flujo { Normal, Break, Continue, Return }

        private int _nivel;
        private static int _contadorTablas;

        /// <summary>Error lanzado dentro de una función registrada en SQLite (se lanza al terminar la sentencia).</summary>
        internal SqlException? ErrorPendiente;

        /// <summary>Valores de las variables para ligar a una sentencia.</summary>
        private static Dictionary<string, object?> Valores(Marco m)
        {
            var d = new Dictionary<string, object?>();
            foreach (var kv in m.Vars)
                if (kv.Value.Tabla == null) d[kv.Key.ToLowerInvariant()] = kv.Value.Valor;
            return d;
        }

        /// <summary>Calcula una expresión con SELECT y devuelve el valor tal como lo guarda SQLite.</summary>
        private object? Evaluar(List<Tok> expr, Marco m)
        {
            Comprobar(expr, m);
            var sql = "SELECT " + Traductor.Expresion(expr, m);
            var (set, _) = Correr(sql, Valores(m), true, crudo: true);
            return set!.Rows.Count > 0 ? Nulo(set.Rows[0][0]) : null;
        }

        private static object? Nulo(object? v) => v is DBNull ? null : v;

        private bool Condicion(List<Tok> cond, Marco m)
        {
            Comprobar(cond, m);
            var sql = "SELECT CASE WHEN " + Traductor.Expresion(cond, m) + " THEN 1 ELSE 0 END";
            var (set, _) = Correr(sql, Valores(m), true, crudo: true);
            return Convert.ToInt64(set!.Rows[0][0], CultureInfo.InvariantCulture) == 1;
        }

        /// <summary>Error 137 si la sentencia usa una variable no declarada.</summary>
        private static void Comprobar(List<Tok> t, Marco m)
        {
            foreach (var x in t)
                if (x.K == TK.Var && !m.Vars.ContainsKey(x.T))
                    throw new SqlException($"Must declare the scalar variable \"{x.T}\".", 137, 15) { Procedure = m.Rutina ?? "" };
        }

        private void Asignar(Marco m, string nombre, object? valor)
        {
            if (!m.Vars.TryGetValue(nombre, out var v))
                throw new SqlException($"Must declare the scalar variable \"{nombre}\".", 137, 15);
            v.Valor = TSqlTypes.AVariable(valor, v.Tipo);
        }

        #endregion

        #region Ejecución

        /// <summary>Ejecuta un lote de T-SQL (CommandType.Text) con los parámetros del comando.</summary>
        public TSqlResult ExecuteBatch(string texto, SqlParameterCollection parametros)
        {
            var res = new TSqlResult();
            // One frame serves every batch split by GO, so a variable declared before a GO is
            // still defined after it. In SQL Server each batch has its own variables, and a later
            // use would fail with error 137.
            var m = new Marco(this, res);
            foreach (var p in parametros.Items)
            {
                if (p.Direction == ParameterDirection.ReturnValue) continue;
                var nombre = "@" + p.ParameterName.TrimStart('@');
                var tipo = TipoDeParametro(p);
                m.Vars[nombre] = new Variable { Tipo = tipo, Valor = p.Direction == ParameterDirection.Output ? null : TSqlTypes.AVariable(p.Value, tipo) };
            }
            try
            {
                foreach (var lote in Lotes(texto))
                {
                    var ss = new Analizador(lote).Todo();
                    foreach (var s in ss)
                        if (Ejecutar(s, m) == Flujo.Return) break;
                }
            }
            finally { LimpiarMarco(m, false); }
            foreach (var p in parametros.Items)
                if (p.Direction is ParameterDirection.Output or ParameterDirection.InputOutput
                    && m.Vars.TryGetValue("@" + p.ParameterName.TrimStart('@'), out var v))
                    p.Value = TSqlTypes.AClr(v.Valor, TSqlTypes.ClrDe(p.SqlDbType));
            return res;
        }

        /// <summary>Ejecuta un procedimiento (CommandType.StoredProcedure): @RETURN_VALUE y parámetros de salida.</summary>
        public TSqlResult ExecuteProcedure(string nombre, SqlParameterCollection parametros)
        {
            var res = new TSqlResult();
            var args = new List<Argumento>();
            foreach (var p in parametros.Items)
            {
                if (p.Direction == ParameterDirection.ReturnValue) continue;
                args.Add(new Argumento
                {
                    Nombre = "@" + p.ParameterName.TrimStart('@'),
                    Valor = p.Direction == ParameterDirection.Output ? null : TSqlTypes.AVariable(p.Value, TipoDeParametro(p)),
                    Salida = p.Direction is ParameterDirection.Output or ParameterDirection.InputOutput,
                });
            }
            var nom = Traductor.NombreTabla(nombre).Trim('"');
            var ret = LlamarProcedimiento(nom, args, res);
            foreach (var p in parametros.Items)
            {
                if (p.Direction == ParameterDirection.ReturnValue) p.Value = (int)ret;
                else if (p.Direction is ParameterDirection.Output or ParameterDirection.InputOutput)
                {
                    var a = args.First(x => string.Equals(x.Nombre, "@" + p.ParameterName.TrimStart('@'), StringComparison.OrdinalIgnoreCase));
                    p.Value = TSqlTypes.AClr(a.Valor, TSqlTypes.ClrDe(p.SqlDbType));
                }
            }
            return res;
        }

        private static string? TipoDeParametro(SqlParameter p)
        {
            var t = p.SqlDbType;
            if (p.Value is string && t is SqlDbType.NVarChar or SqlDbType.VarChar) return null;
            return t switch
            {
                SqlDbType.Int => "INT", SqlDbType.BigInt => "BIGINT", SqlDbType.SmallInt => "SMALLINT", SqlDbType.TinyInt => "TINYINT",
                // Sin escala declarada, SqlClient toma la del valor (61.25 no se trunca a 61).
                SqlDbType.Decimal => p.Value is decimal d ? $"DECIMAL(38,{(decimal.GetBits(d)[3] >> 16) & 0xFF})" : "DECIMAL(38,10)",
                SqlDbType.Bit => "BIT", SqlDbType.Money or SqlDbType.SmallMoney => "DECIMAL(19,4)", SqlDbType.Float => "FLOAT",
                SqlDbType.Real => "REAL", SqlDbType.Date => "DATE", SqlDbType.DateTime or SqlDbType.DateTime2 or SqlDbType.SmallDateTime => "DATETIME",
                SqlDbType.UniqueIdentifier => "UNIQUEIDENTIFIER", SqlDbType.VarBinary or SqlDbType.Binary or SqlDbType.Image => "VARBINARY",
                _ => "NVARCHAR",
            };
        }

        /// <summary>Separa un texto en lotes por las líneas "GO" (como sqlcmd).</summary>
        internal static IEnumerable<string> Lotes(string texto)
        {
            var sb = new System.Text.StringBuilder();
            foreach (var linea in texto.Replace("\r\n", "\n").Split('\n'))
            {
                // A repeat count after GO, as in "GO 3", is matched and then dropped, so the
                // preceding batch runs once. sqlcmd runs the preceding batch that many times.
                if (Regex.IsMatch(linea, @"^\s*GO\s*(\d+)?\s*;?\s*$", RegexOptions.IgnoreCase))
                {
                    if (sb.ToString().Trim().Length > 0) yield return sb.ToString();
                    sb.Clear();
                    continue;
                }
                sb.Append(linea).Append('\n');
            }
            if (sb.ToString().Trim().Length > 0) yield return sb.ToString();
        }

        private void LimpiarMarco(Marco m, bool temporales)
        {
            foreach (var tabla in m.Tablas)
            {
                if (!temporales && !tabla.StartsWith("#tv", StringComparison.Ordinal)) continue;
                try { Correr("DROP TABLE IF EXISTS " + Traductor.Ident(tabla), new Dictionary<string, object?>(), false); } catch (SqlException) { }
            }
        }

        private Flujo Ejecutar(Sent? s, Marco m)
        {
            switch (s)
            {
                case null:
                    return Flujo.Normal;
                case SBloque b:
                    foreach (var x in b.L)
                    {
                        var f = Ejecutar(x, m);
                        if (f != Flujo.Normal) return f;
                    }
                    return Flujo.Normal;
                case SSql q:
                    EjecutarSql(q.T, m);
                    return Flujo.Normal;
                case SIf si:
                    return Condicion(si.Cond, m) ? Ejecutar(si.Entonces, m) : Ejecutar(si.Sino, m);
                case SWhile w:
                    while (Condicion(w.Cond, m))
                    {
                        var f = Ejecutar(w.Cuerpo, m);
                        if (f == Flujo.Break) break;
                        if (f == Flujo.Return) return f;
                    }
                    return Flujo.Normal;
                case SSalto salto:
                    return salto.Break ? Flujo.Break : Flujo.Continue;
                case SDeclare d:
                    foreach (var (nombre, tipo, valor, tabla) in d.Vars)
                    {
                        if (tabla != null)
                        {
                            var nt = "#tv" + nombre.TrimStart('@') + "_" + Interlocked.Increment(ref _contadorTablas);
                            var crear = new List<Tok> { new(TK.Word, "CREATE"), new(TK.Word, "TABLE"), new(TK.Word, nt) };
                            crear.AddRange(tabla);
                            Correr(Traductor.Sentencia(crear, m, out _, out _), new Dictionary<string, object?>(), false);
                            m.Tablas.Add(nt);
                            m.Vars[nombre] = new Variable { Tipo = "TABLE", Tabla = nt };
                            continue;
                        }
                        m.Vars[nombre] = new Variable { Tipo = tipo };
                        if (valor != null) Asignar(m, nombre, Evaluar(valor, m));
                    }
                    return Flujo.Normal;
                case SSet set:
                {
                    var expr = set.Expr;
                    if (set.Op != "=")
                    {
                        expr = new List<Tok> { new(TK.Var, set.Var), new(TK.Op, set.Op.Substring(0, 1)), new(TK.Op, "(") };
                        expr.AddRange(set.Expr);
                        expr.Add(new Tok(TK.Op, ")"));
                    }
                    if (!m.Vars.ContainsKey(set.Var)) throw new SqlException($"Must declare the scalar variable \"{set.Var}\".", 137, 15);
                    Asignar(m, set.Var, Evaluar(expr, m));
                    return Flujo.Normal;
                }
                case SExec e:
                    EjecutarExec(e, m);
                    return Flujo.Normal;
                case SReturn r:
                    if (r.Expr != null) m.Retorno = Evaluar(r.Expr, m);
                    return Flujo.Return;
                case SError er:
                    Lanzar(er, m);
                    return Flujo.Normal;
                case SRutina ru:
                    GuardarRutina(ru);
                    return Flujo.Normal;
                case SVista v:
                    if (v.Reemplazar) Correr("DROP VIEW IF EXISTS " + Traductor.Ident(NombreVista(v.T)), new Dictionary<string, object?>(), false);
                    EjecutarSql(v.T, m);
                    return Flujo.Normal;
            }
            throw new SqlException("Unsupported statement.", 0);
        }

        private static string NombreVista(List<Tok> t)
        {
            int k = 2;
            while (k + 1 < t.Count && t[k + 1].Is(".")) k += 2;
            return t[k].T;
        }

        /// <summary>THROW número, mensaje, estado: SqlException con ese número.</summary>
        private void Lanzar(SError er, Marco m)
        {
            var vals = er.Args.Select(a => Evaluar(a, m)).ToList();
            // Nothing checks that the error number is at least 50000, which SQL Server's THROW
            // requires. Any number reaches the caller as the SqlException's number.
            throw new SqlException(Convert.ToString(vals[1], CultureInfo.InvariantCulture) ?? "", (int)Convert.ToInt64(vals[0], CultureInfo.InvariantCulture), 16,
                (byte)Convert.ToInt64(vals.Count > 2 ? vals[2] ?? 1L : 1L, CultureInfo.InvariantCulture)) { Procedure = m.Rutina ?? "" };
        }

        /// <summary>Una sentencia de datos: SELECT (también SELECT @v = ...), INSERT, UPDATE, DELETE, CREATE, DROP...</summary>
        private void EjecutarSql(List<Tok> t, Marco m)
        {
            if (t.Count == 0) return;
            // The undeclared-variable check runs for each statement as it is reached, so earlier
            // statements in the batch have already taken effect. SQL Server reports error 137
            // while compiling the batch, before any statement runs.
            Comprobar(t, m);
            if (t[0].Is("SELECT") && AsignacionSelect(t, m)) return;
            var sql = Traductor.Sentencia(t, m, out var pistas, out var filas);
            if (sql.Length == 0) return;
            var k = t[0].U;
            bool dml = k is "INSERT" or "UPDATE" or "DELETE";
            var (set, cambios) = Correr(sql, Valores(m), filas, pistas, dml: dml);
            if (set != null && !m.EsFuncion) m.Res.Sets.Add(set);
            else if (set == null && dml) m.Res.SumarFilas(cambios);
            if (k is "CREATE" or "DROP" or "ALTER")
            {
                _columnas.Clear(); _tiposColumnas.Clear();
                if (k == "CREATE" && t.Count > 2 && t[1].Is("TABLE") && t[2].T.StartsWith("#") && m.Rutina != null) m.Tablas.Add(t[2].T);
            }
        }

        /// <summary>SELECT @a = expr, @b = expr FROM ...: asigna los valores de la última fila.</summary>
        private bool AsignacionSelect(List<Tok> t, Marco m)
        {
            int p = 1;
            if (p < t.Count && t[p].IsAny("DISTINCT", "ALL")) p++;
            if (p < t.Count && t[p].Is("TOP")) p = t[p + 1].Is("(") ? TSqlLexer.Cierre(t, p + 1) + 1 : p + 2;
            if (!(p + 1 < t.Count && t[p].K == TK.Var && t[p + 1].IsAny("=", "+=", "-=", "*=", "/="))) return false;
            int d = 0, fin = t.Count;
            for (int j = p; j < t.Count; j++)
            {
                if (t[j].Is("(")) d++;
                else if (t[j].Is(")")) d--;
                else if (d == 0 && t[j].IsAny("FROM", "WHERE", "GROUP", "ORDER", "HAVING", "UNION")) { fin = j; break; }
            }
            var vars = new List<string>();
            var nueva = t.Take(p).ToList();
            foreach (var it in TSqlLexer.Comas(t.GetRange(p, fin - p)))
            {
                if (it.Count < 3 || it[0].K != TK.Var) throw new SqlException("A SELECT statement that assigns a value to a variable must not be combined with data-retrieval operations.", 141, 15);
                if (nueva.Count > p) nueva.Add(new Tok(TK.Op, ","));
                vars.Add(it[0].T);
                if (it[1].T != "=")
                {
                    nueva.Add(it[0]);
                    nueva.Add(new Tok(TK.Op, it[1].T.Substring(0, 1)));
                    nueva.Add(new Tok(TK.Op, "("));
                    nueva.AddRange(it.Skip(2));
                    nueva.Add(new Tok(TK.Op, ")"));
                }
                else nueva.AddRange(it.Skip(2));
            }
            nueva.AddRange(t.Skip(fin));
            var sql = Traductor.Sentencia(nueva, m, out _, out _);
            var (set, _) = Correr(sql, Valores(m), true, crudo: true);
            if (set!.Rows.Count > 0)
            {
                var fila = set.Rows[set.Rows.Count - 1];
                for (int i = 0; i < vars.Count; i++) Asignar(m, vars[i], Nulo(fila[i]));
            }
            return true;
        }

        #endregion

        #region Procedimientos y funciones

        private sealed class Argumento
        {
            public string? Nombre;
            public object? Valor;
            public bool Salida;
            public bool PorDefecto;
        }

        private sealed class Parametro
        {
            public string Nombre = "";
            public string Tipo = "";
            public List<Tok>? Defecto;
            public bool Salida;
        }

        private sealed class Rutina
        {
            public string Nombre = "";
            public string Tipo = "P";
            public string Definicion = "";
            public List<Parametro> Parametros = new();
            public string? Retorna;
            public List<Sent> Cuerpo = new();
        }

        private readonly Dictionary<string, Rutina> _rutinas = new(StringComparer.OrdinalIgnoreCase);
        private HashSet<string>? _funciones;
        private readonly Dictionary<string, HashSet<string>> _columnas = new(StringComparer.OrdinalIgnoreCase);
        private static readonly Dictionary<string, TSqlSession> Bloqueos = new(StringComparer.OrdinalIgnoreCase);

        private void PrepararCatalogo()
        {
            Nativo("CREATE TABLE IF NOT EXISTS __tsql_objects (name TEXT PRIMARY KEY COLLATE NOCASE, type TEXT NOT NULL, definition TEXT NOT NULL, id INTEGER)");
        }

        internal bool EsFuncion(string nombre)
        {
            if (_funciones == null)
            {
                _funciones = new HashSet<string>(StringComparer.OrdinalIgnoreCase);
                var (set, _) = Correr("SELECT name FROM __tsql_objects WHERE type = 'FN'", new Dictionary<string, object?>(), true, crudo: true);
                foreach (var f in set!.Rows) _funciones.Add((string)f[0]);
            }
            return _funciones.Contains(nombre);
        }

        internal HashSet<string> ColumnasDe(string tabla)
        {
            if (_columnas.TryGetValue(tabla, out var c)) return c;
            var (set, _) = Correr($"SELECT name FROM pragma_table_info('{tabla.Replace("'", "''")}')", new Dictionary<string, object?>(), true, crudo: true);
            c = new HashSet<string>(set!.Rows.Select(r => ((string)r[0]).ToUpperInvariant()));
            _columnas[tabla] = c;
            return c;
        }

        private readonly Dictionary<string, Dictionary<string, string>> _tiposColumnas = new(StringComparer.OrdinalIgnoreCase);

        /// <summary>Tipo declarado de una columna (pragma table_info; en una vista, el de la columna de origen).</summary>
        internal string? TipoDeColumna(string tabla, string columna)
        {
            if (!_tiposColumnas.TryGetValue(tabla, out var d))
            {
                var (set, _) = Correr($"SELECT name, type FROM pragma_table_info('{tabla.Replace("'", "''")}')", new Dictionary<string, object?>(), true, crudo: true);
                d = set!.Rows.ToDictionary(r => (string)r[0], r => r[1] as string ?? "", StringComparer.OrdinalIgnoreCase);
                _tiposColumnas[tabla] = d;
            }
            return d.TryGetValue(columna, out var tipo) && tipo.Length > 0 ? tipo : null;
        }

        private string? Definicion(string nombre, string tipo)
        {
            var (set, _) = Correr("SELECT definition FROM __tsql_objects WHERE name = @n AND type = @t",
                new Dictionary<string, object?> { ["@n"] = nombre, ["@t"] = tipo }, true, crudo: true);
            return set!.Rows.Count > 0 ? (string)set.Rows[0][0] : null;
        }

        /// <summary>CREATE/ALTER/DROP PROCEDURE y FUNCTION: la definición se guarda en __tsql_objects.</summary>
        private void GuardarRutina(SRutina r)
        {
            var existe = Definicion(r.Nombre, r.Tipo) != null;
            var clase = r.Tipo == "P" ? "procedure" : "function";
            if (r.Accion == "DROP")
            {
                if (!existe)
                {
                    if (r.SiExiste) return;
                    throw new SqlException($"Cannot drop the {clase} '{r.Nombre}', because it does not exist or you do not have permission.", 3701, 11);
                }
                Correr("DELETE FROM __tsql_objects WHERE name = @n", new Dictionary<string, object?> { ["@n"] = r.Nombre }, false);
            }
            else
            {
                if (existe && r.Accion == "CREATE") throw new SqlException($"There is already an object named '{r.Nombre}' in the database.", 2714);
                if (!existe && r.Accion == "ALTER") throw new SqlException($"Invalid object name '{r.Nombre}'.", 208);
                AnalizarRutina(r.Texto);
                Correr("INSERT OR REPLACE INTO __tsql_objects (name, type, definition, id) VALUES (@n, @t, @d, " +
                       "COALESCE((SELECT id FROM __tsql_objects WHERE name = @n), (SELECT IFNULL(MAX(id), 1000000) + 1 FROM __tsql_objects)))",
                    new Dictionary<string, object?> { ["@n"] = r.Nombre, ["@t"] = r.Tipo, ["@d"] = r.Texto }, false);
            }
            _rutinas.Remove(r.Nombre);
            _funciones = null;
        }

        /// <summary>Lee el encabezado (parámetros, RETURNS) y el cuerpo de un CREATE PROCEDURE/FUNCTION.</summary>
        private static Rutina AnalizarRutina(string def)
        {
            var t = TSqlLexer.Leer(def);
            var r = new Rutina { Definicion = def };
            int i = 1;
            if (t[i].Is("OR")) i += 2;
            r.Tipo = t[i].Is("FUNCTION") ? "FN" : "P";
            i++;
            while (i + 1 < t.Count && t[i + 1].Is(".")) i += 2;
            r.Nombre = t[i++].T;
            bool paren = i < t.Count && t[i].Is("(");
            int finParams;
            if (paren)
            {
                finParams = TSqlLexer.Cierre(t, i);
                i++;
            }
            else
            {
                finParams = i;
                while (finParams < t.Count && !t[finParams].IsAny("AS", "WITH", "RETURNS")) finParams++;
            }
            foreach (var p in TSqlLexer.Comas(t.GetRange(i, finParams - i)).Where(p => p.Count > 0))
            {
                var par = new Parametro { Nombre = p[0].T };
                int k = 1;
                if (k < p.Count && p[k].Is("AS")) k++;
                int ini = k++;
                if (k < p.Count && p[k].Is("(")) k = TSqlLexer.Cierre(p, k) + 1;
                par.Tipo = TSqlLexer.Texto(p.GetRange(ini, k - ini));
                if (k < p.Count && p[k].Is("VARYING")) k++;
                if (k < p.Count && p[k].Is("="))
                {
                    int j = k + 1;
                    while (j < p.Count && !p[j].IsAny("OUT", "OUTPUT", "READONLY")) j++;
                    par.Defecto = p.GetRange(k + 1, j - k - 1);
                    k = j;
                }
                par.Salida = p.Skip(k).Any(x => x.IsAny("OUT", "OUTPUT"));
                r.Parametros.Add(par);
            }
            i = paren ? finParams + 1 : finParams;
            if (i < t.Count && t[i].Is("RETURNS"))
            {
                int ini = ++i;
                i++;
                if (i < t.Count && t[i].Is("(")) i = TSqlLexer.Cierre(t, i) + 1;
                r.Retorna = TSqlLexer.Texto(t.GetRange(ini, i - ini));
                if (r.Retorna.Equals("TABLE", StringComparison.OrdinalIgnoreCase) || r.Retorna.StartsWith("@"))
                    throw new SqlException("Table-valued functions are not supported by this SQL Server stand-in.", 0);
            }
            while (i < t.Count && !t[i].Is("AS")) i++;
            if (i >= t.Count) throw new SqlException($"Incorrect syntax near '{r.Nombre}'.", 102, 15);
            r.Cuerpo = new Analizador(def.Substring(t[i].End)).Todo();
            return r;
        }

        private Rutina? BuscarRutina(string nombre, string tipo)
        {
            var def = Definicion(nombre, tipo);
            if (def == null) return null;
            if (_rutinas.TryGetValue(nombre, out var r) && r.Definicion == def) return r;
            r = AnalizarRutina(def);
            _rutinas[nombre] = r;
            return r;
        }

        private void EjecutarExec(SExec e, Marco m)
        {
            var args = e.Args.Select(a => new Argumento
            {
                Nombre = a.nombre,
                PorDefecto = a.valor.Count == 1 && a.valor[0].Is("DEFAULT"),
                Valor = a.valor.Count == 1 && a.valor[0].Is("DEFAULT") ? null : Evaluar(a.valor, m),
                Salida = a.salida,
            }).ToList();
            var nombre = e.Nombre;
            if (nombre.StartsWith("@")) nombre = TSqlFunctions.AVarchar(m.Vars[nombre].Valor ?? "", null);
            var ret = LlamarProcedimiento(nombre, args, m.Res);
            for (int i = 0; i < e.Args.Count; i++)
                if (e.Args[i].salida && e.Args[i].valor.Count == 1 && e.Args[i].valor[0].K == TK.Var)
                    Asignar(m, e.Args[i].valor[0].T, args[i].Valor);
            if (e.Retorno != null) Asignar(m, e.Retorno, ret);
        }

        /// <summary>Ejecuta un procedimiento guardado (o uno de sistema) y devuelve su RETURN.</summary>
        private long LlamarProcedimiento(string nombre, List<Argumento> args, TSqlResult res)
        {
            switch (nombre.ToLowerInvariant())
            {
                case "sp_getapplock": return SpGetAppLock(args);
                case "sp_releaseapplock": return SpReleaseAppLock(args);
            }
            var r = BuscarRutina(nombre, "P")
                    ?? throw new SqlException($"Could not find stored procedure '{nombre}'.", 2812);
            var m = new Marco(this, res) { Rutina = r.Nombre };
            Ligar(r, args, m, true);
            if (_nivel >= 32) throw new SqlException("Maximum stored procedure, function, trigger, or view nesting level exceeded (limit 32).", 217);
            _nivel++;
            try
            {
                foreach (var s in r.Cuerpo)
                    if (Ejecutar(s, m) == Flujo.Return) break;
            }
            catch (SqlException ex) when (string.IsNullOrEmpty(ex.Procedure))
            {
                throw new SqlException(ex.Message, ex.Number, ex.Class, ex.State, ex.InnerException) { Procedure = r.Nombre };
            }
            finally
            {
                _nivel--;
                LimpiarMarco(m, true);
            }
            foreach (var a in args.Where(a => a.Salida))
            {
                var p = r.Parametros.FirstOrDefault(x => string.Equals(x.Nombre, a.Nombre, StringComparison.OrdinalIgnoreCase)) ?? (a.Nombre == null ? r.Parametros[args.IndexOf(a)] : null);
                if (p != null && p.Salida) a.Valor = m.Vars[p.Nombre].Valor;
            }
            return m.Retorno == null ? 0 : Convert.ToInt64(m.Retorno is string s2 ? long.Parse(s2, CultureInfo.InvariantCulture) : m.Retorno, CultureInfo.InvariantCulture);
        }

        /// <summary>Declara los parámetros de la rutina con los argumentos (por posición o por nombre) o sus valores por defecto.</summary>
        private void Ligar(Rutina r, List<Argumento> args, Marco m, bool esProc)
        {
            var dados = new Dictionary<string, Argumento>(StringComparer.OrdinalIgnoreCase);
            int pos = 0;
            foreach (var a in args)
            {
                if (a.Nombre == null)
                {
                    if (pos >= r.Parametros.Count) throw new SqlException($"Procedure or function {r.Nombre} has too many arguments specified.", 8144);
                    dados[r.Parametros[pos++].Nombre] = a;
                }
                else
                {
                    if (!r.Parametros.Any(p => string.Equals(p.Nombre, a.Nombre, StringComparison.OrdinalIgnoreCase)))
                        throw new SqlException($"{a.Nombre} is not a parameter for procedure {r.Nombre}.", 8145);
                    dados[a.Nombre] = a;
                }
            }
            foreach (var p in r.Parametros)
            {
                m.Vars[p.Nombre] = new Variable { Tipo = p.Tipo };
                if (dados.TryGetValue(p.Nombre, out var a) && !a.PorDefecto) Asignar(m, p.Nombre, a.Valor);
                else if (p.Defecto != null) Asignar(m, p.Nombre, Evaluar(p.Defecto, m));
                else if (!esProc && dados.ContainsKey(p.Nombre)) { }
                else
                    throw new SqlException(esProc
                        ? $"Procedure or function '{r.Nombre}' expects parameter '{p.Nombre}', which was not supplied."
                        : $"An insufficient number of arguments were supplied for the procedure or function {r.Nombre}.", esProc ? 201 : 313);
            }
        }

        /// <summary>Llamada desde SQLite (__udf) a una función escalar creada con CREATE FUNCTION.</summary>
        internal object? LlamarFuncion(string nombre, object?[] valores)
        {
            var r = BuscarRutina(nombre, "FN")
                    ?? throw new SqlException($"Cannot find either column \"dbo\" or the user-defined function or aggregate \"dbo.{nombre}\", or the name is ambiguous.", 4121);
            var m = new Marco(this, new TSqlResult()) { Rutina = r.Nombre, EsFuncion = true };
            Ligar(r, valores.Select(v => new Argumento { Valor = v }).ToList(), m, false);
            // The nesting counter is raised without the 32-level check that LlamarProcedimiento
            // makes. A scalar function that recurses too deeply is therefore not stopped with
            // error 217 as in SQL Server.
            _nivel++;
            try
            {
                foreach (var s in r.Cuerpo)
                    if (Ejecutar(s, m) == Flujo.Return) break;
            }
            finally
            {
                _nivel--;
                LimpiarMarco(m, true);
            }
            return TSqlTypes.AVariable(m.Retorno, r.Retorna);
        }

        private static string? ArgTexto(List<Argumento> args, string nombre, int pos)
        {
            var a = args.FirstOrDefault(x => string.Equals(x.Nombre, nombre, StringComparison.OrdinalIgnoreCase)) ?? (pos < args.Count && args[pos].Nombre == null ? args[pos] : null);
            return a?.Valor == null ? null : Convert.ToString(a.Valor, CultureInfo.InvariantCulture);
        }

        /// <summary>sp_getapplock: bloqueo con nombre entre las conexiones de este proceso (0 = concedido, -1 = tiempo agotado).</summary>
        private long SpGetAppLock(List<Argumento> args)
        {
            var recurso = ArgTexto(args, "@Resource", 0) ?? "";
            // Only @Resource and @LockTimeout, or positions 0 and 3, are read, and @LockMode and
            // @LockOwner are ignored. Every lock here is exclusive and belongs to the connection.
            // SQL Server honours shared and other modes and by default ties the lock to the
            // transaction.
            var espera = long.TryParse(ArgTexto(args, "@LockTimeout", 3), out var ms) ? ms : -1;
            var limite = DateTime.UtcNow.AddMilliseconds(espera < 0 ? int.MaxValue : espera);
            while (true)
            {
                lock (Bloqueos)
                {
                    if (!Bloqueos.TryGetValue(recurso, out var duenno) || duenno == this || duenno.Db.State != ConnectionState.Open)
                    {
                        Bloqueos[recurso] = this;
                        // A grant always returns 0, even after waiting, while SQL Server returns 1
                        // for a lock granted after waiting. A repeated request by the same session
                        // is not counted, so one sp_releaseapplock frees it. SQL Server needs one
                        // release per request.
                        return 0;
                    }
                }
                if (DateTime.UtcNow >= limite) return -1;
                Thread.Sleep(50);
            }
        }

        private long SpReleaseAppLock(List<Argumento> args)
        {
            var recurso = ArgTexto(args, "@Resource", 0) ?? "";
            lock (Bloqueos)
            {
                if (Bloqueos.TryGetValue(recurso, out var duenno) && duenno == this) { Bloqueos.Remove(recurso); return 0; }
            }
            return -999;
        }

        private void SoltarBloqueos()
        {
            lock (Bloqueos)
                foreach (var k in Bloqueos.Where(kv => kv.Value == this).Select(kv => kv.Key).ToList()) Bloqueos.Remove(k);
        }

        #endregion

        #region Catálogo (OBJECT_ID)

        private static string NombreSimple(string n)
        {
            var partes = n.Replace("[", "").Replace("]", "").Split('.');
            return partes[partes.Length - 1].Trim();
        }

        internal object? IdObjeto(string nombre, string? tipo)
        {
            var n = NombreSimple(nombre);
            var tp = tipo?.Trim().ToUpperInvariant();
            var ps = new Dictionary<string, object?> { ["@n"] = n };
            if (n.StartsWith("#"))
            {
                var (tmp, _) = Correr("SELECT rowid FROM sqlite_temp_master WHERE type = 'table' AND name = @n COLLATE NOCASE", ps, true, crudo: true);
                return tmp!.Rows.Count > 0 ? -Convert.ToInt64(tmp.Rows[0][0], CultureInfo.InvariantCulture) : null;
            }
            var (set, _) = Correr("SELECT rowid, CASE type WHEN 'table' THEN 'U' ELSE 'V' END FROM sqlite_master WHERE type IN ('table','view') AND name = @n COLLATE NOCASE", ps, true, crudo: true);
            if (set!.Rows.Count > 0 && (tp == null || tp == (string)set.Rows[0][1])) return set.Rows[0][0];
            var (obj, _) = Correr("SELECT id, type FROM __tsql_objects WHERE name = @n", ps, true, crudo: true);
            if (obj!.Rows.Count > 0 && (tp == null || tp == (string)obj.Rows[0][1])) return obj.Rows[0][0];
            return null;
        }

        #endregion
    }
}
