using DralaZo.Controles;
using DralaZo.Enums;
using DralaZo.Servicios;
using DralaZo.Utilidades;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Globalization;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;
using VelreFenDAL;
using VelreFenDAL.Interfaces;

namespace DralaZo.Forms
{
    /// <summary>
    /// Formulario base de registro (crear / modificar un documento). Carga la fila de
    /// TablaEncabezado cuyo NombreCampoID es VALOR_ID (o una fila nueva) en DSDatos y la muestra en
    /// los controles enlazados; al grabar pasa los controles a DSDatos, valida (AValidar), ejecuta
    /// los ganchos previos y posteriores y guarda: con SQL generado sobre TablaEncabezado y
    /// TablaDetalle, o, en modo temporal (EsConTemporal), escribiendo las tablas temporales bajo
    /// temporalID y ejecutando SPGraba.
    /// </summary>
    public class ERPFormRegistro : ERPFromSuperBase
    {
        #region Controles Base

        protected Panel pnBotones;
        protected VelreFenButton btnGrabar;
        protected VelreFenButton btnCancelar;
        protected VelreFenButton btnAnterior;
        protected VelreFenButton btnSiguientePage;
        protected VelreFenLabel lblNombreUsuario;
        protected ToolTip toolTip1;
        protected ErrorProvider MyErrorProvider;
        protected DataSet DSDatos;
        private FlowLayoutPanel? pnMenuLateral;

        #endregion

        #region Propiedades

        private bool? _esNuevo;
        private bool _menuLateral;

        /// <summary>Tabla del encabezado (en modo temporal, la tabla TTEMPORAL_* del encabezado).</summary>
        public string TablaEncabezado { get; set; } = "";

        /// <summary>Campo clave del encabezado; también enlaza las líneas de detalle.</summary>
        public string NombreCampoID { get; set; } = "";

        /// <summary>Tabla de las líneas de detalle ("" = sin detalle).</summary>
        public string TablaDetalle { get; set; } = "";

        /// <summary>Clave del registro en edición como texto ("" = registro nuevo).</summary>
        public string VALOR_ID { get; set; } = "";

        /// <summary>True para un registro nuevo; si nadie lo fija, es nuevo cuando VALOR_ID está vacío.</summary>
        [Browsable(false)]
        public bool esNuevo
        {
            get => _esNuevo ?? string.IsNullOrWhiteSpace(VALOR_ID);
            set => _esNuevo = value;
        }

        /// <summary>Grabar exige al menos una línea de detalle.</summary>
        public bool RequiereLineaDetalle { get; set; }

        /// <summary>Edición sobre tablas temporales: carga con SPCargaATemporal y graba con SPGraba.</summary>
        public bool EsConTemporal { get; set; }
        public string SPCargaATemporal { get; set; } = "";
        public string SPGraba { get; set; } = "";

        /// <summary>Identificador de las filas temporales y de los mensajes de error de la operación.</summary>
        [Browsable(false)] public string temporalID { get; set; } = "";

        /// <summary>Reglas que se validan sobre la fila del encabezado antes de grabar.</summary>
        public Valida[] AValidar { get; set; }

        /// <summary>Líneas de detalle (esquema de TablaDetalle).</summary>
        [Browsable(false)] public DataTable DTDetalle { get; set; }

        /// <summary>Grilla donde se muestran las líneas de detalle.</summary>
        [Browsable(false)] public DataGridView DataGridDetalle { get; set; }

        public string NombreVistaImprimir { get; set; } = "";
        public string NombreReporte { get; set; } = "";
        public string TituloReporte { get; set; } = "";
        public string TablaProducto { get; set; } = "";
        public bool RequiereCliente { get; set; }

        [Browsable(false)]
        public int EMPRESA_ID { get => EmpresaId; set => EmpresaId = value; }

        /// <summary>Muestra a la derecha el menú lateral de formularios auxiliares.</summary>
        public bool MenuLateral
        {
            get => _menuLateral;
            set { _menuLateral = value; if (pnMenuLateral != null) pnMenuLateral.Visible = value; }
        }

        public bool MenuLateralBringToFront { get; set; }

        #endregion

        #region Constructores

        public ERPFormRegistro()
        {
            InicializarControlesBase();
        }

        public ERPFormRegistro(ISessionContext sessionContext) : base(sessionContext)
        {
            InicializarControlesBase();
        }

        private void InicializarControlesBase()
        {
            var componentes = new Container();
            Disposed += (s, e) => componentes.Dispose();
            toolTip1 = new ToolTip(componentes);
            MyErrorProvider = new ErrorProvider(componentes) { ContainerControl = this };
            DSDatos = new DataSet("DSDatos");

            pnBotones = new Panel { Name = "pnBotones", Dock = DockStyle.Bottom, Height = 40 };
            btnCancelar = new VelreFenButton { Name = "btnCancelar", Text = "Cancelar", Dock = DockStyle.Right, Width = 120, TipoBoton = TbTipoBoton.Cancelar, EstiloBoton = VelreFenButtonStyle.Secondary };
            btnGrabar = new VelreFenButton { Name = "btnGrabar", Text = "Grabar", Dock = DockStyle.Right, Width = 120, TipoBoton = TbTipoBoton.Guardar };
            btnSiguientePage = new VelreFenButton { Name = "btnSiguientePage", Text = "", Dock = DockStyle.Left, Width = 40, IconChar = "ri-arrow-right-s-line", EstiloBoton = VelreFenButtonStyle.Secondary };
            btnAnterior = new VelreFenButton { Name = "btnAnterior", Text = "", Dock = DockStyle.Left, Width = 40, IconChar = "ri-arrow-left-s-line", EstiloBoton = VelreFenButtonStyle.Secondary };
            lblNombreUsuario = new VelreFenLabel { Name = "lblNombreUsuario", Dock = DockStyle.Fill, TextAlign = ContentAlignment.MiddleLeft };
            pnBotones.Controls.Add(lblNombreUsuario);
            pnBotones.Controls.Add(btnSiguientePage);
            pnBotones.Controls.Add(btnAnterior);
            pnBotones.Controls.Add(btnGrabar);
            pnBotones.Controls.Add(btnCancelar);
            Controls.Add(pnBotones);
            toolTip1.SetToolTip(btnAnterior, "CTRL + A = Anterior");
            toolTip1.SetToolTip(btnSiguientePage, "CTRL + S = Siguiente");

            btnGrabar.Click += async (s, e) => await GrabarDatos();
            btnCancelar.Click += (s, e) => Close();
            btnAnterior.Click += (s, e) => NavegarRegistro(false);
            btnSiguientePage.Click += (s, e) => NavegarRegistro(true);
        }

        #endregion

        #region Carga

        private bool _enCargaDeForma, _cargadoPorLaForma;

        protected override void OnLoad(EventArgs e)
        {
            _enCargaDeForma = true;
            try { base.OnLoad(e); }
            finally { _enCargaDeForma = false; }
            // Una etiqueta de usuario puesta a mano (sin Dock) toma el espacio que dejan los botones acoplados, sin taparlos.
            if (lblNombreUsuario.Dock == DockStyle.None && btnGrabar.Dock != DockStyle.None) lblNombreUsuario.Dock = DockStyle.Fill;
            if (!EnEjecusion || OmitirCargaDatosEnLoad) return;
            lblNombreUsuario.Text = NombreUsuario;
            if (pnMenuLateral != null)
            {
                pnMenuLateral.Visible = _menuLateral;
                if (MenuLateralBringToFront) pnMenuLateral.BringToFront();
            }
            // Una forma que ya cargó sus datos en su propio Load no se vuelve a cargar.
            if (!_cargadoPorLaForma) GetData();
        }

        /// <summary>
        /// Llena DSDatos: Tables[0] con la fila del encabezado (una fila nueva si esNuevo) y, si hay
        /// TablaDetalle, Tables[1] (DTDetalle) con sus líneas; luego muestra los datos en los
        /// controles. Se puede volver a llamar (recarga). False si no se pudo cargar.
        /// </summary>
        public virtual bool GetData()
        {
            if (_enCargaDeForma) _cargadoPorLaForma = true;
            IDataBD db = ObtenerDbOperativo();
            if (db == null || string.IsNullOrWhiteSpace(TablaEncabezado)) return false;
            try
            {
                CursorsWaitCursor();
                DataTable encabezado;
                DataTable? detalle = null;
                bool hayDetalle = !string.IsNullOrWhiteSpace(TablaDetalle);

                if (EsConTemporal)
                {
                    if (string.IsNullOrWhiteSpace(temporalID)) temporalID = objUtil.GetTemporalID();
                    db.LimpiarTemporal(TablaEncabezado, hayDetalle ? TablaDetalle : "", temporalID);
                    if (!esNuevo && !string.IsNullOrWhiteSpace(SPCargaATemporal))
                    {
                        var parametros = new List<Parametro>
                        {
                            new Parametro("IdentificadorTemp", temporalID),
                            new Parametro("Id", ValorClave()),
                            new Parametro("empresaId", EmpresaId),
                            new Parametro("Autor", NombreUsuario)
                        };
                        if (db.EjecutarSP(SPCargaATemporal, parametros) < 0)
                        {
                            MostrarErrorTemporal();
                            return false;
                        }
                    }
                    var pTemp = new List<Parametro> { new Parametro("@temporalId", temporalID) };
                    encabezado = db.GetSQL("SELECT * FROM " + TablaEncabezado + " WHERE IdentificadorTemp = @temporalId", pTemp);
                    if (hayDetalle) detalle = db.GetSQL("SELECT * FROM " + TablaDetalle + " WHERE IdentificadorTemp = @temporalId", pTemp);
                }
                else
                {
                    var pId = new List<Parametro> { new Parametro("@id", esNuevo ? (object)DBNull.Value : ValorClave()) };
                    string condicion = esNuevo ? " WHERE 1 = 0" : " WHERE " + NombreCampoID + " = @id";
                    encabezado = FiltrarEmpresa(db.GetSQL("SELECT * FROM " + TablaEncabezado + condicion, pId));
                    if (hayDetalle) detalle = FiltrarEmpresa(db.GetSQL("SELECT * FROM " + TablaDetalle + condicion, pId));
                }

                if (encabezado.Rows.Count == 0)
                {
                    if (!esNuevo && !EsConTemporal)
                    {
                        objUtil.MostrarMensajeAdvertencia("No se encontró el registro " + VALOR_ID + " en " + TablaEncabezado + ".");
                        return false;
                    }
                    DataRow nueva = encabezado.NewRow();
                    AsignarSiExiste(nueva, "Empresa_Id", EmpresaId);
                    AsignarSiExiste(nueva, "Oficina_Id", OficinaId);
                    if (EsConTemporal) AsignarSiExiste(nueva, "IdentificadorTemp", temporalID);
                    encabezado.Rows.Add(nueva);
                }

                DSDatos.Tables.Clear();
                encabezado.TableName = TablaEncabezado;
                DSDatos.Tables.Add(encabezado);
                if (detalle != null)
                {
                    detalle.TableName = TablaDetalle;
                    DSDatos.Tables.Add(detalle);
                    DTDetalle = detalle;
                    if (DataGridDetalle != null) DataGridDetalle.DataSource = DTDetalle;
                }

                MyErrorProvider.Clear();
                this.MostrarDataEnControles(esNuevo, DSDatos);
                return true;
            }
            catch (Exception ex)
            {
                objUtil.MostrarMensajeError(ex.Message, "¡Error Inesperado!", "¡Error!", "GetData");
                return false;
            }
            finally
            {
                CursorsDefault();
            }
        }

        /// <summary>VALOR_ID como número cuando lo es.</summary>
        private object ValorClave()
        {
            string id = (VALOR_ID ?? "").Trim();
            return long.TryParse(id, NumberStyles.Integer, CultureInfo.InvariantCulture, out long n) ? n : (object)id;
        }

        /// <summary>Deja solo las filas de la empresa de la sesión cuando la tabla tiene Empresa_Id.</summary>
        private DataTable FiltrarEmpresa(DataTable dt)
        {
            if (EmpresaId <= 0 || !dt.Columns.Contains("Empresa_Id")) return dt;
            foreach (DataRow fila in dt.Select("Empresa_Id <> " + EmpresaId.ToString(CultureInfo.InvariantCulture)))
            {
                dt.Rows.Remove(fila);
            }
            dt.AcceptChanges();
            return dt;
        }

        private static void AsignarSiExiste(DataRow fila, string campo, object valor)
        {
            if (fila.Table.Columns.Contains(campo) && fila[campo] == DBNull.Value && valor != null)
            {
                fila[campo] = EnlaceDatos.Convertir(valor, fila.Table.Columns[campo].DataType);
            }
        }

        /// <summary>Cambia un campo de la fila del encabezado.</summary>
        public void SetValorEncabezado(string campo, object valor)
        {
            if (DSDatos.Tables.Count == 0 || DSDatos.Tables[0].Rows.Count == 0) return;
            DataTable dt = DSDatos.Tables[0];
            if (!dt.Columns.Contains(campo)) return;
            dt.Rows[0][campo] = EnlaceDatos.Convertir(valor, dt.Columns[campo].DataType);
        }

        /// <summary>
        /// Añade una línea a DTDetalle; si otra línea ya tiene el mismo valor en campoUnico, esa
        /// línea se actualiza en su lugar.
        /// </summary>
        public void AgregarLineaDetalle(DataRow fila, string campoUnico)
        {
            if (DTDetalle == null || fila == null) return;
            DataRow? existente = null;
            if (!string.IsNullOrEmpty(campoUnico) && DTDetalle.Columns.Contains(campoUnico) && fila[campoUnico] != DBNull.Value)
            {
                existente = DTDetalle.Rows.Cast<DataRow>().FirstOrDefault(r => r.RowState != DataRowState.Deleted && r != fila && Equals(r[campoUnico], fila[campoUnico]));
            }
            if (existente != null)
            {
                foreach (DataColumn col in DTDetalle.Columns)
                {
                    if (col.ColumnName != campoUnico) existente[col] = fila[col];
                }
            }
            else if (fila.RowState == DataRowState.Detached)
            {
                DTDetalle.Rows.Add(fila);
            }
        }

        #endregion

        #region Validación y Grabado

        /// <summary>
        /// Pasa los controles a DSDatos y evalúa AValidar y las reglas de los controles sobre la
        /// fila del encabezado. Muestra los errores encontrados; true si no hay ninguno.
        /// </summary>
        public bool ValidarDatos()
        {
            MyErrorProvider.Clear();
            this.PasarValorADS();
            if (DSDatos.Tables.Count == 0 || DSDatos.Tables[0].Rows.Count == 0) return true;
            DataRow fila = DSDatos.Tables[0].Rows[0];

            int errores = 0;
            string mensaje = "";
            var reglas = new List<Valida>();
            if (AValidar != null) reglas.AddRange(AValidar.Where(v => v != null));
            RecolectarReglas(this, reglas);
            foreach (Valida regla in reglas.Distinct())
            {
                ValidationEngine.EjecutarValidacion(regla, fila, objUtil, MyErrorProvider, ref errores, ref mensaje);
            }
            if (errores > 0)
            {
                objUtil.MostrarMensajeAdvertencia(mensaje.Trim(), "¡Advertencia!", "Validación de datos");
                return false;
            }
            return true;
        }

        private static void RecolectarReglas(Control contenedor, List<Valida> reglas)
        {
            foreach (Control c in contenedor.Controls)
            {
                (Valida[]? propias, string? campo) = c switch
                {
                    VelreFenTextBox t => (t.AValidar, t.CampoData),
                    VelreFenCombobox cb => (cb.AValidar, cb.CampoData),
                    VelreFenNumericUpdDown n => (n.AValidar, n.CampoData),
                    VelreFenDatePicker d => (d.AValidar, d.CampoData),
                    _ => (null, null)
                };
                // Una regla sin nombre de campo valida el campo al que está enlazado su control.
                foreach (var v in propias?.Where(v => v != null) ?? Enumerable.Empty<Valida>())
                {
                    if (string.IsNullOrWhiteSpace(v.NombreCampo)) v.NombreCampo = campo;
                    reglas.Add(v);
                }
                if (c.HasChildren) RecolectarReglas(c, reglas);
            }
        }

        /// <summary>Gancho antes de grabar (la fila del encabezado ya tiene los datos); false cancela.</summary>
        protected virtual Task<bool> ProcesarAccionesPreGrabadoAsync(DataRow? encabezado) => Task.FromResult(true);

        /// <summary>Gancho después de confirmar el grabado, con el id grabado.</summary>
        protected virtual Task<bool> ProcesarAccionesPostGrabadoAsync(int idGrabado, DataRow? encabezado) => Task.FromResult(true);

        /// <summary>
        /// Graba el registro. Devuelve el id grabado (mayor que 0), 0 si no se grabó por
        /// validación o porque un gancho lo canceló, y -1 si falló.
        /// </summary>
        public virtual async Task<int> GrabarDatos()
        {
            IDataBD db = ObtenerDbOperativo();
            if (db == null || DSDatos.Tables.Count == 0 || DSDatos.Tables[0].Rows.Count == 0) return -1;
            try
            {
                if (!ValidarDatos()) return 0;
                DataRow encabezado = DSDatos.Tables[0].Rows[0];
                if (RequiereLineaDetalle && (DTDetalle == null || DTDetalle.Select().Length == 0))
                {
                    objUtil.MostrarMensajeAdvertencia("Debe agregar al menos una línea de detalle.", "¡Advertencia!", "Información del sistema");
                    return 0;
                }
                if (!await ProcesarAccionesPreGrabadoAsync(encabezado)) return 0;

                CursorsWaitCursor();
                int id;
                db.IniciarTransaccion();
                try
                {
                    id = EsConTemporal ? GrabarConTemporal(db, encabezado) : GrabarDirecto(db, encabezado);
                    if (id < 0)
                    {
                        // Los mensajes del procedimiento se leen dentro de la misma transacción.
                        MostrarErrorTemporal();
                        return -1;
                    }
                    db.ConfirmarTransaccion();
                }
                finally
                {
                    db.CancelarTransaccion();
                    CursorsDefault();
                }

                DSDatos.AcceptChanges();
                VALOR_ID = id.ToString(CultureInfo.InvariantCulture);
                esNuevo = false;
                lOK = true;
                await ProcesarAccionesPostGrabadoAsync(id, encabezado);
                objUtil.MostrarMensajeInformacion("Datos grabados de forma satisfactoria ...", "", "Información del sistema");
                GetData();
                return id;
            }
            catch (Exception ex)
            {
                objUtil.MostrarMensajeError(ex.Message, "¡Error Inesperado!", "¡Error!", "GrabarDatos");
                return -1;
            }
        }

        /// <summary>
        /// INSERT del encabezado nuevo (con el siguiente NombreCampoID de la empresa) o UPDATE de
        /// los campos cambiados, y las líneas de detalle añadidas, cambiadas o borradas.
        /// </summary>
        private int GrabarDirecto(IDataBD db, DataRow enc)
        {
            DataTable dt = enc.Table;
            bool insertar = esNuevo || enc.RowState == DataRowState.Added;
            bool porEmpresa = dt.Columns.Contains("Empresa_Id") && EmpresaId > 0;
            bool claveIdentidad = string.Equals(NombreCampoID, "Unico", StringComparison.OrdinalIgnoreCase);
            if (insertar)
            {
                if (!claveIdentidad && dt.Columns.Contains(NombreCampoID) && (enc[NombreCampoID] == DBNull.Value || Convert.ToString(enc[NombreCampoID]) == "0"))
                {
                    var pEmp = new List<Parametro> { new Parametro("@empresaId", EmpresaId) };
                    DataTable max = db.GetSQL("SELECT ISNULL(MAX(" + NombreCampoID + "), 0) + 1 FROM " + TablaEncabezado + (porEmpresa ? " WHERE Empresa_Id = @empresaId" : ""), pEmp);
                    enc[NombreCampoID] = EnlaceDatos.Convertir(max.Rows[0][0], dt.Columns[NombreCampoID].DataType);
                }
                AsignarSiExiste(enc, "Empresa_Id", EmpresaId);
                AsignarSiExiste(enc, "Oficina_Id", OficinaId);
                AsignarSiExiste(enc, "Adicionado_Por", NombreUsuario);
                AsignarSiExiste(enc, "Fecha_Adicionado", DateTime.Now);
                Insertar(db, TablaEncabezado, enc);
                if (claveIdentidad)
                {
                    // Unico es la identidad de la tabla: el valor lo asignó el INSERT.
                    DataTable ultimo = db.GetSQL("SELECT MAX(Unico) FROM " + TablaEncabezado);
                    enc[NombreCampoID] = EnlaceDatos.Convertir(ultimo.Rows[0][0], dt.Columns[NombreCampoID].DataType);
                }
            }
            else
            {
                AsignarAuditoriaModificacion(enc);
                var filtro = new Dictionary<string, object> { [NombreCampoID] = enc[NombreCampoID, DataRowVersion.Original] };
                if (porEmpresa) filtro["Empresa_Id"] = EmpresaId;
                Actualizar(db, TablaEncabezado, enc, filtro);
            }

            object id = enc[NombreCampoID];
            if (DTDetalle != null && !string.IsNullOrWhiteSpace(TablaDetalle))
            {
                GrabarLineas(db, TablaDetalle, DTDetalle, fila =>
                {
                    if (DTDetalle.Columns.Contains(NombreCampoID)) fila[NombreCampoID] = id;
                    AsignarSiExiste(fila, "Empresa_Id", EmpresaId);
                });
            }
            return int.TryParse(Convert.ToString(id, CultureInfo.InvariantCulture), out int n) ? n : 1;
        }

        /// <summary>
        /// Escribe el encabezado y las líneas en las tablas temporales bajo temporalID y ejecuta
        /// SPGraba (IdentificadorTemp, empresaId, Autor); devuelve lo que retorna el procedimiento.
        /// </summary>
        private int GrabarConTemporal(IDataBD db, DataRow enc)
        {
            AsignarSiExiste(enc, "IdentificadorTemp", temporalID);
            var pTemp = new List<Parametro> { new Parametro("@temporalId", temporalID) };
            DataTable existe = db.GetSQL("SELECT COUNT(1) FROM " + TablaEncabezado + " WHERE IdentificadorTemp = @temporalId", pTemp);
            if (Convert.ToInt32(existe.Rows[0][0]) == 0)
            {
                Insertar(db, TablaEncabezado, enc);
            }
            else
            {
                Actualizar(db, TablaEncabezado, enc, new Dictionary<string, object> { ["IdentificadorTemp"] = temporalID }, todos: true);
            }
            if (DTDetalle != null && !string.IsNullOrWhiteSpace(TablaDetalle))
            {
                GrabarLineas(db, TablaDetalle, DTDetalle, fila => AsignarSiExiste(fila, "IdentificadorTemp", temporalID));
            }
            var parametros = new List<Parametro>
            {
                new Parametro("IdentificadorTemp", temporalID),
                new Parametro("empresaId", EmpresaId),
                new Parametro("Autor", NombreUsuario)
            };
            return db.EjecutarSP(SPGraba, parametros);
        }

        private void AsignarAuditoriaModificacion(DataRow fila)
        {
            if (fila.Table.Columns.Contains("Modificado_Por")) fila["Modificado_Por"] = NombreUsuario;
            if (fila.Table.Columns.Contains("Fecha_Modificado")) fila["Fecha_Modificado"] = DateTime.Now;
        }

        /// <summary>Líneas añadidas (INSERT), cambiadas (UPDATE) y borradas (DELETE, por Unico).</summary>
        private void GrabarLineas(IDataBD db, string tabla, DataTable lineas, Action<DataRow> prepararNueva)
        {
            bool conUnico = lineas.Columns.Contains("Unico");
            foreach (DataRow fila in lineas.Rows.Cast<DataRow>().ToList())
            {
                switch (fila.RowState)
                {
                    case DataRowState.Added:
                        prepararNueva(fila);
                        Insertar(db, tabla, fila);
                        break;
                    case DataRowState.Modified when conUnico:
                        AsignarAuditoriaModificacion(fila);
                        Actualizar(db, tabla, fila, new Dictionary<string, object> { ["Unico"] = fila["Unico", DataRowVersion.Original] });
                        break;
                    case DataRowState.Deleted when conUnico:
                        db.EjecutarSQL("DELETE FROM " + tabla + " WHERE Unico = @unico", new List<Parametro> { new Parametro("@unico", fila["Unico", DataRowVersion.Original]) });
                        break;
                }
            }
        }

        /// <summary>INSERT con las columnas que tienen valor (Unico es la identidad de la tabla).</summary>
        private static void Insertar(IDataBD db, string tabla, DataRow fila)
        {
            var columnas = new List<string>();
            var parametros = new List<Parametro>();
            foreach (DataColumn col in fila.Table.Columns)
            {
                if (fila[col] == DBNull.Value || string.Equals(col.ColumnName, "Unico", StringComparison.OrdinalIgnoreCase)) continue;
                columnas.Add(col.ColumnName);
                parametros.Add(new Parametro("@p" + parametros.Count.ToString(CultureInfo.InvariantCulture), fila[col]));
            }
            string sql = "INSERT INTO " + tabla + " (" + string.Join(", ", columnas) + ") VALUES (" + string.Join(", ", parametros.Select((p, i) => "@p" + i.ToString(CultureInfo.InvariantCulture))) + ")";
            db.EjecutarSQL(sql, parametros);
        }

        /// <summary>UPDATE de las columnas cambiadas (o de todas) de la fila que cumple el filtro.</summary>
        private static void Actualizar(IDataBD db, string tabla, DataRow fila, Dictionary<string, object> filtro, bool todos = false)
        {
            var asignaciones = new List<string>();
            var parametros = new List<Parametro>();
            bool tieneOriginal = fila.HasVersion(DataRowVersion.Original);
            foreach (DataColumn col in fila.Table.Columns)
            {
                if (string.Equals(col.ColumnName, "Unico", StringComparison.OrdinalIgnoreCase) || filtro.ContainsKey(col.ColumnName)) continue;
                if (!todos && tieneOriginal && Equals(fila[col, DataRowVersion.Original], fila[col, DataRowVersion.Current])) continue;
                string nombre = "@p" + parametros.Count.ToString(CultureInfo.InvariantCulture);
                asignaciones.Add(col.ColumnName + " = " + nombre);
                parametros.Add(new Parametro(nombre, fila[col]));
            }
            if (asignaciones.Count == 0) return;
            var condiciones = new List<string>();
            foreach (var par in filtro)
            {
                string nombre = "@f" + condiciones.Count.ToString(CultureInfo.InvariantCulture);
                condiciones.Add(par.Key + " = " + nombre);
                parametros.Add(new Parametro(nombre, par.Value));
            }
            db.EjecutarSQL("UPDATE " + tabla + " SET " + string.Join(", ", asignaciones) + " WHERE " + string.Join(" AND ", condiciones), parametros);
        }

        /// <summary>Muestra los mensajes que el procedimiento dejó bajo temporalID.</summary>
        public void MostrarErrorTemporal()
        {
            using (var frm = new ERPFormMensajeErrores { TemporalId = temporalID, objDB = objDB, objUtil = objUtil, DbInyectada = DbInyectada })
            {
                frm.ShowDialog(this);
            }
        }

        #endregion

        #region Navegación e Impresión

        /// <summary>Carga el registro anterior o siguiente por NombreCampoID (Ctrl+A / Ctrl+S).</summary>
        private void NavegarRegistro(bool siguiente)
        {
            IDataBD db = ObtenerDbOperativo();
            if (db == null || EsConTemporal || string.IsNullOrWhiteSpace(TablaEncabezado) || string.IsNullOrWhiteSpace(NombreCampoID)) return;
            try
            {
                string sql = "SELECT " + NombreCampoID + " FROM " + TablaEncabezado + " WHERE 1 = 1";
                var parametros = new List<Parametro>();
                if (!esNuevo)
                {
                    sql += " AND " + NombreCampoID + (siguiente ? " > " : " < ") + "@id";
                    parametros.Add(new Parametro("@id", ValorClave()));
                }
                DataTable dt = db.GetSQL(sql, parametros);
                DataTable filtrada = FiltrarEmpresa(dt);
                if (filtrada.Rows.Count == 0) return;
                var valores = filtrada.Rows.Cast<DataRow>().Select(r => r[0]).OrderBy(v => v as IComparable).ToList();
                VALOR_ID = Convert.ToString(siguiente ? valores.First() : valores.Last(), CultureInfo.InvariantCulture) ?? "";
                esNuevo = false;
                GetData();
            }
            catch (Exception ex)
            {
                objUtil.MostrarMensajeError(ex.Message, "¡Error Inesperado!", "¡Error!", "NavegarRegistro");
            }
        }

        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            if (keyData == (Keys.Control | Keys.A) && btnAnterior.Visible && btnAnterior.Enabled)
            {
                NavegarRegistro(false);
                return true;
            }
            if (keyData == (Keys.Control | Keys.S) && btnSiguientePage.Visible && btnSiguientePage.Enabled)
            {
                NavegarRegistro(true);
                return true;
            }
            return base.ProcessCmdKey(ref msg, keyData);
        }

        /// <summary>
        /// Vista previa del reporte NombreReporte con las filas de NombreVistaImprimir cuyo
        /// NombreCampoID es id. opcion es el formato pedido por el llamador; todos se muestran en
        /// la vista previa, desde donde se imprimen o guardan.
        /// </summary>
        public void Imprimir(string id, int opcion = 1)
        {
            IDataBD db = ObtenerDbOperativo();
            try
            {
                string vista = string.IsNullOrWhiteSpace(NombreVistaImprimir) ? TablaEncabezado : NombreVistaImprimir;
                string pathReporte = objUtil.GetPathReportRDLC(NombreReporte);
                if (string.IsNullOrWhiteSpace(pathReporte))
                {
                    objUtil.MostrarMensajeError("No se encontró el archivo del reporte '" + NombreReporte + ".rdlc'.", "¡Error Inesperado!", "¡Error!", "Imprimir");
                    return;
                }
                DataTable dt = db.GetSQL("SELECT * FROM " + vista + " WHERE " + NombreCampoID + " = @id", new List<Parametro> { new Parametro("@id", id) });
                IReportService reportes = new WinFormsReportService();
                reportes.ImprimirPreviewRDLC(NombreReporte, pathReporte, TituloReporte, "", FiltrarEmpresa(dt));
            }
            catch (Exception ex)
            {
                objUtil.MostrarMensajeError(ex.Message, "¡Error Inesperado!", "¡Error!", "Imprimir");
            }
        }

        #endregion

        #region Menú Lateral

        /// <summary>Añade al menú lateral un botón que abre el formulario formTypeName.</summary>
        public void addButtonAMenuLateral(string formTypeName, string caption)
        {
            if (pnMenuLateral == null)
            {
                pnMenuLateral = new FlowLayoutPanel { Name = "pnMenuLateral", Dock = DockStyle.Right, Width = 180, FlowDirection = FlowDirection.TopDown, WrapContents = false, AutoScroll = true, Visible = _menuLateral };
                Controls.Add(pnMenuLateral);
                // La forma se ensancha con el menú para que este no tape sus controles.
                Width += pnMenuLateral.Width;
                if (MenuLateralBringToFront) pnMenuLateral.BringToFront();
            }
            var boton = new VelreFenButton { Text = caption, Width = 168, Height = 34, EstiloBoton = VelreFenButtonStyle.Secondary, Tag = formTypeName, Margin = new Padding(6, 4, 6, 0) };
            boton.Click += (s, e) => AbrirFormularioLateral(formTypeName, caption);
            pnMenuLateral.Controls.Add(boton);
        }

        private void AbrirFormularioLateral(string formTypeName, string caption)
        {
            try
            {
                using (Form frm = CrearFormulario(formTypeName, this))
                {
                    frm.ShowDialog(this);
                }
                ClickBotonLateral(caption);
            }
            catch (Exception ex)
            {
                objUtil.MostrarMensajeError(ex.Message, "¡Error Inesperado!", "¡Error!", "ClickBotonLateral");
            }
        }

        /// <summary>Se llama al cerrar el formulario abierto desde el menú lateral, con su texto.</summary>
        public virtual void ClickBotonLateral(string btnText = "")
        {
        }

        #endregion

        /// <summary>
        /// Aplica el estilo Fluent al formulario y a sus contenedores.
        /// </summary>
        public void EstandarizarContenedorFluent(int margen = 8, SurfaceType tipo = SurfaceType.Surface)
        {
            ControlExtensions.EstandarizarContenedorFluent(this, margen, tipo);
        }
    }
}
