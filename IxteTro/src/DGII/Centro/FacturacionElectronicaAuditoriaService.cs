/*
 * Records and reads audit events for the electronic invoicing control centre, masking values that
 * look secret before they are written or returned. RegistrarEvento fills defaults, passes the old
 * and new values through SanitizarSecreto and the detail through SanitizarDetalle, and cuts each
 * field to a fixed length before inserting one row. With no database it writes only a log line.
 * ConsultarAuditoria and ConsultarHistorialVerificaciones read filtered pages, newest first, map
 * rows to DTOs and mask audit values again on the way out. All three share
 * EsErrorObjetoInexistente, which turns a missing-object error into an info log or a
 * migracionPendiente flag instead of an error log.
 */
using System;
using System.Collections.Generic;
using System.Data;
using VelreFenDAL;
using VelreFenDAL.Interfaces;
using VelreFenDAL.Logging;

namespace IxteTro.DGII.Centro
{
    /// <summary>
    /// Trazabilidad funcional del Centro de Control ECF.
    /// Registra el QUIÉN, CUÁNDO, DESDE QUÉ PC, EMPRESA y QUÉ CAMBIÓ,
    /// sanitizando siempre los secretos antes de persistir.
    /// </summary>
    public static class FacturacionElectronicaAuditoriaService
    {
        /// <summary>
        /// Upper-case fragments matched as substrings of the upper-cased field name, so a name such
        /// as 'ClaveCertificado' or 'ApiKey' is masked whatever its value. Short fragments like KEY
        /// and PASS also match any name that merely contains them.
        /// </summary>
        private static readonly string[] PalabrasSecretas = new[]
        {
            "PASSWORD", "PASS", "CLAVE", "TOKEN", "SECRET", "PFX", "P12", "PRIVATE", "KEY", "CREDENCIAL"
        };

        /// <summary>
        /// Returns an empty string for a null or blank value, [PROTEGIDO] when the field name or
        /// the value looks secret, and otherwise the trimmed value. The name is checked first, so a
        /// secret field is masked even when its value is harmless.
        /// </summary>
        public static string SanitizarSecreto(string campoClave, string valor)
        {
            if (string.IsNullOrWhiteSpace(valor))
            {
                return string.Empty;
            }

            // A null field name becomes empty, which matches no fragment, so only the value checks
            // below apply.
            string claveUpper = (campoClave ?? string.Empty).Trim().ToUpperInvariant();
            foreach (string secreta in PalabrasSecretas)
            {
                if (claveUpper.Contains(secreta))
                {
                    return "[PROTEGIDO]";
                }
            }

            string valorTrim = valor.Trim();
            // Masks a value that starts with eyJ (case-sensitive), is longer than 24 characters
            // and contains a dot. A 20-character value of that shape is kept.
            if (valorTrim.StartsWith("eyJ", StringComparison.Ordinal) && valorTrim.Length > 24 && valorTrim.Contains('.'))
            {
                return "[PROTEGIDO]";
            }
            // Catches secrets held under harmless field names: values prefixed 'Bearer ', text
            // with Password= or Pwd= anywhere, and paths ending in .pfx or .p12. Every test here
            // ignores case.
            if (valorTrim.StartsWith("Bearer ", StringComparison.OrdinalIgnoreCase)
                || valorTrim.IndexOf("Password=", StringComparison.OrdinalIgnoreCase) >= 0
                || valorTrim.IndexOf("Pwd=", StringComparison.OrdinalIgnoreCase) >= 0
                || valorTrim.EndsWith(".pfx", StringComparison.OrdinalIgnoreCase)
                || valorTrim.EndsWith(".p12", StringComparison.OrdinalIgnoreCase))
            {
                return "[PROTEGIDO]";
            }

            return valorTrim;
        }

        /// <summary>
        /// Returns true only when the insert finishes without an exception. A null event, an
        /// EmpresaId of zero or less, a null database and any failed insert all return false. The
        /// chosen correlation id is written back into the event, so the caller can reuse it for
        /// related entries.
        /// </summary>
        public static bool RegistrarEvento(IDataBD db, AuditoriaECFDto evento)
        {
            if (evento == null || evento.EmpresaId <= 0)
            {
                return false;
            }

            // A blank correlation id gets a new Guid in format N, which is 32 hex digits with no
            // dashes and fits the 64-character cut applied below.
            string correlacion = string.IsNullOrWhiteSpace(evento.CorrelacionId)
                ? Guid.NewGuid().ToString("N")
                : evento.CorrelacionId.Trim();
            evento.CorrelacionId = correlacion;
            // The defaulted name is also the key passed to SanitizarSecreto. An event without
            // CampoClave is therefore checked as GENERAL, and only value-based masking applies to
            // it.
            string campo = string.IsNullOrWhiteSpace(evento.CampoClave) ? "GENERAL" : evento.CampoClave.Trim();
            string anteriorSeguro = SanitizarSecreto(campo, evento.ValorAnterior);
            string nuevoSeguro = SanitizarSecreto(campo, evento.ValorNuevo);
            string detalleSeguro = SanitizarDetalle(evento.Detalle);
            string usuario = string.IsNullOrWhiteSpace(evento.Usuario) ? "SYSTEM" : evento.Usuario.Trim();
            // A blank station falls back to the name of the machine running this code.
            string maquina = string.IsNullOrWhiteSpace(evento.EstacionPC) ? Environment.MachineName : evento.EstacionPC.Trim();
            string tipo = string.IsNullOrWhiteSpace(evento.TipoEvento) ? "CONFIGURACION" : evento.TipoEvento.Trim();
            string entidad = string.IsNullOrWhiteSpace(evento.EntidadAfectada) ? "CENTRO_ECF" : evento.EntidadAfectada.Trim();
            string resultado = string.IsNullOrWhiteSpace(evento.Resultado) ? "EXITO" : evento.Resultado.Trim();

            // Without a database the event is only logged, already sanitized, and the call returns
            // false because nothing was stored.
            if (db == null)
            {
                ERPLogger.LogInfo(
                    $"[ECF_AUDITORIA] [{tipo}] {campo}: {anteriorSeguro} -> {nuevoSeguro} ({resultado}) Corr={correlacion}",
                    "CentroECF");
                return false;
            }

            try
            {
                // Each text is cut to a fixed length before binding. Truncar sends an empty string
                // for blank text, while TruncarONulo sends DBNull, so blank old, new and detail
                // values are stored as NULL. A negative office id is stored as 0.
                var parametros = new List<Parametro>
                {
                    new("@EmpresaId", evento.EmpresaId),
                    new("@OficinaId", Math.Max(0, evento.OficinaId)),
                    new("@Usuario", Truncar(usuario, 50)),
                    new("@EstacionPC", Truncar(maquina, 100)),
                    new("@TipoEvento", Truncar(tipo, 40)),
                    new("@EntidadAfectada", Truncar(entidad, 60)),
                    new("@CampoClave", Truncar(campo, 100)),
                    new("@ValorAnterior", TruncarONulo(anteriorSeguro, 500)),
                    new("@ValorNuevo", TruncarONulo(nuevoSeguro, 500)),
                    new("@Resultado", Truncar(resultado, 30)),
                    new("@CorrelacionId", Truncar(correlacion, 64)),
                    new("@Detalle", TruncarONulo(detalleSeguro, 1000))
                };

                // Fecha_Evento is set by the database function, not by this machine's clock.
                db.EjecutarSQL(@"
                    INSERT INTO dbo.TECF_AUDITORIA
                    (
                        Empresa_Id, Oficina_Id, Usuario, Estacion_PC, Tipo_Evento, Entidad_Afectada,
                        Campo_Clave, Valor_Anterior, Valor_Nuevo, Resultado, Correlacion_Id, Detalle, Fecha_Evento
                    )
                    VALUES
                    (
                        @EmpresaId, @OficinaId, @Usuario, @EstacionPC, @TipoEvento, @EntidadAfectada,
                        @CampoClave, @ValorAnterior, @ValorNuevo, @Resultado, @CorrelacionId, @Detalle, dbo.GetFechaHora()
                    )", parametros);
                return true;
            }
            catch (Exception ex)
            {
                // When the message points to a missing object, the event's key fields are logged
                // as info, leaving out the old and new values. Any other exception goes to the
                // error log.
                if (EsErrorObjetoInexistente(ex))
                {
                    ERPLogger.LogInfo(
                        $"[ECF_AUDITORIA_FALLBACK] Empresa={evento.EmpresaId} User={usuario} Tipo={tipo} Campo={campo} Res={resultado} Corr={correlacion}",
                        "CentroECF");
                }
                else
                {
                    ERPLogger.LogError(ex, "FacturacionElectronicaAuditoriaService.RegistrarEvento", usuario, evento.EmpresaId);
                }
                return false;
            }
        }

        /// <summary>
        /// Returns at most limite rows for one company, newest first, with limite clamped to
        /// 1..1000. A null db or a non-positive empresaId gives an empty list. On an exception it
        /// returns the rows added so far, and it sets migracionPendiente only when the error looks
        /// like a missing object.
        /// </summary>
        public static List<AuditoriaECFDto> ConsultarAuditoria(
            IDataBD db,
            int empresaId,
            DateTime? desde,
            DateTime? hasta,
            string tipoEvento,
            string usuario,
            string busqueda,
            out bool migracionPendiente,
            int limite = 300)
        {
            migracionPendiente = false;
            var resultado = new List<AuditoriaECFDto>();
            if (db == null || empresaId <= 0)
            {
                return resultado;
            }

            // For example, a limite of 5000 becomes 1000 and a limite of 0 becomes 1.
            int limiteSeguro = Math.Clamp(limite, 1, 1000);
            try
            {
                // Each filter is turned off by passing NULL for its parameter, so one statement
                // serves every combination of filters. Rows with the same Fecha_Evento are ordered
                // by Audit_Id descending.
                string sql = $@"
                    SELECT TOP {limiteSeguro}
                        Audit_Id, Empresa_Id, Oficina_Id, Usuario, Estacion_PC, Tipo_Evento,
                        Entidad_Afectada, Campo_Clave, Valor_Anterior, Valor_Nuevo,
                        Resultado, Correlacion_Id, Detalle, Fecha_Evento
                    FROM dbo.TECF_AUDITORIA WITH (NOLOCK)
                    WHERE Empresa_Id = @EmpresaId
                      AND (@Desde IS NULL OR Fecha_Evento >= @Desde)
                      AND (@Hasta IS NULL OR Fecha_Evento <= @Hasta)
                      AND (@TipoEvento IS NULL OR Tipo_Evento = @TipoEvento)
                      AND (@Usuario IS NULL OR Usuario LIKE @Usuario)
                      AND (@Busqueda IS NULL OR Campo_Clave LIKE @Busqueda OR Detalle LIKE @Busqueda OR Correlacion_Id LIKE @Busqueda)
                    ORDER BY Fecha_Evento DESC, Audit_Id DESC";

                var parametros = new List<Parametro>
                {
                    new("@EmpresaId", empresaId),
                    new("@Desde", desde.HasValue ? (object)desde.Value : DBNull.Value),
                    new("@Hasta", hasta.HasValue ? (object)hasta.Value : DBNull.Value),
                    new("@TipoEvento", !string.IsNullOrWhiteSpace(tipoEvento) && !tipoEvento.Equals("TODOS", StringComparison.OrdinalIgnoreCase) ? (object)tipoEvento.Trim() : DBNull.Value),
                    new("@Usuario", !string.IsNullOrWhiteSpace(usuario) ? (object)("%" + usuario.Trim() + "%") : DBNull.Value),
                    new("@Busqueda", !string.IsNullOrWhiteSpace(busqueda) ? (object)("%" + busqueda.Trim() + "%") : DBNull.Value)
                };

                DataTable dt = db.GetSQL(sql, parametros);
                if (dt != null)
                {
                    foreach (DataRow dr in dt.Rows)
                    {
                        // Read once because it is both returned and used as the key for masking
                        // the stored values again.
                        string campo = dr["Campo_Clave"]?.ToString() ?? string.Empty;
                        // Stored old and new values pass through SanitizarSecreto again, so any
                        // stored value that matches the current rules comes back masked. Null id
                        // columns map to 0 (Empresa_Id to the requested company), and a null date
                        // maps to DateTime.MinValue.
                        resultado.Add(new AuditoriaECFDto
                        {
                            AuditId = dr["Audit_Id"] != DBNull.Value ? Convert.ToInt64(dr["Audit_Id"]) : 0,
                            EmpresaId = dr["Empresa_Id"] != DBNull.Value ? Convert.ToInt32(dr["Empresa_Id"]) : empresaId,
                            OficinaId = dr["Oficina_Id"] != DBNull.Value ? Convert.ToInt32(dr["Oficina_Id"]) : 0,
                            Usuario = dr["Usuario"]?.ToString() ?? string.Empty,
                            EstacionPC = dr["Estacion_PC"]?.ToString() ?? string.Empty,
                            TipoEvento = dr["Tipo_Evento"]?.ToString() ?? string.Empty,
                            EntidadAfectada = dr["Entidad_Afectada"]?.ToString() ?? string.Empty,
                            CampoClave = campo,
                            ValorAnterior = SanitizarSecreto(campo, dr["Valor_Anterior"]?.ToString() ?? string.Empty),
                            ValorNuevo = SanitizarSecreto(campo, dr["Valor_Nuevo"]?.ToString() ?? string.Empty),
                            Resultado = dr["Resultado"]?.ToString() ?? string.Empty,
                            CorrelacionId = dr["Correlacion_Id"]?.ToString() ?? string.Empty,
                            Detalle = dr["Detalle"]?.ToString() ?? string.Empty,
                            FechaEvento = dr["Fecha_Evento"] != DBNull.Value ? Convert.ToDateTime(dr["Fecha_Evento"]) : DateTime.MinValue
                        });
                    }
                }
            }
            catch (Exception ex)
            {
                if (EsErrorObjetoInexistente(ex))
                {
                    // The empty result is then reported as a missing table rather than as no
                    // matches, and no error is logged.
                    migracionPendiente = true;
                }
                else
                {
                    ERPLogger.LogError(ex, "FacturacionElectronicaAuditoriaService.ConsultarAuditoria", string.Empty, empresaId);
                }
            }

            return resultado;
        }

        /// <summary>
        /// Follows the same pattern as ConsultarAuditoria over the verification history, with the
        /// limit clamped to 1..500 and only the company filter.
        /// </summary>
        public static List<HistorialVerificacionECFDto> ConsultarHistorialVerificaciones(
            IDataBD db,
            int empresaId,
            out bool migracionPendiente,
            int limite = 100)
        {
            migracionPendiente = false;
            var resultado = new List<HistorialVerificacionECFDto>();
            if (db == null || empresaId <= 0)
            {
                return resultado;
            }

            int limiteSeguro = Math.Clamp(limite, 1, 500);
            try
            {
                string sql = $@"
                    SELECT TOP {limiteSeguro}
                        Verificacion_Id, Empresa_Id, Ambiente, Porcentaje_Preparacion,
                        Total_Aplicables, Total_Correctas, Total_Pendientes, Total_Advertencias,
                        Total_Errores, Total_No_Verificadas, Usuario, Fecha_Verificacion
                    FROM dbo.TECF_VERIFICACION_HISTORIAL WITH (NOLOCK)
                    WHERE Empresa_Id = @EmpresaId
                    ORDER BY Fecha_Verificacion DESC, Verificacion_Id DESC";

                DataTable dt = db.GetSQL(sql, new List<Parametro> { new("@EmpresaId", empresaId) });
                if (dt != null)
                {
                    foreach (DataRow dr in dt.Rows)
                    {
                        // Null numeric columns map to 0, and a null date maps to
                        // DateTime.MinValue.
                        resultado.Add(new HistorialVerificacionECFDto
                        {
                            VerificacionId = dr["Verificacion_Id"] != DBNull.Value ? Convert.ToInt64(dr["Verificacion_Id"]) : 0,
                            EmpresaId = dr["Empresa_Id"] != DBNull.Value ? Convert.ToInt32(dr["Empresa_Id"]) : empresaId,
                            Ambiente = dr["Ambiente"]?.ToString() ?? string.Empty,
                            PorcentajePreparacion = dr["Porcentaje_Preparacion"] != DBNull.Value ? Convert.ToDecimal(dr["Porcentaje_Preparacion"]) : 0,
                            TotalAplicables = dr["Total_Aplicables"] != DBNull.Value ? Convert.ToInt32(dr["Total_Aplicables"]) : 0,
                            TotalCorrectas = dr["Total_Correctas"] != DBNull.Value ? Convert.ToInt32(dr["Total_Correctas"]) : 0,
                            TotalPendientes = dr["Total_Pendientes"] != DBNull.Value ? Convert.ToInt32(dr["Total_Pendientes"]) : 0,
                            TotalAdvertencias = dr["Total_Advertencias"] != DBNull.Value ? Convert.ToInt32(dr["Total_Advertencias"]) : 0,
                            TotalErrores = dr["Total_Errores"] != DBNull.Value ? Convert.ToInt32(dr["Total_Errores"]) : 0,
                            TotalNoVerificadas = dr["Total_No_Verificadas"] != DBNull.Value ? Convert.ToInt32(dr["Total_No_Verificadas"]) : 0,
                            Usuario = dr["Usuario"]?.ToString() ?? string.Empty,
                            FechaVerificacion = dr["Fecha_Verificacion"] != DBNull.Value ? Convert.ToDateTime(dr["Fecha_Verificacion"]) : DateTime.MinValue
                        });
                    }
                }
            }
            catch (Exception ex)
            {
                if (EsErrorObjetoInexistente(ex))
                {
                    migracionPendiente = true;
                }
                else
                {
                    ERPLogger.LogError(ex, "FacturacionElectronicaAuditoriaService.ConsultarHistorialVerificaciones", string.Empty, empresaId);
                }
            }

            return resultado;
        }

        /// <summary>
        /// Classifies an exception by its top-level message text only. A match is a message that
        /// names a TECF_ or TACCESOS_ECF_ object or contains the English or Spanish invalid-object
        /// wording. Any other error whose message contains those prefixes also counts.
        /// </summary>
        internal static bool EsErrorObjetoInexistente(Exception ex)
        {
            if (ex == null)
            {
                return false;
            }

            string mensaje = ex.Message ?? string.Empty;
            return mensaje.IndexOf("TECF_", StringComparison.OrdinalIgnoreCase) >= 0
                || mensaje.IndexOf("TACCESOS_ECF_", StringComparison.OrdinalIgnoreCase) >= 0
                || mensaje.IndexOf("Invalid object name", StringComparison.OrdinalIgnoreCase) >= 0
                || mensaje.IndexOf("El nombre de objeto", StringComparison.OrdinalIgnoreCase) >= 0;
        }

        /// <summary>
        /// Redacts the whole detail, not just the secret part, when it contains Password= or
        /// 'Bearer ' anywhere, ignoring case. For example, 'Conn Password=x' returns the fixed
        /// redaction text.
        /// </summary>
        private static string SanitizarDetalle(string detalle)
        {
            if (string.IsNullOrWhiteSpace(detalle))
            {
                return string.Empty;
            }
            string d = detalle.Trim();
            if (d.IndexOf("Password=", StringComparison.OrdinalIgnoreCase) >= 0
                || d.IndexOf("Bearer ", StringComparison.OrdinalIgnoreCase) >= 0)
            {
                return "[DETALLE REDACTADO POR SEGURIDAD]";
            }
            return d;
        }

        /// <summary>
        /// Trims, then cuts to maxLen, so 'abc ' with maxLen 2 gives 'ab'. Blank input gives an
        /// empty string, never null.
        /// </summary>
        private static string Truncar(string valor, int maxLen)
        {
            if (string.IsNullOrWhiteSpace(valor))
            {
                return string.Empty;
            }
            string v = valor.Trim();
            return v.Length <= maxLen ? v : v.Substring(0, maxLen);
        }

        /// <summary>
        /// Works like Truncar, but blank input returns DBNull so the parameter binds as NULL.
        /// </summary>
        private static object TruncarONulo(string valor, int maxLen)
        {
            if (string.IsNullOrWhiteSpace(valor))
            {
                return DBNull.Value;
            }
            string v = valor.Trim();
            return v.Length <= maxLen ? v : v.Substring(0, maxLen);
        }
    }
}
