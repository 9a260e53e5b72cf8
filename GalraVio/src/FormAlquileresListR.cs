/*
 * Lists the current company's rental records in a grid, with five KPI cards and a row of state
 * filter buttons above it, on top of the shared FormPlantillaIndex list template. Load sets the
 * template's table, key and capability settings, hooks grid, filter and context-menu events, then
 * calls RefrescarKPIs and CargarDatos in that order. A filter button stores its tag in
 * _filtroEstadoActual, restyles the buttons and reloads the grid through AlquileresBLL with that
 * tag. The actions that open FormAlquileresR for editing, and the calendar and dashboard dialogs,
 * refresh the KPIs and reload the grid once the modal closes. ApplyThemeStyles recolours panels,
 * cards, menu and grid, and then restyles the active filter button again.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Text;
using System.Reflection;
using System.Windows.Forms;
using IxteTro.Alquileres;
using DralaZo.Controles;
using DralaZo.Enums;
using DralaZo.Forms;
using DralaZo.Temas;
using DralaZo.Utilidades;

namespace GalraVio
{
    /// <summary>
    /// Pantalla principal de Gestión Integral de Alquileres y Arrendamientos.
    /// Navegable por teclado (F3, Ctrl+F, F5, Ctrl+N, Ctrl+P, Ctrl+C, Ctrl+D), menú contextual y grid con estados.
    /// </summary>
    public partial class FormAlquileresListR : FormPlantillaIndex
    {
        /// <summary>
        /// Created only at run time in the constructor, after the designer-mode return, so it stays
        /// null inside the designer. Listing, KPIs, cancellation and ticket printing all go through
        /// this one instance.
        /// </summary>
        private AlquileresBLL _alquileresBLL;
        private string _filtroEstadoActual = "TODOS";
        /// <summary>
        /// When true, the Dashboard button closes this form instead of opening another
        /// FormAlquileresDashboard on top of it.
        /// </summary>
        public bool EsAbiertoDesdeDashboard { get; set; }

        public FormAlquileresListR()
        {
            // InitializeComponent must run first so every designer control exists before anything
            // below touches dgvData or the panels.
            InitializeComponent();
            // In the designer this returns early, so no styling is applied and no business object
            // is created there.
            if (LicenseManager.UsageMode == LicenseUsageMode.Designtime) return;

            UseLegacyStylizer = false;

            // Aplicar layout estándar usando las extensiones de controles
            this.EstandarizarContenedorFluent(padding: 8, surface: SurfaceType.Flat);

            // The null-conditional guards the extension call; Load also sets DoubleBuffered on the
            // grid through reflection.
            dgvData?.HabilitarDobleBufer();
            _alquileresBLL = new AlquileresBLL();
        }

        private void FormAlquileresListR_Load(object sender, EventArgs e)
        {
            try
            {
                // Template flags are set before the template settings below and before the first
                // load.
                EnEjecusion = true;
                esBusqueda = false;

                // Configuración para FormPlantillaIndex
                NombreCampoID = "Alquiler_Id";
                // The table name and the ID and registration-form settings repeat the designer's
                // values, while NombreCampoFecha is set only here.
                TablaOVista = "TALQUILERES";
                NombreCampoFecha = "Fecha";
                FormularioRegistro = "GalraVio.FormAlquileresR";

                // The grid is assigned to DataGridConsulta before the capability flags and before
                // HabilitamosDeshabilitamosOpcionesMenu runs below. ObtenerAlquilerIdSeleccionado,
                // CargarDatos and ConfigurarColumnasGrid all read DataGridConsulta.
                DataGridConsulta = dgvData;
                EsAgregar = true;
                EsModificar = true;
                EsAnular = true;
                EsImprimir = true;
                EsExcel = true;
                EsTXT = true;
                // EsPreview is off, yet ShowPreview is overridden further down to print the
                // ticket.
                EsPreview = false;
                EsCopiar = false;
                EsFilasAMostrar = true;

                // Activar doble búfer
                HabilitarDoubleBuffering(dgvData);
                // The KPI panel and the filter panel get the same reflection-based double
                // buffering as the grid.
                HabilitarDoubleBuffering(pnlKpis);
                HabilitarDoubleBuffering(pnlFiltrosEstado);

                // Both calls run again at the end of ApplyThemeStyles.
                ApplyThemeToIcons();
                HabilitamosDeshabilitamosOpcionesMenu();

                // Suscribir eventos mouse/teclado
                dgvData.CellDoubleClick += (s, ev) =>
                {
                    // A double-click on the header row gives RowIndex -1, so only a data row opens
                    // the record.
                    if (ev.RowIndex >= 0) Modificar();
                };

                // These handlers are attached in Load rather than in the designer, so each form
                // instance subscribes once.
                dgvData.CellFormatting += DgvData_CellFormatting;
                dgvData.CellPainting += DgvData_CellPainting;
                dgvData.CellMouseDown += DgvData_CellMouseDown;

                // Filter buttons and menu items are wired before the first CargarDatos, so they
                // work as soon as rows appear.
                ConfigurarEventosFiltros();
                ConfigurarEventosContextMenu();

                // Refrescar KPIs ejecutivos y cargar registros
                RefrescarKPIs();
                // KPI failures are swallowed inside RefrescarKPIs, so the grid still loads when
                // the KPI query fails.
                CargarDatos();
            }
            catch (Exception ex)
            {
                // Any failure during setup is reported once here, and whatever was already wired
                // stays wired.
                objUtil.MostrarMensajeError("Error al inicializar gestión de alquileres: " + ex.Message,
                                 "¡Error Inesperado!", "¡Error!", "FormAlquileresListR_Load");
            }
        }

        /// <summary>
        /// Control.DoubleBuffered is protected, so it is set through reflection with NonPublic
        /// binding. A null control is ignored, and a failed lookup or set is swallowed, which
        /// leaves the control unbuffered.
        /// </summary>
        private void HabilitarDoubleBuffering(Control c)
        {
            if (c == null) return;
            try
            {
                typeof(Control).GetProperty("DoubleBuffered", BindingFlags.Instance | BindingFlags.NonPublic)?.SetValue(c, true, null);
            }
            catch { }
        }

        private void ConfigurarEventosFiltros()
        {
            // Asignar el Tag correspondiente a cada botón para poder identificarlos
            btnFiltroTodos.Tag = "TODOS";
            // Each Tag matches the literal that the matching click handler below passes to
            // CambiarFiltro.
            btnFiltroActivos.Tag = "ACTIVOS";
            btnFiltroEntregasHoy.Tag = "ENTREGAS_HOY";
            btnFiltroDevolucionesHoy.Tag = "DEVOLUCIONES_HOY";
            btnFiltroAtrasados.Tag = "ATRASADOS";
            btnFiltroReservas.Tag = "RESERVADOS";

            // Each handler passes a constant tag. Clicking the filter that is already active still
            // reloads the grid.
            btnFiltroTodos.Click += (s, e) => CambiarFiltro("TODOS");
            btnFiltroActivos.Click += (s, e) => CambiarFiltro("ACTIVOS");
            btnFiltroEntregasHoy.Click += (s, e) => CambiarFiltro("ENTREGAS_HOY");
            btnFiltroDevolucionesHoy.Click += (s, e) => CambiarFiltro("DEVOLUCIONES_HOY");
            btnFiltroAtrasados.Click += (s, e) => CambiarFiltro("ATRASADOS");
            btnFiltroReservas.Click += (s, e) => CambiarFiltro("RESERVADOS");
            // The calendar and dashboard buttons leave _filtroEstadoActual unchanged, and
            // ActualizarEstiloBotonesFiltro never restyles them.
            btnCalendario.Click += (s, e) => AbrirCalendario();
            btnDashboard.Click += (s, e) =>
            {
                // When this list was opened from the dashboard, closing the form is the way back
                // to it.
                if (EsAbiertoDesdeDashboard)
                {
                    Close();
                }
                else
                {
                    AbrirDashboard();
                }
            };
        }

        /// <summary>
        /// Cobrar opens FormAlquileresR without a PestanaInicial, the same way Abrir does. Imprimir
        /// Ticket runs the same Imprimir as Ctrl+P.
        /// </summary>
        private void ConfigurarEventosContextMenu()
        {
            tsmiAbrir.Click += (s, e) => Modificar();
            tsmiEntrega.Click += (s, e) => EjecutarEntregaDesdeGrid();
            tsmiDevolucion.Click += (s, e) => EjecutarDevolucionDesdeGrid();
            tsmiCobrar.Click += (s, e) => EjecutarCobroDesdeGrid();
            tsmiImprimirTicket.Click += (s, e) => Imprimir();
            tsmiVerContrato.Click += (s, e) => VerContratoDesdeGrid();
        }

        /// <summary>
        /// A right click selects the clicked row before the context menu opens. Every menu action
        /// reads CurrentRow through ObtenerAlquilerIdSeleccionado.
        /// </summary>
        private void DgvData_CellMouseDown(object sender, DataGridViewCellMouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right && e.RowIndex >= 0)
            {
                dgvData.ClearSelection();
                // Selecting a row alone does not move CurrentRow. Setting CurrentCell does that,
                // so the menu acts on the clicked row and not on the one that was current before.
                dgvData.Rows[e.RowIndex].Selected = true;
                // A right click on the row header gives ColumnIndex -1, which has no cell to make
                // current, so only the selection changes.
                if (e.ColumnIndex >= 0)
                {
                    dgvData.CurrentCell = dgvData.Rows[e.RowIndex].Cells[e.ColumnIndex];
                }
            }
        }

        /// <summary>
        /// The order is store the tag, restyle the buttons, then reload. The KPI cards are not
        /// refreshed here.
        /// </summary>
        private void CambiarFiltro(string tagFiltro)
        {
            _filtroEstadoActual = tagFiltro;
            ActualizarEstiloBotonesFiltro();
            CargarDatos();
        }

        private void ActualizarEstiloBotonesFiltro()
        {
            // The button whose tag equals the current filter gets Primary and the rest get Ghost.
            // An unknown tag leaves all six buttons Ghost.
            btnFiltroTodos.EstiloBoton = _filtroEstadoActual == "TODOS" ? VelreFenButtonStyle.Primary : VelreFenButtonStyle.Ghost;
            btnFiltroActivos.EstiloBoton = _filtroEstadoActual == "ACTIVOS" ? VelreFenButtonStyle.Primary : VelreFenButtonStyle.Ghost;
            btnFiltroEntregasHoy.EstiloBoton = _filtroEstadoActual == "ENTREGAS_HOY" ? VelreFenButtonStyle.Primary : VelreFenButtonStyle.Ghost;
            btnFiltroDevolucionesHoy.EstiloBoton = _filtroEstadoActual == "DEVOLUCIONES_HOY" ? VelreFenButtonStyle.Primary : VelreFenButtonStyle.Ghost;
            // The active Atrasados button is drawn as Danger instead of Primary.
            btnFiltroAtrasados.EstiloBoton = _filtroEstadoActual == "ATRASADOS" ? VelreFenButtonStyle.Danger : VelreFenButtonStyle.Ghost;
            btnFiltroReservas.EstiloBoton = _filtroEstadoActual == "RESERVADOS" ? VelreFenButtonStyle.Primary : VelreFenButtonStyle.Ghost;
        }

        /// <summary>
        /// Opens FormAlquileresR with no ID, for a new record, and copies the session context into
        /// it. The ShowDialog result is ignored, so the KPIs and grid reload even after a cancel.
        /// </summary>
        public override void Agregar()
        {
            try
            {
                using (var frmAlquileresR = new FormAlquileresR())
                {
                    frmAlquileresR.EmpresaId = this.EmpresaId;
                    frmAlquileresR.OficinaId = this.OficinaId;
                    frmAlquileresR.NombreUsuario = this.NombreUsuario;
                    frmAlquileresR.CajaMetodoImprime = this.CajaMetodoImprime;
                    frmAlquileresR.LogoEmpresa = this.LogoEmpresa;
                    frmAlquileresR.ShowDialog();
                }

                RefrescarKPIs();
                CargarDatos();
            }
            catch (Exception ex)
            {
                objUtil.MostrarMensajeError("Error al crear alquiler: " + ex.Message,
                                 "¡Error Inesperado!", "¡Error!", "Agregar");
            }
        }

        /// <summary>
        /// Returns the selected rental ID, or 0 after warning the user. Callers just return on a
        /// value of 0 or less, because the warning has already been shown.
        /// </summary>
        private int ObtenerAlquilerIdSeleccionado()
        {
            if (DataGridConsulta == null || DataGridConsulta.CurrentRow == null)
            {
                objUtil.MostrarMensajeAdvertencia("Debe seleccionar un alquiler de la lista.");
                return 0;
            }

            int alquilerId = 0;
            // It reads the Alquiler_Id cell first when that column exists and the cell is not
            // null. For example, a cell holding 15 returns 15 straight away.
            if (DataGridConsulta.Columns.Contains("Alquiler_Id") && DataGridConsulta.CurrentRow.Cells["Alquiler_Id"].Value != null)
            {
                // If parsing fails, TryParse sets alquilerId to 0, so a non-numeric cell goes on
                // to the template fallback.
                int.TryParse(DataGridConsulta.CurrentRow.Cells["Alquiler_Id"].Value.ToString(), out alquilerId);
            }

            if (alquilerId <= 0)
            {
                // The template's GetIdFromDataGrid is the fallback for a missing column, an empty
                // cell or a value of zero or less.
                int.TryParse(GetIdFromDataGrid(), out alquilerId);
            }

            if (alquilerId <= 0)
            {
                objUtil.MostrarMensajeAdvertencia("No se pudo identificar el expediente seleccionado.");
                return 0;
            }
            return alquilerId;
        }

        /// <summary>
        /// Reached from a grid double-click, the Abrir menu item and the template itself. It opens
        /// the selected record by ID.
        /// </summary>
        public override void Modificar()
        {
            try
            {
                int alquilerId = ObtenerAlquilerIdSeleccionado();
                if (alquilerId <= 0) return;

                // The same five context properties are copied in all six FormAlquileresR openers
                // here. A new one has to be added to each of them.
                using (var frmAlquileresR = new FormAlquileresR(alquilerId))
                {
                    frmAlquileresR.EmpresaId = this.EmpresaId;
                    frmAlquileresR.OficinaId = this.OficinaId;
                    frmAlquileresR.NombreUsuario = this.NombreUsuario;
                    frmAlquileresR.CajaMetodoImprime = this.CajaMetodoImprime;
                    frmAlquileresR.LogoEmpresa = this.LogoEmpresa;
                    frmAlquileresR.ShowDialog();
                }

                RefrescarKPIs();
                CargarDatos();
            }
            catch (Exception ex)
            {
                objUtil.MostrarMensajeError("Error al abrir expediente de alquiler: " + ex.Message,
                                 "¡Error Inesperado!", "¡Error!", "Modificar");
            }
        }

        private void EjecutarEntregaDesdeGrid()
        {
            try
            {
                int alquilerId = ObtenerAlquilerIdSeleccionado();
                if (alquilerId <= 0) return;

                // The object initializer sets PestanaInicial before the context properties and
                // before ShowDialog.
                using (var frmAlquileresR = new FormAlquileresR(alquilerId) { PestanaInicial = "Entrega" })
                {
                    frmAlquileresR.EmpresaId = this.EmpresaId;
                    frmAlquileresR.OficinaId = this.OficinaId;
                    frmAlquileresR.NombreUsuario = this.NombreUsuario;
                    frmAlquileresR.CajaMetodoImprime = this.CajaMetodoImprime;
                    frmAlquileresR.LogoEmpresa = this.LogoEmpresa;
                    frmAlquileresR.ShowDialog();
                }

                RefrescarKPIs();
                CargarDatos();
            }
            catch (Exception ex)
            {
                objUtil.MostrarMensajeError("Error al abrir entrega: " + ex.Message,
                                 "¡Error Inesperado!", "¡Error!", "EjecutarEntregaDesdeGrid");
            }
        }

        private void EjecutarDevolucionDesdeGrid()
        {
            try
            {
                int alquilerId = ObtenerAlquilerIdSeleccionado();
                if (alquilerId <= 0) return;

                // The tab key is written without an accent: "Devolucion".
                using (var frmAlquileresR = new FormAlquileresR(alquilerId) { PestanaInicial = "Devolucion" })
                {
                    frmAlquileresR.EmpresaId = this.EmpresaId;
                    frmAlquileresR.OficinaId = this.OficinaId;
                    frmAlquileresR.NombreUsuario = this.NombreUsuario;
                    frmAlquileresR.CajaMetodoImprime = this.CajaMetodoImprime;
                    frmAlquileresR.LogoEmpresa = this.LogoEmpresa;
                    frmAlquileresR.ShowDialog();
                }

                RefrescarKPIs();
                CargarDatos();
            }
            catch (Exception ex)
            {
                objUtil.MostrarMensajeError("Error al abrir devolución: " + ex.Message,
                                 "¡Error Inesperado!", "¡Error!", "EjecutarDevolucionDesdeGrid");
            }
        }

        private void EjecutarCobroDesdeGrid()
        {
            try
            {
                int alquilerId = ObtenerAlquilerIdSeleccionado();
                if (alquilerId <= 0) return;

                // No PestanaInicial is set, so the form opens on its default tab, exactly as
                // Modificar does.
                using (var frmAlquileresR = new FormAlquileresR(alquilerId))
                {
                    frmAlquileresR.EmpresaId = this.EmpresaId;
                    frmAlquileresR.OficinaId = this.OficinaId;
                    frmAlquileresR.NombreUsuario = this.NombreUsuario;
                    frmAlquileresR.CajaMetodoImprime = this.CajaMetodoImprime;
                    frmAlquileresR.LogoEmpresa = this.LogoEmpresa;
                    frmAlquileresR.ShowDialog();
                }

                RefrescarKPIs();
                CargarDatos();
            }
            catch (Exception ex)
            {
                objUtil.MostrarMensajeError("Error al abrir cobro: " + ex.Message,
                                 "¡Error Inesperado!", "¡Error!", "EjecutarCobroDesdeGrid");
            }
        }

        /// <summary>
        /// Opens the record on its "Contrato" tab. Unlike the other openers, it does not refresh
        /// the KPIs or reload the grid afterwards.
        /// </summary>
        private void VerContratoDesdeGrid()
        {
            try
            {
                int alquilerId = ObtenerAlquilerIdSeleccionado();
                if (alquilerId <= 0) return;

                using (var frmAlquileresR = new FormAlquileresR(alquilerId) { PestanaInicial = "Contrato" })
                {
                    frmAlquileresR.EmpresaId = this.EmpresaId;
                    frmAlquileresR.OficinaId = this.OficinaId;
                    frmAlquileresR.NombreUsuario = this.NombreUsuario;
                    frmAlquileresR.CajaMetodoImprime = this.CajaMetodoImprime;
                    frmAlquileresR.LogoEmpresa = this.LogoEmpresa;
                    frmAlquileresR.ShowDialog();
                }
            }
            catch (Exception ex)
            {
                objUtil.MostrarMensajeError("Error al ver contrato: " + ex.Message,
                                 "¡Error Inesperado!", "¡Error!", "VerContratoDesdeGrid");
            }
        }

        /// <summary>
        /// Cancels the selected rental after asking for a required reason. Nothing is refreshed
        /// unless the business layer reports success.
        /// </summary>
        public override void Anular()
        {
            try
            {
                int alquilerId = ObtenerAlquilerIdSeleccionado();
                if (alquilerId <= 0) return;

                // The Visual Basic InputBox returns an empty string when the user presses Cancel,
                // so a cancel gets the same warning as a blank reason.
                string motivo = Microsoft.VisualBasic.Interaction.InputBox("Indique el motivo obligatorio de la cancelación del alquiler:", "Cancelar Alquiler", "");
                if (string.IsNullOrWhiteSpace(motivo))
                {
                    objUtil.MostrarMensajeAdvertencia("Debe especificar un motivo para proceder con la cancelación.");
                    return;
                }

                string errorMessage;
                // The business layer gets the company, rental ID, user name and reason. On failure
                // its message comes back through errorMessage and is shown below.
                if (_alquileresBLL.CancelarAlquiler(EmpresaId, alquilerId, NombreUsuario, motivo, out errorMessage))
                {
                    objUtil.MostrarMensajeInformacion("El expediente de alquiler ha sido CANCELADO correctamente.");
                    RefrescarKPIs();
                    CargarDatos();
                }
                else
                {
                    objUtil.MostrarMensajeError("No se pudo cancelar el alquiler: " + errorMessage,
                                     "¡Error Inesperado!", "¡Error!", "Anular");
                }
            }
            catch (Exception ex)
            {
                objUtil.MostrarMensajeError("Error al cancelar expediente: " + ex.Message,
                                 "¡Error Inesperado!", "¡Error!", "Anular");
            }
        }

        /// <summary>
        /// Reached from Ctrl+P, the context menu and ShowPreview. It sends the selected rental's
        /// ticket to the printer and reports the boolean result.
        /// </summary>
        public override void Imprimir()
        {
            try
            {
                int alquilerId = ObtenerAlquilerIdSeleccionado();
                if (alquilerId <= 0) return;

                bool impreso = _alquileresBLL.TicketPrinter.ImprimirTicketAlquiler(EmpresaId, alquilerId, "", 1);
                if (impreso)
                {
                    objUtil.MostrarMensajeInformacion("Ticket de comprobante de alquiler enviado a la impresora.");
                }
                else
                {
                    objUtil.MostrarMensajeAdvertencia("No se pudo enviar el comprobante a la impresora.");
                }
            }
            catch (Exception ex)
            {
                objUtil.MostrarMensajeError("Error al imprimir ticket: " + ex.Message,
                                 "¡Error Inesperado!", "¡Error!", "Imprimir");
            }
        }

        public override void ShowPreview()
        {
            // Preview prints the ticket directly; there is no separate preview path.
            Imprimir();
        }

        /// <summary>
        /// One BLL call per refresh feeds both the cards and the filter labels. Any exception is
        /// swallowed, so the cards and labels keep their previous values.
        /// </summary>
        public void RefrescarKPIs()
        {
            try
            {
                var kpis = _alquileresBLL.ObtenerKPIsDashboard(EmpresaId);
                
                // N0 drops decimals and adds digit grouping for the current culture. For example,
                // 1234 becomes "1,234" under a culture that groups with commas.
                cardKpiActivos.Value = kpis.AlquileresActivos.ToString("N0");
                cardKpiEntregas.Value = kpis.EntregasHoy.ToString("N0");
                cardKpiDevoluciones.Value = kpis.DevolucionesHoy.ToString("N0");
                cardKpiAtrasados.Value = kpis.AlquileresAtrasados.ToString("N0");
                // Income uses N2 after the "RD$ " prefix. For example, 15000.5 becomes "RD$
                // 15,000.50" under a comma-grouping culture.
                cardKpiIngresos.Value = $"RD$ {kpis.TotalIngresosMes:N2}";

                // Actualizar textos con contadores en los filtros
                btnFiltroTodos.Text = "Todos";
                // A count above zero is added to the label, so 3 gives "En Alquiler (3)" and 0
                // restores the plain label. The Reservados button never gets a count.
                btnFiltroActivos.Text = kpis.AlquileresActivos > 0 ? $"En Alquiler ({kpis.AlquileresActivos})" : "En Alquiler";
                // With a count, the label drops the word "Hoy": 2 gives "Entregas (2)".
                btnFiltroEntregasHoy.Text = kpis.EntregasHoy > 0 ? $"Entregas ({kpis.EntregasHoy})" : "Entregas Hoy";
                btnFiltroDevolucionesHoy.Text = kpis.DevolucionesHoy > 0 ? $"Devoluciones ({kpis.DevolucionesHoy})" : "Devoluciones Hoy";
                btnFiltroAtrasados.Text = kpis.AlquileresAtrasados > 0 ? $"Atrasados ({kpis.AlquileresAtrasados})" : "Atrasados";
            }
            catch (Exception)
            {
                // Silencioso para no interrumpir la carga
            }
        }

        /// <summary>
        /// The current filter tag goes to the business layer and the result is stored in the
        /// template's MyData. The column settings are reapplied after every bind.
        /// </summary>
        private void CargarDatos()
        {
            try
            {
                MyData = _alquileresBLL.ObtenerListadoAlquileres(EmpresaId, _filtroEstadoActual);

                if (DataGridConsulta != null)
                {
                    DataGridConsulta.DataSource = MyData;
                    ConfigurarColumnasGrid();
                }
            }
            catch (Exception ex)
            {
                objUtil.MostrarMensajeError("Error al cargar alquileres: " + ex.Message,
                                 "¡Error Inesperado!", "¡Error!", "CargarDatos");
            }
        }

        /// <summary>
        /// Every block checks Columns.Contains, so a column missing from the data is skipped. These
        /// settings replace the designer's headers and widths on each load; for example, "No.
        /// Expediente" becomes "No. Alquiler" and "Fecha Salida" becomes "Entrega".
        /// </summary>
        private void ConfigurarColumnasGrid()
        {
            if (DataGridConsulta == null || DataGridConsulta.Columns.Count == 0) return;

            if (DataGridConsulta.Columns.Contains("Unico")) DataGridConsulta.Columns["Unico"].Visible = false;
            // Alquiler_Id is forced visible, and Unico and Usuario_Crea are hidden whenever the
            // data contains them.
            if (DataGridConsulta.Columns.Contains("Alquiler_Id")) DataGridConsulta.Columns["Alquiler_Id"].Visible = true;
            if (DataGridConsulta.Columns.Contains("Usuario_Crea")) DataGridConsulta.Columns["Usuario_Crea"].Visible = false;

            if (DataGridConsulta.Columns.Contains("Numero"))
            {
                DataGridConsulta.Columns["Numero"].HeaderText = "No. Alquiler";
                DataGridConsulta.Columns["Numero"].Width = 110;
                DataGridConsulta.Columns["Numero"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            }

            if (DataGridConsulta.Columns.Contains("Nombre_Cliente"))
            {
                DataGridConsulta.Columns["Nombre_Cliente"].HeaderText = "Cliente / Arrendatario";
                DataGridConsulta.Columns["Nombre_Cliente"].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
                DataGridConsulta.Columns["Nombre_Cliente"].MinimumWidth = 200;
            }

            if (DataGridConsulta.Columns.Contains("Fecha_Inicio"))
            {
                DataGridConsulta.Columns["Fecha_Inicio"].HeaderText = "Entrega";
                // Both date columns show day, month, year and 24-hour time, for example
                // "05/03/2024 14:30".
                DataGridConsulta.Columns["Fecha_Inicio"].DefaultCellStyle.Format = "dd/MM/yyyy HH:mm";
                DataGridConsulta.Columns["Fecha_Inicio"].Width = 120;
            }

            if (DataGridConsulta.Columns.Contains("Fecha_Fin"))
            {
                DataGridConsulta.Columns["Fecha_Fin"].HeaderText = "Devolución";
                DataGridConsulta.Columns["Fecha_Fin"].DefaultCellStyle.Format = "dd/MM/yyyy HH:mm";
                DataGridConsulta.Columns["Fecha_Fin"].Width = 120;
            }

            if (DataGridConsulta.Columns.Contains("Estado_Id"))
            {
                DataGridConsulta.Columns["Estado_Id"].HeaderText = "Estado";
                DataGridConsulta.Columns["Estado_Id"].Width = 120;
                DataGridConsulta.Columns["Estado_Id"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            }

            // Factura_Id and NCF are not among the designer's columns, so they are configured only
            // when the bound data brings them.
            if (DataGridConsulta.Columns.Contains("Factura_Id"))
            {
                DataGridConsulta.Columns["Factura_Id"].HeaderText = "No. Factura";
                DataGridConsulta.Columns["Factura_Id"].Width = 90;
                DataGridConsulta.Columns["Factura_Id"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            }

            if (DataGridConsulta.Columns.Contains("NCF"))
            {
                DataGridConsulta.Columns["NCF"].HeaderText = "NCF";
                DataGridConsulta.Columns["NCF"].Width = 115;
            }

            if (DataGridConsulta.Columns.Contains("Total"))
            {
                DataGridConsulta.Columns["Total"].HeaderText = "Total";
                DataGridConsulta.Columns["Total"].DefaultCellStyle.Format = "N2";
                DataGridConsulta.Columns["Total"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                DataGridConsulta.Columns["Total"].Width = 95;
            }

            if (DataGridConsulta.Columns.Contains("Saldo_Pendiente"))
            {
                DataGridConsulta.Columns["Saldo_Pendiente"].HeaderText = "Saldo CXC";
                DataGridConsulta.Columns["Saldo_Pendiente"].DefaultCellStyle.Format = "N2";
                DataGridConsulta.Columns["Saldo_Pendiente"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                DataGridConsulta.Columns["Saldo_Pendiente"].Width = 95;
            }

            if (DataGridConsulta.Columns.Contains("Total_Deposito_Recibido"))
            {
                DataGridConsulta.Columns["Total_Deposito_Recibido"].HeaderText = "Depósito";
                DataGridConsulta.Columns["Total_Deposito_Recibido"].DefaultCellStyle.Format = "N2";
                DataGridConsulta.Columns["Total_Deposito_Recibido"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                DataGridConsulta.Columns["Total_Deposito_Recibido"].Width = 90;
            }
        }

        /// <summary>
        /// This only changes colours and text; the badge itself is drawn in DgvData_CellPainting.
        /// Any exception is swallowed and the cell renders with default formatting.
        /// </summary>
        private void DgvData_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            try
            {
                if (e.RowIndex < 0 || e.Value == null || dgvData.Columns == null) return;
                string colName = dgvData.Columns[e.ColumnIndex].Name;

                if (colName == "Saldo_Pendiente")
                {
                    // The balance is parsed from its text form using the current culture. If
                    // parsing fails, the cell keeps its default colour.
                    if (decimal.TryParse(e.Value.ToString(), out decimal saldo))
                    {
                        // A balance of zero or less, such as 0 or -50, is shown as settled in the
                        // success colour. Anything above zero, such as 120.00, is shown in the
                        // danger colour.
                        if (saldo <= 0m)
                        {
                            e.CellStyle.ForeColor = ColorTokens.Success; // Fully Paid / No Balance
                        }
                        else
                        {
                            e.CellStyle.ForeColor = ColorTokens.Danger; // Outstanding Balance
                        }
                    }
                }
                else if (colName == "Estado_Id")
                {
                    // Underscores become spaces, and FormattingApplied stops the grid from
                    // formatting the value again.
                    e.Value = e.Value.ToString().Replace("_", " ");
                    e.FormattingApplied = true;
                }
            }
            catch { }
        }

        /// <summary>
        /// Draws the Estado_Id cell as a coloured rounded badge in place of plain text. Other
        /// columns and null values keep default painting, and any exception falls back to it.
        /// </summary>
        private void DgvData_CellPainting(object sender, DataGridViewCellPaintingEventArgs e)
        {
            try
            {
                if (e.RowIndex < 0 || e.ColumnIndex < 0 || dgvData.Columns == null) return;

                if (dgvData.Columns[e.ColumnIndex].Name == "Estado_Id" && e.Value != null)
                {
                    // Passing true also paints the selection background, so a selected row stays
                    // highlighted behind the badge.
                    e.PaintBackground(e.CellBounds, true);

                    // The switch matches the trimmed value exactly and is case-sensitive. Only the
                    // label has underscores replaced by spaces.
                    string estadoDB = e.Value.ToString().Trim();
                    string title = estadoDB.Replace("_", " ").Trim();

                    Color badgeBg;
                    Color badgeFg;
                    Color badgeBorder;

                    // States fall into four colour groups: success, primary, info and danger.
                    // "Cerrado" and any unknown value get the neutral grey group.
                    switch (estadoDB)
                    {
                        case "En_Alquiler":
                        case "En Alquiler":
                        case "Entregado":
                        case "Extendido":
                            badgeBg = ColorTokens.SuccessLight;
                            badgeFg = ColorTokens.Success;
                            badgeBorder = ColorTokens.Success;
                            break;
                        case "Reservado":
                        case "Facturado":
                        case "Confirmado":
                        case "Pendiente_Entrega":
                            badgeBg = ColorTokens.PrimaryLight;
                            badgeFg = ColorTokens.Primary;
                            badgeBorder = ColorTokens.Primary;
                            break;
                        case "Disponible":
                        case "Devuelto":
                        case "En_Inspeccion":
                        case "Mantenimiento":
                            badgeBg = ColorTokens.InfoLight;
                            badgeFg = ColorTokens.Info;
                            badgeBorder = ColorTokens.Info;
                            break;
                        case "Atrasado":
                        case "Mora":
                        case "Pendiente_Devolucion":
                            badgeBg = ColorTokens.ErrorLight;
                            badgeFg = ColorTokens.Danger;
                            badgeBorder = ColorTokens.Danger;
                            break;
                        case "Cerrado":
                        default:
                            badgeBg = ColorTokens.SurfaceElevated;
                            badgeFg = ColorTokens.TextSecondary;
                            badgeBorder = ColorTokens.Border;
                            break;
                    }

                    // The badge is the measured text width plus 14, at least 70 and at most the
                    // cell width minus 14. For a 120 px cell and text 60 px wide: max(70, 74) = 74
                    // and min(106, 74) = 74, so the badge starts (120 - 74) / 2 = 23 px in.
                    int badgeW = Math.Min(e.CellBounds.Width - 14, Math.Max(70, (int)e.Graphics.MeasureString(title, TypographyTokens.Small).Width + 14));
                    // The height is fixed and centred, so with the 32 px row template the badge
                    // sits 5 px from the top.
                    int badgeH = 22;
                    int badgeX = e.CellBounds.X + (e.CellBounds.Width - badgeW) / 2;
                    int badgeY = e.CellBounds.Y + (e.CellBounds.Height - badgeH) / 2;
                    Rectangle badgeRect = new Rectangle(badgeX, badgeY, badgeW, badgeH);

                    e.Graphics.SmoothingMode = SmoothingMode.AntiAlias;

                    // The path, brush and pen are created for each painted cell and disposed at
                    // once by the using blocks.
                    using (GraphicsPath path = GetRoundedRectanglePath(badgeRect, 6))
                    {
                        using (SolidBrush brush = new SolidBrush(badgeBg))
                        {
                            e.Graphics.FillPath(brush, path);
                        }
                        using (Pen pen = new Pen(badgeBorder, 1f))
                        {
                            e.Graphics.DrawPath(pen, path);
                        }
                    }

                    // The label is centred both ways inside the badge rectangle, not inside the
                    // whole cell.
                    TextRenderer.DrawText(e.Graphics, title, TypographyTokens.Small, badgeRect, badgeFg,
                        TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter);

                    // Handled stops the grid from drawing its own text over the badge.
                    e.Handled = true;
                }
            }
            catch { }
        }

        /// <summary>
        /// Builds a rounded rectangle from four quarter arcs of diameter 2 x radius, going
        /// clockwise from the top-left corner. For radius 6 and a rect at (10,5) sized 74x22, the
        /// arc boxes sit at (10,5), (72,5), (72,15) and (10,15). The caller disposes the returned
        /// path.
        /// </summary>
        private GraphicsPath GetRoundedRectanglePath(Rectangle rect, int radius)
        {
            GraphicsPath path = new GraphicsPath();
            int d = radius * 2;
            Rectangle arc = new Rectangle(rect.Location, new Size(d, d));

            path.AddArc(arc, 180, 90);
            // The arc box is moved in place, so each corner reuses the X or Y set for the corner
            // before it.
            arc.X = rect.Right - d;
            path.AddArc(arc, 270, 90);
            arc.Y = rect.Bottom - d;
            path.AddArc(arc, 0, 90);
            arc.X = rect.Left;
            path.AddArc(arc, 90, 90);
            path.CloseFigure();
            return path;
        }

        /// <summary>
        /// Runs before the focused control sees the key, and returning true consumes it. Ctrl+C is
        /// taken here for the calendar, so it never reaches the grid or a text box as copy.
        /// </summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            // Interceptar teclas de combinación locales
            if (keyData == Keys.F3 || keyData == (Keys.Control | Keys.F))
            {
                // F3 and Ctrl+F are consumed only when the template's search box is visible.
                // Otherwise they fall through to the base handler.
                if (txtABuscar != null && txtABuscar.Visible)
                {
                    txtABuscar.Focus();
                    txtABuscar.SelectAll();
                    return true;
                }
            }
            else if (keyData == Keys.F5)
            {
                // F5 refreshes the KPIs as well as the grid, unlike a filter change.
                RefrescarKPIs();
                CargarDatos();
                return true;
            }
            else if (keyData == (Keys.Control | Keys.N))
            {
                // Ctrl+N calls Agregar without any capability check, and Ctrl+D opens the
                // dashboard without checking EsAbiertoDesdeDashboard.
                Agregar();
                return true;
            }
            else if (keyData == (Keys.Control | Keys.P))
            {
                Imprimir();
                return true;
            }
            else if (keyData == (Keys.Control | Keys.C))
            {
                AbrirCalendario();
                return true;
            }
            else if (keyData == (Keys.Control | Keys.D))
            {
                AbrirDashboard();
                return true;
            }

            return base.ProcessCmdKey(ref msg, keyData);
        }

        /// <summary>
        /// Opens the calendar modally with only company, office and user. The KPIs and grid refresh
        /// after it closes, whatever happened there.
        /// </summary>
        private void AbrirCalendario()
        {
            using (var frm = new FormAlquileresCalendario())
            {
                frm.EmpresaId = this.EmpresaId;
                frm.OficinaId = this.OficinaId;
                frm.NombreUsuario = this.NombreUsuario;
                frm.ShowDialog();
            }
            RefrescarKPIs();
            CargarDatos();
        }

        /// <summary>
        /// Reached from the Dashboard button when this form was not opened from a dashboard, and
        /// always from Ctrl+D. It refreshes after the modal closes.
        /// </summary>
        private void AbrirDashboard()
        {
            using (var frm = new FormAlquileresDashboard())
            {
                frm.EmpresaId = this.EmpresaId;
                frm.OficinaId = this.OficinaId;
                frm.NombreUsuario = this.NombreUsuario;
                frm.ShowDialog();
            }
            RefrescarKPIs();
            CargarDatos();
        }

        /// <summary>
        /// The base theme runs first and is then overridden. Every control is null-checked because
        /// the method can run when only part of the form has been built.
        /// </summary>
        protected override void ApplyThemeStyles()
        {
            base.ApplyThemeStyles();

            // 1. Aplicar fondo del encabezado (KPIs) y de los filtros
            if (pnlKpis != null)
            {
                pnlKpis.BackColor = ColorTokens.Background;
            }
            if (tblKpis != null)
            {
                tblKpis.BackColor = ColorTokens.Background;
            }
            if (pnlFiltrosEstado != null)
            {
                pnlFiltrosEstado.BackColor = ColorTokens.Background;
            }

            // 2. Aplicar temática de las tarjetas KPIs especializadas
            if (cardKpiActivos != null)
            {
                // Each card gets a fixed colour: primary for active rentals, info for deliveries,
                // warning for returns, danger for overdue and success for income.
                cardKpiActivos.ValueColor = ColorTokens.Primary;
                cardKpiActivos.IconColor = ColorTokens.Primary;
            }
            if (cardKpiEntregas != null)
            {
                cardKpiEntregas.ValueColor = ColorTokens.Info;
                cardKpiEntregas.IconColor = ColorTokens.Info;
            }
            if (cardKpiDevoluciones != null)
            {
                cardKpiDevoluciones.ValueColor = ColorTokens.Warning;
                cardKpiDevoluciones.IconColor = ColorTokens.Warning;
            }
            if (cardKpiAtrasados != null)
            {
                cardKpiAtrasados.ValueColor = ColorTokens.Danger;
                cardKpiAtrasados.IconColor = ColorTokens.Danger;
            }
            if (cardKpiIngresos != null)
            {
                cardKpiIngresos.ValueColor = ColorTokens.Success;
                cardKpiIngresos.IconColor = ColorTokens.Success;
            }

            // 3. Aplicar temática del Context Menu nativo estilizado
            if (cmsOpcionesGrid != null)
            {
                cmsOpcionesGrid.BackColor = ColorTokens.Surface;
                cmsOpcionesGrid.ForeColor = ColorTokens.TextPrimary;
            }

            // 4. Aplicar temática centralizada del Grid principal
            if (dgvData != null)
            {
                dgvData.ApplyStandardTheme();
                // The heights are set after ApplyStandardTheme so they take precedence over
                // whatever it applies. RowTemplate affects only rows created afterwards, and 32 px
                // leaves room for the 22 px badge.
                dgvData.ColumnHeadersHeight = 36;
                dgvData.RowTemplate.Height = 32;
            }

            ApplyThemeToIcons();
            HabilitamosDeshabilitamosOpcionesMenu();
            // Restyling the filter buttons last keeps the active filter highlighted after a theme
            // change has reset their styles.
            ActualizarEstiloBotonesFiltro();
        }
    }
}
