using System.Data;

namespace IxteTro.AdministracionEmpresas;

/// <summary>
/// Quién opera el módulo de administración de empresas: usuario, empresa y oficina de la sesión,
/// sus opciones de menú y la estación. Actual es el contexto de la sesión cuando el llamador no
/// pasa uno.
/// </summary>
public class ContextoAdminEmpresas
{
    /// <summary>Contexto de la sesión en curso (null hasta que la sesión lo asigna).</summary>
    public static ContextoAdminEmpresas? Actual { get; set; }

    public string NombreUsuario { get; set; } = string.Empty;
    public int EmpresaId { get; set; }
    public int OficinaId { get; set; }
    public DataTable? DtMenu { get; set; }
    public bool EsSuperAdministrador { get; set; }
    public string EstacionPC { get; set; } = Environment.MachineName;

    /// <summary>Identificador que enlaza las filas de auditoría de una misma operación.</summary>
    public string CorrelacionId { get; set; } = Guid.NewGuid().ToString("N");
}
