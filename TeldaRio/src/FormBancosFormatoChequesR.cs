/*
 * Lets an operator set the printed position of each cheque field for one bank account record and
 * watch a scaled mock cheque follow the changes as they type. The form inherits its load and save
 * cycle from ERPFormRegistro, and InitializeComponent binds each text box to a column of DSDatos
 * through CampoData. Each position or limit box raises TextChanged into ActualizarVistaPrevia.
 * That method reads the text with ParseMm, converts it with MmToPxX or MmToPxY, and moves the
 * matching label inside pnlCheque. OnLoad and GetData rerun the same refresh after data arrives.
 */
using DralaZo.Controles;
using DralaZo.Enums;
using DralaZo.Forms;
using DralaZo.Temas;
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Globalization;

namespace TeldaRio
{
    /// <summary>
    /// Edits the cheque print layout of one bank account row, keyed by Cuenta_Id. Every position is
    /// stored in millimetres from the top-left corner of the physical cheque, and the preview panel
    /// turns those values into screen pixels.
    /// </summary>
    public class FormBancosFormatoChequesR : ERPFormRegistro
    {
        /// <summary>
        /// The pixels-per-millimetre factors are used only by the preview; the stored values stay
        /// in millimetres.
        /// </summary>
        private const float SCALE_X = 2.4f;
        private const float SCALE_Y = 3.0f;

        private System.ComponentModel.IContainer components;
        private Panel pnlHeader;
        private VelreFenLabel label1;
        /// <summary>
        /// The three header boxes show the account's Cuenta_Id, Numero and Nombre columns. They are
        /// disabled and marked not editable, so they only display which account is being
        /// configured.
        /// </summary>
        private VelreFenTextBox txtCuentaId;
        private VelreFenLabel label2;
        private VelreFenTextBox txtNumeroCuenta;
        private VelreFenLabel label3;
        private VelreFenTextBox txtDescripcionCuenta;
        private Panel pnlConfiguracion;
        private GroupBox gbFecha;
        private VelreFenLabel label8;
        /// <summary>
        /// Position boxes hold millimetres as text and are bound to columns such as Dias_PosX and
        /// Fecha_PosY. The designer starts each at "0", which the preview treats as unset.
        /// </summary>
        private VelreFenTextBox txtDiasPosX;
        private VelreFenLabel label9;
        private VelreFenTextBox txtMesPosX;
        private VelreFenLabel label10;
        private VelreFenTextBox txtAnioPosX;
        private VelreFenLabel label7;
        private VelreFenTextBox txtFechaPosY;
        private GroupBox gbBeneficiario;
        private VelreFenLabel label12;
        private VelreFenTextBox txtNombrePosX;
        private VelreFenLabel label11;
        private VelreFenTextBox txtNombrePosY;
        private VelreFenLabel label13;
        /// <summary>
        /// This box and txtMontoLetraMaxCar hold character counts, not millimetres. They only
        /// shorten the sample text in the preview and never move a label.
        /// </summary>
        private VelreFenTextBox txtNombreMaxCar;
        private GroupBox gbMontoNum;
        private VelreFenLabel label15;
        private VelreFenTextBox txtMontoPosX;
        private VelreFenLabel label16;
        private VelreFenTextBox txtMontoPosY;
        private GroupBox gbMontoLetras;
        private VelreFenLabel label14;
        private VelreFenTextBox txtMontoLetraPosX;
        private VelreFenLabel label17;
        private VelreFenTextBox txtMontoLetraPosY;
        private VelreFenLabel label18;
        private VelreFenTextBox txtMontoLetraMaxCar;
        private GroupBox gbColetilla;
        private VelreFenLabel label5;
        private VelreFenTextBox txtColetillaPosX;
        private VelreFenLabel label6;
        private VelreFenTextBox txtColetillaPosY;
        private GroupBox gbPreview;
        /// <summary>
        /// Parent of every preview label, so label Locations are pixels from its top-left corner.
        /// Its 408 by 240 size also sets the clamping limits in MmToPxX and MmToPxY.
        /// </summary>
        private Panel pnlCheque;
        /// <summary>
        /// Written by two paths: the lambda on txtDescripcionCuenta and the end of
        /// ActualizarVistaPrevia, which overwrites it only when the account name is not blank.
        /// </summary>
        private Label lblBancoSimulado;
        /// <summary>
        /// The lblStatic labels and lblBandaMagnetica keep their designer positions. Only the
        /// lblPreview labels are moved by the refresh.
        /// </summary>
        private Label lblStaticPaguese;
        private Label lblStaticMontoSigno;
        private Label lblStaticSumaDe;
        private Label lblStaticFirma;
        private Label lblBandaMagnetica;
        private Label lblPreviewDia;
        private Label lblPreviewMes;
        private Label lblPreviewAnio;
        private Label lblPreviewBeneficiario;
        private Label lblPreviewMontoNum;
        private Label lblPreviewMontoLetras;
        private Label lblPreviewColetilla;
        private Label lblInfoPreview;

        public FormBancosFormatoChequesR()
        {
            // Must run before SuscribirEventosPreview, because the handlers attach to text boxes
            // created here. The designer's "0" Text values are therefore set before any handler
            // exists and trigger no refresh.
            InitializeComponent();

            // Suscribir eventos para actualizar la vista previa en tiempo real
            SuscribirEventosPreview();

            // Estilizar la ventana dinámicamente
            this.ApplyThemeStyles();
        }

        /// <summary>
        /// Refreshes after base loading so the first view reflects bound data even when no
        /// TextChanged event fires.
        /// </summary>
        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            ActualizarVistaPrevia();
        }

        /// <summary>
        /// Puts focus on the first editable position field each time the form is activated, since
        /// the header account fields are disabled.
        /// </summary>
        private void FormBancosFormatoChequesR_Activated(object sender, EventArgs e)
        {
            txtDiasPosX.Focus();
        }

        /// <summary>
        /// Refreshes the preview only after the base load succeeds, so the labels follow the
        /// freshly bound positions and not stale ones.
        /// </summary>
        public override bool GetData()
        {
            bool resultado = base.GetData();
            if (resultado)
            {
                ActualizarVistaPrevia();
            }
            return resultado;
        }

        /// <summary>
        /// Every control is null-checked because this can run through the base class before this
        /// form's fields are assigned.
        /// </summary>
        protected override void ApplyThemeStyles()
        {
            // The base styles run first, so every assignment below overrides whatever the base
            // class set for the same control.
            base.ApplyThemeStyles();

            this.BackColor = ThemeManager.Background;
            this.ForeColor = ThemeManager.TextPrimary;

            if (pnlHeader != null) pnlHeader.BackColor = Color.Transparent;
            if (pnlConfiguracion != null) pnlConfiguracion.BackColor = Color.Transparent;

            // Estilizar textboxes de cuentas
            if (txtCuentaId != null)
            {
                txtCuentaId.BackColor = ThemeManager.SurfaceSecondary;
                txtCuentaId.ForeColor = ThemeManager.TextPrimary;
            }
            if (txtNumeroCuenta != null)
            {
                txtNumeroCuenta.BackColor = ThemeManager.SurfaceSecondary;
                txtNumeroCuenta.ForeColor = ThemeManager.TextPrimary;
            }
            if (txtDescripcionCuenta != null)
            {
                txtDescripcionCuenta.BackColor = ColorTokens.SurfaceSecondary;
                txtDescripcionCuenta.ForeColor = ColorTokens.TextPrimary;
            }

            // Agrupadores (GroupBox) Premium
            Action<GroupBox> styleGroup = (gb) =>
            {
                if (gb != null)
                {
                    gb.BackColor = Color.Transparent;
                    gb.ForeColor = ColorTokens.TextPrimary;
                    gb.Font = new Font("Segoe UI", 10F, FontStyle.Bold);
                }
            };

            // Covers all six group boxes, the preview frame included, so their titles share one
            // bold 10 pt face and a transparent background whatever the base theme set.
            styleGroup(gbFecha);
            styleGroup(gbBeneficiario);
            styleGroup(gbMontoNum);
            styleGroup(gbMontoLetras);
            styleGroup(gbColetilla);
            styleGroup(gbPreview);

            // Panel del cheque simulado
            if (pnlCheque != null)
            {
                pnlCheque.BackColor = ColorTokens.SurfaceElevated;
            }

            // Fixed parts of the mock cheque and the help text get the secondary colour. The
            // movable preview labels below get distinct colours so each positioned field can be
            // told apart.
            Color colorSubTitulos = ColorTokens.TextSecondary;
            if (lblBancoSimulado != null) lblBancoSimulado.ForeColor = colorSubTitulos;
            if (lblStaticPaguese != null) lblStaticPaguese.ForeColor = colorSubTitulos;
            if (lblStaticMontoSigno != null) lblStaticMontoSigno.ForeColor = colorSubTitulos;
            if (lblStaticSumaDe != null) lblStaticSumaDe.ForeColor = colorSubTitulos;
            if (lblStaticFirma != null) lblStaticFirma.ForeColor = colorSubTitulos;
            if (lblBandaMagnetica != null) lblBandaMagnetica.ForeColor = colorSubTitulos;
            if (lblInfoPreview != null) lblInfoPreview.ForeColor = colorSubTitulos;

            if (lblPreviewDia != null) lblPreviewDia.ForeColor = ColorTokens.TextPrimary;
            if (lblPreviewMes != null) lblPreviewMes.ForeColor = ColorTokens.TextPrimary;
            if (lblPreviewAnio != null) lblPreviewAnio.ForeColor = ColorTokens.TextPrimary;
            if (lblPreviewBeneficiario != null) lblPreviewBeneficiario.ForeColor = ColorTokens.Primary;
            if (lblPreviewMontoNum != null) lblPreviewMontoNum.ForeColor = ColorTokens.Success;
            if (lblPreviewMontoLetras != null) lblPreviewMontoLetras.ForeColor = ColorTokens.Primary;
            if (lblPreviewColetilla != null) lblPreviewColetilla.ForeColor = ColorTokens.Danger;
        }

        /// <summary>
        /// Every position and limit box redraws the whole preview on each keystroke. The bank label
        /// gets its own handler so it also falls back to the placeholder text when the account name
        /// is cleared.
        /// </summary>
        private void SuscribirEventosPreview()
        {
            // Fourteen boxes share one handler. Of the header boxes only the account name is
            // subscribed, and its lambda touches just the bank label.
            txtDiasPosX.TextChanged += ControlPos_TextChanged;
            txtMesPosX.TextChanged += ControlPos_TextChanged;
            txtAnioPosX.TextChanged += ControlPos_TextChanged;
            txtFechaPosY.TextChanged += ControlPos_TextChanged;

            txtNombrePosX.TextChanged += ControlPos_TextChanged;
            txtNombrePosY.TextChanged += ControlPos_TextChanged;
            txtNombreMaxCar.TextChanged += ControlPos_TextChanged;

            txtMontoPosX.TextChanged += ControlPos_TextChanged;
            txtMontoPosY.TextChanged += ControlPos_TextChanged;

            txtMontoLetraPosX.TextChanged += ControlPos_TextChanged;
            txtMontoLetraPosY.TextChanged += ControlPos_TextChanged;
            txtMontoLetraMaxCar.TextChanged += ControlPos_TextChanged;

            txtColetillaPosX.TextChanged += ControlPos_TextChanged;
            txtColetillaPosY.TextChanged += ControlPos_TextChanged;

            txtDescripcionCuenta.TextChanged += (s, e) =>
            {
                if (lblBancoSimulado != null)
                {
                    // The blank-case text matches the designer text of lblBancoSimulado, so
                    // clearing the name restores what the panel showed before any account was
                    // loaded.
                    lblBancoSimulado.Text = string.IsNullOrWhiteSpace(txtDescripcionCuenta.Text)
                        ? "BANCO DE RESERVAS - CUENTA CTE"
                        : txtDescripcionCuenta.Text.Trim().ToUpper();
                }
            };
        }

        /// <summary>
        /// Ignores the sender, so any of the fourteen boxes triggers the same full redraw. A new
        /// position box needs only a subscription and a block in ActualizarVistaPrevia.
        /// </summary>
        private void ControlPos_TextChanged(object? sender, EventArgs e)
        {
            ActualizarVistaPrevia();
        }

        private void ActualizarVistaPrevia()
        {
            // The preview can be asked to refresh through TextChanged before or during
            // construction, so it is skipped until the cheque panel exists.
            if (pnlCheque == null) return;

            // One try covers every section, so an exception in any of them skips the remaining
            // sections for that refresh. Labels already moved keep their new positions, and the
            // next keystroke starts again from the top.
            try
            {
                // --- FECHA ---
                // Day, month and year share this single Y position, so only their X values are set
                // separately.
                int y_fecha = MmToPxY(ParseMm(txtFechaPosY.Text), 20);

                // Example: a Día Pos X of 112.5 gives 112.5 × 2.4 = 270 px, the same as the
                // default. A value of 0, or text such as "abc", falls back to 270 directly.
                int x_dia = MmToPxX(ParseMm(txtDiasPosX.Text), 270);
                int x_mes = MmToPxX(ParseMm(txtMesPosX.Text), 310);
                int x_anio = MmToPxX(ParseMm(txtAnioPosX.Text), 350);

                if (lblPreviewDia != null) lblPreviewDia.Location = new Point(x_dia, y_fecha);
                if (lblPreviewMes != null) lblPreviewMes.Location = new Point(x_mes, y_fecha);
                if (lblPreviewAnio != null) lblPreviewAnio.Location = new Point(x_anio, y_fecha);

                // --- BENEFICIARIO ---
                int x_nombre = MmToPxX(ParseMm(txtNombrePosX.Text), 12);
                // Example: a Pos Y of 20 mm gives 60 px. Anything above about 73.3 mm is pinned by
                // MmToPxY at 220.
                int y_nombre = MmToPxY(ParseMm(txtNombrePosY.Text), 70);

                if (lblPreviewBeneficiario != null)
                {
                    lblPreviewBeneficiario.Location = new Point(x_nombre, y_nombre);
                    // The character limit goes through the float parser and is then truncated, so
                    // "10.9" means 10. Zero or a negative value shows the full sample text
                    // untruncated.
                    int maxNombre = (int)ParseMm(txtNombreMaxCar.Text);
                    // The sample is 17 characters long, so any limit of 17 or more shows it whole.
                    string fullNombre = "JUAN PÉREZ GARCÍA";
                    // The sample name is cut only when it is longer than the limit. A limit of 5
                    // shows "JUAN ", so the operator can see how much of a name fits.
                    if (maxNombre > 0 && fullNombre.Length > maxNombre)
                    {
                        lblPreviewBeneficiario.Text = fullNombre.Substring(0, maxNombre);
                    }
                    else
                    {
                        lblPreviewBeneficiario.Text = fullNombre;
                    }
                }

                // --- MONTO NUMÉRICO ---
                int x_monto = MmToPxX(ParseMm(txtMontoPosX.Text), 295);
                // Example: a Pos X of 120 mm gives 288 px, and a Pos Y of 15 mm gives 45 px.
                int y_monto = MmToPxY(ParseMm(txtMontoPosY.Text), 52);

                if (lblPreviewMontoNum != null)
                {
                    lblPreviewMontoNum.Location = new Point(x_monto, y_monto);
                }

                // --- MONTO LETRAS ---
                int x_letra = MmToPxX(ParseMm(txtMontoLetraPosX.Text), 12);
                // Example: a Pos Y of 100 mm would be 300 px, past the 220 px limit, so the label
                // is pinned at y = 220.
                int y_letra = MmToPxY(ParseMm(txtMontoLetraPosY.Text), 115);

                if (lblPreviewMontoLetras != null)
                {
                    lblPreviewMontoLetras.Location = new Point(x_letra, y_letra);

                    int maxLetra = (int)ParseMm(txtMontoLetraMaxCar.Text);
                    // A limit of 26 cuts this to "CIENTO CINCUENTA MIL PESOS". The label is not
                    // AutoSize but fixed at 370 by 30 px, so long text wraps or is clipped inside
                    // that box instead of growing it.
                    string fullLetras = "CIENTO CINCUENTA MIL PESOS CON 00/100 M.N.-----------------";
                    // Same rule for the amount in words. The sample is padded with dashes so a
                    // generous limit still shows how far the fill line reaches.
                    if (maxLetra > 0 && fullLetras.Length > maxLetra)
                    {
                        lblPreviewMontoLetras.Text = fullLetras.Substring(0, maxLetra);
                    }
                    else
                    {
                        lblPreviewMontoLetras.Text = fullLetras;
                    }
                }

                // --- COLETILLA ---
                int x_coleti = MmToPxX(ParseMm(txtColetillaPosX.Text), 12);
                // Example: 40 mm gives 120 px, and about 53.3 mm lands on the 160 px default.
                int y_coleti = MmToPxY(ParseMm(txtColetillaPosY.Text), 160);

                if (lblPreviewColetilla != null)
                {
                    lblPreviewColetilla.Location = new Point(x_coleti, y_coleti);
                }

                // Actualizar el nombre de la cuenta en tiempo real en la vista previa
                if (lblBancoSimulado != null && txtDescripcionCuenta != null && !string.IsNullOrWhiteSpace(txtDescripcionCuenta.Text))
                {
                    // The refresh also runs from OnLoad and GetData, so the bank label picks up a
                    // newly bound name even without a TextChanged from that box. A blank name here
                    // leaves the label unchanged.
                    lblBancoSimulado.Text = txtDescripcionCuenta.Text.Trim().ToUpper();
                }
            }
            catch
            {
                // Ignorar excepciones de parseo de valores no numéricos durante el tipeo
            }
        }

        /// <summary>
        /// Empty or unreadable text becomes 0, which the MmToPx methods treat as "use the default
        /// position". Invariant culture is tried first so "12.5" reads as 12.5 whatever the machine
        /// culture is; the current culture is the fallback, so "12,5" also works where the comma is
        /// the decimal separator.
        /// </summary>
        private static float ParseMm(string text)
        {
            if (string.IsNullOrWhiteSpace(text)) return 0f;
            // NumberStyles.Float allows a sign, a decimal point and an exponent but no group
            // separator. Under the invariant culture "12,5" therefore fails and moves on to the
            // next attempt.
            if (float.TryParse(text.Trim(), NumberStyles.Float, CultureInfo.InvariantCulture, out float val))
            {
                return val;
            }
            // This overload uses the current culture with Float plus AllowThousands, so on a
            // machine with a comma decimal separator "12,5" returns 12.5.
            if (float.TryParse(text.Trim(), out val))
            {
                return val;
            }
            // Text that fails both attempts, such as "12mm", returns 0, and the label goes back to
            // its default position.
            return 0f;
        }

        /// <summary>
        /// Maps a horizontal millimetre value to preview pixels at 2.4 px per mm, so 100 mm lands
        /// at x = 240. Zero, negative or unparsable input returns defaultIfZero, which is the
        /// designer position of that preview label, so an unset field leaves the label where the
        /// layout put it.
        /// </summary>
        private int MmToPxX(float mm, int defaultIfZero)
        {
            if (mm <= 0) return defaultIfZero;
            // Example: 12.3 mm gives 29.52 px, which rounds to 30.
            int px = (int)Math.Round(mm * SCALE_X);
            // Limitar dentro del cheque
            if (px < 0) px = 0;
            // Keeps at least 30 px of the label visible at the right edge. With the 408 px wide
            // cheque panel, anything past 378 px (about 157.5 mm) is pinned at 378.
            if (pnlCheque != null && px > pnlCheque.Width - 30) px = pnlCheque.Width - 30;
            return px;
        }

        /// <summary>
        /// Vertical counterpart at 3.0 px per mm, so 50 mm lands at y = 150. The two scales differ,
        /// so the preview is stretched compared with real paper and shows relative placement, not
        /// true proportions.
        /// </summary>
        private int MmToPxY(float mm, int defaultIfZero)
        {
            if (mm <= 0) return defaultIfZero;
            // Math.Round sends halves to the even neighbour: 3.5 mm gives exactly 10.5 px, which
            // becomes 10, while 2.5 mm gives 7.5 and becomes 8.
            int px = (int)Math.Round(mm * SCALE_Y);
            // Limitar dentro del cheque
            if (px < 0) px = 0;
            // Keeps 20 px of the label inside the bottom edge. With the 240 px tall panel,
            // anything past 220 px (about 73.3 mm) is pinned at 220.
            if (pnlCheque != null && px > pnlCheque.Height - 20) px = pnlCheque.Height - 20;
            return px;
        }

        protected override void Dispose(bool disposing)
        {
            // The component container is released only on an explicit dispose. base.Dispose then
            // releases the form and its child controls.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the controls, then configures inherited members such as pnBotones, the buttons
        /// and lblNombreUsuario before this form's own controls. Each text box is bound by pointing
        /// DSData at DSDatos and CampoData at a column name. The form sets TablaEncabezado and
        /// NombreCampoID to the table and key column. Layout and ISupportInitialize are suspended
        /// at the start and resumed at the end, so the many property assignments apply as one
        /// batch.
        /// </summary>
        private void InitializeComponent()
        {
            pnlHeader = new Panel();
            label1 = new VelreFenLabel();
            txtCuentaId = new VelreFenTextBox();
            label2 = new VelreFenLabel();
            txtNumeroCuenta = new VelreFenTextBox();
            label3 = new VelreFenLabel();
            txtDescripcionCuenta = new VelreFenTextBox();
            pnlConfiguracion = new Panel();
            gbFecha = new GroupBox();
            label8 = new VelreFenLabel();
            txtDiasPosX = new VelreFenTextBox();
            label9 = new VelreFenLabel();
            txtMesPosX = new VelreFenTextBox();
            label10 = new VelreFenLabel();
            txtAnioPosX = new VelreFenTextBox();
            label7 = new VelreFenLabel();
            txtFechaPosY = new VelreFenTextBox();
            gbBeneficiario = new GroupBox();
            label12 = new VelreFenLabel();
            txtNombrePosX = new VelreFenTextBox();
            label11 = new VelreFenLabel();
            txtNombrePosY = new VelreFenTextBox();
            label13 = new VelreFenLabel();
            txtNombreMaxCar = new VelreFenTextBox();
            gbMontoNum = new GroupBox();
            label15 = new VelreFenLabel();
            txtMontoPosX = new VelreFenTextBox();
            label16 = new VelreFenLabel();
            txtMontoPosY = new VelreFenTextBox();
            gbMontoLetras = new GroupBox();
            label14 = new VelreFenLabel();
            txtMontoLetraPosX = new VelreFenTextBox();
            label17 = new VelreFenLabel();
            txtMontoLetraPosY = new VelreFenTextBox();
            label18 = new VelreFenLabel();
            txtMontoLetraMaxCar = new VelreFenTextBox();
            gbColetilla = new GroupBox();
            label5 = new VelreFenLabel();
            txtColetillaPosX = new VelreFenTextBox();
            label6 = new VelreFenLabel();
            txtColetillaPosY = new VelreFenTextBox();
            gbPreview = new GroupBox();
            pnlCheque = new Panel();
            lblBancoSimulado = new Label();
            lblStaticPaguese = new Label();
            lblStaticMontoSigno = new Label();
            lblStaticSumaDe = new Label();
            lblStaticFirma = new Label();
            lblBandaMagnetica = new Label();
            lblPreviewDia = new Label();
            lblPreviewMes = new Label();
            lblPreviewAnio = new Label();
            lblPreviewBeneficiario = new Label();
            lblPreviewMontoNum = new Label();
            lblPreviewMontoLetras = new Label();
            lblPreviewColetilla = new Label();
            lblInfoPreview = new Label();
            pnBotones.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)DSDatos).BeginInit();
            ((System.ComponentModel.ISupportInitialize)MyErrorProvider).BeginInit();
            pnlHeader.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)txtCuentaId).BeginInit();
            ((System.ComponentModel.ISupportInitialize)txtNumeroCuenta).BeginInit();
            ((System.ComponentModel.ISupportInitialize)txtDescripcionCuenta).BeginInit();
            pnlConfiguracion.SuspendLayout();
            gbFecha.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)txtDiasPosX).BeginInit();
            ((System.ComponentModel.ISupportInitialize)txtMesPosX).BeginInit();
            ((System.ComponentModel.ISupportInitialize)txtAnioPosX).BeginInit();
            ((System.ComponentModel.ISupportInitialize)txtFechaPosY).BeginInit();
            gbBeneficiario.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)txtNombrePosX).BeginInit();
            ((System.ComponentModel.ISupportInitialize)txtNombrePosY).BeginInit();
            ((System.ComponentModel.ISupportInitialize)txtNombreMaxCar).BeginInit();
            gbMontoNum.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)txtMontoPosX).BeginInit();
            ((System.ComponentModel.ISupportInitialize)txtMontoPosY).BeginInit();
            gbMontoLetras.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)txtMontoLetraPosX).BeginInit();
            ((System.ComponentModel.ISupportInitialize)txtMontoLetraPosY).BeginInit();
            ((System.ComponentModel.ISupportInitialize)txtMontoLetraMaxCar).BeginInit();
            gbColetilla.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)txtColetillaPosX).BeginInit();
            ((System.ComponentModel.ISupportInitialize)txtColetillaPosY).BeginInit();
            gbPreview.SuspendLayout();
            pnlCheque.SuspendLayout();
            SuspendLayout();
            // 
            // pnBotones
            // 
            pnBotones.Dock = DockStyle.Bottom;
            pnBotones.Location = new Point(0, 496);
            pnBotones.Margin = new Padding(0);
            pnBotones.Size = new Size(960, 54);
            // 
            // btnGrabar
            // 
            btnGrabar.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            btnGrabar.EstiloBoton = VelreFenButtonStyle.Primary;
            btnGrabar.Location = new Point(700, 9);
            btnGrabar.Margin = new Padding(4);
            btnGrabar.MinimumSize = new Size(110, 36);
            btnGrabar.Size = new Size(115, 36);
            // 
            // btnCancelar
            // 
            btnCancelar.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            btnCancelar.EstiloBoton = VelreFenButtonStyle.Secondary;
            btnCancelar.Location = new Point(825, 9);
            btnCancelar.Margin = new Padding(4);
            btnCancelar.MinimumSize = new Size(110, 36);
            btnCancelar.Size = new Size(115, 36);
            // 
            // btnAnterior
            // 
            btnAnterior.Location = new Point(590, 9);
            btnAnterior.Margin = new Padding(4);
            btnAnterior.MinimumSize = new Size(45, 36);
            btnAnterior.Size = new Size(45, 36);
            btnAnterior.Visible = false;
            // 
            // btnSiguientePage
            // 
            btnSiguientePage.Location = new Point(640, 9);
            btnSiguientePage.Margin = new Padding(4);
            btnSiguientePage.MinimumSize = new Size(45, 36);
            btnSiguientePage.Size = new Size(45, 36);
            btnSiguientePage.Visible = false;
            // 
            // lblNombreUsuario
            // 
            lblNombreUsuario.BackColor = Color.Transparent;
            lblNombreUsuario.Dock = DockStyle.None;
            lblNombreUsuario.Font = new Font("Segoe UI Variable Text", 9.75F, FontStyle.Bold);
            lblNombreUsuario.Location = new Point(20, 15);
            lblNombreUsuario.Size = new Size(320, 24);
            lblNombreUsuario.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // pnlHeader
            // 
            pnlHeader.Controls.Add(txtDescripcionCuenta);
            pnlHeader.Controls.Add(label3);
            pnlHeader.Controls.Add(txtNumeroCuenta);
            pnlHeader.Controls.Add(label2);
            pnlHeader.Controls.Add(txtCuentaId);
            pnlHeader.Controls.Add(label1);
            pnlHeader.Dock = DockStyle.Top;
            pnlHeader.Location = new Point(0, 0);
            pnlHeader.Name = "pnlHeader";
            pnlHeader.Size = new Size(960, 48);
            pnlHeader.TabIndex = 0;
            // 
            // label1
            // 
            label1.AutoSize = true;
            label1.BackColor = Color.Transparent;
            label1.Font = new Font("Segoe UI Variable Text", 9.75F);
            label1.Location = new Point(15, 15);
            label1.Name = "label1";
            label1.Size = new Size(53, 17);
            label1.TabIndex = 0;
            label1.Text = "Código:";
            // 
            // txtCuentaId
            // 
            txtCuentaId.autoSenTab = true;
            txtCuentaId.BorderStyle = BorderStyle.FixedSingle;
            txtCuentaId.CampoData = "Cuenta_Id";
            txtCuentaId.CharacterCasing = CharacterCasing.Upper;
            txtCuentaId.DSData = DSDatos;
            txtCuentaId.Enabled = false;
            txtCuentaId.EsEditable = false;
            txtCuentaId.Font = new Font("Segoe UI Variable Text", 9.75F, FontStyle.Bold);
            txtCuentaId.Location = new Point(72, 11);
            txtCuentaId.Name = "txtCuentaId";
            txtCuentaId.Size = new Size(75, 25);
            txtCuentaId.TabIndex = 1;
            // 
            // label2
            // 
            label2.AutoSize = true;
            label2.BackColor = Color.Transparent;
            label2.Font = new Font("Segoe UI Variable Text", 9.75F);
            label2.Location = new Point(160, 15);
            label2.Name = "label2";
            label2.Size = new Size(102, 17);
            label2.TabIndex = 2;
            label2.Text = "Número Cuenta:";
            // 
            // txtNumeroCuenta
            // 
            txtNumeroCuenta.autoSenTab = true;
            txtNumeroCuenta.BorderStyle = BorderStyle.FixedSingle;
            txtNumeroCuenta.CampoData = "Numero";
            txtNumeroCuenta.CharacterCasing = CharacterCasing.Upper;
            txtNumeroCuenta.DSData = DSDatos;
            txtNumeroCuenta.Enabled = false;
            txtNumeroCuenta.EsEditable = false;
            txtNumeroCuenta.Font = new Font("Segoe UI Variable Text", 9.75F, FontStyle.Bold);
            txtNumeroCuenta.Location = new Point(268, 11);
            txtNumeroCuenta.Name = "txtNumeroCuenta";
            txtNumeroCuenta.Size = new Size(185, 25);
            txtNumeroCuenta.TabIndex = 3;
            // 
            // label3
            // 
            label3.AutoSize = true;
            label3.BackColor = Color.Transparent;
            label3.Font = new Font("Segoe UI Variable Text", 9.75F);
            label3.Location = new Point(465, 15);
            label3.Name = "label3";
            label3.Size = new Size(128, 17);
            label3.TabIndex = 4;
            label3.Text = "Nombre de Cuenta:";
            // 
            // txtDescripcionCuenta
            // 
            txtDescripcionCuenta.autoSenTab = true;
            txtDescripcionCuenta.BorderStyle = BorderStyle.FixedSingle;
            txtDescripcionCuenta.CampoData = "Nombre";
            txtDescripcionCuenta.CharacterCasing = CharacterCasing.Upper;
            txtDescripcionCuenta.DSData = DSDatos;
            txtDescripcionCuenta.Enabled = false;
            txtDescripcionCuenta.EsEditable = false;
            txtDescripcionCuenta.Font = new Font("Segoe UI Variable Text", 9.75F);
            txtDescripcionCuenta.Location = new Point(600, 11);
            txtDescripcionCuenta.Name = "txtDescripcionCuenta";
            txtDescripcionCuenta.Size = new Size(345, 25);
            txtDescripcionCuenta.TabIndex = 5;
            // 
            // pnlConfiguracion
            // 
            pnlConfiguracion.Controls.Add(gbColetilla);
            pnlConfiguracion.Controls.Add(gbMontoLetras);
            pnlConfiguracion.Controls.Add(gbMontoNum);
            pnlConfiguracion.Controls.Add(gbBeneficiario);
            pnlConfiguracion.Controls.Add(gbFecha);
            pnlConfiguracion.Location = new Point(12, 54);
            pnlConfiguracion.Name = "pnlConfiguracion";
            pnlConfiguracion.Size = new Size(490, 436);
            pnlConfiguracion.TabIndex = 1;
            // 
            // gbFecha
            // 
            gbFecha.Controls.Add(txtFechaPosY);
            gbFecha.Controls.Add(label7);
            gbFecha.Controls.Add(txtAnioPosX);
            gbFecha.Controls.Add(label10);
            gbFecha.Controls.Add(txtMesPosX);
            gbFecha.Controls.Add(label9);
            gbFecha.Controls.Add(txtDiasPosX);
            gbFecha.Controls.Add(label8);
            gbFecha.Font = new Font("Segoe UI", 10F, FontStyle.Bold);
            gbFecha.Location = new Point(0, 0);
            gbFecha.Name = "gbFecha";
            gbFecha.Padding = new Padding(12, 8, 12, 8);
            gbFecha.Size = new Size(490, 80);
            gbFecha.TabIndex = 0;
            gbFecha.TabStop = false;
            gbFecha.Text = "Fecha de Emisión (Milímetros)";
            // 
            // label8
            // 
            label8.AutoSize = true;
            label8.Font = new Font("Segoe UI Variable Text", 9F);
            label8.Location = new Point(12, 24);
            label8.Name = "label8";
            label8.Size = new Size(65, 15);
            label8.TabIndex = 0;
            label8.Text = "Día Pos X:";
            // 
            // txtDiasPosX
            // 
            txtDiasPosX.autoSenTab = true;
            txtDiasPosX.BorderStyle = BorderStyle.FixedSingle;
            txtDiasPosX.CampoData = "Dias_PosX";
            txtDiasPosX.CharacterCasing = CharacterCasing.Upper;
            txtDiasPosX.DSData = DSDatos;
            txtDiasPosX.EsEditable = true;
            txtDiasPosX.Font = new Font("Segoe UI Variable Text", 9.75F);
            txtDiasPosX.Location = new Point(82, 20);
            txtDiasPosX.Name = "txtDiasPosX";
            txtDiasPosX.Size = new Size(60, 25);
            txtDiasPosX.TabIndex = 1;
            txtDiasPosX.Text = "0";
            txtDiasPosX.TextAlign = HorizontalAlignment.Right;
            // 
            // label9
            // 
            label9.AutoSize = true;
            label9.Font = new Font("Segoe UI Variable Text", 9F);
            label9.Location = new Point(165, 24);
            label9.Name = "label9";
            label9.Size = new Size(68, 15);
            label9.TabIndex = 2;
            label9.Text = "Mes Pos X:";
            // 
            // txtMesPosX
            // 
            txtMesPosX.autoSenTab = true;
            txtMesPosX.BorderStyle = BorderStyle.FixedSingle;
            txtMesPosX.CampoData = "Mes_PosX";
            txtMesPosX.CharacterCasing = CharacterCasing.Upper;
            txtMesPosX.DSData = DSDatos;
            txtMesPosX.EsEditable = true;
            txtMesPosX.Font = new Font("Segoe UI Variable Text", 9.75F);
            txtMesPosX.Location = new Point(238, 20);
            txtMesPosX.Name = "txtMesPosX";
            txtMesPosX.Size = new Size(60, 25);
            txtMesPosX.TabIndex = 3;
            txtMesPosX.Text = "0";
            txtMesPosX.TextAlign = HorizontalAlignment.Right;
            // 
            // label10
            // 
            label10.AutoSize = true;
            label10.Font = new Font("Segoe UI Variable Text", 9F);
            label10.Location = new Point(325, 24);
            label10.Name = "label10";
            label10.Size = new Size(69, 15);
            label10.TabIndex = 4;
            label10.Text = "Año Pos X:";
            // 
            // txtAnioPosX
            // 
            txtAnioPosX.autoSenTab = true;
            txtAnioPosX.BorderStyle = BorderStyle.FixedSingle;
            txtAnioPosX.CampoData = "Anio_PosX";
            txtAnioPosX.CharacterCasing = CharacterCasing.Upper;
            txtAnioPosX.DSData = DSDatos;
            txtAnioPosX.EsEditable = true;
            txtAnioPosX.Font = new Font("Segoe UI Variable Text", 9.75F);
            txtAnioPosX.Location = new Point(400, 20);
            txtAnioPosX.Name = "txtAnioPosX";
            txtAnioPosX.Size = new Size(60, 25);
            txtAnioPosX.TabIndex = 5;
            txtAnioPosX.Text = "0";
            txtAnioPosX.TextAlign = HorizontalAlignment.Right;
            // 
            // label7
            // 
            label7.AutoSize = true;
            label7.Font = new Font("Segoe UI Variable Text", 9F);
            label7.Location = new Point(12, 52);
            label7.Name = "label7";
            label7.Size = new Size(76, 15);
            label7.TabIndex = 6;
            label7.Text = "Fecha Pos Y:";
            // 
            // txtFechaPosY
            // 
            txtFechaPosY.autoSenTab = true;
            txtFechaPosY.BorderStyle = BorderStyle.FixedSingle;
            txtFechaPosY.CampoData = "Fecha_PosY";
            txtFechaPosY.CharacterCasing = CharacterCasing.Upper;
            txtFechaPosY.DSData = DSDatos;
            txtFechaPosY.EsEditable = true;
            txtFechaPosY.Font = new Font("Segoe UI Variable Text", 9.75F);
            txtFechaPosY.Location = new Point(82, 49);
            txtFechaPosY.Name = "txtFechaPosY";
            txtFechaPosY.Size = new Size(60, 25);
            txtFechaPosY.TabIndex = 7;
            txtFechaPosY.Text = "0";
            txtFechaPosY.TextAlign = HorizontalAlignment.Right;
            // 
            // gbBeneficiario
            // 
            gbBeneficiario.Controls.Add(txtNombreMaxCar);
            gbBeneficiario.Controls.Add(label13);
            gbBeneficiario.Controls.Add(txtNombrePosY);
            gbBeneficiario.Controls.Add(label11);
            gbBeneficiario.Controls.Add(txtNombrePosX);
            gbBeneficiario.Controls.Add(label12);
            gbBeneficiario.Font = new Font("Segoe UI", 10F, FontStyle.Bold);
            gbBeneficiario.Location = new Point(0, 86);
            gbBeneficiario.Name = "gbBeneficiario";
            gbBeneficiario.Padding = new Padding(12, 8, 12, 8);
            gbBeneficiario.Size = new Size(490, 80);
            gbBeneficiario.TabIndex = 1;
            gbBeneficiario.TabStop = false;
            gbBeneficiario.Text = "Nombre o Beneficiario";
            // 
            // label12
            // 
            label12.AutoSize = true;
            label12.Font = new Font("Segoe UI Variable Text", 9F);
            label12.Location = new Point(12, 33);
            label12.Name = "label12";
            label12.Size = new Size(42, 15);
            label12.TabIndex = 0;
            label12.Text = "Pos X:";
            // 
            // txtNombrePosX
            // 
            txtNombrePosX.autoSenTab = true;
            txtNombrePosX.BorderStyle = BorderStyle.FixedSingle;
            txtNombrePosX.CampoData = "Nombre_PosX";
            txtNombrePosX.CharacterCasing = CharacterCasing.Upper;
            txtNombrePosX.DSData = DSDatos;
            txtNombrePosX.EsEditable = true;
            txtNombrePosX.Font = new Font("Segoe UI Variable Text", 9.75F);
            txtNombrePosX.Location = new Point(60, 29);
            txtNombrePosX.Name = "txtNombrePosX";
            txtNombrePosX.Size = new Size(65, 25);
            txtNombrePosX.TabIndex = 1;
            txtNombrePosX.Text = "0";
            txtNombrePosX.TextAlign = HorizontalAlignment.Right;
            // 
            // label11
            // 
            label11.AutoSize = true;
            label11.Font = new Font("Segoe UI Variable Text", 9F);
            label11.Location = new Point(145, 33);
            label11.Name = "label11";
            label11.Size = new Size(42, 15);
            label11.TabIndex = 2;
            label11.Text = "Pos Y:";
            // 
            // txtNombrePosY
            // 
            txtNombrePosY.autoSenTab = true;
            txtNombrePosY.BorderStyle = BorderStyle.FixedSingle;
            txtNombrePosY.CampoData = "Nombre_PosY";
            txtNombrePosY.CharacterCasing = CharacterCasing.Upper;
            txtNombrePosY.DSData = DSDatos;
            txtNombrePosY.EsEditable = true;
            txtNombrePosY.Font = new Font("Segoe UI Variable Text", 9.75F);
            txtNombrePosY.Location = new Point(193, 29);
            txtNombrePosY.Name = "txtNombrePosY";
            txtNombrePosY.Size = new Size(65, 25);
            txtNombrePosY.TabIndex = 3;
            txtNombrePosY.Text = "0";
            txtNombrePosY.TextAlign = HorizontalAlignment.Right;
            // 
            // label13
            // 
            label13.AutoSize = true;
            label13.Font = new Font("Segoe UI Variable Text", 9F);
            label13.Location = new Point(280, 33);
            label13.Name = "label13";
            label13.Size = new Size(107, 15);
            label13.TabIndex = 4;
            label13.Text = "Límite Caracteres:";
            // 
            // txtNombreMaxCar
            // 
            txtNombreMaxCar.autoSenTab = true;
            txtNombreMaxCar.BorderStyle = BorderStyle.FixedSingle;
            txtNombreMaxCar.CampoData = "Nombre_MaxCar";
            txtNombreMaxCar.CharacterCasing = CharacterCasing.Upper;
            txtNombreMaxCar.DSData = DSDatos;
            txtNombreMaxCar.EsEditable = true;
            txtNombreMaxCar.Font = new Font("Segoe UI Variable Text", 9.75F);
            txtNombreMaxCar.Location = new Point(395, 29);
            txtNombreMaxCar.Name = "txtNombreMaxCar";
            txtNombreMaxCar.Size = new Size(65, 25);
            txtNombreMaxCar.TabIndex = 5;
            txtNombreMaxCar.Text = "0";
            txtNombreMaxCar.TextAlign = HorizontalAlignment.Right;
            // 
            // gbMontoNum
            // 
            gbMontoNum.Controls.Add(txtMontoPosY);
            gbMontoNum.Controls.Add(label16);
            gbMontoNum.Controls.Add(txtMontoPosX);
            gbMontoNum.Controls.Add(label15);
            gbMontoNum.Font = new Font("Segoe UI", 10F, FontStyle.Bold);
            gbMontoNum.Location = new Point(0, 172);
            gbMontoNum.Name = "gbMontoNum";
            gbMontoNum.Padding = new Padding(12, 8, 12, 8);
            gbMontoNum.Size = new Size(490, 75);
            gbMontoNum.TabIndex = 2;
            gbMontoNum.TabStop = false;
            gbMontoNum.Text = "Monto Numérico (Ej: RD$ 150,000.00)";
            // 
            // label15
            // 
            label15.AutoSize = true;
            label15.Font = new Font("Segoe UI Variable Text", 9F);
            label15.Location = new Point(12, 33);
            label15.Name = "label15";
            label15.Size = new Size(42, 15);
            label15.TabIndex = 0;
            label15.Text = "Pos X:";
            // 
            // txtMontoPosX
            // 
            txtMontoPosX.autoSenTab = true;
            txtMontoPosX.BorderStyle = BorderStyle.FixedSingle;
            txtMontoPosX.CampoData = "Monto_PosX";
            txtMontoPosX.CharacterCasing = CharacterCasing.Upper;
            txtMontoPosX.DSData = DSDatos;
            txtMontoPosX.EsEditable = true;
            txtMontoPosX.Font = new Font("Segoe UI Variable Text", 9.75F);
            txtMontoPosX.Location = new Point(60, 29);
            txtMontoPosX.Name = "txtMontoPosX";
            txtMontoPosX.Size = new Size(65, 25);
            txtMontoPosX.TabIndex = 1;
            txtMontoPosX.Text = "0";
            txtMontoPosX.TextAlign = HorizontalAlignment.Right;
            // 
            // label16
            // 
            label16.AutoSize = true;
            label16.Font = new Font("Segoe UI Variable Text", 9F);
            label16.Location = new Point(145, 33);
            label16.Name = "label16";
            label16.Size = new Size(42, 15);
            label16.TabIndex = 2;
            label16.Text = "Pos Y:";
            // 
            // txtMontoPosY
            // 
            txtMontoPosY.autoSenTab = true;
            txtMontoPosY.BorderStyle = BorderStyle.FixedSingle;
            txtMontoPosY.CampoData = "Monto_PosY";
            txtMontoPosY.CharacterCasing = CharacterCasing.Upper;
            txtMontoPosY.DSData = DSDatos;
            txtMontoPosY.EsEditable = true;
            txtMontoPosY.Font = new Font("Segoe UI Variable Text", 9.75F);
            txtMontoPosY.Location = new Point(193, 29);
            txtMontoPosY.Name = "txtMontoPosY";
            txtMontoPosY.Size = new Size(65, 25);
            txtMontoPosY.TabIndex = 3;
            txtMontoPosY.Text = "0";
            txtMontoPosY.TextAlign = HorizontalAlignment.Right;
            // 
            // gbMontoLetras
            // 
            gbMontoLetras.Controls.Add(txtMontoLetraMaxCar);
            gbMontoLetras.Controls.Add(label18);
            gbMontoLetras.Controls.Add(txtMontoLetraPosY);
            gbMontoLetras.Controls.Add(label17);
            gbMontoLetras.Controls.Add(txtMontoLetraPosX);
            gbMontoLetras.Controls.Add(label14);
            gbMontoLetras.Font = new Font("Segoe UI", 10F, FontStyle.Bold);
            gbMontoLetras.Location = new Point(0, 253);
            gbMontoLetras.Name = "gbMontoLetras";
            gbMontoLetras.Padding = new Padding(12, 8, 12, 8);
            gbMontoLetras.Size = new Size(490, 80);
            gbMontoLetras.TabIndex = 3;
            gbMontoLetras.TabStop = false;
            gbMontoLetras.Text = "Monto en Letras (La suma de...)";
            // 
            // label14
            // 
            label14.AutoSize = true;
            label14.Font = new Font("Segoe UI Variable Text", 9F);
            label14.Location = new Point(12, 33);
            label14.Name = "label14";
            label14.Size = new Size(42, 15);
            label14.TabIndex = 0;
            label14.Text = "Pos X:";
            // 
            // txtMontoLetraPosX
            // 
            txtMontoLetraPosX.autoSenTab = true;
            txtMontoLetraPosX.BorderStyle = BorderStyle.FixedSingle;
            txtMontoLetraPosX.CampoData = "Monto_Letra_PosX";
            txtMontoLetraPosX.CharacterCasing = CharacterCasing.Upper;
            txtMontoLetraPosX.DSData = DSDatos;
            txtMontoLetraPosX.EsEditable = true;
            txtMontoLetraPosX.Font = new Font("Segoe UI Variable Text", 9.75F);
            txtMontoLetraPosX.Location = new Point(60, 29);
            txtMontoLetraPosX.Name = "txtMontoLetraPosX";
            txtMontoLetraPosX.Size = new Size(65, 25);
            txtMontoLetraPosX.TabIndex = 1;
            txtMontoLetraPosX.Text = "0";
            txtMontoLetraPosX.TextAlign = HorizontalAlignment.Right;
            // 
            // label17
            // 
            label17.AutoSize = true;
            label17.Font = new Font("Segoe UI Variable Text", 9F);
            label17.Location = new Point(145, 33);
            label17.Name = "label17";
            label17.Size = new Size(42, 15);
            label17.TabIndex = 2;
            label17.Text = "Pos Y:";
            // 
            // txtMontoLetraPosY
            // 
            txtMontoLetraPosY.autoSenTab = true;
            txtMontoLetraPosY.BorderStyle = BorderStyle.FixedSingle;
            txtMontoLetraPosY.CampoData = "Monto_Letra_PosY";
            txtMontoLetraPosY.CharacterCasing = CharacterCasing.Upper;
            txtMontoLetraPosY.DSData = DSDatos;
            txtMontoLetraPosY.EsEditable = true;
            txtMontoLetraPosY.Font = new Font("Segoe UI Variable Text", 9.75F);
            txtMontoLetraPosY.Location = new Point(193, 29);
            txtMontoLetraPosY.Name = "txtMontoLetraPosY";
            txtMontoLetraPosY.Size = new Size(65, 25);
            txtMontoLetraPosY.TabIndex = 3;
            txtMontoLetraPosY.Text = "0";
            txtMontoLetraPosY.TextAlign = HorizontalAlignment.Right;
            // 
            // label18
            // 
            label18.AutoSize = true;
            label18.Font = new Font("Segoe UI Variable Text", 9F);
            label18.Location = new Point(280, 33);
            label18.Name = "label18";
            label18.Size = new Size(107, 15);
            label18.TabIndex = 4;
            label18.Text = "Límite Caracteres:";
            // 
            // txtMontoLetraMaxCar
            // 
            txtMontoLetraMaxCar.autoSenTab = true;
            txtMontoLetraMaxCar.BorderStyle = BorderStyle.FixedSingle;
            txtMontoLetraMaxCar.CampoData = "Monto_Letra_MaxCar";
            txtMontoLetraMaxCar.CharacterCasing = CharacterCasing.Upper;
            txtMontoLetraMaxCar.DSData = DSDatos;
            txtMontoLetraMaxCar.EsEditable = true;
            txtMontoLetraMaxCar.Font = new Font("Segoe UI Variable Text", 9.75F);
            txtMontoLetraMaxCar.Location = new Point(395, 29);
            txtMontoLetraMaxCar.Name = "txtMontoLetraMaxCar";
            txtMontoLetraMaxCar.Size = new Size(65, 25);
            txtMontoLetraMaxCar.TabIndex = 5;
            txtMontoLetraMaxCar.Text = "0";
            txtMontoLetraMaxCar.TextAlign = HorizontalAlignment.Right;
            // 
            // gbColetilla
            // 
            gbColetilla.Controls.Add(txtColetillaPosY);
            gbColetilla.Controls.Add(label6);
            gbColetilla.Controls.Add(txtColetillaPosX);
            gbColetilla.Controls.Add(label5);
            gbColetilla.Font = new Font("Segoe UI", 10F, FontStyle.Bold);
            gbColetilla.Location = new Point(0, 339);
            gbColetilla.Name = "gbColetilla";
            gbColetilla.Padding = new Padding(12, 8, 12, 8);
            gbColetilla.Size = new Size(490, 75);
            gbColetilla.TabIndex = 4;
            gbColetilla.TabStop = false;
            gbColetilla.Text = "Coletilla / Leyenda Especial (NO NEGOCIABLE, etc.)";
            // 
            // label5
            // 
            label5.AutoSize = true;
            label5.Font = new Font("Segoe UI Variable Text", 9F);
            label5.Location = new Point(12, 33);
            label5.Name = "label5";
            label5.Size = new Size(42, 15);
            label5.TabIndex = 0;
            label5.Text = "Pos X:";
            // 
            // txtColetillaPosX
            // 
            txtColetillaPosX.autoSenTab = true;
            txtColetillaPosX.BorderStyle = BorderStyle.FixedSingle;
            txtColetillaPosX.CampoData = "Coletilla_PosX";
            txtColetillaPosX.CharacterCasing = CharacterCasing.Upper;
            txtColetillaPosX.DSData = DSDatos;
            txtColetillaPosX.EsEditable = true;
            txtColetillaPosX.Font = new Font("Segoe UI Variable Text", 9.75F);
            txtColetillaPosX.Location = new Point(60, 29);
            txtColetillaPosX.Name = "txtColetillaPosX";
            txtColetillaPosX.Size = new Size(65, 25);
            txtColetillaPosX.TabIndex = 1;
            txtColetillaPosX.Text = "0";
            txtColetillaPosX.TextAlign = HorizontalAlignment.Right;
            // 
            // label6
            // 
            label6.AutoSize = true;
            label6.Font = new Font("Segoe UI Variable Text", 9F);
            label6.Location = new Point(145, 33);
            label6.Name = "label6";
            label6.Size = new Size(42, 15);
            label6.TabIndex = 2;
            label6.Text = "Pos Y:";
            // 
            // txtColetillaPosY
            // 
            txtColetillaPosY.autoSenTab = true;
            txtColetillaPosY.BorderStyle = BorderStyle.FixedSingle;
            txtColetillaPosY.CampoData = "Coletilla_PosY";
            txtColetillaPosY.CharacterCasing = CharacterCasing.Upper;
            txtColetillaPosY.DSData = DSDatos;
            txtColetillaPosY.EsEditable = true;
            txtColetillaPosY.Font = new Font("Segoe UI Variable Text", 9.75F);
            txtColetillaPosY.Location = new Point(193, 29);
            txtColetillaPosY.Name = "txtColetillaPosY";
            txtColetillaPosY.Size = new Size(65, 25);
            txtColetillaPosY.TabIndex = 3;
            txtColetillaPosY.Text = "0";
            txtColetillaPosY.TextAlign = HorizontalAlignment.Right;
            // 
            // gbPreview
            // 
            gbPreview.Controls.Add(lblInfoPreview);
            gbPreview.Controls.Add(pnlCheque);
            gbPreview.Font = new Font("Segoe UI", 10F, FontStyle.Bold);
            gbPreview.Location = new Point(515, 54);
            gbPreview.Name = "gbPreview";
            gbPreview.Padding = new Padding(12, 8, 12, 8);
            gbPreview.Size = new Size(433, 436);
            gbPreview.TabIndex = 2;
            gbPreview.TabStop = false;
            gbPreview.Text = "VISTA PREVIA DEL CHEQUE EN TIEMPO REAL";
            // 
            // pnlCheque
            // 
            pnlCheque.BackColor = Color.FromArgb(248, 250, 252);
            pnlCheque.BorderStyle = BorderStyle.FixedSingle;
            pnlCheque.Controls.Add(lblPreviewColetilla);
            pnlCheque.Controls.Add(lblPreviewMontoLetras);
            pnlCheque.Controls.Add(lblPreviewMontoNum);
            pnlCheque.Controls.Add(lblPreviewBeneficiario);
            pnlCheque.Controls.Add(lblPreviewAnio);
            pnlCheque.Controls.Add(lblPreviewMes);
            pnlCheque.Controls.Add(lblPreviewDia);
            pnlCheque.Controls.Add(lblBandaMagnetica);
            pnlCheque.Controls.Add(lblStaticFirma);
            pnlCheque.Controls.Add(lblStaticSumaDe);
            pnlCheque.Controls.Add(lblStaticMontoSigno);
            pnlCheque.Controls.Add(lblStaticPaguese);
            pnlCheque.Controls.Add(lblBancoSimulado);
            pnlCheque.Location = new Point(12, 30);
            pnlCheque.Name = "pnlCheque";
            pnlCheque.Size = new Size(408, 240);
            pnlCheque.TabIndex = 0;
            // 
            // lblBancoSimulado
            // 
            lblBancoSimulado.AutoSize = true;
            lblBancoSimulado.Font = new Font("Segoe UI Variable Text", 8F, FontStyle.Bold);
            lblBancoSimulado.ForeColor = Color.FromArgb(100, 116, 139);
            lblBancoSimulado.Location = new Point(12, 10);
            lblBancoSimulado.Name = "lblBancoSimulado";
            lblBancoSimulado.Size = new Size(182, 13);
            lblBancoSimulado.TabIndex = 0;
            lblBancoSimulado.Text = "BANCO DE RESERVAS - CUENTA CTE";
            // 
            // lblStaticPaguese
            // 
            lblStaticPaguese.AutoSize = true;
            lblStaticPaguese.Font = new Font("Segoe UI Variable Text", 7F, FontStyle.Italic);
            lblStaticPaguese.ForeColor = Color.FromArgb(148, 163, 184);
            lblStaticPaguese.Location = new Point(12, 55);
            lblStaticPaguese.Name = "lblStaticPaguese";
            lblStaticPaguese.Size = new Size(117, 12);
            lblStaticPaguese.TabIndex = 1;
            lblStaticPaguese.Text = "PÁGUESE A LA ORDEN DE:";
            // 
            // lblStaticMontoSigno
            // 
            lblStaticMontoSigno.AutoSize = true;
            lblStaticMontoSigno.Font = new Font("Segoe UI Variable Text", 8F, FontStyle.Bold);
            lblStaticMontoSigno.ForeColor = Color.FromArgb(148, 163, 184);
            lblStaticMontoSigno.Location = new Point(270, 55);
            lblStaticMontoSigno.Name = "lblStaticMontoSigno";
            lblStaticMontoSigno.Size = new Size(27, 13);
            lblStaticMontoSigno.TabIndex = 2;
            lblStaticMontoSigno.Text = "RD$";
            // 
            // lblStaticSumaDe
            // 
            lblStaticSumaDe.AutoSize = true;
            lblStaticSumaDe.Font = new Font("Segoe UI Variable Text", 7F, FontStyle.Italic);
            lblStaticSumaDe.ForeColor = Color.FromArgb(148, 163, 184);
            lblStaticSumaDe.Location = new Point(12, 100);
            lblStaticSumaDe.Name = "lblStaticSumaDe";
            lblStaticSumaDe.Size = new Size(65, 12);
            lblStaticSumaDe.TabIndex = 3;
            lblStaticSumaDe.Text = "LA SUMA DE:";
            // 
            // lblStaticFirma
            // 
            lblStaticFirma.AutoSize = true;
            lblStaticFirma.Font = new Font("Segoe UI Variable Text", 7F);
            lblStaticFirma.ForeColor = Color.FromArgb(148, 163, 184);
            lblStaticFirma.Location = new Point(255, 165);
            lblStaticFirma.Name = "lblStaticFirma";
            lblStaticFirma.Size = new Size(125, 24);
            lblStaticFirma.TabIndex = 4;
            lblStaticFirma.Text = "_______________________\r\nFIRMA AUTORIZADA";
            lblStaticFirma.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // lblBandaMagnetica
            // 
            lblBandaMagnetica.AutoSize = true;
            lblBandaMagnetica.Font = new Font("Consolas", 8F);
            lblBandaMagnetica.ForeColor = Color.FromArgb(148, 163, 184);
            lblBandaMagnetica.Location = new Point(12, 215);
            lblBandaMagnetica.Name = "lblBandaMagnetica";
            lblBandaMagnetica.Size = new Size(265, 13);
            lblBandaMagnetica.TabIndex = 5;
            lblBandaMagnetica.Text = "|: 1462532548 |: 001248 |; 1002 |;";
            // 
            // lblPreviewDia
            // 
            lblPreviewDia.AutoSize = true;
            lblPreviewDia.BackColor = Color.Transparent;
            lblPreviewDia.Font = new Font("Segoe UI Variable Text", 8.5F, FontStyle.Bold);
            lblPreviewDia.ForeColor = Color.FromArgb(15, 23, 42);
            lblPreviewDia.Location = new Point(270, 22);
            lblPreviewDia.Name = "lblPreviewDia";
            lblPreviewDia.Size = new Size(21, 15);
            lblPreviewDia.TabIndex = 6;
            lblPreviewDia.Text = "04";
            // 
            // lblPreviewMes
            // 
            lblPreviewMes.AutoSize = true;
            lblPreviewMes.BackColor = Color.Transparent;
            lblPreviewMes.Font = new Font("Segoe UI Variable Text", 8.5F, FontStyle.Bold);
            lblPreviewMes.ForeColor = Color.FromArgb(15, 23, 42);
            lblPreviewMes.Location = new Point(310, 22);
            lblPreviewMes.Name = "lblPreviewMes";
            lblPreviewMes.Size = new Size(21, 15);
            lblPreviewMes.TabIndex = 7;
            lblPreviewMes.Text = "09";
            // 
            // lblPreviewAnio
            // 
            lblPreviewAnio.AutoSize = true;
            lblPreviewAnio.BackColor = Color.Transparent;
            lblPreviewAnio.Font = new Font("Segoe UI Variable Text", 8.5F, FontStyle.Bold);
            lblPreviewAnio.ForeColor = Color.FromArgb(15, 23, 42);
            lblPreviewAnio.Location = new Point(350, 22);
            lblPreviewAnio.Name = "lblPreviewAnio";
            lblPreviewAnio.Size = new Size(35, 15);
            lblPreviewAnio.TabIndex = 8;
            lblPreviewAnio.Text = "2026";
            // 
            // lblPreviewBeneficiario
            // 
            lblPreviewBeneficiario.AutoSize = true;
            lblPreviewBeneficiario.BackColor = Color.Transparent;
            lblPreviewBeneficiario.Font = new Font("Segoe UI Variable Text", 9F, FontStyle.Bold);
            lblPreviewBeneficiario.ForeColor = Color.FromArgb(30, 58, 138);
            lblPreviewBeneficiario.Location = new Point(12, 70);
            lblPreviewBeneficiario.Name = "lblPreviewBeneficiario";
            lblPreviewBeneficiario.Size = new Size(126, 15);
            lblPreviewBeneficiario.TabIndex = 9;
            lblPreviewBeneficiario.Text = "JUAN PÉREZ GARCÍA";
            // 
            // lblPreviewMontoNum
            // 
            lblPreviewMontoNum.AutoSize = true;
            lblPreviewMontoNum.BackColor = Color.Transparent;
            lblPreviewMontoNum.Font = new Font("Segoe UI Variable Text", 9.5F, FontStyle.Bold);
            lblPreviewMontoNum.ForeColor = Color.FromArgb(22, 101, 52);
            lblPreviewMontoNum.Location = new Point(298, 52);
            lblPreviewMontoNum.Name = "lblPreviewMontoNum";
            lblPreviewMontoNum.Size = new Size(95, 17);
            lblPreviewMontoNum.TabIndex = 10;
            lblPreviewMontoNum.Text = "***150,000.00***";
            // 
            // lblPreviewMontoLetras
            // 
            lblPreviewMontoLetras.BackColor = Color.Transparent;
            lblPreviewMontoLetras.Font = new Font("Segoe UI Variable Text", 8F, FontStyle.Bold);
            lblPreviewMontoLetras.ForeColor = Color.FromArgb(30, 58, 138);
            lblPreviewMontoLetras.Location = new Point(12, 115);
            lblPreviewMontoLetras.Name = "lblPreviewMontoLetras";
            lblPreviewMontoLetras.Size = new Size(370, 30);
            lblPreviewMontoLetras.TabIndex = 11;
            lblPreviewMontoLetras.Text = "CIENTO CINCUENTA MIL PESOS CON 00/100 M.N.-----------------";
            // 
            // lblPreviewColetilla
            // 
            lblPreviewColetilla.AutoSize = true;
            lblPreviewColetilla.BackColor = Color.Transparent;
            lblPreviewColetilla.Font = new Font("Segoe UI Variable Text", 8F, FontStyle.Bold);
            lblPreviewColetilla.ForeColor = Color.FromArgb(185, 28, 28);
            lblPreviewColetilla.Location = new Point(12, 160);
            lblPreviewColetilla.Name = "lblPreviewColetilla";
            lblPreviewColetilla.Size = new Size(100, 13);
            lblPreviewColetilla.TabIndex = 12;
            lblPreviewColetilla.Text = "NO NEGOCIABLE";
            // 
            // lblInfoPreview
            // 
            lblInfoPreview.BackColor = Color.Transparent;
            lblInfoPreview.Font = new Font("Segoe UI Variable Text", 8.25F);
            lblInfoPreview.ForeColor = Color.FromArgb(100, 116, 139);
            lblInfoPreview.Location = new Point(12, 285);
            lblInfoPreview.Name = "lblInfoPreview";
            lblInfoPreview.Size = new Size(408, 135);
            lblInfoPreview.TabIndex = 1;
            lblInfoPreview.Text = "💡 Los valores configurados en milímetros (mm) se actualizan en tiempo real sobre la silueta del cheque.\r\n\r\n• Origen (0, 0): Esquina superior izquierda del cheque físico.\r\n• 1 cm = 10 mm.\r\n• Verifique la alineación antes de imprimir en papel oficial.";
            // 
            // FormBancosFormatoChequesR
            // 
            AutoScaleDimensions = new SizeF(7F, 17F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(960, 550);
            Controls.Add(gbPreview);
            Controls.Add(pnlConfiguracion);
            Controls.Add(pnlHeader);
            this.BackColor = Color.FromArgb(240, 243, 248);
            this.Font = new Font("Segoe UI", 9.75F);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "FormBancosFormatoChequesR";
            NombreCampoID = "Cuenta_Id";
            StartPosition = FormStartPosition.CenterScreen;
            TablaEncabezado = "TBANCOS_CUENTAS_BANCARIAS";
            this.Text = "CONFIGURAR FORMATO CHEQUE IMPRIMIR EN MILIMETROS";
            Activated += FormBancosFormatoChequesR_Activated;
            Controls.SetChildIndex(pnBotones, 0);
            Controls.SetChildIndex(pnlHeader, 0);
            Controls.SetChildIndex(pnlConfiguracion, 0);
            Controls.SetChildIndex(gbPreview, 0);
            pnBotones.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)DSDatos).EndInit();
            ((System.ComponentModel.ISupportInitialize)MyErrorProvider).EndInit();
            pnlHeader.ResumeLayout(false);
            pnlHeader.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)txtCuentaId).EndInit();
            ((System.ComponentModel.ISupportInitialize)txtNumeroCuenta).EndInit();
            ((System.ComponentModel.ISupportInitialize)txtDescripcionCuenta).EndInit();
            pnlConfiguracion.ResumeLayout(false);
            gbFecha.ResumeLayout(false);
            gbFecha.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)txtDiasPosX).EndInit();
            ((System.ComponentModel.ISupportInitialize)txtMesPosX).EndInit();
            ((System.ComponentModel.ISupportInitialize)txtAnioPosX).EndInit();
            ((System.ComponentModel.ISupportInitialize)txtFechaPosY).EndInit();
            gbBeneficiario.ResumeLayout(false);
            gbBeneficiario.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)txtNombrePosX).EndInit();
            ((System.ComponentModel.ISupportInitialize)txtNombrePosY).EndInit();
            ((System.ComponentModel.ISupportInitialize)txtNombreMaxCar).EndInit();
            gbMontoNum.ResumeLayout(false);
            gbMontoNum.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)txtMontoPosX).EndInit();
            ((System.ComponentModel.ISupportInitialize)txtMontoPosY).EndInit();
            gbMontoLetras.ResumeLayout(false);
            gbMontoLetras.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)txtMontoLetraPosX).EndInit();
            ((System.ComponentModel.ISupportInitialize)txtMontoLetraPosY).EndInit();
            ((System.ComponentModel.ISupportInitialize)txtMontoLetraMaxCar).EndInit();
            gbColetilla.ResumeLayout(false);
            gbColetilla.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)txtColetillaPosX).EndInit();
            ((System.ComponentModel.ISupportInitialize)txtColetillaPosY).EndInit();
            gbPreview.ResumeLayout(false);
            pnlCheque.ResumeLayout(false);
            pnlCheque.PerformLayout();
            ResumeLayout(false);
        }
    }
}
