using DralaZo.Controles;

namespace GalraVio;

public partial class FormAlquileresDanos
{
    private System.ComponentModel.IContainer components;
    private VelreFenLabel lblTipo;
    private VelreFenCombobox cboTipoDanio;
    private VelreFenLabel lblDescripcion;
    private VelreFenTextBox txtDescripcion;
    private VelreFenLabel lblCostoEstimado;
    private VelreFenTextBox txtCostoEstimado;
    private VelreFenLabel lblCostoCobrado;
    private VelreFenTextBox txtCostoCobrado;
    private VelreFenLabel lblMetodoCobro;
    private VelreFenCombobox cboMetodoCobro;

    protected override void Dispose(bool disposing)
    {
        // Only the designer container is disposed here; child controls are released by the base
        // form.
        if (disposing && components != null)
        {
            components.Dispose();
        }
        base.Dispose(disposing);
    }

    /// <summary>
    /// Controls are added last to first, so docking and z-order follow reverse order; keep that
    /// when inserting new fields.
    /// </summary>
    private void InitializeComponent()
    {
        lblTipo = new VelreFenLabel();
        cboTipoDanio = new VelreFenCombobox();
        lblDescripcion = new VelreFenLabel();
        txtDescripcion = new VelreFenTextBox();
        lblCostoEstimado = new VelreFenLabel();
        txtCostoEstimado = new VelreFenTextBox();
        lblCostoCobrado = new VelreFenLabel();
        txtCostoCobrado = new VelreFenTextBox();
        lblMetodoCobro = new VelreFenLabel();
        cboMetodoCobro = new VelreFenCombobox();
        SuspendLayout();

        // lblTipo
        lblTipo.Location = new Point(30, 20);
        lblTipo.Text = "Tipo de Daño / Severidad:";
        lblTipo.AutoSize = true;

        // cboTipoDanio
        cboTipoDanio.Location = new Point(30, 40);
        cboTipoDanio.Size = new Size(380, 23);

        // lblDescripcion
        lblDescripcion.Location = new Point(30, 75);
        lblDescripcion.Text = "Descripción Detallada del Incidente / Avería:";
        lblDescripcion.AutoSize = true;

        // txtDescripcion
        txtDescripcion.Location = new Point(30, 95);
        txtDescripcion.Multiline = true;
        txtDescripcion.ScrollBars = ScrollBars.Vertical;
        txtDescripcion.Size = new Size(380, 70);

        // lblCostoEstimado
        lblCostoEstimado.Location = new Point(30, 180);
        lblCostoEstimado.Text = "Costo Reparación Est. (RD$):";
        lblCostoEstimado.AutoSize = true;

        // txtCostoEstimado
        txtCostoEstimado.Location = new Point(30, 200);
        txtCostoEstimado.Size = new Size(180, 23);

        // lblCostoCobrado
        lblCostoCobrado.Location = new Point(230, 180);
        lblCostoCobrado.Text = "Monto a Cobrar (RD$):";
        lblCostoCobrado.AutoSize = true;

        // txtCostoCobrado
        txtCostoCobrado.Location = new Point(230, 200);
        txtCostoCobrado.Size = new Size(180, 23);

        // lblMetodoCobro
        lblMetodoCobro.Location = new Point(30, 235);
        lblMetodoCobro.Text = "Método de Cobro:";
        lblMetodoCobro.AutoSize = true;

        // cboMetodoCobro
        cboMetodoCobro.Location = new Point(30, 255);
        cboMetodoCobro.Size = new Size(380, 23);

        // FormAlquileresDanos
        AutoScaleDimensions = new SizeF(7F, 17F);
        AutoScaleMode = AutoScaleMode.Font;
        Font = new Font("Segoe UI", 9.75F);
        BackColor = Color.FromArgb(240, 243, 248);
        ClientSize = new Size(440, 360);
        Controls.Add(cboMetodoCobro);
        Controls.Add(lblMetodoCobro);
        Controls.Add(txtCostoCobrado);
        Controls.Add(lblCostoCobrado);
        Controls.Add(txtCostoEstimado);
        Controls.Add(lblCostoEstimado);
        Controls.Add(txtDescripcion);
        Controls.Add(lblDescripcion);
        Controls.Add(cboTipoDanio);
        Controls.Add(lblTipo);
        Name = "FormAlquileresDanos";
        Text = "REGISTRO DE DAÑOS E INCIDENCIAS";
        Load += FormAlquileresDanos_Load;
        ResumeLayout(false);
        PerformLayout();
    }
}
