// Stand-in de Microsoft.Data.SqlClient sobre SQLite: lector de los conjuntos de resultados.
using System.Collections;
using System.Data;
using System.Data.Common;

namespace Microsoft.Data.SqlClient
{
    /// <summary>
    /// Lector de solo avance sobre los resultados ya leídos de SQLite, con los tipos CLR
    /// que devolvería SQL Server (int, bool, decimal, DateTime, string, byte[], Guid...).
    /// </summary>
    public sealed class SqlDataReader : DbDataReader
    {
        private readonly TSqlResult _result;
        private int _set;
        private int _row = -1;
        private bool _closed;

        internal SqlDataReader(TSqlResult result) { _result = result; }

        private TSqlResultSet? Actual => _set < _result.Sets.Count ? _result.Sets[_set] : null;

        private object[] Fila
        {
            get
            {
                var a = Actual;
                if (a == null || _row < 0 || _row >= a.Rows.Count) throw new InvalidOperationException("Invalid attempt to read when no data is present.");
                return a.Rows[_row];
            }
        }

        public override int FieldCount => Actual?.Names.Length ?? 0;
        public override bool HasRows => (Actual?.Rows.Count ?? 0) > 0;
        public override bool IsClosed => _closed;
        public override int RecordsAffected => _result.RecordsAffected;
        public override int Depth => 0;
        public override object this[int ordinal] => GetValue(ordinal);
        public override object this[string name] => GetValue(GetOrdinal(name));

        public override bool Read()
        {
            var a = Actual;
            if (a == null) return false;
            if (_row < a.Rows.Count) _row++;
            return _row < a.Rows.Count;
        }

        public override bool NextResult()
        {
            if (_set >= _result.Sets.Count) return false;
            _set++;
            _row = -1;
            return _set < _result.Sets.Count;
        }

        /// <summary>
        /// Close only sets the flag in this stub, so Read and the getters keep working afterwards;
        /// the real SqlDataReader throws InvalidOperationException when they are called on a closed
        /// reader.
        /// </summary>
        public override void Close() => _closed = true;

        public override string GetName(int ordinal) => Actual!.Names[ordinal];
        public override Type GetFieldType(int ordinal) => Actual!.Types[ordinal];
        public override string GetDataTypeName(int ordinal) => TSqlTypes.NombreSql(Actual!.Types[ordinal]);

        public override int GetOrdinal(string name)
        {
            var n = Actual?.Names ?? Array.Empty<string>();
            for (int i = 0; i < n.Length; i++) if (n[i] == name) return i;
            for (int i = 0; i < n.Length; i++) if (string.Equals(n[i], name, StringComparison.OrdinalIgnoreCase)) return i;
            throw new IndexOutOfRangeException(name);
        }

        public override object GetValue(int ordinal) => Fila[ordinal] ?? DBNull.Value;

        public override int GetValues(object[] values)
        {
            int n = Math.Min(values.Length, FieldCount);
            for (int i = 0; i < n; i++) values[i] = GetValue(i);
            return n;
        }

        public override bool IsDBNull(int ordinal) => Fila[ordinal] == null || Fila[ordinal] is DBNull;

        private object Valor(int ordinal)
        {
            var v = GetValue(ordinal);
            if (v is DBNull) throw new System.Data.SqlTypes.SqlNullValueException("Data is Null. This method or property cannot be called on Null values.");
            return v;
        }

        /// <summary>
        /// These getters convert with Convert, so GetInt32 on a decimal column rounds here; the
        /// real SqlDataReader throws InvalidCastException when the column's type does not match the
        /// getter.
        /// </summary>
        public override bool GetBoolean(int ordinal) => Convert.ToBoolean(Valor(ordinal));
        public override byte GetByte(int ordinal) => Convert.ToByte(Valor(ordinal));
        public override char GetChar(int ordinal) => Convert.ToChar(Valor(ordinal));
        public override DateTime GetDateTime(int ordinal) => Valor(ordinal) is DateTime d ? d : TSqlTypes.ADateTime(Valor(ordinal));
        public override decimal GetDecimal(int ordinal) => Convert.ToDecimal(Valor(ordinal));
        public override double GetDouble(int ordinal) => Convert.ToDouble(Valor(ordinal));
        public override float GetFloat(int ordinal) => Convert.ToSingle(Valor(ordinal));
        public override Guid GetGuid(int ordinal) => Valor(ordinal) is Guid g ? g : Guid.Parse(Convert.ToString(Valor(ordinal))!);
        public override short GetInt16(int ordinal) => Convert.ToInt16(Valor(ordinal));
        public override int GetInt32(int ordinal) => Convert.ToInt32(Valor(ordinal));
        public override long GetInt64(int ordinal) => Convert.ToInt64(Valor(ordinal));
        public override string GetString(int ordinal) => Valor(ordinal) is string s ? s : Convert.ToString(Valor(ordinal))!;

        public override long GetBytes(int ordinal, long dataOffset, byte[]? buffer, int bufferOffset, int length)
        {
            var b = (byte[])Valor(ordinal);
            if (buffer == null) return b.Length;
            int n = (int)Math.Max(0, Math.Min(length, b.Length - dataOffset));
            Array.Copy(b, dataOffset, buffer, bufferOffset, n);
            return n;
        }

        public override long GetChars(int ordinal, long dataOffset, char[]? buffer, int bufferOffset, int length)
        {
            var s = GetString(ordinal);
            if (buffer == null) return s.Length;
            int n = (int)Math.Max(0, Math.Min(length, s.Length - dataOffset));
            s.CopyTo((int)dataOffset, buffer, bufferOffset, n);
            return n;
        }

        public override IEnumerator GetEnumerator() => new DbEnumerator(this);

        public override DataTable GetSchemaTable()
        {
            var t = new DataTable("SchemaTable");
            t.Columns.Add("ColumnName", typeof(string));
            t.Columns.Add("ColumnOrdinal", typeof(int));
            t.Columns.Add("ColumnSize", typeof(int));
            t.Columns.Add("DataType", typeof(Type));
            t.Columns.Add("AllowDBNull", typeof(bool));
            t.Columns.Add("IsKey", typeof(bool));
            // Only six schema columns are given, ColumnSize is always -1, AllowDBNull always true
            // and IsKey always false, whereas the real schema table has many more columns filled
            // from the server's metadata.
            for (int i = 0; i < FieldCount; i++) t.Rows.Add(GetName(i), i, -1, GetFieldType(i), true, false);
            return t;
        }

        /// <summary>Permite <c>await using</c> en net48.</summary>
        public Task DisposeAsync()
        {
            Dispose();
            return Task.CompletedTask;
        }
    }
}
