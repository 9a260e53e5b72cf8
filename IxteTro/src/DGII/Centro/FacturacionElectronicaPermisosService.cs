/*
 * Holds one user's resolved ECF permissions for a company and answers lookups by permission code.
 * Any code that is missing, blank or not marked Permitido is denied.
 */
using System;
using System.Collections.Generic;

namespace IxteTro.DGII.Centro
{
    /// <summary>
    /// One resolved permission; MotivoBloqueo holds the reason text for a denial.
    /// </summary>
    public sealed class PermisoEfectivoECF
    {
        public string Codigo { get; set; } = string.Empty;
        public bool Permitido { get; set; }
        public string MotivoBloqueo { get; set; } = string.Empty;
    }

    public sealed class MatrizPermisosECF
    {
        private readonly Dictionary<string, PermisoEfectivoECF> _permisos;

        public MatrizPermisosECF(
            string nombreUsuario,
            int empresaId,
            bool esSuperAdministrador,
            bool migracionPendiente,
            Dictionary<string, PermisoEfectivoECF> permisos)
        {
            NombreUsuario = nombreUsuario ?? string.Empty;
            EmpresaId = empresaId;
            EsSuperAdministrador = esSuperAdministrador;
            MigracionPendiente = migracionPendiente;
            // The caller's dictionary is kept as given, so its own comparer decides whether
            // lookups ignore case. Only the fallback empty dictionary ignores case.
            _permisos = permisos
                ?? new Dictionary<string, PermisoEfectivoECF>(StringComparer.OrdinalIgnoreCase);
        }

        public string NombreUsuario { get; }
        public int EmpresaId { get; }
        public bool EsSuperAdministrador { get; }
        public bool MigracionPendiente { get; }

        public bool TienePermiso(string codigo)
        {
            if (string.IsNullOrWhiteSpace(codigo))
            {
                return false;
            }
            // The code is trimmed before lookup. An unknown code and a present but disallowed one
            // both return false.
            return _permisos.TryGetValue(codigo.Trim(), out PermisoEfectivoECF permiso) && permiso.Permitido;
        }

        public PermisoEfectivoECF ObtenerPermiso(string codigo)
        {
            if (!string.IsNullOrWhiteSpace(codigo) && _permisos.TryGetValue(codigo.Trim(), out PermisoEfectivoECF permiso))
            {
                return permiso;
            }
            // A blank or unknown code gets a new denied entry that repeats the given code, so the
            // result is never null.
            return new PermisoEfectivoECF
            {
                Codigo = codigo ?? string.Empty,
                Permitido = false,
                MotivoBloqueo = "Permiso denegado por defecto."
            };
        }

        public IReadOnlyCollection<PermisoEfectivoECF> Todos => _permisos.Values;
    }
}
