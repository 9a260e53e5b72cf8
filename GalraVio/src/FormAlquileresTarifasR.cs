/*
 * Edits one rental rate record in TALQUILERES_TARIFAS: a product, a period type, a price, a
 * deposit, two late penalties and an active flag. On load the form fills the period list and wires
 * the product search button. When an existing id is given, it reads that rate through
 * AlquileresBLL into the controls. BuscarProducto lets the user pick an active product of the
 * current company and stores its id in _productoId, which Grabar requires before it runs either an
 * UPDATE keyed by _tarifaId and company or an INSERT with a fresh id. GrabarDatos closes the form
 * with OK when Grabar succeeds.
 */
using System;
using System.Data;
using System.Drawing;
using System.Threading.Tasks;
using System.Windows.Forms;
using DralaZo.Controles;
using DralaZo.Enums;
using DralaZo.Forms;
using DralaZo.Temas;
using DralaZo.Utilidades;
using IxteTro.Alquileres;
using Microsoft.Data.SqlClient;

namespace GalraVio
{
    /// <summary>
    /// Registration form for a single rate; it inherits company, user, database and message helpers
    /// from ERPFormRegistro.
    /// </summary>
    public class FormAlquileresTarifasR : ERPFormRegistro
    {
        /// <summary>
        /// Business-layer object used for two things: reading one rate's detail and getting the
        /// next rate id before an insert.
        /// </summary>
        private readonly AlquileresBLL _alquileresBLL;
        /// <summary>
        /// Id of the rate being edited; it is set only in Load, and while it stays 0 Grabar takes
        /// the insert path.
        /// </summary>
        private int _tarifaId;
        /// <summary>
        /// Product the rate belongs to, set by CargarDatosExistentes or BuscarProducto; the product
        /// text box is read-only, so these are the only ways it changes, and Grabar refuses to save
        /// while it is 0 or less.
        /// </summary>
        private int _productoId;

        private System.ComponentModel.IContainer components;

        private VelreFenLabel lblProducto;
        private VelreFenTextBox txtProductoDesc;
        private VelreFenButton btnBuscarProducto;

        private VelreFenLabel lblTipoPeriodo;
        private VelreFenCombobox cboTipoPeriodo;

        private VelreFenLabel lblPrecio;
        private VelreFenTextBox txtPrecio;

        private VelreFenLabel lblDeposito;
        private VelreFenTextBox txtDeposito;

        private VelreFenLabel lblPenalidadDia;
        private VelreFenTextBox txtPenalidadDia;

        private VelreFenLabel lblPenalidadHora;
        private VelreFenTextBox txtPenalidadHora;

        private VelreFenCheckBox chkActivo;

        public FormAlquileresTarifasR()
        {
            // Creates the controls and hooks the Load handler, so all setup that needs the
            // base-form state runs later in FormAlquileresTarifasR_Load.
            InitializeComponent();
            _alquileresBLL = new AlquileresBLL(null);
        }

        private void FormAlquileresTarifasR_Load(object? sender, EventArgs e)
        {
            try
            {
                // Sets the inherited key-column and table names to the same Tarifa_Id and
                // TALQUILERES_TARIFAS that Grabar writes.
                NombreCampoID = "Tarifa_Id";
                TablaEncabezado = "TALQUILERES_TARIFAS";

                // The list is cleared and refilled with exactly five fixed strings;
                // CargarDatosExistentes can select only a stored value that equals one of them,
                // and Grabar saves the selected text.
                cboTipoPeriodo.Items.Clear();
                cboTipoPeriodo.Items.AddRange(new object[] { "Hora", "Dia", "Semana", "Mes", "Evento" });
                // Index 1 selects "Dia", which stays selected for new rates and whenever a stored
                // period does not match any item.
                cboTipoPeriodo.SelectedIndex = 1; // Dia

                // The click handler is attached here rather than in the designer code, so each
                // Load run adds one subscription.
                btnBuscarProducto.Click += (s, ev) =>
                {
                    BuscarProducto();
                };

                // A record is loaded only when the form is not new and VALOR_ID parses to a
                // positive int; for example, "15" loads rate 15, while "" or "0" leaves the form
                // blank with _tarifaId at 0.
                if (!esNuevo && int.TryParse(VALOR_ID, out int tId) && tId > 0)
                {
                    _tarifaId = tId;
                    CargarDatosExistentes(_tarifaId);
                }
            }
            catch (Exception ex)
            {
                // Any setup failure is reported in a message box and the form stays open in
                // whatever state it reached.
                objUtil.MostrarMensajeError("Error al iniciar formulario de tarifa: " + ex.Message,
                    "¡Error Inesperado!", "¡Error!", nameof(FormAlquileresTarifasR_Load));
            }
        }

        /// <summary>
        /// Copies the first row of ObtenerTarifaDetalle for this company and id into the controls;
        /// a null or empty table leaves every control at its default, and errors only show a
        /// message.
        /// </summary>
        private void CargarDatosExistentes(int tarifaId)
        {
            try
            {
                DataTable dt = _alquileresBLL.ObtenerTarifaDetalle(EmpresaId, tarifaId);
                if (dt != null && dt.Rows.Count > 0)
                {
                    DataRow row = dt.Rows[0];
                    // A missing Producto_Id yields 0, which later makes Grabar reject the save
                    // until a product is picked.
                    _productoId = objUtil.GetAsInt("Producto_Id", row, 0);
                    string prodNom = objUtil.GetAsString("Nombre_Corto", row, "");
                    // Shows the short product name, falling back to ProdDescripcion when the short
                    // name is empty.
                    if (string.IsNullOrEmpty(prodNom))
                    {
                        prodNom = objUtil.GetAsString("ProdDescripcion", row, "");
                    }
                    txtProductoDesc.Text = prodNom;

                    string tipo = objUtil.GetAsString("Tipo_Periodo", row, "");
                    // Matching is exact against the five items, so a value such as "dia" or
                    // "Anual" keeps the "Dia" default.
                    if (!string.IsNullOrEmpty(tipo) && cboTipoPeriodo.Items.Contains(tipo))
                    {
                        cboTipoPeriodo.SelectedItem = tipo;
                    }

                    // Amounts are shown with N2 formatting, for example 1500 as "1,500.00" under a
                    // culture using commas for groups; Grabar parses them back with the same
                    // culture.
                    txtPrecio.Text = objUtil.GetAsDecimal("Precio", row, 0m).ToString("N2");
                    txtDeposito.Text = objUtil.GetAsDecimal("Deposito_Requerido", row, 0m).ToString("N2");
                    txtPenalidadDia.Text = objUtil.GetAsDecimal("Penalidad_Por_Dia_Retraso", row, 0m).ToString("N2");
                    txtPenalidadHora.Text = objUtil.GetAsDecimal("Penalidad_Por_Hora_Retraso", row, 0m).ToString("N2");
                    // DBNull is tested first because Convert.ToBoolean throws on DBNull; a null
                    // value therefore shows as unchecked.
                    chkActivo.Checked = row["EsActivo"] != DBNull.Value && Convert.ToBoolean(row["EsActivo"]);
                }
            }
            catch (Exception ex)
            {
                objUtil.MostrarMensajeError("Error al cargar tarifa existente: " + ex.Message,
                    "¡Error Inesperado!", "¡Error!", nameof(CargarDatosExistentes));
            }
        }

        /// <summary>
        /// Opens the generic search dialog over products; a confirmed choice replaces the product
        /// id, its name and the price.
        /// </summary>
        private void BuscarProducto()
        {
            try
            {
                // The using block disposes the dialog once the selected row has been read.
                using (var frmBusqueda = new ERPFormBusquedaGeneral())
                {
                    frmBusqueda.titulo = "SELECCIONAR PRODUCTO PARA TARIFA";
                    frmBusqueda.TablaOVista = "TCLASIFICADOR_PRODUCTOS";
                    frmBusqueda.columnas = new MyColumna[] {
                        new MyColumna { HeaderText = "ID", NombreCampo = "Producto_Id", Ancho = 70 },
                        new MyColumna { HeaderText = "Descripción", NombreCampo = "Nombre_Corto", Ancho = 260 },
                        new MyColumna { HeaderText = "Código Barra", NombreCampo = "Codigo_Barra", Ancho = 130 },
                        new MyColumna { HeaderText = "Precio Regular", NombreCampo = "Precio_Regular", Ancho = 110 }
                    };
                    // Limits results to active products of the current company; the condition
                    // below matches the typed text, passed as @aBuscar, against name, barcode or
                    // description.
                    frmBusqueda.FiltroEstatico = $"EsActivo = 1 AND Empresa_Id = {EmpresaId}";
                    frmBusqueda.CondicionABuscar = "Nombre_Corto LIKE '%' + @aBuscar + '%' OR Codigo_Barra LIKE '%' + @aBuscar + '%' OR Descripcion LIKE '%' + @aBuscar + '%'";
                    frmBusqueda.DefaultColumnaBusqueda = "Nombre_Corto";

                    // Cancelling, or confirming without a row, leaves the previous product and
                    // price untouched.
                    if (frmBusqueda.ShowDialog() == DialogResult.OK && frmBusqueda.FilaSelecionada != null)
                    {
                        DataRow row = frmBusqueda.FilaSelecionada;
                        _productoId = objUtil.GetAsInt("Producto_Id", row, 0);
                        string prodName = objUtil.GetAsString("Nombre_Corto", row, "");
                        if (string.IsNullOrEmpty(prodName))
                        {
                            prodName = objUtil.GetAsString("Descripcion", row, "");
                        }
                        txtProductoDesc.Text = prodName;
                        // The price is overwritten with the product's regular price on every pick,
                        // including when editing, so any price typed earlier is replaced.
                        txtPrecio.Text = objUtil.GetAsDecimal("Precio_Regular", row, 0m).ToString("N2");
                    }
                }
            }
            catch (Exception ex)
            {
                objUtil.MostrarMensajeError("Error al seleccionar producto: " + ex.Message,
                    "¡Error Inesperado!", "¡Error!", nameof(BuscarProducto));
            }
        }

        /// <summary>
        /// Returns true only after the SQL call completes; it returns false on a missing product or
        /// on any exception, after showing a message in both cases.
        /// </summary>
        public bool Grabar()
        {
            if (_productoId <= 0)
            {
                objUtil.MostrarMensajeAdvertencia("Debe seleccionar un producto.", "¡Advertencia!", "Información del sistema", null);
                return false;
            }

            try
            {
                // Text that does not parse is saved as 0; for example, "abc" stores 0.00, while
                // "1,500.00" parses to 1500.
                decimal precio = decimal.TryParse(txtPrecio.Text, out decimal prPrecio) ? prPrecio : 0m;
                decimal deposito = decimal.TryParse(txtDeposito.Text, out decimal prDep) ? prDep : 0m;
                decimal penDia = decimal.TryParse(txtPenalidadDia.Text, out decimal prPD) ? prPD : 0m;
                decimal penHora = decimal.TryParse(txtPenalidadHora.Text, out decimal prPH) ? prPH : 0m;

                string desc = txtProductoDesc.Text.Trim();
                // The product name serves as the description; if it is blank, the period is used
                // instead, for example "Tarifa Dia".
                if (string.IsNullOrEmpty(desc))
                {
                    desc = $"Tarifa {cboTipoPeriodo.SelectedItem}";
                }

                // An update runs only for an existing form with a known id; a non-new form whose
                // VALOR_ID did not parse falls through to the insert.
                if (!esNuevo && _tarifaId > 0)
                {
                    // The WHERE clause also matches Empresa_Id, so only a row of the current
                    // company can be changed.
                    string updateSql = @"
                        UPDATE dbo.TALQUILERES_TARIFAS SET
                            Producto_Id = @Producto_Id,
                            Descripcion = @Descripcion,
                            Tipo_Periodo = @Tipo_Periodo,
                            Precio = @Precio,
                            Deposito_Requerido = @Deposito_Requerido,
                            Penalidad_Por_Dia_Retraso = @Penalidad_Por_Dia_Retraso,
                            Penalidad_Por_Hora_Retraso = @Penalidad_Por_Hora_Retraso,
                            EsActivo = @EsActivo,
                            Modificado_Por = @Usuario,
                            Fecha_Modificado = GETDATE()
                        WHERE Tarifa_Id = @Tarifa_Id AND Empresa_Id = @Empresa_Id";

                    var parametros = new System.Collections.Generic.List<SqlParameter>
                    {
                        new SqlParameter("@Tarifa_Id", _tarifaId),
                        new SqlParameter("@Empresa_Id", EmpresaId),
                        new SqlParameter("@Producto_Id", _productoId),
                        new SqlParameter("@Descripcion", desc),
                        new SqlParameter("@Tipo_Periodo", cboTipoPeriodo.SelectedItem?.ToString() ?? "Dia"),
                        new SqlParameter("@Precio", precio),
                        new SqlParameter("@Deposito_Requerido", deposito),
                        new SqlParameter("@Penalidad_Por_Dia_Retraso", penDia),
                        new SqlParameter("@Penalidad_Por_Hora_Retraso", penHora),
                        new SqlParameter("@EsActivo", chkActivo.Checked),
                        new SqlParameter("@Usuario", NombreUsuario)
                    };

                    objDB.EjecutarSQL(updateSql, parametros);
                    objUtil.MostrarMensajeInformacion("Tarifa actualizada exitosamente.", "", "Información del sistema");
                    return true;
                }
                else
                {
                    // The id is fetched just before the insert; Duracion_Minima is written as a
                    // fixed 1 inside the SQL rather than taken from a control.
                    int nuevoId = _alquileresBLL.ObtenerSiguienteTarifaId(EmpresaId);
                    string insertSql = @"
                        INSERT INTO dbo.TALQUILERES_TARIFAS (
                            Tarifa_Id, Empresa_Id, Producto_Id, Descripcion, Tipo_Periodo, Duracion_Minima,
                            Precio, Deposito_Requerido, Penalidad_Por_Dia_Retraso, Penalidad_Por_Hora_Retraso, EsActivo, Adicionado_Por, Fecha_Adicionado
                        ) VALUES (
                            @Tarifa_Id, @Empresa_Id, @Producto_Id, @Descripcion, @Tipo_Periodo, 1,
                            @Precio, @Deposito_Requerido, @Penalidad_Por_Dia_Retraso, @Penalidad_Por_Hora_Retraso, @EsActivo, @Usuario, GETDATE()
                        )";

                    var parametros = new System.Collections.Generic.List<SqlParameter>
                    {
                        new SqlParameter("@Tarifa_Id", nuevoId),
                        new SqlParameter("@Empresa_Id", EmpresaId),
                        new SqlParameter("@Producto_Id", _productoId),
                        new SqlParameter("@Descripcion", desc),
                        new SqlParameter("@Tipo_Periodo", cboTipoPeriodo.SelectedItem?.ToString() ?? "Dia"),
                        new SqlParameter("@Precio", precio),
                        new SqlParameter("@Deposito_Requerido", deposito),
                        new SqlParameter("@Penalidad_Por_Dia_Retraso", penDia),
                        new SqlParameter("@Penalidad_Por_Hora_Retraso", penHora),
                        new SqlParameter("@EsActivo", chkActivo.Checked),
                        new SqlParameter("@Usuario", NombreUsuario)
                    };

                    objDB.EjecutarSQL(insertSql, parametros);
                    objUtil.MostrarMensajeInformacion("Tarifa guardada exitosamente.", "", "Información del sistema");
                    return true;
                }
            }
            catch (Exception ex)
            {
                objUtil.MostrarMensajeError("Error al guardar tarifa: " + ex.Message,
                    "¡Error Inesperado!", "¡Error!", nameof(Grabar));
                return false;
            }
        }

        /// <summary>
        /// Runs the synchronous Grabar; on success it sets DialogResult to OK, closes the form and
        /// returns 1, otherwise it returns 0 and the form stays open for corrections.
        /// </summary>
        public override async Task<int> GrabarDatos()
        {
            if (Grabar())
            {
                DialogResult = DialogResult.OK;
                Close();
                return 1;
            }
            return 0;
        }

        /// <summary>
        /// Applies the base theme first, then gives each input the surface and primary-text colors;
        /// the null checks let this run before the controls exist.
        /// </summary>
        protected override void ApplyThemeStyles()
        {
            base.ApplyThemeStyles();
            Color surface = ColorTokens.Surface;
            Color onSurface = ColorTokens.TextPrimary;

            if (txtProductoDesc != null)
            {
                txtProductoDesc.BackColor = surface;
                txtProductoDesc.ForeColor = onSurface;
            }
            if (txtPrecio != null)
            {
                txtPrecio.BackColor = surface;
                txtPrecio.ForeColor = onSurface;
            }
            if (txtDeposito != null)
            {
                txtDeposito.BackColor = surface;
                txtDeposito.ForeColor = onSurface;
            }
            if (txtPenalidadDia != null)
            {
                txtPenalidadDia.BackColor = surface;
                txtPenalidadDia.ForeColor = onSurface;
            }
            if (txtPenalidadHora != null)
            {
                txtPenalidadHora.BackColor = surface;
                txtPenalidadHora.ForeColor = onSurface;
            }
            if (cboTipoPeriodo != null)
            {
                cboTipoPeriodo.BackColor = surface;
                cboTipoPeriodo.ForeColor = onSurface;
            }
        }

        /// <summary>
        /// Disposes the designer container when disposing, then lets the base form release its own
        /// resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
                components.Dispose();
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds and positions the controls; chkActivo starts checked, so new rates default to
        /// active, and the Load handler is hooked at the end.
        /// </summary>
        private void InitializeComponent()
        {
            lblProducto = new DralaZo.Controles.VelreFenLabel();
            txtProductoDesc = new DralaZo.Controles.VelreFenTextBox();
            btnBuscarProducto = new DralaZo.Controles.VelreFenButton();
            lblTipoPeriodo = new DralaZo.Controles.VelreFenLabel();
            cboTipoPeriodo = new DralaZo.Controles.VelreFenCombobox();
            lblPrecio = new DralaZo.Controles.VelreFenLabel();
            txtPrecio = new DralaZo.Controles.VelreFenTextBox();
            lblDeposito = new DralaZo.Controles.VelreFenLabel();
            txtDeposito = new DralaZo.Controles.VelreFenTextBox();
            lblPenalidadDia = new DralaZo.Controles.VelreFenLabel();
            txtPenalidadDia = new DralaZo.Controles.VelreFenTextBox();
            lblPenalidadHora = new DralaZo.Controles.VelreFenLabel();
            txtPenalidadHora = new DralaZo.Controles.VelreFenTextBox();
            chkActivo = new DralaZo.Controles.VelreFenCheckBox();
            SuspendLayout();
            //
            // lblProducto
            //
            lblProducto.Location = new Point(30, 25);
            lblProducto.Text = "Producto:";
            lblProducto.AutoSize = true;
            //
            // txtProductoDesc
            //
            txtProductoDesc.Location = new Point(30, 45);
            txtProductoDesc.ReadOnly = true;
            txtProductoDesc.Size = new Size(290, 23);
            //
            // btnBuscarProducto
            //
            btnBuscarProducto.BorderRadius = 4;
            btnBuscarProducto.EstiloBoton = VelreFenButtonStyle.SecondaryOutline;
            btnBuscarProducto.IconChar = "ri-search-line";
            btnBuscarProducto.IconSize = 16;
            btnBuscarProducto.Location = new Point(330, 43);
            btnBuscarProducto.Size = new Size(40, 25);
            btnBuscarProducto.Text = "";
            //
            // lblTipoPeriodo
            //
            lblTipoPeriodo.Location = new Point(30, 85);
            lblTipoPeriodo.Text = "Tipo de Período / Modalidad:";
            lblTipoPeriodo.AutoSize = true;
            //
            // cboTipoPeriodo
            //
            cboTipoPeriodo.Location = new Point(30, 105);
            cboTipoPeriodo.Size = new Size(160, 23);
            //
            // lblPrecio
            //
            lblPrecio.Location = new Point(210, 85);
            lblPrecio.Text = "Precio / Tarifa (RD$):";
            lblPrecio.AutoSize = true;
            //
            // txtPrecio
            //
            txtPrecio.Location = new Point(210, 105);
            txtPrecio.Size = new Size(160, 23);
            //
            // lblDeposito
            //
            lblDeposito.Location = new Point(30, 145);
            lblDeposito.Text = "Depósito en Garantía (RD$):";
            lblDeposito.AutoSize = true;
            //
            // txtDeposito
            //
            txtDeposito.Location = new Point(30, 165);
            txtDeposito.Size = new Size(160, 23);
            //
            // lblPenalidadDia
            //
            lblPenalidadDia.Location = new Point(210, 145);
            lblPenalidadDia.Text = "Penalidad Día Retraso:";
            lblPenalidadDia.AutoSize = true;
            //
            // txtPenalidadDia
            //
            txtPenalidadDia.Location = new Point(210, 165);
            txtPenalidadDia.Size = new Size(160, 23);
            //
            // lblPenalidadHora
            //
            lblPenalidadHora.Location = new Point(30, 205);
            lblPenalidadHora.Text = "Penalidad Hora Retraso:";
            lblPenalidadHora.AutoSize = true;
            //
            // txtPenalidadHora
            //
            txtPenalidadHora.Location = new Point(30, 225);
            txtPenalidadHora.Size = new Size(160, 23);
            //
            // chkActivo
            //
            chkActivo.Checked = true;
            chkActivo.CheckState = CheckState.Checked;
            chkActivo.Location = new Point(30, 270);
            chkActivo.Text = "Tarifa Activa";
            chkActivo.AutoSize = true;
            //
            // FormAlquileresTarifasR
            //
            AutoScaleDimensions = new SizeF(7F, 17F);
            AutoScaleMode = AutoScaleMode.Font;
            Font = new Font("Segoe UI", 9.75F);
            BackColor = Color.FromArgb(240, 243, 248);
            ClientSize = new Size(420, 330);
            Controls.Add(chkActivo);
            Controls.Add(txtPenalidadHora);
            Controls.Add(lblPenalidadHora);
            Controls.Add(txtPenalidadDia);
            Controls.Add(lblPenalidadDia);
            Controls.Add(txtDeposito);
            Controls.Add(lblDeposito);
            Controls.Add(txtPrecio);
            Controls.Add(lblPrecio);
            Controls.Add(cboTipoPeriodo);
            Controls.Add(lblTipoPeriodo);
            Controls.Add(btnBuscarProducto);
            Controls.Add(txtProductoDesc);
            Controls.Add(lblProducto);
            Name = "FormAlquileresTarifasR";
            Text = "CONFIGURACIÓN DE TARIFA";
            Load += FormAlquileresTarifasR_Load;
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
