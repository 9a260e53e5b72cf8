/*
 * Edits one TCLASIFICADOR_PRODUCTOS_UNIDADES_MEDIDAS record, keyed by UMedida_Id, with controls
 * bound through CampoData. The inherited registration form applies the AValidar rules before
 * saving.
 */
using DralaZo.Controles;
using DralaZo.Enums;
using DralaZo.Forms;
using DralaZo.Utilidades;

namespace MireRio
{
    /// <summary>
    /// Registro de una unidad de medida de la empresa (TCLASIFICADOR_PRODUCTOS_UNIDADES_MEDIDAS,
    /// por UMedida_Id): descripción, abreviatura, código DGII y si está activa. Descripción y
    /// abreviatura son obligatorias. Lo abre FormUnidadesMedidas por su nombre.
    /// </summary>
    public class FormUnidadesMedidasR : ERPFormRegistro
    {
        private VelreFenTextBox txtCodigo;
        private VelreFenTextBox txtDescripcion;
        private VelreFenTextBox txtAbreviatura;
        private VelreFenTextBox txtCodigoDgii;
        private VelreFenCheckBox chkActivo;

        public FormUnidadesMedidasR()
        {
            InitializeComponent();
        }

        #region Código generado por el Diseñador de Windows Forms

        private void InitializeComponent()
        {
            txtCodigo = new VelreFenTextBox { Name = "txtCodigo", CampoData = "UMedida_Id", DSData = DSDatos, EsAutoGenerado = true, EsEditable = false, Enabled = false, ValorPorDefecto = "0", Location = new Point(130, 20), Size = new Size(97, 26), TabIndex = 0 };
            txtDescripcion = new VelreFenTextBox { Name = "txtDescripcion", CampoData = "Descripcion", DSData = DSDatos, CharacterCasing = CharacterCasing.Upper, Formato = TbFormato.ToUpper, Location = new Point(130, 54), Size = new Size(310, 26), TabIndex = 1 };
            txtAbreviatura = new VelreFenTextBox { Name = "txtAbreviatura", CampoData = "Abreviatura", DSData = DSDatos, CharacterCasing = CharacterCasing.Upper, Formato = TbFormato.ToUpper, MaxLength = 10, Location = new Point(130, 88), Size = new Size(97, 26), TabIndex = 2 };
            txtCodigoDgii = new VelreFenTextBox { Name = "txtCodigoDgii", CampoData = "Codigo_Dgii", DSData = DSDatos, Formato = TbFormato.Entero, Location = new Point(130, 122), Size = new Size(97, 26), TabIndex = 3 };
            chkActivo = new VelreFenCheckBox { Name = "chkActivo", CampoData = "EsActivo", DSData = DSDatos, ValorPorDefecto = true, Text = "Activo", AutoSize = true, Location = new Point(250, 22), TabIndex = 4 };
            SuspendLayout();
            Controls.AddRange(new Control[]
            {
                new VelreFenLabel { Text = "Código:", AutoSize = true, Location = new Point(25, 23) }, txtCodigo,
                new VelreFenLabel { Text = "Descripción:", AutoSize = true, Location = new Point(25, 57) }, txtDescripcion,
                new VelreFenLabel { Text = "Abreviatura:", AutoSize = true, Location = new Point(25, 91) }, txtAbreviatura,
                new VelreFenLabel { Text = "Código DGII:", AutoSize = true, Location = new Point(25, 125) }, txtCodigoDgii,
                chkActivo
            });
            AutoScaleDimensions = new SizeF(7F, 17F);
            AutoScaleMode = AutoScaleMode.Font;
            AValidar = new Valida[]
            {
                new Valida { comtrol = txtDescripcion, NombreCampo = "Descripcion", Mensaje = "Debe digitar la descripción de la unidad", TipoValidacion = TbTipoValidacion.NoEstarVacio },
                new Valida { comtrol = txtAbreviatura, NombreCampo = "Abreviatura", Mensaje = "Debe digitar la abreviatura de la unidad", TipoValidacion = TbTipoValidacion.NoEstarVacio }
            };
            ClientSize = new Size(481, 210);
            Name = "FormUnidadesMedidasR";
            NombreCampoID = "UMedida_Id";
            TablaEncabezado = "TCLASIFICADOR_PRODUCTOS_UNIDADES_MEDIDAS";
            Text = "CLASIFICADORES -> UNIDADES DE MEDIDAS";
            ResumeLayout(false);
            PerformLayout();
        }

        #endregion
    }
}
