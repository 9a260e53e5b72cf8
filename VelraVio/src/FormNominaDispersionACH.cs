/*
 * Lets the user choose an approved payroll, a destination bank, the company's debit account and
 * RNC, and an output path, then writes a bank-dispersion text file for that payroll. On load,
 * three loaders fill the bank combo, the company RNC and the payroll combo, each catching its own
 * errors. Choosing a payroll reloads the read-only grid from the shared _dtDetalles table and
 * recomputes the count and total labels. The generate button checks the inputs, asks for
 * confirmation and passes the ids and account to _motor.GenerarArchivoACH, which builds the
 * content. The form only saves that content to disk.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.IO;
using System.Text;
using System.Drawing;
using System.Drawing.Drawing2D;
using DralaZo.Forms;
using DralaZo.Controles;
using IxteTro;

namespace VelraVio
{
    /// <summary>
    /// EmpresaId, objUtil and the cursor helpers come from the base form. Every query here is
    /// scoped to EmpresaId.
    /// </summary>
    public class FormNominaDispersionACH : ERPFromSuperBase
    {
        /// <summary>
        /// Single business-logic object used for every lookup and for building the ACH content. The
        /// constructor creates it before Load can fire, so the loaders can rely on it.
        /// </summary>
        private readonly NominaMotorBLL _motor;
        
        public FormNominaDispersionACH()
        {
            InitializeComponent();
            _motor = new NominaMotorBLL();
        }

        /// <summary>
        /// The payroll combo is filled last, and its binding loads the detail grid and totals. Each
        /// loader has its own catch, so one failing loader does not stop the next.
        /// </summary>
        private void FormNominaDispersionACH_Load(object sender, EventArgs e)
        {
            try
            {
                CargarBancos();
                CargarDatosEmpresa();
                CargarNominasAprobadas();
            }
            catch (Exception ex)
            {
                objUtil.MostrarMensajeError("Error al cargar dispersión bancaria: " + ex.Message);
            }
        }

        /// <summary>
        /// Binds Banco_Id as the combo value, so SelectedValue yields the id that btnGenerar_Click
        /// sends as bancoId. cboBanco.Text is used separately as the bank name in the file name and
        /// the confirmation text.
        /// </summary>
        private void CargarBancos()
        {
            try
            {
                DataTable dtBancos = _motor.ObtenerBancosCombo(this.EmpresaId);
                if (dtBancos != null && dtBancos.Rows.Count > 0)
                {
                    cboBanco.DataSource = dtBancos;
                    cboBanco.DisplayMember = "Nombre";
                    cboBanco.ValueMember = "Banco_Id";
                    cboBanco.SelectedIndex = 0;
                }
                else
                {
                    // When the bank query returns no rows, the combo is filled with fixed names
                    // and no ValueMember, so SelectedValue is null and bancoId later stays at 1.
                    cboBanco.Items.Clear();
                    cboBanco.Items.AddRange(new object[] { "BANRESERVAS", "BHD", "POPULAR" });
                    cboBanco.SelectedIndex = 0;
                }
            }
            catch
            {
                // Any failure loading banks takes the same fixed-list path, so the form still
                // opens with a bank to pick.
                cboBanco.Items.Clear();
                cboBanco.Items.AddRange(new object[] { "BANRESERVAS", "BHD", "POPULAR" });
                cboBanco.SelectedIndex = 0;
            }
        }

        /// <summary>
        /// Only the RNC is taken from the company row. The debit account is never pre-filled and
        /// must be typed by the user.
        /// </summary>
        private void CargarDatosEmpresa()
        {
            try
            {
                DataRow drEmp = _motor.ObtenerDatosEmpresaParaNomina(this.EmpresaId);
                if (drEmp != null)
                {
                    // Pre-fills the RNC from company data; if the lookup fails the catch leaves it
                    // blank and generation later asks for it.
                    txtRNCEmpresa.Text = drEmp["CedulaRNC"]?.ToString() ?? "";
                }
            }
            catch { }
        }

        /// <summary>
        /// Nomina_Id is the value that CargarDetalleNomina and btnGenerar_Click parse as the
        /// payroll id. Errors are swallowed, leaving the combo in whatever state binding reached.
        /// </summary>
        private void CargarNominasAprobadas()
        {
            try
            {
                DataTable dtNominas = _motor.ObtenerNominasAprobadasCombo(this.EmpresaId);
                // DataSource is bound before checking for rows so an empty or null result still
                // clears the combo; SelectedIndexChanged may fire here and reload the detail grid.
                cboNomina.DataSource = dtNominas;
                cboNomina.DisplayMember = "Descripcion";
                cboNomina.ValueMember = "Nomina_Id";

                if (dtNominas != null && dtNominas.Rows.Count > 0)
                {
                    cboNomina.SelectedIndex = 0;
                    // Called explicitly because setting SelectedIndex to 0 raises no change event
                    // when the index is already 0.
                    CargarDetalleNomina();
                }
            }
            catch { }
        }

        /// <summary>
        /// Every selection change reloads the grid. The guard in CargarDetalleNomina filters out
        /// the transient events raised while the combo is being bound.
        /// </summary>
        private void cboNomina_SelectedIndexChanged(object sender, EventArgs e)
        {
            CargarDetalleNomina();
        }

        /// <summary>
        /// Shared by the grid, as its DataSource, and by Totalizar, as its input. If the motor
        /// returns null, Totalizar shows 0 collaborators and RD$ 0.00.
        /// </summary>
        private DataTable _dtDetalles = new DataTable();

        /// <summary>
        /// When the guard returns early, the grid and labels keep showing the previous payroll's
        /// rows and totals.
        /// </summary>
        private void CargarDetalleNomina()
        {
            try
            {
                // Binding can raise SelectedIndexChanged while SelectedValue is still null or a
                // DataRowView, so non-numeric or non-positive ids are ignored instead of queried.
                if (cboNomina.SelectedValue == null) return;
                int nominaId = 0;
                if (!int.TryParse(cboNomina.SelectedValue.ToString(), out nominaId) || nominaId <= 0) return;

                _dtDetalles = _motor.ObtenerDetalleDispersionACH(this.EmpresaId, nominaId);
                // With auto-generation off, only the seven designer columns appear, matched to the
                // table by DataPropertyName. Any extra columns in the result stay hidden.
                dtgDetalles.AutoGenerateColumns = false;
                dtgDetalles.DataSource = _dtDetalles;
                // Totals are recomputed from _dtDetalles, not the grid, so they always match the
                // table just loaded.
                Totalizar();
            }
            catch (Exception ex)
            {
                objUtil.MostrarMensajeError("Error al cargar detalle de nómina: " + ex.Message);
            }
        }

        /// <summary>
        /// Counts every detail row but sums only rows whose Monto_APagar is not DBNull; e.g. rows
        /// of 1,500.00, null and 2,250.50 give "Colaboradores: 3" and a total of 3,750.50.
        /// </summary>
        private void Totalizar()
        {
            int cant = 0;
            decimal totalMonto = 0.0m;
            if (_dtDetalles != null)
            {
                foreach (DataRow row in _dtDetalles.Rows)
                {
                    cant++;
                    if (row["Monto_APagar"] != DBNull.Value)
                    {
                        // A value Convert.ToDecimal cannot convert throws here, and
                        // CargarDetalleNomina's catch reports it. The labels then keep their
                        // earlier text, because they are set only after the loop finishes.
                        totalMonto += Convert.ToDecimal(row["Monto_APagar"]);
                    }
                }
            }
            lblCantidadEmpleados.Text = $"Colaboradores: {cant}";
            lblTotalMonto.Text = $"Monto Total a Dispersar: RD$ {totalMonto:N2}";
        }

        /// <summary>
        /// Only chooses a path and writes nothing. Cancelling the dialog leaves txtRutaArchivo
        /// unchanged, so an earlier path survives.
        /// </summary>
        private void btnExaminar_Click(object sender, EventArgs e)
        {
            try
            {
                string bancoNombre = cboBanco.Text.Trim();
                string nominaIdTag = cboNomina.SelectedValue?.ToString() ?? "0";
                // Suggested name joins bank text, payroll id and today's date, e.g.
                // ACH_BHD_42_<yyyyMMdd>.txt; nominaIdTag is "0" when no payroll is selected.
                string sugNombre = $"ACH_{bancoNombre}_{nominaIdTag}_{DateTime.Now:yyyyMMdd}.txt";

                using (SaveFileDialog sfd = new SaveFileDialog())
                {
                    sfd.Filter = "Archivos de Texto Plano (*.txt)|*.txt|Todos los archivos (*.*)|*.*";
                    sfd.FileName = sugNombre;
                    // The dialog's default overwrite prompt is the only question asked before an
                    // existing file is replaced. File.WriteAllText later overwrites without
                    // asking.
                    if (sfd.ShowDialog() == DialogResult.OK)
                    {
                        txtRutaArchivo.Text = sfd.FileName;
                    }
                }
            }
            catch (Exception ex)
            {
                objUtil.MostrarMensajeError(ex.Message);
            }
        }

        /// <summary>
        /// Checks run in a fixed order: payroll, debit account, RNC, then path. Generation stops at
        /// the first failure and focuses the offending text box where there is one.
        /// </summary>
        private void btnGenerar_Click(object sender, EventArgs e)
        {
            try
            {
                // Repeats the id check from CargarDetalleNomina because the combo may be empty or
                // hold an unbound value when the button is pressed.
                if (cboNomina.SelectedValue == null || !int.TryParse(cboNomina.SelectedValue.ToString(), out int nominaId) || nominaId <= 0)
                {
                    objUtil.MostrarMensajeAdvertencia("Debe seleccionar una nómina aprobada.");
                    return;
                }

                if (string.IsNullOrWhiteSpace(txtCuentaDebitoEmpresa.Text))
                {
                    objUtil.MostrarMensajeAdvertencia("Debe especificar la Cuenta Bancaria Débito de la Empresa.");
                    txtCuentaDebitoEmpresa.Focus();
                    return;
                }

                if (string.IsNullOrWhiteSpace(txtRNCEmpresa.Text))
                {
                    objUtil.MostrarMensajeAdvertencia("Debe especificar el RNC de la Empresa.");
                    txtRNCEmpresa.Focus();
                    return;
                }

                if (string.IsNullOrWhiteSpace(txtRutaArchivo.Text))
                {
                    // With no path chosen, the save dialog is opened here; if the user cancels it
                    // the path stays blank and generation stops without a message.
                    btnExaminar_Click(sender, e);
                    if (string.IsNullOrWhiteSpace(txtRutaArchivo.Text)) return;
                }

                // Trimming happens after validation, so whitespace-only inputs were already
                // rejected and the motor receives the trimmed text.
                string bancoNombre = cboBanco.Text.Trim();
                string cuentaDebitoEmp = txtCuentaDebitoEmpresa.Text.Trim();
                string rncEmp = txtRNCEmpresa.Text.Trim();
                string rutaArchivo = txtRutaArchivo.Text.Trim();

                // Confirmation comes after all validation and before the wait cursor, so a "No"
                // leaves the cursor untouched.
                if (objUtil.MostrarMensajePregunta($"¿Está seguro de generar el archivo de dispersión ACH para el banco {bancoNombre} sobre la nómina {nominaId}?", "Favor Confirmar") != DialogResult.Yes)
                    return;

                CursorsWaitCursor();

                int bancoId = 1;
                // Only a positive integer replaces the default. For example, a bound Banco_Id of 3
                // gives bancoId 3, while an item from the fixed string list leaves it at 1.
                if (cboBanco.SelectedValue != null && int.TryParse(cboBanco.SelectedValue.ToString(), out int bid) && bid > 0)
                {
                    bancoId = bid;
                }

                // The file is written only when the motor call returns true; on false nothing
                // touches disk and the error text is shown. bancoId falls back to 1 when the bank
                // combo holds the plain string list, since those items have no SelectedValue.
                if (_motor.GenerarArchivoACH(nominaId, this.EmpresaId, bancoId, cuentaDebitoEmp, DateTime.Now.Date, bancoNombre, out string contenido, out string sugeridoNombre, out string error))
                {
                    // Encoding.ASCII turns any character outside 7-bit ASCII, such as accented
                    // names, into '?', so the bank receives those bytes rather than the original
                    // letters.
                    File.WriteAllText(rutaArchivo, contenido, Encoding.ASCII);
                    // sugeridoNombre is the motor's suggested name and is shown for reference
                    // only. The file itself goes to the user-chosen rutaArchivo.
                    objUtil.MostrarMensajeInformacion($"Archivo ACH generado con éxito:\n\nBanco: {bancoNombre}\nNombre Sugerido: {sugeridoNombre}\nRuta: {rutaArchivo}");
                    
                    if (objUtil.MostrarMensajePregunta("¿Desea abrir la carpeta contenedora del archivo?", "Favor Confirmar") == DialogResult.Yes)
                    {
                        string dir = Path.GetDirectoryName(rutaArchivo);
                        // Explorer is launched only for an existing directory; the path is quoted
                        // so folders with spaces open as one argument.
                        if (!string.IsNullOrEmpty(dir) && Directory.Exists(dir))
                        {
                            System.Diagnostics.Process.Start("explorer.exe", "\"" + dir + "\"");
                        }
                    }
                }
                else
                {
                    objUtil.MostrarMensajeError("Error al generar archivo ACH: " + error);
                }
            }
            catch (Exception ex)
            {
                // File-system exceptions from WriteAllText, such as an unwritable path, land here
                // after the wait cursor was already set.
                objUtil.MostrarMensajeError("Error al procesar dispersión ACH: " + ex.Message);
            }
            finally
            {
                // Runs on every exit path after the try began, including early returns, so the
                // cursor is restored even if the wait cursor was never set.
                CursorsDefault();
            }
        }

        private void btnCerrar_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Builds three docked regions: the parameter group at the top, the totals and buttons
        /// panel at the bottom, and the grid filling the rest. The grid is added to Controls first
        /// so docking leaves it the remaining space. The path box is read-only, so a path can come
        /// only from the save dialog. The amount column right-aligns values with N2.
        /// </summary>
        private void InitializeComponent()
        {
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            gbParametros = new System.Windows.Forms.GroupBox();
            btnExaminar = new DralaZo.Controles.VelreFenButton();
            txtRutaArchivo = new DralaZo.Controles.VelreFenTextBox();
            label5 = new DralaZo.Controles.VelreFenLabel();
            txtRNCEmpresa = new DralaZo.Controles.VelreFenTextBox();
            label4 = new DralaZo.Controles.VelreFenLabel();
            txtCuentaDebitoEmpresa = new DralaZo.Controles.VelreFenTextBox();
            label3 = new DralaZo.Controles.VelreFenLabel();
            cboBanco = new DralaZo.Controles.VelreFenCombobox();
            label2 = new DralaZo.Controles.VelreFenLabel();
            cboNomina = new DralaZo.Controles.VelreFenCombobox();
            label1 = new DralaZo.Controles.VelreFenLabel();
            dtgDetalles = new System.Windows.Forms.DataGridView();
            ColId = new System.Windows.Forms.DataGridViewTextBoxColumn();
            ColCedula = new System.Windows.Forms.DataGridViewTextBoxColumn();
            ColNombre = new System.Windows.Forms.DataGridViewTextBoxColumn();
            ColFormaPago = new System.Windows.Forms.DataGridViewTextBoxColumn();
            ColTipoCuenta = new System.Windows.Forms.DataGridViewTextBoxColumn();
            ColNoCuenta = new System.Windows.Forms.DataGridViewTextBoxColumn();
            ColMonto = new System.Windows.Forms.DataGridViewTextBoxColumn();
            pnBottom = new System.Windows.Forms.Panel();
            btnCerrar = new DralaZo.Controles.VelreFenButton();
            btnGenerar = new DralaZo.Controles.VelreFenButton();
            lblTotalMonto = new DralaZo.Controles.VelreFenLabel();
            lblCantidadEmpleados = new DralaZo.Controles.VelreFenLabel();
            gbParametros.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)txtRutaArchivo).BeginInit();
            ((System.ComponentModel.ISupportInitialize)txtRNCEmpresa).BeginInit();
            ((System.ComponentModel.ISupportInitialize)txtCuentaDebitoEmpresa).BeginInit();
            ((System.ComponentModel.ISupportInitialize)cboBanco).BeginInit();
            ((System.ComponentModel.ISupportInitialize)cboNomina).BeginInit();
            ((System.ComponentModel.ISupportInitialize)dtgDetalles).BeginInit();
            pnBottom.SuspendLayout();
            SuspendLayout();
            // 
            // gbParametros
            // 
            gbParametros.Controls.Add(btnExaminar);
            gbParametros.Controls.Add(txtRutaArchivo);
            gbParametros.Controls.Add(label5);
            gbParametros.Controls.Add(txtRNCEmpresa);
            gbParametros.Controls.Add(label4);
            gbParametros.Controls.Add(txtCuentaDebitoEmpresa);
            gbParametros.Controls.Add(label3);
            gbParametros.Controls.Add(cboBanco);
            gbParametros.Controls.Add(label2);
            gbParametros.Controls.Add(cboNomina);
            gbParametros.Controls.Add(label1);
            gbParametros.Dock = System.Windows.Forms.DockStyle.Top;
            gbParametros.Font = new System.Drawing.Font("Segoe UI", 10F);
            gbParametros.Location = new System.Drawing.Point(0, 0);
            gbParametros.Name = "gbParametros";
            gbParametros.Padding = new System.Windows.Forms.Padding(12, 8, 12, 8);
            gbParametros.Size = new System.Drawing.Size(950, 135);
            gbParametros.TabIndex = 0;
            gbParametros.TabStop = false;
            gbParametros.Text = " Parámetros de Dispersión Bancaria ";
            // 
            // btnExaminar
            // 
            btnExaminar.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            btnExaminar.BackColor = System.Drawing.Color.Transparent;
            btnExaminar.BadgeText = "";
            btnExaminar.BorderColor = System.Drawing.Color.Transparent;
            btnExaminar.BorderRadius = 0;
            btnExaminar.BorderSize = 0;
            btnExaminar.Checked = false;
            btnExaminar.CheckedBackColor = System.Drawing.Color.Empty;
            btnExaminar.CheckedForeColor = System.Drawing.Color.Empty;
            btnExaminar.DescriptionColor = System.Drawing.Color.Empty;
            btnExaminar.DescriptionFont = new System.Drawing.Font("Segoe UI Variable Text", 8.5F);
            btnExaminar.DescriptionText = "";
            btnExaminar.EnableRipple = true;
            btnExaminar.EstiloBoton = DralaZo.Enums.VelreFenButtonStyle.Accent;
            btnExaminar.FiltroEstatico = null;
            btnExaminar.Font = new System.Drawing.Font("Segoe UI Variable Display", 10.5F, System.Drawing.FontStyle.Bold);
            btnExaminar.ForeColor = System.Drawing.Color.FromArgb(255, 255, 255);
            btnExaminar.IconAlignment = DralaZo.Controles.ButtonIconAlignment.Left;
            btnExaminar.IconChar = "ri-search-line";
            btnExaminar.IconColor = System.Drawing.Color.FromArgb(255, 255, 255);
            btnExaminar.IconSize = 16;
            btnExaminar.IsLoading = false;
            btnExaminar.IsToggle = false;
            btnExaminar.Location = new System.Drawing.Point(820, 93);
            btnExaminar.Name = "btnExaminar";
            btnExaminar.RippleColor = System.Drawing.Color.FromArgb(80, 255, 255, 255);
            btnExaminar.Size = new System.Drawing.Size(118, 29);
            btnExaminar.TabIndex = 10;
            btnExaminar.Text = "Examinar...";
            btnExaminar.TipoBoton = DralaZo.Enums.TbTipoBoton.Generico;
            btnExaminar.UseVisualStyleBackColor = true;
            btnExaminar.Click += btnExaminar_Click;
            // 
            // txtRutaArchivo
            // 
            txtRutaArchivo.AMostrar = null;
            txtRutaArchivo.autoSenTab = true;
            txtRutaArchivo.AValidar = null;
            txtRutaArchivo.BackColor = System.Drawing.Color.FromArgb(230, 238, 248);
            txtRutaArchivo.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            txtRutaArchivo.CampoBusquedaID = "";
            txtRutaArchivo.CampoData = "";
            txtRutaArchivo.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            txtRutaArchivo.ColumnasBusqGeneral = null;
            txtRutaArchivo.CondicionABuscar = " Campo_Busqueda Like '%' + @aBuscar + '%' ";
            txtRutaArchivo.Decimales = 0;
            txtRutaArchivo.drFilaSel = null;
            txtRutaArchivo.DSData = null;
            txtRutaArchivo.EsAutoGenerado = false;
            txtRutaArchivo.EsBusqueda = false;
            txtRutaArchivo.EsBusquedaAutoIncremental = false;
            txtRutaArchivo.EsEditable = true;
            txtRutaArchivo.FiltroBusqueda = "";
            txtRutaArchivo.Font = new System.Drawing.Font("Segoe UI Variable Text", 10.5F);
            txtRutaArchivo.ForeColor = System.Drawing.Color.FromArgb(80, 95, 115);
            txtRutaArchivo.Formato = DralaZo.Enums.TbFormato.Ninguno;
            txtRutaArchivo.Location = new System.Drawing.Point(145, 95);
            txtRutaArchivo.Name = "txtRutaArchivo";
            txtRutaArchivo.NombreTabla = "";
            txtRutaArchivo.ReadOnly = true;
            txtRutaArchivo.SepDecimal = '\0';
            txtRutaArchivo.Size = new System.Drawing.Size(665, 26);
            txtRutaArchivo.TabIndex = 9;
            txtRutaArchivo.TablaOVistaBusqueda = "";
            txtRutaArchivo.TipoCampoBusqueda = DralaZo.Enums.TbTipoCampoBusqueda.TxtCodigo;
            txtRutaArchivo.TipoDocumento = 0;
            txtRutaArchivo.TituloBusqueda = "BUSQUEDA GENERAL";
            txtRutaArchivo.ValorPorDefecto = "";
            // 
            // label5
            // 
            label5.AutoSize = true;
            label5.BackColor = System.Drawing.Color.Transparent;
            label5.CampoData = "";
            label5.DSData = null;
            label5.Font = new System.Drawing.Font("Segoe UI Variable Text", 9.75F);
            label5.ForeColor = System.Drawing.Color.FromArgb(15, 25, 40);
            label5.Location = new System.Drawing.Point(15, 98);
            label5.Name = "label5";
            label5.NombreTabla = "";
            label5.Size = new System.Drawing.Size(93, 17);
            label5.TabIndex = 8;
            label5.Text = "Archivo Salida:";
            label5.ValorPorDefecto = "";
            // 
            // txtRNCEmpresa
            // 
            txtRNCEmpresa.AMostrar = null;
            txtRNCEmpresa.autoSenTab = true;
            txtRNCEmpresa.AValidar = null;
            txtRNCEmpresa.BackColor = System.Drawing.Color.FromArgb(255, 255, 255);
            txtRNCEmpresa.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            txtRNCEmpresa.CampoBusquedaID = "";
            txtRNCEmpresa.CampoData = "";
            txtRNCEmpresa.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            txtRNCEmpresa.ColumnasBusqGeneral = null;
            txtRNCEmpresa.CondicionABuscar = " Campo_Busqueda Like '%' + @aBuscar + '%' ";
            txtRNCEmpresa.Decimales = 0;
            txtRNCEmpresa.drFilaSel = null;
            txtRNCEmpresa.DSData = null;
            txtRNCEmpresa.EsAutoGenerado = false;
            txtRNCEmpresa.EsBusqueda = false;
            txtRNCEmpresa.EsBusquedaAutoIncremental = false;
            txtRNCEmpresa.EsEditable = true;
            txtRNCEmpresa.FiltroBusqueda = "";
            txtRNCEmpresa.Font = new System.Drawing.Font("Segoe UI Variable Text", 10.5F);
            txtRNCEmpresa.ForeColor = System.Drawing.Color.FromArgb(15, 25, 40);
            txtRNCEmpresa.Formato = DralaZo.Enums.TbFormato.Ninguno;
            txtRNCEmpresa.Location = new System.Drawing.Point(450, 60);
            txtRNCEmpresa.MaxLength = 20;
            txtRNCEmpresa.Name = "txtRNCEmpresa";
            txtRNCEmpresa.NombreTabla = "";
            txtRNCEmpresa.SepDecimal = '\0';
            txtRNCEmpresa.Size = new System.Drawing.Size(125, 26);
            txtRNCEmpresa.TabIndex = 7;
            txtRNCEmpresa.TablaOVistaBusqueda = "";
            txtRNCEmpresa.TipoCampoBusqueda = DralaZo.Enums.TbTipoCampoBusqueda.TxtCodigo;
            txtRNCEmpresa.TipoDocumento = 0;
            txtRNCEmpresa.TituloBusqueda = "BUSQUEDA GENERAL";
            txtRNCEmpresa.ValorPorDefecto = "";
            // 
            // label4
            // 
            label4.AutoSize = true;
            label4.BackColor = System.Drawing.Color.Transparent;
            label4.CampoData = "";
            label4.DSData = null;
            label4.Font = new System.Drawing.Font("Segoe UI Variable Text", 9.75F);
            label4.ForeColor = System.Drawing.Color.FromArgb(15, 25, 40);
            label4.Location = new System.Drawing.Point(380, 63);
            label4.Name = "label4";
            label4.NombreTabla = "";
            label4.Size = new System.Drawing.Size(59, 17);
            label4.TabIndex = 6;
            label4.Text = "RNC Cía:";
            label4.ValorPorDefecto = "";
            // 
            // txtCuentaDebitoEmpresa
            // 
            txtCuentaDebitoEmpresa.AMostrar = null;
            txtCuentaDebitoEmpresa.autoSenTab = true;
            txtCuentaDebitoEmpresa.AValidar = null;
            txtCuentaDebitoEmpresa.BackColor = System.Drawing.Color.FromArgb(255, 255, 255);
            txtCuentaDebitoEmpresa.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            txtCuentaDebitoEmpresa.CampoBusquedaID = "";
            txtCuentaDebitoEmpresa.CampoData = "";
            txtCuentaDebitoEmpresa.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            txtCuentaDebitoEmpresa.ColumnasBusqGeneral = null;
            txtCuentaDebitoEmpresa.CondicionABuscar = " Campo_Busqueda Like '%' + @aBuscar + '%' ";
            txtCuentaDebitoEmpresa.Decimales = 0;
            txtCuentaDebitoEmpresa.drFilaSel = null;
            txtCuentaDebitoEmpresa.DSData = null;
            txtCuentaDebitoEmpresa.EsAutoGenerado = false;
            txtCuentaDebitoEmpresa.EsBusqueda = false;
            txtCuentaDebitoEmpresa.EsBusquedaAutoIncremental = false;
            txtCuentaDebitoEmpresa.EsEditable = true;
            txtCuentaDebitoEmpresa.FiltroBusqueda = "";
            txtCuentaDebitoEmpresa.Font = new System.Drawing.Font("Segoe UI Variable Text", 10.5F);
            txtCuentaDebitoEmpresa.ForeColor = System.Drawing.Color.FromArgb(15, 25, 40);
            txtCuentaDebitoEmpresa.Formato = DralaZo.Enums.TbFormato.Ninguno;
            txtCuentaDebitoEmpresa.Location = new System.Drawing.Point(145, 60);
            txtCuentaDebitoEmpresa.MaxLength = 30;
            txtCuentaDebitoEmpresa.Name = "txtCuentaDebitoEmpresa";
            txtCuentaDebitoEmpresa.NombreTabla = "";
            txtCuentaDebitoEmpresa.SepDecimal = '\0';
            txtCuentaDebitoEmpresa.Size = new System.Drawing.Size(210, 26);
            txtCuentaDebitoEmpresa.TabIndex = 5;
            txtCuentaDebitoEmpresa.TablaOVistaBusqueda = "";
            txtCuentaDebitoEmpresa.TipoCampoBusqueda = DralaZo.Enums.TbTipoCampoBusqueda.TxtCodigo;
            txtCuentaDebitoEmpresa.TipoDocumento = 0;
            txtCuentaDebitoEmpresa.TituloBusqueda = "BUSQUEDA GENERAL";
            txtCuentaDebitoEmpresa.ValorPorDefecto = "";
            // 
            // label3
            // 
            label3.AutoSize = true;
            label3.BackColor = System.Drawing.Color.Transparent;
            label3.CampoData = "";
            label3.DSData = null;
            label3.Font = new System.Drawing.Font("Segoe UI Variable Text", 9.75F);
            label3.ForeColor = System.Drawing.Color.FromArgb(15, 25, 40);
            label3.Location = new System.Drawing.Point(15, 63);
            label3.Name = "label3";
            label3.NombreTabla = "";
            label3.Size = new System.Drawing.Size(116, 17);
            label3.TabIndex = 4;
            label3.Text = "Cuenta Débito Cía:";
            label3.ValorPorDefecto = "";
            // 
            // cboBanco
            // 
            cboBanco.AnadirItensSeleccione = false;
            cboBanco.AValidar = null;
            cboBanco.BackColor = System.Drawing.Color.FromArgb(255, 255, 255);
            cboBanco.CampoData = "";
            cboBanco.CampoJoinCombobox2 = "";
            cboBanco.ComboboxAFiltrar = null;
            cboBanco.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            cboBanco.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            cboBanco.DSData = null;
            cboBanco.EsEditable = true;
            cboBanco.EsTablaSistema = false;
            cboBanco.FiltroBusqueda = "";
            cboBanco.Font = new System.Drawing.Font("Segoe UI Variable Text", 10.5F);
            cboBanco.ForeColor = System.Drawing.Color.FromArgb(15, 25, 40);
            cboBanco.FormattingEnabled = true;
            cboBanco.Location = new System.Drawing.Point(700, 25);
            cboBanco.Name = "cboBanco";
            cboBanco.NombreTabla = "";
            cboBanco.OrdenAlfabetico = true;
            cboBanco.Size = new System.Drawing.Size(220, 27);
            cboBanco.SSQL = "";
            cboBanco.TabIndex = 3;
            cboBanco.TablaOVistaConsulta = "";
            cboBanco.UsaDataGlobal = false;
            cboBanco.ValorPorDefecto = "0";
            // 
            // label2
            // 
            label2.AutoSize = true;
            label2.BackColor = System.Drawing.Color.Transparent;
            label2.CampoData = "";
            label2.DSData = null;
            label2.Font = new System.Drawing.Font("Segoe UI Variable Text", 9.75F);
            label2.ForeColor = System.Drawing.Color.FromArgb(15, 25, 40);
            label2.Location = new System.Drawing.Point(595, 28);
            label2.Name = "label2";
            label2.NombreTabla = "";
            label2.Size = new System.Drawing.Size(94, 17);
            label2.TabIndex = 2;
            label2.Text = "Banco Destino:";
            label2.ValorPorDefecto = "";
            // 
            // cboNomina
            // 
            cboNomina.AnadirItensSeleccione = false;
            cboNomina.AValidar = null;
            cboNomina.BackColor = System.Drawing.Color.FromArgb(255, 255, 255);
            cboNomina.CampoData = "";
            cboNomina.CampoJoinCombobox2 = "";
            cboNomina.ComboboxAFiltrar = null;
            cboNomina.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            cboNomina.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            cboNomina.DSData = null;
            cboNomina.EsEditable = true;
            cboNomina.EsTablaSistema = false;
            cboNomina.FiltroBusqueda = "";
            cboNomina.Font = new System.Drawing.Font("Segoe UI Variable Text", 10.5F);
            cboNomina.ForeColor = System.Drawing.Color.FromArgb(15, 25, 40);
            cboNomina.FormattingEnabled = true;
            cboNomina.Location = new System.Drawing.Point(145, 25);
            cboNomina.Name = "cboNomina";
            cboNomina.NombreTabla = "";
            cboNomina.OrdenAlfabetico = true;
            cboNomina.Size = new System.Drawing.Size(430, 27);
            cboNomina.SSQL = "";
            cboNomina.TabIndex = 1;
            cboNomina.TablaOVistaConsulta = "";
            cboNomina.UsaDataGlobal = false;
            cboNomina.ValorPorDefecto = "0";
            cboNomina.SelectedIndexChanged += cboNomina_SelectedIndexChanged;
            // 
            // label1
            // 
            label1.AutoSize = true;
            label1.BackColor = System.Drawing.Color.Transparent;
            label1.CampoData = "";
            label1.DSData = null;
            label1.Font = new System.Drawing.Font("Segoe UI Variable Text", 9.75F);
            label1.ForeColor = System.Drawing.Color.FromArgb(15, 25, 40);
            label1.Location = new System.Drawing.Point(15, 28);
            label1.Name = "label1";
            label1.NombreTabla = "";
            label1.Size = new System.Drawing.Size(120, 17);
            label1.TabIndex = 0;
            label1.Text = "Nómina Aprobada:";
            label1.ValorPorDefecto = "";
            // 
            // dtgDetalles
            // 
            dtgDetalles.AllowUserToAddRows = false;
            dtgDetalles.AllowUserToDeleteRows = false;
            dtgDetalles.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            dtgDetalles.Columns.AddRange(ColId, ColCedula, ColNombre, 
                                         ColFormaPago, ColTipoCuenta, ColNoCuenta, ColMonto);
            dtgDetalles.Dock = System.Windows.Forms.DockStyle.Fill;
            dtgDetalles.Location = new System.Drawing.Point(0, 135);
            dtgDetalles.Name = "dtgDetalles";
            dtgDetalles.ReadOnly = true;
            dtgDetalles.Size = new System.Drawing.Size(950, 375);
            dtgDetalles.TabIndex = 1;
            // 
            // ColId
            // 
            ColId.DataPropertyName = "Empleado_Id";
            ColId.HeaderText = "ID";
            ColId.Name = "ColId";
            ColId.ReadOnly = true;
            ColId.Width = 55;
            // 
            // ColCedula
            // 
            ColCedula.DataPropertyName = "CedulaRNC";
            ColCedula.HeaderText = "Cédula";
            ColCedula.Name = "ColCedula";
            ColCedula.ReadOnly = true;
            ColCedula.Width = 110;
            // 
            // ColNombre
            // 
            ColNombre.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            ColNombre.DataPropertyName = "Nombre";
            ColNombre.HeaderText = "Colaborador";
            ColNombre.Name = "ColNombre";
            ColNombre.ReadOnly = true;
            // 
            // ColFormaPago
            // 
            ColFormaPago.DataPropertyName = "Forma_Pago";
            ColFormaPago.HeaderText = "Forma Pago";
            ColFormaPago.Name = "ColFormaPago";
            ColFormaPago.ReadOnly = true;
            ColFormaPago.Width = 95;
            // 
            // ColTipoCuenta
            // 
            ColTipoCuenta.DataPropertyName = "Tipo_Cuenta_Banco";
            ColTipoCuenta.HeaderText = "Tipo Cta.";
            ColTipoCuenta.Name = "ColTipoCuenta";
            ColTipoCuenta.ReadOnly = true;
            ColTipoCuenta.Width = 90;
            // 
            // ColNoCuenta
            // 
            ColNoCuenta.DataPropertyName = "Cuenta_Banco_Destino";
            ColNoCuenta.HeaderText = "No. Cuenta Destino";
            ColNoCuenta.Name = "ColNoCuenta";
            ColNoCuenta.ReadOnly = true;
            ColNoCuenta.Width = 160;
            // 
            // ColMonto
            // 
            ColMonto.DataPropertyName = "Monto_APagar";
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle2.Format = "N2";
            ColMonto.DefaultCellStyle = dataGridViewCellStyle2;
            ColMonto.HeaderText = "Monto Neto";
            ColMonto.Name = "ColMonto";
            ColMonto.ReadOnly = true;
            ColMonto.Width = 120;
            // 
            // pnBottom
            // 
            pnBottom.BackColor = System.Drawing.Color.FromArgb(240, 240, 240);
            pnBottom.Controls.Add(btnCerrar);
            pnBottom.Controls.Add(btnGenerar);
            pnBottom.Controls.Add(lblTotalMonto);
            pnBottom.Controls.Add(lblCantidadEmpleados);
            pnBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            pnBottom.Location = new System.Drawing.Point(0, 510);
            pnBottom.Name = "pnBottom";
            pnBottom.Size = new System.Drawing.Size(950, 50);
            pnBottom.TabIndex = 2;
            // 
            // btnCerrar
            // 
            btnCerrar.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            btnCerrar.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            btnCerrar.BackColor = System.Drawing.Color.Transparent;
            btnCerrar.BadgeText = "";
            btnCerrar.BorderColor = System.Drawing.Color.Transparent;
            btnCerrar.BorderRadius = 0;
            btnCerrar.BorderSize = 0;
            btnCerrar.Checked = false;
            btnCerrar.CheckedBackColor = System.Drawing.Color.Empty;
            btnCerrar.CheckedForeColor = System.Drawing.Color.Empty;
            btnCerrar.DescriptionColor = System.Drawing.Color.Empty;
            btnCerrar.DescriptionFont = new System.Drawing.Font("Segoe UI Variable Text", 8.5F);
            btnCerrar.DescriptionText = "";
            btnCerrar.EnableRipple = true;
            btnCerrar.EstiloBoton = DralaZo.Enums.VelreFenButtonStyle.Accent;
            btnCerrar.FiltroEstatico = null;
            btnCerrar.Font = new System.Drawing.Font("Segoe UI Variable Display", 10.5F, System.Drawing.FontStyle.Bold);
            btnCerrar.ForeColor = System.Drawing.Color.FromArgb(255, 255, 255);
            btnCerrar.IconAlignment = DralaZo.Controles.ButtonIconAlignment.Left;
            btnCerrar.IconChar = "ri-search-line";
            btnCerrar.IconColor = System.Drawing.Color.FromArgb(255, 255, 255);
            btnCerrar.IconSize = 16;
            btnCerrar.IsLoading = false;
            btnCerrar.IsToggle = false;
            btnCerrar.Location = new System.Drawing.Point(835, 8);
            btnCerrar.Name = "btnCerrar";
            btnCerrar.RippleColor = System.Drawing.Color.FromArgb(80, 255, 255, 255);
            btnCerrar.Size = new System.Drawing.Size(100, 34);
            btnCerrar.TabIndex = 3;
            btnCerrar.Text = "Cerrar";
            btnCerrar.TipoBoton = DralaZo.Enums.TbTipoBoton.Generico;
            btnCerrar.UseVisualStyleBackColor = true;
            btnCerrar.Click += btnCerrar_Click;
            // 
            // btnGenerar
            // 
            btnGenerar.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            btnGenerar.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            btnGenerar.BackColor = System.Drawing.Color.Transparent;
            btnGenerar.BadgeText = "";
            btnGenerar.BorderColor = System.Drawing.Color.Transparent;
            btnGenerar.BorderRadius = 0;
            btnGenerar.BorderSize = 0;
            btnGenerar.Checked = false;
            btnGenerar.CheckedBackColor = System.Drawing.Color.Empty;
            btnGenerar.CheckedForeColor = System.Drawing.Color.Empty;
            btnGenerar.DescriptionColor = System.Drawing.Color.Empty;
            btnGenerar.DescriptionFont = new System.Drawing.Font("Segoe UI", 8.5F);
            btnGenerar.DescriptionText = "";
            btnGenerar.EnableRipple = true;
            btnGenerar.EstiloBoton = DralaZo.Enums.VelreFenButtonStyle.Accent;
            btnGenerar.FiltroEstatico = null;
            btnGenerar.Font = new System.Drawing.Font("Segoe UI", 10F, System.Drawing.FontStyle.Bold);
            btnGenerar.ForeColor = System.Drawing.Color.FromArgb(255, 255, 255);
            btnGenerar.IconAlignment = DralaZo.Controles.ButtonIconAlignment.Left;
            btnGenerar.IconChar = "ri-search-line";
            btnGenerar.IconColor = System.Drawing.Color.FromArgb(255, 255, 255);
            btnGenerar.IconSize = 16;
            btnGenerar.IsLoading = false;
            btnGenerar.IsToggle = false;
            btnGenerar.Location = new System.Drawing.Point(632, 8);
            btnGenerar.Name = "btnGenerar";
            btnGenerar.RippleColor = System.Drawing.Color.FromArgb(80, 255, 255, 255);
            btnGenerar.Size = new System.Drawing.Size(193, 34);
            btnGenerar.TabIndex = 2;
            btnGenerar.Text = "Generar Archivo ACH";
            btnGenerar.TipoBoton = DralaZo.Enums.TbTipoBoton.Generico;
            btnGenerar.UseVisualStyleBackColor = true;
            btnGenerar.Click += btnGenerar_Click;
            // 
            // lblTotalMonto
            // 
            lblTotalMonto.AutoSize = true;
            lblTotalMonto.BackColor = System.Drawing.Color.Transparent;
            lblTotalMonto.CampoData = "";
            lblTotalMonto.DSData = null;
            lblTotalMonto.Font = new System.Drawing.Font("Segoe UI", 10F, System.Drawing.FontStyle.Bold);
            lblTotalMonto.ForeColor = System.Drawing.Color.DarkGreen;
            lblTotalMonto.Location = new System.Drawing.Point(220, 15);
            lblTotalMonto.Name = "lblTotalMonto";
            lblTotalMonto.NombreTabla = "";
            lblTotalMonto.Size = new System.Drawing.Size(237, 19);
            lblTotalMonto.TabIndex = 1;
            lblTotalMonto.Text = "Monto Total a Dispersar: RD$ 0.00";
            lblTotalMonto.ValorPorDefecto = "";
            // 
            // lblCantidadEmpleados
            // 
            lblCantidadEmpleados.AutoSize = true;
            lblCantidadEmpleados.BackColor = System.Drawing.Color.Transparent;
            lblCantidadEmpleados.CampoData = "";
            lblCantidadEmpleados.DSData = null;
            lblCantidadEmpleados.Font = new System.Drawing.Font("Segoe UI", 10F, System.Drawing.FontStyle.Bold);
            lblCantidadEmpleados.ForeColor = System.Drawing.Color.FromArgb(15, 25, 40);
            lblCantidadEmpleados.Location = new System.Drawing.Point(15, 15);
            lblCantidadEmpleados.Name = "lblCantidadEmpleados";
            lblCantidadEmpleados.NombreTabla = "";
            lblCantidadEmpleados.Size = new System.Drawing.Size(125, 19);
            lblCantidadEmpleados.TabIndex = 0;
            lblCantidadEmpleados.Text = "Colaboradores: 0";
            lblCantidadEmpleados.ValorPorDefecto = "";
            // 
            // FormNominaDispersionACH
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(7F, 17F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            ClientSize = new System.Drawing.Size(950, 560);
            Controls.Add(dtgDetalles);
            Controls.Add(pnBottom);
            Controls.Add(gbParametros);
            Font = new System.Drawing.Font("Segoe UI Variable Text", 9.75F);
            ForeColor = System.Drawing.Color.FromArgb(15, 25, 40);
            Name = "FormNominaDispersionACH";
            Text = "DISPERSIÓN BANCARIA (ARCHIVO ACH NÓMINA)";
            Load += FormNominaDispersionACH_Load;
            gbParametros.ResumeLayout(false);
            gbParametros.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)txtRutaArchivo).EndInit();
            ((System.ComponentModel.ISupportInitialize)txtRNCEmpresa).EndInit();
            ((System.ComponentModel.ISupportInitialize)txtCuentaDebitoEmpresa).EndInit();
            ((System.ComponentModel.ISupportInitialize)cboBanco).EndInit();
            ((System.ComponentModel.ISupportInitialize)cboNomina).EndInit();
            ((System.ComponentModel.ISupportInitialize)dtgDetalles).EndInit();
            pnBottom.ResumeLayout(false);
            pnBottom.PerformLayout();
            ResumeLayout(false);
        }

        /// <summary>
        /// components is never assigned in this class, so the branch is skipped and the child
        /// controls are disposed by base.Dispose.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// These control fields are assigned only in InitializeComponent, so nothing may touch them
        /// before the constructor has called it.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private GroupBox gbParametros;
        private VelreFenCombobox cboNomina;
        private VelreFenTextBox txtRNCEmpresa;
        private VelreFenTextBox txtCuentaDebitoEmpresa;
        private VelreFenCombobox cboBanco;
        private VelreFenButton btnExaminar;
        private VelreFenTextBox txtRutaArchivo;
        private DataGridView dtgDetalles;
        private Panel pnBottom;
        private VelreFenLabel label1;
        private VelreFenLabel label2;
        private VelreFenLabel label3;
        private VelreFenLabel label4;
        private VelreFenLabel label5;
        private VelreFenButton btnGenerar;
        private VelreFenButton btnCerrar;
        private VelreFenLabel lblCantidadEmpleados;
        private VelreFenLabel lblTotalMonto;

        /// <summary>
        /// Each column binds by DataPropertyName to a detail-table column. Renaming a column in the
        /// detail query leaves the matching grid column blank without raising an error.
        /// </summary>
        private System.Windows.Forms.DataGridViewTextBoxColumn ColId;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColCedula;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColNombre;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColFormaPago;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColTipoCuenta;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColNoCuenta;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColMonto;

    }
}
