using System;
using DralaZo.Controles;
using DralaZo.Temas;

namespace GalraVio
{
    partial class FormAlquileresListR
    {
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Panel pnlKpis;
        private System.Windows.Forms.TableLayoutPanel tblKpis;
        private VelreFenCardKPI cardKpiActivos;
        private VelreFenCardKPI cardKpiEntregas;
        private VelreFenCardKPI cardKpiDevoluciones;
        private VelreFenCardKPI cardKpiAtrasados;
        private VelreFenCardKPI cardKpiIngresos;

        private System.Windows.Forms.FlowLayoutPanel pnlFiltrosEstado;
        private VelreFenButton btnFiltroTodos;
        private VelreFenButton btnFiltroActivos;
        private VelreFenButton btnFiltroEntregasHoy;
        private VelreFenButton btnFiltroDevolucionesHoy;
        private VelreFenButton btnFiltroAtrasados;
        private VelreFenButton btnFiltroReservas;
        private VelreFenButton btnCalendario;
        private VelreFenButton btnDashboard;

        private System.Windows.Forms.DataGridView dgvData;
        private System.Windows.Forms.DataGridViewTextBoxColumn Unico;
        private System.Windows.Forms.DataGridViewTextBoxColumn Alquiler_Id;
        private System.Windows.Forms.DataGridViewTextBoxColumn Numero;
        private System.Windows.Forms.DataGridViewTextBoxColumn Fecha_Inicio;
        private System.Windows.Forms.DataGridViewTextBoxColumn Fecha_Fin;
        private System.Windows.Forms.DataGridViewTextBoxColumn Nombre_Cliente;
        private System.Windows.Forms.DataGridViewTextBoxColumn CedulaRNC;
        private System.Windows.Forms.DataGridViewTextBoxColumn Telefonos;
        private System.Windows.Forms.DataGridViewTextBoxColumn Estado_Id;
        private System.Windows.Forms.DataGridViewTextBoxColumn Total;
        private System.Windows.Forms.DataGridViewTextBoxColumn Total_Deposito_Recibido;
        private System.Windows.Forms.DataGridViewTextBoxColumn Saldo_Pendiente;

        private System.Windows.Forms.ContextMenuStrip cmsOpcionesGrid;
        private System.Windows.Forms.ToolStripMenuItem tsmiAbrir;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripMenuItem tsmiEntrega;
        private System.Windows.Forms.ToolStripMenuItem tsmiDevolucion;
        private System.Windows.Forms.ToolStripMenuItem tsmiCobrar;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripMenuItem tsmiImprimirTicket;
        private System.Windows.Forms.ToolStripMenuItem tsmiVerContrato;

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
            components = new System.ComponentModel.Container();
            this.pnlKpis = new System.Windows.Forms.Panel();
            this.tblKpis = new System.Windows.Forms.TableLayoutPanel();
            this.cardKpiActivos = new VelreFenCardKPI();
            this.cardKpiEntregas = new VelreFenCardKPI();
            this.cardKpiDevoluciones = new VelreFenCardKPI();
            this.cardKpiAtrasados = new VelreFenCardKPI();
            this.cardKpiIngresos = new VelreFenCardKPI();

            this.pnlFiltrosEstado = new System.Windows.Forms.FlowLayoutPanel();
            this.btnFiltroTodos = new VelreFenButton();
            this.btnFiltroActivos = new VelreFenButton();
            this.btnFiltroEntregasHoy = new VelreFenButton();
            this.btnFiltroDevolucionesHoy = new VelreFenButton();
            this.btnFiltroAtrasados = new VelreFenButton();
            this.btnFiltroReservas = new VelreFenButton();
            this.btnCalendario = new VelreFenButton();
            this.btnDashboard = new VelreFenButton();

            this.dgvData = new System.Windows.Forms.DataGridView();
            this.Unico = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Alquiler_Id = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Numero = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Fecha_Inicio = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Fecha_Fin = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Nombre_Cliente = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.CedulaRNC = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Telefonos = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Estado_Id = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Total = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Total_Deposito_Recibido = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Saldo_Pendiente = new System.Windows.Forms.DataGridViewTextBoxColumn();

            this.cmsOpcionesGrid = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.tsmiAbrir = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.tsmiEntrega = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiDevolucion = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiCobrar = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.tsmiImprimirTicket = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiVerContrato = new System.Windows.Forms.ToolStripMenuItem();

            this.pnlKpis.SuspendLayout();
            this.tblKpis.SuspendLayout();
            this.pnlFiltrosEstado.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvData)).BeginInit();
            this.cmsOpcionesGrid.SuspendLayout();
            this.SuspendLayout();

            // ==========================================================
            // pnlKpis (TOP)
            // ==========================================================
            this.pnlKpis.Controls.Add(this.tblKpis);
            this.pnlKpis.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlKpis.Location = new System.Drawing.Point(0, 0);
            this.pnlKpis.Name = "pnlKpis";
            this.pnlKpis.Padding = new System.Windows.Forms.Padding(6, 4, 6, 4);
            this.pnlKpis.Size = new System.Drawing.Size(1200, 84);
            this.pnlKpis.TabIndex = 0;

            this.tblKpis.ColumnCount = 5;
            this.tblKpis.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 20F));
            this.tblKpis.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 20F));
            this.tblKpis.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 20F));
            this.tblKpis.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 20F));
            this.tblKpis.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 20F));
            this.tblKpis.Controls.Add(this.cardKpiActivos, 0, 0);
            this.tblKpis.Controls.Add(this.cardKpiEntregas, 1, 0);
            this.tblKpis.Controls.Add(this.cardKpiDevoluciones, 2, 0);
            this.tblKpis.Controls.Add(this.cardKpiAtrasados, 3, 0);
            this.tblKpis.Controls.Add(this.cardKpiIngresos, 4, 0);
            this.tblKpis.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tblKpis.Location = new System.Drawing.Point(6, 4);
            this.tblKpis.Name = "tblKpis";
            this.tblKpis.RowCount = 1;
            this.tblKpis.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tblKpis.Size = new System.Drawing.Size(1188, 76);
            this.tblKpis.TabIndex = 0;

            this.cardKpiActivos.BorderRadius = 8;
            this.cardKpiActivos.Dock = System.Windows.Forms.DockStyle.Fill;
            this.cardKpiActivos.IconChar = "ri-key-line";
            this.cardKpiActivos.Location = new System.Drawing.Point(3, 3);
            this.cardKpiActivos.Margin = new System.Windows.Forms.Padding(3);
            this.cardKpiActivos.Name = "cardKpiActivos";
            this.cardKpiActivos.Size = new System.Drawing.Size(231, 70);
            this.cardKpiActivos.TabIndex = 0;
            this.cardKpiActivos.Title = "ALQUILERES ACTIVOS";
            this.cardKpiActivos.Value = "0";

            this.cardKpiEntregas.BorderRadius = 8;
            this.cardKpiEntregas.Dock = System.Windows.Forms.DockStyle.Fill;
            this.cardKpiEntregas.IconChar = "ri-truck-line";
            this.cardKpiEntregas.Location = new System.Drawing.Point(240, 3);
            this.cardKpiEntregas.Margin = new System.Windows.Forms.Padding(3);
            this.cardKpiEntregas.Name = "cardKpiEntregas";
            this.cardKpiEntregas.Size = new System.Drawing.Size(231, 70);
            this.cardKpiEntregas.TabIndex = 1;
            this.cardKpiEntregas.Title = "ENTREGAS HOY";
            this.cardKpiEntregas.Value = "0";

            this.cardKpiDevoluciones.BorderRadius = 8;
            this.cardKpiDevoluciones.Dock = System.Windows.Forms.DockStyle.Fill;
            this.cardKpiDevoluciones.IconChar = "ri-inbox-archive-line";
            this.cardKpiDevoluciones.Location = new System.Drawing.Point(477, 3);
            this.cardKpiDevoluciones.Margin = new System.Windows.Forms.Padding(3);
            this.cardKpiDevoluciones.Name = "cardKpiDevoluciones";
            this.cardKpiDevoluciones.Size = new System.Drawing.Size(231, 70);
            this.cardKpiDevoluciones.TabIndex = 2;
            this.cardKpiDevoluciones.Title = "DEVOLUCIONES HOY";
            this.cardKpiDevoluciones.Value = "0";

            this.cardKpiAtrasados.BorderRadius = 8;
            this.cardKpiAtrasados.Dock = System.Windows.Forms.DockStyle.Fill;
            this.cardKpiAtrasados.IconChar = "ri-alarm-warning-line";
            this.cardKpiAtrasados.Location = new System.Drawing.Point(714, 3);
            this.cardKpiAtrasados.Margin = new System.Windows.Forms.Padding(3);
            this.cardKpiAtrasados.Name = "cardKpiAtrasados";
            this.cardKpiAtrasados.Size = new System.Drawing.Size(231, 70);
            this.cardKpiAtrasados.TabIndex = 3;
            this.cardKpiAtrasados.Title = "ATRASADOS / MORA";
            this.cardKpiAtrasados.Value = "0";

            this.cardKpiIngresos.BorderRadius = 8;
            this.cardKpiIngresos.Dock = System.Windows.Forms.DockStyle.Fill;
            this.cardKpiIngresos.IconChar = "ri-money-dollar-circle-line";
            this.cardKpiIngresos.Location = new System.Drawing.Point(951, 3);
            this.cardKpiIngresos.Margin = new System.Windows.Forms.Padding(3);
            this.cardKpiIngresos.Name = "cardKpiIngresos";
            this.cardKpiIngresos.Size = new System.Drawing.Size(234, 70);
            this.cardKpiIngresos.TabIndex = 4;
            this.cardKpiIngresos.Title = "INGRESOS DEL MES";
            this.cardKpiIngresos.Value = "RD$ 0.00";

            // ==========================================================
            // pnlFiltrosEstado
            // ==========================================================
            this.pnlFiltrosEstado.Controls.Add(this.btnFiltroTodos);
            this.pnlFiltrosEstado.Controls.Add(this.btnFiltroActivos);
            this.pnlFiltrosEstado.Controls.Add(this.btnFiltroEntregasHoy);
            this.pnlFiltrosEstado.Controls.Add(this.btnFiltroDevolucionesHoy);
            this.pnlFiltrosEstado.Controls.Add(this.btnFiltroAtrasados);
            this.pnlFiltrosEstado.Controls.Add(this.btnFiltroReservas);
            this.pnlFiltrosEstado.Controls.Add(this.btnCalendario);
            this.pnlFiltrosEstado.Controls.Add(this.btnDashboard);
            this.pnlFiltrosEstado.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlFiltrosEstado.Location = new System.Drawing.Point(0, 84);
            this.pnlFiltrosEstado.Name = "pnlFiltrosEstado";
            this.pnlFiltrosEstado.Padding = new System.Windows.Forms.Padding(8, 4, 8, 4);
            this.pnlFiltrosEstado.Size = new System.Drawing.Size(1200, 46);
            this.pnlFiltrosEstado.TabIndex = 1;

            this.btnFiltroTodos.EnableRipple = true;
            this.btnFiltroTodos.EstiloBoton = DralaZo.Enums.VelreFenButtonStyle.Primary;
            this.btnFiltroTodos.IconChar = "ri-folder-line";
            this.btnFiltroTodos.IconSize = 16;
            this.btnFiltroTodos.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.btnFiltroTodos.Name = "btnFiltroTodos";
            this.btnFiltroTodos.Size = new System.Drawing.Size(110, 34);
            this.btnFiltroTodos.TabIndex = 0;
            this.btnFiltroTodos.Text = "Todos";

            this.btnFiltroActivos.EnableRipple = true;
            this.btnFiltroActivos.EstiloBoton = DralaZo.Enums.VelreFenButtonStyle.Ghost;
            this.btnFiltroActivos.IconChar = "ri-key-line";
            this.btnFiltroActivos.IconSize = 16;
            this.btnFiltroActivos.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.btnFiltroActivos.Name = "btnFiltroActivos";
            this.btnFiltroActivos.Size = new System.Drawing.Size(125, 34);
            this.btnFiltroActivos.TabIndex = 1;
            this.btnFiltroActivos.Text = "En Alquiler";

            this.btnFiltroEntregasHoy.EnableRipple = true;
            this.btnFiltroEntregasHoy.EstiloBoton = DralaZo.Enums.VelreFenButtonStyle.Ghost;
            this.btnFiltroEntregasHoy.IconChar = "ri-truck-line";
            this.btnFiltroEntregasHoy.IconSize = 16;
            this.btnFiltroEntregasHoy.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.btnFiltroEntregasHoy.Name = "btnFiltroEntregasHoy";
            this.btnFiltroEntregasHoy.Size = new System.Drawing.Size(135, 34);
            this.btnFiltroEntregasHoy.TabIndex = 2;
            this.btnFiltroEntregasHoy.Text = "Entregas Hoy";

            this.btnFiltroDevolucionesHoy.EnableRipple = true;
            this.btnFiltroDevolucionesHoy.EstiloBoton = DralaZo.Enums.VelreFenButtonStyle.Ghost;
            this.btnFiltroDevolucionesHoy.IconChar = "ri-inbox-archive-line";
            this.btnFiltroDevolucionesHoy.IconSize = 16;
            this.btnFiltroDevolucionesHoy.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.btnFiltroDevolucionesHoy.Name = "btnFiltroDevolucionesHoy";
            this.btnFiltroDevolucionesHoy.Size = new System.Drawing.Size(145, 34);
            this.btnFiltroDevolucionesHoy.TabIndex = 3;
            this.btnFiltroDevolucionesHoy.Text = "Devoluciones Hoy";

            this.btnFiltroAtrasados.EnableRipple = true;
            this.btnFiltroAtrasados.EstiloBoton = DralaZo.Enums.VelreFenButtonStyle.Ghost;
            this.btnFiltroAtrasados.IconChar = "ri-alarm-warning-line";
            this.btnFiltroAtrasados.IconSize = 16;
            this.btnFiltroAtrasados.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.btnFiltroAtrasados.Name = "btnFiltroAtrasados";
            this.btnFiltroAtrasados.Size = new System.Drawing.Size(120, 34);
            this.btnFiltroAtrasados.TabIndex = 4;
            this.btnFiltroAtrasados.Text = "Atrasados";

            this.btnFiltroReservas.EnableRipple = true;
            this.btnFiltroReservas.EstiloBoton = DralaZo.Enums.VelreFenButtonStyle.Ghost;
            this.btnFiltroReservas.IconChar = "ri-calendar-check-line";
            this.btnFiltroReservas.IconSize = 16;
            this.btnFiltroReservas.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.btnFiltroReservas.Name = "btnFiltroReservas";
            this.btnFiltroReservas.Size = new System.Drawing.Size(125, 34);
            this.btnFiltroReservas.TabIndex = 5;
            this.btnFiltroReservas.Text = "Reservados";

            this.btnCalendario.EnableRipple = true;
            this.btnCalendario.EstiloBoton = DralaZo.Enums.VelreFenButtonStyle.Ghost;
            this.btnCalendario.IconChar = "ri-calendar-2-line";
            this.btnCalendario.IconSize = 16;
            this.btnCalendario.Margin = new System.Windows.Forms.Padding(12, 2, 3, 2);
            this.btnCalendario.Name = "btnCalendario";
            this.btnCalendario.Size = new System.Drawing.Size(130, 34);
            this.btnCalendario.TabIndex = 6;
            this.btnCalendario.Text = "Calendario";

            this.btnDashboard.EnableRipple = true;
            this.btnDashboard.EstiloBoton = DralaZo.Enums.VelreFenButtonStyle.Primary;
            this.btnDashboard.IconChar = "ri-pie-chart-line";
            this.btnDashboard.IconSize = 16;
            this.btnDashboard.Margin = new System.Windows.Forms.Padding(4, 2, 3, 2);
            this.btnDashboard.Name = "btnDashboard";
            this.btnDashboard.Size = new System.Drawing.Size(125, 34);
            this.btnDashboard.TabIndex = 7;
            this.btnDashboard.Text = "Dashboard";

            // ==========================================================
            // dgvData (Principal Grid Área)
            // ==========================================================
            this.dgvData.AllowUserToAddRows = false;
            this.dgvData.AllowUserToDeleteRows = false;
            this.dgvData.AllowUserToOrderColumns = true;
            this.dgvData.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.dgvData.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvData.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
                this.Unico, this.Alquiler_Id, this.Numero, this.Fecha_Inicio, this.Fecha_Fin, this.Nombre_Cliente,
                this.CedulaRNC, this.Telefonos, this.Estado_Id, this.Total, this.Total_Deposito_Recibido, this.Saldo_Pendiente});
            this.dgvData.ContextMenuStrip = this.cmsOpcionesGrid;
            this.dgvData.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvData.Location = new System.Drawing.Point(0, 130);
            this.dgvData.Name = "dgvData";
            this.dgvData.ReadOnly = true;
            this.dgvData.RowHeadersWidth = 36;
            this.dgvData.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvData.Size = new System.Drawing.Size(1200, 520);
            this.dgvData.TabIndex = 47;

            this.Unico.DataPropertyName = "Unico";
            this.Unico.HeaderText = "Unico";
            this.Unico.Name = "Unico";
            this.Unico.ReadOnly = true;
            this.Unico.Visible = false;

            this.Alquiler_Id.DataPropertyName = "Alquiler_Id";
            this.Alquiler_Id.HeaderText = "ID";
            this.Alquiler_Id.Name = "Alquiler_Id";
            this.Alquiler_Id.ReadOnly = true;
            this.Alquiler_Id.Width = 60;

            this.Numero.DataPropertyName = "Numero";
            this.Numero.HeaderText = "No. Expediente";
            this.Numero.Name = "Numero";
            this.Numero.ReadOnly = true;
            this.Numero.Width = 120;

            this.Fecha_Inicio.DataPropertyName = "Fecha_Inicio";
            this.Fecha_Inicio.HeaderText = "Fecha Salida";
            this.Fecha_Inicio.Name = "Fecha_Inicio";
            this.Fecha_Inicio.ReadOnly = true;
            this.Fecha_Inicio.Width = 125;

            this.Fecha_Fin.DataPropertyName = "Fecha_Fin";
            this.Fecha_Fin.HeaderText = "Fecha Límite";
            this.Fecha_Fin.Name = "Fecha_Fin";
            this.Fecha_Fin.ReadOnly = true;
            this.Fecha_Fin.Width = 125;

            this.Nombre_Cliente.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.Nombre_Cliente.DataPropertyName = "Nombre_Cliente";
            this.Nombre_Cliente.HeaderText = "Cliente / Arrendatario";
            this.Nombre_Cliente.MinimumWidth = 180;
            this.Nombre_Cliente.Name = "Nombre_Cliente";
            this.Nombre_Cliente.ReadOnly = true;

            this.CedulaRNC.DataPropertyName = "CedulaRNC";
            this.CedulaRNC.HeaderText = "Cédula / RNC";
            this.CedulaRNC.Name = "CedulaRNC";
            this.CedulaRNC.ReadOnly = true;
            this.CedulaRNC.Width = 110;

            this.Telefonos.DataPropertyName = "Telefonos";
            this.Telefonos.HeaderText = "Teléfono";
            this.Telefonos.Name = "Telefonos";
            this.Telefonos.ReadOnly = true;
            this.Telefonos.Width = 100;

            this.Estado_Id.DataPropertyName = "Estado_Id";
            this.Estado_Id.HeaderText = "Estado";
            this.Estado_Id.Name = "Estado_Id";
            this.Estado_Id.ReadOnly = true;
            this.Estado_Id.Width = 120;

            var dgvNumericStyle = new System.Windows.Forms.DataGridViewCellStyle { Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight, Format = "N2" };

            this.Total.DataPropertyName = "Total";
            this.Total.DefaultCellStyle = dgvNumericStyle;
            this.Total.HeaderText = "Total (RD$)";
            this.Total.Name = "Total";
            this.Total.ReadOnly = true;
            this.Total.Width = 100;

            this.Total_Deposito_Recibido.DataPropertyName = "Total_Deposito_Recibido";
            this.Total_Deposito_Recibido.DefaultCellStyle = dgvNumericStyle;
            this.Total_Deposito_Recibido.HeaderText = "Depósito (RD$)";
            this.Total_Deposito_Recibido.Name = "Total_Deposito_Recibido";
            this.Total_Deposito_Recibido.ReadOnly = true;
            this.Total_Deposito_Recibido.Width = 105;

            this.Saldo_Pendiente.DataPropertyName = "Saldo_Pendiente";
            this.Saldo_Pendiente.DefaultCellStyle = dgvNumericStyle;
            this.Saldo_Pendiente.HeaderText = "Saldo (RD$)";
            this.Saldo_Pendiente.Name = "Saldo_Pendiente";
            this.Saldo_Pendiente.ReadOnly = true;
            this.Saldo_Pendiente.Width = 100;

            // ==========================================================
            // cmsOpcionesGrid
            // ==========================================================
            this.cmsOpcionesGrid.ImageScalingSize = new System.Drawing.Size(20, 20);
            this.cmsOpcionesGrid.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmiAbrir,
            this.toolStripSeparator1,
            this.tsmiEntrega,
            this.tsmiDevolucion,
            this.tsmiCobrar,
            this.toolStripSeparator2,
            this.tsmiImprimirTicket,
            this.tsmiVerContrato});
            this.cmsOpcionesGrid.Name = "cmsOpcionesGrid";
            this.cmsOpcionesGrid.Size = new System.Drawing.Size(260, 160);

            this.tsmiAbrir.Name = "tsmiAbrir";
            this.tsmiAbrir.Size = new System.Drawing.Size(259, 24);
            this.tsmiAbrir.Text = "Abrir Expediente (Enter)";

            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(256, 6);

            this.tsmiEntrega.Name = "tsmiEntrega";
            this.tsmiEntrega.Size = new System.Drawing.Size(259, 24);
            this.tsmiEntrega.Text = "Registrar Entrega de Bienes";

            this.tsmiDevolucion.Name = "tsmiDevolucion";
            this.tsmiDevolucion.Size = new System.Drawing.Size(259, 24);
            this.tsmiDevolucion.Text = "Registrar Devolución e Inspección";

            this.tsmiCobrar.Name = "tsmiCobrar";
            this.tsmiCobrar.Size = new System.Drawing.Size(259, 24);
            this.tsmiCobrar.Text = "Cobrar / Facturar Alquiler";

            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(256, 6);

            this.tsmiImprimirTicket.Name = "tsmiImprimirTicket";
            this.tsmiImprimirTicket.Size = new System.Drawing.Size(259, 24);
            this.tsmiImprimirTicket.Text = "Imprimir Ticket (Ctrl+P)";

            this.tsmiVerContrato.Name = "tsmiVerContrato";
            this.tsmiVerContrato.Size = new System.Drawing.Size(259, 24);
            this.tsmiVerContrato.Text = "Ver Contrato / Vista Previa";

            // Form Layout Settings
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 17F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClausulaOrderBY = "Alquiler_Id Desc";
            this.Font = new System.Drawing.Font("Segoe UI", 9.75F);
            this.BackColor = System.Drawing.Color.FromArgb(240, 243, 248);
            this.ClientSize = new System.Drawing.Size(1200, 650);
            this.Controls.Add(this.dgvData);
            this.Controls.Add(this.pnlFiltrosEstado);
            this.Controls.Add(this.pnlKpis);
            this.DataGridConsulta = this.dgvData;
            this.FormularioRegistro = "GalraVio.FormAlquileresR";
            this.Limite = 300;
            this.Name = "FormAlquileresListR";
            this.NombreCampoID = "Alquiler_Id";
            this.TablaOVista = "TALQUILERES";
            this.Text = "GESTIÓN INTEGRAL DE ALQUILERES";
            this.Load += new System.EventHandler(this.FormAlquileresListR_Load);
            this.Controls.SetChildIndex(this.pnlKpis, 0);
            this.Controls.SetChildIndex(this.pnlFiltrosEstado, 0);
            this.Controls.SetChildIndex(this.dgvData, 0);
            this.pnlKpis.ResumeLayout(false);
            this.tblKpis.ResumeLayout(false);
            this.pnlFiltrosEstado.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvData)).EndInit();
            this.cmsOpcionesGrid.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
