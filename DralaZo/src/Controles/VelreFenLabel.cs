using DralaZo.Temas;
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace DralaZo.Controles
{
    /// <summary>
    /// Etiqueta (Label) con roles semánticos automáticos, protección de contraste WCAG AA
    /// y binding a DataSets.
    /// 
    /// Roles soportados: Title, Subtitle, Section, Body, BodyStrong, Caption, Hint, Error, Success, Warning, KPI.
    /// </summary>
    public class VelreFenLabel : Label, IThemeable
    {
        /// <summary>
        /// Body is the default role, matching the DefaultValue attribute, so the designer does not
        /// serialize it.
        /// </summary>
        private VelreFenLabelRole _labelRole = VelreFenLabelRole.Body;
        private bool _customColorApplied = false;

        #region Propiedades de Rol

        /// <summary>
        /// Obtiene o establece el rol semántico de la etiqueta.
        /// Determina fuente y color automáticamente conforme al sistema de temas.
        /// </summary>
        [System.ComponentModel.Category("PropiedadesERP")]
        [System.ComponentModel.DefaultValue(VelreFenLabelRole.Body)]
        [System.ComponentModel.Description("Rol semántico y tipográfico del label que define fuente y color automáticamente.")]
        public VelreFenLabelRole LabelRole
        {
            get { return _labelRole; }
            set
            {
                // The setter restyles at once, even when the same role is assigned again, so font
                // and colour follow the role in the designer too.
                _labelRole = value;
                AplicarEstiloTema();
            }
        }

        #endregion

        #region Propiedades de Datos

        /// <summary>
        /// Obtiene o establece el DataSet que contiene los datos asociados a esta etiqueta.
        /// </summary>
        [System.ComponentModel.Category("PropiedadesERP")]
        public DataSet DSData { get; set; }

        /// <summary>
        /// Obtiene o establece el nombre de la columna del conjunto de datos que alimenta a esta etiqueta.
        /// </summary>
        [System.ComponentModel.Category("PropiedadesERP")]
        public string CampoData { get; set; }

        /// <summary>
        /// Obtiene o establece el nombre de la tabla del DataSet asociada a esta etiqueta.
        /// </summary>
        [System.ComponentModel.Category("PropiedadesERP")]
        public string NombreTabla { get; set; }

        /// <summary>
        /// Obtiene o establece el valor por defecto que se muestra cuando no hay datos disponibles
        /// o el dataset es nuevo.
        /// </summary>
        [System.ComponentModel.Category("PropiedadesERP")]
        public string ValorPorDefecto { get; set; }

        #endregion

        #region Métodos de Datos (Original)

        /// <summary>
        /// Guarda el valor actual de la etiqueta en el DataSet.
        /// </summary>
        /// <param name="posicion">Índice de fila en el DataSet. Por defecto es 0.</param>
        public void SetValorEnDS(int posicion = 0)
        {
            try
            {
                if (DSData != null)
                {
                    // A blank table name means the first table of the DataSet. NombreTabla must
                    // not be null here; the constructor sets it to an empty string.
                    if (NombreTabla.Trim() == "")
                    {
                        // posicion must be an existing row and CampoData an existing column, or
                        // the DataTable indexer throws and the exception reaches the caller.
                        DSData.Tables[0].Rows[posicion][CampoData] = Text;
                    }
                    else
                    {
                        DSData.Tables[NombreTabla].Rows[posicion][CampoData] = Text;
                    }
                }
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Establece el valor de texto de la etiqueta y lo actualiza en el DataSet si está vinculado.
        /// </summary>
        /// <param name="valor">Valor de texto a mostrar.</param>
        /// <param name="posicion">Índice de fila en el DataSet. Por defecto es 0.</param>
        public void SetValor(string valor, int posicion = 0)
        {
            // Text is set before the write, so the label shows the value even if writing to the
            // DataSet fails.
            Text = valor;
            if (DSData != null)
            {
                if (NombreTabla.Trim() == "")
                {
                    DSData.Tables[0].Rows[posicion][CampoData] = Text;
                }
                else
                {
                    DSData.Tables[NombreTabla].Rows[posicion][CampoData] = Text;
                }
            }
        }

        /// <summary>
        /// Lee el valor de la etiqueta desde el DataSet enlazado.
        /// </summary>
        /// <param name="esNuevo">Indica si el origen de datos es nuevo; si es true, se usa el valor por defecto.</param>
        /// <param name="posicion">Índice de fila en el DataSet. Por defecto es 0.</param>
        public void GetValorFromDS(bool esNuevo, int posicion = 0)
        {
            try
            {
                // For a new record or an unbound label, only a non-empty default replaces Text;
                // otherwise the current text is kept.
                if (esNuevo || DSData == null)
                {
                    if (!string.IsNullOrEmpty(ValorPorDefecto))
                    {
                        Text = ValorPorDefecto;
                    }
                    return;
                }

                // Table, row and column are all checked, so missing data falls through to the
                // default instead of throwing.
                if (NombreTabla.Trim() == "" &&
                    DSData.Tables.Count > 0 &&
                    DSData.Tables[0].Rows.Count > posicion &&
                    DSData.Tables[0].Columns.Contains(CampoData))
                {
                    // A DBNull cell shows the default value, or an empty string when the default
                    // is null.
                    Text = DSData.Tables[0].Rows[posicion][CampoData] is DBNull
                        ? (ValorPorDefecto ?? "")
                        : DSData.Tables[0].Rows[posicion][CampoData].ToString();
                }
                else if (CampoData.Trim() != "" &&
                         DSData.Tables.Contains(NombreTabla) &&
                         DSData.Tables[NombreTabla].Rows.Count > posicion &&
                         DSData.Tables[NombreTabla].Columns.Contains(CampoData))
                {
                    Text = DSData.Tables[NombreTabla].Rows[posicion][CampoData] is DBNull
                        ? (ValorPorDefecto ?? "")
                        : DSData.Tables[NombreTabla].Rows[posicion][CampoData].ToString();
                }
                else if (!string.IsNullOrEmpty(ValorPorDefecto))
                {
                    Text = ValorPorDefecto;
                }
            }
            catch (Exception)
            {
                // Any read failure falls back to the default value and is not rethrown; with no
                // default, Text stays as it was.
                if (!string.IsNullOrEmpty(ValorPorDefecto))
                {
                    Text = ValorPorDefecto;
                }
            }
        }

        #endregion

        #region Integración de Temas

        /// <inheritdoc/>
        public void ApplyTheme()
        {
            AplicarEstiloTema();
        }

        /// <summary>
        /// Aplica el estilo visual correspondiente al rol actual, respetando contraste WCAG.
        /// Se ejecuta automáticamente al crear el handle y al cambiar el tema.
        /// </summary>
        public void AplicarEstiloTema()
        {
            System.Drawing.Font fontAplicar;
            System.Drawing.Color colorAplicar;

            switch (_labelRole)
            {
                case VelreFenLabelRole.Title:
                    fontAplicar = TypographyTokens.Title;
                    colorAplicar = ColorTokens.TextPrimary;
                    break;

                case VelreFenLabelRole.Subtitle:
                    fontAplicar = TypographyTokens.Subtitle;
                    colorAplicar = ColorTokens.TextSecondary;
                    break;

                case VelreFenLabelRole.Section:
                    fontAplicar = TypographyTokens.Section;
                    colorAplicar = ColorTokens.TextPrimary;
                    break;

                case VelreFenLabelRole.BodyStrong:
                    fontAplicar = TypographyTokens.BodyStrong;
                    colorAplicar = ColorTokens.TextPrimary;
                    break;

                case VelreFenLabelRole.Caption:
                    fontAplicar = TypographyTokens.Caption;
                    colorAplicar = ColorTokens.TextSecondary;
                    break;

                // Hint shares the Caption font but uses the disabled colour.
                case VelreFenLabelRole.Hint:
                    fontAplicar = TypographyTokens.Caption;
                    colorAplicar = ColorTokens.TextDisabled;
                    break;

                case VelreFenLabelRole.Error:
                    fontAplicar = TypographyTokens.BodyStrong;
                    colorAplicar = ColorTokens.Danger;
                    break;

                case VelreFenLabelRole.Success:
                    fontAplicar = TypographyTokens.BodyStrong;
                    colorAplicar = ColorTokens.Success;
                    break;

                case VelreFenLabelRole.Warning:
                    fontAplicar = TypographyTokens.BodyStrong;
                    colorAplicar = ColorTokens.Warning;
                    break;

                case VelreFenLabelRole.KPI:
                    fontAplicar = TypographyTokens.KPI;
                    colorAplicar = ColorTokens.Primary;
                    break;

                case VelreFenLabelRole.Body:
                default:
                    // Body keeps a larger designer size. Above 11.25 pt, size and style are kept
                    // and only the family changes, so 14 pt bold stays 14 pt bold. Smaller fonts
                    // become Body or BodyStrong by weight alone, so 9 pt italic becomes plain
                    // Body.
                    if (Font != null && Font.SizeInPoints > 11.25f)
                    {
                        fontAplicar = TypographyTokens.GetFont("Segoe UI Variable Text", Font.SizeInPoints, Font.Style);
                    }
                    else
                    {
                        fontAplicar = Font != null && Font.Bold ? TypographyTokens.BodyStrong : TypographyTokens.Body;
                    }
                    colorAplicar = ColorTokens.TextPrimary;
                    break;
            }

            // The font must be assigned first, because IsLargeText reads the new Font.
            Font = fontAplicar;

            if (_labelRole != VelreFenLabelRole.Hint)
            {
                // BackColor is Transparent, so the ratio is measured against the colour
                // ThemeManager resolves for this control.
                var backColor = ThemeManager.GetEffectiveBackColor(this);
                // These are the WCAG AA minimums: 3:1 for large text and 4.5:1 for normal text.
                double minRatio = ThemeManager.IsLargeText(Font) ? 3.0 : 4.5;
                ForeColor = ThemeManager.EnsureContrast(colorAplicar, backColor, minRatio);
            }
            else
            {
                // Hint es intencionalmente sutil y decorativo: sin constraint WCAG AA.
                ForeColor = colorAplicar;
            }

            Invalidate();
        }

        #endregion

        #region Eventos del Control

        protected override void OnCreateControl()
        {
            base.OnCreateControl();
            AplicarEstiloTema();
        }

        protected override void OnHandleCreated(EventArgs e)
        {
            base.OnHandleCreated(e);
            AplicarEstiloTema();
        }

        /// <summary>
        /// The background used for the contrast check can differ under a new parent, so the colour
        /// is recomputed.
        /// </summary>
        protected override void OnParentChanged(EventArgs e)
        {
            base.OnParentChanged(e);
            AplicarEstiloTema();
        }

        /// <summary>
        /// This subscribes to a static event, so it unsubscribes on Disposed. Otherwise
        /// ThemeManager would keep disposed labels alive.
        /// </summary>
        private void InitializeComponent()
        {
            SuspendLayout();

            BackColor = Color.Transparent;

            AplicarEstiloTema();

            // Suscribir a cambios de tema del ThemeManager
            ThemeManager.ThemeChanged += ThemeManager_ThemeChanged;
            Disposed += (s, e) => ThemeManager.ThemeChanged -= ThemeManager_ThemeChanged;

            ResumeLayout(false);
        }

        private void ThemeManager_ThemeChanged(object sender, EventArgs e)
        {
            if (IsHandleCreated && !IsDisposed)
            {
                // ThemeChanged may be raised off the UI thread. BeginInvoke needs a handle, and
                // labels without one are restyled in OnHandleCreated.
                BeginInvoke((MethodInvoker)(() => AplicarEstiloTema()));
            }
        }

        #endregion

        public VelreFenLabel()
        {
            InitializeComponent();
            // These empty strings keep the Trim calls in the data methods from hitting null.
            CampoData = "";
            NombreTabla = "";
            ValorPorDefecto = "";
        }
    }
}
