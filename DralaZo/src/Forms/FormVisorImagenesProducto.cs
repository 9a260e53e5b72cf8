/*
 * Shows a product's images in a small tool window beside a screen rectangle, paging through them
 * with wrap-around buttons. IniciarCargaProducto fetches the images asynchronously from
 * ProductoImagenCacheService and hands them to Mostrar, which decodes one image at a time. Losing
 * focus only starts a short timer. Regaining focus, CancelarCierrePorDesactivacionPendiente or
 * EjecutarSinCierrePorDesactivacion can still keep the window open. When the timer fires,
 * DeactivatedAutoCloseRequested reports the current product before Close, and IsClosing stops a
 * closing window from being closed again.
 */
using DralaZo.Servicios;
using DralaZo.Temas;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace DralaZo.Forms
{
    /// <summary>Producto a mostrar en el visor y el rectángulo de pantalla junto al que se abre.</summary>
    public class VisorProductoRequest
    {
        public int EmpresaId { get; set; }
        public int ProductoId { get; set; }
        public Rectangle AnchorScreenRect { get; set; }
    }

    /// <summary>Producto del visor que se cerró al perder el foco.</summary>
    public class ViewerDeactivatedEventArgs : EventArgs
    {
        public ViewerDeactivatedEventArgs(int empresaId, int productoId)
        {
            EmpresaId = empresaId;
            ProductoId = productoId;
        }

        public int EmpresaId { get; }
        public int ProductoId { get; }
    }

    /// <summary>
    /// Visor flotante de las imágenes de un producto (ProductoImagenCacheService). Se coloca junto
    /// al rectángulo que lo abrió y se cierra solo al perder el foco, salvo dentro de
    /// EjecutarSinCierrePorDesactivacion; antes de ese cierre avisa con
    /// DeactivatedAutoCloseRequested.
    /// </summary>
    public class FormVisorImagenesProducto : Form
    {
        /// <summary>
        /// Delay between losing focus and the automatic close; reactivating the window within it
        /// keeps it open.
        /// </summary>
        private const int EsperaCierreMs = 150;

        private readonly PictureBox picImagen = new PictureBox { Dock = DockStyle.Fill, SizeMode = PictureBoxSizeMode.Zoom };
        private readonly Label lblEstado = new Label { Dock = DockStyle.Bottom, Height = 24, TextAlign = ContentAlignment.MiddleCenter };
        private readonly System.Windows.Forms.Timer _timerCierre = new System.Windows.Forms.Timer { Interval = EsperaCierreMs };
        private IReadOnlyList<ProductoImagenItem> _imagenes = Array.Empty<ProductoImagenItem>();
        private int _indice;
        /// <summary>
        /// A counter rather than a flag, so nested EjecutarSinCierrePorDesactivacion calls
        /// re-enable closing only when the outermost one ends.
        /// </summary>
        private int _suprimirCierre;
        /// <summary>
        /// Token source of the newest load; starting another load cancels it so an older result
        /// cannot replace a newer product's images.
        /// </summary>
        private CancellationTokenSource? _cargaActual;

        public bool IsClosing { get; private set; }

        /// <summary>True entre la pérdida del foco y el cierre automático.</summary>
        public bool IsDeactivationClosePending => _timerCierre.Enabled;

        public int EmpresaIdActual { get; private set; }
        public int ProductoIdActual { get; private set; }

        public event EventHandler<ViewerDeactivatedEventArgs> DeactivatedAutoCloseRequested;

        public FormVisorImagenesProducto()
        {
            FormBorderStyle = FormBorderStyle.FixedToolWindow;
            StartPosition = FormStartPosition.Manual;
            ShowInTaskbar = false;
            Size = new Size(360, 360);
            Text = "Imágenes del producto";
            BackColor = ThemeManager.Surface;
            var pnNavegar = new FlowLayoutPanel { Dock = DockStyle.Bottom, Height = 34, FlowDirection = FlowDirection.LeftToRight };
            var btnAnterior = new Button { Text = "<", Width = 40 };
            var btnSiguiente = new Button { Text = ">", Width = 40 };
            btnAnterior.Click += (s, e) => Mostrar(_indice - 1);
            btnSiguiente.Click += (s, e) => Mostrar(_indice + 1);
            pnNavegar.Controls.Add(btnAnterior);
            pnNavegar.Controls.Add(btnSiguiente);
            Controls.Add(picImagen);
            Controls.Add(lblEstado);
            Controls.Add(pnNavegar);
            _timerCierre.Tick += (s, e) => CerrarPorDesactivacion();
            Disposed += (s, e) => { _timerCierre.Dispose(); picImagen.Image?.Dispose(); _cargaActual?.Cancel(); };
        }

        /// <summary>Anula un cierre por pérdida de foco que aún no ocurrió.</summary>
        public void CancelarCierrePorDesactivacionPendiente() => _timerCierre.Stop();

        /// <summary>Ejecuta la acción sin que la pérdida de foco que provoque cierre el visor.</summary>
        public void EjecutarSinCierrePorDesactivacion(Action accion)
        {
            // Raised before the action and lowered in finally, so an action that throws still
            // re-enables closing on focus loss.
            _suprimirCierre++;
            try
            {
                accion?.Invoke();
            }
            finally
            {
                _suprimirCierre--;
            }
        }

        /// <summary>Coloca el visor a la derecha del rectángulo (o a la izquierda si no cabe).</summary>
        public void AjustarPosicion(Rectangle anchorScreenRect, Form owner)
        {
            // If the anchor is empty and there is an owner, the owner's bounds pick the screen;
            // the placement below still uses the anchor's coordinates.
            Rectangle area = Screen.FromRectangle(anchorScreenRect.IsEmpty && owner != null ? owner.Bounds : anchorScreenRect).WorkingArea;
            int x = anchorScreenRect.Right + 4;
            // Example: anchor right edge 1000, width 360 and work area right 1280 give x = 1004,
            // which overflows (1364 > 1280), so the window moves to anchor.Left - 364 but never
            // left of the work area.
            if (x + Width > area.Right) x = Math.Max(area.Left, anchorScreenRect.Left - Width - 4);
            // Aligns the top with the anchor, clamped so the window stays inside the work area
            // vertically.
            int y = Math.Max(area.Top, Math.Min(anchorScreenRect.Top, area.Bottom - Height));
            Location = new Point(x, y);
        }

        /// <summary>Carga (en segundo plano) y muestra las imágenes del producto pedido.</summary>
        public async void IniciarCargaProducto(VisorProductoRequest request)
        {
            if (request == null) return;
            EmpresaIdActual = request.EmpresaId;
            ProductoIdActual = request.ProductoId;
            _cargaActual?.Cancel();
            // Kept in a local so the checks after the await test this load's token, not whatever
            // _cargaActual holds by then.
            var carga = _cargaActual = new CancellationTokenSource();
            lblEstado.Text = "Cargando imágenes...";
            try
            {
                IReadOnlyList<ProductoImagenItem> imagenes = await ProductoImagenCacheService.ObtenerImagenesAsync(request.EmpresaId, request.ProductoId, null, carga.Token);
                // Drops a result superseded by a newer request or one that arrived after the
                // window was disposed.
                if (carga.IsCancellationRequested || IsDisposed) return;
                _imagenes = imagenes;
                Mostrar(0);
            }
            catch (OperationCanceledException)
            {
            }
            catch (Exception ex)
            {
                if (!IsDisposed) lblEstado.Text = "No se pudieron cargar las imágenes: " + ex.Message;
            }
        }

        private void Mostrar(int indice)
        {
            if (IsDisposed) return;
            if (_imagenes.Count == 0)
            {
                picImagen.Image = null;
                lblEstado.Text = "El producto no tiene imágenes.";
                return;
            }
            // Wraps any index into 0..Count-1, including negatives from the previous button: with
            // 3 images, -1 gives ((-1 % 3) + 3) % 3 = 2, and 3 gives 0.
            _indice = (indice % _imagenes.Count + _imagenes.Count) % _imagenes.Count;
            Image? anterior = picImagen.Image;
            using (var ms = new MemoryStream(_imagenes[_indice].Bytes))
            {
                // Copied into a new Bitmap so the shown image no longer depends on the stream the
                // using block closes.
                picImagen.Image = new Bitmap(Image.FromStream(ms));
            }
            // The old image is disposed only after the new one is assigned, so the box never holds
            // a disposed image.
            anterior?.Dispose();
            lblEstado.Text = (_indice + 1) + " de " + _imagenes.Count;
        }

        /// <summary>Cierra sin esperar ni avisar.</summary>
        public void CerrarInmediato()
        {
            _timerCierre.Stop();
            if (IsDisposed || IsClosing) return;
            Close();
        }

        protected override void OnDeactivate(EventArgs e)
        {
            base.OnDeactivate(e);
            // Focus loss only arms the timer, and not at all while suppressed or already closing.
            if (_suprimirCierre == 0 && !IsClosing) _timerCierre.Start();
        }

        protected override void OnActivated(EventArgs e)
        {
            base.OnActivated(e);
            _timerCierre.Stop();
        }

        private void CerrarPorDesactivacion()
        {
            _timerCierre.Stop();
            if (IsDisposed || IsClosing) return;
            // Raised before Close so handlers still see the window and the product it was showing.
            DeactivatedAutoCloseRequested?.Invoke(this, new ViewerDeactivatedEventArgs(EmpresaIdActual, ProductoIdActual));
            Close();
        }

        protected override void OnFormClosing(FormClosingEventArgs e)
        {
            // Set before base so the timer paths treat the window as closing; reset below if a
            // handler cancels.
            IsClosing = true;
            _timerCierre.Stop();
            base.OnFormClosing(e);
            if (e.Cancel) IsClosing = false;
        }
    }
}
