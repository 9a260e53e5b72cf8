using System.Collections.Generic;

namespace IxteTro.Dashboard
{
    public class DashboardMetricasDTO
    {
        // --- PERFIL Y ESTADO ---
        public PerfilDashboard PerfilActivo { get; set; } = PerfilDashboard.Gerencial;
        /// <summary>
        /// Defaults to true, so a new instance counts as authorized until something sets it to
        /// false.
        /// </summary>
        public bool Autorizado { get; set; } = true;
        public string MensajeEstado { get; set; } = string.Empty;
        public AlcanceDatosDashboard AlcanceVista { get; set; }

        // --- TEXTOS Y BADGES DE PERFIL ---
        public string NombrePerfil { get; set; } = "Gerencial y Directivo";
        /// <summary>
        /// These defaults match the Gerencial profile. Changing PerfilActivo does not update the
        /// profile texts.
        /// </summary>
        public string BadgePerfil { get; set; } = "GERENCIAL";
        public string DescripcionPerfil { get; set; } = "Visión consolidada de ventas, cobranzas y compromisos";

        // --- KPIs DINÁMICOS ---
        // El BLL inyecta aquí exactamente la lista de tarjetas que debe renderizar la vista
        public List<DashboardKPIDTO> KPIs { get; set; } = new List<DashboardKPIDTO>();

        // --- ALIAS PARA MANTENER EL HTML LIMPIO ---
        public DashboardKPIDTO KPI1 => KPIs != null && KPIs.Count > 0 ? KPIs[0] : null;
        /// <summary>
        /// Each alias returns null instead of throwing when KPIs is null or has too few cards. For
        /// example, with three cards, KPI4 and KPI5 are null. Cards after the fifth have no alias.
        /// </summary>
        public DashboardKPIDTO KPI2 => KPIs != null && KPIs.Count > 1 ? KPIs[1] : null;
        public DashboardKPIDTO KPI3 => KPIs != null && KPIs.Count > 2 ? KPIs[2] : null;
        public DashboardKPIDTO KPI4 => KPIs != null && KPIs.Count > 3 ? KPIs[3] : null;
        public DashboardKPIDTO KPI5 => KPIs != null && KPIs.Count > 4 ? KPIs[4] : null;

        // --- BANDERAS DE NAVEGACIÓN DE SECCIONES ---
        public bool MostrarAccesosRapidos { get; set; } = true;
        public bool MostrarDesglose { get; set; } = true;
        public bool MostrarActividadReciente { get; set; } = true;
        public bool MostrarFavoritos { get; set; } = true;
        public bool MostrarAvisos { get; set; } = true;
        public bool PermiteNavegarDetalle { get; set; } = true;

        // --- PANEL DESGLOSE Y AUDITORIA ---
        public string TituloDesglose { get; set; } = "RESUMEN EJECUTIVO";
        public string IconoDesglose { get; set; } = "RESUMEN";
        public List<ItemDesgloseDTO> DesgloseItems { get; set; } = new List<ItemDesgloseDTO>();

        public List<string> ActividadesRecientes { get; set; } = new List<string>();

        public int StockCriticoCount { get; set; }

        // Snapshots de gobernanza: parámetros con los que se autorizó la vista
        public int? StockCriticoAutorizado { get; set; }
        /// <summary>
        /// Nullable, unlike StockCriticoCount, so an unset snapshot stays distinct from zero.
        /// </summary>
        public int? DiasUltimoCierreAutorizado { get; set; }

        public List<DashboardTileDTO> AccesosRapidos { get; set; } = new List<DashboardTileDTO>();
    }
}
