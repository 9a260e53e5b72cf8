/*
 * Provides a fixed-size dialog that edits one company's billing configuration: amount, currency,
 * tax percentage, periodicity, product, billing, grace and cut-off days, fiscal receipt type,
 * payment terms, concept, responsible and notification users, and three flags. The constructor
 * builds the whole layout in code. Load checks the permission, fills the header and the currency,
 * product and user lists, and only then reads the stored configuration into the controls, because
 * the selection helpers can only pick items that already exist. Save checks the permission again,
 * validates the fields, builds a new DTO from the controls, saves it through the business layer
 * and closes with OK. The loaded configuration is kept in a field so that save can reuse its id
 * and can ask for confirmation before deactivating it.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.Security.Cryptography;
using System.Linq;

using VelreFenDAL.Interfaces;
using VelreFenDAL.Logging;
using IxteTro.AdministracionEmpresas;
using DralaZo;

using DralaZo.Enums;
using DralaZo.Forms;
using DralaZo.Controles;
using DralaZo.Temas;

using DataTable = System.Data.DataTable;
using Environment = System.Environment;


namespace MireRio.AdministracionEmpresas
{
    /// <summary>
    /// Takes the session, database and utility members from the base form (NombreUsuario,
    /// EmpresaId, DtMenu, objDB, objUtil and others). Its EmpresaId is the session's own company,
    /// which is used for permission checks. The company being configured is held separately in
    /// _empresaId.
    /// </summary>
    public class FormAdminEmpresaConfigFacturacion : ERPFromSuperBase
    {
        /// <summary>
        /// The company whose configuration is edited. It is set once in the constructor. When it is
        /// 0 the header shows the generic title until Load replaces it.
        /// </summary>
        private readonly int _empresaId;
        /// <summary>
        /// The configuration read during Load, or null when none exists or loading failed. Save
        /// reads it for ConfiguracionId (0 when null) and for the deactivation prompt.
        /// </summary>
        private ConfiguracionFacturacionDTO? _config;

        // Controles UI
        private Panel pnHeader = null!;
        private Panel pnlBody = null!;
        private Panel pnBotones = null!;
        private Label lblEmpresaTitulo = null!;

        // Campos del formulario
        private Label lblMonto = null!;
        /// <summary>
        /// Decimal amount control with two decimals and a maximum of 10,000,000. Save rejects
        /// values at or below zero.
        /// </summary>
        private VelreFenNumericUpdDown numMonto = null!;
        private VelreFenCombobox cbMoneda = null!;
        private VelreFenNumericUpdDown numImpuesto = null!;
        private VelreFenCombobox cbPeriodicidad = null!;
        private VelreFenTextBox txtPlanServicio = null!;
        private VelreFenCombobox cbProducto = null!;

        private VelreFenNumericUpdDown numDiaFact = null!;
        private VelreFenNumericUpdDown numDiasGracia = null!;
        private VelreFenNumericUpdDown numDiaCorte = null!;

        private VelreFenCombobox cbTipoNcf = null!;
        private VelreFenCombobox cbCondicion = null!;
        private VelreFenTextBox txtConcepto = null!;

        /// <summary>
        /// The responsible-user and notification-user combos hold the same list, but each has its
        /// own ComboUsuarioItem instances. Index 0 is always the "none" entry, whose login is an
        /// empty string.
        /// </summary>
        private VelreFenCombobox cbUsuarioResp = null!;
        private VelreFenCombobox cbUsuarioNotif = null!;

        // Botones
        private VelreFenButton btnDestinatarios = null!;
        /// <summary>
        /// The three check boxes all start checked, so a company with no stored configuration
        /// defaults to automatic invoicing, automatic notices and an active configuration.
        /// </summary>
        private VelreFenCheckBox chkGenAuto = null!;
        private VelreFenCheckBox chkNotifAuto = null!;
        private VelreFenCheckBox chkEsActivo = null!;
        private VelreFenButton btnGuardar = null!;
        private VelreFenButton btnCancelar = null!;

        /// <summary>
        /// Inicializa la instancia de FormAdminEmpresaConfigFacturacion y prepara los componentes visuales.
        /// </summary>
        /// <param name="empresaId">Identificador único de la empresa seleccionada.</param>
        public FormAdminEmpresaConfigFacturacion(int empresaId = 0)
        {
            _empresaId = empresaId;
            // Set before InitializeCustomComponents so that the base form's styling choice is in
            // place before any control exists.
            UseLegacyStylizer = false;
            InitializeCustomComponents();
        }

        /// <summary>
        /// Pre-configura y genera una etiqueta contenedora para los campos editables del formulario.
        /// </summary>
        /// <param name="texto">Descripción visible de la etiqueta del control.</param>
        /// <param name="font">Tipografía específica opcional a aplicar en el label.</param>
        /// <returns>Una instancia configurada de <see cref="Label"/> lista para ser añadida al layout.</returns>
        private Label CrearEtiquetaCampo(string texto, Font? font = null)
        {
            // Fill docking lets the label take its table cell. AutoEllipsis trims long captions in
            // the fixed-width label columns instead of wrapping them. With no font given, the body
            // font is used.
            return new Label
            {
                Text = texto,
                Dock = DockStyle.Fill,
                TextAlign = ContentAlignment.MiddleLeft,
                Font = font ?? TypographyTokens.Body,
                ForeColor = ColorTokens.TextPrimary,
                AutoEllipsis = true,
                Margin = new Padding(0, 3, 6, 3)
            };
        }

        /// <summary>
        /// Inicializa el diseño visual de la ventana con componentes responsivos, separando encabezado, cuerpo del formulario y barra inferior de botones.
        /// </summary>
        private void InitializeCustomComponents()
        {
            // Layout stays suspended until every panel and table below has been built, and
            // ResumeLayout(true) then runs a single layout pass.
            SuspendLayout();

            this.Text = "Configuración de Facturación de Empresa — VelreFenERP";
            this.Width = 760;
            this.Height = 580;
            // A fixed dialog border with no maximize or minimize box keeps the 760x580 size. The
            // body panel scrolls if the rows do not fit.
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.BackColor = ColorTokens.Background;

            // Encabezado
            pnHeader = new Panel
            {
                Name = "pnHeader",
                Dock = DockStyle.Top,
                Height = 48,
                BackColor = ColorTokens.Background,
                Padding = new Padding(20, 10, 20, 4)
            };

            // This first caption depends only on the id. Load later replaces it with the company's
            // name and RNC, or with the code text when no data is found.
            lblEmpresaTitulo = new Label
            {
                Name = "lblEmpresaTitulo",
                Text = _empresaId > 0 ? $"Empresa Código {_empresaId}" : "Configuración de Facturación",
                Font = TypographyTokens.Title,
                ForeColor = ColorTokens.TextPrimary,
                Dock = DockStyle.Fill,
                AutoSize = false,
                AutoEllipsis = true,
                TextAlign = ContentAlignment.MiddleLeft
            };
            pnHeader.Controls.Add(lblEmpresaTitulo);

            // Pie de botones
            pnBotones = new Panel
            {
                Name = "pnBotones",
                Dock = DockStyle.Bottom,
                Height = 56,
                BackColor = ColorTokens.SurfaceSecondary,
                Padding = new Padding(20, 10, 20, 10)
            };
            // Draws a one-pixel line along the top edge of the button bar in the current border
            // color. ApplyThemeStyles invalidates the panel so the line is redrawn after a theme
            // change.
            pnBotones.Paint += (s, e) =>
            {
                using (var p = new Pen(ColorTokens.Border, 1))
                {
                    e.Graphics.DrawLine(p, 0, 0, pnBotones.Width, 0);
                }
            };

            // The buttons flow right to left, so the first one added (Cancelar) sits at the far
            // right and Guardar sits to its left. The 8-pixel left margin on Cancelar is the gap
            // between them.
            FlowLayoutPanel flpBotones = new FlowLayoutPanel
            {
                Name = "flpBotones",
                Dock = DockStyle.Right,
                AutoSize = true,
                AutoSizeMode = AutoSizeMode.GrowAndShrink,
                FlowDirection = FlowDirection.RightToLeft,
                WrapContents = false,
                BackColor = Color.Transparent,
                Margin = new Padding(0),
                Padding = new Padding(0)
            };

            // The Cancel dialog result and the Close call on click both end the dialog with
            // Cancel. The same button is also the form's CancelButton, so Esc does the same.
            btnCancelar = new VelreFenButton
            {
                Name = "btnCancelar",
                Text = "Cancelar",
                DialogResult = DialogResult.Cancel,
                Size = new Size(120, 36),
                TipoBoton = TbTipoBoton.Cancelar,
                EstiloBoton = VelreFenButtonStyle.Secondary,
                Font = TypographyTokens.Button,
                Margin = new Padding(8, 0, 0, 0),
                TabIndex = 19
            };
            btnCancelar.Click += (s, e) => Close();
            flpBotones.Controls.Add(btnCancelar);

            // DialogResult.None keeps the form open when the button is pressed. The dialog only
            // closes with OK after BtnGuardar_Click saves successfully, so a failed validation
            // leaves the user on the form.
            btnGuardar = new VelreFenButton
            {
                Name = "btnGuardar",
                Text = "Guardar",
                DialogResult = DialogResult.None,
                Size = new Size(135, 36),
                TipoBoton = TbTipoBoton.Guardar,
                EstiloBoton = VelreFenButtonStyle.Primary,
                Font = TypographyTokens.Button,
                Margin = new Padding(0),
                TabIndex = 18
            };
            btnGuardar.Click += BtnGuardar_Click;
            flpBotones.Controls.Add(btnGuardar);

            pnBotones.Controls.Add(flpBotones);

            // Cuerpo con TableLayoutPanel de 4 columnas
            pnlBody = new Panel
            {
                Name = "pnlBody",
                Dock = DockStyle.Fill,
                AutoScroll = true,
                BackColor = ColorTokens.Background,
                Padding = new Padding(20, 6, 20, 6)
            };

            // Four columns, alternating label and input, and ten auto-sized rows (0–9). Rows 5 to
            // 9 put one input spanning columns 1–3. Because of the AutoSize setting and top
            // docking, the scrolling body panel measures the table's real height.
            TableLayoutPanel tlpForm = new TableLayoutPanel
            {
                Name = "tlpForm",
                Dock = DockStyle.Top,
                AutoSize = true,
                AutoSizeMode = AutoSizeMode.GrowAndShrink,
                ColumnCount = 4,
                RowCount = 10,
                BackColor = Color.Transparent,
                Margin = new Padding(0),
                Padding = new Padding(0)
            };

            // Configurar proporciones de columnas (Labels vs Inputs)
            tlpForm.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 165F)); // Etiqueta 1
            // The two label columns take a fixed 165 + 145 = 310 pixels, and the two input columns
            // split whatever width is left evenly. For example, 700 pixels available gives each
            // input column 195 pixels.
            tlpForm.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F)); // Input 1
            tlpForm.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 145F)); // Etiqueta 2
            tlpForm.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F)); // Input 2

            // Configurar filas con AutoSize
            for (int r = 0; r < 10; r++)
            {
                // Each row sizes to its tallest control, so rows with the notification row or the
                // check-box stack grow as needed.
                tlpForm.RowStyles.Add(new RowStyle(SizeType.AutoSize));
            }

            // Fila 0: Monto y Moneda
            lblMonto = CrearEtiquetaCampo("Monto a Facturar:", TypographyTokens.BodyStrong);
            // No Minimum is set here. Load clamps stored amounts into this control's own
            // Minimum..Maximum range, because assigning a NumericUpDown value outside its range
            // throws.
            numMonto = new VelreFenNumericUpdDown
            {
                Name = "numMonto",
                Dock = DockStyle.Fill,
                Maximum = 10000000,
                DecimalPlaces = 2,
                TextAlign = HorizontalAlignment.Right,
                Font = TypographyTokens.Body,
                Margin = new Padding(0, 4, 12, 4),
                TabIndex = 0
            };

            // DropDownList allows only catalog entries. Items are MonedaCatalogoDTO objects added
            // in CargarCatalogosFacturacion, so the combo starts empty until Load runs.
            cbMoneda = new VelreFenCombobox
            {
                Name = "cbMoneda",
                Dock = DockStyle.Fill,
                DropDownStyle = ComboBoxStyle.DropDownList,
                Font = TypographyTokens.Body,
                Margin = new Padding(0, 4, 0, 4),
                TabIndex = 1
            };
            // Each change of currency rewrites the amount label to include the selected currency's
            // symbol.
            cbMoneda.SelectedIndexChanged += (s, e) => ActualizarEtiquetaMoneda();

            tlpForm.Controls.Add(lblMonto, 0, 0);
            tlpForm.Controls.Add(numMonto, 1, 0);
            tlpForm.Controls.Add(CrearEtiquetaCampo("Moneda:"), 2, 0);
            tlpForm.Controls.Add(cbMoneda, 3, 0);

            // Fila 1: ITBIS y Periodicidad
            numImpuesto = new VelreFenNumericUpdDown
            {
                Name = "numImpuesto",
                Dock = DockStyle.Fill,
                Minimum = 0,
                Maximum = 100,
                DecimalPlaces = 2,
                Value = 0,
                TextAlign = HorizontalAlignment.Right,
                Font = TypographyTokens.Body,
                Margin = new Padding(0, 4, 12, 4),
                TabIndex = 2
            };

            // Holds plain strings. Load selects the stored value by string equality, so a stored
            // periodicity must match one of these five strings exactly, case included.
            cbPeriodicidad = new VelreFenCombobox
            {
                Name = "cbPeriodicidad",
                Dock = DockStyle.Fill,
                DropDownStyle = ComboBoxStyle.DropDownList,
                Font = TypographyTokens.Body,
                Margin = new Padding(0, 4, 0, 4),
                TabIndex = 3
            };
            // Index 0 ("MENSUAL") is the default, and save also falls back to "MENSUAL" when
            // nothing is selected.
            cbPeriodicidad.Items.AddRange(new string[] { "MENSUAL", "TRIMESTRAL", "SEMESTRAL", "ANUAL", "MANUAL" });
            cbPeriodicidad.SelectedIndex = 0;

            tlpForm.Controls.Add(CrearEtiquetaCampo("ITBIS (%):"), 0, 1);
            tlpForm.Controls.Add(numImpuesto, 1, 1);
            tlpForm.Controls.Add(CrearEtiquetaCampo("Periodicidad:"), 2, 1);
            tlpForm.Controls.Add(cbPeriodicidad, 3, 1);

            // Fila 2: Plan de Servicio y Producto
            txtPlanServicio = new VelreFenTextBox
            {
                Name = "txtPlanServicio",
                Dock = DockStyle.Fill,
                MaxLength = 100,
                Text = "Estándar",
                Font = TypographyTokens.Body,
                Margin = new Padding(0, 4, 12, 4),
                TabIndex = 4
            };

            cbProducto = new VelreFenCombobox
            {
                Name = "cbProducto",
                Dock = DockStyle.Fill,
                DropDownStyle = ComboBoxStyle.DropDownList,
                Font = TypographyTokens.Body,
                Margin = new Padding(0, 4, 0, 4),
                TabIndex = 5
            };
            // A placeholder with a null product id, so that the combo has a selectable entry
            // before the catalog loads. CargarCatalogosFacturacion clears it and adds it again at
            // index 0.
            cbProducto.Items.Add(new ComboProductoItem(null, "(Automático - Servicio ERP)"));
            cbProducto.SelectedIndex = 0;

            tlpForm.Controls.Add(CrearEtiquetaCampo("Plan de Servicio:"), 0, 2);
            tlpForm.Controls.Add(txtPlanServicio, 1, 2);
            tlpForm.Controls.Add(CrearEtiquetaCampo("Producto / Servicio:"), 2, 2);
            tlpForm.Controls.Add(cbProducto, 3, 2);

            // Fila 3: Días de Facturación
            numDiaFact = new VelreFenNumericUpdDown
            {
                Name = "numDiaFact",
                Dock = DockStyle.Fill,
                Minimum = 1,
                Maximum = 31,
                Value = 1,
                Font = TypographyTokens.Body,
                Margin = new Padding(0, 4, 12, 4),
                TabIndex = 6
            };

            // Grace days range from 0 to 60, default 5. Together with the billing and cut-off days
            // it is passed to the business-layer check on save.
            numDiasGracia = new VelreFenNumericUpdDown
            {
                Name = "numDiasGracia",
                Dock = DockStyle.Fill,
                Minimum = 0,
                Maximum = 60,
                Value = 5,
                Font = TypographyTokens.Body,
                Margin = new Padding(0, 4, 0, 4),
                TabIndex = 7
            };

            tlpForm.Controls.Add(CrearEtiquetaCampo("Día para Facturar:"), 0, 3);
            tlpForm.Controls.Add(numDiaFact, 1, 3);
            tlpForm.Controls.Add(CrearEtiquetaCampo("Días de Gracia:"), 2, 3);
            tlpForm.Controls.Add(numDiasGracia, 3, 3);

            // Fila 4: Día de Corte y Condición de Pago
            numDiaCorte = new VelreFenNumericUpdDown
            {
                Name = "numDiaCorte",
                Dock = DockStyle.Fill,
                Minimum = 1,
                Maximum = 31,
                Value = 10,
                Font = TypographyTokens.Body,
                Margin = new Padding(0, 4, 12, 4),
                TabIndex = 8
            };

            cbCondicion = new VelreFenCombobox
            {
                Name = "cbCondicion",
                Dock = DockStyle.Fill,
                DropDownStyle = ComboBoxStyle.DropDownList,
                Font = TypographyTokens.Body,
                Margin = new Padding(0, 4, 0, 4),
                TabIndex = 9
            };
            // The first item, "CREDITO", is the default selection and also the value save falls
            // back to when nothing is selected.
            cbCondicion.Items.AddRange(new string[] { "CREDITO", "CONTADO" });
            cbCondicion.SelectedIndex = 0;

            tlpForm.Controls.Add(CrearEtiquetaCampo("Día de Corte:"), 0, 4);
            tlpForm.Controls.Add(numDiaCorte, 1, 4);
            tlpForm.Controls.Add(CrearEtiquetaCampo("Condición de Pago:"), 2, 4);
            tlpForm.Controls.Add(cbCondicion, 3, 4);

            // Fila 5: NCF / Comprobante Fiscal (abarca 3 columnas)
            cbTipoNcf = new VelreFenCombobox
            {
                Name = "cbTipoNcf",
                Dock = DockStyle.Fill,
                DropDownStyle = ComboBoxStyle.DropDownList,
                Font = TypographyTokens.Body,
                Margin = new Padding(0, 4, 0, 4),
                TabIndex = 10
            };
            // Each item pairs the numeric type that is saved with the text shown in the list. Load
            // selects by that number and falls back to the first item, "Sin Comprobante Fiscal"
            // with id 0.
            cbTipoNcf.Items.Add(new NcfItem(0, "Sin Comprobante Fiscal"));
            cbTipoNcf.Items.Add(new NcfItem(1, "B01 - Factura de Crédito Fiscal"));
            cbTipoNcf.Items.Add(new NcfItem(2, "B02 - Factura de Consumo"));
            cbTipoNcf.Items.Add(new NcfItem(31, "E31 - Factura de Crédito Fiscal Electrónica"));
            cbTipoNcf.Items.Add(new NcfItem(32, "E32 - Factura de Consumo Electrónica"));
            cbTipoNcf.SelectedIndex = 0;

            tlpForm.Controls.Add(CrearEtiquetaCampo("Comprobante Fiscal:"), 0, 5);
            tlpForm.Controls.Add(cbTipoNcf, 1, 5);
            // Spanning columns 1–3 lets the long receipt descriptions use the full input width,
            // since no second label sits in this row.
            tlpForm.SetColumnSpan(cbTipoNcf, 3);

            // Fila 6: Concepto de Facturación (abarca 3 columnas)
            txtConcepto = new VelreFenTextBox
            {
                Name = "txtConcepto",
                Dock = DockStyle.Fill,
                Text = "Servicio de Mantenimiento y Licencia VelreFenERP",
                Font = TypographyTokens.Body,
                Margin = new Padding(0, 4, 0, 4),
                TabIndex = 11
            };

            tlpForm.Controls.Add(CrearEtiquetaCampo("Concepto / Descripción:"), 0, 6);
            tlpForm.Controls.Add(txtConcepto, 1, 6);
            tlpForm.SetColumnSpan(txtConcepto, 3);

            // Responsable
            cbUsuarioResp = new VelreFenCombobox
            {
                Name = "cbUsuarioResp",
                Dock = DockStyle.Fill,
                DropDownStyle = ComboBoxStyle.DropDownList,
                Font = TypographyTokens.Body,
                Margin = new Padding(0, 4, 0, 4),
                TabIndex = 12
            };

            tlpForm.Controls.Add(CrearEtiquetaCampo("Usuario Responsable:"), 0, 7);
            tlpForm.Controls.Add(cbUsuarioResp, 1, 7);
            tlpForm.SetColumnSpan(cbUsuarioResp, 3);

            // Fila extra para Notificaciones y Botón Destinatarios (dos columnas internas)
            TableLayoutPanel tlpNotifRow = new TableLayoutPanel
            {
                Name = "tlpNotifRow",
                Dock = DockStyle.Fill,
                AutoSize = true,
                AutoSizeMode = AutoSizeMode.GrowAndShrink,
                ColumnCount = 2,
                RowCount = 1,
                BackColor = Color.Transparent,
                Margin = new Padding(0, 2, 0, 2),
                Padding = new Padding(0)
            };
            // Inner two-column row: the notification-user combo takes all the remaining width, and
            // the recipients button keeps its own auto-sized width at the right.
            tlpNotifRow.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            tlpNotifRow.ColumnStyles.Add(new ColumnStyle(SizeType.AutoSize));
            tlpNotifRow.RowStyles.Add(new RowStyle(SizeType.AutoSize));

            cbUsuarioNotif = new VelreFenCombobox
            {
                Name = "cbUsuarioNotif",
                Dock = DockStyle.Fill,
                DropDownStyle = ComboBoxStyle.DropDownList,
                Font = TypographyTokens.Body,
                Margin = new Padding(0, 2, 8, 2),
                TabIndex = 13
            };

            // Opens the secondary recipients dialog for this company. It is kept next to the
            // notification-user combo because both set who gets the billing notices.
            btnDestinatarios = new VelreFenButton
            {
                Name = "btnDestinatarios",
                Text = "Destinatarios...",
                Size = new Size(160, 32),
                TipoBoton = TbTipoBoton.Custom,
                EstiloBoton = VelreFenButtonStyle.Secondary,
                Font = TypographyTokens.Button,
                Margin = new Padding(0),
                TabIndex = 14
            };
            // A lambda is used here because AbrirModalDestinatarios takes no event arguments. That
            // method runs its own permission check every time it is clicked.
            btnDestinatarios.Click += (s, e) => AbrirModalDestinatarios();

            tlpNotifRow.Controls.Add(cbUsuarioNotif, 0, 0);
            tlpNotifRow.Controls.Add(btnDestinatarios, 1, 0);

            tlpForm.Controls.Add(CrearEtiquetaCampo("Usuario Notificaciones:"), 0, 8);
            tlpForm.Controls.Add(tlpNotifRow, 1, 8);
            tlpForm.SetColumnSpan(tlpNotifRow, 3);

            // Fila 9: Checkboxes (abarca 3 columnas)
            FlowLayoutPanel flpChecks = new FlowLayoutPanel
            {
                Name = "flpChecks",
                Dock = DockStyle.Top,
                AutoSize = true,
                AutoSizeMode = AutoSizeMode.GrowAndShrink,
                FlowDirection = FlowDirection.TopDown,
                WrapContents = false,
                BackColor = Color.Transparent,
                Margin = new Padding(0, 6, 0, 4),
                Padding = new Padding(0)
            };

            // TabIndex values run in order from 0 (amount) to 19 (Cancelar) across all fields and
            // buttons, so tabbing follows the visual row order.
            chkGenAuto = new VelreFenCheckBox
            {
                Name = "chkGenAuto",
                Text = "Generar factura automáticamente",
                AutoSize = true,
                Checked = true,
                Font = TypographyTokens.BodyStrong,
                Margin = new Padding(0, 2, 0, 4),
                TabIndex = 15
            };

            chkNotifAuto = new VelreFenCheckBox
            {
                Name = "chkNotifAuto",
                Text = "Enviar notificaciones y recordatorios automáticamente",
                AutoSize = true,
                Checked = true,
                Font = TypographyTokens.Body,
                Margin = new Padding(0, 2, 0, 4),
                TabIndex = 16
            };

            chkEsActivo = new VelreFenCheckBox
            {
                Name = "chkEsActivo",
                Text = "Configuración Activa",
                AutoSize = true,
                Checked = true,
                Font = TypographyTokens.Body,
                Margin = new Padding(0, 2, 0, 2),
                TabIndex = 17
            };

            flpChecks.Controls.Add(chkGenAuto);
            flpChecks.Controls.Add(chkNotifAuto);
            flpChecks.Controls.Add(chkEsActivo);

            // The check boxes go in column 1 with no label in column 0, so they line up under the
            // input fields.
            tlpForm.Controls.Add(flpChecks, 1, 9);
            tlpForm.SetColumnSpan(flpChecks, 3);

            pnlBody.Controls.Add(tlpForm);

            // Ensamblar Formulario
            this.Controls.Add(pnlBody);
            // pnlBody was added first and is filled last. WinForms docks controls in reverse order
            // of addition, so the top and bottom panels claim their edges before the body takes
            // the space that is left.
            this.Controls.Add(pnBotones);
            this.Controls.Add(pnHeader);
            // Enter triggers Guardar and Esc triggers Cancelar from any field.
            this.AcceptButton = btnGuardar;
            this.CancelButton = btnCancelar;

            ResumeLayout(true);

            // Subscribed after the layout exists, because the Load handler writes into these
            // controls.
            this.Load += FormAdminEmpresaConfigFacturacion_Load;
        }

        /// <summary>
        /// Actualiza la etiqueta descriptiva del campo monto para reflejar dinámicamente el símbolo de la moneda seleccionada.
        /// </summary>
        private void ActualizarEtiquetaMoneda()
        {
            // Returns early while either field is still unassigned, because the currency combo can
            // raise SelectedIndexChanged during setup.
            if (lblMonto == null || cbMoneda == null) return;
            // Only MonedaCatalogoDTO items carry a symbol. With no selection or an empty list, the
            // symbol is null.
            string? simbolo = (cbMoneda.SelectedItem as MonedaCatalogoDTO)?.Simbolo;
            // A blank or missing symbol gives the plain caption. Otherwise the symbol goes in
            // parentheses, for example "Monto a Facturar ($):".
            lblMonto.Text = string.IsNullOrWhiteSpace(simbolo)
                ? "Monto a Facturar:"
                : "Monto a Facturar (" + simbolo + "):";
        }

        /// <summary>
        /// Aplica estilos contrastantes y de acuerdo con el tema activo a todos los componentes anidados del formulario usando fuentes diferenciadas para encabezados.
        /// </summary>
        protected override void ApplyThemeStyles()
        {
            // The theme pass can arrive while the form is closing, so it stops before touching any
            // control of a disposed form.
            if (IsDisposed || Disposing) return;

            // Background colors are written before the base pass so that it runs over the current
            // theme colors. They are written again after the base pass, so the values below are
            // the ones that stay.
            this.BackColor = ColorTokens.Background;
            if (pnHeader != null) pnHeader.BackColor = ColorTokens.Background;
            if (pnlBody != null) pnlBody.BackColor = ColorTokens.Background;

            base.ApplyThemeStyles();

            // Checked again because the base theme pass runs first, and the form may have started
            // disposing by the time it returns.
            if (IsDisposed || Disposing) return;

            this.BackColor = ColorTokens.Background;
            if (pnHeader != null) pnHeader.BackColor = ColorTokens.Background;

            if (pnlBody != null)
            {
                pnlBody.BackColor = ColorTokens.Background;
                // Re-aplicar tema de contraste a etiquetas para que usen TextPrimary.
                AplicarTemaEtiquetasContenedor(pnlBody, ColorTokens.Background);
            }

            if (pnBotones != null)
            {
                pnBotones.BackColor = ColorTokens.SurfaceSecondary;
                // Invalidate forces the Paint handler to redraw the top divider line with the new
                // border color.
                pnBotones.Invalidate();
            }
            if (lblEmpresaTitulo != null)
            {
                // Large text needs a contrast ratio of at least 3.0 against the background, other
                // text 4.5. EnsureContrast receives the primary text color, the background and
                // that ratio.
                var minRatio = ThemeManager.IsLargeText(lblEmpresaTitulo.Font) ? 3.0 : 4.5;
                lblEmpresaTitulo.ForeColor = ThemeManager.EnsureContrast(
                    ColorTokens.TextPrimary, ColorTokens.Background, minRatio);
            }

            // The check boxes and buttons are not Labels, so the recursive label pass skips them,
            // and their own ApplyTheme is called here instead.
            chkGenAuto?.ApplyTheme();
            chkNotifAuto?.ApplyTheme();
            chkEsActivo?.ApplyTheme();
            btnDestinatarios?.ApplyTheme();
            btnGuardar?.ApplyTheme();
            btnCancelar?.ApplyTheme();
        }

        /// <summary>
        /// Recorre de forma recursiva los hijos de un contenedor y re-aplica el color de texto
        /// primario con contraste garantizado sobre el fondo indicado.
        /// Excluye controles tematizados internamente (IThemeable, DateTimePicker, UpDownBase)
        /// y sus hijos, que gestionan su propio tema.
        /// </summary>
        /// <param name="container">Contenedor cuyas etiquetas se van a re-tematizar.</param>
        /// <param name="bg">Color de fondo del contenedor, usado para calcular el contraste.</param>
        private static void AplicarTemaEtiquetasContenedor(Control container, Color bg)
        {
            // A null or disposed container ends the recursion at once, and disposed children are
            // skipped one by one below.
            if (container == null || container.IsDisposed) return;
            foreach (Control c in container.Controls)
            {
                if (c == null || c.IsDisposed) continue;

                // Only Label instances are recolored. Every label in the body gets the same text
                // color, adjusted for contrast against the one background passed in.
                if (c is Label lbl)
                {
                    // The ratio is 3.0 for fonts ThemeManager considers large and 4.5 otherwise.
                    // For example, the bold body labels and the plain ones may get different
                    // thresholds.
                    var minRatio = ThemeManager.IsLargeText(lbl.Font) ? 3.0 : 4.5;
                    lbl.ForeColor = ThemeManager.EnsureContrast(ColorTokens.TextPrimary, bg, minRatio);
                }
                else if (c.HasChildren
                    && c is not IThemeable
                    && c is not DateTimePicker
                    && c is not UpDownBase)
                {
                    // Descends into plain containers such as the table panels and the check-box
                    // flow panel. It does not enter controls that theme themselves, or date and
                    // up-down controls, whose inner children must keep their own colors.
                    AplicarTemaEtiquetasContenedor(c, bg);
                }
            }
        }

        /// <summary>
        /// Construye e inicializa el contexto de administración multiempresa utilizando la sesión actual del usuario.
        /// </summary>
        /// <returns>Instancia de <see cref="ContextoAdminEmpresas"/> con los datos de auditoría.</returns>
        private ContextoAdminEmpresas CrearContextoAdmin()
        {
            // A new context is built on each call from the current session values. It always marks
            // the caller as not a super administrator and records this machine's name as the
            // station.
            return new ContextoAdminEmpresas
            {
                NombreUsuario = this.NombreUsuario,
                EmpresaId = this.EmpresaId,
                OficinaId = this.OficinaId,
                DtMenu = this.DtMenu,
                EsSuperAdministrador = false,
                EstacionPC = Environment.MachineName
            };
        }

        /// <summary>
        /// Copies the session, menu, database and utility references into a child form, so the
        /// child checks permissions and reaches the same database as this form. A null child is
        /// ignored.
        /// </summary>
        private void ConfigurarContextoSubform(ERPFromSuperBase subform)
        {
            if (subform == null) return;
            subform.DtMenu = this.DtMenu;
            subform.NombreUsuario = this.NombreUsuario;
            subform.EmpresaId = this.EmpresaId;
            subform.OficinaId = this.OficinaId;
            subform.DbInyectada = this.DbInyectada;
            subform.objDB = this.objDB;
            subform.objUtil = this.objUtil;
            subform.OmitirCargaDatosEnLoad = this.OmitirCargaDatosEnLoad;
        }

        /// <summary>
        /// Messages are shown only when a utility object exists and is not in silent mode.
        /// Otherwise the warning is dropped, while the caller still returns early as usual.
        /// </summary>
        private void MostrarAdvertenciaControlada(string mensaje, string titulo)
        {
            if (objUtil != null && !objUtil.ModoSilencioso)
            {
                objUtil?.MostrarMensajeAdvertencia(mensaje, titulo, "Información del sistema", null);
            }
        }

        /// <summary>
        /// Uses the same silent-mode guard as the warning helper. The title defaults to an
        /// unexpected-error caption when the caller does not pass one.
        /// </summary>
        private void MostrarErrorControlado(string mensaje, string titulo = "¡Error Inesperado!")
        {
            if (objUtil != null && !objUtil.ModoSilencioso)
            {
                objUtil?.MostrarMensajeError(mensaje, titulo, "¡Error!", "MostrarErrorControlado", 604, null);
            }
        }
        #region CATALOGOS

        /// <summary>
        /// Load runs in this order: possible early exit, permission check, header, catalogs and
        /// users, stored configuration. The catalogs must come before the configuration because the
        /// selection helpers only choose among items already in the combos.
        /// </summary>
        private void FormAdminEmpresaConfigFacturacion_Load(object? sender, EventArgs e)
        {
            // Skips everything, including the permission check, only when all three hold: loading
            // is suppressed, the menu or user name is missing, and there is no injected database
            // or offline audit mode is on.
            if (OmitirCargaDatosEnLoad &&
                (DtMenu == null || string.IsNullOrWhiteSpace(NombreUsuario)) &&
                (DbInyectada == null || ModoAuditoriaOffline))
            {
                AccesoAutorizado = true;
                return;
            }

            IDataBD db = ObtenerDbOperativo();
            // The permission is checked against the session's own company (EmpresaId), not against
            // _empresaId, the company being configured.
            if (!IxteTro.Seguridad.SeguridadBLL.TienePermisoAdminEmpresas(db, NombreUsuario, "ADMIN_EMPRESAS_CONFIGURAR_FACTURACION", DtMenu, EmpresaId))
            {
                AccesoAutorizado = false;
                try
                {
                    // The denial is audited against the target company. The empty catch keeps a
                    // failed audit write from stopping the warning and the close that follow.
                    EmpresaAdminBLL.AuditarOperacion(db, string.IsNullOrWhiteSpace(NombreUsuario) ? "DESCONOCIDO" : NombreUsuario, _empresaId, "ACCESO_DENEGADO", nameof(FormAdminEmpresaConfigFacturacion), _empresaId.ToString(), "Acceso denegado a Configuración de Facturación", "Permiso requerido: ADMIN_EMPRESAS_CONFIGURAR_FACTURACION", null, null, "DENEGADO", null, null);
                }
                catch
                {
                }

                MostrarAdvertenciaControlada("No cuenta con privilegios para configurar facturación de empresas.", "Acceso Restringido");
                // A form shown with ShowDialog returns Cancel to its caller. Close is skipped when
                // the form is already disposing.
                if (Modal)
                {
                    DialogResult = DialogResult.Cancel;
                }
                if (!IsDisposed && !Disposing)
                {
                    Close();
                }
                return;
            }

            AccesoAutorizado = true;

            // With loading suppressed but permission granted, the form stays open with its default
            // values and unfilled lists.
            if (OmitirCargaDatosEnLoad)
            {
                return;
            }

            try
            {
                ContextoAdminEmpresas ctx = CrearContextoAdmin();

                // Nombre de la empresa
                EmpresaResumenBasicoDTO? emp = EmpresaAdminBLL.ObtenerDatosBasicosEmpresa(db, _empresaId, ctx);
                // The header shows the company's name and RNC when basic data is found, and falls
                // back to the code text otherwise.
                if (emp != null)
                {
                    lblEmpresaTitulo.Text = $"Empresa #{_empresaId}: {emp.Nombre} (RNC: {emp.RNC})";
                }
                else
                {
                    lblEmpresaTitulo.Text = $"Empresa Código {_empresaId}";
                }

                // Cargar catálogos antes de leer la configuración para poder seleccionar sus valores
                int adminEmpresaId = EmpresaAdminBLL.ObtenerEmpresaAdministradoraId(db);
                // Both catalogs are read for the administering company's id, not for the company
                // being configured.
                CargarCatalogosFacturacion(db, adminEmpresaId);
                CargarUsuariosEmpresa(db, ctx);

                // A null result means no stored configuration. The else branch below then only
                // resets the two user combos, and every other control keeps its construction
                // default.
                _config = EmpresaAdminBLL.ObtenerConfiguracion(db, ctx, _empresaId);

                if (_config != null)
                {
                    // Clamped into the control's own range before assignment, because
                    // NumericUpDown throws when Value falls outside Minimum..Maximum. For example,
                    // a stored amount of 12,000,000 is shown as 10,000,000.
                    numMonto.Value = Math.Min(numMonto.Maximum, Math.Max(numMonto.Minimum, _config.Monto));
                    // Seleccionar moneda por MonedaId o por ISO (fallback)
                    SeleccionarMonedaEnCombo(_config.MonedaId, _config.Moneda);
                    // The tax percentage is kept within 0–100 and the day fields within their
                    // ranges below, for the same reason. A stored billing day of 0 is shown as 1,
                    // and 45 grace days stays 45.
                    numImpuesto.Value = Math.Min(100, Math.Max(0, _config.ImpuestoPorcentaje));
                    cbPeriodicidad.SelectedItem = _config.Periodicidad;
                    // A blank stored plan shows "Estándar", the same value save writes when the
                    // box is left blank.
                    txtPlanServicio.Text = string.IsNullOrWhiteSpace(_config.PlanServicio) ? "Estándar" : _config.PlanServicio;
                    // Seleccionar producto por ProductoId; si no está en catálogo, mantener "Automático"
                    SeleccionarProductoEnCombo(_config.ProductoId);

                    numDiaFact.Value = Math.Min(31, Math.Max(1, _config.DiaFacturacion));
                    numDiasGracia.Value = Math.Min(60, Math.Max(0, _config.DiasGraciaPago));
                    numDiaCorte.Value = Math.Min(31, Math.Max(1, _config.DiaCorte));

                    cbCondicion.SelectedItem = _config.CondicionPago;
                    txtConcepto.Text = _config.ConceptoFactura;

                    // Responsable (con fallback si no existe en la lista cargada)
                    SeleccionarUsuarioEnCombo(cbUsuarioResp, _config.UsuarioResponsable);
                    // Notificaciones
                    SeleccionarUsuarioEnCombo(cbUsuarioNotif, _config.UsuarioNotificacion);

                    // The flags are copied as stored. The active flag read here is what save
                    // compares against to decide whether to ask before deactivating.
                    chkGenAuto.Checked = _config.GenerarFacturaAuto;
                    chkNotifAuto.Checked = _config.EnviarNotifAuto;
                    chkEsActivo.Checked = _config.EsActivo;

                    // Seleccionar NCF
                    bool foundNcf = false;
                    // Stops at the first item whose numeric type equals the stored one. For
                    // example, a stored 31 selects index 3.
                    for (int i = 0; i < cbTipoNcf.Items.Count; i++)
                    {
                        if (cbTipoNcf.Items[i] is NcfItem ni && ni.TipoId == _config.TipoNcf)
                        {
                            cbTipoNcf.SelectedIndex = i;
                            foundNcf = true;
                            break;
                        }
                    }
                    // An unknown stored type leaves the first entry selected, so saving without
                    // touching the field writes type 0.
                    if (!foundNcf && cbTipoNcf.Items.Count > 0) cbTipoNcf.SelectedIndex = 0;
                }
                else
                {
                    // With no stored configuration both user combos show the "none" entry.
                    SeleccionarUsuarioEnCombo(cbUsuarioResp, "");
                    SeleccionarUsuarioEnCombo(cbUsuarioNotif, "");
                }
            }
            catch (Exception ex)
            {
                // Any failure while loading is logged with the user and target company, then
                // reported once. Controls already filled keep their values.
                ERPLogger.LogError(ex, nameof(FormAdminEmpresaConfigFacturacion) + ".Load", NombreUsuario, _empresaId);
                MostrarErrorControlado("No se pudo cargar la configuración de facturación de la empresa.");
            }
        }

        /// <summary>
        /// Carga los catálogos de Monedas y Productos/Servicios para los ComboBoxes del formulario.
        /// </summary>
        private void CargarCatalogosFacturacion(IDataBD db, int adminId)
        {
            // Monedas
            cbMoneda.Items.Clear();
            // The combo is cleared first so that repeated loads do not duplicate currencies. The
            // list order returned is the display order.
            var monedas = EmpresaAdminBLL.ObtenerMonedasActivas(db, adminId);
            foreach (var m in monedas)
            {
                cbMoneda.Items.Add(m);
            }
            // An empty catalog leaves nothing selected, and save then refuses with the "select a
            // valid currency" warning.
            if (cbMoneda.Items.Count > 0)
            {
                cbMoneda.SelectedIndex = 0;
            }
            // Called explicitly because selecting index 0 on an empty list never happens, and the
            // label must still be reset to its plain caption in that case.
            ActualizarEtiquetaMoneda();

            // Productos/Servicios
            cbProducto.Items.Clear();
            // The automatic entry, with a null product id, is always at index 0, so it is also the
            // fallback selection. Each catalog product shows its own ToString text.
            cbProducto.Items.Add(new ComboProductoItem(null, "(Automático - Servicio ERP)"));
            var productos = EmpresaAdminBLL.ObtenerProductosServicioActivos(db, adminId);
            foreach (var p in productos)
            {
                cbProducto.Items.Add(new ComboProductoItem(p.ProductoId, p.ToString()));
            }
            cbProducto.SelectedIndex = 0;
        }

        /// <summary>
        /// Selecciona en el ComboBox de monedas el item que coincida con el MonedaId o ISO recibidos.
        /// </summary>
        private void SeleccionarMonedaEnCombo(int monedaId, string? monedaIso)
        {
            // The first item matching either the id or the ISO code wins, so an id match on a
            // later item does not override an earlier ISO match.
            for (int i = 0; i < cbMoneda.Items.Count; i++)
            {
                if (cbMoneda.Items[i] is MonedaCatalogoDTO m)
                {
                    // Ids of 0 or less never match, so a configuration saved without a currency id
                    // can still be found by its ISO code.
                    bool idMatch = monedaId > 0 && m.Unico == monedaId;
                    // The stored ISO code is trimmed and compared without regard to case, so a
                    // value with extra spaces or different case still matches.
                    bool isoMatch = !string.IsNullOrWhiteSpace(monedaIso) &&
                        string.Equals(m.MonedaIso, monedaIso.Trim(), StringComparison.OrdinalIgnoreCase);
                    if (idMatch || isoMatch)
                    {
                        cbMoneda.SelectedIndex = i;
                        ActualizarEtiquetaMoneda();
                        return;
                    }
                }
            }
            // With no match the first currency is selected, so saving unchanged switches a
            // configuration with an unknown currency to the first catalog entry.
            if (cbMoneda.Items.Count > 0) cbMoneda.SelectedIndex = 0;
            ActualizarEtiquetaMoneda();
        }

        /// <summary>
        /// Selecciona en el ComboBox de productos el item que coincida con el ProductoId recibido.
        /// </summary>
        private void SeleccionarProductoEnCombo(int? productoId)
        {
            // A null, zero or negative id means automatic, which is index 0.
            if (productoId == null || productoId.Value <= 0)
            {
                if (cbProducto.Items.Count > 0) cbProducto.SelectedIndex = 0;
                return;
            }
            for (int i = 0; i < cbProducto.Items.Count; i++)
            {
                if (cbProducto.Items[i] is ComboProductoItem cp && cp.ProductoId == productoId.Value)
                {
                    cbProducto.SelectedIndex = i;
                    return;
                }
            }
            // A product missing from the active catalog falls back to automatic, and saving then
            // writes a null product id.
            if (cbProducto.Items.Count > 0) cbProducto.SelectedIndex = 0;
        }

        private void CargarUsuariosEmpresa(IDataBD db, ContextoAdminEmpresas ctx)
        {
            // Both combos are rebuilt from scratch, so repeated loads leave no extra entries,
            // including entries appended earlier for unlisted users.
            cbUsuarioResp.Items.Clear();
            cbUsuarioNotif.Items.Clear();

            cbUsuarioResp.Items.Add(new ComboUsuarioItem("", "(Ninguno / Sin asignar)"));
            cbUsuarioNotif.Items.Add(new ComboUsuarioItem("", "(Ninguno / Sin asignar)"));

            // The user list is requested for the target company with a true flag, and the same
            // list fills both combos.
            var usuarios = EmpresaAdminBLL.ObtenerUsuariosSistema(db, ctx, _empresaId, true);
            foreach (var u in usuarios)
            {
                cbUsuarioResp.Items.Add(new ComboUsuarioItem(u.NombreUsuario, u.NombreCompleto));
                cbUsuarioNotif.Items.Add(new ComboUsuarioItem(u.NombreUsuario, u.NombreCompleto));
            }

            // Index 0 is always the "none" entry added above, so this selection is valid even when
            // no users come back.
            cbUsuarioResp.SelectedIndex = 0;
            cbUsuarioNotif.SelectedIndex = 0;
        }

        /// <summary>
        /// Selecciona en una lista combo el usuario cuyo login coincida con el valor recibido,
        /// o lo agrega de forma dinámica si está almacenado en BD pero no figura en la lista actual.
        /// </summary>
        /// <param name="cb">Control ComboBox donde realizar la selección.</param>
        /// <param name="usuario">Nombre de login del usuario a seleccionar.</param>
        private void SeleccionarUsuarioEnCombo(ComboBox cb, string usuario)
        {
            // A blank login selects the "none" entry.
            if (string.IsNullOrWhiteSpace(usuario))
            {
                if (cb.Items.Count > 0) cb.SelectedIndex = 0;
                return;
            }

            // Compares the trimmed login without regard to case against each item's login. For
            // example, a stored " Admin " matches an item with login "admin".
            for (int i = 0; i < cb.Items.Count; i++)
            {
                if (cb.Items[i] is ComboUsuarioItem cu && string.Equals(cu.Usuario, usuario.Trim(), StringComparison.OrdinalIgnoreCase))
                {
                    cb.SelectedIndex = i;
                    return;
                }
            }

            // Si no se encuentra (ej. usuario inactivo o externo), lo añadimos dinámicamente para no perderlo de vista
            var extra = new ComboUsuarioItem(usuario.Trim(), usuario.Trim() + " (Inactivo / Externo)");
            // Appends the stored login so that saving unchanged keeps it instead of clearing it.
            // Items.Add returns the new index, and that index is selected at once.
            cb.SelectedIndex = cb.Items.Add(extra);
        }
        #endregion
        #region EVENTOS BOTONES

        /// <summary>
        /// Valida el formulario y guarda la configuración de facturación de la empresa.
        /// </summary>
        private void BtnGuardar_Click(object? sender, EventArgs e)
        {
            // The permission is checked again at save time rather than trusting the check made in
            // Load.
            IDataBD db = ObtenerDbOperativo();
            if (!IxteTro.Seguridad.SeguridadBLL.TienePermisoAdminEmpresas(db, NombreUsuario, "ADMIN_EMPRESAS_CONFIGURAR_FACTURACION", DtMenu, EmpresaId))
            {
                MostrarAdvertenciaControlada("No cuenta con privilegios para guardar configuración de facturación.", "Acceso Restringido");
                return;
            }

            // Checks run in this order, each showing one warning, focusing the field and stopping:
            // amount, concept, equal days, cut-off against due date, currency.
            if (numMonto.Value <= 0)
            {
                MostrarAdvertenciaControlada("El monto configurado debe ser mayor a cero.", "Validación");
                numMonto.Focus();
                return;
            }

            if (string.IsNullOrWhiteSpace(txtConcepto.Text))
            {
                MostrarAdvertenciaControlada("Debe especificar un concepto de facturación.", "Validación");
                txtConcepto.Focus();
                return;
            }

            // The day controls have no decimals, so these casts only drop a fractional part of
            // zero.
            int dFact = (int)numDiaFact.Value;
            int dGracia = (int)numDiasGracia.Value;
            int dCorte = (int)numDiaCorte.Value;

            // Equal billing and cut-off days are rejected before the business rule runs. For
            // example, 5 and 5 fail here.
            if (dCorte == dFact)
            {
                MostrarAdvertenciaControlada("El día de corte de servicio no puede ser igual al día de facturación.", "Validación");
                numDiaCorte.Focus();
                return;
            }

            // The three day values go to the business-layer rule. When it returns false, the user
            // is told that the cut-off date must be on or after the expected due date in every
            // month.
            if (!EmpresaAdminBLL.ValidarFechaCorteVsVencimiento(dFact, dGracia, dCorte))
            {
                MostrarAdvertenciaControlada("La fecha de corte resultante debe ser mayor o igual a la fecha esperada de vencimiento en todos los meses del año.", "Validación");
                numDiaCorte.Focus();
                return;
            }

            // Null when the currency list is empty or nothing is selected.
            MonedaCatalogoDTO? monedaSeleccionada = cbMoneda.SelectedItem as MonedaCatalogoDTO;
            if (monedaSeleccionada == null)
            {
                MostrarAdvertenciaControlada("Debe seleccionar una moneda válida.", "Validación");
                cbMoneda.Focus();
                return;
            }

            // Asks only when a stored configuration was active and the box is now unchecked.
            // Answering anything but Yes aborts the save. In silent mode, or with no utility
            // object, no question is asked and the save goes ahead.
            if (_config != null && _config.EsActivo && !chkEsActivo.Checked && objUtil != null && !objUtil.ModoSilencioso &&
                objUtil.MostrarMensajePregunta("¿Está seguro de que desea desactivar la configuración de facturación para esta empresa?", "Confirmar Desactivación") != DialogResult.Yes)
            {
                return;
            }

            try
            {
                ContextoAdminEmpresas ctx = CrearContextoAdmin();
                // The automatic entry yields a null product id.
                int? productoIdSel = (cbProducto.SelectedItem as ComboProductoItem)?.ProductoId;
                // A new DTO is built entirely from the controls. ConfiguracionId is 0 when nothing
                // was loaded, and both the currency id and its ISO code are stored. The string
                // fields fall back to "MENSUAL", "Estándar" and "CREDITO" when empty, and the
                // "none" user entries save an empty login.
                ConfiguracionFacturacionDTO cfg = new ConfiguracionFacturacionDTO
                {
                    ConfiguracionId = _config?.ConfiguracionId ?? 0,
                    EmpresaId = _empresaId,
                    EmpresaAdminId = EmpresaAdminBLL.ObtenerEmpresaAdministradoraId(db),

                    Monto = numMonto.Value,
                    MonedaId = monedaSeleccionada.Unico,
                    Moneda = monedaSeleccionada.MonedaIso,
                    ImpuestoPorcentaje = numImpuesto.Value,
                    Periodicidad = cbPeriodicidad.SelectedItem?.ToString() ?? "MENSUAL",
                    PlanServicio = string.IsNullOrWhiteSpace(txtPlanServicio.Text) ? "Estándar" : txtPlanServicio.Text.Trim(),
                    ProductoId = productoIdSel,

                    DiaFacturacion = dFact,
                    DiasGraciaPago = dGracia,
                    DiaCorte = dCorte,

                    TipoNcf = ((cbTipoNcf.SelectedItem as NcfItem)?.TipoId ?? 0),
                    CondicionPago = cbCondicion.SelectedItem?.ToString() ?? "CREDITO",
                    ConceptoFactura = txtConcepto.Text.Trim(),

                    UsuarioResponsable = (cbUsuarioResp.SelectedItem as ComboUsuarioItem)?.Usuario ?? "",
                    UsuarioNotificacion = (cbUsuarioNotif.SelectedItem as ComboUsuarioItem)?.Usuario ?? "",

                    GenerarFacturaAuto = chkGenAuto.Checked,
                    EnviarNotifAuto = chkNotifAuto.Checked,
                    EsActivo = chkEsActivo.Checked
                };

                // A false result shows a generic error and leaves the form open for another
                // attempt.
                bool ok = EmpresaAdminBLL.GuardarConfiguracion(db, ctx, cfg);
                // On success the notification user is synced as main recipient only when one is
                // chosen. The optional message follows, then the form closes with OK.
                if (ok)
                {
                    // Sincronizar el destinatario principal de notificaciones (sin modal)
                    if (!string.IsNullOrWhiteSpace(cfg.UsuarioNotificacion))
                    {
                        EmpresaNotificationBLL.SincronizarDestinatarioPrincipal(db, ctx, _empresaId, cfg.UsuarioNotificacion);
                    }

                    if (objUtil != null && !objUtil.ModoSilencioso)
                    {
                        objUtil.MostrarMensajeInformacion("Configuración de facturación guardada exitosamente.", "Operación Exitosa", "Información del sistema");
                    }
                    DialogResult = DialogResult.OK;
                    Close();
                }
                else
                {
                    MostrarErrorControlado("No se pudo guardar la configuración.");
                }
            }
            catch (Exception ex)
            {
                // Exceptions from the save or the recipient sync are logged with the user and
                // target company, and the form stays open.
                ERPLogger.LogError(ex, nameof(FormAdminEmpresaConfigFacturacion) + ".BtnGuardar_Click", NombreUsuario, _empresaId);
                MostrarErrorControlado("No se pudo guardar la configuración de facturación.");
            }
        }

        /// <summary>
        /// Despliega el modal de destinatarios secundarios informativos vinculado a la empresa actual de forma interactiva.
        /// </summary>
        private void AbrirModalDestinatarios()
        {
            // Uses the same permission as saving, so a user who cannot configure billing cannot
            // open the recipients dialog either.
            IDataBD db = ObtenerDbOperativo();
            if (!IxteTro.Seguridad.SeguridadBLL.TienePermisoAdminEmpresas(db, NombreUsuario, "ADMIN_EMPRESAS_CONFIGURAR_FACTURACION", DtMenu, EmpresaId))
            {
                MostrarAdvertenciaControlada("No cuenta con privilegios para administrar destinatarios.", "Acceso Restringido");
                return;
            }

            // Passes whatever the header currently shows, which after Load is the company name
            // text or the fallback code text.
            string nombreEmp = lblEmpresaTitulo?.Text ?? "";
            // The using block disposes the child dialog after ShowDialog returns. Its result is
            // not read here.
            using (FormAdminEmpresaDestinatariosModal modalDest = new FormAdminEmpresaDestinatariosModal(_empresaId, nombreEmp))
            {
                ConfigurarContextoSubform(modalDest);
                modalDest.ShowDialog(this);
            }
        }

        // Clases auxiliares para los ComboBoxes
        private sealed class NcfItem
        {
            /// <summary>
            /// The numeric receipt type that is stored in the configuration.
            /// </summary>
            public int TipoId { get; }
            public string Descripcion { get; }
            public NcfItem(int tipoId, string descripcion) { TipoId = tipoId; Descripcion = descripcion; }
            /// <summary>
            /// The combo has no display member set, so it shows this ToString text.
            /// </summary>
            public override string ToString() => Descripcion;
        }

        private sealed class ComboUsuarioItem
        {
            /// <summary>
            /// The login that is saved. The "none" entry uses an empty string.
            /// </summary>
            public string Usuario { get; }
            public string Display { get; }
            public ComboUsuarioItem(string usuario, string display) { Usuario = usuario; Display = display; }
            /// <summary>
            /// The combo shows this text: the full name for listed users, or the login with an
            /// inactive/external note for users added on demand.
            /// </summary>
            public override string ToString() => Display;
        }

        private sealed class ComboProductoItem
        {
            /// <summary>
            /// Null only for the automatic entry. Catalog products carry their ids.
            /// </summary>
            public int? ProductoId { get; }
            public string Display { get; }
            public ComboProductoItem(int? productoId, string display) { ProductoId = productoId; Display = display; }
            /// <summary>
            /// The combo shows this text, which is the product DTO's ToString result or the
            /// automatic caption.
            /// </summary>
            public override string ToString() => Display;
        }


        #endregion
    }
}
