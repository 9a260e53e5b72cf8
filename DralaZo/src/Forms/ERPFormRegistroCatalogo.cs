using DralaZo.Controles;
using DralaZo.Enums;
using DralaZo.Utilidades;

namespace DralaZo.Forms
{
    /// <summary>
    /// Registro de una fila de un catálogo de nombre y estado (código, nombre y si está activa) por
    /// su código. El nombre es obligatorio. Cada catálogo da su tabla, su código, la etiqueta del
    /// nombre y el título.
    /// </summary>
    public class ERPFormRegistroCatalogo : ERPFormRegistro
    {
        private VelreFenLabel label1;
        private VelreFenTextBox txtCodigo;
        private VelreFenLabel label2;
        private VelreFenTextBox txtNombre;
        private VelreFenCheckBox chkActivo;

        /// <param name="tabla">Tabla del catálogo.</param>
        /// <param name="campoId">Campo del código.</param>
        /// <param name="etiqueta">Etiqueta del nombre, p. ej. "Categoría:".</param>
        /// <param name="titulo">Título de la ventana.</param>
        protected ERPFormRegistroCatalogo(string tabla, string campoId, string etiqueta, string titulo)
        {
            // This must run first, because txtCodigo and label2 are created inside
            // InitializeComponent.
            InitializeComponent();
            txtCodigo.CampoData = campoId;
            label2.Text = etiqueta;
            // The runtime type's name is used, so each derived catalog form carries its own name.
            Name = GetType().Name;
            NombreCampoID = campoId;
            TablaEncabezado = tabla;
            Text = titulo;
        }

        #region Código generado por el Diseñador de Windows Forms

        private void InitializeComponent()
        {
            label1 = new VelreFenLabel();
            txtCodigo = new VelreFenTextBox();
            label2 = new VelreFenLabel();
            txtNombre = new VelreFenTextBox();
            chkActivo = new VelreFenCheckBox();
            ((System.ComponentModel.ISupportInitialize)DSDatos).BeginInit();
            ((System.ComponentModel.ISupportInitialize)txtCodigo).BeginInit();
            ((System.ComponentModel.ISupportInitialize)txtNombre).BeginInit();
            SuspendLayout();
            // 
            // label1
            // 
            label1.AutoSize = true;
            label1.Location = new Point(25, 27);
            label1.Name = "label1";
            label1.Text = "Código:";
            // 
            // txtCodigo
            // 
            txtCodigo.DSData = DSDatos;
            txtCodigo.Enabled = false;
            txtCodigo.EsAutoGenerado = true;
            txtCodigo.EsEditable = false;
            txtCodigo.Location = new Point(140, 24);
            txtCodigo.Name = "txtCodigo";
            txtCodigo.Size = new Size(97, 26);
            txtCodigo.TabIndex = 0;
            txtCodigo.ValorPorDefecto = "0";
            // 
            // label2
            // 
            label2.AutoSize = true;
            label2.Location = new Point(25, 61);
            label2.Name = "label2";
            // 
            // txtNombre
            // 
            txtNombre.CampoData = "Nombre";
            txtNombre.CharacterCasing = CharacterCasing.Upper;
            txtNombre.DSData = DSDatos;
            txtNombre.EsEditable = true;
            txtNombre.Formato = TbFormato.ToUpper;
            txtNombre.Location = new Point(140, 58);
            txtNombre.Name = "txtNombre";
            txtNombre.Size = new Size(322, 26);
            txtNombre.TabIndex = 1;
            txtNombre.ValorPorDefecto = "";
            // 
            // chkActivo
            // 
            chkActivo.AutoSize = true;
            chkActivo.CampoData = "EsActivo";
            chkActivo.DSData = DSDatos;
            chkActivo.EsEditable = true;
            chkActivo.Location = new Point(256, 25);
            chkActivo.Name = "chkActivo";
            chkActivo.TabIndex = 2;
            chkActivo.Text = "Activo";
            chkActivo.ValorPorDefecto = true;
            // 
            // ERPFormRegistroCatalogo
            // 
            AutoScaleDimensions = new SizeF(7F, 17F);
            AutoScaleMode = AutoScaleMode.Font;
            AValidar = new Valida[]
            {
                new Valida { comtrol = txtNombre, Mensaje = "Debe digitar el nombre", NombreCampo = "Nombre", TipoValidacion = TbTipoValidacion.NoEstarVacio }
            };
            ClientSize = new Size(508, 150);
            Controls.Add(label1);
            Controls.Add(txtCodigo);
            Controls.Add(label2);
            Controls.Add(txtNombre);
            Controls.Add(chkActivo);
            ((System.ComponentModel.ISupportInitialize)DSDatos).EndInit();
            ((System.ComponentModel.ISupportInitialize)txtCodigo).EndInit();
            ((System.ComponentModel.ISupportInitialize)txtNombre).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }

        #endregion
    }
}
