// Stand-in de Microsoft.Data.SqlClient: el cliente de SQL Server, que en estas máquinas no existe.
// Cada comando se traduce de T-SQL y se ejecuta sobre SQLite (Mono.Data.Sqlite); la cadena de
// conexión sigue siendo la de SQL Server y su base de datos se asigna a un archivo SQLite.
using System.Data;
using System.Data.Common;
using System.Runtime.CompilerServices;

[assembly: InternalsVisibleTo("sqlcmd")]

namespace Microsoft.Data.SqlClient
{
    /// <summary>
    /// Conexión a "SQL Server": la base de datos <c>Database=X</c> es el archivo
    /// <c>$VELREFEN_DATA_DIR/X.db</c> (o <c>./data/X.db</c> si la variable no existe).
    /// </summary>
    public sealed class SqlConnection : DbConnection
    {
        private string _connectionString = "";
        private ConnectionState _state = ConnectionState.Closed;
        internal TSqlSession? Session;
        internal SqlTransaction? CurrentTransaction;

        public SqlConnection() { }
        public SqlConnection(string connectionString) { _connectionString = connectionString ?? ""; }

        public override string ConnectionString
        {
            get => _connectionString;
            set => _connectionString = value ?? "";
        }

        public override string Database => LeerClave("Database", "Initial Catalog") ?? "master";
        public override string DataSource => LeerClave("Server", "Data Source", "Address") ?? "localhost";
        public override string ServerVersion => "16.00.0000";
        public override ConnectionState State => _state;

        /// <summary>Lee una clave de la cadena de conexión (sin importar mayúsculas).</summary>
        private string? LeerClave(params string[] claves)
        {
            foreach (var parte in _connectionString.Split(';'))
            {
                int i = parte.IndexOf('=');
                if (i <= 0) continue;
                var k = parte.Substring(0, i).Trim();
                foreach (var c in claves)
                    if (string.Equals(k, c, StringComparison.OrdinalIgnoreCase))
                        return parte.Substring(i + 1).Trim();
            }
            return null;
        }

        /// <summary>Carpeta de los archivos de base de datos: VELREFEN_DATA_DIR o ./data.</summary>
        internal static string CarpetaDatos()
        {
            var dir = Environment.GetEnvironmentVariable("VELREFEN_DATA_DIR");
            if (string.IsNullOrWhiteSpace(dir)) dir = Path.Combine(Environment.CurrentDirectory, "data");
            return Path.GetFullPath(dir);
        }

        /// <summary>Archivo SQLite que corresponde a la base de datos de esta conexión.</summary>
        internal string RutaArchivo => Path.Combine(CarpetaDatos(), Database + ".db");

        /// <summary>Si es true, Open crea el archivo cuando no existe (lo usa sqlcmd).</summary>
        internal bool CrearSiNoExiste { get; set; }

        public override void Open()
        {
            if (_state == ConnectionState.Open) return;
            var ruta = RutaArchivo;
            if (!File.Exists(ruta))
            {
                if (!CrearSiNoExiste)
                    throw new SqlException($"Cannot open database \"{Database}\" requested by the login. The login failed.", 4060);
                Directory.CreateDirectory(Path.GetDirectoryName(ruta)!);
            }
            Session = new TSqlSession(ruta);
            _state = ConnectionState.Open;
        }

        public override void Close()
        {
            if (_state == ConnectionState.Closed) return;
            if (CurrentTransaction != null && Session != null && Session.TranCount > 0)
                Session.RollbackAll();
            CurrentTransaction = null;
            Session?.Dispose();
            Session = null;
            _state = ConnectionState.Closed;
        }

        public override void ChangeDatabase(string databaseName)
        {
            var abierta = _state == ConnectionState.Open;
            Close();
            _connectionString = $"Server={DataSource};Database={databaseName}";
            if (abierta) Open();
        }

        public new SqlTransaction BeginTransaction() => (SqlTransaction)BeginDbTransaction(IsolationLevel.ReadCommitted);

        protected override DbTransaction BeginDbTransaction(IsolationLevel isolationLevel)
        {
            var s = SesionAbierta();
            if (CurrentTransaction != null && s.TranCount > 0)
                throw new InvalidOperationException("SqlConnection does not support parallel transactions.");
            s.BeginTran();
            CurrentTransaction = new SqlTransaction(this, isolationLevel);
            return CurrentTransaction;
        }

        /// <summary>Versión asíncrona de BeginTransaction (no existe en net48).</summary>
        public Task<DbTransaction> BeginTransactionAsync(CancellationToken cancellationToken = default)
            => Task.FromResult(BeginDbTransaction(IsolationLevel.ReadCommitted));

        protected override DbCommand CreateDbCommand() => new SqlCommand { Connection = this };

        internal TSqlSession SesionAbierta()
            => Session ?? throw new InvalidOperationException("ExecuteReader requires an open and available Connection. The connection's current state is closed.");

        protected override void Dispose(bool disposing)
        {
            if (disposing) Close();
            base.Dispose(disposing);
        }

        /// <summary>Permite <c>await using</c> en net48.</summary>
        public Task DisposeAsync()
        {
            Dispose();
            return Task.CompletedTask;
        }
    }
}
