using System.Data;
using System.Globalization;
using System.IO;
using System.Text;
using System.Text.RegularExpressions;
using DralaZo.Forms;

namespace DralaZo.Utilidades
{
    /// <summary>
    /// Utilidades de los formularios del ERP (objUtil): mensajes al usuario, lectura de campos de
    /// una fila, identificadores temporales, serial del equipo, rutas de reportes y validadores.
    /// </summary>
    public class ERPUtils
    {
        #region Propiedades

        /// <summary>
        /// Con true los mensajes no se muestran (modo sin interfaz o auditoría offline); las
        /// preguntas responden No.
        /// </summary>
        public bool ModoSilencioso { get; set; }

        public string EMPRESA_EMAIL { get; set; } = "";
        public string EMPRESA_NOMBRE { get; set; } = "";
        public string EMPRESA_OFICINA { get; set; } = "";
        public string EMPRESA_TELEFONO { get; set; } = "";
        public string FORM_NAME { get; set; } = "";
        public string MENSAJE { get; set; } = "";
        public string NOMBRE_USUARIO { get; set; } = "";
        public string TITULO_MENSAJE { get; set; } = "";

        /// <summary>Cifrado con la clave del programa.</summary>
        public Encriptador ObjEncriptador { get; set; } = new Encriptador();

        #endregion

        #region Mensajes

        public void MostrarMensajeError(string mensaje, string titulo = "¡Error Inesperado!", string encabezado = "¡Error!", string metodo = "", int linea = 0, IWin32Window? owner = null)
        {
            if (ModoSilencioso) return;
            ERPDialogoMensaje.MostrarError(mensaje, titulo, metodo, linea, null, owner);
        }

        public void MostrarMensajeAdvertencia(string mensaje, string titulo = "¡Advertencia!", string encabezado = "Información del sistema", IWin32Window? owner = null)
        {
            if (ModoSilencioso) return;
            ERPDialogoMensaje.MostrarAdvertencia(mensaje, titulo, null, null, null, owner);
        }

        public void MostrarMensajeInformacion(string mensaje, string titulo = "", string encabezado = "Información del sistema", IWin32Window? owner = null)
        {
            if (ModoSilencioso) return;
            ERPDialogoMensaje.Mostrar(owner, new ERPDialogoConfig
            {
                Titulo = string.IsNullOrWhiteSpace(titulo) ? encabezado : titulo,
                Subtitulo = encabezado,
                Mensaje = mensaje,
                Tipo = ERPDialogoTipo.Informacion,
                Botones = ERPDialogoBotones.OK
            });
        }

        public DialogResult MostrarMensajePregunta(string mensaje, string titulo = "Favor Confirmar", IWin32Window? owner = null)
        {
            if (ModoSilencioso) return DialogResult.No;
            return ERPDialogoMensaje.MostrarPregunta(mensaje, titulo, owner);
        }

        #endregion

        #region Lectura de campos

        private static object? Valor(string campo, DataRow fila)
        {
            if (fila == null || string.IsNullOrEmpty(campo) || !fila.Table.Columns.Contains(campo)) return null;
            object v = fila[campo];
            return v == DBNull.Value ? null : v;
        }

        public string GetAsString(string campo, DataRow fila, string valorPorDefecto = "")
        {
            return Valor(campo, fila)?.ToString() ?? valorPorDefecto;
        }

        public decimal GetAsDecimal(string campo, DataRow fila, decimal valorPorDefecto = 0)
        {
            object? v = Valor(campo, fila);
            if (v == null) return valorPorDefecto;
            try { return Convert.ToDecimal(v, CultureInfo.InvariantCulture); }
            catch (Exception) { return decimal.TryParse(v.ToString(), out decimal d) ? d : valorPorDefecto; }
        }

        public int GetAsInt(string campo, DataRow fila, int valorPorDefecto = 0)
        {
            object? v = Valor(campo, fila);
            if (v == null) return valorPorDefecto;
            try { return Convert.ToInt32(v, CultureInfo.InvariantCulture); }
            catch (Exception) { return int.TryParse(v.ToString(), out int i) ? i : valorPorDefecto; }
        }

        public bool GetAsBoolean(string campo, DataRow fila)
        {
            object? v = Valor(campo, fila);
            if (v is bool b) return b;
            string s = v?.ToString().Trim().ToUpperInvariant() ?? "";
            return s == "1" || s == "TRUE" || s == "S" || s == "SI" || s == "Y" || s == "YES";
        }

        /// <summary>
        /// Valor de una variable del sistema en una tabla de TSISTEMA_VARIABLES (columnas Variable
        /// y Valor); el valor por defecto si no está o está en blanco.
        /// </summary>
        public string GetValorVariable(string variable, DataTable dtVariables, string valorPorDefecto)
        {
            if (dtVariables == null || !dtVariables.Columns.Contains("Variable") || !dtVariables.Columns.Contains("Valor")) return valorPorDefecto;
            foreach (DataRow fila in dtVariables.Rows)
            {
                if (string.Equals(fila["Variable"]?.ToString()?.Trim(), variable, StringComparison.OrdinalIgnoreCase))
                {
                    string valor = fila["Valor"]?.ToString() ?? "";
                    return string.IsNullOrWhiteSpace(valor) ? valorPorDefecto : valor;
                }
            }
            return valorPorDefecto;
        }

        #endregion

        #region Fechas, identificadores y rutas

        public DateTime GetPrimeraFechaMes(DateTime fecha) => new DateTime(fecha.Year, fecha.Month, 1);

        public DateTime GetUltimaFechaMes(DateTime fecha) => new DateTime(fecha.Year, fecha.Month, DateTime.DaysInMonth(fecha.Year, fecha.Month));

        /// <summary>
        /// Identificador nuevo para las filas de las tablas TTEMPORAL_* y TSISTEMA_MENSAJES_ERRORES
        /// de una operación.
        /// </summary>
        public string GetTemporalID() => Guid.NewGuid().ToString("N").ToUpperInvariant();

        /// <summary>
        /// Serial del equipo: el identificador de la placa o de la máquina que da el sistema
        /// operativo; "" si no se puede leer.
        /// </summary>
        public string GetSerialNumber()
        {
            foreach (string archivo in new[] { "/sys/class/dmi/id/board_serial", "/sys/class/dmi/id/product_uuid", "/etc/machine-id", "/var/lib/dbus/machine-id" })
            {
                try
                {
                    if (File.Exists(archivo))
                    {
                        string serial = Regex.Replace(File.ReadAllText(archivo), "[^A-Za-z0-9]", "").ToUpperInvariant();
                        if (serial.Length > 0) return serial;
                    }
                }
                catch (Exception) { }
            }
            return "";
        }

        /// <summary>
        /// Ruta del archivo .rdlc del reporte, buscado en la carpeta Reportes del programa (y sus
        /// subcarpetas) y en la carpeta del programa; "" si no existe.
        /// </summary>
        public string GetPathReportRDLC(string nombreReporte)
        {
            if (string.IsNullOrWhiteSpace(nombreReporte)) return "";
            string archivo = nombreReporte.Trim();
            if (!archivo.EndsWith(".rdlc", StringComparison.OrdinalIgnoreCase)) archivo += ".rdlc";
            if (Path.IsPathRooted(archivo)) return File.Exists(archivo) ? archivo : "";

            string baseDir = AppDomain.CurrentDomain.BaseDirectory;
            string carpetaReportes = Path.Combine(baseDir, "Reportes");
            if (Directory.Exists(carpetaReportes))
            {
                foreach (string ruta in Directory.GetFiles(carpetaReportes, "*.rdlc", SearchOption.AllDirectories))
                {
                    if (string.Equals(Path.GetFileName(ruta), Path.GetFileName(archivo), StringComparison.OrdinalIgnoreCase)) return ruta;
                }
            }
            string enBase = Path.Combine(baseDir, archivo);
            return File.Exists(enBase) ? enBase : "";
        }

        #endregion

        #region Validadores

        public bool ValidaSoloNumero(string valor) => !string.IsNullOrEmpty(valor) && valor.All(char.IsDigit);

        public bool ValidaDecimal(string valor) =>
            decimal.TryParse(valor, NumberStyles.Number, CultureInfo.InvariantCulture, out _) || decimal.TryParse(valor, NumberStyles.Number, CultureInfo.CurrentCulture, out _);

        /// <summary>Diez dígitos (809/829/849 y el número); acepta paréntesis y espacios.</summary>
        public bool ValidaTelef(string valor)
        {
            string digitos = Regex.Replace(valor ?? "", @"[\s()+]", "");
            return Regex.IsMatch(digitos, @"^1?\d{10}$");
        }

        public bool ValidaEMail(string valor) =>
            !string.IsNullOrWhiteSpace(valor) && Regex.IsMatch(valor.Trim(), @"^[^@\s]+@[^@\s]+\.[^@\s]+$");

        /// <summary>RNC (9 dígitos) o cédula (11 dígitos) con el dígito verificador de la DGII.</summary>
        public static bool ValidarRncCedulaDGII(string documento) => IxteTro.Utilidades.FiscalUtils.ValidarRncCedulaDGII(documento);

        /// <summary>
        /// Repara texto UTF-8 que se leyó como Windows-1252 (por ejemplo "DiseÃ±o" → "Diseño").
        /// Un texto que no tiene esa forma queda igual.
        /// </summary>
        public static string RepararCodificacionTexto(string texto)
        {
            if (string.IsNullOrEmpty(texto) || (texto.IndexOf('Ã') < 0 && texto.IndexOf('Â') < 0)) return texto;
            try
            {
                Encoding origen;
                try { origen = Encoding.GetEncoding(1252); } catch (Exception) { origen = Encoding.GetEncoding(28591); }
                return new UTF8Encoding(false, true).GetString(origen.GetBytes(texto));
            }
            catch (Exception)
            {
                return texto;
            }
        }

        #endregion
    }
}
