using DralaZo.Temas;
using System;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;

namespace DralaZo.Controles
{
    /// <summary>
    /// Casilla del ERP con binding a DataSets (DSData/CampoData) sobre una columna lógica o 1/0.
    /// </summary>
    public class VelreFenCheckBox : CheckBox, IThemeable
    {
        private bool _esEditable = true;

        [Category("PropiedadesERP")] public DataSet DSData { get; set; }
        [Category("PropiedadesERP")] public string CampoData { get; set; } = "";
        [Category("PropiedadesERP")] public string NombreTabla { get; set; } = "";
        [Category("PropiedadesERP")] public bool ValorPorDefecto { get; set; }
        [Category("PropiedadesERP")] public string FiltroBusqueda { get; set; } = "";

        /// <summary>False impide cambiar la marca de un registro ya guardado.</summary>
        [Category("PropiedadesERP")] public bool EsModificable { get; set; } = true;

        [Category("PropiedadesERP")]
        [DefaultValue(true)]
        public bool EsEditable
        {
            get => _esEditable;
            set { _esEditable = value; AutoCheck = value; }
        }

        public VelreFenCheckBox()
        {
            AplicarEstiloTema();
            ThemeManager.ThemeChanged += ThemeManager_ThemeChanged;
            Disposed += (s, e) => ThemeManager.ThemeChanged -= ThemeManager_ThemeChanged;
        }

        public void GetValorFromDS(bool esNuevo, int posicion = 0)
        {
            if (string.IsNullOrWhiteSpace(CampoData)) return;   // sin enlace conserva lo que fijó el diseñador o la forma
            if (esNuevo || !EnlaceDatos.Leer(DSData, NombreTabla, CampoData, posicion, out object? valor))
            {
                if (esNuevo || DSData == null) Checked = ValorPorDefecto;
                AutoCheck = _esEditable;
                return;
            }
            Checked = valor == null ? ValorPorDefecto : (bool)EnlaceDatos.Convertir(valor, typeof(bool));
            AutoCheck = _esEditable && EsModificable;
        }

        public void SetValorEnDS(int posicion = 0)
        {
            DataTable? dt = EnlaceDatos.Tabla(DSData, NombreTabla);
            bool esLogica = dt == null || string.IsNullOrWhiteSpace(CampoData) || !dt.Columns.Contains(CampoData) || dt.Columns[CampoData].DataType == typeof(bool);
            EnlaceDatos.Escribir(DSData, NombreTabla, CampoData, posicion, esLogica ? (object)Checked : (Checked ? 1 : 0));
        }

        public void ApplyTheme() => AplicarEstiloTema();

        public void AplicarEstiloTema()
        {
            ForeColor = ThemeManager.TextPrimary;
        }

        private void ThemeManager_ThemeChanged(object sender, EventArgs e)
        {
            if (IsHandleCreated && !IsDisposed) BeginInvoke((MethodInvoker)AplicarEstiloTema);
        }
    }
}
