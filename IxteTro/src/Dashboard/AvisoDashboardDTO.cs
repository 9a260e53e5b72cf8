/*
 * Builds the list of dashboard notices a user may see, and records the read or hidden state of
 * personal ones. Rows from the notifications stored procedure pass company, office and recipient
 * filters. ClasificarCategoria then assigns each row a category by keyword matching, and
 * TienePermisoCategoria decides whether the row is kept; form navigation is granted separately for
 * each notice. Generated system notices for license expiry, reorder stock and overdue accounting
 * close use the same permission matrix but come from counts the caller supplies, and
 * ObtenerDiasDesdeUltimoCierre can supply the close count.
 */
using IxteTro.Seguridad;
using VelreFenDAL.Interfaces;
using VelreFenDAL.Logging;
using System;
using System.Collections.Generic;
using System.Linq;

namespace IxteTro.Dashboard
{
    /// <summary>
    /// Avisos administrativos/financieros autorizados para el dashboard principal.
    /// </summary>
    public sealed class AvisoDashboardDTO
    {
        /// <summary>
        /// Taken from the row's Unico column. Generated system notices use 0, which
        /// MarcarNotificacionUsuario rejects, so they cannot be marked.
        /// </summary>
        public int NotificacionId { get; set; }
        public string Titulo { get; set; } = string.Empty;
        public string Detalle { get; set; } = string.Empty;
        public string Remitente { get; set; } = string.Empty;
        public decimal? Monto { get; set; }
        public DateTime? Fecha { get; set; }
        /// <summary>
        /// "PENDIENTE" is also what an empty or missing Estatus column resolves to.
        /// </summary>
        public string Estatus { get; set; } = "PENDIENTE";
        public string TipoTexto { get; set; } = "INFO";
        public string FormularioAccion { get; set; } = string.Empty;
        public CategoriaAvisoDashboard Categoria { get; set; }
        /// <summary>
        /// For table notices this comes from MapearSeveridad: 0 info, 1 warning, 2 priority, 3
        /// success. Generated notices set it directly.
        /// </summary>
        public int SeveridadCodigo { get; set; }
        public bool EsPersonal { get; set; }
        public bool EsSistema { get; set; }
        /// <summary>
        /// True only when the navigation section permission, a non-empty form and access to that
        /// form all hold; FormularioAccion is empty whenever this is false.
        /// </summary>
        public bool PermiteNavegar { get; set; }
    }

    /// <summary>
    /// Resolución de notificaciones y avisos operativos del dashboard principal.
    /// Encapsula consultas directas sobre TSISTEMA_NOTIFICACIONES y aplica
    /// autorización a nivel de categoría.
    /// </summary>
    public static class DashboardNotificacionesBLL
    {
        /// <summary>
        /// Obtiene notificaciones SP_SISTEMA_GET_NOTIFICACIONES y aplica validación en 4 capas:
        /// 1. Multiempresa (ALaEmpresa)
        /// 2. Multioficina (ALaOficina)
        /// 3. Personal por usuario (AlUsuario)
        /// 4. Categoría de aviso + Seguridad de formularios
        /// </summary>
        public static List<AvisoDashboardDTO> ObtenerNotificacionesAutorizadas(
            IDataBD db,
            ContextoAutorizacionDashboard ctx,
            MatrizPermisosDashboard permisos)
        {
            // The returned list is never null; every early exit and every failure yields it empty
            // or partly filled.
            var avisos = new List<AvisoDashboardDTO>();
            // A company id of zero or less means there is no company context, so nothing is
            // queried.
            if (db == null || ctx == null || ctx.EmpresaId <= 0 || permisos == null)
                return avisos;

            try
            {
                var parametros = new List<VelreFenDAL.Parametro>
                {
                    new VelreFenDAL.Parametro("Usuario", ctx.NombreUsuario ?? string.Empty),
                    new VelreFenDAL.Parametro("oficinaID", ctx.OficinaId),
                    new VelreFenDAL.Parametro("empresaId", ctx.EmpresaId)
                };

                // The procedure receives user, office and company, but the filters below are still
                // applied to every row it returns.
                var dt = db.GetFromSP("SP_SISTEMA_GET_NOTIFICACIONES", string.Empty, parametros);
                if (dt == null || dt.Rows.Count == 0)
                    return avisos;

                // Evaluated once for all rows; without this permission no notice gets a navigable
                // form.
                bool permitirNavegarGeneral = permisos.TienePermiso("DASHBOARD.SECCION.NAVEGACION_DETALLE");

                foreach (System.Data.DataRow r in dt.Rows)
                {
                    // 1) Filtro multiempresa y multioficina (el superadministrador ve todas las oficinas)
                    int notifEmpresaId = ObtenerInt(r, "ALaEmpresa");
                    // An ALaEmpresa of 0 or a missing column means the notice targets every
                    // company; otherwise it must equal the caller's company.
                    if (notifEmpresaId > 0 && notifEmpresaId != ctx.EmpresaId)
                        continue;

                    int notifOficinaId = ObtenerInt(r, "ALaOficina");
                    // The office filter applies only when both the notice and the context name an
                    // office, so a context office of 0 also sees every office.
                    if (notifOficinaId > 0 && ctx.OficinaId > 0 && !ctx.EsSuperAdministrador && notifOficinaId != ctx.OficinaId)
                        continue;

                    string sTipo = ObtenerStr(r, "Tipo").ToUpperInvariant();
                    // Turns the two-character text backslash-N stored in the concept into a real
                    // line break for display.
                    string concepto = ObtenerStr(r, "Concepto").Replace("\\N", "\n");
                    string comentario = ObtenerStr(r, "Comentario");
                    string formulario = ObtenerStr(r, "FormAEjecutar");
                    string alUsuario = ObtenerStr(r, "AlUsuario");

                    // 2) Notificaciones personales: solo para el usuario destinatario
                    bool esPersonal = !string.IsNullOrWhiteSpace(alUsuario);
                    if (esPersonal)
                    {
                        // The comparison is trimmed and case-insensitive. A null NombreUsuario
                        // never matches, so personal notices are dropped for such a context.
                        if (!string.Equals(alUsuario.Trim(), ctx.NombreUsuario?.Trim(), StringComparison.OrdinalIgnoreCase))
                            continue;
                    }

                    // Uses the uppercased type. For example, type "WARNING" with concept "Licencia
                    // vence" becomes FacturacionServicio, because billing keywords are tested
                    // before WARNING.
                    var categoria = ClasificarCategoria(sTipo, concepto, comentario, esPersonal);

                    // 3) Regla de bloqueo estricto de categoría
                    if (!TienePermisoCategoria(ctx, permisos, categoria, esPersonal))
                        continue;

                    // The check for each form runs only when the first two conditions pass, so an
                    // empty form never reaches SeguridadBLL.
                    bool puedeNavegar = permitirNavegarGeneral
                        && !string.IsNullOrWhiteSpace(formulario)
                        && SeguridadBLL.TieneAccesoFormulario(ctx.NombreUsuario, formulario, ctx.DtMenu, ctx.EsSuperAdministrador);

                    // Monto and Fecha stay null when their column is absent or DBNull; a missing
                    // type becomes "INFO".
                    avisos.Add(new AvisoDashboardDTO
                    {
                        NotificacionId = ObtenerInt(r, "Unico"),
                        Titulo = concepto,
                        Detalle = comentario,
                        Monto = r.Table.Columns.Contains("Monto") && r["Monto"] != DBNull.Value ? Convert.ToDecimal(r["Monto"]) : (decimal?)null,
                        Fecha = r.Table.Columns.Contains("Fecha") && r["Fecha"] != DBNull.Value ? Convert.ToDateTime(r["Fecha"]) : (DateTime?)null,
                        Remitente = ObtenerStr(r, "Adicionado_Por"),
                        Estatus = string.IsNullOrWhiteSpace(ObtenerStr(r, "Estatus")) ? "PENDIENTE" : ObtenerStr(r, "Estatus"),
                        TipoTexto = string.IsNullOrWhiteSpace(sTipo) ? "INFO" : sTipo,
                        FormularioAccion = puedeNavegar ? formulario : string.Empty,
                        Categoria = categoria,
                        SeveridadCodigo = MapearSeveridad(sTipo),
                        EsPersonal = esPersonal,
                        EsSistema = false,
                        PermiteNavegar = puedeNavegar
                    });
                }
            }
            catch (Exception ex)
            {
                // Notices added before the exception remain in the returned list.
                ERPLogger.LogError(ex, "DashboardNotificacionesBLL.ObtenerNotificacionesAutorizadas", ctx.NombreUsuario, ctx.EmpresaId);
            }

            return avisos;
        }

        /// <summary>
        /// Construye avisos operativos de licencia y recordatorios de cierre / stock
        /// según los permisos del usuario.
        /// </summary>
        public static List<AvisoDashboardDTO> ConstruirAvisosOperativosAutorizados(
            ContextoAutorizacionDashboard ctx,
            MatrizPermisosDashboard permisos,
            int? stockCriticoCount,
            int? diasUltimoCierre,
            int diasLicencia)
        {
            var avisos = new List<AvisoDashboardDTO>();
            if (ctx == null || permisos == null)
                return avisos;

            // Same navigation gate as for table notices; it is checked again per target form
            // below.
            bool permitirNavegarGeneral = permisos.TienePermiso("DASHBOARD.SECCION.NAVEGACION_DETALLE");

            // 1) Avisos de licencia por caducar
            if (diasLicencia <= 10)
            {
                // Solo el superadministrador o quien tenga permiso de facturación/servicio ve el aviso de licencia
                if (ctx.EsSuperAdministrador || permisos.TienePermiso("DASHBOARD.AVISOS.FACTURACION_SERVICIO"))
                {
                    // Any value of 10 or less triggers this notice. A value of 0 or less gives the
                    // expired text, while 3 gives "expira en 3 día(s)". It carries no form, so it
                    // never navigates.
                    avisos.Add(new AvisoDashboardDTO
                    {
                        NotificacionId = 0,
                        Titulo = diasLicencia <= 0
                            ? "La licencia del sistema ha expirado. Comuníquese con soporte."
                            : $"La licencia del sistema expira en {diasLicencia} día(s).",
                        TipoTexto = "LICENCIA",
                        Categoria = CategoriaAvisoDashboard.FacturacionServicio,
                        SeveridadCodigo = 2,   // prioridad
                        EsSistema = true,      // Aviso del sistema
                        PermiteNavegar = false
                    });
                }
            }

            // 2) Reordenamiento de stock crítico (visible con DASHBOARD.INVENTARIO.KPI.STOCK_CRITICO o GERENCIAL)
            if (stockCriticoCount.HasValue && stockCriticoCount.Value > 0 && permisos.TienePermiso("DASHBOARD.AVISOS.OPERATIVOS"))
            {
                // Reached only with a positive count and the operational notices permission; after
                // that, either of the two stock KPI permissions is enough.
                if (permisos.TienePermiso("DASHBOARD.INVENTARIO.KPI.STOCK_CRITICO") || permisos.TienePermiso("DASHBOARD.GERENCIAL.KPI.STOCK_CRITICO"))
                {
                    const string formStock = "WelviLia.FormProductosEnReorden";
                    // Navigating to the reorder form needs both the general navigation permission
                    // and access to that specific form.
                    bool puedeStock = permitirNavegarGeneral
                        && SeguridadBLL.TieneAccesoFormulario(ctx.NombreUsuario, formStock, ctx.DtMenu, ctx.EsSuperAdministrador);

                    avisos.Add(new AvisoDashboardDTO
                    {
                        NotificacionId = 0,
                        Titulo = $"Hay {stockCriticoCount.Value} producto(s) con existencia bajo el punto de reorden.",
                        TipoTexto = "INVENTARIO",
                        Categoria = CategoriaAvisoDashboard.Operativo,
                        SeveridadCodigo = 1, // warning
                        FormularioAccion = puedeStock ? formStock : string.Empty,
                        EsSistema = true,    // Aviso del sistema
                        PermiteNavegar = puedeStock
                    });
                }
            }

            // 3) Días sin cierre contable (7 días o más)
            if (diasUltimoCierre.HasValue && diasUltimoCierre.Value >= 7 && permisos.TienePermiso("DASHBOARD.AVISOS.OPERATIVOS") && permisos.TienePermiso("DASHBOARD.COBRANZAS.KPI.CIERRE_CONTABLE"))
            {
                // A null count, a count under 7, or a missing permission produces no close notice.
                // For example, 6 days gives none, while 7 gives one with info severity.
                const string formCierre = "VelreFenERPWinControlNET.FormGenerarContabilidad";
                bool puedeCierre = permitirNavegarGeneral
                    && SeguridadBLL.TieneAccesoFormulario(ctx.NombreUsuario, formCierre, ctx.DtMenu, ctx.EsSuperAdministrador);

                avisos.Add(new AvisoDashboardDTO
                {
                    NotificacionId = 0,
                    Titulo = $"Han transcurrido {diasUltimoCierre.Value} día(s) desde el último cierre contable.",
                    TipoTexto = "CONTABLE",
                    Categoria = CategoriaAvisoDashboard.Operativo,
                    SeveridadCodigo = 0, // info
                    FormularioAccion = puedeCierre ? formCierre : string.Empty,
                    EsSistema = true,    // Aviso del sistema
                    PermiteNavegar = puedeCierre
                });
            }

            // Notices come out in a fixed order: license, then stock, then accounting close.
            return avisos;
        }

        /// <summary>
        /// Calcula los días transcurridos desde el último cierre o contabilización con respaldo de SQL.
        /// </summary>
        public static int? ObtenerDiasDesdeUltimoCierre(IDataBD db, int empresaId, DateTime? fechaReferencia = null)
        {
            // Null, not 0, signals that no count could be determined.
            if (db == null || empresaId <= 0)
                return null;

            try
            {
                // Verificar existencia de algún módulo contable activo
                var dtExiste = db.GetSQL(
                    "SELECT ISNULL(MAX(Modulo_Id), 0) FROM dbo.TSISTEMA_MODULOS WHERE Empresa_Id = @EmpresaId AND EsActivo = 1 AND Carpeta LIKE 'CONTABILIDAD%'",
                    new List<VelreFenDAL.Parametro> { new VelreFenDAL.Parametro("@EmpresaId", empresaId) });

                // The query returns the highest active accounting module id, or 0 when none match.
                int existeEspecial = dtExiste?.Rows.Count > 0 && dtExiste.Rows[0][0] != DBNull.Value
                    ? Convert.ToInt32(dtExiste.Rows[0][0])
                    : 0;

                // Companies without an active accounting module get null, so
                // ConstruirAvisosOperativosAutorizados would add no close notice for that value.
                if (existeEspecial <= 0)
                    return null;

                // Consulta del último cierre en TCONTA_CONTROL_CIERRE
                var dt = db.GetSQL(@"
                    SELECT TOP 1 Fecha
                    FROM dbo.TCONTA_CONTROL_CIERRE
                    WHERE EsNulo = 0 AND Empresa_Id = @EmpresaId
                    ORDER BY Fecha DESC",
                    new List<VelreFenDAL.Parametro> { new VelreFenDAL.Parametro("@EmpresaId", empresaId) });

                // Si no hay registros en control de cierre, calcular contra la última fecha de asiento en TCONTA_DIARIO
                if (dt == null || dt.Rows.Count == 0 || dt.Rows[0][0] == DBNull.Value)
                {
                    // Falls back to the latest non-voided journal entry date only when the close
                    // table has no usable row.
                    dt = db.GetSQL(@"
                        SELECT TOP 1 Fecha
                        FROM dbo.TCONTA_DIARIO
                        WHERE EsNulo = 0 AND Empresa_Id = @EmpresaId
                        ORDER BY Fecha DESC",
                        new List<VelreFenDAL.Parametro> { new VelreFenDAL.Parametro("@EmpresaId", empresaId) });
                }

                if (dt != null && dt.Rows.Count > 0 && dt.Rows[0][0] != DBNull.Value)
                {
                    // Times of day are dropped from both dates, so the count is in whole calendar
                    // days: a close seven calendar days before the reference gives 7, whatever the
                    // hours.
                    DateTime lastDate = Convert.ToDateTime(dt.Rows[0][0]).Date;
                    DateTime refDate = (fechaReferencia ?? DateTime.Now).Date;
                    // Because of the absolute value, a last date after the reference also yields a
                    // positive count.
                    double diff = Math.Abs((refDate - lastDate).TotalDays);
                    return (int)Math.Max(0, diff);
                }
            }
            catch (Exception ex)
            {
                ERPLogger.LogError(
                    ex,
                    "DashboardNotificacionesBLL.ObtenerDiasDesdeUltimoCierre",
                    string.Empty,
                    empresaId);
            }

            // Reached when neither table has a date or when a query threw.
            return null;
        }

        /// <summary>
        /// Marca notificaciones personalizadas a leídas u ocultas, con actualización directa de respaldo.
        /// </summary>
        public static bool MarcarNotificacionUsuario(IDataBD db, int notificacionId, int empresaId, string usuario, bool esPersonal, string estado = "LEIDA")
        {
            // Also rejects id 0, which the generated system notices use.
            if (db == null || notificacionId <= 0 || empresaId <= 0 || string.IsNullOrWhiteSpace(usuario))
                return false;

            // Any value other than "OCULTA" (trimmed, case-insensitive) is stored as "LEIDA", and
            // that includes null.
            string resolvedEstado = string.Equals(estado?.Trim(), "OCULTA", StringComparison.OrdinalIgnoreCase) ? "OCULTA" : "LEIDA";
            string user = usuario.Trim();

            try
            {
                var parametros = new List<VelreFenDAL.Parametro>
                {
                    new VelreFenDAL.Parametro("NotificacionUnico", notificacionId),
                    new VelreFenDAL.Parametro("EmpresaId", empresaId),
                    new VelreFenDAL.Parametro("Usuario", user),
                    new VelreFenDAL.Parametro("Estado", resolvedEstado)
                };

                // A return of 0 or more counts as success. A negative result or an exception falls
                // through to the direct update.
                if (db.EjecutarSP("SP_SISTEMA_MARCAR_NOTIFICACION_USUARIO", parametros) >= 0)
                    return true;
            }
            catch (Exception ex)
            {
                ERPLogger.LogError(ex, "DashboardNotificacionesBLL.MarcarNotificacionUsuario_SP", user, empresaId);
            }

            // Only personal notices get the direct update; for any other notice a stored procedure
            // failure returns false.
            if (esPersonal)
            {
                // Fallback si SP falla
                try
                {
                    // The status id is "O" for hidden and "L" for read, and it is written together
                    // with the text status.
                    var parametrosSql = new List<VelreFenDAL.Parametro>
                    {
                        new VelreFenDAL.Parametro("@EstatusId", resolvedEstado == "OCULTA" ? "O" : "L"),
                        new VelreFenDAL.Parametro("@Estado", resolvedEstado),
                        new VelreFenDAL.Parametro("@Usuario", user),
                        new VelreFenDAL.Parametro("@Id", notificacionId),
                        new VelreFenDAL.Parametro("@EmpresaId", empresaId)
                    };

                    // Matches the id, the company (either as ALaEmpresa, or as Empresa_Id when
                    // ALaEmpresa is 0 or null) and the recipient case-insensitively; returns true
                    // only if at least one row changed.
                    return db.EjecutarSQL(@"
                        UPDATE dbo.TSISTEMA_NOTIFICACIONES
                        SET Estatus_Id = @EstatusId,
                            Estatus = @Estado,
                            Fecha_Modificado = dbo.GetFechaHora(),
                            Modificado_Por = @Usuario
                        WHERE Unico = @Id
                          AND (ALaEmpresa = @EmpresaId OR (ISNULL(ALaEmpresa, 0) = 0 AND Empresa_Id = @EmpresaId))
                          AND UPPER(LTRIM(RTRIM(ISNULL(AlUsuario, '')))) = UPPER(@Usuario)",
                        parametrosSql) > 0;
                }
                catch (Exception ex2)
                {
                    ERPLogger.LogError(ex2, "DashboardNotificacionesBLL.MarcarNotificacionUsuario_Fallback", user, empresaId);
                }
            }

            return false;
        }

        /// <summary>
        /// Clasifica una notificación según su tipo y contenido en categorías de aviso del dashboard.
        /// </summary>
        public static CategoriaAvisoDashboard ClasificarCategoria(string sTipo, string concepto, string comentario, bool esPersonal)
        {
            string tipo = (sTipo ?? string.Empty).Trim().ToUpperInvariant();
            // Concept and comment take part only through this combined text; the tests on the type
            // alone use the trimmed type, some with Contains and some with exact equality.
            string textoCompuesto = $"{tipo} {concepto ?? string.Empty} {comentario ?? string.Empty}".ToUpperInvariant();

            // Categoría de Facturación y Servicio
            if (tipo.Contains("FACTURACION") ||
                tipo.Contains("FACTURACIÓN") ||
                tipo.Contains("CORTE") ||
                tipo.Contains("COBRANZA") ||
                tipo.Contains("RECORDATORIO") ||
                textoCompuesto.Contains("FACTURA PERIÓDICA") ||
                textoCompuesto.Contains("FACTURA PERIODICA") ||
                textoCompuesto.Contains("SUSPENSIÓN") ||
                textoCompuesto.Contains("SUSPENSION") ||
                textoCompuesto.Contains("AVISO DE CORTE") ||
                textoCompuesto.Contains("LICENCIA") ||
                textoCompuesto.Contains("DEUDA"))
            {
                // Tested first, so any billing keyword wins over every later category.
                return CategoriaAvisoDashboard.FacturacionServicio;
            }

            // Categoría de Administrativo
            if (tipo == "ADMIN" ||
                tipo == "SEGURIDAD" ||
                tipo == "SISTEMA" ||
                textoCompuesto.Contains("ADMINISTRAT") ||
                textoCompuesto.Contains("CONTRASEÑA") ||
                textoCompuesto.Contains("PERMISO"))
            {
                // ADMIN, SEGURIDAD and SISTEMA match only as the whole type, unlike the substring
                // tests above.
                return CategoriaAvisoDashboard.Administrativo;
            }

            // Categoría Operativa
            if (tipo == "DGII" ||
                tipo == "WARNING" ||
                tipo == "ERROR" ||
                textoCompuesto.Contains("REORDEN") ||
                textoCompuesto.Contains("CIERRE") ||
                textoCompuesto.Contains("STOCK") ||
                textoCompuesto.Contains("CASO") ||
                textoCompuesto.Contains("SLA"))
            {
                // For example, a concept mentioning "stock" with type "INFO" lands here.
                return CategoriaAvisoDashboard.Operativo;
            }

            // Por defecto
            if (esPersonal)
                return CategoriaAvisoDashboard.Personal;

            // Personal is returned only for personal notices that match no keyword; personal
            // notices that do match take those keyword categories.
            return CategoriaAvisoDashboard.General;
        }

        /// <summary>
        /// Verifica si el usuario tiene el derecho de acceder a una categoría de aviso del dashboard.
        /// </summary>
        private static bool TienePermisoCategoria(
            ContextoAutorizacionDashboard ctx,
            MatrizPermisosDashboard permisos,
            CategoriaAvisoDashboard categoria,
            bool esPersonal)
        {
            // A super administrator bypasses every category check.
            if (ctx.EsSuperAdministrador)
                return true;

            switch (categoria)
            {
                // ClasificarCategoria assigns Personal only when esPersonal is true, so this case
                // always allows it.
                case CategoriaAvisoDashboard.Personal:
                    // Los mensajes dirigidos a mí siempre se muestran (si están en mi oficina/empresa)
                    return esPersonal;

                // Personal notices classified here still need the category permission.
                case CategoriaAvisoDashboard.FacturacionServicio:
                    return permisos.TienePermiso("DASHBOARD.AVISOS.FACTURACION_SERVICIO");

                case CategoriaAvisoDashboard.Administrativo:
                    return permisos.TienePermiso("DASHBOARD.AVISOS.ADMINISTRATIVOS");

                case CategoriaAvisoDashboard.Operativo:
                    return permisos.TienePermiso("DASHBOARD.AVISOS.OPERATIVOS");

                case CategoriaAvisoDashboard.General:
                default:
                    // General notices pass without the general permission when they are personal.
                    return permisos.TienePermiso("DASHBOARD.AVISOS.GENERALES") || esPersonal;
            }
        }

        /// <summary>
        /// Mapea el tipo textual a advertencia de severidad.
        /// </summary>
        private static int MapearSeveridad(string sTipo)
        {
            // Matching is exact after trimming and uppercasing, so "CORTE" gives 2 but "CORTE
            // PARCIAL" gives 0.
            switch ((sTipo ?? string.Empty).Trim().ToUpperInvariant())
            {
                case "ERROR":
                case "CORTE":
                case "CORTE SERVICIO":
                case "AVISO DE CORTE":
                    return 2;
                case "WARNING":
                case "COBRANZA":
                case "RECORDATORIO":
                    return 1;
                case "SUCCESS":
                    return 3;
                default:
                    return 0;
            }
        }

        /// <summary>
        /// A missing column, a DBNull value or a null row all give an empty string, so callers
        /// never receive null.
        /// </summary>
        private static string ObtenerStr(System.Data.DataRow row, string col)
        {
            if (row == null || !row.Table.Columns.Contains(col) || row[col] == DBNull.Value)
                return string.Empty;
            return row[col].ToString();
        }

        private static int ObtenerInt(System.Data.DataRow row, string col)
        {
            if (row == null || !row.Table.Columns.Contains(col) || row[col] == DBNull.Value)
                return 0;
            // Parses the text form: "12" gives 12, while "12.5" or non-numeric text gives 0, the
            // same as a missing value.
            return int.TryParse(row[col].ToString(), out var v) ? v : 0;
        }
    }
}
