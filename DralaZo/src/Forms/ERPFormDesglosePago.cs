/*
 * Splits a payment among cash, checks, cards and transfer. OnLoad puts aPagar (0 if negative) in
 * the amount field and prefills cash with the same value. Every value change refreshes a
 * change-or-pending summary. Aceptar checks the zero case, the minimum, the coverage and the
 * non-cash share. It then writes the paid amount, the per-method amounts and montoDeduda, and
 * closes with OK. Cancel closes without changing any of them.
 */
using DralaZo.Controles;
using DralaZo.Enums;
using System;
using System.Globalization;
using System.Windows.Forms;

namespace DralaZo.Forms
{
    /// <summary>
    /// Forma de pago de un cobro: el monto a pagar (aPagar, de al menos MontoMinimoDeposito o, si es
    /// menor, el monto sugerido; cero solo con PermiteCredito) se reparte en efectivo, cheques,
    /// tarjetas y transferencia. Recibir menos de aPagar exige PermiteCredito, y entonces lo pagado
    /// es lo recibido; lo que falta del monto queda como crédito (montoDeduda); lo que sobra del
    /// efectivo es la devuelta. Aceptar deja LOK en true.
    /// </summary>
    public class ERPFormDesglosePago : ERPFromSuperBase
    {
        private readonly NumericUpDown numAPagar = Campo("numAPagar");
        private readonly NumericUpDown numEfectivo = Campo("numEfectivo");
        private readonly NumericUpDown numCheques = Campo("numCheques");
        private readonly NumericUpDown numTarjetas = Campo("numTarjetas");
        private readonly NumericUpDown numTransferencia = Campo("numTransferencia");
        private readonly VelreFenLabel lblResumen = new VelreFenLabel { Name = "lblResumen", AutoSize = false, Width = 360, Height = 48 };

        /// <summary>Monto total del documento.</summary>
        public double monto { get; set; }
        /// <summary>
        /// Aceptar compares against the smaller of this value and aPagar as it was before the
        /// dialog.
        /// </summary>
        public double MontoMinimoDeposito { get; set; }

        /// <summary>Monto a pagar ahora (lo puede cambiar el usuario); al aceptar, lo pagado, nunca más de lo recibido.</summary>
        public double aPagar { get; set; }
        public bool PermiteCredito { get; set; }

        /// <summary>Parte de monto que queda a crédito: monto menos lo pagado.</summary>
        public double montoDeduda { get; private set; }
        /// <summary>
        /// Holds the cash kept toward the payment, not the cash handed over.
        /// </summary>
        public double enEfectivo { get; private set; }
        public double enCheques { get; private set; }
        public double enTarjetas { get; private set; }
        public double enTransferencia { get; private set; }

        /// <summary>True si se aceptó el pago.</summary>
        public bool LOK { get => lOK; set => lOK = value; }

        /// <summary>
        /// All fields share these settings: two decimals, up to 999,999,999, and the NumericUpDown
        /// default minimum of 0, so no field can go negative.
        /// </summary>
        private static NumericUpDown Campo(string nombre) =>
            new NumericUpDown { Name = nombre, Maximum = 999999999, DecimalPlaces = 2, ThousandsSeparator = true, Width = 180, TextAlign = HorizontalAlignment.Right };

        public ERPFormDesglosePago()
        {
            Text = "FORMA DE PAGO";
            Size = new Size(420, 380);
            StartPosition = FormStartPosition.CenterParent;
            var tabla = new TableLayoutPanel { Dock = DockStyle.Fill, ColumnCount = 2, Padding = new Padding(12) };
            // The two-column table fills row by row, so each call adds a label cell and then its
            // field cell.
            void Fila(string texto, Control c)
            {
                tabla.Controls.Add(new Label { Text = texto, AutoSize = true, Anchor = AnchorStyles.Left });
                tabla.Controls.Add(c);
            }
            Fila("Monto a Pagar:", numAPagar);
            Fila("Efectivo:", numEfectivo);
            Fila("Cheques:", numCheques);
            Fila("Tarjetas:", numTarjetas);
            Fila("Transferencia:", numTransferencia);
            tabla.Controls.Add(lblResumen);
            tabla.SetColumnSpan(lblResumen, 2);
            // A change to any of the five fields refreshes the summary at once.
            foreach (var n in new[] { numAPagar, numEfectivo, numCheques, numTarjetas, numTransferencia }) n.ValueChanged += (s, e) => Resumir();

            var pnBotones = new Panel { Dock = DockStyle.Bottom, Height = 44 };
            var btnCancelar = new VelreFenButton { Name = "btnCancelar", Text = "Cancelar", Dock = DockStyle.Right, Width = 110, TipoBoton = TbTipoBoton.Cancelar, DialogResult = DialogResult.Cancel };
            var btnAceptar = new VelreFenButton { Name = "btnAceptar", Text = "Aceptar", Dock = DockStyle.Right, Width = 110, TipoBoton = TbTipoBoton.Aceptar };
            btnAceptar.Click += (s, e) => Aceptar();
            pnBotones.Controls.Add(btnAceptar);
            pnBotones.Controls.Add(btnCancelar);
            Controls.Add(tabla);
            Controls.Add(pnBotones);
            CancelButton = btnCancelar;
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            // aPagar must not exceed the field maximum of 999,999,999. A negative value starts at
            // 0.
            numAPagar.Value = (decimal)Math.Max(0, aPagar);
            // Prefilling cash makes the default an all-cash payment, so the summary first reads
            // "Devuelta: 0.00".
            numEfectivo.Value = numAPagar.Value;
            Resumir();
        }

        private decimal Recibido => numEfectivo.Value + numCheques.Value + numTarjetas.Value + numTransferencia.Value;

        private void Resumir()
        {
            // With 1,000 to pay, cash of 1,200 shows Devuelta 200.00, while cash of 700 shows
            // Pendiente (crédito) 300.00.
            decimal diferencia = Recibido - numAPagar.Value;
            lblResumen.Text = diferencia >= 0
                ? "Devuelta: " + diferencia.ToString("N2", CultureInfo.CurrentCulture)
                : "Pendiente (crédito): " + (-diferencia).ToString("N2", CultureInfo.CurrentCulture);
        }

        private void Aceptar()
        {
            decimal pagar = numAPagar.Value;
            decimal recibido = Recibido;
            // Uses the aPagar property, not the edited field. With a minimum of 500 and aPagar
            // 300, the minimum becomes 300.
            double minimo = Math.Min(MontoMinimoDeposito, aPagar);
            // A zero amount is accepted only when credit is allowed.
            if (pagar <= 0 && !PermiteCredito)
            {
                objUtil.MostrarMensajeAdvertencia("El monto a pagar debe ser mayor que cero.");
                return;
            }
            // With a minimum of 500, paying 400 is rejected even when PermiteCredito is true.
            if (pagar < (decimal)minimo)
            {
                objUtil.MostrarMensajeAdvertencia("El monto a pagar no puede ser menor que el depósito mínimo de " + minimo.ToString("N2", CultureInfo.CurrentCulture) + ".");
                return;
            }
            if (recibido < pagar && !PermiteCredito)
            {
                objUtil.MostrarMensajeAdvertencia("El monto recibido no cubre el monto a pagar.");
                return;
            }
            // Change can only come from cash. So with 1,000 to pay, a card amount of 1,200 is
            // rejected.
            decimal otros = numCheques.Value + numTarjetas.Value + numTransferencia.Value;
            if (otros > pagar)
            {
                objUtil.MostrarMensajeAdvertencia("Cheques, tarjetas y transferencias no pueden pasar del monto a pagar.");
                return;
            }
            // Example: monto 5,000, pagar 3,000, cash 2,000, card 500 and credit allowed. Then
            // recibido is 2,500, so aPagar becomes 2,500, enEfectivo 2,000 and montoDeduda 2,500.
            aPagar = (double)Math.Min(pagar, recibido);
            enCheques = (double)numCheques.Value;
            enTarjetas = (double)numTarjetas.Value;
            enTransferencia = (double)numTransferencia.Value;
            // Caps cash at what is still owed after the other methods. With pagar 1,000, card 300
            // and cash 1,000, enEfectivo is 700 and the extra 300 was the change.
            enEfectivo = (double)Math.Min(numEfectivo.Value, pagar - otros);
            // The floor of 0 keeps the debt from going negative when more than monto is paid.
            montoDeduda = (double)Math.Max(0, (decimal)monto - Math.Min(pagar, recibido));
            LOK = true;
            DialogResult = DialogResult.OK;
            Close();
        }
    }
}
