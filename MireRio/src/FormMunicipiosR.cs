/*
 * Edits one TZONAS_MUNICIPIOS row, keyed by Municipio_Id, with controls bound to columns through
 * CampoData. The inherited registration form runs the AValidar rules before saving.
 */
using DralaZo.Controles;
using DralaZo.Enums;
using DralaZo.Forms;
using DralaZo.Utilidades;

namespace MireRio
{
    /// <summary>
    /// Registro de un municipio (TZONAS_MUNICIPIOS, por Municipio_Id, común a todas las empresas):
    /// nombre, provincia, código SIB y si está activo. Nombre y provincia son obligatorios. Lo
    /// abre FormMunicipios por su nombre.
    /// </summary>
    public class FormMunicipiosR : ERPFormRegistro
    {
        private VelreFenTextBox txtCodigo;
        private VelreFenTextBox txtNombre;
        private VelreFenCombobox cbxProvincia;
        private VelreFenTextBox txtCodigoSib;
        private VelreFenCheckBox chkActivo;

        public FormMunicipiosR()
        {
            InitializeComponent();
        }

        #region Código generado por el Diseñador de Windows Forms

        private void InitializeComponent()
        {
            txtCodigo = new VelreFenTextBox { Name = "txtCodigo", CampoData = "Municipio_Id", DSData = DSDatos, EsAutoGenerado = true, EsEditable = false, Enabled = false, ValorPorDefecto = "0", Location = new Point(113, 20), Size = new Size(97, 26), TabIndex = 0 };
            txtNombre = new VelreFenTextBox { Name = "txtNombre", CampoData = "Nombre", DSData = DSDatos, CharacterCasing = CharacterCasing.Upper, Formato = TbFormato.ToUpper, Location = new Point(113, 54), Size = new Size(330, 26), TabIndex = 1 };
            cbxProvincia = new VelreFenCombobox { Name = "cbxProvincia", CampoData = "Provincia_Id", DSData = DSDatos, TablaOVistaConsulta = "TZONAS_PROVINCIAS", EsTablaSistema = true, FiltroBusqueda = "EsActivo = 1", DisplayMember = "Nombre", ValueMember = "Provincia_Id", AnadirItensSeleccione = true, ValorPorDefecto = "0", DropDownStyle = ComboBoxStyle.DropDownList, Location = new Point(113, 88), Size = new Size(330, 27), TabIndex = 2 };
            txtCodigoSib = new VelreFenTextBox { Name = "txtCodigoSib", CampoData = "Codigo_Sib", DSData = DSDatos, Location = new Point(113, 123), Size = new Size(97, 26), TabIndex = 3 };
            chkActivo = new VelreFenCheckBox { Name = "chkActivo", CampoData = "EsActivo", DSData = DSDatos, ValorPorDefecto = true, Text = "Activo", AutoSize = true, Location = new Point(229, 22), TabIndex = 4 };
            SuspendLayout();
            Controls.AddRange(new Control[]
            {
                new VelreFenLabel { Text = "Código:", AutoSize = true, Location = new Point(25, 23) }, txtCodigo,
                new VelreFenLabel { Text = "Nombre:", AutoSize = true, Location = new Point(25, 57) }, txtNombre,
                new VelreFenLabel { Text = "Provincia:", AutoSize = true, Location = new Point(25, 91) }, cbxProvincia,
                new VelreFenLabel { Text = "Código SIB:", AutoSize = true, Location = new Point(25, 126) }, txtCodigoSib,
                chkActivo
            });
            AutoScaleDimensions = new SizeF(7F, 17F);
            AutoScaleMode = AutoScaleMode.Font;
            AValidar = new Valida[]
            {
                new Valida { comtrol = txtNombre, NombreCampo = "Nombre", Mensaje = "Debe digitar el nombre del municipio", TipoValidacion = TbTipoValidacion.NoEstarVacio },
                new Valida { comtrol = cbxProvincia, NombreCampo = "Provincia_Id", Mensaje = "Debe seleccionar la provincia", TipoValidacion = TbTipoValidacion.NoEstarVacio }
            };
            ClientSize = new Size(481, 210);
            Name = "FormMunicipiosR";
            NombreCampoID = "Municipio_Id";
            TablaEncabezado = "TZONAS_MUNICIPIOS";
            Text = "ZONIFICACION->MUNICIPIOS";
            ResumeLayout(false);
            PerformLayout();
        }

        #endregion
    }
}
