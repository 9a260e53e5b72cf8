/*
 * Records a repair expense linked to a workshop reception and fills the concept, reference, amount
 * and product id from a chosen product. The caller sets TallerRecepcionId before the form loads,
 * and Load copies it into the read-only box and the header. A product can be picked in two ways:
 * the search button or F2 opens a product search dialog, and Enter on the reference field first
 * tries a direct lookup by code. Both paths end in CargarProductoSeleccionado. Before saving,
 * GrabarDatos asks the business layer whether the reception still allows expense changes.
 */
using System;
using System.Data;
using System.Windows.Forms;
using DralaZo.Enums;
using DralaZo.Forms;
using DralaZo.Temas;

namespace TallerRep
{
    public partial class FormTallerGastosR : ERPFormRegistro
    {
        /// <summary>
        /// Created on first use with the form's objDB by either BuscarProductoPorCodigo or
        /// GrabarDatos, then reused by both.
        /// </summary>
        private IxteTro.TallerBLL _tallerBLL;

        // Propiedad para recibir el ID de recepción desde el formulario padre
        public string TallerRecepcionId { get; set; }

        public FormTallerGastosR()
        {
            InitializeComponent();
            // Runs after InitializeComponent so the controls it styles already exist; Load applies
            // the theme again.
            ApplyThemeStyles();
        }

        private void FormTallerGastosR_Load(object sender, EventArgs e)
        {
            // Asignar el ID recibido en el TextBox
            txtTallerRecepcionid.Text = this.TallerRecepcionId;

            // Vincular el ID de recepción al encabezado
            if (!string.IsNullOrEmpty(TallerRecepcionId))
            {
                // The header is written only when an id was received; the text box is still
                // assigned even when the id is null or empty.
                this.SetValorEncabezado("Taller_Recepcion_id", this.TallerRecepcionId);
            }

            this.ApplyThemeStyles();
        }

        protected override void ApplyThemeStyles()
        {
            // The base styles run first so the form-specific colours set below override them.
            base.ApplyThemeStyles();

            this.BackColor = ThemeManager.Background;
            this.ForeColor = ThemeManager.TextPrimary;

            if (pnBotones != null)
            {
                pnBotones.BackColor = ThemeManager.Surface;
                pnBotones.ForeColor = ThemeManager.TextPrimary;
            }

            if (lblNombreUsuario != null)
            {
                lblNombreUsuario.ForeColor = ThemeManager.TextSecondary;
            }

            if (txtGastoId != null)
            {
                txtGastoId.BackColor = ThemeManager.SurfaceSecondary;
                txtGastoId.ForeColor = ThemeManager.Primary;
            }

            if (txtTallerRecepcionid != null)
            {
                txtTallerRecepcionid.BackColor = ThemeManager.SurfaceSecondary;
                txtTallerRecepcionid.ForeColor = ThemeManager.Primary;
            }

            if (btnBuscarProducto != null)
            {
                // Forces the Secondary style regardless of what the designer or base styling set.
                btnBuscarProducto.EstiloBoton = VelreFenButtonStyle.Secondary;
            }
        }

        // clic en la lupa
        private void btnBuscarProducto_Click(object sender, EventArgs e)
        {
            // The trimmed concept text becomes the initial search text in the dialog.
            AbrirBuscadorConTexto(txtConcepto.Text.Trim());
        }

        // F2 dentro del campo concepto
        private void txtConcepto_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.F2)
            {
                // SuppressKeyPress keeps F2 from also reaching the text box as input.
                e.SuppressKeyPress = true;
                btnBuscarProducto_Click(btnBuscarProducto, EventArgs.Empty);
            }
        }

        // Enter en referencia
        private void txtReferenciaDoc_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                e.SuppressKeyPress = true;

                // Enter on an empty reference is swallowed and nothing else happens.
                string codigo = txtReferenciaDoc.Text.Trim();

                if (!string.IsNullOrEmpty(codigo))
                {
                    BuscarProductoPorCodigo(codigo);
                    return;
                }
            }
            else if (e.KeyCode == Keys.F2)
            {
                e.SuppressKeyPress = true;
                btnBuscarProducto_Click(btnBuscarProducto, EventArgs.Empty);
            }
        }

        // F2 en cualquier parte del formulario
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            // Returning true marks F2 as handled, so the base form and the focused control do not
            // process it further.
            if (keyData == Keys.F2)
            {
                btnBuscarProducto_Click(btnBuscarProducto, EventArgs.Empty);
                return true;
            }

            return base.ProcessCmdKey(ref msg, keyData);
        }

        private void BuscarProductoPorCodigo(string codigo)
        {
            try
            {
                if (_tallerBLL == null)
                    _tallerBLL = new IxteTro.TallerBLL(objDB);

                // Only exactly one row counts as a match. Null, zero or several rows open the
                // search dialog preloaded with the code. For example, a code matching three
                // products shows the dialog filtered by that code.
                DataTable dt = _tallerBLL.BuscarProductoParaGasto(EmpresaId, codigo);

                if (dt != null && dt.Rows.Count == 1)
                {
                    CargarProductoSeleccionado(dt.Rows[0]);
                }
                else
                {
                    AbrirBuscadorConTexto(codigo);
                }
            }
            catch (Exception ex)
            {
                // Lookup failures are shown to the user rather than rethrown, so the key handler
                // finishes normally.
                objUtil.MostrarMensajeError(
                    "Error al consultar producto: " + ex.Message,
                    "¡Error Inesperado!",
                    "¡Error!",
                    "BuscarProductoPorCodigo",
                    132
                );
            }
        }

        private void AbrirBuscadorConTexto(string texto)
        {
            FormPlantillaIndex frmBusqueda = null;

            try
            {
                // The search form is created by reflection from the MireRio assembly and cast to
                // FormPlantillaIndex. If loading or casting fails, the catch block below handles
                // it.
                frmBusqueda = (FormPlantillaIndex)Activator.CreateInstance(
                    "MireRio",
                    "MireRio.FormProductos"
                ).Unwrap();

                frmBusqueda.EmpresaId = this.EmpresaId;
                // Limits the search to active products of the current company.
                frmBusqueda.FiltroEstatico = $"EsActivo = 1 And Empresa_Id = {this.EmpresaId}";
                frmBusqueda.EsAgregar = false;
                frmBusqueda.EsModificar = false;
                frmBusqueda.esBusqueda = true;
                frmBusqueda.EnEjecusion = true;
                frmBusqueda.textoABuscar = texto ?? "";

                // Modal call. When the dialog closes, a null filaSelecionada means the user chose
                // nothing and the fields stay as they were.
                frmBusqueda.ShowDialog();

                if (frmBusqueda.filaSelecionada != null)
                {
                    CargarProductoSeleccionado(frmBusqueda.filaSelecionada);
                }
            }
            catch (Exception ex)
            {
                objUtil.MostrarMensajeError(
                    ex.Message,
                    "¡Error Inesperado!",
                    "¡Error!",
                    "AbrirBuscadorConTexto",
                    158
                );
            }
            finally
            {
                // Disposes the dialog even after an error; the variable is still null if creation
                // failed.
                frmBusqueda?.Dispose();
            }
        }

        private void CargarProductoSeleccionado(DataRow dr)
        {
            if (dr == null)
                return;

            // Rows from the direct lookup and from the search form may have different columns.
            // Each value is therefore read only if its column exists, and a missing value becomes
            // "0" for the id or "" for text.
            string productoId = dr.Table.Columns.Contains("Producto_Id")
                ? dr["Producto_Id"]?.ToString() ?? "0"
                : "0";

            string nombreProducto = dr.Table.Columns.Contains("Nombre_Corto")
                ? dr.Table.Columns.Contains("Nombre_Corto") ? dr["Nombre_Corto"]?.ToString() ?? "" : ""
                : "";

            string refProv = dr.Table.Columns.Contains("Num_Refencia")
                ? dr["Num_Refencia"]?.ToString() ?? ""
                : "";

            string codigoBarra = dr.Table.Columns.Contains("Codigo_Barra")
                ? dr["Codigo_Barra"]?.ToString() ?? ""
                : "";

            double costo = 0;
            if (dr.Table.Columns.Contains("Costo_Ultima_Compra") &&
                dr["Costo_Ultima_Compra"] != DBNull.Value)
            {
                // DBNull is skipped. TryParse leaves costo at 0 when the text does not parse.
                double.TryParse(dr["Costo_Ultima_Compra"].ToString(), out costo);
            }

            double precio = 0;
            // Precio_Regular is preferred, and PrecioR is used only when that column is missing or
            // null.
            if (dr.Table.Columns.Contains("Precio_Regular") &&
                dr["Precio_Regular"] != DBNull.Value)
            {
                double.TryParse(dr["Precio_Regular"].ToString(), out precio);
            }
            else if (dr.Table.Columns.Contains("PrecioR") &&
                     dr["PrecioR"] != DBNull.Value)
            {
                double.TryParse(dr["PrecioR"].ToString(), out precio);
            }

            txtConcepto.Text = nombreProducto;

            // The reference comes from Num_Refencia, then Codigo_Barra, then "PROD-" plus the id.
            // If all are empty or the id is "0", the reference keeps its previous text.
            if (!string.IsNullOrWhiteSpace(refProv))
            {
                txtReferenciaDoc.Text = refProv;
            }
            else if (!string.IsNullOrWhiteSpace(codigoBarra))
            {
                txtReferenciaDoc.Text = codigoBarra;
            }
            else if (!string.IsNullOrWhiteSpace(productoId) && productoId != "0")
            {
                txtReferenciaDoc.Text = "PROD-" + productoId;
            }

            // A positive cost wins over the price. With cost 0 and price 150, the amount is 150
            // and shows as "150.00".
            double montoSugerido = costo > 0 ? costo : precio;
            txtMonto.Text = montoSugerido.ToString("N2");

            // Quantity is reset to 1.00 only when it is blank or zero, so a quantity the user
            // already typed is kept.
            if (string.IsNullOrWhiteSpace(txtCantidad.Text) ||
                txtCantidad.Text == "0" ||
                txtCantidad.Text == "0.00")
            {
                txtCantidad.Text = "1.00";
            }

            if (txtProductoId != null)
            {
                txtProductoId.Text = productoId;
            }

            // Actualizar el encabezado
            SetValorEncabezado("Concepto", txtConcepto.Text);
            SetValorEncabezado("Referencia_Doc", txtReferenciaDoc.Text);
            // The header receives the unformatted double, not the N2 text shown in the box.
            SetValorEncabezado("Costo_Unitario", montoSugerido.ToString());

            // Copiar el ID del producto al encabezado
            if (DSDatos != null && DSDatos.Tables.Count > 0 && DSDatos.Tables[0].Columns.Contains("Producto_Id"))
            {
                // Producto_Id is written only when the first data table has that column.
                SetValorEncabezado("Producto_Id", productoId);
            }

            // Focus moves to quantity so the user can adjust it right after choosing a product.
            txtCantidad.Focus();
            txtCantidad.SelectAll();
        }

        public override async System.Threading.Tasks.Task<int> GrabarDatos()
        {
            try
            {
                // Validar que la recepción permita modificar gastos
                string idRecep = this.txtTallerRecepcionid.Text.Trim();
                // Without a reception id the check is skipped and the base save runs directly.
                if (!string.IsNullOrEmpty(idRecep))
                {
                    if (_tallerBLL == null)
                        _tallerBLL = new IxteTro.TallerBLL(this.objDB);

                    string msgValida = null;
                    // A false result shows the returned message as a warning and returns -1
                    // without saving.
                    if (!_tallerBLL.ValidarPermiteModificarGastos(this.EmpresaId, idRecep, out msgValida))
                    {
                        this.objUtil.MostrarMensajeAdvertencia(msgValida);
                        return -1;
                    }
                }

                // The base class result is passed through unchanged.
                return await base.GrabarDatos();
            }
            catch (Exception ex)
            {
                this.objUtil.MostrarMensajeError(ex.Message, "¡Error Inesperado!", "¡Error!", "GrabarDatos", 254);
                // Any exception, including one from the base save, is shown and reported as -1.
                return -1;
            }
        }
    }
}
