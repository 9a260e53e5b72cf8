/*
 * Data carriers that a dashboard fills and displays: profile texts, a list of KPI cards, breakdown
 * rows, a critical-stock count, recent activity lines and quick-access tiles. Colors are nullable
 * System.Drawing.Color values so that "unset" can be told apart from any real color. Compatibility
 * properties map older names onto the current ones, and the collections start empty rather than
 * null.
 */
using System.Collections.Generic;
using System.Drawing;

namespace IxteTro.Dashboard
{
    public class DashboardKPIDTO
    {
        public string Titulo { get; set; } = string.Empty;
        public string Valor { get; set; } = string.Empty;
        public string TextoTendencia { get; set; } = string.Empty;
        public int TipoTendencia { get; set; }
        /// <summary>
        /// The default icon is a class-name string, while ItemDesgloseDTO uses a literal bullet
        /// character instead.
        /// </summary>
        public string IconChar { get; set; } = "ri-dashboard-line";
        /// <summary>
        /// A null value means no color has been chosen.
        /// </summary>
        public Color? ColorIcono { get; set; }
        public string FormularioDestino { get; set; } = string.Empty;
    }

    public class ItemDesgloseDTO
    {
        public string Icono { get; set; } = "•";
        public string Etiqueta { get; set; } = string.Empty;
        public string Valor { get; set; } = string.Empty;
        public Color? ColorValor { get; set; }
    }

    public class DashboardTileDTO
    {
        public string Titulo { get; set; } = string.Empty;
        public string Subtexto { get; set; } = string.Empty;
        public string Formulario { get; set; } = string.Empty;
        public string IconName { get; set; } = "ri-apps-line";

        // Compatibility Aliases for legacy code compilation
        public string TextoPrincipal { get => Titulo; set => Titulo = value; }
        /// <summary>
        /// The alias reads and writes the same backing property, so setting either name changes
        /// both.
        /// </summary>
        public string FormularioDestino { get => Formulario; set => Formulario = value; }
        public string Icono { get => IconName; set => IconName = value; }
    }

    public class DashboardMetricasDTO
    {
        /// <summary>
        /// The defaults describe the Gerencial profile. Changing PerfilActivo does not update the
        /// three texts that follow.
        /// </summary>
        public PerfilDashboard PerfilActivo { get; set; } = PerfilDashboard.Gerencial;
        public string NombrePerfil { get; set; } = "Gerencial y Directivo";
        public string BadgePerfil { get; set; } = "👔 GERENCIAL";
        public string DescripcionPerfil { get; set; } = "Visión consolidada de ventas, cobranzas y compromisos";

        public List<DashboardKPIDTO> KPIs { get; set; } = new List<DashboardKPIDTO>();

        // Compatibility Aliases for legacy KPI1..KPI5 mappings
        public DashboardKPIDTO KPI1 => KPIs != null && KPIs.Count > 0 ? KPIs[0] : null;
        /// <summary>
        /// Each KPIn property is read-only and takes its item by position, returning null when the
        /// list is null or too short. For example, with three KPIs, KPI4 and KPI5 are null.
        /// </summary>
        public DashboardKPIDTO KPI2 => KPIs != null && KPIs.Count > 1 ? KPIs[1] : null;
        public DashboardKPIDTO KPI3 => KPIs != null && KPIs.Count > 2 ? KPIs[2] : null;
        public DashboardKPIDTO KPI4 => KPIs != null && KPIs.Count > 3 ? KPIs[3] : null;
        public DashboardKPIDTO KPI5 => KPIs != null && KPIs.Count > 4 ? KPIs[4] : null;

        public string TituloDesglose { get; set; } = "RESUMEN EJECUTIVO";
        public string IconoDesglose { get; set; } = "📊";

        /// <summary>
        /// Starts empty, so callers can add items without a null check.
        /// </summary>
        public List<ItemDesgloseDTO> DesgloseItems { get; set; } = new List<ItemDesgloseDTO>();

        public int StockCriticoCount { get; set; }
        public List<string> ActividadesRecientes { get; set; } = new List<string>();

        public List<DashboardTileDTO> AccesosRapidos { get; set; } = new List<DashboardTileDTO>();
    }
}
