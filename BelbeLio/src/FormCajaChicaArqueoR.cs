/*
 * Records a cash count for a petty-cash box. The form lists the company's open boxes in a combo,
 * loads the selected box's expected balance, and lets the user type the physical cash or total it
 * in a breakdown dialog. It then shows the difference as balanced, surplus or shortage. GetData
 * binds the combo while esCargandoCombos suppresses selection events, then loads the chosen box
 * once itself. An auditor comes from a typed code or cédula lookup or from an employee search
 * dialog. GrabarDatos re-reads the selection, validates it, registers the count through the BLL,
 * offers to print the report and closes the form with OK.
 */
using IxteTro;
using DralaZo.Forms;
using DralaZo.Temas;
using DralaZo.Utilidades;
using System;
using System.Data;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace BelbeLio
{
    public partial class FormCajaChicaArqueoR : ERPFormRegistro
    {
        private CajaChicaBLL bll;
        /// <summary>
        /// Starts as the constructor argument and may be replaced by VALOR_ID in GetData. It is
        /// overwritten with the combo's selection whenever a box loads and again in GrabarDatos.
        /// </summary>
        private int cajaChicaId;
        /// <summary>
        /// Balance of the last box whose row loaded. It is the baseline CalcularDiferencia
        /// subtracts from the physical amount.
        /// </summary>
        private decimal saldoEsperado;
        /// <summary>
        /// True while the combo is being bound, so SelectedIndexChanged ignores the events that
        /// binding raises.
        /// </summary>
        private bool esCargandoCombos;

        /// <summary>
        /// Passes 0 as the box id, meaning no preselected box, so GetData falls back to VALOR_ID.
        /// </summary>
        public FormCajaChicaArqueoR() : this(0)
        {
        }

        public FormCajaChicaArqueoR(int cajaId)
        {
            InitializeComponent();
            bll = new CajaChicaBLL();
            cajaChicaId = cajaId;

            // Asignamos parámetros para impresión
            this.TablaEncabezado = "TCAJA_CHICA_ARQUEOS";
            this.NombreVistaImprimir = "VCAJA_CHICA_ARQUEOS";
            this.NombreCampoID = "Arqueo_Id";
            this.NombreReporte = "RptCajaChicaArqueo";
            this.TituloReporte = "ACTA DE ARQUEO DE CAJA CHICA";
        }

        public override bool GetData()
        {
            // The base result is returned unchanged, whatever happens in the try block below.
            bool result = base.GetData();
            try
            {
                esCargandoCombos = true;
                DataTable dt = bll.GetCajasChicasAbiertas(EmpresaId, 0);
                if (dt != null && dt.Rows.Count > 0)
                {
                    cboCajaChica.DisplayMember = "Nombre";
                    cboCajaChica.ValueMember = "Caja_Chica_Id";
                    cboCajaChica.DataSource = dt.DefaultView;

                    // The constructor argument takes precedence over VALOR_ID. If VALOR_ID does
                    // not parse, TryParse leaves cajaChicaId at 0 and the first row is selected.
                    // Example: cajaId 0 and VALOR_ID "12" preselect box 12.
                    if (cajaChicaId <= 0)
                    {
                        Int32.TryParse(VALOR_ID, out cajaChicaId);
                    }

                    if (cajaChicaId > 0)
                    {
                        cboCajaChica.SelectedValue = cajaChicaId;
                    }
                    else
                    {
                        cboCajaChica.SelectedIndex = 0;
                    }
                }
                else
                {
                    // With no open boxes the combo is unbound, the displays are zeroed and the
                    // user is warned. The load call below still runs, finds id 0 and zeroes the
                    // displays again.
                    cboCajaChica.DataSource = null;
                    lblSaldoEsperadoValue.Text = "0.00";
                    numSaldoFisico.Value = 0;
                    objUtil.MostrarMensajeAdvertencia("Debe aperturar una caja antes de realizar un arqueo.", "¡Advertencia!", "Información del sistema");
                }
                // Cleared before the explicit load so that later user selections trigger reloads.
                esCargandoCombos = false;

                CargarDatosCajaSeleccionada();
            }
            catch (Exception ex)
            {
                // Also reset here so an exception does not leave the combo ignoring changes.
                esCargandoCombos = false;
                objUtil.MostrarMensajeError("Error al cargar datos para arqueo: " + ex.Message, "¡Error Inesperado!", "¡Error!", "GetData", 77);
            }
            return result;
        }

        private void cboCajaChica_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (!esCargandoCombos)
            {
                CargarDatosCajaSeleccionada();
            }
        }

        /// <summary>
        /// Returns the selected box id, or 0 when nothing is selected, the value is not numeric or
        /// the conversion throws. It accepts SelectedValue either as a whole DataRowView or as the
        /// bound Caja_Chica_Id value.
        /// </summary>
        private int GetSelectedCajaId()
        {
            try
            {
                if (cboCajaChica.SelectedValue != null)
                {
                    if (cboCajaChica.SelectedValue is DataRowView drv)
                    {
                        return Convert.ToInt32(drv["Caja_Chica_Id"]);
                    }
                    else if (Int32.TryParse(cboCajaChica.SelectedValue.ToString(), out int id))
                    {
                        return id;
                    }
                }
            }
            catch { }
            return 0;
        }

        /// <summary>
        /// Loads the selected box's name and Balance, then defaults the physical amount to the
        /// expected one so the difference starts at zero. Example: Balance 1500 shows "1,500.00" in
        /// an en-US culture, sets the physical amount to 1500 and shows CUADRADO.
        /// </summary>
        private void CargarDatosCajaSeleccionada()
        {
            try
            {
                int id = GetSelectedCajaId();
                if (id > 0)
                {
                    cajaChicaId = id;
                    DataTable dtCaja = bll.GetCajaChicaById(cajaChicaId, EmpresaId);
                    if (dtCaja != null && dtCaja.Rows.Count > 0)
                    {
                        DataRow row = dtCaja.Rows[0];
                        lblCajaNombreValue.Text = objUtil.GetAsString("Nombre", row, "");
                        saldoEsperado = objUtil.GetAsDecimal("Balance", row, 0);
                        lblSaldoEsperadoValue.Text = saldoEsperado.ToString("N2");
                        numSaldoFisico.Value = saldoEsperado; // Default físico al esperado
                        CalcularDiferencia(null, null);
                        // Returns early so the zeroing fallback below applies only when no id is
                        // selected or no row comes back.
                        return;
                    }
                }

                lblSaldoEsperadoValue.Text = "0.00";
                numSaldoFisico.Value = 0;
                CalcularDiferencia(null, null);
            }
            catch (Exception ex)
            {
                objUtil.MostrarMensajeError("Error al cargar detalles de la caja seleccionada: " + ex.Message, "¡Error Inesperado!", "¡Error!", "CargarDatosCajaSeleccionada", 139);
            }
        }

        /// <summary>
        /// Opens the cash breakdown dialog with currency 1. Only when the dialog reports lOK is the
        /// physical amount replaced by its total and the difference recomputed; cancelling keeps
        /// the current value. A total outside the NumericUpDown range throws and is reported by the
        /// catch.
        /// </summary>
        private void AbrirDesgloseEfectivo(object sender, EventArgs e)
        {
            try
            {
                var frmDesglose = new ERPFormDesgloseEfectivo();
                frmDesglose.monedaId = 1;
                frmDesglose.ShowDialog();
                if (frmDesglose.lOK)
                {
                    numSaldoFisico.Value = (Convert.ToDecimal(frmDesglose.montoDesglose));
                    CalcularDiferencia(null, null);
                }
            }
            catch (Exception ex)
            {
                objUtil.MostrarMensajeError("Error al abrir desglose de efectivo: " + ex.Message, "¡Error Inesperado!", "¡Error!", "AbrirDesgloseEfectivo", 158);
            }
        }

        /// <summary>
        /// With a code, it runs a query that matches either Empleado_Id as text or the cédula
        /// without dashes and takes the first row. With no code, it opens the employee search
        /// restricted to active employees with no leave date. Either way, a found row fills the
        /// auditor id and name. The search form is created in both paths and disposed in finally.
        /// </summary>
        private void GetAuditor(string codigo = "")
        {
            DataTable dt = null;
            DataRow dr = null;
            string vSQL = "";

            var frm = new MireRio.FormEmpleados();
            try
            {
                // Removes surrounding spaces and dashes and doubles single quotes before the code
                // is embedded in the SQL text. Example: "001-1234567-8" becomes "00112345678".
                codigo = codigo.Trim().Replace("-", "").Replace("'", "''");
                if (codigo != "")
                {
                    vSQL = "SELECT TOP 1 Empleado_Id, Nombres, Apellidos FROM TRRHH_EMPLEADOS";
                    vSQL = vSQL + " WHERE Cast(Empleado_Id as Varchar) = '" + codigo + "' ";
                    vSQL = vSQL + " Or REPLACE(CedulaRNC, '-', '') = '" + codigo + "' ";

                    dt = objDB.GetSQL(vSQL);
                    if (dt != null && dt.Rows.Count > 0)
                    {
                        dr = dt.Rows[0];
                    }
                }
                else
                {
                    frm.EsAgregar = false;
                    frm.EsModificar = false;
                    frm.esBusqueda = true;
                    frm.EnEjecusion = true;
                    frm.FiltroEstatico = "EsActivo = 1 and Fecha_Baja Is Null";
                    frm.Text = "BUSQUEDA DE EMPLEADOS AUDITORES";
                    frm.ShowDialog();
                    if (frm.filaSelecionada != null)
                    {
                        dr = frm.filaSelecionada;
                    }
                }

                // With no match or a cancelled search, txtAuditorId and txtAuditorNombre are left
                // untouched.
                if (dr != null)
                {
                    string auditorEmpleadoId = objUtil.GetAsString("Empleado_Id", dr, "");
                    string auditorNombres = objUtil.GetAsString("Nombres", dr, "") + " " + objUtil.GetAsString("Apellidos", dr, "");
                    txtAuditorId.Text = auditorEmpleadoId;
                    txtAuditorNombre.Text = auditorNombres.Trim();
                }
            }
            catch (Exception ex)
            {
                objUtil.MostrarMensajeError("Error al obtener Auditor: " + ex.Message, "¡Error Inesperado!", "¡Error!", "GetAuditor", 205);
            }
            finally
            {
                frm.Dispose();
            }
        }

        private void btnBuscarAuditor_Click(object sender, EventArgs e)
        {
            GetAuditor();
        }

        /// <summary>
        /// F9 opens the employee search.
        /// </summary>
        private void txtAuditorId_KeyDown(object sender, KeyEventArgs e)
        {
            // Enter looks up the typed code or cédula here: autoSenTab suppresses its KeyPress.
            if (e.KeyCode == Keys.F9)
            {
                GetAuditor();
            }
            else if (e.KeyCode == Keys.Enter)
            {
                GetAuditor(txtAuditorId.Text.Trim());
            }
        }

        /// <summary>
        /// Has an event handler signature so it can serve as a control event handler and also be
        /// called directly with nulls. The difference is physical minus expected. Example: 1450
        /// physical against 1500 expected shows -50.00 as FALTANTE in the Danger color.
        /// </summary>
        private void CalcularDiferencia(object sender, EventArgs e)
        {
            decimal diff = numSaldoFisico.Value - saldoEsperado;
            lblDiferenciaValue.Text = diff.ToString("N2");

            if (diff == 0)
            {
                lblTipoDiferenciaValue.Text = "CUADRADO";
                lblTipoDiferenciaValue.ForeColor = ThemeManager.Success;
            }
            else if (diff > 0)
            {
                lblTipoDiferenciaValue.Text = "SOBRANTE";
                lblTipoDiferenciaValue.ForeColor = ThemeManager.Primary;
            }
            else
            {
                lblTipoDiferenciaValue.Text = "FALTANTE";
                lblTipoDiferenciaValue.ForeColor = ThemeManager.Danger;
            }
        }

        /// <summary>
        /// Returns -1 on any validation or registration failure, otherwise the new count's id.
        /// </summary>
        public override async Task<int> GrabarDatos()
        {
            try
            {
                // Re-reads the combo instead of trusting the field, so the count is saved against
                // the box currently shown.
                cajaChicaId = GetSelectedCajaId();
                if (cajaChicaId <= 0)
                {
                    objUtil.MostrarMensajeAdvertencia("Debe aperturar una caja antes de realizar un arqueo.", "¡Advertencia!", "Información del sistema");
                    return -1;
                }

                int auditorId = 0;
                // The auditor is optional. Empty text leaves auditorId at 0, while non-numeric
                // text is rejected.
                if (!string.IsNullOrWhiteSpace(txtAuditorId.Text) && !Int32.TryParse(txtAuditorId.Text, out auditorId))
                {
                    objUtil.MostrarMensajeAdvertencia("El código del auditor no es válido. Utilice la búsqueda de empleados.", "¡Advertencia!", "Información del sistema");
                    return -1;
                }

                try
                {
                    string vMsg = "";
                    int nId = bll.RegistrarArqueo(
                        cajaChicaId,
                        auditorId,
                        numSaldoFisico.Value,
                        txtObservaciones.Text.Trim(),
                        ref vMsg,
                        EmpresaId,
                        OficinaId
                    );

                    // A non-positive id means the BLL did not register the count, and vMsg carries
                    // its message.
                    if (nId <= 0)
                    {
                        objUtil.MostrarMensajeError(vMsg, "¡Error Inesperado!", "¡Error!", "GrabarDatos", 283);
                        return -1;
                    }

                    var rDialog = objUtil.MostrarMensajePregunta($"Arqueo / Cuadre de Caja Chica registrado exitosamente (Id: {nId}). ¿Desea imprimir el acta de arqueo?", "Impresión de Acta");
                    if (rDialog == DialogResult.Yes)
                    {
                        // Prints the new count, passing its id as text.
                        Imprimir(nId.ToString(), 3);
                    }

                    // Marks success and closes the form before returning the id to the caller.
                    lOK = true;
                    DialogResult = DialogResult.OK;
                    Close();
                    return nId;
                }
                catch (Exception ex)
                {
                    objUtil.MostrarMensajeError("Error al guardar el arqueo: " + ex.Message, "¡Error Inesperado!", "¡Error!", "GrabarDatos", 299);
                    return -1;
                }
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Applies the base theme first, then the form's own background and text colors.
        /// </summary>
        protected override void ApplyThemeStyles()
        {
            base.ApplyThemeStyles();
            this.BackColor = ThemeManager.Background;
            this.ForeColor = ThemeManager.TextPrimary;
        }
    }
}
