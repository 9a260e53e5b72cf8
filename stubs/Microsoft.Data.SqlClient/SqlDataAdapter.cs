// Stand-in de Microsoft.Data.SqlClient sobre SQLite: adaptador que llena y actualiza DataTables.
using System.Data.Common;

namespace Microsoft.Data.SqlClient
{
    /// <summary>Adaptador con los comandos tipados de SqlClient; el trabajo lo hace DbDataAdapter.</summary>
    public sealed class SqlDataAdapter : DbDataAdapter
    {
        public SqlDataAdapter() { }
        public SqlDataAdapter(SqlCommand selectCommand) { SelectCommand = selectCommand; }
        public SqlDataAdapter(string selectCommandText, SqlConnection connection) { SelectCommand = new SqlCommand(selectCommandText, connection); }

        public new SqlCommand? SelectCommand { get => (SqlCommand?)base.SelectCommand; set => base.SelectCommand = value; }
        public new SqlCommand? InsertCommand { get => (SqlCommand?)base.InsertCommand; set => base.InsertCommand = value; }
        public new SqlCommand? UpdateCommand { get => (SqlCommand?)base.UpdateCommand; set => base.UpdateCommand = value; }
        public new SqlCommand? DeleteCommand { get => (SqlCommand?)base.DeleteCommand; set => base.DeleteCommand = value; }
    }
}
