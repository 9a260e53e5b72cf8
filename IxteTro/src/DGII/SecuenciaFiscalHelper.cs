/*
 * Recognizes fiscal-service responses saying that an eNCF sequence number was already used, and
 * then moves the company's stored sequence forward so that a retry gets a fresh number.
 * EsSecuenciaUtilizadaPorDgii checks, in order, an explicit flag, structured code and text
 * messages, and finally the free response text against three regexes.
 * AvanzarSecuenciaSiFueUtilizada uses that check, works out the used number from the sent eNCF or
 * from the response, and reads the stored counter from TEMPRESAS_NCF_X_OFICINAS. It takes the
 * larger of the two plus one as the next number. It then raises the stored counter, blanks the
 * used number in temporary tables, and may write the new number onto a saved purchase, sale or
 * return.
 */
using System;
using System.Collections.Generic;
using System.Text.RegularExpressions;
using System.Linq;
using VelreFenDAL;
using VelreFenDAL.Logging;
using Microsoft.Data.SqlClient;
using QRCoder;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;

namespace IxteTro.DGII
{
    public static class SecuenciaFiscalHelper
    {
        /// <summary>
        /// Matches a JSON-like secuenciaUtilizada: true pair, with or without quotes around the key
        /// and in any letter case; "secuenciaUtilizada":true matches, while a value of false does
        /// not.
        /// </summary>
        private static readonly Regex SecuenciaUtilizadaFlagRegex =
            new Regex(@"[""']?secuenciaUtilizada[""']?\s*:\s*true\b", RegexOptions.IgnoreCase | RegexOptions.Compiled);

        /// <summary>
        /// Three alternatives for code 1209. The first is a codigo key whose value is 1209, quoted
        /// or not and not followed by another digit. The second is a bare 1209 with no letter,
        /// digit or hyphen before it, followed by a colon or " - ". The third is "error" or
        /// "código" followed by 1209. So "codigo":"1209" and "1209 - ..." match, but "codigo":12090
        /// does not.
        /// </summary>
        private static readonly Regex Codigo1209Regex =
            new Regex(@"[""']?codigo[""']?\s*:\s*[""']?1209(?!\d)[""']?|(?<![A-Za-z0-9-])1209(?:\s*:|\s+-\s+)|(?:error|c[oó]digo)\s*:?\s*1209\b", RegexOptions.IgnoreCase | RegexOptions.Compiled);

        /// <summary>
        /// Matches phrases such as "secuencia utilizada", "secuencia ya ha sido utilizada" or
        /// "número de secuencia fue utilizado", with or without accents; only the listed optional
        /// words may stand between secuencia and utilizad.
        /// </summary>
        private static readonly Regex TextoSecuenciaUtilizadaRegex =
            new Regex(@"(?:n[uú]mero\s+de\s+)?secuencia\s+(?:ya\s+)?(?:ha\s+sido\s+|fue\s+)?utilizad[ao]", RegexOptions.IgnoreCase | RegexOptions.Compiled);

        /// <summary>
        /// Passes no flag and no structured messages, so only the checks on the response text can
        /// fire.
        /// </summary>
        public static bool EsSecuenciaUtilizadaPorDgii(string textoRespuesta)
        {
            return EsSecuenciaUtilizadaPorDgii(false, null, textoRespuesta);
        }

        /// <summary>
        /// Returns at the first positive signal: the flag, then any message, then the raw text. A
        /// null message list or blank text is skipped, and the result is false only when no check
        /// matches.
        /// </summary>
        public static bool EsSecuenciaUtilizadaPorDgii(bool secuenciaUtilizadaFlag, IEnumerable<(string Codigo, string Texto)> mensajes, string textoRespuesta = null)
        {
            if (secuenciaUtilizadaFlag)
                return true;

            if (mensajes != null)
            {
                foreach (var msg in mensajes)
                {
                    // Ordinal comparison after Trim, so " 1209 " counts but "01209" does not; a
                    // null code yields null and fails the comparison.
                    if (string.Equals(msg.Codigo?.Trim(), "1209", StringComparison.Ordinal) ||
                        EsMensajeTextoSecuenciaUtilizada(msg.Texto))
                    {
                        return true;
                    }
                }
            }

            if (!string.IsNullOrWhiteSpace(textoRespuesta))
            {
                if (SecuenciaUtilizadaFlagRegex.IsMatch(textoRespuesta) ||
                    Codigo1209Regex.IsMatch(textoRespuesta) ||
                    EsMensajeTextoSecuenciaUtilizada(textoRespuesta))
                {
                    return true;
                }
            }

            return false;
        }

        private static bool EsMensajeTextoSecuenciaUtilizada(string texto)
        {
            // Null or blank text never counts as a match.
            return !string.IsNullOrWhiteSpace(texto) &&
                   TextoSecuenciaUtilizadaRegex.IsMatch(texto);
        }


        /// <summary>
        /// Returns Reintentar true with the next eNCF and a user message only when a used sequence
        /// was detected and every step ran without throwing. Otherwise it returns (false, null,
        /// null). An idRegistrado above zero names a record, saved through spGraba, that receives
        /// the new number.
        /// </summary>
        public static (bool Reintentar, string NuevoEncf, string MensajeReintento) AvanzarSecuenciaSiFueUtilizada(
            VelreFenDAL.DataDB db,
            int tipoNCF,
            string encfEnviado,
            string respuestaOError,
            int empresaId,
            string spGraba = null,
            int idRegistrado = 0,
            bool secuenciaUtilizadaDirecta = false)
        {
            if (db == null) return (false, null, null);
            // A non-positive empresaId falls back to the connection's EMPRESA_ID, or to 1 when
            // that is not positive either.
            if (empresaId <= 0) empresaId = db.EMPRESA_ID > 0 ? db.EMPRESA_ID : 1;

            // secuenciaUtilizadaDirecta skips text inspection; otherwise only the text-only
            // overload decides.
            bool fueUtilizada = secuenciaUtilizadaDirecta || EsSecuenciaUtilizadaPorDgii(respuestaOError);
            if (!fueUtilizada)
            {
                return (false, null, null);
            }

            try
            {
                var encfUtilizado = encfEnviado?.Trim() ?? string.Empty;
                // Without a sent eNCF, the response is searched first for an "encf" key and then
                // for a bare number shaped as E plus 12 or 10 digits, or B plus 10 or 8 digits.
                if (string.IsNullOrEmpty(encfUtilizado) && !string.IsNullOrWhiteSpace(respuestaOError))
                {
                    var mCampoEncf = System.Text.RegularExpressions.Regex.Match(respuestaOError, @"[""']encf[""']\s*:\s*[""']([^""']+)[""']", System.Text.RegularExpressions.RegexOptions.IgnoreCase);
                    if (mCampoEncf.Success)
                    {
                        encfUtilizado = mCampoEncf.Groups[1].Value.Trim();
                    }
                    else
                    {
                        var mEcf = System.Text.RegularExpressions.Regex.Match(respuestaOError, @"\b(E\d{12}|B\d{10}|E\d{10}|B\d{8})\b", System.Text.RegularExpressions.RegexOptions.IgnoreCase);
                        if (mEcf.Success)
                        {
                            encfUtilizado = mEcf.Groups[1].Value.Trim();
                        }
                    }
                }

                string prefijo = string.Empty;
                long numeroUtilizado = 0;
                int longitud = 10;

                // Prioridad 1: Extraer datos del eNCF enviado o el que está en la respuesta de la DGII
                if (!string.IsNullOrEmpty(encfUtilizado))
                {
                    // Splits off one letter and two digits as the prefix. For example,
                    // "E310000000123" gives prefijo "E31", numeroUtilizado 123 and longitud 10; if
                    // tipoNCF was not given it becomes 31.
                    var m = System.Text.RegularExpressions.Regex.Match(encfUtilizado, @"^([A-Za-z]\d{2})(\d+)$");
                    if (m.Success)
                    {
                        prefijo = m.Groups[1].Value.ToUpper();
                        // A digit run too long for a long fails to parse and leaves
                        // numeroUtilizado at 0.
                        long.TryParse(m.Groups[2].Value, out numeroUtilizado);
                        longitud = m.Groups[2].Value.Length;

                        if (tipoNCF <= 0)
                        {
                            if (int.TryParse(prefijo.Substring(1, 2), out int parsedTipo))
                                tipoNCF = parsedTipo;
                        }
                    }
                }

                // Prioridad 2: Buscar secuencia interna en la base de datos
                long secuenciaInternaNCF = 0;
                int oficinaIdBase = 0;
                if (tipoNCF > 0)
                {
                    try
                    {
                        // Reads a single row for the type and company; its office id later narrows
                        // the counter update to that office.
                        var sqlSeqInterno = $@"SELECT TOP 1 NumeroNCF, Prefijo, Oficina_Id 
                                               FROM TEMPRESAS_NCF_X_OFICINAS 
                                               WHERE Tipo_NCF = {tipoNCF} 
                                                 AND Empresa_Id = {empresaId}";
                        var dtSeq = db.GetDataTableAutonomo(sqlSeqInterno);
                        if (dtSeq != null && dtSeq.Rows.Count > 0)
                        {
                            var row = dtSeq.Rows[0];
                            if (row["NumeroNCF"] != DBNull.Value)
                                long.TryParse(Convert.ToString(row["NumeroNCF"]), out secuenciaInternaNCF);
                            // The stored prefix is used only when none was taken from the eNCF.
                            if (string.IsNullOrEmpty(prefijo) && row["Prefijo"] != DBNull.Value)
                                prefijo = Convert.ToString(row["Prefijo"]).Trim().ToUpper();
                            if (row["Oficina_Id"] != DBNull.Value)
                                int.TryParse(Convert.ToString(row["Oficina_Id"]), out oficinaIdBase);
                        }
                    }
                    catch (Exception connEx)
                    {
                        // A failed lookup is logged and leaves the counter at 0, the prefix
                        // unchanged and the office at 0, so the calculation continues from the
                        // sent number alone.
                        ERPLogger.LogError(connEx, "SecuenciaFiscalHelper.ConsultaRango", empresaId: empresaId);
                    }
                }

                if (string.IsNullOrEmpty(prefijo))
                {
                    // Builds the prefix from the type, so tipoNCF 32 gives "E32"; with no type at
                    // all it is "E43".
                    prefijo = tipoNCF > 0 ? $"E{tipoNCF:D2}" : "E43";
                }

                // The series letter fixes the padded width: 10 digits for E and 8 for B. Any other
                // letter keeps the parsed length, or 10.
                if (prefijo.StartsWith("E", StringComparison.OrdinalIgnoreCase))
                    longitud = 10;
                else if (prefijo.StartsWith("B", StringComparison.OrdinalIgnoreCase))
                    longitud = 8;

                // Secuencia de referencia máxima para avanzar
                long referenciaMaxima = Math.Max(numeroUtilizado, secuenciaInternaNCF);
                // Example: sent E310000000123 with a stored counter of 130 gives a reference of
                // 130, a new number of 131 and encfSiguiente "E310000000131".
                long nuevoNumero = referenciaMaxima + 1;
                string encfSiguiente = prefijo + nuevoNumero.ToString().PadLeft(longitud, '0');

                // Um die Secuencia auf das nächste Increment hochzuspringen, falls es sich um die Generierung eines neuen Datensatzes handelt
                long numeroParaActualizarRangos = (idRegistrado > 0) ? nuevoNumero : referenciaMaxima;

                // Actualizar el rango fiscal en TEMPRESAS_NCF_X_OFICINAS si el número calculado es mayor que la secuencia actual
                if (tipoNCF > 0 && numeroParaActualizarRangos > 0)
                {
                    // The ISNULL(...) < condition lets this statement only raise the counter,
                    // never lower it. All offices for the type are updated unless an office id was
                    // read.
                    var sqlUpdSeq = $@"UPDATE TEMPRESAS_NCF_X_OFICINAS
                                           SET NumeroNCF = {numeroParaActualizarRangos},
                                               Fecha_Modificado = GETDATE(),
                                               Modificado_Por = 'SISTEMA_DGII_AUTO_ADVANCE'
                                           WHERE Tipo_NCF = {tipoNCF}
                                             AND Empresa_Id = {empresaId}
                                             AND ISNULL(NumeroNCF, 0) < {numeroParaActualizarRangos}";

                    if (oficinaIdBase > 0)
                        sqlUpdSeq += $" AND Oficina_Id = {oficinaIdBase}";

                    db.EjecutarSQLAutonomo(sqlUpdSeq);
                }

                // Limpiar NCF almacenado en tablas temporales de cuentas por pagar/ventas
                if (!string.IsNullOrEmpty(encfUtilizado))
                {
                    // Blanks the used eNCF in the company's temporary purchase, sale and return
                    // rows; a failure here is logged and does not stop the method.
                    var sqlLimpiarTemp = $@"
                        UPDATE TTEMPORAL_CXP SET NCF = '' WHERE Empresa_Id = {empresaId} AND NCF = @Encf;
                        UPDATE TTEMPORAL_VENTAS SET NCF = '' WHERE Empresa_Id = {empresaId} AND NCF = @Encf;
                        UPDATE TTEMPORAL_VENTAS_DEVOLUCIONES SET NCF = '' WHERE Empresa_Id = {empresaId} AND NCF = @Encf;
                    ";
                    try
                    {
                        db.EjecutarSQLAutonomo(sqlLimpiarTemp, new List<SqlParameter> { new SqlParameter("@Encf", encfUtilizado) });
                    }
                    catch (Exception tempEx)
                    {
                        ERPLogger.LogError(tempEx, "SecuenciaFiscalHelper.LimpiarTemporales", empresaId: empresaId);
                    }
                }

                // A substring of spGraba picks the table and key column that get the new eNCF. An
                // unrecognized or empty name leaves every saved record unchanged.
                if (idRegistrado > 0)
                {
                    if (!string.IsNullOrEmpty(spGraba) && spGraba.Contains("SP_COMPRAS_GRABA_FACTURA"))
                    {
                        db.EjecutarSQLAutonomo($"UPDATE TCXP SET NCF = @Ncf WHERE CXP_Id = {idRegistrado} AND Empresa_Id = {empresaId}", new List<SqlParameter> { new SqlParameter("@Ncf", encfSiguiente) });
                    }
                    else if (!string.IsNullOrEmpty(spGraba) && spGraba.Contains("SP_VENTAS_GRABA_FACTURA"))
                    {
                        db.EjecutarSQLAutonomo($"UPDATE TVENTAS SET NCF = @Ncf WHERE Identificador_Id = {idRegistrado} AND Empresa_Id = {empresaId}", new List<SqlParameter> { new SqlParameter("@Ncf", encfSiguiente) });
                    }
                    else if (!string.IsNullOrEmpty(spGraba) && spGraba.Contains("SP_VENTAS_GRABA_DEVOLUCION"))
                    {
                        db.EjecutarSQLAutonomo($"UPDATE TVENTAS_DEVOLUCIONES SET NCF = @Ncf WHERE Identificador_Id = {idRegistrado} AND Empresa_Id = {empresaId}", new List<SqlParameter> { new SqlParameter("@Ncf", encfSiguiente) });
                    }
                }

                // Mensaje descriptivo amigable para el usuario
                var encfMostrar = !string.IsNullOrEmpty(encfUtilizado) ? encfUtilizado : (encfEnviado ?? "anterior");
                var mensajeReintento = $"\n\n[SECUENCIA FISCAL ACTUALIZADA AUTOMÁTICAMENTE]:\n" +
                                       $"La DGII notificó que el comprobante '{encfMostrar}' utilizó o ya tenía consumida la secuencia correlativa en sus servidores (error 1209 / secuencia utilizada). " +
                                       $"El sistema actualizó de forma autónoma el rango fiscal de la empresa en la base de datos para avanzar automáticamente al siguiente número disponible: '{encfSiguiente}'. " +
                                       $"Al volver a procesar o guardar el comprobante, el sistema tomará la secuencia correcta sin repetir el error.";

                ERPLogger.LogWarning($"Secuencia DGII utilizada/rechazada para {encfMostrar}. Rango avanzado de forma autónoma a {encfSiguiente} (Empresa: {empresaId}, TipoNCF: {tipoNCF})",
                    $"SecuenciaFiscalHelper.AvanzarSecuenciaSiFueUtilizada");

                return (true, encfSiguiente, mensajeReintento);
            }
            catch (Exception ex)
            {
                // Any exception after detection ends here. It is logged and the caller is told not
                // to retry, even if the counter was already raised by the earlier update.
                ERPLogger.LogError(ex, "SecuenciaFiscalHelper.AvanzarSecuenciaSiFueUtilizada", empresaId: empresaId);
                return (false, null, null);
            }
        }
    }
}
