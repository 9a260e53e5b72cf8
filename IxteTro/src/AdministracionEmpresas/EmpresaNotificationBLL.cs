/*
 * Manages the recipients of collection notices for managed companies and the scheduled notices for
 * each bill. The billing side schedules an INICIAL notice. The daily run here first schedules
 * day-two, daily and cutoff reminders for bills with a balance, then dispatches every pending
 * notice due today or earlier. Each dispatched notice is marked ENVIADA under the principal
 * recipient, with email going out only when a sender is configured. Recipient lists are replaced
 * as a whole and keep at most one principal recipient.
 */
using System.Data;
using System.Globalization;
using IxteTro.Servicios;
using VelreFenDAL;
using VelreFenDAL.Interfaces;
using VelreFenDAL.Logging;

namespace IxteTro.AdministracionEmpresas;

/// <summary>
/// Avisos de cobro a las empresas administradas: sus destinatarios
/// (TEMPRESAS_NOTIFICACIONES_DESTINATARIOS) y los avisos programados por factura
/// (TEMPRESAS_NOTIFICACIONES_PROGRAMADAS: INICIAL, RECORDATORIO_DIA_2, RECORDATORIO_DIARIO,
/// FECHA_CORTE), que el ciclo diario programa y despacha.
/// </summary>
public static class EmpresaNotificationBLL
{
    #region Destinatarios

    /// <summary>Destinatarios de la empresa, el principal primero.</summary>
    public static List<DestinatarioNotificacionDTO> ObtenerListaDestinatariosEmpresa(IDataBD db, ContextoAdminEmpresas ctx, int empresaId)
    {
        EmpresaAdminBLL.ValidarAutorizacionYAlcance(db, ctx, new[] { "ADMIN_EMPRESAS_CONSULTAR", "ADMIN_EMPRESAS_NOTIFICACIONES" }, empresaId);
        // The LEFT JOIN keeps recipients that have no matching user row, and their full name comes
        // out empty. Sorting puts the principal recipient first, which the dispatch step also
        // relies on.
        var dt = db.GetSQL(@"
            SELECT D.Destinatario_Id, D.Empresa_Id, D.Nombre_Usuario,
                   LTRIM(RTRIM(ISNULL(U.Nombres, '') + ' ' + ISNULL(U.Apellidos, ''))) AS Nombre_Completo,
                   D.Es_Principal, D.Es_Activo, D.Recibe_Email, D.Recibe_Alerta_Sistema
            FROM TEMPRESAS_NOTIFICACIONES_DESTINATARIOS D
            LEFT JOIN TACCESOS_USUARIOS U ON U.Nombre_Usuario = D.Nombre_Usuario AND U.Empresa_Id = D.Empresa_Id
            WHERE D.Empresa_Id = @EmpresaId
            ORDER BY D.Es_Principal DESC, D.Nombre_Usuario",
            new List<Parametro> { new Parametro("@EmpresaId", empresaId) });

        var lista = new List<DestinatarioNotificacionDTO>();
        foreach (DataRow r in dt.Rows)
        {
            lista.Add(new DestinatarioNotificacionDTO
            {
                DestinatarioId = Convert.ToInt32(r["Destinatario_Id"]),
                EmpresaId = Convert.ToInt32(r["Empresa_Id"]),
                NombreUsuario = Convert.ToString(r["Nombre_Usuario"]) ?? string.Empty,
                NombreCompleto = Convert.ToString(r["Nombre_Completo"]) ?? string.Empty,
                EsPrincipal = r["Es_Principal"] != DBNull.Value && Convert.ToBoolean(r["Es_Principal"]),
                EsActivo = r["Es_Activo"] != DBNull.Value && Convert.ToBoolean(r["Es_Activo"]),
                RecibeEmail = r["Recibe_Email"] != DBNull.Value && Convert.ToBoolean(r["Recibe_Email"]),
                RecibeAlertaSistema = r["Recibe_Alerta_Sistema"] != DBNull.Value && Convert.ToBoolean(r["Recibe_Alerta_Sistema"])
            });
        }
        return lista;
    }

    /// <summary>
    /// Reemplaza los destinatarios de la empresa por la lista (un usuario una vez; si ninguno es
    /// principal, el primero activo lo es). Exige ADMIN_EMPRESAS_NOTIFICACIONES o CONFIGURAR_FACTURACION.
    /// </summary>
    public static bool GuardarDestinatariosEmpresa(IDataBD db, ContextoAdminEmpresas ctx, int empresaId, List<DestinatarioNotificacionDTO> destinatarios)
    {
        // Either permission is enough. The check runs before the list is touched.
        EmpresaAdminBLL.ValidarAutorizacionYAlcance(db, ctx, new[] { "ADMIN_EMPRESAS_NOTIFICACIONES", "ADMIN_EMPRESAS_CONFIGURAR_FACTURACION" }, empresaId);
        string actor = (ctx ?? ContextoAdminEmpresas.Actual)?.NombreUsuario ?? "SYS";
        // Null entries and blank user names are dropped. Duplicates are matched after trimming and
        // ignoring case, and the first occurrence wins.
        var lista = (destinatarios ?? new List<DestinatarioNotificacionDTO>())
            .Where(d => d != null && !string.IsNullOrWhiteSpace(d.NombreUsuario))
            .GroupBy(d => d.NombreUsuario.Trim().ToUpperInvariant())
            .Select(g => g.First())
            .ToList();
        // When no entry is both principal and active, the first active entry becomes principal, or
        // the first entry if none is active. For example, with A principal but inactive and B
        // active, B becomes the only principal.
        if (lista.Count > 0 && !lista.Any(d => d.EsPrincipal && d.EsActivo))
        {
            foreach (var d in lista) d.EsPrincipal = false;
            (lista.FirstOrDefault(d => d.EsActivo) ?? lista[0]).EsPrincipal = true;
        }
        else
        {
            bool principalVisto = false;
            // Otherwise active entries are visited first, so the first principal found among them
            // keeps the flag and every later principal loses it.
            foreach (var d in lista.OrderByDescending(d => d.EsActivo))
            {
                if (d.EsPrincipal && !principalVisto) principalVisto = true;
                else d.EsPrincipal = false;
            }
        }

        // The delete and the inserts share one transaction, so a failed insert leaves the previous
        // recipients. An empty list removes every recipient of the company.
        db.IniciarTransaccion();
        try
        {
            db.EjecutarSQL("DELETE FROM TEMPRESAS_NOTIFICACIONES_DESTINATARIOS WHERE Empresa_Id = @EmpresaId",
                new List<Parametro> { new Parametro("@EmpresaId", empresaId) });
            foreach (var d in lista)
                Insertar(db, empresaId, d.NombreUsuario.Trim(), d.EsPrincipal, d.EsActivo, d.RecibeEmail, d.RecibeAlertaSistema, actor);
            db.ConfirmarTransaccion();
        }
        finally
        {
            db.CancelarTransaccion();
        }

        // The audit entry is written after the transaction and lists the saved user names, with
        // the principal one marked.
        EmpresaAdminBLL.AuditarOperacion(db, actor, empresaId, "DESTINATARIOS_NOTIFICACION", "TEMPRESAS_NOTIFICACIONES_DESTINATARIOS", empresaId.ToString(CultureInfo.InvariantCulture),
            "Destinatarios de avisos de cobro", string.Join(", ", lista.Select(d => d.NombreUsuario + (d.EsPrincipal ? " (principal)" : string.Empty))));
        return true;
    }

    /// <summary>
    /// Deja al usuario de notificación de la configuración como destinatario principal activo
    /// (los demás dejan de ser principales). Un usuario vacío no cambia nada.
    /// </summary>
    public static void SincronizarDestinatarioPrincipal(IDataBD db, ContextoAdminEmpresas ctx, int empresaId, string usuario)
    {
        // A null database or a blank user returns with no change.
        if (db == null || string.IsNullOrWhiteSpace(usuario)) return;
        string actor = (ctx ?? ContextoAdminEmpresas.Actual)?.NombreUsuario ?? "SYS";
        var p = new List<Parametro> { new Parametro("@EmpresaId", empresaId), new Parametro("@Usuario", usuario.Trim()) };
        // Names are compared with UPPER, so case differences do not create a second recipient.
        db.EjecutarSQL("UPDATE TEMPRESAS_NOTIFICACIONES_DESTINATARIOS SET Es_Principal = 0 WHERE Empresa_Id = @EmpresaId AND UPPER(Nombre_Usuario) <> UPPER(@Usuario)", p);
        int filas = db.EjecutarSQL(@"UPDATE TEMPRESAS_NOTIFICACIONES_DESTINATARIOS SET Es_Principal = 1, Es_Activo = 1
                                     WHERE Empresa_Id = @EmpresaId AND UPPER(Nombre_Usuario) = UPPER(@Usuario)", p);
        // When no row matched the user, the user is added as principal and active and receives
        // both email and system alerts.
        if (filas == 0)
            Insertar(db, empresaId, usuario.Trim(), true, true, true, true, actor);
    }

    private static void Insertar(IDataBD db, int empresaId, string usuario, bool principal, bool activo, bool email, bool alerta, string actor)
    {
        db.EjecutarSQL(@"
            INSERT INTO TEMPRESAS_NOTIFICACIONES_DESTINATARIOS
                (Empresa_Id, Nombre_Usuario, Es_Principal, Es_Activo, Recibe_Email, Recibe_Alerta_Sistema, Adicionado_Por, Fecha_Adicionado)
            VALUES (@EmpresaId, @Usuario, @Principal, @Activo, @Email, @Alerta, @Actor, GETDATE())",
            new List<Parametro>
            {
                new Parametro("@EmpresaId", empresaId), new Parametro("@Usuario", usuario), new Parametro("@Principal", principal),
                new Parametro("@Activo", activo), new Parametro("@Email", email), new Parametro("@Alerta", alerta), new Parametro("@Actor", actor)
            });
    }

    #endregion

    #region Avisos programados

    /// <summary>Programa un aviso de la factura para la fecha (no repite el mismo tipo en el mismo día).</summary>
    internal static void ProgramarNotificacion(IDataBD db, int empresaId, long facturaId, string tipo, DateTime fecha, string actor)
    {
        // The existence check and the insert run as one statement. At most one notice per bill,
        // type and calendar day is created, and repeated daily runs add nothing new.
        db.EjecutarSQL(@"
            IF NOT EXISTS (SELECT 1 FROM TEMPRESAS_NOTIFICACIONES_PROGRAMADAS
                           WHERE Empresa_Id = @EmpresaId AND Factura_Id = @FacturaId AND Tipo_Notificacion = @Tipo
                             AND CAST(Fecha_Programada AS DATE) = CAST(@Fecha AS DATE))
                INSERT INTO TEMPRESAS_NOTIFICACIONES_PROGRAMADAS
                    (Empresa_Id, Factura_Id, Tipo_Notificacion, Fecha_Programada, Estatus, Adicionado_Por, Fecha_Adicionado)
                VALUES (@EmpresaId, @FacturaId, @Tipo, @Fecha, 'PENDIENTE', @Actor, GETDATE())",
            new List<Parametro>
            {
                new Parametro("@EmpresaId", empresaId), new Parametro("@FacturaId", facturaId), new Parametro("@Tipo", tipo),
                new Parametro("@Fecha", fecha), new Parametro("@Actor", string.IsNullOrWhiteSpace(actor) ? "SYS" : actor)
            });
    }

    /// <summary>
    /// Programa los recordatorios de las facturas con saldo (de empresas con avisos automáticos):
    /// RECORDATORIO_DIA_2 al segundo día de emitida, RECORDATORIO_DIARIO cada día desde el
    /// vencimiento y FECHA_CORTE una vez, llegada la fecha de corte (el Dia_Corte que sigue a la
    /// factura, EmpresaAdminBLL.CalcularFechaCorte). Luego despacha los avisos pendientes de hoy o
    /// antes: quedan a nombre del destinatario principal (el módulo los muestra en la ficha de la
    /// empresa) y, si hay un remitente configurado (sin uno, el SMTP del programa), salen por correo
    /// a los destinatarios que lo reciben (a su correo o, sin él, al de la oficina principal).
    /// Devuelve los avisos despachados; errorObtencion cuenta las lecturas que fallaron.
    /// </summary>
    public static int ProcesarRecordatoriosPendientesConEstado(IDataBD db, ContextoAdminEmpresas? ctx, DateTime hoy, Func<DateTime>? clock,
        INotificacionEmailSender? sender, out string? error, out int errorObtencion)
    {
        error = null;
        errorObtencion = 0;
        int despachados = 0;
        int adminId = 0;
        try
        {
            adminId = EmpresaAdminBLL.ObtenerEmpresaAdministradoraId(db);
            // Only bills with a balance, not voided, whose configuration has automatic notices
            // enabled are considered for new reminders.
            var pendientes = db.GetSQL(@"
                SELECT P.Empresa_Id, P.Factura_Id, P.Fecha_Factura, P.Fecha_Vencimiento, C.Dia_Facturacion, C.Dia_Corte
                FROM TEMPRESAS_FACTURACION_PERIODOS P
                INNER JOIN TEMPRESAS_CONFIGURACION_FACTURACION C ON C.Empresa_Id = P.Empresa_Id AND C.Empresa_Admin_Id = P.Empresa_Admin_Id
                WHERE P.Empresa_Admin_Id = @AdminId AND P.Saldo_Pendiente > 0 AND P.Estatus <> 'ANULADA'
                  AND ISNULL(C.Enviar_Notif_Auto, 0) = 1",
                new List<Parametro> { new Parametro("@AdminId", adminId) });
            foreach (DataRow r in pendientes.Rows)
            {
                int empresaId = Convert.ToInt32(r["Empresa_Id"]);
                long facturaId = Convert.ToInt64(r["Factura_Id"]);
                DateTime emitida = Convert.ToDateTime(r["Fecha_Factura"]).Date;
                // A missing due date falls back to the issue date, so the daily reminders start at
                // once.
                DateTime vence = r["Fecha_Vencimiento"] == DBNull.Value ? emitida : Convert.ToDateTime(r["Fecha_Vencimiento"]).Date;
                DateTime corte = EmpresaAdminBLL.CalcularFechaCorte(emitida, Convert.ToInt32(r["Dia_Facturacion"]), Convert.ToInt32(r["Dia_Corte"]));
                // For a bill issued on day 1, due on day 16, with cutoff on day 20, this schedules
                // the day-two notice on day 3. The daily reminder is scheduled on days 16 through
                // 19, and the cutoff notice from day 20 on.
                if (hoy.Date == emitida.AddDays(2)) ProgramarNotificacion(db, empresaId, facturaId, "RECORDATORIO_DIA_2", hoy, "SYS");
                if (hoy.Date >= vence && hoy.Date < corte) ProgramarNotificacion(db, empresaId, facturaId, "RECORDATORIO_DIARIO", hoy, "SYS");
                // The cutoff notice also requires the due date to have passed, and
                // ProgramarNotificacionUnica allows it only once for the bill across all dates.
                if (hoy.Date >= corte && hoy.Date > vence) ProgramarNotificacionUnica(db, empresaId, facturaId, "FECHA_CORTE", hoy);
            }
        }
        catch (Exception ex)
        {
            // A failure while scheduling is counted but does not stop dispatching of notices that
            // were already pending.
            errorObtencion++;
            ERPLogger.LogError(EmpresaAdminBLL.SanitizarExcepcionParaLog(ex, out var seguro), "EmpresaNotificationBLL.ProgramarRecordatorios", string.Empty, adminId);
            error = seguro;
        }

        DataTable avisos;
        try
        {
            // Pending notices are dispatched oldest first. This includes notices of bills already
            // paid, since only the administrator and the status are filtered.
            avisos = db.GetSQL(@"
                SELECT N.Notificacion_Prog_Id, N.Empresa_Id, N.Factura_Id, N.Tipo_Notificacion,
                       P.Numero_Factura, P.Periodo, P.Saldo_Pendiente, P.Monto, P.Moneda, P.Moneda_Id, P.Fecha_Vencimiento,
                       P.Fecha_Factura, C.Dia_Facturacion, C.Dia_Corte
                FROM TEMPRESAS_NOTIFICACIONES_PROGRAMADAS N
                INNER JOIN TEMPRESAS_FACTURACION_PERIODOS P ON P.Factura_Id = N.Factura_Id AND P.Empresa_Id = N.Empresa_Id
                LEFT JOIN TEMPRESAS_CONFIGURACION_FACTURACION C ON C.Empresa_Id = P.Empresa_Id AND C.Empresa_Admin_Id = P.Empresa_Admin_Id
                WHERE N.Estatus = 'PENDIENTE' AND CAST(N.Fecha_Programada AS DATE) <= @Hoy AND P.Empresa_Admin_Id = @AdminId
                ORDER BY N.Fecha_Programada, N.Notificacion_Prog_Id",
                new List<Parametro> { new Parametro("@Hoy", hoy.Date), new Parametro("@AdminId", adminId) });
        }
        catch (Exception ex)
        {
            errorObtencion++;
            ERPLogger.LogError(EmpresaAdminBLL.SanitizarExcepcionParaLog(ex, out var seguro), "EmpresaNotificationBLL.ObtenerPendientes", string.Empty, adminId);
            error = seguro;
            // Without the pending list there is nothing to dispatch, so the method returns 0 with
            // the error set.
            return 0;
        }

        sender ??= new NotificacionEmailSmtpSender();
        // Whether a sender is configured is checked once per run, not for each notice.
        bool conCorreo = sender.EstaConfigurado(db, adminId);
        foreach (DataRow a in avisos.Rows)
        {
            long id = Convert.ToInt64(a["Notificacion_Prog_Id"]);
            int empresaId = Convert.ToInt32(a["Empresa_Id"]);
            try
            {
                // An empty recipient email falls back to the company office email, with the
                // principal office first. Ordering by Es_Principal makes the first row the
                // principal recipient.
                var destinatarios = db.GetSQL(@"
                    SELECT D.Nombre_Usuario, D.Es_Principal, D.Recibe_Email,
                           ISNULL(NULLIF(D.Correo, ''), (SELECT TOP 1 O.Email FROM TEMPRESAS_OFICINAS O WHERE O.Empresa_Id = D.Empresa_Id
                                                         ORDER BY ISNULL(O.EsPrincipal, 0) DESC, O.Oficina_Id)) AS Correo
                    FROM TEMPRESAS_NOTIFICACIONES_DESTINATARIOS D
                    WHERE D.Empresa_Id = @EmpresaId AND D.Es_Activo = 1
                    ORDER BY D.Es_Principal DESC",
                    new List<Parametro> { new Parametro("@EmpresaId", empresaId) });
                if (destinatarios.Rows.Count == 0)
                {
                    // A notice for a company with no active recipients is marked ERROR and not
                    // retried, because only PENDIENTE notices are selected.
                    Marcar(db, id, "ERROR", null, "La empresa no tiene destinatarios de notificación activos.", hoy);
                    continue;
                }

                decimal saldo = a["Saldo_Pendiente"] == DBNull.Value ? 0m : Convert.ToDecimal(a["Saldo_Pendiente"]);
                string tipo = Convert.ToString(a["Tipo_Notificacion"]) ?? string.Empty;
                // INICIAL notices show the billed amount, while reminders show the current
                // balance. A null currency id falls back to 1, and a missing Dia_Corte uses today
                // as the cutoff date.
                var texto = NotificacionPlantillas.Formatear(tipo, Convert.ToInt64(a["Factura_Id"]),
                    a["Numero_Factura"] == DBNull.Value ? 0 : Convert.ToInt32(a["Numero_Factura"]), Convert.ToString(a["Periodo"]),
                    tipo == "INICIAL" && a["Monto"] != DBNull.Value ? Convert.ToDecimal(a["Monto"]) : saldo,
                    EmpresaAdminBLL.ObtenerSimboloMoneda(Convert.ToString(a["Moneda"]), a["Moneda_Id"] == DBNull.Value ? 1 : Convert.ToInt32(a["Moneda_Id"])),
                    a["Fecha_Vencimiento"] == DBNull.Value ? hoy : Convert.ToDateTime(a["Fecha_Vencimiento"]),
                    a["Dia_Corte"] == DBNull.Value ? hoy : EmpresaAdminBLL.CalcularFechaCorte(Convert.ToDateTime(a["Fecha_Factura"]), Convert.ToInt32(a["Dia_Facturacion"]), Convert.ToInt32(a["Dia_Corte"])));

                if (conCorreo)
                {
                    // Only recipients who accept email and have a non-empty address are included,
                    // and the email is skipped when that list is empty.
                    var para = destinatarios.Rows.Cast<DataRow>()
                        .Where(d => d["Recibe_Email"] != DBNull.Value && Convert.ToBoolean(d["Recibe_Email"]) && !string.IsNullOrWhiteSpace(Convert.ToString(d["Correo"])))
                        .Select(d => Convert.ToString(d["Correo"])!.Trim()).ToList();
                    if (para.Count > 0)
                        sender.Enviar(new NotificacionEmailMensaje { Para = para, Asunto = texto.AsuntoEmail, Cuerpo = texto.CuerpoEmail });
                }

                // The notice is marked ENVIADA under the first active recipient even when no email
                // went out, so it stays visible in the module.
                Marcar(db, id, "ENVIADA", Convert.ToString(destinatarios.Rows[0]["Nombre_Usuario"]), null, hoy);
                despachados++;
            }
            catch (Exception ex)
            {
                ERPLogger.LogError(EmpresaAdminBLL.SanitizarExcepcionParaLog(ex, out var seguro), "EmpresaNotificationBLL.Despachar", string.Empty, empresaId);
                // Any failure while marking the ERROR status is swallowed so that one bad notice
                // does not stop the rest of the loop.
                try { Marcar(db, id, "ERROR", null, seguro, hoy); } catch (Exception) { }
            }
        }
        return despachados;
    }

    private static void ProgramarNotificacionUnica(IDataBD db, int empresaId, long facturaId, string tipo, DateTime fecha)
    {
        // The count covers every date and status for this bill and type. Once the notice exists,
        // it is never scheduled again.
        var dt = db.GetSQL("SELECT COUNT(1) FROM TEMPRESAS_NOTIFICACIONES_PROGRAMADAS WHERE Empresa_Id = @EmpresaId AND Factura_Id = @FacturaId AND Tipo_Notificacion = @Tipo",
            new List<Parametro> { new Parametro("@EmpresaId", empresaId), new Parametro("@FacturaId", facturaId), new Parametro("@Tipo", tipo) });
        if (Convert.ToInt32(dt.Rows[0][0]) == 0)
            ProgramarNotificacion(db, empresaId, facturaId, tipo, fecha, "SYS");
    }

    private static void Marcar(IDataBD db, long id, string estatus, string? usuario, string? mensaje, DateTime ahora)
    {
        // Fecha_Enviada is set only for ENVIADA and otherwise keeps its earlier value. The user
        // and message become NULL when missing, and the message is cut to 1000 characters.
        db.EjecutarSQL(@"
            UPDATE TEMPRESAS_NOTIFICACIONES_PROGRAMADAS
            SET Estatus = @Estatus, Usuario_Destino = @Usuario, Error_Mensaje = @Mensaje,
                Fecha_Enviada = CASE WHEN @Estatus = 'ENVIADA' THEN @Ahora ELSE Fecha_Enviada END,
                Modificado_Por = 'SYS', Fecha_Modificado = @Ahora
            WHERE Notificacion_Prog_Id = @Id",
            new List<Parametro>
            {
                new Parametro("@Estatus", estatus), new Parametro("@Usuario", (object?)usuario ?? DBNull.Value),
                new Parametro("@Mensaje", (object?)(mensaje is { Length: > 1000 } ? mensaje.Substring(0, 1000) : mensaje) ?? DBNull.Value),
                new Parametro("@Ahora", ahora), new Parametro("@Id", id)
            });
    }

    #endregion
}
