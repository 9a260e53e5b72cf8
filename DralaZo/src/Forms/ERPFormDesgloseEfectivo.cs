/*
 * Lets the user count cash by denomination. OnLoad adds one row per note or coin of the chosen
 * currency with quantity 0. Every finished cell edit runs Calcular, which rewrites each row's
 * amount and the total label. Aceptar commits any pending edit, recalculates and returns the total
 * in montoDesglose with OK. Cancel leaves montoDesglose as it was.
 */
using DralaZo.Controles;
using DralaZo.Enums;
using System;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;

namespace DralaZo.Forms
{
    /// <summary>
    /// Conteo de efectivo por denominación de la moneda (monedaId 1 = peso dominicano, otra =
    /// dólar). Aceptar deja el total en montoDesglose y lOK en true.
    /// </summary>
    public class ERPFormDesgloseEfectivo : ERPFromSuperBase
    {
        /// <summary>
        /// Denominations are listed largest first, and the grid rows follow this order.
        /// </summary>
        private static readonly decimal[] DenominacionesPeso = { 2000, 1000, 500, 200, 100, 50, 25, 10, 5, 1 };
        private static readonly decimal[] DenominacionesDolar = { 100, 50, 20, 10, 5, 2, 1, 0.25m, 0.10m, 0.05m, 0.01m };

        private readonly DataGridView dtgDesglose = new DataGridView
        {
            Name = "dtgDesglose",
            Dock = DockStyle.Fill,
            AllowUserToAddRows = false,
            AllowUserToDeleteRows = false,
            RowHeadersVisible = false,
            AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill
        };
        /// <summary>
        /// The total label is docked at the left of the button panel.
        /// </summary>
        private readonly VelreFenLabel lblTotal = new VelreFenLabel { Name = "lblTotal", Dock = DockStyle.Left, Width = 260, TextAlign = ContentAlignment.MiddleLeft, LabelRole = VelreFenLabelRole.KPI };

        /// <summary>Moneda contada (1 = peso dominicano).</summary>
        public int monedaId { get; set; } = 1;

        /// <summary>Total contado.</summary>
        public double montoDesglose { get; set; }

        public ERPFormDesgloseEfectivo()
        {
            Text = "DESGLOSE DE EFECTIVO";
            Size = new Size(420, 520);
            StartPosition = FormStartPosition.CenterParent;
            dtgDesglose.Columns.Add(new DataGridViewTextBoxColumn { Name = "Denominacion", HeaderText = "Denominación", ReadOnly = true, DefaultCellStyle = { Format = "N2" } });
            dtgDesglose.Columns.Add(new DataGridViewTextBoxColumn { Name = "Cantidad", HeaderText = "Cantidad" });
            dtgDesglose.Columns.Add(new DataGridViewTextBoxColumn { Name = "Monto", HeaderText = "Monto", ReadOnly = true, DefaultCellStyle = { Format = "N2" } });
            // Recalculating after each edit also normalizes the quantity the user just typed.
            dtgDesglose.CellEndEdit += (s, e) => Calcular();

            var pnBotones = new Panel { Dock = DockStyle.Bottom, Height = 44 };
            var btnCancelar = new VelreFenButton { Name = "btnCancelar", Text = "Cancelar", Dock = DockStyle.Right, Width = 110, TipoBoton = TbTipoBoton.Cancelar, DialogResult = DialogResult.Cancel };
            var btnAceptar = new VelreFenButton { Name = "btnAceptar", Text = "Aceptar", Dock = DockStyle.Right, Width = 110, TipoBoton = TbTipoBoton.Aceptar };
            btnAceptar.Click += (s, e) => Aceptar();
            pnBotones.Controls.Add(lblTotal);
            pnBotones.Controls.Add(btnAceptar);
            pnBotones.Controls.Add(btnCancelar);
            Controls.Add(dtgDesglose);
            Controls.Add(pnBotones);
            CancelButton = btnCancelar;
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            dtgDesglose.Rows.Clear();
            foreach (decimal d in monedaId == 1 ? DenominacionesPeso : DenominacionesDolar)
            {
                // Each row holds the denomination, a starting quantity of 0 and an amount of 0.
                dtgDesglose.Rows.Add(d, 0, 0m);
            }
            Calcular();
        }

        /// <summary>Monto de cada fila (denominación × cantidad) y el total.</summary>
        private decimal Calcular()
        {
            decimal total = 0;
            foreach (DataGridViewRow fila in dtgDesglose.Rows)
            {
                // This cell always holds a decimal taken from the denomination list, so an
                // invariant conversion is enough.
                decimal denominacion = Convert.ToDecimal(fila.Cells["Denominacion"].Value, CultureInfo.InvariantCulture);
                // A failed parse leaves 0. A blank, "abc", "2.5" or a number beyond int all count
                // as 0, while "3" gives 3.
                int.TryParse(Convert.ToString(fila.Cells["Cantidad"].Value), NumberStyles.Integer, CultureInfo.CurrentCulture, out int cantidad);
                // A negative entry such as "-4" becomes 0.
                cantidad = Math.Max(0, cantidad);
                // The normalized quantity is written back so the cell shows what was counted.
                fila.Cells["Cantidad"].Value = cantidad;
                // For example, 500 × 3 gives 1,500 in this row, and that amount is added to the
                // total.
                fila.Cells["Monto"].Value = denominacion * cantidad;
                total += denominacion * cantidad;
            }
            lblTotal.Text = "Total: " + total.ToString("N2", CultureInfo.CurrentCulture);
            return total;
        }

        private void Aceptar()
        {
            // Commits a cell still being edited so its quantity is included in the final Calcular.
            dtgDesglose.EndEdit();
            montoDesglose = (double)Calcular();
            lOK = true;
            DialogResult = DialogResult.OK;
            Close();
        }
    }
}
