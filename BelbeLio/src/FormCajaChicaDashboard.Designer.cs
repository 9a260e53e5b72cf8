using DralaZo.Forms;
using DralaZo.Controles;

namespace BelbeLio
{
    partial class FormCajaChicaDashboard
    {
        /// <summary>
        /// Variable del diseñador necesaria.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Panel pnlKpi1;
        private VelreFenLabel lblTotalAutorizadoTitle;
        private VelreFenLabel lblTotalAutorizadoVal;
        private System.Windows.Forms.Panel pnlKpi2;
        private VelreFenLabel lblBalanceDisponibleTitle;
        private VelreFenLabel lblBalanceDisponibleVal;
        private System.Windows.Forms.Panel pnlKpi3;
        private VelreFenLabel lblTotalGastadoTitle;
        private VelreFenLabel lblTotalGastadoVal;
        private System.Windows.Forms.Panel pnlKpi4;
        private VelreFenLabel lblCajasAbiertasTitle;
        private VelreFenLabel lblCajasAbiertasVal;
        private VelreFenLabel lblUltimosMovimientos;
        private System.Windows.Forms.DataGridView dgvUltimosMovimientos;

        /// <summary>
        /// Limpiar los recursos que se estén utilizando.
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

        #region Código generado por el Diseñador de componentes

        private void InitializeComponent()
        {
            this.pnlKpi1 = new System.Windows.Forms.Panel();
            this.lblTotalAutorizadoTitle = new DralaZo.Controles.VelreFenLabel();
            this.lblTotalAutorizadoVal = new DralaZo.Controles.VelreFenLabel();
            this.pnlKpi2 = new System.Windows.Forms.Panel();
            this.lblBalanceDisponibleTitle = new DralaZo.Controles.VelreFenLabel();
            this.lblBalanceDisponibleVal = new DralaZo.Controles.VelreFenLabel();
            this.pnlKpi3 = new System.Windows.Forms.Panel();
            this.lblTotalGastadoTitle = new DralaZo.Controles.VelreFenLabel();
            this.lblTotalGastadoVal = new DralaZo.Controles.VelreFenLabel();
            this.pnlKpi4 = new System.Windows.Forms.Panel();
            this.lblCajasAbiertasTitle = new DralaZo.Controles.VelreFenLabel();
            this.lblCajasAbiertasVal = new DralaZo.Controles.VelreFenLabel();
            this.lblUltimosMovimientos = new DralaZo.Controles.VelreFenLabel();
            this.dgvUltimosMovimientos = new System.Windows.Forms.DataGridView();
            this.pnlKpi1.SuspendLayout();
            this.pnlKpi2.SuspendLayout();
            this.pnlKpi3.SuspendLayout();
            this.pnlKpi4.SuspendLayout();
            this.pnBotones.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.DSDatos)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.MyErrorProvider)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvUltimosMovimientos)).BeginInit();
            this.SuspendLayout();
            // 
            // FormCajaChicaDashboard
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 17F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Font = new System.Drawing.Font("Segoe UI", 9.75F);
            this.BackColor = System.Drawing.Color.FromArgb(240, 243, 248);
            this.ClientSize = new System.Drawing.Size(900, 500);
            this.Name = "FormCajaChicaDashboard";
            this.Text = "Dashboard Resumen de Caja Chica";
            // 
            // pnlKpi1
            // 
            this.pnlKpi1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnlKpi1.Location = new System.Drawing.Point(30, 20);
            this.pnlKpi1.Name = "pnlKpi1";
            this.pnlKpi1.Size = new System.Drawing.Size(200, 80);
            this.pnlKpi1.TabIndex = 0;
            this.pnlKpi1.Controls.Add(this.lblTotalAutorizadoVal);
            this.pnlKpi1.Controls.Add(this.lblTotalAutorizadoTitle);
            // 
            // lblTotalAutorizadoTitle
            // 
            this.lblTotalAutorizadoTitle.AutoSize = true;
            this.lblTotalAutorizadoTitle.Location = new System.Drawing.Point(10, 10);
            this.lblTotalAutorizadoTitle.Name = "lblTotalAutorizadoTitle";
            this.lblTotalAutorizadoTitle.Size = new System.Drawing.Size(129, 20);
            this.lblTotalAutorizadoTitle.TabIndex = 0;
            this.lblTotalAutorizadoTitle.Text = "Monto Autorizado";
            // 
            // lblTotalAutorizadoVal
            // 
            this.lblTotalAutorizadoVal.AutoSize = true;
            this.lblTotalAutorizadoVal.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTotalAutorizadoVal.Location = new System.Drawing.Point(10, 40);
            this.lblTotalAutorizadoVal.Name = "lblTotalAutorizadoVal";
            this.lblTotalAutorizadoVal.Size = new System.Drawing.Size(62, 29);
            this.lblTotalAutorizadoVal.TabIndex = 1;
            this.lblTotalAutorizadoVal.Text = "0.00";
            // 
            // pnlKpi2
            // 
            this.pnlKpi2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnlKpi2.Location = new System.Drawing.Point(250, 20);
            this.pnlKpi2.Name = "pnlKpi2";
            this.pnlKpi2.Size = new System.Drawing.Size(200, 80);
            this.pnlKpi2.TabIndex = 1;
            this.pnlKpi2.Controls.Add(this.lblBalanceDisponibleVal);
            this.pnlKpi2.Controls.Add(this.lblBalanceDisponibleTitle);
            // 
            // lblBalanceDisponibleTitle
            // 
            this.lblBalanceDisponibleTitle.AutoSize = true;
            this.lblBalanceDisponibleTitle.Location = new System.Drawing.Point(10, 10);
            this.lblBalanceDisponibleTitle.Name = "lblBalanceDisponibleTitle";
            this.lblBalanceDisponibleTitle.Size = new System.Drawing.Size(142, 20);
            this.lblBalanceDisponibleTitle.TabIndex = 0;
            this.lblBalanceDisponibleTitle.Text = "Balance Disponible";
            // 
            // lblBalanceDisponibleVal
            // 
            this.lblBalanceDisponibleVal.AutoSize = true;
            this.lblBalanceDisponibleVal.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblBalanceDisponibleVal.Location = new System.Drawing.Point(10, 40);
            this.lblBalanceDisponibleVal.Name = "lblBalanceDisponibleVal";
            this.lblBalanceDisponibleVal.Size = new System.Drawing.Size(62, 29);
            this.lblBalanceDisponibleVal.TabIndex = 1;
            this.lblBalanceDisponibleVal.Text = "0.00";
            // 
            // pnlKpi3
            // 
            this.pnlKpi3.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnlKpi3.Location = new System.Drawing.Point(470, 20);
            this.pnlKpi3.Name = "pnlKpi3";
            this.pnlKpi3.Size = new System.Drawing.Size(200, 80);
            this.pnlKpi3.TabIndex = 2;
            this.pnlKpi3.Controls.Add(this.lblTotalGastadoVal);
            this.pnlKpi3.Controls.Add(this.lblTotalGastadoTitle);
            // 
            // lblTotalGastadoTitle
            // 
            this.lblTotalGastadoTitle.AutoSize = true;
            this.lblTotalGastadoTitle.Location = new System.Drawing.Point(10, 10);
            this.lblTotalGastadoTitle.Name = "lblTotalGastadoTitle";
            this.lblTotalGastadoTitle.Size = new System.Drawing.Size(109, 20);
            this.lblTotalGastadoTitle.TabIndex = 0;
            this.lblTotalGastadoTitle.Text = "Total Gastado";
            // 
            // lblTotalGastadoVal
            // 
            this.lblTotalGastadoVal.AutoSize = true;
            this.lblTotalGastadoVal.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTotalGastadoVal.Location = new System.Drawing.Point(10, 40);
            this.lblTotalGastadoVal.Name = "lblTotalGastadoVal";
            this.lblTotalGastadoVal.Size = new System.Drawing.Size(62, 29);
            this.lblTotalGastadoVal.TabIndex = 1;
            this.lblTotalGastadoVal.Text = "0.00";
            // 
            // pnlKpi4
            // 
            this.pnlKpi4.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnlKpi4.Location = new System.Drawing.Point(690, 20);
            this.pnlKpi4.Name = "pnlKpi4";
            this.pnlKpi4.Size = new System.Drawing.Size(180, 80);
            this.pnlKpi4.TabIndex = 3;
            this.pnlKpi4.Controls.Add(this.lblCajasAbiertasVal);
            this.pnlKpi4.Controls.Add(this.lblCajasAbiertasTitle);
            // 
            // lblCajasAbiertasTitle
            // 
            this.lblCajasAbiertasTitle.AutoSize = true;
            this.lblCajasAbiertasTitle.Location = new System.Drawing.Point(10, 10);
            this.lblCajasAbiertasTitle.Name = "lblCajasAbiertasTitle";
            this.lblCajasAbiertasTitle.Size = new System.Drawing.Size(117, 20);
            this.lblCajasAbiertasTitle.TabIndex = 0;
            this.lblCajasAbiertasTitle.Text = "Cajas Abiertas";
            // 
            // lblCajasAbiertasVal
            // 
            this.lblCajasAbiertasVal.AutoSize = true;
            this.lblCajasAbiertasVal.Font = new System.Drawing.Font("Microsoft Sans Serif", 14F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblCajasAbiertasVal.Location = new System.Drawing.Point(10, 38);
            this.lblCajasAbiertasVal.Name = "lblCajasAbiertasVal";
            this.lblCajasAbiertasVal.Size = new System.Drawing.Size(31, 32);
            this.lblCajasAbiertasVal.TabIndex = 1;
            this.lblCajasAbiertasVal.Text = "0";
            // 
            // lblUltimosMovimientos
            // 
            this.lblUltimosMovimientos.AutoSize = true;
            this.lblUltimosMovimientos.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblUltimosMovimientos.Location = new System.Drawing.Point(30, 120);
            this.lblUltimosMovimientos.Name = "lblUltimosMovimientos";
            this.lblUltimosMovimientos.Size = new System.Drawing.Size(200, 22);
            this.lblUltimosMovimientos.TabIndex = 4;
            this.lblUltimosMovimientos.Text = "Últimos Movimientos:";
            // 
            // dgvUltimosMovimientos
            // 
            this.dgvUltimosMovimientos.AllowUserToAddRows = false;
            this.dgvUltimosMovimientos.AllowUserToDeleteRows = false;
            this.dgvUltimosMovimientos.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvUltimosMovimientos.Location = new System.Drawing.Point(30, 150);
            this.dgvUltimosMovimientos.Name = "dgvUltimosMovimientos";
            this.dgvUltimosMovimientos.ReadOnly = true;
            this.dgvUltimosMovimientos.RowHeadersWidth = 28;
            this.dgvUltimosMovimientos.Size = new System.Drawing.Size(840, 280);
            this.dgvUltimosMovimientos.TabIndex = 5;

            this.Controls.Add(this.dgvUltimosMovimientos);
            this.Controls.Add(this.lblUltimosMovimientos);
            this.Controls.Add(this.pnlKpi4);
            this.Controls.Add(this.pnlKpi3);
            this.Controls.Add(this.pnlKpi2);
            this.Controls.Add(this.pnlKpi1);

            this.Controls.SetChildIndex(this.pnBotones, 0);
            this.Controls.SetChildIndex(this.pnlKpi1, 0);
            this.Controls.SetChildIndex(this.pnlKpi2, 0);
            this.Controls.SetChildIndex(this.pnlKpi3, 0);
            this.Controls.SetChildIndex(this.pnlKpi4, 0);
            this.Controls.SetChildIndex(this.lblUltimosMovimientos, 0);
            this.Controls.SetChildIndex(this.dgvUltimosMovimientos, 0);
            this.pnlKpi1.ResumeLayout(false);
            this.pnlKpi1.PerformLayout();
            this.pnlKpi2.ResumeLayout(false);
            this.pnlKpi2.PerformLayout();
            this.pnlKpi3.ResumeLayout(false);
            this.pnlKpi3.PerformLayout();
            this.pnlKpi4.ResumeLayout(false);
            this.pnlKpi4.PerformLayout();
            this.pnBotones.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.DSDatos)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.MyErrorProvider)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvUltimosMovimientos)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
