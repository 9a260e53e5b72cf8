/*
 * Starts a helper service script as a child process on a free loopback port, with its own
 * temporary data folder, and makes the constructor block until that port accepts connections. The
 * constructor picks the port, finds the script by walking up from the test output directory, runs
 * it under sh and polls the port. If the port never opens, the constructor disposes before
 * throwing. Dispose kills the process and deletes the folder.
 */
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Threading;

namespace VelreFenERP.Tests.Servicios
{
    /// <summary>
    /// Un stand-in de stubs/ (stubs/Nombre/nombre, con Mono) escuchando en un puerto libre de
    /// 127.0.0.1 con una carpeta de datos propia mientras dura la prueba.
    /// </summary>
    public sealed class ServicioLocal : IDisposable
    {
        private readonly Process _proceso;

        public int Puerto { get; }
        public string Carpeta { get; } = Path.Combine(Path.GetTempPath(), "velrefen-pruebas", Guid.NewGuid().ToString("N"));

        /// <param name="stub">Carpeta del stand-in en stubs/ (SmtpReceptor, JCSOFTERPWeb).</param>
        /// <param name="argumentos">Sus argumentos, a partir del puerto y la carpeta.</param>
        public ServicioLocal(string stub, Func<int, string, string> argumentos)
        {
            // Port 0 makes the system assign a free port. The listener is stopped right away so
            // the child process can bind that same number.
            var libre = new TcpListener(IPAddress.Loopback, 0);
            libre.Start();
            Puerto = ((IPEndPoint)libre.LocalEndpoint).Port;
            libre.Stop();
            Directory.CreateDirectory(Carpeta);

            var dir = new DirectoryInfo(AppDomain.CurrentDomain.BaseDirectory);
            while (!Directory.Exists(Path.Combine(dir.FullName, "stubs", stub))) dir = dir.Parent ?? throw new DirectoryNotFoundException("stubs/" + stub);
            string script = Path.Combine(dir.FullName, "stubs", stub, stub.ToLowerInvariant());
            _proceso = Process.Start(new ProcessStartInfo("sh", $"\"{script}\" {argumentos(Puerto, Carpeta)}")
            {
                UseShellExecute = false, RedirectStandardOutput = true, RedirectStandardError = true
            })!;
            // Output and error are redirected and read asynchronously so the child never blocks on
            // a full pipe. The lines themselves are discarded.
            _proceso.OutputDataReceived += (s, e) => { };
            _proceso.ErrorDataReceived += (s, e) => { };
            _proceso.BeginOutputReadLine();
            _proceso.BeginErrorReadLine();

            // Up to 150 attempts spaced 100 ms apart, about 15 seconds in all. The loop stops
            // early if the process has exited.
            for (int i = 0; i < 150; i++, Thread.Sleep(100))
            {
                if (_proceso.HasExited) break;
                // A successful connect proves the service is listening. The probe client is closed
                // at once and the constructor returns.
                try { using (new TcpClient("127.0.0.1", Puerto)) return; }
                catch (SocketException) { }
            }
            Dispose();
            throw new InvalidOperationException($"{stub} no quedó escuchando en el puerto {Puerto}.");
        }

        public void Dispose()
        {
            // Kills the process only if it is still running, then waits up to 5 seconds.
            // InvalidOperationException is swallowed so the folder deletion below still runs.
            try { if (!_proceso.HasExited) _proceso.Kill(); _proceso.WaitForExit(5000); } catch (InvalidOperationException) { }
            try { Directory.Delete(Carpeta, true); } catch (IOException) { }
        }
    }
}
