/*
 * Edits one TSISTEMA_MONEDAS record, keyed by Unico. Each control is bound to its column through
 * CampoData and DSDatos. The base registration form loads, checks and saves the record using the
 * AValidar list.
 */
using DralaZo.Controles;
using DralaZo.Enums;
using DralaZo.Forms;
using DralaZo.Utilidades;

namespace MireRio
{
    /// <summary>
    /// Registro de una moneda (TSISTEMA_MONEDAS, por Unico): código, nombre, tasas de cambio de
    /// compra y venta y si está activa. Código y nombre son obligatorios. Lo abre FormMonedas por
    /// su nombre.
    /// </summary>
    public class FormMonedaR : ERPFormRegistro
    {
        private VelreFenTextBox txtCodigo;
        private VelreFenTextBox txtNombre;
        private VelreFenNumericUpdDown numValorCompra;
        private VelreFenNumericUpdDown numValorVenta;
        private VelreFenCheckBox chkActivo;

        public FormMonedaR()
        {
            InitializeComponent();
        }

        #region Código generado por el Diseñador de Windows Forms

        private void InitializeComponent()
        {
            txtCodigo = new VelreFenTextBox { Name = "txtCodigo", CampoData = "Codigo", DSData = DSDatos, CharacterCasing = CharacterCasing.Upper, Formato = TbFormato.ToUpper, MaxLength = 3, Location = new Point(150, 20), Size = new Size(80, 26), TabIndex = 0 };
            txtNombre = new VelreFenTextBox { Name = "txtNombre", CampoData = "Nombre", DSData = DSDatos, CharacterCasing = CharacterCasing.Upper, Formato = TbFormato.ToUpper, Location = new Point(150, 54), Size = new Size(300, 26), TabIndex = 1 };
            numValorCompra = new VelreFenNumericUpdDown { Name = "numValorCompra", CampoData = "Valor_Compra", DSData = DSDatos, DecimalPlaces = 4, Maximum = 1000000, ValorPorDefecto = 1, Location = new Point(150, 88), Size = new Size(120, 26), TabIndex = 2 };
            numValorVenta = new VelreFenNumericUpdDown { Name = "numValorVenta", CampoData = "Valor_Venta", DSData = DSDatos, DecimalPlaces = 4, Maximum = 1000000, ValorPorDefecto = 1, Location = new Point(150, 122), Size = new Size(120, 26), TabIndex = 3 };
            chkActivo = new VelreFenCheckBox { Name = "chkActivo", CampoData = "EsActivo", DSData = DSDatos, ValorPorDefecto = true, Text = "Activo", AutoSize = true, Location = new Point(260, 22), TabIndex = 4 };
            SuspendLayout();
            Controls.AddRange(new Control[]
            {
                new VelreFenLabel { Text = "Código:", AutoSize = true, Location = new Point(25, 23) }, txtCodigo,
                new VelreFenLabel { Text = "Nombre:", AutoSize = true, Location = new Point(25, 57) }, txtNombre,
                new VelreFenLabel { Text = "Tasa de Compra:", AutoSize = true, Location = new Point(25, 91) }, numValorCompra,
                new VelreFenLabel { Text = "Tasa de Venta:", AutoSize = true, Location = new Point(25, 125) }, numValorVenta,
                chkActivo
            });
            AutoScaleDimensions = new SizeF(7F, 17F);
            AutoScaleMode = AutoScaleMode.Font;
            AValidar = new Valida[]
            {
                new Valida { comtrol = txtCodigo, NombreCampo = "Codigo", Mensaje = "Debe digitar el código de la moneda", TipoValidacion = TbTipoValidacion.NoEstarVacio },
                new Valida { comtrol = txtNombre, NombreCampo = "Nombre", Mensaje = "Debe digitar el nombre de la moneda", TipoValidacion = TbTipoValidacion.NoEstarVacio }
            };
            ClientSize = new Size(481, 210);
            Name = "FormMonedaR";
            NombreCampoID = "Unico";
            TablaEncabezado = "TSISTEMA_MONEDAS";
            Text = "MONEDAS";
            ResumeLayout(false);
            PerformLayout();
        }

        #endregion
    }
}
