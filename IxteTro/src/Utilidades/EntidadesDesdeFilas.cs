using System.Data;
using System.Globalization;
using System.Reflection;

namespace IxteTro.Utilidades
{
    /// <summary>
    /// Convierte filas de consulta en entidades de WelneRa: cada propiedad escribible toma la
    /// columna de su mismo nombre (sin distinguir mayúsculas); las columnas sin propiedad y los
    /// DBNull se ignoran.
    /// </summary>
    internal static class EntidadesDesdeFilas
    {
        internal static T Leer<T>(DataRow fila) where T : new()
        {
            var entidad = new T();
            foreach (var p in typeof(T).GetProperties(BindingFlags.Public | BindingFlags.Instance).Where(p => p.CanWrite))
            {
                int i = fila.Table.Columns.IndexOf(p.Name);
                if (i < 0 || fila[i] == DBNull.Value) continue;
                var destino = Nullable.GetUnderlyingType(p.PropertyType) ?? p.PropertyType;
                object valor = fila[i];
                p.SetValue(entidad, destino.IsEnum ? Enum.ToObject(destino, valor) : Convert.ChangeType(valor, destino, CultureInfo.InvariantCulture));
            }
            return entidad;
        }

        internal static List<T> Lista<T>(DataTable? dt) where T : new()
            => dt == null ? new List<T>() : dt.Rows.Cast<DataRow>().Select(Leer<T>).ToList();
    }
}
