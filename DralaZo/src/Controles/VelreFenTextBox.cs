using DralaZo.Enums;
using DralaZo.Temas;
using DralaZo.Utilidades;
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;

namespace DralaZo.Controles
{
    /// <summary>
    /// Caja de texto del ERP con binding a DataSets (DSData/CampoData), formato de captura,
    /// validaciones (AValidar), salto con Enter (autoSenTab) y estado de error visual.
    /// </summary>
    public class VelreFenTextBox : TextBox, ISupportInitialize, IThemeable
    {
        private TbFormato _formato = TbFormato.Ninguno;
        private bool _esEditable = true;
        private bool _hasError;

        #region Propiedades de Datos

        [Category("PropiedadesERP")]
        public DataSet DSData { get; set; }

        [Category("PropiedadesERP")]
        public string CampoData { get; set; } = "";

        [Category("PropiedadesERP")]
        public string NombreTabla { get; set; } = "";

        [Category("PropiedadesERP")]
        public string ValorPorDefecto { get; set; } = "";

        [Category("PropiedadesERP")]
        public Valida[] AValidar { get; set; }

        /// <summary>False deja el control de solo lectura.</summary>
        [Category("PropiedadesERP")]
        [DefaultValue(true)]
        public bool EsEditable
        {
            get => _esEditable;
            set { _esEditable = value; ReadOnly = !value; }
        }

        /// <summary>Enter pasa el foco al siguiente control.</summary>
        [Category("PropiedadesERP")]
        public bool autoSenTab { get; set; }

        [Category("PropiedadesERP")]
        public TbFormato Formato
        {
            get => _formato;
            set
            {
                _formato = value;
                if (value == TbFormato.Mayusculas || value == TbFormato.ToUpper) CharacterCasing = CharacterCasing.Upper;
            }
        }

        /// <summary>Decimales con que se muestran los valores numéricos.</summary>
        [Category("PropiedadesERP")]
        public int Decimales { get; set; }

        [Category("PropiedadesERP")]
        public char SepDecimal { get; set; }

        #endregion

        #region Propiedades de Búsqueda

        [Category("PropiedadesERP")] public bool EsBusqueda { get; set; }
        [Category("PropiedadesERP")] public bool EsBusquedaAutoIncremental { get; set; }
        [Category("PropiedadesERP")] public bool EsAutoGenerado { get; set; }
        [Category("PropiedadesERP")] public string TablaOVistaBusqueda { get; set; } = "";
        [Category("PropiedadesERP")] public string CampoBusquedaID { get; set; } = "";
        [Category("PropiedadesERP")] public string CondicionABuscar { get; set; } = " Campo_Busqueda Like '%' + @aBuscar + '%' ";
        [Category("PropiedadesERP")] public string FiltroBusqueda { get; set; } = "";
        [Category("PropiedadesERP")] public string TituloBusqueda { get; set; } = "BUSQUEDA GENERAL";
        [Category("PropiedadesERP")] public TbTipoCampoBusqueda TipoCampoBusqueda { get; set; } = TbTipoCampoBusqueda.Ninguno;
        [Category("PropiedadesERP")] public int TipoDocumento { get; set; }
        [Category("PropiedadesERP")] public MyColumna[] ColumnasBusqGeneral { get; set; }
        [Category("PropiedadesERP")] public Control[] AMostrar { get; set; }

        /// <summary>Fila elegida en la última búsqueda.</summary>
        [Browsable(false)]
        public DataRow drFilaSel { get; set; }

        #endregion

        #region Estado de Error

        [Category("PropiedadesERP")]
        public bool HasError
        {
            get => _hasError;
            set { _hasError = value; AplicarEstiloTema(); }
        }

        [Category("PropiedadesERP")]
        public string ErrorText { get; set; } = "";

        #endregion

        public VelreFenTextBox()
        {
            BorderStyle = BorderStyle.FixedSingle;
            AplicarEstiloTema();
            ThemeManager.ThemeChanged += ThemeManager_ThemeChanged;
            Disposed += (s, e) => ThemeManager.ThemeChanged -= ThemeManager_ThemeChanged;
        }

        #region Métodos de Datos

        /// <summary>Muestra el valor del campo enlazado; el valor por defecto si es nuevo o nulo.</summary>
        public void GetValorFromDS(bool esNuevo, int posicion = 0)
        {
            if (esNuevo || !EnlaceDatos.Leer(DSData, NombreTabla, CampoData, posicion, out object? valor))
            {
                if ((esNuevo || DSData == null) && !string.IsNullOrEmpty(ValorPorDefecto)) Text = ValorPorDefecto;
                return;
            }
            Text = FormatearValor(valor);
        }

        /// <summary>Guarda el texto en el campo enlazado, convertido al tipo de la columna.</summary>
        public void SetValorEnDS(int posicion = 0)
        {
            EnlaceDatos.Escribir(DSData, NombreTabla, CampoData, posicion, Text);
        }

        private string FormatearValor(object? valor)
        {
            switch (valor)
            {
                case null:
                    return ValorPorDefecto ?? "";
                case decimal or double or float when Decimales > 0:
                    return Convert.ToDecimal(valor).ToString("N" + Decimales, CultureInfo.CurrentCulture);
                case DateTime fecha:
                    return fecha.TimeOfDay == TimeSpan.Zero ? fecha.ToShortDateString() : fecha.ToString(CultureInfo.CurrentCulture);
                default:
                    return Convert.ToString(valor, CultureInfo.CurrentCulture) ?? "";
            }
        }

        #endregion

        #region Captura

        protected override void OnKeyDown(KeyEventArgs e)
        {
            if (autoSenTab && e.KeyCode == Keys.Enter && !Multiline)
            {
                e.SuppressKeyPress = true;
                Parent?.SelectNextControl(this, true, true, true, true);
            }
            base.OnKeyDown(e);
        }

        protected override void OnKeyPress(KeyPressEventArgs e)
        {
            base.OnKeyPress(e);
            if (e.Handled || char.IsControl(e.KeyChar)) return;
            switch (_formato)
            {
                case TbFormato.Entero:
                case TbFormato.NumeroEntero:
                    e.Handled = !char.IsDigit(e.KeyChar) && !(e.KeyChar == '-' && SelectionStart == 0);
                    break;
                case TbFormato.Decimal:
                case TbFormato.DecimalC:
                case TbFormato.FormatoNumerico_2Decimales:
                    string sep = SepDecimal != '\0' && SepDecimal != ' ' ? SepDecimal.ToString() : CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator;
                    bool esSep = e.KeyChar.ToString() == sep && !Text.Contains(sep);
                    e.Handled = !char.IsDigit(e.KeyChar) && !esSep && !(e.KeyChar == '-' && SelectionStart == 0);
                    break;
            }
        }

        #endregion

        #region Integración de Temas

        public void ApplyTheme() => AplicarEstiloTema();

        public void AplicarEstiloTema()
        {
            BackColor = _hasError ? ThemeManager.DangerSoft : (ReadOnly ? ThemeManager.SurfaceSecondary : ThemeManager.Surface);
            ForeColor = ThemeManager.TextPrimary;
        }

        protected override void OnReadOnlyChanged(EventArgs e)
        {
            base.OnReadOnlyChanged(e);
            AplicarEstiloTema();
        }

        private void ThemeManager_ThemeChanged(object sender, EventArgs e)
        {
            if (IsHandleCreated && !IsDisposed) BeginInvoke((MethodInvoker)AplicarEstiloTema);
        }

        #endregion

        #region ISupportInitialize

        void ISupportInitialize.BeginInit() { }

        void ISupportInitialize.EndInit() { }

        #endregion
    }
}
