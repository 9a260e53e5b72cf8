/*
 * Holds one row with four nullable timestamps that stay null until set: Fecha_Generado,
 * Cierre_Iniciado, Fecha_Cierre and Fecha_Modificado. The creator property is named
 * Adiccionado_Por, and code that matches properties by name must use that exact spelling.
 */
using System;

namespace WelneRa
{    public class Tsistema_Procesos_Control
    {

        public int Unico { get; set; }
        public DateTime Fecha { get; set; }
        public string? Estatus_Id { get; set; }
        public string? Estatus { get; set; }
        public string Adiccionado_Por { get; set; }
        public DateTime Fecha_Adicionado { get; set; }
        public DateTime? Fecha_Generado { get; set; }
        public string? Generado_Por { get; set; }
        public DateTime? Cierre_Iniciado { get; set; }
        public DateTime? Fecha_Cierre { get; set; }
        public string Modificado_Por { get; set; }
        public DateTime? Fecha_Modificado { get; set; }

    }
}
