/*
 * Works out which electronic-invoicing (e-CF) permission codes a user holds in a company, and lets
 * roles' grants be read and saved. ObtenerPermisosUsuario checks four cases in order: a superadmin
 * gets everything, an invalid session or missing connection gets nothing, missing RBAC tables fall
 * back to legacy menu rights, and otherwise role grants are used. Each case returns an entry for
 * every catalog code. Raw codes read from the database are held in a static two-minute cache keyed
 * by upper-cased user and company. GuardarPermisosRol upserts role rows, audits each change,
 * clears that company's cache and raises PermisosECFActualizados.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using IxteTro.Seguridad;
using VelreFenDAL;
using VelreFenDAL.Interfaces;
using VelreFenDAL.Logging;

namespace IxteTro.DGII.Centro
{
    public static class FacturacionElectronicaAutorizacionBLL
    {
        /// <summary>
        /// Shared by all threads. Keys hold the trimmed, upper-invariant user name. Expired entries
        /// are never swept; they stay until the next read for that key replaces them or an
        /// Invalidar method removes them.
        /// </summary>
        private static readonly ConcurrentDictionary<(string usuario, int empresaId), CacheEntry> _cachePorUsuarioEmpresa = new ConcurrentDictionary<(string usuario, int empresaId), CacheEntry>();
        /// <summary>
        /// Grant changes that do not go through an Invalidar method show up here only after an
        /// entry expires, which takes up to two minutes.
        /// </summary>
        private static readonly TimeSpan _ttlCache = TimeSpan.FromMinutes(2);

        /// <summary>
        /// Raised with (empresaId, rolId) only when GuardarPermisosRol wrote at least one row.
        /// Handlers run on the saving thread after the cache has been cleared.
        /// </summary>
        public static event Action<int, int>? PermisosECFActualizados;


        /// <summary>
        /// Normalises the name the same way as the cache key. An empresaId of zero or less removes
        /// the user's entries for every company. A blank name does nothing.
        /// </summary>
        public static void InvalidarCacheUsuario(string nombreUsuario, int empresaId = 0)
        {
            if (string.IsNullOrWhiteSpace(nombreUsuario))
                return;

            var usuario = nombreUsuario.Trim().ToUpperInvariant();

            // Keys on a ConcurrentDictionary returns a snapshot, so removing entries inside this
            // loop is allowed.
            foreach (var key in _cachePorUsuarioEmpresa.Keys)
            {
                if (!string.Equals(key.usuario, usuario, StringComparison.OrdinalIgnoreCase))
                    continue;

                if (empresaId > 0 && key.empresaId != empresaId)
                    continue;

                _cachePorUsuarioEmpresa.TryRemove(key, out _);
            }
        }

        public static void InvalidarCacheEmpresa(int empresaId)
        {
            // A non-positive company id clears the whole cache rather than matching nothing.
            if (empresaId <= 0)
            {
                InvalidarCacheGlobal();
                return;
            }

            foreach (var key in _cachePorUsuarioEmpresa.Keys)
                if (key.empresaId == empresaId)
                    _cachePorUsuarioEmpresa.TryRemove(key, out _);
        }

        public static void InvalidarCacheGlobal()
        {
            _cachePorUsuarioEmpresa.Clear();
        }

        /// <summary>
        /// The HashSet stored here is the same instance handed back on every cache hit until the
        /// entry is replaced.
        /// </summary>
        private sealed class CacheEntry
        {
            public HashSet<string> CodigosPermitidos { get; set; }
            public bool MigracionPendiente { get; set; }
            public DateTime ExpiraUtc { get; set; }
        }

        #region API principal

        /// <summary>
        /// Each case returns early. The two booleans passed to MatrizPermisosECF are true,false for
        /// a superadmin, false,true for the legacy fallback and false,false otherwise. Throws if
        /// ctx is null or EmpresaId is not positive.
        /// </summary>
        public static MatrizPermisosECF ObtenerPermisosUsuario(IDataBD db, ContextoAutorizacionECF ctx)
        {
            if (ctx == null) throw new ArgumentNullException(nameof(ctx));
            if (ctx.EmpresaId <= 0) throw new ArgumentOutOfRangeException(nameof(ctx), "El identificador de empresa debe ser mayor a cero.");

            var permisos = new Dictionary<string, PermisoEfectivoECF>(StringComparer.OrdinalIgnoreCase);

            // ── 1. SuperAdmin bypass ───────────────────────────────────────────
            bool esSuperAdmin = ctx.EsSuperAdministrador || SeguridadBLL.EsUsuarioAdmin(ctx.NombreUsuario);
            // This check runs before the null-database check, so a context flagged as
            // superadministrator gets every code even with no connection.
            if (esSuperAdmin)
            {
                foreach (var def in FacturacionElectronicaPermisosCatalogo.Catalogo)
                    permisos[def.Codigo] = new PermisoEfectivoECF { Codigo = def.Codigo, Permitido = true };

                return new MatrizPermisosECF(ctx.NombreUsuario, ctx.EmpresaId, true, false, permisos);
            }

            // ── 2. Sin datos de usuario o sin conexión ─────────────────────────
            if (string.IsNullOrWhiteSpace(ctx.NombreUsuario) || db == null)
            {
                // Every catalog code is denied with the same reason, so callers still get a
                // complete matrix.
                foreach (var def in FacturacionElectronicaPermisosCatalogo.Catalogo)
                    permisos[def.Codigo] = new PermisoEfectivoECF
                    {
                        Codigo = def.Codigo,
                        Permitido = false,
                        MotivoBloqueo = "Sesión de usuario no válida o sin conexión."
                    };

                return new MatrizPermisosECF(ctx.NombreUsuario, ctx.EmpresaId, false, false, permisos);
            }

            // ── 3. Resolver permisos desde cache o BD ─────────────────────────
            var (permisosEcf, migracionPendiente) = ObtenerPermisosCrudosDesdeCacheOBD(db, ctx.NombreUsuario, ctx.EmpresaId);

            // The flag is set only when the RBAC query failed with the error that
            // EsErrorObjetoInexistente recognises. In that case menu-based rights stand in for
            // role grants.
            if (migracionPendiente)
            {
                // Tablas no existen aun; usar menus legacy como fallback.
                var permisosMenu = ResolverPermisosMenuLegacy(db, ctx);
                foreach (var def in FacturacionElectronicaPermisosCatalogo.Catalogo)
                {
                    // Each code is mapped from the single set of menu flags chosen by
                    // ResolverPermisosMenuLegacy.
                    bool permitido = EvaluarFallbackLegacy(def.Codigo, permisosMenu);
                    permisos[def.Codigo] = new PermisoEfectivoECF
                    {
                        Codigo = def.Codigo,
                        Permitido = permitido,
                        MotivoBloqueo = permitido ? string.Empty : "Esquema RBAC e-CF pendiente de migración o sin acceso autorizado en menú."
                    };
                }

                return new MatrizPermisosECF(ctx.NombreUsuario, ctx.EmpresaId, false, true, permisos);
            }

            // ── 4. Evaluar permisos del catalogo contra los permisos desde BD ──
            bool puedeVer = permisosEcf.Contains("ECF_CENTRO_VER");

            // A code is allowed only if a role grants it. If its catalog entry has any non-blank
            // PermisoPadre, ECF_CENTRO_VER must also be granted. For example, a grant of
            // ECF_PARAMETROS_EDITAR whose entry names a parent, without ECF_CENTRO_VER, ends up
            // denied with the parent message.
            foreach (var def in FacturacionElectronicaPermisosCatalogo.Catalogo)
            {
                bool brutoTiene = permisosEcf.Contains(def.Codigo);
                bool permitido = brutoTiene;
                string motivo = string.Empty;

                if (!brutoTiene)
                {
                    motivo = "Permiso no asignado al rol.";
                }
                else if (!string.IsNullOrWhiteSpace(def.PermisoPadre) && !puedeVer)
                {
                    permitido = false;
                    motivo = "Requiere el permiso padre 'ECF_CENTRO_VER'.";
                }

                permisos[def.Codigo] = new PermisoEfectivoECF
                {
                    Codigo = def.Codigo,
                    Permitido = permitido,
                    MotivoBloqueo = motivo
                };
            }

            return new MatrizPermisosECF(ctx.NombreUsuario, ctx.EmpresaId, false, false, permisos);
        }

        /// <summary>
        /// Builds the full matrix on each call, using the cache, and throws
        /// UnauthorizedAccessException when the code is not allowed. The message adds the matrix's
        /// block reason.
        /// </summary>
        public static void ExigirPermiso(IDataBD db, ContextoAutorizacionECF ctx, string permisoCodigo)
        {
            var matrix = ObtenerPermisosUsuario(db, ctx);

            if (!matrix.TienePermiso(permisoCodigo))
            {
                var pef = matrix.ObtenerPermiso(permisoCodigo);
                // A code missing from the catalog is shown by its raw value instead of a display
                // name.
                string nombrePermiso = FacturacionElectronicaPermisosCatalogo.ObtenerPorCodigo(permisoCodigo)?.Nombre ?? permisoCodigo;

                throw new UnauthorizedAccessException(
                    $"Acceso denegado: no cuenta con autorización para '{nombrePermiso}' ({permisoCodigo}). {pef.MotivoBloqueo}".Trim()
                );
            }
        }
        #endregion

        #region Administración de permisos por rol

        /// <summary>
        /// Returns one row per catalog entry, sorted by Orden, for an editor screen. With a null
        /// db, or when the table is missing, every row comes back denied. Other database errors are
        /// logged and rethrown.
        /// </summary>
        public static List<PermisoECFRolDTO> ObtenerPermisosRolParaEdicion(IDataBD? db, int rolId, int empresaId)
        {
            if (rolId <= 0) throw new ArgumentOutOfRangeException(nameof(rolId), "El identificador de rol debe ser mayor a cero.");
            if (empresaId <= 0) throw new ArgumentOutOfRangeException(nameof(empresaId), "El identificador de empresa debe ser mayor a cero.");

            var permisosActuales = new Dictionary<string, bool>(StringComparer.OrdinalIgnoreCase);

            if (db != null)
            {
                try
                {
                    var parametros = new List<Parametro>
                    {
                        new Parametro("@RolId", rolId),
                        new Parametro("@EmpresaId", empresaId)
                    };

                    var dt = db.GetSQL(@"
                        SELECT Permiso_Codigo, Permitido
                        FROM dbo.TACCESOS_ECF_X_ROLES WITH (NOLOCK)
                        WHERE Rol_Id = @RolId
                          AND Empresa_Id = @EmpresaId", parametros);

                    if (dt != null)
                    {
                        foreach (DataRow row in dt.Rows)
                        {
                            var codigo = row["Permiso_Codigo"]?.ToString()?.Trim();
                            if (string.IsNullOrWhiteSpace(codigo)) continue;

                            // A NULL Permitido value counts as denied.
                            var permitido = row["Permitido"] != DBNull.Value && Convert.ToBoolean(row["Permitido"]);
                            // If the query returns a code twice, the last row read wins.
                            permisosActuales[codigo] = permitido;
                        }
                    }
                }
                catch (Exception ex)
                {
                    // Cuando migracion aun pendiente, devolver todos como denegados.
                    ERPLogger.LogError(ex, "FacturacionElectronicaAutorizacionBLL.ObtenerPermisosRolParaEdicion", string.Empty, empresaId);
                    // The error is logged before this check, so a missing table is logged and then
                    // swallowed.
                    if (!FacturacionElectronicaAuditoriaService.EsErrorObjetoInexistente(ex)) throw;
                }
            }

            var resultado = new List<PermisoECFRolDTO>();
            foreach (var perm in FacturacionElectronicaPermisosCatalogo.Catalogo.OrderBy(c => c.Orden))
            {
                // Database codes not in the catalog are dropped. Catalog codes with no row come
                // back as denied.
                bool existe = permisosActuales.TryGetValue(perm.Codigo, out bool permitido);
                // Permitido and PermitidoOriginal start out equal. This sets the baseline that
                // GuardarPermisosRol writes as the audit's previous value.
                resultado.Add(new PermisoECFRolDTO
                {
                    PermisoCodigo = perm.Codigo,
                    Categoria = perm.Categoria,
                    Nombre = perm.Nombre,
                    Descripcion = perm.Descripcion,
                    PermisoPadre = perm.PermisoPadre,
                    Orden = perm.Orden,
                    EsSensible = perm.EsSensible,
                    Permitido = existe && permitido,
                    PermitidoOriginal = existe && permitido
                });
            }

            return resultado;
        }

        /// <summary>
        /// Returns how many items were written. Each item gets its own upsert and its own audit
        /// call. If one throws partway through, the rows already written stay, and the cache
        /// invalidation and event are skipped.
        /// </summary>
        public static int GuardarPermisosRol(IDataBD db, int rolId, int empresaId, IEnumerable<PermisoECFRolDTO> items, string usuarioEditor, string estacionPc = "")
        {
            if (db == null) throw new ArgumentNullException(nameof(db));
            if (rolId <= 0) throw new ArgumentOutOfRangeException(nameof(rolId), "El identificador de rol debe ser mayor a cero.");
            if (empresaId <= 0) throw new ArgumentOutOfRangeException(nameof(empresaId), "El identificador de empresa debe ser mayor a cero.");
            // A null list returns 0 without touching the cache or raising the event.
            if (items == null) return 0;

            // Blank editor and station values fall back to "SYSTEM" and the machine name.
            string usuario = string.IsNullOrWhiteSpace(usuarioEditor) ? "SYSTEM" : usuarioEditor.Trim();
            string estacion = string.IsNullOrWhiteSpace(estacionPc) ? Environment.MachineName : estacionPc.Trim();
            // One correlation id is shared by every audit event in this call, which groups them as
            // a single save.
            string correlacionId = Guid.NewGuid().ToString("N");
            int registrosActualizados = 0;

            foreach (var item in items)
            {
                // Items that are null or report no change are skipped and do not count.
                if (item == null || !item.TieneCambios) continue;
                // Codes not in the catalog are never written.
                if (FacturacionElectronicaPermisosCatalogo.ObtenerPorCodigo(item.PermisoCodigo) == null) continue;

                // Upsert: insertar o actualizar
                db.EjecutarSQL(@"
                    IF EXISTS (SELECT 1 FROM dbo.TACCESOS_ECF_X_ROLES WHERE Rol_Id = @RolId AND Empresa_Id = @EmpresaId AND Permiso_Codigo = @PermisoCodigo)
                    BEGIN
                        UPDATE dbo.TACCESOS_ECF_X_ROLES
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
                        INSERT INTO dbo.TACCESOS_ECF_X_ROLES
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
                        new Parametro("@Permitido", item.Permitido == true ? 1 : 0),
                        new Parametro("@UsuarioEditor", usuario)
                    });

                // Logged after the upsert, as "EXITO", with PermitidoOriginal as the old value and
                // Permitido as the new one.
                FacturacionElectronicaAuditoriaService.RegistrarEvento(db, new AuditoriaECFDto
                {
                    EmpresaId = empresaId,
                    EstacionPC = estacion,
                    TipoEvento = "PERMISO_ROL",
                    EntidadAfectada = "TACCESOS_ECF_X_ROLES",
                    CampoClave = item.PermisoCodigo,
                    ValorAnterior = item.PermitidoOriginal ? "1" : "0",
                    ValorNuevo = item.Permitido ? "1" : "0",
                    Resultado = "EXITO",
                    CorrelacionId = correlacionId,
                    Usuario = usuario,
                    Detalle = $"Rol_Id={rolId}"
                });

                // Moves the baseline to the saved value, so the next audit records this value as
                // the previous one.
                item.PermitidoOriginal = item.Permitido;
                registrosActualizados++;
            }

            if (registrosActualizados > 0)
            {
                // Clears the whole company because the cache does not track which users hold this
                // role.
                InvalidarCacheEmpresa(empresaId);
                PermisosECFActualizados?.Invoke(empresaId, rolId);
            }

            return registrosActualizados;
        }
        #endregion

        #region Fallback legacy (menu-based)

        /// <summary>
        /// Tries the three forms in order and takes the first whose rights are active and allow
        /// consultation. If none qualifies, it returns a denied DTO for the first form with id 0.
        /// </summary>
        private static PermisosUsuarioDTO ResolverPermisosMenuLegacy(IDataBD db, ContextoAutorizacionECF ctx)
        {
            var formsCandidatos = new[]
            {
                "FormCentroFacturacionElectronica",
                "FormAdminEmpresasIndex",
                "FormMonitorDGII"
            };

            foreach (var form in formsCandidatos)
            {
                var p = SeguridadBLL.ObtenerPermisosFormulario(db, ctx.NombreUsuario, form, ctx.EmpresaId, ctx.DtMenu, false);
                if (p != null && p.EsActivo && p.EsConsulta)
                    return p;
            }

            return PermisosUsuarioDTO.CrearPermisosDenegados(0, "FormCentroFacturacionElectronica");
        }

        /// <summary>
        /// A menu that is missing, inactive or without consultation rights denies every code.
        /// Otherwise each code depends on a particular menu flag.
        /// </summary>
        private static bool EvaluarFallbackLegacy(string permisoCodigo, PermisosUsuarioDTO permisosMenu)
        {
            if (permisosMenu == null || !permisosMenu.EsActivo || !permisosMenu.EsConsulta)
                return false;

            // For example, a menu with consult and modify but no approve rights allows
            // ECF_REINTENTOS_EJECUTAR through EsModificar, and denies ECF_SIMULACION_EJECUTAR only
            // if modify, insert and generate are all off.
            switch (permisoCodigo)
            {
                case "ECF_CENTRO_VER":
                case "ECF_CHECKLIST_VER":
                case "ECF_DIAGNOSTICO_EJECUTAR":
                case "ECF_DOCUMENTOS_CONSULTAR":
                case "ECF_AUDITORIA_CONSULTAR":
                    // permisosMenu.EsConsulta is already known to be true here, so these read-only
                    // codes are always allowed at this point.
                    return permisosMenu.EsConsulta;

                case "ECF_SIMULACION_EJECUTAR":
                case "ECF_SETS_PRUEBAS_GESTIONAR":
                    return permisosMenu.EsModificar || permisosMenu.EsInsertar || permisosMenu.EsGenerar;

                case "ECF_PARAMETROS_EDITAR":
                case "ECF_CERTIFICADO_ADMIN":
                case "ECF_AMBIENTE_CAMBIAR":
                    return permisosMenu.EsModificar;

                case "ECF_REINTENTOS_EJECUTAR":
                case "ECF_CERTIFICACION_GESTIONAR":
                    return permisosMenu.EsAprobar || permisosMenu.EsModificar;

                // Any catalog code not listed above is denied in legacy mode.
                default:
                    return false;
            }
        }

        #endregion

        #region Cache y consulta RBAC

        /// <summary>
        /// Returns the raw granted codes, before any parent rule is applied, plus the
        /// pending-migration flag. A live cache entry is used when one exists; otherwise the
        /// database is queried.
        /// </summary>
        private static (HashSet<string> codigos, bool migracionPendiente) ObtenerPermisosCrudosDesdeCacheOBD(IDataBD db, string nombreUsuario, int empresaId)
        {
            // Trimming and upper-casing make "usr1 " and "USR1" share one entry.
            var key = (usuario: nombreUsuario.Trim().ToUpperInvariant(), empresaId);

            // An expired entry is ignored here and overwritten below.
            if (_cachePorUsuarioEmpresa.TryGetValue(key, out var entry) && entry.ExpiraUtc > DateTime.UtcNow)
                return (entry.CodigosPermitidos, entry.MigracionPendiente);

            var codigosPermitidos = new HashSet<string>(StringComparer.OrdinalIgnoreCase);
            bool migracionPendiente = false;

            try
            {
                var parametros = new List<Parametro>
                {
                    new Parametro("@Usuario", nombreUsuario.Trim()),
                    new Parametro("@EmpresaId", empresaId)
                };

                // A code counts only through an active user-role link in the same company, a role
                // that is active or has a NULL flag, an active permission definition, and
                // Permitido = 1. GROUP BY removes duplicates when several roles grant the same
                // code. User names are compared case-insensitively with UPPER.
                var dt = db.GetSQL(@"
                    SELECT ER.Permiso_Codigo
                    FROM dbo.TACCESOS_USUARIOS_X_ROLES UR WITH (NOLOCK)
                    INNER JOIN dbo.TACCESOS_ROLES R WITH (NOLOCK)
                        ON R.Rol_Id = UR.Rol_Id
                       AND R.Empresa_Id = UR.Empresa_Id
                    INNER JOIN dbo.TACCESOS_ECF_X_ROLES ER WITH (NOLOCK)
                        ON ER.Rol_Id = UR.Rol_Id
                       AND ER.Empresa_Id = UR.Empresa_Id
                    INNER JOIN dbo.TACCESOS_ECF_PERMISOS EP WITH (NOLOCK)
                        ON EP.Permiso_Codigo = ER.Permiso_Codigo
                    WHERE UPPER(UR.Nombre_Usuario) = UPPER(@Usuario)
                      AND UR.Empresa_Id = @EmpresaId
                      AND UR.EsActivo = 1
                      AND ISNULL(R.EsActivo, 1) = 1
                      AND EP.EsActivo = 1
                      AND ER.Permitido = 1
                    GROUP BY ER.Permiso_Codigo", parametros);

                if (dt != null)
                {
                    foreach (DataRow row in dt.Rows)
                    {
                        var codigo = row["Permiso_Codigo"]?.ToString()?.Trim();
                        if (!string.IsNullOrWhiteSpace(codigo))
                            codigosPermitidos.Add(codigo);
                    }
                }
            }
            catch (Exception ex)
            {
                // Any other error is only logged. The empty set that results denies every code.
                if (FacturacionElectronicaAuditoriaService.EsErrorObjetoInexistente(ex))
                    migracionPendiente = true;
                else
                    ERPLogger.LogError(ex, "FacturacionElectronicaAutorizacionBLL.ObtenerPermisosCrudosDesdeCacheOBD", nombreUsuario, empresaId);
            }

            // Failed lookups are cached too: an empty set or a pending-migration flag stays for
            // the full two minutes, just like a successful result.
            _cachePorUsuarioEmpresa[key] = new CacheEntry
            {
                CodigosPermitidos = codigosPermitidos,
                MigracionPendiente = migracionPendiente,
                ExpiraUtc = DateTime.UtcNow.Add(_ttlCache)
            };

            return (codigosPermitidos, migracionPendiente);
        }

        #endregion
    }
}
