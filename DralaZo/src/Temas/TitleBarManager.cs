/*
 * Matches the native window frame to the current theme through the Desktop Window Manager. It sets
 * the dark-mode flag on qualifying Windows 10 builds and, on Windows 11 builds, also paints
 * caption, caption text and border from ThemeManager colors. UpdateAllFormsTitleBar pushes this to
 * every open form and restyles and repaints them.
 */
using DralaZo.Forms;
using DralaZo.Utilidades;
using System.Drawing;
using System.Runtime.InteropServices;

namespace DralaZo.Temas {
	public static class TitleBarManager {
		[DllImport("dwmapi.dll")]
		static extern int DwmSetWindowAttribute(IntPtr hwnd, DWMWINDOWATTRIBUTE attribute, ref Int32 pvAttribute, uint cbAttribute);

		enum DWMWINDOWATTRIBUTE {
			DWMWA_USE_IMMERSIVE_DARK_MODE_BEFORE_20H1 = 19,
			DWMWA_USE_IMMERSIVE_DARK_MODE = 20,
			DWMWA_CAPTION_COLOR = 35,
			DWMWA_TEXT_COLOR = 36,
			DWMWA_BORDER_COLOR = 34
		}

		public static void ApplyTitleBarTheme(Form form) {
			// Reading form.Handle would create a missing handle, so forms without one are skipped
			// and need this call again once their handle exists.
			if (form == null || form.IsDisposed || !form.IsHandleCreated)
				return;

			bool isDark = ThemeManager.IsDark;
			bool isWindows10 = IsWindows10OrGreater(17763);

			// Intentar aplicar tema oscuro (Windows 10+)
			if (isWindows10) {
				// Builds at or above 18985 use attribute 20, older qualifying builds use 19. The
				// flag is written as 1 or 0 either way, so a light theme clears it.
				DWMWINDOWATTRIBUTE darkModeAttribute = IsWindows10OrGreater(18985)
					? DWMWINDOWATTRIBUTE.DWMWA_USE_IMMERSIVE_DARK_MODE
					: DWMWINDOWATTRIBUTE.DWMWA_USE_IMMERSIVE_DARK_MODE_BEFORE_20H1;
				int useDarkMode = isDark ? 1 : 0;
				DwmSetWindowAttribute(form.Handle, darkModeAttribute,
					ref useDarkMode, sizeof(int));
			}

			// Si es Windows 11 o mayor, colorear el caption, el texto y el borde
			if (IsWindows11OrGreater()) {
				// ToWin32 packs each Color into the COLORREF integer the DWM color attributes
				// take; alpha is dropped.
				int backgroundColor = ColorTranslator.ToWin32(ThemeManager.Background);
				int textColor = ColorTranslator.ToWin32(ThemeManager.TextPrimary);
				int borderColor = ColorTranslator.ToWin32(ThemeManager.Border);

				DwmSetWindowAttribute(form.Handle, DWMWINDOWATTRIBUTE.DWMWA_CAPTION_COLOR, ref backgroundColor, sizeof(int));
				DwmSetWindowAttribute(form.Handle, DWMWINDOWATTRIBUTE.DWMWA_TEXT_COLOR, ref textColor, sizeof(int));
				DwmSetWindowAttribute(form.Handle, DWMWINDOWATTRIBUTE.DWMWA_BORDER_COLOR, ref borderColor, sizeof(int));
			}
		}

		[StructLayout(LayoutKind.Sequential)]
		private struct OSVERSIONINFOEX {
			public int dwOSVersionInfoSize;
			public int dwMajorVersion;
			public int dwMinorVersion;
			public int dwBuildNumber;
			public int dwPlatformId;
			[MarshalAs(UnmanagedType.ByValTStr, SizeConst = 128)]
			public string szCSDVersion;
			public short wServicePackMajor;
			public short wServicePackMinor;
			public short wSuiteMask;
			public byte wProductType;
			public byte wReserved;
		}

		[DllImport("ntdll.dll", SetLastError = true)]
		private static extern void RtlGetVersion(ref OSVERSIONINFOEX versionInfo);

		private static bool IsWindows10OrGreater(int buildNumber) {
			try {
				// dwOSVersionInfoSize must hold the struct size before the call. If the native
				// call throws, the check uses Environment.OSVersion instead.
				OSVERSIONINFOEX info = new OSVERSIONINFOEX {
					dwOSVersionInfoSize = Marshal.SizeOf(typeof(OSVERSIONINFOEX))
				};
				RtlGetVersion(ref info);
				return info.dwMajorVersion >= 10 && info.dwBuildNumber >= buildNumber;
			} catch {
				return Environment.OSVersion.Version.Major >= 10 && Environment.OSVersion.Version.Build >= buildNumber;
			}
		}

		private static bool IsWindows11OrGreater() {
			return IsWindows10OrGreater(22000);
		}

		/// <summary>
		/// Actualiza todos los formularios abiertos para que reflejen el tema actual la barra de título
		/// </summary>
		public static void UpdateAllFormsTitleBar() {
			if (Application.OpenForms == null)
				return;

			foreach (Form form in Application.OpenForms) {
				ApplyTitleBarTheme(form);
				// Forms derived from ERPFromSuperBase still get the title bar update but skip
				// ModernFormStylizer here. Invalidate(true) also repaints child controls.
				if (form is not ERPFromSuperBase) {
					ModernFormStylizer.ApplyModernStyles(form, false);
				}
				form.Invalidate(true);
			}
		}
	}
}
