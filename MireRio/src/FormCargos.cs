#region Resumen
/**************************************************************************************************
Descripción:
	Gestión, mantenimiento y consulta del catálogo de Cargos RRHH. Incorpora sanitización 
	dinámica (ERPUtils) para reparar automáticamente la vieja Doble Codificación UTF-8 (Mojibake) 
	al filtrar la grilla en pantalla.
Parámetros de entrada:
	No aplica (Formulario principal).
Parámetros de salida:
	No aplica.
**************************************************************************************************/
#endregion

#region Referencias usadas

/* Importación de librerias y clases necesarias */
using System.Data;
using DralaZo.Forms;
using DralaZo.Utilidades;

#endregion

namespace MireRio
{
     /// <summary>
    /// Formulario index que despliega el listado principal del catalogo de cargos de RRHH.
    /// </summary>
    public class FormCargos : FormPlantillaIndex
    {
        /// <summary>
        /// Constructor principal del formulario.
        /// </summary>
        public FormCargos()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Evento de carga del formulario. Realiza la sanitización inicial de los datos.
        /// </summary>
        private void FormCargos_Load(object sender, EventArgs e)
        {
            try
            {
                // Sanitizar la vista en memoria apenas llega del proveedor ADO.NET
                SanitizarData();
            }
            catch (Exception ex)
            {
                objUtil?.MostrarMensajeError($"Error al cargar cargos: {ex.Message}", "¡Error Inesperado!", "¡Error!", "FormCargos_Load");
            }
        }

        /// <summary>
        /// Evento para abrir el formulario de registro o modificar al hacer doble clic en un renglón del DataGrid.
        /// </summary>
        private void dataGridView1_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            // A row index of -1 is the column header, so a double-click there must not open a
            // record.
            if (e.RowIndex < 0) return;
            // Utiliza el método heredado de la clase base para manejar el identificador de registro
            if (EsModificar) Modificar();
        }

        /// <summary>
        /// Evento de capa visual para reparar (Mojibake) célula por célula.
        /// </summary>
        private void dataGridView1_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            // Verificamos si el texto contiene el carácter fantasma
            if (e.Value is string raw && raw.Contains("Ã"))
            {
                // Only text containing "Ã" is passed to the repair; any other value is shown
                // unchanged. This catches rows the load-time pass did not touch.
                e.Value = ERPUtils.RepararCodificacionTexto(raw);
                // Setting this tells the grid the value is already formatted, so it shows the
                // repaired string as it stands.
                e.FormattingApplied = true;
            }
        }

        /// <summary>
        /// Sobrescritura del método de búsqueda de la plantilla base para aplicar sanitización global tras consultas SQL.
        /// </summary>
        public override void RealizarBusquedaSencilla()
        {
            // The base search runs first so that the repair pass below works on the rows the new
            // query just loaded.
            base.RealizarBusquedaSencilla();
            
            // Ejecutamos limpieza inmediatamente después de recibir los resultados de SQL
            SanitizarData();
        }

        /// <summary>
        /// Función interna privada que recorre la colección de memoria y sanitiza los campos de texto marcados,
        /// y luego acepta los cambios en la tabla.
        /// </summary>
        private void SanitizarData()
        {
            // When there are no rows, the method returns before AcceptChanges and leaves the table
            // as it is.
            if (MyData == null || MyData.Rows.Count == 0) return;

            foreach (DataRow row in MyData.Rows)
            {
                // The column is checked first because reading a column the result lacks would
                // throw.
                if (row.Table.Columns.Contains("Nombre"))
                {
                    // A DBNull value turns into null here and is skipped.
                    string? rawNombre = row["Nombre"] as string;
                    if (rawNombre != null && rawNombre.Contains("Ã"))
                    {
                        // Writing the repaired text marks the row as Modified. The AcceptChanges
                        // call after the loop resets every row to Unchanged, so the repair never
                        // looks like a pending user edit.
                        row["Nombre"] = ERPUtils.RepararCodificacionTexto(rawNombre);
                    }
                }

                // The grid column "Descripcion" binds to this field, and the search filter also
                // matches on it.
                if (row.Table.Columns.Contains("Descripcion_Puesto"))
                {
                    string? rawDesc = row["Descripcion_Puesto"] as string;
                    if (rawDesc != null && rawDesc.Contains("Ã"))
                    {
                        row["Descripcion_Puesto"] = ERPUtils.RepararCodificacionTexto(rawDesc);
                    }
                }
            }

            // Fijamos los cambios saneados como la nueva línea base de referencia de la memoria
            MyData.AcceptChanges();
        }

        #region Código generado por el Diseñador de Windows Forms

        /// <summary>
        /// Limpiar los recursos que se estén usando.
        /// </summary>
        /// <param name="disposing">true si los recursos administrados se deben eliminar; false en caso contrario.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Diseñador de componentes. No es un método que se deba modificar en este editor moderno.
        /// </summary>
        private void InitializeComponent()
        {
            dataGridView1 = new DataGridView();
            Unico = new DataGridViewTextBoxColumn();
            Cargo_Id = new DataGridViewTextBoxColumn();
            Nombre = new DataGridViewTextBoxColumn();
            Descripcion = new DataGridViewTextBoxColumn();
            Salario_Minimo = new DataGridViewTextBoxColumn();
            Salario_Maximo = new DataGridViewTextBoxColumn();
            pnTotales.SuspendLayout();
            pnBusqSencilla.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)txtABuscar).BeginInit();
            pnOpcionesBusqueda.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)dataGridView1).BeginInit();
            SuspendLayout();
            // 
            // pnTotales
            // 
            pnTotales.Location = new Point(12, 440);
            pnTotales.Size = new Size(856, 55);
            // 
            // pnBusqSencilla
            // 
            pnBusqSencilla.Location = new Point(12, 49);
            pnBusqSencilla.Size = new Size(856, 49);
            // 
            // txtABuscar
            // 
            txtABuscar.FiltroBusqueda = "Nombre Like '%' + @aBuscar + '%' OR Descripcion_Puesto Like '%' + @aBuscar + '%'";
            txtABuscar.Location = new Point(91, 3);
            txtABuscar.Size = new Size(324, 27);
            // 
            // btnBuscar
            // 
            btnBuscar.Location = new Point(420, 1);
            btnBuscar.Size = new Size(108, 32);
            // 
            // dataGridView1
            // 
            dataGridView1.AllowUserToAddRows = false;
            dataGridView1.AllowUserToDeleteRows = false;
            dataGridView1.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.EnableResizing;
            dataGridView1.ColumnHeadersHeight = 34;
            dataGridView1.Columns.AddRange(new DataGridViewColumn[] { Unico, Cargo_Id, Nombre, Descripcion, Salario_Minimo, Salario_Maximo });
            dataGridView1.Dock = DockStyle.Fill;
            dataGridView1.Location = new Point(12, 98);
            dataGridView1.Name = "dataGridView1";
            dataGridView1.ReadOnly = true;
            dataGridView1.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            dataGridView1.Size = new Size(856, 342);
            dataGridView1.TabIndex = 47;
            dataGridView1.CellDoubleClick += dataGridView1_CellDoubleClick;
            dataGridView1.CellFormatting += dataGridView1_CellFormatting;
            // 
            // Unico
            // 
            Unico.DataPropertyName = "Unico";
            Unico.HeaderText = "Unico";
            Unico.Name = "Unico";
            Unico.ReadOnly = true;
            Unico.Visible = false;
            // 
            // Cargo_Id
            // 
            Cargo_Id.DataPropertyName = "Cargo_Id";
            Cargo_Id.HeaderText = "Id";
            Cargo_Id.Name = "Cargo_Id";
            Cargo_Id.ReadOnly = true;
            Cargo_Id.Width = 60;
            // 
            // Nombre
            // 
            Nombre.DataPropertyName = "Nombre";
            Nombre.HeaderText = "Cargo / Puesto";
            Nombre.Name = "Nombre";
            Nombre.ReadOnly = true;
            Nombre.Width = 240;
            // 
            // Descripcion
            // 
            Descripcion.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            Descripcion.DataPropertyName = "Descripcion_Puesto";
            Descripcion.HeaderText = "Descripción";
            Descripcion.Name = "Descripcion";
            Descripcion.ReadOnly = true;
            // 
            // Salario_Minimo
            // 
            Salario_Minimo.DataPropertyName = "Salario_Minimo";
            Salario_Minimo.HeaderText = "Salario Mínimo";
            Salario_Minimo.Name = "Salario_Minimo";
            Salario_Minimo.ReadOnly = true;
            Salario_Minimo.Width = 135;
            Salario_Minimo.DefaultCellStyle.Format = "N2";
            Salario_Minimo.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            // 
            // Salario_Maximo
            // 
            Salario_Maximo.DataPropertyName = "Salario_Maximo";
            Salario_Maximo.HeaderText = "Salario Máximo";
            Salario_Maximo.Name = "Salario_Maximo";
            Salario_Maximo.ReadOnly = true;
            Salario_Maximo.Width = 135;
            Salario_Maximo.DefaultCellStyle.Format = "N2";
            Salario_Maximo.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            // 
            // FormCargos
            // 
            AutoScaleDimensions = new SizeF(7F, 17F);
            AutoScaleMode = AutoScaleMode.Font;
            Font = new Font("Segoe UI", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
            ClientSize = new Size(880, 520);
            Controls.Add(dataGridView1);
            DataGridConsulta = dataGridView1;
            FormularioRegistro = "MireRio.FormCargosR";
            Name = "FormCargos";
            NombreCampoID = "Cargo_Id";
            TablaOVista = "TRRHH_CARGOS";
            Text = "RRHH PUESTOS Y CARGOS";
            Load += FormCargos_Load;
            Controls.SetChildIndex(pnOpcionesBusqueda, 0);
            Controls.SetChildIndex(pnTotales, 0);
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

        #endregion

        // Declaración de variables del diseñador de controles
        private System.ComponentModel.IContainer components = null;
        private DataGridView dataGridView1;
        private DataGridViewTextBoxColumn Unico;
        private DataGridViewTextBoxColumn Cargo_Id;
        private DataGridViewTextBoxColumn Nombre;
        private DataGridViewTextBoxColumn Descripcion;
        private DataGridViewTextBoxColumn Salario_Minimo;
        private DataGridViewTextBoxColumn Salario_Maximo;
    }
}
