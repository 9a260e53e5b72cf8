/*
 * Holds one dated comment row carrying Taller_Recepcion_id and Empresa_Id, an Esnulo flag and a
 * nullable Fechadeleted. On a new instance Esnulo is false and Fechadeleted is null.
 */
using System;

namespace WelneRa
{
    public class Ttaller_Detalles
    {
        public int Unico { get; set; }
        public string Taller_Recepcion_id { get; set; }
        public DateTime Fecha { get; set; }
        public string? Comentario { get; set; }
        public string Adicionado_Por { get; set; }
        public DateTime Fecha_Adicionado { get; set; }
        public string? Modificado_Por { get; set; }
        public DateTime? Fecha_Modificado { get; set; }
        public int Empresa_Id { get; set; }
        public bool Esnulo { get; set; }
        public DateTime? Fechadeleted { get; set; }
    }
}
