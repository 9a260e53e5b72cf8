/*
 * Loads the invoice rows staged in the temporary table for temporalID into a DataTable bound to
 * the grid, where only the amount to pay is editable, and updates the total label after every
 * edit. GrabarDatos reads that same DataTable and the four payment boxes, then checks the amounts,
 * the coverage of the payment and the user's open cash shift. Inside a single transaction it
 * writes the receipt header, one line per invoice paid, and the removal of the staged rows. It
 * returns the receipt number, 0 when validation stops it, and -1 when the database work fails and
 * is rolled back.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;
using DralaZo.Controles;
using DralaZo.Forms;
using IxteTro.Alquileres;
using VelreFenDAL;

namespace VelreFenERPFacturas
{
    /// <summary>
    /// Cobro por grupo de las facturas pendientes de un cliente (VALOR_ID). Las facturas llegan
    /// preparadas en TTEMPORAL_CAJAS_RECIBOS_POR_GRUPO bajo temporalID (SP_CAJA_RECIBO_GRUPO_ATEMPORAL);
    /// el cajero ajusta el monto a pagar de cada una y la forma de pago, y al grabar se emite un
    /// recibo de ingreso en su turno de caja con la aplicación a cada factura
    /// (TCAJAS_RECIBOS + TCAJAS_RECIBOS_POR_GRUPO), que rebaja su saldo en cuentas por cobrar.
    /// </summary>
    public class FormFactCobroPorGrupoR : ERPFormRegistro
    {
        /// <summary>
        /// Bound as the grid's DataSource, so cell edits land in these rows; totals and the
        /// inserted lines are read from here, never from the grid cells.
        /// </summary>
        private DataTable _facturas = new DataTable();
        /// <summary>
        /// Empty when the client is not found; used in the header label, the receipt concept and
        /// its Nombre column.
        /// </summary>
        private string _cliente = string.Empty;

        private System.ComponentModel.IContainer? components = null;
        private Panel pnlEncabezado;
        private VelreFenLabel lblCliente;
        private VelreFenLabel lblTotal;
        private DataGridView gridFacturas;
        private Panel pnlPago;
        private VelreFenLabel lblEfectivo, lblCheques, lblTarjetas, lblTransferencia;
        private VelreFenTextBox txtEfectivo, txtCheques, txtTarjetas, txtTransferencia;

        public FormFactCobroPorGrupoR()
        {
            InitializeComponent();
            UseLegacyStylizer = false;
        }

        #region Carga

        private void FormFactCobroPorGrupoR_Load(object? sender, EventArgs e)
        {
            try
            {
                // Both queries share this list, so the client query receives @TemporalId too; a
                // null temporalID or VALOR_ID is sent as an empty string.
                var p = new List<Parametro>
                {
                    new Parametro("@EmpresaId", EmpresaId), new Parametro("@TemporalId", temporalID ?? ""), new Parametro("@ClienteId", VALOR_ID ?? "")
                };
                // The LEFT JOIN keeps a staged invoice that has no TVENTAS row, with null Fecha
                // and NCF; rows follow the staging order (Unico).
                _facturas = objDB.GetSQL(@"
                    SELECT T.Factura_No, V.Fecha, V.Ncf AS NCF, T.Concepto, T.Monto_Pendiente, T.Monto_Apagar
                    FROM TTEMPORAL_CAJAS_RECIBOS_POR_GRUPO T
                    LEFT JOIN TVENTAS V ON V.Empresa_Id = @EmpresaId AND V.Numero = T.Factura_No
                    WHERE T.Identificadortemp = @TemporalId ORDER BY T.Unico", p);
                DataTable cliente = objDB.GetSQL("SELECT NombreCompleto FROM TCLASIFICADOR_ENTIDADES WHERE Empresa_Id = @EmpresaId AND Entidad_Id = @ClienteId", p);
                // A null name gives an empty string, since DBNull.ToString returns empty.
                _cliente = cliente.Rows.Count > 0 ? cliente.Rows[0][0].ToString() : string.Empty;
                lblCliente.Text = $"CLIENTE: {_cliente} ({VALOR_ID})";

                gridFacturas.DataSource = _facturas;
                // Only Monto_Apagar is editable; the balance, date and concept columns are
                // read-only.
                foreach (DataGridViewColumn c in gridFacturas.Columns) c.ReadOnly = c.Name != "Monto_Apagar";
                foreach (var c in new[] { "Monto_Pendiente", "Monto_Apagar" }) gridFacturas.Columns[c].DefaultCellStyle.Format = "N2";
                gridFacturas.Columns["Factura_No"].HeaderText = "Factura";
                gridFacturas.Columns["Monto_Pendiente"].HeaderText = "Saldo Pendiente";
                gridFacturas.Columns["Monto_Apagar"].HeaderText = "Monto a Pagar";
                // Every committed cell change recomputes the label from _facturas.
                gridFacturas.CellValueChanged += (s, ev) => MostrarTotal();
                MostrarTotal();
                // Cash starts equal to the total, so an untouched payment covers it exactly with
                // no change; this box is not updated when amounts are edited later.
                txtEfectivo.Text = TotalAPagar().ToString("N2");
            }
            catch (Exception ex)
            {
                objUtil.MostrarMensajeError("Error al cargar las facturas pendientes: " + ex.Message, "¡Error Inesperado!", "¡Error!", "FormFactCobroPorGrupoR_Load");
            }
        }

        /// <summary>
        /// Null amounts count as zero, so amounts of 100.00, null and 50.50 add up to 150.50.
        /// </summary>
        private decimal TotalAPagar() => _facturas.Rows.Cast<DataRow>().Sum(r => r["Monto_Apagar"] == DBNull.Value ? 0m : Convert.ToDecimal(r["Monto_Apagar"]));

        private void MostrarTotal()
        {
            lblTotal.Text = $"TOTAL A COBRAR: RD$ {TotalAPagar():N2}";
        }

        /// <summary>
        /// Empty or unparseable text counts as zero. Parsing uses the current culture and allows
        /// group separators, so the N2 text written into txtEfectivo on load, such as 1,250.00 in
        /// an English culture, reads back as 1250.
        /// </summary>
        private static decimal Monto(TextBox txt) => decimal.TryParse(txt.Text, out decimal v) ? v : 0m;

        #endregion

        #region Grabar

        /// <summary>
        /// Valida los montos (cada uno entre cero y el saldo de su factura, alguno mayor que cero,
        /// y el pago recibido igual o mayor que el total) y el turno de caja abierto, y registra
        /// el recibo con la devuelta del efectivo. Devuelve el número de recibo, o 0 si no graba.
        /// </summary>
        public override async Task<int> GrabarDatos()
        {
            // Commits the cell being edited so its value is already in _facturas before summing;
            // without it, the last typed amount could be missed.
            gridFacturas.EndEdit();
            decimal total = TotalAPagar();
            decimal efectivo = Monto(txtEfectivo), cheques = Monto(txtCheques), tarjetas = Monto(txtTarjetas), transferencia = Monto(txtTransferencia);
            // Finds the first invoice whose amount is negative or above its pending balance; null
            // amounts are skipped.
            DataRow excedida = _facturas.Rows.Cast<DataRow>().FirstOrDefault(r => r["Monto_Apagar"] != DBNull.Value &&
                (Convert.ToDecimal(r["Monto_Apagar"]) < 0 || Convert.ToDecimal(r["Monto_Apagar"]) > Convert.ToDecimal(r["Monto_Pendiente"])));
            // The first failing check wins, in this order: invoice range, total above zero,
            // payment coverage. With a total of 1000.00, cash of 600.00 and cards of 300.00, the
            // payment is 900.00 and the third message is shown.
            string error = excedida != null ? $"El monto a pagar de la factura {excedida["Factura_No"]} debe estar entre 0 y su saldo pendiente."
                : total <= 0 ? "Debe indicar el monto a pagar de al menos una factura."
                : efectivo + cheques + tarjetas + transferencia < total ? "El pago recibido no cubre el total a cobrar."
                : string.Empty;
            // The open shift is looked up even when an error is already found, but its message
            // only fills an empty error, so the amount messages take precedence.
            var caja = new AlquileresCajaFacturaService(objDB).ObtenerCajaAbiertaUsuario(EmpresaId, NombreUsuario);
            if (error.Length == 0 && !caja.TieneCajaAbierta) error = $"El usuario {NombreUsuario} no tiene un turno de caja abierto para registrar cobros.";
            if (error.Length > 0)
            {
                objUtil.MostrarMensajeAdvertencia(error, "¡Advertencia!", "Información del sistema");
                return 0;
            }

            // Change comes only from cash and never exceeds it. A total of 900.00 paid with 50.00
            // cash and 1000.00 in cheques leaves an excess of 150.00, but the change is min(50.00,
            // 150.00) = 50.00. The validation above keeps the excess from being negative.
            decimal devuelta = Math.Min(efectivo, efectivo + cheques + tarjetas + transferencia - total);
            try
            {
                objDB.IniciarTransaccion();
                // The next receipt number is the highest existing one plus one, or 1 on an empty
                // table, read inside the transaction.
                int reciboId = Convert.ToInt32(objDB.GetSQL("SELECT ISNULL(MAX(Recibo_Id), 0) + 1 FROM TCAJAS_RECIBOS", new List<Parametro>()).Rows[0][0]);
                DateTime ahora = DateTime.Now;
                // Only invoices with a positive amount get a line; zero or null amounts are left
                // out, and the count of lines goes into the concept.
                var aplicadas = _facturas.Rows.Cast<DataRow>().Where(r => r["Monto_Apagar"] != DBNull.Value && Convert.ToDecimal(r["Monto_Apagar"]) > 0).ToList();
                // En_Efectivo is stored net of change, so 1200.00 cash on a total of 1000.00 is
                // saved as 1000.00 with 200.00 in Adevolver. Capital equals the total, and
                // interest, late fee and other charges are zero.
                objDB.EjecutarSQL(@"
                    INSERT INTO TCAJAS_RECIBOS (Recibo_Id, Empresa_Id, Oficina_Id, Caja_Id, Apertura_Caja_No, Tipo_Trans, Tipo, Fecha, Concepto, Origen, Documento_Id,
                        Entidad_Id, Nombre, Monto, Capital, Interes, Demora, Otros, En_Efectivo, En_Cheques, En_Tarjetas, En_Transferencia, En_Otros, Adevolver,
                        EsNulo, Adicionado_Por, Fecha_Adicionado)
                    VALUES (@ReciboId, @EmpresaId, @OficinaId, @CajaId, @AperturaNo, 1, 'I', @Fecha, @Concepto, 'F', @ClienteId,
                        @ClienteId, @Nombre, @Total, @Total, 0, 0, 0, @Efectivo, @Cheques, @Tarjetas, @Transferencia, 0, @Devuelta,
                        0, @Usuario, @Fecha)",
                    new List<Parametro>
                    {
                        new Parametro("@ReciboId", reciboId), new Parametro("@EmpresaId", EmpresaId), new Parametro("@OficinaId", OficinaId),
                        new Parametro("@CajaId", caja.CajaId), new Parametro("@AperturaNo", caja.AperturaCajaNo), new Parametro("@Fecha", ahora),
                        new Parametro("@Concepto", $"COBRO DE {aplicadas.Count} FACTURA(S) DEL CLIENTE {_cliente}"),
                        new Parametro("@ClienteId", VALOR_ID), new Parametro("@Nombre", _cliente), new Parametro("@Total", total),
                        new Parametro("@Efectivo", efectivo - devuelta), new Parametro("@Cheques", cheques), new Parametro("@Tarjetas", tarjetas),
                        new Parametro("@Transferencia", transferencia), new Parametro("@Devuelta", devuelta), new Parametro("@Usuario", NombreUsuario)
                    });
                foreach (DataRow r in aplicadas)
                {
                    // Each line stores the pending balance as loaded and the amount applied, tied
                    // to the header by Recibo_Id.
                    objDB.EjecutarSQL(@"
                        INSERT INTO TCAJAS_RECIBOS_POR_GRUPO (Recibo_Id, Factura_No, Monto_Pendiente, Monto_Apagar, Concepto, Adicionado_Por, Fecha_Adicionado)
                        VALUES (@ReciboId, @Factura, @Pendiente, @Pagar, @Concepto, @Usuario, @Fecha)",
                        new List<Parametro>
                        {
                            new Parametro("@ReciboId", reciboId), new Parametro("@Factura", r["Factura_No"]), new Parametro("@Pendiente", r["Monto_Pendiente"]),
                            new Parametro("@Pagar", r["Monto_Apagar"]), new Parametro("@Concepto", r["Concepto"]), new Parametro("@Usuario", NombreUsuario),
                            new Parametro("@Fecha", ahora)
                        });
                }
                // Staged rows are removed inside the same transaction, so a failure keeps them for
                // another attempt.
                objDB.LimpiarTemporal("TTEMPORAL_CAJAS_RECIBOS_POR_GRUPO", "", temporalID);
                objDB.ConfirmarTransaccion();

                // lOK, the OK result and Close run only after the commit.
                lOK = true;
                string cambio = devuelta > 0 ? $"\nDevuelta: RD$ {devuelta:N2}" : string.Empty;
                objUtil.MostrarMensajeInformacion($"Recibo de cobro No. {reciboId} registrado por RD$ {total:N2}.{cambio}", "Cobro Registrado", "Información del sistema");
                DialogResult = DialogResult.OK;
                Close();
                return reciboId;
            }
            catch (Exception ex)
            {
                // Rolls back the header, the lines and the temporary cleanup together; -1 marks a
                // database failure, distinct from the 0 returned when validation stops the save.
                objDB.CancelarTransaccion();
                objUtil.MostrarMensajeError("Error al registrar el cobro: " + ex.Message, "¡Error Inesperado!", "¡Error!", "GrabarDatos");
                return -1;
            }
        }

        #endregion

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null) components.Dispose();
            base.Dispose(disposing);
        }

        /// <summary>
        /// The grid is added first, so it is frontmost and docked last: the two panels take the
        /// bottom and top edges, and the grid fills the space left between them.
        /// </summary>
        private void InitializeComponent()
        {
            this.pnlEncabezado = new Panel();
            this.lblCliente = new VelreFenLabel();
            this.lblTotal = new VelreFenLabel();
            this.gridFacturas = new DataGridView();
            this.pnlPago = new Panel();
            this.lblEfectivo = new VelreFenLabel { Text = "Efectivo:", AutoSize = true, Location = new System.Drawing.Point(15, 12) };
            this.txtEfectivo = new VelreFenTextBox { Location = new System.Drawing.Point(15, 32), Size = new System.Drawing.Size(130, 23) };
            this.lblCheques = new VelreFenLabel { Text = "Cheques:", AutoSize = true, Location = new System.Drawing.Point(160, 12) };
            this.txtCheques = new VelreFenTextBox { Location = new System.Drawing.Point(160, 32), Size = new System.Drawing.Size(130, 23) };
            this.lblTarjetas = new VelreFenLabel { Text = "Tarjetas:", AutoSize = true, Location = new System.Drawing.Point(305, 12) };
            this.txtTarjetas = new VelreFenTextBox { Location = new System.Drawing.Point(305, 32), Size = new System.Drawing.Size(130, 23) };
            this.lblTransferencia = new VelreFenLabel { Text = "Transferencia:", AutoSize = true, Location = new System.Drawing.Point(450, 12) };
            this.txtTransferencia = new VelreFenTextBox { Location = new System.Drawing.Point(450, 32), Size = new System.Drawing.Size(130, 23) };
            this.SuspendLayout();

            this.lblCliente.AutoSize = true;
            this.lblCliente.Font = new System.Drawing.Font("Segoe UI", 11F, System.Drawing.FontStyle.Bold);
            this.lblCliente.Location = new System.Drawing.Point(15, 12);
            this.lblTotal.AutoSize = true;
            this.lblTotal.Font = new System.Drawing.Font("Segoe UI", 11F, System.Drawing.FontStyle.Bold);
            this.lblTotal.Location = new System.Drawing.Point(15, 40);
            this.pnlEncabezado.Controls.AddRange(new Control[] { this.lblCliente, this.lblTotal });
            this.pnlEncabezado.Dock = DockStyle.Top;
            this.pnlEncabezado.Height = 70;

            this.gridFacturas.AllowUserToAddRows = false;
            this.gridFacturas.AllowUserToDeleteRows = false;
            this.gridFacturas.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            this.gridFacturas.Dock = DockStyle.Fill;
            this.gridFacturas.Name = "gridFacturas";

            this.pnlPago.Controls.AddRange(new Control[] { this.lblEfectivo, this.txtEfectivo, this.lblCheques, this.txtCheques,
                this.lblTarjetas, this.txtTarjetas, this.lblTransferencia, this.txtTransferencia });
            this.pnlPago.Dock = DockStyle.Bottom;
            this.pnlPago.Height = 70;

            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 17F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Font = new System.Drawing.Font("Segoe UI", 9.75F);
            this.ClientSize = new System.Drawing.Size(760, 480);
            this.Controls.Add(this.gridFacturas);
            this.Controls.Add(this.pnlPago);
            this.Controls.Add(this.pnlEncabezado);
            this.Name = "FormFactCobroPorGrupoR";
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "COBRO DE FACTURAS POR GRUPO";
            this.Load += new EventHandler(this.FormFactCobroPorGrupoR_Load);
            this.ResumeLayout(false);
        }
    }
}
