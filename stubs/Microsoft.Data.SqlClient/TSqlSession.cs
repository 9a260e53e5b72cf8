// Stand-in de Microsoft.Data.SqlClient sobre SQLite: la sesión (una conexión SQLite abierta).
using System.Data;
using System.Text.RegularExpressions;
using Mono.Data.Sqlite;

namespace Microsoft.Data.SqlClient
{
    /// <summary>
    /// Sesión de "SQL Server" sobre un archivo SQLite: ejecuta las sentencias ya traducidas,
    /// lleva las transacciones y convierte los errores de SQLite en
    /// <see cref="SqlException"/> con los números de SQL Server.
    /// </summary>
    internal sealed partial class TSqlSession : IDisposable
    {
        internal readonly SqliteConnection Db;
        internal readonly string Ruta;
        internal string NombreBase => Path.GetFileNameWithoutExtension(Ruta);

        /// <summary>Sesión que está ejecutando en este hilo (la usan las funciones registradas en SQLite).</summary>
        [ThreadStatic] internal static TSqlSession? Actual;

        /// <summary>VELREFEN_SQL_TRACE=1 escribe en stderr cada sentencia ya traducida a SQLite.</summary>
        private static readonly bool Traza = Environment.GetEnvironmentVariable("VELREFEN_SQL_TRACE") == "1";

        public int TranCount { get; private set; }

        public TSqlSession(string ruta)
        {
            Ruta = ruta;
            TSqlFunctions.Registrar();
            Db = new SqliteConnection($"Data Source={ruta};Version=3;Default Timeout=10;Journal Mode=WAL");
            try { Db.Open(); }
            catch (SqliteException ex) { throw new SqlException($"Cannot open database \"{NombreBase}\" requested by the login. The login failed. ({ex.Message})", 4060); }
            using var cmd = Db.CreateCommand();
            cmd.CommandText = "PRAGMA busy_timeout=10000; PRAGMA foreign_keys=ON; PRAGMA recursive_triggers=ON;";
            cmd.ExecuteNonQuery();
            PrepararCatalogo();
        }

        public void Dispose()
        {
            try { if (TranCount > 0) Nativo("ROLLBACK"); } catch { }
            SoltarBloqueos();
            TranCount = 0;
            Db.Dispose();
        }

        #region Transacciones

        /// <summary>BEGIN TRAN: la primera abre la transacción de SQLite, las demás solo cuentan.</summary>
        public void BeginTran()
        {
            if (TranCount == 0) Nativo("BEGIN");
            TranCount++;
        }

        /// <summary>COMMIT TRAN: confirma cuando el contador llega a cero.</summary>
        public void CommitTran()
        {
            if (TranCount == 0)
                throw new SqlException("The COMMIT TRANSACTION request has no corresponding BEGIN TRANSACTION.", 3902);
            if (TranCount == 1) Nativo("COMMIT");
            TranCount--;
        }

        public void CommitAll()
        {
            if (TranCount > 0) Nativo("COMMIT");
            TranCount = 0;
        }

        /// <summary>ROLLBACK: deshace toda la transacción, como en SQL Server.</summary>
        public void RollbackAll()
        {
            if (TranCount > 0)
            {
                try { Nativo("ROLLBACK"); } catch (SqlException) { }
            }
            TranCount = 0;
        }

        #endregion

        #region Ejecución sobre SQLite

        private void Nativo(string sql)
        {
            using var cmd = Db.CreateCommand();
            cmd.CommandText = sql;
            try { cmd.ExecuteNonQuery(); }
            catch (SqliteException ex) { throw Traducir(ex, sql); }
        }

        /// <summary>
        /// Ejecuta una sentencia SQLite ya traducida con sus parámetros. Si devuelve filas las lee
        /// todas (con los tipos de SQL Server); si no, devuelve las filas cambiadas.
        /// </summary>
        internal (TSqlResultSet? set, int cambios) Correr(string sql, IDictionary<string, object?> parametros, bool leer, Type?[]? pistas = null,
            bool crudo = false, bool dml = false)
        {
            var anterior = Actual;
            Actual = this;
            var pendiente = ErrorPendiente;
            ErrorPendiente = null;
            // Una sentencia que modifica datos va en un SAVEPOINT: si una función falla, se deshace entera.
            bool punto = dml;
            try
            {
                if (punto) Nativo("SAVEPOINT __tsql_stmt");
                var r = CorrerSqlite(sql, parametros, leer, pistas, crudo);
                if (ErrorPendiente != null)
                {
                    var e = ErrorPendiente;
                    if (punto) { Nativo("ROLLBACK TO __tsql_stmt"); Nativo("RELEASE __tsql_stmt"); punto = false; }
                    throw e;
                }
                if (punto) { punto = false; Nativo("RELEASE __tsql_stmt"); }
                return r;
            }
            catch (SqliteException ex)
            {
                var e = ErrorPendiente ?? Traducir(ex, sql);
                if (punto) { try { Nativo("ROLLBACK TO __tsql_stmt"); Nativo("RELEASE __tsql_stmt"); } catch (SqlException) { } }
                throw e;
            }
            catch
            {
                if (punto) { try { Nativo("ROLLBACK TO __tsql_stmt"); Nativo("RELEASE __tsql_stmt"); } catch (SqlException) { } }
                throw;
            }
            finally
            {
                ErrorPendiente = pendiente;
                Actual = anterior;
            }
        }

        private (TSqlResultSet? set, int cambios) CorrerSqlite(string sql, IDictionary<string, object?> parametros, bool leer, Type?[]? pistas, bool crudo)
        {
            if (Traza) Console.Error.WriteLine("[sqlite] " + sql);
            using var cmd = Db.CreateCommand();
            cmd.CommandText = sql;
            var sinTextos = Regex.Replace(sql, @"'(?:[^']|'')*'", "''");
            foreach (Match m in Regex.Matches(sinTextos, @"(?<![\w@$#""])@[\w$#@]+"))
            {
                var n = m.Value;
                if (cmd.Parameters.Contains(n)) continue;
                parametros.TryGetValue(n.ToLowerInvariant(), out var v);
                cmd.Parameters.Add(new SqliteParameter(n, v ?? DBNull.Value));
            }
            if (!leer) return (null, cmd.ExecuteNonQuery());
            using var r = cmd.ExecuteReader();
            var rs = new TSqlResultSet();
            int nc = r.FieldCount;
            rs.Names = new string[nc];
            rs.Types = new Type[nc];
            var tipos = new Type?[nc];
            var escalas = new int[nc];
            for (int i = 0; i < nc; i++)
            {
                rs.Names[i] = r.GetName(i);
                string? decl;
                try { decl = r.GetDataTypeName(i); } catch { decl = null; }
                tipos[i] = pistas != null && i < pistas.Length && pistas[i] != null ? pistas[i] : TSqlTypes.TipoDeclarado(decl);
                escalas[i] = TSqlTypes.Escala(decl);
            }
            var crudas = new List<object?[]>();
            while (r.Read())
            {
                var fila = new object?[nc];
                for (int i = 0; i < nc; i++)
                {
                    object? v;
                    try { v = r.GetValue(i); }
                    catch (Exception) { v = r.GetString(i); }
                    if (v is DBNull) v = null;
                    // Mono.Data.Sqlite convierte por el tipo declarado; el valor crudo vuelve a la forma SQLite.
                    fila[i] = crudo ? TSqlTypes.ASqlite(v) : v;
                }
                crudas.Add(fila);
            }
            int cambios = r.RecordsAffected;
            if (crudo)
            {
                rs.Types = Enumerable.Repeat(typeof(object), nc).ToArray();
                foreach (var f in crudas) rs.Rows.Add(f.Select(x => x ?? DBNull.Value).ToArray());
                return (rs, cambios);
            }
            for (int i = 0; i < nc; i++)
            {
                int c = i;
                rs.Types[i] = tipos[i] ?? TSqlTypes.Inferir(crudas.Select(f => f[c]));
            }
            foreach (var f in crudas)
            {
                var fila = new object[nc];
                for (int i = 0; i < nc; i++) fila[i] = TSqlTypes.AClr(f[i], rs.Types[i], escalas[i]);
                rs.Rows.Add(fila);
            }
            return (rs, cambios);
        }

        /// <summary>Convierte un error de SQLite en el error equivalente de SQL Server.</summary>
        internal SqlException Traducir(SqliteException ex, string sql)
        {
            var msg = ex.Message;
            int nl = msg.IndexOf('\n');
            var det = (nl >= 0 ? msg.Substring(nl + 1) : msg).Trim();
            Match m;
            if ((m = Regex.Match(det, @"no such table: (?:\w+\.)?(.+)$")).Success)
                return new SqlException($"Invalid object name '{m.Groups[1].Value.Trim('"')}'.", 208, inner: ex);
            if ((m = Regex.Match(det, @"no such column: (?:.*\.)?(.+)$")).Success)
                return new SqlException($"Invalid column name '{m.Groups[1].Value.Trim('"')}'.", 207, inner: ex);
            if ((m = Regex.Match(det, @"has no column named (.+)$")).Success)
                return new SqlException($"Invalid column name '{m.Groups[1].Value.Trim('"')}'.", 207, inner: ex);
            if ((m = Regex.Match(det, @"UNIQUE constraint failed: (\w+)\.")).Success)
            {
                var t = m.Groups[1].Value;
                // The constraint name here is always built as PK_ plus the table name, and the
                // schema is always dbo. SQL Server's 2627 message names the real constraint and
                // schema and also shows the duplicate key value.
                return EsClavePrimaria(t, det)
                    ? new SqlException($"Violation of PRIMARY KEY constraint 'PK_{t}'. Cannot insert duplicate key in object 'dbo.{t}'.", 2627, 14, inner: ex)
                    : new SqlException($"Cannot insert duplicate key row in object 'dbo.{t}' with unique index. ({det})", 2601, 14, inner: ex);
            }
            if ((m = Regex.Match(det, @"NOT NULL constraint failed: (\w+)\.(\w+)")).Success)
                return new SqlException($"Cannot insert the value NULL into column '{m.Groups[2].Value}', table '{NombreBase}.dbo.{m.Groups[1].Value}'; column does not allow nulls. INSERT fails.", 515, inner: ex);
            // This 547 message names no constraint, database, table or column, although SQL
            // Server's message for the same number includes them.
            if (det.Contains("FOREIGN KEY constraint failed"))
                return new SqlException("The statement conflicted with a FOREIGN KEY constraint.", 547, inner: ex);
            if (det.StartsWith("CHECK constraint failed"))
                return new SqlException($"The statement conflicted with the CHECK constraint. ({det})", 547, inner: ex);
            // The message appends the translated SQLite statement in brackets, and the quoted
            // token is the one SQLite reports. SQL Server's 102 message contains neither.
            if ((m = Regex.Match(det, @"near ""(.*)"": syntax error")).Success)
                return new SqlException($"Incorrect syntax near '{m.Groups[1].Value}'. [{sql}]", 102, 15, inner: ex);
            if ((m = Regex.Match(det, @"no such function: (\w+)")).Success)
                return new SqlException($"'{m.Groups[1].Value}' is not a recognized built-in function name.", 195, 15, inner: ex);
            if ((m = Regex.Match(det, @"(?:table|view|index) (.+) already exists")).Success)
                return new SqlException($"There is already an object named '{m.Groups[1].Value.Trim('"')}' in the database.", 2714, inner: ex);
            // A wait on a locked file ends after about ten seconds (the busy_timeout set in the
            // constructor) and is reported as 1222. SQL Server's default LOCK_TIMEOUT of -1 waits
            // with no limit and raises 1222 only when a timeout has been set.
            if (det.Contains("database is locked") || det.Contains("busy"))
                return new SqlException("Lock request time out period exceeded.", 1222, inner: ex);
            return new SqlException(det + (sql.Length > 0 ? $" [{sql}]" : ""), 0, inner: ex);
        }

        private bool EsClavePrimaria(string tabla, string det)
        {
            try
            {
                var cols = Regex.Matches(det, tabla + @"\.(\w+)").Cast<Match>().Select(x => x.Groups[1].Value.ToUpperInvariant()).ToList();
                using var cmd = Db.CreateCommand();
                cmd.CommandText = $"SELECT name FROM pragma_table_info('{tabla.Replace("'", "''")}') WHERE pk > 0";
                var pk = new List<string>();
                using (var r = cmd.ExecuteReader()) while (r.Read()) pk.Add(r.GetString(0).ToUpperInvariant());
                return pk.Count > 0 && pk.Count == cols.Count && pk.All(cols.Contains);
            }
            catch { return false; }
        }

        #endregion

        #region Copia masiva

        /// <summary>SqlBulkCopy: un INSERT por fila, dentro de la transacción abierta o de una propia.</summary>
        internal void BulkInsert(string tabla, List<(string origen, string destino)> columnas, DataTable datos)
        {
            // Each row goes through an ordinary INSERT with foreign_keys=ON, so foreign keys and
            // CHECK constraints are enforced and triggers fire. SqlBulkCopy, with its default
            // options, checks neither kind of constraint and fires no triggers.
            var nombre = Traductor.NombreTabla(tabla);
            var sql = $"INSERT INTO {nombre} ({string.Join(", ", columnas.Select(c => Traductor.Ident(c.destino)))}) VALUES ({string.Join(", ", columnas.Select((c, i) => "@p" + i))})";
            bool propia = TranCount == 0;
            if (propia) BeginTran();
            try
            {
                // Un solo comando preparado para todas las filas (el padrón de la DGII tiene cientos de miles).
                using var cmd = Db.CreateCommand();
                cmd.CommandText = sql;
                var ps = columnas.Select((c, i) => { var p = new SqliteParameter("@p" + i); cmd.Parameters.Add(p); return p; }).ToArray();
                foreach (DataRow fila in datos.Rows)
                {
                    if (fila.RowState == DataRowState.Deleted) continue;
                    for (int i = 0; i < columnas.Count; i++) ps[i].Value = TSqlTypes.ASqlite(fila[columnas[i].origen]) ?? DBNull.Value;
                    cmd.ExecuteNonQuery();
                }
                if (propia) CommitTran();
            }
            catch (SqliteException ex)
            {
                if (propia) RollbackAll();
                throw Traducir(ex, sql);
            }
            catch
            {
                if (propia) RollbackAll();
                throw;
            }
        }

        #endregion
    }
}
