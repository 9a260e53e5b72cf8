/*
 * Holds one case status whose initializers give a bare new instance Empresa_Id 1, Orden 1,
 * EsActivo true, empty Codigo and Nombre, and "SYSTEM" as Adicionado_Por.
 */
using System;

namespace WelneRa
{
    public class Testado_Caso
    {
        public int Estado_Id { get; set; }
        public int Empresa_Id { get; set; } = 1;
        public string Codigo { get; set; } = string.Empty;
        public string Nombre { get; set; } = string.Empty;
        public string? Descripcion { get; set; }
        public int Tipo_Estado_Id { get; set; }
        public string ColorHex { get; set; } = "#3B82F6";
        public int Orden { get; set; } = 1;
        public bool EsActivo { get; set; } = true;
        public string Adicionado_Por { get; set; } = "SYSTEM";
        /// <summary>
        /// DateTime.Now is read in local time each time an instance is built, so each instance
        /// carries its own creation time.
        /// </summary>
        public DateTime Fecha_Adicionado { get; set; } = DateTime.Now;
        public string? Modificado_Por { get; set; }
        public DateTime? Fecha_Modificado { get; set; }
    }
}
