/*
 * Data carriers for dashboard display: KPI cards, breakdown rows and navigation tiles. Their text
 * properties start as empty strings and their icons have defaults. They hold no logic beyond the
 * tile's alias properties.
 */
using System.Drawing;

namespace IxteTro.Dashboard
{
    /// <summary>
    /// One KPI card. AlcanceAplicado and TieneError report the scope used for the value and whether
    /// loading it failed.
    /// </summary>
    public class DashboardKPIDTO
    {
        public string PermisoCodigo { get; set; } = string.Empty;
        public string Titulo { get; set; } = string.Empty;
        public string Valor { get; set; } = string.Empty;
        public string TextoTendencia { get; set; } = string.Empty;
        public int TipoTendencia { get; set; }
        public bool PermiteNavegar { get; set; } = true;
        public string IconChar { get; set; } = "ri-dashboard-line";
        public string FormularioDestino { get; set; } = string.Empty;
        public EstadoVisualKPI EstadoVisual { get; set; } = EstadoVisualKPI.Normal;
        public AlcanceDatosDashboard AlcanceAplicado { get; set; } = AlcanceDatosDashboard.Ninguno;
        public bool TieneError { get; set; }
        public Color? ColorIcono { get; set; }
    }

    /// <summary>
    /// One breakdown line, with its own visual state and an optional value colour.
    /// </summary>
    public class ItemDesgloseDTO
    {
        public string PermisoCodigo { get; set; } = string.Empty;
        public string Icono { get; set; } = "•";
        public string Etiqueta { get; set; } = string.Empty;
        public string Valor { get; set; } = string.Empty;
        public EstadoVisualKPI EstadoVisual { get; set; } = EstadoVisualKPI.Normal;
        public Color? ColorValor { get; set; }
    }

    /// <summary>
    /// One navigation tile to a form. The permission string names the required module.
    /// </summary>
    public class DashboardTileDTO
    {
        public string Titulo { get; set; } = string.Empty;
        public string Subtexto { get; set; } = string.Empty;
        public string Formulario { get; set; } = string.Empty;
        public string PermisoModuloRequerido { get; set; } = string.Empty;
        public string IconName { get; set; } = "ri-apps-line";

        // Compatibilidad con componentes de tile previos
        public string TextoPrincipal { get => Titulo; set => Titulo = value; }
        /// <summary>
        /// Like TextoPrincipal, these aliases read and write Formulario and IconName, so a value
        /// set through either name shows under both.
        /// </summary>
        public string FormularioDestino { get => Formulario; set => Formulario = value; }
        public string Icono { get => IconName; set => IconName = value; }
    }
}
