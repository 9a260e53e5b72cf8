using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using Svg;

namespace DralaZo.Utilidades
{
    /// <summary>
    /// Proveedor centralizado de iconos Remix Icon (SVG).
    /// Lee los archivos SVG del disco y los renderiza a Bitmap con soporte DPI.
    /// Incluye caché por (nombre, tamaño, color) para evitar re-renders.
    /// </summary>
    public static class IconProvider
    {
        // Lazy<T> garantiza un único intento de resolución, protegido ante acceso concurrente.
        private static readonly Lazy<string> IconsDirectoryLazy = new Lazy<string>(() => ResolveIconsDirectory());
        /// <summary>
        /// The folder is resolved once per process, so later changes to the folders or to the
        /// working directory are not seen.
        /// </summary>
        private static string IconsDirectory => IconsDirectoryLazy.Value;

        /// <summary>
        /// Candidates are tried in order and the first existing folder wins: startup path, base
        /// directory, working directory, then the startup path and its ancestors.
        /// </summary>
        private static string ResolveIconsDirectory()
        {
            try
            {
                List<string> candidatos = new List<string>();

                // 1. Carpeta del ejecutable (caso de publicación)
                if (!String.IsNullOrWhiteSpace(Application.StartupPath))
                {
                    candidatos.Add(Path.Combine(Application.StartupPath, "Assets", "Icons", "Remix"));
                }

                // 2. Carpeta base de la aplicación actual
                if (!String.IsNullOrWhiteSpace(AppDomain.CurrentDomain.BaseDirectory))
                {
                    candidatos.Add(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Assets", "Icons", "Remix"));
                }

                // 3. Carpeta actual de trabajo (caso IDE con proyecto como startup)
                String currentDirectory = Environment.CurrentDirectory;
                if (!String.IsNullOrWhiteSpace(currentDirectory))
                {
                    candidatos.Add(Path.Combine(currentDirectory, "Assets", "Icons", "Remix"));
                }

                // 4. Buscar hacia arriba desde el ejecutable los assets icons
                String[] rootCandidates = new[]
                {
                    !String.IsNullOrWhiteSpace(Application.StartupPath) ? Application.StartupPath : AppDomain.CurrentDomain.BaseDirectory
                };

                foreach (String rootCandidate in rootCandidates)
                {
                    if (String.IsNullOrWhiteSpace(rootCandidate))
                    {
                        continue;
                    }

                    DirectoryInfo current = new DirectoryInfo(rootCandidate);
                    // i = 0 is the root itself, so this probes the root and at most six parents.
                    // Contains skips paths already listed.
                    for (Int32 i = 0; current != null && i < 7; current = current.Parent, i++)
                    {
                        String probe = Path.Combine(current.FullName, "Assets", "Icons", "Remix");
                        if (!candidatos.Contains(probe))
                        {
                            candidatos.Add(probe);
                        }
                    }
                }

                foreach (String candidato in candidatos)
                {
                    if (!String.IsNullOrWhiteSpace(candidato) && Directory.Exists(candidato))
                    {
                        return candidato;
                    }
                }
            }
            catch (Exception)
            {
                // Fallback al directorio por defecto
            }

            // This is reached when nothing exists or resolution threw. The path may not exist, in
            // which case every lookup draws a placeholder.
            return Path.Combine(Application.StartupPath, "Assets", "Icons", "Remix");
        }

        /// <summary>
        /// Caché de bitmaps renderizados. Clave: (nombre, tamañoPx, color).
        /// </summary>
        private static readonly ConcurrentDictionary<IconCacheKey, Bitmap> Cache =
            new ConcurrentDictionary<IconCacheKey, Bitmap>();

        private static readonly ConcurrentDictionary<string, string> ResolvedPaths =
            new ConcurrentDictionary<string, string>(StringComparer.OrdinalIgnoreCase);

        /// <summary>
        /// Clave de caché inmutable por valor.
        /// struct + readonly implementa IEquatable&lt;T&gt; → el diccionario evita el boxing
        /// y llama directamente al método tipado durante las comparaciones.
        /// </summary>
        private readonly struct IconCacheKey : System.IEquatable<IconCacheKey>
        {
            public string Name  { get; }
            public int    Size  { get; }
            public Color  Color { get; }

            public IconCacheKey(string name, int size, Color color)
            {
                Name  = name;
                Size  = size;
                Color = color;
            }

            /// <summary>
            /// Colours compare by ARGB value, so a named colour and the same FromArgb value share
            /// an entry. Name is compared case-sensitively, unlike ResolvedPaths.
            /// </summary>
            public bool Equals(IconCacheKey other)
                => Name == other.Name && Size == other.Size && Color.ToArgb() == other.Color.ToArgb();

            public override bool Equals(object obj) => obj is IconCacheKey k && Equals(k);

            /// <summary>
            /// The hash uses the same three parts as Equals, so equal keys always hash equally.
            /// </summary>
            public override int GetHashCode()
                => unchecked(((17 * 23 + (Name?.GetHashCode() ?? 0)) * 23 + Size.GetHashCode()) * 23
                             + Color.ToArgb().GetHashCode());
        }

        /// <summary>
        /// Obtiene un icono Remix Icon como Bitmap.
        /// Los bitmaps se cachean internamente; no hacer Dispose del valor retornado.
        /// </summary>
        /// <param name="iconName">Nombre del SVG sin extensión, ej: "ri-pencil-line"</param>
        /// <param name="size">Tamaño en píxeles físicos (ya ajustado por DPI por el llamador)</param>
        /// <param name="color">Color del icono (usualmente color.FromArgb(248,250,252) para inversión en botones)</param>
        public static Bitmap GetIcon(string iconName, int size, Color color)
        {
            if (String.IsNullOrWhiteSpace(iconName))
            {
                iconName = "ri-question-line";
            }

            // The suffix is added before the key is built, so "x" and "x.svg" share one cache
            // entry.
            if (!iconName.EndsWith(".svg", StringComparison.OrdinalIgnoreCase))
            {
                iconName += ".svg";
            }

            // A size below 1 makes the placeholder bitmaps below throw ArgumentException.
            IconCacheKey key = new IconCacheKey(iconName, size, color);
            // The returned bitmap is shared by every caller with the same key. Under contention
            // GetOrAdd may run the factory more than once, but it stores only one result.
            return Cache.GetOrAdd(key, k => RenderSvgIcon(k.Name, k.Size, k.Color));
        }

        /// <summary>
        /// Versión DPI-aware: calcula el tamaño físico según el DPI del control
        /// y luego delega a GetIcon. Usa DeviceDpi (DPI real al momento del uso,
        /// no el DPI de diseño que puede quedar obsoleto).
        /// </summary>
        public static Bitmap GetIconForControl(Control control, string iconName, int baseSize, Color color)
        {
            float dpiMultiplier = 1.0f;
            if (control != null)
            {
                // DeviceDpi refleja el monitor actual del control; más fiable que
                // CreateGraphics().DpiX que puede devolver 96 en contextos de diseño.
                dpiMultiplier = control.DeviceDpi / DpiHelper.StandardDpi;
            }
            // Worked numbers: 16 px at 144 DPI gives 24. Math.Round rounds halves to even, so 18
            // px at 120 DPI is 22.5, which becomes 22.
            int actualSize = (int)Math.Round(baseSize * dpiMultiplier);
            return GetIcon(iconName, actualSize, color);
        }

        /// <summary>
        /// Busca recursivamente un archivo en el directorio dado y todos sus subdirectorios.
        /// </summary>
        private static string FindFileRecursive(string rootDir, string filename)
        {
            if (!Directory.Exists(rootDir)) return null;

            string directMatch = Path.Combine(rootDir, filename);
            if (File.Exists(directMatch)) return directMatch;

            try
            {
                // If this folder's subfolders cannot be listed, the search at this level ends with
                // null. Failures inside a subfolder are caught by its own call.
                foreach (string subDir in Directory.GetDirectories(rootDir))
                {
                    string result = FindFileRecursive(subDir, filename);
                    if (result != null) return result;
                }
            }
            catch { }

            return null;
        }

        /// <summary>
        /// Resuelve la ruta de un archivo SVG buscando recursivamente en el directorio de iconos.
        /// Si no lo encuentra directamente, intenta la variante alternativa del nombre.
        /// </summary>
        private static string GetResolvedPath(string filename)
        {
            // Results are cached per filename, ignoring case, and a null result is cached too. A
            // file added after a miss is not found until restart, and ClearCache does not reset
            // this.
            return ResolvedPaths.GetOrAdd(filename, fn =>
            {
                string resolved = FindFileRecursive(IconsDirectory, fn);
                if (resolved == null && fn.StartsWith("ri-", StringComparison.OrdinalIgnoreCase))
                {
                    // For example, "ri-pencil-line.svg" is retried as "pencil-line.svg".
                    string nombreSinPrefijo = fn.Substring(3);
                    resolved = FindFileRecursive(IconsDirectory, nombreSinPrefijo);
                }
                // Unresolved names take the question icon's path, cached under its own key. If
                // that icon is missing too, null is stored.
                if (resolved == null && !fn.Equals("ri-question-line.svg", StringComparison.OrdinalIgnoreCase))
                {
                    resolved = GetResolvedPath("ri-question-line.svg");
                }
                return resolved;
            });
        }

        /// <summary>
        /// Lee el SVG del disco, aplica currentColor, y renderiza a Bitmap.
        /// Nunca lanza excepción: devuelve un placeholder si el archivo no existe o falla.
        /// </summary>
        private static Bitmap RenderSvgIcon(string filename, int size, Color color)
        {
            string resolvedPath = GetResolvedPath(filename);
            
            // The placeholder is an outlined square with one diagonal, drawn in the requested
            // colour.
            if (resolvedPath == null || !File.Exists(resolvedPath))
            {
                Bitmap placeholder = new Bitmap(size, size);
                using (Graphics g = Graphics.FromImage(placeholder))
                {
                    g.Clear(Color.Transparent);
                    using (Pen p = new Pen(color, 2))
                    {
                        g.DrawRectangle(p, 1, 1, size - 2, size - 2);
                        g.DrawLine(p, 1, 1, size - 2, size - 2);
                    }
                }
                return placeholder;
            }

            try
            {
                string svgContent = File.ReadAllText(resolvedPath, Encoding.UTF8);

                // Reemplaza currentColor por el color hexadecimal real.
                // NO usar SvgColourServer en multithread.
                string hexColor = $"#{color.R:X2}{color.G:X2}{color.B:X2}";
                // Only the literal "currentColor" is replaced, so fills written as fixed colours
                // in the file keep their own values.
                string finalSvg = svgContent.Replace("currentColor", hexColor);

                using (MemoryStream ms = new MemoryStream(Encoding.UTF8.GetBytes(finalSvg)))
                {
                    SvgDocument doc = SvgDocument.Open<SvgDocument>(ms);
                    if (doc != null)
                    {
                        return doc.Draw(size, size);
                    }
                }
            }
            catch (Exception)
            {
                // Si el SVG está corrupto, devolver icono placeholder transparente
            }

            // A blank transparent bitmap is returned when parsing fails or Open returns null. It
            // is cached like any other result.
            return new Bitmap(size, size);
        }

        /// <summary>
        /// Limpia el caché de iconos (útil si se cambia el tema y el color cambia).
        /// </summary>
        public static void ClearCache()
        {
            // This also disposes bitmaps already handed out, so controls must stop using them
            // before the cache is cleared. ResolvedPaths is kept.
            foreach (Bitmap bmp in Cache.Values)
            {
                bmp.Dispose();
            }
            Cache.Clear();
        }
    }
}
