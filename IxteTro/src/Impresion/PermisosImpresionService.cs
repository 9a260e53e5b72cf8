/*
 * Holds a user's resolved print permissions for one company and answers lookups by permission
 * code. MatrizPermisosImpresion wraps the dictionary of PermisoEfectivoImpresion entries passed to
 * its constructor. Lookups trim the code and treat anything missing as denied.
 */
using System;
using System.Collections.Generic;
using VelreFenDAL;
using VelreFenDAL.Interfaces;
using VelreFenDAL.Logging;

namespace IxteTro.Impresion
{
    public sealed class PermisoEfectivoImpresion
    {
        public string Codigo { get; set; } = string.Empty;
        public bool Permitido { get; set; }
        public string MotivoBloqueo { get; set; } = string.Empty;
    }

    public sealed class MatrizPermisosImpresion
    {
        private readonly Dictionary<string, PermisoEfectivoImpresion> _permisos;

        public MatrizPermisosImpresion(
            string nombreUsuario,
            int empresaId,
            bool esSuperAdministrador,
            bool migracionPendiente,
            Dictionary<string, PermisoEfectivoImpresion> permisos)
        {
            NombreUsuario = nombreUsuario ?? string.Empty;
            EmpresaId = empresaId;
            EsSuperAdministrador = esSuperAdministrador;
            MigracionPendiente = migracionPendiente;
            // A supplied dictionary is used as given, so its own comparer decides case
            // sensitivity. Only the null fallback is certain to be case-insensitive.
            _permisos = permisos ?? new Dictionary<string, PermisoEfectivoImpresion>(StringComparer.OrdinalIgnoreCase);
        }

        public string NombreUsuario { get; }
        public int EmpresaId { get; }
        public bool EsSuperAdministrador { get; }
        public bool MigracionPendiente { get; }
        public IReadOnlyCollection<PermisoEfectivoImpresion> Todos => _permisos.Values;

        /// <summary>
        /// True only for a non-blank code found with Permitido set. EsSuperAdministrador is not
        /// consulted here.
        /// </summary>
        public bool TienePermiso(string codigo)
        {
            return !string.IsNullOrWhiteSpace(codigo) &&
                   _permisos.TryGetValue(codigo.Trim(), out var item) &&
                   item.Permitido;
        }

        public PermisoEfectivoImpresion ObtenerPermiso(string codigo)
        {
            // Never returns null: an unknown or blank code yields a new denied entry carrying the
            // untrimmed code.
            return !string.IsNullOrWhiteSpace(codigo) && _permisos.TryGetValue(codigo.Trim(), out var item)
                ? item
                : new PermisoEfectivoImpresion
                {
                    Codigo = codigo ?? string.Empty,
                    Permitido = false,
                    MotivoBloqueo = "Permiso denegado por defecto."
                };
        }
    }

    public sealed class RolEmpresaDTO
    {
        public int RolId { get; set; }
        public string Nombre { get; set; } = string.Empty;

        /// <summary>
        /// Displays the id, a dash and the name, for example "3 - Caja".
        /// </summary>
        public override string ToString() => $"{RolId} - {Nombre}";
    }
}
