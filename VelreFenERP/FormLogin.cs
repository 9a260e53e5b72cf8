/*
 * Runs the login dialog. Clicking Entrar, or pressing Enter because it is the AcceptButton, first
 * calls IniciarSesion, which checks the typed user and password. On success, AbrirSesion stores
 * the user's company, office, working date and menu in the static ErpInfoSistema and in the DataDB
 * instance, and only then is VerificarLicencia called. ErpInfoSistema is the state shared with the
 * rest of the program, and the license lookup reads RNC_EMPRESA from it, so it is called only
 * after a successful login. The dialog returns OK whenever login succeeds, and LOGIN_OK tells
 * whether a license was also found or registered.
 */
using System.Data;
using DralaZo;
using DralaZo.Controles;
using DralaZo.Enums;
using DralaZo.Forms;
using IxteTro.Seguridad;
using VelreFenDAL;

namespace VelreFenERP
{
    /// <summary>
    /// Entrada al sistema: verifica usuario y clave contra TACCESOS_USUARIOS (PasswordHash, con
    /// PasswordSecurityHelper), abre la sesión en la empresa y la oficina del usuario y, si el
    /// equipo no tiene licencia registrada, muestra el registro de la licencia.
    /// </summary>
    public class FormLogin : ERPFromSuperBase
    {
        #region Controles

        private readonly VelreFenLabel lblUsuario = new VelreFenLabel { Text = "Usuario:", AutoSize = true, Location = new Point(30, 34) };
        /// <summary>
        /// Upper-casing the typed name is not what makes the match case-insensitive, because the
        /// query compares both sides with UPPER.
        /// </summary>
        private readonly VelreFenTextBox txtUsuario = new VelreFenTextBox { Location = new Point(130, 30), Size = new Size(240, 27), CharacterCasing = CharacterCasing.Upper, TabIndex = 0 };
        private readonly VelreFenLabel lblClave = new VelreFenLabel { Text = "Clave:", AutoSize = true, Location = new Point(30, 78) };
        private readonly VelreFenTextBox txtClave = new VelreFenTextBox { Location = new Point(130, 74), Size = new Size(240, 27), UseSystemPasswordChar = true, TabIndex = 1 };
        private readonly VelreFenButton btnEntrar = new VelreFenButton { Text = "Entrar", Location = new Point(130, 126), Size = new Size(115, 36), EstiloBoton = VelreFenButtonStyle.Primary, TabIndex = 2 };
        /// <summary>
        /// Cancel closes the dialog with DialogResult.Cancel through this property alone; the
        /// button has no Click handler.
        /// </summary>
        private readonly VelreFenButton btnCancelar = new VelreFenButton { Text = "Cancelar", Location = new Point(255, 126), Size = new Size(115, 36), EstiloBoton = VelreFenButtonStyle.Secondary, DialogResult = DialogResult.Cancel, TabIndex = 3 };

        #endregion

        public FormLogin()
        {
            Text = "VelreFenERP - Entrada al Sistema";
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterScreen;
            MaximizeBox = false;
            MinimizeBox = false;
            ClientSize = new Size(410, 190);
            Controls.AddRange(new Control[] { lblUsuario, txtUsuario, lblClave, txtClave, btnEntrar, btnCancelar });
            // Enter fires btnEntrar's Click and Esc triggers btnCancelar, so the keyboard follows
            // the same paths as the buttons.
            AcceptButton = btnEntrar;
            CancelButton = btnCancelar;
            btnEntrar.Click += btnEntrar_Click;
        }

        private void btnEntrar_Click(object sender, EventArgs e)
        {
            // A failed login leaves the dialog open for another try; the message and focus are
            // already set inside IniciarSesion.
            if (!IniciarSesion(txtUsuario.Text, txtClave.Text)) return;
            VerificarLicencia();
            // OK is set even when no license was registered, so callers read
            // ErpInfoSistema.LOGIN_OK to know that.
            DialogResult = DialogResult.OK;
            Close();
        }

        #region Sesión

        /// <summary>
        /// Verifica usuario y clave y abre la sesión: DataDB.GetInstance(usuario) con EMPRESA_ID,
        /// OFICINA_ID y FECHA_TRABAJO, ErpInfoSistema con los datos de la oficina, el usuario y
        /// sus opciones de menú (DTMenu). Un campo vacío, una clave incorrecta o un usuario
        /// inactivo se rechazan con su mensaje y devuelven false.
        /// </summary>
        public bool IniciarSesion(string usuario, string clave)
        {
            // A null name becomes empty, and surrounding spaces are dropped so they don't count as
            // part of the name.
            usuario = (usuario ?? "").Trim();
            if (usuario == "")
            {
                objUtil.MostrarMensajeAdvertencia("Debe Digitar el Usuario ...");
                txtUsuario.Focus();
                return false;
            }
            // The password is not trimmed, so spaces are part of it; only null or empty is
            // rejected.
            if (string.IsNullOrEmpty(clave))
            {
                objUtil.MostrarMensajeAdvertencia("Debe Digitar la Clave ...");
                txtClave.Focus();
                return false;
            }

            try
            {
                // The wait cursor is reset in the finally block, so every return below, and any
                // exception, restores it.
                CursorsWaitCursor();
                // All rows for the name are loaded, one per company the user belongs to, because
                // the password is checked in code against each stored hash rather than in SQL. A
                // null EsActivo counts as active, and a null EsBloqueado or EsSuperAdmin counts as
                // false.
                DataTable dtUsuario = objDB.GetSQL(@"
                    SELECT Nombre_Usuario, Empresa_Id, Oficina_Id, PasswordHash,
                           ISNULL(EsActivo, 1) AS EsActivo, ISNULL(EsBloqueado, 0) AS EsBloqueado, ISNULL(EsSuperAdmin, 0) AS EsSuperAdmin
                    FROM TACCESOS_USUARIOS
                    WHERE UPPER(LTRIM(RTRIM(Nombre_Usuario))) = UPPER(@Usuario)
                    ORDER BY Empresa_Id",
                    new List<Parametro> { new("@Usuario", usuario) });

                // The first row in Empresa_Id order whose hash verifies wins. With the same name
                // in companies 1 and 3 and the password matching both, the session opens in
                // company 1. No rows at all gives null and the same message as a wrong password.
                DataRow? fila = dtUsuario.Rows.Cast<DataRow>().FirstOrDefault(r => PasswordSecurityHelper.VerifyPassword(clave, objUtil.GetAsString("PasswordHash", r)));
                if (fila == null)
                {
                    objUtil.MostrarMensajeError("Usuario o Clave Incorrecta ...", "Acceso Denegado");
                    txtClave.Focus();
                    return false;
                }
                // Status is checked only after the password matches, so only someone who knew the
                // password learns the account is inactive or blocked; other matching rows are not
                // tried.
                if (!objUtil.GetAsBoolean("EsActivo", fila) || objUtil.GetAsBoolean("EsBloqueado", fila))
                {
                    objUtil.MostrarMensajeAdvertencia("El Usuario se encuentra Inactivo o Bloqueado ...");
                    return false;
                }

                AbrirSesion(fila);
                return true;
            }
            catch (Exception ex)
            {
                // Errors from the query, the hashing or the session opening are shown and count as
                // a failed login; whatever AbrirSesion had already set before the failure stays
                // set.
                objUtil.MostrarMensajeError(ex.Message, "¡Error Inesperado!");
                return false;
            }
            finally
            {
                CursorsDefault();
            }
        }

        private void AbrirSesion(DataRow usuario)
        {
            // The stored name is trimmed, so the session uses the database spelling rather than
            // what was typed.
            string nombre = objUtil.GetAsString("Nombre_Usuario", usuario).Trim();
            int empresaId = objUtil.GetAsInt("Empresa_Id", usuario);
            int oficinaId = objUtil.GetAsInt("Oficina_Id", usuario);

            // Company and office are set on this instance before the office query below runs
            // through it.
            DataDB db = DataDB.GetInstance(nombre);
            db.EMPRESA_ID = empresaId;
            db.OFICINA_ID = oficinaId;

            ErpInfoSistema.NOMBRE_USUARIO = nombre;
            ErpInfoSistema.ES_SUPER_ADMINISTRADOR = objUtil.GetAsBoolean("EsSuperAdmin", usuario);
            ErpInfoSistema.EMPRESA_ID = empresaId;
            ErpInfoSistema.OFICINA_ID = oficinaId;

            // Empresa, RNC, oficina y fecha de trabajo; ErpInfoSistema las pasa también a DataDB.
            DataTable dtOficina = db.GetSQL("SELECT * FROM VEMPRESAS_OFICINAS WHERE Empresa_Id = @EmpresaId AND Oficina_Id = @OficinaId",
                new List<Parametro> { new("@EmpresaId", empresaId), new("@OficinaId", oficinaId) });
            // Without a row for this company and office, ActualizarDatosOficina is skipped and the
            // office fields keep their earlier values.
            if (dtOficina.Rows.Count > 0) ErpInfoSistema.ActualizarDatosOficina(dtOficina.Rows[0], dtOficina);
            // The working date falls back to today only when nothing has set it yet, that is, when
            // it still holds the default DateTime value.
            if (ErpInfoSistema.FECHA_TRABAJO == default) ErpInfoSistema.SET_FECHA_TRABAJO(DateTime.Today);

            // Menu options are loaded by the trimmed stored name.
            ErpInfoSistema.DTMenu = db.GetOpcionesUsuario(nombre);

            // Last login is stamped with the database server's clock (GETDATE), on this user's row
            // in the chosen company.
            db.EjecutarSQL("UPDATE TACCESOS_USUARIOS SET Ultimo_Login = GETDATE() WHERE Nombre_Usuario = @Usuario AND Empresa_Id = @EmpresaId",
                new List<Parametro> { new("@Usuario", nombre), new("@EmpresaId", empresaId) });
        }

        #endregion

        #region Licencia

        /// <summary>
        /// true si TSISTEMA_LICENCIAS tiene la licencia de este equipo (su serial) o de la
        /// empresa (RNC + "DESKTOP"), guardadas cifradas como las guarda FormRegistrarLicencia.
        /// </summary>
        private bool LicenciaRegistrada()
        {
            // The machine serial is stored in ErpInfoSistema as a side effect, before the lookup.
            ErpInfoSistema.SERIAL_NUMERO = objUtil.GetSerialNumber();
            // Dashes are removed, so an RNC written as 1-23-45 is encrypted as 12345DESKTOP.
            string rnc = (ErpInfoSistema.RNC_EMPRESA ?? "").Replace("-", "").Trim();
            string serial = ErpInfoSistema.SERIAL_NUMERO.Trim();

            // One query checks both keys at once: the machine serial and the company key, each
            // encrypted before comparing, because the column holds encrypted values. An empty
            // serial or RNC is sent as an empty string instead of being encrypted.
            DataTable dt = objDB.GetSQL("SELECT COUNT(*) FROM TSISTEMA_LICENCIAS WHERE Serial_Numero IN (@Serial, @SerialEmpresa)",
                new List<Parametro>
                {
                    new("@Serial", serial == "" ? "" : ObjEncriptador.Encriptar(serial)),
                    new("@SerialEmpresa", rnc == "" ? "" : ObjEncriptador.Encriptar(rnc + "DESKTOP"))
                });
            // COUNT(*) always returns one row, so reading cell [0][0] has no empty case; any match
            // counts as licensed.
            return Convert.ToInt32(dt.Rows[0][0]) > 0;
        }

        /// <summary>
        /// Sin licencia registrada se abre FormRegistrarLicencia ("expiró"); el programa sigue
        /// después de cerrarlo, y ES_LICENCIA_ACTIVA dice si quedó registrada.
        /// </summary>
        public void VerificarLicencia()
        {
            // When a license is found, the registration form is skipped and the remaining days are
            // left as they were.
            ErpInfoSistema.ES_LICENCIA_ACTIVA = LicenciaRegistrada();
            if (!ErpInfoSistema.ES_LICENCIA_ACTIVA)
            {
                // Remaining days drop to zero whenever no license is found.
                ErpInfoSistema.DIAS_RESTANTE_LICENCIA = 0;
                FormRegistrarLicencia.MuestaFormulario(0);
                // The form's static lOK decides the result, so closing the form without
                // registering leaves the license inactive.
                ErpInfoSistema.ES_LICENCIA_ACTIVA = FormRegistrarLicencia.lOK;
            }
            // LOGIN_OK follows only the license state here; from the click handler, a failed
            // password never reaches this method.
            ErpInfoSistema.LOGIN_OK = ErpInfoSistema.ES_LICENCIA_ACTIVA;
        }

        #endregion
    }
}
