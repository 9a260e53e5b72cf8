namespace DorsaNex
{
    partial class FormCasoDashboard
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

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
            this.pnlTop = new System.Windows.Forms.Panel();
            this.lblTitulo = new System.Windows.Forms.Label();
            this.pnlKpis = new System.Windows.Forms.TableLayoutPanel();
            this.kpiActivos = new DralaZo.UserControls.VelreFenCardKPI();
            this.kpiCerrados = new DralaZo.UserControls.VelreFenCardKPI();
            this.kpiPausa = new DralaZo.UserControls.VelreFenCardKPI();
            this.kpiEscalados = new DralaZo.UserControls.VelreFenCardKPI();
            this.kpiHoy = new DralaZo.UserControls.VelreFenCardKPI();
            this.kpiMes = new DralaZo.UserControls.VelreFenCardKPI();
            this.pnlBottom = new System.Windows.Forms.Panel();
            this.btnRefrescar = new DralaZo.Controles.VelreFenButton();
            this.btnCerrar = new DralaZo.Controles.VelreFenButton();
            this.pnlGrid = new System.Windows.Forms.Panel();
            this.tblGridsContainer = new System.Windows.Forms.TableLayoutPanel();
            this.pnlGridEstado = new System.Windows.Forms.Panel();
            this.dgvDesgloseEstado = new System.Windows.Forms.DataGridView();
            this.lblTitleTabla = new System.Windows.Forms.Label();
            this.pnlGridPrioridad = new System.Windows.Forms.Panel();
            this.dgvDesglosePrioridad = new System.Windows.Forms.DataGridView();
            this.lblTitlePrioridad = new System.Windows.Forms.Label();
            this.pnlTop.SuspendLayout();
            this.pnlKpis.SuspendLayout();
            this.pnlBottom.SuspendLayout();
            this.pnlGrid.SuspendLayout();
            this.tblGridsContainer.SuspendLayout();
            this.pnlGridEstado.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvDesgloseEstado)).BeginInit();
            this.pnlGridPrioridad.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvDesglosePrioridad)).BeginInit();
            this.SuspendLayout();
            // 
            // pnlTop
            // 
            this.pnlTop.BackColor = System.Drawing.Color.FromArgb(241, 245, 249);
            this.pnlTop.Controls.Add(this.lblTitulo);
            this.pnlTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlTop.Location = new System.Drawing.Point(0, 0);
            this.pnlTop.Name = "pnlTop";
            this.pnlTop.Size = new System.Drawing.Size(960, 50);
            this.pnlTop.TabIndex = 0;
            // 
            // lblTitulo
            // 
            this.lblTitulo.AutoSize = true;
            this.lblTitulo.Font = new System.Drawing.Font("Segoe UI Variable Display", 12F, System.Drawing.FontStyle.Bold);
            this.lblTitulo.ForeColor = System.Drawing.Color.FromArgb(15, 23, 42);
            this.lblTitulo.Location = new System.Drawing.Point(16, 12);
            this.lblTitulo.Name = "lblTitulo";
            this.lblTitulo.Size = new System.Drawing.Size(420, 25);
            this.lblTitulo.TabIndex = 0;
            this.lblTitulo.Text = "Dashboard Analítico - Gestión de Tickets de Soporte";
            // 
            // pnlKpis
            // 
            this.pnlKpis.ColumnCount = 3;
            this.pnlKpis.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
            this.pnlKpis.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
            this.pnlKpis.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
            this.pnlKpis.Controls.Add(this.kpiActivos, 0, 0);
            this.pnlKpis.Controls.Add(this.kpiCerrados, 1, 0);
            this.pnlKpis.Controls.Add(this.kpiPausa, 2, 0);
            this.pnlKpis.Controls.Add(this.kpiEscalados, 0, 1);
            this.pnlKpis.Controls.Add(this.kpiHoy, 1, 1);
            this.pnlKpis.Controls.Add(this.kpiMes, 2, 1);
            this.pnlKpis.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlKpis.Location = new System.Drawing.Point(0, 50);
            this.pnlKpis.Name = "pnlKpis";
            this.pnlKpis.RowCount = 2;
            this.pnlKpis.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.pnlKpis.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.pnlKpis.Size = new System.Drawing.Size(960, 180);
            this.pnlKpis.TabIndex = 1;
            // 
            // kpiActivos
            // 
            this.kpiActivos.AccentColor = System.Drawing.Color.FromArgb(15, 108, 189);
            this.kpiActivos.BackColor = System.Drawing.Color.Transparent;
            this.kpiActivos.Dock = System.Windows.Forms.DockStyle.Fill;
            this.kpiActivos.Font = new System.Drawing.Font("Segoe UI", 9.75F);
            this.kpiActivos.Icono = null;
            this.kpiActivos.Location = new System.Drawing.Point(8, 8);
            this.kpiActivos.Margin = new System.Windows.Forms.Padding(8);
            this.kpiActivos.Name = "kpiActivos";
            this.kpiActivos.Size = new System.Drawing.Size(304, 74);
            this.kpiActivos.TabIndex = 0;
            this.kpiActivos.TextoTendencia = "Tickets en proceso";
            this.kpiActivos.TipoTendencia = DralaZo.UserControls.VelreFenCardKPI.TrendType.Positive;
            this.kpiActivos.Titulo = "TICKETS ACTIVOS";
            this.kpiActivos.Valor = "0";
            // 
            // kpiCerrados
            // 
            this.kpiCerrados.AccentColor = System.Drawing.Color.FromArgb(16, 185, 129);
            this.kpiCerrados.BackColor = System.Drawing.Color.Transparent;
            this.kpiCerrados.Dock = System.Windows.Forms.DockStyle.Fill;
            this.kpiCerrados.Font = new System.Drawing.Font("Segoe UI", 9.75F);
            this.kpiCerrados.Icono = null;
            this.kpiCerrados.Location = new System.Drawing.Point(328, 8);
            this.kpiCerrados.Margin = new System.Windows.Forms.Padding(8);
            this.kpiCerrados.Name = "kpiCerrados";
            this.kpiCerrados.Size = new System.Drawing.Size(304, 74);
            this.kpiCerrados.TabIndex = 1;
            this.kpiCerrados.TextoTendencia = "Resueltos";
            this.kpiCerrados.TipoTendencia = DralaZo.UserControls.VelreFenCardKPI.TrendType.Positive;
            this.kpiCerrados.Titulo = "TICKETS RESUELTOS";
            this.kpiCerrados.Valor = "0";
            // 
            // kpiPausa
            // 
            this.kpiPausa.AccentColor = System.Drawing.Color.FromArgb(100, 116, 139);
            this.kpiPausa.BackColor = System.Drawing.Color.Transparent;
            this.kpiPausa.Dock = System.Windows.Forms.DockStyle.Fill;
            this.kpiPausa.Font = new System.Drawing.Font("Segoe UI", 9.75F);
            this.kpiPausa.Icono = null;
            this.kpiPausa.Location = new System.Drawing.Point(648, 8);
            this.kpiPausa.Margin = new System.Windows.Forms.Padding(8);
            this.kpiPausa.Name = "kpiPausa";
            this.kpiPausa.Size = new System.Drawing.Size(304, 74);
            this.kpiPausa.TabIndex = 2;
            this.kpiPausa.TextoTendencia = "En espera de cliente";
            this.kpiPausa.TipoTendencia = DralaZo.UserControls.VelreFenCardKPI.TrendType.Positive;
            this.kpiPausa.Titulo = "TICKETS EN PAUSA";
            this.kpiPausa.Valor = "0";
            // 
            // kpiEscalados
            // 
            this.kpiEscalados.AccentColor = System.Drawing.Color.FromArgb(225, 29, 72);
            this.kpiEscalados.BackColor = System.Drawing.Color.Transparent;
            this.kpiEscalados.Dock = System.Windows.Forms.DockStyle.Fill;
            this.kpiEscalados.Font = new System.Drawing.Font("Segoe UI", 9.75F);
            this.kpiEscalados.Icono = null;
            this.kpiEscalados.Location = new System.Drawing.Point(8, 98);
            this.kpiEscalados.Margin = new System.Windows.Forms.Padding(8);
            this.kpiEscalados.Name = "kpiEscalados";
            this.kpiEscalados.Size = new System.Drawing.Size(304, 74);
            this.kpiEscalados.TabIndex = 3;
            this.kpiEscalados.TextoTendencia = "Atención requerida";
            this.kpiEscalados.TipoTendencia = DralaZo.UserControls.VelreFenCardKPI.TrendType.Positive;
            this.kpiEscalados.Titulo = "ESCALADOS A GERENCIA";
            this.kpiEscalados.Valor = "0";
            // 
            // kpiHoy
            // 
            this.kpiHoy.AccentColor = System.Drawing.Color.FromArgb(217, 119, 6);
            this.kpiHoy.BackColor = System.Drawing.Color.Transparent;
            this.kpiHoy.Dock = System.Windows.Forms.DockStyle.Fill;
            this.kpiHoy.Font = new System.Drawing.Font("Segoe UI", 9.75F);
            this.kpiHoy.Icono = null;
            this.kpiHoy.Location = new System.Drawing.Point(328, 98);
            this.kpiHoy.Margin = new System.Windows.Forms.Padding(8);
            this.kpiHoy.Name = "kpiHoy";
            this.kpiHoy.Size = new System.Drawing.Size(304, 74);
            this.kpiHoy.TabIndex = 4;
            this.kpiHoy.TextoTendencia = "Registro diario";
            this.kpiHoy.TipoTendencia = DralaZo.UserControls.VelreFenCardKPI.TrendType.Positive;
            this.kpiHoy.Titulo = "TICKETS DE HOY";
            this.kpiHoy.Valor = "0";
            // 
            // kpiMes
            // 
            this.kpiMes.AccentColor = System.Drawing.Color.FromArgb(124, 58, 237);
            this.kpiMes.BackColor = System.Drawing.Color.Transparent;
            this.kpiMes.Dock = System.Windows.Forms.DockStyle.Fill;
            this.kpiMes.Font = new System.Drawing.Font("Segoe UI", 9.75F);
            this.kpiMes.Icono = null;
            this.kpiMes.Location = new System.Drawing.Point(648, 98);
            this.kpiMes.Margin = new System.Windows.Forms.Padding(8);
            this.kpiMes.Name = "kpiMes";
            this.kpiMes.Size = new System.Drawing.Size(304, 74);
            this.kpiMes.TabIndex = 5;
            this.kpiMes.TextoTendencia = "Acumulado mensual";
            this.kpiMes.TipoTendencia = DralaZo.UserControls.VelreFenCardKPI.TrendType.Positive;
            this.kpiMes.Titulo = "TICKETS DEL MES";
            this.kpiMes.Valor = "0";
            // 
            // pnlBottom
            // 
            this.pnlBottom.BackColor = System.Drawing.Color.FromArgb(226, 232, 240);
            this.pnlBottom.Controls.Add(this.btnRefrescar);
            this.pnlBottom.Controls.Add(this.btnCerrar);
            this.pnlBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlBottom.Location = new System.Drawing.Point(0, 500);
            this.pnlBottom.Name = "pnlBottom";
            this.pnlBottom.Size = new System.Drawing.Size(960, 50);
            this.pnlBottom.TabIndex = 2;
            // 
            // btnRefrescar
            // 
            this.btnRefrescar.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnRefrescar.BorderColor = System.Drawing.Color.Transparent;
            this.btnRefrescar.BorderRadius = 4;
            this.btnRefrescar.BorderSize = 0;
            this.btnRefrescar.EstiloBoton = DralaZo.Enums.VelreFenButtonStyle.Primary;
            this.btnRefrescar.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnRefrescar.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold);
            this.btnRefrescar.IconAlignment = DralaZo.Controles.ButtonIconAlignment.Left;
            this.btnRefrescar.IconChar = "ri-refresh-line";
            this.btnRefrescar.IconColor = System.Drawing.Color.White;
            this.btnRefrescar.IconSize = 16;
            this.btnRefrescar.Location = new System.Drawing.Point(16, 8);
            this.btnRefrescar.Name = "btnRefrescar";
            this.btnRefrescar.Size = new System.Drawing.Size(130, 34);
            this.btnRefrescar.TabIndex = 1;
            this.btnRefrescar.Text = "Refrescar";
            this.btnRefrescar.TipoBoton = DralaZo.Enums.TbTipoBoton.Primario;
            this.btnRefrescar.UseVisualStyleBackColor = false;
            this.btnRefrescar.Click += new System.EventHandler(this.btnRefrescar_Click);
            // 
            // btnCerrar
            // 
            this.btnCerrar.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnCerrar.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCerrar.BorderColor = System.Drawing.Color.Transparent;
            this.btnCerrar.BorderRadius = 4;
            this.btnCerrar.BorderSize = 0;
            this.btnCerrar.EstiloBoton = DralaZo.Enums.VelreFenButtonStyle.Danger;
            this.btnCerrar.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnCerrar.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold);
            this.btnCerrar.IconAlignment = DralaZo.Controles.ButtonIconAlignment.Left;
            this.btnCerrar.IconChar = "ri-close-line";
            this.btnCerrar.IconColor = System.Drawing.Color.White;
            this.btnCerrar.IconSize = 16;
            this.btnCerrar.Location = new System.Drawing.Point(834, 8);
            this.btnCerrar.Name = "btnCerrar";
            this.btnCerrar.Size = new System.Drawing.Size(110, 34);
            this.btnCerrar.TabIndex = 0;
            this.btnCerrar.Text = "Cerrar";
            this.btnCerrar.TipoBoton = DralaZo.Enums.TbTipoBoton.Peligro;
            this.btnCerrar.UseVisualStyleBackColor = false;
            this.btnCerrar.Click += new System.EventHandler(this.btnCerrar_Click);
            // 
            // pnlGrid
            // 
            this.pnlGrid.Controls.Add(this.tblGridsContainer);
            this.pnlGrid.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlGrid.Location = new System.Drawing.Point(0, 230);
            this.pnlGrid.Name = "pnlGrid";
            this.pnlGrid.Padding = new System.Windows.Forms.Padding(12);
            this.pnlGrid.Size = new System.Drawing.Size(960, 270);
            this.pnlGrid.TabIndex = 3;
            // 
            // tblGridsContainer
            // 
            this.tblGridsContainer.ColumnCount = 2;
            this.tblGridsContainer.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tblGridsContainer.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tblGridsContainer.Controls.Add(this.pnlGridEstado, 0, 0);
            this.tblGridsContainer.Controls.Add(this.pnlGridPrioridad, 1, 0);
            this.tblGridsContainer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tblGridsContainer.Location = new System.Drawing.Point(12, 12);
            this.tblGridsContainer.Name = "tblGridsContainer";
            this.tblGridsContainer.RowCount = 1;
            this.tblGridsContainer.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tblGridsContainer.Size = new System.Drawing.Size(936, 246);
            this.tblGridsContainer.TabIndex = 0;
            // 
            // pnlGridEstado
            // 
            this.pnlGridEstado.Controls.Add(this.dgvDesgloseEstado);
            this.pnlGridEstado.Controls.Add(this.lblTitleTabla);
            this.pnlGridEstado.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlGridEstado.Location = new System.Drawing.Point(4, 4);
            this.pnlGridEstado.Margin = new System.Windows.Forms.Padding(4);
            this.pnlGridEstado.Name = "pnlGridEstado";
            this.pnlGridEstado.Size = new System.Drawing.Size(460, 238);
            this.pnlGridEstado.TabIndex = 0;
            // 
            // dgvDesgloseEstado
            // 
            this.dgvDesgloseEstado.AllowUserToAddRows = false;
            this.dgvDesgloseEstado.AllowUserToDeleteRows = false;
            this.dgvDesgloseEstado.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dgvDesgloseEstado.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvDesgloseEstado.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvDesgloseEstado.Location = new System.Drawing.Point(0, 27);
            this.dgvDesgloseEstado.Name = "dgvDesgloseEstado";
            this.dgvDesgloseEstado.ReadOnly = true;
            this.dgvDesgloseEstado.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvDesgloseEstado.Size = new System.Drawing.Size(460, 211);
            this.dgvDesgloseEstado.TabIndex = 1;
            // 
            // lblTitleTabla
            // 
            this.lblTitleTabla.AutoSize = true;
            this.lblTitleTabla.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblTitleTabla.Font = new System.Drawing.Font("Segoe UI", 10F, System.Drawing.FontStyle.Bold);
            this.lblTitleTabla.Location = new System.Drawing.Point(0, 0);
            this.lblTitleTabla.Name = "lblTitleTabla";
            this.lblTitleTabla.Padding = new System.Windows.Forms.Padding(0, 0, 0, 8);
            this.lblTitleTabla.Size = new System.Drawing.Size(232, 27);
            this.lblTitleTabla.TabIndex = 0;
            this.lblTitleTabla.Text = "Desglose de Tickets por Estado";
            // 
            // pnlGridPrioridad
            // 
            this.pnlGridPrioridad.Controls.Add(this.dgvDesglosePrioridad);
            this.pnlGridPrioridad.Controls.Add(this.lblTitlePrioridad);
            this.pnlGridPrioridad.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlGridPrioridad.Location = new System.Drawing.Point(472, 4);
            this.pnlGridPrioridad.Margin = new System.Windows.Forms.Padding(4);
            this.pnlGridPrioridad.Name = "pnlGridPrioridad";
            this.pnlGridPrioridad.Size = new System.Drawing.Size(460, 238);
            this.pnlGridPrioridad.TabIndex = 1;
            // 
            // dgvDesglosePrioridad
            // 
            this.dgvDesglosePrioridad.AllowUserToAddRows = false;
            this.dgvDesglosePrioridad.AllowUserToDeleteRows = false;
            this.dgvDesglosePrioridad.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dgvDesglosePrioridad.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvDesglosePrioridad.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvDesglosePrioridad.Location = new System.Drawing.Point(0, 27);
            this.dgvDesglosePrioridad.Name = "dgvDesglosePrioridad";
            this.dgvDesglosePrioridad.ReadOnly = true;
            this.dgvDesglosePrioridad.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvDesglosePrioridad.Size = new System.Drawing.Size(460, 211);
            this.dgvDesglosePrioridad.TabIndex = 1;
            // 
            // lblTitlePrioridad
            // 
            this.lblTitlePrioridad.AutoSize = true;
            this.lblTitlePrioridad.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblTitlePrioridad.Font = new System.Drawing.Font("Segoe UI", 10F, System.Drawing.FontStyle.Bold);
            this.lblTitlePrioridad.Location = new System.Drawing.Point(0, 0);
            this.lblTitlePrioridad.Name = "lblTitlePrioridad";
            this.lblTitlePrioridad.Padding = new System.Windows.Forms.Padding(0, 0, 0, 8);
            this.lblTitlePrioridad.Size = new System.Drawing.Size(254, 27);
            this.lblTitlePrioridad.TabIndex = 0;
            this.lblTitlePrioridad.Text = "Métrica por Niveles de Prioridad";
            // 
            // FormCasoDashboard
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 17F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(240, 243, 248);
            this.ClientSize = new System.Drawing.Size(960, 550);
            this.Controls.Add(this.pnlGrid);
            this.Controls.Add(this.pnlBottom);
            this.Controls.Add(this.pnlKpis);
            this.Controls.Add(this.pnlTop);
            this.ForeColor = System.Drawing.Color.FromArgb(26, 26, 26);
            this.Font = new System.Drawing.Font("Segoe UI", 9.75F);
            this.Name = "FormCasoDashboard";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Dashboard Executive - Gestión de Tickets de Soporte";
            this.Load += new System.EventHandler(this.FormCasoDashboard_Load);
            this.pnlTop.ResumeLayout(false);
            this.pnlTop.PerformLayout();
            this.pnlKpis.ResumeLayout(false);
            this.pnlBottom.ResumeLayout(false);
            this.pnlGrid.ResumeLayout(false);
            this.tblGridsContainer.ResumeLayout(false);
            this.pnlGridEstado.ResumeLayout(false);
            this.pnlGridEstado.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvDesgloseEstado)).EndInit();
            this.pnlGridPrioridad.ResumeLayout(false);
            this.pnlGridPrioridad.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvDesglosePrioridad)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion

        private DralaZo.UserControls.VelreFenCardKPI kpiActivos;
        private DralaZo.UserControls.VelreFenCardKPI kpiCerrados;
        private DralaZo.UserControls.VelreFenCardKPI kpiPausa;
        private DralaZo.UserControls.VelreFenCardKPI kpiEscalados;
        private DralaZo.UserControls.VelreFenCardKPI kpiHoy;
        private DralaZo.UserControls.VelreFenCardKPI kpiMes;
        private System.Windows.Forms.Panel pnlTop;
        private System.Windows.Forms.Label lblTitulo;
        private System.Windows.Forms.TableLayoutPanel pnlKpis;
        private System.Windows.Forms.Panel pnlBottom;
        private DralaZo.Controles.VelreFenButton btnRefrescar;
        private DralaZo.Controles.VelreFenButton btnCerrar;
        private System.Windows.Forms.Panel pnlGrid;
        private System.Windows.Forms.TableLayoutPanel tblGridsContainer;
        private System.Windows.Forms.Panel pnlGridEstado;
        private System.Windows.Forms.Label lblTitleTabla;
        private System.Windows.Forms.DataGridView dgvDesgloseEstado;
        private System.Windows.Forms.Panel pnlGridPrioridad;
        private System.Windows.Forms.Label lblTitlePrioridad;
        private System.Windows.Forms.DataGridView dgvDesglosePrioridad;
    }
}
