using System.Data;
using VelreFenDAL.Interfaces;

namespace IxteTro.Seguridad
{
    /// <summary>
    /// Reglas de acceso sobre la tabla de opciones del usuario (DtMenu, de DataDB.GetOpcionesUsuario:
    /// una fila por opción de TACCESOS_OPCIONES_MENU con los derechos sumados de sus roles en
    /// TACCESOS_OPCIONES_X_ROLES / TACCESOS_USUARIOS_X_ROLES).
    /// </summary>
    public static class SeguridadBLL
    {
        /// <summary>Usuario administrador del sistema.</summary>
        public const string UsuarioAdministrador = "ADMIN";

        /// <summary>Formulario del módulo de administración de empresas.</summary>
        private const string FormularioAdminEmpresas = "FormAdminEmpresasIndex";

        #region Administrador

        /// <summary>El usuario ADMIN es administrador.</summary>
        public static bool EsUsuarioAdmin(string usuario)
        {
            return string.Equals(usuario?.Trim(), UsuarioAdministrador, StringComparison.OrdinalIgnoreCase);
        }

        /// <summary>Administrador: el usuario ADMIN o una sesión de superadministrador.</summary>
        public static bool EsUsuarioAdmin(string usuario, bool esSuperAdmin)
        {
            return esSuperAdmin || EsUsuarioAdmin(usuario);
        }

        #endregion

        #region Acceso a formularios

        /// <summary>
        /// true cuando el superadministrador pide acceso o cuando el formulario está en las
        /// opciones activas del usuario.
        /// </summary>
        public static bool TieneAccesoFormulario(string usuario, string formulario, DataTable dtMenu, bool esSuperAdmin)
        {
            if (esSuperAdmin) return true;
            var fila = BuscarFila(dtMenu, "Formulario_Aejecutar", formulario);
            return fila != null && Flag(fila, "EsActivo", true);
        }

        /// <summary>true cuando el usuario tiene acceso a alguno de los formularios.</summary>
        public static bool TieneAccesoAlgunFormulario(string usuario, IReadOnlyList<string> formularios, DataTable dtMenu, bool esSuperAdmin)
        {
            if (esSuperAdmin) return true;
            return formularios != null && formularios.Any(f => TieneAccesoFormulario(usuario, f, dtMenu, false));
        }

        #endregion

        #region Permisos por opción

        /// <summary>
        /// Derechos del usuario sobre el formulario. Sin DtMenu se leen las opciones del usuario en
        /// la empresa actual de db. Con allowSuperAdmin, el administrador tiene todos los derechos.
        /// </summary>
        public static PermisosUsuarioDTO ObtenerPermisosFormulario(IDataBD db, string usuario, string formulario, int empresaId, DataTable dtMenu, bool allowSuperAdmin)
        {
            if (allowSuperAdmin && EsUsuarioAdmin(usuario))
                return PermisosUsuarioDTO.CrearPermisosTotales(0, formulario);

            var fila = BuscarFila(dtMenu ?? db?.GetOpcionesUsuario(usuario), "Formulario_Aejecutar", formulario);
            return fila == null ? PermisosUsuarioDTO.CrearPermisosDenegados(0, formulario) : Mapear(fila, formulario);
        }

        /// <summary>Derechos del usuario sobre la opción de menú (denegados si no la tiene).</summary>
        public static PermisosUsuarioDTO ObtenerPermisosPorMenuId(IDataBD db, string usuario, int menuId, int empresaId, DataTable dtOpcionesMenu)
        {
            var tabla = dtOpcionesMenu ?? db?.GetOpcionesUsuario(usuario);
            DataRow? fila = tabla?.Columns.Contains("Menu_Id") == true
                ? tabla.AsEnumerable().FirstOrDefault(r => r["Menu_Id"] != DBNull.Value && Convert.ToInt32(r["Menu_Id"]) == menuId)
                : null;
            string formulario = fila != null && fila.Table.Columns.Contains("Formulario_Aejecutar") ? Convert.ToString(fila["Formulario_Aejecutar"]) ?? string.Empty : string.Empty;
            return fila == null ? PermisosUsuarioDTO.CrearPermisosDenegados(menuId, string.Empty) : Mapear(fila, formulario);
        }

        /// <summary>
        /// Permiso del módulo de administración de empresas. Cada código corresponde a un derecho
        /// sobre la opción FormAdminEmpresasIndex: CONSULTAR y AUDITORIA a consulta,
        /// CONFIGURAR_FACTURACION, NOTIFICACIONES y USUARIOS a modificar, PAGOS a insertar,
        /// GENERAR_FACTURA a generar. El administrador los tiene todos.
        /// </summary>
        public static bool TienePermisoAdminEmpresas(IDataBD db, string usuario, string permiso, DataTable dtMenu, int empresaId, bool usarPrefijoPhasePlatform = true)
        {
            if (EsUsuarioAdmin(usuario)) return true;

            var p = ObtenerPermisosFormulario(db, usuario, FormularioAdminEmpresas, empresaId, dtMenu, false);
            if (!p.EsActivo || !p.EsConsulta) return false;

            switch ((permiso ?? string.Empty).Trim().ToUpperInvariant())
            {
                case "ADMIN_EMPRESAS_CONSULTAR":
                case "ADMIN_EMPRESAS_AUDITORIA":
                    return true;
                case "ADMIN_EMPRESAS_CONFIGURAR_FACTURACION":
                case "ADMIN_EMPRESAS_NOTIFICACIONES":
                case "ADMIN_EMPRESAS_USUARIOS":
                    return p.EsModificar;
                case "ADMIN_EMPRESAS_PAGOS":
                    return p.EsInsertar;
                case "ADMIN_EMPRESAS_GENERAR_FACTURA":
                    return p.EsGenerar;
                default:
                    return false;
            }
        }

        #endregion

        #region Apoyo

        /// <summary>
        /// Fila cuyo valor en la columna es igual al buscado. Para formularios también vale el
        /// nombre sin espacio de nombres (MireRio.FormX = FormX).
        /// </summary>
        private static DataRow? BuscarFila(DataTable? tabla, string columna, string valor)
        {
            if (tabla == null || string.IsNullOrWhiteSpace(valor) || !tabla.Columns.Contains(columna)) return null;
            string buscado = NombreCorto(valor);
            return tabla.AsEnumerable().FirstOrDefault(r =>
                r[columna] != DBNull.Value && string.Equals(NombreCorto(Convert.ToString(r[columna]) ?? string.Empty), buscado, StringComparison.OrdinalIgnoreCase));
        }

        private static string NombreCorto(string nombre)
        {
            nombre = nombre.Trim();
            int punto = nombre.LastIndexOf('.');
            return punto >= 0 ? nombre.Substring(punto + 1) : nombre;
        }

        private static PermisosUsuarioDTO Mapear(DataRow fila, string formulario)
        {
            int menuId = fila.Table.Columns.Contains("Menu_Id") && fila["Menu_Id"] != DBNull.Value ? Convert.ToInt32(fila["Menu_Id"]) : 0;
            return new PermisosUsuarioDTO
            {
                MenuId = menuId,
                Formulario = formulario ?? string.Empty,
                EsActivo = Flag(fila, "EsActivo", true),
                EsConsulta = Flag(fila, "EsConsulta", false),
                EsInsertar = Flag(fila, "EsInsertar", false),
                EsModificar = Flag(fila, "EsModificar", false),
                EsAnular = Flag(fila, "EsAnular", false),
                EsCambiarFecha = Flag(fila, "EsCambiar_Fecha", false),
                EsAprobar = Flag(fila, "EsAprobar", false),
                EsRechazar = Flag(fila, "EsRechazar", false),
                EsGenerar = Flag(fila, "EsGenerar", false),
                EsImprimir = Flag(fila, "EsImprimir", false)
            };
        }

        /// <summary>Valor lógico de la columna (0/1 o bit); sin la columna, el valor por defecto.</summary>
        private static bool Flag(DataRow fila, string columna, bool porDefecto)
        {
            if (!fila.Table.Columns.Contains(columna) || fila[columna] == DBNull.Value) return porDefecto;
            return Convert.ToInt32(fila[columna]) != 0;
        }

        #endregion
    }
}
