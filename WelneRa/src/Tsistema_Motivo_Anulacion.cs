/*
 * Holds one row with Motivo_Id and Descripcion. Unlike Tsistema_Monedas, Fecha_Adicionado is
 * nullable here, so an unset creation date reads null rather than DateTime.MinValue.
 */
using System;

namespace WelneRa
{
    public class Tsistema_Motivo_Anulacion
    {

        public int Unico { get; set; }
        public int Motivo_Id { get; set; }
        public string Descripcion { get; set; }
        public bool Esactivo { get; set; }
        public string? Adicionado_Por { get; set; }
        public DateTime? Fecha_Adicionado { get; set; }
        public string? Modificado_Por { get; set; }
        public DateTime? Fecha_Modificado { get; set; }

    }
}
