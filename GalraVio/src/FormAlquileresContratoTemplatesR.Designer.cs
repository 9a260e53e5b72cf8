namespace GalraVio
{
    partial class FormAlquileresContratoTemplatesR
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

        private void InitializeComponent()
        {
            this.pnlTop = new System.Windows.Forms.Panel();
            this.chkPredeterminado = new DralaZo.Controles.VelreFenCheckBox();
            this.cboTipoAlquiler = new DralaZo.Controles.VelreFenCombobox();
            this.lblTipo = new DralaZo.Controles.VelreFenLabel();
            this.txtCodigo = new DralaZo.Controles.VelreFenTextBox();
            this.lblCodigo = new DralaZo.Controles.VelreFenLabel();
            this.txtTitulo = new DralaZo.Controles.VelreFenTextBox();
            this.lblTitulo = new DralaZo.Controles.VelreFenLabel();
            this.pnlVariables = new System.Windows.Forms.Panel();
            this.lstVariables = new System.Windows.Forms.ListBox();
            this.lblVarTitle = new DralaZo.Controles.VelreFenLabel();
            this.pnlCentro = new System.Windows.Forms.Panel();
            this.tabEditor = new System.Windows.Forms.TabControl();
            this.tabHtml = new System.Windows.Forms.TabPage();
            this.txtCuerpoHtml = new DralaZo.Controles.VelreFenTextBox();
            this.tabTerminos = new System.Windows.Forms.TabPage();
            this.txtTerminos = new DralaZo.Controles.VelreFenTextBox();
            this.tabPreview = new System.Windows.Forms.TabPage();
            this.wbPreview = new System.Windows.Forms.WebBrowser();
            this.pnlTop.SuspendLayout();
            this.pnlVariables.SuspendLayout();
            this.pnlCentro.SuspendLayout();
            this.tabEditor.SuspendLayout();
            this.tabHtml.SuspendLayout();
            this.tabTerminos.SuspendLayout();
            this.tabPreview.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlTop
            // 
            this.pnlTop.Controls.Add(this.chkPredeterminado);
            this.pnlTop.Controls.Add(this.cboTipoAlquiler);
            this.pnlTop.Controls.Add(this.lblTipo);
            this.pnlTop.Controls.Add(this.txtCodigo);
            this.pnlTop.Controls.Add(this.lblCodigo);
            this.pnlTop.Controls.Add(this.txtTitulo);
            this.pnlTop.Controls.Add(this.lblTitulo);
            this.pnlTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlTop.Height = 70;
            // 
            // lblTitulo
            // 
            this.lblTitulo.AutoSize = true;
            this.lblTitulo.Location = new System.Drawing.Point(15, 10);
            this.lblTitulo.Text = "Título de la Plantilla:";
            // 
            // txtTitulo
            // 
            this.txtTitulo.Location = new System.Drawing.Point(15, 30);
            this.txtTitulo.Size = new System.Drawing.Size(260, 23);
            // 
            // lblCodigo
            // 
            this.lblCodigo.AutoSize = true;
            this.lblCodigo.Location = new System.Drawing.Point(290, 10);
            this.lblCodigo.Text = "Código:";
            // 
            // txtCodigo
            // 
            this.txtCodigo.Location = new System.Drawing.Point(290, 30);
            this.txtCodigo.Size = new System.Drawing.Size(120, 23);
            // 
            // lblTipo
            // 
            this.lblTipo.AutoSize = true;
            this.lblTipo.Location = new System.Drawing.Point(430, 10);
            this.lblTipo.Text = "Tipo Alquiler:";
            // 
            // cboTipoAlquiler
            // 
            this.cboTipoAlquiler.Location = new System.Drawing.Point(430, 30);
            this.cboTipoAlquiler.Size = new System.Drawing.Size(140, 23);
            // 
            // chkPredeterminado
            // 
            this.chkPredeterminado.AutoSize = true;
            this.chkPredeterminado.Location = new System.Drawing.Point(590, 32);
            this.chkPredeterminado.Text = "Plantilla Predeterminada";
            // 
            // pnlVariables
            // 
            this.pnlVariables.Controls.Add(this.lstVariables);
            this.pnlVariables.Controls.Add(this.lblVarTitle);
            this.pnlVariables.Dock = System.Windows.Forms.DockStyle.Right;
            this.pnlVariables.Width = 260;
            // 
            // lblVarTitle
            // 
            this.lblVarTitle.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblVarTitle.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold);
            this.lblVarTitle.Height = 30;
            this.lblVarTitle.Padding = new System.Windows.Forms.Padding(5);
            this.lblVarTitle.Text = "Variables Dinámicas (Doble Clic):";
            // 
            // lstVariables
            // 
            this.lstVariables.Dock = System.Windows.Forms.DockStyle.Fill;
            // 
            // pnlCentro
            // 
            this.pnlCentro.Controls.Add(this.tabEditor);
            this.pnlCentro.Dock = System.Windows.Forms.DockStyle.Fill;
            // 
            // tabEditor
            // 
            this.tabEditor.Controls.Add(this.tabHtml);
            this.tabEditor.Controls.Add(this.tabTerminos);
            this.tabEditor.Controls.Add(this.tabPreview);
            this.tabEditor.Dock = System.Windows.Forms.DockStyle.Fill;
            // 
            // tabHtml
            // 
            this.tabHtml.Controls.Add(this.txtCuerpoHtml);
            this.tabHtml.Text = "Cuerpo del Contrato (HTML)";
            // 
            // txtCuerpoHtml
            // 
            this.txtCuerpoHtml.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtCuerpoHtml.Multiline = true;
            this.txtCuerpoHtml.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txtCuerpoHtml.Font = new System.Drawing.Font("Consolas", 9.5F);
            // 
            // tabTerminos
            // 
            this.tabTerminos.Controls.Add(this.txtTerminos);
            this.tabTerminos.Text = "Términos y Condiciones";
            // 
            // txtTerminos
            // 
            this.txtTerminos.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtTerminos.Multiline = true;
            this.txtTerminos.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txtTerminos.Font = new System.Drawing.Font("Segoe UI", 9.5F);
            // 
            // tabPreview
            // 
            this.tabPreview.Controls.Add(this.wbPreview);
            this.tabPreview.Text = "Vista Previa";
            // 
            // wbPreview
            // 
            this.wbPreview.Dock = System.Windows.Forms.DockStyle.Fill;
            this.wbPreview.ScrollBarsEnabled = true;
            // 
            // FormAlquileresContratoTemplatesR
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 17F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Font = new System.Drawing.Font("Segoe UI", 9.75F);
            this.ClientSize = new System.Drawing.Size(950, 600);
            this.Controls.Add(this.pnlCentro);
            this.Controls.Add(this.pnlVariables);
            this.Controls.Add(this.pnlTop);
            this.Name = "FormAlquileresContratoTemplatesR";
            this.Text = "EDITOR DE PLANTILLAS DE CONTRATO";
            this.Load += new System.EventHandler(this.FormAlquileresContratoTemplatesR_Load);
            this.pnlTop.ResumeLayout(false);
            this.pnlTop.PerformLayout();
            this.pnlVariables.ResumeLayout(false);
            this.pnlCentro.ResumeLayout(false);
            this.tabEditor.ResumeLayout(false);
            this.tabHtml.ResumeLayout(false);
            this.tabHtml.PerformLayout();
            this.tabTerminos.ResumeLayout(false);
            this.tabTerminos.PerformLayout();
            this.tabPreview.ResumeLayout(false);
            this.ResumeLayout(false);
        }
        #endregion

        private System.Windows.Forms.Panel pnlTop;
        private DralaZo.Controles.VelreFenLabel lblTitulo;
        private DralaZo.Controles.VelreFenTextBox txtTitulo;
        private DralaZo.Controles.VelreFenLabel lblCodigo;
        private DralaZo.Controles.VelreFenTextBox txtCodigo;
        private DralaZo.Controles.VelreFenLabel lblTipo;
        private DralaZo.Controles.VelreFenCombobox cboTipoAlquiler;
        private DralaZo.Controles.VelreFenCheckBox chkPredeterminado;
        private System.Windows.Forms.Panel pnlVariables;
        private DralaZo.Controles.VelreFenLabel lblVarTitle;
        private System.Windows.Forms.ListBox lstVariables;
        private System.Windows.Forms.Panel pnlCentro;
        private System.Windows.Forms.TabControl tabEditor;
        private System.Windows.Forms.TabPage tabHtml;
        private DralaZo.Controles.VelreFenTextBox txtCuerpoHtml;
        private System.Windows.Forms.TabPage tabTerminos;
        private DralaZo.Controles.VelreFenTextBox txtTerminos;
        private System.Windows.Forms.TabPage tabPreview;
        private System.Windows.Forms.WebBrowser wbPreview;
    }
}
