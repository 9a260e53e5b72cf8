/*
 * Edit form for one HR position that binds each control to a TRRHH_CARGOS column through DSDatos.
 */
using DralaZo.Controles;
using DralaZo.Enums;
using DralaZo.Forms;
using DralaZo.Utilidades;

namespace MireRio
{
    /// <summary>
    /// Registro de un cargo o puesto de RRHH (TRRHH_CARGOS, por Cargo_Id): nombre, descripción
    /// del puesto, rango salarial y si está activo. El nombre es obligatorio. Lo abre FormCargos
    /// por su nombre.
    /// </summary>
    public class FormCargosR : ERPFormRegistro
    {
        private VelreFenTextBox txtCodigo;
        private VelreFenTextBox txtNombre;
        private VelreFenTextBox txtDescripcion;
        private VelreFenNumericUpdDown numSalarioMinimo;
        private VelreFenNumericUpdDown numSalarioMaximo;
        private VelreFenCheckBox chkActivo;

        public FormCargosR()
        {
            InitializeComponent();
        }

        #region Código generado por el Diseñador de Windows Forms

        private void InitializeComponent()
        {
            txtCodigo = new VelreFenTextBox { Name = "txtCodigo", CampoData = "Cargo_Id", DSData = DSDatos, EsAutoGenerado = true, EsEditable = false, Enabled = false, ValorPorDefecto = "0", Location = new Point(140, 20), Size = new Size(97, 26), TabIndex = 0 };
            txtNombre = new VelreFenTextBox { Name = "txtNombre", CampoData = "Nombre", DSData = DSDatos, CharacterCasing = CharacterCasing.Upper, Formato = TbFormato.ToUpper, Location = new Point(140, 54), Size = new Size(320, 26), TabIndex = 1 };
            txtDescripcion = new VelreFenTextBox { Name = "txtDescripcion", CampoData = "Descripcion_Puesto", DSData = DSDatos, Multiline = true, Location = new Point(140, 88), Size = new Size(320, 60), TabIndex = 2 };
            numSalarioMinimo = new VelreFenNumericUpdDown { Name = "numSalarioMinimo", CampoData = "Salario_Minimo", DSData = DSDatos, DecimalPlaces = 2, Maximum = 100000000, ThousandsSeparator = true, Location = new Point(140, 156), Size = new Size(140, 26), TabIndex = 3 };
            numSalarioMaximo = new VelreFenNumericUpdDown { Name = "numSalarioMaximo", CampoData = "Salario_Maximo", DSData = DSDatos, DecimalPlaces = 2, Maximum = 100000000, ThousandsSeparator = true, Location = new Point(140, 190), Size = new Size(140, 26), TabIndex = 4 };
            chkActivo = new VelreFenCheckBox { Name = "chkActivo", CampoData = "EsActivo", DSData = DSDatos, ValorPorDefecto = true, Text = "Activo", AutoSize = true, Location = new Point(260, 22), TabIndex = 5 };
            SuspendLayout();
            Controls.AddRange(new Control[]
            {
                new VelreFenLabel { Text = "Código:", AutoSize = true, Location = new Point(25, 23) }, txtCodigo,
                new VelreFenLabel { Text = "Cargo / Puesto:", AutoSize = true, Location = new Point(25, 57) }, txtNombre,
                new VelreFenLabel { Text = "Descripción:", AutoSize = true, Location = new Point(25, 91) }, txtDescripcion,
                new VelreFenLabel { Text = "Salario Mínimo:", AutoSize = true, Location = new Point(25, 159) }, numSalarioMinimo,
                new VelreFenLabel { Text = "Salario Máximo:", AutoSize = true, Location = new Point(25, 193) }, numSalarioMaximo,
                chkActivo
            });
            AutoScaleDimensions = new SizeF(7F, 17F);
            AutoScaleMode = AutoScaleMode.Font;
            AValidar = new Valida[]
            {
                new Valida { comtrol = txtNombre, NombreCampo = "Nombre", Mensaje = "Debe digitar el nombre del cargo", TipoValidacion = TbTipoValidacion.NoEstarVacio }
            };
            ClientSize = new Size(491, 275);
            Name = "FormCargosR";
            NombreCampoID = "Cargo_Id";
            TablaEncabezado = "TRRHH_CARGOS";
            Text = "RRHH PUESTOS Y CARGOS";
            ResumeLayout(false);
            PerformLayout();
        }

        #endregion
    }
}
