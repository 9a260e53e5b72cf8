// Stand-in de Microsoft.Data.SqlClient sobre SQLite: comando T-SQL (texto o procedimiento almacenado).
using System.Data;
using System.Data.Common;

namespace Microsoft.Data.SqlClient
{
    /// <summary>
    /// Comando de "SQL Server": su texto T-SQL lo traduce e interpreta <see cref="TSqlSession"/>
    /// sobre la conexión SQLite; los procedimientos se ejecutan desde sus definiciones guardadas.
    /// </summary>
    public sealed class SqlCommand : DbCommand
    {
        private string _commandText = "";
        private SqlConnection? _connection;
        private readonly SqlParameterCollection _parameters = new();

        public SqlCommand() { }
        public SqlCommand(string cmdText) { CommandText = cmdText; }
        public SqlCommand(string cmdText, SqlConnection connection) : this(cmdText) { _connection = connection; }
        public SqlCommand(string cmdText, SqlConnection connection, SqlTransaction? transaction) : this(cmdText, connection) { Transaction = transaction; }

        public override string CommandText { get => _commandText; set => _commandText = value ?? ""; }
        public override int CommandTimeout { get; set; } = 30;
        public override CommandType CommandType { get; set; } = CommandType.Text;
        public override bool DesignTimeVisible { get; set; }
        public override UpdateRowSource UpdatedRowSource { get; set; } = UpdateRowSource.Both;

        public new SqlConnection? Connection { get => _connection; set => _connection = value; }
        protected override DbConnection? DbConnection { get => _connection; set => _connection = (SqlConnection?)value; }

        public new SqlTransaction? Transaction { get; set; }
        protected override DbTransaction? DbTransaction { get => Transaction; set => Transaction = (SqlTransaction?)value; }

        public new SqlParameterCollection Parameters => _parameters;
        protected override DbParameterCollection DbParameterCollection => _parameters;

        /// <summary>
        /// Cancel does nothing in this stub, while the real SqlCommand.Cancel tries to stop a
        /// command that is running; Prepare likewise does nothing here instead of preparing the
        /// statement on the server.
        /// </summary>
        public override void Cancel() { }
        public override void Prepare() { }
        public new SqlParameter CreateParameter() => new SqlParameter();
        protected override DbParameter CreateDbParameter() => CreateParameter();

        /// <summary>Ejecuta el comando completo y devuelve sus conjuntos de resultados.</summary>
        private TSqlResult Ejecutar()
        {
            if (_connection == null) throw new InvalidOperationException("ExecuteReader: Connection property has not been initialized.");
            var sesion = _connection.SesionAbierta();
            if (_connection.CurrentTransaction != null && Transaction == null)
                throw new InvalidOperationException("ExecuteReader requires the command to have a transaction when the connection assigned to the command is in a pending local transaction.  The Transaction property of the command has not been initialized.");
            try
            {
                return CommandType == CommandType.StoredProcedure
                    ? sesion.ExecuteProcedure(CommandText, _parameters)
                    : sesion.ExecuteBatch(CommandText, _parameters);
            }
            catch (Exception ex) when (ex is ArgumentException or IndexOutOfRangeException or InvalidOperationException or FormatException or InvalidCastException or OverflowException or NullReferenceException)
            {
                // Un texto que el traductor no entiende es un error de sintaxis para quien llama.
                throw new SqlException($"Incorrect syntax near '{CommandText.Trim().Split(' ', '\n').FirstOrDefault()}'. ({ex.Message})", 102, 15, inner: ex);
            }
        }

        public override int ExecuteNonQuery() => Ejecutar().RecordsAffected;

        public override object? ExecuteScalar()
        {
            var r = Ejecutar();
            foreach (var rs in r.Sets)
                return rs.Rows.Count > 0 ? rs.Rows[0][0] : null;
            return null;
        }

        public new SqlDataReader ExecuteReader() => new SqlDataReader(Ejecutar());
        /// <summary>
        /// The CommandBehavior argument is ignored here, so flags such as CloseConnection or
        /// SingleRow have no effect, unlike the real class.
        /// </summary>
        protected override DbDataReader ExecuteDbDataReader(CommandBehavior behavior) => ExecuteReader();

        public new Task<SqlDataReader> ExecuteReaderAsync() => ExecuteReaderAsync(CancellationToken.None);

        public new Task<SqlDataReader> ExecuteReaderAsync(CancellationToken cancellationToken)
        {
            // The command runs synchronously, and the token is never checked, so the task is
            // already finished when returned; the real ExecuteReaderAsync runs asynchronously and
            // honours cancellation.
            try { return Task.FromResult(ExecuteReader()); }
            catch (Exception ex) { return Task.FromException<SqlDataReader>(ex); }
        }

        /// <summary>Permite <c>await using</c> en net48.</summary>
        public Task DisposeAsync()
        {
            Dispose();
            return Task.CompletedTask;
        }
    }
}
