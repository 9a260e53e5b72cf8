// Stand-in de Microsoft.Data.SqlClient sobre SQLite: transacción de una SqlConnection.
using System.Data;
using System.Data.Common;

namespace Microsoft.Data.SqlClient
{
    /// <summary>Transacción local: se confirma o se deshace en el archivo SQLite de la conexión.</summary>
    public sealed class SqlTransaction : DbTransaction
    {
        private SqlConnection? _connection;
        private readonly IsolationLevel _iso;

        internal SqlTransaction(SqlConnection connection, IsolationLevel iso)
        {
            _connection = connection;
            _iso = iso;
        }

        protected override DbConnection? DbConnection => _connection;
        public override IsolationLevel IsolationLevel => _iso;

        private TSqlSession Sesion()
        {
            if (_connection?.Session == null || _connection.CurrentTransaction != this)
                throw new InvalidOperationException("This SqlTransaction has completed; it is no longer usable.");
            return _connection.Session;
        }

        public override void Commit()
        {
            var s = Sesion();
            if (s.TranCount == 0)
            {
                Terminar();
                throw new InvalidOperationException("This SqlTransaction has completed; it is no longer usable.");
            }
            s.CommitAll();
            Terminar();
        }

        public override void Rollback()
        {
            var s = Sesion();
            if (s.TranCount > 0) s.RollbackAll();
            Terminar();
        }

        private void Terminar()
        {
            if (_connection != null && _connection.CurrentTransaction == this) _connection.CurrentTransaction = null;
            _connection = null;
        }

        public Task CommitAsync(CancellationToken cancellationToken = default)
        {
            // The cancellation token is ignored and the commit runs synchronously, unlike the real
            // CommitAsync and RollbackAsync, which work asynchronously and honour cancellation.
            Commit();
            return Task.CompletedTask;
        }

        public Task RollbackAsync(CancellationToken cancellationToken = default)
        {
            Rollback();
            return Task.CompletedTask;
        }

        protected override void Dispose(bool disposing)
        {
            // Una transacción no confirmada se deshace al liberarla, como en SQL Server.
            if (disposing && _connection?.Session != null && _connection.CurrentTransaction == this)
            {
                if (_connection.Session.TranCount > 0) _connection.Session.RollbackAll();
                Terminar();
            }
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
