namespace DralaZo.Forms
{
    partial class FormTestModernControls
    {
        private System.ComponentModel.IContainer? components = null;

        private System.Windows.Forms.Label lblTitle;
        private System.Windows.Forms.Button btnToggleTheme;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanelKPIs;
        private DralaZo.UserControls.VelreFenCardKPI cardSales;
        private DralaZo.UserControls.VelreFenCardKPI cardCXC;
        private DralaZo.UserControls.VelreFenCardKPI cardCXP;

        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanelTiles;
        private DralaZo.UserControls.VelreFenDashboardTile tilePOS;
        private DralaZo.UserControls.VelreFenDashboardTile tileClients;
        private DralaZo.UserControls.VelreFenDashboardTile tileReports;

        private System.Windows.Forms.FlowLayoutPanel pnlAlerts;
        private DralaZo.UserControls.VelreFenAlertItem alertWarning;
        private DralaZo.UserControls.VelreFenAlertItem alertSuccess;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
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
            this.lblTitle = new System.Windows.Forms.Label();
            this.btnToggleTheme = new System.Windows.Forms.Button();
            this.flowLayoutPanelKPIs = new System.Windows.Forms.FlowLayoutPanel();
            this.cardSales = new DralaZo.UserControls.VelreFenCardKPI();
            this.cardCXC = new DralaZo.UserControls.VelreFenCardKPI();
            this.cardCXP = new DralaZo.UserControls.VelreFenCardKPI();

            this.flowLayoutPanelTiles = new System.Windows.Forms.FlowLayoutPanel();
            this.tilePOS = new DralaZo.UserControls.VelreFenDashboardTile();
            this.tileClients = new DralaZo.UserControls.VelreFenDashboardTile();
            this.tileReports = new DralaZo.UserControls.VelreFenDashboardTile();

            this.pnlAlerts = new System.Windows.Forms.FlowLayoutPanel();
            this.alertWarning = new DralaZo.UserControls.VelreFenAlertItem();
            this.alertSuccess = new DralaZo.UserControls.VelreFenAlertItem();

            this.flowLayoutPanelKPIs.SuspendLayout();
            this.flowLayoutPanelTiles.SuspendLayout();
            this.pnlAlerts.SuspendLayout();
            this.SuspendLayout();

            // lblTitle
            this.lblTitle.AutoSize = true;
            this.lblTitle.Font = new System.Drawing.Font("Segoe UI Variable Text", 16F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point);
            this.lblTitle.Location = new System.Drawing.Point(24, 24);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Size = new System.Drawing.Size(395, 30);
            this.lblTitle.TabIndex = 0;
            this.lblTitle.Text = "Verificación de Controles Modernos v2";

            // btnToggleTheme
            this.btnToggleTheme.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.btnToggleTheme.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnToggleTheme.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            this.btnToggleTheme.Location = new System.Drawing.Point(656, 24);
            this.btnToggleTheme.Name = "btnToggleTheme";
            this.btnToggleTheme.Size = new System.Drawing.Size(120, 32);
            this.btnToggleTheme.TabIndex = 1;
            this.btnToggleTheme.Text = "Cambiar Tema";
            this.btnToggleTheme.UseVisualStyleBackColor = true;
            this.btnToggleTheme.Click += new System.EventHandler(this.btnToggleTheme_Click);

            // flowLayoutPanelKPIs
            this.flowLayoutPanelKPIs.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.flowLayoutPanelKPIs.Controls.Add(this.cardSales);
            this.flowLayoutPanelKPIs.Controls.Add(this.cardCXC);
            this.flowLayoutPanelKPIs.Controls.Add(this.cardCXP);
            this.flowLayoutPanelKPIs.Location = new System.Drawing.Point(24, 80);
            this.flowLayoutPanelKPIs.Name = "flowLayoutPanelKPIs";
            this.flowLayoutPanelKPIs.Size = new System.Drawing.Size(752, 116);
            this.flowLayoutPanelKPIs.TabIndex = 2;

            // cardSales
            this.cardSales.AccentColor = System.Drawing.Color.Empty;
            this.cardSales.BackColor = System.Drawing.Color.Transparent;
            this.cardSales.Icono = null;
            this.cardSales.Location = new System.Drawing.Point(3, 3);
            this.cardSales.Margin = new System.Windows.Forms.Padding(3, 3, 15, 3);
            this.cardSales.Name = "cardSales";
            this.cardSales.Radius = 8;
            this.cardSales.Size = new System.Drawing.Size(220, 100);
            this.cardSales.TabIndex = 0;
            this.cardSales.TextoTendencia = "▲ +12% vs. ayer";
            this.cardSales.TipoTendencia = DralaZo.UserControls.VelreFenCardKPI.TrendType.Positive;
            this.cardSales.Titulo = "VENTAS DEL DÍA";
            this.cardSales.Valor = "RD$ 145,200.00";

            // cardCXC
            this.cardCXC.AccentColor = System.Drawing.Color.FromArgb(255, 140, 0);
            this.cardCXC.BackColor = System.Drawing.Color.Transparent;
            this.cardCXC.Icono = null;
            this.cardCXC.Location = new System.Drawing.Point(241, 3);
            this.cardCXC.Margin = new System.Windows.Forms.Padding(3, 3, 15, 3);
            this.cardCXC.Name = "cardCXC";
            this.cardCXC.Radius = 8;
            this.cardCXC.Size = new System.Drawing.Size(220, 100);
            this.cardCXC.TabIndex = 1;
            this.cardCXC.TextoTendencia = "⚠\uFE0F 15 facturas vencidas";
            this.cardCXC.TipoTendencia = DralaZo.UserControls.VelreFenCardKPI.TrendType.Negative;
            this.cardCXC.Titulo = "CUENTAS POR COBRAR";
            this.cardCXC.Valor = "RD$ 1,245.6k";

            // cardCXP
            this.cardCXP.AccentColor = System.Drawing.Color.Empty;
            this.cardCXP.BackColor = System.Drawing.Color.Transparent;
            this.cardCXP.Icono = null;
            this.cardCXP.Location = new System.Drawing.Point(479, 3);
            this.cardCXP.Margin = new System.Windows.Forms.Padding(3, 3, 3, 3);
            this.cardCXP.Name = "cardCXP";
            this.cardCXP.Radius = 8;
            this.cardCXP.Size = new System.Drawing.Size(220, 100);
            this.cardCXP.TabIndex = 2;
            this.cardCXP.TextoTendencia = "📆 3 vencen esta semana";
            this.cardCXP.TipoTendencia = DralaZo.UserControls.VelreFenCardKPI.TrendType.Neutral;
            this.cardCXP.Titulo = "CUENTAS POR PAGAR";
            this.cardCXP.Valor = "RD$ 845,900.00";

            // flowLayoutPanelTiles
            this.flowLayoutPanelTiles.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.flowLayoutPanelTiles.Controls.Add(this.tilePOS);
            this.flowLayoutPanelTiles.Controls.Add(this.tileClients);
            this.flowLayoutPanelTiles.Controls.Add(this.tileReports);
            this.flowLayoutPanelTiles.Location = new System.Drawing.Point(24, 212);
            this.flowLayoutPanelTiles.Name = "flowLayoutPanelTiles";
            this.flowLayoutPanelTiles.Size = new System.Drawing.Size(752, 156);
            this.flowLayoutPanelTiles.TabIndex = 3;

            // tilePOS
            this.tilePOS.BackColor = System.Drawing.Color.Transparent;
            this.tilePOS.Cursor = System.Windows.Forms.Cursors.Hand;
            this.tilePOS.FormularioDestino = "FormFacturaVenta";
            this.tilePOS.ImagenIcono = null;
            this.tilePOS.Location = new System.Drawing.Point(3, 3);
            this.tilePOS.Margin = new System.Windows.Forms.Padding(3, 3, 15, 3);
            this.tilePOS.Name = "tilePOS";
            this.tilePOS.Radius = 8;
            this.tilePOS.Size = new System.Drawing.Size(140, 140);
            this.tilePOS.Subtexto = "Factura POS (F2)";
            this.tilePOS.TabIndex = 0;
            this.tilePOS.TextoPrincipal = "Ventas";
            this.tilePOS.Click += new System.EventHandler(this.tile_Click);

            // tileClients
            this.tileClients.BackColor = System.Drawing.Color.Transparent;
            this.tileClients.Cursor = System.Windows.Forms.Cursors.Hand;
            this.tileClients.FormularioDestino = "FormEntidadesIndex";
            this.tileClients.ImagenIcono = null;
            this.tileClients.Location = new System.Drawing.Point(161, 3);
            this.tileClients.Margin = new System.Windows.Forms.Padding(3, 3, 15, 3);
            this.tileClients.Name = "tileClients";
            this.tileClients.Radius = 8;
            this.tileClients.Size = new System.Drawing.Size(140, 140);
            this.tileClients.Subtexto = "Clientes/Suplidores";
            this.tileClients.TabIndex = 1;
            this.tileClients.TextoPrincipal = "Directorio";
            this.tileClients.Click += new System.EventHandler(this.tile_Click);

            // tileReports
            this.tileReports.BackColor = System.Drawing.Color.Transparent;
            this.tileReports.Cursor = System.Windows.Forms.Cursors.Hand;
            this.tileReports.FormularioDestino = "FormConsultasGlobal";
            this.tileReports.ImagenIcono = null;
            this.tileReports.Location = new System.Drawing.Point(319, 3);
            this.tileReports.Margin = new System.Windows.Forms.Padding(3, 3, 3, 3);
            this.tileReports.Name = "tileReports";
            this.tileReports.Radius = 8;
            this.tileReports.Size = new System.Drawing.Size(140, 140);
            this.tileReports.Subtexto = "Ventas y Contables";
            this.tileReports.TabIndex = 2;
            this.tileReports.TextoPrincipal = "Reportes";
            this.tileReports.Click += new System.EventHandler(this.tile_Click);

            // pnlAlerts
            this.pnlAlerts.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.pnlAlerts.Controls.Add(this.alertWarning);
            this.pnlAlerts.Controls.Add(this.alertSuccess);
            this.pnlAlerts.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.pnlAlerts.Location = new System.Drawing.Point(24, 384);
            this.pnlAlerts.Name = "pnlAlerts";
            this.pnlAlerts.Size = new System.Drawing.Size(752, 164);
            this.pnlAlerts.TabIndex = 4;

            // alertWarning
            this.alertWarning.BackColor = System.Drawing.Color.Transparent;
            this.alertWarning.FormularioAccion = "FormContaCierreDiario";
            this.alertWarning.Location = new System.Drawing.Point(3, 3);
            this.alertWarning.Margin = new System.Windows.Forms.Padding(3, 3, 3, 10);
            this.alertWarning.Mensaje = "Han transcurrido 8 días desde el último cierre contable, favor realizar cierre.";
            this.alertWarning.Name = "alertWarning";
            this.alertWarning.PermitirDescartar = true;
            this.alertWarning.Radius = 6;
            this.alertWarning.Severidad = DralaZo.UserControls.VelreFenAlertItem.AlertSeverity.Warning;
            this.alertWarning.Size = new System.Drawing.Size(700, 50);
            this.alertWarning.TabIndex = 0;
            this.alertWarning.TextoBotonAccion = "Cierre Diario Contable";
            this.alertWarning.OnActionClicked += new DralaZo.UserControls.VelreFenAlertItem.AlertActionHandler(this.alertItem_OnActionClicked);
            this.alertWarning.OnAlertDismissed += new System.EventHandler(this.alertItem_OnAlertDismissed);

            // alertSuccess
            this.alertSuccess.BackColor = System.Drawing.Color.Transparent;
            this.alertSuccess.FormularioAccion = "";
            this.alertSuccess.Location = new System.Drawing.Point(3, 66);
            this.alertSuccess.Name = "alertSuccess";
            this.alertSuccess.PermitirDescartar = true;
            this.alertSuccess.Radius = 6;
            this.alertSuccess.Severidad = DralaZo.UserControls.VelreFenAlertItem.AlertSeverity.Success;
            this.alertSuccess.Size = new System.Drawing.Size(700, 50);
            this.alertSuccess.TabIndex = 1;
            this.alertSuccess.TextoBotonAccion = "";
            this.alertSuccess.Mensaje = "La licencia del sistema ha sido validada de forma satisfactoria.";
            this.alertSuccess.OnAlertDismissed += new System.EventHandler(this.alertItem_OnAlertDismissed);

            // FormTestModernControls
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 17F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(800, 570);
            this.Controls.Add(this.pnlAlerts);
            this.Controls.Add(this.flowLayoutPanelTiles);
            this.Controls.Add(this.flowLayoutPanelKPIs);
            this.Controls.Add(this.btnToggleTheme);
            this.Controls.Add(this.lblTitle);
            this.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            this.Name = "FormTestModernControls";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Modern Controls Playground";
            
            this.flowLayoutPanelKPIs.ResumeLayout(false);
            this.flowLayoutPanelTiles.ResumeLayout(false);
            this.pnlAlerts.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion
    }
}
