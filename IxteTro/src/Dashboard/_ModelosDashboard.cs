/*
 * Permission levels are numbered 1 to 4, and data scopes 0 to 6.
 */
namespace IxteTro.Dashboard;

public enum NivelPermisoDashboard { Vista = 1, KPI, Seccion, Alcance }

public enum AlcanceDatosDashboard { Ninguno, Propio, Caja, Asignado, Oficina, Empresa, Global }
