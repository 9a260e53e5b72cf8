/*
 * Guards changes to user-role assignments and to a role's menu permissions, so that an operator
 * cannot grant roles of another company, roles named as SuperAdmin, or menu actions they do not
 * hold themselves. Each denial raised in the two validators is written through AuditarOperacion
 * before an UnauthorizedAccessException is thrown. Both validators resolve the context (the given
 * ctx, else ContextoAdminEmpresas.Actual) and derive an actor name. They then query TACCESOS_ROLES
 * and compare each granted flag with the operator's own permissions through
 * ExcedePermisosOperador, caching those per menu. AuditarOperacion writes TSISTEMA_LOG rows whose
 * text passes through SanitizarTextoSeguro and fixed lengths, and it logs its own failures instead
 * of throwing. The file also lists a company's offices and forwards the daily-cycle entry points
 * to EjecutarCicloDiarioInternal.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Runtime.InteropServices;
using VelreFenDAL;
using VelreFenDAL.Interfaces;
using VelreFenDAL.Logging;

namespace IxteTro.AdministracionEmpresas
{
    public partial class EmpresaAdminBLL
    {
        #region SEGURIDAD ADMINISTRATIVA (Escalamiento Privilegios / Segregación de Funciones)

        /// <summary>
        /// Valida de manera estricta la asignación de roles a un usuario (Escaneo de Seguridad Administrativa).
        /// Previene la auto-asignación de roles de SuperAdmin y asegura coherencia multiempresa.
        /// DOCTRINA: Si ctx es null, consume el contexto del hilo ContextoAdminEmpresas.Actual.
        /// </summary>
        public static void ValidarAsignacionRolesSegura(IDataBD db, ContextoAdminEmpresas ctx, int empresaId, string nombreUsuarioObjetivo, IEnumerable<int> rolesActivosIds, bool validarPermisoAdminEmpresas = true)
        {
            // 1. Validación de autorización operador/empresa (multiempresa y ramificación DB2)
            ValidarAccesoUsuarioEmpresa(db, ctx, empresaId, nombreUsuarioObjetivo, validarPermisoAdminEmpresas);

            // safeCtx can still be null after the fallback, which is why every later read of it is
            // guarded with ?. or an explicit null test.
            ContextoAdminEmpresas safeCtx = ctx ?? ContextoAdminEmpresas.Actual;
            // The actor is resolved in order: the context's user name, then NOMBRE_USUARIO when db
            // is a DataDB, then the literal "SYS". The same name is compared with the target,
            // written to audit rows and used to load the operator's own permissions.
            string actor = !string.IsNullOrWhiteSpace(safeCtx?.NombreUsuario) ? safeCtx.NombreUsuario.Trim() : ((db as DataDB) is DataDB bCtx && !string.IsNullOrWhiteSpace(bCtx.NOMBRE_USUARIO) ? bCtx.NOMBRE_USUARIO.Trim() : "SYS");
            // Trim is called directly on nombreUsuarioObjetivo, so it must not be null. Trimming
            // both names plus the case-insensitive comparison below makes "OPER1 " and "oper1"
            // count as the same user.
            string targetUser = nombreUsuarioObjetivo.Trim();
            // Only an explicit true counts as SuperAdmin; a missing context yields false, so the
            // stricter non-super rules apply.
            bool esSuper = safeCtx?.EsSuperAdministrador == true;

            // 2. Evitar que el usuario se asigne a sí mismo permisos de SuperAdmin
            if (!esSuper && string.Equals(targetUser, actor, StringComparison.OrdinalIgnoreCase))
            {
                // The attempt is audited before the throw so a TSISTEMA_LOG row remains even
                // though the caller only sees the exception.
                AuditarOperacion(db, actor, empresaId, "ESCALAMIENTO_BLOQUEADO", "TACCESOS_USUARIOS_X_ROLES", targetUser, "Intento de auto-modificación de roles bloqueado", $"Actor={actor}", null, null, "DENEGADO", safeCtx?.CorrelacionId, safeCtx?.EstacionPC);
                throw new UnauthorizedAccessException("No puede modificar sus propios roles sin privilegios de Super Administrador.");
            }

            // The self-assignment block runs before this exit, so a non-super operator editing
            // their own user is refused even when no roles are passed.
            if (rolesActivosIds == null)
                return;

            // 3. Deduplicar roles asignados de forma segura y determinista
            var distinctRoles = new List<int>();
            // seen discards repeats and ids of zero or below while distinctRoles keeps
            // first-occurrence order; input {5, 0, 5, 7} gives distinctRoles {5, 7}.
            HashSet<int> seen = new HashSet<int>();
            foreach (int rId in rolesActivosIds)
            {
                if (rId > 0 && seen.Add(rId))
                    distinctRoles.Add(rId);
            }

            // With no positive role ids there is nothing to query and the assignment passes.
            if (distinctRoles.Count == 0)
                return;

            // 4. Validar que cada rol asignado pertenezca exactamente a la empresa objetivo (Bloqueo de Acceso Cruzado Multiempresa)
            var parameters = new List<Parametro>
            {
                new Parametro("@EmpresaId", empresaId)
            };
            // Each role gets a placeholder named by its position, so only names like @Rol0 enter
            // the SQL text and the ids travel as parameter values; for {5, 7} inClause becomes
            // "@Rol0, @Rol1".
            List<string> pNames = new List<string>(distinctRoles.Count);
            for (int i = 0; i < distinctRoles.Count; i++)
            {
                string pName = $"@Rol{i}";
                pNames.Add(pName);
                parameters.Add(new Parametro(pName, distinctRoles[i]));
            }
            string inClause = string.Join(", ", pNames);
            // Filtering on both Empresa_Id and the role list means a role of another company
            // simply does not come back, and the loop further down treats that absence as a
            // cross-company attempt.
            string sqlRoles = @"
                SELECT Rol_Id, Empresa_Id, ISNULL(Nombre, '') AS Nombre
                FROM TACCESOS_ROLES
                WHERE Empresa_Id = @EmpresaId
                  AND Rol_Id IN (" + inClause + ")";

            // The same parameters list and inClause are reused by the permission query in step 5,
            // so both statements must keep the @EmpresaId and @RolN placeholders.
            DataTable dtRoles = db.GetSQL(sqlRoles, parameters);
            var rolNombreMap = new Dictionary<int, string>();
            if (dtRoles != null)
            {
                // Without a Rol_Id column rows cannot be matched by id; the single-role branch
                // still maps the name because there is only one candidate, and with several roles
                // such rows are ignored.
                bool hasRolId = dtRoles.Columns.Contains("Rol_Id");
                foreach (DataRow row in dtRoles.Rows)
                {
                    int rol = hasRolId && row["Rol_Id"] != DBNull.Value ? Convert.ToInt32(row["Rol_Id"]) : 0;
                    if (rol > 0)
                    {
                        // A later row with the same id overwrites the earlier name; the stored
                        // name is what the SuperAdmin-name test inspects.
                        rolNombreMap[rol] = row["Nombre"]?.ToString().Trim() ?? string.Empty;
                    }
                    else if (distinctRoles.Count == 1)
                    {
                        rolNombreMap[distinctRoles[0]] = row["Nombre"]?.ToString().Trim() ?? string.Empty;
                    }
                }
            }

            foreach (int rId in distinctRoles)
            {
                // A requested role missing from the map means the query found no row for it under
                // empresaId, whether it does not exist or belongs to another company.
                if (dtRoles != null && !rolNombreMap.ContainsKey(rId))
                {
                    AuditarOperacion(db, actor, empresaId, "ACCESO_CRUZADO_DENEGADO", "TACCESOS_ROLES", rId.ToString(),
                        "Intento de asignar rol inexistente o perteneciente a otra empresa", $"RolId={rId}, EmpresaObjetivo={empresaId}", 
                        null, null, "DENEGADO", safeCtx?.CorrelacionId, safeCtx?.EstacionPC);
                    throw new UnauthorizedAccessException($"El rol {rId} no pertenece a la empresa {empresaId}.");
                }

                if (!esSuper)
                {
                    // A role present in the map with an empty name passes the name test.
                    string nombreRol = rolNombreMap.TryGetValue(rId, out string rn) ? rn : string.Empty;
                    // The test is a case-insensitive substring match, so names like "Rol
                    // SuperAdmin Ventas" or "super admin" are both refused for non-super
                    // operators; the loop stops at the first offending role.
                    if (nombreRol?.IndexOf("SUPERADMIN", StringComparison.OrdinalIgnoreCase) >= 0 ||
                        nombreRol?.IndexOf("SUPER ADMIN", StringComparison.OrdinalIgnoreCase) >= 0)
                    {
                        AuditarOperacion(db, actor, empresaId, "ESCALAMIENTO_BLOQUEADO", "TACCESOS_ROLES", rId.ToString(),
                            "Intento no autorizado de asignar rol SuperAdmin", $"Actor={actor}, Rol={nombreRol}", 
                            null, null, "DENEGADO", safeCtx?.CorrelacionId, safeCtx?.EstacionPC);
                        throw new UnauthorizedAccessException("Solo un Super Administrador puede asignar roles de Super Administrador.");
                    }
                }
            }

            // Super administrators skip the permission comparison, but only after the
            // company-membership check above, which applies to them as well.
            if (esSuper)
                return;

            // 5. Consultar en BD los privilegios completos (incluyendo EsAnular, EsCambiar_Fecha, etc.) que estos roles otorgan sobre menús.
            // Normalizamos la empresa de búsqueda a la empresa operadora autorizada.
            string sqlPermisos = @"
                SELECT Rol_Id, Menu_Id,
                       ISNULL(EsActivo, 0) AS EsActivo,
                       ISNULL(EsConsulta, 0) AS EsConsulta,
                       ISNULL(EsInsertar, 0) AS EsInsertar,
                       ISNULL(EsModificar, 0) AS EsModificar,
                       ISNULL(EsAnular, 0) AS EsAnular,
                       ISNULL(EsCambiar_Fecha, 0) AS EsCambiar_Fecha,
                       ISNULL(EsAprobar, 0) AS EsAprobar,
                       ISNULL(EsRechazar, 0) AS EsRechazar,
                       ISNULL(EsGenerar, 0) AS EsGenerar
                FROM TACCESOS_OPCIONES_X_ROLES
                WHERE Empresa_Id = @EmpresaId
                  AND Rol_Id IN (" + inClause + @")
                  AND ISNULL(EsActivo, 1) = 1";

            // Only rows with EsActivo 1 or null are read, and each flag comes back as 0 or 1
            // through ISNULL, so the Convert.ToBoolean calls below never meet DBNull.
            DataTable dtPermisosRol = db.GetSQL(sqlPermisos, parameters);
            // Roles that grant nothing on any menu cannot exceed the operator, so the assignment
            // passes.
            if (dtPermisosRol == null || dtPermisosRol.Rows.Count == 0)
                return;

            bool hasRolIdPerms = dtPermisosRol.Columns.Contains("Rol_Id");
            // The operator's own company is preferred for the lookup: with ctx.EmpresaId = 1 and
            // empresaId = 4 the lookup uses 1, and with no context or EmpresaId 0 it uses 4.
            int empresaPermisos = safeCtx != null && safeCtx.EmpresaId > 0 ? safeCtx.EmpresaId : empresaId;
            // A menu table already held by the context is reused; otherwise the operator's options
            // are loaded once through EjecutarConEmpresaOperadoraEnDataDB and shared by every
            // per-menu lookup below.
            DataTable dtOpMenu = safeCtx?.DtMenu ?? EjecutarConEmpresaOperadoraEnDataDB(db, safeCtx, () => db.GetOpcionesUsuario(actor));
            // Keyed by Menu_Id, so several roles touching the same menu cause a single permission
            // lookup.
            var opPermsCache = new Dictionary<int, IxteTro.Seguridad.PermisosUsuarioDTO>();
            // True when there is no context, when its company is unset, or when the operator works
            // in the target company itself.
            bool mismoContexto = safeCtx == null || safeCtx.EmpresaId <= 0 || safeCtx.EmpresaId == empresaId;

            foreach (DataRow opRow in dtPermisosRol.Rows)
            {
                // Without a Rol_Id column the row is attributed to the first requested role, which
                // only changes the id shown in the audit row and the message.
                int rol = hasRolIdPerms && opRow["Rol_Id"] != DBNull.Value ? Convert.ToInt32(opRow["Rol_Id"]) : distinctRoles[0];
                int menuId = opRow["Menu_Id"] != DBNull.Value ? Convert.ToInt32(opRow["Menu_Id"]) : 0;
                // Rows without a positive menu id are skipped instead of failing the validation.
                if (menuId <= 0) continue;

                bool rConsulta = Convert.ToBoolean(opRow["EsConsulta"]);
                bool rInsertar = Convert.ToBoolean(opRow["EsInsertar"]);
                bool rModificar = Convert.ToBoolean(opRow["EsModificar"]);
                bool rAnular = Convert.ToBoolean(opRow["EsAnular"]);
                bool rCambiarFecha = Convert.ToBoolean(opRow["EsCambiar_Fecha"]);
                bool rAprobar = Convert.ToBoolean(opRow["EsAprobar"]);
                bool rRechazar = Convert.ToBoolean(opRow["EsRechazar"]);
                bool rGenerar = Convert.ToBoolean(opRow["EsGenerar"]);

                // A row that grants no action cannot exceed anything, so it is skipped before any
                // lookup.
                bool rolTieneAlgunPermiso = rConsulta || rInsertar || rModificar || rAnular || rCambiarFecha || rAprobar || rRechazar || rGenerar;
                if (!rolTieneAlgunPermiso) continue;

                // REGLA ESPECIAL: Bloqueo de escalamiento de privilegios sobre el módulo TADMINISTRACION_EMPRESAS (Menu_Id = 365)
                if (menuId == 365 && safeCtx != null && safeCtx.EmpresaId > 0 && safeCtx.EmpresaId != empresaId)
                {
                    // Here menu 365 is refused only when the operator's company differs from the
                    // target; an operator in the same company goes on to the normal comparison.
                    AuditarOperacion(db, actor, empresaId, "ESCALAMIENTO_BLOQUEADO", "TACCESOS_OPCIONES_X_ROLES", rol.ToString(),
                        "Intento de asignar acceso al módulo Administración de Empresas a empresa administrada",
                        $"Actor={actor}, RolId={rol}, MenuId=365", null, null, "DENEGADO", safeCtx?.CorrelacionId, safeCtx?.EstacionPC);
                    throw new UnauthorizedAccessException("No puede asignar permisos del módulo Administración de Empresas a usuarios de empresas administradas.");
                }

                // A 365 row with a different company has already thrown above, so when contexts
                // differ no row reaches the comparison below.
                if (!mismoContexto && menuId != 365)
                {
                    continue;
                }

                // Obtener capacidades efectivas del operador sobre este menú
                if (!opPermsCache.TryGetValue(menuId, out var opPerms))
                {
                    // The lookup runs inside EjecutarConEmpresaOperadoraEnDataDB with the
                    // operator's name, company and menu table; the result is cached as is, and
                    // ExcedePermisosOperador treats a null result as exceeding.
                    opPerms = EjecutarConEmpresaOperadoraEnDataDB(db, safeCtx, () => IxteTro.Seguridad.SeguridadBLL.ObtenerPermisosPorMenuId(db, actor, menuId, empresaPermisos, dtOpMenu));
                    opPermsCache[menuId] = opPerms;
                }

                // Validar que no exceda ninguno de los permisos (especialmente EsAnular, EsCambiar_Fecha, Aprobar, etc.)
                bool exceedsPermission = ExcedePermisosOperador(opPerms, rConsulta, rInsertar, rModificar, rAnular, rCambiarFecha, rAprobar, rRechazar, rGenerar);

                // The first offending row aborts the validation, and rows after it are not
                // examined.
                if (exceedsPermission)
                {
                    AuditarOperacion(db, actor, empresaId, "ESCALAMIENTO_BLOQUEADO", "TACCESOS_OPCIONES_X_ROLES", rol.ToString(),
                        "Intento de asignar rol con privilegios superiores a los del operador",
                        $"Actor={actor}, RolId={rol}, MenuId={menuId}", null, null, "DENEGADO", safeCtx?.CorrelacionId, safeCtx?.EstacionPC);
                    throw new UnauthorizedAccessException($"Escalamiento bloqueado: el rol {rol} otorga privilegios sobre la opción {menuId} que usted no posee.");
                }
            }
        }

        /// <summary>
        /// Valida un DataTable temporal editado en la grilla de UI para prevenir escalamiento de privilegios o manipulación directa de DataGridViews.
        /// Se ejecuta SIEMPRE antes de persistir con UpdateBatch.
        /// </summary>
        public static void ValidarOpcionesRolSeguras(IDataBD db, ContextoAdminEmpresas ctx, int empresaId, int rolId, DataTable dtOpcionesTemporal)
        {
            // Unlike the role-assignment validator, this one rejects a null db and non-positive
            // ids before any authorization work.
            if (db == null) throw new ArgumentNullException(nameof(db));
            if (empresaId <= 0) throw new ArgumentOutOfRangeException(nameof(empresaId));
            if (rolId <= 0) throw new ArgumentOutOfRangeException(nameof(rolId));

            // Authorization runs with no permission list, and the role is only queried after it
            // returns.
            ValidarAutorizacionYAlcance(db, ctx, null, empresaId, false);

            ContextoAdminEmpresas safeCtx = ctx ?? ContextoAdminEmpresas.Actual;
            // Same resolution order as in ValidarAsignacionRolesSegura: the context user, then
            // DataDB.NOMBRE_USUARIO, then "SYS".
            string actor = !string.IsNullOrWhiteSpace(safeCtx?.NombreUsuario) ? safeCtx.NombreUsuario.Trim() : ((db as DataDB) is DataDB bCtx && !string.IsNullOrWhiteSpace(bCtx.NOMBRE_USUARIO) ? bCtx.NOMBRE_USUARIO.Trim() : "SYS");
            bool esSuper = safeCtx?.EsSuperAdministrador == true;

            // Verificación STRICTA de multiempresa: el rol pertenece a la empresa objetivo
            DataTable dtRolCheck = db.GetSQL(@"
                SELECT TOP 1 Empresa_Id, ISNULL(Nombre, '') AS Nombre
                FROM TACCESOS_ROLES
                WHERE Rol_Id = @RolId AND Empresa_Id = @EmpresaId",
                new List<Parametro>
                {
                    new Parametro("@RolId", rolId),
                    new Parametro("@EmpresaId", empresaId)
                });

            // A denial here needs a returned table with zero rows, meaning no role with this id
            // exists under empresaId.
            if (dtRolCheck != null && dtRolCheck.Rows.Count == 0)
            {
                AuditarOperacion(db, actor, empresaId, "ACCESO_CRUZADO_DENEGADO", "TACCESOS_ROLES", rolId.ToString(),
                    "Intento de editar permisos de rol perteneciente a otra empresa", $"RolId={rolId}, EmpresaObjetivo={empresaId}", 
                    null, null, "DENEGADO", safeCtx?.CorrelacionId, safeCtx?.EstacionPC);
                throw new UnauthorizedAccessException($"Acceso cruzado denegado: el rol {rolId} no pertenece a la empresa {empresaId}.");
            }

            // Once the role is confirmed to belong to the company, super administrators may edit
            // it, and the grid rows are not inspected for them.
            if (esSuper)
                return;

            // The name comes from the single TOP 1 row; with no table it stays empty and passes
            // the SuperAdmin-name test.
            string nombreRol = (dtRolCheck != null && dtRolCheck.Rows.Count > 0) ? (dtRolCheck.Rows[0]["Nombre"]?.ToString().Trim() ?? string.Empty) : string.Empty;
            // Same case-insensitive substring rule as for assignments: a role whose name contains
            // SUPERADMIN or SUPER ADMIN cannot be edited by a non-super operator, whatever the
            // grid holds.
            if (nombreRol.IndexOf("SUPERADMIN", StringComparison.OrdinalIgnoreCase) >= 0 ||
                nombreRol.IndexOf("SUPER ADMIN", StringComparison.OrdinalIgnoreCase) >= 0)
            {
                AuditarOperacion(db, actor, empresaId, "ESCALAMIENTO_BLOQUEADO", "TACCESOS_ROLES", rolId.ToString(),
                    "Intento no autorizado de modificar permisos de rol SuperAdmin", $"Actor={actor}, Rol={nombreRol}", 
                    null, null, "DENEGADO", safeCtx?.CorrelacionId, safeCtx?.EstacionPC);
                throw new UnauthorizedAccessException("Solo un Super Administrador puede modificar permisos de un rol SuperAdmin.");
            }

            // A null grid table means only the role-level checks apply.
            if (dtOpcionesTemporal == null)
                return;

            // Same rule as empresaPermisos in role assignment: the operator's context company when
            // positive, otherwise the target company.
            int operatorEmpresaId = safeCtx != null && safeCtx.EmpresaId > 0 ? safeCtx.EmpresaId : empresaId;
            DataTable dtOpMenu = safeCtx?.DtMenu ?? EjecutarConEmpresaOperadoraEnDataDB(db, safeCtx, () => db.GetOpcionesUsuario(actor));
            var opPermsCache = new Dictionary<int, IxteTro.Seguridad.PermisosUsuarioDTO>();

            foreach (DataRow row in dtOpcionesTemporal.Rows)
            {
                // Deleted rows are skipped because reading their current values throws
                // DeletedRowInaccessibleException, and a removed permission grants nothing.
                if (row.RowState == DataRowState.Deleted) continue;

                // Grid rows may lack the Menu_Id column or hold DBNull; both are read as menu 0
                // and skipped.
                int menuId = dtOpcionesTemporal.Columns.Contains("Menu_Id") && row["Menu_Id"] != DBNull.Value ? Convert.ToInt32(row["Menu_Id"]) : 0;
                if (menuId <= 0) continue;

                // LeerBoolRow reads a missing column or DBNull as false, since the grid table need
                // not carry every flag.
                bool rConsulta = LeerBoolRow(row, "EsConsulta");
                bool rInsertar = LeerBoolRow(row, "EsInsertar");
                bool rModificar = LeerBoolRow(row, "EsModificar");
                bool rAnular = LeerBoolRow(row, "EsAnular");
                bool rCambiarFecha = LeerBoolRow(row, "EsCambiar_Fecha");
                bool rAprobar = LeerBoolRow(row, "EsAprobar");
                bool rRechazar = LeerBoolRow(row, "EsRechazar");
                bool rGenerar = LeerBoolRow(row, "EsGenerar");

                bool otorgaAccionEnFila = rConsulta || rInsertar || rModificar || rAnular || rCambiarFecha || rAprobar || rRechazar || rGenerar;

                if (!otorgaAccionEnFila)
                    continue;

                // REGLA ESPECIAL 1: Menu_Id = 365 exclusivo de SuperAdmin
                if (!esSuper && menuId == 365 && otorgaAccionEnFila)
                {
                    // Here menu 365 is refused for every non-super operator regardless of company,
                    // which is stricter than the rule used when assigning roles.
                    AuditarOperacion(db, actor, empresaId, "ESCALAMIENTO_BLOQUEADO", "TACCESOS_OPCIONES_X_ROLES", rolId.ToString(),
                        "Solo un Super Administrador puede asignar o modificar permisos de Administración de Empresas (Menu_Id = 365).",
                        $"Actor={actor}, RolId={rolId}, MenuId=365, EmpresaObjetivo={empresaId}", null, null, "DENEGADO", safeCtx?.CorrelacionId, safeCtx?.EstacionPC);
                    throw new UnauthorizedAccessException("Solo un Super Administrador puede asignar o modificar permisos de Administración de Empresas (Menu_Id = 365).");
                }

                // EVALUACIÓN ROW-LEVEL: Evita escalamiento vía ediciones directas en la grilla (DataGridView)
                if (!opPermsCache.TryGetValue(menuId, out var opPerms))
                {
                    // Same cached lookup as in role assignment, keyed by menu and run with the
                    // operator's company.
                    opPerms = EjecutarConEmpresaOperadoraEnDataDB(db, safeCtx, () => IxteTro.Seguridad.SeguridadBLL.ObtenerPermisosPorMenuId(db, actor, menuId, operatorEmpresaId, dtOpMenu));
                    opPermsCache[menuId] = opPerms;
                }

                // Only flags the row turns on are compared, so clearing a flag the operator lacks
                // is never blocked.
                bool exceedsPermission = ExcedePermisosOperador(opPerms, rConsulta, rInsertar, rModificar, rAnular, rCambiarFecha, rAprobar, rRechazar, rGenerar);

                if (exceedsPermission)
                {
                    AuditarOperacion(db, actor, empresaId, "ESCALAMIENTO_BLOQUEADO", "TACCESOS_OPCIONES_X_ROLES", rolId.ToString(),
                        "Intento de otorgar privilegios no poseídos sobre opción de menú",
                        $"Actor={actor}, RolId={rolId}, MenuId={menuId}", null, null, "DENEGADO", safeCtx?.CorrelacionId, safeCtx?.EstacionPC);
                    throw new UnauthorizedAccessException($"Escalamiento bloqueado: no puede otorgar permisos sobre la opción {menuId} que usted no posee.");
                }
            }
        }

        private static bool LeerBoolRow(DataRow row, string col)
        {
            // A null row, a missing column or DBNull all read as false.
            if (row == null || !row.Table.Columns.Contains(col) || row[col] == DBNull.Value)
                return false;
            // Convert.ToBoolean accepts bool values, numbers (non-zero is true) and the strings
            // "True" or "False".
            return Convert.ToBoolean(row[col]);
        }

        private static bool ExcedePermisosOperador(IxteTro.Seguridad.PermisosUsuarioDTO opPerms, bool rConsulta, bool rInsertar, bool rModificar, bool rAnular, bool rCambiarFecha, bool rAprobar, bool rRechazar, bool rGenerar)
        {
            // An unknown or inactive operator permission counts as exceeding, so the caller blocks
            // any row that grants something.
            if (opPerms == null || !opPerms.EsActivo) return true;
            // Each test is one-way: a requested flag the operator lacks fails, so rAnular true
            // with opPerms.EsAnular false returns true, while flags not requested are ignored.
            if (rConsulta && !opPerms.EsConsulta) return true;
            if (rInsertar && !opPerms.EsInsertar) return true;
            if (rModificar && !opPerms.EsModificar) return true;
            if (rAnular && !opPerms.EsAnular) return true;
            if (rCambiarFecha && !opPerms.EsCambiarFecha) return true;
            if (rAprobar && !opPerms.EsAprobar) return true;
            if (rRechazar && !opPerms.EsRechazar) return true;
            if (rGenerar && !opPerms.EsGenerar) return true;
            return false;
        }

        #endregion

        #region UTILIDADES INTERNAS / SEGURIDAD

        /// <summary>
        /// Sanitiza un texto / mensaje de error removiendo contraseñas, hashes, claves AES y tokens JWT/Bearer.
        /// Se usa para evitar filtrar secretos en mensajes de usuario, logs o auditorías.
        /// </summary>
        public static string SanitizarTextoSeguro(string texto)
        {
            // Null or empty input comes back unchanged, so a null message stays null.
            if (string.IsNullOrEmpty(texto)) return texto;
            string limpio = texto;

            // 1. Ocultar tokens, contraseñas y secretos estructurados (JSON y clave=valor)
            limpio = RegexBearer.Replace(limpio, "Bearer [PROTEGIDO]");
            // The replacements run in sequence, each on the output of the previous one.
            limpio = RegexJwt.Replace(limpio, "[PROTEGIDO]");
            // These keep the text of capture groups 1 and 3 (only group 1 for the key=value
            // pattern) and replace the rest of each match with [PROTEGIDO].
            limpio = RegexSecretosJsonDobles.Replace(limpio, "$1[PROTEGIDO]$3");
            limpio = RegexSecretosJsonSimples.Replace(limpio, "$1[PROTEGIDO]$3");
            limpio = RegexSecretosKV.Replace(limpio, "$1[PROTEGIDO]");

            return limpio;
        }

        /// <summary>
        /// Sanea excepciones antes de loguearlas o exponerlas al cliente.
        /// Extrae el mensaje de texto seguro y envuelve en excepción sanitizada si el original contiene secretos.
        /// </summary>
        public static Exception SanitizarExcepcionParaLog(Exception ex, out string msgSeguro)
        {
            // A null exception yields null and an empty message instead of throwing.
            if (ex == null)
            {
                msgSeguro = string.Empty;
                return null;
            }

            // msgSeguro only ever holds the sanitized top-level message; inner messages are
            // examined but never returned.
            msgSeguro = SanitizarTextoSeguro(ex.Message);
            bool needsWrap = false;
            // queue drives a breadth-first walk over inner exceptions: an AggregateException adds
            // all its flattened inner exceptions, any other exception adds its single
            // InnerException.
            var queue = new Queue<Exception>();

            if (ex is AggregateException agg)
            {
                foreach (var innerEx in agg.Flatten().InnerExceptions)
                {
                    if (innerEx != null)
                        queue.Enqueue(innerEx);
                }
            }
            else if (ex.InnerException != null)
            {
                queue.Enqueue(ex.InnerException);
            }

            // visited keeps the same exception from being processed twice, which also ends the
            // walk if a chain refers back to itself.
            var visited = new HashSet<Exception>();
            while (queue.Count > 0)
            {
                var innerEx = queue.Dequeue();
                if (innerEx == null || !visited.Add(innerEx))
                    continue;

                string innerMsgSeguro = SanitizarTextoSeguro(innerEx.Message);
                // An inner message that sanitizing would change forces wrapping, and the walk
                // stops there because one such message is enough.
                if (!string.Equals(innerMsgSeguro, innerEx.Message, StringComparison.Ordinal))
                {
                    needsWrap = true;
                    break;
                }

                if (innerEx is AggregateException innerAgg)
                {
                    foreach (var ie in innerAgg.Flatten().InnerExceptions)
                    {
                        if (ie != null)
                            queue.Enqueue(ie);
                    }
                }
                else if (innerEx.InnerException != null)
                {
                    queue.Enqueue(innerEx.InnerException);
                }
            }

            // The replacement InvalidOperationException carries only msgSeguro, with no inner
            // exception or original stack trace, so nothing from the chain is passed on to the
            // log.
            if (!string.Equals(msgSeguro, ex.Message, StringComparison.Ordinal) || needsWrap)
            {
                return new InvalidOperationException(msgSeguro);
            }

            // When nothing needed masking, the original exception is returned with its inner chain
            // and stack intact.
            return ex;
        }

        private static string Truncar(string texto, int maxLen)
        {
            // Null or empty input yields an empty string, not null; longer text keeps its first
            // maxLen characters, so Truncar("abcdef", 3) returns "abc".
            if (string.IsNullOrEmpty(texto))
                return string.Empty;
            if (texto.Length > maxLen)
                return texto.Substring(0, maxLen);
            return texto;
        }

        public static void AuditarOperacion(IDataBD db, string usuario, int empresaId, string tipo, string tabla, string registroId, string concepto, string detalle)
        {
            // The short overload records a successful event with no old or new values, a fresh
            // correlation id and the local machine name.
            AuditarOperacion(db, usuario, empresaId, tipo, tabla, registroId, concepto, detalle, null, null, "EXITO", null, null);
        }

        public static void AuditarOperacion(IDataBD db, string usuario, int empresaId, string tipo, string tabla, string registroId, string concepto, string detalle, string valoresAnteriores, string valoresNuevos, string resultado = "EXITO", string correlacionId = null, string equipo = null)
        {
            // Without a database nothing is recorded and no error is raised.
            if (db == null)
                return;

            try
            {
                // Concept and detail are joined as "concepto - detalle", so "Alta" and "Id=4" give
                // "Alta - Id=4"; with a blank detail only the concept is kept.
                string conceptoTxt = string.IsNullOrWhiteSpace(detalle) ? (concepto ?? string.Empty) : $"{concepto} - {detalle}";
                // Sanitizing before truncating lets the patterns see the whole text, and the
                // 1000-character limit applies to the masked result.
                string conceptoSeguro = Truncar(SanitizarTextoSeguro(conceptoTxt), 1000);

                string vAnteriores = string.IsNullOrWhiteSpace(valoresAnteriores) ? null : SanitizarTextoSeguro(valoresAnteriores);
                string vNuevos = string.IsNullOrWhiteSpace(valoresNuevos) ? null : SanitizarTextoSeguro(valoresNuevos);
                // Each value is trimmed and cut to a fixed width: author 50, correlation 64,
                // machine 100, result 30.
                string autorSafe = Truncar(string.IsNullOrWhiteSpace(usuario) ? "SYS" : usuario.Trim(), 50);
                // A missing correlation id becomes a new GUID in "N" format, 32 hex digits, which
                // fits within 64 characters.
                string correlacionSafe = Truncar(string.IsNullOrWhiteSpace(correlacionId) ? Guid.NewGuid().ToString("N") : correlacionId.Trim(), 64);
                string equipoSafe = Truncar(string.IsNullOrWhiteSpace(equipo) ? Environment.MachineName : equipo.Trim(), 100);
                // The result is upper-cased, so "denegado" is stored as "DENEGADO".
                string resultadoSafe = Truncar(string.IsNullOrWhiteSpace(resultado) ? "EXITO" : resultado.Trim().ToUpperInvariant(), 30);

                var parameters = new List<Parametro>();
                // A blank table name is stored as NULL, while a null registroId becomes an empty
                // string.
                parameters.Add(new Parametro("@Tabla", string.IsNullOrWhiteSpace(tabla) ? (object)DBNull.Value : Truncar(tabla.Trim(), 100)));
                parameters.Add(new Parametro("@RegId", Truncar(registroId ?? string.Empty, 50)));
                parameters.Add(new Parametro("@Tipo", Truncar(string.IsNullOrWhiteSpace(tipo) ? "EVENTO" : tipo.Trim(), 100)));
                parameters.Add(new Parametro("@Concepto", conceptoSeguro));
                parameters.Add(new Parametro("@Autor", autorSafe));
                parameters.Add(new Parametro("@EmpresaId", empresaId));
                // Old and new values are only sanitized, not truncated, and blank ones become
                // NULL.
                parameters.Add(new Parametro("@ValoresAnteriores", vAnteriores ?? (object)DBNull.Value));
                parameters.Add(new Parametro("@ValoresNuevos", vNuevos ?? (object)DBNull.Value));
                parameters.Add(new Parametro("@Resultado", resultadoSafe));
                parameters.Add(new Parametro("@CorrelacionId", correlacionSafe));
                parameters.Add(new Parametro("@Equipo", equipoSafe));

                // TSISTEMA_LOG.Autor es VARCHAR(50): se recorta por seguridad para no romper la transacción
                // por "String or binary data would be truncated" cuando el nombre de usuario excede el límite.
                db.EjecutarSQL(@"
                    INSERT INTO TSISTEMA_LOG
                    (
                        Fecha, Nombre_Tabla, Registro_Id, Tipo, Concepto, Autor, Fecha_Adicionado, Empresa_Id,
                        ValoresAnteriores, ValoresNuevos, Resultado, CorrelacionId, Equipo
                    )
                    VALUES
                    (
                        dbo.GetFechaHora(), @Tabla, @RegId, @Tipo, @Concepto, @Autor, dbo.GetFechaHora(), @EmpresaId,
                        @ValoresAnteriores, @ValoresNuevos, @Resultado, @CorrelacionId, @Equipo
                    )",
                    parameters);
            }
            catch (Exception exAudit)
            {
                // Audit failures are logged and swallowed, so callers that audit a denial still go
                // on to throw their own UnauthorizedAccessException; the exception passes through
                // SanitizarExcepcionParaLog before reaching ERPLogger.
                var exSanitizada = SanitizarExcepcionParaLog(exAudit, out _);
                ERPLogger.LogError(exSanitizada, "EmpresaAdminBLL.AuditarOperacion", usuario, empresaId);
            }
        }

        #endregion

        #region OFICINAS Y SUCURSALES

        /// <summary>Devuelve las oficinas/sucursales de la empresa (todas las visibles al operador).</summary>
        public static List<OficinaEmpresaDTO> ObtenerOficinasEmpresa(IDataBD db, int empresaId, bool soloActivas = true)
        {
            // Forwards with a null context to the overload below.
            return ObtenerOficinasEmpresa(db, null, empresaId, soloActivas);
        }

        /// <summary>
        /// Devuelve las oficinas/sucursales de la empresa.
        /// DOCTRINA: Si ctx es null, consume el contexto del hilo ContextoAdminEmpresas.Actual.
        /// </summary>
        public static List<OficinaEmpresaDTO> ObtenerOficinasEmpresa(IDataBD db, ContextoAdminEmpresas ctx, int empresaId, bool soloActivas = true)
        {
            var lista = new List<OficinaEmpresaDTO>();
            // An invalid request returns an empty list without an authorization check or a query.
            if (db == null || empresaId <= 0)
                return lista;

            // Authorization runs outside the try block, so its exceptions reach the caller
            // directly.
            ValidarAutorizacionYAlcance(db, ctx, new[] { "ADMIN_EMPRESAS_CONSULTAR", "ADMIN_EMPRESAS_NOTIFICACIONES" }, empresaId, false);

            try
            {
                string sql = @"
                    SELECT Oficina_Id, Empresa_Id, ISNULL(Nombre, '') AS Nombre,
                           ISNULL(EsPrincipal, 0) AS EsPrincipal, ISNULL(EsActivo, 1) AS EsActivo
                    FROM TEMPRESAS_OFICINAS
                    WHERE Empresa_Id = @EmpresaId";
                // The active filter has to be appended before ORDER BY, which must close the
                // statement; the principal office sorts first, then the rest by id.
                if (soloActivas)
                    sql += " AND ISNULL(EsActivo, 1) = 1";
                sql += " ORDER BY ISNULL(EsPrincipal, 0) DESC, Oficina_Id ASC";

                DataTable dt = db.GetSQL(sql, new List<Parametro> { new Parametro("@EmpresaId", empresaId) });
                if (dt != null)
                {
                    foreach (DataRow row in dt.Rows)
                    {
                        // Oficina_Id and Empresa_Id are converted without DBNull checks, while the
                        // optional flags tolerate a missing column: EsPrincipal defaults to false
                        // and EsActivo to true, matching the ISNULL defaults in the query.
                        lista.Add(new OficinaEmpresaDTO
                        {
                            OficinaId = Convert.ToInt32(row["Oficina_Id"]),
                            EmpresaId = Convert.ToInt32(row["Empresa_Id"]),
                            Nombre = row["Nombre"]?.ToString().Trim() ?? string.Empty,
                            EsPrincipal = dt.Columns.Contains("EsPrincipal") && row["EsPrincipal"] != DBNull.Value && Convert.ToBoolean(row["EsPrincipal"]),
                            EsActivo = dt.Columns.Contains("EsActivo") && row["EsActivo"] != DBNull.Value ? Convert.ToBoolean(row["EsActivo"]) : true
                        });
                    }
                }
            }
            catch (UnauthorizedAccessException)
            {
                // Authorization failures raised inside the query block are rethrown so the caller
                // sees them; any other error is only logged.
                throw;
            }
            catch (Exception exOfi)
            {
                // After a query or conversion failure the method still returns, with whatever
                // offices were added before the error, possibly none.
                var exSanitizada = SanitizarExcepcionParaLog(exOfi, out _);
                ERPLogger.LogError(exSanitizada, "EmpresaAdminBLL.ObtenerOficinasEmpresa", "", empresaId);
            }

            return lista;
        }

        #endregion

        #region CICLO DIARIO ADMINISTRACIÓN DE EMPRESAS

        /// <summary>
        /// Ejecuta todas las acciones programadas del módulo Administración de Empresas.
        /// DOCTRINA: Si ctx es null, consume el contexto del hilo ContextoAdminEmpresas.Actual.
        /// clock: función inyectable para fecha/hora (usar en pruebas para congelar el tiempo).
        /// </summary>
        public static ResultadoCicloDiarioDTO EjecutarCicloDiarioAdministracionEmpresas(
            IDataBD db,
            string usuario,
            Func<DateTime> clock = null,
            DralaZo.Servicios.IFiscalService fiscalService = null,
            IxteTro.DGII.ValidacionPreventiva.IValidacionPreventivaECFService validadorEcf = null,
            bool forzar = false)
        {
            // This overload passes a null context and the explicit user name.
            return EjecutarCicloDiarioInternal(db, null, usuario, clock, fiscalService, validadorEcf, forzar);
        }

        /// <summary>
        /// Ejecuta todas las acciones programadas del módulo Administración de Empresas usando ContextoAdminEmpresas.
        /// </summary>
        public static ResultadoCicloDiarioDTO EjecutarCicloDiarioAdministracionEmpresas(
            IDataBD db,
            ContextoAdminEmpresas ctx,
            Func<DateTime> clock = null,
            DralaZo.Servicios.IFiscalService fiscalService = null,
            IxteTro.DGII.ValidacionPreventiva.IValidacionPreventivaECFService validadorEcf = null,
            bool forzar = false)
        {
            // A null context is rejected here instead of falling back to the thread context,
            // because the user name is read from it.
            if (ctx == null) throw new ArgumentNullException(nameof(ctx));
            return EjecutarCicloDiarioInternal(db, ctx, ctx.NombreUsuario, clock, fiscalService, validadorEcf, forzar);
        }

        #endregion
    }
}
