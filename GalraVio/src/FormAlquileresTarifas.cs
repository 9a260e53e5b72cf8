/*
 * Defines a rental-rate list screen. InitializeComponent builds a read-only grid, sets the table,
 * key, sort order, detail form name and a row limit of 300, and attaches the Load handler. When
 * the form loads, that handler writes the same settings again and adds a company filter built from
 * EmpresaId. ApplyThemeStyles restyles the grid after the base theme runs.
 */
using System;
using DralaZo.Forms;
using DralaZo.Utilidades;
using VelreFenDAL;
using System.ComponentModel;

namespace GalraVio
{
    /// <summary>
    /// List screen for rental price rules; the base form handles querying and opening the detail
    /// form, and this class only supplies table, key, order, filter and grid columns.
    /// </summary>
    public class FormAlquileresTarifas : FormPlantillaIndex
    {
        public FormAlquileresTarifas()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The company filter can only be set here, because EmpresaId is read at load time; for
        /// EmpresaId 5 the filter reads "Empresa_Id = 5".
        /// </summary>
        private void FormAlquileresTarifas_Load(object? sender, EventArgs e)
        {
            try
            {
                DataGridConsulta = dgvData;
                TablaOVista = "TALQUILERES_TARIFAS";
                NombreCampoID = "Tarifa_Id";
                // Descending on the key puts the newest rules first.
                ClausulaOrderBY = "Tarifa_Id Desc";
                // The detail form is named by full type name in a string, so renaming that class
                // breaks opening records without a compile error.
                FormularioRegistro = "GalraVio.FormAlquileresTarifasR";

                // Filtrar por empresa
                FiltroEstatico = $"Empresa_Id = {EmpresaId}";
            }
            catch (Exception ex)
            {
                // Load failures are shown to the user instead of thrown, so the list stays open,
                // possibly without its settings.
                objUtil.MostrarMensajeError("Error al cargar tarifas: " + ex.Message, "¡Error Inesperado!", "¡Error!", "FormAlquileresTarifas_Load", 28);
            }
        }

        /// <summary>
        /// Each column binds through DataPropertyName, so these names must match the query's column
        /// names. Unico is bound but hidden. The four money columns share one right-aligned "N2"
        /// style, so 1500 displays as 1,500.00 under an English culture.
        /// </summary>
        private void InitializeComponent()
        {
            dgvData = new System.Windows.Forms.DataGridView();
            Unico = new System.Windows.Forms.DataGridViewTextBoxColumn();
            Tarifa_Id = new System.Windows.Forms.DataGridViewTextBoxColumn();
            Producto_Id = new System.Windows.Forms.DataGridViewTextBoxColumn();
            Tipo_Periodo = new System.Windows.Forms.DataGridViewTextBoxColumn();
            Precio = new System.Windows.Forms.DataGridViewTextBoxColumn();
            Deposito_Requerido = new System.Windows.Forms.DataGridViewTextBoxColumn();
            Penalidad_Por_Dia_Retraso = new System.Windows.Forms.DataGridViewTextBoxColumn();
            Penalidad_Por_Hora_Retraso = new System.Windows.Forms.DataGridViewTextBoxColumn();
            EsActivo = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            ((System.ComponentModel.ISupportInitialize)dgvData).BeginInit();
            SuspendLayout();
            // 
            // dgvData
            // 
            dgvData.AllowUserToAddRows = false;
            dgvData.AllowUserToDeleteRows = false;
            dgvData.AllowUserToOrderColumns = true;
            dgvData.BorderStyle = System.Windows.Forms.BorderStyle.None;
            dgvData.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            dgvData.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] { Unico, Tarifa_Id, Producto_Id, Tipo_Periodo, Precio, Deposito_Requerido, Penalidad_Por_Dia_Retraso, Penalidad_Por_Hora_Retraso, EsActivo });
            dgvData.Dock = System.Windows.Forms.DockStyle.Fill;
            dgvData.Location = new System.Drawing.Point(0, 0);
            dgvData.Name = "dgvData";
            dgvData.ReadOnly = true;
            dgvData.RowHeadersWidth = 36;
            dgvData.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            dgvData.Size = new System.Drawing.Size(950, 550);
            dgvData.TabIndex = 47;
            // 
            // Unico
            // 
            Unico.DataPropertyName = "Unico";
            Unico.HeaderText = "Unico";
            Unico.Name = "Unico";
            Unico.ReadOnly = true;
            Unico.Visible = false;
            // 
            // Tarifa_Id
            // 
            Tarifa_Id.DataPropertyName = "Tarifa_Id";
            Tarifa_Id.HeaderText = "ID";
            Tarifa_Id.Name = "Tarifa_Id";
            Tarifa_Id.ReadOnly = true;
            Tarifa_Id.Width = 65;
            // 
            // Producto_Id
            // 
            Producto_Id.DataPropertyName = "Producto_Id";
            Producto_Id.HeaderText = "Prod ID";
            Producto_Id.Name = "Producto_Id";
            Producto_Id.ReadOnly = true;
            Producto_Id.Width = 75;
            // 
            // Tipo_Periodo
            // 
            Tipo_Periodo.DataPropertyName = "Tipo_Periodo";
            Tipo_Periodo.HeaderText = "Período";
            Tipo_Periodo.Name = "Tipo_Periodo";
            Tipo_Periodo.ReadOnly = true;
            Tipo_Periodo.Width = 100;
            // 
            // Precio
            // 
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle1.Format = "N2";
            Precio.DataPropertyName = "Precio";
            Precio.DefaultCellStyle = dataGridViewCellStyle1;
            Precio.HeaderText = "Precio Alquiler (RD$)";
            Precio.Name = "Precio";
            Precio.ReadOnly = true;
            Precio.Width = 150;
            // 
            // Deposito_Requerido
            // 
            Deposito_Requerido.DataPropertyName = "Deposito_Requerido";
            Deposito_Requerido.DefaultCellStyle = dataGridViewCellStyle1;
            Deposito_Requerido.HeaderText = "Depósito Req. (RD$)";
            Deposito_Requerido.Name = "Deposito_Requerido";
            Deposito_Requerido.ReadOnly = true;
            Deposito_Requerido.Width = 150;
            // 
            // Penalidad_Por_Dia_Retraso
            // 
            Penalidad_Por_Dia_Retraso.DataPropertyName = "Penalidad_Por_Dia_Retraso";
            Penalidad_Por_Dia_Retraso.DefaultCellStyle = dataGridViewCellStyle1;
            Penalidad_Por_Dia_Retraso.HeaderText = "Mora / Día (RD$)";
            Penalidad_Por_Dia_Retraso.Name = "Penalidad_Por_Dia_Retraso";
            Penalidad_Por_Dia_Retraso.ReadOnly = true;
            Penalidad_Por_Dia_Retraso.Width = 130;
            // 
            // Penalidad_Por_Hora_Retraso
            // 
            Penalidad_Por_Hora_Retraso.DataPropertyName = "Penalidad_Por_Hora_Retraso";
            Penalidad_Por_Hora_Retraso.DefaultCellStyle = dataGridViewCellStyle1;
            Penalidad_Por_Hora_Retraso.HeaderText = "Mora / Hora (RD$)";
            Penalidad_Por_Hora_Retraso.Name = "Penalidad_Por_Hora_Retraso";
            Penalidad_Por_Hora_Retraso.ReadOnly = true;
            Penalidad_Por_Hora_Retraso.Width = 130;
            // 
            // EsActivo
            // 
            EsActivo.DataPropertyName = "EsActivo";
            EsActivo.HeaderText = "Activo";
            EsActivo.Name = "EsActivo";
            EsActivo.ReadOnly = true;
            EsActivo.Width = 60;
            // 
            // FormAlquileresTarifas
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(7F, 17F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            ClausulaOrderBY = "Tarifa_Id Desc";
            this.Font = new System.Drawing.Font("Segoe UI", 9.75F);
            this.BackColor = System.Drawing.Color.FromArgb(240, 243, 248);
            ClientSize = new System.Drawing.Size(950, 550);
            Controls.Add(dgvData);
            DataGridConsulta = dgvData;
            FormularioRegistro = "GalraVio.FormAlquileresTarifasR";
            Limite = 300;
            Name = "FormAlquileresTarifas";
            NombreCampoID = "Tarifa_Id";
            TablaOVista = "TALQUILERES_TARIFAS";
            Text = "TARIFAS Y REGLAS DE PRECIOS DE ALQUILER";
            Load += FormAlquileresTarifas_Load;
            Controls.SetChildIndex(dgvData, 0);
            ((System.ComponentModel.ISupportInitialize)dgvData).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }

        /// <summary>
        /// Disposes the container only when it exists, then lets the base form dispose its
        /// controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        protected override void ApplyThemeStyles()
        {
            base.ApplyThemeStyles();
            // The null check skips styling when the grid has not been created.
            if (dgvData != null)
            {
                dgvData.ApplyStandardTheme();
                // Header and row heights are set after the standard theme so they override its
                // sizes.
                dgvData.ColumnHeadersHeight = 36;
                dgvData.RowTemplate.Height = 32;
            }
        }

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.DataGridView dgvData;
        private System.Windows.Forms.DataGridViewTextBoxColumn Unico;
        private System.Windows.Forms.DataGridViewTextBoxColumn Tarifa_Id;
        private System.Windows.Forms.DataGridViewTextBoxColumn Producto_Id;
        private System.Windows.Forms.DataGridViewTextBoxColumn Tipo_Periodo;
        private System.Windows.Forms.DataGridViewTextBoxColumn Precio;
        private System.Windows.Forms.DataGridViewTextBoxColumn Deposito_Requerido;
        private System.Windows.Forms.DataGridViewTextBoxColumn Penalidad_Por_Dia_Retraso;
        private System.Windows.Forms.DataGridViewTextBoxColumn Penalidad_Por_Hora_Retraso;
        private System.Windows.Forms.DataGridViewCheckBoxColumn EsActivo;
    }
}
