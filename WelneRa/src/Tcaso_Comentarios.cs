/*
 * Stores one comment on a case. Its strings start empty and its timestamp starts at construction
 * time, so a new instance is never null in those fields.
 */
using System;

namespace WelneRa;

public partial class Tcaso_Comentarios
{
    public long Comentario_Id { get; set; }

    public long Caso_Id { get; set; }

    public int Empresa_Id { get; set; }                     

    public string Usuario { get; set; } = string.Empty;     

    public DateTime Fecha_Hora { get; set; } = DateTime.Now; 

    public string Comentario { get; set; } = string.Empty;  
}
