/*
 * Drives a case (support ticket) record screen on top of a base registration form that stages the
 * header and its invoice links in temporary tables and saves through stored procedures. On load it
 * creates the data access object, reads the case id from VALOR_ID, arranges the docked panels,
 * fills the status and priority combos, applies theme colours, and then either loads the saved
 * case or prepares an empty one. The save hooks copy company, office, user, status and client
 * values into the header row before the save, and reload everything once an id comes back. The
 * invoice, comment and status buttons call the data access object directly and then refresh the
 * grids they affect. _casosBLL, _casoId and _casoActual are shared by every method, and most of
 * them return early while _casosBLL is still null.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.Threading.Tasks;
using Microsoft.Data.SqlClient;
using IxteTro;
using WelneRa;
using DralaZo.Controles;
using DralaZo.Utilidades;

namespace DorsaNex
{
    public partial class FormGestionCasosR : DralaZo.Forms.ERPFormRegistro
    {
        /// <summary>
        /// Created in the Load handler, so it stays null until then; every loader and button
        /// handler checks for null and returns quietly.
        /// </summary>
        private CasosBLL _casosBLL;
        /// <summary>
        /// Zero means the case has not been saved yet. It is set from VALOR_ID on load and from the
        /// returned id after a save, and it keys every query and link call.
        /// </summary>
        private long _casoId;
        /// <summary>
        /// The most recently loaded case record. It stays null for a new case, so code that reads
        /// it falls back to the hidden text boxes instead.
        /// </summary>
        private Tcasos? _casoActual;

        /// <summary>
        /// Configures the base form: header and detail temporary tables, the id column, and the
        /// stored procedures that load and save them. The AValidar entries pair txtTituloCaso and
        /// cmbPrioridad with the same field names given as their CampoData in the designer.
        /// </summary>
        public FormGestionCasosR()
        {
            InitializeComponent();
            TablaEncabezado = "TTEMPORAL_CASOS";
            TablaDetalle = "TTEMPORAL_CASO_VENTAS";
            EsConTemporal = true;
            RequiereLineaDetalle = false;
            NombreCampoID = "Caso_Id";
            SPCargaATemporal = "SP_CASOS_CARGAR_A_TEMPORAL";
            SPGraba = "SP_CASOS_GRABAR";
            // Only the title and the priority are listed here; status, client and the other header
            // values are filled in by ProcesarAccionesPreGrabadoAsync.
            AValidar = new DralaZo.Utilidades.Valida[]
            {
                new DralaZo.Utilidades.Valida { comtrol = txtTituloCaso, NombreCampo = "Titulo_Caso" },
                new DralaZo.Utilidades.Valida { comtrol = cmbPrioridad, NombreCampo = "Prioridad" }
            };
        }

        /// <summary>
        /// Load order matters here. _casosBLL must exist before the combos are filled, and the
        /// combos must be filled before CargarDatosCaso selects the case's priority and status in
        /// them.
        /// </summary>
        private void FormCasoDetalle_Load(object? sender, EventArgs e)
        {
            // objDB comes from the base form, so the data access object can only be built once the
            // form is loading, not in the constructor.
            _casosBLL = new CasosBLL(objDB);
            // A missing or non-numeric VALOR_ID leaves _casoId at 0, and the form then opens in
            // new-case mode.
            if (long.TryParse(VALOR_ID, out long id))
            {
                _casoId = id;
            }

            // The button bar is given bottom docking and a height of 56, overriding the designer's
            // fixed location and its height of 36.
            if (pnBotones != null)
            {
                pnBotones.Dock = DockStyle.Bottom;
                pnBotones.Height = 56;
            }
            
            if (pnlHeader != null) pnlHeader.Dock = DockStyle.Top;
            if (pnlGeneral != null) pnlGeneral.Dock = DockStyle.Top;
            if (pnlBalances != null) pnlBalances.Dock = DockStyle.Top;
            if (pnlAccionesEstado != null) 
            {
                pnlAccionesEstado.Dock = DockStyle.Top;
                pnlAccionesEstado.Height = 50;
                pnlAccionesEstado.Visible = true;
            }
            if (tabControlMain != null)
            {
                tabControlMain.Dock = DockStyle.Fill;
            }

            // Ajustar la posición de z-order para que los controles docked no se superpongan
            if (pnBotones != null) pnBotones.BringToFront();
            if (pnlHeader != null) pnlHeader.BringToFront();
            if (pnlGeneral != null) pnlGeneral.BringToFront();
            if (pnlBalances != null) pnlBalances.BringToFront();
            if (pnlAccionesEstado != null) pnlAccionesEstado.BringToFront();
            // WinForms docks controls from the back of the z-order to the front. Bringing the
            // button bar forward first and the tab control last means the bottom bar and top
            // panels claim their space before the tab control fills what remains. Changing this
            // sequence lets the filled tab control slide under the other panels.
            if (tabControlMain != null) tabControlMain.BringToFront();

            // Re-run after layout so the search button sits just right of the client label. With
            // the designer's label at x 12, width 334, the button lands at x 354.
            AjustarPosicionBotonCliente();

            // Widens the cancel and save buttons beyond their designer sizes of 87 and 105.
            if (btnCancelar != null)
            {
                btnCancelar.Width = 145;
                btnCancelar.BringToFront();
            }
            if (btnGrabar != null)
            {
                btnGrabar.Width = 175;
                btnGrabar.BringToFront();
            }

            // Inicializar contexto de datos de los campos ocultos
            if (txtClienteId != null) txtClienteId.DSData = DSDatos;
            if (txtEstadoId != null) txtEstadoId.DSData = DSDatos;

            // CargarComboEstados runs while _casoActual is still null, so it selects the status
            // from txtEstadoId, whose designer default is "1".
            CargarComboEstados();
            CargarComboPrioridad();
            ApplyThemeStyles();

            // Only a positive parsed id loads data; any other value shows the new-case layout.
            if (_casoId > 0)
            {
                CargarDatosCaso();
            }
            else
            {
                ModoNuevoCaso();
            }
        }

        /// <summary>
        /// Runs the base theme first and then this form's own colours, so the local colours win.
        /// The grids are restyled last.
        /// </summary>
        protected override void ApplyThemeStyles()
        {
            base.ApplyThemeStyles();
            RefrescarEstilosPorTema();
            dgvFacturas?.ApplyStandardTheme();
            dgvComentarios?.ApplyStandardTheme();
            dgvTimeline?.ApplyStandardTheme();
        }

        /// <summary>
        /// Reapplies theme colours and fonts to every panel and label and renames the three tabs,
        /// overriding the designer text. Each control is null-checked, so it can run whatever the
        /// state of initialization.
        /// </summary>
        private void RefrescarEstilosPorTema()
        {
            BackColor = DralaZo.Temas.ThemeManager.Background;
            
            if (tabFacturas != null) tabFacturas.Text = "Facturas Vinculadas al Ticket";
            if (tabComentarios != null) tabComentarios.Text = "Bitácora y Comentarios del Ticket";
            if (tabTimeline != null) tabTimeline.Text = "Historial / Timeline del Ticket";

            // Cabecera
            if (pnlHeader != null)
            {
                pnlHeader.BackColor = DralaZo.Temas.ThemeManager.SurfaceVariant;
                pnlHeader.ForeColor = DralaZo.Temas.ThemeManager.TextPrimary;
            }
            if (lblNoCaso != null)
            {
                lblNoCaso.ForeColor = DralaZo.Temas.ColorTokens.Primary;
                lblNoCaso.Font = DralaZo.Temas.TypographyTokens.Heading;
            }
            if (lblCliente != null)
            {
                lblCliente.ForeColor = DralaZo.Temas.ThemeManager.TextPrimary;
                lblCliente.Font = DralaZo.Temas.TypographyTokens.BodyBold;
            }
            if (lblCreadoPor != null) lblCreadoPor.ForeColor = DralaZo.Temas.ThemeManager.TextSecondary;

            // Panel General
            if (pnlGeneral != null)
            {
                pnlGeneral.BackColor = DralaZo.Temas.ThemeManager.Surface;
                pnlGeneral.ForeColor = DralaZo.Temas.ThemeManager.TextPrimary;
            }
            if (lblTituloCaso != null) lblTituloCaso.ForeColor = DralaZo.Temas.ThemeManager.TextPrimary;
            if (lblResponsable != null) lblResponsable.ForeColor = DralaZo.Temas.ThemeManager.TextPrimary;
            if (lblPrioridad != null) lblPrioridad.ForeColor = DralaZo.Temas.ThemeManager.TextPrimary;
            if (lblObservaciones != null) lblObservaciones.ForeColor = DralaZo.Temas.ThemeManager.TextPrimary;
            if (txtTituloCaso != null)
            {
                txtTituloCaso.BackColor = DralaZo.Temas.ThemeManager.Surface;
                txtTituloCaso.ForeColor = DralaZo.Temas.ThemeManager.TextPrimary;
            }
            if (txtResponsable != null)
            {
                txtResponsable.BackColor = DralaZo.Temas.ThemeManager.Surface;
                txtResponsable.ForeColor = DralaZo.Temas.ThemeManager.TextPrimary;
            }
            if (txtObservaciones != null)
            {
                txtObservaciones.BackColor = DralaZo.Temas.ThemeManager.Surface;
                txtObservaciones.ForeColor = DralaZo.Temas.ThemeManager.TextPrimary;
            }
            if (cmbPrioridad != null)
            {
                cmbPrioridad.BackColor = DralaZo.Temas.ThemeManager.Surface;
                cmbPrioridad.ForeColor = DralaZo.Temas.ThemeManager.TextPrimary;
            }

            // Balances
            if (pnlBalances != null)
            {
                pnlBalances.BackColor = DralaZo.Temas.ThemeManager.SurfaceVariant;
            }
            if (lblTitleTotal != null) lblTitleTotal.ForeColor = DralaZo.Temas.ThemeManager.TextSecondary;
            if (lblMontoTotal != null) lblMontoTotal.ForeColor = DralaZo.Temas.ColorTokens.Primary;
            if (lblTitlePagado != null) lblTitlePagado.ForeColor = DralaZo.Temas.ThemeManager.TextSecondary;
            if (lblMontoPagado != null) lblMontoPagado.ForeColor = DralaZo.Temas.ColorTokens.Success;
            if (lblTitleBalance != null) lblTitleBalance.ForeColor = DralaZo.Temas.ThemeManager.TextSecondary;
            // This resets the pending balance to the theme's danger colour.
            // CargarFacturasVinculadas later picks red or green by amount, so if the theme is
            // reapplied after a load, the balance shows the danger colour until the invoices are
            // reloaded.
            if (lblBalancePendiente != null) lblBalancePendiente.ForeColor = DralaZo.Temas.ColorTokens.Danger;

            // Panel Acciones de Estado
            if (pnlAccionesEstado != null)
            {
                pnlAccionesEstado.BackColor = DralaZo.Temas.ThemeManager.SurfaceVariant;
                pnlAccionesEstado.ForeColor = DralaZo.Temas.ThemeManager.TextPrimary;
            }
            if (lblCambiarEstado != null) lblCambiarEstado.ForeColor = DralaZo.Temas.ThemeManager.TextPrimary;
            if (lblComentarioEstado != null) lblComentarioEstado.ForeColor = DralaZo.Temas.ThemeManager.TextPrimary;
            if (cmbNuevoEstado != null)
            {
                cmbNuevoEstado.BackColor = DralaZo.Temas.ThemeManager.Surface;
                cmbNuevoEstado.ForeColor = DralaZo.Temas.ThemeManager.TextPrimary;
            }
            if (txtComentarioCambioEstado != null)
            {
                txtComentarioCambioEstado.BackColor = DralaZo.Temas.ThemeManager.Surface;
                txtComentarioCambioEstado.ForeColor = DralaZo.Temas.ThemeManager.TextPrimary;
            }

            // Nuevo Comentario
            if (pnlNuevoComentario != null)
            {
                pnlNuevoComentario.BackColor = DralaZo.Temas.ThemeManager.SurfaceVariant;
                pnlNuevoComentario.ForeColor = DralaZo.Temas.ThemeManager.TextPrimary;
            }
            if (txtComentarioNuevo != null)
            {
                txtComentarioNuevo.BackColor = DralaZo.Temas.ThemeManager.Surface;
                txtComentarioNuevo.ForeColor = DralaZo.Temas.ThemeManager.TextPrimary;
            }

            // Facturas Header
            if (pnlFacturasHeader != null)
            {
                pnlFacturasHeader.BackColor = DralaZo.Temas.ThemeManager.SurfaceVariant;
                pnlFacturasHeader.ForeColor = DralaZo.Temas.ThemeManager.TextPrimary;
            }
            if (lblTitleFacturas != null) lblTitleFacturas.ForeColor = DralaZo.Temas.ThemeManager.TextPrimary;
        }

        /// <summary>
        /// Blindaje Multi-Tenant: Valida que la empresa actual esté inicializada y sea > 0
        /// para evitar inserciones o consultas no aisladas que generen errores de Foreign Key.
        /// </summary>
        private int ObtenerEmpresaValida()
        {
            // Takes the form's EmpresaId when it is positive, else objDB.EMPRESA_ID. For example,
            // with EmpresaId 0 and objDB.EMPRESA_ID 5 it returns 5, and when both are 0 or objDB
            // is null it throws.
            int empresaId = EmpresaId > 0 ? EmpresaId : (objDB != null && objDB.EMPRESA_ID > 0 ? objDB.EMPRESA_ID : 0);
            if (empresaId <= 0)
            {
                throw new InvalidOperationException("Aislamiento Multi-Tenant: La empresa actual no es válida o no está inicializada en la sesión.");
            }
            return empresaId;
        }

        /// <summary>
        /// Binds the status list for the current company to cmbNuevoEstado, showing Nombre and
        /// keeping Estado_Id as the value. Failures, including an invalid company, are shown in an
        /// error box rather than rethrown.
        /// </summary>
        private void CargarComboEstados()
        {
            try
            {
                if (_casosBLL == null) return;
                // Se inyecta explícitamente la empresa actual para asegurar el multi-tenant isolation
                int empresaId = ObtenerEmpresaValida();
                var estados = _casosBLL.ObtenerEstadosCaso(empresaId, false);
                cmbNuevoEstado.DataSource = estados;
                cmbNuevoEstado.DisplayMember = "Nombre";
                cmbNuevoEstado.ValueMember = "Estado_Id";

                // Prefers the loaded case's status. Otherwise it parses txtEstadoId, and text that
                // does not parse leaves the combo's default selection.
                if (_casoActual != null && _casoActual.Estado_Id > 0)
                {
                    cmbNuevoEstado.SelectedValue = _casoActual.Estado_Id;
                }
                else if (txtEstadoId != null && !string.IsNullOrWhiteSpace(txtEstadoId.Text) && int.TryParse(txtEstadoId.Text, out int estId))
                {
                    cmbNuevoEstado.SelectedValue = estId;
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("Error al cargar estados: " + ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Any exception here, including the one from ObtenerEmpresaValida, is caught and
        /// discarded, which leaves the priority combo as it was.
        /// </summary>
        private void CargarComboPrioridad()
        {
            try
            {
                // Blindaje multi-tenant: valida empresa activa y evita Foreign Key Violation
                int empresaId = ObtenerEmpresaValida();
                
                // Prefetch de prioridades para asegurar que están cargadas en caché
                if (_casosBLL != null)
                {
                    // The result is discarded; the call is made only for its effect inside the
                    // data access object.
                    _casosBLL.ObtenerPrioridadesCaso(empresaId, true);
                }

                // Cargar combobox de prioridad con la infraestructura nativa
                if (this.objDB != null)
                {
                    cmbPrioridad.objDB = this.objDB;
                    // The combo fills itself from its own configuration (query table
                    // TCASOS_PRIORIDAD, showing and storing Nombre), so objDB has to be assigned
                    // before LlenarCombo.
                    cmbPrioridad.LlenarCombo("", "");
                }

                // Seleccionar por defecto el primer valor si existe
                if (cmbPrioridad.Items.Count > 0 && cmbPrioridad.SelectedIndex < 0)
                {
                    // Applies only when items exist and nothing is selected yet, so a selection
                    // made by LlenarCombo is kept.
                    cmbPrioridad.SelectedIndex = 0;
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Sets up the screen for an unsaved case. Invoice linking stays enabled, while the comment
        /// box and its button are disabled because the comment calls rely on a saved _casoId.
        /// </summary>
        private void ModoNuevoCaso()
        {
            lblNoCaso.Text = "EXPEDIENTE DE CASO: NUEVO";
            pnlAccionesEstado.Visible = true; // Visible inclusive en nuevos para reservar espacio visual
            btnVincularFactura.Enabled = true;
            txtComentarioNuevo.Enabled = false;
            btnAgregarComentario.Enabled = false;
            if (btnBuscarCliente != null) btnBuscarCliente.Enabled = true;
            if (txtEstadoId != null) txtEstadoId.Text = "1"; // Recibido por defecto
            // Index 0 is the first status in the bound list, which may differ from the "1" written
            // to txtEstadoId just above. At save time the combo's value wins over the text box.
            if (cmbNuevoEstado != null && cmbNuevoEstado.Items.Count > 0)
            {
                cmbNuevoEstado.SelectedIndex = 0;
            }
            
            AjustarPosicionBotonCliente();
        }

        /// <summary>
        /// Places the client search button 8 pixels right of lblCliente and centres it vertically
        /// on the label using integer division. For a label at top 31 and height 19 with a button
        /// height of 23, the top is 31 + (-4)/2 = 29.
        /// </summary>
        private void AjustarPosicionBotonCliente()
        {
            if (btnBuscarCliente != null && lblCliente != null)
            {
                btnBuscarCliente.Location = new System.Drawing.Point(
                    lblCliente.Right + 8,
                    lblCliente.Top + (lblCliente.Height - btnBuscarCliente.Height) / 2
                );
            }
        }

        /// <summary>
        /// Reloads the whole case: header, SLA text, general fields, hidden ids, status selection
        /// and control states, then the three grids. It is called on load, after a save and after a
        /// status change, and any exception ends in an error box.
        /// </summary>
        private void CargarDatosCaso()
        {
            try
            {
                if (_casosBLL == null) return;

                // Passes objDB.EMPRESA_ID directly, not the value from ObtenerEmpresaValida.
                _casoActual = _casosBLL.ObtenerCasoPorId(_casoId, objDB.EMPRESA_ID);
                if (_casoActual == null)
                {
                    MessageBox.Show("No se encontró el caso especificado.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    // A case that is not found closes the form, so no later step runs on a null
                    // record.
                    this.Close();
                    return;
                }

                // 1. Header Information
                lblNoCaso.Text = "TICKET N°: " + _casoActual.Numero_Caso;
                
                // Desplegar Cliente / Solicitante
                lblCliente.Text = "Cliente / Solicitante: " + _casoActual.NombreCliente;
                AjustarPosicionBotonCliente();

                // Evaluar Estado SLA y formatear texto de seguimiento
                string infoSla = "SLA: 🟢 En Tiempo";
                // Without a resolution deadline the text stays at the plain on-time default. With
                // one, the stored SLA state is checked before the time that remains: CUMPLIDO and
                // INCUMPLIDO win even when the deadline has passed.
                if (_casoActual.Fecha_Limite_Resolucion.HasValue)
                {
                    var diff = _casoActual.Fecha_Limite_Resolucion.Value - DateTime.Now;
                    if (_casoActual.Estado_SLA == "CUMPLIDO")
                    {
                        infoSla = $"SLA: 🔵 Cumplido (Límite: {_casoActual.Fecha_Limite_Resolucion:dd/MM/yyyy HH:mm})";
                    }
                    else if (_casoActual.Estado_SLA == "INCUMPLIDO")
                    {
                        infoSla = $"SLA: ⚪ Incumplido (Excedido | Límite: {_casoActual.Fecha_Limite_Resolucion:dd/MM/yyyy HH:mm})";
                    }
                    else if (diff.TotalHours < 0)
                    {
                        // The hours are truncated toward zero before the absolute value is taken.
                        // A deadline 2.7 hours ago gives (int)-2.7 = -2, so the text shows "2h".
                        infoSla = $"SLA: 🔴 Vencido hace {Math.Abs((int)diff.TotalHours)}h (Límite: {_casoActual.Fecha_Limite_Resolucion:dd/MM/yyyy HH:mm})";
                    }
                    else if (diff.TotalHours <= 4)
                    {
                        // Covers 0 to 4 hours left. With 3.5 hours remaining it shows "3h 30m";
                        // Minutes is only the minute part of the TimeSpan, not the total minutes.
                        infoSla = $"SLA: 🟡 Por Vencer ({Math.Max(0, (int)diff.TotalHours)}h {diff.Minutes}m | Límite: {_casoActual.Fecha_Limite_Resolucion:dd/MM/yyyy HH:mm})";
                    }
                    else
                    {
                        // More than 4 hours left; for example, 30.9 hours shows "Quedan 30h".
                        infoSla = $"SLA: 🟢 En Tiempo (Quedan {(int)diff.TotalHours}h | Límite: {_casoActual.Fecha_Limite_Resolucion:dd/MM/yyyy HH:mm})";
                    }
                }

                // The author, the creation time and the SLA text share one label in the header.
                lblCreadoPor.Text = $"Registrado por: {_casoActual.Adicionado_Por} el {_casoActual.Fecha_Adicionado:dd/MM/yyyy HH:mm} | {infoSla}";

                // 2. General Tab fields
                if (txtTituloCaso != null) txtTituloCaso.Text = _casoActual.Titulo_Caso ?? "";
                if (txtResponsable != null) txtResponsable.Text = _casoActual.Responsable_Nombre ?? "";

                if (txtObservaciones != null) txtObservaciones.Text = _casoActual.Observaciones ?? "";
                
                // An exact text match selects the priority item. If the stored value is not in the
                // list, it is assigned to Text as a fallback.
                if (cmbPrioridad != null && !string.IsNullOrWhiteSpace(_casoActual.Prioridad))
                {
                    int index = cmbPrioridad.FindStringExact(_casoActual.Prioridad);
                    if (index >= 0)
                    {
                        cmbPrioridad.SelectedIndex = index;
                    }
                    else
                    {
                        cmbPrioridad.Text = _casoActual.Prioridad;
                    }
                }

                // Asignar campos hidden necesarios (guardados en DSDatos implícitamente en la grabación)
                if (txtClienteId != null) txtClienteId.Text = _casoActual.Entidad_Id?.ToString();
                if (txtEstadoId != null) txtEstadoId.Text = _casoActual.Estado_Id.ToString();
                
                // The combo is synced only for a positive status id, so a zero keeps whatever
                // CargarComboEstados selected.
                if (cmbNuevoEstado != null && _casoActual.Estado_Id > 0)
                {
                    cmbNuevoEstado.SelectedValue = _casoActual.Estado_Id;
                }

                // No dejar el cliente editable si el caso ya está abierto/existente
                if (btnBuscarCliente != null) btnBuscarCliente.Enabled = false;

                // Unlike ModoNuevoCaso, a saved case enables commenting, because _casoId now
                // identifies the case.
                pnlAccionesEstado.Visible = true;
                btnVincularFactura.Enabled = true;
                txtComentarioNuevo.Enabled = true;
                btnAgregarComentario.Enabled = true;

                // The grids load in this order; the invoice loader also recomputes the balance
                // labels.
                CargarFacturasVinculadas();
                CargarComentarios();
                CargarTimeline();
            }
            catch (Exception ex)
            {
                MessageBox.Show("Error al cargar datos del caso: " + ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Lists the invoices linked to the case and sums their totals into the three balance
        /// labels. For an unsaved case it passes the temporary id, so invoices linked only to the
        /// temporary table still appear.
        /// </summary>
        private void CargarFacturasVinculadas()
        {
            if (_casosBLL == null) return;

            // The temporary id is sent only when the form works with temporary tables and has an
            // id; otherwise null is passed.
            string? tempId = (EsConTemporal && !string.IsNullOrWhiteSpace(temporalID)) ? temporalID : null;
            var facturas = _casosBLL.ObtenerFacturasVinculadas(_casoId, objDB.EMPRESA_ID, tempId);

            // Refrescar la grilla completamente
            dgvFacturas.DataSource = null;
            // Clearing DataSource first forces the grid to rebind fully, even if the same list
            // instance comes back.
            dgvFacturas.DataSource = facturas;

            // Calcular totales en memoria rápidos
            decimal total = 0;
            decimal pagado = 0;
            decimal balance = 0;

            // Example: two invoices with totals 1000 and 500, paid 600 and 500, and balances 400
            // and 0 give 1500, 1100 and 400. The labels then read these with N2 formatting, and
            // the balance turns red because it is above zero.
            foreach (var f in facturas)
            {
                total += f.MontoTotal;
                pagado += f.MontoPagado;
                balance += f.BalancePendiente;
            }

            // N2 means two decimals with the current culture's separators; the "RD$ " prefix is
            // fixed text.
            lblMontoTotal.Text = $"RD$ {total:N2}";
            lblMontoPagado.Text = $"RD$ {pagado:N2}";
            lblBalancePendiente.Text = $"RD$ {balance:N2}";
            
            // Resaltar balance si es mayor a cero
            if (balance > 0)
            {
                lblBalancePendiente.ForeColor = System.Drawing.Color.FromArgb(220, 38, 38); // Rojo Tailwind
            }
            else
            {
                lblBalancePendiente.ForeColor = System.Drawing.Color.FromArgb(16, 185, 129); // Verde Emerald
            }

            FormatearGridFacturas();
        }

        /// <summary>
        /// Hides id and audit columns and relabels and right-aligns the money columns. Each step
        /// checks that the column exists, so a bound type missing some properties does not throw,
        /// and the method returns when the binding produced no columns at all.
        /// </summary>
        private void FormatearGridFacturas()
        {
            if (dgvFacturas.Columns.Count == 0) return;

            string[] ocultos = { "Caso_Venta_Id", "Caso_Id", "Identificador_Id", "Empresa_Id", "Adicionado_Por" };
            foreach (var col in ocultos)
            {
                if (dgvFacturas.Columns.Contains(col)) dgvFacturas.Columns[col].Visible = false;
            }

            if (dgvFacturas.Columns.Contains("NumeroNCF")) dgvFacturas.Columns["NumeroNCF"].HeaderText = "NCF / No. Venta";
            if (dgvFacturas.Columns.Contains("FechaFactura")) dgvFacturas.Columns["FechaFactura"].HeaderText = "Fecha Factura";
            if (dgvFacturas.Columns.Contains("MontoTotal"))
            {
                dgvFacturas.Columns["MontoTotal"].HeaderText = "Monto Total";
                dgvFacturas.Columns["MontoTotal"].DefaultCellStyle.Format = "N2";
                dgvFacturas.Columns["MontoTotal"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            }
            if (dgvFacturas.Columns.Contains("MontoPagado"))
            {
                dgvFacturas.Columns["MontoPagado"].HeaderText = "Monto Pagado";
                dgvFacturas.Columns["MontoPagado"].DefaultCellStyle.Format = "N2";
                dgvFacturas.Columns["MontoPagado"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            }
            if (dgvFacturas.Columns.Contains("BalancePendiente"))
            {
                dgvFacturas.Columns["BalancePendiente"].HeaderText = "Balance Pendiente";
                dgvFacturas.Columns["BalancePendiente"].DefaultCellStyle.Format = "N2";
                dgvFacturas.Columns["BalancePendiente"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            }
            if (dgvFacturas.Columns.Contains("Fecha_Vincular")) dgvFacturas.Columns["Fecha_Vincular"].HeaderText = "Fecha Vinculación";
        }

        /// <summary>
        /// Rebinds the comment grid for the saved case, hides its key columns, and shows Fecha_Hora
        /// as day/month/year hour:minute.
        /// </summary>
        private void CargarComentarios()
        {
            if (_casosBLL == null) return;
            var comentarios = _casosBLL.ObtenerComentarios(_casoId, objDB.EMPRESA_ID);
            dgvComentarios.DataSource = null;
            dgvComentarios.DataSource = comentarios;
            
            if (dgvComentarios.Columns.Contains("Caso_Id")) dgvComentarios.Columns["Caso_Id"].Visible = false;
            if (dgvComentarios.Columns.Contains("Empresa_Id")) dgvComentarios.Columns["Empresa_Id"].Visible = false;
            if (dgvComentarios.Columns.Contains("Comentario_Id")) dgvComentarios.Columns["Comentario_Id"].Visible = false;
            if (dgvComentarios.Columns.Contains("Fecha_Hora"))
            {
                dgvComentarios.Columns["Fecha_Hora"].HeaderText = "Fecha / Hora";
                dgvComentarios.Columns["Fecha_Hora"].DefaultCellStyle.Format = "dd/MM/yyyy HH:mm";
            }
        }

        /// <summary>
        /// Rebinds the audit history grid for the case and hides the key and status-id columns,
        /// leaving the readable fields and a formatted timestamp.
        /// </summary>
        private void CargarTimeline()
        {
            if (_casosBLL == null) return;
            var timeline = _casosBLL.ObtenerTimeline(_casoId, objDB.EMPRESA_ID);
            dgvTimeline.DataSource = null;
            dgvTimeline.DataSource = timeline;

            string[] ocultos = { "Historial_Id", "Caso_Id", "Empresa_Id", "Estado_Anterior_Id", "Estado_Nuevo_Id" };
            foreach (var col in ocultos)
            {
                if (dgvTimeline.Columns.Contains(col)) dgvTimeline.Columns[col].Visible = false;
            }
            if (dgvTimeline.Columns.Contains("Fecha_Hora"))
            {
                dgvTimeline.Columns["Fecha_Hora"].HeaderText = "Fecha / Hora";
                dgvTimeline.Columns["Fecha_Hora"].DefaultCellStyle.Format = "dd/MM/yyyy HH:mm";
            }
        }

        /// <summary>
        /// Runs before the base save and writes this form's values into the header row. Each column
        /// is written only if the staged table has it; a null row skips everything and goes
        /// straight to the base.
        /// </summary>
        protected override async Task<bool> ProcesarAccionesPreGrabadoAsync(DataRow? encabezado)
        {
            if (encabezado != null)
            {
                int empresaId = ObtenerEmpresaValida();
                // Falls back to office 1 when objDB is null or has no positive office id.
                int oficinaId = (objDB != null && objDB.OFICINA_ID > 0) ? objDB.OFICINA_ID : 1;

                string usuarioActual = GetUsuarioActual();

                // 1. Mapear el ID nativo del caso (vital para stored procedure UPDATE o INSERT)
                if (encabezado.Table.Columns.Contains("Caso_Id"))
                {
                    // For a new case Caso_Id is left as the row already has it; only a saved case
                    // forces its own id into the row.
                    if (_casoId > 0)
                    {
                        encabezado["Caso_Id"] = _casoId;
                    }
                }

                // 2. Aislamiento multi-tenant, sincronización de empresa y oficina
                if (encabezado.Table.Columns.Contains("Empresa_Id"))
                {
                    encabezado["Empresa_Id"] = empresaId;
                }
                if (encabezado.Table.Columns.Contains("Oficina_Id"))
                {
                    encabezado["Oficina_Id"] = oficinaId;
                }

                // 3. Auditoría de Usuario (Adicionado_Por / Modificado_Por)
                if (encabezado.Table.Columns.Contains("Adicionado_Por"))
                {
                    // Adicionado_Por is replaced when it is null, blank or the "SYSTEM" fallback
                    // from GetUsuarioActual. A row first saved without a known user therefore gets
                    // a real name on a later save, while an existing real author is kept.
                    if (encabezado["Adicionado_Por"] == DBNull.Value || 
                        string.IsNullOrWhiteSpace(encabezado["Adicionado_Por"]?.ToString()) || 
                        encabezado["Adicionado_Por"]?.ToString() == "SYSTEM")
                    {
                        encabezado["Adicionado_Por"] = usuarioActual;
                    }
                }
                if (encabezado.Table.Columns.Contains("Modificado_Por"))
                {
                    // Modificado_Por is always overwritten with the current user.
                    encabezado["Modificado_Por"] = usuarioActual;
                }

                // 4. Estado del Caso
                if (encabezado.Table.Columns.Contains("Estado_Id"))
                {
                    // Priority order: a positive value selected in cmbNuevoEstado, then a positive
                    // number in txtEstadoId, then 1. For example, with no combo selection and
                    // txtEstadoId "3", the row gets 3, and the text box is rewritten with the
                    // chosen id so the two stay in step.
                    int estadoId = 1; // Recibido default
                    if (cmbNuevoEstado != null && cmbNuevoEstado.SelectedValue != null && int.TryParse(cmbNuevoEstado.SelectedValue.ToString(), out int selEstId) && selEstId > 0)
                    {
                        estadoId = selEstId;
                    }
                    else if (txtEstadoId != null && !string.IsNullOrWhiteSpace(txtEstadoId.Text) && int.TryParse(txtEstadoId.Text, out int txtEstId) && txtEstId > 0)
                    {
                        estadoId = txtEstId;
                    }
                    encabezado["Estado_Id"] = estadoId; 
                    if (txtEstadoId != null)
                    {
                        txtEstadoId.Text = estadoId.ToString();
                    }
                }

                // 5. Entidad_Id (Cliente Relacionado)
                if (encabezado.Table.Columns.Contains("Entidad_Id"))
                {
                    // Any non-numeric, zero or negative client id is saved as DBNull rather than
                    // 0.
                    if (txtClienteId != null && !string.IsNullOrWhiteSpace(txtClienteId.Text) && int.TryParse(txtClienteId.Text, out int cliId) && cliId > 0)
                    {
                        encabezado["Entidad_Id"] = cliId;
                    }
                    else
                    {
                        encabezado["Entidad_Id"] = DBNull.Value;
                    }
                }
            }
            return await base.ProcesarAccionesPreGrabadoAsync(encabezado);
        }

        /// <summary>
        /// After a save, adopts the returned id when it is positive, updates VALOR_ID for the base
        /// form, and reloads the case, which also switches the screen out of new-case mode.
        /// </summary>
        protected override async Task<bool> ProcesarAccionesPostGrabadoAsync(int idGrabado, DataRow? encabezado)
        {
            if (idGrabado > 0)
            {
                _casoId = idGrabado;
                VALOR_ID = idGrabado.ToString();
            }

            // If the save returned 0 but the case was already saved, it is still reloaded with its
            // previous id.
            if (_casoId > 0)
            {
                CargarDatosCaso();
            }
            return await base.ProcesarAccionesPostGrabadoAsync(idGrabado, encabezado);
        }

        /// <summary>
        /// Returns the form's user name, then the connection's, then the literal "SYSTEM".
        /// ProcesarAccionesPreGrabadoAsync treats that literal as "no author yet".
        /// </summary>
        private string GetUsuarioActual()
        {
            if (!string.IsNullOrWhiteSpace(NombreUsuario)) return NombreUsuario;
            if (objDB != null && !string.IsNullOrWhiteSpace(objDB.NOMBRE_USUARIO)) return objDB.NOMBRE_USUARIO;
            return "SYSTEM";
        }

        /// <summary>
        /// Changes the status of a saved case directly through the data access object with a
        /// justification, then reloads the whole case. A SqlException is shown as a warning with
        /// its own message, while other errors get a generic error box.
        /// </summary>
        private void btnCambiarEstado_Click(object? sender, EventArgs e)
        {
            try
            {
                if (_casosBLL == null) return;
                
                // Acts only when SelectedValue is a boxed int greater than zero; any other value
                // returns without a message.
                if (cmbNuevoEstado.SelectedValue is int estadoId && estadoId > 0)
                {
                    if (_casoActual != null && _casoActual.Estado_Id == estadoId)
                    {
                        MessageBox.Show("El expediente ya se encuentra en el estado seleccionado.", "Información", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        return;
                    }

                    string textoComentario = txtComentarioCambioEstado.Text.Trim();
                    // An empty justification is replaced with a fixed default text, so the call
                    // always receives a comment.
                    if (string.IsNullOrWhiteSpace(textoComentario)) textoComentario = "Cambio de Estado";

                    // Uses _casoId as it stands, and the change is recorded under the name from
                    // GetUsuarioActual.
                    _casosBLL.CambiarEstadoCaso(_casoId, objDB.EMPRESA_ID, estadoId, GetUsuarioActual(), textoComentario);
                    MessageBox.Show("Estado actualizado exitosamente.", "Éxito", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    
                    txtComentarioCambioEstado.Clear();
                    CargarDatosCaso(); // Refrescar todo
                }
            }
            catch (SqlException sqlEx)
            {
                MessageBox.Show(sqlEx.Message, "Restricción de Cierre de Caso", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            catch (Exception ex)
            {
                MessageBox.Show("Error al cambiar estado: " + ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Adds a trimmed note to the case and refreshes both the comment grid and the timeline.
        /// Blank text is rejected before any call is made.
        /// </summary>
        private void btnAgregarComentario_Click(object? sender, EventArgs e)
        {
            try
            {
                if (_casosBLL == null) return;
                
                string texto = txtComentarioNuevo.Text.Trim();
                if (string.IsNullOrWhiteSpace(texto))
                {
                    MessageBox.Show("Escriba un comentario antes de guardar.", "Aviso", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }

                // The button is enabled only for a saved case, so _casoId is positive on the
                // normal path.
                _casosBLL.AgregarComentario(_casoId, objDB.EMPRESA_ID, GetUsuarioActual(), texto);
                txtComentarioNuevo.Clear();
                
                CargarComentarios();
                CargarTimeline(); // Actualizar log
            }
            catch (Exception ex)
            {
                MessageBox.Show("Error al agregar comentario: " + ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Lets the user pick an invoice from TVENTAS, limited to the current company and, when
        /// known, the case's client. It refuses an invoice that is still tied to a different open
        /// case, and otherwise links it to the saved case, the temporary table, or both.
        /// </summary>
        private void btnVincularFactura_Click(object? sender, EventArgs e)
        {
            try
            {
                if (_casosBLL == null) return;

                // 1. Determinar el cliente actual seleccionado para filtrar la búsqueda genérica
                int clienteId = 0;
                // The client comes from the hidden text box first; text that does not parse leaves
                // clienteId at 0.
                if (txtClienteId != null && !string.IsNullOrWhiteSpace(txtClienteId.Text))
                {
                    int.TryParse(txtClienteId.Text, out clienteId);
                }

                // Si no está en el formulario, consultarlo del caso grabado actual
                if (clienteId <= 0 && _casoActual != null)
                {
                    // Falls back to the client of the loaded case when the text box gave nothing
                    // usable.
                    if (_casoActual.Entidad_Id.HasValue)
                    {
                        clienteId = _casoActual.Entidad_Id.Value;
                    }
                }

                // 2. Configurar la búsqueda general sobre TVENTAS
                var selector = new DralaZo.Forms.ERPFormBusquedaGeneral();
                selector.titulo = "VINCULAR FACTURA A CASO";
                selector.TablaOVista = "TVENTAS";
                // Both values are integers interpolated into the static filter. With company 5 and
                // client 12 the filter becomes " Empresa_Id = 5 AND Entidad_Id = 12 ".
                string filtro = $" Empresa_Id = {objDB.EMPRESA_ID} ";
                if (clienteId > 0)
                {
                    filtro += $" AND Entidad_Id = {clienteId} ";
                }
                selector.FiltroEstatico = filtro;

                // The true flag marks Identificador_Id, which is the column read back from the
                // selected row below.
                selector.columnas = new DralaZo.Utilidades.MyColumna[]
                {
                    new DralaZo.Utilidades.MyColumna("Factura ID", "Identificador_Id", true),
                    new DralaZo.Utilidades.MyColumna("NCF", "NCF", false),
                    new DralaZo.Utilidades.MyColumna("Fecha", "Fecha", false),
                    new DralaZo.Utilidades.MyColumna("Monto Total", "Monto", false)
                };

                if (selector.ShowDialog() == DialogResult.OK && selector.FilaSelecionada != null)
                {
                    long facturaId = Convert.ToInt64(selector.FilaSelecionada["Identificador_Id"]);
                    
                    // Barrera preventiva: Verificar de forma obligatoria si la factura posee un caso estando aún 'Abierta'
                    string casoAbierto = _casosBLL.ObtenerCasoAbiertoDeFactura(facturaId, objDB.EMPRESA_ID, _casoId);
                    // Any non-blank result is the number of a different open case, and linking
                    // stops before anything is written.
                    if (!string.IsNullOrWhiteSpace(casoAbierto))
                    {
                        MessageBox.Show($"La factura seleccionada ya posee el expediente de caso abierto [{casoAbierto}]. No es posible vincularla a otro caso hasta que finalice el anterior.", 
                            "Factura ya tiene Caso Abierto", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        return;
                    }

                    // Si el caso ya existe físicamente en BD, vincular directamente
                    if (_casoId > 0)
                    {
                        // Only a saved case gets the direct database link; an unsaved case relies
                        // on the temporary table alone.
                        _casosBLL.VincularFacturaACaso(_casoId, facturaId, objDB.EMPRESA_ID, objDB.NOMBRE_USUARIO);
                    }

                    // Sincronizar inmediatamente con la tabla temporal subordinada
                    if (EsConTemporal && !string.IsNullOrWhiteSpace(temporalID))
                    {
                        // The temporary table is updated even for saved cases, so the staged
                        // detail matches what CargarFacturasVinculadas reads back with the
                        // temporary id.
                        _casosBLL.VincularFacturaATemporal(temporalID, facturaId, objDB.EMPRESA_ID, objDB.NOMBRE_USUARIO);
                    }

                    MessageBox.Show("Factura vinculada al caso exitosamente.", "Éxito", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    CargarFacturasVinculadas();
                    
                    // The timeline is reloaded only for a saved case, because its query is keyed
                    // by _casoId.
                    if (_casoId > 0)
                    {
                        CargarTimeline();
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("Error al vincular factura: " + ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Lets the user pick a client for the current company and writes its id into the hidden
        /// txtClienteId, which ProcesarAccionesPreGrabadoAsync later copies into Entidad_Id. The
        /// button is disabled once a saved case is loaded.
        /// </summary>
        private void btnBuscarCliente_Click(object? sender, EventArgs e)
        {
            try
            {
                var selector = new DralaZo.Forms.ERPFormBusquedaGeneral();
                selector.TablaOVista = "TCLASIFICADOR_ENTIDADES";
                selector.titulo = "BÚSQUEDA DE CLIENTES Y ENTIDADES";
                selector.FiltroEstatico = $" Empresa_Id = {objDB.EMPRESA_ID} ";

                selector.columnas = new DralaZo.Utilidades.MyColumna[]
                {
                    new DralaZo.Utilidades.MyColumna("ID Cliente", "Entidad_Id", true),
                    new DralaZo.Utilidades.MyColumna("Cédula / RNC", "Cedularnc", false),
                    new DralaZo.Utilidades.MyColumna("Nombres", "Nombres", false),
                    new DralaZo.Utilidades.MyColumna("Apellidos", "Apellidos", false),
                    new DralaZo.Utilidades.MyColumna("Empresa / Razón Social", "Empresa_Nombre", false),
                    new DralaZo.Utilidades.MyColumna("Teléfono", "Telefono1", false)
                };

                if (selector.ShowDialog() == DialogResult.OK && selector.FilaSelecionada != null)
                {
                    // A null id cell becomes "0", which the save step turns into DBNull because it
                    // is not positive.
                    string id = selector.FilaSelecionada["Entidad_Id"]?.ToString() ?? "0";
                    string nombres = selector.FilaSelecionada["Nombres"]?.ToString() ?? "";
                    string apellidos = selector.FilaSelecionada["Apellidos"]?.ToString() ?? "";
                    string empresa = selector.FilaSelecionada["Empresa_Nombre"]?.ToString() ?? "";

                    // The display name is first and last name; if both are blank it is the company
                    // name, and if that is blank too it is "CLIENTE ID #" followed by the id.
                    string displayName = (nombres + " " + apellidos).Trim();
                    if (string.IsNullOrWhiteSpace(displayName)) displayName = empresa.Trim();
                    if (string.IsNullOrWhiteSpace(displayName)) displayName = "CLIENTE ID #" + id;

                    if (txtClienteId != null) txtClienteId.Text = id;
                    // Uses the "Cliente: " prefix, while a loaded case shows "Cliente /
                    // Solicitante: ".
                    lblCliente.Text = "Cliente: " + displayName;
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("Error al buscar cliente: " + ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
    }
}
