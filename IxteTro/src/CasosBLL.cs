using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using VelreFenDAL;
using WelneRa;

namespace IxteTro
{
    /// <summary>
    /// Capa de Lógica de Negocios de Casos de Soporte (tickets): expediente, comentarios,
    /// historial, facturas vinculadas, tablero y catálogos de estados, prioridades y SLA.
    /// </summary>
    public class CasosBLL
    {
        private readonly DataDB _db;

        public CasosBLL(DataDB db)
        {
            _db = db ?? DataDB.GetInstance("");
        }

        #region Casos

        /// <summary>
        /// El caso con sus datos de vista (cliente, estado, SLA, facturas); null si no existe en la empresa.
        /// </summary>
        public Tcasos? ObtenerCasoPorId(long casoId, int empresaId)
        {
            return Lista<Tcasos>("SELECT * FROM VCASOS WHERE Caso_Id = @CasoId AND Empresa_Id = @EmpresaId",
                ("@CasoId", casoId), ("@EmpresaId", empresaId)).FirstOrDefault();
        }

        /// <summary>
        /// Cifras del tablero: casos por tipo de estado, creados hoy y en el mes, situación del SLA
        /// y desgloses por estado, prioridad y responsable.
        /// </summary>
        public CasoDashboardDTO ObtenerDashboard(int empresaId)
        {
            List<Tcasos> casos = Lista<Tcasos>("SELECT * FROM VCASOS WHERE Empresa_Id = @EmpresaId", ("@EmpresaId", empresaId));
            var activos = casos.Where(c => c.CodigoTipoEstado != "CERRADO").ToList();
            var cerrados = casos.Where(c => c.CodigoTipoEstado == "CERRADO").ToList();
            int cumplidos = cerrados.Count(c => c.Estado_SLA == "CUMPLIDO");
            int conSla = cumplidos + cerrados.Count(c => c.Estado_SLA == "INCUMPLIDO");
            DateTime hoy = DateTime.Today;

            return new CasoDashboardDTO
            {
                CasosActivos = activos.Count,
                CasosCerrados = cerrados.Count,
                CasosEnPausa = casos.Count(c => c.CodigoTipoEstado == "PAUSA"),
                CasosEscalados = casos.Count(c => c.CodigoTipoEstado == "ESCALADO"),
                CreadosHoy = casos.Count(c => c.Fecha_Adicionado.Date == hoy),
                CreadosEsteMes = casos.Count(c => c.Fecha_Adicionado.Year == hoy.Year && c.Fecha_Adicionado.Month == hoy.Month),
                TotalMontoPendienteCasos = activos.Sum(c => c.TotalBalancePendiente),
                CasosSLAPorVencer = activos.Count(c => c.Estado_SLA == "POR_VENCER"),
                CasosSLAVencidos = activos.Count(c => c.Estado_SLA == "VENCIDO"),
                CasosSLACumplidos = cumplidos,
                PorcentajeCumplimientoSLA = conSla == 0 ? 100m : Math.Round(cumplidos * 100m / conSla, 1),
                DesglosePorEstado = casos.GroupBy(c => c.NombreEstado)
                    .Select(g => new CasoPorEstadoItem { Estado = g.Key, Cantidad = g.Count(), ColorHex = g.First().ColorHexEstado }).ToList(),
                DesglosePorPrioridad = casos.GroupBy(c => c.Prioridad)
                    .Select(g => new CasoPorPrioridadItem { Prioridad = g.Key, Cantidad = g.Count(), Porcentaje = Math.Round(g.Count() * 100m / casos.Count, 1), ColorHex = g.First().ColorHexPrioridad }).ToList(),
                DesglosePorResponsable = casos.GroupBy(c => string.IsNullOrWhiteSpace(c.Responsable_Nombre) ? "(SIN ASIGNAR)" : c.Responsable_Nombre!)
                    .Select(g => new CasoPorResponsableItem { Responsable = g.Key, Cantidad = g.Count() }).ToList()
            };
        }

        /// <summary>
        /// Cambia el estado del caso con un comentario. El estado debe ser distinto del actual y el
        /// comentario no puede estar vacío; la base rechaza (SqlException) cerrar un caso con
        /// facturas pendientes de pago.
        /// </summary>
        public void CambiarEstadoCaso(long casoId, int empresaId, int estadoId, string usuario, string comentario)
        {
            Tcasos caso = ObtenerCasoPorId(casoId, empresaId) ?? throw new InvalidOperationException("No se encontró el caso especificado.");
            if (caso.Estado_Id == estadoId)
                throw new InvalidOperationException("El expediente ya se encuentra en el estado seleccionado.");
            if (string.IsNullOrWhiteSpace(comentario))
                throw new InvalidOperationException("Debe indicar un comentario para el cambio de estado.");

            _db.EjecutarSP("SP_CASOS_CAMBIAR_ESTADO", Parametros(("@CasoId", casoId), ("@EmpresaId", empresaId), ("@EstadoId", estadoId),
                ("@Usuario", usuario), ("@Comentario", comentario.Trim())));
        }

        /// <summary>
        /// Agrega un comentario a la bitácora del caso y lo anota en el historial. El primer
        /// comentario cuenta como la primera respuesta del SLA.
        /// </summary>
        public void AgregarComentario(long casoId, int empresaId, string usuario, string texto)
        {
            if (string.IsNullOrWhiteSpace(texto))
                throw new InvalidOperationException("Escriba un comentario antes de guardar.");

            Ejecutar(@"INSERT INTO TCASO_COMENTARIOS (Caso_Id, Empresa_Id, Usuario, Fecha_Hora, Comentario)
                       VALUES (@CasoId, @EmpresaId, @Usuario, GETDATE(), @Texto);
                       INSERT INTO TCASO_HISTORIAL (Caso_Id, Empresa_Id, Usuario, Fecha_Hora, Accion, Comentario)
                       VALUES (@CasoId, @EmpresaId, @Usuario, GETDATE(), 'COMENTARIO', @Texto);
                       UPDATE TCASOS SET Fecha_Primera_Respuesta = ISNULL(Fecha_Primera_Respuesta, GETDATE())
                       WHERE Caso_Id = @CasoId AND Empresa_Id = @EmpresaId",
                ("@CasoId", casoId), ("@EmpresaId", empresaId), ("@Usuario", usuario), ("@Texto", texto.Trim()));
        }

        /// <summary>
        /// Comentarios del caso, del más reciente al más antiguo.
        /// </summary>
        public List<Tcaso_Comentarios> ObtenerComentarios(long casoId, int empresaId)
        {
            return Lista<Tcaso_Comentarios>("SELECT * FROM TCASO_COMENTARIOS WHERE Caso_Id = @CasoId AND Empresa_Id = @EmpresaId ORDER BY Comentario_Id DESC",
                ("@CasoId", casoId), ("@EmpresaId", empresaId));
        }

        /// <summary>
        /// Historial del caso con los nombres de los estados, del más reciente al más antiguo.
        /// </summary>
        public List<Tcaso_Historial> ObtenerTimeline(long casoId, int empresaId)
        {
            const string sql = @"
                SELECT H.*, EA.Nombre AS NombreEstadoAnterior, EN.Nombre AS NombreEstadoNuevo
                FROM TCASO_HISTORIAL H
                LEFT JOIN TESTADO_CASO EA ON EA.Estado_Id = H.Estado_Anterior_Id
                LEFT JOIN TESTADO_CASO EN ON EN.Estado_Id = H.Estado_Nuevo_Id
                WHERE H.Caso_Id = @CasoId AND H.Empresa_Id = @EmpresaId
                ORDER BY H.Historial_Id DESC";
            return Lista<Tcaso_Historial>(sql, ("@CasoId", casoId), ("@EmpresaId", empresaId));
        }

        #endregion

        #region Facturas vinculadas

        /// <summary>
        /// Facturas del caso y, si hay expediente temporal abierto, las vinculadas en él, cada una
        /// una vez, con su monto, lo cobrado y el balance pendiente.
        /// </summary>
        public IEnumerable<Tcaso_Ventas> ObtenerFacturasVinculadas(long casoId, int empresaId, string? tempId)
        {
            const string sql = @"
                SELECT Caso_Venta_Id, Caso_Id, Identificador_Id, Empresa_Id, NumeroNCF, FechaFactura, MontoTotal, MontoPagado,
                       BalancePendiente, Adicionado_Por, Fecha_Vincular
                FROM VCASO_VENTAS WHERE Caso_Id = @CasoId AND Empresa_Id = @EmpresaId AND @CasoId > 0
                UNION ALL
                SELECT 0, T.Caso_Id, T.Identificador_Id, T.Empresa_Id, ISNULL(V.NCF, CAST(V.Numero AS NVARCHAR(20))), V.Fecha, ISNULL(V.Monto, 0),
                       ISNULL(V.Monto_Alcontado, 0), ISNULL(V.Monto, 0) - ISNULL(V.Monto_Alcontado, 0), T.Adicionado_Por, T.Fecha_Vincular
                FROM TTEMPORAL_CASO_VENTAS T
                INNER JOIN TVENTAS V ON V.Identificador_Id = T.Identificador_Id AND V.Empresa_Id = T.Empresa_Id
                WHERE T.IdentificadorTemp = @TempId";
            return Lista<Tcaso_Ventas>(sql, ("@CasoId", casoId), ("@EmpresaId", empresaId), ("@TempId", tempId ?? ""))
                .GroupBy(f => f.Identificador_Id).Select(g => g.First()).ToList();
        }

        /// <summary>
        /// Número del caso abierto (de otro caso) que ya tiene la factura; vacío si no hay.
        /// </summary>
        public string ObtenerCasoAbiertoDeFactura(long facturaId, int empresaId, long casoActual)
        {
            const string sql = @"
                SELECT TOP 1 C.Numero_Caso FROM TCASO_VENTAS L
                INNER JOIN VCASOS C ON C.Caso_Id = L.Caso_Id AND C.Empresa_Id = L.Empresa_Id
                WHERE L.Identificador_Id = @FacturaId AND L.Empresa_Id = @EmpresaId AND L.Caso_Id <> @CasoActual
                  AND C.CodigoTipoEstado <> 'CERRADO'";
            DataTable dt = Consultar(sql, ("@FacturaId", facturaId), ("@EmpresaId", empresaId), ("@CasoActual", casoActual));
            return dt.Rows.Count > 0 ? Convert.ToString(dt.Rows[0][0]) ?? "" : "";
        }

        /// <summary>
        /// Vincula la factura al caso grabado (una vez) y lo anota en el historial. Se rechaza si
        /// otro caso abierto ya la tiene.
        /// </summary>
        public void VincularFacturaACaso(long casoId, long facturaId, int empresaId, string usuario)
        {
            ValidarFacturaLibre(facturaId, empresaId, casoId);
            Ejecutar(@"INSERT INTO TCASO_VENTAS (Caso_Id, Identificador_Id, Empresa_Id, Adicionado_Por, Fecha_Vincular)
                       SELECT @CasoId, @FacturaId, @EmpresaId, @Usuario, GETDATE()
                       WHERE NOT EXISTS (SELECT 1 FROM TCASO_VENTAS WHERE Caso_Id = @CasoId AND Identificador_Id = @FacturaId);
                       INSERT INTO TCASO_HISTORIAL (Caso_Id, Empresa_Id, Usuario, Fecha_Hora, Accion, Valor_Nuevo)
                       VALUES (@CasoId, @EmpresaId, @Usuario, GETDATE(), 'FACTURA_VINCULADA', CAST(@FacturaId AS NVARCHAR(20)))",
                ("@CasoId", casoId), ("@FacturaId", facturaId), ("@EmpresaId", empresaId), ("@Usuario", usuario));
        }

        /// <summary>
        /// Vincula la factura al expediente temporal (una vez); se graba con el caso.
        /// </summary>
        public void VincularFacturaATemporal(string temporalId, long facturaId, int empresaId, string usuario)
        {
            DataTable dt = Consultar("SELECT Caso_Id FROM TTEMPORAL_CASOS WHERE IdentificadorTemp = @TempId", ("@TempId", temporalId));
            long casoId = dt.Rows.Count > 0 ? Convert.ToInt64(dt.Rows[0][0]) : 0;
            ValidarFacturaLibre(facturaId, empresaId, casoId);
            Ejecutar(@"INSERT INTO TTEMPORAL_CASO_VENTAS (IdentificadorTemp, Caso_Id, Identificador_Id, Empresa_Id, Adicionado_Por, Fecha_Vincular)
                       SELECT @TempId, @CasoId, @FacturaId, @EmpresaId, @Usuario, GETDATE()
                       WHERE NOT EXISTS (SELECT 1 FROM TTEMPORAL_CASO_VENTAS WHERE IdentificadorTemp = @TempId AND Identificador_Id = @FacturaId)",
                ("@TempId", temporalId), ("@CasoId", casoId), ("@FacturaId", facturaId), ("@EmpresaId", empresaId), ("@Usuario", usuario));
        }

        private void ValidarFacturaLibre(long facturaId, int empresaId, long casoId)
        {
            string casoAbierto = ObtenerCasoAbiertoDeFactura(facturaId, empresaId, casoId);
            if (!string.IsNullOrWhiteSpace(casoAbierto))
                throw new InvalidOperationException($"La factura ya posee el expediente de caso abierto [{casoAbierto}].");
        }

        #endregion

        #region Catálogos

        /// <summary>
        /// Estados de caso de la empresa por su orden (solo los activos, salvo incluirInactivos).
        /// </summary>
        public List<Testado_Caso> ObtenerEstadosCaso(int empresaId, bool incluirInactivos)
        {
            return Lista<Testado_Caso>("SELECT * FROM TESTADO_CASO WHERE Empresa_Id = @EmpresaId AND (EsActivo = 1 OR @Todos = 1) ORDER BY Orden, Estado_Id",
                ("@EmpresaId", empresaId), ("@Todos", incluirInactivos));
        }

        /// <summary>
        /// Tipos de estado (abierto, en proceso, en pausa, escalado, cerrado), comunes a todas las empresas.
        /// </summary>
        public List<Ttipo_Estado_Caso> ObtenerTiposEstadoCaso(int empresaId)
        {
            return Lista<Ttipo_Estado_Caso>("SELECT * FROM TTIPO_ESTADO_CASO ORDER BY Tipo_Estado_Id");
        }

        /// <summary>
        /// Prioridades de caso de la empresa por su orden (solo las activas, salvo incluirInactivos).
        /// </summary>
        public List<Tcasos_Prioridad> ObtenerPrioridadesCaso(int empresaId, bool incluirInactivos)
        {
            return Lista<Tcasos_Prioridad>("SELECT * FROM TCASOS_PRIORIDAD WHERE Empresa_Id = @EmpresaId AND (EsActivo = 1 OR @Todos = 1) ORDER BY Orden, Prioridad_Id",
                ("@EmpresaId", empresaId), ("@Todos", incluirInactivos));
        }

        /// <summary>
        /// SLA de la empresa, en el orden de sus prioridades.
        /// </summary>
        public List<Tsla_Config> ObtenerSLAConfigs(int empresaId)
        {
            return Lista<Tsla_Config>(@"SELECT S.* FROM TSLA_CONFIG S LEFT JOIN TCASOS_PRIORIDAD P ON P.Prioridad_Id = S.Prioridad_Id AND P.Empresa_Id = S.Empresa_Id
                                        WHERE S.Empresa_Id = @EmpresaId ORDER BY ISNULL(P.Orden, 99), S.Prioridad", ("@EmpresaId", empresaId));
        }

        /// <summary>
        /// Crea (Estado_Id 0) o actualiza un estado de caso.
        /// </summary>
        public void GuardarEstadoCaso(Testado_Caso estado)
        {
            var p = new (string, object?)[] { ("@Id", estado.Estado_Id), ("@EmpresaId", estado.Empresa_Id), ("@Codigo", estado.Codigo), ("@Nombre", estado.Nombre),
                ("@Descripcion", estado.Descripcion), ("@TipoId", estado.Tipo_Estado_Id), ("@Color", estado.ColorHex), ("@Orden", estado.Orden),
                ("@EsActivo", estado.EsActivo), ("@Usuario", estado.Estado_Id > 0 ? estado.Modificado_Por : estado.Adicionado_Por) };
            Ejecutar(estado.Estado_Id > 0
                ? @"UPDATE TESTADO_CASO SET Codigo = @Codigo, Nombre = @Nombre, Descripcion = @Descripcion, Tipo_Estado_Id = @TipoId, ColorHex = @Color,
                        Orden = @Orden, EsActivo = @EsActivo, Modificado_Por = @Usuario, Fecha_Modificado = GETDATE()
                    WHERE Estado_Id = @Id AND Empresa_Id = @EmpresaId"
                : @"INSERT INTO TESTADO_CASO (Estado_Id, Empresa_Id, Codigo, Nombre, Descripcion, Tipo_Estado_Id, ColorHex, Orden, EsActivo, Adicionado_Por, Fecha_Adicionado)
                    SELECT ISNULL(MAX(Estado_Id), 0) + 1, @EmpresaId, @Codigo, @Nombre, @Descripcion, @TipoId, @Color, @Orden, @EsActivo, @Usuario, GETDATE() FROM TESTADO_CASO", p);
        }

        /// <summary>
        /// Crea (Prioridad_Id 0) o actualiza una prioridad de caso.
        /// </summary>
        public void GuardarPrioridadCaso(Tcasos_Prioridad prioridad)
        {
            var p = new (string, object?)[] { ("@Id", prioridad.Prioridad_Id), ("@EmpresaId", prioridad.Empresa_Id), ("@Codigo", prioridad.Codigo),
                ("@Nombre", prioridad.Nombre), ("@Color", prioridad.ColorHex), ("@Orden", prioridad.Orden), ("@EsActivo", prioridad.EsActivo),
                ("@Usuario", prioridad.Prioridad_Id > 0 ? prioridad.Modificado_Por : prioridad.Adicionado_Por) };
            Ejecutar(prioridad.Prioridad_Id > 0
                ? @"UPDATE TCASOS_PRIORIDAD SET Codigo = @Codigo, Nombre = @Nombre, ColorHex = @Color, Orden = @Orden, EsActivo = @EsActivo,
                        Modificado_Por = @Usuario, Fecha_Modificado = GETDATE()
                    WHERE Prioridad_Id = @Id AND Empresa_Id = @EmpresaId"
                : @"INSERT INTO TCASOS_PRIORIDAD (Prioridad_Id, Empresa_Id, Codigo, Nombre, ColorHex, Orden, EsActivo, Adicionado_Por, Fecha_Adicionado)
                    SELECT ISNULL(MAX(Prioridad_Id), 0) + 1, @EmpresaId, @Codigo, @Nombre, @Color, @Orden, @EsActivo, @Usuario, GETDATE()
                    FROM TCASOS_PRIORIDAD WHERE Empresa_Id = @EmpresaId", p);
        }

        /// <summary>
        /// Graba el SLA de una prioridad (por su nombre): actualiza el de la empresa o lo crea.
        /// </summary>
        public void GuardarSLAConfig(Tsla_Config sla)
        {
            if (string.IsNullOrWhiteSpace(sla.Prioridad))
                throw new InvalidOperationException("Debe indicar la prioridad del SLA.");
            Ejecutar(@"UPDATE TSLA_CONFIG SET Horas_Respuesta = @HorasRespuesta, Horas_Resolucion = @HorasResolucion, EsActivo = @EsActivo
                       WHERE Empresa_Id = @EmpresaId AND Prioridad = @Prioridad;
                       INSERT INTO TSLA_CONFIG (Prioridad_Id, Empresa_Id, Prioridad, Horas_Respuesta, Horas_Resolucion, EsActivo, Adicionado_Por, Fecha_Adicionado)
                       SELECT (SELECT MAX(Prioridad_Id) FROM TCASOS_PRIORIDAD WHERE Empresa_Id = @EmpresaId AND Nombre = @Prioridad),
                              @EmpresaId, @Prioridad, @HorasRespuesta, @HorasResolucion, @EsActivo, @Usuario, GETDATE()
                       WHERE NOT EXISTS (SELECT 1 FROM TSLA_CONFIG WHERE Empresa_Id = @EmpresaId AND Prioridad = @Prioridad)",
                ("@HorasRespuesta", sla.Horas_Respuesta), ("@HorasResolucion", sla.Horas_Resolucion), ("@EsActivo", sla.EsActivo),
                ("@EmpresaId", sla.Empresa_Id), ("@Prioridad", sla.Prioridad.Trim()), ("@Usuario", sla.Adicionado_Por));
        }

        #endregion

        #region Auxiliares

        /// <summary>
        /// Filas de la consulta como entidades: cada propiedad toma la columna de su nombre.
        /// </summary>
        private List<T> Lista<T>(string sql, params (string Nombre, object? Valor)[] parametros) where T : new()
            => Utilidades.EntidadesDesdeFilas.Lista<T>(Consultar(sql, parametros));

        private DataTable Consultar(string sql, params (string Nombre, object? Valor)[] parametros)
        {
            return _db.GetSQL(sql, Parametros(parametros)) ?? new DataTable();
        }

        private int Ejecutar(string sql, params (string Nombre, object? Valor)[] parametros)
        {
            return _db.EjecutarSQL(sql, Parametros(parametros));
        }

        private static List<Parametro> Parametros(params (string Nombre, object? Valor)[] parametros)
        {
            return parametros.Select(p => new Parametro(p.Nombre, p.Valor)).ToList();
        }

        #endregion
    }
}
