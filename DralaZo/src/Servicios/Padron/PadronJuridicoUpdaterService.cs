/*
 * Downloads the DGII RNC taxpayer registry as a zip, extracts its first text file, bulk-loads the
 * rows into a session temp table and merges them into Tsistema_Padron_Juridico, recording each run
 * in TSISTEMA_PROCESOS_LOG. EjecutarActualizacionAsync drives every step in order: an in-process
 * flag, settings read, a "completed today" check, a SQL Server application lock, a second check, a
 * start log row, download, load and merge, then a completion or error log update. All SQL steps
 * share one connection, because the lock is owned by the session and the temp table exists only in
 * that session. The finally block releases the lock, disposes the connection and clears the flag
 * on every exit path.
 */
using Microsoft.Data.SqlClient;
using System;
using System.Data;
using System.IO;
using System.IO.Compression;
using System.Net.Http;
using System.Threading;
using System.Threading.Tasks;
using VelreFenDAL;

namespace DralaZo.Servicios.Padron
{
    public class PadronJuridicoUpdaterService
    {
        /// <summary>
        /// Name passed to sp_getapplock; any process that connects to the same database and uses
        /// this name competes for the same exclusive lock.
        /// </summary>
        private const string LOCK_RESOURCE_NAME = "VelreFenERP_Padron_Juridico_Sync";
        /// <summary>
        /// Log code written into the start row and matched by the "completed today" query, so both
        /// must keep using the same value.
        /// </summary>
        private const string CODIGO_PROCESO = "PADRON_RNC";

        private const string DEFAULT_URL = "https://www.dgii.gov.do/app/WebApps/Consultas/RNC/DGII_RNC.zip";
        /// <summary>
        /// Default values apply whenever the matching parameter row is missing, empty or not a
        /// positive integer.
        /// </summary>
        private const int DEFAULT_TIMEOUT_MINUTOS = 10;
        /// <summary>
        /// Used both as the size of each parsed lote and as SqlBulkCopy.BatchSize.
        /// </summary>
        private const int DEFAULT_BATCH_SIZE = 20000;
        /// <summary>
        /// Empresa_Id used to look up the parameter rows and to key the log rows.
        /// </summary>
        private const int EMPRESA_ID_GLOBAL = 1;

        /// <summary>
        /// One client is shared by all runs; each download's time limit comes from its own
        /// CancellationTokenSource.
        /// </summary>
        private static readonly HttpClient _httpClient = new HttpClient();
        private static readonly object _localLock = new object();
        /// <summary>
        /// Static, so it guards only runs inside this process; other processes are kept out by the
        /// SQL application lock. It is read and written only under _localLock.
        /// </summary>
        private static bool _isExecuting = false;

        /// <summary>
        /// Fire-and-forget: returns at once and gives the caller no result; any exception that
        /// escapes the run is written to the local error log instead of surfacing.
        /// </summary>
        public static void IniciarAsync(string usuario = "SISTEMA")
        {
            Task.Run(async () =>
            {
                try
                {
                    var service = new PadronJuridicoUpdaterService();
                    await service.EjecutarActualizacionAsync(usuario).ConfigureAwait(false);
                }
                catch (Exception ex)
                {
                    RegistrarLogLocal(ex, "PadronJuridicoUpdaterService.IniciarAsync");
                }
            });
        }

        /// <summary>
        /// Returns true when the update finishes or was already completed today; returns false when
        /// a run is in progress locally, the process is disabled, another session holds the lock,
        /// or any step throws.
        /// </summary>
        public async Task<bool> EjecutarActualizacionAsync(string usuario = "SISTEMA", int empresaId = EMPRESA_ID_GLOBAL)
        {
            // The check and the set happen under one lock, so two callers cannot both see false
            // and start together.
            lock (_localLock)
            {
                if (_isExecuting)
                {
                    RegistrarInfoLocal("El proceso de actualización del padrón ya está en curso en esta instancia.");
                    return false;
                }
                _isExecuting = true;
            }

            SqlConnection conn = null;
            // Stays 0 until the start row exists; the catch block writes the ERROR status only
            // when it is above 0.
            int identificadorId = 0;

            try
            {
                var dataDB = DataDB.GetInstance(usuario);
                // A dedicated connection is needed because the session-owned application lock and
                // the #temp table both belong to this single session.
                conn = dataDB.CrearConexionNueva();
                await conn.OpenAsync().ConfigureAwait(false);

                var config = await ObtenerConfiguracionAsync(conn, empresaId).ConfigureAwait(false);
                // Habilitado defaults to true, so the process runs when no PADRON_RNC_HABILITADO
                // row exists.
                if (!config.Habilitado)
                {
                    RegistrarInfoLocal("El proceso automático del padrón RNC se encuentra deshabilitado (PADRON_RNC_HABILITADO = 0).");
                    return false;
                }

                // This first check runs before the lock is requested, so a run already finished
                // today returns true without contending for the lock.
                bool yaEjecutado = await YaFueEjecutadoHoyAsync(conn).ConfigureAwait(false);
                if (yaEjecutado)
                {
                    RegistrarInfoLocal("El padrón DGII RNC ya fue actualizado exitosamente el día de hoy.");
                    return true;
                }

                // The lock timeout is 0, so this returns false at once if any other session holds
                // the lock.
                bool lockAdquirido = await AdquirirLockGlobalAsync(conn).ConfigureAwait(false);
                if (!lockAdquirido)
                {
                    RegistrarInfoLocal("Otra instancia de VelreFenERP está ejecutando actualmente la actualización del padrón RNC.");
                    return false;
                }

                // Doble verificación dentro del lock
                bool secondCheck = await YaFueEjecutadoHoyAsync(conn).ConfigureAwait(false);
                if (secondCheck)
                {
                    // The finally block calls the release again; any error from releasing a lock
                    // that is no longer held is swallowed inside LiberarLockGlobalAsync.
                    await LiberarLockGlobalAsync(conn).ConfigureAwait(false);
                    return true;
                }

                // Inserts the row with Estatus_Id 1 ('PROCESANDO') and returns its
                // Identificador_Id for the later status update.
                identificadorId = await RegistrarInicioLogAsync(conn, usuario, empresaId).ConfigureAwait(false);

                string rutaArchivoTxt = await DescargarYExtraerPadronAsync(config.Url, config.TimeoutMinutos).ConfigureAwait(false);

                // The count is the number of parsed rows that were sent to the temp table, not the
                // number of rows updated or inserted in the target table.
                var totalFilas = await ProcesarEInsertarPadronAsync(conn, rutaArchivoTxt, config.BatchSize).ConfigureAwait(false);

                // Sets Estatus_Id 2 and Fecha_Completado, which is exactly what
                // YaFueEjecutadoHoyAsync matches, so later calls on the same day return true
                // early.
                await RegistrarFinLogAsync(conn, identificadorId, empresaId, totalFilas).ConfigureAwait(false);
                RegistrarInfoLocal($"Actualización del padrón DGII RNC completada exitosamente. Total procesados: {totalFilas:N0}.");
                return true;
            }
            catch (Exception ex)
            {
                RegistrarLogLocal(ex, "EjecutarActualizacionAsync");
                // The error status is written only when the connection is still open and a log row
                // exists; a failure while writing it is swallowed, so the method still returns
                // false.
                if (conn != null && conn.State == ConnectionState.Open && identificadorId > 0)
                {
                    try
                    {
                        await RegistrarErrorLogAsync(conn, identificadorId, empresaId, ex.Message).ConfigureAwait(false);
                    }
                    catch { }
                }
                return false;
            }
            finally
            {
                if (conn != null)
                {
                    try
                    {
                        // The lock is released while the session is still open, and the connection
                        // is disposed after that.
                        if (conn.State == ConnectionState.Open)
                        {
                            await LiberarLockGlobalAsync(conn).ConfigureAwait(false);
                        }
                        conn.Dispose();
                    }
                    catch { }
                }

                lock (_localLock)
                {
                    // Reached on every exit, including the early returns for a disabled process or
                    // a lock held elsewhere, so a later call can start again.
                    _isExecuting = false;
                }
            }
        }

        /// <summary>
        /// Starts from PadronConfig defaults and overrides only the values that are read and valid.
        /// Example: a PADRON_RNC_BATCH_SIZE of "0" or "abc" fails the test and keeps 20000, while
        /// "5000" sets 5000.
        /// </summary>
        private async Task<PadronConfig> ObtenerConfiguracionAsync(SqlConnection conn, int empresaId = EMPRESA_ID_GLOBAL)
        {
            var config = new PadronConfig();
            const string sql = @"
                SELECT Parametro, Valor 
                FROM TSISTEMA_PARAMETROS_SP 
                WHERE Empresa_Id = @EmpresaId
                  AND Parametro IN ('PADRON_RNC_HABILITADO', 'PADRON_RNC_URL', 'PADRON_RNC_TIMEOUT_MINUTOS', 'PADRON_RNC_BATCH_SIZE');";

            using (var cmd = new SqlCommand(sql, conn))
            {
                cmd.Parameters.AddWithValue("@EmpresaId", empresaId);
                using (var reader = await cmd.ExecuteReaderAsync().ConfigureAwait(false))
                {
                    while (await reader.ReadAsync().ConfigureAwait(false))
                    {
                        // The name is trimmed and upper-cased before comparison, so "
                        // padron_rnc_url " still matches.
                        string parametro = reader["Parametro"]?.ToString()?.Trim()?.ToUpper();
                        string valor = reader["Valor"]?.ToString()?.Trim();

                        if (parametro == "PADRON_RNC_HABILITADO")
                        {
                            // Once this row exists, only "1" or "true" in any letter case enable
                            // the process; for example "0" or "si" disable it.
                            config.Habilitado = valor == "1" || valor.Equals("true", StringComparison.OrdinalIgnoreCase);
                        }
                        else if (parametro == "PADRON_RNC_URL" && !string.IsNullOrWhiteSpace(valor))
                        {
                            config.Url = valor;
                        }
                        else if (parametro == "PADRON_RNC_TIMEOUT_MINUTOS" && int.TryParse(valor, out int timeout) && timeout > 0)
                        {
                            config.TimeoutMinutos = timeout;
                        }
                        else if (parametro == "PADRON_RNC_BATCH_SIZE" && int.TryParse(valor, out int batch) && batch > 0)
                        {
                            config.BatchSize = batch;
                        }
                    }
                }
            }
            return config;
        }

        /// <summary>
        /// Counts rows for this code with Estatus_Id 2 whose Fecha_Completado falls on the same
        /// calendar date as dbo.GetFechaHora(). There is no Empresa_Id filter, so a completed run
        /// under any company counts.
        /// </summary>
        private async Task<bool> YaFueEjecutadoHoyAsync(SqlConnection conn)
        {
            const string sql = @"
                SELECT COUNT(*) 
                FROM TSISTEMA_PROCESOS_LOG 
                WHERE Codigo = @Codigo 
                  AND Estatus_Id = 2 
                  AND CAST(Fecha_Completado AS DATE) = CAST(dbo.GetFechaHora() AS DATE);";

            using (var cmd = new SqlCommand(sql, conn))
            {
                cmd.Parameters.AddWithValue("@Codigo", CODIGO_PROCESO);
                var result = await cmd.ExecuteScalarAsync().ConfigureAwait(false);
                // A null scalar is treated as 0, which means not yet run today.
                return Convert.ToInt32(result ?? 0) > 0;
            }
        }

        /// <summary>
        /// Asks for an exclusive session-owned lock without waiting. sp_getapplock returns 0 or 1
        /// when the lock is granted and a negative code otherwise, so &gt;= 0 means acquired; a
        /// null result is treated as -1, which is a failure.
        /// </summary>
        private async Task<bool> AdquirirLockGlobalAsync(SqlConnection conn)
        {
            const string sql = @"
                DECLARE @res INT;
                EXEC @res = sp_getapplock 
                    @Resource = @ResourceName,
                    @LockMode = 'Exclusive',
                    @LockOwner = 'Session',
                    @LockTimeout = 0;
                SELECT @res;";

            using (var cmd = new SqlCommand(sql, conn))
            {
                cmd.Parameters.AddWithValue("@ResourceName", LOCK_RESOURCE_NAME);
                var res = await cmd.ExecuteScalarAsync().ConfigureAwait(false);
                return Convert.ToInt32(res ?? -1) >= 0;
            }
        }

        /// <summary>
        /// Every error is swallowed so that calls from the double check and from the finally block
        /// cannot throw.
        /// </summary>
        private async Task LiberarLockGlobalAsync(SqlConnection conn)
        {
            try
            {
                const string sql = @"
                    EXEC sp_releaseapplock 
                        @Resource = @ResourceName,
                        @LockOwner = 'Session';";

                using (var cmd = new SqlCommand(sql, conn))
                {
                    cmd.Parameters.AddWithValue("@ResourceName", LOCK_RESOURCE_NAME);
                    await cmd.ExecuteNonQueryAsync().ConfigureAwait(false);
                }
            }
            catch { }
        }

        /// <summary>
        /// Computes the next id per company as MAX+1 (for example, max 41 gives 42; no rows gives
        /// 1), inserts a PROCESANDO row and returns the id through the final SELECT. It is called
        /// only after the application lock is held.
        /// </summary>
        private async Task<int> RegistrarInicioLogAsync(SqlConnection conn, string usuario, int empresaId)
        {
            const string sql = @"
                DECLARE @Id INT = 0;
                SELECT @Id = ISNULL(MAX(Identificador_Id), 0) + 1 
                FROM TSISTEMA_PROCESOS_LOG 
                WHERE Empresa_Id = @EmpresaId;

                INSERT INTO TSISTEMA_PROCESOS_LOG
                (
                    Identificador_Id, Codigo, Descripcion, Fecha, Fecha_Inicio, 
                    Estatus_Id, Estatus, Comentario, Empresa_Id
                ) 
                VALUES
                (
                    @Id, @Codigo, @Descripcion, dbo.GetFechaHora(), dbo.GetFechaHora(),
                    1, 'PROCESANDO', @Comentario, @EmpresaId
                );

                SELECT @Id;";

            // Records the machine name and user so a run can be traced back to the process that
            // started it.
            string comentarioInicial = $"Iniciado desde equipo: {Environment.MachineName}, Usuario: {usuario}";

            using (var cmd = new SqlCommand(sql, conn))
            {
                cmd.Parameters.AddWithValue("@EmpresaId", empresaId);
                cmd.Parameters.AddWithValue("@Codigo", CODIGO_PROCESO);
                cmd.Parameters.AddWithValue("@Descripcion", "Actualización automática diaria del padrón DGII RNC");
                cmd.Parameters.AddWithValue("@Comentario", comentarioInicial);

                var result = await cmd.ExecuteScalarAsync().ConfigureAwait(false);
                return Convert.ToInt32(result ?? 0);
            }
        }

        /// <summary>
        /// Marks the row COMPLETADO with Estatus_Id 2 and fills Fecha_Completado, which the daily
        /// check reads. The {registros:N0} format follows the current culture; for example 1234567
        /// becomes "1,234,567" under en-US.
        /// </summary>
        private async Task RegistrarFinLogAsync(SqlConnection conn, int identificadorId, int empresaId, long registros)
        {
            const string sql = @"
                UPDATE TSISTEMA_PROCESOS_LOG
                SET Estatus = 'COMPLETADO',
                    Estatus_Id = 2,
                    Fecha_Fin = dbo.GetFechaHora(),
                    Fecha_Completado = dbo.GetFechaHora(),
                    Comentario = @Comentario
                WHERE Identificador_Id = @IdentificadorId
                  AND Empresa_Id = @EmpresaId;";

            using (var cmd = new SqlCommand(sql, conn))
            {
                cmd.Parameters.AddWithValue("@IdentificadorId", identificadorId);
                cmd.Parameters.AddWithValue("@EmpresaId", empresaId);
                cmd.Parameters.AddWithValue("@Comentario", $"Completado exitosamente. Total registros: {registros:N0}");
                await cmd.ExecuteNonQueryAsync().ConfigureAwait(false);
            }
        }

        /// <summary>
        /// Marks the row ERROR with Estatus_Id -1 and sets Fecha_Fin, but leaves Fecha_Completado
        /// empty, so a failed run does not count as done today.
        /// </summary>
        private async Task RegistrarErrorLogAsync(SqlConnection conn, int identificadorId, int empresaId, string errorMsg)
        {
            const string sql = @"
                UPDATE TSISTEMA_PROCESOS_LOG
                SET Estatus = 'ERROR',
                    Estatus_Id = -1,
                    Fecha_Fin = dbo.GetFechaHora(),
                    Comentario = @Comentario
                WHERE Identificador_Id = @IdentificadorId
                  AND Empresa_Id = @EmpresaId;";

            // Keeps only the first 290 characters of the message; a 500-character message is
            // stored as its first 290.
            string truncado = errorMsg.Length > 290 ? errorMsg.Substring(0, 290) : errorMsg;

            using (var cmd = new SqlCommand(sql, conn))
            {
                cmd.Parameters.AddWithValue("@IdentificadorId", identificadorId);
                cmd.Parameters.AddWithValue("@EmpresaId", empresaId);
                cmd.Parameters.AddWithValue("@Comentario", truncado);
                await cmd.ExecuteNonQueryAsync().ConfigureAwait(false);
            }
        }

        /// <summary>
        /// Works in a fixed folder under the user temp path. The zip is overwritten each run
        /// (FileMode.Create) and the Extract folder is recreated empty, so a text file from an
        /// earlier run is not picked up. Returns the first .txt that Directory.GetFiles lists
        /// anywhere under Extract.
        /// </summary>
        private async Task<string> DescargarYExtraerPadronAsync(string url, int timeoutMinutos)
        {
            string tempPath = Path.Combine(Path.GetTempPath(), "VelreFenERP", "PadronRNC");
            if (!Directory.Exists(tempPath))
            {
                Directory.CreateDirectory(tempPath);
            }

            string zipPath = Path.Combine(tempPath, "DGII_RNC.zip");
            string extractPath = Path.Combine(tempPath, "Extract");

            // Limpiar extracción previa
            if (Directory.Exists(extractPath))
            {
                try { Directory.Delete(extractPath, true); } catch { }
            }
            Directory.CreateDirectory(extractPath);

            // The timeout covers sending the request and copying the body; extracting the zip
            // afterwards has no time limit.
            using (var cts = new CancellationTokenSource(TimeSpan.FromMinutes(timeoutMinutos)))
            {
                using (var request = new HttpRequestMessage(HttpMethod.Get, url))
                {
                    request.Headers.Add("User-Agent", "VelreFenERP-PadronUpdater/1.0");
                    
                    // ResponseHeadersRead streams the body straight to disk instead of buffering
                    // it in memory. The timeout token is passed to SendAsync and to the body copy.
                    using (var response = await _httpClient.SendAsync(request, HttpCompletionOption.ResponseHeadersRead, cts.Token).ConfigureAwait(false))
                    {
                        // A non-success status throws, and the caller records the run as ERROR.
                        response.EnsureSuccessStatusCode();
                        using (var bodyStream = await response.Content.ReadAsStreamAsync().ConfigureAwait(false))
                        using (var fileStream = new FileStream(zipPath, FileMode.Create, FileAccess.Write, FileShare.None, 65536, true))
                        {
                            // Copies the body in 80 KB chunks into an asynchronous file stream, so
                            // the whole zip is never held in memory.
                            await bodyStream.CopyToAsync(fileStream, 81920, cts.Token).ConfigureAwait(false);
                        }
                    }
                }
            }

            // Extraer ZIP
            ZipFile.ExtractToDirectory(zipPath, extractPath);

            // Buscar archivo de texto extraído
            var txtFiles = Directory.GetFiles(extractPath, "*.txt", SearchOption.AllDirectories);
            if (txtFiles.Length == 0)
            {
                // Raised when the archive has no .txt file; EjecutarActualizacionAsync catches it
                // and marks the log row as ERROR.
                throw new FileNotFoundException("No se encontró ningún archivo .txt dentro del archivo ZIP de la DGII.");
            }

            return txtFiles[0];
        }

        /// <summary>
        /// Loads every parsed lote into a session-local #temp table, then, in one batch, updates
        /// rows whose identifier already exists and inserts the rest. Target rows that are absent
        /// from the file are left untouched. The same connection must be used throughout, because
        /// the #temp table is visible only to its session.
        /// </summary>
        private async Task<long> ProcesarEInsertarPadronAsync(SqlConnection conn, string rutaTxt, int batchSize)
        {
            long totalProcesados = 0;

            string dropCreateSql = @"
                IF OBJECT_ID('tempdb..#Temp_Padron_Juridico') IS NOT NULL 
                    DROP TABLE #Temp_Padron_Juridico;

                CREATE TABLE #Temp_Padron_Juridico
                (
                    Numero_Identificacion VARCHAR (50) COLLATE DATABASE_DEFAULT NOT NULL,
                    Razon_Social          VARCHAR (250) COLLATE DATABASE_DEFAULT NULL,
                    Nombre_Comercial      VARCHAR (250) COLLATE DATABASE_DEFAULT NULL,
                    Categoria             VARCHAR (250) COLLATE DATABASE_DEFAULT NULL,
                    Calle_Avenida         VARCHAR (250) COLLATE DATABASE_DEFAULT NULL,
                    Numero                VARCHAR (250) COLLATE DATABASE_DEFAULT NULL,
                    Sector                VARCHAR (250) COLLATE DATABASE_DEFAULT NULL,
                    Telefono              VARCHAR (250) COLLATE DATABASE_DEFAULT NULL,
                    Fecha_Constitucion    VARCHAR (250) COLLATE DATABASE_DEFAULT NULL,
                    Estado                VARCHAR (250) COLLATE DATABASE_DEFAULT NULL,
                    Regimen_Pagos         VARCHAR (250) COLLATE DATABASE_DEFAULT NULL
                );";

            // The drop-if-exists step clears any copy of the temp table left on this session by an
            // earlier run.
            using (var cmd = new SqlCommand(dropCreateSql, conn))
            {
                await cmd.ExecuteNonQueryAsync().ConfigureAwait(false);
            }

            // UseInternalTransaction commits each bulk batch on its own, and no outer transaction
            // is passed (null), so batches written before a failure stay in the temp table.
            using (var bulkCopy = new SqlBulkCopy(conn, SqlBulkCopyOptions.TableLock | SqlBulkCopyOptions.UseInternalTransaction, null))
            {
                bulkCopy.DestinationTableName = "#Temp_Padron_Juridico";
                // Allows each WriteToServerAsync call up to 600 seconds.
                bulkCopy.BulkCopyTimeout = 600;
                bulkCopy.BatchSize = batchSize;

                // Mapeos de columnas
                bulkCopy.ColumnMappings.Add("Numero_Identificacion", "Numero_Identificacion");
                // Mappings are by column name, so every DataTable the parser yields must have
                // columns with these exact names.
                bulkCopy.ColumnMappings.Add("Razon_Social", "Razon_Social");
                bulkCopy.ColumnMappings.Add("Nombre_Comercial", "Nombre_Comercial");
                bulkCopy.ColumnMappings.Add("Categoria", "Categoria");
                bulkCopy.ColumnMappings.Add("Calle_Avenida", "Calle_Avenida");
                bulkCopy.ColumnMappings.Add("Numero", "Numero");
                bulkCopy.ColumnMappings.Add("Sector", "Sector");
                bulkCopy.ColumnMappings.Add("Telefono", "Telefono");
                bulkCopy.ColumnMappings.Add("Fecha_Constitucion", "Fecha_Constitucion");
                bulkCopy.ColumnMappings.Add("Estado", "Estado");
                bulkCopy.ColumnMappings.Add("Regimen_Pagos", "Regimen_Pagos");

                // Each lote is sent as one write, and its row count is added to the total that is
                // returned for the log.
                foreach (var lote in PadronRncParser.LeerLotes(rutaTxt, batchSize))
                {
                    await bulkCopy.WriteToServerAsync(lote).ConfigureAwait(false);
                    totalProcesados += lote.Rows.Count;
                }
            }

            // The clustered index speeds up the identifier join. The UPDATE runs before the
            // INSERT, so rows just inserted are not rewritten, and NOT EXISTS inserts only
            // identifiers not already in the target. The target index is created only if it is
            // missing.
            string mergeSql = @"
                CREATE CLUSTERED INDEX IX_Temp_Padron_RNC ON #Temp_Padron_Juridico (Numero_Identificacion);

                -- 1. Actualizar registros existentes
                UPDATE p
                SET p.Razon_Social = t.Razon_Social,
                    p.Nombre_Comercial = t.Nombre_Comercial,
                    p.Categoria = t.Categoria,
                    p.Calle_Avenida = t.Calle_Avenida,
                    p.Numero = t.Numero,
                    p.Sector = t.Sector,
                    p.Telefono = t.Telefono,
                    p.Fecha_Constitucion = t.Fecha_Constitucion,
                    p.Estado = t.Estado,
                    p.Regimen_Pagos = t.Regimen_Pagos,
                    p.Modificado_Por = 'SISTEMA_AUTO',
                    p.Fecha_Modificado = dbo.GetFechaHora()
                FROM Tsistema_Padron_Juridico p
                INNER JOIN #Temp_Padron_Juridico t ON p.Numero_Identificacion = t.Numero_Identificacion COLLATE DATABASE_DEFAULT;

                -- 2. Insertar nuevos registros
                INSERT INTO Tsistema_Padron_Juridico (
                    Numero_Identificacion, Razon_Social, Nombre_Comercial, Categoria, Calle_Avenida,
                    Numero, Sector, Telefono, Fecha_Constitucion, Estado, Regimen_Pagos,
                    Adicionado_Por, Fecha_Adicionado, EsActivo
                )
                SELECT 
                    t.Numero_Identificacion, t.Razon_Social, t.Nombre_Comercial, t.Categoria, t.Calle_Avenida,
                    t.Numero, t.Sector, t.Telefono, t.Fecha_Constitucion, t.Estado, t.Regimen_Pagos,
                    'SISTEMA_AUTO', dbo.GetFechaHora(), 1
                FROM #Temp_Padron_Juridico t
                WHERE NOT EXISTS (
                    SELECT 1 FROM Tsistema_Padron_Juridico p WHERE p.Numero_Identificacion = t.Numero_Identificacion COLLATE DATABASE_DEFAULT
                );

                -- 3. Limpiar tabla temporal
                DROP TABLE #Temp_Padron_Juridico;

                -- 4. Asegurar índice en tabla destino
                IF NOT EXISTS (SELECT 1 FROM sys.indexes WHERE name = 'IX_Tsistema_Padron_Juridico_Numero_Identificacion' AND object_id = OBJECT_ID('Tsistema_Padron_Juridico'))
                BEGIN
                    CREATE NONCLUSTERED INDEX IX_Tsistema_Padron_Juridico_Numero_Identificacion 
                    ON Tsistema_Padron_Juridico (Numero_Identificacion);
                END";

            using (var cmd = new SqlCommand(mergeSql, conn))
            {
                // The merge and the index builds get 600 seconds instead of the default command
                // timeout.
                cmd.CommandTimeout = 600;
                await cmd.ExecuteNonQueryAsync().ConfigureAwait(false);
            }

            // Cleanup extracted directory
            try
            {
                string tempParent = Path.GetDirectoryName(Path.GetDirectoryName(rutaTxt));
                if (Directory.Exists(tempParent))
                {
                    Directory.Delete(tempParent, true);
                }
            }
            catch { }

            return totalProcesados;
        }

        /// <summary>
        /// Appends the error to a daily file named ErrorLog_yyyyMMdd.txt (local date) in a Logs
        /// folder under the application base directory. All errors are swallowed so that logging
        /// never throws from catch blocks.
        /// </summary>
        private static void RegistrarLogLocal(Exception ex, string contexto)
        {
            try
            {
                string dir = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Logs");
                if (!Directory.Exists(dir)) Directory.CreateDirectory(dir);
                string file = Path.Combine(dir, $"ErrorLog_{DateTime.Now:yyyyMMdd}.txt");
                string contenido = $"[{DateTime.Now:HH:mm:ss}] ERROR {(string.IsNullOrEmpty(contexto) ? "" : "in " + contexto)}: {ex.Message}{Environment.NewLine}{ex.StackTrace}{Environment.NewLine}{new string('-', 80)}{Environment.NewLine}";
                File.AppendAllText(file, contenido, System.Text.Encoding.UTF8);
            }
            catch { }
        }

        /// <summary>
        /// Same daily-file scheme as RegistrarLogLocal, written to InfoLog_yyyyMMdd.txt, with one
        /// line per message.
        /// </summary>
        private static void RegistrarInfoLocal(string mensaje)
        {
            try
            {
                string dir = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Logs");
                if (!Directory.Exists(dir)) Directory.CreateDirectory(dir);
                string file = Path.Combine(dir, $"InfoLog_{DateTime.Now:yyyyMMdd}.txt");
                string contenido = $"[{DateTime.Now:HH:mm:ss}] INFO: {mensaje}{Environment.NewLine}";
                File.AppendAllText(file, contenido, System.Text.Encoding.UTF8);
            }
            catch { }
        }

        /// <summary>
        /// Starts with the defaults, which ObtenerConfiguracionAsync overrides only for the
        /// parameters found with valid values.
        /// </summary>
        private class PadronConfig
        {
            public bool Habilitado { get; set; } = true;
            public string Url { get; set; } = DEFAULT_URL;
            public int TimeoutMinutos { get; set; } = DEFAULT_TIMEOUT_MINUTOS;
            public int BatchSize { get; set; } = DEFAULT_BATCH_SIZE;
        }
    }
}
