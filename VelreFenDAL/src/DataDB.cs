using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Configuration;
using System.Data;
using System.Linq;
using Microsoft.Data.SqlClient;
using VelreFenDAL.Interfaces;

namespace VelreFenDAL
{
    /// <summary>
    /// Acceso a la base de datos SQL Server del ERP. La cadena de conexión es la entrada
    /// "VelreFenERP" de connectionStrings en el archivo de configuración del programa.
    /// Cada llamada abre su propia conexión, salvo cuando la instancia tiene una transacción
    /// abierta: entonces todas sus llamadas se ejecutan dentro de ella.
    /// </summary>
    public class DataDB : IDataBD
    {
        #region Campos

        private const string NombreCadenaConexion = "VelreFenERP";

        private static readonly object _bloqueoInstancia = new object();
        private static DataDB _instancia;
        private static string _cadenaConexion;

        /// <summary>Caché de TSISTEMA_VARIABLES por "empresa|variable".</summary>
        private static readonly ConcurrentDictionary<string, string> _cacheVariables =
            new ConcurrentDictionary<string, string>(StringComparer.OrdinalIgnoreCase);

        private readonly object _bloqueo = new object();
        private SqlConnection _conexionTransaccion;
        private SqlTransaction _transaccion;

        #endregion

        #region Propiedades de sesión

        /// <summary>Empresa con la que trabaja la instancia.</summary>
        public int EMPRESA_ID { get; set; }

        /// <summary>Oficina con la que trabaja la instancia.</summary>
        public int OFICINA_ID { get; set; }

        /// <summary>Usuario de la sesión.</summary>
        public string NOMBRE_USUARIO { get; set; }

        /// <summary>Fecha de trabajo de la sesión.</summary>
        public DateTime FECHA_TRABAJO { get; set; } = DateTime.Today;

        /// <summary>Filtros acumulados para GetAll (LimpiarFiltros, AddFiltro…).</summary>
        public List<string> Filtros { get; } = new List<string>();

        /// <summary>
        /// Resolutor de variables del sistema que instala la capa de presentación
        /// (variable, empresaId) → valor, o null si no existe.
        /// </summary>
        public static Func<string, int, string> ParameterValueResolver { get; set; }

        #endregion

        #region Constructores e instancia compartida

        /// <summary>
        /// Crea una instancia con los datos de la sesión actual (empresa, oficina, fecha).
        /// </summary>
        /// <param name="usuario">Usuario; vacío toma el de la sesión.</param>
        public DataDB(string usuario)
        {
            DataDB sesion = _instancia;
            NOMBRE_USUARIO = !string.IsNullOrWhiteSpace(usuario) ? usuario.Trim() : (sesion?.NOMBRE_USUARIO ?? string.Empty);
            if (sesion != null)
            {
                EMPRESA_ID = sesion.EMPRESA_ID;
                OFICINA_ID = sesion.OFICINA_ID;
                FECHA_TRABAJO = sesion.FECHA_TRABAJO;
            }
        }

        /// <summary>
        /// Instancia compartida de la sesión. Un usuario no vacío queda como usuario de la sesión.
        /// </summary>
        public static DataDB GetInstance(string usuario)
        {
            lock (_bloqueoInstancia)
            {
                if (_instancia == null)
                {
                    _instancia = new DataDB(usuario);
                }
                else if (!string.IsNullOrWhiteSpace(usuario))
                {
                    _instancia.NOMBRE_USUARIO = usuario.Trim();
                }
                return _instancia;
            }
        }

        #endregion

        #region Conexión

        private static string CadenaConexion
        {
            get
            {
                if (_cadenaConexion == null)
                {
                    var entrada = ConfigurationManager.ConnectionStrings[NombreCadenaConexion];
                    if (entrada == null || string.IsNullOrWhiteSpace(entrada.ConnectionString))
                    {
                        throw new ConfigurationErrorsException($"No se encontró la cadena de conexión '{NombreCadenaConexion}' en el archivo de configuración.");
                    }
                    _cadenaConexion = entrada.ConnectionString;
                }
                return _cadenaConexion;
            }
        }

        /// <summary>Conexión nueva, sin abrir, a la base de datos del ERP.</summary>
        public SqlConnection CrearConexionNueva()
        {
            return new SqlConnection { ConnectionString = CadenaConexion };
        }

        /// <summary>Nombre de parámetro con '@'.</summary>
        internal static string NombreParametro(string nombre)
        {
            nombre = (nombre ?? string.Empty).Trim();
            return nombre.StartsWith("@") ? nombre : "@" + nombre;
        }

        private static IEnumerable<SqlParameter> Convertir(IEnumerable<Parametro> parametros)
        {
            if (parametros == null) yield break;
            foreach (var p in parametros)
            {
                var sp = new SqlParameter(p.Nombre, p.Valor);
                if (p.EsSalida)
                {
                    sp.Direction = ParameterDirection.InputOutput;
                    if (p.Valor is string) sp.Size = 4000;
                }
                yield return sp;
            }
        }

        /// <summary>
        /// Ejecuta la acción con un comando sobre la transacción abierta o sobre una conexión
        /// propia. Los parámetros quedan libres al terminar.
        /// </summary>
        private T Ejecutar<T>(string sql, IEnumerable<SqlParameter> parametros, CommandType tipo, Func<SqlCommand, T> accion)
        {
            lock (_bloqueo)
            {
                if (_transaccion != null)
                {
                    return EjecutarEn(_conexionTransaccion, _transaccion, sql, parametros, tipo, accion);
                }
            }
            return EjecutarAutonomo(sql, parametros, tipo, accion);
        }

        private T EjecutarAutonomo<T>(string sql, IEnumerable<SqlParameter> parametros, CommandType tipo, Func<SqlCommand, T> accion)
        {
            using (var cn = CrearConexionNueva())
            {
                cn.Open();
                return EjecutarEn(cn, null, sql, parametros, tipo, accion);
            }
        }

        private static T EjecutarEn<T>(SqlConnection cn, SqlTransaction tr, string sql, IEnumerable<SqlParameter> parametros, CommandType tipo, Func<SqlCommand, T> accion)
        {
            using (var cmd = new SqlCommand(sql, cn, tr) { CommandType = tipo })
            {
                foreach (var p in parametros ?? Enumerable.Empty<SqlParameter>())
                {
                    p.ParameterName = NombreParametro(p.ParameterName);
                    cmd.Parameters.Add(p);
                }
                try
                {
                    return accion(cmd);
                }
                finally
                {
                    cmd.Parameters.Clear();
                }
            }
        }

        private static DataTable Llenar(SqlCommand cmd)
        {
            var dt = new DataTable();
            using (var da = new SqlDataAdapter { SelectCommand = cmd })
            {
                da.Fill(dt);
            }
            return dt;
        }

        #endregion

        #region Consultas y sentencias

        /// <summary>Ejecuta una consulta y devuelve su primer resultado.</summary>
        public DataTable GetSQL(string sql) => Ejecutar(sql, null, CommandType.Text, Llenar);

        /// <summary>Ejecuta una consulta con parámetros y devuelve su primer resultado.</summary>
        public DataTable GetSQL(string sql, List<Parametro> parametros) => Ejecutar(sql, Convertir(parametros), CommandType.Text, Llenar);

        /// <summary>Ejecuta una consulta con parámetros de SqlClient y devuelve su primer resultado.</summary>
        public DataTable GetSQL(string sql, List<SqlParameter> parametros) => Ejecutar(sql, parametros, CommandType.Text, Llenar);

        /// <summary>Ejecuta una sentencia y devuelve las filas afectadas.</summary>
        public int EjecutarSQL(string sql) => Ejecutar(sql, null, CommandType.Text, c => c.ExecuteNonQuery());

        /// <summary>Ejecuta una sentencia con parámetros y devuelve las filas afectadas.</summary>
        public int EjecutarSQL(string sql, List<Parametro> parametros) => Ejecutar(sql, Convertir(parametros), CommandType.Text, c => c.ExecuteNonQuery());

        /// <summary>Ejecuta una sentencia con parámetros de SqlClient y devuelve las filas afectadas.</summary>
        public int EjecutarSQL(string sql, List<SqlParameter> parametros) => Ejecutar(sql, parametros, CommandType.Text, c => c.ExecuteNonQuery());

        /// <summary>Ejecuta la sentencia en una conexión propia, fuera de la transacción de la instancia.</summary>
        public int EjecutarSQLAutonomo(string sql) => EjecutarAutonomo(sql, null, CommandType.Text, c => c.ExecuteNonQuery());

        /// <summary>Ejecuta la sentencia con parámetros en una conexión propia, fuera de la transacción de la instancia.</summary>
        public int EjecutarSQLAutonomo(string sql, List<SqlParameter> parametros) => EjecutarAutonomo(sql, parametros, CommandType.Text, c => c.ExecuteNonQuery());

        /// <summary>Consulta en una conexión propia, fuera de la transacción de la instancia.</summary>
        public DataTable GetDataTableAutonomo(string sql) => EjecutarAutonomo(sql, null, CommandType.Text, Llenar);

        /// <summary>
        /// SELECT [TOP n] * FROM tabla WHERE 1=1 seguido de los filtros ("And …", "Order By …").
        /// Un top de 0 o menos trae todas las filas.
        /// </summary>
        public DataTable GetAll(string tabla, int top = -1, List<string> wheres = null)
        {
            string sql = $"SELECT {(top > 0 ? $"TOP {top} " : string.Empty)}* FROM {tabla} WHERE 1=1 {string.Join(" ", wheres ?? new List<string>())}";
            return GetSQL(sql);
        }

        /// <summary>Igual que GetAll, con los nombres de parámetro contador y filtros.</summary>
        public DataTable GetAll(string tabla, int contador, IEnumerable<string> filtros) => GetAll(tabla, contador, filtros?.ToList());

        /// <summary>Filas de la tabla o vista cuyo campoId es igual a id (sin filtro de empresa).</summary>
        public DataTable GetById(string tabla, string id, string campoId)
        {
            return GetSQL($"SELECT * FROM {tabla} WHERE {campoId} = @Id", new List<Parametro> { new Parametro("@Id", id) });
        }

        #endregion

        #region Filtros de GetAll

        /// <summary>Vacía los filtros acumulados.</summary>
        public void LimpiarFiltros() => Filtros.Clear();

        /// <summary>Filtra por la empresa de la instancia.</summary>
        public void AddFiltroEmpresa() => Filtros.Add($"And Empresa_Id = {EMPRESA_ID}");

        /// <summary>Filtra campo = 'valor'.</summary>
        public void AddFiltroIgualA(string campo, string valor) => Filtros.Add($"And {campo} = '{(valor ?? string.Empty).Replace("'", "''")}'");

        /// <summary>Agrega una condición libre.</summary>
        public void AddFiltroPersonalizado(string condicion) => Filtros.Add($"And ({condicion})");

        /// <summary>Ordena el resultado; debe ser el último filtro.</summary>
        public void AddFiltroOrderBY(string clausula) => Filtros.Add($"Order By {clausula}");

        #endregion

        #region Procedimientos almacenados

        /// <summary>
        /// Ejecuta el procedimiento y devuelve su valor de RETURN (negativo = falla).
        /// </summary>
        public int EjecutarSP(string sp, List<Parametro> parametros)
        {
            var retorno = new SqlParameter("@RETURN_VALUE", SqlDbType.Int) { Direction = ParameterDirection.ReturnValue };
            var lista = Convertir(parametros).ToList();
            lista.Add(retorno);
            Ejecutar(sp, lista, CommandType.StoredProcedure, c => c.ExecuteNonQuery());
            return retorno.Value == null || retorno.Value == DBNull.Value ? 0 : Convert.ToInt32(retorno.Value);
        }

        /// <summary>Ejecuta el procedimiento y devuelve su primer resultado.</summary>
        /// <param name="tabla">Sin uso; los llamadores pasan una cadena vacía.</param>
        public DataTable GetFromSP(string sp, string tabla, List<Parametro> parametros)
        {
            return Ejecutar(sp, Convertir(parametros), CommandType.StoredProcedure, Llenar);
        }

        /// <summary>
        /// Borra las filas de IdentificadorTemp: primero de la tabla de detalle (si se indica),
        /// luego de la principal.
        /// </summary>
        public void LimpiarTemporal(string tabla, string tablaDetalle, string temporalId)
        {
            var parametros = new List<Parametro> { new Parametro("@IdentificadorTemp", temporalId) };
            if (!string.IsNullOrWhiteSpace(tablaDetalle))
            {
                EjecutarSQL($"DELETE FROM {tablaDetalle} WHERE IdentificadorTemp = @IdentificadorTemp", parametros);
            }
            EjecutarSQL($"DELETE FROM {tabla} WHERE IdentificadorTemp = @IdentificadorTemp", parametros);
        }

        #endregion

        #region Transacción

        /// <summary>
        /// Abre la transacción de la instancia. Una transacción anterior que quedó abierta se revierte.
        /// </summary>
        public void IniciarTransaccion()
        {
            lock (_bloqueo)
            {
                CancelarTransaccion();
                var cn = CrearConexionNueva();
                cn.Open();
                _conexionTransaccion = cn;
                _transaccion = cn.BeginTransaction();
            }
        }

        /// <summary>Confirma la transacción abierta; no hace nada si no hay una.</summary>
        public void ConfirmarTransaccion()
        {
            lock (_bloqueo)
            {
                if (_transaccion == null) return;
                try
                {
                    _transaccion.Commit();
                }
                finally
                {
                    LiberarTransaccion();
                }
            }
        }

        /// <summary>Revierte la transacción abierta; no hace nada si no hay una.</summary>
        public void CancelarTransaccion()
        {
            lock (_bloqueo)
            {
                if (_transaccion == null) return;
                try
                {
                    _transaccion.Rollback();
                }
                catch (Exception)
                {
                    // La conexión que se cierra abajo descarta la transacción de todos modos.
                }
                finally
                {
                    LiberarTransaccion();
                }
            }
        }

        private void LiberarTransaccion()
        {
            _transaccion?.Dispose();
            _conexionTransaccion?.Dispose();
            _transaccion = null;
            _conexionTransaccion = null;
        }

        #endregion

        #region Seguridad

        /// <summary>
        /// Opciones de menú activas del usuario en la empresa de la instancia, una fila por
        /// opción, con los derechos sumados de todos sus roles.
        /// </summary>
        public DataTable GetOpcionesUsuario(string usuario)
        {
            const string sql = @"
                SELECT M.Menu_Id, M.Menu_Madre_Id, M.Modulo_Id, M.Codigo, M.Nombre, M.Titulo,
                       M.Formulario_Aejecutar, M.Tipoformulario, M.Esmodal, M.Esreporte, M.Image, M.Ordenno,
                       MAX(CAST(ISNULL(R.Esactivo, 0) AS INT)) AS EsActivo,
                       MAX(CAST(ISNULL(R.Esconsulta, 0) AS INT)) AS EsConsulta,
                       MAX(CAST(ISNULL(R.Esinsertar, 0) AS INT)) AS EsInsertar,
                       MAX(CAST(ISNULL(R.Esmodificar, 0) AS INT)) AS EsModificar,
                       MAX(CAST(ISNULL(R.Esanular, 0) AS INT)) AS EsAnular,
                       MAX(CAST(ISNULL(R.Escambiar_Fecha, 0) AS INT)) AS EsCambiar_Fecha,
                       MAX(CAST(ISNULL(R.Esaprobar, 0) AS INT)) AS EsAprobar,
                       MAX(CAST(ISNULL(R.Esrechazar, 0) AS INT)) AS EsRechazar,
                       MAX(CAST(ISNULL(R.Esgenerar, 0) AS INT)) AS EsGenerar
                FROM TACCESOS_OPCIONES_MENU M
                INNER JOIN TACCESOS_OPCIONES_X_ROLES R ON R.Menu_Id = M.Menu_Id
                INNER JOIN TACCESOS_USUARIOS_X_ROLES U ON U.Rol_Id = R.Rol_Id AND U.Empresa_Id = R.Empresa_Id
                WHERE U.Nombre_Usuario = @Usuario
                  AND U.Empresa_Id = @EmpresaId
                  AND ISNULL(U.Esactivo, 1) = 1
                  AND ISNULL(R.Esactivo, 1) = 1
                  AND ISNULL(M.Esactivo, 1) = 1
                GROUP BY M.Menu_Id, M.Menu_Madre_Id, M.Modulo_Id, M.Codigo, M.Nombre, M.Titulo,
                         M.Formulario_Aejecutar, M.Tipoformulario, M.Esmodal, M.Esreporte, M.Image, M.Ordenno
                ORDER BY M.Modulo_Id, M.Ordenno, M.Menu_Id";
            return GetSQL(sql, new List<Parametro>
            {
                new Parametro("@Usuario", (usuario ?? string.Empty).Trim()),
                new Parametro("@EmpresaId", EMPRESA_ID)
            });
        }

        #endregion

        #region Variables del sistema (TSISTEMA_VARIABLES)

        /// <summary>Vacía la caché de variables (después de SP_SISTEMA_REGISTRAR_VARIABLE).</summary>
        public static void InvalidarVariablesCache() => _cacheVariables.Clear();

        /// <summary>
        /// Valor de la variable para la empresa (0 o menos = la de la instancia): la fila de la
        /// empresa con valor, si no la global (Empresa_Id 0). null si no existe.
        /// </summary>
        public string GetValorVariable(string variable, int empresaId)
        {
            int empresa = empresaId > 0 ? empresaId : Math.Max(EMPRESA_ID, 0);
            string clave = empresa + "|" + variable.Trim();
            if (_cacheVariables.TryGetValue(clave, out string enCache)) return enCache;

            string valor = ParameterValueResolver?.Invoke(variable, empresa);
            if (valor == null)
            {
                var dt = GetSQL(@"
                    SELECT TOP 1 Valor
                    FROM TSISTEMA_VARIABLES
                    WHERE Variable = @Variable
                      AND (Empresa_Id = @EmpresaId OR Empresa_Id = 0)
                      AND Fecha_Deleted IS NULL
                    ORDER BY CASE WHEN LTRIM(RTRIM(ISNULL(Valor, ''))) <> '' THEN 0 ELSE 1 END, Empresa_Id DESC",
                    new List<Parametro> { new Parametro("@Variable", variable.Trim()), new Parametro("@EmpresaId", empresa) });
                if (dt.Rows.Count > 0 && dt.Rows[0]["Valor"] != DBNull.Value)
                {
                    valor = dt.Rows[0]["Valor"].ToString();
                }
            }

            if (valor != null) _cacheVariables[clave] = valor;
            return valor;
        }

        /// <summary>Valor de la variable, o valorPorDefecto si falta o está en blanco.</summary>
        public string GetValorVariableAsString(string variable, string valorPorDefecto, int empresaId)
        {
            string valor = GetValorVariable(variable, empresaId);
            return string.IsNullOrWhiteSpace(valor) ? valorPorDefecto : valor.Trim();
        }

        /// <summary>Valor entero de la variable, o valorPorDefecto si falta o no es un número.</summary>
        public int GetValorVariableAsInt(string variable, int valorPorDefecto, int empresaId = 0)
        {
            return int.TryParse(GetValorVariable(variable, empresaId)?.Trim(), out int valor) ? valor : valorPorDefecto;
        }

        /// <summary>true cuando la variable vale 1, TRUE, SI, S o YES; false si falta.</summary>
        public bool GetValorVariableAsBool(string variable, int empresaId)
        {
            string valor = (GetValorVariable(variable, empresaId) ?? string.Empty).Trim().ToUpperInvariant();
            return valor == "1" || valor == "TRUE" || valor == "SI" || valor == "S" || valor == "YES";
        }

        #endregion
    }
}
