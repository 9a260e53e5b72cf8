/*
 * Holds who is asking and decides what that user may see on the dashboard.
 * ContextoAutorizacionDashboard carries the caller's company, office, employee, cash-register and
 * session data plus an optional menu table. MatrizPermisosDashboard wraps a code-to-permission
 * dictionary built elsewhere and answers yes/no, scope and visible-view questions from it. Each
 * query goes through the same lookup, where a blank or unknown code counts as denied, so anything
 * not listed is refused.
 */
using System;
using System.Data;

namespace IxteTro.Dashboard {
    public sealed class ContextoAutorizacionDashboard {
        public int EmpresaId { get; set; }
        public int OficinaId { get; set; }
        public int EmpleadoId { get; set; }
        public int CajaId { get; set; }
        public int AperturaCajaNo { get; set; }
        public string NombreUsuario { get; set; } = string.Empty;
        public bool EsSuperAdministrador { get; set; }
        public DataTable? DtMenu { get; set; }
    }

    public sealed class PermisoEfectivoDashboard {
        public bool Permitido { get; set; }
        public AlcanceDatosDashboard Alcance { get; set; }
        public string Codigo { get; set; } = string.Empty;
        public string MotivoBloqueo { get; set; } = string.Empty;
    }

    public sealed class MatrizPermisosDashboard {
        /// <summary>
        /// Keyed by permission code; the key comparer is whatever the caller's dictionary uses, and
        /// only the fallback built in the constructor ignores case.
        /// </summary>
        private readonly System.Collections.Generic.Dictionary<string, PermisoEfectivoDashboard> _permisos;

        public MatrizPermisosDashboard(
            string nombreUsuario,
            int empresaId,
            int oficinaId,
            bool esSuperAdministrador,
            bool migracionPendiente,
            System.Collections.Generic.Dictionary<string, PermisoEfectivoDashboard> permisos) {
            NombreUsuario = nombreUsuario ?? string.Empty;
            EmpresaId = empresaId;
            OficinaId = oficinaId;
            EsSuperAdministrador = esSuperAdministrador;
            MigracionPendiente = migracionPendiente;
            _permisos = permisos ?? new System.Collections.Generic.Dictionary<string, PermisoEfectivoDashboard>(System.StringComparer.OrdinalIgnoreCase);
        }

        public string NombreUsuario { get; }
        public int EmpresaId { get; }
        public int OficinaId { get; }
        public bool EsSuperAdministrador { get; }
        public bool MigracionPendiente { get; }

        public bool TienePermiso(string codigo) {
            if (string.IsNullOrWhiteSpace(codigo)) {
                return false;
            }

            // The code is trimmed before lookup, so surrounding spaces still match; a listed entry
            // whose Permitido is false answers false.
            return _permisos.TryGetValue(codigo.Trim(), out PermisoEfectivoDashboard? permiso) && permiso.Permitido;
        }

        public PermisoEfectivoDashboard ObtenerPermiso(string codigo) {
            if (!string.IsNullOrWhiteSpace(codigo) && _permisos.TryGetValue(codigo.Trim(), out PermisoEfectivoDashboard? permiso)) {
                // Returns the stored instance itself, so changes a caller makes to it show up in
                // later queries on this matrix.
                return permiso;
            }

            // A missing code gets a fresh denied record holding the code as passed, untrimmed,
            // instead of null.
            return new PermisoEfectivoDashboard {
                Codigo = codigo ?? string.Empty,
                Permitido = false,
                Alcance = AlcanceDatosDashboard.Ninguno,
                MotivoBloqueo = "Permiso denegado por defecto."
            };
        }

        public AlcanceDatosDashboard ObtenerAlcance(string codigo, AlcanceDatosDashboard porDefecto = AlcanceDatosDashboard.Ninguno) {
            PermisoEfectivoDashboard permiso = ObtenerPermiso(codigo);
            // Denial beats porDefecto: an unlisted or refused code yields Ninguno whatever default
            // is passed, while a permitted entry whose scope is Ninguno yields porDefecto instead.
            if (!permiso.Permitido) {
                return AlcanceDatosDashboard.Ninguno;
            }

            if (permiso.Alcance == AlcanceDatosDashboard.Ninguno) {
                return porDefecto;
            }

            return permiso.Alcance;
        }

        public bool PuedeVerVista(PerfilDashboard perfil) {
            return TienePermiso(DashboardPermisosCatalogo.ObtenerPermisoVista(perfil));
        }

        public System.Collections.Generic.IReadOnlyList<PerfilDashboard> ObtenerVistasAutorizadas() {
            System.Collections.Generic.List<PerfilDashboard> vistas = new System.Collections.Generic.List<PerfilDashboard>();
            // Walks every PerfilDashboard value in the order Enum.GetValues returns them, keeping
            // those whose view permission code resolves to an allowed entry.
            foreach (PerfilDashboard perfil in Enum.GetValues(typeof(PerfilDashboard))) {
                if (PuedeVerVista(perfil)) {
                    vistas.Add(perfil);
                }
            }

            return vistas;
        }
    }
}
