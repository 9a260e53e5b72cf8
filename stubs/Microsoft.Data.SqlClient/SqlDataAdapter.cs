// Stand-in de Microsoft.Data.SqlClient sobre SQLite: adaptador que llena y actualiza DataTables.
using System.Data.Common;

namespace Microsoft.Data.SqlClient
{
    /// <summary>Adaptador con los comandos tipados de SqlClient; el trabajo lo hace DbDataAdapter.</summary>
    public sealed class SqlDataAdapter : DbDataAdapter
    {
        public new SqlCommand? SelectCommand { get => (SqlCommand?)base.SelectCommand; set => base.SelectCommand = value; }
    }
}
