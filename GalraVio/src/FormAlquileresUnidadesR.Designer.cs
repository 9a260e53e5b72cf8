using DralaZo.Controles;
using DralaZo.Enums;
using DralaZo.Temas;
using System;
using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace GalraVio
{
    partial class FormAlquileresUnidadesR
    {
        private IContainer components = null;

        private VelreFenLabel lblProducto;
        private VelreFenTextBox txtProductoDesc;
        private VelreFenButton btnBuscarProducto;
        private VelreFenLabel lblCodigoInterno;
        private VelreFenTextBox txtCodigoInterno;
        private VelreFenLabel lblSerial;
        private VelreFenTextBox txtSerial;
        private VelreFenLabel lblPlaca;
        private VelreFenTextBox txtPlaca;
        private VelreFenLabel lblMarca;
        private VelreFenTextBox txtMarca;
        private VelreFenLabel lblModelo;
        private VelreFenTextBox txtModelo;
        private VelreFenLabel lblColor;
        private VelreFenTextBox txtColor;
        private VelreFenLabel lblTalla;
        private VelreFenTextBox txtTalla;
        private VelreFenLabel lblEstadoFisico;
        private VelreFenCombobox cboEstadoFisico;
        private VelreFenLabel lblEstadoDisp;
        private VelreFenCombobox cboEstadoDisp;
        private VelreFenLabel lblTarifaDia;
        private VelreFenTextBox txtTarifaDia;
        private VelreFenLabel lblDeposito;
        private VelreFenTextBox txtDeposito;
        private VelreFenCheckBox chkActivo;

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
            this.lblProducto = new VelreFenLabel();
            this.txtProductoDesc = new VelreFenTextBox();
            this.btnBuscarProducto = new VelreFenButton();
            this.lblCodigoInterno = new VelreFenLabel();
            this.txtCodigoInterno = new VelreFenTextBox();
            this.lblSerial = new VelreFenLabel();
            this.txtSerial = new VelreFenTextBox();
            this.lblPlaca = new VelreFenLabel();
            this.txtPlaca = new VelreFenTextBox();
            this.lblMarca = new VelreFenLabel();
            this.txtMarca = new VelreFenTextBox();
            this.lblModelo = new VelreFenLabel();
            this.txtModelo = new VelreFenTextBox();
            this.lblColor = new VelreFenLabel();
            this.txtColor = new VelreFenTextBox();
            this.lblTalla = new VelreFenLabel();
            this.txtTalla = new VelreFenTextBox();
            this.lblEstadoFisico = new VelreFenLabel();
            this.cboEstadoFisico = new VelreFenCombobox();
            this.lblEstadoDisp = new VelreFenLabel();
            this.cboEstadoDisp = new VelreFenCombobox();
            this.lblTarifaDia = new VelreFenLabel();
            this.txtTarifaDia = new VelreFenTextBox();
            this.lblDeposito = new VelreFenLabel();
            this.txtDeposito = new VelreFenTextBox();
            this.chkActivo = new VelreFenCheckBox();
            this.SuspendLayout();

            // lblProducto
            this.lblProducto.Location = new Point(30, 25);
            this.lblProducto.Text = "Producto Base:";
            this.lblProducto.AutoSize = true;

            // txtProductoDesc
            this.txtProductoDesc.Location = new Point(30, 45);
            this.txtProductoDesc.ReadOnly = true;
            this.txtProductoDesc.Size = new Size(320, 23);

            // btnBuscarProducto
            this.btnBuscarProducto.BorderRadius = 4;
            this.btnBuscarProducto.EstiloBoton = VelreFenButtonStyle.DashedBorder;
            this.btnBuscarProducto.IconChar = "ri-search-line";
            this.btnBuscarProducto.IconSize = 16;
            this.btnBuscarProducto.Location = new Point(360, 43);
            this.btnBuscarProducto.Size = new Size(40, 25);
            this.btnBuscarProducto.Text = "";
            this.btnBuscarProducto.TipoBoton = TbTipoBoton.Ninguno;

            // lblCodigoInterno
            this.lblCodigoInterno.Location = new Point(30, 80);
            this.lblCodigoInterno.Text = "Código Interno:";
            this.lblCodigoInterno.AutoSize = true;

            // txtCodigoInterno
            this.txtCodigoInterno.Location = new Point(30, 100);
            this.txtCodigoInterno.Size = new Size(180, 23);

            // lblSerial
            this.lblSerial.Location = new Point(230, 80);
            this.lblSerial.Text = "Serial / Chasis:";
            this.lblSerial.AutoSize = true;

            // txtSerial
            this.txtSerial.Location = new Point(230, 100);
            this.txtSerial.Size = new Size(170, 23);

            // lblPlaca
            this.lblPlaca.Location = new Point(30, 135);
            this.lblPlaca.Text = "Placa / Registro:";
            this.lblPlaca.AutoSize = true;

            // txtPlaca
            this.txtPlaca.Location = new Point(30, 155);
            this.txtPlaca.Size = new Size(180, 23);

            // lblMarca
            this.lblMarca.Location = new Point(230, 135);
            this.lblMarca.Text = "Marca:";
            this.lblMarca.AutoSize = true;

            // txtMarca
            this.txtMarca.Location = new Point(230, 155);
            this.txtMarca.Size = new Size(170, 23);

            // lblModelo
            this.lblModelo.Location = new Point(30, 190);
            this.lblModelo.Text = "Modelo:";
            this.lblModelo.AutoSize = true;

            // txtModelo
            this.txtModelo.Location = new Point(30, 210);
            this.txtModelo.Size = new Size(180, 23);

            // lblColor
            this.lblColor.Location = new Point(230, 190);
            this.lblColor.Text = "Color:";
            this.lblColor.AutoSize = true;

            // txtColor
            this.txtColor.Location = new Point(230, 210);
            this.txtColor.Size = new Size(170, 23);

            // lblEstadoFisico
            this.lblEstadoFisico.Location = new Point(30, 245);
            this.lblEstadoFisico.Text = "Estado Físico:";
            this.lblEstadoFisico.AutoSize = true;

            // cboEstadoFisico
            this.cboEstadoFisico.Location = new Point(30, 265);
            this.cboEstadoFisico.Size = new Size(180, 23);

            // lblEstadoDisp
            this.lblEstadoDisp.Location = new Point(230, 245);
            this.lblEstadoDisp.Text = "Disponibilidad:";
            this.lblEstadoDisp.AutoSize = true;

            // cboEstadoDisp
            this.cboEstadoDisp.Location = new Point(230, 265);
            this.cboEstadoDisp.Size = new Size(170, 23);

            // lblTarifaDia
            this.lblTarifaDia.Location = new Point(30, 300);
            this.lblTarifaDia.Text = "Tarifa Día (RD$):";
            this.lblTarifaDia.AutoSize = true;

            // txtTarifaDia
            this.txtTarifaDia.Location = new Point(30, 320);
            this.txtTarifaDia.Size = new Size(180, 23);

            // lblDeposito
            this.lblDeposito.Location = new Point(230, 300);
            this.lblDeposito.Text = "Depósito Req. (RD$):";
            this.lblDeposito.AutoSize = true;

            // txtDeposito
            this.txtDeposito.Location = new Point(230, 320);
            this.txtDeposito.Size = new Size(170, 23);

            // chkActivo
            this.chkActivo.Checked = true;
            this.chkActivo.CheckState = CheckState.Checked;
            this.chkActivo.Location = new Point(30, 360);
            this.chkActivo.Text = "Unidad Activa y Habilitada para Alquiler";
            this.chkActivo.AutoSize = true;

            // Main Form
            this.AutoScaleDimensions = new SizeF(7F, 17F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Font = new Font("Segoe UI", 9.75F);
            this.BackColor = Color.FromArgb(240, 243, 248);
            this.ClientSize = new Size(460, 420);
            this.Controls.Add(this.chkActivo);
            this.Controls.Add(this.txtDeposito);
            this.Controls.Add(this.lblDeposito);
            this.Controls.Add(this.txtTarifaDia);
            this.Controls.Add(this.lblTarifaDia);
            this.Controls.Add(this.cboEstadoDisp);
            this.Controls.Add(this.lblEstadoDisp);
            this.Controls.Add(this.cboEstadoFisico);
            this.Controls.Add(this.lblEstadoFisico);
            this.Controls.Add(this.txtColor);
            this.Controls.Add(this.lblColor);
            this.Controls.Add(this.txtModelo);
            this.Controls.Add(this.lblModelo);
            this.Controls.Add(this.txtMarca);
            this.Controls.Add(this.lblMarca);
            this.Controls.Add(this.txtPlaca);
            this.Controls.Add(this.lblPlaca);
            this.Controls.Add(this.txtSerial);
            this.Controls.Add(this.lblSerial);
            this.Controls.Add(this.txtCodigoInterno);
            this.Controls.Add(this.lblCodigoInterno);
            this.Controls.Add(this.btnBuscarProducto);
            this.Controls.Add(this.txtProductoDesc);
            this.Controls.Add(this.lblProducto);
            this.Name = "FormAlquileresUnidadesR";
            this.Text = "REGISTRO DE UNIDAD / ACTIVO FÍSICO";
            this.Load += new EventHandler(this.FormAlquileresUnidadesR_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
