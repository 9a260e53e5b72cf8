using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using Microsoft.Data.SqlClient;
using VelreFenDAL;
using Xunit;

namespace VelreFenERP.Tests.Infra
{
    /// <summary>
    /// Base de datos nueva para una clase de pruebas: crea VELREFEN en una carpeta temporal
    /// (VELREFEN_DATA_DIR), ejecuta database/*.sql en orden de nombre, lote por lote (GO), como
    /// sqlcmd, y deja la sesión de DataDB en la empresa 1, oficina 1, usuario ADMIN.
    /// Uso: [Collection(DatabaseFixture.Coleccion)] y IClassFixture&lt;DatabaseFixture&gt;.
    /// </summary>
    public sealed class DatabaseFixture : IDisposable
    {
        public const string Coleccion = "BaseDatos";

        private static readonly Regex SeparadorGo = new Regex(@"^\s*GO\s*$", RegexOptions.Multiline | RegexOptions.IgnoreCase);

        /// <summary>Carpeta de los archivos de base de datos de esta clase de pruebas.</summary>
        public string CarpetaDatos { get; }

        /// <summary>La instancia compartida de la sesión, apuntando a la base nueva.</summary>
        public DataDB Db { get; }

        public DatabaseFixture()
        {
            CarpetaDatos = Path.Combine(Path.GetTempPath(), "velrefen-pruebas", Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(CarpetaDatos);
            Environment.SetEnvironmentVariable("VELREFEN_DATA_DIR", CarpetaDatos);

            Db = DataDB.GetInstance("ADMIN");
            Db.CancelarTransaccion();
            using (var cn = Db.CrearConexionNueva())
            {
                File.WriteAllBytes(Path.Combine(CarpetaDatos, cn.Database + ".db"), new byte[0]);
                cn.Open();
                foreach (var script in Directory.GetFiles(CarpetaScripts(), "*.sql").OrderBy(f => Path.GetFileName(f), StringComparer.Ordinal))
                {
                    foreach (var lote in SeparadorGo.Split(File.ReadAllText(script)).Where(l => l.Trim().Length > 0))
                    {
                        using var cmd = new SqlCommand(lote, cn);
                        try { cmd.ExecuteNonQuery(); }
                        catch (Exception ex) { throw new InvalidOperationException($"{Path.GetFileName(script)}: {ex.Message}\n{lote}", ex); }
                    }
                }
            }

            DataDB.InvalidarVariablesCache();
            Db.EMPRESA_ID = 1;
            Db.OFICINA_ID = 1;
            Db.FECHA_TRABAJO = DateTime.Today;
        }

        /// <summary>database/ del repositorio, buscado hacia arriba desde la carpeta de las pruebas.</summary>
        private static string CarpetaScripts()
        {
            for (var dir = new DirectoryInfo(AppDomain.CurrentDomain.BaseDirectory); dir != null; dir = dir.Parent)
            {
                string candidata = Path.Combine(dir.FullName, "database");
                if (Directory.Exists(candidata)) return candidata;
            }
            throw new DirectoryNotFoundException("No se encontró la carpeta database/ del repositorio.");
        }

        public void Dispose()
        {
            Db.CancelarTransaccion();
            try { Directory.Delete(CarpetaDatos, true); } catch (IOException) { }
        }
    }

    /// <summary>Las clases que usan la base de datos corren una tras otra (comparten DataDB y VELREFEN_DATA_DIR).</summary>
    [CollectionDefinition(DatabaseFixture.Coleccion, DisableParallelization = true)]
    public sealed class BaseDatosColeccion
    {
    }
}
