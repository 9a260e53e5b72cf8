using System.Windows.Forms;

namespace DralaZo.Utilidades
{
    /// <summary>
    /// Información específica para cada parámetro del sistema.
    /// </summary>
    public class ParametroInfo
    {
        /// <summary>
        /// Variable del sistema (ej: "v_Art√≠culo_Codigo_Automatico")
        /// </summary>
        public string Variable { get; set; }

        /// <summary>
        /// M√≥dulo al que pertenece (ej: "Art√≠culos", "Ventas", "Compras")
        /// </summary>
        public string Modulo { get; set; }

        /// <summary>
        /// T√≠tulo amigable que se mostrar√° en la interfaz
        /// </summary>
        public string TituloAmigable { get; set; }

        /// <summary>
        /// Descripci√≥n t√©cnica del par√°metro
        /// </summary>
        public string Descripcion { get; set; }

        /// <summary>
        /// Instrucciones para el usuario final
        /// </summary>
        public string InstruccionUsuario { get; set; }

        /// <summary>
        /// Valor por defecto del par√°metro
        /// </summary>
        public string ValorPorDefecto { get; set; }

        /// <summary>
        /// Constructor con valor por defecto para inicializaci√≥n r√°pida
        /// </summary>
        public ParametroInfo(string variable, string modulo, string tituloAmigable, string descripcion, string instruccionUsuario, string valorPorDefecto = "0")
        {
            // Values are stored exactly as passed, with no null or empty checks.
            Variable = variable;
            Modulo = modulo;
            TituloAmigable = tituloAmigable;
            Descripcion = descripcion;
            InstruccionUsuario = instruccionUsuario;
            // If the last argument is omitted, the default is the text "0". It is kept as a string
            // whatever type the parameter holds.
            ValorPorDefecto = valorPorDefecto;
        }
    }
}
