/*
 * Serves the per-company "360 detail" reads and the management of one company's user accounts.
 * Each public entry point first rejects a null db or a non-positive company id. It then calls
 * ValidarAutorizacionYAlcance with the permission codes that unlock it, and only then queries.
 * Most read paths end with AuditarAccesoTransversalSiAplica, so a successful consultation leaves
 * one access record. Overloads without a ContextoAdminEmpresas pass null onward. Each try block
 * rethrows UnauthorizedAccessException and turns other failures into a sanitized log entry plus
 * null, an empty table or a partly filled result. The two user-state methods find the user by name
 * across all companies, so denied attempts are audited as DENEGADO before throwing.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Data;
using VelreFenDAL;
using VelreFenDAL.Interfaces;
using VelreFenDAL.Logging;

namespace IxteTro.AdministracionEmpresas
{
    public partial class EmpresaAdminBLL
    {
        public static DataTable ObtenerDetalle360Notificaciones(IDataBD db, ContextoAdminEmpresas ctx, int empresaId)
        {
            // Bad input returns null, while a failure after authorization returns an empty table,
            // so callers can tell "not asked" from "nothing loaded".
            if (db == null || empresaId <= 0)
            {
                return null;
            }

            // Runs outside the try, so an authorization failure reaches the caller instead of
            // being logged and turned into an empty table.
            ValidarAutorizacionYAlcance(db, ctx, new[] { "ADMIN_EMPRESAS_CONSULTAR", "ADMIN_EMPRESAS_NOTIFICACIONES" }, empresaId);

            try
            {
                DataTable tabla = ObtenerNotificacionesDetalleInterno(db, empresaId);
                // The access record is written only after the query succeeded, so a failed read is
                // logged but not audited as a consultation.
                AuditarAccesoTransversalSiAplica(
                    db,
                    ctx,
                    empresaId,
                    operacion: "CONSULTA_DETALLE_360_NOTIFICACIONES",
                    tabla: "TEMPRESAS_NOTIFICACIONES_PROGRAMADAS");
                return tabla;
            }
            catch (UnauthorizedAccessException)
            {
                // Rethrown so a denial raised inside the try, for example by the audit call, is
                // not caught by the general handler below.
                throw;
            }
            catch (Exception ex)
            {
                string excepcionSanitizada;
                // The log receives the text returned by SanitizarExcepcionParaLog, tagged with the
                // method name and the company id.
                ERPLogger.LogError(
                    SanitizarExcepcionParaLog(ex, out excepcionSanitizada),
                    "EmpresaAdminBLL.ObtenerDetalle360Notificaciones",
                    entityId: empresaId);
                // An empty table keeps data-bound callers working when the query fails.
                return new DataTable();
            }
        }

        public static ConfiguracionFacturacionDTO ObtenerDetalle360Configuracion(IDataBD db, int empresaId)
        {
            // Delegates with a null context, so authorization and auditing run with whatever
            // ValidarAutorizacionYAlcance does for no context.
            return ObtenerDetalle360Configuracion(db, null, empresaId);
        }

        public static ConfiguracionFacturacionDTO ObtenerDetalle360Configuracion(IDataBD db, ContextoAdminEmpresas ctx, int empresaId)
        {
            if (db == null || empresaId <= 0)
            {
                return null;
            }

            ValidarAutorizacionYAlcance(db, ctx, new[] { "ADMIN_EMPRESAS_CONSULTAR", "ADMIN_EMPRESAS_CONFIGURAR_FACTURACION" }, empresaId);

            try
            {
                ConfiguracionFacturacionDTO config = ObtenerConfiguracionInterno(db, empresaId);
                AuditarAccesoTransversalSiAplica(
                    db,
                    ctx,
                    empresaId,
                    operacion: "CONSULTA_DETALLE_360_CONFIGURACION",
                    tabla: "TEMPRESAS_CONFIGURACION_FACTURACION");
                return config;
            }
            catch (UnauthorizedAccessException)
            {
                throw;
            }
            catch (Exception ex)
            {
                string excepcionSanitizada;
                ERPLogger.LogError(
                    SanitizarExcepcionParaLog(ex, out excepcionSanitizada),
                    "EmpresaAdminBLL.ObtenerDetalle360Configuracion",
                    entityId: empresaId);
                // Unlike the notifications read, both bad input and failure yield null here, so a
                // null result does not say which happened.
                return null;
            }
        }

        public static DataTable ObtenerDetalle360Auditoria(IDataBD db, int empresaId, int top = 100)
        {
            return ObtenerDetalle360Auditoria(db, null, empresaId, top);
        }

        public static DataTable ObtenerDetalle360Auditoria(IDataBD db, ContextoAdminEmpresas ctx, int empresaId, int top = 100)
        {
            // Passes straight through, so this 360 view needs the ADMIN_EMPRESAS_AUDITORIA
            // permission checked there and records its own audit entry.
            return ObtenerAuditoriaEmpresa(db, ctx, empresaId, top);
        }

        public static EmpresaDetalle360DTO ObtenerDetalle360(IDataBD db, int empresaId)
        {
            // Passing a null clock makes the next-billing calculation use DateTime.Now.
            return ObtenerDetalle360(db, null, empresaId, null);
        }

        public static EmpresaDetalle360DTO ObtenerDetalle360(IDataBD db, ContextoAdminEmpresas ctx, int empresaId)
        {
            return ObtenerDetalle360(db, ctx, empresaId, null);
        }

        /// <summary>
        /// Builds the full detail view. It loads the basic summary first, then the financial tables
        /// only with ADMIN_EMPRESAS_CONSULTAR, then users always, then audit rows only with
        /// ADMIN_EMPRESAS_AUDITORIA. It derives totals from those tables and writes one
        /// consultation audit at the end. The clock parameter lets tests fix "today".
        /// </summary>
        public static EmpresaDetalle360DTO ObtenerDetalle360(IDataBD db, ContextoAdminEmpresas ctx, int empresaId, Func<DateTime> clock)
        {
            if (db == null || empresaId <= 0)
            {
                return null;
            }

            ValidarAutorizacionYAlcance(db, ctx, new[] { "ADMIN_EMPRESAS_CONSULTAR", "ADMIN_EMPRESAS_USUARIOS" }, empresaId);

            // This placeholder is what gets returned if the summary call below throws: the catch
            // logs and the method returns a DTO with only the id and empty tables.
            EmpresaDetalle360DTO dto = new EmpresaDetalle360DTO
            {
                EmpresaId = empresaId,
                Facturas = new DataTable(),
                Pagos = new DataTable(),
                Usuarios = new DataTable(),
                Oficinas = new DataTable(),
                Notificaciones = new DataTable(),
                Auditoria = new DataTable()
            };

            try
            {
                // Both permissions are read once up front. They decide which sections are filled,
                // not whether the call is allowed, which was settled by the validation above.
                bool tieneAccesoResumen = TienePermisoEnContexto(db, ctx, "ADMIN_EMPRESAS_CONSULTAR");
                bool tieneAccesoAuditoria = TienePermisoEnContexto(db, ctx, "ADMIN_EMPRESAS_AUDITORIA");

                // Replaces the placeholder with the loaded summary; the aggregate flag is off
                // because the balance and pending count are recomputed below from the invoice
                // rows.
                dto = ObtenerResumenBasicoInterno(db, empresaId, tieneAccesoResumen, cargarAgregadosFinancieros: false, clock: clock);
                // The tables are reset to empty after the summary load so every section is
                // non-null even when its permission or the company's existence skips it.
                dto.Facturas = new DataTable();
                dto.Pagos = new DataTable();
                dto.Usuarios = new DataTable();
                dto.Oficinas = new DataTable();
                dto.Notificaciones = new DataTable();
                dto.Auditoria = new DataTable();

                // A missing company still records the consultation and returns the empty-table
                // DTO, without loading users or audit rows.
                if (!dto.Existe)
                {
                    AuditarAccesoTransversalSiAplica(
                        db,
                        ctx,
                        empresaId,
                        operacion: "CONSULTA_DETALLE_360",
                        tabla: "TEMPRESAS");
                    return dto;
                }

                if (tieneAccesoResumen)
                {
                    dto.Facturas = ObtenerFacturasDetalleInterno(db, empresaId);
                    dto.Pagos = ObtenerPagosDetalleInterno(db, empresaId);
                    dto.Oficinas = ObtenerOficinasDetalleInterno(db, empresaId);
                    dto.Notificaciones = ObtenerNotificacionesDetalleInterno(db, empresaId);

                    // The first row is taken as the latest payment, so this relies on the row
                    // order ObtenerPagosDetalleInterno returns.
                    if (dto.Pagos?.Rows.Count > 0)
                    {
                        DataRow ultimoPago = dto.Pagos.Rows[0];
                        decimal montoUltimoPago = ultimoPago["Monto"] != DBNull.Value ? Convert.ToDecimal(ultimoPago["Monto"]) : 0m;
                        // The currency id prefers the billing configuration and falls back to the
                        // company's own currency when there is no configuration.
                        int monedaUltimoPagoId = dto.Configuracion?.MonedaId ?? dto.MonedaId;
                        // A row-level "Moneda" value wins over the company currency text when the
                        // column exists and is filled. Example: Moneda " USD " becomes "USD"
                        // before the symbol lookup.
                        string monedaUltimoPagoTexto = dto.Pagos.Columns.Contains("Moneda") && ultimoPago["Moneda"] != DBNull.Value
                            ? ultimoPago["Moneda"].ToString().Trim()
                            : dto.Moneda;
                        string simboloMonedaPago = ObtenerSimboloMoneda(monedaUltimoPagoTexto, monedaUltimoPagoId);

                        dto.UltimoPagoMonto = montoUltimoPago;
                        // The amount is formatted with two decimals and group separators under the
                        // current culture, e.g. symbol "$" and 1234.5 give "$1,234.50" in an en-US
                        // culture.
                        dto.UltimoPago = $"{simboloMonedaPago}{montoUltimoPago:N2}";

                        if (ultimoPago["Fecha"] != DBNull.Value)
                        {
                            dto.FechaUltimoPago = Convert.ToDateTime(ultimoPago["Fecha"]);
                        }
                    }

                    DateTime? ultimaFechaFacturacion = null;
                    if (dto.Facturas?.Rows.Count > 0)
                    {
                        decimal saldoCalculado = 0m;
                        int facturasPendientesCalculadas = 0;

                        bool hasEstatus = dto.Facturas.Columns.Contains("Estatus");
                        bool hasFechaFactura = dto.Facturas.Columns.Contains("Fecha_Factura");

                        // Annulled invoices are skipped entirely: they neither count toward the
                        // balance nor move the last-billing date. Example: rows ANULADA 500,
                        // PENDIENTE 200, PAGADA 0 give SaldoPendiente 200 and FacturasPendientes
                        // 1.
                        foreach (DataRow factura in dto.Facturas.Rows)
                        {
                            // A missing Estatus column or null status yields an empty string,
                            // which counts as not annulled.
                            string estatusFila = hasEstatus && factura["Estatus"] != DBNull.Value ? factura["Estatus"].ToString().Trim() : string.Empty;
                            bool isAnulada = string.Equals(estatusFila, "ANULADA", StringComparison.OrdinalIgnoreCase);

                            if (!isAnulada)
                            {
                                if (hasFechaFactura && factura["Fecha_Factura"] != DBNull.Value)
                                {
                                    DateTime fechaActual = Convert.ToDateTime(factura["Fecha_Factura"]);
                                    // Keeps the latest non-annulled invoice date; it feeds the
                                    // next-billing calculation below.
                                    if (!ultimaFechaFacturacion.HasValue || fechaActual > ultimaFechaFacturacion.Value)
                                    {
                                        ultimaFechaFacturacion = fechaActual;
                                    }
                                }

                                // Saldo_Pendiente is read without a column or null check; a DBNull
                                // here makes Convert throw, the general catch logs it, and the
                                // partly filled DTO is returned.
                                decimal saldoFila = Convert.ToDecimal(factura["Saldo_Pendiente"]);
                                // Only positive balances count, so zero or credit (negative) rows
                                // add neither to the total nor to the pending count.
                                if (saldoFila > 0)
                                {
                                    saldoCalculado += saldoFila;
                                    facturasPendientesCalculadas++;
                                }
                            }
                        }

                        // These overwrite the summary values only when there is at least one
                        // invoice row; with no rows the values from the summary load stay.
                        dto.SaldoPendiente = saldoCalculado;
                        dto.FacturasPendientes = facturasPendientesCalculadas;
                    }

                    if (dto.Configuracion != null)
                    {
                        // Only the date part is used, so the next billing date does not depend on
                        // the time of day.
                        DateTime hoy = (clock != null ? clock() : DateTime.Now).Date;
                        dto.ProximaFechaFacturacion = CalcularProximaFechaFacturacion(dto.Configuracion, ultimaFechaFacturacion, hoy);
                    }
                }

                // Users load regardless of the summary permission, because ADMIN_EMPRESAS_USUARIOS
                // is one of the codes accepted at entry.
                dto.Usuarios = ObtenerUsuariosDetalleInterno(db, empresaId);

                int usuariosActivosCalculados = 0;
                // A missing EsActivo column leaves the count at 0 rather than treating every user
                // as active.
                if (dto.Usuarios != null && dto.Usuarios.Columns.Contains("EsActivo"))
                {
                    foreach (DataRow user in dto.Usuarios.Rows)
                    {
                        if (user["EsActivo"] != DBNull.Value && Convert.ToBoolean(user["EsActivo"]))
                        {
                            usuariosActivosCalculados++;
                        }
                    }
                }
                dto.UsuariosActivos = usuariosActivosCalculados;

                if (tieneAccesoAuditoria)
                {
                    // The limit is fixed at 100 and cross-company auditing is off, because the
                    // single CONSULTA_DETALLE_360 record written next already covers this read.
                    dto.Auditoria = ObtenerAuditoriaEmpresaInterno(db, ctx, empresaId, 100, auditarTransversal: false);
                }

                AuditarAccesoTransversalSiAplica(
                    db,
                    ctx,
                    empresaId,
                    operacion: "CONSULTA_DETALLE_360",
                    tabla: "TEMPRESAS");
            }
            catch (UnauthorizedAccessException)
            {
                throw;
            }
            catch (Exception ex)
            {
                string excepcionSanitizada;
                ERPLogger.LogError(
                    SanitizarExcepcionParaLog(ex, out excepcionSanitizada),
                    "EmpresaAdminBLL.ObtenerDetalle360",
                    entityId: empresaId);
            }

            // Reached both on success and after a logged failure, so callers may receive a partly
            // filled DTO.
            return dto;
        }

        public static DataTable ObtenerAuditoriaEmpresa(IDataBD db, int empresaId, int top = 100)
        {
            return ObtenerAuditoriaEmpresa(db, null, empresaId, top);
        }

        public static DataTable ObtenerAuditoriaEmpresa(IDataBD db, ContextoAdminEmpresas ctx, int empresaId, int top = 100)
        {
            // Bad input returns null before any permission check or audit.
            if (db == null || empresaId <= 0) return null;
            ValidarAutorizacionYAlcance(db, ctx, new[] { "ADMIN_EMPRESAS_AUDITORIA" }, empresaId);

            try
            {
                // This public path asks the internal reader to write its own cross-company audit,
                // unlike the 360 detail call, which suppresses it.
                return ObtenerAuditoriaEmpresaInterno(db, ctx, empresaId, top, auditarTransversal: true);
            }
            catch (UnauthorizedAccessException)
            {
                throw;
            }
            catch (Exception ex)
            {
                string excepcionSanitizada;
                ERPLogger.LogError(
                    SanitizarExcepcionParaLog(ex, out excepcionSanitizada),
                    "EmpresaAdminBLL.ObtenerAuditoriaEmpresa",
                    entityId: empresaId);
                return null;
            }
        }

        public static List<UsuarioSistemaDTO> ObtenerUsuariosSistema(IDataBD db, int empresaId, bool soloActivos = true)
        {
            return ObtenerUsuariosSistema(db, null, empresaId, soloActivos);
        }

        /// <summary>
        /// Returns an empty list rather than null for bad input and on failure, so callers can
        /// always iterate. A failure midway keeps the users already added before the exception.
        /// </summary>
        public static List<UsuarioSistemaDTO> ObtenerUsuariosSistema(IDataBD db, ContextoAdminEmpresas ctx, int empresaId, bool soloActivos = true)
        {
            List<UsuarioSistemaDTO> usuarios = new List<UsuarioSistemaDTO>();
            if (db == null || empresaId <= 0)
            {
                return usuarios;
            }

            // Any one of these four permission codes is passed for the check, so billing and
            // notification screens can list users to pick from.
            ValidarAutorizacionYAlcance(
                db,
                ctx,
                new[]
                {
                    "ADMIN_EMPRESAS_USUARIOS",
                    "ADMIN_EMPRESAS_CONFIGURAR_FACTURACION",
                    "ADMIN_EMPRESAS_NOTIFICACIONES",
                    "ADMIN_EMPRESAS_CONSULTAR"
                },
                empresaId);

            try
            {
                // The only concatenated piece is a fixed filter chosen by soloActivos; the company
                // id stays a parameter. A null EsActivo counts as active both in the filter and in
                // the selected column.
                string sqlUsuarios = @"
                    SELECT 
                        Unico,
                        Nombre_Usuario,
                        ISNULL(Nombres, '') AS Nombres,
                        ISNULL(Apellidos, '') AS Apellidos,
                        LTRIM(RTRIM(ISNULL(Nombres, ''))) + ' ' + LTRIM(RTRIM(ISNULL(Apellidos, ''))) + ' (' + RTRIM(Nombre_Usuario) + ')' AS NombreCompleto,
                        ISNULL(Oficina_Id, 0) AS Oficina_Id,
                        ISNULL(EsActivo, 1) AS EsActivo,
                        ISNULL(EsBloqueado, 0) AS EsBloqueado,
                        ISNULL(EsSuperAdmin, 0) AS EsSuperAdmin,
                        Ultimo_Login
                    FROM TACCESOS_USUARIOS
                    WHERE Empresa_Id = @EmpresaId " + (soloActivos ? "AND ISNULL(EsActivo, 1) = 1 " : "") + @"
                    ORDER BY Nombres, Apellidos, Nombre_Usuario";

                List<Parametro> paramsUsuarios = new List<Parametro>
                {
                    new Parametro("@EmpresaId", empresaId)
                };

                DataTable tablaUsuarios = db.GetSQL(sqlUsuarios, paramsUsuarios);
                if (tablaUsuarios != null)
                {
                    foreach (DataRow row in tablaUsuarios.Rows)
                    {
                        // Each column is checked for presence and DBNull, so a partial result set
                        // maps to defaults instead of throwing.
                        UsuarioSistemaDTO usuario = new UsuarioSistemaDTO
                        {
                            NombreUsuario = tablaUsuarios.Columns.Contains("Nombre_Usuario") && row["Nombre_Usuario"] != DBNull.Value ? row["Nombre_Usuario"].ToString().Trim() : string.Empty,
                            NombreCompleto = tablaUsuarios.Columns.Contains("NombreCompleto") && row["NombreCompleto"] != DBNull.Value ? row["NombreCompleto"].ToString().Trim() : string.Empty,
                            EsActivo = !tablaUsuarios.Columns.Contains("EsActivo") || row["EsActivo"] == DBNull.Value || Convert.ToBoolean(row["EsActivo"])
                        };

                        if (tablaUsuarios.Columns.Contains("Unico") && row["Unico"] != DBNull.Value)
                        {
                            usuario.Unico = Convert.ToInt32(row["Unico"]);
                        }
                        if (tablaUsuarios.Columns.Contains("Nombres") && row["Nombres"] != DBNull.Value)
                        {
                            usuario.Nombres = row["Nombres"].ToString().Trim();
                        }
                        if (tablaUsuarios.Columns.Contains("Apellidos") && row["Apellidos"] != DBNull.Value)
                        {
                            usuario.Apellidos = row["Apellidos"].ToString().Trim();
                        }
                        if (tablaUsuarios.Columns.Contains("Oficina_Id") && row["Oficina_Id"] != DBNull.Value)
                        {
                            usuario.OficinaId = Convert.ToInt32(row["Oficina_Id"]);
                        }
                        if (tablaUsuarios.Columns.Contains("EsBloqueado") && row["EsBloqueado"] != DBNull.Value)
                        {
                            usuario.EsBloqueado = Convert.ToBoolean(row["EsBloqueado"]);
                        }
                        if (tablaUsuarios.Columns.Contains("EsSuperAdmin") && row["EsSuperAdmin"] != DBNull.Value)
                        {
                            usuario.EsSuperAdmin = Convert.ToBoolean(row["EsSuperAdmin"]);
                        }
                        if (tablaUsuarios.Columns.Contains("Ultimo_Login") && row["Ultimo_Login"] != DBNull.Value)
                        {
                            usuario.UltimoLogin = Convert.ToDateTime(row["Ultimo_Login"]);
                        }

                        usuarios.Add(usuario);
                    }
                }

                // The audit runs after mapping, so a read that fails during mapping is logged but
                // not recorded as a consultation.
                AuditarAccesoTransversalSiAplica(
                    db,
                    ctx,
                    empresaId,
                    operacion: "CONSULTA_USUARIOS",
                    tabla: "TACCESOS_USUARIOS");
            }
            catch (UnauthorizedAccessException)
            {
                throw;
            }
            catch (Exception ex)
            {
                string excepcionSanitizada;
                ERPLogger.LogError(
                    SanitizarExcepcionParaLog(ex, out excepcionSanitizada),
                    "EmpresaAdminBLL.ObtenerUsuariosSistema",
                    entityId: empresaId);
            }
            return usuarios;
        }

        /// <summary>
        /// Resolves the executor before delegating. The ambient ContextoAdminEmpresas.Actual wins;
        /// only when there is none and a name is given is a new context built. That context carries
        /// just the trimmed name and the company id, so the super-administrator flag is not set
        /// from here.
        /// </summary>
        public static bool CambiarEstadoActivoUsuario(IDataBD db, int empresaId, string nombreUsuario, bool esActivo, string usuarioEjecutor = null)
        {
            ContextoAdminEmpresas ctx = ContextoAdminEmpresas.Actual;
            if (ctx == null && !string.IsNullOrWhiteSpace(usuarioEjecutor))
            {
                ctx = new ContextoAdminEmpresas
                {
                    NombreUsuario = usuarioEjecutor.Trim(),
                    EmpresaId = empresaId
                };
            }

            return CambiarEstadoActivoUsuario(db, ctx, empresaId, nombreUsuario, esActivo);
        }

        /// <summary>
        /// Checks run in a fixed order, each auditing a DENEGADO record before throwing:
        /// cross-company target, self-deactivation, administrator target by a
        /// non-super-administrator, deactivation of the main administrator. Only after all of them
        /// pass does the UPDATE run. Argument problems throw rather than returning false, and false
        /// means the user was not found or no row changed.
        /// </summary>
        public static bool CambiarEstadoActivoUsuario(IDataBD db, ContextoAdminEmpresas ctx, int empresaId, string nombreUsuario, bool esActivo)
        {
            if (db == null)
            {
                throw new ArgumentNullException(nameof(db));
            }
            if (empresaId <= 0)
            {
                throw new ArgumentOutOfRangeException(nameof(empresaId));
            }
            if (string.IsNullOrWhiteSpace(nombreUsuario))
            {
                throw new ArgumentException("El nombre de usuario es obligatorio.", nameof(nombreUsuario));
            }

            ValidarAutorizacionYAlcance(db, ctx, new[] { "ADMIN_EMPRESAS_USUARIOS" }, empresaId);

            // Falls back to the ambient context so the actor and super-administrator flag still
            // resolve when the caller passes null.
            ContextoAdminEmpresas contexto = ctx ?? ContextoAdminEmpresas.Actual;
            string usuarioNormalizado = nombreUsuario.Trim();
            VelreFenDAL.DataDB dataDb = db as VelreFenDAL.DataDB;
            // The actor name comes from the context, then from the connection's NOMBRE_USUARIO
            // when db is a DataDB, then from "SYS".
            string usuarioEjecutorNormalizado = string.IsNullOrWhiteSpace(contexto?.NombreUsuario)
                ? (dataDb != null && !string.IsNullOrWhiteSpace(dataDb.NOMBRE_USUARIO) ? dataDb.NOMBRE_USUARIO.Trim() : "SYS")
                : contexto.NombreUsuario.Trim();
            string actorId = usuarioEjecutorNormalizado;
            bool ejecutorEsSuperAdmin = contexto?.EsSuperAdministrador ?? false;

            // The lookup is by name only, across all companies, so a user from another company is
            // found and reported as a cross-company attempt instead of looking like "not found".
            string sqlUsuario = @"
                SELECT TOP 1 Empresa_Id, ISNULL(EsActivo, 1) AS EsActivo, ISNULL(EsSuperAdmin, 0) AS EsSuperAdmin
                FROM TACCESOS_USUARIOS
                WHERE Nombre_Usuario = @NombreUsuario";

            List<Parametro> paramsUsuario = new List<Parametro>
            {
                new Parametro("@NombreUsuario", usuarioNormalizado)
            };

            DataTable tabla = db.GetSQL(sqlUsuario, paramsUsuario);
            if (tabla == null || tabla.Rows.Count == 0)
            {
                // An unknown user returns false without any audit record.
                return false;
            }

            DataRow row = tabla.Rows[0];
            int empresaUsuario = row["Empresa_Id"] != DBNull.Value ? Convert.ToInt32(row["Empresa_Id"]) : 0;
            // ISNULL in the query makes a null state read as active, so the audit's "before" value
            // is true for such rows.
            bool estadoActual = row["EsActivo"] != DBNull.Value && Convert.ToBoolean(row["EsActivo"]);
            bool objetivoSuperAdmin = row["EsSuperAdmin"] != DBNull.Value && Convert.ToBoolean(row["EsSuperAdmin"]);

            // A user row with a null company reads as 0 and therefore never matches a valid
            // company id.
            if (empresaUsuario != empresaId)
            {
                AuditarOperacion(
                    db,
                    actorId,
                    empresaId,
                    "ACCESO_CRUZADO_DENEGADO",
                    "TACCESOS_USUARIOS",
                    usuarioNormalizado,
                    "Intento de cambiar estado de usuario perteneciente a otra empresa",
                    $"Usuario={usuarioNormalizado}, EmpresaUsuario={empresaUsuario}, EmpresaObjetivo={empresaId}",
                    null,
                    null,
                    "DENEGADO",
                    contexto?.CorrelacionId,
                    contexto?.EstacionPC);
                throw new UnauthorizedAccessException($"Acceso cruzado denegado: el usuario '{usuarioNormalizado}' no pertenece a la empresa {empresaId}.");
            }

            // Only deactivation of oneself is blocked; the case-insensitive match means "jperez"
            // acting on "JPEREZ" is refused, while reactivating oneself passes.
            if (!esActivo && string.Equals(usuarioNormalizado, actorId, StringComparison.OrdinalIgnoreCase))
            {
                AuditarOperacion(
                    db,
                    actorId,
                    empresaId,
                    "BLOQUEO_PROPIO_DENEGADO",
                    "TACCESOS_USUARIOS",
                    usuarioNormalizado,
                    "Intento de auto-desactivación de usuario bloqueado",
                    $"Actor={actorId}",
                    null,
                    null,
                    "DENEGADO",
                    contexto?.CorrelacionId,
                    contexto?.EstacionPC);
                throw new InvalidOperationException("No es posible desactivar su propio usuario en sesión.");
            }

            // A target counts as administrator by the SuperAdmin flag, by
            // SeguridadBLL.EsUsuarioAdmin, or by the literal name "ADMIN". Without
            // super-administrator rights the executor can neither activate nor deactivate such a
            // target.
            bool esObjetivoAdmin = objetivoSuperAdmin || IxteTro.Seguridad.SeguridadBLL.EsUsuarioAdmin(usuarioNormalizado) || string.Equals(usuarioNormalizado, "ADMIN", StringComparison.OrdinalIgnoreCase);
            if (esObjetivoAdmin && !ejecutorEsSuperAdmin)
            {
                AuditarOperacion(
                    db,
                    actorId,
                    empresaId,
                    "ESCALAMIENTO_BLOQUEADO",
                    "TACCESOS_USUARIOS",
                    usuarioNormalizado,
                    "Intento no autorizado de modificar estado de cuenta SuperAdmin",
                    $"Actor={actorId}, Objetivo={usuarioNormalizado}",
                    null,
                    null,
                    "DENEGADO",
                    contexto?.CorrelacionId,
                    contexto?.EstacionPC);
                throw new UnauthorizedAccessException("Solo un Super Administrador puede modificar el estado de una cuenta SuperAdmin.");
            }

            // PROTECCIÓN ESPECÍFICA: "ADMIN" NUNCA PUEDE SER DESACTIVADO
            if (!esActivo)
            {
                // Runs after the escalation check, so it also stops a super-administrator. It
                // covers only the name-based administrator tests; a user that is
                // super-administrator by flag alone can still be deactivated by a
                // super-administrator.
                if (IxteTro.Seguridad.SeguridadBLL.EsUsuarioAdmin(usuarioNormalizado) || string.Equals(usuarioNormalizado, "ADMIN", StringComparison.OrdinalIgnoreCase))
                {
                    AuditarOperacion(
                        db,
                        actorId,
                        empresaId,
                        "DESACTIVACION_ADMIN_DENEGADA",
                        "TACCESOS_USUARIOS",
                        usuarioNormalizado,
                        "Intento de desactivar cuenta administradora principal del sistema",
                        $"Actor={actorId}, Objetivo={usuarioNormalizado}",
                        null,
                        null,
                        "DENEGADO",
                        contexto?.CorrelacionId,
                        contexto?.EstacionPC);
                    throw new InvalidOperationException("No es posible desactivar la cuenta del Administrador principal del sistema (JCH_0042).");
                }
            }

            // The company filter is repeated in the WHERE clause, so the update touches nothing if
            // the user's company changed after the lookup; the timestamp comes from the database
            // function, not the application clock.
            string sqlUpdate = @"
                UPDATE TACCESOS_USUARIOS
                SET EsActivo = @EsActivo,
                    Modificado_Por = @Autor,
                    Fecha_Modificado = dbo.GetFechaHora()
                WHERE Nombre_Usuario = @NombreUsuario
                  AND Empresa_Id = @EmpresaId";

            List<Parametro> paramsUpdate = new List<Parametro>
            {
                new Parametro("@EsActivo", esActivo),
                new Parametro("@Autor", Truncar(actorId, 50)),
                new Parametro("@NombreUsuario", usuarioNormalizado),
                new Parametro("@EmpresaId", empresaId)
            };

            int rows = db.EjecutarSQL(sqlUpdate, paramsUpdate);
            // A zero-row update returns false without a success audit.
            if (rows > 0)
            {
                // Before and after are serialized as small JSON objects, e.g. {"EsActivo":true}
                // and {"EsActivo":false} for a deactivation.
                string auditoriaAnterior = System.Text.Json.JsonSerializer.Serialize(new { EsActivo = estadoActual });
                string auditoriaNuevo = System.Text.Json.JsonSerializer.Serialize(new { EsActivo = esActivo });

                AuditarOperacion(
                    db,
                    actorId,
                    empresaId,
                    esActivo ? "ACTIVAR_USUARIO" : "DESACTIVAR_USUARIO",
                    "TACCESOS_USUARIOS",
                    usuarioNormalizado,
                    esActivo ? "Activación de usuario" : "Desactivación de usuario",
                    $"Usuario={usuarioNormalizado}, EsActivo: {estadoActual} -> {esActivo}",
                    auditoriaAnterior,
                    auditoriaNuevo,
                    "EXITO",
                    contexto?.CorrelacionId,
                    contexto?.EstacionPC);
                return true;
            }

            return false;
        }

        /// <summary>
        /// Guard for operations on another user of a company. It returns normally when the caller
        /// may act on the target and throws otherwise. Argument errors, a failed lookup and a
        /// missing user give ArgumentException variants or InvalidOperationException. A
        /// cross-company target or a non-super-administrator acting on an administrator gives an
        /// audited UnauthorizedAccessException.
        /// </summary>
        public static void ValidarAccesoUsuarioEmpresa(
            IDataBD db,
            ContextoAdminEmpresas ctx,
            int empresaId,
            string nombreUsuarioObjetivo,
            bool validarPermisoAdminEmpresas = true)
        {
            if (db == null)
            {
                throw new ArgumentNullException(nameof(db));
            }
            if (empresaId <= 0)
            {
                throw new ArgumentOutOfRangeException(nameof(empresaId));
            }
            if (string.IsNullOrWhiteSpace(nombreUsuarioObjetivo))
            {
                throw new ArgumentException("El nombre de usuario objetivo es obligatorio.", nameof(nombreUsuarioObjetivo));
            }

            // With validarPermisoAdminEmpresas false, no permission list is passed, so the result
            // depends only on how ValidarAutorizacionYAlcance treats a null list and the company
            // scope.
            if (validarPermisoAdminEmpresas)
            {
                ValidarAutorizacionYAlcance(db, ctx, new[] { "ADMIN_EMPRESAS_USUARIOS" }, empresaId);
            }
            else
            {
                ValidarAutorizacionYAlcance(db, ctx, null, empresaId);
            }

            ContextoAdminEmpresas contexto = ctx ?? ContextoAdminEmpresas.Actual;
            string usuarioNormalizado = nombreUsuarioObjetivo.Trim();
            // Here the actor falls back straight to "SYS", without the connection user name used
            // by CambiarEstadoActivoUsuario.
            string actorId = !string.IsNullOrWhiteSpace(contexto?.NombreUsuario) ? contexto.NombreUsuario.Trim() : "SYS";
            bool ejecutorEsSuperAdmin = contexto?.EsSuperAdministrador ?? false;

            string sqlUsuario = @"
                SELECT TOP 1 Empresa_Id, ISNULL(EsSuperAdmin, 0) AS EsSuperAdmin
                FROM TACCESOS_USUARIOS
                WHERE Nombre_Usuario = @NombreUsuario";

            List<Parametro> paramsUsuario = new List<Parametro>
            {
                new Parametro("@NombreUsuario", usuarioNormalizado)
            };

            DataTable tabla = db.GetSQL(sqlUsuario, paramsUsuario);
            // A null table is reported separately from zero rows, so a failed query is not
            // mistaken for a missing user.
            if (tabla == null)
            {
                throw new InvalidOperationException("No fue posible verificar el usuario '" + usuarioNormalizado + "'.");
            }
            if (tabla.Rows.Count == 0)
            {
                throw new InvalidOperationException("El usuario '" + usuarioNormalizado + "' no existe en el sistema.");
            }

            // As in CambiarEstadoActivoUsuario, a null company reads as 0 and is always treated as
            // cross-company.
            int empresaUsuario = tabla.Rows[0]["Empresa_Id"] != DBNull.Value ? Convert.ToInt32(tabla.Rows[0]["Empresa_Id"]) : 0;
            bool objetivoSuperAdmin = tabla.Rows[0]["EsSuperAdmin"] != DBNull.Value && Convert.ToBoolean(tabla.Rows[0]["EsSuperAdmin"]);

            if (empresaUsuario != empresaId)
            {
                AuditarOperacion(
                    db,
                    actorId,
                    empresaId,
                    "ACCESO_CRUZADO_DENEGADO",
                    "TACCESOS_USUARIOS",
                    usuarioNormalizado,
                    "Intento de operar sobre usuario de otra empresa",
                    $"Usuario={usuarioNormalizado}, EmpresaUsuario={empresaUsuario}, EmpresaObjetivo={empresaId}",
                    null,
                    null,
                    "DENEGADO",
                    contexto?.CorrelacionId,
                    contexto?.EstacionPC);
                throw new UnauthorizedAccessException($"Acceso cruzado denegado: el usuario '{usuarioNormalizado}' no pertenece a la empresa {empresaId}.");
            }

            // Administrator status here comes from the SuperAdmin flag or
            // SeguridadBLL.EsUsuarioAdmin; a super-administrator executor passes this check.
            bool esObjetivoAdmin = objetivoSuperAdmin || IxteTro.Seguridad.SeguridadBLL.EsUsuarioAdmin(usuarioNormalizado);
            if (esObjetivoAdmin && !ejecutorEsSuperAdmin)
            {
                AuditarOperacion(
                    db,
                    actorId,
                    empresaId,
                    "ESCALAMIENTO_BLOQUEADO",
                    "TACCESOS_USUARIOS",
                    usuarioNormalizado,
                    "Intento no autorizado de gestionar cuenta SuperAdmin",
                    $"Actor={actorId}, Objetivo={usuarioNormalizado}",
                    null,
                    null,
                    "DENEGADO",
                    contexto?.CorrelacionId,
                    contexto?.EstacionPC);
                throw new UnauthorizedAccessException("Solo un Super Administrador puede gestionar cuentas SuperAdmin.");
            }
        }
    }
}
