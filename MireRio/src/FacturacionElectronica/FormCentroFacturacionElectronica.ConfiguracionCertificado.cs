/*
 * Builds two tab pages of the electronic invoicing form entirely in code: general e-CF
 * configuration and digital certificate metadata. Both builders follow the same pattern. A
 * scrollable TabPage holds one auto-sizing single-column TableLayoutPanel docked to the top, and
 * each section inside it is a group box or panel stacked as a row. The created controls are stored
 * in form fields, and the buttons are wired to GuardarConfiguracionGeneral, AbrirOficinasNCF,
 * GuardarMetadatosCertificado, EjecutarDiagnosticoConexionAsync and AbrirVinculacionWebExterno. No
 * data is loaded here, so the grids start empty and the inputs keep their construction defaults.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using IxteTro;
using DralaZo.Controles;
using DralaZo.Enums;
using DralaZo.Forms;

namespace MireRio.FacturacionElectronica
{
    /// <summary>
    /// Pantalla de facturación electrónica: parámetros del motor e-CF (TSISTEMA_VARIABLES),
    /// secuencias e-CF configuradas por oficina y metadatos del certificado digital.
    /// </summary>
    public partial class FormCentroFacturacionElectronica : ERPFromSuperBase
    {
        #region TAB 2 — Configuración General

        /// <summary>
        /// Returns a new tab with three stacked sections: editable operating parameters with save
        /// and NCF buttons, a read-only grid of effective parameters, and a grid of configured
        /// electronic sequences. Each call creates new controls and overwrites the fields, so
        /// calling it again would disconnect the previous controls from those fields.
        /// </summary>
        private TabPage ConstruirTab2Configuracion()
        {
            // AutoScroll is needed because the content stack below sizes itself to its children
            // and can grow taller than the tab; without it the lower grids would be clipped.
            TabPage tabConfiguracion = new TabPage("2. Configuración general")
            {
                Name = "tabConfiguracion",
                AutoScroll = true,
                Padding = new Padding(10),
            };

            // Docked to the top with GrowAndShrink, the stack's height follows its content instead
            // of filling the tab, which is what makes the tab's scrolling meaningful.
            TableLayoutPanel mainStack = new TableLayoutPanel
            {
                Dock = DockStyle.Top,
                AutoSize = true,
                AutoSizeMode = AutoSizeMode.GrowAndShrink,
                ColumnCount = 1,
                RowCount = 3,
                BackColor = Color.Transparent
            };
            // A single 100% column lets every section stretch to the full tab width.
            mainStack.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100f));

            // --- Bloque 1: Configuración General ---
            _grpConfigGeneral = CrearGroupBox("Parámetros operativos e-CF por empresa (TSISTEMA_VARIABLES)");
            // Four columns hold two label/input pairs per row: fixed 220-pixel label columns, with
            // the two 50% columns splitting the remaining width equally between the inputs.
            TableLayoutPanel layCfgGen = new TableLayoutPanel
            {
                Dock = DockStyle.Top,
                AutoSize = true,
                AutoSizeMode = AutoSizeMode.GrowAndShrink,
                ColumnCount = 4,
                BackColor = Color.Transparent
            };
            layCfgGen.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 220f));
            layCfgGen.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50f));
            layCfgGen.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 220f));
            layCfgGen.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50f));

            _chkHabilitarECF = new VelreFenCheckBox { Name = "chkHabilitarECF", Text = "Habilitar Facturación Electrónica (USA_FACTURA_ELECTRONICA)", AutoSize = true, Margin = new Padding(4, 6, 12, 8) };
            // The span must be set so the long checkbox caption occupies all four columns of row 0
            // and does not widen the first label column.
            layCfgGen.SetColumnSpan(_chkHabilitarECF, 4);
            layCfgGen.Controls.Add(_chkHabilitarECF, 0, 0);

            // DropDownList forces a choice among the listed items only; no item is selected at
            // construction, so SelectedIndex stays -1 until code or the user picks one.
            _cboAmbiente = new VelreFenCombobox { Name = "cboAmbiente", DropDownStyle = ComboBoxStyle.DropDownList, Width = 170 };
            _cboAmbiente.Items.AddRange(new object[] { "DEV", "CERT", "PROD" });
            _cboModalidad = new VelreFenCombobox { Name = "cboModalidad", DropDownStyle = ComboBoxStyle.DropDownList, Width = 230 };
            _cboModalidad.Items.AddRange(new object[] { "EMISOR_PROPIO", "PROVEEDOR_CERTIFICADO" });

            // Every AgregarCampoPar call here uses column 0 or 2, matching the label slots of the
            // four-column layout; the second argument is the row.
            AgregarCampoPar(layCfgGen, 1, 0, "Ambiente DGII:", _cboAmbiente);
            AgregarCampoPar(layCfgGen, 1, 2, "Modalidad de emisión:", _cboModalidad);

            // Each numeric field receives a lower and an upper bound, a starting value between
            // them and a step. For example, the API timeout allows 500 to 120000 ms, starts at
            // 3000 and moves by 500, while the simulation timeout allows 5000 to 300000, starts at
            // 60000 and moves by 1000.
            _numTimeoutMs = CrearNumeric(500, 120000, 3000, 500, "numTimeoutMs");
            _numSimTimeoutMs = CrearNumeric(5000, 300000, 60000, 1000, "numSimTimeoutMs");
            AgregarCampoPar(layCfgGen, 2, 0, "Timeout API (ms):", _numTimeoutMs);
            AgregarCampoPar(layCfgGen, 2, 2, "Timeout Simulación (ms):", _numSimTimeoutMs);

            // The retry range starts at 0, so disabling retries is a valid setting. The query
            // interval allows 5 to 600 seconds, starts at 30 and steps by 5.
            _numReintentosMax = CrearNumeric(0, 20, 3, 1, "numReintentosMax");
            _numIntervaloConsultaSeg = CrearNumeric(5, 600, 30, 5, "numIntervaloConsultaSeg");
            AgregarCampoPar(layCfgGen, 3, 0, "Máx. reintentos e-CF:", _numReintentosMax);
            AgregarCampoPar(layCfgGen, 3, 2, "Intervalo consulta (seg):", _numIntervaloConsultaSeg);

            // These are free-text boxes, so unlike the numeric fields above, nothing in this
            // layout restricts what is typed into them.
            _txtAlertasCertDias = new VelreFenTextBox { Name = "txtAlertasCertDias", Width = 220 };
            _txtSistemaOrigen = new VelreFenTextBox { Name = "txtSistemaOrigen", Width = 220 };
            AgregarCampoPar(layCfgGen, 4, 0, "Alertas cert. (días):", _txtAlertasCertDias);
            AgregarCampoPar(layCfgGen, 4, 2, "Sistema origen web:", _txtSistemaOrigen);

            // WrapContents lets the six option checkboxes flow onto extra lines when the tab is
            // narrow instead of being cut off.
            FlowLayoutPanel flpFlags = new FlowLayoutPanel
            {
                Dock = DockStyle.Top,
                AutoSize = true,
                AutoSizeMode = AutoSizeMode.GrowAndShrink,
                WrapContents = true,
                BackColor = Color.Transparent,
                Margin = new Padding(0, 6, 0, 6)
            };
            _chkModoContingencia = new VelreFenCheckBox { Name = "chkModoContingencia", Text = "Modo contingencia automático", AutoSize = true, Margin = new Padding(0, 4, 16, 4) };
            _chkValidarRncEnLinea = new VelreFenCheckBox { Name = "chkValidarRncEnLinea", Text = "Validar RNC en línea", AutoSize = true, Margin = new Padding(0, 4, 16, 4) };
            _chkFlexibilizarRnc = new VelreFenCheckBox { Name = "chkFlexibilizarRnc", Text = "Flexibilizar validación RNC", AutoSize = true, Margin = new Padding(0, 4, 16, 4) };
            _chkUsarVinculacion = new VelreFenCheckBox { Name = "chkUsarVinculacion", Text = "Usar vinculación multi-ERP", AutoSize = true, Margin = new Padding(0, 4, 16, 4) };
            _chkSimulacionImportada = new VelreFenCheckBox { Name = "chkSimulacionImportada", Text = "Habilitar simulación importada", AutoSize = true, Margin = new Padding(0, 4, 16, 4) };
            _chkCertificacionIntegrada = new VelreFenCheckBox { Name = "chkCertificacionIntegrada", Text = "Certificación Paso 4 integrada ERP", AutoSize = true, Margin = new Padding(0, 4, 16, 4) };

            // The order in this array is the left-to-right display order of the options.
            flpFlags.Controls.AddRange(new Control[] { _chkModoContingencia, _chkValidarRncEnLinea, _chkFlexibilizarRnc, _chkUsarVinculacion, _chkSimulacionImportada, _chkCertificacionIntegrada });
            // Spanning all four columns gives the flag row the full width; otherwise it would be
            // squeezed into the 220-pixel first column.
            layCfgGen.SetColumnSpan(flpFlags, 4);
            layCfgGen.Controls.Add(flpFlags, 0, 5);

            FlowLayoutPanel flpBtnsConfig = new FlowLayoutPanel
            {
                Dock = DockStyle.Top,
                AutoSize = true,
                AutoSizeMode = AutoSizeMode.GrowAndShrink,
                WrapContents = true,
                BackColor = Color.Transparent,
                Margin = new Padding(0, 6, 0, 0)
            };
            // The number passed last matches the button captions' lengths, for example 240 for the
            // long save caption.
            _btnGuardarConfigGeneral = CrearBoton("Guardar configuración general", VelreFenButtonStyle.Primary, TbTipoBoton.Guardar, 240);
            _btnGuardarConfigGeneral.Name = "btnGuardarConfigGeneral";
            // The discard lambda ignores sender and event arguments; saving reads its values from
            // the fields created above.
            _btnGuardarConfigGeneral.Click += (_, _) => GuardarConfiguracionGeneral();

            _btnAbrirOficinasNCF = CrearBoton("Administrar Secuencias NCF...", VelreFenButtonStyle.Success, TbTipoBoton.Report, 235);
            _btnAbrirOficinasNCF.Name = "btnAbrirOficinasNCF";
            _btnAbrirOficinasNCF.Click += (_, _) => AbrirOficinasNCF();

            flpBtnsConfig.Controls.Add(_btnGuardarConfigGeneral);
            flpBtnsConfig.Controls.Add(_btnAbrirOficinasNCF);
            layCfgGen.SetColumnSpan(flpBtnsConfig, 4);
            // Row 6 follows the flags in row 5, which keeps the buttons as the last line of the
            // first section.
            layCfgGen.Controls.Add(flpBtnsConfig, 0, 6);

            _grpConfigGeneral.Controls.Add(layCfgGen);

            // --- Bloque 2: Parámetros efectivos y secretos enmascarados ---
            _grpParametrosAlcance = CrearGroupBox("Parámetros efectivos e-CF y alcance (Empresa vs Global — secretos enmascarados)");
            // Each column's DataPropertyName must equal a property name of whatever list is bound
            // to this grid later, or that column stays blank.
            _dgvParametros = CrearGridBase("dgvParametros");
            _dgvParametros.Columns.AddRange(new DataGridViewColumn[]
            {
                new DataGridViewTextBoxColumn { Name = "Variable", HeaderText = "Variable", DataPropertyName = "Variable", Width = 230 },
                new DataGridViewTextBoxColumn { Name = "Alcance", HeaderText = "Alcance", DataPropertyName = "Alcance", Width = 140 },
                new DataGridViewTextBoxColumn { Name = "ValorEfectivo", HeaderText = "Valor efectivo", DataPropertyName = "ValorEfectivo", Width = 230 },
                new DataGridViewTextBoxColumn { Name = "ValorPredeterminado", HeaderText = "Predeterminado", DataPropertyName = "ValorPredeterminado", Width = 160 },
                new DataGridViewTextBoxColumn { Name = "Descripcion", HeaderText = "Descripción", DataPropertyName = "Descripcion", Width = 400 }
            });
            // The grid is wrapped with an explicit height of 210 pixels because the surrounding
            // stack sizes itself to its content and gives the grid no height of its own.
            _grpParametrosAlcance.Controls.Add(EnvolverGridConAltura(_dgvParametros, 210));

            // --- Bloque 3: Secuencias electrónicas configuradas para e-CF ---
            _grpSecuenciasEcf = CrearGroupBox("Secuencias electrónicas configuradas (E31..E47)");
            // Same setup as the parameter grid: columns bind by DataPropertyName, and the wrapper
            // fixes the visible height at 185 pixels.
            _dgvSecuencias = CrearGridBase("dgvSecuencias");
            // Actual, Máximo and Disponibles are separate bound columns; this grid does no
            // arithmetic between them.
            _dgvSecuencias.Columns.AddRange(new DataGridViewColumn[]
            {
                new DataGridViewTextBoxColumn { Name = "OficinaNombre", HeaderText = "Oficina", DataPropertyName = "OficinaNombre", Width = 180 },
                new DataGridViewTextBoxColumn { Name = "TipoNCF", HeaderText = "Tipo", DataPropertyName = "TipoNCF", Width = 65 },
                new DataGridViewTextBoxColumn { Name = "Prefijo", HeaderText = "Prefijo", DataPropertyName = "Prefijo", Width = 80 },
                new DataGridViewTextBoxColumn { Name = "NumeroActual", HeaderText = "Actual", DataPropertyName = "NumeroActual", Width = 100 },
                new DataGridViewTextBoxColumn { Name = "NumeroMaximo", HeaderText = "Máximo", DataPropertyName = "NumeroMaximo", Width = 100 },
                new DataGridViewTextBoxColumn { Name = "Disponibles", HeaderText = "Disponibles", DataPropertyName = "Disponibles", Width = 100 },
                new DataGridViewTextBoxColumn { Name = "ValidoHasta", HeaderText = "Válido hasta", DataPropertyName = "ValidoHasta", Width = 120, DefaultCellStyle = new DataGridViewCellStyle { Format = "yyyy-MM-dd" } },
                new DataGridViewTextBoxColumn { Name = "EstadoTexto", HeaderText = "Estado", DataPropertyName = "EstadoTexto", Width = 140 }
            });
            _grpSecuenciasEcf.Controls.Add(EnvolverGridConAltura(_dgvSecuencias, 185));

            // The row index sets the vertical order: editable parameters first, then effective
            // values, then sequences.
            mainStack.Controls.Add(_grpConfigGeneral, 0, 0);
            mainStack.Controls.Add(_grpParametrosAlcance, 0, 1);
            mainStack.Controls.Add(_grpSecuenciasEcf, 0, 2);

            tabConfiguracion.Controls.Add(mainStack);
            return tabConfiguracion;
        }

        #endregion

        #region TAB 3 — Certificado Digital

        /// <summary>
        /// Returns a new tab with an accent panel showing the custody notice and verification
        /// status, followed by a group for certificate metadata with save, verify and back-office
        /// buttons. As in the configuration tab, each call replaces the stored controls.
        /// </summary>
        private TabPage ConstruirTab3CertificadoDigital()
        {
            TabPage tabCertificado = new TabPage("3. Certificado digital")
            {
                Name = "tabCertificadoDigital",
                AutoScroll = true,
                Padding = new Padding(10),
            };

            // Only rows 0 and 1 receive controls below; AutoSize keeps the stack as tall as those
            // two sections.
            TableLayoutPanel mainStack = new TableLayoutPanel
            {
                Dock = DockStyle.Top,
                AutoSize = true,
                AutoSizeMode = AutoSizeMode.GrowAndShrink,
                ColumnCount = 1,
                RowCount = 3,
                BackColor = Color.Transparent
            };
            mainStack.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100f));

            // --- Bloque 1: Panel de custodia y estado del certificado ---
            VelreFenPanel pnlEstado = new VelreFenPanel
            {
                Name = "pnlCustodiaCertificado",
                Dock = DockStyle.Top,
                AutoSize = true,
                AutoSizeMode = AutoSizeMode.GrowAndShrink,
                SurfaceType = SurfaceType.Accent,
                Padding = new Padding(12),
                Margin = new Padding(0, 0, 0, 8)
            };

            TableLayoutPanel layEstado = new TableLayoutPanel
            {
                Dock = DockStyle.Top,
                AutoSize = true,
                AutoSizeMode = AutoSizeMode.GrowAndShrink,
                ColumnCount = 1,
                BackColor = Color.Transparent
            };
            layEstado.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100f));

            // A maximum width of 1020 with height 0 makes the auto-sized label wrap its long text
            // at 1020 pixels while growing vertically as needed.
            _lblCertCustodiaAviso = new VelreFenLabel
            {
                Name = "lblModeloCustodia",
                Text = "El certificado X.509 (.pfx/.p12) y su contraseña privada se custodian cifrados exclusivamente en JCSOFTERPWeb; VelreFenERP nunca almacena ni expone contraseñas ni claves privadas.",
                LabelRole = VelreFenLabelRole.Hint,
                AutoSize = true,
                MaximumSize = new Size(1020, 0),
                Margin = new Padding(0, 0, 0, 6)
            };

            FlowLayoutPanel flpBadges = new FlowLayoutPanel
            {
                Dock = DockStyle.Top,
                AutoSize = true,
                AutoSizeMode = AutoSizeMode.GrowAndShrink,
                WrapContents = true,
                BackColor = Color.Transparent
            };

            // The badge and the two labels start with neutral texts, "NO VERIFICADO", "N/D" and a
            // pending message; this method never changes them afterwards.
            _lblCertEstadoBadge = CrearBadge("lblCertEstadoBadge", "Estado: NO VERIFICADO");
            _lblCertDiasRestantes = new VelreFenLabel
            {
                Name = "lblCertDiasRestantes",
                Text = "Días restantes: N/D",
                LabelRole = VelreFenLabelRole.Hint,
                AutoSize = true,
                Margin = new Padding(10, 6, 12, 2)
            };
            // The 760-pixel maximum width makes a long result message wrap inside the badge row
            // instead of pushing the row wider.
            _lblCertUltimoResultado = new VelreFenLabel
            {
                Name = "lblCertUltimoResultado",
                Text = "Pendiente de verificación.",
                LabelRole = VelreFenLabelRole.Muted,
                AutoSize = true,
                MaximumSize = new Size(760, 0),
                Margin = new Padding(4, 6, 4, 2)
            };

            flpBadges.Controls.Add(_lblCertEstadoBadge);
            flpBadges.Controls.Add(_lblCertDiasRestantes);
            flpBadges.Controls.Add(_lblCertUltimoResultado);

            layEstado.Controls.Add(_lblCertCustodiaAviso, 0, 0);
            layEstado.Controls.Add(flpBadges, 0, 1);

            pnlEstado.Controls.Add(layEstado);

            // --- Bloque 2: Metadatos del certificado ---
            _grpCertMetadata = CrearGroupBox("Metadatos informativos de vigencia y alertas del certificado (TECF_CERTIFICADO_METADATA)");
            // This uses the same four-column label/input grid as the configuration tab, with
            // 200-pixel label columns instead of 220.
            TableLayoutPanel layMeta = new TableLayoutPanel
            {
                Dock = DockStyle.Top,
                AutoSize = true,
                AutoSizeMode = AutoSizeMode.GrowAndShrink,
                ColumnCount = 4,
                BackColor = Color.Transparent
            };
            layMeta.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 200f));
            layMeta.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50f));
            layMeta.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 200f));
            layMeta.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50f));

            // Fill docking lets the holder and issuer boxes use the whole 50% input column; the
            // alert box below keeps a fixed 220 width.
            _txtCertTitular = new VelreFenTextBox { Name = "txtCertTitular", Dock = DockStyle.Fill };
            _txtCertEmisor = new VelreFenTextBox { Name = "txtCertEmisor", Dock = DockStyle.Fill };
            AgregarCampoPar(layMeta, 0, 0, "Titular (CN):", _txtCertTitular);
            AgregarCampoPar(layMeta, 0, 2, "Entidad emisora:", _txtCertEmisor);

            // ShowCheckBox lets a date be left unset: when its checkbox is cleared, the picker's
            // Checked property is false even though Value still holds a date, so readers must test
            // Checked before using Value.
            _dtpCertEmision = new VelreFenDatePicker { Name = "dtpCertEmision", Format = DateTimePickerFormat.Short, ShowCheckBox = true, Width = 180 };
            _dtpCertVencimiento = new VelreFenDatePicker { Name = "dtpCertVence", Format = DateTimePickerFormat.Short, ShowCheckBox = true, Width = 180 };
            AgregarCampoPar(layMeta, 1, 0, "Fecha emisión:", _dtpCertEmision);
            AgregarCampoPar(layMeta, 1, 2, "Fecha vencimiento:", _dtpCertVencimiento);

            _txtCertAlertasDias = new VelreFenTextBox { Name = "txtCertAlertasDias", Width = 220 };
            _txtCertObservaciones = new VelreFenTextBox { Name = "txtCertObservaciones", Dock = DockStyle.Fill };
            // Alert thresholds are plain text here, separate from the alert-days box on the
            // configuration tab.
            AgregarCampoPar(layMeta, 2, 0, "Umbrales alerta (días):", _txtCertAlertasDias);
            AgregarCampoPar(layMeta, 2, 2, "Observaciones:", _txtCertObservaciones);

            FlowLayoutPanel flpBtnsCert = new FlowLayoutPanel
            {
                Dock = DockStyle.Top,
                AutoSize = true,
                AutoSizeMode = AutoSizeMode.GrowAndShrink,
                WrapContents = true,
                BackColor = Color.Transparent,
                Margin = new Padding(0, 8, 0, 0)
            };
            _btnGuardarCertMeta = CrearBoton("Guardar metadatos", VelreFenButtonStyle.Primary, TbTipoBoton.Guardar, 195);
            _btnGuardarCertMeta.Name = "btnGuardarCertMeta";
            _btnGuardarCertMeta.Click += (_, _) => GuardarMetadatosCertificado();

            // Despite its caption, this button runs the connection diagnostic, the same method
            // named in the handler below.
            _btnVerificarCertWeb = CrearBoton("Verificar en Bus Web", VelreFenButtonStyle.Success, TbTipoBoton.Buscar, 200);
            _btnVerificarCertWeb.Name = "btnVerificarCertWeb";
            // The handler is an async lambda that awaits the diagnostic, so the UI thread is not
            // blocked while it runs.
            _btnVerificarCertWeb.Click += async (_, _) => await EjecutarDiagnosticoConexionAsync();

            _btnAbrirBackOfficeCert = CrearBoton("Abrir BackOffice de Certificados...", VelreFenButtonStyle.Info, TbTipoBoton.Database, 255);
            _btnAbrirBackOfficeCert.Name = "btnAbrirBackOfficeCert";
            // Opens the external back office through AbrirVinculacionWebExterno; nothing on this
            // tab is saved first.
            _btnAbrirBackOfficeCert.Click += (_, _) => AbrirVinculacionWebExterno();

            flpBtnsCert.Controls.AddRange(new Control[] { _btnGuardarCertMeta, _btnVerificarCertWeb, _btnAbrirBackOfficeCert });
            // Row 3 is placed after the three field rows and spans all columns, so the buttons
            // line up beneath both pairs.
            layMeta.SetColumnSpan(flpBtnsCert, 4);
            layMeta.Controls.Add(flpBtnsCert, 0, 3);

            _grpCertMetadata.Controls.Add(layMeta);

            // Status panel in row 0 and metadata group in row 1 define the top-to-bottom order of
            // the tab.
            mainStack.Controls.Add(pnlEstado, 0, 0);
            mainStack.Controls.Add(_grpCertMetadata, 0, 1);

            tabCertificado.Controls.Add(mainStack);
            return tabCertificado;
        }

        #endregion
    }
}
