// Stand-in for the mail server (SMTP) that VelreFenERP sends through (DralaZo.Utilidades.Correos,
// System.Net.Mail.SmtpClient). It cannot reach a public mail host here, so this loopback SMTP
// receiver takes each message and stores it, as received, as a .eml file; nothing is relayed.
// It speaks what SmtpClient needs: EHLO/HELO, AUTH LOGIN/PLAIN (any account is accepted and
// noted in the file), MAIL FROM, RCPT TO, DATA, RSET, NOOP, QUIT; STARTTLS is refused (no TLS).
//
//   smtpreceptor [--puerto 2525] [--carpeta DIR]
//
// --puerto   TCP port on 127.0.0.1 (env SMTPRECEPTOR_PUERTO; default 2525)
// --carpeta  where the .eml files go (env SMTPRECEPTOR_CARPETA; default ./correos)
using System.Net;
using System.Net.Sockets;
using System.Text;

namespace SmtpReceptor
{
    /// <summary>Receptor SMTP de bucle local: guarda cada mensaje recibido como archivo .eml.</summary>
    public static class Program
    {
        private static readonly Encoding Latin1 = Encoding.GetEncoding("iso-8859-1");
        private static string _carpeta = "";
        private static int _contador;

        private static string Opcion(string[] args, string nombre, string env, string defecto)
        {
            int i = Array.IndexOf(args, nombre);
            if (i >= 0 && i + 1 < args.Length) return args[i + 1];
            return Environment.GetEnvironmentVariable(env) is { Length: > 0 } v ? v : defecto;
        }

        public static int Main(string[] args)
        {
            int puerto = int.Parse(Opcion(args, "--puerto", "SMTPRECEPTOR_PUERTO", "2525"));
            _carpeta = Path.GetFullPath(Opcion(args, "--carpeta", "SMTPRECEPTOR_CARPETA", "correos"));
            Directory.CreateDirectory(_carpeta);

            var listener = new TcpListener(IPAddress.Loopback, puerto);
            listener.Start();
            Console.WriteLine($"SmtpReceptor (stand-in) escuchando en 127.0.0.1:{puerto} — correos: {_carpeta}");
            while (true)
            {
                var cliente = listener.AcceptTcpClient();
                new Thread(() => Atender(cliente)) { IsBackground = true }.Start();
            }
        }

        #region Sesión SMTP

        private static void Atender(TcpClient cliente)
        {
            using (cliente)
            using (var red = cliente.GetStream())
            {
                // Latin-1 conserva cada byte tal como llega (mensajes de 8 bits incluidos).
                var lector = new StreamReader(red, Latin1);
                var escritor = new StreamWriter(red, Latin1) { NewLine = "\r\n", AutoFlush = true };
                string? remitente = null, usuario = null;
                var destinatarios = new List<string>();

                escritor.WriteLine("220 localhost SmtpReceptor (VelreFenERP stand-in) ESMTP listo");
                try
                {
                    string? linea;
                    while ((linea = lector.ReadLine()) != null)
                    {
                        string comando = linea.Split(' ')[0].ToUpperInvariant();
                        string argumento = linea.Length > comando.Length ? linea.Substring(comando.Length).Trim() : "";
                        switch (comando)
                        {
                            case "EHLO":
                                escritor.WriteLine("250-localhost saluda a " + argumento);
                                escritor.WriteLine("250-AUTH LOGIN PLAIN");
                                // The SIZE limit is only advertised. DATA never checks the message
                                // length against it, so a larger message is still saved.
                                escritor.WriteLine("250 SIZE 52428800");
                                break;
                            case "HELO":
                                escritor.WriteLine("250 localhost");
                                break;
                            case "STARTTLS":
                                escritor.WriteLine("454 TLS no disponible en este receptor local");
                                break;
                            case "AUTH":
                                usuario = Autenticar(argumento, lector, escritor);
                                break;
                            case "MAIL":
                                remitente = Direccion(argumento);
                                destinatarios.Clear();
                                escritor.WriteLine("250 OK");
                                break;
                            case "RCPT":
                                if (remitente == null) { escritor.WriteLine("503 Falta MAIL FROM"); break; }
                                destinatarios.Add(Direccion(argumento));
                                escritor.WriteLine("250 OK");
                                break;
                            case "DATA":
                                if (destinatarios.Count == 0) { escritor.WriteLine("503 Falta RCPT TO"); break; }
                                escritor.WriteLine("354 Envie el mensaje; termine con <CRLF>.<CRLF>");
                                // If the client disconnects before sending the closing "." line,
                                // LeerDatos returns what it has read, and that partial text is
                                // still written to a file. RFC 5321 treats a message without its
                                // terminating line as not received.
                                string archivo = Guardar(LeerDatos(lector), remitente!, destinatarios, usuario);
                                Console.WriteLine($"{DateTime.Now:yyyy-MM-dd HH:mm:ss} de <{remitente}> para <{string.Join(">, <", destinatarios)}> -> {Path.GetFileName(archivo)}");
                                escritor.WriteLine("250 OK mensaje guardado " + Path.GetFileName(archivo));
                                remitente = null;
                                destinatarios.Clear();
                                break;
                            case "RSET":
                                remitente = null;
                                destinatarios.Clear();
                                escritor.WriteLine("250 OK");
                                break;
                            case "NOOP":
                                escritor.WriteLine("250 OK");
                                break;
                            case "QUIT":
                                escritor.WriteLine("221 localhost cierra la conexion");
                                return;
                            default:
                                escritor.WriteLine("502 Comando no implementado");
                                break;
                        }
                    }
                }
                catch (IOException)
                {
                    // El cliente cerró la conexión.
                }
            }
        }

        /// <summary>AUTH PLAIN o LOGIN: acepta cualquier cuenta y devuelve el usuario recibido.</summary>
        private static string? Autenticar(string argumento, StreamReader lector, StreamWriter escritor)
        {
            var partes = argumento.Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
            string mecanismo = partes.Length > 0 ? partes[0].ToUpperInvariant() : "";
            string Base64(string s) => Encoding.UTF8.GetString(Convert.FromBase64String(s.Trim()));
            try
            {
                string? usuario;
                if (mecanismo == "PLAIN")
                {
                    string datos = partes.Length > 1 ? partes[1] : Pedir("", lector, escritor);
                    usuario = Base64(datos).Split('\0').Skip(1).FirstOrDefault();
                }
                else if (mecanismo == "LOGIN")
                {
                    usuario = partes.Length > 1 ? Base64(partes[1]) : Base64(Pedir("VXNlcm5hbWU6", lector, escritor));
                    // The reply line is read and discarded, so whatever password is sent is
                    // accepted without any check.
                    Pedir("UGFzc3dvcmQ6", lector, escritor);
                }
                else
                {
                    escritor.WriteLine("504 Mecanismo de autenticacion no soportado");
                    return null;
                }
                escritor.WriteLine("235 Autenticacion aceptada");
                return usuario;
            }
            catch (FormatException)
            {
                escritor.WriteLine("501 Datos de autenticacion invalidos");
                return null;
            }
        }

        private static string Pedir(string reto, StreamReader lector, StreamWriter escritor)
        {
            escritor.WriteLine("334 " + reto);
            return lector.ReadLine() ?? "";
        }

        /// <summary>Dirección de "FROM:&lt;x&gt;" o "TO:&lt;x&gt;" (sin parámetros ESMTP).</summary>
        private static string Direccion(string argumento)
        {
            int a = argumento.IndexOf('<'), b = argumento.IndexOf('>');
            if (a >= 0 && b > a) return argumento.Substring(a + 1, b - a - 1);
            int c = argumento.IndexOf(':');
            return argumento.Substring(c + 1).Trim().Split(' ')[0];
        }

        /// <summary>Lee el mensaje hasta la línea "." y quita el punto de relleno de las líneas.</summary>
        private static string LeerDatos(StreamReader lector)
        {
            var sb = new StringBuilder();
            string? linea;
            while ((linea = lector.ReadLine()) != null && linea != ".")
                sb.Append(linea.StartsWith("..") ? linea.Substring(1) : linea).Append("\r\n");
            return sb.ToString();
        }

        #endregion

        /// <summary>Guarda el mensaje tal como llegó, precedido del sobre SMTP (Return-Path y destinatarios).</summary>
        private static string Guardar(string mensaje, string remitente, List<string> destinatarios, string? usuario)
        {
            var sb = new StringBuilder();
            sb.Append("Return-Path: <").Append(remitente).Append(">\r\n");
            foreach (var d in destinatarios) sb.Append("X-Destinatario-Sobre: <").Append(d).Append(">\r\n");
            if (usuario != null) sb.Append("X-Usuario-Autenticado: ").Append(usuario).Append("\r\n");
            sb.Append("Received: by SmtpReceptor (VelreFenERP stand-in); ").Append(DateTimeOffset.Now.ToString("R")).Append("\r\n");
            sb.Append(mensaje);

            string nombre = $"{DateTime.Now:yyyyMMdd-HHmmss-fff}-{Interlocked.Increment(ref _contador):D4}.eml";
            string ruta = Path.Combine(_carpeta, nombre);
            File.WriteAllBytes(ruta, Latin1.GetBytes(sb.ToString()));
            return ruta;
        }
    }
}
