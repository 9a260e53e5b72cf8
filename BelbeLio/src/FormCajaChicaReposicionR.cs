/*
 * Records a petty cash replenishment request. On load it fills the bank account list, works out
 * which petty cash box applies and proposes the amount that brings its balance back up to the
 * authorized amount. Saving checks the box and the amount, passes the entered values to
 * CajaChicaBLL.RegistrarReposicion, offers to print the new voucher and closes the form with OK.
 * The box id is shared state: the constructor sets it, GetData may replace it, and GrabarDatos
 * requires it to be positive.
 */
using IxteTro;
using DralaZo.Enums;
using DralaZo.Temas;
using DralaZo.Utilidades;
using System;
using System.Data;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace BelbeLio
{
    public partial class FormCajaChicaReposicionR : DralaZo.Forms.ERPFormRegistro
    {
        private CajaChicaBLL bll;
        /// <summary>
        /// A value of 0 or less means no box is known yet, and GrabarDatos refuses to save in that
        /// state.
        /// </summary>
        private int cajaChicaId;

        /// <summary>
        /// Passes 0 so that the box is resolved later in GetData.
        /// </summary>
        public FormCajaChicaReposicionR() : this(0) { }

        public FormCajaChicaReposicionR(int cajaId)
        {
            InitializeComponent();

            bll = new CajaChicaBLL();
            cajaChicaId = cajaId;

            // Configures the base registration form with the table, print view, id column, report
            // name and report title it works with.
            TablaEncabezado = "TCAJA_CHICA_REPOSICIONES";
            NombreVistaImprimir = "VCAJA_CHICA_REPOSICIONES";
            NombreCampoID = "Reposicion_Id";
            NombreReporte = "RptCajaChicaReposicion";
            TituloReporte = "SOLICITUD DE REPOSICION DE CAJA CHICA";
        }

        public override bool GetData()
        {
            // The base result is returned even when loading here fails, because errors in this
            // block are only shown to the user. The replenishment is always new: VALOR_ID names the
            // box chosen in the list, not a replenishment to load.
            esNuevo = true;
            bool result = base.GetData();

            try
            {
                // The accounts are bound before the box is resolved, so the combo is filled even
                // when no box is found.
                DataTable dtCuentas = bll.GetCuentasBancarias(EmpresaId);
                cboCuentaBanco.DisplayMember = "Descripcion";
                cboCuentaBanco.ValueMember = "Cuenta_Id";
                cboCuentaBanco.DataSource = dtCuentas;

                // The box is chosen from the constructor argument first, then from VALOR_ID, then
                // from the first row of GetCajasChicas. A failed TryParse leaves 0, so the next
                // fallback still runs.
                if (cajaChicaId <= 0)
                {
                    int.TryParse(VALOR_ID, out cajaChicaId);
                }

                if (cajaChicaId <= 0)
                {
                    DataTable dtCaja = bll.GetCajasChicas(EmpresaId, 0);
                    if (dtCaja != null && dtCaja.Rows.Count > 0)
                    {
                        cajaChicaId = objUtil.GetAsInt("Caja_Chica_Id", dtCaja.Rows[0]);
                    }
                }

                if (cajaChicaId > 0)
                {
                    DataTable dtCaja = bll.GetCajaChicaById(cajaChicaId, EmpresaId);
                    if (dtCaja != null && dtCaja.Rows.Count > 0)
                    {
                        DataRow dr = dtCaja.Rows[0];
                        lblCajaNombreValue.Text = objUtil.GetAsString("Nombre", dr);
                        decimal autorizado = objUtil.GetAsDecimal("Monto_Autorizado", dr);
                        decimal balance = objUtil.GetAsDecimal("Balance", dr);

                        lblBalanceActualValue.Text = balance.ToString("N2");

                        // For example, an authorized amount of 5,000.00 and a balance of 1,250.00
                        // suggest 3,750.00. A balance above the authorized amount gives 0 instead
                        // of a negative value.
                        decimal sugerencia = autorizado - balance;
                        numMontoReposicion.Value = sugerencia > 0 ? sugerencia : 0;
                    }
                }
            }
            catch (Exception ex)
            {
                objUtil.MostrarMensajeError($"Error al cargar datos para reposición: {ex.Message}");
            }

            return result;
        }

        private void AbrirDesgloseEfectivo(object sender, EventArgs e)
        {
            try
            {
                var frm = new DralaZo.Forms.ERPFormDesgloseEfectivo();
                // The currency id is fixed at 1. The amount is only taken when the dialog reports
                // lOK, and it then replaces whatever was typed.
                frm.monedaId = 1;
                frm.ShowDialog();

                if (frm.lOK)
                {
                    numMontoReposicion.Value = Convert.ToDecimal(frm.montoDesglose);
                }
            }
            catch (Exception ex)
            {
                objUtil.MostrarMensajeError($"Error al abrir desglose de efectivo: {ex.Message}");
            }
        }

        /// <summary>
        /// Accepts either a DataRowView or a plain value as SelectedValue. No selection, a
        /// non-numeric value or any exception yields 0.
        /// </summary>
        private int GetSelectedValueInt(ComboBox combo, string valueColumnName)
        {
            try
            {
                if (combo.SelectedValue != null)
                {
                    DataRowView? drv = combo.SelectedValue as DataRowView;
                    if (drv != null)
                        return Convert.ToInt32(drv[valueColumnName]);

                    int val;
                    if (int.TryParse(combo.SelectedValue.ToString(), out val))
                        return val;
                }
            }
            catch { }
            return 0;
        }

        public override async Task<int> GrabarDatos()
        {
            if (cajaChicaId <= 0)
            {
                objUtil.MostrarMensajeAdvertencia("Debe seleccionar una Caja Chica válida.", "¡Advertencia!", "Información del sistema");
                return -1;
            }

            if (numMontoReposicion.Value <= 0)
            {
                objUtil.MostrarMensajeAdvertencia("El monto a reponer debe ser mayor a cero.", "¡Advertencia!", "Información del sistema");
                numMontoReposicion.Focus();
                return -1;
            }

            // The account is not validated, so 0 is passed on when none is selected.
            int cuentaBancoId = GetSelectedValueInt(cboCuentaBanco, "Cuenta_Id");

            try
            {
                string error = "";
                int idGenerado = bll.RegistrarReposicion(
                    cajaChicaId,
                    numMontoReposicion.Value,
                    cuentaBancoId,
                    txtNumeroTransferencia.Text.Trim(),
                    txtObservaciones.Text.Trim(),
                    ref error,
                    EmpresaId,
                    OficinaId);

                // A non-positive id means the registration failed, and the reason arrives through
                // the ref error string.
                if (idGenerado <= 0)
                {
                    objUtil.MostrarMensajeError(error);
                    return -1;
                }

                // The voucher is printed by the new id before the form closes.
                if (objUtil.MostrarMensajePregunta($"Solicitud de Reposición No. {idGenerado} generada exitosamente. ¿Desea imprimir el comprobante?", "Impresión de Comprobante") == DialogResult.Yes)
                {
                    Imprimir(idGenerado.ToString());
                }

                // lOK and DialogResult.OK tell the caller that a request was created.
                lOK = true;
                DialogResult = DialogResult.OK;
                Close();

                return idGenerado;
            }
            catch (Exception ex)
            {
                objUtil.MostrarMensajeError($"Error al solicitar reposición: {ex.Message}");
                return -1;
            }
        }

        /// <summary>
        /// Runs after the base styling, so these colors and the balance label's success color
        /// replace what the base applied.
        /// </summary>
        protected override void ApplyThemeStyles()
        {
            base.ApplyThemeStyles();
            this.BackColor = ThemeManager.Background;
            this.ForeColor = ThemeManager.TextPrimary;

            if (lblBalanceActualValue != null)
            {
                lblBalanceActualValue.ForeColor = ThemeManager.Success;
            }
        }
    }
}
