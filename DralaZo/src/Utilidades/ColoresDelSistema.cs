using System;
using System.Data;
using System.Diagnostics;
using System.Drawing;
using DralaZo.Temas;

namespace DralaZo.Utilidades
{
    /// <summary>
    /// Clase que representa un color del sistema 
    /// </summary>
    [Serializable]
    [DebuggerDisplay("{NameAndARGBValue}")]
    [System.ComponentModel.TypeConverter(typeof(ColorConverter))]
    public static class ColoresDelSistema
    {
        /// <summary>
        /// Variables propios del sistema
        /// </summary>
        private static Color? customPrimario = null;        // Color primario personalizado
        private static Color? customSecundario = null;      // Color secundario personalizado
        private static Color? customTerciario = null;       // Color terciario personalizado
        private static Color? customComplementario1 = null; // Color complementario 1 personalizado
        private static Color? customComplementario2 = null; // Color complementario 2 personalizado
        private static Color? customComplementario3 = null; // Color complementario 3 personalizado
        private static Color? customBtnCancelarOEliminar = null; // Color de botón cancelar o eliminar personalizado
        private static Color? customFondo = null;           // Color de fondo personalizado
        private static Color? customFuentePrimario = null;  // Color de fuente primario personalizado
        private static Color? customFuenteSecundario = null; // Color de fuente secundario personalizado

        /// <summary>
        /// Colores del sistema proxies a <see cref="ThemeManager"/>. Si no hay override, delega al manager.
        /// </summary>
        public static Color ColorPrimario => customPrimario ?? ThemeManager.Primary;
        public static Color ColorSecundario => customSecundario ?? ThemeManager.Secondary;
        public static Color ColorTerciario => customTerciario ?? ThemeManager.Accent;
        public static Color ColorComplementario1 => customComplementario1 ?? ThemeManager.SurfaceVariant;
        public static Color ColorComplementario2 => customComplementario2 ?? ThemeManager.Border;
        /// <summary>
        /// Computed on every read from the current Surface, so it tracks theme changes without
        /// being stored.
        /// </summary>
        public static Color ColorComplementario3 => customComplementario3 ?? ThemeManager.GetHoverColor(ThemeManager.Surface);
        public static Color ColorBtnCancelarOEliminar => customBtnCancelarOEliminar ?? ThemeManager.Error;
        public static Color ColorFondo => customFondo ?? ThemeManager.Background;
        /// <summary>
        /// Surface colours have no override and always come from the current theme.
        /// </summary>
        public static Color ColorFondoSecundario => ThemeManager.Surface;
        /// <summary>
        /// Same source as ColorComplementario1 until that one is overridden.
        /// </summary>
        public static Color ColorFondoComplementario => ThemeManager.SurfaceVariant;
        public static Color ColorFuentePrimario => customFuentePrimario ?? ThemeManager.TextPrimary;
        public static Color ColorFuenteSecundario => customFuenteSecundario ?? ThemeManager.TextSecondary;

        // ─── Atajos de tema (retrocompatibles)

        /// <summary>Activa el tema corporativo y limpia personalizaciones.</summary>
        public static void SetCorporativo()
        {
            ThemeManager.CurrentTheme = AppTheme.Corporate;
            LimpiarPersonalizados();
        }

        /// <summary>Activa el tema claro y limpia personalizaciones.</summary>
        public static void SetClaro()
        {
            ThemeManager.CurrentTheme = AppTheme.Light;
            LimpiarPersonalizados();
        }

        /// <summary>Activa el tema oscuro y limpia personalizaciones.</summary>
        public static void SetOscuro()
        {
            ThemeManager.CurrentTheme = AppTheme.Dark;
            LimpiarPersonalizados();
        }

        /// <summary>
        /// Every theme change ends here, so no override survives a theme switch; apply SetColor
        /// calls after choosing the theme, never before.
        /// </summary>
        private static void LimpiarPersonalizados()
        {
            customPrimario = null;
            customSecundario = null;
            customTerciario = null;
            customComplementario1 = null;
            customComplementario2 = null;
            customComplementario3 = null;
            customBtnCancelarOEliminar = null;
            customFondo = null;
            customFuentePrimario = null;
            customFuenteSecundario = null;
        }

        /// <summary>
        /// Activa el tema que sigue el modo oscuro/claro de Windows y limpia personalizaciones.
        /// </summary>
        public static void Sistema()
        {
            ThemeManager.CurrentTheme = AppTheme.System;
            LimpiarPersonalizados();
        }

        /// <summary>
        /// Inicializa los colores del sistema a partir de la variable MODO_TEMA.
        /// Valores soportados: "CORPORATIVO" (default), "CLARO", "OSCURO", "POS", "ALTO_CONTRASTE", "SISTEMA".
        /// Retrocompatible: si la variable no existe o tiene un valor desconocido, usa CORPORATIVO.
        /// </summary>
        public static void InicializarTema(DataTable dtVariables)
        {
            ERPUtils utils = new ERPUtils();
            // Case and surrounding spaces are ignored, so " oscuro " selects the dark theme.
            string modoTema = utils.GetValorVariable("MODO_TEMA", dtVariables, "CORPORATIVO").Trim().ToUpper();

            switch (modoTema)
            {
                case "CLARO":
                    SetClaro();
                    break;
                case "OSCURO":
                    SetOscuro();
                    break;
                case "POS":
                    // POS and high contrast have no shortcut method, so the theme is set and the
                    // overrides are cleared inline.
                    ThemeManager.CurrentTheme = AppTheme.POS;
                    LimpiarPersonalizados();
                    break;
                case "ALTO_CONTRASTE":
                // Both the Spanish and English spellings select the same theme.
                case "HIGHCONTRAST":
                    ThemeManager.CurrentTheme = AppTheme.HighContrast;
                    LimpiarPersonalizados();
                    break;
                case "SISTEMA":
                    Sistema();
                    break;
                case "CORPORATIVO":
                // Any unrecognised value, such as "AZUL", falls back to the corporate theme
                // instead of failing.
                default:
                    SetCorporativo();
                    break;
            }
        }

        /// <summary>
        /// Cambia el color primario del sistema.
        /// </summary>
        /// <param name="_color"></param>
        public static void SetColorPrimario(Color _color)
        {
            // Takes precedence over the theme's primary colour until the next theme change clears
            // it.
            customPrimario = _color;
        }

        /// <summary>
        /// Cambia el color secundario del sistema.
        /// </summary>
        /// <param name="_color"></param>
        public static void SetColorSecundario(Color _color)
        {
            customSecundario = _color;
        }

        /// <summary>
        /// Cambia el color terciario del sistema.
        /// </summary>
        /// <param name="_color"></param>
        public static void SetColorTerciario(Color _color)
        {
            customTerciario = _color;
        }

        /// <summary>
        /// Cambia el color complementario 1 del sistema.
        /// </summary>
        /// <param name="_color"></param>
        public static void SetColorComplementario1(Color _color)
        {
            customComplementario1 = _color;
        }

        /// <summary>
        /// Cambia el color complementario 2 del sistema.
        /// </summary>
        /// <param name="_color"></param>
        public static void SetColorComplementario2(Color _color)
        {
            customComplementario2 = _color;
        }

        /// <summary>
        /// Cambia el color complementario 3 del sistema.
        /// </summary>
        /// <param name="_color"></param>
        public static void SetColorComplementario3(Color _color)
        {
            // Replaces the hover colour derived from Surface, so this slot stops following theme
            // changes.
            customComplementario3 = _color;
        }

        /// <summary>
        /// Cambia el color del botón cancelar o eliminar del sistema.
        /// </summary>
        /// <param name="_color"></param>
        public static void SetColorBtnCancelarOEliminar(Color _color)
        {
            customBtnCancelarOEliminar = _color;
        }

        /// <summary>
        /// Cambia el color de fondo del sistema.
        /// </summary>
        /// <param name="_color"></param>
        public static void SetColorFondo(Color _color)
        {
            // Only ColorFondo is affected; ColorFondoSecundario and ColorFondoComplementario still
            // come from the theme.
            customFondo = _color;
        }

        /// <summary>
        /// Cambia el color de fuente primario del sistema.
        /// </summary>
        /// <param name="_color"></param>
        public static void SetColorFuentePrimario(Color _color)
        {
            customFuentePrimario = _color;
        }

        /// <summary>
        /// Cambia el color de fuente secundario del sistema.
        /// </summary>
        /// <param name="_color"></param>
        public static void SetColorFuenteSecundario(Color _color)
        {
            customFuenteSecundario = _color;
        }
    }
}
