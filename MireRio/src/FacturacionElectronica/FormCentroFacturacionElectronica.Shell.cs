/*
 * Builds part of the form's interface: the ninth tab with audit filters and two read-only grids,
 * the status footer with a close button, and static factory helpers for summary cards, group
 * boxes, fixed-height grid wrappers, labels, badges, numeric inputs, label/control pairs and sized
 * buttons. ConstruirTab9Auditoria and ConstruirFooterEstado create their controls and store them
 * in the fields declared here. Those fields stay null until the matching builder runs, so they
 * must not be read before then. Neither builder attaches its result to the form; the caller has to
 * place the returned tab and the footer panel. The Filtrar button starts
 * CargarAuditoriaYHistorial, and the export button hands the audit grid to ExportarGridAExcel.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using DralaZo.Controles;
using DralaZo.Enums;
using DralaZo.Forms;
using DralaZo.Temas;
using DralaZo.Utilidades;

namespace MireRio.FacturacionElectronica
{
    public partial class FormCentroFacturacionElectronica : ERPFromSuperBase
    {
        /// <summary>
        /// Assigned only by ConstruirFooterEstado, and null before it runs.
        /// </summary>
        private VelreFenPanel _pnlFooter;
        private VelreFenLabel _lblEstadoOperacion;
        private VelreFenButton _btnCerrar;

        /// <summary>
        /// Assigned only by ConstruirTab9Auditoria. Their values are not read in this method. They
        /// only matter once Filtrar is clicked.
        /// </summary>
        private VelreFenDatePicker _dtpAudDesde;
        private VelreFenDatePicker _dtpAudHasta;
        private VelreFenCombobox _cboAudTipo;
        private VelreFenTextBox _txtAudBuscar;
        private VelreFenButton _btnAudBuscar;
        private VelreFenButton _btnAudExcel;
        /// <summary>
        /// Both grids come from CrearGridBase, so they are read-only and have fixed columns. No
        /// data is bound to them in this method.
        /// </summary>
        private DataGridView _dgvAuditoria;
        private DataGridView _dgvHistorialVerif;

        /// <summary>
        /// Each call builds a new tab and reassigns every audit field. After a second call the
        /// fields point at the controls of the newer tab, so the older tab's buttons would act on
        /// the newer grids. The tab is returned without being added to any tab control.
        /// </summary>
        private TabPage ConstruirTab9Auditoria()
        {
            TabPage tabPage = new TabPage("9. Historial y auditoría")
            {
                Name = "tabAuditoria",
                Padding = new Padding(8)
            };

            // A single column holds everything stacked vertically, and each of the five rows takes
            // one control.
            TableLayoutPanel tblRaiz = new TableLayoutPanel
            {
                Dock = DockStyle.Fill,
                ColumnCount = 1,
                RowCount = 5,
                BackColor = Color.Transparent
            };

            tblRaiz.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100f));
            // Rows 0 and 1, the filter strip and the first caption, take only the height their
            // content needs.
            tblRaiz.RowStyles.Add(new RowStyle(SizeType.AutoSize));
            tblRaiz.RowStyles.Add(new RowStyle(SizeType.AutoSize));
            // The audit grid and the history grid share the remaining height 60/40. Row indices
            // here must match the row arguments passed to Controls.Add below: filters 0, captions
            // 1 and 3, grids 2 and 4.
            tblRaiz.RowStyles.Add(new RowStyle(SizeType.Percent, 60f));
            // Row 3, the second caption, is also sized to its content. This leaves rows 2 and 4 to
            // split what remains.
            tblRaiz.RowStyles.Add(new RowStyle(SizeType.AutoSize));
            tblRaiz.RowStyles.Add(new RowStyle(SizeType.Percent, 40f));

            // WrapContents lets the filters spill onto more lines when the tab is narrow. Because
            // row 0 is AutoSize, the row grows with them instead of clipping them.
            FlowLayoutPanel flowFiltros = new FlowLayoutPanel
            {
                Dock = DockStyle.Top,
                AutoSize = true,
                AutoSizeMode = AutoSizeMode.GrowAndShrink,
                WrapContents = true,
                BackColor = Color.Transparent,
                Margin = new Padding(0, 0, 0, 6)
            };

            // The default range starts 30 days before today. DateTime.Today carries no time of
            // day, so both pickers start at midnight.
            _dtpAudDesde = new VelreFenDatePicker
            {
                Name = "dtpAudDesde",
                Format = DateTimePickerFormat.Short,
                Width = 115,
                Value = DateTime.Today.AddDays(-30)
            };

            _dtpAudHasta = new VelreFenDatePicker
            {
                Name = "dtpAudHasta",
                Format = DateTimePickerFormat.Short,
                Width = 115,
                Value = DateTime.Today
            };

            // DropDownList stops typed text, so the selection is always one of the listed items.
            _cboAudTipo = new VelreFenCombobox
            {
                Name = "cboAudTipo",
                DropDownStyle = ComboBoxStyle.DropDownList,
                Width = 210
            };
            _cboAudTipo.Items.AddRange(new object[]
            {
                "Todos",
                "CONFIGURACION",
                "CAMBIO_AMBIENTE",
                "CERTIFICADO",
                "DIAGNOSTICO_CONEXION",
                "CERTIFICACION_ETAPA",
                "CHECKLIST_VERIFICACION",
                "CHECKLIST_MANUAL",
                "REINTENTO_ECF",
                "CONSULTA_TRACKID",
                "PERMISO_ROL"
            });
            _cboAudTipo.SelectedIndex = 0;

            _txtAudBuscar = new VelreFenTextBox
            {
                Name = "txtAudBuscar",
                Width = 190
            };

            // "Filtrar" gets at least 120 px. CrearBoton widens it only if the measured text plus
            // 52 px is larger.
            _btnAudBuscar = CrearBoton("Filtrar", VelreFenButtonStyle.Primary, TbTipoBoton.Consultar, 120);
            _btnAudBuscar.Name = "btnAudBuscar";
            // No handler is attached to the date pickers, the combo or the search box here.
            // Changing a filter has no effect until this button is clicked.
            _btnAudBuscar.Click += (_, _) => CargarAuditoriaYHistorial();

            _btnAudExcel = CrearBoton("Exportar Excel", VelreFenButtonStyle.Default, TbTipoBoton.ExportarExcel, 155);
            _btnAudExcel.Name = "btnAudExcel";
            // The lambda reads _dgvAuditoria when the button is clicked, not now. The grid is only
            // assigned further down, and this still works because of that. Only the audit grid is
            // exported, never the checklist history.
            _btnAudExcel.Click += (_, _) => ExportarGridAExcel(_dgvAuditoria, "Auditoria_eCF", "Auditoria_CentroECF");

            // The order of these calls fixes the left-to-right order of the strip, with each
            // caption placed just before the control it labels.
            flowFiltros.Controls.Add(CrearLabelInline("Desde:"));
            flowFiltros.Controls.Add(_dtpAudDesde);
            flowFiltros.Controls.Add(CrearLabelInline("Hasta:"));
            flowFiltros.Controls.Add(_dtpAudHasta);
            flowFiltros.Controls.Add(CrearLabelInline("Evento:"));
            flowFiltros.Controls.Add(_cboAudTipo);
            flowFiltros.Controls.Add(CrearLabelInline("Buscar:"));
            flowFiltros.Controls.Add(_txtAudBuscar);
            flowFiltros.Controls.Add(_btnAudBuscar);
            flowFiltros.Controls.Add(_btnAudExcel);

            tblRaiz.Controls.Add(flowFiltros, 0, 0);

            VelreFenLabel lblAuditoria = new VelreFenLabel
            {
                Text = "Bitácora de auditoría e-CF (valores sensibles enmascarados automáticamente)",
                LabelRole = VelreFenLabelRole.SubTitle,
                AutoSize = true,
                Margin = new Padding(0, 2, 0, 4)
            };
            tblRaiz.Controls.Add(lblAuditoria, 0, 1);

            // CrearGridBase already docks the grid to fill, so it stretches over the whole 60% row
            // it is placed in.
            _dgvAuditoria = CrearGridBase("dgvAuditoria");
            // CrearGridBase turns off AutoGenerateColumns, so only these columns are shown. Each
            // DataPropertyName must match a property of the bound source exactly, or the column
            // stays empty. The date format only applies when the bound value is a DateTime, not a
            // string.
            _dgvAuditoria.Columns.AddRange(new DataGridViewColumn[]
            {
                new DataGridViewTextBoxColumn { Name = "FechaEvento", HeaderText = "Fecha", DataPropertyName = "FechaEvento", Width = 135, DefaultCellStyle = new DataGridViewCellStyle { Format = "yyyy-MM-dd HH:mm:ss" } },
                new DataGridViewTextBoxColumn { Name = "Usuario", HeaderText = "Usuario", DataPropertyName = "Usuario", Width = 110 },
                new DataGridViewTextBoxColumn { Name = "TipoEvento", HeaderText = "Evento", DataPropertyName = "TipoEvento", Width = 160 },
                new DataGridViewTextBoxColumn { Name = "EntidadAfectada", HeaderText = "Entidad", DataPropertyName = "EntidadAfectada", Width = 150 },
                new DataGridViewTextBoxColumn { Name = "CampoClave", HeaderText = "Clave", DataPropertyName = "CampoClave", Width = 150 },
                new DataGridViewTextBoxColumn { Name = "ValorAnterior", HeaderText = "Valor anterior", DataPropertyName = "ValorAnterior", Width = 140 },
                new DataGridViewTextBoxColumn { Name = "ValorNuevo", HeaderText = "Valor nuevo", DataPropertyName = "ValorNuevo", Width = 140 },
                new DataGridViewTextBoxColumn { Name = "Resultado", HeaderText = "Resultado", DataPropertyName = "Resultado", Width = 95 },
                new DataGridViewTextBoxColumn { Name = "Detalle", HeaderText = "Detalle", DataPropertyName = "Detalle", Width = 300 }
            });

            tblRaiz.Controls.Add(_dgvAuditoria, 0, 2);

            VelreFenLabel lblHistorial = new VelreFenLabel
            {
                Text = "Historial de verificaciones del checklist de preparación técnica",
                LabelRole = VelreFenLabelRole.SubTitle,
                AutoSize = true,
                Margin = new Padding(0, 6, 0, 4)
            };
            tblRaiz.Controls.Add(lblHistorial, 0, 3);

            // This second grid fills the 40% row 4 in the same way.
            _dgvHistorialVerif = CrearGridBase("dgvHistorialVerif");
            // Same binding rule as the audit grid: the column names must match the source
            // properties one to one.
            _dgvHistorialVerif.Columns.AddRange(new DataGridViewColumn[]
            {
                new DataGridViewTextBoxColumn { Name = "FechaVerificacion", HeaderText = "Fecha verificación", DataPropertyName = "FechaVerificacion", Width = 145, DefaultCellStyle = new DataGridViewCellStyle { Format = "yyyy-MM-dd HH:mm:ss" } },
                new DataGridViewTextBoxColumn { Name = "Ambiente", HeaderText = "Ambiente", DataPropertyName = "Ambiente", Width = 90 },
                new DataGridViewTextBoxColumn { Name = "PorcentajePreparacion", HeaderText = "% Prep.", DataPropertyName = "PorcentajePreparacion", Width = 80 },
                new DataGridViewTextBoxColumn { Name = "TotalCorrectas", HeaderText = "Correctas", DataPropertyName = "TotalCorrectas", Width = 85 },
                new DataGridViewTextBoxColumn { Name = "TotalPendientes", HeaderText = "Pendientes", DataPropertyName = "TotalPendientes", Width = 85 },
                new DataGridViewTextBoxColumn { Name = "TotalAdvertencias", HeaderText = "Advertencias", DataPropertyName = "TotalAdvertencias", Width = 95 },
                new DataGridViewTextBoxColumn { Name = "TotalErrores", HeaderText = "Errores", DataPropertyName = "TotalErrores", Width = 80 },
                new DataGridViewTextBoxColumn { Name = "TotalNoVerificadas", HeaderText = "No verif.", DataPropertyName = "TotalNoVerificadas", Width = 85 },
                new DataGridViewTextBoxColumn { Name = "Usuario", HeaderText = "Usuario", DataPropertyName = "Usuario", Width = 140 }
            });

            tblRaiz.Controls.Add(_dgvHistorialVerif, 0, 4);
            // The table is added only now, after all five rows are populated. Its fill dock lets
            // it use the tab area inside the 8 px padding.
            tabPage.Controls.Add(tblRaiz);
            return tabPage;
        }

        /// <summary>
        /// Each call replaces _pnlFooter, _lblEstadoOperacion and _btnCerrar with new instances.
        /// Anything still holding the previous ones would update controls that are no longer
        /// current.
        /// </summary>
        private void ConstruirFooterEstado()
        {
            // This method only builds the footer. The panel is not added to any parent here, so
            // the caller has to place _pnlFooter on the form.
            _pnlFooter = new VelreFenPanel
            {
                Name = "pnlFooterCentroECF",
                Dock = DockStyle.Bottom,
                AutoSize = true,
                AutoSizeMode = AutoSizeMode.GrowAndShrink,
                SurfaceType = SurfaceType.Section,
                Padding = new Padding(10, 6, 10, 6),
                Margin = new Padding(0, 8, 0, 0)
            };

            // The two-column table holds the status text and the button strip side by side in one
            // row, and it auto-sizes to the taller of the two.
            TableLayoutPanel tblFooter = new TableLayoutPanel
            {
                Dock = DockStyle.Top,
                AutoSize = true,
                AutoSizeMode = AutoSizeMode.GrowAndShrink,
                ColumnCount = 2,
                BackColor = Color.Transparent
            };
            // The status text gets 85% of the width and the button area 15%.
            tblFooter.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 85f));
            tblFooter.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 15f));

            // "Listo." is only the initial status text. The label is kept in a field so its text
            // can be changed after construction.
            _lblEstadoOperacion = new VelreFenLabel
            {
                Name = "lblEstadoOperacion",
                Text = "Listo.",
                LabelRole = VelreFenLabelRole.Helper,
                AutoSize = true,
                Margin = new Padding(2, 6, 8, 2)
            };

            // RightToLeft flow keeps the button against the right edge of its 15% column.
            // WrapContents false keeps it on one line even when that column is narrow.
            FlowLayoutPanel flowBtns = new FlowLayoutPanel
            {
                Dock = DockStyle.Fill,
                AutoSize = true,
                AutoSizeMode = AutoSizeMode.GrowAndShrink,
                FlowDirection = FlowDirection.RightToLeft,
                WrapContents = false,
                BackColor = Color.Transparent,
                Margin = new Padding(0)
            };

            _btnCerrar = CrearBoton("Cerrar", VelreFenButtonStyle.Default, TbTipoBoton.Salir, 115);
            _btnCerrar.Name = "btnCerrarCentro";
            // The handler calls the form's own Close.
            _btnCerrar.Click += (_, _) => Close();
            flowBtns.Controls.Add(_btnCerrar);

            tblFooter.Controls.Add(_lblEstadoOperacion, 0, 0);
            tblFooter.Controls.Add(flowBtns, 1, 0);

            _pnlFooter.Controls.Add(tblFooter);
        }

        /// <summary>
        /// The three labels are handed back through out parameters so the caller can update them
        /// later. The principal and secondary labels start as "-" and the footer label starts empty
        /// until data arrives.
        /// </summary>
        private static VelreFenPanel CrearCardResumen(string name, string titulo, out VelreFenLabel lblPrincipal, out VelreFenLabel lblSecundario, out VelreFenLabel lblPie)
        {
            // AutoSize is off and the size is set to 166 px high with a 190 by 166 minimum. Docked
            // to fill, the card can grow with its cell but never shrink below that size, and its
            // height does not follow the labels inside.
            VelreFenPanel card = new VelreFenPanel
            {
                Name = name,
                Dock = DockStyle.Fill,
                AutoSize = false,
                Height = 166,
                MinimumSize = new Size(190, 166),
                SurfaceType = SurfaceType.Elevated,
                Padding = new Padding(12, 8, 12, 8),
                Margin = new Padding(0, 0, 8, 0)
            };

            // The table takes four rows: title, main metric, secondary text and footer, in that
            // order. Only the column gets an explicit style here.
            TableLayoutPanel tlp = new TableLayoutPanel
            {
                Dock = DockStyle.Fill,
                AutoSize = false,
                ColumnCount = 1,
                RowCount = 4,
                BackColor = Color.Transparent,
                Margin = new Padding(0)
            };
            tlp.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100f));

            VelreFenLabel lblTitulo = new VelreFenLabel
            {
                Text = titulo,
                LabelRole = VelreFenLabelRole.Caption,
                AutoSize = true,
                Margin = new Padding(0, 0, 0, 2)
            };

            lblPrincipal = new VelreFenLabel
            {
                Text = "-",
                LabelRole = VelreFenLabelRole.Metric,
                AutoSize = true,
                Margin = new Padding(0, 0, 0, 2)
            };

            // With AutoSize on, a MaximumSize of width 245 and height 0 caps the width but leaves
            // the height free, so long text is held to 245 px.
            lblSecundario = new VelreFenLabel
            {
                Text = "-",
                LabelRole = VelreFenLabelRole.Helper,
                AutoSize = true,
                MaximumSize = new Size(245, 0),
                Margin = new Padding(0, 0, 0, 2)
            };

            // The footer label starts as an empty string rather than "-". Before data arrives it
            // takes no visible space, while the two labels above show a dash.
            lblPie = new VelreFenLabel
            {
                Text = string.Empty,
                LabelRole = VelreFenLabelRole.Caption,
                AutoSize = true,
                MaximumSize = new Size(245, 0),
                Margin = new Padding(0)
            };

            tlp.Controls.Add(lblTitulo, 0, 0);
            tlp.Controls.Add(lblPrincipal, 0, 1);
            tlp.Controls.Add(lblSecundario, 0, 2);
            tlp.Controls.Add(lblPie, 0, 3);

            card.Controls.Add(tlp);
            return card;
        }

        /// <summary>
        /// Top docking with GrowAndShrink auto-sizing lets several group boxes stack vertically,
        /// each only as tall as its content. The 18 px top padding is larger than the other sides,
        /// which keeps the contents below the caption text.
        /// </summary>
        private static GroupBox CrearGroupBox(string titulo)
        {
            return new GroupBox
            {
                Text = titulo,
                Dock = DockStyle.Top,
                AutoSize = true,
                AutoSizeMode = AutoSizeMode.GrowAndShrink,
                BackColor = Color.Transparent,
                Font = TypographyTokens.BodyStrong,
                Padding = new Padding(12, 18, 12, 10),
                Margin = new Padding(0, 0, 0, 10)
            };
        }

        /// <summary>
        /// The panel's Height is the requested value, but the MinimumSize height is Math.Max(140,
        /// height), so the result is never under 140 px. For example, height 100 gives a panel 140
        /// px high, while height 220 stays 220. The width never drops below 350 px.
        /// </summary>
        private static Panel EnvolverGridConAltura(DataGridView dgv, int height)
        {
            Panel panel = new Panel
            {
                Dock = DockStyle.Top,
                Height = height,
                MinimumSize = new Size(350, Math.Max(140, height)),
                Margin = new Padding(0)
            };

            // Whatever Dock the grid had before is overwritten, so it always fills the
            // fixed-height panel.
            dgv.Dock = DockStyle.Fill;
            panel.Controls.Add(dgv);
            return panel;
        }

        /// <summary>
        /// Every grid in this class that comes from here shares these settings. A change to this
        /// method changes the audit grid, the history grid and any other caller at once.
        /// </summary>
        private static DataGridView CrearGridBase(string name)
        {
            // ReadOnly together with no added or deleted rows means these grids only display data.
            // Fixed 26 px rows with AutoSizeRowsMode.None keep every row the same height whatever
            // the content.
            DataGridView dgv = new DataGridView
            {
                Name = name,
                Dock = DockStyle.Fill,
                AutoGenerateColumns = false,
                ReadOnly = true,
                AllowUserToAddRows = false,
                AllowUserToDeleteRows = false,
                RowHeadersVisible = false,
                MultiSelect = false,
                SelectionMode = DataGridViewSelectionMode.FullRowSelect,
                BorderStyle = BorderStyle.None,
                AutoSizeRowsMode = DataGridViewAutoSizeRowsMode.None,
                RowTemplate = { Height = 26 }
            };

            dgv.HabilitarDobleBufer();
            return dgv;
        }

        /// <summary>
        /// These labels use the Field role and a 6 px top margin. The margin pushes the text down
        /// relative to its neighbours in a flow row.
        /// </summary>
        private static VelreFenLabel CrearLabelInline(string text)
        {
            return new VelreFenLabel
            {
                Text = text,
                LabelRole = VelreFenLabelRole.Field,
                AutoSize = true,
                Margin = new Padding(2, 6, 4, 2)
            };
        }

        /// <summary>
        /// The 8 by 4 px padding leaves space around the text inside the label. The name is set so
        /// the badge can be told apart from other labels by Name.
        /// </summary>
        private static VelreFenLabel CrearBadge(string name, string text)
        {
            return new VelreFenLabel
            {
                Name = name,
                Text = text,
                LabelRole = VelreFenLabelRole.Field,
                AutoSize = true,
                Padding = new Padding(8, 4, 8, 4),
                Margin = new Padding(0, 2, 8, 2)
            };
        }

        /// <summary>
        /// Object initializers run in textual order, so Minimum and Maximum are in place before
        /// Value is assigned. Clamping the value first keeps it inside that range. For example, min
        /// 1, max 30 and value 45 gives 30, and value 0 gives 1. Math.Clamp throws if min is
        /// greater than max. DecimalPlaces 0 shows whole numbers only.
        /// </summary>
        private static VelreFenNumericUpDown CrearNumeric(decimal min, decimal max, decimal value, decimal increment, string name)
        {
            return new VelreFenNumericUpDown
            {
                Name = name,
                Width = 140,
                DecimalPlaces = 0,
                Increment = increment,
                Minimum = min,
                Maximum = max,
                Value = Math.Clamp(value, min, max)
            };
        }

        /// <summary>
        /// The caller's table must have a column at colLabel + 1 in the given row for the control.
        /// Placing two pairs in one row needs colLabel values that are at least two apart.
        /// </summary>
        private static void AgregarCampoPar(TableLayoutPanel tlp, int row, int colLabel, string etiqueta, Control ctrl)
        {
            // The label's 7 px top margin against the control's 3 px offsets the text downward so
            // it sits beside the control rather than at the top of the cell.
            VelreFenLabel label = new VelreFenLabel
            {
                Text = etiqueta,
                LabelRole = VelreFenLabelRole.Field,
                AutoSize = true,
                Margin = new Padding(2, 7, 6, 4)
            };

            // Any margin the caller set on ctrl is overwritten here. The label and the control
            // fill two adjacent cells, colLabel and colLabel + 1, in the same row.
            ctrl.Margin = new Padding(2, 3, 12, 5);
            tlp.Controls.Add(label, colLabel, row);
            tlp.Controls.Add(ctrl, colLabel + 1, row);
        }

        /// <summary>
        /// The height is fixed at 32 px for all buttons, and only the width depends on the text.
        /// </summary>
        private static VelreFenButton CrearBoton(string texto, VelreFenButtonStyle estilo, TbTipoBoton tipo, int minWidth)
        {
            // The text is measured with the same font the button uses. NoPrefix keeps "&" from
            // being read as a mnemonic marker and dropping out of the width. The unbounded size
            // with SingleLine measures one line with no wrapping.
            Size textSize = TextRenderer.MeasureText(
                texto,
                TypographyTokens.Button,
                new Size(int.MaxValue, int.MaxValue),
                TextFormatFlags.NoPrefix | TextFormatFlags.SingleLine);

            // Width is the measured text plus 52 px for padding and icon room, but never under
            // minWidth. For example, text measuring 90 px with minWidth 120 gives max(120, 142) =
            // 142; text measuring 40 px gives max(120, 92) = 120.
            int width = Math.Max(minWidth, textSize.Width + 52);

            // AutoSize is off so the computed width stays as set. Font is the same
            // TypographyTokens.Button used for the measurement above, which keeps the measured and
            // the drawn text the same size.
            return new VelreFenButton
            {
                Text = texto,
                Font = TypographyTokens.Button,
                TipoBoton = tipo,
                EstiloBoton = estilo,
                BorderRadius = 4,
                AutoSize = false,
                Size = new Size(width, 32),
                Padding = new Padding(6, 0, 6, 0),
                Margin = new Padding(0, 0, 8, 4),
                Cursor = Cursors.Hand
            };
        }
    }
}
