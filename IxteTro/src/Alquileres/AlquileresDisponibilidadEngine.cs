using System.Data;
using VelreFenDAL;
using VelreFenDAL.Interfaces;

namespace IxteTro.Alquileres;

/// <summary>
/// Disponibilidad de unidades físicas y ocupación por fechas (calendario).
/// Un alquiler ocupa sus unidades desde Fecha_Inicio hasta Fecha_Fin mientras no esté en
/// borrador, cancelado, devuelto o cerrado.
/// </summary>
public class AlquileresDisponibilidadEngine
{
    /// <summary>Condición SQL (alias A) de los alquileres que ocupan sus unidades.</summary>
    internal const string FiltroOcupa = "A.Estado_Id NOT IN ('Borrador', 'Cancelado', 'Anulado', 'Devuelto', 'Liquidado', 'Cerrado') AND ISNULL(A.EsNulo, 0) = 0";

    private readonly IDataBD _db;

    public AlquileresDisponibilidadEngine(IDataBD db)
    {
        _db = db;
    }

    /// <summary>
    /// Verifica que la unidad esté activa, no bloqueada ni en mantenimiento y libre de otros
    /// alquileres que se solapen con [inicio, fin). El alquiler <paramref name="alquilerIdExcluir"/>
    /// (el que se está editando) no cuenta como conflicto.
    /// </summary>
    public bool ValidarDisponibilidadUnidad(int empresaId, int unidadId, DateTime inicio, DateTime fin, out string mensaje, int alquilerIdExcluir = 0)
    {
        mensaje = string.Empty;
        var p = new List<Parametro>
        {
            new Parametro("@EmpresaId", empresaId),
            new Parametro("@UnidadId", unidadId),
            new Parametro("@Excluir", alquilerIdExcluir),
            new Parametro("@Inicio", inicio),
            new Parametro("@Fin", fin)
        };

        DataTable unidad = _db.GetSQL("SELECT Codigo_Interno, Estado_Disponibilidad, EsActivo FROM TALQUILERES_UNIDADES WHERE Empresa_Id = @EmpresaId AND Unidad_Id = @UnidadId", p);
        if (unidad == null || unidad.Rows.Count == 0)
        {
            mensaje = $"La unidad #{unidadId} no existe en el catálogo de unidades de alquiler.";
            return false;
        }
        string codigo = unidad.Rows[0]["Codigo_Interno"]?.ToString() ?? unidadId.ToString();
        string estado = unidad.Rows[0]["Estado_Disponibilidad"]?.ToString() ?? "Disponible";
        if (!Convert.ToBoolean(unidad.Rows[0]["EsActivo"]) || estado == "En_Mantenimiento" || estado == "Bloqueado" || estado == "Baja")
        {
            mensaje = $"La unidad {codigo} no está disponible para alquiler (estado: {estado.Replace("_", " ")}).";
            return false;
        }

        DataTable choque = _db.GetSQL($@"
            SELECT TOP 1 A.Numero, A.Nombre_Cliente, A.Fecha_Inicio, A.Fecha_Fin
            FROM TALQUILERES_DETALLES D
            INNER JOIN TALQUILERES A ON A.Empresa_Id = D.Empresa_Id AND A.Alquiler_Id = D.Alquiler_Id
            WHERE D.Empresa_Id = @EmpresaId AND D.Unidad_Id = @UnidadId AND A.Alquiler_Id <> @Excluir
              AND {FiltroOcupa}
              AND A.Fecha_Inicio < @Fin AND A.Fecha_Fin > @Inicio
            ORDER BY A.Fecha_Inicio", p);
        if (choque != null && choque.Rows.Count > 0)
        {
            DataRow r = choque.Rows[0];
            mensaje = $"La unidad {codigo} no está disponible: ya está comprometida en el alquiler {r["Numero"]} ({r["Nombre_Cliente"]}) " +
                      $"del {Convert.ToDateTime(r["Fecha_Inicio"]):dd/MM/yyyy hh:mm tt} al {Convert.ToDateTime(r["Fecha_Fin"]):dd/MM/yyyy hh:mm tt}.";
            return false;
        }
        return true;
    }

    /// <summary>
    /// Reservas y alquileres que se solapan con el rango, una fila por artículo (las líneas de
    /// extensión no ocupan un artículo aparte), para el calendario de ocupación.
    /// </summary>
    public DataTable ObtenerEventosCalendario(int empresaId, DateTime desde, DateTime hasta)
    {
        return _db.GetSQL(@"
            SELECT A.Alquiler_Id, D.Detalle_Id, A.Numero, A.Nombre_Cliente, D.Producto_Id, D.Descripcion AS Producto_Descripcion,
                   D.Unidad_Id, ISNULL(U.Codigo_Interno, D.Codigo) AS Unidad_Codigo, A.Fecha_Inicio, A.Fecha_Fin, A.Estado_Id
            FROM TALQUILERES A
            INNER JOIN TALQUILERES_DETALLES D ON D.Empresa_Id = A.Empresa_Id AND D.Alquiler_Id = A.Alquiler_Id
            LEFT JOIN TALQUILERES_UNIDADES U ON U.Empresa_Id = D.Empresa_Id AND U.Unidad_Id = D.Unidad_Id
            WHERE A.Empresa_Id = @EmpresaId AND A.Estado_Id NOT IN ('Cancelado', 'Anulado') AND ISNULL(A.EsNulo, 0) = 0 AND D.Estado_Linea <> 'Extension'
              AND A.Fecha_Inicio <= @Hasta AND A.Fecha_Fin >= @Desde
            ORDER BY A.Fecha_Inicio, A.Alquiler_Id, D.Detalle_Id",
            new List<Parametro>
            {
                new Parametro("@EmpresaId", empresaId),
                new Parametro("@Desde", desde),
                new Parametro("@Hasta", hasta)
            });
    }
}
