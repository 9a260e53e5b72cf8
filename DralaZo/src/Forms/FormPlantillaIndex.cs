/*
 * Lists the rows of a configured table or view in a grid that the derived form assigns, and wraps
 * that list with a toolbar, a simple search strip, a hidden advanced-filter panel and a totals
 * footer, all built in code by the constructor. OnLoad sets button visibility and icons, fills the
 * office combo and the field list, then calls GetData when CargarDataAlInicio is set. GetData
 * reads the table's columns once through ColumnasDe, cached per table name, so most optional
 * filters are added only when their column exists; it then fills MyData, binds the grid and
 * refreshes the row count and totals. Agregar, Modificar and Anular act on the NombreCampoID value
 * of the current grid row and query again afterwards. In search mode a double click, Enter or
 * Seleccionar stores the row in filaSelecionada and closes the form with OK.
 */
using DralaZo.Controles;
using DralaZo.Enums;
using DralaZo.Servicios;
using DralaZo.Temas;
using DralaZo.Utilidades;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;
using VelreFenDAL;
using VelreFenDAL.Interfaces;

namespace DralaZo.Forms
{
    /// <summary>
    /// Formulario base de consulta (índice): lista las filas de TablaOVista de la empresa, con
    /// FiltroEstatico, búsqueda por texto, rango de fechas, orden y límite de filas, en
    /// DataGridConsulta. La barra de herramientas agrega o modifica con FormularioRegistro
    /// (abierto por su nombre), anula, imprime y exporta a Excel o TXT. En modo búsqueda
    /// (esBusqueda) elegir una fila la deja en filaSelecionada y cierra.
    /// </summary>
    public class FormPlantillaIndex : ERPFromSuperBase
    {
        #region Controles Base

        /// <summary>
        /// Every control below is created in the constructor. These three docked panels are the
        /// totals footer, the simple search strip and the left-hand advanced-filter panel, and
        /// ApplyThemeStyles colors them.
        /// </summary>
        protected Panel pnTotales;
        protected Panel pnBusqSencilla;
        protected Panel pnOpcionesBusqueda;
        /// <summary>
        /// Supplies the typed text and also CondicionABuscar and FiltroBusqueda, which
        /// CondicionBusqueda reads.
        /// </summary>
        protected VelreFenTextBox txtABuscar;
        /// <summary>
        /// Value for the field filter (chkPorCampo); GetData matches it with LIKE and wildcards on
        /// both sides.
        /// </summary>
        protected TextBox txtABuscar2;
        protected VelreFenCombobox cboOficina;
        /// <summary>
        /// This class never fills cboEstatus, so the status filter applies only once a derived form
        /// gives it a SelectedValue.
        /// </summary>
        protected VelreFenCombobox cboEstatus;
        protected VelreFenCombobox cboCondicion;
        protected CheckBox chkPorOficina;
        protected CheckBox chkPorEstatus;
        protected CheckBox chkPorCampo;
        /// <summary>
        /// While unchecked, GetData hides rows whose EsNulo is 1, provided the table has that
        /// column.
        /// </summary>
        protected CheckBox chkNulos;
        /// <summary>
        /// Turns on the range filter over NombreCampoFecha, using dtpFechaDesde and dtpFechaHasta.
        /// </summary>
        protected CheckBox chkRangoFecha;
        protected DateTimePicker dtpFechaDesde;
        protected DateTimePicker dtpFechaHasta;
        protected VelreFenButton btnBuscar;
        protected VelreFenButton btnBusqAvanzada;
        protected VelreFenButton btnCerrarBusq;
        protected Label lblCantidadRegistro;
        protected Label label1;
        protected Label label2;
        protected Label label3;
        protected Label label4;
        protected Label label5;
        protected ToolStrip toolStrip1;
        protected ToolStripItem tsbImprimir;
        /// <summary>
        /// The Tag of each button holds an icon key, which ApplyThemeToIcons turns into an image in
        /// the theme's text color.
        /// </summary>
        private ToolStripButton tsbAgregar, tsbModificar, tsbAnular, tsbPreview, tsbExcel, tsbTXT, tsbCopiar, tsbSeleccionar, tsbCerrar;
        /// <summary>
        /// Its choices set Limite; "Todas" does not parse as a number, so it gives 0, which means
        /// no TOP.
        /// </summary>
        private ToolStripComboBox tscFilas;
        /// <summary>
        /// Holds one label per totaled column; TotalizarData clears it and rebuilds it after each
        /// query.
        /// </summary>
        private FlowLayoutPanel pnListaTotales;

        #endregion

        #region Propiedades

        /// <summary>
        /// Backing field for DataGridConsulta. It stays null until a derived form assigns a grid,
        /// and most methods return early while it is null.
        /// </summary>
        private DataGridView? _dataGridConsulta;
        /// <summary>
        /// Set while HabilitamosDeshabilitamosOpcionesMenu picks the first tscFilas item, so that
        /// CambiarFilasAMostrar does not run a query for that change.
        /// </summary>
        private bool _ajustandoFilas;
        /// <summary>
        /// Column names per table or view, filled by ColumnasDe. Both the keys and the values
        /// compare without regard to case, and nothing in this class clears the cache, so each name
        /// is read once for the life of the form.
        /// </summary>
        private readonly Dictionary<string, HashSet<string>> _columnasPorTabla = new Dictionary<string, HashSet<string>>(StringComparer.OrdinalIgnoreCase);

        /// <summary>Tabla o vista que se lista.</summary>
        public string TablaOVista { get; set; } = "";
        /// <summary>
        /// Column that identifies a row: GetIdFromDataGrid reads it, Anular uses it in its WHERE,
        /// and its value reaches the registro form as VALOR_ID.
        /// </summary>
        public string NombreCampoID { get; set; } = "";

        /// <summary>Campo de fecha del filtro por rango (chkRangoFecha).</summary>
        public string NombreCampoFecha { get; set; } = "";
        /// <summary>
        /// Appended as written after ORDER BY; empty means no ordering.
        /// </summary>
        public string ClausulaOrderBY { get; set; } = "";

        /// <summary>Condición SQL fija de la consulta.</summary>
        public string FiltroEstatico { get; set; } = "";

        /// <summary>Texto de la búsqueda sencilla.</summary>
        [Browsable(false)] public string textoABuscar { get; set; } = "";

        /// <summary>Máximo de filas de la consulta (0 o menos: todas).</summary>
        public int Limite { get; set; } = 100;
        /// <summary>
        /// With false, OnLoad skips the first GetData and the grid stays empty until a search runs.
        /// </summary>
        public bool CargarDataAlInicio { get; set; } = true;

        /// <summary>Datos comunes a todas las empresas: sin filtro por Empresa_Id.</summary>
        public bool EsDatoEmpresaGlobal { get; set; }

        /// <summary>Nombre completo del tipo del formulario de registro.</summary>
        public string FormularioRegistro { get; set; } = "";

        /// <summary>
        /// These flags drive toolbar visibility. EsAgregar and EsModificar also stop their methods,
        /// but Anular does not check EsAnular.
        /// </summary>
        public bool EsAgregar { get; set; } = true;
        public bool EsModificar { get; set; } = true;
        public bool EsAnular { get; set; } = true;
        /// <summary>
        /// These flags default to false, so their buttons stay hidden unless a derived form or a
        /// caller turns them on.
        /// </summary>
        public bool EsImprimir { get; set; }
        public bool EsExcel { get; set; }
        public bool EsTXT { get; set; }
        public bool EsPreview { get; set; }
        public bool EsCopiar { get; set; }
        public bool EsFilasAMostrar { get; set; }

        /// <summary>Modo búsqueda: elegir una fila la devuelve en filaSelecionada.</summary>
        [Browsable(false)] public bool esBusqueda { get; set; }

        /// <summary>Fila elegida en modo búsqueda (null si se canceló).</summary>
        [Browsable(false)] public DataRow filaSelecionada { get; set; }

        /// <summary>Resultado de la última consulta.</summary>
        [Browsable(false)] public DataTable MyData { get; set; }

        /// <summary>Grilla de la consulta (la crea el formulario derivado).</summary>
        [Browsable(false)]
        public DataGridView DataGridConsulta
        {
            // Returns null when no grid has been assigned, despite the non-null type.
            get => _dataGridConsulta!;
            set
            {
                // Detaches the old grid first, so a replaced grid can no longer trigger
                // search-mode selection.
                if (_dataGridConsulta != null)
                {
                    _dataGridConsulta.CellDoubleClick -= Grilla_CellDoubleClick;
                    _dataGridConsulta.KeyDown -= Grilla_KeyDown;
                }
                // Assigning null only detaches the handlers.
                _dataGridConsulta = value;
                if (value != null)
                {
                    value.CellDoubleClick += Grilla_CellDoubleClick;
                    value.KeyDown += Grilla_KeyDown;
                }
            }
        }

        #endregion

        #region Constructor

        /// <summary>
        /// Builds every control in code. The base constructor has already called ApplyThemeStyles,
        /// at a point when toolStrip1 was still null.
        /// </summary>
        public FormPlantillaIndex()
        {
            SuspendLayout();
            // An ImageScalingSize of 18 matches the 18-pixel icons that ApplyThemeToIcons
            // requests.
            toolStrip1 = new ToolStrip { Name = "toolStrip1", Dock = DockStyle.Top, GripStyle = ToolStripGripStyle.Hidden, ImageScalingSize = new Size(18, 18) };
            tsbAgregar = Boton("Agregar", "ri-add-line", (s, e) => Agregar());
            tsbModificar = Boton("Modificar", "ri-pencil-line", (s, e) => Modificar());
            tsbAnular = Boton("Anular", "ri-delete-bin-line", (s, e) => Anular());
            tsbImprimir = Boton("Imprimir", "ri-printer-line", (s, e) => Imprimir());
            tsbPreview = Boton("Vista Previa", "ri-eye-line", (s, e) => ShowPreview());
            // The Excel and TXT handlers are async lambdas; each export method catches its own
            // exceptions and shows them.
            tsbExcel = Boton("Excel", "ri-file-excel-2-line", async (s, e) => await ExportarExcelAsync());
            tsbTXT = Boton("TXT", "ri-file-text-line", async (s, e) => await ExportarTxtAsync());
            tsbCopiar = Boton("Copiar", "ri-file-copy-line", (s, e) => CopiarGrilla());
            tsbSeleccionar = Boton("Seleccionar", "ri-check-line", (s, e) => SeleccionarFila());
            tsbCerrar = Boton("Cerrar", "ri-close-line", (s, e) => Close());
            // AutoSize is false so that the width of 80 holds.
            tscFilas = new ToolStripComboBox { Name = "tscFilas", DropDownStyle = ComboBoxStyle.DropDownList, AutoSize = false, Width = 80 };
            // These strings must match what HabilitamosDeshabilitamosOpcionesMenu looks for:
            // Limite.ToString() gives a number, and "Todas" stands for 0.
            tscFilas.Items.AddRange(new object[] { "100", "300", "500", "1000", "Todas" });
            tscFilas.SelectedIndexChanged += (s, e) => CambiarFilasAMostrar();
            // The array order is the order of the toolbar, so tscFilas sits between Copiar and
            // Seleccionar.
            toolStrip1.Items.AddRange(new ToolStripItem[] { tsbAgregar, tsbModificar, tsbAnular, tsbImprimir, tsbPreview, tsbExcel, tsbTXT, tsbCopiar, tscFilas, tsbSeleccionar, new ToolStripSeparator(), tsbCerrar });

            // Coordinates are absolute inside pnBusqSencilla, which is 42 pixels high.
            label1 = new Label { Name = "label1", Text = "Buscar:", AutoSize = true, Location = new Point(8, 12) };
            txtABuscar = new VelreFenTextBox { Name = "txtABuscar", Location = new Point(60, 8), Width = 260 };
            btnBuscar = new VelreFenButton { Name = "btnBuscar", Text = "Buscar", Location = new Point(326, 5), Size = new Size(96, 30), TipoBoton = TbTipoBoton.Buscar };
            btnBusqAvanzada = new VelreFenButton { Name = "btnBusqAvanzada", Text = "", Location = new Point(426, 5), Size = new Size(34, 30), IconChar = "ri-filter-3-line", EstiloBoton = VelreFenButtonStyle.Secondary };
            chkRangoFecha = new CheckBox { Name = "chkRangoFecha", Text = "Fechas", AutoSize = true, Location = new Point(470, 10) };
            dtpFechaDesde = new DateTimePicker { Name = "dtpFechaDesde", Format = DateTimePickerFormat.Short, Location = new Point(540, 8), Width = 110 };
            dtpFechaHasta = new DateTimePicker { Name = "dtpFechaHasta", Format = DateTimePickerFormat.Short, Location = new Point(656, 8), Width = 110 };
            pnBusqSencilla = new Panel { Name = "pnBusqSencilla", Dock = DockStyle.Top, Height = 42 };
            pnBusqSencilla.Controls.AddRange(new Control[] { label1, txtABuscar, btnBuscar, btnBusqAvanzada, chkRangoFecha, dtpFechaDesde, dtpFechaHasta });

            label2 = new Label { Name = "label2", AutoSize = true, Location = new Point(33, 89) };
            label3 = new Label { Name = "label3", AutoSize = true, Location = new Point(33, 113) };
            label4 = new Label { Name = "label4", AutoSize = true, Location = new Point(33, 137) };
            label5 = new Label { Name = "label5", AutoSize = true, Location = new Point(33, 161) };
            chkPorOficina = new CheckBox { Name = "chkPorOficina", Text = "Por Oficina", AutoSize = true, Location = new Point(10, 12) };
            cboOficina = new VelreFenCombobox { Name = "cboOficina", Location = new Point(22, 34), Width = 205, DropDownStyle = ComboBoxStyle.DropDownList };
            chkPorEstatus = new CheckBox { Name = "chkPorEstatus", Text = "Por Estatus", AutoSize = true, Location = new Point(10, 66) };
            cboEstatus = new VelreFenCombobox { Name = "cboEstatus", Location = new Point(22, 88), Width = 205, DropDownStyle = ComboBoxStyle.DropDownList };
            chkPorCampo = new CheckBox { Name = "chkPorCampo", Text = "Por Campo", AutoSize = true, Location = new Point(10, 120) };
            cboCondicion = new VelreFenCombobox { Name = "cboCondicion", Location = new Point(22, 142), Width = 205, DropDownStyle = ComboBoxStyle.DropDownList };
            txtABuscar2 = new TextBox { Name = "txtABuscar2", Multiline = true, Location = new Point(22, 172), Size = new Size(205, 48) };
            chkNulos = new CheckBox { Name = "chkNulos", Text = "Incluir Anulados", AutoSize = true, Location = new Point(10, 228) };
            btnCerrarBusq = new VelreFenButton { Name = "btnCerrarBusq", Text = "Cerrar", Location = new Point(22, 258), Size = new Size(100, 30), TipoBoton = TbTipoBoton.Cerrar };
            // Starts hidden; btnBusqAvanzada toggles it and btnCerrarBusq hides it.
            pnOpcionesBusqueda = new Panel { Name = "pnOpcionesBusqueda", Dock = DockStyle.Left, Width = 240, Visible = false };
            pnOpcionesBusqueda.Controls.AddRange(new Control[] { chkPorOficina, cboOficina, chkPorEstatus, cboEstatus, chkPorCampo, cboCondicion, txtABuscar2, chkNulos, btnCerrarBusq, label2, label3, label4, label5 });

            lblCantidadRegistro = new Label { Name = "lblCantidadRegistro", AutoSize = false, Dock = DockStyle.Left, Width = 180, TextAlign = ContentAlignment.MiddleLeft };
            pnListaTotales = new FlowLayoutPanel { Dock = DockStyle.Fill, WrapContents = false, Padding = new Padding(0, 6, 0, 0) };
            pnTotales = new Panel { Name = "pnTotales", Dock = DockStyle.Bottom, Height = 30 };
            // WinForms docks the last-added control first. lblCantidadRegistro therefore takes the
            // left strip, and the Fill panel gets what is left.
            pnTotales.Controls.Add(pnListaTotales);
            pnTotales.Controls.Add(lblCantidadRegistro);

            // By the same rule pnTotales docks at the bottom first, then toolStrip1 at the top,
            // pnBusqSencilla below it, and pnOpcionesBusqueda on the left of the remaining space.
            Controls.Add(pnOpcionesBusqueda);
            Controls.Add(pnBusqSencilla);
            Controls.Add(toolStrip1);
            Controls.Add(pnTotales);
            ResumeLayout(false);

            btnBuscar.Click += (s, e) => RealizarBusquedaSencilla();
            // Enter runs the search and sets SuppressKeyPress, so the key produces no beep; the
            // Down arrow moves focus into the grid, if there is one.
            txtABuscar.KeyDown += (s, e) =>
            {
                if (e.KeyCode == Keys.Enter) { e.SuppressKeyPress = true; RealizarBusquedaSencilla(); }
                else if (e.KeyCode == Keys.Down && _dataGridConsulta != null) _dataGridConsulta.Focus();
            };
            btnBusqAvanzada.Click += (s, e) => pnOpcionesBusqueda.Visible = !pnOpcionesBusqueda.Visible;
            btnCerrarBusq.Click += (s, e) => pnOpcionesBusqueda.Visible = false;
            // First day of the current month: on day 17 this is AddDays(1 - 17), so 16 days back,
            // which lands on day 1.
            dtpFechaDesde.Value = DateTime.Today.AddDays(1 - DateTime.Today.Day);
            // GetData adds one day to this value to get an exclusive upper bound.
            dtpFechaHasta.Value = DateTime.Today;
        }

        /// <summary>
        /// Derives the item name from the text without spaces, so "Vista Previa" becomes
        /// "tsbVistaPrevia"; the icon key goes into Tag.
        /// </summary>
        private ToolStripButton Boton(string texto, string icono, EventHandler accion)
        {
            var b = new ToolStripButton(texto) { Name = "tsb" + texto.Replace(" ", ""), Tag = icono, DisplayStyle = ToolStripItemDisplayStyle.ImageAndText };
            b.Click += accion;
            return b;
        }

        #endregion

        #region Carga

        /// <summary>
        /// The base OnLoad runs first and applies the stylizer and theme. Toolbar visibility and
        /// icons are set even in the designer, but data is loaded only at run time when
        /// OmitirCargaDatosEnLoad is false.
        /// </summary>
        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            // Runs at load, so Es* and esBusqueda values set after construction but before showing
            // are taken into account.
            HabilitamosDeshabilitamosOpcionesMenu();
            ApplyThemeToIcons();
            if (!EnEjecusion || OmitirCargaDatosEnLoad) return;
            // Runs before the first GetData, so only columns already on the grid, such as designer
            // columns, reach cboCondicion; columns generated automatically by the first bind are
            // not listed.
            CargarOpcionesBusqueda();
            if (CargarDataAlInicio) GetData(1);
            txtABuscar.Focus();
        }

        /// <summary>Oficinas de la empresa y campos de la grilla para la búsqueda avanzada.</summary>
        private void CargarOpcionesBusqueda()
        {
            // A failure while filling offices is logged, not shown, and the field list is still
            // built.
            try
            {
                cboOficina.objDB = objDB;
                cboOficina.TablaOVistaConsulta = "TEMPRESAS_OFICINAS";
                cboOficina.DisplayMember = "Nombre";
                cboOficina.ValueMember = "Oficina_Id";
                // Uses objDB, not DbInyectada, and is skipped in audit mode where objDB is null.
                if (objDB != null) cboOficina.LlenarCombo();
            }
            catch (Exception ex)
            {
                VelreFenDAL.Logging.ERPLogger.LogError(ex, "FormPlantillaIndex.CargarOpcionesBusqueda");
            }
            if (_dataGridConsulta == null) return;
            var campos = new DataTable();
            campos.Columns.Add("Campo");
            campos.Columns.Add("Titulo");
            foreach (DataGridViewColumn col in _dataGridConsulta.Columns)
            {
                // Offers only visible, bound columns: the value is DataPropertyName and the shown
                // text is HeaderText.
                if (col.Visible && !string.IsNullOrEmpty(col.DataPropertyName)) campos.Rows.Add(col.DataPropertyName, col.HeaderText);
            }
            cboCondicion.DisplayMember = "Titulo";
            cboCondicion.ValueMember = "Campo";
            cboCondicion.DataSource = campos;
        }

        /// <summary>Columnas de la tabla o vista (consultadas una vez).</summary>
        private HashSet<string> ColumnasDe(IDataBD db, string tabla)
        {
            if (!_columnasPorTabla.TryGetValue(tabla, out HashSet<string> columnas))
            {
                // WHERE 1 = 0 returns no rows but still returns the full column schema.
                DataTable esquema = db.GetSQL("SELECT * FROM " + tabla + " WHERE 1 = 0");
                // Case-insensitive, so a check for "Empresa_Id" also matches "EMPRESA_ID".
                columnas = new HashSet<string>(esquema.Columns.Cast<DataColumn>().Select(c => c.ColumnName), StringComparer.OrdinalIgnoreCase);
                _columnasPorTabla[tabla] = columnas;
            }
            return columnas;
        }

        /// <summary>
        /// Null until the first bound load; after that it records whether the grid already had its
        /// own columns.
        /// </summary>
        private bool? _columnasDelDisenador;

        /// <summary>
        /// Consulta TablaOVista con los filtros de la pantalla, llena MyData y la grilla, y
        /// actualiza la cantidad de filas y los totales. La consulta trae la primera página
        /// (Limite filas).
        /// </summary>
        public virtual void GetData(int pagina = 1)
        {
            // DbInyectada takes priority over objDB. Without a database or a table name the method
            // returns without any message.
            IDataBD db = ObtenerDbOperativo();
            if (db == null || string.IsNullOrWhiteSpace(TablaOVista)) return;
            try
            {
                // The wait cursor is reset in finally, even when the query throws.
                CursorsWaitCursor();
                HashSet<string> columnas = ColumnasDe(db, TablaOVista);
                var parametros = new List<Parametro>();
                // Limite 100 on table X gives "SELECT TOP 100 * FROM X WHERE 1 = 1"; Limite 0
                // drops TOP. WHERE 1 = 1 lets every later filter begin with AND.
                string sql = "SELECT " + (Limite > 0 ? "TOP " + Limite.ToString(CultureInfo.InvariantCulture) + " " : "") + "* FROM " + TablaOVista + " WHERE 1 = 1";

                // Limits rows to the session's company unless the data is global or the table has
                // no Empresa_Id.
                if (!EsDatoEmpresaGlobal && columnas.Contains("Empresa_Id"))
                {
                    sql += " AND Empresa_Id = @empresaId";
                    parametros.Add(new Parametro("@empresaId", EmpresaId));
                }
                // Wrapped in parentheses so that an OR inside FiltroEstatico cannot widen the
                // other conditions.
                if (!string.IsNullOrWhiteSpace(FiltroEstatico)) sql += " AND (" + FiltroEstatico + ")";
                // ISNULL counts a NULL EsNulo as not annulled.
                if (!chkNulos.Checked && columnas.Contains("EsNulo")) sql += " AND ISNULL(EsNulo, 0) = 0";
                if (chkPorOficina.Checked && cboOficina.SelectedValue != null && columnas.Contains("Oficina_Id"))
                {
                    sql += " AND Oficina_Id = @oficinaId";
                    parametros.Add(new Parametro("@oficinaId", cboOficina.SelectedValue));
                }
                if (chkPorEstatus.Checked && cboEstatus.SelectedValue != null && columnas.Contains("Estatus"))
                {
                    sql += " AND Estatus = @estatus";
                    parametros.Add(new Parametro("@estatus", cboEstatus.SelectedValue));
                }
                // The field name is concatenated into the SQL only after it is found in the
                // table's column set; the value goes in as a parameter, so "ab" becomes "%ab%".
                if (chkPorCampo.Checked && cboCondicion.SelectedValue is string campo && columnas.Contains(campo) && txtABuscar2.Text.Trim() != "")
                {
                    sql += " AND " + campo + " LIKE @valorCampo";
                    parametros.Add(new Parametro("@valorCampo", "%" + txtABuscar2.Text.Trim() + "%"));
                }
                if (chkRangoFecha.Checked && !string.IsNullOrWhiteSpace(NombreCampoFecha) && columnas.Contains(NombreCampoFecha))
                {
                    // Half-open range: an end date of D becomes "< D+1 at 00:00", so rows stamped
                    // later on day D still match.
                    sql += " AND " + NombreCampoFecha + " >= @fechaDesde AND " + NombreCampoFecha + " < @fechaHasta";
                    parametros.Add(new Parametro("@fechaDesde", dtpFechaDesde.Value.Date));
                    parametros.Add(new Parametro("@fechaHasta", dtpFechaHasta.Value.Date.AddDays(1)));
                }
                // textoABuscar is set by RealizarBusquedaSencilla. Both parameters are added,
                // whichever one the condition actually uses.
                if (!string.IsNullOrWhiteSpace(textoABuscar))
                {
                    sql += " AND (" + CondicionBusqueda(columnas) + ")";
                    parametros.Add(new Parametro("@aBuscar", textoABuscar.Trim()));
                    parametros.Add(new Parametro("@aBuscarPatron", "%" + textoABuscar.Trim() + "%"));
                }
                if (!string.IsNullOrWhiteSpace(ClausulaOrderBY)) sql += " ORDER BY " + ClausulaOrderBY;

                MyData = db.GetSQL(sql, parametros);
                if (_dataGridConsulta != null)
                {
                    // Si el diseñador definió columnas se decide en la primera carga; las autogeneradas
                    // se vuelven a generar en cada recarga.
                    _columnasDelDisenador ??= _dataGridConsulta.Columns.Count > 0;
                    // Columns defined in the designer turn automatic generation off, so binding
                    // does not append a second set of columns.
                    _dataGridConsulta.AutoGenerateColumns = !_columnasDelDisenador.Value;
                    _dataGridConsulta.DataSource = MyData.DefaultView;
                }
                // Count and totals are recomputed after every successful load.
                MostrarCantidadFilas();
                TotalizarData();
            }
            catch (Exception ex)
            {
                // Errors are shown through objUtil, and MyData keeps its previous value.
                objUtil.MostrarMensajeError(ex.Message, "¡Error Inesperado!", "¡Error!", "GetData");
            }
            finally
            {
                CursorsDefault();
            }
        }

        /// <summary>
        /// La condición de txtABuscar (CondicionABuscar, con @aBuscar). Si nombra
        /// Campo_Busqueda y la tabla no lo tiene, se busca en las columnas visibles de la grilla.
        /// </summary>
        private string CondicionBusqueda(HashSet<string> columnas)
        {
            string condicion = txtABuscar.CondicionABuscar ?? "";
            bool usaCampoBusqueda = condicion.IndexOf("Campo_Busqueda", StringComparison.OrdinalIgnoreCase) >= 0;
            // The text box's own condition is used when it is non-empty and either does not
            // mention Campo_Busqueda or the table actually has that column.
            if (!string.IsNullOrWhiteSpace(condicion) && (!usaCampoBusqueda || columnas.Contains("Campo_Busqueda")))
            {
                // GetData wraps the result as " AND (" + result + ")", so the inserted ") AND ("
                // yields "AND (condition) AND (filter)".
                return condicion + (string.IsNullOrWhiteSpace(txtABuscar.FiltroBusqueda) ? "" : ") AND (" + txtABuscar.FiltroBusqueda);
            }
            // Fallback: the visible grid columns that exist in the table, or every table column
            // when there is no grid.
            IEnumerable<string> campos = _dataGridConsulta == null
                ? columnas
                : _dataGridConsulta.Columns.Cast<DataGridViewColumn>().Where(c => c.Visible && columnas.Contains(c.DataPropertyName)).Select(c => c.DataPropertyName);
            // Columns Nombre and Codigo give "Nombre LIKE @aBuscarPatron OR Codigo LIKE
            // @aBuscarPatron"; Distinct drops a field bound to two grid columns.
            var partes = campos.Distinct().Select(c => c + " LIKE @aBuscarPatron").ToList();
            // With no usable column the condition is "1 = 1", so the text does not narrow the
            // result.
            return partes.Count == 0 ? "1 = 1" : string.Join(" OR ", partes);
        }

        /// <summary>Sin parámetros propios, carga los datos en el hilo de la pantalla.</summary>
        public virtual Task GetDataAsync(int opcion = 0)
        {
            // Runs synchronously on the calling thread and ignores opcion; derived forms may
            // override it.
            GetData(1);
            return Task.CompletedTask;
        }

        /// <summary>Toma el texto de txtABuscar y vuelve a consultar.</summary>
        public virtual void RealizarBusquedaSencilla()
        {
            textoABuscar = txtABuscar.Text.Trim();
            GetData(1);
        }

        private void CambiarFilasAMostrar()
        {
            // Skips the change made by the initial selection in
            // HabilitamosDeshabilitamosOpcionesMenu.
            if (_ajustandoFilas) return;
            string valor = tscFilas.SelectedItem?.ToString() ?? "";
            // "300" gives 300; "Todas" fails to parse and gives 0, which removes TOP.
            Limite = int.TryParse(valor, out int n) ? n : 0;
            // Queries only once the handle exists, so a selection made before the form is shown
            // does not query.
            if (EnEjecusion && IsHandleCreated) GetData(1);
        }

        /// <summary>Cantidad de filas mostradas (0 o menos: las de MyData).</summary>
        public void MostrarCantidadFilas(int cantidad = 0)
        {
            // A value of 1234 shows as "1,234 Registro(s)" in a culture that uses a comma as the
            // group separator.
            if (cantidad <= 0) cantidad = MyData?.Rows.Count ?? 0;
            lblCantidadRegistro.Text = cantidad.ToString("N0", CultureInfo.CurrentCulture) + " Registro(s)";
        }

        /// <summary>Suma de las columnas numéricas decimales visibles en la grilla.</summary>
        public void TotalizarData()
        {
            // Cleared first, so totals from the previous query disappear even when nothing new is
            // summed.
            pnListaTotales.Controls.Clear();
            if (MyData == null || _dataGridConsulta == null) return;
            foreach (DataGridViewColumn col in _dataGridConsulta.Columns)
            {
                // Skips hidden columns, unbound columns and columns missing from MyData.
                if (!col.Visible || string.IsNullOrEmpty(col.DataPropertyName) || !MyData.Columns.Contains(col.DataPropertyName)) continue;
                Type tipo = MyData.Columns[col.DataPropertyName].DataType;
                // Only decimal and double columns are totaled; integer columns are not.
                if (tipo != typeof(decimal) && tipo != typeof(double)) continue;
                // DBNull cells are skipped, and Convert.ToDecimal also accepts double values.
                decimal total = MyData.Rows.Cast<DataRow>().Where(r => r[col.DataPropertyName] != DBNull.Value).Sum(r => Convert.ToDecimal(r[col.DataPropertyName]));
                pnListaTotales.Controls.Add(new Label { AutoSize = true, Font = TypographyTokens.BodyStrong, Text = col.HeaderText + ": " + total.ToString("N2", CultureInfo.CurrentCulture), Margin = new Padding(12, 0, 0, 0) });
            }
        }

        /// <summary>Clave (NombreCampoID) de la fila actual de la grilla; "" si no hay.</summary>
        public string GetIdFromDataGrid()
        {
            DataRow? fila = FilaActual();
            // Returns "" when there is no row, no NombreCampoID or no such column; callers read ""
            // as "nothing selected".
            if (fila == null || string.IsNullOrEmpty(NombreCampoID) || !fila.Table.Columns.Contains(NombreCampoID)) return "";
            // Invariant culture, so a numeric id such as 1234 carries no group separator.
            return Convert.ToString(fila[NombreCampoID], CultureInfo.InvariantCulture) ?? "";
        }

        private DataRow? FilaActual()
        {
            // Prefers CurrentRow and falls back to the first selected row.
            DataGridViewRow? actual = _dataGridConsulta?.CurrentRow ?? (_dataGridConsulta?.SelectedRows.Count > 0 ? _dataGridConsulta.SelectedRows[0] : null);
            // Null when the row is not bound to a DataRowView, for example the grid's new-row
            // placeholder.
            return (actual?.DataBoundItem as DataRowView)?.Row;
        }

        #endregion

        #region Acciones

        /// <summary>Abre FormularioRegistro para un registro nuevo y vuelve a consultar.</summary>
        public virtual void Agregar()
        {
            if (!EsAgregar) return;
            AbrirRegistro("");
        }

        /// <summary>Abre FormularioRegistro con el registro de la fila actual y vuelve a consultar.</summary>
        public virtual void Modificar()
        {
            if (!EsModificar) return;
            string id = GetIdFromDataGrid();
            if (id == "")
            {
                objUtil.MostrarMensajeAdvertencia("Debe seleccionar un registro.", "¡Advertencia!", "Información del sistema");
                return;
            }
            AbrirRegistro(id);
        }

        /// <summary>
        /// An id of "" means a new record.
        /// </summary>
        private void AbrirRegistro(string id)
        {
            // Does nothing when no registro form is configured.
            if (string.IsNullOrWhiteSpace(FormularioRegistro)) return;
            try
            {
                // CrearFormulario copies this form's session to the new form, and the using block
                // disposes it once the dialog closes.
                using (Form frm = CrearFormulario(FormularioRegistro, this))
                {
                    // Only ERPFormRegistro receives VALOR_ID and esNuevo; any other form opens
                    // unchanged.
                    if (frm is ERPFormRegistro registro)
                    {
                        registro.VALOR_ID = id;
                        registro.esNuevo = id == "";
                    }
                    frm.ShowDialog(this);
                }
                // Queries again after the dialog closes, whatever result it returned.
                GetData(1);
            }
            catch (Exception ex)
            {
                objUtil.MostrarMensajeError(ex.Message, "¡Error Inesperado!", "¡Error!", id == "" ? "Agregar" : "Modificar");
            }
        }

        /// <summary>
        /// Anula la fila actual (EsNulo = 1 en TablaOVista) tras confirmarlo.
        /// </summary>
        public virtual void Anular()
        {
            // Without a database or a selected id, nothing happens and no message is shown.
            IDataBD db = ObtenerDbOperativo();
            string id = GetIdFromDataGrid();
            if (db == null || id == "") return;
            try
            {
                // Tables without an EsNulo column cannot be annulled, and the user is warned.
                if (!ColumnasDe(db, TablaOVista).Contains("EsNulo"))
                {
                    objUtil.MostrarMensajeAdvertencia("Los registros de esta consulta no se pueden anular.", "¡Advertencia!", "Información del sistema");
                    return;
                }
                if (objUtil.MostrarMensajePregunta("¿Está seguro que desea anular el registro " + id + "?", "Favor Confirmar") != DialogResult.Yes) return;
                // @empresaId is always sent, even when the company clause below is not added.
                var parametros = new List<Parametro> { new Parametro("@id", id), new Parametro("@empresaId", EmpresaId) };
                // Marks the row as annulled instead of deleting it. The table and key names are
                // concatenated into the SQL, while the id is passed as a parameter.
                string sql = "UPDATE " + TablaOVista + " SET EsNulo = 1 WHERE " + NombreCampoID + " = @id";
                if (!EsDatoEmpresaGlobal && ColumnasDe(db, TablaOVista).Contains("Empresa_Id")) sql += " AND Empresa_Id = @empresaId";
                db.EjecutarSQL(sql, parametros);
                // With chkNulos unchecked, the annulled row no longer appears after this reload.
                GetData(1);
            }
            catch (Exception ex)
            {
                objUtil.MostrarMensajeError(ex.Message, "¡Error Inesperado!", "¡Error!", "Anular");
            }
        }

        /// <summary>Vista previa del listado de la consulta.</summary>
        public virtual void Imprimir()
        {
            if (MyData == null) return;
            // The preview receives the grid's visible columns, the form caption as the title and
            // an empty report path.
            using (var frm = new ERPFormPreviewRDLC { DTData = VistaDeGrilla(), titulo = Text, pathReporte = "" })
            {
                frm.ShowDialog(this);
            }
        }

        public virtual void ShowPreview() => Imprimir();

        /// <summary>Filas y columnas visibles de la grilla, en su orden.</summary>
        private DataTable VistaDeGrilla()
        {
            // Falls back to the whole of MyData when there is no grid or the grid has no columns.
            if (_dataGridConsulta == null || _dataGridConsulta.Columns.Count == 0 || MyData == null) return MyData ?? new DataTable();
            // DisplayIndex keeps the column order the user sees, including columns the user has
            // reordered.
            var campos = _dataGridConsulta.Columns.Cast<DataGridViewColumn>()
                .Where(c => c.Visible && MyData.Columns.Contains(c.DataPropertyName))
                .OrderBy(c => c.DisplayIndex).Select(c => c.DataPropertyName).Distinct().ToArray();
            // ToTable(false, ...) keeps every row of the DefaultView, with its current filter and
            // sort, but only the listed columns.
            return campos.Length == 0 ? MyData : MyData.DefaultView.ToTable(false, campos);
        }

        /// <summary>Vista previa del reporte con las filas de vista (de la empresa) cuyo campoId es id.</summary>
        public void ImprimirPreviewRDLC(string nombreReporte, string vista, string id, string campoId, string titulo)
        {
            IDataBD db = ObtenerDbOperativo();
            try
            {
                string pathReporte = objUtil.GetPathReportRDLC(nombreReporte);
                if (string.IsNullOrWhiteSpace(pathReporte))
                {
                    objUtil.MostrarMensajeError("No se encontró el archivo del reporte '" + nombreReporte + ".rdlc'.", "¡Error Inesperado!", "¡Error!", "ImprimirPreviewRDLC");
                    return;
                }
                // El id se repite entre empresas: solo la fila de la empresa de la sesión.
                var parametros = new List<Parametro> { new Parametro("@id", id), new Parametro("@empresaId", EmpresaId) };
                // The view and key names are concatenated into the SQL, while the id is passed as
                // a parameter.
                string sql = "SELECT * FROM " + vista + " WHERE " + campoId + " = @id";
                // Reuses the ColumnasDe cache, now keyed by the view name.
                if (!EsDatoEmpresaGlobal && ColumnasDe(db, vista).Contains("Empresa_Id")) sql += " AND Empresa_Id = @empresaId";
                IReportService reportes = new WinFormsReportService();
                reportes.ImprimirPreviewRDLC(nombreReporte, pathReporte, titulo, "", db.GetSQL(sql, parametros));
            }
            catch (Exception ex)
            {
                objUtil.MostrarMensajeError(ex.Message, "¡Error Inesperado!", "¡Error!", "ImprimirPreviewRDLC");
            }
        }

        private async Task ExportarExcelAsync()
        {
            if (MyData == null || _dataGridConsulta == null) return;
            try
            {
                // The file goes to My Documents, named after the table as cleaned by
                // NombreArchivo.
                string archivo = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.MyDocuments), NombreArchivo() + ".xlsx");
                IExportService exportar = new ExportService();
                await exportar.ExportToExcelAsync(MyData, _dataGridConsulta, Text, archivo);
            }
            catch (Exception ex)
            {
                objUtil.MostrarMensajeError(ex.Message, "¡Error Inesperado!", "¡Error!", "Excel");
            }
        }

        private async Task ExportarTxtAsync()
        {
            if (_dataGridConsulta == null) return;
            try
            {
                string carpeta = Environment.GetFolderPath(Environment.SpecialFolder.MyDocuments);
                IExportService exportar = new ExportService();
                await exportar.ExportToTxtAsync(_dataGridConsulta, NombreArchivo(), carpeta);
                // NombreArchivo is called again; the result matches the exported name as long as
                // TablaOVista has not changed.
                objUtil.MostrarMensajeInformacion("Archivo generado: " + Path.Combine(carpeta, NombreArchivo() + ".txt"), "", "Información del sistema");
            }
            catch (Exception ex)
            {
                objUtil.MostrarMensajeError(ex.Message, "¡Error Inesperado!", "¡Error!", "TXT");
            }
        }

        private string NombreArchivo()
        {
            string nombre = string.IsNullOrWhiteSpace(TablaOVista) ? "Consulta" : TablaOVista;
            // Replaces each character not allowed in a file name with '_', so "a/b" becomes "a_b".
            return string.Concat(nombre.Select(c => Path.GetInvalidFileNameChars().Contains(c) ? '_' : c));
        }

        private void CopiarGrilla()
        {
            if (_dataGridConsulta == null) return;
            // Copies with the headers included; SelectAll replaces the user's current selection.
            _dataGridConsulta.ClipboardCopyMode = DataGridViewClipboardCopyMode.EnableAlwaysIncludeHeaderText;
            _dataGridConsulta.SelectAll();
            DataObject? contenido = _dataGridConsulta.GetClipboardContent();
            // GetClipboardContent gives null when there is nothing to copy, and the clipboard is
            // then left unchanged.
            if (contenido != null) Clipboard.SetDataObject(contenido);
        }

        /// <summary>En modo búsqueda, devuelve la fila actual y cierra.</summary>
        private void SeleccionarFila()
        {
            DataRow? fila = FilaActual();
            if (fila == null) return;
            filaSelecionada = fila;
            lOK = true;
            // DialogResult is set before Close, so ShowDialog returns OK; closing the form any
            // other way leaves filaSelecionada null.
            DialogResult = DialogResult.OK;
            Close();
        }

        /// <summary>
        /// RowIndex is -1 for a header double click, which is ignored.
        /// </summary>
        private void Grilla_CellDoubleClick(object? sender, DataGridViewCellEventArgs e)
        {
            if (esBusqueda && e.RowIndex >= 0) SeleccionarFila();
        }

        private void Grilla_KeyDown(object? sender, KeyEventArgs e)
        {
            if (esBusqueda && e.KeyCode == Keys.Enter)
            {
                // Suppressed so the grid does not also move to the next row.
                e.SuppressKeyPress = true;
                SeleccionarFila();
            }
        }

        #endregion

        #region Barra de Herramientas y Tema

        /// <summary>Muestra las acciones de la barra según los indicadores Es*.</summary>
        public void HabilitamosDeshabilitamosOpcionesMenu()
        {
            // Agregar and Modificar also need a registro form; search mode hides the editing
            // buttons and shows Seleccionar instead.
            bool hayRegistro = !string.IsNullOrWhiteSpace(FormularioRegistro);
            tsbAgregar.Visible = EsAgregar && hayRegistro && !esBusqueda;
            tsbModificar.Visible = EsModificar && hayRegistro && !esBusqueda;
            tsbAnular.Visible = EsAnular && !esBusqueda;
            tsbImprimir.Visible = EsImprimir;
            tsbPreview.Visible = EsPreview;
            tsbExcel.Visible = EsExcel;
            tsbTXT.Visible = EsTXT;
            tsbCopiar.Visible = EsCopiar;
            tscFilas.Visible = EsFilasAMostrar;
            tsbSeleccionar.Visible = esBusqueda;
            // Sets the initial choice from Limite only while nothing is selected yet.
            if (EsFilasAMostrar && tscFilas.SelectedIndex < 0)
            {
                // Limite 100 gives index 0 and Limite 0 gives "Todas"; Limite 250 has no match, so
                // the combo stays unselected.
                int indice = tscFilas.Items.IndexOf(Limite > 0 ? Limite.ToString(CultureInfo.InvariantCulture) : "Todas");
                _ajustandoFilas = true;
                if (indice >= 0) tscFilas.SelectedIndex = indice;
                _ajustandoFilas = false;
            }
        }

        /// <summary>Iconos de la barra en el color del texto del tema.</summary>
        public void ApplyThemeToIcons()
        {
            Color color = ThemeManager.TextPrimary;
            foreach (ToolStripItem item in toolStrip1.Items)
            {
                // Only items whose Tag is a string get an icon, so the separator and the combo are
                // skipped.
                if (item.Tag is string icono) item.Image = IconProvider.GetIcon(icono, 18, color);
            }
        }

        protected override void ApplyThemeStyles()
        {
            base.ApplyThemeStyles();
            // toolStrip1 is null when the base constructor calls this method, because this
            // constructor has not run yet; OnLoad and theme changes later apply the rest.
            if (toolStrip1 == null) return;
            // Creates a new renderer on every theme application.
            toolStrip1.Renderer = new CustomToolStripRenderer();
            pnTotales.BackColor = ThemeManager.SurfaceVariant;
            pnBusqSencilla.BackColor = ThemeManager.SurfaceVariant;
            pnOpcionesBusqueda.BackColor = ThemeManager.Surface;
            ApplyThemeToIcons();
        }

        /// <summary>Aplica el estilo Fluent al formulario y a sus contenedores.</summary>
        public void EstandarizarContenedorFluent(int padding = 8, SurfaceType surface = SurfaceType.Surface)
        {
            // Delegates to the shared extension, which receives this form along with the padding
            // and surface.
            ControlExtensions.EstandarizarContenedorFluent(this, padding, surface);
        }

        #endregion
    }
}
