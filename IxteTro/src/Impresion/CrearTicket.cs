using System.Drawing.Drawing2D;
using System.Drawing.Printing;
using IxteTro.Utilidades;

namespace IxteTro.Impresion;

/// <summary>
/// Lienzo de un ticket o documento de texto en columnas fijas: acumula líneas (MaxCarracter
/// caracteres por línea, fuente de ancho fijo), el logo de encabezado y el código QR, y los dibuja
/// con GDI+ en milímetros, sobre la impresora (CrearPrintDocument) o en un Bitmap de vista previa.
/// </summary>
public class CrearTicket
{
    #region Configuración

    public float leftMargin { get; set; } = 2f;
    public float topMargin { get; set; } = 2f;
    public float RightMargin { get; set; } = 2f;
    public float BottomMargin { get; set; } = 2f;
    public float PaperWidthMm { get; set; } = 80f;
    /// <summary>Ancho imprimible; 0 lo deriva del papel menos los márgenes.</summary>
    public float PrintableWidthMm { get; set; }
    public int MaxCarracter { get; set; } = 40;
    public string FontName { get; set; } = "Courier New";
    public float FontSize { get; set; } = 8f;
    public int EmpresaId { get; set; }
    /// <summary>Logo de la empresa, dibujado antes de la primera línea.</summary>
    public Image? HeaderImage { get; set; }
    public AlineacionElemento LogoAlignment { get; set; } = AlineacionElemento.Centro;
    /// <summary>Fracción del ancho imprimible que ocupa el logo.</summary>
    public float LogoWidthScale { get; set; } = 0.8f;
    /// <summary>Imagen del código QR del e-CF, dibujada donde se llamó ImprimirImagenQR.</summary>
    public Image? Dgii_imgQR { get; set; }
    /// <summary>Carácter de los separadores de sección (LineasIgual usa este cuando no es nulo).</summary>
    public string SeparadorPersonalizado { get; set; } = "=";

    #endregion

    private sealed class Elemento
    {
        public string? Texto;
        public bool Negrita;
        public bool EsQr;
    }

    private readonly List<Elemento> _elementos = new();
    private int _indiceImpresion;

    private int Ancho => Math.Max(1, MaxCarracter);

    #region Texto

    public void TextoIzquierda(string texto, bool negrita = false)
    {
        foreach (var linea in Partir(texto ?? string.Empty, Ancho))
            Agregar(linea, negrita);
    }

    public void TextoDerecha(string texto, bool negrita = false)
    {
        foreach (var linea in Partir(texto ?? string.Empty, Ancho))
            Agregar(linea.PadLeft(Ancho), negrita);
    }

    public void TextoCentro(string texto, bool negrita = false)
    {
        foreach (var linea in Partir(texto ?? string.Empty, Ancho))
            Agregar(new string(' ', (Ancho - linea.Length) / 2) + linea, negrita);
    }

    /// <summary>
    /// Texto a la izquierda y a la derecha de una misma línea de "ancho" caracteres (0 = MaxCarracter).
    /// Si no caben, se recorta el texto izquierdo.
    /// </summary>
    public void TextoExtremos(string izquierda, string derecha, int ancho = 0, bool negrita = false)
    {
        int total = ancho > 0 ? Math.Min(ancho, Ancho) : Ancho;
        izquierda ??= string.Empty;
        derecha ??= string.Empty;
        if (derecha.Length >= total)
        {
            Agregar(derecha.Substring(0, total), negrita);
            return;
        }
        int espacioIzq = total - derecha.Length - 1;
        if (izquierda.Length > espacioIzq) izquierda = espacioIzq > 0 ? izquierda.Substring(0, espacioIzq) : string.Empty;
        Agregar(izquierda + new string(' ', total - izquierda.Length - derecha.Length) + derecha, negrita);
    }

    /// <summary>
    /// Como TextoExtremos, pero sin perder texto: si no caben en una línea, el izquierdo se
    /// escribe completo (en varias líneas) y el derecho en la línea siguiente, alineado a la derecha.
    /// </summary>
    public void TextoExtremosSeguro(string izquierda, string derecha, bool negrita = false)
    {
        izquierda ??= string.Empty;
        derecha ??= string.Empty;
        if (izquierda.Length + derecha.Length + 1 <= Ancho)
        {
            TextoExtremos(izquierda, derecha, 0, negrita);
            return;
        }
        TextoIzquierda(izquierda, negrita);
        TextoDerecha(derecha, negrita);
    }

    public void LineasGuio() => Agregar(new string('-', Ancho), false);

    public void LineasIgual()
    {
        string c = string.IsNullOrEmpty(SeparadorPersonalizado) ? "=" : SeparadorPersonalizado.Substring(0, 1);
        Agregar(new string(c[0], Ancho), false);
    }

    public void LineasAsteriscos() => Agregar(new string('*', Ancho), false);

    public void LineasVacia() => Agregar(string.Empty, false);

    /// <summary>Deja el código QR (Dgii_imgQR) en la posición actual del documento.</summary>
    public void ImprimirImagenQR() => _elementos.Add(new Elemento { EsQr = true });

    private void Agregar(string texto, bool negrita) => _elementos.Add(new Elemento { Texto = texto, Negrita = negrita });

    /// <summary>Parte el texto en líneas de hasta "ancho" caracteres, cortando en espacios cuando puede.</summary>
    private static IEnumerable<string> Partir(string texto, int ancho)
    {
        foreach (var parrafo in texto.Replace("\r", string.Empty).Split('\n'))
        {
            string resto = parrafo.TrimEnd();
            if (resto.Length == 0) { yield return string.Empty; continue; }
            while (resto.Length > ancho)
            {
                int corte = resto.LastIndexOf(' ', ancho);
                if (corte <= 0) corte = ancho;
                yield return resto.Substring(0, corte).TrimEnd();
                resto = resto.Substring(corte).TrimStart();
            }
            if (resto.Length > 0) yield return resto;
        }
    }

    #endregion

    #region Dibujo

    private float AnchoImprimibleMm => PrintableWidthMm > 0 ? PrintableWidthMm : Math.Max(10f, PaperWidthMm - leftMargin - RightMargin);

    private float AnchoQrMm => Math.Min(35f, AnchoImprimibleMm * 0.6f);

    /// <summary>El logo procesado para térmica (de la caché de la empresa cuando hay empresa).</summary>
    private ThermalLogoResult? ObtenerLogo()
    {
        if (HeaderImage == null) return null;
        var config = new ThermalPaperConfig
        {
            PaperWidthMm = PaperWidthMm,
            PrintableWidthMm = AnchoImprimibleMm * Math.Max(0.1f, Math.Min(1f, LogoWidthScale)),
            MarginLeftMm = leftMargin,
            MarginRightMm = RightMargin
        };
        var logo = EmpresaId > 0 ? ThermalLogoCache.Get(EmpresaId, config) : null;
        if (logo == null)
        {
            logo = VelreFenThermalLogoProcessor.ProcessThermalLogo(HeaderImage, config);
            if (logo != null && EmpresaId > 0) ThermalLogoCache.Put(EmpresaId, config, logo);
        }
        return logo;
    }

    /// <summary>Unidades de dibujo por milímetro (centésimas de milímetro).</summary>
    private const float UnidadesPorMm = 100f;

    /// <summary>
    /// Dibuja desde el elemento "desde" hasta llenar la altura; devuelve el índice siguiente y la
    /// altura usada. Mide en milímetros y dibuja en centésimas de milímetro, con el texto como
    /// trazo: así el texto queda a escala y en su sitio tanto en la impresora como en el Bitmap
    /// (GDI+ de Mono escala DrawString con la resolución de pantalla y redondea el avance de los
    /// caracteres a unidades enteras).
    /// </summary>
    private (int siguiente, float alto) Dibujar(Graphics g, int desde, float altoDisponibleMm, bool conLogo)
    {
        g.PageUnit = GraphicsUnit.Millimeter;
        g.ResetTransform();
        g.ScaleTransform(1f / UnidadesPorMm, 1f / UnidadesPorMm);
        g.SmoothingMode = SmoothingMode.AntiAlias;
        using var fuente = new Font(FontName, FontSize, FontStyle.Regular, GraphicsUnit.Point);
        var familia = fuente.FontFamily;
        var estiloNegrita = familia.IsStyleAvailable(FontStyle.Bold) ? FontStyle.Bold : FontStyle.Regular;
        float emMm = FontSize * 25.4f / 72f;
        float altoLinea = emMm * familia.GetLineSpacing(FontStyle.Regular) / familia.GetEmHeight(FontStyle.Regular);
        float y = topMargin;

        if (conLogo)
        {
            var logo = ObtenerLogo();
            if (logo?.ProcessedImage != null)
            {
                try
                {
                    float x = LogoAlignment switch
                    {
                        AlineacionElemento.Izquierda => leftMargin,
                        AlineacionElemento.Derecha => leftMargin + AnchoImprimibleMm - logo.TargetWidthMm,
                        _ => leftMargin + (AnchoImprimibleMm - logo.TargetWidthMm) / 2f
                    };
                    g.InterpolationMode = InterpolationMode.HighQualityBicubic;
                    g.DrawImage(logo.ProcessedImage, new RectangleF(x * UnidadesPorMm, y * UnidadesPorMm, logo.TargetWidthMm * UnidadesPorMm, logo.TargetHeightMm * UnidadesPorMm));
                    y += logo.TotalHeightConsumedMm;
                }
                finally
                {
                    if (!logo.IsCached) logo.Dispose();
                }
            }
        }

        int i = desde;
        for (; i < _elementos.Count; i++)
        {
            var e = _elementos[i];
            float alto = e.EsQr ? (Dgii_imgQR != null ? AnchoQrMm + 1f : 0f) : altoLinea;
            if (y + alto > altoDisponibleMm - BottomMargin && i > desde) break;
            if (e.EsQr)
            {
                if (Dgii_imgQR != null)
                {
                    g.InterpolationMode = InterpolationMode.NearestNeighbor;
                    g.DrawImage(Dgii_imgQR, new RectangleF((leftMargin + (AnchoImprimibleMm - AnchoQrMm) / 2f) * UnidadesPorMm, y * UnidadesPorMm, AnchoQrMm * UnidadesPorMm, AnchoQrMm * UnidadesPorMm));
                }
            }
            else if (!string.IsNullOrEmpty(e.Texto))
            {
                using var trazo = new GraphicsPath();
                trazo.AddString(e.Texto, familia, (int)(e.Negrita ? estiloNegrita : FontStyle.Regular), emMm * UnidadesPorMm,
                    new PointF(leftMargin * UnidadesPorMm, y * UnidadesPorMm), StringFormat.GenericTypographic);
                g.FillPath(Brushes.Black, trazo);
            }
            y += alto;
        }
        return (i, y + BottomMargin);
    }

    /// <summary>Altura total del documento en milímetros.</summary>
    private float MedirAltoMm()
    {
        using var bmp = new Bitmap(1, 1);
        using var g = Graphics.FromImage(bmp);
        return Dibujar(g, 0, float.MaxValue, HeaderImage != null).alto;
    }

    /// <summary>
    /// Documento de impresión del ticket para la impresora indicada (vacía o DEFAULT: la
    /// predeterminada). El papel tiene el ancho del ticket y el alto de su contenido.
    /// </summary>
    public PrintDocument CrearPrintDocument(string impresora)
    {
        var pd = new PrintDocument();
        if (!string.IsNullOrWhiteSpace(impresora) && !impresora.Equals("DEFAULT", StringComparison.OrdinalIgnoreCase))
            pd.PrinterSettings.PrinterName = impresora;

        float altoMm = MedirAltoMm();
        int anchoCentesimas = (int)Math.Ceiling(PaperWidthMm / 25.4f * 100f);
        int altoCentesimas = (int)Math.Ceiling(Math.Max(altoMm, 20f) / 25.4f * 100f);
        pd.DefaultPageSettings.PaperSize = new PaperSize("Ticket", anchoCentesimas, altoCentesimas);
        pd.DefaultPageSettings.Margins = new Margins(0, 0, 0, 0);
        pd.OriginAtMargins = false;

        pd.BeginPrint += (_, _) => _indiceImpresion = 0;
        pd.PrintPage += (_, e) =>
        {
            float altoPagina = e.PageSettings.PaperSize.Height / 100f * 25.4f;
            bool primera = _indiceImpresion == 0;
            var (siguiente, _) = Dibujar(e.Graphics!, _indiceImpresion, altoPagina, primera && HeaderImage != null);
            _indiceImpresion = siguiente;
            e.HasMorePages = _indiceImpresion < _elementos.Count;
        };
        return pd;
    }

    /// <summary>Imagen del ticket completo a la resolución indicada (puntos por pulgada).</summary>
    public Bitmap RenderizarVistaPreviaBitmap(int dpi)
    {
        dpi = Math.Max(72, dpi);
        float altoMm = MedirAltoMm();
        int anchoPx = Math.Max(1, (int)Math.Ceiling(PaperWidthMm / 25.4f * dpi));
        int altoPx = Math.Max(1, (int)Math.Ceiling(altoMm / 25.4f * dpi));
        var bmp = new Bitmap(anchoPx, altoPx);
        bmp.SetResolution(dpi, dpi);
        using (var g = Graphics.FromImage(bmp))
        {
            g.Clear(Color.White);
            Dibujar(g, 0, float.MaxValue, HeaderImage != null);
        }
        return bmp;
    }

    #endregion
}
