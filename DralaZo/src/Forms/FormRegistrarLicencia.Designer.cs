using DralaZo.Controles;

namespace DralaZo.Forms
{
    partial class FormRegistrarLicencia
    {
        /// <summary>
        /// Variable del diseñador requerida.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Limpiar los recursos que se estén usando.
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

        #region Código generado por el Diseñador de Windows Forms

        /// <summary>
        /// Método necesario para admitir el Diseñador. No se puede modificar
        /// el contenido de este método con el editor de código.
        /// </summary>
        private void InitializeComponent()
        {
            label2 = new DralaZo.Controles.VelreFenLabel();
            label1 = new DralaZo.Controles.VelreFenLabel();
            panel1 = new System.Windows.Forms.Panel();
            btnRegistrar = new DralaZo.Controles.VelreFenButton();
            btnCerrar = new DralaZo.Controles.VelreFenButton();
            txtCodigoActivacion = new DralaZo.Controles.VelreFenTextBox();
            txtNumeroSerial = new DralaZo.Controles.VelreFenTextBox();
            panel2 = new System.Windows.Forms.Panel();
            textBox1 = new DralaZo.Controles.VelreFenTextBox();
            panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)txtCodigoActivacion).BeginInit();
            ((System.ComponentModel.ISupportInitialize)txtNumeroSerial).BeginInit();
            panel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)textBox1).BeginInit();
            SuspendLayout();
            // 
            // label2
            // 
            label2.AutoSize = true;
            label2.CampoData = "";
            label2.DSData = null;
            label2.Location = new System.Drawing.Point(418, 443);
            label2.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            label2.Name = "label2";
            label2.NombreTabla = "";
            label2.Size = new System.Drawing.Size(199, 30);
            label2.TabIndex = 7;
            label2.Text = "Código Activación:";
            label2.ValorPorDefecto = "";
            // 
            // label1
            // 
            label1.AutoSize = true;
            label1.CampoData = "";
            label1.DSData = null;
            label1.Location = new System.Drawing.Point(13, 443);
            label1.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            label1.Name = "label1";
            label1.NombreTabla = "";
            label1.Size = new System.Drawing.Size(160, 30);
            label1.TabIndex = 5;
            label1.Text = "Número Serial:";
            label1.ValorPorDefecto = "";
            // 
            // panel1
            // 
            panel1.Controls.Add(btnRegistrar);
            panel1.Controls.Add(btnCerrar);
            panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            panel1.Location = new System.Drawing.Point(0, 583);
            panel1.Margin = new System.Windows.Forms.Padding(4);
            panel1.Name = "panel1";
            panel1.Size = new System.Drawing.Size(828, 42);
            panel1.TabIndex = 9;
            // 
            // btnRegistrar
            // 
            btnRegistrar.BackColor = System.Drawing.Color.Blue;
            btnRegistrar.BorderColor = System.Drawing.Color.Transparent;
            btnRegistrar.BorderRadius = 0;
            btnRegistrar.BorderSize = 0;
            btnRegistrar.Dock = System.Windows.Forms.DockStyle.Right;
            btnRegistrar.FiltroEstatico = null;
            btnRegistrar.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            btnRegistrar.Font = new System.Drawing.Font("Segoe UI", 11.25F);
            btnRegistrar.ForeColor = System.Drawing.Color.White;
            btnRegistrar.Location = new System.Drawing.Point(502, 0);
            btnRegistrar.Margin = new System.Windows.Forms.Padding(4);
            btnRegistrar.Name = "btnRegistrar";
            btnRegistrar.Size = new System.Drawing.Size(163, 42);
            btnRegistrar.TabIndex = 1;
            btnRegistrar.Text = "Registrar";
            btnRegistrar.TipoBoton = DralaZo.Enums.TbTipoBoton.Registrarse;
            btnRegistrar.UseVisualStyleBackColor = false;
            btnRegistrar.Click += btnRegistrar_Click;
            //
            // btnCerrar
            // 
            btnCerrar.BorderColor = System.Drawing.Color.Transparent;
            btnCerrar.BorderRadius = 0;
            btnCerrar.BorderSize = 0;
            btnCerrar.Dock = System.Windows.Forms.DockStyle.Right;
            btnCerrar.FiltroEstatico = null;
            btnCerrar.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            btnCerrar.Font = new System.Drawing.Font("Segoe UI", 11.25F);
            btnCerrar.ForeColor = System.Drawing.Color.White;
            btnCerrar.Location = new System.Drawing.Point(665, 0);
            btnCerrar.Margin = new System.Windows.Forms.Padding(4);
            btnCerrar.Name = "btnCerrar";
            btnCerrar.Size = new System.Drawing.Size(163, 42);
            btnCerrar.TabIndex = 0;
            btnCerrar.Text = "Cerrar";
            btnCerrar.TipoBoton = DralaZo.Enums.TbTipoBoton.Cancelar;
            btnCerrar.UseVisualStyleBackColor = false;
            btnCerrar.Click += btnCerrar_Click;
            // 
            // txtCodigoActivacion
            // 
            txtCodigoActivacion.AMostrar = null;
            txtCodigoActivacion.autoSenTab = true;
            txtCodigoActivacion.AValidar = null;
            txtCodigoActivacion.CampoBusquedaID = "";
            txtCodigoActivacion.CampoData = "";
            txtCodigoActivacion.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            txtCodigoActivacion.ColumnasBusqGeneral = null;
            txtCodigoActivacion.CondicionABuscar = " Campo_Busqueda Like '%' + @aBuscar + '%' ";
            txtCodigoActivacion.Decimales = 0;
            txtCodigoActivacion.drFilaSel = null;
            txtCodigoActivacion.DSData = null;
            txtCodigoActivacion.EsAutoGenerado = false;
            txtCodigoActivacion.EsBusqueda = false;
            txtCodigoActivacion.EsBusquedaAutoIncremental = false;
            txtCodigoActivacion.EsEditable = true;
            txtCodigoActivacion.FiltroBusqueda = "";
            txtCodigoActivacion.Font = new System.Drawing.Font("Segoe UI", 11.25F);
            txtCodigoActivacion.Formato = DralaZo.Enums.TbFormato.Default;
            txtCodigoActivacion.Location = new System.Drawing.Point(418, 477);
            txtCodigoActivacion.Margin = new System.Windows.Forms.Padding(4);
            txtCodigoActivacion.Multiline = true;
            txtCodigoActivacion.Name = "txtCodigoActivacion";
            txtCodigoActivacion.NombreTabla = "";
            txtCodigoActivacion.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            txtCodigoActivacion.SepDecimal = char.MinValue;
            txtCodigoActivacion.Size = new System.Drawing.Size(397, 87);
            txtCodigoActivacion.TabIndex = 8;
            txtCodigoActivacion.TablaOVistaBusqueda = "";
            txtCodigoActivacion.TipoCampoBusqueda = DralaZo.Enums.TbTipoCampoBusqueda.Id;
            txtCodigoActivacion.TipoDocumento = 0;
            txtCodigoActivacion.TituloBusqueda = "BUSQUEDA GENERAL";
            txtCodigoActivacion.ValorPorDefecto = "";
            // 
            // txtNumeroSerial
            // 
            txtNumeroSerial.AMostrar = null;
            txtNumeroSerial.autoSenTab = true;
            txtNumeroSerial.AValidar = null;
            txtNumeroSerial.CampoBusquedaID = "";
            txtNumeroSerial.CampoData = "";
            txtNumeroSerial.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            txtNumeroSerial.ColumnasBusqGeneral = null;
            txtNumeroSerial.CondicionABuscar = " Campo_Busqueda Like '%' + @aBuscar + '%' ";
            txtNumeroSerial.Decimales = 0;
            txtNumeroSerial.drFilaSel = null;
            txtNumeroSerial.DSData = null;
            txtNumeroSerial.EsAutoGenerado = false;
            txtNumeroSerial.EsBusqueda = false;
            txtNumeroSerial.EsBusquedaAutoIncremental = false;
            txtNumeroSerial.EsEditable = true;
            txtNumeroSerial.FiltroBusqueda = "";
            txtNumeroSerial.Font = new System.Drawing.Font("Segoe UI", 11.25F);
            txtNumeroSerial.Formato = DralaZo.Enums.TbFormato.Default;
            txtNumeroSerial.Location = new System.Drawing.Point(13, 477);
            txtNumeroSerial.Margin = new System.Windows.Forms.Padding(4);
            txtNumeroSerial.Multiline = true;
            txtNumeroSerial.Name = "txtNumeroSerial";
            txtNumeroSerial.NombreTabla = "";
            txtNumeroSerial.ReadOnly = true;
            txtNumeroSerial.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            txtNumeroSerial.SepDecimal = char.MinValue;
            txtNumeroSerial.Size = new System.Drawing.Size(397, 87);
            txtNumeroSerial.TabIndex = 6;
            txtNumeroSerial.TablaOVistaBusqueda = "";
            txtNumeroSerial.TipoCampoBusqueda = DralaZo.Enums.TbTipoCampoBusqueda.Id;
            txtNumeroSerial.TipoDocumento = 0;
            txtNumeroSerial.TituloBusqueda = "BUSQUEDA GENERAL";
            txtNumeroSerial.ValorPorDefecto = "";
            // 
            // panel2
            // 
            panel2.Controls.Add(textBox1);
            panel2.Dock = System.Windows.Forms.DockStyle.Top;
            panel2.Location = new System.Drawing.Point(0, 0);
            panel2.Margin = new System.Windows.Forms.Padding(4);
            panel2.Name = "panel2";
            panel2.Size = new System.Drawing.Size(828, 439);
            panel2.TabIndex = 10;
            // 
            // textBox1
            // 
            textBox1.AMostrar = null;
            textBox1.autoSenTab = true;
            textBox1.AValidar = null;
            textBox1.CampoBusquedaID = "";
            textBox1.CampoData = "";
            textBox1.ColumnasBusqGeneral = null;
            textBox1.CondicionABuscar = " Campo_Busqueda Like '%' + @aBuscar + '%' ";
            textBox1.Decimales = 0;
            textBox1.Dock = System.Windows.Forms.DockStyle.Fill;
            textBox1.drFilaSel = null;
            textBox1.DSData = null;
            textBox1.EsAutoGenerado = false;
            textBox1.EsBusqueda = false;
            textBox1.EsBusquedaAutoIncremental = false;
            textBox1.EsEditable = true;
            textBox1.FiltroBusqueda = "";
            textBox1.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            textBox1.ForeColor = System.Drawing.Color.Red;
            textBox1.Formato = DralaZo.Enums.TbFormato.Default;
            textBox1.Location = new System.Drawing.Point(0, 0);
            textBox1.Margin = new System.Windows.Forms.Padding(4);
            textBox1.Multiline = true;
            textBox1.Name = "textBox1";
            textBox1.NombreTabla = "";
            textBox1.ReadOnly = true;
            textBox1.SepDecimal = char.MinValue;
            textBox1.Size = new System.Drawing.Size(828, 439);
            textBox1.TabIndex = 0;
            textBox1.TablaOVistaBusqueda = "";
            textBox1.TipoCampoBusqueda = DralaZo.Enums.TbTipoCampoBusqueda.Id;
            textBox1.TipoDocumento = 0;
            textBox1.TituloBusqueda = "BUSQUEDA GENERAL";
            textBox1.ValorPorDefecto = "";
            // 
            // FormRegistrarLicencia
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(7F, 17F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            ClientSize = new System.Drawing.Size(828, 625);
            Controls.Add(panel2);
            Controls.Add(panel1);
            Controls.Add(txtCodigoActivacion);
            Controls.Add(label2);
            Controls.Add(txtNumeroSerial);
            Controls.Add(label1);
            Font = new System.Drawing.Font("Segoe UI", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            ForeColor = System.Drawing.SystemColors.ControlText;
            Margin = new System.Windows.Forms.Padding(6, 7, 6, 7);
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "FormRegistrarLicencia";
            StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            Text = "REGISTRAR LICENCIA";
            Load += FormRegistrarLicencia_Load;
            panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)txtCodigoActivacion).EndInit();
            ((System.ComponentModel.ISupportInitialize)txtNumeroSerial).EndInit();
            panel2.ResumeLayout(false);
            panel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)textBox1).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Panel panel1;
        private VelreFenButton btnCerrar;
        private VelreFenButton btnRegistrar;
        private System.Windows.Forms.Panel panel2;
        private VelreFenTextBox textBox1;
        private VelreFenTextBox txtCodigoActivacion;
        private VelreFenLabel label2;
        private VelreFenTextBox txtNumeroSerial;
        private VelreFenLabel label1;
    }
}
