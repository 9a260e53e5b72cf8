using Microsoft.Data.SqlClient;
using WelneRa;

namespace VelreFenDAL.Logging
{
    /// <summary>
    /// Bitácora de errores, advertencias e información del ERP en TSISTEMA_HISTORIAL_ERRORES.
    /// Escribe en una conexión propia (el registro queda aunque la operación que falló se
    /// revierta) y nunca lanza excepciones: se llama dentro de bloques catch.
    /// </summary>
    public static class ERPLogger
    {
        #region Tipos de registro

        private const int TipoError = 1;
        private const int TipoAdvertencia = 2;
        private const int TipoInformacion = 3;

        #endregion

        #region Métodos públicos

        /// <summary>
        /// Registra una excepción.
        /// </summary>
        /// <param name="ex">Excepción capturada.</param>
        /// <param name="origen">Clase.Método donde ocurrió.</param>
        /// <param name="usuario">Usuario de la operación.</param>
        /// <param name="empresaId">Empresa de la operación.</param>
        /// <param name="entityId">Identificador del registro afectado (si aplica).</param>
        public static void LogError(Exception ex, string origen, string usuario = "", int empresaId = 0, int entityId = 0)
        {
            Registrar(new Tsistema_Historial_Errores
            {
                Tipo_Error = TipoError,
                Codigo = ex?.GetType().Name ?? "ERROR",
                Mensaje = ex?.Message ?? string.Empty,
                Descripcion = ex?.ToString() ?? string.Empty,
                Nombre_Sp = origen,
                Adicionado_Por = usuario,
                Identificador_Id = entityId
            }, empresaId);
        }

        /// <summary>Registra una advertencia.</summary>
        public static void LogWarning(string mensaje, string origen)
        {
            Registrar(new Tsistema_Historial_Errores { Tipo_Error = TipoAdvertencia, Codigo = "ADVERTENCIA", Mensaje = mensaje, Nombre_Sp = origen }, 0);
        }

        /// <summary>Registra un mensaje informativo.</summary>
        public static void LogInfo(string mensaje, string origen)
        {
            Registrar(new Tsistema_Historial_Errores { Tipo_Error = TipoInformacion, Codigo = "INFO", Mensaje = mensaje, Nombre_Sp = origen }, 0);
        }

        #endregion

        #region Escritura

        private static void Registrar(Tsistema_Historial_Errores registro, int empresaId)
        {
            try
            {
                using (var cn = DataDB.GetInstance(string.Empty).CrearConexionNueva())
                using (var cmd = new SqlCommand(@"
                    INSERT INTO TSISTEMA_HISTORIAL_ERRORES
                        (Tipo_Error, Nombre_Sp, Mensaje, Codigo, Descripcion, Empresa_Id, Identificador_Id, Adicionado_Por, Fecha_Adicionado)
                    VALUES
                        (@Tipo_Error, @Nombre_Sp, @Mensaje, @Codigo, @Descripcion, @Empresa_Id, @Identificador_Id, @Adicionado_Por, dbo.GetFechaHora())", cn))
                {
                    cmd.Parameters.AddWithValue("@Tipo_Error", registro.Tipo_Error);
                    cmd.Parameters.AddWithValue("@Nombre_Sp", Truncar(registro.Nombre_Sp, 150));
                    cmd.Parameters.AddWithValue("@Mensaje", Truncar(registro.Mensaje, 4000));
                    cmd.Parameters.AddWithValue("@Codigo", Truncar(registro.Codigo, 100));
                    cmd.Parameters.AddWithValue("@Descripcion", (object)registro.Descripcion ?? DBNull.Value);
                    cmd.Parameters.AddWithValue("@Empresa_Id", empresaId);
                    cmd.Parameters.AddWithValue("@Identificador_Id", registro.Identificador_Id ?? 0);
                    cmd.Parameters.AddWithValue("@Adicionado_Por", Truncar(string.IsNullOrWhiteSpace(registro.Adicionado_Por) ? DataDB.GetInstance(string.Empty).NOMBRE_USUARIO : registro.Adicionado_Por, 50));
                    cn.Open();
                    cmd.ExecuteNonQuery();
                }
            }
            catch (Exception)
            {
                // La bitácora nunca interrumpe al llamador.
            }
        }

        private static object Truncar(string texto, int largo)
        {
            if (texto == null) return DBNull.Value;
            return texto.Length > largo ? texto.Substring(0, largo) : texto;
        }

        #endregion
    }
}
