using DralaZo.Servicios;
using DralaZo.Temas;
using DralaZo.Utilidades;
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using VelreFenDAL;
using VelreFenDAL.Interfaces;

namespace DralaZo.Forms
{
    /// <summary>
    /// Formulario base de todas las pantallas del ERP: datos de la sesión (empresa, oficina,
    /// usuario, menú), acceso a datos (objDB o la base inyectada), utilidades (objUtil), cifrado,
    /// cursor de espera y el tema visual, que se vuelve a aplicar en cada cambio de tema.
    /// </summary>
    public class ERPFromSuperBase : Form
    {
        #region Propiedades de Sesión

        [Browsable(false)] public int EmpresaId { get; set; }
        [Browsable(false)] public int OficinaId { get; set; }
        [Browsable(false)] public string NombreUsuario { get; set; } = "";
        [Browsable(false)] public DataTable DtMenu { get; set; }
        [Browsable(false)] public bool EsSuperAdministrador { get; set; }
        [Browsable(false)] public string RncEmpresa { get; set; } = "";
        [Browsable(false)] public Image LogoEmpresa { get; set; }

        /// <summary>Forma de impresión de la caja del equipo (variable CAJA_METODO_IMPRIME_{serial}).</summary>
        [Browsable(false)] public string CajaMetodoImprime { get; set; } = "";

        #endregion

        #region Datos y Utilidades

        /// <summary>Utilidades del formulario: mensajes, lectura de campos, validadores.</summary>
        public ERPUtils objUtil { get; set; }

        /// <summary>Acceso a datos de la sesión; null en modo de auditoría sin conexión.</summary>
        [Browsable(false)] public DataDB objDB { get; set; }

        /// <summary>Base de datos inyectada por quien abre el formulario; tiene prioridad sobre objDB.</summary>
        [Browsable(false)] public IDataBD DbInyectada { get; set; }

        /// <summary>Cifrado con la clave del programa.</summary>
        [Browsable(false)] public Encriptador ObjEncriptador { get; set; } = new Encriptador();

        /// <summary>La base inyectada, o objDB.</summary>
        public IDataBD ObtenerDbOperativo() => DbInyectada ?? objDB;

        #endregion

        #region Estado

        /// <summary>True en tiempo de ejecución (false en el diseñador): habilita el trabajo con datos.</summary>
        public bool EnEjecusion { get; set; } = LicenseManager.UsageMode != LicenseUsageMode.Designtime;

        /// <summary>Resultado para quien abrió el formulario: true si la operación se completó.</summary>
        [Browsable(false)] public bool lOK { get; set; }

        /// <summary>Con true el formulario no consulta la base de datos al cargarse.</summary>
        [Browsable(false)] public bool OmitirCargaDatosEnLoad { get; set; }

        /// <summary>True cuando el formulario se construye en el diseñador, sin datos ni servicios.</summary>
        [Browsable(false)] public bool ModoAuditoriaOffline => LicenseManager.UsageMode == LicenseUsageMode.Designtime;

        /// <summary>Resultado de la verificación de permisos al cargar.</summary>
        [Browsable(false)] public bool AccesoAutorizado { get; protected set; } = true;

        /// <summary>Con true (por defecto) el tema también pasa por ModernFormStylizer.</summary>
        [Browsable(false)] public bool UseLegacyStylizer { get; set; } = true;

        #endregion

        #region Constructores

        /// <summary>Sesión tomada de ErpInfoSistema.</summary>
        public ERPFromSuperBase()
        {
            EmpresaId = ErpInfoSistema.EMPRESA_ID;
            OficinaId = ErpInfoSistema.OFICINA_ID;
            NombreUsuario = ErpInfoSistema.NOMBRE_USUARIO ?? "";
            DtMenu = ErpInfoSistema.DTMenu;
            EsSuperAdministrador = ErpInfoSistema.ES_SUPER_ADMINISTRADOR;
            RncEmpresa = ErpInfoSistema.RNC_EMPRESA ?? "";
            Inicializar();
        }

        /// <summary>Sesión tomada del contexto recibido (o de ErpInfoSistema si es null).</summary>
        public ERPFromSuperBase(ISessionContext sessionContext) : this()
        {
            if (sessionContext == null) return;
            EmpresaId = sessionContext.EmpresaId;
            OficinaId = sessionContext.OficinaId;
            NombreUsuario = sessionContext.NombreUsuario ?? "";
            DtMenu = sessionContext.Menu;
            EsSuperAdministrador = sessionContext.EsSuperAdministrador;
            RncEmpresa = sessionContext.RncEmpresa ?? "";
            LogoEmpresa = sessionContext.LogoEmpresa;
        }

        private void Inicializar()
        {
            OmitirCargaDatosEnLoad = ModoAuditoriaOffline;
            objUtil = new ERPUtils { ModoSilencioso = ModoAuditoriaOffline, NOMBRE_USUARIO = NombreUsuario };
            if (!ModoAuditoriaOffline)
            {
                objDB = DataDB.GetInstance("");
                if (EmpresaId <= 0) EmpresaId = objDB.EMPRESA_ID;
                if (OficinaId <= 0) OficinaId = objDB.OFICINA_ID;
                if (string.IsNullOrEmpty(NombreUsuario)) NombreUsuario = objDB.NOMBRE_USUARIO ?? "";
            }

            // Aquí los controles de la forma derivada aún no existen; OnLoad vuelve a aplicar el tema.
            try { ApplyThemeStyles(); } catch (NullReferenceException) { }
            ThemeManager.ThemeChanged += ThemeManager_ThemeChanged;
            Disposed += (s, e) => ThemeManager.ThemeChanged -= ThemeManager_ThemeChanged;
        }

        #endregion

        #region Tema

        /// <summary>
        /// Colores del tema para el formulario. Se llama desde el constructor (antes de que la
        /// clase derivada cree sus controles) y en cada cambio de tema; las derivadas la
        /// sobrescriben llamando primero a la base.
        /// </summary>
        protected virtual void ApplyThemeStyles()
        {
            BackColor = ThemeManager.Background;
            ForeColor = ThemeManager.TextPrimary;
            TitleBarManager.ApplyTitleBarTheme(this);
        }

        private void AplicarTemaCompleto()
        {
            if (IsDisposed) return;
            if (UseLegacyStylizer) ModernFormStylizer.ApplyModernStyles(this, true);
            ApplyThemeStyles();
        }

        private void ThemeManager_ThemeChanged(object sender, EventArgs e)
        {
            if (IsHandleCreated && !IsDisposed) BeginInvoke((MethodInvoker)AplicarTemaCompleto);
        }

        /// <summary>Centra en pantalla un formulario de nivel superior que no tiene dueño.</summary>
        protected virtual void PosicionarEnPantallaEjecucion()
        {
            if (!TopLevel || Owner != null || MdiParent != null || WindowState != FormWindowState.Normal) return;
            Rectangle area = Screen.FromControl(this).WorkingArea;
            Location = new Point(area.Left + Math.Max(0, (area.Width - Width) / 2), area.Top + Math.Max(0, (area.Height - Height) / 2));
        }

        protected override void OnLoad(EventArgs e)
        {
            if (EnEjecusion && !ModoAuditoriaOffline)
            {
                if (UseLegacyStylizer) ModernFormStylizer.ApplyModernStyles(this);
                ApplyThemeStyles();
                if (StartPosition == FormStartPosition.CenterScreen || StartPosition == FormStartPosition.WindowsDefaultLocation) PosicionarEnPantallaEjecucion();
            }
            base.OnLoad(e);
        }

        #endregion

        #region Formularios por Nombre

        /// <summary>
        /// Crea el formulario cuyo tipo se nombra con su espacio de nombres (por ejemplo
        /// "BelbeLio.FormCajaChicasR"); el ensamblado se busca entre los cargados o por el nombre
        /// del espacio. Un formulario del ERP recibe la sesión de origen.
        /// </summary>
        public static Form CrearFormulario(string nombreTipo, ERPFromSuperBase? origen = null)
        {
            if (string.IsNullOrWhiteSpace(nombreTipo)) throw new ArgumentException("No se indicó el formulario a abrir.", nameof(nombreTipo));
            nombreTipo = nombreTipo.Trim();
            Type? tipo = AppDomain.CurrentDomain.GetAssemblies().Select(a => a.GetType(nombreTipo, false)).FirstOrDefault(t => t != null);
            for (int punto = nombreTipo.LastIndexOf('.'); tipo == null && punto > 0; punto = nombreTipo.LastIndexOf('.', punto - 1))
            {
                try { tipo = System.Reflection.Assembly.Load(nombreTipo.Substring(0, punto)).GetType(nombreTipo, false); }
                catch (System.IO.IOException) { }
            }
            if (tipo == null || !typeof(Form).IsAssignableFrom(tipo)) throw new InvalidOperationException("No se encontró el formulario '" + nombreTipo + "'.");

            var frm = (Form)Activator.CreateInstance(tipo)!;
            if (origen != null && frm is ERPFromSuperBase erp)
            {
                erp.EmpresaId = origen.EmpresaId;
                erp.OficinaId = origen.OficinaId;
                erp.NombreUsuario = origen.NombreUsuario;
                erp.DtMenu = origen.DtMenu;
                erp.EsSuperAdministrador = origen.EsSuperAdministrador;
                erp.RncEmpresa = origen.RncEmpresa;
                erp.LogoEmpresa = origen.LogoEmpresa;
                erp.CajaMetodoImprime = origen.CajaMetodoImprime;
                erp.EnEjecusion = origen.EnEjecusion;
                erp.DbInyectada = origen.DbInyectada;
            }
            return frm;
        }

        #endregion

        #region Cursor

        public void CursorsWaitCursor()
        {
            UseWaitCursor = true;
            Cursor.Current = Cursors.WaitCursor;
        }

        public void CursorsDefault()
        {
            UseWaitCursor = false;
            Cursor.Current = Cursors.Default;
        }

        #endregion
    }
}
