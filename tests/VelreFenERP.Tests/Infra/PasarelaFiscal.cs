using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Collections.Generic;
using IxteTro.DGII;
using VelreFenDAL;

namespace VelreFenERP.Tests.Infra
{
    /// <summary>
    /// El bus fiscal de stubs/JCSOFTERPWeb para una clase de pruebas: lo arranca con Mono en un
    /// puerto libre de 127.0.0.1 con su carpeta de datos temporal, apunta DGII_API_URL de la base
    /// de pruebas a él, y lo detiene o vuelve a arrancar (misma carpeta, mismo puerto).
    /// </summary>
    public sealed class PasarelaFiscal : IDisposable
    {
        private readonly string _exe;
        private readonly string _datos;
        private Process? _proceso;

        public string Url { get; }

        public PasarelaFiscal(DataDB db)
        {
            _exe = BuscarExe();
            _datos = Path.Combine(Path.GetTempPath(), "velrefen-pasarela", Guid.NewGuid().ToString("N"));
            var libre = new TcpListener(IPAddress.Loopback, 0);
            libre.Start();
            Url = "http://127.0.0.1:" + ((IPEndPoint)libre.LocalEndpoint).Port;
            libre.Stop();

            db.EjecutarSQL("UPDATE TSISTEMA_VARIABLES SET Valor = @Url WHERE Variable = 'DGII_API_URL'", new List<Parametro> { new Parametro("@Url", Url) });
            DataDB.InvalidarVariablesCache();
            Iniciar();
        }

        public void Iniciar()
        {
            ServiciosDGII.InvalidarTokenEmpresa(0);
            _proceso = Process.Start(new ProcessStartInfo("mono", $"\"{_exe}\" --url {Url}/ --datos \"{_datos}\"")
            {
                UseShellExecute = false, RedirectStandardOutput = true, RedirectStandardError = true
            });
            _proceso!.OutputDataReceived += (_, _) => { };
            _proceso.ErrorDataReceived += (_, _) => { };
            _proceso.BeginOutputReadLine();
            _proceso.BeginErrorReadLine();
            for (int i = 0; i < 100; i++)
            {
                try
                {
                    using var tcp = new TcpClient();
                    tcp.Connect(IPAddress.Loopback, new Uri(Url).Port);
                    return;
                }
                catch (SocketException) { System.Threading.Thread.Sleep(100); }
            }
            throw new InvalidOperationException("El bus fiscal de pruebas no arrancó en " + Url);
        }

        public void Detener()
        {
            if (_proceso == null) return;
            if (!_proceso.HasExited) { _proceso.Kill(); _proceso.WaitForExit(5000); }
            _proceso.Dispose();
            _proceso = null;
        }

        private static string BuscarExe()
        {
            for (var dir = new DirectoryInfo(AppDomain.CurrentDomain.BaseDirectory); dir != null; dir = dir.Parent)
            {
                foreach (var conf in new[] { "Release", "Debug" })
                {
                    string exe = Path.Combine(dir.FullName, "stubs", "JCSOFTERPWeb", "bin", conf, "net48", "JCSOFTERPWeb.exe");
                    if (File.Exists(exe)) return exe;
                }
            }
            throw new FileNotFoundException("No se encontró stubs/JCSOFTERPWeb/bin/…/JCSOFTERPWeb.exe (compile la solución).");
        }

        public void Dispose()
        {
            Detener();
            try { Directory.Delete(_datos, true); } catch (IOException) { }
        }
    }
}
