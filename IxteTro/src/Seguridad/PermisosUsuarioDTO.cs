/*
 * Holds one user's rights on one menu option as a set of flags, with factory methods for the
 * all-denied and all-granted cases.
 */
namespace IxteTro.Seguridad
{
    /// <summary>
    /// Derechos de un usuario sobre una opción de menú (TACCESOS_OPCIONES_X_ROLES de sus roles).
    /// </summary>
    public class PermisosUsuarioDTO
    {
        public int MenuId { get; set; }
        public string Formulario { get; set; } = string.Empty;
        public bool EsActivo { get; set; }
        public bool EsConsulta { get; set; }
        public bool EsInsertar { get; set; }
        public bool EsModificar { get; set; }
        public bool EsAnular { get; set; }
        public bool EsCambiarFecha { get; set; }
        public bool EsAprobar { get; set; }
        public bool EsRechazar { get; set; }
        public bool EsGenerar { get; set; }
        public bool EsImprimir { get; set; }

        /// <summary>Todos los derechos en falso para la opción indicada.</summary>
        public static PermisosUsuarioDTO CrearPermisosDenegados(int menuId, string formulario)
        {
            // A null formulario is stored as an empty string, and every flag, EsActivo included,
            // keeps its default of false.
            return new PermisosUsuarioDTO { MenuId = menuId, Formulario = formulario ?? string.Empty };
        }

        /// <summary>Todos los derechos en verdadero (administrador).</summary>
        internal static PermisosUsuarioDTO CrearPermisosTotales(int menuId, string formulario)
        {
            // Internal, so only code in this assembly can build the all-granted set.
            return new PermisosUsuarioDTO
            {
                MenuId = menuId,
                Formulario = formulario ?? string.Empty,
                EsActivo = true,
                EsConsulta = true,
                EsInsertar = true,
                EsModificar = true,
                EsAnular = true,
                EsCambiarFecha = true,
                EsAprobar = true,
                EsRechazar = true,
                EsGenerar = true,
                EsImprimir = true
            };
        }
    }
}
