using DralaZo.Forms;
using DralaZo.Utilidades;

namespace TallerRep
{
    partial class FormTallerGastosR : ERPFormRegistro
    {
        private System.ComponentModel.IContainer components = null;
        private DralaZo.Controles.VelreFenLabel label1;
        private DralaZo.Controles.VelreFenTextBox txtGastoId;
        private DralaZo.Controles.VelreFenTextBox txtConcepto;
        private DralaZo.Controles.VelreFenButton btnBuscarProducto;
        private DralaZo.Controles.VelreFenTextBox txtProductoId;
        private DralaZo.Controles.VelreFenLabel label2;
        private DralaZo.Controles.VelreFenTextBox txtMonto;
        private DralaZo.Controles.VelreFenLabel label3;
        private DralaZo.Controles.VelreFenDatePicker dtpFecha;
        private DralaZo.Controles.VelreFenLabel label4;
        private DralaZo.Controles.VelreFenTextBox txtCantidad;
        private DralaZo.Controles.VelreFenLabel label6;
        private DralaZo.Controles.VelreFenTextBox txtReferenciaDoc;
        private DralaZo.Controles.VelreFenLabel label5;
        private DralaZo.Controles.VelreFenTextBox txtTallerRecepcionid;
        private DralaZo.Controles.VelreFenLabel velreFenLabel1;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Código generado por el Diseñador de componentes

        private void InitializeComponent()
        {
            Valida _aValidar1 = new Valida();
            Valida _aValidar2 = new Valida();
            Valida _aValidar3 = new Valida();
            this.txtConcepto = new DralaZo.Controles.VelreFenTextBox();
            this.btnBuscarProducto = new DralaZo.Controles.VelreFenButton();
            this.txtProductoId = new DralaZo.Controles.VelreFenTextBox();
            this.txtMonto = new DralaZo.Controles.VelreFenTextBox();
            this.txtCantidad = new DralaZo.Controles.VelreFenTextBox();
            this.label1 = new DralaZo.Controles.VelreFenLabel();
            this.txtGastoId = new DralaZo.Controles.VelreFenTextBox();
            this.label2 = new DralaZo.Controles.VelreFenLabel();
            this.label3 = new DralaZo.Controles.VelreFenLabel();
            this.dtpFecha = new DralaZo.Controles.VelreFenDatePicker();
            this.label4 = new DralaZo.Controles.VelreFenLabel();
            this.txtReferenciaDoc = new DralaZo.Controles.VelreFenTextBox();
            this.label5 = new DralaZo.Controles.VelreFenLabel();
            this.label6 = new DralaZo.Controles.VelreFenLabel();
            this.txtTallerRecepcionid = new DralaZo.Controles.VelreFenTextBox();
            this.velreFenLabel1 = new DralaZo.Controles.VelreFenLabel();
            this.pnBotones.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.DSDatos)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.MyErrorProvider)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtConcepto)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtProductoId)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtMonto)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCantidad)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtGastoId)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtReferenciaDoc)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTallerRecepcionid)).BeginInit();
            this.SuspendLayout();
            // 
            // pnBotones
            // 
            this.pnBotones.Location = new System.Drawing.Point(0, 228);
            this.pnBotones.Size = new System.Drawing.Size(487, 42);
            // 
            // btnGrabar
            // 
            this.btnGrabar.Location = new System.Drawing.Point(217, 0);
            // 
            // btnCancelar
            // 
            this.btnCancelar.Location = new System.Drawing.Point(352, 0);
            this.toolTip1.SetToolTip(this.btnAnterior, "CTRL + A = Anterior ");
            // 
            // btnSiguientePage
            // 
            this.btnSiguientePage.Location = new System.Drawing.Point(82, 0);
            this.toolTip1.SetToolTip(this.btnSiguientePage, "CTRL + S = Siguiente ");
            // 
            // lblNombreUsuario
            // 
            this.lblNombreUsuario.Size = new System.Drawing.Size(0, 42);
            // 
            // txtConcepto
            // 
            this.txtConcepto.AMostrar = null;
            this.txtConcepto.autoSenTab = true;
            this.txtConcepto.AValidar = null;
            this.txtConcepto.CampoBusquedaID = "";
            this.txtConcepto.CampoData = "Concepto";
            this.txtConcepto.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtConcepto.ColumnasBusqGeneral = null;
            this.txtConcepto.CondicionABuscar = " Campo_Busqueda Like \'%\' + @aBuscar + \'%\' ";
            this.txtConcepto.Decimales = 0;
            this.txtConcepto.drFilaSel = null;
            this.txtConcepto.DSData = DSDatos;
            this.txtConcepto.EsAutoGenerado = false;
            this.txtConcepto.EsBusqueda = false;
            this.txtConcepto.EsBusquedaAutoIncremental = false;
            this.txtConcepto.EsEditable = true;
            this.txtConcepto.FiltroBusqueda = "";
            this.txtConcepto.Font = new System.Drawing.Font("Segoe UI Variable Text", 10F);
            this.txtConcepto.Formato = DralaZo.Enums.TbFormato.Alfanumerico;
            this.txtConcepto.Location = new System.Drawing.Point(88, 79);
            this.txtConcepto.Name = "txtConcepto";
            this.txtConcepto.NombreTabla = "";
            this.txtConcepto.SepDecimal = '\0';
            this.txtConcepto.Size = new System.Drawing.Size(344, 27);
            this.txtConcepto.TabIndex = 2;
            this.txtConcepto.TablaOVistaBusqueda = "";
            this.txtConcepto.TipoCampoBusqueda = DralaZo.Enums.TbTipoCampoBusqueda.Ninguno;
            this.txtConcepto.TipoDocumento = 0;
            this.txtConcepto.TituloBusqueda = "BUSQUEDA GENERAL";
            this.txtConcepto.ValorPorDefecto = "";
            this.txtConcepto.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtConcepto_KeyDown);
            // 
            // btnBuscarProducto
            // 
            this.btnBuscarProducto.EstiloBoton = DralaZo.Enums.VelreFenButtonStyle.Secondary;
            this.btnBuscarProducto.FlatAppearance.BorderSize = 0;
            this.btnBuscarProducto.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnBuscarProducto.Font = new System.Drawing.Font("Segoe UI", 9.75F);
            this.btnBuscarProducto.Location = new System.Drawing.Point(438, 78);
            this.btnBuscarProducto.Name = "btnBuscarProducto";
            this.btnBuscarProducto.Size = new System.Drawing.Size(34, 29);
            this.btnBuscarProducto.TabIndex = 3;
            this.btnBuscarProducto.Text = "";
            this.btnBuscarProducto.UseVisualStyleBackColor = true;
            this.btnBuscarProducto.Click += new System.EventHandler(this.btnBuscarProducto_Click);
            // 
            // txtProductoId
            // 
            this.txtProductoId.AMostrar = null;
            this.txtProductoId.autoSenTab = true;
            this.txtProductoId.AValidar = null;
            this.txtProductoId.CampoBusquedaID = "";
            this.txtProductoId.CampoData = "Producto_Id";
            this.txtProductoId.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtProductoId.ColumnasBusqGeneral = null;
            this.txtProductoId.CondicionABuscar = "";
            this.txtProductoId.Decimales = 0;
            this.txtProductoId.drFilaSel = null;
            this.txtProductoId.DSData = DSDatos;
            this.txtProductoId.EsAutoGenerado = false;
            this.txtProductoId.EsBusqueda = false;
            this.txtProductoId.EsBusquedaAutoIncremental = false;
            this.txtProductoId.EsEditable = true;
            this.txtProductoId.FiltroBusqueda = "";
            this.txtProductoId.Font = new System.Drawing.Font("Segoe UI Variable Text", 10F);
            this.txtProductoId.Formato = DralaZo.Enums.TbFormato.Entero;
            this.txtProductoId.Location = new System.Drawing.Point(0, 0);
            this.txtProductoId.Name = "txtProductoId";
            this.txtProductoId.NombreTabla = "";
            this.txtProductoId.SepDecimal = '\0';
            this.txtProductoId.Size = new System.Drawing.Size(20, 27);
            this.txtProductoId.TabIndex = 99;
            this.txtProductoId.Text = "0";
            this.txtProductoId.Visible = false;
            this.txtProductoId.ValorPorDefecto = "0";
            // 
            // txtMonto
            // 
            this.txtMonto.AMostrar = null;
            this.txtMonto.autoSenTab = true;
            this.txtMonto.AValidar = null;
            this.txtMonto.CampoBusquedaID = "";
            this.txtMonto.CampoData = "Costo_Unitario";
            this.txtMonto.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtMonto.ColumnasBusqGeneral = null;
            this.txtMonto.CondicionABuscar = " Campo_Busqueda Like \'%\' + @aBuscar + \'%\' ";
            this.txtMonto.Decimales = 2;
            this.txtMonto.drFilaSel = null;
            this.txtMonto.DSData = DSDatos;
            this.txtMonto.EsAutoGenerado = false;
            this.txtMonto.EsBusqueda = false;
            this.txtMonto.EsBusquedaAutoIncremental = false;
            this.txtMonto.EsEditable = true;
            this.txtMonto.FiltroBusqueda = "";
            this.txtMonto.Font = new System.Drawing.Font("Segoe UI Variable Text", 10F);
            this.txtMonto.Formato = DralaZo.Enums.TbFormato.DecimalC;
            this.txtMonto.Location = new System.Drawing.Point(206, 112);
            this.txtMonto.Name = "txtMonto";
            this.txtMonto.NombreTabla = "";
            this.txtMonto.SepDecimal = '\0';
            this.txtMonto.Size = new System.Drawing.Size(266, 27);
            this.txtMonto.TabIndex = 4;
            this.txtMonto.TablaOVistaBusqueda = "";
            this.txtMonto.TipoCampoBusqueda = DralaZo.Enums.TbTipoCampoBusqueda.Ninguno;
            this.txtMonto.TipoDocumento = 0;
            this.txtMonto.TituloBusqueda = "BUSQUEDA GENERAL";
            this.txtMonto.ValorPorDefecto = "0.00";
            // 
            // txtCantidad
            // 
            this.txtCantidad.AMostrar = null;
            this.txtCantidad.autoSenTab = true;
            this.txtCantidad.AValidar = null;
            this.txtCantidad.CampoBusquedaID = "";
            this.txtCantidad.CampoData = "Cantidad";
            this.txtCantidad.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtCantidad.ColumnasBusqGeneral = null;
            this.txtCantidad.CondicionABuscar = " Campo_Busqueda Like \'%\' + @aBuscar + \'%\' ";
            this.txtCantidad.Decimales = 2;
            this.txtCantidad.drFilaSel = null;
            this.txtCantidad.DSData = DSDatos;
            this.txtCantidad.EsAutoGenerado = false;
            this.txtCantidad.EsBusqueda = false;
            this.txtCantidad.EsBusquedaAutoIncremental = false;
            this.txtCantidad.EsEditable = true;
            this.txtCantidad.FiltroBusqueda = "";
            this.txtCantidad.Font = new System.Drawing.Font("Segoe UI Variable Text", 10F);
            this.txtCantidad.Formato = DralaZo.Enums.TbFormato.DecimalC;
            this.txtCantidad.Location = new System.Drawing.Point(88, 112);
            this.txtCantidad.Name = "txtCantidad";
            this.txtCantidad.NombreTabla = "";
            this.txtCantidad.SepDecimal = '\0';
            this.txtCantidad.Size = new System.Drawing.Size(47, 27);
            this.txtCantidad.TabIndex = 3;
            this.txtCantidad.TablaOVistaBusqueda = "";
            this.txtCantidad.Text = "1";
            this.txtCantidad.TipoCampoBusqueda = DralaZo.Enums.TbTipoCampoBusqueda.Ninguno;
            this.txtCantidad.TipoDocumento = 0;
            this.txtCantidad.TituloBusqueda = "BUSQUEDA GENERAL";
            this.txtCantidad.ValorPorDefecto = "1";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.CampoData = "";
            this.label1.DSData = null;
            this.label1.Location = new System.Drawing.Point(54, 48);
            this.label1.Name = "label1";
            this.label1.NombreTabla = "";
            this.label1.Size = new System.Drawing.Size(28, 21);
            this.label1.TabIndex = 1;
            this.label1.Text = "ID:";
            this.label1.ValorPorDefecto = "";
            // 
            // txtGastoId
            // 
            this.txtGastoId.AMostrar = null;
            this.txtGastoId.autoSenTab = true;
            this.txtGastoId.AValidar = null;
            this.txtGastoId.CampoBusquedaID = "";
            this.txtGastoId.CampoData = "Gasto_Id";
            this.txtGastoId.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtGastoId.ColumnasBusqGeneral = null;
            this.txtGastoId.CondicionABuscar = " Campo_Busqueda Like \'%\' + @aBuscar + \'%\' ";
            this.txtGastoId.Decimales = 0;
            this.txtGastoId.drFilaSel = null;
            this.txtGastoId.DSData = DSDatos;
            this.txtGastoId.EsAutoGenerado = true;
            this.txtGastoId.EsBusqueda = false;
            this.txtGastoId.EsBusquedaAutoIncremental = false;
            this.txtGastoId.EsEditable = false;
            this.txtGastoId.FiltroBusqueda = "";
            this.txtGastoId.Font = new System.Drawing.Font("Segoe UI Variable Text", 10F);
            this.txtGastoId.Formato = DralaZo.Enums.TbFormato.Alfanumerico;
            this.txtGastoId.Location = new System.Drawing.Point(88, 46);
            this.txtGastoId.Name = "txtGastoId";
            this.txtGastoId.NombreTabla = "";
            this.txtGastoId.ReadOnly = true;
            this.txtGastoId.SepDecimal = '\0';
            this.txtGastoId.Size = new System.Drawing.Size(100, 27);
            this.txtGastoId.TabIndex = 2;
            this.txtGastoId.TablaOVistaBusqueda = "";
            this.txtGastoId.Text = "0";
            this.txtGastoId.TipoCampoBusqueda = DralaZo.Enums.TbTipoCampoBusqueda.Ninguno;
            this.txtGastoId.TipoDocumento = 0;
            this.txtGastoId.TituloBusqueda = "BUSQUEDA GENERAL";
            this.txtGastoId.ValorPorDefecto = "0";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.CampoData = "";
            this.label2.DSData = null;
            this.label2.Location = new System.Drawing.Point(3, 81);
            this.label2.Name = "label2";
            this.label2.NombreTabla = "";
            this.label2.Size = new System.Drawing.Size(79, 21);
            this.label2.TabIndex = 3;
            this.label2.Text = "Concepto:";
            this.label2.ValorPorDefecto = "";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.CampoData = "";
            this.label3.DSData = null;
            this.label3.Location = new System.Drawing.Point(141, 114);
            this.label3.Name = "label3";
            this.label3.NombreTabla = "";
            this.label3.Size = new System.Drawing.Size(59, 21);
            this.label3.TabIndex = 6;
            this.label3.Text = "Monto:";
            this.label3.ValorPorDefecto = "";
            // 
            // dtpFecha
            // 
            this.dtpFecha.AValidar = null;
            this.dtpFecha.CampoData = "Fecha";
            this.dtpFecha.DSData = DSDatos;
            this.dtpFecha.EsEditable = true;
            this.dtpFecha.FiltroBusqueda = "";
            this.dtpFecha.Font = new System.Drawing.Font("Segoe UI Variable Text", 10F);
            this.dtpFecha.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtpFecha.Location = new System.Drawing.Point(88, 149);
            this.dtpFecha.Name = "dtpFecha";
            this.dtpFecha.NombreTabla = "";
            this.dtpFecha.Size = new System.Drawing.Size(150, 27);
            this.dtpFecha.TabIndex = 5;
            this.dtpFecha.ValorPorDefecto = new System.DateTime(2026, 3, 10, 0, 0, 0, 0);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.CampoData = "";
            this.label4.DSData = null;
            this.label4.Location = new System.Drawing.Point(29, 153);
            this.label4.Name = "label4";
            this.label4.NombreTabla = "";
            this.label4.Size = new System.Drawing.Size(53, 21);
            this.label4.TabIndex = 8;
            this.label4.Text = "Fecha:";
            this.label4.ValorPorDefecto = "";
            // 
            // txtReferenciaDoc
            // 
            this.txtReferenciaDoc.AMostrar = null;
            this.txtReferenciaDoc.autoSenTab = true;
            this.txtReferenciaDoc.AValidar = null;
            this.txtReferenciaDoc.CampoBusquedaID = "";
            this.txtReferenciaDoc.CampoData = "Referencia_Doc";
            this.txtReferenciaDoc.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtReferenciaDoc.ColumnasBusqGeneral = null;
            this.txtReferenciaDoc.CondicionABuscar = " Campo_Busqueda Like \'%\' + @aBuscar + \'%\' ";
            this.txtReferenciaDoc.Decimales = 0;
            this.txtReferenciaDoc.drFilaSel = null;
            this.txtReferenciaDoc.DSData = DSDatos;
            this.txtReferenciaDoc.EsAutoGenerado = false;
            this.txtReferenciaDoc.EsBusqueda = false;
            this.txtReferenciaDoc.EsBusquedaAutoIncremental = false;
            this.txtReferenciaDoc.EsEditable = true;
            this.txtReferenciaDoc.FiltroBusqueda = "";
            this.txtReferenciaDoc.Font = new System.Drawing.Font("Segoe UI Variable Text", 10F);
            this.txtReferenciaDoc.Formato = DralaZo.Enums.TbFormato.Alfanumerico;
            this.txtReferenciaDoc.Location = new System.Drawing.Point(247, 45);
            this.txtReferenciaDoc.Name = "txtReferenciaDoc";
            this.txtReferenciaDoc.NombreTabla = "";
            this.txtReferenciaDoc.SepDecimal = '\0';
            this.txtReferenciaDoc.Size = new System.Drawing.Size(225, 27);
            this.txtReferenciaDoc.TabIndex = 1;
            this.txtReferenciaDoc.TablaOVistaBusqueda = "";
            this.txtReferenciaDoc.TipoCampoBusqueda = DralaZo.Enums.TbTipoCampoBusqueda.Ninguno;
            this.txtReferenciaDoc.TipoDocumento = 0;
            this.txtReferenciaDoc.TituloBusqueda = "BUSQUEDA GENERAL";
            this.txtReferenciaDoc.ValorPorDefecto = "";
            this.txtReferenciaDoc.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtReferenciaDoc_KeyDown);
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.CampoData = "";
            this.label5.DSData = null;
            this.label5.Location = new System.Drawing.Point(199, 48);
            this.label5.Name = "label5";
            this.label5.NombreTabla = "";
            this.label5.Size = new System.Drawing.Size(39, 21);
            this.label5.TabIndex = 12;
            this.label5.Text = "Ref.:";
            this.label5.ValorPorDefecto = "";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.CampoData = "";
            this.label6.DSData = null;
            this.label6.Location = new System.Drawing.Point(7, 112);
            this.label6.Name = "label6";
            this.label6.NombreTabla = "";
            this.label6.Size = new System.Drawing.Size(75, 21);
            this.label6.TabIndex = 10;
            this.label6.Text = "Cantidad:";
            this.label6.ValorPorDefecto = "";
            // 
            // txtTallerRecepcionid
            // 
            this.txtTallerRecepcionid.AMostrar = null;
            this.txtTallerRecepcionid.autoSenTab = true;
            this.txtTallerRecepcionid.AValidar = null;
            this.txtTallerRecepcionid.CampoBusquedaID = "";
            this.txtTallerRecepcionid.CampoData = "Taller_Recepcion_id";
            this.txtTallerRecepcionid.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtTallerRecepcionid.ColumnasBusqGeneral = null;
            this.txtTallerRecepcionid.CondicionABuscar = " Campo_Busqueda Like \'%\' + @aBuscar + \'%\' ";
            this.txtTallerRecepcionid.Decimales = 0;
            this.txtTallerRecepcionid.drFilaSel = null;
            this.txtTallerRecepcionid.DSData = DSDatos;
            this.txtTallerRecepcionid.EsAutoGenerado = false;
            this.txtTallerRecepcionid.EsBusqueda = false;
            this.txtTallerRecepcionid.EsBusquedaAutoIncremental = false;
            this.txtTallerRecepcionid.EsEditable = false;
            this.txtTallerRecepcionid.FiltroBusqueda = "";
            this.txtTallerRecepcionid.Font = new System.Drawing.Font("Segoe UI Variable Text", 10F);
            this.txtTallerRecepcionid.Formato = DralaZo.Enums.TbFormato.Entero;
            this.txtTallerRecepcionid.Location = new System.Drawing.Point(336, 12);
            this.txtTallerRecepcionid.Name = "txtTallerRecepcionid";
            this.txtTallerRecepcionid.NombreTabla = "";
            this.txtTallerRecepcionid.ReadOnly = true;
            this.txtTallerRecepcionid.SepDecimal = '\0';
            this.txtTallerRecepcionid.Size = new System.Drawing.Size(136, 27);
            this.txtTallerRecepcionid.TabIndex = 13;
            this.txtTallerRecepcionid.TablaOVistaBusqueda = "";
            this.txtTallerRecepcionid.TipoCampoBusqueda = DralaZo.Enums.TbTipoCampoBusqueda.Ninguno;
            this.txtTallerRecepcionid.TipoDocumento = 0;
            this.txtTallerRecepcionid.TituloBusqueda = "BUSQUEDA GENERAL";
            this.txtTallerRecepcionid.ValorPorDefecto = "";
            // 
            // velreFenLabel1
            // 
            this.velreFenLabel1.AutoSize = true;
            this.velreFenLabel1.CampoData = "";
            this.velreFenLabel1.DSData = null;
            this.velreFenLabel1.Location = new System.Drawing.Point(217, 14);
            this.velreFenLabel1.Name = "velreFenLabel1";
            this.velreFenLabel1.NombreTabla = "";
            this.velreFenLabel1.Size = new System.Drawing.Size(115, 21);
            this.velreFenLabel1.TabIndex = 14;
            this.velreFenLabel1.Text = "RECEPCION ID:";
            this.velreFenLabel1.ValorPorDefecto = "";
            // 
            // FormTallerGastosR
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 17F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Font = new System.Drawing.Font("Segoe UI", 9.75F);
            _aValidar1.comtrol = this.txtConcepto;
            _aValidar1.Mensaje = "Debe Digitar el Concepto del gasto";
            _aValidar1.NombreCampo = "Concepto";
            _aValidar1.TipoValidacion = DralaZo.Enums.TbTipoValidacion.NoEstarVacio;
            _aValidar1.Valor1 = null;
            _aValidar1.Valor2 = null;
            _aValidar2.comtrol = this.txtMonto;
            _aValidar2.Mensaje = "Debe Digitar el Monto del gasto";
            _aValidar2.NombreCampo = "Costo_Unitario";
            _aValidar2.TipoValidacion = DralaZo.Enums.TbTipoValidacion.NoEstarVacio;
            _aValidar2.Valor1 = null;
            _aValidar2.Valor2 = null;
            _aValidar3.comtrol = this.txtCantidad;
            _aValidar3.Mensaje = "Debe Digitar la Cantidad del gasto";
            _aValidar3.NombreCampo = "Cantidad";
            _aValidar3.TipoValidacion = DralaZo.Enums.TbTipoValidacion.NoEstarVacio;
            _aValidar3.Valor1 = null;
            _aValidar3.Valor2 = null;
            this.AValidar = new DralaZo.Utilidades.Valida[] {
        _aValidar1,
        _aValidar2,
        _aValidar3};
            this.Font = new System.Drawing.Font("Segoe UI", 9.75F);
            this.BackColor = System.Drawing.Color.FromArgb(240, 243, 248);
            this.ClientSize = new System.Drawing.Size(487, 270);
            this.Controls.Add(this.velreFenLabel1);
            this.Controls.Add(this.txtTallerRecepcionid);
            this.Controls.Add(this.txtReferenciaDoc);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.txtCantidad);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.dtpFecha);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.txtMonto);
            this.Controls.Add(this.btnBuscarProducto);
            this.Controls.Add(this.txtConcepto);
            this.Controls.Add(this.txtProductoId);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.txtGastoId);
            this.Controls.Add(this.label1);
            this.EnEjecusion = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormTallerGastosR";
            this.NombreCampoID = "Gasto_Id";
            this.RequiereLineaDetalle = false;
            this.TablaEncabezado = "TTALLER_GASTOS";
            this.Text = "REGISTRO DE GASTOS DE REPARACION";
            this.Load += new System.EventHandler(this.FormTallerGastosR_Load);
            this.Controls.SetChildIndex(this.pnBotones, 0);
            this.Controls.SetChildIndex(this.label1, 0);
            this.Controls.SetChildIndex(this.txtGastoId, 0);
            this.Controls.SetChildIndex(this.label2, 0);
            this.Controls.SetChildIndex(this.txtConcepto, 0);
            this.Controls.SetChildIndex(this.btnBuscarProducto, 0);
            this.Controls.SetChildIndex(this.txtProductoId, 0);
            this.Controls.SetChildIndex(this.txtMonto, 0);
            this.Controls.SetChildIndex(this.label3, 0);
            this.Controls.SetChildIndex(this.dtpFecha, 0);
            this.Controls.SetChildIndex(this.label4, 0);
            this.Controls.SetChildIndex(this.label6, 0);
            this.Controls.SetChildIndex(this.txtCantidad, 0);
            this.Controls.SetChildIndex(this.label5, 0);
            this.Controls.SetChildIndex(this.txtReferenciaDoc, 0);
            this.Controls.SetChildIndex(this.txtTallerRecepcionid, 0);
            this.Controls.SetChildIndex(this.velreFenLabel1, 0);
            this.pnBotones.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.DSDatos)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.MyErrorProvider)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtConcepto)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtProductoId)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtMonto)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCantidad)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtGastoId)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtReferenciaDoc)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTallerRecepcionid)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }

    #endregion
}
