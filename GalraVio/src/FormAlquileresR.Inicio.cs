/*
 * Builds the rental contract form's startup: the constructors create the business-logic object, an
 * empty rental and an empty list of item lines, and the Load handler then sets the header and
 * detail table names, formats controls, wires events, and either loads an existing rental or
 * starts a new draft. The rental ID comes from the ID constructor or, failing that, from the
 * inherited VALOR_ID when the form is not in new mode. Visual setup runs before event wiring, so
 * the first values written to the date pickers and combos do not trigger recalculations. Tab
 * changes refresh each tab's content only when it becomes selected, and PestanaInicial can choose
 * which tab opens first.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using DralaZo.Controles;
using DralaZo.Forms;
using DralaZo.Servicios;
using DralaZo.Utilidades;
using VelreFenDAL;
using WelneRa;
using IxteTro.Alquileres;

namespace GalraVio
{
    /// <summary>
    /// Formulario maestro de Registro y Gestión de Contrato de Alquiler de Bienes y Equipos.
    /// Hereda de ERPFormRegistro.
    /// </summary>
    public partial class FormAlquileresR : ERPFormRegistro
    {
        #region Miembros Privados y Dependencias

        /// <summary>
        /// Business-logic object for rentals; it is created in the constructors and used here to
        /// read the NCF types.
        /// </summary>
        private AlquileresBLL _alquileresBLL;
        /// <summary>
        /// Rental being edited; IniciarNuevoAlquiler replaces it with a draft filled with default
        /// values.
        /// </summary>
        private Talquileres _alquilerActual;
        /// <summary>
        /// Item lines of the rental; IniciarNuevoAlquiler clears this list instead of replacing it.
        /// </summary>
        private List<Talquileres_Detalles> _detallesList;
        /// <summary>
        /// Zero or less means no rental has been chosen, so Load starts a new draft.
        /// </summary>
        private int _alquilerId;

        #endregion

        #region Controles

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

        #endregion

        /// <summary>
        /// Obtiene o establece la pestaña inicial a abrir en el formulario.
        /// </summary>
        public string PestanaInicial { get; set; }

        #region Constructores

        /// <summary>
        /// Constructor por defecto.
        /// </summary>
        public FormAlquileresR() : base()
        {
            InitializeComponent();
            // At design time the method stops here, so the styling and the BLL, rental and list
            // fields are not set up inside the designer.
            if (LicenseManager.UsageMode == LicenseUsageMode.Designtime) return;

            // Turns off the legacy stylizer before EstandarizarContenedorFluent runs.
            UseLegacyStylizer = false;

            // Estandarización visual automática del ERP
            this.EstandarizarContenedorFluent();

            // Alto rendimiento de los grids
            gridDetalle?.HabilitarDobleBufer();
            gridHistorial?.HabilitarDobleBufer();

            // These three objects are created last, after the design-time check, so Load can rely
            // on them at runtime.
            _alquileresBLL = new AlquileresBLL();
            _alquilerActual = new Talquileres();
            _detallesList = new List<Talquileres_Detalles>();
        }

        /// <summary>
        /// Constructor sobrecargado para abrir un alquiler específico por ID.
        /// </summary>
        public FormAlquileresR(int alquilerId) : this()
        {
            // this() runs first, so the form is fully set up before the ID is stored; Load reads
            // _alquilerId later to decide between loading and creating.
            _alquilerId = alquilerId;
        }

        /// <summary>
        /// Constructor que inyecta el contexto de sesión (ISessionContext) del ERP.
        /// El parámetro se entrega directamente a la base (ERPFormRegistro).
        /// </summary>
        public FormAlquileresR(DralaZo.Servicios.ISessionContext sessionContext) : base(sessionContext)
        {
            // Repeats the default constructor's body because this constructor chains to
            // base(sessionContext) and not to this().
            InitializeComponent();
            if (LicenseManager.UsageMode == LicenseUsageMode.Designtime) return;

            UseLegacyStylizer = false;

            // Estandarización visual automática del ERP
            this.EstandarizarContenedorFluent();

            // Alto rendimiento de los grids
            gridDetalle?.HabilitarDobleBufer();
            gridHistorial?.HabilitarDobleBufer();

            _alquileresBLL = new AlquileresBLL();
            _alquilerActual = new Talquileres();
            _detallesList = new List<Talquileres_Detalles>();
        }

        #endregion

        #region 1. Carga Inicial y Configuración Visual

        /// <summary>
        /// Evento de carga del formulario. Inicializa el contexto maestro de Registro en ERPFormRegistro.
        /// </summary>
        private void FormAlquileresR_Load(object sender, EventArgs e)
        {
            try
            {
                // The ID field and the header and detail table names are given to the
                // ERPFormRegistro base before any loading starts.
                NombreCampoID = "Alquiler_Id";
                TablaEncabezado = "TALQUILERES";
                TablaDetalle = "TALQUILERES_DETALLES";

                // Runs before ConfigurarEventos, so assigning the picker values and binding the
                // NCF combo does not fire the handlers that recalculate.
                ConfigurarControlesVisuales();
                ConfigurarEventos();

                // Cargar catálogo de plantillas de contrato.
                CargarPlantillasContrato();

                // Sincronizar el ID del contrato desde parámetros de inicio.
                int idDesdeParametros;
                // Only used when no ID came from the constructor and the base is not in new mode;
                // for example, a VALOR_ID of "57" loads rental 57, while "0" or text that is not a
                // number leaves the ID at 0 and a draft is started.
                if (_alquilerId <= 0 && !esNuevo && int.TryParse(VALOR_ID, out idDesdeParametros) && idDesdeParametros > 0)
                {
                    _alquilerId = idDesdeParametros;
                }


                // A positive ID loads the saved contract; any other value creates a new draft.
                if (_alquilerId > 0)
                {
                    CargarAlquilerExistente(_alquilerId);
                }
                else
                {
                    IniciarNuevoAlquiler();
                }

                // Abrir directamente la pestaña específica si se define PestanaInicial
                if (!string.IsNullOrEmpty(PestanaInicial))
                {
                    // Matching ignores letter case; a value that matches no tab leaves the default
                    // tab selected. Events are already wired at this point, so changing the tab
                    // also runs that tab's refresh.
                    if (PestanaInicial.Equals("Entrega", StringComparison.OrdinalIgnoreCase) && tabEntrega != null)
                        tabPrincipal.SelectedTab = tabEntrega;
                    else if (PestanaInicial.Equals("Devolucion", StringComparison.OrdinalIgnoreCase) && tabDevolucion != null)
                        tabPrincipal.SelectedTab = tabDevolucion;
                    else if (PestanaInicial.Equals("Contrato", StringComparison.OrdinalIgnoreCase) && tabContrato != null)
                        tabPrincipal.SelectedTab = tabContrato;
                    else if (PestanaInicial.Equals("Liquidacion", StringComparison.OrdinalIgnoreCase) && tabLiquidacion != null)
                        tabPrincipal.SelectedTab = tabLiquidacion;
                }
            }
            catch (Exception ex)
            {
                // Any exception from configuration or loading ends up here and is shown as a
                // message, so the form can stay open with only part of its setup done.
                objUtil.MostrarMensajeError(
                    "Error al cargar ficha de alquiler: " + ex.Message,
                    "¡Error Inesperado!",
                    "¡Error!",
                    "FormAlquileresR_Load",
                    105
                );
            }
        }

        /// <summary>
        /// Inicializa los controles visuales y sus propiedades de formato.
        /// </summary>
        private void ConfigurarControlesVisuales()
        {
            // Fechas precisas con hora
            dtpFechaInicio.Format = DateTimePickerFormat.Custom;
            // A 12-hour clock with AM/PM so the hour of pickup and return can be seen, not only
            // the day.
            dtpFechaInicio.CustomFormat = "dd/MM/yyyy hh:mm tt";
            dtpFechaInicio.Value = DateTime.Now;

            dtpFechaFin.Format = DateTimePickerFormat.Custom;
            dtpFechaFin.CustomFormat = "dd/MM/yyyy hh:mm tt";
            // The default end is 24 hours after the start, for example 09:00 one day to 09:00 the
            // next.
            dtpFechaFin.Value = dtpFechaInicio.Value.AddDays(1);

            // Opciones de logística en Pestaña Entrega
            cboEntregaEstadoFisico.Items.AddRange(new string[]
            {
                "Excelente",
                "Bueno",
                "Regular",
                "Con Detalles Menores"
            });
            // Selects the first condition so the delivery combo never starts empty.
            cboEntregaEstadoFisico.SelectedIndex = 0;

            // Opciones de logística en Pestaña Devolución
            cboDevolucionEstadoFisico.Items.AddRange(new string[]
            {
                "Excelente (Sin Novedad)",
                "Bueno",
                "Con Desgaste Normal",
                "Con Daños / Desperfectos",
                "Pérdida Total"
            });
            // Same rule as for delivery: the first option is selected by default.
            cboDevolucionEstadoFisico.SelectedIndex = 0;

            // Cargar tipos NCF
            CargarTiposNCF();

            // Configurar las columnas del grid de artículos para evitar duplicados e inicializar estilos
            ConfigurarGridDetalle();
        }

        /// <summary>
        /// Carga los tipos de NCF habilitados y configura el DataSource del ComboBox.
        /// </summary>
        private void CargarTiposNCF()
        {
            try
            {
                // The combo is bound only when the table has rows; with null or no rows it keeps
                // whatever it had, and an exception is caught without a message.
                DataTable dtNCF = _alquileresBLL.ObtenerTiposNCFVenta();
                if (dtNCF != null && dtNCF.Rows.Count > 0)
                {
                    cboTipoNCF.DataSource = dtNCF;
                    cboTipoNCF.DisplayMember = "Descripcion";
                    cboTipoNCF.ValueMember = "Tipo_NCF";
                    // Uses the same value 2 that IniciarNuevoAlquiler assigns to Tipo_NCF, so the
                    // combo and the new rental start out matching.
                    cboTipoNCF.SelectedValue = 2; // Default to B02 - Consumidor Final
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Configura los encabezados del grid de alquileres de forma limpia y estandarizada.
        /// </summary>
        private void ConfigurarGridDetalle()
        {
            // Turned off so binding a source cannot add columns beyond the ones defined here.
            gridDetalle.AutoGenerateColumns = false;
            // Blocks the blank entry row, so lines can only be added through the product button.
            gridDetalle.AllowUserToAddRows = false;
            gridDetalle.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            // Fixed row height for the rental lines.
            gridDetalle.RowTemplate.Height = 32;
            // Removes existing columns first, so the set below is the only one even if the method
            // runs again.
            gridDetalle.Columns.Clear();

            // Hidden columns keep each row's product and unit IDs without showing them.
            gridDetalle.Columns.Add(new DataGridViewTextBoxColumn { Name = "Producto_Id", HeaderText = "ID", Visible = false });
            gridDetalle.Columns.Add(new DataGridViewTextBoxColumn { Name = "Unidad_Id", HeaderText = "UnidadID", Visible = false });

            gridDetalle.Columns.Add(new DataGridViewTextBoxColumn { Name = "Codigo", HeaderText = "Código / Placa / Serial", Width = 160 });
            gridDetalle.Columns.Add(new DataGridViewTextBoxColumn { Name = "Descripcion", HeaderText = "Descripción del Bien", AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill, MinimumWidth = 200 });
            // N0 shows quantities as whole numbers with thousands separators.
            gridDetalle.Columns.Add(new DataGridViewTextBoxColumn
            {
                Name = "Cantidad",
                HeaderText = "Cant.",
                Width = 65,
                DefaultCellStyle = new DataGridViewCellStyle { Alignment = DataGridViewContentAlignment.MiddleCenter, Format = "N0" }
            });

            gridDetalle.Columns.Add(new DataGridViewTextBoxColumn
            {
                Name = "Tipo_Tarifa",
                HeaderText = "Periodo",
                Width = 85,
                DefaultCellStyle = new DataGridViewCellStyle { Alignment = DataGridViewContentAlignment.MiddleCenter }
            });

            // The money columns use N2, which gives two decimals and right alignment.
            gridDetalle.Columns.Add(new DataGridViewTextBoxColumn
            {
                Name = "Precio_Tarifa",
                HeaderText = "Tarifa",
                Width = 100,
                DefaultCellStyle = new DataGridViewCellStyle { Alignment = DataGridViewContentAlignment.MiddleRight, Format = "N2" }
            });
            gridDetalle.Columns.Add(new DataGridViewTextBoxColumn
            {
                Name = "Subtotal",
                HeaderText = "Subtotal",
                Width = 105,
                DefaultCellStyle = new DataGridViewCellStyle { Alignment = DataGridViewContentAlignment.MiddleRight, Format = "N2" }
            });
            gridDetalle.Columns.Add(new DataGridViewTextBoxColumn
            {
                Name = "Total_Itbis",
                HeaderText = "ITBIS",
                Width = 95,
                DefaultCellStyle = new DataGridViewCellStyle { Alignment = DataGridViewContentAlignment.MiddleRight, Format = "N2" }
            });
            gridDetalle.Columns.Add(new DataGridViewTextBoxColumn
            {
                Name = "Total",
                HeaderText = "Total (RD$)",
                Width = 115,
                DefaultCellStyle = new DataGridViewCellStyle { Alignment = DataGridViewContentAlignment.MiddleRight, Format = "N2" }
            });
            // The deposit is shown in its own column, separate from the line total.
            gridDetalle.Columns.Add(new DataGridViewTextBoxColumn
            {
                Name = "Total_Deposito",
                HeaderText = "Fianza / Depósito",
                Width = 120,
                DefaultCellStyle = new DataGridViewCellStyle { Alignment = DataGridViewContentAlignment.MiddleRight, Format = "N2" }
            });
        }

        /// <summary>
        /// Registra los eventos de interacción del usuario, paneles de liquidación y acciones financieras.
        /// </summary>
        private void ConfigurarEventos()
        {
            // Recalcular duración en días/horas y total en tiempo real al alterar fechas
            dtpFechaInicio.ValueChanged += (s, e) => RecalcularDuracionYTarifas();
            // Both pickers feed the same recalculation, so changing either date updates the
            // duration and the rates.
            dtpFechaFin.ValueChanged += (s, e) => RecalcularDuracionYTarifas();

            // Buscador de cliente
            btnBuscarCliente.Click += (s, e) => BuscarClienteModal();

            // Grilla de Detalle
            btnAgregarProducto.Click += (s, e) => AgregarProductoModal();
            btnEliminarProducto.Click += (s, e) => EliminarProductoSeleccionado();
            // Uses a named method instead of a lambda, unlike most of the other handlers here.
            gridDetalle.Paint += GridDetalle_Paint;

            // Pestaña de Contrato
            btnGenerarContrato.Click += (s, e) => GenerarVistaPreviaContrato();
            btnImprimirContrato.Click += (s, e) => ImprimirContrato();
            // Changing the template also rebuilds the contract preview, just like the Generate
            // button does.
            cboPlantillas.SelectedIndexChanged += (s, e) => GenerarVistaPreviaContrato();

            // Al cambiar el NCF, recalcular totales y comprobantes en tiempo real
            cboTipoNCF.SelectedIndexChanged += (s, e) => OnTipoNCFChanged();

            // Pestañas
            tabPrincipal.SelectedIndexChanged += (s, e) =>
            {
                // Each tab loads its content only when selected; for example, opening Historial
                // calls CargarHistorial and opening Liquidacion recalculates the summary.
                if (tabPrincipal.SelectedTab == tabContrato)
                {
                    GenerarVistaPreviaContrato();
                }
                else if (tabPrincipal.SelectedTab == tabEntrega)
                {
                    RefrescarPestanaEntrega();
                }
                else if (tabPrincipal.SelectedTab == tabDevolucion)
                {
                    RefrescarPestanaDevolucion();
                }
                else if (tabPrincipal.SelectedTab == tabLiquidacion)
                {
                    CalcularResumenLiquidacion();
                }
                else if (tabPrincipal.SelectedTab == tabHistorial)
                {
                    CargarHistorial();
                }
            };
            // Formats the history grid's cells as they are drawn.
            gridHistorial.CellFormatting += GridHistorial_CellFormatting;

            // Botones de acciones financieras
            btnAccionConfirmar.Click += (s, e) => EjecutarConfirmacionFacturacion();
            btnAccionCobrar.Click += (s, e) => EjecutarCobro();
            btnAccionVerFactura.Click += (s, e) => EjecutarVerFactura();
            btnAccionTicket.Click += (s, e) => EjecutarImpresionTicket();
            // The side-panel ticket button and the Contract tab button run the same print action.
            btnImprimirTicket.Click += (s, e) => EjecutarImpresionTicket();
            btnAccionDanos.Click += (s, e) => AbrirModalDanos();
            btnAccionExtender.Click += (s, e) => AbrirModalExtension();

            // Botones de operaciones de logística y ciclo de vida (Entrega, Devolución y Liquidación)
            btnRegistrarEntrega.Click += (s, e) => EjecutarEntrega();
            // Delivery, return and closing each have their own button, one for each step of the
            // rental's life.
            btnRegistrarDevolucion.Click += (s, e) => EjecutarDevolucion();
            btnEjecutarCierre.Click += (s, e) => EjecutarLiquidacionCierre();
        }

        /// <summary>
        /// Instancia un nuevo registro de alquiler con valores maestros iniciales.
        /// </summary>
        private void IniciarNuevoAlquiler()
        {
            // Asks the cash-box service for an open cash box for the current company and user, so
            // the draft can be tied to it.
            var cajaSvc = new AlquileresCajaFacturaService(objDB);
            CajaInfoResultado cajaInfo = cajaSvc.ObtenerCajaAbiertaUsuario(EmpresaId, NombreUsuario);

            // New drafts start in Borrador state, in DOP with an exchange rate of 1, and run from
            // now until 24 hours later.
            _alquilerActual = new Talquileres
            {
                Empresa_Id = EmpresaId,
                Oficina_Id = OficinaId > 0 ? OficinaId : 1,
                Fecha = DateTime.Now,
                Fecha_Inicio = DateTime.Now,
                Fecha_Fin = DateTime.Now.AddDays(1),
                Estado_Id = "Borrador",
                Moneda = "DOP",
                Tasa_Cambio = 1M,
                Tipo_NCF = 2,
                Caja_Id = cajaInfo.TieneCajaAbierta ? (int?)cajaInfo.CajaId : null
            };

            // The header shows a draft label because no contract number has been assigned yet.
            lblNumeroAlquiler.Text = "NUEVO ALQUILER (Borrador)";
            ActualizarBadgeEstado("Borrador");
            // The list is emptied before the grid refresh and the totals, so both are worked out
            // from zero lines.
            _detallesList.Clear();
            RefrescarGridDetalles();
            RecalcularTotales();
        }

        #endregion
    }
}
