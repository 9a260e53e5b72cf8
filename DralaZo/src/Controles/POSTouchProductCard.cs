/*
 * Shows one product as a touch card with a scaled image or a drawn box placeholder, its name, its
 * price and a colored stock dot. Setting ProductData copies the name, price and stock level out of
 * the row and starts an image load. The load first checks a static cache shared by all cards,
 * keyed by company and product id, and otherwise reads the image on a worker thread. Mouse
 * handlers track hover and press, and ProductSelected fires with the row only when a left press
 * ends inside the card. InvalidateImageCache drops one cached entry so the next card bound to that
 * product reloads it.
 */
using DralaZo.Temas;
using System;
using System.Collections.Concurrent;
using System.Data;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Text;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace DralaZo.Controles;

public class POSTouchProductCard : Control, IThemeable
{
    /// <summary>
    /// Keyed as "empresaId_productoId" and shared by every card. A null value records that no image
    /// was found or that the load failed, so that product is not queried again until
    /// InvalidateImageCache removes the key.
    /// </summary>
    private static readonly ConcurrentDictionary<string, Image?> _imageCache = new();
    public enum StockStatus { SinStock, StockBajo, Disponible }
    private bool _isHovered = false;
    private bool _isPressed = false;
    private DataRow? _data = null;
    private StockStatus _stock = StockStatus.SinStock;
    private Image? _productImage = null;
    private string _nombre = "";
    private string _precioText = "RD$ 0.00";
    private bool _isDarkTheme = true;

    /// <summary>
    /// Assigning null clears only the row: the name, price, stock and image from the previous row
    /// stay on screen, and ProductSelected can no longer fire.
    /// </summary>
    public DataRow? ProductData 
    { 
        get => _data; 
        set 
        { 
            _data = value; 
            if (_data != null) 
            {
                RefrescarDesdeData(); 
            }
            Invalidate(); 
        } 
    }

    public bool IsDarkTheme { get => _isDarkTheme; set { _isDarkTheme = value; Invalidate(); } }

    /// <summary>
    /// Raised from OnMouseUp with the bound row; it is never raised while ProductData is null.
    /// </summary>
    public event EventHandler<DataRow>? ProductSelected;

    public POSTouchProductCard()
    {
        SetStyle(ControlStyles.OptimizedDoubleBuffer | ControlStyles.AllPaintingInWmPaint | ControlStyles.ResizeRedraw | ControlStyles.UserPaint, true);
        Size = new Size(150, 150);
        Cursor = Cursors.Hand;
        Margin = new Padding(5);
        // TabStop is off and the card has no key handlers, so it can be chosen only by mouse or
        // touch.
        TabStop = false;

        _isDarkTheme = ThemeManager.IsDark;
        // Seeded from the current theme. Unsubscribing on Disposed keeps the ThemeManager event
        // from calling into a disposed card.
        ThemeManager.ThemeChanged += ThemeManager_ThemeChanged;
        Disposed += (s, e) => ThemeManager.ThemeChanged -= ThemeManager_ThemeChanged;
    }

    public void ApplyTheme()
    {
        _isDarkTheme = ThemeManager.IsDark;
        Invalidate();
    }

    /// <summary>
    /// BeginInvoke needs a handle, so a card not yet shown or already disposed ignores the change;
    /// otherwise the repaint is queued onto the card's own thread.
    /// </summary>
    private void ThemeManager_ThemeChanged(object? sender, EventArgs e)
    {
        if (IsHandleCreated && !IsDisposed)
        {
            BeginInvoke(new MethodInvoker(() =>
            {
                _isDarkTheme = ThemeManager.IsDark;
                Invalidate();
            }));
        }
    }

    private void RefrescarDesdeData()
    {
        _nombre = GetStr("Nombre_Corto");
        // The price is formatted with two decimals and the current culture's separators, so 1234.5
        // shows as "RD$ 1,234.50" under an English culture.
        double precio = GetDouble("PrecioR");
        _precioText = $"RD$ {precio:N2}";
        
        double existencia = GetDouble("EnExistencia");
        // Stock bands: 0 or less is out of stock, and above 0 up to 10 inclusive is low. So 10 is
        // low, while 10.5 is available.
        if (existencia <= 0) 
            _stock = StockStatus.SinStock;
        else if (existencia <= 10) 
            _stock = StockStatus.StockBajo;
        else 
            _stock = StockStatus.Disponible;

        // Load product image async
        CargarImagenAsync();
    }

    /// <summary>
    /// The method is async void, so ProductData returns before the image arrives, and the card
    /// first paints with whatever image it already held or with the placeholder. The outer catch
    /// keeps failures inside the method, because an exception leaving an async void method would be
    /// raised on the synchronization context instead of reaching the caller.
    /// </summary>
    private async void CargarImagenAsync()
    {
        try
        {
            // Ids are read through GetDouble and truncated, so a missing or unparsable id becomes
            // 0. A company id of 0 or less falls back to 1, while a product id of 0 or less clears
            // the image without touching the cache.
            int productoId = (int)GetDouble("Producto_Id");
            int empresaId = (int)GetDouble("Empresa_Id");
            if (empresaId <= 0) empresaId = 1;
            if (productoId <= 0)
            {
                _productImage = null;
                return;
            }

            string cacheKey = $"{empresaId}_{productoId}";
            // A cache hit, including a cached null, returns at once without a query; only a
            // non-null hit repaints.
            if (_imageCache.TryGetValue(cacheKey, out var cached))
            {
                _productImage = cached;
                if (cached != null) Invalidate();
                return;
            }

            // The database read runs on a thread pool thread. Any exception inside it is swallowed
            // and treated as no image, which is then cached as null.
            var bitmap = await Task.Run(() =>
            {
                try
                {
                    // Use ProductosImagenesBLL to respect BLL abstraction layer
                    var dal = VelreFenDAL.DataDB.GetInstance("");
                    var bll = new IxteTro.ProductosImagenesBLL(dal);
                    var row = bll.ObtenerImagen(empresaId, productoId);
                    if (row != null && row.Imagen != null && row.Imagen.Length > 0)
                        return IxteTro.Utilidades.VelreFenImageHelper.FromBytes(row.Imagen);
                }
                catch { }
                return null;
            });

            // Storing null here, as well as a bitmap, is what makes a missing image stick in the
            // cache. If two cards load the same key at once, both query the database and the later
            // store replaces the earlier one.
            _imageCache[cacheKey] = bitmap;
            _productImage = bitmap;
            
            // The repaint goes through BeginInvoke and happens only when a handle exists. An image
            // that arrives before the card has a handle is still kept and shows on the first
            // paint.
            if (bitmap != null && IsHandleCreated && !IsDisposed)
            {
                BeginInvoke(new MethodInvoker(() => Invalidate()));
            }
        }
        catch
        {
            _productImage = null;
        }
    }

    /// <summary>
    /// Removes the pair's entry from this class's cache and passes the same pair to
    /// ProductoImagenCacheService.Invalidate; errors from either are swallowed. Cards already
    /// showing the old image keep it, because each holds its own reference, until their ProductData
    /// is set again.
    /// </summary>
    public static void InvalidateImageCache(int empresaId, int productoId)
    {
        try
        {
            string key = $"{empresaId}_{productoId}";
            _imageCache.TryRemove(key, out _);
            DralaZo.Servicios.ProductoImagenCacheService.Invalidate(empresaId, productoId);
        }
        catch { }
    }

    private string GetStr(string campo)
    { 
        // A null row, a DBNull value or a null value gives "". A missing column throws inside the
        // try, which also gives "".
        try { return _data?[campo]?.ToString() ?? ""; } 
        catch { return ""; } 
    }
    
    private double GetDouble(string campo)
    { 
        try 
        { 
            // Invariant culture: a number is written and read back with "." as decimal point,
            // whatever the machine's culture. Unparsable text, DBNull and a missing column give 0.
            double.TryParse(Convert.ToString(_data?[campo], System.Globalization.CultureInfo.InvariantCulture), System.Globalization.NumberStyles.Any, System.Globalization.CultureInfo.InvariantCulture, out double v); 
            return v; 
        } 
        catch { return 0; } 
    }

    protected override void OnPaint(PaintEventArgs e)
    {
        var g = e.Graphics;
        g.SmoothingMode = SmoothingMode.AntiAlias;
        g.TextRenderingHint = TextRenderingHint.ClearTypeGridFit;

        // The card rectangle is inset 2 pixels so the 2-pixel hover border fits inside the client
        // area.
        var r = new Rectangle(2, 2, Width - 4, Height - 4);
        var bg = ThemeManager.Surface;
        var hoverBg = ThemeManager.GetHoverColor(ThemeManager.Surface);
        var pressedBg = ThemeManager.GetPressedColor(ThemeManager.Surface);
        var borderCol = ThemeManager.Border;
        var accentCol = ThemeManager.Primary;
        var fgCol = ThemeManager.TextPrimary;
        var priceCol = ThemeManager.Success;

        // Pressed beats hover for the fill. The border turns to the primary color and 2 pixels
        // wide only on hover.
        var currentBg = _isPressed ? pressedBg : _isHovered ? hoverBg : bg;
        var currentBorder = _isHovered ? accentCol : borderCol;

        // Fondo con borde
        using (var path = RoundedPath(r, 10))
        {
            using (var bgBrush = new SolidBrush(currentBg))
                g.FillPath(bgBrush, path);

            // Borde
            using (var borderPen = new Pen(currentBorder, _isHovered ? 2f : 1f))
                g.DrawPath(borderPen, path);
        }

        // Zona de imagen/icono central — ocupa el centro de la tarjeta.
        int imageAreaH = Height - 56;   // zona para imagen
        // The image area is the card height minus 56 pixels kept for the name and price, inset by
        // 8 pixels. A 150 by 150 card gives r = 2,2,146,146 and iconRect = 10,10,130,84.
        var iconRect = new Rectangle(r.X + 8, r.Y + 8, r.Width - 16, imageAreaH - 10);

        if (_productImage != null)
        {
            // Dibujar imagen escalada proporcionalmente — centrada y completa,
            // calculando manualmente para evitar el recorte (crop) de DrawImage con Zoom.
            double scaleX = (double)iconRect.Width  / _productImage.Width;
            double scaleY = (double)iconRect.Height / _productImage.Height;
            double scale  = Math.Min(scaleX, scaleY);   // sin magnificar más allá de lo necesario
            // For example, a 400 by 200 image in the 130 by 84 area gets scale min(0.325, 0.42) =
            // 0.325. It is drawn 130 by 65 at 10,19, so the whole image shows with bands above and
            // below.
            int imgW = (int)(_productImage.Width  * scale);
            int imgH = (int)(_productImage.Height * scale);
            int imgX = iconRect.X + (iconRect.Width  - imgW) / 2;
            int imgY = iconRect.Y + (iconRect.Height - imgH) / 2;

            // The interpolation mode is restored after the draw so later drawing on the same
            // Graphics keeps its setting.
            var prevInterp = g.InterpolationMode;
            g.InterpolationMode = InterpolationMode.HighQualityBicubic;
            g.DrawImage(_productImage, new Rectangle(imgX, imgY, imgW, imgH));
            g.InterpolationMode = prevInterp;
        }
        else
        {
            // Sin imagen — dibujar icono de caja como placeholder genérico
            DrawProductIcon(g, iconRect, fgCol);
        }

        // Indicador de stock: punto de color encima de la zona de imagen
        Color stockColor = _stock == StockStatus.SinStock ? ColorTokens.Danger
                         : _stock == StockStatus.StockBajo ? ColorTokens.Warning
                         : ColorTokens.Success;
        // The dot is 14 pixels across and is placed from the control's right edge: on a 150-wide
        // card it spans x 128 to 142 from y 8, over the top-right corner of the image area.
        int dotSz = 7;
        using (var dotBrush = new SolidBrush(stockColor))
            g.FillEllipse(dotBrush, Width - dotSz * 2 - 8, 8, dotSz * 2, dotSz * 2);

        // Nombre del producto
        var nombreRect = new RectangleF(r.X + 4, r.Bottom - 48, r.Width - 8, 26);
        using (var fg = new SolidBrush(fgCol))
        {
            // NoWrap with EllipsisWord keeps the name on one line, cut at a word with an ellipsis
            // when it is too long for the 26-pixel band that starts 48 pixels above the card's
            // bottom.
            var sf = new StringFormat { Alignment = StringAlignment.Center, LineAlignment = StringAlignment.Center, Trimming = StringTrimming.EllipsisWord, FormatFlags = StringFormatFlags.NoWrap };
            g.DrawString(_nombre, TypographyTokens.Body, fg, nombreRect, sf);
        }

        // Precio
        var precioRect = new RectangleF(r.X + 4, r.Bottom - 24, r.Width - 8, 22);
        using (var pb = new SolidBrush(priceCol))
        {
            var sf = new StringFormat { Alignment = StringAlignment.Center };
            g.DrawString(_precioText, TypographyTokens.BodyBold, pb, precioRect, sf);
        }

        // Efecto de presión
        if (_isPressed)
        {
            // A 20-alpha white wash over the whole card, drawn last so it covers the image and
            // text as well.
            using (var overlay = new SolidBrush(Color.FromArgb(20, 255, 255, 255)))
            using (var path = RoundedPath(r, 10))
                g.FillPath(overlay, path);
        }
    }

    private void DrawProductIcon(Graphics g, Rectangle rect, Color tint)
    {
        // Areas under 20 pixels in either side get no icon. The box scales with a third of the
        // smaller side: a 130 by 84 area gives sz 28, a 56 by 51 body centered in the area, and a
        // slanted lid shifted 8 pixels right and 10 up, all drawn at alpha 60.
        if (rect.Width < 20 || rect.Height < 20) return;
        int cx = rect.Left + rect.Width / 2;
        int cy = rect.Top + rect.Height / 2;
        int sz = Math.Min(rect.Width, rect.Height) / 3;

        using (var pen = new Pen(Color.FromArgb(60, tint.R, tint.G, tint.B), 1.5f))
        {
            // Cuerpo de la caja
            var body = new Rectangle(cx - sz, cy - sz + 5, sz * 2, sz * 2 - 5);
            g.DrawRectangle(pen, body);
            // Tapa
            var lid = new Point[] { new(cx - sz, cy - sz + 5), new(cx - sz + 8, cy - sz - 5), new(cx + sz + 8, cy - sz - 5), new(cx + sz, cy - sz + 5) };
            g.DrawLines(pen, lid);
            // Línea central tapa
            g.DrawLine(pen, cx + 4, cy - sz - 5, cx + 4, cy - sz + 5);
        }
    }

    /// <summary>
    /// Same construction as the button's rounded path: four corner arcs with squares twice the
    /// radius, closed back to the start. Every caller disposes the result.
    /// </summary>
    private GraphicsPath RoundedPath(Rectangle r, int radius)
    {
        var p = new GraphicsPath();
        p.AddArc(r.X, r.Y, radius * 2, radius * 2, 180, 90);
        p.AddArc(r.Right - radius * 2, r.Y, radius * 2, radius * 2, 270, 90);
        p.AddArc(r.Right - radius * 2, r.Bottom - radius * 2, radius * 2, radius * 2, 0, 90);
        p.AddArc(r.X, r.Bottom - radius * 2, radius * 2, radius * 2, 90, 90);
        p.CloseFigure();
        return p;
    }

    protected override void OnMouseEnter(EventArgs e) 
    { 
        _isHovered = true; 
        Invalidate(); 
        base.OnMouseEnter(e); 
    }
    
    protected override void OnMouseLeave(EventArgs e) 
    { 
        _isHovered = false; 
        _isPressed = false; 
        Invalidate(); 
        base.OnMouseLeave(e); 
    }
    
    protected override void OnMouseDown(MouseEventArgs e) 
    { 
        if (e.Button == MouseButtons.Left) 
        { 
            _isPressed = true; 
            Invalidate(); 
        } 
        base.OnMouseDown(e); 
    }

    protected override void OnMouseUp(MouseEventArgs e)
    {
        // Selection needs a left press that began on this card and has not been cleared by
        // OnMouseLeave, followed by a release inside the client area while a row is bound.
        if (_isPressed && e.Button == MouseButtons.Left)
        {
            _isPressed = false;
            Invalidate();

            if (ClientRectangle.Contains(e.Location) && _data != null)
            {
                ProductSelected?.Invoke(this, _data);
            }
        }
        base.OnMouseUp(e);
    }

    protected override void OnClick(EventArgs e)
    {
        base.OnClick(e);
    }
}
