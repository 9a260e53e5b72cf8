using System.Drawing;
using System.Windows.Forms;
using DralaZo.Forms;
using DralaZo.Utilidades;

namespace DorsaNex;

partial class FormGestionCasosList
{
    /// <summary>
    /// Required designer variable.
    /// </summary>
    private System.ComponentModel.IContainer? components = null;
    private DataGridView dgvData = null!;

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

    /// <summary>
    /// Required method for Designer support - do not modify
    /// the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent()
    {
        new ERPUtils();
        this.dgvData = new System.Windows.Forms.DataGridView();
        this.pnTotales.SuspendLayout();
        this.pnBusqSencilla.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)this.txtABuscar).BeginInit();
        this.pnOpcionesBusqueda.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)this.dgvData).BeginInit();
        base.SuspendLayout();
        // 
        // dgvData
        // 
        this.dgvData.AllowUserToAddRows = false;
        this.dgvData.AllowUserToDeleteRows = false;
        this.dgvData.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
        this.dgvData.BorderStyle = System.Windows.Forms.BorderStyle.None;
        this.dgvData.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
        this.dgvData.Dock = System.Windows.Forms.DockStyle.Fill;
        this.dgvData.Location = new System.Drawing.Point(0, 101);
        this.dgvData.Name = "dgvData";
        this.dgvData.ReadOnly = true;
        this.dgvData.RowHeadersVisible = false;
        this.dgvData.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
        this.dgvData.Size = new System.Drawing.Size(900, 404);
        this.dgvData.TabIndex = 4;
        // 
        // pnTotales
        // 
        this.pnTotales.Location = new System.Drawing.Point(0, 505);
        this.pnTotales.Size = new System.Drawing.Size(900, 40);
        // 
        // pnBusqSencilla
        // 
        this.pnBusqSencilla.Location = new System.Drawing.Point(326, 56);
        this.pnBusqSencilla.Size = new System.Drawing.Size(574, 45);
        // label1
        this.label1.BackColor = System.Drawing.Color.Transparent;
        this.label1.Font = new System.Drawing.Font("Segoe UI Variable Text", 12F);
        this.label1.Location = new System.Drawing.Point(14, 12);
        this.label1.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
        // txtABuscar
        this.txtABuscar.Location = new System.Drawing.Point(95, 9);
        this.txtABuscar.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
        // btnBuscar
        this.btnBuscar.Location = new System.Drawing.Point(497, 7);
        this.btnBuscar.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
        this.btnBuscar.Size = new System.Drawing.Size(124, 41);
        // lblCantidadRegistro
        this.lblCantidadRegistro.BackColor = System.Drawing.Color.Transparent;
        this.lblCantidadRegistro.Font = new System.Drawing.Font("Segoe UI Variable Text", 11.25F);
        this.lblCantidadRegistro.Location = new System.Drawing.Point(10, 12);
        // pnOpcionesBusqueda
        // 
        this.pnOpcionesBusqueda.Location = new System.Drawing.Point(0, 56);
        this.pnOpcionesBusqueda.Size = new System.Drawing.Size(326, 449);
        // chkRangoFecha
        this.chkRangoFecha.BackColor = System.Drawing.Color.Transparent;
        this.chkRangoFecha.Font = new System.Drawing.Font("Segoe UI", 9.75F);
        this.chkRangoFecha.Location = new System.Drawing.Point(13, 90);
        this.chkRangoFecha.UseVisualStyleBackColor = false;
        // dtpFechaHasta
        this.dtpFechaHasta.Location = new System.Drawing.Point(109, 151);
        // dtpFechaDesde
        this.dtpFechaDesde.Location = new System.Drawing.Point(109, 119);
        // 
        // FormGestionCasosList
        // 
        this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 17F);
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        this.Font = new System.Drawing.Font("Segoe UI", 9.75F);
        this.BackColor = System.Drawing.Color.FromArgb(240, 243, 248);
        this.ClientSize = new System.Drawing.Size(900, 567);
        base.Controls.Add(this.dgvData);
        this.DataGridConsulta = this.dgvData;
        this.ForeColor = System.Drawing.Color.FromArgb(26, 26, 26);
        this.FormularioRegistro = "DorsaNex.FormGestionCasosR";
        this.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
        this.Name = "FormGestionCasosList";
        this.NombreCampoID = "Caso_Id";
        this.TablaOVista = "VCASOS";
        this.EsAgregar = true;
        this.EsModificar = true;
        this.Text = "Gestión de Casos";
        base.Controls.SetChildIndex(this.pnOpcionesBusqueda, 0);
        base.Controls.SetChildIndex(this.pnTotales, 0);
        base.Controls.SetChildIndex(this.pnBusqSencilla, 0);
        base.Controls.SetChildIndex(this.dgvData, 0);
        this.pnTotales.ResumeLayout(false);
        this.pnTotales.PerformLayout();
        this.pnBusqSencilla.ResumeLayout(false);
        this.pnBusqSencilla.PerformLayout();
        ((System.ComponentModel.ISupportInitialize)this.txtABuscar).EndInit();
        this.pnOpcionesBusqueda.ResumeLayout(false);
        this.pnOpcionesBusqueda.PerformLayout();
        ((System.ComponentModel.ISupportInitialize)this.dgvData).EndInit();
        base.ResumeLayout(false);
        base.PerformLayout();
    }
}
