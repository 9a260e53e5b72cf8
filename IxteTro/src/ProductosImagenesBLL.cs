/*
 * Reads product images from the database: all active images of a product asynchronously, or only
 * the first one synchronously. Both run the same two-parameter query through Consultar and turn
 * each row into a Tclasificador_Productos_Imagenes with Mapear, which also decides how null
 * columns are represented.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Threading;
using System.Threading.Tasks;
using VelreFenDAL;
using WelneRa;

namespace IxteTro
{
    /// <summary>
    /// Imágenes de los productos (TCLASIFICADOR_PRODUCTOS_IMAGENES).
    /// </summary>
    public class ProductosImagenesBLL
    {
        private readonly DataDB _db;

        public ProductosImagenesBLL(DataDB db)
        {
            // A null db fails here rather than at the first query.
            _db = db ?? throw new ArgumentNullException(nameof(db));
        }

        /// <summary>Imágenes activas del producto, la más antigua primero.</summary>
        public Task<List<Tclasificador_Productos_Imagenes>> ObtenerImagenesProductoAsync(int empresaId, int productoId, CancellationToken cancellationToken)
        {
            // The blocking GetSQL call runs on a thread-pool thread. Cancellation counts only
            // before the query starts; a query already running is not interrupted.
            return Task.Run(() =>
            {
                cancellationToken.ThrowIfCancellationRequested();
                // ISNULL(EsActivo, 1) counts a null flag as active, and rows come back in
                // ascending Unico order.
                var dt = Consultar("SELECT * FROM TCLASIFICADOR_PRODUCTOS_IMAGENES WHERE Empresa_Id = @EmpresaId AND Producto_Id = @ProductoId AND ISNULL(EsActivo, 1) = 1 ORDER BY Unico",
                    empresaId, productoId);
                var lista = new List<Tclasificador_Productos_Imagenes>(dt.Rows.Count);
                foreach (DataRow r in dt.Rows) lista.Add(Mapear(r));
                return lista;
            }, cancellationToken);
        }

        /// <summary>La imagen principal (la primera activa) del producto, o null si no tiene.</summary>
        public Tclasificador_Productos_Imagenes? ObtenerImagen(int empresaId, int productoId)
        {
            // Same filter and order as the list query, so this returns the first item that list
            // would hold.
            var dt = Consultar("SELECT TOP 1 * FROM TCLASIFICADOR_PRODUCTOS_IMAGENES WHERE Empresa_Id = @EmpresaId AND Producto_Id = @ProductoId AND ISNULL(EsActivo, 1) = 1 ORDER BY Unico",
                empresaId, productoId);
            return dt.Rows.Count > 0 ? Mapear(dt.Rows[0]) : null;
        }

        private DataTable Consultar(string sql, int empresaId, int productoId)
        {
            return _db.GetSQL(sql, new List<Parametro>
            {
                new Parametro("@EmpresaId", empresaId),
                new Parametro("@ProductoId", productoId)
            });
        }

        /// <summary>
        /// Unico, Empresa_Id and Producto_Id must be non-null, since Convert.ToInt32 throws on
        /// DBNull. A null EsActivo maps to true, matching the SQL filter. A null Fecha_Adicionado
        /// becomes DateTime.MinValue, while a null Fecha_Modificado stays null.
        /// </summary>
        private static Tclasificador_Productos_Imagenes Mapear(DataRow r)
        {
            return new Tclasificador_Productos_Imagenes
            {
                Unico = Convert.ToInt32(r["Unico"]),
                Empresa_Id = Convert.ToInt32(r["Empresa_Id"]),
                Producto_Id = Convert.ToInt32(r["Producto_Id"]),
                Imagen = r["Imagen"] as byte[],
                Nombre_Archivo = r["Nombre_Archivo"] as string,
                Tipo_Contenido = r["Tipo_Contenido"] as string,
                EsActivo = r["EsActivo"] == DBNull.Value || Convert.ToBoolean(r["EsActivo"]),
                Adicionado_Por = r["Adicionado_Por"] as string,
                Fecha_Adicionado = r["Fecha_Adicionado"] == DBNull.Value ? DateTime.MinValue : Convert.ToDateTime(r["Fecha_Adicionado"]),
                Modificado_Por = r["Modificado_Por"] as string,
                Fecha_Modificado = r["Fecha_Modificado"] == DBNull.Value ? null : Convert.ToDateTime(r["Fecha_Modificado"])
            };
        }
    }
}
