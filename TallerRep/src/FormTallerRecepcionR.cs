/*
 * Records the reception of equipment into the workshop, building on ERPFormRegistro, which holds
 * the header and detail data (DSDatos, DTDetalle, VALOR_ID, esNuevo). A client chosen in a picker
 * dialog is copied both into the text boxes and into the header through SetValorEncabezado. Log
 * entries become detail rows through AgregarLineaDetalle. Expenses are entered in a separate
 * dialog, then reloaded through TallerBLL into a read-only grid with a total. Both logging and
 * expenses require the record to be saved first, that is, esNuevo must be false.
 */
using System;
using System.Windows.Forms;
using System.Data;
using DralaZo.Utilidades;
using DralaZo.Forms;
using DralaZo.Temas;
using IxteTro;

namespace TallerRep
{
    public partial class FormTallerRecepcionR : ERPFormRegistro
    {
        /// <summary>
        /// Created on first use in CargarGastos from objDB, then reused by every later load.
        /// </summary>
        private TallerBLL _tallerBLL;

        /// <summary>
        /// Each control is null-checked, so this does nothing to controls that InitializeComponent
        /// has not yet created.
        /// </summary>
        protected override void ApplyThemeStyles()
        {
            base.ApplyThemeStyles();
            this.BackColor = ThemeManager.Background;
            this.ForeColor = ThemeManager.TextPrimary;

            if (panel1 != null)
            {
                panel1.BackColor = ThemeManager.Background;
                panel1.ForeColor = ThemeManager.TextPrimary;
            }

            if (groupBox1 != null) groupBox1.ForeColor = ColorTokens.TextPrimary;
            if (groupBox2 != null) groupBox2.ForeColor = ColorTokens.TextPrimary;
            if (groupBox3 != null) groupBox3.ForeColor = ColorTokens.TextPrimary;
            if (gbGastos != null) gbGastos.ForeColor = ColorTokens.TextPrimary;

            // Button styles repeat the designer values, so each reapplication of the theme sets
            // them again.
            if (btnBuscarEntidad != null)
                btnBuscarEntidad.EstiloBoton = DralaZo.Enums.VelreFenButtonStyle.Search;

            if (btnAgregarBitacora != null)
                btnAgregarBitacora.EstiloBoton = DralaZo.Enums.VelreFenButtonStyle.Primary;

            if (btnAddGastos != null)
                btnAddGastos.EstiloBoton = DralaZo.Enums.VelreFenButtonStyle.Primary;

            if (dtgDetalle != null)
            {
                // The Surface background is assigned after ApplyStandardTheme, so it overrides
                // whatever background that call sets.
                DralaZo.Utilidades.DataGridViewExtensions.ApplyStandardTheme(dtgDetalle);
                dtgDetalle.BackgroundColor = ThemeManager.Surface;
            }

            if (dtgGastos != null)
            {
                DralaZo.Utilidades.DataGridViewExtensions.ApplyStandardTheme(dtgGastos);
                dtgGastos.BackgroundColor = ThemeManager.Surface;
            }

            if (txtNumero != null)
            {
                // The read-only generated number uses its own surface and primary colors so it
                // stands apart from the editable fields.
                txtNumero.BackColor = ThemeManager.SurfaceSecondary;
                txtNumero.ForeColor = ThemeManager.Primary;
            }

            if (txtTotalGastos != null)
            {
                txtTotalGastos.BackColor = ThemeManager.SurfaceSecondary;
                txtTotalGastos.ForeColor = ThemeManager.TextPrimary;
            }
        }

        public FormTallerRecepcionR()
        {
            InitializeComponent();
            // This must follow InitializeComponent, because the styling reads the controls that
            // InitializeComponent creates.
            this.ApplyThemeStyles();
        }

        private void btnBuscarEntidad_Click(object sender, EventArgs e)
        {
            FormPlantillaIndex frm = null;
            try
            {
                // The picker is loaded by assembly and type name and unwrapped from the returned
                // handle. If the type is not a FormPlantillaIndex, the cast throws, and the catch
                // below reports it.
                frm = (FormPlantillaIndex)System.Activator.CreateInstance("MireRio", "MireRio.FormEntidadesIndex").Unwrap();
                frm.EsAgregar = true;
                frm.EsModificar = true;
                frm.esBusqueda = true;
                frm.EnEjecusion = true;
                frm.ShowDialog();

                // A null selection means the dialog closed without a row being chosen, and the
                // form stays unchanged.
                if (frm.filaSelecionada != null)
                {
                    var dr = frm.filaSelecionada;
                    txtEntidadId.Text = dr["Entidad_Id"].ToString();

                    // For example, Nombres "ANA" and an empty Apellidos give "ANA " before Trim
                    // and "ANA" after it.
                    string nombre = (dr["Nombres"].ToString() + " " + dr["Apellidos"].ToString()).Trim();
                    txtANombre.Text = nombre;
                    txtDireccion.Text = dr["Direccion"].ToString();
                    txtTelefono1.Text = dr["Telefono1"].ToString();
                    txtTelefono2.Text = dr["Telefono2"].ToString();
                    txtEMail.Text = dr["Email"].ToString();

                    // The header row receives the same values as the controls. The source column
                    // is "Email", while the header field is "EMail".
                    SetValorEncabezado("Entidad_Id", dr["Entidad_Id"].ToString());
                    SetValorEncabezado("ANombre", nombre);
                    SetValorEncabezado("Direccion", dr["Direccion"].ToString());
                    SetValorEncabezado("Telefono1", dr["Telefono1"].ToString());
                    SetValorEncabezado("Telefono2", dr["Telefono2"].ToString());
                    SetValorEncabezado("EMail", dr["Email"].ToString());
                }
            }
            catch (Exception ex)
            {
                objUtil.MostrarMensajeError(ex.Message, "¡Error Inesperado!", "¡Error!", "btnBuscarEntidad_Click");
            }
            finally
            {
                // The dialog is disposed here even if filling the fields threw.
                if (frm != null) frm.Dispose();
            }
        }

        private void btnAgregarBitacora_Click(object sender, EventArgs e)
        {
            try
            {
                // A new record has no VALOR_ID yet, and each log row is keyed by that value.
                if (esNuevo)
                {
                    objUtil.MostrarMensajeAdvertencia("Debe grabar la recepción antes de agregar detalles a la bitácora.", "¡Advertencia!", "Información del sistema");
                    return;
                }

                // Text made only of spaces counts as empty.
                if (txtBitacora.Text.Trim() == "")
                {
                    objUtil.MostrarMensajeAdvertencia("Debe ingresar un comentario para la bitácora.", "¡Advertencia!", "Información del sistema");
                    txtBitacora.Focus();
                    return;
                }

                System.Data.DataRow drDet = DTDetalle.NewRow();
                drDet["Taller_Recepcion_id"] = VALOR_ID;
                drDet["Fecha"] = DateTime.Now;
                drDet["Comentario"] = txtBitacora.Text.Trim();
                drDet["Adicionado_Por"] = NombreUsuario;
                drDet["Fecha_Adicionado"] = DateTime.Now;
                drDet["EsNulo"] = 0;
                drDet["Empresa_Id"] = EmpresaId;

                // The input box is cleared only after the row is added. If AgregarLineaDetalle
                // throws, the typed text stays in the box.
                AgregarLineaDetalle(drDet, "Unico");
                txtBitacora.Text = "";
            }
            catch (Exception ex)
            {
                objUtil.MostrarMensajeError(ex.Message, "¡Error Inesperado!", "¡Error!", "btnAgregarBitacora_Click");
            }
        }

        private void btnAddGastos_Click(object sender, EventArgs e)
        {
            try
            {
                if (esNuevo)
                {
                    objUtil.MostrarMensajeAdvertencia("Debe grabar la recepción antes de registrar gastos.", "¡Advertencia!", "Información del sistema");
                    return;
                }

                FormTallerGastosR frm = new FormTallerGastosR();
                frm.TallerRecepcionId = VALOR_ID;
                // The grid is reloaded after the dialog closes, whatever its result, so it shows
                // whatever the dialog saved.
                frm.ShowDialog();

                CargarGastos();
            }
            catch (Exception ex)
            {
                objUtil.MostrarMensajeError(ex.Message, "¡Error Inesperado!", "¡Error!", "btnAddGastos_Click");
            }
        }

        private void FormTallerRecepcionR_Load(object sender, EventArgs e)
        {
            try
            {
                // Side-menu shortcuts are added only at run time. ClickBotonLateral matches their
                // labels by substring.
                if (EnEjecusion)
                {
                    addButtonAMenuLateral("TallerRep.FormTallerCategorias", "Categorías");
                    addButtonAMenuLateral("TallerRep.FormTallerEstatus", "Estatus");
                    addButtonAMenuLateral("TallerRep.FormTallerTipoEquipos", "Tipos de Equipos");
                    addButtonAMenuLateral("MireRio.FormMarcas", "Marcas");
                }

                // A new record has no saved expenses, so loading is skipped.
                if (!esNuevo)
                {
                    CargarGastos();
                }
            }
            catch (Exception ex)
            {
                objUtil.MostrarMensajeError(ex.Message, "¡Error Inesperado!", "¡Error!", "FormTallerRecepcionR_Load");
            }
        }

        /// <summary>
        /// Refreshes all four lookup lists. ClickBotonLateral falls back to this when a label
        /// matches no single list.
        /// </summary>
        private void CargarCombos()
        {
            try
            {
                RefrescarComboPreservandoSeleccion(cboTipo);
                RefrescarComboPreservandoSeleccion(cboCategoria);
                RefrescarComboPreservandoSeleccion(cboMarca);
                RefrescarComboPreservandoSeleccion(cboEstatus);
            }
            catch (Exception ex)
            {
                objUtil.MostrarMensajeError("Error al cargar listas de selección: " + ex.Message, "¡Error Inesperado!", "¡Error!", "CargarCombos");
            }
        }

        /// <summary>
        /// The selection is read before LlenarCombo because refilling the list replaces what is
        /// selected. A value of null, empty or "0" counts as no selection.
        /// </summary>
        private void RefrescarComboPreservandoSeleccion(DralaZo.Controles.VelreFenCombobox cbo)
        {
            if (cbo == null) return;

            object selectedVal = cbo.SelectedValue;
            if (selectedVal == null || selectedVal.ToString().Equals("0") || string.IsNullOrEmpty(selectedVal.ToString()))
            {
                // Falls back to the saved header value. For example, if cboMarca shows 0 while the
                // loaded record has Marca_Id 5, then 5 is taken from DSDatos.Tables[0].Rows[0] and
                // restored after the refill.
                if (!esNuevo && DSDatos != null && DSDatos.Tables.Count > 0 && DSDatos.Tables[0].Rows.Count > 0 &&
                    !string.IsNullOrEmpty(cbo.CampoData) &&
                    DSDatos.Tables[0].Columns.Contains(cbo.CampoData))
                {
                    object encabezadoVal = DSDatos.Tables[0].Rows[0][cbo.CampoData];
                    if (encabezadoVal != null && encabezadoVal != DBNull.Value)
                    {
                        selectedVal = encabezadoVal;
                    }
                }
            }

            cbo.LlenarCombo("");

            // A value of "0" or empty is not restored, so the combo keeps whatever LlenarCombo
            // left selected.
            if (selectedVal != null && !selectedVal.ToString().Equals("0") && !string.IsNullOrEmpty(selectedVal.ToString()))
            {
                cbo.SelectedValue = selectedVal;
            }
        }

        public override void ClickBotonLateral(string btnText = "")
        {
            // The base handling runs before the matching list is refreshed.
            base.ClickBotonLateral(btnText);
            try
            {
                // The checks run in order, so a label containing two keywords refreshes only the
                // first match. "Categorías" becomes "CATEGORÍAS", which still contains "CATEGOR".
                // "Tipos de Equipos" matches "TIPO".
                string upperText = (btnText ?? "").ToUpper();
                if (upperText.Contains("CATEGOR"))
                {
                    RefrescarComboPreservandoSeleccion(cboCategoria);
                }
                else if (upperText.Contains("ESTATUS"))
                {
                    RefrescarComboPreservandoSeleccion(cboEstatus);
                }
                else if (upperText.Contains("TIPO"))
                {
                    RefrescarComboPreservandoSeleccion(cboTipo);
                }
                else if (upperText.Contains("MARCA"))
                {
                    RefrescarComboPreservandoSeleccion(cboMarca);
                }
                else
                {
                    CargarCombos();
                }
            }
            catch (Exception ex)
            {
                objUtil.MostrarMensajeError("Error al refrescar listas desplegables: " + ex.Message, "¡Error Inesperado!", "¡Error!", "ClickBotonLateral");
            }
        }


        public override bool GetData()
        {
            // Expenses are reloaded only when the base load succeeds on an existing record, so the
            // grid follows record navigation.
            bool result = base.GetData();

            if (result && !esNuevo)
            {
                CargarGastos();
            }

            return result;
        }

        private void CargarGastos()
        {
            try
            {
                // With no record id, the method returns early and the grid keeps its previous
                // contents.
                if (string.IsNullOrEmpty(VALOR_ID)) return;

                if (_tallerBLL == null)
                {
                    _tallerBLL = new IxteTro.TallerBLL(objDB);
                }

                DataTable dt = _tallerBLL.ObtenerGastosRecepcion(EmpresaId, VALOR_ID);
                // With column generation off, only the designer's Fecha, Concepto and SubTotal
                // columns are shown.
                dtgGastos.AutoGenerateColumns = false;
                dtgGastos.DataSource = dt;
                // Binding a new source can change the grid's look, so the theme is applied again
                // after DataSource is set.
                dtgGastos.ApplyStandardTheme();
                dtgGastos.BackgroundColor = DralaZo.Temas.ThemeManager.Surface;

                // Calcular Total de Gastos
                decimal total = _tallerBLL.CalcularTotalGastos(dt);
                // "N2" formats with group separators and two decimals in the current culture. For
                // example, 1234.5 becomes "1,234.50" in en-US.
                txtTotalGastos.Text = total.ToString("N2");
            }
            catch (Exception ex)
            {
                objUtil.MostrarMensajeError("Error al cargar gastos: " + ex.Message, "¡Error Inesperado!", "¡Error!", "CargarGastos");
            }
        }
    }
}
