/*
 * Builds a MonitorProcesosDTO for one automatic process of the administering company. After the
 * permission check, it reads that company's id, the single schedule row and the newest log rows.
 * From these it derives whether the process ran successfully today, how many of the returned runs
 * failed, and whether the newest run is still in progress.
 */
using System.Data;
using VelreFenDAL;
using VelreFenDAL.Interfaces;
using VelreFenDAL.Logging;

namespace IxteTro.AdministracionEmpresas;

public partial class EmpresaAdminBLL
{
    /// <summary>
    /// Estado de un proceso automático de la empresa administradora: su programación
    /// (TSISTEMA_PROCESOS_SCHEDULE) y sus últimas ejecuciones (TSISTEMA_PROCESOS_LOG, la más
    /// reciente primero). Exige ADMIN_EMPRESAS_CONSULTAR.
    /// </summary>
    public static MonitorProcesosDTO ObtenerMonitorProcesosAutomaticos(
        IDataBD db,
        ContextoAdminEmpresas ctx,
        string codigoProceso = "ADMIN_EMP",
        int topLogs = 50,
        Func<DateTime> clock = null)
    {
        // clock lets the caller fix the current time; without it, DateTime.Now is used.
        var hoy = clock != null ? clock() : DateTime.Now;
        var monitor = new MonitorProcesosDTO { CodigoProceso = codigoProceso ?? "ADMIN_EMP", FechaConsulta = hoy };
        // With no database, the DTO returns holding only the code and query time, before any
        // permission check.
        if (db == null) return monitor;

        // Called outside the try, so a failed check reaches the caller.
        ValidarAutorizacionYAlcance(db, ctx, new[] { "ADMIN_EMPRESAS_CONSULTAR" }, null, false);

        try
        {
            monitor.EmpresaAdminId = ObtenerEmpresaAdministradoraId(db);
            // One parameter list serves both queries. The log limit is clamped: 0 or less gives
            // 50, 800 gives 500, and 30 stays 30.
            var p = new List<Parametro>
            {
                new Parametro("@Codigo", monitor.CodigoProceso),
                new Parametro("@AdminId", monitor.EmpresaAdminId),
                new Parametro("@Top", topLogs > 0 ? Math.Min(topLogs, 500) : 50)
            };

            var schedule = db.GetSQL(@"
                SELECT TOP 1 Fecha_Ultima_Ejecusion, Ultima_Ejecucion_Exitosa
                FROM TSISTEMA_PROCESOS_SCHEDULE
                WHERE Codigo = @Codigo AND Empresa_Id = @AdminId", p);
            if (schedule.Rows.Count > 0)
            {
                var r = schedule.Rows[0];
                monitor.UltimaEjecucion = r["Fecha_Ultima_Ejecusion"] == DBNull.Value ? null : Convert.ToDateTime(r["Fecha_Ultima_Ejecusion"]);
                monitor.UltimaEjecucionExitosa = r["Ultima_Ejecucion_Exitosa"] == DBNull.Value ? null : Convert.ToDateTime(r["Ultima_Ejecucion_Exitosa"]);
                // True only when the last successful run has today's date; no successful run gives
                // false.
                monitor.EjecutadoHoy = monitor.UltimaEjecucionExitosa?.Date == hoy.Date;
            }

            monitor.Logs = db.GetSQL(@"
                SELECT TOP (@Top) Identificador_Id, Codigo, Descripcion, Fecha_Inicio, Fecha_Fin, Estatus_Id, Estatus, Comentario
                FROM TSISTEMA_PROCESOS_LOG
                WHERE Codigo = @Codigo AND Empresa_Id = @AdminId
                ORDER BY Identificador_Id DESC", p) ?? new DataTable();
            foreach (DataRow r in monitor.Logs.Rows)
            {
                int estatus = r["Estatus_Id"] == DBNull.Value ? 0 : Convert.ToInt32(r["Estatus_Id"]);
                // Any negative Estatus_Id counts as a failed run, and only the returned rows are
                // counted.
                if (estatus < 0) monitor.EjecucionesConError++;
            }
            // The newest row comes first, so status 1 on row 0 marks the process as running.
            monitor.EnEjecucion = monitor.Logs.Rows.Count > 0 && monitor.Logs.Rows[0]["Estatus_Id"] != DBNull.Value && Convert.ToInt32(monitor.Logs.Rows[0]["Estatus_Id"]) == 1;
        }
        catch (UnauthorizedAccessException)
        {
            // Permission errors are rethrown, while any other failure is logged and the partly
            // filled DTO is still returned.
            throw;
        }
        catch (Exception ex)
        {
            ERPLogger.LogError(SanitizarExcepcionParaLog(ex, out _), "EmpresaAdminBLL.ObtenerMonitorProcesosAutomaticos", ctx?.NombreUsuario ?? string.Empty, monitor.EmpresaAdminId);
        }
        return monitor;
    }
}
