/*
 * Describes one dashboard permission: its code, the view and section it belongs to, its level, an
 * optional parent, its data scope options, the forms it depends on, its order and whether it is
 * sensitive. All properties are init-only, and RutaJerarquica joins the formatted view, section
 * and name into a readable path.
 */
using System;
using System.Collections.Generic;

namespace IxteTro.Dashboard
{
    public sealed class DefinicionPermisoDashboard
    {
        public string Codigo { get; init; } = string.Empty;
        public string VistaCodigo { get; init; } = string.Empty;
        public string SeccionCodigo { get; init; } = string.Empty;
        public string Nombre { get; init; } = string.Empty;
        public string Descripcion { get; init; } = string.Empty;
        public NivelPermisoDashboard Nivel { get; init; }
        public string PermisoPadre { get; init; }
        public bool SoportaAlcance { get; init; }
        public AlcanceDatosDashboard AlcanceDefecto { get; init; }
        public IReadOnlyList<AlcanceDatosDashboard> AlcancesPermitidos { get; init; } = Array.Empty<AlcanceDatosDashboard>();
        public IReadOnlyList<string> FormulariosDependencia { get; init; } = Array.Empty<string>();
        public int Orden { get; init; }
        public bool EsSensible { get; init; }

        /// <summary>
        /// Produces "view -&gt; section -&gt; name", with view and section passed through the
        /// catalog's formatting helpers.
        /// </summary>
        public string RutaJerarquica => $"{DashboardPermisosCatalogo.FormatearVista(VistaCodigo)} -> {DashboardPermisosCatalogo.FormatearSeccion(SeccionCodigo)} -> {Nombre}";
    }
}
