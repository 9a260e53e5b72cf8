/*
 * Builds per-user, per-company print-permission matrices and reads and saves the permission rows
 * of each role. ObtenerPermisosUsuario takes one of four paths: a super administrator gets every
 * catalog code, a blank user name or null db denies everything, a missing RBAC schema falls back
 * to the menu rights of a legacy form, and otherwise the granted codes come from a two-minute
 * cache keyed by the upper-cased user and company. GuardarPermisosRol upserts and audits the
 * changed rows, then clears that company's cache entries and raises PermisosImpresionActualizados.
 * ExigirPermiso and GuardarPermisosRolAutorizado put a throwing permission check in front of these
 * calls.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using VelreFenDAL;
using VelreFenDAL.Interfaces;
using VelreFenDAL.Logging;
using IxteTro.Seguridad;

namespace IxteTro.Impresion
{
    public static class ImpresionAutorizacionBLL
    {
        /// <summary>
        /// One cached query result. The set is handed back to callers by reference, so
        /// ObtenerPermisosUsuario only reads it and never adds to it.
        /// </summary>
        private sealed class CacheEntry
        {
            public HashSet<string> CodigosPermitidos { get; set; }
            /// <summary>
            /// True when the query failed because a database object does not exist, which sends
            /// ObtenerPermisosUsuario down the legacy menu fallback.
            /// </summary>
            public bool MigracionPendiente { get; set; }
            /// <summary>
            /// An entry is used only while this is later than DateTime.UtcNow; expired entries stay
            /// in the dictionary until they are overwritten or invalidated.
            /// </summary>
            public DateTime ExpiraUtc { get; set; }
        }

        /// <summary>
        /// The key is the user name trimmed and upper-cased with the invariant culture, paired with
        /// the company id, so "ana " and "ANA" in company 5 share one entry.
        /// </summary>
        private static readonly ConcurrentDictionary<(string Usuario, int EmpresaId), CacheEntry> _cachePorUsuarioEmpresa =
            new ConcurrentDictionary<(string Usuario, int EmpresaId), CacheEntry>();
        /// <summary>
        /// Limits how long changes not made through GuardarPermisosRol, such as role membership,
        /// can go unseen; GuardarPermisosRol invalidates the cache itself.
        /// </summary>
        private static readonly TimeSpan _ttlCache = TimeSpan.FromMinutes(2);

        /// <summary>
        /// Arguments are (empresaId, rolId) in that order, raised only after at least one row was
        /// saved and the company's cache was cleared.
        /// </summary>
        public static event Action<int, int> PermisosImpresionActualizados;

        /// <summary>
        /// An empresaId of zero or less removes the user's entries for every company; a positive
        /// one removes only that company's entry.
        /// </summary>
        public static void InvalidarCacheUsuario(string nombreUsuario, int empresaId = 0)
        {
            if (string.IsNullOrWhiteSpace(nombreUsuario))
            {
                return;
            }

            // Normalized the same way as the key in ObtenerPermisosCrudosDesdeCacheOBD; the
            // comparison below is also case-insensitive, so either alone would match.
            var key = nombreUsuario.Trim().ToUpperInvariant();
            // ConcurrentDictionary.Keys returns a snapshot, so removing entries while looping over
            // it is allowed.
            foreach (var item in _cachePorUsuarioEmpresa.Keys)
            {
                if (!string.Equals(item.Usuario, key, StringComparison.OrdinalIgnoreCase))
                {
                    continue;
                }

                if (empresaId > 0 && item.EmpresaId != empresaId)
                {
                    continue;
                }

                // The result is ignored because another thread may already have removed or
                // replaced the entry.
                _cachePorUsuarioEmpresa.TryRemove(item, out _);
            }
        }

        public static void InvalidarCacheEmpresa(int empresaId)
        {
            // A non-positive id widens the request to clearing every user and company.
            if (empresaId <= 0)
            {
                InvalidarCacheGlobal();
                return;
            }

            foreach (var key in _cachePorUsuarioEmpresa.Keys)
            {
                if (key.EmpresaId == empresaId)
                {
                    _cachePorUsuarioEmpresa.TryRemove(key, out _);
                }
            }
        }

        public static void InvalidarCacheGlobal()
        {
            _cachePorUsuarioEmpresa.Clear();
        }

        /// <summary>
        /// Every path returns one entry per catalog code, so callers can look up any catalog code.
        /// The third constructor argument is true only on the super administrator path, and the
        /// fourth only on the legacy path.
        /// </summary>
        public static MatrizPermisosImpresion ObtenerPermisosUsuario(IDataBD db, ContextoAutorizacionImpresion ctx)
        {
            if (ctx == null)
            {
                throw new ArgumentNullException("ctx");
            }

            // Checked before the super administrator shortcut, so even a super administrator needs
            // a positive company id.
            if (ctx.EmpresaId <= 0)
            {
                throw new ArgumentOutOfRangeException("ctx", "El identificador de empresa debe ser mayor a cero.");
            }

            var permisos = new Dictionary<string, PermisoEfectivoImpresion>(StringComparer.OrdinalIgnoreCase);

            // Tested before the db null check, so a super administrator is granted everything
            // without a database and without touching the cache.
            if (ctx.EsSuperAdministrador)
            {
                foreach (var definicion in ImpresionPermisosCatalogo.Catalogo)
                {
                    permisos[definicion.Codigo] = new PermisoEfectivoImpresion
                    {
                        Codigo = definicion.Codigo,
                        Permitido = true
                    };
                }

                return new MatrizPermisosImpresion(ctx.NombreUsuario, ctx.EmpresaId, true, false, permisos);
            }

            // Both checks come before the cache lookup, whose key construction calls Trim on the
            // name. None of the denials here are cached.
            if (string.IsNullOrWhiteSpace(ctx.NombreUsuario) || db == null)
            {
                foreach (var definicion in ImpresionPermisosCatalogo.Catalogo)
                {
                    permisos[definicion.Codigo] = new PermisoEfectivoImpresion
                    {
                        Codigo = definicion.Codigo,
                        Permitido = false,
                        MotivoBloqueo = "Sesión de usuario no válida."
                    };
                }

                return new MatrizPermisosImpresion(ctx.NombreUsuario, ctx.EmpresaId, false, false, permisos);
            }

            // May return an entry up to two minutes old; a failed query also comes back as an
            // empty set and is cached the same way.
            var permisosCrudos = ObtenerPermisosCrudosDesdeCacheOBD(db, ctx.NombreUsuario, ctx.EmpresaId);
            HashSet<string> codigosPermitidos = permisosCrudos.CodigosPermitidos;
            bool tablasAvanzadasDisponibles = !permisosCrudos.MigracionPendiente;

            if (!tablasAvanzadasDisponibles)
            {
                // Reads the menu rights of the legacy form "FormOpcionesImpCaja" with the
                // super-administrator bypass disabled. Super administrators already returned
                // above.
                var permisosMenuLegacy = SeguridadBLL.ObtenerPermisosFormulario(
                    db,
                    ctx.NombreUsuario,
                    "FormOpcionesImpCaja",
                    ctx.EmpresaId,
                    ctx.DtMenu,
                    allowSuperAdmin: false);

                foreach (var definicion in ImpresionPermisosCatalogo.Catalogo)
                {
                    // Each catalog code is mapped onto those menu flags; the same blocking reason
                    // covers a missing schema and a missing menu right.
                    var permitidoLegacy = EvaluarFallbackLegacy(definicion.Codigo, permisosMenuLegacy);
                    permisos[definicion.Codigo] = new PermisoEfectivoImpresion
                    {
                        Codigo = definicion.Codigo,
                        Permitido = permitidoLegacy,
                        MotivoBloqueo = permitidoLegacy
                            ? string.Empty
                            : "Esquema RBAC de impresión pendiente de migración o sin acceso en menú."
                    };
                }

                return new MatrizPermisosImpresion(ctx.NombreUsuario, ctx.EmpresaId, false, true, permisos);
            }

            // The parent rule checks only this code, whatever PermisoPadre names. For example, a
            // role that grants a child code without IMPRESION_CONFIG_VER leaves that child denied
            // with the parent reason.
            var tieneConfigVer = codigosPermitidos.Contains("IMPRESION_CONFIG_VER");

            foreach (var definicion in ImpresionPermisosCatalogo.Catalogo)
            {
                var permitidoCrudo = codigosPermitidos.Contains(definicion.Codigo);
                var permitido = permitidoCrudo;
                var motivoBloqueo = string.Empty;

                // A code the role does not grant gets the "not assigned" reason even if its parent
                // is also missing; the parent reason appears only for granted children.
                if (!permitidoCrudo)
                {
                    motivoBloqueo = "Permiso no asignado al rol.";
                }
                else if (!string.IsNullOrWhiteSpace(definicion.PermisoPadre) && !tieneConfigVer)
                {
                    permitido = false;
                    motivoBloqueo = "Requiere el permiso padre 'IMPRESION_CONFIG_VER'.";
                }

                permisos[definicion.Codigo] = new PermisoEfectivoImpresion
                {
                    Codigo = definicion.Codigo,
                    Permitido = permitido,
                    MotivoBloqueo = motivoBloqueo
                };
            }

            return new MatrizPermisosImpresion(ctx.NombreUsuario, ctx.EmpresaId, false, false, permisos);
        }

        /// <summary>
        /// Rebuilds the full matrix on every call, relying on the cache to avoid a query each time.
        /// On denial it throws UnauthorizedAccessException with the catalog name and the blocking
        /// reason.
        /// </summary>
        public static void ExigirPermiso(IDataBD db, ContextoAutorizacionImpresion ctx, string permisoCodigo)
        {
            var matriz = ObtenerPermisosUsuario(db, ctx);
            if (!matriz.TienePermiso(permisoCodigo))
            {
                var permiso = matriz.ObtenerPermiso(permisoCodigo);
                // Codes that are not in the catalog fall back to the raw code as their display
                // name.
                var nombrePermiso = ImpresionPermisosCatalogo.ObtenerPorCodigo(permisoCodigo)?.Nombre ?? permisoCodigo;
                // Trim drops the trailing space left when the blocking reason is empty.
                throw new UnauthorizedAccessException(
                    $"Acceso denegado: no cuenta con autorización para '{nombrePermiso}' ({permisoCodigo}). {permiso.MotivoBloqueo}".Trim());
            }
        }

        /// <summary>
        /// Returns an empty list for a null db or a non-positive company. Query errors are logged
        /// and the rows read so far are returned. A role whose EsActivo is NULL counts as active,
        /// and results are ordered by name.
        /// </summary>
        public static List<RolEmpresaDTO> ObtenerRolesEmpresa(IDataBD db, int empresaId)
        {
            var lista = new List<RolEmpresaDTO>();

            if (db == null || empresaId <= 0)
            {
                return lista;
            }

            try
            {
                var pars = new List<Parametro>
                {
                    new Parametro("@EmpresaId", empresaId)
                };

                DataTable dt = db.GetSQL(@"
                    SELECT Rol_Id, Nombre
                    FROM dbo.TACCESOS_ROLES WITH (NOLOCK)
                    WHERE Empresa_Id = @EmpresaId
                      AND ISNULL(EsActivo, 1) = 1
                    ORDER BY Nombre", pars);

                if (dt != null)
                {
                    foreach (DataRow row in dt.Rows)
                    {
                        lista.Add(new RolEmpresaDTO
                        {
                            RolId = row["Rol_Id"] != DBNull.Value ? Convert.ToInt32(row["Rol_Id"]) : 0,
                            Nombre = row["Nombre"]?.ToString()?.Trim() ?? string.Empty
                        });
                    }
                }
            }
            catch (Exception ex)
            {
                ERPLogger.LogError(
                    ex,
                    "ImpresionAutorizacionBLL.ObtenerRolesEmpresa",
                    string.Empty,
                    empresaId);
            }

            return lista;
        }

        /// <summary>
        /// Produces one DTO per catalog entry sorted by Orden, whatever rows exist in the table.
        /// Codes with no row, or a NULL Permitido, show as false, and rows for codes outside the
        /// catalog are ignored. With a null db every item is false.
        /// </summary>
        public static List<PermisoImpresionRolDTO> ObtenerPermisosRolParaEdicion(IDataBD db, int rolId, int empresaId)
        {
            if (rolId <= 0)
            {
                throw new ArgumentOutOfRangeException("rolId", "El identificador de rol debe ser mayor a cero.");
            }

            if (empresaId <= 0)
            {
                throw new ArgumentOutOfRangeException("empresaId", "El identificador de empresa debe ser mayor a cero.");
            }

            var estadoActual = new Dictionary<string, bool>(StringComparer.OrdinalIgnoreCase);

            if (db != null)
            {
                try
                {
                    var pars = new List<Parametro>
                    {
                        new Parametro("@RolId", rolId),
                        new Parametro("@EmpresaId", empresaId)
                    };

                    DataTable dt = db.GetSQL(@"
                        SELECT Permiso_Codigo, Permitido
                        FROM dbo.TACCESOS_IMPRESION_X_ROLES WITH (NOLOCK)
                        WHERE Rol_Id = @RolId
                          AND Empresa_Id = @EmpresaId", pars);

                    if (dt != null)
                    {
                        foreach (DataRow row in dt.Rows)
                        {
                            // Blank codes are skipped; a repeated code keeps the value of the last
                            // row read.
                            var codigo = row["Permiso_Codigo"]?.ToString()?.Trim();
                            if (string.IsNullOrWhiteSpace(codigo))
                            {
                                continue;
                            }

                            bool permitido = row["Permitido"] != DBNull.Value && Convert.ToBoolean(row["Permitido"]);
                            estadoActual[codigo] = permitido;
                        }
                    }
                }
                catch (Exception ex)
                {
                    ERPLogger.LogError(
                        ex,
                        "ImpresionAutorizacionBLL.ObtenerPermisosRolParaEdicion",
                        string.Empty,
                        empresaId);

                    // A missing table is only logged, so the editor still opens with everything
                    // false; any other error is logged and then rethrown.
                    if (!ImpresionAuditoriaService.EsErrorObjetoInexistente(ex))
                    {
                        throw;
                    }
                }
            }

            var items = new List<PermisoImpresionRolDTO>();

            foreach (var definicion in ImpresionPermisosCatalogo.Catalogo.OrderBy(c => c.Orden))
            {
                bool permitido = estadoActual.TryGetValue(definicion.Codigo, out var valor) && valor;

                // Permitido and PermitidoOriginal start equal. GuardarPermisosRol later writes
                // PermitidoOriginal to the audit log as the previous value.
                items.Add(new PermisoImpresionRolDTO
                {
                    PermisoCodigo = definicion.Codigo,
                    Categoria = definicion.Categoria,
                    Nombre = definicion.Nombre,
                    Descripcion = definicion.Descripcion,
                    PermisoPadre = definicion.PermisoPadre,
                    Orden = definicion.Orden,
                    EsSensible = definicion.EsSensible,
                    Permitido = permitido,
                    PermitidoOriginal = permitido
                });
            }

            return items;
        }

        /// <summary>
        /// Does no permission check of its own; GuardarPermisosRolAutorizado adds one. Each item is
        /// written and audited by separate calls. An exception leaves earlier items saved with
        /// their baseline updated, and the cache invalidation and event after the loop are not
        /// reached.
        /// </summary>
        public static int GuardarPermisosRol(
            IDataBD db,
            int rolId,
            int empresaId,
            IEnumerable<PermisoImpresionRolDTO> items,
            string usuarioEditor,
            string estacionPc = "")
        {
            if (db == null)
            {
                throw new ArgumentNullException("db");
            }

            if (rolId <= 0)
            {
                throw new ArgumentOutOfRangeException("rolId", "El identificador de rol debe ser mayor a cero.");
            }

            if (empresaId <= 0)
            {
                throw new ArgumentOutOfRangeException("empresaId", "El identificador de empresa debe ser mayor a cero.");
            }

            if (items == null)
            {
                // A null sequence saves nothing and does not touch the cache or raise the event.
                return 0;
            }

            // A blank editor name is recorded as "SYSTEM", and a blank station as this machine's
            // name.
            var usuario = string.IsNullOrWhiteSpace(usuarioEditor) ? "SYSTEM" : usuarioEditor.Trim();
            var estacion = string.IsNullOrWhiteSpace(estacionPc) ? Environment.MachineName : estacionPc.Trim();
            int filasGuardadas = 0;

            foreach (var item in items)
            {
                if (item == null || !item.TieneCambios)
                {
                    continue;
                }

                var definicion = ImpresionPermisosCatalogo.ObtenerPorCodigo(item.PermisoCodigo);
                // Codes that are not in the catalog are skipped silently and are not counted.
                if (definicion == null)
                {
                    continue;
                }

                // Updates the row for (role, company, code) if it exists, otherwise inserts it,
                // stamping the editor and dbo.GetFechaHora(); the bool goes in as 1 or 0.
                db.EjecutarSQL(@"
                    IF EXISTS (SELECT 1 FROM dbo.TACCESOS_IMPRESION_X_ROLES WHERE Rol_Id = @RolId AND Empresa_Id = @EmpresaId AND Permiso_Codigo = @PermisoCodigo)
                    BEGIN
                        UPDATE dbo.TACCESOS_IMPRESION_X_ROLES
                        SET
                            Permitido        = @Permitido,
                            Modificado_Por   = @UsuarioEditor,
                            Fecha_Modificado = dbo.GetFechaHora()
                        WHERE Rol_Id = @RolId
                          AND Empresa_Id = @EmpresaId
                          AND Permiso_Codigo = @PermisoCodigo;
                    END
                    ELSE
                    BEGIN
                        INSERT INTO dbo.TACCESOS_IMPRESION_X_ROLES
                        (
                            Rol_Id, Empresa_Id, Permiso_Codigo, Permitido, Adicionado_Por, Fecha_Adicionado
                        )
                        VALUES
                        (
                            @RolId, @EmpresaId, @PermisoCodigo, @Permitido, @UsuarioEditor, dbo.GetFechaHora()
                        );
                    END",
                    new List<Parametro>
                    {
                        new Parametro("@RolId", rolId),
                        new Parametro("@EmpresaId", empresaId),
                        new Parametro("@PermisoCodigo", item.PermisoCodigo),
                        new Parametro("@Permitido", item.Permitido ? 1 : 0),
                        new Parametro("@UsuarioEditor", usuario)
                    });

                // One audit event per saved item records the old and new values as "1" or "0" and
                // the role id in Detalle.
                ImpresionAuditoriaService.RegistrarEvento(
                    db,
                    new AuditoriaImpresionDTO
                    {
                        EmpresaId = empresaId,
                        EstacionPC = estacion,
                        TipoEvento = "PERMISO_ROL",
                        CampoClave = item.PermisoCodigo,
                        ValorAnterior = item.PermitidoOriginal ? "1" : "0",
                        ValorNuevo = item.Permitido ? "1" : "0",
                        Usuario = usuario,
                        Detalle = $"Rol_Id={rolId}"
                    });

                // Moves the baseline to the saved value, so a later save of the same list audits
                // the correct previous value.
                item.PermitidoOriginal = item.Permitido;
                filasGuardadas++;
            }

            if (filasGuardadas > 0)
            {
                // The whole company is cleared because user-to-role links are not consulted here,
                // and any user holding this role may have a stale entry.
                InvalidarCacheEmpresa(empresaId);
                // Raised after the invalidation, so handlers that re-read permissions see the new
                // rows.
                PermisosImpresionActualizados?.Invoke(empresaId, rolId);
            }

            return filasGuardadas;
        }

        /// <summary>
        /// Requires the caller to hold IMPRESION_CONFIG_EDITAR in ctx.EmpresaId, then saves into
        /// that same company with the caller as editor and station.
        /// </summary>
        public static int GuardarPermisosRolAutorizado(
            IDataBD db,
            ContextoAutorizacionImpresion ctx,
            int rolId,
            IEnumerable<PermisoImpresionRolDTO> items)
        {
            if (ctx == null)
            {
                throw new ArgumentNullException("ctx");
            }

            // If the check throws, nothing is written and no event is raised.
            ExigirPermiso(db, ctx, "IMPRESION_CONFIG_EDITAR");
            return GuardarPermisosRol(db, rolId, ctx.EmpresaId, items, ctx.NombreUsuario, ctx.EstacionPC);
        }

        /// <summary>
        /// Maps one print code onto the legacy menu flags when the RBAC tables are missing.
        /// </summary>
        private static bool EvaluarFallbackLegacy(
            string permisoCodigo,
            PermisosUsuarioDTO permisosMenu)
        {
            // Without active consult rights every code is denied, so the IMPRESION_CONFIG_VER case
            // below is true whenever it is reached.
            if (permisosMenu == null || !permisosMenu.EsActivo || !permisosMenu.EsConsulta)
            {
                return false;
            }

            switch (permisoCodigo)
            {
                case "IMPRESION_CONFIG_VER":
                    return permisosMenu.EsConsulta;

                case "IMPRESION_CONFIG_EDITAR":
                case "IMPRESION_COPIAS_CONFIGURAR":
                    // Either modify or insert rights are enough for these two codes.
                    return permisosMenu.EsModificar || permisosMenu.EsInsertar;

                case "IMPRESION_FORMATOS_ADMINISTRAR":
                case "IMPRESION_COMANDAS_CONFIGURAR":
                    return permisosMenu.EsModificar;

                case "IMPRESION_PRUEBAS_EJECUTAR":
                    return permisosMenu.EsImprimir || permisosMenu.EsModificar;

                case "IMPRESION_REIMPRESION_AUTORIZAR":
                    return permisosMenu.EsAprobar;
            }

            // Codes that have no case here are denied on the legacy path.
            return false;
        }

        /// <summary>
        /// Returns the granted codes and the migration flag, caching the result per user and
        /// company. The caller must already have rejected a blank nombreUsuario.
        /// </summary>
        private static (HashSet<string> CodigosPermitidos, bool MigracionPendiente)
            ObtenerPermisosCrudosDesdeCacheOBD(IDataBD db, string nombreUsuario, int empresaId)
        {
            var key = (nombreUsuario.Trim().ToUpperInvariant(), empresaId);

            // A missing or expired entry falls through to the query and is overwritten below.
            if (_cachePorUsuarioEmpresa.TryGetValue(key, out var cacheEntry) &&
                cacheEntry.ExpiraUtc > DateTime.UtcNow)
            {
                return (cacheEntry.CodigosPermitidos, cacheEntry.MigracionPendiente);
            }

            var permisos = new HashSet<string>(StringComparer.OrdinalIgnoreCase);
            bool migracionPendiente = false;

            try
            {
                var pars = new List<Parametro>
                {
                    new Parametro("@Usuario", nombreUsuario.Trim()),
                    new Parametro("@EmpresaId", empresaId)
                };

                // Collects the distinct granted codes across all of the user's active roles in the
                // company. The permission must also be active in TACCESOS_IMPRESION_PERMISOS, and
                // the user name is matched case-insensitively through UPPER.
                DataTable dt = db.GetSQL(@"
                    SELECT IR.Permiso_Codigo
                    FROM dbo.TACCESOS_USUARIOS_X_ROLES UR WITH (NOLOCK)
                    INNER JOIN dbo.TACCESOS_ROLES R WITH (NOLOCK)
                        ON R.Rol_Id = UR.Rol_Id
                       AND R.Empresa_Id = UR.Empresa_Id
                    INNER JOIN dbo.TACCESOS_IMPRESION_X_ROLES IR WITH (NOLOCK)
                        ON IR.Rol_Id = UR.Rol_Id
                       AND IR.Empresa_Id = UR.Empresa_Id
                    INNER JOIN dbo.TACCESOS_IMPRESION_PERMISOS IP WITH (NOLOCK)
                        ON IP.Permiso_Codigo = IR.Permiso_Codigo
                    WHERE UPPER(UR.Nombre_Usuario) = UPPER(@Usuario)
                      AND UR.Empresa_Id = @EmpresaId
                      AND UR.EsActivo = 1
                      AND ISNULL(R.EsActivo, 1) = 1
                      AND IP.EsActivo = 1
                      AND IR.Permitido = 1
                    GROUP BY IR.Permiso_Codigo", pars);

                if (dt != null)
                {
                    foreach (DataRow row in dt.Rows)
                    {
                        var codigo = row["Permiso_Codigo"]?.ToString()?.Trim();
                        if (!string.IsNullOrWhiteSpace(codigo))
                        {
                            permisos.Add(codigo);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Only a missing-object error marks the migration as pending. Any other error
                // leaves an empty set, which denies every code, and both cases are logged.
                if (ImpresionAuditoriaService.EsErrorObjetoInexistente(ex))
                {
                    migracionPendiente = true;
                }

                ERPLogger.LogError(
                    ex,
                    "ImpresionAutorizacionBLL.ObtenerPermisosCrudosDesdeCacheOBD",
                    nombreUsuario,
                    empresaId);
            }

            // Failures are cached as well, so an error keeps its result for up to two minutes
            // unless an invalidation clears the entry first.
            _cachePorUsuarioEmpresa[key] = new CacheEntry
            {
                CodigosPermitidos = permisos,
                MigracionPendiente = migracionPendiente,
                ExpiraUtc = DateTime.UtcNow.Add(_ttlCache)
            };

            return (permisos, migracionPendiente);
        }
    }
}
