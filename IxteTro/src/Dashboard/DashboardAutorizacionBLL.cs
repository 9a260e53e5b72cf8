/*
 * Works out which dashboard permissions a user has in a company, and lets a role's dashboard
 * permissions be read for editing and saved. ObtenerPermisosUsuario handles super administrators
 * and invalid sessions directly. For everyone else it loads the role grants, aggregated across the
 * user's roles, through a two-minute cache keyed by user and company. It then evaluates every
 * non-KPI catalog entry first, and each KPI afterwards against its parent's result. Saving a role
 * upserts each changed item and writes an audit row for it. It then drops that company's cache
 * entries and raises PermisosDashboardActualizados. A missing-table error during loading marks the
 * migration as pending, which denies every permission.
 */
using VelreFenDAL.Interfaces;
using IxteTro.Seguridad;
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using VelreFenDAL;
using VelreFenDAL.Logging;

namespace IxteTro.Dashboard
{
    public static class DashboardAutorizacionBLL
    {
        /// <summary>
        /// The key is the trimmed, upper-cased user name plus the company id. Expired entries stay
        /// in the dictionary until the next load for the same key overwrites them, or until one of
        /// the invalidation methods removes them.
        /// </summary>
        private static readonly ConcurrentDictionary<(string Usuario, int EmpresaId), CacheEntry> _cachePorUsuarioEmpresa =
            new ConcurrentDictionary<(string, int), CacheEntry>();

        /// <summary>
        /// Grants changed outside GuardarPermisosRol, or saved by another process, can take up to
        /// this long to show for a user whose entry is already cached.
        /// </summary>
        private static readonly TimeSpan _ttlCache = TimeSpan.FromMinutes(2);

        /// <summary>
        /// Raised with (empresaId, rolId), only after a save that wrote at least one item, and only
        /// after that company's cache entries have been removed.
        /// </summary>
        public static event Action<int, int> PermisosDashboardActualizados;

        /// <summary>
        /// Removes the cached grants of one user. An empresaId of zero or less removes the user's
        /// entries for every company. The loop can remove entries while it walks Keys because
        /// ConcurrentDictionary permits that without throwing.
        /// </summary>
        public static void InvalidarCacheUsuario(string nombreUsuario, int empresaId = 0)
        {
            if (string.IsNullOrWhiteSpace(nombreUsuario))
            {
                return;
            }

            // The name is normalised the same way as the loader's key. The match below also
            // ignores case.
            string usuarioKey = nombreUsuario.Trim().ToUpperInvariant();
            foreach (var key in _cachePorUsuarioEmpresa.Keys)
            {
                if (!string.Equals(key.Usuario, usuarioKey, StringComparison.OrdinalIgnoreCase))
                {
                    continue;
                }

                // Example: for user "ana" with empresaId 3, only key ("ANA", 3) is removed. With
                // empresaId 0, both ("ANA", 1) and ("ANA", 3) are removed.
                if (empresaId > 0 && key.EmpresaId != empresaId)
                {
                    continue;
                }

                _cachePorUsuarioEmpresa.TryRemove(key, out _);
            }
        }

        /// <summary>
        /// Removes every user's entry for one company. A non-positive id is treated as "all
        /// companies" and clears the whole cache.
        /// </summary>
        public static void InvalidarCacheEmpresa(int empresaId)
        {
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
        /// Throws when ctx is null or its company id is not positive. In every other case, the
        /// returned matrix holds an entry for each catalog code, whether that entry allows or
        /// denies.
        /// </summary>
        public static MatrizPermisosDashboard ObtenerPermisosUsuario(
            IDataBD db,
            ContextoAutorizacionDashboard ctx)
        {
            if (ctx == null)
            {
                throw new ArgumentNullException(nameof(ctx));
            }

            if (ctx.EmpresaId <= 0)
            {
                throw new ArgumentOutOfRangeException(nameof(ctx), "El identificador de empresa debe ser mayor a cero.");
            }

            var permisos = new Dictionary<string, PermisoEfectivoDashboard>(StringComparer.OrdinalIgnoreCase);

            // Super administrators get every entry allowed without touching the database or the
            // cache, so db may be null here. A scoped entry takes Empresa when its allowed list
            // has it, otherwise its default. An unscoped entry gets Ninguno.
            if (ctx.EsSuperAdministrador)
            {
                foreach (DefinicionPermisoDashboard def in DashboardPermisosCatalogo.Catalogo)
                {
                    AlcanceDatosDashboard alcance =
                        def.SoportaAlcance
                            ? (def.AlcancesPermitidos.Contains(AlcanceDatosDashboard.Empresa)
                                ? AlcanceDatosDashboard.Empresa
                                : def.AlcanceDefecto)
                            : AlcanceDatosDashboard.Ninguno;

                    permisos[def.Codigo] = new PermisoEfectivoDashboard
                    {
                        Codigo = def.Codigo,
                        Permitido = true,
                        Alcance = alcance,
                        MotivoBloqueo = string.Empty
                    };
                }

                return new MatrizPermisosDashboard(
                    ctx.NombreUsuario,
                    ctx.EmpresaId,
                    ctx.OficinaId,
                    true,
                    false,
                    permisos);
            }

            // With no user name or no database, every entry is denied with the session reason. The
            // migration flag is reported as false because nothing was queried.
            if (string.IsNullOrWhiteSpace(ctx.NombreUsuario) || db == null)
            {
                foreach (DefinicionPermisoDashboard def in DashboardPermisosCatalogo.Catalogo)
                {
                    permisos[def.Codigo] = new PermisoEfectivoDashboard
                    {
                        Codigo = def.Codigo,
                        Permitido = false,
                        Alcance = AlcanceDatosDashboard.Ninguno,
                        MotivoBloqueo = "Sesión de usuario no válida."
                    };
                }

                return new MatrizPermisosDashboard(
                    ctx.NombreUsuario,
                    ctx.EmpresaId,
                    ctx.OficinaId,
                    false,
                    false,
                    permisos);
            }

            (Dictionary<string, (bool Permitido, AlcanceDatosDashboard Alcance)> crudos, bool migracionPendiente) =
                ObtenerPermisosCrudosDesdeCacheOBD(db, ctx.NombreUsuario, ctx.EmpresaId);

            // Non-KPI entries go first so that the KPI pass below can find each parent's final
            // result already in permisos.
            foreach (DefinicionPermisoDashboard def in DashboardPermisosCatalogo.Catalogo.Where(d => d.Nivel != NivelPermisoDashboard.KPI))
            {
                permisos[def.Codigo] = EvaluarDefinicion(def, crudos, ctx, null, migracionPendiente);
            }

            foreach (DefinicionPermisoDashboard def in DashboardPermisosCatalogo.Catalogo.Where(d => d.Nivel == NivelPermisoDashboard.KPI))
            {
                PermisoEfectivoDashboard permisoVista = null;
                // A KPI whose PermisoPadre is blank, or is not yet in the dictionary, is evaluated
                // with no parent, so only its own grant and dependencies apply.
                if (!string.IsNullOrWhiteSpace(def.PermisoPadre) && permisos.TryGetValue(def.PermisoPadre, out PermisoEfectivoDashboard padre))
                {
                    permisoVista = padre;
                }

                permisos[def.Codigo] = EvaluarDefinicion(def, crudos, ctx, permisoVista, migracionPendiente);
            }

            return new MatrizPermisosDashboard(
                ctx.NombreUsuario,
                ctx.EmpresaId,
                ctx.OficinaId,
                false,
                migracionPendiente,
                permisos);
        }

        /// <summary>
        /// The checks run in a fixed order, and the first one that fails decides the denial reason:
        /// pending migration, denied parent view, missing or false raw grant, then no access to any
        /// dependent menu form. Only an entry that passes all four gets a scope.
        /// </summary>
        private static PermisoEfectivoDashboard EvaluarDefinicion(
            DefinicionPermisoDashboard def,
            Dictionary<string, (bool Permitido, AlcanceDatosDashboard Alcance)> crudos,
            ContextoAutorizacionDashboard ctx,
            PermisoEfectivoDashboard permisoVistaPadre,
            bool migracionPendiente)
        {
            if (migracionPendiente)
            {
                return new PermisoEfectivoDashboard
                {
                    Codigo = def.Codigo,
                    Permitido = false,
                    Alcance = AlcanceDatosDashboard.Ninguno,
                    MotivoBloqueo = "Esquema RBAC de dashboard pendiente de migración."
                };
            }

            if (permisoVistaPadre != null && !permisoVistaPadre.Permitido)
            {
                return new PermisoEfectivoDashboard
                {
                    Codigo = def.Codigo,
                    Permitido = false,
                    Alcance = AlcanceDatosDashboard.Ninguno,
                    MotivoBloqueo = "Vista padre no autorizada para el rol."
                };
            }

            // crudo stays in scope after this check, and the scope logic below reads it.
            if (!crudos.TryGetValue(def.Codigo, out (bool Permitido, AlcanceDatosDashboard Alcance) crudo) || !crudo.Permitido)
            {
                return new PermisoEfectivoDashboard
                {
                    Codigo = def.Codigo,
                    Permitido = false,
                    Alcance = AlcanceDatosDashboard.Ninguno,
                    MotivoBloqueo = "Permiso no asignado al rol."
                };
            }

            // Dependencies are checked against the menu table carried in ctx. Having access to any
            // one of the listed forms is enough.
            if (def.FormulariosDependencia != null &&
                def.FormulariosDependencia.Count > 0 &&
                !SeguridadBLL.TieneAccesoAlgunFormulario(ctx.NombreUsuario, def.FormulariosDependencia, ctx.DtMenu, ctx.EsSuperAdministrador))
            {
                return new PermisoEfectivoDashboard
                {
                    Codigo = def.Codigo,
                    Permitido = false,
                    Alcance = AlcanceDatosDashboard.Ninguno,
                    MotivoBloqueo = "El rol no posee acceso al módulo funcional asociado en el menú."
                };
            }

            // Unscoped definitions always end with Ninguno.
            AlcanceDatosDashboard alcanceEfectivo = AlcanceDatosDashboard.Ninguno;
            if (def.SoportaAlcance)
            {
                // A raw scope of Ninguno means the grant named no usable scope, so the
                // definition's default is used instead.
                alcanceEfectivo = crudo.Alcance == AlcanceDatosDashboard.Ninguno ? def.AlcanceDefecto : crudo.Alcance;

                // A scope outside the allowed list is lowered to the highest allowed value at or
                // below it. When no allowed value is that low, the lowest allowed value is used.
                // Example with the query's ranks: allowed ranks {1, 4} and raw rank 5 give 4.
                // Allowed ranks {4, 5} and raw rank 1 give 4 through Min().
                if (def.AlcancesPermitidos != null &&
                    def.AlcancesPermitidos.Count > 0 &&
                    !def.AlcancesPermitidos.Contains(alcanceEfectivo))
                {
                    List<AlcanceDatosDashboard> downgrade = def.AlcancesPermitidos
                        .Where(a => (int)a <= (int)alcanceEfectivo)
                        .OrderByDescending(a => a)
                        .ToList();

                    alcanceEfectivo = downgrade.Count > 0
                        ? downgrade[0]
                        : def.AlcancesPermitidos.Min();
                }

                // A child never gets more than its parent view's scope, compared by enum order. It
                // takes the highest allowed value at or below the parent's scope, or the parent's
                // own scope when none qualifies. Example: parent rank 4, allowed ranks {1, 5},
                // computed 5 gives 1.
                if (permisoVistaPadre != null &&
                    permisoVistaPadre.Alcance != AlcanceDatosDashboard.Ninguno &&
                    alcanceEfectivo > permisoVistaPadre.Alcance)
                {
                    List<AlcanceDatosDashboard> downgrade = def.AlcancesPermitidos
                        .Where(a => (int)a <= (int)permisoVistaPadre.Alcance)
                        .OrderByDescending(a => a)
                        .ToList();

                    alcanceEfectivo = downgrade.Count > 0
                        ? downgrade[0]
                        : permisoVistaPadre.Alcance;
                }
            }

            return new PermisoEfectivoDashboard
            {
                Codigo = def.Codigo,
                Permitido = true,
                Alcance = alcanceEfectivo,
                MotivoBloqueo = string.Empty
            };
        }

        /// <summary>
        /// Returns the aggregated grants and the migration flag for one user and company, from the
        /// cache while the entry is unexpired. A cache hit returns the cached dictionary itself, so
        /// callers share that instance.
        /// </summary>
        private static (Dictionary<string, (bool Permitido, AlcanceDatosDashboard Alcance)> Datos, bool MigracionPendiente) ObtenerPermisosCrudosDesdeCacheOBD(
            IDataBD db,
            string nombreUsuario,
            int empresaId)
        {
            var key = (nombreUsuario.Trim().ToUpperInvariant(), empresaId);

            if (_cachePorUsuarioEmpresa.TryGetValue(key, out CacheEntry entry) && entry.ExpiraUtc > DateTime.UtcNow)
            {
                return (entry.Datos, entry.MigracionPendiente);
            }

            var datos = new Dictionary<string, (bool Permitido, AlcanceDatosDashboard Alcance)>(StringComparer.OrdinalIgnoreCase);
            bool migracionPendiente = false;

            try
            {
                // Aggregates over every active role the user holds in the company, matching the
                // name case-insensitively. Permitido is the MAX, so any granting role grants.
                // RangoAlcance keeps the widest scope among the granting rows, ranked 1 to 6.
                // Unknown text gives 0. Example: role A grants OFICINA (4) and role B grants
                // PROPIO (1) for the same code, giving rank 4.
                const string sql = @"
                    SELECT
                        DR.Permiso_Codigo,
                        CAST(MAX(CASE WHEN DR.Permitido = 1 THEN 1 ELSE 0 END) AS BIT) AS Permitido,
                        MAX(CASE
                            WHEN ISNULL(DR.Permitido, 0) = 0 THEN 0
                            WHEN DR.Alcance_Datos = 'GLOBAL'   THEN 6
                            WHEN DR.Alcance_Datos = 'EMPRESA'  THEN 5
                            WHEN DR.Alcance_Datos = 'OFICINA'  THEN 4
                            WHEN DR.Alcance_Datos = 'ASIGNADO' THEN 3
                            WHEN DR.Alcance_Datos = 'CAJA'     THEN 2
                            WHEN DR.Alcance_Datos = 'PROPIO'   THEN 1
                            ELSE 0
                        END) AS RangoAlcance
                    FROM dbo.TACCESOS_USUARIOS_X_ROLES UR
                    INNER JOIN dbo.TACCESOS_ROLES R
                        ON R.Rol_Id = UR.Rol_Id
                       AND R.Empresa_Id = UR.Empresa_Id
                    INNER JOIN dbo.TACCESOS_DASHBOARD_X_ROLES DR
                        ON DR.Rol_Id = UR.Rol_Id
                       AND DR.Empresa_Id = UR.Empresa_Id
                    INNER JOIN dbo.TACCESOS_DASHBOARD_PERMISOS DP
                        ON DP.Permiso_Codigo = DR.Permiso_Codigo
                    WHERE UPPER(UR.Nombre_Usuario) = UPPER(@Usuario)
                      AND UR.Empresa_Id = @EmpresaId
                      AND UR.EsActivo = 1
                      AND ISNULL(R.EsActivo, 1) = 1
                      AND DP.EsActivo = 1
                      AND DR.Permitido = 1
                    GROUP BY DR.Permiso_Codigo";

                var parametros = new List<Parametro>
                {
                    new Parametro("@Usuario", nombreUsuario.Trim()),
                    new Parametro("@EmpresaId", empresaId)
                };

                DataTable dt = db.GetSQL(sql, parametros);
                // An empty result leaves datos empty, so every permission is later denied as not
                // assigned.
                if (dt != null && dt.Rows.Count > 0)
                {
                    foreach (DataRow row in dt.Rows)
                    {
                        string codigo = row["Permiso_Codigo"]?.ToString()?.Trim();
                        if (string.IsNullOrWhiteSpace(codigo))
                        {
                            continue;
                        }

                        bool permitido = row["Permitido"] != DBNull.Value && Convert.ToBoolean(row["Permitido"]);
                        int rango = row["RangoAlcance"] != DBNull.Value ? Convert.ToInt32(row["RangoAlcance"]) : 0;
                        // A rank that is not a defined enum value becomes Ninguno, which
                        // EvaluarDefinicion then replaces with the definition's default.
                        AlcanceDatosDashboard alcance = Enum.IsDefined(typeof(AlcanceDatosDashboard), rango)
                            ? (AlcanceDatosDashboard)rango
                            : AlcanceDatosDashboard.Ninguno;

                        datos[codigo] = (Permitido: permitido, Alcance: alcance);
                    }
                }
            }
            catch (Exception ex)
            {
                // Any failure is logged and leaves datos empty. Only a missing-object message sets
                // the migration flag. Other errors result in plain "not assigned" denials.
                if (EsErrorObjetoInexistente(ex))
                {
                    migracionPendiente = true;
                }
                ERPLogger.LogError(ex, "DashboardAutorizacionBLL.ObtenerPermisosCrudosDesdeCacheOBD", nombreUsuario, empresaId);
            }

            // The result is cached even after a failure, so the query is not retried for that user
            // and company until the entry expires or is invalidated.
            var nuevoCache = new CacheEntry
            {
                Datos = datos,
                MigracionPendiente = migracionPendiente,
                ExpiraUtc = DateTime.UtcNow.Add(_ttlCache)
            };

            _cachePorUsuarioEmpresa[key] = nuevoCache;
            return (datos, migracionPendiente);
        }

        public static IReadOnlyList<PerfilDashboard> ObtenerVistasAutorizadas(
            IDataBD db,
            ContextoAutorizacionDashboard ctx)
        {
            // Builds the full permission matrix and asks it for the authorised views, so the same
            // database and cache rules apply.
            return ObtenerPermisosUsuario(db, ctx).ObtenerVistasAutorizadas();
        }

        /// <summary>
        /// Returns null when no view is authorised, and the only view when there is exactly one.
        /// With more than one, it picks the first match in the fixed priority list below, or the
        /// first authorised view when none match. dbOpcional is used only when db is null.
        /// </summary>
        public static PerfilDashboard? ObtenerVistaPredeterminada(
            IDataBD db,
            ContextoAutorizacionDashboard ctx,
            IDataBD dbOpcional = null)
        {
            IReadOnlyList<PerfilDashboard> vistas = ObtenerVistasAutorizadas(db ?? dbOpcional, ctx);
            if (vistas.Count == 0)
            {
                return null;
            }

            if (vistas.Count == 1)
            {
                return vistas[0];
            }

            PerfilDashboard[] prioridades =
            {
                PerfilDashboard.Gerencial,
                PerfilDashboard.VentasCaja,
                PerfilDashboard.CobranzasFinanzas,
                PerfilDashboard.AlmacenInventario,
                PerfilDashboard.SoporteCasos
            };

            foreach (PerfilDashboard prioridad in prioridades)
            {
                if (vistas.Contains(prioridad))
                {
                    return prioridad;
                }
            }

            return vistas[0];
        }

        /// <summary>
        /// Keeps the favourites the user can still open, in their original order. Each entry
        /// contributes the text before its first ';' as the form name, so "A;B" yields "A". Blank
        /// entries, forms without access and case-insensitive repeats are skipped. A null context
        /// or list returns an empty list.
        /// </summary>
        public static List<string> FiltrarFavoritosAutorizados(
            ContextoAutorizacionDashboard ctx,
            IEnumerable<string> favoritosHistoricos)
        {
            var resultado = new List<string>();
            if (ctx == null || favoritosHistoricos == null)
            {
                return resultado;
            }

            foreach (string raw in favoritosHistoricos)
            {
                if (string.IsNullOrWhiteSpace(raw))
                {
                    continue;
                }

                string formulario = raw.Split(';')[0].Trim();

                if (!SeguridadBLL.TieneAccesoFormulario(ctx.NombreUsuario, formulario, ctx.DtMenu, ctx.EsSuperAdministrador))
                {
                    continue;
                }

                if (resultado.Contains(formulario, StringComparer.OrdinalIgnoreCase))
                {
                    continue;
                }

                resultado.Add(formulario);
            }

            return resultado;
        }

        /// <summary>
        /// Reads a role's stored rows without the active-flag filters used for evaluation, and
        /// returns one DTO per catalog entry ordered by Orden. With db null, or when the dashboard
        /// tables are missing, every DTO shows defaults. Any other database error is logged and
        /// rethrown.
        /// </summary>
        public static List<PermisoDashboardRolDTO> ObtenerPermisosRolParaEdicion(
            IDataBD db,
            int rolId,
            int empresaId)
        {
            if (rolId <= 0)
            {
                throw new ArgumentOutOfRangeException(nameof(rolId), "El identificador de rol debe ser mayor a cero.");
            }

            if (empresaId <= 0)
            {
                throw new ArgumentOutOfRangeException(nameof(empresaId), "El identificador de empresa debe ser mayor a cero.");
            }

            var actuales = new Dictionary<string, (bool Permitido, AlcanceDatosDashboard Alcance)>(StringComparer.OrdinalIgnoreCase);

            if (db != null)
            {
                try
                {
                    DataTable dt = db.GetSQL(@"
                        SELECT Permiso_Codigo, Permitido, Alcance_Datos
                        FROM dbo.TACCESOS_DASHBOARD_X_ROLES
                        WHERE Rol_Id = @RolId
                          AND Empresa_Id = @EmpresaId",
                        new List<Parametro>
                        {
                            new Parametro("@RolId", rolId),
                            new Parametro("@EmpresaId", empresaId)
                        });

                    if (dt != null)
                    {
                        foreach (DataRow row in dt.Rows)
                        {
                            string codigo = row["Permiso_Codigo"]?.ToString()?.Trim();
                            if (string.IsNullOrWhiteSpace(codigo))
                            {
                                continue;
                            }

                            bool permitido = row["Permitido"] != DBNull.Value && Convert.ToBoolean(row["Permitido"]);
                            // Scope text here goes through ParsearAlcance instead of the rank
                            // mapping used in the evaluation query.
                            AlcanceDatosDashboard alcance = DashboardPermisosCatalogo.ParsearAlcance(row["Alcance_Datos"]?.ToString());
                            actuales[codigo] = (Permitido: permitido, Alcance: alcance);
                        }
                    }
                }
                catch (Exception ex)
                {
                    ERPLogger.LogError(ex, "DashboardAutorizacionBLL.ObtenerPermisosRolParaEdicion", string.Empty, empresaId);

                    // Si el esquema de dashboard no existe aún, la UI debe abrir en blanco sin romper navegación.
                    if (!EsErrorObjetoInexistente(ex))
                    {
                        throw;
                    }
                }
            }

            var resultado = new List<PermisoDashboardRolDTO>();
            foreach (DefinicionPermisoDashboard def in DashboardPermisosCatalogo.Catalogo.OrderBy(c => c.Orden))
            {
                // Codes with no stored row start as not permitted, with the default scope when the
                // entry is scoped.
                bool permitido = false;
                AlcanceDatosDashboard alcance = def.SoportaAlcance ? def.AlcanceDefecto : AlcanceDatosDashboard.Ninguno;

                if (actuales.TryGetValue(def.Codigo, out var actual))
                {
                    permitido = actual.Permitido;
                    if (def.SoportaAlcance && actual.Alcance != AlcanceDatosDashboard.Ninguno)
                    {
                        alcance = actual.Alcance;
                    }
                }

                // AlcanceOriginal records the scope as it stands in storage: Ninguno whenever the
                // item is not permitted. This is the same rule GuardarPermisosRol uses when
                // writing, so the audit row's previous scope matches what was stored. Permitido
                // and PermitidoOriginal start equal.
                AlcanceDatosDashboard alcanceOriginalRelleno = def.SoportaAlcance ? alcance : AlcanceDatosDashboard.Ninguno;
                AlcanceDatosDashboard alcanceOriginalBd = permitido
                    ? alcanceOriginalRelleno
                    : AlcanceDatosDashboard.Ninguno;

                resultado.Add(new PermisoDashboardRolDTO
                {
                    PermisoCodigo = def.Codigo,
                    VistaCodigo = def.VistaCodigo,
                    VistaNombre = DashboardPermisosCatalogo.FormatearVista(def.VistaCodigo),
                    SeccionCodigo = def.SeccionCodigo,
                    SeccionNombre = DashboardPermisosCatalogo.FormatearSeccion(def.SeccionCodigo),
                    Nivel = def.Nivel,
                    Nombre = def.Nombre,
                    Descripcion = def.Descripcion,
                    PermisoPadre = def.PermisoPadre,
                    SoportaAlcance = def.SoportaAlcance,
                    AlcanceDefecto = def.AlcanceDefecto,
                    AlcancesPermitidos = def.AlcancesPermitidos,
                    FormulariosDependencia = def.FormulariosDependencia,
                    Orden = def.Orden,
                    EsSensible = def.EsSensible,
                    Permitido = permitido,
                    AlcanceDatos = alcance,
                    PermitidoOriginal = permitido,
                    AlcanceOriginal = alcanceOriginalBd
                });
            }

            return resultado;
        }

        /// <summary>
        /// Writes every changed item for the role and company, and returns how many items were
        /// written. A null items collection returns 0 before anything runs. Null items, items
        /// without changes and codes missing from the catalog are skipped.
        /// </summary>
        public static int GuardarPermisosRol(
            IDataBD db,
            int rolId,
            int empresaId,
            IEnumerable<PermisoDashboardRolDTO> items,
            string usuarioEditor,
            string estacionPc = "")
        {
            if (db == null)
            {
                throw new ArgumentNullException(nameof(db));
            }

            if (rolId <= 0)
            {
                throw new ArgumentOutOfRangeException(nameof(rolId), "El identificador de rol debe ser mayor a cero.");
            }

            if (empresaId <= 0)
            {
                throw new ArgumentOutOfRangeException(nameof(empresaId), "El identificador de empresa debe ser mayor a cero.");
            }

            if (items == null)
            {
                return 0;
            }

            // A blank editor is recorded as "SYSTEM", and a blank station as this machine's name.
            string usuario = string.IsNullOrWhiteSpace(usuarioEditor) ? "SYSTEM" : usuarioEditor.Trim();
            string estacion = string.IsNullOrWhiteSpace(estacionPc) ? Environment.MachineName : estacionPc.Trim();

            int filasAfectadas = 0;

            foreach (PermisoDashboardRolDTO item in items)
            {
                if (item == null || !item.TieneCambios)
                {
                    continue;
                }

                DefinicionPermisoDashboard definicion = DashboardPermisosCatalogo.ObtenerPorCodigo(item.PermisoCodigo);
                if (definicion == null)
                {
                    continue;
                }

                // The stored scope is Ninguno for denied or unscoped items. A requested scope
                // outside the allowed list falls back to the definition's default.
                AlcanceDatosDashboard alcanceNuevo = AlcanceDatosDashboard.Ninguno;
                if (item.Permitido && definicion.SoportaAlcance)
                {
                    alcanceNuevo = definicion.AlcancesPermitidos.Contains(item.AlcanceDatos)
                        ? item.AlcanceDatos
                        : definicion.AlcanceDefecto;
                }

                string alcanceNuevoDb = DashboardPermisosCatalogo.FormatearAlcance(alcanceNuevo);
                string alcanceAnteriorDb = DashboardPermisosCatalogo.FormatearAlcance(item.AlcanceOriginal);

                // Updates the role's row for the code when one exists and inserts it otherwise.
                // Both branches take the timestamp from dbo.GetFechaHora on the server.
                const string sqlUpsert = @"
                    IF EXISTS (SELECT 1 FROM dbo.TACCESOS_DASHBOARD_X_ROLES WHERE Rol_Id = @RolId AND Empresa_Id = @EmpresaId AND Permiso_Codigo = @PermisoCodigo)
                    BEGIN
                        UPDATE dbo.TACCESOS_DASHBOARD_X_ROLES
                        SET
                            Permitido        = @Permitido,
                            Alcance_Datos    = @AlcanceDatos,
                            Modificado_Por   = @UsuarioEditor,
                            Fecha_Modificado = dbo.GetFechaHora()
                        WHERE Rol_Id = @RolId
                          AND Empresa_Id = @EmpresaId
                          AND Permiso_Codigo = @PermisoCodigo;
                    END
                    ELSE
                    BEGIN
                        INSERT INTO dbo.TACCESOS_DASHBOARD_X_ROLES
                        (
                            Rol_Id, Empresa_Id, Permiso_Codigo, Permitido, Alcance_Datos, Adicionado_Por, Fecha_Adicionado
                        )
                        VALUES
                        (
                            @RolId, @EmpresaId, @PermisoCodigo, @Permitido, @AlcanceDatos, @UsuarioEditor, dbo.GetFechaHora()
                        );
                    END";

                var parametrosUpsert = new List<Parametro>
                {
                    new Parametro("@RolId", rolId),
                    new Parametro("@EmpresaId", empresaId),
                    new Parametro("@PermisoCodigo", item.PermisoCodigo),
                    new Parametro("@Permitido", item.Permitido ? 1 : 0),
                    new Parametro("@AlcanceDatos", alcanceNuevoDb),
                    new Parametro("@UsuarioEditor", usuario)
                };

                db.EjecutarSQL(sqlUpsert, parametrosUpsert);

                // One audit row per written item records the before and after values of the flag
                // and the scope, along with the editor and the station.
                const string sqlAudit = @"
                    INSERT INTO dbo.TACCESOS_DASHBOARD_AUDITORIA
                    (
                        Empresa_Id, Rol_Id, Permiso_Codigo, Permitido_Anterior, Permitido_Nuevo,
                        Alcance_Anterior, Alcance_Nuevo, Modificado_Por, Fecha_Modificacion, Estacion_PC
                    )
                    VALUES
                    (
                        @EmpresaId, @RolId, @PermisoCodigo, @PermitidoAnterior, @PermitidoNuevo,
                        @AlcanceAnterior, @AlcanceNuevo, @ModificadoPor, dbo.GetFechaHora(), @EstacionPC
                    )";

                var parametrosAudit = new List<Parametro>
                {
                    new Parametro("@EmpresaId", empresaId),
                    new Parametro("@RolId", rolId),
                    new Parametro("@PermisoCodigo", item.PermisoCodigo),
                    new Parametro("@PermitidoAnterior", item.PermitidoOriginal ? 1 : 0),
                    new Parametro("@PermitidoNuevo", item.Permitido ? 1 : 0),
                    new Parametro("@AlcanceAnterior", alcanceAnteriorDb),
                    new Parametro("@AlcanceNuevo", alcanceNuevoDb),
                    new Parametro("@ModificadoPor", usuario),
                    new Parametro("@EstacionPC", estacion)
                };

                db.EjecutarSQL(sqlAudit, parametrosAudit);

                // After both statements succeed, the DTO's original values become the values just
                // stored, with scope as normalised above.
                item.PermitidoOriginal = item.Permitido;
                item.AlcanceOriginal = alcanceNuevo;
                filasAfectadas++;
            }

            // A role change can affect any user of the company, so all of that company's cached
            // entries are dropped. Nothing is invalidated or raised when no item was written.
            if (filasAfectadas > 0)
            {
                InvalidarCacheEmpresa(empresaId);
                PermisosDashboardActualizados?.Invoke(empresaId, rolId);
            }

            return filasAfectadas;
        }

        /// <summary>
        /// Detects a missing dashboard table by message text alone. The message must name a
        /// TACCESOS_DASHBOARD object, or contain the English or the Spanish SQL Server wording for
        /// an invalid object name. A null exception returns false.
        /// </summary>
        private static bool EsErrorObjetoInexistente(Exception ex)
        {
            if (ex == null)
            {
                return false;
            }

            string mensaje = ex.Message ?? string.Empty;
            return mensaje.IndexOf("TACCESOS_DASHBOARD", StringComparison.OrdinalIgnoreCase) >= 0
                || mensaje.IndexOf("Invalid object name", StringComparison.OrdinalIgnoreCase) >= 0
                || mensaje.IndexOf("El nombre de objeto", StringComparison.OrdinalIgnoreCase) >= 0;
        }

        /// <summary>
        /// Holds one cached load: the aggregated grants, whether the migration was pending and the
        /// UTC time after which the entry is ignored.
        /// </summary>
        private sealed class CacheEntry
        {
            public Dictionary<string, (bool Permitido, AlcanceDatosDashboard Alcance)> Datos { get; set; }
            public bool MigracionPendiente { get; set; }
            public DateTime ExpiraUtc { get; set; }
        }
    }
}
