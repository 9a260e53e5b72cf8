using System.Collections.Concurrent;
using VelreFenDAL;
using System;
using System.Collections.Generic;
using System.Data;

namespace DralaZo.Servicios
{
    /// <summary>
    /// Servicio estático de cache dinámico para catálogos empresariales.
    /// Optimiza la carga y formateo de listas maestras previniendo doble búsqueda a base de datos.
    /// </summary>
    public static class CatalogCacheService
    {
        // Almacenamiento subyaciente compartiendo acceso seguro por subprocesos
        private static readonly ConcurrentDictionary<string, CatalogoCacheEntry> _cacheCatalogos = new ConcurrentDictionary<string, CatalogoCacheEntry>(StringComparer.OrdinalIgnoreCase);

        // Tiempo de vida (TTL) default para el catálogo en memoria (30 Minutos -> 1800 segundos)
        private static readonly TimeSpan _ttlDefault = TimeSpan.FromMinutes(30);

        /// <summary>
        /// Holds the table as fetched. Callers only ever receive copies, so this stored table is
        /// never handed out.
        /// </summary>
        private class CatalogoCacheEntry
        {
            public DataTable Datos { get; set; }
            public DateTime FechaCreacion { get; set; }
        }

        /// <summary>
        /// Obtiene un catálogo desde caché en memoria; si está expirado o no existe, lo descarga desde la DB
        /// </summary>
        public static DataTable ObtenerCatalogo(DataDB db, string nombreTabla, int limite = -1, List<string> filtros = null, int empresaId = 0)
        {
            // A blank name returns an empty table and touches neither the cache nor the database.
            if (string.IsNullOrWhiteSpace(nombreTabla)) return new DataTable();

            // Identificador de la cache (NombreTabla + EmpresaID + Limite + Filtros)
            int targetEmpresaId = empresaId > 0 ? empresaId : (db?.EMPRESA_ID ?? 1);
            // Filter order matters: ["A","B"] and ["B","A"] make different keys. A null list and
            // an empty list both give "" and share an entry.
            string keyFiltros = filtros != null ? string.Join("|", filtros) : "";
            // The company falls back to db's EMPRESA_ID, or to 1 when db is null. Example: "
            // clientes ", company 3, limit -1, filters ["X","Y"] gives "CLIENTES_E3_L-1_X|Y".
            string cacheKey = $"{nombreTabla.Trim().ToUpperInvariant()}_E{targetEmpresaId}_L{limite}_{keyFiltros}";

            // Expiry is checked only on read, so a stale entry stays in memory until its key is
            // requested again or Invalidar runs.
            if (_cacheCatalogos.TryGetValue(cacheKey, out var cachedData))
            {
                // Evaluar si la cache ya expiró por tiempo de vida
                if ((DateTime.UtcNow - cachedData.FechaCreacion) < _ttlDefault)
                {
                    // Devolviendo una COPIA defensiva para aislar modificaciones en memoria
                    return cachedData.Datos.Copy();
                }
                else
                {
                    // Eliminando datos expirados
                    _cacheCatalogos.TryRemove(cacheKey, out _);
                }
            }

            // Si no está en memoria o es obsoleta, descargar desde la base de datos
            try
            {
                var conn = db ?? DataDB.GetInstance("");
                // Two callers that miss at the same moment both query the database, and the later
                // write wins.
                DataTable result = conn.GetAll(nombreTabla, limite, filtros);

                // A null result is not cached and exceptions are swallowed. Both end as an empty
                // table that looks the same as a real empty catalog.
                if (result != null)
                {
                    _cacheCatalogos[cacheKey] = new CatalogoCacheEntry
                    {
                        Datos = result,
                        FechaCreacion = DateTime.UtcNow
                    };

                    return result.Copy();
                }
            }
            catch (Exception)
            {
                // Degradación silenciosa
            }

            return new DataTable();
        }

        /// <summary>
        /// Invalida explícitamente la memoria caché de un catálogo guardado.
        /// Libera RAM inmediatamente y fuerza la descarga fresca en la siguiente llamada.
        /// </summary>
        public static void Invalidar(string nombreTabla = null)
        {
            if (string.IsNullOrWhiteSpace(nombreTabla))
            {
                // Limpiar todo el cache del sistema
                _cacheCatalogos.Clear();
                return;
            }

            // Limpiar todas las combinaciones guardadas para esa tabla específica (múltiples Empresas, etc.)
            string prefix = nombreTabla.Trim().ToUpperInvariant();
            // The prefix match is loose: invalidating "CLIENTE" also drops "CLIENTES" entries.
            // Keys is a snapshot, so removing entries inside this loop is allowed.
            foreach (var key in _cacheCatalogos.Keys)
            {
                if (key.StartsWith(prefix, StringComparison.OrdinalIgnoreCase))
                {
                    _cacheCatalogos.TryRemove(key, out _);
                }
            }
        }
    }
}
