/*
 * Works out which discount permissions a user has in a company and caches the role rows it reads
 * for each user and company. It also edits one role's permission rows and checks and records
 * supervisor authorizations. ObtenerPermisosUsuario is the central path: it answers super-admins
 * and invalid sessions directly, otherwise reads role assignments through
 * ObtenerPermisosDesdeCacheOBd and builds a MatrizPermisosDescuentos over the catalog. The static
 * cache is shared by all callers and is cleared by the two invalidation methods;
 * GuardarPermisosRol clears the whole company and then raises PermisosDescuentosActualizados.
 * ValidarAutorizacionSupervisor verifies credentials and then reuses ObtenerPermisosUsuario to
 * check DESC_AUTORIZAR and the supervisor's percentage limit.
 */
using IxteTro.Seguridad;
using VelreFenDAL;
using VelreFenDAL.Interfaces;
using VelreFenDAL.Logging;
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Data;
using System.Linq;

namespace IxteTro.Descuentos;

/// <summary>
/// Resolución, caché y administración de permisos de descuento (RBAC).
/// No depende de Vendedor_Restringir_Precios ni de cálculo de precio.
/// </summary>
public static class FacturaDescuentoAutorizacionBLL
{
    /// <summary>
    /// One cached lookup holds three things: permission codes mapped to their highest role cap
    /// (null when no cap is stored), whether the role table was missing or the read failed, and the
    /// UTC moment after which the entry is ignored.
    /// </summary>
    private sealed class CacheEntry
    {
        /// <summary>
        /// Keys are case-insensitive, so codes match the catalog however they are cased in the
        /// database.
        /// </summary>
        public Dictionary<string, decimal?> PermisosYTopes { get; set; } = new(StringComparer.OrdinalIgnoreCase);
        public bool MigracionPendiente { get; set; }
        public DateTime ExpiraUtc { get; set; }
    }

    /// <summary>
    /// Keyed by the trimmed, upper-cased user name and the resolved company id, so every lookup and
    /// invalidation must normalize names the same way. Entries are replaced whole rather than
    /// changed in place.
    /// </summary>
    private static readonly ConcurrentDictionary<(string Usuario, int EmpresaId), CacheEntry> _cache = new();
    /// <summary>
    /// Entries older than two minutes are reloaded, so role changes made without an explicit
    /// invalidation show up within that window.
    /// </summary>
    private static readonly TimeSpan _ttl = TimeSpan.FromMinutes(2);

    /// <summary>Se dispara cuando los permisos cambiaron para que el formulario refresque la UI.</summary>
    public static event Action<int, int>? PermisosDescuentosActualizados;

    /// <summary>
    /// Removes the cached entries of one company; a zero or negative id clears the entire cache
    /// instead.
    /// </summary>
    public static void InvalidarCacheEmpresa(int empresaId)
    {
        if (empresaId <= 0)
        {
            _cache.Clear();
            return;
        }

        // Walks a snapshot of the keys, so removals do not change the sequence being enumerated.
        foreach (var key in _cache.Keys.ToArray())
        {
            if (key.EmpresaId == empresaId)
                _cache.TryRemove(key, out _);
        }
    }

    /// <summary>
    /// Removes one user's cached entries, across every company when empresaId is zero or less; a
    /// blank user name does nothing.
    /// </summary>
    public static void InvalidarCacheUsuario(string? usuario, int empresaId = 0)
    {
        if (string.IsNullOrWhiteSpace(usuario))
            return;

        // Normalized exactly like the cache keys built in ObtenerPermisosDesdeCacheOBd so matching
        // entries are found.
        var u = usuario.Trim().ToUpperInvariant();
        foreach (var key in _cache.Keys.ToArray())
        {
            if (!string.Equals(key.Usuario, u, StringComparison.OrdinalIgnoreCase)) continue;
            if (empresaId > 0 && key.EmpresaId != empresaId) continue;
            _cache.TryRemove(key, out _);
        }
    }

    /// <summary>
    /// Obtiene la matriz efectiva de permisos de descuento para un usuario.
    /// Admin es super-admin solo para descuentos; el resto usa roles.
    /// </summary>
    public static MatrizPermisosDescuentos ObtenerPermisosUsuario(IDataBD db, ContextoDescuentoUsuario ctx)
    {
        if (ctx == null)
            throw new ArgumentNullException(nameof(ctx));

        // A zero or negative company id is treated as company 1, both for the lookup and in the
        // returned matrix.
        int empresa = ctx.EmpresaId > 0 ? ctx.EmpresaId : 1;
        var mapa = new Dictionary<string, PermisoEfectivoDescuento>(StringComparer.OrdinalIgnoreCase);

        // Either the flag already in the context or the admin check in SeguridadBLL is enough.
        bool esSuperAdmin = ctx.EsSuperAdministrador ||
                            SeguridadBLL.EsUsuarioAdmin(ctx.NombreUsuario);

        // Super-admins get every catalog code allowed with a 100% cap, without touching the
        // database or the cache.
        if (esSuperAdmin)
        {
            foreach (var def in FacturaDescuentoPermisosCatalogo.Catalogo)
            {
                mapa[def.Codigo] = new PermisoEfectivoDescuento
                {
                    Codigo = def.Codigo,
                    Permitido = true,
                    PorcMaximoDescuento = 100m
                };
            }

            return new MatrizPermisosDescuentos(
                ctx.NombreUsuario,
                empresa,
                esSuperAdministrador: true,
                migracionPendiente: false,
                porcentajeMaximoRol: 100m,
                mapa);
        }

        // With no user name or no connection, every code is denied with the same reason and the
        // role limit is 0.
        if (string.IsNullOrWhiteSpace(ctx.NombreUsuario) || db == null)
        {
            foreach (var def in FacturaDescuentoPermisosCatalogo.Catalogo)
            {
                mapa[def.Codigo] = new PermisoEfectivoDescuento
                {
                    Codigo = def.Codigo,
                    Permitido = false,
                    MotivoBloqueo = "Sesión de usuario no válida o sin conexión."
                };
            }

            return new MatrizPermisosDescuentos(
                ctx.NombreUsuario,
                empresa,
                esSuperAdministrador: false,
                migracionPendiente: false,
                porcentajeMaximoRol: 0m,
                mapa);
        }

        // The dictionary returned is always a copy, on a cache hit or a miss, so nothing done to
        // it here changes the cached entry.
        var (asignados, migracionPendiente) = ObtenerPermisosDesdeCacheOBd(db, ctx.NombreUsuario, empresa);

        // migracionPendiente is true when the role table does not exist or the role query threw.
        if (migracionPendiente)
        {
            // Retrocompatibilidad: usar la variable legacy durante despliegue parcial.
            bool legacy = db.GetValorVariableAsBool("PERMITE_APLICAR_DESCUENTO", empresa);
            // Only the four basic codes (apply, modify, delete and general apply) follow the
            // legacy variable, with a 100% cap when it is on; every other code stays denied.
            foreach (var def in FacturaDescuentoPermisosCatalogo.Catalogo)
            {
                bool allow = legacy && (def.Codigo == "DESC_APLICAR"
                                        || def.Codigo == "DESC_MODIFICAR"
                                        || def.Codigo == "DESC_ELIMINAR"
                                        || def.Codigo == "DESC_GENERAL_APLICAR");

                mapa[def.Codigo] = new PermisoEfectivoDescuento
                {
                    Codigo = def.Codigo,
                    Permitido = allow,
                    PorcMaximoDescuento = allow ? 100m : null,
                    MotivoBloqueo = allow ? string.Empty : "Requiere permiso RBAC asignado al rol."
                };
            }

            // The role limit mirrors the legacy variable: 100 when it is on, otherwise 0.
            return new MatrizPermisosDescuentos(
                ctx.NombreUsuario,
                empresa,
                esSuperAdministrador: false,
                migracionPendiente: true,
                porcentajeMaximoRol: legacy ? 100m : 0m,
                mapa);
        }

        // Only used below to decide whether a default limit of 100% applies.
        bool puedeAplicarAlgo = asignados.ContainsKey("DESC_APLICAR");

        // maxGeneral becomes the largest explicit cap among all assigned codes. Example:
        // {DESC_APLICAR: 10, DESC_AUTORIZAR: 25, DESC_ELIMINAR: null} gives maxGeneral 25, and
        // tieneTopeExplicito is true.
        decimal maxGeneral = 0m;
        bool tieneTopeExplicito = false;
        foreach (var kv in asignados)
        {
            if (kv.Value is null) continue;
            tieneTopeExplicito = true;
            if (kv.Value.Value > maxGeneral)
                maxGeneral = kv.Value.Value;
        }

        // If no assigned code carries a cap but the user holds DESC_APLICAR, DESC_GENERAL_APLICAR
        // or DESC_AUTORIZAR, the limit defaults to 100%. With only other codes and no caps, it
        // stays 0.
        if (!tieneTopeExplicito && (puedeAplicarAlgo || asignados.ContainsKey("DESC_GENERAL_APLICAR")
                                    || asignados.ContainsKey("DESC_AUTORIZAR")))
        {
            maxGeneral = 100m;
        }

        // Every catalog code gets an entry in the map. Codes read from the database that are not
        // in the catalog are not carried over.
        foreach (var def in FacturaDescuentoPermisosCatalogo.Catalogo)
        {
            // topeRol is null both when the code is not assigned and when it is assigned without a
            // cap.
            bool tiene = asignados.TryGetValue(def.Codigo, out var topeRol);
            string motivo = string.Empty;

            // An assigned code whose PermisoPadre is not itself assigned is denied. Only the
            // direct parent is checked.
            if (!tiene)
                motivo = "Permiso no asignado a los roles del usuario.";
            else if (!string.IsNullOrWhiteSpace(def.PermisoPadre) && !asignados.ContainsKey(def.PermisoPadre))
            {
                tiene = false;
                motivo = $"Requiere el permiso padre '{def.PermisoPadre}'.";
            }

            // The code's own role cap wins when present, even if the parent check denied it.
            // Otherwise allowed codes take maxGeneral and denied ones get null. Example: an
            // allowed code with no stored cap and maxGeneral 25 gets 25.
            mapa[def.Codigo] = new PermisoEfectivoDescuento
            {
                Codigo = def.Codigo,
                Permitido = tiene,
                PorcMaximoDescuento = topeRol ?? (tiene ? maxGeneral : null),
                MotivoBloqueo = motivo
            };
        }

        return new MatrizPermisosDescuentos(
            ctx.NombreUsuario,
            empresa,
            esSuperAdministrador: false,
            migracionPendiente: false,
            porcentajeMaximoRol: maxGeneral,
            mapa);
    }

    /// <summary>
    /// Returns the assigned codes and their highest caps for one user and company. It serves an
    /// unexpired cache entry when there is one; otherwise it queries the database and stores a
    /// fresh entry. The caller receives its own dictionary and may change it.
    /// </summary>
    private static (Dictionary<string, decimal?> Permisos, bool MigracionPendiente) ObtenerPermisosDesdeCacheOBd(
        IDataBD db,
        string nombreUsuario,
        int empresaId)
    {
        var key = (nombreUsuario.Trim().ToUpperInvariant(), empresaId);

        // Expired entries are not removed here; the reload below overwrites them.
        if (_cache.TryGetValue(key, out var cached) && cached.ExpiraUtc > DateTime.UtcNow)
            return (new Dictionary<string, decimal?>(cached.PermisosYTopes, StringComparer.OrdinalIgnoreCase), cached.MigracionPendiente);

        var resultado = new Dictionary<string, decimal?>(StringComparer.OrdinalIgnoreCase);
        bool migracionPendiente = false;

        try
        {
            // OBJECT_ID yields NULL when the table is absent, which marks the lookup as pending
            // migration instead of failing.
            DataTable existe = db.GetSQL("SELECT OBJECT_ID('dbo.TACCESOS_DESCUENTOS_X_ROLES', 'U') AS ObjId");
            if (existe == null || existe.Rows.Count == 0 || existe.Rows[0]["ObjId"] == DBNull.Value)
            {
                migracionPendiente = true;
            }
            else
            {
                // Joins role caps to the user's roles in the same company and compares user names
                // trimmed and case-insensitively. Only allowed rows count, and it keeps the
                // maximum cap per code across roles. Example: caps 10 and 15 for DESC_APLICAR give
                // 15; if every cap for a code is NULL, the result is NULL.
                string sql = @"
                        SELECT
                            R.Permiso_Codigo,
                            MAX(R.Porc_Maximo_Descuento) AS Porc_Maximo_Descuento
                        FROM dbo.TACCESOS_DESCUENTOS_X_ROLES R WITH (NOLOCK)
                        INNER JOIN dbo.TACCESOS_USUARIOS_X_ROLES UR WITH (NOLOCK)
                            ON UR.Rol_Id = R.Rol_Id AND UR.Empresa_Id = R.Empresa_Id
                        WHERE UPPER(LTRIM(RTRIM(UR.Nombre_Usuario))) = UPPER(LTRIM(RTRIM(@Usuario)))
                          AND R.Empresa_Id = @EmpresaId
                          AND R.Permitido = 1
                        GROUP BY R.Permiso_Codigo";

                DataTable dt = db.GetSQL(sql, new List<Parametro>
                {
                    new("@Usuario", nombreUsuario.Trim()),
                    new("@EmpresaId", empresaId)
                });

                if (dt != null)
                {
                    foreach (DataRow row in dt.Rows)
                    {
                        string codigo = row["Permiso_Codigo"]?.ToString()?.Trim();
                        if (string.IsNullOrWhiteSpace(codigo)) continue;

                        // NULL means no explicit cap; ObtenerPermisosUsuario then fills in the
                        // general limit.
                        decimal? tope = row["Porc_Maximo_Descuento"] == DBNull.Value
                            ? null
                            : Convert.ToDecimal(row["Porc_Maximo_Descuento"]);

                        // Codes that match only after trimming or case-folding overwrite one
                        // another, and the last row read wins.
                        resultado[codigo] = tope;
                    }
                }
            }
        }
        catch (Exception ex)
        {
            // A failed read is treated like a missing table, so the caller falls back to the
            // legacy variable, and this result is cached like any other.
            migracionPendiente = true;
            ERPLogger.LogError(ex, "FacturaDescuentoAutorizacionBLL.ObtenerPermisosDesdeCacheOBd", nombreUsuario, empresaId);
        }

        // Empty and failed results are cached too, so the user is not queried again until the
        // entry expires. A separate copy is stored so the dictionary returned can be changed
        // freely.
        _cache[key] = new CacheEntry
        {
            PermisosYTopes = new Dictionary<string, decimal?>(resultado, StringComparer.OrdinalIgnoreCase),
            MigracionPendiente = migracionPendiente,
            ExpiraUtc = DateTime.UtcNow.Add(_ttl)
        };

        return (resultado, migracionPendiente);
    }

    /// <summary>Permisos configurados para un rol/oficina (pantalla de seguridad).</summary>
    public static List<PermisoDescuentoRolDTO> ObtenerPermisosRolParaEdicion(IDataBD db, int rolId, int empresaId)
    {
        // Both ids must be positive; there is no fallback company here as there is in
        // ObtenerPermisosUsuario.
        if (rolId <= 0)
            throw new ArgumentOutOfRangeException(nameof(rolId));
        if (empresaId <= 0)
            throw new ArgumentOutOfRangeException(nameof(empresaId));

        // Holds the rows stored for this role, keyed by code. It stays empty with no connection,
        // no table or a failed read, which shows every code as not permitted and uncapped.
        var guardados = new Dictionary<string, (bool Permitido, decimal? Tope)>(StringComparer.OrdinalIgnoreCase);

        if (db != null)
        {
            try
            {
                DataTable check = db.GetSQL("SELECT OBJECT_ID('dbo.TACCESOS_DESCUENTOS_X_ROLES', 'U') AS ObjId");
                if (check != null && check.Rows.Count > 0 && check.Rows[0]["ObjId"] != DBNull.Value)
                {
                    string sql = @"
                        SELECT Permiso_Codigo, Permitido, Porc_Maximo_Descuento
                        FROM dbo.TACCESOS_DESCUENTOS_X_ROLES WITH (NOLOCK)
                        WHERE Rol_Id = @RolId AND Empresa_Id = @EmpresaId";

                    DataTable dt = db.GetSQL(sql, new List<Parametro>
                    {
                        new("@RolId", rolId),
                        new("@EmpresaId", empresaId)
                    });

                    if (dt != null)
                    {
                        foreach (DataRow row in dt.Rows)
                        {
                            string codigo = row["Permiso_Codigo"]?.ToString()?.Trim();
                            if (string.IsNullOrWhiteSpace(codigo)) continue;

                            // A NULL Permitido is read as false.
                            bool permitido = row["Permitido"] != DBNull.Value && Convert.ToBoolean(row["Permitido"]);
                            decimal? tope = row["Porc_Maximo_Descuento"] == DBNull.Value
                                ? null
                                : Convert.ToDecimal(row["Porc_Maximo_Descuento"]);

                            guardados[codigo] = (permitido, tope);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                ERPLogger.LogError(ex, "FacturaDescuentoAutorizacionBLL.ObtenerPermisosRolParaEdicion", "", empresaId);
            }
        }

        var lista = new List<PermisoDescuentoRolDTO>();
        // The list has one row per catalog entry in Orden order; stored codes outside the catalog
        // are left out.
        foreach (var def in FacturaDescuentoPermisosCatalogo.Catalogo.OrderBy(c => c.Orden))
        {
            bool permitido = false;
            decimal? tope = null;

            if (guardados.TryGetValue(def.Codigo, out var val))
            {
                permitido = val.Permitido;
                tope = val.Tope;
            }

            // The original values start equal to the current ones so the screen can tell which
            // rows were edited.
            lista.Add(new PermisoDescuentoRolDTO
            {
                PermisoCodigo = def.Codigo,
                Categoria = def.Categoria,
                Nombre = def.Nombre,
                Descripcion = def.Descripcion,
                PermisoPadre = def.PermisoPadre,
                Orden = def.Orden,
                EsSensible = def.EsSensible,
                Permitido = permitido,
                PermitidoOriginal = permitido,
                PorcMaximoDescuento = tope,
                PorcMaximoDescuentoOriginal = tope
            });
        }

        return lista;
    }

    /// <summary>
    /// Upserts one row per supplied permission for the role and company, then clears the company's
    /// cache and raises the event. Codes not in the list keep their stored rows. If a statement
    /// throws, rows already written stay written, and neither the invalidation nor the event
    /// happens.
    /// </summary>
    public static void GuardarPermisosRol(
        IDataBD db,
        int rolId,
        int empresaId,
        IEnumerable<PermisoDescuentoRolDTO> permisos,
        string usuarioModifica)
    {
        if (db == null)
            throw new ArgumentNullException(nameof(db));
        if (rolId <= 0)
            throw new ArgumentOutOfRangeException(nameof(rolId));
        if (empresaId <= 0)
            throw new ArgumentOutOfRangeException(nameof(empresaId));

        // Unlike the reads, saving requires the table and throws with a message naming the
        // migration script to run.
        DataTable exists = db.GetSQL("SELECT OBJECT_ID('dbo.TACCESOS_DESCUENTOS_X_ROLES', 'U') AS ObjId");
        if (exists == null || exists.Rows.Count == 0 || exists.Rows[0]["ObjId"] == DBNull.Value)
            throw new InvalidOperationException(
                "La tabla TACCESOS_DESCUENTOS_X_ROLES no existe aún. Ejecute la migración " +
                "20261127_01_Facturacion_Descuentos_Individuales_Schema.sql.");

        // A blank modifier is recorded as "SISTEMA".
        string usuario = string.IsNullOrWhiteSpace(usuarioModifica) ? "SISTEMA" : usuarioModifica.Trim();

        // A null list writes nothing but still invalidates and raises the event; null entries and
        // blank codes are skipped.
        foreach (var p in permisos ?? Enumerable.Empty<PermisoDescuentoRolDTO>())
        {
            if (p == null || string.IsNullOrWhiteSpace(p.PermisoCodigo))
                continue;

            // Caps are rounded to two decimals with midpoints away from zero, then clamped to
            // 0–100. Example: 12.345 becomes 12.35, 150 becomes 100 and -5 becomes 0. Null stays
            // null, meaning no explicit cap.
            decimal? topeSanitizado = p.PorcMaximoDescuento is null
                ? null
                : Math.Clamp(Math.Round(p.PorcMaximoDescuento.Value, 2, MidpointRounding.AwayFromZero), 0m, 100m);

            // Updates the row for the company, role and code if it exists, otherwise inserts it.
            // The timestamp uses dbo.GetFechaHora and falls back to GETDATE when that returns
            // NULL.
            string upsert = @"
                    IF EXISTS (SELECT 1 FROM dbo.TACCESOS_DESCUENTOS_X_ROLES WHERE Empresa_Id = @EmpresaId AND Rol_Id = @RolId AND Permiso_Codigo = @PermisoCodigo)
                    BEGIN
                        UPDATE dbo.TACCESOS_DESCUENTOS_X_ROLES
                        SET Permitido = @Permitido,
                            Porc_Maximo_Descuento = @PorcMax,
                            Modificado_Por = @Usuario,
                            Fecha_Modificado = ISNULL(dbo.GetFechaHora(), GETDATE())
                        WHERE Empresa_Id = @EmpresaId AND Rol_Id = @RolId AND Permiso_Codigo = @PermisoCodigo;
                    END
                    ELSE
                    BEGIN
                        INSERT INTO dbo.TACCESOS_DESCUENTOS_X_ROLES (Empresa_Id, Rol_Id, Permiso_Codigo, Permitido, Porc_Maximo_Descuento, Modificado_Por, Fecha_Modificado)
                        VALUES (@EmpresaId, @RolId, @PermisoCodigo, @Permitido, @PorcMax, @Usuario, ISNULL(dbo.GetFechaHora(), GETDATE()));
                    END";

            db.EjecutarSQL(upsert, new List<Parametro>
            {
                new("@EmpresaId", empresaId),
                new("@RolId", rolId),
                new("@PermisoCodigo", p.PermisoCodigo.Trim()),
                new("@Permitido", p.Permitido ? 1 : 0),
                new("@PorcMax", topeSanitizado.HasValue ? (object)topeSanitizado.Value : DBNull.Value),
                new("@Usuario", usuario)
            });
        }

        // Clears every user of the company, since any of them may hold the edited role.
        InvalidarCacheEmpresa(empresaId);
        // Handlers receive the company id first and the role id second.
        PermisosDescuentosActualizados?.Invoke(empresaId, rolId);
    }

    /// <summary>
    /// Runs the checks in order and returns false with mensajeError at the first one that fails:
    /// product limit, credentials supplied, distinct users, connection, user exists and is active,
    /// password, DESC_AUTORIZAR, and the combined limit. porcentajeMaximoSupervisor stays 0 unless
    /// the permission check passes.
    /// </summary>
    public static bool ValidarAutorizacionSupervisor(
        IDataBD db,
        int empresaId,
        string usuarioSupervisor,
        string claveSupervisor,
        string usuarioSolicitante,
        decimal porcentajeSolicitado,
        decimal descuentoMaximoPorcentajeProducto,
        out decimal porcentajeMaximoSupervisor,
        out string mensajeError)
    {
        porcentajeMaximoSupervisor = 0m;
        mensajeError = string.Empty;

        // The 0.0001 tolerance absorbs decimal rounding: against a limit of 10, 10.00005 passes
        // and 10.0002 fails. This runs before any credential check, so no supervisor can raise the
        // product's limit.
        if (porcentajeSolicitado > descuentoMaximoPorcentajeProducto + 0.0001m)
        {
            mensajeError = "El descuento solicitado supera el límite comercial permitido por el precio mínimo del producto. " +
                           "Ninguna autorización puede omitir el precio mínimo.";
            return false;
        }

        if (string.IsNullOrWhiteSpace(usuarioSupervisor) || string.IsNullOrWhiteSpace(claveSupervisor))
        {
            mensajeError = "Debe indicar el usuario y la contraseña del supervisor autorizador.";
            return false;
        }

        // Both names are trimmed and compared case-insensitively; a null requester never matches.
        if (string.Equals(usuarioSupervisor.Trim(), usuarioSolicitante?.Trim(), StringComparison.OrdinalIgnoreCase))
        {
            mensajeError = "Por segregación de funciones, el supervisor autorizador debe ser un usuario distinto al solicitante.";
            return false;
        }

        if (db == null)
        {
            mensajeError = "No hay conexión activa para validar las credenciales del supervisor.";
            return false;
        }

        try
        {
            // Finds the supervisor by trimmed, case-insensitive name within the company; TOP 1
            // takes a single row if names repeat.
            DataTable dtUser = db.GetSQL(@"
                    SELECT TOP 1 Nombre_Usuario, PasswordHash, EsActivo
                    FROM dbo.TACCESOS_USUARIOS WITH (NOLOCK)
                    WHERE UPPER(LTRIM(RTRIM(Nombre_Usuario))) = UPPER(LTRIM(RTRIM(@Usuario)))
                      AND Empresa_Id = @EmpresaId",
                new List<Parametro>
                {
                    new("@Usuario", usuarioSupervisor.Trim()),
                    new("@EmpresaId", empresaId)
                });

            if (dtUser == null || dtUser.Rows.Count == 0)
            {
                mensajeError = "El usuario autorizador no existe en la empresa actual.";
                return false;
            }

            DataRow row = dtUser.Rows[0];
            // A NULL EsActivo counts as active.
            bool activo = row["EsActivo"] == DBNull.Value || Convert.ToBoolean(row["EsActivo"]);
            if (!activo)
            {
                mensajeError = "El usuario autorizador se encuentra inactivo.";
                return false;
            }

            string? storedHash = row["PasswordHash"] != DBNull.Value ? row["PasswordHash"].ToString() : null;
            bool claveOk = false;
            // When a hash is stored, PasswordSecurityHelper alone decides, and a wrong password
            // does not fall through to the query below.
            if (!string.IsNullOrWhiteSpace(storedHash))
            {
                claveOk = PasswordSecurityHelper.VerifyPassword(claveSupervisor, storedHash);
            }
            // The legacy comparison runs only when the stored hash is missing.
            if (string.IsNullOrWhiteSpace(storedHash))
            {
                // Fallback durante despliegue: hash legacy PWDENCRYPT / PWDCOMPARE.
                DataTable dtLegacy = db.GetSQL(@"
                        SELECT COUNT(1)
                        FROM dbo.TACCESOS_USUARIOS WITH (NOLOCK)
                        WHERE UPPER(LTRIM(RTRIM(Nombre_Usuario))) = UPPER(LTRIM(RTRIM(@Usuario)))
                          AND Empresa_Id = @EmpresaId
                          AND PWDCOMPARE(@Clave, CLAVE) = 1",
                    new List<Parametro>
                    {
                        new("@Usuario", usuarioSupervisor.Trim()),
                        new("@EmpresaId", empresaId),
                        new("@Clave", claveSupervisor)
                    });
                // Accepted when the count of rows where PWDCOMPARE matches the CLAVE column is
                // above zero.
                claveOk = dtLegacy != null && dtLegacy.Rows.Count > 0 && Convert.ToInt32(dtLegacy.Rows[0][0]) > 0;
            }

            if (!claveOk)
            {
                mensajeError = "Las credenciales del supervisor autorizador son incorrectas.";
                return false;
            }

            // With the admin flag, the supervisor resolves as super-admin, with DESC_AUTORIZAR and
            // a 100% limit and no role rows needed.
            bool esAdmin = SeguridadBLL.EsUsuarioAdmin(usuarioSupervisor.Trim());
            // Goes through the same resolution and cache as the requester's own permissions, so a
            // recent role change for the supervisor may take up to the cache lifetime to apply.
            var matriz = ObtenerPermisosUsuario(db, new ContextoDescuentoUsuario
            {
                EmpresaId = empresaId,
                NombreUsuario = usuarioSupervisor.Trim(),
                EsSuperAdministrador = esAdmin
            });

            if (!matriz.TienePermiso("DESC_AUTORIZAR"))
            {
                mensajeError = $"El usuario '{usuarioSupervisor.Trim()}' no tiene permiso para autorizar descuentos (DESC_AUTORIZAR).";
                return false;
            }

            // Uses the role-wide limit (the largest cap across the supervisor's codes), not the
            // cap of DESC_AUTORIZAR alone, bounded by the product limit. Example: role limit 25
            // and product 15 give 15, so 20% fails and 12% passes.
            porcentajeMaximoSupervisor = Math.Min(matriz.PorcentajeMaximoRol, descuentoMaximoPorcentajeProducto);
            if (porcentajeSolicitado > porcentajeMaximoSupervisor + 0.0001m)
            {
                mensajeError = $"El descuento solicitado ({porcentajeSolicitado:N2}%) supera el límite autorizado para el supervisor ({porcentajeMaximoSupervisor:N2}%).";
                return false;
            }

            return true;
        }
        catch (Exception ex)
        {
            // Any database or conversion error ends in a generic message, with the details only in
            // the log.
            ERPLogger.LogError(ex, "FacturaDescuentoAutorizacionBLL.ValidarAutorizacionSupervisor", usuarioSupervisor, empresaId);
            mensajeError = "Error al validar las credenciales del supervisor autorizador.";
            return false;
        }
    }

    /// <summary>Registra autorización aprobada (si la tabla existe).</summary>
    public static void RegistrarAutorizacion(
        IDataBD db,
        ContextoDescuentoUsuario ctx,
        int productoId,
        string usuarioAutoriza,
        decimal porcentajeAutorizado,
        decimal montoAutorizado,
        decimal precioFinalAutorizado,
        decimal precioMinimoVigente,
        string motivo)
    {
        // Without a connection or context nothing is recorded and no error is raised.
        if (db == null || ctx == null)
            return;

        try
        {
            // If the audit table does not exist, the call ends without recording anything.
            DataTable existe = db.GetSQL("SELECT OBJECT_ID('dbo.TFACTURAS_DESCUENTOS_AUTORIZACIONES', 'U') AS ObjId");
            if (existe == null || existe.Rows.Count == 0 || existe.Rows[0]["ObjId"] == DBNull.Value)
                return;

            string sql = @"
                    INSERT INTO dbo.TFACTURAS_DESCUENTOS_AUTORIZACIONES
                    (
                        Empresa_Id, Oficina_Id, Identificador_Id, IdentificadorTemp, Producto_Id,
                        Usuario_Solicita, Usuario_Autoriza, Porc_Descuento_Autorizado, Monto_Descuento_Autorizado,
                        Precio_Final_Autorizado, Precio_Minimo_Vigente, Motivo, Estado, Fecha_Autorizacion
                    )
                    VALUES
                    (
                        @EmpresaId, @OficinaId, @IdentificadorId, @IdentificadorTemp, @ProductoId,
                        @UsuarioSolicita, @UsuarioAutoriza, @PorcAut, @MontoAut,
                        @PrecioFinal, @PrecioMin, @Motivo, 'APROBADA', ISNULL(dbo.GetFechaHora(), GETDATE())
                    )";

            // Non-positive ids and blank temporary identifiers are stored as NULL, and blank user
            // names or reasons get placeholder text. The percentage is rounded to four decimals
            // and the amounts to two, midpoints away from zero. Estado is always APROBADA.
            db.EjecutarSQL(sql, new List<Parametro>
            {
                new("@EmpresaId", ctx.EmpresaId),
                new("@OficinaId", ctx.OficinaId),
                new("@IdentificadorId", ctx.IdentificadorId.HasValue && ctx.IdentificadorId.Value > 0
                    ? ctx.IdentificadorId.Value
                    : (object)DBNull.Value),
                new("@IdentificadorTemp", !string.IsNullOrWhiteSpace(ctx.IdentificadorTemp)
                    ? ctx.IdentificadorTemp.Trim()
                    : (object)DBNull.Value),
                new("@ProductoId", productoId > 0 ? productoId : (object)DBNull.Value),
                new("@UsuarioSolicita", string.IsNullOrWhiteSpace(ctx.NombreUsuario) ? "USUARIO" : ctx.NombreUsuario.Trim()),
                new("@UsuarioAutoriza", string.IsNullOrWhiteSpace(usuarioAutoriza) ? "SUPERVISOR" : usuarioAutoriza.Trim()),
                new("@PorcAut", Math.Round(porcentajeAutorizado, 4, MidpointRounding.AwayFromZero)),
                new("@MontoAut", Math.Round(montoAutorizado, 2, MidpointRounding.AwayFromZero)),
                new("@PrecioFinal", Math.Round(precioFinalAutorizado, 2, MidpointRounding.AwayFromZero)),
                new("@PrecioMin", Math.Round(precioMinimoVigente, 2, MidpointRounding.AwayFromZero)),
                new("@Motivo", string.IsNullOrWhiteSpace(motivo) ? "Autorización de supervisor" : motivo.Trim())
            });
        }
        catch (Exception ex)
        {
            // Errors are logged and swallowed, so a failed audit insert never blocks or reverses
            // the authorization already granted.
            ERPLogger.LogError(ex, "FacturaDescuentoAutorizacionBLL.RegistrarAutorizacion", ctx.NombreUsuario, ctx.EmpresaId);
        }
    }
}
