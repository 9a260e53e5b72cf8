/*
 * Lets the user extend a rental's end date and save the extension. The constructor stores the
 * rental id and the previous end date. On load, the form fills the date pickers and keeps the days
 * box in step with the new-date picker through CalcularExtension. GrabarDatos calls Grabar, which
 * validates the input, builds a Talquileres_Extensiones entity with the computed tax and total,
 * and hands it to AlquileresBLL.ExtenderAlquiler. On success the form closes with DialogResult.OK.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using IxteTro.Alquileres;
using DralaZo.Forms;
using WelneRa;

namespace GalraVio
{
    public class FormAlquileresExtension : ERPFormRegistro
    {
        /// <summary>
        /// Stays 0 when the form is built through the parameterless constructor.
        /// </summary>
        private int _alquilerId;
        private DateTime _fechaFinAnterior;
        private AlquileresBLL _alquileresBLL;

        private System.ComponentModel.IContainer components;
        private DralaZo.Controles.VelreFenLabel lblFechaActual;
        private DateTimePicker dtpFechaAnterior;
        private DralaZo.Controles.VelreFenLabel lblNuevaFecha;
        private DateTimePicker dtpNuevaFecha;
        private DralaZo.Controles.VelreFenLabel lblDias;
        private DralaZo.Controles.VelreFenTextBox txtDiasAdicionales;
        private DralaZo.Controles.VelreFenLabel lblMonto;
        private DralaZo.Controles.VelreFenTextBox txtMontoAdicional;
        private DralaZo.Controles.VelreFenLabel lblMotivo;
        private DralaZo.Controles.VelreFenTextBox txtMotivo;

        /// <summary>
        /// Chains to the main constructor with rental id 0 and the current time as the previous end
        /// date.
        /// </summary>
        public FormAlquileresExtension()
            : this(0, DateTime.Now)
        {
        }

        public FormAlquileresExtension(int alquilerId, DateTime fechaFinAnterior)
        {
            InitializeComponent();
            // At design time the constructor stops here, leaving the id, the date and the business
            // object unset.
            if (LicenseManager.UsageMode == LicenseUsageMode.Designtime) return;
            
            _alquilerId = alquilerId;
            _fechaFinAnterior = fechaFinAnterior;
            _alquileresBLL = new AlquileresBLL();
        }

        private void FormAlquileresExtension_Load(object sender, EventArgs e)
        {
            try
            {
                NombreCampoID = "Extension_Id";
                TablaEncabezado = "TALQUILERES_EXTENSIONES";
                
                dtpFechaAnterior.Value = _fechaFinAnterior;
                // Starts the new date one day after the previous end, so the first calculation
                // shows 1 day.
                dtpNuevaFecha.Value = _fechaFinAnterior.AddDays(1);
                
                // The handler is attached only after both values are set, so those assignments do
                // not trigger it. The explicit call then fills the days box once.
                dtpNuevaFecha.ValueChanged += (s, ev) => CalcularExtension();
                CalcularExtension();
            }
            catch (Exception ex)
            {
                objUtil.MostrarMensajeError("Error al cargar formulario de extensión: " + ex.Message, "¡Error Inesperado!", "¡Error!", "FormAlquileresExtension_Load", 50);
            }
        }

        private void CalcularExtension()
        {
            // A new date equal to or earlier than the previous end shows 0 days instead of a
            // negative count.
            if (dtpNuevaFecha.Value <= _fechaFinAnterior)
            {
                txtDiasAdicionales.Text = "0";
                return;
            }
            
            var diferencia = dtpNuevaFecha.Value - _fechaFinAnterior;
            // Any part of a day counts as a whole day. For example, 10:00 on the 1st to 14:00 on
            // the 3rd is 2.17 days, which becomes 3.
            decimal diasAdicionales = (decimal)Math.Max(1, Math.Ceiling(diferencia.TotalDays));
            txtDiasAdicionales.Text = diasAdicionales.ToString("N0");
        }

        public bool Grabar()
        {
            // Repeats the date check at save time, because the days box alone does not block
            // saving when it shows 0.
            if (dtpNuevaFecha.Value <= _fechaFinAnterior)
            {
                objUtil.MostrarMensajeAdvertencia("La nueva fecha de fin debe ser posterior a la fecha actual pactada.", "¡Advertencia!", "Información del sistema");
                return false;
            }

            // If the days box cannot be parsed, one day is billed rather than zero. A blank amount
            // is 0, which makes tax and total 0 as well; an unparsable one is rejected.
            if (!string.IsNullOrWhiteSpace(txtMontoAdicional.Text) && !decimal.TryParse(txtMontoAdicional.Text, out _))
            {
                objUtil.MostrarMensajeAdvertencia("El monto adicional no es un número válido.", "¡Advertencia!", "Información del sistema");
                return false;
            }
            decimal dias = decimal.TryParse(txtDiasAdicionales.Text, out var da) ? da : 1;
            decimal monto = decimal.TryParse(txtMontoAdicional.Text, out var ma) ? ma : 0;
            // Tax is 0.18 of the amount, rounded to two decimals. For example, 1000 gives 180.00,
            // making the total 1180.00.
            decimal itbis = Math.Round(monto * 0.18m, 2);

            var entity = new Talquileres_Extensiones
            {
                Alquiler_Id = _alquilerId,
                Empresa_Id = EmpresaId,
                Fecha_Fin_Anterior = _fechaFinAnterior,
                Fecha_Fin_Nueva = dtpNuevaFecha.Value,
                Dias_Adicionales = dias,
                Monto_Adicional = monto,
                Itbis_Adicional = itbis,
                Total_Adicional = monto + itbis,
                Deposito_Adicional = 0,
                Motivo = txtMotivo.Text.Trim()
            };

            string errorMsg;
            // The business call reports success as a bool and returns any failure text through
            // errorMsg, which is shown to the user.
            if (_alquileresBLL.ExtenderAlquiler(entity, NombreUsuario, out errorMsg))
            {
                objUtil.MostrarMensajeInformacion("Extensión de alquiler autorizada y aplicada con éxito.", "", "Información del sistema");
                return true;
            }
            else
            {
                objUtil.MostrarMensajeError("Error al extender alquiler: " + errorMsg, "¡Error Inesperado!", "¡Error!", "Grabar", 100);
                return false;
            }
        }

        /// <summary>
        /// Returns 1 and closes the form with OK only when Grabar succeeds. Otherwise it returns 0
        /// and the form stays open.
        /// </summary>
        public override async System.Threading.Tasks.Task<int> GrabarDatos()
        {
            if (Grabar())
            {
                DialogResult = DialogResult.OK;
                Close();
                return 1;
            }
            return 0;
        }

        protected override void ApplyThemeStyles()
        {
            base.ApplyThemeStyles();
            Color surfaceColor = DralaZo.Temas.ColorTokens.Surface;
            Color textPrimaryColor = DralaZo.Temas.ColorTokens.TextPrimary;

            // The null checks skip any text box that has not been created yet.
            if (txtDiasAdicionales != null) { txtDiasAdicionales.BackColor = surfaceColor; txtDiasAdicionales.ForeColor = textPrimaryColor; }
            if (txtMontoAdicional != null) { txtMontoAdicional.BackColor = surfaceColor; txtMontoAdicional.ForeColor = textPrimaryColor; }
            if (txtMotivo != null) { txtMotivo.BackColor = surfaceColor; txtMotivo.ForeColor = textPrimaryColor; }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The days box is read-only and the previous-date picker is disabled, so only
        /// CalcularExtension and the constructor's date set those values.
        /// </summary>
        private void InitializeComponent()
        {
            this.lblFechaActual = new DralaZo.Controles.VelreFenLabel();
            this.dtpFechaAnterior = new System.Windows.Forms.DateTimePicker();
            this.lblNuevaFecha = new DralaZo.Controles.VelreFenLabel();
            this.dtpNuevaFecha = new System.Windows.Forms.DateTimePicker();
            this.lblDias = new DralaZo.Controles.VelreFenLabel();
            this.txtDiasAdicionales = new DralaZo.Controles.VelreFenTextBox();
            this.lblMonto = new DralaZo.Controles.VelreFenLabel();
            this.txtMontoAdicional = new DralaZo.Controles.VelreFenTextBox();
            this.lblMotivo = new DralaZo.Controles.VelreFenLabel();
            this.txtMotivo = new DralaZo.Controles.VelreFenTextBox();
            this.SuspendLayout();
            // 
            // lblFechaActual
            // 
            this.lblFechaActual.Location = new System.Drawing.Point(30, 20);
            this.lblFechaActual.Text = "Fecha Fin Actual:";
            this.lblFechaActual.AutoSize = true;
            // 
            // dtpFechaAnterior
            // 
            this.dtpFechaAnterior.CustomFormat = "dd/MM/yyyy hh:mm tt";
            this.dtpFechaAnterior.Enabled = false;
            this.dtpFechaAnterior.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtpFechaAnterior.Location = new System.Drawing.Point(30, 40);
            this.dtpFechaAnterior.Size = new System.Drawing.Size(180, 23);
            // 
            // lblNuevaFecha
            // 
            this.lblNuevaFecha.Location = new System.Drawing.Point(230, 20);
            this.lblNuevaFecha.Text = "Nueva Fecha de Retorno:";
            this.lblNuevaFecha.AutoSize = true;
            // 
            // dtpNuevaFecha
            // 
            this.dtpNuevaFecha.CustomFormat = "dd/MM/yyyy hh:mm tt";
            this.dtpNuevaFecha.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtpNuevaFecha.Location = new System.Drawing.Point(230, 40);
            this.dtpNuevaFecha.Size = new System.Drawing.Size(180, 23);
            // 
            // lblDias
            // 
            this.lblDias.Location = new System.Drawing.Point(30, 75);
            this.lblDias.Text = "Días Adicionales:";
            this.lblDias.AutoSize = true;
            // 
            // txtDiasAdicionales
            // 
            this.txtDiasAdicionales.Location = new System.Drawing.Point(30, 95);
            this.txtDiasAdicionales.ReadOnly = true;
            this.txtDiasAdicionales.Size = new System.Drawing.Size(180, 23);
            // 
            // lblMonto
            // 
            this.lblMonto.Location = new System.Drawing.Point(230, 75);
            this.lblMonto.Text = "Importe Adicional (RD$):";
            this.lblMonto.AutoSize = true;
            // 
            // txtMontoAdicional
            // 
            this.txtMontoAdicional.Location = new System.Drawing.Point(230, 95);
            this.txtMontoAdicional.Size = new System.Drawing.Size(180, 23);
            // 
            // lblMotivo
            // 
            this.lblMotivo.Location = new System.Drawing.Point(30, 130);
            this.lblMotivo.Text = "Motivo de la Extensión:";
            this.lblMotivo.AutoSize = true;
            // 
            // txtMotivo
            // 
            this.txtMotivo.Location = new System.Drawing.Point(30, 150);
            this.txtMotivo.Multiline = true;
            this.txtMotivo.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txtMotivo.Size = new System.Drawing.Size(380, 60);
            // 
            // FormAlquileresExtension
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 17F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Font = new System.Drawing.Font("Segoe UI", 9.75F);
            this.BackColor = System.Drawing.Color.FromArgb(240, 243, 248);
            this.ClientSize = new System.Drawing.Size(440, 280);
            this.Controls.Add(this.txtMotivo);
            this.Controls.Add(this.lblMotivo);
            this.Controls.Add(this.txtMontoAdicional);
            this.Controls.Add(this.lblMonto);
            this.Controls.Add(this.txtDiasAdicionales);
            this.Controls.Add(this.lblDias);
            this.Controls.Add(this.dtpNuevaFecha);
            this.Controls.Add(this.lblNuevaFecha);
            this.Controls.Add(this.dtpFechaAnterior);
            this.Controls.Add(this.lblFechaActual);
            this.Name = "FormAlquileresExtension";
            this.Text = "EXTENSIÓN DE PERÍODO DE ALQUILER";
            this.Load += new System.EventHandler(this.FormAlquileresExtension_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
