/*
 * Edits the barcode of one product. The constructor keeps the product id, current barcode and
 * name, and the Load handler copies them into the controls. GrabarDatos checks the entered barcode
 * and asks the user to confirm. It then runs SP_ACTUALIZA_CODIGO_BARRA_PRODUCTO inside a
 * transaction on objDB. After a commit it exposes the new code through GetCodigo_Producto_Nuevo,
 * sets lOK and closes the form.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using System.Windows.Forms;
using IxteTro;
using DralaZo.Controles;
using DralaZo.Enums;
using DralaZo.Forms;
using VelreFenDAL;

namespace MireRio
{
    public partial class FormProductoActualizaCodigoBarra : ERPFormRegistro
    {
        //------------------------------------
        // Propiedades
        //------------------------------------
        public string GetCodigo_Producto_Nuevo { get; private set; }
        //------------------------------------
        // Variables usadas en el form 
        //-------------------------------------
        private string codigo_barra;
        private int producto_Id;
        private string nombre_productos;

        public FormProductoActualizaCodigoBarra(int Producto_Id, string Codigo_Barra,
            string Nombre_Productos)
        {
            InitializeComponent();
            codigo_barra = Codigo_Barra;
            // The id is kept only as the VALOR_ID string, and txtProductoId is read-only, so the
            // Producto_Id that gets saved is always the value passed in here.
            VALOR_ID = Producto_Id.ToString();
            nombre_productos = Nombre_Productos;
        }

        private void FormProductoActualizaCodigoBarra_Load(object sender, EventArgs e)
        {
            // Runs after the constructor, so the three values stored there are already set when
            // the controls are filled.
            txtCodigoBarra.Text = codigo_barra;
            txtProductoId.Text = VALOR_ID.ToString();
            lblNombreProducto.Text = nombre_productos;
        }

        public async override Task<int> GrabarDatos()
        {
            int resultado = 0;
            var oParameter = new List<Parametro>();
            try
            {
                //Validando Datos Antes de grabar
                ValidarDatos();

                // Length is measured after trimming, so "  1234 " counts as 4 characters and is
                // rejected before any database call.
                if (txtCodigoBarra.Text.Trim().Length < 5)
                {
                    objUtil.MostrarMensajeAdvertencia("Debe ingresar un código de barra valido, 5 caracteres mínimos",
                       "¡Advertencia!", "Información del sistema");
                    txtCodigoBarra.Focus();
                    return 0;
                }

                // Any answer other than Yes returns 0 before any parameters are built or a
                // transaction is started.
                if (objUtil.MostrarMensajePregunta("Esta Seguro que Desea cambiar el código de barra?", "Favor Confirmar") != DialogResult.Yes)
                { return 0; }

                //Pasando parametros 
                oParameter.Add(new Parametro("Producto_Id", txtProductoId.Text.Trim()));
                oParameter.Add(new Parametro("Codigo_Barra", txtCodigoBarra.Text.Trim()));
                oParameter.Add(new Parametro("autor", NombreUsuario));
                oParameter.Add(new Parametro("Resultado", 0, true));
                oParameter.Add(new Parametro("Mensaje", "", true));
                oParameter.Add(new Parametro("empresaId", EmpresaId));

                //Iniciando Transaccion
                objDB.IniciarTransaccion();
                // A negative result counts as failure: the error is shown, the transaction is
                // rolled back and the negative value is returned to the caller.
                resultado = objDB.EjecutarSP("SP_ACTUALIZA_CODIGO_BARRA_PRODUCTO", oParameter);
                if ( resultado < 0)
                {
                    MostrarErrorTemporal(); ;     
                    objDB.CancelarTransaccion();
                    return resultado; 
                }

                objDB.ConfirmarTransaccion();
                // Set only after the commit, so the caller sees a new code only once the update
                // has been committed.
                GetCodigo_Producto_Nuevo = txtCodigoBarra.Text.Trim();
                objUtil.MostrarMensajeInformacion("Proceso Realizado de Forma Satisfactoria...", "", "Información" +
                      " del sistema");
                lOK = true;
                Close();
            }
            catch (Exception ex)
            {
                // resultado keeps its last value, which is 0 if the exception came before
                // EjecutarSP, and that value is returned.
                objUtil.MostrarMensajeError(ex.Message, "¡Error Inesperado!");

            }
            finally
            {
                // Runs on every exit path, including the early returns before IniciarTransaccion
                // and after ConfirmarTransaccion.
                objDB.CancelarTransaccion();
                CursorsDefault();
            }
            return resultado;
        }
        
    }
}
