/*
 * Resolves and saves print settings for documents, kitchen order tickets (comandas) and the print
 * selector dialog. It reads per-company system variables and the TIMPRESION_* tables through
 * IDataBD. Reads walk a cascade from the most specific scope (office plus equipment serial) down
 * to company-wide rows, then to legacy TSISTEMA_VARIABLES keys, and finally to built-in defaults;
 * NormalizarYProtegerPerfil then clamps whichever profile wins. Most save methods check
 * permissions, write inside a transaction, mirror key values into the legacy variables through
 * GuardarVariableSistema, audit, commit, clear the company's resolution cache and raise
 * OnConfiguracionImpresionActualizada. Two static ConcurrentDictionary caches are shared by all
 * callers: one holds resolved document configurations, the other holds comanda emission counters
 * that block duplicate kitchen prints.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.Linq;
using System.Drawing;
using System.IO;
using Microsoft.Data.SqlClient;
using VelreFenDAL;
using VelreFenDAL.Interfaces;
using VelreFenDAL.Logging;

namespace IxteTro.Impresion
{
    /// <summary>
    /// Servicio idempotente que orquesta la resolución de configuraciones de impresión (Cascada de 4 niveles).
    /// Mantiene 100% de retrocompatibilidad con las variables globales del sistema legacy.
    /// </summary>
    public static class ImpresionConfigService
    {
        // =====================================================================
        // MOTOR DE EVENTOS SINCRONIZADO
        // =====================================================================
        public static event Action<string, string, int>? OnVariableSistemaActualizada;
        /// <summary>
        /// There are two notification hooks. OnVariableSistemaActualizada fires from
        /// GuardarVariableSistema once per written variable, with its name, truncated value and
        /// company id. OnConfiguracionImpresionActualizada fires with the company id after a save,
        /// restore or remembered method has finished its writes and the cache has been cleared. In
        /// the transactional saves, the per-variable event is raised as each write happens, which
        /// is before the commit.
        /// </summary>
        public static event Action<int>? OnConfiguracionImpresionActualizada;

        // =====================================================================
        // CACHÉS OPTIMIZADAS (Bucle de Pagos / Doble Clic / Instrumentación)
        // =====================================================================
        private static readonly ConcurrentDictionary<(int empresaId, string docCodigo, int oficinaId, string serial), ConfiguracionResueltaImpresionDTO> _cacheResolucion = new ConcurrentDictionary<(int, string, int, string), ConfiguracionResueltaImpresionDTO>();
        /// <summary>
        /// Emission counters for kitchen tickets, keyed by company and the "TIPO:ID:ESTACION" key
        /// built in IntentarRegistrarEmisionComanda. An entry holds 1 after a first print and grows
        /// by one on each authorised reprint. InvalidarCache never touches this dictionary; entries
        /// live until LimpiarCacheComandasParaPruebas clears them. The resolution cache beside it
        /// stores ConfiguracionResueltaImpresionDTO entries per company, document code, normalized
        /// office and normalized serial.
        /// </summary>
        private static readonly ConcurrentDictionary<(int empresaId, string documentoHash), int> _cacheIdempotenciaComanda = new ConcurrentDictionary<(int, string), int>();

        /// <summary>
        /// Invalida el caché de resolución en memoria para una empresa o de forma global.
        /// </summary>
        public static void InvalidarCache(int empresaId = 0)
        {
            // A zero or negative id clears every cached resolution. A positive id drops only that
            // company's entries and leaves other companies cached. Each successful save in this
            // class calls it with the saving company's id after its writes, so the next
            // ResolverConfiguracionDocumento call rebuilds that company's entries from the
            // database.
            if (empresaId <= 0)
            {
                _cacheResolucion.Clear();
                return;
            }

            // The matching keys are copied into a list first, so the removals run over a fixed
            // snapshot rather than over the live key collection.
            var keysToRemove = _cacheResolucion.Keys.Where(k => k.empresaId == empresaId).ToList();
            foreach (var k in keysToRemove)
            {
                _cacheResolucion.TryRemove(k, out _);
            }
        }

        /// <summary>
        /// Borra por completo el caché de emisiones de comanda en memoria.
        /// Útil exclusivamente para suites de pruebas unitarias que requieren aislamiento secuencial.
        /// </summary>
        public static void LimpiarCacheComandasParaPruebas()
        {
            // Only the comanda emission cache is cleared here; rows in
            // TIMPRESION_COMANDA_HISTORIAL are not touched, so with a database present
            // ExisteEmisionComandaEnBD can still report a duplicate.
            _cacheIdempotenciaComanda.Clear();
        }

        /// <summary>
        /// Turns a raw equipment serial into the form used in variable names and scope columns:
        /// null becomes empty, outer whitespace is trimmed and every '-' and '/' is removed, while
        /// inner spaces stay. Example: " AB-12/3 " becomes "AB123", so the per-equipment key is
        /// "CAJA_METODO_IMPRIME_AB123". Applying it twice gives the same result, so callers can
        /// safely pass serials that are already normalized.
        /// </summary>
        public static string NormalizarSerial(string? serialRaw)
        {
            return (serialRaw ?? string.Empty).Trim().Replace("-", string.Empty).Replace("/", string.Empty);
        }

        /// <summary>
        /// Resuelve el Método Predeterminado legacy categorizado por Documento (Target) utilizando VelreFenDAL.Interfaces.
        /// </summary>
        public static int ResolverMetodoLegacy(IDataBD? db, int empresaId, string? serialEquipo, string? documentoCodigo = null)
        {
            // Returns the legacy print method number, accepting a candidate only when it parses as
            // an integer from 1 to 4. Without a database, or with a non-positive company id,
            // nothing is read and 3 comes back. The checks run in this order and the first valid
            // one wins: the per-equipment key, the cuadre key when documentoCodigo is
            // "CUADRE_CAJA" (compared ignoring case), the bare prefix key, the prefix matched with
            // trailing spaces trimmed, and the plain CAJA_METODO_IMPRIME key.
            if (db == null || empresaId <= 0) return 3; // Ticket

            // With an empty normalized serial the per-equipment step is skipped, so an
            // unidentified machine starts at the cuadre or shared keys. Example:
            // CAJA_METODO_IMPRIME_AB123 holding "7" is rejected by the 1-4 range, and the search
            // falls through to the next key.
            var serialNorm = NormalizarSerial(serialEquipo);

            // 1. Nivel 1: Método por equipo (CAJA_METODO_IMPRIME_ + serial)
            if (!string.IsNullOrWhiteSpace(serialNorm) && IntentarLeerEnteroVariable(db, empresaId, "CAJA_METODO_IMPRIME_" + serialNorm, out int valEquipoNorm) && valEquipoNorm >= 1 && valEquipoNorm <= 4)
            {
                return valEquipoNorm;
            }

            // 2. Nivel 2: Caja Cuadre (IMP_CAJA_CUADRE_METODO)
            if (string.Equals(documentoCodigo, "CUADRE_CAJA", StringComparison.OrdinalIgnoreCase) && IntentarLeerEnteroVariable(db, empresaId, "IMP_CAJA_CUADRE_METODO", out int valCierre) && valCierre >= 1 && valCierre <= 4)
            {
                return valCierre;
            }

            // 3. Prefijo estándar (CAJA_METODO_IMPRIME_)
            if (IntentarLeerEnteroVariable(db, empresaId, "CAJA_METODO_IMPRIME_", out int val1) && val1 >= 1 && val1 <= 4)
            {
                return val1;
            }

            // 4. Prefijo con espacios en BD (Caso CUIDADO transformacion)
            string rawEspacios = BuscarVariableLegacyConEspacios(db, empresaId, "CAJA_METODO_IMPRIME_");
            // BuscarVariableLegacyConEspacios queries TSISTEMA_VARIABLES directly and compares
            // RTRIM(Variable), so a row whose name was stored with trailing spaces is still found.
            // It returns empty on any failure, which int.TryParse then rejects.
            if (int.TryParse(rawEspacios, out int val2) && val2 >= 1 && val2 <= 4)
            {
                return val2;
            }

            // 5. Fallback general
            if (IntentarLeerEnteroVariable(db, empresaId, "CAJA_METODO_IMPRIME", out int val3) && val3 >= 1 && val3 <= 4)
            {
                return val3;
            }

            // Reached when no key yields a value from 1 to 4, including when a key holds
            // unparsable text such as "TICKET".
            return 3; // Ticket por defecto
        }

        /// <summary>
        /// Resuelve el nombre exacto de la impresora por Serial de PC utilizando VelreFenDAL.Interfaces.
        /// </summary>
        public static string ResolverImpresoraLegacy(IDataBD? db, int empresaId, string? serialEquipo)
        {
            // Picks the printer name from the first non-blank of: the per-equipment key
            // CAJA_IMP_NOMBRE_<serial>, the bare CAJA_IMP_NOMBRE_ key, then the same prefix
            // matched with trailing spaces trimmed. Each hit is returned trimmed. "DEFAULT" comes
            // back without a database, with a non-positive company id, or when all three are
            // blank.
            if (db == null || empresaId <= 0) return "DEFAULT";

            var serialNorm = NormalizarSerial(serialEquipo);

            // 1. Buscar por Equipo Por PC
            if (!string.IsNullOrWhiteSpace(serialNorm))
            {
                string nombrePorPC = LeerCadenaVariable(db, empresaId, "CAJA_IMP_NOMBRE_" + serialNorm);
                if (!string.IsNullOrWhiteSpace(nombrePorPC))
                {
                    return nombrePorPC.Trim();
                }
            }

            // 2. Prefijo estándar
            string rawStd = LeerCadenaVariable(db, empresaId, "CAJA_IMP_NOMBRE_");
            if (!string.IsNullOrWhiteSpace(rawStd))
            {
                return rawStd.Trim();
            }

            // 3. Prefijo con espacios
            string rawEspacios = BuscarVariableLegacyConEspacios(db, empresaId, "CAJA_IMP_NOMBRE_");
            if (!string.IsNullOrWhiteSpace(rawEspacios))
            {
                return rawEspacios.Trim();
            }

            // "DEFAULT" is the same marker the save methods write for a blank printer name, so an
            // unset configuration and a saved blank one read back the same.
            return "DEFAULT";
        }

        /// <summary>
        /// Obtiene la configuración general de impresión para la empresa.
        /// </summary>
        public static ConfiguracionImpresionGeneralDTO ObtenerConfiguracionGeneral(IDataBD? db, int empresaId, int oficinaId = 0, string serialEquipo = "")
        {
            // Builds the company-wide profile from legacy variables only, without touching
            // TIMPRESION_PERFIL_DOCUMENTO. A null database is allowed. In that case every flag
            // uses its default (ticket enabled, matricial off, logos and office name shown), the
            // printer is "DEFAULT" and the method is 3.
            if (empresaId <= 0)
                throw new ArgumentOutOfRangeException(nameof(empresaId));

            var serialNorm = NormalizarSerial(serialEquipo);

            var impresoraNombre = ResolverImpresoraLegacy(db, empresaId, serialNorm);
            // No document code is passed, so the cuadre-specific step of ResolverMetodoLegacy
            // never applies here.
            var metodoSql = ResolverMetodoLegacy(db, empresaId, serialNorm);

            // IMP_GENERAL_COPIAS wins over IMPRIME_TICKET_COPIA. Either must be a positive integer
            // and is clamped to 1-10; if neither qualifies the result is 1. Example:
            // IMP_GENERAL_COPIAS "0" and IMPRIME_TICKET_COPIA "12" give 10.
            var copias = LeerCopiasDesdeVariables(db, empresaId, "IMP_GENERAL_COPIAS", "IMPRIME_TICKET_COPIA", 1);

            var ticketHabilitado = db != null ? LeerBoolVariable(db, empresaId, "FACTURA_TIPO_TICKET", true) : true;
            bool esMatricial = db != null && LeerBoolVariable(db, empresaId, "FACTURA_TIPO_MATRICIAL", false);

            FormatoPapelImpresion formatoPredet = FormatoPapelImpresion.Ticket80mm;
            // The format becomes Matricial80 when FACTURA_TIPO_MATRICIAL reads true or the method
            // equals MetodoImpresion.Matricial80. Otherwise it becomes RdlcCarta only when
            // FACTURA_TIPO_TICKET reads false and the method is 3. Every other case keeps
            // Ticket80mm.
            if (esMatricial || metodoSql == (int)MetodoImpresion.Matricial80)
                formatoPredet = FormatoPapelImpresion.Matricial80;
            else if (!ticketHabilitado && metodoSql == 3)
                formatoPredet = FormatoPapelImpresion.RdlcCarta;

            // A blank or missing footer variable falls back to the fixed thank-you text, the same
            // fallback GuardarConfiguracionGeneral applies before writing, so a blank footer is
            // neither stored nor returned.
            var mensajePie = db != null ? LeerCadenaVariable(db, empresaId, "IMP_GENERAL_MENSAJE_PIE") : string.Empty;
            if (string.IsNullOrWhiteSpace(mensajePie))
                mensajePie = "GRACIAS POR PREFERIRNOS!";

            // OficinaId is floored at 0. With no database the three display flags are true. With a
            // database they default to true when their variable is blank, and any stored text
            // other than the EsTrue tokens turns them off.
            return new ConfiguracionImpresionGeneralDTO
            {
                EmpresaId = empresaId,
                OficinaId = Math.Max(0, oficinaId),
                SerialEquipo = serialNorm,
                ImpresoraNombre = impresoraNombre,
                MetodoPredeterminado = (MetodoImpresion)metodoSql,
                CopiasPredeterminadas = copias,
                FormatoPredeterminado = formatoPredet,
                MensajePieGeneral = mensajePie,
                MostrarLogoEnTickets = db == null || LeerBoolVariable(db, empresaId, "MUESTRA_LOGO_EMPRESA_IMP_TICKET", true),
                MostrarLogoEnDocumentos = db == null || LeerBoolVariable(db, empresaId, "MUESTRA_LOGO_EMPRESA_DOC_IMPRESO", true),
                MostrarNombreOficina = db == null || LeerBoolVariable(db, empresaId, "MUESTRA_NOMBRE_OFICINA_AL_IMPRIMIR", true)
            };
        }

        /// <summary>
        /// Guarda la configuración general de impresión y sincroniza variables legacy bajo rigurosa transacción y auditoría.
        /// </summary>
        public static void GuardarConfiguracionGeneral(IDataBD? db, ContextoAutorizacionImpresion? ctx, ConfiguracionImpresionGeneralDTO? dto)
        {
            // Arguments are validated first, then IMPRESION_CONFIG_EDITAR is required. The extra
            // IMPRESION_COPIAS_CONFIGURAR check is demanded only when the clamped copy count
            // differs from the count currently resolved.
            if (db == null) throw new ArgumentNullException(nameof(db));
            if (ctx == null) throw new ArgumentNullException(nameof(ctx));
            if (dto == null) throw new ArgumentNullException(nameof(dto));
            if (ctx.EmpresaId <= 0) throw new ArgumentOutOfRangeException(nameof(ctx), "EmpresaId inválido.");

            // Validar seguridad
            ImpresionAutorizacionBLL.ExigirPermiso(db, ctx, "IMPRESION_CONFIG_EDITAR");

            // The serial in the DTO takes precedence over the context's serial. If both are blank,
            // the writes go to the shared keys instead of per-equipment ones.
            var serialAUsar = NormalizarSerial(!string.IsNullOrWhiteSpace(dto.SerialEquipo) ? dto.SerialEquipo : ctx.SerialEquipo);
            // The current profile is read before the transaction begins. It drives both the copies
            // permission check and the audit comparison after the writes.
            var perfilAnterior = ObtenerConfiguracionGeneral(db, ctx.EmpresaId, ctx.OficinaId, serialAUsar);

            // Incoming values are clamped or truncated to fit the variables: copies 1-10, method
            // 1-4, printer and footer 150 characters. Example: 0 copies is stored as 1, and a
            // method of 9 is stored as 4.
            int copiasNorm = Math.Clamp(dto.CopiasPredeterminadas, 1, 10);
            if (copiasNorm != perfilAnterior.CopiasPredeterminadas)
            {
                ImpresionAutorizacionBLL.ExigirPermiso(db, ctx, "IMPRESION_COPIAS_CONFIGURAR");
            }

            var impresoraNorm = string.IsNullOrWhiteSpace(dto.ImpresoraNombre) ? "DEFAULT" : Truncar(dto.ImpresoraNombre.Trim(), 150);
            int metodoNorm = Math.Clamp((int)dto.MetodoPredeterminado, 1, 4);
            var pieNorm = Truncar((dto.MensajePieGeneral ?? string.Empty).Trim(), 150);
            if (string.IsNullOrWhiteSpace(pieNorm))
                pieNorm = "GRACIAS POR PREFERIRNOS!";

            // Key selection: with serial "AB123" the method goes to CAJA_METODO_IMPRIME_AB123 and
            // the printer to CAJA_IMP_NOMBRE_AB123. Without a serial, the method goes to
            // CAJA_METODO_IMPRIME, which ResolverMetodoLegacy consults after CAJA_METODO_IMPRIME_,
            // and the printer goes to the bare CAJA_IMP_NOMBRE_ prefix.
            var keyS = string.IsNullOrWhiteSpace(serialAUsar) ? "CAJA_METODO_IMPRIME" : "CAJA_METODO_IMPRIME_" + serialAUsar;
            var varImp = string.IsNullOrWhiteSpace(serialAUsar) ? "CAJA_IMP_NOMBRE_" : "CAJA_IMP_NOMBRE_" + serialAUsar;

            // The flag records whether IniciarTransaccion returned, so the catch block only asks
            // to cancel a transaction that was actually opened.
            bool transaccionIniciada = false;
            try
            {
                // Every GuardarVariableSistema call below runs on the same IDataBD inside this
                // transaction. A negative stored procedure result throws
                // InvalidOperationException, which reaches the catch and triggers
                // CancelarTransaccion.
                db.IniciarTransaccion();
                transaccionIniciada = true;

                // 1. Guardar método predeterminado
                GuardarVariableSistema(db, ctx.EmpresaId, keyS, metodoNorm.ToString(CultureInfo.InvariantCulture), "Metodo impresion equipo", ctx.NombreUsuario);

                // 2. Guardar impresora predeterminada
                GuardarVariableSistema(db, ctx.EmpresaId, varImp, impresoraNorm, "Impresora equipo", ctx.NombreUsuario);

                // 3. Guardar copias predeterminadas
                GuardarVariableSistema(db, ctx.EmpresaId, "IMP_GENERAL_COPIAS", copiasNorm.ToString(CultureInfo.InvariantCulture), "Copias predeterminadas", ctx.NombreUsuario);

                // 4. Guardar mensaje pie
                GuardarVariableSistema(db, ctx.EmpresaId, "IMP_GENERAL_MENSAJE_PIE", pieNorm, "Mensaje pie general", ctx.NombreUsuario);

                // 5. Guardar flags logo/oficina
                GuardarVariableSistema(db, ctx.EmpresaId, "MUESTRA_LOGO_EMPRESA_IMP_TICKET", (dto.MostrarLogoEnTickets ? "1" : "0"), "Logo en tickets", ctx.NombreUsuario);
                GuardarVariableSistema(db, ctx.EmpresaId, "MUESTRA_LOGO_EMPRESA_DOC_IMPRESO", (dto.MostrarLogoEnDocumentos ? "1" : "0"), "Logo en documentos", ctx.NombreUsuario);
                GuardarVariableSistema(db, ctx.EmpresaId, "MUESTRA_NOMBRE_OFICINA_AL_IMPRIMIR", (dto.MostrarNombreOficina ? "1" : "0"), "Nombre oficina al imprimir", ctx.NombreUsuario);

                // 6. Sincronizar formato factura base
                GuardarVariableSistema(db, ctx.EmpresaId, "FACTURA_TIPO_TICKET", ((dto.FormatoPredeterminado == FormatoPapelImpresion.Ticket80mm ||
                                                                                  dto.FormatoPredeterminado == FormatoPapelImpresion.Ticket58mm ||
                                                                                  dto.FormatoPredeterminado == FormatoPapelImpresion.RdlcTicket) ? "1" : "0"), "Factura tipo ticket", ctx.NombreUsuario);
                // FormatoPredeterminado is not stored directly; it is folded into the two legacy
                // invoice flags. Ticket80mm, Ticket58mm and RdlcTicket set FACTURA_TIPO_TICKET to
                // "1". Matricial80 sets FACTURA_TIPO_MATRICIAL to "1". RdlcCarta and
                // RdlcMediaCarta leave both at "0".
                GuardarVariableSistema(db, ctx.EmpresaId, "FACTURA_TIPO_MATRICIAL", (dto.FormatoPredeterminado == FormatoPapelImpresion.Matricial80 ? "1" : "0"), "Factura tipo matricial", ctx.NombreUsuario);

                // 7. Auditar cambios reales
                RegistrarCambioCampoSiDifiere(db, ctx, serialAUsar, "GENERAL", "ImpresoraNombre", perfilAnterior.ImpresoraNombre, impresoraNorm, "Configuracion general de equipo");
                RegistrarCambioCampoSiDifiere(db, ctx, serialAUsar, "GENERAL", "MetodoPredeterminado", ((int)perfilAnterior.MetodoPredeterminado).ToString(), metodoNorm.ToString(), "Metodo de impresion predeterminado");
                RegistrarCambioCampoSiDifiere(db, ctx, serialAUsar, "GENERAL", "CopiasPredeterminadas", perfilAnterior.CopiasPredeterminadas.ToString(), copiasNorm.ToString(), "Copias predeterminadas");
                RegistrarCambioCampoSiDifiere(db, ctx, serialAUsar, "GENERAL", "MensajePieGeneral", perfilAnterior.MensajePieGeneral, pieNorm, "Mensaje de pie general");

                // The commit happens only after every write and audit row has succeeded; cache
                // invalidation and the company event follow it. Only printer, method, copies and
                // footer produce audit rows above; the logo, office-name and format flags are
                // written without one.
                db.ConfirmarTransaccion();
                InvalidarCache(ctx.EmpresaId);
                OnConfiguracionImpresionActualizada?.Invoke(ctx.EmpresaId);
            }
            catch
            {
                // Errors from the cancel call are swallowed so that the bare throw rethrows the
                // original exception with its stack trace, not the cancel error.
                if (transaccionIniciada)
                {
                    try { db.CancelarTransaccion(); } catch { }
                }
                throw;
            }
        }

        /// <summary>
        /// Restablece la configuración de preferencias de impresión de un equipo a los valores predeterminados del sistema.
        /// </summary>
        public static void RestablecerPreferenciasEquipo(IDataBD? db, ContextoAutorizacionImpresion? ctx, string serialEquipo = "")
        {
            // Resets one equipment to method 3 and printer "DEFAULT", or resets the shared keys
            // when no serial is available. It also deletes that equipment's rows from
            // TIMPRESION_PERFIL_DOCUMENTO. It requires IMPRESION_CONFIG_EDITAR and runs as one
            // transaction, with the same cancel-and-rethrow handling as the other saves.
            if (db == null) throw new ArgumentNullException(nameof(db));
            if (ctx == null) throw new ArgumentNullException(nameof(ctx));
            if (ctx.EmpresaId <= 0) throw new ArgumentOutOfRangeException(nameof(ctx));

            // Validar seguridad
            ImpresionAutorizacionBLL.ExigirPermiso(db, ctx, "IMPRESION_CONFIG_EDITAR");

            // The explicit serialEquipo argument wins over ctx.SerialEquipo; both are normalized
            // the same way.
            var serialAUsar = NormalizarSerial(!string.IsNullOrWhiteSpace(serialEquipo) ? serialEquipo : ctx.SerialEquipo);

            var keyS = string.IsNullOrWhiteSpace(serialAUsar) ? "CAJA_METODO_IMPRIME" : "CAJA_METODO_IMPRIME_" + serialAUsar;
            var varImp = string.IsNullOrWhiteSpace(serialAUsar) ? "CAJA_IMP_NOMBRE_" : "CAJA_IMP_NOMBRE_" + serialAUsar;

            bool transaccionIniciada = false;
            try
            {
                db.IniciarTransaccion();
                transaccionIniciada = true;

                // 1. Restaurar método predeterminado
                GuardarVariableSistema(db, ctx.EmpresaId, keyS, "3", "Restablecimiento preferencia equipo", ctx.NombreUsuario);

                // 2. Restaurar impresora predeterminada
                GuardarVariableSistema(db, ctx.EmpresaId, varImp, "DEFAULT", "Restablecimiento impresora equipo", ctx.NombreUsuario);

                // 3. Eliminar registros específicos de perfil de este equipo en TIMPRESION_PERFIL_DOCUMENTO
                if (!string.IsNullOrWhiteSpace(serialAUsar))
                {
                    try
                    {
                        // The delete runs only with a non-empty serial and removes that serial's
                        // rows for every office, leaving company and office rows without a serial
                        // in place. A missing table is recognised by EsErrorObjetoInexistente and
                        // ignored. Any other error goes to the outer catch, which cancels the
                        // transaction.
                        db.EjecutarSQL(@"
                            DELETE FROM dbo.TIMPRESION_PERFIL_DOCUMENTO
                            WHERE Empresa_Id = @EmpresaId
                              AND Serial_Equipo = @SerialEquipo",
                              new List<Parametro> {
                                  new Parametro("@EmpresaId", ctx.EmpresaId),
                                  new Parametro("@SerialEquipo", serialAUsar)
                              });
                    }
                    catch (Exception exTabla) when (ImpresionAuditoriaService.EsErrorObjetoInexistente(exTabla))
                    {
                        // Tabla no existe, ignoramos silenciosamente
                    }
                }

                // 4. Auditar cambio
                ImpresionAuditoriaService.RegistrarEvento(db, new AuditoriaImpresionDTO
                {
                    EmpresaId = ctx.EmpresaId,
                    OficinaId = ctx.OficinaId,
                    SerialEquipo = serialAUsar,
                    EstacionPC = ctx.EstacionPC,
                    TipoEvento = "RESTABLECER_EQUIPO",
                    DocumentoCodigo = "GENERAL",
                    CampoClave = "PREFERENCIAS_EQUIPO",
                    ValorAnterior = "PERSONALIZADA",
                    ValorNuevo = "DEFAULT (Metodo=3)",
                    Usuario = ctx.NombreUsuario,
                    Detalle = $"Restablecimiento de preferencias del equipo '{serialAUsar}'."
                });

                // The audit entry records the fixed texts "PERSONALIZADA" and "DEFAULT (Metodo=3)"
                // rather than the values that were actually replaced.
                db.ConfirmarTransaccion();
                InvalidarCache(ctx.EmpresaId);
                OnConfiguracionImpresionActualizada?.Invoke(ctx.EmpresaId);
            }
            catch
            {
                if (transaccionIniciada)
                {
                    try { db.CancelarTransaccion(); } catch { }
                }
                throw;
            }
        }

        /// <summary>
        /// Resuelve la configuración efectiva de impresión de un documento aplicando cascada completa de 4 niveles:
        /// 1. TIMPRESION_PERFIL_DOCUMENTO Equipo + Oficina
        /// 2. TIMPRESION_PERFIL_DOCUMENTO Equipo
        /// 3. TIMPRESION_PERFIL_DOCUMENTO Oficina
        /// 4. TIMPRESION_PERFIL_DOCUMENTO Empresa General
        /// 5. Variables Globales Legacy / Nuevas (CAJA_METODO_IMPRIME_, IMP_FACTURA_COPIAS, etc.)
        /// </summary>
        public static ConfiguracionResueltaImpresionDTO ResolverConfiguracionDocumento(IDataBD? db, string documentoCodigo, int empresaId, int oficinaId = 0, string serialEquipo = "", IProveedorImpresorasWindows? proveedorImpresoras = null)
        {
            // Main resolver. It maps the document code, checks the memory cache, loads candidate
            // rows and picks the most specific one. When none applies it falls back to legacy
            // variables, then normalizes the winner, resolves the physical printer and caches a
            // copy. The reported NivelPrecedencia is 1 for equipment matches (with or without
            // office), 2 for office, 3 for company, 4 for legacy variables and 5 for built-in
            // defaults.
            if (empresaId <= 0)
                throw new ArgumentOutOfRangeException(nameof(empresaId), "EmpresaId debe ser mayor que cero.");

            // A blank code means FACTURA_VENTA. Other codes are trimmed and upper-cased before
            // lookup, and an unknown code also falls back to FACTURA_VENTA, so def is non-null
            // whenever the catalogue holds that entry. Example: " cuadre_caja " looks up
            // "CUADRE_CAJA".
            var def = CatalogoDocumentosImpresion.ObtenerPorCodigo(string.IsNullOrWhiteSpace(documentoCodigo) ? "FACTURA_VENTA" : documentoCodigo.Trim().ToUpperInvariant())
                      ?? CatalogoDocumentosImpresion.ObtenerPorCodigo("FACTURA_VENTA")!;

            // The cache key uses the normalized values, so serials "AB-123" and "AB123" share one
            // entry, and so do offices -1 and 0.
            var serial = NormalizarSerial(serialEquipo);
            int oficinaNorm = Math.Max(0, oficinaId);

            // =================================================================
            // INSTRUMENTACIÓN: HIT DE CACHÉ DE MEMORIA
            // =================================================================
            if (proveedorImpresoras == null)
            {
                // The cache is used only when no printer provider is passed. With a provider,
                // every call reads the database again and its result is not stored.
                if (_cacheResolucion.TryGetValue((empresaId, def.Codigo, oficinaNorm, serial), out var cachedDto))
                {
                    // A new outer DTO is built for the caller, with Perfil taken from Clonar()
                    // rather than the cached instance, the same way the entry was stored.
                    return new ConfiguracionResueltaImpresionDTO
                    {
                        DocumentoCodigo = cachedDto.DocumentoCodigo,
                        Perfil = cachedDto.Perfil.Clonar(),
                        NivelPrecedencia = cachedDto.NivelPrecedencia,
                        NivelOrigen = cachedDto.NivelOrigen,
                        ImpresoraFisicaResuelta = cachedDto.ImpresoraFisicaResuelta,
                        RequiereDialogoImpresora = cachedDto.RequiereDialogoImpresora,
                        ImpresoraDisponible = cachedDto.ImpresoraDisponible,
                        MensajeImpresora = cachedDto.MensajeImpresora
                    };
                }
            }

            // =================================================================
            // INSTRUMENTACIÓN: CONSULTA A BASE DE DATOS TIMPRESION_PERFIL_DOCUMENTO
            // =================================================================
            var candidatos = ConsultarPerfilesCandidatosBD(db, empresaId, def.Codigo, oficinaNorm, serial);

            // These start at the lowest level. They are overwritten only when a candidate row or
            // an explicit legacy variable is found.
            PerfilDocumentoImpresionDTO? perfilEfectivo = null;
            int nivelAplicado = 5;
            string nivelOrigen = "Valor predeterminado seguro del sistema";

            // Candidates contain only rows whose office is the requested one or 0 and whose serial
            // is the requested one or empty. Example with office 2 and serial AB123: row (2,
            // AB123) is nivel1, (0, AB123) is nivel2, (2, empty) is nivel3 and (0, empty) is
            // nivel4. With an empty serial, nivel1 and nivel2 stay null; with office 0, nivel1 and
            // nivel3 stay null.
            if (candidatos.Count > 0)
            {
                // Nivel 1: Equipo + Oficina Coinciden
                var nivel1 = !string.IsNullOrEmpty(serial) && oficinaNorm > 0
                    ? candidatos.FirstOrDefault(p => p.OficinaId == oficinaNorm && string.Equals(p.SerialEquipo, serial, StringComparison.OrdinalIgnoreCase))
                    : null;

                var nivel2 = !string.IsNullOrEmpty(serial)
                    ? candidatos.FirstOrDefault(p => p.OficinaId == 0 && string.Equals(p.SerialEquipo, serial, StringComparison.OrdinalIgnoreCase))
                    : null;

                var nivel3 = oficinaNorm > 0
                    ? candidatos.FirstOrDefault(p => p.OficinaId == oficinaNorm && string.IsNullOrEmpty(p.SerialEquipo))
                    : null;

                // FirstOrDefault keeps the first matching row when several share a scope. The
                // query has no ORDER BY, so that choice follows the order the database returns.
                var nivel4 = candidatos.FirstOrDefault(p => p.OficinaId == 0 && string.IsNullOrEmpty(p.SerialEquipo));

                // Levels are checked from most to least specific, and the first non-null one wins.
                // nivel1 and nivel2 both report precedence 1 and differ only in the NivelOrigen
                // text.
                if (nivel1 != null)
                {
                    perfilEfectivo = nivel1;
                    nivelAplicado = 1;
                    nivelOrigen = "Nivel 1: Configuración de documento por equipo y oficina";
                }
                else if (nivel2 != null)
                {
                    perfilEfectivo = nivel2;
                    nivelAplicado = 1;
                    nivelOrigen = "Nivel 1: Configuración de documento por equipo";
                }
                else if (nivel3 != null)
                {
                    perfilEfectivo = nivel3;
                    nivelAplicado = 2;
                    nivelOrigen = "Nivel 2: Configuración de documento por oficina";
                }
                else if (nivel4 != null)
                {
                    perfilEfectivo = nivel4;
                    nivelAplicado = 3;
                    nivelOrigen = "Nivel 3: Configuración de documento por empresa";
                }
            }

            // =================================================================
            // INSTRUMENTACIÓN: CONSULTA A VARIABLES LEGACY TSISTEMA_VARIABLES
            // =================================================================
            if (perfilEfectivo == null)
            {
                // Reached when there are no candidates or none fits a level.
                // hayVariablesExplicitas says whether any legacy variable held a usable value,
                // which decides between precedence 4 and 5.
                perfilEfectivo = ConstruirPerfilDesdeLegacyONivelSeguro(db, def, empresaId, oficinaNorm, serial, out bool hayVariablesExplicitas);
                nivelAplicado = hayVariablesExplicitas ? 4 : 5;
                nivelOrigen = hayVariablesExplicitas ? "Nivel 4: Variables generales y heredadas del sistema" : "Nivel 5: Valor predeterminado seguro del sistema";
            }

            // Normalizar reglas comerciales y de seguridad
            NormalizarYProtegerPerfil(perfilEfectivo, def);

            // The profile has just been normalized in place against the definition; its printer
            // name is now handed to ImpresionImpresorasService. When no provider was passed, the
            // service is created with null.
            var integracion = proveedorImpresoras != null ? new ImpresionImpresorasService(proveedorImpresoras) : new ImpresionImpresorasService(null);
            var resolucionImp = integracion.ResolverImpresoraEfectiva(perfilEfectivo.ImpresoraNombre);

            var dtoRet = new ConfiguracionResueltaImpresionDTO
            {
                DocumentoCodigo = def.Codigo,
                Perfil = perfilEfectivo,
                NivelPrecedencia = nivelAplicado,
                NivelOrigen = nivelOrigen,
                ImpresoraFisicaResuelta = resolucionImp.NombreRealWindows,
                RequiereDialogoImpresora = resolucionImp.MostrarDialogo,
                ImpresoraDisponible = resolucionImp.Disponible,
                MensajeImpresora = resolucionImp.MensajeEstado
            };

            if (proveedorImpresoras == null)
            {
                // Stored under the same normalized key read at the start. An indexer write
                // replaces any existing entry, so when two resolutions of one key run at the same
                // time, the last writer's result stays.
                _cacheResolucion[(empresaId, def.Codigo, oficinaNorm, serial)] = new ConfiguracionResueltaImpresionDTO
                {
                    DocumentoCodigo = dtoRet.DocumentoCodigo,
                    Perfil = dtoRet.Perfil.Clonar(),
                    NivelPrecedencia = dtoRet.NivelPrecedencia,
                    NivelOrigen = dtoRet.NivelOrigen,
                    ImpresoraFisicaResuelta = dtoRet.ImpresoraFisicaResuelta,
                    RequiereDialogoImpresora = dtoRet.RequiereDialogoImpresora,
                    ImpresoraDisponible = dtoRet.ImpresoraDisponible,
                    MensajeImpresora = dtoRet.MensajeImpresora
                };
            }

            return dtoRet;
        }

        /// <summary>
        /// Obtiene y resuelve las configuraciones en cascada de todos los documentos (ideal para UI DataGrid).
        /// </summary>
        public static List<ConfiguracionResueltaImpresionDTO> ListarPerfilesEmpresa(IDataBD? db, int empresaId, int oficinaId = 0, string serialEquipo = "")
        {
            // Resolves every catalogue document in Orden order with the same company, office and
            // serial, one ResolverConfiguracionDocumento call each. No provider is passed, so
            // cached results are reused. A non-positive company id makes the resolver throw on the
            // first document.
            var list = new List<ConfiguracionResueltaImpresionDTO>();
            var catalogo = CatalogoDocumentosImpresion.Todos.OrderBy(d => d.Orden).ToList();

            foreach (var def in catalogo)
            {
                var resuelto = ResolverConfiguracionDocumento(db, def.Codigo, empresaId, oficinaId, serialEquipo);
                list.Add(resuelto);
            }
            return list;
        }

        /// <summary>
        /// Obtiene un perfil de documento específico a un alcance determinado (Empresa, Oficina o Equipo),
        /// devolviendo uno clonado con valores por defecto si el registro aún no existe.
        /// </summary>
        public static PerfilDocumentoImpresionDTO ObtenerPerfilParaEdicion(IDataBD? db, int empresaId, int oficinaId, string serialEquipo, string documentoCodigo, AlcanceConfiguracionImpresion alcance)
        {
            // Returns the profile stored exactly at the requested scope. When none exists, it
            // returns a profile shaped for that scope, for an editor to load.
            var serialNorm = NormalizarSerial(serialEquipo);
            // Scope mapping: Empresa gives office 0 and an empty serial; Equipo keeps the office
            // and the normalized serial; any other scope keeps the office with an empty serial.
            // Example: office 3, serial "AB-1" and scope Equipo target (3, "AB1").
            int targetOfi = alcance == AlcanceConfiguracionImpresion.Empresa ? 0 : Math.Max(0, oficinaId);
            string targetSerial = alcance == AlcanceConfiguracionImpresion.Equipo ? serialNorm : string.Empty;

            var candidatos = ConsultarPerfilesCandidatosBD(db, empresaId, documentoCodigo, targetOfi, targetSerial);
            // The query also returns broader rows, so the exact office-and-serial match selects
            // the row of this scope only; a broader row is never returned as if it were stored
            // here.
            var existe = candidatos.FirstOrDefault(p => p.OficinaId == targetOfi && string.Equals(p.SerialEquipo, targetSerial, StringComparison.OrdinalIgnoreCase));

            // An existing row is normalized in place only when its code is in the catalogue; a row
            // with an unknown code is returned as read.
            if (existe != null)
            {
                var defExiste = CatalogoDocumentosImpresion.ObtenerPorCodigo(documentoCodigo);
                if (defExiste != null)
                {
                    NormalizarYProtegerPerfil(existe, defExiste);
                }
                return existe;
            }

            // Si no existe exactamente a este nivel, resolvemos la cascada y devolvemos una copia con el alcance solicitado
            var resuelto = ResolverConfiguracionDocumento(db, documentoCodigo, empresaId, oficinaId, serialNorm);
            // With nothing stored at this scope, the full cascade is resolved for the caller's
            // real office and serial. The result is cloned and relabelled with the target scope.
            // Unico is set to 0, so the clone carries no row identity from the profile it was
            // copied from.
            var clon = resuelto.Perfil.Clonar();
            clon.OficinaId = targetOfi;
            clon.SerialEquipo = targetSerial;
            clon.Unico = 0;
            return clon;
        }

        /// <summary>
        /// Guarda (INSERT/UPDATE) un perfil de impresión de documento a nivel de Empresa General, de una Oficina o de un Equipo específico.
        /// </summary>
        public static void GuardarPerfilDocumento(IDataBD? db, ContextoAutorizacionImpresion? ctx, PerfilDocumentoImpresionDTO? perfil, AlcanceConfiguracionImpresion alcance)
        {
            // Upserts a document profile at the chosen scope. After validation and
            // IMPRESION_CONFIG_EDITAR, the profile is cloned, rescoped and compared with the
            // currently resolved profile to decide which further permissions apply. It is then
            // written, mirrored into legacy variables and audited in one transaction.
            if (db == null) throw new ArgumentNullException(nameof(db));
            if (ctx == null) throw new ArgumentNullException(nameof(ctx));
            if (perfil == null) throw new ArgumentNullException(nameof(perfil));
            if (ctx.EmpresaId <= 0) throw new ArgumentOutOfRangeException(nameof(ctx));

            // Validar seguridad de administración de formatos
            ImpresionAutorizacionBLL.ExigirPermiso(db, ctx, "IMPRESION_CONFIG_EDITAR");

            // The document code must exist in the catalogue. The stored code is replaced by
            // def.Codigo, so it matches the catalogue's form.
            var def = CatalogoDocumentosImpresion.ObtenerPorCodigo(perfil.DocumentoCodigo)
                      ?? throw new ArgumentException($"Tipo de documento no reconocido: '{perfil.DocumentoCodigo}'.");

            // Clonamos y normalizamos
            var perfilAGuardar = perfil.Clonar();
            // The company comes from the context, not from the incoming profile, so a profile
            // cannot be saved under another company id.
            perfilAGuardar.EmpresaId = ctx.EmpresaId;
            perfilAGuardar.DocumentoCodigo = def.Codigo;

            // Serial precedence matches the other saves: the profile's serial, otherwise the
            // context's, normalized either way.
            var serialAUsar = NormalizarSerial(!string.IsNullOrWhiteSpace(perfilAGuardar.SerialEquipo) ? perfilAGuardar.SerialEquipo : ctx.SerialEquipo);

            // Empresa stores office 0; every other scope uses the context office floored at 0, and
            // only Equipo keeps the serial. The office set on the incoming profile is ignored.
            perfilAGuardar.OficinaId = alcance == AlcanceConfiguracionImpresion.Empresa ? 0 : Math.Max(0, ctx.OficinaId);
            perfilAGuardar.SerialEquipo = alcance == AlcanceConfiguracionImpresion.Equipo ? serialAUsar : string.Empty;

            NormalizarYProtegerPerfil(perfilAGuardar, def);

            // The previous value is what the cascade currently yields for the context office and
            // serial. It may come from a broader scope or from legacy variables rather than from
            // the row being written.
            var resueltoPrevio = ResolverConfiguracionDocumento(db, def.Codigo, ctx.EmpresaId, ctx.OficinaId, serialAUsar);
            var perfilAnterior = resueltoPrevio.Perfil;

            // A change of copies needs IMPRESION_COPIAS_CONFIGURAR, and any change counted by
            // HuboCambioVisualOFormato needs IMPRESION_FORMATOS_ADMINISTRAR. Both checks run
            // before the transaction opens.
            if (perfilAGuardar.Copias != perfilAnterior.Copias)
            {
                ImpresionAutorizacionBLL.ExigirPermiso(db, ctx, "IMPRESION_COPIAS_CONFIGURAR");
            }

            if (HuboCambioVisualOFormato(perfilAnterior, perfilAGuardar))
            {
                ImpresionAutorizacionBLL.ExigirPermiso(db, ctx, "IMPRESION_FORMATOS_ADMINISTRAR");
            }

            bool transaccionIniciada = false;
            try
            {
                db.IniciarTransaccion();
                transaccionIniciada = true;

                // A blank user becomes "SYSTEM"; otherwise the name is trimmed and cut to 50
                // characters, the same rule used for variables and comanda rows.
                string autor = string.IsNullOrWhiteSpace(ctx.NombreUsuario) ? "SYSTEM" : Truncar(ctx.NombreUsuario.Trim(), 50);

                // Text parameters are truncated to the column sizes: serial 80, printer 150,
                // header and thanks 250, footer 300, font 50. Booleans go as 1/0, and enums go as
                // the upper-case codes that the Parsear* helpers read back.
                var paramsUpsert = new List<Parametro>
                {
                    new Parametro("@EmpresaId", perfilAGuardar.EmpresaId),
                    new Parametro("@OficinaId", perfilAGuardar.OficinaId),
                    new Parametro("@SerialEquipo", Truncar(perfilAGuardar.SerialEquipo, 80)),
                    new Parametro("@DocumentoCodigo", perfilAGuardar.DocumentoCodigo),
                    new Parametro("@Habilitado", perfilAGuardar.Habilitado ? 1 : 0),
                    new Parametro("@ImpresionAutomatica", perfilAGuardar.ImpresionAutomatica ? 1 : 0),
                    new Parametro("@ImpresoraNombre", Truncar(perfilAGuardar.ImpresoraNombre, 150)),
                    new Parametro("@MetodoImpresion", (int)perfilAGuardar.Metodo),
                    new Parametro("@FormatoCodigo", ConvertirFormatoASql(perfilAGuardar.Formato)),
                    new Parametro("@Copias", perfilAGuardar.Copias),
                    new Parametro("@MostrarLogo", perfilAGuardar.MostrarLogo ? 1 : 0),
                    new Parametro("@LogoTamano", ConvertirTamanoLogoASql(perfilAGuardar.LogoTamano)),
                    new Parametro("@LogoAlineacion", ConvertirAlineacionASql(perfilAGuardar.LogoAlineacion)),
                    new Parametro("@MostrarNombreComercial", perfilAGuardar.MostrarNombreComercial ? 1 : 0),
                    new Parametro("@MostrarInfoOficina", perfilAGuardar.MostrarInfoOficina ? 1 : 0),
                    new Parametro("@MostrarDireccionContacto", perfilAGuardar.MostrarDireccionContacto ? 1 : 0),
                    new Parametro("@MensajeEncabezado", Truncar(perfilAGuardar.MensajeEncabezado, 250)),
                    new Parametro("@MensajeAgradecimiento", Truncar(perfilAGuardar.MensajeAgradecimiento, 250)),
                    new Parametro("@MensajePie", Truncar(perfilAGuardar.MensajePie, 300)),
                    new Parametro("@AnchoPapelMm", perfilAGuardar.AnchoPapelMm),
                    new Parametro("@MargenIzquierdoMm", perfilAGuardar.MargenIzquierdoMm),
                    new Parametro("@MargenSuperiorMm", perfilAGuardar.MargenSuperiorMm),
                    new Parametro("@MargenDerechoMm", perfilAGuardar.MargenDerechoMm),
                    new Parametro("@MargenInferiorMm", perfilAGuardar.MargenInferiorMm),
                    new Parametro("@FuenteNombre", Truncar(perfilAGuardar.FuenteNombre, 50)),
                    new Parametro("@FuenteTamano", perfilAGuardar.FuenteTamano),
                    new Parametro("@AlineacionEncabezado", ConvertirAlineacionASql(perfilAGuardar.AlineacionEncabezado)),
                    new Parametro("@SeparadorEstilo", ConvertirSeparadorASql(perfilAGuardar.SeparadorEstilo)),
                    new Parametro("@Usuario", autor)
                };

                // IF EXISTS ... UPDATE ELSE INSERT, keyed by company, office, serial and document
                // code. Updates set Modificado_Por and Fecha_Modificado; inserts set
                // Adicionado_Por and Fecha_Adicionado. Both dates use dbo.GetFechaHora().
                db.EjecutarSQL(@"
                    IF EXISTS (
                        SELECT 1 FROM dbo.TIMPRESION_PERFIL_DOCUMENTO
                        WHERE Empresa_Id = @EmpresaId
                          AND Oficina_Id = @OficinaId
                          AND Serial_Equipo = @SerialEquipo
                          AND Documento_Codigo = @DocumentoCodigo
                    )
                    BEGIN
                        UPDATE dbo.TIMPRESION_PERFIL_DOCUMENTO
                        SET
                            Habilitado                 = @Habilitado,
                            Impresion_Automatica       = @ImpresionAutomatica,
                            Impresora_Nombre           = @ImpresoraNombre,
                            Metodo_Impresion           = @MetodoImpresion,
                            Formato_Codigo             = @FormatoCodigo,
                            Copias                     = @Copias,
                            Mostrar_Logo               = @MostrarLogo,
                            Logo_Tamano                = @LogoTamano,
                            Logo_Alineacion            = @LogoAlineacion,
                            Mostrar_Nombre_Comercial   = @MostrarNombreComercial,
                            Mostrar_Info_Oficina       = @MostrarInfoOficina,
                            Mostrar_Direccion_Contacto = @MostrarDireccionContacto,
                            Mensaje_Encabezado         = @MensajeEncabezado,
                            Mensaje_Agradecimiento     = @MensajeAgradecimiento,
                            Mensaje_Pie                = @MensajePie,
                            Ancho_Papel_Mm             = @AnchoPapelMm,
                            Margen_Izquierdo_Mm        = @MargenIzquierdoMm,
                            Margen_Superior_Mm         = @MargenSuperiorMm,
                            Margen_Derecho_Mm          = @MargenDerechoMm,
                            Margen_Inferior_Mm         = @MargenInferiorMm,
                            Fuente_Nombre              = @FuenteNombre,
                            Fuente_Tamano              = @FuenteTamano,
                            Alineacion_Encabezado      = @AlineacionEncabezado,
                            Separador_Estilo           = @SeparadorEstilo,
                            Modificado_Por             = @Usuario,
                            Fecha_Modificado           = dbo.GetFechaHora()
                        WHERE Empresa_Id = @EmpresaId
                          AND Oficina_Id = @OficinaId
                          AND Serial_Equipo = @SerialEquipo
                          AND Documento_Codigo = @DocumentoCodigo;
                    END
                    ELSE
                    BEGIN
                        INSERT INTO dbo.TIMPRESION_PERFIL_DOCUMENTO
                        (
                            Empresa_Id, Oficina_Id, Serial_Equipo, Documento_Codigo,
                            Habilitado, Impresion_Automatica, Impresora_Nombre, Metodo_Impresion, Formato_Codigo, Copias,
                            Mostrar_Logo, Logo_Tamano, Logo_Alineacion, Mostrar_Nombre_Comercial, Mostrar_Info_Oficina, Mostrar_Direccion_Contacto,
                            Mensaje_Encabezado, Mensaje_Agradecimiento, Mensaje_Pie, Ancho_Papel_Mm,
                            Margen_Izquierdo_Mm, Margen_Superior_Mm, Margen_Derecho_Mm, Margen_Inferior_Mm,
                            Fuente_Nombre, Fuente_Tamano, Alineacion_Encabezado, Separador_Estilo,
                            Adicionado_Por, Fecha_Adicionado
                        )
                        VALUES
                        (
                            @EmpresaId, @OficinaId, @SerialEquipo, @DocumentoCodigo,
                            @Habilitado, @ImpresionAutomatica, @ImpresoraNombre, @MetodoImpresion, @FormatoCodigo, @Copias,
                            @MostrarLogo, @LogoTamano, @LogoAlineacion, @MostrarNombreComercial, @MostrarInfoOficina, @MostrarDireccionContacto,
                            @MensajeEncabezado, @MensajeAgradecimiento, @MensajePie, @AnchoPapelMm,
                            @MargenIzquierdoMm, @MargenSuperiorMm, @MargenDerechoMm, @MargenInferiorMm,
                            @FuenteNombre, @FuenteTamano, @AlineacionEncabezado, @SeparadorEstilo,
                            @Usuario, dbo.GetFechaHora()
                        );
                    END",
                    paramsUpsert);

                // Sincronizar llaves compactas en TSISTEMA_VARIABLES para compatibilidad backwards y rápida propagación a cajas legacy
                SincronizarVariablesCompactasDocumento(db, ctx, perfilAGuardar, alcance);

                // The audit stores a compact before/after summary of printer, method number,
                // format, copies and width. Other visual fields changed in the same save do not
                // appear in these strings.
                ImpresionAuditoriaService.RegistrarEvento(db, new AuditoriaImpresionDTO
                {
                    EmpresaId = ctx.EmpresaId,
                    OficinaId = perfilAGuardar.OficinaId,
                    SerialEquipo = perfilAGuardar.SerialEquipo,
                    EstacionPC = ctx.EstacionPC,
                    TipoEvento = "PERFIL_DOCUMENTO",
                    DocumentoCodigo = perfilAGuardar.DocumentoCodigo,
                    CampoClave = "ALCANCE_" + alcance.ToString().ToUpperInvariant(),
                    ValorAnterior = $"Imp={perfilAnterior.ImpresoraNombre};Met={(int)perfilAnterior.Metodo};Fmt={perfilAnterior.Formato};Cop={perfilAnterior.Copias};Ancho={perfilAnterior.AnchoPapelMm}",
                    ValorNuevo = $"Imp={perfilAGuardar.ImpresoraNombre};Met={(int)perfilAGuardar.Metodo};Fmt={perfilAGuardar.Formato};Cop={perfilAGuardar.Copias};Ancho={perfilAGuardar.AnchoPapelMm}",
                    Usuario = ctx.NombreUsuario,
                    Detalle = $"Guardado perfil '{def.Nombre}' con alcance {alcance}."
                });

                db.ConfirmarTransaccion();
                InvalidarCache(ctx.EmpresaId);
                OnConfiguracionImpresionActualizada?.Invoke(ctx.EmpresaId);
            }
            catch
            {
                if (transaccionIniciada)
                {
                    try { db.CancelarTransaccion(); } catch { }
                }
                throw;
            }
        }

        // =====================================================================
        // API: GESTIÓN DE COMANDAS (TIMPRESION_COMANDA_CONFIG)
        // =====================================================================

        public static ConfiguracionComandaDTO ObtenerConfiguracionComandas(IDataBD? db, int empresaId, int oficinaId = 0, string serialEquipo = "")
        {
            // Returns the comanda configuration of the most specific stored scope, or one built
            // from legacy variables when no row fits. A station list is attached in either case.
            if (empresaId <= 0)
                throw new ArgumentOutOfRangeException(nameof(empresaId));

            var serialNorm = NormalizarSerial(serialEquipo);
            int oficinaNorm = Math.Max(0, oficinaId);

            ConfiguracionComandaDTO? configDB = null;

            // Without a database the table is skipped, and the legacy branch below produces a
            // disabled configuration with 1 copy and printer "DEFAULT".
            if (db != null)
            {
                try
                {
                    // Búsqueda en cascada
                    var dtConf = db.GetSQL(@"
                        SELECT
                            Unico, Empresa_Id, Oficina_Id, Serial_Equipo, Habilitada, Copias,
                            Evento_Disparo, Impresora_Predeterminada, Mostrar_Codigo_Producto,
                            Resaltar_Cantidades, Mostrar_Observaciones, Mostrar_Cliente, Mostrar_Cajero,
                            Evitar_Duplicados, Permitir_Reimpresion_Autorizada
                        FROM dbo.TIMPRESION_COMANDA_CONFIG WITH (NOLOCK)
                        WHERE Empresa_Id = @EmpresaId
                          AND (Oficina_Id = @OficinaId OR Oficina_Id = 0)
                          AND (Serial_Equipo = @SerialEquipo OR Serial_Equipo = '')",
                        new List<Parametro>
                        {
                            new Parametro("@EmpresaId", empresaId),
                            new Parametro("@OficinaId", oficinaNorm),
                            new Parametro("@SerialEquipo", serialNorm)
                        });

                    // SeleccionarFilaPorAlcance keeps the returned row with the lowest scope
                    // priority: office plus serial, then serial, then office, then company-wide.
                    if (dtConf != null && dtConf.Rows.Count > 0)
                    {
                        // Selección por prioridad de alcance: Oficina+Serial (1), Serial (2), Oficina (3), Global (4)
                        var bestRow = SeleccionarFilaPorAlcance(dtConf, oficinaNorm, serialNorm);
                        if (bestRow != null)
                        {
                            // OficinaId and SerialEquipo come from the chosen row, not from the
                            // request, so a company-wide row reports office 0 and an empty serial;
                            // the station lookup later uses these row values. Copies are clamped
                            // to 1-10, and each missing column falls back to the default given
                            // beside it.
                            configDB = new ConfiguracionComandaDTO
                            {
                                EmpresaId = empresaId,
                                OficinaId = LeerIntRow(bestRow, "Oficina_Id", 0),
                                SerialEquipo = LeerStringRow(bestRow, "Serial_Equipo", string.Empty),
                                Habilitada = LeerBoolRow(bestRow, "Habilitada", false),
                                Copias = Math.Clamp(LeerIntRow(bestRow, "Copias", 1), 1, 10),
                                EventoDisparo = LeerStringRow(bestRow, "Evento_Disparo", "AL_FACTURAR"),
                                ImpresoraPredeterminada = LeerStringRow(bestRow, "Impresora_Predeterminada", "DEFAULT"),
                                MostrarCodigoProducto = LeerBoolRow(bestRow, "Mostrar_Codigo_Producto", true),
                                ResaltarCantidades = LeerBoolRow(bestRow, "Resaltar_Cantidades", true),
                                MostrarObservaciones = LeerBoolRow(bestRow, "Mostrar_Observaciones", true),
                                MostrarCliente = LeerBoolRow(bestRow, "Mostrar_Cliente", true),
                                MostrarCajero = LeerBoolRow(bestRow, "Mostrar_Cajero", true),
                                EvitarDuplicados = LeerBoolRow(bestRow, "Evitar_Duplicados", true),
                                PermitirReimpresionAutorizada = LeerBoolRow(bestRow, "Permitir_Reimpresion_Autorizada", true)
                            };
                        }
                    }
                }
                catch (Exception ex) when (ImpresionAuditoriaService.EsErrorObjetoInexistente(ex))
                {
                    // Tabla no existe
                }
                catch (Exception ex)
                {
                    // A missing table is ignored silently and any other failure is logged. In both
                    // cases configDB stays null and the legacy branch takes over instead of the
                    // error reaching the caller.
                    VelreFenDAL.Logging.ERPLogger.LogError(ex, "ImpresionConfigService.ObtenerConfiguracionComandas", string.Empty, empresaId);
                }
            }

            if (configDB == null)
            {
                // Fallback legacy con variables de sistema FACTURA_IMPRIME_COMANDA_TICKET
                bool habLegacy = db != null && (LeerBoolVariable(db, empresaId, "FACTURA_IMPRIME_COMANDA_TICKET", false) || LeerBoolVariable(db, empresaId, "IMP_COMANDA_HABILITADA", false));
                // Comandas are enabled when either FACTURA_IMPRIME_COMANDA_TICKET or
                // IMP_COMANDA_HABILITADA reads true. Copies come only from IMP_COMANDA_COPIAS,
                // with no secondary key, and a blank FACTURA_IMP_COMANDA_NOMBRE becomes "DEFAULT".
                // Fields not set here keep the DTO's own initial values.
                int copiasLegacy = db != null ? LeerCopiasDesdeVariables(db, empresaId, "IMP_COMANDA_COPIAS", null, 1) : 1;
                string impLegacy = db != null ? LeerCadenaVariable(db, empresaId, "FACTURA_IMP_COMANDA_NOMBRE") : string.Empty;
                if (string.IsNullOrWhiteSpace(impLegacy)) impLegacy = "DEFAULT";

                configDB = new ConfiguracionComandaDTO
                {
                    EmpresaId = empresaId,
                    OficinaId = oficinaNorm,
                    SerialEquipo = serialNorm,
                    Habilitada = habLegacy,
                    Copias = copiasLegacy,
                    EventoDisparo = "AL_FACTURAR",
                    ImpresoraPredeterminada = impLegacy
                };
            }

            // Consultar estaciones asociadas
            configDB.Estaciones = ConsultarEstacionesComanda(db, empresaId, configDB.OficinaId, configDB.SerialEquipo, configDB.ImpresoraPredeterminada, configDB.Copias);

            // Estaciones were filled by ConsultarEstacionesComanda using the scope stored on
            // configDB, with its printer and copies as the defaults for stations that lack them.
            return configDB;
        }

        /// <summary>
        /// Guarda la configuración de comandas y sus estaciones impresoras de cocina.
        /// Sincroniza las variables compactas a TSISTEMA_VARIABLES (FACTURA_IMPRIME_COMANDA_TICKET, IMP_COMANDA_COPIAS).
        /// </summary>
        public static void GuardarConfiguracionComandas(IDataBD? db, ContextoAutorizacionImpresion? ctx, ConfiguracionComandaDTO? dto, AlcanceConfiguracionImpresion alcance = AlcanceConfiguracionImpresion.Empresa)
        {
            // Saves the comanda row and its stations for the chosen scope, then updates four
            // company-wide legacy variables whatever the scope, all in one transaction.
            if (db == null) throw new ArgumentNullException(nameof(db));
            if (ctx == null) throw new ArgumentNullException(nameof(ctx));
            if (dto == null) throw new ArgumentNullException(nameof(dto));
            if (ctx.EmpresaId <= 0) throw new ArgumentOutOfRangeException(nameof(ctx));

            // Validar seguridad
            ImpresionAutorizacionBLL.ExigirPermiso(db, ctx, "IMPRESION_COMANDAS_CONFIGURAR");

            var serialAUsar = NormalizarSerial(!string.IsNullOrWhiteSpace(dto.SerialEquipo) ? dto.SerialEquipo : ctx.SerialEquipo);
            // The previous configuration is read before the transaction, for the copies permission
            // check and the audit summary.
            var configAnterior = ObtenerConfiguracionComandas(db, ctx.EmpresaId, ctx.OficinaId, serialAUsar);

            int copiasNorm = Math.Clamp(dto.Copias, 1, 10);
            // The copies permission is needed when the main copy count changes, or when any
            // submitted station's clamped copies differ from the new main count. Example: main
            // count 2 unchanged and one station with 1 copy still demands
            // IMPRESION_COPIAS_CONFIGURAR.
            bool hubiereCambioCopias = copiasNorm != configAnterior.Copias || (dto.Estaciones?.Any(e => Math.Clamp(e.Copias, 1, 10) != copiasNorm) ?? false);
            if (hubiereCambioCopias)
            {
                ImpresionAutorizacionBLL.ExigirPermiso(db, ctx, "IMPRESION_COPIAS_CONFIGURAR");
            }

            // Same scope mapping as document profiles: Empresa writes office 0, other scopes write
            // the context office, and only Equipo keeps the serial.
            int targetOfi = alcance == AlcanceConfiguracionImpresion.Empresa ? 0 : Math.Max(0, ctx.OficinaId);
            string targetSerial = alcance == AlcanceConfiguracionImpresion.Equipo ? serialAUsar : string.Empty;

            string impNorm = string.IsNullOrWhiteSpace(dto.ImpresoraPredeterminada) ? "DEFAULT" : Truncar(dto.ImpresoraPredeterminada.Trim(), 150);
            // The event code is trimmed, upper-cased and cut to 30 characters; a blank one becomes
            // "AL_FACTURAR".
            string eventoNorm = string.IsNullOrWhiteSpace(dto.EventoDisparo) ? "AL_FACTURAR" : Truncar(dto.EventoDisparo.Trim().ToUpperInvariant(), 30);
            string autor = string.IsNullOrWhiteSpace(ctx.NombreUsuario) ? "SYSTEM" : Truncar(ctx.NombreUsuario.Trim(), 50);

            bool transaccionIniciada = false;
            try
            {
                db.IniciarTransaccion();
                transaccionIniciada = true;

                // 1. Upsert en TIMPRESION_COMANDA_CONFIG
                db.EjecutarSQL(@"
                    IF EXISTS (
                        SELECT 1 FROM dbo.TIMPRESION_COMANDA_CONFIG
                        WHERE Empresa_Id = @EmpresaId AND Oficina_Id = @OficinaId AND Serial_Equipo = @SerialEquipo
                    )
                    BEGIN
                        UPDATE dbo.TIMPRESION_COMANDA_CONFIG
                        SET
                            Habilitada                      = @Habilitada,
                            Copias                          = @Copias,
                            Evento_Disparo                  = @EventoDisparo,
                            Impresora_Predeterminada        = @ImpresoraPredeterminada,
                            Mostrar_Codigo_Producto         = @MostrarCodigo,
                            Resaltar_Cantidades             = @ResaltarCantidades,
                            Mostrar_Observaciones           = @MostrarObservaciones,
                            Mostrar_Cliente                 = @MostrarCliente,
                            Mostrar_Cajero                  = @MostrarCajero,
                            Evitar_Duplicados               = @EvitarDuplicados,
                            Permitir_Reimpresion_Autorizada = @PermitirReimpresion,
                            Modificado_Por                  = @Usuario,
                            Fecha_Modificado                = dbo.GetFechaHora()
                        WHERE Empresa_Id = @EmpresaId AND Oficina_Id = @OficinaId AND Serial_Equipo = @SerialEquipo;
                    END
                    ELSE
                    BEGIN
                        INSERT INTO dbo.TIMPRESION_COMANDA_CONFIG
                        (
                            Empresa_Id, Oficina_Id, Serial_Equipo, Habilitada, Copias, Evento_Disparo, Impresora_Predeterminada,
                            Mostrar_Codigo_Producto, Resaltar_Cantidades, Mostrar_Observaciones, Mostrar_Cliente, Mostrar_Cajero,
                            Evitar_Duplicados, Permitir_Reimpresion_Autorizada, Adicionado_Por, Fecha_Adicionado
                        )
                        VALUES
                        (
                            @EmpresaId, @OficinaId, @SerialEquipo, @Habilitada, @Copias, @EventoDisparo, @ImpresoraPredeterminada,
                            @MostrarCodigo, @ResaltarCantidades, @MostrarObservaciones, @MostrarCliente, @MostrarCajero,
                            @EvitarDuplicados, @PermitirReimpresion, @Usuario, dbo.GetFechaHora()
                        );
                    END",
                    new List<Parametro>
                    {
                        new Parametro("@EmpresaId", ctx.EmpresaId),
                        new Parametro("@OficinaId", targetOfi),
                        new Parametro("@SerialEquipo", targetSerial),
                        new Parametro("@Habilitada", dto.Habilitada ? 1 : 0),
                        new Parametro("@Copias", copiasNorm),
                        new Parametro("@EventoDisparo", eventoNorm),
                        new Parametro("@ImpresoraPredeterminada", impNorm),
                        new Parametro("@MostrarCodigo", dto.MostrarCodigoProducto ? 1 : 0),
                        new Parametro("@ResaltarCantidades", dto.ResaltarCantidades ? 1 : 0),
                        new Parametro("@MostrarObservaciones", dto.MostrarObservaciones ? 1 : 0),
                        new Parametro("@MostrarCliente", dto.MostrarCliente ? 1 : 0),
                        new Parametro("@MostrarCajero", dto.MostrarCajero ? 1 : 0),
                        new Parametro("@EvitarDuplicados", dto.EvitarDuplicados ? 1 : 0),
                        new Parametro("@PermitirReimpresion", dto.PermitirReimpresionAutorizada ? 1 : 0),
                        new Parametro("@Usuario", autor)
                    });

                // 2. Guardar estaciones asociadas
                if (dto.Estaciones != null)
                {
                    // Stations with a blank code are skipped. Each remaining station is upserted
                    // by company, office, serial and upper-cased code. Nothing is deleted, so
                    // stations stored earlier but absent from this list are left as they are.
                    foreach (var est in dto.Estaciones.Where(e => !string.IsNullOrWhiteSpace(e.EstacionCodigo)))
                    {
                        // A blank name falls back to the station code, a blank printer falls back
                        // to the normalized main printer, and copies are clamped to 1-10 before
                        // the texts are truncated to the column sizes.
                        db.EjecutarSQL(@"
                        IF EXISTS (
                            SELECT 1 FROM dbo.TIMPRESION_COMANDA_ESTACION
                            WHERE Empresa_Id = @EmpresaId AND Oficina_Id = @OficinaId AND Serial_Equipo = @SerialEquipo AND Estacion_Codigo = @EstacionCodigo
                        )
                        BEGIN
                            UPDATE dbo.TIMPRESION_COMANDA_ESTACION
                            SET
                                Estacion_Nombre  = @EstacionNombre,
                                Impresora_Nombre = @ImpresoraNombre,
                                Copias           = @Copias,
                                EsActivo         = @EsActivo,
                                Modificado_Por   = @Usuario,
                                Fecha_Modificado = dbo.GetFechaHora()
                            WHERE Empresa_Id = @EmpresaId AND Oficina_Id = @OficinaId AND Serial_Equipo = @SerialEquipo AND Estacion_Codigo = @EstacionCodigo;
                        END
                        ELSE
                        BEGIN
                            INSERT INTO dbo.TIMPRESION_COMANDA_ESTACION
                            (
                                Empresa_Id, Oficina_Id, Serial_Equipo, Estacion_Codigo, Estacion_Nombre,
                                Impresora_Nombre, Copias, EsActivo, Adicionado_Por, Fecha_Adicionado
                            )
                            VALUES
                            (
                                @EmpresaId, @OficinaId, @SerialEquipo, @EstacionCodigo, @EstacionNombre,
                                @ImpresoraNombre, @Copias, @EsActivo, @Usuario, dbo.GetFechaHora()
                            );
                        END",
                        new List<Parametro>
                        {
                            new Parametro("@EmpresaId", ctx.EmpresaId),
                            new Parametro("@OficinaId", targetOfi),
                            new Parametro("@SerialEquipo", targetSerial),
                            new Parametro("@EstacionCodigo", Truncar(est.EstacionCodigo.Trim().ToUpperInvariant(), 30)),
                            new Parametro("@EstacionNombre", Truncar(string.IsNullOrWhiteSpace(est.EstacionNombre) ? est.EstacionCodigo : est.EstacionNombre.Trim(), 80)),
                            new Parametro("@ImpresoraNombre", Truncar(string.IsNullOrWhiteSpace(est.ImpresoraNombre) ? impNorm : est.ImpresoraNombre.Trim(), 150)),
                            new Parametro("@Copias", Math.Clamp(est.Copias, 1, 10)),
                            new Parametro("@EsActivo", est.EsActivo ? 1 : 0),
                            new Parametro("@Usuario", autor)
                        });
                    }
                }

                // 3. Propagar llaves globales a TSISTEMA_VARIABLES para compatibilidad
                GuardarVariableSistema(db, ctx.EmpresaId, "IMP_COMANDA_HABILITADA", (dto.Habilitada ? "1" : "0"), "Activacion comandas", ctx.NombreUsuario);
                // These variables are written for every scope, so an office or equipment save also
                // changes the company-wide values read by the legacy fallback in
                // ObtenerConfiguracionComandas.
                GuardarVariableSistema(db, ctx.EmpresaId, "FACTURA_IMPRIME_COMANDA_TICKET", (dto.Habilitada ? "1" : "0"), "Comanda al facturar", ctx.NombreUsuario);
                GuardarVariableSistema(db, ctx.EmpresaId, "IMP_COMANDA_COPIAS", copiasNorm.ToString(CultureInfo.InvariantCulture), "Copias de comanda", ctx.NombreUsuario);
                GuardarVariableSistema(db, ctx.EmpresaId, "FACTURA_IMP_COMANDA_NOMBRE", impNorm, "Impresora predeterminada comanda", ctx.NombreUsuario);

                // The audit records the enabled flag, copies and printer before and after, plus
                // the new event code. Station changes are not summarised.
                ImpresionAuditoriaService.RegistrarEvento(db, new AuditoriaImpresionDTO
                {
                    EmpresaId = ctx.EmpresaId,
                    OficinaId = targetOfi,
                    SerialEquipo = targetSerial,
                    EstacionPC = ctx.EstacionPC,
                    TipoEvento = "COMANDA_CONFIG",
                    DocumentoCodigo = "COMANDA",
                    CampoClave = "COMANDAS",
                    ValorAnterior = $"Hab={configAnterior.Habilitada};Cop={configAnterior.Copias};Imp={configAnterior.ImpresoraPredeterminada}",
                    ValorNuevo = $"Hab={dto.Habilitada};Cop={copiasNorm};Imp={impNorm};Evento={eventoNorm}",
                    Usuario = ctx.NombreUsuario,
                    Detalle = $"Configuracion de comandas actualizada (alcance {alcance})."
                });

                db.ConfirmarTransaccion();
                InvalidarCache(ctx.EmpresaId);
                OnConfiguracionImpresionActualizada?.Invoke(ctx.EmpresaId);
            }
            catch
            {
                if (transaccionIniciada)
                {
                    try { db.CancelarTransaccion(); } catch { }
                }
                throw;
            }
        }

        /// <summary>
        /// Verifica de forma idempotente si una comanda de cocina debe imprimirse (anti-duplicados)
        /// o si se trata de una reimpresión autorizada.
        /// </summary>
        public static ResultadoIdempotenciaComandaDTO IntentarRegistrarEmisionComanda(IDataBD? db, ContextoAutorizacionImpresion? ctx, string documentoTipo, string documentoId, string estacionCodigo, bool esReimpresionSolicitada, bool evitarDuplicados = true)
        {
            // Decides whether a kitchen ticket may print. Reprint requests need
            // IMPRESION_REIMPRESION_AUTORIZAR and are allowed once that check has run. Otherwise,
            // when evitarDuplicados is true, a key already seen in memory or in
            // TIMPRESION_COMANDA_HISTORIAL blocks the print. Database work is skipped when db is
            // null, leaving only the memory cache.
            if (ctx == null) throw new ArgumentNullException(nameof(ctx));
            if (ctx.EmpresaId <= 0) throw new ArgumentOutOfRangeException(nameof(ctx));

            // Blank inputs take defaults, and the type and station are upper-cased; the id keeps
            // its case. Example: " factura ", "1234 " and an empty station build the key
            // "FACTURA:1234:COCINA".
            string docTipoNorm = string.IsNullOrWhiteSpace(documentoTipo) ? "FACTURA" : documentoTipo.Trim().ToUpperInvariant();
            string docIdNorm = string.IsNullOrWhiteSpace(documentoId) ? "0" : documentoId.Trim();
            string estacionNorm = string.IsNullOrWhiteSpace(estacionCodigo) ? "COCINA" : estacionCodigo.Trim().ToUpperInvariant();

            var hashKey = $"{docTipoNorm}:{docIdNorm}:{estacionNorm}";
            var cacheKey = (ctx.EmpresaId, hashKey);

            // 1. Solicitud de reimpresión autorizada
            if (esReimpresionSolicitada)
            {
                // The permission check runs before the counter changes, so a refused reprint
                // leaves the cache as it was. The AddOrUpdate that follows starts at 2 for an
                // unknown key, counting the earlier first print, and otherwise adds 1. After a
                // first print (1), two reprints give 2 and then 3, and the audit records cnt - 1
                // and cnt.
                ImpresionAutorizacionBLL.ExigirPermiso(db, ctx, "IMPRESION_REIMPRESION_AUTORIZAR");

                // Actualizar caché y BD
                int cnt = _cacheIdempotenciaComanda.AddOrUpdate(cacheKey, 2, (_, prev) => prev + 1);

                // History and audit rows are written only with a database. The history upsert adds
                // 1 to Total_Impresiones and marks the row as a reprint with its authoriser.
                if (db != null)
                {
                    RegistrarOActualizarHistorialComandaBD(db, ctx, docTipoNorm, docIdNorm, estacionNorm, hashKey, true);

                    // Auditar reimpresión
                    ImpresionAuditoriaService.RegistrarEvento(db, new AuditoriaImpresionDTO
                    {
                        EmpresaId = ctx.EmpresaId,
                        OficinaId = ctx.OficinaId,
                        SerialEquipo = ctx.SerialEquipo,
                        EstacionPC = ctx.EstacionPC,
                        TipoEvento = "COMANDA_REIMPRESION",
                        DocumentoCodigo = "COMANDA",
                        CampoClave = hashKey,
                        ValorAnterior = (cnt - 1).ToString(CultureInfo.InvariantCulture),
                        ValorNuevo = cnt.ToString(CultureInfo.InvariantCulture),
                        Usuario = ctx.NombreUsuario,
                        Detalle = $"Reimpresión autorizada de comanda para {docTipoNorm} #{docIdNorm} ({estacionNorm})."
                    });
                }

                return new ResultadoIdempotenciaComandaDTO
                {
                    PermitidoImprimir = true,
                    FueDuplicadoBloqueado = false,
                    EsReimpresionAutorizada = true,
                    Motivo = "Reimpresión de comanda autorizada y registrada en auditoría."
                };
            }

            // 2. Emisión inicial o verificación anti-duplicados
            if (evitarDuplicados)
            {
                // The database is queried only on a memory miss, for example after a process
                // restart. An unreadable history table counts as no earlier emission.
                bool yaExisteEnCache = _cacheIdempotenciaComanda.ContainsKey(cacheKey);
                bool yaExisteEnBD = !yaExisteEnCache && db != null && ExisteEmisionComandaEnBD(db, ctx.EmpresaId, hashKey);

                if (yaExisteEnCache || yaExisteEnBD)
                {
                    return new ResultadoIdempotenciaComandaDTO
                    {
                        PermitidoImprimir = false,
                        FueDuplicadoBloqueado = true,
                        EsReimpresionAutorizada = false,
                        Motivo = $"Emisión duplicada bloqueada para comanda {hashKey}. Use reimpresión autorizada si necesita otro ejemplar."
                    };
                }
            }

            // Registrar en caché de memoria
            _cacheIdempotenciaComanda[cacheKey] = 1;

            // Guardar/Actualizar en TIMPRESION_COMANDA_HISTORIAL
            if (db != null)
            {
                // The history upsert inserts a row with Total_Impresiones 1 for a new key, or adds
                // 1 to the existing row.
                RegistrarOActualizarHistorialComandaBD(db, ctx, docTipoNorm, docIdNorm, estacionNorm, hashKey, false);
            }

            // With evitarDuplicados false every non-reprint call reaches this point and is
            // reported as a first emission.
            return new ResultadoIdempotenciaComandaDTO
            {
                PermitidoImprimir = true,
                FueDuplicadoBloqueado = false,
                EsReimpresionAutorizada = false,
                Motivo = "Primera emisión de comanda registrada."
            };
        }

        // =====================================================================
        // API: INTEGRACIÓN OFICIAL EMPRESA, LOGO Y RDLC
        // =====================================================================

        public static DatosOficialesEmpresaDTO ObtenerDatosOficialesEmpresa(IDataBD? db, int empresaId, int oficinaId = 0)
        {
            // Starts from placeholder company and office data so printing has values even when
            // nothing is found. EmpresaId is floored at 1 and OficinaId at 0. Without a database,
            // or with a non-positive company id, the placeholders are returned unchanged.
            var dto = new DatosOficialesEmpresaDTO
            {
                EmpresaId = Math.Max(1, empresaId),
                OficinaId = Math.Max(0, oficinaId),
                NombreEmpresa = "EMPRESA DEMO",
                NombreComercialOSiglas = string.Empty,
                Rnc = "000000000",
                Slogan = string.Empty,
                MensajeFacturaEmpresa = string.Empty,
                NombreOficina = "OFICINA PRINCIPAL",
                DireccionOficina = "DIRECCIÓN NO CONFIGURADA",
                TelefonosOficina = "(000) 000-0000",
                EmailOficina = string.Empty
            };

            if (db == null || empresaId <= 0) return dto;

            try
            {
                // Each column replaces its placeholder only when present and not NULL. Siglas,
                // Slogan and Mensaje_Factura default to empty rather than to placeholders.
                var dtEmp = db.GetSQL(@"
                    SELECT TOP 1 Empresa_Id, RNC, Nombre, Siglas, Slogan, Mensaje_Factura
                    FROM dbo.TEMPRESAS WITH (NOLOCK)
                    WHERE Empresa_Id = @EmpresaId",
                    new List<Parametro> { new Parametro("@EmpresaId", empresaId) });

                if (dtEmp != null && dtEmp.Rows.Count > 0)
                {
                    var r = dtEmp.Rows[0];
                    dto.Rnc = LeerStringRow(r, "RNC", dto.Rnc);
                    dto.NombreEmpresa = LeerStringRow(r, "Nombre", dto.NombreEmpresa);
                    dto.NombreComercialOSiglas = LeerStringRow(r, "Siglas", string.Empty);
                    dto.Slogan = LeerStringRow(r, "Slogan", string.Empty);
                    dto.MensajeFacturaEmpresa = LeerStringRow(r, "Mensaje_Factura", string.Empty);
                }

                // With @OficinaId 0 or less, every active office qualifies; otherwise only the
                // requested office and principal ones do. Rows are ordered by exact id match, then
                // EsPrincipal, then lowest id, so a requested office that is missing or inactive
                // falls back to a principal office.
                var dtOfi = db.GetSQL(@"
                    SELECT TOP 1 Oficina_Id, Nombre, Direccion, Telefono1, Telefono2, EMail
                    FROM dbo.TEMPRESAS_OFICINAS WITH (NOLOCK)
                    WHERE Empresa_Id = @EmpresaId
                      AND EsActivo = 1
                      AND (@OficinaId <= 0 OR Oficina_Id = @OficinaId OR ISNULL(EsPrincipal, 0) = 1)
                    ORDER BY CASE WHEN Oficina_Id = @OficinaId THEN 0 ELSE 1 END,
                             CASE WHEN ISNULL(EsPrincipal, 0) = 1 THEN 0 ELSE 1 END,
                             Oficina_Id",
                    new List<Parametro>
                    {
                        new Parametro("@EmpresaId", empresaId),
                        new Parametro("@OficinaId", Math.Max(0, oficinaId))
                    });

                if (dtOfi != null && dtOfi.Rows.Count > 0)
                {
                    var r2 = dtOfi.Rows[0];
                    // The reported office id is that of the row actually chosen, which may differ
                    // from the one requested.
                    dto.OficinaId = LeerIntRow(r2, "Oficina_Id", oficinaId);
                    dto.NombreOficina = LeerStringRow(r2, "Nombre", dto.NombreOficina);
                    dto.DireccionOficina = LeerStringRow(r2, "Direccion", dto.DireccionOficina);
                    
                    string t1 = LeerStringRow(r2, "Telefono1", string.Empty);
                    string t2 = LeerStringRow(r2, "Telefono2", string.Empty);
                    // The phones are joined as "t1 / t2" only when the second is present;
                    // otherwise the first is used alone, even when it is empty.
                    dto.TelefonosOficina = string.IsNullOrWhiteSpace(t2) ? t1 : t1 + " / " + t2;
                    dto.EmailOficina = LeerStringRow(r2, "EMail", string.Empty);
                }
            }
            catch (Exception ex)
            {
                // Errors are logged, and whatever was filled before the failure is returned along
                // with the remaining placeholders.
                VelreFenDAL.Logging.ERPLogger.LogError(ex, "ImpresionConfigService.ObtenerDatosOficialesEmpresa", string.Empty, empresaId);
            }

            return dto;
        }

        public static Image? ObtenerLogoEmpresa(IDataBD? db, int empresaId)
        {
            // Returns null without a database, with a non-positive company id, when no logo is
            // found, or on any error.
            if (db == null || empresaId <= 0) return null;

            try
            {
                // 1. Nivel principal: servicio de logos de la empresa
                var dataDB = db as VelreFenDAL.DataDB;
                // When the IDataBD is a VelreFenDAL.DataDB, EmpresaLogoService's answer is
                // returned as is, even when null. The blob query below runs only for other IDataBD
                // implementations.
                if (dataDB != null)
                {
                    var logoSvc = new EmpresaLogoService(dataDB);
                    return logoSvc.ObtenerLogo(empresaId);
                }

                // 2. Nivel 2: Blob directo en TEMPRESAS.Logo_Data
                var dt = db.GetSQL("SELECT TOP 1 Logo_Data FROM dbo.TEMPRESAS WITH (NOLOCK) WHERE Empresa_Id = @EmpresaId",
                    new List<Parametro> { new Parametro("@EmpresaId", empresaId) });

                if (dt != null && dt.Rows.Count > 0)
                {
                    // The column is read with as byte[], so a NULL or non-binary value yields null
                    // and the method ends up returning null.
                    var rawBytes = dt.Rows[0]["Logo_Data"] as byte[];
                    if (rawBytes != null && rawBytes.Length > 0)
                    {
                        using (var ms = new System.IO.MemoryStream(rawBytes))
                        {
                            // Image.FromStream needs its stream for the whole lifetime of the
                            // image, so the image is copied into a new Bitmap before the stream
                            // and the original are disposed. The caller owns the returned image.
                            using (var original = System.Drawing.Image.FromStream(ms))
                            {
                                return new System.Drawing.Bitmap(original);
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                VelreFenDAL.Logging.ERPLogger.LogError(ex, "ImpresionConfigService.ObtenerLogoEmpresa", string.Empty, empresaId);
            }

            return null;
        }

        public static bool RequiereSelector(int metodoConfigurado)
        {
            // Returns true only for MetodoImpresion.SeleccionAlImprimir; callers pass the raw
            // method number.
            return metodoConfigurado == (int)MetodoImpresion.SeleccionAlImprimir;
        }

        /// <summary>
        /// Resuelve y construye las opciones predeterminadas para el Selector de Impresión Inteligente,
        /// combinando configuración de PC, caja, abrir cuadre caja o reimpresión según autorizaciones de usuario.
        /// </summary>
        public static OpcionesSelectorImpresionDTO ObtenerOpcionesSelector(IDataBD? db, ContextoAutorizacionImpresion? ctx, string documentoCodigo, bool esReimpresion = false, bool permitirTicket = true, bool permitirMatricial = true, bool soloVistaPrevia = false, IProveedorImpresorasWindows? proveedorImpresoras = null)
        {
            // Builds the selector's options from the resolved profile, the document's
            // capabilities, and the caller's flags and permissions. A non-positive company id in
            // the context is replaced by 1.
            if (ctx == null) throw new ArgumentNullException(nameof(ctx));
            int empresaId = ctx.EmpresaId > 0 ? ctx.EmpresaId : 1;

            // Unknown document codes fall back to FACTURA_VENTA, as in the resolver.
            var def = CatalogoDocumentosImpresion.ObtenerPorCodigo(documentoCodigo) ?? CatalogoDocumentosImpresion.ObtenerPorCodigo("FACTURA_VENTA")!;

            // 1. Resolver perfil documental en cascada de 4 niveles
            var resuelto = ResolverConfiguracionDocumento(db, def.Codigo, empresaId, ctx.OficinaId, ctx.SerialEquipo, proveedorImpresoras);
            // The provider is forwarded, so with a provider the resolution cache is bypassed and
            // the provider takes part in printer resolution.
            var perfil = resuelto.Perfil ?? new PerfilDocumentoImpresionDTO();

            // 2. Construir opciones iniciales
            var opcionesDevueltas = new OpcionesSelectorImpresionDTO
            {
                DocumentoCodigo = def.Codigo,
                DocumentoNombre = def.Nombre,
                EsReimpresion = esReimpresion,
                PermiteTicket = !soloVistaPrevia && permitirTicket && def.SoportaTicket,
                PermiteMatricial = !soloVistaPrevia && permitirMatricial && def.SoportaMatricial,
                Formato = perfil.Formato,
                AnchoPapelMm = perfil.AnchoPapelMm,
                ImpresoraConfigurada = string.IsNullOrWhiteSpace(perfil.ImpresoraNombre) ? "DEFAULT" : perfil.ImpresoraNombre,
                ImpresoraFisica = resuelto.ImpresoraFisicaResuelta ?? string.Empty,
                ImpresoraDisponible = resuelto.ImpresoraDisponible || resuelto.RequiereDialogoImpresora,
                MensajeImpresora = resuelto.MensajeImpresora ?? string.Empty,
                Copias = esReimpresion ? 1 : Math.Clamp(perfil.Copias, 1, 10),
                NivelOrigen = resuelto.NivelOrigen ?? string.Empty
            };

            // Preview is offered when preview-only is requested, when the document supports RDLC,
            // or when neither physical method is allowed. As a result, at least one of the three
            // options is available.
            opcionesDevueltas.PermiteVistaPrevia = soloVistaPrevia || def.SoportaRdlc || (!opcionesDevueltas.PermiteTicket && !opcionesDevueltas.PermiteMatricial);

            // Calcular método predeterminado visual
            opcionesDevueltas.MetodoPredeterminado = ResolverMetodoPredeterminadoSelector(perfil, opcionesDevueltas);

            // Printer choice is offered only when ticket or matricial output is allowed. The
            // initializer above gives reprints 1 copy and otherwise uses the profile's copies
            // clamped to 1-10. It also treats the printer as available when resolution asked for a
            // dialog, even if the printer itself was not found.
            opcionesDevueltas.PermiteCambiarImpresora = opcionesDevueltas.PermiteTicket || opcionesDevueltas.PermiteMatricial;

            // 3. Verificar permisos de administración para modificar opciones
            MatrizPermisosImpresion? matriz = null;
            // A failure to load the user's permissions is logged and leaves matriz null, which
            // turns off copy changes and remembering instead of failing the dialog.
            try
            {
                matriz = ImpresionAutorizacionBLL.ObtenerPermisosUsuario(db, ctx);
            }
            catch (Exception exAut)
            {
                VelreFenDAL.Logging.ERPLogger.LogError(exAut, "ImpresionConfigService.ObtenerOpcionesSelector", ctx.NombreUsuario, empresaId);
            }

            bool soportaFisico = (opcionesDevueltas.PermiteTicket || opcionesDevueltas.PermiteMatricial);

            // Aplicar & sincronizar guardado y modificación configurables
            opcionesDevueltas.PermiteCambiarCopias = !esReimpresion && soportaFisico && (matriz?.TienePermiso("IMPRESION_COPIAS_CONFIGURAR") ?? false);
            // Copies can change only on a first print with physical output and
            // IMPRESION_COPIAS_CONFIGURAR. Remembering the choice needs IMPRESION_CONFIG_EDITAR
            // and is off for reprints and preview-only requests.
            opcionesDevueltas.PermiteRecordar = !esReimpresion && !soloVistaPrevia && (matriz?.TienePermiso("IMPRESION_CONFIG_EDITAR") ?? false);

            return opcionesDevueltas;
        }

        /// <summary>
        /// Utilidad para mapear el método compatible y seguro en el combo de selector visual según capacidades de formato documental.
        /// </summary>
        public static MetodoImpresion ResolverMetodoPredeterminadoSelector(PerfilDocumentoImpresionDTO? perfil, OpcionesSelectorImpresionDTO op)
        {
            // Chooses the method the selector shows first; a null op or profile ends at
            // VistaPrevia. A SeleccionAlImprimir profile is first mapped from its format: ticket
            // formats to Ticket, Matricial80 to Matricial80, anything else to VistaPrevia.
            // Example: format RdlcTicket with PermiteTicket and PermiteMatricial both false maps
            // to Ticket, fails the availability check and ends at VistaPrevia.
            if (op == null) return MetodoImpresion.VistaPrevia;

            var metSql = perfil?.Metodo ?? MetodoImpresion.VistaPrevia;
            if (metSql == MetodoImpresion.SeleccionAlImprimir)
            {
                var fmt = perfil?.Formato ?? FormatoPapelImpresion.Ticket80mm;
                metSql = (fmt == FormatoPapelImpresion.Ticket80mm || fmt == FormatoPapelImpresion.Ticket58mm || fmt == FormatoPapelImpresion.RdlcTicket)
                         ? MetodoImpresion.Ticket
                         : (fmt == FormatoPapelImpresion.Matricial80 ? MetodoImpresion.Matricial80 : MetodoImpresion.VistaPrevia);
            }

            // Disponibilidad por seguridad y soporte documental
            if (metSql == MetodoImpresion.Ticket && op.PermiteTicket) return MetodoImpresion.Ticket;
            if (metSql == MetodoImpresion.Matricial80 && op.PermiteMatricial) return MetodoImpresion.Matricial80;
            if (metSql == MetodoImpresion.VistaPrevia && op.PermiteVistaPrevia) return MetodoImpresion.VistaPrevia;

            // Fallbacks adaptativos
            if (op.PermiteTicket) return MetodoImpresion.Ticket;
            // When the preferred method is not allowed, the fallback order is Ticket, then
            // Matricial80, then VistaPrevia.
            if (op.PermiteMatricial) return MetodoImpresion.Matricial80;
            return MetodoImpresion.VistaPrevia;
        }

        public static void RecordarMetodoEquipo(IDataBD? db, ContextoAutorizacionImpresion? ctx, MetodoImpresion metodo)
        {
            // Saves the method chosen in the selector as this equipment's legacy method, or under
            // the shared CAJA_METODO_IMPRIME key when the context has no serial. It writes one
            // variable without a transaction, audits a change, then invalidates the cache and
            // raises the company event.
            if (db == null) throw new ArgumentNullException(nameof(db));
            if (ctx == null) throw new ArgumentNullException(nameof(ctx));
            if (ctx.EmpresaId <= 0) throw new ArgumentOutOfRangeException(nameof(ctx), "EmpresaId inválido.");
            // SeleccionAlImprimir is rejected because it is the value for which RequiereSelector
            // returns true, not a concrete method.
            if (metodo == MetodoImpresion.SeleccionAlImprimir)
                throw new ArgumentException("Solo se puede recordar un método de impresión concreto.", nameof(metodo));

            // Validar seguridad - si no tiene permiso para editar configuración, lo denegamos
            ImpresionAutorizacionBLL.ExigirPermiso(db, ctx, "IMPRESION_CONFIG_EDITAR");

            var serialAUsar = NormalizarSerial(ctx.SerialEquipo);
            var key = string.IsNullOrWhiteSpace(serialAUsar) ? "CAJA_METODO_IMPRIME" : "CAJA_METODO_IMPRIME_" + serialAUsar;
            // The previous value comes from the whole legacy cascade, so it may be a shared key's
            // value. The audit compares it as text with the new number.
            int metodoAnterior = ResolverMetodoLegacy(db, ctx.EmpresaId, serialAUsar, null);
            var val = ((int)metodo).ToString(CultureInfo.InvariantCulture);

            GuardarVariableSistema(db, ctx.EmpresaId, key, val, "Metodo recordado desde selector", ctx.NombreUsuario);

            RegistrarCambioCampoSiDifiere(db, ctx, serialAUsar, "GENERAL", "MetodoPredeterminado", metodoAnterior.ToString(CultureInfo.InvariantCulture), val, "Elección recordada desde el selector de impresión");

            InvalidarCache(ctx.EmpresaId);
            OnConfiguracionImpresionActualizada?.Invoke(ctx.EmpresaId);
        }

        // =====================================================================
        // UTILIDADES PRIVADAS DE APOYO
        // =====================================================================

        private static void GuardarVariableSistema(IDataBD db, int empresaId, string variable, string valor, string comentario, string? usuario)
        {
            // Writes one TSISTEMA_VARIABLES value through SP_SISTEMA_REGISTRAR_VARIABLE. Names are
            // cut to 100 characters, value and comment to 150, and the author to 50; a blank
            // author becomes "SYSTEM". The event receives the truncated value, which is the one
            // actually sent.
            var truncVal = Truncar(valor, 150);
            var truncComentario = Truncar(comentario, 150);
            var autor = string.IsNullOrWhiteSpace(usuario) ? "SYSTEM" : Truncar(usuario.Trim(), 50);

            var paramsSP = new List<Parametro>
            {
                new Parametro("Variable", Truncar(variable, 100)),
                new Parametro("Valor", truncVal),
                new Parametro("Comentario", truncComentario),
                new Parametro("Autor", autor),
                new Parametro("msg", string.Empty, true),
                new Parametro("empresaId", empresaId)
            };

            int filasAfectadas = db.EjecutarSP("SP_SISTEMA_REGISTRAR_VARIABLE", paramsSP);
            // Only a negative result counts as failure and throws, so callers inside a transaction
            // cancel it; zero passes. After success the DataDB variable cache is cleared, so later
            // reads see the new value.
            if (filasAfectadas < 0)
            {
                throw new InvalidOperationException($"No fue posible guardar la variable del sistema '{variable}'.");
            }

            // Garantiza refresco en vivo de cachés de resolución documental en memoria
            VelreFenDAL.DataDB.InvalidarVariablesCache();

            // Despacha el evento granular de modificación de variable de sistema
            OnVariableSistemaActualizada?.Invoke(variable, truncVal, empresaId);
        }

        /// <summary>
        /// Loads every TIMPRESION_PERFIL_DOCUMENTO row for a company and document whose office is
        /// the given one or 0 and whose serial is the given one or empty. The document code is
        /// compared with UPPER on both sides. It returns an empty list without a database, with a
        /// non-positive company, with a blank code, or when the query fails; only failures other
        /// than a missing object are logged.
        /// </summary>
        private static List<PerfilDocumentoImpresionDTO> ConsultarPerfilesCandidatosBD(IDataBD? db, int empresaId, string documentoCodigo, int oficinaId, string serial)
        {
            var list = new List<PerfilDocumentoImpresionDTO>();
            if (db == null || empresaId <= 0 || string.IsNullOrWhiteSpace(documentoCodigo)) return list;

            try
            {
                var dt = db.GetSQL(@"
                    SELECT
                        Unico, Empresa_Id, Oficina_Id, Serial_Equipo, Documento_Codigo,
                        Habilitado, Impresion_Automatica, Impresora_Nombre, Metodo_Impresion, Formato_Codigo, Copias,
                        Mostrar_Logo, Logo_Tamano, Logo_Alineacion, Mostrar_Nombre_Comercial, Mostrar_Info_Oficina,
                        Mostrar_Direccion_Contacto, Mensaje_Encabezado, Mensaje_Agradecimiento, Mensaje_Pie,
                        Ancho_Papel_Mm, Margen_Izquierdo_Mm, Margen_Superior_Mm, Margen_Derecho_Mm, Margen_Inferior_Mm,
                        Fuente_Nombre, Fuente_Tamano, Alineacion_Encabezado, Separador_Estilo
                    FROM dbo.TIMPRESION_PERFIL_DOCUMENTO WITH (NOLOCK)
                    WHERE Empresa_Id = @EmpresaId
                      AND UPPER(Documento_Codigo) = UPPER(@DocumentoCodigo)
                      AND (Oficina_Id = @OficinaId OR Oficina_Id = 0)
                      AND (Serial_Equipo = @SerialEquipo OR Serial_Equipo = '')",
                    new List<Parametro>
                    {
                        new Parametro("@EmpresaId", empresaId),
                        new Parametro("@DocumentoCodigo", documentoCodigo.Trim()),
                        new Parametro("@OficinaId", Math.Max(0, oficinaId)),
                        new Parametro("@SerialEquipo", serial ?? string.Empty)
                    });

                if (dt != null)
                {
                    foreach (DataRow row in dt.Rows)
                    {
                        // Each row goes through MapearPerfilDesdeDataRow, which supplies defaults
                        // for NULL columns and clamps the method and copies.
                        list.Add(MapearPerfilDesdeDataRow(row));
                    }
                }
            }
            catch (Exception ex)
            {
                if (!ImpresionAuditoriaService.EsErrorObjetoInexistente(ex))
                {
                    VelreFenDAL.Logging.ERPLogger.LogError(ex, "ImpresionConfigService.ConsultarPerfilesCandidatosBD", string.Empty, empresaId);
                }
            }
            return list;
        }

        /// <summary>
        /// Builds a profile from TSISTEMA_VARIABLES when no table row applies. It starts from the
        /// definition's method and format, printer DEFAULT, 1 copy, logo and office name on, and
        /// the thank-you text. hayVariablesExplicitas becomes true as soon as any consulted
        /// variable holds a usable value.
        /// </summary>
        private static PerfilDocumentoImpresionDTO ConstruirPerfilDesdeLegacyONivelSeguro(IDataBD? db, DefinicionDocumentoImpresion def, int empresaId, int oficinaId, string serial, out bool hayVariablesExplicitas)
        {
            hayVariablesExplicitas = false;
            string impDef = "DEFAULT";
            int metDef = (int)def.MetodoPredeterminado;
            FormatoPapelImpresion fmtDef = def.FormatoPredeterminado;
            int copDef = 1;
            bool logoDef = true;
            bool nomOfiDef = true;
            string pieDef = "GRACIAS POR PREFERIRNOS!";

            if (db != null)
            {
                // Lectura de Impresora
                string rawImpSerial = !string.IsNullOrEmpty(serial) ? LeerCadenaVariable(db, empresaId, "CAJA_IMP_NOMBRE_" + serial) : string.Empty;
                string rawImpStd = LeerCadenaVariable(db, empresaId, "CAJA_IMP_NOMBRE_");
                // The per-equipment printer key wins over the bare prefix. Unlike
                // ResolverImpresoraLegacy, the trailing-space lookup is not tried here.
                if (!string.IsNullOrWhiteSpace(rawImpSerial)) { impDef = rawImpSerial.Trim(); hayVariablesExplicitas = true; }
                else if (!string.IsNullOrWhiteSpace(rawImpStd)) { impDef = rawImpStd.Trim(); hayVariablesExplicitas = true; }

                // Lectura de Método
                string rawMetSerial = !string.IsNullOrEmpty(serial) ? LeerCadenaVariable(db, empresaId, "CAJA_METODO_IMPRIME_" + serial) : string.Empty;
                // The cuadre key is read only when the code is exactly "CUADRE_CAJA". All four
                // method keys are read before any is chosen.
                string rawMetCaja = def.Codigo == "CUADRE_CAJA" ? LeerCadenaVariable(db, empresaId, "IMP_CAJA_CUADRE_METODO") : string.Empty;
                string rawMetStd = LeerCadenaVariable(db, empresaId, "CAJA_METODO_IMPRIME_");
                string rawMetGen = LeerCadenaVariable(db, empresaId, "CAJA_METODO_IMPRIME");

                // Priority here is the cuadre key, then per-equipment, then CAJA_METODO_IMPRIME_,
                // then CAJA_METODO_IMPRIME, each accepted only from 1 to 4. ResolverMetodoLegacy
                // checks per-equipment before cuadre.
                if (int.TryParse(rawMetCaja, out int vCaja) && vCaja >= 1 && vCaja <= 4) { metDef = vCaja; hayVariablesExplicitas = true; }
                else if (int.TryParse(rawMetSerial, out int vSerial) && vSerial >= 1 && vSerial <= 4) { metDef = vSerial; hayVariablesExplicitas = true; }
                else if (int.TryParse(rawMetStd, out int vStd) && vStd >= 1 && vStd <= 4) { metDef = vStd; hayVariablesExplicitas = true; }
                else if (int.TryParse(rawMetGen, out int vGen) && vGen >= 1 && vGen <= 4) { metDef = vGen; hayVariablesExplicitas = true; }

                // Mapeos de Formato legacy
                string docC = def.Codigo;
                // For the three invoice-type codes, the legacy invoice flags decide the format. A
                // true FACTURA_TIPO_MATRICIAL or a matricial method gives Matricial80; otherwise a
                // FACTURA_TIPO_TICKET that is present but false gives RdlcCarta; otherwise the
                // definition's default stays. Either flag being present, even as "0", counts as
                // explicit.
                if (docC == "FACTURA_VENTA" || docC == "TICKET_POS" || docC == "NOTA_CREDITO")
                {
                    string rawMat = LeerCadenaVariable(db, empresaId, "FACTURA_TIPO_MATRICIAL");
                    string rawTic = LeerCadenaVariable(db, empresaId, "FACTURA_TIPO_TICKET");
                    if (!string.IsNullOrWhiteSpace(rawMat) || !string.IsNullOrWhiteSpace(rawTic)) hayVariablesExplicitas = true;

                    if (EsTrue(rawMat) || metDef == (int)MetodoImpresion.Matricial80) fmtDef = FormatoPapelImpresion.Matricial80;
                    else if (!string.IsNullOrWhiteSpace(rawTic) && !EsTrue(rawTic)) fmtDef = FormatoPapelImpresion.RdlcCarta;
                }
                else
                {
                    // Other documents switch format only when the method matches a capability the
                    // definition supports; otherwise the definition's default format stays.
                    if (metDef == (int)MetodoImpresion.Matricial80 && def.SoportaMatricial) fmtDef = FormatoPapelImpresion.Matricial80;
                    else if (metDef == (int)MetodoImpresion.Ticket && def.SoportaTicket) fmtDef = FormatoPapelImpresion.Ticket80mm;
                }

                // Copias
                string varCop = def.Codigo switch
                {
                    "FACTURA_VENTA" or "TICKET_POS" => "IMP_FACTURA_COPIAS",
                    "CUADRE_CAJA" => "IMP_CAJA_CUADRE_COPIAS",
                    "APERTURA_CIERRE_CAJA" => "IMP_CAJA_CIERRE_COPIAS",
                    "COMANDA" => "IMP_COMANDA_COPIAS",
                    _ => "IMP_GENERAL_COPIAS"
                };

                // Copies are read from the document-specific key first, then IMP_GENERAL_COPIAS,
                // then IMPRIME_TICKET_COPIA. A value must be positive and is clamped to 10.
                // Example: IMP_FACTURA_COPIAS "15" gives 10, while "0" is skipped and the next key
                // is tried.
                string rawCopDoc = LeerCadenaVariable(db, empresaId, varCop);
                string rawCopGen = LeerCadenaVariable(db, empresaId, "IMP_GENERAL_COPIAS");
                string rawCopCaja = LeerCadenaVariable(db, empresaId, "IMPRIME_TICKET_COPIA");

                if (int.TryParse(rawCopDoc, out int cd) && cd > 0) { copDef = Math.Clamp(cd, 1, 10); hayVariablesExplicitas = true; }
                else if (int.TryParse(rawCopGen, out int cg) && cg > 0) { copDef = Math.Clamp(cg, 1, 10); hayVariablesExplicitas = true; }
                else if (int.TryParse(rawCopCaja, out int cc) && cc > 0) { copDef = Math.Clamp(cc, 1, 10); hayVariablesExplicitas = true; }

                // Logo y Oficina
                string varLogo = (fmtDef == FormatoPapelImpresion.Ticket80mm || fmtDef == FormatoPapelImpresion.Ticket58mm || fmtDef == FormatoPapelImpresion.RdlcTicket)
                                 ? "MUESTRA_LOGO_EMPRESA_IMP_TICKET"
                                 : "MUESTRA_LOGO_EMPRESA_DOC_IMPRESO";

                // The logo key depends on the format just chosen: ticket formats read the ticket
                // logo flag, and everything else reads the document logo flag. A blank variable
                // keeps the default rather than turning the flag off.
                string rawLogo = LeerCadenaVariable(db, empresaId, varLogo);
                if (!string.IsNullOrWhiteSpace(rawLogo)) { logoDef = EsTrue(rawLogo); hayVariablesExplicitas = true; }

                string rawOfi = LeerCadenaVariable(db, empresaId, "MUESTRA_NOMBRE_OFICINA_AL_IMPRIMIR");
                if (!string.IsNullOrWhiteSpace(rawOfi)) { nomOfiDef = EsTrue(rawOfi); hayVariablesExplicitas = true; }

                string rawPie = LeerCadenaVariable(db, empresaId, "IMP_GENERAL_MENSAJE_PIE");
                if (!string.IsNullOrWhiteSpace(rawPie)) { pieDef = rawPie.Trim(); hayVariablesExplicitas = true; }
            }

            // Width follows the format: 58 for Ticket58mm, 216 for Matricial80 and the two RDLC
            // page formats, and 80 for everything else.
            int anchoDef = fmtDef switch
            {
                FormatoPapelImpresion.Ticket58mm => 58,
                FormatoPapelImpresion.Matricial80 or FormatoPapelImpresion.RdlcCarta or FormatoPapelImpresion.RdlcMediaCarta => 216,
                _ => 80
            };

            // Comandas print automatically only when one of the two comanda flags is on; other
            // documents print automatically. The method is clamped to 1-4. Matricial output gets
            // 10 mm side margins, against 0.90 mm for other formats.
            return new PerfilDocumentoImpresionDTO
            {
                EmpresaId = empresaId,
                OficinaId = oficinaId,
                SerialEquipo = serial,
                DocumentoCodigo = def.Codigo,
                Habilitado = true,
                ImpresionAutomatica = def.Codigo == "COMANDA" ? (db != null && (LeerBoolVariable(db, empresaId, "IMP_COMANDA_HABILITADA", false) || LeerBoolVariable(db, empresaId, "FACTURA_IMPRIME_COMANDA_TICKET", false))) : true,
                ImpresoraNombre = impDef,
                Metodo = (MetodoImpresion)Math.Clamp(metDef, 1, 4),
                Formato = fmtDef,
                Copias = copDef,
                MostrarLogo = logoDef,
                LogoTamano = TamanoLogoImpresion.Mediano,
                LogoAlineacion = AlineacionElemento.Centro,
                MostrarNombreComercial = true,
                MostrarInfoOficina = nomOfiDef,
                MostrarDireccionContacto = true,
                MensajeEncabezado = string.Empty,
                MensajeAgradecimiento = pieDef,
                MensajePie = string.Empty,
                AnchoPapelMm = anchoDef,
                MargenIzquierdoMm = fmtDef == FormatoPapelImpresion.Matricial80 ? 10.00m : 0.90m,
                MargenSuperiorMm = 1.00m,
                MargenDerechoMm = fmtDef == FormatoPapelImpresion.Matricial80 ? 10.00m : 0.90m,
                MargenInferiorMm = 1.00m,
                FuenteNombre = "Consolas",
                FuenteTamano = 8,
                AlineacionEncabezado = AlineacionElemento.Centro,
                SeparadorEstilo = EstiloSeparador.Igual
            };
        }

        /// <summary>
        /// Returns the kitchen stations for a scope, one per station code, preferring the most
        /// specific row for each code. Rows come from the office or company level and from this
        /// serial or no serial, and codes are compared ignoring case.
        /// </summary>
        private static List<EstacionComandaDTO> ConsultarEstacionesComanda(IDataBD? db, int empresaId, int oficinaId, string serial, string impresoraDefault, int copiasDefault)
        {
            var list = new Dictionary<string, EstacionComandaDTO>(StringComparer.OrdinalIgnoreCase);

            if (db != null)
            {
                try
                {
                    var dt = db.GetSQL(@"
                        SELECT Unico, Empresa_Id, Oficina_Id, Serial_Equipo, Estacion_Codigo, Estacion_Nombre, Impresora_Nombre, Copias, EsActivo
                        FROM dbo.TIMPRESION_COMANDA_ESTACION WITH (NOLOCK)
                        WHERE Empresa_Id = @EmpresaId
                          AND (Oficina_Id = @OficinaId OR Oficina_Id = 0)
                          AND (Serial_Equipo = @SerialEquipo OR Serial_Equipo = '')",
                        new List<Parametro>
                        {
                            new Parametro("@EmpresaId", empresaId),
                            new Parametro("@OficinaId", Math.Max(0, oficinaId)),
                            new Parametro("@SerialEquipo", serial ?? string.Empty)
                        });

                    if (dt != null)
                    {
                        foreach (DataRow r in dt.Rows)
                        {
                            // Codes are upper-cased and blank codes skipped, so "cocina" and
                            // "COCINA" collapse into one entry.
                            var cod = LeerStringRow(r, "Estacion_Codigo", string.Empty).ToUpperInvariant();
                            if (string.IsNullOrWhiteSpace(cod)) continue;

                            var prio = CalcularPrioridadAlcance(LeerIntRow(r, "Oficina_Id", 0), LeerStringRow(r, "Serial_Equipo", string.Empty), oficinaId, serial);
                            // A row replaces the stored entry only with a strictly better scope
                            // priority, so on a tie the first row read is kept. Example for office
                            // 2 and serial AB123: BARRA at (0, empty) has priority 4 and is
                            // replaced by BARRA at (2, empty) with priority 3.
                            if (!list.TryGetValue(cod, out var existing) || prio < CalcularPrioridadAlcance(existing.OficinaId, existing.SerialEquipo, oficinaId, serial))
                            {
                                list[cod] = new EstacionComandaDTO
                                {
                                    Unico = LeerIntRow(r, "Unico", 0),
                                    EmpresaId = empresaId,
                                    OficinaId = LeerIntRow(r, "Oficina_Id", 0),
                                    SerialEquipo = LeerStringRow(r, "Serial_Equipo", string.Empty),
                                    EstacionCodigo = cod,
                                    EstacionNombre = LeerStringRow(r, "Estacion_Nombre", cod),
                                    ImpresoraNombre = LeerStringRow(r, "Impresora_Nombre", impresoraDefault),
                                    Copias = Math.Clamp(LeerIntRow(r, "Copias", copiasDefault), 1, 10),
                                    EsActivo = LeerBoolRow(r, "EsActivo", true)
                                };
                            }
                        }
                    }
                }
                catch (Exception ex)
                {
                    if (!ImpresionAuditoriaService.EsErrorObjetoInexistente(ex))
                    {
                        VelreFenDAL.Logging.ERPLogger.LogError(ex, "ImpresionConfigService.ConsultarEstacionesComanda", string.Empty, empresaId);
                    }
                }
            }

            // When nothing is stored or the query failed, three virtual stations are returned with
            // the given printer and copies, and only COCINA is active. Unico is not set on them,
            // and they are not written to the database here.
            if (list.Count == 0)
            {
                // Estación default virtual COCINA
                list["COCINA"] = new EstacionComandaDTO
                {
                    EmpresaId = empresaId,
                    OficinaId = oficinaId,
                    SerialEquipo = serial,
                    EstacionCodigo = "COCINA",
                    EstacionNombre = "Cocina / Preparación",
                    ImpresoraNombre = impresoraDefault,
                    Copias = Math.Clamp(copiasDefault, 1, 10),
                    EsActivo = true
                };
                list["BARRA"] = new EstacionComandaDTO
                {
                    EmpresaId = empresaId,
                    OficinaId = oficinaId,
                    SerialEquipo = serial,
                    EstacionCodigo = "BARRA",
                    EstacionNombre = "Barra / Bebidas",
                    ImpresoraNombre = impresoraDefault,
                    Copias = Math.Clamp(copiasDefault, 1, 10),
                    EsActivo = false
                };
                list["DESPACHO"] = new EstacionComandaDTO
                {
                    EmpresaId = empresaId,
                    OficinaId = oficinaId,
                    SerialEquipo = serial,
                    EstacionCodigo = "DESPACHO",
                    EstacionNombre = "Despacho / Almacén",
                    ImpresoraNombre = impresoraDefault,
                    Copias = Math.Clamp(copiasDefault, 1, 10),
                    EsActivo = false
                };
            }

            // The result is ordered by station code.
            return list.Values.OrderBy(e => e.EstacionCodigo).ToList();
        }

        /// <summary>
        /// Reports whether any history row exists for the company and key. The key is truncated to
        /// 150 characters exactly as when it is written, so long keys still match. Any error,
        /// including a missing table, returns false and so does not block printing.
        /// </summary>
        private static bool ExisteEmisionComandaEnBD(IDataBD db, int empresaId, string claveIdempotencia)
        {
            try
            {
                var dt = db.GetSQL(@"
                    SELECT TOP 1 Total_Impresiones
                    FROM dbo.TIMPRESION_COMANDA_HISTORIAL WITH (NOLOCK)
                    WHERE Empresa_Id = @EmpresaId
                      AND Clave_Idempotencia = @ClaveIdempotencia",
                    new List<Parametro>
                    {
                        new Parametro("@EmpresaId", empresaId),
                        new Parametro("@ClaveIdempotencia", Truncar(claveIdempotencia, 150))
                    });

                return dt != null && dt.Rows.Count > 0;
            }
            catch (Exception ex)
            {
                if (!ImpresionAuditoriaService.EsErrorObjetoInexistente(ex))
                {
                    VelreFenDAL.Logging.ERPLogger.LogError(ex, "ImpresionConfigService.ExisteEmisionComandaEnBD", string.Empty, empresaId);
                }
                return false;
            }
        }

        /// <summary>
        /// Upserts the history row by company and key. A new key inserts Total_Impresiones 1; an
        /// existing key adds 1 and overwrites the reprint flag, authoriser, user, serial and
        /// timestamp. Autorizado_Por holds the author only for reprints. Failures are logged unless
        /// the table is missing and are not rethrown, so printing does not depend on this write.
        /// </summary>
        private static void RegistrarOActualizarHistorialComandaBD(IDataBD db, ContextoAutorizacionImpresion ctx, string documentoTipo, string documentoId, string estacionCodigo, string claveIdempotencia, bool esReimpresion)
        {
            try
            {
                string autor = string.IsNullOrWhiteSpace(ctx.NombreUsuario) ? "SYSTEM" : Truncar(ctx.NombreUsuario.Trim(), 50);

                db.EjecutarSQL(@"
                    IF EXISTS (
                        SELECT 1 FROM dbo.TIMPRESION_COMANDA_HISTORIAL
                        WHERE Empresa_Id = @EmpresaId AND Clave_Idempotencia = @ClaveIdempotencia
                    )
                    BEGIN
                        UPDATE dbo.TIMPRESION_COMANDA_HISTORIAL
                        SET
                            Total_Impresiones = Total_Impresiones + 1,
                            Es_Reimpresion    = @EsReimpresion,
                            Autorizado_Por    = @AutorizadoPor,
                            Usuario           = @Usuario,
                            Serial_Equipo     = @SerialEquipo,
                            Fecha_Impresion   = dbo.GetFechaHora()
                        WHERE Empresa_Id = @EmpresaId AND Clave_Idempotencia = @ClaveIdempotencia;
                    END
                    ELSE
                    BEGIN
                        INSERT INTO dbo.TIMPRESION_COMANDA_HISTORIAL
                        (
                            Empresa_Id, Documento_Tipo, Documento_Id, Estacion_Codigo, Clave_Idempotencia,
                            Total_Impresiones, Es_Reimpresion, Autorizado_Por, Usuario, Serial_Equipo, Fecha_Impresion
                        )
                        VALUES
                        (
                            @EmpresaId, @DocumentoTipo, @DocumentoId, @EstacionCodigo, @ClaveIdempotencia,
                            1, @EsReimpresion, @AutorizadoPor, @Usuario, @SerialEquipo, dbo.GetFechaHora()
                        );
                    END",
                    new List<Parametro>
                    {
                        new Parametro("@EmpresaId", ctx.EmpresaId),
                        new Parametro("@DocumentoTipo", Truncar(documentoTipo, 30)),
                        new Parametro("@DocumentoId", Truncar(documentoId, 60)),
                        new Parametro("@EstacionCodigo", Truncar(estacionCodigo, 30)),
                        new Parametro("@ClaveIdempotencia", Truncar(claveIdempotencia, 150)),
                        new Parametro("@EsReimpresion", esReimpresion ? 1 : 0),
                        new Parametro("@AutorizadoPor", esReimpresion ? autor : string.Empty),
                        new Parametro("@Usuario", autor),
                        new Parametro("@SerialEquipo", Truncar(NormalizarSerial(ctx.SerialEquipo), 80))
                    });
            }
            catch (Exception ex)
            {
                if (!ImpresionAuditoriaService.EsErrorObjetoInexistente(ex))
                {
                    VelreFenDAL.Logging.ERPLogger.LogError(ex, "ImpresionConfigService.RegistrarOActualizarHistorialComandaBD", ctx.NombreUsuario, ctx.EmpresaId);
                }
            }
        }

        /// <summary>
        /// Mutates the given profile so it fits the document definition and the stored column
        /// ranges; null arguments leave it untouched. Method and format are adjusted before the
        /// width, because the format then overrides the width.
        /// </summary>
        private static void NormalizarYProtegerPerfil(PerfilDocumentoImpresionDTO perfil, DefinicionDocumentoImpresion def)
        {
            if (perfil == null || def == null) return;

            // 1. Clamp Copias
            perfil.Copias = Math.Clamp(perfil.Copias, 1, 10);

            // 2. Limpiar Impresora
            perfil.ImpresoraNombre = string.IsNullOrWhiteSpace(perfil.ImpresoraNombre) ? "DEFAULT" : Truncar(perfil.ImpresoraNombre.Trim(), 150);

            // 3. Protecciones de Método y Formato
            int met = Math.Clamp((int)perfil.Metodo, 1, 4);
            perfil.Metodo = (MetodoImpresion)met;

            // Ticket becomes VistaPrevia when the document lacks ticket support but has RDLC.
            // Matricial80 without matricial support becomes Ticket if ticket is supported,
            // otherwise VistaPrevia. A Ticket method on a document that supports neither ticket
            // nor RDLC is left as it is.
            if (perfil.Metodo == MetodoImpresion.Ticket && !def.SoportaTicket && def.SoportaRdlc)
            {
                perfil.Metodo = MetodoImpresion.VistaPrevia;
            }
            else if (perfil.Metodo == MetodoImpresion.Matricial80 && !def.SoportaMatricial)
            {
                perfil.Metodo = def.SoportaTicket ? MetodoImpresion.Ticket : MetodoImpresion.VistaPrevia;
            }

            // Format protection mirrors the method rules. Matricial80 without support becomes
            // Ticket80mm or the definition's default. Ticket80mm and Ticket58mm become RdlcCarta
            // only when the document lacks ticket support but has RDLC.
            if (perfil.Formato == FormatoPapelImpresion.Matricial80 && !def.SoportaMatricial)
            {
                perfil.Formato = def.SoportaTicket ? FormatoPapelImpresion.Ticket80mm : def.FormatoPredeterminado;
            }
            else if (perfil.Formato == FormatoPapelImpresion.Ticket80mm || perfil.Formato == FormatoPapelImpresion.Ticket58mm)
            {
                if (!def.SoportaTicket && def.SoportaRdlc)
                {
                    perfil.Formato = FormatoPapelImpresion.RdlcCarta;
                }
            }

            // 4. Validaciones de Ancho Papel
            if (perfil.AnchoPapelMm <= 64) perfil.AnchoPapelMm = 58;
            else if (perfil.AnchoPapelMm >= 150) perfil.AnchoPapelMm = 216;
            else perfil.AnchoPapelMm = 80;

            // Width is first snapped to 58 (64 or less), 216 (150 or more) or 80, then forced by
            // format: 58 for Ticket58mm, 216 for Matricial80 and the RDLC page formats. Example:
            // 72 becomes 80. A stored 58 with Ticket80mm stays 58, because only Ticket58mm forces
            // a ticket width.
            if (perfil.Formato == FormatoPapelImpresion.Ticket58mm) perfil.AnchoPapelMm = 58;
            else if (perfil.Formato == FormatoPapelImpresion.Matricial80 || perfil.Formato == FormatoPapelImpresion.RdlcCarta || perfil.Formato == FormatoPapelImpresion.RdlcMediaCarta) perfil.AnchoPapelMm = 216;

            // 5. Márgenes y Fuentes
            perfil.MargenIzquierdoMm = Math.Clamp(perfil.MargenIzquierdoMm, 0m, 25m);
            perfil.MargenSuperiorMm = Math.Clamp(perfil.MargenSuperiorMm, 0m, 25m);
            perfil.MargenDerechoMm = Math.Clamp(perfil.MargenDerechoMm, 0m, 25m);
            perfil.MargenInferiorMm = Math.Clamp(perfil.MargenInferiorMm, 0m, 25m);
            // Margins are clamped to 0-25 mm. A font size of 0 or less becomes 8 before the 6-14
            // clamp, so 5 becomes 6 and 20 becomes 14. A blank font name becomes Consolas.
            perfil.FuenteTamano = Math.Clamp(perfil.FuenteTamano <= 0 ? 8 : perfil.FuenteTamano, 6, 14);
            perfil.FuenteNombre = string.IsNullOrWhiteSpace(perfil.FuenteNombre) ? "Consolas" : perfil.FuenteNombre.Trim();

            // 6. Enums
            if (!Enum.IsDefined(typeof(TamanoLogoImpresion), perfil.LogoTamano)) perfil.LogoTamano = TamanoLogoImpresion.Mediano;
            // Values outside the defined enum members, for example from an out-of-range cast, are
            // reset to Mediano, Centro and Igual.
            if (!Enum.IsDefined(typeof(AlineacionElemento), perfil.LogoAlineacion)) perfil.LogoAlineacion = AlineacionElemento.Centro;
            if (!Enum.IsDefined(typeof(AlineacionElemento), perfil.AlineacionEncabezado)) perfil.AlineacionEncabezado = AlineacionElemento.Centro;
            if (!Enum.IsDefined(typeof(EstiloSeparador), perfil.SeparadorEstilo)) perfil.SeparadorEstilo = EstiloSeparador.Igual;

            // 7. Bandera Documento Protegido
            if (def.EsDocumentoFiscalProtegido)
            {
                perfil.Habilitado = true; // Factura/Nota crédito no se bloquean; solo se auditan cambios
            }
        }

        /// <summary>
        /// Mirrors a saved document profile into the legacy variables. The equipment branch writes
        /// printer and method only for the GENERAL document code with a serial. The company branch
        /// writes keys only for FACTURA_VENTA, CUADRE_CAJA and APERTURA_CIERRE_CAJA. Other scopes
        /// and codes write nothing here.
        /// </summary>
        private static void SincronizarVariablesCompactasDocumento(IDataBD db, ContextoAutorizacionImpresion ctx, PerfilDocumentoImpresionDTO perfil, AlcanceConfiguracionImpresion alcance)
        {
            if (alcance == AlcanceConfiguracionImpresion.Equipo && !string.IsNullOrWhiteSpace(perfil.SerialEquipo) && perfil.DocumentoCodigo == "GENERAL")
            {
                GuardarVariableSistema(db, ctx.EmpresaId, "CAJA_IMP_NOMBRE_" + perfil.SerialEquipo, perfil.ImpresoraNombre, "Impresora equipo", ctx.NombreUsuario);
                GuardarVariableSistema(db, ctx.EmpresaId, "CAJA_METODO_IMPRIME_" + perfil.SerialEquipo, ((int)perfil.Metodo).ToString(CultureInfo.InvariantCulture), "Metodo impresion equipo", ctx.NombreUsuario);
            }
            else if (alcance == AlcanceConfiguracionImpresion.Empresa)
            {
                // The invoice format maps onto the two flags as in GuardarConfiguracionGeneral:
                // ticket formats set FACTURA_TIPO_TICKET, Matricial80 sets FACTURA_TIPO_MATRICIAL,
                // and page formats clear both.
                if (perfil.DocumentoCodigo == "FACTURA_VENTA")
                {
                    GuardarVariableSistema(db, ctx.EmpresaId, "IMP_FACTURA_COPIAS", perfil.Copias.ToString(CultureInfo.InvariantCulture), "Copias factura", ctx.NombreUsuario);
                    GuardarVariableSistema(db, ctx.EmpresaId, "FACTURA_TIPO_MATRICIAL", (perfil.Formato == FormatoPapelImpresion.Matricial80 ? "1" : "0"), "Factura matricial", ctx.NombreUsuario);
                    GuardarVariableSistema(db, ctx.EmpresaId, "FACTURA_TIPO_TICKET", ((perfil.Formato == FormatoPapelImpresion.Ticket80mm || perfil.Formato == FormatoPapelImpresion.Ticket58mm || perfil.Formato == FormatoPapelImpresion.RdlcTicket) ? "1" : "0"), "Factura ticket", ctx.NombreUsuario);
                }
                else if (perfil.DocumentoCodigo == "CUADRE_CAJA")
                {
                    GuardarVariableSistema(db, ctx.EmpresaId, "IMP_CAJA_CUADRE_COPIAS", perfil.Copias.ToString(CultureInfo.InvariantCulture), "Copias cuadre caja", ctx.NombreUsuario);
                    GuardarVariableSistema(db, ctx.EmpresaId, "IMP_CAJA_CUADRE_METODO", ((int)perfil.Metodo).ToString(CultureInfo.InvariantCulture), "Metodo cuadre caja", ctx.NombreUsuario);
                }
                else if (perfil.DocumentoCodigo == "APERTURA_CIERRE_CAJA")
                {
                    GuardarVariableSistema(db, ctx.EmpresaId, "IMP_CAJA_CIERRE_COPIAS", perfil.Copias.ToString(CultureInfo.InvariantCulture), "Copias cierre caja", ctx.NombreUsuario);
                }
            }
        }

        /// <summary>
        /// Returns true when any layout or content field differs. Method, copies, printer,
        /// Habilitado and ImpresionAutomatica are not compared, so changing only those does not
        /// require IMPRESION_FORMATOS_ADMINISTRAR. Messages compare exactly, with null treated as
        /// empty; the font name comparison ignores case.
        /// </summary>
        private static bool HuboCambioVisualOFormato(PerfilDocumentoImpresionDTO a, PerfilDocumentoImpresionDTO b)
        {
            return a.Formato != b.Formato ||
                   a.AnchoPapelMm != b.AnchoPapelMm ||
                   a.MostrarLogo != b.MostrarLogo ||
                   a.LogoTamano != b.LogoTamano ||
                   a.LogoAlineacion != b.LogoAlineacion ||
                   a.MostrarNombreComercial != b.MostrarNombreComercial ||
                   a.MostrarInfoOficina != b.MostrarInfoOficina ||
                   a.MostrarDireccionContacto != b.MostrarDireccionContacto ||
                   !string.Equals(a.MensajeEncabezado ?? string.Empty, b.MensajeEncabezado ?? string.Empty, StringComparison.Ordinal) ||
                   !string.Equals(a.MensajeAgradecimiento ?? string.Empty, b.MensajeAgradecimiento ?? string.Empty, StringComparison.Ordinal) ||
                   !string.Equals(a.MensajePie ?? string.Empty, b.MensajePie ?? string.Empty, StringComparison.Ordinal) ||
                   a.MargenIzquierdoMm != b.MargenIzquierdoMm ||
                   a.MargenSuperiorMm != b.MargenSuperiorMm ||
                   a.MargenDerechoMm != b.MargenDerechoMm ||
                   a.MargenInferiorMm != b.MargenInferiorMm ||
                   !string.Equals(a.FuenteNombre ?? string.Empty, b.FuenteNombre ?? string.Empty, StringComparison.OrdinalIgnoreCase) ||
                   a.FuenteTamano != b.FuenteTamano ||
                   a.AlineacionEncabezado != b.AlineacionEncabezado ||
                   a.SeparadorEstilo != b.SeparadorEstilo;
        }

        /// <summary>
        /// Writes a CONFIGURACION audit row only when the values differ. Null and empty count as
        /// equal, and the comparison is case-sensitive.
        /// </summary>
        private static void RegistrarCambioCampoSiDifiere(IDataBD db, ContextoAutorizacionImpresion ctx, string serial, string docCodigo, string campo, string? anterior, string? nuevo, string detalle)
        {
            if (string.Equals(anterior ?? string.Empty, nuevo ?? string.Empty, StringComparison.Ordinal)) return;

            ImpresionAuditoriaService.RegistrarEvento(db, new AuditoriaImpresionDTO
            {
                EmpresaId = ctx.EmpresaId,
                OficinaId = ctx.OficinaId,
                SerialEquipo = serial,
                EstacionPC = ctx.EstacionPC,
                TipoEvento = "CONFIGURACION",
                DocumentoCodigo = docCodigo,
                CampoClave = campo,
                ValorAnterior = anterior,
                ValorNuevo = nuevo,
                Usuario = ctx.NombreUsuario,
                Detalle = detalle
            });
        }

        /// <summary>
        /// Maps one table row, using the given default for each missing or NULL column. The
        /// document code is upper-cased, the method clamped to 1-4 and the copies to 1-10. Width,
        /// margins and font size are left for NormalizarYProtegerPerfil.
        /// </summary>
        private static PerfilDocumentoImpresionDTO MapearPerfilDesdeDataRow(DataRow row)
        {
            return new PerfilDocumentoImpresionDTO
            {
                Unico = LeerLongRow(row, "Unico", 0),
                EmpresaId = LeerIntRow(row, "Empresa_Id", 0),
                OficinaId = LeerIntRow(row, "Oficina_Id", 0),
                SerialEquipo = LeerStringRow(row, "Serial_Equipo", string.Empty),
                DocumentoCodigo = LeerStringRow(row, "Documento_Codigo", string.Empty).ToUpperInvariant(),
                Habilitado = LeerBoolRow(row, "Habilitado", true),
                ImpresionAutomatica = LeerBoolRow(row, "Impresion_Automatica", true),
                ImpresoraNombre = LeerStringRow(row, "Impresora_Nombre", "DEFAULT"),
                Metodo = (MetodoImpresion)Math.Clamp(LeerIntRow(row, "Metodo_Impresion", 3), 1, 4),
                Formato = ParsearFormatoDesdeSql(LeerStringRow(row, "Formato_Codigo", "TICKET_80MM")),
                Copias = Math.Clamp(LeerIntRow(row, "Copias", 1), 1, 10),
                MostrarLogo = LeerBoolRow(row, "Mostrar_Logo", true),
                LogoTamano = ParsearTamanoLogoDesdeSql(LeerStringRow(row, "Logo_Tamano", "MEDIANO")),
                LogoAlineacion = ParsearAlineacionDesdeSql(LeerStringRow(row, "Logo_Alineacion", "CENTRO")),
                MostrarNombreComercial = LeerBoolRow(row, "Mostrar_Nombre_Comercial", true),
                MostrarInfoOficina = LeerBoolRow(row, "Mostrar_Info_Oficina", true),
                MostrarDireccionContacto = LeerBoolRow(row, "Mostrar_Direccion_Contacto", true),
                MensajeEncabezado = LeerStringRow(row, "Mensaje_Encabezado", string.Empty),
                MensajeAgradecimiento = LeerStringRow(row, "Mensaje_Agradecimiento", "GRACIAS POR PREFERIRNOS!"),
                MensajePie = LeerStringRow(row, "Mensaje_Pie", string.Empty),
                AnchoPapelMm = LeerIntRow(row, "Ancho_Papel_Mm", 80),
                MargenIzquierdoMm = LeerDecimalRow(row, "Margen_Izquierdo_Mm", 0.90m),
                MargenSuperiorMm = LeerDecimalRow(row, "Margen_Superior_Mm", 1.00m),
                MargenDerechoMm = LeerDecimalRow(row, "Margen_Derecho_Mm", 0.90m),
                MargenInferiorMm = LeerDecimalRow(row, "Margen_Inferior_Mm", 1.00m),
                FuenteNombre = LeerStringRow(row, "Fuente_Nombre", "Consolas"),
                FuenteTamano = LeerIntRow(row, "Fuente_Tamano", 8),
                AlineacionEncabezado = ParsearAlineacionDesdeSql(LeerStringRow(row, "Alineacion_Encabezado", "CENTRO")),
                SeparadorEstilo = ParsearSeparadorDesdeSql(LeerStringRow(row, "Separador_Estilo", "IGUAL"))
            };
        }

        /// <summary>
        /// Returns the row with the lowest CalcularPrioridadAlcance value; an empty table returns
        /// null. A later row wins only with a strictly lower number, so ties keep the first. A row
        /// ranked 99 is still returned when it is the only row.
        /// </summary>
        private static DataRow? SeleccionarFilaPorAlcance(DataTable dt, int oficinaId, string serial)
        {
            DataRow? best = null;
            int bestPrio = int.MaxValue;

            foreach (DataRow r in dt.Rows)
            {
                int rOfi = LeerIntRow(r, "Oficina_Id", 0);
                string rSer = LeerStringRow(r, "Serial_Equipo", string.Empty);

                int prio = CalcularPrioridadAlcance(rOfi, rSer, oficinaId, serial);
                if (prio < bestPrio)
                {
                    bestPrio = prio;
                    best = r;
                }
            }
            return best;
        }

        /// <summary>
        /// Ranks a stored row against the requested scope: 1 for office and serial match, 2 for
        /// company-wide office with a matching serial, 3 for a matching office with no serial, 4
        /// for fully generic, and 99 otherwise. A target office of 0 never counts as an office
        /// match, and an empty target serial never counts as a serial match. Example: target (2,
        /// AB123) and row (0, ab123) give 2, because serials compare ignoring case.
        /// </summary>
        private static int CalcularPrioridadAlcance(int rowOficinaId, string rowSerial, int targetOficinaId, string targetSerial)
        {
            bool mSerial = !string.IsNullOrEmpty(targetSerial) && string.Equals(rowSerial, targetSerial, StringComparison.OrdinalIgnoreCase);
            bool mOfi = targetOficinaId > 0 && rowOficinaId == targetOficinaId;
            bool esOfiGlobal = rowOficinaId == 0;
            bool esSerialGlobal = string.IsNullOrEmpty(rowSerial);

            if (mOfi && mSerial) return 1;
            if (esOfiGlobal && mSerial) return 2;
            if (mOfi && esSerialGlobal) return 3;
            if (esOfiGlobal && esSerialGlobal) return 4;
            return 99;
        }

        /// <summary>
        /// Reads a variable as trimmed text. It returns empty without a database, with a
        /// non-positive company, for a blank name, or when the read throws.
        /// </summary>
        private static string LeerCadenaVariable(IDataBD? db, int empresaId, string variable)
        {
            if (db == null || empresaId <= 0 || string.IsNullOrWhiteSpace(variable)) return string.Empty;
            try
            {
                var val = db.GetValorVariableAsString(variable, string.Empty, empresaId);
                return (val ?? string.Empty).Trim();
            }
            catch
            {
                return string.Empty;
            }
        }

        /// <summary>
        /// Succeeds only when the trimmed text parses as an int; a missing variable gives empty
        /// text and false. Range checks are left to the callers.
        /// </summary>
        private static bool IntentarLeerEnteroVariable(IDataBD db, int empresaId, string variable, out int resultado)
        {
            string raw = LeerCadenaVariable(db, empresaId, variable);
            return int.TryParse(raw, out resultado);
        }

        /// <summary>
        /// A blank or missing variable returns the default. Anything else is true only for the
        /// EsTrue tokens, so "0", "NO" or "N" read as false.
        /// </summary>
        private static bool LeerBoolVariable(IDataBD? db, int empresaId, string variable, bool valorDefecto)
        {
            if (db == null) return valorDefecto;
            string raw = LeerCadenaVariable(db, empresaId, variable);
            if (string.IsNullOrWhiteSpace(raw)) return valorDefecto;
            return EsTrue(raw);
        }

        /// <summary>
        /// Returns the first positive integer from the new key, then the optional legacy key,
        /// clamped to 1-10; otherwise the default. Example: new key "-1" and legacy "3" give 3; new
        /// key "20" gives 10 without reading the legacy key.
        /// </summary>
        private static int LeerCopiasDesdeVariables(IDataBD? db, int empresaId, string varNueva, string? varLegacy, int defecto)
        {
            if (db == null || empresaId <= 0) return defecto;

            if (IntentarLeerEnteroVariable(db, empresaId, varNueva, out int valNuevo) && valNuevo > 0)
                return Math.Clamp(valNuevo, 1, 10);

            if (!string.IsNullOrWhiteSpace(varLegacy) && IntentarLeerEnteroVariable(db, empresaId, varLegacy, out int valLegacy) && valLegacy > 0)
                return Math.Clamp(valLegacy, 1, 10);

            return defecto;
        }

        /// <summary>
        /// Finds a variable by name after trimming trailing spaces from the stored name. It skips
        /// soft-deleted rows and takes the newest by Unico. A NULL value, no row, or any error
        /// gives an empty string.
        /// </summary>
        private static string BuscarVariableLegacyConEspacios(IDataBD db, int empresaId, string prefijoSinEspacios)
        {
            if (db == null || empresaId <= 0 || string.IsNullOrWhiteSpace(prefijoSinEspacios)) return string.Empty;

            try
            {
                var dt = db.GetSQL(@"
                    SELECT TOP 1 Valor
                    FROM dbo.TSISTEMA_VARIABLES WITH (NOLOCK)
                    WHERE Empresa_Id = @EmpresaId
                      AND Fecha_Deleted IS NULL
                      AND RTRIM(Variable) = @Prefijo
                    ORDER BY Unico DESC",
                    new List<Parametro>
                    {
                        new Parametro("@EmpresaId", empresaId),
                        new Parametro("@Prefijo", prefijoSinEspacios.Trim())
                    });

                if (dt != null && dt.Rows.Count > 0 && dt.Rows[0]["Valor"] != DBNull.Value)
                {
                    return dt.Rows[0]["Valor"].ToString()!.Trim();
                }
            }
            catch
            {
                // Ignora si falla
            }
            return string.Empty;
        }

        /// <summary>
        /// Accepts 1, TRUE, SI, S and YES after trimming, ignoring case. Every other text,
        /// including empty, is false.
        /// </summary>
        private static bool EsTrue(string valor)
        {
            var v = (valor ?? string.Empty).Trim().ToUpperInvariant();
            return v == "1" || v == "TRUE" || v == "SI" || v == "S" || v == "YES";
        }

        /// <summary>
        /// Converts the format to the code stored in Formato_Codigo; Ticket80mm and any unlisted
        /// value map to TICKET_80MM. ParsearFormatoDesdeSql is the inverse, so each listed format
        /// round-trips.
        /// </summary>
        private static string ConvertirFormatoASql(FormatoPapelImpresion formato)
        {
            return formato switch
            {
                FormatoPapelImpresion.Ticket58mm => "TICKET_58MM",
                FormatoPapelImpresion.Matricial80 => "MATRICIAL_80",
                FormatoPapelImpresion.RdlcCarta => "RDLC_CARTA",
                FormatoPapelImpresion.RdlcMediaCarta => "RDLC_MEDIACARTA",
                FormatoPapelImpresion.RdlcTicket => "RDLC_TICKET",
                _ => "TICKET_80MM"
            };
        }

        /// <summary>
        /// Case and surrounding spaces are ignored, and unknown or null codes read as Ticket80mm.
        /// Example: " rdlc_carta " gives RdlcCarta.
        /// </summary>
        private static FormatoPapelImpresion ParsearFormatoDesdeSql(string codigo)
        {
            return (codigo ?? string.Empty).Trim().ToUpperInvariant() switch
            {
                "TICKET_58MM" => FormatoPapelImpresion.Ticket58mm,
                "MATRICIAL_80" => FormatoPapelImpresion.Matricial80,
                "RDLC_CARTA" => FormatoPapelImpresion.RdlcCarta,
                "RDLC_MEDIACARTA" => FormatoPapelImpresion.RdlcMediaCarta,
                "RDLC_TICKET" => FormatoPapelImpresion.RdlcTicket,
                _ => FormatoPapelImpresion.Ticket80mm
            };
        }

        /// <summary>
        /// MEDIANO is stored for any value other than Pequeno and Grande.
        /// </summary>
        private static string ConvertirTamanoLogoASql(TamanoLogoImpresion tam)
        {
            return tam switch
            {
                TamanoLogoImpresion.Pequeno => "PEQUENO",
                TamanoLogoImpresion.Grande => "GRANDE",
                _ => "MEDIANO"
            };
        }

        /// <summary>
        /// Inverse of ConvertirTamanoLogoASql; unrecognised text reads as Mediano, the same default
        /// used when mapping rows.
        /// </summary>
        private static TamanoLogoImpresion ParsearTamanoLogoDesdeSql(string valor)
        {
            return (valor ?? string.Empty).Trim().ToUpperInvariant() switch
            {
                "PEQUENO" => TamanoLogoImpresion.Pequeno,
                "GRANDE" => TamanoLogoImpresion.Grande,
                _ => TamanoLogoImpresion.Mediano
            };
        }

        /// <summary>
        /// CENTRO is stored for any value other than Izquierda and Derecha.
        /// </summary>
        private static string ConvertirAlineacionASql(AlineacionElemento align)
        {
            return align switch
            {
                AlineacionElemento.Izquierda => "IZQUIERDA",
                AlineacionElemento.Derecha => "DERECHA",
                _ => "CENTRO"
            };
        }

        /// <summary>
        /// Unrecognised text, including empty, reads as Centro.
        /// </summary>
        private static AlineacionElemento ParsearAlineacionDesdeSql(string valor)
        {
            return (valor ?? string.Empty).Trim().ToUpperInvariant() switch
            {
                "IZQUIERDA" => AlineacionElemento.Izquierda,
                "DERECHA" => AlineacionElemento.Derecha,
                _ => AlineacionElemento.Centro
            };
        }

        /// <summary>
        /// IGUAL is stored for any value other than Guion, Asterisco and Espacio.
        /// </summary>
        private static string ConvertirSeparadorASql(EstiloSeparador sep)
        {
            return sep switch
            {
                EstiloSeparador.Guion => "GUION",
                EstiloSeparador.Asterisco => "ASTERISCO",
                EstiloSeparador.Espacio => "ESPACIO",
                _ => "IGUAL"
            };
        }

        /// <summary>
        /// Inverse of ConvertirSeparadorASql; unknown text reads as Igual, matching the default
        /// used when mapping rows.
        /// </summary>
        private static EstiloSeparador ParsearSeparadorDesdeSql(string valor)
        {
            return (valor ?? string.Empty).Trim().ToUpperInvariant() switch
            {
                "GUION" => EstiloSeparador.Guion,
                "ASTERISCO" => EstiloSeparador.Asterisco,
                "ESPACIO" => EstiloSeparador.Espacio,
                _ => EstiloSeparador.Igual
            };
        }

        /// <summary>
        /// Returns the default when the row has no table, or the column is missing or NULL, so
        /// queries that omit a column still map. Otherwise the text is trimmed.
        /// </summary>
        private static string LeerStringRow(DataRow row, string col, string def)
        {
            if (row == null || row.Table == null || !row.Table.Columns.Contains(col) || row[col] == DBNull.Value) return def;
            return row[col].ToString()!.Trim();
        }

        /// <summary>
        /// Parses the column's text with int.TryParse and returns the default when it does not
        /// parse.
        /// </summary>
        private static int LeerIntRow(DataRow row, string col, int def)
        {
            if (row == null || row.Table == null || !row.Table.Columns.Contains(col) || row[col] == DBNull.Value) return def;
            return int.TryParse(row[col].ToString(), out int r) ? r : def;
        }

        /// <summary>
        /// Same rules as LeerIntRow, for 64-bit values such as Unico.
        /// </summary>
        private static long LeerLongRow(DataRow row, string col, long def)
        {
            if (row == null || row.Table == null || !row.Table.Columns.Contains(col) || row[col] == DBNull.Value) return def;
            return long.TryParse(row[col].ToString(), out long r) ? r : def;
        }

        /// <summary>
        /// Formats and parses with the invariant culture, so a decimal 0.90 reads back as 0.90
        /// whatever the machine's decimal separator.
        /// </summary>
        private static decimal LeerDecimalRow(DataRow row, string col, decimal def)
        {
            if (row == null || row.Table == null || !row.Table.Columns.Contains(col) || row[col] == DBNull.Value) return def;
            return decimal.TryParse(Convert.ToString(row[col], CultureInfo.InvariantCulture), NumberStyles.Any, CultureInfo.InvariantCulture, out decimal r) ? r : def;
        }

        /// <summary>
        /// A bit column comes back as bool. Numeric text is true when non-zero, so "2" is true;
        /// other text follows EsTrue.
        /// </summary>
        private static bool LeerBoolRow(DataRow row, string col, bool def)
        {
            if (row == null || row.Table == null || !row.Table.Columns.Contains(col) || row[col] == DBNull.Value) return def;
            var raw = row[col];
            if (raw is bool br) return br;
            var s = raw.ToString()!.Trim();
            if (int.TryParse(s, out int i)) return i != 0;
            return EsTrue(s);
        }

        /// <summary>
        /// Null or empty input gives an empty string. Otherwise the text is trimmed first and then
        /// cut to maxLen characters. Example: "  ABCDE " with 3 gives "ABC".
        /// </summary>
        private static string Truncar(string valor, int maxLen)
        {
            if (string.IsNullOrEmpty(valor)) return string.Empty;
            var s = valor.Trim();
            return s.Length <= maxLen ? s : s.Substring(0, maxLen);
        }
    }
}
