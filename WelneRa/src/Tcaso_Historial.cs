/*
 * Logs one change to a case: the action, the old and new state ids and owners, the old and new
 * values, and the state names, with a timestamp taken at construction.
 */
using System;

namespace WelneRa;

public partial class Tcaso_Historial
{
    public long Historial_Id { get; set; }

    public long Caso_Id { get; set; }

    public int Empresa_Id { get; set; }                     

    public string Usuario { get; set; } = string.Empty;

    public DateTime Fecha_Hora { get; set; } = DateTime.Now;

    public string Accion { get; set; } = string.Empty;      

    /// <summary>
    /// Both state ids are nullable, so an entry can record an action that does not change state.
    /// </summary>
    public int? Estado_Anterior_Id { get; set; }

    public int? Estado_Nuevo_Id { get; set; }

    /// <summary>
    /// These before-and-after strings are all optional, so a history entry can carry only the
    /// fields that changed.
    /// </summary>
    public string? Responsable_Anterior { get; set; }       
    public string? Responsable_Nuevo { get; set; }         
    public string? Comentario { get; set; }                 
    public string? Valor_Anterior { get; set; }             
    public string? Valor_Nuevo { get; set; }                

    /// <summary>
    /// NombreEstadoAnterior and NombreEstadoNuevo are plain strings kept apart from the ids;
    /// nothing here resolves one from the other.
    /// </summary>
    public string? NombreEstadoAnterior { get; set; }       
    public string? NombreEstadoNuevo { get; set; }          
}
