/*
 * Holds a single flat record of auto-properties with no behavior: Unico defaults to 0 and every
 * other member is nullable, so Aplica has three states and null must not be read as false.
 */
using System;
namespace WelneRa
{
    public class Ttemporal_Roles_X_Usuarios
    {
       public int Unico { get; set; }
       public string? Identificadortemp { get; set; }
       public int? Rol_Id { get; set; }
       public string? Nombre_Rol { get; set; }
       public string? Nombre_Usuario { get; set; }
       public bool? Aplica { get; set; }
       public string? Adicionado_Por { get; set; }
       public System.DateTime? Fecha_Adicionado { get; set; }
       public string? Modificado_Por { get; set; }
       public System.DateTime? Fecha_Modificado { get; set; }
    }
}
