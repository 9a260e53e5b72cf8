using System.Data;
using System.Reflection;
using VelreFenDAL;
using VelreFenDAL.Interfaces;

namespace IxteTro.Alquileres;

/// <summary>
/// Acceso a datos compartido por el BLL de alquileres y sus motores: secuencias, inserción y
/// lectura de las entidades Talquileres* (una columna por propiedad) e historial de estados.
/// </summary>
internal static class AlquileresDatos
{
    #region Secuencias

    /// <summary>
    /// Siguiente identificador (MAX + 1) de <paramref name="campo"/> dentro de la empresa.
    /// Tabla y campo son constantes del código, nunca datos del usuario.
    /// </summary>
    internal static int SiguienteId(IDataBD db, string tabla, string campo, int empresaId)
    {
        DataTable dt = db.GetSQL($"SELECT ISNULL(MAX({campo}), 0) + 1 AS Siguiente FROM {tabla} WHERE Empresa_Id = @EmpresaId",
            new List<Parametro> { new Parametro("@EmpresaId", empresaId) });
        return dt != null && dt.Rows.Count > 0 ? Convert.ToInt32(dt.Rows[0][0]) : 1;
    }

    #endregion

    #region Entidades

    /// <summary>
    /// Inserta la entidad en su tabla con una columna por propiedad pública; Unico es identidad y
    /// no se envía. Los valores nulos viajan como DBNull.
    /// </summary>
    internal static int Insertar(IDataBD db, string tabla, object entidad)
    {
        var props = entidad.GetType().GetProperties(BindingFlags.Public | BindingFlags.Instance).Where(p => p.Name != "Unico").ToList();
        string sql = $"INSERT INTO {tabla} ({string.Join(", ", props.Select(p => p.Name))}) VALUES ({string.Join(", ", props.Select(p => "@" + p.Name))})";
        return db.EjecutarSQL(sql, props.Select(p => new Parametro("@" + p.Name, p.GetValue(entidad) ?? DBNull.Value)).ToList());
    }

    /// <summary>
    /// Convierte las filas en entidades copiando cada columna a la propiedad del mismo nombre;
    /// las columnas sin propiedad y los DBNull se ignoran.
    /// </summary>
    internal static List<T> Mapear<T>(DataTable? dt) where T : new() => Utilidades.EntidadesDesdeFilas.Lista<T>(dt);

    /// <summary>Encabezado del alquiler o null si no existe en la empresa.</summary>
    internal static WelneRa.Talquileres? ObtenerAlquiler(IDataBD db, int empresaId, int alquilerId)
    {
        return Mapear<WelneRa.Talquileres>(db.GetSQL("SELECT * FROM TALQUILERES WHERE Empresa_Id = @EmpresaId AND Alquiler_Id = @AlquilerId",
            ParametrosAlquiler(empresaId, alquilerId))).FirstOrDefault();
    }

    /// <summary>Líneas del alquiler en el orden en que se registraron.</summary>
    internal static List<WelneRa.Talquileres_Detalles> ObtenerDetalles(IDataBD db, int empresaId, int alquilerId)
    {
        return Mapear<WelneRa.Talquileres_Detalles>(db.GetSQL("SELECT * FROM TALQUILERES_DETALLES WHERE Empresa_Id = @EmpresaId AND Alquiler_Id = @AlquilerId ORDER BY Detalle_Id",
            ParametrosAlquiler(empresaId, alquilerId)));
    }

    internal static List<Parametro> ParametrosAlquiler(int empresaId, int alquilerId) => new List<Parametro>
    {
        new Parametro("@EmpresaId", empresaId),
        new Parametro("@AlquilerId", alquilerId)
    };

    #endregion

    #region Estados

    /// <summary>
    /// Cambia el estado del alquiler (cuando <paramref name="estadoNuevo"/> difiere del actual) y
    /// deja la traza en TALQUILERES_HISTORIAL_ESTADOS con la observación dada.
    /// </summary>
    internal static void CambiarEstado(IDataBD db, WelneRa.Talquileres alquiler, string estadoNuevo, string usuario, string observaciones)
    {
        if (alquiler.Estado_Id != estadoNuevo)
        {
            var p = ParametrosAlquiler(alquiler.Empresa_Id, alquiler.Alquiler_Id);
            p.Add(new Parametro("@Estado", estadoNuevo));
            p.Add(new Parametro("@Usuario", usuario));
            p.Add(new Parametro("@Ahora", DateTime.Now));
            db.EjecutarSQL("UPDATE TALQUILERES SET Estado_Id = @Estado, Modificado_Por = @Usuario, Fecha_Modificado = @Ahora WHERE Empresa_Id = @EmpresaId AND Alquiler_Id = @AlquilerId", p);
        }
        Insertar(db, "TALQUILERES_HISTORIAL_ESTADOS", new WelneRa.Talquileres_Historial_Estados
        {
            Historial_Id = SiguienteId(db, "TALQUILERES_HISTORIAL_ESTADOS", "Historial_Id", alquiler.Empresa_Id),
            Alquiler_Id = alquiler.Alquiler_Id,
            Empresa_Id = alquiler.Empresa_Id,
            Estado_Anterior = alquiler.Estado_Id,
            Estado_Nuevo = estadoNuevo,
            Fecha_Cambio = DateTime.Now,
            Usuario_Id = usuario,
            Observaciones = observaciones
        });
        alquiler.Estado_Id = estadoNuevo;
    }

    #endregion
}
