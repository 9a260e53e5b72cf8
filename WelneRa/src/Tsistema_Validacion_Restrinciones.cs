/*
 * Holds one restriction message tied to an Entidad_Id, with Codigo, Titulo and Mensaje as
 * non-nullable strings. Solicitud_Id is a nullable long, wider than the int ids beside it.
 * Aprobado_Por, Valor, Nombre and Cedularnc may be null.
 */
using System;

namespace WelneRa
{
    public class Tsistema_Validacion_Restrinciones
    {
        public int Unico { get; set; }
        public int Entidad_Id { get; set; }
        public string Mensaje { get; set; }
        public long ? Solicitud_Id { get; set; }
        public string Identificadortemp { get; set; }
        public string Adicionado_Por { get; set; }
        public DateTime Fecha_Adicionado { get; set; }
        public string Modificado_Por { get; set; }
        public DateTime? Fecha_Modificado { get; set; }
        public string Codigo { get; set; }
        public string? Aprobado_Por { get; set; }
        public string Titulo { get; set; }
        public int? Valor { get; set; }
        public string? Nombre { get; set; }
        public string? Cedularnc { get; set; }
    }
}
