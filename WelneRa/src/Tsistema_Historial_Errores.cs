/*
 * Records one logged error: its type, Nombre_Sp and Linea_No, a message, a code and a description,
 * with who added it and when.
 */
using System;

namespace WelneRa
{
    public class Tsistema_Historial_Errores
    {
        public int Unico { get; set; }
        public int? Tipo_Error { get; set; }
        public string Nombre_Sp { get; set; }
        public int? Linea_No { get; set; }
        public string Mensaje { get; set; }
        public string Codigo { get; set; }
        public string Descripcion { get; set; }
        public string Adicionado_Por { get; set; }
        public DateTime? Fecha_Adicionado { get; set; }
        /// <summary>
        /// Nullable, so an entry may be linked to nothing.
        /// </summary>
        public int? Identificador_Id { get; set; }
    }
}
