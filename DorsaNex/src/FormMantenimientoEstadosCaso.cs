/*
 * Lets users list, create and edit the case states of the current company. On load it themes the
 * controls, fills the functional-type combo, binds all of the company's states (inactive ones
 * included) to a read-only grid, and puts the editor into new mode. Picking a grid row copies that
 * state into the editor and locks its code. Saving builds a Testado_Caso from the editor, passes
 * it to _casosBLL, reloads the grid and returns to new mode. The flags _cargando and _modoNuevo
 * stop SelectionChanged from overwriting the editor while the grid is rebinding or a new entry is
 * being typed.
 */
namespace DorsaNex;

/// <summary>
/// Formulario de mantenimiento de Estados de Ticket/Caso con aislamiento Multi-Tenant.
/// Permite configurar el flujo de estados personalizado por cada empresa cliente.
/// </summary>
public partial class FormMantenimientoEstadosCaso : DralaZo.Forms.ERPFormRegistro
{
    /// <summary>
    /// Handles every read and the save for this form; it is built in the constructor on the base
    /// form's objDB.
    /// </summary>
    private readonly IxteTro.CasosBLL _casosBLL;
    /// <summary>
    /// Id sent with each save. LimpiarFormulario resets it to 0, and CargarRegistroSeleccionado
    /// sets it to the Estado_Id of the chosen row.
    /// </summary>
    private int _estadoIdSeleccionado;
    /// <summary>
    /// True only while CargarEstados rebinds the grid, so the SelectionChanged events raised by
    /// that rebinding are ignored.
    /// </summary>
    private bool _cargando = false;
    /// <summary>
    /// Set by btnNuevo_Click and cleared by a data-row click or a successful save. While it is set,
    /// SelectionChanged leaves the blank editor alone.
    /// </summary>
    private bool _modoNuevo = false;

    public FormMantenimientoEstadosCaso()
    {
        InitializeComponent();
        this.Text = "MANTENIMIENTO DE ESTADOS DE TICKET";
        _casosBLL = new(base.objDB);
    }

    private void FormMantenimientoEstadosCaso_Load(object? sender, EventArgs e)
    {
        ApplyThemeStyles();
        CargarTiposEstado();
        CargarEstados();
        // Runs last so the form opens empty and ready to create a state, instead of showing
        // whichever row the binding made current.
        btnNuevo_Click(sender, e);
    }

    /// <summary>
    /// Validation failures and save errors are shown in message boxes inside btnGuardar_Click and
    /// are not passed on, so this returns 1 in every case.
    /// </summary>
    public override async Task<int> GrabarDatos()
    {
        btnGuardar_Click(this, EventArgs.Empty);
        return await Task.FromResult(1);
    }

    protected override void ApplyThemeStyles()
    {
        base.ApplyThemeStyles();
        RefrescarEstilosTema();
        if (dgvEstados is not null) DralaZo.Utilidades.DataGridViewExtensions.ApplyStandardTheme(dgvEstados);
    }

    private void RefrescarEstilosTema()
    {
        this.BackColor = DralaZo.Temas.ThemeManager.Background;
        pnlForm.BackColor = DralaZo.Temas.ThemeManager.SurfaceVariant;
        pnlTop.BackColor = DralaZo.Temas.ThemeManager.SurfaceVariant;

        if (lblTitulo is not null)
        {
            // Replaces the designer title each time the theme is applied.
            lblTitulo.Text = "Mantenimiento de Estados de Tickets";
            lblTitulo.Font = DralaZo.Temas.TypographyTokens.Heading;
            lblTitulo.ForeColor = DralaZo.Temas.ColorTokens.TextPrimary;
        }

        lblCodigo.ForeColor = DralaZo.Temas.ThemeManager.TextPrimary;
        lblNombre.ForeColor = DralaZo.Temas.ThemeManager.TextPrimary;
        lblDescripcion.ForeColor = DralaZo.Temas.ThemeManager.TextPrimary;
        lblTipoEstado.ForeColor = DralaZo.Temas.ThemeManager.TextPrimary;
        lblColorHex.ForeColor = DralaZo.Temas.ThemeManager.TextPrimary;
        lblOrden.ForeColor = DralaZo.Temas.ThemeManager.TextPrimary;
        chkActivo.ForeColor = DralaZo.Temas.ThemeManager.TextPrimary;

        txtCodigo.BackColor = DralaZo.Temas.ThemeManager.Surface;
        txtCodigo.ForeColor = DralaZo.Temas.ThemeManager.TextPrimary;
        txtNombre.BackColor = DralaZo.Temas.ThemeManager.Surface;
        txtNombre.ForeColor = DralaZo.Temas.ThemeManager.TextPrimary;
        txtDescripcion.BackColor = DralaZo.Temas.ThemeManager.Surface;
        txtDescripcion.ForeColor = DralaZo.Temas.ThemeManager.TextPrimary;
        txtColorHex.BackColor = DralaZo.Temas.ThemeManager.Surface;
        txtColorHex.ForeColor = DralaZo.Temas.ThemeManager.TextPrimary;
        cmbTipoEstado.BackColor = DralaZo.Temas.ThemeManager.Surface;
        cmbTipoEstado.ForeColor = DralaZo.Temas.ThemeManager.TextPrimary;
        numOrden.BackColor = DralaZo.Temas.ThemeManager.Surface;
        numOrden.ForeColor = DralaZo.Temas.ThemeManager.TextPrimary;

        if (dgvEstados is not null)
        {
            DralaZo.Utilidades.DataGridViewExtensions.ApplyStandardTheme(dgvEstados);
            dgvEstados.BackgroundColor = DralaZo.Temas.ThemeManager.Surface;
        }
    }

    private string GetUsuarioActual()
    {
        // Falls back in order: the form's user name, then objDB's NOMBRE_USUARIO, then "SYSTEM". A
        // blank or whitespace-only name counts as missing.
        if (!string.IsNullOrWhiteSpace(base.NombreUsuario)) return base.NombreUsuario;
        if (base.objDB is not null && !string.IsNullOrWhiteSpace(base.objDB.NOMBRE_USUARIO)) return base.objDB.NOMBRE_USUARIO;
        return "SYSTEM";
    }

    private int ObtenerEmpresaValida()
    {
        // Uses base.EmpresaId when it is positive, otherwise objDB.EMPRESA_ID when that is
        // positive, otherwise 0. For example, EmpresaId 0 with EMPRESA_ID 7 gives 7. Each caller
        // catches the exception, so on failure nothing is loaded or saved.
        int empId = base.EmpresaId > 0 ? base.EmpresaId : (base.objDB is not null && base.objDB.EMPRESA_ID > 0 ? base.objDB.EMPRESA_ID : 0);
        if (empId <= 0) throw new InvalidOperationException("Aislamiento Multi-Tenant: La empresa actual no es válida o no está inicializada en la sesión.");
        return empId;
    }

    private void CargarTiposEstado()
    {
        try
        {
            int empresaId = ObtenerEmpresaValida();
            if (_casosBLL is not null) _ = _casosBLL.ObtenerTiposEstadoCaso(empresaId);
            
            // The combo fills itself from TTIPO_ESTADO_CASO through LlenarCombo. Without objDB it
            // stays empty, and CargarRegistroSeleccionado then skips choosing a type.
            if (base.objDB is not null)
            {
                cmbTipoEstado.objDB = base.objDB;
                cmbTipoEstado.EsTablaSistema = false;
                cmbTipoEstado.TablaOVistaConsulta = "TTIPO_ESTADO_CASO";
                cmbTipoEstado.DisplayMember = "Nombre";
                cmbTipoEstado.ValueMember = "Tipo_Estado_Id";
                cmbTipoEstado.OrdenAlfabetico = false;
                cmbTipoEstado.LlenarCombo("", "");
            }
        }
        catch (Exception ex)
        {
            MessageBox.Show("Error al cargar tipos de estado: " + ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
        }
    }

    private void CargarEstados()
    {
        try
        {
            _cargando = true;
            int empresaId = ObtenerEmpresaValida();
            var estados = _casosBLL.ObtenerEstadosCaso(empresaId, incluirInactivos: true);
            // Clearing the binding first drops the old list before the new one is attached. The
            // column settings below are then applied again on every reload.
            dgvEstados.DataSource = null;
            dgvEstados.DataSource = estados;

            // Ocultar columnas técnicas y de auditoría
            if (dgvEstados.Columns.Contains("Empresa_Id")) dgvEstados.Columns["Empresa_Id"]!.Visible = false;
            if (dgvEstados.Columns.Contains("Adicionado_Por")) dgvEstados.Columns["Adicionado_Por"]!.Visible = false;
            if (dgvEstados.Columns.Contains("Modificado_Por")) dgvEstados.Columns["Modificado_Por"]!.Visible = false;
            if (dgvEstados.Columns.Contains("Fecha_Modificado")) dgvEstados.Columns["Fecha_Modificado"]!.Visible = false;

            // Formatear columnas presentables
            if (dgvEstados.Columns.Contains("Estado_Id")) 
            { 
                dgvEstados.Columns["Estado_Id"]!.HeaderText = "ID"; 
                dgvEstados.Columns["Estado_Id"]!.Width = 60; 
            }
            if (dgvEstados.Columns.Contains("Codigo")) 
            { 
                dgvEstados.Columns["Codigo"]!.HeaderText = "Código"; 
                dgvEstados.Columns["Codigo"]!.Width = 110; 
            }
            if (dgvEstados.Columns.Contains("Nombre")) 
            { 
                dgvEstados.Columns["Nombre"]!.HeaderText = "Nombre Estado"; 
                dgvEstados.Columns["Nombre"]!.Width = 150; 
            }
            if (dgvEstados.Columns.Contains("Descripcion")) 
            { 
                dgvEstados.Columns["Descripcion"]!.HeaderText = "Descripción"; 
                dgvEstados.Columns["Descripcion"]!.Width = 180; 
            }
            if (dgvEstados.Columns.Contains("ColorHex")) 
            { 
                dgvEstados.Columns["ColorHex"]!.HeaderText = "Color Hexadecimal"; 
                dgvEstados.Columns["ColorHex"]!.Width = 120; 
            }
            if (dgvEstados.Columns.Contains("Orden")) 
            { 
                dgvEstados.Columns["Orden"]!.HeaderText = "Secuencia"; 
                dgvEstados.Columns["Orden"]!.Width = 85; 
            }
            if (dgvEstados.Columns.Contains("EsActivo")) 
            { 
                dgvEstados.Columns["EsActivo"]!.HeaderText = "Estado Activo"; 
                dgvEstados.Columns["EsActivo"]!.Width = 95; 
            }
            if (dgvEstados.Columns.Contains("Fecha_Adicionado"))
            {
                dgvEstados.Columns["Fecha_Adicionado"]!.HeaderText = "Fecha Registro";
                // Registration timestamps are shown as day/month/year with a 24-hour time.
                dgvEstados.Columns["Fecha_Adicionado"]!.DefaultCellStyle.Format = "dd/MM/yyyy HH:mm";
            }
        }
        catch (Exception ex)
        {
            MessageBox.Show("Error al cargar estados: " + ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
        }
        finally
        {
            // Runs even if binding throws, so later selection changes can load rows again.
            _cargando = false;
        }
    }

    private void LimpiarFormulario()
    {
        // Id 0 and an editable code put the editor back into creation of a new state.
        _estadoIdSeleccionado = 0;
        txtCodigo.Text = "";
        txtCodigo.ReadOnly = false;
        txtNombre.Text = "";
        txtDescripcion.Text = "";
        // Same default as the designer. Assigning it raises TextChanged, which resets the preview
        // panel.
        txtColorHex.Text = "#3B82F6";
        // 1 is numOrden's minimum.
        numOrden.Value = 1;
        chkActivo.Checked = true;
        btnGuardar.Text = "Guardar Nuevo";
        txtCodigo.Focus();
    }

    private void dgvEstados_CellClick(object? sender, DataGridViewCellEventArgs e)
    {
        // Header clicks give RowIndex -1 and are ignored. A data-row click leaves new mode and
        // loads the row, which SelectionChanged alone would not do while _modoNuevo is set.
        if (e.RowIndex >= 0)
        {
            _modoNuevo = false;
            CargarRegistroSeleccionado();
        }
    }

    private void dgvEstados_SelectionChanged(object? sender, EventArgs e)
    {
        if (_cargando || _modoNuevo) return;
        CargarRegistroSeleccionado();
    }

    private void CargarRegistroSeleccionado()
    {
        try
        {
            // If there is no current row, or the row is not a Testado_Caso, the editor is left
            // unchanged. Any exception in this method is swallowed.
            var est = dgvEstados.CurrentRow?.DataBoundItem as WelneRa.Testado_Caso;
            if (est is not null)
            {
                _estadoIdSeleccionado = est.Estado_Id;
                txtCodigo.Text = est.Codigo;
                txtCodigo.ReadOnly = true; // El código de estado no debe editarse post-alta
                txtNombre.Text = est.Nombre;
                txtDescripcion.Text = est.Descripcion;
                txtColorHex.Text = est.ColorHex;
                // Clamps Orden into numOrden's range. For example, 0 becomes 1 (the minimum), and
                // 250 becomes 100 (the control's default maximum, which is not changed here).
                numOrden.Value = Math.Max(numOrden.Minimum, Math.Min(numOrden.Maximum, (decimal)est.Orden));
                // The stored type is only chosen when the combo has items.
                if (cmbTipoEstado.Items.Count > 0)
                {
                    cmbTipoEstado.SelectedValue = est.Tipo_Estado_Id;
                }
                chkActivo.Checked = est.EsActivo;
                btnGuardar.Text = "Actualizar Estado";
            }
        }
        catch { }
    }

    private void btnNuevo_Click(object? sender, EventArgs e)
    {
        _modoNuevo = true;
        try { dgvEstados.ClearSelection(); } catch { }
        LimpiarFormulario();
    }

    private void btnGuardar_Click(object? sender, EventArgs e)
    {
        try
        {
            // Code is checked before name; the first empty field gets the focus and stops the
            // save.
            if (string.IsNullOrWhiteSpace(txtCodigo.Text))
            {
                MessageBox.Show("Debe ingresar un código para el estado.", "Validación", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                txtCodigo.Focus();
                return;
            }
            if (string.IsNullOrWhiteSpace(txtNombre.Text))
            {
                MessageBox.Show("Debe ingresar un nombre para el estado.", "Validación", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                txtNombre.Focus();
                return;
            }

            int empresaId = ObtenerEmpresaValida();

            // The code is trimmed and upper-cased here whatever casing the textbox applied. If no
            // type is selected, the null SelectedValue converts to 0. Adicionado_Por and
            // Modificado_Por both get the current user on every save.
            var est = new WelneRa.Testado_Caso
            {
                Estado_Id = _estadoIdSeleccionado,
                Empresa_Id = empresaId,
                Codigo = txtCodigo.Text.Trim().ToUpper(),
                Nombre = txtNombre.Text.Trim(),
                Descripcion = txtDescripcion.Text.Trim(),
                ColorHex = txtColorHex.Text.Trim(),
                Orden = (int)numOrden.Value,
                Tipo_Estado_Id = Convert.ToInt32(cmbTipoEstado.SelectedValue),
                EsActivo = chkActivo.Checked,
                Adicionado_Por = GetUsuarioActual(),
                Modificado_Por = GetUsuarioActual()
            };

            _casosBLL.GuardarEstadoCaso(est);
            MessageBox.Show($"Estado '{est.Nombre}' guardado exitosamente.", "Éxito", MessageBoxButtons.OK, MessageBoxIcon.Information);
            // After a save the grid is rebound, then btnNuevo_Click sets _modoNuevo again and
            // clears the editor for the next entry.
            _modoNuevo = false;
            CargarEstados();
            btnNuevo_Click(sender, e);
        }
        catch (Exception ex)
        {
            MessageBox.Show("Error al guardar estado: " + ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
        }
    }

    private void btnColorPicker_Click(object? sender, EventArgs e)
    {
        try
        {
            if (colorDialog1.ShowDialog() == DialogResult.OK)
            {
                // Drops alpha and writes two hex digits per channel. For example, R 59, G 130, B
                // 246 gives "#3B82F6". Setting the text also updates the preview through
                // TextChanged.
                string hex = $"#{colorDialog1.Color.R:X2}{colorDialog1.Color.G:X2}{colorDialog1.Color.B:X2}";
                txtColorHex.Text = hex;
            }
        }
        catch { }
    }

    private void txtColorHex_TextChanged(object? sender, EventArgs e)
    {
        try
        {
            string hex = txtColorHex.Text.Trim();
            // Only the "#RGB" and "#RRGGBB" shapes reach FromHtml, which expands the short form
            // digit by digit, so "#3BF" gives 0x33, 0xBB, 0xFF. Bad hex digits throw, the
            // exception is swallowed, and the preview keeps its previous color.
            if (hex.StartsWith("#") && (hex.Length == 7 || hex.Length == 4))
            {
                pnlColorPreview.BackColor = System.Drawing.ColorTranslator.FromHtml(hex);
            }
        }
        catch { }
    }
}
