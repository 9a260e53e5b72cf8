/*
 * A modal licence dialog that is only created by the static MuestaFormulario, which fills in a
 * notice about the days left and shows it with ShowDialog. On load the notice and the machine
 * serial from objUtil are shown. The user pastes an activation code, which is decrypted and split
 * on '|'. The first field must equal the serial or RncEmpresa, and the third must read DESKTOP. On
 * a match, SP_SISTEMA_REGISTRAR_LICENCIA is run inside an objDB transaction. The static lOK tells
 * the caller afterwards whether registration succeeded.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using VelreFenDAL;

namespace DralaZo.Forms
{
    public partial class FormRegistrarLicencia : ERPFromSuperBase
    {
        /// <summary>
        /// Notice text set by MuestaFormulario before ShowDialog and copied into textBox1 on load.
        /// </summary>
        public string mensaje { get; set; } = "";

        /// <summary>
        /// Static result for the caller, true only after the stored procedure succeeds; cancel and
        /// every failed check leave it false.
        /// </summary>
        static public bool lOK { get; set; }
        private string serialNumero = "";

        /// <summary>
        /// Private, so the form can only be opened through MuestaFormulario.
        /// </summary>
        private FormRegistrarLicencia()
        {
            InitializeComponent();
        }
        private void FormRegistrarLicencia_Load(object sender, EventArgs e)
        {
            try
            {
                textBox1.Text = this.mensaje;

                // The designer sets both boxes to Upper casing; switching to Normal keeps the
                // text's case as it is.
                txtNumeroSerial.CharacterCasing = CharacterCasing.Normal;
                txtCodigoActivacion.CharacterCasing = CharacterCasing.Normal;

                // Kept in serialNumero for the comparison in btnRegistrar_Click.
                serialNumero = objUtil.GetSerialNumber();
                txtNumeroSerial.Text = serialNumero;

            }
            catch (Exception ex)
            {
                objUtil.MostrarMensajeError(ex.Message, "¡Error Inesperado!");
            }
        }
        private void btnCerrar_Click(object sender, EventArgs e)
        {
            this.Close();
            lOK = false;
        }

        private void btnRegistrar_Click(object sender, EventArgs e)
        {
            string clave = "";
            string codigoActivacion2 = "";
            string temporalID = "";

            try
            {
                clave = ObjEncriptador.Desencriptar(txtCodigoActivacion.Text.Trim());

                // Example: a decrypted "ABC-1|x|desktop" gives the key "ABC1" once dashes are
                // removed, and the marker "DESKTOP". With fewer than three fields the marker stays
                // empty and the code is rejected.
                string[] sDatos = clave.Split('|');
                clave = sDatos[0];

                if (sDatos.Length >= 3)
                {
                    codigoActivacion2 = sDatos[2].ToUpper();
                }

                codigoActivacion2 = codigoActivacion2.Replace("\0", "").Trim();

                //Validar La Clave
                clave = clave.Replace("\0", "").Trim();
                // Dashes are removed from the key and from RncEmpresa but not from serialNumero,
                // so a serial is only matched exactly as read.
                clave = clave.Replace("-", "");
                RncEmpresa = RncEmpresa.Replace("-", "");

                // Reset first, so each branch that returns a message leaves the result false.
                lOK = false;
                if (serialNumero.Trim() == "" && RncEmpresa.Trim() == "")
                {
                    objUtil.MostrarMensajeAdvertencia("El Sistema no ha Podido Identificar el Numero de Serial ...");
                }
                else if (clave == "")
                {
                    objUtil.MostrarMensajeAdvertencia("Debe Digitar Código de Activación ...");
                    txtCodigoActivacion.Focus();
                }
                else if ((serialNumero != clave && RncEmpresa != clave) || codigoActivacion2 != "DESKTOP")
                {
                    objUtil.MostrarMensajeError("Código de Activación Invalido ...");
                    txtCodigoActivacion.Focus();
                }
                else
                {
                    CursorsWaitCursor();
                    // A key that matched the company RNC registers the value RncEmpresa +
                    // "DESKTOP" as the serial.
                    if (clave == RncEmpresa)
                    {
                        serialNumero = RncEmpresa + "DESKTOP";
                    }

                    // From here clave holds the code as typed, not decrypted, so that form is what
                    // gets stored.
                    clave = txtCodigoActivacion.Text;

                    // The serial is sent both encrypted and in plain text as SerialNumerollave.
                    string serialNumberEncriptar = ObjEncriptador.Encriptar(serialNumero.Trim());
                    temporalID = objUtil.GetTemporalID();

                    //Agregando Parametros
                    var lstParameters = new List<Parametro>
                    {
                        new ("IdentificadorTemp", temporalID),
                        new ("SerialNumero", serialNumberEncriptar),
                        new ("CodigoActivacion", clave),
                        new ("SerialNumerollave", serialNumero.Trim()),
                        new ("Autor", NombreUsuario),
                        new ("empresaId", EmpresaId)
                    };

                    objDB.IniciarTransaccion();
                    // A negative result means failure; temporalID is passed to the error form and
                    // the transaction is not confirmed.
                    if (objDB.EjecutarSP("SP_SISTEMA_REGISTRAR_LICENCIA",lstParameters)<0)
                    {
                        var fmt = new ERPFormMensajeErrores();
                        fmt.TemporalId = temporalID;
                        fmt.ShowDialog();                        
                    }
                    else
                    {
                        objDB.ConfirmarTransaccion();
                        objUtil.MostrarMensajeInformacion("Datos Registrado de Forma Satisfactoria ...");
                        lOK = true;
                        this.Close();
                    }
                }
            }
            catch (Exception ex)
            {
                objUtil.MostrarMensajeError(ex.Message, "¡Error Inesperado!");
            }
            finally
            {
                objDB.CancelarTransaccion();
                CursorsDefault();
            }
        }


        public static void MuestaFormulario(int diasLimiteSinLicensia)
        {
            FormRegistrarLicencia f = new FormRegistrarLicencia();

            try
            {

                string expiraExpiro = "expirará pronto";
                // Zero or negative values are clamped, so -3 shows "0 días" with the wording
                // "expiró".
                if (diasLimiteSinLicensia <= 0)
                {
                    diasLimiteSinLicensia = 0;
                    expiraExpiro = "expiró";
                }

                f.mensaje =
                @$"Su licencia de VelreFenERP expira en {diasLimiteSinLicensia} días.


Le informamos que su licencia de VelreFenERP {expiraExpiro}. Para continuar disfrutando de todas las funcionalidades del sistema y evitar interrupciones en su trabajo, le recomendamos renovar su licencia.

Beneficios de renovar:

-> Actualizaciones y mejoras continuas.
-> Soporte técnico especializado.
-> Acceso a nuevas herramientas y funcionalidades.

¿Cómo renovar?

Comuníquese con nuestro equipo de soporte:
-> Teléfono: (555) 010-0100 / (555) 010-0101
-> Correo electrónico: contacto@soporte-erp.example
-> Sitio web: www.soporte-erp.example";

                f.ShowDialog();
            }
            catch (Exception)
            {
                // The exception is rethrown to the caller; finally still disposes the form.
                throw;
            }
            finally
            {
                f.Dispose();
            }
        }

    }
}
