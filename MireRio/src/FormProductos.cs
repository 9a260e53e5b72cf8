/*
 * Lists products in a read-only grid keyed by Producto_Id. It adds a toolbar button that passes
 * the current row's id, barcode and description to a barcode dialog. When that dialog reports a
 * save, the button reloads the list.
 */
using System.Data;
using DralaZo.Forms;

namespace MireRio
{
    /// <summary>
    /// Listado de los productos y servicios de la empresa (TCLASIFICADOR_PRODUCTOS). Los gastos de
    /// taller lo abren por su nombre en modo búsqueda; "Código de Barra" cambia el código del
    /// producto seleccionado con FormProductoActualizaCodigoBarra.
    /// </summary>
    public class FormProductos : FormPlantillaIndex
    {
        private DataGridView dataGridView1;
        private ToolStripButton tsbCodigoBarra;

        public FormProductos()
        {
            InitializeComponent();
        }

        #region Eventos

        /// <summary>
        /// Abre el cambio de código de barra del producto de la fila actual y, si se grabó,
        /// vuelve a consultar.
        /// </summary>
        private void tsbCodigoBarra_Click(object sender, EventArgs e)
        {
            // The pattern match fails if there is no current row or the row is not bound to a
            // DataRowView. In both cases it warns and stops before the dialog is built.
            if ((dataGridView1.CurrentRow?.DataBoundItem as DataRowView)?.Row is not DataRow fila)
            {
                objUtil.MostrarMensajeAdvertencia("Debe seleccionar un producto.", "¡Advertencia!", "Información del sistema");
                return;
            }
            try
            {
                // The dialog inherits the company, office, user, menu and injected database from
                // this form, so it works in the same context. The using declaration disposes it
                // when the handler ends.
                using var frm = new FormProductoActualizaCodigoBarra(objUtil.GetAsInt("Producto_Id", fila), objUtil.GetAsString("Codigo_Barra", fila), objUtil.GetAsString("Descripcion", fila))
                {
                    EmpresaId = EmpresaId,
                    OficinaId = OficinaId,
                    NombreUsuario = NombreUsuario,
                    DtMenu = DtMenu,
                    DbInyectada = DbInyectada
                };
                frm.ShowDialog(this);
                // The list is queried again only when the dialog sets lOK. Closing without saving
                // leaves the grid unchanged.
                if (frm.lOK) GetData(1);
            }
            catch (Exception ex)
            {
                // Any failure while building or showing the dialog is shown as an error message
                // instead of propagating.
                objUtil.MostrarMensajeError(ex.Message, "¡Error Inesperado!", "¡Error!", "tsbCodigoBarra_Click");
            }
        }

        #endregion

        #region Código generado por el Diseñador de Windows Forms

        private void InitializeComponent()
        {
            dataGridView1 = new DataGridView { Name = "dataGridView1", AllowUserToAddRows = false, AllowUserToDeleteRows = false, AutoGenerateColumns = false, Dock = DockStyle.Fill, ReadOnly = true, RowHeadersWidth = 28, SelectionMode = DataGridViewSelectionMode.FullRowSelect };
            dataGridView1.Columns.AddRange(new DataGridViewColumn[]
            {
                new DataGridViewTextBoxColumn { DataPropertyName = "Producto_Id", HeaderText = "Código", Name = "Producto_Id", Width = 80 },
                new DataGridViewTextBoxColumn { DataPropertyName = "Codigo_Barra", HeaderText = "Código de Barra", Name = "Codigo_Barra", Width = 140 },
                new DataGridViewTextBoxColumn { DataPropertyName = "Num_Refencia", HeaderText = "Referencia", Name = "Num_Refencia", Width = 110 },
                new DataGridViewTextBoxColumn { DataPropertyName = "Descripcion", HeaderText = "Descripción", Name = "Descripcion", AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill },
                new DataGridViewTextBoxColumn { DataPropertyName = "Precio_Regular", HeaderText = "Precio", Name = "Precio_Regular", Width = 110, DefaultCellStyle = new DataGridViewCellStyle { Format = "N2", Alignment = DataGridViewContentAlignment.MiddleRight } },
                new DataGridViewCheckBoxColumn { DataPropertyName = "EsActivo", HeaderText = "Activo", Name = "EsActivo", Width = 70 }
            });
            tsbCodigoBarra = new ToolStripButton("Código de Barra") { Name = "tsbCodigoBarra", Tag = "ri-barcode-line", DisplayStyle = ToolStripItemDisplayStyle.ImageAndText };
            tsbCodigoBarra.Click += tsbCodigoBarra_Click;
            ((System.ComponentModel.ISupportInitialize)dataGridView1).BeginInit();
            SuspendLayout();
            toolStrip1.Items.Insert(0, tsbCodigoBarra);
            AutoScaleDimensions = new SizeF(7F, 17F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(900, 500);
            Controls.Add(dataGridView1);
            DataGridConsulta = dataGridView1;
            Name = "FormProductos";
            NombreCampoID = "Producto_Id";
            TablaOVista = "TCLASIFICADOR_PRODUCTOS";
            Text = "PRODUCTOS Y SERVICIOS";
            Controls.SetChildIndex(dataGridView1, 0);
            ((System.ComponentModel.ISupportInitialize)dataGridView1).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }

        #endregion
    }
}
