using DralaZo.Temas;
using DralaZo.Utilidades;
using System;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using VelreFenDAL;

namespace DralaZo.Controles
{
    /// <summary>
    /// Lista desplegable del ERP con binding a DataSets (DSData/CampoData) y carga de sus opciones
    /// desde una tabla o vista (TablaOVistaConsulta o SSQL) con LlenarCombo.
    /// </summary>
    public class VelreFenCombobox : ComboBox, ISupportInitialize, IThemeable
    {
        private bool _esEditable = true;
        private bool _llenandoConsulta;

        #region Propiedades de Datos

        [Category("PropiedadesERP")] public DataSet DSData { get; set; }
        [Category("PropiedadesERP")] public string CampoData { get; set; } = "";
        [Category("PropiedadesERP")] public string NombreTabla { get; set; } = "";

        /// <summary>Valor (o texto, sin ValueMember) que se selecciona en un registro nuevo.</summary>
        [Category("PropiedadesERP")] public string ValorPorDefecto { get; set; } = "";

        [Category("PropiedadesERP")] public Valida[] AValidar { get; set; }

        [Category("PropiedadesERP")]
        [DefaultValue(true)]
        public bool EsEditable
        {
            get => _esEditable;
            set { _esEditable = value; Enabled = value; }
        }

        #endregion

        #region Propiedades de Consulta

        /// <summary>Las opciones salen de la tabla TablaOVistaConsulta de DSDataGlobal.</summary>
        [Category("PropiedadesERP")] public bool UsaDataGlobal { get; set; }
        [Browsable(false)] public DataSet DSDataGlobal { get; set; }

        /// <summary>Tabla compartida por todas las empresas: no se filtra por Empresa_Id.</summary>
        [Category("PropiedadesERP")] public bool EsTablaSistema { get; set; }
        [Category("PropiedadesERP")] public string TablaOVistaConsulta { get; set; } = "";

        /// <summary>Consulta completa de las opciones; tiene prioridad sobre TablaOVistaConsulta.</summary>
        [Category("PropiedadesERP")] public string SSQL { get; set; } = "";

        /// <summary>Condición SQL fija que se añade a la consulta.</summary>
        [Category("PropiedadesERP")] public string FiltroBusqueda { get; set; } = "";

        /// <summary>Al cambiar la selección se recarga ComboboxAFiltrar con CampoJoinCombobox2 = valor.</summary>
        [Category("PropiedadesERP")] public string CampoJoinCombobox2 { get; set; } = "";
        [Category("PropiedadesERP")] public VelreFenCombobox ComboboxAFiltrar { get; set; }

        /// <summary>Añade al principio la opción "Seleccione" con valor 0.</summary>
        [Category("PropiedadesERP")] public bool AnadirItensSeleccione { get; set; }
        [Category("PropiedadesERP")] public bool OrdenAlfabetico { get; set; } = true;

        [Browsable(false)] public DataDB objDB { get; set; }

        #endregion

        public VelreFenCombobox()
        {
            AplicarEstiloTema();
            ThemeManager.ThemeChanged += ThemeManager_ThemeChanged;
            Disposed += (s, e) => ThemeManager.ThemeChanged -= ThemeManager_ThemeChanged;
        }

        #region Carga de opciones

        /// <summary>
        /// Carga las opciones: SSQL, o todas las filas de TablaOVistaConsulta (de DSDataGlobal si
        /// UsaDataGlobal), con el filtro de la empresa actual cuando la tabla tiene Empresa_Id y no
        /// es tabla del sistema, más FiltroBusqueda y filtro. Después selecciona valorASeleccionar,
        /// si se da.
        /// </summary>
        public void LlenarCombo(string filtro = "", string valorASeleccionar = "")
        {
            DataTable dt;
            if (UsaDataGlobal && DSDataGlobal != null && DSDataGlobal.Tables.Contains(TablaOVistaConsulta))
            {
                dt = DSDataGlobal.Tables[TablaOVistaConsulta].Copy();
            }
            else
            {
                DataDB db = objDB ?? DataDB.GetInstance("");
                string sql = !string.IsNullOrWhiteSpace(SSQL) ? SSQL : "SELECT * FROM " + TablaOVistaConsulta;
                dt = db.GetSQL(sql) ?? new DataTable();
                if (!EsTablaSistema && dt.Columns.Contains("Empresa_Id") && db.EMPRESA_ID > 0)
                {
                    AplicarFiltro(dt, "Empresa_Id = " + db.EMPRESA_ID);
                }
            }

            AplicarFiltro(dt, FiltroBusqueda);
            AplicarFiltro(dt, filtro);

            if (OrdenAlfabetico && !string.IsNullOrEmpty(DisplayMember) && dt.Columns.Contains(DisplayMember))
            {
                dt.DefaultView.Sort = DisplayMember + " ASC";
                dt = dt.DefaultView.ToTable();
            }

            if (AnadirItensSeleccione && !string.IsNullOrEmpty(ValueMember) && dt.Columns.Contains(ValueMember))
            {
                DataRow fila = dt.NewRow();
                fila[ValueMember] = EnlaceDatos.Convertir("0", dt.Columns[ValueMember].DataType);
                if (!string.IsNullOrEmpty(DisplayMember) && dt.Columns.Contains(DisplayMember)) fila[DisplayMember] = "Seleccione";
                dt.Rows.InsertAt(fila, 0);
            }

            DataSource = dt;
            if (!string.IsNullOrEmpty(valorASeleccionar)) Seleccionar(valorASeleccionar);
        }

        /// <summary>Deja en dt solo las filas que cumplen la condición (sintaxis de DataView).</summary>
        private static void AplicarFiltro(DataTable dt, string condicion)
        {
            if (string.IsNullOrWhiteSpace(condicion)) return;
            DataRow[] quedan = dt.Select(condicion);
            for (int i = dt.Rows.Count - 1; i >= 0; i--)
            {
                if (Array.IndexOf(quedan, dt.Rows[i]) < 0) dt.Rows.RemoveAt(i);
            }
            dt.AcceptChanges();
        }

        /// <summary>Selecciona por valor (con ValueMember) o por texto.</summary>
        private void Seleccionar(object valor)
        {
            if (!string.IsNullOrEmpty(ValueMember) && DataSource is DataTable dt && dt.Columns.Contains(ValueMember))
            {
                SelectedValue = EnlaceDatos.Convertir(valor, dt.Columns[ValueMember].DataType);
            }
            else if (!string.IsNullOrEmpty(ValueMember) && DataSource != null)
            {
                SelectedValue = valor;
            }
            else
            {
                Text = Convert.ToString(valor) ?? "";
            }
        }

        protected override void OnSelectedIndexChanged(EventArgs e)
        {
            if (_llenandoConsulta) return;
            base.OnSelectedIndexChanged(e);
            if (ComboboxAFiltrar != null && !string.IsNullOrWhiteSpace(CampoJoinCombobox2) && SelectedValue != null && !(SelectedValue is DataRowView))
            {
                ComboboxAFiltrar.LlenarCombo(CampoJoinCombobox2 + " = '" + SelectedValue.ToString().Replace("'", "''") + "'");
            }
        }

        #endregion

        #region Métodos de Datos

        public void GetValorFromDS(bool esNuevo, int posicion = 0)
        {
            if (DataSource == null && (UsaDataGlobal && DSDataGlobal != null && DSDataGlobal.Tables.Contains(TablaOVistaConsulta) || !UsaDataGlobal && (TablaOVistaConsulta != "" || SSQL != "")))
            {
                // La lista se llena sin elegir ni avisar a la forma: la opción elegida es la que
                // sigue (el valor del registro o el valor por defecto), no la primera de la lista.
                _llenandoConsulta = true;
                try { LlenarCombo(); SelectedIndex = -1; }
                finally { _llenandoConsulta = false; }
            }
            if (esNuevo || !EnlaceDatos.Leer(DSData, NombreTabla, CampoData, posicion, out object? valor))
            {
                if ((esNuevo || DSData == null && SelectedIndex < 0) && !string.IsNullOrEmpty(ValorPorDefecto)) Seleccionar(ValorPorDefecto);
                return;
            }
            if (valor == null)
            {
                if (!string.IsNullOrEmpty(ValorPorDefecto)) Seleccionar(ValorPorDefecto);
                else SelectedIndex = -1;
                return;
            }
            Seleccionar(valor);
        }

        /// <summary>Guarda SelectedValue (o el texto, sin ValueMember); "0" de "Seleccione" queda nulo.</summary>
        public void SetValorEnDS(int posicion = 0)
        {
            object? valor = !string.IsNullOrEmpty(ValueMember) ? SelectedValue : Text;
            if (valor is DataRowView) valor = null;
            if (AnadirItensSeleccione && Convert.ToString(valor) == "0") valor = null;
            EnlaceDatos.Escribir(DSData, NombreTabla, CampoData, posicion, valor);
        }

        #endregion

        #region Dibujo

        /// <summary>
        /// Con DrawMode de dibujo propio, dibuja el texto de cada opción (GetItemText) con los
        /// colores del tema; la opción seleccionada, resaltada.
        /// </summary>
        protected override void OnDrawItem(DrawItemEventArgs e)
        {
            bool seleccionada = (e.State & DrawItemState.Selected) == DrawItemState.Selected;
            using (var fondo = new SolidBrush(seleccionada ? ThemeManager.SelectionBg : BackColor)) e.Graphics.FillRectangle(fondo, e.Bounds);
            if (e.Index >= 0 && e.Index < Items.Count)
            {
                TextRenderer.DrawText(e.Graphics, GetItemText(Items[e.Index]), Font, e.Bounds, seleccionada ? ThemeManager.SelectionFg : ForeColor, TextFormatFlags.Left | TextFormatFlags.VerticalCenter | TextFormatFlags.EndEllipsis);
            }
            base.OnDrawItem(e);
        }

        #endregion

        #region Integración de Temas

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

        #endregion

        #region ISupportInitialize

        void ISupportInitialize.BeginInit() { }

        void ISupportInitialize.EndInit() { }

        #endregion
    }
}
