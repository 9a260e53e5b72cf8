/*
 * Runs the ledger posting for a date range. The constructor builds the dialog in code and defaults
 * the range to the current month. "Movimientos Pendientes" opens a child dialog that shares this
 * form's database, utilities, company, office and user, and that dialog can overwrite both dates.
 * "Generar" opens a transaction on objDB and calls SP_CONTA_PASE_MAYOR with the range and a
 * temporary identifier. It then either commits and reports the count, or shows the errors filed
 * under that identifier. The finally block calls CancelarTransaccion on every exit path, including
 * the early return after a negative result and any exception.
 */
using DralaZo.Controles;
using DralaZo.Enums;
using DralaZo.Forms;
using DralaZo.Utilidades;
using VelreFenDAL;

namespace ElvaLix
{
    /// <summary>
    /// Pase al mayor de un período: los asientos pendientes del rango pasan al catálogo
    /// (SP_CONTA_PASE_MAYOR), mes a mes. "Movimientos Pendientes" abre
    /// FormContaMovimientosPendientes y, si allí se pide ajustar, toma su período sugerido.
    /// </summary>
    public class FormContaGenerarContabilidad : ERPFromSuperBase
    {
        private DateTimePicker dtpDesde, dtpHasta;
        private VelreFenButton btnPendientes, btnGenerar, btnCerrar;

        public FormContaGenerarContabilidad()
        {
            this.Text = "Generar Contabilidad (Pase al Mayor)";
            this.ClientSize = new Size(560, 150);
            this.StartPosition = FormStartPosition.CenterParent;
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;

            // objUtil may still be null here, because properties set in an object initializer are
            // assigned only after the constructor runs. A fresh ERPUtils therefore supplies the
            // first and last day of today's month for the default range.
            var utils = objUtil ?? new ERPUtils();
            dtpDesde = new DateTimePicker { Format = DateTimePickerFormat.Short, Width = 120, Location = new Point(80, 24), Value = utils.GetPrimeraFechaMes(DateTime.Today) };
            dtpHasta = new DateTimePicker { Format = DateTimePickerFormat.Short, Width = 120, Location = new Point(290, 24), Value = utils.GetUltimaFechaMes(DateTime.Today) };

            btnPendientes = new VelreFenButton { Text = "Movimientos Pendientes", TipoBoton = TbTipoBoton.Consultar, EstiloBoton = VelreFenButtonStyle.Outline, Size = new Size(190, 36), Location = new Point(20, 90) };
            btnPendientes.Click += BtnPendientes_Click;
            btnGenerar = new VelreFenButton { Text = "Generar", TipoBoton = TbTipoBoton.TB_CONTABILIDAD, EstiloBoton = VelreFenButtonStyle.Primary, Size = new Size(150, 36), Location = new Point(260, 90) };
            btnGenerar.Click += BtnGenerar_Click;
            btnCerrar = new VelreFenButton { Text = "Cerrar", TipoBoton = TbTipoBoton.TB_CLOSE, EstiloBoton = VelreFenButtonStyle.Outline, Size = new Size(105, 36), Location = new Point(430, 90) };
            btnCerrar.Click += (s, e) => this.Close();

            this.Controls.Add(new VelreFenLabel { Text = "Desde:", AutoSize = true, Location = new Point(20, 28) });
            this.Controls.Add(dtpDesde);
            this.Controls.Add(new VelreFenLabel { Text = "Hasta:", AutoSize = true, Location = new Point(230, 28) });
            this.Controls.Add(dtpHasta);
            this.Controls.AddRange(new Control[] { btnPendientes, btnGenerar, btnCerrar });
        }

        private void BtnPendientes_Click(object sender, EventArgs e)
        {
            // The child dialog gets the same objDB, objUtil, company, office and user as this
            // form, so it works against the same database context.
            using (var frm = new FormContaMovimientosPendientes { objDB = objDB, objUtil = objUtil, EmpresaId = EmpresaId, OficinaId = OficinaId, NombreUsuario = NombreUsuario })
            {
                // The range changes only when the child closes with OK and asked to adjust. Both
                // suggested dates are read with .Value, so the child must fill them whenever
                // SolicitudAjustarPeriodo is true.
                if (frm.ShowDialog(this) == DialogResult.OK && frm.SolicitudAjustarPeriodo)
                {
                    dtpDesde.Value = frm.FechaSugeridaDesde.Value;
                    dtpHasta.Value = frm.FechaSugeridaHasta.Value;
                }
            }
        }

        private void BtnGenerar_Click(object sender, EventArgs e)
        {
            try
            {
                // Generar can run with no database assigned by the caller. A DataDB is then
                // created and kept in objDB for later clicks.
                if (objDB == null) objDB = new DataDB("");
                // The same identifier goes to the procedure and to the error form, which reads the
                // errors recorded under it.
                string temporalID = (objUtil ?? new ERPUtils()).GetTemporalID();
                // Both dates are passed through .Date, which drops the time of day, so each bound
                // reaches the procedure at midnight.
                var parametros = new List<Parametro>
                {
                    new Parametro("empresaId", EmpresaId),
                    new Parametro("fechaDesde", dtpDesde.Value.Date),
                    new Parametro("fechaHasta", dtpHasta.Value.Date),
                    new Parametro("IdentificadorTemp", temporalID),
                    new Parametro("Autor", NombreUsuario)
                };

                objDB.IniciarTransaccion();
                int asientos = objDB.EjecutarSP("SP_CONTA_PASE_MAYOR", parametros);
                // A negative return is the failure signal. The errors are shown while the
                // transaction is still open on the same objDB, and the return skips the commit.
                if (asientos < 0)
                {
                    using (var objErrores = new ERPFormMensajeErrores { TemporalId = temporalID, objDB = objDB, objUtil = objUtil })
                    {
                        objErrores.ShowDialog(this);
                    }
                    return;
                }

                // This is reached only with a count of zero or more. A count of zero still commits
                // and reports 0 entries.
                objDB.ConfirmarTransaccion();
                objUtil?.MostrarMensajeInformacion($"Asientos pasados al mayor: {asientos}.");
            }
            catch (Exception ex)
            {
                // The exception text is appended to the message, and the finally block still runs
                // afterwards.
                objUtil?.MostrarMensajeError("Error al generar la contabilidad: " + ex.Message, "¡Error Inesperado!", "¡Error!", "BtnGenerar_Click", 0, null);
            }
            finally
            {
                objDB?.CancelarTransaccion();
            }
        }
    }
}
