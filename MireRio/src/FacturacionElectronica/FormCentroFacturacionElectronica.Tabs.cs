/*
 * Builds four of the form's tab pages: the intermediary service connection settings with a
 * five-layer diagnostic readout and an endpoint grid, a certification stage tracker with an editor
 * for the selected stage, and two host panels that show placeholder text. Each builder creates a
 * TabPage, lays out its controls with TableLayoutPanel and FlowLayoutPanel, keeps the controls the
 * rest of the form needs in the fields below, and wires clicks and selection changes to methods of
 * this partial class. No builder adds its page to a tab control; the caller receives the page and
 * decides where it goes. Any handler or loader that reads these fields depends on the matching
 * builder having run first, since each builder is the only code here that assigns them.
 */
using DralaZo.Controles;
using DralaZo.Enums;
using DralaZo.Forms;
using System;
using System.Windows.Forms;

namespace MireRio.FacturacionElectronica
{
    public partial class FormCentroFacturacionElectronica : ERPFromSuperBase
    {
        /// <summary>
        /// Group boxes for the connection tab, kept as fields so the three sections can be reached
        /// after the tab is built.
        /// </summary>
        private GroupBox _grpConexionCreds;
        private GroupBox _grpConexionDiag;
        private GroupBox _grpEndpoints;

        /// <summary>
        /// Connection inputs and actions, all assigned by ConstruirTab4Conexion, so code that reads
        /// or fills them relies on that builder having run.
        /// </summary>
        private VelreFenTextBox _txtApiUrl;
        private VelreFenTextBox _txtBackOfficeUrl;
        private VelreFenTextBox _txtApiUser;
        private VelreFenCheckBox _chkCambiarPassword;
        private VelreFenTextBox _txtApiPassword;
        private VelreFenLabel _lblEstadoPassword;
        private VelreFenNumericUpDown _numConnTimeoutMs;
        private VelreFenButton _btnGuardarConexion;
        private VelreFenButton _btnProbarConexion;
        private VelreFenButton _btnAbrirVinculacionWeb;

        /// <summary>
        /// One badge per diagnostic layer plus the latency/RNC, detail and scope lines; they start
        /// with placeholder text and are left for the diagnostic code to update.
        /// </summary>
        private VelreFenLabel _lblDiagConfig;
        private VelreFenLabel _lblDiagRed;
        private VelreFenLabel _lblDiagHttp;
        private VelreFenLabel _lblDiagJwt;
        private VelreFenLabel _lblDiagBus;
        private VelreFenLabel _lblDiagLatenciaRnc;
        private VelreFenLabel _lblDiagDetalle;
        private VelreFenLabel _lblDiagAlcance;

        /// <summary>
        /// Grid for the endpoint map; the column names match the DataPropertyName values, so a
        /// bound list needs properties with those names to fill it.
        /// </summary>
        private DataGridView _dgvEndpoints;

        /// <summary>
        /// Certification tab controls: the stage grid and the editor whose inputs are loaded from
        /// the selected row.
        /// </summary>
        private VelreFenLabel _lblCertResumenEtapas;
        private DataGridView _dgvEtapas;
        private GroupBox _grpEtapaEdicion;
        private VelreFenLabel _lblEtapaSeleccionada;
        private VelreFenCombobox _cboEtapaEstado;
        private VelreFenDatePicker _dtpEtapaFecha;
        private VelreFenTextBox _txtEtapaEvidencia;
        private VelreFenTextBox _txtEtapaResultado;
        private VelreFenTextBox _txtEtapaObs;
        private VelreFenCheckBox _chkConfirmarValidadoDGII;
        private VelreFenButton _btnEtapaGuardar;
        private VelreFenButton _btnEtapaIrDestino;

        /// <summary>
        /// Host panels for tabs 6 and 7, each holding a fallback label until other code puts
        /// content into the panel.
        /// </summary>
        private Panel _pnlHostSetPruebas;
        private VelreFenLabel _lblFallbackSetPruebas;
        private Panel _pnlHostPaso4;
        private VelreFenLabel _lblFallbackPaso4;

        /// <summary>
        /// Returns a scrollable page: the root grows to its content, docked at the top, and the
        /// page's AutoScroll adds scroll bars once the three stacked sections are taller than the
        /// tab.
        /// </summary>
        private TabPage ConstruirTab4Conexion()
        {
            TabPage tabPage = new TabPage("4. Conexión DGII") { Name = "tabConexion", AutoScroll = true, Padding = new Padding(10) };

            TableLayoutPanel root = new TableLayoutPanel
            {
                Dock = DockStyle.Top,
                AutoSize = true,
                AutoSizeMode = AutoSizeMode.GrowAndShrink,
                ColumnCount = 1,
                RowCount = 3,
                BackColor = System.Drawing.Color.Transparent
            };
            // One full-width column, so each of the three sections stretches across the page.
            root.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100f));

            _grpConexionCreds = CrearGroupBox("Configuración de servicio fiscal intermediario (JCSOFTERPWeb ↔ DGII)");
            TableLayoutPanel layoutCred = new TableLayoutPanel
            {
                Dock = DockStyle.Top,
                AutoSize = true,
                AutoSizeMode = AutoSizeMode.GrowAndShrink,
                ColumnCount = 4,
                BackColor = System.Drawing.Color.Transparent
            };
            // Two fixed 210 px caption columns alternate with two 50% columns that share whatever
            // width is left; at 1020 px that is 1020 − 420 = 600, giving each input column 300 px,
            // before padding.
            layoutCred.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 210f));
            layoutCred.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50f));
            layoutCred.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 210f));
            layoutCred.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50f));

            _txtApiUrl = new VelreFenTextBox { Name = "txtApiUrl", Dock = DockStyle.Fill };
            _txtBackOfficeUrl = new VelreFenTextBox { Name = "txtBackOfficeUrl", Dock = DockStyle.Fill };
            AgregarCampoPar(layoutCred, 0, 0, "URL base API fiscal:", _txtApiUrl);
            AgregarCampoPar(layoutCred, 0, 2, "URL BackOffice Web:", _txtBackOfficeUrl);

            _txtApiUser = new VelreFenTextBox { Name = "txtApiUser", Dock = DockStyle.Fill };
            _numConnTimeoutMs = CrearNumeric(500, 120000, 3000, 500, "numConnTimeoutMs");
            AgregarCampoPar(layoutCred, 1, 0, "Usuario API JWT:", _txtApiUser);
            AgregarCampoPar(layoutCred, 1, 2, "Timeout HTTP (ms):", _numConnTimeoutMs);

            _chkCambiarPassword = new VelreFenCheckBox { Name = "chkCambiarPassword", Text = "Actualizar contraseña API:", AutoSize = true, Margin = new Padding(4, 6, 6, 4) };
            // The lambda reads _txtApiPassword only when the box is toggled, so it works even
            // though the field is assigned on the next line; ticking enables the password box and
            // unticking disables it again.
            _chkCambiarPassword.CheckedChanged += (_, _) => _txtApiPassword.Enabled = _chkCambiarPassword.Checked;
            // Starts disabled to match the unchecked box, and masks the typed text with the system
            // password character.
            _txtApiPassword = new VelreFenTextBox { Name = "txtApiPassword", Width = 260, UseSystemPasswordChar = true, Enabled = false };
            _lblEstadoPassword = new VelreFenLabel { Name = "lblEstadoPassword", Text = "Estado: No verificada", LabelRole = VelreFenLabelRole.MutedHelp, AutoSize = true, Margin = new Padding(4, 6, 4, 4) };

            // TableLayoutPanel.Controls.Add takes column then row, so the check box lands in
            // column 0 of row 2 and the password box beside it in column 1.
            layoutCred.Controls.Add(_chkCambiarPassword, 0, 2);
            layoutCred.Controls.Add(_txtApiPassword, 1, 2);
            // The span has to be set before the label is added at column 2, so it covers both
            // right-hand columns of row 2.
            layoutCred.SetColumnSpan(_lblEstadoPassword, 2);
            layoutCred.Controls.Add(_lblEstadoPassword, 2, 2);

            FlowLayoutPanel flowCred = new FlowLayoutPanel
            {
                Dock = DockStyle.Top,
                AutoSize = true,
                AutoSizeMode = AutoSizeMode.GrowAndShrink,
                WrapContents = true,
                BackColor = System.Drawing.Color.Transparent,
                Margin = new Padding(0, 8, 0, 0)
            };
            // The last argument to each CrearBoton call gives the button its own width, so the
            // three buttons can differ in size while sharing one wrapping row.
            _btnGuardarConexion = CrearBoton("Guardar conexión", VelreFenButtonStyle.Standard, TbTipoBoton.Guardar, 185);
            _btnGuardarConexion.Name = "btnGuardarConexion";
            _btnGuardarConexion.Click += (_, _) => GuardarConexionDGII();

            _btnProbarConexion = CrearBoton("Probar conexión (No destructiva)", VelreFenButtonStyle.ActionSecondary, TbTipoBoton.Ejecutar, 265);
            _btnProbarConexion.Name = "btnProbarConexion";
            // The handler awaits the diagnostic, so control goes back to the message loop while
            // the returned task is still running instead of freezing the window.
            _btnProbarConexion.Click += async (_, _) => await EjecutarDiagnosticoConexionAsync();

            _btnAbrirVinculacionWeb = CrearBoton("Abrir Vinculación Multi-ERP (Web)...", VelreFenButtonStyle.CtaPrimary, TbTipoBoton.Ninguno, 265);
            _btnAbrirVinculacionWeb.Name = "btnAbrirVinculacionWeb";
            _btnAbrirVinculacionWeb.Click += (_, _) => AbrirVinculacionWebExterno();

            flowCred.Controls.AddRange([_btnGuardarConexion, _btnProbarConexion, _btnAbrirVinculacionWeb]);
            // The button row spans all four columns of row 3, and the flow panel wraps the buttons
            // onto a new line when the group is too narrow.
            layoutCred.SetColumnSpan(flowCred, 4);
            layoutCred.Controls.Add(flowCred, 0, 3);
            _grpConexionCreds.Controls.Add(layoutCred);

            _grpConexionDiag = CrearGroupBox("Resultado de diagnóstico separado en 5 capas (sin envío de comprobantes)");
            TableLayoutPanel layoutDiag = new TableLayoutPanel
            {
                Dock = DockStyle.Top,
                AutoSize = true,
                AutoSizeMode = AutoSizeMode.GrowAndShrink,
                ColumnCount = 1,
                BackColor = System.Drawing.Color.Transparent
            };
            layoutDiag.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100f));

            FlowLayoutPanel flowBadges = new FlowLayoutPanel
            {
                Dock = DockStyle.Top,
                AutoSize = true,
                AutoSizeMode = AutoSizeMode.GrowAndShrink,
                WrapContents = true,
                BackColor = System.Drawing.Color.Transparent
            };
            // Badges are numbered 1 to 5 in the order the diagnostic layers are listed, and are
            // added to the flow panel in that same order, so they read left to right.
            _lblDiagConfig = CrearBadge("lblDiagConfig", "1. Configuración: Pendiente");
            _lblDiagRed = CrearBadge("lblDiagRed", "2. Red: No probada");
            _lblDiagHttp = CrearBadge("lblDiagHttp", "3. Acceso HTTP: No probado");
            _lblDiagJwt = CrearBadge("lblDiagJwt", "4. Autenticación JWT: No probada");
            _lblDiagBus = CrearBadge("lblDiagBus", "5. Servicio / Vinculación: No probada");
            flowBadges.Controls.AddRange([_lblDiagConfig, _lblDiagRed, _lblDiagHttp, _lblDiagJwt, _lblDiagBus]);

            // An AutoSize label whose MaximumSize height is 0 keeps a width limit but no height
            // limit, so long text wraps at 1020 px and the label grows downward.
            _lblDiagLatenciaRnc = new VelreFenLabel { Name = "lblDiagLatenciaRnc", Text = "Latencia: - | Correspondencia RNC: No verificada", LabelRole = VelreFenLabelRole.SectionTitle, AutoSize = true, Margin = new Padding(0, 6, 0, 2) };
            _lblDiagDetalle = new VelreFenLabel { Name = "lblDiagDetalle", Text = "Presione 'Probar conexión (No destructiva)' para validar acceso y credenciales sin emitir comprobantes.", LabelRole = VelreFenLabelRole.Body, AutoSize = true, MaximumSize = new System.Drawing.Size(1020, 0), Margin = new Padding(0, 2, 0, 4) };
            _lblDiagAlcance = new VelreFenLabel { Name = "lblDiagAlcance", Text = "Alcance: una prueba HTTP exitosa valida conectividad y autenticación contra JCSOFTERPWeb, pero no equivale a autorización oficial de emisión ante la DGII.", LabelRole = VelreFenLabelRole.MutedHelp, AutoSize = true, MaximumSize = new System.Drawing.Size(1020, 0), Margin = new Padding(0, 2, 0, 0) };

            // The single-column layout stacks badges, latency/RNC line, detail text and scope note
            // in rows 0 to 3.
            layoutDiag.Controls.Add(flowBadges, 0, 0);
            layoutDiag.Controls.Add(_lblDiagLatenciaRnc, 0, 1);
            layoutDiag.Controls.Add(_lblDiagDetalle, 0, 2);
            layoutDiag.Controls.Add(_lblDiagAlcance, 0, 3);
            _grpConexionDiag.Controls.Add(layoutDiag);

            _grpEndpoints = CrearGroupBox("Mapa de endpoints efectivos resueltos para el ambiente activo");
            // The five column widths add up to 230 + 95 + 430 + 130 + 300 = 1185 px, so narrower
            // windows need the grid's horizontal scrolling.
            _dgvEndpoints = CrearGridBase("dgvEndpoints");
            _dgvEndpoints.Columns.AddRange(
                new DataGridViewTextBoxColumn { Name = "Servicio", HeaderText = "Servicio", DataPropertyName = "Servicio", Width = 230 },
                new DataGridViewTextBoxColumn { Name = "Ambiente", HeaderText = "Ambiente", DataPropertyName = "Ambiente", Width = 95 },
                new DataGridViewTextBoxColumn { Name = "UrlEfectiva", HeaderText = "URL efectiva", DataPropertyName = "UrlEfectiva", Width = 430 },
                new DataGridViewTextBoxColumn { Name = "Origen", HeaderText = "Origen", DataPropertyName = "Origen", Width = 130 },
                new DataGridViewTextBoxColumn { Name = "Proposito", HeaderText = "Propósito", DataPropertyName = "Proposito", Width = 300 });
            // The grid is wrapped in a 200 px container before going into the group, giving it a
            // set height inside the auto-sized page.
            _grpEndpoints.Controls.Add(EnvolverGridConAltura(_dgvEndpoints, 200));

            root.Controls.Add(_grpConexionCreds, 0, 0);
            root.Controls.Add(_grpConexionDiag, 0, 1);
            root.Controls.Add(_grpEndpoints, 0, 2);
            tabPage.Controls.Add(root);
            return tabPage;
        }

        /// <summary>
        /// Unlike the connection tab, this root fills the page: rows 0 and 2 take their content's
        /// height and row 1 takes 100% of what is left, so the stage grid absorbs any resizing
        /// while the summary and editor keep their size.
        /// </summary>
        private TabPage ConstruirTab5Certificacion()
        {
            TabPage tabPage = new TabPage("5. Certificación") { Name = "tabCertificado", Padding = new Padding(8) };

            TableLayoutPanel root = new TableLayoutPanel
            {
                Dock = DockStyle.Fill,
                ColumnCount = 1,
                RowCount = 3,
                BackColor = System.Drawing.Color.Transparent
            };
            root.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100f));
            root.RowStyles.Add(new RowStyle(SizeType.AutoSize));
            root.RowStyles.Add(new RowStyle(SizeType.Percent, 100f));
            root.RowStyles.Add(new RowStyle(SizeType.AutoSize));

            _lblCertResumenEtapas = new VelreFenLabel { Name = "lblCertResumenEtapas", Text = "Seguimiento de las 15 etapas oficiales DGII.", LabelRole = VelreFenLabelRole.Caption, AutoSize = true, Margin = new Padding(0, 0, 0, 6) };
            root.Controls.Add(_lblCertResumenEtapas, 0, 0);

            _dgvEtapas = CrearGridBase("dgvEtapas");
            // Each change of the grid's selection reloads the editor, so the editor follows
            // whichever stage row is current.
            _dgvEtapas.SelectionChanged += (_, _) => CargarEtapaSeleccionadaEnEditor();
            // EstadoTexto has no DataPropertyName, so data binding leaves its cells empty and the
            // shown state must be written into them directly; every other column fills from the
            // property of the same name.
            _dgvEtapas.Columns.AddRange(
                new DataGridViewTextBoxColumn { Name = "NumeroEtapa", HeaderText = "#", DataPropertyName = "NumeroEtapa", Width = 45 },
                new DataGridViewTextBoxColumn { Name = "Nombre", HeaderText = "Etapa oficial DGII", DataPropertyName = "Nombre", Width = 240 },
                new DataGridViewTextBoxColumn { Name = "EstadoTexto", HeaderText = "Estado", Width = 175 },
                new DataGridViewTextBoxColumn { Name = "Descripcion", HeaderText = "Descripción", DataPropertyName = "Descripcion", Width = 280 },
                new DataGridViewTextBoxColumn { Name = "Evidencia", HeaderText = "Evidencia", DataPropertyName = "Evidencia", Width = 180 },
                new DataGridViewTextBoxColumn { Name = "FechaEjecucion", HeaderText = "Fecha", DataPropertyName = "FechaEjecucion", Width = 125, DefaultCellStyle = new DataGridViewCellStyle { Format = "yyyy-MM-dd HH:mm" } },
                new DataGridViewTextBoxColumn { Name = "ActualizadoPor", HeaderText = "Usuario", DataPropertyName = "ActualizadoPor", Width = 110 },
                new DataGridViewTextBoxColumn { Name = "SiguienteAccionRecomendada", HeaderText = "Siguiente acción", DataPropertyName = "SiguienteAccionRecomendada", Width = 240 });
            root.Controls.Add(_dgvEtapas, 0, 1);

            _grpEtapaEdicion = CrearGroupBox("Actualizar etapa seleccionada (Validado por DGII exige confirmación explícita y evidencia oficial)");
            TableLayoutPanel tlEdit = new TableLayoutPanel
            {
                Dock = DockStyle.Top,
                AutoSize = true,
                AutoSizeMode = AutoSizeMode.GrowAndShrink,
                ColumnCount = 4,
                BackColor = System.Drawing.Color.Transparent
            };
            // Same two-caption, two-input pattern as the connection tab, with narrower 165 px
            // caption columns.
            tlEdit.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 165f));
            tlEdit.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50f));
            tlEdit.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 165f));
            tlEdit.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50f));

            _lblEtapaSeleccionada = new VelreFenLabel { Name = "lblEtapaSeleccionada", Text = "Seleccione una etapa de la tabla...", LabelRole = VelreFenLabelRole.SectionTitle, AutoSize = true, Margin = new Padding(0, 0, 0, 4) };
            // The heading spans all four columns of row 0, above the field rows 1 to 3.
            tlEdit.SetColumnSpan(_lblEtapaSeleccionada, 4);
            tlEdit.Controls.Add(_lblEtapaSeleccionada, 0, 0);

            _cboEtapaEstado = new VelreFenCombobox { Name = "cboEtapaEstado", DropDownStyle = ComboBoxStyle.DropDownList, Width = 230 };
            // Six states in fixed order; index 3 is "Validado por DGII", the state that the group
            // caption says needs the confirmation box and official evidence.
            _cboEtapaEstado.Items.AddRange(["Pendiente", "En proceso", "Completado internamente", "Validado por DGII", "Rechazado", "Requiere intervención manual"]);
            // Selecting index 0 makes the list start on "Pendiente" rather than blank, because a
            // DropDownList does not accept typed text.
            _cboEtapaEstado.SelectedIndex = 0;
            _dtpEtapaFecha = new VelreFenDatePicker { Name = "dtpEtapaFecha", Format = DateTimePickerFormat.Short, Width = 170 };
            AgregarCampoPar(tlEdit, 1, 0, "Nuevo estado:", _cboEtapaEstado);
            AgregarCampoPar(tlEdit, 1, 2, "Fecha ejecución:", _dtpEtapaFecha);

            _txtEtapaEvidencia = new VelreFenTextBox { Name = "txtEtapaEvidencia", Dock = DockStyle.Fill };
            _txtEtapaResultado = new VelreFenTextBox { Name = "txtEtapaResultado", Dock = DockStyle.Fill };
            AgregarCampoPar(tlEdit, 2, 0, "Evidencia / Acuse:", _txtEtapaEvidencia);
            AgregarCampoPar(tlEdit, 2, 2, "Resultado pruebas:", _txtEtapaResultado);

            _txtEtapaObs = new VelreFenTextBox { Name = "txtEtapaObs", Dock = DockStyle.Fill };
            _chkConfirmarValidadoDGII = new VelreFenCheckBox { Name = "chkConfirmarValidadoDGII", Text = "Confirmo manualmente con evidencia del Portal DGII", AutoSize = true, Margin = new Padding(4, 6, 4, 4) };
            AgregarCampoPar(tlEdit, 3, 0, "Observaciones:", _txtEtapaObs);
            // The check box fills the right half of row 3, beside the observations field in the
            // left half.
            tlEdit.SetColumnSpan(_chkConfirmarValidadoDGII, 2);
            tlEdit.Controls.Add(_chkConfirmarValidadoDGII, 2, 3);

            FlowLayoutPanel tlButtons = new FlowLayoutPanel
            {
                Dock = DockStyle.Top,
                AutoSize = true,
                AutoSizeMode = AutoSizeMode.GrowAndShrink,
                WrapContents = true,
                BackColor = System.Drawing.Color.Transparent,
                Margin = new Padding(0, 6, 0, 0)
            };
            _btnEtapaGuardar = CrearBoton("Actualizar etapa", VelreFenButtonStyle.Standard, TbTipoBoton.Guardar, 185);
            _btnEtapaGuardar.Name = "btnEtapaGuardar";
            _btnEtapaGuardar.Click += (_, _) => GuardarEtapaCertificacion();

            _btnEtapaIrDestino = CrearBoton("Abrir herramienta asociada", VelreFenButtonStyle.Neutral, TbTipoBoton.Abrir, 215);
            _btnEtapaIrDestino.Name = "btnEtapaIrDestino";
            _btnEtapaIrDestino.Click += (_, _) => NavegarEtapaSeleccionada();

            tlButtons.Controls.Add(_btnEtapaGuardar);
            tlButtons.Controls.Add(_btnEtapaIrDestino);
            // The buttons go in row 4 across all four columns, the last row of the editor.
            tlEdit.SetColumnSpan(tlButtons, 4);
            tlEdit.Controls.Add(tlButtons, 0, 4);
            _grpEtapaEdicion.Controls.Add(tlEdit);
            root.Controls.Add(_grpEtapaEdicion, 0, 2);

            tabPage.Controls.Add(root);
            return tabPage;
        }

        /// <summary>
        /// Builds only a host panel and a placeholder label; the label text says the real tool
        /// loads when the tab is selected with a database connection, and the panel is kept in a
        /// field so that content can be put into it later.
        /// </summary>
        private TabPage ConstruirTab6SetsPruebas()
        {
            TabPage tabPage = new TabPage("6. Sets de pruebas") { Name = "tabSetsPruebas", Padding = new Padding(4) };
            _pnlHostSetPruebas = new Panel { Name = "pnlHostSetPruebas", Dock = DockStyle.Fill };
            // The fixed location (20, 20) and 920 px wrap width place the message in the panel's
            // top-left area, since a plain Panel does no layout of its own.
            _lblFallbackSetPruebas = new VelreFenLabel { Name = "lblFallbackSetPruebas", Text = "Seleccione esta pestaña con conexión activa a la base de datos del ERP para cargar la herramienta oficial de Set de Pruebas DGII (e-CF y ACECF).", LabelRole = VelreFenLabelRole.Body, AutoSize = true, MaximumSize = new System.Drawing.Size(920, 0), Location = new System.Drawing.Point(20, 20) };
            _pnlHostSetPruebas.Controls.Add(_lblFallbackSetPruebas);
            tabPage.Controls.Add(_pnlHostSetPruebas);
            return tabPage;
        }

        /// <summary>
        /// Same host-and-placeholder pattern as the test-set tab, with its own panel and fallback
        /// label for the step 4 simulation suite.
        /// </summary>
        private TabPage ConstruirTab7Paso4()
        {
            TabPage tabPage = new TabPage("7. Paso 4: Simulación") { Name = "tabPaso4", Padding = new Padding(4) };
            _pnlHostPaso4 = new Panel { Name = "pnlHostPaso4", Dock = DockStyle.Fill };
            _lblFallbackPaso4 = new VelreFenLabel { Name = "lblFallbackPaso4", Text = "Seleccione esta pestaña con conexión activa a la base de datos del ERP para cargar la suite integrada de Simulación Paso 4 DGII.", LabelRole = VelreFenLabelRole.Body, AutoSize = true, MaximumSize = new System.Drawing.Size(920, 0), Location = new System.Drawing.Point(20, 20) };
            _pnlHostPaso4.Controls.Add(_lblFallbackPaso4);
            tabPage.Controls.Add(_pnlHostPaso4);
            return tabPage;
        }
    }
}
