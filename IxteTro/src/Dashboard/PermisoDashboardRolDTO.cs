/*
 * Describes one dashboard permission as shown when editing a role. It holds catalog metadata
 * (view, section, parent, allowed scopes, dependent forms, order, sensitivity), the role's current
 * grant and scope, and the values loaded before editing. TieneCambios compares the current values
 * against the loaded ones, so edited rows can be told apart from untouched ones.
 */
using System;
using System.Collections.Generic;

namespace IxteTro.Dashboard {
    public sealed class PermisoDashboardRolDTO {
        public string PermisoCodigo { get; set; } = string.Empty;
        public string VistaCodigo { get; set; } = string.Empty;
        public string VistaNombre { get; set; } = string.Empty;
        public string SeccionCodigo { get; set; } = string.Empty;
        public string SeccionNombre { get; set; } = string.Empty;
        public string Nombre { get; set; } = string.Empty;
        public string Descripcion { get; set; } = string.Empty;
        public NivelPermisoDashboard Nivel { get; init; }
        public string? PermisoPadre { get; set; }
        public bool SoportaAlcance { get; set; }
        public IReadOnlyList<AlcanceDatosDashboard> AlcancesPermitidos { get; set; } = Array.Empty<AlcanceDatosDashboard>();
        public AlcanceDatosDashboard AlcanceDefecto { get; set; }
        public IReadOnlyList<string> FormulariosDependencia { get; set; } = Array.Empty<string>();
        public int Orden { get; set; }
        public bool EsSensible { get; set; }
        public bool Permitido { get; set; }
        public AlcanceDatosDashboard AlcanceDatos { get; set; }
        public bool PermitidoOriginal { get; set; }
        public AlcanceDatosDashboard AlcanceOriginal { get; set; }

        /// <summary>
        /// A scope change counts only while the permission is granted. With Permitido and
        /// PermitidoOriginal both false, moving AlcanceDatos away from AlcanceOriginal still gives
        /// false, while flipping Permitido alone gives true.
        /// </summary>
        public bool TieneCambios =>
            Permitido != PermitidoOriginal ||
            NormalizarAlcanceEfectivo(Permitido, AlcanceDatos) != NormalizarAlcanceEfectivo(PermitidoOriginal, AlcanceOriginal);

        private static AlcanceDatosDashboard NormalizarAlcanceEfectivo(bool permitido, AlcanceDatosDashboard alcance) {
            return permitido ? alcance : AlcanceDatosDashboard.Ninguno;
        }
    }
}
