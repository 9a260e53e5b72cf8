// Stand-in de Microsoft.Data.SqlClient sobre SQLite: error de "SQL Server" con su número.
using System.Data.Common;

namespace Microsoft.Data.SqlClient
{
    /// <summary>
    /// Error devuelto por el servidor. <see cref="Number"/> lleva el número de SQL Server
    /// (207 columna inválida, 208 objeto inválido, 2812 procedimiento inexistente,
    /// 2627/2601 clave duplicada, el número de THROW...).
    /// </summary>
    public sealed class SqlException : DbException
    {
        internal SqlException(string message, int number, byte @class = 16, byte state = 1, Exception? inner = null)
            : base(message, inner)
        {
            Number = number;
            Class = @class;
            State = state;
            HResult = unchecked((int)0x80131904);
        }

        public int Number { get; }
        public byte Class { get; }
        public byte State { get; }
        public string Procedure { get; internal set; } = "";
    }
}
