using System;

namespace WelneRa
{
    /// <summary>
    /// Describes one system module: its Modulo_Id, Codigo, Carpeta, active flag, an optional menu
    /// position and audit stamps.
    /// </summary>
    public class Tsistema_Modulos
    {
        public int Unico { get; set; }
        public int Modulo_Id { get; set; }
        public string Codigo { get; set; }
        public string Carpeta { get; set; }
        public bool Esactivo { get; set; }
        public string Adicionado_Por { get; set; }
        public DateTime Fecha_Adicionado { get; set; }
        public string Modificado_Por { get; set; }
        public DateTime? Fecha_Modificado { get; set; }
        /// <summary>
        /// Nullable, so a module can have no position in the menu order.
        /// </summary>
        public int? No_Orden_Menu { get; set; }
    }
}
