using System.Collections.Concurrent;

namespace IxteTro.Utilidades
{
    /// <summary>
    /// Caché en memoria de los logos térmicos ya procesados, por empresa y configuración de papel.
    /// Los resultados guardados quedan marcados IsCached: el llamador no los libera.
    /// </summary>
    public static class ThermalLogoCache
    {
        private static readonly ConcurrentDictionary<string, ThermalLogoResult> _cache = new ConcurrentDictionary<string, ThermalLogoResult>();

        /// <summary>El logo procesado de la empresa para esa configuración, o null.</summary>
        public static ThermalLogoResult Get(int empresaId, ThermalPaperConfig config)
        {
            return _cache.TryGetValue(Clave(empresaId, config), out var resultado) ? resultado : null;
        }

        /// <summary>Guarda el resultado (reemplaza y libera el anterior de la misma clave).</summary>
        public static void Put(int empresaId, ThermalPaperConfig config, ThermalLogoResult result)
        {
            if (result == null) return;
            result.IsCached = true;
            string clave = Clave(empresaId, config);
            ThermalLogoResult anterior = null;
            _cache.AddOrUpdate(clave, result, (_, previo) => { anterior = previo; return result; });
            if (anterior != null && !ReferenceEquals(anterior, result))
            {
                anterior.IsCached = false;
                anterior.Dispose();
            }
        }

        private static string Clave(int empresaId, ThermalPaperConfig c)
        {
            c ??= ThermalPaperConfig.Profile80Mm;
            return string.Join("|", empresaId, c.PaperWidthMm, c.PrintableWidthMm, c.MarginLeftMm, c.MarginRightMm,
                c.MaxHeightMm, c.Dpi, c.AutoTrimBorders, c.ApplyDithering, c.ContrastBoost, c.SpacingBottomMm);
        }
    }
}
