/*
 * Registers an employee loan or salary advance. On load it fills the employee combo from the
 * business layer, fills the type and frequency combos with fixed lists, and sets default dates and
 * calculator values. Any change to the amount or the installment count recomputes the
 * per-installment amount shown in the read-only box. GrabarDatos checks the employee, amount and
 * count, asks for confirmation, builds a Trrhh_Prestamos_Empleados record and hands it to the
 * business layer. It returns -1 on any rejection or failure and 1 after a successful save, which
 * also closes the form.
 */
using System;
using System.Data;
using System.Threading.Tasks;
using System.Windows.Forms;
using DralaZo.Forms;
using WelneRa;
using IxteTro;

namespace VelraVio
{
    public partial class FormPrestamosEmpleadosR : ERPFormRegistro
    {
        /// <summary>
        /// Business-layer object shared by CargarEmpleados and GrabarDatos, created once in the
        /// constructor.
        /// </summary>
        private readonly GestionHumanaBLL _ghBll;

        public FormPrestamosEmpleadosR()
        {
            InitializeComponent();
            _ghBll = new GestionHumanaBLL();
        }

        private void FormPrestamosEmpleadosR_Load(object sender, EventArgs e)
        {
            try {
                // Combos are filled before the defaults below, so the selectors already hold
                // values when the form appears.
                CargarEmpleados();
                CargarCombos();

                // FECHAS POR DEFECTO
                dtpFechaSolicitud.Value = DateTime.Now.Date;
                // The first deduction defaults to 15 days after today, for example a request on
                // the 1st gives the 16th.
                dtpFechaPrimerDescuento.Value = DateTime.Now.Date.AddDays(15);

                // VALORES INICIALES CALCULADORA
                txtTasaInteres.Text = "0.00";
                // Setting these texts fires the TextChanged handlers wired in the designer, so
                // RecalcularCuota runs here; with an amount of 0 it writes "0.00".
                txtCantidadCuotas.Text = "6";
                txtMontoAprobado.Text = "0.00";
                txtMontoCuota.Text = "0.00";
            }
            catch (Exception ex) {
                objUtil.MostrarMensajeError("Error al inicializar formulario: " + ex.Message, "¡Error Inesperado!", "¡Error!", "FormPrestamosEmpleadosR_Load");
            }
        }

        private void CargarEmpleados()
        {
            // Any error is swallowed and leaves the combo empty; GrabarDatos then rejects the save
            // because SelectedValue is null.
            try {
                DataTable dt = _ghBll.ObtenerEmpleadosActivosCombo(EMPRESA_ID);
                cboEmpleado.DataSource = dt;
                cboEmpleado.DisplayMember = "NombreCompleto";
                cboEmpleado.ValueMember = "Empleado_Id";
            } catch {}
        }

        private void CargarCombos()
        {
            cboTipoPrestamo.Items.Clear();
            // The chosen item's text, not its index, is what GrabarDatos stores, so renaming an
            // entry changes the saved value.
            cboTipoPrestamo.Items.AddRange(new object[] {
                "PRESTAMO_PERSONAL", 
                "ANTICIPO_SALARIO", 
                "EQUIPO_HERRAMIENTA", 
                "SALUD_EMERGENCIA", 
                "OTRO"
            });
            cboTipoPrestamo.SelectedIndex = 0;

            cboFrecuencia.Items.Clear();
            cboFrecuencia.Items.AddRange(new object[] { "QUINCENAL", "MENSUAL" });
            cboFrecuencia.SelectedIndex = 0;
        }

        private void RecalcularCuota()
        {
            try {
                // Unparseable or empty text leaves 0, which falls into the "0.00" branch.
                decimal.TryParse(txtMontoAprobado.Text, out decimal monto);
                int.TryParse(txtCantidadCuotas.Text, out int cantCuotas);

                if (monto > 0 && cantCuotas > 0) {
                    // The interest rate plays no part here. For example, 10000 / 6 = 1666.666… is
                    // rounded to 1666.67 and shown as "1,666.67", with culture-dependent
                    // separators. Math.Round uses banker's rounding, so 0.125 becomes 0.12.
                    decimal calculoCuota = Math.Round(monto / cantCuotas, 2);
                    txtMontoCuota.Text = calculoCuota.ToString("N2");
                } else {
                    txtMontoCuota.Text = "0.00";
                }
            } catch { }
        }

        private void txtMontoAprobado_TextChanged(object sender, EventArgs e)
        {
            RecalcularCuota();
        }

        private void txtCantidadCuotas_TextChanged(object sender, EventArgs e)
        {
            RecalcularCuota();
        }

        public override async Task<int> GrabarDatos()
        {
            string mensajeError = null;
            try {
                // The employee check runs first, and each failed check returns -1 before any data
                // is built.
                if (cboEmpleado.SelectedValue == null || Convert.ToInt32(cboEmpleado.SelectedValue) <= 0) {
                    objUtil.MostrarMensajeAdvertencia("Debe seleccionar un colaborador activo.", "¡Advertencia!", "Información del sistema");
                    return -1;
                }

                decimal.TryParse(txtMontoAprobado.Text, out decimal montoAprobado);
                if (montoAprobado <= 0) {
                    objUtil.MostrarMensajeAdvertencia("Debe digitar un monto de préstamo válido mayor a 0.", "¡Advertencia!", "Información del sistema");
                    txtMontoAprobado.Focus();
                    return -1;
                }

                int.TryParse(txtCantidadCuotas.Text, out int cantidadCuotas);
                if (cantidadCuotas <= 0) {
                    objUtil.MostrarMensajeAdvertencia("La cantidad de cuotas debe ser mayor a 0.", "¡Advertencia!", "Información del sistema");
                    txtCantidadCuotas.Focus();
                    return -1;
                }

                // The rate is not validated; unparseable text is saved as 0.
                decimal.TryParse(txtTasaInteres.Text, out decimal tasaInteres);

                // The count is already known to be above 0, so this division is safe. It uses the
                // same rounding as RecalcularCuota and the stored Monto_Cuota, so the three
                // figures agree.
                if (objUtil.MostrarMensajePregunta($"¿Está seguro que desea autorizar el préstamo por RD$ {montoAprobado:N2} a {cantidadCuotas} cuotas de RD$ {Math.Round(montoAprobado / cantidadCuotas, 2):N2}?", "Favor Confirmar", null) != DialogResult.Yes)
                    return -1;

                // The finally block restores the cursor on every exit, including the early returns
                // above.
                CursorsWaitCursor();

                var prestamo = new Trrhh_Prestamos_Empleados {
                    Empresa_Id = this.EMPRESA_ID,
                    Empleado_Id = Convert.ToInt32(cboEmpleado.SelectedValue),
                    Tipo_Prestamo = cboTipoPrestamo.Text,
                    Fecha_Solicitud = dtpFechaSolicitud.Value.Date,
                    Monto_Aprobado = montoAprobado,
                    Tasa_Interes_Anual = tasaInteres,
                    Cantidad_Cuotas = cantidadCuotas,
                    Monto_Cuota = Math.Round(montoAprobado / cantidadCuotas, 2),
                    Frecuencia_Descuento = cboFrecuencia.Text,
                    Fecha_Primer_Descuento = dtpFechaPrimerDescuento.Value.Date,
                    Observaciones = txtObservaciones.Text.Trim(),
                    Estatus = "ACTIVO",
                    EsActivo = true
                };

                // On failure, mensajeError holds whatever text the business layer passed back by
                // reference.
                if (!_ghBll.RegistrarPrestamoEmpleado(prestamo, ref mensajeError)) {
                    objUtil.MostrarMensajeError("Error al registrar préstamo: " + mensajeError, "¡Error Inesperado!", "¡Error!", "GrabarDatos");
                    return -1;
                }

                objUtil.MostrarMensajeInformacion($"Préstamo No. {prestamo.Prestamo_Id} registrado y tabla de amortización generada satisfactoriamente.", "", "Información del sistema");
                // lOK is set before Close so the flag is in place while the form shuts down.
                lOK = true;
                this.Close();
                return 1;
            }
            catch (Exception ex) {
                objUtil.MostrarMensajeError("Error inesperado: " + ex.Message, "¡Error Inesperado!", "¡Error!", "GrabarDatos");
                return -1;
            }
            finally {
                CursorsDefault();
            }
        }
    }
}
