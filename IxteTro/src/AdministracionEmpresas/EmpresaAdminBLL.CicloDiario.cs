/*
 * Runs the daily administration cycle for the managing company. It checks authorization, then
 * guards against concurrent runs with an in-process semaphore, an optional SQL Server session
 * application lock and a stored-procedure distributed lock. It then marks overdue billing periods,
 * runs bulk invoicing, dispatches reminders and retries uncertain e-CF emissions. The ADMIN_EMP
 * schedule row is read before and after taking the locks, so a cycle already completed for the
 * current date is skipped unless forced. Each run opens a row in TSISTEMA_PROCESOS_LOG before the
 * steps and closes it with the outcome and an audit entry. The finally block releases the locks,
 * and the distributed-lock release carries the flag saying whether the run counts as successful.
 */
using System.Data;
using System.Threading;
using System.Collections.Concurrent;
using VelreFenDAL;
using VelreFenDAL.Interfaces;
using VelreFenDAL.Logging;
using IxteTro.DGII;
using IxteTro.Seguridad;
using IxteTro.DGII.ValidacionPreventiva;
using DralaZo.Servicios;

namespace IxteTro.AdministracionEmpresas;

public partial class EmpresaAdminBLL
{
    /// <summary>
    /// Reports its outcome through the returned DTO; exceptions inside the main try become a
    /// failure message, except UnauthorizedAccessException, which is rethrown. When a clock is
    /// given, its single value is the date for every step, log row and same-day check. forzar skips
    /// the early return of the first schedule check and the whole second check.
    /// </summary>
    private static ResultadoCicloDiarioDTO EjecutarCicloDiarioInternal(
        IDataBD db,
        ContextoAdminEmpresas ctx,
        string usuario,
        Func<DateTime>? clock,
        IFiscalService? fiscalService,
        IValidacionPreventivaECFService? validadorEcf,
        bool forzar = false)
    {
        var resultado = new ResultadoCicloDiarioDTO();

        // A null database returns at once with only the message set, before any authorization
        // check, lock or log row.
        if (db == null)
        {
            resultado.Mensaje = "Conexión a base de datos nula.";
            return resultado;
        }

        // Falls back to the ambient context, but ctxActual can still be null; that selects a
        // different overdue-invoice path and sends null correlation and station values to the
        // audits.
        var ctxActual = ctx ?? ContextoAdminEmpresas.Actual;

        // Authorization runs before the try, so whatever it throws reaches the caller directly,
        // with no log row or audit entry.
        ValidarAutorizacionYAlcance(
            db,
            ctxActual,
            new[] { "ADMIN_EMPRESAS_GENERAR_FACTURA", "ADMIN_EMPRESAS_NOTIFICACIONES" },
            null,
            true);

        // Blank user names become "SYS"; other names are cut to 50 characters before going to the
        // log and audit calls.
        string usuarioSesion = string.IsNullOrWhiteSpace(usuario)
            ? "SYS"
            : Truncar(usuario, 50);

        // Stays 0 until resolved inside the try; the finally block checks it so it does not
        // release a distributed lock for an unresolved company.
        int empresaAdminId = 0;
        SemaphoreSlim? semaforo = null;
        // These flags record which locks were actually taken, so the finally block releases only
        // those.
        bool semaforoAdquirido = false;
        Microsoft.Data.SqlClient.SqlConnection? lockConn = null;
        bool appLockAdquirido = false;
        bool lockDistribuidoAdquirido = false;
        // The correlation id doubles as the distributed-lock token, so acquire and release must
        // use this same value; without one in context a fresh 32-digit hex GUID is used.
        var correlacionCiclo = string.IsNullOrWhiteSpace(ctxActual?.CorrelacionId)
            ? Guid.NewGuid().ToString("N")
            : Truncar(ctxActual.CorrelacionId, 64);
        int identificadorProcesoLog = 0;
        // exitoFinal is passed to the distributed-lock release as MarcarExitosa. It stays false on
        // early returns, step errors, partial results and exceptions, so none of those runs is
        // flagged as the day's success.
        var exitoFinal = false;

        // The date is captured once, so a run that crosses midnight still compares, logs and marks
        // against the same day.
        var hoy = clock != null ? clock() : DateTime.Now;
        resultado.FechaEjecucion = hoy;

        try
        {
            // The managing company id keys every lock, schedule lookup and log row in this run.
            empresaAdminId = ObtenerEmpresaAdministradoraId(db);

            // One semaphore per managing company, created on first use in the shared static
            // collection, serializes cycles inside this process. A wait longer than 30 seconds
            // ends with a failure result instead of blocking.
            semaforo = _cicloDiarioLocks.GetOrAdd(empresaAdminId, _ => new SemaphoreSlim(1, 1));
            if (!semaforo.Wait(TimeSpan.FromSeconds(30)))
            {
                resultado.Exitoso = false;
                resultado.Mensaje = "Tiempo de espera agotado intentando adquirir bloqueo local del ciclo diario.";
                return resultado;
            }
            semaforoAdquirido = true;

            var tareaId = 0;
            // The first schedule check comes before any database lock, so a repeat call on the
            // same day returns cheaply. The task id is kept even when forzar is set, because the
            // log row stores it.
            if (TryConsultarEstadoScheduleAdminEmp(db, empresaAdminId, out var ultimaEjecucionExitosa, out var tareaIdInicial))
            {
                tareaId = tareaIdInicial;
                // Example: a last success earlier today with forzar false returns Exitoso true
                // without touching the locks; a last success yesterday, or none at all, continues.
                if (!forzar && ultimaEjecucionExitosa.HasValue && ultimaEjecucionExitosa.Value.Date == hoy.Date)
                {
                    resultado.Exitoso = true;
                    resultado.Mensaje = $"Ciclo diario ya ejecutado exitosamente para la fecha {hoy:yyyy-MM-dd}.";
                    return resultado;
                }
            }

            // The application lock is only tried on the concrete DataDB type, since it needs a raw
            // SqlConnection of its own.
            if (db is DataDB dbData)
            {
                try
                {
                    // A dedicated connection carries the lock because a session-owned application
                    // lock belongs to that SQL session; the connection is kept open until the
                    // finally block.
                    lockConn = dbData.CrearConexionNueva();
                    lockConn.Open();
                    using var appLockCmd = new Microsoft.Data.SqlClient.SqlCommand("sp_getapplock", lockConn);
                    appLockCmd.CommandType = System.Data.CommandType.StoredProcedure;
                    // The resource name includes the company id, so cycles of different managing
                    // companies do not block each other.
                    appLockCmd.Parameters.AddWithValue("@Resource", $"ADMIN_EMP_CICLO_{empresaAdminId}");
                    appLockCmd.Parameters.AddWithValue("@LockMode", "Exclusive");
                    appLockCmd.Parameters.AddWithValue("@LockOwner", "Session");
                    // A timeout of 0 makes the call return at once instead of waiting for another
                    // holder.
                    appLockCmd.Parameters.AddWithValue("@LockTimeout", 0);
                    var returnParam = appLockCmd.Parameters.Add("@ReturnVal", System.Data.SqlDbType.Int);
                    returnParam.Direction = System.Data.ParameterDirection.ReturnValue;
                    
                    appLockCmd.ExecuteNonQuery();
                    // sp_getapplock returns 0 or 1 when the lock is granted and a negative value
                    // when it is not; a missing return value is treated as -1, meaning not
                    // granted.
                    int appLockStatus = (returnParam.Value != null && returnParam.Value != DBNull.Value) ? Convert.ToInt32(returnParam.Value) : -1;
                    
                    // A busy lock ends the run here. appLockAdquirido is still false, so the
                    // finally block only disposes the connection.
                    if (appLockStatus < 0)
                    {
                        resultado.Exitoso = false;
                        resultado.Mensaje = "El ciclo diario ya está en ejecución en otra sesión de base de datos.";
                        return resultado;
                    }
                    
                    appLockAdquirido = true;
                }
                catch (Exception ex)
                {
                    // A failure while taking the application lock is logged and the run goes on
                    // without it, relying on the semaphore and the distributed lock. The
                    // connection is discarded so the finally block never tries to release a lock
                    // it does not hold.
                    ERPLogger.LogError(SanitizarExcepcionParaLog(ex, out _), "EmpresaAdminBLL.EjecutarCicloDiario.AppLock", usuarioSesion, empresaAdminId);
                    try { lockConn?.Dispose(); } catch (Exception ex2) { ERPLogger.LogError(SanitizarExcepcionParaLog(ex2, out _), "EmpresaAdminBLL.EjecutarCicloDiario.AppLockDispose", usuarioSesion, empresaAdminId); }
                    lockConn = null;
                }
            }

            // The distributed lock is requested through a stored procedure keyed by ADMIN_EMP, the
            // company id and the correlation token.
            if (!IntentarAdquirirLockDistribuido(db, empresaAdminId, correlacionCiclo, usuarioSesion, out lockDistribuidoAdquirido, out var detalleBloqueoLock))
            {
                resultado.Exitoso = false;
                exitoFinal = false;
                var detalleSanitizado = SanitizarTextoSeguro(detalleBloqueoLock);
                // Detail text comes back only from the invalid-state and exception paths. An
                // ordinary busy lock yields no detail, so it gets the generic message and no audit
                // entry.
                resultado.Mensaje = !string.IsNullOrWhiteSpace(detalleSanitizado)
                    ? detalleSanitizado
                    : "El ciclo diario ya está en ejecución en otra terminal (lock distribuido ocupado).";

                if (!string.IsNullOrWhiteSpace(detalleSanitizado))
                {
                    AuditarOperacion(
                        db,
                        usuarioSesion,
                        empresaAdminId,
                        "CICLO_DIARIO_ERROR",
                        "TSISTEMA_PROCESOS_LOG",
                        "0",
                        "Error adquiriendo lock distribuido de ciclo diario",
                        detalleSanitizado,
                        null,
                        null,
                        "ERROR",
                        ctxActual?.CorrelacionId,
                        ctxActual?.EstacionPC);
                }

                return resultado;
            }

            // This second check runs after all locks are held, because another process may have
            // completed the cycle while this one waited; in that case the run stops instead of
            // repeating the steps.
            if (!forzar && TryConsultarEstadoScheduleAdminEmp(db, empresaAdminId, out var ultimaExitosaPost, out var tareaIdPost))
            {
                if (ultimaExitosaPost.HasValue && ultimaExitosaPost.Value.Date == hoy.Date)
                {
                    if (tareaIdPost > 0)
                    {
                        tareaId = tareaIdPost;
                    }

                    resultado.Exitoso = true;
                    resultado.Mensaje = $"Ciclo diario ya ejecutado exitosamente para la fecha {hoy:yyyy-MM-dd}.";
                    return resultado;
                }
            }

            // The log row is opened only once the run will really execute. A result of 0 means no
            // row was written, and the later close calls then do nothing.
            identificadorProcesoLog = RegistrarInicioProcesoLog(db, empresaAdminId, tareaId, hoy);

            // Each step reports failure through an out string instead of throwing, so all four
            // steps run in order even after an earlier one fails; their messages are collected
            // here.
            var errores = new List<string>();

            // The overdue update has three paths. With a context it goes through the billing layer
            // with the fixed date; with only a clock it runs the local SQL update for that date;
            // with neither, the billing layer gets no context and no clock.
            if (ctxActual != null)
            {
                resultado.FacturasVencidasActualizadas = EmpresaBillingBLL.ActualizarFacturasVencidasConEstado(db, ctxActual, usuarioSesion, () => hoy, out var errVencidas);
                if (!string.IsNullOrWhiteSpace(errVencidas)) errores.Add($"Actualización de vencidas: {SanitizarTextoSeguro(errVencidas)}");
            }
            else if (clock != null)
            {
                resultado.FacturasVencidasActualizadas = ActualizarFacturasVencidasConFecha(db, empresaAdminId, usuarioSesion, hoy, ctxActual, out var errVencidas);
                if (!string.IsNullOrWhiteSpace(errVencidas)) errores.Add($"Actualización de vencidas: {SanitizarTextoSeguro(errVencidas)}");
            }
            else
            {
                resultado.FacturasVencidasActualizadas = EmpresaBillingBLL.ActualizarFacturasVencidasConEstado(db, null, usuarioSesion, null, out var errVencidas);
                if (!string.IsNullOrWhiteSpace(errVencidas)) errores.Add($"Actualización de vencidas: {SanitizarTextoSeguro(errVencidas)}");
            }

            // Bulk invoicing and the later steps all receive hoy, so the whole run works on one
            // date.
            resultado.ResumenFacturacion = EmpresaBillingBLL.GenerarFacturacionMasivaConEstado(db, ctxActual, hoy, usuarioSesion, fiscalService, validadorEcf, out var errFactMasiva);
            if (!string.IsNullOrWhiteSpace(errFactMasiva)) errores.Add($"Facturación masiva: {SanitizarTextoSeguro(errFactMasiva)}");

            // errorRecordatoriosObtencion is not added to errores; it only keeps the run from
            // counting as fully successful below.
            resultado.RecordatoriosDespachados = EmpresaNotificationBLL.ProcesarRecordatoriosPendientesConEstado(db, ctxActual, hoy, clock, null, out var errRec, out var errorRecordatoriosObtencion);
            if (!string.IsNullOrWhiteSpace(errRec)) errores.Add($"Recordatorios: {SanitizarTextoSeguro(errRec)}");

            // Retries periods whose fiscal emission ended uncertain; the two counts feed the
            // resolved/attempted part of the summary message.
            var (intentadas, resueltas) = ReintentarEmisionesInciertasPendientes(db, ctxActual, empresaAdminId, usuarioSesion, hoy, fiscalService, validadorEcf, out var errInciertas);
            resultado.EmisionesInciertasReintentadas = intentadas;
            resultado.EmisionesInciertasResueltas = resueltas;
            if (!string.IsNullOrWhiteSpace(errInciertas)) errores.Add($"Reintento e-CF inciertas: {SanitizarTextoSeguro(errInciertas)}");

            // Per-invoice failures inside bulk invoicing are counted rather than raised as a step
            // error, so on their own they only lower the outcome to partial.
            int errorTotalFacturacion = resultado.ResumenFacturacion?.Errores ?? 0;
            
            // Any step error fails the whole result, closes the log row as ERROR and audits
            // CICLO_DIARIO_ERROR; the summary still reports what each step achieved.
            if (errores.Count > 0)
            {
                resultado.Exitoso = false;
                exitoFinal = false;
                // The combined text goes through SanitizarTextoSeguro before becoming the message,
                // the log comment and the audit detail.
                resultado.Mensaje = SanitizarTextoSeguro($"Ciclo diario finalizado con errores de ejecución ({string.Join(" | ", errores)}): {resultado.FacturasVencidasActualizadas} vencidas actualizadas, {resultado.ResumenFacturacion?.FacturasGeneradas ?? 0} facturas generadas (RD${resultado.ResumenFacturacion?.MontoTotalGenerado ?? 0m:N2}), {resultado.RecordatoriosDespachados} recordatorios despachados, {resultado.EmisionesInciertasResueltas}/{resultado.EmisionesInciertasReintentadas} emisiones inciertas resueltas.");

                RegistrarFinProcesoLog(db, empresaAdminId, identificadorProcesoLog, false, resultado.Mensaje, hoy);
                AuditarOperacion(
                    db,
                    usuarioSesion,
                    empresaAdminId,
                    "CICLO_DIARIO_ERROR",
                    "TSISTEMA_PROCESOS_LOG",
                    identificadorProcesoLog > 0 ? identificadorProcesoLog.ToString() : "0",
                    "Ciclo diario finalizado con fallo crítico en paso de ejecución",
                    resultado.Mensaje,
                    null,
                    null,
                    "ERROR",
                    ctxActual?.CorrelacionId,
                    ctxActual?.EstacionPC);
            }
            else
            {
                resultado.Exitoso = true;
                // Example: no step errors but two failed invoices in bulk billing give Exitoso
                // true, a COMPLETADO log row and audit status PARCIAL. exitoFinal stays false, so
                // the lock release is asked not to mark the run successful.
                bool exitoFinalListo = (errorTotalFacturacion == 0) && (errorRecordatoriosObtencion == 0);
                exitoFinal = exitoFinalListo;
                resultado.Mensaje = $"Ciclo diario completado: {resultado.FacturasVencidasActualizadas} vencidas actualizadas, {resultado.ResumenFacturacion?.FacturasGeneradas ?? 0} facturas generadas (RD${resultado.ResumenFacturacion?.MontoTotalGenerado ?? 0m:N2}), {resultado.RecordatoriosDespachados} recordatorios despachados, {resultado.EmisionesInciertasResueltas}/{resultado.EmisionesInciertasReintentadas} emisiones inciertas resueltas.";
                RegistrarFinProcesoLog(db, empresaAdminId, identificadorProcesoLog, true, resultado.Mensaje, hoy);
                AuditarOperacion(
                    db,
                    usuarioSesion,
                    empresaAdminId,
                    "CICLO_DIARIO",
                    "TSISTEMA_PROCESOS_LOG",
                    identificadorProcesoLog > 0 ? identificadorProcesoLog.ToString() : "0",
                    "Ejecución de ciclo diario de administración de empresas",
                    resultado.Mensaje,
                    null,
                    null,
                    exitoFinalListo ? "EXITO" : "PARCIAL",
                    ctxActual?.CorrelacionId,
                    ctxActual?.EstacionPC);
            }
        }
        catch (UnauthorizedAccessException)
        {
            // Authorization failures raised inside the try reach the caller unchanged, without
            // closing the log row or writing an audit.
            throw;
        }
        catch (Exception ex)
        {
            // Any other exception is logged and turned into a failed result; only the sanitized
            // text from SanitizarExcepcionParaLog reaches the message and the audit.
            string errLog;
            ERPLogger.LogError(SanitizarExcepcionParaLog(ex, out errLog), "EmpresaAdminBLL.EjecutarCicloDiarioAdministracionEmpresas", usuarioSesion, empresaAdminId);
            resultado.Exitoso = false;
            exitoFinal = false;
            resultado.Mensaje = "Error durante la ejecución del ciclo diario: " + errLog;
            RegistrarFinProcesoLog(db, empresaAdminId, identificadorProcesoLog, false, resultado.Mensaje, hoy);
            AuditarOperacion(
                db,
                usuarioSesion,
                empresaAdminId,
                "CICLO_DIARIO_ERROR",
                "TSISTEMA_PROCESOS_LOG",
                identificadorProcesoLog > 0 ? identificadorProcesoLog.ToString() : "0",
                "Error durante ejecución de ciclo diario",
                errLog,
                null,
                null,
                "ERROR",
                ctxActual?.CorrelacionId,
                ctxActual?.EstacionPC);
        }
        finally
        {
            // With an injected clock the simulated date is passed on, so the schedule records that
            // date instead of leaving it to the stored procedure alone.
            if (lockDistribuidoAdquirido && empresaAdminId > 0)
            {
                LiberarLockDistribuido(db, empresaAdminId, correlacionCiclo, exitoFinal, clock != null ? hoy.Date : null);
            }

            if (appLockAdquirido && lockConn != null)
            {
                // Each release step has its own try, so a failure in one never stops the later
                // releases.
                try
                {
                    // The lock is released on the same session that took it; if the connection is
                    // no longer open, this session has no lock left to release.
                    if (lockConn.State == System.Data.ConnectionState.Open)
                    {
                        using var appLockCmd = new Microsoft.Data.SqlClient.SqlCommand("sp_releaseapplock", lockConn);
                        appLockCmd.CommandType = System.Data.CommandType.StoredProcedure;
                        appLockCmd.Parameters.AddWithValue("@Resource", $"ADMIN_EMP_CICLO_{empresaAdminId}");
                        appLockCmd.Parameters.AddWithValue("@LockOwner", "Session");
                        appLockCmd.ExecuteNonQuery();
                    }
                }
                catch (Exception ex)
                {
                    ERPLogger.LogError(SanitizarExcepcionParaLog(ex, out _), "EmpresaAdminBLL.EjecutarCicloDiario.ReleaseAppLock", usuarioSesion, empresaAdminId);
                }
            }
            
            // Runs on every path where the connection was created, including the busy-lock return.
            if (lockConn != null)
            {
                try { lockConn.Dispose(); } catch (Exception ex) { ERPLogger.LogError(SanitizarExcepcionParaLog(ex, out _), "EmpresaAdminBLL.EjecutarCicloDiario.AppLockDisposeFinally", usuarioSesion, empresaAdminId); }
            }

            // The semaphore is released last, so another thread in this process cannot start a
            // cycle until the database locks above have been handled.
            if (semaforoAdquirido && semaforo != null)
            {
                try { semaforo.Release(); } catch (Exception ex) { ERPLogger.LogError(SanitizarExcepcionParaLog(ex, out _), "EmpresaAdminBLL.EjecutarCicloDiario.SemaphoreRelease", usuarioSesion, empresaAdminId); }
            }
        }

        return resultado;
    }

    /// <summary>
    /// Reads the ADMIN_EMP schedule row for the company. It returns true whenever a row exists,
    /// even if both columns are null. It returns false when there is no row or the query throws,
    /// leaving the outs at null and 0.
    /// </summary>
    private static bool TryConsultarEstadoScheduleAdminEmp(
        IDataBD db,
        int adminId,
        out DateTime? ultimaExitosa,
        out int tareaId)
    {
        ultimaExitosa = null;
        tareaId = 0;

        try
        {
            var dt = db.GetSQL(@"
                    SELECT TOP 1 Tarea_Id, Ultima_Ejecucion_Exitosa
                    FROM TSISTEMA_PROCESOS_SCHEDULE
                    WHERE Codigo = 'ADMIN_EMP'
                      AND Empresa_Id = @AdminId",
                new List<Parametro> { new Parametro("@AdminId", adminId) });

            if (dt != null && dt.Rows.Count > 0)
            {
                // Columns.Contains guards each read, so a result lacking a column leaves that out
                // value at its default instead of throwing.
                if (dt.Columns.Contains("Tarea_Id") && dt.Rows[0]["Tarea_Id"] != DBNull.Value)
                {
                    tareaId = Convert.ToInt32(dt.Rows[0]["Tarea_Id"]);
                }

                if (dt.Columns.Contains("Ultima_Ejecucion_Exitosa") && dt.Rows[0]["Ultima_Ejecucion_Exitosa"] != DBNull.Value)
                {
                    ultimaExitosa = Convert.ToDateTime(dt.Rows[0]["Ultima_Ejecucion_Exitosa"]);
                }

                return true;
            }
        }
        catch (Exception ex)
        {
            ERPLogger.LogError(SanitizarExcepcionParaLog(ex, out _), "EmpresaAdminBLL.TryConsultarEstadoScheduleAdminEmp", string.Empty, adminId);
        }

        return false;
    }

    /// <summary>
    /// Asks SP_SISTEMA_PROCESOS_ADQUIRIR_LOCK for the distributed lock. adquirido follows the
    /// return value except on the non-DataDB null-result path, where the cycle proceeds with
    /// adquirido false and so never releases.
    /// </summary>
    private static bool IntentarAdquirirLockDistribuido(
        IDataBD db,
        int adminId,
        string lockToken,
        string actor,
        out bool adquirido,
        out string? errorMensaje)
    {
        adquirido = false;
        errorMensaje = null;

        try
        {
            var parametros = new List<Parametro>
            {
                new Parametro("Codigo", "ADMIN_EMP"),
                new Parametro("EmpresaId", adminId),
                new Parametro("Host", Truncar(Environment.MachineName, 100)),
                new Parametro("LockToken", lockToken),
                new Parametro("TimeoutSegundos", 900)
            };

            var dt = db.GetFromSP("SP_SISTEMA_PROCESOS_ADQUIRIR_LOCK", string.Empty, parametros);
            // A row with an Adquirido column is taken as the answer; a DBNull value counts as not
            // acquired.
            if (dt != null && dt.Rows.Count > 0 && dt.Columns.Contains("Adquirido"))
            {
                var ok = dt.Rows[0]["Adquirido"] != DBNull.Value && Convert.ToBoolean(dt.Rows[0]["Adquirido"]);
                adquirido = ok;
                return ok;
            }

            // A null result from a database that is not DataDB lets the cycle run without holding
            // the lock.
            if (dt == null && db is not DataDB)
            {
                return true;
            }

            // Any other missing or malformed result counts as failure and carries a detail
            // message, which the caller shows and audits.
            errorMensaje = "No se pudo adquirir el bloqueo distribuido del ciclo diario (SP_SISTEMA_PROCESOS_ADQUIRIR_LOCK no devolvió estado válido).";
            ERPLogger.LogWarning(
                $"[Empresa:{adminId}] [User:{actor}] {errorMensaje}",
                "EmpresaAdminBLL.IntentarAdquirirLockDistribuido");
            return false;
        }
        catch (Exception ex)
        {
            ERPLogger.LogError(SanitizarExcepcionParaLog(ex, out var detalleError), "EmpresaAdminBLL.IntentarAdquirirLockDistribuido", actor, adminId);
            adquirido = false;
            // detalleError is the sanitized exception text, returned so the caller can display and
            // audit it.
            errorMensaje = "Error al adquirir el bloqueo distribuido del ciclo diario: " + detalleError;
            return false;
        }
    }

    /// <summary>
    /// Releases the distributed lock held under the same token. When marcarExitosa is true and a
    /// simulated date is given, it also overwrites both schedule dates with that date.
    /// </summary>
    private static void LiberarLockDistribuido(
        IDataBD db,
        int adminId,
        string lockToken,
        bool marcarExitosa,
        DateTime? fechaExitosaClock)
    {
        try
        {
            var parametros = new List<Parametro>
            {
                new Parametro("Codigo", "ADMIN_EMP"),
                new Parametro("EmpresaId", adminId),
                new Parametro("LockToken", lockToken),
                new Parametro("MarcarExitosa", marcarExitosa ? 1 : 0)
            };

            // The success flag reaches the procedure as 1 or 0.
            db.EjecutarSP("SP_SISTEMA_PROCESOS_LIBERAR_LOCK", parametros);

            if (marcarExitosa && fechaExitosaClock.HasValue)
            {
                // This explicit update serves only the clock-driven case, so the next same-day
                // check compares against the simulated date.
                db.EjecutarSQL(@"
                        UPDATE TSISTEMA_PROCESOS_SCHEDULE
                        SET Ultima_Ejecucion_Exitosa = @FechaExitosa,
                            Fecha_Ultima_Ejecusion = @FechaExitosa
                        WHERE Codigo = 'ADMIN_EMP'
                          AND Empresa_Id = @AdminId",
                    new List<Parametro>
                    {
                        new Parametro("@FechaExitosa", fechaExitosaClock.Value),
                        new Parametro("@AdminId", adminId)
                    });
            }
        }
        catch (Exception ex)
        {
            // Errors are only logged, so the caller's finally block can go on releasing the
            // remaining locks.
            ERPLogger.LogError(SanitizarExcepcionParaLog(ex, out _), "EmpresaAdminBLL.LiberarLockDistribuido", string.Empty, adminId);
        }
    }

    /// <summary>
    /// Opens a log row for this run with status 1, EN PROCESO, and returns its id; it returns 0
    /// when no row was inserted or an error occurred.
    /// </summary>
    private static int RegistrarInicioProcesoLog(IDataBD db, int adminId, int tareaId, DateTime fechaRef)
    {
        try
        {
            // Ids are numbered per company. For example, existing ids up to 41 give 42, and a
            // company with no rows gets ISNULL(NULL, 0) + 1 = 1.
            var dtNext = db.GetSQL(@"SELECT ISNULL(MAX(Identificador_Id), 0) + 1 FROM TSISTEMA_PROCESOS_LOG WHERE Empresa_Id = @AdminId",
                new List<Parametro> { new Parametro("@AdminId", adminId) });

            int nextId = (dtNext != null && dtNext.Rows.Count > 0 && dtNext.Rows[0][0] != DBNull.Value)
                ? Convert.ToInt32(dtNext.Rows[0][0])
                : 1;

            var rows = db.EjecutarSQL(@"
                    INSERT INTO TSISTEMA_PROCESOS_LOG
                    (
                        Identificador_Id, Codigo, Descripcion, Fecha, Fecha_Inicio,
                        Estatus_Id, Estatus, Tarea_Id, Empresa_Id, Thread_Id
                    )
                    VALUES
                    (
                        @IdentificadorId, 'ADMIN_EMP', 'CICLO DIARIO ADMINISTRACION DE EMPRESAS', @Fecha, @FechaInicio,
                        1, 'EN PROCESO', @TareaId, @AdminId, @ThreadId
                    )",
                new List<Parametro>
                {
                    new Parametro("@IdentificadorId", nextId),
                    new Parametro("@Fecha", fechaRef.Date),
                    new Parametro("@FechaInicio", fechaRef),
                    new Parametro("@TareaId", tareaId > 0 ? tareaId : DBNull.Value),
                    new Parametro("@AdminId", adminId),
                    new Parametro("@ThreadId", System.Threading.Thread.CurrentThread.ManagedThreadId)
                });

            if (rows <= 0)
            {
                return 0;
            }

            return nextId;
        }
        catch (Exception ex)
        {
            ERPLogger.LogError(SanitizarExcepcionParaLog(ex, out _), "EmpresaAdminBLL.RegistrarInicioProcesoLog", string.Empty, adminId);
            return 0;
        }
    }

    /// <summary>
    /// Closes the row opened by RegistrarInicioProcesoLog; an id of 0 or less means none was
    /// opened, so nothing is updated.
    /// </summary>
    private static void RegistrarFinProcesoLog(IDataBD db, int adminId, int identificadorId, bool exitoso, string? mensaje, DateTime fechaFin)
    {
        if (identificadorId <= 0)
        {
            return;
        }

        try
        {
            db.EjecutarSQL(@"
                    UPDATE TSISTEMA_PROCESOS_LOG
                    SET Estatus_Id = @EstatusId,
                        Estatus = @Estatus,
                        Fecha_Fin = @FechaFin,
                        Fecha_Completado = CASE WHEN @EstatusId = 2 THEN @FechaFin ELSE NULL END,
                        Comentario = @Comentario
                    WHERE Identificador_Id = @IdentificadorId
                      AND Empresa_Id = @AdminId",
                new List<Parametro>
                {
                    new Parametro("@EstatusId", exitoso ? 2 : -1),
                    new Parametro("@Estatus", exitoso ? "COMPLETADO" : "ERROR"),
                    new Parametro("@FechaFin", fechaFin),
                    new Parametro("@Comentario", Truncar(mensaje, 300)),
                    new Parametro("@IdentificadorId", identificadorId),
                    new Parametro("@AdminId", adminId)
                });
        }
        catch (Exception ex)
        {
            ERPLogger.LogError(SanitizarExcepcionParaLog(ex, out _), "EmpresaAdminBLL.RegistrarFinProcesoLog", string.Empty, adminId);
        }
    }

    /// <summary>
    /// Marks as VENCIDA the company's periods that still owe money, are PENDIENTE or PAGO_PARCIAL,
    /// and fell due before hoy's date. It returns the row count, or 0 with errorGeneral set when
    /// the update throws.
    /// </summary>
    private static int ActualizarFacturasVencidasConFecha(IDataBD db, int adminId, string actor, DateTime hoy, ContextoAdminEmpresas? ctx, out string? errorGeneral)
    {
        errorGeneral = null;

        try
        {
            var rows = db.EjecutarSQL(@"
                    UPDATE TEMPRESAS_FACTURACION_PERIODOS
                    SET Estatus = 'VENCIDA',
                        Modificado_Por = @Usuario,
                        Fecha_Modificado = @FechaHoy
                    WHERE Empresa_Admin_Id = @AdminId
                      AND Saldo_Pendiente > 0
                      AND Estatus IN ('PENDIENTE', 'PAGO_PARCIAL')
                      AND CAST(Fecha_Vencimiento AS DATE) < @Hoy",
                new List<Parametro>
                {
                    new Parametro("@AdminId", adminId),
                    new Parametro("@Usuario", actor),
                    new Parametro("@FechaHoy", hoy),
                    new Parametro("@Hoy", hoy.Date)
                });

            // The audit is written only when at least one row changed, and it passes company id 0.
            if (rows > 0)
            {
                AuditarOperacion(
                    db,
                    actor,
                    0,
                    "ACTUALIZA_VENCIDAS",
                    "TEMPRESAS_FACTURACION_PERIODOS",
                    "0",
                    "Actualización automática de facturas vencidas",
                    $"Total facturas marcadas como vencidas: {rows}",
                    null,
                    null,
                    "EXITO",
                    ctx?.CorrelacionId,
                    ctx?.EstacionPC);
            }

            return rows;
        }
        catch (Exception ex)
        {
            string mensajeSeguro;
            var safeEx = SanitizarExcepcionParaLog(ex, out mensajeSeguro);
            errorGeneral = mensajeSeguro;
            ERPLogger.LogError(safeEx, "EmpresaAdminBLL.ActualizarFacturasVencidasConFecha", actor, adminId);
            return 0;
        }
    }

    /// <summary>
    /// Re-issues invoices for periods whose Error_Fiscal starts with EMISION_INCIERTA:, limited to
    /// active companies under this administrator. It returns how many periods were attempted and
    /// how many lost that prefix afterwards.
    /// </summary>
    private static (int intentadas, int resueltas) ReintentarEmisionesInciertasPendientes(IDataBD db, ContextoAdminEmpresas? ctx, int adminId, string actor, DateTime hoy, IFiscalService? fiscalService, IValidacionPreventivaECFService? validadorEcf, out string? errorGeneral)
    {
        errorGeneral = null;
        int intentadas = 0;
        int resueltas = 0;

        // With no fiscal service, no default factory and a database that is not DataDB, nothing
        // can emit, so it returns (0, 0) without querying.
        if (fiscalService == null && EmpresaBillingBLL.DefaultFiscalServiceFactory == null && db is not DataDB)
        {
            return (0, 0);
        }

        try
        {
            var dt = db.GetSQL(@"
                    SELECT P.Empresa_Id, P.Periodo, P.Factura_Id
                    FROM TEMPRESAS_FACTURACION_PERIODOS P
                    INNER JOIN TEMPRESAS E ON E.Empresa_Id = P.Empresa_Id
                    WHERE P.Empresa_Admin_Id = @AdminId
                      AND P.Estatus <> 'ANULADA'
                      AND P.Error_Fiscal LIKE 'EMISION_INCIERTA:%'
                      AND ISNULL(E.EsActivo, 0) = 1
                    ORDER BY P.Empresa_Id ASC, P.Periodo ASC",
                new List<Parametro>
                {
                    new Parametro("@AdminId", adminId)
                });

            if (dt == null || dt.Rows.Count == 0)
            {
                return (0, 0);
            }

            foreach (DataRow row in dt.Rows)
            {
                // These conversions run before the per-row try. A DBNull Empresa_Id or Factura_Id
                // throws to the outer catch, which stops the loop and reports through errorGeneral
                // with the counts reached so far.
                int empresaId = Convert.ToInt32(row["Empresa_Id"]);
                string periodo = row["Periodo"]?.ToString()?.Trim() ?? string.Empty;
                long facturaId = Convert.ToInt64(row["Factura_Id"]);

                // Rows without a company or a period are skipped and not counted as attempted.
                if (empresaId <= 0 || string.IsNullOrWhiteSpace(periodo))
                {
                    continue;
                }

                intentadas++;

                try
                {
                    // The context overload is used when a context exists, otherwise the overload
                    // that takes the actor name; both receive a clock fixed to hoy.
                    var resultado = ctx != null
                        ? EmpresaBillingBLL.GenerarFacturaPeriodo(db, ctx, empresaId, periodo, () => hoy, fiscalService, validadorEcf)
                        : EmpresaBillingBLL.GenerarFacturaPeriodo(db, empresaId, periodo, actor, fiscalService, validadorEcf, () => hoy);

                    if (resultado != null && resultado.Exitoso)
                    {
                        // A successful result from GenerarFacturaPeriodo is not enough:
                        // Error_Fiscal is read again, and the period counts as resolved only if
                        // the prefix is gone.
                        var validation = db.GetSQL(@"
                                SELECT TOP 1 ISNULL(Error_Fiscal, '') AS Error_Fiscal
                                FROM TEMPRESAS_FACTURACION_PERIODOS
                                WHERE Factura_Id = @FacturaId AND Empresa_Id = @EmpresaId",
                            new List<Parametro>
                            {
                                new Parametro("@FacturaId", facturaId),
                                new Parametro("@EmpresaId", empresaId)
                            });

                        var errorFiscal = validation != null && validation.Rows.Count > 0
                            ? validation.Rows[0]["Error_Fiscal"]?.ToString()?.Trim() ?? string.Empty
                            : string.Empty;

                        // Example: three rows, one with a blank period, give intentadas 2. If one
                        // of the other two clears its prefix, resueltas is 1 and the summary reads
                        // 1/2.
                        if (!errorFiscal.StartsWith("EMISION_INCIERTA:", StringComparison.OrdinalIgnoreCase))
                        {
                            resueltas++;

                            // Limpiar cola NCF si existe
                            try
                            {
                                // The matching DGII queue entries for this invoice id under the
                                // administrator's company id move to PROCESADO, with their attempt
                                // count raised by one. A failure here is only logged, and the
                                // period stays counted as resolved.
                                db.EjecutarSQL(@"
                                        UPDATE TSISTEMA_DGII_COLA
                                        SET Estado = 'PROCESADO',
                                            Fecha_Ultimo_Intento = @FechaAhora,
                                            Fecha_Procesado = @FechaAhora,
                                            Intentos = Intentos + 1
                                        WHERE Empresa_Id = @AdminId
                                          AND Venta_Id = @VentaId
                                          AND Estado IN ('PENDIENTE', 'REINTENTANDO', 'ERROR_RED')",
                                    new List<Parametro>
                                    {
                                        new Parametro("@FechaAhora", hoy),
                                        new Parametro("@AdminId", adminId),
                                        new Parametro("@VentaId", facturaId)
                                    });
                            }
                            catch (Exception exCola)
                            {
                                ERPLogger.LogError(SanitizarExcepcionParaLog(exCola, out _), "EmpresaAdminBLL.ReintentarEmisionesInciertasPendientes.Cola", actor, adminId);
                            }
                        }
                    }
                }
                catch (Exception exInner)
                {
                    // A failure on one period is logged under that company id and is not reported
                    // through errorGeneral.
                    ERPLogger.LogError(SanitizarExcepcionParaLog(exInner, out _), "EmpresaAdminBLL.ReintentarEmisionesInciertasPendientes", actor, empresaId);
                    // Continuar procesando los demás períodos pendientes aunque uno falle
                }
            }
        }
        catch (Exception ex)
        {
            string proof;
            var safeEx = SanitizarExcepcionParaLog(ex, out proof);
            // Only failures outside the per-row handling set errorGeneral, which the cycle turns
            // into a step error.
            errorGeneral = proof;
            ERPLogger.LogError(safeEx, "EmpresaAdminBLL.ReintentarEmisionesInciertasPendientes", actor, adminId);
        }

        return (intentadas, resueltas);
    }

    /// <summary>
    /// Overload without a context: forwards to the overload that takes one, passing null.
    /// </summary>
    public static AntiguedadSaldosResumenDTO ObtenerAntiguedadSaldos(
        IDataBD db,
        int? empresaId = null,
        Func<DateTime>? clock = null)
    {
        return ObtenerAntiguedadSaldos(db, null, empresaId, clock);
    }
}
