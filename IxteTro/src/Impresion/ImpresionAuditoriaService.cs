/*
 * Writes and reads rows of TIMPRESION_AUDITORIA through an IDataBD. RegistrarEvento normalizes an
 * event, filling blank fields with defaults and trimming text to column limits through Truncar,
 * then runs a parameterized INSERT. ConsultarHistorial builds a filtered, newest-first SELECT and
 * maps each DataRow back to an AuditoriaImpresionDTO. Both methods catch every exception and pass
 * it to EsErrorObjetoInexistente, which decides from the message text whether to skip logging.
 * Neither method keeps state between calls.
 */
using System;
using System.Collections.Generic;
using System.Data;
using VelreFenDAL;
using VelreFenDAL.Interfaces;
using VelreFenDAL.Logging;

namespace IxteTro.Impresion
{
    /// <summary>
    /// Registra y consulta la <b>trazabilidad permanente</b> de cambios en la
    /// configuración de impresión.
    ///
    /// <para>
    /// <b>Diseño defensivo:</b> si la tabla <c>TIMPRESION_AUDITORIA</c> todavía
    /// no existe en la base de datos, el servicio:
    /// - Retorna silenciosamente sin lanzar excepciones hacia el llamador.
    /// - Registra en el log interno (ERPLogger) solo los demás errores.
    /// - Permite que el flujo principal de impresión continúe sin interrupciones.
    /// </para>
    /// </summary>
    public static class ImpresionAuditoriaService
    {
        /// <summary>
        /// Registra un evento de auditoría en TIMPRESION_AUDITORIA.
        /// Operación <b>best-effort</b>: retorna false si la tabla no existe
        /// o si ocurre cualquier error, sin propagar la excepción.
        /// </summary>
        public static bool RegistrarEvento(IDataBD db, AuditoriaImpresionDTO evento)
        {
            // An event with no database, no DTO, or an EmpresaId of zero or less is rejected with
            // false before any SQL runs.
            if (db == null || evento == null || evento.EmpresaId <= 0)
                return false;

            try
            {
                // Blank station, event type, key field and user fall back to the machine name,
                // CONFIGURACION, GENERAL and SYSTEM. Other blank text fields become DBNull through
                // Truncar, and a negative office id is stored as 0.
                var pars = new List<Parametro>
                {
                    new Parametro("@EmpresaId",      evento.EmpresaId),
                    new Parametro("@OficinaId",       Math.Max(0, evento.OficinaId)),
                    new Parametro("@SerialEquipo",    Truncar(evento.SerialEquipo,   80)),
                    new Parametro("@EstacionPC",      Truncar(string.IsNullOrWhiteSpace(evento.EstacionPC)
                        ? Environment.MachineName : evento.EstacionPC, 100)),
                    new Parametro("@TipoEvento",      Truncar(string.IsNullOrWhiteSpace(evento.TipoEvento)
                        ? "CONFIGURACION" : evento.TipoEvento, 40)),
                    new Parametro("@DocumentoCodigo", Truncar(evento.DocumentoCodigo,  40)),
                    new Parametro("@CampoClave",      Truncar(string.IsNullOrWhiteSpace(evento.CampoClave)
                        ? "GENERAL" : evento.CampoClave, 100)),
                    new Parametro("@ValorAnterior",   Truncar(evento.ValorAnterior,    500)),
                    new Parametro("@ValorNuevo",      Truncar(evento.ValorNuevo,       500)),
                    new Parametro("@Usuario",         Truncar(string.IsNullOrWhiteSpace(evento.Usuario)
                        ? "SYSTEM" : evento.Usuario, 50)),
                    new Parametro("@Detalle",         Truncar(evento.Detalle,           500)),
                };

                // Fecha_Evento is taken from dbo.GetFechaHora() inside the statement, not from the
                // client's clock.
                const string sql = @"
                    INSERT INTO dbo.TIMPRESION_AUDITORIA
                    (
                        Empresa_Id, Oficina_Id, Serial_Equipo, Estacion_PC, Tipo_Evento,
                        Documento_Codigo, Campo_Clave, Valor_Anterior, Valor_Nuevo,
                        Usuario, Fecha_Evento, Detalle
                    )
                    VALUES
                    (
                        @EmpresaId, @OficinaId, @SerialEquipo, @EstacionPC, @TipoEvento,
                        @DocumentoCodigo, @CampoClave, @ValorAnterior, @ValorNuevo,
                        @Usuario, dbo.GetFechaHora(), @Detalle
                    )";

                // Any exception from the insert goes to the catch below, so a false result can
                // mean a missing table or any other failure.
                db.EjecutarSQL(sql, pars);
                return true;
            }
            catch (Exception ex)
            {
                // Auditoría es best-effort: si la tabla no existe se ignora;
                // otros errores se registran internamente sin propagarse.
                if (!EsErrorObjetoInexistente(ex))
                    ERPLogger.LogError(ex, "ImpresionAuditoriaService.RegistrarEvento",
                        evento.Usuario, evento.EmpresaId);
                return false;
            }
        }

        /// <summary>
        /// Consulta el historial de auditoría de impresión para una empresa.
        /// Opcionalmente filtra por tipo de evento y/o documento.
        /// Retorna lista vacía si la tabla <c>TIMPRESION_AUDITORIA</c> aún no existe.
        /// </summary>
        public static List<AuditoriaImpresionDTO> ConsultarHistorial(
            IDataBD db,
            int empresaId,
            string tipoEvento = null,
            string documentoCodigo = null,
            int limite = 200)
        {
            var resultado = new List<AuditoriaImpresionDTO>();

            // Invalid input returns the empty list rather than null, so callers can iterate
            // without a null check.
            if (db == null || empresaId <= 0)
                return resultado;

            // For example, limite 0 becomes 1 and 1000 becomes 500. Only this clamped integer is
            // interpolated into the SQL text; the filters are sent as parameters.
            int limiteSeguro = Math.Clamp(limite, 1, 500);

            try
            {
                // WITH (NOLOCK) reads without shared locks, so rows from uncommitted inserts may
                // appear. Rows with the same Fecha_Evento are ordered by Audit_Id, newest first.
                string sql = $@"
                    SELECT TOP {limiteSeguro}
                        Audit_Id, Empresa_Id, Oficina_Id, Serial_Equipo, Estacion_PC,
                        Tipo_Evento, Documento_Codigo, Campo_Clave, Valor_Anterior,
                        Valor_Nuevo, Usuario, Fecha_Evento, Detalle
                    FROM dbo.TIMPRESION_AUDITORIA WITH (NOLOCK)
                    WHERE Empresa_Id = @EmpresaId
                      AND (@TipoEvento IS NULL OR Tipo_Evento = @TipoEvento)
                      AND (@DocumentoCodigo IS NULL OR Documento_Codigo = @DocumentoCodigo)
                    ORDER BY Fecha_Evento DESC, Audit_Id DESC";
                // A blank filter is sent as DBNull, which makes its IS NULL test true and turns
                // that filter off. A non-blank filter is trimmed and compared with =.
                List<Parametro> list = new List<Parametro>
                {
                    new Parametro("@EmpresaId", empresaId),

                    new Parametro("@TipoEvento",
                        !string.IsNullOrWhiteSpace(tipoEvento)
                            ? tipoEvento.Trim()
                            : (object)DBNull.Value),
                    new Parametro("@DocumentoCodigo",
                        !string.IsNullOrWhiteSpace(documentoCodigo)
                            ? documentoCodigo.Trim()
                            : (object)DBNull.Value),
                };
                DataTable dt = db.GetSQL(sql, list);

                if (dt != null)
                {
                    foreach (DataRow row in dt.Rows)
                    {
                        // DBNull numeric columns map to 0, a null Empresa_Id falls back to the
                        // requested empresaId, and a null date becomes DateTime.MinValue. Text
                        // columns become empty strings, since DBNull.ToString() returns one.
                        resultado.Add(new AuditoriaImpresionDTO
                        {
                            AuditId = row["Audit_Id"] != DBNull.Value
                                ? Convert.ToInt64(row["Audit_Id"]) : 0,
                            EmpresaId = row["Empresa_Id"] != DBNull.Value
                                ? Convert.ToInt32(row["Empresa_Id"]) : empresaId,
                            OficinaId = row["Oficina_Id"] != DBNull.Value
                                ? Convert.ToInt32(row["Oficina_Id"]) : 0,
                            SerialEquipo = row["Serial_Equipo"]?.ToString() ?? string.Empty,
                            EstacionPC = row["Estacion_PC"]?.ToString() ?? string.Empty,
                            TipoEvento = row["Tipo_Evento"]?.ToString() ?? string.Empty,
                            DocumentoCodigo = row["Documento_Codigo"]?.ToString() ?? string.Empty,
                            CampoClave = row["Campo_Clave"]?.ToString() ?? string.Empty,
                            ValorAnterior = row["Valor_Anterior"]?.ToString() ?? string.Empty,
                            ValorNuevo = row["Valor_Nuevo"]?.ToString() ?? string.Empty,
                            Usuario = row["Usuario"]?.ToString() ?? string.Empty,
                            FechaEvento = row["Fecha_Evento"] != DBNull.Value
                                ? Convert.ToDateTime(row["Fecha_Evento"]) : DateTime.MinValue,
                            Detalle = row["Detalle"]?.ToString() ?? string.Empty,
                        });
                    }
                }
            }
            catch (Exception ex)
            {
                // Rows mapped before an exception stay in the returned list. The error is logged
                // unless its message looks like a missing object.
                if (!EsErrorObjetoInexistente(ex))
                    ERPLogger.LogError(ex, "ImpresionAuditoriaService.ConsultarHistorial",
                        string.Empty, empresaId);
            }

            return resultado;
        }

        // ----------------------------------------------------------------
        // Helpers
        // ----------------------------------------------------------------

        internal static bool EsErrorObjetoInexistente(Exception ex)
        {
            // Classification uses only the message text. Any message naming a TIMPRESION_ or
            // TACCESOS_IMPRESION_ object counts, as do the English and Spanish "missing object"
            // phrases, whatever the actual error was.
            if (ex == null) return false;
            string msg = ex.Message ?? string.Empty;
            return msg.IndexOf("TIMPRESION_", StringComparison.OrdinalIgnoreCase) >= 0
                || msg.IndexOf("TACCESOS_IMPRESION_", StringComparison.OrdinalIgnoreCase) >= 0
                || msg.IndexOf("Invalid object name", StringComparison.OrdinalIgnoreCase) >= 0
                || msg.IndexOf("El nombre de objeto", StringComparison.OrdinalIgnoreCase) >= 0;
        }

        private static object Truncar(string? valor, int maxLen)
        {
            // Blank values become DBNull, so the column stores NULL rather than an empty string.
            // Other values are trimmed, then cut: a 600-character value keeps its first 500
            // characters for maxLen 500.
            if (string.IsNullOrWhiteSpace(valor))
                return DBNull.Value;
            string t = valor.Trim();
            return t.Length > maxLen ? t.Substring(0, maxLen) : t;
        }
    }
}
