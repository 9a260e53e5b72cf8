using System.Data;
using DralaZo;
using DralaZo.Forms;
using DralaZo.Servicios.Padron;
using IxteTro.AdministracionEmpresas;
using VelreFenDAL;
using VelreFenDAL.Logging;

namespace VelreFenERP
{
    /// <summary>
    /// Ventana principal (MDI) del ERP: el menú se arma con las opciones del usuario (DtMenu, de
    /// TACCESOS_OPCIONES_MENU por sus roles), cada opción abre su Formulario_Aejecutar por nombre
    /// de tipo con la sesión copiada, y al mostrarse arranca los procesos diarios.
    /// </summary>
    public class ERPFormPrincipal : ERPFromSuperBase
    {
        private readonly MenuStrip menuPrincipal = new MenuStrip();

        public ERPFormPrincipal()
        {
            Text = $"VelreFenERP - {ErpInfoSistema.NOMBRE_EMPRESA_OFICINA} [{NombreUsuario}]";
            IsMdiContainer = true;
            // Toda la pantalla también donde no hay gestor de ventanas que maximice (Xvfb).
            StartPosition = FormStartPosition.Manual;
            Bounds = Screen.PrimaryScreen.WorkingArea;
            WindowState = FormWindowState.Maximized;
            MainMenuStrip = menuPrincipal;
            Controls.Add(menuPrincipal);
            CrearMenu();
        }

        #region Menú

        /// <summary>
        /// Una entrada por opción: las que tienen Menu_Madre_Id van dentro de su opción madre
        /// (el módulo), las demás en la barra. DtMenu ya viene ordenado por módulo y Ordenno.
        /// </summary>
        private void CrearMenu()
        {
            menuPrincipal.Items.Clear();
            if (DtMenu == null) return;

            var entradas = new Dictionary<int, ToolStripMenuItem>();
            foreach (DataRow fila in DtMenu.Rows)
            {
                var entrada = new ToolStripMenuItem(objUtil.GetAsString("Nombre", fila)) { ToolTipText = objUtil.GetAsString("Titulo", fila), Tag = fila };
                if (objUtil.GetAsString("Formulario_Aejecutar", fila).Trim() != "") entrada.Click += (s, e) => AbrirOpcion(fila);
                entradas[objUtil.GetAsInt("Menu_Id", fila)] = entrada;
            }
            foreach (DataRow fila in DtMenu.Rows)
            {
                var entrada = entradas[objUtil.GetAsInt("Menu_Id", fila)];
                if (entradas.TryGetValue(objUtil.GetAsInt("Menu_Madre_Id", fila), out var madre) && madre != entrada) madre.DropDownItems.Add(entrada);
                else menuPrincipal.Items.Add(entrada);
            }
        }

        /// <summary>
        /// Abre la pantalla de la opción: modal si la opción lo indica, si no como ventana hija.
        /// FormRegistrarLicencia solo se abre por su método MuestaFormulario.
        /// </summary>
        private void AbrirOpcion(DataRow opcion)
        {
            string formulario = objUtil.GetAsString("Formulario_Aejecutar", opcion).Trim();
            try
            {
                if (formulario == typeof(FormRegistrarLicencia).FullName)
                {
                    FormRegistrarLicencia.MuestaFormulario(ErpInfoSistema.DIAS_RESTANTE_LICENCIA);
                    if (FormRegistrarLicencia.lOK) ErpInfoSistema.ES_LICENCIA_ACTIVA = true;
                    return;
                }

                CursorsWaitCursor();
                Form frm = CrearFormulario(formulario, this);
                if (objUtil.GetAsBoolean("Esmodal", opcion))
                {
                    using (frm) frm.ShowDialog(this);
                }
                else
                {
                    frm.MdiParent = this;
                    frm.Show();
                }
            }
            catch (Exception ex)
            {
                ERPLogger.LogError(ex, "ERPFormPrincipal.AbrirOpcion", NombreUsuario, EmpresaId);
                objUtil.MostrarMensajeError(ex.GetBaseException().Message, "¡Error Inesperado!");
            }
            finally
            {
                CursorsDefault();
            }
        }

        #endregion

        #region Procesos diarios

        protected override void OnShown(EventArgs e)
        {
            base.OnShown(e);
            IniciarProcesosDiarios();
        }

        /// <summary>
        /// Arranca en segundo plano lo que corre solo una vez al día: la actualización del padrón
        /// RNC de la DGII y el ciclo diario de administración de empresas. Cada proceso tiene sus
        /// propios bloqueos y su control de "ya se ejecutó hoy"; un error solo queda en la bitácora.
        /// </summary>
        private void IniciarProcesosDiarios()
        {
            string usuario = NombreUsuario;
            PadronJuridicoUpdaterService.IniciarAsync(usuario);
            Task.Run(() =>
            {
                try
                {
                    // Instancia propia: las transacciones de las pantallas no alcanzan al ciclo.
                    var resultado = EmpresaAdminBLL.EjecutarCicloDiarioAdministracionEmpresas(new DataDB(usuario), usuario);
                    if (!resultado.Exitoso) ERPLogger.LogWarning(resultado.Mensaje, "ERPFormPrincipal.CicloDiarioAdministracionEmpresas");
                }
                catch (Exception ex)
                {
                    ERPLogger.LogError(ex, "ERPFormPrincipal.CicloDiarioAdministracionEmpresas", usuario, EmpresaId);
                }
            });
        }

        #endregion
    }
}
