/*
 * Builds the "Resumen y checklist" tab of the electronic invoicing center, a three-row layout with
 * four status cards on top, a row of filter controls and buttons, and a checklist grid filling the
 * rest. The card labels, filter controls, buttons and grid are stored in form fields so other
 * parts of the partial class can fill and read them after construction. Each filter control calls
 * AplicarFiltroChecklist on every change, and the navigate button and a grid double-click both go
 * through NavegarCheckSeleccionado.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using ClosedXML.Excel;
using DralaZo;
using DralaZo.Controles;
using DralaZo.Enums;
using DralaZo.Forms;
using MireRio.FacturacionElectronica;

namespace MireRio.FacturacionElectronica
{
    public partial class FormCentroFacturacionElectronica : ERPFromSuperBase
    {
        /// <summary>
        /// Every field assigned here stays null until this method runs, so any code that reads the
        /// card labels, filters or grid must run after the tab has been built.
        /// </summary>
        private TabPage ConstruirTab1Resumen()
        {
            var tab = new TabPage("1. Resumen y checklist")
            {
                Name = "tabResumen",
                Padding = new Padding(8)
            };

            // Row 0 holds the cards, row 1 the filters and row 2 the grid; the single column spans
            // the full width.
            var root = new TableLayoutPanel
            {
                Dock = DockStyle.Fill,
                ColumnCount = 1,
                RowCount = 3,
                BackColor = Color.Transparent
            };
            root.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100));
            root.RowStyles.Add(new RowStyle(SizeType.AutoSize));
            root.RowStyles.Add(new RowStyle(SizeType.AutoSize));
            // The first two rows size to their content, and this 100 percent row gives the grid
            // all the height that remains.
            root.RowStyles.Add(new RowStyle(SizeType.Percent, 100));

            var cards = new TableLayoutPanel
            {
                Dock = DockStyle.Top,
                AutoSize = true,
                AutoSizeMode = AutoSizeMode.GrowAndShrink,
                ColumnCount = 4,
                RowCount = 1,
                BackColor = Color.Transparent,
                Margin = new Padding(0, 0, 0, 8)
            };
            // Four equal 25 percent columns, one per card, so the cards share the width evenly as
            // the form resizes.
            for (int i = 0; i < 4; i++)
            {
                cards.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 25));
            }

            // CrearCardResumen returns the card panel and hands back three labels through out
            // parameters; the preparation card keeps all three, with the second and third used for
            // a count and a notice.
            _cardPrepTecnica = CrearCardResumen(
                "cardPrepTecnica",
                "1. Preparación técnica local",
                out _lblPrepPorcentaje,
                out _lblPrepConteo,
                out _lblPrepAviso);
            // The preparation card's third label gets fixed text here, so nothing needs to set it
            // later.
            _lblPrepAviso.Text = "Indicativo técnico interno; no habilita ni certifica oficialmente ante la DGII.";

            // The remaining three cards discard their third label with out _, so only two labels
            // per card are reachable afterwards.
            _cardCertificacion = CrearCardResumen(
                "cardCertificacion",
                "2. Proceso de certificación",
                out _lblCertAvanceValor,
                out _lblCertModalidadValor,
                out _);

            _cardAutorizacion = CrearCardResumen(
                "cardAutorizacion",
                "3. Autorización oficial DGII",
                out _lblAutEstadoValor,
                out _lblAutDetalleValor,
                out _);

            _cardOperatividad = CrearCardResumen(
                "cardOperatividad",
                "4. Disponibilidad operativa",
                out _lblOpEstadoValor,
                out _lblOpDetalleValor,
                out _);

            // Cards go into columns 0 to 3 of the single row, in the same order as the numbered
            // titles.
            cards.Controls.Add(_cardPrepTecnica, 0, 0);
            cards.Controls.Add(_cardCertificacion, 1, 0);
            cards.Controls.Add(_cardAutorizacion, 2, 0);
            cards.Controls.Add(_cardOperatividad, 3, 0);
            root.Controls.Add(cards, 0, 0);

            // WrapContents lets the filters and buttons flow onto extra lines on narrow windows,
            // and AutoSize lets the auto-sized root row grow to fit them.
            var filtros = new FlowLayoutPanel
            {
                Dock = DockStyle.Top,
                AutoSize = true,
                AutoSizeMode = AutoSizeMode.GrowAndShrink,
                WrapContents = true,
                BackColor = Color.Transparent,
                Margin = new Padding(0, 0, 0, 6)
            };

            filtros.Controls.Add(CrearLabelInline("Categoría:"));
            _cboChecklistCategoria = new VelreFenCombobox
            {
                Name = "cboChecklistCategoria",
                DropDownStyle = ComboBoxStyle.DropDownList,
                Width = 190
            };
            _cboChecklistCategoria.Items.AddRange(new object[]
            {
                "Todas",
                "Información empresarial",
                "Habilitación y certificación",
                "Certificado digital",
                "Configuración DGII",
                "Comprobantes electrónicos",
                "Operatividad"
            });
            // The index is set before the handler is attached, so building the tab does not
            // trigger a filter pass on a grid that does not exist yet.
            _cboChecklistCategoria.SelectedIndex = 0;
            // The category, state, search and incident controls all share AplicarFiltroChecklist,
            // so the filter result depends on their combined values rather than on the one that
            // changed.
            _cboChecklistCategoria.SelectedIndexChanged += (_, _) => AplicarFiltroChecklist();
            filtros.Controls.Add(_cboChecklistCategoria);

            filtros.Controls.Add(CrearLabelInline("Estado:"));
            _cboChecklistEstado = new VelreFenCombobox
            {
                Name = "cboChecklistEstado",
                DropDownStyle = ComboBoxStyle.DropDownList,
                Width = 135
            };
            _cboChecklistEstado.Items.AddRange(new object[]
            {
                "Todos",
                "Correcto",
                "Pendiente",
                "Advertencia",
                "Error",
                "No verificado",
                "No aplica"
            });
            // As with the category box, index 0 is the catch-all entry and is selected before the
            // handler is attached.
            _cboChecklistEstado.SelectedIndex = 0;
            _cboChecklistEstado.SelectedIndexChanged += (_, _) => AplicarFiltroChecklist();
            filtros.Controls.Add(_cboChecklistEstado);

            filtros.Controls.Add(CrearLabelInline("Buscar:"));
            _txtChecklistBuscar = new VelreFenTextBox
            {
                Name = "txtChecklistBuscar",
                Width = 175,
                Margin = new Padding(4, 2, 10, 2)
            };
            // TextChanged fires on each keystroke, so filtering re-runs for every character typed
            // or deleted.
            _txtChecklistBuscar.TextChanged += (_, _) => AplicarFiltroChecklist();
            filtros.Controls.Add(_txtChecklistBuscar);

            _chkSoloIncidencias = new VelreFenCheckBox
            {
                Name = "chkSoloIncidencias",
                Text = "Solo pendientes/errores",
                AutoSize = true,
                Margin = new Padding(4, 6, 12, 4)
            };
            _chkSoloIncidencias.CheckedChanged += (_, _) => AplicarFiltroChecklist();
            filtros.Controls.Add(_chkSoloIncidencias);

            // The last CrearBoton argument is the button width; the Name is set afterwards on the
            // returned control.
            _btnChecklistNavegar = CrearBoton("Configurar / Ir a sección", VelreFenButtonStyle.Base, TbTipoBoton.Configuracion, 195);
            _btnChecklistNavegar.Name = "btnChecklistNavegar";
            _btnChecklistNavegar.Click += (_, _) => NavegarCheckSeleccionado();

            _btnChecklistConfirmar = CrearBoton("Confirmación manual...", VelreFenButtonStyle.Confirmation, TbTipoBoton.Confirmado, 195);
            _btnChecklistConfirmar.Name = "btnConfirmarManual";
            // The manual confirmation dialog is opened from here only; no selection check happens
            // at this point.
            _btnChecklistConfirmar.Click += (_, _) => AbrirDialogoConfirmacionManual();

            _btnChecklistExportar = CrearBoton("Exportar Excel", VelreFenButtonStyle.Base, TbTipoBoton.Exportar, 155);
            _btnChecklistExportar.Name = "btnChecklistExportar";
            // Exports whatever the checklist grid holds at click time, passing two name strings
            // alongside the grid.
            _btnChecklistExportar.Click += (_, _) => ExportarGridAExcel(_dgvChecklist, "Checklist_eCF", "Checklist_CentroECF");

            filtros.Controls.Add(_btnChecklistNavegar);
            filtros.Controls.Add(_btnChecklistConfirmar);
            filtros.Controls.Add(_btnChecklistExportar);
            root.Controls.Add(filtros, 0, 1);

            // Double-clicking a row does the same as the navigate button, so both paths depend on
            // the current selection.
            _dgvChecklist = CrearGridBase("dgvChecklist");
            _dgvChecklist.DoubleClick += (_, _) => NavegarCheckSeleccionado();
            // Each column binds through DataPropertyName to the property of the same name on the
            // bound items, and Name matches it so code can address columns by property name.
            _dgvChecklist.Columns.AddRange(
                new DataGridViewTextBoxColumn
                {
                    Name = "Codigo",
                    HeaderText = "Código",
                    DataPropertyName = "Codigo",
                    Width = 150
                },
                new DataGridViewTextBoxColumn
                {
                    Name = "CategoriaNombre",
                    HeaderText = "Categoría",
                    DataPropertyName = "CategoriaNombre",
                    Width = 170
                },
                new DataGridViewTextBoxColumn
                {
                    Name = "Nombre",
                    HeaderText = "Comprobación",
                    DataPropertyName = "Nombre",
                    Width = 220
                },
                new DataGridViewTextBoxColumn
                {
                    Name = "EstadoTexto",
                    HeaderText = "Estado",
                    DataPropertyName = "EstadoTexto",
                    Width = 110
                },
                new DataGridViewTextBoxColumn
                {
                    Name = "MotivoResultado",
                    HeaderText = "Motivo del resultado",
                    DataPropertyName = "MotivoResultado",
                    Width = 310
                },
                new DataGridViewTextBoxColumn
                {
                    Name = "OrigenInformacion",
                    HeaderText = "Origen",
                    DataPropertyName = "OrigenInformacion",
                    Width = 180
                },
                new DataGridViewTextBoxColumn
                {
                    Name = "AccionRecomendada",
                    HeaderText = "Acción recomendada",
                    DataPropertyName = "AccionRecomendada",
                    Width = 260
                },
                new DataGridViewTextBoxColumn
                {
                    Name = "FechaVerificacion",
                    HeaderText = "Verificado",
                    DataPropertyName = "FechaVerificacion",
                    Width = 135,
                    DefaultCellStyle = new DataGridViewCellStyle { Format = "yyyy-MM-dd HH:mm" }
                },
                new DataGridViewTextBoxColumn
                {
                    Name = "ConfirmadoPor",
                    HeaderText = "Confirmado por",
                    DataPropertyName = "ConfirmadoPor",
                    Width = 120
                },
                new DataGridViewTextBoxColumn
                {
                    Name = "EvidenciaManual",
                    HeaderText = "Evidencia",
                    DataPropertyName = "EvidenciaManual",
                    Width = 200
                });
            // The grid goes into the 100 percent row, so it absorbs all vertical resizing.
            root.Controls.Add(_dgvChecklist, 0, 2);

            tab.Controls.Add(root);
            return tab;
        }
    }
}
