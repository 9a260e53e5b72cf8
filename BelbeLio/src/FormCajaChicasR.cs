/*
 * Loads one petty-cash record from the base form's dataset into the controls, lets the user pick
 * the responsible employee and a ledger account, checks the fields and hands an entity to
 * CajaChicaBLL to save. The employee and account can be typed or chosen from a search dialog.
 * GetData runs after the base load and calls the two lookup methods to fill the read-only name and
 * description boxes. The same lookups also serve the search buttons and the F9 and Enter keys.
 * GrabarDatos reads the controls directly, so whatever a lookup writes into txtResponsableId and
 * txtCuentaContable is what gets saved. Every step catches its own exceptions and shows them as
 * message boxes instead of rethrowing.
 */
using DralaZo.Controles;
using DralaZo.Forms;
using IxteTro;
using WelneRa;
using DralaZo.Utilidades;
using System;
using System.Data;
using System.Windows.Forms;
using MireRio;

namespace BelbeLio
{
    public partial class FormCajaChicasR : ERPFormRegistro
    {
        private CajaChicaBLL bll;

        public FormCajaChicasR()
        {
            InitializeComponent();
            // Created once per form and used only by GrabarDatos.
            bll = new CajaChicaBLL();
            TablaEncabezado = "TCAJA_CHICA";
            NombreCampoID = "Caja_Chica_Id";
        }

        public override bool GetData()
        {
            // The base call runs first, so DSDatos holds whatever it loaded before the fields
            // below are read; its result is returned unchanged even if filling the controls fails.
            bool result = base.GetData();
            try
            {
                if (DSDatos != null && DSDatos.Tables.Count > 0 && DSDatos.Tables[0].Rows.Count > 0)
                {
                    // Only the first row of the first table is used; with no rows the controls
                    // keep their designer defaults.
                    DataRow fila = DSDatos.Tables[0].Rows[0];
                    txtNombre.Text = objUtil.GetAsString("Nombre", fila);
                    numMontoAutorizado.Value = objUtil.GetAsDecimal("Monto_Autorizado", fila);
                    txtObservaciones.Text = objUtil.GetAsString("Observaciones", fila);
                    chkEsActivo.Checked = objUtil.GetAsBoolean("EsActivo", fila);
                    
                    int respId = objUtil.GetAsInt("Responsable_Id", fila);
                    // A missing or zero Responsable_Id leaves both responsible boxes as they were.
                    if (respId > 0)
                    {
                        GetEmpleado(respId.ToString());
                    }

                    string cuentaCont = objUtil.GetAsString("Cuenta_Contable", fila);
                    if (!string.IsNullOrEmpty(cuentaCont))
                    {
                        // The stored account goes through the same lookup as typed input. If it no
                        // longer matches a non-control account of this company, the search dialog
                        // opens while the record loads.
                        GetCuentaContable(cuentaCont);
                    }
                }
            }
            catch (Exception ex)
            {
                objUtil.MostrarMensajeError("Error al cargar datos de Caja Chica: " + ex.Message,
                    "¡Error Inesperado!", "¡Error!", "GetData", 45);
            }
            return result;
        }

        /// <summary>
        /// Busca un empleado en la base de datos por código exacto, cédula o abre el formulario de búsqueda.
        /// </summary>
        private void GetEmpleado(string codigo = "")
        {
            DataTable dt = null;
            DataRow fila = null;
            string sql = "";

            FormEmpleados frm = new FormEmpleados();
            try
            {
                // Dashes are stripped so a formatted ID matches either column; for example
                // "001-1234567-8" becomes "00112345678" and is compared with Empleado_Id and with
                // CedulaRNC with its dashes removed.
                codigo = codigo.Trim().Replace("-", "");

                if (codigo != "")
                {
                    sql = "SELECT TOP 1 Empleado_Id, Nombres, Apellidos FROM TRRHH_EMPLEADOS";
                    // Single quotes are doubled so an apostrophe in the input cannot end the SQL
                    // literal.
                    sql += " WHERE Cast(Empleado_Id as Varchar) = '" + codigo.Replace("'", "''") + "' ";
                    sql += " Or REPLACE(CedulaRNC, '-', '') = '" + codigo.Replace("'", "''") + "' ";
                    dt = objDB.GetSQL(sql);
                    // When nothing matches, nothing is changed and no dialog opens, so the typed
                    // text stays in the box without a name.
                    if (dt != null && dt.Rows.Count > 0)
                    {
                        fila = dt.Rows[0];
                    }
                }
                else
                {
                    frm.EsAgregar = false;
                    frm.EsModificar = false;
                    frm.esBusqueda = true;
                    frm.EnEjecusion = true;
                    // Only active employees with no Fecha_Baja are offered in the dialog.
                    frm.FiltroEstatico = "EsActivo = 1 and Fecha_Baja Is Null";
                    frm.Text = "BUSQUEDA DE EMPLEADOS";
                    frm.ShowDialog();

                    if (frm.filaSelecionada != null)
                    {
                        fila = frm.filaSelecionada;
                    }
                }

                if (fila != null)
                {
                    string strEmp_Id = objUtil.GetAsString("Empleado_Id", fila);
                    string strNombres = objUtil.GetAsString("Nombres", fila) + " " +
                                        objUtil.GetAsString("Apellidos", fila);
                    // The box receives Empleado_Id even when the match was by CedulaRNC, so a
                    // typed cédula is replaced by the employee number that GrabarDatos later
                    // converts to an int.
                    txtResponsableId.Text = strEmp_Id;
                    txtResponsableNombre.Text = strNombres.Trim();
                }
            }
            catch (Exception ex)
            {
                objUtil.MostrarMensajeError("Error al obtener Empleado Responsable: " + ex.Message,
                    "¡Error Inesperado!", "¡Error!", "GetEmpleado", 93);
            }
            finally
            {
                // The dialog is created on every call, even when the lookup is by code, so it is
                // disposed in all cases.
                frm.Dispose();
            }
        }

        private void btnBuscarResponsable_Click(object sender, EventArgs e)
        {
            GetEmpleado();
        }

        private void txtResponsableId_KeyDown(object sender, KeyEventArgs e)
        {
            // F9 always opens the dialog and ignores any typed text. Enter looks up the typed
            // text here: autoSenTab suppresses its KeyPress.
            if (e.KeyCode == Keys.F9) GetEmpleado();
            else if (e.KeyCode == Keys.Enter) GetEmpleado(txtResponsableId.Text.Trim());
        }

        /// <summary>
        /// Busca y valida una Cuenta Contable.
        /// </summary>
        private void GetCuentaContable(string cuentaNo = "")
        {
            DataTable dt = null;
            DataRow fila = null;

            ERPFormBusquedaGeneral frm = new ERPFormBusquedaGeneral();
            try
            {
                cuentaNo = cuentaNo.Trim();
                // An empty argument skips the query and goes straight to the dialog.
                if (!string.IsNullOrEmpty(cuentaNo))
                {
                    string sql = "SELECT TOP 1 Cuenta_Contable, Descripcion FROM TCONTA_CATALOGO ";
                    // The query accepts only accounts of the current company with EsControl = 0,
                    // the same filter the dialog uses below.
                    sql += "WHERE Empresa_Id = " + EmpresaId.ToString() + " AND EsControl = 0 AND Cuenta_Contable = '" + cuentaNo.Replace("'", "''") + "'";
                    dt = objDB.GetSQL(sql);
                    if (dt != null && dt.Rows.Count > 0)
                    {
                        fila = dt.Rows[0];
                    }
                }

                // Unlike GetEmpleado, a typed code that is not found falls through to the dialog
                // so the user can pick a valid account.
                if (fila == null)
                {
                    frm.titulo = "BUSQUEDA DE CUENTAS CONTABLES";
                    frm.TablaOVista = "TCONTA_CATALOGO";
                    frm.FiltroEstatico = "Empresa_Id = " + EmpresaId.ToString() + " AND EsControl = 0";
                    // The array size must match the two columns filled in below.
                    frm.columnas = new MyColumna[2];

                    MyColumna col = new MyColumna();
                    col.NombreCampo = "Cuenta_Contable";
                    col.HeaderText = "Cuenta Contable";
                    col.Ancho = 140;
                    frm.columnas[0] = col;

                    col = new MyColumna();
                    col.NombreCampo = "Descripcion";
                    col.HeaderText = "Descripción";
                    col.Ancho = -1;
                    frm.columnas[1] = col;

                    frm.ShowDialog();
                    if (frm.FilaSelecionada != null)
                    {
                        fila = frm.FilaSelecionada;
                    }
                }

                if (fila != null)
                {
                    txtCuentaContable.Text = objUtil.GetAsString("Cuenta_Contable", fila).Trim();
                    txtCuentaContableDesc.Text = objUtil.GetAsString("Descripcion", fila).Trim();
                }
            }
            catch (Exception ex)
            {
                objUtil.MostrarMensajeError("Error al buscar Cuenta Contable: " + ex.Message,
                    "¡Error Inesperado!", "¡Error!", "GetCuentaContable", 172);
            }
            finally
            {
                frm.Dispose();
            }
        }

        private void btnBuscarCuentaContable_Click(object sender, EventArgs e)
        {
            GetCuentaContable();
        }

        private void txtCuentaContable_KeyDown(object sender, KeyEventArgs e)
        {
            // Works the same as the responsible field: F9 ignores the text, and Enter looks up the
            // typed code.
            if (e.KeyCode == Keys.F9) GetCuentaContable();
            else if (e.KeyCode == Keys.Enter) GetCuentaContable(txtCuentaContable.Text.Trim());
        }

        public override async System.Threading.Tasks.Task<int> GrabarDatos()
        {
            try
            {
                if (string.IsNullOrWhiteSpace(txtNombre.Text))
                {
                    objUtil.MostrarMensajeAdvertencia("Debe indicar el nombre de la Caja Chica.",
                        "¡Advertencia!", "Información del sistema");
                    txtNombre.Focus();
                    return -1;
                }

                // Convert.ToInt32 throws on non-numeric text such as "ABC". The outer catch
                // reports that as a save error and returns -1 instead of showing this warning.
                if (string.IsNullOrWhiteSpace(txtResponsableId.Text) || Convert.ToInt32(txtResponsableId.Text) <= 0)
                {
                    objUtil.MostrarMensajeAdvertencia("Debe seleccionar un responsable válido.",
                        "¡Advertencia!", "Información del sistema");
                    txtResponsableId.Focus();
                    return -1;
                }

                // With the designer's Maximum of 10,000,000 and two decimals, the accepted range
                // is 0.01 through 10,000,000.
                if (numMontoAutorizado.Value <= 0)
                {
                    objUtil.MostrarMensajeAdvertencia("El monto autorizado debe ser mayor a cero.",
                        "¡Advertencia!", "Información del sistema");
                    numMontoAutorizado.Focus();
                    return -1;
                }

                int cajaId = 0;
                // If VALOR_ID is empty or not numeric, TryParse leaves cajaId at 0.
                int.TryParse(VALOR_ID, out cajaId);

                Tcajas_Chicas entidad = new Tcajas_Chicas
                {
                    Caja_Chica_Id = cajaId,
                    Empresa_Id = EmpresaId,
                    Oficina_Id = OficinaId,
                    Nombre = txtNombre.Text.Trim(),
                    Responsable_Id = Convert.ToInt32(txtResponsableId.Text),
                    Monto_Autorizado = numMontoAutorizado.Value,
                    Cuenta_Contable = txtCuentaContable.Text.Trim(),
                    Observaciones = txtObservaciones.Text.Trim(),
                    EsActivo = chkEsActivo.Checked
                };

                string strError = "";
                // Any value greater than zero counts as success, and that value is returned to the
                // caller; otherwise strError holds the message shown to the user.
                int idResultado = bll.GuardarCajaChica(entidad, ref strError);

                if (idResultado > 0)
                {
                    objUtil.MostrarMensajeInformacion("Caja Chica guardada correctamente.", "", "Información del sistema");
                    // lOK and DialogResult are set before Close so that whoever opened the form
                    // sees the save as accepted.
                    lOK = true;
                    DialogResult = DialogResult.OK;
                    Close();
                    return idResultado;
                }
                else
                {
                    objUtil.MostrarMensajeError("Error al guardar Caja Chica: " + strError,
                        "¡Error Inesperado!", "¡Error!", "GrabarDatos", 252);
                    return -1;
                }
            }
            catch (Exception ex)
            {
                objUtil.MostrarMensajeError("Error al guardar Caja Chica: " + ex.Message,
                    "¡Error Inesperado!", "¡Error!", "GrabarDatos", 258);
            }
            // Reached only after an exception. The validation and BLL failure paths return -1
            // earlier, so every failure still yields -1.
            return await System.Threading.Tasks.Task.FromResult(-1);
        }

        /// <summary>
        /// Aplica los colores del ThemeManager centralizado.
        /// </summary>
        protected override void ApplyThemeStyles()
        {
            base.ApplyThemeStyles();
            // The colors are set after the base call, so the theme values override anything the
            // base method applied to the form itself.
            this.BackColor = DralaZo.Temas.ThemeManager.Background;
            this.ForeColor = DralaZo.Temas.ThemeManager.TextPrimary;
        }
    }
}
