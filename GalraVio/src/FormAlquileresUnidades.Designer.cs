using System.Windows.Forms;

namespace GalraVio
{
    partial class FormAlquileresUnidades
    {
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.DataGridView dgvData;
        private System.Windows.Forms.DataGridViewTextBoxColumn Unico;
        private System.Windows.Forms.DataGridViewTextBoxColumn Unidad_Id;
        private System.Windows.Forms.DataGridViewTextBoxColumn Codigo_Interno;
        private System.Windows.Forms.DataGridViewTextBoxColumn Producto_Nombre;
        private System.Windows.Forms.DataGridViewTextBoxColumn Serial;
        private System.Windows.Forms.DataGridViewTextBoxColumn Placa;
        private System.Windows.Forms.DataGridViewTextBoxColumn Marca;
        private System.Windows.Forms.DataGridViewTextBoxColumn Modelo;
        private System.Windows.Forms.DataGridViewTextBoxColumn Color;
        private System.Windows.Forms.DataGridViewTextBoxColumn Estado_Fisico;
        private System.Windows.Forms.DataGridViewTextBoxColumn Estado_Disponibilidad;
        private System.Windows.Forms.DataGridViewTextBoxColumn Tarifa_Dia;
        private System.Windows.Forms.DataGridViewTextBoxColumn Deposito_Default;
        private System.Windows.Forms.DataGridViewCheckBoxColumn EsActivo;

        private void InitializeComponent()
        {
            dgvData = new DataGridView();
            Unico = new DataGridViewTextBoxColumn();
            Unidad_Id = new DataGridViewTextBoxColumn();
            Codigo_Interno = new DataGridViewTextBoxColumn();
            Producto_Nombre = new DataGridViewTextBoxColumn();
            Serial = new DataGridViewTextBoxColumn();
            Placa = new DataGridViewTextBoxColumn();
            Marca = new DataGridViewTextBoxColumn();
            Modelo = new DataGridViewTextBoxColumn();
            Color = new DataGridViewTextBoxColumn();
            Estado_Fisico = new DataGridViewTextBoxColumn();
            Estado_Disponibilidad = new DataGridViewTextBoxColumn();
            Tarifa_Dia = new DataGridViewTextBoxColumn();
            Deposito_Default = new DataGridViewTextBoxColumn();
            EsActivo = new DataGridViewCheckBoxColumn();

            pnTotales.SuspendLayout();
            pnBusqSencilla.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)txtABuscar).BeginInit();
            pnOpcionesBusqueda.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)dgvData).BeginInit();
            SuspendLayout();

            pnTotales.Location = new System.Drawing.Point(0, 618);
            pnTotales.Size = new System.Drawing.Size(1000, 40);
            pnBusqSencilla.Location = new System.Drawing.Point(326, 56);
            pnBusqSencilla.Size = new System.Drawing.Size(674, 45);
            label1.Location = new System.Drawing.Point(14, 12);
            label1.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            txtABuscar.Location = new System.Drawing.Point(95, 9);
            txtABuscar.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            btnBuscar.Location = new System.Drawing.Point(497, 7);
            btnBuscar.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            btnBuscar.Size = new System.Drawing.Size(124, 41);
            lblCantidadRegistro.Location = new System.Drawing.Point(10, 12);
            pnOpcionesBusqueda.Location = new System.Drawing.Point(0, 56);
            pnOpcionesBusqueda.Size = new System.Drawing.Size(326, 562);
            chkRangoFecha.Location = new System.Drawing.Point(13, 90);
            dtpFechaHasta.Location = new System.Drawing.Point(109, 151);
            dtpFechaDesde.Location = new System.Drawing.Point(109, 119);

            dgvData.AllowUserToAddRows = false;
            dgvData.AllowUserToDeleteRows = false;
            dgvData.AllowUserToOrderColumns = true;
            dgvData.BorderStyle = BorderStyle.None;
            dgvData.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            dgvData.Columns.AddRange(new DataGridViewColumn[] { Unico, Unidad_Id, Codigo_Interno, Producto_Nombre, Serial, Placa, Marca, Modelo, Color, Estado_Fisico, Estado_Disponibilidad, Tarifa_Dia, Deposito_Default, EsActivo });
            dgvData.Dock = DockStyle.Fill;
            dgvData.Location = new System.Drawing.Point(326, 101);
            dgvData.Name = "dgvData";
            dgvData.ReadOnly = true;
            dgvData.RowHeadersWidth = 36;
            dgvData.RowTemplate.Height = 32;
            dgvData.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            dgvData.Size = new System.Drawing.Size(674, 517);
            dgvData.TabIndex = 47;

            Unico.DataPropertyName = "Unico";
            Unico.HeaderText = "Unico";
            Unico.Name = "Unico";
            Unico.ReadOnly = true;
            Unico.Visible = false;

            Unidad_Id.DataPropertyName = "Unidad_Id";
            Unidad_Id.HeaderText = "ID";
            Unidad_Id.Name = "Unidad_Id";
            Unidad_Id.ReadOnly = true;
            Unidad_Id.Width = 65;

            Codigo_Interno.DataPropertyName = "Codigo_Interno";
            Codigo_Interno.HeaderText = "Código / Unidad";
            Codigo_Interno.Name = "Codigo_Interno";
            Codigo_Interno.ReadOnly = true;
            Codigo_Interno.Width = 120;

            Producto_Nombre.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            Producto_Nombre.DataPropertyName = "Producto_Nombre";
            Producto_Nombre.HeaderText = "Bien / Producto";
            Producto_Nombre.MinimumWidth = 160;
            Producto_Nombre.Name = "Producto_Nombre";
            Producto_Nombre.ReadOnly = true;

            Serial.DataPropertyName = "Serial";
            Serial.HeaderText = "Serial / Chasis";
            Serial.Name = "Serial";
            Serial.ReadOnly = true;
            Serial.Width = 120;

            Placa.DataPropertyName = "Placa";
            Placa.HeaderText = "Placa";
            Placa.Name = "Placa";
            Placa.ReadOnly = true;
            Placa.Width = 90;

            Marca.DataPropertyName = "Marca";
            Marca.HeaderText = "Marca";
            Marca.Name = "Marca";
            Marca.ReadOnly = true;
            Marca.Width = 100;

            Modelo.DataPropertyName = "Modelo";
            Modelo.HeaderText = "Modelo";
            Modelo.Name = "Modelo";
            Modelo.ReadOnly = true;
            Modelo.Width = 100;

            Color.DataPropertyName = "Color";
            Color.HeaderText = "Color";
            Color.Name = "Color";
            Color.ReadOnly = true;
            Color.Width = 80;

            Estado_Fisico.DataPropertyName = "Estado_Fisico";
            Estado_Fisico.HeaderText = "Estado Físico";
            Estado_Fisico.Name = "Estado_Fisico";
            Estado_Fisico.ReadOnly = true;
            Estado_Fisico.Width = 110;

            Estado_Disponibilidad.DataPropertyName = "Estado_Disponibilidad";
            Estado_Disponibilidad.HeaderText = "Disponibilidad";
            Estado_Disponibilidad.Name = "Estado_Disponibilidad";
            Estado_Disponibilidad.ReadOnly = true;
            Estado_Disponibilidad.Width = 110;

            var numCellStyle = new DataGridViewCellStyle() { Alignment = DataGridViewContentAlignment.MiddleRight, Format = "N2" };
            Tarifa_Dia.DataPropertyName = "Tarifa_Dia";
            Tarifa_Dia.DefaultCellStyle = numCellStyle;
            Tarifa_Dia.HeaderText = "Tarifa Día (RD$)";
            Tarifa_Dia.Name = "Tarifa_Dia";
            Tarifa_Dia.ReadOnly = true;
            Tarifa_Dia.Width = 120;

            Deposito_Default.DataPropertyName = "Deposito_Default";
            Deposito_Default.DefaultCellStyle = numCellStyle;
            Deposito_Default.HeaderText = "Fianza / Depósito (RD$)";
            Deposito_Default.Name = "Deposito_Default";
            Deposito_Default.ReadOnly = true;
            Deposito_Default.Width = 130;

            EsActivo.DataPropertyName = "EsActivo";
            EsActivo.HeaderText = "Activo";
            EsActivo.Name = "EsActivo";
            EsActivo.ReadOnly = true;
            EsActivo.Width = 60;

            AutoScaleDimensions = new System.Drawing.SizeF(7F, 17F);
            AutoScaleMode = AutoScaleMode.Font;
            Font = new System.Drawing.Font("Segoe UI", 9.75F);
            BackColor = System.Drawing.Color.FromArgb(240, 243, 248);
            ClientSize = new System.Drawing.Size(1000, 680);
            Controls.Add(dgvData);
            DataGridConsulta = dgvData;
            FormularioRegistro = "GalraVio.FormAlquileresUnidadesR";
            Limite = 300;
            Name = "FormAlquileresUnidades";
            NombreCampoID = "Unidad_Id";
            TablaOVista = "TALQUILERES_UNIDADES";
            ClausulaOrderBY = "Codigo_Interno ASC";
            Text = "ALQUILER - GESTIÓN DE UNIDADES Y ACTIVOS FÍSICOS";
            Load += FormAlquileresUnidades_Load;

            Controls.SetChildIndex(pnTotales, 0);
            Controls.SetChildIndex(pnOpcionesBusqueda, 0);
            Controls.SetChildIndex(pnBusqSencilla, 0);
            Controls.SetChildIndex(dgvData, 0);

            pnTotales.ResumeLayout(false);
            pnTotales.PerformLayout();
            pnBusqSencilla.ResumeLayout(false);
            pnBusqSencilla.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)txtABuscar).EndInit();
            pnOpcionesBusqueda.ResumeLayout(false);
            pnOpcionesBusqueda.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)dgvData).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
