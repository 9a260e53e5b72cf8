// Stand-in de Microsoft.Data.SqlClient sobre SQLite: ejecución de lotes y procedimientos.
namespace Microsoft.Data.SqlClient
{
    internal sealed partial class TSqlSession
    {
        private void PrepararCatalogo() { }

        public TSqlResult ExecuteBatch(string texto, SqlParameterCollection parametros)
        {
            var ps = parametros.Items.ToDictionary(p => "@" + p.ParameterName.TrimStart('@').ToLowerInvariant(), p => TSqlTypes.ASqlite(p.Value));
            var res = new TSqlResult();
            var (set, cambios) = Correr(texto, ps, texto.TrimStart().StartsWith("SELECT", StringComparison.OrdinalIgnoreCase));
            if (set != null) res.Sets.Add(set); else res.SumarFilas(cambios);
            return res;
        }

        public TSqlResult ExecuteProcedure(string nombre, SqlParameterCollection parametros)
            => throw new SqlException($"Could not find stored procedure '{nombre}'.", 2812);
    }

    internal static class Traductor
    {
        public static string NombreTabla(string n) => Ident(n.Replace("[", "").Replace("]", "").Replace("dbo.", ""));
        public static string Ident(string n) => "\"" + n.Replace("\"", "\"\"") + "\"";
    }

    internal static class TSqlFunctions
    {
        public static void Registrar() { }
    }
}
