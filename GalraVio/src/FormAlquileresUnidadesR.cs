/*
 * Creates or edits one rental unit in TALQUILERES_UNIDADES. On load the form tells its base class
 * which table and key column it works on, fills the two status combos with fixed lists and wires
 * the product search button; in edit mode with a valid id it then reads the stored row into the
 * fields. BuscarProducto lets the user pick a catalog product, which sets _productoId and refills
 * the description and daily rate. Grabar checks the product and internal code, then runs an UPDATE
 * or an INSERT; the choice depends on esNuevo and _unidadId. GrabarDatos is the base-class save
 * hook, and it closes the form with OK only when Grabar succeeds.
 */
using IxteTro.Alquileres;
using DralaZo.Controles;
using DralaZo.Forms;
using DralaZo.Utilidades;
using VelreFenDAL;
using Microsoft.Data.SqlClient;
using System;
using System.CodeDom.Compiler;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace GalraVio
{
    public partial class FormAlquileresUnidadesR : ERPFormRegistro
    {
        /// <summary>
        /// Business layer used here only for reads: the detail row of an existing unit and the next
        /// free unit id for the company.
        /// </summary>
        private readonly AlquileresBLL _alquileresBLL;
        /// <summary>
        /// Stays 0 unless Load finds edit mode and a positive numeric VALOR_ID. Grabar runs its
        /// UPDATE branch only when this is above 0.
        /// </summary>
        private int _unidadId = 0;
        /// <summary>
        /// Stays 0 until a row is loaded or a product is picked in the search dialog. Grabar will
        /// not save while it is 0 or negative.
        /// </summary>
        private int _productoId = 0;

        public FormAlquileresUnidadesR()
        {
            InitializeComponent();
            _alquileresBLL = new AlquileresBLL(null);
        }

        private void FormAlquileresUnidadesR_Load(object sender, EventArgs e)
        {
            try
            {
                // Configurar propiedades del motor genérico base
                NombreCampoID = "Unidad_Id";
                TablaEncabezado = "TALQUILERES_UNIDADES";

                // Cargar combos predeterminados
                cboEstadoFisico.Items.Clear();
                // These strings are saved verbatim to Estado_Fisico. CargarDatosExistentes selects
                // a stored value only on an exact match with one of them, so changing a spelling
                // here makes older rows show the default instead.
                cboEstadoFisico.Items.AddRange(new string[] { "Excelente", "Bueno", "Regular", "Requiere Mantenimiento", "Dañado" });
                // Preselecting index 0 makes "Excelente" the default for a new unit. Grabar falls
                // back to the same value if nothing is selected.
                cboEstadoFisico.SelectedIndex = 0;

                cboEstadoDisp.Items.Clear();
                // Same rule as the physical state list: values such as "En_Mantenimiento" are
                // stored exactly as written, underscore included.
                cboEstadoDisp.Items.AddRange(new string[] { "Disponible", "Reservado", "Alquilado", "En_Mantenimiento", "Bloqueado", "Baja" });
                cboEstadoDisp.SelectedIndex = 0;

                // Subscribed in Load, so there is one handler per form instance as long as Load
                // runs once.
                btnBuscarProducto.Click += (s, ev) => BuscarProducto();

                // Cargar datos si aplica (Edición)
                if (!esNuevo && int.TryParse(VALOR_ID, out int id) && id > 0)
                {
                    // For example, VALOR_ID "12" with esNuevo false gives _unidadId 12 and loads
                    // that row. "abc" or "0" leaves _unidadId at 0, and a later save then takes
                    // the INSERT branch.
                    _unidadId = id;
                    CargarDatosExistentes(_unidadId);
                }
            }
            catch (Exception ex)
            {
                objUtil.MostrarMensajeError("Error al iniciar formulario de unidad: " + ex.Message, "¡Error Inesperado!", "¡Error!", nameof(FormAlquileresUnidadesR_Load));
            }
        }

        private void CargarDatosExistentes(int unidadId)
        {
            try
            {
                // Only the first returned row is read. If nothing comes back, the fields keep
                // their Load defaults and _productoId stays 0, so Grabar blocks the save.
                DataTable dt = _alquileresBLL.ObtenerUnidadDetalle(EmpresaId, unidadId);
                if (dt != null && dt.Rows.Count > 0)
                {
                    DataRow r = dt.Rows[0];
                    _productoId = objUtil.GetAsInt("Producto_Id", r, 0);
                    string prodNombre = objUtil.GetAsString("Nombre_Corto", r, "");
                    // Falls back to ProdDescripcion when the short name is empty, so the read-only
                    // box still shows something for the product.
                    if (string.IsNullOrEmpty(prodNombre)) prodNombre = objUtil.GetAsString("ProdDescripcion", r, "");
                    txtProductoDesc.Text = prodNombre;

                    txtCodigoInterno.Text = objUtil.GetAsString("Codigo_Interno", r, "");
                    txtSerial.Text = objUtil.GetAsString("Serial", r, "");
                    txtPlaca.Text = objUtil.GetAsString("Placa", r, "");
                    txtMarca.Text = objUtil.GetAsString("Marca", r, "");
                    txtModelo.Text = objUtil.GetAsString("Modelo", r, "");
                    txtColor.Text = objUtil.GetAsString("Color", r, "");

                    string est = objUtil.GetAsString("Estado_Fisico", r, "");
                    // A stored value missing from the fixed list is ignored, and the combo keeps
                    // the index-0 default set in Load.
                    if (!string.IsNullOrEmpty(est) && cboEstadoFisico.Items.Contains(est)) cboEstadoFisico.SelectedItem = est;

                    string disp = objUtil.GetAsString("Estado_Disponibilidad", r, "");
                    if (!string.IsNullOrEmpty(disp) && cboEstadoDisp.Items.Contains(disp)) cboEstadoDisp.SelectedItem = disp;

                    // "N2" formats with the current culture, for example 1500 becomes "1,500.00"
                    // in en-US. Grabar reads it back with decimal.TryParse under the same culture,
                    // and that parse accepts the group separator.
                    txtTarifaDia.Text = objUtil.GetAsDecimal("Tarifa_Dia", r, 0m).ToString("N2");
                    txtDeposito.Text = objUtil.GetAsDecimal("Deposito_Default", r, 0m).ToString("N2");
                    // A null EsActivo leaves the box unchecked. This differs from the designer
                    // default, which is checked.
                    chkActivo.Checked = r["EsActivo"] != DBNull.Value ? Convert.ToBoolean(r["EsActivo"]) : false;
                }
            }
            catch (Exception ex)
            {
                objUtil.MostrarMensajeError("Error al cargar datos de unidad: " + ex.Message, "¡Error Inesperado!", "¡Error!", nameof(CargarDatosExistentes));
            }
        }

        private void BuscarProducto()
        {
            try
            {
                // The using block disposes the dialog once the selected row has been read.
                using (ERPFormBusquedaGeneral frm = new ERPFormBusquedaGeneral())
                {
                    frm.titulo = "SELECCIONAR PRODUCTO BASE";
                    frm.TablaOVista = "TCLASIFICADOR_PRODUCTOS";
                    frm.columnas = new MyColumna[]
                    {
                        new MyColumna { HeaderText = "ID", NombreCampo = "Producto_Id", Ancho = 70 },
                        new MyColumna { HeaderText = "Descripción", NombreCampo = "Nombre_Corto", Ancho = 260 },
                        new MyColumna { HeaderText = "Código Barra", NombreCampo = "Codigo_Barra", Ancho = 130 },
                        new MyColumna { HeaderText = "Precio Regular", NombreCampo = "Precio_Regular", Ancho = 110 }
                    };
                    // Restricts the list to active products of the current company. The condition
                    // below matches the typed search text against short name, barcode or
                    // description.
                    frm.FiltroEstatico = $"EsActivo = 1 AND Empresa_Id = {EmpresaId}";
                    frm.CondicionABuscar = "Nombre_Corto LIKE '%' + @aBuscar + '%' OR Codigo_Barra LIKE '%' + @aBuscar + '%' OR Descripcion LIKE '%' + @aBuscar + '%'";
                    frm.DefaultColumnaBusqueda = "Nombre_Corto";

                    // Cancelling, or closing without a row, keeps the earlier product and rate
                    // unchanged.
                    if (frm.ShowDialog() == DialogResult.OK && frm.FilaSelecionada != null)
                    {
                        DataRow r = frm.FilaSelecionada;
                        _productoId = objUtil.GetAsInt("Producto_Id", r, 0);
                        string desc = objUtil.GetAsString("Nombre_Corto", r, "");
                        if (string.IsNullOrEmpty(desc)) desc = objUtil.GetAsString("Descripcion", r, "");

                        txtProductoDesc.Text = desc;
                        // Picking a product overwrites the daily rate with its Precio_Regular,
                        // replacing anything typed before. The deposit is left as it was.
                        txtTarifaDia.Text = objUtil.GetAsDecimal("Precio_Regular", r, 0m).ToString("N2");
                    }
                }
            }
            catch (Exception ex)
            {
                objUtil.MostrarMensajeError("Error al seleccionar producto: " + ex.Message, "¡Error Inesperado!", "¡Error!", nameof(BuscarProducto));
            }
        }

        public bool Grabar()
        {
            // These checks run before the try block. A failed check only shows a warning and
            // returns false, with no database work.
            if (_productoId <= 0)
            {
                objUtil.MostrarMensajeAdvertencia("Debe seleccionar un producto base.", "¡Advertencia!");
                return false;
            }
            if (string.IsNullOrWhiteSpace(txtCodigoInterno.Text))
            {
                objUtil.MostrarMensajeAdvertencia("Debe ingresar un código interno o identificador único para la unidad.", "¡Advertencia!");
                return false;
            }

            try
            {
                // Empty or unparseable text is saved as 0 with no warning. For example, "abc" is
                // stored as 0.00.
                decimal tarifa = decimal.TryParse(txtTarifaDia.Text, out decimal tVal) ? tVal : 0m;
                decimal deposito = decimal.TryParse(txtDeposito.Text, out decimal dVal) ? dVal : 0m;

                // Edit mode without a valid id does not update anything; it falls through to the
                // INSERT branch.
                if (!esNuevo && _unidadId > 0)
                {
                    // Filtering on Empa_Id as well as Unidad_Id limits the update to a unit of the
                    // current company. The modification time comes from the server's GETDATE.
                    string updateSql = @"
                        UPDATE dbo.TALQUILERES_UNIDADES SET
                            Producto_Id = @Producto_Id,
                            Codigo_Interno = @Codigo_Interno,
                            Serial = @Serial,
                            Placa = @Placa,
                            Marca = @Marca,
                            Modelo = @Modelo,
                            Color = @Color,
                            Estado_Fisico = @Estado_Fisico,
                            Estado_Disponibilidad = @Estado_Disponibilidad,
                            Tarifa_Dia = @Tarifa_Dia,
                            Deposito_Default = @Deposito_Default,
                            EsActivo = @EsActivo,
                            Modificado_Por = @Usuario,
                            Fecha_Modificado = GETDATE()
                        WHERE Unidad_Id = @Unidad_Id AND Empresa_Id = @Empresa_Id";

                    List<SqlParameter> updParams = new List<SqlParameter>
                    {
                        new SqlParameter("@Unidad_Id", _unidadId),
                        new SqlParameter("@Empresa_Id", EmpresaId),
                        new SqlParameter("@Producto_Id", _productoId),
                        new SqlParameter("@Codigo_Interno", txtCodigoInterno.Text.Trim()),
                        new SqlParameter("@Serial", txtSerial.Text.Trim() ?? (object)DBNull.Value),
                        new SqlParameter("@Placa", txtPlaca.Text.Trim() ?? (object)DBNull.Value),
                        new SqlParameter("@Marca", txtMarca.Text.Trim() ?? (object)DBNull.Value),
                        new SqlParameter("@Modelo", txtModelo.Text.Trim() ?? (object)DBNull.Value),
                        new SqlParameter("@Color", txtColor.Text.Trim() ?? (object)DBNull.Value),
                        new SqlParameter("@Estado_Fisico", cboEstadoFisico.SelectedItem?.ToString() ?? "Excelente"),
                        new SqlParameter("@Estado_Disponibilidad", cboEstadoDisp.SelectedItem?.ToString() ?? "Disponible"),
                        new SqlParameter("@Tarifa_Dia", tarifa),
                        new SqlParameter("@Deposito_Default", deposito),
                        new SqlParameter("@EsActivo", chkActivo.Checked),
                        new SqlParameter("@Usuario", NombreUsuario)
                    };

                    objDB.EjecutarSQL(updateSql, updParams);
                    objUtil.MostrarMensajeInformacion("Unidad actualizada exitosamente.");
                    return true;
                }
                else
                {
                    // The new id is requested from the business layer per company just before the
                    // INSERT and is passed as @Unidad_Id. Oficina_Id is written as a constant
                    // inside the SQL text, not as a parameter.
                    int nextId = _alquileresBLL.ObtenerSiguienteUnidadId(EmpresaId);
                    string insertSql = @"
                        INSERT INTO dbo.TALQUILERES_UNIDADES (
                            Unidad_Id, Empresa_Id, Oficina_Id, Producto_Id, Codigo_Interno, Serial, Placa, Marca, Modelo, Color,
                            Estado_Fisico, Estado_Disponibilidad, Tarifa_Dia, Deposito_Default, EsActivo, Adicionado_Por, Fecha_Adicionado
                        ) VALUES (
                            @Unidad_Id, @Empresa_Id, 1, @Producto_Id, @Codigo_Interno, @Serial, @Placa, @Marca, @Modelo, @Color,
                            @Estado_Fisico, @Estado_Disponibilidad, @Tarifa_Dia, @Deposito_Default, @EsActivo, @Usuario, GETDATE()
                        )";

                    List<SqlParameter> insParams = new List<SqlParameter>
                    {
                        new SqlParameter("@Unidad_Id", nextId),
                        new SqlParameter("@Empresa_Id", EmpresaId),
                        new SqlParameter("@Producto_Id", _productoId),
                        new SqlParameter("@Codigo_Interno", txtCodigoInterno.Text.Trim()),
                        new SqlParameter("@Serial", txtSerial.Text.Trim() ?? (object)DBNull.Value),
                        new SqlParameter("@Placa", txtPlaca.Text.Trim() ?? (object)DBNull.Value),
                        new SqlParameter("@Marca", txtMarca.Text.Trim() ?? (object)DBNull.Value),
                        new SqlParameter("@Modelo", txtModelo.Text.Trim() ?? (object)DBNull.Value),
                        new SqlParameter("@Color", txtColor.Text.Trim() ?? (object)DBNull.Value),
                        new SqlParameter("@Estado_Fisico", cboEstadoFisico.SelectedItem?.ToString() ?? "Excelente"),
                        new SqlParameter("@Estado_Disponibilidad", cboEstadoDisp.SelectedItem?.ToString() ?? "Disponible"),
                        new SqlParameter("@Tarifa_Dia", tarifa),
                        new SqlParameter("@Deposito_Default", deposito),
                        new SqlParameter("@EsActivo", chkActivo.Checked),
                        new SqlParameter("@Usuario", NombreUsuario)
                    };

                    // Any exception from the command goes to the catch below, which shows an error
                    // and returns false, so the form stays open.
                    objDB.EjecutarSQL(insertSql, insParams);
                    objUtil.MostrarMensajeInformacion("Unidad guardada exitosamente.");
                    return true;
                }
            }
            catch (Exception ex)
            {
                objUtil.MostrarMensajeError("Error al guardar unidad: " + ex.Message, "¡Error Inesperado!", "¡Error!", nameof(Grabar));
                return false;
            }
        }

        public override async Task<int> GrabarDatos()
        {
            // Success sets DialogResult to OK, closes the form and returns 1. Failure returns 0
            // and keeps the form open, so the user can correct the input.
            if (Grabar())
            {
                DialogResult = DialogResult.OK;
                Close();
                return 1;
            }
            return 0;
        }

        /// <summary>
        /// Runs the base theming first, then gives every text box and both combos the theme surface
        /// and primary text colors. Each control is checked for null before it is touched.
        /// </summary>
        protected override void ApplyThemeStyles()
        {
            base.ApplyThemeStyles();
            var surface = DralaZo.Temas.ColorTokens.Surface;
            var text = DralaZo.Temas.ColorTokens.TextPrimary;

            if (txtProductoDesc != null) { txtProductoDesc.BackColor = surface; txtProductoDesc.ForeColor = text; }
            if (txtCodigoInterno != null) { txtCodigoInterno.BackColor = surface; txtCodigoInterno.ForeColor = text; }
            if (txtSerial != null) { txtSerial.BackColor = surface; txtSerial.ForeColor = text; }
            if (txtPlaca != null) { txtPlaca.BackColor = surface; txtPlaca.ForeColor = text; }
            if (txtMarca != null) { txtMarca.BackColor = surface; txtMarca.ForeColor = text; }
            if (txtModelo != null) { txtModelo.BackColor = surface; txtModelo.ForeColor = text; }
            if (txtColor != null) { txtColor.BackColor = surface; txtColor.ForeColor = text; }
            if (txtTalla != null) { txtTalla.BackColor = surface; txtTalla.ForeColor = text; }
            if (txtTarifaDia != null) { txtTarifaDia.BackColor = surface; txtTarifaDia.ForeColor = text; }
            if (txtDeposito != null) { txtDeposito.BackColor = surface; txtDeposito.ForeColor = text; }
            if (cboEstadoFisico != null) { cboEstadoFisico.BackColor = surface; cboEstadoFisico.ForeColor = text; }
            if (cboEstadoDisp != null) { cboEstadoDisp.BackColor = surface; cboEstadoDisp.ForeColor = text; }
        }
    }
}
