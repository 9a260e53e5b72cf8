using System.Data;
using System.Globalization;

namespace DralaZo.Controles
{
    /// <summary>
    /// Lectura y escritura del campo enlazado de un control VelreFen (DSData, NombreTabla,
    /// CampoData), común a todos los controles de captura.
    /// </summary>
    internal static class EnlaceDatos
    {
        /// <summary>La tabla NombreTabla de ds, o la primera si NombreTabla está en blanco.</summary>
        internal static DataTable? Tabla(DataSet? ds, string? nombreTabla)
        {
            if (ds == null || ds.Tables.Count == 0) return null;
            if (string.IsNullOrWhiteSpace(nombreTabla)) return ds.Tables[0];
            return ds.Tables.Contains(nombreTabla) ? ds.Tables[nombreTabla] : null;
        }

        /// <summary>
        /// True y el valor de la celda (null si es DBNull) cuando la tabla, la fila y la columna
        /// existen.
        /// </summary>
        internal static bool Leer(DataSet? ds, string? nombreTabla, string? campo, int posicion, out object? valor)
        {
            valor = null;
            DataTable? dt = Tabla(ds, nombreTabla);
            if (dt == null || string.IsNullOrWhiteSpace(campo) || !dt.Columns.Contains(campo) || dt.Rows.Count <= posicion) return false;
            object v = dt.Rows[posicion][campo];
            valor = v == DBNull.Value ? null : v;
            return true;
        }

        /// <summary>
        /// Escribe el valor en la celda, convertido al tipo de la columna (texto vacío en una
        /// columna no textual queda como DBNull). Sin tabla, fila o columna enlazada no hace nada.
        /// </summary>
        internal static void Escribir(DataSet? ds, string? nombreTabla, string? campo, int posicion, object? valor)
        {
            DataTable? dt = Tabla(ds, nombreTabla);
            if (dt == null || string.IsNullOrWhiteSpace(campo) || !dt.Columns.Contains(campo) || dt.Rows.Count <= posicion) return;
            DataColumn col = dt.Columns[campo];
            object nuevo = Convertir(valor, col.DataType);
            DataRow fila = dt.Rows[posicion];
            if (!Equals(fila[col], nuevo)) fila[col] = nuevo;
        }

        internal static object Convertir(object? valor, Type tipo)
        {
            if (valor == null || valor == DBNull.Value) return DBNull.Value;
            if (tipo.IsInstanceOfType(valor)) return valor;
            if (tipo == typeof(string)) return Convert.ToString(valor, CultureInfo.CurrentCulture) ?? "";

            string texto = Convert.ToString(valor, CultureInfo.CurrentCulture)?.Trim() ?? "";
            if (valor is string && texto.Length == 0) return DBNull.Value;

            if (tipo == typeof(bool))
            {
                string t = texto.ToUpperInvariant();
                return t == "1" || t == "TRUE" || t == "S" || t == "SI" || t == "Y";
            }
            if (tipo == typeof(DateTime))
            {
                return valor is DateTime ? valor : DateTime.Parse(texto, CultureInfo.CurrentCulture);
            }
            if (tipo == typeof(Guid)) return Guid.Parse(texto);
            if (valor is string)
            {
                // Los números se muestran con separador de miles ("1,234.50").
                decimal d = decimal.Parse(texto, NumberStyles.Number | NumberStyles.AllowCurrencySymbol, CultureInfo.CurrentCulture);
                return Convert.ChangeType(d, tipo, CultureInfo.InvariantCulture);
            }
            return Convert.ChangeType(valor, tipo, CultureInfo.InvariantCulture);
        }
    }
}
