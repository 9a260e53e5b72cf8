using System.Drawing;

namespace BelbeLio
{
    partial class FormCajaChicaReposicionR
    {
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Liberar todos los recursos que se estén utilizando.
        /// </summary>
        /// <param name="disposing">true si los recursos administrados se deben desechar; false en caso contrario.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.lblCajaNombre = new DralaZo.Controles.VelreFenLabel();
            this.lblCajaNombreValue = new DralaZo.Controles.VelreFenLabel();
            this.lblBalanceActual = new DralaZo.Controles.VelreFenLabel();
            this.lblBalanceActualValue = new DralaZo.Controles.VelreFenLabel();
            this.lblCuentaBanco = new DralaZo.Controles.VelreFenLabel();
            this.cboCuentaBanco = new DralaZo.Controles.VelreFenCombobox();
            this.lblMontoReposicion = new DralaZo.Controles.VelreFenLabel();
            this.numMontoReposicion = new DralaZo.Controles.VelreFenNumericUpDown();
            this.lblNumeroTransferencia = new DralaZo.Controles.VelreFenLabel();
            this.txtNumeroTransferencia = new DralaZo.Controles.VelreFenTextBox();
            this.lblObservaciones = new DralaZo.Controles.VelreFenLabel();
            this.txtObservaciones = new DralaZo.Controles.VelreFenTextBox();
            this.pnBotones.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.DSDatos)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.MyErrorProvider)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboCuentaBanco)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numMontoReposicion)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtNumeroTransferencia)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtObservaciones)).BeginInit();
            this.SuspendLayout();
            // 
            // pnBotones
            // 
            this.pnBotones.BackColor = System.Drawing.Color.FromArgb(225, 232, 242);
            this.pnBotones.Location = new System.Drawing.Point(0, 294);
            this.pnBotones.Margin = new System.Windows.Forms.Padding(2);
            this.pnBotones.Size = new System.Drawing.Size(459, 29);
            // 
            // btnGrabar
            // 
            this.btnGrabar.Location = new System.Drawing.Point(295, 0);
            this.btnGrabar.Margin = new System.Windows.Forms.Padding(2);
            this.btnGrabar.MinimumSize = new System.Drawing.Size(82, 29);
            this.btnGrabar.Size = new System.Drawing.Size(82, 29);
            // 
            // btnCancelar
            // 
            this.btnCancelar.EstiloBoton = DralaZo.Enums.VelreFenButtonStyle.Danger;
            this.btnCancelar.ForeColor = System.Drawing.Color.FromArgb(15, 25, 40);
            this.btnCancelar.IconColor = System.Drawing.Color.FromArgb(15, 25, 40);
            this.btnCancelar.Location = new System.Drawing.Point(377, 0);
            this.btnCancelar.Margin = new System.Windows.Forms.Padding(2);
            this.btnCancelar.MinimumSize = new System.Drawing.Size(82, 29);
            this.btnCancelar.Size = new System.Drawing.Size(82, 29);
            // 
            // btnAnterior
            // 
            this.btnAnterior.Margin = new System.Windows.Forms.Padding(2);
            this.btnAnterior.MinimumSize = new System.Drawing.Size(82, 29);
            this.btnAnterior.Size = new System.Drawing.Size(82, 29);
            this.toolTip1.SetToolTip(this.btnAnterior, "CTRL + A = Anterior ");
            // 
            // btnSiguientePage
            // 
            this.btnSiguientePage.EstiloBoton = DralaZo.Enums.VelreFenButtonStyle.Primary;
            this.btnSiguientePage.Location = new System.Drawing.Point(213, 0);
            this.btnSiguientePage.Margin = new System.Windows.Forms.Padding(2);
            this.btnSiguientePage.MinimumSize = new System.Drawing.Size(82, 29);
            this.btnSiguientePage.Size = new System.Drawing.Size(82, 29);
            this.toolTip1.SetToolTip(this.btnSiguientePage, "CTRL + S = Siguiente ");
            // 
            // lblNombreUsuario
            // 
            this.lblNombreUsuario.Location = new System.Drawing.Point(82, 0);
            this.lblNombreUsuario.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.lblNombreUsuario.Size = new System.Drawing.Size(131, 29);
            // 
            // lblCajaNombre
            // 
            this.lblCajaNombre.AutoSize = true;
            this.lblCajaNombre.BackColor = System.Drawing.Color.Transparent;
            this.lblCajaNombre.CampoData = "";
            this.lblCajaNombre.DSData = null;
            this.lblCajaNombre.Font = new System.Drawing.Font("Segoe UI", 9.75F);
            this.lblCajaNombre.ForeColor = System.Drawing.Color.FromArgb(15, 25, 40);
            this.lblCajaNombre.Location = new System.Drawing.Point(23, 21);
            this.lblCajaNombre.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.lblCajaNombre.Name = "lblCajaNombre";
            this.lblCajaNombre.NombreTabla = "";
            this.lblCajaNombre.Size = new System.Drawing.Size(71, 17);
            this.lblCajaNombre.TabIndex = 0;
            this.lblCajaNombre.Text = "Caja Chica:";
            this.lblCajaNombre.ValorPorDefecto = "";
            // 
            // lblCajaNombreValue
            // 
            this.lblCajaNombreValue.AutoSize = true;
            this.lblCajaNombreValue.BackColor = System.Drawing.Color.Transparent;
            this.lblCajaNombreValue.CampoData = "";
            this.lblCajaNombreValue.DSData = null;
            this.lblCajaNombreValue.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblCajaNombreValue.ForeColor = System.Drawing.Color.FromArgb(15, 25, 40);
            this.lblCajaNombreValue.Location = new System.Drawing.Point(145, 21);
            this.lblCajaNombreValue.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.lblCajaNombreValue.Name = "lblCajaNombreValue";
            this.lblCajaNombreValue.NombreTabla = "";
            this.lblCajaNombreValue.Size = new System.Drawing.Size(22, 15);
            this.lblCajaNombreValue.TabIndex = 1;
            this.lblCajaNombreValue.Text = "---";
            this.lblCajaNombreValue.ValorPorDefecto = "";
            // 
            // lblBalanceActual
            // 
            this.lblBalanceActual.AutoSize = true;
            this.lblBalanceActual.BackColor = System.Drawing.Color.Transparent;
            this.lblBalanceActual.CampoData = "";
            this.lblBalanceActual.DSData = null;
            this.lblBalanceActual.Font = new System.Drawing.Font("Segoe UI", 9.75F);
            this.lblBalanceActual.ForeColor = System.Drawing.Color.FromArgb(15, 25, 40);
            this.lblBalanceActual.Location = new System.Drawing.Point(23, 55);
            this.lblBalanceActual.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.lblBalanceActual.Name = "lblBalanceActual";
            this.lblBalanceActual.NombreTabla = "";
            this.lblBalanceActual.Size = new System.Drawing.Size(94, 17);
            this.lblBalanceActual.TabIndex = 2;
            this.lblBalanceActual.Text = "Balance Actual:";
            this.lblBalanceActual.ValorPorDefecto = "";
            // 
            // lblBalanceActualValue
            // 
            this.lblBalanceActualValue.AutoSize = true;
            this.lblBalanceActualValue.BackColor = System.Drawing.Color.Transparent;
            this.lblBalanceActualValue.CampoData = "";
            this.lblBalanceActualValue.DSData = null;
            this.lblBalanceActualValue.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblBalanceActualValue.ForeColor = System.Drawing.Color.DarkGreen;
            this.lblBalanceActualValue.Location = new System.Drawing.Point(145, 55);
            this.lblBalanceActualValue.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.lblBalanceActualValue.Name = "lblBalanceActualValue";
            this.lblBalanceActualValue.NombreTabla = "";
            this.lblBalanceActualValue.Size = new System.Drawing.Size(35, 15);
            this.lblBalanceActualValue.TabIndex = 3;
            this.lblBalanceActualValue.Text = "0.00";
            this.lblBalanceActualValue.ValorPorDefecto = "";
            // 
            // lblCuentaBanco
            // 
            this.lblCuentaBanco.AutoSize = true;
            this.lblCuentaBanco.BackColor = System.Drawing.Color.Transparent;
            this.lblCuentaBanco.CampoData = "";
            this.lblCuentaBanco.DSData = null;
            this.lblCuentaBanco.Font = new System.Drawing.Font("Segoe UI", 9.75F);
            this.lblCuentaBanco.ForeColor = System.Drawing.Color.FromArgb(15, 25, 40);
            this.lblCuentaBanco.Location = new System.Drawing.Point(23, 94);
            this.lblCuentaBanco.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.lblCuentaBanco.Name = "lblCuentaBanco";
            this.lblCuentaBanco.NombreTabla = "";
            this.lblCuentaBanco.Size = new System.Drawing.Size(90, 17);
            this.lblCuentaBanco.TabIndex = 4;
            this.lblCuentaBanco.Text = "Cuenta Banco:";
            this.lblCuentaBanco.ValorPorDefecto = "";
            // 
            // cboCuentaBanco
            // 
            this.cboCuentaBanco.AnadirItensSeleccione = false;
            this.cboCuentaBanco.AValidar = null;
            this.cboCuentaBanco.BackColor = System.Drawing.Color.FromArgb(255, 255, 255);
            this.cboCuentaBanco.CampoData = "";
            this.cboCuentaBanco.CampoJoinCombobox2 = "";
            this.cboCuentaBanco.ComboboxAFiltrar = null;
            this.cboCuentaBanco.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cboCuentaBanco.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboCuentaBanco.DSData = null;
            this.cboCuentaBanco.EsEditable = true;
            this.cboCuentaBanco.EsTablaSistema = false;
            this.cboCuentaBanco.FiltroBusqueda = "";
            this.cboCuentaBanco.Font = new System.Drawing.Font("Segoe UI Variable Text", 10.5F);
            this.cboCuentaBanco.ForeColor = System.Drawing.Color.FromArgb(15, 25, 40);
            this.cboCuentaBanco.FormattingEnabled = true;
            this.cboCuentaBanco.Location = new System.Drawing.Point(145, 91);
            this.cboCuentaBanco.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.cboCuentaBanco.Name = "cboCuentaBanco";
            this.cboCuentaBanco.NombreTabla = "";
            this.cboCuentaBanco.OrdenAlfabetico = true;
            this.cboCuentaBanco.Size = new System.Drawing.Size(296, 27);
            this.cboCuentaBanco.SSQL = "";
            this.cboCuentaBanco.TabIndex = 5;
            this.cboCuentaBanco.TablaOVistaConsulta = "";
            this.cboCuentaBanco.UsaDataGlobal = false;
            this.cboCuentaBanco.ValorPorDefecto = "0";
            // 
            // lblMontoReposicion
            // 
            this.lblMontoReposicion.AutoSize = true;
            this.lblMontoReposicion.BackColor = System.Drawing.Color.Transparent;
            this.lblMontoReposicion.CampoData = "";
            this.lblMontoReposicion.DSData = null;
            this.lblMontoReposicion.Font = new System.Drawing.Font("Segoe UI", 9.75F);
            this.lblMontoReposicion.ForeColor = System.Drawing.Color.FromArgb(15, 25, 40);
            this.lblMontoReposicion.Location = new System.Drawing.Point(23, 132);
            this.lblMontoReposicion.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.lblMontoReposicion.Name = "lblMontoReposicion";
            this.lblMontoReposicion.NombreTabla = "";
            this.lblMontoReposicion.Size = new System.Drawing.Size(118, 17);
            this.lblMontoReposicion.TabIndex = 6;
            this.lblMontoReposicion.Text = "Monto Reposición:";
            this.lblMontoReposicion.ValorPorDefecto = "";
            // 
            // numMontoReposicion
            // 
            this.numMontoReposicion.AValidar = null;
            this.numMontoReposicion.BackColor = System.Drawing.Color.FromArgb(255, 255, 255);
            this.numMontoReposicion.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.numMontoReposicion.CampoData = "";
            this.numMontoReposicion.DecimalPlaces = 2;
            this.numMontoReposicion.DSData = null;
            this.numMontoReposicion.EsEditable = true;
            this.numMontoReposicion.Font = new System.Drawing.Font("Segoe UI Variable Text", 10.5F);
            this.numMontoReposicion.ForeColor = System.Drawing.Color.FromArgb(15, 25, 40);
            this.numMontoReposicion.Location = new System.Drawing.Point(145, 129);
            this.numMontoReposicion.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.numMontoReposicion.Maximum = new decimal(new int[] {
            10000000,
            0,
            0,
            0});
            this.numMontoReposicion.Name = "numMontoReposicion";
            this.numMontoReposicion.NombreTabla = "";
            this.numMontoReposicion.Size = new System.Drawing.Size(140, 26);
            this.numMontoReposicion.TabIndex = 7;
            this.numMontoReposicion.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.numMontoReposicion.ValorPorDefecto = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.numMontoReposicion.DoubleClick += new System.EventHandler(this.AbrirDesgloseEfectivo);
            // 
            // lblNumeroTransferencia
            // 
            this.lblNumeroTransferencia.AutoSize = true;
            this.lblNumeroTransferencia.BackColor = System.Drawing.Color.Transparent;
            this.lblNumeroTransferencia.CampoData = "";
            this.lblNumeroTransferencia.DSData = null;
            this.lblNumeroTransferencia.Font = new System.Drawing.Font("Segoe UI", 9.75F);
            this.lblNumeroTransferencia.ForeColor = System.Drawing.Color.FromArgb(15, 25, 40);
            this.lblNumeroTransferencia.Location = new System.Drawing.Point(23, 166);
            this.lblNumeroTransferencia.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.lblNumeroTransferencia.Name = "lblNumeroTransferencia";
            this.lblNumeroTransferencia.NombreTabla = "";
            this.lblNumeroTransferencia.Size = new System.Drawing.Size(113, 17);
            this.lblNumeroTransferencia.TabIndex = 8;
            this.lblNumeroTransferencia.Text = "No. Transferencia:";
            this.lblNumeroTransferencia.ValorPorDefecto = "";
            // 
            // txtNumeroTransferencia
            // 
            this.txtNumeroTransferencia.AMostrar = null;
            this.txtNumeroTransferencia.autoSenTab = true;
            this.txtNumeroTransferencia.AValidar = null;
            this.txtNumeroTransferencia.BackColor = System.Drawing.Color.FromArgb(255, 255, 255);
            this.txtNumeroTransferencia.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtNumeroTransferencia.CampoBusquedaID = "";
            this.txtNumeroTransferencia.CampoData = "";
            this.txtNumeroTransferencia.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtNumeroTransferencia.ColumnasBusqGeneral = null;
            this.txtNumeroTransferencia.CondicionABuscar = " Campo_Busqueda Like \'%\' + @aBuscar + \'%\' ";
            this.txtNumeroTransferencia.Decimales = 0;
            this.txtNumeroTransferencia.drFilaSel = null;
            this.txtNumeroTransferencia.DSData = null;
            this.txtNumeroTransferencia.EsAutoGenerado = false;
            this.txtNumeroTransferencia.EsBusqueda = false;
            this.txtNumeroTransferencia.EsBusquedaAutoIncremental = false;
            this.txtNumeroTransferencia.EsEditable = true;
            this.txtNumeroTransferencia.FiltroBusqueda = "";
            this.txtNumeroTransferencia.Font = new System.Drawing.Font("Segoe UI Variable Text", 10.5F);
            this.txtNumeroTransferencia.ForeColor = System.Drawing.Color.FromArgb(15, 25, 40);
            this.txtNumeroTransferencia.Formato = DralaZo.Enums.TbFormato.Texto;
            this.txtNumeroTransferencia.Location = new System.Drawing.Point(145, 163);
            this.txtNumeroTransferencia.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.txtNumeroTransferencia.Name = "txtNumeroTransferencia";
            this.txtNumeroTransferencia.NombreTabla = "";
            this.txtNumeroTransferencia.SepDecimal = '\0';
            this.txtNumeroTransferencia.Size = new System.Drawing.Size(140, 26);
            this.txtNumeroTransferencia.TabIndex = 9;
            this.txtNumeroTransferencia.TablaOVistaBusqueda = "";
            this.txtNumeroTransferencia.TipoCampoBusqueda = DralaZo.Enums.TbTipoCampoBusqueda.CadenaTxt;
            this.txtNumeroTransferencia.TipoDocumento = 0;
            this.txtNumeroTransferencia.TituloBusqueda = "BUSQUEDA GENERAL";
            this.txtNumeroTransferencia.ValorPorDefecto = "";
            // 
            // lblObservaciones
            // 
            this.lblObservaciones.AutoSize = true;
            this.lblObservaciones.BackColor = System.Drawing.Color.Transparent;
            this.lblObservaciones.CampoData = "";
            this.lblObservaciones.DSData = null;
            this.lblObservaciones.Font = new System.Drawing.Font("Segoe UI", 9.75F);
            this.lblObservaciones.ForeColor = System.Drawing.Color.FromArgb(15, 25, 40);
            this.lblObservaciones.Location = new System.Drawing.Point(23, 204);
            this.lblObservaciones.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.lblObservaciones.Name = "lblObservaciones";
            this.lblObservaciones.NombreTabla = "";
            this.lblObservaciones.Size = new System.Drawing.Size(97, 17);
            this.lblObservaciones.TabIndex = 10;
            this.lblObservaciones.Text = "Observaciones:";
            this.lblObservaciones.ValorPorDefecto = "";
            // 
            // txtObservaciones
            // 
            this.txtObservaciones.AMostrar = null;
            this.txtObservaciones.autoSenTab = true;
            this.txtObservaciones.AValidar = null;
            this.txtObservaciones.BackColor = System.Drawing.Color.FromArgb(255, 255, 255);
            this.txtObservaciones.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtObservaciones.CampoBusquedaID = "";
            this.txtObservaciones.CampoData = "";
            this.txtObservaciones.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtObservaciones.ColumnasBusqGeneral = null;
            this.txtObservaciones.CondicionABuscar = " Campo_Busqueda Like \'%\' + @aBuscar + \'%\' ";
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
            this.txtObservaciones.Formato = DralaZo.Enums.TbFormato.Texto;
            this.txtObservaciones.Location = new System.Drawing.Point(145, 201);
            this.txtObservaciones.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.txtObservaciones.Multiline = true;
            this.txtObservaciones.Name = "txtObservaciones";
            this.txtObservaciones.NombreTabla = "";
            this.txtObservaciones.SepDecimal = '\0';
            this.txtObservaciones.Size = new System.Drawing.Size(296, 51);
            this.txtObservaciones.TabIndex = 11;
            this.txtObservaciones.TablaOVistaBusqueda = "";
            this.txtObservaciones.TipoCampoBusqueda = DralaZo.Enums.TbTipoCampoBusqueda.CadenaTxt;
            this.txtObservaciones.TipoDocumento = 0;
            this.txtObservaciones.TituloBusqueda = "BUSQUEDA GENERAL";
            this.txtObservaciones.ValorPorDefecto = "";
            // 
            // FormCajaChicaReposicionR
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 17F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Font = new System.Drawing.Font("Segoe UI", 9.75F);
            this.BackColor = System.Drawing.Color.FromArgb(240, 243, 248);
            this.ClientSize = new System.Drawing.Size(459, 323);
            this.Controls.Add(this.txtObservaciones);
            this.Controls.Add(this.lblObservaciones);
            this.Controls.Add(this.txtNumeroTransferencia);
            this.Controls.Add(this.lblNumeroTransferencia);
            this.Controls.Add(this.numMontoReposicion);
            this.Controls.Add(this.lblMontoReposicion);
            this.Controls.Add(this.cboCuentaBanco);
            this.Controls.Add(this.lblCuentaBanco);
            this.Controls.Add(this.lblBalanceActualValue);
            this.Controls.Add(this.lblBalanceActual);
            this.Controls.Add(this.lblCajaNombreValue);
            this.Controls.Add(this.lblCajaNombre);
            this.Font = new System.Drawing.Font("Segoe UI", 9.75F);
            this.ForeColor = System.Drawing.Color.FromArgb(15, 25, 40);
            this.Margin = new System.Windows.Forms.Padding(41, 20, 41, 20);
            this.Name = "FormCajaChicaReposicionR";
            this.Text = "Reposición de Fondos de Caja Chica";
            this.Controls.SetChildIndex(this.pnBotones, 0);
            this.Controls.SetChildIndex(this.lblCajaNombre, 0);
            this.Controls.SetChildIndex(this.lblCajaNombreValue, 0);
            this.Controls.SetChildIndex(this.lblBalanceActual, 0);
            this.Controls.SetChildIndex(this.lblBalanceActualValue, 0);
            this.Controls.SetChildIndex(this.lblCuentaBanco, 0);
            this.Controls.SetChildIndex(this.cboCuentaBanco, 0);
            this.Controls.SetChildIndex(this.lblMontoReposicion, 0);
            this.Controls.SetChildIndex(this.numMontoReposicion, 0);
            this.Controls.SetChildIndex(this.lblNumeroTransferencia, 0);
            this.Controls.SetChildIndex(this.txtNumeroTransferencia, 0);
            this.Controls.SetChildIndex(this.lblObservaciones, 0);
            this.Controls.SetChildIndex(this.txtObservaciones, 0);
            this.pnBotones.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.DSDatos)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.MyErrorProvider)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboCuentaBanco)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numMontoReposicion)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtNumeroTransferencia)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtObservaciones)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private DralaZo.Controles.VelreFenLabel lblCajaNombre;
        private DralaZo.Controles.VelreFenLabel lblCajaNombreValue;
        private DralaZo.Controles.VelreFenLabel lblBalanceActual;
        private DralaZo.Controles.VelreFenLabel lblBalanceActualValue;
        private DralaZo.Controles.VelreFenLabel lblCuentaBanco;
        private DralaZo.Controles.VelreFenCombobox cboCuentaBanco;
        private DralaZo.Controles.VelreFenLabel lblMontoReposicion;
        private DralaZo.Controles.VelreFenNumericUpDown numMontoReposicion;
        private DralaZo.Controles.VelreFenLabel lblNumeroTransferencia;
        private DralaZo.Controles.VelreFenTextBox txtNumeroTransferencia;
        private DralaZo.Controles.VelreFenLabel lblObservaciones;
        private DralaZo.Controles.VelreFenTextBox txtObservaciones;
    }
}
