/*
 * Keeps product image lists in a process-wide, least-recently-used cache keyed by EmpresaId and
 * ProductoId, bounded both by entry count and by total image bytes. ObtenerImagenesAsync is the
 * main path: it serves a hit through TryGet, or on a miss runs the given loader or the database
 * query, then stores the result through Set. Every read or write of the map, list and byte total
 * happens under one lock, and eviction always drops from the least recently used end.
 * SessionContext exposes the global ErpInfoSistema values and loads the company logo once on first
 * access. WinFormsReportService shows an RDLC preview form as a modal dialog.
 */
using VelreFenDAL;
using IxteTro;
using DralaZo.Forms;
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace DralaZo.Servicios
{
    /// <summary>
    /// Immutable image record whose constructor replaces null bytes with an empty array, a null
    /// file name with an empty string, and a null or blank content type with image/jpeg.
    /// </summary>
    public sealed class ProductoImagenItem
    {
        public int Unico { get; }
        public int EmpresaId { get; }
        public int ProductoId { get; }
        public byte[] Bytes { get; }
        public string NombreArchivo { get; }
        public string TipoContenido { get; }

        public ProductoImagenItem(int unico, int empresaId, int productoId, byte[] bytes, string nombreArchivo = "", string tipoContenido = "image/jpeg")
        {
            Unico = unico;
            EmpresaId = empresaId;
            ProductoId = productoId;
            Bytes = bytes ?? Array.Empty<byte>();
            NombreArchivo = nombreArchivo ?? string.Empty;
            TipoContenido = string.IsNullOrWhiteSpace(tipoContenido) ? "image/jpeg" : tipoContenido;
        }
    }

    public static class ProductoImagenCacheService
    {
        /// <summary>
        /// Guards _map, _lruList, _totalBytes and both limits, so every public member takes this
        /// lock before touching them.
        /// </summary>
        private static readonly object _sync = new object();
        /// <summary>
        /// Maps each key straight to its node in _lruList, so a hit can move the node to the front
        /// without searching the list.
        /// </summary>
        private static readonly Dictionary<CacheKey, LinkedListNode<CacheEntry>> _map = new Dictionary<CacheKey, LinkedListNode<CacheEntry>>();
        /// <summary>
        /// Front is the most recently used entry and the tail is the next to be evicted; it always
        /// holds the same entries as _map.
        /// </summary>
        private static readonly LinkedList<CacheEntry> _lruList = new LinkedList<CacheEntry>();

        public const int DefaultMaxCachedProducts = 60;
        /// <summary>
        /// 32 MiB, summed over the Bytes lengths of all cached images.
        /// </summary>
        public const long DefaultMaxTotalBytes = 32L * 1024L * 1024L;

        private static int _maxCachedProducts = DefaultMaxCachedProducts;
        private static long _maxTotalBytes = DefaultMaxTotalBytes;
        /// <summary>
        /// Running sum of ByteSize over all entries, kept in step on every insert, replace,
        /// invalidate and eviction.
        /// </summary>
        private static long _totalBytes = 0L;

        public static int Count
        {
            get
            {
                lock (_sync)
                {
                    return _map.Count;
                }
            }
        }

        public static long TotalBytes
        {
            get
            {
                lock (_sync)
                {
                    return _totalBytes;
                }
            }
        }

        public static int MaxCachedProducts
        {
            get
            {
                lock (_sync)
                {
                    return _maxCachedProducts;
                }
            }
        }

        public static long MaxTotalBytes
        {
            get
            {
                lock (_sync)
                {
                    return _maxTotalBytes;
                }
            }
        }

        /// <summary>
        /// Arguments are checked before taking the lock; lowering either limit evicts at once
        /// instead of waiting for the next Set.
        /// </summary>
        public static void ConfigureLimits(int maxProducts, long maxTotalBytes)
        {
            if (maxProducts <= 0)
            {
                throw new ArgumentOutOfRangeException(nameof(maxProducts));
            }

            if (maxTotalBytes <= 0)
            {
                throw new ArgumentOutOfRangeException(nameof(maxTotalBytes));
            }

            lock (_sync)
            {
                _maxCachedProducts = maxProducts;
                _maxTotalBytes = maxTotalBytes;
                EvictIfNeededLocked();
            }
        }

        public static void ResetDefaultLimits()
        {
            ConfigureLimits(DefaultMaxCachedProducts, DefaultMaxTotalBytes);
        }

        /// <summary>
        /// Non-positive ids are never cached, so they miss at once. A hit counts as a use: the node
        /// moves to the front and so is the last to be evicted.
        /// </summary>
        public static bool TryGet(int empresaId, int productoId, out IReadOnlyList<ProductoImagenItem> imagenes)
        {
            imagenes = null;
            if (empresaId <= 0 || productoId <= 0)
            {
                return false;
            }

            CacheKey key = new CacheKey(empresaId, productoId);
            lock (_sync)
            {
                if (_map.TryGetValue(key, out LinkedListNode<CacheEntry> node))
                {
                    _lruList.Remove(node);
                    _lruList.AddFirst(node);
                    // Hands back the stored array itself, so every caller of a hit shares the same
                    // list instance.
                    imagenes = node.Value.Imagenes;
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// Stores a copy of the list with null items removed and size equal to the sum of the image
        /// byte lengths; a null list is stored as an empty one.
        /// </summary>
        public static void Set(int empresaId, int productoId, IReadOnlyList<ProductoImagenItem> imagenes)
        {
            if (empresaId <= 0 || productoId <= 0)
            {
                return;
            }

            IReadOnlyList<ProductoImagenItem> items = imagenes?.Where(i => i != null).ToArray() ?? Array.Empty<ProductoImagenItem>();
            long byteSize = 0;
            for (int i = 0; i < items.Count; i++)
            {
                byteSize += (items[i].Bytes?.Length ?? 0);
            }

            CacheKey key = new CacheKey(empresaId, productoId);
            lock (_sync)
            {
                // Any older entry for the key is removed first, so a replace never counts its
                // bytes twice.
                if (_map.TryGetValue(key, out LinkedListNode<CacheEntry> existing))
                {
                    _totalBytes -= existing.Value.ByteSize;
                    _lruList.Remove(existing);
                    _map.Remove(key);
                }

                // A list larger than the whole byte budget is not stored. The old entry is already
                // gone, so the key ends up absent; for example, 40 MiB of images under the 32 MiB
                // default leaves nothing cached.
                if (byteSize > _maxTotalBytes)
                {
                    return;
                }

                LinkedListNode<CacheEntry> fresh = new LinkedListNode<CacheEntry>(new CacheEntry(key, items, byteSize));
                _lruList.AddFirst(fresh);
                _map[key] = fresh;
                _totalBytes += byteSize;
                // The new entry sits at the front and alone fits both limits, since the count
                // limit is at least one and its size is within the byte limit; eviction therefore
                // stops before reaching it.
                EvictIfNeededLocked();
            }
        }

        /// <summary>
        /// Neither lookup nor load holds the lock, so concurrent misses for the same key may each
        /// run the loader, and the later Set replaces the earlier entry.
        /// </summary>
        public static async Task<IReadOnlyList<ProductoImagenItem>> ObtenerImagenesAsync(
            int empresaId,
            int productoId,
            Func<int, int, CancellationToken, Task<IReadOnlyList<ProductoImagenItem>>> loader = null,
            CancellationToken cancellationToken = default)
        {
            if (empresaId <= 0 || productoId <= 0)
            {
                return Array.Empty<ProductoImagenItem>();
            }

            // Cancellation is checked before the lookup and again after the load, so a request
            // cancelled during the load throws and stores nothing.
            cancellationToken.ThrowIfCancellationRequested();

            if (TryGet(empresaId, productoId, out IReadOnlyList<ProductoImagenItem> cached))
            {
                return cached;
            }

            IReadOnlyList<ProductoImagenItem> loaded;
            if (loader != null)
            {
                loaded = await loader(empresaId, productoId, cancellationToken).ConfigureAwait(false);
            }
            else
            {
                loaded = await CargarDesdeBdAsync(empresaId, productoId, cancellationToken).ConfigureAwait(false);
            }

            cancellationToken.ThrowIfCancellationRequested();
            // A null load result is cached as an empty list, so later calls hit instead of loading
            // again.
            IReadOnlyList<ProductoImagenItem> finalList = loaded ?? Array.Empty<ProductoImagenItem>();
            Set(empresaId, productoId, finalList);
            return finalList;
        }

        /// <summary>
        /// Reads the image rows through ProductosImagenesBLL on the shared DataDB instance and
        /// turns them into cache items.
        /// </summary>
        private static async Task<IReadOnlyList<ProductoImagenItem>> CargarDesdeBdAsync(int empresaId, int productoId, CancellationToken cancellationToken)
        {
            DataDB db = DataDB.GetInstance("");
            ProductosImagenesBLL imagenesBll = new ProductosImagenesBLL(db);
            List<WelneRa.Tclasificador_Productos_Imagenes> dbList = await imagenesBll.ObtenerImagenesProductoAsync(empresaId, productoId, cancellationToken).ConfigureAwait(false);
            if (dbList == null || dbList.Count == 0)
            {
                return Array.Empty<ProductoImagenItem>();
            }

            List<ProductoImagenItem> items = new List<ProductoImagenItem>(dbList.Count);
            foreach (WelneRa.Tclasificador_Productos_Imagenes row in dbList)
            {
                // Rows with no image bytes are skipped, so the result can be shorter than the row
                // list, or empty.
                if (row == null || row.Imagen == null || row.Imagen.Length == 0)
                {
                    continue;
                }

                // Row ids that are zero or negative fall back to the requested ids, so each item
                // carries a positive EmpresaId and ProductoId.
                items.Add(new ProductoImagenItem(row.Unico,
                    row.Empresa_Id > 0 ? row.Empresa_Id : empresaId,
                    row.Producto_Id > 0 ? row.Producto_Id : productoId,
                    row.Imagen,
                    row.Nombre_Archivo,
                    row.Tipo_Contenido));
            }

            return items;
        }

        /// <summary>
        /// Removes one entry and subtracts its bytes; a missing key or non-positive id does
        /// nothing.
        /// </summary>
        public static void Invalidate(int empresaId, int productoId)
        {
            if (empresaId <= 0 || productoId <= 0)
            {
                return;
            }

            CacheKey key = new CacheKey(empresaId, productoId);
            lock (_sync)
            {
                if (_map.TryGetValue(key, out LinkedListNode<CacheEntry> entry))
                {
                    _totalBytes -= entry.Value.ByteSize;
                    _lruList.Remove(entry);
                    _map.Remove(key);
                }
            }
        }

        public static void InvalidateEmpresa(int empresaId)
        {
            if (empresaId <= 0)
            {
                return;
            }

            lock (_sync)
            {
                // Keys are copied into a list first because removing from _map while enumerating
                // its Keys would throw.
                List<CacheKey> keys = _map.Keys.Where(k => k.EmpresaId == empresaId).ToList();
                foreach (CacheKey key in keys)
                {
                    if (_map.TryGetValue(key, out LinkedListNode<CacheEntry> node))
                    {
                        _totalBytes -= node.Value.ByteSize;
                        _lruList.Remove(node);
                        _map.Remove(key);
                    }
                }
            }
        }

        /// <summary>
        /// Drops every entry and zeroes the byte total, but leaves the configured limits in place.
        /// </summary>
        public static void Clear()
        {
            lock (_sync)
            {
                _map.Clear();
                _lruList.Clear();
                _totalBytes = 0L;
            }
        }

        /// <summary>
        /// Must be called with _sync held. Removes tail entries until the count is within
        /// _maxCachedProducts and the bytes within _maxTotalBytes; for example, with a limit of 60
        /// and 61 entries, exactly the least recently used one is removed.
        /// </summary>
        private static void EvictIfNeededLocked()
        {
            while ((_map.Count > _maxCachedProducts || _totalBytes > _maxTotalBytes) && _lruList.Last != null)
            {
                LinkedListNode<CacheEntry> tail = _lruList.Last;
                _totalBytes -= tail.Value.ByteSize;
                _map.Remove(tail.Value.Key);
                _lruList.RemoveLast();
            }

            // Keeps the reported total from dropping below zero.
            if (_totalBytes < 0)
            {
                _totalBytes = 0;
            }
        }

        /// <summary>
        /// Value key whose equality compares both ids, letting a freshly built key find an existing
        /// map entry.
        /// </summary>
        private readonly struct CacheKey : IEquatable<CacheKey>
        {
            public int EmpresaId { get; }
            public int ProductoId { get; }

            public CacheKey(int empresaId, int productoId)
            {
                EmpresaId = empresaId;
                ProductoId = productoId;
            }

            public bool Equals(CacheKey other)
            {
                return EmpresaId == other.EmpresaId && ProductoId == other.ProductoId;
            }

            public override bool Equals(object obj)
            {
                return obj is CacheKey other && Equals(other);
            }

            public override int GetHashCode()
            {
                unchecked
                {
                    // unchecked lets the multiplication wrap on overflow instead of throwing.
                    return (EmpresaId * 397) ^ ProductoId;
                }
            }
        }

        /// <summary>
        /// Holds its own key so eviction from the list tail can remove the matching map entry.
        /// </summary>
        private sealed class CacheEntry
        {
            public CacheKey Key { get; }
            public IReadOnlyList<ProductoImagenItem> Imagenes { get; }
            public long ByteSize { get; }

            public CacheEntry(CacheKey key, IReadOnlyList<ProductoImagenItem> imagenes, long byteSize)
            {
                Key = key;
                Imagenes = imagenes;
                ByteSize = byteSize;
            }
        }
    }

    // Implementaciones de servicios de interfaces

    /// <summary>
    /// Implementación del contexto de sesión que obtiene datos de ErpInfoSistema
    /// </summary>
    public class SessionContext : Servicios.ISessionContext
    {
        /// <summary>
        /// Each property reads the ErpInfoSistema value on every access, so the values follow the
        /// current global state rather than a snapshot.
        /// </summary>
        public int SessionId => ErpInfoSistema.SESSION_ID;
        public int EmpresaId => ErpInfoSistema.EMPRESA_ID;
        public int OficinaId => ErpInfoSistema.OFICINA_ID;
        public int EmpleadoId => ErpInfoSistema.EMPLEADO_ID;
        /// <summary>
        /// The only value stored on the instance itself; it starts at zero and changes only when a
        /// caller sets it.
        /// </summary>
        public int ClienteId { get; set; }
        public string NombreUsuario => ErpInfoSistema.NOMBRE_USUARIO;
        public string NombreEmpresa => ErpInfoSistema.NOMBRE_EMPRESA;
        public string NombreOficina => ErpInfoSistema.NOMBRE_OFICINA;
        public DateTime FechaTrabajo => ErpInfoSistema.FECHA_TRABAJO;
        public bool RequiereCierreOperaciones => ErpInfoSistema.REQUIERE_CIERRE_OPERACIONES;
        public bool RequiereCajaAbierta => ErpInfoSistema.REQUIERE_CAJA_ABIERTA;
        public bool RequiereConvertirADolares => ErpInfoSistema.REQUIERE_CONVERTIR_ADOLARES;
            public DataTable Modulos => ErpInfoSistema.DTModulos;
            public DataTable Menu => ErpInfoSistema.DTMenu;
        public int CajaId => ErpInfoSistema.CAJA_ID;
        public bool TieneCajaAbierta => ErpInfoSistema.TIENE_CAJA_ABIERTA;
        public int AperturaCajaNo => ErpInfoSistema.APERTURA_CAJA_NO;
        public DateTime? FechaCajaAbierta => ErpInfoSistema.FECHA_CAJA_ABIERTA;
        public string DireccionOficina => ErpInfoSistema.DIRECCION_OFICINA;
        public string TelefonosOficina => ErpInfoSistema.TELEFONOS_OFICINA;
        public string EmailOficina => ErpInfoSistema.EMAIL_OFICINA;
        public string RncEmpresa => ErpInfoSistema.RNC_EMPRESA;
        public bool EsSuperAdministrador => ErpInfoSistema.ES_SUPER_ADMINISTRADOR;

        private Image _logoEmpresa;
        private bool _logoCargado = false;

        /// <summary>
        /// The first get triggers the load; later gets return the stored image, which may be null.
        /// </summary>
        public Image LogoEmpresa
        {
            get
            {
                if (!_logoCargado)
                {
                    CargarLogoEmpresa();
                }
                return _logoEmpresa;
            }
        }

        private void CargarLogoEmpresa()
        {
            try
            {
                // Marked as loaded before the attempt, so a failing load is not retried and the
                // logo stays null for this instance.
                _logoCargado = true;
                DataDB db = DataDB.GetInstance("");
                // Falls back to 1 when no DataDB instance is returned.
                int empId = db?.EMPRESA_ID ?? 1;
                EmpresaLogoService logoService = new EmpresaLogoService(db);
                _logoEmpresa = logoService.ObtenerLogo(empId);
            }
            catch (Exception)
            {
                // Si falla, dejamos el logo en null
            }
        }
    }

    /// <summary>
    /// Implementación de servicio de reportes para WinForms
    /// </summary>
    public class WinFormsReportService : Servicios.IReportService
    {
        /// <summary>
        /// Returns without showing anything when the path is null or blank; otherwise passes the
        /// data, title and amount text to the preview form.
        /// </summary>
        public void ImprimirPreviewRDLC(string nombreReporte, string pathReporte, string tituloReporte,
            string montoLetras, DataTable dtVistaData)
        {
            if (string.IsNullOrWhiteSpace(pathReporte)) return;

            using (ERPFormPreviewRDLC frm = new ERPFormPreviewRDLC())
            {
                frm.DTData = dtVistaData;
                frm.titulo = tituloReporte;
                frm.pathReporte = pathReporte.Trim();
                frm.montoLetras = montoLetras;
                // Modal, so the call blocks until the user closes the preview, and the using block
                // then disposes the form.
                frm.ShowDialog();
            }
        }
    }
}
