using System.Windows.Forms;
using DralaZo.Controles;
using DralaZo.Enums;
using DralaZo.Temas;
using DralaZo.Utilidades;
using System.Drawing;

namespace DorsaNex
{
    partial class FormMantenimientoSLA
    {
        private System.ComponentModel.IContainer components = null;
        private Panel pnlTopHeader;
        private Label lblTituloPantalla;
        private Panel pnlContenedorPrincipal;
        private DataGridView dgvSLA;
        private Panel pnlEdicion;
        private Label lblPrioridad;
        private VelreFenCombobox cmbPrioridadSLA;
        private VelreFenButton btnGestionarPrioridades;
        private Label lblHorasRespuesta;
        private NumericUpDown numHorasRespuesta;
        private Label lblHorasResolucion;
        private NumericUpDown numHorasResolucion;
        private CheckBox chkActivoSLA;
        private VelreFenButton btnNuevoSLA;
        private VelreFenButton btnGuardarSLA;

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
            this.pnlTopHeader = new System.Windows.Forms.Panel();
            this.lblTituloPantalla = new System.Windows.Forms.Label();
            this.pnlContenedorPrincipal = new System.Windows.Forms.Panel();
            this.dgvSLA = new System.Windows.Forms.DataGridView();
            this.pnlEdicion = new System.Windows.Forms.Panel();
            this.lblPrioridad = new System.Windows.Forms.Label();
            this.cmbPrioridadSLA = new DralaZo.Controles.VelreFenCombobox();
            this.btnGestionarPrioridades = new DralaZo.Controles.VelreFenButton();
            this.lblHorasRespuesta = new System.Windows.Forms.Label();
            this.numHorasRespuesta = new System.Windows.Forms.NumericUpDown();
            this.lblHorasResolucion = new System.Windows.Forms.Label();
            this.numHorasResolucion = new System.Windows.Forms.NumericUpDown();
            this.chkActivoSLA = new System.Windows.Forms.CheckBox();
            this.btnNuevoSLA = new DralaZo.Controles.VelreFenButton();
            this.btnGuardarSLA = new DralaZo.Controles.VelreFenButton();
            this.pnlTopHeader.SuspendLayout();
            this.pnlContenedorPrincipal.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvSLA)).BeginInit();
            this.pnlEdicion.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numHorasRespuesta)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numHorasResolucion)).BeginInit();
            this.SuspendLayout();
            // 
            // pnlTopHeader
            // 
            this.pnlTopHeader.Controls.Add(this.lblTituloPantalla);
            this.pnlTopHeader.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlTopHeader.Location = new System.Drawing.Point(0, 0);
            this.pnlTopHeader.Name = "pnlTopHeader";
            this.pnlTopHeader.Size = new System.Drawing.Size(840, 50);
            this.pnlTopHeader.TabIndex = 0;
            // 
            // lblTituloPantalla
            // 
            this.lblTituloPantalla.AutoSize = true;
            this.lblTituloPantalla.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point);
            this.lblTituloPantalla.Location = new System.Drawing.Point(16, 14);
            this.lblTituloPantalla.Name = "lblTituloPantalla";
            this.lblTituloPantalla.Size = new System.Drawing.Size(431, 21);
            this.lblTituloPantalla.TabIndex = 0;
            this.lblTituloPantalla.Text = "Configuración de SLA y Tiempos de Respuesta de Tickets";
            // 
            // pnlContenedorPrincipal
            // 
            this.pnlContenedorPrincipal.Controls.Add(this.dgvSLA);
            this.pnlContenedorPrincipal.Controls.Add(this.pnlEdicion);
            this.pnlContenedorPrincipal.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlContenedorPrincipal.Location = new System.Drawing.Point(0, 50);
            this.pnlContenedorPrincipal.Name = "pnlContenedorPrincipal";
            this.pnlContenedorPrincipal.Padding = new System.Windows.Forms.Padding(16);
            this.pnlContenedorPrincipal.Size = new System.Drawing.Size(840, 430);
            this.pnlContenedorPrincipal.TabIndex = 1;
            // 
            // dgvSLA
            // 
            this.dgvSLA.AllowUserToAddRows = false;
            this.dgvSLA.AllowUserToDeleteRows = false;
            this.dgvSLA.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dgvSLA.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvSLA.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvSLA.Location = new System.Drawing.Point(16, 16);
            this.dgvSLA.MultiSelect = false;
            this.dgvSLA.Name = "dgvSLA";
            this.dgvSLA.ReadOnly = true;
            this.dgvSLA.RowHeadersVisible = false;
            this.dgvSLA.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvSLA.Size = new System.Drawing.Size(808, 260);
            this.dgvSLA.TabIndex = 0;
            this.dgvSLA.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvSLA_CellClick);
            this.dgvSLA.SelectionChanged += new System.EventHandler(this.dgvSLA_SelectionChanged);
            // 
            // pnlEdicion
            // 
            this.pnlEdicion.Controls.Add(this.lblPrioridad);
            this.pnlEdicion.Controls.Add(this.cmbPrioridadSLA);
            this.pnlEdicion.Controls.Add(this.btnGestionarPrioridades);
            this.pnlEdicion.Controls.Add(this.lblHorasRespuesta);
            this.pnlEdicion.Controls.Add(this.numHorasRespuesta);
            this.pnlEdicion.Controls.Add(this.lblHorasResolucion);
            this.pnlEdicion.Controls.Add(this.numHorasResolucion);
            this.pnlEdicion.Controls.Add(this.chkActivoSLA);
            this.pnlEdicion.Controls.Add(this.btnNuevoSLA);
            this.pnlEdicion.Controls.Add(this.btnGuardarSLA);
            this.pnlEdicion.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlEdicion.Location = new System.Drawing.Point(16, 276);
            this.pnlEdicion.Name = "pnlEdicion";
            this.pnlEdicion.Size = new System.Drawing.Size(808, 138);
            this.pnlEdicion.TabIndex = 1;
            // 
            // lblPrioridad
            // 
            this.lblPrioridad.AutoSize = true;
            this.lblPrioridad.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point);
            this.lblPrioridad.Location = new System.Drawing.Point(16, 14);
            this.lblPrioridad.Name = "lblPrioridad";
            this.lblPrioridad.Size = new System.Drawing.Size(117, 15);
            this.lblPrioridad.TabIndex = 0;
            this.lblPrioridad.Text = "Prioridad (Nombre):";
            // 
            // cmbPrioridadSLA
            // 
            this.cmbPrioridadSLA.AnadirItensSeleccione = false;
            this.cmbPrioridadSLA.CampoData = "Prioridad_Id";
            this.cmbPrioridadSLA.DisplayMember = "Nombre";
            this.cmbPrioridadSLA.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbPrioridadSLA.EsTablaSistema = false;
            this.cmbPrioridadSLA.FormattingEnabled = true;
            this.cmbPrioridadSLA.Location = new System.Drawing.Point(16, 32);
            this.cmbPrioridadSLA.Name = "cmbPrioridadSLA";
            this.cmbPrioridadSLA.NombreTabla = "";
            this.cmbPrioridadSLA.OrdenAlfabetico = false;
            this.cmbPrioridadSLA.Size = new System.Drawing.Size(185, 23);
            this.cmbPrioridadSLA.TabIndex = 1;
            this.cmbPrioridadSLA.TablaOVistaConsulta = "TCASOS_PRIORIDAD";
            this.cmbPrioridadSLA.ValueMember = "Prioridad_Id";
            // 
            // btnGestionarPrioridades
            // 
            this.btnGestionarPrioridades.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnGestionarPrioridades.BorderColor = System.Drawing.Color.Transparent;
            this.btnGestionarPrioridades.BorderRadius = 4;
            this.btnGestionarPrioridades.BorderSize = 0;
            this.btnGestionarPrioridades.EstiloBoton = DralaZo.Enums.VelreFenButtonStyle.Normal;
            this.btnGestionarPrioridades.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnGestionarPrioridades.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold);
            this.btnGestionarPrioridades.Location = new System.Drawing.Point(205, 31);
            this.btnGestionarPrioridades.Name = "btnGestionarPrioridades";
            this.btnGestionarPrioridades.Size = new System.Drawing.Size(36, 26);
            this.btnGestionarPrioridades.TabIndex = 2;
            this.btnGestionarPrioridades.Text = "...";
            this.btnGestionarPrioridades.UseVisualStyleBackColor = false;
            this.btnGestionarPrioridades.Click += new System.EventHandler(this.btnGestionarPrioridades_Click);
            // 
            // lblHorasRespuesta
            // 
            this.lblHorasRespuesta.AutoSize = true;
            this.lblHorasRespuesta.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point);
            this.lblHorasRespuesta.Location = new System.Drawing.Point(255, 14);
            this.lblHorasRespuesta.Name = "lblHorasRespuesta";
            this.lblHorasRespuesta.Size = new System.Drawing.Size(126, 15);
            this.lblHorasRespuesta.TabIndex = 3;
            this.lblHorasRespuesta.Text = "Horas Respuesta (1a):";
            // 
            // numHorasRespuesta
            // 
            this.numHorasRespuesta.Location = new System.Drawing.Point(255, 32);
            this.numHorasRespuesta.Maximum = new decimal(new int[] {1000, 0, 0, 0});
            this.numHorasRespuesta.Minimum = new decimal(new int[] {1, 0, 0, 0});
            this.numHorasRespuesta.Name = "numHorasRespuesta";
            this.numHorasRespuesta.Size = new System.Drawing.Size(130, 23);
            this.numHorasRespuesta.TabIndex = 4;
            this.numHorasRespuesta.Value = new decimal(new int[] {8, 0, 0, 0});
            // 
            // lblHorasResolucion
            // 
            this.lblHorasResolucion.AutoSize = true;
            this.lblHorasResolucion.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point);
            this.lblHorasResolucion.Location = new System.Drawing.Point(405, 14);
            this.lblHorasResolucion.Name = "lblHorasResolucion";
            this.lblHorasResolucion.Size = new System.Drawing.Size(132, 15);
            this.lblHorasResolucion.TabIndex = 5;
            this.lblHorasResolucion.Text = "Horas Resolución Max:";
            // 
            // numHorasResolucion
            // 
            this.numHorasResolucion.Location = new System.Drawing.Point(405, 32);
            this.numHorasResolucion.Maximum = new decimal(new int[] {2000, 0, 0, 0});
            this.numHorasResolucion.Minimum = new decimal(new int[] {1, 0, 0, 0});
            this.numHorasResolucion.Name = "numHorasResolucion";
            this.numHorasResolucion.Size = new System.Drawing.Size(130, 23);
            this.numHorasResolucion.TabIndex = 6;
            this.numHorasResolucion.Value = new decimal(new int[] {24, 0, 0, 0});
            // 
            // chkActivoSLA
            // 
            this.chkActivoSLA.AutoSize = true;
            this.chkActivoSLA.Checked = true;
            this.chkActivoSLA.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkActivoSLA.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point);
            this.chkActivoSLA.Location = new System.Drawing.Point(555, 34);
            this.chkActivoSLA.Name = "chkActivoSLA";
            this.chkActivoSLA.Size = new System.Drawing.Size(120, 19);
            this.chkActivoSLA.TabIndex = 7;
            this.chkActivoSLA.Text = "Activo";
            this.chkActivoSLA.UseVisualStyleBackColor = true;
            // 
            // btnNuevoSLA
            // 
            this.btnNuevoSLA.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnNuevoSLA.BorderColor = System.Drawing.Color.Transparent;
            this.btnNuevoSLA.BorderRadius = 4;
            this.btnNuevoSLA.BorderSize = 0;
            this.btnNuevoSLA.EstiloBoton = DralaZo.Enums.VelreFenButtonStyle.Primary;
            this.btnNuevoSLA.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnNuevoSLA.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold);
            this.btnNuevoSLA.IconAlignment = DralaZo.Controles.ButtonIconAlignment.Left;
            this.btnNuevoSLA.IconChar = "ri-add-line";
            this.btnNuevoSLA.IconColor = System.Drawing.Color.White;
            this.btnNuevoSLA.IconSize = 16;
            this.btnNuevoSLA.Location = new System.Drawing.Point(16, 75);
            this.btnNuevoSLA.Name = "btnNuevoSLA";
            this.btnNuevoSLA.Size = new System.Drawing.Size(130, 34);
            this.btnNuevoSLA.TabIndex = 8;
            this.btnNuevoSLA.Text = "Nuevo SLA";
            this.btnNuevoSLA.TipoBoton = DralaZo.Enums.TbTipoBoton.Nuevo;
            this.btnNuevoSLA.UseVisualStyleBackColor = false;
            this.btnNuevoSLA.Click += new System.EventHandler(this.btnNuevoSLA_Click);
            // 
            // btnGuardarSLA
            // 
            this.btnGuardarSLA.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnGuardarSLA.BorderColor = System.Drawing.Color.Transparent;
            this.btnGuardarSLA.BorderRadius = 4;
            this.btnGuardarSLA.BorderSize = 0;
            this.btnGuardarSLA.EstiloBoton = DralaZo.Enums.VelreFenButtonStyle.Success;
            this.btnGuardarSLA.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnGuardarSLA.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold);
            this.btnGuardarSLA.IconAlignment = DralaZo.Controles.ButtonIconAlignment.Left;
            this.btnGuardarSLA.IconChar = "ri-save-line";
            this.btnGuardarSLA.IconColor = System.Drawing.Color.White;
            this.btnGuardarSLA.IconSize = 16;
            this.btnGuardarSLA.Location = new System.Drawing.Point(156, 75);
            this.btnGuardarSLA.Name = "btnGuardarSLA";
            this.btnGuardarSLA.Size = new System.Drawing.Size(140, 34);
            this.btnGuardarSLA.TabIndex = 9;
            this.btnGuardarSLA.Text = "Guardar SLA";
            this.btnGuardarSLA.TipoBoton = DralaZo.Enums.TbTipoBoton.Actualizar;
            this.btnGuardarSLA.UseVisualStyleBackColor = false;
            this.btnGuardarSLA.Visible = true;
            this.btnGuardarSLA.Click += new System.EventHandler(this.btnGuardarSLA_Click);
            // 
            // FormMantenimientoSLA
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 17F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Font = new System.Drawing.Font("Segoe UI", 9.75F);
            this.BackColor = System.Drawing.Color.FromArgb(240, 243, 248);
            this.ClientSize = new System.Drawing.Size(840, 480);
            this.Controls.Add(this.pnlContenedorPrincipal);
            this.Controls.Add(this.pnlTopHeader);
            this.Name = "FormMantenimientoSLA";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Parametrización de SLA y Tiempos por Prioridad";
            this.Load += new System.EventHandler(this.FormMantenimientoSLA_Load);
            this.pnlTopHeader.ResumeLayout(false);
            this.pnlTopHeader.PerformLayout();
            this.pnlContenedorPrincipal.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvSLA)).EndInit();
            this.pnlEdicion.ResumeLayout(false);
            this.pnlEdicion.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numHorasRespuesta)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numHorasResolucion)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
