// Stand-in de Microsoft.Data.SqlClient sobre SQLite: copia masiva de un DataTable a una tabla.
using System.Data;

namespace Microsoft.Data.SqlClient
{
    /// <summary>Opciones de <see cref="SqlBulkCopy"/>.</summary>
    [Flags]
    public enum SqlBulkCopyOptions
    {
        Default = 0,
        TableLock = 4,
        UseInternalTransaction = 32,
    }

    /// <summary>Correspondencia de una columna de origen con una de destino.</summary>
    public sealed class SqlBulkCopyColumnMapping
    {
        public SqlBulkCopyColumnMapping(string sourceColumn, string destinationColumn)
        {
            SourceColumn = sourceColumn;
            DestinationColumn = destinationColumn;
        }

        public string SourceColumn { get; set; }
        public string DestinationColumn { get; set; }
    }

    /// <summary>Lista de correspondencias de columnas.</summary>
    public sealed class SqlBulkCopyColumnMappingCollection : List<SqlBulkCopyColumnMapping>
    {
        internal SqlBulkCopyColumnMappingCollection() { }

        public SqlBulkCopyColumnMapping Add(string sourceColumn, string destinationColumn)
        {
            var m = new SqlBulkCopyColumnMapping(sourceColumn, destinationColumn);
            Add(m);
            return m;
        }
    }

    /// <summary>
    /// Inserta las filas de un DataTable en <see cref="DestinationTableName"/> (también una tabla #temporal)
    /// con un INSERT por fila dentro de una transacción (la abierta o una propia); las opciones no cambian nada.
    /// </summary>
    public sealed class SqlBulkCopy : IDisposable
    {
        private readonly SqlConnection _connection;

        public SqlBulkCopy(SqlConnection connection, SqlBulkCopyOptions copyOptions, SqlTransaction? externalTransaction)
        {
            _connection = connection;
        }

        public string DestinationTableName { get; set; } = "";
        public int BulkCopyTimeout { get; set; } = 30;
        public int BatchSize { get; set; }
        public SqlBulkCopyColumnMappingCollection ColumnMappings { get; } = new();

        public void WriteToServer(DataTable table)
        {
            var maps = ColumnMappings.Count > 0
                ? ColumnMappings.Select(m => (m.SourceColumn, m.DestinationColumn)).ToList()
                : table.Columns.Cast<DataColumn>().Select(c => (c.ColumnName, c.ColumnName)).ToList();
            _connection.SesionAbierta().BulkInsert(DestinationTableName, maps, table);
        }

        public Task WriteToServerAsync(DataTable table)
        {
            try
            {
                WriteToServer(table);
                return Task.CompletedTask;
            }
            catch (Exception ex) { return Task.FromException(ex); }
        }

        public void Dispose() { }
    }
}
