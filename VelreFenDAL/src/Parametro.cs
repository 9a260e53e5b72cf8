namespace VelreFenDAL
{
    /// <summary>
    /// Parámetro de una sentencia o procedimiento almacenado. El nombre puede venir con o sin
    /// '@'; DataDB lo agrega cuando falta. Un valor null se envía como DBNull.
    /// </summary>
    public class Parametro
    {
        #region Propiedades

        /// <summary>Nombre del parámetro, siempre con '@'.</summary>
        public string Nombre { get; }

        /// <summary>Valor del parámetro.</summary>
        public object Valor { get; }

        /// <summary>Indica si el parámetro es de salida (OUTPUT) del procedimiento.</summary>
        public bool EsSalida { get; }

        #endregion

        #region Constructores

        /// <summary>
        /// Crea un parámetro de entrada.
        /// </summary>
        /// <param name="nombre">Nombre, con o sin '@'.</param>
        /// <param name="valor">Valor; null se envía como DBNull.</param>
        public Parametro(string nombre, object valor) : this(nombre, valor, false)
        {
        }

        /// <summary>
        /// Crea un parámetro de entrada o de salida.
        /// </summary>
        /// <param name="nombre">Nombre, con o sin '@'.</param>
        /// <param name="valor">Valor inicial; null se envía como DBNull.</param>
        /// <param name="esSalida">true para un parámetro OUTPUT del procedimiento.</param>
        public Parametro(string nombre, object valor, bool esSalida)
        {
            Nombre = DataDB.NombreParametro(nombre);
            Valor = valor ?? DBNull.Value;
            EsSalida = esSalida;
        }

        #endregion
    }
}
