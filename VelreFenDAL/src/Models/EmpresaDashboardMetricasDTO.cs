namespace VelreFenDAL.Models
{
    /// <summary>
    /// Indicadores del tablero de administración de empresas, como tipo de retorno de la capa de
    /// datos. Las métricas las define la clase derivada IxteTro.AdministracionEmpresas.EmpresaDashboardMetricasDTO.
    /// </summary>
    public class EmpresaDashboardMetricasDTO
    {
    }
}
