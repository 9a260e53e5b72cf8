using DralaZo.Utilidades;

namespace MireRio
{
    partial class FormProductoActualizaCodigoBarra
    {
        private System.ComponentModel.IContainer components = null;
        private DralaZo.Controles.VelreFenLabel erpLabel1;
        private DralaZo.Controles.VelreFenTextBox txtProductoId;
        private DralaZo.Controles.VelreFenLabel erpLabel2;
        private DralaZo.Controles.VelreFenTextBox txtCodigoBarra;
        private DralaZo.Controles.VelreFenLabel lblNombreProducto;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            Valida valida1 = new Valida();
            txtCodigoBarra = new DralaZo.Controles.VelreFenTextBox();
            erpLabel1 = new DralaZo.Controles.VelreFenLabel();
            txtProductoId = new DralaZo.Controles.VelreFenTextBox();
            erpLabel2 = new DralaZo.Controles.VelreFenLabel();
            lblNombreProducto = new DralaZo.Controles.VelreFenLabel();
            pnBotones.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)DSDatos).BeginInit();
            ((System.ComponentModel.ISupportInitialize)MyErrorProvider).BeginInit();
            ((System.ComponentModel.ISupportInitialize)txtCodigoBarra).BeginInit();
            ((System.ComponentModel.ISupportInitialize)txtProductoId).BeginInit();
            SuspendLayout();
            // 
            // pnBotones
            // 
            pnBotones.BackColor = System.Drawing.Color.FromArgb(235, 235, 235);
            pnBotones.Location = new System.Drawing.Point(0, 156);
            pnBotones.Margin = new System.Windows.Forms.Padding(2);
            pnBotones.Size = new System.Drawing.Size(555, 41);
            // 
            // btnGrabar
            // 
            btnGrabar.Location = new System.Drawing.Point(391, 0);
            btnGrabar.Margin = new System.Windows.Forms.Padding(2);
            btnGrabar.MinimumSize = new System.Drawing.Size(82, 28);
            btnGrabar.Size = new System.Drawing.Size(82, 41);
            // 
            // btnCancelar
            // 
            btnCancelar.EstiloBoton = DralaZo.Enums.VelreFenButtonStyle.Danger;
            btnCancelar.ForeColor = System.Drawing.Color.FromArgb(26, 26, 26);
            btnCancelar.IconColor = System.Drawing.Color.FromArgb(26, 26, 26);
            btnCancelar.Location = new System.Drawing.Point(473, 0);
            btnCancelar.Margin = new System.Windows.Forms.Padding(2);
            btnCancelar.MinimumSize = new System.Drawing.Size(82, 28);
            btnCancelar.Size = new System.Drawing.Size(82, 41);
            // 
            // btnAnterior
            // 
            btnAnterior.Margin = new System.Windows.Forms.Padding(2);
            btnAnterior.MinimumSize = new System.Drawing.Size(82, 28);
            btnAnterior.Size = new System.Drawing.Size(82, 41);
            toolTip1.SetToolTip(btnAnterior, "CTRL + A = Anterior ");
            // 
            // btnSiguientePage
            // 
            btnSiguientePage.EstiloBoton = DralaZo.Enums.VelreFenButtonStyle.Success;
            btnSiguientePage.Location = new System.Drawing.Point(309, 0);
            btnSiguientePage.Margin = new System.Windows.Forms.Padding(2);
            btnSiguientePage.MinimumSize = new System.Drawing.Size(82, 28);
            btnSiguientePage.Size = new System.Drawing.Size(82, 41);
            toolTip1.SetToolTip(btnSiguientePage, "CTRL + S = Siguiente ");
            // 
            // lblNombreUsuario
            // 
            lblNombreUsuario.Location = new System.Drawing.Point(82, 0);
            lblNombreUsuario.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            lblNombreUsuario.Size = new System.Drawing.Size(227, 41);
            // 
            // txtCodigoBarra
            // 
            txtCodigoBarra.AMostrar = null;
            txtCodigoBarra.autoSenTab = true;
            txtCodigoBarra.AValidar = null;
            txtCodigoBarra.BackColor = System.Drawing.Color.FromArgb(255, 255, 255);
            txtCodigoBarra.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            txtCodigoBarra.CampoBusquedaID = "";
            txtCodigoBarra.CampoData = "Codigo_Barra";
            txtCodigoBarra.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            txtCodigoBarra.ColumnasBusqGeneral = null;
            txtCodigoBarra.CondicionABuscar = " Campo_Busqueda Like '%' + @aBuscar + '%' ";
            txtCodigoBarra.Decimales = 0;
            txtCodigoBarra.drFilaSel = null;
            txtCodigoBarra.DSData = null;
            txtCodigoBarra.EsAutoGenerado = false;
            txtCodigoBarra.EsBusqueda = false;
            txtCodigoBarra.EsBusquedaAutoIncremental = false;
            txtCodigoBarra.EsEditable = true;
            txtCodigoBarra.FiltroBusqueda = "";
            txtCodigoBarra.Font = new System.Drawing.Font("Segoe UI", 11.25F);
            txtCodigoBarra.ForeColor = System.Drawing.Color.FromArgb(26, 26, 26);
            txtCodigoBarra.Formato = DralaZo.Enums.TbFormato.Codigo;
            txtCodigoBarra.Location = new System.Drawing.Point(160, 96);
            txtCodigoBarra.Margin = new System.Windows.Forms.Padding(2);
            txtCodigoBarra.Name = "txtCodigoBarra";
            txtCodigoBarra.NombreTabla = "";
            txtCodigoBarra.SepDecimal = char.MinValue;
            txtCodigoBarra.Size = new System.Drawing.Size(375, 27);
            txtCodigoBarra.TabIndex = 4;
            txtCodigoBarra.TablaOVistaBusqueda = "";
            txtCodigoBarra.TipoCampoBusqueda = DralaZo.Enums.TbTipoCampoBusqueda.Texto;
            txtCodigoBarra.TipoDocumento = 0;
            txtCodigoBarra.TituloBusqueda = "BUSQUEDA GENERAL";
            txtCodigoBarra.ValorPorDefecto = "";
            // 
            // erpLabel1
            // 
            erpLabel1.AutoSize = true;
            erpLabel1.CampoData = "";
            erpLabel1.DSData = null;
            erpLabel1.Font = new System.Drawing.Font("Segoe UI", 11.25F);
            erpLabel1.ForeColor = System.Drawing.Color.FromArgb(26, 26, 26);
            erpLabel1.Location = new System.Drawing.Point(35, 60);
            erpLabel1.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            erpLabel1.Name = "erpLabel1";
            erpLabel1.NombreTabla = "";
            erpLabel1.Size = new System.Drawing.Size(91, 20);
            erpLabel1.TabIndex = 1;
            erpLabel1.Text = "Producto ID:";
            erpLabel1.ValorPorDefecto = "";
            // 
            // txtProductoId
            // 
            txtProductoId.AMostrar = null;
            txtProductoId.autoSenTab = true;
            txtProductoId.AValidar = null;
            txtProductoId.BackColor = System.Drawing.Color.FromArgb(255, 255, 255);
            txtProductoId.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            txtProductoId.CampoBusquedaID = "";
            txtProductoId.CampoData = "Producto_Id";
            txtProductoId.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            txtProductoId.ColumnasBusqGeneral = null;
            txtProductoId.CondicionABuscar = " Campo_Busqueda Like '%' + @aBuscar + '%' ";
            txtProductoId.Decimales = 0;
            txtProductoId.drFilaSel = null;
            txtProductoId.DSData = null;
            txtProductoId.EsAutoGenerado = false;
            txtProductoId.EsBusqueda = false;
            txtProductoId.EsBusquedaAutoIncremental = false;
            txtProductoId.EsEditable = true;
            txtProductoId.FiltroBusqueda = "";
            txtProductoId.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            txtProductoId.ForeColor = System.Drawing.Color.FromArgb(26, 26, 26);
            txtProductoId.Formato = DralaZo.Enums.TbFormato.Codigo;
            txtProductoId.Location = new System.Drawing.Point(160, 56);
            txtProductoId.Margin = new System.Windows.Forms.Padding(2);
            txtProductoId.Name = "txtProductoId";
            txtProductoId.NombreTabla = "";
            txtProductoId.ReadOnly = true;
            txtProductoId.SepDecimal = char.MinValue;
            txtProductoId.Size = new System.Drawing.Size(192, 29);
            txtProductoId.TabIndex = 2;
            txtProductoId.TablaOVistaBusqueda = "";
            txtProductoId.TipoCampoBusqueda = DralaZo.Enums.TbTipoCampoBusqueda.Texto;
            txtProductoId.TipoDocumento = 0;
            txtProductoId.TituloBusqueda = "BUSQUEDA GENERAL";
            txtProductoId.ValorPorDefecto = "";
            // 
            // erpLabel2
            // 
            erpLabel2.AutoSize = true;
            erpLabel2.CampoData = "";
            erpLabel2.DSData = null;
            erpLabel2.Font = new System.Drawing.Font("Segoe UI", 11.25F);
            erpLabel2.ForeColor = System.Drawing.Color.FromArgb(26, 26, 26);
            erpLabel2.Location = new System.Drawing.Point(35, 99);
            erpLabel2.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            erpLabel2.Name = "erpLabel2";
            erpLabel2.NombreTabla = "";
            erpLabel2.Size = new System.Drawing.Size(121, 20);
            erpLabel2.TabIndex = 3;
            erpLabel2.Text = "Código de Barra:";
            erpLabel2.ValorPorDefecto = "";
            // 
            // lblNombreProducto
            // 
            lblNombreProducto.AutoSize = true;
            lblNombreProducto.CampoData = "Descripcion";
            lblNombreProducto.DSData = DSDatos;
            lblNombreProducto.Font = new System.Drawing.Font("Tahoma", 16F, System.Drawing.FontStyle.Bold);
            lblNombreProducto.ForeColor = System.Drawing.Color.FromArgb(26, 26, 26);
            lblNombreProducto.Location = new System.Drawing.Point(177, 19);
            lblNombreProducto.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            lblNombreProducto.Name = "lblNombreProducto";
            lblNombreProducto.NombreTabla = "";
            lblNombreProducto.Size = new System.Drawing.Size(208, 27);
            lblNombreProducto.TabIndex = 5;
            lblNombreProducto.Text = "Nombre Producto";
            lblNombreProducto.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            lblNombreProducto.ValorPorDefecto = "";
            // 
            // FormProductoActualizaCodigoBarra
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(7F, 17F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            valida1.comtrol = txtCodigoBarra;
            valida1.Mensaje = "El código de Barra no puesta estar vacío";
            valida1.NombreCampo = "Codigo_Barra";
            valida1.TipoValidacion = DralaZo.Enums.TbTipoValidacion.EstaVacio;
            valida1.Valor1 = "5";
            valida1.Valor2 = null;
            AValidar = new Valida[] { valida1 };
            ClientSize = new System.Drawing.Size(555, 197);
            ControlBox = false;
            Controls.Add(lblNombreProducto);
            Controls.Add(txtCodigoBarra);
            Controls.Add(erpLabel2);
            Controls.Add(txtProductoId);
            Controls.Add(erpLabel1);
            EnEjecusion = true;
            Font = new System.Drawing.Font("Segoe UI Variable Text", 9.75F);
            ForeColor = System.Drawing.Color.FromArgb(26, 26, 26);
            Margin = new System.Windows.Forms.Padding(41, 19, 41, 19);
            Name = "FormProductoActualizaCodigoBarra";
            NombreCampoID = "Producto_Id";
            RequiereLineaDetalle = false;
            SPGraba = "SP_ACTUALIZA_CODIGO_BARRA_PRODUCTO";
            TablaEncabezado = "TCLASIFICADOR_PRODUCTOS";
            TablaProducto = "";
            Text = "ACTUALIZAR CÓDIGO DE BARRAS";
            Load += FormProductoActualizaCodigoBarra_Load;
            Controls.SetChildIndex(pnBotones, 0);
            Controls.SetChildIndex(erpLabel1, 0);
            Controls.SetChildIndex(txtProductoId, 0);
            Controls.SetChildIndex(erpLabel2, 0);
            Controls.SetChildIndex(txtCodigoBarra, 0);
            Controls.SetChildIndex(lblNombreProducto, 0);
            pnBotones.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)DSDatos).EndInit();
            ((System.ComponentModel.ISupportInitialize)MyErrorProvider).EndInit();
            ((System.ComponentModel.ISupportInitialize)txtCodigoBarra).EndInit();
            ((System.ComponentModel.ISupportInitialize)txtProductoId).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
