using System.Security.Cryptography;
using System.Text;

namespace DralaZo.Utilidades
{
    /// <summary>
    /// Cifrado simétrico (AES) con la clave propia del programa. Lo usan FormRegistrarLicencia
    /// para leer el código de activación y para guardar el serial cifrado.
    /// </summary>
    public class Encriptador
    {
        private const string ClavePrograma = "VelreFenERP|DralaZo|Encriptador";
        private static readonly byte[] Sal = Encoding.UTF8.GetBytes("VelreFen.Sal.2024");

        private static SymmetricAlgorithm CrearAlgoritmo()
        {
            var aes = Aes.Create();
            aes.Padding = PaddingMode.Zeros;   // el formulario de licencia quita los "\0" del relleno
            using (var derivador = new Rfc2898DeriveBytes(ClavePrograma, Sal, 1000))
            {
                aes.Key = derivador.GetBytes(32);
                aes.IV = derivador.GetBytes(16);
            }
            return aes;
        }

        /// <summary>Texto cifrado en Base64; "" para un texto vacío.</summary>
        public string Encriptar(string texto)
        {
            if (string.IsNullOrEmpty(texto)) return "";
            using (var aes = CrearAlgoritmo())
            using (var cifrador = aes.CreateEncryptor())
            {
                byte[] datos = Encoding.UTF8.GetBytes(texto);
                return Convert.ToBase64String(cifrador.TransformFinalBlock(datos, 0, datos.Length));
            }
        }

        /// <summary>
        /// Texto descifrado. Un texto que no es un cifrado de esta clave lanza
        /// CryptographicException.
        /// </summary>
        public string Desencriptar(string textoCifrado)
        {
            if (string.IsNullOrWhiteSpace(textoCifrado)) return "";
            try
            {
                using (var aes = CrearAlgoritmo())
                using (var descifrador = aes.CreateDecryptor())
                {
                    byte[] datos = Convert.FromBase64String(textoCifrado.Trim());
                    return Encoding.UTF8.GetString(descifrador.TransformFinalBlock(datos, 0, datos.Length));
                }
            }
            catch (FormatException ex)
            {
                throw new CryptographicException("El texto no es un valor cifrado válido.", ex);
            }
        }
    }
}
