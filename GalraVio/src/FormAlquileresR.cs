/*
 * Drives a single rental record's editing screen. The screen covers the customer and dates, the
 * rented items grid, contract preview, delivery, return, settlement and history tabs. A
 * constructor creates the business-logic object, the current rental and the empty detail list;
 * these three fields are shared by every later step. The Load handler then sets the header and
 * detail table names and configures the controls before wiring the events. It next chooses between
 * loading an existing rental and starting a draft, and finally jumps to a requested tab. Most tab
 * contents are refreshed lazily, only when the user switches to that tab.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using IxteTro.Alquileres;
using IxteTro.Facturas;
using DralaZo;
using DralaZo.Forms;
using DralaZo.Utilidades;
using DralaZo.Controles;
using DralaZo.DTO;
using VelreFenDAL;
using WelneRa;
using VelreFenSeguridad;

namespace GalraVio
{
    public partial class FormAlquileresR : DralaZo.Forms.ERPFormRegistro
    {
        /// <summary>
        /// Case-insensitive name of the tab to open after loading: "Entrega", "Devolucion",
        /// "Contrato" or "Liquidacion". Any other value, null or empty leaves the default tab
        /// selected.
        /// </summary>
        public string PestanaInicial { get; set; }

        /// <summary>
        /// Created in every runtime constructor path and used by CargarTiposNCF during Load, so
        /// Load depends on a constructor having run past the design-time check.
        /// </summary>
        private AlquileresBLL _alquileresBLL;
        /// <summary>
        /// Header of the rental being edited; replaced wholesale by IniciarNuevoAlquiler for a new
        /// draft.
        /// </summary>
        private Talquileres _alquilerActual;
        /// <summary>
        /// In-memory line items behind gridDetalle; cleared, not reallocated, when a new draft
        /// starts.
        /// </summary>
        private List<Talquileres_Detalles> _detallesList;
        /// <summary>
        /// Id of the rental to open; zero or negative means a new draft unless Load recovers an id
        /// from VALOR_ID.
        /// </summary>
        private int _alquilerId;

        private IContainer components;
        private Panel pnlTopHeader;
        private VelreFenLabel lblNumeroAlquiler;
        private VelreFenLabel lblBadgeEstado;
        private Panel pnlSidebar;
        private GroupBox gbCliente;
        private VelreFenButton btnBuscarCliente;
        private VelreFenTextBox txtNombreCliente;
        private VelreFenTextBox txtCedulaRNC;
        private VelreFenTextBox txtTelefonoCliente;
        private VelreFenTextBox txtDireccionCliente;
        private VelreFenLabel lblTipoNCF;
        private VelreFenCombobox cboTipoNCF;
        private GroupBox gbFechas;
        private VelreFenLabel lblInicio;
        private DateTimePicker dtpFechaInicio;
        private VelreFenLabel lblFin;
        private DateTimePicker dtpFechaFin;
        private VelreFenLabel lblDuracionCalculada;
        private GroupBox gbTotales;
        private VelreFenLabel lblMontoTotalAlq;
        private VelreFenLabel lblMontoDeposito;
        private VelreFenLabel lblMontoSaldo;
        private GroupBox gbAcciones;
        private VelreFenButton btnAccionConfirmar;
        private VelreFenButton btnAccionCobrar;
        private VelreFenButton btnAccionVerFactura;
        private VelreFenButton btnAccionTicket;
        private VelreFenButton btnAccionDanos;
        private VelreFenButton btnAccionExtender;
        private TabControl tabPrincipal;
        private TabPage tabArticulos;
        private Panel pnlArticulosTop;
        private VelreFenButton btnAgregarProducto;
        private VelreFenButton btnEliminarProducto;
        private DataGridView gridDetalle;
        private TabPage tabContrato;
        private Panel pnlContratoTop;
        private VelreFenLabel lblTmpl;
        private VelreFenCombobox cboPlantillas;
        private VelreFenButton btnGenerarContrato;
        private VelreFenButton btnImprimirContrato;
        private VelreFenButton btnImprimirTicket;
        private VelreFenCheckBox chkContratoAceptado;
        private WebBrowser wbContrato;
        private TabPage tabEntrega;
        private Panel pnlEntregaContainer;
        private VelreFenLabel lblEntregaTitulo;
        private VelreFenLabel lblEntregaKm;
        private VelreFenTextBox txtEntregaKm;
        private VelreFenLabel lblEntregaHoras;
        private VelreFenTextBox txtEntregaHoras;
        private VelreFenLabel lblEntregaEstado;
        private VelreFenCombobox cboEntregaEstadoFisico;
        private VelreFenLabel lblEntregaObs;
        private VelreFenTextBox txtEntregaObs;
        private VelreFenButton btnRegistrarEntrega;
        private Panel pnlEntregaInfoBanner;
        private VelreFenLabel lblEntregaBannerTexto;
        private TabPage tabDevolucion;
        private Panel pnlDevContainer;
        private VelreFenLabel lblDevTitulo;
        private VelreFenLabel lblDevKm;
        private VelreFenTextBox txtDevolucionKm;
        private VelreFenLabel lblDevEstado;
        private VelreFenCombobox cboDevolucionEstadoFisico;
        private VelreFenLabel lblDevObs;
        private VelreFenTextBox txtDevolucionObs;
        private VelreFenButton btnRegistrarDevolucion;
        private Panel pnlDevolucionInfoBanner;
        private VelreFenLabel lblDevolucionBannerTexto;
        private TabPage tabLiquidacion;
        private Panel pnlLiqContainer;
        private VelreFenLabel lblLiqTitulo;
        private VelreFenLabel lblLiqDepositoRec;
        private VelreFenLabel lblLiqDeducciones;
        private VelreFenLabel lblLiqADevolver;
        private VelreFenButton btnEjecutarCierre;
        private TabPage tabHistorial;
        private DataGridView gridHistorial;

        public FormAlquileresR()
        {
            InitializeComponent();
            // In the designer, the method returns before styling and data objects are created, so
            // the BLL, current rental and detail list stay null there.
            if (LicenseManager.UsageMode == LicenseUsageMode.Designtime) return;

            this.UseLegacyStylizer = false;
            // Applies the Fluent surface styling with an 8-pixel margin; the legacy stylizer is
            // switched off just before so the two styles are not both applied.
            this.EstandarizarContenedorFluent(margen: 8, tipo: SurfaceType.DefaultContainerClr);

            gridDetalle?.HabilitarDobleBufer();
            gridHistorial?.HabilitarDobleBufer();

            _alquileresBLL = new AlquileresBLL();
            _alquilerActual = new Talquileres();
            _detallesList = new List<Talquileres_Detalles>();
        }

        /// <summary>
        /// Runs the full parameterless setup first, then records the id; Load later uses it to open
        /// that rental instead of a blank draft.
        /// </summary>
        public FormAlquileresR(int alquilerId) : this()
        {
            _alquilerId = alquilerId;
        }

        /// <summary>
        /// Passes the session context to the base form and then repeats the same setup as the
        /// parameterless constructor, since it cannot chain to it.
        /// </summary>
        public FormAlquileresR(DralaZo.Servicios.ISessionContext sessionContext) : base(sessionContext)
        {
            InitializeComponent();
            if (LicenseManager.UsageMode == LicenseUsageMode.Designtime) return;

            this.UseLegacyStylizer = false;
            this.EstandarizarContenedorFluent(margen: 8, tipo: SurfaceType.DefaultContainerClr);

            gridDetalle?.HabilitarDobleBufer();
            gridHistorial?.HabilitarDobleBufer();

            _alquileresBLL = new AlquileresBLL();
            _alquilerActual = new Talquileres();
            _detallesList = new List<Talquileres_Detalles>();
        }

        private void FormAlquileresR_Load(object sender, EventArgs e)
        {
            try
            {
                // Tells the base registration form which key column and header/detail tables this
                // screen works with; set first so later steps run with them in place.
                NombreCampoID = "Alquiler_Id";
                TablaEncabezado = "TALQUILERES";
                TablaDetalle = "TALQUILERES_DETALLES";

                // Controls are configured before events are wired, so setting the initial dates
                // and the default NCF type does not fire RecalcularDuracionYTarifas or
                // OnTipoNCFChanged.
                ConfigurarControlesVisuales();
                ConfigurarEventos();
                CargarPlantillasContrato();

                // Fallback for forms opened through the base form's id value: for an existing
                // record with VALOR_ID "15" and no id passed, _alquilerId becomes 15. A
                // non-numeric or non-positive value leaves it at 0, so a new draft starts.
                if (_alquilerId <= 0 && !esNuevo && int.TryParse(VALOR_ID, out int parsedId) && parsedId > 0)
                {
                    _alquilerId = parsedId;
                }

                if (_alquilerId > 0)
                {
                    CargarAlquilerExistente(_alquilerId);
                }
                else
                {
                    IniciarNuevoAlquiler();
                }

                // Navegación automática a la pestaña solicitada
                if (!string.IsNullOrEmpty(PestanaInicial))
                {
                    // Setting SelectedTab raises SelectedIndexChanged, wired in ConfigurarEventos,
                    // so jumping to Entrega also runs RefrescarPestanaEntrega. No event fires if
                    // that tab is already selected.
                    if (PestanaInicial.Equals("Entrega", StringComparison.OrdinalIgnoreCase) && tabEntrega != null) tabPrincipal.SelectedTab = tabEntrega;
                    else if (PestanaInicial.Equals("Devolucion", StringComparison.OrdinalIgnoreCase) && tabDevolucion != null) tabPrincipal.SelectedTab = tabDevolucion;
                    else if (PestanaInicial.Equals("Contrato", StringComparison.OrdinalIgnoreCase) && tabContrato != null) tabPrincipal.SelectedTab = tabContrato;
                    else if (PestanaInicial.Equals("Liquidacion", StringComparison.OrdinalIgnoreCase) && tabLiquidacion != null) tabPrincipal.SelectedTab = tabLiquidacion;
                }
            }
            catch (Exception ex)
            {
                // Any failure during loading is shown to the user and stops the remaining steps,
                // including the initial tab jump.
                objUtil.MostrarMensajeError("Error al cargar ficha de alquiler: " + ex.Message);
            }
        }

        private void ConfigurarControlesVisuales()
        {
            dtpFechaInicio.Format = DateTimePickerFormat.Custom;
            // Shows day/month/year with a 12-hour clock and AM/PM marker, so rental start and end
            // include the time of day.
            dtpFechaInicio.CustomFormat = "dd/MM/yyyy hh:mm tt";
            dtpFechaInicio.Value = DateTime.Now;

            dtpFechaFin.Format = DateTimePickerFormat.Custom;
            dtpFechaFin.CustomFormat = "dd/MM/yyyy hh:mm tt";
            // Default rental span is one day from now; IniciarNuevoAlquiler uses the same one-day
            // default for the record itself.
            dtpFechaFin.Value = DateTime.Now.AddDays(1);

            // Items are appended, so this setup must run only once per form or the lists would
            // repeat.
            cboEntregaEstadoFisico.Items.AddRange(new object[] { "Excelente", "Bueno", "Regular", "Con Detalles Menores" });
            cboEntregaEstadoFisico.SelectedIndex = 0;

            cboDevolucionEstadoFisico.Items.AddRange(new object[] { "Excelente (Sin Novedad)", "Bueno", "Con Desgaste Normal", "Con Daños / Desperfectos", "Pérdida Total" });
            cboDevolucionEstadoFisico.SelectedIndex = 0;

            CargarTiposNCF();
            ConfigurarGridDetalle();
        }

        private void CargarTiposNCF()
        {
            try
            {
                // Only replaces the combo's data when at least one NCF type is returned;
                // otherwise, or if the call throws, the combo is left as designed.
                DataTable dt = _alquileresBLL.ObtenerTiposNCFVenta();
                if (dt != null && dt.Rows.Count > 0)
                {
                    cboTipoNCF.DataSource = dt;
                    cboTipoNCF.DisplayMember = "Descripcion";
                    cboTipoNCF.ValueMember = "Tipo_NCF";
                    // Preselects NCF type 2, the same default IniciarNuevoAlquiler stores in
                    // Tipo_NCF, so the combo and the new record agree.
                    cboTipoNCF.SelectedValue = 2;
                }
            }
            catch (Exception)
            {
            }
        }

        private void ConfigurarGridDetalle()
        {
            // With auto-generation off, only the columns declared below appear, and their Name
            // values are the keys by which cells are addressed.
            gridDetalle.AutoGenerateColumns = false;
            gridDetalle.AllowUserToAddRows = false;
            gridDetalle.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            gridDetalle.RowTemplate.Height = 32;
            // Removes any designer-defined columns so the grid layout comes only from this method.
            gridDetalle.Columns.Clear();

            // Product and unit ids are kept in hidden columns so each row still carries its keys
            // without showing them.
            gridDetalle.Columns.Add(new DataGridViewTextBoxColumn { Name = "Producto_Id", HeaderText = "ID", Visible = false });
            gridDetalle.Columns.Add(new DataGridViewTextBoxColumn { Name = "Unidad_Id", HeaderText = "UnidadID", Visible = false });
            gridDetalle.Columns.Add(new DataGridViewTextBoxColumn { Name = "Codigo", HeaderText = "Código / Placa / Serial", Width = 160 });
            gridDetalle.Columns.Add(new DataGridViewTextBoxColumn { Name = "Descripcion", HeaderText = "Descripción del Bien", AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill, MinimumWidth = 200 });
            // Quantity is shown as a whole number (N0); money columns below use two decimals (N2).
            gridDetalle.Columns.Add(new DataGridViewTextBoxColumn { Name = "Cantidad", HeaderText = "Cant.", Width = 65, DefaultCellStyle = new DataGridViewCellStyle { Alignment = DataGridViewContentAlignment.MiddleCenter, Format = "N0" } });
            gridDetalle.Columns.Add(new DataGridViewTextBoxColumn { Name = "Tipo_Tarifa", HeaderText = "Periodo", Width = 85, DefaultCellStyle = new DataGridViewCellStyle { Alignment = DataGridViewContentAlignment.MiddleCenter } });
            gridDetalle.Columns.Add(new DataGridViewTextBoxColumn { Name = "Precio_Tarifa", HeaderText = "Tarifa", Width = 100, DefaultCellStyle = new DataGridViewCellStyle { Alignment = DataGridViewContentAlignment.MiddleRight, Format = "N2" } });
            gridDetalle.Columns.Add(new DataGridViewTextBoxColumn { Name = "Subtotal", HeaderText = "Subtotal", Width = 105, DefaultCellStyle = new DataGridViewCellStyle { Alignment = DataGridViewContentAlignment.MiddleRight, Format = "N2" } });
            gridDetalle.Columns.Add(new DataGridViewTextBoxColumn { Name = "Total_Itbis", HeaderText = "ITBIS", Width = 95, DefaultCellStyle = new DataGridViewCellStyle { Alignment = DataGridViewContentAlignment.MiddleRight, Format = "N2" } });
            gridDetalle.Columns.Add(new DataGridViewTextBoxColumn { Name = "Total", HeaderText = "Total (RD$)", Width = 115, DefaultCellStyle = new DataGridViewCellStyle { Alignment = DataGridViewContentAlignment.MiddleRight, Format = "N2" } });
            gridDetalle.Columns.Add(new DataGridViewTextBoxColumn { Name = "Total_Deposito", HeaderText = "Fianza / Depósito", Width = 120, DefaultCellStyle = new DataGridViewCellStyle { Alignment = DataGridViewContentAlignment.MiddleRight, Format = "N2" } });
        }

        private void ConfigurarEventos()
        {
            // Any change to either date recalculates duration and rates, including changes made by
            // code after this point.
            dtpFechaInicio.ValueChanged += (s, e) => RecalcularDuracionYTarifas();
            dtpFechaFin.ValueChanged += (s, e) => RecalcularDuracionYTarifas();

            btnBuscarCliente.Click += (s, e) => BuscarClienteModal();

            btnAgregarProducto.Click += (s, e) => AgregarProductoModal();
            btnEliminarProducto.Click += (s, e) => EliminarProductoSeleccionado();
            gridDetalle.Paint += GridDetalle_Paint;

            btnGenerarContrato.Click += (s, e) => GenerarVistaPreviaContrato();
            btnImprimirContrato.Click += (s, e) => ImprimirContrato();
            // Changing the template regenerates the contract preview immediately, the same as
            // pressing the generate button.
            cboPlantillas.SelectedIndexChanged += (s, e) => GenerarVistaPreviaContrato();

            cboTipoNCF.SelectedIndexChanged += (s, e) => OnTipoNCFChanged();

            // Each tab's content is rebuilt only when that tab becomes selected, so the data shown
            // there reflects the rental at the moment of switching.
            tabPrincipal.SelectedIndexChanged += (s, e) =>
            {
                if (tabPrincipal.SelectedTab == tabContrato) GenerarVistaPreviaContrato();
                else if (tabPrincipal.SelectedTab == tabEntrega) RefrescarPestanaEntrega();
                else if (tabPrincipal.SelectedTab == tabDevolucion) RefrescarPestanaDevolucion();
                else if (tabPrincipal.SelectedTab == tabLiquidacion) CalcularResumenLiquidacion();
                else if (tabPrincipal.SelectedTab == tabHistorial) CargarHistorial();
            };

            gridHistorial.CellFormatting += GridHistorial_CellFormatting;
            btnAccionConfirmar.Click += (s, e) => EjecutarConfirmacionFacturacion();
            btnAccionCobrar.Click += (s, e) => EjecutarCobro();
            btnAccionVerFactura.Click += (s, e) => EjecutarVerFactura();
            btnAccionTicket.Click += (s, e) => EjecutarImpresionTicket();
            // The ticket button on the contract tab and the one in the action panel run the same
            // routine.
            btnImprimirTicket.Click += (s, e) => EjecutarImpresionTicket();
            btnAccionDanos.Click += (s, e) => AbrirModalDanos();
            btnAccionExtender.Click += (s, e) => AbrirModalExtension();

            btnRegistrarEntrega.Click += (s, e) => EjecutarEntrega();
            btnRegistrarDevolucion.Click += (s, e) => EjecutarDevolucion();
            btnEjecutarCierre.Click += (s, e) => EjecutarLiquidacionCierre();
        }

        /// <summary>
        /// Builds a blank draft rental in memory, stamps it with the user's open cash register if
        /// any, and resets the header, badge, grid and totals.
        /// </summary>
        private void IniciarNuevoAlquiler()
        {
            // Autodetectar la caja abierta del usuario para estampar el alquiler nativamente
            var cajaInfoService = new AlquileresCajaFacturaService(objDB);
            // Looks up the open cash register for this company and user so the draft is linked to
            // it from the start.
            var cajaInfo = cajaInfoService.ObtenerCajaAbiertaUsuario(EmpresaId, NombreUsuario);

            // Defaults for a draft: state "Borrador", DOP currency at exchange rate 1.00, and NCF
            // type 2. Dates match the pickers' initial values, with the end one day after the
            // start.
            _alquilerActual = new Talquileres
            {
                Empresa_Id = EmpresaId,
                Oficina_Id = OficinaId > 0 ? OficinaId : 1,
                Fecha = DateTime.Now,
                Fecha_Inicio = DateTime.Now,
                Fecha_Fin = DateTime.Now.AddDays(1),
                Estado_Id = "Borrador",
                Moneda = "DOP",
                Tasa_Cambio = 1.00m,
                Tipo_NCF = 2,
                Caja_Id = cajaInfo.TieneCajaAbierta ? cajaInfo.CajaId : null
            };

            lblNumeroAlquiler.Text = "NUEVO ALQUILER (Borrador)";
            ActualizarBadgeEstado("Borrador");
            // The list is cleared before the grid refresh and totals recalculation, so both start
            // from zero items.
            _detallesList.Clear();
            RefrescarGridDetalles();
            RecalcularTotales();
        }
    }
}
