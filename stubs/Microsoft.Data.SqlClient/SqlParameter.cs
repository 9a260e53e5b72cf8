// Stand-in de Microsoft.Data.SqlClient sobre SQLite: parámetros de un comando.
using System.Collections;
using System.Data;
using System.Data.Common;

namespace Microsoft.Data.SqlClient
{
    /// <summary>Parámetro de un <see cref="SqlCommand"/> (nombre, tipo de SQL Server, dirección y valor).</summary>
    public sealed class SqlParameter : DbParameter
    {
        private SqlDbType _sqlDbType = SqlDbType.NVarChar;
        private bool _tipoFijado;
        private object? _value;
        private string _name = "";
        private string _sourceColumn = "";

        public SqlParameter() { }

        public SqlParameter(string parameterName, object? value)
        {
            ParameterName = parameterName;
            Value = value;
        }

        public SqlParameter(string parameterName, SqlDbType dbType)
        {
            ParameterName = parameterName;
            SqlDbType = dbType;
        }

        public SqlParameter(string parameterName, SqlDbType dbType, int size) : this(parameterName, dbType) { Size = size; }

        public SqlDbType SqlDbType
        {
            get => _tipoFijado ? _sqlDbType : InferirTipo(_value);
            set { _sqlDbType = value; _tipoFijado = true; }
        }

        /// <summary>Solo lo pide DbParameter: el tipo que cuenta es <see cref="SqlDbType"/>.</summary>
        public override DbType DbType { get; set; } = DbType.String;

        private static SqlDbType InferirTipo(object? v) => v switch
        {
            int => SqlDbType.Int, long => SqlDbType.BigInt, short => SqlDbType.SmallInt, byte => SqlDbType.TinyInt,
            bool => SqlDbType.Bit, decimal => SqlDbType.Decimal, double => SqlDbType.Float, float => SqlDbType.Real,
            DateTime => SqlDbType.DateTime, Guid => SqlDbType.UniqueIdentifier, byte[] => SqlDbType.VarBinary,
            _ => SqlDbType.NVarChar,
        };

        public override ParameterDirection Direction { get; set; } = ParameterDirection.Input;
        public override bool IsNullable { get; set; }
        public override string ParameterName { get => _name; set => _name = value ?? ""; }
        public override int Size { get; set; }
        public override string SourceColumn { get => _sourceColumn; set => _sourceColumn = value ?? ""; }
        public override bool SourceColumnNullMapping { get; set; }
        public override DataRowVersion SourceVersion { get; set; } = DataRowVersion.Current;
        public override object? Value { get => _value; set => _value = value; }

        public override void ResetDbType() => _tipoFijado = false;

        public override string ToString() => ParameterName;
    }

    /// <summary>Colección de parámetros de un <see cref="SqlCommand"/>.</summary>
    public sealed class SqlParameterCollection : DbParameterCollection
    {
        private readonly List<SqlParameter> _items = new();

        internal SqlParameterCollection() { }

        public SqlParameter Add(SqlParameter value)
        {
            // The stub accepts null and a parameter that already belongs to another collection,
            // while the real SqlParameterCollection throws ArgumentNullException for null and
            // ArgumentException for a parameter held elsewhere.
            _items.Add(value);
            return value;
        }

        public SqlParameter Add(string parameterName, SqlDbType sqlDbType) => Add(new SqlParameter(parameterName, sqlDbType));
        public SqlParameter Add(string parameterName, SqlDbType sqlDbType, int size) => Add(new SqlParameter(parameterName, sqlDbType, size));
        public SqlParameter AddWithValue(string parameterName, object? value) => Add(new SqlParameter(parameterName, value));

        public override int Add(object value)
        {
            _items.Add((SqlParameter)value);
            return _items.Count - 1;
        }

        public override void AddRange(Array values)
        {
            foreach (var v in values) Add(v!);
        }

        public override int Count => _items.Count;
        public override object SyncRoot => ((ICollection)_items).SyncRoot;
        public override bool IsFixedSize => false;
        public override bool IsReadOnly => false;
        public override bool IsSynchronized => false;
        public override void Clear() => _items.Clear();
        public override bool Contains(object value) => value is SqlParameter p && _items.Contains(p);
        public override bool Contains(string value) => IndexOf(value) >= 0;
        public override void CopyTo(Array array, int index) => ((ICollection)_items).CopyTo(array, index);
        public override IEnumerator GetEnumerator() => _items.GetEnumerator();
        protected override DbParameter GetParameter(int index) => _items[index];
        /// <summary>
        /// An unknown name makes IndexOf return -1, so this throws ArgumentOutOfRangeException from
        /// the list; the real collection throws IndexOutOfRangeException naming the missing
        /// parameter.
        /// </summary>
        protected override DbParameter GetParameter(string parameterName) => _items[IndexOf(parameterName)];
        public override int IndexOf(object value) => value is SqlParameter p ? _items.IndexOf(p) : -1;

        public override int IndexOf(string parameterName)
        {
            var n = (parameterName ?? "").TrimStart('@');
            return _items.FindIndex(p => string.Equals(p.ParameterName.TrimStart('@'), n, StringComparison.OrdinalIgnoreCase));
        }

        public override void Insert(int index, object value) => _items.Insert(index, (SqlParameter)value);
        public override void Remove(object value) => _items.Remove((SqlParameter)value);
        public override void RemoveAt(int index) => _items.RemoveAt(index);
        public override void RemoveAt(string parameterName) => _items.RemoveAt(IndexOf(parameterName));
        protected override void SetParameter(int index, DbParameter value) => _items[index] = (SqlParameter)value;
        protected override void SetParameter(string parameterName, DbParameter value) => _items[IndexOf(parameterName)] = (SqlParameter)value;

        internal IEnumerable<SqlParameter> Items => _items;
    }
}
