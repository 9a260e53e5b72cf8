/*
 * Lists companies from TEMPRESAS in a read-only grid ordered by Empresa_Id, with adding and
 * voiding turned off. It opens the billing configuration form for the selected company.
 */
using DralaZo.Forms;

namespace MireRio.AdministracionEmpresas
{
    /// <summary>
    /// Listado de las empresas (TEMPRESAS) del módulo de administración de empresas. Sus derechos
    /// en el menú son los permisos ADMIN_EMPRESAS_*; modificar abre su formulario de registro, la
    /// configuración de facturación, con la empresa elegida.
    /// </summary>
    public class FormAdminEmpresasIndex : FormPlantillaIndex
    {
        private DataGridView dataGridView1;

        public FormAdminEmpresasIndex()
        {
            InitializeComponent();
        }

        /// <summary>Abre FormAdminEmpresaConfigFacturacion con la empresa de la fila actual.</summary>
        public override void Modificar()
        {
            // A missing or non-numeric id in the current row shows a warning and opens nothing.
            if (!int.TryParse(GetIdFromDataGrid(), out int empresaId))
            {
                objUtil.MostrarMensajeAdvertencia("Debe seleccionar una empresa.", "¡Advertencia!", "Información del sistema");
                return;
            }
            // The dialog receives this form's session values and injected database, and GetData(1)
            // reloads the list once it closes, whatever the outcome.
            using (var frm = new FormAdminEmpresaConfigFacturacion(empresaId)
            {
                EmpresaId = EmpresaId, OficinaId = OficinaId, NombreUsuario = NombreUsuario, DtMenu = DtMenu, DbInyectada = DbInyectada
            })
            {
                frm.objUtil.ModoSilencioso = objUtil.ModoSilencioso;
                frm.ShowDialog(this);
            }
            GetData(1);
        }

        #region Código generado por el Diseñador de Windows Forms

        private void InitializeComponent()
        {
            dataGridView1 = new DataGridView { Name = "dataGridView1", AllowUserToAddRows = false, AllowUserToDeleteRows = false, AutoGenerateColumns = false, Dock = DockStyle.Fill, ReadOnly = true, RowHeadersWidth = 28 };
            dataGridView1.Columns.AddRange(new DataGridViewColumn[]
            {
                new DataGridViewTextBoxColumn { DataPropertyName = "Empresa_Id", HeaderText = "Empresa Id", Name = "Empresa_Id", Width = 90 },
                new DataGridViewTextBoxColumn { DataPropertyName = "Nombre", HeaderText = "Empresa", Name = "Nombre", AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill },
                new DataGridViewTextBoxColumn { DataPropertyName = "Rnc", HeaderText = "RNC", Name = "Rnc", Width = 120 },
                new DataGridViewTextBoxColumn { DataPropertyName = "Siglas", HeaderText = "Siglas", Name = "Siglas", Width = 120 },
                new DataGridViewCheckBoxColumn { DataPropertyName = "EsActivo", HeaderText = "Activo", Name = "EsActivo", Width = 70 }
            });
            ((System.ComponentModel.ISupportInitialize)dataGridView1).BeginInit();
            SuspendLayout();
            AutoScaleDimensions = new SizeF(7F, 17F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(760, 478);
            Controls.Add(dataGridView1);
            DataGridConsulta = dataGridView1;
            EsAgregar = false;
            EsAnular = false;
            EsDatoEmpresaGlobal = true;
            FormularioRegistro = "MireRio.AdministracionEmpresas.FormAdminEmpresaConfigFacturacion";
            Name = "FormAdminEmpresasIndex";
            NombreCampoID = "Empresa_Id";
            TablaOVista = "TEMPRESAS";
            ClausulaOrderBY = "Empresa_Id";
            Text = "Administración de Empresas -> Empresas Administradas";
            Controls.SetChildIndex(dataGridView1, 0);
            ((System.ComponentModel.ISupportInitialize)dataGridView1).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }

        #endregion
    }
}
