using System.Windows.Forms;
using DralaZo;
using DralaZo.Forms;

namespace DorsaNex
{
    public partial class FormGestionCasosR
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        // Paneles y Etiquetas
        private DralaZo.Controles.VelreFenPanel pnlHeader;
        private DralaZo.Controles.VelreFenLabel lblNoCaso;
        private DralaZo.Controles.VelreFenLabel lblCliente;
        private DralaZo.Controles.VelreFenLabel lblCreadoPor;

        private DralaZo.Controles.VelreFenPanel pnlGeneral;
        private DralaZo.Controles.VelreFenLabel lblTituloCaso;
        private DralaZo.Controles.VelreFenTextBox txtTituloCaso;
        private DralaZo.Controles.VelreFenLabel lblResponsable;
        private DralaZo.Controles.VelreFenTextBox txtResponsable;
        private DralaZo.Controles.VelreFenLabel lblPrioridad;
        private DralaZo.Controles.VelreFenCombobox cmbPrioridad;
        private DralaZo.Controles.VelreFenLabel lblObservaciones;
        private DralaZo.Controles.VelreFenTextBox txtObservaciones;



        private DralaZo.Controles.VelreFenPanel pnlBalances;
        private DralaZo.Controles.VelreFenLabel lblTitleTotal;
        private DralaZo.Controles.VelreFenLabel lblMontoTotal;
        private DralaZo.Controles.VelreFenLabel lblTitlePagado;
        private DralaZo.Controles.VelreFenLabel lblMontoPagado;
        private DralaZo.Controles.VelreFenLabel lblTitleBalance;
        private DralaZo.Controles.VelreFenLabel lblBalancePendiente;

        // TabControl
        private System.Windows.Forms.TabControl tabControlMain;
        private System.Windows.Forms.TabPage tabFacturas;
        private DralaZo.Controles.VelreFenPanel pnlFacturasHeader;
        private DralaZo.Controles.VelreFenLabel lblTitleFacturas;
        private DralaZo.Controles.VelreFenButton btnVincularFactura;
        private System.Windows.Forms.DataGridView dgvFacturas;

        private System.Windows.Forms.TabPage tabComentarios;
        private System.Windows.Forms.DataGridView dgvComentarios;
        private DralaZo.Controles.VelreFenPanel pnlNuevoComentario;
        private DralaZo.Controles.VelreFenTextBox txtComentarioNuevo;
        private DralaZo.Controles.VelreFenButton btnAgregarComentario;

        private System.Windows.Forms.TabPage tabTimeline;
        private System.Windows.Forms.DataGridView dgvTimeline;

        // Acciones Estado
        private DralaZo.Controles.VelreFenPanel pnlAccionesEstado;
        private DralaZo.Controles.VelreFenLabel lblCambiarEstado;
        private DralaZo.Controles.VelreFenCombobox cmbNuevoEstado;
        private DralaZo.Controles.VelreFenLabel lblComentarioEstado;
        private DralaZo.Controles.VelreFenTextBox txtComentarioCambioEstado;
        private DralaZo.Controles.VelreFenButton btnCambiarEstado;

        // Cliente y campos ocultos
        private DralaZo.Controles.VelreFenButton btnBuscarCliente;
        private DralaZo.Controles.VelreFenTextBox txtClienteId;
        private DralaZo.Controles.VelreFenTextBox txtEstadoId;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            pnlHeader = new DralaZo.Controles.VelreFenPanel();
            lblCreadoPor = new DralaZo.Controles.VelreFenLabel();
            lblCliente = new DralaZo.Controles.VelreFenLabel();
            btnBuscarCliente = new DralaZo.Controles.VelreFenButton();
            txtClienteId = new DralaZo.Controles.VelreFenTextBox();
            txtEstadoId = new DralaZo.Controles.VelreFenTextBox();
            lblNoCaso = new DralaZo.Controles.VelreFenLabel();
            pnlGeneral = new DralaZo.Controles.VelreFenPanel();
            lblObservaciones = new DralaZo.Controles.VelreFenLabel();
            txtObservaciones = new DralaZo.Controles.VelreFenTextBox();
            cmbPrioridad = new DralaZo.Controles.VelreFenCombobox();
            lblPrioridad = new DralaZo.Controles.VelreFenLabel();
            txtResponsable = new DralaZo.Controles.VelreFenTextBox();
            lblResponsable = new DralaZo.Controles.VelreFenLabel();
            txtTituloCaso = new DralaZo.Controles.VelreFenTextBox();
            lblTituloCaso = new DralaZo.Controles.VelreFenLabel();

            pnlBalances = new DralaZo.Controles.VelreFenPanel();
            lblBalancePendiente = new DralaZo.Controles.VelreFenLabel();
            lblTitleBalance = new DralaZo.Controles.VelreFenLabel();
            lblMontoPagado = new DralaZo.Controles.VelreFenLabel();
            lblTitlePagado = new DralaZo.Controles.VelreFenLabel();
            lblMontoTotal = new DralaZo.Controles.VelreFenLabel();
            lblTitleTotal = new DralaZo.Controles.VelreFenLabel();

            pnlFacturasHeader = new DralaZo.Controles.VelreFenPanel();
            btnVincularFactura = new DralaZo.Controles.VelreFenButton();
            lblTitleFacturas = new DralaZo.Controles.VelreFenLabel();
            dgvFacturas = new System.Windows.Forms.DataGridView();

            tabControlMain = new System.Windows.Forms.TabControl();
            tabFacturas = new System.Windows.Forms.TabPage();
            tabComentarios = new System.Windows.Forms.TabPage();
            dgvComentarios = new System.Windows.Forms.DataGridView();
            pnlNuevoComentario = new DralaZo.Controles.VelreFenPanel();
            btnAgregarComentario = new DralaZo.Controles.VelreFenButton();
            txtComentarioNuevo = new DralaZo.Controles.VelreFenTextBox();
            tabTimeline = new System.Windows.Forms.TabPage();
            dgvTimeline = new System.Windows.Forms.DataGridView();

            pnlAccionesEstado = new DralaZo.Controles.VelreFenPanel();
            btnCambiarEstado = new DralaZo.Controles.VelreFenButton();
            txtComentarioCambioEstado = new DralaZo.Controles.VelreFenTextBox();
            lblComentarioEstado = new DralaZo.Controles.VelreFenLabel();
            cmbNuevoEstado = new DralaZo.Controles.VelreFenCombobox();
            lblCambiarEstado = new DralaZo.Controles.VelreFenLabel();

            pnBotones.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)DSDatos).BeginInit();
            ((System.ComponentModel.ISupportInitialize)MyErrorProvider).BeginInit();
            ((System.Windows.Forms.Control)pnlHeader).SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)txtClienteId).BeginInit();
            ((System.ComponentModel.ISupportInitialize)txtEstadoId).BeginInit();
            ((System.Windows.Forms.Control)pnlGeneral).SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)txtObservaciones).BeginInit();
            ((System.ComponentModel.ISupportInitialize)cmbPrioridad).BeginInit();
            ((System.ComponentModel.ISupportInitialize)txtResponsable).BeginInit();
            ((System.ComponentModel.ISupportInitialize)txtTituloCaso).BeginInit();
            ((System.Windows.Forms.Control)pnlBalances).SuspendLayout();
            ((System.Windows.Forms.Control)pnlFacturasHeader).SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)dgvFacturas).BeginInit();
            ((System.Windows.Forms.Control)tabControlMain).SuspendLayout();
            ((System.Windows.Forms.Control)tabFacturas).SuspendLayout();
            ((System.Windows.Forms.Control)tabComentarios).SuspendLayout();

            ((System.ComponentModel.ISupportInitialize)dgvComentarios).BeginInit();
            ((System.Windows.Forms.Control)pnlNuevoComentario).SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)txtComentarioNuevo).BeginInit();
            ((System.Windows.Forms.Control)tabTimeline).SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)dgvTimeline).BeginInit();
            ((System.Windows.Forms.Control)pnlAccionesEstado).SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)txtComentarioCambioEstado).BeginInit();
            ((System.ComponentModel.ISupportInitialize)cmbNuevoEstado).BeginInit();
            SuspendLayout();
            // 
            // pnBotones
            // 
            pnBotones.BackColor = System.Drawing.Color.FromArgb(240, 240, 240);
            pnBotones.ForeColor = System.Drawing.Color.FromArgb(26, 26, 26);
            pnBotones.Location = new System.Drawing.Point(0, 608);
            pnBotones.Margin = new System.Windows.Forms.Padding(0);
            pnBotones.Padding = new System.Windows.Forms.Padding(2);
            pnBotones.Size = new System.Drawing.Size(950, 36);
            // 
            // btnGrabar
            // 
            btnGrabar.Location = new System.Drawing.Point(756, 2);
            btnGrabar.Margin = new System.Windows.Forms.Padding(2);
            btnGrabar.MinimumSize = new System.Drawing.Size(0, 0);
            btnGrabar.Size = new System.Drawing.Size(105, 32);
            btnGrabar.TabIndex = 0;
            // 
            // btnCancelar
            // 
            btnCancelar.EstiloBoton = DralaZo.Enums.VelreFenButtonStyle.Ghost;
            btnCancelar.ForeColor = System.Drawing.Color.FromArgb(15, 25, 40);
            btnCancelar.IconColor = System.Drawing.Color.FromArgb(15, 25, 40);
            btnCancelar.Location = new System.Drawing.Point(861, 2);
            btnCancelar.Margin = new System.Windows.Forms.Padding(2);
            btnCancelar.MinimumSize = new System.Drawing.Size(0, 0);
            btnCancelar.Size = new System.Drawing.Size(87, 32);
            btnCancelar.TabIndex = 1;
            // 
            // btnAnterior
            // 
            btnAnterior.Location = new System.Drawing.Point(2, 2);
            btnAnterior.Margin = new System.Windows.Forms.Padding(2);
            btnAnterior.MinimumSize = new System.Drawing.Size(82, 28);
            btnAnterior.Size = new System.Drawing.Size(82, 32);
            toolTip1.SetToolTip(btnAnterior, "CTRL + A = Anterior ");
            // 
            // btnSiguientePage
            // 
            btnSiguientePage.EstiloBoton = DralaZo.Enums.VelreFenButtonStyle.Outline;
            btnSiguientePage.Location = new System.Drawing.Point(674, 2);
            btnSiguientePage.Margin = new System.Windows.Forms.Padding(2);
            btnSiguientePage.MinimumSize = new System.Drawing.Size(82, 28);
            btnSiguientePage.Size = new System.Drawing.Size(82, 32);
            toolTip1.SetToolTip(btnSiguientePage, "CTRL + S = Siguiente ");
            // 
            // lblNombreUsuario
            // 
            lblNombreUsuario.BackColor = System.Drawing.Color.Transparent;
            lblNombreUsuario.Dock = DockStyle.Left;
            lblNombreUsuario.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
            lblNombreUsuario.ForeColor = System.Drawing.Color.FromArgb(30, 41, 59);
            lblNombreUsuario.Location = new System.Drawing.Point(84, 2);
            lblNombreUsuario.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            lblNombreUsuario.Size = new System.Drawing.Size(233, 32);
            lblNombreUsuario.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // pnlHeader
            // 
            pnlHeader.BackColor = System.Drawing.Color.FromArgb(241, 245, 249);
            pnlHeader.BorderColor = System.Drawing.Color.FromArgb(226, 232, 240);
            pnlHeader.BorderRadius = 6;
            pnlHeader.Controls.Add(lblCreadoPor);
            pnlHeader.Controls.Add(lblCliente);
            pnlHeader.Controls.Add(btnBuscarCliente);
            pnlHeader.Controls.Add(txtClienteId);
            pnlHeader.Controls.Add(txtEstadoId);
            pnlHeader.Controls.Add(lblNoCaso);
            pnlHeader.Dock = DockStyle.Top;
            pnlHeader.ForeColor = System.Drawing.Color.FromArgb(30, 41, 59);
            pnlHeader.Location = new System.Drawing.Point(0, 0);
            pnlHeader.Margin = new System.Windows.Forms.Padding(2);
            pnlHeader.Name = "pnlHeader";
            pnlHeader.Padding = new System.Windows.Forms.Padding(12, 6, 12, 6);
            pnlHeader.Size = new System.Drawing.Size(950, 58);
            pnlHeader.TabIndex = 0;
            // 
            // lblCreadoPor
            // 
            lblCreadoPor.Anchor = AnchorStyles.Right | AnchorStyles.Top;
            lblCreadoPor.AutoSize = true;
            lblCreadoPor.BackColor = System.Drawing.Color.Transparent;
            lblCreadoPor.CampoData = "";
            lblCreadoPor.DSData = null;
            lblCreadoPor.Font = new System.Drawing.Font("Segoe UI", 9F);
            lblCreadoPor.ForeColor = System.Drawing.Color.FromArgb(100, 116, 139);
            lblCreadoPor.Location = new System.Drawing.Point(817, 10);
            lblCreadoPor.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            lblCreadoPor.Name = "lblCreadoPor";
            lblCreadoPor.NombreTabla = "";
            lblCreadoPor.Size = new System.Drawing.Size(77, 15);
            lblCreadoPor.TabIndex = 2;
            lblCreadoPor.Text = "Creado por: -";
            lblCreadoPor.ValorPorDefecto = "";
            // 
            // lblCliente
            // 
            lblCliente.AutoEllipsis = true;
            lblCliente.BackColor = System.Drawing.Color.Transparent;
            lblCliente.CampoData = "";
            lblCliente.DSData = null;
            lblCliente.Font = new System.Drawing.Font("Segoe UI", 9.5F, System.Drawing.FontStyle.Bold);
            lblCliente.ForeColor = System.Drawing.Color.FromArgb(30, 41, 59);
            lblCliente.Location = new System.Drawing.Point(12, 31);
            lblCliente.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            lblCliente.Name = "lblCliente";
            lblCliente.NombreTabla = "";
            lblCliente.Size = new System.Drawing.Size(334, 19);
            lblCliente.TabIndex = 1;
            lblCliente.Text = "Cliente: CLIENTE GENERAL";
            lblCliente.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            lblCliente.ValorPorDefecto = "";
            // 
            // btnBuscarCliente
            // 
            btnBuscarCliente.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            btnBuscarCliente.BackColor = System.Drawing.Color.Transparent;
            btnBuscarCliente.BadgeText = "";
            btnBuscarCliente.BorderColor = System.Drawing.Color.Transparent;
            btnBuscarCliente.BorderRadius = 4;
            btnBuscarCliente.BorderSize = 0;
            btnBuscarCliente.Checked = false;
            btnBuscarCliente.CheckedBackColor = System.Drawing.Color.Empty;
            btnBuscarCliente.CheckedForeColor = System.Drawing.Color.Empty;
            btnBuscarCliente.DescriptionColor = System.Drawing.Color.Empty;
            btnBuscarCliente.DescriptionFont = new System.Drawing.Font("Segoe UI Variable Text", 8.5F);
            btnBuscarCliente.DescriptionText = "";
            btnBuscarCliente.EnableRipple = true;
            btnBuscarCliente.EstiloBoton = DralaZo.Enums.VelreFenButtonStyle.Secondary;
            btnBuscarCliente.FiltroEstatico = null;
            btnBuscarCliente.Font = new System.Drawing.Font("Segoe UI Variable Display", 9F, System.Drawing.FontStyle.Bold);
            btnBuscarCliente.ForeColor = System.Drawing.Color.FromArgb(255, 255, 255);
            btnBuscarCliente.IconAlignment = DralaZo.Controles.ButtonIconAlignment.Left;
            btnBuscarCliente.IconChar = "ri-search-line";
            btnBuscarCliente.IconColor = System.Drawing.Color.FromArgb(255, 255, 255);
            btnBuscarCliente.IconSize = 16;
            btnBuscarCliente.IsLoading = false;
            btnBuscarCliente.IsToggle = false;
            btnBuscarCliente.Location = new System.Drawing.Point(352, 28);
            btnBuscarCliente.Name = "btnBuscarCliente";
            btnBuscarCliente.RippleColor = System.Drawing.Color.FromArgb(80, 255, 255, 255);
            btnBuscarCliente.Size = new System.Drawing.Size(25, 23);
            btnBuscarCliente.TabIndex = 4;
            btnBuscarCliente.TipoBoton = DralaZo.Enums.TbTipoBoton.Eliminar;
            btnBuscarCliente.UseVisualStyleBackColor = false;
            btnBuscarCliente.Click += btnBuscarCliente_Click;
            // 
            // txtClienteId
            // 
            txtClienteId.AMostrar = null;
            txtClienteId.autoSenTab = true;
            txtClienteId.AValidar = null;
            txtClienteId.BackColor = System.Drawing.Color.FromArgb(255, 255, 255);
            txtClienteId.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            txtClienteId.CampoBusquedaID = "";
            txtClienteId.CampoData = "Entidad_Id";
            txtClienteId.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            txtClienteId.ColumnasBusqGeneral = null;
            txtClienteId.CondicionABuscar = " Campo_Busqueda Like '%' + @aBuscar + '%' ";
            txtClienteId.Decimales = 0;
            txtClienteId.drFilaSel = null;
            txtClienteId.DSData = null;
            txtClienteId.EsAutoGenerado = false;
            txtClienteId.EsBusqueda = false;
            txtClienteId.EsBusquedaAutoIncremental = false;
            txtClienteId.EsEditable = true;
            txtClienteId.FiltroBusqueda = "";
            txtClienteId.Font = new System.Drawing.Font("Segoe UI Variable Text", 10.5F);
            txtClienteId.ForeColor = System.Drawing.Color.FromArgb(26, 26, 26);
            txtClienteId.Formato = DralaZo.Enums.TbFormato.Lectura;
            txtClienteId.Location = new System.Drawing.Point(331, 28);
            txtClienteId.Margin = new System.Windows.Forms.Padding(2);
            txtClienteId.Name = "txtClienteId";
            txtClienteId.NombreTabla = "";
            txtClienteId.SepDecimal = '\0';
            txtClienteId.Size = new System.Drawing.Size(47, 26);
            txtClienteId.TabIndex = 5;
            txtClienteId.TablaOVistaBusqueda = "";
            txtClienteId.TipoCampoBusqueda = DralaZo.Enums.TbTipoCampoBusqueda.CampoNumerico;
            txtClienteId.TipoDocumento = 0;
            txtClienteId.TituloBusqueda = "BUSQUEDA GENERAL";
            txtClienteId.ValorPorDefecto = "";
            txtClienteId.Visible = false;
            // 
            // txtEstadoId
            // 
            txtEstadoId.AMostrar = null;
            txtEstadoId.autoSenTab = true;
            txtEstadoId.AValidar = null;
            txtEstadoId.BackColor = System.Drawing.Color.FromArgb(255, 255, 255);
            txtEstadoId.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            txtEstadoId.CampoBusquedaID = "";
            txtEstadoId.CampoData = "Estado_Id";
            txtEstadoId.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            txtEstadoId.ColumnasBusqGeneral = null;
            txtEstadoId.CondicionABuscar = " Campo_Busqueda Like '%' + @aBuscar + '%' ";
            txtEstadoId.Decimales = 0;
            txtEstadoId.drFilaSel = null;
            txtEstadoId.DSData = DSDatos;
            txtEstadoId.EsAutoGenerado = false;
            txtEstadoId.EsBusqueda = false;
            txtEstadoId.EsBusquedaAutoIncremental = false;
            txtEstadoId.EsEditable = true;
            txtEstadoId.FiltroBusqueda = "";
            txtEstadoId.Font = new System.Drawing.Font("Segoe UI Variable Text", 10.5F);
            txtEstadoId.ForeColor = System.Drawing.Color.FromArgb(26, 26, 26);
            txtEstadoId.Formato = DralaZo.Enums.TbFormato.Lectura;
            txtEstadoId.Location = new System.Drawing.Point(381, 28);
            txtEstadoId.Margin = new System.Windows.Forms.Padding(2);
            txtEstadoId.Name = "txtEstadoId";
            txtEstadoId.NombreTabla = "";
            txtEstadoId.SepDecimal = '\0';
            txtEstadoId.Size = new System.Drawing.Size(32, 26);
            txtEstadoId.TabIndex = 6;
            txtEstadoId.TablaOVistaBusqueda = "";
            txtEstadoId.Text = "1";
            txtEstadoId.TipoCampoBusqueda = DralaZo.Enums.TbTipoCampoBusqueda.CampoNumerico;
            txtEstadoId.TipoDocumento = 0;
            txtEstadoId.TituloBusqueda = "BUSQUEDA GENERAL";
            txtEstadoId.ValorPorDefecto = "1";
            txtEstadoId.Visible = false;
            // 
            // lblNoCaso
            // 
            lblNoCaso.AutoSize = true;
            lblNoCaso.BackColor = System.Drawing.Color.Transparent;
            lblNoCaso.CampoData = "";
            lblNoCaso.DSData = null;
            lblNoCaso.Font = new System.Drawing.Font("Segoe UI", 11F, System.Drawing.FontStyle.Bold);
            lblNoCaso.ForeColor = System.Drawing.Color.FromArgb(15, 23, 42);
            lblNoCaso.Location = new System.Drawing.Point(9, 8);
            lblNoCaso.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            lblNoCaso.Name = "lblNoCaso";
            lblNoCaso.NombreTabla = "";
            lblNoCaso.Size = new System.Drawing.Size(234, 20);
            lblNoCaso.TabIndex = 0;
            lblNoCaso.Text = "TICKET DE SOPORTE N°: NUEVO";
            lblNoCaso.ValorPorDefecto = "";
            // 
            // pnlGeneral
            // 
            pnlGeneral.BackColor = System.Drawing.Color.FromArgb(248, 250, 252);
            pnlGeneral.BorderColor = System.Drawing.Color.Transparent;
            pnlGeneral.BorderRadius = 8;
            pnlGeneral.Controls.Add(lblObservaciones);
            pnlGeneral.Controls.Add(txtObservaciones);
            pnlGeneral.Controls.Add(cmbPrioridad);
            pnlGeneral.Controls.Add(lblPrioridad);
            pnlGeneral.Controls.Add(txtResponsable);
            pnlGeneral.Controls.Add(lblResponsable);
            pnlGeneral.Controls.Add(txtTituloCaso);
            pnlGeneral.Controls.Add(lblTituloCaso);
            pnlGeneral.Dock = DockStyle.Top;
            pnlGeneral.ForeColor = System.Drawing.Color.FromArgb(26, 26, 26);
            pnlGeneral.Location = new System.Drawing.Point(0, 58);
            pnlGeneral.Name = "pnlGeneral";
            pnlGeneral.Padding = new System.Windows.Forms.Padding(12, 8, 12, 8);
            pnlGeneral.Size = new System.Drawing.Size(950, 113);
            pnlGeneral.TabIndex = 1;
            // 
            // lblObservaciones
            // 
            lblObservaciones.AutoSize = true;
            lblObservaciones.BackColor = System.Drawing.Color.Transparent;
            lblObservaciones.CampoData = "";
            lblObservaciones.DSData = null;
            lblObservaciones.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold);
            lblObservaciones.ForeColor = System.Drawing.Color.FromArgb(26, 26, 26);
            lblObservaciones.Location = new System.Drawing.Point(534, 6);
            lblObservaciones.Name = "lblObservaciones";
            lblObservaciones.NombreTabla = "";
            lblObservaciones.Size = new System.Drawing.Size(91, 15);
            lblObservaciones.TabIndex = 6;
            lblObservaciones.Text = "Observaciones:";
            lblObservaciones.ValorPorDefecto = "";
            // 
            // txtObservaciones
            // 
            txtObservaciones.AMostrar = null;
            txtObservaciones.autoSenTab = true;
            txtObservaciones.AValidar = null;
            txtObservaciones.BackColor = System.Drawing.Color.FromArgb(255, 255, 255);
            txtObservaciones.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            txtObservaciones.CampoBusquedaID = "";
            txtObservaciones.CampoData = "Observaciones";
            txtObservaciones.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            txtObservaciones.ColumnasBusqGeneral = null;
            txtObservaciones.CondicionABuscar = " Campo_Busqueda Like '%' + @aBuscar + '%' ";
            txtObservaciones.Decimales = 0;
            txtObservaciones.drFilaSel = null;
            txtObservaciones.DSData = DSDatos;
            txtObservaciones.EsAutoGenerado = false;
            txtObservaciones.EsBusqueda = false;
            txtObservaciones.EsBusquedaAutoIncremental = false;
            txtObservaciones.EsEditable = true;
            txtObservaciones.FiltroBusqueda = "";
            txtObservaciones.Font = new System.Drawing.Font("Segoe UI Variable Text", 9.5F);
            txtObservaciones.ForeColor = System.Drawing.Color.FromArgb(26, 26, 26);
            txtObservaciones.Formato = DralaZo.Enums.TbFormato.Lectura;
            txtObservaciones.Location = new System.Drawing.Point(534, 23);
            txtObservaciones.Multiline = true;
            txtObservaciones.Name = "txtObservaciones";
            txtObservaciones.NombreTabla = "";
            txtObservaciones.SepDecimal = '\0';
            txtObservaciones.Size = new System.Drawing.Size(401, 72);
            txtObservaciones.TabIndex = 7;
            txtObservaciones.TablaOVistaBusqueda = "";
            txtObservaciones.TipoCampoBusqueda = DralaZo.Enums.TbTipoCampoBusqueda.CampoNumerico;
            txtObservaciones.TipoDocumento = 0;
            txtObservaciones.TituloBusqueda = "BUSQUEDA GENERAL";
            txtObservaciones.ValorPorDefecto = "";
            // 
            // cmbPrioridad
            // 
            cmbPrioridad.AnadirItensSeleccione = false;
            cmbPrioridad.AValidar = null;
            cmbPrioridad.BackColor = System.Drawing.Color.FromArgb(255, 255, 255);
            cmbPrioridad.CampoData = "Prioridad";
            cmbPrioridad.CampoJoinCombobox2 = "";
            cmbPrioridad.ComboboxAFiltrar = null;
            cmbPrioridad.DisplayMember = "Nombre";
            cmbPrioridad.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            cmbPrioridad.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            cmbPrioridad.DSData = DSDatos;
            cmbPrioridad.EsEditable = true;
            cmbPrioridad.EsTablaSistema = false;
            cmbPrioridad.FiltroBusqueda = "";
            cmbPrioridad.Font = new System.Drawing.Font("Segoe UI Variable Text", 10F);
            cmbPrioridad.ForeColor = System.Drawing.Color.FromArgb(26, 26, 26);
            cmbPrioridad.FormattingEnabled = true;
            cmbPrioridad.Location = new System.Drawing.Point(324, 71);
            cmbPrioridad.Name = "cmbPrioridad";
            cmbPrioridad.NombreTabla = "";
            cmbPrioridad.OrdenAlfabetico = false;
            cmbPrioridad.Size = new System.Drawing.Size(195, 26);
            cmbPrioridad.SSQL = "";
            cmbPrioridad.TabIndex = 5;
            cmbPrioridad.TablaOVistaConsulta = "TCASOS_PRIORIDAD";
            cmbPrioridad.UsaDataGlobal = false;
            cmbPrioridad.ValorPorDefecto = "Media";
            cmbPrioridad.ValueMember = "Nombre";
            // 
            // lblPrioridad
            // 
            lblPrioridad.AutoSize = true;
            lblPrioridad.BackColor = System.Drawing.Color.Transparent;
            lblPrioridad.CampoData = "";
            lblPrioridad.DSData = null;
            lblPrioridad.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold);
            lblPrioridad.ForeColor = System.Drawing.Color.FromArgb(26, 26, 26);
            lblPrioridad.Location = new System.Drawing.Point(324, 55);
            lblPrioridad.Name = "lblPrioridad";
            lblPrioridad.NombreTabla = "";
            lblPrioridad.Size = new System.Drawing.Size(60, 15);
            lblPrioridad.TabIndex = 4;
            lblPrioridad.Text = "Prioridad:";
            lblPrioridad.ValorPorDefecto = "";
            // 
            // txtResponsable
            // 
            txtResponsable.AMostrar = null;
            txtResponsable.autoSenTab = true;
            txtResponsable.AValidar = null;
            txtResponsable.BackColor = System.Drawing.Color.FromArgb(255, 255, 255);
            txtResponsable.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            txtResponsable.CampoBusquedaID = "";
            txtResponsable.CampoData = "Responsable_Nombre";
            txtResponsable.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            txtResponsable.ColumnasBusqGeneral = null;
            txtResponsable.CondicionABuscar = " Campo_Busqueda Like '%' + @aBuscar + '%' ";
            txtResponsable.Decimales = 0;
            txtResponsable.drFilaSel = null;
            txtResponsable.DSData = DSDatos;
            txtResponsable.EsAutoGenerado = false;
            txtResponsable.EsBusqueda = false;
            txtResponsable.EsBusquedaAutoIncremental = false;
            txtResponsable.EsEditable = true;
            txtResponsable.FiltroBusqueda = "";
            txtResponsable.Font = new System.Drawing.Font("Segoe UI Variable Text", 10F);
            txtResponsable.ForeColor = System.Drawing.Color.FromArgb(26, 26, 26);
            txtResponsable.Formato = DralaZo.Enums.TbFormato.Lectura;
            txtResponsable.Location = new System.Drawing.Point(12, 71);
            txtResponsable.Name = "txtResponsable";
            txtResponsable.NombreTabla = "";
            txtResponsable.SepDecimal = '\0';
            txtResponsable.Size = new System.Drawing.Size(296, 25);
            txtResponsable.TabIndex = 3;
            txtResponsable.TablaOVistaBusqueda = "";
            txtResponsable.TipoCampoBusqueda = DralaZo.Enums.TbTipoCampoBusqueda.CampoNumerico;
            txtResponsable.TipoDocumento = 0;
            txtResponsable.TituloBusqueda = "BUSQUEDA GENERAL";
            txtResponsable.ValorPorDefecto = "";
            // 
            // lblResponsable
            // 
            lblResponsable.AutoSize = true;
            lblResponsable.BackColor = System.Drawing.Color.Transparent;
            lblResponsable.CampoData = "";
            lblResponsable.DSData = null;
            lblResponsable.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold);
            lblResponsable.ForeColor = System.Drawing.Color.FromArgb(26, 26, 26);
            lblResponsable.Location = new System.Drawing.Point(12, 55);
            lblResponsable.Name = "lblResponsable";
            lblResponsable.NombreTabla = "";
            lblResponsable.Size = new System.Drawing.Size(79, 15);
            lblResponsable.TabIndex = 2;
            lblResponsable.Text = "Responsable:";
            lblResponsable.ValorPorDefecto = "";
            // 
            // txtTituloCaso
            // 
            txtTituloCaso.AMostrar = null;
            txtTituloCaso.autoSenTab = true;
            txtTituloCaso.AValidar = null;
            txtTituloCaso.BackColor = System.Drawing.Color.FromArgb(255, 255, 255);
            txtTituloCaso.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            txtTituloCaso.CampoBusquedaID = "";
            txtTituloCaso.CampoData = "Titulo_Caso";
            txtTituloCaso.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            txtTituloCaso.ColumnasBusqGeneral = null;
            txtTituloCaso.CondicionABuscar = " Campo_Busqueda Like '%' + @aBuscar + '%' ";
            txtTituloCaso.Decimales = 0;
            txtTituloCaso.drFilaSel = null;
            txtTituloCaso.DSData = DSDatos;
            txtTituloCaso.EsAutoGenerado = false;
            txtTituloCaso.EsBusqueda = false;
            txtTituloCaso.EsBusquedaAutoIncremental = false;
            txtTituloCaso.EsEditable = true;
            txtTituloCaso.FiltroBusqueda = "";
            txtTituloCaso.Font = new System.Drawing.Font("Segoe UI Variable Text", 10F);
            txtTituloCaso.ForeColor = System.Drawing.Color.FromArgb(26, 26, 26);
            txtTituloCaso.Formato = DralaZo.Enums.TbFormato.Lectura;
            txtTituloCaso.Location = new System.Drawing.Point(12, 23);
            txtTituloCaso.Name = "txtTituloCaso";
            txtTituloCaso.NombreTabla = "";
            txtTituloCaso.SepDecimal = '\0';
            txtTituloCaso.Size = new System.Drawing.Size(506, 25);
            txtTituloCaso.TabIndex = 1;
            txtTituloCaso.TablaOVistaBusqueda = "";
            txtTituloCaso.TipoCampoBusqueda = DralaZo.Enums.TbTipoCampoBusqueda.CampoNumerico;
            txtTituloCaso.TipoDocumento = 0;
            txtTituloCaso.TituloBusqueda = "BUSQUEDA GENERAL";
            txtTituloCaso.ValorPorDefecto = "";
            // 
            // lblTituloCaso
            // 
            lblTituloCaso.AutoSize = true;
            lblTituloCaso.BackColor = System.Drawing.Color.Transparent;
            lblTituloCaso.CampoData = "";
            lblTituloCaso.DSData = null;
            lblTituloCaso.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold);
            lblTituloCaso.ForeColor = System.Drawing.Color.FromArgb(26, 26, 26);
            lblTituloCaso.Location = new System.Drawing.Point(12, 6);
            lblTituloCaso.Name = "lblTituloCaso";
            lblTituloCaso.NombreTabla = "";
            lblTituloCaso.Size = new System.Drawing.Size(106, 15);
            lblTituloCaso.TabIndex = 0;
            lblTituloCaso.Text = "Título / Concepto:";
            lblTituloCaso.ValorPorDefecto = "";
            // 
            // pnlBalances
            // 
            pnlBalances.BackColor = System.Drawing.Color.FromArgb(241, 245, 249);
            pnlBalances.BorderColor = System.Drawing.Color.FromArgb(226, 232, 240);
            pnlBalances.BorderRadius = 8;
            pnlBalances.Controls.Add(lblBalancePendiente);
            pnlBalances.Controls.Add(lblTitleBalance);
            pnlBalances.Controls.Add(lblMontoPagado);
            pnlBalances.Controls.Add(lblTitlePagado);
            pnlBalances.Controls.Add(lblMontoTotal);
            pnlBalances.Controls.Add(lblTitleTotal);
            pnlBalances.Dock = DockStyle.Top;
            pnlBalances.ForeColor = System.Drawing.Color.FromArgb(26, 26, 26);
            pnlBalances.Location = new System.Drawing.Point(0, 171);
            pnlBalances.Name = "pnlBalances";
            pnlBalances.Padding = new System.Windows.Forms.Padding(12, 6, 12, 6);
            pnlBalances.Size = new System.Drawing.Size(950, 63);
            pnlBalances.TabIndex = 2;
            // 
            // lblBalancePendiente
            // 
            lblBalancePendiente.AutoSize = true;
            lblBalancePendiente.BackColor = System.Drawing.Color.Transparent;
            lblBalancePendiente.CampoData = "";
            lblBalancePendiente.DSData = null;
            lblBalancePendiente.Font = new System.Drawing.Font("Segoe UI", 12.5F, System.Drawing.FontStyle.Bold);
            lblBalancePendiente.ForeColor = System.Drawing.Color.FromArgb(220, 38, 38);
            lblBalancePendiente.Location = new System.Drawing.Point(638, 31);
            lblBalancePendiente.Name = "lblBalancePendiente";
            lblBalancePendiente.NombreTabla = "";
            lblBalancePendiente.Size = new System.Drawing.Size(84, 23);
            lblBalancePendiente.TabIndex = 5;
            lblBalancePendiente.Text = "RD$ 0.00";
            lblBalancePendiente.ValorPorDefecto = "";
            // 
            // lblTitleBalance
            // 
            lblTitleBalance.AutoSize = true;
            lblTitleBalance.BackColor = System.Drawing.Color.Transparent;
            lblTitleBalance.CampoData = "";
            lblTitleBalance.DSData = null;
            lblTitleBalance.Font = new System.Drawing.Font("Segoe UI", 8.5F, System.Drawing.FontStyle.Bold);
            lblTitleBalance.ForeColor = System.Drawing.Color.FromArgb(71, 85, 105);
            lblTitleBalance.Location = new System.Drawing.Point(638, 11);
            lblTitleBalance.Name = "lblTitleBalance";
            lblTitleBalance.NombreTabla = "";
            lblTitleBalance.Size = new System.Drawing.Size(204, 15);
            lblTitleBalance.TabIndex = 4;
            lblTitleBalance.Text = "BALANCE PENDIENTE ACUMULADO";
            lblTitleBalance.ValorPorDefecto = "";
            // 
            // lblMontoPagado
            // 
            lblMontoPagado.AutoSize = true;
            lblMontoPagado.BackColor = System.Drawing.Color.Transparent;
            lblMontoPagado.CampoData = "";
            lblMontoPagado.DSData = null;
            lblMontoPagado.Font = new System.Drawing.Font("Segoe UI", 12.5F, System.Drawing.FontStyle.Bold);
            lblMontoPagado.ForeColor = System.Drawing.Color.FromArgb(16, 185, 129);
            lblMontoPagado.Location = new System.Drawing.Point(334, 31);
            lblMontoPagado.Name = "lblMontoPagado";
            lblMontoPagado.NombreTabla = "";
            lblMontoPagado.Size = new System.Drawing.Size(84, 23);
            lblMontoPagado.TabIndex = 3;
            lblMontoPagado.Text = "RD$ 0.00";
            lblMontoPagado.ValorPorDefecto = "";
            // 
            // lblTitlePagado
            // 
            lblTitlePagado.AutoSize = true;
            lblTitlePagado.BackColor = System.Drawing.Color.Transparent;
            lblTitlePagado.CampoData = "";
            lblTitlePagado.DSData = null;
            lblTitlePagado.Font = new System.Drawing.Font("Segoe UI", 8.5F, System.Drawing.FontStyle.Bold);
            lblTitlePagado.ForeColor = System.Drawing.Color.FromArgb(71, 85, 105);
            lblTitlePagado.Location = new System.Drawing.Point(334, 11);
            lblTitlePagado.Name = "lblTitlePagado";
            lblTitlePagado.NombreTabla = "";
            lblTitlePagado.Size = new System.Drawing.Size(143, 15);
            lblTitlePagado.TabIndex = 2;
            lblTitlePagado.Text = "MONTO PAGADO TOTAL";
            lblTitlePagado.ValorPorDefecto = "";
            // 
            // lblMontoTotal
            // 
            lblMontoTotal.AutoSize = true;
            lblMontoTotal.BackColor = System.Drawing.Color.Transparent;
            lblMontoTotal.CampoData = "";
            lblMontoTotal.DSData = null;
            lblMontoTotal.Font = new System.Drawing.Font("Segoe UI", 12.5F, System.Drawing.FontStyle.Bold);
            lblMontoTotal.ForeColor = System.Drawing.Color.FromArgb(30, 41, 59);
            lblMontoTotal.Location = new System.Drawing.Point(31, 31);
            lblMontoTotal.Name = "lblMontoTotal";
            lblMontoTotal.NombreTabla = "";
            lblMontoTotal.Size = new System.Drawing.Size(84, 23);
            lblMontoTotal.TabIndex = 1;
            lblMontoTotal.Text = "RD$ 0.00";
            lblMontoTotal.ValorPorDefecto = "";
            // 
            // lblTitleTotal
            // 
            lblTitleTotal.AutoSize = true;
            lblTitleTotal.BackColor = System.Drawing.Color.Transparent;
            lblTitleTotal.CampoData = "";
            lblTitleTotal.DSData = null;
            lblTitleTotal.Font = new System.Drawing.Font("Segoe UI", 8.5F, System.Drawing.FontStyle.Bold);
            lblTitleTotal.ForeColor = System.Drawing.Color.FromArgb(71, 85, 105);
            lblTitleTotal.Location = new System.Drawing.Point(31, 11);
            lblTitleTotal.Name = "lblTitleTotal";
            lblTitleTotal.NombreTabla = "";
            lblTitleTotal.Size = new System.Drawing.Size(164, 15);
            lblTitleTotal.TabIndex = 0;
            lblTitleTotal.Text = "MONTO FACTURADO TOTAL";
            lblTitleTotal.ValorPorDefecto = "";
            // 
            // pnlFacturasHeader
            // 
            pnlFacturasHeader.BackColor = System.Drawing.Color.FromArgb(241, 245, 249);
            pnlFacturasHeader.BorderColor = System.Drawing.Color.Transparent;
            pnlFacturasHeader.BorderRadius = 8;
            pnlFacturasHeader.Controls.Add(btnVincularFactura);
            pnlFacturasHeader.Controls.Add(lblTitleFacturas);
            pnlFacturasHeader.Dock = DockStyle.Top;
            pnlFacturasHeader.ForeColor = System.Drawing.Color.FromArgb(26, 26, 26);
            pnlFacturasHeader.Location = new System.Drawing.Point(3, 3);
            pnlFacturasHeader.Name = "pnlFacturasHeader";
            pnlFacturasHeader.Size = new System.Drawing.Size(936, 45);
            pnlFacturasHeader.TabIndex = 0;
            // 
            // btnVincularFactura
            // 
            btnVincularFactura.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            btnVincularFactura.Anchor = AnchorStyles.Right | AnchorStyles.Top;
            btnVincularFactura.BackColor = System.Drawing.Color.Transparent;
            btnVincularFactura.BadgeText = "";
            btnVincularFactura.BorderColor = System.Drawing.Color.Transparent;
            btnVincularFactura.BorderRadius = 4;
            btnVincularFactura.BorderSize = 0;
            btnVincularFactura.Checked = false;
            btnVincularFactura.CheckedBackColor = System.Drawing.Color.Empty;
            btnVincularFactura.CheckedForeColor = System.Drawing.Color.Empty;
            btnVincularFactura.DescriptionColor = System.Drawing.Color.Empty;
            btnVincularFactura.DescriptionFont = new System.Drawing.Font("Segoe UI", 8.5F);
            btnVincularFactura.DescriptionText = "";
            btnVincularFactura.EnableRipple = true;
            btnVincularFactura.EstiloBoton = DralaZo.Enums.VelreFenButtonStyle.Primary;
            btnVincularFactura.FiltroEstatico = null;
            btnVincularFactura.FlatStyle = FlatStyle.Flat;
            btnVincularFactura.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold);
            btnVincularFactura.ForeColor = System.Drawing.Color.FromArgb(255, 255, 255);
            btnVincularFactura.IconAlignment = DralaZo.Controles.ButtonIconAlignment.Left;
            btnVincularFactura.IconChar = "ri-save-line";
            btnVincularFactura.IconColor = System.Drawing.Color.FromArgb(255, 255, 255);
            btnVincularFactura.IconSize = 16;
            btnVincularFactura.IsLoading = false;
            btnVincularFactura.IsToggle = false;
            btnVincularFactura.Location = new System.Drawing.Point(785, 8);
            btnVincularFactura.Name = "btnVincularFactura";
            btnVincularFactura.RippleColor = System.Drawing.Color.FromArgb(80, 255, 255, 255);
            btnVincularFactura.Size = new System.Drawing.Size(144, 28);
            btnVincularFactura.TabIndex = 1;
            btnVincularFactura.Text = "Vincular Factura";
            btnVincularFactura.TipoBoton = DralaZo.Enums.TbTipoBoton.CrearCita;
            btnVincularFactura.UseVisualStyleBackColor = false;
            btnVincularFactura.Click += btnVincularFactura_Click;
            // 
            // lblTitleFacturas
            // 
            lblTitleFacturas.AutoSize = true;
            lblTitleFacturas.BackColor = System.Drawing.Color.Transparent;
            lblTitleFacturas.CampoData = "";
            lblTitleFacturas.DSData = null;
            lblTitleFacturas.Font = new System.Drawing.Font("Segoe UI", 9.5F, System.Drawing.FontStyle.Bold);
            lblTitleFacturas.ForeColor = System.Drawing.Color.FromArgb(26, 26, 26);
            lblTitleFacturas.Location = new System.Drawing.Point(12, 13);
            lblTitleFacturas.Name = "lblTitleFacturas";
            lblTitleFacturas.NombreTabla = "";
            lblTitleFacturas.Size = new System.Drawing.Size(203, 17);
            lblTitleFacturas.TabIndex = 0;
            lblTitleFacturas.Text = "Facturas Vinculadas a este Caso";
            lblTitleFacturas.ValorPorDefecto = "";
            // 
            // dgvFacturas
            // 
            dgvFacturas.AllowUserToAddRows = false;
            dgvFacturas.AllowUserToDeleteRows = false;
            dgvFacturas.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            dgvFacturas.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            dgvFacturas.Dock = DockStyle.Fill;
            dgvFacturas.Location = new System.Drawing.Point(3, 48);
            dgvFacturas.Name = "dgvFacturas";
            dgvFacturas.ReadOnly = true;
            dgvFacturas.RowHeadersWidth = 51;
            dgvFacturas.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            dgvFacturas.Size = new System.Drawing.Size(936, 280);
            dgvFacturas.TabIndex = 1;
            // 
            // tabControlMain
            // 
            tabControlMain.Controls.Add(tabFacturas);
            tabControlMain.Controls.Add(tabComentarios);
            tabControlMain.Controls.Add(tabTimeline);
            tabControlMain.Dock = DockStyle.Fill;
            tabControlMain.Location = new System.Drawing.Point(0, 283);
            tabControlMain.Name = "tabControlMain";
            tabControlMain.SelectedIndex = 0;
            tabControlMain.Size = new System.Drawing.Size(950, 361);
            tabControlMain.TabIndex = 3;
            // 
            // tabFacturas
            // 
            tabFacturas.Controls.Add(dgvFacturas);
            tabFacturas.Controls.Add(pnlFacturasHeader);
            tabFacturas.Location = new System.Drawing.Point(4, 26);
            tabFacturas.Name = "tabFacturas";
            tabFacturas.Padding = new System.Windows.Forms.Padding(3);
            tabFacturas.Size = new System.Drawing.Size(942, 331);
            tabFacturas.TabIndex = 0;
            tabFacturas.Text = "Facturas Vinculadas";
            tabFacturas.UseVisualStyleBackColor = true;
            // 
            // tabComentarios
            // 
            tabComentarios.Controls.Add(dgvComentarios);
            tabComentarios.Controls.Add(pnlNuevoComentario);
            tabComentarios.Location = new System.Drawing.Point(4, 26);
            tabComentarios.Name = "tabComentarios";
            tabComentarios.Padding = new System.Windows.Forms.Padding(3);
            tabComentarios.Size = new System.Drawing.Size(942, 328);
            tabComentarios.TabIndex = 1;
            tabComentarios.Text = "Comentarios & Notas";
            tabComentarios.UseVisualStyleBackColor = true;
            // 
            // dgvComentarios
            // 
            dgvComentarios.AllowUserToAddRows = false;
            dgvComentarios.AllowUserToDeleteRows = false;
            dgvComentarios.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            dgvComentarios.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            dgvComentarios.Dock = DockStyle.Fill;
            dgvComentarios.Location = new System.Drawing.Point(3, 55);
            dgvComentarios.Name = "dgvComentarios";
            dgvComentarios.ReadOnly = true;
            dgvComentarios.RowHeadersWidth = 51;
            dgvComentarios.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            dgvComentarios.Size = new System.Drawing.Size(936, 270);
            dgvComentarios.TabIndex = 1;
            // 
            // pnlNuevoComentario
            // 
            pnlNuevoComentario.BackColor = System.Drawing.Color.FromArgb(241, 245, 249);
            pnlNuevoComentario.BorderColor = System.Drawing.Color.Transparent;
            pnlNuevoComentario.BorderRadius = 8;
            pnlNuevoComentario.Controls.Add(btnAgregarComentario);
            pnlNuevoComentario.Controls.Add(txtComentarioNuevo);
            pnlNuevoComentario.Dock = DockStyle.Top;
            pnlNuevoComentario.ForeColor = System.Drawing.Color.FromArgb(26, 26, 26);
            pnlNuevoComentario.Location = new System.Drawing.Point(3, 3);
            pnlNuevoComentario.Name = "pnlNuevoComentario";
            pnlNuevoComentario.Size = new System.Drawing.Size(936, 52);
            pnlNuevoComentario.TabIndex = 0;
            // 
            // btnAgregarComentario
            // 
            btnAgregarComentario.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            btnAgregarComentario.Anchor = AnchorStyles.Right | AnchorStyles.Top;
            btnAgregarComentario.BackColor = System.Drawing.Color.Transparent;
            btnAgregarComentario.BadgeText = "";
            btnAgregarComentario.BorderColor = System.Drawing.Color.Transparent;
            btnAgregarComentario.BorderRadius = 4;
            btnAgregarComentario.BorderSize = 0;
            btnAgregarComentario.Checked = false;
            btnAgregarComentario.CheckedBackColor = System.Drawing.Color.Empty;
            btnAgregarComentario.CheckedForeColor = System.Drawing.Color.Empty;
            btnAgregarComentario.DescriptionColor = System.Drawing.Color.Empty;
            btnAgregarComentario.DescriptionFont = new System.Drawing.Font("Segoe UI", 8.5F);
            btnAgregarComentario.DescriptionText = "";
            btnAgregarComentario.EnableRipple = true;
            btnAgregarComentario.EstiloBoton = DralaZo.Enums.VelreFenButtonStyle.Success;
            btnAgregarComentario.FiltroEstatico = null;
            btnAgregarComentario.FlatStyle = FlatStyle.Flat;
            btnAgregarComentario.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold);
            btnAgregarComentario.ForeColor = System.Drawing.Color.FromArgb(255, 255, 255);
            btnAgregarComentario.IconAlignment = DralaZo.Controles.ButtonIconAlignment.Left;
            btnAgregarComentario.IconChar = "ri-checkbox-circle-line";
            btnAgregarComentario.IconColor = System.Drawing.Color.FromArgb(255, 255, 255);
            btnAgregarComentario.IconSize = 16;
            btnAgregarComentario.IsLoading = false;
            btnAgregarComentario.IsToggle = false;
            btnAgregarComentario.Location = new System.Drawing.Point(800, 11);
            btnAgregarComentario.Name = "btnAgregarComentario";
            btnAgregarComentario.RippleColor = System.Drawing.Color.FromArgb(80, 255, 255, 255);
            btnAgregarComentario.Size = new System.Drawing.Size(124, 28);
            btnAgregarComentario.TabIndex = 1;
            btnAgregarComentario.Text = "Guardar Nota";
            btnAgregarComentario.TipoBoton = DralaZo.Enums.TbTipoBoton.GuardarVisita;
            btnAgregarComentario.UseVisualStyleBackColor = false;
            btnAgregarComentario.Click += btnAgregarComentario_Click;
            // 
            // txtComentarioNuevo
            // 
            txtComentarioNuevo.AMostrar = null;
            txtComentarioNuevo.Anchor = AnchorStyles.Left | AnchorStyles.Right | AnchorStyles.Top;
            txtComentarioNuevo.autoSenTab = true;
            txtComentarioNuevo.AValidar = null;
            txtComentarioNuevo.BackColor = System.Drawing.Color.FromArgb(255, 255, 255);
            txtComentarioNuevo.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            txtComentarioNuevo.CampoBusquedaID = "";
            txtComentarioNuevo.CampoData = "";
            txtComentarioNuevo.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            txtComentarioNuevo.ColumnasBusqGeneral = null;
            txtComentarioNuevo.CondicionABuscar = " Campo_Busqueda Like '%' + @aBuscar + '%' ";
            txtComentarioNuevo.Decimales = 0;
            txtComentarioNuevo.drFilaSel = null;
            txtComentarioNuevo.DSData = null;
            txtComentarioNuevo.EsAutoGenerado = false;
            txtComentarioNuevo.EsBusqueda = false;
            txtComentarioNuevo.EsBusquedaAutoIncremental = false;
            txtComentarioNuevo.EsEditable = true;
            txtComentarioNuevo.FiltroBusqueda = "";
            txtComentarioNuevo.Font = new System.Drawing.Font("Segoe UI Variable Text", 10.5F);
            txtComentarioNuevo.ForeColor = System.Drawing.Color.FromArgb(26, 26, 26);
            txtComentarioNuevo.Formato = DralaZo.Enums.TbFormato.Lectura;
            txtComentarioNuevo.Location = new System.Drawing.Point(12, 14);
            txtComentarioNuevo.Name = "txtComentarioNuevo";
            txtComentarioNuevo.NombreTabla = "";
            txtComentarioNuevo.SepDecimal = '\0';
            txtComentarioNuevo.Size = new System.Drawing.Size(771, 26);
            txtComentarioNuevo.TabIndex = 0;
            txtComentarioNuevo.TablaOVistaBusqueda = "";
            txtComentarioNuevo.TipoCampoBusqueda = DralaZo.Enums.TbTipoCampoBusqueda.CampoNumerico;
            txtComentarioNuevo.TipoDocumento = 0;
            txtComentarioNuevo.TituloBusqueda = "BUSQUEDA GENERAL";
            txtComentarioNuevo.ValorPorDefecto = "";
            // 
            // tabTimeline
            // 
            tabTimeline.Controls.Add(dgvTimeline);
            tabTimeline.Location = new System.Drawing.Point(4, 26);
            tabTimeline.Name = "tabTimeline";
            tabTimeline.Padding = new System.Windows.Forms.Padding(3);
            tabTimeline.Size = new System.Drawing.Size(942, 328);
            tabTimeline.TabIndex = 2;
            tabTimeline.Text = "Línea de Tiempo / Auditoría";
            tabTimeline.UseVisualStyleBackColor = true;
            // 
            // dgvTimeline
            // 
            dgvTimeline.AllowUserToAddRows = false;
            dgvTimeline.AllowUserToDeleteRows = false;
            dgvTimeline.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            dgvTimeline.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            dgvTimeline.Dock = DockStyle.Fill;
            dgvTimeline.Location = new System.Drawing.Point(3, 3);
            dgvTimeline.Name = "dgvTimeline";
            dgvTimeline.ReadOnly = true;
            dgvTimeline.RowHeadersWidth = 51;
            dgvTimeline.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            dgvTimeline.Size = new System.Drawing.Size(936, 322);
            dgvTimeline.TabIndex = 0;
            // 
            // pnlAccionesEstado
            // 
            pnlAccionesEstado.BackColor = System.Drawing.Color.FromArgb(241, 245, 249);
            pnlAccionesEstado.BorderColor = System.Drawing.Color.Transparent;
            pnlAccionesEstado.BorderRadius = 8;
            pnlAccionesEstado.Controls.Add(btnCambiarEstado);
            pnlAccionesEstado.Controls.Add(txtComentarioCambioEstado);
            pnlAccionesEstado.Controls.Add(lblComentarioEstado);
            pnlAccionesEstado.Controls.Add(cmbNuevoEstado);
            pnlAccionesEstado.Controls.Add(lblCambiarEstado);
            pnlAccionesEstado.Dock = DockStyle.Top;
            pnlAccionesEstado.ForeColor = System.Drawing.Color.FromArgb(26, 26, 26);
            pnlAccionesEstado.Location = new System.Drawing.Point(0, 234);
            pnlAccionesEstado.Name = "pnlAccionesEstado";
            pnlAccionesEstado.Size = new System.Drawing.Size(950, 49);
            pnlAccionesEstado.TabIndex = 3;
            // 
            // btnCambiarEstado
            // 
            btnCambiarEstado.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            btnCambiarEstado.Anchor = AnchorStyles.Right | AnchorStyles.Top;
            btnCambiarEstado.BackColor = System.Drawing.Color.Transparent;
            btnCambiarEstado.BadgeText = "";
            btnCambiarEstado.BorderColor = System.Drawing.Color.Transparent;
            btnCambiarEstado.BorderRadius = 4;
            btnCambiarEstado.BorderSize = 0;
            btnCambiarEstado.Checked = false;
            btnCambiarEstado.CheckedBackColor = System.Drawing.Color.Empty;
            btnCambiarEstado.CheckedForeColor = System.Drawing.Color.Empty;
            btnCambiarEstado.DescriptionColor = System.Drawing.Color.Empty;
            btnCambiarEstado.DescriptionFont = new System.Drawing.Font("Segoe UI", 8.5F);
            btnCambiarEstado.DescriptionText = "";
            btnCambiarEstado.EnableRipple = true;
            btnCambiarEstado.EstiloBoton = DralaZo.Enums.VelreFenButtonStyle.Primary;
            btnCambiarEstado.FiltroEstatico = null;
            btnCambiarEstado.FlatStyle = FlatStyle.Flat;
            btnCambiarEstado.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold);
            btnCambiarEstado.ForeColor = System.Drawing.Color.FromArgb(255, 255, 255);
            btnCambiarEstado.IconAlignment = DralaZo.Controles.ButtonIconAlignment.Left;
            btnCambiarEstado.IconChar = "ri-save-line";
            btnCambiarEstado.IconColor = System.Drawing.Color.FromArgb(255, 255, 255);
            btnCambiarEstado.IconSize = 16;
            btnCambiarEstado.IsLoading = false;
            btnCambiarEstado.IsToggle = false;
            btnCambiarEstado.Location = new System.Drawing.Point(751, 11);
            btnCambiarEstado.Name = "btnCambiarEstado";
            btnCambiarEstado.RippleColor = System.Drawing.Color.FromArgb(80, 255, 255, 255);
            btnCambiarEstado.Size = new System.Drawing.Size(183, 28);
            btnCambiarEstado.TabIndex = 4;
            btnCambiarEstado.Text = "Cambiar Estado Ticket";
            btnCambiarEstado.TipoBoton = DralaZo.Enums.TbTipoBoton.CrearCita;
            btnCambiarEstado.UseVisualStyleBackColor = false;
            btnCambiarEstado.Click += btnCambiarEstado_Click;
            // 
            // txtComentarioCambioEstado
            // 
            txtComentarioCambioEstado.AMostrar = null;
            txtComentarioCambioEstado.autoSenTab = true;
            txtComentarioCambioEstado.AValidar = null;
            txtComentarioCambioEstado.BackColor = System.Drawing.Color.FromArgb(255, 255, 255);
            txtComentarioCambioEstado.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            txtComentarioCambioEstado.CampoBusquedaID = "";
            txtComentarioCambioEstado.CampoData = "";
            txtComentarioCambioEstado.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            txtComentarioCambioEstado.ColumnasBusqGeneral = null;
            txtComentarioCambioEstado.CondicionABuscar = " Campo_Busqueda Like '%' + @aBuscar + '%' ";
            txtComentarioCambioEstado.Decimales = 0;
            txtComentarioCambioEstado.drFilaSel = null;
            txtComentarioCambioEstado.DSData = null;
            txtComentarioCambioEstado.EsAutoGenerado = false;
            txtComentarioCambioEstado.EsBusqueda = false;
            txtComentarioCambioEstado.EsBusquedaAutoIncremental = false;
            txtComentarioCambioEstado.EsEditable = true;
            txtComentarioCambioEstado.FiltroBusqueda = "";
            txtComentarioCambioEstado.Font = new System.Drawing.Font("Segoe UI Variable Text", 10.5F);
            txtComentarioCambioEstado.ForeColor = System.Drawing.Color.FromArgb(26, 26, 26);
            txtComentarioCambioEstado.Formato = DralaZo.Enums.TbFormato.Lectura;
            txtComentarioCambioEstado.Location = new System.Drawing.Point(352, 12);
            txtComentarioCambioEstado.Name = "txtComentarioCambioEstado";
            txtComentarioCambioEstado.NombreTabla = "";
            txtComentarioCambioEstado.SepDecimal = '\0';
            txtComentarioCambioEstado.Size = new System.Drawing.Size(385, 26);
            txtComentarioCambioEstado.TabIndex = 3;
            txtComentarioCambioEstado.TablaOVistaBusqueda = "";
            txtComentarioCambioEstado.TipoCampoBusqueda = DralaZo.Enums.TbTipoCampoBusqueda.CampoNumerico;
            txtComentarioCambioEstado.TipoDocumento = 0;
            txtComentarioCambioEstado.TituloBusqueda = "BUSQUEDA GENERAL";
            txtComentarioCambioEstado.ValorPorDefecto = "";
            // 
            // lblComentarioEstado
            // 
            lblComentarioEstado.AutoSize = true;
            lblComentarioEstado.BackColor = System.Drawing.Color.Transparent;
            lblComentarioEstado.CampoData = "";
            lblComentarioEstado.DSData = null;
            lblComentarioEstado.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold);
            lblComentarioEstado.ForeColor = System.Drawing.Color.FromArgb(26, 26, 26);
            lblComentarioEstado.Location = new System.Drawing.Point(268, 16);
            lblComentarioEstado.Name = "lblComentarioEstado";
            lblComentarioEstado.NombreTabla = "";
            lblComentarioEstado.Size = new System.Drawing.Size(78, 15);
            lblComentarioEstado.TabIndex = 2;
            lblComentarioEstado.Text = "Justificación:";
            lblComentarioEstado.ValorPorDefecto = "";
            // 
            // cmbNuevoEstado
            // 
            cmbNuevoEstado.AnadirItensSeleccione = false;
            cmbNuevoEstado.AValidar = null;
            cmbNuevoEstado.BackColor = System.Drawing.Color.FromArgb(255, 255, 255);
            cmbNuevoEstado.CampoData = "";
            cmbNuevoEstado.CampoJoinCombobox2 = "";
            cmbNuevoEstado.ComboboxAFiltrar = null;
            cmbNuevoEstado.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            cmbNuevoEstado.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            cmbNuevoEstado.DSData = null;
            cmbNuevoEstado.EsEditable = true;
            cmbNuevoEstado.EsTablaSistema = false;
            cmbNuevoEstado.FiltroBusqueda = "";
            cmbNuevoEstado.Font = new System.Drawing.Font("Segoe UI Variable Text", 10.5F);
            cmbNuevoEstado.ForeColor = System.Drawing.Color.FromArgb(26, 26, 26);
            cmbNuevoEstado.FormattingEnabled = true;
            cmbNuevoEstado.Location = new System.Drawing.Point(104, 11);
            cmbNuevoEstado.Name = "cmbNuevoEstado";
            cmbNuevoEstado.NombreTabla = "";
            cmbNuevoEstado.OrdenAlfabetico = true;
            cmbNuevoEstado.Size = new System.Drawing.Size(155, 27);
            cmbNuevoEstado.SSQL = "";
            cmbNuevoEstado.TabIndex = 1;
            cmbNuevoEstado.TablaOVistaConsulta = "";
            cmbNuevoEstado.UsaDataGlobal = false;
            cmbNuevoEstado.ValorPorDefecto = "0";
            // 
            // lblCambiarEstado
            // 
            lblCambiarEstado.AutoSize = true;
            lblCambiarEstado.BackColor = System.Drawing.Color.Transparent;
            lblCambiarEstado.CampoData = "";
            lblCambiarEstado.DSData = null;
            lblCambiarEstado.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold);
            lblCambiarEstado.ForeColor = System.Drawing.Color.FromArgb(26, 26, 26);
            lblCambiarEstado.Location = new System.Drawing.Point(12, 16);
            lblCambiarEstado.Name = "lblCambiarEstado";
            lblCambiarEstado.NombreTabla = "";
            lblCambiarEstado.Size = new System.Drawing.Size(86, 15);
            lblCambiarEstado.TabIndex = 0;
            lblCambiarEstado.Text = "Nuevo Estado:";
            lblCambiarEstado.ValorPorDefecto = "";
            // 
            // FormGestionCasosR
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(7F, 17F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            BackColor = System.Drawing.Color.FromArgb(240, 243, 248);
            ClientSize = new System.Drawing.Size(950, 644);
            Controls.Add(tabControlMain);
            Controls.Add(pnlAccionesEstado);
            Controls.Add(pnlBalances);
            Controls.Add(pnlGeneral);
            Controls.Add(pnlHeader);
            Font = new System.Drawing.Font("Segoe UI", 9.75F);
            ForeColor = System.Drawing.Color.FromArgb(26, 26, 26);
            Margin = new System.Windows.Forms.Padding(65, 36, 65, 36);
            Name = "FormGestionCasosR";
            Text = "Expediente de Caso";
            Load += FormCasoDetalle_Load;
            Controls.SetChildIndex(pnBotones, 0);
            Controls.SetChildIndex(pnlHeader, 0);
            Controls.SetChildIndex(pnlGeneral, 0);
            Controls.SetChildIndex(pnlBalances, 0);
            Controls.SetChildIndex(pnlAccionesEstado, 0);
            Controls.SetChildIndex(tabControlMain, 0);
            pnBotones.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)DSDatos).EndInit();
            ((System.ComponentModel.ISupportInitialize)MyErrorProvider).EndInit();
            pnlHeader.ResumeLayout(false);
            pnlHeader.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)txtClienteId).EndInit();
            ((System.ComponentModel.ISupportInitialize)txtEstadoId).EndInit();
            pnlGeneral.ResumeLayout(false);
            pnlGeneral.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)txtObservaciones).EndInit();
            ((System.ComponentModel.ISupportInitialize)cmbPrioridad).EndInit();
            ((System.ComponentModel.ISupportInitialize)txtResponsable).EndInit();
            ((System.ComponentModel.ISupportInitialize)txtTituloCaso).EndInit();
            pnlBalances.ResumeLayout(false);
            pnlBalances.PerformLayout();
            pnlFacturasHeader.ResumeLayout(false);
            pnlFacturasHeader.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)dgvFacturas).EndInit();
            tabControlMain.ResumeLayout(false);
            tabFacturas.ResumeLayout(false);
            tabComentarios.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)dgvComentarios).EndInit();
            pnlNuevoComentario.ResumeLayout(false);
            pnlNuevoComentario.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)txtComentarioNuevo).EndInit();
            tabTimeline.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)dgvTimeline).EndInit();
            pnlAccionesEstado.ResumeLayout(false);
            pnlAccionesEstado.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)txtComentarioCambioEstado).EndInit();
            ((System.ComponentModel.ISupportInitialize)cmbNuevoEstado).EndInit();
            ResumeLayout(false);
        }

        #endregion
    }
}
