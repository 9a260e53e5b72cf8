/*
 * Shows a company's rental events in a read-only grid for a date range picked with two date
 * pickers. The constructor builds the controls and, outside the designer, creates the
 * business-logic object. On Load the form turns off the inherited edit modes, sets a default
 * range, wires the query button and row coloring, and runs a first query. CargarEventos fetches
 * events for the range from the availability engine, binds them, then hides id columns and
 * relabels the rest. Row colors follow each row's Estado_Id, and the theme override restyles the
 * top panel, title and grid.
 */
using System;
using System.Windows.Forms;
using IxteTro.Alquileres;
using DralaZo.Forms;
using DralaZo.Temas;
using DralaZo.Utilidades;
using DralaZo.Controles;
using DataGridViewExtensions = DralaZo.Utilidades.DataGridViewExtensions;

namespace GalraVio
{
    public class FormAlquileresCalendario : FormPlantillaIndex
    {
        private AlquileresBLL? _alquileresBLL;
        private System.ComponentModel.IContainer? components = null;
        private System.Windows.Forms.Panel pnlTop;
        private System.Windows.Forms.DateTimePicker dtpDesde;
        private System.Windows.Forms.DateTimePicker dtpHasta;
        private DralaZo.Controles.VelreFenButton btnConsultar;
        private DralaZo.Controles.VelreFenLabel lblTitulo;
        private System.Windows.Forms.DataGridView gridCalendario;

        public FormAlquileresCalendario()
        {
            InitializeComponent();
            // At design time the constructor stops here, so _alquileresBLL stays null; only a
            // runtime instance gets the business-logic object.
            if (System.ComponentModel.LicenseManager.UsageMode == System.ComponentModel.LicenseUsageMode.Designtime)
                return;

            _alquileresBLL = new AlquileresBLL();
        }

        private void FormAlquileresCalendario_Load(object? sender, EventArgs e)
        {
            try
            {
                // Turns off the inherited modify, add and cancel modes; the grid itself is also
                // set read-only in InitializeComponent.
                EsModificar = false;
                EsAgregar = false;
                EsAnular = false;

                // The default window runs from 7 days back to 30 days ahead, e.g. opened on 1
                // March (non-leap year) it shows 22 February to 31 March.
                dtpDesde.Value = DateTime.Now.AddDays(-7);
                dtpHasta.Value = DateTime.Now.AddDays(30); // Muestra un mes adelante de entrada

                // The button re-runs the same query with whatever range the pickers hold at that
                // moment.
                btnConsultar.Click += (s, ev) => CargarEventos();
                gridCalendario.CellFormatting += GridCalendario_CellFormatting;

                CargarEventos();
            }
            catch (Exception ex)
            {
                objUtil.MostrarMensajeError("Error al cargar calendario: " + ex.Message, "¡Error Inesperado!", "¡Error!", "FormAlquileresCalendario_Load", 44);
            }
        }

        private void CargarEventos()
        {
            try
            {
                // The start is Desde at midnight, and the end is Hasta's date plus one day minus
                // one second, so events on the last day count; e.g. Hasta 31/03 14:20 gives an end
                // of 31/03 23:59:59.
                var rows = _alquileresBLL.DisponibilidadEngine.ObtenerEventosCalendario(EmpresaId, dtpDesde.Value.Date, dtpHasta.Value.Date.AddDays(1).AddSeconds(-1));
                gridCalendario.DataSource = rows;

                // Columns are generated from the returned rows, so each change checks Contains
                // first and skips a column that is absent instead of throwing.
                if (gridCalendario.Columns.Contains("Alquiler_Id")) gridCalendario.Columns["Alquiler_Id"]!.Visible = false;
                if (gridCalendario.Columns.Contains("Detalle_Id")) gridCalendario.Columns["Detalle_Id"]!.Visible = false;
                if (gridCalendario.Columns.Contains("Producto_Id")) gridCalendario.Columns["Producto_Id"]!.Visible = false;
                if (gridCalendario.Columns.Contains("Unidad_Id")) gridCalendario.Columns["Unidad_Id"]!.Visible = false;

                if (gridCalendario.Columns.Contains("Numero")) { gridCalendario.Columns["Numero"]!.HeaderText = "No. Alquiler"; gridCalendario.Columns["Numero"]!.Width = 110; }
                if (gridCalendario.Columns.Contains("Nombre_Cliente")) { gridCalendario.Columns["Nombre_Cliente"]!.HeaderText = "Cliente"; gridCalendario.Columns["Nombre_Cliente"]!.Width = 190; }
                if (gridCalendario.Columns.Contains("Producto_Descripcion")) { gridCalendario.Columns["Producto_Descripcion"]!.HeaderText = "Bien / Activo"; gridCalendario.Columns["Producto_Descripcion"]!.Width = 200; }
                if (gridCalendario.Columns.Contains("Unidad_Codigo")) { gridCalendario.Columns["Unidad_Codigo"]!.HeaderText = "Unidad / Placa"; gridCalendario.Columns["Unidad_Codigo"]!.Width = 130; }
                // Both date columns use a day-first format with hours and minutes, since rentals
                // start and end at specific times.
                if (gridCalendario.Columns.Contains("Fecha_Inicio")) { gridCalendario.Columns["Fecha_Inicio"]!.HeaderText = "Inicio"; gridCalendario.Columns["Fecha_Inicio"]!.DefaultCellStyle.Format = "dd/MM/yyyy HH:mm"; gridCalendario.Columns["Fecha_Inicio"]!.Width = 130; }
                if (gridCalendario.Columns.Contains("Fecha_Fin")) { gridCalendario.Columns["Fecha_Fin"]!.HeaderText = "Fin / Retorno"; gridCalendario.Columns["Fecha_Fin"]!.DefaultCellStyle.Format = "dd/MM/yyyy HH:mm"; gridCalendario.Columns["Fecha_Fin"]!.Width = 130; }
                if (gridCalendario.Columns.Contains("Estado_Id")) { gridCalendario.Columns["Estado_Id"]!.HeaderText = "Estado"; gridCalendario.Columns["Estado_Id"]!.Width = 110; }
            }
            catch (Exception ex)
            {
                // Any exception from the query or the column setup is shown in an error message
                // instead of propagating out of the click or Load handler.
                objUtil.MostrarMensajeError("Error al consultar eventos: " + ex.Message, "¡Error Inesperado!", "¡Error!", "CargarEventos", 100);
            }
        }

        private void GridCalendario_CellFormatting(object? sender, DataGridViewCellFormattingEventArgs e)
        {
            // Skips header cells (index -1) and any index past the current rows.
            if (e.RowIndex < 0 || e.RowIndex >= gridCalendario.Rows.Count) return;
            var row = gridCalendario.Rows[e.RowIndex];
            // A null cell value becomes an empty string, which matches no branch below, so that
            // row keeps its existing style.
            string estado = row.Cells["Estado_Id"]?.Value?.ToString() ?? "";

            // Colors the whole row rather than the single cell: active or delivered rentals use
            // success colors, reserved or confirmed use primary colors, and returned ones use
            // muted tones.
            if (estado == "En_Alquiler" || estado == "Entregado")
            {
                row.DefaultCellStyle.BackColor = ColorTokens.SuccessSoft;
                row.DefaultCellStyle.ForeColor = ColorTokens.Success;
            }
            else if (estado == "Reservado" || estado == "Confirmado")
            {
                row.DefaultCellStyle.BackColor = ColorTokens.PrimaryLight;
                row.DefaultCellStyle.ForeColor = ColorTokens.Primary;
            }
            else if (estado == "Devuelto")
            {
                row.DefaultCellStyle.BackColor = ColorTokens.SurfaceVariant;
                row.DefaultCellStyle.ForeColor = ColorTokens.TextSecondary;
            }
        }

        /// <summary>
        /// After the base styles, this colors the top panel and the title and applies the grid
        /// theme with 36-pixel headers and 32-pixel rows; the null checks let it run before the
        /// controls exist.
        /// </summary>
        protected override void ApplyThemeStyles()
        {
            base.ApplyThemeStyles();
            if (pnlTop != null) pnlTop.BackColor = ColorTokens.Surface;
            if (lblTitulo != null)
            {
                lblTitulo.ForeColor = ColorTokens.Primary;
                lblTitulo.Font = TypographyTokens.Heading;
            }
            if (gridCalendario != null)
            {
                gridCalendario.ApplyStandardTheme();
                gridCalendario.ColumnHeadersHeight = 36;
                gridCalendario.RowTemplate.Height = 32;
            }
        }

        /// <summary>
        /// Releases the designer's component container before the base form disposes.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Inicializar el diseñador
        /// </summary>
        private void InitializeComponent()
        {
            this.pnlTop = new System.Windows.Forms.Panel();
            this.btnConsultar = new DralaZo.Controles.VelreFenButton();
            this.dtpHasta = new System.Windows.Forms.DateTimePicker();
            this.dtpDesde = new System.Windows.Forms.DateTimePicker();
            this.lblTitulo = new DralaZo.Controles.VelreFenLabel();
            this.gridCalendario = new System.Windows.Forms.DataGridView();
            this.pnTotales.SuspendLayout();
            this.pnBusqSencilla.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cboOficina)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboEstatus)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboCondicion)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtABuscar)).BeginInit();
            this.pnOpcionesBusqueda.SuspendLayout();
            this.pnlTop.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridCalendario)).BeginInit();
            this.SuspendLayout();

            this.pnTotales.BackColor = System.Drawing.Color.FromArgb(225, 232, 242);
            this.pnTotales.Location = new System.Drawing.Point(0, 618);
            this.pnTotales.Size = new System.Drawing.Size(1276, 40);
            this.pnBusqSencilla.BackColor = System.Drawing.Color.FromArgb(225, 232, 242);
            this.pnBusqSencilla.Location = new System.Drawing.Point(326, 56);
            this.pnBusqSencilla.Size = new System.Drawing.Size(950, 45);

            this.chkPorOficina.Location = new System.Drawing.Point(13, 16);
            this.cboOficina.Location = new System.Drawing.Point(28, 45);
            this.label1.Location = new System.Drawing.Point(14, 12);
            this.label1.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.label2.Location = new System.Drawing.Point(43, 119);
            this.label3.Location = new System.Drawing.Point(43, 151);
            this.chkPorCampo.Location = new System.Drawing.Point(13, 260);
            this.cboEstatus.Location = new System.Drawing.Point(28, 212);
            this.chkPorEstatus.Location = new System.Drawing.Point(13, 182);
            this.txtABuscar2.Location = new System.Drawing.Point(109, 331);
            this.txtABuscar2.Size = new System.Drawing.Size(182, 94);
            this.label5.Location = new System.Drawing.Point(34, 331);
            this.cboCondicion.Location = new System.Drawing.Point(109, 292);
            this.label4.Location = new System.Drawing.Point(34, 296);
            this.btnCerrarBusq.Location = new System.Drawing.Point(156, 482);
            this.btnCerrarBusq.Size = new System.Drawing.Size(100, 34);
            this.btnBusqAvanzada.Location = new System.Drawing.Point(50, 482);
            this.btnBusqAvanzada.Size = new System.Drawing.Size(100, 34);
            this.chkNulos.Location = new System.Drawing.Point(13, 437);
            this.txtABuscar.Location = new System.Drawing.Point(95, 9);
            this.txtABuscar.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.btnBuscar.Location = new System.Drawing.Point(497, 7);
            this.btnBuscar.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.btnBuscar.Size = new System.Drawing.Size(124, 36);
            this.lblCantidadRegistro.Location = new System.Drawing.Point(10, 12);
            this.pnOpcionesBusqueda.BackColor = System.Drawing.Color.FromArgb(225, 232, 242);
            this.pnOpcionesBusqueda.Location = new System.Drawing.Point(0, 56);
            this.pnOpcionesBusqueda.Size = new System.Drawing.Size(326, 562);
            this.chkRangoFecha.Location = new System.Drawing.Point(13, 90);
            this.dtpFechaHasta.Location = new System.Drawing.Point(109, 151);
            this.dtpFechaDesde.Location = new System.Drawing.Point(109, 119);

            this.pnlTop.Controls.Add(this.btnConsultar);
            this.pnlTop.Controls.Add(this.dtpHasta);
            this.pnlTop.Controls.Add(this.dtpDesde);
            this.pnlTop.Controls.Add(this.lblTitulo);
            this.pnlTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlTop.Location = new System.Drawing.Point(326, 101);
            this.pnlTop.Name = "pnlTop";
            this.pnlTop.Size = new System.Drawing.Size(950, 68);
            this.pnlTop.TabIndex = 48;

            // btnConsultar
            this.btnConsultar.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnConsultar.BackColor = System.Drawing.Color.Transparent;
            this.btnConsultar.BadgeText = "";
            this.btnConsultar.BorderColor = System.Drawing.Color.Transparent;
            this.btnConsultar.BorderRadius = 4;
            this.btnConsultar.BorderSize = 0;
            this.btnConsultar.Checked = false;
            this.btnConsultar.CheckedBackColor = System.Drawing.Color.Empty;
            this.btnConsultar.CheckedForeColor = System.Drawing.Color.Empty;
            this.btnConsultar.DescriptionColor = System.Drawing.Color.Empty;
            this.btnConsultar.DescriptionFont = new System.Drawing.Font("Segoe UI Variable Text", 8.5F);
            this.btnConsultar.DescriptionText = "";
            this.btnConsultar.EnableRipple = true;
            this.btnConsultar.EstiloBoton = DralaZo.Enums.VelreFenButtonStyle.Primary;
            this.btnConsultar.FiltroEstatico = null;
            this.btnConsultar.Font = new System.Drawing.Font("Segoe UI Variable Display", 10.5F, System.Drawing.FontStyle.Bold);
            this.btnConsultar.ForeColor = System.Drawing.Color.FromArgb(255, 255, 255);
            this.btnConsultar.IconAlignment = DralaZo.Controles.ButtonIconAlignment.Left;
            this.btnConsultar.IconChar = "ri-search-line";
            this.btnConsultar.IconColor = System.Drawing.Color.FromArgb(255, 255, 255);
            this.btnConsultar.IconSize = 16;
            this.btnConsultar.IsLoading = false;
            this.btnConsultar.IsToggle = false;
            this.btnConsultar.Location = new System.Drawing.Point(682, 17);
            this.btnConsultar.Name = "btnConsultar";
            this.btnConsultar.RippleColor = System.Drawing.Color.FromArgb(80, 255, 255, 255);
            this.btnConsultar.Size = new System.Drawing.Size(120, 34);
            this.btnConsultar.TabIndex = 0;
            this.btnConsultar.Text = "Consultar";
            this.btnConsultar.TipoBoton = DralaZo.Enums.TbTipoBoton.Hyperlink;
            this.btnConsultar.UseVisualStyleBackColor = false;

            // dtpHasta
            this.dtpHasta.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtpHasta.Location = new System.Drawing.Point(542, 20);
            this.dtpHasta.Name = "dtpHasta";
            this.dtpHasta.Size = new System.Drawing.Size(120, 25);
            this.dtpHasta.TabIndex = 1;

            // dtpDesde
            this.dtpDesde.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtpDesde.Location = new System.Drawing.Point(402, 20);
            this.dtpDesde.Name = "dtpDesde";
            this.dtpDesde.Size = new System.Drawing.Size(120, 25);
            this.dtpDesde.TabIndex = 2;

            // lblTitulo
            this.lblTitulo.AutoSize = true;
            this.lblTitulo.BackColor = System.Drawing.Color.Transparent;
            this.lblTitulo.CampoData = "";
            this.lblTitulo.DSData = null;
            this.lblTitulo.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Bold);
            this.lblTitulo.ForeColor = System.Drawing.Color.FromArgb(15, 25, 40);
            this.lblTitulo.Location = new System.Drawing.Point(15, 20);
            this.lblTitulo.Name = "lblTitulo";
            this.lblTitulo.NombreTabla = "";
            this.lblTitulo.Size = new System.Drawing.Size(381, 21);
            this.lblTitulo.TabIndex = 3;
            this.lblTitulo.Text = "CALENDARIO DE DISPONIBILIDAD Y OCUPACIÓN";
            this.lblTitulo.ValorPorDefecto = "";

            // gridCalendario
            this.gridCalendario.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridCalendario.Location = new System.Drawing.Point(326, 169);
            this.gridCalendario.Name = "gridCalendario";
            this.gridCalendario.ReadOnly = true;
            this.gridCalendario.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.gridCalendario.Size = new System.Drawing.Size(950, 449);
            this.gridCalendario.TabIndex = 47;

            // FormAlquileresCalendario
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 17F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Font = new System.Drawing.Font("Segoe UI", 9.75F);
            this.BackColor = System.Drawing.Color.FromArgb(240, 243, 248);
            this.ClientSize = new System.Drawing.Size(1276, 680);
            this.Controls.Add(this.gridCalendario);
            this.Controls.Add(this.pnlTop);
            this.DataGridConsulta = this.gridCalendario;
            this.Font = new System.Drawing.Font("Segoe UI", 9.75F);
            this.ForeColor = System.Drawing.Color.FromArgb(15, 25, 40);
            this.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.Name = "FormAlquileresCalendario";
            this.objUtil = new DralaZo.Utilidades.ERPUtils
            {
                EMPRESA_EMAIL = "",
                EMPRESA_NOMBRE = "",
                EMPRESA_OFICINA = "",
                EMPRESA_TELEFONO = null,
                FORM_NAME = "",
                MENSAJE = "",
                NOMBRE_USUARIO = "",
                ObjEncriptador = null,
                TITULO_MENSAJE = ""
            };
            this.Text = "CALENDARIO DE ALQUILERES Y DISPONIBILIDAD";
            this.Load += new System.EventHandler(this.FormAlquileresCalendario_Load);

            this.Controls.SetChildIndex(this.pnTotales, 0);
            this.Controls.SetChildIndex(this.pnOpcionesBusqueda, 0);
            this.Controls.SetChildIndex(this.pnBusqSencilla, 0);
            this.Controls.SetChildIndex(this.pnlTop, 0);
            this.Controls.SetChildIndex(this.gridCalendario, 0);

            this.pnTotales.ResumeLayout(false);
            this.pnTotales.PerformLayout();
            this.pnBusqSencilla.ResumeLayout(false);
            this.pnBusqSencilla.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cboOficina)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboEstatus)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboCondicion)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtABuscar)).EndInit();
            this.pnOpcionesBusqueda.ResumeLayout(false);
            this.pnOpcionesBusqueda.PerformLayout();
            this.pnlTop.ResumeLayout(false);
            this.pnlTop.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridCalendario)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
