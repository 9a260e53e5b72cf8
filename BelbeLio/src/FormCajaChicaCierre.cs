/*
 * Closes an open petty cash box: it lists the company's open boxes, shows the selected box's
 * expected balance, takes a physical count typed in or built from a cash breakdown, shows the
 * difference, and records the close through CajaChicaBLL. GetData binds the combo while
 * esCargandoCombos mutes the selection handler, then loads the selected box's details once.
 * CargarDatosCajaSeleccionada sets cajaChicaId and saldoEsperado and seeds the physical amount.
 * CalcularDiferencia compares the two, and GrabarDatos re-reads the selection and sends
 * saldoEsperado with the counted amount.
 */
using System;
using System.Data;
using System.Windows.Forms;
using DralaZo;
using DralaZo.Controles;
using DralaZo.Forms;
using DralaZo.Utilidades;
using IxteTro;
using DralaZo.Enums;

namespace BelbeLio
{
    /// <summary>
    /// Formulario de Cierre de Caja Chica.
    /// Permite cerrar una caja asignada registrando el saldo físico y calculando diferencias.
    /// </summary>
    public partial class FormCajaChicaCierre : ERPFormRegistro
    {
        #region Variables de Clase

        private IxteTro.CajaChicaBLL bll;
        /// <summary>
        /// Box being closed; 0 or less means none. It comes from the constructor, then VALOR_ID,
        /// then the combo selection, and GrabarDatos overwrites it from the combo.
        /// </summary>
        private int cajaChicaId;
        /// <summary>
        /// True while GetData rebinds the combo, so the SelectedIndexChanged events raised by
        /// binding do not each trigger a detail query.
        /// </summary>
        private bool esCargandoCombos = false;
        /// <summary>
        /// Balance of the selected box as last loaded. It is the base for the difference and is the
        /// expected amount passed to RegistrarCierreCaja, with no re-query at save time.
        /// </summary>
        private decimal saldoEsperado = 0;

        #endregion

        #region Constructores

        /// <summary>
        /// Passes 0 so GetData falls back to VALOR_ID for the box to preselect.
        /// </summary>
        public FormCajaChicaCierre() : this(0) { }

        public FormCajaChicaCierre(int cajaId)
        {
            InitializeComponent();

            this.bll = new IxteTro.CajaChicaBLL();
            this.cajaChicaId = cajaId;

            // Configures the ERPFormRegistro base with the table, print view, id field and report
            // for close records.
            this.TablaEncabezado = "TCAJA_CHICA_CIERRES";
            this.NombreVistaImprimir = "VCAJA_CHICA_CIERRES";
            this.NombreCampoID = "Cierre_Id";
            this.NombreReporte = "RptCajaChicaCierre";
            this.TituloReporte = "COMPROBANTE DE CIERRE DE CAJA CHICA";

        }

        #endregion

        #region Metodos Publicos y Privados

        /// <inheritdoc />
        public override bool GetData()
        {
            // The base result is returned unchanged, whatever the loading below does.
            bool exito = base.GetData();
            try
            {
                this.esCargandoCombos = true;

                // 1. Cargar combo de Cajas Chicas Abiertas
                DataTable dtCaja = this.bll.GetCajasChicasAbiertas(this.EmpresaId, 0);
                if (dtCaja != null && dtCaja.Rows.Count > 0)
                {
                    cboCajaChica.DisplayMember = "Nombre";
                    cboCajaChica.ValueMember = "Caja_Chica_Id";
                    // DisplayMember and ValueMember are set before DataSource so the binding picks
                    // up the right columns.
                    cboCajaChica.DataSource = dtCaja.DefaultView;

                    if (this.cajaChicaId <= 0)
                    {
                        // TryParse writes 0 when VALOR_ID is not a number, which leads to the
                        // first-row fallback below.
                        int.TryParse(this.VALOR_ID, out this.cajaChicaId);
                    }

                    if (this.cajaChicaId > 0)
                    {
                        // Whether this matches a row is settled later by GetSelectedCajaId, which
                        // returns 0 when nothing usable is selected.
                        cboCajaChica.SelectedValue = this.cajaChicaId;
                    }
                    else
                    {
                        cboCajaChica.SelectedIndex = 0;
                    }

                    cboCajaChica.Enabled = true;
                    numSaldoFisico.Enabled = true;
                    btnDesglosar.Enabled = true;
                    txtObservaciones.Enabled = true;
                    btnGrabar.Enabled = true;
                }
                else
                {
                    // With no open box, every input and the save button are disabled, and the
                    // warning label explains why.
                    cboCajaChica.DataSource = null;
                    cboCajaChica.Enabled = false;
                    lblResponsableValue.Text = "---";
                    lblEstatusValue.Text = "---";
                    lblSaldoEsperadoValue.Text = "0.00";
                    this.saldoEsperado = 0;
                    numSaldoFisico.Value = 0;
                    numSaldoFisico.Enabled = false;
                    btnDesglosar.Enabled = false;
                    txtObservaciones.Enabled = false;
                    btnGrabar.Enabled = false;

                    lblMensajeAdvertencia.Text = "⚠️ No hay caja abierta disponible para realizar el cierre. Debe aperturar una caja antes de cerrar.";
                    this.objUtil.MostrarMensajeAdvertencia("No hay caja disponible para realizar el cierre.", "¡Advertencia!", "Información del sistema");
                }

                // The flag is cleared before the single explicit load. With an empty list, that
                // load finds id 0 and resets the display fields.
                this.esCargandoCombos = false;
                this.CargarDatosCajaSeleccionada();
            }
            catch (Exception ex)
            {
                // Reset here too, or later user selections would never load details.
                this.esCargandoCombos = false;
                this.objUtil.MostrarMensajeError("Error al cargar datos para cierre: " + ex.Message, "¡Error Inesperado!", "¡Error!");
            }
            return exito;
        }

        private void cboCajaChica_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (!this.esCargandoCombos)
            {
                this.CargarDatosCajaSeleccionada();
            }
        }

        /// <summary>
        /// SelectedValue can be a DataRowView while binding is still settling, or the plain id
        /// afterwards, so both forms are handled. Any failure or missing selection yields 0.
        /// </summary>
        private int GetSelectedCajaId()
        {
            try
            {
                if (cboCajaChica.SelectedValue != null)
                {
                    if (cboCajaChica.SelectedValue is DataRowView rowView)
                    {
                        return Convert.ToInt32(rowView["Caja_Chica_Id"]);
                    }
                    else if (int.TryParse(cboCajaChica.SelectedValue.ToString(), out int idParsed))
                    {
                        return idParsed;
                    }
                }
            }
            catch { }
            return 0;
        }

        private void CargarDatosCajaSeleccionada()
        {
            try
            {
                int idSeleccionado = this.GetSelectedCajaId();
                if (idSeleccionado > 0)
                {
                    // Keeps the field in step with the combo so later reads use the box shown.
                    this.cajaChicaId = idSeleccionado;

                    DataTable dtDetalle = this.bll.GetCajaChicaById(this.cajaChicaId, this.EmpresaId);
                    if (dtDetalle != null && dtDetalle.Rows.Count > 0)
                    {
                        DataRow dr = dtDetalle.Rows[0];
                        lblCajaNombreValue.Text = this.objUtil.GetAsString("Nombre", dr);
                        lblResponsableValue.Text = this.objUtil.GetAsString("ResponsableNombre", dr);
                        lblEstatusValue.Text = this.objUtil.GetAsString("Estatus", dr);
                        this.saldoEsperado = this.objUtil.GetAsDecimal("Balance", dr);
                        lblSaldoEsperadoValue.Text = this.saldoEsperado.ToString("N2");

                        // Por defecto se sugiere el saldo esperado como monto físico
                        numSaldoFisico.Value = this.saldoEsperado;
                        // Called explicitly so the labels refresh even if the assignment above
                        // raised no change event.
                        this.CalcularDiferencia(null, null);
                        return;
                    }
                }

                // Limpiar campos
                lblResponsableValue.Text = "---";
                lblEstatusValue.Text = "---";
                lblSaldoEsperadoValue.Text = "0.00";
                // Clearing saldoEsperado matters because CalcularDiferencia and GrabarDatos both
                // read it.
                this.saldoEsperado = 0;
                numSaldoFisico.Value = 0;
                this.CalcularDiferencia(null, null);
            }
            catch (Exception ex)
            {
                this.objUtil.MostrarMensajeError("Error al cargar detalles de la caja seleccionada: " + ex.Message, "¡Error Inesperado!", "¡Error!");
            }
        }

        private void CalcularDiferencia(object sender, EventArgs e)
        {
            try
            {
                decimal saldoFisico = numSaldoFisico.Value;
                // Example: expected 500.00 and physical 480.00 give -20.00, which shows
                // "[FALTANTE: 20.00]" in the danger color. A physical 530.00 shows "[SOBRANTE:
                // 30.00]", and exactly 500.00 shows "[CUADRADO]".
                decimal diferencia = saldoFisico - this.saldoEsperado;
                lblDiferenciaValue.Text = diferencia.ToString("N2");

                if (diferencia == 0)
                {
                    lblTipoDiferenciaValue.Text = "[CUADRADO]";
                    lblTipoDiferenciaValue.ForeColor = DralaZo.Temas.ThemeManager.Primary;
                }
                else if (diferencia < 0)
                {
                    lblTipoDiferenciaValue.Text = $"[FALTANTE: {Math.Abs(diferencia):N2}]";
                    lblTipoDiferenciaValue.ForeColor = DralaZo.Temas.ThemeManager.Danger;
                }
                else
                {
                    lblTipoDiferenciaValue.Text = $"[SOBRANTE: {diferencia:N2}]";
                    lblTipoDiferenciaValue.ForeColor = DralaZo.Temas.ThemeManager.Success;
                }
            }
            catch { }
        }

        private void btnDesglosar_Click(object sender, EventArgs e)
        {
            AbrirDesgloseEfectivo();
        }

        /// <summary>
        /// Opens the breakdown dialog modally. The physical amount is replaced only when the dialog
        /// reports lOK, so cancelling keeps the previous value.
        /// </summary>
        private void AbrirDesgloseEfectivo()
        {
            try
            {
                DralaZo.Forms.ERPFormDesgloseEfectivo frm = new DralaZo.Forms.ERPFormDesgloseEfectivo();
                frm.monedaId = 1;
                frm.ShowDialog();
                
                if (frm.lOK)
                {
                    numSaldoFisico.Value = (decimal)frm.montoDesglose;
                    this.CalcularDiferencia(null, null);
                }
            }
            catch (Exception ex)
            {
                this.objUtil.MostrarMensajeError("Error al abrir desglose de efectivo: " + ex.Message, "¡Error Inesperado!", "¡Error!");
            }
        }

        /// <inheritdoc />
        public override async System.Threading.Tasks.Task<int> GrabarDatos()
        {
            // The id is taken from the combo at save time, not from the field, so the box closed
            // is the one on screen.
            this.cajaChicaId = this.GetSelectedCajaId();
            if (this.cajaChicaId <= 0)
            {
                this.objUtil.MostrarMensajeAdvertencia("No hay caja disponible para realizar el cierre.", "¡Advertencia!", "Información del sistema");
                return -1;
            }

            try
            {
                string mensaje = "";
                decimal saldoFisico = numSaldoFisico.Value;
                string observaciones = txtObservaciones.Text.Trim();

                // A result of 0 or less is a failure. The BLL can fill mensaje by ref, and that
                // text is preferred over the generic error.
                int cierreId = this.bll.RegistrarCierreCaja(this.cajaChicaId, this.saldoEsperado, saldoFisico, observaciones, ref mensaje, this.EmpresaId, this.OficinaId);
                if (cierreId <= 0)
                {
                    this.objUtil.MostrarMensajeError(string.IsNullOrWhiteSpace(mensaje) ? "No se pudo registrar el cierre de la Caja Chica." : mensaje, "¡Error Inesperado!", "¡Error!");
                    return -1;
                }

                // Printing is optional. By this point the close is already recorded, so answering
                // No still finishes normally.
                if (this.objUtil.MostrarMensajePregunta("Cierre de Caja Chica procesado exitosamente (Cierre #" + cierreId + "). ¿Desea imprimir el comprobante de cierre?", "Impresión de Cierre") == DialogResult.Yes)
                {
                    this.Imprimir(cierreId.ToString());
                }

                // lOK and DialogResult.OK let the caller see that a close was saved before the
                // form closes.
                this.lOK = true;
                this.DialogResult = DialogResult.OK;
                this.Close();
                return cierreId;
            }
            catch (Exception ex)
            {
                this.objUtil.MostrarMensajeError("Error al cerrar la Caja Chica: " + ex.Message, "¡Error Inesperado!", "¡Error!");
            }
            // Reached only after an exception, giving the same -1 as the validation and BLL
            // failures.
            return -1;
        }

        #endregion

        #region Temas

        /// <inheritdoc />
        protected override void ApplyThemeStyles()
        {
            // Base styles are applied first, then these theme colors replace the designer's
            // DarkBlue and Red. The null checks cover a call made before the labels exist.
            base.ApplyThemeStyles();
            this.BackColor = DralaZo.Temas.ThemeManager.Background;
            this.ForeColor = DralaZo.Temas.ThemeManager.TextPrimary;

            if (this.lblEstatusValue != null)
            {
                this.lblEstatusValue.ForeColor = DralaZo.Temas.ThemeManager.Primary;
            }

            if (this.lblMensajeAdvertencia != null)
            {
                this.lblMensajeAdvertencia.ForeColor = DralaZo.Temas.ThemeManager.Warning;
            }
        }

        #endregion
    }
}
