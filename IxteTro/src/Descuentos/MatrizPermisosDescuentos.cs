/*
 * Holds one user's effective discount permissions, keyed by permission code, together with the
 * role's maximum discount percentage. Lookups never throw: a blank or unknown code yields false or
 * a blocked placeholder. CrearPersonalizada builds a matrix from the catalog, granting every entry
 * to a super administrator or only the listed codes otherwise.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace IxteTro.Descuentos
{
    public sealed class MatrizPermisosDescuentos
    {
        /// <summary>
        /// The dictionary passed in is stored by reference. Later changes made by the caller show
        /// through here, and its key comparer is whatever the caller chose.
        /// </summary>
        private readonly Dictionary<string, PermisoEfectivoDescuento> _permisos;

        public MatrizPermisosDescuentos(
            string nombreUsuario,
            int empresaId,
            bool esSuperAdministrador,
            bool migracionPendiente,
            decimal porcentajeMaximoRol,
            Dictionary<string, PermisoEfectivoDescuento> permisos)
        {
            NombreUsuario         = nombreUsuario ?? string.Empty;
            EmpresaId             = empresaId;
            EsSuperAdministrador  = esSuperAdministrador;
            MigracionPendiente    = migracionPendiente;
            // Clamped to 0–100, so 150 becomes 100 and -5 becomes 0.
            PorcentajeMaximoRol   = Math.Clamp(porcentajeMaximoRol, 0m, 100m);
            // When null is passed, an empty case-insensitive map is used, so every lookup is then
            // denied.
            _permisos             = permisos ?? new Dictionary<string, PermisoEfectivoDescuento>(StringComparer.OrdinalIgnoreCase);
        }

        public string NombreUsuario { get; }
        public int EmpresaId { get; }
        public bool EsSuperAdministrador { get; }
        public bool MigracionPendiente { get; }
        public decimal PorcentajeMaximoRol { get; }

        /// <summary>
        /// The code is trimmed before lookup. It returns true only when an entry exists and that
        /// entry's Permitido is true.
        /// </summary>
        public bool TienePermiso(string codigo)
        {
            if (string.IsNullOrWhiteSpace(codigo))
                return false;

            return _permisos.TryGetValue(codigo.Trim(), out var permiso) && permiso.Permitido;
        }

        /// <summary>
        /// Never returns null. A stored entry comes back as the same instance. An unknown code gets
        /// a new denied object whose Codigo echoes the untrimmed input, with null turned into an
        /// empty string.
        /// </summary>
        public PermisoEfectivoDescuento ObtenerPermiso(string codigo)
        {
            if (!string.IsNullOrWhiteSpace(codigo) && _permisos.TryGetValue(codigo.Trim(), out var p))
                return p;

            return new PermisoEfectivoDescuento
            {
                Codigo        = codigo ?? string.Empty,
                Permitido     = false,
                MotivoBloqueo = "Permiso no autorizado para el usuario actual."
            };
        }

        /// <summary>
        /// Every catalog code gets an entry, and codes in permisosConcedidos that are not in the
        /// catalog are ignored. MigracionPendiente is always false here.
        /// </summary>
        public static MatrizPermisosDescuentos CrearPersonalizada(
            string usuario,
            int empresaId,
            decimal porcentajeMaximoRol,
            bool esSuperAdmin,
            params string[] permisosConcedidos)
        {
            var permisos = new Dictionary<string, PermisoEfectivoDescuento>(StringComparer.OrdinalIgnoreCase);
            // A null params array is treated as empty, so a non-super user ends up with every
            // permission denied.
            var concedidos = new HashSet<string>(permisosConcedidos ?? Array.Empty<string>(), StringComparer.OrdinalIgnoreCase);

            foreach (var def in FacturaDescuentoPermisosCatalogo.Catalogo)
            {
                // Example: esSuperAdmin false with "desc_aplicar" grants DESC_APLICAR only. Each
                // granted entry gets the unclamped porcentajeMaximoRol, so 120 there sits beside a
                // PorcentajeMaximoRol of 100.
                bool permitido = esSuperAdmin || concedidos.Contains(def.Codigo);
                permisos[def.Codigo] = new PermisoEfectivoDescuento
                {
                    Codigo            = def.Codigo,
                    Permitido         = permitido,
                    PorcMaximoDescuento = permitido ? porcentajeMaximoRol : null,
                    MotivoBloqueo     = permitido ? string.Empty : $"Permiso no asignado."
                };
            }

            return new MatrizPermisosDescuentos(
                usuario,
                empresaId,
                esSuperAdmin,
                false,
                porcentajeMaximoRol,
                permisos);
        }
    }
}
