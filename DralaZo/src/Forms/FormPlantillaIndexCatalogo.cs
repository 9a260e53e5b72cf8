namespace DralaZo.Forms
{
    /// <summary>
    /// Lista de un catálogo de nombre y estado (código, nombre, activo). Agregar y modificar abren
    /// su formulario de registro por su nombre. Cada catálogo da su tabla, su código, el
    /// encabezado del nombre, el título y el formulario de registro.
    /// </summary>
    public class FormPlantillaIndexCatalogo : FormPlantillaIndex
    {
        private DataGridView dataGridView1;

        /// <param name="tabla">Tabla del catálogo.</param>
        /// <param name="campoId">Campo del código.</param>
        /// <param name="encabezado">Encabezado de la columna del nombre.</param>
        /// <param name="titulo">Título de la ventana.</param>
        /// <param name="formularioRegistro">Formulario de registro, por su nombre.</param>
        /// <param name="esDatoEmpresaGlobal">El catálogo es común a todas las empresas.</param>
        protected FormPlantillaIndexCatalogo(string tabla, string campoId, string encabezado, string titulo, string formularioRegistro, bool esDatoEmpresaGlobal)
        {
            InitializeComponent();
            dataGridView1.Columns[0].DataPropertyName = dataGridView1.Columns[0].Name = campoId;
            dataGridView1.Columns[1].HeaderText = encabezado;
            EsDatoEmpresaGlobal = esDatoEmpresaGlobal;
            FormularioRegistro = formularioRegistro;
            Name = GetType().Name;
            NombreCampoID = campoId;
            TablaOVista = tabla;
            Text = titulo;
        }

        #region Código generado por el Diseñador de Windows Forms

        private void InitializeComponent()
        {
            dataGridView1 = new DataGridView();
            ((System.ComponentModel.ISupportInitialize)dataGridView1).BeginInit();
            SuspendLayout();
            // 
            // dataGridView1
            // 
            dataGridView1.AllowUserToAddRows = false;
            dataGridView1.AllowUserToDeleteRows = false;
            dataGridView1.AutoGenerateColumns = false;
            dataGridView1.Columns.AddRange(new DataGridViewColumn[]
            {
                new DataGridViewTextBoxColumn { HeaderText = "Id", Width = 80 },
                new DataGridViewTextBoxColumn { DataPropertyName = "Nombre", Name = "Nombre", AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill },
                new DataGridViewCheckBoxColumn { DataPropertyName = "EsActivo", HeaderText = "Activo", Name = "EsActivo", Width = 70 }
            });
            dataGridView1.Dock = DockStyle.Fill;
            dataGridView1.Name = "dataGridView1";
            dataGridView1.ReadOnly = true;
            dataGridView1.RowHeadersWidth = 28;
            // 
            // FormPlantillaIndexCatalogo
            // 
            AutoScaleDimensions = new SizeF(7F, 17F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(640, 435);
            Controls.Add(dataGridView1);
            DataGridConsulta = dataGridView1;
            Controls.SetChildIndex(dataGridView1, 0);
            ((System.ComponentModel.ISupportInitialize)dataGridView1).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }

        #endregion
    }
}
