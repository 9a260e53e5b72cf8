/*
 * Plain data holder for a rentals dashboard: settable integer counts and decimal totals, with no
 * validation or calculation of its own.
 */
namespace IxteTro.Alquileres;

public class AlquilerDashboardKPIs
{
    public int AlquileresActivos { get; set; }
    public int EntregasHoy { get; set; }
    public int DevolucionesHoy { get; set; }
    public int AlquileresAtrasados { get; set; }
    public int ReservasProximas { get; set; }
    public int TotalUnidadesAlquiladas { get; set; }
    public int TotalUnidadesDisponibles { get; set; }
    /// <summary>
    /// The amounts below are decimal, not int like the counts above.
    /// </summary>
    public decimal TotalIngresosMes { get; set; }
    public decimal TotalDepositosRetenidos { get; set; }
}
