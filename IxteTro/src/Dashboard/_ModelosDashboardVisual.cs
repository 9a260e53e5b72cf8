/*
 * KPI display states, including failure and denial, plus notice categories; both start at 0.
 */
namespace IxteTro.Dashboard;

public enum EstadoVisualKPI
{
    Normal,
    Positivo,
    Advertencia,
    Critico,
    SinInformacion,
    ErrorConsulta,
    PermisoDenegado
}

public enum CategoriaAvisoDashboard
{
    General,
    Personal,
    Operativo,
    FacturacionServicio,
    Administrativo
}
