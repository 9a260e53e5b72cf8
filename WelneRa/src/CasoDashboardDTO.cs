/*
 * Carries case-dashboard figures that the caller fills in: counts by state, creation counts, a
 * pending amount, SLA counts and a percentage, plus three breakdown lists for charts. No property
 * is computed here, so the caller must set totals and percentages that agree with each other.
 */
namespace WelneRa
{
    public class CasoDashboardDTO
    {
        // Resumen por estado
        public int CasosActivos { get; set; }
        public int CasosCerrados { get; set; }
        public int CasosEnPausa { get; set; }
        public int CasosEscalados { get; set; }

        // Creados
        public int CreadosHoy { get; set; }
        public int CreadosEsteMes { get; set; }

        // Montos
        public decimal TotalMontoPendienteCasos { get; set; }

        // SLA
        public int CasosSLAPorVencer { get; set; }
        public int CasosSLAVencidos { get; set; }
        public int CasosSLACumplidos { get; set; }
        /// <summary>
        /// Stored as given, not derived from the three SLA counts above it.
        /// </summary>
        public decimal PorcentajeCumplimientoSLA { get; set; }

        // Distribuciones para gráficas
        public List<CasoPorEstadoItem> DesglosePorEstado { get; set; } = new();
        /// <summary>
        /// These lists and the one above start empty rather than null, so callers can add to them
        /// or iterate them without a null check.
        /// </summary>
        public List<CasoPorPrioridadItem> DesglosePorPrioridad { get; set; } = new();
        public List<CasoPorResponsableItem> DesglosePorResponsable { get; set; } = new();
    }

    public class CasoPorEstadoItem
    {
        public string Estado { get; set; } = string.Empty;
        public int Cantidad { get; set; }
        /// <summary>
        /// Items left unset keep this default color string.
        /// </summary>
        public string ColorHex { get; set; } = "#3B82F6";
    }

    public class CasoPorPrioridadItem
    {
        public string Prioridad { get; set; } = string.Empty;
        public int Cantidad { get; set; }
        public decimal Porcentaje { get; set; }
        public string ColorHex { get; set; } = "#3B82F6";
    }

    public class CasoPorResponsableItem
    {
        public string Responsable { get; set; } = string.Empty;
        public int Cantidad { get; set; }
    }
}
