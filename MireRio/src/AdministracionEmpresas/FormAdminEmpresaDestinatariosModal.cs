/*
 * Shows a modal dialog where the user picks which active system users of one company get billing
 * alerts and payment reminders, marks at most one of them as principal, and toggles the system
 * alert for each. The constructor builds the layout and defers loading to the form's Load event.
 * CargarDatos checks permission, then merges the active users with the stored recipient records
 * and fills the grid, tagging each row with its DTO. Guardar checks permission again, writes the
 * checkbox values back into those tagged DTOs, enforces a single principal and hands the filtered
 * list to EmpresaNotificationBLL. The DTOs attached as row Tags are the state that load and save
 * share.
 */
using System;
using System.Linq;
using System.Drawing;
using System.Windows.Forms;
using System.Collections.Generic;
using IxteTro.Seguridad;
using IxteTro.AdministracionEmpresas;
using DralaZo.Forms;
using DralaZo.Temas;
using DralaZo.Enums;
using DralaZo.Utilidades;
using DralaZo.Controles;
using VelreFenDAL.Interfaces;
using VelreFenDAL.Logging;

namespace MireRio.AdministracionEmpresas
{
    public class FormAdminEmpresaDestinatariosModal : ERPFromSuperBase
    {
        /// <summary>
        /// Company whose recipients are listed and saved, used in every data and audit call.
        /// Permission checks and CrearContextoAdmin use the inherited EmpresaId instead. A value of
        /// 0 or less blocks both loading and saving.
        /// </summary>
        private readonly int _empresaId;
        private readonly string _nombreEmpresa;

        private Panel pnHeader = null!, pnBotones = null!;
        private Label lblTitulo = null!, lblDesc = null!;
        private DataGridView dtgDestinatarios = null!;
        private VelreFenButton btnGuardar = null!, btnCancelar = null!;

        /// <summary>
        /// Rebuilt on every load. The same instances become the grid rows' Tags, and Guardar
        /// changes them in place.
        /// </summary>
        private List<DestinatarioNotificacionDTO> _destinatarios = new List<DestinatarioNotificacionDTO>();

        /// <summary>
        /// A null name becomes "" so the title label can fall back to its generic text. Loading
        /// runs on Load, so it reads whatever inherited session properties were set before the form
        /// was shown.
        /// </summary>
        public FormAdminEmpresaDestinatariosModal(int empresaId = 0, string nombreEmpresa = "")
        {
            _empresaId = empresaId;
            _nombreEmpresa = nombreEmpresa ?? "";
            this.UseLegacyStylizer = false;
            InitializeCustomComponents();
            this.Load += (s, e) => CargarDatos();
        }

        /// <summary>
        /// Builds the whole layout in code and adds controls in a set order: the header panel, then
        /// the button panel, then the grid.
        /// </summary>
        private void InitializeCustomComponents()
        {
            this.SuspendLayout();
            this.Text = "Destinatarios de Notificaciones — VelreFenERP";
            this.Width = 700;
            this.Height = 470;
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.BackColor = ColorTokens.Background;

            pnHeader = new Panel
            {
                Name = "pnHeader",
                Dock = DockStyle.Top,
                AutoSize = true,
                AutoSizeMode = AutoSizeMode.GrowAndShrink,
                Padding = new Padding(16, 12, 16, 8),
                BackColor = ColorTokens.Background
            };

            lblTitulo = new Label
            {
                Name = "lblTitulo",
                Text = string.IsNullOrWhiteSpace(_nombreEmpresa)
                    ? "Destinatarios de Cobranza"
                    : $"Destinatarios de Cobranza: {_nombreEmpresa}",
                Font = TypographyTokens.Title,
                ForeColor = ColorTokens.TextPrimary,
                Dock = DockStyle.Top,
                Height = 28,
                AutoSize = false,
                AutoEllipsis = true
            };

            lblDesc = new Label
            {
                Name = "lblDesc",
                Text = "Marque los usuarios que recibirán alertas de facturación y recordatorios de pago de esta empresa.",
                Font = TypographyTokens.Caption,
                ForeColor = ColorTokens.TextSecondary,
                Dock = DockStyle.Top,
                Height = 22,
                AutoSize = false,
                AutoEllipsis = true,
                Margin = new Padding(0, 2, 0, 0)
            };

            // Both labels dock Top, and docking runs from the last child added to the first.
            // Adding lblDesc before lblTitulo therefore puts the title above the description.
            pnHeader.Controls.Add(lblDesc);
            pnHeader.Controls.Add(lblTitulo);
            this.Controls.Add(pnHeader);

            pnBotones = new Panel
            {
                Name = "pnBotones",
                Dock = DockStyle.Bottom,
                Height = 58,
                Padding = new Padding(16, 11, 16, 11),
                BackColor = ColorTokens.SurfaceSecondary
            };
            // Draws a 1-pixel border line across the top of the button bar. The pen is created and
            // disposed on each paint.
            pnBotones.Paint += (s, e) =>
            {
                using var pen = new Pen(ColorTokens.Border, 1);
                e.Graphics.DrawLine(pen, 0, 0, pnBotones.Width, 0);
            };

            // With RightToLeft flow, the first button added (Cancelar) sits at the right edge and
            // Guardar appears to its left.
            var flpBotones = new FlowLayoutPanel
            {
                Name = "flpBotones",
                Dock = DockStyle.Right,
                AutoSize = true,
                AutoSizeMode = AutoSizeMode.GrowAndShrink,
                FlowDirection = FlowDirection.RightToLeft,
                WrapContents = false,
                BackColor = Color.Transparent,
                Margin = new Padding(0),
                Padding = new Padding(0)
            };

            btnCancelar = new VelreFenButton
            {
                Name = "btnCancelar",
                Text = "Cancelar",
                DialogResult = DialogResult.Cancel,
                Size = new Size(120, 36),
                TipoBoton = TbTipoBoton.Cancelar,
                EstiloBoton = VelreFenButtonStyle.Ghost,
                Font = TypographyTokens.Button,
                Margin = new Padding(8, 0, 0, 0),
                TabIndex = 2
            };
            btnCancelar.Click += (s, e) => Close();
            flpBotones.Controls.Add(btnCancelar);

            btnGuardar = new VelreFenButton
            {
                Name = "btnGuardar",
                Text = "Guardar Destinatarios",
                Size = new Size(205, 36),
                TipoBoton = TbTipoBoton.Editar,
                EstiloBoton = VelreFenButtonStyle.Primary,
                Font = TypographyTokens.Button,
                Margin = new Padding(0),
                TabIndex = 1
            };
            btnGuardar.Click += (s, e) => Guardar();
            flpBotones.Controls.Add(btnGuardar);

            pnBotones.Controls.Add(flpBotones);
            this.Controls.Add(pnBotones);

            // The grid docks Fill. Because BringToFront runs after both panels are added, the grid
            // is docked last and takes only the space the panels leave.
            dtgDestinatarios = new DataGridView
            {
                Name = "dtgDestinatarios",
                Dock = DockStyle.Fill,
                BackgroundColor = ColorTokens.Surface,
                BorderStyle = BorderStyle.None,
                RowHeadersVisible = false,
                AllowUserToAddRows = false,
                AllowUserToDeleteRows = false,
                SelectionMode = DataGridViewSelectionMode.FullRowSelect,
                MultiSelect = false,
                AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill,
                EnableHeadersVisualStyles = false,
                TabIndex = 0
            };
            
            DataGridViewExtensions.HabilitarDobleBufer(dtgDestinatarios);
            DataGridViewExtensions.ApplyStandardTheme(dtgDestinatarios);
            dtgDestinatarios.Paint += DtgDestinatarios_PaintEmptyState;

            // The column names Activo, Principal and AlertaSistema are how Guardar reads values
            // back. The order of all five columns must match the value order passed to Rows.Add in
            // CargarDatos. RecibeEmail has no column, so it keeps whatever value the DTO already
            // has.
            dtgDestinatarios.Columns.Add(new DataGridViewCheckBoxColumn { Name = "Activo", HeaderText = "Notificar", Width = 70, FillWeight = 50f });
            dtgDestinatarios.Columns.Add(new DataGridViewCheckBoxColumn { Name = "Principal", HeaderText = "Principal", Width = 75, FillWeight = 55f });
            dtgDestinatarios.Columns.Add(new DataGridViewTextBoxColumn { Name = "Usuario", HeaderText = "Usuario", Width = 120, ReadOnly = true, FillWeight = 80f });
            dtgDestinatarios.Columns.Add(new DataGridViewTextBoxColumn { Name = "NombreCompleto", HeaderText = "Nombre Completo", Width = 220, ReadOnly = true, FillWeight = 140f });
            dtgDestinatarios.Columns.Add(new DataGridViewCheckBoxColumn { Name = "AlertaSistema", HeaderText = "Alerta Sistema", Width = 95, FillWeight = 65f });

            this.Controls.Add(dtgDestinatarios);
            dtgDestinatarios.BringToFront();

            // Enter triggers Guardar and Escape triggers Cancelar.
            this.AcceptButton = btnGuardar;
            this.CancelButton = btnCancelar;
            this.ResumeLayout(true);
        }

        /// <summary>
        /// Draws a centred message only while the grid has no rows, inside the area below the
        /// column headers. For example, a 200-pixel-high client area with a 30-pixel header leaves
        /// 170 pixels. Nothing is drawn when either side is 20 pixels or less. The text colour is
        /// adjusted for a 4.5 contrast ratio against the grid's background.
        /// </summary>
        private void DtgDestinatarios_PaintEmptyState(object? sender, PaintEventArgs e)
        {
            if (dtgDestinatarios is null || dtgDestinatarios.Rows.Count > 0)
                return;

            var bounds = dtgDestinatarios.ClientRectangle;
            int headerHeight = dtgDestinatarios.ColumnHeadersVisible ? dtgDestinatarios.ColumnHeadersHeight : 0;
            bounds = new Rectangle(bounds.X, bounds.Y + headerHeight, bounds.Width, Math.Max(0, bounds.Height - headerHeight));

            if (bounds.Width <= 20 || bounds.Height <= 20)
                return;

            TextRenderer.DrawText(
                e.Graphics,
                "No hay usuarios activos disponibles para esta empresa.",
                TypographyTokens.Body,
                bounds,
                ThemeManager.EnsureContrast(ColorTokens.TextSecondary, dtgDestinatarios.BackgroundColor, 4.5),
                TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter | TextFormatFlags.WordBreak);
        }

        /// <summary>
        /// Reapplies the theme colours to the form, panels, labels, grid and buttons. It returns
        /// early while the form is disposing, and each field is null-checked so the method
        /// tolerates being called before the controls exist.
        /// </summary>
        protected override void ApplyThemeStyles()
        {
            base.ApplyThemeStyles();
            if (this.IsDisposed || this.Disposing) return;

            this.BackColor = ColorTokens.Background;
            if (pnHeader is not null) pnHeader.BackColor = ColorTokens.Background;
            if (pnBotones is not null)
            {
                pnBotones.BackColor = ColorTokens.SurfaceSecondary;
                pnBotones.Invalidate();
            }
            if (lblTitulo is not null) lblTitulo.ForeColor = ThemeManager.EnsureContrast(ColorTokens.TextPrimary, ColorTokens.Background, 4.5);
            if (lblDesc is not null) lblDesc.ForeColor = ThemeManager.EnsureContrast(ColorTokens.TextSecondary, ColorTokens.Background, 4.5);
            if (dtgDestinatarios is not null)
            {
                dtgDestinatarios.BackgroundColor = ColorTokens.Surface;
                DataGridViewExtensions.ApplyStandardTheme(dtgDestinatarios);
            }

            btnGuardar?.ApplyTheme();
            btnCancelar?.ApplyTheme();
        }

        /// <summary>
        /// Builds the context from the inherited session (user, session company, office, menu)
        /// rather than from _empresaId. Super-administrator is always false here, and the station
        /// is the machine name.
        /// </summary>
        private ContextoAdminEmpresas CrearContextoAdmin()
        {
            return new ContextoAdminEmpresas
            {
                NombreUsuario = this.NombreUsuario,
                EmpresaId = this.EmpresaId,
                OficinaId = this.OficinaId,
                DtMenu = this.DtMenu,
                EsSuperAdministrador = false,
                EstacionPC = Environment.MachineName
            };
        }

        /// <summary>
        /// Either permission code is enough; the second check runs only when the first fails. Both
        /// are evaluated for the session's EmpresaId.
        /// </summary>
        private bool TienePermisoDestinatarios()
        {
            IDataBD dbContext = ObtenerDbOperativo();
            return SeguridadBLL.TienePermisoAdminEmpresas(dbContext, NombreUsuario, "ADMIN_EMPRESAS_CONFIGURAR_FACTURACION", DtMenu, EmpresaId)
                || SeguridadBLL.TienePermisoAdminEmpresas(dbContext, NombreUsuario, "ADMIN_EMPRESAS_NOTIFICACIONES", DtMenu, EmpresaId);
        }

        /// <summary>
        /// The three message helpers show nothing when objUtil is null or in silent mode. Callers
        /// still return or close as usual.
        /// </summary>
        private void MostrarAdvertenciaControlada(string mensaje, string titulo)
        {
            if (objUtil != null && !objUtil.ModoSilencioso)
            {
                objUtil.MostrarMensajeAdvertencia(mensaje, titulo);
            }
        }

        private void MostrarErrorControlado(string mensaje, string titulo = "¡Error Inesperado!")
        {
            if (objUtil != null && !objUtil.ModoSilencioso)
            {
                objUtil.MostrarMensajeError(mensaje, titulo, "¡Error!");
            }
        }

        private void MostrarInformacionControlada(string mensaje, string titulo)
        {
            if (objUtil != null && !objUtil.ModoSilencioso)
            {
                objUtil.MostrarMensajeInformacion(mensaje, titulo);
            }
        }

        private void CargarDatos()
        {
            // In this bypass case (loading skipped, no menu or user, and no injected database or
            // offline audit mode), access is marked authorized without any permission check.
            if (OmitirCargaDatosEnLoad && (DtMenu == null || string.IsNullOrWhiteSpace(NombreUsuario)) && (DbInyectada == null || ModoAuditoriaOffline))
            {
                AccesoAutorizado = true;
                return;
            }

            var dbContext = ObtenerDbOperativo();
            if (!TienePermisoDestinatarios())
            {
                AccesoAutorizado = false;

                // If auditing the denial fails, the error is only logged. The warning and the
                // close below still happen.
                try
                {
                    EmpresaAdminBLL.AuditarOperacion(
                        dbContext,
                        string.IsNullOrWhiteSpace(NombreUsuario) ? "DESCONOCIDO" : NombreUsuario,
                        _empresaId,
                        "ACCESO_DENEGADO",
                        nameof(FormAdminEmpresaDestinatariosModal),
                        _empresaId.ToString(),
                        "Acceso denegado a Destinatarios de Notificaciones",
                        "Permiso requerido: ADMIN_EMPRESAS_CONFIGURAR_FACTURACION o ADMIN_EMPRESAS_NOTIFICACIONES",
                        null, null, "DENEGADO");
                }
                catch (Exception ex)
                {
                    ERPLogger.LogError(ex, nameof(FormAdminEmpresaDestinatariosModal) + ".CargarDatos.AuditarAccesoDenegado", NombreUsuario, _empresaId);
                }

                MostrarAdvertenciaControlada("No cuenta con privilegios para gestionar destinatarios de notificaciones.", "Acceso Restringido");

                // DialogResult is set only when the form was shown modally.
                if (Modal)
                {
                    DialogResult = DialogResult.Cancel;
                }

                if (!IsDisposed && !Disposing)
                {
                    Close();
                }

                return;
            }

            AccesoAutorizado = true;

            // Even after permission passes, OmitirCargaDatosEnLoad leaves the grid empty.
            if (OmitirCargaDatosEnLoad)
            {
                return;
            }

            // With an invalid company the grid stays empty, but Save remains enabled. Guardar
            // rejects the same condition.
            if (_empresaId <= 0)
            {
                MostrarAdvertenciaControlada("No se especificó una empresa válida para administrar destinatarios.", "Validación");
                return;
            }

            try
            {
                var ctx = CrearContextoAdmin();
                var usuariosActivos = EmpresaAdminBLL.ObtenerUsuariosSistema(dbContext, ctx, _empresaId, soloActivos: true);
                var destinatariosActuales = EmpresaNotificationBLL.ObtenerListaDestinatariosEmpresa(dbContext, ctx, _empresaId);

                _destinatarios = new List<DestinatarioNotificacionDTO>();

                // Builds one entry per active user. A stored recipient whose username matches
                // case-insensitively is reused with its saved flags. Otherwise a new entry is made
                // with Id 0, not active, and email and system alert on. Stored recipients whose
                // user is not in the active list get no row.
                foreach (var usr in usuariosActivos)
                {
                    var cfg = destinatariosActuales.Find(d => string.Equals(d.NombreUsuario, usr.NombreUsuario, StringComparison.OrdinalIgnoreCase));
                    if (cfg != null)
                    {
                        _destinatarios.Add(cfg);
                    }
                    else
                    {
                        _destinatarios.Add(new DestinatarioNotificacionDTO
                        {
                            DestinatarioId = 0,
                            EmpresaId = _empresaId,
                            NombreUsuario = usr.NombreUsuario,
                            NombreCompleto = usr.NombreCompleto,
                            EsPrincipal = false,
                            RecibeEmail = true,
                            RecibeAlertaSistema = true,
                            EsActivo = false
                        });
                    }
                }

                // Clears the grid first so a repeated load does not duplicate rows.
                dtgDestinatarios.Rows.Clear();
                foreach (var d in _destinatarios)
                {
                    int rowIdx = dtgDestinatarios.Rows.Add(
                        d.EsActivo,
                        d.EsPrincipal,
                        d.NombreUsuario,
                        d.NombreCompleto,
                        d.RecibeAlertaSistema
                    );
                    // The Tag carries the DTO, including its DestinatarioId, so Guardar can tell
                    // stored records from new ones.
                    dtgDestinatarios.Rows[rowIdx].Tag = d;
                }

                // With no rows there is nothing to save, so the button is disabled and the
                // description explains why.
                if (_destinatarios.Count == 0)
                {
                    lblDesc.Text = "No hay usuarios activos registrados para esta empresa.";
                    btnGuardar.Enabled = false;
                }
                else
                {
                    lblDesc.Text = "Marque los usuarios que recibirán alertas de facturación y recordatorios de pago de esta empresa.";
                    btnGuardar.Enabled = true;
                }
            }
            catch (Exception ex)
            {
                // On failure the grid keeps whatever it held before the exception.
                ERPLogger.LogError(ex, nameof(FormAdminEmpresaDestinatariosModal) + ".CargarDatos", NombreUsuario, _empresaId);
                MostrarErrorControlado("No se pudieron cargar los destinatarios de la empresa.");
            }
        }

        private void Guardar()
        {
            var dbContext = ObtenerDbOperativo();
            // Permission is checked again at save time, separately from the check on load.
            if (!TienePermisoDestinatarios())
            {
                MostrarAdvertenciaControlada("No cuenta con privilegios para guardar destinatarios de notificaciones.", "Acceso Restringido");
                return;
            }

            if (_empresaId <= 0)
            {
                MostrarAdvertenciaControlada("Empresa inválida para guardar destinatarios.", "Validación");
                return;
            }

            try
            {
                // Commits the current cell edit so a checkbox the user just toggled is read with
                // its new value.
                dtgDestinatarios.EndEdit();

                var listaGuardar = new List<DestinatarioNotificacionDTO>();
                int principalesCount = 0;

                foreach (DataGridViewRow row in dtgDestinatarios.Rows)
                {
                    if (row.Tag is DestinatarioNotificacionDTO d)
                    {
                        // A null cell value counts as false for Activo and Principal, and as true
                        // for AlertaSistema.
                        bool esActivo = Convert.ToBoolean(row.Cells["Activo"].Value ?? false);
                        bool esPrincipal = Convert.ToBoolean(row.Cells["Principal"].Value ?? false);
                        bool recibeSistema = Convert.ToBoolean(row.Cells["AlertaSistema"].Value ?? true);

                        // Auto-activar si se marcó principal
                        if (esPrincipal)
                        {
                            // Marking a row as principal forces it active, so a principal is
                            // always a notified recipient.
                            principalesCount++;
                            esActivo = true;
                        }

                        // Solo guardamos o actualizamos los que están seleccionados o que ya existían
                        if (d.DestinatarioId > 0 || esActivo)
                        {
                            d.EsActivo = esActivo;
                            d.EsPrincipal = esPrincipal;
                            d.RecibeAlertaSistema = recibeSistema;
                            listaGuardar.Add(d);
                        }
                    }
                }

                // Checked after the loop, so the tagged DTOs have already been changed in memory
                // when this warning returns. Zero principals are allowed.
                if (principalesCount > 1)
                {
                    MostrarAdvertenciaControlada("Solo puede seleccionar un destinatario principal por empresa.", "Validación");
                    return;
                }

                var ctx = CrearContextoAdmin();
                // If the save returns false, the dialog stays open so the user can adjust and try
                // again.
                bool guardado = EmpresaNotificationBLL.GuardarDestinatariosEmpresa(dbContext, ctx, _empresaId, listaGuardar);

                if (guardado)
                {
                    MostrarInformacionControlada("Destinatarios de notificaciones guardados correctamente.", "Operación Exitosa");
                    DialogResult = DialogResult.OK;
                    Close();
                }
                else
                {
                    MostrarErrorControlado("No se pudieron guardar los destinatarios. Verifique que los usuarios estén activos.");
                }
            }
            catch (Exception ex)
            {
                ERPLogger.LogError(ex, nameof(FormAdminEmpresaDestinatariosModal) + ".Guardar", NombreUsuario, _empresaId);
                MostrarErrorControlado("Ocurrió un error al guardar los destinatarios de notificaciones.");
            }
        }
    }
}
