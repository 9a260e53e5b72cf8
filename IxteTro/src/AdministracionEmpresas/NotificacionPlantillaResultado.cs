/*
 * Holds the texts built for one billing notification. Unset alert level is INFO, and unset text
 * fields are empty rather than null.
 */
namespace IxteTro.AdministracionEmpresas
{
    public sealed class NotificacionPlantillaResultado
    {
        public string TipoAlerta { get; set; } = "INFO";
        public string Titulo { get; set; } = string.Empty;
        public string Detalle { get; set; } = string.Empty;
        public string AsuntoEmail { get; set; } = string.Empty;
        public string CuerpoEmail { get; set; } = string.Empty;
    }
}
