/*
 * Persists the chosen AppTheme per scope as a text file under local application data, reporting
 * failure as false instead of throwing.
 */
namespace DralaZo.Temas {
	public static class ThemePreferenceStore {
		private static string? GetPath(string? scopeKey) {
			string root = Path.Combine(
				Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData),
				"VelreFenERP",
				"Preferences");

			// Blank or null scopes share "default", and invalid filename characters become '_', so
			// "caja/1" maps to pos_theme_caja_1.txt.
			string safeScope = string.IsNullOrWhiteSpace(scopeKey) ? "default" : scopeKey.Trim();
			foreach (char invalid in Path.GetInvalidFileNameChars()) {
				safeScope = safeScope.Replace(invalid, '_');
			}

			return Path.Combine(root, $"pos_theme_{safeScope}.txt");
		}

		public static bool TryLoad(string? scopeKey, out AppTheme theme) {
			theme = AppTheme.Corporate;
			try {
				string path = GetPath(scopeKey);
				if (!File.Exists(path)) {
					return false;
				}

				string raw = File.ReadAllText(path).Trim();
				// Parsing ignores case. IsDefined rejects numeric text such as "99", which
				// TryParse accepts as an undefined value, so theme is meaningful only when this
				// returns true.
				return Enum.TryParse(raw, true, out theme) && Enum.IsDefined(typeof(AppTheme), theme);
			} catch {
				return false;
			}
		}

		public static bool Save(string? scopeKey, AppTheme theme) {
			try {
				string path = GetPath(scopeKey);
				Directory.CreateDirectory(Path.GetDirectoryName(path));
				File.WriteAllText(path, theme.ToString());
				return true;
			} catch {
				return false;
			}
		}
	}
}
