using VelreFenDAL;
using System;
using System.Collections.Concurrent;
using System.Data;
using System.Globalization;
using System.Linq;

namespace DralaZo
{
    /// <summary>
    /// Clase estática que mantiene información global del sistema en tiempo real
    /// Se actualiza automáticamente cuando cambia la oficina activa o la fecha de trabajo
    /// </summary>
    public static class ErpInfoSistema
    {
        // CACHE TSISTEMA_VARIABLES
        // Cache local en memoria para evitar lecturas repetidas de TSISTEMA_VARIABLES
        // Solo BD es la fuente de verdad. El cache se limpia al cambiar empresa/oficina/fecha de trabajo.
        private static readonly ConcurrentDictionary<string, string> _cacheParametros = 
            new ConcurrentDictionary<string, string>(StringComparer.OrdinalIgnoreCase);

        /// <summary>
        /// The static constructor runs before the first use of any member. It lets DataDB resolve
        /// parameters through this cache, and it keeps the cache in line with values saved by the
        /// BLL services. The resolver passes null as the default, so DataDB gets null for a
        /// parameter that is not found.
        /// </summary>
        static ErpInfoSistema()
        {
            // Inyectar resolutor hacia capa DAL (datos)
            DataDB.ParameterValueResolver = (variable, empresaId) => GetString(variable, null, empresaId);

            // Cuando una capa BLL actualiza una variable de sistema,
            // sincronizar el cache en memoria con los valores vigentes.
            // Esto evita que configuraciones recién guardadas queden viejas por cache.
            IxteTro.Impresion.ImpresionConfigService.OnVariableSistemaActualizada += (variable, valor, empId) =>
                ActualizarParametroEnMemoria(variable, valor, empId);

            IxteTro.DGII.Centro.FacturacionElectronicaConfigService.OnVariableSistemaActualizada += (variable, valor, empId) =>
                ActualizarParametroEnMemoria(variable, valor, empId);

            // Validación Preventiva ECF: resolver datos comerciales desde ErpInfoSistema hacia BLL
            IxteTro.DGII.ValidacionPreventiva.ValidacionPreventivaECFService.ResolutorDireccionOficina = () => DIRECCION_OFICINA;
            // These are lambdas, so BLL reads the property when it calls them and sees later
            // company or office changes.
            IxteTro.DGII.ValidacionPreventiva.ValidacionPreventivaECFService.ResolutorRncEmpresa = () => RNC_EMPRESA;
            IxteTro.DGII.ValidacionPreventiva.ValidacionPreventivaECFService.ResolutorNombreEmpresa = () => NOMBRE_EMPRESA;
            IxteTro.DGII.ValidacionPreventiva.ValidacionPreventivaECFService.ResolutorOficinaId = () => OFICINA_ID;
        }
        #region Propiedades Estáticas

        /// <summary>
        /// Indica si el login del sistema fue exitoso (usuario y licencia válidos)
        /// </summary>
        public static bool LOGIN_OK { get; set; } = false;

        /// <summary>
        /// Nombre completo del usuario actual
        /// </summary>
        public static string NOMBRE_USUARIO { get; set; } = "";

        /// <summary>
        /// ID de la oficina activa
        /// </summary>
        public static int OFICINA_ID { get; set; }

        /// <summary>
        /// ID de la empresa activa
        /// </summary>
        public static int EMPRESA_ID { get; set; }

        /// <summary>
        /// ID del empleado actual
        /// </summary>
        public static int EMPLEADO_ID { get; set; }

        /// <summary>
        /// DataTable de oficinas disponibles para el usuario
        /// </summary>
        public static DataTable DTOficina { get; set; }

        /// <summary>
        /// RNC de la empresa activa
        /// </summary>
        public static string RNC_EMPRESA { get; set; }

        /// <summary>
        /// Nombre de la empresa activa
        /// </summary>
        public static string NOMBRE_EMPRESA { get; set; }

        /// <summary>
        /// Nombre de la oficina activa (puede diferir del nombre de la empresa)
        /// </summary>
        public static string NOMBRE_OFICINA { get; set; }

        /// <summary>
        /// Nombre concatenado empresa + oficina (para visualización)
        /// </summary>
        public static string NOMBRE_EMPRESA_OFICINA { get; set; }

        /// <summary>
        /// Dirección de la oficina activa
        /// </summary>
        public static string DIRECCION_OFICINA { get; set; }

        /// <summary>
        /// Email de la oficina activa
        /// </summary>
        public static string EMAIL_OFICINA { get; set; }

        /// <summary>
        /// Teléfonos de la oficina activa (concatenados)
        /// </summary>
        public static string TELEFONOS_OFICINA { get; set; }

        /// <summary>
        /// Fecha de apertura de la caja actual
        /// </summary>
        private static DateTime? _fechaCajaAbierta = null;
        public static string NOMBRE_CAJA { get; set; } = "";
        /// <summary>
        /// Fecha de trabajo actual del sistema
        /// </summary>
        public static DateTime FECHA_TRABAJO { get; private set; }

        /// <summary>
        /// Método para establecer la fecha de trabajo (con notificación de cambio)
        /// </summary>
        public static void SET_FECHA_TRABAJO(DateTime fecha)
        {
            ActualizarFechaTrabajo(fecha);
        }

        /// <summary>
        /// DataTable de módulos disponibles
        /// </summary>
        public static DataTable DTModulos { get; set; }

        /// <summary>
        /// Indica si se requiere cierre de operaciones
        /// </summary>
        public static bool REQUIERE_CIERRE_OPERACIONES { get; set; }

        /// <summary>
        /// Indica si se requiere caja abierta para operar
        /// </summary>
        public static bool REQUIERE_CAJA_ABIERTA { get; set; } = false;

        /// <summary>
        /// Indica si se debe convertir a dólares
        /// </summary>
        public static bool REQUIERE_CONVERTIR_ADOLARES { get; set; }

        /// <summary>
        /// Indica si se debe mostrar el menú vertical
        /// </summary>
        public static bool MOSTRAR_MENU_VERTICAL { get; set; }

        /// <summary>
        /// Número de serie de la licencia
        /// </summary>
        public static string SERIAL_NUMERO { get; set; }

        /// <summary>
        /// DataTable con el menú del sistema
        /// </summary>
        public static DataTable DTMenu { get; set; }

        /// <summary>
        /// ID de la sesión actual
        /// </summary>
        public static int SESSION_ID { get; set; }

        /// <summary>
        /// Días restantes de la licencia
        /// </summary>
        public static int DIAS_RESTANTE_LICENCIA { get; set; }

        /// <summary>
        /// Indica si la licencia está activa
        /// </summary>
        public static bool ES_LICENCIA_ACTIVA { get; set; }

        /// <summary>
        /// Número máximo de días permitidos sin licencia
        /// </summary>
        public static int DIAS_LIMITE_SIN_LICENCIA { get; set; } = 30;

        /// <summary>
        /// Indica si el usuario es super administrador
        /// </summary>
        public static bool ES_SUPER_ADMINISTRADOR { get; set; } = false;

        /// <summary>
        /// Indica si el usuario actual tiene una caja abierta.
        /// False si CAJA_ID = 0 (caja no abierta).
        /// </summary>
        public static bool TIENE_CAJA_ABIERTA => CAJA_ID > 0;

        /// <summary>
        /// Fecha en que se abrió la caja actual.
        /// Null si la caja no está abierta.
        /// </summary>
        public static DateTime? FECHA_CAJA_ABIERTA
        {
            // This setter writes the field directly and raises no event. Use ActualizarCajaActual
            // when screens need to be notified.
            get => _fechaCajaAbierta;
            set => _fechaCajaAbierta = value;
        }

        /// <summary>
        /// ID de la caja donde el usuario actual abrió caja.
        /// 0 si no tiene caja abierta.
        /// </summary>
        public static int CAJA_ID { get; set; } = 0;

        /// <summary>
        /// Número de apertura/cierre en TCAJAS_APERTURA_CIERRE.
        /// 0 si no tiene caja abierta.
        /// </summary>
        public static int APERTURA_CAJA_NO { get; set; } = 0;

        #endregion
        #region Eventos

        /// <summary>
        /// Evento que se dispara cuando cambia la oficina activa
        /// Las pantallas pueden suscribirse para actualizarse automáticamente
        /// </summary>
        public static event Action OnOficinaCambiada;

        /// <summary>
        /// Evento que se dispara cuando cambia el estado de caja (abierta/cerrada).
        /// Útil para UI que muestra indicadores de caja abierta/cerrada.
        /// </summary>
        public static event Action OnCajaCambiada;

        /// <summary>
        /// Evento que se dispara cuando cambia la fecha de trabajo
        /// Las pantallas pueden suscribirse para actualizarse automáticamente
        /// </summary>
        public static event Action OnFechaTrabajoCambiada;

        /// <summary>
        /// Evento que se dispara cuando cambia cualquier estado del sistema
        /// (oficina, empresa, fecha de trabajo o caja).
        /// </summary>
        public static event Action OnEstadoSistemaCambiado;

        #endregion

        #region Métodos Públicos

        /// <summary>
        /// Actualiza todos los datos del sistema cuando cambia la oficina activa
        /// </summary>
        /// <param name="filaOficina">DataRow de la oficina seleccionada</param>
        /// <param name="dtOficina">Opcional: DataTable de oficinas a guardar en DTOficina</param>
        /// <param name="dispararEventos">Indica si se deben disparar los eventos de cambio de oficina/estado</param>
        public static void ActualizarDatosOficina(DataRow filaOficina, DataTable dtOficina = null, bool dispararEventos = true)
        {
            // A null row leaves all state unchanged and raises nothing.
            if (filaOficina == null)
                return;

            // Any exception is dropped here. Fields assigned before it keep their new values, and
            // no event is raised.
            try
            {
                // These locals hold the values read from the row, starting from the current ones.
                // int.TryParse writes 0 on failure, and the > 0 checks further down then keep the
                // current ID.
                int nuevaOficinaId = OFICINA_ID;
                if (filaOficina.Table.Columns.Contains("Oficina_Id") && filaOficina["Oficina_Id"] != DBNull.Value)
                {
                    int.TryParse(filaOficina["Oficina_Id"].ToString(), out nuevaOficinaId);
                }

                int nuevaEmpresaId = EMPRESA_ID;
                if (filaOficina.Table.Columns.Contains("Empresa_Id") && filaOficina["Empresa_Id"] != DBNull.Value)
                {
                    int.TryParse(filaOficina["Empresa_Id"].ToString(), out nuevaEmpresaId);
                }

                // Only the date part is kept. An unparsable date leaves the current work date.
                DateTime nuevaFechaTrabajo = FECHA_TRABAJO;
                if (filaOficina.Table.Columns.Contains("Fecha_Trabajo") && filaOficina["Fecha_Trabajo"] != DBNull.Value)
                {
                    if (DateTime.TryParse(filaOficina["Fecha_Trabajo"].ToString(), out DateTime fechaTrabajo))
                    {
                        nuevaFechaTrabajo = fechaTrabajo.Date;
                    }
                }

                // The change test must run before the assignments below. After them, it would
                // always compare equal values.
                bool hayCambio = (OFICINA_ID != nuevaOficinaId) ||
                                (EMPRESA_ID != nuevaEmpresaId) ||
                                  (FECHA_TRABAJO.Date != nuevaFechaTrabajo.Date);

                // Tabla de oficinas: la pasada como argumento o la tabla de la fila
                if (dtOficina != null)
                {
                    DTOficina = dtOficina;
                }
                else if (filaOficina.Table != null)
                {
                    DTOficina = filaOficina.Table;
                }

                // A zero or missing ID never overwrites the active one.
                if (nuevaOficinaId > 0)
                {
                    OFICINA_ID = nuevaOficinaId;
                }
                if (nuevaEmpresaId > 0)
                {
                    EMPRESA_ID = nuevaEmpresaId;
                }
                // This is assigned directly, not through ActualizarFechaTrabajo, so
                // OnFechaTrabajoCambiada is not raised from here.
                FECHA_TRABAJO = nuevaFechaTrabajo;


                // A missing or null column keeps the value from the previously active office.
                if (filaOficina.Table.Columns.Contains("Empresa_RNC") && filaOficina["Empresa_RNC"] != DBNull.Value)
                {
                    RNC_EMPRESA = filaOficina["Empresa_RNC"].ToString().Trim().ToUpper();
                }

                if (filaOficina.Table.Columns.Contains("Empresa_Nombre") && filaOficina["Empresa_Nombre"] != DBNull.Value)
                {
                    NOMBRE_EMPRESA = filaOficina["Empresa_Nombre"].ToString().Trim().ToUpper();
                }

                if (filaOficina.Table.Columns.Contains("Nombre") && filaOficina["Nombre"] != DBNull.Value)
                {
                    NOMBRE_OFICINA = filaOficina["Nombre"].ToString().Trim().ToUpper();
                }

                // Example: "EMPRESA A" and "SUCURSAL 1" give "EMPRESA A, SUCURSAL 1". With only
                // the office name, the result is the office name. Otherwise it is the company
                // name, which may be null.
                NOMBRE_EMPRESA_OFICINA = !string.IsNullOrEmpty(NOMBRE_EMPRESA) && !string.IsNullOrEmpty(NOMBRE_OFICINA)
                    ? $"{NOMBRE_EMPRESA}, {NOMBRE_OFICINA}"
                    : !string.IsNullOrEmpty(NOMBRE_OFICINA)
                        ? NOMBRE_OFICINA
                        : NOMBRE_EMPRESA;

                if (filaOficina.Table.Columns.Contains("Direccion") && filaOficina["Direccion"] != DBNull.Value)
                {
                    DIRECCION_OFICINA = filaOficina["Direccion"].ToString().Trim().ToUpper();
                }

                if (filaOficina.Table.Columns.Contains("EMail") && filaOficina["EMail"] != DBNull.Value)
                {
                    EMAIL_OFICINA = filaOficina["EMail"].ToString().Trim();
                }


                string tel1 = filaOficina.Table.Columns.Contains("Telefono1") && filaOficina["Telefono1"] != DBNull.Value
                    ? filaOficina["Telefono1"].ToString().Trim() : "";
                string tel2 = filaOficina.Table.Columns.Contains("Telefono2") && filaOficina["Telefono2"] != DBNull.Value
                    ? filaOficina["Telefono2"].ToString().Trim() : "";

                // Example: "111" and "222" give "111, 222". "" and "222" give "222".
                TELEFONOS_OFICINA = tel1;
                if (!string.IsNullOrEmpty(tel2))
                {
                    TELEFONOS_OFICINA += string.IsNullOrEmpty(TELEFONOS_OFICINA) ? tel2 : ", " + tel2;
                }

                // Actualizar estado global del DataDB
                try
                {
                    // DataDB gets the same office and date. EMPRESA_ID is pushed only when it is
                    // positive, and a failure here does not stop the session update.
                    var db = DataDB.GetInstance("");
                    if (db != null)
                    {
                        db.OFICINA_ID = OFICINA_ID;
                        db.FECHA_TRABAJO = FECHA_TRABAJO;
                        if (EMPRESA_ID > 0) db.EMPRESA_ID = EMPRESA_ID;
                    }
                }
                catch (Exception) { }

                // Limpiar caches cuando cambia EMPRESA_ID, OFICINA_ID o la fecha de trabajo
                // Esto evita que parámetros de otra empresa/oficina se reutilicen en cache
                if (hayCambio)
                {
                    // The cache is cleared before the cash register query, so reads made during
                    // the refresh use the new company. The refresh can raise OnCajaCambiada even
                    // when dispararEventos is false.
                    InvalidarCache();
                    ActualizarEstadoCajaDesdeBD();
                }

                // Disparar evento para notificar a las pantallas
                if (dispararEventos && hayCambio)
                {
                    // OnOficinaCambiada fires before OnEstadoSistemaCambiado, and both fire only
                    // when office, company or date changed.
                    OnOficinaCambiada?.Invoke();
                    OnEstadoSistemaCambiado?.Invoke();
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Lee el estado real de caja (abierta/cerrada) desde la BD y refresca las propiedades de clase.
        /// Se reutiliza al cambiar la oficina o la fecha de trabajo.
        /// </summary>
        /// <param name="db">Opcional: instancia DataDB a usar. Si es null usa GetInstance.</param>
        /// <param name="usuario">Opcional: usuario a verificar. Si es null usa NOMBRE_USUARIO.</param>
        public static void ActualizarEstadoCajaDesdeBD(DataDB db = null, string usuario = null, int empresaId = -1)
        {
            string usr = !string.IsNullOrWhiteSpace(usuario) ? usuario.Trim() : NOMBRE_USUARIO;
            // With no company, empId is 0. Then "{empId} <= 0" is true and open registers of every
            // company match.
            int empId = empresaId > 0 ? empresaId : (EMPRESA_ID > 0 ? EMPRESA_ID : 0);

            // Without a user there is nothing to look up, so the register is cleared.
            if (string.IsNullOrWhiteSpace(usr))
            {
                LimpiarCajaActual();
                return;
            }

            try
            {
                var dbLocal = db ?? DataDB.GetInstance("");
                if (dbLocal != null)
                {
                    // Single quotes are doubled so the name fits inside the SQL string literal.
                    string usrSql = usr.Replace("'", "''");
                    // Una caja abierta por usuario en la misma empresa para no cruzar sesiones entre empresas
                    string sqlCaja = $@"SELECT TOP 1 Apertura_No, Caja_Id, Fecha_Apertura, Fecha_Trabajo 
                                     FROM TCAJAS_APERTURA_CIERRE 
                                     WHERE Usuario_En_Caja = '{usrSql}' 
                                     AND Fecha_Cierre IS NULL 
                                     AND (Empresa_Id = {empId} OR {empId} <= 0)
                                     ORDER BY Apertura_No DESC";
                    // Among the user's openings with no Fecha_Cierre, the highest Apertura_No
                    // wins.
                    var dtCaja = dbLocal.GetSQL(sqlCaja);

                    if (dtCaja != null && dtCaja.Rows.Count > 0)
                    {
                        var row = dtCaja.Rows[0];
                        // An unparsable Caja_Id becomes 0, so TIENE_CAJA_ABIERTA is false even
                        // though a row was found.
                        int cajaId = (row["Caja_Id"] != DBNull.Value && int.TryParse(row["Caja_Id"].ToString(), out int cId)) ? cId : 0;
                        int aperturaNo = (row["Apertura_No"] != DBNull.Value && int.TryParse(row["Apertura_No"].ToString(), out int aId)) ? aId : 0;
                        DateTime? fechaApertura = row["Fecha_Apertura"] != DBNull.Value && DateTime.TryParse(row["Fecha_Apertura"].ToString(), out DateTime fApc) ? fApc : (DateTime?)null;

                        // NOMBRE_CAJA is reset to "" because no name is passed.
                        ActualizarCajaActual(cajaId, aperturaNo, fechaApertura);
                        return;
                    }

                    // Fallback: caja asignada al usuario en la misma empresa sin apertura abierta registrada
                    string sqlCajaActual = $@"SELECT TOP 1 Caja_Id, Fecha_Apertura 
                                         FROM TCAJAS 
                                         WHERE Usuario_En_Caja = '{usrSql}' 
                                         AND (Empresa_Id = {empId} OR {empId} <= 0)";
                    var dtCajActual = dbLocal.GetSQL(sqlCajaActual);
                    if (dtCajActual != null && dtCajActual.Rows.Count > 0)
                    {
                        var row = dtCajActual.Rows[0];
                        int cajaId = (row["Caja_Id"] != DBNull.Value && int.TryParse(row["Caja_Id"].ToString(), out int cId)) ? cId : 0;
                        DateTime? fechaApertura = row["Fecha_Apertura"] != DBNull.Value && DateTime.TryParse(row["Fecha_Apertura"].ToString(), out DateTime fApc) ? fApc : (DateTime?)null;

                        // Apertura number 0 marks a register that was found without an open
                        // opening record. CAJA_ID can still be positive, so TIENE_CAJA_ABIERTA
                        // becomes true.
                        ActualizarCajaActual(cajaId, 0, fechaApertura);
                        return;
                    }
                }
            }
            catch (Exception) { }

            // This is reached on no rows, on a null DataDB, or on an exception.
            LimpiarCajaActual();
        }

        /// <summary>
        /// Actualiza las propiedades de caja abierta del sistema.
        /// Si los datos cambian, dispara OnCajaCambiada y OnEstadoSistemaCambiado.
        /// </summary>
        public static void ActualizarCajaActual(int cajaId, int aperturaNo, DateTime? fechaApertura, string nombreCaja = "")
        {
            // NOMBRE_CAJA is not compared, so a change of name alone is ignored.
            if (CAJA_ID == cajaId && APERTURA_CAJA_NO == aperturaNo && _fechaCajaAbierta == fechaApertura)
            {
                return;
            }

            // Values are set before the events so handlers read the new state.
            CAJA_ID = cajaId;
            APERTURA_CAJA_NO = aperturaNo;
            _fechaCajaAbierta = fechaApertura;
            NOMBRE_CAJA = nombreCaja ?? "";

            OnCajaCambiada?.Invoke();
            OnEstadoSistemaCambiado?.Invoke();
        }

        /// <summary>
        /// Limpia las propiedades de caja abierta (caja cerrada o sesión finalizada).
        /// </summary>
        public static void LimpiarCajaActual()
        {
            // As above, the name alone does not count as state.
            if (CAJA_ID == 0 && APERTURA_CAJA_NO == 0 && _fechaCajaAbierta == null)
            {
                return;
            }

            CAJA_ID = 0;
            APERTURA_CAJA_NO = 0;
            _fechaCajaAbierta = null;
            NOMBRE_CAJA = "";

            OnCajaCambiada?.Invoke();
            OnEstadoSistemaCambiado?.Invoke();
        }

        /// <summary>
        /// Método para establecer la fecha de trabajo (con notificación de cambio)
        /// </summary>
        public static void ActualizarFechaTrabajo(DateTime nuevaFecha)
        {
            // Comparar solo la fecha (sin hora) para evitar cambios innecesarios
            if (FECHA_TRABAJO.Date == nuevaFecha.Date)
            {
                return; // No hay cambio, no disparar evento
            }

            // The time is stripped, so the stored date is always at midnight.
            FECHA_TRABAJO = nuevaFecha.Date;

            // Actualizar estado global del DataDB
            try
            {
                var db = DataDB.GetInstance("");
                if (db != null)
                {
                    db.FECHA_TRABAJO = FECHA_TRABAJO;
                }
            }
            catch (Exception) { }

            // Refrescar estado de caja desde BD (puede haber cambiado de día/turno)
            ActualizarEstadoCajaDesdeBD();

            // Disparar evento de cambio de fecha
            OnFechaTrabajoCambiada?.Invoke();
            // When the register refresh above changed something, this is the second
            // OnEstadoSistemaCambiado in the same call. OnCajaCambiada then fires before
            // OnFechaTrabajoCambiada.
            OnEstadoSistemaCambiado?.Invoke();
        }

        /// <summary>
        /// Limpia TODOS los caches en memoria.
        /// Se llama cuando empresa/oficina o la fecha de trabajo cambia.
        /// </summary>
        public static void InvalidarCache()
        {
            // Entries for every company are removed, including values set through
            // ActualizarParametro.
            _cacheParametros.Clear();
            IxteTro.Dashboard.DashboardAutorizacionBLL.InvalidarCacheGlobal();
            IxteTro.Impresion.ImpresionAutorizacionBLL.InvalidarCacheGlobal();
            IxteTro.Impresion.ImpresionConfigService.InvalidarCache(0);
            IxteTro.DGII.Centro.FacturacionElectronicaAutorizacionBLL.InvalidarCacheGlobal();
        }

        /// <summary>
        /// Carga una tabla de variables de sistema en cache local.
        /// Útil para módulos que reciben TSISTEMA_VARIABLES filtrada y no quieren pegarle una consulta por variable.
        /// Cada fila se guarda con su Empresa_Id; sin esa columna se usa la empresa indicada o la activa.
        /// </summary>
        public static void CargarParametros(DataTable dt, int empresaId = -1)
        {
            if (dt == null)
                return;

            int empId = empresaId > 0 ? empresaId : (EMPRESA_ID > 0 ? EMPRESA_ID : 0);

            try
            {
                foreach (DataRow row in dt.Rows)
                {
                    // Reading fields of a deleted row throws DeletedRowInaccessibleException, so
                    // those rows are skipped.
                    if (row.RowState == DataRowState.Deleted)
                        continue;

                    string variable = row.Table.Columns.Contains("Variable") && row["Variable"] != DBNull.Value
                        ? row["Variable"].ToString().Trim()
                        : "";

                    if (string.IsNullOrEmpty(variable))
                        continue;

                    string valor = row.Table.Columns.Contains("Valor") && row["Valor"] != DBNull.Value
                        ? row["Valor"].ToString().Trim()
                        : "";

                    // An unparsable Empresa_Id leaves 0, so that row is stored as a global
                    // parameter.
                    int rowEmpId = empId;
                    if (row.Table.Columns.Contains("Empresa_Id") && row["Empresa_Id"] != DBNull.Value)
                        int.TryParse(row["Empresa_Id"].ToString(), out rowEmpId);

                    // An empty value is stored as well. GetString does not treat it as a hit.
                    ActualizarParametroEnMemoria(variable, valor, rowEmpId);
                }
            }
            catch (Exception) { }
        }

        /// <summary>
        /// Actualiza un parámetro SOLO en memoria local (cache volátil).
        /// BD siempre es fuente de verdad.
        /// </summary>
        public static void ActualizarParametro(string variable, string valor, int empresaId = -1)
        {
            if (string.IsNullOrWhiteSpace(variable))
                return;

            // A non-positive empresaId means the active company, or 0 (global) when none is
            // active.
            int empId = empresaId > 0 ? empresaId : (EMPRESA_ID > 0 ? EMPRESA_ID : 0);
            string varNorm = variable.Trim();

            ActualizarParametroEnMemoria(varNorm, valor ?? "", empId);
        }

        private static void ActualizarParametroEnMemoria(string variable, string valor, int empresaId)
        {
            string key = BuildKey(variable, empresaId);
            _cacheParametros[key] = valor ?? "";

            // Mantener también la entrada global (Empresa_Id = 0)
            if (empresaId == 0)
            {
                string keyGlobal = BuildKey(variable, 0);
                _cacheParametros[keyGlobal] = valor ?? "";
            }
        }

        private static string BuildKey(string variable, int empresaId)
        {
            // Example: (" iva ", 3) gives the key "3:IVA". Name case and surrounding spaces never
            // create separate entries.
            return $"{empresaId}:{variable.Trim().ToUpperInvariant()}";
        }

        /// <summary>
        /// Indica si un parámetro esta cargado en memoria o disponible en BD.
        /// La validación no consulta a profundidad el detalle ni el origen del parámetro.
        /// </summary>
        public static bool ExisteParametro(string variable, int empresaId = -1)
        {
            if (string.IsNullOrWhiteSpace(variable))
                return false;

            // Missing and blank parameters both give null here, so a parameter stored with an
            // empty value counts as not existing.
            return GetString(variable, null, empresaId) != null;
        }

        /// <summary>
        /// Consulta un parámetro y retorna su valor como string.
        /// Busca en: ①Cache exacto → ②Cache global → ③BD (empresa exacta o global).
        /// BD siempre es fuente de verdad. Cache es volátil.
        /// </summary>
        public static string GetString(string variable, string valorPorDefecto = "", int empresaId = -1)
        {
            if (string.IsNullOrWhiteSpace(variable))
                return valorPorDefecto;

            int empId = empresaId > 0 ? empresaId : (EMPRESA_ID > 0 ? EMPRESA_ID : 0);
            string keyExacta = BuildKey(variable, empId);

            // ① Cache en memoria local: por empresa/sucursal exacta primero
            if (_cacheParametros.TryGetValue(keyExacta, out string cachedExacto) && !string.IsNullOrWhiteSpace(cachedExacto))
            {
                return cachedExacto;
            }

            // ② Cache global: parámetro general guardado con Empresa_Id = 0
            string keyGlobal = BuildKey(variable, 0);
            // A blank company entry falls through to here, so a non-blank global value takes its
            // place.
            if (_cacheParametros.TryGetValue(keyGlobal, out string cachedGlobal) && !string.IsNullOrWhiteSpace(cachedGlobal))
            {
                return cachedGlobal;
            }

            // Si ya existe entrada vacía en cache para ambos niveles, salir sin consulta redundante
            if (_cacheParametros.ContainsKey(keyExacta) && _cacheParametros.ContainsKey(keyGlobal))
            {
                // Both keys must already be cached to skip the query. A blank entry under only one
                // key still goes to the database.
                return valorPorDefecto;
            }

            // ③ Empresa/sucursal exacta o global: la fila mas especifica con valor gana
            try
            {
                var db = DataDB.GetInstance("");
                if (db != null)
                {
                    string varSql = variable.Trim().Replace("'", "''");
                    string sql = $@"SELECT TOP 1 Valor 
                                      FROM TSISTEMA_VARIABLES 
                                      WHERE Variable = '{varSql}' 
                                      AND (Empresa_Id = {empId} OR Empresa_Id = 0)
                                      AND Fecha_Deleted IS NULL
                                      ORDER BY CASE WHEN LTRIM(RTRIM(ISNULL(Valor, ''))) <> '' THEN 0 ELSE 1 END, Empresa_Id DESC";

                    // Non-blank rows come first, then higher Empresa_Id. Example: company 5 blank
                    // and global "18" gives "18". Both non-blank gives company 5's value.
                    var dt = db.GetSQL(sql);
                    if (dt != null && dt.Rows.Count > 0 && dt.Rows[0]["Valor"] != DBNull.Value)
                    {
                        string valorBD = dt.Rows[0]["Valor"].ToString().Trim();
                        // The value is cached under the requested company's key even when the row
                        // found was the global one.
                        ActualizarParametroEnMemoria(variable, valorBD, empId);
                        // A blank database value is cached but returns the default.
                        return string.IsNullOrEmpty(valorBD) ? valorPorDefecto : valorBD;
                    }
                }
            }
            catch (Exception) { }

            // No row, a null Valor, a null DataDB or an exception all give the default. Nothing is
            // cached, so the next call queries again.
            return valorPorDefecto;
        }

        /// <summary>
        /// Consulta un parámetro y retorna su valor como bool.
        /// Acepta: "1"/"0", "TRUE"/"FALSE", "SI"/"NO", "S"/"N", "YES".
        /// </summary>
        public static bool GetBool(string variable, bool valorPorDefecto = false, int empresaId = -1)
        {
            // A null default lets a missing parameter be told apart from one whose value reads as
            // false.
            string valor = GetString(variable, null, empresaId);
            if (valor == null)
                return valorPorDefecto;

            string valorTrim = valor.Trim().ToUpperInvariant();

            // Valores explícitos de "verdadero"
            if (valorTrim == "1" || valorTrim == "TRUE" || valorTrim == "SI" || valorTrim == "S" || valorTrim == "YES")
                return true;

            // Valores explícitos de "falso"
            if (valorTrim == "0" || valorTrim == "FALSE" || valorTrim == "NO" || valorTrim == "N")
                return false;

            // Intentar parseo directo
            if (int.TryParse(valorTrim, out int intVal))
                return intVal > 0;

            if (bool.TryParse(valorTrim, out bool bl))
                return bl;

            // Any other text, such as "X", gives the default. Numbers give true only when
            // positive: "2" is true and "-1" is false.
            return valorPorDefecto;
        }

        /// <summary>
        /// Consulta un parámetro y retorna su valor como int.
        /// </summary>
        public static int GetInt(string variable, int valorPorDefecto = 0, int empresaId = -1)
        {
            string valor = GetString(variable, null, empresaId);
            if (valor == null)
                return valorPorDefecto;

            // The decimal fallback truncates toward zero and accepts thousands separators. "12.7"
            // gives 12, "-3.9" gives -3 and "1,500" gives 1500. A value outside int range, such as
            // "3000000000", throws OverflowException on the cast.
            if (int.TryParse(valor.Trim(), NumberStyles.Integer, CultureInfo.InvariantCulture, out int result))
                return result;

            // Intentar con decimal y truncar
            if (decimal.TryParse(valor.Trim(), NumberStyles.Any, CultureInfo.InvariantCulture, out decimal decResult))
                return (int)decResult;

            return valorPorDefecto;
        }

        /// <summary>
        /// Consulta un parámetro y retorna su valor como decimal.
        /// </summary>
        public static decimal GetDecimal(string variable, decimal valorPorDefecto = 0m, int empresaId = -1)
        {
            string valor = GetString(variable, null, empresaId);
            if (valor == null)
                return valorPorDefecto;

            // A comma is read as the decimal point, so "1,5" gives 1.5. A value with both
            // separators, like "1,234.50", becomes "1.234.50", which fails and returns the
            // default.
            if (decimal.TryParse(valor.Trim().Replace(',', '.'), NumberStyles.Any, CultureInfo.InvariantCulture, out decimal result))
                return result;

            return valorPorDefecto;
        }

        /// <summary>
        /// Consulta un parámetro y retorna su valor como DateTime.
        /// </summary>
        public static DateTime? GetDateTime(string variable, DateTime? valorPorDefecto = null, int empresaId = -1)
        {
            string valor = GetString(variable, null, empresaId);
            if (valor == null)
                return valorPorDefecto;

            // The invariant culture reads slash dates month first, whatever the machine's regional
            // settings are.
            if (DateTime.TryParse(valor.Trim(), CultureInfo.InvariantCulture, DateTimeStyles.None, out DateTime result))
                return result;

            return valorPorDefecto;
        }

        #endregion
    }
}
