/*
 * Lists physical storage locations from TUBICACIONES in a read-only grid whose columns bind by
 * property name, handing the grid, ID and date field names, and a filter excluding 'NO ALMACEN' to
 * the inherited index form.
 */
using DralaZo;
using DralaZo.Forms;
using WelneRa;
using System.Windows.Forms;

namespace MireRio
{
    public class FormUbicacionFisica : DralaZo.Forms.FormPlantillaIndex
    {
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.DataGridView dataGridView1;
        /// <summary>
        /// The column stays bound but hidden, so rows carry the value without showing it.
        /// </summary>
        private System.Windows.Forms.DataGridViewTextBoxColumn Unico;
        private System.Windows.Forms.DataGridViewTextBoxColumn Ubicacion_Id;
        private System.Windows.Forms.DataGridViewTextBoxColumn Nombre;
        private System.Windows.Forms.DataGridViewCheckBoxColumn EsActivo;

        public FormUbicacionFisica()
        {
            InitializeComponent();
        }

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
            dataGridView1 = new System.Windows.Forms.DataGridView();
            Unico = new System.Windows.Forms.DataGridViewTextBoxColumn();
            Ubicacion_Id = new System.Windows.Forms.DataGridViewTextBoxColumn();
            Nombre = new System.Windows.Forms.DataGridViewTextBoxColumn();
            EsActivo = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            pnTotales.SuspendLayout();
            pnBusqSencilla.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)txtABuscar).BeginInit();
            pnOpcionesBusqueda.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)dataGridView1).BeginInit();
            SuspendLayout();
            // 
            // pnTotales
            // 
            pnTotales.Location = new System.Drawing.Point(0, 401);
            pnTotales.Size = new System.Drawing.Size(700, 55);
            // 
            // pnBusqSencilla
            // 
            pnBusqSencilla.Location = new System.Drawing.Point(12, 52);
            pnBusqSencilla.Size = new System.Drawing.Size(688, 42);
            // 
            // label1
            // 
            label1.Location = new System.Drawing.Point(12, 6);
            // 
            // txtABuscar
            // 
            txtABuscar.Location = new System.Drawing.Point(91, 3);
            txtABuscar.Size = new System.Drawing.Size(324, 27);
            // 
            // btnBuscar
            // 
            btnBuscar.Location = new System.Drawing.Point(420, 1);
            btnBuscar.Size = new System.Drawing.Size(108, 34);
            // 
            // lblCantidadRegistro
            // 
            lblCantidadRegistro.Location = new System.Drawing.Point(9, 12);
            // 
            // pnOpcionesBusqueda
            // 
            pnOpcionesBusqueda.Location = new System.Drawing.Point(0, 52);
            pnOpcionesBusqueda.Size = new System.Drawing.Size(12, 349);
            // 
            // chkRangoFecha
            // 
            chkRangoFecha.Location = new System.Drawing.Point(11, 84);
            // 
            // dtpFechaHasta
            // 
            dtpFechaHasta.Location = new System.Drawing.Point(95, 141);
            dtpFechaHasta.Size = new System.Drawing.Size(160, 25);
            // 
            // dtpFechaDesde
            // 
            dtpFechaDesde.Location = new System.Drawing.Point(95, 112);
            dtpFechaDesde.Size = new System.Drawing.Size(160, 25);
            // 
            // dataGridView1
            // 
            dataGridView1.AllowUserToAddRows = false;
            dataGridView1.AllowUserToDeleteRows = false;
            dataGridView1.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            dataGridView1.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] { Unico, Ubicacion_Id, Nombre, EsActivo });
            dataGridView1.Dock = System.Windows.Forms.DockStyle.Fill;
            dataGridView1.Location = new System.Drawing.Point(12, 94);
            dataGridView1.Name = "dataGridView1";
            dataGridView1.ReadOnly = true;
            dataGridView1.RowHeadersWidth = 28;
            dataGridView1.Size = new System.Drawing.Size(688, 307);
            dataGridView1.TabIndex = 48;
            // 
            // Unico
            // 
            Unico.DataPropertyName = "Unico";
            Unico.HeaderText = "Unico";
            Unico.Name = "Unico";
            Unico.ReadOnly = true;
            Unico.Visible = false;
            // 
            // Ubicacion_Id
            // 
            Ubicacion_Id.DataPropertyName = "Ubicacion_Id";
            Ubicacion_Id.HeaderText = "Ubicación Id";
            Ubicacion_Id.Name = "Ubicacion_Id";
            Ubicacion_Id.ReadOnly = true;
            Ubicacion_Id.Width = 150;
            // 
            // Nombre
            // 
            Nombre.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            Nombre.DataPropertyName = "Nombre";
            Nombre.HeaderText = "Nombre";
            Nombre.Name = "Nombre";
            Nombre.ReadOnly = true;
            // 
            // EsActivo
            // 
            EsActivo.DataPropertyName = "EsActivo";
            EsActivo.HeaderText = "Activo";
            EsActivo.Name = "EsActivo";
            EsActivo.ReadOnly = true;
            EsActivo.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            EsActivo.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            EsActivo.Width = 85;
            // 
            // FormUbicacionFisica
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(7F, 17F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            ClientSize = new System.Drawing.Size(700, 478);
            Controls.Add(dataGridView1);
            DataGridConsulta = dataGridView1;
            FiltroEstatico = "Nombre <> 'NO ALMACEN'";
            FormularioRegistro = "MireRio.FormUbicacionFisicaR";
            Name = "FormUbicacionFisica";
            NombreCampoFecha = "Fecha_Adicionado";
            NombreCampoID = "Ubicacion_Id";
            TablaOVista = "TUBICACIONES";
            Text = "Ubicación Física Productos -> Almacenes";
            Controls.SetChildIndex(pnTotales, 0);
            Controls.SetChildIndex(pnOpcionesBusqueda, 0);
            Controls.SetChildIndex(pnBusqSencilla, 0);
            Controls.SetChildIndex(dataGridView1, 0);
            pnTotales.ResumeLayout(false);
            pnTotales.PerformLayout();
            pnBusqSencilla.ResumeLayout(false);
            pnBusqSencilla.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)txtABuscar).EndInit();
            pnOpcionesBusqueda.ResumeLayout(false);
            pnOpcionesBusqueda.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)dataGridView1).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
