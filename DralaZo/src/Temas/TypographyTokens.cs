/*
 * Central font catalog: size constants and family names feed GetCachedFont, which creates each
 * Font once per family, size and style and shares it from a process-wide dictionary. Before
 * creating a font, GetBestFontFamily checks that the preferred Segoe UI Variable face is really
 * installed and otherwise switches to Segoe UI. The named properties are shortcuts into that
 * cache, so properties resolving to the same triple return the very same Font object.
 */
using System.Collections.Concurrent;
using System.Drawing;
using System.Drawing.Text;

namespace DralaZo.Temas {
	/// <summary>
	/// Tokens de tipografía modernos
	/// Utiliza Segoe UI Variable como fuente principal para UI profesional
	/// </summary>
	public static class TypographyTokens {
		// Familias de fuentes modernas
		public const string FontDisplay = "Segoe UI Variable Display"; // Para títulos grandes
		public const string FontText = "Segoe UI Variable Text";       // Para UI general
		public const string FontSmall = "Segoe UI Variable Small";    // Para texto pequeño
		public const string FontFallback = "Segoe UI";                // Fallback universal

		// Escala tipográfica
		public const float SizeCaption = 8.25f;    // Textos secundarios, notas al pie
		public const float SizeSmall = 9.0f;     // Etiquetas, labels pequeñas
		public const float SizeBody = 9.75f;    // Texto estándar, contenido
		public const float SizeTableBody = 9.75f;
		public const float SizeTableHeader = 10.0f;
		public const float SizeBodyLg = 10.5f;    // Texto enfatizado
		public const float SizeButton = 10.5f;    // Botones estándar
		public const float SizeInput = 10.5f;   // Campos de entrada
		public const float SizeSubtitle = 12.0f;  // Subtítulos, encabezados secundarios
		public const float SizePos = 12.0f;      // Título POS
		public const float SizeSection = 13.0f;   // Sección dentro del contenido principal
		public const float SizeTitle = 14.0f;    // Encabezados de sección
		public const float SizeHeading = 16.0f;   // Encabezados principales
		public const float SizeDisplay = 20.0f;   // Números grandes, KPIs
		public const float SizeKpi = 20.0f;      // KPI en dashboard
		public const float SizeHero = 28.0f;    // Títulos hero

		/// <summary>
		/// Only forwards to the cache, so the returned Font is shared and must not be disposed by
		/// the caller.
		/// </summary>
		public static Font GetFont(string family, float size, FontStyle style = FontStyle.Regular) {
			return GetCachedFont(family, size, style);
		}

		/// <summary>
		/// Entries are never removed, so every distinct combination requested stays alive for the
		/// life of the process.
		/// </summary>
		private static readonly ConcurrentDictionary<string, Font> _fontCache = new();

		private static Font GetCachedFont(string family, float size, FontStyle style = FontStyle.Regular) {
			// The key uses the requested family, not the resolved one: "Segoe UI Variable Text" at
			// 10.5 Regular becomes "Segoe UI Variable Text_10.5_Regular", and the family check
			// runs only when that key is first added.
			string key = $"{family}_{size}_{style}";
			return _fontCache.GetOrAdd(key, _ => {
				string bestFamily = GetBestFontFamily(family);
				try {
					return new Font(bestFamily, size, style, GraphicsUnit.Point);
				} catch {
					return new Font(FontFallback, size, style, GraphicsUnit.Point);
				}
			});
		}

		// Fuentes cacheadas para uso inmediato (Nombres canónicos)
		public static Font Display => GetCachedFont(FontDisplay, SizeKpi, FontStyle.Bold);
		public static Font Title => GetCachedFont(FontDisplay, SizeTitle, FontStyle.Bold);
		public static Font Subtitle => GetCachedFont(FontText, SizeSubtitle, FontStyle.Regular);
		public static Font Section => GetCachedFont(FontText, SizeSection, FontStyle.Bold);
		public static Font Body => GetCachedFont(FontText, SizeBody, FontStyle.Regular);
		public static Font BodyStrong => GetCachedFont(FontText, SizeBody, FontStyle.Bold);
		public static Font BodyBold => BodyStrong;
		public static Font Caption => GetCachedFont(FontSmall, SizeCaption, FontStyle.Regular);
		public static Font CaptionStrong => GetCachedFont(FontSmall, SizeCaption, FontStyle.Bold);
		public static Font Small => GetCachedFont(FontSmall, SizeSmall, FontStyle.Regular);
		public static Font Button => GetCachedFont(FontDisplay, SizeButton, FontStyle.Bold);
		public static Font ButtonIcon => GetCachedFont(FontDisplay, SizeButton, FontStyle.Regular);
		public static Font Input => GetCachedFont(FontText, SizeInput, FontStyle.Regular);
		public static Font TableHeader => GetCachedFont(FontText, SizeTableHeader, FontStyle.Bold);
		public static Font TableBody => GetCachedFont(FontText, SizeTableBody, FontStyle.Regular);
		public static Font Grid => TableBody;
		public static Font GridCell => TableBody;
		public static Font GridHeader => TableHeader;
		/// <summary>
		/// KPI, Display and Numeric all resolve to the Display family at 20 Bold (SizeKpi and
		/// SizeDisplay are both 20), so they share one instance. Header and Heading do likewise, as
		/// do Caption, Tooltip, StatusBar, StatusItem and Footer.
		/// </summary>
		public static Font KPI => GetCachedFont(FontDisplay, SizeKpi, FontStyle.Bold);
		public static Font POS => GetCachedFont(FontDisplay, SizePos, FontStyle.Bold);
		public static Font Tooltip => GetCachedFont(FontSmall, SizeCaption, FontStyle.Regular);
		public static Font Notification => GetCachedFont(FontText, SizeBody, FontStyle.Regular);
		public static Font StatusBar => GetCachedFont(FontSmall, SizeCaption, FontStyle.Regular);
		public static Font StatusItem => GetCachedFont(FontSmall, SizeCaption, FontStyle.Regular);
		public static Font Menu => GetCachedFont(FontText, SizeBody, FontStyle.Regular);
		public static Font MenuItem => GetCachedFont(FontText, SizeBody, FontStyle.Regular);
		public static Font Header => GetCachedFont(FontDisplay, SizeHeading, FontStyle.Bold);
		public static Font Heading => GetCachedFont(FontDisplay, SizeHeading, FontStyle.Bold);
		public static Font GroupHeader => GetCachedFont(FontText, SizeBody, FontStyle.Bold);
		public static Font SectionHeader => GetCachedFont(FontText, SizeSubtitle, FontStyle.Bold);
		public static Font Label => Body;
		public static Font LabelStrong => BodyStrong;
		/// <summary>
		/// Badge (8.0) and Description (8.5) use literal sizes outside the named scale.
		/// </summary>
		public static Font Badge => GetCachedFont(FontSmall, 8.0f, FontStyle.Bold);
		public static Font Footer => GetCachedFont(FontSmall, SizeCaption, FontStyle.Regular);
		public static Font Description => GetCachedFont(FontText, 8.5f, FontStyle.Regular);
		public static Font Numeric => GetCachedFont(FontDisplay, SizeDisplay, FontStyle.Bold);

		public static string GetBestFontFamily(string preferred) {
			try {
				// The probe's size does not matter. GDI+ substitutes a default face for an unknown
				// family, so a Name differing from the request means the family is unavailable;
				// the probe is disposed at once.
				using var f = new Font(preferred, SizeTableHeader);
				return f.Name == preferred ? preferred : FontFallback;
			} catch { return FontFallback; }
		}
	}
}
