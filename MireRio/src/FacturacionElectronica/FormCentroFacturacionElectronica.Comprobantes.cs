/*
 * Builds the "8. Comprobantes electrónicos" tab. It stacks four rows in one column: a filter row,
 * a status label, a row of action buttons and the comprobantes grid. The filter controls, the
 * buttons, the label and the grid are stored in fields so other members of this partial class can
 * read and update them. The Consultar button calls CargarComprobantes, and grid selection changes
 * call ActualizarEstadoBotonesComprobante. ConstruirTab8Comprobantes must run before any of these
 * fields are used, because it is the only place here that assigns them.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using ClosedXML.Excel;
using DralaZo;
using DralaZo.Controles;
using DralaZo.Enums;
using DralaZo.Forms;

namespace MireRio.FacturacionElectronica
{
    public partial class FormCentroFacturacionElectronica
    {
        /// <summary>
        /// These fields start as null! only to satisfy nullable analysis. They hold null until
        /// ConstruirTab8Comprobantes assigns them, so reading one earlier would throw a
        /// NullReferenceException.
        /// </summary>
        private VelreFenDatePicker _dtpCompDesde = null!;
        private VelreFenDatePicker _dtpCompHasta = null!;
        private VelreFenCombobox _cboCompOrigen = null!;
        private VelreFenCombobox _cboCompTipo = null!;
        private VelreFenCombobox _cboCompEstado = null!;
        private VelreFenTextBox _txtCompBuscar = null!;
        private VelreFenButton _btnCompBuscar = null!;
        private VelreFenLabel _lblCompKpis = null!;
        private VelreFenButton _btnCompTrackId = null!;
        private VelreFenButton _btnCompReintentar = null!;
        private VelreFenButton _btnCompPdf = null!;
        private VelreFenButton _btnCompQrDetalle = null!;
        private VelreFenButton _btnCompExcel = null!;
        private DataGridView _dgvComprobantes = null!;

        /// <summary>
        /// Creates every control of the tab, wires their events and returns the finished TabPage
        /// for the caller to add to its tab control. Each call replaces the controls held in the
        /// fields.
        /// </summary>
        private TabPage ConstruirTab8Comprobantes()
        {
            TabPage tab = new("8. Comprobantes electrónicos")
            {
                Name = "tabComprobantes",
                Padding = new Padding(8)
            };

            // The first three rows size to their content and the fourth takes whatever height
            // remains. The RowStyles below must stay in this order to match the row indexes used
            // when the controls are added.
            TableLayoutPanel panel = new()
            {
                Dock = DockStyle.Fill,
                ColumnCount = 1,
                RowCount = 4,
                BackColor = Color.Transparent
            };
            panel.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            panel.RowStyles.Add(new RowStyle(SizeType.AutoSize));
            panel.RowStyles.Add(new RowStyle(SizeType.AutoSize));
            panel.RowStyles.Add(new RowStyle(SizeType.AutoSize));
            // Only this Percent row stretches, so the grid absorbs resizing while the filter,
            // label and button rows keep their natural height.
            panel.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));

            // With WrapContents and GrowAndShrink, the filters move onto extra lines when the form
            // is narrow, and the auto-sized row grows to fit them.
            FlowLayoutPanel flpFiltros = new()
            {
                Dock = DockStyle.Top,
                AutoSize = true,
                AutoSizeMode = AutoSizeMode.GrowAndShrink,
                WrapContents = true,
                BackColor = Color.Transparent,
                Margin = new Padding(0, 0, 0, 4)
            };

            // The default range covers the last 30 days up to today. For example, if today is the
            // 31st, Desde starts on the 1st.
            _dtpCompDesde = new VelreFenDatePicker { Name = "dtpCompDesde", Format = DateTimePickerFormat.Short, Width = 115, Value = DateTime.Today.AddDays(-30) };
            _dtpCompHasta = new VelreFenDatePicker { Name = "dtpCompHasta", Format = DateTimePickerFormat.Short, Width = 115, Value = DateTime.Today };

            _cboCompOrigen = new VelreFenCombobox { Name = "cboCompOrigen", DropDownStyle = ComboBoxStyle.DropDownList, Width = 120 };
            _cboCompOrigen.Items.AddRange(new object[] { "Todos", "Ventas", "Compras", "Devoluciones" });
            _cboCompOrigen.SelectedIndex = 0;

            _cboCompTipo = new VelreFenCombobox { Name = "cboCompTipo", DropDownStyle = ComboBoxStyle.DropDownList, Width = 95 };
            // The type codes are stored as plain strings, so any code reading SelectedItem gets
            // text, not numbers.
            _cboCompTipo.Items.AddRange(new object[] { "Todos", "31", "32", "33", "34", "41", "43", "44", "45", "46", "47" });
            _cboCompTipo.SelectedIndex = 0;

            _cboCompEstado = new VelreFenCombobox { Name = "cboCompEstado", DropDownStyle = ComboBoxStyle.DropDownList, Width = 160 };
            _cboCompEstado.Items.AddRange(new object[] { "Todos", "Aceptado", "Aceptado Condicional", "En Proceso", "Pendiente de Envío", "Pendiente / Contingencia", "Rechazado", "Error de Comunicación" });
            _cboCompEstado.SelectedIndex = 0;

            _txtCompBuscar = new VelreFenTextBox { Name = "txtCompBuscar", Width = 170 };
            _btnCompBuscar = CrearBoton("Consultar", VelreFenButtonStyle.Danger, TbTipoBoton.Consultar, 130);
            _btnCompBuscar.Name = "btnCompBuscar";
            // This handler is synchronous, so CargarComprobantes runs on the UI thread when the
            // button is clicked.
            _btnCompBuscar.Click += (_, _) => CargarComprobantes();

            flpFiltros.Controls.Add(CrearLabelInline("Desde:"));
            flpFiltros.Controls.Add(_dtpCompDesde);
            flpFiltros.Controls.Add(CrearLabelInline("Hasta:"));
            flpFiltros.Controls.Add(_dtpCompHasta);
            flpFiltros.Controls.Add(CrearLabelInline("Origen:"));
            flpFiltros.Controls.Add(_cboCompOrigen);
            flpFiltros.Controls.Add(CrearLabelInline("Tipo:"));
            flpFiltros.Controls.Add(_cboCompTipo);
            flpFiltros.Controls.Add(CrearLabelInline("Estado:"));
            flpFiltros.Controls.Add(_cboCompEstado);
            flpFiltros.Controls.Add(CrearLabelInline("Buscar:"));
            flpFiltros.Controls.Add(_txtCompBuscar);
            flpFiltros.Controls.Add(_btnCompBuscar);

            // The initial text shows all counters at zero. It stays that way until other code in
            // the class rewrites the label.
            _lblCompKpis = new VelreFenLabel
            {
                Name = "lblCompKpis",
                Text = "Total: 0 | Aceptados: 0 | En proceso: 0 | Pendientes/Contingencia: 0 | Rechazados/Errores: 0",
                LabelRole = VelreFenLabelRole.Status,
                AutoSize = true,
                Margin = new Padding(0, 2, 0, 6)
            };

            FlowLayoutPanel flpAcciones = new()
            {
                Dock = DockStyle.Top,
                AutoSize = true,
                AutoSizeMode = AutoSizeMode.GrowAndShrink,
                WrapContents = true,
                BackColor = Color.Transparent,
                Margin = new Padding(0, 0, 0, 6)
            };

            _btnCompTrackId = CrearBoton("Consultar TrackId", VelreFenButtonStyle.Primary, TbTipoBoton.Printer, 175);
            _btnCompTrackId.Name = "btnCompTrackId";
            // Each async lambda awaits its handler, so the UI thread is not blocked while the
            // operation runs. Being an event handler, the lambda is async void.
            _btnCompTrackId.Click += async (_, _) => await ConsultarTrackIdSeleccionadoAsync();

            _btnCompReintentar = CrearBoton("Reintentar envío", VelreFenButtonStyle.Warning, TbTipoBoton.Reenviar, 175);
            _btnCompReintentar.Name = "btnCompReintentar";
            _btnCompReintentar.Click += async (_, _) => await ReintentarComprobanteSeleccionadoAsync();

            _btnCompPdf = CrearBoton("Ver / Imprimir PDF (RDLC)", VelreFenButtonStyle.Primary, TbTipoBoton.ImprimirPDF, 215);
            _btnCompPdf.Name = "btnCompPdf";
            _btnCompPdf.Click += async (_, _) => await AbrirPdfRdlcSeleccionadoAsync();

            _btnCompQrDetalle = CrearBoton("Ver QR / Diagnóstico", VelreFenButtonStyle.Outline, TbTipoBoton.Consultar, 190);
            _btnCompQrDetalle.Name = "btnCompQrDetalle";
            _btnCompQrDetalle.Click += (_, _) => MostrarQrYDiagnosticoComprobante();

            _btnCompExcel = CrearBoton("Exportar Excel", VelreFenButtonStyle.Primary, TbTipoBoton.Excel, 155);
            _btnCompExcel.Name = "btnCompExcel";
            // Export uses the same grid instance assigned further down. The lambda reads the field
            // only when the button is clicked, so by then it is already set.
            _btnCompExcel.Click += (_, _) => ExportarGridAExcel(_dgvComprobantes, "Comprobantes_eCF", "Comprobantes_CentroECF");

            flpAcciones.Controls.AddRange(new Control[]
            {
                _btnCompTrackId,
                _btnCompReintentar,
                _btnCompPdf,
                _btnCompQrDetalle,
                _btnCompExcel
            });

            _dgvComprobantes = CrearGridBase("dgvComprobantes");
            // Selection changes refresh the button states, and a double-click opens the same QR
            // and diagnostic view as the button.
            _dgvComprobantes.SelectionChanged += (_, _) => ActualizarEstadoBotonesComprobante();
            _dgvComprobantes.DoubleClick += (_, _) => MostrarQrYDiagnosticoComprobante();
            // Each column's Name equals its DataPropertyName, so cells can be addressed by the
            // bound property name. Fecha is shown as yyyy-MM-dd. Monto uses N2 with the current
            // culture, right-aligned; for example 1234.5 shows as 1,234.50 under an en-US culture.
            _dgvComprobantes.Columns.AddRange(new DataGridViewColumn[]
            {
                new DataGridViewTextBoxColumn { Name = "Origen", HeaderText = "Origen", DataPropertyName = "Origen", Width = 90 },
                new DataGridViewTextBoxColumn { Name = "NumeroDocumento", HeaderText = "Doc#", DataPropertyName = "NumeroDocumento", Width = 95 },
                new DataGridViewTextBoxColumn { Name = "Fecha", HeaderText = "Fecha", DataPropertyName = "Fecha", Width = 100, DefaultCellStyle = new DataGridViewCellStyle { Format = "yyyy-MM-dd" } },
                new DataGridViewTextBoxColumn { Name = "NCF", HeaderText = "e-NCF", DataPropertyName = "NCF", Width = 120 },
                new DataGridViewTextBoxColumn { Name = "TipoNCF", HeaderText = "Tipo", DataPropertyName = "TipoNCF", Width = 55 },
                new DataGridViewTextBoxColumn { Name = "CedulaRNC", HeaderText = "RNC / Cédula", DataPropertyName = "CedulaRNC", Width = 115 },
                new DataGridViewTextBoxColumn { Name = "NombreContraparte", HeaderText = "Cliente / Suplidor", DataPropertyName = "NombreContraparte", Width = 220 },
                new DataGridViewTextBoxColumn { Name = "Monto", HeaderText = "Monto", DataPropertyName = "Monto", Width = 105, DefaultCellStyle = new DataGridViewCellStyle { Format = "N2", Alignment = DataGridViewContentAlignment.MiddleRight } },
                new DataGridViewTextBoxColumn { Name = "CategoriaEstadoTexto", HeaderText = "Estado", DataPropertyName = "CategoriaEstadoTexto", Width = 155 },
                new DataGridViewTextBoxColumn { Name = "TrackId", HeaderText = "TrackId", DataPropertyName = "TrackId", Width = 155 },
                new DataGridViewTextBoxColumn { Name = "CodigoSeguridad", HeaderText = "Cód. Seguridad", DataPropertyName = "CodigoSeguridad", Width = 105 },
                new DataGridViewTextBoxColumn { Name = "DetalleErrorCola", HeaderText = "Diagnóstico / Cola", DataPropertyName = "DetalleErrorCola", Width = 250 }
            });

            // Rows 0 to 2 match the three AutoSize styles, and the grid goes in row 3, the only
            // Percent row. Moving it would stop it from filling the leftover space.
            panel.Controls.Add(flpFiltros, 0, 0);
            panel.Controls.Add(_lblCompKpis, 0, 1);
            panel.Controls.Add(flpAcciones, 0, 2);
            panel.Controls.Add(_dgvComprobantes, 0, 3);

            // The panel fills the tab, whose 8-pixel padding leaves a margin around all four rows.
            tab.Controls.Add(panel);
            return tab;
        }
    }
}
