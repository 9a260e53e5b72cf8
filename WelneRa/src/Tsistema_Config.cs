/*
 * Holds configuration values (Email_Autor, Logo, Background) with audit stamps. Its strings have
 * no initializer and start null.
 */
using System;

namespace WelneRa
{
    public class Tsistema_Config
    {
        public int Unico { get; set; }
        public string Email_Autor { get; set; }
        public string Logo { get; set; }
        public string Background { get; set; }
        public string Adicionado_Por { get; set; }
        public DateTime Fecha_Adicionado { get; set; }
        public string Modificado_Por { get; set; }
        public DateTime? Fecha_Modificado { get; set; }
    }
}
