using System.Drawing;
using System.Windows.Forms;
using ERPUtils = DralaZo.Utilidades.ERPUtils;

namespace BelbeLio
{
    partial class FormCajaChicas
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

        private void InitializeComponent()
        {
            dataGridView1 = new DataGridView();
            Unico = new DataGridViewTextBoxColumn();
            Caja_Chica_Id = new DataGridViewTextBoxColumn();
            Nombre = new DataGridViewTextBoxColumn();
            ResponsableNombre = new DataGridViewTextBoxColumn();
            Monto_Autorizado = new DataGridViewTextBoxColumn();
            Balance = new DataGridViewTextBoxColumn();
            Estatus = new DataGridViewTextBoxColumn();
            EsActivo = new DataGridViewCheckBoxColumn();
            pnTotales.SuspendLayout();
            pnBusqSencilla.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)cboOficina).BeginInit();
            ((System.ComponentModel.ISupportInitialize)cboEstatus).BeginInit();
            ((System.ComponentModel.ISupportInitialize)cboCondicion).BeginInit();
            ((System.ComponentModel.ISupportInitialize)txtABuscar).BeginInit();
            pnOpcionesBusqueda.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)dataGridView1).BeginInit();
            SuspendLayout();
            // 
            // pnTotales
            // 
            pnTotales.BackColor = Color.FromArgb(225, 232, 242);
            pnTotales.Location = new Point(0, 424);
            pnTotales.Margin = new Padding(2, 3, 2, 3);
            pnTotales.Size = new Size(913, 30);
            // 
            // pnBusqSencilla
            // 
            pnBusqSencilla.BackColor = Color.FromArgb(225, 232, 242);
            pnBusqSencilla.Location = new Point(254, 42);
            pnBusqSencilla.Margin = new Padding(2, 3, 2, 3);
            pnBusqSencilla.Size = new Size(659, 41);
            // 
            // chkPorOficina
            // 
            chkPorOficina.Location = new Point(10, 12);
            chkPorOficina.Margin = new Padding(2, 3, 2, 3);
            // 
            // cboOficina
            // 
            cboOficina.Location = new Point(22, 34);
            cboOficina.Margin = new Padding(2, 3, 2, 3);
            cboOficina.Size = new Size(205, 28);
            // 
            // label1
            // 
            label1.Location = new Point(9, 10);
            label1.Margin = new Padding(3, 3, 3, 3);
            // 
            // label2
            // 
            label2.Location = new Point(33, 89);
            label2.Margin = new Padding(2, 0, 2, 0);
            // 
            // label3
            // 
            label3.Location = new Point(33, 113);
            label3.Margin = new Padding(2, 0, 2, 0);
            // 
            // chkPorCampo
            // 
            chkPorCampo.Location = new Point(10, 195);
            chkPorCampo.Margin = new Padding(2, 3, 2, 3);
            // 
            // cboEstatus
            // 
            cboEstatus.Location = new Point(22, 159);
            cboEstatus.Margin = new Padding(2, 3, 2, 3);
            cboEstatus.Size = new Size(205, 27);
            // 
            // chkPorEstatus
            // 
            chkPorEstatus.Location = new Point(10, 137);
            chkPorEstatus.Margin = new Padding(2, 3, 2, 3);
            // 
            // txtABuscar2
            // 
            txtABuscar2.Location = new Point(85, 248);
            txtABuscar2.Margin = new Padding(2, 3, 2, 3);
            txtABuscar2.Size = new Size(142, 71);
            // 
            // label5
            // 
            label5.Location = new Point(26, 248);
            label5.Margin = new Padding(2, 0, 2, 0);
            // 
            // cboCondicion
            // 
            cboCondicion.Location = new Point(85, 219);
            cboCondicion.Margin = new Padding(2, 3, 2, 3);
            cboCondicion.Size = new Size(142, 27);
            // 
            // label4
            // 
            label4.Location = new Point(26, 222);
            label4.Margin = new Padding(2, 0, 2, 0);
            // 
            // btnCerrarBusq
            // 
            btnCerrarBusq.Location = new Point(121, 361);
            btnCerrarBusq.Margin = new Padding(2, 3, 2, 3);
            btnCerrarBusq.Size = new Size(78, 26);
            // 
            // btnBusqAvanzada
            // 
            btnBusqAvanzada.Location = new Point(39, 361);
            btnBusqAvanzada.Margin = new Padding(2, 3, 2, 3);
            btnBusqAvanzada.Size = new Size(78, 26);
            // 
            // chkNulos
            // 
            chkNulos.Location = new Point(10, 328);
            chkNulos.Margin = new Padding(2, 3, 2, 3);
            // 
            // txtABuscar
            // 
            txtABuscar.Location = new Point(88, 7);
            txtABuscar.Margin = new Padding(3, 3, 3, 3);
            txtABuscar.Size = new Size(234, 27);
            // 
            // btnBuscar
            // 
            btnBuscar.Location = new Point(329, 6);
            btnBuscar.Margin = new Padding(3, 3, 3, 3);
            btnBuscar.Size = new Size(112, 29);
            // 
            // lblCantidadRegistro
            // 
            lblCantidadRegistro.Location = new Point(8, 9);
            lblCantidadRegistro.Margin = new Padding(2, 0, 2, 0);
            // 
            // pnOpcionesBusqueda
            // 
            pnOpcionesBusqueda.BackColor = Color.FromArgb(225, 232, 242);
            pnOpcionesBusqueda.Location = new Point(0, 42);
            pnOpcionesBusqueda.Margin = new Padding(2, 3, 2, 3);
            pnOpcionesBusqueda.Size = new Size(254, 382);
            // 
            // chkRangoFecha
            // 
            chkRangoFecha.Location = new Point(10, 67);
            chkRangoFecha.Margin = new Padding(2, 3, 2, 3);
            // 
            // dtpFechaHasta
            // 
            dtpFechaHasta.Location = new Point(85, 113);
            dtpFechaHasta.Margin = new Padding(2, 3, 2, 3);
            dtpFechaHasta.Size = new Size(142, 25);
            // 
            // dtpFechaDesde
            // 
            dtpFechaDesde.Location = new Point(85, 89);
            dtpFechaDesde.Margin = new Padding(2, 3, 2, 3);
            dtpFechaDesde.Size = new Size(142, 25);
            // 
            // dataGridView1
            // 
            dataGridView1.AllowUserToAddRows = false;
            dataGridView1.AllowUserToDeleteRows = false;
            dataGridView1.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            dataGridView1.Columns.AddRange(new DataGridViewColumn[] { Unico, Caja_Chica_Id, Nombre, ResponsableNombre, Monto_Autorizado, Balance, Estatus, EsActivo });
            dataGridView1.Dock = DockStyle.Fill;
            dataGridView1.Location = new Point(254, 83);
            dataGridView1.Margin = new Padding(2, 3, 2, 3);
            dataGridView1.Name = "dataGridView1";
            dataGridView1.ReadOnly = true;
            dataGridView1.RowHeadersWidth = 28;
            dataGridView1.Size = new Size(659, 341);
            dataGridView1.TabIndex = 47;
            // 
            // Unico
            // 
            Unico.DataPropertyName = "Unico";
            Unico.HeaderText = "Unico";
            Unico.Name = "Unico";
            Unico.ReadOnly = true;
            Unico.Visible = false;
            // 
            // Caja_Chica_Id
            // 
            Caja_Chica_Id.DataPropertyName = "Caja_Chica_Id";
            Caja_Chica_Id.HeaderText = "Caja Chica No.";
            Caja_Chica_Id.Name = "Caja_Chica_Id";
            Caja_Chica_Id.ReadOnly = true;
            Caja_Chica_Id.Width = 120;
            // 
            // Nombre
            // 
            Nombre.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            Nombre.DataPropertyName = "Nombre";
            Nombre.HeaderText = "Nombre de Caja";
            Nombre.Name = "Nombre";
            Nombre.ReadOnly = true;
            // 
            // ResponsableNombre
            // 
            ResponsableNombre.DataPropertyName = "ResponsableNombre";
            ResponsableNombre.HeaderText = "Responsable";
            ResponsableNombre.Name = "ResponsableNombre";
            ResponsableNombre.ReadOnly = true;
            ResponsableNombre.Width = 220;
            // 
            // Monto_Autorizado
            // 
            Monto_Autorizado.DataPropertyName = "Monto_Autorizado";
            Monto_Autorizado.HeaderText = "Monto Autorizado";
            Monto_Autorizado.Name = "Monto_Autorizado";
            Monto_Autorizado.ReadOnly = true;
            Monto_Autorizado.Width = 130;
            // 
            // Balance
            // 
            Balance.DataPropertyName = "Balance";
            Balance.HeaderText = "Balance Actual";
            Balance.Name = "Balance";
            Balance.ReadOnly = true;
            Balance.Width = 130;
            // 
            // Estatus
            // 
            Estatus.DataPropertyName = "Estatus";
            Estatus.HeaderText = "Estatus";
            Estatus.Name = "Estatus";
            Estatus.ReadOnly = true;
            // 
            // EsActivo
            // 
            EsActivo.DataPropertyName = "EsActivo";
            EsActivo.HeaderText = "Activo";
            EsActivo.Name = "EsActivo";
            EsActivo.ReadOnly = true;
            EsActivo.Width = 70;
            // 
            // FormCajaChicas
            // 
            AutoScaleDimensions = new SizeF(7F, 17F);
            AutoScaleMode = AutoScaleMode.Font;
            Font = new Font("Segoe UI", 9.75F);
            BackColor = Color.FromArgb(240, 243, 248);
            ClientSize = new Size(913, 476);
            Controls.Add(dataGridView1);
            DataGridConsulta = dataGridView1;
            Font = new Font("Segoe UI", 9.75F);
            ForeColor = Color.FromArgb(15, 25, 40);
            Margin = new Padding(3, 3, 3, 3);
            Name = "FormCajaChicas";
            objUtil = new ERPUtils();
            Text = "Mantenimiento de Cajas Chicas";

            // Reordenar controles para que el panel de búsqueda no tape el DataGrid
            Controls.SetChildIndex(pnTotales, 0);
            Controls.SetChildIndex(pnOpcionesBusqueda, 0);
            Controls.SetChildIndex(pnBusqSencilla, 0);
            Controls.SetChildIndex(dataGridView1, 0);

            pnTotales.ResumeLayout(false);
            pnTotales.PerformLayout();
            pnBusqSencilla.ResumeLayout(false);
            pnBusqSencilla.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)cboOficina).EndInit();
            ((System.ComponentModel.ISupportInitialize)cboEstatus).EndInit();
            ((System.ComponentModel.ISupportInitialize)cboCondicion).EndInit();
            ((System.ComponentModel.ISupportInitialize)txtABuscar).EndInit();
            pnOpcionesBusqueda.ResumeLayout(false);
            pnOpcionesBusqueda.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)dataGridView1).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }

        private DataGridView dataGridView1;
        private DataGridViewTextBoxColumn Unico;
        private DataGridViewTextBoxColumn Caja_Chica_Id;
        private DataGridViewTextBoxColumn Nombre;
        private DataGridViewTextBoxColumn ResponsableNombre;
        private DataGridViewTextBoxColumn Monto_Autorizado;
        private DataGridViewTextBoxColumn Balance;
        private DataGridViewTextBoxColumn Estatus;
        private DataGridViewCheckBoxColumn EsActivo;
    }
}
