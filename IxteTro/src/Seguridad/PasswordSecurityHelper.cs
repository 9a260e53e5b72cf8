using System.Security.Cryptography;

namespace IxteTro.Seguridad
{
    /// <summary>
    /// Verificación de claves contra TACCESOS_USUARIOS.PasswordHash, guardado como
    /// PBKDF2$SHA256$iteraciones$sal(base64)$hash(base64) (PBKDF2 con HMAC-SHA256 sobre la clave en UTF-8).
    /// </summary>
    public static class PasswordSecurityHelper
    {
        /// <summary>
        /// true cuando la clave produce el hash guardado. Un hash vacío o con otro formato no
        /// verifica (el llamador decide si prueba el método heredado).
        /// </summary>
        public static bool VerifyPassword(string password, string storedHash)
        {
            if (password == null || string.IsNullOrWhiteSpace(storedHash)) return false;

            string[] partes = storedHash.Trim().Split('$');
            if (partes.Length != 5 || !partes[0].Equals("PBKDF2", StringComparison.OrdinalIgnoreCase)
                || !partes[1].Equals("SHA256", StringComparison.OrdinalIgnoreCase)
                || !int.TryParse(partes[2], out int iteraciones) || iteraciones <= 0)
            {
                return false;
            }

            try
            {
                byte[] sal = Convert.FromBase64String(partes[3]);
                byte[] esperado = Convert.FromBase64String(partes[4]);
                using var pbkdf2 = new Rfc2898DeriveBytes(System.Text.Encoding.UTF8.GetBytes(password), sal, iteraciones, HashAlgorithmName.SHA256);
                byte[] calculado = pbkdf2.GetBytes(esperado.Length);
                // Comparación de tiempo constante.
                int diferencia = 0;
                for (int i = 0; i < esperado.Length; i++) diferencia |= esperado[i] ^ calculado[i];
                return diferencia == 0;
            }
            catch (FormatException)
            {
                return false;
            }
        }
    }
}
