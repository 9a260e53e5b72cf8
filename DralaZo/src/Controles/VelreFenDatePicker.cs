/*
 * Binds a DateTime-typed picker to one cell of a DataSet through EnlaceDatos and keeps its
 * calendar colors in step with ThemeManager. GetValorFromDS loads the cell into Value, or the
 * session working date for a new or empty record, and SetValorEnDS writes Value back to the same
 * table, column and row. Theme changes are marshalled onto the UI thread, and the handler is
 * unhooked on Dispose.
 */
using DralaZo.Temas;
using DralaZo.Utilidades;
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace DralaZo.Controles
{
    /// <summary>
    /// Selector de fecha del ERP con binding a DataSets (DSData/CampoData). ValorPorDefecto vacío
    /// (DateTime.MinValue) deja la fecha que tenga el control.
    /// </summary>
    public class VelreFenDatePicker : DateTimePicker, IThemeable
    {
        private bool _esEditable = true;

        [Category("PropiedadesERP")] public DataSet DSData { get; set; }
        [Category("PropiedadesERP")] public string CampoData { get; set; } = "";
        [Category("PropiedadesERP")] public string NombreTabla { get; set; } = "";
        [Category("PropiedadesERP")] public DateTime ValorPorDefecto { get; set; }
        [Category("PropiedadesERP")] public Valida[] AValidar { get; set; }
        [Category("PropiedadesERP")] public string FiltroBusqueda { get; set; } = "";

        [Category("PropiedadesERP")]
        [DefaultValue(true)]
        public bool EsEditable
        {
            get => _esEditable;
            // Setting EsEditable also sets Enabled, so false disables the whole control.
            set { _esEditable = value; Enabled = value; }
        }

        /// <summary>Color del texto con el tema activo.</summary>
        [Browsable(false)] public Color RenderedForeColor { get; private set; }

        /// <summary>Color de fondo con el tema activo.</summary>
        [Browsable(false)] public Color RenderedBackColor { get; private set; }

        public VelreFenDatePicker()
        {
            AplicarEstiloTema();
            ThemeManager.ThemeChanged += ThemeManager_ThemeChanged;
            // The handler is removed on Dispose so the static event does not keep a disposed
            // picker alive.
            Disposed += (s, e) => ThemeManager.ThemeChanged -= ThemeManager_ThemeChanged;
        }

        private void Asignar(DateTime fecha)
        {
            // DateTimePicker throws when Value is outside MinDate..MaxDate, so out-of-range dates
            // are clamped to the nearest limit first.
            if (fecha < MinDate) fecha = MinDate;
            if (fecha > MaxDate) fecha = MaxDate;
            Value = fecha;
        }

        public void GetValorFromDS(bool esNuevo, int posicion = 0)
        {
            // This branch covers a new record, a missing table, column or row, and a DBNull cell.
            if (esNuevo || !EnlaceDatos.Leer(DSData, NombreTabla, CampoData, posicion, out object? valor) || valor == null)
            {
                // El diseñador guarda en ValorPorDefecto la fecha en que se diseñó la forma: un registro
                // nuevo toma la fecha de trabajo de la sesión.
                if (ValorPorDefecto != default(DateTime)) Asignar(ErpInfoSistema.FECHA_TRABAJO > DateTime.MinValue ? ErpInfoSistema.FECHA_TRABAJO : DateTime.Today);
                return;
            }
            // A stored value that cannot convert to DateTime throws here, and no catch handles it.
            Asignar(Convert.ToDateTime(valor));
        }

        public void SetValorEnDS(int posicion = 0)
        {
            // Value is always a DateTime, so this never writes DBNull, and Escribir leaves the row
            // untouched when the cell already holds that value.
            EnlaceDatos.Escribir(DSData, NombreTabla, CampoData, posicion, Value);
        }

        public void ApplyTheme() => AplicarEstiloTema();

        public void AplicarEstiloTema()
        {
            RenderedBackColor = ThemeManager.Surface;
            RenderedForeColor = ThemeManager.TextPrimary;
            CalendarMonthBackground = RenderedBackColor;
            CalendarForeColor = RenderedForeColor;
            CalendarTitleBackColor = ThemeManager.Primary;
            CalendarTitleForeColor = ColorTokens.TextOnPrimary;
        }

        private void ThemeManager_ThemeChanged(object sender, EventArgs e)
        {
            // Before the handle exists nothing is queued, and the colors set in the constructor
            // remain.
            if (IsHandleCreated && !IsDisposed) BeginInvoke((MethodInvoker)AplicarEstiloTema);
        }
    }
}
