/*
 * Edits one TEMPRESAS_REPRESENTANTES record, keyed by Unico. It binds each text box, the office
 * combo and a set of role check boxes to their columns. The base registration form runs the
 * AValidar list before saving.
 */
using DralaZo.Controles;
using DralaZo.Enums;
using DralaZo.Forms;
using DralaZo.Utilidades;

namespace MireRio
{
    /// <summary>
    /// Registro de un representante de la empresa en una oficina (TEMPRESAS_REPRESENTANTES, por
    /// Unico): cédula, nombres, título, oficina, teléfono y sus funciones (gerente, abogado,
    /// notario, alguacil, testigo). Cédula válida, nombres y apellidos son obligatorios. Lo abre
    /// FormRepresentantes por su nombre.
    /// </summary>
    public class FormRepresentantesR : ERPFormRegistro
    {
        private VelreFenTextBox txtCedula;
        private VelreFenTextBox txtNombres;
        private VelreFenTextBox txtApellidos;
        private VelreFenTextBox txtTitulo;
        private VelreFenCombobox cbxOficina;
        private VelreFenTextBox txtTelefono;
        private VelreFenCheckBox chkGerente;
        private VelreFenCheckBox chkAbogado;
        private VelreFenCheckBox chkNotario;
        private VelreFenCheckBox chkAlguacil;
        private VelreFenCheckBox chkTestigo;
        private VelreFenCheckBox chkActivo;

        public FormRepresentantesR()
        {
            InitializeComponent();
        }

        #region Código generado por el Diseñador de Windows Forms

        /// <summary>Un indicador del registro enlazado a su campo.</summary>
        private VelreFenCheckBox Indicador(string campo, string texto, int x, int y, bool valorPorDefecto = false) =>
            new VelreFenCheckBox { Name = "chk" + campo, CampoData = campo, DSData = DSDatos, ValorPorDefecto = valorPorDefecto, Text = texto, AutoSize = true, Location = new Point(x, y) };

        private void InitializeComponent()
        {
            txtCedula = new VelreFenTextBox { Name = "txtCedula", CampoData = "Cedularnc", DSData = DSDatos, MaxLength = 13, Location = new Point(120, 20), Size = new Size(150, 26), TabIndex = 0 };
            txtNombres = new VelreFenTextBox { Name = "txtNombres", CampoData = "Nombres", DSData = DSDatos, CharacterCasing = CharacterCasing.Upper, Formato = TbFormato.ToUpper, Location = new Point(120, 54), Size = new Size(330, 26), TabIndex = 1 };
            txtApellidos = new VelreFenTextBox { Name = "txtApellidos", CampoData = "Apellidos", DSData = DSDatos, CharacterCasing = CharacterCasing.Upper, Formato = TbFormato.ToUpper, Location = new Point(120, 88), Size = new Size(330, 26), TabIndex = 2 };
            txtTitulo = new VelreFenTextBox { Name = "txtTitulo", CampoData = "Titulo", DSData = DSDatos, CharacterCasing = CharacterCasing.Upper, Formato = TbFormato.ToUpper, Location = new Point(120, 122), Size = new Size(330, 26), TabIndex = 3 };
            cbxOficina = new VelreFenCombobox { Name = "cbxOficina", CampoData = "Oficina_Id", DSData = DSDatos, TablaOVistaConsulta = "TEMPRESAS_OFICINAS", FiltroBusqueda = "EsActivo = 1", DisplayMember = "Nombre", ValueMember = "Oficina_Id", DropDownStyle = ComboBoxStyle.DropDownList, Location = new Point(120, 156), Size = new Size(330, 27), TabIndex = 4 };
            txtTelefono = new VelreFenTextBox { Name = "txtTelefono", CampoData = "Telefono1", DSData = DSDatos, Location = new Point(120, 191), Size = new Size(150, 26), TabIndex = 5 };
            chkGerente = Indicador("Esgerente", "Gerente", 25, 230);
            chkAbogado = Indicador("Esabogado", "Abogado", 120, 230);
            chkNotario = Indicador("Esnotario", "Notario", 215, 230);
            chkAlguacil = Indicador("Esalguacil", "Alguacil", 310, 230);
            chkTestigo = Indicador("Estestigo", "Testigo", 25, 260);
            chkActivo = Indicador("EsActivo", "Activo", 300, 22, true);
            SuspendLayout();
            Controls.AddRange(new Control[]
            {
                new VelreFenLabel { Text = "Cédula:", AutoSize = true, Location = new Point(25, 23) }, txtCedula,
                new VelreFenLabel { Text = "Nombres:", AutoSize = true, Location = new Point(25, 57) }, txtNombres,
                new VelreFenLabel { Text = "Apellidos:", AutoSize = true, Location = new Point(25, 91) }, txtApellidos,
                new VelreFenLabel { Text = "Título:", AutoSize = true, Location = new Point(25, 125) }, txtTitulo,
                new VelreFenLabel { Text = "Oficina:", AutoSize = true, Location = new Point(25, 159) }, cbxOficina,
                new VelreFenLabel { Text = "Teléfono:", AutoSize = true, Location = new Point(25, 194) }, txtTelefono,
                chkGerente, chkAbogado, chkNotario, chkAlguacil, chkTestigo, chkActivo
            });
            AutoScaleDimensions = new SizeF(7F, 17F);
            AutoScaleMode = AutoScaleMode.Font;
            AValidar = new Valida[]
            {
                new Valida { comtrol = txtCedula, NombreCampo = "Cedularnc", TipoValidacion = TbTipoValidacion.RncCedulaDGII },
                new Valida { comtrol = txtNombres, NombreCampo = "Nombres", Mensaje = "Debe digitar los nombres", TipoValidacion = TbTipoValidacion.NoEstarVacio },
                new Valida { comtrol = txtApellidos, NombreCampo = "Apellidos", Mensaje = "Debe digitar los apellidos", TipoValidacion = TbTipoValidacion.NoEstarVacio }
            };
            ClientSize = new Size(481, 335);
            Name = "FormRepresentantesR";
            NombreCampoID = "Unico";
            TablaEncabezado = "TEMPRESAS_REPRESENTANTES";
            Text = "REPRESENTANTES POR OFICINAS";
            ResumeLayout(false);
            PerformLayout();
        }

        #endregion
    }
}
