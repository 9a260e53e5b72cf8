/*
 * Shows one company's ticket priorities in a read-only grid and edits one record at a time in the
 * panel below it. On load, the form applies its theme, binds the list from CasosBLL, and then
 * switches to new mode with an empty editor. Clicking a row, or changing the selection while not
 * in new mode, copies that row into the editor through CargarRegistroSeleccionado. The _cargando
 * and _modoNuevo flags stop binding and clearing from overwriting the editor. Saving validates the
 * code and name, builds a Tcasos_Prioridad that carries _prioridadIdSeleccionada, hands it to
 * CasosBLL, reloads the grid and goes back to new mode. ObtenerEmpresaValida scopes both the load
 * and the save to one company.
 */
using System;
using System.Threading.Tasks;
using System.Windows.Forms;
using IxteTro;
using DralaZo.Controles;
using DralaZo.Forms;
using DralaZo.Temas;
using DralaZo.Utilidades;
using WelneRa;

namespace DorsaNex
{
    // Formulario dinámico para el mantenimiento de catálogos de Prioridades de Casos/Tickets
    public class FormMantenimientoPrioridadesCaso : ERPFormRegistro
    {
        /// <summary>
        /// Built once in the constructor from base.objDB and used for both the list query and the
        /// save.
        /// </summary>
        private readonly CasosBLL _casosBLL;
        /// <summary>
        /// Id of the record shown in the editor. It is 0 after LimpiarFormulario and the selected
        /// row's Prioridad_Id after a selection. Saving copies it into Prioridad_Id.
        /// </summary>
        private int _prioridadIdSeleccionada;
        /// <summary>
        /// True only while CargarPrioridades rebinds the grid. SelectionChanged ignores events
        /// while it is set.
        /// </summary>
        private bool _cargando;
        /// <summary>
        /// Set by btnNuevo_Click and cleared by a cell click. While it is true, a selection change
        /// made without a click, such as with the arrow keys, does not refill the editor. Only
        /// CellClick loads a row.
        /// </summary>
        private bool _modoNuevo;

        #region Controles UI
        private System.ComponentModel.IContainer components = null;
        private Panel pnlTopHeader;
        private Label lblTituloPantalla;
        private Panel pnlContenedorPrincipal;
        private DataGridView dgvPrioridades;
        private Panel pnlEdicion;
        private Label lblCodigo;
        private VelreFenTextBox txtCodigo;
        private Label lblNombre;
        private VelreFenTextBox txtNombre;
        private Label lblColorHex;
        private VelreFenTextBox txtColorHex;
        private VelreFenButton btnColorPicker;
        private Panel pnlColorPreview;
        private Label lblOrden;
        private NumericUpDown numOrden;
        private CheckBox chkActivo;
        private VelreFenButton btnNuevo;
        private VelreFenButton btnGuardar;
        private ColorDialog colorDialog1;
        #endregion

        public FormMantenimientoPrioridadesCaso()
        {
            InitializeComponent();
            // Replaces the window caption set in InitializeComponent.
            this.Text = "MANTENIMIENTO DE PRIORIDADES DE TICKET";
            // Created after InitializeComponent, so the controls exist before any load or save can
            // reach _casosBLL.
            this._casosBLL = new CasosBLL(base.objDB);
        }

        private void FormMantenimientoPrioridadesCaso_Load(object sender, EventArgs e)
        {
            ApplyThemeStyles();
            CargarPrioridades();
            // The form opens in new mode so the row auto-selected by the first binding does not
            // fill the editor.
            this.btnNuevo_Click(sender, e);
        }

        public override async Task<int> GrabarDatos()
        {
            // Saving runs synchronously through the button handler, which shows its own validation
            // and error messages. The returned 1 does not depend on the outcome.
            this.btnGuardar_Click(this, EventArgs.Empty);
            return await Task.FromResult(1);
        }

        #region Estilos y Temas

        protected override void ApplyThemeStyles()
        {
            // The base styles go first, so the colors that RefrescarEstilosTema sets afterwards
            // are the ones that remain on the controls it touches.
            base.ApplyThemeStyles();
            RefrescarEstilosTema();
            if (dgvPrioridades != null)
            {
                dgvPrioridades.ApplyStandardTheme();
            }
        }

        private void RefrescarEstilosTema()
        {
            // Fondo general
            BackColor = ThemeManager.Background;
            pnlContenedorPrincipal.BackColor = ThemeManager.Background;

            // Header
            pnlTopHeader.BackColor = ThemeManager.SurfaceVariant;
            if (lblTituloPantalla != null)
            {
                // Applying the theme also replaces the title text that the designer set.
                lblTituloPantalla.Text = "Mantenimiento de Prioridades de Tickets";
                lblTituloPantalla.Font = TypographyTokens.Heading;
                lblTituloPantalla.ForeColor = ColorTokens.TextPrimary;
            }

            // Panel inferior de edición
            pnlEdicion.BackColor = ThemeManager.SurfaceVariant;

            // Labels
            lblCodigo.ForeColor = ThemeManager.TextPrimary;
            lblNombre.ForeColor = ThemeManager.TextPrimary;
            lblColorHex.ForeColor = ThemeManager.TextPrimary;
            lblOrden.ForeColor = ThemeManager.TextPrimary;
            chkActivo.ForeColor = ThemeManager.TextPrimary;

            // Inputs
            txtCodigo.BackColor = ThemeManager.Surface;
            txtCodigo.ForeColor = ThemeManager.TextPrimary;

            txtNombre.BackColor = ThemeManager.Surface;
            txtNombre.ForeColor = ThemeManager.TextPrimary;

            txtColorHex.BackColor = ThemeManager.Surface;
            txtColorHex.ForeColor = ThemeManager.TextPrimary;

            numOrden.BackColor = ThemeManager.Surface;
            numOrden.ForeColor = ThemeManager.TextPrimary;

            if (dgvPrioridades != null)
            {
                dgvPrioridades.ApplyStandardTheme();
                // Set after ApplyStandardTheme, so this background color overrides whatever the
                // standard theme gave the grid.
                dgvPrioridades.BackgroundColor = ThemeManager.Surface;
            }
        }

        #endregion

        #region Helpers

        /// <summary>
        /// Save calls this twice, so Adicionado_Por and Modificado_Por get the same name.
        /// </summary>
        private string GetUsuarioActual()
        {
            // Fallback order is the form's user, then the session's user, then the literal
            // "SYSTEM". The result is never empty.
            if (!string.IsNullOrWhiteSpace(NombreUsuario)) return NombreUsuario;
            if (base.objDB != null && !string.IsNullOrWhiteSpace(base.objDB.NOMBRE_USUARIO)) return base.objDB.NOMBRE_USUARIO;
            return "SYSTEM";
        }

        /// <summary>
        /// Returns a positive company id or throws InvalidOperationException. It never returns 0.
        /// </summary>
        private int ObtenerEmpresaValida()
        {
            // The form's EmpresaId wins. The session's EMPRESA_ID is the fallback. Every load and
            // save is scoped to this company, and with neither set the operation stops with an
            // exception.
            int eid = EmpresaId > 0 ? EmpresaId : (base.objDB != null && base.objDB.EMPRESA_ID > 0 ? base.objDB.EMPRESA_ID : 0);
            // For example, an EmpresaId of 0 with a session EMPRESA_ID of 5 gives 5. If both are
            // 0, the code throws here, and the calling method's catch shows the message.
            if (eid <= 0)
            {
                throw new InvalidOperationException("Aislamiento Multi-Tenant: La empresa actual no es válida o no está inicializada en la sesión.");
            }
            return eid;
        }

        #endregion

        #region Carga de Catálogos

        private void CargarPrioridades()
        {
            try
            {
                // The flag is raised before binding and always lowered in finally, so a failed
                // load never leaves selection handling switched off.
                _cargando = true;
                // If no company is available, this throws before the grid is touched, so the old
                // rows stay and only the error box appears.
                int eid = ObtenerEmpresaValida();
                var lista = _casosBLL.ObtenerPrioridadesCaso(eid, true);
                
                // Setting the source to null first makes the grid drop its old rows and columns,
                // so the new list is fully rebound even if it is the same instance.
                dgvPrioridades.DataSource = null;
                dgvPrioridades.DataSource = lista;

                // Ocultar campos de sistema innecesarios en la grilla
                if (dgvPrioridades.Columns.Contains("Empresa_Id")) dgvPrioridades.Columns["Empresa_Id"].Visible = false;
                // Each Contains check keeps a column that the bound type does not produce from
                // breaking the rest of the column setup.
                if (dgvPrioridades.Columns.Contains("Adicionado_Por")) dgvPrioridades.Columns["Adicionado_Por"].Visible = false;
                if (dgvPrioridades.Columns.Contains("Modificado_Por")) dgvPrioridades.Columns["Modificado_Por"].Visible = false;
                if (dgvPrioridades.Columns.Contains("Fecha_Modificado")) dgvPrioridades.Columns["Fecha_Modificado"].Visible = false;

                // Cabeceras amigables
                if (dgvPrioridades.Columns.Contains("Prioridad_Id")) { dgvPrioridades.Columns["Prioridad_Id"].HeaderText = "ID"; dgvPrioridades.Columns["Prioridad_Id"].Width = 60; }
                // The Width values only set starting sizes, because the designer sets
                // AutoSizeColumnsMode to Fill.
                if (dgvPrioridades.Columns.Contains("Codigo")) { dgvPrioridades.Columns["Codigo"].HeaderText = "Código"; dgvPrioridades.Columns["Codigo"].Width = 110; }
                if (dgvPrioridades.Columns.Contains("Nombre")) { dgvPrioridades.Columns["Nombre"].HeaderText = "Nombre Prioridad"; dgvPrioridades.Columns["Nombre"].Width = 160; }
                if (dgvPrioridades.Columns.Contains("ColorHex")) { dgvPrioridades.Columns["ColorHex"].HeaderText = "Color Hexadecimal"; dgvPrioridades.Columns["ColorHex"].Width = 120; }
                if (dgvPrioridades.Columns.Contains("Orden")) { dgvPrioridades.Columns["Orden"].HeaderText = "Secuencia"; dgvPrioridades.Columns["Orden"].Width = 85; }
                if (dgvPrioridades.Columns.Contains("EsActivo")) { dgvPrioridades.Columns["EsActivo"].HeaderText = "Estado Activo"; dgvPrioridades.Columns["EsActivo"].Width = 95; }
                if (dgvPrioridades.Columns.Contains("Fecha_Adicionado")) { dgvPrioridades.Columns["Fecha_Adicionado"].HeaderText = "Fecha Registro"; dgvPrioridades.Columns["Fecha_Adicionado"].DefaultCellStyle.Format = "dd/MM/yyyy HH:mm"; }
            }
            catch (Exception ex)
            {
                MessageBox.Show("Error al cargar prioridades: " + ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                _cargando = false;
            }
        }

        #endregion

        #region Manipulación de Formulario

        private void LimpiarFormulario()
        {
            // Clearing the id means the next save sends Prioridad_Id 0 instead of the last
            // selected record's id.
            _prioridadIdSeleccionada = 0;
            txtCodigo.Text = "";
            // Unlocks the code field that CargarRegistroSeleccionado locked, so a new code can be
            // typed.
            txtCodigo.ReadOnly = false;
            txtNombre.Text = "";
            // This matches the designer default for txtColorHex, so the preview starts in the same
            // color.
            txtColorHex.Text = "#3B82F6"; // Color azul por defecto
            numOrden.Value = 1;
            chkActivo.Checked = true;
            btnGuardar.Text = "Guardar Prioridad";
            txtCodigo.Focus();
        }

        private void dgvPrioridades_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            // A RowIndex of -1 is a header click and selects no record.
            if (e.RowIndex >= 0)
            {
                // Leaving new mode here also lets a click on a row that is already selected reload
                // it, even though the selection does not change.
                _modoNuevo = false;
                CargarRegistroSeleccionado();
            }
        }

        private void dgvPrioridades_SelectionChanged(object sender, EventArgs e)
        {
            // Rebinding the grid raises SelectionChanged, and so does clearing the selection for a
            // new entry. Without this guard the editor would be refilled from whatever row the
            // grid selects, overwriting a blank form.
            if (_cargando || _modoNuevo) return;
            CargarRegistroSeleccionado();
        }

        private void CargarRegistroSeleccionado()
        {
            try
            {
                // A current row that is not a Tcasos_Prioridad leaves the editor unchanged.
                var seleccionado = dgvPrioridades.CurrentRow?.DataBoundItem as Tcasos_Prioridad;
                if (seleccionado != null)
                {
                    // From here on, a save carries this id, and the code field cannot be changed.
                    _prioridadIdSeleccionada = seleccionado.Prioridad_Id;
                    txtCodigo.Text = seleccionado.Codigo;
                    // An existing record's code is locked. LimpiarFormulario unlocks it again for
                    // new entries.
                    txtCodigo.ReadOnly = true; // No se permite editar el código individual de prioridades
                    txtNombre.Text = seleccionado.Nombre;
                    // Setting the text raises TextChanged, which recolors the preview panel when
                    // the stored value is a well-formed hex color.
                    txtColorHex.Text = seleccionado.ColorHex;
                    // The stored Orden is clamped to the control's range, because setting Value
                    // outside Minimum and Maximum throws. With Minimum 0 and the default Maximum
                    // of 100, an Orden of 150 shows as 100 and is saved as 100 if the record is
                    // saved again.
                    numOrden.Value = Math.Max(numOrden.Minimum, Math.Min(numOrden.Maximum, seleccionado.Orden));
                    chkActivo.Checked = seleccionado.EsActivo;
                    // Only the caption changes to show update mode. The designer creates
                    // btnGuardar hidden.
                    btnGuardar.Text = "Actualizar Prioridad";
                }
            }
            catch { }
        }

        private void btnNuevo_Click(object sender, EventArgs e)
        {
            // The flag is raised before ClearSelection, so the SelectionChanged event that the
            // clear raises is ignored.
            _modoNuevo = true;
            // The clear is attempted before the form is reset, and any exception from it is
            // ignored.
            try { dgvPrioridades.ClearSelection(); } catch { }
            LimpiarFormulario();
        }

        private void btnGuardar_Click(object sender, EventArgs e)
        {
            try
            {
                // Code and name are required. Color and order are not validated here.
                if (string.IsNullOrWhiteSpace(txtCodigo.Text))
                {
                    MessageBox.Show("Debe ingresar un código para la prioridad.", "Validación", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    // Validation stops the save, keeps the typed values and moves the focus to the
                    // empty field.
                    txtCodigo.Focus(); return;
                }
                if (string.IsNullOrWhiteSpace(txtNombre.Text))
                {
                    MessageBox.Show("Debe ingresar un nombre para la prioridad.", "Validación", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    txtNombre.Focus(); return;
                }

                // A missing company throws here and reaches the catch below, so nothing is saved.
                int eid = ObtenerEmpresaValida();
                // The code is trimmed and uppercased, so " alta " is stored as "ALTA". The name
                // and color are only trimmed. Orden is cast from the decimal control value.
                Tcasos_Prioridad prioridad = new Tcasos_Prioridad
                {
                    Prioridad_Id = _prioridadIdSeleccionada,
                    Empresa_Id = eid,
                    Codigo = txtCodigo.Text.Trim().ToUpper(),
                    Nombre = txtNombre.Text.Trim(),
                    ColorHex = txtColorHex.Text.Trim(),
                    Orden = (int)numOrden.Value,
                    EsActivo = chkActivo.Checked,
                    Adicionado_Por = GetUsuarioActual(),
                    Modificado_Por = GetUsuarioActual()
                };

                // If the save throws, the success message, reload and reset are skipped, and the
                // editor keeps the user's values.
                _casosBLL.GuardarPrioridadCaso(prioridad);
                MessageBox.Show($"Prioridad '{prioridad.Nombre}' guardada exitosamente.", "Éxito", MessageBoxButtons.OK, MessageBoxIcon.Information);
                
                // The grid is reloaded and the form returns to new mode, so the editor never keeps
                // showing the saved record.
                _modoNuevo = false;
                CargarPrioridades();
                // Passing the save's sender and arguments on reuses the new-mode handler as is.
                btnNuevo_Click(sender, e);
            }
            catch (Exception ex)
            {
                MessageBox.Show("Error al guardar prioridad: " + ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        #endregion

        #region Selector de Colores Hexadecimales

        private void btnColorPicker_Click(object sender, EventArgs e)
        {
            try
            {
                // Canceling the dialog leaves the current hex text and preview unchanged.
                if (colorDialog1.ShowDialog() == DialogResult.OK)
                {
                    // Alpha is dropped and each channel is written as two uppercase hex digits.
                    // For example, R=59, G=130, B=246 gives "#3B82F6".
                    string hex = $"#{colorDialog1.Color.R:X2}{colorDialog1.Color.G:X2}{colorDialog1.Color.B:X2}";
                    // Writing the text raises txtColorHex_TextChanged, which updates the preview
                    // panel.
                    txtColorHex.Text = hex;
                }
            }
            catch { }
        }

        private void txtColorHex_TextChanged(object sender, EventArgs e)
        {
            try
            {
                // Whitespace around the value is ignored for the preview, just as the save trims
                // it.
                string hex = txtColorHex.Text.Trim();
                // Only "#RGB" or "#RRGGBB" is previewed, for example "#FFF" gives white. Any other
                // text leaves the previous preview color, and parse errors are swallowed.
                if (hex.StartsWith("#") && (hex.Length == 7 || hex.Length == 4))
                {
                    pnlColorPreview.BackColor = System.Drawing.ColorTranslator.FromHtml(hex);
                }
            }
            catch { }
        }

        #endregion

        #region Diseño UI Generado en Código

        protected override void Dispose(bool disposing)
        {
            // Disposes the components container only when disposing is true and the container has
            // been set, then lets the base form release its own resources.
            if (disposing && (components != null)) components.Dispose();
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the controls by hand. btnGuardar is created with Visible false, so GrabarDatos is
        /// the only path in this form that runs the save handler. The grid is read-only, full-row
        /// and single-select, so CurrentRow maps to one record. txtCodigo forces uppercase while
        /// the user types. numOrden sets only Minimum 0 and keeps the default Maximum. Layout is
        /// suspended while the properties are set and resumed at the end.
        /// </summary>
        private void InitializeComponent()
        {
            pnlTopHeader = new Panel();
            lblTituloPantalla = new Label();
            pnlContenedorPrincipal = new Panel();
            dgvPrioridades = new DataGridView();
            pnlEdicion = new Panel();
            lblCodigo = new Label();
            txtCodigo = new VelreFenTextBox();
            lblNombre = new Label();
            txtNombre = new VelreFenTextBox();
            lblColorHex = new Label();
            txtColorHex = new VelreFenTextBox();
            btnColorPicker = new VelreFenButton();
            pnlColorPreview = new Panel();
            lblOrden = new Label();
            numOrden = new NumericUpDown();
            chkActivo = new CheckBox();
            btnNuevo = new VelreFenButton();
            btnGuardar = new VelreFenButton();
            colorDialog1 = new ColorDialog();

            pnlTopHeader.SuspendLayout();
            pnlContenedorPrincipal.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)dgvPrioridades).BeginInit();
            pnlEdicion.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)numOrden).BeginInit();
            SuspendLayout();

            // pnlTopHeader
            pnlTopHeader.Controls.Add(lblTituloPantalla);
            pnlTopHeader.Dock = DockStyle.Top;
            pnlTopHeader.Location = new System.Drawing.Point(0, 0);
            pnlTopHeader.Name = "pnlTopHeader";
            pnlTopHeader.Size = new System.Drawing.Size(720, 50);
            pnlTopHeader.TabIndex = 0;

            lblTituloPantalla.AutoSize = true;
            lblTituloPantalla.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point);
            lblTituloPantalla.ForeColor = System.Drawing.Color.White;
            lblTituloPantalla.Location = new System.Drawing.Point(16, 14);
            lblTituloPantalla.Name = "lblTituloPantalla";
            lblTituloPantalla.Size = new System.Drawing.Size(370, 21);
            lblTituloPantalla.TabIndex = 0;
            lblTituloPantalla.Text = "MANTENIMIENTO DE PRIORIDADES DE CASOS";

            // pnlContenedorPrincipal
            pnlContenedorPrincipal.Controls.Add(dgvPrioridades);
            pnlContenedorPrincipal.Controls.Add(pnlEdicion);
            pnlContenedorPrincipal.Dock = DockStyle.Fill;
            pnlContenedorPrincipal.Location = new System.Drawing.Point(0, 50);
            pnlContenedorPrincipal.Name = "pnlContenedorPrincipal";
            pnlContenedorPrincipal.Padding = new Padding(16);
            pnlContenedorPrincipal.Size = new System.Drawing.Size(720, 430);
            pnlContenedorPrincipal.TabIndex = 1;

            // dgvPrioridades
            dgvPrioridades.AllowUserToAddRows = false;
            dgvPrioridades.AllowUserToDeleteRows = false;
            dgvPrioridades.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            dgvPrioridades.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            dgvPrioridades.Dock = DockStyle.Fill;
            dgvPrioridades.Location = new System.Drawing.Point(16, 16);
            dgvPrioridades.MultiSelect = false;
            dgvPrioridades.Name = "dgvPrioridades";
            dgvPrioridades.ReadOnly = true;
            dgvPrioridades.RowHeadersVisible = false;
            dgvPrioridades.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            dgvPrioridades.Size = new System.Drawing.Size(688, 240);
            dgvPrioridades.TabIndex = 0;
            dgvPrioridades.CellClick += dgvPrioridades_CellClick;
            dgvPrioridades.SelectionChanged += dgvPrioridades_SelectionChanged;

            // pnlEdicion
            pnlEdicion.Controls.Add(lblCodigo);
            pnlEdicion.Controls.Add(txtCodigo);
            pnlEdicion.Controls.Add(lblNombre);
            pnlEdicion.Controls.Add(txtNombre);
            pnlEdicion.Controls.Add(lblColorHex);
            pnlEdicion.Controls.Add(txtColorHex);
            pnlEdicion.Controls.Add(btnColorPicker);
            pnlEdicion.Controls.Add(pnlColorPreview);
            pnlEdicion.Controls.Add(lblOrden);
            pnlEdicion.Controls.Add(numOrden);
            pnlEdicion.Controls.Add(chkActivo);
            pnlEdicion.Controls.Add(btnNuevo);
            pnlEdicion.Controls.Add(btnGuardar);
            pnlEdicion.Dock = DockStyle.Bottom;
            pnlEdicion.Location = new System.Drawing.Point(16, 256);
            pnlEdicion.Name = "pnlEdicion";
            pnlEdicion.Size = new System.Drawing.Size(688, 158);
            pnlEdicion.TabIndex = 1;

            // lblCodigo
            lblCodigo.AutoSize = true;
            lblCodigo.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point);
            lblCodigo.Location = new System.Drawing.Point(16, 14);
            lblCodigo.Name = "lblCodigo";
            lblCodigo.Size = new System.Drawing.Size(48, 15);
            lblCodigo.TabIndex = 0;
            lblCodigo.Text = "Código:";

            // txtCodigo
            txtCodigo.CharacterCasing = CharacterCasing.Upper;
            txtCodigo.Font = new System.Drawing.Font("Segoe UI Variable Text", 10F);
            txtCodigo.Location = new System.Drawing.Point(16, 32);
            txtCodigo.Name = "txtCodigo";
            txtCodigo.Size = new System.Drawing.Size(120, 26);
            txtCodigo.TabIndex = 1;

            // lblNombre
            lblNombre.AutoSize = true;
            lblNombre.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point);
            lblNombre.Location = new System.Drawing.Point(150, 14);
            lblNombre.Name = "lblNombre";
            lblNombre.Size = new System.Drawing.Size(56, 15);
            lblNombre.TabIndex = 2;
            lblNombre.Text = "Nombre:";

            // txtNombre
            txtNombre.Font = new System.Drawing.Font("Segoe UI Variable Text", 10F);
            txtNombre.Location = new System.Drawing.Point(150, 32);
            txtNombre.Name = "txtNombre";
            txtNombre.Size = new System.Drawing.Size(180, 26);
            txtNombre.TabIndex = 3;

            // lblColorHex
            lblColorHex.AutoSize = true;
            lblColorHex.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point);
            lblColorHex.Location = new System.Drawing.Point(345, 14);
            lblColorHex.Name = "lblColorHex";
            lblColorHex.Size = new System.Drawing.Size(40, 15);
            lblColorHex.TabIndex = 4;
            lblColorHex.Text = "Color:";

            // txtColorHex
            txtColorHex.Font = new System.Drawing.Font("Segoe UI Variable Text", 10F);
            txtColorHex.Location = new System.Drawing.Point(345, 32);
            txtColorHex.Name = "txtColorHex";
            txtColorHex.Size = new System.Drawing.Size(85, 26);
            txtColorHex.TabIndex = 5;
            txtColorHex.Text = "#3B82F6";
            txtColorHex.TextChanged += txtColorHex_TextChanged;

            // btnColorPicker
            btnColorPicker.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            btnColorPicker.BorderColor = System.Drawing.Color.Transparent;
            btnColorPicker.BorderRadius = 4;
            btnColorPicker.BorderSize = 0;
            btnColorPicker.EstiloBoton = DralaZo.Enums.VelreFenButtonStyle.Ghost;
            btnColorPicker.FlatStyle = FlatStyle.Flat;
            btnColorPicker.Font = new System.Drawing.Font("Segoe UI", 9F);
            btnColorPicker.IconAlignment = ButtonIconAlignment.Left;
            btnColorPicker.IconChar = "ri-palette-line";
            btnColorPicker.IconColor = System.Drawing.Color.FromArgb(26, 26, 26);
            btnColorPicker.IconSize = 16;
            btnColorPicker.Location = new System.Drawing.Point(435, 31);
            btnColorPicker.Name = "btnColorPicker";
            btnColorPicker.Size = new System.Drawing.Size(32, 28);
            btnColorPicker.TabIndex = 6;
            btnColorPicker.UseVisualStyleBackColor = false;
            btnColorPicker.Click += btnColorPicker_Click;

            // pnlColorPreview
            pnlColorPreview.BorderStyle = BorderStyle.FixedSingle;
            pnlColorPreview.Location = new System.Drawing.Point(470, 31);
            pnlColorPreview.Name = "pnlColorPreview";
            pnlColorPreview.Size = new System.Drawing.Size(30, 25);
            pnlColorPreview.TabIndex = 7;

            // lblOrden
            lblOrden.AutoSize = true;
            lblOrden.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point);
            lblOrden.Location = new System.Drawing.Point(515, 14);
            lblOrden.Name = "lblOrden";
            lblOrden.Size = new System.Drawing.Size(45, 15);
            lblOrden.TabIndex = 8;
            lblOrden.Text = "Orden:";

            // numOrden
            numOrden.Location = new System.Drawing.Point(515, 32);
            numOrden.Minimum = new decimal(new int[] { 0, 0, 0, 0 });
            numOrden.Name = "numOrden";
            numOrden.Size = new System.Drawing.Size(65, 23);
            numOrden.TabIndex = 9;
            numOrden.Value = new decimal(new int[] { 1, 0, 0, 0 });

            // chkActivo
            chkActivo.AutoSize = true;
            chkActivo.Checked = true;
            chkActivo.CheckState = CheckState.Checked;
            chkActivo.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point);
            chkActivo.Location = new System.Drawing.Point(600, 34);
            chkActivo.Name = "chkActivo";
            chkActivo.Size = new System.Drawing.Size(120, 19);
            chkActivo.TabIndex = 10;
            chkActivo.Text = "Activo";
            chkActivo.UseVisualStyleBackColor = true;

            // btnNuevo
            btnNuevo.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            btnNuevo.BorderColor = System.Drawing.Color.Transparent;
            btnNuevo.BorderRadius = 4;
            btnNuevo.BorderSize = 0;
            btnNuevo.EstiloBoton = DralaZo.Enums.VelreFenButtonStyle.Primary;
            btnNuevo.FlatStyle = FlatStyle.Flat;
            btnNuevo.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold);
            btnNuevo.IconAlignment = ButtonIconAlignment.Left;
            btnNuevo.IconChar = "ri-add-line";
            btnNuevo.IconColor = System.Drawing.Color.White;
            btnNuevo.IconSize = 16;
            btnNuevo.Location = new System.Drawing.Point(16, 95);
            btnNuevo.Name = "btnNuevo";
            btnNuevo.Size = new System.Drawing.Size(140, 34);
            btnNuevo.TabIndex = 11;
            btnNuevo.Text = "Nueva Prioridad";
            btnNuevo.TipoBoton = DralaZo.Enums.TbTipoBoton.Nuevo;
            btnNuevo.UseVisualStyleBackColor = false;
            btnNuevo.Click += btnNuevo_Click;

            // btnGuardar
            btnGuardar.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            btnGuardar.BorderColor = System.Drawing.Color.Transparent;
            btnGuardar.BorderRadius = 4;
            btnGuardar.BorderSize = 0;
            btnGuardar.EstiloBoton = DralaZo.Enums.VelreFenButtonStyle.Success;
            btnGuardar.FlatStyle = FlatStyle.Flat;
            btnGuardar.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold);
            btnGuardar.IconAlignment = ButtonIconAlignment.Left;
            btnGuardar.IconChar = "ri-save-line";
            btnGuardar.IconColor = System.Drawing.Color.White;
            btnGuardar.IconSize = 16;
            btnGuardar.Location = new System.Drawing.Point(170, 95);
            btnGuardar.Name = "btnGuardar";
            btnGuardar.Size = new System.Drawing.Size(160, 34);
            btnGuardar.TabIndex = 12;
            btnGuardar.Text = "Guardar Prioridad";
            btnGuardar.TipoBoton = DralaZo.Enums.TbTipoBoton.Guardar;
            btnGuardar.Visible = false;
            btnGuardar.Click += btnGuardar_Click;

            // FormMantenimientoPrioridadesCaso
            AutoScaleDimensions = new System.Drawing.SizeF(7F, 17F);
            AutoScaleMode = AutoScaleMode.Font;
            Font = new System.Drawing.Font("Segoe UI", 9.75F);
            BackColor = System.Drawing.Color.FromArgb(240, 243, 248);
            ClientSize = new System.Drawing.Size(720, 480);
            Controls.Add(pnlContenedorPrincipal);
            Controls.Add(pnlTopHeader);
            Name = "FormMantenimientoPrioridadesCaso";
            StartPosition = FormStartPosition.CenterScreen;
            Text = "Mantenimiento de Prioridades de Casos";
            Load += FormMantenimientoPrioridadesCaso_Load;

            pnlTopHeader.ResumeLayout(false);
            pnlTopHeader.PerformLayout();
            pnlContenedorPrincipal.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)dgvPrioridades).EndInit();
            pnlEdicion.ResumeLayout(false);
            pnlEdicion.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)numOrden).EndInit();
            ResumeLayout(false);
        }
        #endregion
    }
}
