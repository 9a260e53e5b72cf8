using DralaZo.Temas;
using DralaZo.Utilidades;
using System;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;

namespace DralaZo.Controles
{
    /// <summary>
    /// Control numérico del ERP con binding a DataSets (DSData/CampoData). El valor leído se
    /// ajusta a Minimum y Maximum.
    /// </summary>
    public class VelreFenNumericUpdDown : NumericUpDown, IThemeable
    {
        private bool _esEditable = true;

        [Category("PropiedadesERP")] public DataSet DSData { get; set; }
        [Category("PropiedadesERP")] public string CampoData { get; set; } = "";
        [Category("PropiedadesERP")] public string NombreTabla { get; set; } = "";
        [Category("PropiedadesERP")] public decimal ValorPorDefecto { get; set; }
        [Category("PropiedadesERP")] public Valida[] AValidar { get; set; }

        [Category("PropiedadesERP")]
        [DefaultValue(true)]
        public bool EsEditable
        {
            get => _esEditable;
            set { _esEditable = value; ReadOnly = !value; Increment = value ? 1 : 0; }
        }

        public VelreFenNumericUpdDown()
        {
            AplicarEstiloTema();
            ThemeManager.ThemeChanged += ThemeManager_ThemeChanged;
            Disposed += (s, e) => ThemeManager.ThemeChanged -= ThemeManager_ThemeChanged;
        }

        private void Asignar(decimal valor) => Value = Math.Max(Minimum, Math.Min(Maximum, valor));

        public void GetValorFromDS(bool esNuevo, int posicion = 0)
        {
            if (esNuevo || !EnlaceDatos.Leer(DSData, NombreTabla, CampoData, posicion, out object? valor))
            {
                if (esNuevo || DSData == null) Asignar(ValorPorDefecto);
                return;
            }
            Asignar(valor == null ? ValorPorDefecto : Convert.ToDecimal(valor));
        }

        public void SetValorEnDS(int posicion = 0)
        {
            EnlaceDatos.Escribir(DSData, NombreTabla, CampoData, posicion, Value);
        }

        public void ApplyTheme() => AplicarEstiloTema();

        public void AplicarEstiloTema()
        {
            BackColor = ThemeManager.Surface;
            ForeColor = ThemeManager.TextPrimary;
        }

        private void ThemeManager_ThemeChanged(object sender, EventArgs e)
        {
            if (IsHandleCreated && !IsDisposed) BeginInvoke((MethodInvoker)AplicarEstiloTema);
        }
    }

    /// <summary>
    /// Nombre con el que los diseñadores crean el control numérico; es el mismo
    /// VelreFenNumericUpdDown.
    /// </summary>
    public class VelreFenNumericUpDown : VelreFenNumericUpdDown
    {
    }
}
