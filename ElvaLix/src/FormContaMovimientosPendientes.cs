/*
 * Shows a resizable dialog listing the journal lines still waiting to be posted for the current
 * company, with a summary of counts, debit and credit sums, and whether they balance. The
 * constructor builds and themes the controls, and the Load event calls CargarDatos, which fetches
 * a table from a stored procedure, binds it to the grid and hands it to CalcularTotales.
 * CalcularTotales fills the summary labels and, from the first row's date, sets the suggested
 * start and end of that month. The adjust button does no adjusting itself: it flags
 * SolicitudAjustarPeriodo and closes with OK, so the caller reads the flag and the two suggested
 * dates afterwards. The generate and refresh buttons both end by calling CargarDatos again.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using DralaZo.Controles;
using DralaZo.Enums;
using DralaZo.Forms;
using DralaZo.Temas;
using DralaZo.Utilidades;
using VelreFenDAL;

namespace ElvaLix
{
    /// <summary>
    /// Uses the inherited objDB, objUtil and EmpresaId members, which are not declared in this
    /// class.
    /// </summary>
    public class FormContaMovimientosPendientes : ERPFromSuperBase
    {
        // Controles
        private VelreFenPanel pnlCardPrincipal, pnlHeader, pnlTotales, pnlBotones;
        private PictureBox picIcono;
        private VelreFenLabel lblTitulo, lblSubtitulo;
        private VelreFenLabel lblTotalRegistros, lblTotalDebito, lblTotalCredito, lblCuadre;
        private DataGridView dtgMovimientos;
        private VelreFenButton btnAjustarPeriodo, btnGenerarContabilidad, btnActualizarLista, btnCerrar;

        /// <summary>
        /// Holds the most recently loaded table; the grid is bound to its DefaultView and it is
        /// replaced on each successful CargarDatos.
        /// </summary>
        private DataTable dtDatos;

        // Propiedades para interacción de comandos
        public DateTime? FechaSugeridaDesde { get; private set; }
        public DateTime? FechaSugeridaHasta { get; private set; }
        /// <summary>
        /// Becomes true only in BtnAjustarPeriodo_Click just before the form closes, and nothing
        /// here sets it back to false.
        /// </summary>
        public bool SolicitudAjustarPeriodo { get; private set; } = false;

        public FormContaMovimientosPendientes()
        {
            // Controls must exist before theming, because ApplyThemeStylesCustom styles the card
            // panel and grid, skipping either if it is null.
            InitializeComponentesCustom();
            ApplyThemeStylesCustom();
        }

        private void InitializeComponentesCustom()
        {
            // Paired with ResumeLayout(false) at the end of the method, so the many property
            // changes and child additions do not each trigger a layout pass.
            this.SuspendLayout();
            this.Text = "Movimientos Contables Pendientes de Postear";
            this.ClientSize = new Size(1020, 580);
            this.MinimumSize = new Size(880, 480);
            this.StartPosition = FormStartPosition.CenterParent;
            this.FormBorderStyle = FormBorderStyle.Sizable;
            this.MaximizeBox = true;
            this.MinimizeBox = false;
            this.ShowIcon = true;
            this.Padding = new Padding(12);

            // --- 1. Card Principal ---
            pnlCardPrincipal = new VelreFenPanel
            {
                Dock = DockStyle.Fill,
                BorderRadius = 8,
                SurfaceType = SurfaceType.Elevated,
                Padding = new Padding(14)
            };

            // --- 2. Header ---
            pnlHeader = new VelreFenPanel
            {
                Dock = DockStyle.Top,
                Height = 65,
                SurfaceType = SurfaceType.Elevated,
                BorderRadius = 6,
                Padding = new Padding(10, 8, 10, 8)
            };

            picIcono = new PictureBox
            {
                Size = new Size(36, 36),
                Location = new Point(10, 14),
                SizeMode = PictureBoxSizeMode.CenterImage
            };
            try
            {
                // A failure to load the icon leaves the picture empty instead of stopping the form
                // from being built.
                picIcono.Image = IconProvider.GetIcon("time-line", 32, ThemeManager.Primary);
            }
            catch { picIcono.Image = null; }

            lblTitulo = new VelreFenLabel
            {
                Text = "MOVIMIENTOS CONTABLES PENDIENTES DE POSTEAR AL MAYOR",
                Font = new Font("Segoe UI", 11.5f, FontStyle.Bold),
                Location = new Point(54, 10),
                AutoSize = true,
                ForeColor = ThemeManager.Primary
            };

            lblSubtitulo = new VelreFenLabel
            {
                Text = "Los siguientes asientos en diario deben ser posteados en orden cronológico mes a mes para mantener la integridad del catálogo contable.",
                Font = new Font("Segoe UI", 9f, FontStyle.Regular),
                Location = new Point(54, 34),
                AutoSize = true,
                ForeColor = ThemeManager.TextSecondary
            };

            pnlHeader.Controls.Add(picIcono);
            pnlHeader.Controls.Add(lblTitulo);
            pnlHeader.Controls.Add(lblSubtitulo);

            // --- 3. Panel de Resumen Totales ---
            pnlTotales = new VelreFenPanel
            {
                Dock = DockStyle.Top,
                Height = 38,
                SurfaceType = SurfaceType.Base,
                BorderRadius = 4,
                Padding = new Padding(10, 6, 10, 6),
                Margin = new Padding(0, 8, 0, 8)
            };

            // These starting texts are placeholders; CargarDatos or CalcularTotales overwrite them
            // once data is loaded.
            lblTotalRegistros = new VelreFenLabel { Text = "Registros: 0", Font = new Font("Segoe UI", 9.25f, FontStyle.Bold), Location = new Point(12, 10), AutoSize = true };
            lblTotalDebito = new VelreFenLabel { Text = "Total Débito: RD$ 0.00", Font = new Font("Segoe UI", 9.25f, FontStyle.Bold), Location = new Point(260, 10), AutoSize = true, ForeColor = Color.DarkBlue };
            lblTotalCredito = new VelreFenLabel { Text = "Total Crédito: RD$ 0.00", Font = new Font("Segoe UI", 9.25f, FontStyle.Bold), Location = new Point(490, 10), AutoSize = true, ForeColor = Color.DarkBlue };
            lblCuadre = new VelreFenLabel { Text = "✔ Balance Cuadrado", Font = new Font("Segoe UI", 9.25f, FontStyle.Bold), Location = new Point(720, 10), AutoSize = true, ForeColor = Color.Green };

            pnlTotales.Controls.Add(lblTotalRegistros);
            pnlTotales.Controls.Add(lblTotalDebito);
            pnlTotales.Controls.Add(lblTotalCredito);
            pnlTotales.Controls.Add(lblCuadre);

            // --- 4. DataGridView ---
            dtgMovimientos = new DataGridView
            {
                Dock = DockStyle.Fill,
                ReadOnly = true,
                AllowUserToAddRows = false,
                AllowUserToDeleteRows = false,
                SelectionMode = DataGridViewSelectionMode.FullRowSelect,
                MultiSelect = false,
                RowHeadersVisible = false,
                AutoGenerateColumns = false,
                BackgroundColor = ThemeManager.Surface
            };
            // Because AutoGenerateColumns is false, only the columns defined there appear, and
            // each DataPropertyName must match a column name returned by the stored procedure.
            ConfigurarColumnasGrid();

            // --- 5. Panel Inferior de Botones ---
            pnlBotones = new VelreFenPanel
            {
                Dock = DockStyle.Bottom,
                Height = 52,
                SurfaceType = SurfaceType.Elevated,
                Padding = new Padding(8)
            };

            btnAjustarPeriodo = new VelreFenButton
            {
                Text = "Ajustar Fechas en Pase al Mayor",
                TipoBoton = TbTipoBoton.TB_EXCELL,
                IconChar = "ri-calendar-line",
                EstiloBoton = VelreFenButtonStyle.Base,
                Size = new Size(280, 36),
                Location = new Point(10, 8),
                Font = new Font("Segoe UI", 9f, FontStyle.Bold),
                Anchor = AnchorStyles.Left | AnchorStyles.Bottom
            };
            btnAjustarPeriodo.Click += BtnAjustarPeriodo_Click;

            btnGenerarContabilidad = new VelreFenButton
            {
                Text = "Generar Contabilidad",
                TipoBoton = TbTipoBoton.TB_CONTABILIDAD,
                IconChar = "ri-settings-3-line",
                EstiloBoton = VelreFenButtonStyle.Outline,
                Size = new Size(180, 36),
                Location = new Point(298, 8),
                Font = new Font("Segoe UI", 9f, FontStyle.Regular),
                Anchor = AnchorStyles.Left | AnchorStyles.Bottom
            };
            btnGenerarContabilidad.Click += (s, e) =>
            {
                // The using block disposes the child dialog after it closes, and the list is
                // reloaded whatever result the dialog returned.
                using (var frm = new FormContaGenerarContabilidad())
                {
                    frm.ShowDialog(this);
                    CargarDatos();
                }
            };

            btnActualizarLista = new VelreFenButton
            {
                Text = "Refrescar",
                TipoBoton = TbTipoBoton.TB_REFRESH,
                IconChar = "ri-refresh-line",
                EstiloBoton = VelreFenButtonStyle.Outline,
                Size = new Size(115, 36),
                Location = new Point(486, 8),
                Font = new Font("Segoe UI", 9f, FontStyle.Regular),
                Anchor = AnchorStyles.Left | AnchorStyles.Bottom
            };
            btnActualizarLista.Click += (s, e) => CargarDatos();

            btnCerrar = new VelreFenButton
            {
                Text = "Cerrar",
                TipoBoton = TbTipoBoton.TB_CLOSE,
                IconChar = "ri-close-circle-line",
                EstiloBoton = VelreFenButtonStyle.Outline,
                Size = new Size(105, 36),
                Anchor = AnchorStyles.Right | AnchorStyles.Bottom
            };
            // The panel's width here is read before it has been docked and laid out, so the Resize
            // handler below recomputes this position later.
            btnCerrar.Location = new Point(pnlBotones.Width - 117, 8);
            btnCerrar.Click += (s, e) => this.Close();

            pnlBotones.Controls.Add(btnAjustarPeriodo);
            pnlBotones.Controls.Add(btnGenerarContabilidad);
            pnlBotones.Controls.Add(btnActualizarLista);
            pnlBotones.Controls.Add(btnCerrar);

            // WinForms docks controls in reverse order of addition, so pnlBotones takes the bottom
            // first, pnlHeader the top, pnlTotales sits under the header, and the grid, added
            // first, fills whatever space remains.
            pnlCardPrincipal.Controls.Add(dtgMovimientos);
            pnlCardPrincipal.Controls.Add(pnlTotales);
            pnlCardPrincipal.Controls.Add(pnlHeader);
            pnlCardPrincipal.Controls.Add(pnlBotones);

            this.Controls.Add(pnlCardPrincipal);

            this.Load += new System.EventHandler(this.FormContaMovimientosPendientes_Load);
            // Keeps the close button right-aligned, with a 12 pixel gap from the button panel's
            // right edge, as the form is resized.
            this.Resize += (s, e) =>
            {
                if (btnCerrar != null && pnlBotones != null)
                {
                    btnCerrar.Location = new Point(pnlBotones.Width - btnCerrar.Width - 12, 8);
                }
            };
            this.ResumeLayout(false);
        }

        private void ConfigurarColumnasGrid()
        {
            // Clearing first means calling this again cannot leave duplicate columns.
            dtgMovimientos.Columns.Clear();

            dtgMovimientos.Columns.Add(new DataGridViewTextBoxColumn
            {
                DataPropertyName = "Asiento_No",
                HeaderText = "Asiento",
                Width = 75,
                DefaultCellStyle = new DataGridViewCellStyle { Alignment = DataGridViewContentAlignment.MiddleCenter }
            });

            dtgMovimientos.Columns.Add(new DataGridViewTextBoxColumn
            {
                DataPropertyName = "Fecha",
                HeaderText = "Fecha",
                Width = 85,
                DefaultCellStyle = new DataGridViewCellStyle { Alignment = DataGridViewContentAlignment.MiddleCenter, Format = "dd/MM/yyyy" }
            });

            dtgMovimientos.Columns.Add(new DataGridViewTextBoxColumn
            {
                DataPropertyName = "Modulo",
                HeaderText = "Módulo",
                Width = 75,
                DefaultCellStyle = new DataGridViewCellStyle { Alignment = DataGridViewContentAlignment.MiddleCenter }
            });

            dtgMovimientos.Columns.Add(new DataGridViewTextBoxColumn
            {
                DataPropertyName = "Referencia",
                HeaderText = "Referencia / Doc",
                Width = 120
            });

            dtgMovimientos.Columns.Add(new DataGridViewTextBoxColumn
            {
                DataPropertyName = "Cuenta_Contable",
                HeaderText = "Cuenta Contable",
                Width = 110
            });

            dtgMovimientos.Columns.Add(new DataGridViewTextBoxColumn
            {
                DataPropertyName = "Cuenta_Descripcion",
                HeaderText = "Nombre de Cuenta",
                Width = 180
            });

            // Fill lets this column take up any extra grid width, so the other columns keep their
            // fixed widths.
            dtgMovimientos.Columns.Add(new DataGridViewTextBoxColumn
            {
                DataPropertyName = "Concepto",
                HeaderText = "Concepto / Descripción",
                Width = 200,
                AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill
            });

            dtgMovimientos.Columns.Add(new DataGridViewTextBoxColumn
            {
                DataPropertyName = "Debito",
                HeaderText = "Débito",
                Width = 100,
                DefaultCellStyle = new DataGridViewCellStyle { Alignment = DataGridViewContentAlignment.MiddleRight, Format = "N2" }
            });

            dtgMovimientos.Columns.Add(new DataGridViewTextBoxColumn
            {
                DataPropertyName = "Credito",
                HeaderText = "Crédito",
                Width = 100,
                DefaultCellStyle = new DataGridViewCellStyle { Alignment = DataGridViewContentAlignment.MiddleRight, Format = "N2" }
            });
        }

        private void ApplyThemeStylesCustom()
        {
            this.BackColor = ThemeManager.Background;
            this.ForeColor = ThemeManager.TextPrimary;

            if (pnlCardPrincipal != null)
            {
                pnlCardPrincipal.BackColor = ThemeManager.Surface;
                pnlCardPrincipal.BorderColor = ThemeManager.Border;
            }

            if (dtgMovimientos != null)
            {
                // Called as an instance method on the DataGridView, so ApplyStandardTheme is an
                // extension method from the imported libraries.
                dtgMovimientos.ApplyStandardTheme();
            }
        }

        private void FormContaMovimientosPendientes_Load(object sender, EventArgs e)
        {
            CargarDatos();
        }

        public void CargarDatos()
        {
            try
            {
                // Creates the data access object on first use, so later reloads reuse the same
                // instance.
                if (objDB == null) objDB = new DataDB("");

                var paramsLst = new List<Parametro>
                {
                    new Parametro("empresaId", EmpresaId)
                };

                // The company id is the only parameter, so every pending line for that company is
                // returned in one table.
                dtDatos = objDB.GetFromSP("SP_CONTA_GET_MOVIMIENTOS_PENDIENTES_PASE", "", paramsLst);

                if (dtDatos != null)
                {
                    dtgMovimientos.DataSource = dtDatos.DefaultView;
                    CalcularTotales(dtDatos);
                }
                else
                {
                    // This branch resets the labels but leaves the grid bound to any earlier view
                    // and does not change the adjust button or the suggested dates.
                    lblTotalRegistros.Text = "Registros: 0";
                    lblTotalDebito.Text = "Total Débito: RD$ 0.00";
                    lblTotalCredito.Text = "Total Crédito: RD$ 0.00";
                    lblCuadre.Text = "Sin datos pendientes";
                    lblCuadre.ForeColor = ThemeManager.TextSecondary;
                }
            }
            catch (Exception ex)
            {
                // The error is shown only when objUtil exists; otherwise it is swallowed and the
                // labels keep their previous values.
                if (objUtil != null) objUtil.MostrarMensajeError("Error al cargar movimientos pendientes: " + ex.Message, "¡Error Inesperado!", "¡Error!", "CargarDatos", 411, null);
            }
        }

        private void CalcularTotales(DataTable dt)
        {
            // An empty table disables the adjust button, but FechaSugeridaDesde and
            // FechaSugeridaHasta keep any values set by an earlier load.
            if (dt == null || dt.Rows.Count == 0)
            {
                lblTotalRegistros.Text = "Registros: 0";
                lblTotalDebito.Text = "Total Débito: RD$ 0.00";
                lblTotalCredito.Text = "Total Crédito: RD$ 0.00";
                lblCuadre.Text = "✔ No hay movimientos pendientes";
                lblCuadre.ForeColor = Color.Green;
                btnAjustarPeriodo.Enabled = false;
                return;
            }

            btnAjustarPeriodo.Enabled = true;

            int numLineas = dt.Rows.Count;
            // Distinct Asiento_No values from the view, while numLineas counts every line. For
            // example, 3 entries with 2 lines each show "3 asientos (6 líneas)".
            int numAsientosUnicos = dt.DefaultView.ToTable(true, "Asiento_No").Rows.Count;
            lblTotalRegistros.Text = $"Pendientes: {numAsientosUnicos} asientos ({numLineas} líneas)";

            double totalDeb = 0d;
            double totalCred = 0d;

            // Compute returns DBNull when the column has no non-null values, and that result fails
            // TryParse, so the matching total stays at 0.
            object sumDeb = dt.Compute("SUM(Debito)", "");
            object sumCred = dt.Compute("SUM(Credito)", "");

            // The value is turned into text and parsed back, and both steps follow the current
            // culture, so the number comes through unchanged.
            if (sumDeb != null && double.TryParse(sumDeb.ToString(), out double tDeb)) totalDeb = tDeb;
            if (sumCred != null && double.TryParse(sumCred.ToString(), out double tCred)) totalCred = tCred;

            lblTotalDebito.Text = $"Total Débito: RD$ {totalDeb:N2}";
            lblTotalCredito.Text = $"Total Crédito: RD$ {totalCred:N2}";

            // A gap under one cent counts as balanced: debits of 1500.00 against credits of
            // 1499.995 give 0.005 and show the balanced text, while 1500.00 against 1499.50 give
            // 0.50 and show the red unbalanced text with 0.50.
            double diferencia = Math.Abs(totalDeb - totalCred);
            if (diferencia < 0.01)
            {
                lblCuadre.Text = "✔ Balance Cuadrado";
                lblCuadre.ForeColor = Color.Green;
            }
            else
            {
                lblCuadre.Text = $"⚠ Descuadrado (Diferencia: RD$ {diferencia:N2})";
                lblCuadre.ForeColor = Color.Red;
            }

            // Calcular fechas sugeridas de ajuste para el mes detectado
            if (dt.Rows.Count > 0 && dt.Rows[0]["Fecha"] != DBNull.Value)
            {
                DateTime firstPendingDate = Convert.ToDateTime(dt.Rows[0]["Fecha"]);
                // Falls back to a new ERPUtils instance when objUtil is null, so the month bounds
                // are still computed.
                var utils = objUtil ?? new ERPUtils();
                FechaSugeridaDesde = utils.GetPrimeraFechaMes(firstPendingDate);
                FechaSugeridaHasta = utils.GetUltimaFechaMes(firstPendingDate);

                // Actualizar texto del botón dinámicamente
                btnAjustarPeriodo.Text = $"Ajustar a {firstPendingDate:MMMM yyyy} ({FechaSugeridaDesde.Value:dd/MM} al {FechaSugeridaHasta.Value:dd/MM})";
            }
        }

        private void BtnAjustarPeriodo_Click(object sender, EventArgs e)
        {
            // Both dates are set together in CalcularTotales, so they are present only if some
            // earlier load found a dated first row.
            if (FechaSugeridaDesde.HasValue && FechaSugeridaHasta.HasValue)
            {
                SolicitudAjustarPeriodo = true;
                // Setting DialogResult before closing lets a caller using ShowDialog see OK and
                // then read SolicitudAjustarPeriodo and the suggested dates.
                this.DialogResult = DialogResult.OK;
                this.Close();
            }
            else
            {
                // Without objUtil the click does nothing visible and the form stays open.
                if (objUtil != null) objUtil.MostrarMensajeAdvertencia("No se detectó un período pendiente para ajustar.", "¡Advertencia!", "Información del sistema", null);
            }
        }
    }
}
