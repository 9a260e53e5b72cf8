/*
 * Represents a case with its number, title, owner, state, priority, SLA deadlines and status, plus
 * display and summary fields such as the client name, state colors and linked-invoice totals. It
 * is a flat property bag, so SLA state and remaining hours are stored values and nothing here
 * recomputes them from the deadlines. Defaults give a new case the priority "Media", the SLA
 * status "EN_TIEMPO", a fixed color string and a creation time of construction.
 */
using System;

namespace WelneRa;

public partial class Tcasos
{
    public long Caso_Id { get; set; }

    public string Numero_Caso { get; set; } = string.Empty;

    public string Titulo_Caso { get; set; } = string.Empty;

    public int Empresa_Id { get; set; }

    public int Oficina_Id { get; set; }

    public int? Entidad_Id { get; set; }

    public int Estado_Id { get; set; }

    public int? Responsable_Id { get; set; }

    public string? Responsable_Nombre { get; set; }

    /// <summary>
    /// Prioridad is a text default that sits beside a nullable Prioridad_Id; nothing keeps the two
    /// in step.
    /// </summary>
    public string Prioridad { get; set; } = "Media";

    public int? Prioridad_Id { get; set; }

    /// <summary>
    /// Non-nullable but initialized with null!, so it stays null until set, even though the other
    /// text fields here default to empty.
    /// </summary>
    public string Observaciones { get; set; } = null!;

    public string? Modificado_Por { get; set; }

    public DateTime? Fecha_Modificado { get; set; }

    public string Adicionado_Por { get; set; } = string.Empty;

    public DateTime Fecha_Adicionado { get; set; } = DateTime.Now;

    public DateTime? Fecha_Limite_Respuesta { get; set; }

    public DateTime? Fecha_Limite_Resolucion { get; set; }

    public DateTime? Fecha_Primera_Respuesta { get; set; }

    public DateTime? Fecha_Cierre { get; set; }

    /// <summary>
    /// Starts at this literal and only changes when a caller assigns a new value.
    /// </summary>
    public string Estado_SLA { get; set; } = "EN_TIEMPO";

    /// <summary>
    /// HorasRestantesSLA starts at 0 and is never derived from the deadline dates here.
    /// </summary>
    public int HorasRestantesSLA { get; set; }             
    /// <summary>
    /// These display strings use null!, so each is null on a new instance until it is filled in.
    /// </summary>
    public string NombreCliente { get; set; } = null!;    
    public string NombreEstado { get; set; } = null!;     
    public string ColorHexEstado { get; set; } = null!;       
    public string CodigoTipoEstado { get; set; } = null!;    

    public string ColorHexPrioridad { get; set; } = "#3B82F6"; 
    /// <summary>
    /// TotalBalancePendiente and CantidadFacturasVinculadas are stored summaries that start at 0;
    /// nothing here sums them from Tcaso_Ventas.
    /// </summary>
    public decimal TotalBalancePendiente { get; set; }         
    public int CantidadFacturasVinculadas { get; set; }      
}
