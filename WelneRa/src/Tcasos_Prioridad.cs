/*
 * Defines a case priority for a company with a code, a name, a display color, a sort order and an
 * active flag.
 */
using System;

namespace WelneRa;

public partial class Tcasos_Prioridad
{
    public int Unico { get; set; }

    public int Prioridad_Id { get; set; }

    /// <summary>
    /// Empresa_Id defaults to 1 and Orden defaults to 1, so new priorities tie on sort order until
    /// callers set it.
    /// </summary>
    public int Empresa_Id { get; set; } = 1;                
    public string Codigo { get; set; } = string.Empty;      
    public string Nombre { get; set; } = string.Empty;      
    public string ColorHex { get; set; } = "#3B82F6";       
    public int Orden { get; set; } = 1;                     
    /// <summary>
    /// Defaults to true, so a newly built priority is active.
    /// </summary>
    public bool EsActivo { get; set; } = true;              

    /// <summary>
    /// Starts null despite the non-nullable type.
    /// </summary>
    public string Adicionado_Por { get; set; } = null!;

    public DateTime Fecha_Adicionado { get; set; }

    public string? Modificado_Por { get; set; }

    public DateTime? Fecha_Modificado { get; set; }
}
