using DralaZo.Controles;
using DralaZo.Enums;

namespace BelbeLio
{
    partial class FormCajaChicasR
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private DralaZo.Controles.VelreFenLabel lblNombre;
        private DralaZo.Controles.VelreFenTextBox txtNombre;
        private DralaZo.Controles.VelreFenLabel lblResponsable;
        private DralaZo.Controles.VelreFenTextBox txtResponsableId;
        private DralaZo.Controles.VelreFenButton btnBuscarResponsable;
        private DralaZo.Controles.VelreFenTextBox txtResponsableNombre;
        private DralaZo.Controles.VelreFenLabel lblMonto;
        private DralaZo.Controles.VelreFenNumericUpDown numMontoAutorizado;
        private DralaZo.Controles.VelreFenLabel lblCuentaContable;
        private DralaZo.Controles.VelreFenTextBox txtCuentaContable;
        private DralaZo.Controles.VelreFenButton btnBuscarCuentaContable;
        private DralaZo.Controles.VelreFenTextBox txtCuentaContableDesc;
        private DralaZo.Controles.VelreFenLabel lblObservaciones;
        private DralaZo.Controles.VelreFenTextBox txtObservaciones;
        private DralaZo.Controles.VelreFenCheckBox chkEsActivo;

        private void InitializeComponent()
        {
            this.lblNombre = new VelreFenLabel();
            this.txtNombre = new VelreFenTextBox();
            this.lblResponsable = new VelreFenLabel();
            this.txtResponsableId = new VelreFenTextBox();
            this.btnBuscarResponsable = new VelreFenButton();
            this.txtResponsableNombre = new VelreFenTextBox();
            this.lblMonto = new VelreFenLabel();
            this.numMontoAutorizado = new VelreFenNumericUpDown();
            this.lblCuentaContable = new VelreFenLabel();
            this.txtCuentaContable = new VelreFenTextBox();
            this.btnBuscarCuentaContable = new VelreFenButton();
            this.txtCuentaContableDesc = new VelreFenTextBox();
            this.lblObservaciones = new VelreFenLabel();
            this.txtObservaciones = new VelreFenTextBox();
            this.chkEsActivo = new VelreFenCheckBox();
            this.pnBotones.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.DSDatos)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.MyErrorProvider)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtNombre)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtResponsableId)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtResponsableNombre)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numMontoAutorizado)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCuentaContable)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCuentaContableDesc)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtObservaciones)).BeginInit();
            this.SuspendLayout();
            
            this.pnBotones.BackColor = System.Drawing.Color.FromArgb(225, 232, 242);
            this.pnBotones.Location = new System.Drawing.Point(0, 307);
            this.pnBotones.Margin = new System.Windows.Forms.Padding(2);
            this.pnBotones.Size = new System.Drawing.Size(495, 29);

            this.btnGrabar.Location = new System.Drawing.Point(331, 0);
            this.btnGrabar.Margin = new System.Windows.Forms.Padding(2);
            this.btnGrabar.MinimumSize = new System.Drawing.Size(82, 29);
            this.btnGrabar.Size = new System.Drawing.Size(82, 29);

            this.btnCancelar.EstiloBoton = DralaZo.Enums.VelreFenButtonStyle.Secondary;
            this.btnCancelar.ForeColor = System.Drawing.Color.FromArgb(15, 25, 40);
            this.btnCancelar.IconColor = System.Drawing.Color.FromArgb(15, 25, 40);
            this.btnCancelar.Location = new System.Drawing.Point(413, 0);
            this.btnCancelar.Margin = new System.Windows.Forms.Padding(2);
            this.btnCancelar.MinimumSize = new System.Drawing.Size(82, 29);
            this.btnCancelar.Size = new System.Drawing.Size(82, 29);

            this.btnAnterior.Margin = new System.Windows.Forms.Padding(2);
            this.btnAnterior.MinimumSize = new System.Drawing.Size(82, 29);
            this.btnAnterior.Size = new System.Drawing.Size(82, 29);
            this.toolTip1.SetToolTip(this.btnAnterior, "CTRL + A = Anterior ");

            this.btnSiguientePage.EstiloBoton = DralaZo.Enums.VelreFenButtonStyle.Primary;
            this.btnSiguientePage.Location = new System.Drawing.Point(249, 0);
            this.btnSiguientePage.Margin = new System.Windows.Forms.Padding(2);
            this.btnSiguientePage.MinimumSize = new System.Drawing.Size(82, 29);
            this.btnSiguientePage.Size = new System.Drawing.Size(82, 29);
            this.toolTip1.SetToolTip(this.btnSiguientePage, "CTRL + S = Siguiente ");

            this.lblNombreUsuario.Location = new System.Drawing.Point(82, 0);
            this.lblNombreUsuario.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.lblNombreUsuario.Size = new System.Drawing.Size(167, 29);

            // lblNombre (Nombre de Caja Chica)
            this.lblNombre.AutoSize = true;
            this.lblNombre.BackColor = System.Drawing.Color.Transparent;
            this.lblNombre.CampoData = "";
            this.lblNombre.DSData = null;
            this.lblNombre.Font = new System.Drawing.Font("Segoe UI", 9.75F);
            this.lblNombre.ForeColor = System.Drawing.Color.FromArgb(15, 25, 40);
            this.lblNombre.Location = new System.Drawing.Point(23, 26);
            this.lblNombre.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.lblNombre.Name = "lblNombre";
            this.lblNombre.NombreTabla = "";
            this.lblNombre.Size = new System.Drawing.Size(108, 17);
            this.lblNombre.TabIndex = 0;
            this.lblNombre.Text = "Nombre de Caja:";
            this.lblNombre.ValorPorDefecto = "";

            // txtNombre
            this.txtNombre.AMostrar = null;
            this.txtNombre.autoSenTab = true;
            this.txtNombre.AValidar = null;
            this.txtNombre.BackColor = System.Drawing.Color.FromArgb(255, 255, 255);
            this.txtNombre.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtNombre.CampoBusquedaID = "";
            this.txtNombre.CampoData = "";
            this.txtNombre.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtNombre.ColumnasBusqGeneral = null;
            this.txtNombre.CondicionABuscar = " Campo_Busqueda Like '%' + @aBuscar + '%' ";
            this.txtNombre.Decimales = 0;
            this.txtNombre.drFilaSel = null;
            this.txtNombre.DSData = null;
            this.txtNombre.EsAutoGenerado = false;
            this.txtNombre.EsBusqueda = false;
            this.txtNombre.EsBusquedaAutoIncremental = false;
            this.txtNombre.EsEditable = true;
            this.txtNombre.FiltroBusqueda = "";
            this.txtNombre.Font = new System.Drawing.Font("Segoe UI Variable Text", 10.5F);
            this.txtNombre.ForeColor = System.Drawing.Color.FromArgb(15, 25, 40);
            this.txtNombre.Formato = DralaZo.Enums.TbFormato.NADA;
            this.txtNombre.Location = new System.Drawing.Point(145, 22);
            this.txtNombre.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.txtNombre.Name = "txtNombre";
            this.txtNombre.NombreTabla = "";
            this.txtNombre.SepDecimal = '\0';
            this.txtNombre.Size = new System.Drawing.Size(327, 26);
            this.txtNombre.TabIndex = 1;
            this.txtNombre.TablaOVistaBusqueda = "";
            this.txtNombre.TipoCampoBusqueda = DralaZo.Enums.TbTipoCampoBusqueda.Ninguno;
            this.txtNombre.TipoDocumento = 0;
            this.txtNombre.TituloBusqueda = "BUSQUEDA GENERAL";
            this.txtNombre.ValorPorDefecto = "";

            // lblResponsable
            this.lblResponsable.AutoSize = true;
            this.lblResponsable.BackColor = System.Drawing.Color.Transparent;
            this.lblResponsable.CampoData = "";
            this.lblResponsable.DSData = null;
            this.lblResponsable.Font = new System.Drawing.Font("Segoe UI", 9.75F);
            this.lblResponsable.ForeColor = System.Drawing.Color.FromArgb(15, 25, 40);
            this.lblResponsable.Location = new System.Drawing.Point(23, 65);
            this.lblResponsable.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.lblResponsable.Name = "lblResponsable";
            this.lblResponsable.NombreTabla = "";
            this.lblResponsable.Size = new System.Drawing.Size(86, 17);
            this.lblResponsable.TabIndex = 2;
            this.lblResponsable.Text = "Responsable:";
            this.lblResponsable.ValorPorDefecto = "";

            // txtResponsableId
            this.txtResponsableId.AMostrar = null;
            this.txtResponsableId.autoSenTab = true;
            this.txtResponsableId.AValidar = null;
            this.txtResponsableId.BackColor = System.Drawing.Color.FromArgb(255, 255, 255);
            this.txtResponsableId.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtResponsableId.CampoBusquedaID = "";
            this.txtResponsableId.CampoData = "";
            this.txtResponsableId.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtResponsableId.ColumnasBusqGeneral = null;
            this.txtResponsableId.CondicionABuscar = " Campo_Busqueda Like '%' + @aBuscar + '%' ";
            this.txtResponsableId.Decimales = 0;
            this.txtResponsableId.drFilaSel = null;
            this.txtResponsableId.DSData = null;
            this.txtResponsableId.EsAutoGenerado = false;
            this.txtResponsableId.EsBusqueda = false;
            this.txtResponsableId.EsBusquedaAutoIncremental = false;
            this.txtResponsableId.EsEditable = true;
            this.txtResponsableId.FiltroBusqueda = "";
            this.txtResponsableId.Font = new System.Drawing.Font("Segoe UI Variable Text", 10.5F);
            this.txtResponsableId.ForeColor = System.Drawing.Color.FromArgb(15, 25, 40);
            this.txtResponsableId.Formato = DralaZo.Enums.TbFormato.NADA;
            this.txtResponsableId.Location = new System.Drawing.Point(145, 60);
            this.txtResponsableId.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.txtResponsableId.Name = "txtResponsableId";
            this.txtResponsableId.NombreTabla = "";
            this.txtResponsableId.SepDecimal = '\0';
            this.txtResponsableId.Size = new System.Drawing.Size(55, 26);
            this.txtResponsableId.TabIndex = 3;
            this.txtResponsableId.TablaOVistaBusqueda = "";
            this.txtResponsableId.TipoCampoBusqueda = DralaZo.Enums.TbTipoCampoBusqueda.Ninguno;
            this.txtResponsableId.TipoDocumento = 0;
            this.txtResponsableId.TituloBusqueda = "BUSQUEDA GENERAL";
            this.txtResponsableId.ValorPorDefecto = "";
            this.txtResponsableId.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtResponsableId_KeyDown);

            // btnBuscarResponsable
            this.btnBuscarResponsable.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnBuscarResponsable.BackColor = System.Drawing.Color.Transparent;
            this.btnBuscarResponsable.BadgeText = "";
            this.btnBuscarResponsable.BorderColor = System.Drawing.Color.Transparent;
            this.btnBuscarResponsable.BorderRadius = 4;
            this.btnBuscarResponsable.BorderSize = 0;
            this.btnBuscarResponsable.Checked = false;
            this.btnBuscarResponsable.CheckedBackColor = System.Drawing.Color.Empty;
            this.btnBuscarResponsable.CheckedForeColor = System.Drawing.Color.Empty;
            this.btnBuscarResponsable.DescriptionColor = System.Drawing.Color.Empty;
            this.btnBuscarResponsable.DescriptionFont = new System.Drawing.Font("Segoe UI Variable Text", 8.5F);
            this.btnBuscarResponsable.DescriptionText = "";
            this.btnBuscarResponsable.EnableRipple = true;
            this.btnBuscarResponsable.EstiloBoton = DralaZo.Enums.VelreFenButtonStyle.Primary;
            this.btnBuscarResponsable.FiltroEstatico = null;
            this.btnBuscarResponsable.Font = new System.Drawing.Font("Segoe UI Variable Display", 10.5F, System.Drawing.FontStyle.Bold);
            this.btnBuscarResponsable.ForeColor = System.Drawing.Color.FromArgb(255, 255, 255);
            this.btnBuscarResponsable.IconAlignment = DralaZo.Controles.ButtonIconAlignment.Left;
            this.btnBuscarResponsable.IconChar = "ri-search-line";
            this.btnBuscarResponsable.IconColor = System.Drawing.Color.FromArgb(255, 255, 255);
            this.btnBuscarResponsable.IconSize = 16;
            this.btnBuscarResponsable.IsLoading = false;
            this.btnBuscarResponsable.IsToggle = false;
            this.btnBuscarResponsable.Location = new System.Drawing.Point(204, 61);
            this.btnBuscarResponsable.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.btnBuscarResponsable.Name = "btnBuscarResponsable";
            this.btnBuscarResponsable.RippleColor = System.Drawing.Color.FromArgb(80, 255, 255, 255);
            this.btnBuscarResponsable.Size = new System.Drawing.Size(35, 24);
            this.btnBuscarResponsable.TabIndex = 4;
            this.btnBuscarResponsable.TipoBoton = DralaZo.Enums.TbTipoBoton.VistaGrid;
            this.btnBuscarResponsable.UseVisualStyleBackColor = true;
            this.btnBuscarResponsable.Click += new System.EventHandler(this.btnBuscarResponsable_Click);

            // txtResponsableNombre
            this.txtResponsableNombre.AMostrar = null;
            this.txtResponsableNombre.autoSenTab = true;
            this.txtResponsableNombre.AValidar = null;
            this.txtResponsableNombre.BackColor = System.Drawing.Color.FromArgb(230, 238, 248);
            this.txtResponsableNombre.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtResponsableNombre.CampoBusquedaID = "";
            this.txtResponsableNombre.CampoData = "";
            this.txtResponsableNombre.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtResponsableNombre.ColumnasBusqGeneral = null;
            this.txtResponsableNombre.CondicionABuscar = " Campo_Busqueda Like '%' + @aBuscar + '%' ";
            this.txtResponsableNombre.Decimales = 0;
            this.txtResponsableNombre.drFilaSel = null;
            this.txtResponsableNombre.DSData = null;
            this.txtResponsableNombre.EsAutoGenerado = false;
            this.txtResponsableNombre.EsBusqueda = false;
            this.txtResponsableNombre.EsBusquedaAutoIncremental = false;
            this.txtResponsableNombre.EsEditable = true;
            this.txtResponsableNombre.FiltroBusqueda = "";
            this.txtResponsableNombre.Font = new System.Drawing.Font("Segoe UI Variable Text", 10.5F);
            this.txtResponsableNombre.ForeColor = System.Drawing.Color.FromArgb(80, 95, 115);
            this.txtResponsableNombre.Formato = DralaZo.Enums.TbFormato.NADA;
            this.txtResponsableNombre.Location = new System.Drawing.Point(242, 60);
            this.txtResponsableNombre.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.txtResponsableNombre.Name = "txtResponsableNombre";
            this.txtResponsableNombre.NombreTabla = "";
            this.txtResponsableNombre.ReadOnly = true;
            this.txtResponsableNombre.SepDecimal = '\0';
            this.txtResponsableNombre.Size = new System.Drawing.Size(230, 26);
            this.txtResponsableNombre.TabIndex = 5;
            this.txtResponsableNombre.TablaOVistaBusqueda = "";
            this.txtResponsableNombre.TipoCampoBusqueda = DralaZo.Enums.TbTipoCampoBusqueda.Ninguno;
            this.txtResponsableNombre.TipoDocumento = 0;
            this.txtResponsableNombre.TituloBusqueda = "BUSQUEDA GENERAL";
            this.txtResponsableNombre.ValorPorDefecto = "";

            // lblMonto
            this.lblMonto.AutoSize = true;
            this.lblMonto.BackColor = System.Drawing.Color.Transparent;
            this.lblMonto.CampoData = "";
            this.lblMonto.DSData = null;
            this.lblMonto.Font = new System.Drawing.Font("Segoe UI", 9.75F);
            this.lblMonto.ForeColor = System.Drawing.Color.FromArgb(15, 25, 40);
            this.lblMonto.Location = new System.Drawing.Point(23, 102);
            this.lblMonto.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.lblMonto.Name = "lblMonto";
            this.lblMonto.NombreTabla = "";
            this.lblMonto.Size = new System.Drawing.Size(118, 17);
            this.lblMonto.TabIndex = 6;
            this.lblMonto.Text = "Monto Autorizado:";
            this.lblMonto.ValorPorDefecto = "";

            // numMontoAutorizado
            this.numMontoAutorizado.AValidar = null;
            this.numMontoAutorizado.BackColor = System.Drawing.Color.FromArgb(255, 255, 255);
            this.numMontoAutorizado.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.numMontoAutorizado.CampoData = "";
            this.numMontoAutorizado.DecimalPlaces = 2;
            this.numMontoAutorizado.DSData = null;
            this.numMontoAutorizado.EsEditable = true;
            this.numMontoAutorizado.Font = new System.Drawing.Font("Segoe UI Variable Text", 10.5F);
            this.numMontoAutorizado.ForeColor = System.Drawing.Color.FromArgb(15, 25, 40);
            this.numMontoAutorizado.Location = new System.Drawing.Point(145, 99);
            this.numMontoAutorizado.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.numMontoAutorizado.Maximum = new decimal(new int[] { 10000000, 0, 0, 0 });
            this.numMontoAutorizado.Name = "numMontoAutorizado";
            this.numMontoAutorizado.NombreTabla = "";
            this.numMontoAutorizado.Size = new System.Drawing.Size(140, 26);
            this.numMontoAutorizado.TabIndex = 7;
            this.numMontoAutorizado.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.numMontoAutorizado.ValorPorDefecto = new decimal(new int[] { 0, 0, 0, 0 });

            // lblCuentaContable
            this.lblCuentaContable.AutoSize = true;
            this.lblCuentaContable.BackColor = System.Drawing.Color.Transparent;
            this.lblCuentaContable.CampoData = "";
            this.lblCuentaContable.DSData = null;
            this.lblCuentaContable.Font = new System.Drawing.Font("Segoe UI", 9.75F);
            this.lblCuentaContable.ForeColor = System.Drawing.Color.FromArgb(15, 25, 40);
            this.lblCuentaContable.Location = new System.Drawing.Point(23, 142);
            this.lblCuentaContable.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.lblCuentaContable.Name = "lblCuentaContable";
            this.lblCuentaContable.NombreTabla = "";
            this.lblCuentaContable.Size = new System.Drawing.Size(107, 17);
            this.lblCuentaContable.TabIndex = 8;
            this.lblCuentaContable.Text = "Cuenta Contable:";
            this.lblCuentaContable.ValorPorDefecto = "";

            // txtCuentaContable
            this.txtCuentaContable.AMostrar = null;
            this.txtCuentaContable.autoSenTab = true;
            this.txtCuentaContable.AValidar = null;
            this.txtCuentaContable.BackColor = System.Drawing.Color.FromArgb(255, 255, 255);
            this.txtCuentaContable.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtCuentaContable.CampoBusquedaID = "";
            this.txtCuentaContable.CampoData = "";
            this.txtCuentaContable.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtCuentaContable.ColumnasBusqGeneral = null;
            this.txtCuentaContable.CondicionABuscar = " Campo_Busqueda Like '%' + @aBuscar + '%' ";
            this.txtCuentaContable.Decimales = 0;
            this.txtCuentaContable.drFilaSel = null;
            this.txtCuentaContable.DSData = null;
            this.txtCuentaContable.EsAutoGenerado = false;
            this.txtCuentaContable.EsBusqueda = false;
            this.txtCuentaContable.EsBusquedaAutoIncremental = false;
            this.txtCuentaContable.EsEditable = true;
            this.txtCuentaContable.FiltroBusqueda = "";
            this.txtCuentaContable.Font = new System.Drawing.Font("Segoe UI Variable Text", 10.5F);
            this.txtCuentaContable.ForeColor = System.Drawing.Color.FromArgb(15, 25, 40);
            this.txtCuentaContable.Formato = DralaZo.Enums.TbFormato.NADA;
            this.txtCuentaContable.Location = new System.Drawing.Point(145, 137);
            this.txtCuentaContable.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.txtCuentaContable.Name = "txtCuentaContable";
            this.txtCuentaContable.NombreTabla = "";
            this.txtCuentaContable.SepDecimal = '\0';
            this.txtCuentaContable.Size = new System.Drawing.Size(94, 26);
            this.txtCuentaContable.TabIndex = 9;
            this.txtCuentaContable.TablaOVistaBusqueda = "";
            this.txtCuentaContable.TipoCampoBusqueda = DralaZo.Enums.TbTipoCampoBusqueda.Ninguno;
            this.txtCuentaContable.TipoDocumento = 0;
            this.txtCuentaContable.TituloBusqueda = "BUSQUEDA GENERAL";
            this.txtCuentaContable.ValorPorDefecto = "";
            this.txtCuentaContable.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtCuentaContable_KeyDown);

            // btnBuscarCuentaContable
            this.btnBuscarCuentaContable.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnBuscarCuentaContable.BackColor = System.Drawing.Color.Transparent;
            this.btnBuscarCuentaContable.BadgeText = "";
            this.btnBuscarCuentaContable.BorderColor = System.Drawing.Color.Transparent;
            this.btnBuscarCuentaContable.BorderRadius = 4;
            this.btnBuscarCuentaContable.BorderSize = 0;
            this.btnBuscarCuentaContable.Checked = false;
            this.btnBuscarCuentaContable.CheckedBackColor = System.Drawing.Color.Empty;
            this.btnBuscarCuentaContable.CheckedForeColor = System.Drawing.Color.Empty;
            this.btnBuscarCuentaContable.DescriptionColor = System.Drawing.Color.Empty;
            this.btnBuscarCuentaContable.DescriptionFont = new System.Drawing.Font("Segoe UI Variable Text", 8.5F);
            this.btnBuscarCuentaContable.DescriptionText = "";
            this.btnBuscarCuentaContable.EnableRipple = true;
            this.btnBuscarCuentaContable.EstiloBoton = DralaZo.Enums.VelreFenButtonStyle.Primary;
            this.btnBuscarCuentaContable.FiltroEstatico = null;
            this.btnBuscarCuentaContable.Font = new System.Drawing.Font("Segoe UI Variable Display", 10.5F, System.Drawing.FontStyle.Bold);
            this.btnBuscarCuentaContable.ForeColor = System.Drawing.Color.FromArgb(255, 255, 255);
            this.btnBuscarCuentaContable.IconAlignment = DralaZo.Controles.ButtonIconAlignment.Left;
            this.btnBuscarCuentaContable.IconChar = "ri-search-line";
            this.btnBuscarCuentaContable.IconColor = System.Drawing.Color.FromArgb(255, 255, 255);
            this.btnBuscarCuentaContable.IconSize = 16;
            this.btnBuscarCuentaContable.IsLoading = false;
            this.btnBuscarCuentaContable.IsToggle = false;
            this.btnBuscarCuentaContable.Location = new System.Drawing.Point(242, 138);
            this.btnBuscarCuentaContable.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.btnBuscarCuentaContable.Name = "btnBuscarCuentaContable";
            this.btnBuscarCuentaContable.RippleColor = System.Drawing.Color.FromArgb(80, 255, 255, 255);
            this.btnBuscarCuentaContable.Size = new System.Drawing.Size(35, 24);
            this.btnBuscarCuentaContable.TabIndex = 10;
            this.btnBuscarCuentaContable.TipoBoton = DralaZo.Enums.TbTipoBoton.VistaGrid;
            this.btnBuscarCuentaContable.UseVisualStyleBackColor = true;
            this.btnBuscarCuentaContable.Click += new System.EventHandler(this.btnBuscarCuentaContable_Click);

            // txtCuentaContableDesc
            this.txtCuentaContableDesc.AMostrar = null;
            this.txtCuentaContableDesc.autoSenTab = true;
            this.txtCuentaContableDesc.AValidar = null;
            this.txtCuentaContableDesc.BackColor = System.Drawing.Color.FromArgb(230, 238, 248);
            this.txtCuentaContableDesc.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtCuentaContableDesc.CampoBusquedaID = "";
            this.txtCuentaContableDesc.CampoData = "";
            this.txtCuentaContableDesc.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtCuentaContableDesc.ColumnasBusqGeneral = null;
            this.txtCuentaContableDesc.CondicionABuscar = " Campo_Busqueda Like '%' + @aBuscar + '%' ";
            this.txtCuentaContableDesc.Decimales = 0;
            this.txtCuentaContableDesc.drFilaSel = null;
            this.txtCuentaContableDesc.DSData = null;
            this.txtCuentaContableDesc.EsAutoGenerado = false;
            this.txtCuentaContableDesc.EsBusqueda = false;
            this.txtCuentaContableDesc.EsBusquedaAutoIncremental = false;
            this.txtCuentaContableDesc.EsEditable = true;
            this.txtCuentaContableDesc.FiltroBusqueda = "";
            this.txtCuentaContableDesc.Font = new System.Drawing.Font("Segoe UI Variable Text", 10.5F);
            this.txtCuentaContableDesc.ForeColor = System.Drawing.Color.FromArgb(80, 95, 115);
            this.txtCuentaContableDesc.Formato = DralaZo.Enums.TbFormato.NADA;
            this.txtCuentaContableDesc.Location = new System.Drawing.Point(281, 137);
            this.txtCuentaContableDesc.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.txtCuentaContableDesc.Name = "txtCuentaContableDesc";
            this.txtCuentaContableDesc.NombreTabla = "";
            this.txtCuentaContableDesc.ReadOnly = true;
            this.txtCuentaContableDesc.SepDecimal = '\0';
            this.txtCuentaContableDesc.Size = new System.Drawing.Size(191, 26);
            this.txtCuentaContableDesc.TabIndex = 11;
            this.txtCuentaContableDesc.TablaOVistaBusqueda = "";
            this.txtCuentaContableDesc.TipoCampoBusqueda = DralaZo.Enums.TbTipoCampoBusqueda.Ninguno;
            this.txtCuentaContableDesc.TipoDocumento = 0;
            this.txtCuentaContableDesc.TituloBusqueda = "BUSQUEDA GENERAL";
            this.txtCuentaContableDesc.ValorPorDefecto = "";

            // lblObservaciones
            this.lblObservaciones.AutoSize = true;
            this.lblObservaciones.BackColor = System.Drawing.Color.Transparent;
            this.lblObservaciones.CampoData = "";
            this.lblObservaciones.DSData = null;
            this.lblObservaciones.Font = new System.Drawing.Font("Segoe UI", 9.75F);
            this.lblObservaciones.ForeColor = System.Drawing.Color.FromArgb(15, 25, 40);
            this.lblObservaciones.Location = new System.Drawing.Point(23, 178);
            this.lblObservaciones.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.lblObservaciones.Name = "lblObservaciones";
            this.lblObservaciones.NombreTabla = "";
            this.lblObservaciones.Size = new System.Drawing.Size(97, 17);
            this.lblObservaciones.TabIndex = 12;
            this.lblObservaciones.Text = "Observaciones:";
            this.lblObservaciones.ValorPorDefecto = "";

            // txtObservaciones
            this.txtObservaciones.AMostrar = null;
            this.txtObservaciones.autoSenTab = true;
            this.txtObservaciones.AValidar = null;
            this.txtObservaciones.BackColor = System.Drawing.Color.FromArgb(255, 255, 255);
            this.txtObservaciones.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtObservaciones.CampoBusquedaID = "";
            this.txtObservaciones.CampoData = "";
            this.txtObservaciones.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtObservaciones.ColumnasBusqGeneral = null;
            this.txtObservaciones.CondicionABuscar = " Campo_Busqueda Like '%' + @aBuscar + '%' ";
            this.txtObservaciones.Decimales = 0;
            this.txtObservaciones.drFilaSel = null;
            this.txtObservaciones.DSData = null;
            this.txtObservaciones.EsAutoGenerado = false;
            this.txtObservaciones.EsBusqueda = false;
            this.txtObservaciones.EsBusquedaAutoIncremental = false;
            this.txtObservaciones.EsEditable = true;
            this.txtObservaciones.FiltroBusqueda = "";
            this.txtObservaciones.Font = new System.Drawing.Font("Segoe UI Variable Text", 10.5F);
            this.txtObservaciones.ForeColor = System.Drawing.Color.FromArgb(15, 25, 40);
            this.txtObservaciones.Formato = DralaZo.Enums.TbFormato.NADA;
            this.txtObservaciones.Location = new System.Drawing.Point(145, 175);
            this.txtObservaciones.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.txtObservaciones.Multiline = true;
            this.txtObservaciones.Name = "txtObservaciones";
            this.txtObservaciones.NombreTabla = "";
            this.txtObservaciones.SepDecimal = '\0';
            this.txtObservaciones.Size = new System.Drawing.Size(327, 60);
            this.txtObservaciones.TabIndex = 13;
            this.txtObservaciones.TablaOVistaBusqueda = "";
            this.txtObservaciones.TipoCampoBusqueda = DralaZo.Enums.TbTipoCampoBusqueda.Ninguno;
            this.txtObservaciones.TipoDocumento = 0;
            this.txtObservaciones.TituloBusqueda = "BUSQUEDA GENERAL";
            this.txtObservaciones.ValorPorDefecto = "";

            // chkEsActivo
            this.chkEsActivo.AutoSize = true;
            this.chkEsActivo.BackColor = System.Drawing.Color.Transparent;
            this.chkEsActivo.CampoData = "";
            this.chkEsActivo.Checked = true;
            this.chkEsActivo.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkEsActivo.DSData = null;
            this.chkEsActivo.EsEditable = true;
            this.chkEsActivo.EsModificable = true;
            this.chkEsActivo.FiltroBusqueda = "";
            this.chkEsActivo.Font = new System.Drawing.Font("Segoe UI", 9.75F);
            this.chkEsActivo.Location = new System.Drawing.Point(145, 245);
            this.chkEsActivo.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.chkEsActivo.Name = "chkEsActivo";
            this.chkEsActivo.NombreTabla = "";
            this.chkEsActivo.Size = new System.Drawing.Size(120, 21);
            this.chkEsActivo.TabIndex = 14;
            this.chkEsActivo.Text = "Es Activo";
            this.chkEsActivo.UseVisualStyleBackColor = true;
            this.chkEsActivo.ValorPorDefecto = true;

            // FormCajaChicasR
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 17F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Font = new System.Drawing.Font("Segoe UI", 9.75F);
            this.BackColor = System.Drawing.Color.FromArgb(240, 243, 248);
            this.ClientSize = new System.Drawing.Size(495, 336);
            this.Controls.Add(this.chkEsActivo);
            this.Controls.Add(this.txtObservaciones);
            this.Controls.Add(this.lblObservaciones);
            this.Controls.Add(this.txtCuentaContableDesc);
            this.Controls.Add(this.btnBuscarCuentaContable);
            this.Controls.Add(this.txtCuentaContable);
            this.Controls.Add(this.lblCuentaContable);
            this.Controls.Add(this.numMontoAutorizado);
            this.Controls.Add(this.lblMonto);
            this.Controls.Add(this.txtResponsableNombre);
            this.Controls.Add(this.btnBuscarResponsable);
            this.Controls.Add(this.txtResponsableId);
            this.Controls.Add(this.lblResponsable);
            this.Controls.Add(this.txtNombre);
            this.Controls.Add(this.lblNombre);
            this.Font = new System.Drawing.Font("Segoe UI", 9.75F);
            this.ForeColor = System.Drawing.Color.FromArgb(15, 25, 40);
            this.Margin = new System.Windows.Forms.Padding(41, 20, 41, 20);
            this.Name = "FormCajaChicasR";
            this.Text = "Registro de Caja Chica";
            this.Controls.SetChildIndex(this.pnBotones, 0);
            this.Controls.SetChildIndex(this.lblNombre, 0);
            this.Controls.SetChildIndex(this.txtNombre, 0);
            this.Controls.SetChildIndex(this.lblResponsable, 0);
            this.Controls.SetChildIndex(this.txtResponsableId, 0);
            this.Controls.SetChildIndex(this.btnBuscarResponsable, 0);
            this.Controls.SetChildIndex(this.txtResponsableNombre, 0);
            this.Controls.SetChildIndex(this.lblMonto, 0);
            this.Controls.SetChildIndex(this.numMontoAutorizado, 0);
            this.Controls.SetChildIndex(this.lblCuentaContable, 0);
            this.Controls.SetChildIndex(this.txtCuentaContable, 0);
            this.Controls.SetChildIndex(this.btnBuscarCuentaContable, 0);
            this.Controls.SetChildIndex(this.txtCuentaContableDesc, 0);
            this.Controls.SetChildIndex(this.lblObservaciones, 0);
            this.Controls.SetChildIndex(this.txtObservaciones, 0);
            this.Controls.SetChildIndex(this.chkEsActivo, 0);
            this.pnBotones.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.DSDatos)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.MyErrorProvider)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtNombre)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtResponsableId)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtResponsableNombre)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numMontoAutorizado)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCuentaContable)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCuentaContableDesc)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtObservaciones)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion
    }
}
